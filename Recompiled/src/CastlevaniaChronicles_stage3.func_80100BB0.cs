/*
 * Queues up to two 256-by-166 sprites through GsSortFastSprite, positioned horizontally from a
 * signed halfword in memory and vertically from a byte. Each MIPS instruction is replayed on
 * CpuContext registers and PSMemory, and mirrored to PgxpCpu when Pgxp.CpuTracking is on. One
 * sprite record on the stack is filled once with shared fields. Before each call, its x, y, width,
 * height and texture page are rewritten. A sprite is skipped when its computed remainder is
 * negative, and RA, S0 and S1 are restored from the frame before returning.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage3
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80100BB0(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException if the IMemory passed in is not a PSMemory.
        var _pm = (PSMemory)m;
        uint before_sp = c.SP;
        // The 72-byte frame holds RA at +64, S1 at +60, S0 at +56 and the sprite record from +16
        // to +35.
        c.SP = c.SP - 72;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -72, c.SP, before_sp);
        _pm.WriteU32(c.SP + 60, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 60, c.S1);
        // S1 keeps the caller's A0 across both calls, since A1 is reloaded from it before each
        // call.
        c.S1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
        c.V0 = 16777216;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        _pm.WriteU32(c.SP + 56, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 56, c.S0);
        // S0 is the base for the halfword read now and again after the first call, so it must hold
        // a value that survives that call; S0 is saved and restored for that reason.
        c.S0 = 2147876864;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
        // h is the sign-extended halfword; the first sprite derives its x from h + 512.
        c.V1 = (uint)(short)(_pm.ReadU16(c.S0 - 28088));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 - 28088, c.V1);
        var before_V0 = c.V0;
        c.V0 = c.V0 | 64;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 64, c.V0, before_V0);
        // Record offset 0 gets 0x01000040; this value and the fields written next are kept for
        // both sprites.
        _pm.WriteU32(c.SP + 16, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
        c.V0 = 512;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // In the GsSPRITE layout, record offsets 16 and 18 (cx, cy) get 512 and 480, and bytes 14
        // and 15 (u, v) get zero.
        _pm.WriteU16(c.SP + 32, (ushort)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32, c.V0);
        c.V0 = 480;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        _pm.WriteU32(c.SP + 64, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 64, c.RA);
        _pm.WriteU16(c.SP + 34, (ushort)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34, c.V0);
        _pm.WriteU8(c.SP + 30, 0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, 0);
        _pm.WriteU8(c.SP + 31, 0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, 0);
        var before_V1 = c.V1;
        c.V1 = c.V1 + 512;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 512, c.V1, before_V1);
        before_V0 = c.V1;
        // Adding the sign bit before the arithmetic shift divides by 2 rounding toward zero, so
        // -51 gives -25 rather than -26.
        c.V0 = c.V1 >> 31;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 3, 31, c.V0, before_V0);
        var _v_dt = c.V1;
        var _v_dv = c.V0;
        c.V1 = _v_dt + _v_dv;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, _v_dt, _v_dv);
        before_V1 = c.V1;
        c.V1 = (uint)((int)(c.V1) >> 1);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 1, c.V1, before_V1);
        // Negative values get 511 added before the shift by 9, so the quotient by 512 also rounds
        // toward zero.
        if ((int)(c.V1) >= 0)
        {
            c.V0 = c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
        }
        else
        {
            c.V0 = c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
            before_V1 = c.V1;
            c.V0 = c.V1 + 511;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 511, c.V0, before_V1);
        }
        before_V0 = c.V0;
        c.A3 = (uint)((int)(c.V0) >> 9);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 2, 9, c.A3, before_V0);
        before_V0 = c.A3;
        c.V0 = c.A3 << 9;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 7, 9, c.V0, before_V0);
        var _v_st = c.V1;
        var _v_su = c.V0;
        // A3 is value minus quotient*512, a remainder in -511..511 that takes the sign of the
        // dividend.
        c.A3 = _v_st - _v_su;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 3, 2, c.A3, _v_st, _v_su);
        var before_A3 = c.A3;
        // As an unsigned compare, any remainder from 0 to 511 passes, while a negative one wraps
        // above 0xFFFFFE00 and fails, so the sprite is skipped.
        c.V0 = (c.A3 < 513) ? 1u : 0;
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 7, 513, c.V0, before_A3);
        // The skipped arm only sets A0 and has no other effect.
        if (c.V0 == 0)
        {
            before_V0 = c.SP;
            c.A0 = c.SP + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, before_V0);
        }
        else
        {
            before_V0 = c.SP;
            c.A0 = c.SP + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, before_V0);
            // The arguments are A0 = the record, A1 = the caller's A0 and A2 = 30.
            c.A1 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
            c.A2 = 30;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.V0 = 24;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // The texture page field at record offset 12 is 24 for this sprite and 26 for the
            // second one.
            _pm.WriteU16(c.SP + 28, (ushort)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 28, c.V0);
            var _v_sv = 0u;
            var _v_sw = c.A3;
            // x = 256 - r. For example, h = 100 gives 612, then 306 after halving and r = 306, so
            // x = -50.
            c.V0 = _v_sv - _v_sw;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 7, c.V0, _v_sv, _v_sw);
            before_V0 = c.V0;
            c.V0 = c.V0 + 256;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 256, c.V0, before_V0);
            _pm.WriteU16(c.SP + 20, (ushort)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20, c.V0);
            // Width (offset 8) is 256 and height (offset 10) is 166.
            c.V0 = 256;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            _pm.WriteU16(c.SP + 24, (ushort)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24, c.V0);
            c.V0 = 2147876864;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // The unsigned byte b gives y = (2b + b) * 8 - 16 = 24b - 16; for example, b = 2 gives
            // y = 32.
            c.V1 = _pm.ReadU8(c.V0 - 28080);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 166;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            _pm.WriteU16(c.SP + 26, (ushort)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26, c.V0);
            before_V1 = c.V1;
            c.V0 = c.V1 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, before_V1);
            var _v_ty = c.V0;
            var _v_tz = c.V1;
            c.V0 = _v_ty + _v_tz;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _v_ty, _v_tz);
            var _v_ub = c.V0;
            c.V0 = c.V0 << 3;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, _v_ub);
            var _v_uc = c.V0;
            c.V0 = c.V0 - 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -16, c.V0, _v_uc);
            _pm.WriteU16(c.SP + 22, (ushort)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22, c.V0);
            // RA is set to a fixed return address, as a jal would do, before control passes to the
            // callee.
            c.RA = 2148535408;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
        }
        // The halfword is re-read unsigned. The shift left and arithmetic shift right by 16
        // restore its sign, giving h again, this time without the +512.
        c.V0 = (uint)_pm.ReadU16(c.S0 - 28088);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 - 28088, c.V0);
        uint dz_s0 = c.V0;
        c.V0 = c.V0 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, dz_s0);
        uint dz_s1 = c.V0;
        c.V1 = (uint)((int)(c.V0) >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 2, 16, c.V1, dz_s1);
        uint dz_s2 = c.V0;
        c.V0 = c.V0 >> 31;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 31, c.V0, dz_s2);
        uint dz_s3 = c.V1;
        uint dz_s4 = c.V0;
        c.V1 = dz_s3 + dz_s4;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, dz_s3, dz_s4);
        uint dz_s5 = c.V1;
        c.V1 = (uint)((int)(c.V1) >> 1);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 1, c.V1, dz_s5);
        if ((int)(c.V1) >= 0)
        {
            c.V0 = c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
        }
        else
        {
            c.V0 = c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
            uint dz_s6 = c.V1;
            c.V0 = c.V1 + 511;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 511, c.V0, dz_s6);
        }
        uint dz_s7 = c.V0;
        c.V0 = (uint)((int)(c.V0) >> 9);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 9, c.V0, dz_s7);
        uint dz_vt = c.V0;
        c.V0 = c.V0 << 9;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 9, c.V0, dz_vt);
        uint dz_vu = c.V1;
        uint dz_vv = c.V0;
        c.V0 = dz_vu - dz_vv;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 3, 2, c.V0, dz_vu, dz_vv);
        uint dz_vw = c.V0;
        // Sign-extending the low 16 bits leaves the remainder unchanged, because it already lies
        // within -511..511.
        c.V0 = c.V0 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, dz_vw);
        uint dz_vx = c.V0;
        c.A3 = (uint)((int)(c.V0) >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 2, 16, c.A3, dz_vx);
        uint dz_vy = c.A3;
        // For h = 100, 50 halves to r = 50 and x = 206, so this sprite abuts the first one at -50.
        // For any h >= 0, (h + 512) / 2 equals h / 2 + 256, so the two x values always differ by
        // exactly 256. For h = -100, the -50 here is negative and only the first sprite is drawn,
        // at x = 50.
        c.V0 = (c.A3 < 513) ? 1u : 0;
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 7, 513, c.V0, dz_vy);
        if (c.V0 == 0)
        {
            before_V0 = c.SP;
            c.A0 = c.SP + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, before_V0);
        }
        else
        {
            before_V0 = c.SP;
            c.A0 = c.SP + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, before_V0);
            c.A1 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
            c.A2 = 30;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            // Only x, y, width, height and texture page are rewritten. The attribute, cx, cy, u
            // and v carry over from the first setup, so that setup must run before either call.
            c.V0 = 26;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            _pm.WriteU16(c.SP + 28, (ushort)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 28, c.V0);
            uint dz_zd = 0u;
            uint dz_ze = c.A3;
            c.V0 = dz_zd - dz_ze;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 7, c.V0, dz_zd, dz_ze);
            uint dz_zf = c.V0;
            c.V0 = c.V0 + 256;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 256, c.V0, dz_zf);
            _pm.WriteU16(c.SP + 20, (ushort)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20, c.V0);
            c.V0 = 256;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            _pm.WriteU16(c.SP + 24, (ushort)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24, c.V0);
            c.V0 = 2147876864;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V1 = _pm.ReadU8(c.V0 - 28080);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 166;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            _pm.WriteU16(c.SP + 26, (ushort)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26, c.V0);
            uint dz_zh = c.V1;
            c.V0 = c.V1 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, dz_zh);
            uint dz_zi = c.V0;
            uint dz_zj = c.V1;
            c.V0 = dz_zi + dz_zj;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, dz_zi, dz_zj);
            uint dz_zk = c.V0;
            c.V0 = c.V0 << 3;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, dz_zk);
            uint dz_zl = c.V0;
            c.V0 = c.V0 - 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -16, c.V0, dz_zl);
            _pm.WriteU16(c.SP + 22, (ushort)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22, c.V0);
            c.RA = 2148535556;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
        }
        // RA, S1 and S0 are restored from the same offsets the prologue used before the 72-byte
        // frame is released; the offsets must stay in step with the prologue.
        c.RA = _pm.ReadU32(c.SP + 64);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 64, c.RA);
        c.S1 = _pm.ReadU32(c.SP + 60);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 60, c.S1);
        c.S0 = _pm.ReadU32(c.SP + 56);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 56, c.S0);
        before_sp = c.SP;
        c.SP = c.SP + 72;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 72, c.SP, before_sp);
    }
}
