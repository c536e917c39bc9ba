/*
 * Updates state reached through the record at S1 and a set of fixed globals, running on a
 * CpuContext register file and PSMemory the way a MIPS routine would. When Pgxp.CpuTracking is on,
 * every register and memory step is also mirrored to PgxpCpu. V0 on entry picks one of two set-up
 * paths. When V0 is zero, the code stores a few constants and copies S0 into the words at S1+156
 * and S1+168. Otherwise it writes a larger block of globals, builds four arguments from two table
 * words and two record words, calls CastlevaniaChronicles_main.func_80012B8C, turns the result
 * into S1+156 and clears twelve 0x24-byte entries. Both paths then share a tail that resets or
 * accumulates S1+124 and S1+140, clamps S1+116 and S1+132 between byte-sized limits, adds them in,
 * and restores RA, S2, S1 and S0 before popping a 0x20-byte stack frame.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage4
{
    /// <summary>
    /// Reads these caller-set registers: V0 (path selector), A2 and A3 (bases for the byte stores
    /// at -0x4A41 and -0x4A44), S0 (value copied into several fields), S1 (record base) and SP
    /// (frame holding saved RA, S2, S1 and S0 at +0x1C down to +0x10). On the non-zero path it also
    /// reads V1, the base for the halfword cleared at -0x4A88. Results leave only through memory
    /// and the restored registers.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80107424_stage4(CpuContext c, IMemory m)
    {
        // The cast assumes the IMemory passed in is a PSMemory; any other implementation throws
        // InvalidCastException before anything is written.
        var mem = (PSMemory)m;
        // Non-zero V0 falls through to the full set-up below. Zero V0 does the short set-up and
        // jumps straight to the shared tail.
        if (c.V0 != 0)
        {
            c.A0 = 0x80060000u;
            // Each Pgxp.CpuTracking line repeats the step above it for PgxpCpu, using MIPS
            // register numbers (4 = A0, 2 = V0, 3 = V1, 16 = S0). It must stay directly after the
            // step it mirrors and pass the same value.
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        }
        else
        {
            // Short set-up: byte 2 at A3-0x4A44 and byte 0x10 at A2-0x4A41, then halfwords 0x300,
            // 0x800 and 0xC00 in the 0x8011xxxx block. For example, 0x80120000 plus the unchecked
            // -0x4ABA wraps to 0x8011B546.
            c.A0 = 0x80060000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            c.V0 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU8(c.A3 + (unchecked((uint)-0x4A44u)), (byte)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A3 + (unchecked((uint)-0x4A44u)), c.V0);
            c.V0 = 0x10u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.V1 = 0x80120000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            mem.WriteU8(c.A2 + (unchecked((uint)-0x4A41u)), (byte)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A2 + (unchecked((uint)-0x4A41u)), c.V0);
            c.V0 = 0x300u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16(c.V1 + (unchecked((uint)-0x4ABAu)), (ushort)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + (unchecked((uint)-0x4ABAu)), c.V0);
            c.V1 = 0x80120000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V0 = 0x800u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16(c.V1 + (unchecked((uint)-0x4B34u)), (ushort)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + (unchecked((uint)-0x4B34u)), c.V0);
            c.V1 = 0x80120000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V0 = 0xC00u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // S0 goes unchanged into both S1+156 and S1+168. Bit 0 of the caller's S0 therefore
            // decides, in the tail, whether S1+124 and S1+140 are reseeded from these words or
            // reset from the table.
            mem.WriteU32(c.S1 + 156u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.S1 + 156u, c.S0);
            mem.WriteU32(c.S1 + 168u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.S1 + 168u, c.S0);
            mem.WriteU16(c.V1 + (unchecked((uint)-0x4B36u)), (ushort)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + (unchecked((uint)-0x4B36u)), c.V0);
            // Skips the full set-up, the call and the clearing loop.
            goto L_80107614;
        }
        // Full set-up: byte 0x0C at A2-0x4A41, where the short path puts 0x10. Then halfword 0 at
        // V1-0x4A88 using the caller's V1, 0x800 in two halfwords, 0xC00 in two more, and byte 3
        // at two addresses.
        c.V0 = 0xCu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU8(c.A2 + (unchecked((uint)-0x4A41u)), (byte)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A2 + (unchecked((uint)-0x4A41u)), c.V0);
        c.V0 = 0x80120000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        mem.WriteU16(c.V1 + (unchecked((uint)-0x4A88u)), (ushort)(0x0u));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V1 + (unchecked((uint)-0x4A88u)), 0x0u);
        c.V1 = 0x800u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        mem.WriteU16(c.V0 + (unchecked((uint)-0x4ABCu)), (ushort)(c.V1));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 + (unchecked((uint)-0x4ABCu)), c.V1);
        c.V0 = 0x80120000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        mem.WriteU16(c.V0 + (unchecked((uint)-0x4ABAu)), (ushort)(c.V1));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 + (unchecked((uint)-0x4ABAu)), c.V1);
        c.V0 = 0x80120000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V1 = 0xC00u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        mem.WriteU16(c.V0 + (unchecked((uint)-0x4B34u)), (ushort)(c.V1));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 + (unchecked((uint)-0x4B34u)), c.V1);
        c.V0 = 0x80120000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        mem.WriteU16(c.V0 + (unchecked((uint)-0x4B36u)), (ushort)(c.V1));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 + (unchecked((uint)-0x4B36u)), c.V1);
        c.V0 = 0x80120000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V1 = 0x3u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        mem.WriteU8(c.V0 + (unchecked((uint)-0x4A43u)), (byte)(c.V1));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + (unchecked((uint)-0x4A43u)), c.V1);
        c.V0 = 0x80120000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        mem.WriteU8(c.V0 + (unchecked((uint)-0x4B0Cu)), (byte)(c.V1));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + (unchecked((uint)-0x4B0Cu)), c.V1);
        c.V0 = 0x80120000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // ReadU16 zero-extends, unlike the (short) reads further down. The value is only stored
        // back as a halfword, so its upper bits never matter.
        c.V1 = mem.ReadU16(c.V0 + (unchecked((uint)-0x4AC6u)));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 + (unchecked((uint)-0x4AC6u)), c.V1);
        c.V0 = 0x80120000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // A0 still holds 0x80060000 from the top, so this reads the word at 0x8005A808. A0 is then
        // moved to that address so the second word can be read at A0+4.
        c.A1 = mem.ReadU32(c.A0 + (unchecked((uint)-0x57F8u)));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A0 + (unchecked((uint)-0x57F8u)), c.A1);
        uint dyi = c.A0;
        c.A0 = c.A0 + (unchecked((uint)-0x57F8u));
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)0xA808), c.A0, dyi);
        // Clears the byte at A3-0x4A44, which the short path sets to 2.
        mem.WriteU8(c.A3 + (unchecked((uint)-0x4A44u)), (byte)(0x0u));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A3 + (unchecked((uint)-0x4A44u)), 0x0u);
        // A signed value about to be divided by 256 gets 0xFF added when negative, so the
        // arithmetic shift by 8 rounds toward zero instead of down. For example, -1 becomes 254
        // and shifts to 0, and -256 becomes -1 and shifts to -1. The halfword store is needed
        // either way, so it appears in both arms.
        if ((int)(c.A1) >= 0)
        {
            mem.WriteU16(c.V0 + (unchecked((uint)-0x4B26u)), (ushort)(c.V1));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 + (unchecked((uint)-0x4B26u)), c.V1);
        }
        else
        {
            mem.WriteU16(c.V0 + (unchecked((uint)-0x4B26u)), (ushort)(c.V1));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 + (unchecked((uint)-0x4B26u)), c.V1);
            uint dze = c.A1;
            c.A1 = c.A1 + 0xFFu;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 0xFF, c.A1, dze);
        }
        // Second table word. While this value gets its sign adjustment, the previous value is
        // shifted into T0, so the divide-by-256 pattern is staggered across four values.
        c.V1 = mem.ReadU32(c.A0 + 0x4u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 0x4u, c.V1);
        if ((int)(c.V1) >= 0)
        {
            uint dzf = c.A1;
            c.T0 = (uint)((int)(c.A1) >> (int)0x8u);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(8, 5, 8, c.T0, dzf);
        }
        else
        {
            uint dzg = c.A1;
            c.T0 = (uint)((int)(c.A1) >> (int)0x8u);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(8, 5, 8, c.T0, dzg);
            uint dzh = c.V1;
            c.V1 = c.V1 + 0xFFu;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 0xFF, c.V1, dzh);
        }
        // Same round-toward-zero division for the record word at S1+0x58; its quotient ends in A1
        // after the next step.
        c.V0 = mem.ReadU32(c.S1 + 0x58u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 0x58u, c.V0);
        if ((int)(c.V0) >= 0)
        {
            uint dzi = c.V1;
            c.A1 = (uint)((int)(c.V1) >> (int)0x8u);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 3, 8, c.A1, dzi);
        }
        else
        {
            uint dzj = c.V1;
            c.A1 = (uint)((int)(c.V1) >> (int)0x8u);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 3, 8, c.A1, dzj);
            uint dzk = c.V0;
            c.V0 = c.V0 + 0xFFu;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 0xFF, c.V0, dzk);
        }
        // Same division again for S1+0x5C; the quotient of S1+0x58 lands in A2 here.
        c.A3 = mem.ReadU32(c.S1 + 0x5Cu);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.S1 + 0x5Cu, c.A3);
        if ((int)(c.A3) >= 0)
        {
            uint dzl = c.V0;
            c.A2 = (uint)((int)(c.V0) >> (int)0x8u);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 2, 8, c.A2, dzl);
        }
        else
        {
            uint dzm = c.V0;
            c.A2 = (uint)((int)(c.V0) >> (int)0x8u);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 2, 8, c.A2, dzm);
            uint dzn = c.A3;
            c.A3 = c.A3 + 0xFFu;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 0xFF, c.A3, dzn);
        }
        // Final shift of the S1+0x5C value. This leaves A0 = first table word/256, A1 = second
        // table word/256, A2 = [S1+0x58]/256 and A3 = [S1+0x5C]/256 + 16. For example, [S1+0x5C] =
        // 0x2000 gives A3 = 0x20 + 0x10 = 0x30.
        uint dzo = c.A3;
        c.A3 = (uint)((int)(c.A3) >> (int)0x8u);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 7, 8, c.A3, dzo);
        c.A0 = c.T0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 8, c.A0);
        uint dzp = c.A3;
        c.A3 = c.A3 + 0x10u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 0x10, c.A3, dzp);
        c.RA = 0x80107524u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // RA is loaded with the return address before the call, as the callee expects from a MIPS
        // call. The result comes back in V0.
        CastlevaniaChronicles_main.func_80012B8C(c, m);
        uint dzq = c.V0;
        // T0 = result - 0x40. Its low byte with bit 0 forced on becomes S1+156; for example, a
        // result of 0x10 gives T0 = -0x30, low byte 0xD0, stored as 0xD1. The set bit makes the
        // tail use this word as the seed for S1+124.
        c.T0 = c.V0 + unchecked((uint)-0x40u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 2, unchecked((short)0xFFC0), c.T0, dzq);
        // A2 counts loop passes from 0, and A1 = 0x8011B5D0 is the first entry the loop clears.
        c.A2 = 0x0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
        c.V0 = 0x80120000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint dzr = c.V0;
        c.A1 = c.V0 + unchecked((uint)-0x4A30u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 2, unchecked((short)0xB5D0), c.A1, dzr);
        uint dzs = c.T0;
        c.V0 = c.T0 & 0xFFu;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 8, (ushort)0xFFu, c.V0, dzs);
        uint dzt = c.V0;
        c.V0 = c.V0 | 0x1u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)0x1u, c.V0, dzt);
        mem.WriteU32(c.S1 + 156u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 156u, c.V0);
        c.V0 = 0x80120000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.A0 = 0x2u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        // Halfword 2 at 0x8011B4C8 makes the tail skip its table-driven block for as long as it
        // still reads non-zero there.
        mem.WriteU16(c.V0 + (unchecked((uint)-0x4B38u)), (ushort)(c.A0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.V0 + (unchecked((uint)-0x4B38u)), c.A0);
        c.V0 = 0x80120000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V1 = 0x80120000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // The low 16 bits of S0 go to 0x8011B574. The tail reseeds S1+124 only when this halfword
        // is 0, so on this path S0 decides that as well.
        mem.WriteU16(c.V0 + (unchecked((uint)-0x4A8Cu)), (ushort)(c.S0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.V0 + (unchecked((uint)-0x4A8Cu)), c.S0);
        c.V0 = 0x9u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU8(c.V1 + (unchecked((uint)-0x4A40u)), (byte)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + (unchecked((uint)-0x4A40u)), c.V0);
        c.V1 = 0x80120000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V0 = 0x4u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU16(c.V1 + (unchecked((uint)-0x4AF0u)), (ushort)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + (unchecked((uint)-0x4AF0u)), c.V0);
        c.V1 = 0x80120000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V0 = 0x80110000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint dzu = c.V0;
        c.V0 = c.V0 + unchecked((uint)-0xFECu);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0xF014), c.V0, dzu);
        // Stores the word 0x8010F014 (0x80110000 plus -0xFEC) at 0x8011B50C.
        mem.WriteU32(c.V1 + (unchecked((uint)-0x4AF4u)), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + (unchecked((uint)-0x4AF4u)), c.V0);
        c.V0 = 0x80120000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V1 = 0x80120000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        mem.WriteU16(c.V0 + (unchecked((uint)-0x4AF2u)), (ushort)(0x0u));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 + (unchecked((uint)-0x4AF2u)), 0x0u);
        c.V0 = 0x1Cu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU8(c.V1 + (unchecked((uint)-0x4AECu)), (byte)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + (unchecked((uint)-0x4AECu)), c.V0);
        c.V0 = 0x80120000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // S1+168 gets S0 as on the short path, but S1+156 keeps the value derived from the call.
        mem.WriteU32(c.S1 + 168u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.S1 + 168u, c.S0);
        // A0 still holds 2 from the halfword store above, so this byte is 2 as well.
        mem.WriteU8(c.V0 + (unchecked((uint)-0x4AEDu)), (byte)(c.A0));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + (unchecked((uint)-0x4AEDu)), c.A0);
    // Clearing loop. Each pass polls interrupts, zeroes the halfwords at offsets 0x10 and 0x14 of
    // the current 0x24-byte entry, and increments the counter.
    L_801078DC:
        Interrupts.Poll(c, m);
        mem.WriteU16(c.A1 + 0x10u, (ushort)(0x0u));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.A1 + 0x10u, 0x0u);
        mem.WriteU16(c.A1 + 0x14u, (ushort)(0x0u));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.A1 + 0x14u, 0x0u);
        uint dzv = c.A2;
        c.A2 = c.A2 + 0x1u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 0x1, c.A2, dzv);
        uint dzw = c.A2;
        // The signed compare against 12 gives exactly 12 passes (A2 = 0..11). The last pass clears
        // at 0x8011B75C + 0x10 and + 0x14, since 11 * 0x24 = 0x18C.
        c.V0 = (uint)((int)(c.A2) < 0xC ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 6, unchecked((short)0xC), c.V0, dzw);
        if (c.V0 != 0)
        {
            uint dzx = c.A1;
            c.A1 = c.A1 + 0x24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 0x24, c.A1, dzx);
            goto L_801078DC;
        }
        // The pointer advances once more after the last pass, leaving A1 = 0x8011B780. A1 is
        // reloaded before anything below reads it.
        uint dzy = c.A1;
        c.A1 = c.A1 + 0x24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 0x24, c.A1, dzy);
    L_80107614:
        c.A0 = mem.ReadU32(c.S1 + 156u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 156u, c.A0);
        uint dzz = c.A0;
        c.V0 = c.A0 & 0x1u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 4, (ushort)0x1u, c.V0, dzz);
        if (c.V0 == 0)
        {
            c.V0 = 0x80120000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        }
        else
        {
            c.V0 = 0x80120000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint address1 = c.V0 + (unchecked((uint)-0x4A8Cu));
            c.V0 = (uint)(short)mem.ReadU16(address1);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address1, c.V0);
            if (c.V0 != 0)
            {
                uint eaa = c.A0;
                c.T0 = c.A0 & 0xFEu;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(8, 4, (ushort)0xFEu, c.T0, eaa);
            }
            else
            {
                uint eab = c.A0;
                c.T0 = c.A0 & 0xFEu;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(8, 4, (ushort)0xFEu, c.T0, eab);
                // A byte at S1+6 equal to 1 selects the mirrored seed; any other value stores the
                // plain one.
                c.V1 = mem.ReadU8(c.S1 + 0x6u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                c.V0 = 0x1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.V1 != c.V0)
                {
                    uint eac = c.T0;
                    c.V0 = c.T0 << 8;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, 8, c.V0, eac);
                }
                else
                {
                    uint ead = c.T0;
                    c.V0 = c.T0 << 8;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, 8, c.V0, ead);
                    uint eae = c.T0;
                    // Mirrors the seed around 0x40 within a byte, which equals (0x80 - T0) & 0xFF.
                    // For T0 = 0xD0: 0xD0 - 0x40 = 0x90, negated gives -0x90, plus 0x40 gives
                    // -0x50, masked gives 0xB0, stored as 0xB000. The identical store after the
                    // branch rewrites the same value.
                    c.V0 = c.T0 + unchecked((uint)-0x40u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 8, unchecked((short)0xFFC0), c.V0, eae);
                    uint eaf = c.V0;
                    c.V0 = c.V0 & 0xFFu;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)0xFFu, c.V0, eaf);
                    uint eag = 0x0u;
                    uint eah = c.V0;
                    c.T0 = eag - eah;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(8, 0, 2, c.T0, eag, eah);
                    uint eai = c.T0;
                    c.V0 = c.T0 + 0x40u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 8, 0x40, c.V0, eai);
                    uint eaj = c.V0;
                    c.T0 = c.V0 & 0xFFu;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(8, 2, (ushort)0xFFu, c.T0, eaj);
                    uint eak = c.T0;
                    c.V0 = c.T0 << 8;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, 8, c.V0, eak);
                    mem.WriteU32(c.S1 + 124u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 124u, c.V0);
                    uint eal = c.T0;
                    c.V0 = c.T0 << 8;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, 8, c.V0, eal);
                }
                // Stores the plain seed T0 << 8; for example, a word of 0x47 masks to 0x46 and
                // stores 0x4600.
                mem.WriteU32(c.S1 + 124u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 124u, c.V0);
            }
        }
        // Same rule for S1+168 without the extra checks: when bit 0 is set, bits 1-7 shifted left
        // by 8 go into S1+140 (0x25 gives 0x2400).
        c.V1 = mem.ReadU32(c.S1 + 168u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 168u, c.V1);
        uint eam = c.V1;
        c.V0 = c.V1 & 0x1u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, (ushort)0x1u, c.V0, eam);
        if (c.V0 == 0)
        {
            uint ean = c.V1;
            c.V0 = c.V1 & 0xFEu;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, (ushort)0xFEu, c.V0, ean);
        }
        else
        {
            uint eao = c.V1;
            c.V0 = c.V1 & 0xFEu;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, (ushort)0xFEu, c.V0, eao);
            uint eap = c.V0;
            c.V0 = c.V0 << 8;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, eap);
            mem.WriteU32(c.S1 + 140u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 140u, c.V0);
        }
        c.V0 = 0x80120000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // The table-driven block runs only when the signed halfword at 0x8011B4C8 reads 0. It uses
        // the bytes at S1+0xAC and S1+0xB0 as indexes into a signed halfword table at 0x8004EF30
        // and divides each entry by 8, rounding toward zero.
        uint address2 = c.V0 + (unchecked((uint)-0x4B38u));
        c.V0 = (uint)(short)mem.ReadU16(address2);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address2, c.V0);
        if (c.V0 != 0)
        {
            c.V1 = 0x80050000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        }
        else
        {
            c.V1 = 0x80050000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // Index times 2 selects a halfword; for example, index 3 reads 0x8004EF36.
            c.V0 = mem.ReadU8(c.S1 + 0xACu);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            uint ear = c.V1;
            c.V1 = c.V1 + unchecked((uint)-0x10D0u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)0xEF30), c.V1, ear);
            uint eas = c.V0;
            c.V0 = c.V0 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, eas);
            uint eat = c.V0;
            uint eau = c.V1;
            c.V0 = eat + eau;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, eat, eau);
            c.A0 = (uint)(short)mem.ReadU16(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0, c.A0);
            // Adding 7 to a negative entry makes the shift by 3 round toward zero: -9 becomes -2
            // and shifts to -1, not -2.
            if ((int)(c.A0) < 0)
            {
                uint eav = c.A0;
                c.A0 = c.A0 + 0x7u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 0x7, c.A0, eav);
            }
            c.V0 = mem.ReadU32(c.S1 + 156u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 156u, c.V0);
            uint eaw = c.V0;
            c.V0 = c.V0 & 0x1u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)0x1u, c.V0, eaw);
            // With bit 0 of S1+156 set, S1+124 keeps its value and only gets the quotient added.
            // With it clear, S1+124 is first reset to 0xFFFF8000 (-0x8000 as a signed word) when
            // the byte at S1+6 is 1, or to 0 otherwise.
            if (c.V0 != 0)
            {
                uint eax = c.A0;
                c.T0 = (uint)((int)(c.A0) >> (int)0x3u);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(8, 4, 3, c.T0, eax);
            }
            else
            {
                uint eay = c.A0;
                c.T0 = (uint)((int)(c.A0) >> (int)0x3u);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(8, 4, 3, c.T0, eay);
                c.V1 = mem.ReadU8(c.S1 + 0x6u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                c.V0 = 0x1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.V1 != c.V0)
                {
                    c.V0 = 0xFFFF8000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                else
                {
                    c.V0 = 0xFFFF8000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    mem.WriteU32(c.S1 + 124u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 124u, c.V0);
                    goto L_80108048;
                }
                mem.WriteU32(c.S1 + 124u, 0x0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 124u, 0x0u);
            }
        // S1+124 += quotient. The uint addition wraps the same way 32-bit register arithmetic
        // does.
        L_80108048:
            c.V0 = mem.ReadU32(c.S1 + 124u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 124u, c.V0);
            c.V1 = 0x80050000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            uint eaz = c.V0;
            uint eba = c.T0;
            c.V0 = eaz + eba;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 8, c.V0, eaz, eba);
            mem.WriteU32(c.S1 + 124u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 124u, c.V0);
            // Second lookup, indexed by S1+0xB0, for S1+140.
            c.V0 = mem.ReadU8(c.S1 + 0xB0u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            uint ebb = c.V1;
            c.V1 = c.V1 + unchecked((uint)-0x10D0u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)0xEF30), c.V1, ebb);
            uint ebc = c.V0;
            c.V0 = c.V0 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, ebc);
            uint ebd = c.V0;
            uint ebe = c.V1;
            c.V0 = ebd + ebe;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, ebd, ebe);
            c.A0 = (uint)(short)mem.ReadU16(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0, c.A0);
            if ((int)(c.A0) < 0)
            {
                uint ebf = c.A0;
                c.A0 = c.A0 + 0x7u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 0x7, c.A0, ebf);
            }
            c.V0 = mem.ReadU32(c.S1 + 168u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 168u, c.V0);
            uint ebg = c.V0;
            c.V0 = c.V0 & 0x1u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)0x1u, c.V0, ebg);
            // With bit 0 of S1+168 set, the quotient is added to S1+140. With it clear, S1+140
            // becomes the quotient outright and the add is skipped.
            if (c.V0 != 0)
            {
                uint ebh = c.A0;
                c.T0 = (uint)((int)(c.A0) >> (int)0x3u);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(8, 4, 3, c.T0, ebh);
            }
            else
            {
                uint ebi = c.A0;
                c.T0 = (uint)((int)(c.A0) >> (int)0x3u);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(8, 4, 3, c.T0, ebi);
                mem.WriteU32(c.S1 + 140u, c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.S1 + 140u, c.T0);
                goto L_80108170;
            }
            c.V0 = mem.ReadU32(c.S1 + 140u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 140u, c.V0);
            uint ebj = c.V0;
            uint ebk = c.T0;
            c.V0 = ebj + ebk;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 8, c.V0, ebj, ebk);
            mem.WriteU32(c.S1 + 140u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 140u, c.V0);
        }
    // Clamps S1+116 between limits held in the low bytes of S1+148 (upper) and S1+0x98 (lower).
    // The shift pair sign-extends a limit byte and scales it by 256: 0xFE becomes 0xFE000000 and
    // then -512. Both compares are signed.
    L_80108170:
        c.V0 = mem.ReadU32(c.S1 + 148u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 148u, c.V0);
        c.V1 = mem.ReadU32(c.S1 + 116u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 116u, c.V1);
        uint ebl = c.V0;
        c.V0 = c.V0 << 24;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 24, c.V0, ebl);
        uint ebm = c.V0;
        c.A0 = (uint)((int)(c.V0) >> (int)0x10u);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 2, 16, c.A0, ebm);
        uint ebn = c.A0;
        uint ebo = c.V1;
        c.V0 = (uint)((int)(ebn) < (int)(ebo) ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 3, c.V0, ebn, ebo);
        if (c.V0 != 0)
        {
            uint ebp = c.V1;
            c.V0 = c.V1 & 0xFFu;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, (ushort)0xFFu, c.V0, ebp);
        }
        else
        {
            uint ebq = c.V1;
            c.V0 = c.V1 & 0xFFu;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, (ushort)0xFFu, c.V0, ebq);
            // Checked only when the upper limit did not apply. A value below the lower limit takes
            // the same replacement path; a value inside both limits jumps past the store
            // unchanged.
            c.V0 = mem.ReadU32(c.S1 + 0x98u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 0x98u, c.V0);
            uint ebr = c.V0;
            c.V0 = c.V0 << 24;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 24, c.V0, ebr);
            uint ebs = c.V0;
            c.A0 = (uint)((int)(c.V0) >> (int)0x10u);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 2, 16, c.A0, ebs);
            uint ebt = c.V1;
            uint ebu = c.A0;
            c.V0 = (uint)((int)(ebt) < (int)(ebu) ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 4, c.V0, ebt, ebu);
            if (c.V0 != 0)
            {
                uint ebv = c.V1;
                c.V0 = c.V1 & 0xFFu;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, (ushort)0xFFu, c.V0, ebv);
            }
            else
            {
                uint ebw = c.V1;
                c.V0 = c.V1 & 0xFFu;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, (ushort)0xFFu, c.V0, ebw);
                goto L_801081B8;
            }
        }
        uint ebx = c.A0;
        uint eby = c.V0;
        // The whole part is replaced by the limit while the low byte is kept. An upper limit of
        // 0x1000 and a value of 0x1234 give 0x1000 + 0x34 = 0x1034.
        c.V0 = ebx + eby;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, ebx, eby);
        mem.WriteU32(c.S1 + 116u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 116u, c.V0);
    // Same clamp for S1+132, with the upper limit in the low byte of S1+160 and the lower limit in
    // S1+0xA4.
    L_801081B8:
        c.V0 = mem.ReadU32(c.S1 + 160u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 160u, c.V0);
        c.V1 = mem.ReadU32(c.S1 + 132u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 132u, c.V1);
        uint ebz = c.V0;
        c.V0 = c.V0 << 24;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 24, c.V0, ebz);
        uint eca = c.V0;
        c.A0 = (uint)((int)(c.V0) >> (int)0x10u);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 2, 16, c.A0, eca);
        uint ecb = c.A0;
        uint ecc = c.V1;
        c.V0 = (uint)((int)(ecb) < (int)(ecc) ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 3, c.V0, ecb, ecc);
        if (c.V0 != 0)
        {
            uint ecd = c.V1;
            c.V0 = c.V1 & 0xFFu;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, (ushort)0xFFu, c.V0, ecd);
        }
        else
        {
            uint ece = c.V1;
            c.V0 = c.V1 & 0xFFu;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, (ushort)0xFFu, c.V0, ece);
            c.V0 = mem.ReadU32(c.S1 + 0xA4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 0xA4u, c.V0);
            uint ecf = c.V0;
            c.V0 = c.V0 << 24;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 24, c.V0, ecf);
            uint ecg = c.V0;
            c.A0 = (uint)((int)(c.V0) >> (int)0x10u);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 2, 16, c.A0, ecg);
            uint ech = c.V1;
            uint eci = c.A0;
            c.V0 = (uint)((int)(ech) < (int)(eci) ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 4, c.V0, ech, eci);
            if (c.V0 != 0)
            {
                uint ecj = c.V1;
                c.V0 = c.V1 & 0xFFu;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, (ushort)0xFFu, c.V0, ecj);
            }
            else
            {
                uint eck = c.V1;
                c.V0 = c.V1 & 0xFFu;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, (ushort)0xFFu, c.V0, eck);
                goto L_801081F0;
            }
        }
        uint ecl = c.A0;
        uint ecm = c.V0;
        c.V0 = ecl + ecm;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, ecl, ecm);
        mem.WriteU32(c.S1 + 132u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 132u, c.V0);
    // Adds the clamped S1+116 into S1+124 and S1+132 into S1+140. The clamps must run first so the
    // added amounts stay within their limits.
    L_801081F0:
        c.V0 = mem.ReadU32(c.S1 + 124u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 124u, c.V0);
        c.A0 = mem.ReadU32(c.S1 + 116u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 116u, c.A0);
        c.V1 = mem.ReadU32(c.S1 + 140u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 140u, c.V1);
        c.A1 = mem.ReadU32(c.S1 + 132u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 132u, c.A1);
        uint ecn = c.V0;
        uint eco = c.A0;
        c.V0 = ecn + eco;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, ecn, eco);
        uint ecp = c.V1;
        uint ecq = c.A1;
        c.V1 = ecp + ecq;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, ecp, ecq);
        mem.WriteU32(c.S1 + 124u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 124u, c.V0);
        mem.WriteU32(c.S1 + 140u, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 140u, c.V1);
        // Reloads RA, S2, S1 and S0 from the frame at SP and pops its 0x20 bytes, so the frame
        // must hold those saved values on entry. S1 is overwritten only after its last use as the
        // record base.
        c.RA = mem.ReadU32(c.SP + 0x1Cu);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x1Cu, c.RA);
        c.S2 = mem.ReadU32(c.SP + 0x18u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x18u, c.S2);
        c.S1 = mem.ReadU32(c.SP + 0x14u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x14u, c.S1);
        c.S0 = mem.ReadU32(c.SP + 0x10u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x10u, c.S0);
        uint ecr = c.SP;
        c.SP = c.SP + 0x20u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 0x20, c.SP, ecr);
    }
}
