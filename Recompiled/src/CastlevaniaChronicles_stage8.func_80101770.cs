/*
 * Draws a band of textured quads whose side edges are bent sideways by a sine wave. Each quad is
 * built in a POLY_FT4-shaped block at SP+16 and then passed to GsSortPoly. The entry V0 is halved
 * and offset to give the x of column 0, kept at SP+56. A pointer read from a global word gives S1,
 * a cursor over 4-byte entries whose first halfword supplies the texture page, CLUT and texture
 * coordinates. Nested loops walk FP rows up to 2, 48 columns of 32 pixels and two 16-pixel halves
 * per cell, and build only columns whose x is in range. FP, S2, S4 and the saved-register slots at
 * SP+64 to SP+100 must be set before the method runs, and it ends by restoring those registers and
 * releasing the 104-byte frame.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static unsafe partial class CastlevaniaChronicles_stage8 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80101770_stage8(CpuContext c, IMemory m) {
        // The cast throws InvalidCastException if m is some other IMemory implementation. e is
        // used for every typed read and write here, while m is passed unchanged to the called
        // routines.
        var e = (PSMemory)m;
        var p = c.V0;
        // V0 is halved with rounding toward zero: its sign bit (0 or 1) is added before the
        // arithmetic shift, so -5 becomes (-5 + 1) >> 1 = -2 rather than -3, and 5 becomes 2. p
        // keeps the pre-shift value so the tracker gets the real operand.
        c.V1 = c.V0 >> 31;
        // When PGXP tracking is on, each operation is mirrored to PgxpCpu with MIPS register
        // numbers (2 = V0, 3 = V1, 4 = A0, 29 = SP, 30 = FP, 31 = RA) and the operand values
        // captured before the destination was overwritten. These calls receive plain numbers, not
        // c, so they cannot change the emulated registers.
        if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 2, 31, c.V1, p);
        var q = c.V0;
        var r = c.V1;
        c.V0 = q + r;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, q, r);
        var s = c.V0;
        c.V0 = unchecked((uint)((int)c.V0 >> 1));
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, s);
        var t = c.V0;
        // The halved value plus 1280 is the x of column 0. For V0 = -2600 this gives -1300 + 1280
        // = -20, and column n then starts at -20 + 32n.
        c.V0 = c.V0 + 1280u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1280, c.V0, t);
        // Kept at SP+56 because V0 and A3 are reused throughout; every column pass reloads the
        // base from this slot.
        e.WriteU32(c.SP + 56u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 56u, c.V0);
        // RA is loaded with the return address a jal would have left, so a callee that reads or
        // saves RA sees that value. Control still comes back here through the ordinary C# call.
        c.RA = 2148538248u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // SetPolyFT4 runs once, before the loops write any per-quad field. After that, the same
        // stack block is refilled for every quad.
        CastlevaniaChronicles_main.SetPolyFT4(c, m);
        c.V0 = 2148663296u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // V1 becomes the word stored at a fixed global address. It is used as a base pointer, and
        // 194 bytes past it is the first entry the loops read.
        c.V1 = e.ReadU32(c.V0 - 26088u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 - 26088u, c.V1);
        // Bytes SP+20 to SP+22 sit 4 to 6 bytes into the block at SP+16, the red, green and blue
        // of the POLY_FT4 layout. 128 in each is the neutral texture brightness. They are written
        // only here because nothing later in the method stores to those bytes.
        c.V0 = 128u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        e.WriteU8(c.SP + 20u, (byte)c.V0);
        // Byte stores are not tracked with full precision, so the tracker is only told to
        // invalidate that address.
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 20u, c.V0);
        e.WriteU8(c.SP + 21u, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 21u, c.V0);
        e.WriteU8(c.SP + 22u, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 22u, c.V0);
        var u = c.V1;
        // S1 steps 4 bytes per column, drawn or not. Only the halfword at S1 is read, and it is
        // read again for each field that depends on it.
        c.S1 = c.V1 + 194u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 3, 194, c.S1, u);
        // S7 is the column counter, 0 to 47; it is reset to 0 before each row.
        c.S7 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(23, 0, c.S7);
        // Row loop: the body runs at least once and then repeats while the incremented FP is below
        // 3. FP = 0 on entry therefore gives rows 0, 1 and 2.
        while (true) {
            // The runtime's interrupt poll runs once per pass here, as it does at the top of both
            // inner loops.
            RecompOne.Runtime.Interrupts.Poll(c, m);
            var v = c.FP;
            // FP*2, kept at SP+60, is the wave index of the row's top edge. Adding the half number
            // gives indices 2FP, 2FP+1 and 2FP+2 for the edges down the row; FP = 1 gives 2, 3 and
            // 4.
            c.A3 = c.FP << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 30, 1, c.A3, v);
            e.WriteU32(c.SP + 60u, c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.SP + 60u, c.A3);
            while (true) {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                // S5 picks the upper (0) or lower (1) 16-pixel half of the cell and restarts at 0
                // for every column.
                c.S5 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(21, 0, c.S5);
                // The column x base is reloaded from SP+56 because A3 was overwritten by the
                // previous column's wave and call setup.
                c.A3 = e.ReadU32(c.SP + 56u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.SP + 56u, c.A3);
                var w = c.S7;
                c.V0 = c.S7 << 5;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 23, 5, c.V0, w);
                var x = c.A3;
                var y = c.V0;
                // S6 = column base + S7*32 is the unbent left x of this column. With base -20 and
                // S7 = 3 it is 76.
                c.S6 = x + y;
                if (Pgxp.CpuTracking) PgxpCpu.Add(22, 7, 2, c.S6, x, y);
                var z = c.FP;
                // V0 = FP*32 here so that adding 40 at the top of the half loop gives the row's
                // top y.
                c.V0 = c.FP << 5;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 30, 5, c.V0, z);
                while (true) {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    var aa = c.V0;
                    // S3 = FP*32 + 40 is the top y of the row; FP = 1 gives 72. V0 is reset to
                    // FP*32 before each half, so S3 is the same for both halves and the half
                    // offset is added later.
                    c.V0 = c.V0 + 40u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 40, c.V0, aa);
                    c.S3 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(19, 2, c.S3);
                    var ab = c.S6;
                    c.V0 = c.S6 + 63u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 22, 63, c.V0, ab);
                    var ac = c.V0;
                    // The quad is built only when S6 + 63, compared unsigned, is below 351, which
                    // means -63 <= S6 <= 287. Below -63 the sum wraps to a huge unsigned value and
                    // fails. S6 = -20 passes (43) and S6 = 300 fails (363). A skipped column still
                    // advances S5, S7 and S1.
                    c.V0 = unchecked((uint)(c.V0 < 351 ? 1 : 0));
                    if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 351, c.V0, ac);
                    if (c.V0 != 0) {
                        // h, the entry halfword, read as an unsigned 16-bit value into V0.
                        c.V0 = e.ReadU16(c.S1);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1, c.V0);
                        var ad = c.V0;
                        var ae = c.S2;
                        // The unsigned 32-bit operands are multiplied in 64 bits, so the product
                        // cannot overflow; LO and HI receive its low and high words.
                        var af = (ulong)ad * (ulong)ae;
                        c.LO = (uint)(af);
                        c.HI = (uint)(af >> 32);
                        if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 18, c.HI, c.LO, ad, ae, false);
                        // q is the high word of h*S2 shifted right by 4. It is used as a quotient
                        // of h, and the same q reappears below where 49*q is taken from h.
                        c.A3 = c.HI;
                        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(7, c.A3, c.HI);
                        var ag = c.A3;
                        c.V0 = c.A3 >> 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 7, 4, c.V0, ag);
                        var ah = c.V0;
                        // Masking to 16 bits keeps q to a halfword before the range test.
                        c.V1 = c.V0 & 65535u;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 2, 65535, c.V1, ah);
                        var ai = c.V1;
                        // The texture page value is q + 4 when q is 10 or less and q + 9 from 11
                        // on, so q = 10 gives 14 and q = 11 gives 20. In the else branch the +4
                        // result is replaced by the +9 one.
                        c.V0 = unchecked((uint)(c.V1 < 11 ? 1 : 0));
                        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, 11, c.V0, ai);
                        if (c.V0 != 0) {
                            var aj = c.V1;
                            c.A0 = c.V1 + 4u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, 4, c.A0, aj);
                        } else {
                            var ak = c.V1;
                            c.A0 = c.V1 + 4u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, 4, c.A0, ak);
                            var al = c.V1;
                            c.A0 = c.V1 + 9u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, 9, c.A0, al);
                        }
                        // Stored at SP+38, offset 22 of the block, the tpage field; only the low
                        // 16 bits are kept.
                        e.WriteU16(c.SP + 38u, (ushort)c.A0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.SP + 38u, c.A0);
                        c.A1 = e.ReadU16(c.S1);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S1, c.A1);
                        var am = c.A1;
                        // The CLUT x passed to GetClut in A0 is (h >> 9)*16 + 960. For h = 2565, h
                        // >> 9 = 5, so x = 80 + 960 = 1040.
                        c.A0 = c.A1 >> 9;
                        if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 5, 9, c.A0, am);
                        var an = c.A0;
                        c.A0 = c.A0 << 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 4, c.A0, an);
                        var ao = c.A0;
                        c.A0 = c.A0 + 960u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 960, c.A0, ao);
                        var ap = c.A1;
                        // The CLUT y in A1 is the low 9 bits of h, so 0 to 511; h = 2565 gives 5.
                        c.A1 = c.A1 & 511u;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 5, 511, c.A1, ap);
                        c.RA = 2148538404u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        // GetClut returns in V0, and that value is stored at SP+30 as the clut
                        // field, offset 14.
                        CastlevaniaChronicles_main.GetClut(c, m);
                        // A3 is an argument register that a callee may overwrite, so the row's
                        // wave base is reloaded from SP+60 after the call.
                        c.A3 = e.ReadU32(c.SP + 60u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.SP + 60u, c.A3);
                        e.WriteU16(c.SP + 30u, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 30u, c.V0);
                        var aq = c.A3;
                        var ar = c.S5;
                        // Top-edge angle: ((2FP + S5)*32 + G)*16, with G the word at a fixed
                        // global address. For FP = 1, S5 = 0 and G = 10 this is (64 + 10)*16 =
                        // 1184.
                        c.A0 = aq + ar;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 7, 21, c.A0, aq, ar);
                        c.A3 = 2147876864u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
                        // G is read again before each rsin call instead of being kept in a
                        // register.
                        c.V0 = e.ReadU32(c.A3 - 27912u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A3 - 27912u, c.V0);
                        var @as = c.A0;
                        c.A0 = c.A0 << 5;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 5, c.A0, @as);
                        var at = c.A0;
                        var au = c.V0;
                        c.A0 = at + au;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, at, au);
                        var av = c.A0;
                        c.A0 = c.A0 << 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 4, c.A0, av);
                        c.RA = 2148538440u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        // rsin receives the angle in A0 and returns in V0; the result is scaled
                        // down by 1024 below to give a pixel offset.
                        CastlevaniaChronicles_main.rsin(c, m);
                        c.V1 = c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
                        // Adding 1023 to a negative result before the arithmetic shift by 10
                        // rounds the division by 1024 toward zero. -2000 becomes -977 >> 10 = -1,
                        // 2000 gives 1, and anything from -1023 to 1023 gives 0.
                        if ((int)c.V1 < 0) {
                            var aw = c.V1;
                            c.V1 = c.V1 + 1023u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 1023, c.V1, aw);
                        }
                        var ax = c.S5;
                        // The bottom edge uses index 2FP + S5 + 1, which is the top index of the
                        // half below, including the next row's first half. Adjacent quads
                        // therefore get the same offset on a shared edge and meet without a gap.
                        c.A0 = c.S5 + 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 21, 1, c.A0, ax);
                        c.A3 = e.ReadU32(c.SP + 60u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.SP + 60u, c.A3);
                        var ay = c.V1;
                        // S0 is the top-edge x offset, added to both x0 and x1.
                        c.S0 = unchecked((uint)((int)c.V1 >> 10));
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 3, 10, c.S0, ay);
                        var az = c.A3;
                        var ba = c.A0;
                        c.A0 = az + ba;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 7, 4, c.A0, az, ba);
                        c.A3 = 2147876864u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
                        c.V0 = e.ReadU32(c.A3 - 27912u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A3 - 27912u, c.V0);
                        var bb = c.A0;
                        c.A0 = c.A0 << 5;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 5, c.A0, bb);
                        var bc = c.A0;
                        var bd = c.V0;
                        c.A0 = bc + bd;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, bc, bd);
                        var be = c.A0;
                        c.A0 = c.A0 << 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 4, c.A0, be);
                        c.RA = 2148538496u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.rsin(c, m);
                        c.A0 = c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
                        // Both branches set V0 = S6 + S0, the x of the top-left corner. The
                        // negative branch also adds 1023 to the bottom-edge result so that its
                        // shift by 10 rounds toward zero like S0.
                        if ((int)c.A0 >= 0) {
                            var bf = c.S6;
                            var bg = c.S0;
                            c.V0 = bf + bg;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 22, 16, c.V0, bf, bg);
                        } else {
                            var bh = c.S6;
                            var bi = c.S0;
                            c.V0 = bh + bi;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 22, 16, c.V0, bh, bi);
                            var bj = c.A0;
                            c.A0 = c.A0 + 1023u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 1023, c.A0, bj);
                        }
                        var bk = c.S5;
                        // A2 = S5*16 is this half's offset, used for both the y positions and the
                        // v texture coordinates. A2 keeps this value until it is replaced by 30
                        // just before GsSortPoly.
                        c.A2 = c.S5 << 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 21, 4, c.A2, bk);
                        var bl = c.S3;
                        var bm = c.A2;
                        // V1 = FP*32 + 40 + S5*16, the top y of this half; FP = 1 with S5 = 1
                        // gives 88.
                        c.V1 = bl + bm;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 19, 6, c.V1, bl, bm);
                        // x0 goes to offset 8 and, below, x1 = x0 + 32 to offset 16. Both edges
                        // are therefore 32 pixels long, whatever their sine shift.
                        e.WriteU16(c.SP + 24u, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24u, c.V0);
                        var bn = c.V0;
                        c.V0 = c.V0 + 32u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 32, c.V0, bn);
                        e.WriteU16(c.SP + 32u, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32u, c.V0);
                        var bo = c.A0;
                        // V0 = S6 + bottom result / 1024, the x of the bottom-left corner, which
                        // can differ from x0 by the difference of the two sine offsets.
                        c.V0 = unchecked((uint)((int)c.A0 >> 10));
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 4, 10, c.V0, bo);
                        var bp = c.S6;
                        var bq = c.V0;
                        c.V0 = bp + bq;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 22, 2, c.V0, bp, bq);
                        // y0 at offset 10 and y1 at offset 18 both take the half's top y, so the
                        // top edge stays horizontal.
                        e.WriteU16(c.SP + 26u, (ushort)c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 26u, c.V1);
                        e.WriteU16(c.SP + 34u, (ushort)c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 34u, c.V1);
                        var br = c.A2;
                        // V1 = top y + 16, the shared y of the two bottom corners.
                        c.V1 = c.A2 + 16u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 6, 16, c.V1, br);
                        var bs = c.S3;
                        var bt = c.V1;
                        c.V1 = bs + bt;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 19, 3, c.V1, bs, bt);
                        // x2 goes to offset 24 and x3 = x2 + 32 to offset 32, with y2 and y3 at
                        // offsets 26 and 34. The bottom edge moves sideways as a whole.
                        e.WriteU16(c.SP + 40u, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 40u, c.V0);
                        var bu = c.V0;
                        c.V0 = c.V0 + 32u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 32, c.V0, bu);
                        e.WriteU16(c.SP + 42u, (ushort)c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 42u, c.V1);
                        e.WriteU16(c.SP + 48u, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 48u, c.V0);
                        e.WriteU16(c.SP + 50u, (ushort)c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 50u, c.V1);
                        // The eight u/v bytes are each recomputed from the entry halfword. First r
                        // = (h - 49q) & 0xFFFF, then k comes from r by a second high-word
                        // multiply, and r is split by 7 into a column part and a row part.
                        c.A0 = e.ReadU16(c.S1);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S1, c.A0);
                        var bv = c.A0;
                        var bw = c.S2;
                        var bx = (ulong)bv * (ulong)bw;
                        c.LO = (uint)(bx);
                        c.HI = (uint)(bx >> 32);
                        if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 18, c.HI, c.LO, bv, bw, false);
                        c.V1 = c.HI;
                        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
                        var by = c.V1;
                        c.V1 = c.V1 >> 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 4, c.V1, by);
                        var bz = c.V1;
                        c.V0 = c.V1 << 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, bz);
                        var ca = c.V0;
                        var cb = c.V1;
                        // V0 is built from shifts and adds as ((2q + q) << 4) + q = 49q; q = 1
                        // gives 48 + 1 = 49.
                        c.V0 = ca + cb;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, ca, cb);
                        var cc = c.V0;
                        c.V0 = c.V0 << 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, cc);
                        var cd = c.V0;
                        var ce = c.V1;
                        c.V0 = cd + ce;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, cd, ce);
                        var cf = c.A0;
                        var cg = c.V0;
                        // r = h - 49q, masked to 16 bits on the next step; with h = 60 and q = 1,
                        // r = 11.
                        c.A0 = cf - cg;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, cf, cg);
                        var ch = c.A0;
                        c.A0 = c.A0 & 65535u;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, 65535, c.A0, ch);
                        var ci = c.A0;
                        // t is the high word of r*S4, and k = (((r - t) >> 1) + t) >> 2. This
                        // add-back form keeps the intermediate sum inside 32 bits.
                        var cj = c.S4;
                        var ck = (ulong)ci * (ulong)cj;
                        c.LO = (uint)(ck);
                        c.HI = (uint)(ck >> 32);
                        if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 20, c.HI, c.LO, ci, cj, false);
                        c.V1 = c.HI;
                        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
                        var cl = c.A0;
                        var cm = c.V1;
                        c.V0 = cl - cm;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 4, 3, c.V0, cl, cm);
                        var cn = c.V0;
                        c.V0 = c.V0 >> 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 1, c.V0, cn);
                        var co = c.V1;
                        var cp = c.V0;
                        c.V1 = co + cp;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, co, cp);
                        var cq = c.V1;
                        c.V1 = c.V1 >> 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 2, c.V1, cq);
                        var cr = c.V1;
                        c.V0 = c.V1 << 3;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 3, c.V0, cr);
                        var cs = c.V0;
                        var ct = c.V1;
                        // V0 = (k << 3) - k = 7k, so the code treats k as r/7 and A0 becomes r -
                        // 7k; r = 11 with k = 1 gives 4.
                        c.V0 = cs - ct;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, cs, ct);
                        var cu = c.A0;
                        var cv = c.V0;
                        c.A0 = cu - cv;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, cu, cv);
                        var cw = c.A0;
                        c.A0 = c.A0 & 65535u;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, 65535, c.A0, cw);
                        var cx = c.A0;
                        // u0 = (r - 7k)*32, so 4 gives 128. For r - 7k from 0 to 6 the largest u
                        // is 192, or 223 with the +31 used later, so the byte store loses nothing.
                        c.A0 = c.A0 << 5;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 5, c.A0, cx);
                        // u0 goes to offset 12 of the block.
                        e.WriteU8(c.SP + 28u, (byte)c.A0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 28u, c.A0);
                        // v0 repeats the h, q, r, k chain in V1, V0 and T0, and this time keeps k
                        // instead of the remainder.
                        c.V1 = e.ReadU16(c.S1);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S1, c.V1);
                        var cy = c.V1;
                        var cz = c.S2;
                        var da = (ulong)cy * (ulong)cz;
                        c.LO = (uint)(da);
                        c.HI = (uint)(da >> 32);
                        if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 18, c.HI, c.LO, cy, cz, false);
                        c.T0 = c.HI;
                        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
                        var db = c.T0;
                        c.A0 = c.T0 >> 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 8, 4, c.A0, db);
                        var dc = c.A0;
                        c.V0 = c.A0 << 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 1, c.V0, dc);
                        var dd = c.V0;
                        var de = c.A0;
                        c.V0 = dd + de;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, dd, de);
                        var df = c.V0;
                        c.V0 = c.V0 << 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, df);
                        var dg = c.V0;
                        var dh = c.A0;
                        c.V0 = dg + dh;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, dg, dh);
                        var di = c.V1;
                        var dj = c.V0;
                        // V1 = h - 49q again, masked to 16 bits on the next line, the same r as
                        // for u0.
                        c.V1 = di - dj;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, di, dj);
                        var dk = c.V1;
                        c.V1 = c.V1 & 65535u;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 65535, c.V1, dk);
                        var dl = c.V1;
                        var dm = c.S4;
                        var dn = (ulong)dl * (ulong)dm;
                        c.LO = (uint)(dn);
                        c.HI = (uint)(dn >> 32);
                        if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 20, c.HI, c.LO, dl, dm, false);
                        c.V0 = c.HI;
                        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(2, c.V0, c.HI);
                        var @do = c.V1;
                        var dp = c.V0;
                        c.V1 = @do - dp;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, @do, dp);
                        var dq = c.V1;
                        c.V1 = c.V1 >> 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 1, c.V1, dq);
                        var dr = c.V0;
                        var ds = c.V1;
                        c.V0 = dr + ds;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, dr, ds);
                        var dt = c.V0;
                        c.V0 = c.V0 >> 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 2, c.V0, dt);
                        var du = c.V0;
                        c.V0 = c.V0 & 65535u;
                        // v0 = (k & 0xFFFF)*32 + S5*16. The upper half of a cell samples texture
                        // rows from k*32 and the lower half from k*32 + 16; k = 1 with S5 = 1
                        // gives 48.
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 65535, c.V0, du);
                        var dv = c.V0;
                        c.V0 = c.V0 << 5;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, dv);
                        var dw = c.V0;
                        var dx = c.A2;
                        c.V0 = dw + dx;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 6, c.V0, dw, dx);
                        // v0 goes to offset 13.
                        e.WriteU8(c.SP + 29u, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 29u, c.V0);
                        c.A0 = e.ReadU16(c.S1);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S1, c.A0);
                        var dy = c.A0;
                        var dz = c.S2;
                        var ea = (ulong)dy * (ulong)dz;
                        c.LO = (uint)(ea);
                        c.HI = (uint)(ea >> 32);
                        if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 18, c.HI, c.LO, dy, dz, false);
                        c.V1 = c.HI;
                        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
                        var eb = c.V1;
                        c.V1 = c.V1 >> 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 4, c.V1, eb);
                        var ec = c.V1;
                        c.V0 = c.V1 << 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, ec);
                        var ed = c.V0;
                        var ee = c.V1;
                        c.V0 = ed + ee;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, ed, ee);
                        var ef = c.V0;
                        c.V0 = c.V0 << 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, ef);
                        var eg = c.V0;
                        var eh = c.V1;
                        c.V0 = eg + eh;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, eg, eh);
                        var ei = c.A0;
                        var ej = c.V0;
                        c.A0 = ei - ej;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, ei, ej);
                        var ek = c.A0;
                        c.A0 = c.A0 & 65535u;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, 65535, c.A0, ek);
                        var el = c.A0;
                        var em = c.S4;
                        var en = (ulong)el * (ulong)em;
                        c.LO = (uint)(en);
                        c.HI = (uint)(en >> 32);
                        if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 20, c.HI, c.LO, el, em, false);
                        c.V1 = c.HI;
                        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
                        var eo = c.A0;
                        var ep = c.V1;
                        c.V0 = eo - ep;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 4, 3, c.V0, eo, ep);
                        var eq = c.V0;
                        c.V0 = c.V0 >> 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 1, c.V0, eq);
                        var er = c.V1;
                        var es = c.V0;
                        c.V1 = er + es;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, er, es);
                        var et = c.V1;
                        c.V1 = c.V1 >> 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 2, c.V1, et);
                        var eu = c.V1;
                        c.V0 = c.V1 << 3;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 3, c.V0, eu);
                        var ev = c.V0;
                        var ew = c.V1;
                        c.V0 = ev - ew;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, ev, ew);
                        var ex = c.A0;
                        var ey = c.V0;
                        c.A0 = ex - ey;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, ex, ey);
                        var ez = c.A0;
                        c.A0 = c.A0 & 65535u;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, 65535, c.A0, ez);
                        var fa = c.A0;
                        c.A0 = c.A0 << 5;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 5, c.A0, fa);
                        var fb = c.A0;
                        // u1 = (r - 7k)*32 + 31, the right end of a 32-texel span, stored at
                        // offset 20.
                        c.A0 = c.A0 + 31u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 31, c.A0, fb);
                        e.WriteU8(c.SP + 36u, (byte)c.A0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 36u, c.A0);
                        c.V1 = e.ReadU16(c.S1);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S1, c.V1);
                        var fc = c.V1;
                        var fd = c.S2;
                        var fe = (ulong)fc * (ulong)fd;
                        c.LO = (uint)(fe);
                        c.HI = (uint)(fe >> 32);
                        if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 18, c.HI, c.LO, fc, fd, false);
                        c.T0 = c.HI;
                        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
                        var ff = c.T0;
                        c.A0 = c.T0 >> 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 8, 4, c.A0, ff);
                        var fg = c.A0;
                        c.V0 = c.A0 << 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 1, c.V0, fg);
                        var fh = c.V0;
                        var fi = c.A0;
                        c.V0 = fh + fi;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, fh, fi);
                        var fj = c.V0;
                        c.V0 = c.V0 << 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, fj);
                        var fk = c.V0;
                        var fl = c.A0;
                        c.V0 = fk + fl;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, fk, fl);
                        var fm = c.V1;
                        var fn = c.V0;
                        c.V1 = fm - fn;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, fm, fn);
                        var fo = c.V1;
                        c.V1 = c.V1 & 65535u;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 65535, c.V1, fo);
                        var fp = c.V1;
                        var fq = c.S4;
                        var fr = (ulong)fp * (ulong)fq;
                        c.LO = (uint)(fr);
                        c.HI = (uint)(fr >> 32);
                        if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 20, c.HI, c.LO, fp, fq, false);
                        c.V0 = c.HI;
                        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(2, c.V0, c.HI);
                        var fs = c.V1;
                        var ft = c.V0;
                        c.V1 = fs - ft;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, fs, ft);
                        var fu = c.V1;
                        c.V1 = c.V1 >> 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 1, c.V1, fu);
                        var fv = c.V0;
                        var fw = c.V1;
                        c.V0 = fv + fw;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, fv, fw);
                        var fx = c.V0;
                        c.V0 = c.V0 >> 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 2, c.V0, fx);
                        var fy = c.V0;
                        c.V0 = c.V0 & 65535u;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 65535, c.V0, fy);
                        var fz = c.V0;
                        c.V0 = c.V0 << 5;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, fz);
                        var ga = c.V0;
                        var gb = c.A2;
                        c.V0 = ga + gb;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 6, c.V0, ga, gb);
                        // v1 at offset 21 has no extra term and equals v0, matching the horizontal
                        // top edge.
                        e.WriteU8(c.SP + 37u, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 37u, c.V0);
                        c.A0 = e.ReadU16(c.S1);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S1, c.A0);
                        var gc = c.A0;
                        var gd = c.S2;
                        var ge = (ulong)gc * (ulong)gd;
                        c.LO = (uint)(ge);
                        c.HI = (uint)(ge >> 32);
                        if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 18, c.HI, c.LO, gc, gd, false);
                        c.V1 = c.HI;
                        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
                        var gf = c.V1;
                        c.V1 = c.V1 >> 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 4, c.V1, gf);
                        var gg = c.V1;
                        c.V0 = c.V1 << 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, gg);
                        var gh = c.V0;
                        var gi = c.V1;
                        c.V0 = gh + gi;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, gh, gi);
                        var gj = c.V0;
                        c.V0 = c.V0 << 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, gj);
                        var gk = c.V0;
                        var gl = c.V1;
                        c.V0 = gk + gl;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, gk, gl);
                        var gm = c.A0;
                        var gn = c.V0;
                        c.A0 = gm - gn;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, gm, gn);
                        var go = c.A0;
                        c.A0 = c.A0 & 65535u;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, 65535, c.A0, go);
                        var gp = c.A0;
                        var gq = c.S4;
                        var gr = (ulong)gp * (ulong)gq;
                        c.LO = (uint)(gr);
                        c.HI = (uint)(gr >> 32);
                        if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 20, c.HI, c.LO, gp, gq, false);
                        c.V1 = c.HI;
                        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
                        var gs = c.A0;
                        var gt = c.V1;
                        c.V0 = gs - gt;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 4, 3, c.V0, gs, gt);
                        var gu = c.V0;
                        c.V0 = c.V0 >> 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 1, c.V0, gu);
                        var gv = c.V1;
                        var gw = c.V0;
                        c.V1 = gv + gw;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, gv, gw);
                        var gx = c.V1;
                        c.V1 = c.V1 >> 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 2, c.V1, gx);
                        var gy = c.V1;
                        c.V0 = c.V1 << 3;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 3, c.V0, gy);
                        var gz = c.V0;
                        var ha = c.V1;
                        c.V0 = gz - ha;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, gz, ha);
                        var hb = c.A0;
                        var hc = c.V0;
                        c.A0 = hb - hc;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, hb, hc);
                        var hd = c.A0;
                        c.A0 = c.A0 & 65535u;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, 65535, c.A0, hd);
                        var he = c.A0;
                        c.A0 = c.A0 << 5;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 5, c.A0, he);
                        // u2 at offset 28 equals u0, the left end of the span.
                        e.WriteU8(c.SP + 44u, (byte)c.A0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 44u, c.A0);
                        c.V1 = e.ReadU16(c.S1);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S1, c.V1);
                        var hf = c.V1;
                        var hg = c.S2;
                        var hh = (ulong)hf * (ulong)hg;
                        c.LO = (uint)(hh);
                        c.HI = (uint)(hh >> 32);
                        if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 18, c.HI, c.LO, hf, hg, false);
                        c.T0 = c.HI;
                        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
                        var hi = c.T0;
                        c.A0 = c.T0 >> 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 8, 4, c.A0, hi);
                        var hj = c.A0;
                        c.V0 = c.A0 << 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 1, c.V0, hj);
                        var hk = c.V0;
                        var hl = c.A0;
                        c.V0 = hk + hl;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, hk, hl);
                        var hm = c.V0;
                        c.V0 = c.V0 << 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, hm);
                        var hn = c.V0;
                        var ho = c.A0;
                        c.V0 = hn + ho;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, hn, ho);
                        var hp = c.V1;
                        var hq = c.V0;
                        c.V1 = hp - hq;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, hp, hq);
                        var hr = c.V1;
                        c.V1 = c.V1 & 65535u;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 65535, c.V1, hr);
                        var hs = c.V1;
                        var ht = c.S4;
                        var hu = (ulong)hs * (ulong)ht;
                        c.LO = (uint)(hu);
                        c.HI = (uint)(hu >> 32);
                        if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 20, c.HI, c.LO, hs, ht, false);
                        c.V0 = c.HI;
                        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(2, c.V0, c.HI);
                        var hv = c.V1;
                        var hw = c.V0;
                        c.V1 = hv - hw;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, hv, hw);
                        var hx = c.V1;
                        c.V1 = c.V1 >> 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 1, c.V1, hx);
                        var hy = c.V0;
                        var hz = c.V1;
                        c.V0 = hy + hz;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, hy, hz);
                        var ia = c.V0;
                        c.V0 = c.V0 >> 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 2, c.V0, ia);
                        var ib = c.V0;
                        c.V0 = c.V0 & 65535u;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 65535, c.V0, ib);
                        var ic = c.V0;
                        c.V0 = c.V0 << 5;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, ic);
                        var id = c.V0;
                        var ie = c.A2;
                        c.V0 = id + ie;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 6, c.V0, id, ie);
                        var ig = c.V0;
                        // v2 = k*32 + S5*16 + 15 is the last texel row of this 16-row half; k = 1
                        // with S5 = 0 gives 47. It is stored at offset 29.
                        c.V0 = c.V0 + 15u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 15, c.V0, ig);
                        e.WriteU8(c.SP + 45u, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 45u, c.V0);
                        c.A0 = e.ReadU16(c.S1);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S1, c.A0);
                        var ih = c.A0;
                        var ii = c.S2;
                        var ij2 = (ulong)ih * (ulong)ii;
                        c.LO = (uint)(ij2);
                        c.HI = (uint)(ij2 >> 32);
                        if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 18, c.HI, c.LO, ih, ii, false);
                        c.V1 = c.HI;
                        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
                        var ik = c.V1;
                        c.V1 = c.V1 >> 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 4, c.V1, ik);
                        var il = c.V1;
                        c.V0 = c.V1 << 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, il);
                        var im = c.V0;
                        var in2 = c.V1;
                        c.V0 = im + in2;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, im, in2);
                        var io = c.V0;
                        c.V0 = c.V0 << 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, io);
                        var ip = c.V0;
                        var iq = c.V1;
                        c.V0 = ip + iq;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, ip, iq);
                        var ir = c.A0;
                        var @is = c.V0;
                        c.A0 = ir - @is;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, ir, @is);
                        var it = c.A0;
                        c.A0 = c.A0 & 65535u;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, 65535, c.A0, it);
                        var iu = c.A0;
                        var iv = c.S4;
                        var iw = (ulong)iu * (ulong)iv;
                        c.LO = (uint)(iw);
                        c.HI = (uint)(iw >> 32);
                        if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 20, c.HI, c.LO, iu, iv, false);
                        c.V1 = c.HI;
                        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
                        var ix = c.A0;
                        var iy = c.V1;
                        c.V0 = ix - iy;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 4, 3, c.V0, ix, iy);
                        var iz = c.V0;
                        c.V0 = c.V0 >> 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 1, c.V0, iz);
                        var ja = c.V1;
                        var jb = c.V0;
                        c.V1 = ja + jb;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, ja, jb);
                        var jc = c.V1;
                        c.V1 = c.V1 >> 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 2, c.V1, jc);
                        var jd = c.V1;
                        c.V0 = c.V1 << 3;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 3, c.V0, jd);
                        var je = c.V0;
                        var jf = c.V1;
                        c.V0 = je - jf;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, je, jf);
                        var jg = c.A0;
                        var jh = c.V0;
                        c.A0 = jg - jh;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, jg, jh);
                        var ji = c.A0;
                        c.A0 = c.A0 & 65535u;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, 65535, c.A0, ji);
                        var jj = c.A0;
                        c.A0 = c.A0 << 5;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 5, c.A0, jj);
                        var jk = c.A0;
                        c.A0 = c.A0 + 31u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 31, c.A0, jk);
                        // u3 at offset 36 equals u1.
                        e.WriteU8(c.SP + 52u, (byte)c.A0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 52u, c.A0);
                        c.V1 = e.ReadU16(c.S1);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S1, c.V1);
                        var jl = c.V1;
                        var jm = c.S2;
                        var jn = (ulong)jl * (ulong)jm;
                        c.LO = (uint)(jn);
                        c.HI = (uint)(jn >> 32);
                        if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 18, c.HI, c.LO, jl, jm, false);
                        c.T0 = c.HI;
                        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
                        var jo = c.T0;
                        c.A0 = c.T0 >> 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 8, 4, c.A0, jo);
                        var jp = c.A0;
                        c.V0 = c.A0 << 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 1, c.V0, jp);
                        var jq = c.V0;
                        var jr = c.A0;
                        c.V0 = jq + jr;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, jq, jr);
                        var js = c.V0;
                        c.V0 = c.V0 << 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, js);
                        var jt = c.V0;
                        var ju = c.A0;
                        c.V0 = jt + ju;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, jt, ju);
                        var jv = c.V1;
                        var jw = c.V0;
                        c.V1 = jv - jw;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, jv, jw);
                        var jx = c.V1;
                        c.V1 = c.V1 & 65535u;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 65535, c.V1, jx);
                        var jy = c.V1;
                        var jz = c.S4;
                        var ka = (ulong)jy * (ulong)jz;
                        c.LO = (uint)(ka);
                        c.HI = (uint)(ka >> 32);
                        if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 20, c.HI, c.LO, jy, jz, false);
                        // A1 gets the word just above this 104-byte frame and A0 the address SP+16
                        // of the block, as GsSortPoly's first two arguments. Both are loaded
                        // between the multiply and the read of HI, and neither load touches HI.
                        c.A1 = e.ReadU32(c.SP + 104u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 104u, c.A1);
                        var kb = c.SP;
                        c.A0 = c.SP + 16u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, kb);
                        c.V0 = c.HI;
                        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(2, c.V0, c.HI);
                        var kc = c.V1;
                        var kd = c.V0;
                        c.V1 = kc - kd;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, kc, kd);
                        var ke = c.V1;
                        c.V1 = c.V1 >> 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 1, c.V1, ke);
                        var kf = c.V0;
                        var kg = c.V1;
                        c.V0 = kf + kg;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, kf, kg);
                        var kh = c.V0;
                        c.V0 = c.V0 >> 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 2, c.V0, kh);
                        var ki = c.V0;
                        c.V0 = c.V0 & 65535u;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 65535, c.V0, ki);
                        var kj = c.V0;
                        c.V0 = c.V0 << 5;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, kj);
                        var kk = c.V0;
                        var kl = c.A2;
                        c.V0 = kk + kl;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 6, c.V0, kk, kl);
                        var km = c.V0;
                        c.V0 = c.V0 + 15u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 15, c.V0, km);
                        // A2 = 30 is GsSortPoly's third argument. It can only be set here, after
                        // the last use of A2 as the half offset on the line above.
                        c.A2 = 30u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                        // v3 at offset 37 equals v2, which completes the block before the call.
                        e.WriteU8(c.SP + 53u, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 53u, c.V0);
                        c.RA = 2148539312u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        // The filled block is sorted once per drawn half. The next half or column
                        // overwrites the same stack bytes, so this call must come before the next
                        // pass.
                        CastlevaniaChronicles_main.GsSortPoly(c, m);
                    }
                    var kn = c.S5;
                    // The half loop ends after S5 reaches 2. Because the range test depends only
                    // on S6, which is fixed for the column, both halves of a column are either
                    // drawn or skipped together.
                    c.S5 = c.S5 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, 1, c.S5, kn);
                    var ko = c.S5;
                    c.V0 = unchecked((uint)((int)c.S5 < 2 ? 1 : 0));
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 21, 2, c.V0, ko);
                    if (c.V0 == 0) {
                        break;
                    }
                    var kp = c.FP;
                    // V0 is reset to FP*32 so that the +40 at the loop top again yields S3 = FP*32
                    // + 40.
                    c.V0 = c.FP << 5;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 30, 5, c.V0, kp);
                }
                var kx = c.FP;
                c.V0 = c.FP << 5;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 30, 5, c.V0, kx);
                var kq = c.S7;
                // 48 columns per row. When S7 reaches 48 the loop exits before the S1 step below,
                // and the row loop makes up that step.
                c.S7 = c.S7 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(23, 23, 1, c.S7, kq);
                var kr = c.S7;
                c.V0 = unchecked((uint)((int)c.S7 < 48 ? 1 : 0));
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 23, 48, c.V0, kr);
                if (c.V0 == 0) {
                    break;
                }
                var ks = c.S1;
                // S1 moves to the next 4-byte entry for the next column.
                c.S1 = c.S1 + 4u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 4, c.S1, ks);
            }
            var kt = c.S1;
            // This is the step for the 48th column, so each row uses exactly 48 entries (192
            // bytes) and the next row starts 192 bytes further on.
            c.S1 = c.S1 + 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 4, c.S1, kt);
            var ku = c.FP;
            // FP counts rows, with a signed compare: the loop stops when the incremented FP is no
            // longer below 3.
            c.FP = c.FP + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(30, 30, 1, c.FP, ku);
            var kv = c.FP;
            c.V0 = unchecked((uint)((int)c.FP < 3 ? 1 : 0));
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 30, 3, c.V0, kv);
            if (c.V0 == 0) {
                break;
            }
            // S7 restarts at 0 for the next row; the wave base at SP+60 is recomputed from the new
            // FP at the loop top.
            c.S7 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(23, 0, c.S7);
        }
        c.S7 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(23, 0, c.S7);
        // RA, FP and S7 down to S0 are reloaded from SP+100 down to SP+64, the slots that hold the
        // caller's values, so those registers are as the caller had them when the method returns.
        c.RA = e.ReadU32(c.SP + 100u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 100u, c.RA);
        c.FP = e.ReadU32(c.SP + 96u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 96u, c.FP);
        c.S7 = e.ReadU32(c.SP + 92u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 92u, c.S7);
        c.S6 = e.ReadU32(c.SP + 88u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 88u, c.S6);
        c.S5 = e.ReadU32(c.SP + 84u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 84u, c.S5);
        c.S4 = e.ReadU32(c.SP + 80u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 80u, c.S4);
        c.S3 = e.ReadU32(c.SP + 76u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 76u, c.S3);
        c.S2 = e.ReadU32(c.SP + 72u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 72u, c.S2);
        c.S1 = e.ReadU32(c.SP + 68u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 68u, c.S1);
        c.S0 = e.ReadU32(c.SP + 64u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 64u, c.S0);
        var kw = c.SP;
        // SP rises by 104 and releases the frame; the word GsSortPoly got in A1 is the first word
        // above it.
        c.SP = c.SP + 104u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 104, c.SP, kw);
        return;
    }
}
