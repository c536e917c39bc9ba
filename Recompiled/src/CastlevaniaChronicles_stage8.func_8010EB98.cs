/*
 * Advances a counter in S2 and a pointer in S1 by two, then either calls func_8010EA94 to run
 * another pass or, after eight passes, restores saved registers and releases the stack frame.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;
public static partial class CastlevaniaChronicles_stage8
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010EB98(CpuContext c, IMemory m)
    {
        PSMemory m_ = (PSMemory)m;
        uint _tmp_2, _tmp_7, _tmp_12, _tmp_17, _tmp_22;
        _tmp_2 = c.S2;
        c.S2 = c.S2 + 1;
        // When PGXP CPU tracking is on, each register change is mirrored to it, with the prior
        // value passed in from a temporary.
        if(Pgxp.CpuTracking)PgxpCpu.Addi(18, 18, 1, c.S2, _tmp_2);
        _tmp_7 = c.S2;
        // The signed compare uses the incremented value, so S2 going from 6 to 7 continues, and S2
        // going from 7 to 8 ends.
        c.V0 = (uint)(((int)c.S2 < 8) ? 1 : 0);
        if(Pgxp.CpuTracking)PgxpCpu.Slti(2, 18, 8, c.V0, _tmp_7);
        if (c.V0 != 0)
        {
            _tmp_22 = c.S1;
            c.S1 = c.S1 + 2;
            if(Pgxp.CpuTracking)PgxpCpu.Addi(17, 17, 2, c.S1, _tmp_22);
            // Execution continues in func_8010EA94, leaving the current stack frame in place.
            func_8010EA94(c, m);
            return;
        }
        _tmp_12 = c.S1;
        c.S1 = c.S1 + 2;
        if(Pgxp.CpuTracking)PgxpCpu.Addi(17, 17, 2, c.S1, _tmp_12);
        c.RA = m_.ReadU32(c.SP + 88);
        if(Pgxp.CpuTracking)PgxpCpu.Lw(31, c.SP + 88, c.RA);
        c.S5 = m_.ReadU32(c.SP + 84);
        if(Pgxp.CpuTracking)PgxpCpu.Lw(21, c.SP + 84, c.S5);
        c.S4 = m_.ReadU32(c.SP + 80);
        if(Pgxp.CpuTracking)PgxpCpu.Lw(20, c.SP + 80, c.S4);
        c.S3 = m_.ReadU32(c.SP + 76);
        if(Pgxp.CpuTracking)PgxpCpu.Lw(19, c.SP + 76, c.S3);
        c.S2 = m_.ReadU32(c.SP + 72);
        if(Pgxp.CpuTracking)PgxpCpu.Lw(18, c.SP + 72, c.S2);
        c.S1 = m_.ReadU32(c.SP + 68);
        if(Pgxp.CpuTracking)PgxpCpu.Lw(17, c.SP + 68, c.S1);
        c.S0 = m_.ReadU32(c.SP + 64);
        if(Pgxp.CpuTracking)PgxpCpu.Lw(16, c.SP + 64, c.S0);
        _tmp_17 = c.SP;
        // The restores above must come first because they read through the current SP.
        c.SP = c.SP + 96;
        if(Pgxp.CpuTracking)PgxpCpu.Addi(29, 29, 96, c.SP, _tmp_17);
        return;
    }
}
