/*
 * Fills a block on the stack with halfwords and bytes taken from registers and from a halfword
 * read at S0, then passes control on through Dispatcher.Call. The first part uses bit 0 of the
 * byte at S0+2 to decide which of two coordinate groups goes into the slots at SP+24..34 and which
 * into SP+40..50, so setting the bit swaps the two groups. The second part splits the halfword at
 * S0 into two small indices using multiply-high and shift sequences. It scales each index by 32
 * and writes the results, and the results plus 31, as bytes at SP+28, 29, 36 and 37. When
 * Pgxp.CpuTracking is on, every register and memory step is mirrored into PgxpCpu using MIPS
 * register numbers.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage8
{
    /// <summary>
    /// Works entirely on the caller's CpuContext registers and memory. S0 points at the source
    /// record and SP at the block being filled. S1, S4, S5, S6, FP and the stack words at SP+56 and
    /// SP+68 supply the coordinate inputs, and S2 and S3 are the multipliers. Nothing is returned;
    /// results stay in stack memory and in V0, V1, A0, T0, T1, HI and LO when the closing dispatch
    /// runs.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801039EC(CpuContext c, IMemory m)
    {
        // The cast needs a PSMemory; any other IMemory implementation makes it throw
        // InvalidCastException before anything is read or written.
        PSMemory pmem = (PSMemory)m;
        c.V1 = pmem.ReadU32(c.SP + 56);
        // PgxpCpu calls take MIPS register numbers (2 = V0, 3 = V1, 4 = A0, 8 = T0, 9 = T1, 17..22
        // = S1..S6, 30 = FP) so the tracker can follow each value alongside the plain result. When
        // tracking is off they are skipped and the plain results do not change.
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 56, c.V1);
        c.V0 = pmem.ReadU8(c.S0 + 2);
        // A byte load gets no tracker record here, so V0's tracked value is dropped instead.
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        uint lhs_0 = c.V1;
        uint rhs_0 = c.S5;
        // A0 = word − S5 is computed before the branch and used by both arms. uint subtraction
        // wraps, so 10 − 12 gives 0xFFFFFFFE, and WriteU16 later keeps its low halfword 0xFFFE,
        // the 16-bit form of −2.
        c.A0 = lhs_0 - rhs_0;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 3, 21, c.A0, lhs_0, rhs_0);
        uint lhs_1 = c.V0;
        c.V0 &= 1;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 1, c.V0, lhs_1);
        // Bit 0 of the byte at S0+2 picks the layout. When it is clear, SP+24 gets A0+T0+1 and
        // SP+32 gets A0, both paired with S4, while SP+40 gets V1+FP+1 and SP+48 gets V1, paired
        // with S1. When it is set, the same values go out with the two groups exchanged.
        if (c.V0 == 0)
        {
            // Both arms compute V1 = word − S6 the same way; only the order of the remaining steps
            // differs.
            uint lhs_2 = c.V1;
            uint rhs_2 = c.S6;
            c.V1 = lhs_2 - rhs_2;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 22, c.V1, lhs_2, rhs_2);
            // T0, the word at SP+68, is loaded in both arms and used only in the A0 + T0 sum.
            c.T0 = pmem.ReadU32(c.SP + 68);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 68, c.T0);
            // Each halfword store keeps the low 16 bits of its register. These six fill SP+26, 32,
            // 34, 42, 48 and 50, each slot sitting 2 bytes after SP+24, 32, 40 or 48 in an 8-byte
            // stride.
            pmem.WriteU16(c.SP + 26, (ushort)c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(20, c.SP + 26, c.S4);
            pmem.WriteU16(c.SP + 32, (ushort)c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.SP + 32, c.A0);
            pmem.WriteU16(c.SP + 34, (ushort)c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(20, c.SP + 34, c.S4);
            pmem.WriteU16(c.SP + 42, (ushort)c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 42, c.S1);
            pmem.WriteU16(c.SP + 48, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 48, c.V1);
            pmem.WriteU16(c.SP + 50, (ushort)c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 50, c.S1);
            uint lhs_7 = c.A0;
            uint rhs_7 = c.T0;
            // SP+24 = A0 + T0 + 1; for example, A0 = 40 and T0 = 16 gives 57.
            c.V0 = lhs_7 + rhs_7;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 8, c.V0, lhs_7, rhs_7);
            uint lhs_8 = c.V0;
            c.V0 += 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, lhs_8);
            pmem.WriteU16(c.SP + 24, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24, c.V0);
            uint lhs_9 = c.V1;
            uint rhs_9 = c.FP;
            // V1 + FP is left without its +1 here; the shared step after the if/else adds it and
            // stores it at SP+40.
            c.V0 = lhs_9 + rhs_9;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 30, c.V0, lhs_9, rhs_9);
        }
        else
        {
            uint lhs_3 = c.V1;
            uint rhs_3 = c.S6;
            c.V1 = lhs_3 - rhs_3;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 22, c.V1, lhs_3, rhs_3);
            uint lhs_4 = c.V1;
            uint rhs_4 = c.FP;
            // This arm finishes V1 + FP first, then increments it and stores it at SP+24.
            c.V0 = lhs_4 + rhs_4;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 30, c.V0, lhs_4, rhs_4);
            c.T0 = pmem.ReadU32(c.SP + 68);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 68, c.T0);
            uint lhs_5 = c.V0;
            c.V0 += 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, lhs_5);
            pmem.WriteU16(c.SP + 24, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24, c.V0);
            pmem.WriteU16(c.SP + 26, (ushort)c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 26, c.S1);
            pmem.WriteU16(c.SP + 32, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 32, c.V1);
            pmem.WriteU16(c.SP + 34, (ushort)c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 34, c.S1);
            pmem.WriteU16(c.SP + 42, (ushort)c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(20, c.SP + 42, c.S4);
            pmem.WriteU16(c.SP + 48, (ushort)c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.SP + 48, c.A0);
            pmem.WriteU16(c.SP + 50, (ushort)c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(20, c.SP + 50, c.S4);
            uint lhs_6 = c.A0;
            uint rhs_6 = c.T0;
            // This arm ends with A0 + T0, which the shared step turns into SP+40.
            c.V0 = lhs_6 + rhs_6;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 8, c.V0, lhs_6, rhs_6);
        }
        uint lhs_10 = c.V0;
        // Both arms share this step. V0 + 1 goes to SP+40, so SP+24 and SP+40 each receive one of
        // A0+T0+1 and V1+FP+1, in the order bit 0 chose.
        c.V0 += 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, lhs_10);
        pmem.WriteU16(c.SP + 40, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 40, c.V0);
        // The halfword at S0 is read afresh before each of the five computations that follow, and
        // each begins with the same split.
        c.A0 = pmem.ReadU16(c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S0, c.A0);
        uint lhs_11 = c.A0;
        uint rhs_11 = c.S2;
        {
            // Unsigned 64-bit product of the halfword and S2. Only the high word HI is used next,
            // so q = HI >> 4 is the halfword times S2 divided by 2^36, rounded down.
            ulong mult_11 = (ulong)lhs_11 * (ulong)rhs_11;
            c.LO = (uint)mult_11;
            c.HI = (uint)(mult_11 >> 32);
        }
        if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 18, c.HI, c.LO, lhs_11, rhs_11, false);
        c.V1 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
        uint lhs_12 = c.V1;
        c.V1 >>= 4;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 4, c.V1, lhs_12);
        uint lhs_13 = c.V1;
        // Builds 49·q from shifts and adds: (q << 1) + q = 3q, then << 4 = 48q, then + q = 49q.
        c.V0 = lhs_13 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, lhs_13);
        uint lhs_14 = c.V0;
        uint rhs_14 = c.V1;
        c.V0 = lhs_14 + rhs_14;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs_14, rhs_14);
        uint lhs_15 = c.V0;
        c.V0 <<= 4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, lhs_15);
        uint lhs_16 = c.V0;
        uint rhs_16 = c.V1;
        c.V0 = lhs_16 + rhs_16;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs_16, rhs_16);
        uint lhs_17 = c.A0;
        uint rhs_17 = c.V0;
        // r = halfword − 49·q, cut to 16 bits. If q comes out as 2 for a halfword of 100, r = 100
        // − 98 = 2.
        c.A0 = lhs_17 - rhs_17;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, lhs_17, rhs_17);
        uint lhs_18 = c.A0;
        c.A0 &= 0xffff;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, 0xffff, c.A0, lhs_18);
        uint lhs_19 = c.A0;
        uint rhs_19 = c.S3;
        {
            // Second multiply-high, by S3, on r; its high word h feeds the step that forms t.
            ulong mult_19 = (ulong)lhs_19 * (ulong)rhs_19;
            c.LO = (uint)mult_19;
            c.HI = (uint)(mult_19 >> 32);
        }
        if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 19, c.HI, c.LO, lhs_19, rhs_19, false);
        c.V1 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
        uint lhs_20 = c.A0;
        uint rhs_20 = c.V1;
        c.V0 = lhs_20 - rhs_20;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 4, 3, c.V0, lhs_20, rhs_20);
        uint lhs_21 = c.V0;
        c.V0 >>= 1;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 1, c.V0, lhs_21);
        uint lhs_22 = c.V1;
        uint rhs_22 = c.V0;
        // h + (r − h) / 2 equals ⌊(r + h) / 2⌋ when r ≥ h without ever forming r + h, so no 32-bit
        // overflow can occur. The >> 2 that follows then gives t.
        c.V1 = lhs_22 + rhs_22;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs_22, rhs_22);
        uint lhs_23 = c.V1;
        c.V1 >>= 2;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 2, c.V1, lhs_23);
        uint lhs_24 = c.V1;
        // (t << 3) − t = 7t, so A0 becomes r − 7t; with r = 20 and t = 2 that is 6.
        c.V0 = lhs_24 << 3;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 3, c.V0, lhs_24);
        uint lhs_25 = c.V0;
        uint rhs_25 = c.V1;
        c.V0 = lhs_25 - rhs_25;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs_25, rhs_25);
        uint lhs_26 = c.A0;
        uint rhs_26 = c.V0;
        c.A0 = lhs_26 - rhs_26;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, lhs_26, rhs_26);
        uint lhs_27 = c.A0;
        c.A0 &= 0xffff;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, 0xffff, c.A0, lhs_27);
        uint lhs_28 = c.A0;
        // The value is scaled by 32 and stored as one byte at SP+28. WriteU8 keeps only the low 8
        // bits, so 6 gives 192 while 8 would wrap to 0.
        c.A0 <<= 5;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 5, c.A0, lhs_28);
        pmem.WriteU8(c.SP + 28, (byte)c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 28, c.A0);
        // Repeats the split by 49 using V1 and T1 in place of A0 and V1. This time the result kept
        // is t itself rather than r − 7t.
        c.V1 = pmem.ReadU16(c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0, c.V1);
        uint lhs_29 = c.V1;
        uint rhs_29 = c.S2;
        {
            ulong mult_29 = (ulong)lhs_29 * (ulong)rhs_29;
            c.LO = (uint)mult_29;
            c.HI = (uint)(mult_29 >> 32);
        }
        if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 18, c.HI, c.LO, lhs_29, rhs_29, false);
        c.T1 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(9, c.T1, c.HI);
        uint lhs_30 = c.T1;
        c.A0 = c.T1 >> 4;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 9, 4, c.A0, lhs_30);
        uint lhs_31 = c.A0;
        c.V0 = lhs_31 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 1, c.V0, lhs_31);
        uint lhs_32 = c.V0;
        uint rhs_32 = c.A0;
        c.V0 = lhs_32 + rhs_32;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, lhs_32, rhs_32);
        uint lhs_33 = c.V0;
        c.V0 <<= 4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, lhs_33);
        uint lhs_34 = c.V0;
        uint rhs_34 = c.A0;
        c.V0 = lhs_34 + rhs_34;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, lhs_34, rhs_34);
        uint lhs_35 = c.V1;
        uint rhs_35 = c.V0;
        c.V1 = lhs_35 - rhs_35;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, lhs_35, rhs_35);
        uint lhs_36 = c.V1;
        c.V1 &= 0xffff;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 0xffff, c.V1, lhs_36);
        uint lhs_37 = c.V1;
        uint rhs_37 = c.S3;
        {
            ulong mult_37 = (ulong)lhs_37 * (ulong)rhs_37;
            c.LO = (uint)mult_37;
            c.HI = (uint)(mult_37 >> 32);
        }
        if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 19, c.HI, c.LO, lhs_37, rhs_37, false);
        c.V0 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(2, c.V0, c.HI);
        uint lhs_38 = c.V1;
        uint rhs_38 = c.V0;
        c.V1 = lhs_38 - rhs_38;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, lhs_38, rhs_38);
        uint lhs_39 = c.V1;
        c.V1 >>= 1;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 1, c.V1, lhs_39);
        uint lhs_40 = c.V0;
        uint rhs_40 = c.V1;
        c.V0 = lhs_40 + rhs_40;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs_40, rhs_40);
        uint lhs_41 = c.V0;
        c.V0 >>= 2;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 2, c.V0, lhs_41);
        uint lhs_42 = c.V0;
        // t·32 goes to SP+29; with r = 20 and t = 2 it is 64.
        c.V0 &= 0xffff;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0xffff, c.V0, lhs_42);
        uint lhs_43 = c.V0;
        c.V0 <<= 5;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, lhs_43);
        pmem.WriteU8(c.SP + 29, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 29, c.V0);
        // Third repeat, the same as the SP+28 computation up to the final + 31.
        c.A0 = pmem.ReadU16(c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S0, c.A0);
        uint lhs_44 = c.A0;
        uint rhs_44 = c.S2;
        {
            ulong mult_44 = (ulong)lhs_44 * (ulong)rhs_44;
            c.LO = (uint)mult_44;
            c.HI = (uint)(mult_44 >> 32);
        }
        if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 18, c.HI, c.LO, lhs_44, rhs_44, false);
        c.V1 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
        uint lhs_45 = c.V1;
        c.V1 >>= 4;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 4, c.V1, lhs_45);
        uint lhs_46 = c.V1;
        c.V0 = lhs_46 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, lhs_46);
        uint lhs_47 = c.V0;
        uint rhs_47 = c.V1;
        c.V0 = lhs_47 + rhs_47;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs_47, rhs_47);
        uint lhs_48 = c.V0;
        c.V0 <<= 4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, lhs_48);
        uint lhs_49 = c.V0;
        uint rhs_49 = c.V1;
        c.V0 = lhs_49 + rhs_49;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs_49, rhs_49);
        uint lhs_50 = c.A0;
        uint rhs_50 = c.V0;
        c.A0 = lhs_50 - rhs_50;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, lhs_50, rhs_50);
        uint lhs_51 = c.A0;
        c.A0 &= 0xffff;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, 0xffff, c.A0, lhs_51);
        uint lhs_52 = c.A0;
        uint rhs_52 = c.S3;
        {
            ulong mult_52 = (ulong)lhs_52 * (ulong)rhs_52;
            c.LO = (uint)mult_52;
            c.HI = (uint)(mult_52 >> 32);
        }
        if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 19, c.HI, c.LO, lhs_52, rhs_52, false);
        c.V1 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
        uint lhs_53 = c.A0;
        uint rhs_53 = c.V1;
        c.V0 = lhs_53 - rhs_53;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 4, 3, c.V0, lhs_53, rhs_53);
        uint lhs_54 = c.V0;
        c.V0 >>= 1;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 1, c.V0, lhs_54);
        uint lhs_55 = c.V1;
        uint rhs_55 = c.V0;
        c.V1 = lhs_55 + rhs_55;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs_55, rhs_55);
        uint lhs_56 = c.V1;
        c.V1 >>= 2;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 2, c.V1, lhs_56);
        uint lhs_57 = c.V1;
        c.V0 = lhs_57 << 3;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 3, c.V0, lhs_57);
        uint lhs_58 = c.V0;
        uint rhs_58 = c.V1;
        c.V0 = lhs_58 - rhs_58;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs_58, rhs_58);
        uint lhs_59 = c.A0;
        uint rhs_59 = c.V0;
        c.A0 = lhs_59 - rhs_59;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, lhs_59, rhs_59);
        uint lhs_60 = c.A0;
        c.A0 &= 0xffff;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, 0xffff, c.A0, lhs_60);
        uint lhs_61 = c.A0;
        c.A0 <<= 5;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 5, c.A0, lhs_61);
        uint lhs_62 = c.A0;
        // The +31 makes SP+36 the far edge of the 32-wide step whose near edge went to SP+28, so
        // 192 becomes 223.
        c.A0 += 31;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 31, c.A0, lhs_62);
        pmem.WriteU8(c.SP + 36, (byte)c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 36, c.A0);
        // Fourth repeat, the same as SP+29 plus 31, so SP+37 = t·32 + 31.
        c.V1 = pmem.ReadU16(c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0, c.V1);
        uint lhs_63 = c.V1;
        uint rhs_63 = c.S2;
        {
            ulong mult_63 = (ulong)lhs_63 * (ulong)rhs_63;
            c.LO = (uint)mult_63;
            c.HI = (uint)(mult_63 >> 32);
        }
        if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 18, c.HI, c.LO, lhs_63, rhs_63, false);
        c.T1 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(9, c.T1, c.HI);
        uint lhs_64 = c.T1;
        c.A0 = c.T1 >> 4;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 9, 4, c.A0, lhs_64);
        uint lhs_65 = c.A0;
        c.V0 = lhs_65 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 1, c.V0, lhs_65);
        uint lhs_66 = c.V0;
        uint rhs_66 = c.A0;
        c.V0 = lhs_66 + rhs_66;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, lhs_66, rhs_66);
        uint lhs_67 = c.V0;
        c.V0 <<= 4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, lhs_67);
        uint lhs_68 = c.V0;
        uint rhs_68 = c.A0;
        c.V0 = lhs_68 + rhs_68;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, lhs_68, rhs_68);
        uint lhs_69 = c.V1;
        uint rhs_69 = c.V0;
        c.V1 = lhs_69 - rhs_69;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, lhs_69, rhs_69);
        uint lhs_70 = c.V1;
        c.V1 &= 0xffff;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 0xffff, c.V1, lhs_70);
        uint lhs_71 = c.V1;
        uint rhs_71 = c.S3;
        {
            ulong mult_71 = (ulong)lhs_71 * (ulong)rhs_71;
            c.LO = (uint)mult_71;
            c.HI = (uint)(mult_71 >> 32);
        }
        if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 19, c.HI, c.LO, lhs_71, rhs_71, false);
        c.V0 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(2, c.V0, c.HI);
        uint lhs_72 = c.V1;
        uint rhs_72 = c.V0;
        c.V1 = lhs_72 - rhs_72;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, lhs_72, rhs_72);
        uint lhs_73 = c.V1;
        c.V1 >>= 1;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 1, c.V1, lhs_73);
        uint lhs_74 = c.V0;
        uint rhs_74 = c.V1;
        c.V0 = lhs_74 + rhs_74;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs_74, rhs_74);
        uint lhs_75 = c.V0;
        c.V0 >>= 2;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 2, c.V0, lhs_75);
        uint lhs_76 = c.V0;
        c.V0 &= 0xffff;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0xffff, c.V0, lhs_76);
        uint lhs_77 = c.V0;
        c.V0 <<= 5;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, lhs_77);
        uint lhs_78 = c.V0;
        c.V0 += 31;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 31, c.V0, lhs_78);
        pmem.WriteU8(c.SP + 37, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 37, c.V0);
        // This last split stops early. When control moves on, V1 = halfword − 49·q without the
        // 16-bit mask, A0 = q, V0 = 49·q and T1 holds the raw high word.
        c.V1 = pmem.ReadU16(c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0, c.V1);
        uint lhs_79 = c.V1;
        uint rhs_79 = c.S2;
        {
            ulong mult_79 = (ulong)lhs_79 * (ulong)rhs_79;
            c.LO = (uint)mult_79;
            c.HI = (uint)(mult_79 >> 32);
        }
        if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 18, c.HI, c.LO, lhs_79, rhs_79, false);
        c.T1 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(9, c.T1, c.HI);
        uint lhs_80 = c.T1;
        c.A0 = c.T1 >> 4;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 9, 4, c.A0, lhs_80);
        uint lhs_81 = c.A0;
        c.V0 = lhs_81 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 1, c.V0, lhs_81);
        uint lhs_82 = c.V0;
        uint rhs_82 = c.A0;
        c.V0 = lhs_82 + rhs_82;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, lhs_82, rhs_82);
        uint lhs_83 = c.V0;
        c.V0 <<= 4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, lhs_83);
        uint lhs_84 = c.V0;
        uint rhs_84 = c.A0;
        c.V0 = lhs_84 + rhs_84;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, lhs_84, rhs_84);
        uint lhs_85 = c.V1;
        uint rhs_85 = c.V0;
        c.V1 = lhs_85 - rhs_85;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, lhs_85, rhs_85);
        // Control continues at 0x80103B9C through the dispatcher, with the context as this method
        // leaves it; nothing runs here after the call returns.
        Dispatcher.Call(c, m, 0x80103B9C);
    }
}
