/*
 * Sets several 16-bit fields of the record at A2 from a selector word read at A0+136. Each
 * register operation is done on CpuContext and, when Pgxp.CpuTracking is on, also replayed into
 * PgxpCpu so the precision tracker stays in step. The main method first stores the low byte of A1
 * at A2+10 and puts the rounded-up quotient of V0 by 256 into T0. It then tests the selector
 * against five ranges. Each matching range writes an A3-based value at +18, T0 - 5 at +20, a code
 * at +22 and 4 at +24. WriteFrameTail is the shared ending for the ranges whose code is a
 * constant, and it polls interrupts before its stores.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage3
{
    /// <summary>
    /// Inputs come from registers: A0 is the object base, A1 holds the byte for +10 and then the
    /// selector, A2 is the output record, A3 is the base for +18, V0 is divided into T0, and T2 is
    /// the code for the 10..19 and 61..70 ranges.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010A94C_stage3(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        // The value before the add is kept so PgxpCpu.Addi can link the result to its source
        // register; every t-prefixed local below does the same.
        uint t0 = c.V0;  // pgxp track from v0
        c.V0 = c.V0 + 255u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)255u), c.V0, t0); }
        // A1 is stored here because the selector load on the next step overwrites it.
        mem.WriteU8(c.A2 + 10u, (byte)c.A1);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A2 + 10u, c.A1); }
        c.A1 = mem.ReadU32(c.A0 + 136u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.A0 + 136u, c.A1); }
        uint t0_2 = c.V0;
        // The arithmetic shift keeps the sign. V0 = 0x101 becomes 0x200 after the add, giving T0 =
        // 2, while V0 = 0x100 becomes 0x1FF, giving T0 = 1.
        c.T0 = (uint)((int)c.V0 >> 8);  // sra — track from v0
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(8, 2, 8, c.T0, t0_2); }
        uint t1 = c.A1;
        // Each range test subtracts the lower bound and compares unsigned, so a selector below the
        // bound wraps to a huge value and fails; this test passes A1 in 61..70.
        c.V0 = c.A1 - 61u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 5, unchecked((short)-61), c.V0, t1); }
        uint t2 = c.V0;
        c.V0 = (c.V0 < 10u) ? 1u : 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 2, (ushort)10u, c.V0, t2); }
        // 61..70 goes to the final tail; the A1 - 10 computed here is discarded when the flag byte
        // is loaded.
        if (c.V0 != 0)
        {
            uint t3 = c.A1;
            c.V0 = c.A1 - 10u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 5, unchecked((short)-10), c.V0, t3); }
        }
        else
        {
            uint t4 = c.A1;
            c.V0 = c.A1 - 10u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 5, unchecked((short)-10), c.V0, t4); }
            uint t5 = c.V0;
            c.V0 = (c.V0 < 10u) ? 1u : 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 2, (ushort)10u, c.V0, t5); }
            // This is the 10..19 range. The A1 - 51 subtraction below runs either way so V0 is
            // ready for the next test, and a match falls through to the final tail.
            bool inSecondBand = c.V0 != 0;
            uint t6 = c.A1;
            c.V0 = c.A1 - 51u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 5, unchecked((short)-51), c.V0, t6); }
            if (!inSecondBand)
            {
                uint tg = c.V0;
                c.V0 = (c.V0 < 10u) ? 1u : 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 2, (ushort)10u, c.V0, tg); }
                // 51..60 goes to the middle tail, which uses code 35.
                if (c.V0 != 0)
                {
                    uint th = c.A1;
                    c.V0 = c.A1 - 20u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 5, unchecked((short)-20), c.V0, th); }
                }
                else
                {
                    uint ti = c.A1;
                    c.V0 = c.A1 - 20u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 5, unchecked((short)-20), c.V0, ti); }
                    uint tj = c.V0;
                    c.V0 = (c.V0 < 10u) ? 1u : 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 2, (ushort)10u, c.V0, tj); }
                    // 20..29 shares the middle tail with 51..60.
                    bool inFourthBand = c.V0 != 0;
                    uint tk = c.A1;
                    c.V0 = c.A1 - 30u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 5, unchecked((short)-30), c.V0, tk); }
                    if (!inFourthBand)
                    {
                        uint tb = c.V0;
                        // 30..50 passes when A1 - 30 is below 21; together the five ranges cover
                        // exactly 10..70.
                        c.V0 = (c.V0 < 21u) ? 1u : 0u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 2, (ushort)21u, c.V0, tb); }
                        if (c.V0 != 0)
                        {
                            // The byte at A0+6 acts as a flag that chooses between two offsets
                            // from A3 for field +18.
                            c.V0 = mem.ReadU8(c.A0 + 6u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                            if (c.V0 != 0)
                            {
                                uint tc = c.A3;
                                c.V0 = c.A3 + 16u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 7, unchecked((short)16), c.V0, tc); }
                                mem.WriteU16(c.A2 + 18u, (ushort)c.V0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A2 + 18u, c.V0); }
                                uint td = c.T0;
                                c.V0 = c.T0 - 5u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 8, unchecked((short)-5), c.V0, td); }
                                mem.WriteU16(c.A2 + 20u, (ushort)c.V0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A2 + 20u, c.V0); }
                                c.V0 = 44u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                                WriteFrameTail(c, m, mem);
                            }
                            else
                            {
                                uint te = c.A3;
                                // Only the low 16 bits are stored, so A3 = 0 writes 0xFFD4.
                                c.V0 = c.A3 - 44u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 7, unchecked((short)-44), c.V0, te); }
                                mem.WriteU16(c.A2 + 18u, (ushort)c.V0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A2 + 18u, c.V0); }
                                uint tf = c.T0;
                                c.V0 = c.T0 - 5u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 8, unchecked((short)-5), c.V0, tf); }
                                mem.WriteU16(c.A2 + 20u, (ushort)c.V0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A2 + 20u, c.V0); }
                                c.V0 = 44u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                                WriteFrameTail(c, m, mem);
                            }
                        }
                        // Reached by 30..50 after its writes, and by any selector below 10 or
                        // above 70 with only the +10 byte written.
                        return;
                    }
                }

                // Middle tail for 20..29 and 51..60.
                c.V0 = mem.ReadU8(c.A0 + 6u);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }

                if (c.V0 != 0)
                {
                    uint tl = c.A3;
                    c.V0 = c.A3 + 8u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 7, unchecked((short)8), c.V0, tl); }
                }
                else
                {
                    uint tm = c.A3;
                    c.V0 = c.A3 + 8u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 7, unchecked((short)8), c.V0, tm); }
                    // When the flag is clear, the A3 + 8 result is overwritten, so +18 gets A3 -
                    // 30.
                    uint tn = c.A3;
                    c.V0 = c.A3 - 30u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 7, unchecked((short)-30), c.V0, tn); }
                }

                mem.WriteU16(c.A2 + 18u, (ushort)c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A2 + 18u, c.V0); }

                uint to = c.T0;
                c.V0 = c.T0 - 5u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 8, unchecked((short)-5), c.V0, to); }
                mem.WriteU16(c.A2 + 20u, (ushort)c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A2 + 20u, c.V0); }

                c.V0 = 35u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                WriteFrameTail(c, m, mem);
                return;
            }
        }

        // Final tail for 10..19 and 61..70; unlike the other endings, it neither calls
        // WriteFrameTail nor polls interrupts.
        c.V0 = mem.ReadU8(c.A0 + 6u);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }

        if (c.V0 != 0)
        {
            uint t7 = c.A3;
            c.V0 = c.A3 + 8u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 7, unchecked((short)8), c.V0, t7); }
        }
        else
        {
            uint t8 = c.A3;
            c.V0 = c.A3 + 8u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 7, unchecked((short)8), c.V0, t8); }
            uint t9 = c.A3;
            // Clear flag: for example, A3 = 100 stores 88 at +18.
            c.V0 = c.A3 - 12u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 7, unchecked((short)-12), c.V0, t9); }
        }

        mem.WriteU16(c.A2 + 18u, (ushort)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A2 + 18u, c.V0); }

        uint ta = c.T0;
        c.V0 = c.T0 - 5u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 8, unchecked((short)-5), c.V0, ta); }
        mem.WriteU16(c.A2 + 20u, (ushort)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A2 + 20u, c.V0); }

        c.V0 = 4u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        // This tail stores T2 at +22 instead of a constant; V0 = 4 is set first so it is ready for
        // the +24 store.
        mem.WriteU16(c.A2 + 22u, (ushort)c.T2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(10, c.A2 + 22u, c.T2); }

        mem.WriteU16(c.A2 + 24u, (ushort)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A2 + 24u, c.V0); }

        return;
    }

    /// <summary>
    /// Expects V0 to hold the +22 code and A2 the record base, and leaves V0 = 4 on return.
    /// </summary>
    private static void WriteFrameTail(CpuContext c, IMemory m, PSMemory mem)
    {
        // Polling happens before the two stores, so +22 and +24 still hold their previous values
        // while it runs.
        Interrupts.Poll(c, m);
        mem.WriteU16(c.A2 + 22u, (ushort)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A2 + 22u, c.V0); }
        c.V0 = 4u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        mem.WriteU16(c.A2 + 24u, (ushort)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A2 + 24u, c.V0); }
    }
}
