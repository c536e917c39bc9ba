/*
 * Runs one straight-line block of stage code: it builds a phase from two stack words, passes a
 * value derived from it to rsin, turns the signed result into a value stored back on the stack,
 * then hands control to the next block through the dispatcher. Each CPU step updates the
 * CpuContext registers, and when Pgxp.CpuTracking is on the same step is mirrored to PgxpCpu with
 * its register numbers, so precision tracking stays in step. The stack words at SP+60, SP+64 and
 * SP+72 must already be set by earlier blocks.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage8 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010394C(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            c.T0 = mem.ReadU32(c.SP + 64);
            if(Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.SP + 64, c.T0); }
            c.A1 = 2148663296;
            if(Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
            uint __t_v3 = c.T0;
            c.V1 = c.T0 << 4;
            if(Pgxp.CpuTracking) { PgxpCpu.Sll(3, 8, 4, c.V1, __t_v3); }
            c.T0 = mem.ReadU32(c.SP + 72);
            if(Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.SP + 72, c.T0); }
            // Reads a word from a fixed global address; S0 later adds 64 times the SP+64 word plus
            // 2 to it.
            uint __address = c.A1 - 26084;
            c.A1 = mem.ReadU32(__address);
            if(Pgxp.CpuTracking) { PgxpCpu.Lw(5, __address, c.A1); }
            uint __t0 = c.V1;
            uint __t1 = c.T0;
            c.V1 = __t0 + __t1;
            if(Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 8, c.V1, __t0, __t1); }
            uint __t_v4 = c.V1;
            // Keeps the phase in 0..127; for example SP+64 = 3 and SP+72 = 5 give 3*16+5 = 53.
            c.V1 = c.V1 & 127;
            if(Pgxp.CpuTracking) { PgxpCpu.Andi(3, 3, 127, c.V1, __t_v4); }
            uint __t_a0 = c.V1;
            c.A0 = c.V1 + 384u;
            if(Pgxp.CpuTracking) { PgxpCpu.Addi(4, 3, 384, c.A0, __t_a0); }
            c.T0 = mem.ReadU32(c.SP + 64);
            if(Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.SP + 64, c.T0); }
            uint __t_a02 = c.A0;
            // A0 = (phase + 384) * 8 is the argument rsin receives; for phase 53 that is 437*8 =
            // 3496.
            c.A0 = c.A0 << 3;
            if(Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 3, c.A0, __t_a02); }
            uint __t_t02 = c.T0;
            c.V0 = c.T0 << 6;
            if(Pgxp.CpuTracking) { PgxpCpu.Sll(2, 8, 6, c.V0, __t_t02); }
            uint __t_v0 = c.V0;
            c.V0 = c.V0 + 2u;
            if(Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 2, c.V0, __t_v0); }
            uint __t_a1 = c.A1;
            uint __t_v02 = c.V0;
            c.S0 = __t_a1 + __t_v02;
            if(Pgxp.CpuTracking) { PgxpCpu.Add(16, 5, 2, c.S0, __t_a1, __t_v02); }
            c.V0 = mem.ReadU32(c.SP + 60);
            if(Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 60, c.V0); }
            uint __t_v32 = c.V1;
            c.V1 = c.V1 + 64u;
            if(Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 64, c.V1, __t_v32); }
            uint __t_v03 = c.V0;
            uint __t_v1 = c.V1;
            c.S1 = __t_v03 + __t_v1;
            if(Pgxp.CpuTracking) { PgxpCpu.Add(17, 2, 3, c.S1, __t_v03, __t_v1); }
            // Loads RA with the call's return address, as a MIPS jal would, before rsin runs.
            c.RA = 2148546960;
            if(Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            CastlevaniaChronicles_main.rsin(c, m);
            // Negative results get 63 added before the arithmetic shift, so the divide by 64
            // rounds toward zero: -100 becomes -37, which shifts to -1 rather than -2. S4 = S1 -
            // 16 is the same on both paths.
            if((int)c.V0 >= 0) {
                uint __t_s1 = c.S1;
                c.S4 = c.S1 - 16u;
                if(Pgxp.CpuTracking) { PgxpCpu.Addi(20, 17, -16, c.S4, __t_s1); }
            } else {
                uint __t_s12 = c.S1;
                c.S4 = c.S1 - 16u;
                if(Pgxp.CpuTracking) { PgxpCpu.Addi(20, 17, -16, c.S4, __t_s12); }
                uint __t_v05 = c.V0;
                c.V0 = c.V0 + 63u;
                if(Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 63, c.V0, __t_v05); }
            }
            uint __t_v06 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 6);
            if(Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 6, c.V0, __t_v06); }
            // Reloads the SP+64 word into T0 so the next block sees it in that register.
            c.T0 = mem.ReadU32(c.SP + 64);
            if(Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.SP + 64, c.T0); }
            uint __t_v07 = c.V0;
            c.V0 = c.V0 + 76u;
            if(Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 76, c.V0, __t_v07); }
            // Stores the quotient plus 76 at SP+68 for the following block.
            mem.WriteU32(c.SP + 68, c.V0);
            if(Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 68, c.V0); }
            // Continues at the next block's address; S0, S1, S4 and the other registers set here
            // carry over through c.
            Dispatcher.Call(c, m, 2148546988);
        }
    }
}
