/*
 * Walks up to 84 records spaced 0xB4 bytes apart, using S0 and S1 as record pointers, S2 as the
 * iteration count and S3 as a table of handler addresses. func_801034FC checks the current S1
 * record. When its byte at offset 3 equals 1, it decrements a nonzero counter at offset 6 and then
 * dispatches through S3, using the byte at offset 0 as the index. The other three methods are loop
 * tails. They advance the pointers, bump S2 and re-enter func_801034FC until S2 reaches 84. They
 * then restore saved registers from a 0x28-byte stack frame, so that frame and the S registers
 * must be set up before the loop is entered.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {

public static partial class CastlevaniaChronicles_stage7 {

/// <summary>
/// Handles one iteration for the record at S1. It leaves either through func_801036E4, which moves
/// on to the next record, or through Dispatcher.Call to a handler taken from the S3 table. The Pgxp
/// calls only mirror each register or memory change for tracking.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_801034FC(CpuContext c, IMemory m) {
    var psm = (PSMemory)m;
    c.V1 = psm.ReadU8(c.S1 + 3);
    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
    c.V0 = 1;
    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
    // Nothing to set, so just skip out
    if (c.V1 != c.V0) {
        // Skip to end of loop
        func_801036E4(c, m);
        return;
    }
    c.V0 = psm.ReadU8(c.S1 + 6);
    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
    // A zero counter stays zero: V0 wraps to 0xFFFFFFFF but nothing is stored, so the byte never
    // goes below zero. A nonzero value such as 3 becomes 2 and is written back to offset 6.
    if (c.V0 == 0) {
        var prev_v0 = c.V0;
        c.V0 -= 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)(-1)), c.V0, prev_v0); }
    } else {
        // Decrement timer
        {
            var prev_v0 = c.V0;
            c.V0 -= 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)(-1)), c.V0, prev_v0); }
        }
        psm.WriteU8(c.S1 + 6, (byte)(c.V0));
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S1 + 6, c.V0); }
    }
    // Subtracting 0x10 and comparing unsigned against 154 accepts only bytes 0x10 through 0xA9.
    // Smaller values wrap to huge numbers and fail the test. For 0x12, V1 becomes 2.
    c.V0 = psm.ReadU8(c.S1 + 0);
    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
    {
        var prev_v0 = c.V0;
        c.V1 = c.V0 - 0x10;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 2, unchecked((short)(-16)), c.V1, prev_v0); }
    }
    {
        var prev_v1 = c.V1;
        c.V0 = (c.V1 < 154) ? 1u : 0;
        if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 3, unchecked((ushort)(154)), c.V0, prev_v1); }
    }
    if (c.V0 == 0) {
        // Skip to end of loop
        var prev_v1 = c.V1;
        // The shift is computed on this path too, but its result is unused because control goes
        // straight to the loop tail.
        c.V0 = c.V1 << 2;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 2, c.V0, prev_v1); }
        func_801036E4(c, m);
        return;
    }
    {
        var prev_v1 = c.V1;
        // Multiplying the index by 4 turns it into a byte offset into a table of 32-bit addresses
        // at S3, so index 2 reads the word at S3 + 8.
        c.V0 = c.V1 << 2;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 2, c.V0, prev_v1); }
    }
    {
        var prev_v0 = c.V0;
        c.V0 += c.S3;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 19, c.V0, prev_v0, c.S3); }
    }
    var address = c.V0;
    c.V0 = psm.ReadU32(address);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, address, c.V0); }
    // Control continues in whatever routine the loaded address names, and this method returns as
    // soon as that call comes back.
    Dispatcher.Call(c, m, c.V0);
}

/// <summary>
/// Loop tail that calls func_80029A14 with the S0 record in A0, then advances and tests S2 the same
/// way func_801036E4 does.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80103578_stage7(CpuContext c, IMemory m) {
    var psm = (PSMemory)m;
    var prev_s1 = c.S1;
    c.S1 += 0xB4;
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, unchecked((short)(0xB4)), c.S1, prev_s1); }
    c.A0 = c.S0;
    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
    c.RA = 0x80103584;
    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
    CastlevaniaChronicles_main.func_80029A14(c, m);
    // S1 is advanced by 0xB4 here as well as before the call. On this path S1 therefore moves two
    // records per iteration while S0 moves one.
    var prev_s12 = c.S1;
    c.S1 += 0xB4;
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, unchecked((short)(0xB4)), c.S1, prev_s12); }
    {
        var prev_s2 = c.S2;
        c.S2 += 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, unchecked((short)(1)), c.S2, prev_s2); }
    }
    // The compare is signed, and the loop keeps running while S2 is below 84. If S2 starts at 0,
    // 84 records are visited.
    c.V0 = ((int)c.S2 < 84) ? 1u : 0;
    if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 18, unchecked((short)(84)), c.V0, c.S2); }
    if (c.V0 != 0) {
        // Loop back around
        var prev_s0 = c.S0;
        c.S0 += 0xB4;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, unchecked((short)(0xB4)), c.S0, prev_s0); }
        func_801034FC(c, m);
        return;
    }
    var prev_s02 = c.S0;
    c.S0 += 0xB4;
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, unchecked((short)(0xB4)), c.S0, prev_s02); }
    // Leaving the loop restores RA and S0 through S3 from the slots at SP+16 through SP+32, then
    // pops the 0x28-byte frame. Those slots must already hold the values saved by the code that
    // entered the loop.
    c.RA = psm.ReadU32(c.SP + 32);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 32, c.RA); }
    c.S3 = psm.ReadU32(c.SP + 28);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 28, c.S3); }
    c.S2 = psm.ReadU32(c.SP + 24);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 24, c.S2); }
    c.S1 = psm.ReadU32(c.SP + 20);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20, c.S1); }
    c.S0 = psm.ReadU32(c.SP + 16);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16, c.S0); }
    {
        var prev_sp = c.SP;
        c.SP += 0x28;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(0x28)), c.SP, prev_sp); }
    }
}

/// <summary>
/// Moves S1 to the next record, then does the same count, loop and restore as func_801036E8.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_801036E4(CpuContext c, IMemory m) {
    var psm = (PSMemory)m;
    var prev_s1 = c.S1;
    c.S1 += 0xB4;
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, unchecked((short)(0xB4)), c.S1, prev_s1); }
    {
        var prev_s2 = c.S2;
        c.S2 += 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, unchecked((short)(1)), c.S2, prev_s2); }
    }
    c.V0 = ((int)c.S2 < 84) ? 1u : 0;
    if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 18, unchecked((short)(84)), c.V0, c.S2); }
    if (c.V0 != 0) {
        // Loop back around
        var prev_s0 = c.S0;
        c.S0 += 0xB4;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, unchecked((short)(0xB4)), c.S0, prev_s0); }
        func_801034FC(c, m);
        return;
    }
    var prev_s02 = c.S0;
    c.S0 += 0xB4;
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, unchecked((short)(0xB4)), c.S0, prev_s02); }
    c.RA = psm.ReadU32(c.SP + 32);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 32, c.RA); }
    c.S3 = psm.ReadU32(c.SP + 28);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 28, c.S3); }
    c.S2 = psm.ReadU32(c.SP + 24);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 24, c.S2); }
    c.S1 = psm.ReadU32(c.SP + 20);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20, c.S1); }
    c.S0 = psm.ReadU32(c.SP + 16);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16, c.S0); }
    {
        var prev_sp = c.SP;
        c.SP += 0x28;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(0x28)), c.SP, prev_sp); }
    }
}

/// <summary>
/// Same loop tail as func_801036E4, except that S1 is left unchanged, so only S0 advances to the
/// next record.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_801036E8(CpuContext c, IMemory m) {
    var psm = (PSMemory)m;
    {
        var prev_s2 = c.S2;
        c.S2 += 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, unchecked((short)(1)), c.S2, prev_s2); }
    }
    c.V0 = ((int)c.S2 < 84) ? 1u : 0;
    if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 18, unchecked((short)(84)), c.V0, c.S2); }
    if (c.V0 != 0) {
        // Loop back around
        var prev_s0 = c.S0;
        c.S0 += 0xB4;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, unchecked((short)(0xB4)), c.S0, prev_s0); }
        func_801034FC(c, m);
        return;
    }
    // S0 is advanced on the final pass too, but the restore below overwrites it straight away.
    var prev_s02 = c.S0;
    c.S0 += 0xB4;
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, unchecked((short)(0xB4)), c.S0, prev_s02); }
    c.RA = psm.ReadU32(c.SP + 32);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 32, c.RA); }
    c.S3 = psm.ReadU32(c.SP + 28);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 28, c.S3); }
    c.S2 = psm.ReadU32(c.SP + 24);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 24, c.S2); }
    c.S1 = psm.ReadU32(c.SP + 20);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20, c.S1); }
    c.S0 = psm.ReadU32(c.SP + 16);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16, c.S0); }
    {
        var prev_sp = c.SP;
        c.SP += 0x28;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(0x28)), c.SP, prev_sp); }
    }
}

}

}
