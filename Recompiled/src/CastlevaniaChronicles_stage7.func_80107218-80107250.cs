/*
 * Claims records in a table of 36 records, each 24 bytes, based at 0x80117580, for the pointer
 * passed in A0. It repeats once per count read from the word at 0x8011FDD8. Each pass looks for
 * the first record whose word at offset 20 is zero, stores the pointer there, and fills the record
 * from two global bytes, two words of the pointed-to object, and two values built from
 * func_80014754 results plus shifted object fields. func_80107218_stage7 runs the whole routine
 * inside its own 40-byte stack frame. func_80107250 re-enters at the scan with registers already
 * set up and hands the rest of the work to func_80107314 or func_801072D8. Each emulated register
 * step is mirrored to the PGXP tracker when CpuTracking is on, and every loop turn polls
 * interrupts.
 */
using BlasTac = RecompOne.Runtime.Context.CpuContext;
using static Recompiled.CastlevaniaChronicles_stage7;
using static Recompiled.CastlevaniaChronicles_main;

namespace Recompiled;

public unsafe static partial class CastlevaniaChronicles_stage7 {
    /// <summary>
    /// Takes the object pointer in A0 and makes one claim attempt per pass, for as many passes as
    /// the count at 0x8011FDD8 holds. It returns with S0 to S3, RA and SP as they were on entry,
    /// because all of them are saved to and restored from the frame. V0, V1, A0 and A1 are left
    /// holding scratch values.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80107218_stage7(BlasTac c, RecompOne.Runtime.Memory.IMemory m) {
        // The memory interface is cast to the concrete PSMemory type, so the caller must pass a
        // PSMemory instance or the cast throws.
        RecompOne.Runtime.Memory.PSMemory e = (RecompOne.Runtime.Memory.PSMemory)m;
        c.V0 = 0x80120000u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
        }
        // lw       $v0, -0x228($v0)
        uint address1 = c.V0 - 552u;
        c.V0 = e.ReadU32(address1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, address1, c.V0);
        }
        uint dz_tmp_001 = c.SP;
        c.SP = unchecked(c.SP - 40u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, -40, c.SP, dz_tmp_001);
        }
        // sw       $s2, 0x18($sp)
        e.WriteU32((c.SP + 24), c.S2);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(18, c.SP + 24, c.S2);
        }
        // S2 keeps the caller's A0 for the whole routine, because the scan reuses A0 as the slot
        // index.
        c.S2 = c.A0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Move(18, 4, c.S2);
        }
        // sw       $s1, 0x14($sp)
        e.WriteU32((c.SP + 20), c.S1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, c.SP + 20, c.S1);
        }
        // S1 counts completed passes, starting from zero.
        c.S1 = 0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Move(17, 0, c.S1);
        }
        // sw       $ra, 0x20($sp)
        e.WriteU32((c.SP + 32), c.RA);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 32, c.RA);
        }
        // sw       $s3, 0x1c($sp)
        e.WriteU32((c.SP + 28), c.S3);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(19, c.SP + 28, c.S3);
        }
        // A signed test, so a count of zero or a negative value (top bit set) skips the table work
        // entirely. S0 is saved on both paths, so the epilogue's restore of S0 is always valid.
        if ((int)c.V0 <= 0) {
            // sw       $s0, 0x10($sp)
            e.WriteU32((c.SP + 16), c.S0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 16, c.S0);
            }
        } else {
            // sw       $s0, 0x10($sp)
            e.WriteU32((c.SP + 16), c.S0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 16, c.S0);
            }
            c.V0 = 0x80110000u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            }
            uint dz_tmp_002 = c.V0;
            // S3 = 0x80110000 + 30080 = 0x80117580, the base of the table. It stays fixed while
            // the passes run.
            c.S3 = c.V0 + 30080u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(19, 2, 30080, c.S3, dz_tmp_002);
            }
            c.A1 = 0xFFFFFFFF;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
            }
            do {
                // Gives pending interrupts a chance to be delivered between passes, since the loop
                // can run many times.
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.A0 = 0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 0, c.A0);
                }
                c.V1 = c.S3;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Move(3, 19, c.V1);
                }
                // The scan walks records 0 to 35. A0 holds the index and V1 holds the record
                // address, which advances by 24 each step. A record counts as free when its word
                // at offset 20 is zero.
                do {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    // lw       $v0, 0x14($v1)
                    c.V0 = e.ReadU32(((c.V1 + 20)));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V1 + 20, c.V0);
                    }
                    if (c.V0 == 0) {
                        // sw       $s2, 0x14($v1)
                        e.WriteU32((c.V1 + 20), c.S2);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(18, c.V1 + 20, c.S2);
                        }
                        c.A1 = c.A0;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 4, c.A1);
                        }
                        break;
                    }
                    uint dz_tmp_003 = c.A0;
                    c.A0 = unchecked(c.A0 + 1);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, 1, c.A0, dz_tmp_003);
                    }
                    uint dz_tmp_004 = c.A0;
                    // The comparison is signed, but A0 only counts up from 0, so the scan stops
                    // after checking index 35. With all 36 records in use, A1 is still 0xFFFFFFFF
                    // when the loop exits.
                    c.V0 = ((int)c.A0 < 36) ? 1u : 0u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 4, 36, c.V0, dz_tmp_004);
                    }
                    if (c.V0 == 0) {
                        uint dz_tmp_006 = c.V1;
                        // V1 is advanced on this exit path as well. No later step on the not-found
                        // path reads it.
                        c.V1 = unchecked(c.V1 + 24);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, 24, c.V1, dz_tmp_006);
                        }
                        break;
                    }
                    uint dz_tmp_005 = c.V1;
                    c.V1 = unchecked(c.V1 + 24);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, 24, c.V1, dz_tmp_005);
                    }
                } while (true);
                c.V0 = 0xFFFFFFFF;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                }
                // Only a claimed slot gets filled. When the table is full, the pass still counts
                // toward S1 but writes nothing.
                if (c.A1 != c.V0) {
                    c.V0 = 0x80120000u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                    }
                    uint dz_tmp_007 = c.A1;
                    // S0 = A1 * 24, computed as ((A1 << 1) + A1) << 3. For example, index 2 gives
                    // 4, then 6, then 48, so the record is at 0x80117580 + 48 = 0x801175B0.
                    c.S0 = (uint)(c.A1 << 1);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sll(16, 5, 1, c.S0, dz_tmp_007);
                    }
                    uint dz_tmp_008 = c.S0;
                    uint dz_tmp_009 = c.A1;
                    c.S0 = unchecked(c.S0 + c.A1);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Add(16, 16, 5, c.S0, dz_tmp_008, dz_tmp_009);
                    }
                    uint dz_tmp_010 = c.S0;
                    c.S0 = (uint)(c.S0 << 3);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sll(16, 16, 3, c.S0, dz_tmp_010);
                    }
                    c.V0 = 0x80120000u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                    }
                    // lbu      $v0, -0x22c($v0)
                    c.V0 = e.ReadU8(((c.V0 - 556u)));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                    }
                    uint dz_tmp_011 = c.S0;
                    uint dz_tmp_012 = c.S3;
                    // S0 now holds the absolute address of the claimed record. Every field store
                    // below is relative to S0.
                    c.S0 = unchecked(c.S0 + c.S3);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Add(16, 16, 19, c.S0, dz_tmp_011, dz_tmp_012);
                    }
                    // sb       $v0, 0x0($s0)
                    e.WriteU8((c.S0 + 0), (byte)c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 0, c.V0);
                    }
                    c.V0 = 0x80120000u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                    }
                    // lbu      $v0, -0x230($v0)
                    c.V0 = e.ReadU8(((c.V0 - 560u)));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                    }
                    // sb       $v0, 0x1($s0)
                    e.WriteU8((c.S0 + 1), (byte)c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 1, c.V0);
                    }
                    // lw       $v0, 0x58($s2)
                    c.V0 = e.ReadU32(((c.S2 + 88)));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S2 + 88, c.V0);
                    }
                    // sw       $v0, 0x4($s0)
                    e.WriteU32((c.S0 + 4), c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 4, c.V0);
                    }
                    // lw       $v0, 0x5c($s2)
                    c.V0 = e.ReadU32(((c.S2 + 92)));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S2 + 92, c.V0);
                    }
                    // sw       $v0, 0x8($s0)
                    e.WriteU32((c.S0 + 8), c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 8, c.V0);
                    }
                    c.RA = 0x801072D4u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    }
                    // Only V0 from this call is used, and only its low 5 bits.
                    func_80014754(c, m);
                    // andi     $v1, $v0, 0x1f
                    uint dz_tmp_042 = c.V0;
                    // (V0 & 31) - 15 lies in -15..16. Shifted left 12, that gives -61440..65536 in
                    // steps of 4096. For example, a low 5 bits of 0 gives -15 << 12 = -61440.
                    c.V1 = c.V0 & 31u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Andi(3, 2, 31, c.V1, dz_tmp_042);
                    }
                    uint dz_tmp_043 = c.V1;
                    c.V1 = unchecked(c.V1 - 15u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, -15, c.V1, dz_tmp_043);
                    }
                    // lw       $v0, 0x60($s2)
                    c.V0 = e.ReadU32(((c.S2 + 96)));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S2 + 96, c.V0);
                    }
                    uint dz_tmp_044 = c.V1;
                    c.V1 = (uint)(c.V1 << 12);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 3, 12, c.V1, dz_tmp_044);
                    }
                    uint dz_tmp_013 = c.V0;
                    // An arithmetic shift, so a negative object word stays negative. For example,
                    // -8 >> 2 = -2 is added to the shifted offset.
                    c.V0 = (uint)((int)c.V0 >> 2);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 2, c.V0, dz_tmp_013);
                    }
                    uint dz_tmp_014 = c.V1;
                    uint dz_tmp_015 = c.V0;
                    c.V1 = unchecked(c.V1 + c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 2, c.V1, dz_tmp_014, dz_tmp_015);
                    }
                    // sw       $v1, 0xC($s0)
                    e.WriteU32((c.S0 + 12), c.V1);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.S0 + 12, c.V1);
                    }
                    c.RA = 0x801072F4u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    }
                    // A second call whose result feeds record offset 16. The call can change any
                    // register not saved in the frame, so S0, S2 and S3 are relied on here, not
                    // V1.
                    func_80014754(c, m);
                    // andi     $v1, $v0, 0x3f
                    uint dz_tmp_045 = c.V0;
                    // (V0 & 63) - 47 lies in -47..16. After the shift by 12, the range is
                    // -192512..65536, which is biased toward negative values, unlike the first
                    // field.
                    c.V1 = c.V0 & 63u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Andi(3, 2, 63, c.V1, dz_tmp_045);
                    }
                    uint dz_tmp_046 = c.V1;
                    c.V1 = unchecked(c.V1 - 47u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, -47, c.V1, dz_tmp_046);
                    }
                    // lw       $v0, 0x64($s2)
                    c.V0 = e.ReadU32(((c.S2 + 100)));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S2 + 100, c.V0);
                    }
                    uint dz_tmp_047 = c.V1;
                    c.V1 = (uint)(c.V1 << 12);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 3, 12, c.V1, dz_tmp_047);
                    }
                    uint dz_tmp_016 = c.V0;
                    // A shift by one, not two, so the object's word at 100 contributes half its
                    // value, where the word at 96 contributed a quarter.
                    c.V0 = (uint)((int)c.V0 >> 1);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 1, c.V0, dz_tmp_016);
                    }
                    uint dz_tmp_017 = c.V1;
                    uint dz_tmp_018 = c.V0;
                    c.V1 = unchecked(c.V1 + c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 2, c.V1, dz_tmp_017, dz_tmp_018);
                    }
                    // sw       $v1, 0x10($s0)
                    e.WriteU32((c.S0 + 16), c.V1);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.S0 + 16, c.V1);
                    }
                    c.V0 = 0x80120000u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                    }
                } else {
                    c.V0 = 0x80120000u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                    }
                }
                // lw       $v0, -0x228($v0)
                uint address2 = c.V0 - 552u;
                // The count is re-read on every pass, not held in a register. A change to
                // 0x8011FDD8 made by func_80014754 or by an interrupt handler therefore changes
                // how many passes run.
                c.V0 = e.ReadU32(address2);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, address2, c.V0);
                }
                uint dz_tmp_019 = c.S1;
                // S1 is incremented after each pass, whether or not a slot was claimed.
                c.S1 = unchecked(c.S1 + 1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(17, 17, 1, c.S1, dz_tmp_019);
                }
                uint dz_tmp_020 = c.S1;
                uint dz_tmp_021 = c.V0;
                // A signed comparison of the pass counter against the fresh count. With a count of
                // 3, passes run with S1 = 0, 1 and 2, and the loop stops when S1 reaches 3.
                c.V0 = ((int)dz_tmp_020 < (int)dz_tmp_021) ? 1u : 0u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 17, 2, c.V0, dz_tmp_020, dz_tmp_021);
                }
                if (c.V0 != 0) {
                    // Resets the not-found marker before the next scan. Without this, a full table
                    // on a later pass would reuse the previous pass's index and overwrite that
                    // record.
                    c.A1 = 0xFFFFFFFF;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
                    }
                    continue;
                }
                // A1 is reset on the exit path too, so the routine returns with A1 = 0xFFFFFFFF
                // whenever at least one pass ran.
                c.A1 = 0xFFFFFFFF;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
                }
                break;
            } while (true);
        }
        // lw       $ra, 0x20($sp)
        c.RA = e.ReadU32(((c.SP + 32)));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 32, c.RA);
        }
        // lw       $s3, 0x1c($sp)
        c.S3 = e.ReadU32(((c.SP + 28)));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(19, c.SP + 28, c.S3);
        }
        // lw       $s2, 0x18($sp)
        c.S2 = e.ReadU32(((c.SP + 24)));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, c.SP + 24, c.S2);
        }
        // lw       $s1, 0x14($sp)
        c.S1 = e.ReadU32(((c.SP + 20)));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + 20, c.S1);
        }
        // lw       $s0, 0x10($sp)
        c.S0 = e.ReadU32(((c.SP + 16)));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 16, c.S0);
        }
        uint dz_tmp_022 = c.SP;
        c.SP = unchecked(c.SP + 40);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, 40, c.SP, dz_tmp_022);
        }
    }

    /// <summary>
    /// Re-entry point at the start of the scan. It assumes the state set up by
    /// func_80107218_stage7: S3 = table base, S2 = object pointer, A1 = 0xFFFFFFFF, and a frame
    /// already on the stack. A1 must hold that marker on entry, because this scan writes A1 only
    /// when it claims a slot.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80107250(BlasTac c, RecompOne.Runtime.Memory.IMemory m) {
        RecompOne.Runtime.Memory.PSMemory e = (RecompOne.Runtime.Memory.PSMemory)m;
        c.A0 = 0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 0, c.A0);
        }
        // The scan restarts at record 0 from whatever base S3 holds. It does not check that S3
        // points at the table.
        c.V1 = c.S3;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Move(3, 19, c.V1);
        }
        do {
            // Polls interrupts on every record step, the same as the inline scan, so the loop can
            // be interrupted mid-table.
            RecompOne.Runtime.Interrupts.Poll(c, m);
            // lw       $v0, 0x14($v1)
            c.V0 = e.ReadU32(((c.V1 + 20)));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V1 + 20, c.V0);
            }
            if (c.V0 == 0) {
                // sw       $s2, 0x14($v1)
                e.WriteU32((c.V1 + 20), c.S2);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(18, c.V1 + 20, c.S2);
                }
                c.A1 = c.A0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 4, c.A1);
                }
                break;
            }
            uint dz_tmp_023 = c.A0;
            c.A0 = unchecked(c.A0 + 1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, 1, c.A0, dz_tmp_023);
            }
            uint dz_tmp_024 = c.A0;
            // Stops after index 35 with A1 unchanged, so a full table leaves the entry value of A1
            // in place.
            c.V0 = ((int)c.A0 < 36) ? 1u : 0u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 4, 36, c.V0, dz_tmp_024);
            }
            if (c.V0 == 0) {
                uint dz_tmp_026 = c.V1;
                c.V1 = unchecked(c.V1 + 24);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, 24, c.V1, dz_tmp_026);
                }
                break;
            }
            uint dz_tmp_025 = c.V1;
            c.V1 = unchecked(c.V1 + 24);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, 24, c.V1, dz_tmp_025);
            }
        } while (true);
        c.V0 = 0xFFFFFFFF;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
        }
        // Full table: V0 is loaded with 0x80120000, the same value the inline path leaves before
        // reloading the count. Control then passes to func_80107314, and this method does nothing
        // further.
        if (c.A1 == c.V0) {
            c.V0 = 0x80120000u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            }
            func_80107314(c, m);
            return;
        }
        c.V0 = 0x80120000u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
        }
        uint dz_tmp_027 = c.A1;
        // S0 = A1 * 24 through the same shift-and-add as the inline path. For example, index 35
        // gives 840, the last record at 0x801178C8.
        c.S0 = (uint)(c.A1 << 1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sll(16, 5, 1, c.S0, dz_tmp_027);
        }
        uint dz_tmp_028 = c.S0;
        uint dz_tmp_029 = c.A1;
        c.S0 = unchecked(c.S0 + c.A1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Add(16, 16, 5, c.S0, dz_tmp_028, dz_tmp_029);
        }
        uint dz_tmp_030 = c.S0;
        c.S0 = (uint)(c.S0 << 3);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sll(16, 16, 3, c.S0, dz_tmp_030);
        }
        c.V0 = 0x80120000u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
        }
        // lbu      $v0, -0x22c($v0)
        c.V0 = e.ReadU8(((c.V0 - 556u)));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
        }
        uint dz_tmp_031 = c.S0;
        uint dz_tmp_032 = c.S3;
        // Adds the table base to make S0 the record's absolute address. func_801072D8 can then
        // continue storing fields relative to S0.
        c.S0 = unchecked(c.S0 + c.S3);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Add(16, 16, 19, c.S0, dz_tmp_031, dz_tmp_032);
        }
        // sb       $v0, 0x0($s0)
        e.WriteU8((c.S0 + 0), (byte)c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 0, c.V0);
        }
        c.V0 = 0x80120000u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
        }
        // lbu      $v0, -0x230($v0)
        c.V0 = e.ReadU8(((c.V0 - 560u)));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
        }
        // sb       $v0, 0x1($s0)
        e.WriteU8((c.S0 + 1), (byte)c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 1, c.V0);
        }
        // lw       $v0, 0x58($s2)
        c.V0 = e.ReadU32(((c.S2 + 88)));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S2 + 88, c.V0);
        }
        // sw       $v0, 0x4($s0)
        e.WriteU32((c.S0 + 4), c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 4, c.V0);
        }
        // lw       $v0, 0x5c($s2)
        c.V0 = e.ReadU32(((c.S2 + 92)));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S2 + 92, c.V0);
        }
        // sw       $v0, 0x8($s0)
        e.WriteU32((c.S0 + 8), c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 8, c.V0);
        }
        // Sets RA to the same call-site value as the inline path uses. This method has no saved
        // copy of the caller's RA, so restoring it is left to code outside it.
        c.RA = 0x801072D4u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        }
        // The first func_80014754 result arrives in V0. Only its low 5 bits are used from here on.
        func_80014754(c, m);
        // andi     $v1, $v0, 0x1f
        uint dz_tmp_033 = c.V0;
        // V1 = V0 & 31, in 0..31, is the only part of the computed field done here. The -15 bias,
        // shift and object term happen after the hand-off.
        c.V1 = c.V0 & 31u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Andi(3, 2, 31, c.V1, dz_tmp_033);
        }
        // Hands off with S0 = record address, S2 = object pointer and V1 = masked value.
        // Completing the record, counting the pass and returning are left to func_801072D8.
        func_801072D8(c, m);
    }
}
