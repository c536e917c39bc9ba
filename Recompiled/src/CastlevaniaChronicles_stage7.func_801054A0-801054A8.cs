/*
 * Builds a parameter block at SP+16 and passes it to GsSortFlipSprite once and GsSortFastSprite
 * twice, taking each block's fields from one 16-byte record at S0 and offsets at SP+1848 and
 * SP+1852. After that it picks which recompiled function runs next. The block is a word at +16,
 * halfwords at +20, +22, +24 and +26, and bytes at +30 and +31, and it is rebuilt before every
 * call. A second entry point builds the first block with V0 | 64 as the word and then resumes
 * through Dispatcher.Call. Whenever Pgxp.CpuTracking is set, each step is repeated to PgxpCpu
 * using MIPS register numbers (2 = V0, 3 = V1, 29 = SP).
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage7
{
    /// <summary>
    /// Works directly on the emulated registers in c and on memory, so its inputs are S0 (record
    /// pointer), S1, S2, S3, S4, S5, S6 and S7 as left by the caller. It ends by calling one of
    /// three successor functions, and A0 = S5 on every exit path.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801054A0_stage7(CpuContext c, IMemory m)
    {
        PSMemory e = (PSMemory)m;
        // The first word of the block comes from S4 and is the same for all three calls.
        e.WriteU32(c.SP + 16, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 16, c.S4);
        // The bytes at record offsets 0 and 2 go to block bytes +30 and +31. The PGXP state is
        // only invalidated here because these byte loads carry no tracked value.
        c.V0 = e.ReadU8(c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        e.WriteU8(c.SP + 30, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
        c.V0 = e.ReadU8(c.S0 + 2);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        e.WriteU8(c.SP + 31, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
        // Halfword +20 = [SP+1848] - ([S0+12] - 5). For example, 200 - (100 - 5) = 105. Arithmetic
        // wraps at 32 bits and only the low 16 bits are stored, so a record value below 5 still
        // gives a well-defined result.
        c.V0 = e.ReadU16(c.S0 + 12);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 12, c.V0);
        c.V1 = e.ReadU16(c.SP + 1848);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 1848, c.V1);
        uint HU_2 = c.V0;
        c.V0 = (HU_2 - 5) & 0xFFFFFFFF;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -5, c.V0, HU_2);
        uint HU_3 = c.V1;
        uint HU_4 = c.V0;
        c.V1 = (HU_3 - HU_4) & 0xFFFFFFFF;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, HU_3, HU_4);
        e.WriteU16(c.SP + 20, (ushort)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 20, c.V1);
        // Halfword +22 = [S0+10] + [SP+1852] - 17. For example, 40 + 60 - 17 = 83.
        c.V0 = e.ReadU16(c.S0 + 10);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 10, c.V0);
        c.V1 = e.ReadU16(c.SP + 1852);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 1852, c.V1);
        uint HU_0 = c.SP;
        // A0 points at the block so the sort routine receives its address.
        c.A0 = (HU_0 + 16) & 0xFFFFFFFF;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, HU_0);
        uint HU_5 = c.V0;
        uint HU_6 = c.V1;
        c.V0 = (HU_5 + HU_6) & 0xFFFFFFFF;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, HU_5, HU_6);
        uint HU_7 = c.V0;
        c.V0 = (HU_7 - 17) & 0xFFFFFFFF;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -17, c.V0, HU_7);
        e.WriteU16(c.SP + 22, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22, c.V0);
        // Record halfwords at offsets 4 and 6 are copied unchanged to +24 and +26.
        c.V0 = e.ReadU16(c.S0 + 4);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 4, c.V0);
        // A1 takes S6 and A2 the constant 13, and both are passed unchanged to each of the three
        // sort calls.
        c.A1 = c.S6;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);
        e.WriteU16(c.SP + 24, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24, c.V0);
        c.V0 = e.ReadU16(c.S0 + 6);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 6, c.V0);
        c.A2 = 13;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        e.WriteU16(c.SP + 26, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26, c.V0);
        // RA holds the address the callee treats as its return point.
        c.RA = 0x80105510u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
        // The block is rebuilt in full rather than reused from the first call, so nothing here
        // depends on what the sort routine leaves in it.
        e.WriteU32(c.SP + 16, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 16, c.S4);
        c.V0 = e.ReadU8(c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        e.WriteU8(c.SP + 30, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
        c.V0 = e.ReadU8(c.S0 + 2);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        e.WriteU8(c.SP + 31, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
        // The second block uses record offset 8 instead of 12 and adds instead of subtracting: x =
        // [SP+1848] + [S0+8] - 59 and y = [S0+10] + [SP+1852] - 49.
        c.V0 = e.ReadU16(c.S0 + 8);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 8, c.V0);
        c.V1 = e.ReadU16(c.SP + 1848);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 1848, c.V1);
        uint HU_8 = c.V0;
        c.V0 = (HU_8 - 59) & 0xFFFFFFFF;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -59, c.V0, HU_8);
        uint HU_9 = c.V1;
        uint HU_10 = c.V0;
        c.V1 = (HU_9 + HU_10) & 0xFFFFFFFF;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, HU_9, HU_10);
        e.WriteU16(c.SP + 20, (ushort)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 20, c.V1);
        c.V0 = e.ReadU16(c.S0 + 10);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 10, c.V0);
        c.V1 = e.ReadU16(c.SP + 1852);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 1852, c.V1);
        uint HU_11 = c.SP;
        c.A0 = (HU_11 + 16) & 0xFFFFFFFF;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, HU_11);
        uint HU_12 = c.V0;
        uint HU_13 = c.V1;
        c.V0 = (HU_12 + HU_13) & 0xFFFFFFFF;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, HU_12, HU_13);
        uint HU_14 = c.V0;
        c.V0 = (HU_14 - 49) & 0xFFFFFFFF;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -49, c.V0, HU_14);
        e.WriteU16(c.SP + 22, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22, c.V0);
        c.V0 = e.ReadU16(c.S0 + 4);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 4, c.V0);
        c.A1 = c.S6;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);
        e.WriteU16(c.SP + 24, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24, c.V0);
        c.V0 = e.ReadU16(c.S0 + 6);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 6, c.V0);
        c.A2 = 13;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        e.WriteU16(c.SP + 26, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26, c.V0);
        c.RA = 0x80105574u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
        e.WriteU32(c.SP + 16, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 16, c.S4);
        c.V0 = e.ReadU8(c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        // S3 advances by 16 and S2 by 1 between the loads. S2 is the counter tested against the
        // limit below.
        uint HU_15 = c.S3;
        c.S3 = (HU_15 + 16) & 0xFFFFFFFF;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, 16, c.S3, HU_15);
        e.WriteU8(c.SP + 30, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
        c.V0 = e.ReadU8(c.S0 + 2);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        uint HU_16 = c.S2;
        c.S2 = (HU_16 + 1) & 0xFFFFFFFF;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 1, c.S2, HU_16);
        e.WriteU8(c.SP + 31, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
        // The third block uses x = [SP+1848] + [S0+8] - 27 and y = [S0+10] + [SP+1852] - 17. Only
        // these two offsets differ from the second block.
        c.V0 = e.ReadU16(c.S0 + 8);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 8, c.V0);
        c.V1 = e.ReadU16(c.SP + 1848);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 1848, c.V1);
        uint HU_17 = c.V0;
        c.V0 = (HU_17 - 27) & 0xFFFFFFFF;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -27, c.V0, HU_17);
        uint HU_18 = c.V1;
        uint HU_19 = c.V0;
        c.V1 = (HU_18 + HU_19) & 0xFFFFFFFF;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, HU_18, HU_19);
        e.WriteU16(c.SP + 20, (ushort)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 20, c.V1);
        c.V0 = e.ReadU16(c.S0 + 10);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 10, c.V0);
        c.V1 = e.ReadU16(c.SP + 1852);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 1852, c.V1);
        uint HU_20 = c.SP;
        c.A0 = (HU_20 + 16) & 0xFFFFFFFF;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, HU_20);
        uint HU_21 = c.V0;
        uint HU_22 = c.V1;
        c.V0 = (HU_21 + HU_22) & 0xFFFFFFFF;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, HU_21, HU_22);
        uint HU_23 = c.V0;
        c.V0 = (HU_23 - 17) & 0xFFFFFFFF;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -17, c.V0, HU_23);
        e.WriteU16(c.SP + 22, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22, c.V0);
        c.V0 = e.ReadU16(c.S0 + 4);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 4, c.V0);
        c.A1 = c.S6;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);
        e.WriteU16(c.SP + 24, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24, c.V0);
        c.V0 = e.ReadU16(c.S0 + 6);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 6, c.V0);
        c.A2 = 13;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        e.WriteU16(c.SP + 26, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26, c.V0);
        c.RA = 0x801055D8u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
        // Reads an unsigned byte from the table at SP+1792, indexed by S1.
        uint HU_24 = c.SP;
        uint HU_25 = c.S1;
        c.V0 = (HU_24 + HU_25) & 0xFFFFFFFF;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 29, 17, c.V0, HU_24, HU_25);
        c.V1 = e.ReadU8(c.V0 + 1792);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        uint HU_26 = c.S0;
        // S0 moves to the next 16-byte record before the loop test, so any later pass reads new
        // data.
        c.S0 = (HU_26 + 16) & 0xFFFFFFFF;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 16, c.S0, HU_26);
        uint HU_27 = c.V1;
        // The byte times 16 indexes 16-byte entries at S5. The halfword at entry offset 14 is
        // sign-extended, unlike the earlier record reads.
        c.V0 = (HU_27 << 4) & 0xFFFFFFFF;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, HU_27);
        uint HU_28 = c.S5;
        uint HU_29 = c.V0;
        c.V0 = (HU_28 + HU_29) & 0xFFFFFFFF;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 21, 2, c.V0, HU_28, HU_29);
        uint address = c.V0 + 14;
        c.V0 = (uint)(short)e.ReadU16(address);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address, c.V0);
        uint HU_30 = c.V1;
        uint HU_31 = c.V0;
        // Limit = byte + signed halfword. For example, byte 3 and halfword 2 give 5, and then S2 =
        // 4 passes the signed test (4 < 5).
        c.V1 = (HU_30 + HU_31) & 0xFFFFFFFF;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, HU_30, HU_31);
        uint HU_32 = c.S2;
        uint HU_33 = c.V1;
        c.V1 = (uint)((int)HU_32 < (int)HU_33 ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slt(3, 18, 3, c.V1, HU_32, HU_33);
        // While S2 stays below the limit, control continues in func_801053FC with A0 = S5.
        if (c.V1 != 0)
        {
            c.A0 = c.S5;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 21, c.A0);
            func_801053FC(c, m);
            return;
        }
        c.A0 = c.S5;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 21, c.A0);
        // Once the limit is reached, bit 0x2000 of the word at S7+116 picks one of the two
        // remaining paths. S2 is reset to 0 on both paths.
        c.V0 = e.ReadU32(c.S7 + 116);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S7 + 116, c.V0);
        uint HU_34 = c.V0;
        c.V0 = c.V0 & 0x2000;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 8192, c.V0, HU_34);
        // With the bit clear, control goes to func_80105720.
        if (c.V0 == 0)
        {
            c.S2 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
            func_80105720(c, m);
            return;
        }
        c.S2 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
        // With the bit set, S0 becomes 0x80120000 - 1120 = 0x8011FBA0 and A2 points at SP+1848
        // before func_80105624 is called.
        c.V0 = 0x80120000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint HU_35 = c.V0;
        c.S0 = (HU_35 - 1120) & 0xFFFFFFFF;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, -1120, c.S0, HU_35);
        uint HU_36 = c.SP;
        c.A2 = (HU_36 + 1848) & 0xFFFFFFFF;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 1848, c.A2, HU_36);
        func_80105624(c, m);
    }

    /// <summary>
    /// Second entry point. It builds only the first block's word and position fields, then
    /// continues at a fixed address.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801054A8_stage7(CpuContext c, IMemory m)
    {
        PSMemory e = (PSMemory)m;
        uint HU_0 = c.V0;
        // The block's first word is V0 with bit 64 set, not S4, so the caller must leave the base
        // value in V0.
        c.V0 = c.V0 | 64;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 64, c.V0, HU_0);
        e.WriteU32(c.SP + 16, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
        c.V0 = e.ReadU8(c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        e.WriteU8(c.SP + 30, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
        c.V0 = e.ReadU8(c.S0 + 2);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        e.WriteU8(c.SP + 31, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
        // The position math matches the first block of func_801054A0_stage7: +20 = [SP+1848] -
        // ([S0+12] - 5) and +22 = [S0+10] + [SP+1852] - 17.
        c.V0 = e.ReadU16(c.S0 + 12);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 12, c.V0);
        c.V1 = e.ReadU16(c.SP + 1848);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 1848, c.V1);
        uint HU_4 = c.V0;
        c.V0 = (HU_4 - 5) & 0xFFFFFFFF;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -5, c.V0, HU_4);
        uint HU_5 = c.V1;
        uint HU_6 = c.V0;
        c.V1 = (HU_5 - HU_6) & 0xFFFFFFFF;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, HU_5, HU_6);
        e.WriteU16(c.SP + 20, (ushort)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 20, c.V1);
        c.V0 = e.ReadU16(c.S0 + 10);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 10, c.V0);
        c.V1 = e.ReadU16(c.SP + 1852);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 1852, c.V1);
        uint HU_1 = c.SP;
        c.A0 = (HU_1 + 16) & 0xFFFFFFFF;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, HU_1);
        uint HU_7 = c.V0;
        uint HU_8 = c.V1;
        c.V0 = (HU_7 + HU_8) & 0xFFFFFFFF;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, HU_7, HU_8);
        uint HU_9 = c.V0;
        c.V0 = (HU_9 - 17) & 0xFFFFFFFF;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -17, c.V0, HU_9);
        e.WriteU16(c.SP + 22, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22, c.V0);
        // Execution resumes at 0x801054F4 through the dispatcher. Block fields +24 and +26 and
        // registers A1 and A2 are not set before this hand-off.
        Dispatcher.Call(c, m, 0x801054F4u);
    }
}
