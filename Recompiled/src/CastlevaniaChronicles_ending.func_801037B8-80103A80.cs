/*
 * Runs a loop over index S2 up to 27. Each pass reads a signed byte from a table at 0x80113AE0
 * and, when that byte is positive, jumps through a word table at 0x801000A4 to a handler for that
 * index. The handlers shown call func_801034A0 with S0 and a code, then do the shared step. That
 * step adds one to S2, tests it against 27, and either re-enters func_801037B8 or restores RA, S2,
 * S1 and S0 from the 0x20-byte stack frame and pops it. The loop advances by nested calls, so each
 * pass returns only after the final restore has run.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using static RecompOne.Runtime.Dispatch.Dispatcher;
using System.Runtime.CompilerServices;
using static RecompOne.Runtime.Pgxp.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;
namespace Recompiled {
public static partial class CastlevaniaChronicles_ending {
/// <summary>
/// Used when A0 and A1 already hold the arguments for func_801034A0. RA is set to the increment
/// address, so the tracked return value matches where this method carries on.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)] 
public static void func_80103A74(CpuContext c, IMemory m) {
    PSMemory p = (PSMemory)m;
    c.RA = 0x80103A7Cu;
    if (CpuTracking) Const(31, c.RA);
    func_801034A0(c, m);
    uint temp_s2;
    uint temp_v0;
    temp_s2 = c.S2;
    // This is a signed test. For example, S2 = 26 becomes 27, the test 27 < 27 fails and the frame
    // is torn down, while S2 = 5 becomes 6 and the next table entry is examined.
    c.S2 = c.S2 + 1u;
    if (CpuTracking) Addi(18, 18, 1, c.S2, temp_s2);
    temp_s2 = c.S2;
    c.V0 = (int)c.S2 < 0x1B ? 1u : 0u;
    if (CpuTracking) Slti(2, 18, 0x1B, c.V0, temp_s2);
    if (c.V0 != 0) {
        func_801037B8(c, m);
        return;
    }
    // Reloads the saved registers from their frame slots, then releases the 0x20-byte frame. S2 is
    // overwritten here, so the loop counter does not survive past this point.
    c.RA = p.ReadU32(c.SP + 0x1C);
    if (CpuTracking) Lw(31, c.SP + 0x1C, c.RA);
    c.S2 = p.ReadU32(c.SP + 0x18);
    if (CpuTracking) Lw(18, c.SP + 0x18, c.S2);
    c.S1 = p.ReadU32(c.SP + 0x14);
    if (CpuTracking) Lw(17, c.SP + 0x14, c.S1);
    c.S0 = p.ReadU32(c.SP + 0x10);
    if (CpuTracking) Lw(16, c.SP + 0x10, c.S0);
    temp_v0 = c.SP;
    c.SP = c.SP + 0x20;
    if (CpuTracking) Addi(29, 29, 0x20, c.SP, temp_v0);
}

/// <summary>
/// Performs the loop test without the increment, checking S2 as it stands. For example, S2 = 0
/// enters func_801037B8 at index 0.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)] 
public static void func_80103A80_ending(CpuContext c, IMemory m) {
    PSMemory p = (PSMemory)m;
    uint temp_s2;
    uint temp_v0;
    temp_s2 = c.S2;
    c.V0 = (int)c.S2 < 0x1B ? 1u : 0u;
    if (CpuTracking) Slti(2, 18, 0x1B, c.V0, temp_s2);
    if (c.V0 != 0) {
        func_801037B8(c, m);
        return;
    }
    c.RA = p.ReadU32(c.SP + 0x1C);
    if (CpuTracking) Lw(31, c.SP + 0x1C, c.RA);
    c.S2 = p.ReadU32(c.SP + 0x18);
    if (CpuTracking) Lw(18, c.SP + 0x18, c.S2);
    c.S1 = p.ReadU32(c.SP + 0x14);
    if (CpuTracking) Lw(17, c.SP + 0x14, c.S1);
    c.S0 = p.ReadU32(c.SP + 0x10);
    if (CpuTracking) Lw(16, c.SP + 0x10, c.S0);
    temp_v0 = c.SP;
    c.SP = c.SP + 0x20;
    if (CpuTracking) Addi(29, 29, 0x20, c.SP, temp_v0);
}

/// <summary>
/// This is the step that skipped entries use: add one to S2, then either run the next pass or
/// restore and return.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)] 
public static void func_80103A7C(CpuContext c, IMemory m) {
    PSMemory p = (PSMemory)m;
    uint temp_s2;
    uint temp_v0;
    temp_s2 = c.S2;
    c.S2 = c.S2 + 1u;
    if (CpuTracking) Addi(18, 18, 1, c.S2, temp_s2);
    temp_s2 = c.S2;
    c.V0 = (int)c.S2 < 0x1B ? 1u : 0u;
    if (CpuTracking) Slti(2, 18, 0x1B, c.V0, temp_s2);
    if (c.V0 != 0) {
        func_801037B8(c, m);
        return;
    }
    c.RA = p.ReadU32(c.SP + 0x1C);
    if (CpuTracking) Lw(31, c.SP + 0x1C, c.RA);
    c.S2 = p.ReadU32(c.SP + 0x18);
    if (CpuTracking) Lw(18, c.SP + 0x18, c.S2);
    c.S1 = p.ReadU32(c.SP + 0x14);
    if (CpuTracking) Lw(17, c.SP + 0x14, c.S1);
    c.S0 = p.ReadU32(c.SP + 0x10);
    if (CpuTracking) Lw(16, c.SP + 0x10, c.S0);
    temp_v0 = c.SP;
    c.SP = c.SP + 0x20;
    if (CpuTracking) Addi(29, 29, 0x20, c.SP, temp_v0);
}

[MethodImpl(MethodImplOptions.NoInlining)] 
public static void func_801037B8(CpuContext c, IMemory m) {
    PSMemory p = (PSMemory)m;
    uint temp_v0;
    uint temp_v0_2;
    uint temp_v1;
    uint temp_s2;
    c.V0 = 0x80110000u;
    if (CpuTracking) Lui(2, c.V0);
    temp_v0 = c.V0;
    c.V0 = c.V0 + 0x3AE0;
    if (CpuTracking) Addi(2, 2, 0x3AE0, c.V0, temp_v0);
    temp_s2 = c.S2;
    temp_v0 = c.V0;
    c.V0 = temp_s2 + temp_v0;
    if (CpuTracking) Add(2, 18, 2, c.V0, temp_s2, temp_v0);
    // The byte is sign-extended, so values from 0x80 to 0xFF count as negative and, like zero,
    // skip the handler for this index.
    c.V0 = (uint)(sbyte)p.ReadU8(c.V0);
    if (CpuTracking) Invalidate(2);
    if ((int)c.V0 <= 0x0) {
        temp_s2 = c.S2;
        // This compare result is computed even on the skip path. The increment step then
        // overwrites it.
        c.V0 = c.S2 < 0x1B ? 1u : 0u;
        if (CpuTracking) Sltiu(2, 18, 0x1B, c.V0, temp_s2);
        func_80103A7C(c, m);
        return;
    }
    temp_s2 = c.S2;
    // Unsigned bounds check on the jump table. A negative S2 reads as a large value and fails, so
    // only indexes 0 to 26 are dispatched.
    c.V0 = c.S2 < 0x1B ? 1u : 0u;
    if (CpuTracking) Sltiu(2, 18, 0x1B, c.V0, temp_s2);
    if (c.V0 == 0) {
        // The table's upper half is loaded even on the out-of-range path before control moves to
        // the increment.
        c.V0 = 0x80100000u;
        if (CpuTracking) Lui(2, c.V0);
        func_80103A7C(c, m);
        return;
    }
    c.V0 = 0x80100000u;
    if (CpuTracking) Lui(2, c.V0);
    temp_v0_2 = c.V0;
    c.V0 = c.V0 + 0xA4;
    if (CpuTracking) Addi(2, 2, 0xA4, c.V0, temp_v0_2);
    temp_s2 = c.S2;
    // Entries are four bytes wide. For example, S2 = 3 gives 0x801000A4 + 12 = 0x801000B0, and the
    // word stored there is the handler address.
    c.V1 = c.S2 << 2;
    if (CpuTracking) Sll(3, 18, 2, c.V1, temp_s2);
    temp_v1 = c.V1;
    temp_v0 = c.V0;
    c.V1 = temp_v1 + temp_v0;
    if (CpuTracking) Add(3, 3, 2, c.V1, temp_v1, temp_v0);
    c.V0 = p.ReadU32(c.V1);
    if (CpuTracking) Lw(2, c.V1, c.V0);
    // No code follows the dispatch, so the handler that is reached decides how the loop continues.
    Dispatcher.Call(c, m, c.V0);
}

[MethodImpl(MethodImplOptions.NoInlining)] 
public static void func_801038F8_ending(CpuContext c, IMemory m) {
    PSMemory p = (PSMemory)m;
    uint temp_s2;
    c.V0 = 0x80100000u;
    if (CpuTracking) Lui(2, c.V0);
    temp_s2 = c.V0;
    c.V0 = c.V0 + 0x7398;
    if (CpuTracking) Addi(2, 2, 0x7398, c.V0, temp_s2);
    // Stores the address 0x80107398 into the word at S1 + 0x3B10 before the call. S1 is not
    // changed by the loop code shown.
    p.WriteU32(c.S1 + 0x3B10, c.V0);
    if (CpuTracking) Sw(2, c.S1 + 0x3B10, c.V0);
    c.A0 = c.S0;
    if (CpuTracking) Move(4, 16, c.A0);
    // This handler passes code 9, whereas func_801039AC_ending passes 14 with the same S0
    // argument.
    c.A1 = 9u;
    if (CpuTracking) Const(5, c.A1);
    // RA points at the increment step, which is where this method resumes after func_801034A0.
    c.RA = 0x80103A7Cu;
    if (CpuTracking) Const(31, c.RA);
    func_801034A0(c, m);
    temp_s2 = c.S2;
    c.S2 = c.S2 + 1u;
    if (CpuTracking) Addi(18, 18, 1, c.S2, temp_s2);
    temp_s2 = c.S2;
    c.V0 = (int)c.S2 < 0x1B ? 1u : 0u;
    if (CpuTracking) Slti(2, 18, 0x1B, c.V0, temp_s2);
    if (c.V0 != 0) {
        func_801037B8(c, m);
        return;
    }
    c.RA = p.ReadU32(c.SP + 0x1C);
    if (CpuTracking) Lw(31, c.SP + 0x1C, c.RA);
    c.S2 = p.ReadU32(c.SP + 0x18);
    if (CpuTracking) Lw(18, c.SP + 0x18, c.S2);
    c.S1 = p.ReadU32(c.SP + 0x14);
    if (CpuTracking) Lw(17, c.SP + 0x14, c.S1);
    c.S0 = p.ReadU32(c.SP + 0x10);
    if (CpuTracking) Lw(16, c.SP + 0x10, c.S0);
    temp_s2 = c.SP;
    c.SP = c.SP + 0x20;
    if (CpuTracking) Addi(29, 29, 0x20, c.SP, temp_s2);
}

[MethodImpl(MethodImplOptions.NoInlining)] 
public static void func_801039AC_ending(CpuContext c, IMemory m) {
    PSMemory p = (PSMemory)m;
    uint temp_s2;
    c.A0 = c.S0;
    if (CpuTracking) Move(4, 16, c.A0);
    c.A1 = 0xEu;
    if (CpuTracking) Const(5, c.A1);
    c.RA = 0x80103A7Cu;
    if (CpuTracking) Const(31, c.RA);
    // After the call, this handler does the same increment and loop test as the other handlers.
    func_801034A0(c, m);
    temp_s2 = c.S2;
    c.S2 = c.S2 + 1u;
    if (CpuTracking) Addi(18, 18, 1, c.S2, temp_s2);
    temp_s2 = c.S2;
    c.V0 = (int)c.S2 < 0x1B ? 1u : 0u;
    if (CpuTracking) Slti(2, 18, 0x1B, c.V0, temp_s2);
    if (c.V0 != 0) {
        func_801037B8(c, m);
        return;
    }
    // When S2 reaches 27, the same restore and 0x20-byte frame release ends the loop.
    c.RA = p.ReadU32(c.SP + 0x1C);
    if (CpuTracking) Lw(31, c.SP + 0x1C, c.RA);
    c.S2 = p.ReadU32(c.SP + 0x18);
    if (CpuTracking) Lw(18, c.SP + 0x18, c.S2);
    c.S1 = p.ReadU32(c.SP + 0x14);
    if (CpuTracking) Lw(17, c.SP + 0x14, c.S1);
    c.S0 = p.ReadU32(c.SP + 0x10);
    if (CpuTracking) Lw(16, c.SP + 0x10, c.S0);
    temp_s2 = c.SP;
    c.SP = c.SP + 0x20;
    if (CpuTracking) Addi(29, 29, 0x20, c.SP, temp_s2);
}

}
}
