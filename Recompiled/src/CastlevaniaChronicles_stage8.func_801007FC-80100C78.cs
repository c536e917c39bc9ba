/*
 * Static routines that each take a CPU register context and memory, set registers, then pass
 * control on through Dispatcher.Call or a direct call to func_80102C7C.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage8
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801007FC(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
// Each read overwrites S0, so only the byte at 27092 remains, sign-extended (0xF0 becomes
// 0xFFFFFFF0); each write also invalidates tracking for register 16, S0.
c.S0 = unchecked((uint)((sbyte)mem.ReadU8(25028U)));
if (Pgxp.CpuTracking)
    PgxpCpu.Invalidate(16);
c.S0 = unchecked((uint)((sbyte)mem.ReadU8(25456U)));
if (Pgxp.CpuTracking)
    PgxpCpu.Invalidate(16);
c.S0 = unchecked((uint)((sbyte)mem.ReadU8(25804U)));
if (Pgxp.CpuTracking)
    PgxpCpu.Invalidate(16);
c.S0 = unchecked((uint)((sbyte)mem.ReadU8(26364U)));
if (Pgxp.CpuTracking)
    PgxpCpu.Invalidate(16);
c.S0 = unchecked((uint)((sbyte)mem.ReadU8(27092U)));
if (Pgxp.CpuTracking)
    PgxpCpu.Invalidate(16);
Dispatcher.Call(c, m, 0x0U);
return;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80100850(CpuContext c, IMemory m)
        {
Dispatcher.Call(c, m, 0x0U);
return;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80100C70(CpuContext c, IMemory m)
        {
// As a signed value, a negative At (top bit set) is dispatched by address; zero or positive goes
// straight to func_80102C7C.
if ((int)c.At < (int)0)
{
    c.A2 = c.T0;
    // The Move tracks the copy from register 8, T0, into register 6, A2.
    if (Pgxp.CpuTracking)
        PgxpCpu.Move(6, 8, c.A2);
}
else
{
    c.A2 = c.T0;
    if (Pgxp.CpuTracking)
        PgxpCpu.Move(6, 8, c.A2);
    func_80102C7C(c, m);
    return;
}
Dispatcher.Call(c, m, c.At);
return;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80100C78_stage8(CpuContext c, IMemory m)
        {
// Forwards unchanged context and memory.
func_80102C7C(c, m);
return;

        }
    }
}
