/*
 * Three MIPS routines for a stage, each running on a CpuContext register file and PSMemory. When
 * Pgxp.CpuTracking is on, every step is also mirrored into PgxpCpu. func_80103B9C_stage3 copies
 * three 12-byte templates onto its stack and gets two words from func_80028638, then passes each
 * copy with offset versions of those words to func_80011E9C. func_80103CF8 fills four halfword
 * fields of the record at A0, and func_80103CF0 returns at once. func_80103D1C sets fields of the
 * record at A0 only when that record's byte at offset 8 is 0x80; it and func_80103B9C_stage3 save
 * RA and S0 in their frames and restore them before returning.
 */
using System.Runtime.CompilerServices;

using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage3
    {
        /// <summary>
        /// Reads the words at offsets 0x58 and 0x5C of the record at A1 and passes them to
        /// func_80028638, with stack slots SP+0x40 and SP+0x44 as outputs. The two words left in
        /// those slots are reloaded before each of the three func_80011E9C calls, so that callee is
        /// free to change A1 and A2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
            public static void func_80103B9C_stage3(CpuContext c, IMemory m) {
    // The cast assumes m is a PSMemory; any other IMemory throws InvalidCastException here.
    var e = (PSMemory)m;
    uint temp_v0;
    uint temp_v0_2;
    uint temp_v0_3;
    uint temp_v0_4;
    uint temp_v0_5;
    uint temp_v0_6;
    uint temp_v0_7;
    uint temp_a1;
    uint temp_a2;
    uint temp_v0_8;
    uint temp_v0_9;
    uint temp_v0_10;
    uint temp_v0_11;
    uint temp_a1_2;
    uint temp_a2_2;
    uint temp_v0_12;
    uint temp_a1_3;
    uint temp_a2_3;
    uint temp_v0_13;
    uint temp_v0_14;
    uint temp_v0_15;

    // Reserves a 0x50-byte frame: template copies at SP+0x10, 0x20 and 0x30 (12 bytes each in a
    // 16-byte stride), output words at 0x40 and 0x44, and saved S0 and RA at 0x48 and 0x4C.
    temp_v0 = c.SP;
    c.SP = c.SP - 0x50;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -0x50, c.SP, temp_v0);
    temp_v0_2 = c.SP;
    // A2 is set here as the first output pointer for func_80028638, and nothing before that call
    // changes it.
    c.A2 = c.SP + 0x40;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 0x40, c.A2, temp_v0_2);
    c.V0 = 0x80100000;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    e.WriteU32(c.SP + 0x4C, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x4C, c.RA);
    // S0 is saved because it is later loaded with 0x80060000 and must survive across the calls.
    e.WriteU32(c.SP + 0x48, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x48, c.S0);
    temp_v0_3 = c.V0;
    c.T2 = c.V0 + 0x1F0;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 2, 0x1F0, c.T2, temp_v0_3);
    // Each ReadWordLeft/ReadWordRight pair assembles one 32-bit word at any alignment, so three
    // pairs copy the 12 bytes at 0x801001F0 into V1, T0 and T1. The Invalidate calls drop PGXP
    // precision for those registers.
    c.V1 = e.ReadWordLeft(c.V1, c.T2 + 3); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
    c.V1 = e.ReadWordRight(c.V1, c.T2 + 0); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
    c.T0 = e.ReadWordLeft(c.T0, c.T2 + 7); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
    c.T0 = e.ReadWordRight(c.T0, c.T2 + 4); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
    c.T1 = e.ReadWordLeft(c.T1, c.T2 + 11); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
    c.T1 = e.ReadWordRight(c.T1, c.T2 + 8); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
    // The matching left/right stores write the words to SP+0x10..0x1B; patching this stack copy at
    // SP+0x12 leaves the template in memory unchanged.
    e.WriteWordLeft(c.SP + 0x13, c.V1); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x13, c.V1);
    e.WriteWordRight(c.SP + 0x10, c.V1); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x10, c.V1);
    e.WriteWordLeft(c.SP + 0x17, c.T0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x17, c.T0);
    e.WriteWordRight(c.SP + 0x14, c.T0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x14, c.T0);
    e.WriteWordLeft(c.SP + 0x1B, c.T1); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x1B, c.T1);
    e.WriteWordRight(c.SP + 0x18, c.T1); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x18, c.T1);
    c.V0 = 0x80100000;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    temp_v0_4 = c.V0;
    // Second template, 12 bytes from 0x801001FC, copied to SP+0x20 and passed to the second
    // func_80011E9C call without patching.
    c.T2 = c.V0 + 0x1FC;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 2, 0x1FC, c.T2, temp_v0_4);
    c.V1 = e.ReadWordLeft(c.V1, c.T2 + 3); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
    c.V1 = e.ReadWordRight(c.V1, c.T2 + 0); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
    c.T0 = e.ReadWordLeft(c.T0, c.T2 + 7); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
    c.T0 = e.ReadWordRight(c.T0, c.T2 + 4); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
    c.T1 = e.ReadWordLeft(c.T1, c.T2 + 11); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
    c.T1 = e.ReadWordRight(c.T1, c.T2 + 8); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
    e.WriteWordLeft(c.SP + 0x23, c.V1); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x23, c.V1);
    e.WriteWordRight(c.SP + 0x20, c.V1); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x20, c.V1);
    e.WriteWordLeft(c.SP + 0x27, c.T0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x27, c.T0);
    e.WriteWordRight(c.SP + 0x24, c.T0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x24, c.T0);
    e.WriteWordLeft(c.SP + 0x2B, c.T1); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x2B, c.T1);
    e.WriteWordRight(c.SP + 0x28, c.T1); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x28, c.T1);
    c.V0 = 0x80100000;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    temp_v0_5 = c.V0;
    // Third template, from 0x80100208 to SP+0x30; its byte at offset 2 is patched before the last
    // call.
    c.T2 = c.V0 + 0x208;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 2, 0x208, c.T2, temp_v0_5);
    c.V1 = e.ReadWordLeft(c.V1, c.T2 + 3); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
    c.V1 = e.ReadWordRight(c.V1, c.T2 + 0); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
    c.T0 = e.ReadWordLeft(c.T0, c.T2 + 7); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
    c.T0 = e.ReadWordRight(c.T0, c.T2 + 4); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
    c.T1 = e.ReadWordLeft(c.T1, c.T2 + 11); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
    c.T1 = e.ReadWordRight(c.T1, c.T2 + 8); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
    e.WriteWordLeft(c.SP + 0x33, c.V1); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x33, c.V1);
    e.WriteWordRight(c.SP + 0x30, c.V1); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x30, c.V1);
    e.WriteWordLeft(c.SP + 0x37, c.T0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x37, c.T0);
    e.WriteWordRight(c.SP + 0x34, c.T0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x34, c.T0);
    e.WriteWordLeft(c.SP + 0x3B, c.T1); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x3B, c.T1);
    e.WriteWordRight(c.SP + 0x38, c.T1); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x38, c.T1);
    // A1 still holds the caller's record pointer here. It must be read for offset 0x58 before A1
    // is overwritten with the word at 0x5C, so the order of these two loads matters.
    c.A0 = e.ReadU32(c.A1 + 0x58);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A1 + 0x58, c.A0);
    var address = c.A1 + 0x5C;
    c.A1 = e.ReadU32(address);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, address, c.A1);
    temp_v0_6 = c.SP;
    c.A3 = c.SP + 0x44;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, 0x44, c.A3, temp_v0_6);
    // RA is loaded with the return address a jal at this point would produce, keeping RA
    // consistent for callees that save it.
    c.RA = 0x80103C64;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    CastlevaniaChronicles_main.func_80028638(c, m);

    temp_v0_7 = c.SP;
    c.A0 = c.SP + 0x10;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 0x10, c.A0, temp_v0_7);
    c.A3 = 15;
    if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
    c.S0 = 0x80060000;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
    // Reloads the two words func_80028638 left in the output slots and offsets them by -8 and -4
    // for the first call; A3 is the constant 15 for all three calls.
    c.A1 = e.ReadU32(c.SP + 0x40);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 0x40, c.A1);
    c.A2 = e.ReadU32(c.SP + 0x44);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.SP + 0x44, c.A2);
    // Reads the word at 0x80060000 - 0x6D08 = 0x800592F8. S0 keeps the 0x80060000 base so the
    // third call's setup can reread the word.
    c.V0 = e.ReadU32(c.S0 - 0x6D08);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 - 0x6D08, c.V0);
    temp_a1 = c.A1;
    c.A1 = c.A1 - 8;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, -8, c.A1, temp_a1);
    temp_a2 = c.A2;
    c.A2 = c.A2 - 4;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, -4, c.A2, temp_a2);
    temp_v0_8 = c.V0;
    // The byte is ((w << 2) & 0x30) + 0x20, so only bits 2 and 3 of w matter and the result is
    // 0x20, 0x30, 0x40 or 0x50. For w = 5: 5 << 2 = 0x14, & 0x30 = 0x10, + 0x20 = 0x30.
    c.V0 = c.V0 << 2;
    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, temp_v0_8);
    temp_v0_9 = c.V0;
    c.V0 = c.V0 & 0x30;
    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0x30, c.V0, temp_v0_9);
    temp_v0_10 = c.V0;
    c.V0 = c.V0 + 0x20;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 0x20, c.V0, temp_v0_10);
    // Stores the result over byte 2 of the first stack copy, SP+0x12, before that copy is passed
    // as A0.
    e.WriteU8(c.SP + 0x12, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x12, c.V0);
    c.RA = 0x80103C98;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    CastlevaniaChronicles_main.func_80011E9C(c, m);

    temp_v0_11 = c.SP;
    // The second call uses the same offsets (-8, -4) with the second copy; no byte is patched and
    // the word at 0x800592F8 is not read for it.
    c.A0 = c.SP + 0x20;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 0x20, c.A0, temp_v0_11);
    c.A3 = 15;
    if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
    c.A1 = e.ReadU32(c.SP + 0x40);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 0x40, c.A1);
    c.A2 = e.ReadU32(c.SP + 0x44);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.SP + 0x44, c.A2);
    temp_a1_2 = c.A1;
    c.A1 = c.A1 - 8;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, -8, c.A1, temp_a1_2);
    temp_a2_2 = c.A2;
    c.A2 = c.A2 - 4;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, -4, c.A2, temp_a2_2);
    c.RA = 0x80103CB4;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    CastlevaniaChronicles_main.func_80011E9C(c, m);

    temp_v0_12 = c.SP;
    c.A0 = c.SP + 0x30;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 0x30, c.A0, temp_v0_12);
    c.A3 = 15;
    if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
    c.A1 = e.ReadU32(c.SP + 0x40);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 0x40, c.A1);
    c.A2 = e.ReadU32(c.SP + 0x44);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.SP + 0x44, c.A2);
    // V0 does not survive the calls, so the word is reloaded through the base kept in S0.
    c.V0 = e.ReadU32(c.S0 - 0x6D08);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 - 0x6D08, c.V0);
    temp_a1_3 = c.A1;
    c.A1 = c.A1 - 8;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, -8, c.A1, temp_a1_3);
    temp_a2_3 = c.A2;
    // The third call moves A2 by 0x12 instead of 4.
    c.A2 = c.A2 - 0x12;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, -0x12, c.A2, temp_a2_3);
    temp_v0_13 = c.V0;
    // The byte is (w << 2) & 0x70, keeping bits 2 to 4 of w, which gives 0x00 to 0x70 in steps of
    // 0x10. For w = 5 the result is 0x14 & 0x70 = 0x10.
    c.V0 = c.V0 << 2;
    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, temp_v0_13);
    temp_v0_14 = c.V0;
    c.V0 = c.V0 & 0x70;
    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0x70, c.V0, temp_v0_14);
    // Patched into byte 2 of the third copy, SP+0x32.
    e.WriteU8(c.SP + 0x32, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x32, c.V0);
    c.RA = 0x80103CE0;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    CastlevaniaChronicles_main.func_80011E9C(c, m);

    // Restores RA and S0 and pops the frame; V0 is left as whatever the last func_80011E9C call
    // returned.
    c.RA = e.ReadU32(c.SP + 0x4C);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x4C, c.RA);
    c.S0 = e.ReadU32(c.SP + 0x48);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x48, c.S0);
    temp_v0_15 = c.SP;
    c.SP = c.SP + 0x50;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 0x50, c.SP, temp_v0_15);
    return;

}


/// <summary>
/// Does nothing and leaves all registers and memory unchanged.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80103CF0(CpuContext c, IMemory m) {
        return;
}


/// <summary>
/// Fills four consecutive halfwords of the record at A0 with constants: 0xFFC0 (-64 as a signed
/// 16-bit value) at 0x12, 24 at 0x14, 128 at 0x16 and 40 at 0x18. No stack frame is needed, and V0
/// is left holding 0x28.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80103CF8(CpuContext c, IMemory m) {
    var e = (PSMemory)m;
    c.V0 = 0xFFFFFFC0;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    // The cast to ushort keeps the low 16 bits, so 0xFFFFFFC0 is stored as 0xFFC0.
    e.WriteU16(c.A0 + 0x12, (ushort)c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 0x12, c.V0);
    c.V0 = 0x18;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    e.WriteU16(c.A0 + 0x14, (ushort)c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 0x14, c.V0);
    c.V0 = 0x80;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    e.WriteU16(c.A0 + 0x16, (ushort)c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 0x16, c.V0);
    c.V0 = 0x28;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    e.WriteU16(c.A0 + 0x18, (ushort)c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 0x18, c.V0);
    return;

}


/// <summary>
/// When the byte at offset 8 of the record at A0 is 0x80, sets the halfword at 0x56 to 0x10,
/// derives the word at 0x60 from func_80014754's V0 result and stores -128 at 0x64; otherwise the
/// record is left untouched. V0 is 0x10 on the untouched path and 0xFFFFFF80 on the other.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80103D1C(CpuContext c, IMemory m) {
    var e = (PSMemory)m;
    uint temp_v0;
    uint temp_s0_2;
    uint temp_v0_2;

    temp_v0 = c.SP;
    c.SP = c.SP - 0x18;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -0x18, c.SP, temp_v0);
    e.WriteU32(c.SP + 0x10, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x10, c.S0);
    // The record pointer moves to S0, which is saved first, because A0 does not survive the call
    // to func_80014754.
    c.S0 = c.A0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
    e.WriteU32(c.SP + 0x14, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x14, c.RA);
    // The byte is read unsigned, so only exactly 0x80 takes the second branch; 0 or any other
    // value skips it.
    c.V1 = e.ReadU8(c.S0 + 8);
    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
    c.V0 = 0x80;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    if (c.V1 != c.V0) {
        // Both branches load 0x10 into V0, so a caller sees 0x10 when the record is skipped.
        c.V0 = 0x10;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        } else {
        c.V0 = 0x10;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        e.WriteU16(c.S0 + 0x56, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 0x56, c.V0);
            c.RA = 0x80103D44;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80014754(c, m);

            // Keeps the low 7 bits of the result and subtracts 0x80, which maps it into -128..-1.
            // For 0x1234: 0x34 = 52, and 52 - 128 = -76, stored as 0xFFFFFFB4.
            temp_s0_2 = c.V0;
            c.V0 = c.V0 & 0x7F;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0x7F, c.V0, temp_s0_2);
            temp_v0_2 = c.V0;
            c.V0 = c.V0 - 0x80;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -0x80, c.V0, temp_v0_2);
            e.WriteU32(c.S0 + 0x60, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x60, c.V0);
            // Offset 0x64 always gets -128, the lowest value offset 0x60 can receive.
            c.V0 = 0xFFFFFF80;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            e.WriteU32(c.S0 + 0x64, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x64, c.V0);
        }
    // Restores RA and S0 on both paths; temp_v0_2 is reused here only to pass the old SP to PGXP.
    c.RA = e.ReadU32(c.SP + 0x14);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x14, c.RA);
    c.S0 = e.ReadU32(c.SP + 0x10);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x10, c.S0);
    temp_v0_2 = c.SP;
    c.SP = c.SP + 0x18;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 0x18, c.SP, temp_v0_2);
    return;

}
    }
}
