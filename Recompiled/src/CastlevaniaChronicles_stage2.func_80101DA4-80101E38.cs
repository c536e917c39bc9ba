using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage2 {
    /// <summary>
    /// Queues two sprites from the block at SP+16: x at +4, y at +6, and w and h at +8 and +10,
    /// both from the low half of S1. V0 on entry feeds the first x. The second x reloads the size
    /// from S0+84.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80101DA4_stage2(CpuContext c, IMemory m) {
        var bus = (PSMemory)m;
        // lh r3, 56(r29)
        c.V1 = bus.ReadU16(c.SP + 56);
        // When tracking is on, every register or memory write is followed by its PGXP call so the
        // shadow values stay in step. Dropping one leaves later precision data stale.
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 56, c.V1);
        // srl r2, r2, 3
        {
            var _rs = c.V0;
            // First x = [SP+56] − (V0/8 − 6). With size 64, 64>>3 = 8, giving an offset of 2, so x
            // = base − 2. The second sprite adds 8 + 6, giving base + 14.
            c.V0 = (uint)(c.V0 >> 3);
            if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 3, c.V0, _rs);
        }
        // addi r2, r2, -6
        {
            var _rs = c.V0;
            c.V0 = (uint)(c.V0 + -6);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-6)), c.V0, _rs);
        }
        // sub r3, r3, r2
        {
            var _ru = c.V1;
            var _rt = c.V0;
            c.V1 = (uint)(_ru - _rt);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, _ru, _rt);
        }
        // sh r3, 20(r29)
        bus.WriteU16(c.SP + 20, (ushort)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 20, c.V1);
        // lh r2, 84(r16)
        c.V0 = bus.ReadU16(c.S0 + 84);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 84, c.V0);
        // mult r2, r2
        {
            var _rs = c.V0;
            var _rt = c.V0;
            // The size is squared in 64 bits so HI gets the true upper word. Only LO is used
            // below.
            long _r = (long)(int)_rs * (int)_rt;
            c.LO = (uint)_r; c.HI = (uint)(_r >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 2, c.HI, c.LO, _rs, _rt,  true);
        }
        // mflo r2
        c.V0 = c.LO;
        // The square reads as negative only if the 32-bit low word overflowed into the sign bit.
        // A0 is set on both paths; only the bias differs.
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
        // bgez r2
        if ((int)c.V0 >= 0) {
            // addiu r4, r29, 16
            {
                var _rs = c.SP;
                c.A0 = (uint)(c.SP + 16);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, _rs);
            }
        } else {
            // addiu r4, r29, 16
            {
                var _rs = c.SP;
                c.A0 = (uint)(c.SP + 16);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, _rs);
            }
            // addiu r2, r2, 15
            {
                var _rs = c.V0;
                // Adding 15 before the arithmetic shift makes it round toward zero like a divide
                // by 16, so −17 gives −1, not −2.
                c.V0 = (uint)(c.V0 + 15);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)15), c.V0, _rs);
            }
        }
        // or r5, r0, r18
        c.A1 = c.S2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
        // ori r6, r0, 18
        c.A2 = 18;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        // sra r2, r2, 4
        {
            var _rs = c.V0;
            c.V0 = (uint)((int)c.V0 >> 4);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 4, c.V0, _rs);
        }
        // lh r3, 60(r29)
        c.V1 = bus.ReadU16(c.SP + 60);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 60, c.V1);
        // addi r2, r2, -8
        {
            var _rs = c.V0;
            // y = [SP+60] + size²/16 − 8. For size 64, 4096/16 = 256, so y = base + 248.
            c.V0 = (uint)(c.V0 + -8);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-8)), c.V0, _rs);
        }
        // sh r17, 24(r29)
        bus.WriteU16(c.SP + 24, (ushort)c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 24, c.S1);
        // sh r17, 26(r29)
        bus.WriteU16(c.SP + 26, (ushort)c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 26, c.S1);
        // add r3, r3, r2
        {
            var _ru = c.V1;
            var _rt = c.V0;
            c.V1 = (uint)(_ru + _rt);
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, _ru, _rt);
        }
        // sh r3, 22(r29)
        bus.WriteU16(c.SP + 22, (ushort)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22, c.V1);
        // lui r31, -32637
        c.RA = 2148539900u;
        // The RA just set is the return address the callee would see on hardware, just past this
        // call site.
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // jal 0x80035524
        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
        // lh r2, 84(r16)
        c.V0 = bus.ReadU16(c.S0 + 84);
        // The callee may overwrite V0, V1 and the block at SP+16, so every input is reloaded and
        // both x and y are rewritten before the second call.
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 84, c.V0);
        // lh r3, 56(r29)
        c.V1 = bus.ReadU16(c.SP + 56);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 56, c.V1);
        // srl r2, r2, 3
        {
            var _rs = c.V0;
            c.V0 = (uint)(c.V0 >> 3);
            if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 3, c.V0, _rs);
        }
        // addi r2, r2, 6
        {
            var _rs = c.V0;
            c.V0 = (uint)(c.V0 + 6);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)6), c.V0, _rs);
        }
        // add r3, r3, r2
        {
            var _ru = c.V1;
            var _rt = c.V0;
            c.V1 = (uint)(_ru + _rt);
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, _ru, _rt);
        }
        // sh r3, 20(r29)
        bus.WriteU16(c.SP + 20, (ushort)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 20, c.V1);
        // lh r2, 84(r16)
        c.V0 = bus.ReadU16(c.S0 + 84);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 84, c.V0);
        // mult r2, r2
        {
            var _rs = c.V0;
            var _rt = c.V0;
            long _r = (long)(int)_rs * (int)_rt;
            c.LO = (uint)_r; c.HI = (uint)(_r >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 2, c.HI, c.LO, _rs, _rt,  true);
        }
        // mflo r2
        c.V0 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
        // bgez r2
        if ((int)c.V0 >= 0) {
            // addiu r4, r29, 16
            {
                var _rs = c.SP;
                c.A0 = (uint)(c.SP + 16);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, _rs);
            }
        } else {
            // addiu r4, r29, 16
            {
                var _rs = c.SP;
                c.A0 = (uint)(c.SP + 16);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, _rs);
            }
            // addiu r2, r2, 15
            {
                var _rs = c.V0;
                c.V0 = (uint)(c.V0 + 15);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)15), c.V0, _rs);
            }
        }
        // or r5, r0, r18
        c.A1 = c.S2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
        // ori r6, r0, 18
        c.A2 = 18;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        // sra r2, r2, 4
        {
            var _rs = c.V0;
            c.V0 = (uint)((int)c.V0 >> 4);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 4, c.V0, _rs);
        }
        // lh r3, 60(r29)
        c.V1 = bus.ReadU16(c.SP + 60);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 60, c.V1);
        // addi r2, r2, -8
        {
            var _rs = c.V0;
            c.V0 = (uint)(c.V0 + -8);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-8)), c.V0, _rs);
        }
        // sh r17, 24(r29)
        bus.WriteU16(c.SP + 24, (ushort)c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 24, c.S1);
        // sh r17, 26(r29)
        bus.WriteU16(c.SP + 26, (ushort)c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 26, c.S1);
        // add r3, r3, r2
        {
            var _ru = c.V1;
            var _rt = c.V0;
            c.V1 = (uint)(_ru + _rt);
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, _ru, _rt);
        }
        // sh r3, 22(r29)
        bus.WriteU16(c.SP + 22, (ushort)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22, c.V1);
        // lui r31, -32637
        c.RA = 2148539992u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // jal 0x80035524
        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
        // lw r31, 76(r29)
        c.RA = bus.ReadU32(c.SP + 76);
        // All these restores must read before SP moves up by 80. They assume the prologue saved
        // S0, S1, S2 and RA at SP+64 to SP+76.
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 76, c.RA);
        // lw r18, 72(r29)
        c.S2 = bus.ReadU32(c.SP + 72);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 72, c.S2);
        // lw r17, 68(r29)
        c.S1 = bus.ReadU32(c.SP + 68);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 68, c.S1);
        // lw r16, 64(r29)
        c.S0 = bus.ReadU32(c.SP + 64);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 64, c.S0);
        // jr r31
        // addiu r29, r29, 80
        {
            // This is the jr delay slot, so it runs before the return. Returning from the method
            // takes the place of the jump to RA.
            var _rs = c.SP;
            c.SP = (uint)(c.SP + 80);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)80), c.SP, _rs);
        }
        // nop

    }
    /// <summary>
    /// Alternate entry that queues only the second sprite. V0 must already hold the squared size,
    /// biased if negative. A0 = SP+16, A1, A2 and the x at SP+20 must already be set by the path
    /// that jumps here.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80101E38_stage2(CpuContext c, IMemory m) {
        var bus = (PSMemory)m;
        // sra r2, r2, 4
        {
            var _rs = c.V0;
            c.V0 = (uint)((int)c.V0 >> 4);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 4, c.V0, _rs);
        }
        // lh r3, 60(r29)
        c.V1 = bus.ReadU16(c.SP + 60);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 60, c.V1);
        // addi r2, r2, -8
        {
            var _rs = c.V0;
            c.V0 = (uint)(c.V0 + -8);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-8)), c.V0, _rs);
        }
        // sh r17, 24(r29)
        bus.WriteU16(c.SP + 24, (ushort)c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 24, c.S1);
        // sh r17, 26(r29)
        bus.WriteU16(c.SP + 26, (ushort)c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 26, c.S1);
        // add r3, r3, r2
        {
            var _ru = c.V1;
            var _rt = c.V0;
            c.V1 = (uint)(_ru + _rt);
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, _ru, _rt);
        }
        // sh r3, 22(r29)
        bus.WriteU16(c.SP + 22, (ushort)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22, c.V1);
        // lui r31, -32637
        c.RA = 2148539992u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // jal 0x80035524
        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
        // lw r31, 76(r29)
        c.RA = bus.ReadU32(c.SP + 76);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 76, c.RA);
        // lw r18, 72(r29)
        c.S2 = bus.ReadU32(c.SP + 72);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 72, c.S2);
        // lw r17, 68(r29)
        c.S1 = bus.ReadU32(c.SP + 68);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 68, c.S1);
        // lw r16, 64(r29)
        c.S0 = bus.ReadU32(c.SP + 64);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 64, c.S0);
        // jr r31
        // addiu r29, r29, 80
        {
            var _rs = c.SP;
            c.SP = (uint)(c.SP + 80);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)80), c.SP, _rs);
        }
        // nop

    }
}
