/*
 * Sets up and then steps a 180-byte table entry whose positions start from two words of a source
 * object. func_80108B78 gets an index from func_80029768, and only when that index is not negative
 * does it fill the entry at that index. Byte 1 is set to 41 and words 88 and 92 are copied from
 * the source at A0. Words 96 and 100 become steps built from two func_80014754 results, and the
 * low bit of a third result picks byte 6 of the source. func_80108C80 takes an entry pointer in A0
 * and, on each call, adds word 96 to word 88 and word 100 to word 92, then grows word 100 by 64.
 * It passes both positions to func_80028638 and, when the frame word at SP+20 is 257 or more
 * afterward, clears byte 1 and passes the entry to func_80029498.
 */
#pragma warning disable CS8981, CS0162, CS8965, CS0219
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage2 {
        /// <summary>
        /// Fills one table entry from the source object in A0, using A1 as a shift count for the
        /// starting value of word 100; a negative index from func_80029768 leaves the table
        /// untouched.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80108B78(CpuContext c, IMemory m) {
            PSMemory e = (PSMemory)m;
            {
                uint orig = c.SP;
                // A 32-byte frame whose slots 16 to 28 hold S0, S1, S2 and RA until the epilogue
                // restores them.
                c.SP = (uint)(c.SP - 32);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -32, c.SP, orig); }
            }
            e.WriteU32((uint)(c.SP + 24), c.S2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 24, c.S2); }
            // The source pointer moves to S2 and A1 moves to S1 because argument registers do not
            // survive the calls below; S1 is read as the shift count later on.
            c.S2 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 4, c.S2); }
            e.WriteU32((uint)(c.SP + 20), c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 20, c.S1); }
            c.S1 = c.A1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 5, c.S1); }
            e.WriteU32((uint)(c.SP + 28), c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 28, c.RA); }
            e.WriteU32((uint)(c.SP + 16), c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16, c.S0); }
            // RA is loaded with the return address the call would have pushed, as a jump-and-link
            // does.
            c.RA = 2148567960;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            CastlevaniaChronicles_main.func_80029768(c, m);
            c.V1 = c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 2, c.V1); }
            // A negative result skips all entry setup, and only the doubled value is left in V0
            // before the frame is restored.
            if ((int)c.V1 < 0) {
                uint orig = c.V1;
                c.V0 = c.V1 << 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 1, c.V0, orig); }
            } else {
                uint slot = c.V1;
                // These shifts and adds scale the index by 180 without a multiply: i*2+i = 3i,
                // 3i<<4 = 48i, 48i-3i = 45i, then 45i<<2 = 180i. For example, index 2 gives offset
                // 360.
                c.V0 = c.V1 << 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 1, c.V0, slot); }
                uint twice = c.V0;
                uint once = c.V1;
                c.V0 = twice + once;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, twice, once); }
                uint thrice = c.V0;
                c.V1 = c.V0 << 4;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 2, 4, c.V1, thrice); }
                uint times48 = c.V1;
                uint times3 = c.V0;
                c.V1 = times48 - times3;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, times48, times3); }
                uint times45 = c.V1;
                c.V1 = c.V1 << 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 2, c.V1, times45); }
                // The table base is built as a high half plus a negative low offset, as a
                // load-upper and add-immediate pair would form it.
                c.V0 = 2147876864;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                uint tableHi = c.V0;
                c.V0 = (uint)(c.V0 - 22456);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -22456, c.V0, tableHi); }
                uint entryOffset = c.V1;
                uint tableBase = c.V0;
                // S0 holds the entry pointer through the calls that follow.
                c.S0 = entryOffset + tableBase;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(16, 3, 2, c.S0, entryOffset, tableBase); }
                c.V0 = 41;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                // Byte 1 is set to 41, and func_80108C80 resets this byte to 0 when it ends the
                // entry.
                e.WriteU8((uint)(c.S0 + 1), (byte)(c.V0 & 0xFF));
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 1, c.V0); }
                c.V0 = e.ReadU32((uint)(c.S2 + 88));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S2 + 88, c.V0); }
                e.WriteU32((uint)(c.S0 + 88), c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 88, c.V0); }
                c.RA = 2148568020;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                CastlevaniaChronicles_main.func_80014754(c, m);
                c.V1 = c.V0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 2, c.V1); }
                // This is a signed remainder by 512 that truncates toward zero. A negative value
                // has 511 added before the arithmetic shift so its quotient rounds toward zero
                // rather than down. For example, -700 gives (-700+511)>>9 = -1.
                if ((int)c.V1 >= 0) {
                    uint orig = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 9);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 9, c.V0, orig); }
                } else {
                    uint orig = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 9);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 9, c.V0, orig); }
                    uint negRandA = c.V1;
                    c.V0 = c.V1 + 511;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 3, 511, c.V0, negRandA); }
                    uint biasedA = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 9);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 9, c.V0, biasedA); }
                }
                uint quotientA = c.V0;
                // The remainder is the value minus quotient*512, so it lies in -511..511 and keeps
                // the value's sign. For -700 this gives -700+512 = -188.
                c.V0 = c.V0 << 9;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 9, c.V0, quotientA); }
                uint randA = c.V1;
                uint multipleA = c.V0;
                c.V0 = randA - multipleA;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 3, 2, c.V0, randA, multipleA); }
                c.V1 = 256;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
                c.A0 = e.ReadU32((uint)(c.S0 + 88));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0 + 88, c.A0); }
                uint range256 = c.V1;
                uint remainderA = c.V0;
                // The step is 256 minus the remainder. For example, 1000 has remainder 488 and
                // gives -232, and a non-negative value always yields a step in -255..256.
                c.V1 = range256 - remainderA;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, range256, remainderA); }
                // Word 96 keeps this step for func_80108C80, and the same step is added once to
                // word 88 right away, so the position starts one step along.
                e.WriteU32((uint)(c.S0 + 96), c.V1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S0 + 96, c.V1); }
                uint baseA = c.A0;
                uint deltaA = c.V1;
                c.A0 = baseA + deltaA;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 3, c.A0, baseA, deltaA); }
                e.WriteU32((uint)(c.S0 + 88), c.A0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.S0 + 88, c.A0); }
                c.RA = 2148568076;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                CastlevaniaChronicles_main.func_80014754(c, m);
                c.V1 = c.V0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 2, c.V1); }
                // This repeats the truncating remainder with 256 (bias 255, shift 8), which gives
                // a remainder in -255..255.
                if ((int)c.V1 >= 0) {
                    uint orig = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 8);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 8, c.V0, orig); }
                } else {
                    uint orig = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 8);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 8, c.V0, orig); }
                    uint negRandB = c.V1;
                    c.V0 = c.V1 + 255;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 3, 255, c.V0, negRandB); }
                    uint biasedB = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 8);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 8, c.V0, biasedB); }
                }
                uint quotientB = c.V0;
                c.V0 = c.V0 << 8;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 8, c.V0, quotientB); }
                uint randB = c.V1;
                uint multipleB = c.V0;
                c.V0 = randB - multipleB;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 3, 2, c.V0, randB, multipleB); }
                c.V1 = 128;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
                uint shiftAmount = c.S1;
                uint spreadBase = c.V1;
                // The offset is 128 shifted left by the low five bits of the caller's A1, as a
                // variable shift masks its count. A1 = 1 gives 256, and a remainder of 44 then
                // gives 44-256 = -212.
                c.V1 = spreadBase << ((int)shiftAmount & 31);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, (int)shiftAmount & 31, c.V1, spreadBase); }
                uint remainderB = c.V0;
                uint spread = c.V1;
                c.V0 = remainderB - spread;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, remainderB, spread); }
                // Word 100 is the starting step for word 92, which func_80108C80 raises by 64 per
                // call.
                e.WriteU32((uint)(c.S0 + 100), c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 100, c.V0); }
                // The source word 92 is loaded here and stored into the entry after the two byte
                // writes.
                c.V0 = e.ReadU32((uint)(c.S2 + 92));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S2 + 92, c.V0); }
                // S1 is reused as the constant 1 once the shift count is spent. It is read again
                // after the next call, as the saved-register convention for S1 allows.
                c.S1 = 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(17, c.S1); }
                e.WriteU8((uint)(c.S0 + 4), (byte)(c.S1 & 0xFF));
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 4, c.S1); }
                e.WriteU8((uint)(c.S0 + 3), (byte)0);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 3, 0); }
                e.WriteU32((uint)(c.S0 + 92), c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 92, c.V0); }
                c.RA = 2148568144;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                CastlevaniaChronicles_main.func_80014754(c, m);
                uint coinRand = c.V0;
                // Only the low bit of the third result is kept: an even result stores 1 into
                // source byte 6 and an odd one stores 0.
                c.V0 = c.V0 & 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 1, c.V0, coinRand); }
                if (c.V0 == 0) {
                    e.WriteU8((uint)(c.S2 + 6), (byte)(c.S1 & 0xFF));
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S2 + 6, c.S1); }
                } else {
                    e.WriteU8((uint)(c.S2 + 6), (byte)0);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S2 + 6, 0); }
                }
            }
            // The saved registers come back from the same slots they were stored in, then the
            // frame is released.
            c.RA = e.ReadU32((uint)(c.SP + 28));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 28, c.RA); }
            c.S2 = e.ReadU32((uint)(c.SP + 24));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 24, c.S2); }
            c.S1 = e.ReadU32((uint)(c.SP + 20));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20, c.S1); }
            c.S0 = e.ReadU32((uint)(c.SP + 16));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16, c.S0); }
            {
                uint orig = c.SP;
                c.SP = (uint)(c.SP + 32);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 32, c.SP, orig); }
            }
        }

        /// <summary>
        /// Advances one entry by its steps, passes the new positions to func_80028638, and ends the
        /// entry when the frame word at SP+20 is 257 or more afterward.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80108C80(CpuContext c, IMemory m) {
            PSMemory e = (PSMemory)m;
            {
                uint orig = c.SP;
                c.SP = (uint)(c.SP - 32);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -32, c.SP, orig); }
            }
            e.WriteU32((uint)(c.SP + 24), c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 24, c.S0); }
            // S0 holds the entry so it is still available after the call, where it is passed on to
            // func_80029498.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, c.S0); }
            {
                uint orig = c.SP;
                // A2 and A3 point at frame slots 16 and 20 and are passed to func_80028638 as
                // well; slot 20 is read back after that call.
                c.A2 = (uint)(c.SP + 16);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 29, 16, c.A2, orig); }
            }
            {
                uint orig = c.SP;
                c.A3 = (uint)(c.SP + 20);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 29, 20, c.A3, orig); }
            }
            e.WriteU32((uint)(c.SP + 28), c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 28, c.RA); }
            c.A0 = e.ReadU32((uint)(c.S0 + 88));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0 + 88, c.A0); }
            c.V0 = e.ReadU32((uint)(c.S0 + 96));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 96, c.V0); }
            c.A1 = e.ReadU32((uint)(c.S0 + 100));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S0 + 100, c.A1); }
            uint valueA = c.A0;
            uint stepA = c.V0;
            // The new word 88 is word 88 plus the fixed step in word 96.
            c.A0 = valueA + stepA;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 2, c.A0, valueA, stepA); }
            c.V1 = c.A1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 5, c.V1); }
            c.V0 = e.ReadU32((uint)(c.S0 + 92));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 92, c.V0); }
            uint stepB = c.V1;
            // Word 100 grows by 64, but word 92 receives the step from before this increase. With
            // 100 = -212 and 92 = 1000, one call leaves 92 = 788 and 100 = -148, and the next
            // leaves 92 = 640 and 100 = -84.
            c.V1 = c.V1 + 64;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 64, c.V1, stepB); }
            e.WriteU32((uint)(c.S0 + 100), c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S0 + 100, c.V1); }
            e.WriteU32((uint)(c.S0 + 88), c.A0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.S0 + 88, c.A0); }
            uint valueB = c.V0;
            uint oldStepB = c.A1;
            c.V0 = valueB + oldStepB;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 5, c.V0, valueB, oldStepB); }
            e.WriteU32((uint)(c.S0 + 92), c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 92, c.V0); }
            // func_80028638 receives the updated word 88 in A0 and the updated word 92 in A1.
            c.A1 = c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 2, c.A1); }
            c.RA = 2148568268;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            CastlevaniaChronicles_main.func_80028638(c, m);
            c.V0 = e.ReadU32((uint)(c.SP + 20));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 20, c.V0); }
            uint result = c.V0;
            // This is a signed comparison, so any value up to 256, negatives included, keeps the
            // entry as it is.
            c.V0 = (uint)(((int)c.V0 < 257) ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, 257, c.V0, result); }
            // A zero result means the word was 257 or more: byte 1 is cleared and the entry
            // pointer goes to func_80029498 in A0.
            if (c.V0 == 0) {
                e.WriteU8((uint)(c.S0 + 1), (byte)0);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 1, 0); }
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                c.RA = 2148568300;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                CastlevaniaChronicles_main.func_80029498(c, m);
            }
            // RA and S0 are restored from their slots before the 32-byte frame is released.
            c.RA = e.ReadU32((uint)(c.SP + 28));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 28, c.RA); }
            c.S0 = e.ReadU32((uint)(c.SP + 24));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 24, c.S0); }
            {
                uint orig = c.SP;
                c.SP = (uint)(c.SP + 32);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 32, c.SP, orig); }
            }
        }

    }
}
