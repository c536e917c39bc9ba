/*
 * Finds the first free slot in an 80-record table of 0x30-byte records at 0x80112BC0, where a
 * first byte of 0xFF marks a slot as free. It returns the slot index in V0, or 0xFFFFFFFF when no
 * slot is free.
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
    public static void func_80105F7C(CpuContext c, IMemory m) {
        var e = (PSMemory)m;
        { c.V1=0; if (Pgxp.CpuTracking) PgxpCpu.Move(3,0,c.V1); }
        { c.A1=0xFF; if (Pgxp.CpuTracking) PgxpCpu.Const(5,c.A1); }
        { c.V0=0x80110000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2,c.V0); }
        { uint _t=c.V0; c.A0 = _t + 0x2BC0u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4,2,0x2BC0, c.A0, _t); }
        while (true)
        {
            // Interrupts are polled once for each record checked.
            RecompOne.Runtime.Interrupts.Poll(c, m);
            { c.V0=(uint)e.ReadU8(c.A0 + 0u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2); }
            // For example, a free slot 3 sits at 0x80112BC0 + 3*0x30 = 0x80112C50, and the scan
            // returns 3.
            if (c.V0 == c.A1)
            {
                { c.V0=c.V1; if (Pgxp.CpuTracking) PgxpCpu.Move(2,3,c.V0); }
                return;
            }
            { c.V0=c.V1; if (Pgxp.CpuTracking) PgxpCpu.Move(2,3,c.V0); }
            { uint t=c.V1; c.V1 = t + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3,3,1, c.V1, t); }
            // The signed test stops after index 79, so at most 80 records are read.
            c.V0 = unchecked(((int)c.V1 < 0x50) ? 1u : 0u); if (Pgxp.CpuTracking) PgxpCpu.Slti(2,3,0x50, c.V0, c.V1);
            if (c.V0 == 0)
            {
                break;
            }
            { uint t=c.A0; c.A0 = t + 0x30u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4,4,0x30, c.A0, t); } // delay slot (conditional)
        }
        {uint t=c.A0; c.A0=t + 0x30u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4,4,0x30, c.A0, t);}
        // With no free slot the result is 0xFFFFFFFF, and A0 ends at 0x80112BC0 + 80*0x30, one
        // record past the last.
        c.V0 = 0xFFFFFFFF; if (Pgxp.CpuTracking) PgxpCpu.Const(2,c.V0);
    }
}
