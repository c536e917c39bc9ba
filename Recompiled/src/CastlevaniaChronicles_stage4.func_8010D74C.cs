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
    /// Walks the 24-byte entries that start at 0x8011B7B8, with the signed count taken from A0+160.
    /// Each entry's +8 value is shifted by the shared word at 0x8011B7A8, and its +12 value by the
    /// word at 0x8011B7AC. The shift is subtracted when the shifted A1 (or A2) is less than the
    /// entry's +0 (or +4) field, and added otherwise. A result whose size is not below the limit at
    /// 0x8011B7B0 (or 0x8011B7B4) is replaced by that limit.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010D74C(CpuContext c, IMemory m) {
        // The cast throws InvalidCastException for any other IMemory, and every read and write
        // below goes through p.
        var p = (PSMemory)m;
L_8010D74C:
        // T1 = 0
        c.T1 = unchecked((uint)0);
        // T1 counts finished entries. A1 and A2 are moved into the upper 16 bits so they compare
        // in the same scale as the +0 and +4 fields; a reference of 5 becomes 0x50000.
        if (Pgxp.CpuTracking) PgxpCpu.Move(9, 0, c.T1);
        // A1 = A1 << 16
        { uint __old = c.A1; c.A1 = unchecked(c.A1 << (int)16); if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 16, c.A1, __old); }
        // LW V0, 160 (A0)
        c.V0 = unchecked((uint)p.ReadU32(unchecked(c.A0 + (uint)(int)160)));
        // The count is signed, so zero, negative values and 0x80000000 upward all skip the loop.
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.A0 + (uint)(int)160), c.V0);
        // blez V0, L_8010D7F4
        if (unchecked((int)c.V0 <= (int)0)) {
            // A2 = A2 << 16  (delay slot)
            { uint __old = c.A2; c.A2 = unchecked(c.A2 << (int)16); if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 6, 16, c.A2, __old); }
            // The shift above sat in the branch delay slot, so A2 leaves shifted even when no
            // entry is processed.
            goto L_8010D7F4;
        }
        // A2 = A2 << 16  (delay slot)
        { uint __old = c.A2; c.A2 = unchecked(c.A2 << (int)16); if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 6, 16, c.A2, __old); }
        // LUI T3, 0x8012
        c.T3 = unchecked((uint)2148663296);
        // T3 keeps 0x80120000 for the whole loop because the horizontal offset is reloaded through
        // it every pass. T3-0x4858 and T2+0 name the same word, 0x8011B7A8.
        if (Pgxp.CpuTracking) PgxpCpu.Lui(11, c.T3);
        // ADDIU T2, T3, -0x4858
        { uint __old = c.T3; c.T2 = unchecked(c.T3 + (uint)unchecked((uint)(int)unchecked((short)47016))); if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 11, unchecked((short)47016), c.T2, __old); }
        // LUI V0, 0x8012
        c.V0 = unchecked((uint)2148663296);
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // ADDIU A3, V0, -0x4848
        { uint __old = c.V0; c.A3 = unchecked(c.V0 + (uint)unchecked((uint)(int)unchecked((short)47032))); if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 2, unchecked((short)47032), c.A3, __old); }
    // Top of one entry, with A3 pointing at it. Interrupts are polled once per entry.
    L_8010D7A8:
        Interrupts.Poll(c, m);
        // LW V0, 0 (A3)
        c.V0 = unchecked((uint)p.ReadU32(unchecked(c.A3 + (uint)(int)0)));
        // An entry whose +0 equals the shifted A1 takes the add branch, the same as one below it.
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.A3 + (uint)(int)0), c.V0);
        // SLT V0, A1, V0
        { uint __a = c.A1, __b = c.V0; c.V0 = unchecked((int)__a < (int)__b ? 1U : 0U); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 2, c.V0, __a, __b); }
        // beqz V0, L_8010D7E8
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
        // The limit test uses the magnitude, strictly below. A new value of -9 with a limit of 12
        // passes as 9 < 12, and -9 is stored. A value equal to the limit goes to the clamp.
        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, unchecked(c.T2 + (uint)(int)8), c.T0);
        // bgez V1, L_8010D7D0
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
        // beqz V0, L_8010D7DC
        if (c.V0 != 0) {
            // SW V1, 8 (A3)
            p.WriteU32(unchecked(c.A3 + (uint)(int)8), c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, unchecked(c.A3 + (uint)(int)8), c.V1);
            goto L_8010D7DC;
        }
        // LW V0, 0 (A3)
        c.V0 = unchecked((uint)p.ReadU32(unchecked(c.A3 + (uint)(int)0)));
        // The clamp's sign follows the side of the reference point: -limit when A1 is less than
        // +0, +limit otherwise. For example, value 10, offset 5 and A1 not below +0 give 15, which
        // is not below 12, so 12 is stored.
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.A3 + (uint)(int)0), c.V0);
        // SLT V0, A1, V0
        { uint __a = c.A1, __b = c.V0; c.V0 = unchecked((int)__a < (int)__b ? 1U : 0U); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 2, c.V0, __a, __b); }
        // beqz V0, L_8010D7C4
        if (c.V0 != 0) {
            // SUBU V0, ZERO, T0
            { uint __a = 0U, __b = c.T0; c.V0 = unchecked(__a - __b); if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 8, c.V0, __a, __b); }
            goto L_8010D7CC;
        }
        // SUBU V0, ZERO, T0
        { uint __a = 0U, __b = c.T0; c.V0 = unchecked(__a - __b); if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 8, c.V0, __a, __b); }
    // On arrival from the line above V0 holds -limit, but only T0 is written, so this side stores
    // +limit.
    L_8010D7C4:
        // SW T0, 8 (A3)
        p.WriteU32(unchecked(c.A3 + (uint)(int)8), c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(8, unchecked(c.A3 + (uint)(int)8), c.T0);
        // b L_8010D7E0
        goto L_8010D7E0;
    L_8010D7CC:
        // SW V0, 8 (A3)
        p.WriteU32(unchecked(c.A3 + (uint)(int)8), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked(c.A3 + (uint)(int)8), c.V0);
        goto L_8010D7E0;
    L_8010D7DC:
    L_8010D7E0:
        // LW V0, 4 (A3)
        c.V0 = unchecked((uint)p.ReadU32(unchecked(c.A3 + (uint)(int)4)));
        // The vertical step repeats the horizontal one, using the entry's +4 and +12 fields and
        // the shared words at T2+4 and T2+12.
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.A3 + (uint)(int)4), c.V0);
        // SLT V0, A2, V0
        { uint __a = c.A2, __b = c.V0; c.V0 = unchecked((int)__a < (int)__b ? 1U : 0U); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 6, 2, c.V0, __a, __b); }
        // beqz V0, L_8010D840
        if (c.V0 != 0) {
            // LW V1, 12 (A3)
            c.V1 = unchecked((uint)p.ReadU32(unchecked(c.A3 + (uint)(int)12)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, unchecked(c.A3 + (uint)(int)12), c.V1);
            // LW V0, 4 (T2)
            c.V0 = unchecked((uint)p.ReadU32(unchecked(c.T2 + (uint)(int)4)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.T2 + (uint)(int)4), c.V0);
            // SUBU V1, V1, V0
            { uint __a = c.V1, __b = c.V0; c.V1 = unchecked(__a - __b); if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, __a, __b); }
        } else {
            // LW V1, 12 (A3)
            c.V1 = unchecked((uint)p.ReadU32(unchecked(c.A3 + (uint)(int)12)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, unchecked(c.A3 + (uint)(int)12), c.V1);
            // LW V0, 4 (T2)
            c.V0 = unchecked((uint)p.ReadU32(unchecked(c.T2 + (uint)(int)4)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.T2 + (uint)(int)4), c.V0);
            // ADDU V1, V1, V0
            { uint __a = c.V1, __b = c.V0; c.V1 = unchecked(__a + __b); if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, __a, __b); }
        }
        // LW T0, 12 (T2)
        c.T0 = unchecked((uint)p.ReadU32(unchecked(c.T2 + (uint)(int)12)));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, unchecked(c.T2 + (uint)(int)12), c.T0);
        // bgez V1, L_8010D82C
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
        // beqz V0, L_8010D838
        if (c.V0 != 0) {
            // SW V1, 12 (A3)
            p.WriteU32(unchecked(c.A3 + (uint)(int)12), c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, unchecked(c.A3 + (uint)(int)12), c.V1);
            goto L_8010D838;
        }
        // LW V0, 4 (A3)
        c.V0 = unchecked((uint)p.ReadU32(unchecked(c.A3 + (uint)(int)4)));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.A3 + (uint)(int)4), c.V0);
        // SLT V0, A2, V0
        { uint __a = c.A2, __b = c.V0; c.V0 = unchecked((int)__a < (int)__b ? 1U : 0U); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 6, 2, c.V0, __a, __b); }
        // beqz V0, L_8010D820
        if (c.V0 != 0) {
            // SUBU V0, ZERO, T0
            { uint __a = 0U, __b = c.T0; c.V0 = unchecked(__a - __b); if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 8, c.V0, __a, __b); }
            goto L_8010D828;
        }
        // SUBU V0, ZERO, T0
        { uint __a = 0U, __b = c.T0; c.V0 = unchecked(__a - __b); if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 8, c.V0, __a, __b); }
    L_8010D820:
        // SW T0, 12 (A3)
        p.WriteU32(unchecked(c.A3 + (uint)(int)12), c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(8, unchecked(c.A3 + (uint)(int)12), c.T0);
        // b L_8010D83C
        goto L_8010D83C;
    L_8010D828:
        // SW V0, 12 (A3)
        p.WriteU32(unchecked(c.A3 + (uint)(int)12), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked(c.A3 + (uint)(int)12), c.V0);
        goto L_8010D83C;
    L_8010D838:
    L_8010D83C:
        // LW V0, 160 (A0)
        c.V0 = unchecked((uint)p.ReadU32(unchecked(c.A0 + (uint)(int)160)));
        // The count is reread from A0+160 after every entry rather than kept, so the bound is
        // whatever memory holds at that moment.
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.A0 + (uint)(int)160), c.V0);
        // ADDIU T1, T1, 1
        { uint __old = c.T1; c.T1 = unchecked(c.T1 + (uint)unchecked((uint)(int)unchecked((short)1))); if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, unchecked((short)1), c.T1, __old); }
        // SLT V0, T1, V0
        { uint __a = c.T1, __b = c.V0; c.V0 = unchecked((int)__a < (int)__b ? 1U : 0U); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 9, 2, c.V0, __a, __b); }
        // beqz V0, L_8010D87C
        if (c.V0 == 0) goto L_8010D87C;
        // ADDIU A3, A3, 0x18
        { uint __old = c.A3; c.A3 = unchecked(c.A3 + (uint)unchecked((uint)(int)unchecked((short)24))); if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, unchecked((short)24), c.A3, __old); }
        goto L_8010D7A8;
    // A3 still advances by 24 on exit, so it ends just past the last entry handled.
    L_8010D87C:
        // ADDIU A3, A3, 0x18
        { uint __old = c.A3; c.A3 = unchecked(c.A3 + (uint)unchecked((uint)(int)unchecked((short)24))); if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, unchecked((short)24), c.A3, __old); }
    L_8010D880:
    L_8010D7F4:
        return;
    }
}
