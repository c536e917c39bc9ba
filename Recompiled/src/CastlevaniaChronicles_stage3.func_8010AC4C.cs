/*
 * Updates four entries of a table of 180-byte records at 2147876864 − 22456. The block at S2
 * steers them, and its words +116 to +128 hold the four entry indices. After storing S1's low byte
 * at S0+2, the method returns at once if the halfword at 2147876864 − 27876 and byte S2+9 are both
 * zero. If that halfword is zero and the byte is set, a state machine on bytes S2+5 and S2+8
 * counts down S2+132 and S2+136 and rewrites entry fields. It then refreshes each entry's +152,
 * +148 and +96 and passes S2 to four helpers in a fixed order. Unless it returned at once, it ends
 * by setting byte +2 of every entry to 255, and every path unwinds the 64-byte stack frame.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage3
    {
        /// <summary>
        /// All input arrives through c and m. S0 and S1 feed the first store, S2 addresses the
        /// steering block, and SP addresses a 64-byte frame. The method reloads RA from SP+60 and
        /// S4 down to S0 from SP+56 down to SP+40 at the end without storing them, so those slots
        /// must already hold the values to restore. The same frame supplies the four words at SP+16
        /// to SP+28 read in state 0's set-up. It also holds the halfwords at SP+32 and SP+34 whose
        /// addresses go to func_8001468C.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010AC4C_stage3(CpuContext c, IMemory m)
        {
            // The cast requires m to be a PSMemory. Any other IMemory implementation throws
            // InvalidCastException here. A null m passes the cast and then fails on the first
            // WriteU8 with NullReferenceException. Every read and write below goes through this
            // one reference.
            var memory = (PSMemory)m;
            // Only the low 8 bits of S1 are kept, so S1 = 511 stores 255 and S1 = 256 stores 0.
            // This store runs before any test, so it is the only memory change on the early-return
            // path taken when byte S2+9 is zero. It must stay ahead of the dispatch, because S0 is
            // later reassigned to entry addresses.
            memory.WriteU8(c.S0 + 2, (byte)(c.S1));
            // Every block guarded by Pgxp.CpuTracking repeats the operation just performed for the
            // PGXP tracker. It passes field numbers consistent throughout: 2 with V0, 3 with V1, 4
            // to 7 with A0 to A3, 8 to 10 with T0 to T2, 16 to 20 with S0 to S4, 29 with SP, 31
            // with RA, and 0 for a zero source. These calls get values, not c, so they cannot
            // alter the fields used here. Keep each one next to its operation when editing.
            if (Pgxp.CpuTracking)
            {
                // A byte store is reported with InvalidateMem and not as a tracked word store, so
                // the tracker records no precise value for that address. The same pairing follows
                // every WriteU8 in this method.
                PgxpCpu.InvalidateMem(c.S0 + 2, c.S1);
            }
            // 2147876864 is the common upper part of every fixed address in this method. Minus
            // 27876 gives the gate halfword, minus 22456 the base of the 180-byte records, and
            // minus 22520 the word compared with S2+88. Minus 27924 gives the byte that decides
            // whether func_80014754 is called.
            c.V0 = 2147876864;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            // ReadU16 zero-extends, unlike the (short) casts used for entry indices further down.
            // The value is only compared with zero, so the kind of extension cannot change which
            // path is taken.
            uint address1 = c.V0 - 27876;
            c.V0 = memory.ReadU16(address1);
            if (Pgxp.CpuTracking)
            {
                // The tracker is told of a halfword load into field 2 at the same address, with
                // the value actually loaded.
                PgxpCpu.Lh(2, address1, c.V0);
            }
            // Starts true so the final loop that writes 255 into every entry runs in two cases:
            // when the gate halfword is nonzero, and after the full state machine. Only the path
            // where byte S2+9 is zero clears it.
            bool updateSlots = true;
            // A nonzero gate halfword skips the entire state machine. While it stays nonzero,
            // S2+132, S2+136 and every entry countdown stay frozen, and only the 255 writes
            // happen.
            if (c.V0 != 0)
            {
                // A1 counts the closing loop over the four entries. That loop increments A1 before
                // testing it against 4, so it must start at 0 for exactly four writes.
                c.A1 = 0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(5, 0, c.A1);
                }
            }
            else
            {
                // The same zero is loaded on this side as well. The state machine below reuses A1
                // for other values and loads 0 into it again just before reaching the closing
                // loop.
                c.A1 = 0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(5, 0, c.A1);
                }
                // Byte S2+9 enables the group. Zero sends control straight to the register
                // restore, leaving S2+132, S2+136 and all four entries untouched apart from the
                // store at S0+2.
                c.V0 = memory.ReadU8(c.S2 + 9);
                if (Pgxp.CpuTracking)
                {
                    // Byte loads are reported with Invalidate, so the tracker holds no value for
                    // V0 after them. Each ReadU8 into a field below is paired the same way.
                    PgxpCpu.Invalidate(2);
                }
                if (c.V0 == 0)
                {
                    updateSlots = false;
                }
                else
                {
                    // The state byte S2+5 is kept in A1 and compared with 0, then 1, then 2. Any
                    // other value runs none of the state branches, but still reaches the shared
                    // work after the dispatch with A2 cleared.
                    c.A1 = memory.ReadU8(c.S2 + 5);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(5);
                    }
                    // storeTimer tells the code after the dispatch to write V0 into S2+136, so any
                    // branch that sets it must leave the wanted value in V0. State 0's countdown
                    // sets it, and so does the exit from state 2 sub-state 2.
                    bool storeTimer = false;
                    // clearIndex tells the code after the dispatch to set A2 to 0. Branches that
                    // zero A2 themselves turn it off. Either way A2 is 0 when the counting loop
                    // after the dispatch begins, which that loop needs because it counts A2 up
                    // from its current value to 4.
                    bool clearIndex = true;
                    // State 0 runs two countdowns. S2+132 decides whether the four entries are
                    // restarted into state 1, and S2+136 decides whether state 2 is entered.
                    if (c.A1 == 0)
                    {
                        c.A2 = 1;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(6, c.A2);
                        }
                        // S2+132 is decremented on every state-0 call and written back whatever
                        // the result. A value of 0 on entry becomes 4294967295, which counts as
                        // nonzero, so the restart test is then that many calls away.
                        c.V0 = memory.ReadU32(c.S2 + 132);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(2, c.S2 + 132, c.V0);
                        }
                        {
                            uint src = c.V0;
                            c.V0 = c.V0 - 1;
                            if (Pgxp.CpuTracking)
                            {
                                // The decrement is reported as an add of −1. The C# subtraction on
                                // uint wraps instead of throwing when arithmetic is unchecked.
                                PgxpCpu.Addi(2, 2, -1, c.V0, src);
                            }
                        }
                        // Only a result of exactly zero runs the restart test. Inside it, S2+132
                        // is reloaded from word +168 of the slot-2 entry whatever the outcome.
                        if (c.V0 != 0)
                        {
                            memory.WriteU32(c.S2 + 132, c.V0);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(2, c.S2 + 132, c.V0);
                            }
                        }
                        else
                        {
                            memory.WriteU32(c.S2 + 132, c.V0);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(2, c.S2 + 132, c.V0);
                            }
                            // A0 becomes 851968 | 26112 = 878080. The low 16 bits of 851968 are
                            // clear, so the OR acts as an addition. This is the fixed limit that
                            // S2+88 is tested against.
                            c.A0 = 851968;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lui(4, c.A0);
                            }
                            // The slot-2 index is the halfword at S2+124, sign-extended. A stored
                            // 65535 therefore reads as −1 and selects the record 180 bytes below
                            // the table base.
                            c.V1 = (uint)(short)memory.ReadU16(c.S2 + 124);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lh(3, c.S2 + 124, c.V1);
                            }
                            {
                                uint src = c.A0;
                                c.A0 = c.A0 | 26112;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Ori(4, 4, (ushort)26112, c.A0, src);
                                }
                            }
                            {
                                // The next five steps multiply the index by 180 using only shifts,
                                // adds and one subtraction: i, 2i, 3i, 48i, 48i − 3i = 45i, then
                                // 45i × 4 = 180i. For index 3 the values are 6, 9, 144, 135 and
                                // 540. The same sequence forms every entry address in this method.
                                uint src = c.V1;
                                c.V0 = c.V1 << (int)((uint)1 & 31);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sll(2, 3, 1, c.V0, src);
                                }
                            }
                            {
                                uint lhs = c.V0;
                                uint rhs = c.V1;
                                c.V0 = lhs + rhs;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                                }
                            }
                            {
                                uint src = c.V0;
                                c.V1 = c.V0 << (int)((uint)4 & 31);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sll(3, 2, 4, c.V1, src);
                                }
                            }
                            {
                                uint lhs = c.V1;
                                uint rhs = c.V0;
                                c.V1 = lhs - rhs;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sub(3, 3, 2, c.V1, lhs, rhs);
                                }
                            }
                            {
                                uint src = c.V1;
                                c.V1 = c.V1 << (int)((uint)2 & 31);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sll(3, 3, 2, c.V1, src);
                                }
                            }
                            // Rebuilds the table base, 2147876864 − 22456, in V0 so it can be
                            // added to the 180i offset.
                            c.V0 = 2147876864;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lui(2, c.V0);
                            }
                            {
                                uint src = c.V0;
                                c.V0 = c.V0 - 22456;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Addi(2, 2, -22456, c.V0, src);
                                }
                            }
                            {
                                uint lhs = c.V1;
                                uint rhs = c.V0;
                                // S0 = base + 180i, so index 3 lands 540 bytes past the base. From
                                // here on S0 no longer holds the value used for the store at S0+2.
                                c.S0 = lhs + rhs;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Add(16, 3, 2, c.S0, lhs, rhs);
                                }
                            }
                            // V1 takes the word at S2+88, called X in the notes below. Both
                            // comparisons that decide the restart test it.
                            c.V1 = memory.ReadU32(c.S2 + 88);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(3, c.S2 + 88, c.V1);
                            }
                            // Word +168 of the slot-2 entry is loaded now because both outcomes
                            // below store it into S2+132, reloading the countdown that has just
                            // reached zero.
                            c.V0 = memory.ReadU32(c.S0 + 168);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(2, c.S0 + 168, c.V0);
                            }
                            {
                                // Signed test 878080 < X. If it holds, the group restarts without
                                // consulting G or byte S2+6. For example, X = 900000 always
                                // restarts.
                                uint lhs = c.A0;
                                uint rhs = c.V1;
                                c.A0 = (int)lhs < (int)rhs ? 1u : 0u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Slt(4, 4, 3, c.A0, lhs, rhs);
                                }
                            }
                            // resetGroup is assigned on every path before it is read. It is true
                            // for X above 878080. Otherwise it comes from comparing X with G and
                            // from byte S2+6.
                            bool resetGroup;
                            if (c.A0 != 0)
                            {
                                // Reloads S2+132 from word +168 of the slot-2 entry. The identical
                                // store on the other branch means the reload never depends on the
                                // decision.
                                memory.WriteU32(c.S2 + 132, c.V0);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sw(2, c.S2 + 132, c.V0);
                                }
                                resetGroup = true;
                            }
                            else
                            {
                                memory.WriteU32(c.S2 + 132, c.V0);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sw(2, c.S2 + 132, c.V0);
                                }
                                c.V0 = 2147876864;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lui(2, c.V0);
                                }
                                // A0 takes the word at 2147876864 − 22520, called G in the notes
                                // here. X is compared with it in both directions.
                                c.A0 = memory.ReadU32(c.V0 - 22520);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lw(4, c.V0 - 22520, c.A0);
                                }
                                {
                                    // V0 = 1 when X < G, compared as signed integers. A result of
                                    // 0 covers both X == G and X > G, which the next comparison
                                    // separates.
                                    uint lhs = c.V1;
                                    uint rhs = c.A0;
                                    c.V0 = (int)lhs < (int)rhs ? 1u : 0u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Slt(2, 3, 4, c.V0, lhs, rhs);
                                    }
                                }
                                // forceReset marks the one case that restarts without the final
                                // S2+6 test: X below G with byte S2+6 equal to 0.
                                bool forceReset = false;
                                // This side is taken when X ≥ G. V0 becomes 1 for X > G and 0 for
                                // X == G. For X no larger than 878080, the outcomes are: X < G
                                // restarts only when byte S2+6 is 0; X == G never restarts; X > G
                                // restarts only when byte S2+6 is 1. So X = 500, G = 300 with byte
                                // 1 restarts, and with byte 0 it does not.
                                if (c.V0 == 0)
                                {
                                    {
                                        uint lhs = c.A0;
                                        uint rhs = c.V1;
                                        c.V0 = (int)lhs < (int)rhs ? 1u : 0u;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Slt(2, 4, 3, c.V0, lhs, rhs);
                                        }
                                    }
                                }
                                else
                                {
                                    {
                                        // X < G here, so G < X is false and V0 becomes 0. Byte
                                        // S2+6 decides this side.
                                        uint lhs = c.A0;
                                        uint rhs = c.V1;
                                        c.V0 = (int)lhs < (int)rhs ? 1u : 0u;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Slt(2, 4, 3, c.V0, lhs, rhs);
                                        }
                                    }
                                    // Byte S2+6 is the one that state 1 sets from bit 16 of the
                                    // slot-0 flags when the group finishes. The S2+136 test below
                                    // also compares it with the byte at G's address + 36.
                                    c.V0 = memory.ReadU8(c.S2 + 6);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Invalidate(2);
                                    }
                                    // Byte S2+6 equal to 0 with X below G forces the restart. Any
                                    // other byte value leaves V0 = 0, which below means no
                                    // restart.
                                    if (c.V0 == 0)
                                    {
                                        {
                                            uint lhs = c.A0;
                                            uint rhs = c.V1;
                                            c.V0 = (int)lhs < (int)rhs ? 1u : 0u;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Slt(2, 4, 3, c.V0, lhs, rhs);
                                            }
                                        }
                                        forceReset = true;
                                    }
                                    else
                                    {
                                        {
                                            uint lhs = c.A0;
                                            uint rhs = c.V1;
                                            c.V0 = (int)lhs < (int)rhs ? 1u : 0u;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Slt(2, 4, 3, c.V0, lhs, rhs);
                                            }
                                        }
                                    }
                                }
                                // Resolves the three outcomes. Forced cases restart, V0 = 0 means
                                // no restart, and V0 = 1 (X above G) restarts only when byte S2+6
                                // is exactly 1.
                                if (forceReset)
                                {
                                    resetGroup = true;
                                }
                                else if (c.V0 == 0)
                                {
                                    c.V0 = 1;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Const(2, c.V0);
                                    }
                                    resetGroup = false;
                                }
                                else
                                {
                                    // V0 = 1 is the value byte S2+6 must equal for X above G to
                                    // restart the group.
                                    c.V0 = 1;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Const(2, c.V0);
                                    }
                                    c.V1 = memory.ReadU8(c.S2 + 6);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Invalidate(3);
                                    }
                                    // Only a byte equal to 1 restarts here. Values such as 0, 2 or
                                    // 255 keep the group in state 0 for this call.
                                    resetGroup = c.V1 == c.V0;
                                }
                            }
                            // A restart sets state byte S2+5 to 1 and reinitialises all four
                            // entries. S2+132 has already been reloaded above.
                            if (resetGroup)
                            {
                                c.V0 = 1;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(2, c.V0);
                                }
                                // The new state 1 takes effect on the next call. This call still
                                // goes on to state 0's S2+136 countdown below.
                                memory.WriteU8(c.S2 + 5, (byte)(c.V0));
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.InvalidateMem(c.S2 + 5, c.V0);
                                }
                                // A0 holds each entry's start value for +124 and grows by 16 per
                                // entry, giving 0, 16, 32 and 48. In state 1, an entry in
                                // sub-state 0 leaves it on the call that finds +124 already at
                                // zero, so entry k starts stepping on call 16k + 1. That is call 1
                                // for slot 0 and call 49 for slot 3.
                                c.A0 = 0;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Move(4, 0, c.A0);
                                }
                                // S1 counts the entries finished by this loop. The test after each
                                // pass stops it once S1 reaches 4.
                                c.S1 = c.A0;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Move(17, 4, c.S1);
                                }
                                // A3 keeps the table base, so each pass forms an entry address
                                // with a single addition.
                                c.V0 = 2147876864;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lui(2, c.V0);
                                }
                                {
                                    uint src = c.V0;
                                    c.A3 = c.V0 - 22456;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Addi(7, 2, -22456, c.A3, src);
                                    }
                                }
                                // A2 = 1 is the byte stored into +5 of every entry during the
                                // restart.
                                c.A2 = 1;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(6, c.A2);
                                }
                                // A1 walks the slot words. The halfword at A1 + 116 names this
                                // pass's entry, and A1 grows by 4 per pass, covering S2+116, +120,
                                // +124 and +128.
                                c.A1 = c.S2;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Move(5, 18, c.A1);
                                }
                                // Runs exactly four passes, one per slot. The masked flags of each
                                // entry are stored after the break test of its own pass. For the
                                // last entry, the break skips that store and the statement after
                                // the loop does it.
                                while (true)
                                {
                                    // Interrupts.Poll receives c and m at the top of every pass of
                                    // every loop in this method, with the fields as they stand
                                    // mid-loop.
                                    Interrupts.Poll(c, m);
                                    // Loads this slot's index sign-extended. The steps that follow
                                    // scale it by 180 and add A3, so index 2 gives base + 360.
                                    c.V0 = (uint)(short)memory.ReadU16(c.A1 + 116);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lh(2, c.A1 + 116, c.V0);
                                    }
                                    {
                                        uint src = c.V0;
                                        c.V1 = c.V0 << (int)((uint)1 & 31);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Sll(3, 2, 1, c.V1, src);
                                        }
                                    }
                                    {
                                        uint lhs = c.V1;
                                        uint rhs = c.V0;
                                        c.V1 = lhs + rhs;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                                        }
                                    }
                                    {
                                        uint src = c.V1;
                                        c.V0 = c.V1 << (int)((uint)4 & 31);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Sll(2, 3, 4, c.V0, src);
                                        }
                                    }
                                    {
                                        uint lhs = c.V0;
                                        uint rhs = c.V1;
                                        c.V0 = lhs - rhs;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                                        }
                                    }
                                    {
                                        uint src = c.V0;
                                        c.V0 = c.V0 << (int)((uint)2 & 31);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Sll(2, 2, 2, c.V0, src);
                                        }
                                    }
                                    {
                                        uint lhs = c.V0;
                                        uint rhs = c.A3;
                                        // S0 = base + 180i for this pass's entry. Every field
                                        // write of the pass goes through it.
                                        c.S0 = lhs + rhs;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Add(16, 2, 7, c.S0, lhs, rhs);
                                        }
                                    }
                                    // Reads the flag word before the byte writes. V0 carries it
                                    // through the OR with 32 and the test of bit 16 without
                                    // rereading memory.
                                    c.V0 = memory.ReadU32(c.S0 + 144);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lw(2, c.S0 + 144, c.V0);
                                    }
                                    // Sets +5 to 1 and the per-entry sub-state +8 to 0, so state 1
                                    // finds every entry in sub-state 0, where only the +124
                                    // countdown runs.
                                    memory.WriteU8(c.S0 + 5, (byte)(c.A2));
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.InvalidateMem(c.S0 + 5, c.A2);
                                    }
                                    memory.WriteU8(c.S0 + 8, (byte)(0));
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.InvalidateMem(c.S0 + 8, 0);
                                    }
                                    // +124 receives the staggered start value from A0 (0, 16, 32
                                    // or 48).
                                    memory.WriteU32(c.S0 + 124, c.A0);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sw(4, c.S0 + 124, c.A0);
                                    }
                                    {
                                        uint src = c.V0;
                                        // Flag bits are named here by their mask value. Setting
                                        // bit 32 makes the two loops after the dispatch skip this
                                        // entry: its +152 is not advanced, func_8001468C is not
                                        // called for it, and +148 is not rewritten. This lasts
                                        // until state 1's finish or state 2's sub-state 2 clears
                                        // the bit with mask 223.
                                        c.V0 = c.V0 | 32;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Ori(2, 2, (ushort)32, c.V0, src);
                                        }
                                    }
                                    memory.WriteU32(c.S0 + 144, c.V0);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sw(2, c.S0 + 144, c.V0);
                                    }
                                    {
                                        uint src = c.V0;
                                        // Bit 16 chooses the sign of the adjustment to +148: clear
                                        // adds 16383, set subtracts it. With +148 = 0 and bit 16
                                        // clear the result is 16383; with bit 16 set it is −16383.
                                        c.V0 = c.V0 & 16;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Andi(2, 2, (ushort)16, c.V0, src);
                                        }
                                    }
                                    if (c.V0 == 0)
                                    {
                                        c.V0 = memory.ReadU32(c.S0 + 148);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Lw(2, c.S0 + 148, c.V0);
                                        }
                                        {
                                            uint src = c.V0;
                                            // The offset is applied with plain uint arithmetic, so
                                            // a +148 near the signed limits wraps rather than
                                            // saturating.
                                            c.V0 = c.V0 + 16383;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Addi(2, 2, 16383, c.V0, src);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        c.V0 = memory.ReadU32(c.S0 + 148);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Lw(2, c.S0 + 148, c.V0);
                                        }
                                        {
                                            uint src = c.V0;
                                            c.V0 = c.V0 - 16383;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Addi(2, 2, -16383, c.V0, src);
                                            }
                                        }
                                    }
                                    // The adjusted +148 is stored on both outcomes. It is read
                                    // back just below to derive +156.
                                    memory.WriteU32(c.S0 + 148, c.V0);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sw(2, c.S0 + 148, c.V0);
                                    }
                                    {
                                        // A0 moves to the next start value, 16 higher, and A1
                                        // moves to the next slot word. S1 counts the entry just
                                        // handled.
                                        uint src = c.A0;
                                        c.A0 = c.A0 + 16;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Addi(4, 4, 16, c.A0, src);
                                        }
                                    }
                                    {
                                        uint src = c.A1;
                                        c.A1 = c.A1 + 4;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Addi(5, 5, 4, c.A1, src);
                                        }
                                    }
                                    {
                                        uint src = c.S1;
                                        c.S1 = c.S1 + 1;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Addi(17, 17, 1, c.S1, src);
                                        }
                                    }
                                    // Rereads +148 and the flags from memory. +148 shifted right
                                    // by 5, keeping the sign, becomes the step stored in +156:
                                    // 16383 gives 511, and −16383 gives −512 because the shift
                                    // rounds toward negative infinity.
                                    c.V0 = memory.ReadU32(c.S0 + 148);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lw(2, c.S0 + 148, c.V0);
                                    }
                                    c.V1 = memory.ReadU32(c.S0 + 144);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lw(3, c.S0 + 144, c.V1);
                                    }
                                    {
                                        uint src = c.V0;
                                        c.V0 = (uint)((int)c.V0 >> (int)((uint)5 & 31));
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Sra(2, 2, 5, c.V0, src);
                                        }
                                    }
                                    {
                                        uint src = c.V1;
                                        // Keeps flag bits 1 to 32, so bits 16 and 32 survive while
                                        // bit 64 and above are cleared. For example 161 (128 + 32
                                        // + 1) becomes 33.
                                        c.V1 = c.V1 & 63;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Andi(3, 3, (ushort)63, c.V1, src);
                                        }
                                    }
                                    // +156 is the amount subtracted from +148 on each call while
                                    // the entry is in state 1 sub-state 1. With a step of 511, a
                                    // +148 of 16383 falls to 31 after 32 calls.
                                    memory.WriteU32(c.S0 + 156, c.V0);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sw(2, c.S0 + 156, c.V0);
                                    }
                                    {
                                        uint src = c.S1;
                                        // S1 already counts this entry, so the test is false after
                                        // the fourth pass and the loop leaves before the in-loop
                                        // flag store.
                                        c.V0 = (int)c.S1 < 4 ? 1u : 0u;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Slti(2, 17, 4, c.V0, src);
                                        }
                                    }
                                    if (c.V0 == 0)
                                    {
                                        break;
                                    }
                                    // Stores the masked flags of the entry processed in this pass.
                                    // The mask in V1 came from that entry's own reread flags.
                                    memory.WriteU32(c.S0 + 144, c.V1);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sw(3, c.S0 + 144, c.V1);
                                    }
                                }
                                // Stores the masked flags of the fourth entry, which the break
                                // skipped.
                                memory.WriteU32(c.S0 + 144, c.V1);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sw(3, c.S0 + 144, c.V1);
                                }
                            }
                        }
                        // Second countdown of state 0. A nonzero S2+136 is decreased by one and
                        // written back after the dispatch through storeTimer. A zero value is left
                        // alone, and the start test below then runs on every state-0 call until
                        // another branch reloads S2+136.
                        c.V0 = memory.ReadU32(c.S2 + 136);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(2, c.S2 + 136, c.V0);
                        }
                        // The decremented value stays in V0 untouched until the store after the
                        // dispatch, which is what storeTimer relies on.
                        if (c.V0 != 0)
                        {
                            {
                                uint src = c.V0;
                                c.V0 = c.V0 - 1;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Addi(2, 2, -1, c.V0, src);
                                }
                            }
                            storeTimer = true;
                        }
                        else
                        {
                            {
                                uint src = c.V0;
                                c.V0 = c.V0 - 1;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Addi(2, 2, -1, c.V0, src);
                                }
                            }
                            // A1 becomes the table base for the slot-3 entry address. V1 keeps the
                            // upper constant so G's address can be formed from it later.
                            c.V0 = 2147876864;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lui(2, c.V0);
                            }
                            {
                                uint src = c.V0;
                                c.A1 = c.V0 - 22456;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Addi(5, 2, -22456, c.A1, src);
                                }
                            }
                            c.V1 = 2147876864;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lui(3, c.V1);
                            }
                            // V0 = X − G, with X the word at S2+88 and G the word at 2147876864 −
                            // 22520.
                            c.V0 = memory.ReadU32(c.S2 + 88);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(2, c.S2 + 88, c.V0);
                            }
                            c.A0 = memory.ReadU32(c.V1 - 22520);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(4, c.V1 - 22520, c.A0);
                            }
                            {
                                uint lhs = c.V0;
                                uint rhs = c.A0;
                                c.V0 = lhs - rhs;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sub(2, 2, 4, c.V0, lhs, rhs);
                                }
                            }
                            // Takes the absolute value. X = 1000, G = 5000 gives −4000, which
                            // becomes 4000. Negation is 0 minus the value on uint, so it wraps
                            // rather than throwing.
                            if ((int)c.V0 < 0)
                            {
                                uint lhs = 0;
                                uint rhs = c.V0;
                                c.V0 = lhs - rhs;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sub(2, 0, 2, c.V0, lhs, rhs);
                                }
                            }
                            {
                                uint src = c.V0;
                                // The start test continues only when |X − G| < 16384, compared as
                                // signed. 4000 passes and 20000 does not.
                                c.V0 = (int)c.V0 < 16384 ? 1u : 0u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Slti(2, 2, 16384, c.V0, src);
                                }
                            }
                            // Out of range: V1 is turned into G's address and nothing else
                            // happens. State 0 then ends with A2 cleared and S2+136 still 0, so
                            // the test repeats next call.
                            if (c.V0 == 0)
                            {
                                uint src = c.V1;
                                c.V1 = c.V1 - 22520;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Addi(3, 3, -22520, c.V1, src);
                                }
                            }
                            else
                            {
                                {
                                    uint src = c.V1;
                                    c.V1 = c.V1 - 22520;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Addi(3, 3, -22520, c.V1, src);
                                    }
                                }
                                // Compares the byte at G's address + 36 with byte S2+6. Equal
                                // bytes end the test with no change.
                                c.V1 = memory.ReadU8(c.V1 + 36);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Invalidate(3);
                                }
                                c.V0 = memory.ReadU8(c.S2 + 6);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Invalidate(2);
                                }
                                if (c.V1 != c.V0)
                                {
                                    // Different bytes: the slot-3 entry is examined. Its index is
                                    // the sign-extended halfword at S2+128, and its address is
                                    // formed from the ×180 steps and the base held in A1.
                                    c.V0 = (uint)(short)memory.ReadU16(c.S2 + 128);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lh(2, c.S2 + 128, c.V0);
                                    }
                                    {
                                        uint src = c.V0;
                                        c.V1 = c.V0 << (int)((uint)1 & 31);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Sll(3, 2, 1, c.V1, src);
                                        }
                                    }
                                    {
                                        uint lhs = c.V1;
                                        uint rhs = c.V0;
                                        c.V1 = lhs + rhs;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                                        }
                                    }
                                    {
                                        uint src = c.V1;
                                        c.V0 = c.V1 << (int)((uint)4 & 31);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Sll(2, 3, 4, c.V0, src);
                                        }
                                    }
                                    {
                                        uint lhs = c.V0;
                                        uint rhs = c.V1;
                                        c.V0 = lhs - rhs;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                                        }
                                    }
                                    {
                                        uint src = c.V0;
                                        c.V0 = c.V0 << (int)((uint)2 & 31);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Sll(2, 2, 2, c.V0, src);
                                        }
                                    }
                                    {
                                        uint lhs = c.V0;
                                        uint rhs = c.A1;
                                        c.S0 = lhs + rhs;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Add(16, 2, 5, c.S0, lhs, rhs);
                                        }
                                    }
                                    // Flag bit 128 of the slot-3 entry must be set to enter state
                                    // 2. When it is clear, only V0 = 2 is loaded and state 0
                                    // carries on next call.
                                    c.V0 = memory.ReadU32(c.S0 + 144);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lw(2, c.S0 + 144, c.V0);
                                    }
                                    {
                                        uint src = c.V0;
                                        c.V0 = c.V0 & 128;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Andi(2, 2, (ushort)128, c.V0, src);
                                        }
                                    }
                                    if (c.V0 == 0)
                                    {
                                        c.V0 = 2;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Const(2, c.V0);
                                        }
                                    }
                                    else
                                    {
                                        c.V0 = 2;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Const(2, c.V0);
                                        }
                                        // Enters state 2: S2+5 becomes 2 here, and the next
                                        // statements set up the entries.
                                        memory.WriteU8(c.S2 + 5, (byte)(c.V0));
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.InvalidateMem(c.S2 + 5, c.V0);
                                        }
                                        c.V0 = 2147876864;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Lui(2, c.V0);
                                        }
                                        // Sub-state S2+8 is cleared, so the next call dispatches
                                        // into state 2 sub-state 0.
                                        memory.WriteU8(c.S2 + 8, (byte)(0));
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.InvalidateMem(c.S2 + 8, 0);
                                        }
                                        // The byte at 2147876864 − 27924 decides how A2 is set,
                                        // and A2 chooses what each entry's +156 and +100 receive
                                        // below. A zero byte leaves A2 at 0. Otherwise
                                        // func_80014754 is called and A2 becomes 1 exactly when
                                        // its result is not divisible by 3.
                                        c.V0 = memory.ReadU8(c.V0 - 27924);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Invalidate(2);
                                        }
                                        if (c.V0 == 0)
                                        {
                                            c.A2 = 0;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Move(6, 0, c.A2);
                                            }
                                        }
                                        else
                                        {
                                            c.A2 = 0;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Move(6, 0, c.A2);
                                            }
                                            // RA holds 2148576884 when func_80014754 is entered.
                                            // This method does not read RA again until it reloads
                                            // it from SP+60.
                                            c.RA = 2148576884;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Const(31, c.RA);
                                            }
                                            // The value left in V0 after the call is taken as the
                                            // result x that the steps below test for divisibility
                                            // by 3.
                                            CastlevaniaChronicles_main.func_80014754(c, m);
                                            // V1 = 1431633920 | 21846 = 1431655766. The low half
                                            // of 1431633920 is zero, so the OR is an addition. The
                                            // next steps compute the remainder r = x − 3q, where q
                                            // is x / 3 truncated toward zero, using the high word
                                            // of x × 1431655766.
                                            c.V1 = 1431633920;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Lui(3, c.V1);
                                            }
                                            {
                                                uint src = c.V1;
                                                c.V1 = c.V1 | 21846;
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Ori(3, 3, (ushort)21846, c.V1, src);
                                                }
                                            }
                                            {
                                                uint lhs = c.V0;
                                                uint rhs = c.V1;
                                                // The product is formed in 64 bits from the signed
                                                // operands. LO receives its low 32 bits and HI its
                                                // high 32 bits, and only HI is used below. For x = 7
                                                // the product is 10021590362 and HI is 2.
                                                long product = (long)(int)lhs * (long)(int)rhs;
                                                c.LO = (uint)product;
                                                c.HI = (uint)(product >> 32);
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Mult(2, 3, c.HI, c.LO, lhs, rhs, true);
                                                }
                                            }
                                            {
                                                uint src = c.V0;
                                                // A0 = x shifted right by 31, keeping the sign: 0
                                                // for x ≥ 0 and 4294967295 (−1) for negative x.
                                                c.A0 = (uint)((int)c.V0 >> (int)((uint)31 & 31));
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Sra(4, 2, 31, c.A0, src);
                                                }
                                            }
                                            c.T2 = c.HI;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Mfhi(10, c.T2, c.HI);
                                            }
                                            {
                                                uint lhs = c.T2;
                                                uint rhs = c.A0;
                                                // For x ≥ 0 the high word already equals the
                                                // truncated quotient. For x < 0 it is one less, so
                                                // subtracting the sign word (−1) adds that one back:
                                                // x = −7 gives high word −3 and q = −2, and x = −6
                                                // gives −3 and q = −2.
                                                c.A0 = lhs - rhs;
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Sub(4, 10, 4, c.A0, lhs, rhs);
                                                }
                                            }
                                            {
                                                uint src = c.A0;
                                                // V1 = q shifted left by 1 (2q), then plus q, giving
                                                // 3q. V0 = x − 3q is the remainder and carries the
                                                // sign of x: 7 leaves 1, −7 leaves −1, and 9 leaves
                                                // 0.
                                                c.V1 = c.A0 << (int)((uint)1 & 31);
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Sll(3, 4, 1, c.V1, src);
                                                }
                                            }
                                            {
                                                uint lhs = c.V1;
                                                uint rhs = c.A0;
                                                c.V1 = lhs + rhs;
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Add(3, 3, 4, c.V1, lhs, rhs);
                                                }
                                            }
                                            {
                                                uint lhs = c.V0;
                                                uint rhs = c.V1;
                                                c.V0 = lhs - rhs;
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                                                }
                                            }
                                            {
                                                uint lhs = 0;
                                                uint rhs = c.V0;
                                                // Unsigned 0 < r is true for every nonzero r,
                                                // negative remainders included, because −1 compares
                                                // as 4294967295. A2 is therefore 1 for results 7 and
                                                // −7, and 0 for 9 or 0.
                                                c.A2 = lhs < rhs ? 1u : 0u;
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Sltu(6, 0, 2, c.A2, lhs, rhs);
                                                }
                                            }
                                        }
                                        // Sets up the entry loop. S1 counts entries, A3 keeps the
                                        // table base, T1 = 2 is the byte for each entry's +5, and
                                        // T0 = 1 serves as the shift amount just below and as the
                                        // value A2 is compared with.
                                        c.S1 = 0;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Move(17, 0, c.S1);
                                        }
                                        c.V0 = 2147876864;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Lui(2, c.V0);
                                        }
                                        {
                                            uint src = c.V0;
                                            c.V0 = c.V0 - 22456;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Addi(2, 2, -22456, c.V0, src);
                                            }
                                        }
                                        c.A3 = c.V0;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Move(7, 2, c.A3);
                                        }
                                        c.T1 = 2;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Const(9, c.T1);
                                        }
                                        c.T0 = 1;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Const(8, c.T0);
                                        }
                                        {
                                            uint src = c.SP;
                                            // A1 walks the stack words SP+16 to SP+28, one per
                                            // slot. This method reads them but never writes them,
                                            // so their contents come from the frame it was given.
                                            c.A1 = c.SP + 16;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Addi(5, 29, 16, c.A1, src);
                                            }
                                        }
                                        // The slot-0 entry is located before the loop so its
                                        // fields can be set: +120 = 1, +132 = 8, +116 = 0, +136 =
                                        // 4 and +140 = 0.
                                        c.V0 = (uint)(short)memory.ReadU16(c.S2 + 116);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Lh(2, c.S2 + 116, c.V0);
                                        }
                                        c.A0 = c.S2;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Move(4, 18, c.A0);
                                        }
                                        {
                                            uint shift = c.T0;
                                            uint src = c.V0;
                                            // The shift count comes from T0 and is masked to 5
                                            // bits. With T0 = 1 it gives the same 2i as the fixed
                                            // shifts elsewhere.
                                            c.V1 = src << (int)((shift) & 31);
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Sll(3, 2, (int)shift & 31, c.V1, src);
                                            }
                                        }
                                        {
                                            uint lhs = c.V1;
                                            uint rhs = c.V0;
                                            c.V1 = lhs + rhs;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                                            }
                                        }
                                        {
                                            uint src = c.V1;
                                            c.V0 = c.V1 << (int)((uint)4 & 31);
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Sll(2, 3, 4, c.V0, src);
                                            }
                                        }
                                        {
                                            uint lhs = c.V0;
                                            uint rhs = c.V1;
                                            c.V0 = lhs - rhs;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                                            }
                                        }
                                        {
                                            uint src = c.V0;
                                            c.V0 = c.V0 << (int)((uint)2 & 31);
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Sll(2, 2, 2, c.V0, src);
                                            }
                                        }
                                        {
                                            uint lhs = c.V0;
                                            uint rhs = c.A3;
                                            c.S0 = lhs + rhs;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Add(16, 2, 7, c.S0, lhs, rhs);
                                            }
                                        }
                                        // V1 holds the slot-0 flags while the five field writes
                                        // happen. It is masked and stored only after them.
                                        c.V1 = memory.ReadU32(c.S0 + 144);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Lw(3, c.S0 + 144, c.V1);
                                        }
                                        c.V0 = c.T0;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Move(2, 8, c.V0);
                                        }
                                        memory.WriteU32(c.S0 + 120, c.V0);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Sw(2, c.S0 + 120, c.V0);
                                        }
                                        c.V0 = 8;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Const(2, c.V0);
                                        }
                                        memory.WriteU32(c.S0 + 132, c.V0);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Sw(2, c.S0 + 132, c.V0);
                                        }
                                        c.V0 = 4;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Const(2, c.V0);
                                        }
                                        memory.WriteU32(c.S0 + 116, 0);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Sw(0, c.S0 + 116, 0);
                                        }
                                        memory.WriteU32(c.S0 + 136, c.V0);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Sw(2, c.S0 + 136, c.V0);
                                        }
                                        memory.WriteU32(c.S0 + 140, 0);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Sw(0, c.S0 + 140, 0);
                                        }
                                        {
                                            uint src = c.V1;
                                            // Mask 247 clears bit 8 and every bit above 128. For
                                            // example 264 (256 + 8) becomes 0 and 45 becomes 37.
                                            // The loop below then rereads these flags for slot 0
                                            // on its first pass and ORs in 32.
                                            c.V1 = c.V1 & 247;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Andi(3, 3, (ushort)247, c.V1, src);
                                            }
                                        }
                                        memory.WriteU32(c.S0 + 144, c.V1);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Sw(3, c.S0 + 144, c.V1);
                                        }
                                        // Four passes, one per slot. Each entry gets +5 = 2 and
                                        // flag bit 32. Its +156 and +100 are then set either from
                                        // its stack word or to zero, depending on A2.
                                        while (true)
                                        {
                                            Interrupts.Poll(c, m);
                                            // The halfword at A0 + 116 names this pass's entry.
                                            // The first pass revisits slot 0, whose flags were
                                            // just masked.
                                            c.V0 = (uint)(short)memory.ReadU16(c.A0 + 116);
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Lh(2, c.A0 + 116, c.V0);
                                            }
                                            {
                                                uint src = c.V0;
                                                c.V1 = c.V0 << (int)((uint)1 & 31);
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Sll(3, 2, 1, c.V1, src);
                                                }
                                            }
                                            {
                                                uint lhs = c.V1;
                                                uint rhs = c.V0;
                                                c.V1 = lhs + rhs;
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                                                }
                                            }
                                            {
                                                uint src = c.V1;
                                                c.V0 = c.V1 << (int)((uint)4 & 31);
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Sll(2, 3, 4, c.V0, src);
                                                }
                                            }
                                            {
                                                uint lhs = c.V0;
                                                uint rhs = c.V1;
                                                c.V0 = lhs - rhs;
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                                                }
                                            }
                                            {
                                                uint src = c.V0;
                                                c.V0 = c.V0 << (int)((uint)2 & 31);
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Sll(2, 2, 2, c.V0, src);
                                                }
                                            }
                                            {
                                                uint lhs = c.V0;
                                                uint rhs = c.A3;
                                                c.S0 = lhs + rhs;
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Add(16, 2, 7, c.S0, lhs, rhs);
                                                }
                                            }
                                            c.V0 = memory.ReadU32(c.S0 + 144);
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Lw(2, c.S0 + 144, c.V0);
                                            }
                                            // Stores T1 = 2 in +5 before the flags with bit 32 are
                                            // written back.
                                            memory.WriteU8(c.S0 + 5, (byte)(c.T1));
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.InvalidateMem(c.S0 + 5, c.T1);
                                            }
                                            {
                                                uint src = c.V0;
                                                c.V0 = c.V0 | 32;
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Ori(2, 2, (ushort)32, c.V0, src);
                                                }
                                            }
                                            // When A2 differs from T0 = 1 (the gate byte was zero,
                                            // or func_80014754 returned a multiple of 3), stack
                                            // word SP+16 + 4k goes into both +156 and +100 of
                                            // entry k. When A2 is 1, both fields become 0.
                                            if (c.A2 != c.T0)
                                            {
                                                memory.WriteU32(c.S0 + 144, c.V0);
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Sw(2, c.S0 + 144, c.V0);
                                                }
                                                // A1 points at SP+16 + 4k for slot k, so each entry
                                                // reads its own stack word.
                                                c.V0 = memory.ReadU32(c.A1);
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Lw(2, c.A1, c.V0);
                                                }
                                                memory.WriteU32(c.S0 + 156, c.V0);
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Sw(2, c.S0 + 156, c.V0);
                                                }
                                                // +100 gets the same word as +156. State 2 sub-state
                                                // 1 later overwrites +100 with the negated +156.
                                                memory.WriteU32(c.S0 + 100, c.V0);
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Sw(2, c.S0 + 100, c.V0);
                                                }
                                            }
                                            else
                                            {
                                                memory.WriteU32(c.S0 + 144, c.V0);
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Sw(2, c.S0 + 144, c.V0);
                                                }
                                                memory.WriteU32(c.S0 + 156, 0);
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Sw(0, c.S0 + 156, 0);
                                                }
                                                memory.WriteU32(c.S0 + 100, 0);
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Sw(0, c.S0 + 100, 0);
                                                }
                                            }
                                            {
                                                uint src = c.A1;
                                                c.A1 = c.A1 + 4;
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Addi(5, 5, 4, c.A1, src);
                                                }
                                            }
                                            {
                                                uint src = c.S1;
                                                c.S1 = c.S1 + 1;
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Addi(17, 17, 1, c.S1, src);
                                                }
                                            }
                                            {
                                                uint src = c.S1;
                                                c.V0 = (int)c.S1 < 4 ? 1u : 0u;
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Slti(2, 17, 4, c.V0, src);
                                                }
                                            }
                                            if (c.V0 == 0)
                                            {
                                                break;
                                            }
                                            {
                                                uint src = c.A0;
                                                c.A0 = c.A0 + 4;
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Addi(4, 4, 4, c.A0, src);
                                                }
                                            }
                                        }
                                        {
                                            // A0 ends four bytes past the last slot word. After
                                            // the dispatch, A0 is reloaded from S2+124, so this
                                            // value does not carry into that loop.
                                            uint src = c.A0;
                                            c.A0 = c.A0 + 4;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Addi(4, 4, 4, c.A0, src);
                                            }
                                        }
                                        // A2 is zeroed for the counting loop after the dispatch,
                                        // so clearIndex is turned off.
                                        c.A2 = 0;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Move(6, 0, c.A2);
                                        }
                                        clearIndex = false;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // A2 = 1 is the value state 1 is recognised by. In state 2 and state 1 it
                        // is also the byte written to S2+8, to an entry's +8, or to S2+6.
                        c.A2 = 1;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(6, c.A2);
                        }
                        // A state of exactly 1 takes the else branch, the per-entry stepping loop.
                        // State 2 and any other state are handled inside this branch.
                        if (c.A1 != c.A2)
                        {
                            c.V0 = 2;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(2, c.V0);
                            }
                            // State 2 dispatches on sub-state byte S2+8. Sub-state 0 sets the
                            // slot-0 entry up and calls func_80015C88. Sub-state 1 counts S2+136
                            // down to a second set-up. Sub-state 2 clears the group back to state
                            // 0. Other values only clear A2.
                            if (c.A1 == c.V0)
                            {
                                c.V0 = memory.ReadU8(c.S2 + 8);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Invalidate(2);
                                }
                                // Sub-state 0 works on the slot-0 entry, whose index is the
                                // sign-extended halfword at S2+116.
                                if (c.V0 == 0)
                                {
                                    c.V1 = (uint)(short)memory.ReadU16(c.S2 + 116);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lh(3, c.S2 + 116, c.V1);
                                    }
                                    {
                                        uint src = c.V1;
                                        c.V0 = c.V1 << (int)((uint)1 & 31);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Sll(2, 3, 1, c.V0, src);
                                        }
                                    }
                                    {
                                        uint lhs = c.V0;
                                        uint rhs = c.V1;
                                        c.V0 = lhs + rhs;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                                        }
                                    }
                                    {
                                        uint src = c.V0;
                                        c.V1 = c.V0 << (int)((uint)4 & 31);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Sll(3, 2, 4, c.V1, src);
                                        }
                                    }
                                    {
                                        uint lhs = c.V1;
                                        uint rhs = c.V0;
                                        c.V1 = lhs - rhs;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Sub(3, 3, 2, c.V1, lhs, rhs);
                                        }
                                    }
                                    {
                                        uint src = c.V1;
                                        c.V1 = c.V1 << (int)((uint)2 & 31);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Sll(3, 3, 2, c.V1, src);
                                        }
                                    }
                                    c.V0 = 2147876864;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lui(2, c.V0);
                                    }
                                    {
                                        uint src = c.V0;
                                        // S3 keeps the table base. After func_80015C88 returns, A1
                                        // is reloaded from S3 rather than trusted to keep its
                                        // value.
                                        c.S3 = c.V0 - 22456;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Addi(19, 2, -22456, c.S3, src);
                                        }
                                    }
                                    {
                                        uint lhs = c.V1;
                                        uint rhs = c.S3;
                                        c.S0 = lhs + rhs;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Add(16, 3, 19, c.S0, lhs, rhs);
                                        }
                                    }
                                    c.V0 = memory.ReadU32(c.S0 + 144);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lw(2, c.S0 + 144, c.V0);
                                    }
                                    {
                                        uint src = c.V0;
                                        // Flag bit 8 of the slot-0 entry must be set. While it is
                                        // clear, sub-state 0 only loads A0 = 19 and runs again on
                                        // the next call.
                                        c.V0 = c.V0 & 8;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Andi(2, 2, (ushort)8, c.V0, src);
                                        }
                                    }
                                    if (c.V0 == 0)
                                    {
                                        c.A0 = 19;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Const(4, c.A0);
                                        }
                                    }
                                    else
                                    {
                                        c.A0 = 19;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Const(4, c.A0);
                                        }
                                        c.V0 = 3;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Const(2, c.V0);
                                        }
                                        // Stores A2 (1) in S2+8, so the next call runs sub-state
                                        // 1. The slot-0 entry then gets +132 = 3, +136 = 6 and
                                        // +140 = 0.
                                        memory.WriteU8(c.S2 + 8, (byte)(c.A2));
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.InvalidateMem(c.S2 + 8, c.A2);
                                        }
                                        memory.WriteU32(c.S0 + 132, c.V0);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Sw(2, c.S0 + 132, c.V0);
                                        }
                                        c.V0 = 6;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Const(2, c.V0);
                                        }
                                        // +120 takes A1, which still holds the state byte 2 read
                                        // from S2+5.
                                        memory.WriteU32(c.S0 + 120, c.A1);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Sw(5, c.S0 + 120, c.A1);
                                        }
                                        memory.WriteU32(c.S0 + 136, c.V0);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Sw(2, c.S0 + 136, c.V0);
                                        }
                                        memory.WriteU32(c.S0 + 140, 0);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Sw(0, c.S0 + 140, 0);
                                        }
                                        // func_80015C88 is entered with A0 = 19 and RA =
                                        // 2148577692.
                                        c.RA = 2148577692;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Const(31, c.RA);
                                        }
                                        CastlevaniaChronicles_main.func_80015C88(c, m);
                                        c.S1 = 0;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Move(17, 0, c.S1);
                                        }
                                        // S0 is used again here, so the slot-0 entry address must
                                        // come back from func_80015C88 unchanged.
                                        c.V0 = memory.ReadU32(c.S0 + 144);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Lw(2, c.S0 + 144, c.V0);
                                        }
                                        c.A1 = c.S3;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Move(5, 19, c.A1);
                                        }
                                        {
                                            uint src = c.V0;
                                            // Sets flag bit 4 of the slot-0 entry and stores the
                                            // flags before S2+136 is loaded.
                                            c.V0 = c.V0 | 4;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Ori(2, 2, (ushort)4, c.V0, src);
                                            }
                                        }
                                        memory.WriteU32(c.S0 + 144, c.V0);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Sw(2, c.S0 + 144, c.V0);
                                        }
                                        c.V0 = 80;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Const(2, c.V0);
                                        }
                                        // S2+136 = 80 is the length of sub-state 1. Counting down
                                        // from 80, it reaches zero on the 80th following call.
                                        memory.WriteU32(c.S2 + 136, c.V0);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Sw(2, c.S2 + 136, c.V0);
                                        }
                                        // The flags are read back from memory and masked with 247,
                                        // which clears bit 8, the bit this sub-state required,
                                        // along with anything above 128. For example 12 (8 + 4)
                                        // becomes 4.
                                        c.V0 = memory.ReadU32(c.S0 + 144);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Lw(2, c.S0 + 144, c.V0);
                                        }
                                        c.A0 = c.S2;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Move(4, 18, c.A0);
                                        }
                                        {
                                            uint src = c.V0;
                                            c.V0 = c.V0 & 247;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Andi(2, 2, (ushort)247, c.V0, src);
                                            }
                                        }
                                        memory.WriteU32(c.S0 + 144, c.V0);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Sw(2, c.S0 + 144, c.V0);
                                        }
                                        // Zeroes +100 of all four entries. Each pass forms the
                                        // next entry's address and, if the loop continues, stores
                                        // its zero. The fourth entry's zero is stored after the
                                        // loop.
                                        while (true)
                                        {
                                            Interrupts.Poll(c, m);
                                            c.V0 = (uint)(short)memory.ReadU16(c.A0 + 116);
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Lh(2, c.A0 + 116, c.V0);
                                            }
                                            {
                                                // The index was read from the old A0 before it
                                                // advanced, so the pass uses slot S1 while A0
                                                // already points at the next slot.
                                                uint src = c.A0;
                                                c.A0 = c.A0 + 4;
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Addi(4, 4, 4, c.A0, src);
                                                }
                                            }
                                            {
                                                uint src = c.S1;
                                                c.S1 = c.S1 + 1;
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Addi(17, 17, 1, c.S1, src);
                                                }
                                            }
                                            {
                                                uint src = c.V0;
                                                c.V1 = c.V0 << (int)((uint)1 & 31);
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Sll(3, 2, 1, c.V1, src);
                                                }
                                            }
                                            {
                                                uint lhs = c.V1;
                                                uint rhs = c.V0;
                                                c.V1 = lhs + rhs;
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                                                }
                                            }
                                            {
                                                uint src = c.V1;
                                                c.V0 = c.V1 << (int)((uint)4 & 31);
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Sll(2, 3, 4, c.V0, src);
                                                }
                                            }
                                            {
                                                uint lhs = c.V0;
                                                uint rhs = c.V1;
                                                c.V0 = lhs - rhs;
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                                                }
                                            }
                                            {
                                                uint src = c.V0;
                                                c.V0 = c.V0 << (int)((uint)2 & 31);
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Sll(2, 2, 2, c.V0, src);
                                                }
                                            }
                                            {
                                                uint lhs = c.V0;
                                                uint rhs = c.A1;
                                                c.S0 = lhs + rhs;
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Add(16, 2, 5, c.S0, lhs, rhs);
                                                }
                                            }
                                            {
                                                uint src = c.S1;
                                                c.V0 = (int)c.S1 < 4 ? 1u : 0u;
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Slti(2, 17, 4, c.V0, src);
                                                }
                                            }
                                            if (c.V0 == 0)
                                            {
                                                break;
                                            }
                                            // This store follows the break test, so it runs only
                                            // for the first three entries.
                                            memory.WriteU32(c.S0 + 100, 0);
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Sw(0, c.S0 + 100, 0);
                                            }
                                        }
                                        // Writes the zero for the fourth entry, which the break
                                        // skipped.
                                        memory.WriteU32(c.S0 + 100, 0);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Sw(0, c.S0 + 100, 0);
                                        }
                                        c.A2 = 0;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Move(6, 0, c.A2);
                                        }
                                        clearIndex = false;
                                    }
                                }
                                else if (c.V0 == c.A2)
                                {
                                    c.V0 = memory.ReadU32(c.S2 + 136);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lw(2, c.S2 + 136, c.V0);
                                    }
                                    {
                                        uint src = c.V0;
                                        c.V0 = c.V0 - 1;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Addi(2, 2, -1, c.V0, src);
                                        }
                                    }
                                    if (c.V0 != 0)
                                    {
                                        memory.WriteU32(c.S2 + 136, c.V0);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Sw(2, c.S2 + 136, c.V0);
                                        }
                                    }
                                    else
                                    {
                                        // On reaching zero, 0 is stored and the second set-up
                                        // follows: sub-state 2, new fields in the slot-0 entry,
                                        // and +100 of every entry set from its step.
                                        memory.WriteU32(c.S2 + 136, c.V0);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Sw(2, c.S2 + 136, c.V0);
                                        }
                                        c.S1 = 0;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Move(17, 0, c.S1);
                                        }
                                        c.V0 = 2147876864;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Lui(2, c.V0);
                                        }
                                        {
                                            uint src = c.V0;
                                            c.V0 = c.V0 - 22456;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Addi(2, 2, -22456, c.V0, src);
                                            }
                                        }
                                        c.A2 = c.V0;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Move(6, 2, c.A2);
                                        }
                                        c.V0 = (uint)(short)memory.ReadU16(c.S2 + 116);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Lh(2, c.S2 + 116, c.V0);
                                        }
                                        c.A0 = c.S2;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Move(4, 18, c.A0);
                                        }
                                        // Sub-state 2 is stored from A1, which still holds the
                                        // state value 2.
                                        memory.WriteU8(c.S2 + 8, (byte)(c.A1));
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.InvalidateMem(c.S2 + 8, c.A1);
                                        }
                                        {
                                            uint src = c.V0;
                                            c.V1 = c.V0 << (int)((uint)1 & 31);
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Sll(3, 2, 1, c.V1, src);
                                            }
                                        }
                                        {
                                            uint lhs = c.V1;
                                            uint rhs = c.V0;
                                            c.V1 = lhs + rhs;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                                            }
                                        }
                                        {
                                            uint src = c.V1;
                                            c.V0 = c.V1 << (int)((uint)4 & 31);
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Sll(2, 3, 4, c.V0, src);
                                            }
                                        }
                                        {
                                            uint lhs = c.V0;
                                            uint rhs = c.V1;
                                            c.V0 = lhs - rhs;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                                            }
                                        }
                                        {
                                            uint src = c.V0;
                                            c.V0 = c.V0 << (int)((uint)2 & 31);
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Sll(2, 2, 2, c.V0, src);
                                            }
                                        }
                                        {
                                            uint lhs = c.V0;
                                            uint rhs = c.A2;
                                            c.S0 = lhs + rhs;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Add(16, 2, 6, c.S0, lhs, rhs);
                                            }
                                        }
                                        // V1 keeps the slot-0 flags. They are masked with 247 and
                                        // stored only after the five field writes.
                                        c.V1 = memory.ReadU32(c.S0 + 144);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Lw(3, c.S0 + 144, c.V1);
                                        }
                                        c.V0 = 6;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Const(2, c.V0);
                                        }
                                        // This set-up writes +116 = 6 and +120 = 3. State 0's
                                        // set-up writes 0 and 1 to the same fields, and sub-state
                                        // 2 writes 0 and 0.
                                        memory.WriteU32(c.S0 + 116, c.V0);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Sw(2, c.S0 + 116, c.V0);
                                        }
                                        c.V0 = 3;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Const(2, c.V0);
                                        }
                                        memory.WriteU32(c.S0 + 120, c.V0);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Sw(2, c.S0 + 120, c.V0);
                                        }
                                        c.V0 = 8;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Const(2, c.V0);
                                        }
                                        memory.WriteU32(c.S0 + 132, c.V0);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Sw(2, c.S0 + 132, c.V0);
                                        }
                                        c.V0 = 4;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Const(2, c.V0);
                                        }
                                        memory.WriteU32(c.S0 + 136, c.V0);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Sw(2, c.S0 + 136, c.V0);
                                        }
                                        memory.WriteU32(c.S0 + 140, 0);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Sw(0, c.S0 + 140, 0);
                                        }
                                        {
                                            uint src = c.V1;
                                            c.V1 = c.V1 & 247;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Andi(3, 3, (ushort)247, c.V1, src);
                                            }
                                        }
                                        memory.WriteU32(c.S0 + 144, c.V1);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Sw(3, c.S0 + 144, c.V1);
                                        }
                                        // Gives every entry +100 = −(+156), so a step of 511
                                        // yields −511 and a step of −512 yields 512.
                                        while (true)
                                        {
                                            Interrupts.Poll(c, m);
                                            c.V0 = (uint)(short)memory.ReadU16(c.A0 + 116);
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Lh(2, c.A0 + 116, c.V0);
                                            }
                                            {
                                                uint src = c.V0;
                                                c.V1 = c.V0 << (int)((uint)1 & 31);
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Sll(3, 2, 1, c.V1, src);
                                                }
                                            }
                                            {
                                                uint lhs = c.V1;
                                                uint rhs = c.V0;
                                                c.V1 = lhs + rhs;
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                                                }
                                            }
                                            {
                                                uint src = c.V1;
                                                c.V0 = c.V1 << (int)((uint)4 & 31);
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Sll(2, 3, 4, c.V0, src);
                                                }
                                            }
                                            {
                                                uint lhs = c.V0;
                                                uint rhs = c.V1;
                                                c.V0 = lhs - rhs;
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                                                }
                                            }
                                            {
                                                uint src = c.V0;
                                                c.V0 = c.V0 << (int)((uint)2 & 31);
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Sll(2, 2, 2, c.V0, src);
                                                }
                                            }
                                            {
                                                uint lhs = c.V0;
                                                uint rhs = c.A2;
                                                c.S0 = lhs + rhs;
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Add(16, 2, 6, c.S0, lhs, rhs);
                                                }
                                            }
                                            // +156 holds the step derived during the restart from
                                            // +148 shifted right by 5.
                                            c.V0 = memory.ReadU32(c.S0 + 156);
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Lw(2, c.S0 + 156, c.V0);
                                            }
                                            {
                                                uint src = c.S1;
                                                c.S1 = c.S1 + 1;
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Addi(17, 17, 1, c.S1, src);
                                                }
                                            }
                                            {
                                                uint lhs = 0;
                                                uint rhs = c.V0;
                                                // Negation as 0 minus the value on uint. A step of
                                                // −2147483648 would stay unchanged.
                                                c.V0 = lhs - rhs;
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Sub(2, 0, 2, c.V0, lhs, rhs);
                                                }
                                            }
                                            memory.WriteU32(c.S0 + 100, c.V0);
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Sw(2, c.S0 + 100, c.V0);
                                            }
                                            {
                                                uint src = c.S1;
                                                c.V0 = (int)c.S1 < 4 ? 1u : 0u;
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Slti(2, 17, 4, c.V0, src);
                                                }
                                            }
                                            if (c.V0 == 0)
                                            {
                                                break;
                                            }
                                            {
                                                uint src = c.A0;
                                                c.A0 = c.A0 + 4;
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Addi(4, 4, 4, c.A0, src);
                                                }
                                            }
                                        }
                                        {
                                            uint src = c.A0;
                                            c.A0 = c.A0 + 4;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Addi(4, 4, 4, c.A0, src);
                                            }
                                        }
                                        c.A2 = 0;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Move(6, 0, c.A2);
                                        }
                                        clearIndex = false;
                                    }
                                }
                                else if (c.V0 != c.A1)
                                {
                                    c.A2 = 0;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Move(6, 0, c.A2);
                                    }
                                    clearIndex = false;
                                }
                                else
                                {
                                    // Sub-state 2 returns the group to state 0 once flag bit 8 of
                                    // the slot-0 entry is set.
                                    c.A2 = 0;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Move(6, 0, c.A2);
                                    }
                                    // The slot-0 entry is found again from the sign-extended
                                    // halfword at S2+116.
                                    c.V1 = (uint)(short)memory.ReadU16(c.S2 + 116);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lh(3, c.S2 + 116, c.V1);
                                    }
                                    {
                                        uint src = c.V1;
                                        c.V0 = c.V1 << (int)((uint)1 & 31);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Sll(2, 3, 1, c.V0, src);
                                        }
                                    }
                                    {
                                        uint lhs = c.V0;
                                        uint rhs = c.V1;
                                        c.V0 = lhs + rhs;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                                        }
                                    }
                                    {
                                        uint src = c.V0;
                                        c.V1 = c.V0 << (int)((uint)4 & 31);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Sll(3, 2, 4, c.V1, src);
                                        }
                                    }
                                    {
                                        uint lhs = c.V1;
                                        uint rhs = c.V0;
                                        c.V1 = lhs - rhs;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Sub(3, 3, 2, c.V1, lhs, rhs);
                                        }
                                    }
                                    {
                                        uint src = c.V1;
                                        c.V1 = c.V1 << (int)((uint)2 & 31);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Sll(3, 3, 2, c.V1, src);
                                        }
                                    }
                                    c.V0 = 2147876864;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lui(2, c.V0);
                                    }
                                    {
                                        uint src = c.V0;
                                        c.A0 = c.V0 - 22456;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Addi(4, 2, -22456, c.A0, src);
                                        }
                                    }
                                    {
                                        uint lhs = c.V1;
                                        uint rhs = c.A0;
                                        c.S0 = lhs + rhs;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Add(16, 3, 4, c.S0, lhs, rhs);
                                        }
                                    }
                                    c.V0 = memory.ReadU32(c.S0 + 144);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lw(2, c.S0 + 144, c.V0);
                                    }
                                    {
                                        uint src = c.V0;
                                        c.V0 = c.V0 & 8;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Andi(2, 2, (ushort)8, c.V0, src);
                                        }
                                    }
                                    // With bit 8 of the slot-0 flags clear, sub-state 2 repeats on
                                    // the next call and nothing but the A1 copy happens.
                                    if (c.V0 == 0)
                                    {
                                        c.A1 = c.A0;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Move(5, 4, c.A1);
                                        }
                                        clearIndex = false;
                                    }
                                    else
                                    {
                                        c.A1 = c.A0;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Move(5, 4, c.A1);
                                        }
                                        c.S1 = 0;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Move(17, 0, c.S1);
                                        }
                                        c.A0 = c.S2;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Move(4, 18, c.A0);
                                        }
                                        // V1 holds the slot-0 flags while +116 = 0, +120 = 0, +132
                                        // = 4, +136 = 4 and +140 = 0 are written. The flags are
                                        // then masked with 247.
                                        c.V1 = memory.ReadU32(c.S0 + 144);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Lw(3, c.S0 + 144, c.V1);
                                        }
                                        c.V0 = 4;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Const(2, c.V0);
                                        }
                                        memory.WriteU32(c.S0 + 116, 0);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Sw(0, c.S0 + 116, 0);
                                        }
                                        memory.WriteU32(c.S0 + 120, 0);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Sw(0, c.S0 + 120, 0);
                                        }
                                        memory.WriteU32(c.S0 + 132, c.V0);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Sw(2, c.S0 + 132, c.V0);
                                        }
                                        memory.WriteU32(c.S0 + 136, c.V0);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Sw(2, c.S0 + 136, c.V0);
                                        }
                                        memory.WriteU32(c.S0 + 140, 0);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Sw(0, c.S0 + 140, 0);
                                        }
                                        {
                                            uint src = c.V1;
                                            c.V1 = c.V1 & 247;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Andi(3, 3, (ushort)247, c.V1, src);
                                            }
                                        }
                                        memory.WriteU32(c.S0 + 144, c.V1);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Sw(3, c.S0 + 144, c.V1);
                                        }
                                        // Clears +5, +8 and +100 of every entry and masks its
                                        // flags with 223, which removes bit 32 and any bit above
                                        // 128: 300 becomes 12. With bit 32 gone, the loops after
                                        // the dispatch advance each entry's +152 and rewrite its
                                        // +148 again.
                                        while (true)
                                        {
                                            Interrupts.Poll(c, m);
                                            c.V0 = (uint)(short)memory.ReadU16(c.A0 + 116);
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Lh(2, c.A0 + 116, c.V0);
                                            }
                                            {
                                                uint src = c.V0;
                                                c.V1 = c.V0 << (int)((uint)1 & 31);
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Sll(3, 2, 1, c.V1, src);
                                                }
                                            }
                                            {
                                                uint lhs = c.V1;
                                                uint rhs = c.V0;
                                                c.V1 = lhs + rhs;
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                                                }
                                            }
                                            {
                                                uint src = c.V1;
                                                c.V0 = c.V1 << (int)((uint)4 & 31);
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Sll(2, 3, 4, c.V0, src);
                                                }
                                            }
                                            {
                                                uint lhs = c.V0;
                                                uint rhs = c.V1;
                                                c.V0 = lhs - rhs;
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                                                }
                                            }
                                            {
                                                uint src = c.V0;
                                                c.V0 = c.V0 << (int)((uint)2 & 31);
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Sll(2, 2, 2, c.V0, src);
                                                }
                                            }
                                            {
                                                uint lhs = c.V0;
                                                uint rhs = c.A1;
                                                c.S0 = lhs + rhs;
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Add(16, 2, 5, c.S0, lhs, rhs);
                                                }
                                            }
                                            // V0 keeps the flags read before the byte writes. They
                                            // are stored masked with 223 afterwards.
                                            c.V0 = memory.ReadU32(c.S0 + 144);
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Lw(2, c.S0 + 144, c.V0);
                                            }
                                            {
                                                uint src = c.S1;
                                                c.S1 = c.S1 + 1;
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Addi(17, 17, 1, c.S1, src);
                                                }
                                            }
                                            memory.WriteU8(c.S0 + 5, (byte)(0));
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.InvalidateMem(c.S0 + 5, 0);
                                            }
                                            memory.WriteU8(c.S0 + 8, (byte)(0));
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.InvalidateMem(c.S0 + 8, 0);
                                            }
                                            memory.WriteU32(c.S0 + 100, 0);
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Sw(0, c.S0 + 100, 0);
                                            }
                                            {
                                                uint src = c.V0;
                                                c.V0 = c.V0 & 223;
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Andi(2, 2, (ushort)223, c.V0, src);
                                                }
                                            }
                                            memory.WriteU32(c.S0 + 144, c.V0);
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Sw(2, c.S0 + 144, c.V0);
                                            }
                                            {
                                                uint src = c.S1;
                                                c.V0 = (int)c.S1 < 4 ? 1u : 0u;
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Slti(2, 17, 4, c.V0, src);
                                                }
                                            }
                                            if (c.V0 == 0)
                                            {
                                                break;
                                            }
                                            {
                                                uint src = c.A0;
                                                c.A0 = c.A0 + 4;
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Addi(4, 4, 4, c.A0, src);
                                                }
                                            }
                                        }
                                        {
                                            uint src = c.A0;
                                            c.A0 = c.A0 + 4;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Addi(4, 4, 4, c.A0, src);
                                            }
                                        }
                                        // V1 takes the slot-2 index, sign-extended, so the entry
                                        // whose word +164 feeds S2+136 can be located.
                                        c.V1 = (uint)(short)memory.ReadU16(c.S2 + 124);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Lh(3, c.S2 + 124, c.V1);
                                        }
                                        // State and sub-state both return to 0, so the next call
                                        // runs state 0's two countdowns.
                                        memory.WriteU8(c.S2 + 5, (byte)(0));
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.InvalidateMem(c.S2 + 5, 0);
                                        }
                                        memory.WriteU8(c.S2 + 8, (byte)(0));
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.InvalidateMem(c.S2 + 8, 0);
                                        }
                                        {
                                            uint src = c.V1;
                                            c.V0 = c.V1 << (int)((uint)1 & 31);
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Sll(2, 3, 1, c.V0, src);
                                            }
                                        }
                                        {
                                            uint lhs = c.V0;
                                            uint rhs = c.V1;
                                            c.V0 = lhs + rhs;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                                            }
                                        }
                                        {
                                            uint src = c.V0;
                                            c.V1 = c.V0 << (int)((uint)4 & 31);
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Sll(3, 2, 4, c.V1, src);
                                            }
                                        }
                                        {
                                            uint lhs = c.V1;
                                            uint rhs = c.V0;
                                            c.V1 = lhs - rhs;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Sub(3, 3, 2, c.V1, lhs, rhs);
                                            }
                                        }
                                        {
                                            uint src = c.V1;
                                            c.V1 = c.V1 << (int)((uint)2 & 31);
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Sll(3, 3, 2, c.V1, src);
                                            }
                                        }
                                        c.V0 = 2147876864;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Lui(2, c.V0);
                                        }
                                        {
                                            uint src = c.V0;
                                            c.V0 = c.V0 - 22456;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Addi(2, 2, -22456, c.V0, src);
                                            }
                                        }
                                        {
                                            uint lhs = c.V1;
                                            uint rhs = c.V0;
                                            c.S0 = lhs + rhs;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Add(16, 3, 2, c.S0, lhs, rhs);
                                            }
                                        }
                                        // Word +164 of the slot-2 entry goes to S2+136 through
                                        // storeTimer. With 5, state 0 decrements it on five calls,
                                        // and the start test runs on the sixth.
                                        c.V0 = memory.ReadU32(c.S0 + 164);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Lw(2, c.S0 + 164, c.V0);
                                        }
                                        storeTimer = true;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // State 1 moves each entry through its own sub-state byte at +8.
                            // Sub-state 0 counts +124 down, sub-state 1 steps +148 by +156 for 63
                            // calls, and sub-state 2 holds. The group finishes when the slot-3
                            // entry is found in sub-state 2.
                            c.V0 = 2;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(2, c.V0);
                            }
                            c.S1 = 0;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Move(17, 0, c.S1);
                            }
                            c.V0 = 2147876864;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lui(2, c.V0);
                            }
                            {
                                uint src = c.V0;
                                c.A1 = c.V0 - 22456;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Addi(5, 2, -22456, c.A1, src);
                                }
                            }
                            {
                                uint src = c.S1;
                                // V0 = S1 × 4, the byte offset of the current slot word. It is
                                // recomputed at the end of each pass because V0 is reused inside
                                // the body.
                                c.V0 = c.S1 << (int)((uint)2 & 31);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sll(2, 17, 2, c.V0, src);
                                }
                            }
                            while (true)
                            {
                                Interrupts.Poll(c, m);
                                {
                                    uint lhs = c.S2;
                                    uint rhs = c.V0;
                                    c.V0 = lhs + rhs;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Add(2, 18, 2, c.V0, lhs, rhs);
                                    }
                                }
                                // address2 = S2 + 4 × S1 + 116, the halfword index of this pass's
                                // entry.
                                uint address2 = c.V0 + 116;
                                c.V0 = (uint)(short)memory.ReadU16(address2);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lh(2, address2, c.V0);
                                }
                                {
                                    uint src = c.V0;
                                    c.V1 = c.V0 << (int)((uint)1 & 31);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sll(3, 2, 1, c.V1, src);
                                    }
                                }
                                {
                                    uint lhs = c.V1;
                                    uint rhs = c.V0;
                                    c.V1 = lhs + rhs;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                                    }
                                }
                                {
                                    uint src = c.V1;
                                    c.V0 = c.V1 << (int)((uint)4 & 31);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sll(2, 3, 4, c.V0, src);
                                    }
                                }
                                {
                                    uint lhs = c.V0;
                                    uint rhs = c.V1;
                                    c.V0 = lhs - rhs;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                                    }
                                }
                                {
                                    uint src = c.V0;
                                    c.V0 = c.V0 << (int)((uint)2 & 31);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sll(2, 2, 2, c.V0, src);
                                    }
                                }
                                {
                                    uint lhs = c.V0;
                                    uint rhs = c.A1;
                                    c.S0 = lhs + rhs;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Add(16, 2, 5, c.S0, lhs, rhs);
                                    }
                                }
                                // The entry's sub-state: 0 goes to the countdown branch at the
                                // bottom, 1 to the stepping branch, 2 to the hold-or-finish
                                // branch, and 3 or more changes nothing.
                                c.V1 = memory.ReadU8(c.S0 + 8);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Invalidate(3);
                                }
                                // advance controls the shared S1 increment at the end of the pass.
                                // The one branch that clears it has already incremented S1 itself,
                                // so S1 grows by one per pass either way.
                                bool advance = true;
                                if (c.V1 != 0)
                                {
                                    c.V0 = 1;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Const(2, c.V0);
                                    }
                                    if (c.V1 != c.V0)
                                    {
                                        c.V0 = 2;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Const(2, c.V0);
                                        }
                                        // Sub-state 3 or higher: nothing changes for this entry.
                                        if (c.V1 != c.V0)
                                        {
                                            c.V0 = 3;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Const(2, c.V0);
                                            }
                                        }
                                        else
                                        {
                                            c.V0 = 3;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Const(2, c.V0);
                                            }
                                            // Entries in slots 0 to 2 that reach sub-state 2 wait.
                                            // Only the slot-3 entry (S1 == 3) in sub-state 2
                                            // finishes the group, and because slots are visited in
                                            // order this happens at the end of a full pass.
                                            if (c.S1 != c.V0)
                                            {
                                                {
                                                    uint src = c.S1;
                                                    c.S1 = c.S1 + 1;
                                                    if (Pgxp.CpuTracking)
                                                    {
                                                        PgxpCpu.Addi(17, 17, 1, c.S1, src);
                                                    }
                                                }
                                                advance = false;
                                            }
                                            else
                                            {
                                                {
                                                    // S1 becomes 4 and is then reset to 0 as the counter
                                                    // of the clearing loop.
                                                    uint src = c.S1;
                                                    c.S1 = c.S1 + 1;
                                                    if (Pgxp.CpuTracking)
                                                    {
                                                        PgxpCpu.Addi(17, 17, 1, c.S1, src);
                                                    }
                                                }
                                                // The finish reads the slot-2 index, sign-extended,
                                                // to locate the entry whose +168 reloads S2+132.
                                                c.V0 = (uint)(short)memory.ReadU16(c.S2 + 124);
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Lh(2, c.S2 + 124, c.V0);
                                                }
                                                c.S1 = 0;
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Move(17, 0, c.S1);
                                                }
                                                {
                                                    uint src = c.V0;
                                                    c.V1 = c.V0 << (int)((uint)1 & 31);
                                                    if (Pgxp.CpuTracking)
                                                    {
                                                        PgxpCpu.Sll(3, 2, 1, c.V1, src);
                                                    }
                                                }
                                                {
                                                    uint lhs = c.V1;
                                                    uint rhs = c.V0;
                                                    c.V1 = lhs + rhs;
                                                    if (Pgxp.CpuTracking)
                                                    {
                                                        PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                                                    }
                                                }
                                                {
                                                    uint src = c.V1;
                                                    c.V0 = c.V1 << (int)((uint)4 & 31);
                                                    if (Pgxp.CpuTracking)
                                                    {
                                                        PgxpCpu.Sll(2, 3, 4, c.V0, src);
                                                    }
                                                }
                                                {
                                                    uint lhs = c.V0;
                                                    uint rhs = c.V1;
                                                    c.V0 = lhs - rhs;
                                                    if (Pgxp.CpuTracking)
                                                    {
                                                        PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                                                    }
                                                }
                                                {
                                                    uint src = c.V0;
                                                    c.V0 = c.V0 << (int)((uint)2 & 31);
                                                    if (Pgxp.CpuTracking)
                                                    {
                                                        PgxpCpu.Sll(2, 2, 2, c.V0, src);
                                                    }
                                                }
                                                {
                                                    uint lhs = c.V0;
                                                    uint rhs = c.A1;
                                                    c.S0 = lhs + rhs;
                                                    if (Pgxp.CpuTracking)
                                                    {
                                                        PgxpCpu.Add(16, 2, 5, c.S0, lhs, rhs);
                                                    }
                                                }
                                                // Word +168 of the slot-2 entry reloads S2+132, the
                                                // same value state 0 uses when that countdown
                                                // expires. State 0's restart test therefore starts a
                                                // fresh wait.
                                                c.V0 = memory.ReadU32(c.S0 + 168);
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Lw(2, c.S0 + 168, c.V0);
                                                }
                                                c.A0 = c.S2;
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Move(4, 18, c.A0);
                                                }
                                                memory.WriteU8(c.S2 + 5, (byte)(0));
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.InvalidateMem(c.S2 + 5, 0);
                                                }
                                                memory.WriteU32(c.S2 + 132, c.V0);
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Sw(2, c.S2 + 132, c.V0);
                                                }
                                                // Clears +5, +8 and flag bit 32 (mask 223) on all
                                                // four entries. The loop leaves S1 = 4, the shared
                                                // increment then makes it 5, and the outer loop ends
                                                // as well.
                                                while (true)
                                                {
                                                    Interrupts.Poll(c, m);
                                                    c.V0 = (uint)(short)memory.ReadU16(c.A0 + 116);
                                                    if (Pgxp.CpuTracking)
                                                    {
                                                        PgxpCpu.Lh(2, c.A0 + 116, c.V0);
                                                    }
                                                    {
                                                        uint src = c.V0;
                                                        c.V1 = c.V0 << (int)((uint)1 & 31);
                                                        if (Pgxp.CpuTracking)
                                                        {
                                                            PgxpCpu.Sll(3, 2, 1, c.V1, src);
                                                        }
                                                    }
                                                    {
                                                        uint lhs = c.V1;
                                                        uint rhs = c.V0;
                                                        c.V1 = lhs + rhs;
                                                        if (Pgxp.CpuTracking)
                                                        {
                                                            PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                                                        }
                                                    }
                                                    {
                                                        uint src = c.V1;
                                                        c.V0 = c.V1 << (int)((uint)4 & 31);
                                                        if (Pgxp.CpuTracking)
                                                        {
                                                            PgxpCpu.Sll(2, 3, 4, c.V0, src);
                                                        }
                                                    }
                                                    {
                                                        uint lhs = c.V0;
                                                        uint rhs = c.V1;
                                                        c.V0 = lhs - rhs;
                                                        if (Pgxp.CpuTracking)
                                                        {
                                                            PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                                                        }
                                                    }
                                                    {
                                                        uint src = c.V0;
                                                        c.V0 = c.V0 << (int)((uint)2 & 31);
                                                        if (Pgxp.CpuTracking)
                                                        {
                                                            PgxpCpu.Sll(2, 2, 2, c.V0, src);
                                                        }
                                                    }
                                                    {
                                                        uint lhs = c.V0;
                                                        uint rhs = c.A1;
                                                        c.S0 = lhs + rhs;
                                                        if (Pgxp.CpuTracking)
                                                        {
                                                            PgxpCpu.Add(16, 2, 5, c.S0, lhs, rhs);
                                                        }
                                                    }
                                                    c.V0 = memory.ReadU32(c.S0 + 144);
                                                    if (Pgxp.CpuTracking)
                                                    {
                                                        PgxpCpu.Lw(2, c.S0 + 144, c.V0);
                                                    }
                                                    {
                                                        uint src = c.S1;
                                                        c.S1 = c.S1 + 1;
                                                        if (Pgxp.CpuTracking)
                                                        {
                                                            PgxpCpu.Addi(17, 17, 1, c.S1, src);
                                                        }
                                                    }
                                                    memory.WriteU8(c.S0 + 5, (byte)(0));
                                                    if (Pgxp.CpuTracking)
                                                    {
                                                        PgxpCpu.InvalidateMem(c.S0 + 5, 0);
                                                    }
                                                    memory.WriteU8(c.S0 + 8, (byte)(0));
                                                    if (Pgxp.CpuTracking)
                                                    {
                                                        PgxpCpu.InvalidateMem(c.S0 + 8, 0);
                                                    }
                                                    {
                                                        uint src = c.V0;
                                                        c.V0 = c.V0 & 223;
                                                        if (Pgxp.CpuTracking)
                                                        {
                                                            PgxpCpu.Andi(2, 2, (ushort)223, c.V0, src);
                                                        }
                                                    }
                                                    memory.WriteU32(c.S0 + 144, c.V0);
                                                    if (Pgxp.CpuTracking)
                                                    {
                                                        PgxpCpu.Sw(2, c.S0 + 144, c.V0);
                                                    }
                                                    {
                                                        uint src = c.S1;
                                                        c.V0 = (int)c.S1 < 4 ? 1u : 0u;
                                                        if (Pgxp.CpuTracking)
                                                        {
                                                            PgxpCpu.Slti(2, 17, 4, c.V0, src);
                                                        }
                                                    }
                                                    if (c.V0 == 0)
                                                    {
                                                        break;
                                                    }
                                                    {
                                                        uint src = c.A0;
                                                        c.A0 = c.A0 + 4;
                                                        if (Pgxp.CpuTracking)
                                                        {
                                                            PgxpCpu.Addi(4, 4, 4, c.A0, src);
                                                        }
                                                    }
                                                }
                                                {
                                                    uint src = c.A0;
                                                    c.A0 = c.A0 + 4;
                                                    if (Pgxp.CpuTracking)
                                                    {
                                                        PgxpCpu.Addi(4, 4, 4, c.A0, src);
                                                    }
                                                }
                                                // Byte S2+6 becomes 1 (from A2) when bit 16 of the
                                                // slot-0 flags is set, and 0 otherwise. State 0's
                                                // restart decision and its start test both read this
                                                // byte.
                                                c.V0 = (uint)(short)memory.ReadU16(c.S2 + 116);
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Lh(2, c.S2 + 116, c.V0);
                                                }
                                                {
                                                    uint src = c.V0;
                                                    c.V1 = c.V0 << (int)((uint)1 & 31);
                                                    if (Pgxp.CpuTracking)
                                                    {
                                                        PgxpCpu.Sll(3, 2, 1, c.V1, src);
                                                    }
                                                }
                                                {
                                                    uint lhs = c.V1;
                                                    uint rhs = c.V0;
                                                    c.V1 = lhs + rhs;
                                                    if (Pgxp.CpuTracking)
                                                    {
                                                        PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                                                    }
                                                }
                                                {
                                                    uint src = c.V1;
                                                    c.V0 = c.V1 << (int)((uint)4 & 31);
                                                    if (Pgxp.CpuTracking)
                                                    {
                                                        PgxpCpu.Sll(2, 3, 4, c.V0, src);
                                                    }
                                                }
                                                {
                                                    uint lhs = c.V0;
                                                    uint rhs = c.V1;
                                                    c.V0 = lhs - rhs;
                                                    if (Pgxp.CpuTracking)
                                                    {
                                                        PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                                                    }
                                                }
                                                {
                                                    uint src = c.V0;
                                                    c.V0 = c.V0 << (int)((uint)2 & 31);
                                                    if (Pgxp.CpuTracking)
                                                    {
                                                        PgxpCpu.Sll(2, 2, 2, c.V0, src);
                                                    }
                                                }
                                                {
                                                    uint lhs = c.V0;
                                                    uint rhs = c.A1;
                                                    c.S0 = lhs + rhs;
                                                    if (Pgxp.CpuTracking)
                                                    {
                                                        PgxpCpu.Add(16, 2, 5, c.S0, lhs, rhs);
                                                    }
                                                }
                                                c.V0 = memory.ReadU32(c.S0 + 144);
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Lw(2, c.S0 + 144, c.V0);
                                                }
                                                {
                                                    uint src = c.V0;
                                                    c.V0 = c.V0 & 16;
                                                    if (Pgxp.CpuTracking)
                                                    {
                                                        PgxpCpu.Andi(2, 2, (ushort)16, c.V0, src);
                                                    }
                                                }
                                                if (c.V0 != 0)
                                                {
                                                    memory.WriteU8(c.S2 + 6, (byte)(c.A2));
                                                    if (Pgxp.CpuTracking)
                                                    {
                                                        PgxpCpu.InvalidateMem(c.S2 + 6, c.A2);
                                                    }
                                                }
                                                else
                                                {
                                                    memory.WriteU8(c.S2 + 6, (byte)(0));
                                                    if (Pgxp.CpuTracking)
                                                    {
                                                        PgxpCpu.InvalidateMem(c.S2 + 6, 0);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Sub-state 1 subtracts +156 from +148 on each call and
                                        // toggles bit 16 when that carries +148 strictly across
                                        // zero.
                                        c.V0 = 2;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Const(2, c.V0);
                                        }
                                        // A0 keeps the old +148 for the sign comparison after the
                                        // store, and V0 takes the step +156.
                                        c.A0 = memory.ReadU32(c.S0 + 148);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Lw(4, c.S0 + 148, c.A0);
                                        }
                                        c.V0 = memory.ReadU32(c.S0 + 156);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Lw(2, c.S0 + 156, c.V0);
                                        }
                                        {
                                            uint lhs = c.A0;
                                            uint rhs = c.V0;
                                            c.V0 = lhs - rhs;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Sub(2, 4, 2, c.V0, lhs, rhs);
                                            }
                                        }
                                        // flip is true when the old +148 was negative and the new
                                        // value is positive, or the old value was positive and the
                                        // new one is negative. Landing on or leaving exactly zero
                                        // does not count. Old 100 minus 150 gives −50 and flips;
                                        // old −10 minus −30 gives 20 and flips; old 0 minus 5
                                        // gives −5 and does not.
                                        bool flip;
                                        if ((int)c.V0 >= 0)
                                        {
                                            memory.WriteU32(c.S0 + 148, c.V0);
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Sw(2, c.S0 + 148, c.V0);
                                            }
                                            flip = (int)c.V0 > 0 && (int)c.A0 < 0;
                                        }
                                        else
                                        {
                                            memory.WriteU32(c.S0 + 148, c.V0);
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Sw(2, c.S0 + 148, c.V0);
                                            }
                                            flip = (int)c.A0 > 0;
                                        }
                                        if (flip)
                                        {
                                            c.V0 = memory.ReadU32(c.S0 + 144);
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Lw(2, c.S0 + 144, c.V0);
                                            }
                                            {
                                                uint src = c.V0;
                                                // XOR with 16 toggles bit 16. That bit sets the sign
                                                // of the 16383 offset in the restart and in the +96
                                                // loop, and whether the halfword from func_8001468C
                                                // is stored as positive or negative.
                                                c.V0 = c.V0 ^ 16;
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Ori(2, 2, (ushort)16, c.V0, src);
                                                }
                                            }
                                            memory.WriteU32(c.S0 + 144, c.V0);
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Sw(2, c.S0 + 144, c.V0);
                                            }
                                        }
                                        // +124 counts the calls left in sub-state 1. With the 63
                                        // stored on leaving sub-state 0, the entry steps on 63
                                        // calls and moves to sub-state 2 on the 63rd.
                                        c.V0 = memory.ReadU32(c.S0 + 124);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Lw(2, c.S0 + 124, c.V0);
                                        }
                                        {
                                            uint src = c.V0;
                                            c.V0 = c.V0 - 1;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Addi(2, 2, -1, c.V0, src);
                                            }
                                        }
                                        if (c.V0 != 0)
                                        {
                                            memory.WriteU32(c.S0 + 124, c.V0);
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Sw(2, c.S0 + 124, c.V0);
                                            }
                                        }
                                        else
                                        {
                                            memory.WriteU32(c.S0 + 124, c.V0);
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Sw(2, c.S0 + 124, c.V0);
                                            }
                                            c.V0 = 2;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Const(2, c.V0);
                                            }
                                            // Only the call that brings +124 to exactly zero moves
                                            // the entry to sub-state 2, and +124 is left at 0.
                                            memory.WriteU8(c.S0 + 8, (byte)(c.V0));
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.InvalidateMem(c.S0 + 8, c.V0);
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // Sub-state 0 decrements a nonzero +124. On the call that
                                    // finds it already zero, the entry moves to sub-state 1 and
                                    // +124 is reloaded.
                                    c.V0 = 1;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Const(2, c.V0);
                                    }
                                    c.V0 = memory.ReadU32(c.S0 + 124);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lw(2, c.S0 + 124, c.V0);
                                    }
                                    if (c.V0 != 0)
                                    {
                                        {
                                            uint src = c.V0;
                                            c.V0 = c.V0 - 1;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Addi(2, 2, -1, c.V0, src);
                                            }
                                        }
                                        memory.WriteU32(c.S0 + 124, c.V0);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Sw(2, c.S0 + 124, c.V0);
                                        }
                                    }
                                    else
                                    {
                                        {
                                            uint src = c.V0;
                                            c.V0 = c.V0 - 1;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Addi(2, 2, -1, c.V0, src);
                                            }
                                        }
                                        // 63 is the number of calls the entry then spends stepping
                                        // in sub-state 1.
                                        c.V0 = 63;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Const(2, c.V0);
                                        }
                                        // A2 still holds the 1 loaded before the state tests, so
                                        // +8 becomes 1.
                                        memory.WriteU8(c.S0 + 8, (byte)(c.A2));
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.InvalidateMem(c.S0 + 8, c.A2);
                                        }
                                        memory.WriteU32(c.S0 + 124, c.V0);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Sw(2, c.S0 + 124, c.V0);
                                        }
                                    }
                                }
                                // S1 moves to the next slot unless the sub-state 2 branch already
                                // did so.
                                if (advance)
                                {
                                    uint src = c.S1;
                                    c.S1 = c.S1 + 1;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Addi(17, 17, 1, c.S1, src);
                                    }
                                }
                                {
                                    uint src = c.S1;
                                    c.V0 = (int)c.S1 < 4 ? 1u : 0u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Slti(2, 17, 4, c.V0, src);
                                    }
                                }
                                // The loop stops once S1 is 4, or 5 after a finish, having visited
                                // each slot at most once.
                                if (c.V0 == 0)
                                {
                                    break;
                                }
                                {
                                    uint src = c.S1;
                                    c.V0 = c.S1 << (int)((uint)2 & 31);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sll(2, 17, 2, c.V0, src);
                                    }
                                }
                            }
                            {
                                uint src = c.S1;
                                c.V0 = c.S1 << (int)((uint)2 & 31);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sll(2, 17, 2, c.V0, src);
                                }
                            }
                            // A2 is zeroed for the counting loop after the dispatch, so clearIndex
                            // is turned off.
                            c.A2 = 0;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Move(6, 0, c.A2);
                            }
                            clearIndex = false;
                        }
                    }
                    // Writes V0 to S2+136 for the two branches that asked for it: state 0's
                    // decremented countdown, or word +164 when state 2 sub-state 2 returns to
                    // state 0.
                    if (storeTimer)
                    {
                        memory.WriteU32(c.S2 + 136, c.V0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sw(2, c.S2 + 136, c.V0);
                        }
                    }
                    // Some paths arrive with A2 still 1, such as state 0 with no start or state 2
                    // with bit 8 clear, so A2 is zeroed here for the loop below.
                    if (clearIndex)
                    {
                        c.A2 = 0;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(6, 0, c.A2);
                        }
                    }
                    // T0 keeps the table base, and A1 walks the slot words from S2. Both loops
                    // after the dispatch use them.
                    c.V0 = 2147876864;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(2, c.V0);
                    }
                    {
                        uint src = c.V0;
                        c.V0 = c.V0 - 22456;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(2, 2, -22456, c.V0, src);
                        }
                    }
                    c.T0 = c.V0;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(8, 2, c.T0);
                    }
                    // A0 takes the slot-2 index as a whole word at S2+124. The dispatch read it as
                    // a sign-extended halfword.
                    c.A0 = memory.ReadU32(c.S2 + 124);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(4, c.S2 + 124, c.A0);
                    }
                    c.A1 = c.S2;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(5, 18, c.A1);
                    }
                    {
                        uint src = c.A0;
                        c.V1 = c.A0 << (int)((uint)1 & 31);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sll(3, 4, 1, c.V1, src);
                        }
                    }
                    {
                        uint lhs = c.V1;
                        uint rhs = c.A0;
                        c.V1 = lhs + rhs;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Add(3, 3, 4, c.V1, lhs, rhs);
                        }
                    }
                    {
                        uint src = c.V1;
                        c.V0 = c.V1 << (int)((uint)4 & 31);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sll(2, 3, 4, c.V0, src);
                        }
                    }
                    {
                        uint lhs = c.V0;
                        uint rhs = c.V1;
                        c.V0 = lhs - rhs;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                        }
                    }
                    {
                        uint src = c.V0;
                        c.V0 = c.V0 << (int)((uint)2 & 31);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sll(2, 2, 2, c.V0, src);
                        }
                    }
                    {
                        uint lhs = c.V0;
                        uint rhs = c.T0;
                        c.V1 = lhs + rhs;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Add(3, 2, 8, c.V1, lhs, rhs);
                        }
                    }
                    // A3 = word +160 of the slot-2 entry, the amount added to +152 of every entry
                    // whose bit 32 is clear.
                    c.A3 = memory.ReadU32(c.V1 + 160);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(7, c.V1 + 160, c.A3);
                    }
                    // Counts A2 from 0 to 4 over the slot words at A1 + 116, each read as a whole
                    // word. An entry with flag bit 32 clear has A3 added to +152; entries with the
                    // bit set are skipped.
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        c.A0 = memory.ReadU32(c.A1 + 116);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(4, c.A1 + 116, c.A0);
                        }
                        {
                            uint src = c.A0;
                            c.V0 = c.A0 << (int)((uint)1 & 31);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sll(2, 4, 1, c.V0, src);
                            }
                        }
                        {
                            uint lhs = c.V0;
                            uint rhs = c.A0;
                            c.V0 = lhs + rhs;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Add(2, 2, 4, c.V0, lhs, rhs);
                            }
                        }
                        {
                            uint src = c.V0;
                            c.V1 = c.V0 << (int)((uint)4 & 31);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sll(3, 2, 4, c.V1, src);
                            }
                        }
                        {
                            uint lhs = c.V1;
                            uint rhs = c.V0;
                            c.V1 = lhs - rhs;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sub(3, 3, 2, c.V1, lhs, rhs);
                            }
                        }
                        {
                            uint src = c.V1;
                            c.V1 = c.V1 << (int)((uint)2 & 31);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sll(3, 3, 2, c.V1, src);
                            }
                        }
                        {
                            uint lhs = c.V1;
                            uint rhs = c.T0;
                            c.V1 = lhs + rhs;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Add(3, 3, 8, c.V1, lhs, rhs);
                            }
                        }
                        c.V0 = memory.ReadU32(c.V1 + 144);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(2, c.V1 + 144, c.V0);
                        }
                        {
                            uint src = c.V0;
                            c.V0 = c.V0 & 32;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Andi(2, 2, (ushort)32, c.V0, src);
                            }
                        }
                        if (c.V0 == 0)
                        {
                            // +152 grows by A3 on each call while bit 32 is clear, so 1000 with A3
                            // = 256 becomes 1256. The addition wraps silently at the uint limit.
                            c.V0 = memory.ReadU32(c.V1 + 152);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(2, c.V1 + 152, c.V0);
                            }
                            {
                                uint lhs = c.V0;
                                uint rhs = c.A3;
                                c.V0 = lhs + rhs;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Add(2, 2, 7, c.V0, lhs, rhs);
                                }
                            }
                            memory.WriteU32(c.V1 + 152, c.V0);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(2, c.V1 + 152, c.V0);
                            }
                        }
                        {
                            uint src = c.A2;
                            // A2 starts at 0 on every path into this loop, so it makes exactly
                            // four passes.
                            c.A2 = c.A2 + 1;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(6, 6, 1, c.A2, src);
                            }
                        }
                        {
                            uint src = c.A2;
                            c.V0 = (int)c.A2 < 4 ? 1u : 0u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Slti(2, 6, 4, c.V0, src);
                            }
                        }
                        if (c.V0 == 0)
                        {
                            break;
                        }
                        {
                            uint src = c.A1;
                            c.A1 = c.A1 + 4;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(5, 5, 4, c.A1, src);
                            }
                        }
                    }
                    {
                        uint src = c.A1;
                        c.A1 = c.A1 + 4;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(5, 5, 4, c.A1, src);
                        }
                    }
                    // S3 counts entries, S4 keeps the table base, and S1 walks the slot words. The
                    // body reads these after calling func_8001468C without recomputing them, so
                    // the call must leave them unchanged.
                    c.S3 = 0;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(19, 0, c.S3);
                    }
                    c.V0 = 2147876864;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(2, c.V0);
                    }
                    {
                        uint src = c.V0;
                        c.S4 = c.V0 - 22456;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(20, 2, -22456, c.S4, src);
                        }
                    }
                    // S1 starts at S2 and grows by 4 per pass. The index at S1 + 116 is read as a
                    // whole word.
                    c.S1 = c.S2;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(17, 18, c.S1);
                    }
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        c.V0 = memory.ReadU32(c.S1 + 116);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(2, c.S1 + 116, c.V0);
                        }
                        {
                            uint src = c.V0;
                            c.V1 = c.V0 << (int)((uint)1 & 31);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sll(3, 2, 1, c.V1, src);
                            }
                        }
                        {
                            uint lhs = c.V1;
                            uint rhs = c.V0;
                            c.V1 = lhs + rhs;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                            }
                        }
                        {
                            uint src = c.V1;
                            c.V0 = c.V1 << (int)((uint)4 & 31);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sll(2, 3, 4, c.V0, src);
                            }
                        }
                        {
                            uint lhs = c.V0;
                            uint rhs = c.V1;
                            c.V0 = lhs - rhs;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                            }
                        }
                        {
                            uint src = c.V0;
                            c.V0 = c.V0 << (int)((uint)2 & 31);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sll(2, 2, 2, c.V0, src);
                            }
                        }
                        {
                            uint lhs = c.V0;
                            uint rhs = c.S4;
                            c.S0 = lhs + rhs;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Add(16, 2, 20, c.S0, lhs, rhs);
                            }
                        }
                        c.V0 = memory.ReadU32(c.S0 + 144);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(2, c.S0 + 144, c.V0);
                        }
                        {
                            uint src = c.V0;
                            c.V0 = c.V0 & 32;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Andi(2, 2, (ushort)32, c.V0, src);
                            }
                        }
                        // An entry with bit 32 set only gets A1 loaded. Its +148 keeps whatever
                        // value it had.
                        if (c.V0 != 0)
                        {
                            uint src = c.SP;
                            c.A1 = c.SP + 32;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(5, 29, 32, c.A1, src);
                            }
                        }
                        else
                        {
                            {
                                uint src = c.SP;
                                c.A1 = c.SP + 32;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Addi(5, 29, 32, c.A1, src);
                                }
                            }
                            // func_8001468C gets A0 from +152 and, in A1 and A2, the addresses of
                            // the halfwords at SP+32 and SP+34. Only the halfword at SP+32 is read
                            // back afterwards.
                            c.A0 = memory.ReadU32(c.S0 + 152);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(4, c.S0 + 152, c.A0);
                            }
                            {
                                uint src = c.SP;
                                c.A2 = c.SP + 34;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Addi(6, 29, 34, c.A2, src);
                                }
                            }
                            {
                                uint src = c.A0;
                                // Shifting +152 right by 8 keeps the sign: 1256 gives 4, and −1256
                                // gives −5.
                                c.A0 = (uint)((int)c.A0 >> (int)((uint)8 & 31));
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sra(4, 4, 8, c.A0, src);
                                }
                            }
                            // RA is 2148578448 on entry to func_8001468C. S0 is read right after
                            // the call, so it must come back unchanged.
                            c.RA = 2148578448;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(31, c.RA);
                            }
                            CastlevaniaChronicles_main.func_8001468C(c, m);
                            c.V0 = memory.ReadU32(c.S0 + 144);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(2, c.S0 + 144, c.V0);
                            }
                            {
                                uint src = c.V0;
                                c.V0 = c.V0 & 16;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Andi(2, 2, (ushort)16, c.V0, src);
                                }
                            }
                            // Bit 16 clear: the halfword at SP+32 is made non-negative and written
                            // back, so −300 becomes 300. The write keeps 16 bits, so −32768
                            // negates to 32768 and reads back as −32768.
                            if (c.V0 == 0)
                            {
                                c.V0 = (uint)(short)memory.ReadU16(c.SP + 32);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lh(2, c.SP + 32, c.V0);
                                }
                                if ((int)c.V0 < 0)
                                {
                                    uint lhs = 0;
                                    uint rhs = c.V0;
                                    c.V0 = lhs - rhs;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sub(2, 0, 2, c.V0, lhs, rhs);
                                    }
                                }
                                memory.WriteU16(c.SP + 32, (ushort)(c.V0));
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sh(2, c.SP + 32, c.V0);
                                }
                            }
                            else
                            {
                                // Bit 16 set: the halfword is made non-positive. A positive value
                                // is negated and written back, so 300 becomes −300. Zero or a
                                // negative value is negated only in V0 and nothing is written, so
                                // the stored halfword keeps its sign.
                                c.V0 = (uint)(short)memory.ReadU16(c.SP + 32);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lh(2, c.SP + 32, c.V0);
                                }
                                if ((int)c.V0 <= 0)
                                {
                                    uint lhs = 0;
                                    uint rhs = c.V0;
                                    c.V0 = lhs - rhs;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sub(2, 0, 2, c.V0, lhs, rhs);
                                    }
                                }
                                else
                                {
                                    {
                                        uint lhs = 0;
                                        uint rhs = c.V0;
                                        c.V0 = lhs - rhs;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Sub(2, 0, 2, c.V0, lhs, rhs);
                                        }
                                    }
                                    memory.WriteU16(c.SP + 32, (ushort)(c.V0));
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sh(2, c.SP + 32, c.V0);
                                    }
                                }
                            }
                            // Rereads the halfword after any write-back. This is how the unwritten
                            // cases keep their original value.
                            c.V0 = (uint)(short)memory.ReadU16(c.SP + 32);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lh(2, c.SP + 32, c.V0);
                            }
                            // +148 is the sign-extended halfword, so it lies between −32768 and
                            // 32767. It is −|v| when bit 16 is set and |v| when clear, apart from
                            // −32768.
                            memory.WriteU32(c.S0 + 148, c.V0);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(2, c.S0 + 148, c.V0);
                            }
                        }
                        {
                            uint src = c.S3;
                            c.S3 = c.S3 + 1;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(19, 19, 1, c.S3, src);
                            }
                        }
                        {
                            uint src = c.S3;
                            c.V0 = (int)c.S3 < 4 ? 1u : 0u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Slti(2, 19, 4, c.V0, src);
                            }
                        }
                        if (c.V0 == 0)
                        {
                            break;
                        }
                        {
                            uint src = c.S1;
                            c.S1 = c.S1 + 4;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(17, 17, 4, c.S1, src);
                            }
                        }
                    }
                    {
                        uint src = c.S1;
                        c.S1 = c.S1 + 4;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(17, 17, 4, c.S1, src);
                        }
                    }
                    // func_8010A1B8 is called with A0 = S2 and RA = 2148578552, after each active
                    // entry's +148 has been replaced.
                    c.A0 = c.S2;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(4, 18, c.A0);
                    }
                    c.RA = 2148578552;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }
                    func_8010A1B8(c, m);
                    // A2 counts the four passes, T0 keeps the table base, A3 = 1 is the state
                    // value compared with, and A1 walks the slot words.
                    c.A2 = 0;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(6, 0, c.A2);
                    }
                    c.V0 = 2147876864;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(2, c.V0);
                    }
                    {
                        uint src = c.V0;
                        c.T0 = c.V0 - 22456;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(8, 2, -22456, c.T0, src);
                        }
                    }
                    c.A3 = 1;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(7, c.A3);
                    }
                    c.A1 = c.S2;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(5, 18, c.A1);
                    }
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        c.A0 = memory.ReadU32(c.A1 + 116);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(4, c.A1 + 116, c.A0);
                        }
                        {
                            uint src = c.A0;
                            c.V0 = c.A0 << (int)((uint)1 & 31);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sll(2, 4, 1, c.V0, src);
                            }
                        }
                        {
                            uint lhs = c.V0;
                            uint rhs = c.A0;
                            c.V0 = lhs + rhs;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Add(2, 2, 4, c.V0, lhs, rhs);
                            }
                        }
                        {
                            uint src = c.V0;
                            c.V1 = c.V0 << (int)((uint)4 & 31);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sll(3, 2, 4, c.V1, src);
                            }
                        }
                        {
                            uint lhs = c.V1;
                            uint rhs = c.V0;
                            c.V1 = lhs - rhs;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sub(3, 3, 2, c.V1, lhs, rhs);
                            }
                        }
                        {
                            uint src = c.V1;
                            c.V1 = c.V1 << (int)((uint)2 & 31);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sll(3, 3, 2, c.V1, src);
                            }
                        }
                        {
                            uint lhs = c.V1;
                            uint rhs = c.T0;
                            c.V1 = lhs + rhs;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Add(3, 3, 8, c.V1, lhs, rhs);
                            }
                        }
                        // The state byte S2+5 is read from memory on each pass, so any change made
                        // since the dispatch started is what counts here.
                        c.V0 = memory.ReadU8(c.S2 + 5);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Invalidate(2);
                        }
                        // A0 = +148 of the entry, the value the loop before func_8010A1B8
                        // refreshed for entries with bit 32 clear.
                        c.A0 = memory.ReadU32(c.V1 + 148);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(4, c.V1 + 148, c.A0);
                        }
                        // State 1: +96 = +148 shifted right by 4, keeping the sign, so 1600 gives
                        // 100. In other states, 16383 is first added (bit 16 clear) or subtracted
                        // (bit 16 set). Thus 1600 + 16383 = 17983 gives 1123, and 1600 − 16383 =
                        // −14783 gives −924.
                        if (c.V0 == c.A3)
                        {
                            uint src = c.A0;
                            c.V0 = (uint)((int)c.A0 >> (int)((uint)4 & 31));
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sra(2, 4, 4, c.V0, src);
                            }
                        }
                        else
                        {
                            {
                                uint src = c.A0;
                                c.V0 = (uint)((int)c.A0 >> (int)((uint)4 & 31));
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sra(2, 4, 4, c.V0, src);
                                }
                            }
                            // Bit 16 of the entry's flags picks the sign of the 16383 offset, the
                            // same rule the restart applies to +148.
                            c.V0 = memory.ReadU32(c.V1 + 144);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(2, c.V1 + 144, c.V0);
                            }
                            {
                                uint src = c.V0;
                                c.V0 = c.V0 & 16;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Andi(2, 2, (ushort)16, c.V0, src);
                                }
                            }
                            if (c.V0 == 0)
                            {
                                uint src = c.A0;
                                c.A0 = c.A0 + 16383;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Addi(4, 4, 16383, c.A0, src);
                                }
                            }
                            else
                            {
                                uint src = c.A0;
                                c.A0 = c.A0 - 16383;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Addi(4, 4, -16383, c.A0, src);
                                }
                            }
                            {
                                uint src = c.A0;
                                c.V0 = (uint)((int)c.A0 >> (int)((uint)4 & 31));
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sra(2, 4, 4, c.V0, src);
                                }
                            }
                        }
                        // +96 is written for every entry, whether or not bit 32 is set.
                        memory.WriteU32(c.V1 + 96, c.V0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sw(2, c.V1 + 96, c.V0);
                        }
                        {
                            uint src = c.A2;
                            c.A2 = c.A2 + 1;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(6, 6, 1, c.A2, src);
                            }
                        }
                        {
                            uint src = c.A2;
                            c.V0 = (int)c.A2 < 4 ? 1u : 0u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Slti(2, 6, 4, c.V0, src);
                            }
                        }
                        if (c.V0 == 0)
                        {
                            break;
                        }
                        {
                            uint src = c.A1;
                            c.A1 = c.A1 + 4;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(5, 5, 4, c.A1, src);
                            }
                        }
                    }
                    {
                        uint src = c.A1;
                        c.A1 = c.A1 + 4;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(5, 5, 4, c.A1, src);
                        }
                    }
                    c.A0 = c.S2;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(4, 18, c.A0);
                    }
                    c.RA = 2148578684;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }
                    // The remaining helpers run in a fixed order: func_8010A300, then
                    // func_8010A4BC, then func_8010A774. A0 is set to S2 before each call, so no
                    // call relies on A0 surviving the previous one, and each gets its own RA
                    // value.
                    func_8010A300(c, m);
                    c.A0 = c.S2;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(4, 18, c.A0);
                    }
                    c.RA = 2148578692;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }
                    func_8010A4BC(c, m);
                    c.A0 = c.S2;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(4, 18, c.A0);
                    }
                    c.RA = 2148578700;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }
                    func_8010A774(c, m);
                    // A1 restarts at 0 for the closing loop, just as on the gate-halfword path.
                    c.A1 = 0;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(5, 0, c.A1);
                    }
                }
            }
            // Runs whenever the method did not return early, and marks all four entries.
            if (updateSlots)
            {
                c.V0 = 2147876864;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
                {
                    uint src = c.V0;
                    c.A3 = c.V0 - 22456;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(7, 2, -22456, c.A3, src);
                    }
                }
                // A2 = 255 is the byte stored. A3 keeps the table base, and A0 walks the slot
                // words from S2.
                c.A2 = 255;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(6, c.A2);
                }
                c.A0 = c.S2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(4, 18, c.A0);
                }
                while (true)
                {
                    Interrupts.Poll(c, m);
                    // The slot index is read as a whole word at A0 + 116.
                    c.V0 = memory.ReadU32(c.A0 + 116);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, c.A0 + 116, c.V0);
                    }
                    {
                        uint src = c.A1;
                        // A1 is incremented before the test, so passes run with A1 = 1 to 4: four
                        // writes, ending after slot 3.
                        c.A1 = c.A1 + 1;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(5, 5, 1, c.A1, src);
                        }
                    }
                    {
                        uint src = c.V0;
                        c.V1 = c.V0 << (int)((uint)1 & 31);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sll(3, 2, 1, c.V1, src);
                        }
                    }
                    {
                        uint lhs = c.V1;
                        uint rhs = c.V0;
                        c.V1 = lhs + rhs;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                        }
                    }
                    {
                        uint src = c.V1;
                        c.V0 = c.V1 << (int)((uint)4 & 31);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sll(2, 3, 4, c.V0, src);
                        }
                    }
                    {
                        uint lhs = c.V0;
                        uint rhs = c.V1;
                        c.V0 = lhs - rhs;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                        }
                    }
                    {
                        uint src = c.V0;
                        c.V0 = c.V0 << (int)((uint)2 & 31);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sll(2, 2, 2, c.V0, src);
                        }
                    }
                    {
                        uint lhs = c.V0;
                        uint rhs = c.A3;
                        c.V0 = lhs + rhs;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Add(2, 2, 7, c.V0, lhs, rhs);
                        }
                    }
                    // Byte +2 of the entry becomes 255. If S0 named one of these entries on entry,
                    // this later write replaces the S1 byte stored at the start.
                    memory.WriteU8(c.V0 + 2, (byte)(c.A2));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.V0 + 2, c.A2);
                    }
                    {
                        uint src = c.A1;
                        c.V0 = (int)c.A1 < 4 ? 1u : 0u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Slti(2, 5, 4, c.V0, src);
                        }
                    }
                    // Leaves after the fourth write. A0 is advanced once more after the loop, and
                    // this method does not read it again.
                    if (c.V0 == 0)
                    {
                        break;
                    }
                    {
                        uint src = c.A0;
                        c.A0 = c.A0 + 4;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(4, 4, 4, c.A0, src);
                        }
                    }
                }
                {
                    uint src = c.A0;
                    c.A0 = c.A0 + 4;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(4, 4, 4, c.A0, src);
                    }
                }
            }
            // Restores RA and S4 to S0 from the frame. These loads must stay after every use of S0
            // to S4 above. Restoring S2 any earlier, for instance, would send the slot loops to a
            // different address.
            c.RA = memory.ReadU32(c.SP + 60);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, c.SP + 60, c.RA);
            }
            c.S4 = memory.ReadU32(c.SP + 56);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(20, c.SP + 56, c.S4);
            }
            c.S3 = memory.ReadU32(c.SP + 52);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(19, c.SP + 52, c.S3);
            }
            c.S2 = memory.ReadU32(c.SP + 48);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(18, c.SP + 48, c.S2);
            }
            c.S1 = memory.ReadU32(c.SP + 44);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(17, c.SP + 44, c.S1);
            }
            c.S0 = memory.ReadU32(c.SP + 40);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(16, c.SP + 40, c.S0);
            }
            {
                // SP += 64 releases the frame. It must come after the loads, which address the
                // frame through SP.
                uint src = c.SP;
                c.SP = c.SP + 64;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(29, 29, 64, c.SP, src);
                }
            }
        }
    }
}
