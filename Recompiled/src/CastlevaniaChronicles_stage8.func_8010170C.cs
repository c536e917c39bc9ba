/*
 * Draws a band of textured quads, three rows of 48 columns with two 32×16-pixel strips per column,
 * so up to 288 quads per call. The band's left x comes from a global signed halfword. Each column
 * reads one 16-bit entry from a table found through a global pointer, and that entry is decoded
 * into a tpage, a CLUT position and UV corners inside a 7×7 grid of 32×32 cells. Top and bottom
 * edges are shifted sideways by rsin of a per-strip angle plus a global phase word, which gives a
 * wave. Columns outside a fixed x window are skipped. The rest are written into one stack
 * primitive set up by SetPolyFT4 and submitted with GsSortPoly, with the caller's A0 as the second
 * argument.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage8
    {
        /// <summary>
        /// Takes the emulated CPU state and memory, reads its one argument from A0 and leaves no
        /// result. It carves a 104-byte frame from the emulated stack. Offsets 16 to 55 hold one
        /// POLY_FT4 primitive that is refilled for every quad. Offsets 56 and 60 cache per-band and
        /// per-row values. Offsets 64 to 100 hold S0–S7, FP and RA, which are all restored before
        /// return.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010170C(CpuContext c, IMemory m)
        {
            // The typed reads and writes go through the concrete PSMemory type; the cast throws
            // InvalidCastException if some other IMemory implementation is passed in.
            var e = (PSMemory)m;
            // __pc and __last are scratch copies of an operation's inputs, taken before the result
            // overwrites them, so each PgxpCpu call gets the source values as well as the result;
            // __product holds the full 64-bit product whose halves become LO and HI.
            uint __pc = c.SP;
            uint __last;
            ulong __product;
            // Opens the 104-byte frame. Every SP-relative offset below points into it, and SP+104
            // is the first byte of the caller's area.
            c.SP = c.SP - 104;
            // When Pgxp.CpuTracking is on, each emulated instruction is reported to PgxpCpu with
            // its MIPS register numbers (29 is SP, 4 is A0, 30 is FP) and its values; byte stores
            // are reported through InvalidateMem instead.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-104), c.SP, __pc);
            // The incoming A0 is parked in the caller's argument slot at SP+104 because A0 is
            // overwritten two steps later; it is reloaded into A1 just before each GsSortPoly
            // call.
            e.WriteU32(c.SP + 104, (uint)(c.A0)); if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.SP + 104, c.A0);
            __pc = c.SP;
            // A0 now points at the primitive buffer at SP+16, the argument SetPolyFT4 receives
            // further down; nothing between here and that call changes A0.
            c.A0 = (uint)(c.SP + 16); if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, __pc);
            e.WriteU32(c.SP + 96, (uint)(c.FP)); if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 96, c.FP);
            // FP is saved first, then reused as the outer row counter, running 0, 1, 2.
            c.FP = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(30, 0, c.FP);
            e.WriteU32(c.SP + 72, (uint)(c.S2)); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 72, c.S2);
            // S2 is built in two halves as 0x5397829D. Taking HI of an unsigned multiply by it and
            // shifting right by 4 yields the quotient by 49, as the later rebuilding of 49*q
            // shows; for 600 the quotient is 12.
            c.S2 = (uint)(1402404864); if (Pgxp.CpuTracking) PgxpCpu.Lui(18, c.S2);
            __pc = c.S2;
            c.S2 = (uint)(__pc | 33437); if (Pgxp.CpuTracking) PgxpCpu.Ori(18, 18, (ushort)33437, c.S2, __pc);
            e.WriteU32(c.SP + 80, (uint)(c.S4)); if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 80, c.S4);
            // S4 becomes 0x24924925 once its low half is ORed in; the subtract, halve, add and
            // shift-by-2 sequence used with it yields the quotient by 7.
            c.S4 = (uint)(613548032); if (Pgxp.CpuTracking) PgxpCpu.Lui(20, c.S4);
            c.V0 = (uint)(2147876864); if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.A1 = (uint)(2148663296); if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            __pc = c.A1 - 30788;
            // Loads a global counter word that is written back one higher a few steps on, so it
            // grows by one per call.
            c.V1 = e.ReadU32(__pc); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 - 30788, c.V1);
            __pc = c.V0 - 28088;
            // The halfword is sign-extended through the short cast, so negative values stay
            // negative in the x computation below.
            c.V0 = (uint)(short)e.ReadU16(__pc); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, __pc, c.V0);
            __pc = c.S4;
            c.S4 = __pc | 18725; if (Pgxp.CpuTracking) PgxpCpu.Ori(20, 20, (ushort)18725, c.S4, __pc);
            // RA and the remaining callee-saved registers go to their slots; S2, S4 and FP were
            // saved earlier, just before being overwritten. The epilogue reloads all of them, so
            // the constants and counters kept in them never reach the caller.
            e.WriteU32(c.SP + 100, (uint)(c.RA)); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 100, c.RA);
            e.WriteU32(c.SP + 92, (uint)(c.S7)); if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 92, c.S7);
            e.WriteU32(c.SP + 88, (uint)(c.S6)); if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 88, c.S6);
            e.WriteU32(c.SP + 84, (uint)(c.S5)); if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 84, c.S5);
            e.WriteU32(c.SP + 76, (uint)(c.S3)); if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 76, c.S3);
            e.WriteU32(c.SP + 68, (uint)(c.S1)); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 68, c.S1);
            e.WriteU32(c.SP + 64, (uint)(c.S0)); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 64, c.S0);
            __pc = c.V1;
            c.V1 = (uint)((int)c.V1 + 1); if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)1, c.V1, __pc);
            __pc = 0;
            __last = c.V0;
            // Starts the band's left x. The halfword h is negated, then halved with rounding
            // toward zero: the sign bit is added before the arithmetic shift. Then 1280 is added.
            // For h = 2600 this gives -2600, then -1300, then -20; for h = -3 it gives 3, then 1,
            // then 1281.
            c.V0 = (uint)((int)__pc - (int)__last); if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, __pc, __last);
            e.WriteU32(c.A1 - 30788, (uint)(c.V1)); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A1 - 30788, c.V1);
            __pc = c.V0;
            c.V1 = (uint)(__pc >> 31); if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 2, 31, c.V1, __pc);
            __pc = c.V0;
            __last = c.V1;
            c.V0 = (uint)((int)__pc + (int)__last); if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __pc, __last);
            __pc = c.V0;
            c.V0 = (uint)((int)__pc >> 1); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, __pc);
            __pc = c.V0;
            c.V0 = (uint)((int)__pc + 1280); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1280, c.V0, __pc);
            // Cached at SP+56 as the x of column 0, because A3 and V0 are reused; each column adds
            // 32 times its index to it.
            e.WriteU32(c.SP + 56, (uint)(c.V0)); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 56, c.V0);
            // RA gets a fixed constant before each call; the saved RA is reloaded at exit, so
            // these values stay local to this routine.
            c.RA = (uint)(2148538248); if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Sets up the primitive header at SP+16 once, before any loop; only colour, positions,
            // UVs, CLUT and tpage are written afterwards, and everything but the colour is
            // rewritten for every quad.
            CastlevaniaChronicles_main.SetPolyFT4(c, m);
            c.V0 = (uint)(2148663296); if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            __pc = c.V0 - 26088;
            // V1 gets a global pointer; the tile table starts 194 bytes past the address it holds.
            c.V1 = e.ReadU32(__pc); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 - 26088, c.V1);
            c.V0 = (uint)(128); if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // The primitive's r, g and b bytes, at offsets 4 to 6, all become 128. They are set
            // after SetPolyFT4 and not touched again, so every quad shares this colour.
            e.WriteU8(c.SP + 20, (byte)(c.V0)); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 20, c.V0);
            e.WriteU8(c.SP + 21, (byte)(c.V0)); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 21, c.V0);
            e.WriteU8(c.SP + 22, (byte)(c.V0)); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 22, c.V0);
            __pc = c.V1;
            // S1 walks the tile table at 4 bytes per column and 48 columns per row, so each row
            // spans 192 bytes; only the first halfword of each 4-byte entry is read.
            c.S1 = (uint)((int)c.V1 + 194); if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 3, (short)194, c.S1, __pc);
            // S7 is the column counter, 0 to 47; it is reset again at the end of each row.
            c.S7 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(23, 0, c.S7);
            // Outer loop over the three rows. Rows are 32 pixels tall and start at y = 40, so the
            // band covers y 40 to 135.
            while (true)
            {
                // Interrupts.Poll runs once at the head of every iteration of each of the three
                // nested loops.
                RecompOne.Runtime.Interrupts.Poll(c, m);
                __pc = c.FP;
                c.A3 = (uint)(c.FP << 1); if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 30, 1, c.A3, __pc);
                // FP*2 is the index of the row's first 16-pixel strip. It is kept at SP+60 and
                // reloaded after each rsin call and wherever A3 has been reused as a temporary.
                e.WriteU32(c.SP + 60, (uint)(c.A3)); if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.SP + 60, c.A3);
                // Middle loop over the 48 columns of one row; each column is 32 pixels wide, so a
                // full row spans 1536 pixels before culling.
                while (true)
                {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    // S5 selects the upper (0) or lower (1) 16-pixel half of the current row; it
                    // restarts at 0 for every column.
                    c.S5 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(21, 0, c.S5);
                    c.A3 = e.ReadU32(c.SP + 56); if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.SP + 56, c.A3);
                    __pc = c.S7;
                    c.V0 = (uint)(c.S7 << 5); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 23, 5, c.V0, __pc);
                    __pc = c.A3;
                    __last = c.V0;
                    // S6 is this column's left x, base + S7*32; for base -20 and S7 = 3 it is 76.
                    // S6 is callee-saved, so it survives the rsin and GetClut calls.
                    c.S6 = (uint)((int)__pc + (int)__last); if (Pgxp.CpuTracking) PgxpCpu.Add(22, 7, 2, c.S6, __pc, __last);
                    __pc = c.FP;
                    // V0 = FP*32; the head of the inner loop adds 40 to give the row's top y. V0
                    // is reset to FP*32 before each further pass so the 40 is not added twice.
                    c.V0 = (uint)(c.FP << 5); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 30, 5, c.V0, __pc);
                    // Inner loop over the two halves of one column; both halves use the same table
                    // entry but different y, v and sine angles.
                    while (true)
                    {
                        RecompOne.Runtime.Interrupts.Poll(c, m);
                        __pc = c.V0;
                        c.V0 = (uint)((int)c.V0 + 40); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)40, c.V0, __pc);
                        // S3 holds FP*32 + 40, the top y of the row; each half later adds S5*16.
                        c.S3 = (uint)(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Move(19, 2, c.S3);
                        __pc = c.S6;
                        c.V0 = (uint)((int)c.S6 + 63); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 22, (short)63, c.V0, __pc);
                        __pc = c.V0;
                        // Horizontal cull: adding 63 and comparing unsigned against 351 accepts S6
                        // from -63 to 287 only, because any S6 below -63 wraps to a huge unsigned
                        // value. With base -20, columns S7 = 0 to 9 (x -20 to 268) pass and S7 =
                        // 10 at x 300 fails. Culled columns still advance S5, S7 and S1.
                        c.V0 = (uint)(c.V0 < 351 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)351, c.V0, __pc);
                        if (c.V0 != 0)
                        {
                            // The entry h is decoded three ways. h/49 picks the texture page, h
                            // mod 49 picks one of 49 cells in a 7×7 grid of 32×32 cells, and h
                            // also gives the CLUT position.
                            c.V0 = e.ReadU16(c.S1); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1, c.V0);
                            __pc = c.V0;
                            __last = c.S2;
                            __product = (ulong)__pc * (ulong)__last;
                            c.LO = (uint)__product;
                            c.HI = (uint)(__product >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 18, c.HI, c.LO, __pc, __last, false);
                            // HI of the unsigned product, shifted right by 4, is h/49; h = 60
                            // gives 1 and h = 600 gives 12.
                            c.A3 = (uint)(c.HI); if (Pgxp.CpuTracking) PgxpCpu.Mfhi(7, c.A3, c.HI);
                            __pc = c.A3;
                            c.V0 = (uint)(c.A3 >> 4); if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 7, 4, c.V0, __pc);
                            __pc = c.V0;
                            c.V1 = (uint)(c.V0 & 65535); if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 2, (ushort)65535, c.V1, __pc);
                            __pc = c.V1;
                            // Pages 0 to 10 become tpage value page + 4 (4 to 14); page 11 and up
                            // become page + 9 (20 and up), so 15 to 19 are never produced. For h =
                            // 60 the tpage is 5, for h = 600 it is 21.
                            c.V0 = (uint)(c.V1 < 11 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, (ushort)11, c.V0, __pc);
                            if (c.V0 != 0)
                            {
                                __pc = c.V1;
                                c.A0 = (uint)((int)c.V1 + 4); if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, (short)4, c.A0, __pc);
                            }
                            else
                            {
                                __pc = c.V1;
                                c.A0 = (uint)((int)c.V1 + 4); if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, (short)4, c.A0, __pc);
                                __pc = c.V1;
                                c.A0 = (uint)((int)c.V1 + 9); if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, (short)9, c.A0, __pc);
                            }
                            // Stored as the tpage halfword, 22 bytes into the primitive.
                            e.WriteU16(c.SP + 38, (ushort)(c.A0)); if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.SP + 38, c.A0);
                            // The CLUT position comes from the same entry: x = (h >> 9) * 16 + 960
                            // and y = h & 511, passed to GetClut in A0 and A1. For h = 600 this
                            // gives x 976 and y 88; for h = 60 it gives x 960 and y 60.
                            c.A1 = e.ReadU16(c.S1); if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S1, c.A1);
                            __pc = c.A1;
                            c.A0 = (uint)(c.A1 >> 9); if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 5, 9, c.A0, __pc);
                            __pc = c.A0;
                            c.A0 = (uint)(c.A0 << 4); if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 4, c.A0, __pc);
                            __pc = c.A0;
                            c.A0 = (uint)((int)c.A0 + 960); if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)960, c.A0, __pc);
                            __pc = c.A1;
                            c.A1 = (uint)(c.A1 & 511); if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 5, (ushort)511, c.A1, __pc);
                            c.RA = (uint)(2148538404); if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            CastlevaniaChronicles_main.GetClut(c, m);
                            c.A3 = e.ReadU32(c.SP + 60); if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.SP + 60, c.A3);
                            // GetClut's result, returned in V0, becomes the CLUT field 14 bytes
                            // into the primitive.
                            e.WriteU16(c.SP + 30, (ushort)(c.V0)); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 30, c.V0);
                            __pc = c.A3;
                            __last = c.S5;
                            // First angle: strip = FP*2 + S5 (0 to 5), then angle = (strip*32 + W)
                            // * 16, where W is a global phase word read here and again for the
                            // second angle.
                            c.A0 = (uint)((int)__pc + (int)__last); if (Pgxp.CpuTracking) PgxpCpu.Add(4, 7, 21, c.A0, __pc, __last);
                            c.A3 = (uint)(2147876864); if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
                            c.V0 = e.ReadU32(c.A3 - 27912); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A3 - 27912, c.V0);
                            __pc = c.A0;
                            c.A0 = (uint)(c.A0 << 5); if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 5, c.A0, __pc);
                            __pc = c.A0;
                            __last = c.V0;
                            c.A0 = (uint)((int)__pc + (int)__last); if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, __pc, __last);
                            __pc = c.A0;
                            c.A0 = (uint)(c.A0 << 4); if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 4, c.A0, __pc);
                            c.RA = (uint)(2148538440); if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            // rsin is libgte's fixed-point sine, with 4096 standing for 1.0; its
                            // result comes back in V0.
                            CastlevaniaChronicles_main.rsin(c, m);
                            c.V1 = (uint)(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
                            // The sine is scaled to a pixel offset by dividing by 1024 with
                            // rounding toward zero: negatives get 1023 added before the arithmetic
                            // shift. So 4096 gives 4, -4096 gives -4, 2000 gives 1 and -2000 gives
                            // -1, and the offset stays within -4 to 4.
                            if ((int)c.V1 < 0)
                            {
                                __pc = c.V1;
                                c.V1 = (uint)((int)c.V1 + 1023); if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)1023, c.V1, __pc);
                            }
                            __pc = c.S5;
                            c.A0 = (uint)((int)c.S5 + 1); if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 21, (short)1, c.A0, __pc);
                            c.A3 = e.ReadU32(c.SP + 60); if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.SP + 60, c.A3);
                            __pc = c.V1;
                            // The top-edge offset is kept in S0 because the second rsin call
                            // overwrites V0 and V1.
                            c.S0 = (uint)((int)c.V1 >> 10); if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 3, 10, c.S0, __pc);
                            __pc = c.A3;
                            __last = c.A0;
                            // The second angle uses strip + 1. A strip's bottom edge therefore
                            // gets the same angle, and the same offset, as the top edge of the
                            // strip below it, so stacked strips meet without gaps.
                            c.A0 = (uint)((int)__pc + (int)__last); if (Pgxp.CpuTracking) PgxpCpu.Add(4, 7, 4, c.A0, __pc, __last);
                            c.A3 = (uint)(2147876864); if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
                            c.V0 = e.ReadU32(c.A3 - 27912); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A3 - 27912, c.V0);
                            __pc = c.A0;
                            c.A0 = (uint)(c.A0 << 5); if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 5, c.A0, __pc);
                            __pc = c.A0;
                            __last = c.V0;
                            c.A0 = (uint)((int)__pc + (int)__last); if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, __pc, __last);
                            __pc = c.A0;
                            c.A0 = (uint)(c.A0 << 4); if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 4, c.A0, __pc);
                            c.RA = (uint)(2148538496); if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            CastlevaniaChronicles_main.rsin(c, m);
                            c.A0 = (uint)(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
                            // The same rounding toward zero is applied to the bottom-edge sine.
                            // Both paths first compute the top-left x, S6 + S0.
                            if ((int)c.A0 >= 0)
                            {
                                __pc = c.S6;
                                __last = c.S0;
                                c.V0 = (uint)((int)__pc + (int)__last); if (Pgxp.CpuTracking) PgxpCpu.Add(2, 22, 16, c.V0, __pc, __last);
                            }
                            else
                            {
                                __pc = c.S6;
                                __last = c.S0;
                                c.V0 = (uint)((int)__pc + (int)__last); if (Pgxp.CpuTracking) PgxpCpu.Add(2, 22, 16, c.V0, __pc, __last);
                                __pc = c.A0;
                                c.A0 = (uint)((int)c.A0 + 1023); if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)1023, c.A0, __pc);
                            }
                            __pc = c.S5;
                            // A2 = S5*16 is the half's y offset within the row and also its v
                            // offset within the 32×32 cell. It must stay live until the last v
                            // byte is built.
                            c.A2 = (uint)(c.S5 << 4); if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 21, 4, c.A2, __pc);
                            __pc = c.S3;
                            __last = c.A2;
                            // V1 is this strip's top y, S3 + S5*16; row FP = 1 with S5 = 1 gives
                            // 40 + 32 + 16 = 88.
                            c.V1 = (uint)((int)__pc + (int)__last); if (Pgxp.CpuTracking) PgxpCpu.Add(3, 19, 6, c.V1, __pc, __last);
                            // x0 at offset 8 is the column x shifted by the top sine offset. x1 at
                            // offset 16 is x0 + 32, so the top edge keeps its 32-pixel width.
                            e.WriteU16(c.SP + 24, (ushort)(c.V0)); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24, c.V0);
                            __pc = c.V0;
                            c.V0 = (uint)((int)c.V0 + 32); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)32, c.V0, __pc);
                            e.WriteU16(c.SP + 32, (ushort)(c.V0)); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32, c.V0);
                            __pc = c.A0;
                            // The bottom edge's x is S6 plus the second sine offset; when the two
                            // offsets differ, the quad is sheared rather than moved.
                            c.V0 = (uint)((int)c.A0 >> 10); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 4, 10, c.V0, __pc);
                            __pc = c.S6;
                            __last = c.V0;
                            c.V0 = (uint)((int)__pc + (int)__last); if (Pgxp.CpuTracking) PgxpCpu.Add(2, 22, 2, c.V0, __pc, __last);
                            // y0 and y1, at offsets 10 and 18, both take the strip's top y.
                            e.WriteU16(c.SP + 26, (ushort)(c.V1)); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 26, c.V1);
                            e.WriteU16(c.SP + 34, (ushort)(c.V1)); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 34, c.V1);
                            __pc = c.A2;
                            // The bottom y is the top y + 16, which makes every quad 16 pixels
                            // tall.
                            c.V1 = (uint)((int)c.A2 + 16); if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 6, (short)16, c.V1, __pc);
                            __pc = c.S3;
                            __last = c.V1;
                            c.V1 = (uint)((int)__pc + (int)__last); if (Pgxp.CpuTracking) PgxpCpu.Add(3, 19, 3, c.V1, __pc, __last);
                            // x2 at offset 24 and x3 = x2 + 32 at offset 32 take the bottom edge's
                            // x. y2 and y3 at offsets 26 and 34 take the bottom y.
                            e.WriteU16(c.SP + 40, (ushort)(c.V0)); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 40, c.V0);
                            __pc = c.V0;
                            c.V0 = (uint)((int)c.V0 + 32); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)32, c.V0, __pc);
                            e.WriteU16(c.SP + 42, (ushort)(c.V1)); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 42, c.V1);
                            e.WriteU16(c.SP + 48, (ushort)(c.V0)); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 48, c.V0);
                            e.WriteU16(c.SP + 50, (ushort)(c.V1)); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 50, c.V1);

                            // For each of the eight UV bytes the entry is re-read and divided by
                            // 49 again. Each block then forms r = h - 49*(h/49), the cell index
                            // from 0 to 48.
                            c.A0 = e.ReadU16(c.S1); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S1, c.A0);
                            __pc = c.A0;
                            __last = c.S2;
                            __product = (ulong)__pc * (ulong)__last;
                            c.LO = (uint)__product;
                            c.HI = (uint)(__product >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 18, c.HI, c.LO, __pc, __last, false);
                            c.V1 = (uint)(c.HI); if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
                            __pc = c.V1;
                            c.V1 = (uint)(c.V1 >> 4); if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 4, c.V1, __pc);
                            __pc = c.V1;
                            // 49*q is built without a multiply as ((q*2 + q) << 4) + q, that is
                            // 48q + q. For h = 600, q is 12 and r = 600 - 588 = 12.
                            c.V0 = (uint)(c.V1 << 1); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, __pc);
                            __pc = c.V0;
                            __last = c.V1;
                            c.V0 = (uint)((int)__pc + (int)__last); if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __pc, __last);
                            __pc = c.V0;
                            c.V0 = (uint)(c.V0 << 4); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, __pc);
                            __pc = c.V0;
                            __last = c.V1;
                            c.V0 = (uint)((int)__pc + (int)__last); if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __pc, __last);
                            __pc = c.A0;
                            __last = c.V0;
                            c.A0 = (uint)((int)__pc - (int)__last); if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, __pc, __last);
                            __pc = c.A0;
                            // r is masked to 16 bits before the next multiply, keeping the product
                            // within what the divide-by-7 sequence expects.
                            c.A0 = (uint)(c.A0 & 65535); if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, (ushort)65535, c.A0, __pc);
                            __pc = c.A0;
                            __last = c.S4;
                            __product = (ulong)__pc * (ulong)__last;
                            c.LO = (uint)__product;
                            c.HI = (uint)(__product >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 20, c.HI, c.LO, __pc, __last, false);
                            // Divides r by 7 without a divide: t = HI(r * S4), then ((r - t) >> 1)
                            // + t, shifted right by 2. For r = 11, t = 1, then (10 >> 1) + 1 = 6
                            // and 6 >> 2 = 1.
                            c.V1 = (uint)(c.HI); if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
                            __pc = c.A0;
                            __last = c.V1;
                            c.V0 = (uint)((int)__pc - (int)__last); if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 4, 3, c.V0, __pc, __last);
                            __pc = c.V0;
                            c.V0 = (uint)(c.V0 >> 1); if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 1, c.V0, __pc);
                            __pc = c.V1;
                            __last = c.V0;
                            c.V1 = (uint)((int)__pc + (int)__last); if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, __pc, __last);
                            __pc = c.V1;
                            c.V1 = (uint)(c.V1 >> 2); if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 2, c.V1, __pc);
                            __pc = c.V1;
                            // 7 times the quotient is built as 8q - q. Subtracting it from r
                            // leaves the cell column, 0 to 6; r = 11 gives column 4.
                            c.V0 = (uint)(c.V1 << 3); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 3, c.V0, __pc);
                            __pc = c.V0;
                            __last = c.V1;
                            c.V0 = (uint)((int)__pc - (int)__last); if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, __pc, __last);
                            __pc = c.A0;
                            __last = c.V0;
                            c.A0 = (uint)((int)__pc - (int)__last); if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, __pc, __last);
                            __pc = c.A0;
                            c.A0 = (uint)(c.A0 & 65535); if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, (ushort)65535, c.A0, __pc);
                            __pc = c.A0;
                            c.A0 = (uint)(c.A0 << 5); if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 5, c.A0, __pc);
                            // u0 at offset 12 is column*32. The byte store keeps the low 8 bits;
                            // the largest u, 6*32 + 31 = 223, still fits.
                            e.WriteU8(c.SP + 28, (byte)(c.A0)); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 28, c.A0);

                            // Same h/49 and r/7 steps again, but this block keeps the quotient
                            // r/7, the cell row, instead of the remainder.
                            c.V1 = e.ReadU16(c.S1); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S1, c.V1);
                            __pc = c.V1;
                            __last = c.S2;
                            __product = (ulong)__pc * (ulong)__last;
                            c.LO = (uint)__product;
                            c.HI = (uint)(__product >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 18, c.HI, c.LO, __pc, __last, false);
                            c.T0 = (uint)(c.HI); if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
                            __pc = c.T0;
                            c.A0 = (uint)(c.T0 >> 4); if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 8, 4, c.A0, __pc);
                            __pc = c.A0;
                            c.V0 = (uint)(c.A0 << 1); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 1, c.V0, __pc);
                            __pc = c.V0;
                            __last = c.A0;
                            c.V0 = (uint)((int)__pc + (int)__last); if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, __pc, __last);
                            __pc = c.V0;
                            c.V0 = (uint)(c.V0 << 4); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, __pc);
                            __pc = c.V0;
                            __last = c.A0;
                            c.V0 = (uint)((int)__pc + (int)__last); if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, __pc, __last);
                            __pc = c.V1;
                            __last = c.V0;
                            c.V1 = (uint)((int)__pc - (int)__last); if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, __pc, __last);
                            __pc = c.V1;
                            c.V1 = (uint)(c.V1 & 65535); if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, (ushort)65535, c.V1, __pc);
                            __pc = c.V1;
                            __last = c.S4;
                            __product = (ulong)__pc * (ulong)__last;
                            c.LO = (uint)__product;
                            c.HI = (uint)(__product >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 20, c.HI, c.LO, __pc, __last, false);
                            c.V0 = (uint)(c.HI); if (Pgxp.CpuTracking) PgxpCpu.Mfhi(2, c.V0, c.HI);
                            __pc = c.V1;
                            __last = c.V0;
                            c.V1 = (uint)((int)__pc - (int)__last); if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, __pc, __last);
                            __pc = c.V1;
                            c.V1 = (uint)(c.V1 >> 1); if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 1, c.V1, __pc);
                            __pc = c.V0;
                            __last = c.V1;
                            c.V0 = (uint)((int)__pc + (int)__last); if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __pc, __last);
                            __pc = c.V0;
                            c.V0 = (uint)(c.V0 >> 2); if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 2, c.V0, __pc);
                            __pc = c.V0;
                            c.V0 = (uint)(c.V0 & 65535); if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)65535, c.V0, __pc);
                            __pc = c.V0;
                            // v0 at offset 13 is row*32 + S5*16, so S5 = 0 samples the cell's
                            // upper half and S5 = 1 its lower half. For r = 11 and S5 = 1 that is
                            // 32 + 16 = 48.
                            c.V0 = (uint)(c.V0 << 5); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, __pc);
                            __pc = c.V0;
                            __last = c.A2;
                            c.V0 = (uint)((int)__pc + (int)__last); if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 6, c.V0, __pc, __last);
                            e.WriteU8(c.SP + 29, (byte)(c.V0)); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 29, c.V0);

                            // u1 at offset 20 takes the same column as u0 plus 31, the cell's
                            // right edge; r = 11 gives 128 + 31 = 159.
                            c.A0 = e.ReadU16(c.S1); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S1, c.A0);
                            __pc = c.A0;
                            __last = c.S2;
                            __product = (ulong)__pc * (ulong)__last;
                            c.LO = (uint)__product;
                            c.HI = (uint)(__product >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 18, c.HI, c.LO, __pc, __last, false);
                            c.V1 = (uint)(c.HI); if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
                            __pc = c.V1;
                            c.V1 = (uint)(c.V1 >> 4); if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 4, c.V1, __pc);
                            __pc = c.V1;
                            c.V0 = (uint)(c.V1 << 1); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, __pc);
                            __pc = c.V0;
                            __last = c.V1;
                            c.V0 = (uint)((int)__pc + (int)__last); if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __pc, __last);
                            __pc = c.V0;
                            c.V0 = (uint)(c.V0 << 4); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, __pc);
                            __pc = c.V0;
                            __last = c.V1;
                            c.V0 = (uint)((int)__pc + (int)__last); if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __pc, __last);
                            __pc = c.A0;
                            __last = c.V0;
                            c.A0 = (uint)((int)__pc - (int)__last); if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, __pc, __last);
                            __pc = c.A0;
                            c.A0 = (uint)(c.A0 & 65535); if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, (ushort)65535, c.A0, __pc);
                            __pc = c.A0;
                            __last = c.S4;
                            __product = (ulong)__pc * (ulong)__last;
                            c.LO = (uint)__product;
                            c.HI = (uint)(__product >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 20, c.HI, c.LO, __pc, __last, false);
                            c.V1 = (uint)(c.HI); if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
                            __pc = c.A0;
                            __last = c.V1;
                            c.V0 = (uint)((int)__pc - (int)__last); if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 4, 3, c.V0, __pc, __last);
                            __pc = c.V0;
                            c.V0 = (uint)(c.V0 >> 1); if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 1, c.V0, __pc);
                            __pc = c.V1;
                            __last = c.V0;
                            c.V1 = (uint)((int)__pc + (int)__last); if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, __pc, __last);
                            __pc = c.V1;
                            c.V1 = (uint)(c.V1 >> 2); if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 2, c.V1, __pc);
                            __pc = c.V1;
                            c.V0 = (uint)(c.V1 << 3); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 3, c.V0, __pc);
                            __pc = c.V0;
                            __last = c.V1;
                            c.V0 = (uint)((int)__pc - (int)__last); if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, __pc, __last);
                            __pc = c.A0;
                            __last = c.V0;
                            c.A0 = (uint)((int)__pc - (int)__last); if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, __pc, __last);
                            __pc = c.A0;
                            c.A0 = (uint)(c.A0 & 65535); if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, (ushort)65535, c.A0, __pc);
                            __pc = c.A0;
                            c.A0 = (uint)(c.A0 << 5); if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 5, c.A0, __pc);
                            __pc = c.A0;
                            c.A0 = (uint)((int)c.A0 + 31); if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)31, c.A0, __pc);
                            e.WriteU8(c.SP + 36, (byte)(c.A0)); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 36, c.A0);

                            // v1 at offset 21 repeats v0's computation, so the top edge samples
                            // one texel row.
                            c.V1 = e.ReadU16(c.S1); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S1, c.V1);
                            __pc = c.V1;
                            __last = c.S2;
                            __product = (ulong)__pc * (ulong)__last;
                            c.LO = (uint)__product;
                            c.HI = (uint)(__product >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 18, c.HI, c.LO, __pc, __last, false);
                            c.T0 = (uint)(c.HI); if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
                            __pc = c.T0;
                            c.A0 = (uint)(c.T0 >> 4); if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 8, 4, c.A0, __pc);
                            __pc = c.A0;
                            c.V0 = (uint)(c.A0 << 1); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 1, c.V0, __pc);
                            __pc = c.V0;
                            __last = c.A0;
                            c.V0 = (uint)((int)__pc + (int)__last); if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, __pc, __last);
                            __pc = c.V0;
                            c.V0 = (uint)(c.V0 << 4); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, __pc);
                            __pc = c.V0;
                            __last = c.A0;
                            c.V0 = (uint)((int)__pc + (int)__last); if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, __pc, __last);
                            __pc = c.V1;
                            __last = c.V0;
                            c.V1 = (uint)((int)__pc - (int)__last); if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, __pc, __last);
                            __pc = c.V1;
                            c.V1 = (uint)(c.V1 & 65535); if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, (ushort)65535, c.V1, __pc);
                            __pc = c.V1;
                            __last = c.S4;
                            __product = (ulong)__pc * (ulong)__last;
                            c.LO = (uint)__product;
                            c.HI = (uint)(__product >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 20, c.HI, c.LO, __pc, __last, false);
                            c.V0 = (uint)(c.HI); if (Pgxp.CpuTracking) PgxpCpu.Mfhi(2, c.V0, c.HI);
                            __pc = c.V1;
                            __last = c.V0;
                            c.V1 = (uint)((int)__pc - (int)__last); if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, __pc, __last);
                            __pc = c.V1;
                            c.V1 = (uint)(c.V1 >> 1); if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 1, c.V1, __pc);
                            __pc = c.V0;
                            __last = c.V1;
                            c.V0 = (uint)((int)__pc + (int)__last); if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __pc, __last);
                            __pc = c.V0;
                            c.V0 = (uint)(c.V0 >> 2); if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 2, c.V0, __pc);
                            __pc = c.V0;
                            c.V0 = (uint)(c.V0 & 65535); if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)65535, c.V0, __pc);
                            __pc = c.V0;
                            c.V0 = (uint)(c.V0 << 5); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, __pc);
                            __pc = c.V0;
                            __last = c.A2;
                            c.V0 = (uint)((int)__pc + (int)__last); if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 6, c.V0, __pc, __last);
                            e.WriteU8(c.SP + 37, (byte)(c.V0)); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 37, c.V0);

                            // u2 at offset 28 repeats u0: the left edge of the cell.
                            c.A0 = e.ReadU16(c.S1); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S1, c.A0);
                            __pc = c.A0;
                            __last = c.S2;
                            __product = (ulong)__pc * (ulong)__last;
                            c.LO = (uint)__product;
                            c.HI = (uint)(__product >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 18, c.HI, c.LO, __pc, __last, false);
                            c.V1 = (uint)(c.HI); if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
                            __pc = c.V1;
                            c.V1 = (uint)(c.V1 >> 4); if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 4, c.V1, __pc);
                            __pc = c.V1;
                            c.V0 = (uint)(c.V1 << 1); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, __pc);
                            __pc = c.V0;
                            __last = c.V1;
                            c.V0 = (uint)((int)__pc + (int)__last); if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __pc, __last);
                            __pc = c.V0;
                            c.V0 = (uint)(c.V0 << 4); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, __pc);
                            __pc = c.V0;
                            __last = c.V1;
                            c.V0 = (uint)((int)__pc + (int)__last); if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __pc, __last);
                            __pc = c.A0;
                            __last = c.V0;
                            c.A0 = (uint)((int)__pc - (int)__last); if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, __pc, __last);
                            __pc = c.A0;
                            c.A0 = (uint)(c.A0 & 65535); if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, (ushort)65535, c.A0, __pc);
                            __pc = c.A0;
                            __last = c.S4;
                            __product = (ulong)__pc * (ulong)__last;
                            c.LO = (uint)__product;
                            c.HI = (uint)(__product >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 20, c.HI, c.LO, __pc, __last, false);
                            c.V1 = (uint)(c.HI); if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
                            __pc = c.A0;
                            __last = c.V1;
                            c.V0 = (uint)((int)__pc - (int)__last); if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 4, 3, c.V0, __pc, __last);
                            __pc = c.V0;
                            c.V0 = (uint)(c.V0 >> 1); if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 1, c.V0, __pc);
                            __pc = c.V1;
                            __last = c.V0;
                            c.V1 = (uint)((int)__pc + (int)__last); if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, __pc, __last);
                            __pc = c.V1;
                            c.V1 = (uint)(c.V1 >> 2); if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 2, c.V1, __pc);
                            __pc = c.V1;
                            c.V0 = (uint)(c.V1 << 3); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 3, c.V0, __pc);
                            __pc = c.V0;
                            __last = c.V1;
                            c.V0 = (uint)((int)__pc - (int)__last); if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, __pc, __last);
                            __pc = c.A0;
                            __last = c.V0;
                            c.A0 = (uint)((int)__pc - (int)__last); if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, __pc, __last);
                            __pc = c.A0;
                            c.A0 = (uint)(c.A0 & 65535); if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, (ushort)65535, c.A0, __pc);
                            __pc = c.A0;
                            c.A0 = (uint)(c.A0 << 5); if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 5, c.A0, __pc);
                            e.WriteU8(c.SP + 44, (byte)(c.A0)); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 44, c.A0);

                            // v2 at offset 29 is v0 + 15, the last texel row of the 16-row strip;
                            // for r = 11 and S5 = 0 it is 47.
                            c.V1 = e.ReadU16(c.S1); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S1, c.V1);
                            __pc = c.V1;
                            __last = c.S2;
                            __product = (ulong)__pc * (ulong)__last;
                            c.LO = (uint)__product;
                            c.HI = (uint)(__product >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 18, c.HI, c.LO, __pc, __last, false);
                            c.T0 = (uint)(c.HI); if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
                            __pc = c.T0;
                            c.A0 = (uint)(c.T0 >> 4); if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 8, 4, c.A0, __pc);
                            __pc = c.A0;
                            c.V0 = (uint)(c.A0 << 1); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 1, c.V0, __pc);
                            __pc = c.V0;
                            __last = c.A0;
                            c.V0 = (uint)((int)__pc + (int)__last); if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, __pc, __last);
                            __pc = c.V0;
                            c.V0 = (uint)(c.V0 << 4); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, __pc);
                            __pc = c.V0;
                            __last = c.A0;
                            c.V0 = (uint)((int)__pc + (int)__last); if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, __pc, __last);
                            __pc = c.V1;
                            __last = c.V0;
                            c.V1 = (uint)((int)__pc - (int)__last); if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, __pc, __last);
                            __pc = c.V1;
                            c.V1 = (uint)(c.V1 & 65535); if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, (ushort)65535, c.V1, __pc);
                            __pc = c.V1;
                            __last = c.S4;
                            __product = (ulong)__pc * (ulong)__last;
                            c.LO = (uint)__product;
                            c.HI = (uint)(__product >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 20, c.HI, c.LO, __pc, __last, false);
                            c.V0 = (uint)(c.HI); if (Pgxp.CpuTracking) PgxpCpu.Mfhi(2, c.V0, c.HI);
                            __pc = c.V1;
                            __last = c.V0;
                            c.V1 = (uint)((int)__pc - (int)__last); if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, __pc, __last);
                            __pc = c.V1;
                            c.V1 = (uint)(c.V1 >> 1); if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 1, c.V1, __pc);
                            __pc = c.V0;
                            __last = c.V1;
                            c.V0 = (uint)((int)__pc + (int)__last); if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __pc, __last);
                            __pc = c.V0;
                            c.V0 = (uint)(c.V0 >> 2); if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 2, c.V0, __pc);
                            __pc = c.V0;
                            c.V0 = (uint)(c.V0 & 65535); if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)65535, c.V0, __pc);
                            __pc = c.V0;
                            c.V0 = (uint)(c.V0 << 5); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, __pc);
                            __pc = c.V0;
                            __last = c.A2;
                            c.V0 = (uint)((int)__pc + (int)__last); if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 6, c.V0, __pc, __last);
                            __pc = c.V0;
                            c.V0 = (uint)((int)c.V0 + 15); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)15, c.V0, __pc);
                            e.WriteU8(c.SP + 45, (byte)(c.V0)); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 45, c.V0);

                            // u3 at offset 36 repeats u1: column*32 + 31.
                            c.A0 = e.ReadU16(c.S1); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S1, c.A0);
                            __pc = c.A0;
                            __last = c.S2;
                            __product = (ulong)__pc * (ulong)__last;
                            c.LO = (uint)__product;
                            c.HI = (uint)(__product >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 18, c.HI, c.LO, __pc, __last, false);
                            c.V1 = (uint)(c.HI); if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
                            __pc = c.V1;
                            c.V1 = (uint)(c.V1 >> 4); if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 4, c.V1, __pc);
                            __pc = c.V1;
                            c.V0 = (uint)(c.V1 << 1); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, __pc);
                            __pc = c.V0;
                            __last = c.V1;
                            c.V0 = (uint)((int)__pc + (int)__last); if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __pc, __last);
                            __pc = c.V0;
                            c.V0 = (uint)(c.V0 << 4); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, __pc);
                            __pc = c.V0;
                            __last = c.V1;
                            c.V0 = (uint)((int)__pc + (int)__last); if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __pc, __last);
                            __pc = c.A0;
                            __last = c.V0;
                            c.A0 = (uint)((int)__pc - (int)__last); if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, __pc, __last);
                            __pc = c.A0;
                            c.A0 = (uint)(c.A0 & 65535); if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, (ushort)65535, c.A0, __pc);
                            __pc = c.A0;
                            __last = c.S4;
                            __product = (ulong)__pc * (ulong)__last;
                            c.LO = (uint)__product;
                            c.HI = (uint)(__product >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 20, c.HI, c.LO, __pc, __last, false);
                            c.V1 = (uint)(c.HI); if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
                            __pc = c.A0;
                            __last = c.V1;
                            c.V0 = (uint)((int)__pc - (int)__last); if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 4, 3, c.V0, __pc, __last);
                            __pc = c.V0;
                            c.V0 = (uint)(c.V0 >> 1); if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 1, c.V0, __pc);
                            __pc = c.V1;
                            __last = c.V0;
                            c.V1 = (uint)((int)__pc + (int)__last); if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, __pc, __last);
                            __pc = c.V1;
                            c.V1 = (uint)(c.V1 >> 2); if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 2, c.V1, __pc);
                            __pc = c.V1;
                            c.V0 = (uint)(c.V1 << 3); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 3, c.V0, __pc);
                            __pc = c.V0;
                            __last = c.V1;
                            c.V0 = (uint)((int)__pc - (int)__last); if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, __pc, __last);
                            __pc = c.A0;
                            __last = c.V0;
                            c.A0 = (uint)((int)__pc - (int)__last); if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, __pc, __last);
                            __pc = c.A0;
                            c.A0 = (uint)(c.A0 & 65535); if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, (ushort)65535, c.A0, __pc);
                            __pc = c.A0;
                            c.A0 = (uint)(c.A0 << 5); if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 5, c.A0, __pc);
                            __pc = c.A0;
                            c.A0 = (uint)((int)c.A0 + 31); if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)31, c.A0, __pc);
                            e.WriteU8(c.SP + 52, (byte)(c.A0)); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 52, c.A0);

                            // v3 at offset 37 is v0 + 15, like v2. The GsSortPoly arguments are
                            // loaded between its steps.
                            c.V1 = e.ReadU16(c.S1); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S1, c.V1);
                            __pc = c.V1;
                            __last = c.S2;
                            __product = (ulong)__pc * (ulong)__last;
                            c.LO = (uint)__product;
                            c.HI = (uint)(__product >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 18, c.HI, c.LO, __pc, __last, false);
                            c.T0 = (uint)(c.HI); if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
                            __pc = c.T0;
                            c.A0 = (uint)(c.T0 >> 4); if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 8, 4, c.A0, __pc);
                            __pc = c.A0;
                            c.V0 = (uint)(c.A0 << 1); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 1, c.V0, __pc);
                            __pc = c.V0;
                            __last = c.A0;
                            c.V0 = (uint)((int)__pc + (int)__last); if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, __pc, __last);
                            __pc = c.V0;
                            c.V0 = (uint)(c.V0 << 4); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, __pc);
                            __pc = c.V0;
                            __last = c.A0;
                            c.V0 = (uint)((int)__pc + (int)__last); if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, __pc, __last);
                            __pc = c.V1;
                            __last = c.V0;
                            c.V1 = (uint)((int)__pc - (int)__last); if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, __pc, __last);
                            __pc = c.V1;
                            c.V1 = (uint)(c.V1 & 65535); if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, (ushort)65535, c.V1, __pc);
                            __pc = c.V1;
                            __last = c.S4;
                            __product = (ulong)__pc * (ulong)__last;
                            c.LO = (uint)__product;
                            c.HI = (uint)(__product >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 20, c.HI, c.LO, __pc, __last, false);
                            // A1 gets the caller's argument saved on entry. With A0 as the
                            // primitive and A2 = 30, it forms GsSortPoly's three arguments.
                            c.A1 = e.ReadU32(c.SP + 104); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 104, c.A1);
                            __pc = c.SP;
                            c.A0 = (uint)(c.SP + 16); if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, __pc);
                            c.V0 = (uint)(c.HI); if (Pgxp.CpuTracking) PgxpCpu.Mfhi(2, c.V0, c.HI);
                            __pc = c.V1;
                            __last = c.V0;
                            c.V1 = (uint)((int)__pc - (int)__last); if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, __pc, __last);
                            __pc = c.V1;
                            c.V1 = (uint)(c.V1 >> 1); if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 1, c.V1, __pc);
                            __pc = c.V0;
                            __last = c.V1;
                            c.V0 = (uint)((int)__pc + (int)__last); if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __pc, __last);
                            __pc = c.V0;
                            c.V0 = (uint)(c.V0 >> 2); if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 2, c.V0, __pc);
                            __pc = c.V0;
                            c.V0 = (uint)(c.V0 & 65535); if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)65535, c.V0, __pc);
                            __pc = c.V0;
                            c.V0 = (uint)(c.V0 << 5); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, __pc);
                            __pc = c.V0;
                            __last = c.A2;
                            c.V0 = (uint)((int)__pc + (int)__last); if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 6, c.V0, __pc, __last);
                            __pc = c.V0;
                            c.V0 = (uint)((int)c.V0 + 15); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)15, c.V0, __pc);
                            // A2 is overwritten only after its last use as the half's v offset in
                            // the sum above; doing it earlier would corrupt v3.
                            c.A2 = (uint)(30); if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                            e.WriteU8(c.SP + 53, (byte)(c.V0)); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 53, c.V0);
                            c.RA = (uint)(2148539312); if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            // Submits the filled primitive. The next accepted quad overwrites the
                            // same buffer at SP+16.
                            CastlevaniaChronicles_main.GsSortPoly(c, m);
                        }
                        __pc = c.S5;
                        // Two halves per column: once S5 reaches 2 the inner loop ends and the
                        // column is done.
                        c.S5 = (uint)((int)c.S5 + 1); if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, (short)1, c.S5, __pc);
                        __pc = c.S5;
                        c.V0 = (uint)((int)c.S5 < 2 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 21, (short)2, c.V0, __pc);
                        if (c.V0 == 0)
                        {
                            break;
                        }
                        __pc = c.FP;
                        // V0 goes back to FP*32, so the +40 at the head of the next pass gives the
                        // row's top y again.
                        c.V0 = (uint)(c.FP << 5); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 30, 5, c.V0, __pc);
                    }
                    __pc = c.FP;
                    c.V0 = (uint)(c.FP << 5); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 30, 5, c.V0, __pc);
                    __pc = c.S7;
                    // Columns stop after S7 reaches 48.
                    c.S7 = (uint)((int)c.S7 + 1); if (Pgxp.CpuTracking) PgxpCpu.Addi(23, 23, (short)1, c.S7, __pc);
                    __pc = c.S7;
                    c.V0 = (uint)((int)c.S7 < 48 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 23, (short)48, c.V0, __pc);
                    if (c.V0 == 0)
                    {
                        break;
                    }
                    __pc = c.S1;
                    // Moves to the next column's entry, 4 bytes on. On the last column this step
                    // is skipped and the increment after the loop supplies it, so every row still
                    // moves S1 by exactly 192 bytes.
                    c.S1 = (uint)((int)c.S1 + 4); if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)4, c.S1, __pc);
                }
                __pc = c.S1;
                c.S1 = (uint)((int)c.S1 + 4); if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)4, c.S1, __pc);
                __pc = c.FP;
                // Rows stop after FP reaches 3, giving 3 rows × 48 columns × 2 halves = 288 quads
                // at most.
                c.FP = (uint)((int)c.FP + 1); if (Pgxp.CpuTracking) PgxpCpu.Addi(30, 30, (short)1, c.FP, __pc);
                __pc = c.FP;
                c.V0 = (uint)((int)c.FP < 3 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 30, (short)3, c.V0, __pc);
                if (c.V0 == 0)
                {
                    break;
                }
                // Column counter restarts at 0 for the next row; S1 keeps running through the
                // table.
                c.S7 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(23, 0, c.S7);
            }
            c.S7 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(23, 0, c.S7);
            // Epilogue: RA, FP and S0–S7 are reloaded from the same slots they were saved to,
            // undoing every register this routine used for constants and counters.
            c.RA = e.ReadU32(c.SP + 100); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 100, c.RA);
            c.FP = e.ReadU32(c.SP + 96); if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 96, c.FP);
            c.S7 = e.ReadU32(c.SP + 92); if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 92, c.S7);
            c.S6 = e.ReadU32(c.SP + 88); if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 88, c.S6);
            c.S5 = e.ReadU32(c.SP + 84); if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 84, c.S5);
            c.S4 = e.ReadU32(c.SP + 80); if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 80, c.S4);
            c.S3 = e.ReadU32(c.SP + 76); if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 76, c.S3);
            c.S2 = e.ReadU32(c.SP + 72); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 72, c.S2);
            c.S1 = e.ReadU32(c.SP + 68); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 68, c.S1);
            c.S0 = e.ReadU32(c.SP + 64); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 64, c.S0);
            __pc = c.SP;
            // Releases the 104-byte frame, returning SP to its value on entry.
            c.SP = c.SP + 104; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)104, c.SP, __pc);
        }
    }
}
