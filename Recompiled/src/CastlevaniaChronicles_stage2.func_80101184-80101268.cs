/*
 * Both methods run a chain of calls into main-module routines, passing the value held in S1 as the
 * first argument (A0), then add one to a 32-bit counter in memory, call func_80012640 with S1, and
 * unwind a 32-byte stack frame. func_80101184_stage2 first compares V1 with 10: on a match it
 * skips the chain and the counter and goes straight to the final call; otherwise it runs the
 * longer chain, including one call made through Dispatcher by address. func_80101268_stage2 runs a
 * shorter chain that ends in the same counter update and tail. Each register write is mirrored to
 * PgxpCpu, by register number, when Pgxp.CpuTracking is on.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage2
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80101184_stage2(CpuContext c, IMemory m)
    {
        // The cast needs the memory object to be a PSMemory; any other IMemory implementation
        // throws InvalidCastException here.
        var ps = (PSMemory)m;
        c.V0 = 0xAu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // When V1 holds 10 the whole call chain and the counter update are skipped; any other
        // value, say 3, runs all of it.
        if (c.V1 != c.V0)
        {
        c.V0 = 0x80060000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.A0 = 0x80060000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        // A1 gets the word at 0x80060000 - 28048 = 0x80059270 and A0 becomes 0x80060000 - 22520 =
        // 0x8005A808, and both go to func_8001CC04 as arguments.
        c.A1 = ps.ReadU32(c.V0 - 28048);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 - 28048, c.A1);
        {
            var old = c.A0;
            c.A0 = c.A0 - 22520;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -22520, c.A0, old);
        }
        // Before each call RA is set to the return point after that call site, so a callee that
        // saves or reads RA sees that value.
        c.RA = 0x801011A0u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_8001CC04(c, m);
        c.RA = 0x801011A8u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80017CE0(c, m);
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        // A1 = 0xFFFFFFFF, which a callee reading it as signed sees as -1.
        c.A1 = 0xFFFFFFFFu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.RA = 0x801011B4u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_8001E0F0(c, m);
        c.RA = 0x801011BCu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80021E80(c, m);
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.RA = 0x801011C4u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80022118(c, m);
        c.RA = 0x801011CCu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80017CE0(c, m);
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.RA = 0x801011D4u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // This callee is reached through Dispatcher by its address, not by a direct method call.
        Dispatcher.Call(c, m, 0x80100C78u);
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.A1 = 0x10u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.RA = 0x80101284u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_8001771C(c, m);
        c.V1 = 0x80060000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // Read-modify-write of the counter at 0x80060000 - 27912 = 0x800592F8; the uint addition
        // wraps 0xFFFFFFFF to 0.
        c.V0 = ps.ReadU32(c.V1 - 27912);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 - 27912, c.V0);
        {
            var old = c.V0;
            c.V0 = c.V0 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, old);
        }
        ps.WriteU32(c.V1 - 27912, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 - 27912, c.V0);
        }
        else
        {
        // On the skip path V0 ends as 0x80060000 instead of the new counter value.
        c.V0 = 0x80060000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        }
        // Both paths reach this call with S1 in A0.
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.RA = 0x801012CCu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80012640(c, m);
        // Restores RA, S1 and S0 from offsets 24, 20 and 16 and releases 32 bytes, so SP must
        // point at a frame whose slots already hold those saved values.
        c.RA = ps.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24, c.RA);
        c.S1 = ps.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
        c.S0 = ps.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        {
            var old = c.SP;
            c.SP = c.SP + 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, old);
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80101268_stage2(CpuContext c, IMemory m)
    {
        var ps = (PSMemory)m;
        // A0 is not set before this call, so func_8001E0F0 gets the A0 left by the caller, with A1
        // = 0xFFFFFFFF.
        c.A1 = 0xFFFFFFFFu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.RA = 0x80101270u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_8001E0F0(c, m);
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.RA = 0x80101278u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80019854(c, m);
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.A1 = 0x10u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.RA = 0x80101284u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_8001771C(c, m);
        c.V1 = 0x80060000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // Same counter at 0x800592F8 as in func_80101184_stage2, also wrapping past 0xFFFFFFFF.
        c.V0 = ps.ReadU32(c.V1 - 27912);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 - 27912, c.V0);
        {
            var old = c.V0;
            c.V0 = c.V0 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, old);
        }
        ps.WriteU32(c.V1 - 27912, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 - 27912, c.V0);
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.RA = 0x801012CCu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80012640(c, m);
        // Same 32-byte frame layout and restore as the other method.
        c.RA = ps.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24, c.RA);
        c.S1 = ps.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
        c.S0 = ps.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        {
            var old = c.SP;
            c.SP = c.SP + 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, old);
        }
    }
}
