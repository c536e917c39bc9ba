/*
 * Steps a per-object countdown sequencer and, on one path, fills fields of a 180-byte record
 * picked by the object's byte at offset 10. It first copies three tables from fixed addresses into
 * its 56-byte stack frame: four byte pairs at SP+16, nine byte pairs at SP+24 and seven single
 * bytes at SP+48. The word at A0+136 chooses which pair table drives the object's countdown
 * (+128), step index (+124), step limit (+120) and current value (+116). When that word is zero,
 * the four-pair table is used and the record's bytes +16 and +3 are cleared. Otherwise the
 * nine-pair table is used, and a current value of 6 or more writes offsets, a mapped value and
 * state byte 2 into the record.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using s8 = sbyte;
using u8 = byte;
using s16 = short;
using u16 = ushort;
using s32 = int;
using u32 = uint;
using s64 = long;
using u64 = ulong;
using f32 = float;
using f64 = double;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage8
{
    /// <summary>
    /// Takes the object pointer in A0 and returns nothing useful in registers. It reads and writes
    /// the object's words at +116..+128, and may write the record entry whose base ends up in A2.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80111054(CpuContext c, IMemory m)
    {
        // The unaligned word helpers and byte stores below are only on PSMemory, so the cast
        // assumes callers always pass that type.
        PSMemory e = (PSMemory)m;
        u32 p = c.SP;
        // Reserves 56 bytes for the three table copies. Both exits add the same 56 back, so any
        // new early return must also restore SP.
        c.SP = c.SP - 56u;
        // Every CpuTracking block mirrors the step just done into PgxpCpu's shadow state, using
        // MIPS register numbers (29 is SP, 4 is A0, 5 is A1, 2 is V0, 3 is V1). They must stay
        // paired with their step, or tracked precision drifts from the real values.
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((s16)0xFFC8), c.SP, p);
        }
        c.A1 = c.A0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 4, c.A1);
        }
        c.V0 = 2148532224u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
        }
        u32 s = c.V0;
        // Base of the four-pair table that the zero-word path reads.
        c.T4 = c.V0 + 0x000ECCu;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(12, 2, unchecked((s16)0x0ECC), c.T4, s);
        }
        // A ReadWordLeft at +3 followed by ReadWordRight at +0 merges into one full 32-bit word at
        // T4, whether or not T4 is aligned. The same pairing is repeated for each 4-byte chunk
        // below.
        c.T1 = e.ReadWordLeft(c.T1, c.T4 + 3u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(9);
        }
        c.T1 = e.ReadWordRight(c.T1, c.T4 + 0u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(9);
        }
        c.T2 = e.ReadWordLeft(c.T2, c.T4 + 7u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(10);
        }
        c.T2 = e.ReadWordRight(c.T2, c.T4 + 4u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(10);
        }
        // WriteWordLeft at +19 with WriteWordRight at +16 stores T1's four bytes at SP+16..19.
        // Together with the next pair, this places the 8-byte table at SP+16..23.
        e.WriteWordLeft(c.SP + 19u, c.T1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 19u, c.T1);
        }
        e.WriteWordRight(c.SP + 16u, c.T1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 16u, c.T1);
        }
        e.WriteWordLeft(c.SP + 23u, c.T2);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 23u, c.T2);
        }
        e.WriteWordRight(c.SP + 20u, c.T2);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 20u, c.T2);
        }
        c.V0 = 2148532224u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
        }
        u32 u = c.V0;
        // Base of the nine-pair table (18 bytes). It is copied to SP+24..41 as four words plus two
        // single bytes.
        c.T4 = c.V0 + 0x000ED4u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(12, 2, unchecked((s16)0x0ED4), c.T4, u);
        }
        c.T1 = e.ReadWordLeft(c.T1, c.T4 + 3u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(9);
        }
        c.T1 = e.ReadWordRight(c.T1, c.T4 + 0u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(9);
        }
        c.T2 = e.ReadWordLeft(c.T2, c.T4 + 7u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(10);
        }
        c.T2 = e.ReadWordRight(c.T2, c.T4 + 4u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(10);
        }
        c.T3 = e.ReadWordLeft(c.T3, c.T4 + 11u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(11);
        }
        c.T3 = e.ReadWordRight(c.T3, c.T4 + 8u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(11);
        }
        e.WriteWordLeft(c.SP + 27u, c.T1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 27u, c.T1);
        }
        e.WriteWordRight(c.SP + 24u, c.T1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 24u, c.T1);
        }
        e.WriteWordLeft(c.SP + 31u, c.T2);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 31u, c.T2);
        }
        e.WriteWordRight(c.SP + 28u, c.T2);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 28u, c.T2);
        }
        e.WriteWordLeft(c.SP + 35u, c.T3);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 35u, c.T3);
        }
        e.WriteWordRight(c.SP + 32u, c.T3);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 32u, c.T3);
        }
        // The fourth word, SP+36..39, is followed by two single bytes at source +16 and +17.
        // Together they make up the last pair.
        c.T1 = e.ReadWordLeft(c.T1, c.T4 + 15u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(9);
        }
        c.T1 = e.ReadWordRight(c.T1, c.T4 + 12u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(9);
        }
        c.T2 = (u32)((s32)(s8)e.ReadU8(c.T4 + 16u));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(10);
        }
        c.T3 = (u32)((s32)(s8)e.ReadU8(c.T4 + 17u));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(11);
        }
        e.WriteWordLeft(c.SP + 39u, c.T1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 39u, c.T1);
        }
        e.WriteWordRight(c.SP + 36u, c.T1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 36u, c.T1);
        }
        e.WriteU8(c.SP + 40u, (byte)c.T2);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 40u, c.T2);
        }
        e.WriteU8(c.SP + 41u, (byte)c.T3);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 41u, c.T3);
        }
        c.V0 = 2148532224u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
        }
        u32 v = c.SP;
        // T0 and A3 hold the stack addresses of the four-pair and nine-pair tables. The sequencer
        // steps index into one or the other by index*2.
        c.T0 = c.SP + 16u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(8, 29, 16, c.T0, v);
        }
        u32 x = c.SP;
        c.A3 = c.SP + 24u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(7, 29, 24, c.A3, x);
        }
        u32 y = c.V0;
        c.T4 = c.V0 + 0x000EE8u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(12, 2, unchecked((s16)0x0EE8), c.T4, y);
        }
        c.T1 = e.ReadWordLeft(c.T1, c.T4 + 3u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(9);
        }
        c.T1 = e.ReadWordRight(c.T1, c.T4 + 0u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(9);
        }
        c.T2 = (u32)((s32)(s8)e.ReadU8(c.T4 + 4u));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(10);
        }
        c.T3 = (u32)((s32)(s8)e.ReadU8(c.T4 + 5u));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(11);
        }
        e.WriteWordLeft(c.SP + 51u, c.T1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 51u, c.T1);
        }
        e.WriteWordRight(c.SP + 48u, c.T1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 48u, c.T1);
        }
        e.WriteU8(c.SP + 52u, (byte)c.T2);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 52u, c.T2);
        }
        e.WriteU8(c.SP + 53u, (byte)c.T3);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 53u, c.T3);
        }
        c.T1 = (u32)((s32)(s8)e.ReadU8(c.T4 + 6u));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(9);
        }
        e.WriteU8(c.SP + 54u, (byte)c.T1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 54u, c.T1);
        }
        c.V1 = e.ReadU8(c.A1 + 10u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);
        }
        c.A0 = e.ReadU32(c.A1 + 136u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.A1 + 136u, c.A0);
        }
        u32 am = c.V1;
        // Entry offset = n*180, built from shifts and subtracts. 3n, then 48n-3n = 45n, then
        // 45n<<2. For n=2: 6, 96-6=90, 90*4=360 = 2*180.
        c.V0 = c.V1 << 1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 3, 1, c.V0, am);
        }
        u32 bo = c.V0;
        u32 co = c.V1;
        c.V0 = bo + co;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, bo, co);
        }
        u32 id = c.V0;
        c.V1 = c.V0 << 4;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 2, 4, c.V1, id);
        }
        u32 ef = c.V1;
        u32 fg = c.V0;
        c.V1 = ef - fg;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sub(3, 3, 2, c.V1, ef, fg);
        }
        u32 gh = c.V1;
        c.V1 = c.V1 << 2;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 3, 2, c.V1, gh);
        }
        c.V0 = 2147876864u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
        }
        u32 hi = c.V0;
        c.V0 = c.V0 - 22456u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((s16)(-22456)), c.V0, hi);
        }
        // A nonzero word at +136 takes the nine-pair table and the value check below. Zero takes
        // the four-pair table and returns early.
        if (c.A0 != 0u) {
            u32 ij = c.V1;
            u32 jk = c.V0;
            c.A2 = ij + jk;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Add(6, 3, 2, c.A2, ij, jk);
            }
        } else {
            u32 kl = c.V1;
            u32 lm = c.V0;
            c.A2 = kl + lm;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Add(6, 3, 2, c.A2, kl, lm);
            }
            // Countdown at +128. Decrementing 0 gives 0xFFFFFFFF, which is nonzero, so a zero
            // countdown does not advance the step on this call.
            c.V0 = e.ReadU32(c.A1 + 128u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.A1 + 128u, c.V0);
            }
            u32 mn = c.V0;
            c.V0 = c.V0 - 1u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((s16)(-1)), c.V0, mn);
            }
            if (c.V0 != 0u) {
                e.WriteU32(c.A1 + 128u, c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.A1 + 128u, c.V0);
                }
            } else {
                e.WriteU32(c.A1 + 128u, c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.A1 + 128u, c.V0);
                }
                c.V0 = e.ReadU32(c.A1 + 124u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.A1 + 124u, c.V0);
                }
                c.V1 = e.ReadU32(c.A1 + 120u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.A1 + 120u, c.V1);
                }
                u32 no = c.V0;
                // Advances the step index at +124. It wraps to 0 only when index+1 equals the
                // limit at +120 exactly, so the limit must match the table's pair count.
                c.V0 = c.V0 + 1u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((s16)1), c.V0, no);
                }
                if (c.V0 != c.V1) {
                    e.WriteU32(c.A1 + 124u, c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.A1 + 124u, c.V0);
                    }
                } else {
                    // This first store is overwritten immediately by 0, so the net result on wrap
                    // is index 0. For example, index 3 with limit 4 gives 4, which equals the
                    // limit, so the index becomes 0.
                    e.WriteU32(c.A1 + 124u, c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.A1 + 124u, c.V0);
                    }
                    e.WriteU32(c.A1 + 124u, 0u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.A1 + 124u, 0u);
                    }
                }
                // The index is re-read from memory rather than kept in a register, so either the
                // wrapped or the advanced value is used.
                c.V0 = e.ReadU32(c.A1 + 124u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.A1 + 124u, c.V0);
                }
                u32 op = c.V0;
                c.V0 = c.V0 << 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 1, c.V0, op);
                }
                u32 pq = c.T0;
                u32 qr = c.V0;
                c.V0 = pq + qr;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 8, 2, c.V0, pq, qr);
                }
                // The first byte of pair[index] from the four-pair table becomes the current value
                // at +116. It is zero-extended, giving 0..255.
                c.V1 = e.ReadU8(c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);
                }
                c.V0 = e.ReadU32(c.A1 + 124u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.A1 + 124u, c.V0);
                }
                u32 rs = c.V0;
                c.V0 = c.V0 << 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 1, c.V0, rs);
                }
                u32 st = c.T0;
                u32 tu = c.V0;
                c.V0 = st + tu;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 8, 2, c.V0, st, tu);
                }
                e.WriteU32(c.A1 + 116u, c.V1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.A1 + 116u, c.V1);
                }
                c.V0 = e.ReadU8(c.V0 + 1u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                }
                e.WriteU32(c.A1 + 128u, c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.A1 + 128u, c.V0);
                }
            }
            // On the zero-word path the record's bytes +16 and +3 are cleared on every call,
            // whether or not the step advanced.
            e.WriteU8(c.A2 + 16u, (byte)0u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.A2 + 16u, 0u);
            }
            e.WriteU8(c.A2 + 3u, (byte)0u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.A2 + 3u, 0u);
            }
            u32 early = c.SP;
            c.SP = c.SP + 56u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, 56, c.SP, early);
            }
            return;
        }
        c.V0 = e.ReadU32(c.A1 + 128u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.A1 + 128u, c.V0);
        }
        u32 uv = c.V0;
        c.V0 = c.V0 - 1u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((s16)(-1)), c.V0, uv);
        }
        // Only an exact countdown of zero advances the step. Any other result, including the wrap
        // from 0 to 0xFFFFFFFF, is just stored back.
        if (c.V0 != 0u) {
            e.WriteU32(c.A1 + 128u, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.A1 + 128u, c.V0);
            }
        } else {
            e.WriteU32(c.A1 + 128u, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.A1 + 128u, c.V0);
            }
            c.V0 = e.ReadU32(c.A1 + 124u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.A1 + 124u, c.V0);
            }
            // Step limit at +120. The index wraps only when the incremented index equals this
            // value.
            c.V1 = e.ReadU32(c.A1 + 120u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.A1 + 120u, c.V1);
            }
            u32 vw = c.V0;
            c.V0 = c.V0 + 1u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((s16)1), c.V0, vw);
            }
            if (c.V0 != c.V1) {
                e.WriteU32(c.A1 + 124u, c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.A1 + 124u, c.V0);
                }
            } else {
                e.WriteU32(c.A1 + 124u, c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.A1 + 124u, c.V0);
                }
                // Overwrites the just-stored limit value with 0, so the sequence restarts at pair
                // 0.
                e.WriteU32(c.A1 + 124u, 0u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.A1 + 124u, 0u);
                }
            }
            c.V0 = e.ReadU32(c.A1 + 124u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.A1 + 124u, c.V0);
            }
            u32 wx = c.V0;
            c.V0 = c.V0 << 1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 1, c.V0, wx);
            }
            u32 xy = c.A3;
            u32 yz = c.V0;
            // Address of pair[index] in the nine-pair table. For index 5 that is SP+24+10 = SP+34.
            c.V0 = xy + yz;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 7, 2, c.V0, xy, yz);
            }
            // The pair's first byte becomes the current value at +116.
            c.V1 = e.ReadU8(c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);
            }
            c.V0 = e.ReadU32(c.A1 + 124u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.A1 + 124u, c.V0);
            }
            u32 zz = c.V0;
            c.V0 = c.V0 << 1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 1, c.V0, zz);
            }
            u32 aab = c.A3;
            u32 bac = c.V0;
            c.V0 = aab + bac;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 7, 2, c.V0, aab, bac);
            }
            e.WriteU32(c.A1 + 116u, c.V1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.A1 + 116u, c.V1);
            }
            // The pair's second byte reloads the countdown at +128.
            c.V0 = e.ReadU8(c.V0 + 1u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
            }
            e.WriteU32(c.A1 + 128u, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.A1 + 128u, c.V0);
            }
        }
        // The current value is read from +116 even when no step advanced this call, so the record
        // update below is repeated every call while the value stays at or above 6.
        c.V1 = e.ReadU32(c.A1 + 116u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.A1 + 116u, c.V1);
        }
        u32 bab = c.V1;
        // A signed compare, so values with the top bit set also count as below 6 and leave the
        // record untouched.
        c.V0 = ((s32)c.V1 < 6) ? 1u : 0u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 3, 6, c.V0, bab);
        }
        // Values below 6 only set V0 to 1. Neither record byte +16 nor +3 is written on this path.
        if (c.V0 != 0u) {
            c.V0 = 1u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            }
        } else {
            c.V0 = 1u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            }
            // Marks the record's byte +16 with 1 before its halfwords are filled.
            e.WriteU8(c.A2 + 16u, (byte)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.A2 + 16u, c.V0);
            }
            // The object's byte at +6 chooses how the mapped table byte is turned into the
            // halfword at +18.
            c.V0 = e.ReadU8(c.A1 + 6u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
            }
            if (c.V0 == 0u) {
                u32 efg = c.V1;
                // Value minus 6 indexes the seven-byte table at SP+48. Values 6..12 map to entries
                // 0..6; larger values read past the seven copied bytes into the rest of the frame.
                c.V1 = c.V1 - 6u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, unchecked((s16)(-6)), c.V1, efg);
                }
                u32 lmn = c.SP;
                u32 mno = c.V1;
                c.V0 = lmn + mno;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 29, 3, c.V0, lmn, mno);
                }
                c.V0 = e.ReadU8(c.V0 + 48u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                }
                // 4294967288 is -8 as a 32-bit value. Truncated to 16 bits it is stored as 0xFFF8
                // at +20.
                c.V1 = 4294967288u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(3, c.V1);
                }
                e.WriteU16(c.A2 + 20u, (u16)c.V1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sh(3, c.A2 + 20u, c.V1);
                }
                c.V1 = 12u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(3, c.V1);
                }
                // The halfwords at +22 and +24 both get 12. Both branches write the same values to
                // +20, +22 and +24.
                e.WriteU16(c.A2 + 22u, (u16)c.V1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sh(3, c.A2 + 22u, c.V1);
                }
                e.WriteU16(c.A2 + 24u, (u16)c.V1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sh(3, c.A2 + 24u, c.V1);
                }
                u32 nop = c.V0;
                // ReadU8 zero-extends, so shifting left 24 then arithmetically right 24 restores
                // the byte's sign. For example, 0xFB becomes -5.
                c.V0 = c.V0 << 24;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 24, c.V0, nop);
                }
                u32 opq = c.V0;
                c.V0 = (u32)((s32)c.V0 >> 24);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 24, c.V0, opq);
                }
                u32 pqr = 0u;
                u32 qrs = c.V0;
                // Flag byte zero: the halfword becomes the negated table byte. For example, 5
                // gives -5 (0xFFFB at +18).
                c.V0 = pqr - qrs;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 0, 2, c.V0, pqr, qrs);
                }
            } else {
                u32 fgh = c.V1;
                // Same table lookup as the other branch. Only the final transform differs.
                c.V1 = c.V1 - 6u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, unchecked((s16)(-6)), c.V1, fgh);
                }
                u32 ghi = c.SP;
                u32 hij = c.V1;
                c.V0 = ghi + hij;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 29, 3, c.V0, ghi, hij);
                }
                c.V0 = e.ReadU8(c.V0 + 48u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                }
                c.V1 = 4294967288u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(3, c.V1);
                }
                e.WriteU16(c.A2 + 20u, (u16)c.V1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sh(3, c.A2 + 20u, c.V1);
                }
                c.V1 = 12u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(3, c.V1);
                }
                e.WriteU16(c.A2 + 22u, (u16)c.V1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sh(3, c.A2 + 22u, c.V1);
                }
                e.WriteU16(c.A2 + 24u, (u16)c.V1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sh(3, c.A2 + 24u, c.V1);
                }
                u32 ijk = c.V0;
                c.V0 = c.V0 << 24;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 24, c.V0, ijk);
                }
                u32 jkl = c.V0;
                c.V0 = (u32)((s32)c.V0 >> 24);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 24, c.V0, jkl);
                }
                u32 klm = c.V0;
                // Flag byte nonzero: the halfword becomes the table byte minus 12. For example, 5
                // gives -7 (0xFFF9 at +18).
                c.V0 = c.V0 - 12u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((s16)(-12)), c.V0, klm);
                }
            }
            // Only the low 16 bits of the signed result are stored at +18.
            e.WriteU16(c.A2 + 18u, (u16)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.A2 + 18u, c.V0);
            }
            c.V0 = 2u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            }
            // State byte 2 at +3 is written last, after +16, +18, +20, +22 and +24 are all set.
            e.WriteU8(c.A2 + 3u, (byte)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.A2 + 3u, c.V0);
            }
        }
        u32 rst = c.SP;
        c.SP = c.SP + 56u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, 56, c.SP, rst);
        }
    }
}
