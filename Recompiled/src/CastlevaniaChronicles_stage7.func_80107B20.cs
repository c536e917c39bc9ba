/*
 * Clamps a value and a running sum into a record at S0, fills fields of a record at S1, then runs
 * the epilogue of a 0x30-byte stack frame. A2 is capped at 0x10000 and stored at S0+0xC. The
 * sign-extended halfword at SP+0x12 plus the word at S0+0x10 is clamped to ±0x10000 and written
 * back to S0+0x10. func_80028638 is called with S0's words at +4 and +8 and the stack addresses
 * SP+0x14 and SP+0x18. The halfwords then found there, offset by -8 and -7, go to S1+4 and S1+6.
 * When Pgxp CPU tracking is on, each register or memory step is mirrored to PgxpCpu.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static Recompiled.CastlevaniaChronicles_main;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage7
    {

        // 0x80107B20
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80107B20(CpuContext c, IMemory m)
        {
            // m must be a PSMemory or the cast throws; the callee still receives the original m.
            PSMemory ps_m = (PSMemory)m;
            // The signed compare caps A2 at 0x10000 from above only, so 0x18000 becomes 0x10000
            // while any negative A2 passes through unchanged.
            c.V1 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 6, c.V1);
            c.V0 = 0x10000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint lowerOperand = c.V0;
            uint upperOperand = c.A2;
            c.V0 = (int)lowerOperand < (int)upperOperand ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 6, c.V0, lowerOperand, upperOperand);
            if (c.V0 != 0)
            {
                c.V1 = 0x10000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            }
            // The halfword is sign-extended, so 0xFFF0 enters the sum as -16.
            c.A2 = (uint)(short)ps_m.ReadU16(c.SP + 0x12);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.SP + 0x12, c.A2);
            c.V0 = ps_m.ReadU32(c.S0 + 0x10);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0x10, c.V0);
            ps_m.WriteU32(c.S0 + 0xC, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 0xC, c.V1);
            // The sum is unsigned 32-bit arithmetic; the sign tested next is read from bit 31.
            c.V1 = c.A2 + c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 6, 2, c.V1, c.A2, c.V0);
            // Non-negative sums are capped at 0x10000 and negative ones floored at 0xFFFF0000
            // (-0x10000). For example, -16 + 5 = -11 is kept, and 0x12000 becomes 0x10000.
            if ((int)c.V1 >= 0)
            {
                c.V0 = 0x10000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                uint limit = c.V0;
                uint value = c.V1;
                c.V0 = (int)limit < (int)value ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, limit, value);
                // A2 is set to SP+0x14 in both branches, so the third argument of the call does
                // not depend on the sign.
                c.A2 = c.SP + 0x14;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 0x14, c.A2, c.SP);
                if (c.V0 != 0)
                {
                    c.V1 = 0x10000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                }
            }
            else
            {
                c.V0 = 0x10000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // This is the lower bound -0x10000, compared as a signed value.
                c.V0 = 0xFFFF0000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                uint value = c.V1;
                uint limit = c.V0;
                c.V0 = (int)value < (int)limit ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 2, c.V0, value, limit);
                c.A2 = c.SP + 0x14;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 0x14, c.A2, c.SP);
                if (c.V0 != 0)
                {
                    c.V1 = 0xFFFF0000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                }
            }
            // The call gets the words at S0+4 and S0+8 in A0 and A1, with stack addresses in A2
            // and A3.
            c.A0 = ps_m.ReadU32(c.S0 + 0x4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 0x4, c.A0);
            c.A1 = ps_m.ReadU32(c.S0 + 0x8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 0x8, c.A1);
            c.A3 = c.SP + 0x18;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, 0x18, c.A3, c.SP);
            // The clamped sum is written back before the call, replacing the word that was read
            // from S0+0x10.
            ps_m.WriteU32(c.S0 + 0x10, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 0x10, c.V1);
            // RA is set to the address after the call site, matching the return address the call
            // would have on the console.
            c.RA = 0x80028644;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80028638(c, m);
            c.V0 = 0x40;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // These S1 fields are constants set after the call: a word 0x40 at +0 and halfwords
            // 0x30 and 0x1EB at +0x10 and +0x12.
            ps_m.WriteU32(c.S1 + 0x0, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 0x0, c.V0);
            c.V0 = 0x30;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ps_m.WriteU16(c.S1 + 0x10, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 0x10, c.V0);
            c.V0 = 0x1EB;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ps_m.WriteU16(c.S1 + 0x12, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 0x12, c.V0);
            // The byte at S0+1 picks which pair of bytes from the table at 0x801378E4 is copied to
            // S1+14 and S1+15. A nonzero byte selects offsets 4 and 6, and zero selects offsets 0
            // and 2.
            c.V0 = ps_m.ReadU8(c.S0 + 0x1);
            // Byte loads and stores are not tracked, so Pgxp drops its precision data for the
            // register or address instead.
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            if (c.V0 != 0)
            {
                c.V0 = 0x80130000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                uint tableBase = c.V0;
                c.V0 = c.V0 + 30948;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 0x78E4, c.V0, tableBase);
                c.V1 = ps_m.ReadU8(c.V0 + 0x4);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                ps_m.WriteU8(c.S1 + 14, (byte)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 14, c.V1);
                c.V0 = ps_m.ReadU8(c.V0 + 0x6);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                ps_m.WriteU8(c.S1 + 15, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 15, c.V0);
            }
            else
            {
                c.V0 = 0x80130000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V1 = ps_m.ReadU8(c.V0 + 30948);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                uint tableBase = c.V0;
                c.V0 = c.V0 + 30948;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 0x78E4, c.V0, tableBase);
                ps_m.WriteU8(c.S1 + 14, (byte)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 14, c.V1);
                c.V0 = ps_m.ReadU8(c.V0 + 0x2);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                ps_m.WriteU8(c.S1 + 15, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 15, c.V0);
            }
            // The same value 0xF goes to both halfwords at S1+8 and S1+0xA.
            c.V0 = 0xF;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ps_m.WriteU16(c.S1 + 0x8, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 0x8, c.V0);
            ps_m.WriteU16(c.S1 + 0xA, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 0xA, c.V0);
            // These halfwords live at the addresses passed to func_80028638 in A2 and A3, so they
            // are read only after it returns.
            c.V0 = ps_m.ReadU16(c.SP + 0x14);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 0x14, c.V0);
            c.V1 = ps_m.ReadU16(c.SP + 0x18);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 0x18, c.V1);
            uint screenX = c.V0;
            // Only the low 16 bits are stored, so the missing sign extension does not change the
            // result. For example, 100 gives 92 at S1+4, and 50 minus 7 gives 43 at S1+6.
            c.V0 = c.V0 - 8;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-8, c.V0, screenX);
            uint screenY = c.V1;
            c.V1 = c.V1 - 7;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)-7, c.V1, screenY);
            ps_m.WriteU16(c.S1 + 0x4, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 0x4, c.V0);
            ps_m.WriteU16(c.S1 + 0x6, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S1 + 0x6, c.V1);
            // S2 is copied to V0 as the return value before S2 is restored.
            c.V0 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 18, c.V0);
            // RA, S2, S1 and S0 are reloaded from SP+0x2C down to SP+0x20. This requires a frame
            // saved at those offsets.
            c.RA = ps_m.ReadU32(c.SP + 0x2C);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x2C, c.RA);
            c.S2 = ps_m.ReadU32(c.SP + 0x28);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x28, c.S2);
            c.S1 = ps_m.ReadU32(c.SP + 0x24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x24, c.S1);
            c.S0 = ps_m.ReadU32(c.SP + 0x20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x20, c.S0);
            uint previousSp = c.SP;
            // Popping the 0x30-byte frame comes last because every restore above is relative to
            // the old SP.
            c.SP = c.SP + 0x30;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 0x30, c.SP, previousSp);
        }
    }
}
