/*
 * MIPS-style routines that work on a structure whose address arrives in A0, reading and writing
 * PSMemory through the CpuContext registers; each guarded PgxpCpu call keeps PGXP tracking in step
 * with the register or memory change beside it when CPU tracking is on. The first routine copies
 * two 6-byte tables into a stack frame and then fills three bytes at a fixed address. When a
 * halfword flag is zero, it picks one entry from each table using a global counter divided by 8
 * and reduced modulo 6; otherwise it writes fixed values. Three of the five routines increment the
 * halfword at offset 86 of the structure. The other two reset bytes 2 to 5, and one of them also
 * zeroes offsets 116 and 86.
 */
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;
public static partial class CastlevaniaChronicles_stage8
{
    /// <summary>
    /// Fills bytes 16, 17 and 18 past 0x80119A50, either from two stack-copied tables indexed by a
    /// counter or from constants, then increments the structure's halfword at offset 86.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80104544(CpuContext c, IMemory m)
    {
        // Every access below goes through this PSMemory view; the cast throws InvalidCastException
        // if m is some other IMemory.
        PSMemory e = (PSMemory)m;
        uint spBefore;
        uint firstTableHi;
        uint secondTableHi;
        uint spNoFlag;
        uint spFlag;
        uint colorBaseFlag;
        spBefore = c.SP;
        // The 16-byte frame holds the first table at SP..SP+5 and the second at SP+8..SP+13, and
        // is released at the end.
        c.SP = c.SP - 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-16), c.SP, spBefore);
            // A0 is overwritten with the scaled counter in the flag-zero branch, so the structure
            // address is kept in A3 for the final counter update.
            c.A3 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 4, c.A3);
            c.V0 = 2148532224u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            firstTableHi = c.V0;
        c.T3 = c.V0 + 532u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 2, (short)532, c.T3, firstTableHi);
            // The left/right pair loads bytes 0..3 of the table at 0x80100214 even if unaligned,
            // and the next two loads take bytes 4 and 5; their sign extension is harmless because
            // only the low byte is stored.
            c.T0 = e.ReadWordLeft(c.T0, c.T3 + 3u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
        c.T0 = e.ReadWordRight(c.T0, c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
        c.T1 = (uint)(sbyte)e.ReadU8(c.T3 + 4u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
        c.T2 = (uint)(sbyte)e.ReadU8(c.T3 + 5u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
        e.WriteWordLeft(c.SP + 3u, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 3u, c.T0);
        e.WriteWordRight(c.SP, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP, c.T0);
        e.WriteU8(c.SP + 4u, (byte)c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 4u, c.T1);
        e.WriteU8(c.SP + 5u, (byte)c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 5u, c.T2);
        // The same 6-byte copy is repeated for the table at 0x8010021C, landing at SP+8.
        c.V0 = 2148532224u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            secondTableHi = c.V0;
        c.T3 = c.V0 + 540u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 2, (short)540, c.T3, secondTableHi);
            c.T0 = e.ReadWordLeft(c.T0, c.T3 + 3u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
        c.T0 = e.ReadWordRight(c.T0, c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
        c.T1 = (uint)(sbyte)e.ReadU8(c.T3 + 4u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
        c.T2 = (uint)(sbyte)e.ReadU8(c.T3 + 5u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
        e.WriteWordLeft(c.SP + 11u, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 11u, c.T0);
        e.WriteWordRight(c.SP + 8u, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 8u, c.T0);
        e.WriteU8(c.SP + 12u, (byte)c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 12u, c.T1);
        e.WriteU8(c.SP + 13u, (byte)c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 13u, c.T2);
        c.V0 = 2147876864u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // The halfword at 0x8005931C selects the branch; only zero versus non-zero matters, so the
        // missing sign extension has no effect.
        uint address = c.V0 - 27876u;
        c.V0 = e.ReadU16(address);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address, c.V0);
        if (c.V0 == 0u)
        {
            spNoFlag = c.SP;
            c.A2 = c.SP + 8u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)8, c.A2, spNoFlag);
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // A signed counter word is read from 0x800592F8.
            c.A1 = e.ReadU32(c.V0 - 27912u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 - 27912u, c.A1);
            uint timerNegative;
            // Adding 7 to a negative value before the shift by 3 makes the division truncate
            // toward zero: -9 becomes -2, and -2 >> 3 gives -1 instead of -2.
            if ((int)c.A1 >= 0)
            {
                c.V0 = 715784192u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
            else 
            {
                c.V0 = 715784192u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                timerNegative = c.A1;
                c.A1 = c.A1 + 7u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)7, c.A1, timerNegative);
            }
            uint magicHi;
            magicHi = c.V0;
            // 0x2AAAAAAB is about 2^32/6, so the high word of the product is the counter/8 value
            // divided by 6, rounded down for non-negative input.
            c.V0 = c.V0 | 43691u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)43691, c.V0, magicHi);
            uint timerRaw;
            timerRaw = c.A1;
            c.A0 = (uint)((int)c.A1 >> 3);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 5, 3, c.A0, timerRaw);
            uint multiplicand;
            uint multiplier;
            multiplicand = c.A0;
            multiplier = c.V0;
            long product = (long)(int)multiplicand * (long)(int)multiplier;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 2, c.HI, c.LO, multiplicand, multiplier, true);
            c.V1 = 2148663296u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            uint colorBase;
            colorBase = c.V1;
            c.V1 = c.V1 - 26032u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)-26032), c.V1, colorBase);
            c.V0 = 128u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // V1 is 0x80119A50, the base shared with the else branch; byte 16 gets 128 here.
            e.WriteU8(c.V1 + 16u, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 16u, c.V0);
            uint signSource;
            signSource = c.A1;
            // The sign bit taken from A1 has the same sign as A0. Subtracting it adds 1 to the
            // quotient when the dividend is negative, which makes the division by 6 truncate
            // toward zero.
            c.V0 = (uint)((int)c.A1 >> 31);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 5, 31, c.V0, signSource);
            c.T0 = c.HI;
            if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
            uint productHi;
            uint signBit;
            productHi = c.T0;
            signBit = c.V0;
            c.A1 = productHi - signBit;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 8, 2, c.A1, productHi, signBit);
            uint quotient;
            quotient = c.A1;
            // The remainder is computed as A0 - 6*q, with 6*q built as (q*2 + q)*2. For a counter
            // of 130: A0 = 16, q = 2, and the remainder is 4. For 100: A0 = 12, q = 2, and the
            // remainder is 0. Each entry therefore lasts 8 ticks, and the pattern repeats every
            // 48. A negative counter gives a remainder in -5..0.
            c.V0 = c.A1 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 1, c.V0, quotient);
            uint quotientTimesTwo;
            uint quotientOnce;
            quotientTimesTwo = c.V0;
            quotientOnce = c.A1;
            c.V0 = quotientTimesTwo + quotientOnce;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, quotientTimesTwo, quotientOnce);
            uint quotientTimesThree;
            quotientTimesThree = c.V0;
            c.V0 = c.V0 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, quotientTimesThree);
            uint dividend;
            uint quotientTimesSix;
            dividend = c.A0;
            quotientTimesSix = c.V0;
            c.A1 = dividend - quotientTimesSix;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 4, 2, c.A1, dividend, quotientTimesSix);
            uint stackBase;
            uint remainderOffset;
            stackBase = c.SP;
            remainderOffset = c.A1;
            c.V0 = stackBase + remainderOffset;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 29, 5, c.V0, stackBase, remainderOffset);
            // The first table's entry at the remainder becomes byte 17.
            c.V0 = e.ReadU8(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            e.WriteU8(c.V1 + 17u, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 17u, c.V0);
            uint secondBase;
            uint remainderIndex;
            secondBase = c.A2;
            remainderIndex = c.A1;
            c.V0 = secondBase + remainderIndex;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 6, 5, c.V0, secondBase, remainderIndex);
            // The second table's entry stays in V0 for the shared store to byte 18 after the
            // branch.
            c.V0 = e.ReadU8(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        }
        else 
        {
            // With a non-zero flag, bytes 16 and 17 get the fixed values 151 and 103, and 64 is
            // left in V0 for the shared store to byte 18.
            spFlag = c.SP;
            c.A2 = c.SP + 8u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)8, c.A2, spFlag);
            c.V1 = 2148663296u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            colorBaseFlag = c.V1;
            c.V1 = c.V1 - 26032u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)-26032), c.V1, colorBaseFlag);
            c.V0 = 151u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            e.WriteU8(c.V1 + 16u, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 16u, c.V0);
            c.V0 = 103u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            e.WriteU8(c.V1 + 17u, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 17u, c.V0);
            c.V0 = 64u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
        // Both branches arrive here with V1 at the same base and V0 holding the value for byte 18.
        e.WriteU8(c.V1 + 18u, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 18u, c.V0);
        // The counter at offset 86 of the structure passed in A0 wraps to 0 after 65535, because
        // the result is cast to ushort.
        c.V0 = e.ReadU16(c.A3 + 86u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A3 + 86u, c.V0);
        uint counterBefore;
        counterBefore = c.V0;
        c.V0 = c.V0 + 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, counterBefore);
        e.WriteU16(c.A3 + 86u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A3 + 86u, c.V0);
        uint spRestore;
        spRestore = c.SP;
        // This releases the frame, so the stack copies of the tables are discarded.
        c.SP = c.SP + 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)16, c.SP, spRestore);
        return;
    }
    /// <summary>
    /// Resets the structure at A0: byte 4 becomes 1 and bytes 2, 3 and 5 become 0. The word at 116
    /// and the counter at 86 are also zeroed, so later increments restart from 0.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80104658(CpuContext c, IMemory m)
    {
        PSMemory e = (PSMemory)m;
        c.V0 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        e.WriteU8(c.A0 + 4u, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 4u, c.V0);
        e.WriteU8(c.A0 + 3u, (byte)0u);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 3u, 0u);
        e.WriteU8(c.A0 + 2u, (byte)0u);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 2u, 0u);
        e.WriteU8(c.A0 + 5u, (byte)0u);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 5u, 0u);
        e.WriteU32(c.A0 + 116u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 116u, 0u);
        e.WriteU16(c.A0 + 86u, (ushort)0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.A0 + 86u, 0u);
        return;
    }
    /// <summary>
    /// Increments only the halfword counter at offset 86 of the structure at A0, wrapping 65535 to
    /// 0.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80104678(CpuContext c, IMemory m)
    {
        PSMemory e = (PSMemory)m;
        c.V0 = e.ReadU16(c.A0 + 86u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 + 86u, c.V0);
        uint counterBefore;
        counterBefore = c.V0;
        c.V0 = c.V0 + 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, counterBefore);
        e.WriteU16(c.A0 + 86u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 86u, c.V0);
        return;
    }
    /// <summary>
    /// Sets byte 4 to 1 and clears bytes 2, 3 and 5 of the structure at A0, like func_80104658, but
    /// leaves the word at 116 and the counter at 86 unchanged.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8010468C(CpuContext c, IMemory m)
    {
        PSMemory e = (PSMemory)m;
        c.V0 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        e.WriteU8(c.A0 + 4u, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 4u, c.V0);
        e.WriteU8(c.A0 + 3u, (byte)0u);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 3u, 0u);
        e.WriteU8(c.A0 + 2u, (byte)0u);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 2u, 0u);
        e.WriteU8(c.A0 + 5u, (byte)0u);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 5u, 0u);
        return;
    }
    /// <summary>
    /// Increments the halfword at offset 86 exactly as func_80104678 does, wrapping 65535 to 0.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_801046A4(CpuContext c, IMemory m)
    {
        PSMemory e = (PSMemory)m;
        c.V0 = e.ReadU16(c.A0 + 86u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 + 86u, c.V0);
        uint counterBefore;
        counterBefore = c.V0;
        c.V0 = c.V0 + 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, counterBefore);
        e.WriteU16(c.A0 + 86u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 86u, c.V0);
        return;
    }
}
