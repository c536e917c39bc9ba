/*
 * Draws nine passes of 16 textured four-corner primitives each, 144 in all, by filling one
 * primitive block on the stack and handing it to GsSortPoly after every fill. First it copies a
 * 12-word table from fixed memory into the frame and calls func_80028638 to get two base
 * coordinates, stored at SP+104 and SP+108. Each pass picks one word of that table using a global
 * word and the outer counter S6, and uses it to find a run of 4-byte records behind a global
 * pointer. Each record's second halfword is decoded into a texture page, a CLUT id and the UV
 * corners of a 32-by-32 tile in a 7-by-7 grid. The primitive's screen corners come from the base
 * coordinates, the loop counters and two rsin results. The counters live in S6, FP and S7 across
 * the calls, and the callee-saved registers are stored at entry and restored before return.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage8
    {

        /// <summary>
        /// Works on the emulated register file in c and the memory in m rather than on C#
        /// parameters. A0 is passed through unchanged as GsSortPoly's second argument. A1 must
        /// point to a structure read at offsets 86, 88 and 92. Nothing is returned in V0. RA, FP
        /// and S0 to S7 come back as they were on entry, and SP comes back raised by the same 152
        /// it is lowered by.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80103380(CpuContext c, IMemory m) {
            // The direct cast throws InvalidCastException if the memory object is any other
            // IMemory implementation, so this method only runs against PSMemory.
            PSMemory e = (PSMemory)m;
            uint p;
            // Each single-letter local such as p holds a register's value from before the
            // operation, so the tracking call beside it gets both the old and the new value.
            p = c.SP;
            // Opens a 152-byte frame. The copied table sits at SP+56 to SP+103, the two results of
            // func_80028638 at SP+104 and SP+108, the primitive block from SP+16, and the saved
            // registers at SP+112 to SP+151.
            c.SP = c.SP - 152;
            // Every guarded call of this kind repeats the step just done for the PGXP tracker,
            // using MIPS register numbers (29 is SP, 2 is V0, 31 is RA). The guard means no
            // tracking work is done while tracking is off.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (Int16)(-152), c.SP, p);
            uint q;
            q = c.SP;
            // V1 is the destination cursor of the table copy, starting at SP+56.
            c.V1 = c.SP + 56;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 29, (Int16)(56), c.V1, q);
            // The source of the copy is 0x80100000 plus 548. Loading the upper half first and
            // adding the low part afterwards gives the full address.
            c.V0 = 2148532224;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint r;
            r = c.V0;
            c.V0 = c.V0 + 548;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (Int16)(548), c.V0, r);
            // The incoming A0 goes into the caller's argument slot just above the frame. A0 is
            // overwritten many times below, so each GsSortPoly call reloads it from here.
            e.WriteU32(c.SP + 152, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.SP + 152, c.A0);
            uint s;
            s = c.V0;
            // A0 marks the end of the source, 48 bytes past its start. The copy loop stops when V0
            // reaches exactly this value.
            c.A0 = c.V0 + 48;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, (Int16)(48), c.A0, s);
            // The return address and the callee-saved registers FP and S7 down to S0 are saved at
            // SP+148 down to SP+112, in reverse register order. The epilogue reads them back from
            // the same slots.
            e.WriteU32(c.SP + 148, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 148, c.RA);
            e.WriteU32(c.SP + 144, c.FP);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 144, c.FP);
            e.WriteU32(c.SP + 140, c.S7);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 140, c.S7);
            e.WriteU32(c.SP + 136, c.S6);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 136, c.S6);
            e.WriteU32(c.SP + 132, c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 132, c.S5);
            e.WriteU32(c.SP + 128, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 128, c.S4);
            e.WriteU32(c.SP + 124, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 124, c.S3);
            e.WriteU32(c.SP + 120, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 120, c.S2);
            e.WriteU32(c.SP + 116, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 116, c.S1);
            e.WriteU32(c.SP + 112, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 112, c.S0);
            // The incoming A1 is kept in the caller's second argument slot. It is reread at the
            // two points where the structure it points to is needed, since A1 itself is reused for
            // call arguments.
            e.WriteU32(c.SP + 156, c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.SP + 156, c.A1);
            // Copies 16 bytes per pass as four words, all four loaded before any is stored. Three
            // passes copy 48 bytes, which is 12 words, into SP+56 to SP+103.
            while(true) {
                // Calls the runtime's Poll hook with the current context on every pass. The same
                // call opens each loop in this method.
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.T0 = e.ReadU32(c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.V0, c.T0);
                c.T1 = e.ReadU32(c.V0 + 4);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.V0 + 4, c.T1);
                c.T2 = e.ReadU32(c.V0 + 8);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.V0 + 8, c.T2);
                c.T3 = e.ReadU32(c.V0 + 12);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.V0 + 12, c.T3);
                // Writes the four loaded words to the destination cursor in their original order.
                e.WriteU32(c.V1, c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.V1, c.T0);
                e.WriteU32(c.V1 + 4, c.T1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.V1 + 4, c.T1);
                e.WriteU32(c.V1 + 8, c.T2);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.V1 + 8, c.T2);
                e.WriteU32(c.V1 + 12, c.T3);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(11, c.V1 + 12, c.T3);
                uint t;
                t = c.V0;
                // The source advances first and is compared with the end address. After three
                // passes V0 has moved from start+0 to start+48 and the loop exits.
                c.V0 = c.V0 + 16;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (Int16)(16), c.V0, t);
                // The exit test comes before the destination step, so the final destination step
                // of 16 is taken just after the loop instead.
                if (c.V0 == c.A0) { break; }
                uint u;
                u = c.V1;
                c.V1 = c.V1 + 16;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (Int16)(16), c.V1, u);
            }
            uint v;
            v = c.V1;
            // Keeps V1 in step with the 48 bytes copied. Nothing below reads V1 before it is
            // reloaded.
            c.V1 = c.V1 + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (Int16)(16), c.V1, v);
            uint w;
            w = c.SP;
            // A2 and A3 (set further down) give func_80028638 two output addresses, SP+104 and
            // SP+108. The loops later read these two words as the X and Y base values.
            c.A2 = c.SP + 104;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (Int16)(104), c.A2, w);
            // S6 is the outer counter, from 0 to 2. It chooses the table column, moves the strip
            // down by 32 per step, and shifts the rsin arguments.
            c.S6 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(22, 0, c.S6);
            // S4 becomes 0x5397829D once the low half is ORed in. It is a multiply-high factor: HI
            // >> 4 of an unsigned product with a 16-bit value gives that value divided by 49. The
            // code confirms the divisor each time it subtracts 49 times this quotient.
            c.S4 = 1402404864;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(20, c.S4);
            uint x;
            x = c.S4;
            c.S4 = c.S4 | 33437;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(20, 20, (UInt16)(33437), c.S4, x);
            // S5 becomes 0x24924925. It is used below in the usual shift-and-add sequence (HI,
            // then ((x - HI) >> 1 + HI) >> 2) that divides a value by 7, and the subtraction of (q
            // << 3) - q afterwards confirms the divisor.
            c.S5 = 613548032;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(21, c.S5);
            // The pointer passed in A1 is reloaded from its slot. Its words at +88 and +92 become
            // the first two arguments of func_80028638.
            c.T0 = e.ReadU32(c.SP + 156);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 156, c.T0);
            uint y;
            y = c.S5;
            c.S5 = c.S5 | 18725;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(21, 21, (UInt16)(18725), c.S5, y);
            c.A0 = e.ReadU32(c.T0 + 88);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.T0 + 88, c.A0);
            c.A1 = e.ReadU32(c.T0 + 92);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.T0 + 92, c.A1);
            uint z;
            z = c.SP;
            c.A3 = c.SP + 108;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, (Int16)(108), c.A3, z);
            // RA is given a fixed address before each call, as the MIPS call convention would
            // leave it. A callee that saves or compares RA then sees a consistent value.
            c.RA = 2148545564;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Must run before the loops, since they read its outputs at SP+104 and SP+108 on every
            // primitive.
            CastlevaniaChronicles_main.func_80028638(c, m);
            uint aa;
            aa = c.SP;
            // SP+16 is the single primitive block that is filled and submitted over and over.
            // SetPolyFT4 gets it first, and every field write after this uses an offset from this
            // base.
            c.A0 = c.SP + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (Int16)(16), c.A0, aa);
            c.RA = 2148545572;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.SetPolyFT4(c, m);
            // 128 is stored into the three bytes at SP+20, SP+21 and SP+22. They are written only
            // here, before the loops, so all 144 submissions carry the same three values.
            c.V0 = 128;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            e.WriteU8(c.SP + 20, (Byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 20, c.V0);
            e.WriteU8(c.SP + 21, (Byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 21, c.V0);
            e.WriteU8(c.SP + 22, (Byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 22, c.V0);
            // FP is the middle counter, from 0 to 2. Each step adds 512 to the X base of the
            // strip.
            c.FP = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(30, 0, c.FP);
            // T1 holds 0x80050000, and the global word at T1 - 27912 (called g in these comments)
            // is read at several points below. T1 is reloaded after calls and at the end of each
            // pass rather than trusted to survive them.
            c.T1 = 2147876864;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
            // One pass per (S6, FP) pair. FP runs 0..2 inside S6 0..2, so the body runs nine times
            // and each pass submits 16 primitives.
            while (true) {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                // g is read again at the top of every pass, so a change between passes alters the
                // table row chosen.
                c.V1 = e.ReadU32(c.T1 - 27912);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T1 - 27912, c.V1);
                // Adding 7 before the arithmetic shift by 3 makes the division round toward zero.
                // For g = -1: -1 + 7 = 6, 6 >> 3 = 0. Without the add it would give -1.
                if ((int)c.V1 < 0) {
                    uint ab;
                    ab = c.V1;
                    c.V1 = c.V1 + 7;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (Int16)(7), c.V1, ab);
                }
                uint ac;
                ac = c.V1;
                c.V1 = (uint)((Int32)c.V1 >> 3);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 3, c.V1, ac);
                uint ad;
                ad = c.V1;
                // The masked quotient is a row number from 0 to 3. For g = 20: 20 / 8 = 2, 2 & 3 =
                // 2.
                c.V1 = c.V1 & 3;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, (UInt16)(3), c.V1, ad);
                uint ae;
                ae = c.V1;
                // V0 = row * 3, built as (row << 1) + row. The table has 4 rows of 3 words.
                c.V0 = c.V1 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, ae);
                uint af;
                af = c.V0;
                uint ag;
                ag = c.V1;
                c.V0 = af + ag;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, af, ag);
                uint ah;
                ah = c.V0;
                uint ai;
                ai = c.S6;
                // Adding the column S6 (0..2) gives an index from 0 to 11. That always falls
                // inside the 12 copied words. For row 2 and S6 = 1 the index is 7.
                c.V0 = ah + ai;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 22, c.V0, ah, ai);
                uint aj;
                aj = c.V0;
                // Scales the index to a byte offset. The word is then loaded from SP+56 plus that
                // offset, for example SP+84 for index 7.
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, aj);
                uint ak;
                ak = c.SP;
                uint al;
                al = c.V0;
                c.V0 = ak + al;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 29, 2, c.V0, ak, al);
                // S7 counts the 16 primitives of this pass. It restarts at 0 on every pass.
                c.S7 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(23, 0, c.S7);
                // T2 holds 0x80120000. The word at T2 - 26092 is a base pointer to the records
                // this pass walks.
                c.T2 = 2148663296;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(10, c.T2);
                // V0 is the table entry picked for this pass, used below as a record number.
                uint address = c.V0 + 56;
                c.V0 = e.ReadU32(address);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address, c.V0);
                c.V1 = e.ReadU32(c.T2 - 26092);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T2 - 26092, c.V1);
                uint am;
                am = c.V0;
                // S3 = base + entry * 4 + 2. Records are 4 bytes long, and the cursor points at
                // the second halfword of record number entry. For entry 5 it points to base + 22.
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, am);
                uint an;
                an = c.V0;
                c.V0 = c.V0 + 2;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (Int16)(2), c.V0, an);
                uint ao;
                ao = c.V1;
                uint ap;
                ap = c.V0;
                c.S3 = ao + ap;
                if (Pgxp.CpuTracking) PgxpCpu.Add(19, 3, 2, c.S3, ao, ap);
                // Runs 16 times per pass, each iteration reading one record's halfword (called v
                // in these comments) and filling and submitting the primitive block once.
                do {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    // The same halfword at S3 is reloaded before each group of decoding steps,
                    // because each group uses the argument and scratch registers freely.
                    c.V0 = e.ReadU16(c.S3);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S3, c.V0);
                    uint aq;
                    aq = c.V0;
                    uint ar;
                    ar = c.S4;
                    ulong t0s0;
                    // The 64-bit unsigned product is split into LO and HI the way the MIPS
                    // multiply unit does. Only HI is used.
                    t0s0 = (ulong)aq * (ulong)ar;
                    c.LO = (UInt32)t0s0;
                    c.HI = (UInt32)(t0s0 >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 20, c.HI, c.LO, aq, ar, false);
                    c.T0 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
                    uint as_;
                    as_ = c.T0;
                    // HI >> 4 gives q = v / 49. For v = 100: 100 * 0x5397829D = 140243830100, HI =
                    // 32, 32 >> 4 = 2.
                    c.V0 = c.T0 >> 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 8, 4, c.V0, as_);
                    uint at;
                    at = c.V0;
                    // The halfword at SP+38 gets q + 4, which is the tpage field in the libgpu
                    // POLY_FT4 layout. v = 100 gives 6.
                    c.V0 = c.V0 + 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (Int16)(4), c.V0, at);
                    e.WriteU16(c.SP + 38, (UInt16)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 38, c.V0);
                    c.A1 = e.ReadU16(c.S3);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S3, c.A1);
                    uint au;
                    au = c.A1;
                    // GetClut's X argument is ((v >> 9) << 4) + 960, and its Y argument is v &
                    // 511. For v = 100 that gives X = 960 and Y = 100.
                    c.A0 = c.A1 >> 9;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 5, 9, c.A0, au);
                    uint av;
                    av = c.A0;
                    c.A0 = c.A0 << 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 4, c.A0, av);
                    uint aw;
                    aw = c.A0;
                    c.A0 = c.A0 + 960;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (Int16)(960), c.A0, aw);
                    uint ax;
                    ax = c.A1;
                    c.A1 = c.A1 & 511;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 5, (UInt16)(511), c.A1, ax);
                    c.RA = 2148545728;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // GetClut's return value in V0 is kept until the store at SP+30, the CLUT
                    // field, four steps later.
                    CastlevaniaChronicles_main.GetClut(c, m);
                    // T1 is set again because the call may have changed it. g is then reread for
                    // the first rsin argument.
                    c.T1 = 2147876864;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
                    c.A0 = e.ReadU32(c.T1 - 27912);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.T1 - 27912, c.A0);
                    // A1 takes the X base written by func_80028638.
                    c.A1 = e.ReadU32(c.SP + 104);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 104, c.A1);
                    // T2 now holds the structure pointer passed in A1, whose halfword at +86 feeds
                    // the X position.
                    c.T2 = e.ReadU32(c.SP + 156);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.SP + 156, c.T2);
                    e.WriteU16(c.SP + 30, (UInt16)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 30, c.V0);
                    uint ay;
                    ay = c.A0;
                    // Adding the sign bit (g >> 31) before the arithmetic shift by 1 halves g
                    // rounding toward zero. For g = -3: -3 + 1 = -2, -2 >> 1 = -1.
                    c.V0 = c.A0 >> 31;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 4, 31, c.V0, ay);
                    uint az;
                    az = c.A0;
                    uint ba;
                    ba = c.V0;
                    c.A0 = az + ba;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, az, ba);
                    uint bb;
                    bb = c.A0;
                    c.A0 = (uint)((Int32)c.A0 >> 1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 1, c.A0, bb);
                    uint bc;
                    bc = c.S6;
                    uint bd;
                    bd = c.A0;
                    // The first rsin argument is (S6 + g/2) << 8. For g = 10 and S6 = 1 that is 6
                    // << 8 = 1536. A0 keeps this value until the call.
                    c.A0 = bc + bd;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(4, 22, 4, c.A0, bc, bd);
                    uint be;
                    be = c.A0;
                    c.A0 = c.A0 << 8;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 8, c.A0, be);
                    uint bf;
                    bf = c.FP;
                    // Each step of FP moves the strip 512 to the right of the X base.
                    c.V0 = c.FP << 9;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 30, 9, c.V0, bf);
                    uint bg;
                    bg = c.A1;
                    uint bh;
                    bh = c.V0;
                    c.A1 = bg + bh;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, bg, bh);
                    // The halfword at +86 of the structure is shifted right by 3 before it is
                    // added to the column offset.
                    c.V1 = e.ReadU16(c.T2 + 86);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.T2 + 86, c.V1);
                    uint bi;
                    bi = c.S7;
                    // Each primitive in the strip is 32 further right, from the S7 << 5 term.
                    c.V0 = c.S7 << 5;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 23, 5, c.V0, bi);
                    uint bj;
                    bj = c.V1;
                    c.V1 = c.V1 >> 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 3, c.V1, bj);
                    uint bk;
                    bk = c.V0;
                    uint bl;
                    bl = c.V1;
                    c.V0 = bk + bl;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, bk, bl);
                    uint bm;
                    bm = c.V0;
                    // The & 511 wraps the sum into 0..511 and the - 256 moves it into -256..255.
                    // For a halfword of 80 and S7 = 3: 80 >> 3 = 10, 96 + 10 = 106, 106 - 256 =
                    // -150.
                    c.V0 = c.V0 & 511;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (UInt16)(511), c.V0, bm);
                    uint bn;
                    bn = c.V0;
                    c.V0 = c.V0 - 256;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (Int16)(-256), c.V0, bn);
                    uint bo;
                    bo = c.A1;
                    uint bp;
                    bp = c.V0;
                    // S2 = X base + FP * 512 + the wrapped column offset. Both left-side corners
                    // start from S2.
                    c.S2 = bo + bp;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(18, 5, 2, c.S2, bo, bp);
                    uint bq;
                    bq = c.S6;
                    // S1 = Y base + S6 * 32 + 40 is the top edge. The bottom edge is S1 + 32, so
                    // each outer step moves the strip down by exactly one tile height.
                    c.V0 = c.S6 << 5;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 22, 5, c.V0, bq);
                    c.V1 = e.ReadU32(c.SP + 108);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 108, c.V1);
                    uint br;
                    br = c.V0;
                    c.V0 = c.V0 + 40;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (Int16)(40), c.V0, br);
                    uint bs;
                    bs = c.V1;
                    uint bt;
                    bt = c.V0;
                    c.S1 = bs + bt;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(17, 3, 2, c.S1, bs, bt);
                    c.RA = 2148545824;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // rsin's result in V0 is moved into V1 for the signed division by 2048 that
                    // follows.
                    CastlevaniaChronicles_main.rsin(c, m);
                    c.V1 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
                    // Both branches load T3 for the next read of g. Only a negative result gets
                    // 2047 added, so the shift by 11 rounds toward zero.
                    if ((int)c.V1 >= 0) {
                        c.T3 = 2147876864;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(11, c.T3);
                    } else {
                        c.T3 = 2147876864;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(11, c.T3);
                        uint bu;
                        bu = c.V1;
                        c.V1 = c.V1 + 2047;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (Int16)(2047), c.V1, bu);
                    }
                    c.A0 = e.ReadU32(c.T3 - 27912);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.T3 - 27912, c.A0);
                    uint bv;
                    bv = c.V1;
                    // S0 = rsin / 2048, rounded toward zero. A result of 3000 gives 1, and -3000
                    // gives (-3000 + 2047) >> 11 = -1.
                    c.S0 = (uint)((Int32)c.V1 >> 11);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 3, 11, c.S0, bv);
                    uint bw;
                    bw = c.A0;
                    c.V0 = c.A0 >> 31;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 4, 31, c.V0, bw);
                    uint bx;
                    bx = c.A0;
                    uint by;
                    by = c.V0;
                    c.A0 = bx + by;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, bx, by);
                    uint bz;
                    bz = c.A0;
                    c.A0 = (uint)((Int32)c.A0 >> 1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 1, c.A0, bz);
                    uint ca;
                    ca = c.A0;
                    // The second rsin argument is one step past the first: (S6 + g/2 + 1) << 8.
                    // With g = 10 and S6 = 1 it is 1792.
                    c.A0 = c.A0 + 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (Int16)(1), c.A0, ca);
                    uint cb;
                    cb = c.S6;
                    uint cc;
                    cc = c.A0;
                    c.A0 = cb + cc;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(4, 22, 4, c.A0, cb, cc);
                    uint cd;
                    cd = c.A0;
                    c.A0 = c.A0 << 8;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 8, c.A0, cd);
                    c.RA = 2148545876;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.rsin(c, m);
                    c.V1 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
                    // V0 = S2 + S0 is computed the same way on both sides. As before, only a
                    // negative second rsin result is biased by 2047 before its shift by 11.
                    if ((int)c.V1 >= 0) {
                        uint ce;
                        ce = c.S2;
                        uint cf;
                        cf = c.S0;
                        c.V0 = ce + cf;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 18, 16, c.V0, ce, cf);
                    } else {
                        uint cg;
                        cg = c.S2;
                        uint ch;
                        ch = c.S0;
                        c.V0 = cg + ch;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 18, 16, c.V0, cg, ch);
                        uint ci;
                        ci = c.V1;
                        c.V1 = c.V1 + 2047;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (Int16)(2047), c.V1, ci);
                    }
                    // The top-left corner's x is S2 plus the first rsin offset. The top-right
                    // corner's x is 32 more.
                    e.WriteU16(c.SP + 24, (UInt16)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24, c.V0);
                    uint cj;
                    cj = c.V0;
                    c.V0 = c.V0 + 32;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (Int16)(32), c.V0, cj);
                    e.WriteU16(c.SP + 32, (UInt16)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32, c.V0);
                    uint ck;
                    ck = c.V1;
                    // The second rsin result divided by 2048 moves the bottom corners separately
                    // from the top ones. The bottom-left x is S2 plus this offset, and the
                    // bottom-right x is 32 more.
                    c.V0 = (uint)((Int32)c.V1 >> 11);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 11, c.V0, ck);
                    uint cl;
                    cl = c.S2;
                    uint cm;
                    cm = c.V0;
                    c.V0 = cl + cm;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 18, 2, c.V0, cl, cm);
                    uint cn;
                    cn = c.S1;
                    // V1 = S1 + 32 is the bottom edge, shared by the two bottom corners.
                    c.V1 = c.S1 + 32;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 17, (Int16)(32), c.V1, cn);
                    e.WriteU16(c.SP + 40, (UInt16)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 40, c.V0);
                    uint co;
                    co = c.V0;
                    c.V0 = c.V0 + 32;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (Int16)(32), c.V0, co);
                    // Stores the corner coordinates at the libgpu POLY_FT4 offsets: both top
                    // corners take y = S1, both bottom corners take S1 + 32, and the bottom-right
                    // x goes in beside them. Only the low 16 bits of each value are kept.
                    e.WriteU16(c.SP + 26, (UInt16)c.S1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 26, c.S1);
                    e.WriteU16(c.SP + 34, (UInt16)c.S1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 34, c.S1);
                    e.WriteU16(c.SP + 42, (UInt16)c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 42, c.V1);
                    e.WriteU16(c.SP + 48, (UInt16)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 48, c.V0);
                    e.WriteU16(c.SP + 50, (UInt16)c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 50, c.V1);
                    // Starts the UV decoding from v again. Six blocks follow, one per byte written
                    // at SP+28, 29, 36, 37, 44, 45, 52 and 53, and each block recomputes r = v mod
                    // 49 from scratch.
                    c.A0 = e.ReadU16(c.S3);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S3, c.A0);
                    uint cp;
                    cp = c.A0;
                    uint cq;
                    cq = c.S4;
                    ulong cr;
                    // q = v / 49 as above. r = v - 49q, with 49q built as ((q * 2 + q) << 4) + q.
                    // For v = 100: q = 2, 49q = 98, r = 2. Since r is below 49, the column and row
                    // below are both 0..6.
                    cr = (ulong)cp * (ulong)cq;
                    c.LO = (UInt32)cr;
                    c.HI = (UInt32)(cr >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 20, c.HI, c.LO, cp, cq, false);
                    c.V1 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
                    uint cs;
                    cs = c.V1;
                    c.V1 = c.V1 >> 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 4, c.V1, cs);
                    uint ct;
                    ct = c.V1;
                    c.V0 = c.V1 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, ct);
                    uint cu;
                    cu = c.V0;
                    uint cv;
                    cv = c.V1;
                    c.V0 = cu + cv;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, cu, cv);
                    uint cw;
                    cw = c.V0;
                    c.V0 = c.V0 << 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, cw);
                    uint cx;
                    cx = c.V0;
                    uint cy;
                    cy = c.V1;
                    c.V0 = cx + cy;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, cx, cy);
                    uint cz;
                    cz = c.A0;
                    uint da;
                    da = c.V0;
                    c.A0 = cz - da;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, cz, da);
                    uint db;
                    db = c.A0;
                    c.A0 = c.A0 & 65535;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, (UInt16)(65535), c.A0, db);
                    uint dc;
                    dc = c.A0;
                    uint dd;
                    dd = c.S5;
                    ulong de;
                    // Dividing r by 7 through S5: c = ((r - HI) >> 1 + HI) >> 2. For r = 2: HI =
                    // 0, (2 >> 1) = 1, 1 >> 2 = 0.
                    de = (ulong)dc * (ulong)dd;
                    c.LO = (UInt32)de;
                    c.HI = (UInt32)(de >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 21, c.HI, c.LO, dc, dd, false);
                    c.V1 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
                    uint df;
                    df = c.A0;
                    uint dg;
                    dg = c.V1;
                    c.V0 = df - dg;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 4, 3, c.V0, df, dg);
                    uint dh;
                    dh = c.V0;
                    c.V0 = c.V0 >> 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 1, c.V0, dh);
                    uint di;
                    di = c.V1;
                    uint dj;
                    dj = c.V0;
                    c.V1 = di + dj;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, di, dj);
                    uint dk;
                    dk = c.V1;
                    c.V1 = c.V1 >> 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 2, c.V1, dk);
                    uint dl;
                    dl = c.V1;
                    // (c << 3) - c = 7c, so r - 7c gives the column r mod 7, 0..6. For r = 2 the
                    // column is 2.
                    c.V0 = c.V1 << 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 3, c.V0, dl);
                    uint dm;
                    dm = c.V0;
                    uint dn;
                    dn = c.V1;
                    c.V0 = dm - dn;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, dm, dn);
                    uint do_;
                    do_ = c.A0;
                    uint dp;
                    dp = c.V0;
                    c.A0 = do_ - dp;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, do_, dp);
                    uint dq;
                    dq = c.A0;
                    c.A0 = c.A0 & 65535;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, (UInt16)(65535), c.A0, dq);
                    uint dr;
                    dr = c.A0;
                    // Column * 32 goes into the first corner's u byte. For r = 2 that is 64. The
                    // largest value, 6 * 32 + 31 = 223, still fits in a byte.
                    c.A0 = c.A0 << 5;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 5, c.A0, dr);
                    e.WriteU8(c.SP + 28, (Byte)c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 28, c.A0);
                    // The second block keeps the quotient instead of the remainder: row = r / 7.
                    c.V1 = e.ReadU16(c.S3);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S3, c.V1);
                    uint ds;
                    ds = c.V1;
                    uint dt;
                    dt = c.S4;
                    ulong du;
                    du = (ulong)ds * (ulong)dt;
                    c.LO = (UInt32)du;
                    c.HI = (UInt32)(du >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 20, c.HI, c.LO, ds, dt, false);
                    c.T4 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(12, c.T4, c.HI);
                    uint dv;
                    dv = c.T4;
                    c.A0 = c.T4 >> 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 12, 4, c.A0, dv);
                    uint dw;
                    dw = c.A0;
                    c.V0 = c.A0 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 1, c.V0, dw);
                    uint dx;
                    dx = c.V0;
                    uint dy;
                    dy = c.A0;
                    c.V0 = dx + dy;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, dx, dy);
                    uint dz;
                    dz = c.V0;
                    c.V0 = c.V0 << 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, dz);
                    uint ea;
                    ea = c.V0;
                    uint eb;
                    eb = c.A0;
                    c.V0 = ea + eb;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, ea, eb);
                    uint ec;
                    ec = c.V1;
                    uint ed;
                    ed = c.V0;
                    c.V1 = ec - ed;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, ec, ed);
                    uint ee;
                    ee = c.V1;
                    c.V1 = c.V1 & 65535;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, (UInt16)(65535), c.V1, ee);
                    uint ef;
                    ef = c.V1;
                    uint eg;
                    eg = c.S5;
                    ulong eh;
                    eh = (ulong)ef * (ulong)eg;
                    c.LO = (UInt32)eh;
                    c.HI = (UInt32)(eh >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 21, c.HI, c.LO, ef, eg, false);
                    c.V0 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(2, c.V0, c.HI);
                    uint ei;
                    ei = c.V1;
                    uint ej;
                    ej = c.V0;
                    c.V1 = ei - ej;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, ei, ej);
                    uint ek;
                    ek = c.V1;
                    c.V1 = c.V1 >> 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 1, c.V1, ek);
                    uint el;
                    el = c.V0;
                    uint em;
                    em = c.V1;
                    c.V0 = el + em;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, el, em);
                    uint en;
                    en = c.V0;
                    c.V0 = c.V0 >> 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 2, c.V0, en);
                    uint eo;
                    eo = c.V0;
                    c.V0 = c.V0 & 65535;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (UInt16)(65535), c.V0, eo);
                    uint ep;
                    ep = c.V0;
                    // Row * 32 goes into the first corner's v byte. For r = 2 that is 0, and at
                    // most 6 * 32 = 192.
                    c.V0 = c.V0 << 5;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, ep);
                    e.WriteU8(c.SP + 29, (Byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 29, c.V0);
                    // Repeats the column decoding for the second corner. The 31 added later puts
                    // its u at the tile's right edge, for example 64 + 31 = 95.
                    c.A0 = e.ReadU16(c.S3);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S3, c.A0);
                    uint ka;
                    ka = c.A0;
                    uint kb;
                    kb = c.S4;
                    ulong kc;
                    kc = (ulong)ka * (ulong)kb;
                    c.LO = (UInt32)kc;
                    c.HI = (UInt32)(kc >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 20, c.HI, c.LO, ka, kb, false);
                    c.V1 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
                    uint kd;
                    kd = c.V1;
                    c.V1 = c.V1 >> 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 4, c.V1, kd);
                    uint ke;
                    ke = c.V1;
                    c.V0 = c.V1 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, ke);
                    uint kf;
                    kf = c.V0;
                    uint kg;
                    kg = c.V1;
                    c.V0 = kf + kg;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, kf, kg);
                    uint kh;
                    kh = c.V0;
                    c.V0 = c.V0 << 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, kh);
                    uint ki;
                    ki = c.V0;
                    uint kj;
                    kj = c.V1;
                    c.V0 = ki + kj;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, ki, kj);
                    uint kk;
                    kk = c.A0;
                    uint kl;
                    kl = c.V0;
                    c.A0 = kk - kl;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, kk, kl);
                    uint km;
                    km = c.A0;
                    c.A0 = c.A0 & 65535;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, (UInt16)(65535), c.A0, km);
                    uint kn;
                    kn = c.A0;
                    uint ko;
                    ko = c.S5;
                    ulong kp;
                    kp = (ulong)kn * (ulong)ko;
                    c.LO = (UInt32)kp;
                    c.HI = (UInt32)(kp >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 21, c.HI, c.LO, kn, ko, false);
                    c.V1 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
                    uint kq;
                    kq = c.A0;
                    uint kr;
                    kr = c.V1;
                    c.V0 = kq - kr;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 4, 3, c.V0, kq, kr);
                    uint ks;
                    ks = c.V0;
                    c.V0 = c.V0 >> 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 1, c.V0, ks);
                    uint kt;
                    kt = c.V1;
                    uint ku;
                    ku = c.V0;
                    c.V1 = kt + ku;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, kt, ku);
                    uint kv;
                    kv = c.V1;
                    c.V1 = c.V1 >> 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 2, c.V1, kv);
                    uint kw;
                    kw = c.V1;
                    c.V0 = c.V1 << 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 3, c.V0, kw);
                    uint kx;
                    kx = c.V0;
                    uint ky;
                    ky = c.V1;
                    c.V0 = kx - ky;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, kx, ky);
                    uint kz;
                    kz = c.A0;
                    uint la;
                    la = c.V0;
                    c.A0 = kz - la;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, kz, la);
                    uint lb;
                    lb = c.A0;
                    c.A0 = c.A0 & 65535;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, (UInt16)(65535), c.A0, lb);
                    uint lc;
                    lc = c.A0;
                    c.A0 = c.A0 << 5;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 5, c.A0, lc);
                    uint ld;
                    ld = c.A0;
                    c.A0 = c.A0 + 31;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (Int16)(31), c.A0, ld);
                    e.WriteU8(c.SP + 36, (Byte)c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 36, c.A0);
                    // The second corner's v is row * 32 again. The top edge of the tile is shared
                    // by the first two corners.
                    c.V1 = e.ReadU16(c.S3);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S3, c.V1);
                    uint le;
                    le = c.V1;
                    uint lf;
                    lf = c.S4;
                    ulong lg;
                    lg = (ulong)le * (ulong)lf;
                    c.LO = (UInt32)lg;
                    c.HI = (UInt32)(lg >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 20, c.HI, c.LO, le, lf, false);
                    c.T4 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(12, c.T4, c.HI);
                    uint lh;
                    lh = c.T4;
                    c.A0 = c.T4 >> 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 12, 4, c.A0, lh);
                    uint li;
                    li = c.A0;
                    c.V0 = c.A0 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 1, c.V0, li);
                    uint lj;
                    lj = c.V0;
                    uint lk;
                    lk = c.A0;
                    c.V0 = lj + lk;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, lj, lk);
                    uint ll;
                    ll = c.V0;
                    c.V0 = c.V0 << 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, ll);
                    uint lm;
                    lm = c.V0;
                    uint ln;
                    ln = c.A0;
                    c.V0 = lm + ln;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, lm, ln);
                    uint lo;
                    lo = c.V1;
                    uint lp;
                    lp = c.V0;
                    c.V1 = lo - lp;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, lo, lp);
                    uint lq;
                    lq = c.V1;
                    c.V1 = c.V1 & 65535;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, (UInt16)(65535), c.V1, lq);
                    uint lr;
                    lr = c.V1;
                    uint ls;
                    ls = c.S5;
                    ulong lt;
                    lt = (ulong)lr * (ulong)ls;
                    c.LO = (UInt32)lt;
                    c.HI = (UInt32)(lt >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 21, c.HI, c.LO, lr, ls, false);
                    c.V0 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(2, c.V0, c.HI);
                    uint lu;
                    lu = c.V1;
                    uint lv;
                    lv = c.V0;
                    c.V1 = lu - lv;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, lu, lv);
                    uint lw;
                    lw = c.V1;
                    c.V1 = c.V1 >> 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 1, c.V1, lw);
                    uint lx;
                    lx = c.V0;
                    uint ly;
                    ly = c.V1;
                    c.V0 = lx + ly;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lx, ly);
                    uint lz;
                    lz = c.V0;
                    c.V0 = c.V0 >> 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 2, c.V0, lz);
                    uint ma;
                    ma = c.V0;
                    c.V0 = c.V0 & 65535;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (UInt16)(65535), c.V0, ma);
                    uint mb;
                    mb = c.V0;
                    c.V0 = c.V0 << 5;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, mb);
                    e.WriteU8(c.SP + 37, (Byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 37, c.V0);
                    // The third corner's u is column * 32 with no offset. It sits under the first
                    // corner.
                    c.A0 = e.ReadU16(c.S3);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S3, c.A0);
                    uint eq;
                    eq = c.A0;
                    uint er;
                    er = c.S4;
                    ulong es;
                    es = (ulong)eq * (ulong)er;
                    c.LO = (UInt32)es;
                    c.HI = (UInt32)(es >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 20, c.HI, c.LO, eq, er, false);
                    c.V1 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
                    uint et;
                    et = c.V1;
                    c.V1 = c.V1 >> 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 4, c.V1, et);
                    uint eu;
                    eu = c.V1;
                    c.V0 = c.V1 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, eu);
                    uint ev;
                    ev = c.V0;
                    uint ew;
                    ew = c.V1;
                    c.V0 = ev + ew;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, ev, ew);
                    uint ex;
                    ex = c.V0;
                    c.V0 = c.V0 << 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, ex);
                    uint ey;
                    ey = c.V0;
                    uint ez;
                    ez = c.V1;
                    c.V0 = ey + ez;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, ey, ez);
                    uint fa;
                    fa = c.A0;
                    uint fb;
                    fb = c.V0;
                    c.A0 = fa - fb;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, fa, fb);
                    uint fc;
                    fc = c.A0;
                    c.A0 = c.A0 & 65535;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, (UInt16)(65535), c.A0, fc);
                    uint fd;
                    fd = c.A0;
                    uint fe;
                    fe = c.S5;
                    ulong ff;
                    ff = (ulong)fd * (ulong)fe;
                    c.LO = (UInt32)ff;
                    c.HI = (UInt32)(ff >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 21, c.HI, c.LO, fd, fe, false);
                    c.V1 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
                    uint fg;
                    fg = c.A0;
                    uint fh;
                    fh = c.V1;
                    c.V0 = fg - fh;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 4, 3, c.V0, fg, fh);
                    uint fi;
                    fi = c.V0;
                    c.V0 = c.V0 >> 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 1, c.V0, fi);
                    uint fj;
                    fj = c.V1;
                    uint fk;
                    fk = c.V0;
                    c.V1 = fj + fk;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, fj, fk);
                    uint fl;
                    fl = c.V1;
                    c.V1 = c.V1 >> 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 2, c.V1, fl);
                    uint fm;
                    fm = c.V1;
                    c.V0 = c.V1 << 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 3, c.V0, fm);
                    uint fn;
                    fn = c.V0;
                    uint fo;
                    fo = c.V1;
                    c.V0 = fn - fo;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, fn, fo);
                    uint fp;
                    fp = c.A0;
                    uint fq;
                    fq = c.V0;
                    c.A0 = fp - fq;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, fp, fq);
                    uint fr;
                    fr = c.A0;
                    c.A0 = c.A0 & 65535;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, (UInt16)(65535), c.A0, fr);
                    uint fs;
                    fs = c.A0;
                    c.A0 = c.A0 << 5;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 5, c.A0, fs);
                    e.WriteU8(c.SP + 44, (Byte)c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 44, c.A0);
                    // The third corner's v is row * 32 + 31, the tile's bottom edge. For r = 2
                    // that is 31.
                    c.V1 = e.ReadU16(c.S3);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S3, c.V1);
                    uint ft;
                    ft = c.V1;
                    uint fu;
                    fu = c.S4;
                    ulong fv;
                    fv = (ulong)ft * (ulong)fu;
                    c.LO = (UInt32)fv;
                    c.HI = (UInt32)(fv >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 20, c.HI, c.LO, ft, fu, false);
                    c.T4 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(12, c.T4, c.HI);
                    uint fw;
                    fw = c.T4;
                    c.A0 = c.T4 >> 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 12, 4, c.A0, fw);
                    uint fx;
                    fx = c.A0;
                    c.V0 = c.A0 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 1, c.V0, fx);
                    uint fy;
                    fy = c.V0;
                    uint fz;
                    fz = c.A0;
                    c.V0 = fy + fz;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, fy, fz);
                    uint ga;
                    ga = c.V0;
                    c.V0 = c.V0 << 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, ga);
                    uint gb;
                    gb = c.V0;
                    uint gc;
                    gc = c.A0;
                    c.V0 = gb + gc;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, gb, gc);
                    uint gd;
                    gd = c.V1;
                    uint ge;
                    ge = c.V0;
                    c.V1 = gd - ge;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, gd, ge);
                    uint gf;
                    gf = c.V1;
                    c.V1 = c.V1 & 65535;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, (UInt16)(65535), c.V1, gf);
                    uint gg;
                    gg = c.V1;
                    uint gh;
                    gh = c.S5;
                    ulong gi;
                    gi = (ulong)gg * (ulong)gh;
                    c.LO = (UInt32)gi;
                    c.HI = (UInt32)(gi >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 21, c.HI, c.LO, gg, gh, false);
                    c.V0 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(2, c.V0, c.HI);
                    uint gj;
                    gj = c.V1;
                    uint gk;
                    gk = c.V0;
                    c.V1 = gj - gk;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, gj, gk);
                    uint gl;
                    gl = c.V1;
                    c.V1 = c.V1 >> 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 1, c.V1, gl);
                    uint gm;
                    gm = c.V0;
                    uint gn;
                    gn = c.V1;
                    c.V0 = gm + gn;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, gm, gn);
                    uint go;
                    go = c.V0;
                    c.V0 = c.V0 >> 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 2, c.V0, go);
                    uint gp;
                    gp = c.V0;
                    c.V0 = c.V0 & 65535;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (UInt16)(65535), c.V0, gp);
                    uint gq;
                    gq = c.V0;
                    c.V0 = c.V0 << 5;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, gq);
                    uint gr;
                    gr = c.V0;
                    c.V0 = c.V0 + 31;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (Int16)(31), c.V0, gr);
                    e.WriteU8(c.SP + 45, (Byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 45, c.V0);
                    // The fourth corner's u is column * 32 + 31, the bottom-right of the tile.
                    c.A0 = e.ReadU16(c.S3);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S3, c.A0);
                    uint gs;
                    gs = c.A0;
                    uint gt;
                    gt = c.S4;
                    ulong gu;
                    gu = (ulong)gs * (ulong)gt;
                    c.LO = (UInt32)gu;
                    c.HI = (UInt32)(gu >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 20, c.HI, c.LO, gs, gt, false);
                    c.V1 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
                    uint gv;
                    gv = c.V1;
                    c.V1 = c.V1 >> 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 4, c.V1, gv);
                    uint gw;
                    gw = c.V1;
                    c.V0 = c.V1 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, gw);
                    uint gx;
                    gx = c.V0;
                    uint gy;
                    gy = c.V1;
                    c.V0 = gx + gy;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, gx, gy);
                    uint gz;
                    gz = c.V0;
                    c.V0 = c.V0 << 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, gz);
                    uint ha;
                    ha = c.V0;
                    uint hb;
                    hb = c.V1;
                    c.V0 = ha + hb;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, ha, hb);
                    uint hc;
                    hc = c.A0;
                    uint hd;
                    hd = c.V0;
                    c.A0 = hc - hd;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, hc, hd);
                    uint he;
                    he = c.A0;
                    c.A0 = c.A0 & 65535;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, (UInt16)(65535), c.A0, he);
                    uint hf;
                    hf = c.A0;
                    uint hg;
                    hg = c.S5;
                    ulong hh;
                    hh = (ulong)hf * (ulong)hg;
                    c.LO = (UInt32)hh;
                    c.HI = (UInt32)(hh >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 21, c.HI, c.LO, hf, hg, false);
                    c.V1 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
                    uint hi;
                    hi = c.A0;
                    uint hj;
                    hj = c.V1;
                    c.V0 = hi - hj;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 4, 3, c.V0, hi, hj);
                    uint hk;
                    hk = c.V0;
                    c.V0 = c.V0 >> 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 1, c.V0, hk);
                    uint hl;
                    hl = c.V1;
                    uint hm;
                    hm = c.V0;
                    c.V1 = hl + hm;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, hl, hm);
                    uint hn;
                    hn = c.V1;
                    c.V1 = c.V1 >> 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 2, c.V1, hn);
                    uint ho;
                    ho = c.V1;
                    c.V0 = c.V1 << 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 3, c.V0, ho);
                    uint hp;
                    hp = c.V0;
                    uint hq;
                    hq = c.V1;
                    c.V0 = hp - hq;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, hp, hq);
                    uint hr;
                    hr = c.A0;
                    uint hs;
                    hs = c.V0;
                    c.A0 = hr - hs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, hr, hs);
                    uint ht;
                    ht = c.A0;
                    c.A0 = c.A0 & 65535;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, (UInt16)(65535), c.A0, ht);
                    uint hu;
                    hu = c.A0;
                    c.A0 = c.A0 << 5;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 5, c.A0, hu);
                    uint hv;
                    hv = c.A0;
                    c.A0 = c.A0 + 31;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (Int16)(31), c.A0, hv);
                    e.WriteU8(c.SP + 52, (Byte)c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 52, c.A0);
                    // The last block decodes the fourth corner's v through A3. The steps that
                    // prepare GsSortPoly's arguments are placed between its multiply and the read
                    // of HI, and none of them touches HI.
                    c.A3 = e.ReadU16(c.S3);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.S3, c.A3);
                    uint hw;
                    hw = c.A3;
                    uint hx;
                    hx = c.S4;
                    ulong hy;
                    hy = (ulong)hw * (ulong)hx;
                    c.LO = (UInt32)hy;
                    c.HI = (UInt32)(hy >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(7, 20, c.HI, c.LO, hw, hx, false);
                    c.V1 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
                    uint hz;
                    hz = c.V1;
                    c.V1 = c.V1 >> 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 4, c.V1, hz);
                    uint ia;
                    ia = c.V1;
                    c.V0 = c.V1 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, ia);
                    uint ib;
                    ib = c.V0;
                    uint ic;
                    ic = c.V1;
                    c.V0 = ib + ic;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, ib, ic);
                    uint id;
                    id = c.V0;
                    c.V0 = c.V0 << 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, id);
                    uint ie;
                    ie = c.V0;
                    uint if_;
                    if_ = c.V1;
                    c.V0 = ie + if_;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, ie, if_);
                    uint ig;
                    ig = c.A3;
                    uint ih;
                    ih = c.V0;
                    c.A3 = ig - ih;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 7, 2, c.A3, ig, ih);
                    uint ii;
                    ii = c.A3;
                    c.A3 = c.A3 & 65535;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(7, 7, (UInt16)(65535), c.A3, ii);
                    uint ij;
                    ij = c.A3;
                    uint ik;
                    ik = c.S5;
                    ulong il;
                    il = (ulong)ij * (ulong)ik;
                    c.LO = (UInt32)il;
                    c.HI = (UInt32)(il >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(7, 21, c.HI, c.LO, ij, ik, false);
                    // GsSortPoly's third argument is the constant 9. Its first argument is the
                    // block at SP+16 and its second is the A0 this method received.
                    c.A2 = 9;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    uint im;
                    im = c.S7;
                    // S7 is raised before the loop test, so the test at the bottom sees 1..16 and
                    // the loop ends after the 16th submission.
                    c.S7 = c.S7 + 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(23, 23, (Int16)(1), c.S7, im);
                    c.A1 = e.ReadU32(c.SP + 152);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 152, c.A1);
                    uint in_;
                    in_ = c.SP;
                    c.A0 = c.SP + 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (Int16)(16), c.A0, in_);
                    uint io;
                    io = c.S3;
                    // The record cursor moves 4 bytes to the next record's second halfword. Each
                    // pass reads 16 consecutive records, 64 bytes, starting from the entry it
                    // chose.
                    c.S3 = c.S3 + 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, (Int16)(4), c.S3, io);
                    // HI still holds the product of the multiply above, so this read gives the
                    // same quotient as if it had come first.
                    c.V0 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(2, c.V0, c.HI);
                    uint ip;
                    ip = c.A3;
                    uint iq;
                    iq = c.V0;
                    c.A3 = ip - iq;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 7, 2, c.A3, ip, iq);
                    uint ir;
                    ir = c.A3;
                    c.A3 = c.A3 >> 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(7, 7, 1, c.A3, ir);
                    uint is_;
                    is_ = c.V0;
                    uint it;
                    it = c.A3;
                    c.V0 = is_ + it;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 7, c.V0, is_, it);
                    uint iu;
                    iu = c.V0;
                    c.V0 = c.V0 >> 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 2, c.V0, iu);
                    uint iv;
                    iv = c.V0;
                    c.V0 = c.V0 & 65535;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (UInt16)(65535), c.V0, iv);
                    uint iw;
                    iw = c.V0;
                    c.V0 = c.V0 << 5;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, iw);
                    uint ix;
                    ix = c.V0;
                    c.V0 = c.V0 + 31;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (Int16)(31), c.V0, ix);
                    // Row * 32 + 31 completes the fourth corner, for example 31 for r = 2. The
                    // block is now completely filled for this record.
                    e.WriteU8(c.SP + 53, (Byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 53, c.V0);
                    c.RA = 2148546672;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // Submits the filled block. On the next iteration the same SP+16 block is
                    // rewritten field by field, and the three bytes at SP+20 to SP+22 and the
                    // header left by SetPolyFT4 stay as they were.
                    CastlevaniaChronicles_main.GsSortPoly(c, m);
                    uint iy;
                    iy = c.S7;
                    // Continues while S7 is below 16, compared as signed values.
                    c.V0 = (uint)((Int32)c.S7 < 16 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 23, (Int16)(16), c.V0, iy);
                } while (c.V0 != 0);
                uint iz;
                iz = c.FP;
                // Once the 16 primitives are done, FP moves the next strip 512 to the right.
                c.FP = c.FP + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(30, 30, (Int16)(1), c.FP, iz);
                uint ja;
                ja = c.FP;
                // Both branches reload T1 so the next pass can read g. Only the branch where FP
                // has reached 3 changes S6.
                c.V0 = (uint)((Int32)c.FP < 3 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 30, (Int16)(3), c.V0, ja);
                if (c.V0 != 0) {
                    c.T1 = 2147876864;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
                } else {
                    c.T1 = 2147876864;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
                    uint jb;
                    jb = c.S6;
                    // When FP reaches 3, S6 steps to the next column and row and FP restarts at 0.
                    // When S6 reaches 3, all nine passes are done and the loop ends.
                    c.S6 = c.S6 + 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(22, 22, (Int16)(1), c.S6, jb);
                    uint jc;
                    jc = c.S6;
                    c.V0 = (uint)((Int32)c.S6 < 3 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 22, (Int16)(3), c.V0, jc);
                    if (c.V0 == 0) { break; }
                    c.FP = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(30, 0, c.FP);
                }
            }
            c.FP = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(30, 0, c.FP);
            // Restores RA, FP and S7 down to S0 from the same slots the prologue used. This
            // overwrites the loop counters in FP, S6 and S7.
            c.RA = e.ReadU32(c.SP + 148);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 148, c.RA);
            c.FP = e.ReadU32(c.SP + 144);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 144, c.FP);
            c.S7 = e.ReadU32(c.SP + 140);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 140, c.S7);
            c.S6 = e.ReadU32(c.SP + 136);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 136, c.S6);
            c.S5 = e.ReadU32(c.SP + 132);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 132, c.S5);
            c.S4 = e.ReadU32(c.SP + 128);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 128, c.S4);
            c.S3 = e.ReadU32(c.SP + 124);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 124, c.S3);
            c.S2 = e.ReadU32(c.SP + 120);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 120, c.S2);
            c.S1 = e.ReadU32(c.SP + 116);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 116, c.S1);
            c.S0 = e.ReadU32(c.SP + 112);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 112, c.S0);
            uint jd;
            jd = c.SP;
            // Adds back the 152 bytes taken at entry, so SP returns to its entry value before the
            // return.
            c.SP = c.SP + 152;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (Int16)(152), c.SP, jd);
            return;
        }

    }
}
