/*
 * Runs one pass of a nested loop that turns three 16-bit values into bytes, stores them in a stack
 * block, hands that block to GsSortPoly, then chooses where to continue. The first byte comes from
 * the incoming V1 and A0; the other two both come from the halfword at S3, split by 49 and then 7
 * using the multipliers in S4 and S5. Each byte is stored as q*32+31 at SP+45, SP+52 and SP+53.
 * S7, FP and S6 are loop counters: S7 runs to 16, then FP and S6 each run to 3. When all three are
 * done, the epilogue restores the saved registers and pops the 152-byte frame.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage8
    {
        /// <summary>
        /// Expects A0, V1, S3, S4, S5, S6, S7 and FP to be set by the code that jumps here, and SP
        /// to point at a 152-byte frame whose saved registers sit at SP+112..SP+148.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80103764_stage8(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException if m is any other IMemory, so callers must pass
            // the PSMemory instance.
            PSMemory e = (PSMemory)m;
            uint _0 = c.A0;
            // Builds 49*A0 from shifts and adds: 2*A0, plus A0 is 3*A0, shifted left 4 is 48*A0,
            // plus A0 is 49*A0; for A0=2 that gives 4, 6, 96, 98.
            c.V0 = c.A0 << 1;
            // When PGXP tracking is on, each step is mirrored with the MIPS register numbers of
            // its destination and sources (2=V0, 3=V1, 4=A0, and so on), so the tracked precise
            // values follow the integer ones.
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(2, 4, 1, c.V0, _0);
            uint _1 = c.V0;
            uint _2 = c.A0;
            c.V0 = _1 + _2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(2, 2, 4, c.V0, _1, _2);
            uint _3 = c.V0;
            c.V0 = c.V0 << 4;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(2, 2, 4, c.V0, _3);
            uint _4 = c.V0;
            uint _5 = c.A0;
            c.V0 = _4 + _5;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(2, 2, 4, c.V0, _4, _5);
            uint _6 = c.V1;
            uint _7 = c.V0;
            // Subtracts 49*A0 from the incoming V1 and keeps only the low 16 bits; with V1=100 and
            // A0=2 this leaves 2.
            c.V1 = _6 - _7;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sub(3, 3, 2, c.V1, _6, _7);
            uint _8 = c.V1;
            c.V1 = c.V1 & 65535u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Andi(3, 3, 65535, c.V1, _8);
            uint _9 = c.V1;
            uint _10 = c.S5;
            // Unsigned 64-bit product, matching the false (unsigned) flag passed to PgxpCpu.Mult;
            // only the upper 32 bits (HI) are used below.
            ulong _11 = (ulong)_9 * (ulong)_10;
            c.LO = (uint)_11;
            c.HI = (uint)(_11 >> 32);
            if (Pgxp.CpuTracking)
                PgxpCpu.Mult(3, 21, c.HI, c.LO, _9, _10, false);
            c.V0 = c.HI;
            if (Pgxp.CpuTracking)
                PgxpCpu.Mfhi(2, c.V0, c.HI);
            uint _12 = c.V1;
            uint _13 = c.V0;
            c.V1 = _12 - _13;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sub(3, 3, 2, c.V1, _12, _13);
            uint _14 = c.V1;
            // With n in V1 and hi the high word of n*S5, this computes (hi + ((n - hi) >> 1)) >>
            // 2. Since S5 is below 2^32, hi never exceeds n, so n - hi never wraps and the halving
            // avoids overflowing n + hi.
            c.V1 = c.V1 >> 1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Srl(3, 3, 1, c.V1, _14);
            uint _15 = c.V0;
            uint _16 = c.V1;
            c.V0 = _15 + _16;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(2, 2, 3, c.V0, _15, _16);
            uint _17 = c.V0;
            c.V0 = c.V0 >> 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Srl(2, 2, 2, c.V0, _17);
            uint _18 = c.V0;
            // The quotient is masked to 16 bits, then turned into q*32+31.
            c.V0 = c.V0 & 65535u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Andi(2, 2, 65535, c.V0, _18);
            uint _19 = c.V0;
            c.V0 = c.V0 << 5;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(2, 2, 5, c.V0, _19);
            uint _20 = c.V0;
            c.V0 = c.V0 + 31u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(2, 2, 31, c.V0, _20);
            // Only the low 8 bits are stored, so q from 0 to 7 gives 31, 63, …, 255 (q=3 gives
            // 127), and q of 8 or more wraps.
            e.WriteU8(c.SP + 45u, (byte)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.SP + 45u, c.V0);
            // Loads the halfword at S3; the same address is read again for the third byte, because
            // S3 advances only after both reads.
            c.A0 = e.ReadU16(c.S3);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lh(4, c.S3, c.A0);
            uint _21 = c.A0;
            uint _22 = c.S4;
            ulong _23 = (ulong)_21 * (ulong)_22;
            c.LO = (uint)_23;
            c.HI = (uint)(_23 >> 32);
            if (Pgxp.CpuTracking)
                PgxpCpu.Mult(4, 20, c.HI, c.LO, _21, _22, false);
            c.V1 = c.HI;
            if (Pgxp.CpuTracking)
                PgxpCpu.Mfhi(3, c.V1, c.HI);
            uint _24 = c.V1;
            // The high word of A0*S4, shifted right 4, is the quotient that the next steps
            // multiply by 49 with the same shift-and-add pattern.
            c.V1 = c.V1 >> 4;
            if (Pgxp.CpuTracking)
                PgxpCpu.Srl(3, 3, 4, c.V1, _24);
            uint _25 = c.V1;
            c.V0 = c.V1 << 1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(2, 3, 1, c.V0, _25);
            uint _26 = c.V0;
            uint _27 = c.V1;
            c.V0 = _26 + _27;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(2, 2, 3, c.V0, _26, _27);
            uint _28 = c.V0;
            c.V0 = c.V0 << 4;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(2, 2, 4, c.V0, _28);
            uint _29 = c.V0;
            uint _30 = c.V1;
            c.V0 = _29 + _30;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(2, 2, 3, c.V0, _29, _30);
            uint _31 = c.A0;
            uint _32 = c.V0;
            c.A0 = _31 - _32;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sub(4, 4, 2, c.A0, _31, _32);
            uint _33 = c.A0;
            // A0 becomes the halfword minus 49 times that quotient, masked to 16 bits, and then
            // feeds the S5 step.
            c.A0 = c.A0 & 65535u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Andi(4, 4, 65535, c.A0, _33);
            uint _34 = c.A0;
            uint _35 = c.S5;
            ulong _36 = (ulong)_34 * (ulong)_35;
            c.LO = (uint)_36;
            c.HI = (uint)(_36 >> 32);
            if (Pgxp.CpuTracking)
                PgxpCpu.Mult(4, 21, c.HI, c.LO, _34, _35, false);
            c.V1 = c.HI;
            if (Pgxp.CpuTracking)
                PgxpCpu.Mfhi(3, c.V1, c.HI);
            uint _37 = c.A0;
            uint _38 = c.V1;
            c.V0 = _37 - _38;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sub(2, 4, 3, c.V0, _37, _38);
            uint _39 = c.V0;
            c.V0 = c.V0 >> 1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Srl(2, 2, 1, c.V0, _39);
            uint _40 = c.V1;
            uint _41 = c.V0;
            c.V1 = _40 + _41;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(3, 3, 2, c.V1, _40, _41);
            uint _42 = c.V1;
            c.V1 = c.V1 >> 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Srl(3, 3, 2, c.V1, _42);
            uint _43 = c.V1;
            // Forms 7*V1 as V1*8 minus V1; for V1=5 that is 40-5=35.
            c.V0 = c.V1 << 3;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(2, 3, 3, c.V0, _43);
            uint _44 = c.V0;
            uint _45 = c.V1;
            c.V0 = _44 - _45;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sub(2, 2, 3, c.V0, _44, _45);
            uint _46 = c.A0;
            uint _47 = c.V0;
            // Subtracts 7 times the S5 quotient, so this byte is built from what is left after
            // removing both the 49s and the 7s.
            c.A0 = _46 - _47;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sub(4, 4, 2, c.A0, _46, _47);
            uint _48 = c.A0;
            c.A0 = c.A0 & 65535u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Andi(4, 4, 65535, c.A0, _48);
            uint _49 = c.A0;
            c.A0 = c.A0 << 5;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(4, 4, 5, c.A0, _49);
            uint _50 = c.A0;
            c.A0 = c.A0 + 31u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 4, 31, c.A0, _50);
            // Stored at offset 36 of the block at SP+16 that is passed to GsSortPoly.
            e.WriteU8(c.SP + 52u, (byte)c.A0);
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.SP + 52u, c.A0);
            // Rereads the same halfword for the third byte. Here the S5 quotient is kept instead
            // of the remainder, as in the first byte.
            c.A3 = e.ReadU16(c.S3);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lh(7, c.S3, c.A3);
            uint _51 = c.A3;
            uint _52 = c.S4;
            ulong _53 = (ulong)_51 * (ulong)_52;
            c.LO = (uint)_53;
            c.HI = (uint)(_53 >> 32);
            if (Pgxp.CpuTracking)
                PgxpCpu.Mult(7, 20, c.HI, c.LO, _51, _52, false);
            c.V1 = c.HI;
            if (Pgxp.CpuTracking)
                PgxpCpu.Mfhi(3, c.V1, c.HI);
            uint _54 = c.V1;
            c.V1 = c.V1 >> 4;
            if (Pgxp.CpuTracking)
                PgxpCpu.Srl(3, 3, 4, c.V1, _54);
            uint _55 = c.V1;
            c.V0 = c.V1 << 1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(2, 3, 1, c.V0, _55);
            uint _56 = c.V0;
            uint _57 = c.V1;
            c.V0 = _56 + _57;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(2, 2, 3, c.V0, _56, _57);
            uint _58 = c.V0;
            c.V0 = c.V0 << 4;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(2, 2, 4, c.V0, _58);
            uint _59 = c.V0;
            uint _60 = c.V1;
            c.V0 = _59 + _60;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(2, 2, 3, c.V0, _59, _60);
            uint _61 = c.A3;
            uint _62 = c.V0;
            c.A3 = _61 - _62;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sub(7, 7, 2, c.A3, _61, _62);
            uint _63 = c.A3;
            c.A3 = c.A3 & 65535u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Andi(7, 7, 65535, c.A3, _63);
            uint _64 = c.A3;
            uint _65 = c.S5;
            ulong _66 = (ulong)_64 * (ulong)_65;
            c.LO = (uint)_66;
            c.HI = (uint)(_66 >> 32);
            if (Pgxp.CpuTracking)
                PgxpCpu.Mult(7, 21, c.HI, c.LO, _64, _65, false);
            // GsSortPoly's arguments are set up between the arithmetic steps: A2=9, A1 from the
            // stack, and A0=SP+16. The three stored bytes sit at offsets 29, 36 and 37 of that
            // block.
            c.A2 = 9u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(6, c.A2);
            uint _67 = c.S7;
            // S7 is bumped before the call and tested after it, so the test assumes GsSortPoly
            // returns with S7 unchanged.
            c.S7 = c.S7 + 1u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(23, 23, 1, c.S7, _67);
            // SP+152 is the first word past this frame, just above what the epilogue pops.
            c.A1 = e.ReadU32(c.SP + 152u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(5, c.SP + 152u, c.A1);
            uint _68 = c.SP;
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 29, 16, c.A0, _68);
            uint _69 = c.S3;
            // Moves S3 to the next 4-byte entry for the next pass.
            c.S3 = c.S3 + 4u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(19, 19, 4, c.S3, _69);
            // HI still holds the A3*S5 product from above; the moves in between do not write HI or
            // LO.
            c.V0 = c.HI;
            if (Pgxp.CpuTracking)
                PgxpCpu.Mfhi(2, c.V0, c.HI);
            uint _70 = c.A3;
            uint _71 = c.V0;
            c.A3 = _70 - _71;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sub(7, 7, 2, c.A3, _70, _71);
            uint _72 = c.A3;
            c.A3 = c.A3 >> 1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Srl(7, 7, 1, c.A3, _72);
            uint _73 = c.V0;
            uint _74 = c.A3;
            c.V0 = _73 + _74;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(2, 2, 7, c.V0, _73, _74);
            uint _75 = c.V0;
            c.V0 = c.V0 >> 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Srl(2, 2, 2, c.V0, _75);
            uint _76 = c.V0;
            c.V0 = c.V0 & 65535u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Andi(2, 2, 65535, c.V0, _76);
            uint _77 = c.V0;
            c.V0 = c.V0 << 5;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(2, 2, 5, c.V0, _77);
            uint _78 = c.V0;
            c.V0 = c.V0 + 31u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(2, 2, 31, c.V0, _78);
            // Third byte, at offset 37 of the block passed to GsSortPoly.
            e.WriteU8(c.SP + 53u, (byte)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.SP + 53u, c.V0);
            // Sets the return address that GsSortPoly sees, as a native call would have done.
            c.RA = 2148546672u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.GsSortPoly(c, m);
            uint _79 = c.S7;
            // Signed compare: while S7 is below 16, control continues in func_80103488. When S7
            // reaches 16, it falls through to the FP counter.
            c.V0 = ((int)(c.S7) < 16) ? 1u : 0u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Slti(2, 23, 16, c.V0, _79);
            if (c.V0 != 0)
            {
                // The C# call stands in for a jump, so this method returns as soon as the
                // continuation finishes.
                func_80103488(c, m);
                return;
            }
            // FP counts completed runs of the S7 loop; while it stays below 3, control goes back
            // to func_8010343C.
            uint _80 = c.FP;
            c.FP = c.FP + 1u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(30, 30, 1, c.FP, _80);
            uint _81 = c.FP;
            c.V0 = ((int)(c.FP) < 3) ? 1u : 0u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Slti(2, 30, 3, c.V0, _81);
            if (c.V0 != 0)
            {
                // T1 gets the same constant on both paths, so func_8010343C receives it whichever
                // branch is taken.
                c.T1 = 2147876864u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(9, c.T1);
                func_8010343C(c, m);
                return;
            }
            c.T1 = 2147876864u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(9, c.T1);
            // S6 counts completed runs of the FP loop, and FP is reset to 0 on both paths so the
            // next run starts again from zero.
            uint _82 = c.S6;
            c.S6 = c.S6 + 1u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(22, 22, 1, c.S6, _82);
            uint _83 = c.S6;
            c.V0 = ((int)(c.S6) < 3) ? 1u : 0u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Slti(2, 22, 3, c.V0, _83);
            if (c.V0 != 0)
            {
                c.FP = 0u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(30, 0, c.FP);
                func_8010343C(c, m);
                return;
            }
            c.FP = 0u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(30, 0, c.FP);
            // Epilogue: reloads RA, FP and S7..S0 from SP+148 down to SP+112, then adds 152 to SP,
            // which pops the frame this loop has used.
            c.RA = e.ReadU32(c.SP + 148u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(31, c.SP + 148u, c.RA);
            c.FP = e.ReadU32(c.SP + 144u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(30, c.SP + 144u, c.FP);
            c.S7 = e.ReadU32(c.SP + 140u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(23, c.SP + 140u, c.S7);
            c.S6 = e.ReadU32(c.SP + 136u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(22, c.SP + 136u, c.S6);
            c.S5 = e.ReadU32(c.SP + 132u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(21, c.SP + 132u, c.S5);
            c.S4 = e.ReadU32(c.SP + 128u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(20, c.SP + 128u, c.S4);
            c.S3 = e.ReadU32(c.SP + 124u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(19, c.SP + 124u, c.S3);
            c.S2 = e.ReadU32(c.SP + 120u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(18, c.SP + 120u, c.S2);
            c.S1 = e.ReadU32(c.SP + 116u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(17, c.SP + 116u, c.S1);
            c.S0 = e.ReadU32(c.SP + 112u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(16, c.SP + 112u, c.S0);
            uint _84 = c.SP;
            c.SP = c.SP + 152u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(29, 29, 152, c.SP, _84);
            return;
        }
    }
}
