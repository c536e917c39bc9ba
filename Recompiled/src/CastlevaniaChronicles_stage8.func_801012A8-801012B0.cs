/*
 * Two entry points build the same set of arguments and then pass control to the routine at
 * 0x801012E0 through the dispatcher. func_801012A8 first clears S5 and sets S0 to S3 plus 4, then
 * runs the same steps as func_801012B0. func_801012B0 expects its caller to have set S0 and S3
 * already. Each register change is mirrored into PgxpCpu, using the standard MIPS register
 * numbers, but only when Pgxp.CpuTracking is on.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage8
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801012A8(CpuContext c, IMemory m_)
    {
        PSMemory m = (PSMemory)m_;
        c.S5 = 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(21, 0, c.S5); }
        uint tv0 = c.S3;
        // S0 points 4 bytes past S3, so the later read at S0 - 3 fetches the byte at S3 + 1.
        c.S0 = c.S3 + 4u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 19, 4, c.S0, tv0); }
        uint tv1 = c.SP;
        // A0 and A1 pass pointers into the caller's stack frame, and the halfwords 8 and 32 stored
        // at SP + 20 and SP + 22 lie in the 8 bytes that start at A0.
        c.A0 = c.SP + 16u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 16, c.A0, tv1); }
        uint tv2 = c.SP;
        c.A1 = c.SP + 24u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 29, 24, c.A1, tv2); }
        c.V0 = 8u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        c.V1 = m.ReadU16(c.S0 + 2u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S0 + 2u, c.V1); }
        c.A2 = m.ReadU8(c.S3);
        // A byte load has no tracked precision, so the tracked state of A2 (register 6) is cleared
        // instead.
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(6); }
        c.A3 = m.ReadU8(c.S0 - 3u);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(7); }
        c.T2 = 32u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(10, c.T2); }
        m.WriteU16(c.SP + 20u, (ushort)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 20u, c.V0); }
        m.WriteU16(c.SP + 22u, (ushort)c.T2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(10, c.SP + 22u, c.T2); }
        uint tv3 = c.V1;
        // Keeps the low 4 bits of the halfword and then multiplies by 64, so 0x0123 gives 3 and
        // then 192.
        c.V0 = c.V1 & 15u;
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 3, 15, c.V0, tv3); }
        uint tv4 = c.V0;
        c.V0 = c.V0 << 6;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 6, c.V0, tv4); }
        uint tv5 = c.A2;
        c.A2 = c.A2 >> 2;
        if (Pgxp.CpuTracking) { PgxpCpu.Srl(6, 6, 2, c.A2, tv5); }
        Dispatcher.Call(c, m_, 0x801012E0u);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801012B0(CpuContext c, IMemory m_)
    {
        PSMemory m = (PSMemory)m_;
        uint tv0 = c.SP;
        // S0 and S3 come from the caller as they are, and unlike func_801012A8 this entry leaves
        // S5 unchanged.
        c.A0 = c.SP + 16u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 16, c.A0, tv0); }
        uint tv1 = c.SP;
        c.A1 = c.SP + 24u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 29, 24, c.A1, tv1); }
        c.V0 = 8u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        c.V1 = m.ReadU16(c.S0 + 2u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S0 + 2u, c.V1); }
        c.A2 = m.ReadU8(c.S3);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(6); }
        c.A3 = m.ReadU8(c.S0 - 3u);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(7); }
        c.T2 = 32u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(10, c.T2); }
        m.WriteU16(c.SP + 20u, (ushort)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 20u, c.V0); }
        m.WriteU16(c.SP + 22u, (ushort)c.T2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(10, c.SP + 22u, c.T2); }
        uint tv2 = c.V1;
        c.V0 = c.V1 & 15u;
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 3, 15, c.V0, tv2); }
        uint tv3 = c.V0;
        c.V0 = c.V0 << 6;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 6, c.V0, tv3); }
        uint tv4 = c.A2;
        // Divides the byte by 4, so 0xFF becomes 63 before the call.
        c.A2 = c.A2 >> 2;
        if (Pgxp.CpuTracking) { PgxpCpu.Srl(6, 6, 2, c.A2, tv4); }
        Dispatcher.Call(c, m_, 0x801012E0u);
    }
}
