/*
 * Runs one update step for the object whose address arrives in A0, branching on a global word at
 * 0x800592F8. func_80102384 builds a 24-byte stack frame and saves S0 and RA. If the word is below
 * 432 it does nothing. At exactly 432 it sets up fields of the object and calls func_80015C88.
 * Above 432 it counts down the object's halfword at +86, and the byte at +5 selects a first or
 * second phase; the second phase periodically sets jittered coordinates, claims a free record in a
 * table at 0x80112BC0 and calls the routine at 0x80100B48. func_80102444_ending is the same
 * epilogue on its own, matching the return address 0x80102444 that is handed to func_80029720.
 */
using System.Diagnostics.CodeAnalysis;
using System.Numerics;
using System.Runtime;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_ending
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80102384(CpuContext c, IMemory memory)
        {
            var s = (PSMemory)memory;
            c.V0 = 0x8006_0000u;
            // Each guarded PGXP call mirrors the register or memory operation just done into
            // precision tracking, so these calls must stay paired with their operations and in the
            // same order.
            if (Pgxp.CpuTracking) Lui(2, c.V0);
            // Loads the global word at 0x80060000 - 0x6D08 = 0x800592F8; the branches below
            // compare it against 432.
            c.V1 = s.ReadU32(c.V0 - 0x6d08u);
            if (Pgxp.CpuTracking) Lw(3, c.V0 - 0x6d08u, c.V1);
            uint oldSp = c.SP;
            // Reserves a 24-byte frame: S0 is saved at +16 and RA at +20, and the epilogue
            // restores both from there.
            c.SP = c.SP - 24u;
            if (Pgxp.CpuTracking) Addi(29, 29, (short)-24, c.SP, oldSp);
            s.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) Sw(16, c.SP + 16u, c.S0);
            // S0 holds the object pointer for the rest of the function, so A0 can be reused as an
            // argument register.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) Move(16, 4, c.S0);
            uint sceneTimer = c.V1;
            // The comparison is signed, so a word with bit 31 set counts as negative and takes the
            // idle path.
            c.V0 = (int)c.V1 < 432 ? 1u : 0u;
            if (Pgxp.CpuTracking) Slti(2, 3, (short)432, c.V0, sceneTimer);
            if (c.V0 != 0u)
            {
                // RA is saved on every path so the shared epilogue can restore it whether or not a
                // call was made.
                s.WriteU32(c.SP + 20u, c.RA);
                if (Pgxp.CpuTracking) Sw(31, c.SP + 20u, c.RA);
            }
            else
            {
                s.WriteU32(c.SP + 20u, c.RA);
                if (Pgxp.CpuTracking) Sw(31, c.SP + 20u, c.RA);
                c.V0 = 432u;
                if (Pgxp.CpuTracking) Const(2, c.V0);
                // The word is known not to be below 432 here, so inequality means it is greater
                // than 432.
                if (c.V1 != c.V0)
                {
                    // A0 is zero for any call made further down this branch, unless it is reloaded
                    // with the object pointer.
                    c.A0 = 0u;
                    if (Pgxp.CpuTracking) Move(4, 0, c.A0);
                    c.V0 = s.ReadU8(c.S0 + 5u);
                    if (Pgxp.CpuTracking) Invalidate(2);
                    // The byte at +5 selects the phase: zero is the first phase, and it is set to
                    // 1 below when the first countdown ends.
                    if (c.V0 == 0u)
                    {
                        c.V0 = s.ReadU16(c.S0 + 86u);
                        if (Pgxp.CpuTracking) Lh(2, c.S0 + 86u, c.V0);
                        // A halfword of zero means the countdown has already run out; the
                        // decrement below is never stored, so nothing changes.
                        if (c.V0 == 0u)
                        {
                            uint idleTimer = c.V0;
                            c.V0 = c.V0 - 1u;
                            if (Pgxp.CpuTracking) Addi(2, 2, (short)-1, c.V0, idleTimer);
                        }
                        else
                        {
                            uint timer = c.V0;
                            c.V0 = c.V0 - 1u;
                            if (Pgxp.CpuTracking) Addi(2, 2, (short)-1, c.V0, timer);
                            // Only the low 16 bits are stored, and the mask below tests exactly
                            // that stored value, so a countdown of 1 becomes 0 and moves to the
                            // next phase.
                            s.WriteU16(c.S0 + 86u, (ushort)c.V0);
                            if (Pgxp.CpuTracking) Sh(2, c.S0 + 86u, c.V0);
                            uint decrementedTimer = c.V0;
                            c.V0 = c.V0 & 65535u;
                            if (Pgxp.CpuTracking) Andi(2, 2, (ushort)65535, c.V0, decrementedTimer);
                            if (c.V0 != 0u)
                            {
                                c.V0 = 24u;
                                if (Pgxp.CpuTracking) Const(2, c.V0);
                            }
                            else
                            {
                                c.V0 = 24u;
                                if (Pgxp.CpuTracking) Const(2, c.V0);
                                // When the countdown ends, the word at +100 becomes 24, the
                                // countdown is reloaded with 128 and the phase byte becomes 1, so
                                // the next calls take the second-phase branch.
                                s.WriteU32(c.S0 + 100u, c.V0);
                                if (Pgxp.CpuTracking) Sw(2, c.S0 + 100u, c.V0);
                                c.V0 = 128u;
                                if (Pgxp.CpuTracking) Const(2, c.V0);
                                s.WriteU16(c.S0 + 86u, (ushort)c.V0);
                                if (Pgxp.CpuTracking) Sh(2, c.S0 + 86u, c.V0);
                                c.V0 = 1u;
                                if (Pgxp.CpuTracking) Const(2, c.V0);
                                s.WriteU8(c.S0 + 5u, (byte)c.V0);
                                if (Pgxp.CpuTracking) InvalidateMem(c.S0 + 5u, c.V0);
                            }
                        }
                    }
                    else
                    {
                        c.V0 = s.ReadU32(c.S0 + 92u);
                        if (Pgxp.CpuTracking) Lw(2, c.S0 + 92u, c.V0);
                        uint position = c.V0;
                        // A signed test of the word at +92 against 28672; at or above that value
                        // the object is passed to func_80029720 instead of counting down.
                        c.V0 = (int)c.V0 < 28672 ? 1u : 0u;
                        if (Pgxp.CpuTracking) Slti(2, 2, (short)28672, c.V0, position);
                        if (c.V0 == 0u)
                        {
                            c.A0 = c.S0;
                            if (Pgxp.CpuTracking) Move(4, 16, c.A0);
                            // The return address is 0x80102444, where func_80102444_ending's code
                            // sits; in this code the call simply returns and falls through to the
                            // epilogue below.
                            c.RA = 0x80102444u;
                            if (Pgxp.CpuTracking) Const(31, c.RA);
                            CastlevaniaChronicles_main.func_80029720(c, memory);
                        }
                        else
                        {
                            c.V0 = s.ReadU16(c.S0 + 86u);
                            if (Pgxp.CpuTracking) Lh(2, c.S0 + 86u, c.V0);
                            if (c.V0 == 0u)
                            {
                                uint idleTimer = c.V0;
                                c.V0 = c.V0 - 1u;
                                if (Pgxp.CpuTracking) Addi(2, 2, (short)-1, c.V0, idleTimer);
                            }
                            else
                            {
                                uint timer = c.V0;
                                c.V0 = c.V0 - 1u;
                                if (Pgxp.CpuTracking) Addi(2, 2, (short)-1, c.V0, timer);
                                s.WriteU16(c.S0 + 86u, (ushort)c.V0);
                                if (Pgxp.CpuTracking) Sh(2, c.S0 + 86u, c.V0);
                                uint decrementedTimer = c.V0;
                                // Masking with 7 means the work below runs only when the new
                                // countdown is a multiple of 8. For example, 9 becomes 8 and
                                // fires, but 10 becomes 9 and does not.
                                c.V0 = c.V0 & 7u;
                                if (Pgxp.CpuTracking) Andi(2, 2, (ushort)7, c.V0, decrementedTimer);
                                if (c.V0 != 0u)
                                {
                                    uint zero = 0u;
                                    c.V0 = 46592u;
                                    if (Pgxp.CpuTracking) Ori(2, 0, (ushort)46592, c.V0, zero);
                                }
                                else
                                {
                                    uint zero = 0u;
                                    c.V0 = 46592u;
                                    if (Pgxp.CpuTracking) Ori(2, 0, (ushort)46592, c.V0, zero);
                                    // Base values 46592 and 23040 are stored at +148 and +156
                                    // before the jittered copies are written to +152 and +160.
                                    s.WriteU32(c.S0 + 148u, c.V0);
                                    if (Pgxp.CpuTracking) Sw(2, c.S0 + 148u, c.V0);
                                    c.V0 = 23040u;
                                    if (Pgxp.CpuTracking) Const(2, c.V0);
                                    s.WriteU32(c.S0 + 156u, c.V0);
                                    if (Pgxp.CpuTracking) Sw(2, c.S0 + 156u, c.V0);
                                    c.RA = 0x8010247Cu;
                                    if (Pgxp.CpuTracking) Const(31, c.RA);
                                    CastlevaniaChronicles_main.func_80014754(c, memory);
                                    uint randomX = c.V0;
                                    // Whatever func_80014754 returns in V0 is reduced to 0..7,
                                    // shifted to -3..4 and scaled by 256. For example, a result of
                                    // 13 gives 5, then 2, then 512, so +152 becomes 46592 + 512 =
                                    // 47104.
                                    c.V0 = c.V0 & 7u;
                                    if (Pgxp.CpuTracking) Andi(2, 2, (ushort)7, c.V0, randomX);
                                    uint maskedX = c.V0;
                                    c.V1 = c.V0 - 3u;
                                    if (Pgxp.CpuTracking) Addi(3, 2, (short)-3, c.V1, maskedX);
                                    c.V0 = s.ReadU32(c.S0 + 148u);
                                    if (Pgxp.CpuTracking) Lw(2, c.S0 + 148u, c.V0);
                                    uint offsetX = c.V1;
                                    c.V1 = c.V1 << 8;
                                    if (Pgxp.CpuTracking) Sll(3, 3, 8, c.V1, offsetX);
                                    uint baseX = c.V0;
                                    uint shiftedX = c.V1;
                                    c.V0 = baseX + shiftedX;
                                    if (Pgxp.CpuTracking) Add(2, 2, 3, c.V0, baseX, shiftedX);
                                    s.WriteU32(c.S0 + 152u, c.V0);
                                    if (Pgxp.CpuTracking) Sw(2, c.S0 + 152u, c.V0);
                                    c.RA = 0x80102498u;
                                    if (Pgxp.CpuTracking) Const(31, c.RA);
                                    CastlevaniaChronicles_main.func_80014754(c, memory);
                                    uint randomY = c.V0;
                                    // The second result is reduced to 0..3 and then -1..2. For
                                    // example, 6 gives 2, then 1, then 256, so +160 becomes 23040
                                    // + 256 = 23296.
                                    c.V0 = c.V0 & 3u;
                                    if (Pgxp.CpuTracking) Andi(2, 2, (ushort)3, c.V0, randomY);
                                    uint maskedY = c.V0;
                                    c.V1 = c.V0 - 1u;
                                    if (Pgxp.CpuTracking) Addi(3, 2, (short)-1, c.V1, maskedY);
                                    c.A1 = 0u;
                                    if (Pgxp.CpuTracking) Move(5, 0, c.A1);
                                    c.A2 = 255u;
                                    if (Pgxp.CpuTracking) Const(6, c.A2);
                                    c.V0 = 0x80110000u;
                                    if (Pgxp.CpuTracking) Lui(2, c.V0);
                                    uint tableHigh = c.V0;
                                    // A0 walks a table starting at 0x80110000 + 11200 =
                                    // 0x80112BC0, with records 48 bytes apart. A1 counts records
                                    // and A2 holds the marker 255 that identifies a free record.
                                    c.A0 = c.V0 + 11200u;
                                    if (Pgxp.CpuTracking) Addi(4, 2, (short)11200, c.A0, tableHigh);
                                    c.V0 = s.ReadU32(c.S0 + 156u);
                                    if (Pgxp.CpuTracking) Lw(2, c.S0 + 156u, c.V0);
                                    uint offsetY = c.V1;
                                    c.V1 = c.V1 << 8;
                                    if (Pgxp.CpuTracking) Sll(3, 3, 8, c.V1, offsetY);
                                    uint baseY = c.V0;
                                    uint shiftedY = c.V1;
                                    c.V0 = baseY + shiftedY;
                                    if (Pgxp.CpuTracking) Add(2, 2, 3, c.V0, baseY, shiftedY);
                                    s.WriteU32(c.S0 + 160u, c.V0);
                                    if (Pgxp.CpuTracking) Sw(2, c.S0 + 160u, c.V0);
                                    while (true)
                                    {
                                        // The runtime gets a chance to poll interrupts on each
                                        // pass of the scan.
                                        RecompOne.Runtime.Interrupts.Poll(c, memory);
                                        c.V0 = s.ReadU8(c.A0);
                                        if (Pgxp.CpuTracking) Invalidate(2);
                                        // The first record whose first byte is 255 ends the scan,
                                        // with A1 holding its index (0 to 79) and V0 set to all
                                        // ones.
                                        if (c.V0 == c.A2)
                                        {
                                            c.V0 = uint.MaxValue;
                                            if (Pgxp.CpuTracking) Const(2, c.V0);
                                            break;
                                        }
                                        c.V0 = uint.MaxValue;
                                        if (Pgxp.CpuTracking) Const(2, c.V0);
                                        uint slot = c.A1;
                                        c.A1 = c.A1 + 1u;
                                        if (Pgxp.CpuTracking) Addi(5, 5, (short)1, c.A1, slot);
                                        uint nextSlot = c.A1;
                                        c.V0 = (int)c.A1 < 80 ? 1u : 0u;
                                        if (Pgxp.CpuTracking) Slti(2, 5, (short)80, c.V0, nextSlot);
                                        // After 80 records without a match, A1 is set to all ones.
                                        // That makes it equal to V0 at the test below, so the
                                        // no-free-record case is skipped.
                                        if (c.V0 == 0u)
                                        {
                                            uint lastEntry = c.A0;
                                            c.A0 = c.A0 + 48u;
                                            if (Pgxp.CpuTracking) Addi(4, 4, (short)48, c.A0, lastEntry);
                                            c.A1 = uint.MaxValue;
                                            if (Pgxp.CpuTracking) Const(5, c.A1);
                                            c.V0 = uint.MaxValue;
                                            if (Pgxp.CpuTracking) Const(2, c.V0);
                                            break;
                                        }
                                        uint entry = c.A0;
                                        c.A0 = c.A0 + 48u;
                                        if (Pgxp.CpuTracking) Addi(4, 4, (short)48, c.A0, entry);
                                    }
                                    // Equality here can only come from the exhausted scan, because
                                    // a found index is at most 79.
                                    if (c.A1 == c.V0)
                                    {
                                        c.V0 = 0x80110000u;
                                        if (Pgxp.CpuTracking) Lui(2, c.V0);
                                    }
                                    else
                                    {
                                        c.V0 = 0x80110000u;
                                        if (Pgxp.CpuTracking) Lui(2, c.V0);
                                        uint tableUpper = c.V0;
                                        c.V0 = c.V0 + 11200u;
                                        if (Pgxp.CpuTracking) Addi(2, 2, (short)11200, c.V0, tableUpper);
                                        uint slotIndex = c.A1;
                                        // The record offset is built as ((A1 << 1) + A1) << 4 = A1
                                        // * 48. For example, index 2 gives 4 + 2 = 6, then 96.
                                        c.V1 = c.A1 << 1;
                                        if (Pgxp.CpuTracking) Sll(3, 5, 1, c.V1, slotIndex);
                                        uint slotTwice = c.V1;
                                        uint slotOnce = c.A1;
                                        c.V1 = slotTwice + slotOnce;
                                        if (Pgxp.CpuTracking) Add(3, 3, 5, c.V1, slotTwice, slotOnce);
                                        uint slotThrice = c.V1;
                                        c.V1 = c.V1 << 4;
                                        if (Pgxp.CpuTracking) Sll(3, 3, 4, c.V1, slotThrice);
                                        uint entryOffset = c.V1;
                                        uint tableStart = c.V0;
                                        c.V1 = entryOffset + tableStart;
                                        if (Pgxp.CpuTracking) Add(3, 3, 2, c.V1, entryOffset, tableStart);
                                        c.V0 = 80u;
                                        if (Pgxp.CpuTracking) Const(2, c.V0);
                                        // Writing 80 into the first byte removes the 255 marker,
                                        // so later scans no longer treat this record as free.
                                        s.WriteU8(c.V1, (byte)c.V0);
                                        if (Pgxp.CpuTracking) InvalidateMem(c.V1, c.V0);
                                        c.A0 = c.S0;
                                        if (Pgxp.CpuTracking) Move(4, 16, c.A0);
                                        c.RA = 0x80102514u;
                                        if (Pgxp.CpuTracking) Const(31, c.RA);
                                        // The object pointer is passed in A0 to the routine at
                                        // 0x80100B48, resolved at run time through the dispatcher.
                                        Dispatcher.Call(c, memory, 0x80100B48u);
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // At exactly 432, the word at +140 is set to 17, the word at +132 and the
                    // halfword at +84 are cleared, and the countdown at +86 is set to 16.
                    c.A0 = 0u;
                    if (Pgxp.CpuTracking) Move(4, 0, c.A0);
                    c.V0 = 17u;
                    if (Pgxp.CpuTracking) Const(2, c.V0);
                    s.WriteU32(c.S0 + 140u, c.V0);
                    if (Pgxp.CpuTracking) Sw(2, c.S0 + 140u, c.V0);
                    c.V0 = s.ReadU32(c.S0 + 172u);
                    if (Pgxp.CpuTracking) Lw(2, c.S0 + 172u, c.V0);
                    c.V1 = 16u;
                    if (Pgxp.CpuTracking) Const(3, c.V1);
                    s.WriteU32(c.S0 + 132u, 0);
                    if (Pgxp.CpuTracking) Sw(0, c.S0 + 132u, 0);
                    s.WriteU16(c.S0 + 84u, (ushort)0);
                    if (Pgxp.CpuTracking) Sh(0, c.S0 + 84u, 0);
                    s.WriteU16(c.S0 + 86u, (ushort)c.V1);
                    if (Pgxp.CpuTracking) Sh(3, c.S0 + 86u, c.V1);
                    uint flags = c.V0;
                    // Sets bit 0x80 of the word at +172 and leaves its other bits unchanged.
                    c.V0 = c.V0 | 128u;
                    if (Pgxp.CpuTracking) Ori(2, 2, (ushort)128, c.V0, flags);
                    s.WriteU32(c.S0 + 172u, c.V0);
                    if (Pgxp.CpuTracking) Sw(2, c.S0 + 172u, c.V0);
                    c.RA = 0x801023D8u;
                    if (Pgxp.CpuTracking) Const(31, c.RA);
                    // func_80015C88 is called with A0 = 0, not with the object pointer.
                    CastlevaniaChronicles_main.func_80015C88(c, memory);
                }
            }
            // Shared epilogue: it restores RA and S0 from the frame and releases the 24 bytes,
            // leaving SP as it was on entry.
            c.RA = s.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) Lw(31, c.SP + 20u, c.RA);
            c.S0 = s.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) Lw(16, c.SP + 16u, c.S0);
            uint frameSp = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking) Addi(29, 29, (short)24, c.SP, frameSp);
        }

        /// <summary>
        /// Performs only the epilogue of func_80102384, restoring RA from SP+20 and S0 from SP+16
        /// and then adding 24 to SP; SP must point at the frame func_80102384 built, or the
        /// restored registers and stack are wrong.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80102444_ending(CpuContext c, IMemory memory)
        {
            var s = (PSMemory)memory;
            c.RA = s.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) Lw(31, c.SP + 20u, c.RA);
            c.S0 = s.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) Lw(16, c.SP + 16u, c.S0);
            uint frameSp = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking) Addi(29, 29, (short)24, c.SP, frameSp);
        }
    }
}
