/*
 * Loads the byte at V1 + 1 into V0, invalidates PGXP CPU tracking of register 2 when enabled, then
 * continues at guest address 0x80101C10.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage7
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80101C08(CpuContext context, IMemory memory)
    {
        PSMemory ps = (PSMemory)memory;
        // The address sum wraps at 32 bits.
        context.V0 = ps.ReadU8((uint)(context.V1 + 1u));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(2);
        }
        // This target is eight bytes, or two instructions, past this function's own address.
        Dispatcher.Call(context, memory, 0x80101C10u);
    }
}
