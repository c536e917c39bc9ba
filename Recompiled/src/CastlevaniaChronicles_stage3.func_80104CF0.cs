/*
 * Updates one object per call through a small state machine keyed by the byte at S0+5. It works on
 * the emulated CPU registers in c and the emulated memory m, and mirrors each register or memory
 * step into the PGXP tracker when Pgxp.CpuTracking is on. It first stores incoming positions: V1
 * goes to S0+140, and V0+A0 goes to S0+136, each with a copy shifted right by 8. State 0 probes a
 * point through func_80028780 and then either switches to state 1 or picks an index. States 1 and
 * 2 count down the halfword at S0+86, state 2 also follows a record at a fixed address, and state
 * 3 steps the index at S0+116 back and forth between 0 and 14. Every path then copies a 15-pair
 * signed byte table onto the stack, writes four halfwords at S0+18..S0+24 from the pair selected
 * by S0+116, bumps S0+84, and pops an 88-byte stack frame.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static Recompiled.CastlevaniaChronicles_main;
#pragma warning disable CS8981, IDE1006, IDE0060, IDE0059, IDE0004, IDE0051

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage3
    {
        /// <summary>
        /// Preconditions: S0 points at the object record, SP points at an 88-byte frame holding
        /// saved RA at +84 and saved S0 at +80, and for state 0 the frame holds two-byte entries at
        /// SP+16. V0, A0 and V1 carry the incoming position values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80104CF0_stage3(CpuContext c, IMemory m)
        {
            // The cast is needed for the unaligned word helpers used in the table copy. It throws
            // InvalidCastException if m is any other IMemory implementation.
            PSMemory psm = (PSMemory)m;
            // Each operation that overwrites one of its own sources first saves the old source
            // values here, so the PGXP call receives the operands as they were. The first integer
            // arguments to PgxpCpu are register numbers: 2 is V0, 3 is V1, 4 is A0, 5 is A1, 29 is
            // SP and 31 is RA.
            uint prev, prev2;

            // The raw V1 goes to S0+140 and its arithmetic shift right by 8 goes to S0+92. The
            // shift keeps the sign, so -512 becomes -2.
            psm.WriteU32(c.S0 + 140, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 140, c.V1);

            prev = c.V1;
            c.V1 = (uint)((int)c.V1 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, prev);

            psm.WriteU32(c.S0 + 92, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 92, c.V1);
            // V1 becomes the state byte that drives the dispatch below. Byte loads are not
            // tracked, so the tracker forgets register 3.
            c.V1 = psm.ReadU8(c.S0 + 5);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            prev = c.V0;
            prev2 = c.A0;
            // The sum V0+A0 is kept whole at S0+136 and shifted by 8 at S0+88. S0+88 and S0+92
            // form the pair that state 0 reads and state 2 overwrites.
            c.V0 = c.V0 + c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, prev, prev2);
            psm.WriteU32(c.S0 + 136, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 136, c.V0);

            prev = c.V0;
            c.V0 = (uint)((int)c.V0 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, prev);

            psm.WriteU32(c.S0 + 88, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 88, c.V0);
            // V1 is a zero-extended byte (0..255), so the signed "less than 2" tests below are
            // true only for 0 and 1.
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

            // State 1 leaves this if/else and continues at the countdown after it.
            if (c.V1 == c.V0)
            {
                prev = c.V1;
                c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 2, c.V0, prev);
            }
            else
            {
                prev = c.V1;
                c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 2, c.V0, prev);

                // The state is 2 or more here; it is tested against 2, then against 3.
                if (c.V0 == 0)
                {
                    c.V0 = 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                else
                {
                    c.V0 = 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

                    // State 0 jumps to its handler with V0 set to the fixed base that l_loadBase
                    // would also set.
                    if (c.V1 == 0)
                    {
                        c.V0 = 2148532224;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        goto l_state0;
                    }

                    c.V0 = 2148532224;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    prev = c.SP;
                    c.A0 = c.SP + 48;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 48, c.A0, prev);
                    goto l_copyTable;
                }

                // State 2 goes to the countdown that may follow the external record.
                if (c.V1 == c.V0)
                {
                    c.V0 = 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    goto l_state2;
                }

                c.V0 = 3;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

                // State 3 goes to the index stepping handler.
                if (c.V1 == c.V0)
                {
                    c.V0 = 2148532224;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    goto l_state3;
                }

                // States 4..255 skip all updates. V0 and A0 are set exactly as l_loadBase and
                // l_stackBuffer would set them, so the table copy sees the same inputs.
                c.V0 = 2148532224;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                prev = c.SP;
                c.A0 = c.SP + 48;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 48, c.A0, prev);
                goto l_copyTable;

            // The flag byte at S0+6 and the index at S0+116 select a two-byte entry at
            // SP+16+index*2. For example, index 3 reads SP+22 and SP+23.
            l_state0:
                c.V0 = psm.ReadU8(c.S0 + 6);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                c.V1 = psm.ReadU32(c.S0 + 116);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 116, c.V1);

                // A nonzero flag skips the else arm and continues below it, where the entry's
                // first byte is negated, mirroring the horizontal offset.
                if (c.V0 != 0)
                {
                    prev = c.SP;
                    c.V0 = c.SP + 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 16, c.V0, prev);
                }
                else
                {
                    // With a zero flag, the first byte is used as is in A0 and the second byte is
                    // moved to the top of V0 for sign extension.
                    prev = c.SP;
                    c.V0 = c.SP + 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 16, c.V0, prev);

                    prev = c.V1;
                    c.V0 = c.V1 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, prev);

                    prev = c.SP;
                    c.V1 = c.SP + 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 29, 16, c.V1, prev);

                    prev = c.V1;
                    prev2 = c.V0;
                    c.V1 = c.V1 + c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, prev, prev2);
                    c.V0 = psm.ReadU8(c.V1 + 1);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    c.A0 = (uint)(sbyte)psm.ReadU8(c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);

                    prev = c.V0;
                    c.V0 = c.V0 << 24;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 24, c.V0, prev);

                    goto l_offsetFromTable;
                }

                prev = c.V1;
                c.V1 = c.V1 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 1, c.V1, prev);

                prev = c.V0;
                prev2 = c.V1;
                c.V0 = c.V0 + c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, prev, prev2);
                c.V1 = (uint)(sbyte)psm.ReadU8(c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                c.V0 = psm.ReadU8(c.V0 + 1);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                prev = c.V1;
                // The negation is the mirrored form of the horizontal table offset.
                c.A0 = 0x0 - c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 0, 3, c.A0, 0, prev);

                prev = c.V0;
                c.V0 = c.V0 << 24;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 24, c.V0, prev);

            // Shifting left by 24 and then arithmetically right by 24 sign-extends the second
            // byte; 0xFD becomes -3.
            l_offsetFromTable:
                prev = c.V0;
                c.A1 = (uint)((int)c.V0 >> 24);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 2, 24, c.A1, prev);

                // The probe x is S0+88 plus the table offset times 256. A negative sum gets +2047
                // before the shift right by 11, so the division by 2048 truncates toward zero
                // instead of flooring: -4096 gives -2, and -1 gives 0.
                c.V1 = psm.ReadU32(c.S0 + 88);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 88, c.V1);

                prev = c.A0;
                c.V0 = c.A0 << 8;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 8, c.V0, prev);

                prev = c.V1;
                prev2 = c.V0;
                c.A0 = c.V1 + c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 3, 2, c.A0, prev, prev2);

                if ((int)c.A0 < 0)
                {
                    prev = c.A0;
                    c.A0 = c.A0 + 2047;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 2047, c.A0, prev);
                }

                // The probe y is built the same way from S0+92 and the sign-extended second byte.
                c.V1 = psm.ReadU32(c.S0 + 92);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 92, c.V1);

                prev = c.A1;
                c.V0 = c.A1 << 8;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 8, c.V0, prev);

                prev = c.V1;
                prev2 = c.V0;
                c.V1 = c.V1 + c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, prev, prev2);

                // Both arms shift A0 right by 11, whose bias was already applied above. Only the
                // negative arm biases V1 before A1 is formed from it.
                if ((int)c.V1 >= 0)
                {
                    prev = c.A0;
                    c.A0 = (uint)((int)c.A0 >> 11);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 11, c.A0, prev);
                }
                else
                {
                    prev = c.A0;
                    c.A0 = (uint)((int)c.A0 >> 11);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 11, c.A0, prev);

                    prev = c.V1;
                    c.V1 = c.V1 + 2047;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 2047, c.V1, prev);
                }

                prev = c.V1;
                c.A1 = (uint)((int)c.V1 >> 11);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 3, 11, c.A1, prev);

                // A0 and A1 are the arguments. RA is overwritten here, but the epilogue reloads it
                // from the frame before returning.
                c.RA = 0x80104DCC;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80028780(c, m);

                // A result of exactly 1 resets the words at S0+100 and S0+96, writes 1 to the
                // state byte and to S0+8, and clears S0+3. The next call then takes the state 1
                // countdown.
                c.V1 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
                c.V0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

                if (c.V1 == c.V0)
                {
                    psm.WriteU32(c.S0 + 100, 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 100, 0);
                    psm.WriteU32(c.S0 + 96, 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 96, 0);

                    psm.WriteU8(c.S0 + 5, (byte)c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 5, c.V1);
                    psm.WriteU8(c.S0 + 3, (byte)0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 3, 0);
                    psm.WriteU8(c.S0 + 8, (byte)c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 8, c.V1);
                    goto l_loadBase;
                }

                // Any other result adds 8192 to the word at S0+100 and derives the index at S0+116
                // from the magnitude and sign of the new value.
                c.V0 = psm.ReadU32(c.S0 + 100);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 100, c.V0);

                prev = c.V0;
                c.A0 = c.V0 + 8192;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, 8192, c.A0, prev);

                // Both arms leave V0 equal to the absolute value of the new word in A0; V1 then
                // becomes its negation.
                if ((int)c.A0 >= 0)
                {
                    c.V0 = c.A0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 4, c.V0);
                }
                else
                {
                    c.V0 = c.A0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 4, c.V0);

                    prev = c.V0;
                    c.V0 = 0x0 - c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, 0, prev);
                }

                prev = c.V0;
                c.V1 = 0x0 - c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 2, c.V1, 0, prev);

                // Adding the sign bit before the shift right by 1 halves toward zero, so V1
                // becomes about -1.5 times the magnitude, and the shift by 16 floors. Example: A0
                // = 8192 gives V1 = -8192, then V0 = -4096, then V1 = -12288, and finally -1.
                prev = c.V1;
                c.V0 = c.V1 >> 31;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 3, 31, c.V0, prev);

                prev = c.V1;
                prev2 = c.V0;
                c.V0 = c.V1 + c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, prev, prev2);

                prev = c.V0;
                c.V0 = (uint)((int)c.V0 >> 1);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, prev);

                prev = c.V1;
                prev2 = c.V0;
                c.V1 = c.V1 + c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, prev, prev2);

                prev = c.V1;
                c.V1 = (uint)((int)c.V1 >> 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 16, c.V1, prev);

                // Values below -7 are clamped to -7, so the index stays within 0..14. The word at
                // S0+100 is stored unclamped in both arms.
                prev = c.V1;
                c.V0 = (uint)((int)c.V1 < -7 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, -7, c.V0, prev);

                if (c.V0 == 0)
                {
                    psm.WriteU32(c.S0 + 100, c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S0 + 100, c.A0);
                }
                else
                {
                    psm.WriteU32(c.S0 + 100, c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S0 + 100, c.A0);

                    c.V1 = 0xFFFFFFF9;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                }

                // A non-positive word gives the index 7+V1 (0..7), and a positive word gives 7-V1
                // (7..14). Examples: A0 = 8192 gives 8, and A0 = 0 gives 7.
                if ((int)c.A0 <= 0)
                {
                    prev = c.V1;
                    c.V0 = c.V1 + 7;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 7, c.V0, prev);
                }
                else
                {
                    prev = c.V1;
                    c.V0 = c.V1 + 7;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 7, c.V0, prev);

                    prev = c.V1;
                    c.V1 = 0x0 - c.V1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 3, c.V1, 0, prev);

                    prev = c.V1;
                    c.V0 = c.V1 + 7;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 7, c.V0, prev);
                }

                psm.WriteU32(c.S0 + 116, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 116, c.V0);
                goto l_loadBase;
            }

            // The state 1 countdown starts here. The halfword at S0+86 is decremented and tested
            // after masking to 16 bits, so a counter already at 0 wraps to 0xFFFF and counts as
            // nonzero.
            c.V0 = psm.ReadU16(c.S0 + 86);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 86, c.V0);
            prev = c.V0;
            c.V0 = c.V0 - 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, prev);
            psm.WriteU16(c.S0 + 86, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 86, c.V0);
            prev = c.V0;
            c.V0 = c.V0 & 0xFFFF;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 65535, c.V0, prev);

            // While counting, the state 1 path goes straight to the table copy, entering after
            // l_loadBase with V0 already set to the same base.
            if (c.V0 != 0)
            {
                c.V0 = 2148532224;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                goto l_stackBuffer;
            }

            c.V0 = 2148532224;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // When the countdown reaches zero, S0+1 is cleared, and l_clearFlags clears S0+4 and
            // S0+3. The state byte at S0+5 is left unchanged here.
            psm.WriteU8(c.S0 + 1, (byte)0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 1, 0);
            goto l_clearFlags;

        // State 2 uses the same countdown on S0+86 as state 1. While it is nonzero, the position
        // is taken from the record.
        l_state2:
            c.V0 = psm.ReadU16(c.S0 + 86);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 86, c.V0);
            prev = c.V0;
            c.V0 = c.V0 - 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, prev);
            psm.WriteU16(c.S0 + 86, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 86, c.V0);
            prev = c.V0;
            c.V0 = c.V0 & 0xFFFF;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 65535, c.V0, prev);

            if (c.V0 != 0)
            {
                // A1 holds the base of the record region; the record address itself is A1-22520,
                // kept in A0 below.
                c.A1 = 2147876864;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                goto l_followTarget;
            }

            c.A1 = 2147876864;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);

            psm.WriteU8(c.S0 + 1, (byte)0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 1, 0);

        // This tail is shared by states 1 and 2 when their countdown ends.
        l_clearFlags:
            psm.WriteU8(c.S0 + 4, (byte)0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 4, 0);
            psm.WriteU8(c.S0 + 3, (byte)0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 3, 0);
            goto l_loadBase;

        // The byte at record+36 is compared with the copy kept at S0+128 from the previous call.
        // When they differ, the horizontal offset at S0+120 is negated and the flag at S0+6 is
        // toggled.
        l_followTarget:
            prev = c.A1;
            c.A0 = c.A1 - 22520;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 5, -22520, c.A0, prev);

            c.V1 = psm.ReadU8(c.A0 + 36);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = psm.ReadU32(c.S0 + 128);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 128, c.V0);

            if (c.V0 != c.V1)
            {
                c.V0 = psm.ReadU32(c.S0 + 120);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 120, c.V0);
                c.V1 = psm.ReadU8(c.S0 + 6);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);

                prev = c.V0;
                c.V0 = 0x0 - c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, 0, prev);
                prev = c.V1;
                // XOR with 1 flips only bit 0 of the flag, so 0 becomes 1 and 1 becomes 0, and the
                // other bits are kept.
                c.V1 = c.V1 ^ 1;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 1, c.V1, prev);

                psm.WriteU32(c.S0 + 120, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 120, c.V0);
                psm.WriteU8(c.S0 + 6, (byte)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 6, c.V1);
            }

            // The new S0+88 is the record word at +0 plus the S0+120 offset times 256.
            c.V0 = psm.ReadU32(c.S0 + 120);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 120, c.V0);
            c.V1 = psm.ReadU32(c.A1 - 22520);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 - 22520, c.V1);

            prev = c.V0;
            c.V0 = c.V0 << 8;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, prev);
            prev = c.V1;
            prev2 = c.V0;
            c.V1 = c.V1 + c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, prev, prev2);
            psm.WriteU32(c.S0 + 88, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 88, c.V1);

            // If bit 1 of the record halfword at +24 is set, the vertical offset becomes S0+124
            // halved toward zero plus 8: 20 gives 18, and -5 gives 6. Otherwise S0+124 is used
            // unchanged.
            c.V0 = psm.ReadU16(c.A0 + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 + 24, c.V0);
            c.V1 = psm.ReadU32(c.S0 + 124);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 124, c.V1);

            prev = c.V0;
            c.V0 = c.V0 & 2;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 2, c.V0, prev);

            if (c.V0 == 0)
            {
                prev = c.V1;
                c.V0 = c.V1 >> 31;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 3, 31, c.V0, prev);
            }
            else
            {
                prev = c.V1;
                c.V0 = c.V1 >> 31;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 3, 31, c.V0, prev);

                prev = c.V1;
                prev2 = c.V0;
                c.V0 = c.V1 + c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, prev, prev2);

                prev = c.V0;
                c.V0 = (uint)((int)c.V0 >> 1);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, prev);

                prev = c.V0;
                c.V1 = c.V0 + 8;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, 8, c.V1, prev);
            }

            // The new S0+92 is the record word at +4 plus the chosen offset times 256.
            c.V0 = psm.ReadU32(c.A0 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 4, c.V0);

            prev = c.V1;
            c.V1 = c.V1 << 8;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 8, c.V1, prev);

            prev = c.V0;
            prev2 = c.V1;
            c.V0 = c.V0 + c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, prev, prev2);

            psm.WriteU32(c.S0 + 92, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 92, c.V0);

            // The current record+36 byte is saved so that the next call can detect a change.
            c.V0 = psm.ReadU8(c.A0 + 36);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);

            psm.WriteU32(c.S0 + 128, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 128, c.V0);
            goto l_loadBase;

        // The sign of the word at S0+132 picks the direction: non-negative steps the index at
        // S0+116 up toward 14, and negative steps it down toward 0.
        l_state3:
            c.V0 = psm.ReadU32(c.S0 + 132);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 132, c.V0);

            if ((int)c.V0 >= 0)
            {
                c.V0 = 14;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                c.V0 = 14;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

                c.V0 = psm.ReadU32(c.S0 + 116);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 116, c.V0);

                // At index 0 while moving down, the decremented value is discarded and not stored,
                // so the index stays 0 and the direction turns around.
                if (c.V0 == 0)
                {
                    prev = c.V0;
                    c.V0 = c.V0 - 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, prev);
                    goto l_turnAround;
                }

                // Otherwise the index drops by one and is stored.
                prev = c.V0;
                c.V0 = c.V0 - 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, prev);
                psm.WriteU32(c.S0 + 116, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 116, c.V0);
                goto l_advance;
            }

            // While moving up, any index other than 14 is incremented and stored. At 14 the
            // increment is discarded and the direction turns around instead.
            c.V1 = psm.ReadU32(c.S0 + 116);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 116, c.V1);

            if (c.V1 != c.V0)
            {
                prev = c.V1;
                c.V0 = c.V1 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 1, c.V0, prev);
                goto l_storeFrame;
            }

            prev = c.V1;
            c.V0 = c.V1 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 1, c.V0, prev);

        // Turning around flips bit 0 of S0+6 and negates S0+132, so the next call steps the other
        // way. The index keeps its end value on this call.
        l_turnAround:
            c.V0 = psm.ReadU8(c.S0 + 6);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            c.V1 = psm.ReadU32(c.S0 + 132);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 132, c.V1);

            prev = c.V0;
            c.V0 = c.V0 ^ 1;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 1, c.V0, prev);
            prev = c.V1;
            c.V1 = 0x0 - c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 3, c.V1, 0, prev);
            psm.WriteU8(c.S0 + 6, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 6, c.V0);
            psm.WriteU32(c.S0 + 132, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 132, c.V1);
            goto l_advance;

        // The stepped index is written back only on the non-turning paths.
        l_storeFrame:
            psm.WriteU32(c.S0 + 116, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 116, c.V0);

        // State 3 adds 8192 to S0+100 on every call, whether it stepped or turned.
        l_advance:
            c.V0 = psm.ReadU32(c.S0 + 100);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 100, c.V0);
            prev = c.V0;
            c.V0 = c.V0 + 8192;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 8192, c.V0, prev);
            psm.WriteU32(c.S0 + 100, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 100, c.V0);

        // Most paths join here to load the fixed table base into V0.
        l_loadBase:
            c.V0 = 2148532224;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);

        // A0 points at the 30-byte destination in the stack frame; the state 1 countdown path
        // enters here.
        l_stackBuffer:
            prev = c.SP;
            c.A0 = c.SP + 48;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 48, c.A0, prev);

        // Thirty bytes are copied from base+932 to SP+48. Seven words are moved with left/right
        // load and store pairs, so neither address needs 4-byte alignment, and then the two
        // trailing bytes are moved singly. A2, A3, T0 and T1 are overwritten.
        l_copyTable:
            prev = c.V0;
            c.T1 = c.V0 + 932;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 2, 932, c.T1, prev);
            c.A2 = psm.ReadWordLeft(c.A2, c.T1 + (0x0 + 3));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
            c.A2 = psm.ReadWordRight(c.A2, c.T1 + 0x0);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
            c.A3 = psm.ReadWordLeft(c.A3, c.T1 + (0x0 + 7));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
            c.A3 = psm.ReadWordRight(c.A3, c.T1 + (0x0 + 4));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
            c.T0 = psm.ReadWordLeft(c.T0, c.T1 + (0x0 + 11));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
            c.T0 = psm.ReadWordRight(c.T0, c.T1 + (0x0 + 8));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
            psm.WriteWordLeft(c.SP + (0x0 + 51), c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + (0x0 + 51), (uint)c.A2);
            psm.WriteWordRight(c.SP + 0x0 + 48, c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x0 + 48, (uint)c.A2);
            psm.WriteWordLeft(c.SP + (0x0 + 55), c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + (0x0 + 55), (uint)c.A3);
            psm.WriteWordRight(c.SP + 0x0 + 52, c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x0 + 52, (uint)c.A3);
            psm.WriteWordLeft(c.SP + (0x0 + 59), c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + (0x0 + 59), (uint)c.T0);
            psm.WriteWordRight(c.SP + 0x0 + 56, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x0 + 56, (uint)c.T0);
            c.A2 = psm.ReadWordLeft(c.A2, c.T1 + (0x0 + 15));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
            c.A2 = psm.ReadWordRight(c.A2, c.T1 + (0x0 + 12));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
            c.A3 = psm.ReadWordLeft(c.A3, c.T1 + 0x0 + 19);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
            c.A3 = psm.ReadWordRight(c.A3, c.T1 + (0x0 + 16));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
            c.T0 = psm.ReadWordLeft(c.T0, c.T1 + (0x0 + 23));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
            c.T0 = psm.ReadWordRight(c.T0, c.T1 + (0x0 + 20));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
            psm.WriteWordLeft(c.SP + (0x0 + 63), c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + (0x0 + 63), (uint)c.A2);
            psm.WriteWordRight(c.SP + 0x0 + 60, c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x0 + 60, (uint)c.A2);
            psm.WriteWordLeft(c.SP + (0x0 + 67), c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + (0x0 + 67), (uint)c.A3);
            psm.WriteWordRight(c.SP + 0x0 + 64, c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x0 + 64, (uint)c.A3);
            psm.WriteWordLeft(c.SP + (0x0 + 71), c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + (0x0 + 71), (uint)c.T0);
            psm.WriteWordRight(c.SP + 0x0 + 68, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x0 + 68, (uint)c.T0);
            c.A2 = psm.ReadWordLeft(c.A2, c.T1 + (0x0 + 27));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
            c.A2 = psm.ReadWordRight(c.A2, c.T1 + 0x0 + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
            // The last two bytes are sign-extended on load, but the byte stores keep only their
            // low 8 bits, so the copied bytes are unchanged.
            c.A3 = (uint)(sbyte)psm.ReadU8(c.T1 + 0x0 + 28);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
            c.T0 = (uint)(sbyte)psm.ReadU8(c.T1 + 0x0 + 29);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
            psm.WriteWordLeft(c.SP + 0x0 + 75, c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x0 + 75, (uint)c.A2);
            psm.WriteWordRight(c.SP + 0x0 + 72, c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x0 + 72, (uint)c.A2);
            psm.WriteU8(c.SP + 0x0 + 76, (byte)c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x0 + 76, (uint)c.A3);
            psm.WriteU8(c.SP + 0x0 + 77, (byte)c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x0 + 77, (uint)c.T0);
            // The index at S0+116, masked to its low 4 bits, selects the pair at SP+48+index*2.
            // For example, index 2 reads SP+52 and SP+53.
            c.V1 = psm.ReadU32(c.S0 + 116);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 116, c.V1);
            c.V0 = psm.ReadU8(c.S0 + 6);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);

            // A nonzero flag continues after the else arm, where the first byte is also negated,
            // which matches the mirroring used in state 0.
            if (c.V0 != 0)
            {
                prev = c.V1;
                c.V1 = c.V1 & 15;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 15, c.V1, prev);
            }
            else
            {
                prev = c.V1;
                c.V1 = c.V1 & 15;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 15, c.V1, prev);

                prev = c.V1;
                c.V1 = c.V1 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 1, c.V1, prev);
                prev = c.A0;
                prev2 = c.V1;
                c.V1 = c.A0 + c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 4, 3, c.V1, prev, prev2);
                c.V0 = psm.ReadU8(c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);

                // This sign-extends the first byte: 0xFB becomes -5.
                prev = c.V0;
                c.V0 = c.V0 << 24;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 24, c.V0, prev);
                prev = c.V0;
                c.V0 = (uint)((int)c.V0 >> 24);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 24, c.V0, prev);
                goto l_setOffset;
            }

            prev = c.V1;
            c.V1 = c.V1 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 1, c.V1, prev);
            prev = c.A0;
            prev2 = c.V1;
            c.V1 = c.A0 + c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 4, 3, c.V1, prev, prev2);
            c.V0 = psm.ReadU8(c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);

            prev = c.V0;
            c.V0 = c.V0 << 24;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 24, c.V0, prev);
            prev = c.V0;
            c.V0 = (uint)((int)c.V0 >> 24);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 24, c.V0, prev);
            prev = c.V0;
            c.V0 = 0x0 - c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, 0, prev);

        // S0+18 gets the first byte minus 4, S0+20 gets the second byte minus 4, and S0+22 and
        // S0+24 both get 8. V1 still points at the selected pair, which is why +1 reads its second
        // byte. Example: the pair (5, -3) with flag 0 gives 1 and -7, where -7 is stored as the
        // halfword 0xFFF9.
        l_setOffset:
            prev = c.V0;
            c.V0 = c.V0 - 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -4, c.V0, prev);
            psm.WriteU16(c.S0 + 18, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 18, c.V0);
            c.V0 = psm.ReadU8(c.V1 + 1);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            c.V1 = 8;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            psm.WriteU16(c.S0 + 22, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S0 + 22, c.V1);
            psm.WriteU16(c.S0 + 24, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S0 + 24, c.V1);

            prev = c.V0;
            c.V0 = c.V0 << 24;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 24, c.V0, prev);
            prev = c.V0;
            c.V0 = (uint)((int)c.V0 >> 24);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 24, c.V0, prev);
            prev = c.V0;
            c.V0 = c.V0 - 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -4, c.V0, prev);
            psm.WriteU16(c.S0 + 20, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 20, c.V0);

            // The halfword at S0+84 is incremented on every call regardless of state, and the
            // 16-bit store wraps 0xFFFF to 0.
            c.V0 = psm.ReadU16(c.S0 + 84);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 84, c.V0);
            prev = c.V0;
            c.V0 = c.V0 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, prev);
            psm.WriteU16(c.S0 + 84, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 84, c.V0);

            // The epilogue reloads RA and S0 from the caller-prepared frame and releases its 88
            // bytes. After this, S0 no longer refers to the object record.
            c.RA = psm.ReadU32(c.SP + 84);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 84, c.RA);
            c.S0 = psm.ReadU32(c.SP + 80);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 80, c.S0);

            prev = c.SP;
            c.SP = c.SP + 88;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 88, c.SP, prev);
            return;
        }
    }
}
