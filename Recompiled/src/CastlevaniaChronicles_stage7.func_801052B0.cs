/*
 * Reads a record at S0+S1, builds a small parameter block on the stack at SP+16 from its bytes and
 * halfwords, then sets argument registers and continues through the dispatcher. Each register or
 * memory step is mirrored to PGXP tracking when CpuTracking is on, so tracked values stay in step
 * with the emulated ones.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using static RecompOne.Runtime.Pgxp.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage7 {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_801052B0(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        {
            // S0 keeps the advanced record address, so later reads and the continuation all use
            // S0+S1.
            var tv = ((c.S0 + c.S1) >> 0);
            if (CpuTracking) PgxpCpu.Add(16, 16, 17, tv, c.S0, c.S1);
            c.S0 = tv;
        }
        c.V0 = mem.ReadU8(c.S0 + 0);
        if (CpuTracking) Invalidate(2);
        // Only the low 8 bits go to SP+30; the byte at record offset 2 goes to SP+31 next.
        mem.WriteU8(c.SP + 30, (byte)c.V0);
        if (CpuTracking) InvalidateMem(c.SP + 30, c.V0);
        c.V0 = mem.ReadU8(c.S0 + 2);
        if (CpuTracking) Invalidate(2);
        mem.WriteU8(c.SP + 31, (byte)c.V0);
        if (CpuTracking) InvalidateMem(c.SP + 31, c.V0);
        c.V0 = mem.ReadU16(c.S0 + 8);
        if (CpuTracking) PgxpCpu.Lh(2, c.S0 + 8, c.V0);
        c.V1 = mem.ReadU16(c.SP + 1848);
        if (CpuTracking) PgxpCpu.Lh(3, c.SP + 1848, c.V1);
        {
            var dead = c.V0;
            var tv = ((c.V0 + 53) >> 0);
            if (CpuTracking) PgxpCpu.Addi(2, 2, 53, tv, dead);
            c.V0 = tv;
        }
        {
            var t1 = c.V1;
            var t2 = c.V0;
            // X field = record halfword at +8, plus 53, plus the halfword at SP+1848, e.g.
            // 100+53+20 = 173; storing it as 16 bits drops any carry.
            var tv = ((t1 + t2) >> 0);
            if (CpuTracking) PgxpCpu.Add(3, 3, 2, tv, t1, t2);
            c.V1 = tv;
        }
        mem.WriteU16(c.SP + 20, (ushort)c.V1);
        if (CpuTracking) PgxpCpu.Sh(3, c.SP + 20, c.V1);
        c.V0 = mem.ReadU16(c.S0 + 10);
        if (CpuTracking) PgxpCpu.Lh(2, c.S0 + 10, c.V0);
        c.V1 = mem.ReadU16(c.SP + 1852);
        if (CpuTracking) PgxpCpu.Lh(3, c.SP + 1852, c.V1);
        {
            var dead = c.SP;
            // A0 points at the block at SP+16, which holds the fields written at SP+20 through
            // SP+31.
            c.A0 = ((c.SP + 16) >> 0);
            if (CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, dead);
        }
        {
            var t1 = c.V0;
            var t2 = c.V1;
            var tv = ((t1 + t2) >> 0);
            if (CpuTracking) PgxpCpu.Add(2, 2, 3, tv, t1, t2);
            c.V0 = tv;
        }
        {
            var dead = c.V0;
            // Y field = record halfword at +10 plus the value at SP+1852, minus 124, e.g.
            // 200+30-124 = 106.
            var tv = ((c.V0 - 124) >> 0);
            if (CpuTracking) PgxpCpu.Addi(2, 2, (short)-124, tv, dead);
            c.V0 = tv;
        }
        mem.WriteU16(c.SP + 22, (ushort)c.V0);
        if (CpuTracking) PgxpCpu.Sh(2, c.SP + 22, c.V0);
        c.V0 = mem.ReadU16(c.S0 + 4);
        if (CpuTracking) PgxpCpu.Lh(2, c.S0 + 4, c.V0);
        c.A1 = c.S6;
        if (CpuTracking) PgxpCpu.Move(5, 22, c.A1);
        mem.WriteU16(c.SP + 24, (ushort)c.V0);
        if (CpuTracking) PgxpCpu.Sh(2, c.SP + 24, c.V0);
        // The halfword at +6 is not stored here; it stays in V0 for the code at 0x8010530C.
        c.V0 = mem.ReadU16(c.S0 + 6);
        if (CpuTracking) PgxpCpu.Lh(2, c.S0 + 6, c.V0);
        c.A2 = 13;
        if (CpuTracking) PgxpCpu.Const(6, c.A2);
        // A1 holds S6 and A2 holds 13 as the other arguments.
        Dispatcher.Call(c, m, 0x8010530Cu);
    }
}
