/*
 * Loads one unsigned byte from the guest address in S0 into V0, then passes control to the code at
 * 0x80105B0C.
 */
using System.Runtime.CompilerServices;
using ImGuiNET;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage7
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80105B04(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException unless m is a PSMemory.
            var mem = (PSMemory)m;
            c.V0 = mem.ReadU8(c.S0);
            // Register 2 is V0, so its precision-tracking data is dropped because V0 now holds the
            // loaded byte.
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            /* LBU at VRAM 0x80105B04 */
            Dispatcher.Call(c, m, 0x80105B0C);
        }
    }
}
