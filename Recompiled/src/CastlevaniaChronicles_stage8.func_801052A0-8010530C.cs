/*
 * Two routines turn a position and a value read from the object at S1 + 0x5C into 8.8-style
 * coordinates, then pass them to a routine in CastlevaniaChronicles_main. Each step changes a
 * CpuContext register. When Pgxp.CpuTracking is on, the same operation is reported to PgxpCpu
 * using standard register numbers (2 = V0, 4 = A0, 16 = S0, 29 = SP, 31 = RA). Both routines end
 * by reloading RA, S1 and S0 from SP + 0x28, 0x24 and 0x20 and popping 0x30 bytes. So each must be
 * entered with SP pointing at a 0x30-byte frame that holds those saved values.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage8 {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_801052A0_stage8(CpuContext c, IMemory m) {
            PSMemory e = (PSMemory)m;

            // Arithmetic shift keeps the sign of V1, so 0x300 gives 3 and 0xFFFFFD00 gives -3.
            c.V0 = (uint)((int)c.V1 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 8, c.V0, c.V1);
            c.S0 = c.A0 + c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(16, 4, 2, c.S0, c.A0, c.V0);
            c.RA = 0x801052ACu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80014754(c, m);
            // V0 at this point is whatever func_80014754 left there, and only its low 7 bits are
            // used.
            c.A0 = e.ReadU32((uint)(c.S1 + 0x5C));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (uint)(c.S1 + 0x5C), c.A0);
            uint oldV0 = c.V0;
            c.V0 = c.V0 & 0x7F;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0x7F, c.V0, oldV0);
            // The bias of 0xFF is added only for negative values, so the shift by 8 rounds toward
            // zero. For example, -1 becomes 0xFE and shifts to 0, where a plain shift would give
            // -1. Both branches compute V1 the same way, so only A0 differs.
            if ((int)c.A0 >= 0) {
                // V1 ranges from -64 to 63 (0x00..0x7F minus 0x40).
                c.V1 = c.V0 - 0x40;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, -0x40, c.V1, c.V0);
            } else {
                c.V1 = c.V0 - 0x40;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, -0x40, c.V1, c.V0);
                uint oldA0 = c.A0;
                c.A0 = c.A0 + 0xFF;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 0xFF, c.A0, oldA0);
            }
            c.V0 = (uint)((int)c.A0 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 4, 8, c.V0, c.A0);
            c.A2 = c.V1 + c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(6, 3, 2, c.A2, c.V1, c.V0);
            c.A0 = 0xF;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            // The low 16 bits are kept and moved into bits 8..23. For example, S0 = 0x12345
            // becomes 0x2345 and then 0x234500.
            c.A1 = c.S0 & 0xFFFF;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 16, 0xFFFF, c.A1, c.S0);
            uint maskedA1 = c.A1;
            c.A1 = c.A1 << 8;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 8, c.A1, maskedA1);
            uint rawA2 = c.A2;
            // A negative sum keeps its 16-bit two's-complement form, so -3 becomes 0xFFFD and then
            // 0xFFFD00.
            c.A2 = c.A2 & 0xFFFF;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(6, 6, 0xFFFF, c.A2, rawA2);
            uint maskedA2 = c.A2;
            c.A2 = c.A2 << 8;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 6, 8, c.A2, maskedA2);
            c.A3 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
            c.RA = 0x801053C4u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80029658(c, m);
            // This is the epilogue: it restores the registers saved in the caller's frame and
            // releases the 0x30 bytes.
            c.RA = e.ReadU32((uint)(c.SP + 0x28));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (uint)(c.SP + 0x28), c.RA);
            c.S1 = e.ReadU32((uint)(c.SP + 0x24));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, (uint)(c.SP + 0x24), c.S1);
            c.S0 = e.ReadU32((uint)(c.SP + 0x20));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (uint)(c.SP + 0x20), c.S0);
            uint oldSp = c.SP;
            c.SP = c.SP + 0x30;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 0x30, c.SP, oldSp);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8010530C_stage8(CpuContext c, IMemory m) {
            PSMemory e = (PSMemory)m;

            c.A0 = e.ReadU32((uint)(c.S1 + 0x5C));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (uint)(c.S1 + 0x5C), c.A0);
            uint oldV0 = c.V0;
            // The offset uses only the low 5 bits of V0, so V1 ranges from -24 to 7.
            c.V0 = c.V0 & 0x1F;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0x1F, c.V0, oldV0);
            if ((int)c.A0 >= 0) {
                c.V1 = c.V0 - 0x18;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, -0x18, c.V1, c.V0);
            } else {
                c.V1 = c.V0 - 0x18;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, -0x18, c.V1, c.V0);
                uint oldA0 = c.A0;
                c.A0 = c.A0 + 0xFF;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 0xFF, c.A0, oldA0);
            }
            c.V0 = (uint)((int)c.A0 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 4, 8, c.V0, c.A0);
            c.A2 = c.V1 + c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(6, 3, 2, c.A2, c.V1, c.V0);
            // A0 points at a parameter block on the stack at SP + 0x10. The stores below fill its
            // bytes 4..7, 0xA and 0xB, and the word at offset 0 is not written here.
            c.A0 = c.SP + 0x10;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 0x10, c.A0, c.SP);
            c.A1 = c.S0 & 0xFFFF;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 16, 0xFFFF, c.A1, c.S0);
            uint maskedA1 = c.A1;
            c.A1 = c.A1 << 8;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 8, c.A1, maskedA1);
            uint rawA2 = c.A2;
            c.A2 = c.A2 & 0xFFFF;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(6, 6, 0xFFFF, c.A2, rawA2);
            uint maskedA2 = c.A2;
            c.A2 = c.A2 << 8;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 6, 8, c.A2, maskedA2);
            // A3 = 2 here, where the first routine passes 0, and the two routines call different
            // targets.
            c.A3 = 2;
            if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            c.V0 = 0xF;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            e.WriteU32((uint)(c.SP + 0x14), c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.SP + 0x14), c.V0);
            c.V0 = 0x1F;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // The same value 0x1F goes into both bytes at offsets 0x1A and 0x1B. Only the low byte
            // of V0 is stored.
            e.WriteU8((uint)(c.SP + 0x1A), (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.SP + 0x1A), c.V0);
            e.WriteU8((uint)(c.SP + 0x1B), (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.SP + 0x1B), c.V0);
            c.RA = 0x80105358u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_8002959C(c, m);
            // These loads must come after func_8002959C returns, because that call may change RA,
            // S0 and S1.
            c.RA = e.ReadU32((uint)(c.SP + 0x28));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (uint)(c.SP + 0x28), c.RA);
            c.S1 = e.ReadU32((uint)(c.SP + 0x24));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, (uint)(c.SP + 0x24), c.S1);
            c.S0 = e.ReadU32((uint)(c.SP + 0x20));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (uint)(c.SP + 0x20), c.S0);
            uint oldSp = c.SP;
            c.SP = c.SP + 0x30;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 0x30, c.SP, oldSp);
        }
    }
}
