/*
 * Implements one emulated routine that saves S0, S1 and RA in a 32-byte stack frame and keeps its
 * A0 argument in S1. It calls func_800181D4 first, then reads a status byte 0x6D7A below
 * 0x80060000. When that byte is 10 it does nothing more. Otherwise it runs a fixed chain of helper
 * calls, each given the saved argument or a fixed table address. It then bumps a 32-bit counter
 * and restores the frame. func_80101DA4_stage3 repeats the same tail as a second entry point that
 * assumes the frame is already built.
 */
using System.Runtime.CompilerServices;
using Dispatch = RecompOne.Runtime.Dispatch.Dispatcher;
using Recompiled;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
public static partial class CastlevaniaChronicles_stage3 {
    /// <summary>
    /// Emulates the whole routine at 0x80101D88. CPU state is passed through c, and memory is
    /// reached through m.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80101D88(CpuContext c, IMemory m) {
        PSMemory pm = (PSMemory)m;
        uint __sp0;
        __sp0 = c.SP;
        // Reserves a 32-byte frame. Offsets 16, 20 and 24 hold S0, S1 and RA until the epilogue
        // reads them back in the same slots.
        c.SP = (uint)(((ulong)c.SP - 32UL));
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, __sp0);
        pm.WriteU32(((c.SP + 20U)), (uint)(c.S1));
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20U, c.S1);
        // The argument moves into callee-saved S1 because every later call may overwrite A0. S1 is
        // reloaded into A0 before each call that needs it.
        c.S1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
        pm.WriteU32(((c.SP + 24U)), (uint)(c.RA));
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24U, c.RA);
        pm.WriteU32(((c.SP + 16U)), (uint)(c.S0));
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16U, c.S0);
        // RA is set to 0x80101DA0, the guest return point after this call. Code that looks at RA
        // sees the same value real hardware would.
        c.RA = 2148539808U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_800181D4(c, m);
        c.V0 = 2147876864U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // Reads the byte at 0x80060000 − 0x6D7A = 0x80059286. The value is zero-extended, so it
        // lies in 0..255. PGXP has no tracked value for it, so register 3 is invalidated.
        c.V1 = pm.ReadU8(((uint)((((ulong)((uint)(((c.V0)&0xFFFFFFFFUL))))-28026UL))));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.V0 = 10U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        uint __rhs_1;
        uint __lhs_1;
        __rhs_1 = c.V0;
        __lhs_1 = c.V1;
        // Only a byte value of exactly 10 skips the block. Every other value, including 0, runs
        // the full call chain.
        if ((uint)(((__lhs_1)&0xFFFFFFFFUL)) != (uint)(((__rhs_1)&0xFFFFFFFFUL))) {
            c.V0 = 2147876864U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.A0 = 2147876864U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            // A1 gets the word at 0x80059270, and A0 becomes 0x8005A808 (0x80060000 − 0x57F8).
            // Both are set before func_8001CC04 is called.
            c.A1 = pm.ReadU32(((uint)((((ulong)((uint)(((c.V0)&0xFFFFFFFFUL))))-28048UL))));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 - 28048U, c.A1);
            uint __sp3;
            __sp3 = c.A0;
            c.A0 = (uint)(((ulong)c.A0 - 22520UL));
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -22520, c.A0, __sp3);
            c.RA = 2148539848U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_8001CC04(c, m);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            // uint.MaxValue is the 32-bit pattern for −1, passed as the second argument with the
            // saved S1 value as the first.
            c.A1 = uint.MaxValue;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = 2148539860U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_8001E0F0(c, m);
            c.S0 = 2147876864U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
            uint __sp5;
            __sp5 = c.S0;
            // S0 = 0x80060000 − 0x57B8 = 0x8005A848. It stays in S0 across the next dispatched
            // call so it can be passed again as A1 afterwards.
            c.S0 = (uint)(((ulong)c.S0 - 22456UL));
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, -22456, c.S0, __sp5);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 2148539876U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // This target and the next two are reached through Dispatch.Call with a raw guest
            // address, not a direct C# method call.
            Dispatch.Call(c, m, 2148572392U);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.A1 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
            c.RA = 2148539888U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Dispatch.Call(c, m, 2148568512U);
            c.RA = 2148539896U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80017CE0(c, m);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.RA = 2148539904U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Dispatch.Call(c, m, 2148535576U);
            c.V0 = 2147876864U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // A1 is loaded from 0x80059280 and passed with the saved argument to func_8001771C.
            c.A1 = pm.ReadU32(((uint)((((ulong)((uint)(((c.V0)&0xFFFFFFFFUL))))-28032UL))));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 - 28032U, c.A1);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.RA = 2148539920U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_8001771C(c, m);
            c.V1 = 2147876864U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // Reads, increments and writes back the word at 0x800592F8. The uint cast wraps
            // 0xFFFFFFFF + 1 to 0, matching 32-bit addition.
            c.V0 = pm.ReadU32(((uint)((((ulong)((uint)(((c.V1)&0xFFFFFFFFUL))))-27912UL))));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 - 27912U, c.V0);
            uint __sp7;
            __sp7 = c.V0;
            c.V0 = (uint)(((ulong)c.V0 + 1UL));
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, __sp7);
            pm.WriteU32(((uint)((((ulong)((uint)(((c.V1)&0xFFFFFFFFUL))))-27912UL))), (uint)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 - 27912U, c.V0);
        }
        // Restores RA, S1 and S0 from the frame slots written in the prologue, then releases the
        // 32 bytes. The caller sees its callee-saved registers unchanged.
        c.RA = pm.ReadU32(((c.SP + 24U)));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24U, c.RA);
        c.S1 = pm.ReadU32(((c.SP + 20U)));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20U, c.S1);
        c.S0 = pm.ReadU32(((c.SP + 16U)));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16U, c.S0);
        uint __sp9;
        __sp9 = c.SP;
        c.SP = (uint)(((ulong)c.SP + 32UL));
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, __sp9);
    }
    /// <summary>
    /// Second entry at 0x80101DA4, the instruction after the V0 setup in func_80101D88. It expects
    /// V0 to already hold 0x80060000. It also expects SP to point at a frame built by func_80101D88
    /// with RA, S1 and S0 saved, because it never pushes a frame but still pops one.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80101DA4_stage3(CpuContext c, IMemory m) {
        PSMemory pm = (PSMemory)m;
        // V0 is not set here. The byte address comes entirely from the caller's V0, so a different
        // V0 would read a different byte.
        c.V1 = pm.ReadU8(((uint)((((ulong)((uint)(((c.V0)&0xFFFFFFFFUL))))-28026UL))));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.V0 = 10U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        uint __rhs_9;
        uint __lhs_9;
        __rhs_9 = c.V0;
        __lhs_9 = c.V1;
        // Same test and call chain as in func_80101D88. The return addresses loaded into RA are
        // identical, so both entries continue the guest program at the same points.
        if ((uint)(((__lhs_9)&0xFFFFFFFFUL)) != (uint)(((__rhs_9)&0xFFFFFFFFUL))) {
            c.V0 = 2147876864U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.A0 = 2147876864U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            c.A1 = pm.ReadU32(((uint)((((ulong)((uint)(((c.V0)&0xFFFFFFFFUL))))-28048UL))));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 - 28048U, c.A1);
            uint __sp12;
            __sp12 = c.A0;
            c.A0 = (uint)(((ulong)c.A0 - 22520UL));
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -22520, c.A0, __sp12);
            c.RA = 2148539848U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_8001CC04(c, m);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.A1 = uint.MaxValue;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = 2148539860U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_8001E0F0(c, m);
            c.S0 = 2147876864U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
            uint __sp14;
            __sp14 = c.S0;
            c.S0 = (uint)(((ulong)c.S0 - 22456UL));
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, -22456, c.S0, __sp14);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 2148539876U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Dispatch.Call(c, m, 2148572392U);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.A1 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
            c.RA = 2148539888U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Dispatch.Call(c, m, 2148568512U);
            c.RA = 2148539896U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80017CE0(c, m);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.RA = 2148539904U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Dispatch.Call(c, m, 2148535576U);
            c.V0 = 2147876864U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.A1 = pm.ReadU32(((uint)((((ulong)((uint)(((c.V0)&0xFFFFFFFFUL))))-28032UL))));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 - 28032U, c.A1);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.RA = 2148539920U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_8001771C(c, m);
            c.V1 = 2147876864U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V0 = pm.ReadU32(((uint)((((ulong)((uint)(((c.V1)&0xFFFFFFFFUL))))-27912UL))));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 - 27912U, c.V0);
            uint __sp16;
            __sp16 = c.V0;
            c.V0 = (uint)(((ulong)c.V0 + 1UL));
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, __sp16);
            pm.WriteU32(((uint)((((ulong)((uint)(((c.V1)&0xFFFFFFFFUL))))-27912UL))), (uint)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 - 27912U, c.V0);
        }
        // Unwinds the frame created by func_80101D88. Entering here without that frame would load
        // RA, S1 and S0 from whatever sits above SP.
        c.RA = pm.ReadU32(((c.SP + 24U)));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24U, c.RA);
        c.S1 = pm.ReadU32(((c.SP + 20U)));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20U, c.S1);
        c.S0 = pm.ReadU32(((c.SP + 16U)));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16U, c.S0);
        uint __sp18;
        __sp18 = c.SP;
        c.SP = (uint)(((ulong)c.SP + 32UL));
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, __sp18);
    }
}
}
