/*
 * Draws two fast sprites through GsSortFastSprite from one sprite record built on the stack at
 * SP+16, then calls func_80106AFC and func_80106CE8 with S1 and S0, and finally restores RA, S1
 * and S0 and pops an 80-byte frame. It expects SP to already point at that frame, with screen
 * coordinates at SP+56 and SP+60 and an object pointer in S0 whose halfword at offset 86 drives
 * both sprites' texture offsets. The record is rewritten in place between the two sorts, so fields
 * the second sprite does not set keep the first sprite's values. Every register step is mirrored
 * into the Pgxp tracker when CpuTracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using static RecompOne.Runtime.Pgxp.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;
using RecompOne.Runtime.Memory;
using static Recompiled.CastlevaniaChronicles_main;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage3 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80107218_stage3(CpuContext c, IMemory m){
        PSMemory p = (PSMemory)m;
        c.V0 = p.ReadU32(c.SP + 56);
        if (CpuTracking) Lw(2, c.SP + 56, c.V0);
        var t0_old = c.V0;
        // Signed compare of the whole word at SP+56: values below 128, negatives included, select
        // the -10 branch.
        c.V0 = (int)c.V0 < 128 ? 1U : 0;
        if (CpuTracking) Slti(2, 2, 128, c.V0, t0_old);
        if (c.V0 != 0) {
            // Both branches load -10; only the else branch then overwrites it with 10, so the
            // stored halfword is -10 or +10 depending on the side of 128.
            c.V0 = 0xFFFFFFF6;
            if (CpuTracking) Const(2, c.V0);
        } else {
            c.V0 = 0xFFFFFFF6;
            if (CpuTracking) Const(2, c.V0);
            c.V0 = 0x0000000A;
            if (CpuTracking) Const(2, c.V0);
        }
        p.WriteU16(c.SP + 40, (ushort)(uint)(c.V0));
        if (CpuTracking) Sh(2, c.SP + 40, c.V0);
        c.V0 = 0x000001C0;
        if (CpuTracking) Const(2, c.V0);
        p.WriteU16(c.SP + 32, (ushort)(uint)(c.V0));
        if (CpuTracking) Sh(2, c.SP + 32, c.V0);
        c.V0 = 0x000001C1;
        if (CpuTracking) Const(2, c.V0);
        p.WriteU16(c.SP + 34, (ushort)(uint)(c.V0));
        if (CpuTracking) Sh(2, c.SP + 34, c.V0);
        c.V0 = 0x000000E0;
        if (CpuTracking) Const(2, c.V0);
        var t1_old = c.SP;
        // A0 points at the record's base for the coming GsSortFastSprite call; the stores below
        // fill fields at offsets relative to SP+16.
        c.A0 = c.SP + 16;
        if (CpuTracking) Addi(4, 29, 16, c.A0, t1_old);
        p.WriteU8(c.SP + 30, (byte)(uint)(c.V0));
        if (CpuTracking) InvalidateMem(c.SP + 30, c.V0);
        c.A3 = p.ReadU16(c.S0 + 86);
        if (CpuTracking) Lh(7, c.S0 + 86, c.A3);
        // 0xAAAAAAAB is the unsigned reciprocal multiplier for division by 3: the high word
        // shifted right by one more bit is floor(x / 3).
        c.V0 = 0xAAAA0000;
        if (CpuTracking) Lui(2, c.V0);
        var t2_old = c.V0;
        c.V0 = c.V0 | 0x0000AAAB;
        if (CpuTracking) Ori(2, 2, 0xAAAB, c.V0, t2_old);
        var t3_old = c.A3;
        // The counter is divided by 4 first, so the frame chosen below advances once every four
        // counts.
        c.A3 = c.A3 >> 2;
        if (CpuTracking) Srl(7, 7, 2, c.A3, t3_old);
        ulong dm_result_0 = (ulong)(uint)(c.A3) * (ulong)(uint)(c.V0);
        c.LO = (uint)(dm_result_0);
        c.HI = (uint)(dm_result_0 >> 32);
        if (CpuTracking) Mult(7, 2, c.HI, c.LO, c.A3, c.V0, false);
        c.A1 = c.S1;
        if (CpuTracking) Move(5, 17, c.A1);
        c.A2 = 0x0000000D;
        if (CpuTracking) Const(6, c.A2);
        c.V1 = p.ReadU16(c.SP + 60);
        if (CpuTracking) Lh(3, c.SP + 60, c.V1);
        c.V0 = 0x00000010;
        if (CpuTracking) Const(2, c.V0);
        p.WriteU16(c.SP + 24, (ushort)(uint)(c.V0));
        if (CpuTracking) Sh(2, c.SP + 24, c.V0);
        p.WriteU16(c.SP + 26, (ushort)(uint)(c.V0));
        if (CpuTracking) Sh(2, c.SP + 26, c.V0);
        c.V0 = p.ReadU16(c.SP + 56);
        if (CpuTracking) Lh(2, c.SP + 56, c.V0);
        var t4_old = c.V1;
        c.V1 = c.V1 - 8;
        if (CpuTracking) Addi(3, 3, -8, c.V1, t4_old);
        p.WriteU16(c.SP + 22, (ushort)(uint)(c.V1));
        if (CpuTracking) Sh(3, c.SP + 22, c.V1);
        var t5_old = c.V0;
        c.V0 = c.V0 - 8;
        if (CpuTracking) Addi(2, 2, -8, c.V0, t5_old);
        p.WriteU16(c.SP + 20, (ushort)(uint)(c.V0));
        if (CpuTracking) Sh(2, c.SP + 20, c.V0);
        // The high word from the multiply, shifted right by 1, gives the quotient q. The next
        // steps compute q*3 as (q<<1)+q, and subtracting it leaves (counter>>2) mod 3.
        c.T0 = c.HI;
        if (CpuTracking) Mfhi(8, c.T0, c.HI);
        var t6_old = c.T0;
        c.V1 = c.T0 >> 1;
        if (CpuTracking) Srl(3, 8, 1, c.V1, t6_old);
        var t7_old = c.V1;
        c.V0 = c.V1 << 1;
        if (CpuTracking) Sll(2, 3, 1, c.V0, t7_old);
        var t8_old = c.V0;
        var t9_old = c.V1;
        c.V0 = t8_old + t9_old;
        if (CpuTracking) Add(2, 2, 3, c.V0, t8_old, t9_old);
        var t10_old = c.A3;
        var t11_old = c.V0;
        c.A3 = t10_old - t11_old;
        if (CpuTracking) Sub(7, 7, 2, c.A3, t10_old, t11_old);
        var t12_old = c.A3;
        c.A3 = c.A3 & 0x0000FFFF;
        if (CpuTracking) Andi(7, 7, 0xFFFF, c.A3, t12_old);
        var t13_old = c.A3;
        // The remainder 0, 1 or 2 becomes 16*r - 112, and the byte store keeps its low 8 bits:
        // 0x90, 0xA0 or 0xB0. Example: counter 20 gives 20>>2 = 5, 5 mod 3 = 2, 32 - 112 = -80,
        // stored as 0xB0.
        c.A3 = c.A3 << 4;
        if (CpuTracking) Sll(7, 7, 4, c.A3, t13_old);
        var t14_old = c.A3;
        c.A3 = c.A3 - 112;
        if (CpuTracking) Addi(7, 7, -112, c.A3, t14_old);
        p.WriteU8(c.SP + 31, (byte)(uint)(c.A3));
        if (CpuTracking) InvalidateMem(c.SP + 31, c.A3);
        // RA receives the address the original jal would have saved, so code reading RA sees the
        // same value.
        c.RA = 0x801072B8;
        if (CpuTracking) Const(31, c.RA);
        // The first sort uses A1 = S1 and A2 = 13, with a 16x16 size and a position 8 to the left
        // of SP+56 and 8 above SP+60.
        GsSortFastSprite(c, m);
        c.V0 = p.ReadU32(c.SP + 56);
        if (CpuTracking) Lw(2, c.SP + 56, c.V0);
        var t15_old = c.V0;
        c.V0 = (int)c.V0 < 128 ? 1U : 0;
        if (CpuTracking) Slti(2, 2, 128, c.V0, t15_old);
        // The same test on SP+56 as before, this time choosing -8 or +8 for the halfword at SP+40.
        if (c.V0 != 0) {
            c.V0 = 0xFFFFFFF8;
            if (CpuTracking) Const(2, c.V0);
        } else {
            c.V0 = 0xFFFFFFF8;
            if (CpuTracking) Const(2, c.V0);
            c.V0 = 0x00000008;
            if (CpuTracking) Const(2, c.V0);
        }
        p.WriteU16(c.SP + 40, (ushort)(uint)(c.V0));
        if (CpuTracking) Sh(2, c.SP + 40, c.V0);
        c.V1 = p.ReadU16(c.S0 + 86);
        if (CpuTracking) Lh(3, c.S0 + 86, c.V1);
        var t16_old = c.V1;
        c.V0 = c.V1 - 32;
        if (CpuTracking) Addi(2, 3, -32, c.V0, t16_old);
        // If the counter is at least 32 the offset is counter-32; otherwise it is counter-25.
        // Example: counter 10 gives -15.
        if ((int)c.V0 >= 0) {
            var t17_old = c.SP;
            c.A0 = c.SP + 16;
            if (CpuTracking) Addi(4, 29, 16, c.A0, t17_old);
        } else {
        var t18_old = c.SP;
            c.A0 = c.SP + 16;
            if (CpuTracking) Addi(4, 29, 16, c.A0, t18_old);
            var t19_old = c.V1;
            c.V0 = c.V1 - 25;
            if (CpuTracking) Addi(2, 3, -25, c.V0, t19_old);
        }
        c.A1 = c.S1;
        if (CpuTracking) Move(5, 17, c.A1);
        c.A2 = 0x0000000D;
        if (CpuTracking) Const(6, c.A2);
        var t20_old = c.V0;
        // Shifting by 2 and masking with 0x60 keeps bits 3 and 4 of the adjusted counter, so the
        // byte cycles through 0, 32, 64 and 96, changing every 8 counts. Example: -15 becomes -60
        // = 0xC4 after the shift, and 0xC4 & 0x60 = 0x40.
        c.V0 = c.V0 << 2;
        if (CpuTracking) Sll(2, 2, 2, c.V0, t20_old);
        var t21_old = c.V0;
        c.V0 = c.V0 & 0x00000060;
        if (CpuTracking) Andi(2, 2, 0x60, c.V0, t21_old);
        p.WriteU8(c.SP + 30, (byte)(uint)(c.V0));
        if (CpuTracking) InvalidateMem(c.SP + 30, c.V0);
        c.V0 = 0x000000A0;
        if (CpuTracking) Const(2, c.V0);
        p.WriteU8(c.SP + 31, (byte)(uint)(c.V0));
        if (CpuTracking) InvalidateMem(c.SP + 31, c.V0);
        c.V0 = 0x00000020;
        if (CpuTracking) Const(2, c.V0);
        // The second sprite is 32x32 and is placed 16 left of the SP+56 coordinate and 12 above
        // the SP+60 one.
        p.WriteU16(c.SP + 24, (ushort)(uint)(c.V0));
        if (CpuTracking) Sh(2, c.SP + 24, c.V0);
        p.WriteU16(c.SP + 26, (ushort)(uint)(c.V0));
        if (CpuTracking) Sh(2, c.SP + 26, c.V0);
        c.V0 = p.ReadU16(c.SP + 56);
        if (CpuTracking) Lh(2, c.SP + 56, c.V0);
        c.V1 = p.ReadU16(c.SP + 60);
        if (CpuTracking) Lh(3, c.SP + 60, c.V1);
        var t22_old = c.V0;
        c.V0 = c.V0 - 16;
        if (CpuTracking) Addi(2, 2, -16, c.V0, t22_old);
        var t23_old = c.V1;
        c.V1 = c.V1 - 12;
        if (CpuTracking) Addi(3, 3, -12, c.V1, t23_old);
        p.WriteU16(c.SP + 20, (ushort)(uint)(c.V0));
        if (CpuTracking) Sh(2, c.SP + 20, c.V0);
        p.WriteU16(c.SP + 22, (ushort)(uint)(c.V1));
        if (CpuTracking) Sh(3, c.SP + 22, c.V1);
        c.RA = 0x80107330;
        if (CpuTracking) Const(31, c.RA);
        GsSortFastSprite(c, m);
        // Both follow-up calls take the S1 value as A0 and the object in S0 as A1. They run after
        // both sorts, so the sprites are queued first.
        c.A0 = c.S1;
        if (CpuTracking) Move(4, 17, c.A0);
        c.A1 = c.S0;
        if (CpuTracking) Move(5, 16, c.A1);
        c.RA = 0x8010733C;
        if (CpuTracking) Const(31, c.RA);
        func_80106AFC(c, m);
        c.A0 = c.S1;
        if (CpuTracking) Move(4, 17, c.A0);
        c.A1 = c.S0;
        if (CpuTracking) Move(5, 16, c.A1);
        c.RA = 0x80107348;
        if (CpuTracking) Const(31, c.RA);
        func_80106CE8(c, m);
        // The epilogue reloads the saved RA, S1 and S0 from the top of the frame before releasing
        // it; callers rely on S0 and S1 being restored.
        c.RA = p.ReadU32(c.SP + 72);
        if (CpuTracking) Lw(31, c.SP + 72, c.RA);
        c.S1 = p.ReadU32(c.SP + 68);
        if (CpuTracking) Lw(17, c.SP + 68, c.S1);
        c.S0 = p.ReadU32(c.SP + 64);
        if (CpuTracking) Lw(16, c.SP + 64, c.S0);
        var t24_old = c.SP;
        c.SP = c.SP + 80;
        if (CpuTracking) Addi(29, 29, 80, c.SP, t24_old);
    }
}
