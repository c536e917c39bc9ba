/*
 * Draws a group of sprites with GsSortFastSprite. Two 32×16 sprites go at positions that
 * func_80028638 returns for the coordinate pairs at S3+0x68/0x6C and S3+0x58/0x5C. Then a column
 * of up to five 16×16 tiles steps upward from the second position and is clipped against the
 * first. One GsSPRITE record at SP+0x10 is reused for every draw, so fields written once (colour,
 * texture page, palette) carry into later draws, while position, size and texture offsets are
 * rewritten for each draw. The byte at S3+5 picks the first sprite's u offset, and S6 is passed as
 * the ordering-table argument each time.
 */
namespace Recompiled;

using static CastlevaniaChronicles_main;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Pgxp;
public static unsafe partial class CastlevaniaChronicles_stage7 {
    [MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80102C44_stage7(CpuContext c, IMemory m) {
	PSMemory e = (PSMemory)m;
    // Colour bytes r, g, b at SP+36..38 (record offsets 20–22) are never rewritten here, so every
    // sprite below gets this tint. Each PgxpCpu call mirrors the write before it when tracking is
    // on, and its first argument is the MIPS register number (2 = V0, 29 = SP).
    c.V0 = 0x97;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    e.WriteU8(c.SP + 36, (byte)c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 36, c.V0);
    c.V0 = 0x67;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    e.WriteU8(c.SP + 37, (byte)c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 37, c.V0);
    c.V0 = 0x40;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    e.WriteU8(c.SP + 38, (byte)c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 38, c.V0);
    { uint _pgxp_in=c.SP; c.A2 = c.SP + 0x38; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 0x38, c.A2, _pgxp_in); }
    // The texture page (offset 12) and the palette position cx, cy (offsets 16, 18) are set once
    // here and shared by all the draws.
    c.V0 = 0x1a;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    e.WriteU16(c.SP + 28, (ushort)c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 28, c.V0);
    c.V0 = 0x30;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    e.WriteU16(c.SP + 32, (ushort)c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32, c.V0);
    c.V0 = 0x1e8;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    e.WriteU16(c.SP + 34, (ushort)c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34, c.V0);
    // The coordinate pair from S3+0x68/0x6C goes in A0/A1, and the result addresses go in A2/A3.
    c.A0 = e.ReadU32(c.S3 + 0x68);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S3 + 0x68, c.A0);
    c.A1 = e.ReadU32(c.S3 + 0x6C);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S3 + 0x6C, c.A1);
    { uint _pgxp_in=c.SP; c.A3 = c.SP + 0x3C; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, 0x3C, c.A3, _pgxp_in); }
	// RA holds the return address the called routine would see, but control still comes back
	// through the C# call.
	c.RA = 0x80102C98;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    func_80028638(c, m);
    // The mode byte chooses the first sprite's u (SP+30). A value of 0 gives a fixed 0x40, 1 and 2
    // animate it from the halfword at S3+0x54, and 3 or more leave u and v unwritten before the
    // first draw.
    c.V1 = e.ReadU8(c.S3 + 0x5);
    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
    c.V0 = 0x1;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    if (c.V1 == c.V0) goto L_80102D34;
    {
        // This is a signed compare on a byte read as 0..255, so it separates 0 and 1 from 2 and
        // above.
        uint _pgxp_in=c.V1; c.V0 = (((int)c.V1) < 2) ? 1u : 0; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)2, c.V0, _pgxp_in);
    }
    if (c.V0 == 0) goto L_80102CE4;
    c.V0 = 0x2;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    { uint _pgxp_in=c.SP; c.A0 = c.SP + 0x10; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 0x10, c.A0, _pgxp_in); }
    if (c.V1 == 0) goto L_80102D00;
    c.A1 = c.S6;
    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);
    goto L_80102D74;
    L_80102CE4:
    c.V0 = 0x2;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    { uint _pgxp_in=c.SP; c.A0 = c.SP + 0x10; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 0x10, c.A0, _pgxp_in); }
    if (c.V1 == c.V0) goto L_80102D6C;
    c.A1 = c.S6;
    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);
    goto L_80102D74;
    L_80102D00:
    c.V0 = 0x40;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    e.WriteU8(c.SP + 30, (byte)c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
    c.V0 = 0xc0;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    e.WriteU8(c.SP + 31, (byte)c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
    goto L_80102DA8;
    L_80102D34:
    c.V0 = e.ReadU16(c.S3 + 0x54);
    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S3 + 0x54, c.V0);
    c.V1 = 0xc0;
    if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
    e.WriteU8(c.SP + 31, (byte)c.V1);
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.V1);
    { uint _pgxp_in=c.V0; c.V0 = c.V0 << 4; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, _pgxp_in); }
    goto L_80102D94;
    L_80102D6C:
    c.V0 = e.ReadU16(c.S3 + 0x54);
    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S3 + 0x54, c.V0);
    c.V1 = 0xc0;
    if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
    e.WriteU8(c.SP + 31, (byte)c.V1);
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.V1);
    { uint _pgxp_in=c.V0; c.V0 = c.V0 << 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, _pgxp_in); }
    L_80102D94:
    {
        uint _pgxp_in=c.V0; c.V0 = c.V0 & (uint)0x20; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0x20, c.V0, _pgxp_in);
    }
    {
        uint _pgxp_in=c.V0; c.V0 = c.V0 + 0x40; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)0x40, c.V0, _pgxp_in);
    }
    e.WriteU8(c.SP + 30, (byte)c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
    L_80102DA8:
    { uint _pgxp_in=c.SP; c.A0 = c.SP + 0x10; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 0x10, c.A0, _pgxp_in); }
    c.A1 = c.S6;
    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);
    L_80102D74:
    c.A2 = 0xf;
    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
    c.S2 = 0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
    c.S5 = 0x30;
    if (Pgxp.CpuTracking) PgxpCpu.Const(21, c.S5);
    c.S4 = 0x10;
    if (Pgxp.CpuTracking) PgxpCpu.Const(20, c.S4);
    c.S1 = 0x20;
    if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
    c.V0 = e.ReadU16(c.SP + 0x38);
    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 0x38, c.V0);
    c.V1 = e.ReadU16(c.SP + 0x3C);
    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 0x3C, c.V1);
    // The first sprite is 32×16 and centred on the first result, at x − 16, y − 8. S0 = 16 is also
    // reused later as the second sprite's u.
    c.S0 = c.S4;
    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 20, c.S0);
    e.WriteU16(c.SP + 24, (ushort)c.S1);
    if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 24, c.S1);
    e.WriteU16(c.SP + 26, (ushort)c.S0);
    if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 26, c.S0);
    {
        uint _pgxp_in=c.V0; c.V0 = c.V0 - 0x10; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-0x10, c.V0, _pgxp_in);
    }
    {
        uint _pgxp_in=c.V1; c.V1 = c.V1 - 0x8; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)-0x8, c.V1, _pgxp_in);
    }
    e.WriteU16(c.SP + 20, (ushort)c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20, c.V0);
    e.WriteU16(c.SP + 22, (ushort)c.V1);
    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22, c.V1);
	c.RA = 0x80102D5C;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    GsSortFastSprite(c, m);
    { uint _pgxp_in=c.SP; c.A2 = c.SP + 0x38; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 0x38, c.A2, _pgxp_in); }
    // The second coordinate pair comes from S3+0x58/0x5C. Its x overwrites SP+0x38 and its y goes
    // to SP+0x40, so from here on SP+0x38 holds the second x.
    c.A0 = e.ReadU32(c.S3 + 0x58);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S3 + 0x58, c.A0);
    c.A1 = e.ReadU32(c.S3 + 0x5C);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S3 + 0x5C, c.A1);
    { uint _pgxp_in=c.SP; c.A3 = c.SP + 0x40; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, 0x40, c.A3, _pgxp_in); }
	c.RA = 0x80102D70;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    func_80028638(c, m);
    { uint _pgxp_in=c.SP; c.A0 = c.SP + 0x10; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 0x10, c.A0, _pgxp_in); }
    c.A1 = c.S6;
    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);
    // The second 32×16 sprite goes at x − 16, y + 8, with u = 16 (from S0) and v = 0xC0.
    c.V0 = 0xc0;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    e.WriteU8(c.SP + 31, (byte)c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
    c.V0 = e.ReadU16(c.SP + 0x38);
    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 0x38, c.V0);
    c.V1 = e.ReadU16(c.SP + 0x40);
    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 0x40, c.V1);
    c.A2 = 0xf;
    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
    e.WriteU8(c.SP + 30, (byte)c.S0);
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.S0);
    e.WriteU16(c.SP + 24, (ushort)c.S1);
    if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 24, c.S1);
    e.WriteU16(c.SP + 26, (ushort)c.S0);
    if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 26, c.S0);
    {
        uint _pgxp_in=c.V0; c.V0 = c.V0 - 0x10; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-0x10, c.V0, _pgxp_in);
    }
    {
        uint _pgxp_in=c.V1; c.V1 = c.V1 + 0x8; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)0x8, c.V1, _pgxp_in);
    }
    e.WriteU16(c.SP + 20, (ushort)c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20, c.V0);
    e.WriteU16(c.SP + 22, (ushort)c.V1);
    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22, c.V1);
	c.RA = 0x80102DAC;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    GsSortFastSprite(c, m);
    // The loop runs i = S2 from 0 to 4, and each tile's top is S0 = Y2 − 16·i − 8. Y2 is the word
    // at SP+0x40 and Y1 the word at SP+0x3C, and the tests compare them as signed words.
    // Interrupts are polled once per pass.
    L_80102EE4:
	RecompOne.Runtime.Interrupts.Poll(c, m);
    c.V0 = c.S2 << 4;
    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 18, 4, c.V0, c.S2);
    c.V1 = e.ReadU32(c.SP + 0x40);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 0x40, c.V1);
    c.A0 = e.ReadU32(c.SP + 0x3C);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 0x3C, c.A0);
    {
        uint _pgxp_in=c.V1; c.V1 = _pgxp_in - c.V0; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, _pgxp_in, c.V0);
    }
    {
        uint _pgxp_in=c.V1; c.S0 = c.V1 - 0x8; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 3, (short)-0x8, c.S0, _pgxp_in);
    }
    {
        uint _pgxp_in=c.A0; c.V0 = c.A0 - 0x10; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, (short)-0x10, c.V0, _pgxp_in);
    }
    {
        // If S0 ≤ Y1 − 16, the whole tile lies above Y1 and both paths below skip it. If S0 ≥ Y1,
        // the tile is drawn whole. Otherwise the part of the tile above Y1 is cut off.
        uint _pgxp_in=c.V0; uint _pgxp_in2=c.S0; c.V0 = (((int)c.V0) < ((int)c.S0)) ? 1u : 0; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 16, c.V0, _pgxp_in, _pgxp_in2);
    }
    if (c.V0 != 0) goto L_80102320;
    {
        uint _pgxp_in=c.S0; uint _pgxp_in2=c.A0; c.V0 = (((int)c.S0) < ((int)c.A0)) ? 1u : 0; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 4, c.V0, _pgxp_in, _pgxp_in2);
    }
    goto L_8001036C;
    L_80102320:
    {
        uint _pgxp_in=c.S0; uint _pgxp_in2=c.A0; c.V0 = (((int)c.S0) < ((int)c.A0)) ? 1u : 0; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 4, c.V0, _pgxp_in, _pgxp_in2);
    }
    { uint _pgxp_in=c.SP; c.A0 = c.SP + 0x10; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 0x10, c.A0, _pgxp_in); }
    if (c.V0 == 0) goto L_8001034C;
    // A clipped tile gets y = Y1, h = S0 − Y1 + 16 (1..15) and v = 0xC0 − (S0 − Y1) as a byte, so
    // the texture starts as many rows in as were cut. For example, Y1 = 100 and S0 = 95 give h 11,
    // v 0xC5 and y 100. A2 = 16 serves as both the height addend and the priority.
    c.A1 = c.S6;
    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);
    c.A2 = 0x10;
    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
    // Only the low byte of Y1 is read here, which is enough because v keeps only 8 bits.
    c.V1 = e.ReadU8(c.SP + 0x3C);
    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
    c.V0 = 0xffffffc0;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    e.WriteU8(c.SP + 30, (byte)c.S5);
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.S5);
    e.WriteU16(c.SP + 24, (ushort)c.S4);
    if (Pgxp.CpuTracking) PgxpCpu.Sh(20, c.SP + 24, c.S4);
    {
        uint _pgxp_in=c.S0; uint _pgxp_in2=c.V1; c.V1 = _pgxp_in - _pgxp_in2; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 16, 3, c.V1, _pgxp_in, _pgxp_in2);
    }
    {
        uint _pgxp_in=c.V0; uint _pgxp_in2=c.V1; c.V0 = _pgxp_in - _pgxp_in2; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, _pgxp_in, _pgxp_in2);
    }
    e.WriteU8(c.SP + 31, (byte)c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
    c.V0 = e.ReadU16(c.SP + 0x38);
    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 0x38, c.V0);
    c.V1 = e.ReadU16(c.SP + 0x3C);
    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 0x3C, c.V1);
    {
        uint _pgxp_in=c.V0; c.V0 = c.V0 - 0x8; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-0x8, c.V0, _pgxp_in);
    }
    e.WriteU16(c.SP + 22, (ushort)c.V1);
    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22, c.V1);
    {
        uint _pgxp_in=c.S0; uint _pgxp_in2=c.V1; c.V1 = _pgxp_in - _pgxp_in2; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 16, 3, c.V1, _pgxp_in, _pgxp_in2);
    }
    {
        uint _pgxp_in=c.V1; uint _pgxp_in2=c.A2; c.V1 = _pgxp_in + _pgxp_in2; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 6, c.V1, _pgxp_in, _pgxp_in2);
    }
    e.WriteU16(c.SP + 20, (ushort)c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20, c.V0);
    e.WriteU16(c.SP + 26, (ushort)c.V1);
    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 26, c.V1);
	c.RA = 0x80102E20;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    GsSortFastSprite(c, m);
    L_8001036C:
    c.V0 = e.ReadU32(c.SP + 0x3C);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 0x3C, c.V0);
    {
        uint _pgxp_in=c.S0; uint _pgxp_in2=c.V0; c.V0 = (((int)c.S0) < ((int)c.V0)) ? 1u : 0; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 2, c.V0, _pgxp_in, _pgxp_in2);
    }
    if (c.V0 != 0) goto L_801035BC;
    L_8001034C:
    { uint _pgxp_in=c.SP; c.A0 = c.SP + 0x10; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 0x10, c.A0, _pgxp_in); }
    c.A1 = c.S6;
    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);
    c.A2 = 0x10;
    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
    c.V1 = e.ReadU16(c.SP + 0x38);
    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 0x38, c.V1);
    c.V0 = 0xc0;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    e.WriteU8(c.SP + 30, (byte)c.S5);
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.S5);
    e.WriteU8(c.SP + 31, (byte)c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
    e.WriteU16(c.SP + 22, (ushort)c.S0);
    if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 22, c.S0);
    e.WriteU16(c.SP + 24, (ushort)c.S4);
    if (Pgxp.CpuTracking) PgxpCpu.Sh(20, c.SP + 24, c.S4);
    e.WriteU16(c.SP + 26, (ushort)c.S4);
    if (Pgxp.CpuTracking) PgxpCpu.Sh(20, c.SP + 26, c.S4);
    {
        uint _pgxp_in=c.V1; c.V1 = c.V1 - 0x8; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)-0x8, c.V1, _pgxp_in);
    }
    e.WriteU16(c.SP + 20, (ushort)c.V1);
    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 20, c.V1);
	c.RA = 0x80102E68;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    GsSortFastSprite(c, m);
    L_801035BC:
    {
        // The loop makes five passes in all and stops when S2 reaches 5.
        uint _pgxp_in=c.S2; c.S2 = c.S2 + 0x1; if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 0x1, c.S2, _pgxp_in);
    }
    {
        uint _pgxp_in=c.S2; c.V0 = (((int)c.S2) < ((int)0x5)) ? 1u : 0; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 18, (short)0x5, c.V0, _pgxp_in);
    }
    if (c.V0 != 0) goto L_80102EE4;
    // RA and S0–S6 are restored from the frame, and the 0x68-byte frame is then released.
    c.RA = e.ReadU32(c.SP + 0x64);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x64, c.RA);
    c.S6 = e.ReadU32(c.SP + 0x60);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 0x60, c.S6);
    c.S5 = e.ReadU32(c.SP + 0x5C);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 0x5C, c.S5);
    c.S4 = e.ReadU32(c.SP + 0x58);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 0x58, c.S4);
    c.S3 = e.ReadU32(c.SP + 0x54);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 0x54, c.S3);
    c.S2 = e.ReadU32(c.SP + 0x50);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x50, c.S2);
    c.S1 = e.ReadU32(c.SP + 0x4C);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x4C, c.S1);
    c.S0 = e.ReadU32(c.SP + 0x48);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x48, c.S0);
    { uint _pgxp_in=c.SP; c.SP = c.SP + 0x68; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 0x68, c.SP, _pgxp_in); }
    return;
}
}
