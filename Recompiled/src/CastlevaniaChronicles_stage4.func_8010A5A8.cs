/*
 * Sets the step values at offsets 116 and 96 to -96 and 1408, the same values func_8010A4B4 writes
 * when the byte at offset 6 is 1. It then restores RA and S0 and releases a 24-byte frame.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage4
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010A5A8_stage4(CpuContext c, IMemory m)
    {
        // Expects S0 to hold the object address and SP to point at a frame with S0 at SP+16 and RA
        // at SP+20, as func_8010A4B4 builds it. It pushes no frame of its own.
        PSMemory e = (PSMemory)m;
        c.V0 = 96u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.V0 = 4294967200u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        e.WriteU32(c.S0 + 116, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 116, c.V0);
        c.V0 = 1408u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        e.WriteU32(c.S0 + 96, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 96, c.V0);
        c.RA = e.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20, c.RA);
        c.S0 = e.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        uint _sp = c.SP;
        c.SP += 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, _sp);
    }
}
