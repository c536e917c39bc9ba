/*
 * Writes a block of derived values into the record addressed by S0, then calls func_80015C88.
 * First it stores V0 as two halfwords and builds packed and scaled words from A1, V1, A2, A3, T0
 * and T1. After the call it replaces a global halfword with the negation of its value plus 4,
 * sign-extended to 16 bits. It then restores RA, S1 and S0 from the stack and releases 56 bytes of
 * it. When Pgxp.CpuTracking is set, every register or memory step is mirrored to PgxpCpu with its
 * register numbers and the operand values from before the step.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage7 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80109CE8_stage7(CpuContext c, IMemory m) {
            // The cast throws InvalidCastException if m is any other IMemory implementation.
            PSMemory memory = (PSMemory)m;
            // Only the low 16 bits of V0 are stored, and the same halfword goes to offsets 22 and
            // 24.
            memory.WriteU16(c.S0 + 22, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 22, c.V0);
            memory.WriteU16(c.S0 + 24, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 24, c.V0);
            {
                // The source is copied first because the destination is the same register, so the
                // tracker receives the value from before the shift.
                uint __tmp_rs = c.A1;
                // The cast to int makes this an arithmetic shift, so negative values stay
                // negative.
                c.A1 = (uint)((int)c.A1 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 8, c.A1, __tmp_rs);
            }
            {
                uint __tmp_rs = c.A1;
                uint __tmp_rt = c.T0;
                c.A1 = (uint)((int)c.A1 - (int)c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 5, 8, c.A1, __tmp_rs, __tmp_rt);
            }
            {
                uint __tmp_rt = c.A2;
                c.V0 = (uint)(c.A2 << 4);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 6, 4, c.V0, __tmp_rt);
            }
            {
                uint __tmp_rs = c.A1;
                c.A1 = (uint)(c.A1 << 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 16, c.A1, __tmp_rs);
            }
            {
                uint __tmp_rs = c.V0;
                uint __tmp_rt = c.A1;
                // Packs the value (A1>>8)-T0 into the high halfword and A2*16 into the low one.
                // For example, A1=0x1200, T0=2 and A2=3 give 0x00100030.
                c.V0 = (uint)((int)c.V0 + (int)c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, __tmp_rs, __tmp_rt);
            }
            {
                uint __tmp_rs = c.V1;
                // Together with the next two steps, this leaves V1 = (V1>>8) - T1 + 6, which then
                // becomes the high halfword of the word stored at 160.
                c.V1 = (uint)((int)c.V1 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, __tmp_rs);
            }
            {
                uint __tmp_rs = c.V1;
                uint __tmp_rt = c.T1;
                c.V1 = (uint)((int)c.V1 - (int)c.T1);
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 9, c.V1, __tmp_rs, __tmp_rt);
            }
            {
                uint __tmp_rs = c.V1;
                c.V1 = (uint)((int)c.V1 + 6);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)6, c.V1, __tmp_rs);
            }
            memory.WriteU32(c.S0 + 156, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 156, c.V0);
            {
                uint __tmp_rt = c.A3;
                c.V0 = (uint)(c.A3 << 5);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 7, 5, c.V0, __tmp_rt);
            }
            {
                uint __tmp_rs = c.V1;
                c.V1 = (uint)(c.V1 << 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 16, c.V1, __tmp_rs);
            }
            {
                uint __tmp_rs = c.V0;
                uint __tmp_rt = c.V1;
                // The second packed word holds V1 in the high half and A3*32 in the low half.
                c.V0 = (uint)((int)c.V0 + (int)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __tmp_rs, __tmp_rt);
            }
            {
                uint __tmp_sa = c.A0;
                uint __tmp_rt = c.A2;
                // Only the low 5 bits of A0 count as the shift amount, so A0=33 shifts by 1.
                c.A2 = (uint)(c.A2 << ((int)(c.A0 & 31)));
                if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 6, (int)(__tmp_sa & 31), c.A2, __tmp_rt);
            }
            {
                uint __tmp_rt = c.A3;
                // A3 and T0 are scaled in place after their earlier uses, so the later stores see
                // the scaled values.
                c.A3 = (uint)(c.A3 << 2);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 7, 2, c.A3, __tmp_rt);
            }
            {
                uint __tmp_rt = c.T0;
                c.T0 = (uint)(c.T0 << 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(8, 8, 8, c.T0, __tmp_rt);
            }
            memory.WriteU32(c.S0 + 160, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 160, c.V0);
            {
                uint __tmp_rt = c.V0;
                // Shifts the packed word from offset 160 arithmetically right by 8 and adds
                // T1*256. The result is stored at offset 92.
                c.V0 = (uint)((int)c.V0 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, __tmp_rt);
            }
            {
                uint __tmp_rt = c.T1;
                c.T1 = (uint)(c.T1 << 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(9, 9, 8, c.T1, __tmp_rt);
            }
            // Reads back the word written at offset 156 to derive the value for offset 88 in the
            // same way as offset 92, using T0 after its shift.
            c.V1 = memory.ReadU32(c.S0 + 156);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 156, c.V1);
            {
                uint __tmp_rs = c.V0;
                uint __tmp_rt = c.T1;
                c.V0 = (uint)((int)c.V0 + (int)c.T1);
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 9, c.V0, __tmp_rs, __tmp_rt);
            }
            memory.WriteU32(c.S0 + 96, c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.S0 + 96, c.A2);
            memory.WriteU32(c.S0 + 100, c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.S0 + 100, c.A3);
            memory.WriteU32(c.S0 + 92, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 92, c.V0);
            {
                uint __tmp_rt = c.V1;
                c.V1 = (uint)((int)c.V1 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, __tmp_rt);
            }
            {
                uint __tmp_rs = c.V1;
                uint __tmp_rt = c.T0;
                c.V1 = (uint)((int)c.V1 + (int)c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 8, c.V1, __tmp_rs, __tmp_rt);
            }
            memory.WriteU32(c.S0 + 88, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 88, c.V1);
            // Sets RA to the return address before the call, as a jump-and-link instruction would.
            c.RA = 2148572508;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80015C88(c, m);
            // V1 holds a fixed base address. The global halfword at base-540 is read, changed and
            // written back.
            c.V1 = 2148663296;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V0 = memory.ReadU16(c.V1 - 540);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 - 540, c.V0);
            // The saved registers are restored only after the call, and S0 is reloaded only after
            // every S0-relative store is done.
            c.RA = memory.ReadU32(c.SP + 48);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 48, c.RA);
            c.S1 = memory.ReadU32(c.SP + 44);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 44, c.S1);
            c.S0 = memory.ReadU32(c.SP + 40);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 40, c.S0);
            {
                uint __tmp_rs = c.V0;
                c.V0 = (uint)((int)c.V0 + 4);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)4, c.V0, __tmp_rs);
            }
            {
                uint __tmp_rt = c.V0;
                // The left shift by 16 followed by an arithmetic right shift by 16 sign-extends
                // the 16-bit sum. For example, a stored 0xFFFF plus 4 gives 65539, which becomes
                // 3.
                c.V0 = (uint)(c.V0 << 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, __tmp_rt);
            }
            {
                uint __tmp_rt = c.V0;
                c.V0 = (uint)((int)c.V0 >> 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, __tmp_rt);
            }
            {
                uint __tmp_rs = 0;
                uint __tmp_rt = c.V0;
                // Negates the value, so 3 is stored back as 0xFFFD.
                c.V0 = (uint)(0 - (int)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, __tmp_rs, __tmp_rt);
            }
            memory.WriteU16(c.V1 - 540, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 - 540, c.V0);
            {
                uint __tmp_rs = c.SP;
                // Releases the 56-byte stack area that held the saved RA, S1 and S0.
                c.SP = (uint)((int)c.SP + 56);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)56, c.SP, __tmp_rs);
            }
            return;
        }
    }
}
