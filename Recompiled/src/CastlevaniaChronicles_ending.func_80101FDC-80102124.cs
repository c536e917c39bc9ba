/*
 * Runs one update step of a state machine for the object whose address arrives in A0, working on
 * emulated MIPS registers in CpuContext and on memory through PSMemory. The path is chosen by a
 * global word read from 0x800592F8. Below 416 nothing changes. At exactly 416 fields are set up
 * and func_80015C88 is called. Above 416, either func_80029720 takes over or a countdown at +86
 * runs, and every eighth tick sets jittered values, marks a slot in an 80-entry table and calls
 * 0x80100B48. The three extra methods enter the tail of the same body and unwind the same 24-byte
 * frame.
 */
using System;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;


namespace Recompiled;

public static partial class CastlevaniaChronicles_ending
{
    /// <summary>
    /// Keeps the object pointer in S0 for the whole body, so callees get it back through A0 without
    /// reloading it. Each register or memory step is mirrored to PgxpCpu under the MIPS register
    /// number (2 = V0, 3 = V1, 4 = A0, 16 = S0, 29 = SP, 31 = RA) only while CpuTracking is on.
    /// Turning tracking off changes no game state.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80101FDC(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
        // The cast assumes the memory passed in is always a PSMemory; any other IMemory throws
        // InvalidCastException here.
        var e = (RecompOne.Runtime.Memory.PSMemory)m;
        c.V0 = 0x80060000;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }
        // 0x80060000 - 0x6D08 gives the global at 0x800592F8. Its value picks which of the three
        // branches runs.
        c.V1 = e.ReadU32(c.V0 - 0x6D08);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(3, c.V0 - 0x6D08, c.V1);
        }
        // Prologue reserves 24 bytes: S0 is saved at SP+0x10 and RA at SP+0x14. The epilogue at
        // the end, and each of the three entry methods below, read these same slots and pop the
        // same 24 bytes.
        var oldSp = c.SP;
        c.SP -= 24;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, -24, c.SP, oldSp);
        }
        e.WriteU32(c.SP + 0x10, c.S0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(16, c.SP + 0x10, c.S0);
        }
        // A0 is moved into S0 only after the caller's S0 has been stored, so the saved copy is the
        // caller's value.
        c.S0 = c.A0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Move(16, 4, c.S0);
        }
        var oldV1 = c.V1;
        // Signed compare, so a global with the top bit set counts as negative and takes the
        // do-nothing path.
        c.V0 = ((int)c.V1 < 416) ? 1u : 0u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Slti(2, 3, (short)416, c.V0, oldV1);
        }
        if (c.V0 != 0)
        {
            // RA is saved on both sides because this step sits in the branch delay slot. Only the
            // stores differ between the paths.
            e.WriteU32(c.SP + 0x14, c.RA);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(31, c.SP + 0x14, c.RA);
            }
        }
        else
        {
            e.WriteU32(c.SP + 0x14, c.RA);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(31, c.SP + 0x14, c.RA);
            }
            c.V0 = 0x1A0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            // At this point the value is at least 416, so unequal means strictly greater than 416.
            if (c.V1 != c.V0)
            {
                // A0 = 2 is set before the branch and then overwritten by S0 on the func_80029720
                // path. On the countdown path it stays 2 until the table scan replaces it.
                c.A0 = 2;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(4, c.A0);
                }
                c.V0 = e.ReadU32(c.S0 + 92);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.S0 + 92, c.V0);
                }
                var posValue = c.V0;
                // Signed test of the word at +92 against 28672. A value of 28672 or more skips the
                // countdown entirely.
                c.V0 = ((int)c.V0 < 28672) ? 1u : 0u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    PgxpCpu.Slti(2, 2, (short)28672, c.V0, posValue);
                }
                if (c.V0 == 0)
                {
                    c.A0 = c.S0;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(4, 16, c.A0);
                    }
                    c.RA = 0x8010205C;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }
                    // func_80029720 receives the object in A0. Nothing after it runs except the
                    // epilogue.
                    CastlevaniaChronicles_main.func_80029720(c, m);
                }
                else
                {
                    // The halfword at +86 is a countdown. It is zero-extended here, so only an
                    // exact zero counts as expired.
                    c.V0 = e.ReadU16(c.S0 + 86);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lh(2, c.S0 + 86, c.V0);
                    }
                    // When the countdown is zero, V0 becomes 0xFFFFFFFF and nothing is stored, so
                    // an expired counter stays at zero.
                    if (c.V0 == 0)
                    {
                        var timerA = c.V0;
                        c.V0 = (uint)((int)c.V0 - 1);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(2, 2, (short)-1, c.V0, timerA);
                        }
                    }
                    else
                    {
                        var timerB = c.V0;
                        c.V0 = (uint)((int)c.V0 - 1);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(2, 2, (short)-1, c.V0, timerB);
                        }
                        // The decremented count is written back as 16 bits before the modulo test,
                        // so the new value is what gets tested.
                        e.WriteU16(c.S0 + 86, (ushort)(c.V0 & 0xFFFF));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sh(2, c.S0 + 86, c.V0);
                        }
                        var timerValue = c.V0;
                        // The rest of the work happens only when the new count is a multiple of 8.
                        // Counting down from 48 (as set in the 416 branch), it fires at 40, 32,
                        // 24, 16, 8 and 0.
                        c.V0 = (uint)(c.V0 & 7);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            PgxpCpu.Andi(2, 2, 7, c.V0, timerValue);
                        }
                        // Off-tick path: only V0 is loaded with 0xC000, and memory is left
                        // unchanged.
                        if (c.V0 != 0)
                        {
                            var zeroA = 0U;
                            c.V0 = (uint)(zeroA | 0xC000);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            {
                                PgxpCpu.Ori(2, 0, 49152, c.V0, zeroA);
                            }
                        }
                        else
                        {
                            var zeroB = 0U;
                            c.V0 = (uint)(zeroB | 0xC000);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            {
                                PgxpCpu.Ori(2, 0, 49152, c.V0, zeroB);
                            }
                            // The base values 0xC000 at +148 and 0x4800 at +156 are written first.
                            // The jittered results at +152 and +160 are derived from them below.
                            e.WriteU32(c.S0 + 148, c.V0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(2, c.S0 + 148, c.V0);
                            }
                            c.V0 = 0x4800;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(2, c.V0);
                            }
                            e.WriteU32(c.S0 + 156, c.V0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(2, c.S0 + 156, c.V0);
                            }
                            c.RA = 0x80102094;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(31, c.RA);
                            }
                            // func_80014754's return value in V0 is used as a source of variation.
                            // Only its low bits matter.
                            CastlevaniaChronicles_main.func_80014754(c, m);
                            var randomA = c.V0;
                            c.V0 = (uint)(c.V0 & 7);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            {
                                PgxpCpu.Andi(2, 2, 7, c.V0, randomA);
                            }
                            var maskedA = c.V0;
                            // (V0 & 7) - 3 lies in -3..4, and << 8 scales it to -768..1024. For
                            // example, a result of 5 gives 5 - 3 = 2, 2 << 8 = 512, and +152 =
                            // 0xC000 + 512 = 0xC200.
                            c.V1 = c.V0 - 3;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(3, 2, (short)-3, c.V1, maskedA);
                            }
                            // +148 is reread after the call rather than reused from a register, so
                            // a change made by func_80014754 would be picked up.
                            c.V0 = e.ReadU32(c.S0 + 148);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(2, c.S0 + 148, c.V0);
                            }
                            var offsetA = c.V1;
                            c.V1 = (uint)(c.V1 << 8);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sll(3, 3, 8, c.V1, offsetA);
                            }
                            var baseA = c.V0;
                            var shiftedA = c.V1;
                            c.V0 = baseA + shiftedA;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            {
                                PgxpCpu.Add(2, 2, 3, c.V0, baseA, shiftedA);
                            }
                            e.WriteU32(c.S0 + 152, c.V0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(2, c.S0 + 152, c.V0);
                            }
                            c.RA = 0x801020B0;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(31, c.RA);
                            }
                            // The second draw uses (V0 & 3) - 1, which lies in -1..2; << 8 gives
                            // -256..512. For example, a result of 3 gives 2 << 8 = 512, and +160 =
                            // 0x4800 + 512 = 0x4A00.
                            CastlevaniaChronicles_main.func_80014754(c, m);
                            var randomB = c.V0;
                            c.V0 = (uint)(c.V0 & 3);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            {
                                PgxpCpu.Andi(2, 2, 3, c.V0, randomB);
                            }
                            var maskedB = c.V0;
                            c.V1 = c.V0 - 1;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(3, 2, (short)-1, c.V1, maskedB);
                            }
                            // Scan setup: A1 is the index from 0, A2 is the byte value 255 being
                            // searched for, and A0 starts at 0x80110000 + 0x2BC0 = 0x80112BC0.
                            c.A1 = 0;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            {
                                PgxpCpu.Move(5, 0, c.A1);
                            }
                            c.A2 = 255;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(6, c.A2);
                            }
                            c.V0 = 0x80110000;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lui(2, c.V0);
                            }
                            var tableBase = c.V0;
                            c.A0 = c.V0 + 0x2BC0;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(4, 2, (short)11200, c.A0, tableBase);
                            }
                            c.V0 = e.ReadU32(c.S0 + 156);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(2, c.S0 + 156, c.V0);
                            }
                            var offsetB = c.V1;
                            c.V1 = (uint)(c.V1 << 8);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sll(3, 3, 8, c.V1, offsetB);
                            }
                            var baseB = c.V0;
                            var shiftedB = c.V1;
                            c.V0 = baseB + shiftedB;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            {
                                PgxpCpu.Add(2, 2, 3, c.V0, baseB, shiftedB);
                            }
                            e.WriteU32(c.S0 + 160, c.V0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(2, c.S0 + 160, c.V0);
                            }
                            // Walks up to 80 entries of 48 bytes each, comparing only the first
                            // byte of each entry with 255.
                            var found = false;
                            while (true)
                            {
                                // Interrupts are polled on each pass, so pending interrupts are
                                // serviced while the scan runs.
                                RecompOne.Runtime.Interrupts.Poll(c, m);
                                c.V0 = e.ReadU8(c.A0);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Invalidate(2);
                                }
                                // On a match, A1 holds the matching index 0..79 and V0 is set to
                                // 0xFFFFFFFF. The two can never be equal, so the slot-write branch
                                // below always runs.
                                if (c.V0 == c.A2)
                                {
                                    c.V0 = 0xFFFFFFFF;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Const(2, c.V0);
                                    }
                                    found = true;
                                    break;
                                }
                                c.V0 = 0xFFFFFFFF;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(2, c.V0);
                                }
                                var oldIndex = c.A1;
                                c.A1 = c.A1 + 1;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Addi(5, 5, (short)1, c.A1, oldIndex);
                                }
                                var nextIndex = c.A1;
                                // The loop ends once A1 reaches 80. A0 then still points at entry
                                // 79, because the pointer step is skipped on that pass.
                                c.V0 = ((int)c.A1 < 80) ? 1u : 0u;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Slti(2, 5, (short)80, c.V0, nextIndex);
                                }
                                if (c.V0 == 0)
                                {
                                    break;
                                }
                                var oldEntry = c.A0;
                                c.A0 = c.A0 + 48;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Addi(4, 4, (short)48, c.A0, oldEntry);
                                }
                            }
                            // No entry had 255. A1 and V0 are both set to 0xFFFFFFFF, so the
                            // equality test below skips the slot write and the call.
                            if (!found)
                            {
                                var lastEntry = c.A0;
                                c.A0 = c.A0 + 48;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Addi(4, 4, (short)48, c.A0, lastEntry);
                                }
                                c.A1 = 0xFFFFFFFF;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(5, c.A1);
                                }
                                c.V0 = 0xFFFFFFFF;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(2, c.V0);
                                }
                            }
                            // Equality here means the table was full. Only V0 is loaded, then the
                            // method unwinds.
                            if (c.A1 == c.V0)
                            {
                                c.V0 = 0x80110000;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lui(2, c.V0);
                                }
                            }
                            else
                            {
                                c.V0 = 0x80110000;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lui(2, c.V0);
                                }
                                var tableHi = c.V0;
                                c.V0 = c.V0 + 0x2BC0;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Addi(2, 2, (short)11200, c.V0, tableHi);
                                }
                                var slotIndex = c.A1;
                                // Slot address = table + A1 * 48, built as ((A1 << 1) + A1) << 4.
                                // For example, index 2 gives 4 + 2 = 6, 6 << 4 = 96, so the
                                // address is 0x80112BC0 + 96 = 0x80112C20.
                                c.V1 = (uint)(c.A1 << 1);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sll(3, 5, 1, c.V1, slotIndex);
                                }
                                var slotDouble = c.V1;
                                var slotIndexAgain = c.A1;
                                c.V1 = slotDouble + slotIndexAgain;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Add(3, 3, 5, c.V1, slotDouble, slotIndexAgain);
                                }
                                var slotTriple = c.V1;
                                c.V1 = (uint)(c.V1 << 4);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sll(3, 3, 4, c.V1, slotTriple);
                                }
                                var slotOffset = c.V1;
                                var tableAddr = c.V0;
                                c.V1 = slotOffset + tableAddr;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Add(3, 3, 2, c.V1, slotOffset, tableAddr);
                                }
                                c.V0 = 0x50;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(2, c.V0);
                                }
                                // Writing 0x50 over the 255 marker claims the slot, so a later
                                // scan no longer treats it as free.
                                e.WriteU8(c.V1, (byte)(c.V0 & 0xFF));
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                {
                                    PgxpCpu.InvalidateMem(c.V1, c.V0);
                                }
                                // 0x80100B48 is reached through Dispatcher.Call rather than a
                                // direct method, with the object in A0. This call is the last step
                                // before the epilogue.
                                c.A0 = c.S0;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Move(4, 16, c.A0);
                                }
                                c.RA = 0x8010212C;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(31, c.RA);
                                }
                                Dispatcher.Call(c, m, 0x80100B48);
                            }
                        }
                    }
                }
            }
            else
            {
                // Exact-416 setup: the word at +0x8C is set to 15, +100 to 32, +132 to 0, the
                // halfword +84 to 0, and the countdown at +86 to 48. The countdown branch above
                // then ticks down from that value.
                c.A0 = 2;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(4, c.A0);
                }
                c.V0 = 15;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                e.WriteU32(c.S0 + 0x8C, c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, c.S0 + 0x8C, c.V0);
                }
                c.V0 = 32;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                e.WriteU32(c.S0 + 100, c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, c.S0 + 100, c.V0);
                }
                // The flags word at +172 is read before the other stores and written back
                // afterwards with bit 0x80 set, so its other bits are kept.
                c.V0 = e.ReadU32(c.S0 + 172);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.S0 + 172, c.V0);
                }
                c.V1 = 48;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(3, c.V1);
                }
                e.WriteU32(c.S0 + 132, 0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(0, c.S0 + 132, 0);
                }
                e.WriteU16(c.S0 + 84, 0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(0, c.S0 + 84, 0);
                }
                e.WriteU16(c.S0 + 86, (ushort)(c.V1 & 0xFFFF));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(3, c.S0 + 86, c.V1);
                }
                var oldFlags = c.V0;
                c.V0 = (uint)(c.V0 | 0x80);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    PgxpCpu.Ori(2, 2, 128, c.V0, oldFlags);
                }
                e.WriteU32(c.S0 + 172, c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, c.S0 + 172, c.V0);
                }
                c.RA = 0x80102038;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                // func_80015C88 runs with A0 = 2 and S0 still holding the object.
                CastlevaniaChronicles_main.func_80015C88(c, m);
            }
        }
        // Epilogue restores RA and the caller's S0 from the frame and pops 24 bytes. Every path
        // through the body ends here.
        c.RA = e.ReadU32(c.SP + 0x14);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, c.SP + 0x14, c.RA);
        }
        c.S0 = e.ReadU32(c.SP + 0x10);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(16, c.SP + 0x10, c.S0);
        }
        var frameSp = c.SP;
        c.SP += 24;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, (short)24, c.SP, frameSp);
        }
    }

    /// <summary>
    /// Entry into the tail of the exact-416 branch. On entry V0 must already hold the flags value
    /// to store at +172, S0 the object and A0 the argument for func_80015C88. SP must point at the
    /// 24-byte frame with saved S0 and RA, because this method unwinds that frame without building
    /// one.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80102030_ending(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
        var e = (RecompOne.Runtime.Memory.PSMemory)m;
        // Stores V0 unchanged. Setting the 0x80 bit is the caller's job before entering here.
        e.WriteU32(c.S0 + 172, c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.S0 + 172, c.V0);
        }
        c.RA = 0x80102038;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        // The epilogue that follows is the same as in func_80101FDC, so leaving out the frame
        // setup before calling this method would corrupt SP, S0 and RA.
        CastlevaniaChronicles_main.func_80015C88(c, m);
        c.RA = e.ReadU32(c.SP + 0x14);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, c.SP + 0x14, c.RA);
        }
        c.S0 = e.ReadU32(c.SP + 0x10);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(16, c.SP + 0x10, c.S0);
        }
        var oldSp = c.SP;
        c.SP += 24;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, (short)24, c.SP, oldSp);
        }
    }

    /// <summary>
    /// Entry at the "table full" tail of the slot scan. A0 is advanced by 48, and A1 and V0 are
    /// both set to 0xFFFFFFFF before the equality test. It unwinds the 24-byte frame built by
    /// func_80101FDC's prologue.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801020F4_ending(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
        var e = (RecompOne.Runtime.Memory.PSMemory)m;
        var oldA0 = c.A0;
        c.A0 = c.A0 + 48;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(4, 4, (short)48, c.A0, oldA0);
        }
        c.A1 = 0xFFFFFFFF;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Const(5, c.A1);
        }
        c.V0 = 0xFFFFFFFF;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, c.V0);
        }
        // With A1 equal to V0, this branch only loads V0 and falls through to the epilogue.
        if (c.A1 == c.V0)
        {
            c.V0 = 0x80110000;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
        }
        else
        {
            c.V0 = 0x80110000;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            var tableHi = c.V0;
            c.V0 = c.V0 + 0x2BC0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 2, (short)11200, c.V0, tableHi);
            }
            var slotIndex = c.A1;
            // Same slot math as in func_80101FDC: table + A1 * 48, followed by a 0x50 byte write
            // and a dispatch to 0x80100B48 with the object in A0.
            c.V1 = (uint)(c.A1 << 1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(3, 5, 1, c.V1, slotIndex);
            }
            var slotDouble = c.V1;
            var slotIndexAgain = c.A1;
            c.V1 = slotDouble + slotIndexAgain;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Add(3, 3, 5, c.V1, slotDouble, slotIndexAgain);
            }
            var slotTriple = c.V1;
            c.V1 = (uint)(c.V1 << 4);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(3, 3, 4, c.V1, slotTriple);
            }
            var slotOffset = c.V1;
            var tableAddr = c.V0;
            c.V1 = slotOffset + tableAddr;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Add(3, 3, 2, c.V1, slotOffset, tableAddr);
            }
            c.V0 = 0x50;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            e.WriteU8(c.V1, (byte)(c.V0 & 0xFF));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.V1, c.V0);
            }
            c.A0 = c.S0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Move(4, 16, c.A0);
            }
            c.RA = 0x8010212C;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            Dispatcher.Call(c, m, 0x80100B48);
        }
        // Restores RA and S0 and pops 24 bytes, so SP must still point at the frame from the main
        // prologue.
        c.RA = e.ReadU32(c.SP + 0x14);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, c.SP + 0x14, c.RA);
        }
        c.S0 = e.ReadU32(c.SP + 0x10);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(16, c.SP + 0x10, c.S0);
        }
        var oldSp = c.SP;
        c.SP += 24;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, (short)24, c.SP, oldSp);
        }
    }

    /// <summary>
    /// Entry just before the dispatch to 0x80100B48. It passes the object in S0 as A0, then unwinds
    /// the 24-byte frame, which must already be in place with the caller's S0 at SP+0x10 and RA at
    /// SP+0x14.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80102124_ending(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
        var e = (RecompOne.Runtime.Memory.PSMemory)m;
        c.A0 = c.S0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Move(4, 16, c.A0);
        }
        c.RA = 0x8010212C;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        // RA is set to 0x8010212C so that code reached through the dispatcher sees the return
        // address it expects.
        Dispatcher.Call(c, m, 0x80100B48);
        c.RA = e.ReadU32(c.SP + 0x14);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, c.SP + 0x14, c.RA);
        }
        c.S0 = e.ReadU32(c.SP + 0x10);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(16, c.SP + 0x10, c.S0);
        }
        var oldSp = c.SP;
        c.SP += 24;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, (short)24, c.SP, oldSp);
        }
    }

}
