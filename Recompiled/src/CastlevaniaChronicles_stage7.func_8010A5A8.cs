/*
 * Stores V1 into two words, calls two routines that each get S1 in A0, then reloads RA, S1 and S0
 * from the stack frame and releases its 40 bytes. While Pgxp.CpuTracking is on, each register or
 * memory step is mirrored to PgxpCpu using MIPS register numbers (2=V0, 3=V1, 4=A0, 17=S1, 29=SP,
 * 31=RA).
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage7 {
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8010A5A8_stage7(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        // This address comes from the V0 the caller left behind.
        mem.WriteU32(c.V0 + 3328u, c.V1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(3, c.V0 + 3328u, c.V1);
        }
        // Overwrites V0, so the next store goes to a fixed base instead of the caller's.
        c.V0 = 2148663296u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(2, c.V0);
        }
        mem.WriteU32(c.V0 + 3332u, c.V1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(3, c.V0 + 3332u, c.V1);
        }
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(4, 17, c.A0);
        }
        c.RA = 2148574824u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        func_801090C0(c, m);
        // A0 is set from S1 again because MIPS convention keeps S1 across calls but not A0.
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(4, 17, c.A0);
        }
        c.RA = 2148574832u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        func_8010A174(c, m);
        c.RA = mem.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(31, c.SP + 32u, c.RA);
        }
        c.S1 = mem.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(17, c.SP + 28u, c.S1);
        }
        c.S0 = mem.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(16, c.SP + 24u, c.S0);
        }
        // The old SP is kept only so the tracker can record the addition.
        uint PgxpSpTemp__0 = c.SP;
        c.SP = c.SP + 40u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, (short)40, c.SP, PgxpSpTemp__0);
        }
    }
}
