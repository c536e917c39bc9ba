/*
 * Two routines that update a record addressed by S1 and a set of fixed globals just below
 * 0x80090000, taking their inputs in CpuContext registers and ending by calling func_80108974 or
 * one of two sibling routines. func_80108428 checks its inputs in a fixed order. A nonzero
 * incoming V0 flips the flag byte at S1+6. Otherwise bit 128 of V1 runs the same reset sequence as
 * func_8010844C. Otherwise bit 4 of V1 chooses between func_80108520 and func_801085FC. When
 * Pgxp.CpuTracking is on, every register and memory change is also reported to PgxpCpu, using MIPS
 * register numbers (2 = V0, 3 = V1, 4 = A0, 5 = A1, 6 = A2).
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage5
{

    /// <summary>
    /// Only the first matching case runs. For example, V0 = 0 with V1 = 0x84 runs the reset
    /// sequence, and V0 = 0 with V1 = 0x05 calls func_80108520 with V0 = 1. S1 must already point
    /// at the record, and V0, V1 and A0 to A2 are overwritten.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80108428(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        // The byte, halfword and word accessors below are used through PSMemory, so m must be that
        // type; any other IMemory makes this cast throw InvalidCastException.
        var mem = (PSMemory)m;

        // A nonzero incoming V0 takes priority over every bit of V1.
        if (c.V0 == 0U)
        {
            var src = c.V1;
            // On this path V1 & 128 is what the next test reads.
            c.V0 = (unchecked(c.V1 & 128U));
            if (Pgxp.CpuTracking) PgxpCpu.Andi( 2,  3,  128, c.V0,  src);
        }
        else
        {
            {
                var src = c.V1;
                // The mask is computed here too, but the load on the next step overwrites it.
                c.V0 = (unchecked(c.V1 & 128U));
                if (Pgxp.CpuTracking) PgxpCpu.Andi( 2,  3,  128, c.V0,  src);
            }
            c.V0 = mem.ReadU8(c.S1 + 6U);
            // Byte loads are reported as invalidations of the destination register rather than as
            // tracked loads.
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            {
                var src = c.V0;
                // Turns the byte into a flipped 0/1 flag: 0 becomes 1, and any value from 1 to 255
                // becomes 0.
                c.V0 = (uint)((c.V0 < 1U) ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu( 2,  2,  1, c.V0,  src);
            }
            mem.WriteU8(c.S1 + 6U, (byte)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 6U, c.V0);
            // V0 still holds the new flag (0 or 1) when func_80108974 runs.
            func_80108974(c, m);
            return;
        }

        // Reached only when the incoming V0 was zero; V0 now holds V1 & 128, so a set bit 128
        // selects the reset sequence.
        if (c.V0 == 0U)
        {
            var src = c.V1;
            c.V0 = (unchecked(c.V1 & 4U));
            if (Pgxp.CpuTracking) PgxpCpu.Andi( 2,  3,  4, c.V0,  src);
        }
        else
        {
            {
                var src = c.V1;
                c.V0 = (unchecked(c.V1 & 4U));
                if (Pgxp.CpuTracking) PgxpCpu.Andi( 2,  3,  4, c.V0,  src);
            }
            // From here to the end of this arm, the steps match func_8010844C one for one, so a
            // change to either one needs the same change in the other.
            c.V0 = 0x80090000U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui( 2, c.V0);
            c.V1 = 0x80090000U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui( 3, c.V1);
            // 0x80090000 - 19484 gives 0x8008B3E4; this byte gets 0 and the next one, 0x8008B3E5,
            // gets 7.
            mem.WriteU8(c.V0 - 19484, 0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 - 19484, 0);
            c.V0 = 7U;
            if (Pgxp.CpuTracking) PgxpCpu.Const( 2, c.V0);
            mem.WriteU8(c.V1 - 19483, (byte)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 19483, c.V0);
            c.V1 = 0x80090000U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui( 3, c.V1);
            c.V0 = 7U;
            if (Pgxp.CpuTracking) PgxpCpu.Const( 2, c.V0);
            mem.WriteU16(c.V1 - 19530, (ushort)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh( 2,  c.V1 - 19530, c.V0);
            c.V0 = mem.ReadU32(c.S1 + 116U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw( 2,  c.S1 + 116U, c.V0);
            c.V1 = mem.ReadU8(c.S1 + 6U);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            {
                var src = c.V0;
                // Keeps bits 0 to 14 of the word at S1+116; for example 0x0001C123 becomes 0x4123.
                // Both branches below store this masked value back.
                c.V0 = (unchecked(c.V0 & 32767U));
                if (Pgxp.CpuTracking) PgxpCpu.Andi( 2,  2,  32767, c.V0,  src);
            }
            // The S1+6 byte, read before the store, sets the sign of the word at S1+96: nonzero
            // gives 704, and zero gives 0xFFFFFD40, which is -704 as a signed 32-bit value.
            if (c.V1 != 0U)
            {
                mem.WriteU32(c.S1 + 116U, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw( 2,  c.S1 + 116U, c.V0);
                c.V0 = 704U;
                if (Pgxp.CpuTracking) PgxpCpu.Const( 2, c.V0);
            }
            else
            {
                mem.WriteU32(c.S1 + 116U, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw( 2,  c.S1 + 116U, c.V0);
                c.V0 = 0xFFFFFD40U;
                if (Pgxp.CpuTracking) PgxpCpu.Const( 2, c.V0);
            }

            mem.WriteU32(c.S1 + 96U, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw( 2,  c.S1 + 96U, c.V0);
            c.V0 = 16U;
            if (Pgxp.CpuTracking) PgxpCpu.Const( 2, c.V0);
            c.V1 = 0x80080000U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui( 3, c.V1);
            mem.WriteU16(c.S1 + 86U, (ushort)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh( 2,  c.S1 + 86U, c.V0);
            {
                var src = c.V1;
                // 0x80080000 + (-6788) = 0x8007E57C. This table address is saved at 0x80090000 -
                // 19524 and read back for the lookup below.
                c.V0 = unchecked((uint)((int)c.V1 + (short)(-6788)));
                if (Pgxp.CpuTracking) PgxpCpu.Addi( 2,  3,  -6788, c.V0,  src);
            }
            c.A2 = 0x80090000U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui( 6, c.A2);
            c.A1 = 0x80090000U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui( 5, c.A1);
            c.A0 = 4U;
            if (Pgxp.CpuTracking) PgxpCpu.Const( 4, c.A0);
            mem.WriteU32(c.A2 - 19524, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw( 2,  c.A2 - 19524, c.V0);
            // V1 still holds 0x80080000, so this reads the table's first byte at 0x8007E57C, the
            // same byte that is later copied to 0x80090000 - 19532.
            c.V0 = mem.ReadU8(c.V1 - 6788U);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            c.V1 = 0x80090000U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui( 3, c.V1);
            // Clears the halfword index that is read back after the branch.
            mem.WriteU16(c.A1 - 19466, (ushort)(0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh( 0,  c.A1 - 19466, 0);
            {
                var src = c.V0;
                c.V0 = (unchecked(c.V0 & 128U));
                if (Pgxp.CpuTracking) PgxpCpu.Andi( 2,  2,  128, c.V0,  src);
            }
            // Bit 7 of the first table byte decides whether the S1+6 flag is flipped; the halfword
            // 4 is stored on both paths.
            if (c.V0 == 0U)
            {
                mem.WriteU16(c.V1 - 19516, (ushort)(c.A0));
                if (Pgxp.CpuTracking) PgxpCpu.Sh( 4,  c.V1 - 19516, c.A0);
            }
            else
            {
                mem.WriteU16(c.V1 - 19516, (ushort)(c.A0));
                if (Pgxp.CpuTracking) PgxpCpu.Sh( 4,  c.V1 - 19516, c.A0);
                c.V0 = mem.ReadU8(c.S1 + 6U);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                {
                    var src = c.V0;
                    c.V0 = (uint)((c.V0 < 1U) ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sltiu( 2,  2,  1, c.V0,  src);
                }
                mem.WriteU8(c.S1 + 6U, (byte)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 6U, c.V0);
            }

            // The index is loaded sign-extended and doubled, so table entries are two bytes wide.
            // Because it was just set to 0, the address is 0x8007E57C + 0*2 = 0x8007E57C.
            c.V0 = (uint)(short)mem.ReadU16(c.A1 - 19466);
            if (Pgxp.CpuTracking) PgxpCpu.Lh( 2,  c.A1 - 19466, c.V0);
            c.V1 = mem.ReadU32(c.A2 - 19524);
            if (Pgxp.CpuTracking) PgxpCpu.Lw( 3,  c.A2 - 19524, c.V1);
            {
                var src = c.V0;
                c.V0 = (uint)((int)c.V0 << 1);
                if (Pgxp.CpuTracking) PgxpCpu.Sll( 2,  2,  1, c.V0,  src);
            }
            {
                var alpha = c.V0;
                var beta = c.V1;
                c.V0 = unchecked((uint)((int)c.V0 + (int)c.V1));
                if (Pgxp.CpuTracking) PgxpCpu.Add( 2,  2,  3, c.V0,  alpha,  beta);
            }
            // The entry's first byte is stored zero-extended as the halfword at 0x80090000 -
            // 19532, and its second byte as the halfword at 0x80090000 - 19518.
            c.A0 = mem.ReadU8(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
            c.V1 = 0x80090000U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui( 3, c.V1);
            mem.WriteU16(c.V1 - 19532, (ushort)(c.A0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh( 4,  c.V1 - 19532, c.A0);
            c.V1 = mem.ReadU8(c.V0 + 1U);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.A0 = mem.ReadU32(c.S1 + 116U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw( 4,  c.S1 + 116U, c.A0);
            c.V0 = 0x80090000U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui( 2, c.V0);
            mem.WriteU16(c.V0 - 19518, (ushort)(c.V1));
            if (Pgxp.CpuTracking) PgxpCpu.Sh( 3,  c.V0 - 19518, c.V1);
            {
                var src = c.A0;
                // Bit 8 of the word at S1+116 decides whether bit 14 (16384) is also written back
                // to it; on both paths V0 holds word | 16384 when func_80108974 runs.
                c.V0 = (unchecked(c.A0 & 256U));
                if (Pgxp.CpuTracking) PgxpCpu.Andi( 2,  4,  256, c.V0,  src);
            }
            if (c.V0 == 0U)
            {
                {
                    var src = c.A0;
                    c.V0 = (unchecked(c.A0 | 16384U));
                    if (Pgxp.CpuTracking) PgxpCpu.Ori( 2,  4,  16384, c.V0,  src);
                }
                func_80108974(c, m);
                return;
            }

            {
                var src = c.A0;
                c.V0 = (unchecked(c.A0 | 16384U));
                if (Pgxp.CpuTracking) PgxpCpu.Ori( 2,  4,  16384, c.V0,  src);
            }
            mem.WriteU32(c.S1 + 116U, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw( 2,  c.S1 + 116U, c.V0);
            func_80108974(c, m);
            return;
        }

        // V0 holds V1 & 4 here. The bit-1 mask is computed on both paths and left in V0 as 0 or 1
        // for whichever routine is called.
        if (c.V0 == 0U)
        {
            {
                var src = c.V1;
                c.V0 = (unchecked(c.V1 & 1U));
                if (Pgxp.CpuTracking) PgxpCpu.Andi( 2,  3,  1, c.V0,  src);
            }
            // Neither bit 128 nor bit 4 of V1 is set.
            func_801085FC(c, m);
            return;
        }

        {
            var src = c.V1;
            c.V0 = (unchecked(c.V1 & 1U));
            if (Pgxp.CpuTracking) PgxpCpu.Andi( 2,  3,  1, c.V0,  src);
        }
        // Bit 4 is set and bit 128 is clear; for example V1 = 0x05 arrives here with V0 = 1.
        func_80108520(c, m);
    }

    /// <summary>
    /// Runs the reset sequence with no dispatch on V0 or V1. It writes the same globals, clears
    /// bits 15 and above of the word at S1+116, sets S1+96 to plus or minus 704 from the S1+6 flag,
    /// copies table entry 0 into two halfwords, and calls func_80108974. S1 must point at the
    /// record, and V0, V1 and A0 to A2 are overwritten.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010844C(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        // The cast throws InvalidCastException unless m is a PSMemory.
        var mem = (PSMemory)m;

        c.V0 = 0x80090000U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui( 2, c.V0);
        c.V1 = 0x80090000U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui( 3, c.V1);
        mem.WriteU8(c.V0 - 19484, 0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 - 19484, 0);
        c.V0 = 7U;
        if (Pgxp.CpuTracking) PgxpCpu.Const( 2, c.V0);
        mem.WriteU8(c.V1 - 19483, (byte)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 19483, c.V0);
        c.V1 = 0x80090000U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui( 3, c.V1);
        c.V0 = 7U;
        if (Pgxp.CpuTracking) PgxpCpu.Const( 2, c.V0);
        // The halfword at 0x80090000 - 19530 is set to 7, next to the two byte writes just above.
        mem.WriteU16(c.V1 - 19530, (ushort)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh( 2,  c.V1 - 19530, c.V0);
        c.V0 = mem.ReadU32(c.S1 + 116U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw( 2,  c.S1 + 116U, c.V0);
        c.V1 = mem.ReadU8(c.S1 + 6U);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        {
            var src = c.V0;
            // Bits 15 and above are cleared before the word is stored back in either branch.
            c.V0 = (unchecked(c.V0 & 32767U));
            if (Pgxp.CpuTracking) PgxpCpu.Andi( 2,  2,  32767, c.V0,  src);
        }
        // A nonzero S1+6 byte gives +704 and zero gives -704 (0xFFFFFD40).
        if (c.V1 != 0U)
        {
            mem.WriteU32(c.S1 + 116U, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw( 2,  c.S1 + 116U, c.V0);
            c.V0 = 704U;
            if (Pgxp.CpuTracking) PgxpCpu.Const( 2, c.V0);
        }
        else
        {
            mem.WriteU32(c.S1 + 116U, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw( 2,  c.S1 + 116U, c.V0);
            c.V0 = 0xFFFFFD40U;
            if (Pgxp.CpuTracking) PgxpCpu.Const( 2, c.V0);
        }

        mem.WriteU32(c.S1 + 96U, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw( 2,  c.S1 + 96U, c.V0);
        c.V0 = 16U;
        if (Pgxp.CpuTracking) PgxpCpu.Const( 2, c.V0);
        c.V1 = 0x80080000U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui( 3, c.V1);
        // The halfword at S1+86 is always set to 16.
        mem.WriteU16(c.S1 + 86U, (ushort)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh( 2,  c.S1 + 86U, c.V0);
        {
            var src = c.V1;
            c.V0 = unchecked((uint)((int)c.V1 + (short)(-6788)));
            if (Pgxp.CpuTracking) PgxpCpu.Addi( 2,  3,  -6788, c.V0,  src);
        }
        c.A2 = 0x80090000U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui( 6, c.A2);
        c.A1 = 0x80090000U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui( 5, c.A1);
        c.A0 = 4U;
        if (Pgxp.CpuTracking) PgxpCpu.Const( 4, c.A0);
        mem.WriteU32(c.A2 - 19524, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw( 2,  c.A2 - 19524, c.V0);
        // This reads the same byte at 0x8007E57C that becomes entry 0's first byte below.
        c.V0 = mem.ReadU8(c.V1 - 6788U);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        c.V1 = 0x80090000U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui( 3, c.V1);
        mem.WriteU16(c.A1 - 19466, (ushort)(0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh( 0,  c.A1 - 19466, 0);
        {
            var src = c.V0;
            c.V0 = (unchecked(c.V0 & 128U));
            if (Pgxp.CpuTracking) PgxpCpu.Andi( 2,  2,  128, c.V0,  src);
        }
        // Only a set bit 7 of that byte flips the S1+6 flag; the value 4 is stored at 0x80090000 -
        // 19516 on both paths.
        if (c.V0 == 0U)
        {
            mem.WriteU16(c.V1 - 19516, (ushort)(c.A0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh( 4,  c.V1 - 19516, c.A0);
        }
        else
        {
            mem.WriteU16(c.V1 - 19516, (ushort)(c.A0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh( 4,  c.V1 - 19516, c.A0);
            c.V0 = mem.ReadU8(c.S1 + 6U);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            {
                var src = c.V0;
                c.V0 = (uint)((c.V0 < 1U) ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu( 2,  2,  1, c.V0,  src);
            }
            mem.WriteU8(c.S1 + 6U, (byte)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 6U, c.V0);
        }

        // The index was zeroed just above, so the lookup below reads entry 0 at 0x8007E57C.
        c.V0 = (uint)(short)mem.ReadU16(c.A1 - 19466);
        if (Pgxp.CpuTracking) PgxpCpu.Lh( 2,  c.A1 - 19466, c.V0);
        c.V1 = mem.ReadU32(c.A2 - 19524);
        if (Pgxp.CpuTracking) PgxpCpu.Lw( 3,  c.A2 - 19524, c.V1);
        {
            var src = c.V0;
            c.V0 = (uint)((int)c.V0 << 1);
            if (Pgxp.CpuTracking) PgxpCpu.Sll( 2,  2,  1, c.V0,  src);
        }
        {
            var src = c.V0;
            var beta = c.V1;
            c.V0 = unchecked((uint)((int)c.V0 + (int)c.V1));
            if (Pgxp.CpuTracking) PgxpCpu.Add( 2,  2,  3, c.V0,  src,  beta);
        }
        c.A0 = mem.ReadU8(c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
        c.V1 = 0x80090000U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui( 3, c.V1);
        mem.WriteU16(c.V1 - 19532, (ushort)(c.A0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh( 4,  c.V1 - 19532, c.A0);
        c.V1 = mem.ReadU8(c.V0 + 1U);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.A0 = mem.ReadU32(c.S1 + 116U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw( 4,  c.S1 + 116U, c.A0);
        c.V0 = 0x80090000U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui( 2, c.V0);
        mem.WriteU16(c.V0 - 19518, (ushort)(c.V1));
        if (Pgxp.CpuTracking) PgxpCpu.Sh( 3,  c.V0 - 19518, c.V1);
        {
            var src = c.A0;
            c.V0 = (unchecked(c.A0 & 256U));
            if (Pgxp.CpuTracking) PgxpCpu.Andi( 2,  4,  256, c.V0,  src);
        }
        // With bit 8 clear, word | 16384 reaches func_80108974 only in V0 and is not stored; with
        // bit 8 set, it is also written to S1+116.
        if (c.V0 == 0U)
        {
            {
                var src = c.A0;
                c.V0 = (unchecked(c.A0 | 16384U));
                if (Pgxp.CpuTracking) PgxpCpu.Ori( 2,  4,  16384, c.V0,  src);
            }
            func_80108974(c, m);
            return;
        }

        {
            var src = c.A0;
            c.V0 = (unchecked(c.A0 | 16384U));
            if (Pgxp.CpuTracking) PgxpCpu.Ori( 2,  4,  16384, c.V0,  src);
        }
        mem.WriteU32(c.S1 + 116U, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw( 2,  c.S1 + 116U, c.V0);
        func_80108974(c, m);
    }
}
