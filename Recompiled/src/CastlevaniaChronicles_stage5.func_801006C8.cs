/*
 * Hands control to the runtime dispatcher with the constant target 0, passing the CPU context and
 * memory as received.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace Recompiled;
public unsafe static partial class CastlevaniaChronicles_stage5
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801006C8(CpuContext c, IMemory m)
    {
        // The target is fixed at 0u, so no caller input chooses it.
        Dispatcher.Call(c, m, 0u);
    }
}
