/*
 * Copies twelve bytes starting at V1, which need not be word-aligned, into T1, T2 and T3 as three
 * 32-bit words, then hands control to the code at 0x80102124 through the dispatcher. Each word is
 * built from a left-part load at offset +3 and then a right-part load at offset +0 on the same
 * register. After each partial load, PGXP tracking for that register is invalidated.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Dispatch;

namespace Recompiled {
public static partial class CastlevaniaChronicles_stage4 {
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void func_8010210C(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
    // A non-null m that is not a PSMemory throws InvalidCastException here.
    RecompOne.Runtime.Memory.PSMemory e = (RecompOne.Runtime.Memory.PSMemory)(object)m;
    c.T1 = e.ReadWordLeft(c.T1, c.V1 + 3u);
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
        // Register 9 is T1 in MIPS numbering, so its tracked precise value is discarded once the
        // load overwrites it.
        RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(9);
    }
    c.T1 = e.ReadWordRight(c.T1, c.V1);
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
        RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(9);
    }
    c.T2 = e.ReadWordLeft(c.T2, c.V1 + 7u);
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
        RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(10);
    }
    c.T2 = e.ReadWordRight(c.T2, c.V1 + 4u);
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
        RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(10);
    }
    c.T3 = e.ReadWordLeft(c.T3, c.V1 + 11u);
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
        RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(11);
    }
    c.T3 = e.ReadWordRight(c.T3, c.V1 + 8u);
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
        RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(11);
    }
    // Runs next with T1 through T3 holding the words from V1, V1+4 and V1+8.
    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80102124u);
}
}
}
