/*
 * Advances a per-object phase kept in the byte at offset 5 of the structure whose address arrives
 * in A0. The phase is driven by a 16-bit countdown at offset 86, by a 32-bit value at offset 88
 * compared with the word at 0x8005A808, and by a global byte at 0x80059286; while that byte equals
 * 20 the whole body is skipped. Before the phases run, the routine either forces the phase to 0 or
 * sweeps an 84-entry, 180-byte-stride table at 0x8005A848, and phase 0 walks that table again,
 * calling a handler per entry. Phases 0, 1 and 2 store phase+1 when their condition is met, while
 * phase 3 sets the phase back to 0 and the global byte to 20. Registers live in the CpuContext and
 * data in emulated memory, and each change is mirrored into PgxpCpu when tracking is on.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage7
{
    /// <summary>
    /// The method models one MIPS routine: it takes A0 as its argument and reads callee results
    /// from V0, and it passes the same context and memory to every routine it calls, so all of them
    /// share register and memory state.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80102548(CpuContext c, IMemory m)
    {
        // The IMemory passed in is cast to PSMemory for the byte, halfword and word accesses; a
        // memory object of another type throws InvalidCastException here.
        PSMemory ps = (PSMemory)m;
        uint sp0 = c.SP;
        // Reserves a 40-byte stack frame. The five saved registers use offsets 16 through 32, and
        // they are restored from the same slots before SP is returned to its entry value.
        c.SP = c.SP - 40;
        // Each Pgxp.CpuTracking block repeats the preceding step in PgxpCpu using MIPS register
        // numbers (2 V0, 3 V1, 4 A0, 5 A1, 16-19 S0-S3, 29 SP, 31 RA); byte loads invalidate the
        // target register, and byte stores invalidate the memory they touch.
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, (short)(-40), c.SP, sp0);
        }
        // S2 must be saved before the next step overwrites it. S0, S1, S3 and RA are saved below,
        // interleaved with the first loads, but each save comes before that register first
        // changes.
        ps.WriteU32(c.SP + 24, c.S2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(18, c.SP + 24, c.S2);
        }
        // S2 holds the structure pointer for the whole routine because A0 is reused as an argument
        // and as a table pointer, and S-registers survive calls under the MIPS calling convention.
        c.S2 = c.A0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(18, 4, c.S2);
        }
        c.V0 = 0x80060000;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }
        // Reads the global byte at 0x80060000 - 28026 = 0x80059286, which is compared with 20
        // below.
        c.V1 = ps.ReadU8(c.V0 - 28026);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(3);
        }
        c.V0 = 20;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, c.V0);
        }
        // RA must be saved because each call below loads RA with its own return address before
        // jumping.
        ps.WriteU32(c.SP + 32, c.RA);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(31, c.SP + 32, c.RA);
        }
        ps.WriteU32(c.SP + 28, c.S3);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(19, c.SP + 28, c.S3);
        }
        ps.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(17, c.SP + 20, c.S1);
        }
        ps.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(16, c.SP + 16, c.S0);
        }
        // When the byte equals 20, control goes straight to the epilogue, which still restores the
        // saved registers and frees the frame.
        if (c.V1 != c.V0) // 20
        {
            c.V1 = 0x80060000;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(3, c.V1);
            }
            c.A0 = 0x10000;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(4, c.A0);
            }
            // Reads the word at offset 88 of the structure, to be compared against the word at
            // 0x80060000 - 22520 = 0x8005A808.
            c.V0 = ps.ReadU32(c.S2 + 88);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.S2 + 88, c.V0);
            }
            uint address1 = c.V1 - 22520;
            c.V1 = ps.ReadU32(address1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, address1, c.V1);
            }
            uint sa = c.V0;
            uint p = c.A0;
            // Adds 0x10000 (65536) to the offset-88 word using wrapping uint arithmetic before the
            // signed comparison; e.g. 0x10 + 0x10000 = 0x10010.
            c.V0 = (uint)(sa + p);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 2, 4, c.V0, sa, p);
            }
            uint ad = c.V0;
            uint ak = c.V1;
            // Signed comparison: V0 becomes 1 when offset88 + 0x10000 < the global word. For
            // example, offset88 = 0x1000 and global = 0x20000 give 0x11000 < 0x20000, so V0 = 1.
            c.V0 = ((int)ad < (int)ak) ? 1u : 0u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Slt(2, 2, 3, c.V0, ad, ak);
            }
            c.S1 = 0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(17, 0, c.S1);
            }
            // When the test holds, the phase byte is forced to 0 and the table sweep is skipped;
            // otherwise the phase is left alone and the sweep runs. In both cases the phase
            // dispatch below follows.
            if (c.V0 != 0)
            {
                // Zeroing the phase here still lets the dispatch below run in this same call, as
                // phase 0.
                ps.WriteU8(c.S2 + 5, (byte)0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.S2 + 5, 0u);
                }
            }
            else
            {
                // A1 = 24 is the one kind that triggers clearing directly in the sweep below.
                c.A1 = 24;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(5, c.A1);
                }
                c.V0 = 0x80060000;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
                uint tableHi = c.V0;
                c.V0 = (uint)(c.V0 - 22456);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 2, (short)(-22456), c.V0, tableHi);
                }
                uint tableBase = c.V0;
                // A0 starts at 0x8005A848 + 4, so within each 180-byte entry the kind byte is read
                // at A0 - 3 (entry offset 1) and the cleared byte sits at A0 (entry offset 4).
                c.A0 = (uint)(c.V0 + 4);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(4, 2, (short)4, c.A0, tableBase);
                }
                // Visits 84 entries: S1 counts 0..83 and the loop exits once the incremented count
                // reaches 84, so the pointer step at the bottom runs only 83 times inside the
                // loop.
                while (true)
                {
                    // Polls interrupts once for every entry visited in this sweep.
                    Interrupts.Poll(c, m);
                    // The byte load yields 0..255, so the signed comparisons on the kind below
                    // behave like unsigned ones.
                    c.V1 = ps.ReadU8(c.A0 - 3);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(3);
                    }
                    bool clear;
                    // Kind 24 is cleared directly. Other kinds go through the range tests below,
                    // which clear only 62 and 63, so offset 4 is zeroed for kinds 24, 62 and 63
                    // and left unchanged for all others.
                    if (c.V1 == c.A1)
                    {
                        uint kind = c.V1;
                        c.V0 = ((int)c.V1 < 24) ? 1u : 0u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Slti(2, 3, (short)24, c.V0, kind);
                        }
                        clear = true;
                    }
                    else
                    {
                        uint kind = c.V1;
                        c.V0 = ((int)c.V1 < 24) ? 1u : 0u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Slti(2, 3, (short)24, c.V0, kind);
                        }
                        // Kinds below 24 are never cleared.
                        if (c.V0 != 0)
                        {
                            uint lowKind = c.V1;
                            c.V0 = ((int)c.V1 < 64) ? 1u : 0u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Slti(2, 3, (short)64, c.V0, lowKind);
                            }
                            clear = false;
                        }
                        else
                        {
                            uint highKind = c.V1;
                            c.V0 = ((int)c.V1 < 64) ? 1u : 0u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Slti(2, 3, (short)64, c.V0, highKind);
                            }
                            // Kinds of 64 and above are not cleared.
                            if (c.V0 == 0)
                            {
                                uint topKind = c.V1;
                                c.V0 = ((int)c.V1 < 62) ? 1u : 0u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Slti(2, 3, (short)62, c.V0, topKind);
                                }
                                clear = false;
                            }
                            else
                            {
                                uint midKind = c.V1;
                                c.V0 = ((int)c.V1 < 62) ? 1u : 0u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Slti(2, 3, (short)62, c.V0, midKind);
                                }
                                // Kinds 25..63 reach here and are cleared only when not below 62;
                                // e.g. kind 62 gives V0 = 0, so clear is true, while kind 40 gives
                                // V0 = 1, so the entry is kept.
                                clear = c.V0 == 0;
                            }
                        }
                    }
                    // Only entry offset 4 is written; the kind byte at offset 1 and the rest of
                    // the entry stay as they were.
                    if (clear)
                    {
                        ps.WriteU8(c.A0, (byte)0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.InvalidateMem(c.A0, 0u);
                        }
                    }
                    // The count is checked before the pointer step, which is why one more step
                    // follows the loop.
                    uint count = c.S1;
                    c.S1 = (uint)(c.S1 + 1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(17, 17, (short)1, c.S1, count);
                    }
                    uint nextCount = c.S1;
                    c.V0 = ((int)c.S1 < 84) ? 1u : 0u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Slti(2, 17, (short)84, c.V0, nextCount);
                    }
                    if (c.V0 == 0)
                    {
                        break;
                    }
                    uint slot = c.A0;
                    c.A0 = (uint)(c.A0 + 180);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(4, 4, (short)180, c.A0, slot);
                    }
                }
                // This final step leaves A0 at 0x8005A848 + 4 + 84 * 180 = 0x8005A848 + 15124.
                uint lastSlot = c.A0;
                c.A0 = (uint)(c.A0 + 180); // 180
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(4, 4, (short)180, c.A0, lastSlot);
                }
            }
            // Rereads the phase from offset 5, which the comparison above may have just set to 0.
            c.V1 = ps.ReadU8(c.S2 + 5);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(3);
            }
            // S1 = 1 serves both as the phase-1 match value and as the byte stored to 0x80059294
            // in phase 3.
            c.S1 = 1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(17, c.S1);
            }
            bool advance = false;
            // Phase 1 counts the halfword at offset 86 down by one per call and advances to phase
            // 2 when it reaches zero.
            if (c.V1 == c.S1)
            {
                uint phase = c.V1;
                c.V0 = ((int)c.V1 < 2) ? 1u : 0u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Slti(2, 3, (short)2, c.V0, phase);
                }
                // ReadU16 zero-extends, so the timer is handled as a value from 0 to 65535.
                c.V0 = ps.ReadU16(c.S2 + 86);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(2, c.S2 + 86, c.V0);
                }
                uint timer = c.V0;
                c.V0 = (uint)(c.V0 - 1u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 2, (short)(-1), c.V0, timer);
                }
                ps.WriteU16(c.S2 + 86, (ushort)c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(2, c.S2 + 86, c.V0);
                }
                uint rawTimer = c.V0;
                // The decrement is done in 32 bits and masked back to 16. A timer of 1 becomes 0
                // and ends the phase, while a timer of 0 becomes 0xFFFFFFFF, masks to 65535 and
                // keeps phase 1 running for another 65535 calls.
                c.V0 = c.V0 & 65535;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(2, 2, (ushort)65535, c.V0, rawTimer);
                }
                if (c.V0 == 0)
                {
                    // RA is loaded with a return point inside this routine (0x801026F0) before the
                    // call, as a MIPS jump-and-link would do.
                    c.RA = 2148542192;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }
                    CastlevaniaChronicles_main.func_80014B3C(c, m);
                    // V0 is reloaded from offset 5 after the call because V0 is the callee's
                    // result register; the advance step adds 1 to this fresh value.
                    c.V0 = ps.ReadU8(c.S2 + 5);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(2);
                    }
                    advance = true;
                }
            }
            else
            {
                // Values other than 1 split below: 0, 2 and 3 have work to do, while 4 or more
                // does nothing.
                uint phase = c.V1;
                c.V0 = ((int)c.V1 < 2) ? 1u : 0u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Slti(2, 3, (short)2, c.V0, phase);
                }
                if (c.V0 != 0)
                {
                    c.V0 = 0x80060000;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(2, c.V0);
                    }
                    // Phase 0 runs only when the global word at 0x8005A808 is below the offset-88
                    // word (signed). This is the reverse of the earlier test, which added 0x10000.
                    if (c.V1 == 0)
                    {
                        uint address2 = c.V0 - 22520;
                        c.V0 = ps.ReadU32(address2);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(2, address2, c.V0);
                        }
                        c.V1 = ps.ReadU32(c.S2 + 88);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(3, c.S2 + 88, c.V1);
                        }
                        uint dg = c.V0;
                        uint dh = c.V1;
                        c.V0 = ((int)dg < (int)dh) ? 1u : 0u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Slt(2, 2, 3, c.V0, dg, dh);
                        }
                        c.S1 = 0;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(17, 0, c.S1);
                        }
                        // S1 was reset to 0 above and counts entries in this loop. If the
                        // comparison fails, phase 0 does nothing and stays 0.
                        if (c.V0 != 0)
                        {
                            // S3 = 142 is a kind that the loop below excludes from the handler
                            // calls.
                            c.S3 = 142;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(19, c.S3);
                            }
                            c.V0 = 0x80060000;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lui(2, c.V0);
                            }
                            uint listHi = c.V0;
                            // S0 walks the table from 0x8005A848 in 180-byte steps, starting at
                            // entry 0 itself rather than at offset 4 as the sweep did.
                            c.S0 = (uint)(c.V0 - 22456);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(16, 2, (short)(-22456), c.S0, listHi);
                            }
                            while (true)
                            {
                                Interrupts.Poll(c, m);
                                // Reads the kind at entry offset 1, the same byte the earlier
                                // sweep tested.
                                c.V1 = ps.ReadU8(c.S0 + 1);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Invalidate(3);
                                }
                                uint kind = c.V1;
                                c.V0 = ((int)c.V1 < 14) ? 1u : 0u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Slti(2, 3, (short)14, c.V0, kind);
                                }
                                bool dispatch;
                                if (c.V0 != 0)
                                {
                                    uint lowKind = c.V1;
                                    c.V0 = ((int)c.V1 < 17) ? 1u : 0u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Slti(2, 3, (short)17, c.V0, lowKind);
                                    }
                                    dispatch = true;
                                }
                                else
                                {
                                    uint highKind = c.V1;
                                    c.V0 = ((int)c.V1 < 17) ? 1u : 0u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Slti(2, 3, (short)17, c.V0, highKind);
                                    }
                                    // Kinds below 14 are dispatched. Of the rest, 14, 15, 16 and
                                    // 142 are skipped, so e.g. kind 20 is dispatched and kind 15
                                    // is not.
                                    dispatch = !(c.V0 != 0 || c.V1 == c.S3);
                                }
                                if (dispatch)
                                {
                                    // The handler receives the entry's base address in A0. S0 and
                                    // S1 survive the call as callee-saved registers, which keeps
                                    // the walk going.
                                    c.A0 = c.S0;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Move(4, 16, c.A0);
                                    }
                                    c.RA = 2148542076;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Const(31, c.RA);
                                    }
                                    CastlevaniaChronicles_main.func_80029720(c, m);
                                }
                                uint index = c.S1;
                                c.S1 = (uint)(c.S1 + 1);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Addi(17, 17, (short)1, c.S1, index);
                                }
                                uint nextIndex = c.S1;
                                // Uses the same 84-entry bound as the sweep; the step after the
                                // loop leaves S0 at 0x8005A848 + 15120.
                                c.V0 = ((int)c.S1 < 84) ? 1u : 0u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Slti(2, 17, (short)84, c.V0, nextIndex);
                                }
                                if (c.V0 == 0)
                                {
                                    break;
                                }
                                uint entry = c.S0;
                                c.S0 = (uint)(c.S0 + 180);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Addi(16, 16, (short)180, c.S0, entry);
                                }
                            }
                            uint lastEntry = c.S0;
                            c.S0 = (uint)(c.S0 + 180); // 180
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(16, 16, (short)180, c.S0, lastEntry);
                            }
                            c.V0 = 0x80060000;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lui(2, c.V0);
                            }
                            // Reads the byte at 0x80060000 - 28080 = 0x80059250; only when it
                            // equals 1 is the word at 0x80059304 set to 32.
                            c.V1 = ps.ReadU8(c.V0 - 28080);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Invalidate(3);
                            }
                            c.V0 = 1;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(2, c.V0);
                            }
                            // Both branches leave V1 = 0x80060000 as the base for the store that
                            // follows them.
                            if (c.V1 != c.V0)
                            {
                                c.V1 = 0x80060000;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lui(3, c.V1);
                                }
                            }
                            else
                            {
                                c.V1 = 0x80060000;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lui(3, c.V1);
                                }
                                c.V1 = 0x80060000;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lui(3, c.V1);
                                }
                                c.V0 = 32;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(2, c.V0);
                                }
                                // Stores to 0x80060000 - 27900 = 0x80059304.
                                ps.WriteU32(c.V1 - 27900, c.V0);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sw(2, c.V1 - 27900, c.V0);
                                }
                                c.V1 = 0x80060000;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lui(3, c.V1);
                                }
                            }
                            c.V0 = 256;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(2, c.V0);
                            }
                            // Always stores 256 to 0x80059308 (0x80060000 - 27896), whichever
                            // branch ran.
                            ps.WriteU32(c.V1 - 27896, c.V0);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(2, c.V1 - 27896, c.V0);
                            }
                            c.RA = 2148542140;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(31, c.RA);
                            }
                            // After this call the phase is reread, the timer at offset 86 is set
                            // to 96, and phase 0 advances to 1.
                            CastlevaniaChronicles_main.func_80015984(c, m);
                            c.V0 = ps.ReadU8(c.S2 + 5);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Invalidate(2);
                            }
                            c.V1 = 96;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(3, c.V1);
                            }
                            // With 96 here, phase 1 advances on its 96th call: the first call
                            // makes 95 and the 96th makes 0.
                            ps.WriteU16(c.S2 + 86, (ushort)c.V1);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sh(3, c.S2 + 86, c.V1);
                            }
                            advance = true;
                        }
                    }
                }
                else
                {
                    c.V0 = 2;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    // Phase 2 waits until the global byte at 0x80059286 equals 15, then makes two
                    // calls and advances to phase 3.
                    if (c.V1 == c.V0)
                    {
                        c.V0 = 3;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }
                        c.V0 = 0x80060000;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lui(2, c.V0);
                        }
                        c.V1 = ps.ReadU8(c.V0 - 28026);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Invalidate(3);
                        }
                        c.V0 = 15;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }
                        // Until the byte equals 15, the phase stays at 2 and nothing else happens
                        // on this call.
                        if (c.V1 == c.V0)
                        {
                            c.RA = 2148542228;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(31, c.RA);
                            }
                            CastlevaniaChronicles_main.func_8001624C(c, m);
                            c.A0 = 0x801A0000;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lui(4, c.A0);
                            }
                            uint cueHi = c.A0;
                            // A0 = 0x801A0000 | 30320 = 0x801A7670 and A1 = 6 are the arguments
                            // for the next call; phase 3 passes the same pair to func_80016508.
                            c.A0 = c.A0 | 30320u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Ori(4, 4, (ushort)30320, c.A0, cueHi);
                            }
                            c.A1 = 6;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(5, c.A1);
                            }
                            c.RA = 2148542244;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(31, c.RA);
                            }
                            CastlevaniaChronicles_main.func_80016498(c, m);
                            c.V0 = ps.ReadU8(c.S2 + 5);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Invalidate(2);
                            }
                            advance = true;
                        }
                    }
                    else
                    {
                        c.V0 = 3;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }
                        c.S0 = 0x80060000;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lui(16, c.S0);
                        }
                        // In phase 3, S0 holds 0x80060000 as the base for both the read of
                        // 0x80059286 and the later write of 20 to it.
                        if (c.V1 == c.V0)
                        {
                            c.V1 = ps.ReadU8(c.S0 - 28026);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Invalidate(3);
                            }
                            c.V0 = 15;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(2, c.V0);
                            }
                            if (c.V1 == c.V0)
                            {
                                c.RA = 2148542288;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(31, c.RA);
                                }
                                // This call runs only when the global byte is 15. Its V0 result
                                // must be 0 for phase 3 to finish; otherwise the phase stays 3 and
                                // the check repeats on the next call.
                                CastlevaniaChronicles_main.func_8001497C(c, m);
                                if (c.V0 == 0)
                                {
                                    c.A0 = 0x801A0000;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lui(4, c.A0);
                                    }
                                    uint streamHi = c.A0;
                                    c.A0 = c.A0 | 30320u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Ori(4, 4, (ushort)30320, c.A0, streamHi);
                                    }
                                    c.A1 = 6;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Const(5, c.A1);
                                    }
                                    c.RA = 2148542312;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Const(31, c.RA);
                                    }
                                    // Receives the same A0 = 0x801A7670 and A1 = 6 pair that phase
                                    // 2 passed to func_80016498.
                                    CastlevaniaChronicles_main.func_80016508(c, m);
                                    c.A0 = 12;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Const(4, c.A0);
                                    }
                                    c.RA = 2148542320;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Const(31, c.RA);
                                    }
                                    // A0 = 12 is the only argument set for this call.
                                    CastlevaniaChronicles_main.func_8001584C(c, m);
                                    c.V0 = 0x80060000;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lui(2, c.V0);
                                    }
                                    // Writes S1's low byte, the 1 loaded before the phase
                                    // dispatch, to 0x80060000 - 28012 = 0x80059294.
                                    ps.WriteU8(c.V0 - 28012, (byte)c.S1);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.InvalidateMem(c.V0 - 28012, c.S1);
                                    }
                                    c.V0 = 20;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Const(2, c.V0);
                                    }
                                    // Setting 0x80059286 to 20 makes the next entry to this
                                    // routine skip its whole body, since the test at the top
                                    // compares that byte with 20.
                                    ps.WriteU8(c.S0 - 28026, (byte)c.V0);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.InvalidateMem(c.S0 - 28026, c.V0);
                                    }
                                    // Phase 3 resets the phase to 0 directly rather than through
                                    // the advance step, whose flag it never sets.
                                    ps.WriteU8(c.S2 + 5, (byte)0);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.InvalidateMem(c.S2 + 5, 0u);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Shared by phases 0, 1 and 2: V0 holds the phase reread after their last call, so 0
            // becomes 1, 1 becomes 2 and 2 becomes 3.
            if (advance)
            {
                uint state = c.V0;
                c.V0 = c.V0 + 1u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 2, (short)1, c.V0, state);
                }
                // Only the low byte is stored, which matches the byte reads of offset 5 elsewhere.
                ps.WriteU8(c.S2 + 5, (byte)c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.S2 + 5, c.V0);
                }
            }
        }
        // Restores RA and S0-S3 from the frame slots written at entry; every path, including the
        // skipped body, reaches this epilogue.
        c.RA = ps.ReadU32(c.SP + 32);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, c.SP + 32, c.RA);
        }
        c.S3 = ps.ReadU32(c.SP + 28);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(19, c.SP + 28, c.S3);
        }
        c.S2 = ps.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(18, c.SP + 24, c.S2);
        }
        c.S1 = ps.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(17, c.SP + 20, c.S1);
        }
        c.S0 = ps.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(16, c.SP + 16, c.S0);
        }
        uint a5 = c.SP;
        // Releases the 40-byte frame, returning SP to its entry value.
        c.SP = c.SP + 40;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, (short)40, c.SP, a5);
        }
    }
}
