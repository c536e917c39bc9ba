/*
 * Sets fields in the structure addressed by S1, calls func_8010C374 with that structure as A0,
 * then stores two more fields and releases a 40-byte stack frame. Each register or memory write is
 * followed, when Pgxp.CpuTracking is on, by a PgxpCpu call recording the same effect by MIPS
 * register number (2 for V0, 4 for A0, 17 for S1, 31 for RA).
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage3 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010C7E4_stage3(RecompOne.Runtime.Context.CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            c.V0 = 7u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            // A0 passes the structure pointer into func_8010C374, so the callee gets the same base
            // as the byte store at offset 5.
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(4, 17, c.A0);
            }
            c.V0 = 9u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            mem.WriteU8(c.S1 + 5u, (byte)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.S1 + 5u, c.V0);
            }
            // RA is loaded with a fixed return address before the call, as a jump-and-link would
            // do.
            c.RA = 2148583416u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            func_8010C374(c, m);
            c.V0 = 128u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            mem.WriteU32(c.S1 + 116u, 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(0, c.S1 + 116u, 0);
            }
            mem.WriteU32(c.S1 + 140u, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.S1 + 140u, c.V0);
            }
            // Restores RA, S2, S1 and S0 from SP+36 down to SP+24 before the frame is released,
            // giving the caller its saved registers back.
            c.RA = mem.ReadU32(c.SP + 36u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(31, c.SP + 36u, c.RA);
            }
            c.S2 = mem.ReadU32(c.SP + 32u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(18, c.SP + 32u, c.S2);
            }
            c.S1 = mem.ReadU32(c.SP + 28u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(17, c.SP + 28u, c.S1);
            }
            c.S0 = mem.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(16, c.SP + 24u, c.S0);
            }
            uint prevSP = c.SP;
            c.SP = (uint)((int)c.SP + 40);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, 40, c.SP, prevSP);
            }
        }
    }
}
