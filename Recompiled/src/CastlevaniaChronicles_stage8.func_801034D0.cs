/*
 * Builds one 32×32 textured quad on the stack at SP+16 and hands it to GsSortPoly, inside a
 * three-level loop kept in registers S7, FP and S6. The top edge's X shift comes from one rsin
 * call and the bottom edge's from a second call whose argument is one step further on, so the two
 * edges can be offset independently. Texture U/V bytes come from a halfword tile index at S3,
 * split into a 32-pixel column and row. S3 then advances by 4 and the counters are stepped.
 * Control either continues through func_80103488 or func_8010343C, or restores the saved registers
 * and pops the 152-byte frame.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;



namespace Recompiled {
public static partial class CastlevaniaChronicles_stage8 {
    /// <summary>Function starts at 0x801034D0.</summary>
    /// <param name="c">CPU Context.</param>
    /// <param name="m">Memory Interface, provides virtual memory functionality.</param>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801034D0_stage8(CpuContext c, IMemory m) {
        // Each operation is followed by a PGXP call that mirrors it for precision tracking.
        // Register numbers in those calls follow MIPS numbering, e.g. 2 = V0, 22 = S6, 30 = FP.
        var ram = (PSMemory)m;
        uint lhs, rhs;

        // V0 holds a value set before entry. Its low 16 bits must be saved into the quad record at
        // SP+30 before V0 is reused as scratch on the next lines.
        ram.WriteU16(c.SP + 30u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 30u, c.V0);
        // Adding the sign bit before the arithmetic shift halves A0 rounding toward zero: A0 = -5
        // gives (-5 + 1) >> 1 = -2, where a plain shift would give -3.
        lhs = c.A0;
        c.V0 = lhs >> 31;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 4, 31, c.V0, lhs);
        lhs = c.A0; rhs = c.V0;
        c.A0 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, lhs, rhs);
        lhs = c.A0;
        c.A0 = (uint)((int)lhs >> 1);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 1, c.A0, lhs);
        // The first rsin argument is (S6 + A0/2) << 8, so each S6 step moves it by 256.
        lhs = c.S6; rhs = c.A0;
        c.A0 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 22, 4, c.A0, lhs, rhs);
        lhs = c.A0;
        c.A0 = lhs << 8;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 8, c.A0, lhs);
        // A1 gains FP * 512, shifting the quad by 512 per FP step.
        lhs = c.FP;
        c.V0 = lhs << 9;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 30, 9, c.V0, lhs);
        lhs = c.A1; rhs = c.V0;
        c.A1 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, lhs, rhs);
        // The halfword at T2+86 is shifted right by 3 and added to S7 * 32. That makes each S7
        // step 32 units apart, matching the quad width.
        c.V1 = ram.ReadU16(c.T2 + 86u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.T2 + 86u, c.V1);
        lhs = c.S7;
        c.V0 = lhs << 5;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 23, 5, c.V0, lhs);
        lhs = c.V1;
        c.V1 = lhs >> 3;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 3, c.V1, lhs);
        lhs = c.V0; rhs = c.V1;
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
        // Masking to 9 bits and subtracting 256 maps the sum into -256..255. For example, S7 = 3
        // and halfword 80 give 96 + 10 = 106, then 106 - 256 = -150.
        lhs = c.V0;
        c.V0 = lhs & 511u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)511, c.V0, lhs);
        lhs = c.V0;
        c.V0 = lhs - 256u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-256), c.V0, lhs);
        // S2 is the base X of this quad, before any rsin shift is added.
        lhs = c.A1; rhs = c.V0;
        c.S2 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(18, 5, 2, c.S2, lhs, rhs);
        // S1 is the top Y: the word at SP+108 plus S6 * 32 + 40, so rows are 32 apart like the
        // quad height.
        lhs = c.S6;
        c.V0 = lhs << 5;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 22, 5, c.V0, lhs);
        c.V1 = ram.ReadU32(c.SP + 108u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 108u, c.V1);
        lhs = c.V0;
        c.V0 = lhs + 40u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)40, c.V0, lhs);
        lhs = c.V1; rhs = c.V0;
        c.S1 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(17, 3, 2, c.S1, lhs, rhs);
        // RA is set to the address after this call site so that the callee sees the same return
        // address as in the original code flow.
        c.RA = 0x80103520u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.rsin(c, ram);

        // Adding 2047 to a negative result before the arithmetic shift by 11 divides by 2048,
        // rounding toward zero. For -3000: (-3000 + 2047) >> 11 = -1, while -3000 >> 11 = -2.
        c.V1 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
        // T3 is the upper half of the address used for the global word read below.
        c.T3 = 0x80060000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(11, c.T3);
        if ((int)c.V1 < 0) {
            lhs = c.V1;
            c.V1 = lhs + 2047u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)2047, c.V1, lhs);
        }
        // The second rsin argument is built like the first, but from this global word instead of
        // the A0 passed in. The +1 on the halved value makes the argument 256 higher than it would
        // otherwise be.
        c.A0 = ram.ReadU32(c.T3 - 27912u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.T3 - 27912u, c.A0);
        lhs = c.V1;
        c.S0 = (uint)((int)lhs >> 11);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 3, 11, c.S0, lhs);
        lhs = c.A0;
        c.V0 = lhs >> 31;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 4, 31, c.V0, lhs);
        lhs = c.A0; rhs = c.V0;
        c.A0 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, lhs, rhs);
        lhs = c.A0;
        c.A0 = (uint)((int)lhs >> 1);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 1, c.A0, lhs);
        lhs = c.A0;
        c.A0 = lhs + 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)1, c.A0, lhs);
        lhs = c.S6; rhs = c.A0;
        c.A0 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 22, 4, c.A0, lhs, rhs);
        lhs = c.A0;
        c.A0 = lhs << 8;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 8, c.A0, lhs);
        c.RA = 0x80103554u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.rsin(c, ram);

        c.V1 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
        // V0 = S2 + S0: the top edge X, shifted by the first rsin result divided by 2048. The
        // second result in V1 is still unscaled and is divided by 2048 further down.
        lhs = c.S2; rhs = c.S0;
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 18, 16, c.V0, lhs, rhs);
        // Same rounding toward zero as for the first result, applied to the bottom-edge rsin value
        // before its shift by 11.
        if ((int)c.V1 < 0) {
            lhs = c.V1;
            c.V1 = lhs + 2047u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)2047, c.V1, lhs);
        }

        // Corner positions of the textured quad.
        ram.WriteU16(c.SP + 24u, (ushort)c.V0);
        // Each vertex takes 8 bytes: X at +0 and Y at +2, with texture bytes at +4 and +5. The
        // top-left vertex is at SP+24 and the top-right at SP+32, 32 to the right.
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24u, c.V0);
        lhs = c.V0;
        c.V0 = lhs + 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)32, c.V0, lhs);
        ram.WriteU16(c.SP + 32u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32u, c.V0);
        // The bottom edge uses the second rsin value: its left X goes to SP+40 and its right X, 32
        // further, to SP+48.
        lhs = c.V1;
        c.V0 = (uint)((int)lhs >> 11);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 11, c.V0, lhs);
        lhs = c.S2; rhs = c.V0;
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 18, 2, c.V0, lhs, rhs);
        // V1 = S1 + 32 is the bottom Y, shared by the two lower vertices. The two upper vertices
        // both use S1.
        lhs = c.S1;
        c.V1 = lhs + 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 17, (short)32, c.V1, lhs);
        ram.WriteU16(c.SP + 40u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 40u, c.V0);
        lhs = c.V0;
        c.V0 = lhs + 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)32, c.V0, lhs);
        ram.WriteU16(c.SP + 26u, (ushort)c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 26u, c.S1);
        ram.WriteU16(c.SP + 34u, (ushort)c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 34u, c.S1);
        ram.WriteU16(c.SP + 42u, (ushort)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 42u, c.V1);
        ram.WriteU16(c.SP + 48u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 48u, c.V0);
        ram.WriteU16(c.SP + 50u, (ushort)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 50u, c.V1);

        // Texture coordinates of the four corners, taken from the tile index at $s3.
        StoreTexU(c, ram, 28u, false);
        // Texture corners follow the vertex order. U gets +31 on the right-hand vertices and V
        // gets +31 on the lower ones, so each quad samples a 32×32 cell.
        StoreTexV(c, ram, 29u, false);
        StoreTexU(c, ram, 36u, true);
        StoreTexV(c, ram, 37u, false);
        StoreTexU(c, ram, 44u, false);
        StoreTexV(c, ram, 45u, true);
        StoreTexU(c, ram, 52u, true);

        // Repeats StoreTexV's arithmetic inline for the last V byte at SP+53, because the pointer
        // update and GsSortPoly arguments are interleaved with it.
        ulong product;
        // The high word of index * S4, shifted right by 4, is multiplied by 49 through shifts: (t
        // << 1) + t = 3t, << 4 gives 48t, + t gives 49t. That is subtracted from the index and
        // masked to 16 bits.
        c.A3 = ram.ReadU16(c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.S3, c.A3);
        lhs = c.A3; rhs = c.S4;
        product = (ulong)lhs * (ulong)rhs;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(7, 20, c.HI, c.LO, lhs, rhs, false);
        c.V1 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
        lhs = c.V1;
        c.V1 = lhs >> 4;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 4, c.V1, lhs);
        lhs = c.V1;
        c.V0 = lhs << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, lhs);
        lhs = c.V0; rhs = c.V1;
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
        lhs = c.V0;
        c.V0 = lhs << 4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, lhs);
        lhs = c.V0; rhs = c.V1;
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
        lhs = c.A3; rhs = c.V0;
        c.A3 = lhs - rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 7, 2, c.A3, lhs, rhs);
        lhs = c.A3;
        c.A3 = lhs & 65535u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(7, 7, (ushort)65535, c.A3, lhs);
        // This high word is the quotient estimate. It is finished below as (hi + ((a - hi) >> 1))
        // >> 2 and becomes the row.
        lhs = c.A3; rhs = c.S5;
        product = (ulong)lhs * (ulong)rhs;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(7, 21, c.HI, c.LO, lhs, rhs, false);
        // A0 = SP+16 (the quad record start), A1 = the word at SP+152 and A2 = 9 are the values in
        // place when GsSortPoly is called.
        c.A2 = 9u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        // S7 is incremented here, after its earlier use as the X step, so the check after
        // GsSortPoly sees the next count.
        lhs = c.S7;
        c.S7 = lhs + 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(23, 23, (short)1, c.S7, lhs);
        c.A1 = ram.ReadU32(c.SP + 152u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 152u, c.A1);
        lhs = c.SP;
        c.A0 = lhs + 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, lhs);
        // S3 moves to the next tile entry (4-byte stride) only after the index for this quad has
        // been read into A3.
        lhs = c.S3;
        c.S3 = lhs + 4u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, (short)4, c.S3, lhs);
        c.V0 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(2, c.V0, c.HI);
        lhs = c.A3; rhs = c.V0;
        c.A3 = lhs - rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 7, 2, c.A3, lhs, rhs);
        lhs = c.A3;
        c.A3 = lhs >> 1;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(7, 7, 1, c.A3, lhs);
        lhs = c.V0; rhs = c.A3;
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 7, c.V0, lhs, rhs);
        lhs = c.V0;
        c.V0 = lhs >> 2;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 2, c.V0, lhs);
        lhs = c.V0;
        c.V0 = lhs & 65535u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)65535, c.V0, lhs);
        // The row times 32, plus 31 for the lower edge, is stored as one byte. Rows up to 6 give
        // at most 223, which fits.
        lhs = c.V0;
        c.V0 = lhs << 5;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, lhs);
        lhs = c.V0;
        c.V0 = lhs + 31u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)31, c.V0, lhs);
        ram.WriteU8(c.SP + 53u, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 53u, c.V0);
        c.RA = 0x80103870u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // Called only after all four corners' positions and texture bytes are written into the
        // record at SP+16.
        CastlevaniaChronicles_main.GsSortPoly(c, ram);

        // Innermost loop: while S7 < 16, control goes to func_80103488. The return makes that call
        // the end of this method.
        lhs = c.S7;
        c.V0 = (int)lhs < 16 ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 23, (short)16, c.V0, lhs);
        if (c.V0 != 0u) {
            func_80103488(c, m);
            return;
        }
        // When S7 reaches 16, FP steps. While FP < 3, control goes to func_8010343C. T1 is loaded
        // before that test, so it is set on both paths.
        lhs = c.FP;
        c.FP = lhs + 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(30, 30, (short)1, c.FP, lhs);
        lhs = c.FP;
        c.V0 = (int)lhs < 3 ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 30, (short)3, c.V0, lhs);
        c.T1 = 0x80060000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
        if (c.V0 != 0u) {
            func_8010343C(c, m);
            return;
        }
        // Outer counter: S6 steps, and FP is cleared before the test so it is 0 whether or not
        // func_8010343C is taken.
        lhs = c.S6;
        c.S6 = lhs + 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(22, 22, (short)1, c.S6, lhs);
        lhs = c.S6;
        c.V0 = (int)lhs < 3 ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 22, (short)3, c.V0, lhs);
        c.FP = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(30, 0, c.FP);
        if (c.V0 != 0u) {
            func_8010343C(c, m);
            return;
        }

        // All three counters are done: RA, FP and S0–S7 are reloaded from the frame's save area at
        // SP+112..148.
        c.RA = ram.ReadU32(c.SP + 148u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 148u, c.RA);
        c.FP = ram.ReadU32(c.SP + 144u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 144u, c.FP);
        c.S7 = ram.ReadU32(c.SP + 140u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 140u, c.S7);
        c.S6 = ram.ReadU32(c.SP + 136u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 136u, c.S6);
        c.S5 = ram.ReadU32(c.SP + 132u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 132u, c.S5);
        c.S4 = ram.ReadU32(c.SP + 128u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 128u, c.S4);
        c.S3 = ram.ReadU32(c.SP + 124u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 124u, c.S3);
        c.S2 = ram.ReadU32(c.SP + 120u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 120u, c.S2);
        c.S1 = ram.ReadU32(c.SP + 116u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 116u, c.S1);
        c.S0 = ram.ReadU32(c.SP + 112u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 112u, c.S0);
        // Releasing 152 bytes balances the frame. SP+152 was read earlier as the caller's stack
        // slot.
        lhs = c.SP;
        c.SP = lhs + 152u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)152, c.SP, lhs);
        return;

        // Horizontal texture coordinate from the tile index, computed in $a0 ($v0, $v1 as scratch).
        static void StoreTexU(CpuContext c, PSMemory ram, uint offset, bool farEdge) {
            // Shares registers with the caller: it reads S3, S4 and S5, overwrites A0, V0, V1, HI
            // and LO, and writes one byte at SP+offset.
            uint left, right;
            ulong wide;
            // Same first step as the inline code: the high word of index * S4, shifted by 4, is
            // multiplied by 49 and removed, leaving a 16-bit remainder in A0.
            c.A0 = ram.ReadU16(c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S3, c.A0);
            left = c.A0; right = c.S4;
            wide = (ulong)left * (ulong)right;
            c.LO = (uint)wide;
            c.HI = (uint)(wide >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 20, c.HI, c.LO, left, right, false);
            c.V1 = c.HI;
            if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
            left = c.V1;
            c.V1 = left >> 4;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 4, c.V1, left);
            left = c.V1;
            c.V0 = left << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, left);
            left = c.V0; right = c.V1;
            c.V0 = left + right;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, left, right);
            left = c.V0;
            c.V0 = left << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, left);
            left = c.V0; right = c.V1;
            c.V0 = left + right;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, left, right);
            left = c.A0; right = c.V0;
            c.A0 = left - right;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, left, right);
            left = c.A0;
            c.A0 = left & 65535u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, (ushort)65535, c.A0, left);
            // The high word of remainder * S5 is refined as (hi + ((a - hi) >> 1)) >> 2 into the
            // quotient q.
            left = c.A0; right = c.S5;
            wide = (ulong)left * (ulong)right;
            c.LO = (uint)wide;
            c.HI = (uint)(wide >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 21, c.HI, c.LO, left, right, false);
            c.V1 = c.HI;
            if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
            left = c.A0; right = c.V1;
            c.V0 = left - right;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 4, 3, c.V0, left, right);
            left = c.V0;
            c.V0 = left >> 1;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 1, c.V0, left);
            left = c.V1; right = c.V0;
            c.V1 = left + right;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, left, right);
            left = c.V1;
            c.V1 = left >> 2;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 2, c.V1, left);
            // q * 7 is formed as (q << 3) - q and subtracted, leaving the column within the
            // remainder.
            left = c.V1;
            c.V0 = left << 3;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 3, c.V0, left);
            left = c.V0; right = c.V1;
            c.V0 = left - right;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, left, right);
            left = c.A0; right = c.V0;
            c.A0 = left - right;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, left, right);
            left = c.A0;
            c.A0 = left & 65535u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, (ushort)65535, c.A0, left);
            // The column times 32 selects a 32-pixel cell. farEdge adds 31 to reach the cell's
            // last pixel, so column 2 gives 64 or 95.
            left = c.A0;
            c.A0 = left << 5;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 5, c.A0, left);
            if (farEdge) {
                left = c.A0;
                c.A0 = left + 31u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)31, c.A0, left);
            }
            // Only the low byte is stored, because the primitive's U field at SP+offset is a
            // single byte.
            ram.WriteU8(c.SP + offset, (byte)c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + offset, c.A0);
        }

        // Vertical texture coordinate from the tile index, computed in $v0 ($v1, $t4, $a0 as scratch).
        static void StoreTexV(CpuContext c, PSMemory ram, uint offset, bool farEdge) {
            uint left, right;
            ulong wide;
            // Same remainder step as StoreTexU, but kept in V1, with T4 and A0 as scratch. A0 is
            // left changed by this helper.
            c.V1 = ram.ReadU16(c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S3, c.V1);
            left = c.V1; right = c.S4;
            wide = (ulong)left * (ulong)right;
            c.LO = (uint)wide;
            c.HI = (uint)(wide >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 20, c.HI, c.LO, left, right, false);
            c.T4 = c.HI;
            if (Pgxp.CpuTracking) PgxpCpu.Mfhi(12, c.T4, c.HI);
            left = c.T4;
            c.A0 = left >> 4;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 12, 4, c.A0, left);
            left = c.A0;
            c.V0 = left << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 1, c.V0, left);
            left = c.V0; right = c.A0;
            c.V0 = left + right;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, left, right);
            left = c.V0;
            c.V0 = left << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, left);
            left = c.V0; right = c.A0;
            c.V0 = left + right;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, left, right);
            left = c.V1; right = c.V0;
            c.V1 = left - right;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, left, right);
            left = c.V1;
            c.V1 = left & 65535u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, (ushort)65535, c.V1, left);
            left = c.V1; right = c.S5;
            wide = (ulong)left * (ulong)right;
            c.LO = (uint)wide;
            c.HI = (uint)(wide >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 21, c.HI, c.LO, left, right, false);
            // Here the quotient itself is the result, giving the row, whereas StoreTexU keeps what
            // remains after removing seven times it.
            c.V0 = c.HI;
            if (Pgxp.CpuTracking) PgxpCpu.Mfhi(2, c.V0, c.HI);
            left = c.V1; right = c.V0;
            c.V1 = left - right;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, left, right);
            left = c.V1;
            c.V1 = left >> 1;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 1, c.V1, left);
            left = c.V0; right = c.V1;
            c.V0 = left + right;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, left, right);
            left = c.V0;
            c.V0 = left >> 2;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 2, c.V0, left);
            left = c.V0;
            c.V0 = left & 65535u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)65535, c.V0, left);
            // The row times 32 is the cell's top edge, with farEdge adding 31 for its bottom edge.
            // Row 1 gives 32 or 63.
            left = c.V0;
            c.V0 = left << 5;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, left);
            if (farEdge) {
                left = c.V0;
                c.V0 = left + 31u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)31, c.V0, left);
            }
            // The low byte goes into the primitive's V field. The PGXP entry for that byte is
            // invalidated rather than tracked.
            ram.WriteU8(c.SP + offset, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + offset, c.V0);
        }
    }



}
}
