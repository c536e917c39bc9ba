/*
 * Fills eight records of four 16-bit halfwords each, 8 bytes apart from A0+18 to A0+74. The values
 * come from a selector word at A0+116 and from two chains of 180-byte entries in a table at
 * 0x801F6848, where each entry's byte at +8 gives the index of the next one. Records 0 and 4 get
 * selector-dependent offsets and constants for selector 0–1, 2 or 3–4, and any larger selector
 * leaves both unwritten; record 0 is relative to A0 itself and record 4 to the entry named by the
 * byte at A0+9. Records 1–3 follow the chain that starts at the byte at A0+8, and records 5–7
 * continue the chain after record 4's entry. Each of these stores the rounded difference of the
 * words at +88 and +92 with the first lowered by 8, then fixed values 18 and 22. All working state
 * lives in the MIPS-style registers of ctx, and every step is mirrored to the PGXP tracker when
 * CpuTracking is on.
 */
using System;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using R = RecompOne.Runtime;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage2
    {
        /// <summary>
        /// Input is ctx.A0, the base address of the object being filled, plus the emulated memory;
        /// nothing is returned. The effects are the byte and halfword stores under A0 and the
        /// register values left in ctx: T0 ends at 8, T1 at 22, and A1 holds the last next-index
        /// byte read. Apart from Interrupts.Poll and the PGXP hooks it calls nothing, so a caller
        /// only has to set A0 first.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_801055D4(CpuContext ctx, IMemory memory)
        {
            // The cast requires the IMemory passed in to be a PSMemory at runtime; any other
            // implementation throws InvalidCastException here, before the first read. The uncast
            // reference is still what the loops hand to Interrupts.Poll.
            var mem = (RecompOne.Runtime.Memory.PSMemory)memory;
            // src, lhs and rhs capture each step's input values before the destination register is
            // overwritten, so the PGXP calls see the inputs even when destination and source are
            // the same register, as in V0 = V0 << 2.
            uint src, lhs, rhs;
            // T1 holds the selector for most of the function. It is tested once to build record 0
            // and again to build record 4, and it is only overwritten after that second test, when
            // the second loop reuses T1 for a constant.
            ctx.T1 = (uint)mem.ReadU32(ctx.A0 + 116u);
            // Each CpuTracking block reports the step just before it to the PGXP tracker. The
            // leading integer arguments are MIPS register numbers: 2 is v0, 3 v1, 4 a0, 5 a1, 6
            // a2, 7 a3, 8 t0, 9 t1, 10 t2, 11 t3 and 12 t4. They are followed by the address or
            // result and the source values, so the tracker sees the operations in the same order
            // as the emulated code.
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(9, ctx.A0 + 116u, ctx.T1);
            }
            // The byte 8 is stored at A0+16 on every path, whatever the selector, just ahead of
            // the record area. Eight is also the number of 8-byte record slots the two passes
            // address.
            ctx.V0 = 8u;
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, ctx.V0);
            }
            mem.WriteU8(ctx.A0 + 16u, (byte)ctx.V0);
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                // This byte store is reported through InvalidateMem, while the halfword stores
                // further down are reported with Sh and carry the stored register number.
                global::RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(ctx.A0 + 16u, ctx.V0);
            }
            src = ctx.T1;
            // This is an unsigned compare, so V0 becomes 1 only for selector 0 or 1. Every other
            // value, including one with the top bit set, gives 0 and enters the nested tests.
            ctx.V0 = ctx.T1 < 2u ? 1u : 0u;
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                global::RecompOne.Runtime.Pgxp.PgxpCpu.Sltiu(2, 9, 2, ctx.V0, src);
            }
            // storeAt24 lets the three selector cases that build record 0 share one final store of
            // its fourth halfword at A0+24. Only the selector ≥ 5 case clears it, which leaves
            // A0+18 through A0+24 untouched.
            bool storeAt24 = true;
            // V0 == 0 here means the selector is 2 or more; the else branch below handles 0 and 1.
            if (ctx.V0 == 0u)
            {
                ctx.V0 = 0xFFFFFFFAu;
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, ctx.V0);
                }
                // Selector 2 is matched exactly here; any value of 3 or more falls through to the
                // range test.
                ctx.V0 = 2u;
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, ctx.V0);
                }
                if (ctx.T1 != ctx.V0)
                {
                    ctx.V0 = 0xFFFFFFF7u;
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, ctx.V0);
                    }
                    src = ctx.T1;
                    // Subtracting 3 and comparing unsigned against 2 tests 3 ≤ selector ≤ 4 in one
                    // compare. Selector 3 gives 0 and 4 gives 1, both below 2, while 5 gives 2 and
                    // fails. Values below 3 were already taken by the earlier tests, so the
                    // subtraction's wraparound cannot matter here.
                    ctx.V0 = ctx.T1 - 3u;
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 9, -3, ctx.V0, src);
                    }
                    src = ctx.V0;
                    ctx.V0 = ctx.V0 < 2u ? 1u : 0u;
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Sltiu(2, 2, 2, ctx.V0, src);
                    }
                    // For selector 5 or higher, record 0 is left as it was in memory and storeAt24
                    // is cleared, so the shared store of the fourth halfword is skipped as well.
                    if (ctx.V0 == 0u)
                    {
                        ctx.V0 = 0xFFFFFFF4u;
                        if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, ctx.V0);
                        }
                        storeAt24 = false;
                    }
                    else
                    {
                        ctx.V0 = 0xFFFFFFF4u;
                        if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, ctx.V0);
                        }
                        // For selector 3 or 4, record 0 becomes (−12, −14, 24, 28). The negative
                        // values reach memory as their low 16 bits, 0xFFF4 and 0xFFF2.
                        mem.WriteU16(ctx.A0 + 18u, (ushort)ctx.V0);
                        if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            global::RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, ctx.A0 + 18u, ctx.V0);
                        }
                        ctx.V0 = 0xFFFFFFF2u;
                        if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, ctx.V0);
                        }
                        mem.WriteU16(ctx.A0 + 20u, (ushort)ctx.V0);
                        if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            global::RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, ctx.A0 + 20u, ctx.V0);
                        }
                        ctx.V0 = 24u;
                        if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, ctx.V0);
                        }
                        mem.WriteU16(ctx.A0 + 22u, (ushort)ctx.V0);
                        if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            global::RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, ctx.A0 + 22u, ctx.V0);
                        }
                        // The 28 stays in V0 past the nested branches and is written to A0+24 by
                        // the shared store.
                        ctx.V0 = 28u;
                        if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, ctx.V0);
                        }
                    }
                }
                else
                {
                    // For selector exactly 2, record 0 becomes (−9, −14, 18, 27), stored as the
                    // halfwords 0xFFF7, 0xFFF2, 18 and 27.
                    ctx.V0 = 0xFFFFFFF7u;
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, ctx.V0);
                    }
                    mem.WriteU16(ctx.A0 + 18u, (ushort)ctx.V0);
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, ctx.A0 + 18u, ctx.V0);
                    }
                    ctx.V0 = 0xFFFFFFF2u;
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, ctx.V0);
                    }
                    mem.WriteU16(ctx.A0 + 20u, (ushort)ctx.V0);
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, ctx.A0 + 20u, ctx.V0);
                    }
                    ctx.V0 = 18u;
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, ctx.V0);
                    }
                    mem.WriteU16(ctx.A0 + 22u, (ushort)ctx.V0);
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, ctx.A0 + 22u, ctx.V0);
                    }
                    // The 27 reaches A0+24 through the shared store after the branches, as in the
                    // selector 0–1 case.
                    ctx.V0 = 27u;
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, ctx.V0);
                    }
                }
            }
            else
            {
                // For selector 0 or 1, record 0 becomes (−6, −14, 13, 27). Across the three cases
                // the second halfword is always −14. Each first halfword equals what the record-4
                // formula gives for a zero difference, A0 measured against itself.
                ctx.V0 = 0xFFFFFFFAu;
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, ctx.V0);
                }
                mem.WriteU16(ctx.A0 + 18u, (ushort)ctx.V0);
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, ctx.A0 + 18u, ctx.V0);
                }
                ctx.V0 = 0xFFFFFFF2u;
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, ctx.V0);
                }
                mem.WriteU16(ctx.A0 + 20u, (ushort)ctx.V0);
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, ctx.A0 + 20u, ctx.V0);
                }
                ctx.V0 = 13u;
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, ctx.V0);
                }
                mem.WriteU16(ctx.A0 + 22u, (ushort)ctx.V0);
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, ctx.A0 + 22u, ctx.V0);
                }
                ctx.V0 = 27u;
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, ctx.V0);
                }
            }
            // Only the selector ≥ 5 path arrives here with the flag cleared; every other path has
            // just put 27 or 28 in V0.
            if (storeAt24)
            {
                mem.WriteU16(ctx.A0 + 24u, (ushort)ctx.V0);
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, ctx.A0 + 24u, ctx.V0);
                }
            }
            // A1 gets the byte at A0+8, the table index of the entry used for record 1. As a byte
            // it is 0–255, so every entry reached lies within 255 × 180 bytes of the table base.
            ctx.A1 = mem.ReadU8(ctx.A0 + 8u);
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                global::RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(5);
            }
            // T0 is the index of the record being written. It starts at 1 because record 0 was set
            // above, and the loop stops once it reaches 4.
            ctx.T0 = 1u;
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(8, ctx.T0);
            }
            ctx.V0 = 0x801FC000u;
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                global::RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, ctx.V0);
            }
            src = ctx.V0;
            // 0x801FC000 minus 0x57B8 gives the table base 0x801F6848, kept in T4. The PGXP call
            // reports the same step with the immediate −22456, which is −0x57B8.
            ctx.T4 = ctx.V0 - 0x57B8u;
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(12, 2, -22456, ctx.T4, src);
            }
            // The values 18 and 22 sit in T3 and T2 for the whole loop and become the third and
            // fourth halfwords of records 1 to 3.
            ctx.T3 = 18u;
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(11, ctx.T3);
            }
            ctx.T2 = 22u;
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(10, ctx.T2);
            }
            src = ctx.A0;
            // A2 starts at A0+8, so the first pass writes at A2+18 = A0+26, the slot right after
            // record 0.
            ctx.A2 = ctx.A0 + 8u;
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(6, 4, 8, ctx.A2, src);
            }

            // The body runs exactly three times. T0 goes 1→2 and 2→3 with the loop continuing,
            // then 3→4 ends it, filling records 1, 2 and 3 at A0+26, A0+34 and A0+42.
            do
            {
                // Interrupts are polled at the start of every pass, before any of that pass's
                // reads or writes.
                R.Interrupts.Poll(ctx, memory);

                src = ctx.A1;
                // The next five steps compute A1 × 180 with shifts and adds: 2·A1 + A1 = 3·A1,
                // then 16·3·A1 − 3·A1 = 45·A1, then × 4. For A1 = 2 this gives 360, so A3 =
                // 0x801F6848 + 0x168 = 0x801F69B0.
                ctx.V1 = ctx.A1 << 1;
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 5, 1, ctx.V1, src);
                }
                lhs = ctx.V1;
                rhs = ctx.A1;
                ctx.V1 = lhs + rhs;
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 5, ctx.V1, lhs, rhs);
                }
                src = ctx.V1;
                ctx.V0 = ctx.V1 << 4;
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 3, 4, ctx.V0, src);
                }
                lhs = ctx.V0;
                rhs = ctx.V1;
                ctx.V0 = lhs - rhs;
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 3, ctx.V0, lhs, rhs);
                }
                src = ctx.V0;
                ctx.V0 = ctx.V0 << 2;
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 2, ctx.V0, src);
                }
                lhs = ctx.V0;
                rhs = ctx.T4;
                // A3 now addresses the current entry. Its bytes at +8, +88 and +92 are read below,
                // the same offsets that are read from A0 itself.
                ctx.A3 = lhs + rhs;
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Add(7, 2, 12, ctx.A3, lhs, rhs);
                }
                // The entry's word at +88 minus A0's word at +88 goes into A1. The subtraction
                // wraps as unsigned and is then read as a signed 32-bit int.
                ctx.V1 = (uint)mem.ReadU32(ctx.A3 + 88u);
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, ctx.A3 + 88u, ctx.V1);
                }
                ctx.V0 = (uint)mem.ReadU32(ctx.A0 + 88u);
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, ctx.A0 + 88u, ctx.V0);
                }
                lhs = ctx.V1;
                rhs = ctx.V0;
                ctx.A1 = lhs - rhs;
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Sub(5, 3, 2, ctx.A1, lhs, rhs);
                }
                // Adding 255 to a negative difference before the arithmetic shift by 8 makes the
                // result round toward zero, like signed division by 256. For example, −300 becomes
                // −45 and shifts to −1, whereas shifting −300 directly would give −2. Non-negative
                // values are not biased, so 640 gives 2.
                if ((int)ctx.A1 < 0)
                {
                    src = ctx.A1;
                    ctx.A1 = ctx.A1 + 255u;
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 5, 255, ctx.A1, src);
                    }
                }
                // The words at +92 are differenced the same way, into V0.
                ctx.V1 = (uint)mem.ReadU32(ctx.A3 + 92u);
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, ctx.A3 + 92u, ctx.V1);
                }
                ctx.V0 = (uint)mem.ReadU32(ctx.A0 + 92u);
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, ctx.A0 + 92u, ctx.V0);
                }
                lhs = ctx.V1;
                rhs = ctx.V0;
                ctx.V0 = lhs - rhs;
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 3, 2, ctx.V0, lhs, rhs);
                }
                // Both branches shift the +88 difference by 8. The else branch also adds the 255
                // bias to a negative +92 difference, so both halves round toward zero.
                if ((int)ctx.V0 >= 0)
                {
                    src = ctx.A1;
                    ctx.A1 = (uint)((int)ctx.A1 >> 8);
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Sra(5, 5, 8, ctx.A1, src);
                    }
                }
                else
                {
                    src = ctx.A1;
                    ctx.A1 = (uint)((int)ctx.A1 >> 8);
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Sra(5, 5, 8, ctx.A1, src);
                    }
                    src = ctx.V0;
                    ctx.V0 = ctx.V0 + 255u;
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, 255, ctx.V0, src);
                    }
                }
                src = ctx.V0;
                // V1 now holds the rounded +92 difference, which is stored further down with no
                // offset.
                ctx.V1 = (uint)((int)ctx.V0 >> 8);
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 2, 8, ctx.V1, src);
                }
                src = ctx.A1;
                // The first halfword is the rounded +88 difference minus 8. For a difference of
                // 640 that is 2 − 8 = −6, stored as 0xFFFA.
                ctx.V0 = ctx.A1 - 8u;
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 5, -8, ctx.V0, src);
                }
                mem.WriteU16(ctx.A2 + 18u, (ushort)ctx.V0);
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, ctx.A2 + 18u, ctx.V0);
                }
                src = ctx.A2;
                // V0 is set to the record start so the remaining three stores use offsets 2, 4 and
                // 6 from it; the store at A2+18 above already wrote offset 0.
                ctx.V0 = ctx.A2 + 18u;
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 6, 18, ctx.V0, src);
                }
                src = ctx.T0;
                // T0 is incremented between the stores, and the bound test below uses the new
                // value.
                ctx.T0 = ctx.T0 + 1u;
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(8, 8, 1, ctx.T0, src);
                }
                mem.WriteU16(ctx.V0 + 2u, (ushort)ctx.V1);
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Sh(3, ctx.V0 + 2u, ctx.V1);
                }
                // Every record in this pass gets the same 18 and 22 from T3 and T2.
                mem.WriteU16(ctx.V0 + 4u, (ushort)ctx.T3);
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Sh(11, ctx.V0 + 4u, ctx.T3);
                }
                mem.WriteU16(ctx.V0 + 6u, (ushort)ctx.T2);
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Sh(10, ctx.V0 + 6u, ctx.T2);
                }
                src = ctx.T0;
                // Signed compare of the incremented counter against 4; it is 1 for T0 = 2 or 3 and
                // 0 for T0 = 4.
                ctx.V0 = (int)ctx.T0 < 4 ? 1u : 0u;
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 8, 4, ctx.V0, src);
                }
                // The next index is read from the current entry's byte at +8 before the bound test
                // is acted on. After the last pass A1 therefore holds the index following the last
                // entry used, and the read from A0+9 below replaces it.
                ctx.A1 = mem.ReadU8(ctx.A3 + 8u);
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(5);
                }
                if (ctx.V0 != 0u)
                {
                    src = ctx.A2;
                    // A2 advances by the 8-byte record size only when another pass follows.
                    ctx.A2 = ctx.A2 + 8u;
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(6, 6, 8, ctx.A2, src);
                    }
                    continue;
                }
                break;
            }
            while (true);
            src = ctx.A2;
            // After the loop A2 steps once more, to A0+32, before the second chain is set up.
            ctx.A2 = ctx.A2 + 8u;
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(6, 6, 8, ctx.A2, src);
            }
            // The second chain starts from the byte at A0+9 rather than A0+8. The entry it names
            // supplies record 4 directly, whereas record 0 was based on A0 itself.
            ctx.A1 = mem.ReadU8(ctx.A0 + 9u);
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                global::RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(5);
            }
            src = ctx.A1;
            // This is the same ×180 scaling as in the loop (3·A1, then ×15, then ×4). No base
            // register is held here, so the table base is rebuilt in V0 before the add.
            ctx.V0 = ctx.A1 << 1;
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                global::RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 5, 1, ctx.V0, src);
            }
            lhs = ctx.V0;
            rhs = ctx.A1;
            ctx.V0 = lhs + rhs;
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                global::RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 5, ctx.V0, lhs, rhs);
            }
            src = ctx.V0;
            ctx.V1 = ctx.V0 << 4;
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                global::RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 2, 4, ctx.V1, src);
            }
            lhs = ctx.V1;
            rhs = ctx.V0;
            ctx.V1 = lhs - rhs;
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                global::RecompOne.Runtime.Pgxp.PgxpCpu.Sub(3, 3, 2, ctx.V1, lhs, rhs);
            }
            src = ctx.V1;
            ctx.V1 = ctx.V1 << 2;
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                global::RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 3, 2, ctx.V1, src);
            }
            ctx.V0 = 0x801FC000u;
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                global::RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, ctx.V0);
            }
            src = ctx.V0;
            ctx.V0 = ctx.V0 - 0x57B8u;
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, -22456, ctx.V0, src);
            }
            lhs = ctx.V1;
            rhs = ctx.V0;
            // A3 is computed before the selector test, so it is valid on every path. That includes
            // selector ≥ 5, which writes no record 4 but still reads the next index from A3+8
            // afterwards.
            ctx.A3 = lhs + rhs;
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                global::RecompOne.Runtime.Pgxp.PgxpCpu.Add(7, 3, 2, ctx.A3, lhs, rhs);
            }
            src = ctx.T1;
            // T1 still holds the selector loaded at entry, so record 4 is split three ways exactly
            // as record 0 was.
            ctx.V0 = ctx.T1 < 2u ? 1u : 0u;
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                global::RecompOne.Runtime.Pgxp.PgxpCpu.Sltiu(2, 9, 2, ctx.V0, src);
            }
            // storeAt56 plays the same role for A0+56 as storeAt24 did for A0+24.
            bool storeAt56 = true;
            if (ctx.V0 == 0u)
            {
                ctx.V0 = 2u;
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, ctx.V0);
                }
                if (ctx.T1 != ctx.V0)
                {
                    src = ctx.T1;
                    ctx.V0 = ctx.T1 - 3u;
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 9, -3, ctx.V0, src);
                    }
                    src = ctx.V0;
                    ctx.V0 = ctx.V0 < 2u ? 1u : 0u;
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Sltiu(2, 2, 2, ctx.V0, src);
                    }
                    // For selector 5 or higher, record 4 at A0+50 through A0+56 is not written at
                    // all.
                    if (ctx.V0 == 0u)
                    {
                        storeAt56 = false;
                    }
                    else
                    {
                        // For selector 3 or 4, record 4 takes the rounded +88 and +92 differences
                        // to this entry, offset by −12 and −14, then 24 and 28. The same +255 bias
                        // before the shift rounds the differences toward zero.
                        ctx.V1 = (uint)mem.ReadU32(ctx.A3 + 88u);
                        if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, ctx.A3 + 88u, ctx.V1);
                        }
                        ctx.V0 = (uint)mem.ReadU32(ctx.A0 + 88u);
                        if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, ctx.A0 + 88u, ctx.V0);
                        }
                        lhs = ctx.V1;
                        rhs = ctx.V0;
                        ctx.A1 = lhs - rhs;
                        if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            global::RecompOne.Runtime.Pgxp.PgxpCpu.Sub(5, 3, 2, ctx.A1, lhs, rhs);
                        }
                        if ((int)ctx.A1 < 0)
                        {
                            src = ctx.A1;
                            ctx.A1 = ctx.A1 + 255u;
                            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            {
                                global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 5, 255, ctx.A1, src);
                            }
                        }
                        ctx.V1 = (uint)mem.ReadU32(ctx.A3 + 92u);
                        if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, ctx.A3 + 92u, ctx.V1);
                        }
                        ctx.V0 = (uint)mem.ReadU32(ctx.A0 + 92u);
                        if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, ctx.A0 + 92u, ctx.V0);
                        }
                        lhs = ctx.V1;
                        rhs = ctx.V0;
                        ctx.V0 = lhs - rhs;
                        if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            global::RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 3, 2, ctx.V0, lhs, rhs);
                        }
                        if ((int)ctx.V0 >= 0)
                        {
                            src = ctx.A1;
                            ctx.A1 = (uint)((int)ctx.A1 >> 8);
                            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            {
                                global::RecompOne.Runtime.Pgxp.PgxpCpu.Sra(5, 5, 8, ctx.A1, src);
                            }
                        }
                        else
                        {
                            src = ctx.A1;
                            ctx.A1 = (uint)((int)ctx.A1 >> 8);
                            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            {
                                global::RecompOne.Runtime.Pgxp.PgxpCpu.Sra(5, 5, 8, ctx.A1, src);
                            }
                            src = ctx.V0;
                            ctx.V0 = ctx.V0 + 255u;
                            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            {
                                global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, 255, ctx.V0, src);
                            }
                        }
                        src = ctx.V0;
                        ctx.V1 = (uint)((int)ctx.V0 >> 8);
                        if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            global::RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 2, 8, ctx.V1, src);
                        }
                        src = ctx.A1;
                        // For example, a +88 difference of 0x1000 shifts to 16 and is stored as 16
                        // − 12 = 4.
                        ctx.V0 = ctx.A1 - 12u;
                        if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 5, -12, ctx.V0, src);
                        }
                        mem.WriteU16(ctx.A0 + 50u, (ushort)ctx.V0);
                        if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            global::RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, ctx.A0 + 50u, ctx.V0);
                        }
                        src = ctx.V1;
                        // The second halfword of record 4 is offset by −14 in every selector case,
                        // matching the constant −14 in record 0.
                        ctx.V0 = ctx.V1 - 14u;
                        if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 3, -14, ctx.V0, src);
                        }
                        mem.WriteU16(ctx.A0 + 52u, (ushort)ctx.V0);
                        if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            global::RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, ctx.A0 + 52u, ctx.V0);
                        }
                        ctx.V0 = 24u;
                        if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, ctx.V0);
                        }
                        mem.WriteU16(ctx.A0 + 54u, (ushort)ctx.V0);
                        if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            global::RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, ctx.A0 + 54u, ctx.V0);
                        }
                        // The 28 is written to A0+56 by the shared store after the branches.
                        ctx.V0 = 28u;
                        if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, ctx.V0);
                        }
                    }
                }
                else
                {
                    src = ctx.T1;
                    ctx.V0 = ctx.T1 - 3u;
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 9, -3, ctx.V0, src);
                    }
                    // For selector exactly 2, record 4 uses the same rounded differences with
                    // offsets −9 and −14 and the constants 18 and 27.
                    ctx.V1 = (uint)mem.ReadU32(ctx.A3 + 88u);
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, ctx.A3 + 88u, ctx.V1);
                    }
                    ctx.V0 = (uint)mem.ReadU32(ctx.A0 + 88u);
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, ctx.A0 + 88u, ctx.V0);
                    }
                    lhs = ctx.V1;
                    rhs = ctx.V0;
                    ctx.A1 = lhs - rhs;
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Sub(5, 3, 2, ctx.A1, lhs, rhs);
                    }
                    if ((int)ctx.A1 < 0)
                    {
                        src = ctx.A1;
                        ctx.A1 = ctx.A1 + 255u;
                        if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 5, 255, ctx.A1, src);
                        }
                    }
                    ctx.V1 = (uint)mem.ReadU32(ctx.A3 + 92u);
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, ctx.A3 + 92u, ctx.V1);
                    }
                    ctx.V0 = (uint)mem.ReadU32(ctx.A0 + 92u);
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, ctx.A0 + 92u, ctx.V0);
                    }
                    lhs = ctx.V1;
                    rhs = ctx.V0;
                    ctx.V0 = lhs - rhs;
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 3, 2, ctx.V0, lhs, rhs);
                    }
                    if ((int)ctx.V0 >= 0)
                    {
                        src = ctx.A1;
                        ctx.A1 = (uint)((int)ctx.A1 >> 8);
                        if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            global::RecompOne.Runtime.Pgxp.PgxpCpu.Sra(5, 5, 8, ctx.A1, src);
                        }
                    }
                    else
                    {
                        src = ctx.A1;
                        ctx.A1 = (uint)((int)ctx.A1 >> 8);
                        if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            global::RecompOne.Runtime.Pgxp.PgxpCpu.Sra(5, 5, 8, ctx.A1, src);
                        }
                        src = ctx.V0;
                        ctx.V0 = ctx.V0 + 255u;
                        if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, 255, ctx.V0, src);
                        }
                    }
                    src = ctx.V0;
                    ctx.V1 = (uint)((int)ctx.V0 >> 8);
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 2, 8, ctx.V1, src);
                    }
                    src = ctx.A1;
                    // This −9 matches the −9 stored as record 0's first halfword for selector 2.
                    ctx.V0 = ctx.A1 - 9u;
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 5, -9, ctx.V0, src);
                    }
                    mem.WriteU16(ctx.A0 + 50u, (ushort)ctx.V0);
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, ctx.A0 + 50u, ctx.V0);
                    }
                    src = ctx.V1;
                    ctx.V0 = ctx.V1 - 14u;
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 3, -14, ctx.V0, src);
                    }
                    mem.WriteU16(ctx.A0 + 52u, (ushort)ctx.V0);
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, ctx.A0 + 52u, ctx.V0);
                    }
                    ctx.V0 = 18u;
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, ctx.V0);
                    }
                    mem.WriteU16(ctx.A0 + 54u, (ushort)ctx.V0);
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, ctx.A0 + 54u, ctx.V0);
                    }
                    ctx.V0 = 27u;
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, ctx.V0);
                    }
                }
            }
            else
            {
                ctx.V0 = 2u;
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, ctx.V0);
                }
                // For selector 0 or 1, record 4 uses offsets −6 and −14 and the constants 13 and
                // 27.
                ctx.V1 = (uint)mem.ReadU32(ctx.A3 + 88u);
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, ctx.A3 + 88u, ctx.V1);
                }
                ctx.V0 = (uint)mem.ReadU32(ctx.A0 + 88u);
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, ctx.A0 + 88u, ctx.V0);
                }
                lhs = ctx.V1;
                rhs = ctx.V0;
                ctx.A1 = lhs - rhs;
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Sub(5, 3, 2, ctx.A1, lhs, rhs);
                }
                if ((int)ctx.A1 < 0)
                {
                    src = ctx.A1;
                    ctx.A1 = ctx.A1 + 255u;
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 5, 255, ctx.A1, src);
                    }
                }
                ctx.V1 = (uint)mem.ReadU32(ctx.A3 + 92u);
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, ctx.A3 + 92u, ctx.V1);
                }
                ctx.V0 = (uint)mem.ReadU32(ctx.A0 + 92u);
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, ctx.A0 + 92u, ctx.V0);
                }
                lhs = ctx.V1;
                rhs = ctx.V0;
                ctx.V0 = lhs - rhs;
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 3, 2, ctx.V0, lhs, rhs);
                }
                if ((int)ctx.V0 >= 0)
                {
                    src = ctx.A1;
                    ctx.A1 = (uint)((int)ctx.A1 >> 8);
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Sra(5, 5, 8, ctx.A1, src);
                    }
                }
                else
                {
                    src = ctx.A1;
                    ctx.A1 = (uint)((int)ctx.A1 >> 8);
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Sra(5, 5, 8, ctx.A1, src);
                    }
                    src = ctx.V0;
                    ctx.V0 = ctx.V0 + 255u;
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, 255, ctx.V0, src);
                    }
                }
                src = ctx.V0;
                ctx.V1 = (uint)((int)ctx.V0 >> 8);
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 2, 8, ctx.V1, src);
                }
                src = ctx.A1;
                // With a zero +88 difference this stores −6, the same value record 0 gets for this
                // selector.
                ctx.V0 = ctx.A1 - 6u;
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 5, -6, ctx.V0, src);
                }
                mem.WriteU16(ctx.A0 + 50u, (ushort)ctx.V0);
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, ctx.A0 + 50u, ctx.V0);
                }
                src = ctx.V1;
                ctx.V0 = ctx.V1 - 14u;
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 3, -14, ctx.V0, src);
                }
                mem.WriteU16(ctx.A0 + 52u, (ushort)ctx.V0);
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, ctx.A0 + 52u, ctx.V0);
                }
                ctx.V0 = 13u;
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, ctx.V0);
                }
                mem.WriteU16(ctx.A0 + 54u, (ushort)ctx.V0);
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, ctx.A0 + 54u, ctx.V0);
                }
                ctx.V0 = 27u;
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, ctx.V0);
                }
            }
            // The store is skipped only for selector 5 or higher; on every other path V0 holds 27
            // or 28 here.
            if (storeAt56)
            {
                mem.WriteU16(ctx.A0 + 56u, (ushort)ctx.V0);
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, ctx.A0 + 56u, ctx.V0);
                }
            }
            // The chain continues from record 4's entry: its byte at +8 names the entry used for
            // record 5.
            ctx.A1 = mem.ReadU8(ctx.A3 + 8u);
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                global::RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(5);
            }
            // T0 restarts at 5, the index of the first record this loop writes.
            ctx.T0 = 5u;
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(8, ctx.T0);
            }
            ctx.V0 = 0x801FC000u;
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                global::RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, ctx.V0);
            }
            src = ctx.V0;
            // This time the base goes into T3, and the constants move to T2 and T1. The selector
            // in T1 is no longer needed once record 4 is done.
            ctx.T3 = ctx.V0 - 0x57B8u;
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(11, 2, -22456, ctx.T3, src);
            }
            ctx.T2 = 18u;
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(10, ctx.T2);
            }
            ctx.T1 = 22u;
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(9, ctx.T1);
            }
            src = ctx.A0;
            // A2 = A0+40 makes the first pass write at A0+58, right after record 4 at A0+50.
            ctx.A2 = ctx.A0 + 40u;
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(6, 4, 40, ctx.A2, src);
            }

            // The body again runs three times. T0 goes 5→6 and 6→7 with the loop continuing, then
            // 7→8 ends it, filling records 5, 6 and 7 at A0+58, A0+66 and A0+74.
            do
            {
                // The same per-pass interrupt poll as in the first loop.
                R.Interrupts.Poll(ctx, memory);

                src = ctx.A1;
                ctx.V1 = ctx.A1 << 1;
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 5, 1, ctx.V1, src);
                }
                lhs = ctx.V1;
                rhs = ctx.A1;
                ctx.V1 = lhs + rhs;
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 5, ctx.V1, lhs, rhs);
                }
                src = ctx.V1;
                ctx.V0 = ctx.V1 << 4;
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 3, 4, ctx.V0, src);
                }
                lhs = ctx.V0;
                rhs = ctx.V1;
                ctx.V0 = lhs - rhs;
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 3, ctx.V0, lhs, rhs);
                }
                src = ctx.V0;
                ctx.V0 = ctx.V0 << 2;
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 2, ctx.V0, src);
                }
                lhs = ctx.V0;
                rhs = ctx.T3;
                // A3 = base + 180 × index names the current entry of the second chain, exactly as
                // in the first loop.
                ctx.A3 = lhs + rhs;
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Add(7, 2, 11, ctx.A3, lhs, rhs);
                }
                ctx.V1 = (uint)mem.ReadU32(ctx.A3 + 88u);
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, ctx.A3 + 88u, ctx.V1);
                }
                ctx.V0 = (uint)mem.ReadU32(ctx.A0 + 88u);
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, ctx.A0 + 88u, ctx.V0);
                }
                lhs = ctx.V1;
                rhs = ctx.V0;
                ctx.A1 = lhs - rhs;
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Sub(5, 3, 2, ctx.A1, lhs, rhs);
                }
                // The same round-toward-zero bias as in the first loop, applied before the shift
                // by 8.
                if ((int)ctx.A1 < 0)
                {
                    src = ctx.A1;
                    ctx.A1 = ctx.A1 + 255u;
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 5, 255, ctx.A1, src);
                    }
                }
                ctx.V1 = (uint)mem.ReadU32(ctx.A3 + 92u);
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, ctx.A3 + 92u, ctx.V1);
                }
                ctx.V0 = (uint)mem.ReadU32(ctx.A0 + 92u);
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, ctx.A0 + 92u, ctx.V0);
                }
                lhs = ctx.V1;
                rhs = ctx.V0;
                ctx.V0 = lhs - rhs;
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 3, 2, ctx.V0, lhs, rhs);
                }
                if ((int)ctx.V0 >= 0)
                {
                    src = ctx.A1;
                    ctx.A1 = (uint)((int)ctx.A1 >> 8);
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Sra(5, 5, 8, ctx.A1, src);
                    }
                }
                else
                {
                    src = ctx.A1;
                    ctx.A1 = (uint)((int)ctx.A1 >> 8);
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Sra(5, 5, 8, ctx.A1, src);
                    }
                    src = ctx.V0;
                    ctx.V0 = ctx.V0 + 255u;
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, 255, ctx.V0, src);
                    }
                }
                src = ctx.V0;
                ctx.V1 = (uint)((int)ctx.V0 >> 8);
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 2, 8, ctx.V1, src);
                }
                src = ctx.A1;
                // Records 5–7 use −8 on the first halfword like records 1–3, not the
                // selector-dependent offset of record 4.
                ctx.V0 = ctx.A1 - 8u;
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 5, -8, ctx.V0, src);
                }
                mem.WriteU16(ctx.A2 + 18u, (ushort)ctx.V0);
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, ctx.A2 + 18u, ctx.V0);
                }
                src = ctx.A2;
                ctx.V0 = ctx.A2 + 18u;
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 6, 18, ctx.V0, src);
                }
                src = ctx.T0;
                ctx.T0 = ctx.T0 + 1u;
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(8, 8, 1, ctx.T0, src);
                }
                mem.WriteU16(ctx.V0 + 2u, (ushort)ctx.V1);
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Sh(3, ctx.V0 + 2u, ctx.V1);
                }
                // The fixed third and fourth halfwords 18 and 22 now come from T2 and T1.
                mem.WriteU16(ctx.V0 + 4u, (ushort)ctx.T2);
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Sh(10, ctx.V0 + 4u, ctx.T2);
                }
                mem.WriteU16(ctx.V0 + 6u, (ushort)ctx.T1);
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Sh(9, ctx.V0 + 6u, ctx.T1);
                }
                src = ctx.T0;
                // The bound is 8 here, so the counter stops once it passes the last record index,
                // 7.
                ctx.V0 = (int)ctx.T0 < 8 ? 1u : 0u;
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 8, 8, ctx.V0, src);
                }
                // As in the first loop, the last read leaves in A1 the index following the final
                // entry used.
                ctx.A1 = mem.ReadU8(ctx.A3 + 8u);
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(5);
                }
                if (ctx.V0 != 0u)
                {
                    src = ctx.A2;
                    ctx.A2 = ctx.A2 + 8u;
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(6, 6, 8, ctx.A2, src);
                    }
                    continue;
                }
                break;
            }
            while (true);
            // A2 steps once more after the last pass, leaving it at A0+64 on return.
            src = ctx.A2;
            ctx.A2 = ctx.A2 + 8u;
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(6, 6, 8, ctx.A2, src);
            }
        }
    }
}
