/*
 * Runs one update step for the object whose base address is in S1, working on a CpuContext
 * register file and PSMemory. The first part sets the word at S1+152 and toggles the word at
 * S1+116. The second part flips the byte flag at S1+6 with a ±20 margin around a global word. The
 * third part follows link bytes through 180-byte records into a six-entry list on the stack. It
 * then moves five of those records and finally S1 by scaled velocities, in order, starting from
 * the values at S1+104 and S1+108. Each `if (Pgxp.CpuTracking)` line copies the step before it
 * into PgxpCpu, using MIPS register numbers (2 = V0, 4 = A0, 29 = SP, 31 = RA).
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    using Recompiled;

    
public static partial class CastlevaniaChronicles_stage2 {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80107424_stage2(CpuContext c, IMemory m) {
        // The cast assumes the IMemory passed in is a PSMemory; any other implementation throws
        // InvalidCastException here.
        PSMemory e = (PSMemory)m;
        // V0 comes from the caller. A non-zero V0 is simply stored at S1+152.
        if (c.V0 != 0) {
            e.WriteU32(c.S1 + 152, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S1 + 152, c.V0); }
        } else {
            // This zero store is overwritten by 8 in both branches below, so when V0 is zero,
            // S1+152 always ends as 8.
            e.WriteU32(c.S1 + 152, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S1 + 152, c.V0); }
            c.V1 = e.ReadU32(c.S1 + 116);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S1 + 116, c.V1); }
            c.V0 = 8;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // S1+116 alternates between 0 and 1 on each zero-V0 entry. Only the call with the
            // 0-to-1 change reaches func_80015C88.
            if (c.V1 != 0) {
                e.WriteU32(c.S1 + 152, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S1 + 152, c.V0); }
                e.WriteU32(c.S1 + 116, 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S1 + 116, 0); }
            } else {
                e.WriteU32(c.S1 + 152, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S1 + 152, c.V0); }
                c.V0 = 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                e.WriteU32(c.S1 + 116, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S1 + 116, c.V0); }
                // A0 = 9 is the argument for func_80015C88. RA is set to the address just after
                // this call site before the jump.
                c.A0 = 9;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                c.RA = 0x8010744C;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                Recompiled.CastlevaniaChronicles_main.func_80015C88(c, m);
            }
        }
        c.V0 = 0x80060000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        c.V1 = e.ReadU8(c.S1 + 6);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
        // A0 becomes the boundary word read from address 0x80060000 - 22520. Both branches below
        // compare against it with signed arithmetic.
        c.A0 = e.ReadU32(c.V0 - 22520);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.V0 - 22520, c.A0); }
        // The byte at S1+6 acts as a flag with hysteresis. When it is clear, it is set once word
        // S1+88 + 20 < boundary. When it is set, it is cleared once boundary < word S1+88 - 20.
        // For example, with boundary 100, the flag is set below 80, cleared above 120, and kept as
        // it is from 80 to 120 inclusive.
        if (c.V1 == 0) {
            c.V0 = e.ReadU32(c.S1 + 88);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 88, c.V0); }
            var xPos = c.V0;
            c.V0 = c.V0 + 20;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 20, c.V0, xPos); }
            var xRight = c.V0;
            var boundary = c.A0;
            c.V0 = (uint)((int)xRight < (int)boundary ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 4, c.V0, xRight, boundary); }
            if (c.V0 == 0) {
                c.V0 = 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            } else {
                c.V0 = 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                e.WriteU8(c.S1 + 6, (byte)c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S1 + 6, c.V0); }
            }
            // A1 = SP+32 is the base of a six-word list on the stack. It spans SP+32 to SP+55,
            // just below the saved registers at SP+56. Every branch sets A1 this way.
            var spBase = c.SP;
            c.A1 = c.SP + 32;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 29, 32, c.A1, spBase); }
        } else {
            c.V0 = e.ReadU32(c.S1 + 88);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 88, c.V0); }
            var xPos = c.V0;
            c.V0 = c.V0 - 20;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -20, c.V0, xPos); }
            var boundary = c.A0;
            var xLeft = c.V0;
            c.V0 = (uint)((int)boundary < (int)xLeft ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 4, 2, c.V0, boundary, xLeft); }
            if (c.V0 == 0) {
                var spBase = c.SP;
                c.A1 = c.SP + 32;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 29, 32, c.A1, spBase); }
            } else {
                var spBase = c.SP;
                c.A1 = c.SP + 32;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 29, 32, c.A1, spBase); }
                // A1 is set before the flag is cleared. The store does not depend on A1.
                e.WriteU8(c.S1 + 6, 0);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S1 + 6, 0); }
            }
        }
        c.A0 = 0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
        c.V1 = 0x80060000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
        // A3 and T0 start from S1+104 and S1+108 and act as running X and Y accumulators through
        // both loops below. T1, from S1+140, is the one multiplier applied to every velocity.
        c.A3 = e.ReadU32(c.S1 + 104);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, c.S1 + 104, c.A3); }
        c.T0 = e.ReadU32(c.S1 + 108);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.S1 + 108, c.T0); }
        c.T1 = e.ReadU32(c.S1 + 140);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(9, c.S1 + 140, c.T1); }
        c.V0 = e.ReadU8(c.S1 + 8);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
        var tableUpper = c.V1;
        // A2 = 0x80060000 - 22456 is the base of an array of 180-byte records.
        c.A2 = c.V1 - 22456;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 3, -22456, c.A2, tableUpper); }
        // Slot 0 of the stack list takes the byte at S1+8. This is the first record index in the
        // chain.
        e.WriteU32(c.SP + 32, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 32, c.V0); }
        var firstIndex = c.A0;
        c.V0 = c.A0 << 2;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 2, c.V0, firstIndex); }
        // Each pass reads slot[i], finds record slot[i] and stores that record's byte at +8 into
        // slot[i+1]. A0 runs 0..4, so slots 1 through 5 get filled. For example, if slot 0 is 2,
        // the record starts at base + 360, and its byte at +8 becomes slot 1.
        while (true) {
            // Interrupts are polled on each pass, so pending interrupt work can run in the middle
            // of the loop.
            Interrupts.Poll(c, m);
            var listBase = c.A1;
            var offset = c.V0;
            c.V0 = listBase + offset;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 5, 2, c.V0, listBase, offset); }
            var index = c.A0;
            c.V1 = c.A0 + 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 4, 1, c.V1, index); }
            var address = c.V0;
            c.V0 = e.ReadU32(address);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, address, c.V0); }
            c.A0 = c.V1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 3, c.A0); }
            var entry = c.V0;
            // The index is multiplied by 180 with shifts and subtraction: e*3, then *16 gives 48e,
            // minus 3e gives 45e, and <<2 gives 180e.
            c.V1 = c.V0 << 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 2, 1, c.V1, entry); }
            var entryTimes2 = c.V1;
            var entryOnce = c.V0;
            c.V1 = entryTimes2 + entryOnce;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, entryTimes2, entryOnce); }
            var entryTimes3 = c.V1;
            c.V0 = c.V1 << 4;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 4, c.V0, entryTimes3); }
            var times48 = c.V0;
            var times3 = c.V1;
            c.V0 = times48 - times3;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, times48, times3); }
            var times45 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, times45); }
            var scaled = c.V0;
            var tableBase = c.A2;
            c.V1 = scaled + tableBase;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 2, 6, c.V1, scaled, tableBase); }
            var nextIndex = c.A0;
            c.V0 = c.A0 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 2, c.V0, nextIndex); }
            c.V1 = e.ReadU8(c.V1 + 8);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
            var slotBase = c.A1;
            var slotOffset = c.V0;
            c.V0 = slotBase + slotOffset;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 5, 2, c.V0, slotBase, slotOffset); }
            e.WriteU32(c.V0, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.V0, c.V1); }
            var count = c.A0;
            // The loop exits after A0 reaches 5, which is after slot 5 is written.
            c.V0 = (uint)((int)c.A0 < 5 ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 4, 5, c.V0, count); }
            if (c.V0 == 0) { break; }
            var loopIndex = c.A0;
            c.V0 = c.A0 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 2, c.V0, loopIndex); }
        }
        var lastIndex = c.A0;
        c.V0 = c.A0 << 2;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 2, c.V0, lastIndex); }
        // The second loop counts A0 down from 4 and walks A2 from slot 4 (SP+48) back to slot 0.
        // That is five records, handled last-to-first in chain order.
        c.A0 = 4;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
        c.V0 = 0x80060000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        var recordUpper = c.V0;
        c.T2 = c.V0 - 22456;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(10, 2, -22456, c.T2, recordUpper); }
        var slotsStart = c.A1;
        c.A2 = c.A1 + 16;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 5, 16, c.A2, slotsStart); }
        while (true) {
            Interrupts.Poll(c, m);
            c.V0 = e.ReadU32(c.A2);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A2, c.V0); }
            var slotEntry = c.V0;
            c.V1 = c.V0 << 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 2, 1, c.V1, slotEntry); }
            var doubled = c.V1;
            var once = c.V0;
            c.V1 = doubled + once;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, doubled, once); }
            var tripled = c.V1;
            c.V0 = c.V1 << 4;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 4, c.V0, tripled); }
            var shifted = c.V0;
            var tripledAgain = c.V1;
            c.V0 = shifted - tripledAgain;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, shifted, tripledAgain); }
            var product45 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, product45); }
            var recordOffset = c.V0;
            var recordTable = c.T2;
            c.V1 = recordOffset + recordTable;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 2, 10, c.V1, recordOffset, recordTable); }
            // The words at +120 and +124 of each record are multiplied by T1. Only the low 32 bits
            // (LO) of each signed 64-bit product are used.
            c.V0 = e.ReadU32(c.V1 + 120);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1 + 120, c.V0); }
            var speedX = c.V0;
            var scaleX = c.T1;
            var productX = (long)(int)speedX * (long)(int)scaleX;
            c.LO = (uint)productX;
            c.HI = (uint)(productX >> 32);
            if (Pgxp.CpuTracking) { PgxpCpu.Mult(2, 9, c.HI, c.LO, speedX, scaleX, true); }
            c.T4 = c.LO;
            if (Pgxp.CpuTracking) { PgxpCpu.Mflo(12, c.T4, c.LO); }
            c.V0 = e.ReadU32(c.V1 + 124);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1 + 124, c.V0); }
            var speedY = c.V0;
            var scaleY = c.T1;
            var productY = (long)(int)speedY * (long)(int)scaleY;
            c.LO = (uint)productY;
            c.HI = (uint)(productY >> 32);
            if (Pgxp.CpuTracking) { PgxpCpu.Mult(2, 9, c.HI, c.LO, speedY, scaleY, true); }
            var slotPtr = c.A2;
            c.A2 = c.A2 - 4;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, -4, c.A2, slotPtr); }
            var remaining = c.A0;
            c.A0 = c.A0 - 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, -1, c.A0, remaining); }
            var lowX = c.T4;
            // Arithmetic >> 4 divides by 16, rounding toward negative infinity. For example, a
            // velocity of 32 with T1 = 2 gives 64, then 4, which is added to A3. A velocity of -1
            // gives -1. Each record's X (+88) is the sum of all the deltas so far, so records
            // farther along the walk build on earlier ones.
            c.V0 = (uint)((int)c.T4 >> 4);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 12, 4, c.V0, lowX); }
            var accX = c.A3;
            var deltaX = c.V0;
            c.A3 = accX + deltaX;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(7, 7, 2, c.A3, accX, deltaX); }
            e.WriteU32(c.V1 + 88, c.A3);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(7, c.V1 + 88, c.A3); }
            // A1 is overwritten with the Y product here, so the stack list base is no longer held
            // in a register after this loop.
            c.A1 = c.LO;
            if (Pgxp.CpuTracking) { PgxpCpu.Mflo(5, c.A1, c.LO); }
            var lowY = c.A1;
            c.V0 = (uint)((int)c.A1 >> 4);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 5, 4, c.V0, lowY); }
            var accY = c.T0;
            var deltaY = c.V0;
            c.T0 = accY + deltaY;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(8, 8, 2, c.T0, accY, deltaY); }
            // On the final pass the exit comes before the +92 store, and that store is done once
            // after the loop. This way all five records, slot 0's included, receive their Y.
            if ((int)c.A0 < 0) { break; }
            e.WriteU32(c.V1 + 92, c.T0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.V1 + 92, c.T0); }
        }
        e.WriteU32(c.V1 + 92, c.T0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.V1 + 92, c.T0); }
        // S1 gets the same treatment last. Its +120/+124 words, scaled by T1 and shifted, are
        // added onto the accumulators left by the chain, and the totals become its +88/+92.
        c.V0 = e.ReadU32(c.S1 + 120);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 120, c.V0); }
        var ownSpeedX = c.V0;
        var ownScaleX = c.T1;
        var ownProductX = (long)(int)ownSpeedX * (long)(int)ownScaleX;
        c.LO = (uint)ownProductX;
        c.HI = (uint)(ownProductX >> 32);
        if (Pgxp.CpuTracking) { PgxpCpu.Mult(2, 9, c.HI, c.LO, ownSpeedX, ownScaleX, true); }
        c.T2 = c.LO;
        if (Pgxp.CpuTracking) { PgxpCpu.Mflo(10, c.T2, c.LO); }
        c.V0 = e.ReadU32(c.S1 + 124);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 124, c.V0); }
        var ownSpeedY = c.V0;
        var ownScaleY = c.T1;
        var ownProductY = (long)(int)ownSpeedY * (long)(int)ownScaleY;
        c.LO = (uint)ownProductY;
        c.HI = (uint)(ownProductY >> 32);
        if (Pgxp.CpuTracking) { PgxpCpu.Mult(2, 9, c.HI, c.LO, ownSpeedY, ownScaleY, true); }
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
        var ownLowX = c.T2;
        c.V0 = (uint)((int)c.T2 >> 4);
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 10, 4, c.V0, ownLowX); }
        var ownAccX = c.A3;
        var ownDeltaX = c.V0;
        c.A3 = ownAccX + ownDeltaX;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(7, 7, 2, c.A3, ownAccX, ownDeltaX); }
        e.WriteU32(c.S1 + 88, c.A3);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(7, c.S1 + 88, c.A3); }
        c.V1 = c.LO;
        if (Pgxp.CpuTracking) { PgxpCpu.Mflo(3, c.V1, c.LO); }
        var ownLowY = c.V1;
        c.V0 = (uint)((int)c.V1 >> 4);
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 3, 4, c.V0, ownLowY); }
        var ownAccY = c.T0;
        var ownDeltaY = c.V0;
        c.T0 = ownAccY + ownDeltaY;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(8, 8, 2, c.T0, ownAccY, ownDeltaY); }
        e.WriteU32(c.S1 + 92, c.T0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.S1 + 92, c.T0); }
        c.RA = 0x8010774C;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        // S1 is passed in A0 to func_80106F40 and then func_80107068, in that order. A0 is
        // reloaded between the two calls because a callee may change it.
        func_80106F40(c, m);
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
        c.RA = 0x80107754;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        func_80107068(c, m);
        // Restores RA and S0–S3 from the frame at SP+56..72, then releases the 80-byte frame. S1
        // is reloaded here, so the caller's S1 value replaces the object pointer.
        c.RA = e.ReadU32(c.SP + 72);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 72, c.RA); }
        c.S3 = e.ReadU32(c.SP + 68);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 68, c.S3); }
        c.S2 = e.ReadU32(c.SP + 64);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 64, c.S2); }
        c.S1 = e.ReadU32(c.SP + 60);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 60, c.S1); }
        c.S0 = e.ReadU32(c.SP + 56);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 56, c.S0); }
        var spBefore = c.SP;
        c.SP = c.SP + 80;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 80, c.SP, spBefore); }
    }
}
}
