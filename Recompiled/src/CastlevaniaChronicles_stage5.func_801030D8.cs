/*
 * Builds one sprite record in this function's stack frame at SP+16 and submits it many times to
 * GsSortFastSprite and GsSortFlipSprite, changing its position, size, byte pair at +30/+31 and
 * leading word between calls. Its inputs are the record at S2 (a signed halfword at +114 and flag
 * bytes at +5 and +10), the halfwords at SP+56 and SP+60 used as x and y bases, and the word at
 * SP+104 passed as the second argument to every sort call. It draws one sprite, calls
 * func_80028638, draws up to eight clipped tiles, then an optional row of up to eight tiles, and
 * ends with two flip sprites. Counters live in S0–S7 and FP because those registers survive the
 * calls.
 */
namespace Recompiled;

using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;
using static RecompOne.Runtime.Pgxp.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;

public static partial class CastlevaniaChronicles_stage5
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801030D8_stage5(CpuContext c, IMemory m)
    {
        // The cast gives typed halfword, byte and word access to the stack and the S2 record,
        // while callees still receive the plain IMemory m.
        PSMemory pms = (PSMemory)m;
        // Fixed record fields: halfword +28 = 25, +32 = 48, +34 = 480, +40 and +42 = 0. Each `if
        // (CpuTracking)` line mirrors the operation just done into the Pgxp tracker, naming
        // registers by MIPS number (2 = V0, 3 = V1, 29 = SP, 30 = FP, 31 = RA).
        c.V0 = 25;
        if (CpuTracking) Const(2, c.V0);
        c.V1 = 48;
        if (CpuTracking) Const(3, c.V1);
        pms.WriteU16(c.SP + 28, (ushort)c.V0);
        if (CpuTracking) Sh(+2, c.SP + 28, c.V0);
        c.V0 = 480;
        if (CpuTracking) Const(2, c.V0);
        pms.WriteU16(c.SP + 32, (ushort)c.V1);
        if (CpuTracking) Sh(+3, c.SP + 32, c.V1);
        pms.WriteU16(c.SP + 34, (ushort)c.V0);
        if (CpuTracking) Sh(+2, c.SP + 34, c.V0);
        pms.WriteU16(c.SP + 42, (ushort)0);
        if (CpuTracking) Sh(+0, c.SP + 42, 0);
        pms.WriteU16(c.SP + 40, (ushort)0);
        if (CpuTracking) Sh(+0, c.SP + 40, 0);
        // The halfword is sign-extended, so negative values take the else branch below.
        c.V0 = (uint)(short)pms.ReadU16(c.S2 + 114);
        if (CpuTracking) Lh(+2, c.S2 + 114, c.V0);
        // Signed divide by 16 that rounds toward zero: negatives get +15 before the arithmetic
        // shift, so the first shift in the else branch is overwritten. Example: -20 gives
        // (-20+15)>>4 = -1, while -20>>4 alone would be -2.
        if ((int)c.V0 >= 0)
        {
            var _old0 = c.V0; c.V1 = (uint)((int)c.V0 >> 4);
            if (CpuTracking) Sra(+3, +2 , +4, c.V1, _old0);
        }
        else
        {
            var _old1 = c.V0; c.V1 = (uint)((int)c.V0 >> 4);
            if (CpuTracking) Sra(+3, +2 , +4, c.V1, _old1);
            var _old2 = c.V0; c.V0 = c.V0 + 15;
            if (CpuTracking) Addi(+2, +2 , +15, c.V0, _old2);
            var _old3 = c.V0; c.V1 = (uint)((int)c.V0 >> 4);
            if (CpuTracking) Sra(+3, +2 , +4, c.V1, _old3);
        }
        // Computes V1 minus (V1/4)*4 with truncating division, a remainder carrying the dividend's
        // sign; the +3 does the rounding for negatives. Example: V1 = -6 gives (-3>>2)<<2 = -4, so
        // remainder -2.
        if ((int)c.V1 >= 0)
        {
            c.V0 = c.V1;
            if (CpuTracking) Move(+2, +3 , c.V0);
        }
        else
        {
            c.V0 = c.V1;
            if (CpuTracking) Move(+2, +3 , c.V0);
            var _old4 = c.V1; c.V0 = c.V1 + 3;
            if (CpuTracking) Addi(+2, +3 , +3, c.V0, _old4);
        }
        var _old5 = c.V0; c.V0 = (uint)((int)c.V0 >> 2);
        if (CpuTracking) Sra(+2, +2 , +2, c.V0, _old5);
        var _old6 = c.V0; c.V0 = c.V0 << 2;
        if (CpuTracking) Sll(+2, +2 , +2, c.V0, _old6);
        var _old7 = c.V1; var _old8 = c.V0; c.V0 = _old7 - _old8;
        if (CpuTracking) Sub(+2, +3 , +2, c.V0, _old7, _old8);
        // Shifting left then right by 16 sign-extends the remainder to a halfword.
        var _old9 = c.V0; c.V0 = c.V0 << 16;
        if (CpuTracking) Sll(+2, +2 , 16, c.V0, _old9);
        var _old10 = c.V0; c.V0 = (uint)((int)c.V0 >> 16);
        if (CpuTracking) Sra(+2, +2 , 16, c.V0, _old10);
        // Byte +30 becomes (3 - remainder)*16 + 96. Example: halfword 100 gives 100/16 = 6, 6 rem
        // 4 = 2, (3-2)*16+96 = 112; remainders 0..3 give 144, 128, 112, 96.
        c.V1 = 3;
        if (CpuTracking) Const(3, c.V1);
        var _old11 = c.V1; var _old12 = c.V0; c.V1 = _old11 - _old12;
        if (CpuTracking) Sub(+3, +3 , +2, c.V1, _old11, _old12);
        var _old13 = c.V1; c.V1 = c.V1 << 4;
        if (CpuTracking) Sll(+3, +3 , 4, c.V1, _old13);
        var _old14 = c.V1; c.V1 = c.V1 + 96;
        if (CpuTracking) Addi(+3, +3 , +96, c.V1, _old14);
        pms.WriteU8(c.SP + 30, (byte)c.V1);
        if (CpuTracking) InvalidateMem(c.SP + 30, c.V1);
        pms.WriteU8(c.SP + 31, (byte)0);
        if (CpuTracking) InvalidateMem(c.SP + 31, 0);
        // Bit 0 of the byte at S2+10 selects how S4 and FP are derived.
        c.V1 = pms.ReadU8(c.S2 + 10);
        if (CpuTracking) Invalidate(+3);
        var _old15 = c.V1; c.V0 = c.V1 & 1;
        if (CpuTracking) Andi(+2, +3 , 1, c.V0, _old15);
        if (c.V0 != 0)
        {
            // Bit 0 set: S4 = trunc((bit 7 value - (halfword - 256)) / 8) and FP = -16 (4294967280
            // as uint). Example: halfword 100 with bit 7 clear gives 0 + 156 = 156, S4 = 19; with
            // bit 7 set, 284 gives S4 = 35.
            var _old16 = c.V1; c.V1 = c.V1 & 128;
            if (CpuTracking) Andi(+3, +3 , 128, c.V1, _old16);
            c.V0 = (uint)(short)pms.ReadU16(c.S2 + 114);
            if (CpuTracking) Lh(+2, c.S2 + 114, c.V0);
            var _old17 = c.V0; c.V0 = c.V0 - 256;
            if (CpuTracking) Addi(+2, +2 , -256, c.V0, _old17);
            var _old18 = c.V1; var _old19 = c.V0; c.V1 = _old18 - _old19;
            if (CpuTracking) Sub(+3, +3 , +2, c.V1, _old18, _old19);
            if ((int)c.V1 >= 0)
            {
                c.FP = 4294967280;
                if (CpuTracking) Const(30, c.FP);
            }
            else
            {
                c.FP = 4294967280;
                if (CpuTracking) Const(30, c.FP);
                var _old20 = c.V1; c.V1 = c.V1 + 7;
                if (CpuTracking) Addi(+3, +3 , +7, c.V1, _old20);
            }
            var _old21 = c.V1; c.S4 = (uint)((int)c.V1 >> 3);
            if (CpuTracking) Sra(+20, +3 , 3, c.S4, _old21);
        }
        else
        {
            // Bit 0 clear: S4 = trunc(halfword / 8) with the +7 fix for negatives, and FP = 16.
            // Example: halfword 100 gives S4 = 12.
            var _old22 = c.V1; c.V1 = c.V1 & 128;
            if (CpuTracking) Andi(+3, +3 , 128, c.V1, _old22);
            c.V0 = (uint)(short)pms.ReadU16(c.S2 + 114);
            if (CpuTracking) Lh(+2, c.S2 + 114, c.V0);
            if ((int)c.V0 >= 0)
            {
                c.FP = 16;
                if (CpuTracking) Const(30, c.FP);
            }
            else
            {
                c.FP = 16;
                if (CpuTracking) Const(30, c.FP);
                var _old23 = c.V0; c.V0 = c.V0 + 7;
                if (CpuTracking) Addi(+2, +2 , +7, c.V0, _old23);
            }
            var _old24 = c.V0; c.S4 = (uint)((int)c.V0 >> 3);
            if (CpuTracking) Sra(+20, +2 , 3, c.S4, _old24);
        }
        // First-draw setup: A0 points at the record and A2 = 15. S5 = FP - 8 is the x offset (8
        // when FP is 16, -24 when FP is -16), S7 = 16 is the tile size, and S3 = -88 (4294967208)
        // is the first loop's starting y offset.
        var _old25 = c.SP; c.A0 = c.SP + 16;
        if (CpuTracking) Addi(+4, +29 , +16, c.A0, _old25);
        c.A2 = 15;
        if (CpuTracking) Const(6, c.A2);
        c.S0 = 0;
        if (CpuTracking) Move(+16, +0 , c.S0);
        var _old26 = c.FP; c.V0 = c.FP - 8;
        if (CpuTracking) Addi(+2, +30 , -8, c.V0, _old26);
        c.S5 = c.V0;
        if (CpuTracking) Move(+21, +2 , c.S5);
        c.S7 = 16;
        if (CpuTracking) Const(23, c.S7);
        c.S3 = 4294967208;
        if (CpuTracking) Const(19, c.S3);
        // SP+104 is the first word above this frame, since the epilogue adds 104 to SP.
        c.A1 = pms.ReadU32(c.SP + 104);
        if (CpuTracking) Lw(+5, c.SP + 104, c.A1);
        c.A3 = pms.ReadU8(c.S2 + 10);
        if (CpuTracking) Invalidate(+7);
        c.V0 = c.S7;
        if (CpuTracking) Move(+2, +23 , c.V0);
        pms.WriteU16(c.SP + 24, (ushort)c.V0);
        if (CpuTracking) Sh(+2, c.SP + 24, c.V0);
        pms.WriteU16(c.SP + 26, (ushort)c.V0);
        if (CpuTracking) Sh(+2, c.SP + 26, c.V0);
        c.V0 = pms.ReadU16(c.SP + 56);
        if (CpuTracking) Lh(+2, c.SP + 56, c.V0);
        c.V1 = pms.ReadU16(c.SP + 60);
        if (CpuTracking) Lh(+3, c.SP + 60, c.V1);
        var _old27 = c.V0; var _old28 = c.S5; c.V0 = _old27 + _old28;
        if (CpuTracking) Add(+2, +2 , +21, c.V0, _old27, _old28);
        var _old29 = c.V1; c.V1 = c.V1 - 6;
        if (CpuTracking) Addi(+3, +3 , -6, c.V1, _old29);
        // Set-if-below-1 then shift by 6 makes S6 = 64 when bit 7 of S2+10 is clear and 0 when it
        // is set; A3 still holds that 0/1 flag at the call.
        var _old30 = c.A3; c.A3 = c.A3 & 128;
        if (CpuTracking) Andi(+7, +7 , 128, c.A3, _old30);
        var _old31 = c.A3; c.A3 = (uint)(c.A3 < 1 ? 1 : 0);
        if (CpuTracking) Sltiu(+7, +7 , 1, c.A3, _old31);
        var _old32 = c.A3; c.S6 = c.A3 << 6;
        if (CpuTracking) Sll(+22, +7 , 6, c.S6, _old32);
        // The first sprite goes at x = [SP+56] + S5, y = [SP+60] - 6, size 16x16.
        pms.WriteU16(c.SP + 20, (ushort)c.V0);
        if (CpuTracking) Sh(+2, c.SP + 20, c.V0);
        pms.WriteU16(c.SP + 22, (ushort)c.V1);
        if (CpuTracking) Sh(+3, c.SP + 22, c.V1);
        // RA receives this call site's return address before each call, as a MIPS jal would set
        // it.
        c.RA = 2148545008;
        if (CpuTracking) Const(31, c.RA);
        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
        // func_80028638 receives the words at S2+88 and S2+92 plus the addresses SP+56 and SP+60;
        // every later draw reads those two halfwords only after it returns. S1 = S4 + S6 is formed
        // here because S registers survive the call.
        var _old33 = c.SP; c.A2 = c.SP + 56;
        if (CpuTracking) Addi(+6, +29 , +56, c.A2, _old33);
        var _old34 = c.SP; c.A3 = c.SP + 60;
        if (CpuTracking) Addi(+7, +29 , +60, c.A3, _old34);
        c.A0 = pms.ReadU32(c.S2 + 88);
        if (CpuTracking) Lw(+4, c.S2 + 88, c.A0);
        c.A1 = pms.ReadU32(c.S2 + 92);
        if (CpuTracking) Lw(+5, c.S2 + 92, c.A1);
        var _old35 = c.S4; var _old36 = c.S6; c.S1 = _old35 + _old36;
        if (CpuTracking) Add(+17, +20 , +22, c.S1, _old35, _old36);
        c.RA = 2148545032;
        if (CpuTracking) Const(31, c.RA);
        CastlevaniaChronicles_main.func_80028638(c, m);
        // Fields for the first loop: halfword +32 = 48, +34 = 481, bytes +30/+31 = 96/80.
        c.V0 = 48;
        if (CpuTracking) Const(2, c.V0);
        pms.WriteU16(c.SP + 32, (ushort)c.V0);
        if (CpuTracking) Sh(+2, c.SP + 32, c.V0);
        c.V0 = 481;
        if (CpuTracking) Const(2, c.V0);
        pms.WriteU16(c.SP + 34, (ushort)c.V0);
        if (CpuTracking) Sh(+2, c.SP + 34, c.V0);
        c.V0 = 96;
        if (CpuTracking) Const(2, c.V0);
        pms.WriteU8(c.SP + 30, (byte)c.V0);
        if (CpuTracking) InvalidateMem(c.SP + 30, c.V0);
        c.V0 = 80;
        if (CpuTracking) Const(2, c.V0);
        pms.WriteU8(c.SP + 31, (byte)c.V0);
        if (CpuTracking) InvalidateMem(c.SP + 31, c.V0);
        // Eight iterations with S0 = 0..7, while S1 = S4+S6+16*S0 and S3 = -88+16*S0 advance
        // together. A tile's y is [SP+60] + S6 + S4 + S3, which equals [SP+60] + S1 - 88, so the
        // S1 < 81 test skips tiles whose offset would be below -7. Example: S4 = 12, S6 = 64 skips
        // S0 = 0 (S1 = 76) and draws S0 = 1 (S1 = 92) at offset +4.
        while (true)
        {
            // Interrupts.Poll runs once per tile, drawn or not.
            Interrupts.Poll(c, m);
            var _old37 = c.S1; c.V0 = (uint)((int)c.S1 < 81 ? 1 : 0);
            if (CpuTracking) Slti(+2, +17 , 81, c.V0, _old37);
            if (c.V0 != 0)
            {
                var _old38 = c.SP; c.A0 = c.SP + 16;
                if (CpuTracking) Addi(+4, +29 , +16, c.A0, _old38);
            }
            else
            {
                var _old39 = c.SP; c.A0 = c.SP + 16;
                if (CpuTracking) Addi(+4, +29 , +16, c.A0, _old39);
                // A and V registers may be changed by a MIPS callee, so A1, A2 and both base
                // halfwords are reloaded for every tile. A2 is 16 here, not 15 as in the first
                // draw.
                c.A1 = pms.ReadU32(c.SP + 104);
                if (CpuTracking) Lw(+5, c.SP + 104, c.A1);
                c.V1 = pms.ReadU16(c.SP + 56);
                if (CpuTracking) Lh(+3, c.SP + 56, c.V1);
                c.V0 = pms.ReadU16(c.SP + 60);
                if (CpuTracking) Lh(+2, c.SP + 60, c.V0);
                c.A2 = 16;
                if (CpuTracking) Const(6, c.A2);
                pms.WriteU16(c.SP + 24, (ushort)c.S7);
                if (CpuTracking) Sh(+23, c.SP + 24, c.S7);
                pms.WriteU16(c.SP + 26, (ushort)c.S7);
                if (CpuTracking) Sh(+23, c.SP + 26, c.S7);
                var _old40 = c.V1; var _old41 = c.S5; c.V1 = _old40 + _old41;
                if (CpuTracking) Add(+3, +3 , +21, c.V1, _old40, _old41);
                var _old42 = c.V0; var _old43 = c.S6; c.V0 = _old42 + _old43;
                if (CpuTracking) Add(+2, +2 , +22, c.V0, _old42, _old43);
                var _old44 = c.V0; var _old45 = c.S4; c.V0 = _old44 + _old45;
                if (CpuTracking) Add(+2, +2 , +20, c.V0, _old44, _old45);
                var _old46 = c.V0; var _old47 = c.S3; c.V0 = _old46 + _old47;
                if (CpuTracking) Add(+2, +2 , +19, c.V0, _old46, _old47);
                pms.WriteU16(c.SP + 20, (ushort)c.V1);
                if (CpuTracking) Sh(+3, c.SP + 20, c.V1);
                pms.WriteU16(c.SP + 22, (ushort)c.V0);
                if (CpuTracking) Sh(+2, c.SP + 22, c.V0);
                c.RA = 2148545128;
                if (CpuTracking) Const(31, c.RA);
                CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            }
            // S3 advances whether or not the tile was drawn, so it stays in step with S1.
            var _old48 = c.S3; c.S3 = c.S3 + 16;
            if (CpuTracking) Addi(+19, +19 , +16, c.S3, _old48);
            var _old49 = c.S0; c.S0 = c.S0 + 1;
            if (CpuTracking) Addi(+16, +16 , 1, c.S0, _old49);
            var _old50 = c.S0; c.V0 = (uint)((int)c.S0 < 8 ? 1 : 0);
            if (CpuTracking) Slti(+2, +16 , 8, c.V0, _old50);
            if (c.V0 == 0)
            {
                break;
            }
            var _old51 = c.S1; c.S1 = c.S1 + 16;
            if (CpuTracking) Addi(+17, +17 , +16, c.S1, _old51);
        }
        var _old52 = c.S1; c.S1 = c.S1 + 16;
        if (CpuTracking) Addi(+17, +17 , 16, c.S1, _old52);
        // Byte pair 96/64 for the optional row.
        c.V0 = 96;
        if (CpuTracking) Const(2, c.V0);
        pms.WriteU8(c.SP + 30, (byte)c.V0);
        if (CpuTracking) InvalidateMem(c.SP + 30, c.V0);
        c.V0 = 64;
        if (CpuTracking) Const(2, c.V0);
        pms.WriteU8(c.SP + 31, (byte)c.V0);
        if (CpuTracking) InvalidateMem(c.SP + 31, c.V0);
        // The middle row runs only when byte S2+5 is zero and bit 0 of S2+10 is clear; otherwise
        // S0 is just zeroed for the final loop. Inside it S2 is reused as the constant 16, and no
        // read through S2 follows.
        c.V0 = pms.ReadU8(c.S2 + 5);
        if (CpuTracking) Invalidate(+2);
        if (c.V0 != 0)
        {
            c.S0 = 0;
            if (CpuTracking) Move(+16, +0 , c.S0);
        }
        else
        {
            c.S0 = 0;
            if (CpuTracking) Move(+16, +0 , c.S0);
            c.V0 = pms.ReadU8(c.S2 + 10);
            if (CpuTracking) Invalidate(+2);
            var _old53 = c.V0; c.V0 = c.V0 & 1;
            if (CpuTracking) Andi(+2, +2 , 1, c.V0, _old53);
            if (c.V0 == 0)
            {
                var _old54 = c.FP; c.S3 = c.FP - 16;
                if (CpuTracking) Addi(+19, +30 , -16, c.S3, _old54);
                c.S0 = 0;
                if (CpuTracking) Move(+16, +0 , c.S0);
                // S3 = S4 - 12 and S1 = -S4 set the row's x offset and clipping counter.
                var _old55 = c.S4; c.S3 = c.S4 - 12;
                if (CpuTracking) Addi(+19, +20 , -12, c.S3, _old55);
                c.S2 = 16;
                if (CpuTracking) Const(18, c.S2);
                var _old56 = 0u; var _old57 = c.S4; c.S1 = _old56 - _old57;
                if (CpuTracking) Sub(+17, +0 , +20, c.S1, _old56, _old57);
                // Eight steps with S1 = -S4 + 16*S0. The unsigned test S1+3 < 63 accepts S1 from
                // -3 to 59 only, because negative sums wrap to large values. A drawn tile lands at
                // x = [SP+56] + 12 + S1, y = [SP+60] - 8. Example: S4 = 12 skips S0 = 0 (S1 = -12)
                // and draws S0 = 1 (S1 = 4) at x offset 16.
                while (true)
                {
                    Interrupts.Poll(c, m);
                    var _old58 = c.S1; c.V0 = c.S1 + 3;
                    if (CpuTracking) Addi(+2, +17 , +3, c.V0, _old58);
                    var _old59 = c.V0; c.V0 = (uint)(c.V0 < 63 ? 1 : 0);
                    if (CpuTracking) Sltiu(+2, +2 , 63, c.V0, _old59);
                    if (c.V0 == 0)
                    {
                        // A3 = S0*16 is the per-tile x step, set in both branches.
                        var _old60 = c.S0; c.A3 = c.S0 << 4;
                        if (CpuTracking) Sll(+7, +16 , 4, c.A3, _old60);
                    }
                    else
                    {
                        var _old61 = c.S0; c.A3 = c.S0 << 4;
                        if (CpuTracking) Sll(+7, +16 , 4, c.A3, _old61);
                        var _old62 = c.SP; c.A0 = c.SP + 16;
                        if (CpuTracking) Addi(+4, +29 , +16, c.A0, _old62);
                        c.A1 = pms.ReadU32(c.SP + 104);
                        if (CpuTracking) Lw(+5, c.SP + 104, c.A1);
                        c.V1 = pms.ReadU16(c.SP + 56);
                        if (CpuTracking) Lh(+3, c.SP + 56, c.V1);
                        c.V0 = pms.ReadU16(c.SP + 60);
                        if (CpuTracking) Lh(+2, c.SP + 60, c.V0);
                        c.A2 = 16;
                        if (CpuTracking) Const(6, c.A2);
                        pms.WriteU16(c.SP + 24, (ushort)c.S2);
                        if (CpuTracking) Sh(+18, c.SP + 24, c.S2);
                        pms.WriteU16(c.SP + 26, (ushort)c.S2);
                        if (CpuTracking) Sh(+18, c.SP + 26, c.S2);
                        var _old63 = c.V1; var _old64 = c.S3; c.V1 = _old63 - _old64;
                        if (CpuTracking) Sub(+3, +3 , +19, c.V1, _old63, _old64);
                        var _old65 = c.V1; var _old66 = c.A3; c.V1 = _old65 + _old66;
                        if (CpuTracking) Add(+3, +3 , +7, c.V1, _old65, _old66);
                        var _old67 = c.V0; c.V0 = c.V0 - 8;
                        if (CpuTracking) Addi(+2, +2 , -8, c.V0, _old67);
                        pms.WriteU16(c.SP + 20, (ushort)c.V1);
                        if (CpuTracking) Sh(+3, c.SP + 20, c.V1);
                        pms.WriteU16(c.SP + 22, (ushort)c.V0);
                        if (CpuTracking) Sh(+2, c.SP + 22, c.V0);
                        c.RA = 2148545284;
                        if (CpuTracking) Const(31, c.RA);
                        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                    }
                    var _old68 = c.S0; c.S0 = c.S0 + 1;
                    if (CpuTracking) Addi(+16, +16 , 1, c.S0, _old68);
                    var _old69 = c.S0; c.V0 = (uint)((int)c.S0 < 8 ? 1 : 0);
                    if (CpuTracking) Slti(+2, +16 , 8, c.V0, _old69);
                    if (c.V0 == 0)
                    {
                        break;
                    }
                    var _old70 = c.S1; c.S1 = c.S1 + 16;
                    if (CpuTracking) Addi(+17, +17 , +16, c.S1, _old70);
                }
                var _old71 = c.S1; c.S1 = c.S1 + 16;
                if (CpuTracking) Addi(+17, +17 , 16, c.S1, _old71);
                // S0 restarts at 0 as the final loop's counter.
                c.S0 = 0;
                if (CpuTracking) Move(+16, +0 , c.S0);
            }
        }
        // Final-loop setup: S3 = FP - 16 (0 or -32) is the x offset, S2 = S4 + 38 is the y offset,
        // S1 = 16 is the size, the byte pair is 96/16 and the word at SP+16 is 64.
        var _old72 = c.FP; c.S3 = c.FP - 16;
        if (CpuTracking) Addi(+19, +30 , -16, c.S3, _old72);
        var _old73 = c.S4; c.S2 = c.S4 + 38;
        if (CpuTracking) Addi(+18, +20 , +38, c.S2, _old73);
        c.S1 = 16;
        if (CpuTracking) Const(17, c.S1);
        c.V0 = 96;
        if (CpuTracking) Const(2, c.V0);
        pms.WriteU8(c.SP + 30, (byte)c.V0);
        if (CpuTracking) InvalidateMem(c.SP + 30, c.V0);
        c.V0 = c.S1;
        if (CpuTracking) Move(+2, +17 , c.V0);
        pms.WriteU8(c.SP + 31, (byte)c.V0);
        if (CpuTracking) InvalidateMem(c.SP + 31, c.V0);
        c.V0 = 64;
        if (CpuTracking) Const(2, c.V0);
        pms.WriteU32(c.SP + 16, c.V0);
        if (CpuTracking) Sw(+2, c.SP + 16, c.V0);
        var _old74 = c.SP; c.A0 = c.SP + 16;
        if (CpuTracking) Addi(+4, +29 , +16, c.A0, _old74);
        // Two iterations. A3 takes S0*16 before S0 increments, so the sprites sit at x offsets S3
        // and S3+16, both at y = [SP+60] + S6 + S4 + 38. Example: FP = 16, S4 = 12, S6 = 64 gives
        // x offsets 0 and 16 and y offset 114.
        while (true)
        {
            Interrupts.Poll(c, m);
            c.A2 = 15;
            if (CpuTracking) Const(6, c.A2);
            var _old75 = c.S0; c.A3 = c.S0 << 4;
            if (CpuTracking) Sll(+7, +16 , 4, c.A3, _old75);
            c.A1 = pms.ReadU32(c.SP + 104);
            if (CpuTracking) Lw(+5, c.SP + 104, c.A1);
            c.V1 = pms.ReadU16(c.SP + 56);
            if (CpuTracking) Lh(+3, c.SP + 56, c.V1);
            c.V0 = pms.ReadU16(c.SP + 60);
            if (CpuTracking) Lh(+2, c.SP + 60, c.V0);
            var _old76 = c.S0; c.S0 = c.S0 + 1;
            if (CpuTracking) Addi(+16, +16 , 1, c.S0, _old76);
            pms.WriteU16(c.SP + 24, (ushort)c.S1);
            if (CpuTracking) Sh(+17, c.SP + 24, c.S1);
            pms.WriteU16(c.SP + 26, (ushort)c.S1);
            if (CpuTracking) Sh(+17, c.SP + 26, c.S1);
            var _old77 = c.V1; var _old78 = c.S3; c.V1 = _old77 + _old78;
            if (CpuTracking) Add(+3, +3 , +19, c.V1, _old77, _old78);
            var _old79 = c.V1; var _old80 = c.A3; c.V1 = _old79 + _old80;
            if (CpuTracking) Add(+3, +3 , +7, c.V1, _old79, _old80);
            var _old81 = c.V0; var _old82 = c.S6; c.V0 = _old81 + _old82;
            if (CpuTracking) Add(+2, +2 , +22, c.V0, _old81, _old82);
            var _old83 = c.V0; var _old84 = c.S2; c.V0 = _old83 + _old84;
            if (CpuTracking) Add(+2, +2 , +18, c.V0, _old83, _old84);
            pms.WriteU16(c.SP + 20, (ushort)c.V1);
            if (CpuTracking) Sh(+3, c.SP + 20, c.V1);
            pms.WriteU16(c.SP + 22, (ushort)c.V0);
            if (CpuTracking) Sh(+2, c.SP + 22, c.V0);
            c.RA = 2148545404;
            if (CpuTracking) Const(31, c.RA);
            CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
            // After each call the word at SP+16 becomes 8388608|64, so the second sprite is
            // submitted with that word instead of 64; the store after the last call is left in the
            // frame.
            c.V0 = 8388608;
            if (CpuTracking) Lui(+2, c.V0);
            var _old85 = c.V0; c.V0 = c.V0 | 64;
            if (CpuTracking) Ori(+2, +2 , 64, c.V0, _old85);
            pms.WriteU32(c.SP + 16, c.V0);
            if (CpuTracking) Sw(+2, c.SP + 16, c.V0);
            // The loop ends once S0 reaches 2.
            var _old86 = c.S0; c.V0 = (uint)((int)c.S0 < 2 ? 1 : 0);
            if (CpuTracking) Slti(+2, +16 , 2, c.V0, _old86);
            if (c.V0 == 0)
            {
                break;
            }
            var _old87 = c.SP; c.A0 = c.SP + 16;
            if (CpuTracking) Addi(+4, +29 , +16, c.A0, _old87);
        }
        var _old88 = c.SP; c.A0 = c.SP + 16;
        if (CpuTracking) Addi(+4, +29 , +16, c.A0, _old88);
        // Restores RA, FP and S7..S0 from SP+100 down to SP+64 and releases the 104-byte frame.
        // These slots lie above the record (SP+16..SP+43) and the bases at SP+56/SP+60, so the
        // sprite writes never touch them.
        c.RA = pms.ReadU32(c.SP + 100);
        if (CpuTracking) Lw(+31, c.SP + 100, c.RA);
        c.FP = pms.ReadU32(c.SP + 96);
        if (CpuTracking) Lw(+30, c.SP + 96, c.FP);
        c.S7 = pms.ReadU32(c.SP + 92);
        if (CpuTracking) Lw(+23, c.SP + 92, c.S7);
        c.S6 = pms.ReadU32(c.SP + 88);
        if (CpuTracking) Lw(+22, c.SP + 88, c.S6);
        c.S5 = pms.ReadU32(c.SP + 84);
        if (CpuTracking) Lw(+21, c.SP + 84, c.S5);
        c.S4 = pms.ReadU32(c.SP + 80);
        if (CpuTracking) Lw(+20, c.SP + 80, c.S4);
        c.S3 = pms.ReadU32(c.SP + 76);
        if (CpuTracking) Lw(+19, c.SP + 76, c.S3);
        c.S2 = pms.ReadU32(c.SP + 72);
        if (CpuTracking) Lw(+18, c.SP + 72, c.S2);
        c.S1 = pms.ReadU32(c.SP + 68);
        if (CpuTracking) Lw(+17, c.SP + 68, c.S1);
        c.S0 = pms.ReadU32(c.SP + 64);
        if (CpuTracking) Lw(+16, c.SP + 64, c.S0);
        var _old89 = c.SP; c.SP = c.SP + 104;
        if (CpuTracking) Addi(+29, +29 , +104, c.SP, _old89);
    }
}
