/*
 * Walks two pointers, S2 and S1, forward by 10 bytes each and reads a signed halfword at the new
 * S2. Any value other than 255 passes control to func_80102654 with the registers as they stand. A
 * value of 255 restores RA and S0–S6 from the stack frame and releases it.
 */
namespace Recompiled;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
public static partial class CastlevaniaChronicles_stage5 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010295C(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        uint pre_s2 = c.S2;
        // S2 moves in 10-byte steps, and the halfword at the start of each step is the value
        // tested.
        c.S2 = unchecked(c.S2 + 10);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)10, c.S2, pre_s2);

        // Sign extension means 0x00FF equals 255, but 0xFFFF becomes 0xFFFFFFFF and does not.
        c.V1 = unchecked((uint)(short)mem.ReadU16(c.S2));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S2, c.V1);

        c.V0 = 255;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

        // S1 is advanced first so both pointers stay in step before func_80102654 takes over.
        // Returning right after means nothing below runs.
        if (c.V1 != c.V0) {
            uint pre_s1_loop = c.S1;
            c.S1 = unchecked(c.S1 + 10);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)10, c.S1, pre_s1_loop);

            Recompiled.CastlevaniaChronicles_stage5.func_80102654(c, m);
            return;
        }

        uint pre_s1 = c.S1;
        c.S1 = unchecked(c.S1 + 10);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)10, c.S1, pre_s1);

        // The saved registers sit four bytes apart, from SP+64 for S0 up to SP+92 for RA.
        c.RA = mem.ReadU32(unchecked(c.SP + 92));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, unchecked(c.SP + 92), c.RA);

        c.S6 = mem.ReadU32(unchecked(c.SP + 88));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, unchecked(c.SP + 88), c.S6);

        c.S5 = mem.ReadU32(unchecked(c.SP + 84));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, unchecked(c.SP + 84), c.S5);

        c.S4 = mem.ReadU32(unchecked(c.SP + 80));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, unchecked(c.SP + 80), c.S4);

        c.S3 = mem.ReadU32(unchecked(c.SP + 76));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, unchecked(c.SP + 76), c.S3);

        c.S2 = mem.ReadU32(unchecked(c.SP + 72));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, unchecked(c.SP + 72), c.S2);

        c.S1 = mem.ReadU32(unchecked(c.SP + 68));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, unchecked(c.SP + 68), c.S1);

        c.S0 = mem.ReadU32(unchecked(c.SP + 64));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, unchecked(c.SP + 64), c.S0);

        uint pre_sp = c.SP;
        // The 96-byte frame is freed only after every load has used the old SP.
        c.SP = unchecked(c.SP + 96);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)96, c.SP, pre_sp);
    }
}
