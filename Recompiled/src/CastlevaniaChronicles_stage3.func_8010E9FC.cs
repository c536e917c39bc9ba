/*
 * Negates V0 and stores it at S0+116; when the negated value is below 89 it calls func_80015C88
 * with A0 = 13, then writes byte 16 to S0+8 and the low byte of S1 to S0+10. It then restores RA,
 * S1 and S0 from the stack and releases the frame, reporting each step to PGXP when CPU tracking
 * is on.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage3 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010E9FC_stage3(CpuContext c, IMemory m) {
        PSMemory memory = (PSMemory)m;

        uint t157 = 0u;
        uint t156 = c.V0;
        // Subtracting from zero negates V0, e.g. 5 becomes 0xFFFFFFFB.
        c.V0 = t157 - t156;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sub(2, 0, 2, c.V0, t157, t156);
        }
        memory.WriteU32(c.S0 + 116, c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(2, c.S0 + 116, c.V0);
        }
        uint t158 = c.V0;
        // The compare is signed, so 0xFFFFFFFB counts as -5 and takes the branch.
        c.V0 = (uint)(((int)c.V0 < 89) ? 1 : 0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Slti(2, 2, (short)89, c.V0, t158);
        }
        if (c.V0 != 0) {
            c.A0 = 13;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(4, c.A0);
            }
            // The return address is this function's start address plus 0x20.
            c.RA = 2148592156u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            CastlevaniaChronicles_main.func_80015C88(c, m);
            c.V0 = 16;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            memory.WriteU8(c.S0 + 8, (byte)(uint)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.S0 + 8, c.V0);
            }
            // The cast keeps only the low byte of S1.
            memory.WriteU8(c.S0 + 10, (byte)(uint)c.S1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.S0 + 10, c.S1);
            }
        }
        c.RA = memory.ReadU32(c.SP + 32);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(31, c.SP + 32, c.RA);
        }
        c.S1 = memory.ReadU32(c.SP + 28);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(17, c.SP + 28, c.S1);
        }
        // The registers are reloaded from SP+24 to SP+32 before SP moves past them.
        c.S0 = memory.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(16, c.SP + 24, c.S0);
        }
        uint t159 = c.SP;
        c.SP = c.SP + 40;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, (short)40, c.SP, t159);
        }
    }
}
