/*
 * Updates a record addressed by S0 according to the value in V1, then restores RA and S0 from the
 * stack frame and releases it. A zero V1 sets three fields of the record. A signed V1 of 49 or
 * more changes only V0. Below 49, a V1 of exactly 8 also bumps a halfword counter. If the low
 * three bits of the word at S0+124 are clear, it stores two offsets built from two calls to
 * func_80014754, marks the first 48-byte entry of an 80-entry table at 0x80112BC0 whose first byte
 * is 255, and passes the record to the routine at 0x80100B48. When Pgxp.CpuTracking is set, each
 * register or memory step is repeated to PgxpCpu using register numbers 2 V0, 3 V1, 4 A0, 5 A1, 6
 * A2, 16 S0, 29 SP and 31 RA.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_ending
    {
        /// <summary>
        /// Takes V1 and S0 as inputs. SP must point at a frame that holds the saved S0 at +16 and
        /// RA at +20, because every path ends by reading them back from there.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801012E0_ending(CpuContext c, IMemory m)
        {
            // The explicit cast requires the IMemory argument to be a PSMemory; any other
            // implementation throws InvalidCastException before any work is done.
            PSMemory e = (PSMemory)m;
            uint sltSource, sltSourceElse;
            // Zero goes straight to the initialization branch at the bottom; every non-zero value
            // is range-tested first.
            if (c.V1 != 0)
            {
                sltSource = c.V1;
                // The comparison is signed, so a value such as 0xFFFFFFFF counts as -1 and falls
                // below 49.
                c.V0 = ((int)c.V1 < 49) ? 1u : 0;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Slti(2, 3, unchecked((short)(49)), c.V0, sltSource);

                // From 49 upward, the only effect is V0 = 8 before the epilogue; no memory is
                // written.
                if (c.V0 == 0)
                {
                    c.V0 = 8;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(2, c.V0);
                }
                else
                {
                    c.V0 = 8;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(2, c.V0);
                    // V0 is loaded with 8 first so it can also serve as the comparison operand;
                    // only V1 equal to 8 bumps the counter.
                    if (c.V1 == c.V0)
                    {
                        c.V0 = e.ReadU16(c.S0 + 84);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lh(2, c.S0 + 84, c.V0);
                        // The halfword at S0+84 is read, incremented and written back; the ushort
                        // cast wraps 0xFFFF to 0.
                        uint counterOld = c.V0;
                        c.V0 += 1;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Addi(2, 2, 1, c.V0, counterOld);
                        e.WriteU16(c.S0 + 84, (ushort)c.V0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sh(2, c.S0 + 84, c.V0);
                    }
                    c.V0 = e.ReadU32(c.S0 + 124);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(2, c.S0 + 124, c.V0);
                    uint flagsRaw = c.V0;
                    // Only the low three bits of the word at S0+124 decide the branch. If any of
                    // them is set, the function leaves 0xD000 in V0 and returns without writing.
                    c.V0 = c.V0 & 7;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Andi(2, 2, 7, c.V0, flagsRaw);
                    if (c.V0 != 0)
                    {
                        uint zero = 0;
                        c.V0 = 0xD000;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Ori(2, 0, 53248, c.V0, zero);
                    }
                    else
                    {
                        uint zero = 0;
                        c.V0 = 0xD000;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Ori(2, 0, 53248, c.V0, zero);
                        // The two base values go to memory at S0+148 and S0+156 and are read back
                        // after each call, because func_80014754 returns its result in V0.
                        e.WriteU32(c.S0 + 148, c.V0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sw(2, c.S0 + 148, c.V0);
                        c.V0 = 0x6500;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(2, c.V0);
                        e.WriteU32(c.S0 + 156, c.V0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sw(2, c.S0 + 156, c.V0);
                        // RA is set to a return address before each call, as the call convention
                        // expects.
                        c.RA = 0x8010134C;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_80014754(c, m);
                        uint firstResult = c.V0;
                        // Result & 3 gives 0 to 3, and subtracting 2 gives -2 to 1 in two's
                        // complement. For example, a result of 5 gives 1, then 0xFFFFFFFF.
                        c.V0 = c.V0 & 3;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Andi(2, 2, 3, c.V0, firstResult);
                        uint firstMasked = c.V0;
                        c.V1 = c.V0 - 2;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Addi(3, 2, unchecked((short)(0 - 2)), c.V1, firstMasked);
                        c.V0 = e.ReadU32(c.S0 + 148);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lw(2, c.S0 + 148, c.V0);
                        uint firstOffset = c.V1;
                        // Shifting that value left 8 gives -512 to 256. In the example, 0xFFFFFF00
                        // added to 0xD000 wraps to 0xCF00. S0+152 therefore ends up as 0xCE00,
                        // 0xCF00, 0xD000 or 0xD100.
                        c.V1 = c.V1 << 8;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sll(3, 3, 8, c.V1, firstOffset);
                        uint firstBase = c.V0;
                        uint firstShifted = c.V1;
                        c.V0 = firstBase + firstShifted;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Add(2, 2, 3, c.V0, firstBase, firstShifted);
                        e.WriteU32(c.S0 + 152, c.V0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sw(2, c.S0 + 152, c.V0);
                        c.RA = 0x80101368;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(31, c.RA);
                        // The second call repeats the same mask, subtract and shift on the 0x6500
                        // base, so S0+160 gets 0x6300, 0x6400, 0x6500 or 0x6600.
                        CastlevaniaChronicles_main.func_80014754(c, m);
                        uint secondResult = c.V0;
                        c.V0 = c.V0 & 3;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Andi(2, 2, 3, c.V0, secondResult);
                        uint secondMasked = c.V0;
                        c.V1 = c.V0 - 2;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Addi(3, 2, unchecked((short)(0 - 2)), c.V1, secondMasked);
                        // A1 is the entry index starting at 0, and A2 holds the terminator byte
                        // 255 that the scan looks for.
                        c.A1 = 0;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Move(5, 0, c.A1);
                        c.A2 = 255;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(6, c.A2);
                        c.V0 = 0x80110000;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lui(2, c.V0);
                        uint tableUpper = c.V0;
                        // 0x80110000 + 0x2BC0 gives 0x80112BC0, the address of entry 0; A0 then
                        // advances by 48 for each entry.
                        c.A0 = c.V0 + 0x2BC0;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Addi(4, 2, 11200, c.A0, tableUpper);
                        c.V0 = e.ReadU32(c.S0 + 156);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lw(2, c.S0 + 156, c.V0);
                        uint secondOffset = c.V1;
                        c.V1 = c.V1 << 8;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sll(3, 3, 8, c.V1, secondOffset);
                        uint secondBase = c.V0;
                        uint secondShifted = c.V1;
                        c.V0 = secondBase + secondShifted;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Add(2, 2, 3, c.V0, secondBase, secondShifted);
                        e.WriteU32(c.S0 + 160, c.V0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sw(2, c.S0 + 160, c.V0);
                        while (true)
                        {
                            // Interrupts are polled on every iteration, so a scan of up to 80
                            // entries still services them.
                            Interrupts.Poll(c,m);
                            c.V0 = e.ReadU8(c.A0);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Invalidate(2);
                            // On a match, A1 keeps the matching index and V0 becomes -1, so the
                            // two differ in the test after the loop.
                            if (c.V0 == c.A2)
                            {
                                c.V0 = 4294967295U;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Const(2, c.V0);
                                break;
                            }
                            c.V0 = 4294967295U;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Const(2, c.V0);
                            uint oldIndex = c.A1;
                            c.A1 = c.A1 + 1;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Addi(5, 5, 1, c.A1, oldIndex);
                            uint newIndex = c.A1;
                            // The index is tested after the increment, so entries 0 to 79 are
                            // examined before giving up.
                            c.V0 = ((int)c.A1 < 80) ? 1u : 0;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Slti(2, 5, unchecked((short)(80)), c.V0, newIndex);
                            if (c.V0 == 0)
                            {
                                uint lastPointer = c.A0;
                                c.A0 = c.A0 + 48;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Addi(4, 4, 48, c.A0, lastPointer);
                                // With no match after 80 entries, both A1 and V0 become -1, which
                                // the test after the loop treats as "nothing found".
                                c.A1 = 4294967295U;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Const(5, c.A1);
                                c.V0 = 4294967295U;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Const(2, c.V0);
                                break;
                            }
                            uint oldPointer = c.A0;
                            c.A0 = c.A0 + 48;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Addi(4, 4, 48, c.A0, oldPointer);
                        }
                        // In that case only V0 is reloaded; the table is not written and the
                        // dispatch is skipped.
                        if (c.A1 == c.V0)
                        {
                            c.V0 = 0x80110000;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Lui(2, c.V0);
                        }
                        else
                        {
                            c.V0 = 0x80110000;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Lui(2, c.V0);
                            uint slotUpper = c.V0;
                            c.V0 = c.V0 + 0x2BC0;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Addi(2, 2, 11200, c.V0, slotUpper);
                            uint slotIndex = c.A1;
                            // The slot address is rebuilt from the index rather than taken from
                            // A0: (index*2 + index) << 4 equals index*48, the scan stride. For
                            // example, index 2 gives 96, so the entry is at 0x80112C20.
                            c.V1 = c.A1 << 1;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Sll(3, 5, 1, c.V1, slotIndex);
                            uint doubledIndex = c.V1;
                            uint indexAgain = c.A1;
                            c.V1 = doubledIndex + indexAgain;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Add(3, 3, 5, c.V1, doubledIndex, indexAgain);
                            uint tripledIndex = c.V1;
                            c.V1 = c.V1 << 4;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Sll(3, 3, 4, c.V1, tripledIndex);
                            uint slotOffset = c.V1;
                            uint tableBase = c.V0;
                            c.V1 = slotOffset + tableBase;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Add(3, 3, 2, c.V1, slotOffset, tableBase);
                            c.V0 = 64;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Const(2, c.V0);
                            // Writing 64 replaces the 255 in that entry's first byte, so a later
                            // scan no longer matches it.
                            e.WriteU8(c.V1, (byte)c.V0);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.InvalidateMem(c.V1, c.V0);
                            // The record pointer goes in A0 as the argument, and RA is set to
                            // 0x80101574 before Dispatcher.Call routes execution to the code at
                            // 0x80100B48.
                            c.A0 = c.S0;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Move(4, 16, c.A0);
                            c.RA = 0x80101574;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Const(31, c.RA);
                            Dispatcher.Call(c, m, 0x80100B48);
                        }
                    }
                }
            }
            else
            {
                sltSourceElse = c.V1;
                c.V0 = ((int)c.V1 < 49) ? 1u : 0;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Slti(2, 3, unchecked((short)(49)), c.V0, sltSourceElse);
                c.V0 = 1;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, c.V0);
                // The zero path skips the counter, the calls and the table. It stores byte 1 at
                // S0+5, word 12 at S0+100 and halfword 192 at S0+86.
                e.WriteU8(c.S0 + 5, (byte)c.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.InvalidateMem(c.S0 + 5, c.V0);
                c.V0 = 12;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, c.V0);
                e.WriteU32(c.S0 + 100, c.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(2, c.S0 + 100, c.V0);
                c.V0 = 192;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, c.V0);
                e.WriteU16(c.S0 + 86, (ushort)c.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sh(2, c.S0 + 86, c.V0);
            }

            // Every path meets here. RA and S0 are read at SP+20 and SP+16 while SP still points
            // at the frame; that is why SP is raised by 24 only after both reads.
            c.RA = e.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(31, c.SP + 20, c.RA);
            c.S0 = e.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(16, c.SP + 16, c.S0);
            uint oldStackPointer = c.SP;
            c.SP = c.SP + 24;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(29, 29, 24, c.SP, oldStackPointer);
        }
    }
}
