/*
 * Updates a record in memory, whose address arrives in A0, by reading its byte at offset 8 as a
 * selector. When that byte is below 11, the method loads a word from a table at 0x80100B34 and
 * runs the switch case whose address equals that word; each case rewrites bytes, halfwords and
 * words at fixed offsets from the record. Register state lives in the CpuContext and memory goes
 * through the PSMemory view. The method builds a 40-byte stack frame that holds S0, S1, RA and a
 * seven-byte local copy of table data, and it restores the saved registers at the end. Several
 * cases call func_80014754 and fold its V0 result into record fields; one case calls func_8001468C
 * with pointers into the record. When Pgxp.CpuTracking is set, each register and memory step is
 * also reported to PgxpCpu using register numbers: 2 for V0, 3 for V1, 4 to 7 for A0 to A3, 16 for
 * S0, 17 for S1, 29 for SP and 31 for RA.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage8
    {
        /// <summary>
        /// Callers must put the record address in A0 and a usable stack pointer in SP. Every path
        /// that reaches the closing block gives back S0, S1, RA and SP with their entry values. All
        /// other effects land in the record, in the stack frame and in the other registers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801091AC(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException if m is any IMemory other than a PSMemory. All
            // memory access below goes through e, including the unaligned word helpers.
            var e = (PSMemory)m;
            // prev holds a register's value from before an update. It is passed to the tracker
            // together with the new value, because the register itself has already been
            // overwritten by then.
            uint prev = c.SP;
            // lhs and rhs keep both operands of a two-register operation. The tracker still needs
            // them after the destination, which can also be one of the sources (as in V1 = V1 +
            // V0), is overwritten.
            uint lhs, rhs;
            // The 40-byte frame holds a seven-byte local copy at SP+16 to SP+22, S0 at SP+24, S1
            // at SP+28 and RA at SP+32. The closing block adds the same 40 back, so the two
            // numbers must change together.
            c.SP = c.SP - 40;
            // Every tracker call sits behind this flag, so with tracking off nothing is recorded.
            // Byte loads and unaligned loads are reported through Invalidate, and byte stores and
            // unaligned stores through InvalidateMem, instead of with full values.
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(29, 29, -40, c.SP, prev);
            // S1 is saved before A0 replaces it, because the closing block reloads S1 from this
            // slot.
            e.WriteU32(c.SP + 28, c.S1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(17, c.SP + 28, c.S1);
            // S1 keeps the record address for the whole method, across every call below. Every
            // record field is addressed as an offset from S1.
            c.S1 = c.A0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(17, 4, c.S1);
            // The upper half 0x8010 plus 0xB28 gives 0x80100B28 in T2, the source of the seven
            // bytes copied into the frame.
            c.V0 = 0x80100000;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(2, c.V0);
            e.WriteU32(c.SP + 32, c.RA);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(31, c.SP + 32, c.RA);
            e.WriteU32(c.SP + 24, c.S0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(16, c.SP + 24, c.S0);
            prev = c.V0;
            c.T2 = c.V0 + 0xB28;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(10, 2, 2856, c.T2, prev);
            // Together with the next read, this loads the four bytes at T2 to T2+3 into A3. The
            // left/right pair works whether or not T2 is aligned to four bytes.
            c.A3 = e.ReadWordLeft(c.A3, c.T2 + 3);
            if (Pgxp.CpuTracking)
                PgxpCpu.Invalidate(7);
            c.A3 = e.ReadWordRight(c.A3, c.T2);
            if (Pgxp.CpuTracking)
                PgxpCpu.Invalidate(7);
            // Bytes 4 and 5 are loaded with sign extension into T0 and T1. Only their low byte is
            // stored back, so the extension does not change the copy.
            c.T0 = (uint)(sbyte)e.ReadU8(c.T2 + 4);
            if (Pgxp.CpuTracking)
                PgxpCpu.Invalidate(8);
            c.T1 = (uint)(sbyte)e.ReadU8(c.T2 + 5);
            if (Pgxp.CpuTracking)
                PgxpCpu.Invalidate(9);
            // The word is written as a left/right pair to SP+16 to SP+19 and the following bytes
            // go to SP+20, SP+21 and SP+22. Together they give a seven-byte local array that two
            // cases later index with the record's byte at offset 10.
            e.WriteWordLeft(c.SP + 19, c.A3);
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.SP + 19, c.A3);
            e.WriteWordRight(c.SP + 16, c.A3);
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.SP + 16, c.A3);
            e.WriteU8(c.SP + 20, (byte)c.T0);
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.SP + 20, c.T0);
            e.WriteU8(c.SP + 21, (byte)c.T1);
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.SP + 21, c.T1);
            // The seventh source byte, at T2+6, goes to SP+22 and completes the copy.
            c.A3 = (uint)(sbyte)e.ReadU8(c.T2 + 6);
            if (Pgxp.CpuTracking)
                PgxpCpu.Invalidate(7);
            e.WriteU8(c.SP + 22, (byte)c.A3);
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.SP + 22, c.A3);
            // The selector is the record's byte at offset 8, read zero-extended, so it lies in 0
            // to 255.
            c.V1 = e.ReadU8(c.S1 + 8);
            if (Pgxp.CpuTracking)
                PgxpCpu.Invalidate(3);
            prev = c.V1;
            // The comparison is unsigned, so only selectors 0 to 10 pass. For example, selector 12
            // gives V0 = 0 and takes the branch that leaves the record untouched.
            c.V0 = (uint)(c.V1 < 0xB ? 1 : 0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sltiu(2, 3, 11, c.V0, prev);
            // For a selector of 11 or more, A0 is cleared and control goes straight to the closing
            // block without touching the record.
            if (c.V0 == 0)
            {
                c.A0 = 0;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(4, 0, c.A0);
            }
            else
            {
                // A0 is cleared on this path as well. The case at 0x80109474 stores A0 into the
                // halfword at offset 18 unless it replaces A0 with 8, so A0 must start at 0 there.
                c.A0 = 0;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(4, 0, c.A0);
                // These two steps build the table base 0x80100B34 in V0.
                c.V0 = 0x80100000;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(2, c.V0);
                prev = c.V0;
                c.V0 = c.V0 + 0xB34;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(2, 2, 2868, c.V0, prev);
                prev = c.V1;
                // The selector is scaled by four because table entries are 4-byte words. For
                // example, selector 3 gives offset 12, so the entry is read from 0x80100B40.
                c.V1 = c.V1 << 2;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(3, 3, 2, c.V1, prev);
                lhs = c.V1;
                rhs = c.V0;
                c.V1 = lhs + rhs;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                // The word loaded from the table decides the case. Each case label is a fixed
                // address, and any other value goes to the default path.
                c.V0 = e.ReadU32(c.V1);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(2, c.V1, c.V0);
                // Most cases set the record's byte at offset 5 to a fixed value: 1, 2, 3, 4, 5, 6,
                // 7 and 8 in the order the cases appear. The first case clears it to 0, and the
                // last two cases leave it alone.
                switch (c.V0)
                {
                    // Clears bytes 0, 2, 3, 5 and 9. Sets the word at offset 92 to 0xA800, offset
                    // 96 to 0x18000 and offset 100 to 0xFFFF0000 (-65536), then raises the word at
                    // offset 88 by 0xC00.
                    case 0x80109228:
                        // A0 is built in two steps, as 0x10000 ORed with 0x8000, giving 0x18000
                        // for the word at offset 96.
                        c.A0 = 0x10000;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lui(4, c.A0);
                        prev = c.A0;
                        c.A0 = c.A0 | 0x8000;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Ori(4, 4, 32768, c.A0, prev);
                        // The word at offset 88 is read before the other stores so it can be
                        // raised at the end of this case.
                        c.V1 = e.ReadU32(c.S1 + 88);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lw(3, c.S1 + 88, c.V1);
                        prev = 0;
                        c.V0 = 0xA800;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Ori(2, 0, 43008, c.V0, prev);
                        e.WriteU32(c.S1 + 92, c.V0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sw(2, c.S1 + 92, c.V0);
                        c.V0 = 0xFFFF0000;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lui(2, c.V0);
                        e.WriteU8(c.S1, (byte)0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.InvalidateMem(c.S1, 0);
                        e.WriteU8(c.S1 + 5, (byte)0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.InvalidateMem(c.S1 + 5, 0);
                        e.WriteU8(c.S1 + 3, (byte)0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.InvalidateMem(c.S1 + 3, 0);
                        e.WriteU8(c.S1 + 2, (byte)0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.InvalidateMem(c.S1 + 2, 0);
                        e.WriteU32(c.S1 + 100, c.V0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sw(2, c.S1 + 100, c.V0);
                        e.WriteU32(c.S1 + 96, c.A0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sw(4, c.S1 + 96, c.A0);
                        e.WriteU8(c.S1 + 9, (byte)0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.InvalidateMem(c.S1 + 9, 0);
                        prev = c.V1;
                        // For example, a word of 0x1000 at offset 88 becomes 0x1C00.
                        c.V1 = c.V1 + 0xC00;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Addi(3, 3, 3072, c.V1, prev);
                        e.WriteU32(c.S1 + 88, c.V1);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sw(3, c.S1 + 88, c.V1);
                        break;
                    // Sets bytes 4 and 5 to 1 and clears bytes 0, 2 and 3. Three results of
                    // func_80014754 then set the words at offsets 100 and 96, and a fourth sets
                    // byte 9. The word at offset 116 serves as working storage along the way.
                    case 0x80109268:
                        c.V0 = 1;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(2, c.V0);
                        // S0 holds the mask 0xFFFF0000. It first seeds the word at offset 116 and
                        // is used again after the first call to keep only the upper half of that
                        // word.
                        c.S0 = 0xFFFF0000;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lui(16, c.S0);
                        e.WriteU8(c.S1 + 4, (byte)c.V0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.InvalidateMem(c.S1 + 4, c.V0);
                        e.WriteU8(c.S1, (byte)0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.InvalidateMem(c.S1, 0);
                        e.WriteU8(c.S1 + 5, (byte)c.V0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.InvalidateMem(c.S1 + 5, c.V0);
                        e.WriteU8(c.S1 + 3, (byte)0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.InvalidateMem(c.S1 + 3, 0);
                        e.WriteU8(c.S1 + 2, (byte)0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.InvalidateMem(c.S1 + 2, 0);
                        // The seed 0xFFFF0000 is stored at offset 116 before the call and ORed
                        // with the call's result afterwards. This gives a value whose upper 16
                        // bits are all set.
                        e.WriteU32(c.S1 + 116, c.S0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sw(16, c.S1 + 116, c.S0);
                        // RA is loaded with a fixed return address before each call. Each call's
                        // V0 result is used right after it returns.
                        c.RA = 0x8010928C;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_80014754(c, m);
                        c.V1 = e.ReadU32(c.S1 + 116);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lw(3, c.S1 + 116, c.V1);
                        // Because the seed has bit 30 set, shifting left by one leaves bit 31 set
                        // and the result negative. For example, a result of 0x1234 gives
                        // 0xFFFF1234, then 0xFFFE2468.
                        lhs = c.V1;
                        rhs = c.V0;
                        c.V1 = lhs | rhs;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Bitwise(3, 3, 2, c.V1, lhs, rhs);
                        prev = c.V1;
                        c.V0 = c.V1 << 1;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sll(2, 3, 1, c.V0, prev);
                        e.WriteU32(c.S1 + 116, c.V0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sw(2, c.S1 + 116, c.V0);
                        // The word at offset 100 receives the shifted value if it is zero or
                        // negative, or its negation if it is positive, so the stored value is
                        // never positive.
                        if ((int)c.V0 <= 0)
                        {
                            e.WriteU32(c.S1 + 100, c.V0);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Sw(2, c.S1 + 100, c.V0);
                        }
                        else
                        {
                            e.WriteU32(c.S1 + 100, c.V0);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Sw(2, c.S1 + 100, c.V0);
                            lhs = 0;
                            rhs = c.V0;
                            c.V0 = lhs - rhs;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Sub(2, 0, 2, c.V0, lhs, rhs);
                            e.WriteU32(c.S1 + 100, c.V0);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Sw(2, c.S1 + 100, c.V0);
                        }
                        // ANDing with the mask in S0 keeps only the upper half of the word at
                        // offset 116. For example, 0xFFFE2468 becomes 0xFFFE0000.
                        c.V0 = e.ReadU32(c.S1 + 116);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lw(2, c.S1 + 116, c.V0);
                        lhs = c.V0;
                        rhs = c.S0;
                        c.V0 = lhs & rhs;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Bitwise(2, 2, 16, c.V0, lhs, rhs);
                        e.WriteU32(c.S1 + 116, c.V0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sw(2, c.S1 + 116, c.V0);
                        c.RA = 0x801092C4;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_80014754(c, m);
                        // The second call's result is ORed into the kept upper half, and the
                        // combined value is written back to offset 116.
                        c.V1 = e.ReadU32(c.S1 + 116);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lw(3, c.S1 + 116, c.V1);
                        lhs = c.V1;
                        rhs = c.V0;
                        c.V1 = lhs | rhs;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Bitwise(3, 3, 2, c.V1, lhs, rhs);
                        prev = c.V1;
                        // V0 becomes 1 when the combined value is negative as a signed word, and 0
                        // otherwise.
                        c.V0 = c.V1 >> 31;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Srl(2, 3, 31, c.V0, prev);
                        e.WriteU32(c.S1 + 116, c.V1);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sw(3, c.S1 + 116, c.V1);
                        // Adding the sign bit before an arithmetic shift right by one divides by 2
                        // with rounding toward zero. For example, -5 gives -4 and then -2, not -3.
                        // The quotient goes to the word at offset 96.
                        lhs = c.V1;
                        rhs = c.V0;
                        c.V1 = lhs + rhs;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                        prev = c.V1;
                        c.V1 = (uint)((int)c.V1 >> 1);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sra(3, 3, 1, c.V1, prev);
                        e.WriteU32(c.S1 + 96, c.V1);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sw(3, c.S1 + 96, c.V1);
                        c.RA = 0x801092E8;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_80014754(c, m);
                        prev = c.V0;
                        // The low bit of the third call's result decides whether the word at
                        // offset 96 is negated. A result that is odd flips its sign.
                        c.V0 = c.V0 & 1;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Andi(2, 2, 1, c.V0, prev);
                        if (c.V0 != 0)
                        {
                            c.V0 = e.ReadU32(c.S1 + 96);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Lw(2, c.S1 + 96, c.V0);
                            lhs = 0;
                            rhs = c.V0;
                            c.V0 = lhs - rhs;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Sub(2, 0, 2, c.V0, lhs, rhs);
                            e.WriteU32(c.S1 + 96, c.V0);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Sw(2, c.S1 + 96, c.V0);
                        }
                        // The halfword at offset 86 is cleared before the fourth call.
                        e.WriteU16(c.S1 + 86, (ushort)0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sh(0, c.S1 + 86, 0);
                        c.RA = 0x8010930C;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_80014754(c, m);
                        // The fourth result is kept in V1 so its remainder by 8 can be formed from
                        // it.
                        c.V1 = c.V0;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Move(3, 2, c.V1);
                        // These steps compute the remainder by 8 with the sign of the dividend. A
                        // negative value gets 7 added before the shift, so the quotient rounds
                        // toward zero. For example, 13 gives quotient 1 and remainder 5, and -13
                        // gives (-13+7)>>3 = -1, so the remainder is -13+8 = -5.
                        if ((int)c.V1 >= 0)
                        {
                            prev = c.V0;
                            c.V0 = (uint)((int)c.V0 >> 3);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Sra(2, 2, 3, c.V0, prev);
                        }
                        else
                        {
                            prev = c.V0;
                            c.V0 = (uint)((int)c.V0 >> 3);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Sra(2, 2, 3, c.V0, prev);
                            prev = c.V1;
                            c.V0 = c.V1 + 7;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Addi(2, 3, 7, c.V0, prev);
                            prev = c.V0;
                            c.V0 = (uint)((int)c.V0 >> 3);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Sra(2, 2, 3, c.V0, prev);
                        }
                        prev = c.V0;
                        c.V0 = c.V0 << 3;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sll(2, 2, 3, c.V0, prev);
                        lhs = c.V1;
                        rhs = c.V0;
                        c.V0 = lhs - rhs;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sub(2, 3, 2, c.V0, lhs, rhs);
                        // Only the low byte of the remainder is kept in byte 9. A remainder of -5
                        // is stored as 0xFB.
                        e.WriteU8(c.S1 + 9, (byte)c.V0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.InvalidateMem(c.S1 + 9, c.V0);
                        prev = 0;
                        // The word at offset 92 is set to 0xE700 regardless of the random-free
                        // path taken above.
                        c.V0 = 0xE700;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Ori(2, 0, 59136, c.V0, prev);
                        e.WriteU32(c.S1 + 92, c.V0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sw(2, c.S1 + 92, c.V0);
                        break;
                    // Sets byte 5 to 2, clears bytes 0, 2 and 3, and moves the word at offset 88
                    // by a call result. Unless byte 9 is 255 it also sets the word at offset 92.
                    // It then uses byte 10 to pick an entry of the local seven-byte copy, which
                    // sets offsets 116, 100, 9 and 4.
                    case 0x80109338:
                        c.V0 = 2;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(2, c.V0);
                        e.WriteU8(c.S1, (byte)0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.InvalidateMem(c.S1, 0);
                        e.WriteU8(c.S1 + 5, (byte)c.V0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.InvalidateMem(c.S1 + 5, c.V0);
                        e.WriteU8(c.S1 + 3, (byte)0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.InvalidateMem(c.S1 + 3, 0);
                        e.WriteU8(c.S1 + 2, (byte)0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.InvalidateMem(c.S1 + 2, 0);
                        c.RA = 0x80109350;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_80014754(c, m);
                        c.V1 = e.ReadU32(c.S1 + 88);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lw(3, c.S1 + 88, c.V1);
                        prev = c.V0;
                        // The arithmetic shift right by 13 keeps the sign, so a negative result
                        // moves the word at offset 88 down. For example, 0x6000 adds 3.
                        c.V0 = (uint)((int)c.V0 >> 13);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sra(2, 2, 13, c.V0, prev);
                        lhs = c.V1;
                        rhs = c.V0;
                        c.V1 = lhs + rhs;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                        e.WriteU32(c.S1 + 88, c.V1);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sw(3, c.S1 + 88, c.V1);
                        // A value of 255 in byte 9 skips the next call and leaves the word at
                        // offset 92 as it was.
                        c.V1 = e.ReadU8(c.S1 + 9);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Invalidate(3);
                        c.V0 = 255;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(2, c.V0);
                        if (c.V1 != c.V0)
                        {
                            c.RA = 0x80109378;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Const(31, c.RA);
                            CastlevaniaChronicles_main.func_80014754(c, m);
                            prev = c.V0;
                            // The word at offset 92 becomes ((result >> 12) - 24) * 256 + 0xC800.
                            // For example, 0x1A000 gives 26 - 24 = 2, then 0x200 + 0xC800 =
                            // 0xCA00. A shifted result below 24 makes the middle term negative.
                            c.V0 = (uint)((int)c.V0 >> 12);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Sra(2, 2, 12, c.V0, prev);
                            prev = c.V0;
                            c.V0 = c.V0 - 24;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Addi(2, 2, -24, c.V0, prev);
                            prev = c.V0;
                            c.V0 = c.V0 << 8;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Sll(2, 2, 8, c.V0, prev);
                            prev = 0;
                            c.V1 = 0xC800;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Ori(3, 0, 51200, c.V1, prev);
                            lhs = c.V0;
                            rhs = c.V1;
                            c.V0 = lhs + rhs;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                            e.WriteU32(c.S1 + 92, c.V0);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Sw(2, c.S1 + 92, c.V0);
                        }
                        // Byte 10 of the record indexes the seven-byte copy at SP+16. Indexes 0 to
                        // 6 fall inside the copied bytes.
                        c.V0 = e.ReadU8(c.S1 + 10);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Invalidate(2);
                        prev = c.SP;
                        c.S0 = c.SP + 16;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Addi(16, 29, 16, c.S0, prev);
                        // The word at offset 96 is cleared in this case.
                        e.WriteU32(c.S1 + 96, 0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sw(0, c.S1 + 96, 0);
                        lhs = c.S0;
                        rhs = c.V0;
                        c.V0 = lhs + rhs;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Add(2, 16, 2, c.V0, lhs, rhs);
                        c.V0 = e.ReadU8(c.V0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Invalidate(2);
                        // The picked entry becomes (10 - entry) << 14. For example, entry 4 gives
                        // 6 << 14 = 0x18000, and an entry above 10 gives a negative word. The same
                        // value goes to offsets 116 and 100.
                        lhs = 0;
                        rhs = c.V0;
                        c.V0 = lhs - rhs;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sub(2, 0, 2, c.V0, lhs, rhs);
                        prev = c.V0;
                        c.V0 = c.V0 + 0xA;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Addi(2, 2, 10, c.V0, prev);
                        prev = c.V0;
                        c.V0 = c.V0 << 14;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sll(2, 2, 14, c.V0, prev);
                        e.WriteU32(c.S1 + 116, c.V0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sw(2, c.S1 + 116, c.V0);
                        e.WriteU32(c.S1 + 100, c.V0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sw(2, c.S1 + 100, c.V0);
                        c.RA = 0x801093C0;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_80014754(c, m);
                        // Byte 10 is read again after the call to index the same local copy a
                        // second time.
                        c.V1 = e.ReadU8(c.S1 + 10);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Invalidate(3);
                        // The halfword at offset 86 receives the low 16 bits of the call's result.
                        e.WriteU16(c.S1 + 86, (ushort)c.V0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sh(2, c.S1 + 86, c.V0);
                        // S0 now points at the picked entry in the local copy. That entry is
                        // copied into byte 9, and byte 4 is set to 1.
                        lhs = c.S0;
                        rhs = c.V1;
                        c.S0 = lhs + rhs;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Add(16, 16, 3, c.S0, lhs, rhs);
                        c.V1 = e.ReadU8(c.S0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Invalidate(3);
                        c.V0 = 1;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(2, c.V0);
                        e.WriteU8(c.S1 + 4, (byte)c.V0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.InvalidateMem(c.S1 + 4, c.V0);
                        e.WriteU8(c.S1 + 9, (byte)c.V1);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.InvalidateMem(c.S1 + 9, c.V1);
                        break;
                    // Sets byte 5 to 3, clears bytes 0 and 2 and the word at offset 96, and moves
                    // the word at offset 88 by a call result. It sets the word at offset 92 from a
                    // second result. It then uses byte 10 to pick a local entry, which sets
                    // offsets 116, 100 and 9, sets byte 4 to 1, and clears bytes 16 and 3.
                    case 0x801093E0:
                        c.V0 = 3;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(2, c.V0);
                        e.WriteU8(c.S1, (byte)0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.InvalidateMem(c.S1, 0);
                        e.WriteU8(c.S1 + 5, (byte)c.V0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.InvalidateMem(c.S1 + 5, c.V0);
                        e.WriteU8(c.S1 + 2, (byte)0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.InvalidateMem(c.S1 + 2, 0);
                        e.WriteU32(c.S1 + 96, 0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sw(0, c.S1 + 96, 0);
                        c.RA = 0x801093F8;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_80014754(c, m);
                        // Shifting right by 13 and then left by 8 drops the low 13 bits of the
                        // result and scales the rest by 256. For example, 0x4000 gives 2, then
                        // 0x200, which is added to the word at offset 88.
                        prev = c.V0;
                        c.V0 = (uint)((int)c.V0 >> 13);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sra(2, 2, 13, c.V0, prev);
                        c.V1 = e.ReadU32(c.S1 + 88);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lw(3, c.S1 + 88, c.V1);
                        prev = c.V0;
                        c.V0 = c.V0 << 8;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sll(2, 2, 8, c.V0, prev);
                        lhs = c.V0;
                        rhs = c.V1;
                        c.V0 = lhs + rhs;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                        e.WriteU32(c.S1 + 88, c.V0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sw(2, c.S1 + 88, c.V0);
                        c.RA = 0x80109410;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_80014754(c, m);
                        // V1 starts as 0x40000 and is ORed with 0x4000 further down, giving the
                        // constant 0x44000 used for the word at offset 100.
                        c.V1 = 0x40000;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lui(3, c.V1);
                        prev = c.V0;
                        // The word at offset 92 becomes ((result >> 12) + 32) << 8. For example,
                        // 0x3000 gives 3 + 32 = 35, then 0x2300.
                        c.V0 = (uint)((int)c.V0 >> 12);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sra(2, 2, 12, c.V0, prev);
                        prev = c.V0;
                        c.V0 = c.V0 + 0x20;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Addi(2, 2, 32, c.V0, prev);
                        prev = c.V0;
                        c.V0 = c.V0 << 8;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sll(2, 2, 8, c.V0, prev);
                        e.WriteU32(c.S1 + 92, c.V0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sw(2, c.S1 + 92, c.V0);
                        // Byte 10 picks an entry from the local copy at SP+16, as in the previous
                        // case.
                        c.V0 = e.ReadU8(c.S1 + 10);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Invalidate(2);
                        prev = c.SP;
                        c.S0 = c.SP + 16;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Addi(16, 29, 16, c.S0, prev);
                        lhs = c.S0;
                        rhs = c.V0;
                        c.V0 = lhs + rhs;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Add(2, 16, 2, c.V0, lhs, rhs);
                        c.V0 = e.ReadU8(c.V0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Invalidate(2);
                        prev = c.V1;
                        c.V1 = c.V1 | 0x4000;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Ori(3, 3, 16384, c.V1, prev);
                        prev = c.V0;
                        // The word at offset 116 gets entry << 14, and the word at offset 100 gets
                        // that value plus 0x44000. For example, entry 2 gives 0x8000 and 0x4C000.
                        c.V0 = c.V0 << 14;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sll(2, 2, 14, c.V0, prev);
                        e.WriteU32(c.S1 + 116, c.V0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sw(2, c.S1 + 116, c.V0);
                        lhs = c.V0;
                        rhs = c.V1;
                        c.V0 = lhs + rhs;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                        e.WriteU32(c.S1 + 100, c.V0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sw(2, c.S1 + 100, c.V0);
                        c.RA = 0x8010944C;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_80014754(c, m);
                        // Byte 10 is read again after the call. The halfword at offset 86 takes
                        // the low 16 bits of the result, and the same local entry is fetched again
                        // for byte 9.
                        c.V1 = e.ReadU8(c.S1 + 10);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Invalidate(3);
                        e.WriteU16(c.S1 + 86, (ushort)c.V0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sh(2, c.S1 + 86, c.V0);
                        lhs = c.S0;
                        rhs = c.V1;
                        c.S0 = lhs + rhs;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Add(16, 16, 3, c.S0, lhs, rhs);
                        c.V1 = e.ReadU8(c.S0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Invalidate(3);
                        c.V0 = 1;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(2, c.V0);
                        e.WriteU8(c.S1 + 4, (byte)c.V0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.InvalidateMem(c.S1 + 4, c.V0);
                        // Byte 16 and byte 3 are cleared before byte 9 receives the picked entry.
                        e.WriteU8(c.S1 + 16, (byte)0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.InvalidateMem(c.S1 + 16, 0);
                        e.WriteU8(c.S1 + 3, (byte)0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.InvalidateMem(c.S1 + 3, 0);
                        e.WriteU8(c.S1 + 9, (byte)c.V1);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.InvalidateMem(c.S1 + 9, c.V1);
                        break;
                    // Sets byte 3 to 2, byte 5 to 4, byte 2 to 255 and byte 16 to 1, and fills the
                    // four halfwords at offsets 18 to 24. The halfword at offset 18 depends on
                    // whether byte 9 equals 1.
                    case 0x80109474:
                        c.V1 = e.ReadU8(c.S1 + 9);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Invalidate(3);
                        c.V0 = 2;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(2, c.V0);
                        e.WriteU8(c.S1 + 3, (byte)c.V0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.InvalidateMem(c.S1 + 3, c.V0);
                        c.V0 = 4;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(2, c.V0);
                        e.WriteU8(c.S1 + 5, (byte)c.V0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.InvalidateMem(c.S1 + 5, c.V0);
                        c.V0 = 255;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(2, c.V0);
                        e.WriteU8(c.S1 + 2, (byte)c.V0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.InvalidateMem(c.S1 + 2, c.V0);
                        c.V0 = 1;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(2, c.V0);
                        e.WriteU8(c.S1 + 16, (byte)c.V0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.InvalidateMem(c.S1 + 16, c.V0);
                        c.V0 = 1;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(2, c.V0);
                        // Both branches load 0xFFFFFFD1 into V0, which is stored as the halfword
                        // 0xFFD1, that is -47 as a signed 16-bit value. Only when byte 9 is 1 does
                        // A0 become 8 instead of keeping the 0 set before the switch.
                        if (c.V1 != c.V0)
                        {
                            c.V0 = 0xFFFFFFD1;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Const(2, c.V0);
                        }
                        else
                        {
                            c.V0 = 0xFFFFFFD1;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Const(2, c.V0);
                            c.A0 = 8;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Const(4, c.A0);
                        }
                        // The halfwords end as follows: offset 18 is 0, or 8 when byte 9 was 1;
                        // offset 20 is -47; offset 22 is 24; and offset 24 is 88.
                        e.WriteU16(c.S1 + 20, (ushort)c.V0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sh(2, c.S1 + 20, c.V0);
                        c.V0 = 24;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(2, c.V0);
                        e.WriteU16(c.S1 + 22, (ushort)c.V0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sh(2, c.S1 + 22, c.V0);
                        c.V0 = 88;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(2, c.V0);
                        e.WriteU16(c.S1 + 18, (ushort)c.A0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sh(4, c.S1 + 18, c.A0);
                        e.WriteU16(c.S1 + 24, (ushort)c.V0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sh(2, c.S1 + 24, c.V0);
                        break;
                    // Sets byte 5 to 5, byte 3 to 3 and byte 2 to 1, then calls func_8001468C. It
                    // turns the two signed halfwords read back from offsets 112 and 114 into ten
                    // times their values in the words at offsets 96 and 100. It also sets byte 6
                    // from the sign of the first of those values, fills the halfwords at offsets
                    // 18 to 24, and raises the word at offset 88.
                    case 0x801094C0:
                        c.V0 = 5;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(2, c.V0);
                        e.WriteU8(c.S1 + 5, (byte)c.V0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.InvalidateMem(c.S1 + 5, c.V0);
                        c.V0 = 3;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(2, c.V0);
                        // S0 = 1 is later written to byte 6 when the computed value for offset 96
                        // is not negative.
                        c.S0 = 1;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(16, c.S0);
                        prev = c.S1;
                        // The call gets A0 = byte 9 of the record, A1 = the record address plus
                        // 112, and A2 = the record address plus 114. The halfwords at those two
                        // addresses are read right after it returns.
                        c.A1 = c.S1 + 112;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Addi(5, 17, 112, c.A1, prev);
                        c.A0 = e.ReadU8(c.S1 + 9);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Invalidate(4);
                        prev = c.S1;
                        c.A2 = c.S1 + 114;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Addi(6, 17, 114, c.A2, prev);
                        e.WriteU8(c.S1 + 3, (byte)c.V0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.InvalidateMem(c.S1 + 3, c.V0);
                        e.WriteU8(c.S1 + 2, (byte)c.S0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.InvalidateMem(c.S1 + 2, c.S0);
                        c.RA = 0x801094E8;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_8001468C(c, m);
                        // Both halfwords are sign-extended, so 0xFFFD reads as -3.
                        c.V0 = (uint)(short)e.ReadU16(c.S1 + 112);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lh(2, c.S1 + 112, c.V0);
                        c.V1 = (uint)(short)e.ReadU16(c.S1 + 114);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lh(3, c.S1 + 114, c.V1);
                        // The halfword at offset 86 and byte 9 are cleared, and the word at offset
                        // 116 first takes the value read from offset 112.
                        e.WriteU16(c.S1 + 86, (ushort)0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sh(0, c.S1 + 86, 0);
                        e.WriteU8(c.S1 + 9, (byte)0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.InvalidateMem(c.S1 + 9, 0);
                        // The steps up to the branch compute 10x and 10y from the halfwords x
                        // (offset 112) and y (offset 114) with shifts and adds. They double each
                        // value, shift the doubled value left by 2 to get 8x and 8y, and add the
                        // two. The words at offsets 116, 120, 124 and 128 end as 10x, 10y, 2x and
                        // 2y.
                        e.WriteU32(c.S1 + 116, c.V0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sw(2, c.S1 + 116, c.V0);
                        prev = c.V0;
                        c.V0 = c.V0 << 1;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sll(2, 2, 1, c.V0, prev);
                        e.WriteU32(c.S1 + 120, c.V1);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sw(3, c.S1 + 120, c.V1);
                        prev = c.V1;
                        c.V1 = c.V1 << 1;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sll(3, 3, 1, c.V1, prev);
                        e.WriteU32(c.S1 + 116, c.V0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sw(2, c.S1 + 116, c.V0);
                        e.WriteU32(c.S1 + 120, c.V1);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sw(3, c.S1 + 120, c.V1);
                        c.V1 = c.V0;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Move(3, 2, c.V1);
                        c.A0 = e.ReadU32(c.S1 + 120);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lw(4, c.S1 + 120, c.A0);
                        prev = c.V0;
                        c.V0 = c.V0 << 2;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sll(2, 2, 2, c.V0, prev);
                        e.WriteU32(c.S1 + 124, c.V1);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sw(3, c.S1 + 124, c.V1);
                        e.WriteU32(c.S1 + 116, c.V0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sw(2, c.S1 + 116, c.V0);
                        c.V1 = e.ReadU32(c.S1 + 116);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lw(3, c.S1 + 116, c.V1);
                        c.V0 = c.A0;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Move(2, 4, c.V0);
                        e.WriteU32(c.S1 + 128, c.A0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sw(4, c.S1 + 128, c.A0);
                        c.A0 = e.ReadU32(c.S1 + 124);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lw(4, c.S1 + 124, c.A0);
                        prev = c.V0;
                        c.V0 = c.V0 << 2;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sll(2, 2, 2, c.V0, prev);
                        e.WriteU32(c.S1 + 120, c.V0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sw(2, c.S1 + 120, c.V0);
                        lhs = c.V1;
                        rhs = c.A0;
                        c.V1 = lhs + rhs;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Add(3, 3, 4, c.V1, lhs, rhs);
                        e.WriteU32(c.S1 + 116, c.V1);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sw(3, c.S1 + 116, c.V1);
                        c.V1 = e.ReadU32(c.S1 + 128);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lw(3, c.S1 + 128, c.V1);
                        c.A0 = e.ReadU32(c.S1 + 116);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lw(4, c.S1 + 116, c.A0);
                        lhs = c.V0;
                        rhs = c.V1;
                        c.V0 = lhs + rhs;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                        // For example, x = -3 and y = 5 give 10x = -30 in the word at offset 96
                        // and 10y = 50 in the word at offset 120.
                        e.WriteU32(c.S1 + 96, c.A0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sw(4, c.S1 + 96, c.A0);
                        c.V1 = c.A0;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Move(3, 4, c.V1);
                        e.WriteU32(c.S1 + 120, c.V0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sw(2, c.S1 + 120, c.V0);
                        // The word at offset 100 gets 10y on both paths. Byte 6 becomes 1 when 10x
                        // is zero or positive, and 0 when it is negative.
                        if ((int)c.V1 >= 0)
                        {
                            e.WriteU32(c.S1 + 100, c.V0);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Sw(2, c.S1 + 100, c.V0);
                            e.WriteU8(c.S1 + 6, (byte)c.S0);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.InvalidateMem(c.S1 + 6, c.S0);
                        }
                        else
                        {
                            e.WriteU32(c.S1 + 100, c.V0);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Sw(2, c.S1 + 100, c.V0);
                            e.WriteU8(c.S1 + 6, (byte)0);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.InvalidateMem(c.S1 + 6, 0);
                        }
                        c.V0 = 1;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(2, c.V0);
                        // These constants become halfwords: A2 = 0xFFFFFFFC is stored at offset 20
                        // as 0xFFFC (-4), A1 = 7 goes to offset 22, and A0 = 9 goes to offset 24.
                        c.A2 = 0xFFFFFFFC;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(6, c.A2);
                        c.A1 = 7;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(5, c.A1);
                        // Byte 6 is read back to choose the halfword at offset 18. It is 0 unless
                        // byte 6 equals 1, in which case it is replaced with 8.
                        c.V1 = e.ReadU8(c.S1 + 6);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Invalidate(3);
                        c.A0 = 9;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(4, c.A0);
                        // Bytes 4 and 16 are both set to 1.
                        e.WriteU8(c.S1 + 4, (byte)c.V0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.InvalidateMem(c.S1 + 4, c.V0);
                        e.WriteU8(c.S1 + 16, (byte)c.V0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.InvalidateMem(c.S1 + 16, c.V0);
                        c.V0 = 1;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(2, c.V0);
                        e.WriteU16(c.S1 + 18, (ushort)0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sh(0, c.S1 + 18, 0);
                        e.WriteU16(c.S1 + 20, (ushort)c.A2);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sh(6, c.S1 + 20, c.A2);
                        e.WriteU16(c.S1 + 22, (ushort)c.A1);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sh(5, c.S1 + 22, c.A1);
                        if (c.V1 != c.V0)
                        {
                            e.WriteU16(c.S1 + 24, (ushort)c.A0);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Sh(4, c.S1 + 24, c.A0);
                        }
                        else
                        {
                            e.WriteU16(c.S1 + 24, (ushort)c.A0);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Sh(4, c.S1 + 24, c.A0);
                            c.V0 = 8;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Const(2, c.V0);
                            e.WriteU16(c.S1 + 18, (ushort)c.V0);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Sh(2, c.S1 + 18, c.V0);
                        }
                        // The word at offset 88 is raised by 0x400 when byte 6 is 0, and by 0x800
                        // otherwise. For example, a word of 0x1000 becomes 0x1400 or 0x1800.
                        c.V0 = e.ReadU8(c.S1 + 6);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Invalidate(2);
                        if (c.V0 == 0)
                        {
                            c.V0 = e.ReadU32(c.S1 + 88);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Lw(2, c.S1 + 88, c.V0);
                            prev = c.V0;
                            c.V0 = c.V0 + 0x400;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Addi(2, 2, 1024, c.V0, prev);
                            e.WriteU32(c.S1 + 88, c.V0);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Sw(2, c.S1 + 88, c.V0);
                        }
                        else
                        {
                            c.V0 = e.ReadU32(c.S1 + 88);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Lw(2, c.S1 + 88, c.V0);
                            prev = c.V0;
                            c.V0 = c.V0 + 0x800;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Addi(2, 2, 2048, c.V0, prev);
                            e.WriteU32(c.S1 + 88, c.V0);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Sw(2, c.S1 + 88, c.V0);
                        }
                        break;
                    // The high nibble of byte 9 chooses between two paths. When it is 0xF, three
                    // call results set the words at offsets 100 and 96, and the word at offset 156
                    // serves as working storage. Otherwise the method adjusts and copies the words
                    // at offsets 88 and 92 into other fields, clears several fields and sets byte
                    // 6 from byte 10.
                    case 0x801095E4:
                        c.V0 = e.ReadU8(c.S1 + 9);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Invalidate(2);
                        c.V1 = 0xF0;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(3, c.V1);
                        prev = c.V0;
                        // Only values 0xF0 to 0xFF in byte 9 pass the comparison. For example,
                        // 0xF3 takes the block below and 0xE3 does not.
                        c.V0 = c.V0 & 0xF0;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Andi(2, 2, 240, c.V0, prev);
                        if (c.V0 != c.V1)
                        {
                            // V0 = 6 is carried past the block to the store into byte 5 further
                            // down, so both paths set byte 5 to 6.
                            c.V0 = 6;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Const(2, c.V0);
                        }
                        else
                        {
                            c.V0 = 6;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Const(2, c.V0);
                            e.WriteU8(c.S1 + 5, (byte)c.V0);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.InvalidateMem(c.S1 + 5, c.V0);
                            c.V0 = 2;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Const(2, c.V0);
                            c.S0 = 0xFFFF0000;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Lui(16, c.S0);
                            // The word at offset 116 is set to 2 on this path.
                            e.WriteU32(c.S1 + 116, c.V0);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Sw(2, c.S1 + 116, c.V0);
                            e.WriteU8(c.S1 + 3, (byte)0);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.InvalidateMem(c.S1 + 3, 0);
                            e.WriteU8(c.S1 + 2, (byte)0);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.InvalidateMem(c.S1 + 2, 0);
                            // As in the case at 0x80109268, the mask 0xFFFF0000 seeds the word at
                            // offset 156. After the call, the ORed and doubled value is negative,
                            // and the word at offset 100 gets a value that is never positive.
                            e.WriteU32(c.S1 + 156, c.S0);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Sw(16, c.S1 + 156, c.S0);
                            c.RA = 0x80109618;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Const(31, c.RA);
                            CastlevaniaChronicles_main.func_80014754(c, m);
                            c.V1 = e.ReadU32(c.S1 + 156);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Lw(3, c.S1 + 156, c.V1);
                            lhs = c.V1;
                            rhs = c.V0;
                            c.V1 = lhs | rhs;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Bitwise(3, 3, 2, c.V1, lhs, rhs);
                            prev = c.V1;
                            c.V0 = c.V1 << 1;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Sll(2, 3, 1, c.V0, prev);
                            e.WriteU32(c.S1 + 156, c.V0);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Sw(2, c.S1 + 156, c.V0);
                            if ((int)c.V0 <= 0)
                            {
                                e.WriteU32(c.S1 + 100, c.V0);
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Sw(2, c.S1 + 100, c.V0);
                            }
                            else
                            {
                                e.WriteU32(c.S1 + 100, c.V0);
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Sw(2, c.S1 + 100, c.V0);
                                lhs = 0;
                                rhs = c.V0;
                                c.V0 = lhs - rhs;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Sub(2, 0, 2, c.V0, lhs, rhs);
                                e.WriteU32(c.S1 + 100, c.V0);
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Sw(2, c.S1 + 100, c.V0);
                            }
                            // The word at offset 156 keeps only its upper half before the second
                            // call. That upper half is ORed with the call's result, and the
                            // combined value is written both back to offset 156 and to offset 96.
                            c.V0 = e.ReadU32(c.S1 + 156);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Lw(2, c.S1 + 156, c.V0);
                            lhs = c.V0;
                            rhs = c.S0;
                            c.V0 = lhs & rhs;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Bitwise(2, 2, 16, c.V0, lhs, rhs);
                            e.WriteU32(c.S1 + 156, c.V0);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Sw(2, c.S1 + 156, c.V0);
                            c.RA = 0x80109650;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Const(31, c.RA);
                            CastlevaniaChronicles_main.func_80014754(c, m);
                            c.V1 = e.ReadU32(c.S1 + 156);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Lw(3, c.S1 + 156, c.V1);
                            lhs = c.V1;
                            rhs = c.V0;
                            c.V1 = lhs | rhs;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Bitwise(3, 3, 2, c.V1, lhs, rhs);
                            e.WriteU32(c.S1 + 156, c.V1);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Sw(3, c.S1 + 156, c.V1);
                            e.WriteU32(c.S1 + 96, c.V1);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Sw(3, c.S1 + 96, c.V1);
                            c.RA = 0x80109668;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Const(31, c.RA);
                            CastlevaniaChronicles_main.func_80014754(c, m);
                            prev = c.V0;
                            c.V0 = c.V0 & 1;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Andi(2, 2, 1, c.V0, prev);
                            // The low bit of the third result decides whether the word at offset
                            // 96 is negated. V0 is set to 32 on both paths, so the halfword at
                            // offset 86 always becomes 32.
                            if (c.V0 == 0)
                            {
                                c.V0 = 32;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Const(2, c.V0);
                            }
                            else
                            {
                                c.V0 = 32;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Const(2, c.V0);
                                c.V0 = e.ReadU32(c.S1 + 96);
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Lw(2, c.S1 + 96, c.V0);
                                lhs = 0;
                                rhs = c.V0;
                                c.V0 = lhs - rhs;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Sub(2, 0, 2, c.V0, lhs, rhs);
                                e.WriteU32(c.S1 + 96, c.V0);
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Sw(2, c.S1 + 96, c.V0);
                                c.V0 = 32;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Const(2, c.V0);
                            }
                            e.WriteU16(c.S1 + 86, (ushort)c.V0);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Sh(2, c.S1 + 86, c.V0);
                            // Byte 9 is cleared, and the break leaves the switch without running
                            // the path for other byte 9 values.
                            e.WriteU8(c.S1 + 9, (byte)0);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.InvalidateMem(c.S1 + 9, 0);
                            break;
                        }
                        // This path runs when byte 9 is below 0xF0. Byte 10 picks the sign of the
                        // word at offset 96: 0xFFFF0000 (-65536) when byte 10 is nonzero, and
                        // 0x10000 (65536) when it is zero.
                        c.V1 = e.ReadU8(c.S1 + 10);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Invalidate(3);
                        e.WriteU8(c.S1 + 5, (byte)c.V0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.InvalidateMem(c.S1 + 5, c.V0);
                        e.WriteU8(c.S1 + 3, (byte)0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.InvalidateMem(c.S1 + 3, 0);
                        if (c.V1 != 0)
                        {
                            e.WriteU8(c.S1 + 2, (byte)0);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.InvalidateMem(c.S1 + 2, 0);
                            c.V0 = 0xFFFF0000;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Lui(2, c.V0);
                        }
                        else
                        {
                            e.WriteU8(c.S1 + 2, (byte)0);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.InvalidateMem(c.S1 + 2, 0);
                            c.V0 = 0x10000;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Lui(2, c.V0);
                        }
                        e.WriteU32(c.S1 + 96, c.V0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sw(2, c.S1 + 96, c.V0);
                        // The old byte 9 and the old word at offset 88 are captured here, before
                        // the stores below clear byte 9. The old byte 9 is saved as a word at
                        // offset 136, and the old offset 88 word at offset 156.
                        c.A2 = e.ReadU8(c.S1 + 9);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Invalidate(6);
                        c.V1 = e.ReadU32(c.S1 + 92);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lw(3, c.S1 + 92, c.V1);
                        c.A0 = e.ReadU32(c.S1 + 88);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lw(4, c.S1 + 88, c.A0);
                        // The word at offset 100 is set to 0xFFFE0000, which is -131072 as a
                        // signed word.
                        c.V0 = 0xFFFE0000;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lui(2, c.V0);
                        e.WriteU32(c.S1 + 100, c.V0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sw(2, c.S1 + 100, c.V0);
                        prev = c.V1;
                        // The word at offset 92 drops by 0x2800 and the new value is also copied
                        // to offset 160. For example, 0xC800 becomes 0xA000.
                        c.V1 = c.V1 - 0x2800;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Addi(3, 3, -10240, c.V1, prev);
                        e.WriteU32(c.S1 + 92, c.V1);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sw(3, c.S1 + 92, c.V1);
                        c.V1 = e.ReadU8(c.S1 + 10);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Invalidate(3);
                        c.A1 = e.ReadU32(c.S1 + 92);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lw(5, c.S1 + 92, c.A1);
                        c.V0 = 1;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(2, c.V0);
                        // The halfwords at offsets 86 and 84, byte 9 and the word at offset 116
                        // are cleared, and byte 4 is set to 1.
                        e.WriteU16(c.S1 + 86, (ushort)0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sh(0, c.S1 + 86, 0);
                        e.WriteU8(c.S1 + 9, (byte)0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.InvalidateMem(c.S1 + 9, 0);
                        e.WriteU32(c.S1 + 116, 0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sw(0, c.S1 + 116, 0);
                        e.WriteU8(c.S1 + 4, (byte)c.V0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.InvalidateMem(c.S1 + 4, c.V0);
                        e.WriteU16(c.S1 + 84, (ushort)0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sh(0, c.S1 + 84, 0);
                        e.WriteU32(c.S1 + 136, c.A2);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sw(6, c.S1 + 136, c.A2);
                        e.WriteU32(c.S1 + 156, c.A0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sw(4, c.S1 + 156, c.A0);
                        // Byte 6 receives byte 10, which was read after the word at offset 92 was
                        // updated.
                        e.WriteU8(c.S1 + 6, (byte)c.V1);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.InvalidateMem(c.S1 + 6, c.V1);
                        e.WriteU32(c.S1 + 160, c.A1);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sw(5, c.S1 + 160, c.A1);
                        break;
                    // Sets byte 5 to 7 and clears bytes 2 and 3. It keeps copies of the words at
                    // offsets 88 and 92 in offsets 116 and 120. Three call results then set the
                    // words at offsets 96, 124, 100 and 128, and the halfword at offset 86 is set
                    // from byte 10.
                    case 0x80109708:
                        c.V1 = e.ReadU32(c.S1 + 88);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lw(3, c.S1 + 88, c.V1);
                        c.A0 = e.ReadU32(c.S1 + 92);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lw(4, c.S1 + 92, c.A0);
                        c.V0 = 7;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(2, c.V0);
                        e.WriteU8(c.S1 + 5, (byte)c.V0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.InvalidateMem(c.S1 + 5, c.V0);
                        e.WriteU8(c.S1 + 3, (byte)0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.InvalidateMem(c.S1 + 3, 0);
                        e.WriteU8(c.S1 + 2, (byte)0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.InvalidateMem(c.S1 + 2, 0);
                        e.WriteU32(c.S1 + 116, c.V1);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sw(3, c.S1 + 116, c.V1);
                        e.WriteU32(c.S1 + 120, c.A0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sw(4, c.S1 + 120, c.A0);
                        c.RA = 0x8010972C;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_80014754(c, m);
                        // The doubled result goes to offsets 156 and 96, and its negation to
                        // offset 124. For example, a result of 0x300 gives 0x600 and -0x600.
                        prev = c.V0;
                        c.V0 = c.V0 << 1;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sll(2, 2, 1, c.V0, prev);
                        e.WriteU32(c.S1 + 156, c.V0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sw(2, c.S1 + 156, c.V0);
                        e.WriteU32(c.S1 + 96, c.V0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sw(2, c.S1 + 96, c.V0);
                        lhs = 0;
                        rhs = c.V0;
                        c.V0 = lhs - rhs;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sub(2, 0, 2, c.V0, lhs, rhs);
                        c.S0 = 0xFFFF0000;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lui(16, c.S0);
                        e.WriteU32(c.S1 + 124, c.V0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sw(2, c.S1 + 124, c.V0);
                        // The word at offset 156 is reseeded with the mask 0xFFFF0000 before each
                        // of the next two calls.
                        e.WriteU32(c.S1 + 156, c.S0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sw(16, c.S1 + 156, c.S0);
                        c.RA = 0x8010974C;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_80014754(c, m);
                        c.V1 = e.ReadU32(c.S1 + 156);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lw(3, c.S1 + 156, c.V1);
                        // The word at offset 156 becomes ((mask | result) << 2) + 0xFFFF0000.
                        // Adding 0xFFFF0000 subtracts 0x10000 modulo 2^32. For example, a result
                        // of 0 gives 0xFFFC0000, then 0xFFFB0000.
                        lhs = c.V1;
                        rhs = c.V0;
                        c.V1 = lhs | rhs;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Bitwise(3, 3, 2, c.V1, lhs, rhs);
                        prev = c.V1;
                        c.V1 = c.V1 << 2;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sll(3, 3, 2, c.V1, prev);
                        lhs = c.V1;
                        rhs = c.S0;
                        c.V0 = lhs + rhs;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Add(2, 3, 16, c.V0, lhs, rhs);
                        e.WriteU32(c.S1 + 156, c.V0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sw(2, c.S1 + 156, c.V0);
                        // The word at offset 100 gets this value if it is zero or negative, or its
                        // negation otherwise, so it is never positive.
                        if ((int)c.V0 <= 0)
                        {
                            e.WriteU32(c.S1 + 100, c.V0);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Sw(2, c.S1 + 100, c.V0);
                        }
                        else
                        {
                            e.WriteU32(c.S1 + 100, c.V0);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Sw(2, c.S1 + 100, c.V0);
                            lhs = 0;
                            rhs = c.V0;
                            c.V0 = lhs - rhs;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Sub(2, 0, 2, c.V0, lhs, rhs);
                            e.WriteU32(c.S1 + 100, c.V0);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Sw(2, c.S1 + 100, c.V0);
                        }
                        e.WriteU32(c.S1 + 156, c.S0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sw(16, c.S1 + 156, c.S0);
                        c.RA = 0x8010977C;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_80014754(c, m);
                        c.V1 = e.ReadU32(c.S1 + 156);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lw(3, c.S1 + 156, c.V1);
                        lhs = c.V1;
                        rhs = c.V0;
                        c.V1 = lhs | rhs;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Bitwise(3, 3, 2, c.V1, lhs, rhs);
                        prev = c.V1;
                        // After the third call, (mask | result) << 2 goes to offset 156. The word
                        // at offset 128 gets a value that is never positive by the same rule as
                        // offset 100. For example, a result of 0x8000 gives 0xFFFF8000, then
                        // 0xFFFE0000.
                        c.V0 = c.V1 << 2;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sll(2, 3, 2, c.V0, prev);
                        e.WriteU32(c.S1 + 156, c.V0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sw(2, c.S1 + 156, c.V0);
                        if ((int)c.V0 <= 0)
                        {
                            e.WriteU32(c.S1 + 128, c.V0);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Sw(2, c.S1 + 128, c.V0);
                        }
                        else
                        {
                            e.WriteU32(c.S1 + 128, c.V0);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Sw(2, c.S1 + 128, c.V0);
                            lhs = 0;
                            rhs = c.V0;
                            c.V0 = lhs - rhs;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Sub(2, 0, 2, c.V0, lhs, rhs);
                            e.WriteU32(c.S1 + 128, c.V0);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Sw(2, c.S1 + 128, c.V0);
                        }
                        // The halfword at offset 86 becomes byte 10 shifted left by 8. For
                        // example, 3 gives 0x300. Byte 9 is cleared.
                        c.V0 = e.ReadU8(c.S1 + 10);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Invalidate(2);
                        e.WriteU8(c.S1 + 9, (byte)0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.InvalidateMem(c.S1 + 9, 0);
                        prev = c.V0;
                        c.V0 = c.V0 << 8;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sll(2, 2, 8, c.V0, prev);
                        e.WriteU16(c.S1 + 86, (ushort)c.V0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sh(2, c.S1 + 86, c.V0);
                        break;
                    // Sets byte 5 to 8, byte 3 to 2 and byte 2 to 255, and clears the words at
                    // offsets 96 and 100, byte 9 and the halfword at offset 86. It makes no calls.
                    case 0x801097B4:
                        c.V0 = 8;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(2, c.V0);
                        e.WriteU8(c.S1 + 5, (byte)c.V0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.InvalidateMem(c.S1 + 5, c.V0);
                        c.V0 = 2;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(2, c.V0);
                        e.WriteU8(c.S1 + 3, (byte)c.V0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.InvalidateMem(c.S1 + 3, c.V0);
                        c.V0 = 255;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(2, c.V0);
                        e.WriteU8(c.S1 + 2, (byte)c.V0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.InvalidateMem(c.S1 + 2, c.V0);
                        e.WriteU32(c.S1 + 96, 0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sw(0, c.S1 + 96, 0);
                        e.WriteU32(c.S1 + 100, 0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sw(0, c.S1 + 100, 0);
                        e.WriteU8(c.S1 + 9, (byte)0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.InvalidateMem(c.S1 + 9, 0);
                        e.WriteU16(c.S1 + 86, (ushort)0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sh(0, c.S1 + 86, 0);
                        break;
                    // Sets byte 16 to 1, the halfword at offset 18 to 0, the halfword at offset 20
                    // to 0xFFFC (-4), and the halfwords at offsets 22 and 24 to 10.
                    case 0x801097E0:
                        c.V0 = 1;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(2, c.V0);
                        e.WriteU8(c.S1 + 16, (byte)c.V0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.InvalidateMem(c.S1 + 16, c.V0);
                        c.V0 = 0xFFFFFFFC;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(2, c.V0);
                        e.WriteU16(c.S1 + 20, (ushort)c.V0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sh(2, c.S1 + 20, c.V0);
                        c.V0 = 0xA;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(2, c.V0);
                        e.WriteU16(c.S1 + 18, (ushort)0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sh(0, c.S1 + 18, 0);
                        e.WriteU16(c.S1 + 22, (ushort)c.V0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sh(2, c.S1 + 22, c.V0);
                        e.WriteU16(c.S1 + 24, (ushort)c.V0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sh(2, c.S1 + 24, c.V0);
                        break;
                    // This table target changes nothing in the record and falls through to the
                    // closing block.
                    case 0x80109800:
                        break;
                    // Any other table word is handed to Dispatcher.Call as the target. The method
                    // returns right after that call, so the block that reloads RA, S1, S0 and SP
                    // does not run on this path.
                    default:
                        Dispatcher.Call(c, m, c.V0);
                        return;
                }
            }
            // RA, S1 and S0 are reloaded from the slots they were saved in at entry, and SP is
            // raised by the same 40 bytes it was lowered by. Every path that leaves the switch by
            // break, or skips it for a selector of 11 or more, ends here.
            c.RA = e.ReadU32(c.SP + 32);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(31, c.SP + 32, c.RA);
            c.S1 = e.ReadU32(c.SP + 28);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(17, c.SP + 28, c.S1);
            c.S0 = e.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(16, c.SP + 24, c.S0);
            prev = c.SP;
            c.SP = c.SP + 40;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(29, 29, 40, c.SP, prev);
        }
    }
}
