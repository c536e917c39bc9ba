/*
 * Runs one frame of an object whose pointer arrives in A0 and stays in S0 for the whole call; a
 * global counter read at entry decides what happens. Below 528 it does nothing. At exactly 528 it
 * resets some of the object's fields, sets a flag bit and calls func_80015C88. Past 528 it runs a
 * two-phase state machine keyed by the byte at +5. Phase 0 counts the halfword at +86 down and
 * then switches to phase 1. Phase 1 either hands the object to func_80029720 once the word at +92
 * reaches 24576, or on every eighth tick claims up to two entries in an 80-entry table of 48-byte
 * entries and calls a dispatched routine for each; register and memory steps are mirrored to PGXP
 * when CPU tracking is on, so each mirror call must stay paired with the operation it describes.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_ending {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8010213C(CpuContext c, IMemory m) {
        // Casts to PSMemory for the typed read and write helpers; any other IMemory implementation
        // makes this cast throw InvalidCastException.
        PSMemory mem = (PSMemory)m;
        // Builds the counter's address from an upper-half constant plus a negative offset, the
        // usual MIPS lui/lw pattern; the word loaded into V1 picks which of the three paths runs.
        c.V0 = 2147876864u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V1 = mem.ReadU32(c.V0 - 27912u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 - 27912u, c.V1);
        uint spEntry = c.SP;
        // Opens a 24-byte frame with S0 at +16 and RA at +20; both exits reload them from these
        // slots.
        c.SP = c.SP - 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, spEntry);
        mem.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        // S0 holds the object pointer from here on, and fields are re-read through it after each
        // call, which relies on callees preserving S0 as the MIPS convention requires.
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        uint progress = c.V1;
        // Signed comparison: a counter of 2^31 or more counts as negative and takes the do-nothing
        // path, the same as 0 to 527.
        c.V0 = ((int)(c.V1) < 528) ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 528, c.V0, progress);
        if (c.V0 != 0) {
            // RA is saved on both branches because the shared epilogue reloads it from +20 on
            // every path.
            mem.WriteU32(c.SP + 20u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20u, c.RA);
        } else {
            mem.WriteU32(c.SP + 20u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20u, c.RA);
            c.V0 = 528u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // Exactly 528 takes the reset-and-return path below; any larger value falls through to
            // the phase logic.
            if (c.V1 != c.V0) {
                c.A0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            } else {
                c.A0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                // The flags word at +172 is read first so bit 128 can be ORed in without losing
                // its other bits.
                c.V0 = mem.ReadU32(c.S0 + 172u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 172u, c.V0);
                c.V1 = 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                // Reset for the 528 frame: the word at +132 and the halfword at +84 are cleared,
                // and 16 goes both to the word at +140 and to the +86 countdown that phase 0 then
                // runs down.
                mem.WriteU32(c.S0 + 132u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 132u, 0u);
                mem.WriteU16(c.S0 + 84u, (ushort)0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 84u, 0u);
                mem.WriteU32(c.S0 + 140u, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 140u, c.V1);
                mem.WriteU16(c.S0 + 86u, (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S0 + 86u, c.V1);
                uint flags = c.V0;
                c.V0 = c.V0 | 128u;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 128, c.V0, flags);
                mem.WriteU32(c.S0 + 172u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 172u, c.V0);
                // c.RA gets the resume address before every call, since a callee may save or
                // inspect it.
                c.RA = 2148540812u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // Called with A0 = 0; this path then restores S0, RA and SP itself and returns
                // without reaching the phase logic.
                CastlevaniaChronicles_main.func_80015C88(c, m);
                c.RA = mem.ReadU32(c.SP + 20u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20u, c.RA);
                c.S0 = mem.ReadU32(c.SP + 16u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
                uint spBeforeReturn = c.SP;
                c.SP = c.SP + 24u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, spBeforeReturn);
                return;
            }
            // Phase byte at +5: 0 runs the initial wait, any nonzero value runs the position check
            // and spawning; the only write to it here is the phase-0 switch below, which sets 1.
            c.V0 = mem.ReadU8(c.S0 + 5u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            if (c.V0 == 0) {
                // Countdown at +86, zero-extended from 16 bits.
                c.V0 = mem.ReadU16(c.S0 + 86u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 86u, c.V0);
                if (c.V0 == 0) {
                    // With the countdown already 0, the decrement stays in V0 and is not stored,
                    // so the field remains 0 and this frame changes nothing.
                    uint idleTimer = c.V0;
                    c.V0 = c.V0 - 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, idleTimer);
                } else {
                    uint timer = c.V0;
                    c.V0 = c.V0 - 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, timer);
                    // The stored count is masked to 16 bits to match the halfword, so a stored 1
                    // turning into 0 triggers the switch; starting from the 16 set at 528, that
                    // happens on the 16th call after it.
                    mem.WriteU16(c.S0 + 86u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 86u, c.V0);
                    uint timerWide = c.V0;
                    c.V0 = c.V0 & 65535u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 65535, c.V0, timerWide);
                    if (c.V0 != 0) {
                        c.V0 = 32u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    } else {
                        // Countdown expired: +100 gets 32, the countdown restarts at 64 for phase
                        // 1, and the phase byte becomes 1 so the next frame takes the other
                        // branch.
                        c.V0 = 32u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        mem.WriteU32(c.S0 + 100u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 100u, c.V0);
                        c.V0 = 64u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        mem.WriteU16(c.S0 + 86u, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 86u, c.V0);
                        c.V0 = 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        mem.WriteU8(c.S0 + 5u, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 5u, c.V0);
                    }
                }
            } else {
                // Signed test of the word at +92 against 24576; negative values count as below.
                c.V0 = mem.ReadU32(c.S0 + 92u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 92u, c.V0);
                uint position = c.V0;
                c.V0 = ((int)(c.V0) < 24576) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 24576, c.V0, position);
                if (c.V0 == 0) {
                    // At or past 24576, spawning stops for this frame and the object goes to
                    // func_80029720 in A0; the countdown at +86 is left untouched.
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    c.RA = 2148540920u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80029720(c, m);
                } else {
                    // Phase-1 countdown, loaded with 64 when phase 0 ended.
                    c.V0 = mem.ReadU16(c.S0 + 86u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 86u, c.V0);
                    // A zero countdown is decremented only in V0 and never stored, so no further
                    // spawns happen unless something else reloads +86.
                    if (c.V0 == 0) {
                        uint stoppedCountdown = c.V0;
                        c.V0 = c.V0 - 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, stoppedCountdown);
                    } else {
                        uint countdown = c.V0;
                        c.V0 = c.V0 - 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, countdown);
                        // Spawns happen only when the new stored count is a multiple of 8. From 64
                        // that is at 56, 48, down to 8 and then 0, eight times in all, each time
                        // trying two spawns, as long as +92 stays below 24576.
                        mem.WriteU16(c.S0 + 86u, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 86u, c.V0);
                        uint countdownWide = c.V0;
                        c.V0 = c.V0 & 7u;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 7, c.V0, countdownWide);
                        if (c.V0 != 0) {
                            uint zeroReg = 0u;
                            c.V0 = 47104u;
                            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, 47104, c.V0, zeroReg);
                        } else {
                            uint zeroReg = 0u;
                            c.V0 = 47104u;
                            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, 47104, c.V0, zeroReg);
                            // First spawn: base X 47104 at +148 and base Y 23040 at +156; the
                            // offset copies go to +152 and +160.
                            mem.WriteU32(c.S0 + 148u, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 148u, c.V0);
                            c.V0 = 23040u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            mem.WriteU32(c.S0 + 156u, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 156u, c.V0);
                            c.RA = 2148540976u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            // Only the low bits of func_80014754's V0 result are used, here and
                            // for the Y offset.
                            CastlevaniaChronicles_main.func_80014754(c, m);
                            uint rawRandX = c.V0;
                            c.V0 = c.V0 & 7u;
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 7, c.V0, rawRandX);
                            uint maskedRandX = c.V0;
                            // (r & 7) - 3 gives -3..4, and << 8 scales it to -768..1024 in steps
                            // of 256; e.g. r & 7 = 0 gives 47104 - 768 = 46336 at +152, and 7
                            // gives 47104 + 1024 = 48128. Unsigned wraparound makes the negative
                            // offsets subtract correctly.
                            c.V1 = c.V0 - 3u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, -3, c.V1, maskedRandX);
                            // +148 is re-read from memory rather than kept in a register, since
                            // the call in between returns its result in V0.
                            c.V0 = mem.ReadU32(c.S0 + 148u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 148u, c.V0);
                            uint offsetX = c.V1;
                            c.V1 = c.V1 << 8;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 8, c.V1, offsetX);
                            uint baseX = c.V0;
                            uint shiftedX = c.V1;
                            c.V0 = baseX + shiftedX;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, baseX, shiftedX);
                            mem.WriteU32(c.S0 + 152u, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 152u, c.V0);
                            c.RA = 2148541004u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            CastlevaniaChronicles_main.func_80014754(c, m);
                            uint rawRandY = c.V0;
                            c.V0 = c.V0 & 3u;
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 3, c.V0, rawRandY);
                            // (r & 3) - 1 gives -1..2, so Y moves by -256..512; with base 23040,
                            // +160 ends up between 22784 and 23552.
                            c.V1 = c.V0 - 1u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, -1, c.V1, c.V0);
                            // Scan setup: A1 is the entry index, A2 the byte value 255 the scan
                            // stops at, and A0 walks the table from the upper-half constant plus
                            // 11200.
                            c.A1 = 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                            c.A2 = 255u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                            c.V0 = 2148597760u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            uint tableHigh = c.V0;
                            c.A0 = c.V0 + 11200u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, 11200, c.A0, tableHigh);
                            c.V0 = mem.ReadU32(c.S0 + 156u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 156u, c.V0);
                            uint offsetY = c.V1;
                            c.V1 = c.V1 << 8;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 8, c.V1, offsetY);
                            uint baseY = c.V0;
                            uint shiftedY = c.V1;
                            c.V0 = baseY + shiftedY;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, baseY, shiftedY);
                            mem.WriteU32(c.S0 + 160u, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 160u, c.V0);
                            // Checks the first byte of each 48-byte entry for indices 0 to 79. On
                            // a 255 it breaks with A1 holding that index; if index 79 also fails
                            // it breaks with A1 = uint.MaxValue. V0 is uint.MaxValue on both
                            // exits, so the test after the loop tells them apart by A1 alone.
                            while (true) {
                                // Interrupts are polled on every iteration, so a scan of up to 80
                                // entries does not hold off interrupt handling.
                                Interrupts.Poll(c, m);
                                c.V0 = mem.ReadU8(c.A0);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                if (c.V0 == c.A2) {
                                    c.V0 = uint.MaxValue;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    break;
                                }
                                c.V0 = uint.MaxValue;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                uint prevIndex = c.A1;
                                c.A1 = c.A1 + 1u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 1, c.A1, prevIndex);
                                uint nextIndex = c.A1;
                                c.V0 = ((int)(c.A1) < 80) ? 1u : 0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, 80, c.V0, nextIndex);
                                if (c.V0 == 0) {
                                    uint lastSlot = c.A0;
                                    c.A0 = c.A0 + 48u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 48, c.A0, lastSlot);
                                    c.A1 = uint.MaxValue;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                                    c.V0 = uint.MaxValue;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    break;
                                }
                                uint prevSlot = c.A0;
                                c.A0 = c.A0 + 48u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 48, c.A0, prevSlot);
                            }
                            // No entry matched, so the claim and the dispatched call are skipped.
                            if (c.A1 == c.V0) {
                                c.V0 = 2148597760u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            } else {
                                c.V0 = 2148597760u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                uint slotTableHigh = c.V0;
                                c.V0 = c.V0 + 11200u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 11200, c.V0, slotTableHigh);
                                uint slotIndex = c.A1;
                                // Entry address = table base + A1 * 48, computed as ((A1 << 1) +
                                // A1) << 4; e.g. index 5 gives 15 << 4 = 240 bytes in.
                                c.V1 = c.A1 << 1;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 5, 1, c.V1, slotIndex);
                                uint doubledIndex = c.V1;
                                uint singleIndex = c.A1;
                                c.V1 = doubledIndex + singleIndex;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, doubledIndex, singleIndex);
                                uint tripledIndex = c.V1;
                                c.V1 = c.V1 << 4;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 4, c.V1, tripledIndex);
                                uint slotOffset = c.V1;
                                uint slotTable = c.V0;
                                c.V1 = slotOffset + slotTable;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, slotOffset, slotTable);
                                c.V0 = 80u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                // Writes 80 over the 255 in the entry's first byte, so a later
                                // scan, including the second one below, passes this entry unless
                                // something sets it back to 255.
                                mem.WriteU8(c.V1, (byte)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1, c.V0);
                                c.A0 = c.S0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                                c.RA = 2148541128u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                // Called through Dispatcher by address with the object in A0; the
                                // +148 to +160 values just written stay in the object during this
                                // call.
                                Dispatcher.Call(c, m, 2148535112u);
                            }
                            uint zeroReg2 = 0u;
                            // Second spawn, run whether or not the first found an entry: base X
                            // 49152 and base Y 25600 with the same offsets, so +152 ends in
                            // 48384..50176 and +160 in 25344..26112.
                            c.V0 = 49152u;
                            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, 49152, c.V0, zeroReg2);
                            mem.WriteU32(c.S0 + 148u, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 148u, c.V0);
                            c.V0 = 25600u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            mem.WriteU32(c.S0 + 156u, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 156u, c.V0);
                            c.RA = 2148541148u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            // Takes a fresh func_80014754 result for the second X offset.
                            CastlevaniaChronicles_main.func_80014754(c, m);
                            uint rawRandX2 = c.V0;
                            c.V0 = c.V0 & 7u;
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 7, c.V0, rawRandX2);
                            uint maskedRandX2 = c.V0;
                            c.V1 = c.V0 - 3u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, -3, c.V1, maskedRandX2);
                            c.V0 = mem.ReadU32(c.S0 + 148u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 148u, c.V0);
                            uint offsetX2 = c.V1;
                            c.V1 = c.V1 << 8;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 8, c.V1, offsetX2);
                            uint baseX2 = c.V0;
                            uint shiftedX2 = c.V1;
                            c.V0 = baseX2 + shiftedX2;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, baseX2, shiftedX2);
                            mem.WriteU32(c.S0 + 152u, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 152u, c.V0);
                            c.RA = 2148541176u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            CastlevaniaChronicles_main.func_80014754(c, m);
                            uint rawRandY2 = c.V0;
                            c.V0 = c.V0 & 3u;
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 3, c.V0, rawRandY2);
                            uint maskedRandY2 = c.V0;
                            c.V1 = c.V0 - 1u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, -1, c.V1, maskedRandY2);
                            // The scan restarts at index 0; with the first claim's byte now 80, it
                            // stops at the next entry that still holds 255.
                            c.A1 = 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                            c.A2 = 255u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                            c.V0 = 2148597760u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            uint tableHigh2 = c.V0;
                            c.A0 = c.V0 + 11200u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, 11200, c.A0, tableHigh2);
                            c.V0 = mem.ReadU32(c.S0 + 156u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 156u, c.V0);
                            uint offsetY2 = c.V1;
                            c.V1 = c.V1 << 8;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 8, c.V1, offsetY2);
                            uint baseY2 = c.V0;
                            uint shiftedY2 = c.V1;
                            c.V0 = baseY2 + shiftedY2;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, baseY2, shiftedY2);
                            mem.WriteU32(c.S0 + 160u, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 160u, c.V0);
                            while (true) {
                                Interrupts.Poll(c, m);
                                c.V0 = mem.ReadU8(c.A0);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                if (c.V0 == c.A2) {
                                    c.V0 = uint.MaxValue;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    break;
                                }
                                c.V0 = uint.MaxValue;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                uint prevIndex = c.A1;
                                c.A1 = c.A1 + 1u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 1, c.A1, prevIndex);
                                uint nextIndex = c.A1;
                                c.V0 = ((int)(c.A1) < 80) ? 1u : 0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, 80, c.V0, nextIndex);
                                if (c.V0 == 0) {
                                    uint lastSlot = c.A0;
                                    c.A0 = c.A0 + 48u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 48, c.A0, lastSlot);
                                    c.A1 = uint.MaxValue;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                                    c.V0 = uint.MaxValue;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    break;
                                }
                                uint prevSlot = c.A0;
                                c.A0 = c.A0 + 48u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 48, c.A0, prevSlot);
                            }
                            // No entry holds 255, so this spawn is dropped without calling the
                            // routine.
                            if (c.A1 == c.V0) {
                                c.V0 = 2148597760u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            } else {
                                c.V0 = 2148597760u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                uint slotTableHigh = c.V0;
                                c.V0 = c.V0 + 11200u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 11200, c.V0, slotTableHigh);
                                uint slotIndex = c.A1;
                                c.V1 = c.A1 << 1;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 5, 1, c.V1, slotIndex);
                                uint doubledIndex = c.V1;
                                uint singleIndex = c.A1;
                                c.V1 = doubledIndex + singleIndex;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, doubledIndex, singleIndex);
                                uint tripledIndex = c.V1;
                                c.V1 = c.V1 << 4;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 4, c.V1, tripledIndex);
                                uint slotOffset = c.V1;
                                uint slotTable = c.V0;
                                c.V1 = slotOffset + slotTable;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, slotOffset, slotTable);
                                c.V0 = 80u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                mem.WriteU8(c.V1, (byte)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1, c.V0);
                                c.A0 = c.S0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                                c.RA = 2148541300u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                // Same dispatched routine as the first spawn, now seeing the
                                // second set of coordinates in the object.
                                Dispatcher.Call(c, m, 2148535112u);
                            }
                        }
                    }
                }
            }
        }
        // Shared epilogue for every path except the 528 reset: restores RA and S0 from the frame
        // and pops the 24 bytes, in the same order as the early return.
        c.RA = mem.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20u, c.RA);
        c.S0 = mem.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        uint spBeforeExit = c.SP;
        c.SP = c.SP + 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, spBeforeExit);
    }
}
