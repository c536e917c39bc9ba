/*
 * Three routines emulate machine code that sets up and steps a record addressed by A0, reading and
 * writing through PSMemory and a byte table at 0x801198FC (0x80120000 - 0x6704). func_8011787C
 * fills in the record's starting fields. func_801178E0 compares a global word at 0x8005A808 with
 * the record word at 0x58, in units of 256. When the two are closer than 0x70 units, it sets byte
 * 0x5 to 0xB and a signed speed of 0xC000 at 0x60. func_80117980 counts down the halfword at 0x56
 * and adds to or clamps the speed at 0x60. Each `if (Pgxp.CpuTracking)` call repeats the operation
 * just before it for PGXP tracking, using MIPS register numbers (2 = V0, 3 = V1, 5 = A1).
 */
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

using Recompiled;



namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage8 {

    /// <summary>
    /// Writes fixed starting values into the record at A0. Fields 0x88 and 0x90 are copied from
    /// bytes 0 and 1 of the 0x801198FC table. No values are read from the record.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8011787C(CpuContext c, IMemory m) {
        var e = (PSMemory)m;
        // Halfword stores keep only the low 16 bits, so 0x12 and 0x14 get 0xFFF0 (-16 as signed)
        // and 0x16 and 0x18 get 0x20 (32).
        c.V0 = 0xFFFFFFF0;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        e.WriteU16(c.A0 + 0x12, (ushort)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 0x12, c.V0);
        e.WriteU16(c.A0 + 0x14, (ushort)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 0x14, c.V0);
        c.V0 = 0x20;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        e.WriteU16(c.A0 + 0x16, (ushort)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 0x16, c.V0);
        e.WriteU16(c.A0 + 0x18, (ushort)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 0x18, c.V0);
        c.V0 = 0x1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        e.WriteU8(c.A0 + 0x2, (byte)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 0x2, c.V0);
        c.V0 = 0xA;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        e.WriteU8(c.A0 + 0x5, (byte)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 0x5, c.V0);
        // The read below uses V0 - 0x6704, which is the table base 0x801198FC, before V0 itself is
        // moved to that base. Both addresses refer to the same byte.
        c.V0 = 0x80120000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        e.WriteU32(c.A0 + 0x60, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 0x60, 0u);
        e.WriteU32(c.A0 + 0x64, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 0x64, 0u);
        e.WriteU16(c.A0 + 0x56, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.A0 + 0x56, 0u);
        e.WriteU32(c.A0 + 0x84, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 0x84, 0u);
        c.V1 = e.ReadU8(c.V0 - 0x6704);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        {
            uint __src = c.V0;
            c.V0 = c.V0 - 0x6704;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-0x6704), c.V0, __src);
        }
        e.WriteU32(c.A0 + 0x8C, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 0x8C, 0u);
        // Table byte 0 is zero-extended into the word at 0x88, with 0x8C cleared beside it. Byte 1
        // (read next) goes to 0x90.
        e.WriteU32(c.A0 + 0x88, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 + 0x88, c.V1);
        c.V1 = e.ReadU8(c.V0 + 0x1);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        // V0 is reused after the table reads, so the flags word at 0x94 starts as exactly 0x40.
        c.V0 = 0x40;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        e.WriteU32(c.A0 + 0x94, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 0x94, c.V0);
        e.WriteU32(c.A0 + 0xAC, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 0xAC, 0u);
        e.WriteU32(c.A0 + 0x90, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 + 0x90, c.V1);
        return;
    }


    /// <summary>
    /// Sets byte 0x6 from the sign of (global word at 0x8005A808)/256 - (record word 0x58)/256.
    /// When the absolute difference is below 0x70, it also writes byte 0x5, 0x84, 0x88/0x90 (from
    /// table bytes 0x36/0x37) and a speed of ±0xC000 at 0x60.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801178E0(CpuContext c, IMemory m) {
        var e = (PSMemory)m;
        c.V0 = 0x80060000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V1 = e.ReadU32(c.V0 - 0x57F8);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 - 0x57F8, c.V1);
        // Adding 0xFF to negative values before the arithmetic shift makes the divide by 256 round
        // toward zero. For example, -0x180 becomes -0x81, which shifts to -1, while a plain shift
        // gives -2.
        if (unchecked((int)(c.V1)) < 0) {
            uint __src = c.V1;
            c.V1 = c.V1 + 0xFF;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)0xFF, c.V1, __src);
        }
        c.V0 = e.ReadU32(c.A0 + 0x58);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 0x58, c.V0);
        // V1 is shifted in both branches. Only the else branch biases V0 for the same
        // round-toward-zero divide, completed by the shift below.
        if (unchecked((int)(c.V0)) >= 0) {
            uint __src = c.V1;
            c.V1 = unchecked((uint)((int)c.V1 >> 8));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, __src);
        } else {
            uint __src = c.V1;
            c.V1 = unchecked((uint)((int)c.V1 >> 8));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, __src);
            uint __src2 = c.V0;
            c.V0 = c.V0 + 0xFF;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)0xFF, c.V0, __src2);
        }
        {
            uint __src = c.V0;
            c.V0 = unchecked((uint)((int)c.V0 >> 8));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, __src);
        }
        {
            uint __lhs = c.V1;
            uint __rhs = c.V0;
            // A1 is the signed difference in 256-unit steps. For example, a global of 0x5000 and a
            // record value of 0x8000 give 0x50 - 0x80 = -0x30.
            c.A1 = __lhs - __rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 3, 2, c.A1, __lhs, __rhs);
        }
        // Byte 0x6 always ends as 0 for a non-negative difference and 1 for a negative one. The
        // else branch first stores 0 and then overwrites it with 1.
        if (unchecked((int)(c.A1)) >= 0) {
            e.WriteU8(c.A0 + 0x6, 0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 0x6, 0u);
        } else {
            e.WriteU8(c.A0 + 0x6, 0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 0x6, 0u);
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            e.WriteU8(c.A0 + 0x6, (byte)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 0x6, c.V0);
            uint __src = c.A1;
            // Bitwise NOT plus one is two's-complement negation, so A1 becomes the absolute
            // difference (0x30 in the example).
            c.V0 = ~(0 | __src);
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 0, 5, c.V0, 0u, __src);
            uint __src2 = c.V0;
            c.A1 = c.V0 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 2, (short)1, c.A1, __src2);
        }
        {
            uint __src = c.A1;
            // The comparison is signed against 0x70 (112). Only differences closer than that
            // change the record further.
            c.V0 = unchecked((int)c.A1) < 0x70 ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, (short)0x70, c.V0, __src);
        }
        // Out of range, V0 receives 0xB only as a register value, and nothing else in the record
        // is written.
        if (c.V0 == 0) {
            c.V0 = 0xB;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        } else {
            c.V0 = 0xB;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            e.WriteU8(c.A0 + 0x5, (byte)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 0x5, c.V0);
            c.V0 = 0x1B;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            e.WriteU32(c.A0 + 0x84, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 0x84, c.V0);
            c.V0 = 0x80120000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint __src = c.V0;
            c.V0 = c.V0 - 0x6704;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-0x6704), c.V0, __src);
            c.V1 = e.ReadU8(c.V0 + 0x36);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            e.WriteU32(c.A0 + 0x8C, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 0x8C, 0u);
            e.WriteU32(c.A0 + 0x88, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 + 0x88, c.V1);
            c.V0 = e.ReadU8(c.V0 + 0x37);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            c.V1 = e.ReadU8(c.A0 + 0x6);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            // The speed stored at 0x60 is 0xC000 when byte 0x6 is 1, and 0xFFFF4000 (-0xC000) when
            // it is 0. In the example, 0x6 is 1, so 0x60 gets 0xC000.
            c.A1 = 0 | 0xC000u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 0, (ushort)0xC000, c.A1, 0u);
            if (c.V1 != 0) {
                e.WriteU32(c.A0 + 0x90, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 0x90, c.V0);
            } else {
                e.WriteU32(c.A0 + 0x90, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 0x90, c.V0);
                c.A1 = 0xFFFF0000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                uint __src2 = c.A1;
                c.A1 = c.A1 | 0x4000;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, (ushort)0x4000, c.A1, __src2);
            }
            e.WriteU32(c.A0 + 0x60, c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.A0 + 0x60, c.A1);
        }
        return;
    }


    /// <summary>
    /// Decrements the counter at 0x56 once per call. At 13 it reloads 0x84, 0x5C, 0x88 and 0x90. At
    /// 0 it restarts the count at 14, sets byte 0x5 to 0xD and returns. At 1 through 12 it applies
    /// ±0x8000 to the speed at 0x60, with the magnitude capped at 0x60000.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80117980(CpuContext c, IMemory m) {
        var e = (PSMemory)m;
        // The counter is read zero-extended and written back as 16 bits, so a stored 0 wraps to
        // 0xFFFF. That value fails the later below-13 test, so no speed change happens.
        c.V0 = e.ReadU16(c.A0 + 0x56);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 + 0x56, c.V0);
        c.A1 = 0xD;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        {
            uint __src = c.V0;
            c.V0 = c.V0 - 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-1), c.V0, __src);
        }
        e.WriteU16(c.A0 + 0x56, (ushort)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 0x56, c.V0);
        {
            uint __src = c.V0;
            c.V0 = c.V0 & 0xFFFF;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)0xFFFF, c.V0, __src);
        }
        // Reaching exactly 13 writes 0x1D to 0x84, adds 0x1400 to 0x5C and copies table bytes
        // 0x3A/0x3B into 0x88/0x90. Execution then continues to the checks below, where 13 is too
        // large for the speed change.
        if (c.V0 != c.A1) {
            c.V1 = 0x1D;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        } else {
            c.V1 = 0x1D;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            c.V0 = e.ReadU32(c.A0 + 0x5C);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 0x5C, c.V0);
            e.WriteU32(c.A0 + 0x84, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 + 0x84, c.V1);
            uint __src = c.V0;
            c.V0 = c.V0 + 0x1400;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)0x1400, c.V0, __src);
            e.WriteU32(c.A0 + 0x5C, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 0x5C, c.V0);
            c.V0 = 0x80120000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint __src2 = c.V0;
            c.V0 = c.V0 - 0x6704;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-0x6704), c.V0, __src2);
            c.V1 = e.ReadU8(c.V0 + 0x3A);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            e.WriteU32(c.A0 + 0x8C, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 0x8C, 0u);
            e.WriteU32(c.A0 + 0x88, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 + 0x88, c.V1);
            c.V0 = e.ReadU8(c.V0 + 0x3B);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            e.WriteU32(c.A0 + 0x90, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 0x90, c.V0);
        }
        // Counter 0 restarts the count at 14 and stores A1 (still 0xD from the start) into byte
        // 0x5. It returns before any speed change.
        c.V0 = e.ReadU16(c.A0 + 0x56);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 + 0x56, c.V0);
        if (c.V0 != 0) {
            uint __src = c.V0;
            // The comparison is unsigned, so only counts 1 through 12 reach the speed update. The
            // test at the next `if` uses this result.
            c.V0 = c.V0 < 0xD ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)0xD, c.V0, __src);
        } else {
            uint __src = c.V0;
            c.V0 = c.V0 < 0xD ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)0xD, c.V0, __src);
            c.V0 = 0xE;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            e.WriteU16(c.A0 + 0x56, (ushort)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 0x56, c.V0);
            e.WriteU8(c.A0 + 0x5, (byte)(c.A1));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 0x5, c.A1);
            return;
        }
        if (c.V0 != 0) {
            c.V0 = e.ReadU32(c.A0 + 0x94);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 0x94, c.V0);
            {
                uint __src = c.V0;
                // If bit 0x4 of the flags at 0x94 is set, the speed at 0x60 is negated. The mask
                // 0xFFFFFFDB then clears bits 0x4 and 0x20, so each set flag causes one reversal.
                c.V0 = c.V0 & 0x4;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)0x4, c.V0, __src);
            }
            if (c.V0 == 0) {
                c.V1 = 0xFFFFFFDB;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            } else {
                c.V1 = 0xFFFFFFDB;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                c.V0 = e.ReadU32(c.A0 + 0x60);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 0x60, c.V0);
                uint __src = c.V0;
                c.V0 = ~(0 | __src);
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 0, 2, c.V0, 0u, __src);
                uint __src2 = c.V0;
                c.V0 = c.V0 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, __src2);
                e.WriteU32(c.A0 + 0x60, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 0x60, c.V0);
                c.V0 = e.ReadU32(c.A0 + 0x94);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 0x94, c.V0);
                uint __lhs = c.V0;
                uint __rhs = c.V1;
                c.V0 = __lhs & __rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, __lhs, __rhs);
                e.WriteU32(c.A0 + 0x94, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 0x94, c.V0);
            }
            c.V1 = e.ReadU8(c.A0 + 0x6);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 0x1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // The step is -0x8000 (0xFFFF8000) when byte 0x6 is 1, and +0x8000 otherwise.
            if (c.V1 != c.V0) {
                c.A1 = 0 | 0x8000u;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 0, (ushort)0x8000, c.A1, 0u);
            } else {
                c.A1 = 0 | 0x8000u;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 0, (ushort)0x8000, c.A1, 0u);
                c.A1 = 0xFFFF8000;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            }
            c.V0 = e.ReadU32(c.A0 + 0x60);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 0x60, c.V0);
            {
                uint __lhs = c.A1;
                uint __rhs = c.V0;
                // A1 keeps the signed sum. V1 becomes its absolute value in the negative branch
                // below.
                c.V1 = __lhs + __rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 5, 2, c.V1, __lhs, __rhs);
            }
            if (unchecked((int)(c.V1)) >= 0) {
                c.A1 = c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 3, c.A1);
            } else {
                c.A1 = c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 3, c.A1);
                uint __src = c.V1;
                c.V0 = ~(0 | __src);
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 0, 3, c.V0, 0u, __src);
                uint __src2 = c.V0;
                c.V1 = c.V0 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)1, c.V1, __src2);
            }
            c.V0 = 0x60000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            {
                uint __lhs = c.V0;
                uint __rhs = c.V1;
                // The magnitude is clamped to 0x60000. For example, 0x5C000 + 0x8000 = 0x64000 is
                // cut to 0x60000.
                c.V0 = unchecked((int)__lhs) < unchecked((int)__rhs) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, __lhs, __rhs);
            }
            if (c.V0 != 0) {
                c.V1 = 0x60000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            }
            // The sign from A1 is put back on the clamped magnitude. A sum of -0x64000 is stored
            // as -0x60000 (0xFFFA0000), while non-negative sums are stored as they are.
            if (unchecked((int)(c.A1)) >= 0) {
                uint __src = c.V1;
                c.V0 = ~(0 | __src);
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 0, 3, c.V0, 0u, __src);
            } else {
                uint __src = c.V1;
                c.V0 = ~(0 | __src);
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 0, 3, c.V0, 0u, __src);
                uint __src2 = c.V0;
                c.V1 = c.V0 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)1, c.V1, __src2);
            }
            e.WriteU32(c.A0 + 0x60, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 + 0x60, c.V1);
        }
        return;
    }

    }
}
