/*
 * Copies four blocks of data into a stack frame, updates a countdown and a 0–19 index stored in
 * the record that S0 points to, and uses that index to pick entries from the copied tables. The
 * copied blocks are read back as 8-byte entries, one byte per slot, and a 16-byte-stride table.
 * Values pass only through the shared CpuContext registers and emulated memory, and every step is
 * mirrored to PgxpCpu when Pgxp.CpuTracking is on. The routine runs in a fixed order: the copies,
 * then a call to CastlevaniaChronicles_main.func_80028638, then the record updates, then up to two
 * GsSortFlipSprite calls. It ends by restoring saved registers and raising SP by 640.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage4 {
    /// <summary>
    /// On entry the method expects V0 to hold the source base of the first block, A0 its
    /// destination, S0 a record pointer and S2 a value passed through to the drawing calls. The
    /// 640-byte frame at SP is used for tables at offsets 96, 136 and 456, a call record at 16 and
    /// saved registers at 624–636. Nothing is returned in a register on purpose; results are left
    /// in memory, mainly in the record at S0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801020F4_stage4(CpuContext c, IMemory m) {
        // The cast gives access to the PSMemory-only helpers used below: ReadWordLeft,
        // ReadWordRight, WriteWordLeft and WriteWordRight.
        var memory = (PSMemory)m;
        // The first source block starts 80 bytes past the incoming V0. For example, with V0 = X
        // the bytes copied are X+80 up to X+120.
        c.V1 = c.V0 + 80;
        // Every Pgxp.CpuTracking block reports the step just done to the tracker, with register
        // indices and the old and new values, so the tracker's view matches the registers;
        // skipping one would leave that register's tracked value stale.
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(3, 2, unchecked((short)80), c.V1, c.V0);
        }
        {
            // The local hi keeps the operand's value before the update, because the tracker call
            // needs both the old and the new value.
            var hi = c.V1;
            // The low two bits of the source address decide which copy loop is used: zero means
            // word-aligned and plain 32-bit reads are used, anything else takes the byte-merging
            // path.
            c.V0 = (c.V1 & 3) & 0xFFFFFFFF;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Andi(2, 3, unchecked((ushort)3), c.V0, hi);
            }
        }
        // The return address is saved before any call can overwrite RA; it is read back from the
        // same slot just before the method returns.
        memory.WriteU32(c.SP + 636, c.RA);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(31, c.SP + 636, c.RA);
        }
        // Aligned source: both branches first save S1, because S1 is reused later to hold twice
        // the record's index.
        if (c.V0 == 0) {
            memory.WriteU32(c.SP + 628, c.S1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(17, c.SP + 628, c.S1);
            }
            {
                var hi = c.V1;
                // V0 becomes the loop end, 32 bytes past the start, so the loop below runs exactly
                // two passes of 16 bytes.
                c.V0 = (c.V1 + 32) & 0xFFFFFFFF;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 3, unchecked((short)32), c.V0, hi);
                }
            }
            // Interrupts.Poll is called at the top of every pass, as in every loop in this method.
            do {
                Interrupts.Poll(c, m);
                // All four words are read into T1–T4 before any is written, so each pass moves one
                // 16-byte chunk as a unit.
                c.T1 = memory.ReadU32(c.V1 + 0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(9, unchecked(c.V1 + 0), c.T1);
                }
                c.T2 = memory.ReadU32(c.V1 + 4);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(10, unchecked(c.V1 + 4), c.T2);
                }
                c.T3 = memory.ReadU32(c.V1 + 8);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(11, unchecked(c.V1 + 8), c.T3);
                }
                c.T4 = memory.ReadU32(c.V1 + 12);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(12, unchecked(c.V1 + 12), c.T4);
                }
                // The destination is the incoming A0, which is not realigned, so the caller
                // decides where this 40-byte block lands.
                memory.WriteU32(c.A0 + 0, c.T1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(9, unchecked(c.A0 + 0), c.T1);
                }
                memory.WriteU32(c.A0 + 4, c.T2);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(10, unchecked(c.A0 + 4), c.T2);
                }
                memory.WriteU32(c.A0 + 8, c.T3);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(11, unchecked(c.A0 + 8), c.T3);
                }
                memory.WriteU32(c.A0 + 12, c.T4);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(12, unchecked(c.A0 + 12), c.T4);
                }
                {
                    var hi = c.V1;
                    // The source advances first and is compared with the end mark; after the
                    // second pass V1 equals V0 and the loop exits.
                    c.V1 = (c.V1 + 16) & 0xFFFFFFFF;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(3, 3, unchecked((short)16), c.V1, hi);
                    }
                }
                // Because the exit happens before A0 is advanced, the destination lags one chunk
                // behind, and the step after the loop makes up for it.
                if (c.V1 == c.V0) break;
                {
                    var hi = c.A0;
                    c.A0 = (c.A0 + 16) & 0xFFFFFFFF;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(4, 4, unchecked((short)16), c.A0, hi);
                    }
                }
            } while (true);
            {
                var hi = c.A0;
                // This makes A0 equal the incoming A0 plus 32, matching the source at start plus
                // 32, ready for the 8-byte tail below.
                c.A0 = (c.A0 + 16) & 0xFFFFFFFF;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(4, 4, unchecked((short)16), c.A0, hi);
                }
            }
        } else {
            // Unaligned source: same two-pass shape, but each word is assembled from two partial
            // reads.
            memory.WriteU32(c.SP + 628, c.S1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(17, c.SP + 628, c.S1);
            }
            {
                var hi = c.V1;
                c.V0 = (c.V1 + 32) & 0xFFFFFFFF;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 3, unchecked((short)32), c.V0, hi);
                }
            }
            // The end mark in V0 is again start plus 32, so this loop also runs twice.
            do {
                Interrupts.Poll(c, m);
                // ReadWordLeft at offset +3 and ReadWordRight at offset +0 each merge bytes into
                // the current T1, so T1 is passed in and the pair together yields the full 32-bit
                // word at an unaligned address.
                c.T1 = memory.ReadWordLeft(c.T1, unchecked(c.V1 + 3));
                if (Pgxp.CpuTracking) {
                    // The tracker is told to drop its value for register 9 instead of recording a
                    // load, as for every partial read in this method.
                    PgxpCpu.Invalidate(9);
                }
                c.T1 = memory.ReadWordRight(c.T1, unchecked(c.V1 + 0));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(9);
                }
                c.T2 = memory.ReadWordLeft(c.T2, unchecked(c.V1 + 7));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(10);
                }
                c.T2 = memory.ReadWordRight(c.T2, unchecked(c.V1 + 4));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(10);
                }
                c.T3 = memory.ReadWordLeft(c.T3, unchecked(c.V1 + 11));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(11);
                }
                c.T3 = memory.ReadWordRight(c.T3, unchecked(c.V1 + 8));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(11);
                }
                c.T4 = memory.ReadWordLeft(c.T4, unchecked(c.V1 + 15));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(12);
                }
                c.T4 = memory.ReadWordRight(c.T4, unchecked(c.V1 + 12));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(12);
                }
                // Writes are done in the same left/right pairs, so the destination may be
                // unaligned as well; each write tells the tracker to forget that memory.
                memory.WriteWordLeft(unchecked(c.A0 + 3), c.T1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(unchecked(c.A0 + 3), c.T1);
                }
                memory.WriteWordRight(unchecked(c.A0 + 0), c.T1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(unchecked(c.A0 + 0), c.T1);
                }
                memory.WriteWordLeft(unchecked(c.A0 + 7), c.T2);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(unchecked(c.A0 + 7), c.T2);
                }
                memory.WriteWordRight(unchecked(c.A0 + 4), c.T2);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(unchecked(c.A0 + 4), c.T2);
                }
                memory.WriteWordLeft(unchecked(c.A0 + 11), c.T3);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(unchecked(c.A0 + 11), c.T3);
                }
                memory.WriteWordRight(unchecked(c.A0 + 8), c.T3);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(unchecked(c.A0 + 8), c.T3);
                }
                memory.WriteWordLeft(unchecked(c.A0 + 15), c.T4);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(unchecked(c.A0 + 15), c.T4);
                }
                memory.WriteWordRight(unchecked(c.A0 + 12), c.T4);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(unchecked(c.A0 + 12), c.T4);
                }
                {
                    var hi = c.V1;
                    c.V1 = (c.V1 + 16) & 0xFFFFFFFF;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(3, 3, unchecked((short)16), c.V1, hi);
                    }
                }
                // Exit and catch-up of A0 work exactly as in the aligned loop.
                if (c.V1 == c.V0) break;
                {
                    var hi = c.A0;
                    c.A0 = (c.A0 + 16) & 0xFFFFFFFF;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(4, 4, unchecked((short)16), c.A0, hi);
                    }
                }
            } while (true);
            {
                var hi = c.A0;
                c.A0 = (c.A0 + 16) & 0xFFFFFFFF;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(4, 4, unchecked((short)16), c.A0, hi);
                }
            }
        }
        // Both paths end here to copy the last 8 bytes with the merging reads and writes, which
        // work whether or not the address is aligned. Total per block: 2 × 16 + 8 = 40 bytes.
        c.T1 = memory.ReadWordLeft(c.T1, unchecked(c.V1 + 3));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(9);
        }
        c.T1 = memory.ReadWordRight(c.T1, unchecked(c.V1 + 0));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(9);
        }
        c.T2 = memory.ReadWordLeft(c.T2, unchecked(c.V1 + 7));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(10);
        }
        c.T2 = memory.ReadWordRight(c.T2, unchecked(c.V1 + 4));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(10);
        }
        memory.WriteWordLeft(unchecked(c.A0 + 3), c.T1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(unchecked(c.A0 + 3), c.T1);
        }
        memory.WriteWordRight(unchecked(c.A0 + 0), c.T1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(unchecked(c.A0 + 0), c.T1);
        }
        memory.WriteWordLeft(unchecked(c.A0 + 7), c.T2);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(unchecked(c.A0 + 7), c.T2);
        }
        memory.WriteWordRight(unchecked(c.A0 + 4), c.T2);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(unchecked(c.A0 + 4), c.T2);
        }
        // This constant base, called K here, is loaded three times; the next three copies take
        // their sources at K+120, K+160 and K+480.
        c.V0 = 2148532224u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(2, c.V0);
        }
        {
            var hi = c.V0;
            // The second block's source is K+120, and its low two bits again choose the copy path.
            c.V1 = c.V0 + 120;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(3, 2, unchecked((short)120), c.V1, hi);
            }
        }
        {
            var hi = c.V1;
            c.V0 = (c.V1 & 3) & 0xFFFFFFFF;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Andi(2, 3, unchecked((ushort)3), c.V0, hi);
            }
        }
        if (c.V0 == 0) {
            // The destination is the frame slot SP+96, so this 40-byte table ends at SP+136.
            // Later, one byte is read from it per drawing pass, at SP+96 plus the slot number.
            c.A0 = c.SP + 96;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(4, 29, unchecked((short)96), c.A0, c.SP);
            }
            {
                var hi = c.V1;
                // End mark at source plus 32: two 16-byte passes, then an 8-byte tail, the same
                // shape as the first block.
                c.V0 = (c.V1 + 32) & 0xFFFFFFFF;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 3, unchecked((short)32), c.V0, hi);
                }
            }
            do {
                Interrupts.Poll(c, m);
                c.T1 = memory.ReadU32(c.V1 + 0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(9, unchecked(c.V1 + 0), c.T1);
                }
                c.T2 = memory.ReadU32(c.V1 + 4);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(10, unchecked(c.V1 + 4), c.T2);
                }
                c.T3 = memory.ReadU32(c.V1 + 8);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(11, unchecked(c.V1 + 8), c.T3);
                }
                c.T4 = memory.ReadU32(c.V1 + 12);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(12, unchecked(c.V1 + 12), c.T4);
                }
                memory.WriteU32(c.A0 + 0, c.T1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(9, unchecked(c.A0 + 0), c.T1);
                }
                memory.WriteU32(c.A0 + 4, c.T2);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(10, unchecked(c.A0 + 4), c.T2);
                }
                memory.WriteU32(c.A0 + 8, c.T3);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(11, unchecked(c.A0 + 8), c.T3);
                }
                memory.WriteU32(c.A0 + 12, c.T4);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(12, unchecked(c.A0 + 12), c.T4);
                }
                {
                    var hi = c.V1;
                    c.V1 = (c.V1 + 16) & 0xFFFFFFFF;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(3, 3, unchecked((short)16), c.V1, hi);
                    }
                }
                if (c.V1 == c.V0) break;
                {
                    var hi = c.A0;
                    c.A0 = (c.A0 + 16) & 0xFFFFFFFF;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(4, 4, unchecked((short)16), c.A0, hi);
                    }
                }
            } while (true);
            {
                // A0 catches up to SP+128 so the tail fills SP+128..SP+135.
                var hi = c.A0;
                c.A0 = (c.A0 + 16) & 0xFFFFFFFF;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(4, 4, unchecked((short)16), c.A0, hi);
                }
            }
        } else {
            c.A0 = c.SP + 96;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(4, 29, unchecked((short)96), c.A0, c.SP);
            }
            {
                var hi = c.V1;
                c.V0 = (c.V1 + 32) & 0xFFFFFFFF;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 3, unchecked((short)32), c.V0, hi);
                }
            }
            do {
                Interrupts.Poll(c, m);
                c.T1 = memory.ReadWordLeft(c.T1, unchecked(c.V1 + 3));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(9);
                }
                c.T1 = memory.ReadWordRight(c.T1, unchecked(c.V1 + 0));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(9);
                }
                c.T2 = memory.ReadWordLeft(c.T2, unchecked(c.V1 + 7));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(10);
                }
                c.T2 = memory.ReadWordRight(c.T2, unchecked(c.V1 + 4));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(10);
                }
                c.T3 = memory.ReadWordLeft(c.T3, unchecked(c.V1 + 11));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(11);
                }
                c.T3 = memory.ReadWordRight(c.T3, unchecked(c.V1 + 8));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(11);
                }
                c.T4 = memory.ReadWordLeft(c.T4, unchecked(c.V1 + 15));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(12);
                }
                c.T4 = memory.ReadWordRight(c.T4, unchecked(c.V1 + 12));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(12);
                }
                memory.WriteWordLeft(unchecked(c.A0 + 3), c.T1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(unchecked(c.A0 + 3), c.T1);
                }
                memory.WriteWordRight(unchecked(c.A0 + 0), c.T1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(unchecked(c.A0 + 0), c.T1);
                }
                memory.WriteWordLeft(unchecked(c.A0 + 7), c.T2);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(unchecked(c.A0 + 7), c.T2);
                }
                memory.WriteWordRight(unchecked(c.A0 + 4), c.T2);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(unchecked(c.A0 + 4), c.T2);
                }
                memory.WriteWordLeft(unchecked(c.A0 + 11), c.T3);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(unchecked(c.A0 + 11), c.T3);
                }
                memory.WriteWordRight(unchecked(c.A0 + 8), c.T3);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(unchecked(c.A0 + 8), c.T3);
                }
                memory.WriteWordLeft(unchecked(c.A0 + 15), c.T4);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(unchecked(c.A0 + 15), c.T4);
                }
                memory.WriteWordRight(unchecked(c.A0 + 12), c.T4);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(unchecked(c.A0 + 12), c.T4);
                }
                {
                    var hi = c.V1;
                    c.V1 = (c.V1 + 16) & 0xFFFFFFFF;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(3, 3, unchecked((short)16), c.V1, hi);
                    }
                }
                if (c.V1 == c.V0) break;
                {
                    var hi = c.A0;
                    c.A0 = (c.A0 + 16) & 0xFFFFFFFF;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(4, 4, unchecked((short)16), c.A0, hi);
                    }
                }
            } while (true);
            {
                var hi = c.A0;
                c.A0 = (c.A0 + 16) & 0xFFFFFFFF;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(4, 4, unchecked((short)16), c.A0, hi);
                }
            }
        }
        // The tail finishes the SP+96 table at 40 bytes, no matter which loop ran.
        c.T1 = memory.ReadWordLeft(c.T1, unchecked(c.V1 + 3));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(9);
        }
        c.T1 = memory.ReadWordRight(c.T1, unchecked(c.V1 + 0));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(9);
        }
        c.T2 = memory.ReadWordLeft(c.T2, unchecked(c.V1 + 7));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(10);
        }
        c.T2 = memory.ReadWordRight(c.T2, unchecked(c.V1 + 4));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(10);
        }
        memory.WriteWordLeft(unchecked(c.A0 + 3), c.T1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(unchecked(c.A0 + 3), c.T1);
        }
        memory.WriteWordRight(unchecked(c.A0 + 0), c.T1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(unchecked(c.A0 + 0), c.T1);
        }
        memory.WriteWordLeft(unchecked(c.A0 + 7), c.T2);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(unchecked(c.A0 + 7), c.T2);
        }
        memory.WriteWordRight(unchecked(c.A0 + 4), c.T2);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(unchecked(c.A0 + 4), c.T2);
        }
        c.V0 = 2148532224u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(2, c.V0);
        }
        {
            var hi = c.V0;
            // The third block's source is K+160.
            c.V1 = c.V0 + 160;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(3, 2, unchecked((short)160), c.V1, hi);
            }
        }
        {
            var hi = c.V1;
            c.V0 = (c.V1 & 3) & 0xFFFFFFFF;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Andi(2, 3, unchecked((ushort)3), c.V0, hi);
            }
        }
        if (c.V0 == 0) {
            // The destination is SP+136. Its 320 bytes are later read as 40 entries of 8 bytes,
            // two entries for each of the 20 index values.
            c.A0 = c.SP + 136;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(4, 29, unchecked((short)136), c.A0, c.SP);
            }
            {
                var hi = c.V1;
                // An end mark 320 bytes past the start gives 20 passes of 16 bytes and no tail.
                c.V0 = (c.V1 + 320) & 0xFFFFFFFF;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 3, unchecked((short)320), c.V0, hi);
                }
            }
            do {
                Interrupts.Poll(c, m);
                c.T1 = memory.ReadU32(c.V1 + 0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(9, unchecked(c.V1 + 0), c.T1);
                }
                c.T2 = memory.ReadU32(c.V1 + 4);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(10, unchecked(c.V1 + 4), c.T2);
                }
                c.T3 = memory.ReadU32(c.V1 + 8);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(11, unchecked(c.V1 + 8), c.T3);
                }
                c.T4 = memory.ReadU32(c.V1 + 12);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(12, unchecked(c.V1 + 12), c.T4);
                }
                memory.WriteU32(c.A0 + 0, c.T1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(9, unchecked(c.A0 + 0), c.T1);
                }
                memory.WriteU32(c.A0 + 4, c.T2);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(10, unchecked(c.A0 + 4), c.T2);
                }
                memory.WriteU32(c.A0 + 8, c.T3);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(11, unchecked(c.A0 + 8), c.T3);
                }
                memory.WriteU32(c.A0 + 12, c.T4);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(12, unchecked(c.A0 + 12), c.T4);
                }
                {
                    var hi = c.V1;
                    c.V1 = (c.V1 + 16) & 0xFFFFFFFF;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(3, 3, unchecked((short)16), c.V1, hi);
                    }
                }
                if (c.V1 == c.V0) break;
                {
                    var hi = c.A0;
                    c.A0 = (c.A0 + 16) & 0xFFFFFFFF;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(4, 4, unchecked((short)16), c.A0, hi);
                    }
                }
            } while (true);
            {
                var hi = c.A0;
                c.A0 = (c.A0 + 16) & 0xFFFFFFFF;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(4, 4, unchecked((short)16), c.A0, hi);
                }
            }
            // V1 is set in both branches to SP+456, which is the destination of the next copy and,
            // later, the base of the 20-entry table picked by the record index.
            c.V1 = c.SP + 456;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(3, 29, unchecked((short)456), c.V1, c.SP);
            }
        } else {
            c.A0 = c.SP + 136;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(4, 29, unchecked((short)136), c.A0, c.SP);
            }
            {
                var hi = c.V1;
                c.V0 = (c.V1 + 320) & 0xFFFFFFFF;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 3, unchecked((short)320), c.V0, hi);
                }
            }
            do {
                Interrupts.Poll(c, m);
                c.T1 = memory.ReadWordLeft(c.T1, unchecked(c.V1 + 3));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(9);
                }
                c.T1 = memory.ReadWordRight(c.T1, unchecked(c.V1 + 0));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(9);
                }
                c.T2 = memory.ReadWordLeft(c.T2, unchecked(c.V1 + 7));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(10);
                }
                c.T2 = memory.ReadWordRight(c.T2, unchecked(c.V1 + 4));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(10);
                }
                c.T3 = memory.ReadWordLeft(c.T3, unchecked(c.V1 + 11));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(11);
                }
                c.T3 = memory.ReadWordRight(c.T3, unchecked(c.V1 + 8));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(11);
                }
                c.T4 = memory.ReadWordLeft(c.T4, unchecked(c.V1 + 15));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(12);
                }
                c.T4 = memory.ReadWordRight(c.T4, unchecked(c.V1 + 12));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(12);
                }
                memory.WriteWordLeft(unchecked(c.A0 + 3), c.T1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(unchecked(c.A0 + 3), c.T1);
                }
                memory.WriteWordRight(unchecked(c.A0 + 0), c.T1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(unchecked(c.A0 + 0), c.T1);
                }
                memory.WriteWordLeft(unchecked(c.A0 + 7), c.T2);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(unchecked(c.A0 + 7), c.T2);
                }
                memory.WriteWordRight(unchecked(c.A0 + 4), c.T2);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(unchecked(c.A0 + 4), c.T2);
                }
                memory.WriteWordLeft(unchecked(c.A0 + 11), c.T3);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(unchecked(c.A0 + 11), c.T3);
                }
                memory.WriteWordRight(unchecked(c.A0 + 8), c.T3);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(unchecked(c.A0 + 8), c.T3);
                }
                memory.WriteWordLeft(unchecked(c.A0 + 15), c.T4);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(unchecked(c.A0 + 15), c.T4);
                }
                memory.WriteWordRight(unchecked(c.A0 + 12), c.T4);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(unchecked(c.A0 + 12), c.T4);
                }
                {
                    var hi = c.V1;
                    c.V1 = (c.V1 + 16) & 0xFFFFFFFF;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(3, 3, unchecked((short)16), c.V1, hi);
                    }
                }
                if (c.V1 == c.V0) break;
                {
                    var hi = c.A0;
                    c.A0 = (c.A0 + 16) & 0xFFFFFFFF;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(4, 4, unchecked((short)16), c.A0, hi);
                    }
                }
            } while (true);
            {
                var hi = c.A0;
                c.A0 = (c.A0 + 16) & 0xFFFFFFFF;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(4, 4, unchecked((short)16), c.A0, hi);
                }
            }
            c.V1 = c.SP + 456;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(3, 29, unchecked((short)456), c.V1, c.SP);
            }
        }
        // The fourth block's source is K+480.
        c.V0 = 2148532224u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(2, c.V0);
        }
        {
            var hi = c.V0;
            c.V0 = c.V0 + 480;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2, 2, unchecked((short)480), c.V0, hi);
            }
        }
        {
            var hi = c.V0;
            // The end mark is K+640, so the loop runs ten 16-byte passes and fills SP+456..SP+615.
            // That is 160 bytes, or 20 entries of 8 bytes. Unlike the three copies above, this one
            // has no alignment test and uses only whole-word reads and writes.
            c.A0 = c.V0 + 160;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(4, 2, unchecked((short)160), c.A0, hi);
            }
        }
        do {
            Interrupts.Poll(c, m);
            c.T1 = memory.ReadU32(c.V0 + 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(9, unchecked(c.V0 + 0), c.T1);
            }
            c.T2 = memory.ReadU32(c.V0 + 4);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(10, unchecked(c.V0 + 4), c.T2);
            }
            c.T3 = memory.ReadU32(c.V0 + 8);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(11, unchecked(c.V0 + 8), c.T3);
            }
            c.T4 = memory.ReadU32(c.V0 + 12);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(12, unchecked(c.V0 + 12), c.T4);
            }
            memory.WriteU32(c.V1 + 0, c.T1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(9, unchecked(c.V1 + 0), c.T1);
            }
            memory.WriteU32(c.V1 + 4, c.T2);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(10, unchecked(c.V1 + 4), c.T2);
            }
            memory.WriteU32(c.V1 + 8, c.T3);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(11, unchecked(c.V1 + 8), c.T3);
            }
            memory.WriteU32(c.V1 + 12, c.T4);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(12, unchecked(c.V1 + 12), c.T4);
            }
            {
                var hi = c.V0;
                c.V0 = (c.V0 + 16) & 0xFFFFFFFF;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 2, unchecked((short)16), c.V0, hi);
                }
            }
            // As above, the loop exits before the destination step, and the increment after the
            // loop catches V1 up.
            if (c.V0 == c.A0) break;
            {
                var hi = c.V1;
                c.V1 = (c.V1 + 16) & 0xFFFFFFFF;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(3, 3, unchecked((short)16), c.V1, hi);
                }
            }
        } while (true);
        {
            var hi = c.V1;
            c.V1 = (c.V1 + 16) & 0xFFFFFFFF;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(3, 3, unchecked((short)16), c.V1, hi);
            }
        }
        // A2 and A3 pass the addresses of two frame slots, SP+616 and SP+620. Both slots are read
        // later as 16-bit values when the drawing record is built, so the call is expected to fill
        // them.
        c.A2 = c.SP + 616;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(6, 29, unchecked((short)616), c.A2, c.SP);
        }
        // The first two arguments are the words at S0+104 and S0+108 of the record.
        c.A0 = memory.ReadU32(c.S0 + 104);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(4, unchecked(c.S0 + 104), c.A0);
        }
        c.A1 = memory.ReadU32(c.S0 + 108);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(5, unchecked(c.S0 + 108), c.A1);
        }
        c.A3 = c.SP + 620;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(7, 29, unchecked((short)620), c.A3, c.SP);
        }
        // RA is loaded with a fixed value before the call, and the tracker records it as a
        // constant.
        c.RA = 2148541272u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        CastlevaniaChronicles_main.func_80028638(c, m);
        // A second constant base is loaded, and the halfword at 27876 below it acts as a flag. It
        // is read here to pick the byte values and read again below to decide whether the
        // countdown runs.
        c.V0 = 2147876864u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(2, c.V0);
        }
        c.V1 = memory.ReadU16(c.V0 - 27876);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(3, unchecked(c.V0 - 27876), c.V1);
        }
        // The value 27 is stored at SP+28 in both branches; only the bytes that follow differ.
        c.V0 = 27u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(2, c.V0);
        }
        // Flag zero stores 128 at SP+36 and SP+37 and leaves 128 in V0 for SP+38. Flag nonzero
        // stores 151, 103 and then 64 in V0. So SP+36..38 ends up holding either 128,128,128 or
        // 151,103,64.
        if (c.V1 == 0) {
            memory.WriteU16(c.SP + 28, unchecked((ushort)c.V0));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, unchecked(c.SP + 28), c.V0);
            }
            c.V0 = 128u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            memory.WriteU8(c.SP + 36, unchecked((byte)c.V0));
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(unchecked(c.SP + 36), c.V0);
            }
            memory.WriteU8(c.SP + 37, unchecked((byte)c.V0));
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(unchecked(c.SP + 37), c.V0);
            }
        } else {
            memory.WriteU16(c.SP + 28, unchecked((ushort)c.V0));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, unchecked(c.SP + 28), c.V0);
            }
            c.V0 = 151u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            memory.WriteU8(c.SP + 36, unchecked((byte)c.V0));
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(unchecked(c.SP + 36), c.V0);
            }
            c.V0 = 103u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            memory.WriteU8(c.SP + 37, unchecked((byte)c.V0));
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(unchecked(c.SP + 37), c.V0);
            }
            c.V0 = 64u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
        }
        // This shared store writes whichever value the branch left in V0 to SP+38.
        memory.WriteU8(c.SP + 38, unchecked((byte)c.V0));
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(unchecked(c.SP + 38), c.V0);
        }
        // The fixed fields of the record at SP+16 are filled here: 48 at SP+32, then 488 at SP+34,
        // and zero at SP+42 and SP+40.
        c.V0 = 48u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(2, c.V0);
        }
        memory.WriteU16(c.SP + 32, unchecked((ushort)c.V0));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(2, unchecked(c.SP + 32), c.V0);
        }
        c.V0 = 2147876864u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(2, c.V0);
        }
        // The flag is read again. Its value is kept in V1 across the constant stores and then
        // tested.
        c.V1 = memory.ReadU16(c.V0 - 27876);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(3, unchecked(c.V0 - 27876), c.V1);
        }
        c.V0 = 488u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(2, c.V0);
        }
        memory.WriteU16(c.SP + 34, unchecked((ushort)c.V0));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(2, unchecked(c.SP + 34), c.V0);
        }
        memory.WriteU16(c.SP + 42, unchecked((ushort)0));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(0, unchecked(c.SP + 42), 0);
        }
        // With the flag nonzero, the countdown at S0+86 is left as it is.
        if (c.V1 != 0) {
            memory.WriteU16(c.SP + 40, unchecked((ushort)0));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(0, unchecked(c.SP + 40), 0);
            }
        } else {
            memory.WriteU16(c.SP + 40, unchecked((ushort)0));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(0, unchecked(c.SP + 40), 0);
            }
            // With the flag zero, the halfword countdown at S0+86 is lowered by one and written
            // back.
            c.V0 = memory.ReadU16(c.S0 + 86);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, unchecked(c.S0 + 86), c.V0);
            }
            {
                var hi = c.V0;
                c.V0 = c.V0 - 1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 2, unchecked((short)-1), c.V0, hi);
                }
            }
            memory.WriteU16(c.S0 + 86, unchecked((ushort)c.V0));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, unchecked(c.S0 + 86), c.V0);
            }
        }
        // This check runs whatever the flag was. A countdown still nonzero leaves the index alone,
        // while zero advances the index and reloads the countdown.
        c.V0 = memory.ReadU16(c.S0 + 86);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(2, unchecked(c.S0 + 86), c.V0);
        }
        if (c.V0 != 0) {
            c.V0 = 1u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
        } else {
            c.V0 = 1u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            // The index at S0+84 is increased by one and stored before the wrap test, so a value
            // of 20 exists in memory only briefly.
            c.V0 = memory.ReadU16(c.S0 + 84);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, unchecked(c.S0 + 84), c.V0);
            }
            c.V1 = 20u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(3, c.V1);
            }
            {
                var hi = c.V0;
                c.V0 = c.V0 + 1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 2, unchecked((short)1), c.V0, hi);
                }
            }
            memory.WriteU16(c.S0 + 84, unchecked((ushort)c.V0));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, unchecked(c.S0 + 84), c.V0);
            }
            {
                var hi = c.V0;
                // The mask keeps only the low 16 bits, matching the halfword just stored, and V1
                // holds the limit of 20.
                c.V0 = (c.V0 & 65535) & 0xFFFFFFFF;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Andi(2, 2, unchecked((ushort)65535), c.V0, hi);
                }
            }
            if (c.V0 != c.V1) {
                c.V0 = 8u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
            } else {
                c.V0 = 8u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                // When the index reaches 20 it is set back to 0, so it cycles 0..19. For example,
                // 19 becomes 20 and then 0.
                memory.WriteU16(c.S0 + 84, unchecked((ushort)0));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(0, unchecked(c.S0 + 84), 0);
                }
            }
            // Both paths reload the countdown with 8. With the flag staying zero, the index then
            // moves once every 8 calls.
            memory.WriteU16(c.S0 + 86, unchecked((ushort)c.V0));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, unchecked(c.S0 + 86), c.V0);
            }
            // V0 ends as 1 on every path, and it is the value written to S0+16 below.
            c.V0 = 1u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
        }
        // A2 is the current index i, read after any wrap, so it is in 0..19.
        c.A2 = memory.ReadU16(c.S0 + 84);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(6, unchecked(c.S0 + 84), c.A2);
        }
        c.V1 = c.SP + 456;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(3, 29, unchecked((short)456), c.V1, c.SP);
        }
        // The byte at S0+16 is always set to 1 here.
        memory.WriteU8(c.S0 + 16, unchecked((byte)c.V0));
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(unchecked(c.S0 + 16), c.V0);
        }
        // The constant is −4 in two's complement; stored as a halfword it sets S0+20 to 0xFFFC.
        c.V0 = 4294967292u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(2, c.V0);
        }
        {
            var hi = c.A2;
            // A0 = SP+456 + 8·i selects entry i of the 20-entry table copied from K+480. For
            // example, i = 3 gives SP+480.
            c.A0 = (c.A2 << 3) & 0xFFFFFFFF;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(4, 6, 3, c.A0, hi);
            }
        }
        {
            var hi = c.V1;
            var lo = c.A0;
            c.A0 = hi + lo;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(4, 3, 4, c.A0, hi, lo);
            }
        }
        // The entry's first halfword becomes S0+18.
        c.A1 = memory.ReadU16(c.A0 + 0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(5, unchecked(c.A0 + 0), c.A1);
        }
        {
            var hi = c.A2;
            // S1 = 2·i is kept in a register that is saved on entry and restored on exit. It
            // survives the calls below and is the base slot number for the drawing loop.
            c.S1 = (c.A2 << 1) & 0xFFFFFFFF;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(17, 6, 1, c.S1, hi);
            }
        }
        memory.WriteU16(c.S0 + 20, unchecked((ushort)c.V0));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(2, unchecked(c.S0 + 20), c.V0);
        }
        {
            var hi = c.S1;
            // (2·i + 1)·4 = 8·i + 4 is the offset of the entry's second halfword. For example, i =
            // 3 gives 28, so V1 = SP+484.
            c.V0 = c.S1 + 1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2, 17, unchecked((short)1), c.V0, hi);
            }
        }
        {
            var hi = c.V0;
            c.V0 = (c.V0 << 2) & 0xFFFFFFFF;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(2, 2, 2, c.V0, hi);
            }
        }
        {
            var hi = c.V1;
            var lo = c.V0;
            c.V1 = hi + lo;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(3, 3, 2, c.V1, hi, lo);
            }
        }
        memory.WriteU16(c.S0 + 18, unchecked((ushort)c.A1));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(5, unchecked(c.S0 + 18), c.A1);
        }
        var address = c.V1;
        // That second halfword becomes S0+22.
        c.V1 = memory.ReadU16(address);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(3, address, c.V1);
        }
        c.V0 = 8u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(2, c.V0);
        }
        // S0+24 is always set to 8.
        memory.WriteU16(c.S0 + 24, unchecked((ushort)c.V0));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(2, unchecked(c.S0 + 24), c.V0);
        }
        memory.WriteU16(c.S0 + 22, unchecked((ushort)c.V1));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(3, unchecked(c.S0 + 22), c.V1);
        }
        // The entry's first four bytes are read as one word, covering both halfwords read above.
        // If any of them is nonzero the byte at S0+3 becomes 2, otherwise 0.
        c.V0 = memory.ReadU32(c.A0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(2, c.A0, c.V0);
        }
        if (c.V0 != 0) {
            c.V0 = 2u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            memory.WriteU8(c.S0 + 3, unchecked((byte)c.V0));
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(unchecked(c.S0 + 3), c.V0);
            }
        } else {
            c.V0 = 2u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            memory.WriteU8(c.S0 + 3, unchecked((byte)0));
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(unchecked(c.S0 + 3), 0);
            }
        }
        // S0 is reused from here on as the loop counter, so the record can no longer be reached.
        // Any new record write must come before this point.
        c.S0 = 0u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(16, 0, c.S0);
        }
        {
            var hi = c.S1;
            var lo = c.S0;
            // A2 = 2·i + S0 is the slot number for this pass: 2·i first, then 2·i + 1.
            c.A2 = hi + lo;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(6, 17, 16, c.A2, hi, lo);
            }
        }
        // The loop runs two passes, one for each slot that belongs to the current index.
        do {
            Interrupts.Poll(c, m);
            {
                var hi = c.A2;
                // T0 = SP+136 + 8·slot selects an 8-byte entry of the 320-byte table. For example,
                // i = 3 on the second pass gives slot 7 and T0 = SP+192.
                c.V0 = (c.A2 << 3) & 0xFFFFFFFF;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 6, 3, c.V0, hi);
                }
            }
            {
                var hi = c.SP;
                c.V1 = c.SP + 136;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(3, 29, unchecked((short)136), c.V1, hi);
                }
            }
            {
                var hi = c.V1;
                var lo = c.V0;
                c.T0 = hi + lo;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(8, 3, 2, c.T0, hi, lo);
                }
            }
            // A zero halfword at entry+4 skips the drawing call for this slot. A0 is set to SP+16
            // in both branches.
            c.V0 = memory.ReadU16(c.T0 + 4);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, unchecked(c.T0 + 4), c.V0);
            }
            if (c.V0 == 0) {
                c.A0 = c.SP + 16;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, c.SP);
                }
            } else {
                c.A0 = c.SP + 16;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, c.SP);
                }
                // The word at SP+16 is the halfword at entry+6 shifted left by 23 bits.
                c.V0 = memory.ReadU16(c.T0 + 6);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(2, unchecked(c.T0 + 6), c.V0);
                }
                // The halfword that the earlier call left at SP+616 serves as a base to which
                // entry+0 is added.
                c.V1 = memory.ReadU16(c.SP + 616);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(3, unchecked(c.SP + 616), c.V1);
                }
                {
                    var hi = c.V0;
                    c.V0 = (c.V0 << 23) & 0xFFFFFFFF;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2, 2, 23, c.V0, hi);
                    }
                }
                memory.WriteU32(c.SP + 16, c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2, unchecked(c.SP + 16), c.V0);
                }
                {
                    var hi = c.SP;
                    var lo = c.A2;
                    c.V0 = hi + lo;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(2, 29, 6, c.V0, hi, lo);
                    }
                }
                // The byte at SP+56 plus the slot number is stored at SP+30.
                c.V0 = memory.ReadU8(c.V0 + 56);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(2);
                }
                // A1 passes S2 unchanged, as received on entry.
                c.A1 = c.S2;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(5, 18, c.A1);
                }
                memory.WriteU8(c.SP + 30, unchecked((byte)c.V0));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(unchecked(c.SP + 30), c.V0);
                }
                {
                    var hi = c.SP;
                    var lo = c.A2;
                    c.V0 = hi + lo;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(2, 29, 6, c.V0, hi, lo);
                    }
                }
                // The byte at SP+96 plus the slot number, from the 40-byte table copied from
                // K+120, is stored at SP+31.
                c.V0 = memory.ReadU8(c.V0 + 96);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(2);
                }
                // A2 is overwritten with the constant 15 as the third argument. This is why the
                // slot number is rebuilt from S1 and S0 before the next pass.
                c.A2 = 15u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(6, c.A2);
                }
                memory.WriteU8(c.SP + 31, unchecked((byte)c.V0));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(unchecked(c.SP + 31), c.V0);
                }
                // The halfword at SP+620 minus 8 is stored at SP+22.
                c.V0 = memory.ReadU16(c.SP + 620);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(2, unchecked(c.SP + 620), c.V0);
                }
                c.A3 = memory.ReadU16(c.T0 + 0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(7, unchecked(c.T0 + 0), c.A3);
                }
                {
                    var hi = c.V0;
                    c.V0 = c.V0 - 8;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(2, 2, unchecked((short)-8), c.V0, hi);
                    }
                }
                {
                    // The SP+616 value plus entry+0 is stored at SP+20.
                    var hi = c.V1;
                    var lo = c.A3;
                    c.V1 = hi + lo;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(3, 3, 7, c.V1, hi, lo);
                    }
                }
                memory.WriteU16(c.SP + 22, unchecked((ushort)c.V0));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, unchecked(c.SP + 22), c.V0);
                }
                memory.WriteU16(c.SP + 20, unchecked((ushort)c.V1));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(3, unchecked(c.SP + 20), c.V1);
                }
                // The entry's nonzero halfword at +4 is stored at SP+24, and 16 at SP+26.
                c.V1 = memory.ReadU16(c.T0 + 4);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(3, unchecked(c.T0 + 4), c.V1);
                }
                c.V0 = 16u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                memory.WriteU16(c.SP + 26, unchecked((ushort)c.V0));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, unchecked(c.SP + 26), c.V0);
                }
                memory.WriteU16(c.SP + 24, unchecked((ushort)c.V1));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(3, unchecked(c.SP + 24), c.V1);
                }
                c.RA = 2148541664u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                // The call receives the record at SP+16. Per-slot fields sit at 16, 20, 22, 24,
                // 26, 30 and 31, and the fields set once above sit at 28, 32, 34, 36–38, 40 and
                // 42.
                CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
            }
            {
                var hi = c.S0;
                // The counter is the reused S0, which keeps its value across the call.
                c.S0 = (c.S0 + 1) & 0xFFFFFFFF;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(16, 16, unchecked((short)1), c.S0, hi);
                }
            }
            {
                var hi = c.S0;
                // Signed compare against 2. The loop stops once S0 reaches 2, after slots 2·i and
                // 2·i + 1.
                c.V0 = (uint)((int)c.S0 < 2 ? 1 : 0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Slti(2, 16, unchecked((short)2), c.V0, hi);
                }
            }
            if (c.V0 == 0) break;
            {
                var hi = c.S1;
                var lo = c.S0;
                // The slot number is rebuilt here because A2 was set to 15 for the call.
                c.A2 = hi + lo;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(6, 17, 16, c.A2, hi, lo);
                }
            }
        } while (true);
        {
            var hi = c.S1;
            var lo = c.S0;
            c.A2 = hi + lo;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(6, 17, 16, c.A2, hi, lo);
            }
        }
        // Saved registers are read back from the top of the frame, RA first.
        c.RA = memory.ReadU32(c.SP + 636);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(31, unchecked(c.SP + 636), c.RA);
        }
        // The slots at 632 and 624 are read but never written in this method, so they must hold
        // the caller's S2 and S0 on entry.
        c.S2 = memory.ReadU32(c.SP + 632);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(18, unchecked(c.SP + 632), c.S2);
        }
        c.S1 = memory.ReadU32(c.SP + 628);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(17, unchecked(c.SP + 628), c.S1);
        }
        c.S0 = memory.ReadU32(c.SP + 624);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(16, unchecked(c.SP + 624), c.S0);
        }
        {
            var hi = c.SP;
            // SP is raised by 640 here without being lowered earlier in this method, so the caller
            // gets back SP 640 higher than on entry.
            c.SP = c.SP + 640;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, unchecked((short)640), c.SP, hi);
            }
        }
        return;
    }
}
