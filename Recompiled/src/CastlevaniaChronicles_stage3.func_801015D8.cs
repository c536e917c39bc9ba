/*
 * Loads three consecutive 32-bit words starting at the address in V0 into T0, T1 and T2, reporting
 * each load to PGXP when CPU tracking is on, then passes control onward through the dispatcher.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
namespace Recompiled;

public static partial class CastlevaniaChronicles_stage3 {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_801015D8(CpuContext c, IMemory m) {
        // The cast needs m to be a PSMemory, and any other IMemory implementation throws
        // InvalidCastException here.
        PSMemory e = (PSMemory)m;
        //01_801015D8: lw r-8, 0x0(r-2)
        c.T0 = e.ReadU32(c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.V0, c.T0);
        //01_801015DC: lw r-9, 0x4(r-2)
        c.T1 = e.ReadU32(c.V0 + 4u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.V0 + 4u, c.T1);
        //01_801015E0: lw r-10, 0x8(r-2)
        c.T2 = e.ReadU32(c.V0 + 8u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.V0 + 8u, c.T2);
        // Execution resumes at 0x801015E4, which is 0x801015D8 plus 12 bytes, right after the
        // three four-byte loads.
        Dispatcher.Call(c, m, 0x801015E4u);
    }
}
