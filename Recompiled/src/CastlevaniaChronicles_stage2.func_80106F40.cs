/*
 * Writes layout values into the structure at A0, then fills five 8-byte records from a chain of
 * 180-byte table entries. The word at A0+0x74 selects one of three fixed sets of halfwords for
 * offsets 0x12 to 0x18; a value of 5 or more writes none of them. The loop starts at the index
 * byte at A0+8. For each entry it stores the entry's words at 0x58 and 0x5C, taken relative to
 * A0's own and divided by 256, together with the constants 18 and 22. When tracking is on, each
 * register step is also reported to PgxpCpu.
 */
using System.Diagnostics.CodeAnalysis;
using System.Numerics;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime;
namespace Recompiled {
public static partial class CastlevaniaChronicles_stage2 {
/// <summary>
/// A0 points to the structure being filled. On exit T0 is A0+0x28, and V0, V1, A1, A2, A3, T1 to T4
/// hold loop leftovers.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)] public static void func_80106F40(CpuContext c, IMemory m) {
    PSMemory mp = (PSMemory)m;
    // The word at A0+0x74 decides which set of four halfwords is written below; V1 keeps it for
    // every comparison.
    c.V1 = mp.ReadU32(c.A0 + 0x00000074);
    // Tracking calls use MIPS register numbers, such as 3 for V1 and 2 for V0, and repeat the
    // operation just done.
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A0 + 0x00000074, c.V1); }
    uint pgxp_0 = c.V1;
    // This compare is unsigned, so only 0 and 1 take the last else branch, which stores -6, -14,
    // 13 and 27.
    c.V0 = (c.V1 < ((uint)2)) ? 1U : 0U;
    if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 3, 2, c.V0, pgxp_0); }
    bool storeLast = true;
    if (c.V0 == 0U) {
        // This load is overwritten at once by the next one; only the last value V0 holds in each
        // branch is used.
        c.V0 = 0xFFFFFFFA;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        c.V0 = 0x00000002;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        if (c.V1 != c.V0) {
            c.V0 = 0xFFFFFFF7;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            uint pgxp_1 = c.V1;
            // V1 is at least 3 here, so V1 - 3 < 2 holds only for 3 and 4. For example, V1 = 5
            // gives 2 and falls to the branch that writes nothing.
            c.V0 = c.V1 - 3;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 3, -3, c.V0, pgxp_1); }
            uint pgxp_2 = c.V0;
            c.V0 = (c.V0 < ((uint)2)) ? 1U : 0U;
            if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 2, 2, c.V0, pgxp_2); }
            if (c.V0 == 0U) {
                c.V0 = 0xFFFFFFF4;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                // Values of 5 and above skip every store, including the one at 0x18, while V0 is
                // still left at 0xFFFFFFF4.
                storeLast = false;
            } else {
                c.V0 = 0xFFFFFFF4;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                // Halfword stores keep the low 16 bits, so 0xFFFFFFF4 lands as -12 and 0xFFFFFFF2
                // as -14.
                mp.WriteU16(c.A0 + 0x00000012, (ushort)c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A0 + 0x00000012, c.V0); }
                c.V0 = 0xFFFFFFF2;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                mp.WriteU16(c.A0 + 0x00000014, (ushort)c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A0 + 0x00000014, c.V0); }
                c.V0 = 0x00000018;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                mp.WriteU16(c.A0 + 0x00000016, (ushort)c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A0 + 0x00000016, c.V0); }
                // This is left in V0 for the shared store to offset 0x18 after the branches.
                c.V0 = 0x0000001C;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            }
        } else {
            // V1 == 2 stores -9, -14 and 18, then 27 at 0x18.
            c.V0 = 0xFFFFFFF7;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            mp.WriteU16(c.A0 + 0x00000012, (ushort)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A0 + 0x00000012, c.V0); }
            c.V0 = 0xFFFFFFF2;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            mp.WriteU16(c.A0 + 0x00000014, (ushort)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A0 + 0x00000014, c.V0); }
            c.V0 = 0x00000012;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            mp.WriteU16(c.A0 + 0x00000016, (ushort)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A0 + 0x00000016, c.V0); }
            c.V0 = 0x0000001B;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        }
    } else {
        c.V0 = 0xFFFFFFFA;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        mp.WriteU16(c.A0 + 0x00000012, (ushort)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A0 + 0x00000012, c.V0); }
        c.V0 = 0xFFFFFFF2;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        mp.WriteU16(c.A0 + 0x00000014, (ushort)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A0 + 0x00000014, c.V0); }
        c.V0 = 0x0000000D;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        mp.WriteU16(c.A0 + 0x00000016, (ushort)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A0 + 0x00000016, c.V0); }
        c.V0 = 0x0000001B;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
    }
    // Only the path for values of 5 or more clears this flag.
    if (storeLast) {
        mp.WriteU16(c.A0 + 0x00000018, (ushort)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A0 + 0x00000018, c.V0); }
    }
    // The byte at A0+8 is the first table index the loop follows.
    c.A1 = mp.ReadU8(c.A0 + 0x00000008);
    // The byte load is not recorded; instead the tracker's entry for A1 (register 5) is
    // invalidated.
    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(5); }
    c.T1 = 0U;
    if (Pgxp.CpuTracking) { PgxpCpu.Move(9, 0, c.T1); }
    c.V0 = 0x80060000;
    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
    uint pgxp_3 = c.V0;
    // T4 = 0x80060000 - 0x57B8 = 0x8005A848, the base of the table of 180-byte entries that A1
    // indexes.
    c.T4 = c.V0 - 0x57B8;
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(12, 2, -22456, c.T4, pgxp_3); }
    // T3 and T2 hold 18 and 22, which are written unchanged into every record.
    c.T3 = 0x00000012;
    if (Pgxp.CpuTracking) { PgxpCpu.Const(11, c.T3); }
    c.T2 = 0x00000016;
    if (Pgxp.CpuTracking) { PgxpCpu.Const(10, c.T2); }
    // T0 steps through the destination records 8 bytes per pass, and each record starts at
    // T0+0x1A.
    c.T0 = c.A0;
    if (Pgxp.CpuTracking) { PgxpCpu.Move(8, 4, c.T0); }
    while(true) {
        // This poll runs at the top of every pass, before the entry is read.
        Interrupts.Poll(c, m);
        // A1 * 180 is built from shifts: first 3*A1, then times 15 as (x<<4)-x, then times 4. For
        // A1 = 2 this gives 6, 90 and 360, so A3 = 0x8005A9B0.
        c.V1 = c.A1 << 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 5, 1, c.V1, c.A1); }
        uint pgxp_4 = c.V1;
        c.V1 = c.V1 + c.A1;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 5, c.V1, pgxp_4, c.A1); }
        c.V0 = c.V1 << 4;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 4, c.V0, c.V1); }
        uint pgxp_5 = c.V0;
        c.V0 = c.V0 - c.V1;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, pgxp_5, c.V1); }
        uint pgxp_6 = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, pgxp_6); }
        c.A3 = c.V0 + c.T4;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(7, 2, 12, c.A3, c.V0, c.T4); }
        c.V1 = mp.ReadU32(c.A3 + 0x00000058);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A3 + 0x00000058, c.V1); }
        c.V0 = mp.ReadU32(c.A0 + 0x00000058);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0 + 0x00000058, c.V0); }
        // This is the entry's word at 0x58 minus A0's own word at 0x58.
        c.A1 = c.V1 - c.V0;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(5, 3, 2, c.A1, c.V1, c.V0); }
        // Adding 255 to a negative difference makes the shift by 8 round toward zero. For example,
        // -300 becomes -45 and shifts to -1, whereas -300 >> 8 would give -2.
        if ((int)c.A1 < 0) {
            uint pgxp_7 = c.A1;
            c.A1 = c.A1 + 255;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, 255, c.A1, pgxp_7); }
        }
        c.V1 = mp.ReadU32(c.A3 + 0x0000005C);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A3 + 0x0000005C, c.V1); }
        c.V0 = mp.ReadU32(c.A0 + 0x0000005C);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0 + 0x0000005C, c.V0); }
        c.A2 = c.V1 - c.V0;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(6, 3, 2, c.A2, c.V1, c.V0); }
        // Both branches shift A1 the same way; they differ only in adding 255 to a negative 0x5C
        // difference.
        if ((int)c.A2 >= 0) {
            c.V0 = (uint)(int)((int)c.A1 >> 8);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 5, 8, c.V0, c.A1); }
        } else {
            c.V0 = (uint)(int)((int)c.A1 >> 8);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 5, 8, c.V0, c.A1); }
            uint pgxp_8 = c.A2;
            c.A2 = c.A2 + 255;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, 255, c.A2, pgxp_8); }
        }
        uint pgxp_9 = c.V0;
        // The first field is offset by -8, so a difference of 4096 stores 16 - 8 = 8.
        c.V0 = c.V0 - 8;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -8, c.V0, pgxp_9); }
        // V1 = T0+0x1A, so the other three halfwords of the record are addressed from it.
        c.V1 = c.T0 + 0x0000001A;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 8, 26, c.V1, c.T0); }
        mp.WriteU16(c.T0 + 0x0000001A, (ushort)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.T0 + 0x0000001A, c.V0); }
        uint pgxp_10 = c.T1;
        c.T1 = c.T1 + 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(9, 9, 1, c.T1, pgxp_10); }
        c.V0 = (uint)(int)((int)c.A2 >> 8);
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 6, 8, c.V0, c.A2); }
        mp.WriteU16(c.V1 + 0x00000002, (ushort)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.V1 + 0x00000002, c.V0); }
        // The loop stops when T1 reaches 5, so five records are written, at A0+0x1A, 0x22, 0x2A,
        // 0x32 and 0x3A.
        c.V0 = ((int)c.T1 < 5) ? 1U : 0U;
        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 9, 5, c.V0, c.T1); }
        mp.WriteU16(c.V1 + 0x00000004, (ushort)c.T3);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(11, c.V1 + 0x00000004, c.T3); }
        mp.WriteU16(c.V1 + 0x00000006, (ushort)c.T2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(10, c.V1 + 0x00000006, c.T2); }
        // The byte at offset 8 of the current entry names the next one, so the passes follow a
        // chain of indices, not adjacent entries.
        c.A1 = mp.ReadU8(c.A3 + 0x00000008);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(5); }
        if (c.V0 == 0U) break;
        uint pgxp_11 = c.T0;
        c.T0 = c.T0 + 8;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(8, 8, 8, c.T0, pgxp_11); }
    }
    uint pgxp_12 = c.T0;
    // T0 is advanced once more after the last pass, leaving it at A0+0x28.
    c.T0 = c.T0 + 8;
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(8, 8, 8, c.T0, pgxp_12); }
}
}
}
