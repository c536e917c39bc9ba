/*
 * Builds a bit mask in S1 from the values in V0 and V1, a mode byte at offset 45 of the block at
 * 0x80060000 - 22520, two halfwords below 0x80120000, and flag bits in the word at S2 + 116. It
 * then ANDs the halfword at 0x80120000 - 19468 with that mask and stores the result at 0x80120000
 * - 19512. Branches that end in StoreDelay first store a value derived from func_80014754's V0 at
 * 0x80120000 - 19490, and may clear bit 1024 of the S2 + 116 word. Some mode 1 and mode 3 paths
 * also clear bits of the 19468 halfword before it is masked. Every path ends in one shared tail: a
 * second func_80014754 call picks 0 or 8 for 0x80120000 - 19552, then RA, S0, S1 and S2 are
 * reloaded and SP is released. Each register change is mirrored to PgxpCpu only while
 * Pgxp.CpuTracking is on.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage5 {
    /// <summary>
    /// Inputs come only through registers: V0 and V1 for the first compare, S1 as the starting
    /// mask, S2 as a record pointer and SP as a 32-byte frame. That frame holds saved S0, S1, S2
    /// and RA at offsets 16, 20, 24 and 28, and the method reloads them before returning.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80107630_stage5(CpuContext c, IMemory m)
    {
        // The cast gives the typed reads and writes used below, while m itself is passed unchanged
        // to each func_80014754 call.
        PSMemory e = (PSMemory)(object)m;
        uint left = c.V0;
        uint right = c.V1;
        // Signed compare. For example, V0 = 0xFFFFFFFF (-1) and V1 = 1 gives 1, where an unsigned
        // compare would give 0; the result picks one of the two setup paths.
        c.V0 = (uint)((int)left < (int)right ? 1 : 0);
        // Tracking calls name registers by MIPS number (2 = V0, 3 = V1, 4 = A0, 5 = A1, 6 = A2, 16
        // = S0, 17 = S1, 18 = S2, 29 = SP, 31 = RA) and pass the new and old values. With tracking
        // off none of them run and the computed results are the same.
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Slt(2, 2, 3, c.V0, left, right);
        }
        // Less-than path: stores 512 at 0x80120000 - 19490 and ORs 4 or 36 into S1. Otherwise only
        // bit 8 goes into S1 and nothing is stored.
        if (c.V0 != 0u)
        {
            c.V0 = 512u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
        }
        else
        {
            c.V0 = 512u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            // Not-less path: V0 is set to 512 but never written, S1 gains bit 8, and control skips
            // the store and the bit 1024 test.
            uint oldS1 = c.S1;
            c.S1 = c.S1 | 8u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Ori(17, 17, 8, c.S1, oldS1);
            }
            goto CheckMode;
        }
        // Loads the flag word at S2 + 116. S2 must point at a readable record here and in every
        // later access to offsets 116 and 88.
        c.A0 = e.ReadU32(c.S2 + 116u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(4, c.S2 + 116u, c.A0);
        }
        // V1 now becomes the 0x80120000 base, because the input in V1 is not needed after the
        // first compare.
        c.V1 = 0x80120000u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(3, c.V1);
        }
        e.WriteU16(c.V1 - 19490u, (ushort)c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(2, c.V1 - 19490u, c.V0);
        }
        uint oldA0 = c.A0;
        // Bit 1024 of the flag word picks the extra S1 bits. Clear gives 4; set gives 36 (4 + 32)
        // and also clears the bit in memory.
        c.V0 = c.A0 & 1024u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Andi(2, 4, 1024, c.V0, oldA0);
        }
        if (c.V0 == 0u)
        {
            c.A1 = 4u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(5, c.A1);
            }
        }
        else
        {
            c.A1 = 4u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(5, c.A1);
            }
            uint oldA0_2 = c.A0;
            // 0xFBFF clears bit 1024, and because the immediate is zero-extended it also clears
            // bits 16 to 31. A word of 0x00010480 is written back as 0x00000080.
            c.V0 = c.A0 & 64511u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Andi(2, 4, 64511, c.V0, oldA0_2);
            }
            e.WriteU32(c.S2 + 116u, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.S2 + 116u, c.V0);
            }
            c.A1 = 36u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(5, c.A1);
            }
        }
        uint oldS1_2 = c.S1;
        uint oldA1 = c.A1;
        // S1 |= A1. For example, S1 = 0x0001 with A1 = 36 gives 0x0025.
        c.S1 = oldS1_2 | oldA1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Bitwise(17, 17, 5, c.S1, oldS1_2, oldA1);
        }

        // Both setup paths meet here. A1 becomes 0x80060000 - 22520 and stays the base for the
        // bytes at +44 and +45 and the halfword at +24. S0 keeps 0x80060000 for the later word
        // read at S0 - 22520, which is the same address as A1.
        CheckMode:
        c.S0 = 0x80060000u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(16, c.S0);
        }
        uint tmpS0 = c.S0;
        c.A1 = c.S0 - 22520u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(5, 16, -22520, c.A1, tmpS0);
        }
        // The byte at A1 + 45 selects the mode. 0 reaches LoadMask, 1, 2 and 3 run their own
        // blocks, and any other value goes to ApplyMask with V0 already 0x80120000. Byte loads
        // invalidate tracking for the register instead of recording a value.
        c.V1 = e.ReadU8(c.A1 + 45u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(3);
        }
        // Mode 0 adds nothing to S1 beyond the setup bits, and falls through to LoadMask once the
        // large else block is skipped.
        if (c.V1 == 0u)
        {
            c.V0 = 1u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
        }
        else
        {
            c.V0 = 1u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            // V0 serves as the compare constant for the mode chain: 1 here, then 2 and 3 further
            // down.
            if (c.V1 != c.V0)
            {
                c.V0 = 2u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
            }
            else
            {
                c.V0 = 2u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                // Mode 1. The halfword at A1 + 24 equal to 8 selects the block that reads the two
                // 0x80120000 halfwords into A2 and A0. Any other value selects the block that
                // reads them into V0 and V1.
                c.V1 = e.ReadU16(c.A1 + 24u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(3, c.A1 + 24u, c.V1);
                }
                c.V0 = 8u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                if (c.V1 == c.V0)
                {
                    c.V0 = 0x80120000u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(2, c.V0);
                    }
                }
                else
                {
                    c.V0 = 0x80120000u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(2, c.V0);
                    }
                    c.V1 = 0x80120000u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(3, c.V1);
                    }
                    // Reads the halfwords at 0x80120000 - 19558 and 0x80120000 - 19506. Both are
                    // zero-extended, so the unsigned compare sees values 0 to 65535.
                    uint address1 = c.V0 - 19558u;
                    c.V0 = e.ReadU16(address1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lh(2, address1, c.V0);
                    }
                    uint address2 = c.V1 - 19506u;
                    c.V1 = e.ReadU16(address2);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lh(3, address2, c.V1);
                    }
                    uint oldV0 = c.V0;
                    uint oldV1 = c.V1;
                    // If the first halfword is below the second, no bits are added. Control jumps
                    // to ApplyMask with V0 already set to the 0x80120000 base that ApplyMask
                    // needs.
                    c.V0 = (uint)(oldV0 < oldV1 ? 1 : 0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sltu(2, 2, 3, c.V0, oldV0, oldV1);
                    }
                    if (c.V0 != 0u)
                    {
                        c.V0 = 0x80120000u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lui(2, c.V0);
                        }
                        goto ApplyMask;
                    }
                    c.V0 = 0x80120000u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(2, c.V0);
                    }
                    uint oldV1_2 = c.V1;
                    // A second halfword below 45 leads to the flag-word tests. A value of 45 or
                    // more goes to the func_80014754 call that can add bit 8.
                    c.V0 = (uint)(c.V1 < 45u ? 1 : 0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sltiu(2, 3, 45, c.V0, oldV1_2);
                    }
                    if (c.V0 != 0u)
                    {
                        c.V1 = e.ReadU32(c.S2 + 116u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(3, c.S2 + 116u, c.V1);
                        }
                        uint oldV1_3 = c.V1;
                        // Bit 1024 clear sends control to RollLow. When it is set, bit 128 chooses
                        // between the 257 and 769 masks.
                        c.V0 = c.V1 & 1024u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Andi(2, 3, 1024, c.V0, oldV1_3);
                        }
                        if (c.V0 == 0u)
                        {
                            uint oldV1_4 = c.V1;
                            c.V0 = c.V1 & 128u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Andi(2, 3, 128, c.V0, oldV1_4);
                            }
                            goto RollLow;
                        }
                        uint oldV1_5 = c.V1;
                        c.V0 = c.V1 & 128u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Andi(2, 3, 128, c.V0, oldV1_5);
                        }
                        if (c.V0 != 0u)
                        {
                            c.RA = 0x80107928u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(31, c.RA);
                            }
                            CastlevaniaChronicles_main.func_80014754(c, m);
                            uint oldV0_2 = c.V0;
                            // The value func_80014754 leaves in V0 is masked with 257 (0x101),
                            // which keeps bits 0 and 8.
                            c.A2 = c.V0 & 257u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Andi(6, 2, 257, c.A2, oldV0_2);
                            }
                            // A2 is incremented on both sides. A masked 0 becomes 1 but goes to
                            // SetBit512 without being stored. A masked 0x100 becomes 0x101 and is
                            // stored by StoreDelay.
                            if (c.A2 == 0u)
                            {
                                uint oldA2 = c.A2;
                                c.A2 = c.A2 + 1u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Addi(6, 6, 1, c.A2, oldA2);
                                }
                                goto SetBit512;
                            }
                            uint oldA2_2 = c.A2;
                            c.A2 = c.A2 + 1u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(6, 6, 1, c.A2, oldA2_2);
                            }
                            goto StoreDelay;
                        }
                        c.RA = 0x80107944u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(31, c.RA);
                        }
                        CastlevaniaChronicles_main.func_80014754(c, m);
                        uint oldV0_3 = c.V0;
                        // Mask 769 is 0x301 (bits 0, 8 and 9). For example, V0 = 0x0203 masks to
                        // 0x0201, becomes 0x0202 and goes to StoreDelay; a masked 0 instead adds
                        // bit 32 to S1.
                        c.A2 = c.V0 & 769u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Andi(6, 2, 769, c.A2, oldV0_3);
                        }
                        if (c.A2 == 0u)
                        {
                            uint oldA2_3 = c.A2;
                            c.A2 = c.A2 + 1u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(6, 6, 1, c.A2, oldA2_3);
                            }
                            goto SetBit32;
                        }
                        uint oldA2_4 = c.A2;
                        c.A2 = c.A2 + 1u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(6, 6, 1, c.A2, oldA2_4);
                        }
                        goto StoreDelay;
                    }
                    // Reached when the second halfword is 45 or more. Same 769 mask, but a masked
                    // 0 adds bit 8 instead of 32.
                    c.RA = 0x80107960u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }
                    CastlevaniaChronicles_main.func_80014754(c, m);
                    uint oldV0_4 = c.V0;
                    c.A2 = c.V0 & 769u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Andi(6, 2, 769, c.A2, oldV0_4);
                    }
                    if (c.A2 == 0u)
                    {
                        uint oldA2_5 = c.A2;
                        c.A2 = c.A2 + 1u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(6, 6, 1, c.A2, oldA2_5);
                        }
                        goto SetBit8;
                    }
                    uint oldA2_6 = c.A2;
                    c.A2 = c.A2 + 1u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(6, 6, 1, c.A2, oldA2_6);
                    }
                    goto StoreDelay;

                    // Reached when flag bit 1024 is clear. This path adds 256 rather than 1, so a
                    // masked 0x001 stores 0x101, while a masked 0 becomes 256 unstored and goes to
                    // SetBit32.
                    RollLow:
                    c.RA = 0x8010797Cu;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }
                    CastlevaniaChronicles_main.func_80014754(c, m);
                    uint oldV0_5 = c.V0;
                    c.A2 = c.V0 & 257u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Andi(6, 2, 257, c.A2, oldV0_5);
                    }
                    if (c.A2 == 0u)
                    {
                        uint oldA2_7 = c.A2;
                        c.A2 = c.A2 + 256u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(6, 6, 256, c.A2, oldA2_7);
                        }
                        goto SetBit32;
                    }
                    uint oldA2_8 = c.A2;
                    c.A2 = c.A2 + 256u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(6, 6, 256, c.A2, oldA2_8);
                    }
                    goto StoreDelay;
                }
                // Mode 1 with the A1 + 24 halfword equal to 8. The first halfword is kept in A2
                // and the second in A0, because both are compared again further down.
                c.V1 = 0x80120000u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(3, c.V1);
                }
                c.A2 = e.ReadU16(c.V0 - 19558u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(6, c.V0 - 19558u, c.A2);
                }
                c.A0 = e.ReadU16(c.V1 - 19506u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(4, c.V1 - 19506u, c.A0);
                }
                uint oldA2_9 = c.A2;
                uint oldA0_3 = c.A0;
                // As in the other mode 1 block, a first halfword below the second goes straight to
                // ApplyMask with no added bits.
                c.V0 = (uint)(oldA2_9 < oldA0_3 ? 1 : 0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sltu(2, 6, 4, c.V0, oldA2_9, oldA0_3);
                }
                if (c.V0 != 0u)
                {
                    c.V0 = 0x80120000u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(2, c.V0);
                    }
                    goto ApplyMask;
                }
                c.V0 = 0x80120000u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
                c.V1 = e.ReadU32(c.S2 + 116u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(3, c.S2 + 116u, c.V1);
                }
                uint oldV1_6 = c.V1;
                // With flag bit 1024 set, the byte at A1 + 44 is tested against 38. With it clear,
                // the byte is tested against 56 and the 19468 halfword may be edited.
                c.V0 = c.V1 & 1024u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(2, 3, 1024, c.V0, oldV1_6);
                }
                if (c.V0 != 0u)
                {
                    c.V0 = e.ReadU8(c.A1 + 44u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(2);
                    }
                    uint oldV0_6 = c.V0;
                    // A byte below 38 adds bit 8. Otherwise flag bit 512 picks bit 16 (clear) or
                    // bit 128 (set).
                    c.V0 = (uint)(c.V0 < 38u ? 1 : 0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sltiu(2, 2, 38, c.V0, oldV0_6);
                    }
                    if (c.V0 != 0u)
                    {
                        uint oldV1_7 = c.V1;
                        c.V0 = c.V1 & 512u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Andi(2, 3, 512, c.V0, oldV1_7);
                        }
                        goto SetBit8;
                    }
                    uint oldV1_8 = c.V1;
                    c.V0 = c.V1 & 512u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Andi(2, 3, 512, c.V0, oldV1_8);
                    }
                    if (c.V0 == 0u)
                    {
                        goto SetBit16;
                    }
                    uint oldS1_4 = c.S1;
                    c.S1 = c.S1 | 128u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Ori(17, 17, 128, c.S1, oldS1_4);
                    }
                    goto LoadMask;
                }
                c.V0 = e.ReadU8(c.A1 + 44u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(2);
                }
                uint oldV0_7 = c.V0;
                // A byte below 56 adds bit 8 and leaves the 19468 halfword untouched.
                c.V0 = (uint)(c.V0 < 56u ? 1 : 0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sltiu(2, 2, 56, c.V0, oldV0_7);
                }
                if (c.V0 != 0u)
                {
                    c.V0 = 0x80120000u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(2, c.V0);
                    }
                    goto SetBit8;
                }
                c.V0 = 0x80120000u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
                c.V1 = e.ReadU16(c.V0 - 19468u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(3, c.V0 - 19468u, c.V1);
                }
                uint origV1 = c.V1;
                // 0xFFDB clears bits 4 and 32 of the halfword at 0x80120000 - 19468; for example,
                // 0x00FF is stored back as 0x00DB. ApplyMask later reads this same halfword, so
                // those bits are already zero when S1 is applied.
                c.V1 = c.V1 & 65499u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(3, 3, 65499, c.V1, origV1);
                }
                e.WriteU16(c.V0 - 19468u, (ushort)c.V1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(3, c.V0 - 19468u, c.V1);
                }
                uint oldA0_4 = c.A0;
                // Control goes on to the flag-word test when the second halfword is 33 or more, or
                // is below the first. Only a value under 33 that is not below the first goes to
                // CheckFlag512. For example, A0 = 20 and A2 = 20 goes to CheckFlag512, while A0 =
                // 40 and A2 = 40 continues.
                c.V0 = (uint)(c.A0 < 33u ? 1 : 0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sltiu(2, 4, 33, c.V0, oldA0_4);
                }
                if (c.V0 == 0u)
                {
                    uint oldA0_5 = c.A0;
                    uint oldA2_10 = c.A2;
                    c.V0 = (uint)(oldA0_5 < oldA2_10 ? 1 : 0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sltu(2, 4, 6, c.V0, oldA0_5, oldA2_10);
                    }
                }
                else
                {
                    uint oldA0_6 = c.A0;
                    uint oldA2_11 = c.A2;
                    c.V0 = (uint)(oldA0_6 < oldA2_11 ? 1 : 0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sltu(2, 4, 6, c.V0, oldA0_6, oldA2_11);
                    }
                    if (c.V0 == 0u)
                    {
                        goto CheckFlag512;
                    }
                }
                // Flag bits 512 and 32 decide here. 512 clear adds 128; 512 set with 32 set adds
                // 512; 512 set with 32 clear adds 16.
                c.A0 = e.ReadU32(c.S2 + 116u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(4, c.S2 + 116u, c.A0);
                }
                uint oldA0_7 = c.A0;
                c.V0 = c.A0 & 512u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(2, 4, 512, c.V0, oldA0_7);
                }
                if (c.V0 == 0u)
                {
                    uint oldA0_8 = c.A0;
                    c.V0 = c.A0 & 32u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Andi(2, 4, 32, c.V0, oldA0_8);
                    }
                    goto SetBit128;
                }
                uint oldA0_9 = c.A0;
                c.V0 = c.A0 & 32u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(2, 4, 32, c.V0, oldA0_9);
                }
                if (c.V0 != 0u)
                {
                    goto SetBit512;
                }
                uint oldS1_5 = c.S1;
                c.S1 = c.S1 | 16u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Ori(17, 17, 16, c.S1, oldS1_5);
                }
                goto LoadMask;

                // Flag bit 512 set adds 16; clear adds 128.
                CheckFlag512:
                c.V0 = e.ReadU32(c.S2 + 116u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.S2 + 116u, c.V0);
                }
                uint oldV0_8 = c.V0;
                c.V0 = c.V0 & 512u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(2, 2, 512, c.V0, oldV0_8);
                }
                if (c.V0 != 0u)
                {
                    goto SetBit16;
                }
                uint oldS1_6 = c.S1;
                c.S1 = c.S1 | 128u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Ori(17, 17, 128, c.S1, oldS1_6);
                }
                goto LoadMask;
            }
            // Reached when the mode byte is not 1. V0 now holds 2 for the next equality test.
            if (c.V1 != c.V0)
            {
                c.V0 = 3u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
            }
            else
            {
                c.V0 = 3u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                // Mode 2 reads the same two halfwords as mode 1 and leaves with no added bits if
                // the first is below the second.
                c.V0 = 0x80120000u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
                c.V1 = 0x80120000u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(3, c.V1);
                }
                uint address3 = c.V0 - 19558u;
                c.V0 = e.ReadU16(address3);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(2, address3, c.V0);
                }
                uint address4 = c.V1 - 19506u;
                c.V1 = e.ReadU16(address4);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(3, address4, c.V1);
                }
                uint oldV0_9 = c.V0;
                uint oldV1_9 = c.V1;
                c.V0 = (uint)(oldV0_9 < oldV1_9 ? 1 : 0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sltu(2, 2, 3, c.V0, oldV0_9, oldV1_9);
                }
                if (c.V0 != 0u)
                {
                    c.V0 = 0x80120000u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(2, c.V0);
                    }
                    goto ApplyMask;
                }
                c.V0 = 0x80120000u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
                uint oldV1_10 = c.V1;
                // A second halfword of 49 or more adds no S1 bits and goes to StoreDelay with the
                // func_80014754 result masked by 513 (0x201) when flag bit 1024 is set, or 769
                // (0x301) when it is clear. Nothing is added to the masked value, so a masked 0 is
                // stored as 0.
                c.V0 = (uint)(c.V1 < 49u ? 1 : 0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sltiu(2, 3, 49, c.V0, oldV1_10);
                }
                if (c.V0 == 0u)
                {
                    c.V0 = e.ReadU32(c.S2 + 116u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, c.S2 + 116u, c.V0);
                    }
                    uint oldV0_10 = c.V0;
                    c.V0 = c.V0 & 1024u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Andi(2, 2, 1024, c.V0, oldV0_10);
                    }
                    if (c.V0 != 0u)
                    {
                        c.RA = 0x80107AACu;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(31, c.RA);
                        }
                        CastlevaniaChronicles_main.func_80014754(c, m);
                        uint oldV0_11 = c.V0;
                        c.A2 = c.V0 & 513u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Andi(6, 2, 513, c.A2, oldV0_11);
                        }
                        goto StoreDelay;
                    }
                    c.RA = 0x80107ABCu;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }
                    CastlevaniaChronicles_main.func_80014754(c, m);
                    uint oldV0_12 = c.V0;
                    c.A2 = c.V0 & 769u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Andi(6, 2, 769, c.A2, oldV0_12);
                    }
                    goto StoreDelay;
                }
                c.V0 = e.ReadU32(c.S2 + 116u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.S2 + 116u, c.V0);
                }
                uint oldV0_13 = c.V0;
                // Under 49, flag bit 512 set adds 128. Otherwise a byte at A1 + 44 of 57 or more
                // adds 16, and a smaller byte leads to the two word compares.
                c.V0 = c.V0 & 512u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(2, 2, 512, c.V0, oldV0_13);
                }
                if (c.V0 != 0u)
                {
                    goto SetBit128;
                }
                c.V0 = e.ReadU8(c.A1 + 44u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(2);
                }
                uint oldV0_14 = c.V0;
                c.V0 = (uint)(c.V0 < 57u ? 1 : 0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sltiu(2, 2, 57, c.V0, oldV0_14);
                }
                if (c.V0 == 0u)
                {
                    goto SetBit16;
                }
                c.V1 = e.ReadU32(c.S0 - 22520u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(3, c.S0 - 22520u, c.V1);
                }
                c.V0 = e.ReadU32(c.S2 + 88u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.S2 + 88u, c.V0);
                }
                uint oldV0_15 = c.V0;
                uint oldV1_11 = c.V1;
                // Signed compare of the word at S2 + 88 against the word at 0x80060000 - 22520. If
                // S2 + 88 is smaller, bit 1 is added, otherwise bit 2; for example, 5 against 10
                // adds 1, and 10 against 10 adds 2.
                c.V0 = (uint)((int)oldV0_15 < (int)oldV1_11 ? 1 : 0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Slt(2, 2, 3, c.V0, oldV0_15, oldV1_11);
                }
                if (c.V0 != 0u)
                {
                    goto SetBit1;
                }
                uint oldS1_7 = c.S1;
                c.S1 = c.S1 | 2u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Ori(17, 17, 2, c.S1, oldS1_7);
                }
                goto LoadMask;
            }
            // A mode byte that is not 0 to 3 adds no S1 bits and leaves through ApplyMask.
            if (c.V1 != c.V0)
            {
                c.V0 = 0x80120000u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
                goto ApplyMask;
            }
            c.V0 = 0x80120000u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            c.V0 = 0x80120000u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            // Mode 3 reads only the second halfword (0x80120000 - 19506). A value of 49 or more
            // leaves through ApplyMask.
            uint address5 = c.V0 - 19506u;
            c.V0 = e.ReadU16(address5);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(2, address5, c.V0);
            }
            uint oldV0_16 = c.V0;
            c.V0 = (uint)(c.V0 < 49u ? 1 : 0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sltiu(2, 2, 49, c.V0, oldV0_16);
            }
            if (c.V0 == 0u)
            {
                c.V0 = 0x80120000u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
                goto ApplyMask;
            }
            c.V0 = 0x80120000u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            c.V0 = e.ReadU32(c.S2 + 116u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.S2 + 116u, c.V0);
            }
            uint oldV0_17 = c.V0;
            // Flag bit 2048 selects which bits of the 0x80120000 - 19468 halfword are cleared. The
            // sign of the halfword at 0x80120000 - 19508 picks the branch within each side.
            c.V0 = c.V0 & 2048u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Andi(2, 2, 2048, c.V0, oldV0_17);
            }
            if (c.V0 == 0u)
            {
                c.A0 = 0x80120000u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(4, c.A0);
                }
            }
            else
            {
                c.A0 = 0x80120000u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(4, c.A0);
                }
                c.V0 = 0x80120000u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
                c.V1 = e.ReadU16(c.A0 - 19468u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(3, c.A0 - 19468u, c.V1);
                }
                uint address6 = c.V0 - 19508u;
                // This load is sign-extended, unlike most halfword loads here. 0xFFFF reads as -1,
                // so the > 0 test counts it as not positive.
                c.V0 = (uint)(short)e.ReadU16(address6);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(2, address6, c.V0);
                }
                uint origV1_2 = c.V1;
                // 0xFF5B clears bits 4, 32 and 128. A positive 19508 halfword stores the result
                // and goes to LoadMask. Otherwise it stores, then sets bit 32 both in memory and
                // in S1; for example, 0x00FF becomes 0x005B and then 0x007B.
                c.V1 = c.V1 & 65371u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(3, 3, 65371, c.V1, origV1_2);
                }
                if ((int)c.V0 > 0)
                {
                    e.WriteU16(c.A0 - 19468u, (ushort)c.V1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(3, c.A0 - 19468u, c.V1);
                    }
                    goto LoadMask;
                }
                e.WriteU16(c.A0 - 19468u, (ushort)c.V1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(3, c.A0 - 19468u, c.V1);
                }
                uint oldV1_12 = c.V1;
                c.V0 = c.V1 | 32u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Ori(2, 3, 32, c.V0, oldV1_12);
                }
                e.WriteU16(c.A0 - 19468u, (ushort)c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(2, c.A0 - 19468u, c.V0);
                }
                goto SetBit32;
            }
            c.A1 = 0x80120000u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(5, c.A1);
            }
            c.V0 = 0x80120000u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            c.A0 = e.ReadU16(c.A1 - 19468u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(4, c.A1 - 19468u, c.A0);
            }
            c.V1 = (uint)(short)e.ReadU16(c.V0 - 19508u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(3, c.V0 - 19508u, c.V1);
            }
            uint origA0 = c.A0;
            // 0xFF5F clears bits 32 and 128. If the 19508 halfword is positive, a second store
            // with 0xFF5C also clears bits 1 and 2, and control goes to LoadMask. For example,
            // 0x00FF becomes 0x005F and then 0x005C.
            c.V0 = c.A0 & 65375u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Andi(2, 4, 65375, c.V0, origA0);
            }
            if ((int)c.V1 <= 0)
            {
                e.WriteU16(c.A1 - 19468u, (ushort)c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(2, c.A1 - 19468u, c.V0);
                }
            }
            else
            {
                e.WriteU16(c.A1 - 19468u, (ushort)c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(2, c.A1 - 19468u, c.V0);
                }
                uint origA0_2 = c.A0;
                c.V0 = c.A0 & 65372u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(2, 4, 65372, c.V0, origA0_2);
                }
                e.WriteU16(c.A1 - 19468u, (ushort)c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(2, c.A1 - 19468u, c.V0);
                }
                goto LoadMask;
            }
            // Reached when the 19508 halfword is not positive. Bit 0 of the func_80014754 result
            // decides: set gives A2 = 514 and goes to StoreDelay; clear gives A2 = 513, which is
            // never stored, and the word compare below adds bit 1 or 2.
            c.RA = 0x80107B94u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            CastlevaniaChronicles_main.func_80014754(c, m);
            uint oldV0_18 = c.V0;
            c.A2 = c.V0 & 1u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Andi(6, 2, 1, c.A2, oldV0_18);
            }
            if (c.A2 != 0u)
            {
                uint oldA2_12 = c.A2;
                c.A2 = c.A2 + 513u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(6, 6, 513, c.A2, oldA2_12);
                }
                goto StoreDelay;
            }
            uint oldA2_13 = c.A2;
            c.A2 = c.A2 + 513u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(6, 6, 513, c.A2, oldA2_13);
            }
            c.V0 = e.ReadU32(c.S0 - 22520u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.S0 - 22520u, c.V0);
            }
            c.V1 = e.ReadU32(c.S2 + 88u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, c.S2 + 88u, c.V1);
            }
            uint oldV0_19 = c.V0;
            uint oldV1_13 = c.V1;
            // The operands are the other way round from the mode 2 compare. Here, if the word at
            // 0x80060000 - 22520 is smaller than the word at S2 + 88, bit 1 is added, otherwise
            // bit 2.
            c.V0 = (uint)((int)oldV0_19 < (int)oldV1_13 ? 1 : 0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Slt(2, 2, 3, c.V0, oldV0_19, oldV1_13);
            }
            if (c.V0 == 0u)
            {
                goto SetBit2;
            }

            // Each SetBit label ORs one bit into S1 and then joins LoadMask. The mode blocks reach
            // them by goto, and SetBit1 is also entered by falling through from the compare above.
            SetBit1:
            uint oldS1_8 = c.S1;
            c.S1 = c.S1 | 1u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Ori(17, 17, 1, c.S1, oldS1_8);
            }
            goto LoadMask;

            SetBit2:
            uint oldS1_9 = c.S1;
            c.S1 = c.S1 | 2u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Ori(17, 17, 2, c.S1, oldS1_9);
            }
            goto LoadMask;

            SetBit8:
            uint oldS1_10 = c.S1;
            c.S1 = c.S1 | 8u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Ori(17, 17, 8, c.S1, oldS1_10);
            }
            goto LoadMask;

            SetBit16:
            uint oldS1_11 = c.S1;
            c.S1 = c.S1 | 16u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Ori(17, 17, 16, c.S1, oldS1_11);
            }
            goto LoadMask;

            SetBit32:
            uint oldS1_12 = c.S1;
            c.S1 = c.S1 | 32u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Ori(17, 17, 32, c.S1, oldS1_12);
            }
            goto LoadMask;

            SetBit128:
            uint oldS1_13 = c.S1;
            c.S1 = c.S1 | 128u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Ori(17, 17, 128, c.S1, oldS1_13);
            }
            goto LoadMask;

            SetBit512:
            uint oldS1_14 = c.S1;
            c.S1 = c.S1 | 512u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Ori(17, 17, 512, c.S1, oldS1_14);
            }
            goto LoadMask;

            // Stores the A2 value from the branch that jumped here at 0x80120000 - 19490. It then
            // repeats the setup step's bit 1024 handling: clear adds 4 to S1, while set clears the
            // bit in the flag word and adds 36.
            StoreDelay:
            c.V1 = e.ReadU32(c.S2 + 116u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, c.S2 + 116u, c.V1);
            }
            c.V0 = 0x80120000u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            e.WriteU16(c.V0 - 19490u, (ushort)c.A2);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(6, c.V0 - 19490u, c.A2);
            }
            uint oldV1_14 = c.V1;
            c.V0 = c.V1 & 1024u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Andi(2, 3, 1024, c.V0, oldV1_14);
            }
            if (c.V0 == 0u)
            {
                c.A0 = 4u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(4, c.A0);
                }
            }
            else
            {
                c.A0 = 4u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(4, c.A0);
                }
                uint oldV1_15 = c.V1;
                c.V0 = c.V1 & 64511u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(2, 3, 64511, c.V0, oldV1_15);
                }
                e.WriteU32(c.S2 + 116u, c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, c.S2 + 116u, c.V0);
                }
                c.A0 = 36u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(4, c.A0);
                }
            }
            uint oldS1_15 = c.S1;
            uint oldA0_12 = c.A0;
            c.S1 = oldS1_15 | oldA0_12;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Bitwise(17, 17, 4, c.S1, oldS1_15, oldA0_12);
            }
        }

        // Loads the 0x80120000 base that ApplyMask needs. Branches that jump straight to ApplyMask
        // set this base themselves.
        LoadMask:
        c.V0 = 0x80120000u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }

        ApplyMask:
        uint address7 = c.V0 - 19468u;
        // Reads the 19468 halfword after any mode 1 or mode 3 edits and keeps only the bits also
        // set in S1. For example, 0x005C with S1 = 0x0024 stores 0x0004 at 0x80120000 - 19512.
        c.V0 = e.ReadU16(address7);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lh(2, address7, c.V0);
        }
        c.V1 = 0x80120000u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(3, c.V1);
        }
        uint oldV0_20 = c.V0;
        uint oldS1_16 = c.S1;
        c.V0 = oldV0_20 & oldS1_16;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Bitwise(2, 2, 17, c.V0, oldV0_20, oldS1_16);
        }
        e.WriteU16(c.V1 - 19512u, (ushort)c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(2, c.V1 - 19512u, c.V0);
        }
        c.RA = 0x80107C30u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        // A second func_80014754 call. If the low seven bits of its V0 are all zero, A2 becomes 8,
        // otherwise 0; for example, 0x80 gives 8 and 0x81 gives 0.
        CastlevaniaChronicles_main.func_80014754(c, m);
        uint oldV0_21 = c.V0;
        c.A2 = c.V0 & 127u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Andi(6, 2, 127, c.A2, oldV0_21);
        }
        if (c.A2 != 0u)
        {
            c.A2 = 0u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(6, 0, c.A2);
            }
        }
        else
        {
            c.A2 = 0u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(6, 0, c.A2);
            }
            c.A2 = 8u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(6, c.A2);
            }
        }
        c.V0 = 0x80120000u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }
        // Stores that 0 or 8 at 0x80120000 - 19552.
        e.WriteU16(c.V0 - 19552u, (ushort)c.A2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(6, c.V0 - 19552u, c.A2);
        }
        // Reloads RA, S2, S1 and S0 from the 32-byte frame, so the S1 mask and the S0 base built
        // above do not survive past the return. Adding 32 to SP then releases the frame.
        c.RA = e.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, c.SP + 28u, c.RA);
        }
        c.S2 = e.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(18, c.SP + 24u, c.S2);
        }
        c.S1 = e.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(17, c.SP + 20u, c.S1);
        }
        c.S0 = e.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        }
        uint oldSP = c.SP;
        c.SP = c.SP + 32u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, 32, c.SP, oldSP);
        }
    }
}
