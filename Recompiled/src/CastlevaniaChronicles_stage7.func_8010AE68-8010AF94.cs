/*
 * Two routines work on guest memory through a CPU register context. Each step updates registers in
 * c and reads or writes PSMemory. When Pgxp.Pgxp.CpuTracking is set, the same step is also
 * reported to Pgxp.PgxpCpu with register numbers, so its tracked values stay in step.
 * func_8010AE68_stage7 decrements two halfword counters, converts two words of the structure at S2
 * and stores the results at S2+88 and S2+92, then passes control through a table indexed by the
 * byte at S2+5. func_8010AF94 sets fields at S2, calls three helpers with A0 equal to S2, sets a
 * global byte flag, then restores saved registers and pops its 56-byte frame.
 */
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using Pgxp = RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage7
    {
        /// <summary>
        /// Expects A0 to be the base for the first store, V1 the value to decrement, S2 the
        /// structure base, and A2 and A1 the amounts added to the two converted words; control
        /// leaves through a call or a table target rather than a returned value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8010AE68_stage7(CpuContext c, IMemory m)
        {
            var p = (PSMemory)m;
            uint vA1 = c.V1;
            // The subtraction is 32-bit, so V1 = 0 gives 0xFFFFFFFF and the halfword store keeps
            // 0xFFFF.
            c.V0 = c.V1 - 1u;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(2, 3, unchecked((short)(0xFFFF)), c.V0, vA1);
            p.WriteU16(c.A0 + 3340, (ushort)c.V0);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sh(2, c.A0 + 3340, c.V0);
            c.A0 = 0x80120000u;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(4, c.A0);
            // The same halfword is read twice: sign-extended into V0 for the zero test, and
            // zero-extended into V1 as the value to decrement.
            c.V0 = (uint)(short)p.ReadU16(c.A0 - 542);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lh(2, c.A0 - 542, c.V0);
            c.V1 = p.ReadU16(c.A0 - 542);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lh(3, c.A0 - 542, c.V1);
            // A zero counter is not written back, so it stops at zero instead of wrapping; a value
            // of 3 is stored back as 2.
            if (c.V0 == 0u)
            {
                uint vA0_bne_la1 = c.V1;
                c.V0 = c.V1 - 1u;
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(2, 3, unchecked((short)(0xFFFF)), c.V0, vA0_bne_la1);
            }
            else
            {
                uint vA1_sub = c.V1;
                c.V0 = c.V1 - 1u;
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(2, 3, unchecked((short)(0xFFFF)), c.V0, vA1_sub);
                p.WriteU16(c.A0 - 542, (ushort)c.V0);
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sh(2, c.A0 - 542, c.V0);
            }
            // The two words are read before the byte at S2+5 because both converted results are
            // stored on every path below.
            c.V0 = p.ReadU32(c.S2 + 156);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(2, c.S2 + 156, c.V0);
            c.V1 = p.ReadU32(c.S2 + 160);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(3, c.S2 + 160, c.V1);
            c.A0 = p.ReadU8(c.S2 + 5);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Invalidate(4);
            uint vV0 = c.V0;
            // The arithmetic shift keeps the sign, so 0x12380 becomes 0x123 and -256 becomes -1
            // before A2 is added; the second word gets the same shift and then A1.
            c.V0 = (uint)((int)c.V0 >> 8);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sra(2, 2, 8, c.V0, vV0);
            uint vV0_addu = c.V0;
            uint vA2_addu = c.A2;
            c.V0 = vV0_addu + vA2_addu;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(2, 2, 6, c.V0, vV0_addu, vA2_addu);
            uint vV1 = c.V1;
            c.V1 = (uint)((int)c.V1 >> 8);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sra(3, 3, 8, c.V1, vV1);
            uint vV1_addu = c.V1;
            uint vA1_addu = c.A1;
            c.V1 = vV1_addu + vA1_addu;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(3, 3, 5, c.V1, vV1_addu, vA1_addu);
            p.WriteU32(c.S2 + 88, c.V0);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(2, c.S2 + 88, c.V0);
            uint vA0_a = c.A0;
            // The compare is unsigned, so only bytes 0 through 4 index the table; 5 or above goes
            // to func_8010BDE8.
            c.V0 = ((uint)c.A0 < 5u) ? 1u : 0u;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sltiu(2, 4, 5, c.V0, vA0_a);
            if (c.V0 == 0u)
            {
                // S2+92 is written on both paths, so it is always set before control leaves.
                p.WriteU32(c.S2 + 92, c.V1);
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(3, c.S2 + 92, c.V1);
                func_8010BDE8(c, m);
                return;
            }
            p.WriteU32(c.S2 + 92, c.V1);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(3, c.S2 + 92, c.V1);
            c.V0 = 0x80100000u;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(2, c.V0);
            uint pre_lui_33059_v157 = c.V0;
            // The table starts at 0x80100000 + 3304 = 0x80100CE8 and each entry is 4 bytes; index
            // 3 reads the word at 0x80100CF4.
            c.V0 = c.V0 + 3304u;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(2, 2, 3304, c.V0, pre_lui_33059_v157);
            uint vA0_sll = c.A0;
            c.V1 = c.A0 << 2;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(3, 4, 2, c.V1, vA0_sll);
            uint vV1_addu_a = c.V1;
            uint vV0_addu_a = c.V0;
            c.V1 = vV1_addu_a + vV0_addu_a;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(3, 3, 2, c.V1, vV1_addu_a, vV0_addu_a);
            c.V0 = p.ReadU32(c.V1);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(2, c.V1, c.V0);
            // The loaded word is passed to Dispatcher.Call as the target address, with the current
            // context and memory.
            Dispatcher.Call(c, m, c.V0);
        }

        /// <summary>
        /// Expects S2 to be the structure base and A0 the base for a halfword read. The closing
        /// restore assumes a 56-byte frame with RA and S0–S5 saved at SP+24 through SP+48.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8010AF94(CpuContext c, IMemory m)
        {
            var p = (PSMemory)m;
            c.V0 = 0x80060000u;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(2, c.V0);
            c.V1 = p.ReadU32(c.V0 - 22520);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(3, c.V0 - 22520, c.V1);
            // The halfword plus 128 is compared, both signed, with the global word shifted right
            // by 8. For example, a halfword of 100 gives 228 and a word of 0x10000 gives 256; 228
            // < 256, so S2+128 gets 32.
            c.V0 = (uint)(short)p.ReadU16(c.A0 - 28088);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lh(2, c.A0 - 28088, c.V0);
            uint vV1 = c.V1;
            c.V1 = (uint)((int)c.V1 >> 8);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sra(3, 3, 8, c.V1, vV1);
            uint vV0_addi = c.V0;
            c.V0 = c.V0 + 128u;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(2, 2, 128, c.V0, vV0_addi);
            uint vV0_slt = c.V0;
            uint vV1_slt = c.V1;
            c.V0 = ((int)vV0_slt < (int)vV1_slt) ? 1u : 0u;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Slt(2, 2, 3, c.V0, vV0_slt, vV1_slt);
            if (c.V0 == 0u)
            {
                // The 32 is overwritten before the store, so this path writes 224.
                c.V0 = 32u;
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(2, c.V0);
                c.V0 = 224u;
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(2, c.V0);
                p.WriteU32(c.S2 + 128, c.V0);
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(2, c.S2 + 128, c.V0);
            }
            else
            {
                c.V0 = 32u;
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(2, c.V0);
                p.WriteU32(c.S2 + 128, c.V0);
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(2, c.S2 + 128, c.V0);
            }
            c.V0 = p.ReadU8(c.S2 + 5);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Invalidate(2);
            uint vV0_addi2 = c.V0;
            // Subtracting 2 and then comparing unsigned against 2 is true only for bytes 2 and 3,
            // because 0 and 1 wrap to large values.
            c.V0 = c.V0 - 2u;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)(0xFFFE)), c.V0, vV0_addi2);
            uint vV0_sltiu = c.V0;
            c.V0 = ((uint)c.V0 < 2u) ? 1u : 0u;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sltiu(2, 2, 2, c.V0, vV0_sltiu);
            bool skipDistanceCheck = false;
            if (c.V0 == 0u)
            {
                c.V0 = 1u;
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(2, c.V0);
            }
            else
            {
                c.V0 = 1u;
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(2, c.V0);
                c.V1 = p.ReadU8(c.S2 + 10);
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Invalidate(3);
                // For S2+5 equal to 2 or 3, the update of S2+6 is skipped when the byte at S2+10
                // equals 1; for any other S2+5 it always runs.
                skipDistanceCheck = (c.V1 == c.V0);
            }
            if (!skipDistanceCheck)
            {
                c.V0 = 0x80060000u;
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(2, c.V0);
                c.V1 = p.ReadU32(c.S2 + 88);
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(3, c.S2 + 88, c.V1);
                uint address = c.V0 - 22520;
                c.V0 = p.ReadU32(address);
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(2, address, c.V0);
                uint vV0_slt2 = c.V0;
                uint vV1_slt2 = c.V1;
                // S2+6 becomes 1 when the global word is not less, as signed, than the value at
                // S2+88 (the field func_8010AE68_stage7 writes), and 0 otherwise.
                c.V0 = ((int)vV0_slt2 < (int)vV1_slt2) ? 1u : 0u;
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Slt(2, 2, 3, c.V0, vV0_slt2, vV1_slt2);
                if (c.V0 == 0u)
                {
                    c.V0 = 1u;
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(2, c.V0);
                    p.WriteU8(c.S2 + 6, (byte)c.V0);
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.InvalidateMem(c.S2 + 6, c.V0);
                }
                else
                {
                    c.V0 = 1u;
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(2, c.V0);
                    p.WriteU8(c.S2 + 6, 0);
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.InvalidateMem(c.S2 + 6, 0);
                }
            }
            c.V0 = p.ReadU32(c.S2 + 176);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(2, c.S2 + 176, c.V0);
            uint vV0_lw = c.V0;
            // The counter at S2+176 has no bound and wraps at 2^32.
            c.V0 = c.V0 + 1u;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(2, 2, 1, c.V0, vV0_lw);
            p.WriteU32(c.S2 + 176, c.V0);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(2, c.S2 + 176, c.V0);
            // A0 is reloaded from S2 before each call, so every helper receives the structure base
            // whatever the previous one left in A0; RA is set to each call's return address.
            c.A0 = c.S2;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(4, 18, c.A0);
            c.RA = 0x8010BE50u;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, c.RA);
            func_80109264(c, m);
            c.A0 = c.S2;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(4, 18, c.A0);
            c.RA = 0x8010BE58u;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, c.RA);
            func_801090C0(c, m);
            c.A0 = c.S2;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(4, 18, c.A0);
            c.RA = 0x8010BE60u;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, c.RA);
            func_8010A174(c, m);
            c.V0 = p.ReadU32(c.S2 + 144);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(2, c.S2 + 144, c.V0);
            uint vV0_andi = c.V0;
            // Bit 0x1000 of the word at S2+144 decides the global byte at 0x80120000-532: 1 when
            // the bit is set, 0 when it is clear.
            c.V0 = c.V0 & 4096u;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Andi(2, 2, 4096, c.V0, vV0_andi);
            if (c.V0 == 0u)
            {
                c.V1 = 0x80120000u;
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(3, c.V1);
                c.V0 = 0x80120000u;
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(2, c.V0);
                p.WriteU8(c.V0 - 532, 0);
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.InvalidateMem(c.V0 - 532, 0);
            }
            else
            {
                c.V1 = 0x80120000u;
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(3, c.V1);
                c.V0 = 1u;
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(2, c.V0);
                p.WriteU8(c.V1 - 532, (byte)c.V0);
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.InvalidateMem(c.V1 - 532, c.V0);
            }
            // S2 is restored only after its last use, then SP moves up 56 bytes to release the
            // frame.
            c.RA = p.ReadU32(c.SP + 48);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(31, c.SP + 48, c.RA);
            c.S5 = p.ReadU32(c.SP + 44);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(21, c.SP + 44, c.S5);
            c.S4 = p.ReadU32(c.SP + 40);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(20, c.SP + 40, c.S4);
            c.S3 = p.ReadU32(c.SP + 36);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(19, c.SP + 36, c.S3);
            c.S2 = p.ReadU32(c.SP + 32);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(18, c.SP + 32, c.S2);
            c.S1 = p.ReadU32(c.SP + 28);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(17, c.SP + 28, c.S1);
            c.S0 = p.ReadU32(c.SP + 24);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(16, c.SP + 24, c.S0);
            uint vSP = c.SP;
            c.SP = c.SP + 56u;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(29, 29, 56, c.SP, vSP);
        }

    }
}
