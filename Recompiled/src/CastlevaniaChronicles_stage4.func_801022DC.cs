/*
 * Loads the four words at V1 through V1+0xC into T1 to T4, stores T1 at A0, then continues at
 * 0x801022F0 through the dispatcher.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Pgxp.Pgxp;

namespace Recompiled {

public static partial class CastlevaniaChronicles_stage4 {

[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_801022DC_stage4(CpuContext c, IMemory m) {
    var mem = (PSMemory)m;
    c.T1 = mem.ReadU32(c.V1);
    // Tracking passes the MIPS register number, where 9 to 12 are T1 to T4.
    if (CpuTracking) { PgxpCpu.Lw(9, c.V1, c.T1); }
    c.T2 = mem.ReadU32(c.V1 + 0x4);
    if (CpuTracking) { PgxpCpu.Lw(10, c.V1 + 0x4, c.T2); }
    c.T3 = mem.ReadU32(c.V1 + 0x8);
    if (CpuTracking) { PgxpCpu.Lw(11, c.V1 + 0x8, c.T3); }
    c.T4 = mem.ReadU32(c.V1 + 0xC);
    if (CpuTracking) { PgxpCpu.Lw(12, c.V1 + 0xC, c.T4); }
    // Only T1 is stored; T2 to T4 stay in the context.
    mem.WriteU32(c.A0, c.T1);
    if (CpuTracking) { PgxpCpu.Sw(9, c.A0, c.T1); }
    Dispatcher.Call(c, m, 0x801022F0);
}

}
}
