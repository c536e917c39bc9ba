/*
 * Builds and submits 128 four-vertex polygons: 8 rows of 16 entries. After a setup call that
 * receives the words at S0+0x58 and S0+0x5C, one primitive buffer at SP+0x10 is prepared. Each
 * inner pass refills that buffer's corner positions, byte coordinate pairs and halfwords 0x1E and
 * 0x26, then hands it to GsSortPoly. Row placement and the top and bottom widths come from two
 * rsin calls whose angles scroll with a phase read from S0+0x56. Values needed across calls stay
 * in S registers or the frame slots 0x38 to 0x48.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Pgxp.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;
namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage8
    {
        /// <summary>
        /// c carries the emulated registers and m must be a PSMemory. On entry S0 must point at the
        /// structure read at 0x56, 0x58 and 0x5C, A0 holds a value that is passed through to every
        /// GsSortPoly call, and S2 and S3 are used as multipliers without being set here, apart
        /// from the low bits ORed into S3. On return RA, FP and S0 to S7 are reloaded from the
        /// frame and SP is 0x78 higher.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801038F8_stage8(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException if m is any other IMemory, so this method only
            // runs against PlayStation-style memory; every read and write below goes through ps.
            PSMemory ps = (PSMemory)m;
            // S7, S6, S5, S4 and S1 are stored into frame slots 0x54 to 0x6C because the loops use
            // them as counters and running values. The epilogue reloads them from the same
            // offsets, so the offsets must stay paired with the loads at the end.
            ps.WriteU32(c.SP + 0x6C, c.S7);
            // Each 'if (Pgxp.CpuTracking)' line repeats the step above it into PgxpCpu, giving
            // MIPS register numbers (4 is A0, 16 to 23 are S0 to S7, 29 is SP, 30 is FP, 31 is RA)
            // and the values involved. Keep each one next to its operation and with the same
            // operands when editing.
            if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP+0x6C, c.S7);
            ps.WriteU32(c.SP + 0x68, c.S6);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP+0x68, c.S6);
            ps.WriteU32(c.SP + 0x64, c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP+0x64, c.S5);
            ps.WriteU32(c.SP + 0x60, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP+0x60, c.S4);
            ps.WriteU32(c.SP + 0x54, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP+0x54, c.S1);
            // A0 is parked at SP+0x78, the offset equal to the frame size, because A0 is reused
            // for every call argument below. It is reloaded into A1 before each GsSortPoly call.
            ps.WriteU32(c.SP + 0x78, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.SP+0x78, c.A0);
            // SP+0x40 is the outer row counter. It starts at 0 here and is kept in memory rather
            // than a register because T0 does not survive the calls in the loop.
            ps.WriteU32(c.SP + 0x40, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP+0x40, 0);
            // $a0 = lw[$s0 + 0x58]
            c.A0 = ps.ReadU32(c.S0 + 0x58);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0+0x58, c.A0);
            // $a1 = lw[$s0 + 0x5c]
            c.A1 = ps.ReadU32(c.S0 + 0x5C);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0+0x5C, c.A1);
            // $a3 = $sp + 0x3c
            {
                uint old_sp = c.SP;
                // A3 passes the stack address SP+0x3C as a further argument. This method never
                // writes SP+0x38 or SP+0x3C itself, yet it reads both later as the base x value
                // (0x38) and base y value (0x3C) for every polygon.
                c.A3 = c.SP + 0x3C;
                // old_sp is captured before the write so the tracking call receives the source
                // value. In other blocks where the destination equals the source, the old value
                // would otherwise be lost.
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, (short)0x3C, c.A3, old_sp);
            }
            // Control comes back through the C# call. RA is still loaded with this fixed value
            // first, so callee code that saves or reads RA sees this call site's value.
            c.RA = 0x80103924u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, 0x80103924u);
            CastlevaniaChronicles_main.func_80028638(c, m);
            // $a0 = $sp + 0x10
            {
                uint old_sp = c.SP;
                // SP+0x10 is the single primitive buffer used for all 128 polygons. Its address is
                // passed to SetPolyFT4 once here and to GsSortPoly on every inner pass.
                c.A0 = c.SP + 0x10;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)0x10, c.A0, old_sp);
            }
            c.RA = 0x8010392Cu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, 0x8010392Cu);
            // Called once before the loops, so anything it sets in the buffer that the loop never
            // rewrites, such as the header words, stays the same for every polygon submitted.
            CastlevaniaChronicles_main.SetPolyFT4(c, m);
            // $v0 = 0x80
            c.V0 = 0x80;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, 0x80);
            ps.WriteU8(c.SP + 0x14, (byte)(c.V0));
            // Byte stores use InvalidateMem for tracking rather than a store-word call, so the
            // tracked value at these addresses is discarded instead of copied.
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x14, c.V0);
            ps.WriteU8(c.SP + 0x15, (byte)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x15, c.V0);
            ps.WriteU8(c.SP + 0x16, (byte)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x16, c.V0);
            // $v0 = lhu[$s0 + 0x56]
            c.V0 = ps.ReadU16(c.S0 + 0x56);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0+0x56, c.V0);
            // $s3 = $s3 | 0x4925
            {
                uint old_t = c.S3;
                // Only the low 16 bits of S3 are affected by this OR; its upper half comes from
                // the caller, and S2 is never set in this method. Both registers act as
                // multipliers in the byte coordinate math.
                c.S3 = c.S3 | 0x4925;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(19, 19, 0x4925, c.S3, old_t);
            }
            // $v0 = $v0 & 0xfc
            {
                uint old_t = c.V0;
                // The mask keeps bits 2 through 7, giving a multiple of 4 from 0 to 252; for
                // example 0x1237 becomes 0x34 (52).
                c.V0 = c.V0 & 0xFC;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0xFC, c.V0, old_t);
            }
            // The masked phase is stored in SP+0x48 so it can be reloaded into T0 after each call,
            // since temporaries are not preserved across calls by convention.
            ps.WriteU32(c.SP + 0x48, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP+0x48, c.V0);
            // Outer loop over 8 rows, indexed by the counter at SP+0x40. It exits only through the
            // break after the counter test at the bottom.
            while (true)
            {
                // Interrupts.Poll runs at the top of every outer pass and every inner pass, 8 plus
                // 128 times per call. Removing it would leave the whole draw without any poll.
                Interrupts.Poll(c, m);
                // $t0 = lw[$sp + 0x40]
                c.T0 = ps.ReadU32(c.SP + 0x40);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP+0x40, c.T0);
                // $a1 = 0x80120000
                c.A1 = 0x80120000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, 0x80120000);
                // $v1 = $t0 << 4
                {
                    uint x = c.T0;
                    // Row index times 16 gives the row's vertical step before the phase is added;
                    // for example row 3 gives 48.
                    c.V1 = c.T0 << 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 8, 4, c.V1, x);
                }
                // $t0 = lw[$sp + 0x48]
                c.T0 = ps.ReadU32(c.SP + 0x48);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP+0x48, c.T0);
                // $a1 = lw[$a1 - 0x65e4]
                uint address = c.A1 - 0x65E4;
                // The table pointer is reloaded on every outer pass, not once, so a change to that
                // word between rows would take effect at the next row.
                c.A1 = ps.ReadU32(address);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, address, c.A1);
                // $v1 = $v1 + $t0
                {
                    uint x = c.V1;
                    uint y = c.T0;
                    // Phase is added to the row step; for row 3 with phase 52, V1 = 48 + 52 = 100.
                    c.V1 = c.V1 + c.T0;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 8, c.V1, x, y);
                }
                // $v1 = $v1 & 0x7f
                {
                    uint old_t = c.V1;
                    // Masking to 0x7F wraps the offset into 0 to 127, so rows that go past 127
                    // reappear at the top; for row 7 with phase 52, 112 + 52 = 164 becomes 36.
                    c.V1 = c.V1 & 0x7F;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 0x7F, c.V1, old_t);
                }
                // $a0 = $v1 + 0x180
                {
                    uint old_t = c.V1;
                    // The angle for this row's top edge is (offset + 0x180) * 8; the shift follows
                    // on the next step. With offset 100 this gives (100 + 384) * 8 = 3872.
                    c.A0 = c.V1 + 0x180;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, (short)0x180, c.A0, old_t);
                }
                // $t0 = lw[$sp + 0x40]
                c.T0 = ps.ReadU32(c.SP + 0x40);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP+0x40, c.T0);
                // $a0 = $a0 << 3
                {
                    uint x = c.A0;
                    c.A0 = c.A0 << 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 3, c.A0, x);
                }
                // $v0 = $t0 << 6
                {
                    uint x = c.T0;
                    // Each row covers 64 bytes of the table, 16 entries of 4 bytes, matching the
                    // 16 inner passes that each step S0 by 4.
                    c.V0 = c.T0 << 6;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, 6, c.V0, x);
                }
                // $v0 = $v0 + 2
                {
                    uint old_t = c.V0;
                    // The +2 makes S0 point two bytes into the row. Every halfword read below uses
                    // S0 and the flag byte uses S0+2, relative to this shifted start.
                    c.V0 = c.V0 + 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)2, c.V0, old_t);
                }
                // $s0 = $a1 + $v0
                {
                    uint x = c.A1;
                    uint y = c.V0;
                    // S0 is callee-saved by convention, so it can serve as the walking entry
                    // pointer across the rsin, GetClut and GsSortPoly calls.
                    c.S0 = c.A1 + c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(16, 5, 2, c.S0, x, y);
                }
                // $v0 = lw[$sp + 0x3c]
                c.V0 = ps.ReadU32(c.SP + 0x3C);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP+0x3C, c.V0);
                // $v1 = $v1 + 0x40
                {
                    uint old_t = c.V1;
                    // V1 still holds the masked offset; adding 0x40 places the bottom edge 64
                    // below the base. With offset 100, S1 = base + 164.
                    c.V1 = c.V1 + 0x40;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)0x40, c.V1, old_t);
                }
                // $s1 = $v0 + $v1
                {
                    uint x = c.V0;
                    uint y = c.V1;
                    // S1 is the y value of the row's bottom edge and lasts through the inner loop
                    // because S registers survive the calls.
                    c.S1 = c.V0 + c.V1;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(17, 2, 3, c.S1, x, y);
                }
                c.RA = 0x80103990u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, 0x80103990u);
                // rsin is called with the top-edge angle in A0, and its signed result in V0 sets
                // the top-edge width. The loop index that the angle depends on is in SP+0x40, not
                // T0, because T0 may be lost here.
                CastlevaniaChronicles_main.rsin(c, m);
                // Negative results get 0x3F added before the arithmetic shift by 6 so the division
                // rounds toward zero. For -100, (-100 + 63) >> 6 = -1, whereas -100 >> 6 alone
                // would be -2; for +640 the result is 10.
                if ((int)c.V0 >= 0)
                {
                    // $s4 = $s1 - 0x10
                    {
                        uint old_t = c.S1;
                        // The top edge sits 16 above the bottom edge. The same assignment appears
                        // on both branches, so S4 is set whichever sign rsin returns.
                        c.S4 = c.S1 - 0x10;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 17, (short)-0x10, c.S4, old_t);
                    }
                }
                else
                {
                    // $s4 = $s1 - 0x10
                    {
                        uint old_t = c.S1;
                        c.S4 = c.S1 - 0x10;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 17, (short)-0x10, c.S4, old_t);
                    }
                    // $v0 = $v0 + 0x3f
                    {
                        uint old_t = c.V0;
                        c.V0 = c.V0 + 0x3F;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)0x3F, c.V0, old_t);
                    }
                }
                // $v0 = $v0 >> 6
                {
                    uint x = c.V0;
                    // The cast to int makes this an arithmetic shift, keeping the sign of a
                    // negative rsin result.
                    c.V0 = (uint)((int)(c.V0) >> 6);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 6, c.V0, x);
                }
                // $t0 = lw[$sp + 0x40]
                c.T0 = ps.ReadU32(c.SP + 0x40);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP+0x40, c.T0);
                // $v0 = $v0 + 0x4c
                {
                    uint old_t = c.V0;
                    // 0x4C (76) is the base width; with a shifted result of 10 the top width is
                    // 86, with -1 it is 75.
                    c.V0 = c.V0 + 0x4C;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)0x4C, c.V0, old_t);
                }
                // sw[$sp + 0x44] = $v0
                ps.WriteU32(c.SP + 0x44, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP+0x44, c.V0);
                // $a0 = $t0 + 1
                c.A0 = c.T0 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 8, (short)1, c.A0, c.T0);
                // $t0 = lw[$sp + 0x48]
                c.T0 = ps.ReadU32(c.SP + 0x48);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP+0x48, c.T0);
                // $a0 = $a0 << 4
                {
                    uint x = c.A0;
                    c.A0 = c.A0 << 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 4, c.A0, x);
                }
                // $a0 = $a0 + $t0
                {
                    uint x = c.A0;
                    uint y = c.T0;
                    c.A0 = c.A0 + c.T0;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 8, c.A0, x, y);
                }
                // $a0 = $a0 & 0x7f
                {
                    uint old_t = c.A0;
                    // Same wrap as the top angle: ((i + 1) * 16 + phase) masked to 0 to 127, then
                    // 0x180 added and shifted left by 3 below.
                    c.A0 = c.A0 & 0x7F;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, 0x7F, c.A0, old_t);
                }
                // $a0 = $a0 + 0x180
                {
                    uint old_t = c.A0;
                    c.A0 = c.A0 + 0x180;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)0x180, c.A0, old_t);
                }
                // $a0 = $a0 << 3
                {
                    uint x = c.A0;
                    c.A0 = c.A0 << 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 3, c.A0, x);
                }
                c.RA = 0x801039CCu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, 0x801039CCu);
                // Second rsin for the bottom-edge width. Its result replaces V0, and the top width
                // is already safe in SP+0x44.
                CastlevaniaChronicles_main.rsin(c, m);
                // Only the negative case needs the +0x3F bias for rounding toward zero, so this
                // branch has no else part.
                if ((int)c.V0 < 0)
                {
                    // $v0 = $v0 + 0x3f
                    {
                        uint old_t = c.V0;
                        c.V0 = c.V0 + 0x3F;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)0x3F, c.V0, old_t);
                    }
                }
                // $v0 = $v0 >> 6
                {
                    uint x = c.V0;
                    c.V0 = (uint)((int)(c.V0) >> 6);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 6, c.V0, x);
                }
                // $fp = $v0 + 0x4c
                {
                    uint old_t = c.V0;
                    // FP holds the bottom width for the rest of the row, 76 plus the shifted rsin
                    // result, and survives calls as a callee-saved register.
                    c.FP = c.V0 + 0x4C;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(30, 2, (short)0x4C, c.FP, old_t);
                }
                // $s7 = 0
                c.S7 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(23, 0, c.S7);
                // $s6 = -0x50
                c.S6 = 0xFFFFFFB0;
                if (Pgxp.CpuTracking) PgxpCpu.Const(22, 0xFFFFFFB0);
                // $s5 = $s6
                c.S5 = c.S6;
                if (Pgxp.CpuTracking) PgxpCpu.Move(21, 22, c.S5);
                // Inner loop over the 16 entries of the row. Each pass builds one polygon in the
                // shared buffer and passes it to GsSortPoly.
                do
                {
                    Interrupts.Poll(c, m);
                    // $v1 = lw[$sp + 0x38]
                    c.V1 = ps.ReadU32(c.SP + 0x38);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP+0x38, c.V1);
                    // v0 = lbu[$s0 + 2]
                    c.V0 = ps.ReadU8(c.S0 + 2);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    // $a0 = $v1 - $s5
                    {
                        uint x = c.V1;
                        uint y = c.S5;
                        // A0 is the top edge's left x: base minus S5. On the first pass, S5 = -80
                        // gives base + 80; with a top width of 86 the second pass gives base - 6.
                        c.A0 = c.V1 - c.S5;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 3, 21, c.A0, x, y);
                    }
                    // $v0 = $v0 & 1
                    {
                        uint old_t = c.V0;
                        c.V0 = c.V0 & 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 1, c.V0, old_t);
                    }
                    // With bit 0 clear, the first two corners at 0x18/0x1A and 0x20/0x22 lie on
                    // the top edge (y = S4) and the last two on the bottom edge (y = S1). With bit
                    // 0 set, the two rows swap, so the polygon is flipped vertically. In both
                    // cases the first corner of each pair is the right end.
                    if (c.V0 == 0U)
                    {
                        // $v1 = $v1 - $s6
                        {
                            uint x = c.V1;
                            uint y = c.S6;
                            // V1 becomes the bottom edge's left x, base minus S6, computed the
                            // same way as A0 but from the bottom-width accumulator.
                            c.V1 = c.V1 - c.S6;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 22, c.V1, x, y);
                        }
                        // $t0 = lw[$sp + 0x44]
                        c.T0 = ps.ReadU32(c.SP + 0x44);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP+0x44, c.T0);
                        // sh[$sp + 0x1a] = $s4
                        ps.WriteU16(c.SP + 0x1A, (ushort)(c.S4));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(20, c.SP+0x1A, c.S4);
                        // sh[$sp + 0x20] = $a0
                        ps.WriteU16(c.SP + 0x20, (ushort)(c.A0));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.SP+0x20, c.A0);
                        // sh[$sp + 0x22] = $s4
                        ps.WriteU16(c.SP + 0x22, (ushort)(c.S4));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(20, c.SP+0x22, c.S4);
                        // sh[$sp + 0x2a] = $s1
                        ps.WriteU16(c.SP + 0x2A, (ushort)(c.S1));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP+0x2A, c.S1);
                        // sh[$sp + 0x30] = $v1
                        ps.WriteU16(c.SP + 0x30, (ushort)(c.V1));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP+0x30, c.V1);
                        // sh[$sp + 0x32] = $s1
                        ps.WriteU16(c.SP + 0x32, (ushort)(c.S1));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP+0x32, c.S1);
                        // $v0 = $a0 + $t0
                        {
                            uint x = c.A0;
                            uint y = c.T0;
                            // The right end of the top edge is left x + top width + 1. For example
                            // left = base + 80 with width 86 gives base + 167, which is 1 past the
                            // next column's right end (base - 6 + 86 + 1 = base + 81), so adjacent
                            // columns share an edge column.
                            c.V0 = c.A0 + c.T0;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 8, c.V0, x, y);
                        }
                        // $v0 = $v0 + 1
                        {
                            uint old_t = c.V0;
                            c.V0 = c.V0 + 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, old_t);
                        }
                        // sh[$sp + 0x18] = $v0
                        ps.WriteU16(c.SP + 0x18, (ushort)(c.V0));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP+0x18, c.V0);
                        // $v0 = $v1 + $fp
                        {
                            uint x = c.V1;
                            uint y = c.FP;
                            // V0 is set to bottom left x + FP here; the common +1 after the branch
                            // turns it into the bottom-right x stored at 0x28.
                            c.V0 = c.V1 + c.FP;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 30, c.V0, x, y);
                        }
                    }
                    else
                    {
                        // $v1 = $v1 - $s6
                        {
                            uint x = c.V1;
                            uint y = c.S6;
                            c.V1 = c.V1 - c.S6;
                            // This branch writes the bottom edge (y = S1) into the first corner
                            // pair, reversing the vertical order of the other branch.
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 22, c.V1, x, y);
                        }
                        // $v0 = $v1 + $fp
                        {
                            uint x = c.V1;
                            uint y = c.FP;
                            c.V0 = c.V1 + c.FP;
                            // The bottom-right x is computed first here because it goes to 0x18;
                            // the +1 is added on the next step.
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 30, c.V0, x, y);
                        }
                        // $t0 = lw[$sp + 0x44]
                        c.T0 = ps.ReadU32(c.SP + 0x44);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP+0x44, c.T0);
                        // $v0 = $v0 + 1
                        {
                            uint old_t = c.V0;
                            c.V0 = c.V0 + 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, old_t);
                        }
                        // sh[$sp + 0x18] = $v0
                        ps.WriteU16(c.SP + 0x18, (ushort)(c.V0));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP+0x18, c.V0);
                        // sh[$sp + 0x1a] = $s1
                        ps.WriteU16(c.SP + 0x1A, (ushort)(c.S1));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP+0x1A, c.S1);
                        // sh[$sp + 0x20] = $v1
                        ps.WriteU16(c.SP + 0x20, (ushort)(c.V1));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP+0x20, c.V1);
                        // sh[$sp + 0x22] = $s1
                        ps.WriteU16(c.SP + 0x22, (ushort)(c.S1));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP+0x22, c.S1);
                        // sh[$sp + 0x2a] = $s4
                        ps.WriteU16(c.SP + 0x2A, (ushort)(c.S4));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(20, c.SP+0x2A, c.S4);
                        // sh[$sp + 0x30] = $a0
                        ps.WriteU16(c.SP + 0x30, (ushort)(c.A0));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.SP+0x30, c.A0);
                        // sh[$sp + 0x32] = $s4
                        ps.WriteU16(c.SP + 0x32, (ushort)(c.S4));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(20, c.SP+0x32, c.S4);
                        // $v0 = $a0 + $t0
                        {
                            uint x = c.A0;
                            uint y = c.T0;
                            c.V0 = c.A0 + c.T0;
                            // V0 = top left x + top width; the shared +1 after the branch makes it
                            // the top-right x at 0x28.
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 8, c.V0, x, y);
                        }
                    }
                    // $v0 = $v0 + 1
                    {
                        uint old_t = c.V0;
                        // This +1 applies to whichever right-end x the branch left in V0, which
                        // keeps both branches' stores at 0x28 consistent.
                        c.V0 = c.V0 + 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, old_t);
                    }
                    // sh[$sp + 0x28] = $v0
                    ps.WriteU16(c.SP + 0x28, (ushort)(c.V0));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP+0x28, c.V0);
                    // $a0 = lhu[$s0]
                    c.A0 = ps.ReadU16(c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S0+0, c.A0);
                    // $hi:$lo = $a0 * $s2
                    {
                        uint x = c.A0;
                        uint y = c.S2;
                        // An unsigned 32 by 32 multiply whose full 64-bit product is split into LO
                        // and HI. For example 0x8000 times 0x20000 is 0x1_0000_0000, so HI = 1 and
                        // LO = 0; only HI is used below.
                        c.LO = (uint)((ulong)x * (ulong)y);
                        c.HI = (uint)(((ulong)x * (ulong)y) >> 32);
                        if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 18, c.HI, c.LO, x, y, false);
                    }
                    // $v1 = $hi
                    c.V1 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
                    // $v1 = $v1 >> 4
                    {
                        uint x = c.V1;
                        // q is the high word of the product shifted right by 4; the next four
                        // steps form 49 * q.
                        c.V1 = c.V1 >> 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 4, c.V1, x);
                    }
                    // $v0 = $v1 << 1
                    {
                        uint x = c.V1;
                        // 49 * q is built as ((q << 1) + q) << 4, then plus q: for q = 3, 6 + 3 =
                        // 9, 9 * 16 = 144, 144 + 3 = 147.
                        c.V0 = c.V1 << 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, x);
                    }
                    // $v0 = $v0 + $v1
                    {
                        uint x = c.V0;
                        uint y = c.V1;
                        c.V0 = c.V0 + c.V1;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, x, y);
                    }
                    // $v0 = $v0 << 4
                    {
                        uint x = c.V0;
                        c.V0 = c.V0 << 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, x);
                    }
                    // $v0 = $v0 + $v1
                    {
                        uint x = c.V0;
                        uint y = c.V1;
                        c.V0 = c.V0 + c.V1;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, x, y);
                    }
                    // $a0 = $a0 - $v0
                    {
                        uint x = c.A0;
                        uint y = c.V0;
                        c.A0 = c.A0 - c.V0;
                        // r = halfword - 49 * q, kept to 16 bits by the mask below; for halfword
                        // 160 and q = 3, r = 13.
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, x, y);
                    }
                    // $a0 = $a0 & 0xffff
                    {
                        uint old_t = c.A0;
                        c.A0 = c.A0 & 0xFFFF;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, 0xFFFF, c.A0, old_t);
                    }
                    // $hi:$lo = $a0 * $s3
                    {
                        uint x = c.A0;
                        uint y = c.S3;
                        // The second multiply uses S3, whose low bits were set by the OR before
                        // the loops; only HI is read back.
                        c.LO = (uint)((ulong)x * (ulong)y);
                        c.HI = (uint)(((ulong)x * (ulong)y) >> 32);
                        if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 19, c.HI, c.LO, x, y, false);
                    }
                    // $v1 = $hi
                    c.V1 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
                    // $v0 = $a0 - $v1
                    {
                        uint x = c.A0;
                        uint y = c.V1;
                        // The next four steps compute t = (((r - h) >> 1) + h) >> 2, where h is
                        // the high word just taken from the product.
                        c.V0 = c.A0 - c.V1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 4, 3, c.V0, x, y);
                    }
                    // $v0 = $v0 >> 1
                    {
                        uint x = c.V0;
                        c.V0 = c.V0 >> 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 1, c.V0, x);
                    }
                    // $v1 = $v1 + $v0
                    {
                        uint x = c.V1;
                        uint y = c.V0;
                        c.V1 = c.V1 + c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, x, y);
                    }
                    // $v1 = $v1 >> 2
                    {
                        uint x = c.V1;
                        c.V1 = c.V1 >> 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 2, c.V1, x);
                    }
                    // $v0 = $v1 << 3
                    {
                        uint x = c.V1;
                        // 7 * t is built as (t << 3) - t; for t = 2 this gives 16 - 2 = 14.
                        c.V0 = c.V1 << 3;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 3, c.V0, x);
                    }
                    // $v0 = $v0 - $v1
                    {
                        uint x = c.V0;
                        uint y = c.V1;
                        c.V0 = c.V0 - c.V1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, x, y);
                    }
                    // $a0 = $a0 - $v0
                    {
                        uint x = c.A0;
                        uint y = c.V0;
                        // The first-corner byte value is r - 7t; with r = 17 and t = 2 that is 3.
                        c.A0 = c.A0 - c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, x, y);
                    }
                    // $a0 = $a0 & 0xffff
                    {
                        uint old_t = c.A0;
                        c.A0 = c.A0 & 0xFFFF;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, 0xFFFF, c.A0, old_t);
                    }
                    // $a0 = $a0 << 5
                    {
                        uint x = c.A0;
                        // Shifting by 5 scales the value to steps of 32, and the byte cast in the
                        // store keeps only the low 8 bits: 3 gives 96, 7 gives 224, 8 would give
                        // 0.
                        c.A0 = c.A0 << 5;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 5, c.A0, x);
                    }
                    // sb[$sp + 0x1c] = $a0
                    ps.WriteU8(c.SP + 0x1C, (byte)(c.A0));
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x1C, c.A0);
                    // $v1 = lhu[$s0]
                    c.V1 = ps.ReadU16(c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0+0, c.V1);
                    // $hi:$lo = $v1 * $s2
                    {
                        uint x = c.V1;
                        uint y = c.S2;
                        c.LO = (uint)((ulong)x * (ulong)y);
                        c.HI = (uint)(((ulong)x * (ulong)y) >> 32);
                        if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 18, c.HI, c.LO, x, y, false);
                    }
                    // $t1 = $hi
                    c.T1 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(9, c.T1, c.HI);
                    // $a0 = $t1 >> 4
                    {
                        uint x = c.T1;
                        c.A0 = c.T1 >> 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 9, 4, c.A0, x);
                    }
                    // $v0 = $a0 << 1
                    {
                        uint x = c.A0;
                        c.V0 = c.A0 << 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 1, c.V0, x);
                    }
                    // $v0 = $v0 + $a0
                    {
                        uint x = c.V0;
                        uint y = c.A0;
                        c.V0 = c.V0 + c.A0;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, x, y);
                    }
                    // $v0 = $v0 << 4
                    {
                        uint x = c.V0;
                        c.V0 = c.V0 << 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, x);
                    }
                    // $v0 = $v0 + $a0
                    {
                        uint x = c.V0;
                        uint y = c.A0;
                        c.V0 = c.V0 + c.A0;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, x, y);
                    }
                    // $v1 = $v1 - $v0
                    {
                        uint x = c.V1;
                        uint y = c.V0;
                        c.V1 = c.V1 - c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, x, y);
                    }
                    // $v1 = $v1 & 0xffff
                    {
                        uint old_t = c.V1;
                        c.V1 = c.V1 & 0xFFFF;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 0xFFFF, c.V1, old_t);
                    }
                    // $hi:$lo = $v1 * $s3
                    {
                        uint x = c.V1;
                        uint y = c.S3;
                        c.LO = (uint)((ulong)x * (ulong)y);
                        c.HI = (uint)(((ulong)x * (ulong)y) >> 32);
                        if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 19, c.HI, c.LO, x, y, false);
                    }
                    // $v0 = $hi
                    c.V0 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(2, c.V0, c.HI);
                    // $v1 = $v1 - $v0
                    {
                        uint x = c.V1;
                        uint y = c.V0;
                        c.V1 = c.V1 - c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, x, y);
                    }
                    // $v1 = $v1 >> 1
                    {
                        uint x = c.V1;
                        c.V1 = c.V1 >> 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 1, c.V1, x);
                    }
                    // $v0 = $v0 + $v1
                    {
                        uint x = c.V0;
                        uint y = c.V1;
                        c.V0 = c.V0 + c.V1;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, x, y);
                    }
                    // $v0 = $v0 >> 2
                    {
                        uint x = c.V0;
                        c.V0 = c.V0 >> 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 2, c.V0, x);
                    }
                    // $v0 = $v0 & 0xffff
                    {
                        uint old_t = c.V0;
                        c.V0 = c.V0 & 0xFFFF;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0xFFFF, c.V0, old_t);
                    }
                    // $v0 = $v0 << 5
                    {
                        uint x = c.V0;
                        // For t = 2 the byte at 0x1D becomes 64.
                        c.V0 = c.V0 << 5;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, x);
                    }
                    // sb[$sp + 0x1d] = $v0
                    ps.WriteU8(c.SP + 0x1D, (byte)(c.V0));
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x1D, c.V0);
                    // $a0 = lhu[$s0]
                    c.A0 = ps.ReadU16(c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S0+0, c.A0);
                    // $hi:$lo = $a0 * $s2
                    {
                        uint x = c.A0;
                        uint y = c.S2;
                        c.LO = (uint)((ulong)x * (ulong)y);
                        c.HI = (uint)(((ulong)x * (ulong)y) >> 32);
                        if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 18, c.HI, c.LO, x, y, false);
                    }
                    // $v1 = $hi
                    c.V1 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
                    // $v1 = $v1 >> 4
                    {
                        uint x = c.V1;
                        c.V1 = c.V1 >> 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 4, c.V1, x);
                    }
                    // $v0 = $v1 << 1
                    {
                        uint x = c.V1;
                        c.V0 = c.V1 << 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, x);
                    }
                    // $v0 = $v0 + $v1
                    {
                        uint x = c.V0;
                        uint y = c.V1;
                        c.V0 = c.V0 + c.V1;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, x, y);
                    }
                    // $v0 = $v0 << 4
                    {
                        uint x = c.V0;
                        c.V0 = c.V0 << 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, x);
                    }
                    // $v0 = $v0 + $v1
                    {
                        uint x = c.V0;
                        uint y = c.V1;
                        c.V0 = c.V0 + c.V1;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, x, y);
                    }
                    // $a0 = $a0 - $v0
                    {
                        uint x = c.A0;
                        uint y = c.V0;
                        c.A0 = c.A0 - c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, x, y);
                    }
                    // $a0 = $a0 & 0xffff
                    {
                        uint old_t = c.A0;
                        c.A0 = c.A0 & 0xFFFF;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, 0xFFFF, c.A0, old_t);
                    }
                    // $hi:$lo = $a0 * $s3
                    {
                        uint x = c.A0;
                        uint y = c.S3;
                        c.LO = (uint)((ulong)x * (ulong)y);
                        c.HI = (uint)(((ulong)x * (ulong)y) >> 32);
                        if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 19, c.HI, c.LO, x, y, false);
                    }
                    // $v1 = $hi
                    c.V1 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
                    // $v0 = $a0 - $v1
                    {
                        uint x = c.A0;
                        uint y = c.V1;
                        c.V0 = c.A0 - c.V1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 4, 3, c.V0, x, y);
                    }
                    // $v0 = $v0 >> 1
                    {
                        uint x = c.V0;
                        c.V0 = c.V0 >> 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 1, c.V0, x);
                    }
                    // $v1 = $v1 + $v0
                    {
                        uint x = c.V1;
                        uint y = c.V0;
                        c.V1 = c.V1 + c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, x, y);
                    }
                    // $v1 = $v1 >> 2
                    {
                        uint x = c.V1;
                        c.V1 = c.V1 >> 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 2, c.V1, x);
                    }
                    // $v0 = $v1 << 3
                    {
                        uint x = c.V1;
                        c.V0 = c.V1 << 3;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 3, c.V0, x);
                    }
                    // $v0 = $v0 - $v1
                    {
                        uint x = c.V0;
                        uint y = c.V1;
                        c.V0 = c.V0 - c.V1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, x, y);
                    }
                    // $a0 = $a0 - $v0
                    {
                        uint x = c.A0;
                        uint y = c.V0;
                        c.A0 = c.A0 - c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, x, y);
                    }
                    // $a0 = $a0 & 0xffff
                    {
                        uint old_t = c.A0;
                        c.A0 = c.A0 & 0xFFFF;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, 0xFFFF, c.A0, old_t);
                    }
                    // $a0 = $a0 << 5
                    {
                        uint x = c.A0;
                        c.A0 = c.A0 << 5;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 5, c.A0, x);
                    }
                    // $a0 = $a0 + 0x1f
                    {
                        uint old_t = c.A0;
                        c.A0 = c.A0 + 0x1F;
                        // Adding 0x1F puts this byte 31 above its base value, so with base 96 the
                        // byte at 0x24 is 127. Together with 0x25, this gives a 32-step cell whose
                        // span is 0 to 31 from each base.
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)0x1F, c.A0, old_t);
                    }
                    // sb[$sp + 0x24] = $a0
                    ps.WriteU8(c.SP + 0x24, (byte)(c.A0));
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x24, c.A0);
                    // $v1 = lhu[$s0]
                    c.V1 = ps.ReadU16(c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0+0, c.V1);
                    // $hi:$lo = $v1 * $s2
                    {
                        uint x = c.V1;
                        uint y = c.S2;
                        c.LO = (uint)((ulong)x * (ulong)y);
                        c.HI = (uint)(((ulong)x * (ulong)y) >> 32);
                        if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 18, c.HI, c.LO, x, y, false);
                    }
                    // $t1 = $hi
                    c.T1 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(9, c.T1, c.HI);
                    // $a0 = $t1 >> 4
                    {
                        uint x = c.T1;
                        c.A0 = c.T1 >> 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 9, 4, c.A0, x);
                    }
                    // $v0 = $a0 << 1
                    {
                        uint x = c.A0;
                        c.V0 = c.A0 << 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 1, c.V0, x);
                    }
                    // $v0 = $v0 + $a0
                    {
                        uint x = c.V0;
                        uint y = c.A0;
                        c.V0 = c.V0 + c.A0;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, x, y);
                    }
                    // $v0 = $v0 << 4
                    {
                        uint x = c.V0;
                        c.V0 = c.V0 << 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, x);
                    }
                    // $v0 = $v0 + $a0
                    {
                        uint x = c.V0;
                        uint y = c.A0;
                        c.V0 = c.V0 + c.A0;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, x, y);
                    }
                    // $v1 = $v1 - $v0
                    {
                        uint x = c.V1;
                        uint y = c.V0;
                        c.V1 = c.V1 - c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, x, y);
                    }
                    // $v1 = $v1 & 0xffff
                    {
                        uint old_t = c.V1;
                        c.V1 = c.V1 & 0xFFFF;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 0xFFFF, c.V1, old_t);
                    }
                    // $hi:$lo = $v1 * $s3
                    {
                        uint x = c.V1;
                        uint y = c.S3;
                        c.LO = (uint)((ulong)x * (ulong)y);
                        c.HI = (uint)(((ulong)x * (ulong)y) >> 32);
                        if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 19, c.HI, c.LO, x, y, false);
                    }
                    // $v0 = $hi
                    c.V0 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(2, c.V0, c.HI);
                    // $v1 = $v1 - $v0
                    {
                        uint x = c.V1;
                        uint y = c.V0;
                        c.V1 = c.V1 - c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, x, y);
                    }
                    // $v1 = $v1 >> 1
                    {
                        uint x = c.V1;
                        c.V1 = c.V1 >> 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 1, c.V1, x);
                    }
                    // $v0 = $v0 + $v1
                    {
                        uint x = c.V0;
                        uint y = c.V1;
                        c.V0 = c.V0 + c.V1;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, x, y);
                    }
                    // $v0 = $v0 >> 2
                    {
                        uint x = c.V0;
                        c.V0 = c.V0 >> 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 2, c.V0, x);
                    }
                    // $v0 = $v0 & 0xffff
                    {
                        uint old_t = c.V0;
                        c.V0 = c.V0 & 0xFFFF;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0xFFFF, c.V0, old_t);
                    }
                    // $v0 = $v0 << 5
                    {
                        uint x = c.V0;
                        c.V0 = c.V0 << 5;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, x);
                    }
                    // sb[$sp + 0x25] = $v0
                    ps.WriteU8(c.SP + 0x25, (byte)(c.V0));
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x25, c.V0);
                    // $a0 = lhu[$s0]
                    c.A0 = ps.ReadU16(c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S0+0, c.A0);
                    // $hi:$lo = $a0 * $s2
                    {
                        uint x = c.A0;
                        uint y = c.S2;
                        c.LO = (uint)((ulong)x * (ulong)y);
                        c.HI = (uint)(((ulong)x * (ulong)y) >> 32);
                        if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 18, c.HI, c.LO, x, y, false);
                    }
                    // $v1 = $hi
                    c.V1 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
                    // $v1 = $v1 >> 4
                    {
                        uint x = c.V1;
                        c.V1 = c.V1 >> 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 4, c.V1, x);
                    }
                    // $v0 = $v1 << 1
                    {
                        uint x = c.V1;
                        c.V0 = c.V1 << 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, x);
                    }
                    // $v0 = $v0 + $v1
                    {
                        uint x = c.V0;
                        uint y = c.V1;
                        c.V0 = c.V0 + c.V1;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, x, y);
                    }
                    // $v0 = $v0 << 4
                    {
                        uint x = c.V0;
                        c.V0 = c.V0 << 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, x);
                    }
                    // $v0 = $v0 + $v1
                    {
                        uint x = c.V0;
                        uint y = c.V1;
                        c.V0 = c.V0 + c.V1;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, x, y);
                    }
                    // $a0 = $a0 - $v0
                    {
                        uint x = c.A0;
                        uint y = c.V0;
                        c.A0 = c.A0 - c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, x, y);
                    }
                    // $a0 = $a0 & 0xffff
                    {
                        uint old_t = c.A0;
                        c.A0 = c.A0 & 0xFFFF;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, 0xFFFF, c.A0, old_t);
                    }
                    // $hi:$lo = $a0 * $s3
                    {
                        uint x = c.A0;
                        uint y = c.S3;
                        c.LO = (uint)((ulong)x * (ulong)y);
                        c.HI = (uint)(((ulong)x * (ulong)y) >> 32);
                        if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 19, c.HI, c.LO, x, y, false);
                    }
                    // $v1 = $hi
                    c.V1 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
                    // $v0 = $a0 - $v1
                    {
                        uint x = c.A0;
                        uint y = c.V1;
                        c.V0 = c.A0 - c.V1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 4, 3, c.V0, x, y);
                    }
                    // $v0 = $v0 >> 1
                    {
                        uint x = c.V0;
                        c.V0 = c.V0 >> 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 1, c.V0, x);
                    }
                    // $v1 = $v1 + $v0
                    {
                        uint x = c.V1;
                        uint y = c.V0;
                        c.V1 = c.V1 + c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, x, y);
                    }
                    // $v1 = $v1 >> 2
                    {
                        uint x = c.V1;
                        c.V1 = c.V1 >> 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 2, c.V1, x);
                    }
                    // $v0 = $v1 << 3
                    {
                        uint x = c.V1;
                        c.V0 = c.V1 << 3;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 3, c.V0, x);
                    }
                    // $v0 = $v0 - $v1
                    {
                        uint x = c.V0;
                        uint y = c.V1;
                        c.V0 = c.V0 - c.V1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, x, y);
                    }
                    // $a0 = $a0 - $v0
                    {
                        uint x = c.A0;
                        uint y = c.V0;
                        c.A0 = c.A0 - c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, x, y);
                    }
                    // $a0 = $a0 & 0xffff
                    {
                        uint old_t = c.A0;
                        c.A0 = c.A0 & 0xFFFF;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, 0xFFFF, c.A0, old_t);
                    }
                    // $a0 = $a0 << 5
                    {
                        uint x = c.A0;
                        c.A0 = c.A0 << 5;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 5, c.A0, x);
                    }
                    // sb[$sp + 0x2c] = $a0
                    ps.WriteU8(c.SP + 0x2C, (byte)(c.A0));
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x2C, c.A0);
                    // $v1 = lhu[$s0]
                    c.V1 = ps.ReadU16(c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0+0, c.V1);
                    // $hi:$lo = $v1 * $s2
                    {
                        uint x = c.V1;
                        uint y = c.S2;
                        c.LO = (uint)((ulong)x * (ulong)y);
                        c.HI = (uint)(((ulong)x * (ulong)y) >> 32);
                        if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 18, c.HI, c.LO, x, y, false);
                    }
                    // $t1 = $hi
                    c.T1 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(9, c.T1, c.HI);
                    // $a0 = $t1 >> 4
                    {
                        uint x = c.T1;
                        c.A0 = c.T1 >> 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 9, 4, c.A0, x);
                    }
                    // $v0 = $a0 << 1
                    {
                        uint x = c.A0;
                        c.V0 = c.A0 << 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 1, c.V0, x);
                    }
                    // $v0 = $v0 + $a0
                    {
                        uint x = c.V0;
                        uint y = c.A0;
                        c.V0 = c.V0 + c.A0;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, x, y);
                    }
                    // $v0 = $v0 << 4
                    {
                        uint x = c.V0;
                        c.V0 = c.V0 << 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, x);
                    }
                    // $v0 = $v0 + $a0
                    {
                        uint x = c.V0;
                        uint y = c.A0;
                        c.V0 = c.V0 + c.A0;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, x, y);
                    }
                    // $v1 = $v1 - $v0
                    {
                        uint x = c.V1;
                        uint y = c.V0;
                        c.V1 = c.V1 - c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, x, y);
                    }
                    // $v1 = $v1 & 0xffff
                    {
                        uint old_t = c.V1;
                        c.V1 = c.V1 & 0xFFFF;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 0xFFFF, c.V1, old_t);
                    }
                    // $hi:$lo = $v1 * $s3
                    {
                        uint x = c.V1;
                        uint y = c.S3;
                        c.LO = (uint)((ulong)x * (ulong)y);
                        c.HI = (uint)(((ulong)x * (ulong)y) >> 32);
                        if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 19, c.HI, c.LO, x, y, false);
                    }
                    // $v0 = $hi
                    c.V0 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(2, c.V0, c.HI);
                    // $v1 = $v1 - $v0
                    {
                        uint x = c.V1;
                        uint y = c.V0;
                        c.V1 = c.V1 - c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, x, y);
                    }
                    // $v1 = $v1 >> 1
                    {
                        uint x = c.V1;
                        c.V1 = c.V1 >> 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 1, c.V1, x);
                    }
                    // $v0 = $v0 + $v1
                    {
                        uint x = c.V0;
                        uint y = c.V1;
                        c.V0 = c.V0 + c.V1;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, x, y);
                    }
                    // $v0 = $v0 >> 2
                    {
                        uint x = c.V0;
                        c.V0 = c.V0 >> 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 2, c.V0, x);
                    }
                    // $v0 = $v0 & 0xffff
                    {
                        uint old_t = c.V0;
                        c.V0 = c.V0 & 0xFFFF;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0xFFFF, c.V0, old_t);
                    }
                    // $v0 = $v0 << 5
                    {
                        uint x = c.V0;
                        c.V0 = c.V0 << 5;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, x);
                    }
                    // $v0 = $v0 + 0x1f
                    {
                        uint old_t = c.V0;
                        c.V0 = c.V0 + 0x1F;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)0x1F, c.V0, old_t);
                    }
                    // sb[$sp + 0x2d] = $v0
                    ps.WriteU8(c.SP + 0x2D, (byte)(c.V0));
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x2D, c.V0);
                    // $a0 = lhu[$s0]
                    c.A0 = ps.ReadU16(c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S0+0, c.A0);
                    // $hi:$lo = $a0 * $s2
                    {
                        uint x = c.A0;
                        uint y = c.S2;
                        c.LO = (uint)((ulong)x * (ulong)y);
                        c.HI = (uint)(((ulong)x * (ulong)y) >> 32);
                        if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 18, c.HI, c.LO, x, y, false);
                    }
                    // $v1 = $hi
                    c.V1 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
                    // $v1 = $v1 >> 4
                    {
                        uint x = c.V1;
                        c.V1 = c.V1 >> 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 4, c.V1, x);
                    }
                    // $v0 = $v1 << 1
                    {
                        uint x = c.V1;
                        c.V0 = c.V1 << 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, x);
                    }
                    // $v0 = $v0 + $v1
                    {
                        uint x = c.V0;
                        uint y = c.V1;
                        c.V0 = c.V0 + c.V1;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, x, y);
                    }
                    // $v0 = $v0 << 4
                    {
                        uint x = c.V0;
                        c.V0 = c.V0 << 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, x);
                    }
                    // $v0 = $v0 + $v1
                    {
                        uint x = c.V0;
                        uint y = c.V1;
                        c.V0 = c.V0 + c.V1;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, x, y);
                    }
                    // $a0 = $a0 - $v0
                    {
                        uint x = c.A0;
                        uint y = c.V0;
                        c.A0 = c.A0 - c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, x, y);
                    }
                    // $a0 = $a0 & 0xffff
                    {
                        uint old_t = c.A0;
                        c.A0 = c.A0 & 0xFFFF;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, 0xFFFF, c.A0, old_t);
                    }
                    // $hi:$lo = $a0 * $s3
                    {
                        uint x = c.A0;
                        uint y = c.S3;
                        c.LO = (uint)((ulong)x * (ulong)y);
                        c.HI = (uint)(((ulong)x * (ulong)y) >> 32);
                        if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 19, c.HI, c.LO, x, y, false);
                    }
                    // $v1 = $hi
                    c.V1 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
                    // $v0 = $a0 - $v1
                    {
                        uint x = c.A0;
                        uint y = c.V1;
                        c.V0 = c.A0 - c.V1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 4, 3, c.V0, x, y);
                    }
                    // $v0 = $v0 >> 1
                    {
                        uint x = c.V0;
                        c.V0 = c.V0 >> 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 1, c.V0, x);
                    }
                    // $v1 = $v1 + $v0
                    {
                        uint x = c.V1;
                        uint y = c.V0;
                        c.V1 = c.V1 + c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, x, y);
                    }
                    // $v1 = $v1 >> 2
                    {
                        uint x = c.V1;
                        c.V1 = c.V1 >> 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 2, c.V1, x);
                    }
                    // $v0 = $v1 << 3
                    {
                        uint x = c.V1;
                        c.V0 = c.V1 << 3;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 3, c.V0, x);
                    }
                    // $v0 = $v0 - $v1
                    {
                        uint x = c.V0;
                        uint y = c.V1;
                        c.V0 = c.V0 - c.V1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, x, y);
                    }
                    // $a0 = $a0 - $v0
                    {
                        uint x = c.A0;
                        uint y = c.V0;
                        c.A0 = c.A0 - c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, x, y);
                    }
                    // $a0 = $a0 & 0xffff
                    {
                        uint old_t = c.A0;
                        c.A0 = c.A0 & 0xFFFF;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, 0xFFFF, c.A0, old_t);
                    }
                    // $a0 = $a0 << 5
                    {
                        uint x = c.A0;
                        c.A0 = c.A0 << 5;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 5, c.A0, x);
                    }
                    // $a0 = $a0 + 0x1f
                    {
                        uint old_t = c.A0;
                        c.A0 = c.A0 + 0x1F;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)0x1F, c.A0, old_t);
                    }
                    // sb[$sp + 0x34] = $a0
                    ps.WriteU8(c.SP + 0x34, (byte)(c.A0));
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x34, c.A0);
                    // $v1 = lhu[$s0]
                    c.V1 = ps.ReadU16(c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0+0, c.V1);
                    // $hi:$lo = $v1 * $s2
                    {
                        uint x = c.V1;
                        uint y = c.S2;
                        c.LO = (uint)((ulong)x * (ulong)y);
                        c.HI = (uint)(((ulong)x * (ulong)y) >> 32);
                        if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 18, c.HI, c.LO, x, y, false);
                    }
                    // $t1 = $hi
                    c.T1 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(9, c.T1, c.HI);
                    // $a0 = $t1 >> 4
                    {
                        uint x = c.T1;
                        c.A0 = c.T1 >> 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 9, 4, c.A0, x);
                    }
                    // $v0 = $a0 << 1
                    {
                        uint x = c.A0;
                        c.V0 = c.A0 << 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 1, c.V0, x);
                    }
                    // $v0 = $v0 + $a0
                    {
                        uint x = c.V0;
                        uint y = c.A0;
                        c.V0 = c.V0 + c.A0;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, x, y);
                    }
                    // $v0 = $v0 << 4
                    {
                        uint x = c.V0;
                        c.V0 = c.V0 << 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, x);
                    }
                    // $v0 = $v0 + $a0
                    {
                        uint x = c.V0;
                        uint y = c.A0;
                        c.V0 = c.V0 + c.A0;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, x, y);
                    }
                    // $v1 = $v1 - $v0
                    {
                        uint x = c.V1;
                        uint y = c.V0;
                        c.V1 = c.V1 - c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, x, y);
                    }
                    // $v1 = $v1 & 0xffff
                    {
                        uint old_t = c.V1;
                        c.V1 = c.V1 & 0xFFFF;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 0xFFFF, c.V1, old_t);
                    }
                    // $hi:$lo = $v1 * $s3
                    {
                        uint x = c.V1;
                        uint y = c.S3;
                        c.LO = (uint)((ulong)x * (ulong)y);
                        c.HI = (uint)(((ulong)x * (ulong)y) >> 32);
                        if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 19, c.HI, c.LO, x, y, false);
                    }
                    // $v0 = $hi
                    c.V0 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(2, c.V0, c.HI);
                    // $v1 = $v1 - $v0
                    {
                        uint x = c.V1;
                        uint y = c.V0;
                        c.V1 = c.V1 - c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, x, y);
                    }
                    // $v1 = $v1 >> 1
                    {
                        uint x = c.V1;
                        c.V1 = c.V1 >> 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 1, c.V1, x);
                    }
                    // $v0 = $v0 + $v1
                    {
                        uint x = c.V0;
                        uint y = c.V1;
                        c.V0 = c.V0 + c.V1;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, x, y);
                    }
                    // $v0 = $v0 >> 2
                    {
                        uint x = c.V0;
                        c.V0 = c.V0 >> 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 2, c.V0, x);
                    }
                    // $v0 = $v0 & 0xffff
                    {
                        uint old_t = c.V0;
                        c.V0 = c.V0 & 0xFFFF;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0xFFFF, c.V0, old_t);
                    }
                    // $v0 = $v0 << 5
                    {
                        uint x = c.V0;
                        c.V0 = c.V0 << 5;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, x);
                    }
                    // $v0 = $v0 + 0x1f
                    {
                        uint old_t = c.V0;
                        c.V0 = c.V0 + 0x1F;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)0x1F, c.V0, old_t);
                    }
                    // sb[$sp + 0x35] = $v0
                    ps.WriteU8(c.SP + 0x35, (byte)(c.V0));
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x35, c.V0);
                    // $v0 = lhu[$s0]
                    c.V0 = ps.ReadU16(c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0+0, c.V0);
                    // $hi:$lo = $v0 * $s2
                    {
                        uint x = c.V0;
                        uint y = c.S2;
                        c.LO = (uint)((ulong)x * (ulong)y);
                        c.HI = (uint)(((ulong)x * (ulong)y) >> 32);
                        if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 18, c.HI, c.LO, x, y, false);
                    }
                    // $v1 = $hi
                    c.V1 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
                    // $v0 = $v1 >> 4
                    {
                        uint x = c.V1;
                        // q is formed again from the halfword but used directly, masked to 16
                        // bits, as the source for halfword 0x26.
                        c.V0 = c.V1 >> 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 3, 4, c.V0, x);
                    }
                    // $v1 = $v0 & 0xffff
                    {
                        uint old_t = c.V0;
                        c.V1 = c.V0 & 0xFFFF;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 2, 0xFFFF, c.V1, old_t);
                    }
                    // $v0 = $v1 < 0xb
                    {
                        uint x = c.V1;
                        // The unsigned compare splits q at 11; both paths first compute q + 4, and
                        // the else path overwrites it.
                        c.V0 = (c.V1 < 11) ? 1U : 0U;
                        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, (ushort)0xB, c.V0, x);
                    }
                    // For q below 11 the stored value is q + 4 (q = 10 gives 14); for q of 11 or
                    // more it is q + 9 (q = 11 gives 20), so the values 15 to 19 never occur.
                    if (c.V0 != 0U)
                    {
                        // $a0 = $v1 + 4
                        {
                            uint old_t = c.V1;
                            c.A0 = c.V1 + 4;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, (short)0x4, c.A0, old_t);
                        }
                    }
                    else
                    {
                        // $a0 = $v1 + 4
                        {
                            uint old_t = c.V1;
                            c.A0 = c.V1 + 4;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, (short)0x4, c.A0, old_t);
                        }
                        // $a0 = $v1 + 9
                        {
                            uint old_t = c.V1;
                            c.A0 = c.V1 + 9;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, (short)0x9, c.A0, old_t);
                        }
                    }
                    // sh[$sp + 0x26] = $a0
                    ps.WriteU16(c.SP + 0x26, (ushort)(c.A0));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.SP+0x26, c.A0);
                    // $a1 = lhu[$s0]
                    c.A1 = ps.ReadU16(c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S0+0, c.A1);
                    // $s0 = $s0 + 4
                    {
                        uint old_t = c.S0;
                        // Advance to the next 4-byte entry; after 16 passes S0 has moved 64 bytes,
                        // but it is recomputed from the table pointer at the start of each row.
                        c.S0 = c.S0 + 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)0x4, c.S0, old_t);
                    }
                    // $s6 = $s6 + $fp
                    {
                        uint x = c.S6;
                        uint y = c.FP;
                        // Both accumulators grow by their edge widths after the corners are
                        // stored, so the next pass's left x values move left by exactly one width.
                        c.S6 = c.S6 + c.FP;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(22, 22, 30, c.S6, x, y);
                    }
                    // $t0 = lw[$sp + 0x44]
                    c.T0 = ps.ReadU32(c.SP + 0x44);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP+0x44, c.T0);
                    // $s7 = $s7 + 1
                    {
                        uint old_t = c.S7;
                        c.S7 = c.S7 + 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(23, 23, (short)0x1, c.S7, old_t);
                    }
                    // $s5 = $s5 + $t0
                    {
                        uint x = c.S5;
                        uint y = c.T0;
                        c.S5 = c.S5 + c.T0;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(21, 21, 8, c.S5, x, y);
                    }
                    // $a0 = $a1 >> 9
                    {
                        uint x = c.A1;
                        // The halfword is split into a high part (bits 9 and up) and a low 9-bit
                        // part. For 0x0605 the high part is 3, giving A0 = 3 * 16 + 0x3C0 = 1008,
                        // and the low part gives A1 = 5.
                        c.A0 = c.A1 >> 9;
                        if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 5, 9, c.A0, x);
                    }
                    // $a1 = $a1 & 0x1ff
                    {
                        uint old_t = c.A1;
                        c.A1 = c.A1 & 0x1FF;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 5, 0x1FF, c.A1, old_t);
                    }
                    // $a0 = $a0 << 4
                    {
                        uint x = c.A0;
                        c.A0 = c.A0 << 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 4, c.A0, x);
                    }
                    // $a0 = $a0 + 0x3c0
                    {
                        uint old_t = c.A0;
                        c.A0 = c.A0 + 0x3C0;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)0x3C0, c.A0, old_t);
                    }
                    c.RA = 0x80103D80u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, 0x80103D80u);
                    // GetClut receives the two values built from the entry halfword; its result in
                    // V0 is stored into the buffer at 0x1E.
                    CastlevaniaChronicles_main.GetClut(c, m);
                    // $a0 = $sp + 0x10
                    {
                        uint old_sp = c.SP;
                        c.A0 = c.SP + 0x10;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)0x10, c.A0, old_sp);
                    }
                    // $a1 = lw[$sp + 0x78]
                    c.A1 = ps.ReadU32(c.SP + 0x78);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP+0x78, c.A1);
                    // $a2 = 0x11
                    c.A2 = 0x11;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, 0x11);
                    // sh[$sp + 0x1e] = $v0
                    ps.WriteU16(c.SP + 0x1E, (ushort)(c.V0));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP+0x1E, c.V0);
                    c.RA = 0x80103D94u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, 0x80103D94u);
                    // The buffer at SP+0x10 is refilled by the next pass, so whatever GsSortPoly
                    // needs from it has to be taken before this pass ends.
                    CastlevaniaChronicles_main.GsSortPoly(c, m);
                    // $v0 = $s7 < 0x10
                    {
                        uint x = c.S7;
                        // Signed compare of the pass count with 16; after the sixteenth pass S7 is
                        // 16, V0 is 0 and the inner loop ends.
                        c.V0 = ((int)c.S7 < 16) ? 1U : 0U;
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 23, (short)16, c.V0, x);
                    }
                } while (c.V0 != 0U);
                // $t0 = lw[$sp + 0x40]
                c.T0 = ps.ReadU32(c.SP + 0x40);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP+0x40, c.T0);
                // $t0 = $t0 + 1
                {
                    uint old_t = c.T0;
                    c.T0 = c.T0 + 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, (short)0x1, c.T0, old_t);
                }
                // $v0 = $t0 < 8
                {
                    uint x = c.T0;
                    c.V0 = ((int)c.T0 < 8) ? 1U : 0U;
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 8, (short)8, c.V0, x);
                }
                // The exit comes after row 7, when T0 becomes 8.
                if (c.V0 == 0U) break;
                // sw[$sp + 0x40] = $t0
                ps.WriteU32(c.SP + 0x40, c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP+0x40, c.T0);
            }
            // sw[$sp + 0x40] = $t0
            ps.WriteU32(c.SP + 0x40, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP+0x40, c.T0);
            // $ra = lw[$sp + 0x74]
            c.RA = ps.ReadU32(c.SP + 0x74);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP+0x74, c.RA);
            // $fp = lw[$sp + 0x70]
            c.FP = ps.ReadU32(c.SP + 0x70);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP+0x70, c.FP);
            // $s7 = lw[$sp + 0x6c]
            c.S7 = ps.ReadU32(c.SP + 0x6C);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP+0x6C, c.S7);
            // $s6 = lw[$sp + 0x68]
            c.S6 = ps.ReadU32(c.SP + 0x68);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP+0x68, c.S6);
            // $s5 = lw[$sp + 0x64]
            c.S5 = ps.ReadU32(c.SP + 0x64);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP+0x64, c.S5);
            // $s4 = lw[$sp + 0x60]
            c.S4 = ps.ReadU32(c.SP + 0x60);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP+0x60, c.S4);
            // $s3 = lw[$sp + 0x5c]
            c.S3 = ps.ReadU32(c.SP + 0x5C);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP+0x5C, c.S3);
            // $s2 = lw[$sp + 0x58]
            c.S2 = ps.ReadU32(c.SP + 0x58);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP+0x58, c.S2);
            // $s1 = lw[$sp + 0x54]
            c.S1 = ps.ReadU32(c.SP + 0x54);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP+0x54, c.S1);
            // $s0 = lw[$sp + 0x50]
            c.S0 = ps.ReadU32(c.SP + 0x50);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP+0x50, c.S0);
            // $sp = $sp + 0x78
            {
                uint old_sp = c.SP;
                // Raising SP by 0x78 releases the frame; SP+0x78, where A0 was parked, is the new
                // SP after this step.
                c.SP = c.SP + 0x78;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)0x78, c.SP, old_sp);
            }
            // return
        }
    }
}
