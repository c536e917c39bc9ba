/*
 * Multiplies the signed halfword at offset 116 of the structure A1 points to by 45, leaving the
 * product in V0 and three times the halfword in V1, then passes control on through the dispatcher.
 * When CPU tracking is on, each arithmetic step is mirrored to the PGXP tracker.
 */
using Pgxp = RecompOne.Runtime.Pgxp.Pgxp;
using PgxpCpu = RecompOne.Runtime.Pgxp.PgxpCpu;
using Dispatch = RecompOne.Runtime.Dispatch;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage3
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8010AD38(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            var epsm = (RecompOne.Runtime.Memory.PSMemory)m;
            // The short cast sign-extends, so 0xFFFF becomes -1 and later products wrap as 32-bit
            // unsigned values.
            c.V0 = (uint)(short)epsm.ReadU16(c.A1 + 116);
            if (Pgxp.CpuTracking)
            {
                // Register indices 2 and 3 are the MIPS numbers of V0 and V1.
                PgxpCpu.Lh(2, c.A1 + 116, c.V0);
            }
            uint _pgxpVal = c.V0;
            c.V1 = c.V0 << 1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(3, 2, 1, c.V1, _pgxpVal);
            }
            uint _pgxpT0 = c.V1;
            uint _pgxpT1 = c.V0;
            c.V1 = c.V1 + c.V0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(3, 3, 2, c.V1, _pgxpT0, _pgxpT1);
            }
            uint _pgxpVal61 = c.V1;
            c.V0 = c.V1 << 4;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 3, 4, c.V0, _pgxpVal61);
            }
            uint _pgxpT066 = c.V0;
            uint _pgxpT167 = c.V1;
            // V1 shifted by 4 minus V1 gives V1 times 15; a halfword of 2 yields V1 = 6 and V0 =
            // 96 - 6 = 90.
            c.V0 = c.V0 - c.V1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(2, 2, 3, c.V0, _pgxpT066, _pgxpT167);
            }
            // The called routine receives V0 and V1 as left here, and nothing runs after it
            // returns.
            Dispatch.Dispatcher.Call(c, m, 2148576592);
            return;
        }
    }
}
