/*
 * Loads a signed byte from address 4468 into S0, clears its PGXP tracking, then calls the
 * dispatcher with target 0.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage2
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80100000(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        uint t0 = mem.ReadU8(4468);         // 0x1174
        // Sign extension: a stored 0xFF becomes 0xFFFFFFFF.
        c.S0 = (uint)(sbyte)t0; // seb
        // Register 16 is S0, so its old tracked value no longer matches the loaded byte.
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(16);
        Dispatcher.Call(c, m, 0);
    }
}
