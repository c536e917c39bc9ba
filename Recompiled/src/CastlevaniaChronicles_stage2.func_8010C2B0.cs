/*
 * Copies a 40-byte block from the address in V1 to the address in A0. It then copies four
 * contiguous 16-byte blocks from a fixed region into the stack frame at SP+104..167. Next it calls
 * func_80028638 with two words from the object at S0 and two stack slots, SP+168 and SP+172, and
 * reads those slots back afterwards as the X and Y base. A frame index taken from bits 2-5 of the
 * halfword at S0+86 selects entries in the copied tables: one lookup copies 16 bytes into the
 * object at S0+18..33, the other fills a sprite record at SP+16 that goes to GsSortFastSprite with
 * S1 and priority 13. The code expects SP to point at a 192-byte frame holding saved RA, S1 and
 * S0, which it restores before popping the frame.
 */
namespace Recompiled;

using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime;
using static RecompOne.Runtime.Pgxp.Pgxp;

public static partial class CastlevaniaChronicles_stage2 {

    // 0x8010C2B0
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010C2B0_stage2(CpuContext c, IMemory m) {
        // The cast expects the IMemory passed in to be a PSMemory, because the unaligned
        // Left/Right word accessors used throughout exist on it; any other IMemory makes the cast
        // throw InvalidCastException.
        PSMemory e = (PSMemory)m;
        // startV1 keeps the pre-add V1 for the PGXP Addi notification. V0 becomes the end address
        // V1+32 that stops the copy loop; for example, V1 = 0x1000 gives V0 = 0x1020.
        uint startV1 = c.V1;
        c.V0 = 0 + c.V1 + 32;
        // Register numbers passed to PgxpCpu follow MIPS numbering: 2 is V0, 3 is V1, 4 is A0, 5
        // is A1, 6 is A2, 8 to 11 are T0 to T3, 29 is SP and 31 is RA.
        if (CpuTracking) {
            PgxpCpu.Addi(2, 3, 32, c.V0, startV1);
        }
        // Each pass copies 16 bytes from V1 to A0 as four words, with all loads before all stores.
        // Pass one copies bytes 0-15, V1 reaches start+16, which differs from V0, so A0 advances.
        // Pass two copies bytes 16-31, V1 equals V0, and the loop ends with A0 still at start+16.
        // The step and the distance are fixed, so there are always exactly two passes.
        do {
            // Pending interrupt work is polled once per pass of the copy.
            Interrupts.Poll(c, m);
            // ReadWordLeft at offset+3 followed by ReadWordRight at offset merges four bytes into
            // one 32-bit register, so the source need not be word-aligned. The register's previous
            // value is passed in because each half replaces only part of it.
            c.T0 = e.ReadWordLeft(c.T0, 0 + c.V1 + 3);
            if (CpuTracking) {
                // The loaded word carries no tracked geometry, so the PGXP entry for T0 is dropped
                // rather than updated.
                PgxpCpu.Invalidate(8);
            }
            c.T0 = e.ReadWordRight(c.T0, 0 + c.V1);
            if (CpuTracking) {
                PgxpCpu.Invalidate(8);
            }
            c.T1 = e.ReadWordLeft(c.T1, 0 + c.V1 + 7);
            if (CpuTracking) {
                PgxpCpu.Invalidate(9);
            }
            c.T1 = e.ReadWordRight(c.T1, 0 + c.V1 + 4);
            if (CpuTracking) {
                PgxpCpu.Invalidate(9);
            }
            c.T2 = e.ReadWordLeft(c.T2, 0 + c.V1 + 11);
            if (CpuTracking) {
                PgxpCpu.Invalidate(10);
            }
            c.T2 = e.ReadWordRight(c.T2, 0 + c.V1 + 8);
            if (CpuTracking) {
                PgxpCpu.Invalidate(10);
            }
            c.T3 = e.ReadWordLeft(c.T3, 0 + c.V1 + 15);
            if (CpuTracking) {
                PgxpCpu.Invalidate(11);
            }
            c.T3 = e.ReadWordRight(c.T3, 0 + c.V1 + 12);
            if (CpuTracking) {
                PgxpCpu.Invalidate(11);
            }
            // The WriteWordLeft/WriteWordRight pair at offset+3 and offset stores one full word to
            // a destination that need not be word-aligned.
            e.WriteWordLeft(c.A0 + 3, c.T0);
            if (CpuTracking) {
                // Memory overwritten here loses any precise value the PGXP layer held for it.
                PgxpCpu.InvalidateMem(c.A0 + 3, c.T0);
            }
            e.WriteWordRight(c.A0 + 0, c.T0);
            if (CpuTracking) {
                PgxpCpu.InvalidateMem(c.A0 + 0, c.T0);
            }
            e.WriteWordLeft(c.A0 + 7, c.T1);
            if (CpuTracking) {
                PgxpCpu.InvalidateMem(c.A0 + 7, c.T1);
            }
            e.WriteWordRight(c.A0 + 4, c.T1);
            if (CpuTracking) {
                PgxpCpu.InvalidateMem(c.A0 + 4, c.T1);
            }
            e.WriteWordLeft(c.A0 + 11, c.T2);
            if (CpuTracking) {
                PgxpCpu.InvalidateMem(c.A0 + 11, c.T2);
            }
            e.WriteWordRight(c.A0 + 8, c.T2);
            if (CpuTracking) {
                PgxpCpu.InvalidateMem(c.A0 + 8, c.T2);
            }
            e.WriteWordLeft(c.A0 + 15, c.T3);
            if (CpuTracking) {
                PgxpCpu.InvalidateMem(c.A0 + 15, c.T3);
            }
            e.WriteWordRight(c.A0 + 12, c.T3);
            if (CpuTracking) {
                PgxpCpu.InvalidateMem(c.A0 + 12, c.T3);
            }
            uint loopV1 = c.V1;
            c.V1 = 0 + c.V1 + 16;
            if (CpuTracking) {
                PgxpCpu.Addi(3, 3, 16, c.V1, loopV1);
            }
            // V1 is compared after its 16-byte step, so the loop ends once 32 bytes have been
            // copied.
            if (c.V1 != c.V0) {
                uint loopA0 = c.A0;
                c.A0 = 0 + c.A0 + 16;
                if (CpuTracking) {
                    PgxpCpu.Addi(4, 4, 16, c.A0, loopA0);
                }
                continue;
            }
            break;
        } while (true);
        // A0 advances once more after the loop, reaching start+32 to match V1 for the final 8-byte
        // tail, so 40 bytes are copied in all.
        uint lastA0 = c.A0;
        c.A0 = 0 + c.A0 + 16;
        if (CpuTracking) {
            PgxpCpu.Addi(4, 4, 16, c.A0, lastA0);
        }
        // A2 points at SP+168 and is handed to func_80028638 later; the halfword at that slot is
        // read back afterwards as the X base.
        c.A2 = 0 + c.SP + 168;
        if (CpuTracking) {
            PgxpCpu.Addi(6, 29, 168, c.A2, c.SP);
        }
        // V0 holds 2148532224 (0x80100000). The four blocks below are read at this base plus 3056,
        // 3072, 3088 and 3104, so they lie back to back in the source.
        c.V0 = 2148532224u;
        if (CpuTracking) {
            PgxpCpu.Lui(2, 2148532224u);
        }
        // Tail of the block copy: two more words move from V1 (start+32) to A0 (start+32).
        c.T0 = e.ReadWordLeft(c.T0, 0 + c.V1 + 3);
        if (CpuTracking) {
            PgxpCpu.Invalidate(8);
        }
        c.T0 = e.ReadWordRight(c.T0, 0 + c.V1);
        if (CpuTracking) {
            PgxpCpu.Invalidate(8);
        }
        c.T1 = e.ReadWordLeft(c.T1, 0 + c.V1 + 7);
        if (CpuTracking) {
            PgxpCpu.Invalidate(9);
        }
        c.T1 = e.ReadWordRight(c.T1, 0 + c.V1 + 4);
        if (CpuTracking) {
            PgxpCpu.Invalidate(9);
        }
        e.WriteWordLeft(c.A0 + 3, c.T0);
        if (CpuTracking) {
            PgxpCpu.InvalidateMem(c.A0 + 3, c.T0);
        }
        e.WriteWordRight(c.A0 + 0, c.T0);
        if (CpuTracking) {
            PgxpCpu.InvalidateMem(c.A0 + 0, c.T0);
        }
        e.WriteWordLeft(c.A0 + 7, c.T1);
        if (CpuTracking) {
            PgxpCpu.InvalidateMem(c.A0 + 7, c.T1);
        }
        e.WriteWordRight(c.A0 + 4, c.T1);
        if (CpuTracking) {
            PgxpCpu.InvalidateMem(c.A0 + 4, c.T1);
        }
        // First fixed block: 16 bytes at base+3056 go to SP+104..119. Three words move through
        // T0-T2 and the fourth reuses T0. SP+104..119 is later the byte table for the second
        // lookup.
        c.T3 = c.V0 + 3056;
        if (CpuTracking) {
            PgxpCpu.Addi(11, 2, 3056, c.T3, c.V0);
        }
        c.T0 = e.ReadWordLeft(c.T0, c.T3 + 3);
        if (CpuTracking) {
            PgxpCpu.Invalidate(8);
        }
        c.T0 = e.ReadWordRight(c.T0, c.T3);
        if (CpuTracking) {
            PgxpCpu.Invalidate(8);
        }
        c.T1 = e.ReadWordLeft(c.T1, c.T3 + 7);
        if (CpuTracking) {
            PgxpCpu.Invalidate(9);
        }
        c.T1 = e.ReadWordRight(c.T1, c.T3 + 4);
        if (CpuTracking) {
            PgxpCpu.Invalidate(9);
        }
        c.T2 = e.ReadWordLeft(c.T2, c.T3 + 11);
        if (CpuTracking) {
            PgxpCpu.Invalidate(10);
        }
        c.T2 = e.ReadWordRight(c.T2, c.T3 + 8);
        if (CpuTracking) {
            PgxpCpu.Invalidate(10);
        }
        e.WriteWordLeft(c.SP + 107, c.T0);
        if (CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 107, c.T0);
        }
        e.WriteWordRight(c.SP + 104, c.T0);
        if (CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 104, c.T0);
        }
        e.WriteWordLeft(c.SP + 111, c.T1);
        if (CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 111, c.T1);
        }
        e.WriteWordRight(c.SP + 108, c.T1);
        if (CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 108, c.T1);
        }
        e.WriteWordLeft(c.SP + 115, c.T2);
        if (CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 115, c.T2);
        }
        e.WriteWordRight(c.SP + 112, c.T2);
        if (CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 112, c.T2);
        }
        c.T0 = e.ReadWordLeft(c.T0, c.T3 + 15);
        if (CpuTracking) {
            PgxpCpu.Invalidate(8);
        }
        c.T0 = e.ReadWordRight(c.T0, c.T3 + 12);
        if (CpuTracking) {
            PgxpCpu.Invalidate(8);
        }
        e.WriteWordLeft(c.SP + 119, c.T0);
        if (CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 119, c.T0);
        }
        e.WriteWordRight(c.SP + 116, c.T0);
        if (CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 116, c.T0);
        }
        c.V0 = 2148532224u;
        if (CpuTracking) {
            PgxpCpu.Lui(2, 2148532224u);
        }
        // Second block: base+3072 goes to SP+120..135, which the first lookup reads as 8-byte
        // entries.
        c.T3 = c.V0 + 3072;
        if (CpuTracking) {
            PgxpCpu.Addi(11, 2, 3072, c.T3, c.V0);
        }
        c.T0 = e.ReadWordLeft(c.T0, c.T3 + 3);
        if (CpuTracking) {
            PgxpCpu.Invalidate(8);
        }
        c.T0 = e.ReadWordRight(c.T0, c.T3);
        if (CpuTracking) {
            PgxpCpu.Invalidate(8);
        }
        c.T1 = e.ReadWordLeft(c.T1, c.T3 + 7);
        if (CpuTracking) {
            PgxpCpu.Invalidate(9);
        }
        c.T1 = e.ReadWordRight(c.T1, c.T3 + 4);
        if (CpuTracking) {
            PgxpCpu.Invalidate(9);
        }
        c.T2 = e.ReadWordLeft(c.T2, c.T3 + 11);
        if (CpuTracking) {
            PgxpCpu.Invalidate(10);
        }
        c.T2 = e.ReadWordRight(c.T2, c.T3 + 8);
        if (CpuTracking) {
            PgxpCpu.Invalidate(10);
        }
        e.WriteWordLeft(c.SP + 123, c.T0);
        if (CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 123, c.T0);
        }
        e.WriteWordRight(c.SP + 120, c.T0);
        if (CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 120, c.T0);
        }
        e.WriteWordLeft(c.SP + 127, c.T1);
        if (CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 127, c.T1);
        }
        e.WriteWordRight(c.SP + 124, c.T1);
        if (CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 124, c.T1);
        }
        e.WriteWordLeft(c.SP + 131, c.T2);
        if (CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 131, c.T2);
        }
        e.WriteWordRight(c.SP + 128, c.T2);
        if (CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 128, c.T2);
        }
        c.T0 = e.ReadWordLeft(c.T0, c.T3 + 15);
        if (CpuTracking) {
            PgxpCpu.Invalidate(8);
        }
        c.T0 = e.ReadWordRight(c.T0, c.T3 + 12);
        if (CpuTracking) {
            PgxpCpu.Invalidate(8);
        }
        e.WriteWordLeft(c.SP + 135, c.T0);
        if (CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 135, c.T0);
        }
        e.WriteWordRight(c.SP + 132, c.T0);
        if (CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 132, c.T0);
        }
        c.V0 = 2148532224u;
        if (CpuTracking) {
            PgxpCpu.Lui(2, 2148532224u);
        }
        // Third block: base+3088 goes to SP+136..151, the second source of 8-byte entries for the
        // object at S0.
        c.T3 = c.V0 + 3088;
        if (CpuTracking) {
            PgxpCpu.Addi(11, 2, 3088, c.T3, c.V0);
        }
        c.T0 = e.ReadWordLeft(c.T0, c.T3 + 3);
        if (CpuTracking) {
            PgxpCpu.Invalidate(8);
        }
        c.T0 = e.ReadWordRight(c.T0, c.T3);
        if (CpuTracking) {
            PgxpCpu.Invalidate(8);
        }
        c.T1 = e.ReadWordLeft(c.T1, c.T3 + 7);
        if (CpuTracking) {
            PgxpCpu.Invalidate(9);
        }
        c.T1 = e.ReadWordRight(c.T1, c.T3 + 4);
        if (CpuTracking) {
            PgxpCpu.Invalidate(9);
        }
        c.T2 = e.ReadWordLeft(c.T2, c.T3 + 11);
        if (CpuTracking) {
            PgxpCpu.Invalidate(10);
        }
        c.T2 = e.ReadWordRight(c.T2, c.T3 + 8);
        if (CpuTracking) {
            PgxpCpu.Invalidate(10);
        }
        e.WriteWordLeft(c.SP + 139, c.T0);
        if (CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 139, c.T0);
        }
        e.WriteWordRight(c.SP + 136, c.T0);
        if (CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 136, c.T0);
        }
        e.WriteWordLeft(c.SP + 143, c.T1);
        if (CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 143, c.T1);
        }
        e.WriteWordRight(c.SP + 140, c.T1);
        if (CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 140, c.T1);
        }
        e.WriteWordLeft(c.SP + 147, c.T2);
        if (CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 147, c.T2);
        }
        e.WriteWordRight(c.SP + 144, c.T2);
        if (CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 144, c.T2);
        }
        c.T0 = e.ReadWordLeft(c.T0, c.T3 + 15);
        if (CpuTracking) {
            PgxpCpu.Invalidate(8);
        }
        c.T0 = e.ReadWordRight(c.T0, c.T3 + 12);
        if (CpuTracking) {
            PgxpCpu.Invalidate(8);
        }
        e.WriteWordLeft(c.SP + 151, c.T0);
        if (CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 151, c.T0);
        }
        e.WriteWordRight(c.SP + 148, c.T0);
        if (CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 148, c.T0);
        }
        c.V0 = 2148532224u;
        if (CpuTracking) {
            PgxpCpu.Lui(2, 2148532224u);
        }
        // Fourth block: base+3104 goes to SP+152..167, the byte table indexed by the frame index
        // in the first lookup.
        c.T3 = c.V0 + 3104;
        if (CpuTracking) {
            PgxpCpu.Addi(11, 2, 3104, c.T3, c.V0);
        }
        c.T0 = e.ReadWordLeft(c.T0, c.T3 + 3);
        if (CpuTracking) {
            PgxpCpu.Invalidate(8);
        }
        c.T0 = e.ReadWordRight(c.T0, c.T3);
        if (CpuTracking) {
            PgxpCpu.Invalidate(8);
        }
        c.T1 = e.ReadWordLeft(c.T1, c.T3 + 7);
        if (CpuTracking) {
            PgxpCpu.Invalidate(9);
        }
        c.T1 = e.ReadWordRight(c.T1, c.T3 + 4);
        if (CpuTracking) {
            PgxpCpu.Invalidate(9);
        }
        c.T2 = e.ReadWordLeft(c.T2, c.T3 + 11);
        if (CpuTracking) {
            PgxpCpu.Invalidate(10);
        }
        c.T2 = e.ReadWordRight(c.T2, c.T3 + 8);
        if (CpuTracking) {
            PgxpCpu.Invalidate(10);
        }
        e.WriteWordLeft(c.SP + 155, c.T0);
        if (CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 155, c.T0);
        }
        e.WriteWordRight(c.SP + 152, c.T0);
        if (CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 152, c.T0);
        }
        e.WriteWordLeft(c.SP + 159, c.T1);
        if (CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 159, c.T1);
        }
        e.WriteWordRight(c.SP + 156, c.T1);
        if (CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 156, c.T1);
        }
        e.WriteWordLeft(c.SP + 163, c.T2);
        if (CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 163, c.T2);
        }
        e.WriteWordRight(c.SP + 160, c.T2);
        if (CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 160, c.T2);
        }
        c.T0 = e.ReadWordLeft(c.T0, c.T3 + 15);
        if (CpuTracking) {
            PgxpCpu.Invalidate(8);
        }
        c.T0 = e.ReadWordRight(c.T0, c.T3 + 12);
        if (CpuTracking) {
            PgxpCpu.Invalidate(8);
        }
        e.WriteWordLeft(c.SP + 167, c.T0);
        if (CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 167, c.T0);
        }
        e.WriteWordRight(c.SP + 164, c.T0);
        if (CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 164, c.T0);
        }
        // func_80028638 receives the words at S0+88 and S0+92 in A0 and A1, and the stack
        // addresses SP+168 and SP+172 in A2 and A3. The halfwords at those two slots are read
        // after it returns and added into the sprite X and Y.
        c.A0 = e.ReadU32(c.S0 + 88);
        if (CpuTracking) {
            PgxpCpu.Lw(4, c.S0 + 88, c.A0);
        }
        c.A1 = e.ReadU32(c.S0 + 92);
        if (CpuTracking) {
            PgxpCpu.Lw(5, c.S0 + 92, c.A1);
        }
        c.A3 = 0 + c.SP + 172;
        if (CpuTracking) {
            PgxpCpu.Addi(7, 29, 172, c.A3, c.SP);
        }
        // RA gets the value a MIPS jal would leave there; control still comes back here through
        // the C# call's return.
        c.RA = 2148582556u;
        if (CpuTracking) {
            PgxpCpu.Const(31, 2148582556u);
        }
        CastlevaniaChronicles_main.func_80028638(c, m);
        c.V1 = 0 + c.SP + 152;
        if (CpuTracking) {
            PgxpCpu.Addi(3, 29, 152, c.V1, c.SP);
        }
        // First lookup: the halfword at S0+86 gives the index (v >> 2) & 15, which advances every
        // 4 counts and cycles through 16 values. For example, 39 >> 2 = 9 and 9 & 15 = 9, so the
        // byte at SP+152+9 is read; 70 gives 17 & 15 = 1. Zero-extension instead of sign-extension
        // leaves bits 2-5 unchanged.
        c.V0 = e.ReadU16(c.S0 + 86);
        if (CpuTracking) {
            PgxpCpu.Lh(2, c.S0 + 86, c.V0);
        }
        c.A0 = 0 + c.SP + 16;
        if (CpuTracking) {
            PgxpCpu.Addi(4, 29, 16, c.A0, c.SP);
        }
        uint frameRaw = c.V0;
        c.V0 = c.V0 >> 2;
        if (CpuTracking) {
            PgxpCpu.Srl(2, 2, 2, c.V0, frameRaw);
        }
        uint frameShifted = c.V0;
        c.V0 = c.V0 & 15;
        if (CpuTracking) {
            PgxpCpu.Andi(2, 2, 15, c.V0, frameShifted);
        }
        uint tableBase = c.V1;
        uint frameIndex = c.V0;
        c.V1 = 0 + c.V1 + c.V0;
        if (CpuTracking) {
            PgxpCpu.Add(3, 3, 2, c.V1, tableBase, frameIndex);
        }
        // The byte read here is an entry number; shifted left by 3 it selects an 8-byte entry.
        c.A1 = e.ReadU8(c.V1);
        if (CpuTracking) {
            PgxpCpu.Invalidate(5);
        }
        c.A2 = 0 + c.SP + 64;
        if (CpuTracking) {
            PgxpCpu.Addi(6, 29, 64, c.A2, c.SP);
        }
        c.V0 = c.A1 << 3;
        if (CpuTracking) {
            PgxpCpu.Sll(2, 5, 3, c.V0, c.A1);
        }
        // With A0 = SP+16, V0 is SP+16+8*entry, so V0+104 is SP+120+8*entry and V0+120 is
        // SP+136+8*entry. For example, entry 1 reads SP+128..135 and SP+144..151.
        uint entryOffset = c.V0;
        uint entryBase = c.A0;
        c.V0 = 0 + c.V0 + c.A0;
        if (CpuTracking) {
            PgxpCpu.Add(2, 2, 4, c.V0, entryOffset, entryBase);
        }
        c.T0 = e.ReadWordLeft(c.T0, c.V0 + 107);
        if (CpuTracking) {
            PgxpCpu.Invalidate(8);
        }
        c.T0 = e.ReadWordRight(c.T0, c.V0 + 104);
        if (CpuTracking) {
            PgxpCpu.Invalidate(8);
        }
        c.T1 = e.ReadWordLeft(c.T1, c.V0 + 111);
        if (CpuTracking) {
            PgxpCpu.Invalidate(9);
        }
        c.T1 = e.ReadWordRight(c.T1, c.V0 + 108);
        if (CpuTracking) {
            PgxpCpu.Invalidate(9);
        }
        // The 8 bytes from SP+120+8*entry go to S0+18..25 and those from SP+136+8*entry go to
        // S0+26..33. The unaligned store pairs handle S0+18, which is not word-aligned when S0 is.
        e.WriteWordLeft(c.S0 + 21, c.T0);
        if (CpuTracking) {
            PgxpCpu.InvalidateMem(c.S0 + 21, c.T0);
        }
        e.WriteWordRight(c.S0 + 18, c.T0);
        if (CpuTracking) {
            PgxpCpu.InvalidateMem(c.S0 + 18, c.T0);
        }
        e.WriteWordLeft(c.S0 + 25, c.T1);
        if (CpuTracking) {
            PgxpCpu.InvalidateMem(c.S0 + 25, c.T1);
        }
        e.WriteWordRight(c.S0 + 22, c.T1);
        if (CpuTracking) {
            PgxpCpu.InvalidateMem(c.S0 + 22, c.T1);
        }
        c.T0 = e.ReadWordLeft(c.T0, c.V0 + 123);
        if (CpuTracking) {
            PgxpCpu.Invalidate(8);
        }
        c.T0 = e.ReadWordRight(c.T0, c.V0 + 120);
        if (CpuTracking) {
            PgxpCpu.Invalidate(8);
        }
        c.T1 = e.ReadWordLeft(c.T1, c.V0 + 127);
        if (CpuTracking) {
            PgxpCpu.Invalidate(9);
        }
        c.T1 = e.ReadWordRight(c.T1, c.V0 + 124);
        if (CpuTracking) {
            PgxpCpu.Invalidate(9);
        }
        e.WriteWordLeft(c.S0 + 29, c.T0);
        if (CpuTracking) {
            PgxpCpu.InvalidateMem(c.S0 + 29, c.T0);
        }
        e.WriteWordRight(c.S0 + 26, c.T0);
        if (CpuTracking) {
            PgxpCpu.InvalidateMem(c.S0 + 26, c.T0);
        }
        e.WriteWordLeft(c.S0 + 33, c.T1);
        if (CpuTracking) {
            PgxpCpu.InvalidateMem(c.S0 + 33, c.T1);
        }
        e.WriteWordRight(c.S0 + 30, c.T1);
        if (CpuTracking) {
            PgxpCpu.InvalidateMem(c.S0 + 30, c.T1);
        }
        // Second lookup: the same frame index is applied to the table at SP+104. Its byte picks
        // the entry for the u byte at SP+56+entry and the 8-byte rectangle at SP+64+8*entry.
        c.V0 = e.ReadU16(c.S0 + 86);
        if (CpuTracking) {
            PgxpCpu.Lh(2, c.S0 + 86, c.V0);
        }
        c.V1 = 0 + c.SP + 104;
        if (CpuTracking) {
            PgxpCpu.Addi(3, 29, 104, c.V1, c.SP);
        }
        uint frameRaw2 = c.V0;
        c.V0 = c.V0 >> 2;
        if (CpuTracking) {
            PgxpCpu.Srl(2, 2, 2, c.V0, frameRaw2);
        }
        uint frameShifted2 = c.V0;
        c.V0 = c.V0 & 15;
        if (CpuTracking) {
            PgxpCpu.Andi(2, 2, 15, c.V0, frameShifted2);
        }
        uint tableBase2 = c.V1;
        uint frameIndex2 = c.V0;
        c.V1 = 0 + c.V1 + c.V0;
        if (CpuTracking) {
            PgxpCpu.Add(3, 3, 2, c.V1, tableBase2, frameIndex2);
        }
        c.A1 = e.ReadU8(c.V1);
        if (CpuTracking) {
            PgxpCpu.Invalidate(5);
        }
        // SP+16 is filled here as a libgs GsSPRITE: attribute word at +0, x and y at +4/+6, w and
        // h at +8/+10, tpage at +12, u and v bytes at +14/+15, cx and cy at +16/+18, and mx and my
        // at +24/+26. Fields not written here keep whatever the frame already holds.
        c.V0 = 20;
        if (CpuTracking) {
            PgxpCpu.Const(2, 20);
        }
        e.WriteU16(c.SP + 28, (ushort)20);
        if (CpuTracking) {
            PgxpCpu.Sh(2, c.SP + 28, 20);
        }
        c.V0 = 256;
        if (CpuTracking) {
            PgxpCpu.Const(2, 256);
        }
        e.WriteU16(c.SP + 32, (ushort)256);
        if (CpuTracking) {
            PgxpCpu.Sh(2, c.SP + 32, 256);
        }
        c.V0 = 449;
        if (CpuTracking) {
            PgxpCpu.Const(2, 449);
        }
        e.WriteU16(c.SP + 34, (ushort)449);
        if (CpuTracking) {
            PgxpCpu.Sh(2, c.SP + 34, 449);
        }
        // V0 is set to 64 but stored only after the two zero halfwords; those stores use register
        // 0, so V0 is unchanged in between.
        c.V0 = 64;
        if (CpuTracking) {
            PgxpCpu.Const(2, 64);
        }
        e.WriteU16(c.SP + 42, (ushort)0);
        if (CpuTracking) {
            PgxpCpu.Sh(0, c.SP + 42, 0);
        }
        e.WriteU16(c.SP + 40, (ushort)0);
        if (CpuTracking) {
            PgxpCpu.Sh(0, c.SP + 40, 0);
        }
        e.WriteU32(c.SP + 16, c.V0);
        if (CpuTracking) {
            PgxpCpu.Sw(2, c.SP + 16, c.V0);
        }
        // V0 = SP + entry, so u comes from the byte table at SP+56. That table and the rectangle
        // table at SP+64 are read from the frame as they stand.
        c.V0 = 0 + c.SP + c.A1;
        if (CpuTracking) {
            PgxpCpu.Add(2, 29, 5, c.V0, c.SP, c.A1);
        }
        c.V1 = e.ReadU8(c.V0 + 56);
        if (CpuTracking) {
            PgxpCpu.Invalidate(3);
        }
        c.V0 = 80;
        if (CpuTracking) {
            PgxpCpu.Const(2, 80);
        }
        e.WriteU8(c.SP + 31, (byte)80);
        if (CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 31, 80);
        }
        // Entries of the SP+64 table are 8 bytes long, holding four halfwords x, y, w and h. For
        // example, entry 3 gives A2 = SP+88.
        c.V0 = c.A1 << 3;
        if (CpuTracking) {
            PgxpCpu.Sll(2, 5, 3, c.V0, c.A1);
        }
        uint rectBase = c.A2;
        uint rectOffset = c.V0;
        c.A2 = 0 + c.A2 + c.V0;
        if (CpuTracking) {
            PgxpCpu.Add(6, 6, 2, c.A2, rectBase, rectOffset);
        }
        e.WriteU8(c.SP + 30, (byte)c.V1);
        if (CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 30, c.V1);
        }
        // Sprite x is rect x - 32 plus the halfword at SP+168. Only the low 16 bits are stored, so
        // the unsigned wrap yields the signed result. For example, rect x 16 with base 100 gives
        // 16-32 = 0xFFFFFFF0, plus 100, truncated to 84; rect x 40 gives 108.
        c.V0 = e.ReadU16(c.A2);
        if (CpuTracking) {
            PgxpCpu.Lh(2, c.A2, c.V0);
        }
        c.V1 = e.ReadU16(c.SP + 168);
        if (CpuTracking) {
            PgxpCpu.Lh(3, c.SP + 168, c.V1);
        }
        uint rectX = c.V0;
        c.V0 = 0 + c.V0 - 32;
        if (CpuTracking) {
            PgxpCpu.Addi(2, 2, -32, c.V0, rectX);
        }
        uint originX = c.V1;
        uint offsetX = c.V0;
        c.V1 = 0 + c.V1 + c.V0;
        if (CpuTracking) {
            PgxpCpu.Add(3, 3, 2, c.V1, originX, offsetX);
        }
        e.WriteU16(c.SP + 20, (ushort)c.V1);
        if (CpuTracking) {
            PgxpCpu.Sh(3, c.SP + 20, c.V1);
        }
        // Sprite y is built the same way from the rectangle's second halfword and the base at
        // SP+172.
        c.V0 = e.ReadU16(c.A2 + 2);
        if (CpuTracking) {
            PgxpCpu.Lh(2, c.A2 + 2, c.V0);
        }
        c.V1 = e.ReadU16(c.SP + 172);
        if (CpuTracking) {
            PgxpCpu.Lh(3, c.SP + 172, c.V1);
        }
        uint rectY = c.V0;
        c.V0 = 0 + c.V0 - 32;
        if (CpuTracking) {
            PgxpCpu.Addi(2, 2, -32, c.V0, rectY);
        }
        uint originY = c.V1;
        uint offsetY = c.V0;
        c.V1 = 0 + c.V1 + c.V0;
        if (CpuTracking) {
            PgxpCpu.Add(3, 3, 2, c.V1, originY, offsetY);
        }
        e.WriteU16(c.SP + 22, (ushort)c.V1);
        if (CpuTracking) {
            PgxpCpu.Sh(3, c.SP + 22, c.V1);
        }
        // Width and height are copied unchanged from the rectangle's third and fourth halfwords
        // into SP+24 and SP+26.
        c.V0 = e.ReadU16(c.A2 + 4);
        if (CpuTracking) {
            PgxpCpu.Lh(2, c.A2 + 4, c.V0);
        }
        c.A1 = 0 + c.S1;
        if (CpuTracking) {
            PgxpCpu.Move(5, 17, c.A1);
        }
        e.WriteU16(c.SP + 24, (ushort)c.V0);
        if (CpuTracking) {
            PgxpCpu.Sh(2, c.SP + 24, c.V0);
        }
        c.V0 = e.ReadU16(c.A2 + 6);
        if (CpuTracking) {
            PgxpCpu.Lh(2, c.A2 + 6, c.V0);
        }
        // GsSortFastSprite gets the sprite at SP+16 in A0, S1 in A1 (the ordering-table argument
        // in libgs) and 13 in A2 as the priority.
        c.A2 = 13;
        if (CpuTracking) {
            PgxpCpu.Const(6, 13);
        }
        e.WriteU16(c.SP + 26, (ushort)c.V0);
        if (CpuTracking) {
            PgxpCpu.Sh(2, c.SP + 26, c.V0);
        }
        c.RA = 2148582820u;
        if (CpuTracking) {
            PgxpCpu.Const(31, 2148582820u);
        }
        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
        // RA, S1 and S0 are restored from SP+184, 180 and 176, and SP then moves up by 192. On
        // entry SP must therefore point at a frame with those values saved at these offsets.
        c.RA = 0 + e.ReadU32(c.SP + 184);
        if (CpuTracking) {
            PgxpCpu.Lw(31, c.SP + 184, c.RA);
        }
        c.S1 = 0 + e.ReadU32(c.SP + 180);
        if (CpuTracking) {
            PgxpCpu.Lw(17, c.SP + 180, c.S1);
        }
        c.S0 = 0 + e.ReadU32(c.SP + 176);
        if (CpuTracking) {
            PgxpCpu.Lw(16, c.SP + 176, c.S0);
        }
        uint frameSp = c.SP;
        c.SP = 0 + c.SP + 192;
        if (CpuTracking) {
            PgxpCpu.Addi(29, 29, 192, c.SP, frameSp);
        }
        return;
    }
}
