/*
 * Draws five textured sprites through GsSortFlipSprite, using texture cells chosen from a counter
 * in the object S0 points to. It first calls func_80028638. It then fills one sprite block at
 * SP+16, whose field offsets match the library's GsSPRITE layout, and submits that block five
 * times to the ordering table in S7 at priority 14. Between calls it changes position, size and
 * texture offsets. The CLUT row depends on the byte at S0+5. The texture cells depend on the
 * halfword at S0+84 divided by 5, 6, 8 and 7, so the cells drawn change as that value changes.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using static RecompOne.Runtime.Pgxp.PgxpCpu;
using static RecompOne.Runtime.Pgxp.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage4
{
/// <summary>
/// Expects SP to already point at a 104-byte frame. Only S1 to S6 are stored here, yet S0, S7 and
/// RA are also reloaded from SP+64, SP+92 and SP+96 before the frame is released.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)] public static void func_80104D18_stage4(CpuContext c, IMemory m) {
    // The typed reads and writes below need PSMemory, so the cast throws InvalidCastException if
    // any other IMemory is passed.
    var ps = (PSMemory)m;
    ps.WriteU32(c.SP + 88, c.S6);
    // Each CpuTracking call repeats the operation just performed in the PGXP tracker, using MIPS
    // register numbers (22 is S6, 29 is SP, 31 is RA).
    if (CpuTracking) Sw(22, c.SP + 88, c.S6);
    ps.WriteU32(c.SP + 84, c.S5);
    if (CpuTracking) Sw(21, c.SP + 84, c.S5);
    ps.WriteU32(c.SP + 80, c.S4);
    if (CpuTracking) Sw(20, c.SP + 80, c.S4);
    ps.WriteU32(c.SP + 76, c.S3);
    if (CpuTracking) Sw(19, c.SP + 76, c.S3);
    ps.WriteU32(c.SP + 72, c.S2);
    if (CpuTracking) Sw(18, c.SP + 72, c.S2);
    ps.WriteU32(c.SP + 68, c.S1);
    if (CpuTracking) Sw(17, c.SP + 68, c.S1);
    // RA is loaded with the address after the call, the value a jal would leave, so the called
    // code sees the expected return address.
    c.RA = 0x80104D34;
    if (CpuTracking) Const(31, c.RA);
    CastlevaniaChronicles_main.func_80028638(c, m);
    // Attribute word of the sprite block. Its fields are x +4, y +6, w +8, h +10, tpage +12, u
    // +14, v +15, cx +16, cy +18, mx +24, my +26.
    c.V0 = 0x40;
    if (CpuTracking) Const(2, c.V0);
    ps.WriteU32(c.SP + 16, c.V0);
    if (CpuTracking) Sw(2, c.SP + 16, c.V0);
    // The tpage value is written once and shared by all five sprites.
    c.V0 = 0x1D;
    if (CpuTracking) Const(2, c.V0);
    ps.WriteU16(c.SP + 28, (ushort)c.V0);
    if (CpuTracking) Sh(2, c.SP + 28, c.V0);
    // The word at SP+60 is lowered by 8 and written back, so every later y read of SP+60 starts
    // from the lowered value; for example, 120 becomes 112.
    c.V0 = ps.ReadU32(c.SP + 60);
    if (CpuTracking) Lw(2, c.SP + 60, c.V0);
    // mx and my are cleared here and stay zero for all five submissions.
    ps.WriteU16(c.SP + 42, (ushort)0);
    if (CpuTracking) Sh(0, c.SP + 42, 0);
    ps.WriteU16(c.SP + 40, (ushort)0);
    if (CpuTracking) Sh(0, c.SP + 40, 0);
    // Zero-extended, so S1 lies in 0..65535; every texture-cell choice below derives from it.
    c.S1 = (ushort)ps.ReadU16(c.S0 + 84);
    if (CpuTracking) Lh(17, c.S0 + 84, c.S1);
    {
        var t0 = c.V0;
        c.V0 -= 8;
        if (CpuTracking) Addi(2, 2, -8, c.V0, t0);
    }
    ps.WriteU32(c.SP + 60, c.V0);
    if (CpuTracking) Sw(2, c.SP + 60, c.V0);
    // The byte at S0+5 picks the cy value written to SP+34, and whether S1 is first scaled down.
    c.V1 = ps.ReadU8(c.S0 + 5);
    if (CpuTracking) Invalidate(3);
    c.V0 = 0x6;
    if (CpuTracking) Const(2, c.V0);
    // Mode 6 uses cy 0x1FD and divides S1 by 20; 7 and 8 use 0x1FD; 9 and above use 0x1F3; 5
    // derives cy from S0+120; values below 5 use 0x1F3.
    if (c.V1 == c.V0) {
        {
            var t0 = c.V1;
            c.V0 = ((int)c.V1 < (int)0x7) ? 1u : 0;
            if (CpuTracking) Slti(2, 3, 7, c.V0, t0);
        }
        c.V0 = 0xCCCD0000;
        if (CpuTracking) Lui(2, c.V0);
        {
            var t0 = c.V0;
            c.V0 |= 0xCCCD;
            if (CpuTracking) Ori(2, 2, 0xCCCD, c.V0, t0);
        }
        {
            // Unsigned multiply by 0xCCCCCCCD leaves about 0.8·S1 in HI, and HI>>4 then gives
            // S1/20 truncated; for example, S1 = 1000 gives HI 800 and 50.
            var t0 = c.S1;
            var t1 = c.V0;
            var result = (ulong)t0 * t1;
            c.LO = (uint)result;
            c.HI = (uint)(result >> 32);
            if (CpuTracking) Mult(17, 2, c.HI, c.LO, t0, t1, false);
        }
        // cx is 0x340 on every path.
        c.V0 = 0x340;
        if (CpuTracking) Const(2, c.V0);
        ps.WriteU16(c.SP + 32, (ushort)c.V0);
        if (CpuTracking) Sh(2, c.SP + 32, c.V0);
        c.V0 = 0x1FD;
        if (CpuTracking) Const(2, c.V0);
        ps.WriteU16(c.SP + 34, (ushort)c.V0);
        if (CpuTracking) Sh(2, c.SP + 34, c.V0);
        c.T0 = (uint)c.HI;
        if (CpuTracking) Mfhi(8, c.T0, c.HI);
        {
            var t0 = c.T0;
            c.V0 = (uint)(t0 >> 4);
            if (CpuTracking) Srl(2, 8, 4, c.V0, t0);
        }
        // Keeps the low 16 bits, so S1 stays in the same halfword range as on the other paths.
        c.S1 = (uint)c.V0 & 0xFFFF;
        if (CpuTracking) Andi(17, 2, 65535, c.S1, c.V0);
    } else {
        {
            var t0 = c.V1;
            c.V0 = ((int)c.V1 < (int)0x7) ? 1u : 0;
            if (CpuTracking) Slti(2, 3, 7, c.V0, t0);
        }
        // Reached for modes 7 and up; the second test separates 7 and 8 from 9 and above.
        if (c.V0 == 0) {
            c.V0 = 0x5;
            if (CpuTracking) Const(2, c.V0);
            {
                var t0 = c.V1;
                c.V0 = ((int)c.V1 < (int)0x9) ? 1u : 0;
                if (CpuTracking) Slti(2, 3, 9, c.V0, t0);
            }
            if (c.V0 == 0) {
                c.V0 = 0x340;
                if (CpuTracking) Const(2, c.V0);
                ps.WriteU16(c.SP + 32, (ushort)c.V0);
                if (CpuTracking) Sh(2, c.SP + 32, c.V0);
                c.V0 = 0x1F3;
                if (CpuTracking) Const(2, c.V0);
            } else {
                c.V0 = 0x340;
                if (CpuTracking) Const(2, c.V0);
                ps.WriteU16(c.SP + 32, (ushort)c.V0);
                if (CpuTracking) Sh(2, c.SP + 32, c.V0);
                c.V0 = 0x1FD;
                if (CpuTracking) Const(2, c.V0);
            }
        } else {
            c.V0 = 0x5;
            if (CpuTracking) Const(2, c.V0);
            // Among modes below 7 other than 6, only mode 5 computes cy from data.
            if (c.V1 == c.V0) {
                c.V0 = 0x340;
                if (CpuTracking) Const(2, c.V0);
                ps.WriteU16(c.SP + 32, (ushort)c.V0);
                if (CpuTracking) Sh(2, c.SP + 32, c.V0);
                // Signed word at S0+120, divided by 32 and offset by 502 to form cy.
                c.V0 = ps.ReadU32(c.S0 + 120);
                if (CpuTracking) Lw(2, c.S0 + 120, c.V0);
                // Adding 31 before the arithmetic shift makes negatives round toward zero like
                // signed division: 96 gives 3 (cy 505), and -33 gives -2 then -1 (cy 501).
                if ((int)c.V0 < 0) {
                    {
                        var t0 = c.V0;
                        c.V0 += 31;
                        if (CpuTracking) Addi(2, 2, 31, c.V0, t0);
                    }
                }
                {
                    var t0 = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 5);
                    if (CpuTracking) Sra(2, 2, 5, c.V0, t0);
                }
                {
                    var t0 = c.V0;
                    c.V0 += 0x1F6;
                    if (CpuTracking) Addi(2, 2, 502, c.V0, t0);
                }
            } else {
                c.V0 = 0x340;
                if (CpuTracking) Const(2, c.V0);
                ps.WriteU16(c.SP + 32, (ushort)c.V0);
                if (CpuTracking) Sh(2, c.SP + 32, c.V0);
                c.V0 = 0x1F3;
                if (CpuTracking) Const(2, c.V0);
            }
        }
        // Every non-6 path arrives here with cy in V0.
        ps.WriteU16(c.SP + 34, (ushort)c.V0);
        if (CpuTracking) Sh(2, c.SP + 34, c.V0);
    }
    c.V0 = 0x66660000;
    if (CpuTracking) Lui(2, c.V0);
    {
        var t0 = c.V0;
        c.V0 |= 0x6667;
        if (CpuTracking) Ori(2, 2, 0x6667, c.V0, t0);
    }
    {
        var t0 = c.S1;
        var t1 = c.V0;
        // Signed multiply by 0x66666667 leaves about 0.4·S1 in HI; shifting HI by 1 and
        // subtracting the sign gives S2 = S1/5. For S1 = 37, HI is 14 and S2 is 7.
        var result = (long)(int)t0 * (long)(int)t1;
        c.LO = (uint)result;
        c.HI = (uint)(result >> 32);
        if (CpuTracking) Mult(17, 2, c.HI, c.LO, t0, t1, true);
    }
    // The pointer in S0 is not read after this point, so S0 is reused to hold 0x55555556, about
    // 2^32/3, the divide-by-3 multiplier for the first two sprites.
    c.S0 = 0x55550000;
    if (CpuTracking) Lui(16, c.S0);
    {
        var t0 = c.S0;
        c.S0 |= 0x5556;
        if (CpuTracking) Ori(16, 16, 0x5556, c.S0, t0);
    }
    {
        var t0 = c.SP;
        // Arguments for GsSortFlipSprite: A0 is the sprite block, A1 the ordering table from S7,
        // and A2 priority 14; the same three are set before each of the five calls.
        c.A0 = c.SP + 16;
        if (CpuTracking) Addi(4, 29, 16, c.A0, t0);
    }
    c.A1 = c.S7;
    if (CpuTracking) Move(5, 23, c.A1);
    c.A2 = 0xE;
    if (CpuTracking) Const(6, c.A2);
    {
        var t0 = c.S1;
        // S4 is the sign of S1 (0 or -1), subtracted from each quotient so it rounds toward zero;
        // S1 is at most 65535 here, so S4 is 0.
        c.S4 = (uint)((int)c.S1 >> 31);
        if (CpuTracking) Sra(20, 17, 31, c.S4, t0);
    }
    c.T0 = (uint)c.HI;
    if (CpuTracking) Mfhi(8, c.T0, c.HI);
    {
        var t0 = c.T0;
        c.V0 = (uint)((int)c.T0 >> 1);
        if (CpuTracking) Sra(2, 8, 1, c.V0, t0);
    }
    {
        var t0 = c.V0;
        var t1 = c.S4;
        c.S2 = t0 - t1;
        if (CpuTracking) Sub(18, 2, 20, c.S2, t0, t1);
    }
    {
        // Multiplying S2 by about 1/3 leaves S2/3 in HI, used for S2 mod 3.
        var t0 = c.S2;
        var t1 = c.S0;
        var result = (long)(int)t0 * (long)(int)t1;
        c.LO = (uint)result;
        c.HI = (uint)(result >> 32);
        if (CpuTracking) Mult(18, 16, c.HI, c.LO, t0, t1, true);
    }
    // S6 (v row 0xE0) and S3 (size 16) are reused by later sprites.
    c.S6 = 0xE0;
    if (CpuTracking) Const(22, c.S6);
    // The halfword at SP+56 is the base x for all five sprites.
    c.V1 = (ushort)ps.ReadU16(c.SP + 56);
    if (CpuTracking) Lh(3, c.SP + 56, c.V1);
    c.S3 = 0x10;
    if (CpuTracking) Const(19, c.S3);
    // First sprite: v 0xE0, 16 by 16, x at base, y at SP+60 minus 24.
    ps.WriteU8(c.SP + 31, (byte)c.S6);
    if (CpuTracking) InvalidateMem(c.SP + 31, c.S6);
    ps.WriteU16(c.SP + 24, (ushort)c.S3);
    if (CpuTracking) Sh(19, c.SP + 24, c.S3);
    ps.WriteU16(c.SP + 26, (ushort)c.S3);
    if (CpuTracking) Sh(19, c.SP + 26, c.S3);
    ps.WriteU16(c.SP + 20, (ushort)c.V1);
    if (CpuTracking) Sh(3, c.SP + 20, c.V1);
    c.V0 = (ushort)ps.ReadU16(c.SP + 60);
    if (CpuTracking) Lh(2, c.SP + 60, c.V0);
    {
        var t0 = c.S2;
        // S5 is the sign of S2, kept for the fourth sprite's parity test.
        c.S5 = (uint)((int)c.S2 >> 31);
        if (CpuTracking) Sra(21, 18, 31, c.S5, t0);
    }
    {
        var t0 = c.V0;
        c.V0 -= 0x18;
        if (CpuTracking) Addi(2, 2, -24, c.V0, t0);
    }
    ps.WriteU16(c.SP + 22, (ushort)c.V0);
    if (CpuTracking) Sh(2, c.SP + 22, c.V0);
    c.T0 = (uint)c.HI;
    if (CpuTracking) Mfhi(8, c.T0, c.HI);
    {
        var t0 = c.T0;
        var t1 = c.S5;
        // V1 is S2/3. The steps below form 3·V1, subtract it to get S2 mod 3, and scale it to u =
        // 64 + 16·(S2 mod 3). For S1 = 37: S2 is 7, the remainder is 1, and u is 80.
        c.V1 = t0 - t1;
        if (CpuTracking) Sub(3, 8, 21, c.V1, t0, t1);
    }
    {
        var t0 = c.V1;
        c.V0 = c.V1 << 1;
        if (CpuTracking) Sll(2, 3, 1, c.V0, t0);
    }
    {
        var t0 = c.V0;
        var t1 = c.V1;
        c.V0 = t0 + t1;
        if (CpuTracking) Add(2, 2, 3, c.V0, t0, t1);
    }
    {
        var t0 = c.S2;
        var t1 = c.V0;
        c.V0 = t0 - t1;
        if (CpuTracking) Sub(2, 18, 2, c.V0, t0, t1);
    }
    {
        var t0 = c.V0;
        c.V0 = c.V0 << 4;
        if (CpuTracking) Sll(2, 2, 4, c.V0, t0);
    }
    {
        var t0 = c.V0;
        c.V0 += 0x40;
        if (CpuTracking) Addi(2, 2, 64, c.V0, t0);
    }
    ps.WriteU8(c.SP + 30, (byte)c.V0);
    if (CpuTracking) InvalidateMem(c.SP + 30, c.V0);
    c.RA = 0x80104E80;
    if (CpuTracking) Const(31, c.RA);
    // First submission.
    CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
    c.V0 = 0x2AAA0000;
    if (CpuTracking) Lui(2, c.V0);
    {
        var t0 = c.V0;
        c.V0 |= 0xAAAB;
        if (CpuTracking) Ori(2, 2, 0xAAAB, c.V0, t0);
    }
    {
        var t0 = c.S1;
        var t1 = c.V0;
        // 0x2AAAAAAB is about 2^32/6, so HI minus S4 gives S1/6; S1 = 37 gives 6.
        var result = (long)(int)t0 * (long)(int)t1;
        c.LO = (uint)result;
        c.HI = (uint)(result >> 32);
        if (CpuTracking) Mult(17, 2, c.HI, c.LO, t0, t1, true);
    }
    {
        var t0 = c.SP;
        c.A0 = c.SP + 16;
        if (CpuTracking) Addi(4, 29, 16, c.A0, t0);
    }
    c.A1 = c.S7;
    if (CpuTracking) Move(5, 23, c.A1);
    // The second sprite uses v 0xA0.
    c.V0 = 0xA0;
    if (CpuTracking) Const(2, c.V0);
    c.T0 = (uint)c.HI;
    if (CpuTracking) Mfhi(8, c.T0, c.HI);
    ps.WriteU8(c.SP + 31, (byte)c.V0);
    if (CpuTracking) InvalidateMem(c.SP + 31, c.V0);
    {
        var t0 = c.T0;
        var t1 = c.S4;
        c.A3 = t0 - t1;
        if (CpuTracking) Sub(7, 8, 20, c.A3, t0, t1);
    }
    {
        var t0 = c.A3;
        var t1 = c.S0;
        var result = (long)(int)t0 * (long)(int)t1;
        c.LO = (uint)result;
        c.HI = (uint)(result >> 32);
        // HI gets A3/3. The steps below leave A3 mod 3 = k, then 16·k - 96, whose low byte is 160,
        // 176 or 192; S1 = 37 gives k 0 and u 160.
        if (CpuTracking) Mult(7, 16, c.HI, c.LO, t0, t1, true);
    }
    c.V0 = (ushort)ps.ReadU16(c.SP + 56);
    if (CpuTracking) Lh(2, c.SP + 56, c.V0);
    c.V1 = (ushort)ps.ReadU16(c.SP + 60);
    if (CpuTracking) Lh(3, c.SP + 60, c.V1);
    c.A2 = 0xE;
    if (CpuTracking) Const(6, c.A2);
    ps.WriteU16(c.SP + 24, (ushort)c.S3);
    if (CpuTracking) Sh(19, c.SP + 24, c.S3);
    {
        var t0 = c.V0;
        // Second sprite: x at base minus 6, y at SP+60 plus 6, width 16, height 32.
        c.V0 -= 6;
        if (CpuTracking) Addi(2, 2, -6, c.V0, t0);
    }
    {
        var t0 = c.V1;
        c.V1 += 6;
        if (CpuTracking) Addi(3, 3, 6, c.V1, t0);
    }
    ps.WriteU16(c.SP + 20, (ushort)c.V0);
    if (CpuTracking) Sh(2, c.SP + 20, c.V0);
    ps.WriteU16(c.SP + 22, (ushort)c.V1);
    if (CpuTracking) Sh(3, c.SP + 22, c.V1);
    // S0 now holds 32, the size used by sprites two to four.
    c.S0 = 0x20;
    if (CpuTracking) Const(16, c.S0);
    {
        var t0 = c.A3;
        c.V1 = (uint)((int)c.A3 >> 31);
        if (CpuTracking) Sra(3, 7, 31, c.V1, t0);
    }
    ps.WriteU16(c.SP + 26, (ushort)c.S0);
    if (CpuTracking) Sh(16, c.SP + 26, c.S0);
    c.T0 = (uint)c.HI;
    if (CpuTracking) Mfhi(8, c.T0, c.HI);
    {
        var t0 = c.T0;
        var t1 = c.V1;
        c.V1 = t0 - t1;
        if (CpuTracking) Sub(3, 8, 3, c.V1, t0, t1);
    }
    {
        var t0 = c.V1;
        c.V0 = c.V1 << 1;
        if (CpuTracking) Sll(2, 3, 1, c.V0, t0);
    }
    {
        var t0 = c.V0;
        var t1 = c.V1;
        c.V0 = t0 + t1;
        if (CpuTracking) Add(2, 2, 3, c.V0, t0, t1);
    }
    {
        var t0 = c.A3;
        var t1 = c.V0;
        c.A3 = t0 - t1;
        if (CpuTracking) Sub(7, 7, 2, c.A3, t0, t1);
    }
    {
        var t0 = c.A3;
        c.A3 = c.A3 << 4;
        if (CpuTracking) Sll(7, 7, 4, c.A3, t0);
    }
    {
        var t0 = c.A3;
        c.A3 -= 0x60;
        if (CpuTracking) Addi(7, 7, -96, c.A3, t0);
    }
    ps.WriteU8(c.SP + 30, (byte)c.A3);
    if (CpuTracking) InvalidateMem(c.SP + 30, c.A3);
    c.RA = 0x80104EF8;
    if (CpuTracking) Const(31, c.RA);
    CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
    c.A3 = c.S1;
    if (CpuTracking) Move(7, 17, c.A3);
    c.V0 = 0xD0;
    if (CpuTracking) Const(2, c.V0);
    // Both paths store u 0xD0. Adding 7 to a negative S1 makes the following shift by 3 round
    // toward zero, giving S1/8.
    if ((int)c.S1 >= 0) {
        ps.WriteU8(c.SP + 30, (byte)c.V0);
        if (CpuTracking) InvalidateMem(c.SP + 30, c.V0);
    } else {
        ps.WriteU8(c.SP + 30, (byte)c.V0);
        if (CpuTracking) InvalidateMem(c.SP + 30, c.V0);
        {
            var t0 = c.S1;
            c.A3 = c.S1 + 7;
            if (CpuTracking) Addi(7, 17, 7, c.A3, t0);
        }
    }
    {
        var t0 = c.SP;
        c.A0 = c.SP + 16;
        if (CpuTracking) Addi(4, 29, 16, c.A0, t0);
    }
    c.A1 = c.S7;
    if (CpuTracking) Move(5, 23, c.A1);
    c.A2 = 0xE;
    if (CpuTracking) Const(6, c.A2);
    {
        var t0 = c.A3;
        c.V1 = (uint)((int)c.A3 >> 3);
        if (CpuTracking) Sra(3, 7, 3, c.V1, t0);
    }
    {
        var t0 = c.A3;
        // Adding the sign bit, shifting right and left by 1, then subtracting leaves V1 mod 2 with
        // V1's sign.
        c.V0 = t0 >> 31;
        if (CpuTracking) Srl(2, 7, 31, c.V0, t0);
    }
    {
        var t0 = c.V1;
        var t1 = c.V0;
        c.V0 = t0 + t1;
        if (CpuTracking) Add(2, 3, 2, c.V0, t0, t1);
    }
    {
        var t0 = c.V0;
        c.V0 = (uint)((int)c.V0 >> 1);
        if (CpuTracking) Sra(2, 2, 1, c.V0, t0);
    }
    {
        var t0 = c.V0;
        c.V0 = c.V0 << 1;
        if (CpuTracking) Sll(2, 2, 1, c.V0, t0);
    }
    {
        var t0 = c.V1;
        var t1 = c.V0;
        c.V1 = t0 - t1;
        if (CpuTracking) Sub(3, 3, 2, c.V1, t0, t1);
    }
    {
        var t0 = c.V1;
        // The parity times 32, minus 96, stored as a byte gives v 160 or 192; S1 = 37 gives 37>>3
        // = 4, even, so v is 160.
        c.V1 = c.V1 << 5;
        if (CpuTracking) Sll(3, 3, 5, c.V1, t0);
    }
    c.A3 = (ushort)ps.ReadU16(c.SP + 56);
    if (CpuTracking) Lh(7, c.SP + 56, c.A3);
    c.V0 = (ushort)ps.ReadU16(c.SP + 60);
    if (CpuTracking) Lh(2, c.SP + 60, c.V0);
    {
        var t0 = c.V1;
        c.V1 -= 0x60;
        if (CpuTracking) Addi(3, 3, -96, c.V1, t0);
    }
    ps.WriteU8(c.SP + 31, (byte)c.V1);
    if (CpuTracking) InvalidateMem(c.SP + 31, c.V1);
    ps.WriteU16(c.SP + 24, (ushort)c.S0);
    if (CpuTracking) Sh(16, c.SP + 24, c.S0);
    ps.WriteU16(c.SP + 26, (ushort)c.S0);
    if (CpuTracking) Sh(16, c.SP + 26, c.S0);
    {
        var t0 = c.V0;
        // Third sprite: x at base, y at SP+60 minus 9, 32 by 32.
        c.V0 -= 0x9;
        if (CpuTracking) Addi(2, 2, -9, c.V0, t0);
    }
    ps.WriteU16(c.SP + 20, (ushort)c.A3);
    if (CpuTracking) Sh(7, c.SP + 20, c.A3);
    ps.WriteU16(c.SP + 22, (ushort)c.V0);
    if (CpuTracking) Sh(2, c.SP + 22, c.V0);
    c.RA = 0x80104F5C;
    if (CpuTracking) Const(31, c.RA);
    CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
    {
        var t0 = c.SP;
        c.A0 = c.SP + 16;
        if (CpuTracking) Addi(4, 29, 16, c.A0, t0);
    }
    c.A1 = c.S7;
    if (CpuTracking) Move(5, 23, c.A1);
    {
        var t0 = c.S2;
        var t1 = c.S5;
        c.V0 = t0 - t1;
        if (CpuTracking) Sub(2, 18, 21, c.V0, t0, t1);
    }
    {
        var t0 = c.V0;
        // Same halving trick as above, giving S2 mod 2 for the fourth sprite.
        c.V0 = (uint)((int)c.V0 >> 1);
        if (CpuTracking) Sra(2, 2, 1, c.V0, t0);
    }
    {
        var t0 = c.V0;
        c.V0 = c.V0 << 1;
        if (CpuTracking) Sll(2, 2, 1, c.V0, t0);
    }
    {
        var t0 = c.S2;
        var t1 = c.V0;
        c.V0 = t0 - t1;
        if (CpuTracking) Sub(2, 18, 2, c.V0, t0, t1);
    }
    {
        var t0 = c.V0;
        c.V0 = c.V0 << 5;
        if (CpuTracking) Sll(2, 2, 5, c.V0, t0);
    }
    {
        var t0 = c.V0;
        // u is 0x60 or 0x80 by the parity of S1/5; S1 = 37 gives S2 7, odd, so u is 128.
        c.V0 += 0x60;
        if (CpuTracking) Addi(2, 2, 96, c.V0, t0);
    }
    ps.WriteU8(c.SP + 31, (byte)c.V0);
    if (CpuTracking) InvalidateMem(c.SP + 31, c.V0);
    c.V0 = (ushort)ps.ReadU16(c.SP + 56);
    if (CpuTracking) Lh(2, c.SP + 56, c.V0);
    c.V1 = (ushort)ps.ReadU16(c.SP + 60);
    if (CpuTracking) Lh(3, c.SP + 60, c.V1);
    c.A2 = 0xE;
    if (CpuTracking) Const(6, c.A2);
    // Fourth sprite: v 0xE0, width 16, height 32, x at base plus 8, y at SP+60 plus 24.
    ps.WriteU8(c.SP + 30, (byte)c.S6);
    if (CpuTracking) InvalidateMem(c.SP + 30, c.S6);
    ps.WriteU16(c.SP + 24, (ushort)c.S3);
    if (CpuTracking) Sh(19, c.SP + 24, c.S3);
    ps.WriteU16(c.SP + 26, (ushort)c.S0);
    if (CpuTracking) Sh(16, c.SP + 26, c.S0);
    {
        var t0 = c.V0;
        c.V0 += 0x8;
        if (CpuTracking) Addi(2, 2, 8, c.V0, t0);
    }
    {
        var t0 = c.V1;
        c.V1 += 0x18;
        if (CpuTracking) Addi(3, 3, 24, c.V1, t0);
    }
    ps.WriteU16(c.SP + 20, (ushort)c.V0);
    if (CpuTracking) Sh(2, c.SP + 20, c.V0);
    ps.WriteU16(c.SP + 22, (ushort)c.V1);
    if (CpuTracking) Sh(3, c.SP + 22, c.V1);
    c.RA = 0x80104FAC;
    if (CpuTracking) Const(31, c.RA);
    CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
    c.V0 = 0x92490000;
    if (CpuTracking) Lui(2, c.V0);
    {
        var t0 = c.V0;
        c.V0 |= 0x2493;
        if (CpuTracking) Ori(2, 2, 0x2493, c.V0, t0);
    }
    {
        var t0 = c.SP;
        c.A0 = c.SP + 16;
        if (CpuTracking) Addi(4, 29, 16, c.A0, t0);
    }
    {
        var t0 = c.S1;
        var t1 = c.V0;
        // 0x92492493 is negative as an int, so HI is about -0.4286·S1; adding S1 gives about
        // 4/7·S1, and >>2 gives S1/7. For S1 = 37, HI is -16, then 21, then 5.
        var result = (long)(int)t0 * (long)(int)t1;
        c.LO = (uint)result;
        c.HI = (uint)(result >> 32);
        if (CpuTracking) Mult(17, 2, c.HI, c.LO, t0, t1, true);
    }
    c.A1 = c.S7;
    if (CpuTracking) Move(5, 23, c.A1);
    c.V0 = (ushort)ps.ReadU16(c.SP + 56);
    if (CpuTracking) Lh(2, c.SP + 56, c.V0);
    c.V1 = (ushort)ps.ReadU16(c.SP + 60);
    if (CpuTracking) Lh(3, c.SP + 60, c.V1);
    c.A2 = 0xE;
    if (CpuTracking) Const(6, c.A2);
    // Fifth sprite: v 0xE0, 16 by 16, x at base plus 22, y at SP+60 plus 6.
    ps.WriteU8(c.SP + 31, (byte)c.S6);
    if (CpuTracking) InvalidateMem(c.SP + 31, c.S6);
    ps.WriteU16(c.SP + 24, (ushort)c.S3);
    if (CpuTracking) Sh(19, c.SP + 24, c.S3);
    ps.WriteU16(c.SP + 26, (ushort)c.S3);
    if (CpuTracking) Sh(19, c.SP + 26, c.S3);
    {
        var t0 = c.V0;
        c.V0 += 0x16;
        if (CpuTracking) Addi(2, 2, 22, c.V0, t0);
    }
    {
        var t0 = c.V1;
        c.V1 += 0x6;
        if (CpuTracking) Addi(3, 3, 6, c.V1, t0);
    }
    ps.WriteU16(c.SP + 20, (ushort)c.V0);
    if (CpuTracking) Sh(2, c.SP + 20, c.V0);
    ps.WriteU16(c.SP + 22, (ushort)c.V1);
    if (CpuTracking) Sh(3, c.SP + 22, c.V1);
    c.T0 = (uint)c.HI;
    if (CpuTracking) Mfhi(8, c.T0, c.HI);
    {
        var t0 = c.T0;
        var t1 = c.S1;
        c.V1 = t0 + t1;
        if (CpuTracking) Add(3, 8, 17, c.V1, t0, t1);
    }
    {
        var t0 = c.V1;
        c.V1 = (uint)((int)c.V1 >> 2);
        if (CpuTracking) Sra(3, 3, 2, c.V1, t0);
    }
    {
        var t0 = c.V1;
        var t1 = c.S4;
        c.V1 = t0 - t1;
        if (CpuTracking) Sub(3, 3, 20, c.V1, t0, t1);
    }
    {
        var t0 = c.V1;
        // Parity of S1/7 by the same halving trick; u becomes 112 + 16·parity, so S1 = 37
        // (quotient 5) gives 128.
        c.V0 = t0 >> 31;
        if (CpuTracking) Srl(2, 3, 31, c.V0, t0);
    }
    {
        var t0 = c.V1;
        var t1 = c.V0;
        c.V0 = t0 + t1;
        if (CpuTracking) Add(2, 3, 2, c.V0, t0, t1);
    }
    {
        var t0 = c.V0;
        c.V0 = (uint)((int)c.V0 >> 1);
        if (CpuTracking) Sra(2, 2, 1, c.V0, t0);
    }
    {
        var t0 = c.V0;
        c.V0 = c.V0 << 1;
        if (CpuTracking) Sll(2, 2, 1, c.V0, t0);
    }
    {
        var t0 = c.V1;
        var t1 = c.V0;
        c.V1 = t0 - t1;
        if (CpuTracking) Sub(3, 3, 2, c.V1, t0, t1);
    }
    {
        var t0 = c.V1;
        c.V1 = c.V1 << 4;
        if (CpuTracking) Sll(3, 3, 4, c.V1, t0);
    }
    {
        var t0 = c.V1;
        c.V1 += 0x70;
        if (CpuTracking) Addi(3, 3, 112, c.V1, t0);
    }
    ps.WriteU8(c.SP + 30, (byte)c.V1);
    if (CpuTracking) InvalidateMem(c.SP + 30, c.V1);
    c.RA = 0x8010501C;
    if (CpuTracking) Const(31, c.RA);
    CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
    // Reloads RA, S7 and S0 to S6 from the frame, then releases the 104-byte frame, so callers see
    // their saved registers again.
    c.RA = ps.ReadU32(c.SP + 96);
    if (CpuTracking) Lw(31, c.SP + 96, c.RA);
    c.S7 = ps.ReadU32(c.SP + 92);
    if (CpuTracking) Lw(23, c.SP + 92, c.S7);
    c.S6 = ps.ReadU32(c.SP + 88);
    if (CpuTracking) Lw(22, c.SP + 88, c.S6);
    c.S5 = ps.ReadU32(c.SP + 84);
    if (CpuTracking) Lw(21, c.SP + 84, c.S5);
    c.S4 = ps.ReadU32(c.SP + 80);
    if (CpuTracking) Lw(20, c.SP + 80, c.S4);
    c.S3 = ps.ReadU32(c.SP + 76);
    if (CpuTracking) Lw(19, c.SP + 76, c.S3);
    c.S2 = ps.ReadU32(c.SP + 72);
    if (CpuTracking) Lw(18, c.SP + 72, c.S2);
    c.S1 = ps.ReadU32(c.SP + 68);
    if (CpuTracking) Lw(17, c.SP + 68, c.S1);
    c.S0 = ps.ReadU32(c.SP + 64);
    if (CpuTracking) Lw(16, c.SP + 64, c.S0);
    {
        var t0 = c.SP;
        c.SP += 0x68;
        if (CpuTracking) Addi(29, 29, 104, c.SP, t0);
    }
}
}
