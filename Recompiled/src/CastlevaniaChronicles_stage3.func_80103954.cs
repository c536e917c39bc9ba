/*
 * Clears the MIPS return register V0 to zero and, when PGXP CPU tracking is on, reports that move
 * to the tracker.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static unsafe partial class CastlevaniaChronicles_stage3 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80103954(CpuContext c, IMemory m) {
        c.V0 = 0u;
        if (Pgxp.CpuTracking) {
            // Numbers 2 and 0 are the MIPS indices of v0 and the zero register.
            PgxpCpu.Move(2, 0, c.V0);
        }
    }
}
