/*
 * Runs two per-call update routines, each on a structure whose address arrives in A0, as
 * translated CPU code that moves the emulated stack pointer and saved registers the way the
 * original calling convention does. func_80113CF4 adds word +96 into word +88 and calls
 * func_80027134. On a -1 result it clears three bytes; otherwise it steps a three-call countdown
 * that advances a 4-to-5 looping index, raises halfword +86 by 1024 while it is non-negative, and
 * moves word +96 16 further from zero. func_80113DB4 copies a six-entry table of halfword pairs
 * into its stack frame. Every 255 calls it flips bit 2048 of word +136 and loads one sign-extended
 * half of the entry picked by a global byte into word +144.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage8
    {
/// <summary>
/// Keeps the structure pointer in S0 across the call to func_80027134, saving S0 and RA in a
/// 24-byte frame and reloading both before return, so the caller sees them unchanged.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80113CF4(CpuContext c, IMemory m)
{
    // The cast gives typed reads and writes; any other IMemory implementation makes it throw
    // InvalidCastException.
    PSMemory e = (PSMemory)m;
    var __sp_old = c.SP;
    c.SP = c.SP - 24;
    // Each PgxpCpu call mirrors the step just before it, using MIPS register numbers (29 SP, 16
    // S0, 31 RA, 2 V0, 3 V1), and runs only while Pgxp.CpuTracking is set.
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, __sp_old);
    e.WriteU32(c.SP + 16, c.S0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
    c.S0 = c.A0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
    e.WriteU32(c.SP + 20, c.RA);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);
    // Word +88 takes the value of +96 from before this call's adjustment further down.
    c.V0 = e.ReadU32(c.S0 + 88);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 88, c.V0);
    c.V1 = e.ReadU32(c.S0 + 96);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 96, c.V1);
    var __b_2 = c.V0;
    var __b_3 = c.V1;
    c.V0 = c.V0 + c.V1;
    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __b_2, __b_3);
    e.WriteU32(c.S0 + 88, c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 88, c.V0);
    // RA gets the return address a real jump-and-link would set; A0 still equals S0 here, as
    // nothing has changed it.
    c.RA = 0x80113D1C;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    CastlevaniaChronicles_main.func_80027134(c, m);
    c.V1 = 0xFFFFFFFF;
    if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
    // A result of 0xFFFFFFFF (-1) clears bytes +1, +4 and +3 and skips the countdown and the +86
    // and +96 updates.
    if (c.V0 == c.V1)
    {
        e.WriteU8(c.S0 + 1, 0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 1, 0);
        e.WriteU8(c.S0 + 4, 0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 4, 0);
        e.WriteU8(c.S0 + 3, 0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 3, 0);
    }
    else
    {
        // Word +120 is a countdown: only when it reaches zero does +116 advance and +120 reload
        // with 3, so after the first run-down +116 steps once every three calls.
        c.V0 = e.ReadU32(c.S0 + 120);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 120, c.V0);
        var __a_2 = c.V0;
        c.V0 = c.V0 - 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, __a_2);
        if (c.V0 != 0)
        {
            e.WriteU32(c.S0 + 120, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 120, c.V0);
        }
        else
        {
            // This zero is overwritten by the reload to 3 below.
            e.WriteU32(c.S0 + 120, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 120, c.V0);
            c.V0 = e.ReadU32(c.S0 + 116);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 116, c.V0);
            c.V1 = 6;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            var __x_2 = c.V0;
            c.V0 = c.V0 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, __x_2);
            // Reaching 6 stores 6 and then 4, so the index loops 4, 5, 4, 5; for example 5 becomes
            // 6 and is stored as 4.
            if (c.V0 != c.V1)
            {
                e.WriteU32(c.S0 + 116, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 116, c.V0);
            }
            else
            {
                e.WriteU32(c.S0 + 116, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 116, c.V0);
                c.V0 = 4;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                e.WriteU32(c.S0 + 116, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 116, c.V0);
            }
            c.V0 = 3;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            e.WriteU32(c.S0 + 120, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 120, c.V0);
        }
        // The signed read in V0 decides the branch; the unsigned read in V1 feeds the sum.
        c.V0 = (uint)(short)e.ReadU16(c.S0 + 86);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 86, c.V0);
        c.V1 = e.ReadU16(c.S0 + 86);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 86, c.V1);
        // A negative halfword is left as it is; the sum here is not stored.
        if ((int)c.V0 < 0)
        {
            var __y_3 = c.V1;
            c.V0 = c.V1 + 1024;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 1024, c.V0, __y_3);
        }
        else
        {
            var __as_3 = c.V1;
            c.V0 = c.V1 + 1024;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 1024, c.V0, __as_3);
            // Only the low 16 bits are kept: 32000 + 1024 = 33024 stores 0x8100, which reads back
            // as -32512, so the halfword stops growing once it passes 32767.
            e.WriteU16(c.S0 + 86, (ushort)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 86, c.V0);
        }
        c.V0 = e.ReadU32(c.S0 + 96);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 96, c.V0);
        // Word +96 moves 16 further from zero in its own direction: 40 becomes 56, -40 becomes
        // -56, and 0 counts as non-negative and becomes 16.
        if ((int)c.V0 < 0)
        {
            var __by_3 = c.V0;
            c.V0 = c.V0 - 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -16, c.V0, __by_3);
        }
        else
        {
            var __do_5 = c.V0;
            c.V0 = c.V0 + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 16, c.V0, __do_5);
        }
        e.WriteU32(c.S0 + 96, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 96, c.V0);
    }
    // RA and S0 come back from the slots written on entry, and SP is raised by the same 24 bytes.
    c.RA = e.ReadU32(c.SP + 20);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20, c.RA);
    c.S0 = e.ReadU32(c.SP + 16);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
    var __sp_23 = c.SP;
    c.SP = c.SP + 24;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, __sp_23);
}

/// <summary>
/// Makes no calls, so RA is never saved; it works on the structure at A0 and a 24-byte table copied
/// onto its own stack frame.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80113DB4(CpuContext c, IMemory m)
{
    PSMemory e = (PSMemory)m;
    var __sp_old = c.SP;
    c.SP = c.SP - 24;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, __sp_old);
    // A3 ends up as 0x80100F9C, the start of the 24-byte table.
    c.V0 = 0x80100000;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    var __s_1 = c.V0;
    c.A3 = c.V0 + 3996;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 2, 3996, c.A3, __s_1);
    // Each left/right pair moves one 32-bit word a byte group at a time, so neither address needs
    // word alignment; three words pass through V1, A1 and A2 per batch and land at the same
    // offsets from SP.
    c.V1 = e.ReadWordLeft(c.V1, c.A3 + 3);
    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
    c.V1 = e.ReadWordRight(c.V1, c.A3 + 0);
    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
    c.A1 = e.ReadWordLeft(c.A1, c.A3 + 7);
    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
    c.A1 = e.ReadWordRight(c.A1, c.A3 + 4);
    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
    c.A2 = e.ReadWordLeft(c.A2, c.A3 + 11);
    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
    c.A2 = e.ReadWordRight(c.A2, c.A3 + 8);
    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
    e.WriteWordLeft(c.SP + 3, c.V1);
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 3, c.V1);
    e.WriteWordRight(c.SP + 0, c.V1);
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0, c.V1);
    e.WriteWordLeft(c.SP + 7, c.A1);
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 7, c.A1);
    e.WriteWordRight(c.SP + 4, c.A1);
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 4, c.A1);
    e.WriteWordLeft(c.SP + 11, c.A2);
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 11, c.A2);
    e.WriteWordRight(c.SP + 8, c.A2);
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 8, c.A2);
    // The second batch copies bytes 12 to 23, completing six 4-byte entries at SP+0 to SP+23.
    c.V1 = e.ReadWordLeft(c.V1, c.A3 + 15);
    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
    c.V1 = e.ReadWordRight(c.V1, c.A3 + 12);
    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
    c.A1 = e.ReadWordLeft(c.A1, c.A3 + 19);
    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
    c.A1 = e.ReadWordRight(c.A1, c.A3 + 16);
    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
    c.A2 = e.ReadWordLeft(c.A2, c.A3 + 23);
    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
    c.A2 = e.ReadWordRight(c.A2, c.A3 + 20);
    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
    e.WriteWordLeft(c.SP + 15, c.V1);
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 15, c.V1);
    e.WriteWordRight(c.SP + 12, c.V1);
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 12, c.V1);
    e.WriteWordLeft(c.SP + 19, c.A1);
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 19, c.A1);
    e.WriteWordRight(c.SP + 16, c.A1);
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 16, c.A1);
    e.WriteWordLeft(c.SP + 23, c.A2);
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 23, c.A2);
    e.WriteWordRight(c.SP + 20, c.A2);
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 20, c.A2);
    // Word +152 is a countdown; only when it reaches zero are +136 and +144 updated and +152 reset
    // to 255.
    c.V0 = e.ReadU32(c.A0 + 152);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 152, c.V0);
    var __u_2 = c.V0;
    c.V0 = c.V0 - 1;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, __u_2);
    if (c.V0 != 0)
    {
        e.WriteU32(c.A0 + 152, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 152, c.V0);
    }
    else
    {
        e.WriteU32(c.A0 + 152, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 152, c.V0);
        c.V0 = e.ReadU32(c.A0 + 136);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 136, c.V0);
        var __v_2 = c.V0;
        // The XOR flips bit 2048 (0x800) and the whole word is stored; the test below sees the new
        // state of that bit.
        c.V0 = c.V0 ^ 2048;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 2048, c.V0, __v_2);
        e.WriteU32(c.A0 + 136, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 136, c.V0);
        var __x_2 = c.V0;
        c.V0 = c.V0 & 2048;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 2048, c.V0, __x_2);
        if (c.V0 == 0)
        {
            c.V0 = 0x80060000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // The unsigned byte at 0x800592EC is multiplied by 4 to pick one of the six copied
            // entries, so indexes 0 to 5 land inside the copy.
            c.V0 = (ushort)e.ReadU8(c.V0 - 27924);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            var __do_1 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, __do_1);
            var __id_1 = c.SP;
            var __if_1 = c.V0;
            c.V0 = __id_1 + __if_1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 29, 2, c.V0, __id_1, __if_1);
            // With the bit clear, the halfword at entry offset +2 is used, so index 2 reads SP+10;
            // shifting left 16 and arithmetically right 16 sign-extends it, turning 0xFFF0 into
            // 0xFFFFFFF0 (-16).
            var __address1 = c.V0 + 2;
            c.V0 = (ushort)e.ReadU16(__address1);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, __address1, c.V0);
            var __in_1 = c.V0;
            c.V0 = c.V0 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, __in_1);
            var __is_1 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, __is_1);
            e.WriteU32(c.A0 + 144, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 144, c.V0);
        }
        else
        {
            c.V0 = 0x80060000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = (ushort)e.ReadU8(c.V0 - 27924);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            var __y_1 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, __y_1);
            var __as_1 = c.SP;
            var __by_1 = c.V0;
            c.V0 = c.SP + c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 29, 2, c.V0, __as_1, __by_1);
            // With the bit set, the halfword at entry offset +0 is read, so index 2 reads SP+8;
            // the short cast sign-extends it, so +144 switches between the entry's two halves each
            // time the bit flips.
            var __address2 = c.V0 + 0;
            c.V0 = (uint)(short)e.ReadU16(__address2);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, __address2, c.V0);
            e.WriteU32(c.A0 + 144, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 144, c.V0);
        }
        // Reloading 255 spaces the next flip 255 calls away.
        c.V0 = 255;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        e.WriteU32(c.A0 + 152, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 152, c.V0);
    }
    // Only SP is restored; V0, V1, A1, A2 and A3 keep the scratch values left in them.
    var __on = c.SP;
    c.SP = c.SP + 24;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, __on);
}
    }
}
