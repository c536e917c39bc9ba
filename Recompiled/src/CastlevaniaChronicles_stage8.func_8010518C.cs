/*
 * Dispatches on the byte at offset 8 of the object in A1, using the same 160 threshold as
 * func_80105100. Below 160 it calls func_80104A74, otherwise func_801048F8. A0 and A1 reach the
 * callee unchanged.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage8 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010518C(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            uint pgxp_reg_sp = c.SP;
            // Opens a 24-byte frame and saves RA at SP+16, because the calls below load a new
            // value into RA.
            c.SP = c.SP - 24;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, (short)(-24), c.SP, pgxp_reg_sp);
            }
            mem.WriteU32(c.SP + 16, (uint)(c.RA));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(31, c.SP + 16, c.RA);
            }
            c.V0 = mem.ReadU8(c.A1 + 8);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(2);
            }
            uint pgxp_reg_v0 = c.V0;
            c.V0 = (c.V0 < 160) ? 1u : 0u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sltiu(2, 2, (ushort)160, c.V0, pgxp_reg_v0);
            }
            if (c.V0 == 0u) {
                c.RA = 2148553136;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                func_801048F8(c, m);
            } else {
                c.RA = 2148553152;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                func_80104A74(c, m);
            }
            // Restores the saved RA and releases the frame, leaving SP as it was on entry.
            c.RA = mem.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(31, c.SP + 16, c.RA);
            }
            pgxp_reg_sp = c.SP;
            c.SP = c.SP + 24;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, (short)24, c.SP, pgxp_reg_sp);
            }
        }
    }
}
