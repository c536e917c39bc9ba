/*
 * Two entry points to one loop test on S1: func_8010B110 adds one to S1 first, while func_8010B114
 * starts straight at the comparison. While signed S1 is below 4, V0 gets S1 times four and control
 * goes to func_8010AF88. Otherwise V0 gets S1 times four, A2 is cleared and control goes to
 * func_8010B3B8. When Pgxp.CpuTracking is set, each register write is also reported to PgxpCpu
 * with the register numbers (17 for S1, 2 for V0, 6 for A2) and the value the operand held before
 * the write.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage3
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010B110(CpuContext c, IMemory m)
    {
        PSMemory psm = (PSMemory)m;
        uint prevS1 = c.S1;
        // For example, an S1 of 3 becomes 4, so the test below fails and the exit path runs.
        c.S1 += 1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(17, 17, (short)1, c.S1, prevS1);
        }
        uint cmpS1 = c.S1;
        // The signed cast makes values from 0x80000000 up count as negative, so they take the loop
        // path.
        c.V0 = ((int)c.S1 < 4) ? 1u : 0u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Slti(2, 17, (short)4, c.V0, cmpS1);
        }
        if (c.V0 != 0)
        {
            uint loopS1 = c.S1;
            c.V0 = c.S1 << 2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 17, 2, c.V0, loopS1);
            }
            // V0 holds S1 times four when the call is made, so an S1 of 2 passes 8.
            func_8010AF88(c, m);
            return;
        }
        uint doneS1 = c.S1;
        c.V0 = c.S1 << 2;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(2, 17, 2, c.V0, doneS1);
        }
        c.A2 = 0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(6, 0, c.A2);
        }
        func_8010B3B8(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010B114(CpuContext c, IMemory m)
    {
        PSMemory psm = (PSMemory)m;
        // S1 is tested as the caller left it, with no increment.
        uint cmpS1 = c.S1;
        c.V0 = ((int)c.S1 < 4) ? 1u : 0u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Slti(2, 17, (short)4, c.V0, cmpS1);
        }
        if (c.V0 != 0)
        {
            uint loopS1 = c.S1;
            c.V0 = c.S1 << 2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 17, 2, c.V0, loopS1);
            }
            func_8010AF88(c, m);
            return;
        }
        uint doneS1 = c.S1;
        c.V0 = c.S1 << 2;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(2, 17, 2, c.V0, doneS1);
        }
        c.A2 = 0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(6, 0, c.A2);
        }
        func_8010B3B8(c, m);
    }
}
