/*
 * Resets the state block at A0 that func_80105ED4 steps through: it clears the call counter at
 * +132 and the halfword step at +84, and stores A1 at +140 as that routine's table index.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_ending
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80105EC4_ending(CpuContext c, IMemory m) {
        var e = (PSMemory)m;
        e.WriteU32((c.A0 + 132u), 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0,c.A0+132u, 0u);
        e.WriteU16((c.A0 + 84u), unchecked((ushort)(0u))); if (Pgxp.CpuTracking) PgxpCpu.Sh(0,c.A0+84u, 0u);
        e.WriteU32((c.A0 + 140u), c.A1); if (Pgxp.CpuTracking) PgxpCpu.Sw(5,c.A0+140u, c.A1);
    }
}
