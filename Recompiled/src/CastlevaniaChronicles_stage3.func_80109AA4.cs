/*
 * Draws a vertical strip of five sprites through GsSortFastSprite: first a piece 32 wide and 16
 * tall, then four 32x32 pieces stacked directly below it. One sprite record is built in the stack
 * frame at SP+16, and each sort call reuses it with only a few halfwords changed. The base
 * position comes from func_80028638, which gets two words from the structure in A1 (offsets 88 and
 * 92) plus the addresses SP+56 and SP+60; the halfwords at those addresses are read back
 * afterwards. The incoming A0 is kept in S3 and passed as the second argument of every sort call,
 * with 17 as the third.
 */
using Recompiled;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Numerics;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage3
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80109AA4(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        uint t = 0;
        t = c.SP;
        c.SP = c.SP - 88;
        // Each PGXP call only mirrors the operation just before it into the precision tracker, and
        // only when CpuTracking is on.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-88, c.SP, t);
        mem.WriteU32(c.SP + 76, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 76, c.S3);
        c.S3 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 4, c.S3);
        // The word built here (8388608 with 64 ORed in) becomes the first word of the record at
        // SP+16 and stays the same for all five sprites.
        c.V0 = 8388608;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint or_register = c.V0;
        c.V0 = (c.V0 | 64);
        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 64, c.V0, or_register);
        uint addu = c.SP;
        c.A2 = c.SP + 56;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)56, c.A2, addu);
        mem.WriteU32(c.SP + 68, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 68, c.S1);
        // Loop state in callee-saved registers: S1 counts loop sprites from 0, S0 is the vertical
        // offset starting at 16, S2 holds 32 for the loop sizes and S4 holds 128 for byte SP+31.
        c.S1 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
        mem.WriteU32(c.SP + 80, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 80, c.S4);
        c.S4 = 128;
        if (Pgxp.CpuTracking) PgxpCpu.Const(20, c.S4);
        mem.WriteU32(c.SP + 72, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 72, c.S2);
        c.S2 = 32;
        if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
        mem.WriteU32(c.SP + 64, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 64, c.S0);
        c.S0 = 16;
        if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
        mem.WriteU32(c.SP + 16, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
        c.V0 = 23;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU32(c.SP + 84, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 84, c.RA);
        // Halfword 23 at SP+28, zeros at SP+40 and SP+42, and later 448 and 450 at SP+32 and SP+34
        // are written once and shared by every sprite.
        mem.WriteU16(c.SP + 28, (ushort)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 28, c.V0);
        mem.WriteU16(c.SP + 42, (ushort)(0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 42, 0);
        mem.WriteU16(c.SP + 40, (ushort)(0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 40, 0);
        // A1 is read at offsets 88 and 92 before it is overwritten, because both loads use the
        // incoming pointer.
        c.A0 = mem.ReadU32((c.A1 + 88));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A1 + 88, c.A0);
        uint address = c.A1 + 92;
        c.A1 = mem.ReadU32(address);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, address, c.A1);
        uint addu_0 = c.SP;
        c.A3 = c.SP + 60;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, (short)60, c.A3, addu_0);
        c.RA = 2148571908;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80028638(c, m);
        uint addu_1 = c.SP;
        uint u0 = c.S0;
        // S0 is still 16 here, so A0 = SP+16, the address of the record.
        c.A0 = (addu_1 + u0);
        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 29, 16, c.A0, addu_1, u0);
        c.A1 = c.S3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
        c.V0 = 112;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // The first sprite differs from the loop ones: byte SP+31 is 112 instead of 128, and the
        // size halfwords are 32 and 16 instead of 32 and 32.
        mem.WriteU8((c.SP + 31), (byte)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
        c.V0 = 448;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU16(c.SP + 32, (ushort)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32, c.V0);
        c.V0 = 450;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU16(c.SP + 34, (ushort)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34, c.V0);
        c.V0 = c.S2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 18, c.V0);
        mem.WriteU16(c.SP + 24, (ushort)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24, c.V0);
        c.V0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
        mem.WriteU16(c.SP + 26, (ushort)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26, c.V0);
        c.V0 = mem.ReadU16((c.SP + 56));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 56, c.V0);
        c.V1 = mem.ReadU16((c.SP + 60));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 60, c.V1);
        c.A2 = 17;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        mem.WriteU8((c.SP + 30), (byte)(0));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, 0);
        // The first sprite sits at (base x - 16, base y); for example, base (100, 50) gives (84,
        // 50).
        uint subu = c.V0;
        c.V0 = (c.V0 - 16);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-16, c.V0, subu);
        mem.WriteU16(c.SP + 20, (ushort)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20, c.V0);
        mem.WriteU16(c.SP + 22, (ushort)(c.V1));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22, c.V1);
        c.RA = 2148571988;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
        // Four passes with S0 = 16, 48, 80, 112. Because the first sprite is 16 tall and each loop
        // sprite is 32 tall, the pieces cover base y+0 to y+144 with no gaps.
        while (true)
        {
            // Once per pass, the runtime's interrupt handling gets a chance to run before the next
            // sort call.
            Interrupts.Poll(c, m);
            uint addu_2 = c.SP;
            // The arguments are rebuilt every pass because A0 to A2 are not kept across the
            // GsSortFastSprite call.
            c.A0 = c.SP + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, addu_2);
            c.A1 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
            c.A2 = 17;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.V0 = mem.ReadU16((c.SP + 56));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 56, c.V0);
            c.V1 = mem.ReadU16((c.SP + 60));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 60, c.V1);
            uint addiu = c.S1;
            c.S1 = (c.S1 + 1);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)1, c.S1, addiu);
            mem.WriteU8((c.SP + 30), (byte)(0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, 0);
            // From here on, only the vertical position changes between passes; the byte values and
            // the 32x32 size are written the same way each time.
            mem.WriteU8((c.SP + 31), (byte)(c.S4));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.S4);
            mem.WriteU16(c.SP + 24, (ushort)(c.S2));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(18, c.SP + 24, c.S2);
            mem.WriteU16(c.SP + 26, (ushort)(c.S2));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(18, c.SP + 26, c.S2);
            uint subu_0 = c.V0;
            c.V0 = (c.V0 - 16);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-16, c.V0, subu_0);
            uint addu_3 = c.V1;
            uint u0_0 = c.S0;
            // The vertical position is base y + S0, and x is again base x - 16.
            c.V1 = (addu_3 + u0_0);
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 16, c.V1, addu_3, u0_0);
            mem.WriteU16(c.SP + 20, (ushort)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20, c.V0);
            mem.WriteU16(c.SP + 22, (ushort)(c.V1));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22, c.V1);
            c.RA = 2148572048;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            // S1 is incremented before the sort call, so the check after the fourth call (S1 = 4)
            // ends the loop. S0 advances only when another pass follows.
            uint slti = c.S1;
            c.V0 = ((int)(c.S1) < 4 ? 1u : 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, (short)4, c.V0, slti);
            if (c.V0 == 0)
            {
                break;
            }
            uint addiu_0 = c.S0;
            c.S0 = (c.S0 + 32);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)32, c.S0, addiu_0);
        }
        uint addiu_1 = c.S0;
        // This leaves S0 at 144, but S0 is reloaded from the frame just below, so the value is not
        // used.
        c.S0 = (c.S0 + 32);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)32, c.S0, addiu_1);
        // The saved registers are restored from the same slots used at entry, and then the 88-byte
        // frame is released.
        c.RA = mem.ReadU32((c.SP + 84));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 84, c.RA);
        c.S4 = mem.ReadU32((c.SP + 80));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 80, c.S4);
        c.S3 = mem.ReadU32((c.SP + 76));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 76, c.S3);
        c.S2 = mem.ReadU32((c.SP + 72));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 72, c.S2);
        c.S1 = mem.ReadU32((c.SP + 68));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 68, c.S1);
        c.S0 = mem.ReadU32((c.SP + 64));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 64, c.S0);
        uint addiu_2 = c.SP;
        c.SP = (c.SP + 88);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)88, c.SP, addiu_2);
        return;
    }
}
