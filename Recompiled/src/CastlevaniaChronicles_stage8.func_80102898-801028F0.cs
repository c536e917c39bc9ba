/*
 * Two entry points that run one routine on an emulated CPU: func_80102898 builds a 0x20-byte stack
 * frame and keeps its A0 argument in S1. It calls func_800181D4, then reads the byte at
 * 0x80059286. Unless that byte is 10, it runs a fixed chain of calls with S1 as the first argument
 * and increments the word at 0x800592F8. func_801028F0_stage8 enters partway through that chain,
 * reusing a frame and S0/S1 already set up by the caller. Each register or memory step is followed
 * by a matching PgxpCpu call when Pgxp.CpuTracking is set.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage8 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80102898(CpuContext ctx, IMemory mem) {
        // The cast assumes every IMemory passed in is a PSMemory; any other implementation throws
        // InvalidCastException here.
        PSMemory memPS = (PSMemory)mem;
        {
            uint temp_sp = ctx.SP;
            ctx.SP = ctx.SP - 0x20u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)(-0x20), ctx.SP, temp_sp); }
        }
        // S1, RA and S0 go to SP+0x14, +0x18 and +0x10, leaving the lowest 16 bytes of the frame
        // unwritten by this method; the epilogue restores them from the same offsets.
        memPS.WriteU32(ctx.SP + 0x14u, ctx.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, ctx.SP + 0x14u, ctx.S1); }
        // The incoming argument is moved into S1 because A0 is overwritten before each later call,
        // while S1 is restored from the stack before return.
        ctx.S1 = ctx.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 4, ctx.S1); }
        memPS.WriteU32(ctx.SP + 0x18u, ctx.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, ctx.SP + 0x18u, ctx.RA); }
        memPS.WriteU32(ctx.SP + 0x10u, ctx.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, ctx.SP + 0x10u, ctx.S0); }
        // Before each call, RA is loaded with the address the emulated call would return to, so
        // callees that save or compare RA see consistent values.
        ctx.RA = 0x801028B0;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, ctx.RA); }
        CastlevaniaChronicles_main.func_800181D4(ctx, mem);
        ctx.V0 = 0x80060000u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, ctx.V0); }
        // 0x80060000 - 28026 = 0x80059286; only the low byte is read and zero-extended, so the
        // check below compares a value in 0..255 against 10.
        ctx.V1 = memPS.ReadU8(ctx.V0 - 28026u);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
        ctx.V0 = 0xAu;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, ctx.V0); }
        // When the byte equals 10, the whole call chain and the counter increment are skipped and
        // the method goes straight to restoring registers.
        if (ctx.V1 != ctx.V0) {
            ctx.V0 = 0x80060000u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, ctx.V0); }
            ctx.A0 = 0x80060000u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, ctx.A0); }
            // 0x80060000 - 28048 gives 0x80059270; its word becomes the second argument, with A0
            // set just below to 0x8005A808.
            ctx.A1 = memPS.ReadU32(ctx.V0 - 28048u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, ctx.V0 - 28048u, ctx.A1); }
            {
                uint temp_a0 = ctx.A0;
                ctx.A0 = ctx.A0 - 22520u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)(-22520), ctx.A0, temp_a0); }
            }
            ctx.RA = 0x801028D8;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, ctx.RA); }
            CastlevaniaChronicles_main.func_8001CC04(ctx, mem);
            ctx.A0 = ctx.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, ctx.A0); }
            // A1 is set to all ones, which is -1 when read as a signed 32-bit value.
            ctx.A1 = 0xFFFFFFFFu;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(5, ctx.A1); }
            ctx.RA = 0x801028E4;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, ctx.RA); }
            CastlevaniaChronicles_main.func_8001E0F0(ctx, mem);
            // S0 is set to 0x8005A848 and kept there, so the same address is passed as A0 to the
            // 0x8010B5D0 call and then as A1 to the 0x8010B72C call.
            ctx.S0 = 0x80060000u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(16, ctx.S0); }
            {
                uint temp_s0 = ctx.S0;
                ctx.S0 = ctx.S0 - 22456u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, (short)(-22456), ctx.S0, temp_s0); }
            }
            ctx.A0 = ctx.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, ctx.A0); }
            ctx.RA = 0x801028F4;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, ctx.RA); }
            // These two targets are reached through Dispatcher.Call by address instead of a direct
            // method call.
            Dispatcher.Call(ctx, mem, 0x8010B5D0u);
            ctx.A0 = ctx.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, ctx.A0); }
            ctx.A1 = ctx.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 16, ctx.A1); }
            ctx.RA = 0x80102900;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, ctx.RA); }
            Dispatcher.Call(ctx, mem, 0x8010B72Cu);
            ctx.RA = 0x80102908;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, ctx.RA); }
            CastlevaniaChronicles_main.func_80017CE0(ctx, mem);
            ctx.A0 = ctx.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, ctx.A0); }
            ctx.RA = 0x80102910;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, ctx.RA); }
            CastlevaniaChronicles_main.func_80019854(ctx, mem);
            ctx.V0 = 0x80060000u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, ctx.V0); }
            // The word at 0x80059280 is passed as the second argument to func_8001771C.
            ctx.A1 = memPS.ReadU32(ctx.V0 - 28032u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, ctx.V0 - 28032u, ctx.A1); }
            ctx.A0 = ctx.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, ctx.A0); }
            ctx.RA = 0x80102920;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, ctx.RA); }
            CastlevaniaChronicles_main.func_8001771C(ctx, mem);
            ctx.V1 = 0x80060000u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, ctx.V1); }
            // The word at 0x800592F8 is incremented by one; uint addition wraps, so 0xFFFFFFFF
            // becomes 0.
            ctx.V0 = memPS.ReadU32(ctx.V1 - 27912u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, ctx.V1 - 27912u, ctx.V0); }
            {
                uint temp_v0 = ctx.V0;
                ctx.V0 = ctx.V0 + 0x1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)1, ctx.V0, temp_v0); }
            }
            memPS.WriteU32(ctx.V1 - 27912u, ctx.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, ctx.V1 - 27912u, ctx.V0); }
        }
        // Restores the values saved at entry from the same SP offsets, then releases the 0x20-byte
        // frame so SP is unchanged on return.
        ctx.RA = memPS.ReadU32(ctx.SP + 0x18u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, ctx.SP + 0x18u, ctx.RA); }
        ctx.S1 = memPS.ReadU32(ctx.SP + 0x14u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, ctx.SP + 0x14u, ctx.S1); }
        ctx.S0 = memPS.ReadU32(ctx.SP + 0x10u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, ctx.SP + 0x10u, ctx.S0); }
        {
            uint temp_sp_2 = ctx.SP;
            ctx.SP = ctx.SP + 0x20u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)32, ctx.SP, temp_sp_2); }
        }
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801028F0_stage8(CpuContext ctx, IMemory mem) {
        PSMemory memPS = (PSMemory)mem;
        // A0 takes S0 and is replaced by S1 on the next step, so only S1 reaches the 0x8010B72C
        // call.
        ctx.A0 = ctx.S0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, ctx.A0); }
        ctx.A0 = ctx.S1;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, ctx.A0); }
        ctx.A1 = ctx.S0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 16, ctx.A1); }
        ctx.RA = 0x80102900;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, ctx.RA); }
        Dispatcher.Call(ctx, mem, 0x8010B72Cu);
        ctx.RA = 0x80102908;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, ctx.RA); }
        CastlevaniaChronicles_main.func_80017CE0(ctx, mem);
        ctx.A0 = ctx.S1;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, ctx.A0); }
        ctx.RA = 0x80102910;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, ctx.RA); }
        CastlevaniaChronicles_main.func_80019854(ctx, mem);
        ctx.V0 = 0x80060000u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, ctx.V0); }
        ctx.A1 = memPS.ReadU32(ctx.V0 - 28032u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, ctx.V0 - 28032u, ctx.A1); }
        ctx.A0 = ctx.S1;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, ctx.A0); }
        ctx.RA = 0x80102920;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, ctx.RA); }
        CastlevaniaChronicles_main.func_8001771C(ctx, mem);
        ctx.V1 = 0x80060000u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, ctx.V1); }
        ctx.V0 = memPS.ReadU32(ctx.V1 - 27912u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, ctx.V1 - 27912u, ctx.V0); }
        {
            uint temp_v0 = ctx.V0;
            ctx.V0 = ctx.V0 + 0x1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)1, ctx.V0, temp_v0); }
        }
        memPS.WriteU32(ctx.V1 - 27912u, ctx.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, ctx.V1 - 27912u, ctx.V0); }
        ctx.RA = memPS.ReadU32(ctx.SP + 0x18u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, ctx.SP + 0x18u, ctx.RA); }
        ctx.S1 = memPS.ReadU32(ctx.SP + 0x14u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, ctx.SP + 0x14u, ctx.S1); }
        ctx.S0 = memPS.ReadU32(ctx.SP + 0x10u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, ctx.SP + 0x10u, ctx.S0); }
        {
            uint temp_sp_2 = ctx.SP;
            ctx.SP = ctx.SP + 0x20u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)32, ctx.SP, temp_sp_2); }
        }
        return;
    }

}
