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
    /// Does only an entry's vertical step, with no side test before the shift: the offset at T2+4
    /// is always subtracted. A0, A2 (already shifted), A3, T1 and T2 must hold the full loop's
    /// values.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010D7FC_stage4(CpuContext c, IMemory m) {
        var p = (PSMemory)m;
    L_8010D7FC:
        // LW V1, 12 (A3)
        c.V1 = unchecked((uint)p.ReadU32(unchecked(c.A3 + (uint)(int)12)));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, unchecked(c.A3 + (uint)(int)12), c.V1);
        // LW V0, 4 (T2)
        c.V0 = unchecked((uint)p.ReadU32(unchecked(c.T2 + (uint)(int)4)));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.T2 + (uint)(int)4), c.V0);
        // SUBU V1, V1, V0
        { uint __a = c.V1, __b = c.V0; c.V1 = unchecked(__a - __b); if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, __a, __b); }
        // LW T0, 12 (T2)
        c.T0 = unchecked((uint)p.ReadU32(unchecked(c.T2 + (uint)(int)12)));
        // With value 4, offset 10 and limit 8, the new value is -6, and 6 < 8, so -6 is stored. A
        // magnitude equal to the limit goes to the clamp.
        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, unchecked(c.T2 + (uint)(int)12), c.T0);
        // bgez V1, L_8010D840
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
        // beqz V0, L_8010D84C
        if (c.V0 != 0) {
            // SW V1, 12 (A3)
            p.WriteU32(unchecked(c.A3 + (uint)(int)12), c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, unchecked(c.A3 + (uint)(int)12), c.V1);
            goto L_8010D84C;
        }
        // LW V0, 4 (A3)
        c.V0 = unchecked((uint)p.ReadU32(unchecked(c.A3 + (uint)(int)4)));
        // The side test is made only for the clamp: -limit when A2 is less than +4, +limit
        // otherwise.
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.A3 + (uint)(int)4), c.V0);
        // SLT V0, A2, V0
        { uint __a = c.A2, __b = c.V0; c.V0 = unchecked((int)__a < (int)__b ? 1U : 0U); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 6, 2, c.V0, __a, __b); }
        // beqz V0, L_8010D834
        if (c.V0 != 0) {
            // SUBU V0, ZERO, T0
            { uint __a = 0U, __b = c.T0; c.V0 = unchecked(__a - __b); if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 8, c.V0, __a, __b); }
            goto L_8010D83C;
        }
        // SUBU V0, ZERO, T0
        { uint __a = 0U, __b = c.T0; c.V0 = unchecked(__a - __b); if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 8, c.V0, __a, __b); }
    // V0 may hold -limit here, but only T0 is stored, so this side writes +limit.
    L_8010D834:
        // SW T0, 12 (A3)
        p.WriteU32(unchecked(c.A3 + (uint)(int)12), c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(8, unchecked(c.A3 + (uint)(int)12), c.T0);
        // b L_8010D850
        goto L_8010D850;
    L_8010D83C:
        // SW V0, 12 (A3)
        p.WriteU32(unchecked(c.A3 + (uint)(int)12), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked(c.A3 + (uint)(int)12), c.V0);
        goto L_8010D850;
    L_8010D84C:
    L_8010D850:
        // LW V0, 160 (A0)
        c.V0 = unchecked((uint)p.ReadU32(unchecked(c.A0 + (uint)(int)160)));
        // The count is reread for each entry. While entries remain, the next one starts in
        // func_8010D774 as a nested call, and this method returns only after that call does.
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.A0 + (uint)(int)160), c.V0);
        // ADDIU T1, T1, 1
        { uint __old = c.T1; c.T1 = unchecked(c.T1 + (uint)unchecked((uint)(int)unchecked((short)1))); if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, unchecked((short)1), c.T1, __old); }
        // SLT V0, T1, V0
        { uint __a = c.T1, __b = c.V0; c.V0 = unchecked((int)__a < (int)__b ? 1U : 0U); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 9, 2, c.V0, __a, __b); }
        // beqz V0, L_8010D894
        if (c.V0 != 0) {
            // ADDI A3, A3, 0x18
            { uint __old = c.A3; c.A3 = unchecked(c.A3 + (uint)unchecked((uint)(int)unchecked((short)24))); if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, unchecked((short)24), c.A3, __old); }
            func_8010D774(c, m);
            return;
        }
        // ADDI A3, A3, 0x18
        { uint __old = c.A3; c.A3 = unchecked(c.A3 + (uint)unchecked((uint)(int)unchecked((short)24))); if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, unchecked((short)24), c.A3, __old); }
    // A3 is advanced past the entry even on this exit.
    L_8010D894:
        return;
    }
}
