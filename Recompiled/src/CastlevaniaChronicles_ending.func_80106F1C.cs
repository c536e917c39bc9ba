/*
 * Runs one step of a three-state sequence per call. The state is the byte at 2148532224+31536.
 * State 0 calls two setup routines, zeroes the step counter (the word at 2148597760+15128) and
 * moves to state 1. State 1 makes calls to func_80011E9C from entry tables while raising the step
 * counter up to 4864, then raises a second counter (the word at 2148532224+31540) that feeds
 * func_80014240 and moves to state 2 once that counter reaches 641. State 2 writes three fixed
 * bytes. Every path ends by adding one to the word at 2147876864-27912, and each CpuTracking line
 * mirrors the operation before it into the PGXP tracker.
 */
using static RecompOne.Runtime.Pgxp.Pgxp;
using System.Buffers.Binary;

using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_ending {

    /// <summary>
    /// Works entirely on the guest registers in c and guest memory in m_. Arguments go in through
    /// A0 (kept in S5) and reach callees through A0–A3. Callees receive the original IMemory, while
    /// the body reads and writes through the PSMemory cast.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80106F1C(CpuContext c, IMemory m_) {
        // The cast throws InvalidCastException unless m_ is a PSMemory, so this method needs that
        // memory implementation.
        var m = (PSMemory)m_;
        {
            var tmR29 = c.SP;
            // Reserves a 48-byte guest stack frame. SP+16 through SP+40 hold the saved S0–S5 and
            // RA, and the epilogue restores them from the same slots.
            c.SP = unchecked(c.SP - 48);
            // Register numbers follow MIPS numbering (29 is SP, 31 is RA, 16–21 are S0–S5, 2–7 are
            // V0, V1 and A0–A3), and the tracker gets both the new and the old value.
            if (CpuTracking) PgxpCpu.Addi(29, 29, -48, c.SP, tmR29);
        }
        m.WriteU32(c.SP + 36, c.S5);
        if (CpuTracking) PgxpCpu.Sw(21, c.SP + 36, c.S5);
        // The caller's A0 is parked in S5 because S5 is callee-saved under the MIPS convention and
        // must survive the calls below until it becomes func_80014240's second argument.
        c.S5 = c.A0;
        if (CpuTracking) PgxpCpu.Move(21, 4, c.S5);
        m.WriteU32(c.SP + 24, c.S2);
        if (CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
        // S2 is the running sum of the first words of the table entries walked in state 1.
        c.S2 = 0u;
        if (CpuTracking) PgxpCpu.Move(18, 0, c.S2);
        m.WriteU32(c.SP + 16, c.S0);
        if (CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        // S0 holds the base 2148532224, used for the state byte and, in state 0, reread after two
        // calls.
        c.S0 = 2148532224u;
        if (CpuTracking) PgxpCpu.Lui(16, c.S0);
        // ReadU8 zero-extends, so the state is 0–255. The tracker only invalidates V1 because byte
        // loads are not tracked as values.
        c.V1 = m.ReadU8(c.S0 + 31536);
        if (CpuTracking) PgxpCpu.Invalidate(3);
        c.A0 = 1u;
        if (CpuTracking) PgxpCpu.Const(4, c.A0);
        m.WriteU32(c.SP + 40, c.RA);
        if (CpuTracking) PgxpCpu.Sw(31, c.SP + 40, c.RA);
        m.WriteU32(c.SP + 32, c.S4);
        if (CpuTracking) PgxpCpu.Sw(20, c.SP + 32, c.S4);
        m.WriteU32(c.SP + 28, c.S3);
        if (CpuTracking) PgxpCpu.Sw(19, c.SP + 28, c.S3);
        m.WriteU32(c.SP + 20, c.S1);
        if (CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
        // True means V1 must still be set to 2147876864 before the final counter update. Paths
        // that already leave that value in V1 clear it.
        bool reloadV1 = true;
        if (c.V1 == c.A0) {
            c.V0 = 2148532224u;
            if (CpuTracking) PgxpCpu.Lui(2, c.V0);
            {
                var tmR2 = c.V0;
                // S1 walks a table of 12-byte entries starting at 2148532224+30864. Word 0 is
                // added to S2, and words 1 and 2 become call arguments.
                c.S1 = c.V0 + 30864u;
                if (CpuTracking) PgxpCpu.Addi(17, 2, 30864, c.S1, tmR2);
            }
            c.V1 = m.ReadU32(c.V0 + 30864);
            if (CpuTracking) PgxpCpu.Lw(3, c.V0 + 30864, c.V1);
            c.V0 = 4294967295u;
            if (CpuTracking) PgxpCpu.Const(2, c.V0);
            // A first word of 4294967295 (-1 as signed) marks the end, so a table whose first
            // entry is the marker skips the loop entirely.
            if (c.V1 != c.V0) {
                c.S4 = 2148597760u;
                if (CpuTracking) PgxpCpu.Lui(20, c.S4);
                c.S3 = c.V0;
                if (CpuTracking) PgxpCpu.Move(19, 2, c.S3);
                {
                    var tmR17 = c.S1;
                    // S0 trails S1 by 4 bytes, so [S0] is the entry's second word and [S0+4] its
                    // third.
                    c.S0 = unchecked(c.S1 + 4);
                    if (CpuTracking) PgxpCpu.Addi(16, 17, 4, c.S0, tmR17);
                }
                c.V0 = m.ReadU32(c.S1);
                if (CpuTracking) PgxpCpu.Lw(2, c.S1, c.V0);
                while (true) {
                    // Gives the runtime a chance to deliver interrupts once per table entry.
                    Interrupts.Poll(c, m_);
                    {
                        var tmR18 = c.S2;
                        var tmR2 = c.V0;
                        // Because S2 accumulates, an entry's position is the sum of word 0 over it
                        // and all earlier entries.
                        c.S2 = unchecked(c.S2 + c.V0);
                        if (CpuTracking) PgxpCpu.Add(18, 18, 2, c.S2, tmR18, tmR2);
                    }
                    // The step counter is reread every iteration rather than kept in a register.
                    c.V0 = m.ReadU32(c.S4 + 15128);
                    if (CpuTracking) PgxpCpu.Lw(2, c.S4 + 15128, c.V0);
                    {
                        var tmR18 = c.S2;
                        // A0 = S2 × 16.
                        c.A0 = c.S2 << 4;
                        if (CpuTracking) PgxpCpu.Sll(4, 18, 4, c.A0, tmR18);
                    }
                    {
                        var tmR2 = c.V0;
                        // Adding the sign bit before the arithmetic shift halves the counter
                        // rounding toward zero: -5 becomes -4 then -2, and 5 becomes 2.
                        c.V1 = c.V0 >> 31;
                        if (CpuTracking) PgxpCpu.Srl(3, 2, 31, c.V1, tmR2);
                    }
                    {
                        var tmR2 = c.V0;
                        var tmR3 = c.V1;
                        c.V0 = c.V0 + c.V1;
                        if (CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, tmR2, tmR3);
                    }
                    {
                        var tmR2 = c.V0;
                        c.V0 = (uint)(unchecked((int)c.V0) >> 1);
                        if (CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, tmR2);
                    }
                    {
                        var tmR4 = c.A0;
                        var tmR2 = c.V0;
                        // A0 = S2×16 − counter/2. With S2 = 40: a counter of 1000 gives 640−500 =
                        // 140 (no call), and a counter of 1500 gives 640−750 = −110 (call).
                        c.A0 = tmR4 - tmR2;
                        if (CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, tmR4, tmR2);
                    }
                    {
                        var tmR4 = c.A0;
                        // Only A0 in −479..−1 reaches func_80011E9C. Values below −479 and values
                        // from 0 up skip the entry.
                        c.V0 = (unchecked((int)c.A0) < -479) ? 1u : 0u;
                        if (CpuTracking) PgxpCpu.Slti(2, 4, -479, c.V0, tmR4);
                    }
                    if (c.V0 == 0u) {
                        if (!(unchecked((int)c.A0) < 0)) {
                            var tmR4 = c.A0;
                            c.A2 = c.A0 + 240u;
                            if (CpuTracking) PgxpCpu.Addi(6, 4, 240, c.A2, tmR4);
                        } else {
                            {
                                var tmR4 = c.A0;
                                // A2 = A0 + 240 falls in −239..239. For the −110 example it is
                                // 130.
                                c.A2 = c.A0 + 240u;
                                if (CpuTracking) PgxpCpu.Addi(6, 4, 240, c.A2, tmR4);
                            }
                            // The entry's third word goes in A0, its second word in A1, and A3 is
                            // fixed at 4.
                            c.A0 = m.ReadU32(c.S0 + 4);
                            if (CpuTracking) PgxpCpu.Lw(4, c.S0 + 4, c.A0);
                            c.A1 = m.ReadU32(c.S0);
                            if (CpuTracking) PgxpCpu.Lw(5, c.S0, c.A1);
                            c.A3 = 4u;
                            if (CpuTracking) PgxpCpu.Const(7, c.A3);
                            // RA is given the guest address following the call, as the jal being
                            // reproduced would set it.
                            c.RA = 2148560916u;
                            if (CpuTracking) PgxpCpu.Const(31, c.RA);
                            CastlevaniaChronicles_main.func_80011E9C(c, m_);
                        }
                    }
                    {
                        var tmR17 = c.S1;
                        // Moves to the next entry. The loop ends as soon as that entry's first
                        // word is the marker, so the marker entry's other words are never read.
                        c.S1 = unchecked(c.S1 + 12);
                        if (CpuTracking) PgxpCpu.Addi(17, 17, 12, c.S1, tmR17);
                    }
                    c.V0 = m.ReadU32(c.S1);
                    if (CpuTracking) PgxpCpu.Lw(2, c.S1, c.V0);
                    if (c.V0 == c.S3) break;
                    {
                        var tmR16 = c.S0;
                        // S0 only advances when the loop continues, which keeps it at S1+4 for the
                        // next call.
                        c.S0 = unchecked(c.S0 + 12);
                        if (CpuTracking) PgxpCpu.Addi(16, 16, 12, c.S0, tmR16);
                    }
                }
                {
                    var tmR16 = c.S0;
                    c.S0 = unchecked(c.S0 + 12);
                    if (CpuTracking) PgxpCpu.Addi(16, 16, 12, c.S0, tmR16);
                }
            }
            // S1 now holds 2148597760 so the step counter can be reread at S1+15128.
            c.S1 = 2148597760u;
            if (CpuTracking) PgxpCpu.Lui(17, c.S1);
            c.V1 = m.ReadU32(c.S1 + 15128);
            if (CpuTracking) PgxpCpu.Lw(3, c.S1 + 15128, c.V1);
            {
                var tmR3 = c.V1;
                // A counter of 4096 or more skips both grids and the division below. It uses the
                // entry at 2148532224+30852 instead.
                c.V0 = (unchecked((int)c.V1) < 4096) ? 1u : 0u;
                if (CpuTracking) PgxpCpu.Slti(2, 3, 4096, c.V0, tmR3);
            }
            if (c.V0 == 0u) {
                {
                    var tmR3 = c.V1;
                    c.A1 = c.V1 & 511u;
                    if (CpuTracking) PgxpCpu.Andi(5, 3, 511, c.A1, tmR3);
                }
                c.A0 = 2148532224u;
                if (CpuTracking) PgxpCpu.Lui(4, c.A0);
                {
                    var tmR4 = c.A0;
                    c.A0 = c.A0 + 30852;
                    if (CpuTracking) PgxpCpu.Addi(4, 4, 30852, c.A0, tmR4);
                }
            } else {
                {
                    var tmR3 = c.V1;
                    // The mask leaves 0–511, so A1 is non-negative and the shift that follows is a
                    // plain division by 8.
                    c.A1 = c.V1 & 511u;
                    if (CpuTracking) PgxpCpu.Andi(5, 3, 511, c.A1, tmR3);
                }
                if (!(unchecked((int)c.A1) < 0)) {
                    c.V0 = c.A1;
                    if (CpuTracking) PgxpCpu.Move(2, 5, c.V0);
                } else {
                    c.V0 = c.A1;
                    if (CpuTracking) PgxpCpu.Move(2, 5, c.V0);
                    {
                        var tmR5 = c.A1;
                        c.V0 = c.A1 + 7u;
                        if (CpuTracking) PgxpCpu.Addi(2, 5, 7, c.V0, tmR5);
                    }
                }
                {
                    var tmR2 = c.V0;
                    c.V0 = (uint)(unchecked((int)c.V0) >> 3);
                    if (CpuTracking) PgxpCpu.Sra(2, 2, 3, c.V0, tmR2);
                }
                c.V1 = 5u;
                if (CpuTracking) PgxpCpu.Const(3, c.V1);
                {
                    var tmR3 = c.V1;
                    var tmR2 = c.V0;
                    // A0 = 5 − (counter&511)/8.
                    c.A0 = tmR3 - tmR2;
                    if (CpuTracking) PgxpCpu.Sub(4, 3, 2, c.A0, tmR3, tmR2);
                }
                {
                    var tmR5 = c.A1;
                    // Below 48 the quotient is 0–5, so A0 runs 5 down to 0 and indexes a
                    // six-entry, 12-byte table at 2148532224+30696. For example, a masked value of
                    // 20 gives 20/8 = 2 and A0 = 3.
                    c.V0 = (unchecked((int)c.A1) < 48) ? 1u : 0u;
                    if (CpuTracking) PgxpCpu.Slti(2, 5, 48, c.V0, tmR5);
                }
                if (c.V0 == 0u) {
                    var tmR4 = c.A0;
                    c.S0 = c.A0 << 1;
                    if (CpuTracking) PgxpCpu.Sll(16, 4, 1, c.S0, tmR4);
                } else {
                    {
                        var tmR4 = c.A0;
                        c.S0 = c.A0 << 1;
                        if (CpuTracking) PgxpCpu.Sll(16, 4, 1, c.S0, tmR4);
                    }
                    {
                        var tmR16 = c.S0;
                        var tmR4 = c.A0;
                        // Forms A0 × 12 as (A0×2 + A0) × 4.
                        c.S0 = tmR16 + tmR4;
                        if (CpuTracking) PgxpCpu.Add(16, 16, 4, c.S0, tmR16, tmR4);
                    }
                    {
                        var tmR16 = c.S0;
                        c.S0 = c.S0 << 2;
                        if (CpuTracking) PgxpCpu.Sll(16, 16, 2, c.S0, tmR16);
                    }
                    c.V0 = 2148532224u;
                    if (CpuTracking) PgxpCpu.Lui(2, c.V0);
                    {
                        var tmR2 = c.V0;
                        c.V0 = c.V0 + 30696;
                        if (CpuTracking) PgxpCpu.Addi(2, 2, 30696, c.V0, tmR2);
                    }
                    {
                        var tmR16 = c.S0;
                        var tmR2 = c.V0;
                        c.S0 = tmR16 + tmR2;
                        if (CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, tmR16, tmR2);
                    }
                    // Four calls share S0 and A3 = 16. (A1, A2) take the pairs (128,64), (192,64),
                    // (128,128) and (192,128). S0 is callee-saved, so it still holds the entry
                    // address after each call.
                    c.A0 = c.S0;
                    if (CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    c.A1 = 128u;
                    if (CpuTracking) PgxpCpu.Const(5, c.A1);
                    c.A2 = 64u;
                    if (CpuTracking) PgxpCpu.Const(6, c.A2);
                    c.A3 = 16u;
                    if (CpuTracking) PgxpCpu.Const(7, c.A3);
                    c.RA = 2148561036u;
                    if (CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80011E9C(c, m_);
                    c.A0 = c.S0;
                    if (CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    c.A1 = 192u;
                    if (CpuTracking) PgxpCpu.Const(5, c.A1);
                    c.A2 = 64u;
                    if (CpuTracking) PgxpCpu.Const(6, c.A2);
                    c.A3 = 16u;
                    if (CpuTracking) PgxpCpu.Const(7, c.A3);
                    c.RA = 2148561056u;
                    if (CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80011E9C(c, m_);
                    c.A0 = c.S0;
                    if (CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    c.A1 = 128u;
                    if (CpuTracking) PgxpCpu.Const(5, c.A1);
                    c.A2 = c.A1;
                    if (CpuTracking) PgxpCpu.Move(6, 5, c.A2);
                    c.A3 = 16u;
                    if (CpuTracking) PgxpCpu.Const(7, c.A3);
                    c.RA = 2148561076u;
                    if (CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80011E9C(c, m_);
                    c.A0 = c.S0;
                    if (CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    c.A1 = 192u;
                    if (CpuTracking) PgxpCpu.Const(5, c.A1);
                    c.A2 = 128u;
                    if (CpuTracking) PgxpCpu.Const(6, c.A2);
                    c.A3 = 16u;
                    if (CpuTracking) PgxpCpu.Const(7, c.A3);
                    c.RA = 2148561096u;
                    if (CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80011E9C(c, m_);
                }
                // The counter is reread after the calls instead of reusing V1, which the calls may
                // overwrite.
                c.V1 = m.ReadU32(c.S1 + 15128);
                if (CpuTracking) PgxpCpu.Lw(3, c.S1 + 15128, c.V1);
                {
                    var tmR3 = c.V1;
                    c.V0 = (unchecked((int)c.V1) < 3840) ? 1u : 0u;
                    // A counter of 3840 or more skips the second grid.
                    if (CpuTracking) PgxpCpu.Slti(2, 3, 3840, c.V0, tmR3);
                }
                if (c.V0 == 0u) {
                    {
                        var tmR3 = c.V1;
                        c.V1 = c.V1 & 511u;
                        if (CpuTracking) PgxpCpu.Andi(3, 3, 511, c.V1, tmR3);
                    }
                    c.V0 = 2148597760u;
                    if (CpuTracking) PgxpCpu.Lui(2, c.V0);
                } else {
                    {
                        var tmR3 = c.V1;
                        c.V1 = c.V1 & 511u;
                        if (CpuTracking) PgxpCpu.Andi(3, 3, 511, c.V1, tmR3);
                    }
                    if (!(unchecked((int)c.V1) < 0)) {
                        c.V0 = c.V1;
                        if (CpuTracking) PgxpCpu.Move(2, 3, c.V0);
                    } else {
                        c.V0 = c.V1;
                        if (CpuTracking) PgxpCpu.Move(2, 3, c.V0);
                        {
                            var tmR3 = c.V1;
                            c.V0 = c.V1 + 7u;
                            if (CpuTracking) PgxpCpu.Addi(2, 3, 7, c.V0, tmR3);
                        }
                    }
                    {
                        var tmR2 = c.V0;
                        c.V0 = (uint)(unchecked((int)c.V0) >> 3);
                        if (CpuTracking) PgxpCpu.Sra(2, 2, 3, c.V0, tmR2);
                    }
                    {
                        var tmR2 = c.V0;
                        // A0 = (counter&511)/8 − 58.
                        c.A0 = c.V0 - 58;
                        if (CpuTracking) PgxpCpu.Addi(4, 2, -58, c.A0, tmR2);
                    }
                    {
                        var tmR3 = c.V1;
                        // Masked values from 465 to 511 give quotients 58–63, so A0 runs 0 to 5,
                        // the reverse direction of the first grid. For example, 480 gives 60 and
                        // A0 = 2. A masked value of 464 gives 58 but fails this test.
                        c.V0 = (unchecked((int)c.V1) < 465) ? 1u : 0u;
                        if (CpuTracking) PgxpCpu.Slti(2, 3, 465, c.V0, tmR3);
                    }
                    if (c.V0 != 0u) {
                        c.V0 = 2148597760u;
                        if (CpuTracking) PgxpCpu.Lui(2, c.V0);
                    } else {
                        c.V0 = 2148597760u;
                        if (CpuTracking) PgxpCpu.Lui(2, c.V0);
                        {
                            var tmR4 = c.A0;
                            c.S0 = c.A0 << 1;
                            if (CpuTracking) PgxpCpu.Sll(16, 4, 1, c.S0, tmR4);
                        }
                        {
                            var tmR16 = c.S0;
                            var tmR4 = c.A0;
                            c.S0 = tmR16 + tmR4;
                            if (CpuTracking) PgxpCpu.Add(16, 16, 4, c.S0, tmR16, tmR4);
                        }
                        {
                            var tmR16 = c.S0;
                            c.S0 = c.S0 << 2;
                            if (CpuTracking) PgxpCpu.Sll(16, 16, 2, c.S0, tmR16);
                        }
                        c.V0 = 2148532224u;
                        if (CpuTracking) PgxpCpu.Lui(2, c.V0);
                        {
                            var tmR2 = c.V0;
                            c.V0 = c.V0 + 30696;
                            if (CpuTracking) PgxpCpu.Addi(2, 2, 30696, c.V0, tmR2);
                        }
                        {
                            var tmR16 = c.S0;
                            var tmR2 = c.V0;
                            c.S0 = tmR16 + tmR2;
                            if (CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, tmR16, tmR2);
                        }
                        c.A0 = c.S0;
                        if (CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                        c.A1 = 128u;
                        if (CpuTracking) PgxpCpu.Const(5, c.A1);
                        c.A2 = 64u;
                        if (CpuTracking) PgxpCpu.Const(6, c.A2);
                        c.A3 = 16u;
                        if (CpuTracking) PgxpCpu.Const(7, c.A3);
                        c.RA = 2148561192u;
                        if (CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_80011E9C(c, m_);
                        c.A0 = c.S0;
                        if (CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                        c.A1 = 192u;
                        if (CpuTracking) PgxpCpu.Const(5, c.A1);
                        c.A2 = 64u;
                        if (CpuTracking) PgxpCpu.Const(6, c.A2);
                        c.A3 = 16u;
                        if (CpuTracking) PgxpCpu.Const(7, c.A3);
                        c.RA = 2148561212u;
                        if (CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_80011E9C(c, m_);
                        c.A0 = c.S0;
                        if (CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                        c.A1 = 128u;
                        if (CpuTracking) PgxpCpu.Const(5, c.A1);
                        c.A2 = c.A1;
                        if (CpuTracking) PgxpCpu.Move(6, 5, c.A2);
                        c.A3 = 16u;
                        if (CpuTracking) PgxpCpu.Const(7, c.A3);
                        c.RA = 2148561232u;
                        if (CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_80011E9C(c, m_);
                        c.A0 = c.S0;
                        if (CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                        c.A1 = 192u;
                        if (CpuTracking) PgxpCpu.Const(5, c.A1);
                        c.A2 = 128u;
                        if (CpuTracking) PgxpCpu.Const(6, c.A2);
                        c.A3 = 16u;
                        if (CpuTracking) PgxpCpu.Const(7, c.A3);
                        c.RA = 2148561252u;
                        if (CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_80011E9C(c, m_);
                        c.V0 = 2148597760u;
                        if (CpuTracking) PgxpCpu.Lui(2, c.V0);
                    }
                }
                c.V1 = m.ReadU32(c.V0 + 15128);
                if (CpuTracking) PgxpCpu.Lw(3, c.V0 + 15128, c.V1);
                // Adding 511 to a negative counter makes the shift below a signed division by 512
                // rounding toward zero: 1300 gives 2, and −100 gives 411 then 0.
                if (unchecked((int)c.V1) < 0) {
                    var tmR3 = c.V1;
                    c.V1 = c.V1 + 511u;
                    if (CpuTracking) PgxpCpu.Addi(3, 3, 511, c.V1, tmR3);
                }
                {
                    var tmR3 = c.V1;
                    c.V1 = (uint)(unchecked((int)c.V1) >> 9);
                    if (CpuTracking) PgxpCpu.Sra(3, 3, 9, c.V1, tmR3);
                }
                {
                    var tmR3 = c.V1;
                    c.V0 = c.V1 << 1;
                    if (CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, tmR3);
                }
                {
                    var tmR2 = c.V0;
                    var tmR3 = c.V1;
                    c.V0 = tmR2 + tmR3;
                    if (CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, tmR2, tmR3);
                }
                {
                    var tmR2 = c.V0;
                    // Forms the quotient × 12 as (q×2 + q) × 4.
                    c.V0 = c.V0 << 2;
                    if (CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, tmR2);
                }
                c.A0 = 2148532224u;
                if (CpuTracking) PgxpCpu.Lui(4, c.A0);
                {
                    var tmR4 = c.A0;
                    c.A0 = c.A0 + 30768;
                    if (CpuTracking) PgxpCpu.Addi(4, 4, 30768, c.A0, tmR4);
                }
                {
                    var tmR2 = c.V0;
                    var tmR4 = c.A0;
                    // A0 = 2148532224+30768 + (counter/512)×12. For a counter of 1300 this is
                    // base+30768+24.
                    c.A0 = tmR2 + tmR4;
                    if (CpuTracking) PgxpCpu.Add(4, 2, 4, c.A0, tmR2, tmR4);
                }
            }
            // This single call runs on every state-1 path, with A0 chosen above and A1 = 128, A2 =
            // 64, A3 = 17.
            c.A1 = 128u;
            if (CpuTracking) PgxpCpu.Const(5, c.A1);
            c.A2 = 64u;
            if (CpuTracking) PgxpCpu.Const(6, c.A2);
            c.A3 = 17u;
            if (CpuTracking) PgxpCpu.Const(7, c.A3);
            c.RA = 2148561332u;
            if (CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80011E9C(c, m_);
            c.V1 = 2148597760u;
            if (CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.A0 = m.ReadU32(c.V1 + 15128);
            if (CpuTracking) PgxpCpu.Lw(4, c.V1 + 15128, c.A0);
            {
                var tmR4 = c.A0;
                // The step counter only advances while below 4864. At 4864 or more, scrollDone
                // stays true and the second stage runs.
                c.V0 = (unchecked((int)c.A0) < 4864) ? 1u : 0u;
                if (CpuTracking) PgxpCpu.Slti(2, 4, 4864, c.V0, tmR4);
            }
            bool scrollDone = true;
            if (c.V0 == 0u) {
                c.V0 = 2147876864u;
                if (CpuTracking) PgxpCpu.Lui(2, c.V0);
            } else {
                c.V0 = 2147876864u;
                if (CpuTracking) PgxpCpu.Lui(2, c.V0);
                // Bit 64 of the word at 2147876864−28048 adds an extra 4 to the step counter on
                // this call.
                var address1 = c.V0 - 28048;
                c.V0 = m.ReadU32(address1);
                if (CpuTracking) PgxpCpu.Lw(2, address1, c.V0);
                {
                    var tmR2 = c.V0;
                    c.V0 = c.V0 & 64u;
                    if (CpuTracking) PgxpCpu.Andi(2, 2, 64, c.V0, tmR2);
                }
                if (c.V0 == 0u) {
                    var tmR4 = c.A0;
                    c.V0 = c.A0 + 4u;
                    if (CpuTracking) PgxpCpu.Addi(2, 4, 4, c.V0, tmR4);
                } else {
                    {
                        var tmR4 = c.A0;
                        c.V0 = c.A0 + 4u;
                        if (CpuTracking) PgxpCpu.Addi(2, 4, 4, c.V0, tmR4);
                    }
                    // Only the bit-set branch stores counter+4. The +1 below rereads memory, so a
                    // call adds 5 with the bit and 1 without.
                    m.WriteU32(c.V1 + 15128, c.V0);
                    if (CpuTracking) PgxpCpu.Sw(2, c.V1 + 15128, c.V0);
                }
                c.V0 = m.ReadU32(c.V1 + 15128);
                if (CpuTracking) PgxpCpu.Lw(2, c.V1 + 15128, c.V0);
                {
                    var tmR2 = c.V0;
                    c.V0 = c.V0 + 1;
                    if (CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, tmR2);
                }
                // For example, 4860 with the bit set becomes 4865 here.
                m.WriteU32(c.V1 + 15128, c.V0);
                if (CpuTracking) PgxpCpu.Sw(2, c.V1 + 15128, c.V0);
                {
                    var tmR2 = c.V0;
                    c.V0 = (unchecked((int)c.V0) < 4864) ? 1u : 0u;
                    if (CpuTracking) PgxpCpu.Slti(2, 2, 4864, c.V0, tmR2);
                }
                // If the new value is still below 4864, this call ends here. If it reached 4864,
                // execution falls into the second stage in the same call.
                if (c.V0 != 0u) {
                    c.V1 = 2147876864u;
                    if (CpuTracking) PgxpCpu.Lui(3, c.V1);
                    scrollDone = false;
                    reloadV1 = false;
                } else {
                    c.V1 = 2147876864u;
                    if (CpuTracking) PgxpCpu.Lui(3, c.V1);
                }
            }
            if (scrollDone) {
                c.S0 = 2148532224u;
                if (CpuTracking) PgxpCpu.Lui(16, c.S0);
                // The second counter. Below 512 it only counts up (or jumps). From 512 up it also
                // feeds func_80014240.
                c.V1 = m.ReadU32(c.S0 + 31540);
                if (CpuTracking) PgxpCpu.Lw(3, c.S0 + 31540, c.V1);
                {
                    var tmR3 = c.V1;
                    c.V0 = (unchecked((int)c.V1) < 512) ? 1u : 0u;
                    if (CpuTracking) PgxpCpu.Slti(2, 3, 512, c.V0, tmR3);
                }
                if (c.V0 == 0u) {
                    c.V0 = 2147876864u;
                    if (CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = 512u;
                    if (CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (c.V1 == c.V0) {
                        c.RA = 2148561480u;
                        if (CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_80015984(c, m_);
                    }
                    c.V0 = m.ReadU32(c.S0 + 31540);
                    if (CpuTracking) PgxpCpu.Lw(2, c.S0 + 31540, c.V0);
                    {
                        var tmR2 = c.V0;
                        c.V0 = c.V0 - 512;
                        if (CpuTracking) PgxpCpu.Addi(2, 2, -512, c.V0, tmR2);
                    }
                    {
                        var tmR2 = c.V0;
                        c.A0 = c.V0 << 2;
                        // A0 = (counter − 512) × 4, clamped below to 255 at most. For example, 560
                        // gives 192, and 600 gives 352, which becomes 255.
                        if (CpuTracking) PgxpCpu.Sll(4, 2, 2, c.A0, tmR2);
                    }
                    {
                        var tmR4 = c.A0;
                        c.V0 = (unchecked((int)c.A0) < 256) ? 1u : 0u;
                        if (CpuTracking) PgxpCpu.Slti(2, 4, 256, c.V0, tmR4);
                    }
                    if (c.V0 == 0u) {
                        c.A0 = 255u;
                        if (CpuTracking) PgxpCpu.Const(4, c.A0);
                    }
                    // The caller's original A0, held in S5 since entry, is the second argument.
                    c.A1 = c.S5;
                    if (CpuTracking) PgxpCpu.Move(5, 21, c.A1);
                    c.RA = 2148561520u;
                    if (CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80014240(c, m_);
                } else {
                    c.V0 = 2147876864u;
                    if (CpuTracking) PgxpCpu.Lui(2, c.V0);
                    var address2 = c.V0 - 28048;
                    c.V0 = m.ReadU32(address2);
                    if (CpuTracking) PgxpCpu.Lw(2, address2, c.V0);
                    {
                        var tmR2 = c.V0;
                        c.V0 = c.V0 & 64u;
                        if (CpuTracking) PgxpCpu.Andi(2, 2, 64, c.V0, tmR2);
                    }
                    if (c.V0 == 0u) {
                        c.V0 = 512u;
                        if (CpuTracking) PgxpCpu.Const(2, c.V0);
                    } else {
                        c.V0 = 512u;
                        if (CpuTracking) PgxpCpu.Const(2, c.V0);
                        // With bit 64 set, a counter below 512 jumps straight to 512.
                        m.WriteU32(c.S0 + 31540, c.V0);
                        if (CpuTracking) PgxpCpu.Sw(2, c.S0 + 31540, c.V0);
                    }
                }
                c.V1 = 2148532224u;
                if (CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V0 = m.ReadU32(c.V1 + 31540);
                if (CpuTracking) PgxpCpu.Lw(2, c.V1 + 31540, c.V0);
                {
                    var tmR2 = c.V0;
                    c.V0 = c.V0 + 1;
                    if (CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, tmR2);
                }
                // Every second-stage call adds one after the work above.
                m.WriteU32(c.V1 + 31540, c.V0);
                if (CpuTracking) PgxpCpu.Sw(2, c.V1 + 31540, c.V0);
                {
                    var tmR2 = c.V0;
                    c.V0 = (unchecked((int)c.V0) < 641) ? 1u : 0u;
                    // Storing 641 ends the stage. A read of 640 is the last one that calls
                    // func_80014240, and the state byte then advances.
                    if (CpuTracking) PgxpCpu.Slti(2, 2, 641, c.V0, tmR2);
                }
                if (c.V0 != 0u) {
                    c.V1 = 2147876864u;
                    if (CpuTracking) PgxpCpu.Lui(3, c.V1);
                    reloadV1 = false;
                } else {
                    c.V1 = 2147876864u;
                    if (CpuTracking) PgxpCpu.Lui(3, c.V1);
                    c.V1 = 2148532224u;
                    if (CpuTracking) PgxpCpu.Lui(3, c.V1);
                    c.V0 = m.ReadU8(c.V1 + 31536);
                    if (CpuTracking) PgxpCpu.Invalidate(2);
                    {
                        var tmR2 = c.V0;
                        c.V0 = c.V0 + 1;
                        if (CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, tmR2);
                    }
                    // Only the low 8 bits are stored, moving state 1 to 2.
                    m.WriteU8(c.V1 + 31536, (byte)(c.V0 & 0xFF));
                    if (CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 31536, c.V0);
                }
            }
        } else {
            {
                var tmR3 = c.V1;
                // States 2 and up take the first branch. With state 1 handled above, a byte value
                // reaching the second branch is 0.
                c.V0 = (unchecked((int)c.V1) < 2) ? 1u : 0u;
                if (CpuTracking) PgxpCpu.Slti(2, 3, 2, c.V0, tmR3);
            }
            if (c.V0 == 0u) {
                c.V0 = 2u;
                if (CpuTracking) PgxpCpu.Const(2, c.V0);
                // State 2 stores fixed bytes each call and does not change the state itself.
                if (c.V1 == c.V0) {
                    c.V1 = 2147876864u;
                    if (CpuTracking) PgxpCpu.Lui(3, c.V1);
                    c.V0 = 2147942400u;
                    if (CpuTracking) PgxpCpu.Lui(2, c.V0);
                    {
                        var tmR2 = c.V0;
                        // V0 = 2147942400 − 7088, the base for the two byte stores that follow.
                        c.V0 = c.V0 - 7088;
                        if (CpuTracking) PgxpCpu.Addi(2, 2, -7088, c.V0, tmR2);
                    }
                    c.V1 = 26u;
                    if (CpuTracking) PgxpCpu.Const(3, c.V1);
                    m.WriteU8(c.V0 + 17, (byte)(c.V1 & 0xFF));
                    if (CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 17, c.V1);
                    c.V1 = 2147876864u;
                    if (CpuTracking) PgxpCpu.Lui(3, c.V1);
                    m.WriteU8(c.V0 + 20, (byte)(c.A0 & 0xFF));
                    if (CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 20, c.A0);
                    c.V0 = 24u;
                    if (CpuTracking) PgxpCpu.Const(2, c.V0);
                    m.WriteU8(c.V1 - 28026, (byte)(c.V0 & 0xFF));
                    if (CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 28026, c.V0);
                } else {
                    // States 3 and up only prepare V1 for the final counter update.
                    c.V1 = 2147876864u;
                    if (CpuTracking) PgxpCpu.Lui(3, c.V1);
                    reloadV1 = false;
                }
            } else {
                c.V0 = 2u;
                if (CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.V1 == 0u) {
                    c.V1 = 2147876864u;
                    if (CpuTracking) PgxpCpu.Lui(3, c.V1);
                    c.A0 = 1u;
                    if (CpuTracking) PgxpCpu.Const(4, c.A0);
                    c.RA = 2148560776u;
                    if (CpuTracking) PgxpCpu.Const(31, c.RA);
                    // Setup for state 1: func_800289E8 with A0 = 1, then func_80015760 with A0 =
                    // 16.
                    CastlevaniaChronicles_main.func_800289E8(c, m_);
                    c.A0 = 16u;
                    if (CpuTracking) PgxpCpu.Const(4, c.A0);
                    c.RA = 2148560784u;
                    if (CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80015760(c, m_);
                    // S0 still holds 2148532224 after the calls because it is callee-saved. The
                    // state is reread rather than assumed to be 0.
                    c.V0 = m.ReadU8(c.S0 + 31536);
                    if (CpuTracking) PgxpCpu.Invalidate(2);
                    c.V1 = 2148597760u;
                    if (CpuTracking) PgxpCpu.Lui(3, c.V1);
                    // Zeroing the step counter makes the first state-1 call start with counter/512
                    // = 0 and the first grid at index 5.
                    m.WriteU32(c.V1 + 15128, 0);
                    if (CpuTracking) PgxpCpu.Sw(0, c.V1 + 15128, 0);
                    {
                        var tmR2 = c.V0;
                        c.V0 = c.V0 + 1;
                        if (CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, tmR2);
                    }
                    // Moves state 0 to 1.
                    m.WriteU8(c.S0 + 31536, (byte)(c.V0 & 0xFF));
                    if (CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 31536, c.V0);
                } else {
                    c.V1 = 2147876864u;
                    if (CpuTracking) PgxpCpu.Lui(3, c.V1);
                    reloadV1 = false;
                }
            }
        }
        if (reloadV1) {
            c.V1 = 2147876864u;
            if (CpuTracking) PgxpCpu.Lui(3, c.V1);
        }
        // The word at 2147876864−27912 is read before the restores and written after them. The
        // restores touch neither V0 nor V1, so it gains exactly one per call on every path.
        c.V0 = m.ReadU32(c.V1 - 27912);
        if (CpuTracking) PgxpCpu.Lw(2, c.V1 - 27912, c.V0);
        // Restores RA and S0–S5 from the slots written in the prologue, returning the callee-saved
        // registers to the caller unchanged.
        c.RA = m.ReadU32(c.SP + 40);
        if (CpuTracking) PgxpCpu.Lw(31, c.SP + 40, c.RA);
        c.S5 = m.ReadU32(c.SP + 36);
        if (CpuTracking) PgxpCpu.Lw(21, c.SP + 36, c.S5);
        c.S4 = m.ReadU32(c.SP + 32);
        if (CpuTracking) PgxpCpu.Lw(20, c.SP + 32, c.S4);
        c.S3 = m.ReadU32(c.SP + 28);
        if (CpuTracking) PgxpCpu.Lw(19, c.SP + 28, c.S3);
        c.S2 = m.ReadU32(c.SP + 24);
        if (CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
        c.S1 = m.ReadU32(c.SP + 20);
        if (CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
        c.S0 = m.ReadU32(c.SP + 16);
        if (CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        {
            var tmR2 = c.V0;
            c.V0 = c.V0 + 1;
            if (CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, tmR2);
        }
        m.WriteU32(c.V1 - 27912, c.V0);
        if (CpuTracking) PgxpCpu.Sw(2, c.V1 - 27912, c.V0);
        {
            var tmR29 = c.SP;
            // Releases the 48-byte frame, so SP is back to its value on entry.
            c.SP = unchecked(c.SP + 48);
            if (CpuTracking) PgxpCpu.Addi(29, 29, 48, c.SP, tmR29);
        }
    }
}
