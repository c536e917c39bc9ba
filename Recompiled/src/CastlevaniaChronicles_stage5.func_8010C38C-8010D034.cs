/*
 * Two routines act on an emulated CPU context and its memory. The first builds an 80-byte stack
 * frame and keeps its two incoming arguments in saved registers across two nested calls. It passes
 * func_80028638 two words read from its second argument plus pointers to stack slots, then calls
 * func_8010A9B0 with the original arguments and a sign-extended halfword. When Pgxp CPU tracking
 * is on, each register or memory step is mirrored to PgxpCpu. The second routine hands control
 * straight to the runtime dispatcher.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage5 {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    
    public static void func_8010C38C(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        uint temp_SP = c.SP;
        c.SP = c.SP - 80;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)-80), c.SP, temp_SP); }
        // S1, S0 and RA are stored at offsets 68, 64 and 72 so they can be restored on exit; S1
        // and S0 then keep A0 and A1, since the nested calls may overwrite the argument registers.
        mem.WriteU32(c.SP + 68, c.S1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, c.SP + 68, c.S1); }
        c.S1 = c.A0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(17, 4, c.S1); }
        mem.WriteU32(c.SP + 64, c.S0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 64, c.S0); }
        c.S0 = c.A1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 5, c.S0); }
        temp_SP = c.SP;
        // A2 and A3 point at SP+56 and SP+60, giving func_80028638 two word slots inside this
        // frame to fill.
        c.A2 = c.SP + 56;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(6, 29, unchecked((short)56), c.A2, temp_SP); }
        mem.WriteU32(c.SP + 72, c.RA);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 72, c.RA); }
        c.A0 = mem.ReadU32(c.S0 + 88);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.S0 + 88, c.A0); }
        c.A1 = mem.ReadU32(c.S0 + 92);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.S0 + 92, c.A1); }
        temp_SP = c.SP;
        c.A3 = c.SP + 60;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(7, 29, unchecked((short)60), c.A3, temp_SP); }
        // RA is loaded with a fixed value before each call, as the link register would hold.
        c.RA = 2148582328;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
        CastlevaniaChronicles_main.func_80028638(c, m);
        c.A0 = c.S1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 17, c.A0); }
        c.V0 = 2148663296;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
        // The (short) cast sign-extends, so a halfword of 0xFFFF becomes 0xFFFFFFFF rather than
        // 0x0000FFFF.
        c.A2 = (uint)(short)(mem.ReadU16(c.V0 - 19532));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(6, c.V0 - 19532, c.A2); }
        c.A1 = c.S0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 16, c.A1); }
        c.RA = 2148582348;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
        func_8010A9B0(c, m);
        // These reloads use SP-relative offsets, so they must happen before SP is raised by 80 to
        // release the frame.
        c.RA = mem.ReadU32(c.SP + 72);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 72, c.RA); }
        c.S1 = mem.ReadU32(c.SP + 68);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + 68, c.S1); }
        c.S0 = mem.ReadU32(c.SP + 64);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 64, c.S0); }
        temp_SP = c.SP;
        c.SP = c.SP + 80;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)80), c.SP, temp_SP); }
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    
    public static void func_8010D034(CpuContext c, IMemory m) {
        // Passes the context and memory to Dispatcher.Call with 0u as its third argument; this
        // routine has no logic of its own.
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0u);
    }
}
