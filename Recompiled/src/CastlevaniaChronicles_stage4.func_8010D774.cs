using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Dispatch;

#pragma warning disable CS0164 // Unused labels

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage4 {
    /// <summary>
    /// Resumes the per-entry work at an entry's horizontal step with no setup of its own. A0, A3,
    /// T1, T2 and T3 must hold what the full loop sets, and A1 and A2 must already be shifted into
    /// the upper 16 bits.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010D774(CpuContext c, IMemory m) {
        var p = (PSMemory)m;
    L_8010D774:
        // LW V0, 0 (A3)
        c.V0 = unchecked((uint)p.ReadU32(unchecked(c.A3 + (uint)(int)0)));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.A3 + (uint)(int)0), c.V0);
        // SLT V0, A1, V0
        { uint __a = c.A1, __b = c.V0; c.V0 = unchecked((int)__a < (int)__b ? 1U : 0U); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 2, c.V0, __a, __b); }
        // beqz V0, L_8010D80C
        if (c.V0 != 0) {
            // LW V1, 8 (A3)
            c.V1 = unchecked((uint)p.ReadU32(unchecked(c.A3 + (uint)(int)8)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, unchecked(c.A3 + (uint)(int)8), c.V1);
            // LW V0, -0x4858 (T3)
            c.V0 = unchecked((uint)p.ReadU32(unchecked(c.T3 + (uint)unchecked((uint)(int)unchecked((short)47016)))));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.T3 + (uint)unchecked((uint)(int)unchecked((short)47016))), c.V0);
            // SUBU V1, V1, V0
            { uint __a = c.V1, __b = c.V0; c.V1 = unchecked(__a - __b); if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, __a, __b); }
        } else {
            // LW V1, 8 (A3)
            c.V1 = unchecked((uint)p.ReadU32(unchecked(c.A3 + (uint)(int)8)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, unchecked(c.A3 + (uint)(int)8), c.V1);
            // LW V0, -0x4858 (T3)
            c.V0 = unchecked((uint)p.ReadU32(unchecked(c.T3 + (uint)unchecked((uint)(int)unchecked((short)47016)))));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.T3 + (uint)unchecked((uint)(int)unchecked((short)47016))), c.V0);
            // ADDU V1, V1, V0
            { uint __a = c.V1, __b = c.V0; c.V1 = unchecked(__a + __b); if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, __a, __b); }
        }
        // LW T0, 8 (T2)
        c.T0 = unchecked((uint)p.ReadU32(unchecked(c.T2 + (uint)(int)8)));
        // This follows the same rule as the full loop: a magnitude strictly below the T2+8 limit
        // stores the shifted value. Otherwise the stored value is -limit when A1 is less than +0,
        // and +limit when it is not.
        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, unchecked(c.T2 + (uint)(int)8), c.T0);
        // bgez V1, L_8010D7F0
        if (unchecked((int)c.V1) >= 0) {
            // MOVE V0, V1
            c.V0 = c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
        } else {
            // MOVE V0, V1
            c.V0 = c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
            // SUBU V0, ZERO, V0
            { uint __a = 0U, __b = c.V0; c.V0 = unchecked(__a - __b); if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, __a, __b); }
        }
        // SLT V0, V0, T0
        { uint __a = c.V0, __b = c.T0; c.V0 = unchecked((int)__a < (int)__b ? 1U : 0U); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 8, c.V0, __a, __b); }
        // beqz V0, L_8010D7FC
        if (c.V0 != 0) {
            // SW V1, 8 (A3)
            p.WriteU32(unchecked(c.A3 + (uint)(int)8), c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, unchecked(c.A3 + (uint)(int)8), c.V1);
            goto L_8010D7FC;
        }
        // LW V0, 0 (A3)
        c.V0 = unchecked((uint)p.ReadU32(unchecked(c.A3 + (uint)(int)0)));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.A3 + (uint)(int)0), c.V0);
        // SLT V0, A1, V0
        { uint __a = c.A1, __b = c.V0; c.V0 = unchecked((int)__a < (int)__b ? 1U : 0U); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 2, c.V0, __a, __b); }
        // beqz V0, L_8010D7E4
        if (c.V0 != 0) {
            // SUBU V0, ZERO, T0
            { uint __a = 0U, __b = c.T0; c.V0 = unchecked(__a - __b); if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 8, c.V0, __a, __b); }
            goto L_8010D7EC;
        }
        // SUBU V0, ZERO, T0
        { uint __a = 0U, __b = c.T0; c.V0 = unchecked(__a - __b); if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 8, c.V0, __a, __b); }
    // V0 holds -limit when arriving from above, but only T0 is stored, so this side writes +limit.
    L_8010D7E4:
        // SW T0, 8 (A3)
        p.WriteU32(unchecked(c.A3 + (uint)(int)8), c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(8, unchecked(c.A3 + (uint)(int)8), c.T0);
        // b L_8010D800
        goto L_8010D800;
    L_8010D7EC:
        // SW V0, 8 (A3)
        p.WriteU32(unchecked(c.A3 + (uint)(int)8), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked(c.A3 + (uint)(int)8), c.V0);
        goto L_8010D800;
    L_8010D7FC:
    L_8010D800:
        // LW V0, 4 (A3)
        c.V0 = unchecked((uint)p.ReadU32(unchecked(c.A3 + (uint)(int)4)));
        // Only the vertical side test happens here, and +12 is left untouched. The not-below case
        // goes to func_8010D810, and the below case leaves through the dispatcher by address.
        // Nothing after either exit runs in this method.
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.A3 + (uint)(int)4), c.V0);
        // SLT V0, A2, V0
        { uint __a = c.A2, __b = c.V0; c.V0 = unchecked((int)__a < (int)__b ? 1U : 0U); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 6, 2, c.V0, __a, __b); }
        // beqz V0, L_8010D810
        if (c.V0 == 0) {
            func_8010D810(c, m);
            return;
        }
        // j 0x8010D7FC
        Dispatcher.Call(c, m, 2148587516U);
    }
}
