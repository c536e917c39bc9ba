/*
 * Copies two words from offsets 116 and 120 of the structure at S1 into offsets 160 and 164, then
 * restores RA, S1 and S0 from the stack and releases a 32-byte frame. Each load, store and SP
 * change is reported to the PGXP tracker with its MIPS register number when CPU tracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage8
{
    /// <summary>
    /// V0 and V1 are stored first, then overwritten by A0 and A1. S1 is reloaded only after its
    /// last use as a base, and SP rises last because the restores read from the frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010A5A8_stage8(CpuContext c, IMemory m) { PSMemory mem = (PSMemory)m; c.A0 = mem.ReadU32(c.S1+116); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, ((uint)(c.S1+116)), c.A0);c.A1 = mem.ReadU32(c.S1+120); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, ((uint)(c.S1+120)), c.A1);mem.WriteU32(c.S1+160, c.V0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, ((uint)(c.S1+160)), c.V0);mem.WriteU32(c.S1+164, c.V1); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, ((uint)(c.S1+164)), c.V1);mem.WriteU32(c.S1+160, c.A0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(4, ((uint)(c.S1+160)), c.A0);mem.WriteU32(c.S1+164, c.A1); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(5, ((uint)(c.S1+164)), c.A1);c.RA = mem.ReadU32(c.SP+24); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, ((uint)(c.SP+24)), c.RA);c.S1 = mem.ReadU32(c.SP+20); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, ((uint)(c.SP+20)), c.S1);c.S0 = mem.ReadU32(c.SP+16); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, ((uint)(c.SP+16)), c.S0); { uint _ta=c.SP; c.SP = c.SP+32; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29,29,32, c.SP, _ta); } return; }
}
