/*
 * Loads four consecutive 32-bit words from the address in V1 into T4 through T7, then continues at
 * 0x80102E94.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage3 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80102E84(CpuContext c, IMemory m) {
            var psm = (PSMemory)m;
            c.T4 = psm.ReadU32(c.V1 + 0u);
            // With PGXP CPU tracking on, each load is reported with its destination register
            // number, 12 for T4 through 15 for T7.
            if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.V1 + 0u, c.T4);
            c.T5 = psm.ReadU32(c.V1 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.V1 + 4u, c.T5);
            c.T6 = psm.ReadU32(c.V1 + 8u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(14, c.V1 + 8u, c.T6);
            c.T7 = psm.ReadU32(c.V1 + 12u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(15, c.V1 + 12u, c.T7);
            // Execution passes through the dispatcher with T4 to T7 already loaded.
            Dispatcher.Call(c, m, 0x80102E94u);
        }
    }
}
