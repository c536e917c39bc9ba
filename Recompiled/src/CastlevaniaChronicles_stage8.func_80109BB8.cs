/*
 * Builds a sprite record on the stack and submits it once or twice through GsSortFlipSprite.
 * Texture coordinates, size, flip bits and screen position come from small byte tables and from
 * fields of the record passed in A1. The function first copies seven constant tables from fixed
 * addresses into its 240-byte frame. It then passes the addresses of two halfword position slots,
 * SP+184 and SP+188, to func_80028638, and reads every sprite position back from those slots. When
 * the word at A1+116 is 2 it draws a single 8-by-8 sprite; otherwise it draws a 16-by-16 sprite
 * and, on calls where the incremented halfword at A1+84 is odd, calls func_80028638 again and
 * draws a taller second sprite.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage8 {

    /// <summary>
    /// Expects c.A0 to hold a value that is passed unchanged as the second argument of every
    /// GsSortFlipSprite call. Expects c.A1 to point at a record whose bytes at +6 and +9, halfword
    /// at +84 and words at +88, +92, +116, +136, +156 and +160 steer the drawing. The halfword at
    /// +84 is the only field of that record written here. SP, RA, FP and S0 through S7 are restored
    /// before returning; other registers keep whatever the last step or call left in them.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80109BB8(CpuContext c, IMemory m) {
        // The IMemory argument is cast to PSMemory for the partial-word helpers used below; any
        // other IMemory implementation makes this cast throw InvalidCastException.
        var mem = (PSMemory)m;
        uint oldSp;
        oldSp = c.SP;
        // Reserves a 240-byte frame. SP+16..43 holds the sprite record, SP+56..181 holds local
        // copies of seven constant tables, SP+184 and SP+188 are the position slots, SP+192 holds
        // a saved table pointer and SP+200..236 holds the saved registers. The epilogue adds the
        // same 240 back, so every path must reach it.
        c.SP = c.SP - 240U;
        // Each step is followed by a PgxpCpu call, using MIPS register numbers (29 = SP, 31 = RA,
        // 4 = A0 and so on), that runs only while Pgxp.CpuTracking is set. Byte and partial-word
        // accesses call Invalidate or InvalidateMem instead of a typed record. Changing a register
        // step means changing its paired PgxpCpu call with it so the tracking stays in step.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -240, c.SP, oldSp);
        // S7 and S0 are saved before they take the two incoming arguments, because A0 and A1 are
        // overwritten before the calls below while S registers are preserved across calls under
        // the MIPS convention.
        mem.WriteU32(c.SP + 228U, c.S7);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(23, (c.SP + 228U), c.S7);
        c.S7 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(23, 4, c.S7);
        mem.WriteU32(c.SP + 200U, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (c.SP + 200U), c.S0);
        c.S0 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
        // 2148532224 is used as a base address. Every constant table copied below lives at this
        // base plus a fixed offset (2980, 2988, 2372, 2396, 3024, 3032 and 3056), and V0 is loaded
        // with the base again before several of the blocks.
        c.V0 = 2148532224;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        mem.WriteU32(c.SP + 236U, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (c.SP + 236U), c.RA);
        mem.WriteU32(c.SP + 232U, c.FP);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(30, (c.SP + 232U), c.FP);
        mem.WriteU32(c.SP + 224U, c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22, (c.SP + 224U), c.S6);
        mem.WriteU32(c.SP + 220U, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, (c.SP + 220U), c.S5);
        mem.WriteU32(c.SP + 216U, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, (c.SP + 216U), c.S4);
        mem.WriteU32(c.SP + 212U, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, (c.SP + 212U), c.S3);
        mem.WriteU32(c.SP + 208U, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, (c.SP + 208U), c.S2);
        mem.WriteU32(c.SP + 204U, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, (c.SP + 204U), c.S1);
        var temp_v0_5 = c.V0;
        c.T4 = c.V0 + 2980;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(12, 2, 2980, c.T4, temp_v0_5);
        // Copies the 5 bytes at base+2980 into SP+56..60. A ReadWordLeft at addr+3 followed by a
        // ReadWordRight at addr merges the four bytes addr..addr+3 into T1 whatever the alignment,
        // as an lwl/lwr pair does, and the fifth byte is copied on its own. Byte 0 of an entry in
        // the SP+64 table later indexes this table for the first sprite's u coordinate.
        c.T1 = mem.ReadWordLeft(c.T1, (c.T4 + 3U));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
        c.T1 = mem.ReadWordRight(c.T1, c.T4);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
        // The (uint)(sbyte) cast sign-extends the byte as lb would, but only the low 8 bits are
        // stored back, so the extension does not change the copy.
        c.T2 = (uint)(sbyte)mem.ReadU8((c.T4 + 4U));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
        mem.WriteWordLeft((c.SP + 59U), c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.SP + 59U), c.T1);
        mem.WriteWordRight((c.SP + 56U), c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.SP + 56U), c.T1);
        mem.WriteU8((c.SP + 60U), (byte)c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.SP + 60U), c.T2);
        c.V0 = 2148532224;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        var temp_v0_6 = c.V0;
        // V1 = base+2988 is the source of a 36-byte table copied to SP+64..99. The low two bits of
        // the source address choose the copy method. Either branch ends with A0 = SP+96, V1 =
        // base+3020 and S2 = 0.
        c.V1 = c.V0 + 2988;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, 2988, c.V1, temp_v0_6);
        var temp_v1_18 = c.V1;
        c.V0 = c.V1 & 3;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 3, c.V0, temp_v1_18);
        // Word-aligned source: each pass reads four words with ReadU32 and writes them with
        // WriteU32.
        if (c.V0 == 0U) {
            var temp_v0_7 = c.SP;
            c.A0 = c.SP + 64;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 64, c.A0, temp_v0_7);
            var temp_v1_21 = c.V1;
            c.V0 = c.V1 + 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 32, c.V0, temp_v1_21);
            // Copies 16 bytes per pass and stops once V1 reaches the start plus 32, so the loop
            // runs exactly twice and covers SP+64..95. Interrupts.Poll runs at the top of every
            // pass. The break comes before A0 is advanced.
            do {
Interrupts.Poll(c, m);
                c.T1 = mem.ReadU32(c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.V1, c.T1);
                c.T2 = mem.ReadU32((c.V1 + 4U));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(10, (c.V1 + 4U), c.T2);
                c.T3 = mem.ReadU32((c.V1 + 8U));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(11, (c.V1 + 8U), c.T3);
                c.T4 = mem.ReadU32((c.V1 + 12U));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(12, (c.V1 + 12U), c.T4);
                mem.WriteU32(c.A0, c.T1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.A0, c.T1);
                mem.WriteU32((c.A0 + 4U), c.T2);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(10, (c.A0 + 4U), c.T2);
                mem.WriteU32((c.A0 + 8U), c.T3);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(11, (c.A0 + 8U), c.T3);
                mem.WriteU32((c.A0 + 12U), c.T4);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(12, (c.A0 + 12U), c.T4);
                var temp_v1_22 = c.V1;
                c.V1 = c.V1 + 16;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 16, c.V1, temp_v1_22);
                if (c.V1 == c.V0) break;
                var temp_a0_16 = c.A0;
                c.A0 = c.A0 + 16;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 16, c.A0, temp_a0_16);
            } while (true);
            // Completes the A0 advance that the break skipped, leaving A0 at SP+96 for the last
            // four bytes copied after the branch.
            var temp_a0_17 = c.A0;
            c.A0 = c.A0 + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 16, c.A0, temp_a0_17);
            // S2 is the signed x offset added to the second sprite's position. It starts at 0 here
            // and is replaced only by a later table lookup.
            c.S2 = 0U;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
        } else {
            var temp_v0_8 = c.SP;
            c.A0 = c.SP + 64;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 64, c.A0, temp_v0_8);
            var temp_v1_19 = c.V1;
            c.V0 = c.V1 + 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 32, c.V0, temp_v1_19);
            // The same two-pass, 32-byte copy as the aligned branch. Every source and destination
            // word goes through the left/right partial-word pair, so no access depends on
            // base+2988 being a multiple of 4.
            do {
Interrupts.Poll(c, m);
                c.T1 = mem.ReadWordLeft(c.T1, (c.V1 + 3U));
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
                c.T1 = mem.ReadWordRight(c.T1, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
                c.T2 = mem.ReadWordLeft(c.T2, (c.V1 + 7U));
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
                c.T2 = mem.ReadWordRight(c.T2, (c.V1 + 4U));
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
                c.T3 = mem.ReadWordLeft(c.T3, (c.V1 + 11U));
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
                c.T3 = mem.ReadWordRight(c.T3, (c.V1 + 8U));
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
                c.T4 = mem.ReadWordLeft(c.T4, (c.V1 + 15U));
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(12);
                c.T4 = mem.ReadWordRight(c.T4, (c.V1 + 12U));
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(12);
                mem.WriteWordLeft((c.A0 + 3U), c.T1);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.A0 + 3U), c.T1);
                mem.WriteWordRight(c.A0, c.T1);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0, c.T1);
                mem.WriteWordLeft((c.A0 + 7U), c.T2);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.A0 + 7U), c.T2);
                mem.WriteWordRight((c.A0 + 4U), c.T2);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.A0 + 4U), c.T2);
                mem.WriteWordLeft((c.A0 + 11U), c.T3);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.A0 + 11U), c.T3);
                mem.WriteWordRight((c.A0 + 8U), c.T3);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.A0 + 8U), c.T3);
                mem.WriteWordLeft((c.A0 + 15U), c.T4);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.A0 + 15U), c.T4);
                mem.WriteWordRight((c.A0 + 12U), c.T4);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.A0 + 12U), c.T4);
                var temp_v1_20 = c.V1;
                c.V1 = c.V1 + 16;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 16, c.V1, temp_v1_20);
                if (c.V1 == c.V0) break;
                var temp_a0_14 = c.A0;
                c.A0 = c.A0 + 16;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 16, c.A0, temp_a0_14);
            } while (true);
            var temp_a0_15 = c.A0;
            c.A0 = c.A0 + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 16, c.A0, temp_a0_15);
            c.S2 = 0U;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
        }
        var temp_v0_9 = c.SP;
        // S6 = SP+184, and later S5 = SP+188, are the addresses of the two position slots. They
        // are kept in saved registers so they still hold after each call, and every func_80028638
        // call receives them in A2 and A3.
        c.S6 = c.SP + 184;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(22, 29, 184, c.S6, temp_v0_9);
        c.A2 = c.S6;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 22, c.A2);
        c.V0 = 2148532224;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // Copies bytes 32..35 of the 36-byte table from base+3020 to SP+96, completing SP+64..99.
        // The table is read as two rows of nine 2-byte entries: byte 0 of an entry indexes the
        // SP+56 table and byte 1 holds flag bits.
        c.T1 = mem.ReadWordLeft(c.T1, (c.V1 + 3U));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
        c.T1 = mem.ReadWordRight(c.T1, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
        mem.WriteWordLeft((c.A0 + 3U), c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.A0 + 3U), c.T1);
        mem.WriteWordRight(c.A0, c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0, c.T1);
        var temp_v0_10 = c.V0;
        // Copies 21 bytes from base+2372 into SP+104..124 as five words and a final byte. The
        // second sprite later reads this table as seven 3-byte entries (u, v, width) when the byte
        // at the fixed flag address is zero.
        c.T4 = c.V0 + 2372;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(12, 2, 2372, c.T4, temp_v0_10);
        c.T1 = mem.ReadWordLeft(c.T1, (c.T4 + 3U));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
        c.T1 = mem.ReadWordRight(c.T1, c.T4);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
        c.T2 = mem.ReadWordLeft(c.T2, (c.T4 + 7U));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
        c.T2 = mem.ReadWordRight(c.T2, (c.T4 + 4U));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
        c.T3 = mem.ReadWordLeft(c.T3, (c.T4 + 11U));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
        c.T3 = mem.ReadWordRight(c.T3, (c.T4 + 8U));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
        mem.WriteWordLeft((c.SP + 107U), c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.SP + 107U), c.T1);
        mem.WriteWordRight((c.SP + 104U), c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.SP + 104U), c.T1);
        mem.WriteWordLeft((c.SP + 111U), c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.SP + 111U), c.T2);
        mem.WriteWordRight((c.SP + 108U), c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.SP + 108U), c.T2);
        mem.WriteWordLeft((c.SP + 115U), c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.SP + 115U), c.T3);
        mem.WriteWordRight((c.SP + 112U), c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.SP + 112U), c.T3);
        c.T1 = mem.ReadWordLeft(c.T1, (c.T4 + 15U));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
        c.T1 = mem.ReadWordRight(c.T1, (c.T4 + 12U));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
        c.T2 = mem.ReadWordLeft(c.T2, (c.T4 + 19U));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
        c.T2 = mem.ReadWordRight(c.T2, (c.T4 + 16U));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
        c.T3 = (uint)(sbyte)mem.ReadU8((c.T4 + 20U));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
        mem.WriteWordLeft((c.SP + 119U), c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.SP + 119U), c.T1);
        mem.WriteWordRight((c.SP + 116U), c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.SP + 116U), c.T1);
        mem.WriteWordLeft((c.SP + 123U), c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.SP + 123U), c.T2);
        mem.WriteWordRight((c.SP + 120U), c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.SP + 120U), c.T2);
        mem.WriteU8((c.SP + 124U), (byte)c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.SP + 124U), c.T3);
        c.V0 = 2148532224;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        var temp_v0_11 = c.V0;
        // Copies 7 bytes from base+2396 into SP+128..134. These are signed x offsets, one per
        // value of the record's word at +136. They are read for the second sprite only when the
        // flag byte is zero and the record's byte at +6 is 1.
        c.T4 = c.V0 + 2396;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(12, 2, 2396, c.T4, temp_v0_11);
        c.T1 = mem.ReadWordLeft(c.T1, (c.T4 + 3U));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
        c.T1 = mem.ReadWordRight(c.T1, c.T4);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
        c.T2 = (uint)(sbyte)mem.ReadU8((c.T4 + 4U));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
        c.T3 = (uint)(sbyte)mem.ReadU8((c.T4 + 5U));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
        mem.WriteWordLeft((c.SP + 131U), c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.SP + 131U), c.T1);
        mem.WriteWordRight((c.SP + 128U), c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.SP + 128U), c.T1);
        mem.WriteU8((c.SP + 132U), (byte)c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.SP + 132U), c.T2);
        mem.WriteU8((c.SP + 133U), (byte)c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.SP + 133U), c.T3);
        c.T1 = (uint)(sbyte)mem.ReadU8((c.T4 + 6U));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
        mem.WriteU8((c.SP + 134U), (byte)c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.SP + 134U), c.T1);
        c.V0 = 2148532224;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        var temp_v0_12 = c.V0;
        // Copies 8 bytes from base+3024 into SP+136..143. This is four 2-byte (u, v) entries, used
        // only by the sprite drawn when the record's word at +116 is 2.
        c.T4 = c.V0 + 3024;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(12, 2, 3024, c.T4, temp_v0_12);
        c.T1 = mem.ReadWordLeft(c.T1, (c.T4 + 3U));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
        c.T1 = mem.ReadWordRight(c.T1, c.T4);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
        c.T2 = mem.ReadWordLeft(c.T2, (c.T4 + 7U));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
        c.T2 = mem.ReadWordRight(c.T2, (c.T4 + 4U));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
        mem.WriteWordLeft((c.SP + 139U), c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.SP + 139U), c.T1);
        mem.WriteWordRight((c.SP + 136U), c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.SP + 136U), c.T1);
        mem.WriteWordLeft((c.SP + 143U), c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.SP + 143U), c.T2);
        mem.WriteWordRight((c.SP + 140U), c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.SP + 140U), c.T2);
        c.V0 = 2148532224;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        var temp_v0_13 = c.V0;
        // Copies 21 bytes from base+3032 into SP+144..164. This is seven 3-byte (u, v, width)
        // entries, used for the second sprite when the fixed flag byte is nonzero.
        c.T4 = c.V0 + 3032;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(12, 2, 3032, c.T4, temp_v0_13);
        c.T1 = mem.ReadWordLeft(c.T1, (c.T4 + 3U));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
        c.T1 = mem.ReadWordRight(c.T1, c.T4);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
        c.T2 = mem.ReadWordLeft(c.T2, (c.T4 + 7U));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
        c.T2 = mem.ReadWordRight(c.T2, (c.T4 + 4U));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
        c.T3 = mem.ReadWordLeft(c.T3, (c.T4 + 11U));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
        c.T3 = mem.ReadWordRight(c.T3, (c.T4 + 8U));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
        mem.WriteWordLeft((c.SP + 147U), c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.SP + 147U), c.T1);
        mem.WriteWordRight((c.SP + 144U), c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.SP + 144U), c.T1);
        mem.WriteWordLeft((c.SP + 151U), c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.SP + 151U), c.T2);
        mem.WriteWordRight((c.SP + 148U), c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.SP + 148U), c.T2);
        mem.WriteWordLeft((c.SP + 155U), c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.SP + 155U), c.T3);
        mem.WriteWordRight((c.SP + 152U), c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.SP + 152U), c.T3);
        c.T1 = mem.ReadWordLeft(c.T1, (c.T4 + 15U));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
        c.T1 = mem.ReadWordRight(c.T1, (c.T4 + 12U));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
        c.T2 = mem.ReadWordLeft(c.T2, (c.T4 + 19U));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
        c.T2 = mem.ReadWordRight(c.T2, (c.T4 + 16U));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
        c.T3 = (uint)(sbyte)mem.ReadU8((c.T4 + 20U));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
        mem.WriteWordLeft((c.SP + 159U), c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.SP + 159U), c.T1);
        mem.WriteWordRight((c.SP + 156U), c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.SP + 156U), c.T1);
        mem.WriteWordLeft((c.SP + 163U), c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.SP + 163U), c.T2);
        mem.WriteWordRight((c.SP + 160U), c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.SP + 160U), c.T2);
        mem.WriteU8((c.SP + 164U), (byte)c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.SP + 164U), c.T3);
        c.V0 = 2148532224;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        var temp_v0_14 = c.SP;
        c.S5 = c.SP + 188;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 29, 188, c.S5, temp_v0_14);
        var temp_v0_15 = c.V0;
        // Copies 14 bytes from base+3056 into SP+168..181: two rows of seven signed x offsets. The
        // row is picked by the record's byte at +6 and the column by its word at +136, used when
        // the fixed flag byte is nonzero.
        c.T4 = c.V0 + 3056;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(12, 2, 3056, c.T4, temp_v0_15);
        c.T1 = mem.ReadWordLeft(c.T1, (c.T4 + 3U));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
        c.T1 = mem.ReadWordRight(c.T1, c.T4);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
        c.T2 = mem.ReadWordLeft(c.T2, (c.T4 + 7U));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
        c.T2 = mem.ReadWordRight(c.T2, (c.T4 + 4U));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
        c.T3 = mem.ReadWordLeft(c.T3, (c.T4 + 11U));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
        c.T3 = mem.ReadWordRight(c.T3, (c.T4 + 8U));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
        mem.WriteWordLeft((c.SP + 171U), c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.SP + 171U), c.T1);
        mem.WriteWordRight((c.SP + 168U), c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.SP + 168U), c.T1);
        mem.WriteWordLeft((c.SP + 175U), c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.SP + 175U), c.T2);
        mem.WriteWordRight((c.SP + 172U), c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.SP + 172U), c.T2);
        mem.WriteWordLeft((c.SP + 179U), c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.SP + 179U), c.T3);
        mem.WriteWordRight((c.SP + 176U), c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.SP + 176U), c.T3);
        c.T1 = (uint)(sbyte)mem.ReadU8((c.T4 + 12U));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
        c.T2 = (uint)(sbyte)mem.ReadU8((c.T4 + 13U));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
        mem.WriteU8((c.SP + 180U), (byte)c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.SP + 180U), c.T1);
        mem.WriteU8((c.SP + 181U), (byte)c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.SP + 181U), c.T2);
        // First func_80028638 call: A0 and A1 come from the record's words at +88 and +92, and A2
        // and A3 are the slot addresses SP+184 and SP+188. RA is given a constant before each
        // call, since the callee sees RA as its return address.
        c.A0 = mem.ReadU32((c.S0 + 88U));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (c.S0 + 88U), c.A0);
        c.A1 = mem.ReadU32((c.S0 + 92U));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, (c.S0 + 92U), c.A1);
        c.A3 = c.S5;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 21, c.A3);
        c.RA = 2148572736;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80028638(c, m);
        var temp_v0_16 = c.SP;
        // Keeps table addresses for the draw steps: S4 = SP+104, S1 = SP+136, S3 = SP+144. The
        // SP+128 address is stored at SP+192 because T1 is a temporary register that calls may
        // overwrite under the MIPS convention. It is reloaded from SP+192 only after
        // GsSortFlipSprite has run.
        c.S4 = c.SP + 104;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 29, 104, c.S4, temp_v0_16);
        var temp_v0_17 = c.SP;
        c.T1 = c.SP + 128;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 29, 128, c.T1, temp_v0_17);
        var temp_v0_18 = c.SP;
        c.S1 = c.SP + 136;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 29, 136, c.S1, temp_v0_18);
        var temp_v0_19 = c.SP;
        c.S3 = c.SP + 144;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 29, 144, c.S3, temp_v0_19);
        mem.WriteU32((c.SP + 192U), c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(9, (c.SP + 192U), c.T1);
        // The record's word at +116 picks the path. The value 2 takes the else branch and draws
        // one 8-by-8 sprite; any other value, including 0, takes this branch.
        c.V1 = mem.ReadU32((c.S0 + 116U));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (c.S0 + 116U), c.V1);
        c.V0 = 2U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.V1 != c.V0) {
            var temp_v0_20 = c.SP;
            // FP = SP+168 points at the 14-byte table of signed x offsets.
            c.FP = c.SP + 168;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(30, 29, 168, c.FP, temp_v0_20);
            c.V0 = 64U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            var temp_v0_28 = c.SP;
            c.A3 = c.SP + 64;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, 64, c.A3, temp_v0_28);
            // The sprite record at SP+16 follows the libgs GsSPRITE layout: attribute word +0, x
            // +4, y +6, w +8, h +10, tpage +12, u +14, v +15, cx +16, cy +18, mx +24, my +26. The
            // attribute starts as 64, and the flag bits read next may add to it.
            mem.WriteU32((c.SP + 16U), c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.SP + 16U), c.V0);
            // Finds the record's entry in the SP+64 table at offset (9 × byte[+6] + byte[+9]) × 2,
            // computed as (v1<<3)+v1+a0 and then doubled. Example: byte[+6] = 1 and byte[+9] = 3
            // give (9+3)×2 = 24, so the entry is SP+88..89 and its flag byte is SP+89. The offset
            // stays inside the 36 copied bytes only while byte[+6] is 0 or 1 and byte[+9] is 0..8.
            c.V1 = mem.ReadU8((c.S0 + 6U));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.A0 = mem.ReadU8((c.S0 + 9U));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
            var temp_v1_23 = c.V1;
            c.V0 = c.V1 << 3;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 3, c.V0, temp_v1_23);
            var temp_v0_29 = c.V0;
            var temp_v1_24 = c.V1;
            c.V0 = temp_v0_29 + temp_v1_24;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, temp_v0_29, temp_v1_24);
            var temp_v0_30 = c.V0;
            var temp_a0_18 = c.A0;
            c.V0 = temp_v0_30 + temp_a0_18;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, temp_v0_30, temp_a0_18);
            var temp_v0_31 = c.V0;
            c.V0 = c.V0 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, temp_v0_31);
            var temp_a3_1 = c.A3;
            var temp_v0_32 = c.V0;
            c.V0 = temp_a3_1 + temp_v0_32;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 7, 2, c.V0, temp_a3_1, temp_v0_32);
            c.V0 = mem.ReadU8((c.V0 + 1U));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            var temp_v0_33 = c.V0;
            c.V0 = c.V0 & 1;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 1, c.V0, temp_v0_33);
            // Bit 0 of the flag byte decides whether 8388608 (bit 23) is stored. When the bit is
            // set, the attribute at SP+16 becomes 8388608 | 64 = 8388672. When it is clear, V0
            // gets the same constant but the stored attribute stays 64. The set branch reads bytes
            // +6 and +9 again so that V1 and A0 hold the index inputs on both paths.
            if (c.V0 == 0U) {
                c.V0 = 8388608U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            } else {
                c.V0 = 8388608U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                var temp_v0_34 = c.V0;
                c.V0 = c.V0 | 64;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 64, c.V0, temp_v0_34);
                mem.WriteU32((c.SP + 16U), c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.SP + 16U), c.V0);
                c.V1 = mem.ReadU8((c.S0 + 6U));
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                c.A0 = mem.ReadU8((c.S0 + 9U));
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
            }
            var temp_v1_25 = c.V1;
            c.V0 = c.V1 << 3;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 3, c.V0, temp_v1_25);
            var temp_v0_35 = c.V0;
            var temp_v1_26 = c.V1;
            c.V0 = temp_v0_35 + temp_v1_26;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, temp_v0_35, temp_v1_26);
            var temp_v0_36 = c.V0;
            var temp_a0_19 = c.A0;
            c.V0 = temp_v0_36 + temp_a0_19;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, temp_v0_36, temp_a0_19);
            var temp_v0_37 = c.V0;
            c.V0 = c.V0 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, temp_v0_37);
            var temp_a3_2 = c.A3;
            var temp_v0_38 = c.V0;
            c.V0 = temp_a3_2 + temp_v0_38;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 7, 2, c.V0, temp_a3_2, temp_v0_38);
            c.V0 = mem.ReadU8((c.V0 + 1U));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            var temp_v0_39 = c.V0;
            c.V0 = c.V0 & 2;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 2, c.V0, temp_v0_39);
            // Bit 1 of the same flag byte ORs 4194304 (bit 22) into the stored attribute. Flag
            // byte 3 yields 64 | 8388608 | 4194304 = 12582976, flag byte 2 yields 4194368, and
            // flag byte 0 leaves 64.
            if (c.V0 == 0U) {
                c.V1 = 4194304U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            } else {
                c.V1 = 4194304U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V0 = mem.ReadU32((c.SP + 16U));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.SP + 16U), c.V0);
                var temp_v0_40 = c.V0;
                var temp_v1_27 = c.V1;
                c.V0 = temp_v0_40 | temp_v1_27;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, temp_v0_40, temp_v1_27);
                mem.WriteU32((c.SP + 16U), c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.SP + 16U), c.V0);
            }
            // Fills the fixed fields of the first sprite: tpage 26, cx 992, cy 5, mx and my 0. A0
            // = SP+16 is the record pointer and A1 is the saved first argument. S1 is reused to
            // hold 992, so from here on it no longer points at the SP+136 table; the second sprite
            // writes this value to cx again.
            var temp_v0_41 = c.SP;
            c.A0 = c.SP + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, temp_v0_41);
            c.V0 = 26U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.S1 = 992U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
            mem.WriteU16((c.SP + 28U), (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (c.SP + 28U), c.V0);
            c.V0 = 5U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.A1 = c.S7;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 23, c.A1);
            mem.WriteU16((c.SP + 42U), 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, (c.SP + 42U), 0);
            mem.WriteU16((c.SP + 40U), 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, (c.SP + 40U), 0);
            mem.WriteU16((c.SP + 32U), (ushort)c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(17, (c.SP + 32U), c.S1);
            mem.WriteU16((c.SP + 34U), (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (c.SP + 34U), c.V0);
            // Recomputes the same entry offset, reads byte 0 of the entry and uses it as an index
            // into the 5-byte SP+56 table for u. Example: entry byte 0 = 2 selects SP+58, the byte
            // copied from base+2982. The priority argument A2 is 12.
            c.A2 = mem.ReadU8((c.S0 + 6U));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
            c.V1 = mem.ReadU8((c.S0 + 9U));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            var temp_a2 = c.A2;
            c.V0 = c.A2 << 3;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 6, 3, c.V0, temp_a2);
            var temp_v0_42 = c.V0;
            var temp_a2_1 = c.A2;
            c.V0 = temp_v0_42 + temp_a2_1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 6, c.V0, temp_v0_42, temp_a2_1);
            var temp_v0_43 = c.V0;
            var temp_v1_28 = c.V1;
            c.V0 = temp_v0_43 + temp_v1_28;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, temp_v0_43, temp_v1_28);
            var temp_v0_44 = c.V0;
            c.V0 = c.V0 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, temp_v0_44);
            var temp_a3_3 = c.A3;
            var temp_v0_45 = c.V0;
            c.V0 = temp_a3_3 + temp_v0_45;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 7, 2, c.V0, temp_a3_3, temp_v0_45);
            c.A2 = 12U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.V0 = mem.ReadU8(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            // x is the halfword in the SP+184 slot and y is the SP+188 slot minus 8. Both are read
            // after func_80028638 has returned.
            c.A3 = mem.ReadU16((c.SP + 184U));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(7, (c.SP + 184U), c.A3);
            c.V1 = mem.ReadU16((c.SP + 188U));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (c.SP + 188U), c.V1);
            var temp_v0_46 = c.SP;
            var temp_v0_47 = c.V0;
            c.V0 = temp_v0_46 + temp_v0_47;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 29, 2, c.V0, temp_v0_46, temp_v0_47);
            c.T0 = mem.ReadU8((c.V0 + 56U));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
            // v is 208 and both width and height are 16.
            c.V0 = 208U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            var temp_v1_29 = c.V1;
            c.V1 = c.V1 - 8;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -8, c.V1, temp_v1_29);
            mem.WriteU8((c.SP + 31U), (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.SP + 31U), c.V0);
            c.V0 = 16U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16((c.SP + 20U), (ushort)c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(7, (c.SP + 20U), c.A3);
            mem.WriteU16((c.SP + 22U), (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, (c.SP + 22U), c.V1);
            mem.WriteU16((c.SP + 24U), (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (c.SP + 24U), c.V0);
            mem.WriteU16((c.SP + 26U), (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (c.SP + 26U), c.V0);
            mem.WriteU8((c.SP + 30U), (byte)c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.SP + 30U), c.T0);
            // Submits the first sprite. The record at SP+16 keeps tpage 26 and mx/my 0 afterwards,
            // and the second sprite relies on this because it does not rewrite those fields.
            c.RA = 2148573164;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
            // Increments the record's halfword at +84 and stores it before the test, so the test
            // sees the new value. Only 16 bits are stored, so 65535 becomes 0 in the record, and
            // the test sees 65536, which is even.
            c.V0 = mem.ReadU16((c.S0 + 84U));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (c.S0 + 84U), c.V0);
            var temp_v0_48 = c.V0;
            c.V0 = c.V0 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, temp_v0_48);
            mem.WriteU16((c.S0 + 84U), (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (c.S0 + 84U), c.V0);
            var temp_v0_49 = c.V0;
            c.V0 = c.V0 & 1;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 1, c.V0, temp_v0_49);
            // The second sprite is drawn only when the new counter value is odd, so successive
            // calls alternate. Example: a stored 4 becomes 5 and draws; the next call turns 5 into
            // 6 and skips.
            if (c.V0 != 0U) {
                c.A2 = c.S6;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 22, c.A2);
                // Second func_80028638 call with the record's words at +156 and +160 and the same
                // slot addresses. The second sprite's position is read from the slots after this
                // call returns.
                c.A0 = mem.ReadU32((c.S0 + 156U));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (c.S0 + 156U), c.A0);
                c.A1 = mem.ReadU32((c.S0 + 160U));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, (c.S0 + 160U), c.A1);
                c.A3 = c.S5;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 21, c.A3);
                c.RA = 2148573208;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80028638(c, m);
                // The second sprite's attribute is (byte[+6] << 23) | 64, so byte[+6] = 1 gives
                // 8388672 and 0 gives 64. A byte read from the fixed address 2147876864 − 28093
                // then chooses between two sets of tables: nonzero uses SP+168 and SP+144, zero
                // uses SP+128 and SP+104.
                c.V1 = 2147876864;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V0 = mem.ReadU8((c.S0 + 6U));
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                c.V1 = mem.ReadU8((c.V1 - 28093U));
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                var temp_v0_50 = c.V0;
                c.V0 = c.V0 << 23;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 23, c.V0, temp_v0_50);
                var temp_v0_51 = c.V0;
                c.V0 = c.V0 | 64;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 64, c.V0, temp_v0_51);
                if (c.V1 != 0U) {
                    mem.WriteU32((c.SP + 16U), c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.SP + 16U), c.V0);
                    // Nonzero flag: S2 becomes the signed byte at SP+168 + 7 × byte[+6] +
                    // word[+136], with 7·a computed as (a<<3) − a. Example: byte[+6] = 1 and
                    // word[+136] = 3 read SP+178, the byte copied from base+3066; a stored 0xFE
                    // would give an offset of −2.
                    c.A0 = mem.ReadU8((c.S0 + 6U));
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                    c.V0 = mem.ReadU32((c.S0 + 136U));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.S0 + 136U), c.V0);
                    var temp_a0_20 = c.A0;
                    c.V1 = c.A0 << 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 3, c.V1, temp_a0_20);
                    var temp_v1_37 = c.V1;
                    var temp_a0_21 = c.A0;
                    c.V1 = temp_v1_37 - temp_a0_21;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 4, c.V1, temp_v1_37, temp_a0_21);
                    var temp_v0_61 = c.V0;
                    var temp_v1_38 = c.V1;
                    c.V0 = temp_v0_61 + temp_v1_38;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, temp_v0_61, temp_v1_38);
                    var temp_fp_6 = c.FP;
                    var temp_v0_62 = c.V0;
                    c.V0 = temp_fp_6 + temp_v0_62;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 30, 2, c.V0, temp_fp_6, temp_v0_62);
                    c.S2 = (uint)(sbyte)mem.ReadU8(c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(18);
                    c.V0 = 1U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // cy becomes 1 for this sprite, and cx is written again with 992 from S1.
                    mem.WriteU16((c.SP + 32U), (ushort)c.S1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(17, (c.SP + 32U), c.S1);
                    mem.WriteU16((c.SP + 34U), (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (c.SP + 34U), c.V0);
                    // Entries of the SP+144 table are 3 bytes, so the offset is word[+136] × 3,
                    // computed as (v1<<1)+v1. Byte 0 becomes u, byte 1 v and byte 2 the width.
                    // Example: word[+136] = 3 uses SP+153..155. The word is reread from the record
                    // before each byte is fetched.
                    c.V1 = mem.ReadU32((c.S0 + 136U));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (c.S0 + 136U), c.V1);
                    var temp_v1_39 = c.V1;
                    c.V0 = c.V1 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, temp_v1_39);
                    var temp_v0_63 = c.V0;
                    var temp_v1_40 = c.V1;
                    c.V0 = temp_v0_63 + temp_v1_40;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, temp_v0_63, temp_v1_40);
                    var temp_s3_6 = c.S3;
                    var temp_v0_64 = c.V0;
                    c.V0 = temp_s3_6 + temp_v0_64;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 19, 2, c.V0, temp_s3_6, temp_v0_64);
                    c.V0 = mem.ReadU8(c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    c.A1 = c.S7;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 23, c.A1);
                    mem.WriteU8((c.SP + 30U), (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.SP + 30U), c.V0);
                    c.V1 = mem.ReadU32((c.S0 + 136U));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (c.S0 + 136U), c.V1);
                    var temp_v0_65 = c.SP;
                    c.A0 = c.SP + 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, temp_v0_65);
                    var temp_v1_41 = c.V1;
                    c.V0 = c.V1 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, temp_v1_41);
                    var temp_v0_66 = c.V0;
                    var temp_v1_42 = c.V1;
                    c.V0 = temp_v0_66 + temp_v1_42;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, temp_v0_66, temp_v1_42);
                    var temp_s3_7 = c.S3;
                    var temp_v0_67 = c.V0;
                    c.V0 = temp_s3_7 + temp_v0_67;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 19, 2, c.V0, temp_s3_7, temp_v0_67);
                    c.A2 = mem.ReadU8((c.V0 + 1U));
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
                    // x is the SP+184 slot plus the signed offset in S2, and y is the SP+188 slot
                    // minus 15.
                    c.V0 = mem.ReadU16((c.SP + 184U));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (c.SP + 184U), c.V0);
                    c.V1 = mem.ReadU16((c.SP + 188U));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (c.SP + 188U), c.V1);
                    var temp_v0_68 = c.V0;
                    var temp_s2_1 = c.S2;
                    c.V0 = temp_v0_68 + temp_s2_1;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 18, c.V0, temp_v0_68, temp_s2_1);
                    var temp_v1_43 = c.V1;
                    c.V1 = c.V1 - 15;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -15, c.V1, temp_v1_43);
                    mem.WriteU16((c.SP + 20U), (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (c.SP + 20U), c.V0);
                    mem.WriteU16((c.SP + 22U), (ushort)c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, (c.SP + 22U), c.V1);
                    mem.WriteU8((c.SP + 31U), (byte)c.A2);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.SP + 31U), c.A2);
                    c.V1 = mem.ReadU32((c.S0 + 136U));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (c.S0 + 136U), c.V1);
                    // Priority 13 for the second sprite, against 12 for the first. The height on
                    // this path is 96.
                    c.A2 = 13U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    var temp_v1_44 = c.V1;
                    c.V0 = c.V1 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, temp_v1_44);
                    var temp_v0_69 = c.V0;
                    var temp_v1_45 = c.V1;
                    c.V0 = temp_v0_69 + temp_v1_45;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, temp_v0_69, temp_v1_45);
                    var temp_s3_8 = c.S3;
                    var temp_v0_70 = c.V0;
                    c.V0 = temp_s3_8 + temp_v0_70;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 19, 2, c.V0, temp_s3_8, temp_v0_70);
                    c.V1 = mem.ReadU8((c.V0 + 2U));
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    c.V0 = 96U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                } else {
                    mem.WriteU32((c.SP + 16U), c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.SP + 16U), c.V0);
                    // Zero flag: S2 is replaced only when byte[+6] is exactly 1, by the signed
                    // byte at SP+128 + word[+136], reached through the pointer saved at SP+192.
                    // Otherwise S2 keeps the 0 set during the table copy. V1 = 1 also serves as
                    // cy.
                    c.V0 = mem.ReadU8((c.S0 + 6U));
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    c.V1 = 1U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                    if (c.V0 == c.V1) {
                        c.V0 = mem.ReadU32((c.S0 + 136U));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.S0 + 136U), c.V0);
                        c.T2 = mem.ReadU32((c.SP + 192U));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(10, (c.SP + 192U), c.T2);
                        var temp_t2_4 = c.T2;
                        var temp_v0_52 = c.V0;
                        c.V0 = temp_t2_4 + temp_v0_52;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 10, 2, c.V0, temp_t2_4, temp_v0_52);
                        c.S2 = (uint)(sbyte)mem.ReadU8(c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(18);
                    }
                    mem.WriteU16((c.SP + 32U), (ushort)c.S1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(17, (c.SP + 32U), c.S1);
                    mem.WriteU16((c.SP + 34U), (ushort)c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, (c.SP + 34U), c.V1);
                    // Same 3-byte entry lookup as the other path, but in the SP+104 table: u, v
                    // and width are taken from offset word[+136] × 3. Example: word[+136] = 2
                    // reads SP+110..112. On this path y is the slot minus 8 rather than minus 15,
                    // and x again adds S2.
                    c.V1 = mem.ReadU32((c.S0 + 136U));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (c.S0 + 136U), c.V1);
                    var temp_v1_30 = c.V1;
                    c.V0 = c.V1 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, temp_v1_30);
                    var temp_v0_53 = c.V0;
                    var temp_v1_31 = c.V1;
                    c.V0 = temp_v0_53 + temp_v1_31;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, temp_v0_53, temp_v1_31);
                    var temp_s4_1 = c.S4;
                    var temp_v0_54 = c.V0;
                    c.V0 = temp_s4_1 + temp_v0_54;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 20, 2, c.V0, temp_s4_1, temp_v0_54);
                    c.V0 = mem.ReadU8(c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    var temp_v0_55 = c.SP;
                    c.A0 = c.SP + 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, temp_v0_55);
                    mem.WriteU8((c.SP + 30U), (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.SP + 30U), c.V0);
                    c.V1 = mem.ReadU32((c.S0 + 136U));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (c.S0 + 136U), c.V1);
                    c.A1 = c.S7;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 23, c.A1);
                    var temp_v1_32 = c.V1;
                    c.V0 = c.V1 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, temp_v1_32);
                    var temp_v0_56 = c.V0;
                    var temp_v1_33 = c.V1;
                    c.V0 = temp_v0_56 + temp_v1_33;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, temp_v0_56, temp_v1_33);
                    var temp_s4_2 = c.S4;
                    var temp_v0_57 = c.V0;
                    c.V0 = temp_s4_2 + temp_v0_57;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 20, 2, c.V0, temp_s4_2, temp_v0_57);
                    c.A2 = mem.ReadU8((c.V0 + 1U));
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
                    c.V0 = mem.ReadU16((c.SP + 184U));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (c.SP + 184U), c.V0);
                    c.V1 = mem.ReadU16((c.SP + 188U));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (c.SP + 188U), c.V1);
                    var temp_v0_58 = c.V0;
                    var temp_s2 = c.S2;
                    c.V0 = temp_v0_58 + temp_s2;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 18, c.V0, temp_v0_58, temp_s2);
                    var temp_v1_34 = c.V1;
                    c.V1 = c.V1 - 8;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -8, c.V1, temp_v1_34);
                    mem.WriteU16((c.SP + 20U), (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (c.SP + 20U), c.V0);
                    mem.WriteU16((c.SP + 22U), (ushort)c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, (c.SP + 22U), c.V1);
                    mem.WriteU8((c.SP + 31U), (byte)c.A2);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.SP + 31U), c.A2);
                    c.V1 = mem.ReadU32((c.S0 + 136U));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (c.S0 + 136U), c.V1);
                    c.A2 = 13U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    var temp_v1_35 = c.V1;
                    c.V0 = c.V1 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, temp_v1_35);
                    var temp_v0_59 = c.V0;
                    var temp_v1_36 = c.V1;
                    c.V0 = temp_v0_59 + temp_v1_36;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, temp_v0_59, temp_v1_36);
                    var temp_s4_3 = c.S4;
                    var temp_v0_60 = c.V0;
                    c.V0 = temp_s4_3 + temp_v0_60;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 20, 2, c.V0, temp_s4_3, temp_v0_60);
                    c.V1 = mem.ReadU8((c.V0 + 2U));
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    // Height 88 on this path; the shared code below stores V0 as the height and V1
                    // as the width.
                    c.V0 = 88U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                // Both second-sprite paths meet here. h = V0 (96 or 88) and w = V1 (byte 2 of the
                // chosen entry), then the sprite is submitted with A0 = SP+16, A1 = the first
                // argument and A2 = 13.
                mem.WriteU16((c.SP + 26U), (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (c.SP + 26U), c.V0);
                mem.WriteU16((c.SP + 24U), (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, (c.SP + 24U), c.V1);
                c.RA = 2148573564;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
            } else {
                // Even counter: there is no second func_80028638 call and no second sprite. A2 is
                // set to the SP+184 slot address before the epilogue.
                c.A2 = c.S6;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 22, c.A2);
            }
        } else {
            // Word[+116] == 2: one sprite with attribute 64, tpage 26, cx 992, cy 4, mx/my 0,
            // width and height 8 and priority 12. This path reads no flag bits, leaves the counter
            // unchanged and makes no second call. S1 still points at the SP+136 table here.
            var temp_v0_21 = c.SP;
            c.FP = c.SP + 168;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(30, 29, 168, c.FP, temp_v0_21);
            c.V0 = 64U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU32((c.SP + 16U), c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.SP + 16U), c.V0);
            c.V0 = 26U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16((c.SP + 28U), (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (c.SP + 28U), c.V0);
            c.V0 = 992U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16((c.SP + 32U), (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (c.SP + 32U), c.V0);
            c.V0 = 4U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16((c.SP + 42U), 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, (c.SP + 42U), 0);
            mem.WriteU16((c.SP + 40U), 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, (c.SP + 40U), 0);
            mem.WriteU16((c.SP + 34U), (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (c.SP + 34U), c.V0);
            // u and v come from the 2-byte entry at SP+136 + 2 × byte[+9]. Example: byte[+9] = 3
            // reads SP+142 and SP+143, copied from base+3030 and base+3031. The read stays inside
            // the 8 copied bytes only for byte[+9] from 0 to 3.
            c.V0 = mem.ReadU8((c.S0 + 9U));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            var temp_v0_22 = c.SP;
            c.A0 = c.SP + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, temp_v0_22);
            var temp_v0_23 = c.V0;
            c.V0 = c.V0 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, temp_v0_23);
            var temp_s1_1 = c.S1;
            var temp_v0_24 = c.V0;
            c.V0 = temp_s1_1 + temp_v0_24;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 17, 2, c.V0, temp_s1_1, temp_v0_24);
            c.V0 = mem.ReadU8(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            c.A1 = c.S7;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 23, c.A1);
            mem.WriteU8((c.SP + 30U), (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.SP + 30U), c.V0);
            c.V0 = mem.ReadU8((c.S0 + 9U));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            // x is the SP+184 slot unchanged and y is the SP+188 slot minus 8.
            c.V1 = mem.ReadU16((c.SP + 184U));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (c.SP + 184U), c.V1);
            var temp_v0_25 = c.V0;
            c.V0 = c.V0 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, temp_v0_25);
            var temp_s1_2 = c.S1;
            var temp_v0_26 = c.V0;
            c.V0 = temp_s1_2 + temp_v0_26;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 17, 2, c.V0, temp_s1_2, temp_v0_26);
            c.A3 = mem.ReadU8((c.V0 + 1U));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
            c.V0 = mem.ReadU16((c.SP + 188U));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (c.SP + 188U), c.V0);
            c.A2 = 12U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            mem.WriteU16((c.SP + 20U), (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, (c.SP + 20U), c.V1);
            var temp_v0_27 = c.V0;
            c.V0 = c.V0 - 8;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -8, c.V0, temp_v0_27);
            mem.WriteU16((c.SP + 22U), (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (c.SP + 22U), c.V0);
            c.V0 = 8U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16((c.SP + 24U), (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (c.SP + 24U), c.V0);
            mem.WriteU16((c.SP + 26U), (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (c.SP + 26U), c.V0);
            mem.WriteU8((c.SP + 31U), (byte)c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.SP + 31U), c.A3);
            c.RA = 2148573564;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
        }
        // Restores RA, FP and S7 through S0 from the slots written at entry, then releases the
        // 240-byte frame. The RA restored here is the caller's, because RA was overwritten before
        // each inner call.
        c.RA = mem.ReadU32((c.SP + 236U));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (c.SP + 236U), c.RA);
        c.FP = mem.ReadU32((c.SP + 232U));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(30, (c.SP + 232U), c.FP);
        c.S7 = mem.ReadU32((c.SP + 228U));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(23, (c.SP + 228U), c.S7);
        c.S6 = mem.ReadU32((c.SP + 224U));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, (c.SP + 224U), c.S6);
        c.S5 = mem.ReadU32((c.SP + 220U));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, (c.SP + 220U), c.S5);
        c.S4 = mem.ReadU32((c.SP + 216U));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, (c.SP + 216U), c.S4);
        c.S3 = mem.ReadU32((c.SP + 212U));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, (c.SP + 212U), c.S3);
        c.S2 = mem.ReadU32((c.SP + 208U));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, (c.SP + 208U), c.S2);
        c.S1 = mem.ReadU32((c.SP + 204U));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, (c.SP + 204U), c.S1);
        c.S0 = mem.ReadU32((c.SP + 200U));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (c.SP + 200U), c.S0);
        var temp_v0_71 = c.SP;
        c.SP = c.SP + 240;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 240, c.SP, temp_v0_71);
    }

    }
}
