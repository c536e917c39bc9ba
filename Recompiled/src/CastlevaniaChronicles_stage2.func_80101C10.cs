/*
 * Draws six sprites in a row through CastlevaniaChronicles_main.GsSortFastSprite, each time
 * passing the 16-bit record at SP+16, the value in S2 and the constant 18. Between calls it
 * rewrites that record's halfwords at SP+20 and SP+22 with positions derived from a base pair read
 * at SP+56 and SP+60, shifted by offsets computed from the halfword at S0+84. Both halfwords at
 * SP+24 and SP+26 get S1. The caller must already have built the 80-byte stack frame, saved RA and
 * S0 through S2 in it, and loaded A0, A1 and A2 for the first draw. The method ends by restoring
 * those registers and releasing the frame. When Pgxp.CpuTracking is on, each register and memory
 * step is mirrored to PgxpCpu with the register index and values involved.
 */
#pragma warning disable CS0687
#pragma warning disable CS0162 // Hide "Unreachable code" which occurs rarely but happens if the entire function is unreachable.

using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage2
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80101C10_stage2(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException unless the memory passed in is a PSMemory;
            // every read and write below goes through this typed view.
            PSMemory ps = (PSMemory)m;
            // The first draw uses A0, A1 and A2 as they stand on entry, and whatever SP+20 already
            // holds; only SP+22 (from V0) and the two S1 halfwords are set here.
            ps.WriteU16(c.SP + 22u, (ushort)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(0x02, c.SP + 22u, c.V0); }
            ps.WriteU16(c.SP + 24u, (ushort)c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(0x11, c.SP + 24u, c.S1); }
            ps.WriteU16(c.SP + 26u, (ushort)c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(0x11, c.SP + 26u, c.S1); }
            // RA is loaded before each call so the callee sees the link value it would get from a
            // real jump-and-link; these constants are not used as C# jump targets.
            c.RA = 0x80101C20u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(0x1F, c.RA); }
            // S0, S1 and S2 are callee-saved under the MIPS convention, so S0+84, S1 and S2 can be
            // reused after each call, while V0, V1 and A0 through A3 must be reloaded.
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            // V0 is reloaded from S0+84 because the call may have overwritten it; call this
            // halfword H. The base values at SP+56 and SP+60 are read again for each sprite for
            // the same reason.
            c.V0 = ps.ReadU16(c.S0 + 84u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(0x02, c.S0 + 84u, c.V0); }
            c.V1 = ps.ReadU16(c.SP + 56u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(0x03, c.SP + 56u, c.V1); }
            uint t1_val = c.V0;
            // Logical shift gives H/8 rounded down; with H = 48 this is 6, so 6 - 6 = 0 and the
            // first X becomes the SP+56 base unchanged.
            c.V0 = c.V0 >> 3;
            if (Pgxp.CpuTracking) { PgxpCpu.Srl(0x02, 0x02, 0x03, c.V0, t1_val); }
            uint t2_val = c.V0;
            c.V0 = (uint)((int)c.V0 - 6);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(0x02, 0x02, -0x6, c.V0, t2_val); }
            uint t3_val = c.V1;
            uint t4_val = c.V0;
            c.V1 = t3_val - t4_val;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(0x03, 0x03, 0x02, c.V1, t3_val, t4_val); }
            // Only the low 16 bits are stored, so a result below zero or above 65535 wraps within
            // the halfword.
            ps.WriteU16(c.SP + 20u, (ushort)c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(0x03, c.SP + 20u, c.V1); }
            c.V0 = ps.ReadU16(c.S0 + 84u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(0x02, c.S0 + 84u, c.V0); }
            uint t5_val = c.V0;
            // The vertical offset for this sprite uses (H - 16) squared; with H = 48 that is 32,
            // giving 1024.
            c.V0 = (uint)((int)c.V0 - 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(0x02, 0x02, -0x10, c.V0, t5_val); }
            uint t6_val = c.V0;
            uint t7_val = c.V0;
            // The full 64-bit signed product is kept, then split into LO and HI like a MIPS mult;
            // only LO is used afterwards.
            long t8_val = (long)((int)t6_val) * (long)((int)t7_val);
            c.LO = (uint)t8_val; c.HI = (uint)(t8_val >> 32);
            if (Pgxp.CpuTracking) { PgxpCpu.Mult(0x02, 0x02, c.HI, c.LO, t6_val, t7_val, true); }
            c.V0 = c.LO;
            if (Pgxp.CpuTracking) { PgxpCpu.Mflo(0x02, c.V0, c.LO); }
            // LO reads as negative only when the square passes 2^31 - 1, which happens once |H -
            // 16| is at least 46341, since 46341 squared is 2147488281.
            if ((int)c.V0 >= 0)
            {
                uint t9_val = c.SP;
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(0x04, 0x1D, 16, c.A0, t9_val); }
            }
            else
            {
                uint t9_val = c.SP;
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(0x04, 0x1D, 16, c.A0, t9_val); }
                uint t10_val = c.V0;
                // Adding 15 before the arithmetic shift by 4 makes the shift round toward zero
                // like signed division by 16: -17 becomes -2, then -1, matching -17/16, where a
                // plain shift would give -2.
                c.V0 = (uint)((int)c.V0 + 15);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(0x02, 0x02, 0xF, c.V0, t10_val); }
            }
            c.A1 = c.S2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(0x05, 0x12, c.A1); }
            // Every draw passes the same constant 18 in A2, and A0 always points at the same
            // record at SP+16.
            c.A2 = 18;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(0x06, c.A2); }
            uint t11_val = c.V0;
            // Arithmetic shift keeps the sign; with the example, 1024 >> 4 = 64, and subtracting
            // 24 gives 40.
            c.V0 = (uint)((int)c.V0 >> 4);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(0x02, 0x02, 0x04, c.V0, t11_val); }
            c.V1 = ps.ReadU16(c.SP + 60u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(0x03, c.SP + 60u, c.V1); }
            uint t12_val = c.V0;
            c.V0 = (uint)((int)c.V0 - 24);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(0x02, 0x02, -0x18, c.V0, t12_val); }
            // Both halfwords are refreshed with S1 before every draw, so each call sees S1 there
            // whatever the previous call left in the record.
            ps.WriteU16(c.SP + 24u, (ushort)c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(0x11, c.SP + 24u, c.S1); }
            ps.WriteU16(c.SP + 26u, (ushort)c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(0x11, c.SP + 26u, c.S1); }
            uint t13_val = c.V1;
            uint t14_val = c.V0;
            c.V1 = t13_val + t14_val;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(0x03, 0x03, 0x02, c.V1, t13_val, t14_val); }
            // With H = 48, the SP+22 value for the second draw is the SP+60 base plus 40.
            ps.WriteU16(c.SP + 22u, (ushort)c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(0x03, c.SP + 22u, c.V1); }
            c.RA = 0x80101C80u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(0x1F, c.RA); }
            // Second draw; A0, A1 and A2 were set again above because the first call may have
            // changed them.
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            c.V0 = ps.ReadU16(c.S0 + 84u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(0x02, c.S0 + 84u, c.V0); }
            c.V1 = ps.ReadU16(c.SP + 56u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(0x03, c.SP + 56u, c.V1); }
            uint t15_val = c.V0;
            c.V0 = c.V0 >> 3;
            if (Pgxp.CpuTracking) { PgxpCpu.Srl(0x02, 0x02, 0x03, c.V0, t15_val); }
            uint t16_val = c.V0;
            // This sprite adds H/8 + 6 to the base instead of subtracting H/8 - 6; with H = 48 its
            // X is the base plus 12.
            c.V0 = (uint)((int)c.V0 + 6);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(0x02, 0x02, 0x6, c.V0, t16_val); }
            uint t17_val = c.V1;
            uint t18_val = c.V0;
            c.V1 = t17_val + t18_val;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(0x03, 0x03, 0x02, c.V1, t17_val, t18_val); }
            ps.WriteU16(c.SP + 20u, (ushort)c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(0x03, c.SP + 20u, c.V1); }
            // H goes into V1 rather than V0 here because V1 is needed again later for the H/8
            // term, while V0 soon receives the SP+60 base.
            c.V1 = ps.ReadU16(c.S0 + 84u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(0x03, c.S0 + 84u, c.V1); }
            uint t19_val = c.V1;
            c.V0 = (uint)((int)c.V1 - 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(0x02, 0x03, -0x10, c.V0, t19_val); }
            uint t20_val = c.V0;
            uint t21_val = c.V0;
            long t22_val = (long)((int)t20_val) * (long)((int)t21_val);
            c.LO = (uint)t22_val; c.HI = (uint)(t22_val >> 32);
            if (Pgxp.CpuTracking) { PgxpCpu.Mult(0x02, 0x02, c.HI, c.LO, t20_val, t21_val, true); }
            c.V0 = ps.ReadU16(c.SP + 60u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(0x02, c.SP + 60u, c.V0); }
            // The square is kept in A3 so V0 can hold the SP+60 base; the sign test and the +15
            // rounding bias work on A3 the same way as elsewhere.
            c.A3 = c.LO;
            if (Pgxp.CpuTracking) { PgxpCpu.Mflo(0x07, c.A3, c.LO); }
            if ((int)c.A3 >= 0)
            {
                uint t23_val = c.V0;
                // T0 = base - 24 is computed in both branches so the sum below sees the same value
                // whichever way the sign test went.
                c.T0 = (uint)((int)c.V0 - 24);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(0x08, 0x02, -0x18, c.T0, t23_val); }
            }
            else
            {
                uint t23_val = c.V0;
                c.T0 = (uint)((int)c.V0 - 24);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(0x08, 0x02, -0x18, c.T0, t23_val); }
                uint t24_val = c.A3;
                c.A3 = (uint)((int)c.A3 + 15);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(0x07, 0x07, 0xF, c.A3, t24_val); }
            }
            uint t25_val = c.SP;
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(0x04, 0x1D, 16, c.A0, t25_val); }
            c.A1 = c.S2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(0x05, 0x12, c.A1); }
            c.A2 = 18;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(0x06, c.A2); }
            uint t26_val = c.A3;
            // The rounded quotient of the square by 16 replaces V0, which held the base; the base
            // survives only inside T0.
            c.V0 = (uint)((int)c.A3 >> 4);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(0x02, 0x07, 0x04, c.V0, t26_val); }
            uint t27_val = c.T0;
            uint t28_val = c.V0;
            c.V0 = t27_val + t28_val;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(0x02, 0x08, 0x02, c.V0, t27_val, t28_val); }
            uint t29_val = c.V1;
            // H is shifted again here, so this Y is base - 24 + (H - 16)^2 / 16 + H/8; with H = 48
            // that is base - 24 + 64 + 6 = base + 46.
            c.V1 = c.V1 >> 3;
            if (Pgxp.CpuTracking) { PgxpCpu.Srl(0x03, 0x03, 0x03, c.V1, t29_val); }
            uint t30_val = c.V0;
            uint t31_val = c.V1;
            c.V0 = t30_val + t31_val;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(0x02, 0x02, 0x03, c.V0, t30_val, t31_val); }
            ps.WriteU16(c.SP + 22u, (ushort)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(0x02, c.SP + 22u, c.V0); }
            ps.WriteU16(c.SP + 24u, (ushort)c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(0x11, c.SP + 24u, c.S1); }
            ps.WriteU16(c.SP + 26u, (ushort)c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(0x11, c.SP + 26u, c.S1); }
            c.RA = 0x80101CE8u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(0x1F, c.RA); }
            // Third draw, after the record's halfwords at SP+20 and SP+22 were updated and S1 was
            // written again at SP+24 and SP+26.
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            c.V0 = ps.ReadU16(c.S0 + 84u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(0x02, c.S0 + 84u, c.V0); }
            c.V1 = ps.ReadU16(c.SP + 56u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(0x03, c.SP + 56u, c.V1); }
            uint t32_val = c.V0;
            c.V0 = c.V0 >> 3;
            if (Pgxp.CpuTracking) { PgxpCpu.Srl(0x02, 0x02, 0x03, c.V0, t32_val); }
            uint t33_val = c.V0;
            // With H = 48 the third X is the SP+56 base minus 12.
            c.V0 = (uint)((int)c.V0 + 6);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(0x02, 0x02, 0x6, c.V0, t33_val); }
            uint t34_val = c.V1;
            uint t35_val = c.V0;
            c.V1 = t34_val - t35_val;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(0x03, 0x03, 0x02, c.V1, t34_val, t35_val); }
            ps.WriteU16(c.SP + 20u, (ushort)c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(0x03, c.SP + 20u, c.V1); }
            // From here on the square uses H itself, not H - 16: with H = 48 it is 2304, divided
            // by 16 gives 144.
            c.V0 = ps.ReadU16(c.S0 + 84u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(0x02, c.S0 + 84u, c.V0); }
            uint t36_val = c.V0;
            uint t37_val = c.V0;
            long t38_val = (long)((int)t36_val) * (long)((int)t37_val);
            c.LO = (uint)t38_val; c.HI = (uint)(t38_val >> 32);
            if (Pgxp.CpuTracking) { PgxpCpu.Mult(0x02, 0x02, c.HI, c.LO, t36_val, t37_val, true); }
            c.V0 = c.LO;
            if (Pgxp.CpuTracking) { PgxpCpu.Mflo(0x02, c.V0, c.LO); }
            if ((int)c.V0 >= 0)
            {
                uint t39_val = c.SP;
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(0x04, 0x1D, 16, c.A0, t39_val); }
            }
            else
            {
                uint t39_val = c.SP;
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(0x04, 0x1D, 16, c.A0, t39_val); }
                uint t40_val = c.V0;
                c.V0 = (uint)((int)c.V0 + 15);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(0x02, 0x02, 0xF, c.V0, t40_val); }
            }
            c.A1 = c.S2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(0x05, 0x12, c.A1); }
            c.A2 = 18;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(0x06, c.A2); }
            uint t41_val = c.V0;
            c.V0 = (uint)((int)c.V0 >> 4);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(0x02, 0x02, 0x04, c.V0, t41_val); }
            c.V1 = ps.ReadU16(c.SP + 60u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(0x03, c.SP + 60u, c.V1); }
            uint t42_val = c.V0;
            // The last four sprites subtract only 8, so with H = 48 they share Y = base + 136.
            c.V0 = (uint)((int)c.V0 - 8);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(0x02, 0x02, -0x8, c.V0, t42_val); }
            ps.WriteU16(c.SP + 24u, (ushort)c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(0x11, c.SP + 24u, c.S1); }
            ps.WriteU16(c.SP + 26u, (ushort)c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(0x11, c.SP + 26u, c.S1); }
            uint t43_val = c.V1;
            uint t44_val = c.V0;
            c.V1 = t43_val + t44_val;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(0x03, 0x03, 0x02, c.V1, t43_val, t44_val); }
            ps.WriteU16(c.SP + 22u, (ushort)c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(0x03, c.SP + 22u, c.V1); }
            c.RA = 0x80101D44u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(0x1F, c.RA); }
            // Fourth draw; this and the next two reuse the same Y formula and differ only in how X
            // is formed.
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            c.V0 = ps.ReadU16(c.S0 + 84u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(0x02, c.S0 + 84u, c.V0); }
            c.V1 = ps.ReadU16(c.SP + 56u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(0x03, c.SP + 56u, c.V1); }
            uint t45_val = c.V0;
            c.V0 = c.V0 >> 3;
            if (Pgxp.CpuTracking) { PgxpCpu.Srl(0x02, 0x02, 0x03, c.V0, t45_val); }
            uint t46_val = c.V0;
            c.V0 = (uint)((int)c.V0 - 6);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(0x02, 0x02, -0x6, c.V0, t46_val); }
            uint t47_val = c.V1;
            uint t48_val = c.V0;
            // Fourth X is base + (H/8 - 6), which equals the base when H = 48.
            c.V1 = t47_val + t48_val;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(0x03, 0x03, 0x02, c.V1, t47_val, t48_val); }
            ps.WriteU16(c.SP + 20u, (ushort)c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(0x03, c.SP + 20u, c.V1); }
            c.V0 = ps.ReadU16(c.S0 + 84u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(0x02, c.S0 + 84u, c.V0); }
            uint t49_val = c.V0;
            uint t50_val = c.V0;
            long t51_val = (long)((int)t49_val) * (long)((int)t50_val);
            c.LO = (uint)t51_val; c.HI = (uint)(t51_val >> 32);
            if (Pgxp.CpuTracking) { PgxpCpu.Mult(0x02, 0x02, c.HI, c.LO, t49_val, t50_val, true); }
            c.V0 = c.LO;
            if (Pgxp.CpuTracking) { PgxpCpu.Mflo(0x02, c.V0, c.LO); }
            if ((int)c.V0 >= 0)
            {
                uint t52_val = c.SP;
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(0x04, 0x1D, 16, c.A0, t52_val); }
            }
            else
            {
                uint t52_val = c.SP;
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(0x04, 0x1D, 16, c.A0, t52_val); }
                uint t53_val = c.V0;
                c.V0 = (uint)((int)c.V0 + 15);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(0x02, 0x02, 0xF, c.V0, t53_val); }
            }
            c.A1 = c.S2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(0x05, 0x12, c.A1); }
            c.A2 = 18;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(0x06, c.A2); }
            uint t54_val = c.V0;
            c.V0 = (uint)((int)c.V0 >> 4);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(0x02, 0x02, 0x04, c.V0, t54_val); }
            c.V1 = ps.ReadU16(c.SP + 60u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(0x03, c.SP + 60u, c.V1); }
            uint t55_val = c.V0;
            c.V0 = (uint)((int)c.V0 - 8);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(0x02, 0x02, -0x8, c.V0, t55_val); }
            ps.WriteU16(c.SP + 24u, (ushort)c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(0x11, c.SP + 24u, c.S1); }
            ps.WriteU16(c.SP + 26u, (ushort)c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(0x11, c.SP + 26u, c.S1); }
            uint t56_val = c.V1;
            uint t57_val = c.V0;
            c.V1 = t56_val + t57_val;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(0x03, 0x03, 0x02, c.V1, t56_val, t57_val); }
            ps.WriteU16(c.SP + 22u, (ushort)c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(0x03, c.SP + 22u, c.V1); }
            c.RA = 0x80101DA0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(0x1F, c.RA); }
            // Fifth draw; its X below is base - (H/8 - 6), mirroring the fourth around the base.
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            c.V0 = ps.ReadU16(c.S0 + 84u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(0x02, c.S0 + 84u, c.V0); }
            c.V1 = ps.ReadU16(c.SP + 56u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(0x03, c.SP + 56u, c.V1); }
            uint t58_val = c.V0;
            c.V0 = c.V0 >> 3;
            if (Pgxp.CpuTracking) { PgxpCpu.Srl(0x02, 0x02, 0x03, c.V0, t58_val); }
            uint t59_val = c.V0;
            c.V0 = (uint)((int)c.V0 - 6);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(0x02, 0x02, -0x6, c.V0, t59_val); }
            uint t60_val = c.V1;
            uint t61_val = c.V0;
            c.V1 = t60_val - t61_val;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(0x03, 0x03, 0x02, c.V1, t60_val, t61_val); }
            ps.WriteU16(c.SP + 20u, (ushort)c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(0x03, c.SP + 20u, c.V1); }
            c.V0 = ps.ReadU16(c.S0 + 84u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(0x02, c.S0 + 84u, c.V0); }
            uint t62_val = c.V0;
            uint t63_val = c.V0;
            long t64_val = (long)((int)t62_val) * (long)((int)t63_val);
            c.LO = (uint)t64_val; c.HI = (uint)(t64_val >> 32);
            if (Pgxp.CpuTracking) { PgxpCpu.Mult(0x02, 0x02, c.HI, c.LO, t62_val, t63_val, true); }
            c.V0 = c.LO;
            if (Pgxp.CpuTracking) { PgxpCpu.Mflo(0x02, c.V0, c.LO); }
            if ((int)c.V0 >= 0)
            {
                uint t65_val = c.SP;
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(0x04, 0x1D, 16, c.A0, t65_val); }
            }
            else
            {
                uint t65_val = c.SP;
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(0x04, 0x1D, 16, c.A0, t65_val); }
                uint t66_val = c.V0;
                c.V0 = (uint)((int)c.V0 + 15);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(0x02, 0x02, 0xF, c.V0, t66_val); }
            }
            c.A1 = c.S2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(0x05, 0x12, c.A1); }
            c.A2 = 18;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(0x06, c.A2); }
            uint t67_val = c.V0;
            c.V0 = (uint)((int)c.V0 >> 4);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(0x02, 0x02, 0x04, c.V0, t67_val); }
            c.V1 = ps.ReadU16(c.SP + 60u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(0x03, c.SP + 60u, c.V1); }
            uint t68_val = c.V0;
            c.V0 = (uint)((int)c.V0 - 8);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(0x02, 0x02, -0x8, c.V0, t68_val); }
            ps.WriteU16(c.SP + 24u, (ushort)c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(0x11, c.SP + 24u, c.S1); }
            ps.WriteU16(c.SP + 26u, (ushort)c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(0x11, c.SP + 26u, c.S1); }
            uint t69_val = c.V1;
            uint t70_val = c.V0;
            c.V1 = t69_val + t70_val;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(0x03, 0x03, 0x02, c.V1, t69_val, t70_val); }
            ps.WriteU16(c.SP + 22u, (ushort)c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(0x03, c.SP + 22u, c.V1); }
            c.RA = 0x80101DFCu;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(0x1F, c.RA); }
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            c.V0 = ps.ReadU16(c.S0 + 84u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(0x02, c.S0 + 84u, c.V0); }
            c.V1 = ps.ReadU16(c.SP + 56u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(0x03, c.SP + 56u, c.V1); }
            uint t71_val = c.V0;
            c.V0 = c.V0 >> 3;
            if (Pgxp.CpuTracking) { PgxpCpu.Srl(0x02, 0x02, 0x03, c.V0, t71_val); }
            uint t72_val = c.V0;
            // Sixth X is base + (H/8 + 6), mirroring the third; with H = 48 it is base + 12.
            c.V0 = (uint)((int)c.V0 + 6);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(0x02, 0x02, 0x6, c.V0, t72_val); }
            uint t73_val = c.V1;
            uint t74_val = c.V0;
            c.V1 = t73_val + t74_val;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(0x03, 0x03, 0x02, c.V1, t73_val, t74_val); }
            ps.WriteU16(c.SP + 20u, (ushort)c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(0x03, c.SP + 20u, c.V1); }
            c.V0 = ps.ReadU16(c.S0 + 84u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(0x02, c.S0 + 84u, c.V0); }
            uint t75_val = c.V0;
            uint t76_val = c.V0;
            long t77_val = (long)((int)t75_val) * (long)((int)t76_val);
            c.LO = (uint)t77_val; c.HI = (uint)(t77_val >> 32);
            if (Pgxp.CpuTracking) { PgxpCpu.Mult(0x02, 0x02, c.HI, c.LO, t75_val, t76_val, true); }
            c.V0 = c.LO;
            if (Pgxp.CpuTracking) { PgxpCpu.Mflo(0x02, c.V0, c.LO); }
            if ((int)c.V0 >= 0)
            {
                uint t78_val = c.SP;
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(0x04, 0x1D, 16, c.A0, t78_val); }
            }
            else
            {
                uint t78_val = c.SP;
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(0x04, 0x1D, 16, c.A0, t78_val); }
                uint t79_val = c.V0;
                c.V0 = (uint)((int)c.V0 + 15);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(0x02, 0x02, 0xF, c.V0, t79_val); }
            }
            c.A1 = c.S2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(0x05, 0x12, c.A1); }
            c.A2 = 18;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(0x06, c.A2); }
            uint t80_val = c.V0;
            c.V0 = (uint)((int)c.V0 >> 4);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(0x02, 0x02, 0x04, c.V0, t80_val); }
            c.V1 = ps.ReadU16(c.SP + 60u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(0x03, c.SP + 60u, c.V1); }
            uint t81_val = c.V0;
            c.V0 = (uint)((int)c.V0 - 8);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(0x02, 0x02, -0x8, c.V0, t81_val); }
            ps.WriteU16(c.SP + 24u, (ushort)c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(0x11, c.SP + 24u, c.S1); }
            ps.WriteU16(c.SP + 26u, (ushort)c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(0x11, c.SP + 26u, c.S1); }
            uint t82_val = c.V1;
            uint t83_val = c.V0;
            c.V1 = t82_val + t83_val;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(0x03, 0x03, 0x02, c.V1, t82_val, t83_val); }
            ps.WriteU16(c.SP + 22u, (ushort)c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(0x03, c.SP + 22u, c.V1); }
            c.RA = 0x80101E58u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(0x1F, c.RA); }
            // Final draw; nothing after it reads V0, V1 or the argument registers, so their values
            // after the call do not matter here.
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            // The saved registers are reloaded from the top of the 80-byte frame, so S0, S1, S2
            // and RA return to their values from before the frame was built.
            c.RA = ps.ReadU32(c.SP + 76u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(0x1F, c.SP + 76u, c.RA); }
            c.S2 = ps.ReadU32(c.SP + 72u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(0x12, c.SP + 72u, c.S2); }
            c.S1 = ps.ReadU32(c.SP + 68u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(0x11, c.SP + 68u, c.S1); }
            c.S0 = ps.ReadU32(c.SP + 64u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(0x10, c.SP + 64u, c.S0); }
            uint t84_val = c.SP;
            // Releasing 80 bytes matches the frame the caller side allocated; after this, SP+16
            // through SP+76 are no longer owned by this code.
            c.SP = (uint)((int)c.SP + 80);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(0x1D, 0x1D, 80, c.SP, t84_val); }
        }
    }
}
