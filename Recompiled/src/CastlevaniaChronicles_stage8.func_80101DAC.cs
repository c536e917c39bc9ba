/*
 * Picks work from a 16-bit value read from a global halfword: values 23 to 37 index a 15-entry
 * jump table, three known targets are handled inline, and any other target goes to the dispatcher.
 * Two of those targets share AdvanceFrameCounter, which ticks a global counter and calls a helper
 * with a length argument. Once the counter has passed 32, it instead clears the selector halfword
 * and has the caller store 15 into a nearby byte. A fixed run of main-module routines then
 * follows, each given the incoming A0 kept in S0, and finally a global word is incremented. Each
 * emulated instruction is mirrored to PgxpCpu only while CpuTracking is on.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Dispatch;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage8
{
/// <summary>0x80101DAC</summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80101DAC(CpuContext c, IMemory m)
{
    PSMemory mem = (PSMemory)m;
    c.V0 = 0x80060000;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    uint address1 = c.V0 - 28034;
    c.V0 = (ushort)mem.ReadU16(address1);
    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address1, c.V0);
    uint sec0 = c.SP;
    // A 24-byte frame holds S0 at SP+16 and RA at SP+20; both are reloaded near the end before SP
    // is put back.
    c.SP = c.SP - 24;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-24, c.SP, sec0);
    mem.WriteU32((uint)(c.SP + 16), c.S0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (uint)(c.SP + 16), c.S0);
    // S0 keeps the incoming A0 so it can be passed again to the helper calls below, which may
    // overwrite A0.
    c.S0 = c.A0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
    uint sec1 = c.V0;
    // Subtracting 23, sign-extending the low 16 bits and then comparing unsigned against 15
    // accepts only 23..37; for example 25 gives index 2, while 10 gives -13, which as unsigned is
    // huge and fails.
    c.V0 = c.V0 - 23;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-23, c.V0, sec1);
    uint sec2 = c.V0;
    c.V0 = c.V0 << 16;
    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, sec2);
    uint sec3 = c.V0;
    c.V1 = (uint)((int)c.V0 >> 16);
    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 2, 16, c.V1, sec3);
    uint sec4 = c.V1;
    c.V0 = c.V1 < 15 ? 1u : 0u;
    if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, 15, c.V0, sec4);
    bool storeLevel = true;
    // Out-of-range values take the same path as the third table target and store 15 through V1.
    if (c.V0 == 0)
    {
        mem.WriteU32((uint)(c.SP + 20), c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint)(c.SP + 20), c.RA);
        c.V1 = 0x80060000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V0 = 15;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    }
    else
    {
        mem.WriteU32((uint)(c.SP + 20), c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint)(c.SP + 20), c.RA);
        c.V0 = 0x80100000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint sec5 = c.V0;
        // The table base; entries are 4-byte addresses, so the index is multiplied by 4 on the
        // next shift.
        c.V0 = c.V0 + 124;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)124, c.V0, sec5);
        uint sec6 = c.V1;
        c.V1 = c.V1 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, sec6);
        uint sec7 = c.V1;
        uint sec8 = c.V0;
        c.V1 = sec7 + sec8;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, sec7, sec8);
        c.V0 = mem.ReadU32(c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
        uint target0 = c.V0;
        if (target0 == 0x80101DF8)
        {
            storeLevel = AdvanceFrameCounter(c, mem, m, 16384, 0x80101E70);
        }
        else if (target0 == 0x80101E90)
        {
            storeLevel = AdvanceFrameCounter(c, mem, m, 4096, 0x80101F08);
        }
        else if (target0 == 0x80101F28)
        {
            c.V1 = 0x80060000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V0 = 15;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
        else
        {
            // For an unrecognized target, control passes to the dispatcher with the target
            // address, and none of the code below runs.
            Dispatcher.Call(c, m, c.V0);
            return;
        }
    }
    // This is false only when AdvanceFrameCounter took its helper-call path.
    if (storeLevel)
    {
        // Every path that reaches this store has V0 = 15 and V1 = 0x80060000, so the byte at
        // V1-28026 becomes 15.
        mem.WriteU8(c.V1 - 28026, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 28026, c.V0);
    }
    c.A0 = c.S0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
    // The second argument is -1 (all bits set).
    c.A1 = 0xFFFFFFFF;
    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
    // RA is set to the address after each call site before every call, so callees see the expected
    // return point.
    c.RA = 0x80101F40;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    CastlevaniaChronicles_main.func_8001E0F0(c, m);
    c.A0 = c.S0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
    c.RA = 0x80101F48;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    CastlevaniaChronicles_main.func_80022118(c, m);
    c.RA = 0x80101F50;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    CastlevaniaChronicles_main.func_80017CE0(c, m);
    c.A0 = c.S0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
    c.RA = 0x80101F58;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    Dispatcher.Call(c, m, 0x80101C10);
    c.A0 = c.S0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
    c.A1 = 16;
    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
    c.RA = 0x80101F64;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    CastlevaniaChronicles_main.func_8001771C(c, m);
    c.V1 = 0x80060000;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
    // After all the calls, the word at V1-27912 is incremented by one while RA and S0 are reloaded
    // from the frame.
    c.V0 = mem.ReadU32(c.V1 - 27912);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 - 27912, c.V0);
    c.RA = mem.ReadU32((uint)(c.SP + 20));
    if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (uint)(c.SP + 20), c.RA);
    c.S0 = mem.ReadU32((uint)(c.SP + 16));
    if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (uint)(c.SP + 16), c.S0);
    uint sec33 = c.V0;
    c.V0 = c.V0 + 1;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, sec33);
    mem.WriteU32(c.V1 - 27912, c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 - 27912, c.V0);
    uint sec34 = c.SP;
    c.SP = c.SP + 24;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, sec34);
    return;
}

/// <summary>Shared body of the first two table entries of 0x80101DAC; true when the counter was reset.</summary>
private static bool AdvanceFrameCounter(CpuContext c, PSMemory mem, IMemory m, uint length, uint returnAddress)
{
    // The counter word at 0x80120000-30784; a value of zero marks the first tick and triggers the
    // setup below.
    c.V0 = 0x80120000;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    uint address2 = c.V0 - 30784;
    c.V0 = mem.ReadU32(address2);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address2, c.V0);
    c.A0 = 0x80120000;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
    if (c.V0 == 0)
    {
        c.V0 = 0x80060000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V1 = mem.ReadU32(c.V0 - 22520);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 - 22520, c.V1);
        uint sec0 = c.V0;
        c.A1 = c.V0 - 22520;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 2, (short)-22520, c.A1, sec0);
        // Adding 2047 before the shift by 11 makes negative values round toward zero, as division
        // by 2048 does: -4096 becomes -2049, and shifting gives -2, while 5000 gives 2.
        if ((int)c.V1 < 0)
        {
            uint sec1 = c.V1;
            c.V1 = c.V1 + 2047;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)2047, c.V1, sec1);
        }
        c.A0 = mem.ReadU32(c.A1 + 4);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A1 + 4, c.A0);
        uint sec2 = c.V1;
        c.V0 = (uint)((int)c.V1 >> 11);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 11, c.V0, sec2);
        // The quotients of the block's words at +0 and +4 (block at 0x80060000-22520) go to
        // halfwords at +52 and +54.
        mem.WriteU16(c.A1 + 52, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A1 + 52, c.V0);
        if ((int)c.A0 < 0)
        {
            uint sec3 = c.A0;
            c.A0 = c.A0 + 2047;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)2047, c.A0, sec3);
        }
        uint sec4 = c.A0;
        c.V0 = (uint)((int)c.A0 >> 11);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 4, 11, c.V0, sec4);
        mem.WriteU16(c.A1 + 54, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A1 + 54, c.V0);
        // A0 is reloaded because the setup used it as scratch.
        c.A0 = 0x80120000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
    }
    c.V0 = mem.ReadU32(c.A0 - 30784);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 - 30784, c.V0);
    // The old value is kept in V1 for the comparison, and the incremented value is stored before
    // the branch.
    c.V1 = c.V0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
    uint sec5 = c.V0;
    c.V0 = c.V0 + 1;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, sec5);
    uint sec6 = c.V1;
    // Calls with an old value of 0..31 continue, while an old value of 32 or more resets; so from
    // zero there are 32 helper calls, and the 33rd call resets.
    c.V1 = (int)c.V1 < 32 ? 1u : 0u;
    if (Pgxp.CpuTracking) PgxpCpu.Slti(3, 3, (short)32, c.V1, sec6);
    mem.WriteU32(c.A0 - 30784, c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 - 30784, c.V0);
    if (c.V1 == 0)
    {
        c.V0 = 0x80060000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V1 = 0x80060000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // Clearing the selector halfword makes the caller's next read fall outside 23..37 and take
        // its default path.
        mem.WriteU16(c.V0 - 28034, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 - 28034, 0u);
        c.V0 = 15;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU32(c.A0 - 30784, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 - 30784, 0u);
        // Returning true tells the caller to store V0 = 15 using V1.
        return true;
    }
    c.A0 = 0x80060000;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
    uint sec7 = c.A0;
    c.A0 = c.A0 - 22520;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)-22520, c.A0, sec7);
    // A0 is the block base, A1 is the caller's length (16384 or 4096), and RA is the caller's
    // return address for that table entry.
    c.A1 = length;
    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
    c.RA = returnAddress;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    CastlevaniaChronicles_main.func_8001CC04(c, m);
    // Returning false makes the caller skip the byte store.
    return false;
}
}
