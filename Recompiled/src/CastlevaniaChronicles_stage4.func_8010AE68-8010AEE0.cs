/*
 * Four routines work by changing a shared CpuContext register set and PlayStation memory, and
 * leave any result in V0. One restores saved registers and releases a 40-byte stack frame. One
 * zeroes two halfwords in each of twelve 36-byte records, one caps a halfword at 200, and one
 * clamps two words of the object at A0 against bounds kept in that object. When Pgxp.CpuTracking
 * is set, each register or memory step is followed by a PgxpCpu call that records the same
 * operation with its MIPS register numbers, in the same order.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage4
{
    /// <summary>
    /// Loads RA and S3 to S0 from SP+0x20 down to SP+0x10, then adds 0x28 to SP. The loads are
    /// SP-relative, so they must come before SP moves, and SP must still point at the frame that
    /// saved these registers.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010AE68_stage4(CpuContext c, IMemory m)
    {
        var psx = (PSMemory)m;
        c.RA = psx.ReadU32((uint)(c.SP + 0x00000020));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x00000020, c.RA);
        c.S3 = psx.ReadU32((uint)(c.SP + 0x0000001C));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 0x0000001C, c.S3);
        c.S2 = psx.ReadU32((uint)(c.SP + 0x00000018));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x00000018, c.S2);
        c.S1 = psx.ReadU32((uint)(c.SP + 0x00000014));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x00000014, c.S1);
        c.S0 = psx.ReadU32((uint)(c.SP + 0x00000010));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x00000010, c.S0);
        var p_2_0010 = c.SP;
        c.SP = (uint)(c.SP + 0x00000028);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)40, c.SP, p_2_0010);
    }

    /// <summary>
    /// Walks twelve records starting at 0x8011B5D0 (0x80120000 - 0x4A30), 36 bytes apart, and
    /// zeroes the 16-bit fields at offsets 0x10 and 0x14 of each. A0 counts the records and ends at
    /// 12.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010AE84(CpuContext c, IMemory m)
    {
        var psx = (PSMemory)m;
        c.A0 = 0x00000000;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        c.V0 = 0x80120000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        var p_2_0018 = c.V0;
        c.V1 = (uint)(c.V0 - 0x00004A30);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)-18992, c.V1, p_2_0018);
        while (true)
        {
            // Polling on each pass lets pending interrupts be serviced while the loop runs.
            Interrupts.Poll(c, m);
            psx.WriteU16((uint)(c.V1 + 0x00000010), 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V1 + 0x00000010, 0x00000000);
            psx.WriteU16((uint)(c.V1 + 0x00000014), 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V1 + 0x00000014, 0x00000000);
            var p_3_0030 = c.A0;
            c.A0 = (uint)(c.A0 + 0x00000001);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)1, c.A0, p_3_0030);
            var p_8_0038 = c.A0;
            // The signed test against 12 ends the loop after the record at index 11, which sits at
            // base + 396.
            c.V0 = ((int)c.A0 < (int)12) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, (short)12, c.V0, p_8_0038);
            if (c.V0 == 0) break;
            var p_8_004C = c.V1;
            c.V1 = (uint)(c.V1 + 0x00000024);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)36, c.V1, p_8_004C);
        }
        // This step also runs after the loop exits, so V1 is left at base + 432, just past the
        // twelfth record.
        var p_2_004C = c.V1;
        c.V1 = (uint)(c.V1 + 0x00000024);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)36, c.V1, p_2_004C);
    }

    /// <summary>
    /// Reads the signed halfword at 0x8011B780 + 6. Below 200, nothing is written and V0 is 0. At
    /// 200 or above, the word at +4 is rewritten and V0 is 1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010AEB0(CpuContext c, IMemory m)
    {
        var psx = (PSMemory)m;
        c.V0 = 0x80120000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        var p_2_0000 = c.V0;
        c.V1 = (uint)(c.V0 - 0x00004880);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)-18560, c.V1, p_2_0000);
        c.V0 = (uint)((short)psx.ReadU16((uint)(c.V1 + 0x00000006)));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 + 0x00000006, c.V0);
        var p_4_0014 = c.V0;
        c.V0 = ((int)c.V0 < (int)200) ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)200, c.V0, p_4_0014);
        if (c.V0 == 0)
        {
            // Stored little-endian, 0x00C80000 puts 200 in the halfword at +6 and 0 in the
            // halfword at +4. A value of 250 becomes 200, and the halfword beside it is cleared.
            c.V0 = 0x00C80000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        }
        else
        {
            c.V0 = 0x00C80000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // This overwrites the LUI straight away, so the path for values below 200 returns 0.
            c.V0 = 0x00000000;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            return;
        }
        psx.WriteU32((uint)(c.V1 + 0x00000004), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 0x00000004, c.V0);
        c.V0 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    }

    /// <summary>
    /// Clamps the word at A0+0x74 between bounds taken from the low bytes of A0+0x98 (lower) and
    /// A0+0x94 (upper). It then clamps the word at A0+0x84 the same way, using A0+0xA4 and A0+0xA0.
    /// A word already inside its range is not written.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010AEE0(CpuContext c, IMemory m)
    {
        var psx = (PSMemory)m;
        c.V0 = psx.ReadU32((uint)(c.A0 + 0x00000094));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 0x00000094, c.V0);
        c.V1 = psx.ReadU32((uint)(c.A0 + 0x00000074));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 0x00000074, c.V1);
        var p_9_0014 = c.V0;
        c.V0 = (uint)(c.V0 << 24);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 24, c.V0, p_9_0014);
        var p_9_0020 = c.V0;
        // Shifting left 24 and then arithmetic-right 16 sign-extends the low byte and scales it by
        // 256. A byte of 0x10 gives 0x1000, and a byte of 0xF0 gives -4096.
        c.A1 = (uint)((int)c.V0 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 2, 16, c.A1, p_9_0020);
        var p_9_0028 = c.A1;
        var p_9_002C = c.V1;
        c.V0 = ((int)p_9_0028 < (int)p_9_002C) ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 3, c.V0, p_9_0028, p_9_002C);
        // Records whether +0x74 needs a store, so that the second clamp still runs when the first
        // value is in range.
        var writeFirst = true;
        if (c.V0 != 0)
        {
            var p_10_0030 = c.V1;
            // The low byte of the current value is kept and added to the bound. For example,
            // 0x1234 against an upper bound of 0x1000 becomes 0x1034.
            c.V0 = c.V1 & 0x000000FF;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, (ushort)255, c.V0, p_10_0030);
        }
        else
        {
            var p_11_0034 = c.V1;
            c.V0 = c.V1 & 0x000000FF;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, (ushort)255, c.V0, p_11_0034);
            c.V0 = psx.ReadU32((uint)(c.A0 + 0x00000098));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 0x00000098, c.V0);
            var p_14_0078 = c.V0;
            c.V0 = (uint)(c.V0 << 24);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 24, c.V0, p_14_0078);
            var p_14_0084 = c.V0;
            c.A1 = (uint)((int)c.V0 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 2, 16, c.A1, p_14_0084);
            var p_14_008C = c.V1;
            var p_14_0090 = c.A1;
            c.V0 = ((int)p_14_008C < (int)p_14_0090) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 5, c.V0, p_14_008C, p_14_0090);
            // The value is neither above the upper bound nor below the lower one, so +0x74 is left
            // as it is.
            if (c.V0 == 0)
            {
                var p_15_0098 = c.V1;
                c.V0 = c.V1 & 0x000000FF;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, (ushort)255, c.V0, p_15_0098);
                writeFirst = false;
            }
            else
            {
                var p_17_009C = c.V1;
                c.V0 = c.V1 & 0x000000FF;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, (ushort)255, c.V0, p_17_009C);
            }
        }
        if (writeFirst)
        {
            var p_0_00B4 = c.A1;
            var p_0_00B0 = c.V0;
            c.V0 = (uint)(p_0_00B4 + p_0_00B0);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 2, c.V0, p_0_00B4, p_0_00B0);
            psx.WriteU32((uint)(c.A0 + 0x00000074), c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 0x00000074, c.V0);
        }
        c.V0 = psx.ReadU32((uint)(c.A0 + 0x000000A0));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 0x000000A0, c.V0);
        c.V1 = psx.ReadU32((uint)(c.A0 + 0x00000084));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 0x00000084, c.V1);
        var p_24_00AC = c.V0;
        c.V0 = (uint)(c.V0 << 24);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 24, c.V0, p_24_00AC);
        var p_24_00B8 = c.V0;
        c.A1 = (uint)((int)c.V0 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 2, 16, c.A1, p_24_00B8);
        var p_24_00C0 = c.A1;
        var p_24_00C4 = c.V1;
        c.V0 = ((int)p_24_00C0 < (int)p_24_00C4) ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 3, c.V0, p_24_00C0, p_24_00C4);
        if (c.V0 != 0)
        {
            var p_25_00C8 = c.V1;
            c.V0 = c.V1 & 0x000000FF;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, (ushort)255, c.V0, p_25_00C8);
        }
        else
        {
            var p_26_00CC = c.V1;
            c.V0 = c.V1 & 0x000000FF;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, (ushort)255, c.V0, p_26_00CC);
            c.V0 = psx.ReadU32((uint)(c.A0 + 0x000000A4));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 0x000000A4, c.V0);
            var p_33_0100 = c.V0;
            c.V0 = (uint)(c.V0 << 24);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 24, c.V0, p_33_0100);
            var p_33_010C = c.V0;
            c.A1 = (uint)((int)c.V0 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 2, 16, c.A1, p_33_010C);
            var p_33_0114 = c.V1;
            var p_33_0118 = c.A1;
            c.V0 = ((int)p_33_0114 < (int)p_33_0118) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 5, c.V0, p_33_0114, p_33_0118);
            // If the value is inside the second range, the method returns without a store, and V0
            // holds the low byte of +0x84.
            if (c.V0 == 0)
            {
                var p_34_0120 = c.V1;
                c.V0 = c.V1 & 0x000000FF;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, (ushort)255, c.V0, p_34_0120);
                return;
            }
            var p_36_0124 = c.V1;
            c.V0 = c.V1 & 0x000000FF;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, (ushort)255, c.V0, p_36_0124);
        }
        var p_0_0158 = c.A1;
        var p_0_0154 = c.V0;
        // The chosen bound plus the kept low byte is stored. Because every comparison is signed,
        // negative bounds clamp correctly as well.
        c.V0 = (uint)(p_0_0158 + p_0_0154);
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 2, c.V0, p_0_0158, p_0_0154);
        psx.WriteU32((uint)(c.A0 + 0x00000084), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 0x00000084, c.V0);
    }
}
