/*
 * Works on fixed-point values in emulated memory through a CpuContext register set, and mirrors
 * each register operation into the PGXP tracker whenever Pgxp.CpuTracking is on. func_801061F0
 * adds the words at offsets 8 and 12 of one fixed record to the words at offsets 0 and 4. It
 * clamps the first sum to a window and counts each clamp in a 16-bit counter. It then writes the
 * upper 16 bits of both sums, scaled by 256, into the record addressed by A0. When an index word
 * is not -1, it writes the same two values into a second record picked from a table by that index.
 * func_801062D8 takes a table index in A0 and, for two 16-bit fields of that 36-byte entry, holds
 * the high byte between an upper and a lower bound byte stored in the entry while keeping the low
 * byte; results go only to memory.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage4 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801061F0(CpuContext c, IMemory m) {
        // The cast gives direct access to PSMemory's typed reads and writes; passing any other
        // IMemory makes it throw InvalidCastException.
        PSMemory e = (PSMemory)m;
        // The destination record's address is kept in A3 because A0 is reused as the running sum.
        // The first argument of each PgxpCpu call is a register index matching the field assigned
        // (7 for A3, 4 for A0, 2 for V0, and so on).
        c.A3 = c.A0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(7, 4, c.A3);
        }
        c.V0 = 983040u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(2, c.V0);
        }
        c.A2 = 2148663296u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(6, c.A2);
        }
        uint src1 = c.A2;
        // A1 becomes the fixed record's base, A2 minus 18560. Offsets 0 and 4 are the
        // accumulators, and offsets 8 and 12 are the amounts added to them.
        uint pgxp_sp_4 = (c.A1 = (uint)(c.A2 - 18560u));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(5, 6, unchecked((short)(-18560)), pgxp_sp_4, src1);
        }
        // Reads accumulator 0 through A2 - 18560, which is the same address as A1.
        c.A0 = e.ReadU32((uint)(c.A2 - 18560u));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(4, (uint)(c.A2 - 18560u), c.A0);
        }
        c.V1 = e.ReadU32((uint)(c.A1 + 8u));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(3, (uint)(c.A1 + 8u), c.V1);
        }
        uint src2 = c.V0;
        // V0 becomes 983040 | 65535 = 1048575, one below the lower clamp value 1048576. The signed
        // test below is true only when the sum is at least 1048576.
        uint pgxp_sp_5 = (c.V0 = (uint)(c.V0 | 65535u));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Ori(2, 2, unchecked((ushort)65535), pgxp_sp_5, src2);
        }
        uint lhs1 = c.A0;
        uint rhs1 = c.V1;
        // The sum wraps modulo 2^32, and both tests below compare it as a signed value.
        uint pgxp_sp_6 = (c.A0 = (uint)(lhs1 + rhs1));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(4, 4, 3, pgxp_sp_6, lhs1, rhs1);
        }
        uint lhs2 = c.V0;
        uint rhs2 = c.A0;
        uint pgxp_sp_7 = (c.V0 = (int)lhs2 < (int)rhs2 ? 1u : 0u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Slt(2, 2, 4, pgxp_sp_7, lhs2, rhs2);
        }
        // A sum of at least 1048576 needs no lower clamp. Both arms load 15728640 so V0 is ready
        // for the upper test either way.
        if (c.V0 != 0u) {
            c.V0 = 15728640u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
        } else {
            c.V0 = 15728640u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            c.V1 = 2148663296u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(3, c.V1);
            }
            // For a sum of at most 1048575, the 16-bit counter at 0x80120000 - 19206 is
            // incremented and the sum is raised to 1048576. Only 16 bits are stored, so the
            // counter wraps at 65536. For example, a sum of 500000 becomes 1048576 and the counter
            // goes from 3 to 4.
            c.V0 = e.ReadU16((uint)(c.V1 - 19206u));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, (uint)(c.V1 - 19206u), c.V0);
            }
            c.A0 = 1048576u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(4, c.A0);
            }
            uint src3 = c.V0;
            uint pgxp_sp_8 = (c.V0 = (uint)(c.V0 + 1u));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2, 2, unchecked((short)(1)), pgxp_sp_8, src3);
            }
            e.WriteU16((uint)(c.V1 - 19206u), (ushort)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, (uint)(c.V1 - 19206u), c.V0);
            }
            c.V0 = 15728640u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
        }
        // The upper test fires when 15728640 < sum. After a lower clamp the sum is 1048576, so
        // this test cannot also fire, and the counter rises at most once per call.
        uint lhs3 = c.V0;
        uint rhs3 = c.A0;
        uint pgxp_sp_9 = (c.V0 = (int)lhs3 < (int)rhs3 ? 1u : 0u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Slt(2, 2, 4, pgxp_sp_9, lhs3, rhs3);
        }
        if (c.V0 == 0u) {
            c.V1 = 2148663296u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(3, c.V1);
            }
        } else {
            c.V1 = 2148663296u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(3, c.V1);
            }
            // For a sum above 15728640, the same counter is incremented and the sum is lowered to
            // 15728640.
            c.V0 = e.ReadU16((uint)(c.V1 - 19206u));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, (uint)(c.V1 - 19206u), c.V0);
            }
            c.A0 = 15728640u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(4, c.A0);
            }
            uint src4 = c.V0;
            uint pgxp_sp_10 = (c.V0 = (uint)(c.V0 + 1u));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2, 2, unchecked((short)(1)), pgxp_sp_10, src4);
            }
            e.WriteU16((uint)(c.V1 - 19206u), (ushort)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, (uint)(c.V1 - 19206u), c.V0);
            }
        }
        // Accumulator 4 and its delta are read before the clamped accumulator 0 is stored;
        // accumulator 4 is never clamped.
        c.V0 = e.ReadU32((uint)(c.A1 + 4u));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(2, (uint)(c.A1 + 4u), c.V0);
        }
        c.V1 = e.ReadU32((uint)(c.A1 + 12u));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(3, (uint)(c.A1 + 12u), c.V1);
        }
        // Stores the clamped sum back to accumulator 0, since A2 - 18560 equals A1.
        e.WriteU32((uint)(c.A2 - 18560u), c.A0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(4, (uint)(c.A2 - 18560u), c.A0);
        }
        uint lhs4 = c.V0;
        uint rhs4 = c.V1;
        uint pgxp_sp_11 = (c.V0 = (uint)(lhs4 + rhs4));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(2, 2, 3, pgxp_sp_11, lhs4, rhs4);
        }
        e.WriteU32((uint)(c.A1 + 4u), c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(2, (uint)(c.A1 + 4u), c.V0);
        }
        uint src5 = c.A0;
        // The arithmetic shift keeps the sign, then the result is scaled by 256. For example, a
        // sum of 0x00123456 gives 0x12, then 0x1200, which is stored at offset 88 of the A0
        // record.
        uint pgxp_sp_12 = (c.V0 = (uint)((int)c.A0 >> 16));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sra(2, 4, 16, pgxp_sp_12, src5);
        }
        uint src6 = c.V0;
        uint pgxp_sp_13 = (c.V0 = (uint)(c.V0 << 8));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(2, 2, 8, pgxp_sp_13, src6);
        }
        e.WriteU32((uint)(c.A3 + 88u), c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(2, (uint)(c.A3 + 88u), c.V0);
        }
        // Reads the halfword at offset 6, which is the new accumulator 4's upper half when memory
        // is little-endian, sign-extends it, and scales it by 256 for offset 92.
        c.V0 = (uint)((short)e.ReadU16((uint)(c.A1 + 6u)));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(2, (uint)(c.A1 + 6u), c.V0);
        }
        uint src7 = c.V0;
        uint pgxp_sp_14 = (c.V0 = (uint)(c.V0 << 8));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(2, 2, 8, pgxp_sp_14, src7);
        }
        e.WriteU32((uint)(c.A3 + 92u), c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(2, (uint)(c.A3 + 92u), c.V0);
        }
        c.V0 = 2148663296u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(2, c.V0);
        }
        // The word at 0x80120000 - 19000 selects a second record. The value -1 (4294967295) means
        // there is none, and the routine returns without touching any table entry.
        c.V1 = e.ReadU32((uint)(c.V0 - 19000u));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(3, (uint)(c.V0 - 19000u), c.V1);
        }
        c.V0 = 4294967295u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(2, c.V0);
        }
        if (c.V1 == c.V0) {
            c.A0 = 2147876864u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(4, c.A0);
            }
            return;
        }
        c.A0 = 2147876864u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(4, c.A0);
        }
        uint src8 = c.A0;
        // The table base is 2147876864 - 22456.
        uint pgxp_sp_22 = (c.A0 = (uint)(c.A0 - 22456u));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(4, 4, unchecked((short)(-22456)), pgxp_sp_22, src8);
        }
        uint src9 = c.V1;
        // Computes index * 180 with shifts: 2i, then 3i, then 48i, minus 3i gives 45i, and << 2
        // gives 180i. For example, index 2 lands 360 bytes past the table base.
        uint pgxp_sp_23 = (c.V0 = (uint)(c.V1 << 1));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(2, 3, 1, pgxp_sp_23, src9);
        }
        uint lhs5 = c.V0;
        uint rhs5 = c.V1;
        uint pgxp_sp_24 = (c.V0 = (uint)(lhs5 + rhs5));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(2, 2, 3, pgxp_sp_24, lhs5, rhs5);
        }
        uint src10 = c.V0;
        uint pgxp_sp_25 = (c.V1 = (uint)(c.V0 << 4));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(3, 2, 4, pgxp_sp_25, src10);
        }
        uint lhs6 = c.V1;
        uint rhs6 = c.V0;
        uint pgxp_sp_26 = (c.V1 = (uint)(lhs6 - rhs6));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sub(3, 3, 2, pgxp_sp_26, lhs6, rhs6);
        }
        uint src11 = c.V1;
        uint pgxp_sp_27 = (c.V1 = (uint)(c.V1 << 2));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(3, 3, 2, pgxp_sp_27, src11);
        }
        // Accumulator 0 is re-read from memory because A0 now holds the table base. It holds the
        // clamped value stored above.
        c.V0 = e.ReadU32((uint)(c.A2 - 18560u));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(2, (uint)(c.A2 - 18560u), c.V0);
        }
        uint lhs7 = c.V1;
        uint rhs7 = c.A0;
        uint pgxp_sp_28 = (c.V1 = (uint)(lhs7 + rhs7));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(3, 3, 4, pgxp_sp_28, lhs7, rhs7);
        }
        uint src12 = c.V0;
        uint pgxp_sp_29 = (c.V0 = (uint)((int)c.V0 >> 16));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sra(2, 2, 16, pgxp_sp_29, src12);
        }
        uint src13 = c.V0;
        uint pgxp_sp_30 = (c.V0 = (uint)(c.V0 << 8));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(2, 2, 8, pgxp_sp_30, src13);
        }
        // The second record receives the same two scaled values, at offsets 88 and 92, as the A0
        // record.
        e.WriteU32((uint)(c.V1 + 88u), c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(2, (uint)(c.V1 + 88u), c.V0);
        }
        c.V0 = (uint)((short)e.ReadU16((uint)(c.A1 + 6u)));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(2, (uint)(c.A1 + 6u), c.V0);
        }
        uint src14 = c.V0;
        uint pgxp_sp_31 = (c.V0 = (uint)(c.V0 << 8));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(2, 2, 8, pgxp_sp_31, src14);
        }
        e.WriteU32((uint)(c.V1 + 92u), c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(2, (uint)(c.V1 + 92u), c.V0);
        }
    }
    /// <summary>
    /// A0 is the entry index and stays unchanged, so the entry address can be computed twice. The
    /// field at +16 is bounded by bytes +24 (upper) and +25 (lower), and the field at +20 by bytes
    /// +27 and +28.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801062D8(CpuContext c, IMemory m) {
        PSMemory e = (PSMemory)m;
        c.V0 = 2148663296u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(2, c.V0);
        }
        uint src1 = c.V0;
        uint pgxp_sp_1 = (c.V0 = (uint)(c.V0 - 18992u));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(2, 2, unchecked((short)(-18992)), pgxp_sp_1, src1);
        }
        uint src2 = c.A0;
        // The entry address is base + 36 * index: 8i + i = 9i, shifted left 2 gives 36i. For
        // example, index 3 lands 108 bytes past the base at 0x80120000 - 18992.
        uint pgxp_sp_2 = (c.V1 = (uint)(c.A0 << 3));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(3, 4, 3, pgxp_sp_2, src2);
        }
        uint lhs1 = c.V1;
        uint rhs1 = c.A0;
        uint pgxp_sp_3 = (c.V1 = (uint)(lhs1 + rhs1));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(3, 3, 4, pgxp_sp_3, lhs1, rhs1);
        }
        uint src3 = c.V1;
        uint pgxp_sp_4 = (c.V1 = (uint)(c.V1 << 2));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(3, 3, 2, pgxp_sp_4, src3);
        }
        uint lhs2 = c.V1;
        uint rhs2 = c.V0;
        uint pgxp_sp_5 = (c.V1 = (uint)(lhs2 + rhs2));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(3, 3, 2, pgxp_sp_5, lhs2, rhs2);
        }
        // The byte load has no tracked counterpart, so V0's tracked value is invalidated instead
        // of recorded.
        c.V0 = e.ReadU8((uint)(c.V1 + 24u));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(2);
        }
        // The field is loaded twice: signed in A2 for the comparisons, and unsigned in A1 so its
        // low byte can be kept.
        c.A2 = (uint)((short)e.ReadU16((uint)(c.V1 + 16u)));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(6, (uint)(c.V1 + 16u), c.A2);
        }
        c.A1 = e.ReadU16((uint)(c.V1 + 16u));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(5, (uint)(c.V1 + 16u), c.A1);
        }
        uint src4 = c.V0;
        // A3 holds the bound byte moved to the high byte for the rebuild. V0 gets the same byte
        // sign-extended times 256 (b << 24 >> 16), so a byte of 0xFE compares as -512.
        uint pgxp_sp_6 = (c.A3 = (uint)(c.V0 << 8));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(7, 2, 8, pgxp_sp_6, src4);
        }
        uint src5 = c.V0;
        uint pgxp_sp_7 = (c.V0 = (uint)(c.V0 << 24));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(2, 2, 24, pgxp_sp_7, src5);
        }
        uint src6 = c.V0;
        uint pgxp_sp_8 = (c.V0 = (uint)((int)c.V0 >> 16));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sra(2, 2, 16, pgxp_sp_8, src6);
        }
        uint lhs3 = c.V0;
        uint rhs3 = c.A2;
        // If bound*256 < field, the field is rebuilt from the bound as its high byte plus the
        // field's own low byte. For example, bound 5 and field 0x0740 give 0x0540; a field of
        // 0x0540 is rewritten unchanged.
        uint pgxp_sp_9 = (c.V0 = (int)lhs3 < (int)rhs3 ? 1u : 0u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Slt(2, 2, 6, pgxp_sp_9, lhs3, rhs3);
        }
        // Starts true so the upper-bound case and the lower-bound case both reach the single store
        // below.
        bool writeFirst = true;
        if (c.V0 != 0u) {
            uint src7 = c.A1;
            uint pgxp_sp_10 = (c.V0 = (uint)(c.A1 & 255u));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Andi(2, 5, unchecked((ushort)255), pgxp_sp_10, src7);
            }
        } else {
            uint src8 = c.A1;
            uint pgxp_sp_11 = (c.V0 = (uint)(c.A1 & 255u));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Andi(2, 5, unchecked((ushort)255), pgxp_sp_11, src8);
            }
            // When the field is not above the upper bound, the lower bound byte at +25 is tested
            // the same way. Only if field < bound*256 is the high byte raised to it; otherwise
            // writeFirst becomes false and nothing is stored.
            c.V0 = e.ReadU8((uint)(c.V1 + 25u));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(2);
            }
            uint src9 = c.V0;
            uint pgxp_sp_12 = (c.A3 = (uint)(c.V0 << 8));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(7, 2, 8, pgxp_sp_12, src9);
            }
            uint src10 = c.V0;
            uint pgxp_sp_13 = (c.V0 = (uint)(c.V0 << 24));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(2, 2, 24, pgxp_sp_13, src10);
            }
            uint src11 = c.V0;
            uint pgxp_sp_14 = (c.V0 = (uint)((int)c.V0 >> 16));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sra(2, 2, 16, pgxp_sp_14, src11);
            }
            uint lhs4 = c.A2;
            uint rhs4 = c.V0;
            uint pgxp_sp_15 = (c.V0 = (int)lhs4 < (int)rhs4 ? 1u : 0u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slt(2, 6, 2, pgxp_sp_15, lhs4, rhs4);
            }
            if (c.V0 == 0u) {
                uint src12 = c.A1;
                uint pgxp_sp_16 = (c.V0 = (uint)(c.A1 & 255u));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Andi(2, 5, unchecked((ushort)255), pgxp_sp_16, src12);
                }
                writeFirst = false;
            } else {
                uint src13 = c.A1;
                uint pgxp_sp_17 = (c.V0 = (uint)(c.A1 & 255u));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Andi(2, 5, unchecked((ushort)255), pgxp_sp_17, src13);
                }
            }
        }
        if (writeFirst) {
            uint lhs5 = c.A3;
            uint rhs5 = c.V0;
            uint pgxp_sp_18 = (c.V0 = (uint)(lhs5 + rhs5));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(2, 7, 2, pgxp_sp_18, lhs5, rhs5);
            }
            // Only 16 bits are stored. So for a bound byte of 128 or more, the unsigned b << 8
            // still gives the same bits as the signed bound used in the test.
            e.WriteU16((uint)(c.V1 + 16u), (ushort)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, (uint)(c.V1 + 16u), c.V0);
            }
        }
        c.V0 = 2148663296u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(2, c.V0);
        }
        uint src14 = c.V0;
        // The entry address is recomputed from the unchanged A0, giving the same value as before.
        uint pgxp_sp_19 = (c.V0 = (uint)(c.V0 - 18992u));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(2, 2, unchecked((short)(-18992)), pgxp_sp_19, src14);
        }
        uint src15 = c.A0;
        uint pgxp_sp_20 = (c.V1 = (uint)(c.A0 << 3));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(3, 4, 3, pgxp_sp_20, src15);
        }
        uint lhs6 = c.V1;
        uint rhs6 = c.A0;
        uint pgxp_sp_21 = (c.V1 = (uint)(lhs6 + rhs6));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(3, 3, 4, pgxp_sp_21, lhs6, rhs6);
        }
        uint src16 = c.V1;
        uint pgxp_sp_22 = (c.V1 = (uint)(c.V1 << 2));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(3, 3, 2, pgxp_sp_22, src16);
        }
        uint lhs7 = c.V1;
        uint rhs7 = c.V0;
        uint pgxp_sp_23 = (c.V1 = (uint)(lhs7 + rhs7));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(3, 3, 2, pgxp_sp_23, lhs7, rhs7);
        }
        // The second field at +20 follows the same steps, with byte +27 as the upper bound and
        // byte +28 as the lower bound.
        c.V0 = e.ReadU8((uint)(c.V1 + 27u));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(2);
        }
        c.A1 = (uint)((short)e.ReadU16((uint)(c.V1 + 20u)));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(5, (uint)(c.V1 + 20u), c.A1);
        }
        c.A0 = e.ReadU16((uint)(c.V1 + 20u));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(4, (uint)(c.V1 + 20u), c.A0);
        }
        uint src17 = c.V0;
        uint pgxp_sp_24 = (c.A2 = (uint)(c.V0 << 8));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(6, 2, 8, pgxp_sp_24, src17);
        }
        uint src18 = c.V0;
        uint pgxp_sp_25 = (c.V0 = (uint)(c.V0 << 24));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(2, 2, 24, pgxp_sp_25, src18);
        }
        uint src19 = c.V0;
        uint pgxp_sp_26 = (c.V0 = (uint)((int)c.V0 >> 16));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sra(2, 2, 16, pgxp_sp_26, src19);
        }
        uint lhs8 = c.V0;
        uint rhs8 = c.A1;
        uint pgxp_sp_27 = (c.V0 = (int)lhs8 < (int)rhs8 ? 1u : 0u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Slt(2, 2, 5, pgxp_sp_27, lhs8, rhs8);
        }
        // Plays the same role as writeFirst for the field at +20.
        bool writeSecond = true;
        if (c.V0 != 0u) {
            uint src20 = c.A0;
            uint pgxp_sp_28 = (c.V0 = (uint)(c.A0 & 255u));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Andi(2, 4, unchecked((ushort)255), pgxp_sp_28, src20);
            }
        } else {
            uint src21 = c.A0;
            uint pgxp_sp_29 = (c.V0 = (uint)(c.A0 & 255u));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Andi(2, 4, unchecked((ushort)255), pgxp_sp_29, src21);
            }
            // When the field is not above the upper bound, the lower bound byte at +28 is tested.
            // If the field is not below it, writeSecond becomes false.
            c.V0 = e.ReadU8((uint)(c.V1 + 28u));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(2);
            }
            uint src22 = c.V0;
            uint pgxp_sp_30 = (c.A2 = (uint)(c.V0 << 8));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(6, 2, 8, pgxp_sp_30, src22);
            }
            uint src23 = c.V0;
            uint pgxp_sp_31 = (c.V0 = (uint)(c.V0 << 24));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(2, 2, 24, pgxp_sp_31, src23);
            }
            uint src24 = c.V0;
            uint pgxp_sp_32 = (c.V0 = (uint)((int)c.V0 >> 16));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sra(2, 2, 16, pgxp_sp_32, src24);
            }
            uint lhs9 = c.A1;
            uint rhs9 = c.V0;
            uint pgxp_sp_33 = (c.V0 = (int)lhs9 < (int)rhs9 ? 1u : 0u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slt(2, 5, 2, pgxp_sp_33, lhs9, rhs9);
            }
            if (c.V0 == 0u) {
                uint src25 = c.A0;
                uint pgxp_sp_34 = (c.V0 = (uint)(c.A0 & 255u));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Andi(2, 4, unchecked((ushort)255), pgxp_sp_34, src25);
                }
                writeSecond = false;
            } else {
                uint src26 = c.A0;
                uint pgxp_sp_35 = (c.V0 = (uint)(c.A0 & 255u));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Andi(2, 4, unchecked((ushort)255), pgxp_sp_35, src26);
                }
            }
        }
        // Rebuilds the field at +20 as the bound byte << 8 in A2 plus the field's low byte,
        // storing only 16 bits.
        if (writeSecond) {
            uint lhs10 = c.A2;
            uint rhs10 = c.V0;
            uint pgxp_sp_36 = (c.V0 = (uint)(lhs10 + rhs10));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(2, 6, 2, pgxp_sp_36, lhs10, rhs10);
            }
            e.WriteU16((uint)(c.V1 + 20u), (ushort)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, (uint)(c.V1 + 20u), c.V0);
            }
        }
    }
}
