/*
 * Three routines act on an object whose address arrives in A0 and treat its words at offsets 88
 * and 92 as values scaled by 2048. Before passing them to func_80028780, each routine divides them
 * by 2048, rounding toward zero. func_801171B4 adds two signed global halfwords to those words and
 * makes a single query. func_8011729C repeatedly queries a point beside offset 88 and moves offset
 * 88 back the other way while the answer is 1. func_80117218 runs func_8011729C with a series of
 * offsets chosen by the byte at offset 5. Each register step is mirrored into PgxpCpu with MIPS
 * register numbers whenever Pgxp.CpuTracking is set.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage8
    {
        /// <summary>
        /// Adds the global halfwords to the object's words 88 and 92, scales both sums down by
        /// 2048, and passes them as A0 and A1 to func_80028780, with the object in A2. The function
        /// never touches V0 after the call, so the caller sees whatever func_80028780 left there.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801171B4(CpuContext c, IMemory m)
        {
            // The cast throws if m is not a PSMemory, so every caller must pass one.
            PSMemory ps = (PSMemory)m;
            uint pgxpTmp0;
            pgxpTmp0 = c.SP;
            // This opens a 24-byte frame in which only SP+16 is used, to hold RA; the lowest 16
            // bytes stay free as the MIPS argument home area.
            c.SP = c.SP - 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(0 - 24)), c.SP, pgxpTmp0);
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // The halfword is sign-extended, so a stored 0xFFF0 becomes -16 before the add.
            c.V1 = unchecked((uint)(int)(short)(ps.ReadU16(c.V0 - 26312)));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 - 26312, c.V1);
            // The object pointer is copied to A2 because A0 is overwritten with the first sum; A2
            // is also the third argument for func_80028780.
            c.A2 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 4, c.A2);
            ps.WriteU32(c.SP + 16, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
            c.V0 = ps.ReadU32(c.A2 + 88);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2 + 88, c.V0);
            pgxpTmp0 = c.V1;
            uint pgxpTmp1;
            pgxpTmp1 = c.V0;
            c.A0 = pgxpTmp0 + pgxpTmp1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 3, 2, c.A0, pgxpTmp0, pgxpTmp1);
            // Negative sums get 2047 added before the arithmetic shift so the division rounds
            // toward zero. For example, -1 gives 2046 >> 11 = 0, whereas a plain shift would give
            // -1.
            if (unchecked((int)c.A0 >= 0L))
            {
                c.A1 = c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
            }
            else
            {
                c.A1 = c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
                pgxpTmp0 = c.A0;
                c.A1 = c.A0 + 2047;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 4, unchecked((short)2047), c.A1, pgxpTmp0);
            }
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V1 = unchecked((uint)(int)(short)(ps.ReadU16(c.V0 - 26310)));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 - 26310, c.V1);
            c.V0 = ps.ReadU32(c.A2 + 92);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2 + 92, c.V0);
            uint pgxpTmp2;
            pgxpTmp2 = c.A1;
            // An arithmetic shift right by 11 divides by 2048; for example, 5000 gives 2.
            c.A0 = (uint)((int)c.A1 >> 11);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 5, 11, c.A0, pgxpTmp2);
            pgxpTmp0 = c.V1;
            uint pgxpTmp3;
            pgxpTmp3 = c.V0;
            c.V1 = pgxpTmp0 + pgxpTmp3;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, pgxpTmp0, pgxpTmp3);
            if (unchecked((int)c.V1 >= 0L))
            {
                c.A1 = c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 3, c.A1);
            }
            else
            {
                c.A1 = c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 3, c.A1);
                pgxpTmp0 = c.V1;
                c.A1 = c.V1 + 2047;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 3, unchecked((short)2047), c.A1, pgxpTmp0);
            }
            pgxpTmp2 = c.A1;
            c.A1 = (uint)((int)c.A1 >> 11);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 11, c.A1, pgxpTmp2);
            // RA is set to the guest return address, as a MIPS jal would, so the callee can save
            // and restore it.
            c.RA = 2148626952;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80028780(c, m);
            // RA is restored from the frame because the call overwrote it.
            c.RA = ps.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
            pgxpTmp1 = c.SP;
            c.SP = c.SP + 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, pgxpTmp1);
        }
        /// <summary>
        /// When the word at 96 is nonzero, this runs func_8011729C once with offset 0. The byte at
        /// 5 then decides on extra passes: for 2, offsets +4096 and then -4096; for 3, offset
        /// +8192, but only when the word at 100 is positive; for any other value, no more passes. A
        /// zero word at 96 skips all of this.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80117218(CpuContext c, IMemory m)
        {
            PSMemory ps = (PSMemory)m;
            uint pgxpTmp0;
            pgxpTmp0 = c.SP;
            c.SP = c.SP - 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(0 - 24)), c.SP, pgxpTmp0);
            ps.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            // The object is kept in S0, which is saved at SP+16 and restored on exit, because A0
            // is not preserved across the calls.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            ps.WriteU32(c.SP + 20, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);
            c.V0 = ps.ReadU32(c.S0 + 96);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 96, c.V0);
            if ((uint)c.V0 != 0U)
            {
                c.A1 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                c.RA = 2148627008;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // This first pass uses A0 exactly as the caller passed it, with A1 = 0.
                func_8011729C(c, m);
                // Only the low byte at offset 5 is read. Pgxp is told that V1 carries no tracked
                // value.
                c.V1 = ps.ReadU8(c.S0 + 5);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                c.V0 = 2;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if ((uint)c.V1 != (uint)c.V0)
                {
                    c.V0 = 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if ((uint)c.V1 == (uint)c.V0)
                    {
                        c.V0 = ps.ReadU32(c.S0 + 100);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 100, c.V0);
                        // A word at 100 that is zero or negative skips the +8192 pass.
                        if (!((int)c.V0 <= 0))
                        {
                            // A0 is reloaded from S0 before each call because func_8011729C can
                            // return with A0 changed.
                            c.A0 = c.S0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                            c.A1 = 8192;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                            c.RA = 2148627084;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            func_8011729C(c, m);
                        }
                        else
                        {
                            c.A0 = c.S0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                        }
                    }
                }
                else
                {
                    c.V0 = 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    // The offsets ±4096 equal two 2048-unit steps on either side of the word at
                    // 92.
                    c.A1 = 4096;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    c.RA = 2148627036;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_8011729C(c, m);
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    c.A1 = 4294963200;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    c.RA = 2148627084;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_8011729C(c, m);
                }
            }
            // RA and S0 are restored in the reverse order from the one used to save them at entry.
            c.RA = ps.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20, c.RA);
            c.S0 = ps.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            pgxpTmp0 = c.SP;
            c.SP = c.SP + 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, pgxpTmp0);
        }
        /// <summary>
        /// Scans the object's word 88 along one axis: each pass probes func_80028780 at word 88 ±
        /// 1536 and, while the result is 1, moves word 88 by 128 the opposite way and ORs 4 into
        /// word 148. The second coordinate is (word 92 + A1) / 2048, fixed for the whole scan. On
        /// return, V0 holds the first result that was not 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8011729C(CpuContext c, IMemory m)
        {
            PSMemory ps = (PSMemory)m;
            uint pgxpTmp0;
            uint pgxpTmp1;
            pgxpTmp0 = c.SP;
            // The frame is 40 bytes, with S0–S4 at SP+16..32 and RA at SP+36; all five
            // callee-saved registers are used across the loop.
            c.SP = c.SP - 40;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(0 - 40)), c.SP, pgxpTmp0);
            ps.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            ps.WriteU32(c.SP + 36, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 36, c.RA);
            ps.WriteU32(c.SP + 32, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 32, c.S4);
            ps.WriteU32(c.SP + 28, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28, c.S3);
            ps.WriteU32(c.SP + 24, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
            ps.WriteU32(c.SP + 20, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
            c.V0 = ps.ReadU32(c.S0 + 96);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 96, c.V0);
            // The sign of the word at 96 sets the direction. A positive value probes at +1536 and
            // steps -128; zero or negative probes at -1536 and steps +128, so each step always
            // moves away from the probed side.
            if (!((int)c.V0 <= 0))
            {
                c.S2 = 4294967168;
                if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
                c.S1 = 1536;
                if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
            }
            else
            {
                // S2 is left at 128 for the zero-or-negative case.
                c.S2 = 4294967168;
                if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
                c.S2 = 128;
                if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
                c.S1 = 4294965760;
                if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
            }
            // Example: word 92 = 2000 and A1 = 4096 give 6096 >> 11 = 2 in S3.
            c.V0 = ps.ReadU32(c.S0 + 92);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 92, c.V0);
            pgxpTmp0 = c.V0;
            pgxpTmp1 = c.A1;
            c.V0 = pgxpTmp0 + pgxpTmp1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, pgxpTmp0, pgxpTmp1);
            // In the negative case, the S3 value that counts is the one taken after adding 2047,
            // which rounds toward zero as in func_801171B4.
            if (unchecked((int)c.V0 < 0L))
            {
                pgxpTmp0 = c.V0;
                c.S3 = (uint)((int)c.V0 >> 11);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(19, 2, 11, c.S3, pgxpTmp0);
                pgxpTmp0 = c.V0;
                c.V0 = c.V0 + 2047;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)2047), c.V0, pgxpTmp0);
                pgxpTmp1 = c.V0;
                c.S3 = (uint)((int)c.V0 >> 11);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(19, 2, 11, c.S3, pgxpTmp1);
            }
            else
            {
                pgxpTmp1 = c.V0;
                c.S3 = (uint)((int)c.V0 >> 11);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(19, 2, 11, c.S3, pgxpTmp1);
            }
            // S4 holds 1, the result value that keeps the loop going.
            c.S4 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(20, c.S4);
            // The loop has no fixed bound; it ends only when func_80028780 returns something other
            // than 1. Interrupts are polled at the top of every pass.
            while (true)
            {
                Interrupts.Poll(c, m);
                // Word 88 is re-read on each pass, so the probe follows the previous step.
                // Example: with word 88 = 10000 and a positive word 96, the probe is 11536 >> 11 =
                // 5; after one step, word 88 is 9872 and the probe is 11408 >> 11 = 5.
                c.V0 = ps.ReadU32(c.S0 + 88);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 88, c.V0);
                pgxpTmp0 = c.V0;
                pgxpTmp1 = c.S1;
                c.V0 = pgxpTmp0 + pgxpTmp1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 17, c.V0, pgxpTmp0, pgxpTmp1);
                if (unchecked((int)c.V0 < 0L))
                {
                    pgxpTmp0 = c.V0;
                    c.A0 = (uint)((int)c.V0 >> 11);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 2, 11, c.A0, pgxpTmp0);
                    pgxpTmp0 = c.V0;
                    c.V0 = c.V0 + 2047;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)2047), c.V0, pgxpTmp0);
                    pgxpTmp1 = c.V0;
                    c.A0 = (uint)((int)c.V0 >> 11);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 2, 11, c.A0, pgxpTmp1);
                }
                else
                {
                    pgxpTmp1 = c.V0;
                    c.A0 = (uint)((int)c.V0 >> 11);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 2, 11, c.A0, pgxpTmp1);
                }
                c.A1 = c.S3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
                c.RA = 2148627232;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80028780(c, m);
                // Any result other than 1 ends the scan before word 88 is changed, so the last
                // probe leaves the object unmoved.
                if ((uint)c.V0 != (uint)c.S4)
                {
                    break;
                }
                c.V0 = ps.ReadU32(c.S0 + 88);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 88, c.V0);
                c.V1 = ps.ReadU32(c.S0 + 148);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 148, c.V1);
                pgxpTmp0 = c.V0;
                pgxpTmp1 = c.S2;
                c.V0 = pgxpTmp0 + pgxpTmp1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 18, c.V0, pgxpTmp0, pgxpTmp1);
                pgxpTmp0 = c.V1;
                // Bit value 4 of word 148 is set on every step; the other bits are kept.
                c.V1 = c.V1 | 4;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, unchecked((ushort)4), c.V1, pgxpTmp0);
                ps.WriteU32(c.S0 + 88, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 88, c.V0);
                ps.WriteU32(c.S0 + 148, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 148, c.V1);
            }
            // All saved registers come back from the frame. V0 is not restored, so it carries the
            // last func_80028780 result back to the caller.
            c.RA = ps.ReadU32(c.SP + 36);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 36, c.RA);
            c.S4 = ps.ReadU32(c.SP + 32);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 32, c.S4);
            c.S3 = ps.ReadU32(c.SP + 28);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28, c.S3);
            c.S2 = ps.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
            c.S1 = ps.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
            c.S0 = ps.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            pgxpTmp0 = c.SP;
            c.SP = c.SP + 40;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 40, c.SP, pgxpTmp0);
        }
    }
}
