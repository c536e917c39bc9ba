/*
 * Fills a sprite record kept on the stack at SP+16 and passes it to GsSortFastSprite or
 * GsSortFlipSprite, once for each sprite. The work runs on the emulated registers in CpuContext
 * and on the memory in PSMemory. Three passes always run: two rows of four sprites placed by a
 * halfword table at SP+56, then seven sprites read from 28-byte records at a fixed base. Two
 * optional passes follow, picked by the byte at offset 8 of the structure whose pointer is at
 * SP+308. One draws a range of the same 28-byte records chosen through two lookup tables; the
 * other draws a pair of sprites chosen from a 160-byte table by a global counter. Each register
 * step is followed by a PgxpCpu call that repeats it for tracking, made only while
 * Pgxp.CpuTracking is set.
 */
using Recompiled;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage8 {
        /// <summary>
        /// Besides the context and memory, the inputs are V1, the halfwords at SP+248 and SP+252
        /// (the base x and y that every pass adds to), the word at SP+304 and the pointer at
        /// SP+308. SP must already be lowered by 304 bytes on entry, with RA, FP and S7..S0 stored
        /// at SP+300 down to SP+264, because the end reloads them from there and adds 304 to SP.
        /// Nothing is returned; V0, V1, A0..A3 and T0..T5 are overwritten along the way.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] public static void func_80102EA4_stage8(CpuContext c, IMemory m)
        {
            // m must be a PSMemory; any other IMemory makes this cast throw InvalidCastException.
            // The unaligned ReadWordLeft/ReadWordRight calls further down come from this type.
            var mem = (PSMemory)m;
            // Derives the byte stored at SP+31 for the first row as (((V1 + 3) << 2) & 48) + 64.
            // Only bits 2 and 3 of V1 + 3 survive the mask, so the result is always 64, 80, 96 or
            // 112. Worked values: V1 = 0 gives 3, 12, 12 & 48 = 0, so 64; V1 = 1 gives 4, 16, 16,
            // so 80.
            uint old1 = c.V1;
            c.V1 = c.V1 + 3;
            // PgxpCpu calls name MIPS registers by number (2 is V0, 3 is V1, 29 is SP, 31 is RA)
            // and pass the new value and the old source values, so the tracker can follow the same
            // step.
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 3, c.V1, old1); };
            uint old2 = c.V1;
            c.V0 = c.V1 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 2, c.V0, old2); };
            uint old3 = c.V0;
            c.V0 = c.V0 & 48;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)48, c.V0, old3); };
            uint old4 = c.V0;
            c.V0 = c.V0 + 64;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 64, c.V0, old4); };
            // SP+31 is byte 15 of the record at SP+16. Only the first row is drawn with this
            // derived value, because the setup for the second row writes 208 over it.
            mem.WriteU8(c.SP + 31, (byte)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 31, c.V0); }
            // Setup for the first row. S3 counts the sprites drawn, S1 holds the constant 16 for
            // the halfwords at SP+24 and SP+26, S0 walks the halfword table at SP+56 and A0 points
            // at the record.
            c.S3 = 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 0, c.S3); };
            c.S1 = 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(17, c.S1); };
            uint old5 = c.SP;
            c.S0 = c.SP + 56;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 29, 56, c.S0, old5); };
            uint old6 = c.SP;
            c.A0 = c.SP + 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 16, c.A0, old6); };
            // S3 is increased before the test against 4, so the passes see S3 = 1, 2, 3 and 4 and
            // the loop leaves after the fourth call. The table entries read are at SP+56, SP+60,
            // SP+64 and SP+68, one halfword in each 4-byte slot.
            while (true) {
                // Gives pending interrupts a chance to run at the top of every pass; each loop in
                // this method does the same.
                Interrupts.Poll(c, m);
                // A2 = 14 is the third argument of the sort call. The same value is set before
                // every sort call in this method.
                c.A2 = 14;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); };
                // ReadU16 does not sign-extend, but only the low 16 bits of the later sum are
                // stored, so SP+20 gets the same value a signed load would give.
                c.V0 = mem.ReadU16(c.S0);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0, c.V0); };
                uint old7 = c.S0;
                c.S0 = c.S0 + 4;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, 4, c.S0, old7); };
                // SP+304 lies just above this frame, as the epilogue adds 304 to SP. Its word is
                // reloaded into A1 before every sort call because A1 is not kept across calls.
                c.A1 = mem.ReadU32(c.SP + 304);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.SP + 304, c.A1); };
                c.V1 = mem.ReadU16(c.SP + 248);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.SP + 248, c.V1); };
                uint old8 = c.S3;
                c.S3 = c.S3 + 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(19, 19, 1, c.S3, old8); };
                // The halfwords at SP+24 and SP+26 are both 16 for every sprite in both rows.
                mem.WriteU16(c.SP + 24, (ushort)c.S1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(17, c.SP + 24, c.S1); }
                mem.WriteU16(c.SP + 26, (ushort)c.S1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(17, c.SP + 26, c.S1); }
                // x is base x + table entry + 1. For example, base x 100 and entry 32 give 133 at
                // SP+20.
                uint lhs1 = c.V1;
                uint rhs1 = c.V0;
                c.V1 = lhs1 + rhs1;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, lhs1, rhs1); };
                c.V0 = mem.ReadU16(c.SP + 252);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.SP + 252, c.V0); };
                uint old9 = c.V1;
                c.V1 = c.V1 + 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 1, c.V1, old9); };
                mem.WriteU16(c.SP + 20, (ushort)c.V1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.SP + 20, c.V1); }
                uint old10 = c.V0;
                // y is base y - 36, so all four sprites in this row share one y. For example, base
                // y 200 gives 164 at SP+22.
                c.V0 = c.V0 - 36;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -36, c.V0, old10); };
                mem.WriteU16(c.SP + 22, (ushort)c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 22, c.V0); }
                // RA is set to a fixed value before the call, as a jump-and-link leaves it in
                // register 31. The value this method returns with is reloaded from SP+300 at the
                // end.
                c.RA = 2148544260;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); };
                CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                uint old11 = c.S3;
                // Signed test S3 < 4. A zero result means the fourth sprite has just been drawn.
                c.V0 = ((int)c.S3 < (int)4) ? 1U : 0U;
                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 19, 4, c.V0, old11); };
                if (c.V0 == 0)
                    break;
                uint old12 = c.SP;
                // A0 is not preserved across calls under the MIPS calling convention, so it is
                // pointed at the record again before the next pass.
                c.A0 = c.SP + 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 16, c.A0, old12); };
            }
            uint old13 = c.SP;
            // Setup for the second row. The counter, the constant 16 and the table pointer are
            // reset to the same start as the first row. The record also gets 48 at SP+32, 483 at
            // SP+34 and 176 at SP+30, and 208 replaces the derived byte at SP+31.
            c.A0 = c.SP + 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 16, c.A0, old13); };
            c.S3 = 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 0, c.S3); };
            c.S1 = 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(17, c.S1); };
            uint old14 = c.SP;
            c.S0 = c.SP + 56;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 29, 56, c.S0, old14); };
            c.V0 = 48;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); };
            mem.WriteU16(c.SP + 32, (ushort)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 32, c.V0); }
            c.V0 = 483;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); };
            mem.WriteU16(c.SP + 34, (ushort)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 34, c.V0); }
            c.V0 = 176;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); };
            mem.WriteU8(c.SP + 30, (byte)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 30, c.V0); }
            c.V0 = 208;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); };
            mem.WriteU8(c.SP + 31, (byte)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 31, c.V0); }
            // Runs four times, with the same count rule as the first row (S3 = 1..4, leaving when
            // S3 < 4 fails).
            while (true) {
                Interrupts.Poll(c, m);
                c.A2 = 14;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); };
                // Here the table entry is read into A3, but it is only used in the x sum below.
                c.A3 = mem.ReadU16(c.S0);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(7, c.S0, c.A3); };
                uint old15 = c.S0;
                c.S0 = c.S0 + 4;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, 4, c.S0, old15); };
                c.A1 = mem.ReadU32(c.SP + 304);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.SP + 304, c.A1); };
                c.V0 = mem.ReadU16(c.SP + 248);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.SP + 248, c.V0); };
                c.V1 = mem.ReadU16(c.SP + 252);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.SP + 252, c.V1); };
                uint old16 = c.S3;
                c.S3 = c.S3 + 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(19, 19, 1, c.S3, old16); };
                mem.WriteU16(c.SP + 24, (ushort)c.S1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(17, c.SP + 24, c.S1); }
                mem.WriteU16(c.SP + 26, (ushort)c.S1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(17, c.SP + 26, c.S1); }
                // x is base x + entry, without the +1 of the first row, and y is base y - 24. With
                // base y 200 this row sits at 176, which is 12 more than the first row's 164.
                uint lhs2 = c.V0;
                uint rhs2 = c.A3;
                c.V0 = lhs2 + rhs2;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 7, c.V0, lhs2, rhs2); };
                uint old17 = c.V1;
                c.V1 = c.V1 - 24;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, -24, c.V1, old17); };
                mem.WriteU16(c.SP + 20, (ushort)c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 20, c.V0); }
                mem.WriteU16(c.SP + 22, (ushort)c.V1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.SP + 22, c.V1); }
                c.RA = 2148544372;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); };
                CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                uint old18 = c.S3;
                // Signed test S3 < 4. A zero result means the fourth sprite of this row has just
                // been drawn.
                c.V0 = ((int)c.S3 < (int)4) ? 1U : 0U;
                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 19, 4, c.V0, old18); };
                if (c.V0 == 0)
                    break;
                uint old19 = c.SP;
                c.A0 = c.SP + 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 16, c.A0, old19); };
            }
            uint old20 = c.SP;
            // Setup for the record pass. Six registers hold the field offsets 16, 12, 24, 20, 8
            // and 4 of a 28-byte record, and S0 stays fixed at the table base. S1 walks the word
            // at offset 0 of each record. Each offset register grows by 28 per pass, so base +
            // offset always lands on the same field of the next record.
            c.A0 = c.SP + 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 16, c.A0, old20); };
            c.S3 = 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 0, c.S3); };
            c.FP = 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(30, c.FP); };
            c.S7 = 12;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(23, c.S7); };
            c.S6 = 24;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(22, c.S6); };
            c.S5 = 20;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(21, c.S5); };
            c.S4 = 8;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(20, c.S4); };
            c.S2 = 4;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(18, c.S2); };
            // S0 is 2148663296 - 30776, which this method uses only as the base of the 28-byte
            // record table; S1 starts at that base as well.
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); };
            uint old21 = c.V0;
            c.S0 = c.V0 - 30776;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 2, -30776, c.S0, old21); };
            c.S1 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 16, c.S1); };
            // Seven passes: S3 becomes 1..7 and the loop leaves when S3 < 7 fails, so records 0
            // through 6 are drawn.
            while (true) {
                Interrupts.Poll(c, m);
                c.A2 = 14;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); };
                uint lhs3 = c.FP;
                uint rhs3 = c.S0;
                // Field addresses for this record: T1 is offset 16, T0 is offset 12, A3 is offset
                // 24 and V1 is offset 20. They are taken before the offset registers move on to
                // the next record.
                c.T1 = lhs3 + rhs3;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(9, 30, 16, c.T1, lhs3, rhs3); };
                uint old22 = c.FP;
                c.FP = c.FP + 28;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(30, 30, 28, c.FP, old22); };
                uint lhs4 = c.S7;
                uint rhs4 = c.S0;
                c.T0 = lhs4 + rhs4;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(8, 23, 16, c.T0, lhs4, rhs4); };
                uint old23 = c.S7;
                c.S7 = c.S7 + 28;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(23, 23, 28, c.S7, old23); };
                uint lhs5 = c.S6;
                uint rhs5 = c.S0;
                c.A3 = lhs5 + rhs5;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(7, 22, 16, c.A3, lhs5, rhs5); };
                uint old24 = c.S6;
                c.S6 = c.S6 + 28;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(22, 22, 28, c.S6, old24); };
                // The record's first word, with the bit of value 64 set, becomes the whole 32-bit
                // word at SP+16.
                c.V0 = mem.ReadU32(c.S1);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1, c.V0); };
                uint lhs6 = c.S5;
                uint rhs6 = c.S0;
                c.V1 = lhs6 + rhs6;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 21, 16, c.V1, lhs6, rhs6); };
                uint old25 = c.V0;
                c.V0 = c.V0 | 64;
                if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, (ushort)64, c.V0, old25); };
                mem.WriteU32(c.SP + 16, (uint)c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 16, c.V0); }
                uint lhs7 = c.S2;
                uint rhs7 = c.S0;
                c.V0 = lhs7 + rhs7;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 18, 16, c.V0, lhs7, rhs7); };
                // The byte at record offset 4 goes to SP+30, and the byte at offset 8 goes to
                // SP+31.
                c.V0 = mem.ReadU8(c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); };
                uint old26 = c.S5;
                c.S5 = c.S5 + 28;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(21, 21, 28, c.S5, old26); };
                mem.WriteU8(c.SP + 30, (byte)c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 30, c.V0); }
                uint lhs8 = c.S4;
                uint rhs8 = c.S0;
                c.V0 = lhs8 + rhs8;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 20, 16, c.V0, lhs8, rhs8); };
                c.V0 = mem.ReadU8(c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); };
                uint old27 = c.S1;
                c.S1 = c.S1 + 28;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, 28, c.S1, old27); };
                mem.WriteU8(c.SP + 31, (byte)c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 31, c.V0); }
                // x is base x + the halfword at record offset 20, and y is base y + the halfword
                // at offset 24. For example, base 100 and offset 8 give 108.
                c.V0 = mem.ReadU16(c.SP + 248);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.SP + 248, c.V0); };
                uint address1 = c.V1;
                c.V1 = mem.ReadU16(address1);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, address1, c.V1); };
                uint old28 = c.S3;
                c.S3 = c.S3 + 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(19, 19, 1, c.S3, old28); };
                uint lhs9 = c.V0;
                uint rhs9 = c.V1;
                c.V0 = lhs9 + rhs9;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, lhs9, rhs9); };
                mem.WriteU16(c.SP + 20, (ushort)c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 20, c.V0); }
                c.V0 = mem.ReadU16(c.SP + 252);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.SP + 252, c.V0); };
                c.V1 = mem.ReadU16(c.A3);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.A3, c.V1); };
                c.A1 = mem.ReadU32(c.SP + 304);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.SP + 304, c.A1); };
                uint lhs10 = c.V0;
                uint rhs10 = c.V1;
                c.V0 = lhs10 + rhs10;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, lhs10, rhs10); };
                mem.WriteU16(c.SP + 22, (ushort)c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 22, c.V0); }
                // The halfwords at record offsets 12 and 16 fill SP+24 and SP+26. These are the
                // two fields held at 16 in both rows.
                c.V0 = mem.ReadU16(c.T0);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.T0, c.V0); };
                uint old29 = c.S2;
                c.S2 = c.S2 + 28;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, 28, c.S2, old29); };
                mem.WriteU16(c.SP + 24, (ushort)c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 24, c.V0); }
                c.V0 = mem.ReadU16(c.T1);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.T1, c.V0); };
                uint old30 = c.S4;
                c.S4 = c.S4 + 28;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(20, 20, 28, c.S4, old30); };
                mem.WriteU16(c.SP + 26, (ushort)c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 26, c.V0); }
                c.RA = 2148544568;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); };
                // Records are drawn with GsSortFlipSprite, not GsSortFastSprite.
                CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                uint old31 = c.S3;
                c.V0 = ((int)c.S3 < (int)7) ? 1U : 0U;
                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 19, 7, c.V0, old31); };
                if (c.V0 == 0)
                    break;
                uint old32 = c.SP;
                c.A0 = c.SP + 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 16, c.A0, old32); };
            }
            uint old33 = c.SP;
            c.A0 = c.SP + 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 16, c.A0, old33); };
            // First mode check. T5 is the pointer stored at SP+308, and b is its byte at offset 8.
            // The test (b + 128) & 255 < 6 holds only for b = 128..133. For example, b = 131 gives
            // 259 & 255 = 3, so the branch is taken; b = 5 gives 133, so it is not.
            c.T5 = mem.ReadU32(c.SP + 308);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(13, c.SP + 308, c.T5); };
            c.V0 = mem.ReadU8(c.T5 + 8);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); };
            uint old34 = c.V0;
            c.V0 = c.V0 + 128;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 128, c.V0, old34); };
            uint old35 = c.V0;
            c.V0 = c.V0 & 255;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)255, c.V0, old35); };
            uint old36 = c.V0;
            c.V0 = (c.V0 < 6) ? 1U : 0U;
            if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 2, (ushort)6, c.V0, old36); };
            // On this path T5 still holds the pointer from SP+308, which the second mode check
            // below reads again.
            if (c.V0 == 0) {
                c.V0 = 2148532224;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); };
            } else {
                c.V0 = 2148532224;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); };
                uint old37 = c.V0;
                // Copies six bytes from the fixed base + 356 into SP+72..SP+77. The
                // ReadWordLeft/ReadWordRight pair reads four bytes at any alignment,
                // WriteWordLeft/WriteWordRight store them the same way, and two single-byte moves
                // finish the six. Sign-extending those two bytes has no effect, since only the low
                // byte is written.
                c.T5 = c.V0 + 356;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(13, 2, 356, c.T5, old37); };
                c.T2 = mem.ReadWordLeft(c.T2, c.T5 + 3);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(10); };
                c.T2 = mem.ReadWordRight(c.T2, c.T5);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(10); };
                c.T3 = (uint)(sbyte)mem.ReadU8(c.T5 + 4);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(11); };
                c.T4 = (uint)(sbyte)mem.ReadU8(c.T5 + 5);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(12); };
                mem.WriteWordLeft(c.SP + 75, c.T2);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 75, c.T2); }
                mem.WriteWordRight(c.SP + 72, c.T2);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 72, c.T2); }
                mem.WriteU8(c.SP + 76, (byte)c.T3);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 76, c.T3); }
                mem.WriteU8(c.SP + 77, (byte)c.T4);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 77, c.T4); }
                c.V0 = 2148532224;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); };
                uint old38 = c.V0;
                // A second six-byte table, from base + 364, is copied the same way into
                // SP+80..SP+85. Together the two tables give a start record (SP+72 + i) and an end
                // record (SP+80 + i) for each index i = 0..5.
                c.T5 = c.V0 + 364;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(13, 2, 364, c.T5, old38); };
                c.T2 = mem.ReadWordLeft(c.T2, c.T5 + 3);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(10); };
                c.T2 = mem.ReadWordRight(c.T2, c.T5);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(10); };
                c.T3 = (uint)(sbyte)mem.ReadU8(c.T5 + 4);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(11); };
                c.T4 = (uint)(sbyte)mem.ReadU8(c.T5 + 5);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(12); };
                mem.WriteWordLeft(c.SP + 83, c.T2);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 83, c.T2); }
                mem.WriteWordRight(c.SP + 80, c.T2);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 80, c.T2); }
                mem.WriteU8(c.SP + 84, (byte)c.T3);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 84, c.T3); }
                mem.WriteU8(c.SP + 85, (byte)c.T4);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 85, c.T4); }
                c.T2 = mem.ReadU32(c.SP + 308);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(10, c.SP + 308, c.T2); };
                uint old39 = c.SP;
                c.A2 = c.SP + 248;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 29, 248, c.A2, old39); };
                // Arguments for func_80028638: A0 and A1 are the words at offsets 88 and 92 of the
                // SP+308 structure. A2 and A3 are the addresses of the base x and y slots at
                // SP+248 and SP+252, which every drawing pass reads.
                c.A0 = mem.ReadU32(c.T2 + 88);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.T2 + 88, c.A0); };
                c.V0 = mem.ReadU8(c.T2 + 8);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); };
                c.A1 = mem.ReadU32(c.T2 + 92);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.T2 + 92, c.A1); };
                uint old40 = c.V0;
                // The index is the low four bits of b. For b = 128..133 that is 0..5, so it stays
                // inside the six-byte tables. For example, b = 131 gives index 3, so the start
                // comes from SP+75 and the end from SP+83.
                c.V0 = c.V0 & 15;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)15, c.V0, old40); };
                uint lhs11 = c.SP;
                uint rhs11 = c.V0;
                c.V1 = lhs11 + rhs11;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 29, 2, c.V1, lhs11, rhs11); };
                c.V0 = c.V1;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 3, c.V0); };
                c.S0 = mem.ReadU8(c.V1 + 72);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(16); };
                c.V0 = mem.ReadU8(c.V0 + 80);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); };
                uint old41 = c.SP;
                c.A3 = c.SP + 252;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 29, 252, c.A3, old41); };
                // The end index is saved to SP+256 because V and T registers do not survive the
                // call. The start index stays in S0, a register the callee must preserve.
                mem.WriteU32(c.SP + 256, (uint)c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 256, c.V0); }
                c.RA = 2148544744;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); };
                CastlevaniaChronicles_main.func_80028638(c, m);
                c.T3 = mem.ReadU32(c.SP + 256);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(11, c.SP + 256, c.T3); };
                // Signed test start < end. When start is not below end (for example 4 and 4), no
                // record is drawn and the path goes straight to the reload of T5.
                c.S3 = c.S0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 16, c.S3); };
                uint lhs12 = c.S3;
                uint rhs12 = c.T3;
                c.V0 = ((int)lhs12 < (int)rhs12) ? 1U : 0U;
                if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 19, 11, c.V0, lhs12, rhs12); };
                if (c.V0 == 0) {
                    uint old42 = c.S3;
                    c.V0 = c.S3 << 3;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 19, 3, c.V0, old42); };
                } else
                {
                    // Turns start into a byte offset of 28 * start: (start << 3) - start = 7 *
                    // start, then << 2. For example, start 2 gives 16 - 2 = 14, then 56. The six
                    // field registers and S1 then point into record number start of the same table
                    // the fixed record pass used.
                    uint old43 = c.S3;
                    c.V0 = c.S3 << 3;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 19, 3, c.V0, old43); };
                    uint lhs13 = c.V0;
                    uint rhs13 = c.S3;
                    c.V0 = lhs13 - rhs13;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 19, c.V0, lhs13, rhs13); };
                    uint old44 = c.V0;
                    c.V0 = c.V0 << 2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, old44); };
                    uint old45 = c.V0;
                    c.FP = c.V0 + 16;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(30, 2, 16, c.FP, old45); };
                    uint old46 = c.V0;
                    c.S7 = c.V0 + 12;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(23, 2, 12, c.S7, old46); };
                    uint old47 = c.V0;
                    c.S6 = c.V0 + 24;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(22, 2, 24, c.S6, old47); };
                    uint old48 = c.V0;
                    c.S5 = c.V0 + 20;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(21, 2, 20, c.S5, old48); };
                    uint old49 = c.V0;
                    c.S4 = c.V0 + 8;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(20, 2, 8, c.S4, old49); };
                    uint old50 = c.V0;
                    c.S2 = c.V0 + 4;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 2, 4, c.S2, old50); };
                    c.V1 = 2148663296;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); };
                    uint old51 = c.V1;
                    c.S0 = c.V1 - 30776;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 3, -30776, c.S0, old51); };
                    uint lhs14 = c.V0;
                    uint rhs14 = c.S0;
                    c.S1 = lhs14 + rhs14;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(17, 2, 16, c.S1, lhs14, rhs14); };
                    // Draws the same fields as the fixed record pass, but for records start
                    // through end - 1. S3 counts up from start and is compared with the end
                    // reloaded from SP+256 after each call.
                    while (true) {
                        Interrupts.Poll(c, m);
                        uint old52 = c.SP;
                        // A0 is set at the top of every pass here, because the previous pass ended
                        // with a call.
                        c.A0 = c.SP + 16;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 16, c.A0, old52); };
                        c.A2 = 14;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); };
                        uint lhs15 = c.FP;
                        uint rhs15 = c.S0;
                        c.T1 = lhs15 + rhs15;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(9, 30, 16, c.T1, lhs15, rhs15); };
                        uint old53 = c.FP;
                        c.FP = c.FP + 28;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(30, 30, 28, c.FP, old53); };
                        uint lhs16 = c.S7;
                        uint rhs16 = c.S0;
                        c.T0 = lhs16 + rhs16;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(8, 23, 16, c.T0, lhs16, rhs16); };
                        uint old54 = c.S7;
                        c.S7 = c.S7 + 28;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(23, 23, 28, c.S7, old54); };
                        uint lhs17 = c.S6;
                        uint rhs17 = c.S0;
                        c.A3 = lhs17 + rhs17;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(7, 22, 16, c.A3, lhs17, rhs17); };
                        c.V0 = mem.ReadU32(c.S1);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1, c.V0); };
                        uint old55 = c.S6;
                        c.S6 = c.S6 + 28;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(22, 22, 28, c.S6, old55); };
                        uint old56 = c.V0;
                        c.V0 = c.V0 | 64;
                        if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, (ushort)64, c.V0, old56); };
                        mem.WriteU32(c.SP + 16, (uint)c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 16, c.V0); }
                        uint lhs18 = c.S2;
                        uint rhs18 = c.S0;
                        c.V0 = lhs18 + rhs18;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 18, 16, c.V0, lhs18, rhs18); };
                        c.V0 = mem.ReadU8(c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); };
                        uint lhs19 = c.S5;
                        uint rhs19 = c.S0;
                        c.V1 = lhs19 + rhs19;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 21, 16, c.V1, lhs19, rhs19); };
                        mem.WriteU8(c.SP + 30, (byte)c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 30, c.V0); }
                        uint lhs20 = c.S4;
                        uint rhs20 = c.S0;
                        c.V0 = lhs20 + rhs20;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 20, 16, c.V0, lhs20, rhs20); };
                        c.V0 = mem.ReadU8(c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); };
                        uint old57 = c.S5;
                        c.S5 = c.S5 + 28;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(21, 21, 28, c.S5, old57); };
                        mem.WriteU8(c.SP + 31, (byte)c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 31, c.V0); }
                        c.V0 = mem.ReadU16(c.SP + 248);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.SP + 248, c.V0); };
                        uint address2 = c.V1;
                        c.V1 = mem.ReadU16(address2);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, address2, c.V1); };
                        uint old58 = c.S1;
                        c.S1 = c.S1 + 28;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, 28, c.S1, old58); };
                        uint lhs21 = c.V0;
                        uint rhs21 = c.V1;
                        c.V0 = lhs21 + rhs21;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, lhs21, rhs21); };
                        mem.WriteU16(c.SP + 20, (ushort)c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 20, c.V0); }
                        c.V0 = mem.ReadU16(c.SP + 252);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.SP + 252, c.V0); };
                        c.V1 = mem.ReadU16(c.A3);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.A3, c.V1); };
                        c.A1 = mem.ReadU32(c.SP + 304);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.SP + 304, c.A1); };
                        uint lhs22 = c.V0;
                        uint rhs22 = c.V1;
                        c.V0 = lhs22 + rhs22;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, lhs22, rhs22); };
                        mem.WriteU16(c.SP + 22, (ushort)c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 22, c.V0); }
                        c.V0 = mem.ReadU16(c.T0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.T0, c.V0); };
                        uint old59 = c.S3;
                        c.S3 = c.S3 + 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(19, 19, 1, c.S3, old59); };
                        mem.WriteU16(c.SP + 24, (ushort)c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 24, c.V0); }
                        c.V0 = mem.ReadU16(c.T1);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.T1, c.V0); };
                        uint old60 = c.S2;
                        c.S2 = c.S2 + 28;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, 28, c.S2, old60); };
                        mem.WriteU16(c.SP + 26, (ushort)c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 26, c.V0); }
                        c.RA = 2148544952;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); };
                        CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                        c.T4 = mem.ReadU32(c.SP + 256);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(12, c.SP + 256, c.T4); };
                        uint lhs23 = c.S3;
                        uint rhs23 = c.T4;
                        // Signed test S3 < end. A zero result means record end - 1 has just been
                        // drawn.
                        c.V0 = ((int)lhs23 < (int)rhs23) ? 1U : 0U;
                        if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 19, 12, c.V0, lhs23, rhs23); };
                        if (c.V0 == 0)
                            break;
                        // S4 moves on here only when the loop continues; the step just after the
                        // loop covers the pass that leaves, so S4 always ends 28 bytes past the
                        // last record.
                        uint old61 = c.S4;
                        c.S4 = c.S4 + 28;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(20, 20, 28, c.S4, old61); };
                    }
                    uint old62 = c.S4;
                    c.S4 = c.S4 + 28;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(20, 20, 28, c.S4, old62); };
                }
                // T5 is reloaded from SP+308 because this path reused T5 for the table addresses.
                // Both paths therefore reach the check below with T5 pointing at the structure.
                c.T5 = mem.ReadU32(c.SP + 308);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(13, c.SP + 308, c.T5); };
            }
            // Second mode check: the unsigned test b < 134 skips the pair. Only b = 134..255 draws
            // it. The range pass above needs b = 128..133, so at most one of the two optional
            // passes runs.
            c.V0 = mem.ReadU8(c.T5 + 8);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); };
            uint old63 = c.V0;
            c.V0 = (c.V0 < 134) ? 1U : 0U;
            if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 2, (ushort)134, c.V0, old63); };
            if (c.V0 != 0) {
                uint old64 = c.SP;
                c.V1 = c.SP + 88;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 29, 88, c.V1, old64); };
            } else {
                uint old65 = c.SP;
                c.V1 = c.SP + 88;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 29, 88, c.V1, old65); };
                // Copies 160 bytes from the fixed base + 372 to SP+88, as four words per pass. The
                // loop stops when the source pointer reaches base + 532, which takes exactly 10
                // passes.
                c.V0 = 2148532224;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); };
                uint old66 = c.V0;
                c.V0 = c.V0 + 372;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 372, c.V0, old66); };
                uint old67 = c.V0;
                c.A0 = c.V0 + 160;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 2, 160, c.A0, old67); };
                while (true) {
                    Interrupts.Poll(c, m);
                    c.T2 = mem.ReadU32(c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(10, c.V0, c.T2); };
                    c.T3 = mem.ReadU32(c.V0 + 4);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(11, c.V0 + 4, c.T3); };
                    c.T4 = mem.ReadU32(c.V0 + 8);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(12, c.V0 + 8, c.T4); };
                    c.T5 = mem.ReadU32(c.V0 + 12);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(13, c.V0 + 12, c.T5); };
                    mem.WriteU32(c.V1, (uint)c.T2);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(10, c.V1, c.T2); }
                    mem.WriteU32(c.V1 + 4, (uint)c.T3);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(11, c.V1 + 4, c.T3); }
                    mem.WriteU32(c.V1 + 8, (uint)c.T4);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(12, c.V1 + 8, c.T4); }
                    mem.WriteU32(c.V1 + 12, (uint)c.T5);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(13, c.V1 + 12, c.T5); }
                    uint old68 = c.V0;
                    c.V0 = c.V0 + 16;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 16, c.V0, old68); };
                    // The source pointer is compared for equality with the end address. The
                    // destination pointer grows either inside the loop or just after it, in the
                    // same way as S4 above.
                    if (c.V0 == c.A0)
                        break;
                    uint old69 = c.V1;
                    c.V1 = c.V1 + 16;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 16, c.V1, old69); };
                }
                uint old70 = c.V1;
                c.V1 = c.V1 + 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 16, c.V1, old70); };
                // Reads the global word at 2147876864 - 27912 and divides it by 4, rounding toward
                // zero: 3 is added when the word is negative, then an arithmetic shift follows.
                c.V0 = 2147876864;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); };
                uint address3 = c.V0 - 27912;
                c.V0 = mem.ReadU32(address3);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, address3, c.V0); };
                if ((int)c.V0 < 0) {
                    uint old71 = c.V0;
                    c.V0 = c.V0 + 3;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 3, c.V0, old71); };
                }
                uint old72 = c.V0;
                c.V0 = (uint)((int)c.V0 >> 2);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 2, c.V0, old72); };
                uint old73 = c.V0;
                // The low three bits give 0..7, and (v << 2) + v multiplies by 5. S3 becomes the
                // word index of one 5-word group in the copy at SP+88; 8 groups of 20 bytes make
                // the 160 bytes copied. Examples: 22 gives 5, then 5, then S3 = 25; -5 gives -2,
                // then -1, then 7, then S3 = 35.
                c.V0 = c.V0 & 7;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)7, c.V0, old73); };
                uint old74 = c.V0;
                c.V1 = c.V0 << 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 2, 2, c.V1, old74); };
                uint lhs24 = c.V1;
                uint rhs24 = c.V0;
                c.S3 = lhs24 + rhs24;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(19, 3, 2, c.S3, lhs24, rhs24); };
                // Calls func_80028638 with the same four arguments as the range pass, taken from
                // the SP+308 structure and the two base slots.
                c.T2 = mem.ReadU32(c.SP + 308);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(10, c.SP + 308, c.T2); };
                uint old75 = c.SP;
                c.A2 = c.SP + 248;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 29, 248, c.A2, old75); };
                c.A0 = mem.ReadU32(c.T2 + 88);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.T2 + 88, c.A0); };
                c.A1 = mem.ReadU32(c.T2 + 92);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.T2 + 92, c.A1); };
                uint old76 = c.SP;
                c.A3 = c.SP + 252;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 29, 252, c.A3, old76); };
                c.RA = 2148545120;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); };
                CastlevaniaChronicles_main.func_80028638(c, m);
                uint old77 = c.SP;
                c.A0 = c.SP + 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 16, c.A0, old77); };
                // First sprite of the pair. The whole word at SP+16 becomes 64, SP+32 gets 48,
                // SP+34 gets 485 and SP+30 gets 224. The halfwords at SP+24 and SP+26 are set to
                // 16 again.
                c.V0 = 64;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); };
                c.S2 = 48;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(18, c.S2); };
                mem.WriteU32(c.SP + 16, (uint)c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 16, c.V0); }
                c.V0 = 485;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); };
                mem.WriteU16(c.SP + 34, (ushort)c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 34, c.V0); }
                c.V0 = 224;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); };
                mem.WriteU8(c.SP + 30, (byte)c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 30, c.V0); }
                uint old78 = c.S3;
                // Group word 2: its first byte goes to SP+31.
                c.V0 = c.S3 + 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 19, 2, c.V0, old78); };
                uint old79 = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, old79); };
                uint old80 = c.SP;
                c.S0 = c.SP + 88;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 29, 88, c.S0, old80); };
                uint lhs25 = c.S0;
                uint rhs25 = c.V0;
                c.V0 = lhs25 + rhs25;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 16, 2, c.V0, lhs25, rhs25); };
                mem.WriteU16(c.SP + 32, (ushort)c.S2);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(18, c.SP + 32, c.S2); }
                c.V0 = mem.ReadU8(c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); };
                c.V1 = mem.ReadU16(c.SP + 248);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.SP + 248, c.V1); };
                c.A2 = 14;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); };
                mem.WriteU8(c.SP + 31, (byte)c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 31, c.V0); }
                uint old81 = c.S3;
                // Group word 3: its low halfword is added to base x for SP+20.
                c.V0 = c.S3 + 3;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 19, 3, c.V0, old81); };
                uint old82 = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, old82); };
                uint lhs26 = c.S0;
                uint rhs26 = c.V0;
                c.V0 = lhs26 + rhs26;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 16, 2, c.V0, lhs26, rhs26); };
                uint address4 = c.V0;
                c.V0 = mem.ReadU16(address4);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, address4, c.V0); };
                c.A1 = mem.ReadU32(c.SP + 304);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.SP + 304, c.A1); };
                uint lhs27 = c.V1;
                uint rhs27 = c.V0;
                c.V1 = lhs27 + rhs27;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, lhs27, rhs27); };
                uint old83 = c.S3;
                // Group word 4: its low halfword is added to base y for SP+22. For example, base y
                // 200 and offset -8 give 192.
                c.V0 = c.S3 + 4;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 19, 4, c.V0, old83); };
                uint old84 = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, old84); };
                uint lhs28 = c.S0;
                uint rhs28 = c.V0;
                c.V0 = lhs28 + rhs28;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 16, 2, c.V0, lhs28, rhs28); };
                mem.WriteU16(c.SP + 20, (ushort)c.V1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.SP + 20, c.V1); }
                c.V1 = mem.ReadU16(c.SP + 252);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.SP + 252, c.V1); };
                uint address5 = c.V0;
                c.V0 = mem.ReadU16(address5);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, address5, c.V0); };
                c.S1 = 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(17, c.S1); };
                mem.WriteU16(c.SP + 24, (ushort)c.S1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(17, c.SP + 24, c.S1); }
                mem.WriteU16(c.SP + 26, (ushort)c.S1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(17, c.SP + 26, c.S1); }
                uint lhs29 = c.V1;
                uint rhs29 = c.V0;
                c.V1 = lhs29 + rhs29;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, lhs29, rhs29); };
                mem.WriteU16(c.SP + 22, (ushort)c.V1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.SP + 22, c.V1); }
                c.RA = 2148545260;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); };
                // The first sprite of the pair is drawn with GsSortFastSprite.
                CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                uint old85 = c.SP;
                c.A0 = c.SP + 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 16, c.A0, old85); };
                uint old86 = c.S3;
                // Second sprite of the pair. Group word 0, with the bit of value 64 set, becomes
                // the word at SP+16, and SP+34 goes back to 483.
                c.V0 = c.S3 << 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 19, 2, c.V0, old86); };
                uint lhs30 = c.S0;
                uint rhs30 = c.V0;
                c.V0 = lhs30 + rhs30;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 16, 2, c.V0, lhs30, rhs30); };
                c.A2 = 14;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); };
                c.V1 = mem.ReadU32(c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V0, c.V1); };
                c.V0 = 483;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); };
                mem.WriteU16(c.SP + 34, (ushort)c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 34, c.V0); }
                uint old87 = c.S3;
                c.V0 = c.S3 + 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 19, 1, c.V0, old87); };
                uint old88 = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, old88); };
                c.A1 = mem.ReadU32(c.SP + 304);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.SP + 304, c.A1); };
                c.A3 = mem.ReadU16(c.SP + 252);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(7, c.SP + 252, c.A3); };
                uint lhs31 = c.S0;
                uint rhs31 = c.V0;
                // S0 now points at group word 1, whose first byte becomes the byte at SP+30. SP+31
                // is set to 208 and SP+32 to 48 again.
                c.S0 = lhs31 + rhs31;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(16, 16, 2, c.S0, lhs31, rhs31); };
                mem.WriteU16(c.SP + 32, (ushort)c.S2);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(18, c.SP + 32, c.S2); }
                uint old89 = c.V1;
                c.V1 = c.V1 | 64;
                if (Pgxp.CpuTracking) { PgxpCpu.Ori(3, 3, (ushort)64, c.V1, old89); };
                mem.WriteU32(c.SP + 16, (uint)c.V1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.SP + 16, c.V1); }
                c.T0 = mem.ReadU8(c.S0);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(8); };
                c.V1 = mem.ReadU16(c.SP + 248);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.SP + 248, c.V1); };
                c.V0 = 208;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); };
                mem.WriteU8(c.SP + 31, (byte)c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 31, c.V0); }
                // This sprite uses base x and base y with no offset added, and the halfwords at
                // SP+24 and SP+26 are set to 16.
                mem.WriteU16(c.SP + 22, (ushort)c.A3);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(7, c.SP + 22, c.A3); }
                mem.WriteU16(c.SP + 24, (ushort)c.S1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(17, c.SP + 24, c.S1); }
                mem.WriteU16(c.SP + 26, (ushort)c.S1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(17, c.SP + 26, c.S1); }
                mem.WriteU16(c.SP + 20, (ushort)c.V1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.SP + 20, c.V1); }
                mem.WriteU8(c.SP + 30, (byte)c.T0);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 30, c.T0); }
                c.RA = 2148545360;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); };
                // The second sprite of the pair is drawn with GsSortFlipSprite.
                CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
            }
            // The epilogue reloads RA, FP and S7..S0 from SP+300 down to SP+264 before releasing
            // the frame. The caller gets its registers back only if those slots were filled before
            // entry.
            c.RA = mem.ReadU32(c.SP + 300);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 300, c.RA); };
            c.FP = mem.ReadU32(c.SP + 296);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(30, c.SP + 296, c.FP); };
            c.S7 = mem.ReadU32(c.SP + 292);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(23, c.SP + 292, c.S7); };
            c.S6 = mem.ReadU32(c.SP + 288);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(22, c.SP + 288, c.S6); };
            c.S5 = mem.ReadU32(c.SP + 284);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(21, c.SP + 284, c.S5); };
            c.S4 = mem.ReadU32(c.SP + 280);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 280, c.S4); };
            c.S3 = mem.ReadU32(c.SP + 276);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 276, c.S3); };
            c.S2 = mem.ReadU32(c.SP + 272);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 272, c.S2); };
            c.S1 = mem.ReadU32(c.SP + 268);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 268, c.S1); };
            c.S0 = mem.ReadU32(c.SP + 264);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 264, c.S0); };
            uint old90 = c.SP;
            // Adding 304 releases the frame. After this, the words that were at SP+304 and SP+308
            // sit at the caller's SP+0 and SP+4.
            c.SP = c.SP + 304;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 304, c.SP, old90); };
        }
    }
}
