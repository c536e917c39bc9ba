/*
 * Two routines that find the first slot whose leading byte is 0xFF in an 80-entry table of 48-byte
 * records at 0x80112BC0, write a marker byte into it and then pass the record in S0 to the routine
 * at 0x80100B48. func_80101314_ending first bumps a 16-bit counter in the record. Only when the
 * low three bits of the word at S0+124 are clear does it reset two base values, derive jittered
 * copies from two calls to func_80014754 and run the slot search. func_801014F8_ending takes an
 * already-returned value in V0, jitters only the second value and uses a different marker. Both
 * finish by popping a 24-byte frame, so RA and S0 must already be saved at SP+20 and SP+16.
 */
namespace Recompiled;

using System.Numerics;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static Recompiled.CastlevaniaChronicles_ending;
using static Recompiled.CastlevaniaChronicles_main;

public static partial class CastlevaniaChronicles_ending {
    /// <summary>
    /// Works on the record whose address is in S0 and always increments its counter; the slot
    /// search and dispatch happen only on the branch where the S0+124 flag bits are all zero.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80101314_ending(CpuContext c, IMemory m) {
        PSMemory e = (PSMemory)m;
        // The counter at S0+84 is a halfword, and WriteU16 keeps only the low 16 bits, so a stored
        // 0xFFFF becomes 0 after the increment.
        c.V0 = e.ReadU16(c.S0 + 84);
        // Each PGXP call mirrors the operation just performed into the tracker, using MIPS
        // register numbers (2 is V0, 3 is V1, 4 to 6 are A0 to A2, 16 is S0, 29 is SP, 31 is RA).
        if (Pgxp.CpuTracking)
            PgxpCpu.Lh(2, c.S0 + 84, c.V0);
        uint counterPrev = c.V0;
        c.V0 = c.V0 + 1;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(2, 2, 1, c.V0, counterPrev);
        e.WriteU16(c.S0 + 84, (ushort)c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(2, c.S0 + 84, c.V0);
        c.V0 = e.ReadU32(c.S0 + 124);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(2, c.S0 + 124, c.V0);
        uint flagsPrev = c.V0;
        // If any of bits 0 to 2 are set, the routine skips to the epilogue; for example, a flag
        // word of 0x09 masks to 1 and skips.
        c.V0 = c.V0 & 7;
        if (Pgxp.CpuTracking)
            PgxpCpu.Andi(2, 2, 7, c.V0, flagsPrev);
        if (c.V0 != 0) {
            uint zeroSkip = 0;
            // On this path nothing is stored and V0 is left holding 0xD000 on return.
            c.V0 = 0xD000;
            if (Pgxp.CpuTracking)
                PgxpCpu.Ori(2, 0, 0xD000, c.V0, zeroSkip);
        } else {
            uint zeroBase = 0;
            c.V0 = 0xD000;
            if (Pgxp.CpuTracking)
                PgxpCpu.Ori(2, 0, 0xD000, c.V0, zeroBase);
            // Base values go to S0+148 and S0+156 and are read back from memory below, so the
            // jittered results are built from what the record actually holds.
            e.WriteU32(c.S0 + 148, c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(2, c.S0 + 148, c.V0);
            c.V0 = 0x6500;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            e.WriteU32(c.S0 + 156, c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(2, c.S0 + 156, c.V0);
            // RA is loaded with the return address before the direct call so that the guest state
            // matches a real jal; the callee's result comes back in V0.
            c.RA = 0x8010134C;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            func_80014754(c, m);
            uint randomX = c.V0;
            // Masking to 0..3 and subtracting 2 gives an offset of -2..1, and the shift makes that
            // -512..256 in steps of 256. For example, a masked 1 gives -1, then 0xFFFFFF00, and
            // 0xD000 plus that wraps to 0xCF00.
            c.V0 = c.V0 & 3;
            if (Pgxp.CpuTracking)
                PgxpCpu.Andi(2, 2, 3, c.V0, randomX);
            uint maskedX = c.V0;
            c.V1 = c.V0 - 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(3, 2, -2, c.V1, maskedX);
            c.V0 = e.ReadU32(c.S0 + 148);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, c.S0 + 148, c.V0);
            uint offsetX = c.V1;
            c.V1 = c.V1 << 8;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(3, 3, 8, c.V1, offsetX);
            uint baseX = c.V0;
            uint shiftedX = c.V1;
            c.V0 = baseX + shiftedX;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(2, 2, 3, c.V0, baseX, shiftedX);
            // The jittered X lands at S0+152, while the base at S0+148 stays unchanged.
            e.WriteU32(c.S0 + 152, c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(2, c.S0 + 152, c.V0);
            c.RA = 0x80101368;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            func_80014754(c, m);
            uint randomY = c.V0;
            c.V0 = c.V0 & 3;
            if (Pgxp.CpuTracking)
                PgxpCpu.Andi(2, 2, 3, c.V0, randomY);
            uint maskedY = c.V0;
            c.V1 = c.V0 - 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(3, 2, -2, c.V1, maskedY);
            // Sets up the search: A1 is the entry index, A2 is the 0xFF value that marks a usable
            // slot, and A0 points at entry 0 (0x80110000 + 11200 = 0x80112BC0).
            c.A1 = 0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(5, 0, c.A1);
            c.A2 = 0xFF;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(6, c.A2);
            c.V0 = 0x80110000;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(2, c.V0);
            uint tableHigh = c.V0;
            c.A0 = c.V0 + 11200;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 2, 11200, c.A0, tableHigh);
            c.V0 = e.ReadU32(c.S0 + 156);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, c.S0 + 156, c.V0);
            uint offsetY = c.V1;
            c.V1 = c.V1 << 8;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(3, 3, 8, c.V1, offsetY);
            uint baseY = c.V0;
            uint shiftedY = c.V1;
            // Same jitter for Y: with 0x6500 at S0+156, a masked 3 gives +1, then 0x100, and the
            // result is 0x6600 at S0+160.
            c.V0 = baseY + shiftedY;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(2, 2, 3, c.V0, baseY, shiftedY);
            e.WriteU32(c.S0 + 160, c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(2, c.S0 + 160, c.V0);
            bool slotFound = false;
            // Checks at most 80 entries (indices 0 to 79), advancing A0 by the 48-byte stride; the
            // index compare is signed.
            while (true) {
                // Polls interrupts on every pass so pending ones are serviced while the scan runs.
                Interrupts.Poll(c, m);
                c.V0 = e.ReadU8(c.A0 + 0);
                // A byte load carries no tracked value, so PGXP state for V0 is invalidated
                // instead of recorded.
                if (Pgxp.CpuTracking)
                    PgxpCpu.Invalidate(2);
                if (c.V0 == c.A2) {
                    // V0 is set to -1 on both exits, so the check after the loop compares the
                    // index against -1.
                    c.V0 = 0xFFFFFFFF;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(2, c.V0);
                    slotFound = true;
                    break;
                }
                c.V0 = 0xFFFFFFFF;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, c.V0);
                uint indexPrev = c.A1;
                c.A1 = c.A1 + 1;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(5, 5, 1, c.A1, indexPrev);
                uint indexNext = c.A1;
                c.V0 = (int)c.A1 < 80 ? 1u : 0;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Slti(2, 5, 80, c.V0, indexNext);
                if (c.V0 == 0)
                    break;
                uint slotPrev = c.A0;
                c.A0 = c.A0 + 48;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(4, 4, 48, c.A0, slotPrev);
            }
            // After all 80 entries miss, A1 becomes -1 and equals V0, which makes the check below
            // skip the write and the call.
            if (!slotFound) {
                uint slotLast = c.A0;
                c.A0 = c.A0 + 48;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(4, 4, 48, c.A0, slotLast);
                c.A1 = 0xFFFFFFFF;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(5, c.A1);
                c.V0 = 0xFFFFFFFF;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, c.V0);
            }
            // Equality means no entry started with 0xFF; otherwise A1 holds the 0..79 index of the
            // first one that did.
            if (c.A1 == c.V0) {
                c.V0 = 0x80110000;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(2, c.V0);
            } else {
                c.V0 = 0x80110000;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(2, c.V0);
                uint entryHigh = c.V0;
                c.V0 = c.V0 + 11200;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(2, 2, 11200, c.V0, entryHigh);
                uint entryIndex = c.A1;
                // Index times 48 is computed as ((i << 1) + i) << 4; for example, index 5 gives
                // 15, then 240, so the entry is at 0x80112CB0.
                c.V1 = c.A1 << 1;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(3, 5, 1, c.V1, entryIndex);
                uint indexTimesTwo = c.V1;
                uint indexOnce = c.A1;
                c.V1 = indexTimesTwo + indexOnce;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(3, 3, 5, c.V1, indexTimesTwo, indexOnce);
                uint indexTimesThree = c.V1;
                c.V1 = c.V1 << 4;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(3, 3, 4, c.V1, indexTimesThree);
                uint entryOffset = c.V1;
                uint tableBase = c.V0;
                c.V1 = entryOffset + tableBase;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(3, 3, 2, c.V1, entryOffset, tableBase);
                c.V0 = 0x40;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, c.V0);
                // Writing 0x40 into the entry's first byte means it no longer reads as 0xFF, so a
                // later search passes over it.
                e.WriteU8(c.V1, (byte)c.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.InvalidateMem(c.V1, c.V0);
                // The record pointer from S0 goes in A0 as the argument to the routine at
                // 0x80100B48, which is reached through the dispatcher with return address
                // 0x80101574.
                c.A0 = c.S0;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(4, 16, c.A0);
                c.RA = 0x80101574;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(31, c.RA);
                Dispatcher.Call(c, m, 0x80100B48);
            }
        }
        // Pops the 24-byte frame, restoring RA and S0 from SP+20 and SP+16; both branches above
        // reach here.
        c.RA = e.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(31, c.SP + 20, c.RA);
        c.S0 = e.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(16, c.SP + 16, c.S0);
        uint stackPrev = c.SP;
        c.SP = c.SP + 24;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(29, 29, 24, c.SP, stackPrev);
    }

    /// <summary>
    /// Computes only the Y jitter from the value already in V0, then runs the same 80-entry search
    /// and dispatch as func_80101314_ending, but marks the slot with 0x50.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_801014F8_ending(CpuContext c, IMemory m) {
        PSMemory e = (PSMemory)m;
        // V0 must hold the value to jitter on entry, and S0 must point at the record.
        uint randomY = c.V0;
        c.V0 = c.V0 & 3;
        if (Pgxp.CpuTracking)
            PgxpCpu.Andi(2, 2, 3, c.V0, randomY);
        uint maskedY = c.V0;
        // Subtracting 1 instead of 2 gives -1..2, which the shift makes -256..512. For example,
        // with 0x6500 at S0+156, a masked 0 gives 0x6400.
        c.V1 = c.V0 - 1;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(3, 2, -1, c.V1, maskedY);
        c.A1 = 0;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(5, 0, c.A1);
        c.A2 = 0xFF;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(6, c.A2);
        c.V0 = 0x80110000;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(2, c.V0);
        uint tableHigh = c.V0;
        c.A0 = c.V0 + 11200;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(4, 2, 11200, c.A0, tableHigh);
        // The base is read from S0+156 and the result is stored at S0+160; S0+152 is not touched
        // here.
        c.V0 = e.ReadU32(c.S0 + 156);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(2, c.S0 + 156, c.V0);
        uint offsetY = c.V1;
        c.V1 = c.V1 << 8;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sll(3, 3, 8, c.V1, offsetY);
        uint baseY = c.V0;
        uint shiftedY = c.V1;
        c.V0 = baseY + shiftedY;
        if (Pgxp.CpuTracking)
            PgxpCpu.Add(2, 2, 3, c.V0, baseY, shiftedY);
        e.WriteU32(c.S0 + 160, c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(2, c.S0 + 160, c.V0);
        bool slotFound = false;
        // The scan is identical to the other routine: it stops at the first entry whose first byte
        // is 0xFF, or after index 79.
        while (true) {
            Interrupts.Poll(c, m);
            c.V0 = e.ReadU8(c.A0 + 0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Invalidate(2);
            if (c.V0 == c.A2) {
                c.V0 = 0xFFFFFFFF;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, c.V0);
                slotFound = true;
                break;
            }
            c.V0 = 0xFFFFFFFF;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            uint indexPrev = c.A1;
            c.A1 = c.A1 + 1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(5, 5, 1, c.A1, indexPrev);
            uint indexNext = c.A1;
            c.V0 = (int)c.A1 < 80 ? 1u : 0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Slti(2, 5, 80, c.V0, indexNext);
            if (c.V0 == 0)
                break;
            uint slotPrev = c.A0;
            c.A0 = c.A0 + 48;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 4, 48, c.A0, slotPrev);
        }
        // If no entry matched, A1 and V0 both become -1, so the write and the call are skipped.
        if (!slotFound) {
            uint slotLast = c.A0;
            c.A0 = c.A0 + 48;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 4, 48, c.A0, slotLast);
            c.A1 = 0xFFFFFFFF;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, c.A1);
            c.V0 = 0xFFFFFFFF;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
        }
        if (c.A1 == c.V0) {
            c.V0 = 0x80110000;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(2, c.V0);
        } else {
            c.V0 = 0x80110000;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(2, c.V0);
            uint entryHigh = c.V0;
            c.V0 = c.V0 + 11200;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(2, 2, 11200, c.V0, entryHigh);
            uint entryIndex = c.A1;
            // Same entry address computation: index times 48 plus 0x80112BC0.
            c.V1 = c.A1 << 1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(3, 5, 1, c.V1, entryIndex);
            uint indexTimesTwo = c.V1;
            uint indexOnce = c.A1;
            c.V1 = indexTimesTwo + indexOnce;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(3, 3, 5, c.V1, indexTimesTwo, indexOnce);
            uint indexTimesThree = c.V1;
            c.V1 = c.V1 << 4;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(3, 3, 4, c.V1, indexTimesThree);
            uint entryOffset = c.V1;
            uint tableBase = c.V0;
            c.V1 = entryOffset + tableBase;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(3, 3, 2, c.V1, entryOffset, tableBase);
            // This routine marks the claimed slot with 0x50 where the other uses 0x40.
            c.V0 = 0x50;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            e.WriteU8(c.V1, (byte)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.V1, c.V0);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(4, 16, c.A0);
            // The same return address 0x80101574 is used as in the other routine, and the record
            // pointer from S0 is the argument.
            c.RA = 0x80101574;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            Dispatcher.Call(c, m, 0x80100B48);
        }
        // Unwinds the same 24-byte frame layout as func_80101314_ending, restoring RA and S0
        // before SP is released.
        c.RA = e.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(31, c.SP + 20, c.RA);
        c.S0 = e.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(16, c.SP + 16, c.S0);
        uint stackPrev = c.SP;
        c.SP = c.SP + 24;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(29, 29, 24, c.SP, stackPrev);
    }
}
