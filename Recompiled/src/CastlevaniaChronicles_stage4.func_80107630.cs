/*
 * Recomputes four 32-bit fields of the structure that S1 points to, then restores saved registers
 * and releases a 32-byte stack frame. When bit 0 of the words at S1+156 and S1+168 is set, their
 * bits 1–7 are shifted left by 8 and stored at S1+124 and S1+140, subject to a global halfword and
 * the byte at S1+6. Unless a second global halfword is nonzero, signed offsets are then taken from
 * a halfword table indexed by the bytes at S1+172 and S1+176, and applied to those two fields.
 * Next, S1+116 and S1+132 are clamped between limits built from the low bytes of four other words,
 * and are added into S1+124 and S1+140. Each register or memory step is also reported to PgxpCpu
 * while Pgxp.CpuTracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage4
{
    /// <summary>
    /// Expects S1 to hold the structure's base address. SP must point at a frame with the saved S0,
    /// S1, S2 and RA at offsets 16, 20, 24 and 28. Registers V0, V1, A0, A1 and T0 are overwritten,
    /// and S0, S1, S2, RA and SP are left in their restored state.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80107630_stage4(CpuContext c, IMemory m)
    {
        // The direct cast throws InvalidCastException if m is not a PSMemory.
        var mem = (PSMemory)m;
        c.A1 = 2148663296u;
        // Each guarded PgxpCpu call repeats the preceding operation for precision tracking, using
        // MIPS register numbers: 2 = V0, 3 = V1, 4 = A0, 5 = A1, 8 = T0. The result and the source
        // values captured before the write are passed so the tracker can pair them.
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(5, c.A1);
        }
        // In the low byte of this word, bit 0 is a switch and bits 1–7 hold the value copied into
        // S1+124 further down.
        c.A0 = mem.ReadU32(c.S1 + 156);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(4, c.S1 + 156, c.A0);
        }
        uint temp_a0 = c.A0;
        c.V0 = c.A0 & 1u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Andi(2, 4, 1, c.V0, temp_a0);
        }
        // With bit 0 clear, only V0 is loaded, and S1+124 keeps whatever it held before.
        if (c.V0 == 0u)
        {
            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
        }
        else
        {
            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            // Signed halfword at a fixed address below the same upper constant. If it is nonzero,
            // the copy into S1+124 is skipped.
            uint address1 = c.V0 - 19084;
            c.V0 = (uint)(short)mem.ReadU16(address1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(2, address1, c.V0);
            }
            // Only T0 is computed on this path; nothing is stored to S1+124.
            if (c.V0 != 0u)
            {
                uint temp_a0_2 = c.A0;
                // Masking with 254 drops the switch bit, leaving an even value from 0 to 254.
                c.T0 = c.A0 & 254u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(8, 4, 254, c.T0, temp_a0_2);
                }
            }
            else
            {
                uint temp_a0_3 = c.A0;
                c.T0 = c.A0 & 254u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(8, 4, 254, c.T0, temp_a0_3);
                }
                // The byte at S1+6 chooses between a plain copy and a mirrored copy. Only the
                // value 1 selects mirroring.
                c.V1 = mem.ReadU8(c.S1 + 6);
                if (Pgxp.CpuTracking)
                {
                    // Byte loads are not tracked; the destination register's tracked value is
                    // invalidated instead.
                    PgxpCpu.Invalidate(3);
                }
                c.V0 = 1u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                // The plain path stores T0 << 8 through the shared store below, giving a value
                // from 0 to 0xFE00.
                if (c.V1 != c.V0)
                {
                    uint temp_t0 = c.T0;
                    c.V0 = c.T0 << 8;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(2, 8, 8, c.V0, temp_t0);
                    }
                }
                else
                {
                    uint temp_t0_2 = c.T0;
                    c.V0 = c.T0 << 8;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(2, 8, 8, c.V0, temp_t0_2);
                    }
                    // These steps compute (128 − T0) mod 256. Subtract 64, mask, negate, add 64
                    // and mask again. For example, T0 = 32 gives 224, −224, −160, then 96. T0 = 64
                    // maps to 64 and T0 = 128 maps to 0.
                    uint temp_t0_3 = c.T0;
                    c.V0 = c.T0 - 64u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(2, 8, -64, c.V0, temp_t0_3);
                    }
                    uint temp_v0 = c.V0;
                    c.V0 = c.V0 & 255u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Andi(2, 2, 255, c.V0, temp_v0);
                    }
                    uint p = 0u;
                    uint p_2 = c.V0;
                    c.T0 = p - p_2;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sub(8, 0, 2, c.T0, p, p_2);
                    }
                    uint temp_t0_4 = c.T0;
                    c.V0 = c.T0 + 64u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(2, 8, 64, c.V0, temp_t0_4);
                    }
                    uint temp_v0_2 = c.V0;
                    c.T0 = c.V0 & 255u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Andi(8, 2, 255, c.T0, temp_v0_2);
                    }
                    uint temp_t0_5 = c.T0;
                    c.V0 = c.T0 << 8;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(2, 8, 8, c.V0, temp_t0_5);
                    }
                    // Stores the mirrored value shifted by 8. V0 is then rebuilt from the same T0,
                    // so the shared store after this block writes the same value a second time.
                    mem.WriteU32(c.S1 + 124, c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(2, c.S1 + 124, c.V0);
                    }
                    uint temp_t0_6 = c.T0;
                    c.V0 = c.T0 << 8;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(2, 8, 8, c.V0, temp_t0_6);
                    }
                }
                // Shared store for both S1+6 cases; the value is always T0 << 8.
                mem.WriteU32(c.S1 + 124, c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, c.S1 + 124, c.V0);
                }
            }
        }
        // Same pattern for the word at S1+168, feeding S1+140. This one has no global halfword
        // check and no mirroring.
        c.V1 = mem.ReadU32(c.S1 + 168);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(3, c.S1 + 168, c.V1);
        }
        uint temp_v1 = c.V1;
        c.V0 = c.V1 & 1u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Andi(2, 3, 1, c.V0, temp_v1);
        }
        // With bit 0 clear, V0 is computed but S1+140 is not written.
        if (c.V0 == 0u)
        {
            uint temp_v1_2 = c.V1;
            c.V0 = c.V1 & 254u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Andi(2, 3, 254, c.V0, temp_v1_2);
            }
        }
        else
        {
            uint temp_v1_3 = c.V1;
            c.V0 = c.V1 & 254u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Andi(2, 3, 254, c.V0, temp_v1_3);
            }
            uint temp_v0_3 = c.V0;
            c.V0 = c.V0 << 8;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 2, 8, c.V0, temp_v0_3);
            }
            mem.WriteU32(c.S1 + 140, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.S1 + 140, c.V0);
            }
        }
        // A second global halfword. If it is nonzero, the whole table-offset step below is
        // skipped, and S1+124 and S1+140 keep their values from above.
        c.V0 = 2148663296u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }
        uint address2 = c.V0 - 19256;
        c.V0 = (uint)(short)mem.ReadU16(address2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lh(2, address2, c.V0);
        }
        if (c.V0 != 0u)
        {
            c.V1 = 2147811328u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(3, c.V1);
            }
        }
        else
        {
            c.V1 = 2147811328u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(3, c.V1);
            }
            // The byte at S1+172 indexes a table of 16-bit entries starting at 0x80050000 − 4304.
            // The index is doubled to get a byte offset, and the entry is read sign-extended.
            c.V0 = mem.ReadU8(c.S1 + 172);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(2);
            }
            uint temp_v1_4 = c.V1;
            c.V1 = c.V1 - 4304;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(3, 3, -4304, c.V1, temp_v1_4);
            }
            uint temp_v0_4 = c.V0;
            c.V0 = c.V0 << 1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 2, 1, c.V0, temp_v0_4);
            }
            uint temp_v0_5 = c.V0;
            uint temp_v1_5 = c.V1;
            c.V0 = temp_v0_5 + temp_v1_5;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 2, 3, c.V0, temp_v0_5, temp_v1_5);
            }
            c.A0 = (uint)(short)mem.ReadU16(c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(4, c.V0, c.A0);
            }
            // Adding 7 to a negative value before the arithmetic shift by 3 makes the division by
            // 8 round toward zero. For example, −9 becomes −2 and then −1, whereas −9 >> 3 alone
            // gives −2. Non-negative values are shifted unchanged.
            if ((int)c.A0 < 0)
            {
                uint temp_a0_4 = c.A0;
                c.A0 = c.A0 + 7u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(4, 4, 7, c.A0, temp_a0_4);
                }
            }
            c.V0 = mem.ReadU32(c.S1 + 156);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.S1 + 156, c.V0);
            }
            uint temp_v0_6 = c.V0;
            c.V0 = c.V0 & 1u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Andi(2, 2, 1, c.V0, temp_v0_6);
            }
            // If bit 0 of S1+156 is set, the offset is added to the current S1+124. If it is
            // clear, S1+124 is first reset to a base value and the offset is added to that.
            if (c.V0 != 0u)
            {
                uint temp_a0_5 = c.A0;
                c.T0 = (uint)((int)c.A0 >> 3);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sra(8, 4, 3, c.T0, temp_a0_5);
                }
            }
            else
            {
                uint temp_a0_6 = c.A0;
                c.T0 = (uint)((int)c.A0 >> 3);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sra(8, 4, 3, c.T0, temp_a0_6);
                }
                c.V1 = mem.ReadU8(c.S1 + 6);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(3);
                }
                c.V0 = 1u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                // The base is 0 unless the byte at S1+6 equals 1, in which case it is 0xFFFF8000
                // (−32768). V0 holds that constant in both arms but is stored only in the second.
                if (c.V1 != c.V0)
                {
                    c.V0 = 4294934528u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    mem.WriteU32(c.S1 + 124, 0u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(0, c.S1 + 124, 0u);
                    }
                }
                else
                {
                    c.V0 = 4294934528u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    mem.WriteU32(c.S1 + 124, c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(2, c.S1 + 124, c.V0);
                    }
                }
            }
            // Reloads S1+124 and adds the offset. For example, a table entry of 80 gives T0 = 10,
            // so S1+124 = 0x4000 becomes 0x400A.
            c.V0 = mem.ReadU32(c.S1 + 124);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.S1 + 124, c.V0);
            }
            c.V1 = 2147811328u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(3, c.V1);
            }
            uint temp_v0_7 = c.V0;
            uint temp_t0_7 = c.T0;
            c.V0 = temp_v0_7 + temp_t0_7;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 2, 8, c.V0, temp_v0_7, temp_t0_7);
            }
            mem.WriteU32(c.S1 + 124, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.S1 + 124, c.V0);
            }
            // Second lookup in the same table, using the byte at S1+176, for S1+140.
            c.V0 = mem.ReadU8(c.S1 + 176);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(2);
            }
            uint temp_v1_6 = c.V1;
            c.V1 = c.V1 - 4304;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(3, 3, -4304, c.V1, temp_v1_6);
            }
            uint temp_v0_8 = c.V0;
            c.V0 = c.V0 << 1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 2, 1, c.V0, temp_v0_8);
            }
            uint temp_v0_9 = c.V0;
            uint temp_v1_7 = c.V1;
            c.V0 = temp_v0_9 + temp_v1_7;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 2, 3, c.V0, temp_v0_9, temp_v1_7);
            }
            c.A0 = (uint)(short)mem.ReadU16(c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(4, c.V0, c.A0);
            }
            if ((int)c.A0 < 0)
            {
                uint temp_a0_7 = c.A0;
                c.A0 = c.A0 + 7u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(4, 4, 7, c.A0, temp_a0_7);
                }
            }
            c.V0 = mem.ReadU32(c.S1 + 168);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.S1 + 168, c.V0);
            }
            uint temp_v0_10 = c.V0;
            c.V0 = c.V0 & 1u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Andi(2, 2, 1, c.V0, temp_v0_10);
            }
            // If bit 0 of S1+168 is set, the offset is added to S1+140. Otherwise S1+140 is
            // replaced by the offset alone, with no base value as there is for S1+124.
            if (c.V0 != 0u)
            {
                uint temp_a0_8 = c.A0;
                c.T0 = (uint)((int)c.A0 >> 3);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sra(8, 4, 3, c.T0, temp_a0_8);
                }
                c.V0 = mem.ReadU32(c.S1 + 140);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.S1 + 140, c.V0);
                }
                uint temp_v0_11 = c.V0;
                uint temp_t0_8 = c.T0;
                c.V0 = temp_v0_11 + temp_t0_8;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(2, 2, 8, c.V0, temp_v0_11, temp_t0_8);
                }
                mem.WriteU32(c.S1 + 140, c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, c.S1 + 140, c.V0);
                }
            }
            else
            {
                uint temp_a0_9 = c.A0;
                c.T0 = (uint)((int)c.A0 >> 3);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sra(8, 4, 3, c.T0, temp_a0_9);
                }
                mem.WriteU32(c.S1 + 140, c.T0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(8, c.S1 + 140, c.T0);
                }
            }
        }
        // Clamps S1+116. The low byte of S1+148 is sign-extended and multiplied by 256 through <<
        // 24 then arithmetic >> 16. For example, 0x08 gives 2048 and 0xFE gives −512.
        c.V0 = mem.ReadU32(c.S1 + 148);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.S1 + 148, c.V0);
        }
        c.V1 = mem.ReadU32(c.S1 + 116);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(3, c.S1 + 116, c.V1);
        }
        uint temp_v0_12 = c.V0;
        c.V0 = c.V0 << 24;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(2, 2, 24, c.V0, temp_v0_12);
        }
        uint temp_v0_13 = c.V0;
        c.A0 = (uint)((int)c.V0 >> 16);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sra(4, 2, 16, c.A0, temp_v0_13);
        }
        uint temp_a0_10 = c.A0;
        uint temp_v1_8 = c.V1;
        // Signed compare. When the limit is below the current value, the limit from S1+148 acts as
        // an upper bound.
        c.V0 = (int)temp_a0_10 < (int)temp_v1_8 ? 1u : 0u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Slt(2, 4, 3, c.V0, temp_a0_10, temp_v1_8);
        }
        if (c.V0 != 0u)
        {
            uint temp_v1_9 = c.V1;
            // The clamped value keeps the current low 8 bits. For example, 0x0A37 with limit
            // 0x0800 becomes 0x0837, so the result can exceed the limit by up to 255.
            c.V0 = c.V1 & 255u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Andi(2, 3, 255, c.V0, temp_v1_9);
            }
            uint temp_a0_12 = c.A0;
            uint temp_v0_16 = c.V0;
            c.V0 = temp_a0_12 + temp_v0_16;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 4, 2, c.V0, temp_a0_12, temp_v0_16);
            }
            mem.WriteU32(c.S1 + 116, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.S1 + 116, c.V0);
            }
        }
        else
        {
            uint temp_v1_10 = c.V1;
            c.V0 = c.V1 & 255u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Andi(2, 3, 255, c.V0, temp_v1_10);
            }
            // Otherwise the low byte of S1+152, scaled the same way, is a lower bound. A value
            // below it is raised in the same manner, keeping its low 8 bits.
            c.V0 = mem.ReadU32(c.S1 + 152);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.S1 + 152, c.V0);
            }
            uint temp_v0_14 = c.V0;
            c.V0 = c.V0 << 24;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 2, 24, c.V0, temp_v0_14);
            }
            uint temp_v0_15 = c.V0;
            c.A0 = (uint)((int)c.V0 >> 16);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(4, 2, 16, c.A0, temp_v0_15);
            }
            uint temp_v1_11 = c.V1;
            uint temp_a0_11 = c.A0;
            c.V0 = (int)temp_v1_11 < (int)temp_a0_11 ? 1u : 0u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Slt(2, 3, 4, c.V0, temp_v1_11, temp_a0_11);
            }
            // A value at or above the lower bound is left unchanged; only V0 is recomputed.
            if (c.V0 == 0u)
            {
                uint temp_v1_12 = c.V1;
                c.V0 = c.V1 & 255u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(2, 3, 255, c.V0, temp_v1_12);
                }
            }
            else
            {
                uint temp_v1_13 = c.V1;
                c.V0 = c.V1 & 255u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(2, 3, 255, c.V0, temp_v1_13);
                }
                uint temp_a0_12 = c.A0;
                uint temp_v0_16 = c.V0;
                c.V0 = temp_a0_12 + temp_v0_16;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(2, 4, 2, c.V0, temp_a0_12, temp_v0_16);
                }
                mem.WriteU32(c.S1 + 116, c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, c.S1 + 116, c.V0);
                }
            }
        }
        // Same clamp for S1+132. The low byte of S1+160 is the upper bound and the low byte of
        // S1+164 is the lower bound.
        c.V0 = mem.ReadU32(c.S1 + 160);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.S1 + 160, c.V0);
        }
        c.V1 = mem.ReadU32(c.S1 + 132);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(3, c.S1 + 132, c.V1);
        }
        uint temp_v0_17 = c.V0;
        c.V0 = c.V0 << 24;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(2, 2, 24, c.V0, temp_v0_17);
        }
        uint temp_v0_18 = c.V0;
        c.A0 = (uint)((int)c.V0 >> 16);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sra(4, 2, 16, c.A0, temp_v0_18);
        }
        uint temp_a0_13 = c.A0;
        uint temp_v1_14 = c.V1;
        c.V0 = (int)temp_a0_13 < (int)temp_v1_14 ? 1u : 0u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Slt(2, 4, 3, c.V0, temp_a0_13, temp_v1_14);
        }
        if (c.V0 != 0u)
        {
            uint temp_v1_15 = c.V1;
            c.V0 = c.V1 & 255u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Andi(2, 3, 255, c.V0, temp_v1_15);
            }
            uint temp_a0_15 = c.A0;
            uint temp_v0_21 = c.V0;
            c.V0 = temp_a0_15 + temp_v0_21;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 4, 2, c.V0, temp_a0_15, temp_v0_21);
            }
            mem.WriteU32(c.S1 + 132, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.S1 + 132, c.V0);
            }
        }
        else
        {
            uint temp_v1_16 = c.V1;
            c.V0 = c.V1 & 255u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Andi(2, 3, 255, c.V0, temp_v1_16);
            }
            c.V0 = mem.ReadU32(c.S1 + 164);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.S1 + 164, c.V0);
            }
            uint temp_v0_19 = c.V0;
            c.V0 = c.V0 << 24;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 2, 24, c.V0, temp_v0_19);
            }
            uint temp_v0_20 = c.V0;
            c.A0 = (uint)((int)c.V0 >> 16);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(4, 2, 16, c.A0, temp_v0_20);
            }
            uint temp_v1_17 = c.V1;
            uint temp_a0_14 = c.A0;
            c.V0 = (int)temp_v1_17 < (int)temp_a0_14 ? 1u : 0u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Slt(2, 3, 4, c.V0, temp_v1_17, temp_a0_14);
            }
            if (c.V0 == 0u)
            {
                uint temp_v1_18 = c.V1;
                c.V0 = c.V1 & 255u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(2, 3, 255, c.V0, temp_v1_18);
                }
            }
            else
            {
                uint temp_v1_19 = c.V1;
                c.V0 = c.V1 & 255u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(2, 3, 255, c.V0, temp_v1_19);
                }
                uint temp_a0_15 = c.A0;
                uint temp_v0_21 = c.V0;
                c.V0 = temp_a0_15 + temp_v0_21;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(2, 4, 2, c.V0, temp_a0_15, temp_v0_21);
                }
                mem.WriteU32(c.S1 + 132, c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, c.S1 + 132, c.V0);
                }
            }
        }
        // All four fields are loaded before either store, so the sums use the values clamped
        // above. S1+124 gains S1+116 and S1+140 gains S1+132, with 32-bit wraparound.
        c.V0 = mem.ReadU32(c.S1 + 124);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.S1 + 124, c.V0);
        }
        c.A0 = mem.ReadU32(c.S1 + 116);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(4, c.S1 + 116, c.A0);
        }
        c.V1 = mem.ReadU32(c.S1 + 140);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(3, c.S1 + 140, c.V1);
        }
        c.A1 = mem.ReadU32(c.S1 + 132);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(5, c.S1 + 132, c.A1);
        }
        uint temp_v0_22 = c.V0;
        uint temp_a0_16 = c.A0;
        c.V0 = temp_v0_22 + temp_a0_16;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(2, 2, 4, c.V0, temp_v0_22, temp_a0_16);
        }
        uint temp_v1_20 = c.V1;
        uint temp_a1 = c.A1;
        c.V1 = temp_v1_20 + temp_a1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(3, 3, 5, c.V1, temp_v1_20, temp_a1);
        }
        mem.WriteU32(c.S1 + 124, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.S1 + 124, c.V0);
        }
        mem.WriteU32(c.S1 + 140, c.V1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(3, c.S1 + 140, c.V1);
        }
        // Restores the saved registers from the frame. S1 is reloaded here, so every S1-relative
        // access must come before this point.
        c.RA = mem.ReadU32(c.SP + 28);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, c.SP + 28, c.RA);
        }
        c.S2 = mem.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(18, c.SP + 24, c.S2);
        }
        c.S1 = mem.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(17, c.SP + 20, c.S1);
        }
        c.S0 = mem.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(16, c.SP + 16, c.S0);
        }
        uint temp_sp = c.SP;
        // Releases the 32-byte frame. Register 29 is SP in the tracker's numbering, just as 31,
        // 18, 17 and 16 above are RA, S2, S1 and S0.
        c.SP = c.SP + 32u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, 32, c.SP, temp_sp);
        }
    }
}
