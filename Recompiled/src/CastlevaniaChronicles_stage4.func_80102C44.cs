/*
 * Draws four sprites with GsSortFastSprite, reusing one sprite record at SP+16 and changing only
 * its halfword fields between calls. It works in a stack frame and registers it does not set up:
 * it reads V0, V1, S0, S1 and S2, and the A0–A2 argument registers for the first call, as they
 * arrive. It takes halfwords at SP+56 and SP+60 as a base position and the halfword at S0+84 as a
 * value d, from which each later x and y comes through shifts and a signed square divided by 16.
 * It ends by restoring RA and S2–S0 from SP+0x40..0x4C and releasing the 0x50-byte frame.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage4
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80102C44_stage4(CpuContext c, IMemory m) {
        // The cast throws an InvalidCastException if m is any other IMemory implementation, so
        // callers must pass a PSMemory.
        var psm = (PSMemory)m;
        // The temp_ locals keep a register's value from before an operation, because the Pgxp
        // calls need the source operand after the register has been overwritten.
        uint temp_v0;
        uint temp_v0_2;
        uint temp_v0_3;
        uint temp_v0_4;
        uint temp_v0_5;
        uint temp_v0_6;
        uint temp_v0_7;
        uint temp_v0_8;
        uint temp_a3;
        uint temp_a3_2;
        uint temp_t0;
        uint temp_t0_2;
        uint temp_v1;
        uint temp_v1_2;
        uint temp_v1_3;
        uint temp_v1_4;
        uint temp_v1_5;
        uint temp_v1_6;
        uint temp_v1_7;
        uint temp_v1_8;

        temp_v0 = c.V0;
        // The first sprite's y is V1 + V0 - 24, using V0 and V1 as they arrive; for example,
        // V0=100 and V1=10 give 86.
        c.V0 = c.V0 - 0x18;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0xFFE8), c.V0, temp_v0);
        // The halfwords at SP+24 and SP+26 both get the low half of S1, and they are rewritten the
        // same way before every call.
        psm.WriteU16(c.SP + 24, (ushort)c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 24, c.S1);
        psm.WriteU16(c.SP + 26, (ushort)c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 26, c.S1);
        temp_v1 = c.V1;
        temp_v0 = c.V0;
        c.V1 = temp_v1 + temp_v0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, temp_v1, temp_v0);
        // Only y is written for the first sprite, so the x at SP+20 and the word at SP+16 are
        // whatever the frame already holds.
        psm.WriteU16(c.SP + 22, (ushort)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22, c.V1);
        c.RA = 0x80102C5C; // Pseudo Branch
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // This first call passes A0, A1 and A2 unchanged from entry, while the later calls set
        // them to SP+16, S2 and 0x10.
        CastlevaniaChronicles_main.GsSortFastSprite(c, psm);
        // d is read zero-extended, giving 0..65535, and it is loaded again from S0+84 after each
        // call instead of being kept in a register.
        c.V0 = psm.ReadU16(c.S0 + 84);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 84, c.V0);
        c.V1 = psm.ReadU16(c.SP + 56);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 56, c.V1);
        temp_v1_2 = c.V0;
        // The second sprite's x is [SP+56] + (d>>3) - 6; for d=48 this is [SP+56] + 6 - 6, which
        // is just [SP+56].
        c.V0 = (c.V0 >> 3) & 0xFFFFFFFF;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 3, c.V0, temp_v1_2);
        temp_v0_2 = c.V0;
        c.V0 = c.V0 - 6;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0xFFFA), c.V0, temp_v0_2);
        temp_v1_3 = c.V1;
        temp_v0_3 = c.V0;
        c.V1 = temp_v1_3 + temp_v0_3;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, temp_v1_3, temp_v0_3);
        psm.WriteU16(c.SP + 20, (ushort)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 20, c.V1);
        c.V1 = psm.ReadU16(c.S0 + 84);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 84, c.V1);
        temp_v0_4 = c.V1;
        // e = d - 16. For d below 16 the uint wraps, but the (int) casts in the multiply read it
        // as negative, so d=8 gives e=-8 and a square of 64.
        c.V0 = c.V1 - 0x10;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, unchecked((short)0xFFF0), c.V0, temp_v0_4);
        temp_v1_4 = c.V0;
        temp_v0_5 = c.V0;
        {
            // This is a signed 64-bit product: LO gets the low 32 bits and HI the high 32, and
            // only LO is read afterwards.
            var r = (long)((int)temp_v1_4) * (long)((int)temp_v0_5);
            c.LO = (uint)r;
            c.HI = (uint)((ulong)r >> 32);
        }
        if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 2, c.HI, c.LO, temp_v1_4, temp_v0_5, true);
        c.V0 = psm.ReadU16(c.SP + 60);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 60, c.V0);
        c.A3 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(7, c.A3, c.LO);
        // If the product's low word is negative as an int, adding 15 before the arithmetic shift
        // by 4 makes the divide round toward zero, like signed division. For example, -20 becomes
        // -5 and then -1, whereas -20>>4 alone gives -2.
        if ((int)c.A3 >= 0) {
            temp_v0_6 = c.V0;
            // T0 = [SP+60] - 24 is computed on both branches, so it is set whichever way the test
            // goes.
            c.T0 = c.V0 - 0x18;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 2, unchecked((short)0xFFE8), c.T0, temp_v0_6);
        } else {
            temp_v0_7 = c.V0;
            c.T0 = c.V0 - 0x18;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 2, unchecked((short)0xFFE8), c.T0, temp_v0_7);
            temp_a3 = c.A3;
            c.A3 = (c.A3 + 0xF) & 0xFFFFFFFF;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, unchecked((short)0xF), c.A3, temp_a3);
        }
        c.A0 = c.SP + 0x10;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, c.SP);
        c.A1 = c.S2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
        // A1 = S2 and A2 = 0x10 are the second and third arguments of this call and of the two
        // calls after it.
        c.A2 = 0x10;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        temp_a3_2 = c.A3;
        // The second sprite's y is T0 + (e²/16) + (d>>3); for d=48 this is [SP+60] - 24 + 64 + 6,
        // which is [SP+60] + 46.
        c.V0 = (uint)((int)c.A3 >> 4);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 7, 4, c.V0, temp_a3_2);
        temp_t0 = c.T0;
        temp_v0_8 = c.V0;
        c.V0 = temp_t0 + temp_v0_8;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 8, 2, c.V0, temp_t0, temp_v0_8);
        temp_v1_5 = c.V1;
        c.V1 = (c.V1 >> 3) & 0xFFFFFFFF;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 3, c.V1, temp_v1_5);
        temp_t0_2 = c.V0;
        temp_v1_6 = c.V1;
        c.V0 = temp_t0_2 + temp_v1_6;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, temp_t0_2, temp_v1_6);
        psm.WriteU16(c.SP + 22, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22, c.V0);
        psm.WriteU16(c.SP + 24, (ushort)c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 24, c.S1);
        psm.WriteU16(c.SP + 26, (ushort)c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 26, c.S1);
        c.RA = 0x80102CC4; // Pseudo Branch
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.GsSortFastSprite(c, psm);
        c.V0 = psm.ReadU16(c.S0 + 84);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 84, c.V0);
        c.V1 = psm.ReadU16(c.SP + 56);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 56, c.V1);
        temp_v1_7 = c.V0;
        // The third sprite's x is [SP+56] - ((d>>3) + 6); for d=48 this is [SP+56] - 12.
        c.V0 = (c.V0 >> 3) & 0xFFFFFFFF;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 3, c.V0, temp_v1_7);
        temp_v0_2 = c.V0;
        c.V0 = c.V0 + 6;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 6, c.V0, temp_v0_2);
        temp_v1_8 = c.V1;
        temp_v0_3 = c.V0;
        c.V1 = temp_v1_8 - temp_v0_3;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, temp_v1_8, temp_v0_3);
        psm.WriteU16(c.SP + 20, (ushort)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 20, c.V1);
        c.V0 = psm.ReadU16(c.S0 + 84);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 84, c.V0);
        temp_v1_5 = c.V0;
        temp_v0_4 = c.V0;
        {
            // This time d itself is squared, with no offset of 16.
            var r = (long)((int)temp_v1_5) * (long)((int)temp_v0_4);
            c.LO = (uint)r;
            c.HI = (uint)((ulong)r >> 32);
        }
        if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 2, c.HI, c.LO, temp_v1_5, temp_v0_4, true);
        c.V0 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
        // This uses the same round-toward-zero adjustment as before, and A0 = SP+16 is set on both
        // paths.
        if ((int)c.V0 >= 0) {
            c.A0 = c.SP + 0x10;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, c.SP);
        } else {
            c.A0 = c.SP + 0x10;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, c.SP);
            temp_v0_5 = c.V0;
            c.V0 = c.V0 + 0xF;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 15, c.V0, temp_v0_5);
        }
        c.A1 = c.S2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
        c.A2 = 0x10;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        temp_v0_6 = c.V0;
        c.V0 = (uint)((int)c.V0 >> 4);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 4, c.V0, temp_v0_6);
        c.V1 = psm.ReadU16(c.SP + 60);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 60, c.V1);
        temp_v0_7 = c.V0;
        // The third sprite's y is [SP+60] + (d²/16) - 8; for d=48, 2304/16 = 144, which gives
        // [SP+60] + 136.
        c.V0 = c.V0 - 8;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0xFFF8), c.V0, temp_v0_7);
        psm.WriteU16(c.SP + 24, (ushort)c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 24, c.S1);
        psm.WriteU16(c.SP + 26, (ushort)c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 26, c.S1);
        temp_v1_5 = c.V1;
        temp_v0_8 = c.V0;
        c.V1 = temp_v1_5 + temp_v0_8;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, temp_v1_5, temp_v0_8);
        psm.WriteU16(c.SP + 22, (ushort)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22, c.V1);
        c.RA = 0x80102D20; // Pseudo Branch
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.GsSortFastSprite(c, psm);
        c.V0 = psm.ReadU16(c.S0 + 84);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 84, c.V0);
        c.V1 = psm.ReadU16(c.SP + 56);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 56, c.V1);
        temp_v1_5 = c.V0;
        c.V0 = (c.V0 >> 3) & 0xFFFFFFFF;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 3, c.V0, temp_v1_5);
        temp_v0_2 = c.V0;
        // The fourth sprite's x uses the same formula as the second: [SP+56] + (d>>3) - 6.
        c.V0 = c.V0 - 6;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0xFFFA), c.V0, temp_v0_2);
        temp_v1_5 = c.V1;
        temp_v0_3 = c.V0;
        c.V1 = temp_v1_5 + temp_v0_3;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, temp_v1_5, temp_v0_3);
        psm.WriteU16(c.SP + 20, (ushort)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 20, c.V1);
        c.V1 = psm.ReadU16(c.S0 + 84);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 84, c.V1);
        temp_v1_5 = c.V1;
        temp_v0_4 = c.V1;
        {
            // d is squared directly here as well, and the result is rounded toward zero below when
            // it is negative.
            var r = (long)((int)temp_v1_5) * (long)((int)temp_v0_4);
            c.LO = (uint)r;
            c.HI = (uint)((ulong)r >> 32);
        }
        if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 3, c.HI, c.LO, temp_v1_5, temp_v0_4, true);
        c.V0 = psm.ReadU16(c.SP + 60);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 60, c.V0);
        c.A3 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(7, c.A3, c.LO);
        if ((int)c.A3 >= 0) {
            temp_v0_6 = c.V0;
            // T0 = [SP+60] - 8 on both paths.
            c.T0 = c.V0 - 8;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 2, unchecked((short)0xFFF8), c.T0, temp_v0_6);
        } else {
            temp_v0_7 = c.V0;
            c.T0 = c.V0 - 8;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 2, unchecked((short)0xFFF8), c.T0, temp_v0_7);
            temp_a3 = c.A3;
            c.A3 = (c.A3 + 0xF) & 0xFFFFFFFF;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, unchecked((short)0xF), c.A3, temp_a3);
        }
        c.A0 = c.SP + 0x10;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, c.SP);
        c.A1 = c.S2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
        c.A2 = 0x10;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        temp_a3_2 = c.A3;
        // The fourth sprite's y is T0 + (d²/16) + (d>>3); for d=48 this is [SP+60] - 8 + 144 + 6,
        // which is [SP+60] + 142.
        c.V0 = (uint)((int)c.A3 >> 4);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 7, 4, c.V0, temp_a3_2);
        temp_t0 = c.T0;
        temp_v0_8 = c.V0;
        c.V0 = temp_t0 + temp_v0_8;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 8, 2, c.V0, temp_t0, temp_v0_8);
        temp_v1_5 = c.V1;
        c.V1 = (c.V1 >> 3) & 0xFFFFFFFF;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 3, c.V1, temp_v1_5);
        temp_t0_2 = c.V0;
        temp_v1_6 = c.V1;
        c.V0 = temp_t0_2 + temp_v1_6;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, temp_t0_2, temp_v1_6);
        psm.WriteU16(c.SP + 22, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22, c.V0);
        psm.WriteU16(c.SP + 24, (ushort)c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 24, c.S1);
        psm.WriteU16(c.SP + 26, (ushort)c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 26, c.S1);
        c.RA = 0x80102D84; // Pseudo Branch
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.GsSortFastSprite(c, psm);
        // The saved registers are reloaded through SP before SP is moved, so the frame has to be
        // released after these loads and not before.
        c.RA = psm.ReadU32(c.SP + 0x4C);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 76, c.RA);
        c.S2 = psm.ReadU32(c.SP + 0x48);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 72, c.S2);
        c.S1 = psm.ReadU32(c.SP + 0x44);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 68, c.S1);
        c.S0 = psm.ReadU32(c.SP + 0x40);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 64, c.S0);
        c.SP = c.SP + 0x50;
        // The tracker is given c.SP - 80 as the old stack pointer, because SP has already been
        // updated.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 80, c.SP, c.SP - 80);
        return;
    }

}
