/*
 * Fills a sprite record on the stack at SP+16 and passes it to GsSortSprite, then reloads S0, S1
 * and RA and releases an 80-byte stack frame. Inputs arrive in registers and stack slots. V1
 * decides whether the scale halfwords at SP+44 and SP+46 are set from the halfword at S0+86. A3
 * picks the byte at SP+30. S1 is passed on as A1. The halfwords at SP+56 and SP+60 become the
 * position. Each register or memory step is mirrored to PgxpCpu when Pgxp.CpuTracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage3 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80106A54_stage3(CpuContext c, IMemory m) {
        var ps = (PSMemory) m;
        c.V0 = 0x4;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // Only V1 equal to 4 writes SP+44 and SP+46; otherwise those slots keep whatever they
        // held. Both paths end with V1 = 0x10.
        if (c.V1 != c.V0) {
            c.V1 = 0x10;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        } else {
            c.V1 = 0x10;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            // With halfword 3 at S0+86, SP+44 gets (16-3)<<8 = 0xD00 and SP+46 gets (3<<8)+0x1000
            // = 0x1300.
            c.V0 = ps.ReadU16(c.S0 + 86);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 86, c.V0);
            c.V1 = 0x10;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            {
                var a = c.V1;
                var b = c.V0;
                c.V1 = a - b;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, a, b);
            }
            {
                var t = c.V1;
                c.V1 = c.V1 << 8;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 8, c.V1, t);
            }
            ps.WriteU16(c.SP + 44, (ushort) c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 44, c.V1);
            c.V0 = ps.ReadU16(c.S0 + 86);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 86, c.V0);
            {
                var t = c.V0;
                c.V0 = c.V0 << 8;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, t);
            }
            {
                var t = c.V0;
                c.V0 = c.V0 + 0x1000;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 0x1000, c.V0, t);
            }
            ps.WriteU16(c.SP + 46, (ushort) c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 46, c.V0);
            c.V1 = 0x10;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        }
        // Stored on both paths, so SP+42 is always 0x10.
        ps.WriteU16(c.SP + 42, (ushort) c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 42, c.V1);
        // A negative A3 is biased by 3 so the arithmetic shift by 2 truncates toward zero. The
        // following steps then give A3 minus four times that quotient, a signed remainder between
        // -3 and 3.
        if ((int) c.A3 >= 0) {
            c.V0 = c.A3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 7, c.V0);
        } else {
            c.V0 = c.A3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 7, c.V0);
            {
                var t = c.A3;
                c.V0 = c.A3 + 3;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 7, 3, c.V0, t);
            }
        }
        // A0 points at the record being built; the stores below fill it at offsets 4 to 31 from
        // this base.
        c.A0 = c.SP + 16;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, c.SP);
        {
            var t = c.V0;
            c.V0 = (uint) ((int) c.V0 >> 2);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 2, c.V0, t);
        }
        {
            var t = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, t);
        }
        {
            var a = c.A3;
            var b = c.V0;
            c.V0 = a - b;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 7, 2, c.V0, a, b);
        }
        {
            var t = c.V0;
            c.V0 = c.V0 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, t);
        }
        {
            var t = c.V0;
            // Remainder times 16, minus 0x70. For example, A3 = 6 gives remainder 2, then 32, then
            // -80, kept as byte 0xB0. Remainders 0 to 3 give 0x90, 0xA0, 0xB0 and 0xC0.
            c.V0 = c.V0 - 0x70;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -0x70, c.V0, t);
        }
        ps.WriteU8(c.SP + 30, (byte) c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
        c.V0 = 0x20;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        ps.WriteU16(c.SP + 26, (ushort) c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26, c.V0);
        c.V0 = ps.ReadU16(c.SP + 56);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 56, c.V0);
        c.A1 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
        // V1 still holds 0x10 here, so SP+24 gets 0x10 while SP+26 holds 0x20.
        ps.WriteU16(c.SP + 24, (ushort) c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 24, c.V1);
        c.V1 = ps.ReadU16(c.SP + 60);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 60, c.V1);
        c.A2 = 0xE;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        ps.WriteU8(c.SP + 31, (byte) 0x0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, 0x0);
        {
            var t = c.V0;
            // The position at SP+20 is the halfword from SP+56 minus 8; SP+22 takes SP+60
            // unchanged.
            c.V0 = c.V0 - 8;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -8, c.V0, t);
        }
        ps.WriteU16(c.SP + 20, (ushort) c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20, c.V0);
        ps.WriteU16(c.SP + 22, (ushort) c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22, c.V1);
        // RA is set before the call so the callee sees the address just after the call site.
        c.RA = 0x80106AE8;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.GsSortSprite(c, m);
        // The saved RA, S1 and S0 are read back from the top of the frame only after GsSortSprite
        // returns, so the callee may use these registers freely.
        c.RA = ps.ReadU32(c.SP + 72);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 72, c.RA);
        c.S1 = ps.ReadU32(c.SP + 68);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 68, c.S1);
        c.S0 = ps.ReadU32(c.SP + 64);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 64, c.S0);
        {
            var t = c.SP;
            // Releases the 80 bytes, leaving SP as the caller had it.
            c.SP = c.SP + 80;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 80, c.SP, t);
        }
    }
}
