/*
 * Five routines that work on a record whose address arrives in A0. They pass arguments in A1 to A3
 * and return results in V0, following the MIPS register convention. They read fields at fixed
 * offsets of the record and compare them with global words at 0x80060000 - 22520 and 0x80060000 -
 * 22516, and with a global halfword at 0x80060000 - 22496. Three routines turn a
 * field-minus-global difference into a whole count by dividing by 256 with rounding toward zero,
 * then test that count against thresholds. One routine scales a field, and the last one advances
 * the record and counts down a timer. Each register or memory step is followed by a PgxpCpu call
 * when Pgxp.CpuTracking is on, so any edit must keep those calls after the step they mirror, with
 * the same register numbers.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Context;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage8
    {
        /// <summary>
        /// Uses the record in A0 and two output pointers, A1 and A2. It writes +256 or -256 to *A2
        /// and writes the distance count, reduced by a threshold, to *A1. It returns 1 in V0 only
        /// when the count lies in a band just below that threshold.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010E5C8_stage8(CpuContext c, IMemory m)
        {
            var mm = (PSMemory)m;
            // A1 is reused below as an address base, so A3 keeps the first output pointer for
            // every later store.
            c.A3 = c.A1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move(7, 5, c.A3); }
            c.V0 = 0x00000100;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            c.A1 = 0x80060000;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
            // *A2 starts at +256, and only the negative branch below flips it to -256, so it ends
            // up recording the sign of the difference.
            mm.WriteU32(c.A2 + 0, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A2 + 0, c.V0); }
            c.V1 = mm.ReadU32(c.A0 + 88);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A0 + 88, c.V1); }
            // A0 holds the result; it stays 0 unless the final band test sets it to 1.
            c.A0 = 0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
            c.V0 = mm.ReadU32(c.A1 - 22520);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A1 - 22520, c.V0); }
            var __right = c.V0;
            c.V0 = c.V1 - c.V0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sub(2, 3, 2, c.V0, c.V1, __right); }
            // Both branches point A1 at the global base 0x80060000 - 22520, which the halfword
            // read at +24 uses later. The negative branch also adds 255 so that the arithmetic
            // shift by 8 rounds toward zero: -300 becomes -45 and then -1, where a plain shift
            // would give -2.
            if ((int)c.V0 >= 0) { var _rt = c.A1;
            c.A1 = c.A1 - 22520;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, -22520, c.A1, _rt); } }
            else
            {
                var _rt = c.A1;
                c.A1 = c.A1 - 22520;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, -22520, c.A1, _rt); }
                var __V0 = c.V0;
            c.V0 = c.V0 + 255;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 255, c.V0, __V0); }
            }
            var __shifted = c.V0;
            c.V0 = (uint)((int)c.V0 >> 8);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 8, c.V0, __shifted); }
            // A negative quotient is stored first and then replaced by its negation. As a result
            // *A3 ends as the absolute count, and *A2 is negated to -256.
            if ((int)c.V0 >= 0) { mm.WriteU32(c.A3 + 0, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A3 + 0, c.V0); } }
            else { mm.WriteU32(c.A3 + 0, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A3 + 0, c.V0); }
            var __V0 = c.V0;
            c.V0 = 0 - c.V0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sub(2, 0, 2, c.V0, 0, __V0); }
            mm.WriteU32(c.A3 + 0, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A3 + 0, c.V0); }
            c.V0 = mm.ReadU32(c.A2 + 0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A2 + 0, c.V0); }
            var __V0b = c.V0;
            c.V0 = 0 - c.V0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sub(2, 0, 2, c.V0, 0, __V0b); }
            mm.WriteU32(c.A2 + 0, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A2 + 0, c.V0); } }
            // The global halfword at base + 24 chooses the threshold: the value 2 selects 112 with
            // a band of 23, and any other value selects 104 with a band of 31.
            c.V1 = mm.ReadU16(c.A1 + 24);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.A1 + 24, c.V1); }
            c.V0 = 0x00000002;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // V1 becomes the count minus 112, and V0 is 1 when the count is below 89.
            if (c.V1 == c.V0) { c.V0 = mm.ReadU32(c.A3 + 0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A3 + 0, c.V0); }
            var __V0 = c.V0;
            c.V1 = c.V0 - 112;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(3, 2, -112, c.V1, __V0); }
            var __V1 = c.V1;
            c.V0 = ((int)c.V1 < -23) ? 1u : 0u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, -23, c.V0, __V1); } }
            else { c.V0 = mm.ReadU32(c.A3 + 0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A3 + 0, c.V0); }
            var __V0 = c.V0;
            c.V1 = c.V0 - 104;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(3, 2, -104, c.V1, __V0); }
            var __V1 = c.V1;
            c.V0 = ((int)c.V1 < -31) ? 1u : 0u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, -31, c.V0, __V1); } }
            // The reduced count goes to *A3 on both paths. A0 becomes 1 only when V0 is 0 and V1
            // is negative, which means a count of 89..111 in mode 2 or 73..103 otherwise. Example:
            // a count of 84 outside mode 2 gives -20, which is not below -31, so the result is 1
            // and *A3 = -20; in mode 2 it gives -28, which is below -23, so the result is 0.
            if (c.V0 != 0) { mm.WriteU32(c.A3 + 0, c.V1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.A3 + 0, c.V1); } }
            else { mm.WriteU32(c.A3 + 0, c.V1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.A3 + 0, c.V1); }
            if ((int)c.V1 < 0) { c.A0 = 0x00000001;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); } } }
            c.V0 = c.A0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move(2, 4, c.V0); }
            return;
        }

        /// <summary>
        /// Returns A2, -A2 or 2*A2 in V0 and sets byte +5 of the record to 1 on both outer paths.
        /// When A1 is positive the result is -A2. Otherwise it returns A2 when the absolute rounded
        /// count of (field +88 - global) / 256 is below 81 or when the mode halfword equals 2, and
        /// 2*A2 in every other case.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010E66C(CpuContext c, IMemory m)
        {
            var mm = (PSMemory)m;
            c.V0 = 0x00000001;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // V0 was set to 1 just above, so the byte stored at +5 is 1 on both branches.
            if ((int)c.A1 <= 0) { mm.WriteU8(c.A0 + 5, (byte)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 5, c.V0); }
            c.V0 = 0x80060000;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            c.V1 = mm.ReadU32(c.A0 + 88);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A0 + 88, c.V1); }
            var __address1 = c.V0 - 22520;
            c.V0 = mm.ReadU32(__address1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(2, __address1, c.V0); }
            var __left = c.V1;
            var __right = c.V0;
            c.V1 = c.V1 - c.V0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, __left, __right); }
            // Adds a bias of 255 to negative differences so the shift rounds toward zero, the same
            // way as in func_8010E5C8_stage8.
            if ((int)c.V1 < 0) { var __V1 = c.V1;
            c.V1 = c.V1 + 255;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 255, c.V1, __V1); } }
            c.V0 = mm.ReadU8(c.A0 + 6);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            if (c.V0 == 0) { var __V1 = c.V1;
            c.V1 = (uint)((int)c.V1 >> 8);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 8, c.V1, __V1); } }
            else { var __V1 = c.V1;
            c.V1 = (uint)((int)c.V1 >> 8);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 8, c.V1, __V1); } }
            // Negative counts are negated, so V0 holds the absolute count for the threshold test.
            if ((int)c.V1 >= 0) { c.V0 = c.V1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move(2, 3, c.V0); } }
            else { c.V0 = c.V1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move(2, 3, c.V0); }
            var __V0 = c.V0;
            c.V0 = 0 - c.V0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sub(2, 0, 2, c.V0, 0, __V0); } }
            var __abs = c.V0;
            // Example: a difference of 20736 gives 81, which is not below 81, so the code goes on
            // to the mode check; a difference of 20735 gives 80 and returns A2 at once.
            c.V0 = ((int)c.V0 < 81) ? 1u : 0u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, 81, c.V0, __abs); }
            if (c.V0 != 0) { c.V0 = c.A2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move(2, 6, c.V0); }
            return; }
            c.V0 = c.A2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move(2, 6, c.V0); }
            c.V0 = 0x80060000;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            // 0x80060000 - 22496 is the same halfword that func_8010E5C8_stage8 reads at global
            // base + 24.
            c.V1 = mm.ReadU16(c.V0 - 22496);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.V0 - 22496, c.V1); }
            c.V0 = 0x00000002;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            if (c.V1 == c.V0) { c.V0 = c.A2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move(2, 6, c.V0); }
            return; }
            c.V0 = c.A2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move(2, 6, c.V0); }
            // V0 was set to the original A2 just above, but the move after this if copies the
            // doubled A2 into V0, so this path returns 2*A2: for example, 3 returns 6.
            var __A2 = c.A2;
            c.A2 = c.A2 << 1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sll(6, 6, 1, c.A2, __A2); } }
            else { mm.WriteU8(c.A0 + 5, (byte)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 5, c.V0); }
            // On the A1 > 0 path the negated A2 reaches V0 through the final move, so A2 = 5
            // returns -5.
            var __A2 = c.A2;
            c.A2 = 0 - c.A2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sub(6, 0, 6, c.A2, 0, __A2); } }
            c.V0 = c.A2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move(2, 6, c.V0); }
        }

        /// <summary>
        /// Returns 1 in V0 when (field +92 - global word at 0x80060000 - 22516) / 256, rounded
        /// toward zero, is below 48, and returns 0 otherwise. No absolute value is taken, so any
        /// negative difference returns 1. Example: a difference of 12288 gives 48 and returns 0,
        /// while 12287 gives 47 and returns 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010E70C(CpuContext c, IMemory m)
        {
            var mm = (PSMemory)m;
            c.V0 = 0x80060000;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            c.V1 = mm.ReadU32(c.A0 + 92);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A0 + 92, c.V1); }
            var __address2 = c.V0 - 22516;
            c.V0 = mm.ReadU32(__address2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(2, __address2, c.V0); }
            var __right = c.V0;
            c.V0 = c.V1 - c.V0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sub(2, 3, 2, c.V0, c.V1, __right); }
            // Both branches clear A0 as the default result, and only the negative branch adds the
            // rounding bias of 255.
            if ((int)c.V0 >= 0) { c.A0 = 0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); } }
            else { c.A0 = 0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
            var __V0 = c.V0;
            c.V0 = c.V0 + 255;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 255, c.V0, __V0); } }
            var __shifted = c.V0;
            c.V0 = (uint)((int)c.V0 >> 8);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 8, c.V0, __shifted); }
            var __distance = c.V0;
            c.V0 = ((int)c.V0 < 48) ? 1u : 0u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, 48, c.V0, __distance); }
            if (c.V0 != 0) { c.A0 = 0x00000001;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); } }
            c.V0 = c.A0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move(2, 4, c.V0); }
            return;
        }

        /// <summary>
        /// When word +140 is at least 3 (signed comparison), it divides word +96 by 4 with an
        /// arithmetic shift and returns word +140 in V0. Otherwise it returns 0 and leaves the
        /// record unchanged. The shift rounds toward negative infinity, so -101 becomes -26.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010E748_stage8(CpuContext c, IMemory m)
        {
            var mm = (PSMemory)m;
            c.V0 = mm.ReadU32(c.A0 + 140);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0 + 140, c.V0); }
            var __V0 = c.V0;
            c.V0 = ((int)c.V0 < 3) ? 1u : 0u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, 3, c.V0, __V0); }
            if (c.V0 == 0) { c.V1 = mm.ReadU32(c.A0 + 96);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A0 + 96, c.V1); }
            // V0 is read again here; because this path needs it to be at least 3, the value
            // returned is never 0.
            c.V0 = mm.ReadU32(c.A0 + 140);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0 + 140, c.V0); }
            var __V1 = c.V1;
            c.V1 = (uint)((int)c.V1 >> 2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 2, c.V1, __V1); }
            mm.WriteU32(c.A0 + 96, c.V1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.A0 + 96, c.V1); }
            return; }
            c.V0 = 0x00000000;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
            return;
        }

        /// <summary>
        /// Adds word +96 into +88 and word +100 into +92, then decrements the halfword counter at
        /// +86. When the counter reaches 0 it calls CastlevaniaChronicles_main.func_80029498 with
        /// the record. Afterwards it moves +96 eight further from zero and adds 32 to +100. S0 and
        /// RA are saved in a 24-byte frame because S0 must hold the record across that call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010E778(CpuContext c, IMemory m)
        {
            var mm = (PSMemory)m;
            var __SP = c.SP;
            c.SP = c.SP - 24;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -24, c.SP, __SP); }
            mm.WriteU32(c.SP + 16, c.S0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16, c.S0); }
            c.S0 = c.A0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, c.S0); }
            mm.WriteU32(c.SP + 20, c.RA);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 20, c.RA); }
            // All three input fields are loaded before any store, so both sums use the values as
            // they were on entry.
            c.V0 = mm.ReadU32(c.S0 + 88);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 88, c.V0); }
            c.V1 = mm.ReadU32(c.S0 + 96);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0 + 96, c.V1); }
            c.A0 = mm.ReadU32(c.S0 + 100);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0 + 100, c.A0); }
            var __left = c.V0;
            var __right = c.V1;
            c.V0 = c.V0 + c.V1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, __left, __right); }
            c.V1 = mm.ReadU32(c.S0 + 92);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0 + 92, c.V1); }
            mm.WriteU32(c.S0 + 88, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 88, c.V0); }
            c.V0 = mm.ReadU16(c.S0 + 86);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0 + 86, c.V0); }
            var __left2 = c.V1;
            var __right2 = c.A0;
            c.V1 = c.V1 + c.A0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 4, c.V1, __left2, __right2); }
            // The counter is stored as 16 bits, and the mask makes the zero test match the stored
            // halfword. Counting from 1 to 0 triggers the call, while 0 wraps to 0xFFFF and does
            // not.
            var __count = c.V0;
            c.V0 = c.V0 - 0x00000001;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -1, c.V0, __count); }
            mm.WriteU16(c.S0 + 86, (ushort)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S0 + 86, c.V0); }
            var __masked = c.V0;
            c.V0 = c.V0 & 0x0000FFFF;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 65535, c.V0, __masked); }
            // Field +92 is written on both paths before the call, so func_80029498 sees both
            // updated sums.
            if (c.V0 != 0) { mm.WriteU32(c.S0 + 92, c.V1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S0 + 92, c.V1); } }
            else { mm.WriteU32(c.S0 + 92, c.V1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S0 + 92, c.V1); }
            c.A0 = c.S0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
            // RA is set to the address just after the call site, before control passes to the
            // callee.
            c.RA = 0x8010E7C4;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            CastlevaniaChronicles_main.func_80029498(c, m);
            }
            // Field +96 is read after the call, so any change the callee made to it is included.
            // Zero counts as non-positive, so 0 becomes -8, 5 becomes 13 and -5 becomes -13.
            c.V0 = mm.ReadU32(c.S0 + 96);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 96, c.V0); }
            if ((int)c.V0 <= 0) { var __V0 = c.V0;
            c.V0 = c.V0 - 8;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -8, c.V0, __V0); } }
            else { var __V0 = c.V0;
            c.V0 = c.V0 + 8;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 8, c.V0, __V0); } }
            mm.WriteU32(c.S0 + 96, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 96, c.V0); }
            c.V0 = mm.ReadU32(c.S0 + 100);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 100, c.V0); }
            var __speed = c.V0;
            c.V0 = c.V0 + 32;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 32, c.V0, __speed); }
            // Field +100 grows by 32 after it has been added in above, so the next call adds 32
            // more to +92.
            mm.WriteU32(c.S0 + 100, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 100, c.V0); }
            // Restores S0 and RA from frame offsets 16 and 20, matching the prologue, then
            // releases the 24 bytes.
            c.RA = mm.ReadU32(c.SP + 20);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 20, c.RA); }
            c.S0 = mm.ReadU32(c.SP + 16);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16, c.S0); }
            var __SPout = c.SP;
            c.SP = c.SP + 24;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 24, c.SP, __SPout); }
            return;
        }

    }
}
