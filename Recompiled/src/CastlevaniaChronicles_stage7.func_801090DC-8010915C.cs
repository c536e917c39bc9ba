/*
 * Two routines run emulated MIPS code against a CpuContext register set and PSMemory, and each
 * register operation is also sent to PgxpCpu while Pgxp.CpuTracking is set. func_801090DC_stage7
 * counts down a 16-bit timer at A2+0x0CE4. When the timer reaches zero, it moves a wrapping index
 * through a table of two-byte entries, stores the first byte at A0+0x74 and reloads the timer from
 * the second byte. func_8010915C compares the halfword pair at a record's +0x9E/+0xA2 with the
 * pair at 0x80120CF0/0x80120CF2. Only when both absolute differences are below 128 does it derive
 * a weight from the squared distance, call two CastlevaniaChronicles_main routines, and add the
 * scaled results into the record's words at +0x9C and +0xA0. All inputs and outputs pass through
 * the shared CpuContext registers, so callers must load A0 (and A2 for the first routine) before
 * calling.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage7 {
    /// <summary>
    /// Expects V0 to hold the current timer value, A2 to address the timer block and A0 to address
    /// the record that receives the byte at +0x74. V0, V1 and A1 are overwritten.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining
    )]
    public static void func_801090DC_stage7(CpuContext c, IMemory m) {
        // The cast throws InvalidCastException for any IMemory that is not a PSMemory, so both
        // routines need the concrete memory type.
        PSMemory mem = (PSMemory)m;
        unchecked {
            {
                // Subtracting 1 from 0 wraps to 0xFFFFFFFF, whose low half 0xFFFF is what gets
                // stored, so a zero timer restarts a full 65535-step wait.
                var temp_t6 = c.V0;
                c.V0 = unchecked(c.V0 - 1u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 2, unchecked((short)(ushort)0xFFFF), c.V0, temp_t6);
                }
            }
            // The decremented value is stored before the zero test, so on the non-zero path this
            // store is the only lasting effect apart from A1.
            mem.WriteU16(c.A2 + 0x0CE4u, unchecked((ushort)c.V0));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.A2 + 0x0CE4u, c.V0);
            }
            {
                var temp_t6 = c.V0;
                // Shifting left by 16 keeps only the low halfword, so the test matches the stored
                // 16-bit value; an entry value of 0x10000 becomes 0xFFFF, which is non-zero and
                // does not advance.
                c.V0 = unchecked(c.V0 << 16);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 2, 16, c.V0, temp_t6);
                }
            }
            // A1 gets the same constant on both paths, so after return A1 is 0x80120000 whichever
            // way the branch went.
            if (c.V0 != 0u) {
                c.A1 = 0x80120000u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(5, c.A1);
                }
            } else {
                c.A1 = 0x80120000u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(5, c.A1);
                }
                c.V1 = 0x80120000u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(3, c.V1);
                }
                // This is the index into the current entry sequence. It is read zero-extended here
                // and sign-extended further down, after the increment.
                c.V0 = mem.ReadU16(c.A1 + 0x0cfcu);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(2, c.A1 + 0x0cfcu, c.V0);
                }
                // 0x80120000 - 0x021A is 0x8011FDE6. The signed halfword there is the index value
                // that makes the sequence wrap.
                var address1 = c.V1 - 0x021Au;
                c.V1 = (uint)unchecked((short)mem.ReadU16(address1));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(3, address1, c.V1);
                }
                {
                    var temp_t6 = c.V0;
                    c.V0 = unchecked(c.V0 + 1);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(2, 2, 1, c.V0, temp_t6);
                    }
                }
                // The incremented index is written back before the wrap check, so if it equals the
                // limit it is briefly stored and then overwritten with 0.
                mem.WriteU16(c.A1 + 0x0cfcu, unchecked((ushort)c.V0));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.A1 + 0x0cfcu, c.V0);
                }
                {
                    var temp_t6 = c.V0;
                    // The shift left and arithmetic shift right by 16 sign-extend the low
                    // halfword. An index of 0xFFFF becomes -1, so it compares correctly with the
                    // sign-extended limit.
                    c.V0 = unchecked(c.V0 << 16);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2, 2, 16, c.V0, temp_t6);
                    }
                }
                {
                    var temp_t6 = c.V0;
                    c.V0 = (uint)unchecked((int)c.V0 >> 16);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sra(2, 2, 16, c.V0, temp_t6);
                    }
                }
                // The index only runs 0..limit-1. For example, with a limit of 4 and a stored
                // index of 3, the increment gives 4, which equals V1, so the index resets to 0 and
                // the first entry is read.
                if (c.V0 != c.V1) {
                    c.V1 = 0x80110000u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(3, c.V1);
                    }
                } else {
                    // V1 gets the same 0x80110000 on both paths, because the table base is built
                    // from it after the branch.
                    c.V1 = 0x80110000u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(3, c.V1);
                    }
                    mem.WriteU16(c.A1 + 0x0cfcu, unchecked((ushort)0));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(0, c.A1 + 0x0cfcu, 0u);
                    }
                }
                c.V0 = 0x80120000u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, c.V0);
                }
                // 0x80120000 - 0x020C is 0x8011FDF4. The signed halfword there picks which
                // sequence pointer is used from the table.
                var address2 = c.V0 - 0x020Cu;
                c.V0 = (uint)unchecked((short)mem.ReadU16(address2));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(2, address2, c.V0);
                }
                {
                    var temp_t6 = c.V1;
                    // 0x80110000 + 0x794C gives the table base 0x8011794C. The selector is shifted
                    // left by 2 because each table slot is a 4-byte pointer; for example, selector
                    // 3 reads the pointer at 0x80117958.
                    c.V1 = unchecked(c.V1 + 0x794C);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(3, 3, unchecked((short)(ushort)0x794C), c.V1, temp_t6);
                    }
                }
                {
                    var temp_t7 = c.V0;
                    c.V0 = unchecked(c.V0 << 2);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2, 2, 2, c.V0, temp_t7);
                    }
                }
                {
                    var temp_a1 = c.V0;
                    var temp_a2 = c.V1;
                    c.V0 = temp_a1 + temp_a2;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(2, 2, 3, c.V0, temp_a1, temp_a2);
                    }
                }
                // The index is re-read from memory rather than taken from V0, so the reset to 0 on
                // the wrap path is picked up.
                c.V1 = (uint)unchecked((short)mem.ReadU16(c.A1 + 0x0cfcu));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(3, c.A1 + 0x0cfcu, c.V1);
                }
                var address3 = c.V0;
                // This loads the pointer to the start of the selected sequence of two-byte
                // entries.
                c.V0 = mem.ReadU32(address3);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, address3, c.V0);
                }
                {
                    var temp_t6 = c.V1;
                    // Each entry is two bytes, so the index is doubled. For example, index 2
                    // addresses pointer+4 and pointer+5.
                    c.V1 = unchecked(c.V1 << 1);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(3, 3, 1, c.V1, temp_t6);
                    }
                }
                {
                    var temp_v1 = c.V1;
                    var temp_v0 = c.V0;
                    c.V1 = temp_v1 + temp_v0;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(3, 3, 2, c.V1, temp_v1, temp_v0);
                    }
                }
                // The first byte of the entry is zero-extended and stored as a full word at
                // A0+0x74, so values 0..255 replace the whole word.
                c.V0 = mem.ReadU8(c.V1);
                if (Pgxp.CpuTracking) {
                    // Byte loads are not mirrored as tracked values; register 2's tracking is
                    // invalidated instead.
                    PgxpCpu.Invalidate(2);
                }
                mem.WriteU32(c.A0 + 0x74u, c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2, c.A0 + 0x74u, c.V0);
                }
                // The second byte reloads the timer. A byte of 1 makes the next call advance
                // again, and a byte of 0 makes the next decrement wrap to 0xFFFF.
                c.V0 = mem.ReadU8(c.V1 + 1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(2);
                }
                mem.WriteU16(c.A2 + 0x0ce4u, unchecked((ushort)c.V0));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.A2 + 0x0ce4u, c.V0);
                }
            }
        }
    }

    /// <summary>
    /// Expects A0 to address a record. On return, RA, S0, S1 and SP hold their entry values, and
    /// the words at +0x9C/+0xA0 change only when both distance checks pass.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining
    )]
    public static void func_8010915C(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        unchecked {
            {
                // A 0x28-byte frame holds saved S0 at +0x18, S1 at +0x1C and RA at +0x20, plus two
                // halfword result slots at +0x10 and +0x12 for the second call.
                var temp_sp = c.SP;
                c.SP = unchecked(c.SP - 0x28);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(
                        29,
                        29,
                        (short)(ushort)0xFFD8,
                        c.SP,
                        temp_sp
                    );
                }
            }
            mem.WriteU32(c.SP + 0x1cu, c.S1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(17, c.SP + 0x1cu, c.S1);
            }
            // The record pointer moves into S1 because A0 is reused for call arguments and the
            // record is needed again after both calls.
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(17, 4, c.S1);
            }
            c.V0 = 0x80120000u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            mem.WriteU32(c.SP + 0x20u, c.RA);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(31, c.SP + 0x20u, c.RA);
            }
            mem.WriteU32(c.SP + 0x18u, c.S0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(16, c.SP + 0x18u, c.S0);
            }
            // A0/A1 get the record's signed halfwords at +0x9E/+0xA2, and A2 gets the reference
            // halfword at 0x80120CF0. These stay in the argument registers for the first call.
            c.A0 = (uint)unchecked((short)mem.ReadU16(c.S1 + 0x9Eu));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(4, c.S1 + 0x9Eu, c.A0);
            }
            c.A2 = (uint)unchecked((short)mem.ReadU16(c.V0 + 0x0cf0u));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(6, c.V0 + 0x0cf0u, c.A2);
            }
            c.A1 = (uint)unchecked((short)mem.ReadU16(c.S1 + 0xA2u));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(5, c.S1 + 0xA2u, c.A1);
            }
            {
                var temp_a0 = c.A0;
                var temp_a2 = c.A2;
                // Both operands are sign-extended halfwords, so the difference lies within ±65535
                // and the negation below can never overflow.
                c.V0 = temp_a0 - temp_a2;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sub(
                        2,
                        4,
                        6,
                        c.V0,
                        temp_a0,
                        temp_a2
                    );
                }
            }
            // The sign test and negation turn the difference into its absolute value in S0. For
            // example, -5 becomes 5 and 7 stays 7.
            if (unchecked((int)c.V0 >= 0)) {
                c.S0 = c.V0;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(16, 2, c.S0);
                }
            } else {
                c.S0 = c.V0;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(16, 2, c.S0);
                }
                var temp_zero = 0u;
                var temp_s0 = c.S0;
                c.S0 = temp_zero - temp_s0;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sub(
                        16,
                        0,
                        16,
                        c.S0,
                        temp_zero,
                        temp_s0
                    );
                }
            }
            {
                var temp_s0 = c.S0;
                // The comparison is strict, so a distance of exactly 128 fails and the whole
                // update is skipped.
                c.V0 = (unchecked((int)c.S0 < 128 ? 1u : 0u));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Slti(
                        2,
                        16,
                        (short)(ushort)0x0080,
                        c.V0,
                        temp_s0
                    );
                }
            }
            // On the skip path only the constant load into V0 happens before the epilogue, so no
            // record field is touched.
            if (c.V0 == 0u) {
                c.V0 = 0x80120000u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, c.V0);
                }
            } else {
                c.V0 = 0x80120000u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, c.V0);
                }
                // A3 gets the second reference halfword at 0x80120CF2. It is paired with the
                // record's +0xA2 value and, like A0 to A2, stays loaded for the first call.
                c.A3 = (uint)unchecked((short)mem.ReadU16(c.V0 + 0x0cf2u));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(7, c.V0 + 0x0cf2u, c.A3);
                }
                var temp_a1 = c.A1;
                var temp_a3 = c.A3;
                c.V0 = temp_a1 - temp_a3;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sub(
                        2,
                        5,
                        7,
                        c.V0,
                        temp_a1,
                        temp_a3
                    );
                }
                // V1 becomes the absolute second difference in the same way S0 did for the first.
                if (unchecked((int)c.V0 >= 0)) {
                    c.V1 = c.V0;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(3, 2, c.V1);
                    }
                } else {
                    c.V1 = c.V0;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(3, 2, c.V1);
                    }
                    var temp_zero = 0u;
                    var temp_v1 = c.V1;
                    c.V1 = temp_zero - temp_v1;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sub(
                            3,
                            0,
                            3,
                            c.V1,
                            temp_zero,
                            temp_v1
                        );
                    }
                }
                {
                    var temp_v1 = c.V1;
                    c.V0 = (unchecked((int)c.V1 < 128 ? 1u : 0u));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Slti(
                            2,
                            3,
                            (short)(ushort)0x0080,
                            c.V0,
                            temp_v1
                        );
                    }
                }
                if (c.V0 != 0u) {
                    {
                        var temp_s0 = c.S0;
                        var temp_s0_2 = c.S0;
                        // Both squares fit easily in LO because each operand is below 128; for
                        // example, 127 squared is 16129.
                        c.LO = (uint)((long)(int)temp_s0 * (long)(int)temp_s0_2);
                        c.HI = (uint)(((ulong)((long)(int)temp_s0 * (long)(int)temp_s0_2) >> 32));
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Mult(16, 16, c.HI, c.LO, temp_s0, temp_s0_2, true);
                        }
                    }
                    c.S0 = c.LO;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Mflo(16, c.S0, c.LO);
                    }
                    {
                        var temp_v1 = c.V1;
                        var temp_v1_2 = c.V1;
                        c.LO = (uint)((long)(int)temp_v1 * (long)(int)temp_v1_2);
                        c.HI = (uint)(((ulong)((long)(int)temp_v1 * (long)(int)temp_v1_2) >> 32));
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Mult(3, 3, c.HI, c.LO, temp_v1, temp_v1_2, true);
                        }
                    }
                    c.V1 = c.LO;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Mflo(3, c.V1, c.LO);
                    }
                    {
                        var temp_s0 = c.S0;
                        var temp_v1 = c.V1;
                        c.V0 = temp_s0 + temp_v1;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Add(
                                2,
                                16,
                                3,
                                c.V0,
                                temp_s0,
                                temp_v1
                            );
                        }
                    }
                    {
                        var temp_zero = 0u;
                        var temp_v0 = c.V0;
                        // The sum of squares is at most 2×16129 = 32258, so after negation and the
                        // +32767 below the value lies between 509 and 32767 and is never negative.
                        c.V0 = temp_zero - temp_v0;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sub(
                                2,
                                0,
                                2,
                                c.V0,
                                temp_zero,
                                temp_v0
                            );
                        }
                    }
                    c.V1 = 0x80120000u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(3, c.V1);
                    }
                    var address4 = c.V1 + 0x0ce8u;
                    // This factor is read zero-extended, so it ranges over 0..65535.
                    c.V1 = mem.ReadU16(address4);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(3, address4, c.V1);
                    }
                    {
                        var temp_at = c.V0;
                        // Example: differences 3 and 4 give 9+16 = 25, and 32767 - 25 = 32742.
                        c.V0 = temp_at + unchecked((uint)(int)32767);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(
                                2,
                                2,
                                (short)(ushort)0x7fff,
                                c.V0,
                                temp_at
                            );
                        }
                    }
                    {
                        var temp_v0 = c.V0;
                        var temp_v1 = c.V1;
                        // The product is at most 32767×65535 = 2147418113, which still fits a
                        // signed 32-bit LO, so the arithmetic shift below sees the true product.
                        c.LO = (uint)((long)(int)temp_v0 * (long)(int)temp_v1);
                        c.HI = (uint)(((ulong)((long)(int)temp_v0 * (long)(int)temp_v1) >> 32));
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Mult(2, 3, c.HI, c.LO, temp_v0, temp_v1, true);
                        }
                    }
                    c.V1 = c.LO;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Mflo(3, c.V1, c.LO);
                    }
                    // S0 keeps the weight across both calls. Continuing the example with a factor
                    // of 256: 32742×256 = 8381952, and shifting right by 16 gives 127.
                    c.S0 = (uint)unchecked((int)c.V1 >> 16);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sra(16, 3, 16, c.S0, c.V1);
                    }
                    // RA is set to the emulated return address before each call, as the callee
                    // would see after a jump-and-link.
                    c.RA = 0x801091FCu;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(31, c.RA);
                    }
                    // This call receives A0 = record +0x9E, A1 = record +0xA2, A2 = value at
                    // 0x80120CF0 and A3 = value at 0x80120CF2, all loaded earlier.
                    CastlevaniaChronicles_main.func_80012B8C(c, m);
                    {
                        var temp_t2 = c.V0;
                        // Only the low halfword of the returned V0 is kept, sign-extended, as the
                        // single argument to the next call.
                        c.V0 = unchecked(c.V0 << 16);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sll(2, 2, 16, c.V0, temp_t2);
                        }
                    }
                    c.A0 = (uint)unchecked((int)c.V0 >> 16);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sra(4, 2, 16, c.A0, c.V0);
                    }
                    {
                        var temp_sp = c.SP;
                        // A1 and A2 point at the two halfword slots in this routine's own frame,
                        // where the second call's two results are read back from.
                        c.A1 = c.SP + 0x10u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(
                                5,
                                29,
                                (short)(ushort)0x0010,
                                c.A1,
                                temp_sp
                            );
                        }
                    }
                    {
                        var temp_sp = c.SP;
                        c.A2 = c.SP + 0x12u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(
                                6,
                                29,
                                (short)(ushort)0x0012,
                                c.A2,
                                temp_sp
                            );
                        }
                    }
                    c.RA = 0x80109210u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(31, c.RA);
                    }
                    CastlevaniaChronicles_main.func_8001468C(c, m);
                    // Each result halfword is multiplied by the weight. The product shifted right
                    // by 12 is added to the record, so a result of 4096 adds exactly the weight;
                    // with weight 127 that adds 127.
                    c.A0 = (uint)unchecked((short)mem.ReadU16(c.SP + 0x10u));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(4, c.SP + 0x10u, c.A0);
                    }
                    {
                        var temp_a0 = c.A0;
                        var temp_s0 = c.S0;
                        c.LO = (uint)((long)(int)temp_a0 * (long)(int)temp_s0);
                        c.HI = (uint)(((ulong)((long)(int)temp_a0 * (long)(int)temp_s0) >> 32));
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Mult(4, 16, c.HI, c.LO, temp_a0, temp_s0, true);
                        }
                    }
                    c.A0 = c.LO;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Mflo(4, c.A0, c.LO);
                    }
                    c.A1 = (uint)unchecked((short)mem.ReadU16(c.SP + 0x12u));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(5, c.SP + 0x12u, c.A1);
                    }
                    {
                        var temp_a1_2 = c.A1;
                        var temp_s0 = c.S0;
                        c.LO = (uint)((long)(int)temp_a1_2 * (long)(int)temp_s0);
                        c.HI = (uint)(((ulong)((long)(int)temp_a1_2 * (long)(int)temp_s0) >> 32));
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Mult(5, 16, c.HI, c.LO, temp_a1_2, temp_s0, true);
                        }
                    }
                    // The word at +0x9C contains the halfword at +0x9E that was read earlier, so
                    // this update changes the value used on the next call.
                    c.V0 = mem.ReadU32(c.S1 + 0x9Cu);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2, c.S1 + 0x9Cu, c.V0);
                    }
                    {
                        var temp_a0 = c.A0;
                        c.V1 = unchecked((uint)unchecked((int)c.A0 >> 12));
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sra(3, 4, 12, c.V1, temp_a0);
                        }
                    }
                    {
                        var temp_v0 = c.V0;
                        var temp_v1 = c.V1;
                        c.V0 = temp_v0 + temp_v1;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Add(
                                2,
                                2,
                                3,
                                c.V0,
                                temp_v0,
                                temp_v1
                            );
                        }
                    }
                    mem.WriteU32(c.S1 + 0x9Cu, c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(2, c.S1 + 0x9Cu, c.V0);
                    }
                    c.V0 = mem.ReadU32(c.S1 + 0xA0u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2, c.S1 + 0xA0u, c.V0);
                    }
                    // LO still holds the product from the second multiply, because the loads,
                    // shift and add in between do not touch LO.
                    c.A1 = c.LO;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Mflo(5, c.A1, c.LO);
                    }
                    {
                        var temp_a1_3 = c.A1;
                        c.V1 = unchecked((uint)unchecked((int)c.A1 >> 12));
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sra(3, 5, 12, c.V1, temp_a1_3);
                        }
                    }
                    {
                        var temp_v0 = c.V0;
                        var temp_v1 = c.V1;
                        c.V0 = temp_v0 + temp_v1;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Add(
                                2,
                                2,
                                3,
                                c.V0,
                                temp_v0,
                                temp_v1
                            );
                        }
                    }
                    // The second scaled result goes into +0xA0 in the same way, and that word
                    // contains the halfword at +0xA2.
                    mem.WriteU32(c.S1 + 0xA0u, c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(2, c.S1 + 0xA0u, c.V0);
                    }
                }
            }
            // Both the skip path and the update path reach this epilogue, so the saved registers
            // and SP are always restored before return.
            c.RA = mem.ReadU32(c.SP + 0x20u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(31, c.SP + 0x20u, c.RA);
            }
            c.S1 = mem.ReadU32(c.SP + 0x1cu);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(17, c.SP + 0x1cu, c.S1);
            }
            c.S0 = mem.ReadU32(c.SP + 0x18u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(16, c.SP + 0x18u, c.S0);
            }
            {
                var temp_sp = c.SP;
                c.SP = c.SP + 0x28;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(
                        29,
                        29,
                        (short)(ushort)0x0028,
                        c.SP,
                        temp_sp
                    );
                }
            }
        }
    }
}
