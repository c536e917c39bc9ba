/*
 * Loads the two 32-bit words at V0 and V0+4 into T0 and T1, reporting each load to PGXP when CPU
 * tracking is on, then calls the routine at 0x80101314.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage2
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010130C_stage2(CpuContext c, IMemory m) 
    {
        // The cast requires m to be a PSMemory; any other IMemory throws InvalidCastException.
        PSMemory e = (PSMemory)(object)m;
        // lw $t0, 0x0($v0)
        c.T0 = e.ReadU32(c.V0);
        // 8 and 9 are the MIPS register numbers of T0 and T1.
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(8, c.V0, c.T0);
        }
        // lw $t1, 0x4($v0)
        c.T1 = e.ReadU32(c.V0 + 0x00000004u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(9, c.V0 + 0x00000004u, c.T1);
        }
        // jal 0x80101314
        Dispatcher.Call(c, m, 0x80101314u);
    }
}
