/*
 * Updates an object whose pointer arrives in A0, based on a global signed word at 0x800592F8.
 * Below 0x2B0 it does nothing. At exactly 0x2B0 it resets several object fields, starts a 16-bit
 * countdown at offset 86 and calls func_80015C88. Above 0x2B0 it either passes the object to
 * func_80029720 or ticks the countdown. On every eighth tick it writes two base values and two
 * offset copies into the object, claims the first free 48-byte entry of an 80-entry table at
 * 0x80112BC0, and dispatches 0x80100B48 with the object. func_80100FE0_ending repeats only that
 * claim-and-dispatch tail and the epilogue, so it relies on the frame and registers func_80100EAC
 * has set up by that point.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_ending
    {
        /// <summary>
        /// Reads the global word, then takes one of four paths (idle, one-time reset, hand-off,
        /// countdown). Every path ends in the shared epilogue that restores S0 and RA. When
        /// Pgxp.CpuTracking is on, each register step is mirrored to PgxpCpu using MIPS register
        /// numbers (2 = V0, 3 = V1, 4 = A0, 5 = A1, 16 = S0, 29 = SP, 31 = RA).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80100EAC(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException if m is some other IMemory implementation,
            // because the code needs PSMemory's sized reads and writes.
            PSMemory e = (PSMemory)m;
            c.V0 = 0x80060000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // 0x80060000 - 27912 = 0x800592F8, the global word that selects the path below.
            c.V1 = e.ReadU32(c.V0 - 27912);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 - 27912, c.V1);
            uint spIn = c.SP;
            // Opens a 24-byte frame. S0 is saved at SP+16 and RA at SP+20, and both are reloaded
            // at the end before the frame is popped.
            c.SP -= 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, spIn);
            e.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            // S0 keeps the object pointer across the calls below, because A0 is reused for call
            // arguments.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            uint v1In = c.V1;
            // The comparison is signed, so a negative global value also takes the idle path.
            c.V0 = (int)c.V1 < 0x2b0 ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 0x2b0, c.V0, v1In);
            // Both branches save RA. The below-0x2B0 branch then falls straight to the epilogue
            // with no other effect.
            if (c.V0 != 0u)
            {
                e.WriteU32(c.SP + 20, c.RA);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);
            }
            else
            {
                e.WriteU32(c.SP + 20, c.RA);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);
                c.V0 = 0x2b0;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // Exact equality with 0x2B0 runs the reset branch at the bottom. Larger values
                // reach the hand-off or countdown logic.
                if (c.V1 != c.V0)
                {
                    c.A0 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                    c.V0 = e.ReadU32(c.S0 + 92);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 92, c.V0);
                    uint fieldIn = c.V0;
                    // Signed test on the word at offset 92. Values of 0x6000 and above, read as
                    // signed, hand the object to func_80029720. Values with the top bit set count
                    // as negative and take the countdown path.
                    c.V0 = (int)c.V0 < 0x6000 ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 0x6000, c.V0, fieldIn);
                    if (c.V0 == 0u)
                    {
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                        c.RA = 0x80100F2C;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_80029720(c, m);
                    }
                    else
                    {
                        c.V0 = e.ReadU16(c.S0 + 86);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 86, c.V0);
                        // When the countdown is already zero, V0 becomes 0xFFFFFFFF but nothing is
                        // stored, so the counter stays at 0 and nothing is spawned.
                        if (c.V0 == 0u)
                        {
                            uint timerIn = c.V0;
                            c.V0 = c.V0 - 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, timerIn);
                        }
                        else
                        {
                            uint timerPrev = c.V0;
                            c.V0 = c.V0 - 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, timerPrev);
                            // The decremented value is written back before the multiple-of-8 test,
                            // so the test sees the new count.
                            e.WriteU16(c.S0 + 86, (ushort)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 86, c.V0);
                            uint timerMaskIn = c.V0;
                            c.V0 = c.V0 & 0x7u;
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0x7, c.V0, timerMaskIn);
                            // A spawn happens only when the new count is a multiple of 8. Starting
                            // from the 0xC0 (192) set in the reset branch, spawns occur at 184,
                            // 176, down to 0, which is 24 in total.
                            if (c.V0 != 0u)
                            {
                                uint zeroReg = 0;
                                c.V0 = 0xc000u;
                                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, 0xc000, c.V0, zeroReg);
                            }
                            else
                            {
                                uint zeroSrc = 0;
                                c.V0 = 0xc000u;
                                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, 0xc000, c.V0, zeroSrc);
                                // Fixed base values: 0xC000 at offset 148 and 0x6800 at offset
                                // 156. Offset copies of them go to 152 and 160.
                                e.WriteU32(c.S0 + 148, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 148, c.V0);
                                c.V0 = 0x6800;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                e.WriteU32(c.S0 + 156, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 156, c.V0);
                                c.RA = 0x80100F64;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                CastlevaniaChronicles_main.func_80014754(c, m);
                                uint randIn = c.V0;
                                c.V0 = c.V0 & 0x7u;
                                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0x7, c.V0, randIn);
                                uint randMasked = c.V0;
                                // The low 3 bits of func_80014754's result, minus 3, give a value
                                // from -3 to 4. For example, a result of 5 gives 2.
                                c.V1 = c.V0 - 3;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, -3, c.V1, randMasked);
                                c.V0 = e.ReadU32(c.S0 + 148);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 148, c.V0);
                                uint offsetXIn = c.V1;
                                // Scaling by 256 and adding to 0xC000 gives 152. A value of 2
                                // gives 0xC200. A value of -3 (0xFFFFFFFD) shifts to 0xFFFFFD00,
                                // which wraps to 0xBD00 when added.
                                c.V1 = c.V1 << 8;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 8, c.V1, offsetXIn);
                                uint baseX = c.V0;
                                uint offsetX = c.V1;
                                c.V0 = baseX + offsetX;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, baseX, offsetX);
                                e.WriteU32(c.S0 + 152, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 152, c.V0);
                                c.RA = 0x80100F80;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                CastlevaniaChronicles_main.func_80014754(c, m);
                                uint randIn2 = c.V0;
                                c.V0 = c.V0 & 0x3u;
                                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0x3, c.V0, randIn2);
                                uint randMasked2 = c.V0;
                                // The low 2 bits, minus 1, range from -1 to 2. After scaling by
                                // 256 and adding to 0x6800 at 141, a result of 6 gives 0x6900 at
                                // offset 160.
                                c.V1 = c.V0 - 1;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, -1, c.V1, randMasked2);
                                c.A1 = 0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                                // Sets up the table scan. A1 is the entry index starting at 0, A2
                                // is 0xFF (the byte that marks an entry as free), and A0 walks the
                                // entries from 0x80112BC0 in 48-byte steps.
                                c.A2 = 0xff;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                                c.V0 = 0x80110000;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                uint tableHi = c.V0;
                                c.A0 = c.V0 + 11200;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, 11200, c.A0, tableHi);
                                c.V0 = e.ReadU32(c.S0 + 156);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 156, c.V0);
                                uint offsetYIn = c.V1;
                                c.V1 = c.V1 << 8;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 8, c.V1, offsetYIn);
                                uint baseY = c.V0;
                                uint offsetY = c.V1;
                                c.V0 = baseY + offsetY;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, baseY, offsetY);
                                e.WriteU32(c.S0 + 160, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 160, c.V0);
                                // Examines entries 0 through 79 and stops at the first whose
                                // leading byte is 0xFF. On that exit A1 holds the entry's index.
                                // If no entry is free, A1 becomes 0xFFFFFFFF.
                                while (true)
                                {
                                    // Pending interrupts are polled once for each entry examined.
                                    Interrupts.Poll(c, m);
                                    c.V0 = e.ReadU8(c.A0);
                                    // The loaded byte has no tracked value, so PGXP's record for
                                    // V0 is dropped.
                                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                    if (c.V0 == c.A2)
                                    {
                                        // V0 is set to 0xFFFFFFFF only so the test after the loop
                                        // fails for a real index.
                                        c.V0 = 0xFFFFFFFF;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                        break;
                                    }
                                    c.V0 = 0xFFFFFFFF;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    uint indexIn = c.A1;
                                    c.A1 = c.A1 + 1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 1, c.A1, indexIn);
                                    uint indexCmp = c.A1;
                                    c.V0 = (int)c.A1 < 0x50 ? 1u : 0u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, 0x50, c.V0, indexCmp);
                                    // Once the index reaches 0x50 (80) with no free entry found,
                                    // A1 = 0xFFFFFFFF tells the code after the loop that the table
                                    // is full.
                                    if (c.V0 == 0u)
                                    {
                                        uint entryLast = c.A0;
                                        c.A0 = c.A0 + 48;
                                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 48, c.A0, entryLast);
                                        c.A1 = 0xFFFFFFFF;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                                        c.V0 = 0xFFFFFFFF;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                        break;
                                    }
                                    uint entryIn = c.A0;
                                    c.A0 = c.A0 + 48;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 48, c.A0, entryIn);
                                }
                                // Equality holds only in the full-table case. Then nothing is
                                // claimed or dispatched, and V0 is just left as 0x80110000.
                                if (c.A1 == c.V0)
                                {
                                    c.V0 = 0x80110000;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                }
                                else
                                {
                                    c.V0 = 0x80110000;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                    uint tableBaseIn = c.V0;
                                    c.V0 = c.V0 + 11200;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 11200, c.V0, tableBaseIn);
                                    uint slotIn = c.A1;
                                    // The index times 48 is computed as ((i << 1) + i) << 4. For i
                                    // = 2 that gives 6, then 96, so the entry is at 0x80112C20.
                                    c.V1 = c.A1 << 1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 5, 1, c.V1, slotIn);
                                    uint slotTimes2 = c.V1;
                                    uint slot = c.A1;
                                    c.V1 = slotTimes2 + slot;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, slotTimes2, slot);
                                    uint slotTimes3 = c.V1;
                                    c.V1 = c.V1 << 4;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 4, c.V1, slotTimes3);
                                    uint slotOffset = c.V1;
                                    uint tableBase = c.V0;
                                    c.V1 = slotOffset + tableBase;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, slotOffset, tableBase);
                                    c.V0 = 0x50;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    // Writing 0x50 over the entry's leading 0xFF claims it, so
                                    // later scans skip this entry.
                                    e.WriteU8(c.V1, (byte)c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1, c.V0);
                                    c.A0 = c.S0;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                                    c.RA = 0x80100FFC;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    // Calls the routine at 0x80100B48 through the dispatcher by
                                    // address, with the object in A0.
                                    Dispatcher.Call(c, m, 0x80100B48);
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Reset branch, taken only while the global equals 0x2B0. It sets offset 140
                    // to 3 and offset 100 to 0x10, clears offsets 132 and 84, and starts the
                    // countdown at 0xC0.
                    c.A0 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                    c.V0 = 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    e.WriteU32(c.S0 + 140, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 140, c.V0);
                    c.V0 = 0x10;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    e.WriteU32(c.S0 + 100, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 100, c.V0);
                    c.V0 = e.ReadU32(c.S0 + 172);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 172, c.V0);
                    c.V1 = 0xc0;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                    e.WriteU32(c.S0 + 132, 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 132, 0);
                    e.WriteU16(c.S0 + 84, 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 84, 0);
                    e.WriteU16(c.S0 + 86, (ushort)c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S0 + 86, c.V1);
                    uint flagsIn = c.V0;
                    // Only bit 0x80 of the word at offset 172 is set. The other bits are written
                    // back unchanged.
                    c.V0 = c.V0 | 0x80u;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 0x80, c.V0, flagsIn);
                    e.WriteU32(c.S0 + 172, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 172, c.V0);
                    c.RA = 0x80100F08;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // Called with A0 = 0, not with the object pointer.
                    CastlevaniaChronicles_main.func_80015C88(c, m);
                }
            }
            // Shared epilogue. It restores RA and S0 from the frame written at entry and pops 24
            // bytes, leaving SP as it was on entry.
            c.RA = e.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20, c.RA);
            c.S0 = e.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            uint spOut = c.SP;
            c.SP = c.SP + 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, spOut);
        }

        /// <summary>
        /// Claims a table entry and dispatches from partway through the index calculation. It
        /// expects V1 = index × 2, A1 = index, V0 = 0x80112BC0, S0 = the object, and a 24-byte
        /// frame already pushed with S0 at SP+16 and RA at SP+20. It does no scan and no full-table
        /// check, so A1 must already be a valid free index from 0 to 79.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80100FE0_ending(CpuContext c, IMemory m)
        {
            PSMemory e = (PSMemory)m;
            uint slotTimes2 = c.V1;
            uint slot = c.A1;
            // Finishes index × 48 the same way as the main routine. For example, V1 = 4 and A1 = 2
            // give 6, then 96.
            c.V1 = slotTimes2 + slot;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, slotTimes2, slot);
            uint slotTimes3 = c.V1;
            c.V1 = c.V1 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 4, c.V1, slotTimes3);
            uint slotOffset = c.V1;
            uint tableBase = c.V0;
            c.V1 = slotOffset + tableBase;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, slotOffset, tableBase);
            c.V0 = 0x50;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // Marks the entry as taken with 0x50, just as func_80100EAC does after its scan.
            e.WriteU8(c.V1, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1, c.V0);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 0x80100FFC;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // The same dispatch of 0x80100B48 with the object in A0.
            Dispatcher.Call(c, m, 0x80100B48);
            // Unwinds the frame the caller pushed. Calling this without that frame in place would
            // load the wrong RA and S0.
            c.RA = e.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20, c.RA);
            c.S0 = e.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            uint spOut = c.SP;
            c.SP = c.SP + 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, spOut);
        }
    }
}
