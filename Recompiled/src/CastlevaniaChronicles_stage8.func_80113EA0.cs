/*
 * Advances a per-object countdown and, when it runs out, steps to the next entry of a two-byte
 * pattern table, stores that entry's first byte and reloads the countdown from its second byte.
 * Two constant tables are first copied from fixed memory into a 24-byte stack frame: an 8-byte
 * short table at the frame base and a 16-byte long table eight bytes above it. The word at A0+120
 * picks the table, A0+124 holds the count at which the index wraps, A0+128 the current index and
 * A0+132 the countdown. When CpuTracking is on, each step is also mirrored to PGXP.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using Pgxp = RecompOne.Runtime.Pgxp.Pgxp;
using PgxpCpu = RecompOne.Runtime.Pgxp.PgxpCpu;

namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage8 {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80113EA0(CpuContext c, IMemory m) {
            // The explicit cast needs m to be a PSMemory, because the unaligned left/right word
            // accessors below come from it; any other IMemory throws InvalidCastException here.
            PSMemory e = (PSMemory)m;
            uint entrySp = c.SP;
            // Reserves 24 bytes: SP+0..7 receive the short table and SP+8..23 the long table, and
            // the same amount is released before return. The PGXP calls use MIPS register numbers,
            // 29 being SP, 2 V0 and 9 T1.
            c.SP = c.SP - 24u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, (short)(-24), c.SP, entrySp);
            }
            c.V0 = 2148532224u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            // The short table is read from this upper half plus 4024, eight bytes below the long
            // table at plus 4032, so the two source tables sit next to each other.
            uint shortTableHi = c.V0;
            c.T1 = c.V0 + 4024u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(9, 2, (short)4024, c.T1, shortTableHi);
            }
            // Each ReadWordLeft at address+3 paired with ReadWordRight at address builds one full
            // 32-bit word whatever the alignment, as MIPS LWL/LWR do on a little-endian machine.
            // PGXP drops its precision data for the register because the value is a raw merge.
            c.A2 = e.ReadWordLeft(c.A2, c.T1 + 3u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(6);
            }
            c.A2 = e.ReadWordRight(c.A2, c.T1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(6);
            }
            c.A3 = e.ReadWordLeft(c.A3, c.T1 + 7u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(7);
            }
            c.A3 = e.ReadWordRight(c.A3, c.T1 + 4u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(7);
            }
            // The matching left/right stores put the two words at SP+0..7, which gives four
            // two-byte entries.
            e.WriteWordLeft(c.SP + 3u, c.A2);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.SP + 3u, c.A2);
            }
            e.WriteWordRight(c.SP, c.A2);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.SP, c.A2);
            }
            e.WriteWordLeft(c.SP + 7u, c.A3);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.SP + 7u, c.A3);
            }
            e.WriteWordRight(c.SP + 4u, c.A3);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.SP + 4u, c.A3);
            }
            c.V0 = 2148532224u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            uint longTableHi = c.V0;
            c.T1 = c.V0 + 4032u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(9, 2, (short)4032, c.T1, longTableHi);
            }
            c.A2 = e.ReadWordLeft(c.A2, c.T1 + 3u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(6);
            }
            c.A2 = e.ReadWordRight(c.A2, c.T1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(6);
            }
            c.A3 = e.ReadWordLeft(c.A3, c.T1 + 7u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(7);
            }
            c.A3 = e.ReadWordRight(c.A3, c.T1 + 4u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(7);
            }
            // The long table moves as four words: three through A2, A3 and T0, then a fourth
            // through A2 once it is free again. Together they fill SP+8..23 with eight two-byte
            // entries.
            c.T0 = e.ReadWordLeft(c.T0, c.T1 + 11u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(8);
            }
            c.T0 = e.ReadWordRight(c.T0, c.T1 + 8u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(8);
            }
            e.WriteWordLeft(c.SP + 11u, c.A2);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.SP + 11u, c.A2);
            }
            e.WriteWordRight(c.SP + 8u, c.A2);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.SP + 8u, c.A2);
            }
            e.WriteWordLeft(c.SP + 15u, c.A3);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.SP + 15u, c.A3);
            }
            e.WriteWordRight(c.SP + 12u, c.A3);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.SP + 12u, c.A3);
            }
            e.WriteWordLeft(c.SP + 19u, c.T0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.SP + 19u, c.T0);
            }
            e.WriteWordRight(c.SP + 16u, c.T0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.SP + 16u, c.T0);
            }
            c.A2 = e.ReadWordLeft(c.A2, c.T1 + 15u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(6);
            }
            c.A2 = e.ReadWordRight(c.A2, c.T1 + 12u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(6);
            }
            e.WriteWordLeft(c.SP + 23u, c.A2);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.SP + 23u, c.A2);
            }
            e.WriteWordRight(c.SP + 20u, c.A2);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.SP + 20u, c.A2);
            }
            // The countdown is read and decremented on every call, and the index advances only
            // when the result is exactly zero. A stored 0 becomes 0xFFFFFFFF after the decrement,
            // so it counts as nonzero.
            c.V0 = e.ReadU32(c.A0 + 132u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.A0 + 132u, c.V0);
            }
            uint frameBase = c.SP;
            // A1 keeps the long table's address for the table choice made further down.
            c.A1 = c.SP + 8u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(5, 29, (short)8, c.A1, frameBase);
            }
            uint oldTimer = c.V0;
            c.V0 = c.V0 - 1u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2, 2, (short)(-1), c.V0, oldTimer);
            }
            // Both branches store the decremented value. When it is zero, the store is later
            // overwritten by the next entry's duration.
            if (c.V0 != 0u) {
                e.WriteU32(c.A0 + 132u, c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2, c.A0 + 132u, c.V0);
                }
            } else {
                e.WriteU32(c.A0 + 132u, c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2, c.A0 + 132u, c.V0);
                }
                c.V0 = e.ReadU32(c.A0 + 128u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, c.A0 + 128u, c.V0);
                }
                c.V1 = e.ReadU32(c.A0 + 124u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(3, c.A0 + 124u, c.V1);
                }
                uint oldIndex = c.V0;
                // Index plus one is compared for equality with the count at A0+124. For example,
                // index 3 with count 4 gives 4, which is stored and then replaced by 0, so the
                // sequence restarts at entry 0.
                c.V0 = c.V0 + 1u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 2, (short)1, c.V0, oldIndex);
                }
                if (c.V0 != c.V1) {
                    e.WriteU32(c.A0 + 128u, c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(2, c.A0 + 128u, c.V0);
                    }
                } else {
                    e.WriteU32(c.A0 + 128u, c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(2, c.A0 + 128u, c.V0);
                    }
                    e.WriteU32(c.A0 + 128u, 0u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(0, c.A0 + 128u, 0u);
                    }
                }
                c.V0 = e.ReadU32(c.A0 + 120u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, c.A0 + 120u, c.V0);
                }
                // The index is read back from memory after the wrap, so both table paths see the
                // stored value, which is 0 right after a wrap.
                c.V1 = e.ReadU32(c.A0 + 128u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(3, c.A0 + 128u, c.V1);
                }
                // A nonzero word at A0+120 selects the long table at SP+8, and zero selects the
                // short table at SP+0.
                if (c.V0 != 0u) {
                    uint longIndex = c.V1;
                    // Entries are two bytes long, so the index is doubled. For example, index 5
                    // reads the bytes at SP+8+10 and SP+8+11.
                    c.V0 = c.V1 << 1;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2, 3, 1, c.V0, longIndex);
                    }
                    uint longBase = c.A1;
                    uint longOffset = c.V0;
                    c.V0 = longBase + longOffset;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(2, 5, 2, c.V0, longBase, longOffset);
                    }
                    c.V1 = e.ReadU8(c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Invalidate(3);
                    }
                    // The first byte is stored zero-extended as a full word at A0+116.
                    e.WriteU32(c.A0 + 116u, c.V1);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(3, c.A0 + 116u, c.V1);
                    }
                    c.V0 = e.ReadU8(c.V0 + 1u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Invalidate(2);
                    }
                    // The second byte becomes the new countdown. For a byte n greater than zero,
                    // the nth call after this one reaches zero and advances again.
                    e.WriteU32(c.A0 + 132u, c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(2, c.A0 + 132u, c.V0);
                    }
                } else {
                    // This is the same lookup on the short table, except that V1 holds the entry
                    // address and V0 is reused for each byte.
                    uint shortIndex = c.V1;
                    c.V0 = c.V1 << 1;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2, 3, 1, c.V0, shortIndex);
                    }
                    uint shortBase = c.SP;
                    uint shortOffset = c.V0;
                    c.V1 = shortBase + shortOffset;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(3, 29, 2, c.V1, shortBase, shortOffset);
                    }
                    c.V0 = e.ReadU8(c.V1);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Invalidate(2);
                    }
                    e.WriteU32(c.A0 + 116u, c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(2, c.A0 + 116u, c.V0);
                    }
                    c.V0 = e.ReadU8(c.V1 + 1u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Invalidate(2);
                    }
                    e.WriteU32(c.A0 + 132u, c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(2, c.A0 + 132u, c.V0);
                    }
                }
            }
            uint exitSp = c.SP;
            // Releases the frame, which discards the copied tables. The results live only in the
            // object's words at A0+116, A0+128 and A0+132.
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, (short)24, c.SP, exitSp);
            }
        }
    }
}
