/*
 * Emits sixteen filled stack blocks through GsSortPoly, then bumps a pass counter kept in the
 * frame and either hands off to func_8010394C or restores saved registers and returns. Before the
 * loop, a value built from the incoming T0 and the word at SP+72 goes to rsin. Its result, divided
 * by 64 and plus 76, becomes a fixed width in FP. Each pass reads a 4-byte entry at S0 and fills
 * the block at SP+16 (bytes SP+24 to SP+53) from that entry, S1 to S4 and frame words. Entry needs
 * S0 to S4, T0 and the words at SP+56, SP+64, SP+68, SP+72 and SP+120 set.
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
        /// Works only on values already held in the context registers and the 120-byte stack frame,
        /// and returns nothing; every result lands in emulated memory or registers. Each pass of
        /// the loop calls GetClut and GsSortPoly once, so one call of this method makes sixteen
        /// calls to each before it reaches the counter check at the end.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801039AC_stage8(CpuContext c, IMemory m)
        {
            // The explicit cast throws InvalidCastException if m is any other IMemory; e and m are
            // the same object, and m is what gets forwarded to the callees.
            var e = (PSMemory)m;
            {
                // Each _pc style temporary keeps an operand from before its register is
                // overwritten, because the PgxpCpu calls take both the new result and the old
                // source values. Those calls receive values, not the context, so register results
                // are computed the same whether tracking is on or off; their leading numbers are
                // MIPS register numbers (4 is A0, 8 is T0).
                uint _pc = c.T0;
                // Uses the T0 passed in; T0 is reloaded from SP+72 on the next statement, so this
                // add must stay first.
                c.A0 = unchecked(c.T0 + 1U);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 8, unchecked((short)(1)), c.A0, _pc); }
            }
            c.T0 = e.ReadU32(unchecked(c.SP + 72U));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, unchecked(c.SP + 72U), c.T0); }
            {
                uint _pc = c.A0;
                // The incremented value times 16 is added to the word at SP+72. For T0 = 2 and a
                // word of 5 this gives 3*16 + 5 = 53.
                c.A0 = unchecked(c.A0 << 4);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 4, c.A0, _pc); }
            }
            // Plain 32-bit add whose overflow wraps; only the low 7 bits survive the mask that
            // follows.
            uint _pc_0 = c.A0;
            uint _pc_1 = c.T0;
            c.A0 = unchecked(_pc_0 + _pc_1);
            if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 8, c.A0, _pc_0, _pc_1); }
            {
                uint _pc = c.A0;
                // Masking with 127 wraps the sum every 128, so the term from T0 repeats every
                // eight T0 values. T0 = 7 and a word of 10 give 128 + 10 = 138, which becomes 10.
                c.A0 = unchecked(c.A0 & 127U);
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(4, 4, unchecked((ushort)(127)), c.A0, _pc); }
            }
            {
                // Adding 384 and then multiplying by 8 maps the masked 0..127 onto 3072..4088 in
                // steps of 8; 53 becomes 437 and then 3496, and 10 becomes 394 and then 3152.
                uint _pc = c.A0;
                c.A0 = unchecked(c.A0 + 384U);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked((short)(384)), c.A0, _pc); }
            }
            {
                uint _pc = c.A0;
                c.A0 = unchecked(c.A0 << 3);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 3, c.A0, _pc); }
            }
            // RA gets a fixed address so it holds what the call site would give it; the callees
            // receive the whole context, and control comes back here through the normal C# return.
            c.RA = unchecked(2148547020U);
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // rsin takes A0 and leaves its result in V0, which is the only value read from it
            // below.
            CastlevaniaChronicles_main.rsin(c, m);
            uint _tmp_0;
            // Signed division by 64 rounded toward zero: negative values get 63 added before the
            // shift. For -100 this gives (-100 + 63) >> 6 = -1 rather than the -2 a bare shift
            // gives; 200 gives 3.
            if ((int)(c.V0) < 0)
            {
                _tmp_0 = c.V0;
                c.V0 = unchecked(c.V0 + 63U);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)(63)), c.V0, _tmp_0); }
            }
            uint _tmp_1 = c.V0;
            // The cast to int makes >> an arithmetic shift, keeping the sign of the adjusted
            // value.
            c.V0 = unchecked((uint)(((int)(c.V0)) >> 6));
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 6, c.V0, _tmp_1); }
            uint _pc_2 = c.V0;
            // FP is that quotient plus 76 and never changes again in this call. It is both the
            // width added on the S6 side of each pass and the step S6 grows by; a quotient of 0
            // gives FP = 76.
            c.FP = unchecked(c.V0 + 76U);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(30, 2, unchecked((short)(76)), c.FP, _pc_2); }
            // S7 counts passes from zero and is compared against 16 at the end of each pass.
            c.S7 = 0U;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(23, 0, c.S7); }
            // S6 and S5 both start at -80 (0xFFFFFFB0 as an unsigned word). Both are subtracted
            // from the word at SP+56, so on pass 0 both spans start at that word plus 80.
            c.S6 = unchecked(4294967216U);
            if (Pgxp.CpuTracking) { PgxpCpu.Const(22, c.S6); }
            c.S5 = c.S6;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(21, 22, c.S5); }

            // The body runs at least once and repeats while S7 is below 16, giving exactly the
            // passes S7 = 0..15. The condition reads V0 as left by the comparison at the end of
            // the body, so nothing may write V0 after that comparison.
            do
            {
                // Gives the runtime a chance to handle pending interrupts once per pass, before
                // this pass reads anything.
                RecompOne.Runtime.Interrupts.Poll(c, m);
                // V1 holds the word at SP+56, the common origin of both spans; the low bit of the
                // byte at S0+2 picks which of the two layouts below is written.
                c.V1 = e.ReadU32(unchecked(c.SP + 56U));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, unchecked(c.SP + 56U), c.V1); }
                c.V0 = e.ReadU8(unchecked(c.S0 + 2U));
                // A byte load carries no tracked value, so V0's tracking is dropped instead of
                // updated.
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                uint _pc_3 = c.V1;
                uint _pc_4 = c.S5;
                // A0 = origin - S5 starts the span driven by S5 and the word at SP+68. It is
                // computed before the branch because both layouts use it. With origin 100 on pass
                // 0, A0 = 100 + 80 = 180.
                c.A0 = unchecked(_pc_3 - _pc_4);
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(4, 3, 21, c.A0, _pc_3, _pc_4); }
                uint _pc_5 = c.V0;
                c.V0 = unchecked(c.V0 & 1U);
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, unchecked((ushort)(1)), c.V0, _pc_5); }
                // Bit clear: pairs SP+24/26 and SP+32/34 take the S5 span with S4 as second
                // halfword, and pairs SP+40/42 and SP+48/50 take the FP span with S1.
                if (c.V0 == 0U)
                {
                    {
                        uint _pc = c.V1;
                        uint _pc_6 = c.S6;
                        // V1 = origin - S6 starts the FP-driven span; on pass 0 it equals A0
                        // because S5 and S6 both start at -80.
                        c.V1 = unchecked(_pc - _pc_6);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 22, c.V1, _pc, _pc_6); }
                    }
                    // The word at SP+68 is reread every pass. It is the width added to A0 here and
                    // the step S5 grows by at the end of the pass.
                    c.T0 = e.ReadU32(unchecked(c.SP + 68U));
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, unchecked(c.SP + 68U), c.T0); }
                    // Only the low 16 bits of each register are stored, so larger values wrap;
                    // 65536 + 5 is written as 5.
                    e.WriteU16(unchecked(c.SP + 26U), (ushort)(c.S4));
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(20, unchecked(c.SP + 26U), c.S4); }
                    // SP+32 takes the span start A0, and SP+34 repeats S4, so both S5-side pairs
                    // share the same second halfword.
                    e.WriteU16(unchecked(c.SP + 32U), (ushort)(c.A0));
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(4, unchecked(c.SP + 32U), c.A0); }
                    e.WriteU16(unchecked(c.SP + 34U), (ushort)(c.S4));
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(20, unchecked(c.SP + 34U), c.S4); }
                    // S1 is the second halfword of both FP-side pairs, SP+42 and SP+50.
                    e.WriteU16(unchecked(c.SP + 42U), (ushort)(c.S1));
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(17, unchecked(c.SP + 42U), c.S1); }
                    // SP+48 is the start V1 of the FP span; its end, V1 + FP + 1, is stored at
                    // SP+40 after the branch. With V1 = 180 and FP = 76 that end is 257.
                    e.WriteU16(unchecked(c.SP + 48U), (ushort)(c.V1));
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, unchecked(c.SP + 48U), c.V1); }
                    e.WriteU16(unchecked(c.SP + 50U), (ushort)(c.S1));
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(17, unchecked(c.SP + 50U), c.S1); }
                    // SP+24 = A0 + width + 1, so the S5 span runs from A0 to A0 + width + 1; A0 =
                    // 180 with a width of 20 gives 201.
                    uint _pc_12 = c.A0;
                    uint _pc_13 = c.T0;
                    c.V0 = unchecked(_pc_12 + _pc_13);
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 4, 8, c.V0, _pc_12, _pc_13); }
                    uint _pc_14 = c.V0;
                    c.V0 = unchecked(c.V0 + 1U);
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)(1)), c.V0, _pc_14); }
                    e.WriteU16(unchecked(c.SP + 24U), (ushort)(c.V0));
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, unchecked(c.SP + 24U), c.V0); }
                    uint _pc_15 = c.V1;
                    uint _pc_16 = c.FP;
                    // V0 = V1 + FP is finished by the shared code after the branch, which adds 1
                    // and stores it at SP+40.
                    c.V0 = unchecked(_pc_15 + _pc_16);
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 3, 30, c.V0, _pc_15, _pc_16); }
                }
                else
                {
                    // Bit set: the same two spans are written with the pairs swapped. SP+24/26 and
                    // SP+32/34 take the FP span with S1, and SP+40/42 and SP+48/50 take the S5
                    // span with S4. The bytes written after the branch are the same either way, so
                    // which pairs meet which bytes is reversed.
                    uint _pc = c.V1;
                    uint _pc_6 = c.S6;
                    c.V1 = unchecked(_pc - _pc_6);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 22, c.V1, _pc, _pc_6); }
                    uint _pc_7 = c.V1;
                    uint _pc_8 = c.FP;
                    // Here V0 = V1 + FP goes straight into SP+24 after adding 1, and the shared
                    // increment after the branch applies to A0 + width instead.
                    c.V0 = unchecked(_pc_7 + _pc_8);
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 3, 30, c.V0, _pc_7, _pc_8); }
                    // T0 is loaded after V0 is formed; it is needed only for A0 + width at the end
                    // of this branch.
                    c.T0 = e.ReadU32(unchecked(c.SP + 68U));
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, unchecked(c.SP + 68U), c.T0); }
                    uint _pc_9 = c.V0;
                    c.V0 = unchecked(c.V0 + 1U);
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)(1)), c.V0, _pc_9); }
                    e.WriteU16(unchecked(c.SP + 24U), (ushort)(c.V0));
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, unchecked(c.SP + 24U), c.V0); }
                    // S1 now goes with the FP-side pairs at SP+26 and SP+34.
                    e.WriteU16(unchecked(c.SP + 26U), (ushort)(c.S1));
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(17, unchecked(c.SP + 26U), c.S1); }
                    e.WriteU16(unchecked(c.SP + 32U), (ushort)(c.V1));
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, unchecked(c.SP + 32U), c.V1); }
                    e.WriteU16(unchecked(c.SP + 34U), (ushort)(c.S1));
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(17, unchecked(c.SP + 34U), c.S1); }
                    // S4 now goes with the S5-side pairs at SP+42 and SP+50.
                    e.WriteU16(unchecked(c.SP + 42U), (ushort)(c.S4));
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(20, unchecked(c.SP + 42U), c.S4); }
                    e.WriteU16(unchecked(c.SP + 48U), (ushort)(c.A0));
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(4, unchecked(c.SP + 48U), c.A0); }
                    e.WriteU16(unchecked(c.SP + 50U), (ushort)(c.S4));
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(20, unchecked(c.SP + 50U), c.S4); }
                    uint _pc_10 = c.A0;
                    uint _pc_11 = c.T0;
                    // A0 + width is left in V0; the shared code below adds one and stores it at
                    // SP+40.
                    c.V0 = unchecked(_pc_10 + _pc_11);
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 4, 8, c.V0, _pc_10, _pc_11); }
                }
                // Shared tail of both layouts: whichever end value the branch left in V0, plus
                // one, goes to SP+40.
                uint _pc_17 = c.V0;
                c.V0 = unchecked(c.V0 + 1U);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)(1)), c.V0, _pc_17); }
                e.WriteU16(unchecked(c.SP + 40U), (ushort)(c.V0));
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, unchecked(c.SP + 40U), c.V0); }
                // The entry's halfword h is split in two steps. First q = (high word of h * S2) >>
                // 4, then r = h - 49q, with 49q built as ((2q + q) << 4) + q = 48q + q. S2 and S3
                // are set before entry and not changed here.
                c.A0 = e.ReadU16(c.S0);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.S0, c.A0); }
                uint _pc_18 = c.A0;
                uint _pc_19 = c.S2;
                // Unsigned 64-bit product of two 32-bit words, split into LO and HI as the MIPS
                // multiply unit does; only HI is read afterwards.
                ulong _u64_0 = (ulong)_pc_18 * (ulong)_pc_19;
                c.LO = (uint)(_u64_0);
                c.HI = (uint)(_u64_0 >> 32);
                if (Pgxp.CpuTracking) { PgxpCpu.Mult(4, 18, c.HI, c.LO, _pc_18, _pc_19, false); }
                c.V1 = c.HI;
                if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(3, c.V1, c.HI); }
                uint _pc_20 = c.V1;
                c.V1 = unchecked(c.V1 >> 4);
                if (Pgxp.CpuTracking) { PgxpCpu.Srl(3, 3, 4, c.V1, _pc_20); }
                uint _pc_21 = c.V1;
                c.V0 = unchecked(c.V1 << 1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 1, c.V0, _pc_21); }
                uint _pc_22 = c.V0;
                uint _pc_23 = c.V1;
                c.V0 = unchecked(_pc_22 + _pc_23);
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, _pc_22, _pc_23); }
                uint _pc_24 = c.V0;
                c.V0 = unchecked(c.V0 << 4);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 4, c.V0, _pc_24); }
                uint _pc_25 = c.V0;
                uint _pc_26 = c.V1;
                c.V0 = unchecked(_pc_25 + _pc_26);
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, _pc_25, _pc_26); }
                uint _pc_27 = c.A0;
                uint _pc_28 = c.V0;
                c.A0 = unchecked(_pc_27 - _pc_28);
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(4, 4, 2, c.A0, _pc_27, _pc_28); }
                uint _pc_29 = c.A0;
                // Masking keeps r within 16 bits before it is multiplied by S3, so a wrapped
                // difference becomes at most 65535.
                c.A0 = unchecked(c.A0 & 65535U);
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(4, 4, unchecked((ushort)(65535)), c.A0, _pc_29); }
                // Second step: t = high word of r * S3, then c = (t + ((r - t) >> 1)) >> 2.
                // Because S3 is below 2^32, t never exceeds r, so r - t cannot wrap.
                uint _pc_30 = c.A0;
                uint _pc_31 = c.S3;
                ulong _u64_1 = (ulong)_pc_30 * (ulong)_pc_31;
                c.LO = (uint)(_u64_1);
                c.HI = (uint)(_u64_1 >> 32);
                if (Pgxp.CpuTracking) { PgxpCpu.Mult(4, 19, c.HI, c.LO, _pc_30, _pc_31, false); }
                c.V1 = c.HI;
                if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(3, c.V1, c.HI); }
                uint _pc_32 = c.A0;
                uint _pc_33 = c.V1;
                c.V0 = unchecked(_pc_32 - _pc_33);
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 4, 3, c.V0, _pc_32, _pc_33); }
                uint _pc_34 = c.V0;
                // Halving r - t and adding t gives floor((r + t) / 2) without the 32-bit overflow
                // that adding r and t first could cause; the following >> 2 finishes c.
                c.V0 = unchecked(c.V0 >> 1);
                if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 2, 1, c.V0, _pc_34); }
                uint _pc_35 = c.V1;
                uint _pc_36 = c.V0;
                c.V1 = unchecked(_pc_35 + _pc_36);
                if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, _pc_35, _pc_36); }
                uint _pc_37 = c.V1;
                c.V1 = unchecked(c.V1 >> 2);
                if (Pgxp.CpuTracking) { PgxpCpu.Srl(3, 3, 2, c.V1, _pc_37); }
                uint _pc_38 = c.V1;
                // 7c is built as (c << 3) - c and subtracted from r, so the value stored at SP+28
                // is a = (r - 7c) * 32.
                c.V0 = unchecked(c.V1 << 3);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 3, c.V0, _pc_38); }
                uint _pc_39 = c.V0;
                uint _pc_40 = c.V1;
                c.V0 = unchecked(_pc_39 - _pc_40);
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, _pc_39, _pc_40); }
                uint _pc_41 = c.A0;
                uint _pc_42 = c.V0;
                c.A0 = unchecked(_pc_41 - _pc_42);
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(4, 4, 2, c.A0, _pc_41, _pc_42); }
                uint _pc_43 = c.A0;
                c.A0 = unchecked(c.A0 & 65535U);
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(4, 4, unchecked((ushort)(65535)), c.A0, _pc_43); }
                uint _pc_44 = c.A0;
                // Shifting left 5 and storing one byte gives a value truncated to 8 bits; r - 7c
                // of 0..7 maps to 0..224, while 8 or more wraps.
                c.A0 = unchecked(c.A0 << 5);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 5, c.A0, _pc_44); }
                // Eight bytes are produced this way: SP+28/29, SP+36/37, SP+44/45 and SP+52/53 get
                // (a, b), (a+31, b), (a, b+31) and (a+31, b+31), with b = c * 32. For r - 7c = 3
                // and c = 2 they are (96,64), (127,64), (96,95) and (127,95).
                e.WriteU8(unchecked(c.SP + 28U), (byte)(c.A0));
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(unchecked(c.SP + 28U), c.A0); }
                // The same h is reread and q, r and c are computed again because the registers
                // were reused; this pass stores b = c * 32 at SP+29.
                c.V1 = e.ReadU16(c.S0);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S0, c.V1); }
                uint _pc_45 = c.V1;
                uint _pc_46 = c.S2;
                ulong _u64_2 = (ulong)_pc_45 * (ulong)_pc_46;
                c.LO = (uint)(_u64_2);
                c.HI = (uint)(_u64_2 >> 32);
                if (Pgxp.CpuTracking) { PgxpCpu.Mult(3, 18, c.HI, c.LO, _pc_45, _pc_46, false); }
                c.T1 = c.HI;
                if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(9, c.T1, c.HI); }
                uint _pc_47 = c.T1;
                // T1 keeps the raw HI word while A0 takes q = HI >> 4; only q is used from here
                // on.
                c.A0 = unchecked(c.T1 >> 4);
                if (Pgxp.CpuTracking) { PgxpCpu.Srl(4, 9, 4, c.A0, _pc_47); }
                uint _pc_48 = c.A0;
                c.V0 = unchecked(c.A0 << 1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 1, c.V0, _pc_48); }
                uint _pc_49 = c.V0;
                uint _pc_50 = c.A0;
                c.V0 = unchecked(_pc_49 + _pc_50);
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, _pc_49, _pc_50); }
                uint _pc_51 = c.V0;
                c.V0 = unchecked(c.V0 << 4);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 4, c.V0, _pc_51); }
                uint _pc_52 = c.V0;
                uint _pc_53 = c.A0;
                c.V0 = unchecked(_pc_52 + _pc_53);
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, _pc_52, _pc_53); }
                uint _pc_54 = c.V1;
                uint _pc_55 = c.V0;
                c.V1 = unchecked(_pc_54 - _pc_55);
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, _pc_54, _pc_55); }
                uint _pc_56 = c.V1;
                c.V1 = unchecked(c.V1 & 65535U);
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 3, unchecked((ushort)(65535)), c.V1, _pc_56); }
                uint _pc_57 = c.V1;
                uint _pc_58 = c.S3;
                ulong _u64_3 = (ulong)_pc_57 * (ulong)_pc_58;
                c.LO = (uint)(_u64_3);
                c.HI = (uint)(_u64_3 >> 32);
                if (Pgxp.CpuTracking) { PgxpCpu.Mult(3, 19, c.HI, c.LO, _pc_57, _pc_58, false); }
                c.V0 = c.HI;
                if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(2, c.V0, c.HI); }
                uint _pc_59 = c.V1;
                uint _pc_60 = c.V0;
                c.V1 = unchecked(_pc_59 - _pc_60);
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, _pc_59, _pc_60); }
                uint _pc_61 = c.V1;
                c.V1 = unchecked(c.V1 >> 1);
                if (Pgxp.CpuTracking) { PgxpCpu.Srl(3, 3, 1, c.V1, _pc_61); }
                uint _pc_62 = c.V0;
                uint _pc_63 = c.V1;
                c.V0 = unchecked(_pc_62 + _pc_63);
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, _pc_62, _pc_63); }
                uint _pc_64 = c.V0;
                c.V0 = unchecked(c.V0 >> 2);
                if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 2, 2, c.V0, _pc_64); }
                uint _pc_65 = c.V0;
                c.V0 = unchecked(c.V0 & 65535U);
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, unchecked((ushort)(65535)), c.V0, _pc_65); }
                uint _pc_66 = c.V0;
                c.V0 = unchecked(c.V0 << 5);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 5, c.V0, _pc_66); }
                // b is truncated to one byte, so c of 8 or more wraps just like a.
                e.WriteU8(unchecked(c.SP + 29U), (byte)(c.V0));
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(unchecked(c.SP + 29U), c.V0); }
                c.A0 = e.ReadU16(c.S0);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.S0, c.A0); }
                uint _pc_67 = c.A0;
                uint _pc_68 = c.S2;
                ulong _u64_4 = (ulong)_pc_67 * (ulong)_pc_68;
                c.LO = (uint)(_u64_4);
                c.HI = (uint)(_u64_4 >> 32);
                if (Pgxp.CpuTracking) { PgxpCpu.Mult(4, 18, c.HI, c.LO, _pc_67, _pc_68, false); }
                c.V1 = c.HI;
                if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(3, c.V1, c.HI); }
                uint _pc_69 = c.V1;
                c.V1 = unchecked(c.V1 >> 4);
                if (Pgxp.CpuTracking) { PgxpCpu.Srl(3, 3, 4, c.V1, _pc_69); }
                uint _pc_70 = c.V1;
                c.V0 = unchecked(c.V1 << 1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 1, c.V0, _pc_70); }
                uint _pc_71 = c.V0;
                uint _pc_72 = c.V1;
                c.V0 = unchecked(_pc_71 + _pc_72);
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, _pc_71, _pc_72); }
                uint _pc_73 = c.V0;
                c.V0 = unchecked(c.V0 << 4);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 4, c.V0, _pc_73); }
                uint _pc_74 = c.V0;
                uint _pc_75 = c.V1;
                c.V0 = unchecked(_pc_74 + _pc_75);
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, _pc_74, _pc_75); }
                uint _pc_76 = c.A0;
                uint _pc_77 = c.V0;
                c.A0 = unchecked(_pc_76 - _pc_77);
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(4, 4, 2, c.A0, _pc_76, _pc_77); }
                uint _pc_78 = c.A0;
                c.A0 = unchecked(c.A0 & 65535U);
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(4, 4, unchecked((ushort)(65535)), c.A0, _pc_78); }
                uint _pc_79 = c.A0;
                uint _pc_80 = c.S3;
                ulong _u64_5 = (ulong)_pc_79 * (ulong)_pc_80;
                c.LO = (uint)(_u64_5);
                c.HI = (uint)(_u64_5 >> 32);
                if (Pgxp.CpuTracking) { PgxpCpu.Mult(4, 19, c.HI, c.LO, _pc_79, _pc_80, false); }
                c.V1 = c.HI;
                if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(3, c.V1, c.HI); }
                uint _pc_81 = c.A0;
                uint _pc_82 = c.V1;
                c.V0 = unchecked(_pc_81 - _pc_82);
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 4, 3, c.V0, _pc_81, _pc_82); }
                uint _pc_83 = c.V0;
                c.V0 = unchecked(c.V0 >> 1);
                if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 2, 1, c.V0, _pc_83); }
                uint _pc_84 = c.V1;
                uint _pc_85 = c.V0;
                c.V1 = unchecked(_pc_84 + _pc_85);
                if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, _pc_84, _pc_85); }
                uint _pc_86 = c.V1;
                c.V1 = unchecked(c.V1 >> 2);
                if (Pgxp.CpuTracking) { PgxpCpu.Srl(3, 3, 2, c.V1, _pc_86); }
                uint _pc_87 = c.V1;
                c.V0 = unchecked(c.V1 << 3);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 3, c.V0, _pc_87); }
                uint _pc_88 = c.V0;
                uint _pc_89 = c.V1;
                c.V0 = unchecked(_pc_88 - _pc_89);
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, _pc_88, _pc_89); }
                uint _pc_90 = c.A0;
                uint _pc_91 = c.V0;
                c.A0 = unchecked(_pc_90 - _pc_91);
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(4, 4, 2, c.A0, _pc_90, _pc_91); }
                uint _pc_92 = c.A0;
                c.A0 = unchecked(c.A0 & 65535U);
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(4, 4, unchecked((ushort)(65535)), c.A0, _pc_92); }
                uint _pc_93 = c.A0;
                c.A0 = unchecked(c.A0 << 5);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 5, c.A0, _pc_93); }
                uint _pc_237 = c.A0;
                // Adding 31 moves this byte to the far edge of the same 32-unit cell, e.g. 96
                // becomes 127; the largest cell start, 7 * 32 = 224, reaches exactly 255.
                c.A0 = unchecked(c.A0 + 31U);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked((short)(31)), c.A0, _pc_237); }
                e.WriteU8(unchecked(c.SP + 36U), (byte)(c.A0));
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(unchecked(c.SP + 36U), c.A0); }
                c.V1 = e.ReadU16(c.S0);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S0, c.V1); }
                uint _pc_94 = c.V1;
                uint _pc_95 = c.S2;
                ulong _u64_6 = (ulong)_pc_94 * (ulong)_pc_95;
                c.LO = (uint)(_u64_6);
                c.HI = (uint)(_u64_6 >> 32);
                if (Pgxp.CpuTracking) { PgxpCpu.Mult(3, 18, c.HI, c.LO, _pc_94, _pc_95, false); }
                c.T1 = c.HI;
                if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(9, c.T1, c.HI); }
                uint _pc_96 = c.T1;
                c.A0 = unchecked(c.T1 >> 4);
                if (Pgxp.CpuTracking) { PgxpCpu.Srl(4, 9, 4, c.A0, _pc_96); }
                uint _pc_97 = c.A0;
                c.V0 = unchecked(c.A0 << 1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 1, c.V0, _pc_97); }
                uint _pc_98 = c.V0;
                uint _pc_99 = c.A0;
                c.V0 = unchecked(_pc_98 + _pc_99);
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, _pc_98, _pc_99); }
                uint _pc_100 = c.V0;
                c.V0 = unchecked(c.V0 << 4);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 4, c.V0, _pc_100); }
                uint _pc_101 = c.V0;
                uint _pc_102 = c.A0;
                c.V0 = unchecked(_pc_101 + _pc_102);
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, _pc_101, _pc_102); }
                uint _pc_103 = c.V1;
                uint _pc_104 = c.V0;
                c.V1 = unchecked(_pc_103 - _pc_104);
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, _pc_103, _pc_104); }
                uint _pc_105 = c.V1;
                c.V1 = unchecked(c.V1 & 65535U);
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 3, unchecked((ushort)(65535)), c.V1, _pc_105); }
                uint _pc_106 = c.V1;
                uint _pc_107 = c.S3;
                ulong _u64_7 = (ulong)_pc_106 * (ulong)_pc_107;
                c.LO = (uint)(_u64_7);
                c.HI = (uint)(_u64_7 >> 32);
                if (Pgxp.CpuTracking) { PgxpCpu.Mult(3, 19, c.HI, c.LO, _pc_106, _pc_107, false); }
                c.V0 = c.HI;
                if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(2, c.V0, c.HI); }
                uint _pc_108 = c.V1;
                uint _pc_109 = c.V0;
                c.V1 = unchecked(_pc_108 - _pc_109);
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, _pc_108, _pc_109); }
                uint _pc_110 = c.V1;
                c.V1 = unchecked(c.V1 >> 1);
                if (Pgxp.CpuTracking) { PgxpCpu.Srl(3, 3, 1, c.V1, _pc_110); }
                uint _pc_111 = c.V0;
                uint _pc_112 = c.V1;
                c.V0 = unchecked(_pc_111 + _pc_112);
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, _pc_111, _pc_112); }
                uint _pc_113 = c.V0;
                c.V0 = unchecked(c.V0 >> 2);
                if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 2, 2, c.V0, _pc_113); }
                uint _pc_114 = c.V0;
                c.V0 = unchecked(c.V0 & 65535U);
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, unchecked((ushort)(65535)), c.V0, _pc_114); }
                uint _pc_115 = c.V0;
                c.V0 = unchecked(c.V0 << 5);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 5, c.V0, _pc_115); }
                // SP+37 repeats b from SP+29, pairing it with the a + 31 value at SP+36.
                e.WriteU8(unchecked(c.SP + 37U), (byte)(c.V0));
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(unchecked(c.SP + 37U), c.V0); }
                c.A0 = e.ReadU16(c.S0);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.S0, c.A0); }
                uint _pc_116 = c.A0;
                uint _pc_117 = c.S2;
                ulong _u64_8 = (ulong)_pc_116 * (ulong)_pc_117;
                c.LO = (uint)(_u64_8);
                c.HI = (uint)(_u64_8 >> 32);
                if (Pgxp.CpuTracking) { PgxpCpu.Mult(4, 18, c.HI, c.LO, _pc_116, _pc_117, false); }
                c.V1 = c.HI;
                if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(3, c.V1, c.HI); }
                uint _pc_118 = c.V1;
                c.V1 = unchecked(c.V1 >> 4);
                if (Pgxp.CpuTracking) { PgxpCpu.Srl(3, 3, 4, c.V1, _pc_118); }
                uint _pc_119 = c.V1;
                c.V0 = unchecked(c.V1 << 1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 1, c.V0, _pc_119); }
                uint _pc_120 = c.V0;
                uint _pc_121 = c.V1;
                c.V0 = unchecked(_pc_120 + _pc_121);
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, _pc_120, _pc_121); }
                uint _pc_122 = c.V0;
                c.V0 = unchecked(c.V0 << 4);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 4, c.V0, _pc_122); }
                uint _pc_123 = c.V0;
                uint _pc_124 = c.V1;
                c.V0 = unchecked(_pc_123 + _pc_124);
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, _pc_123, _pc_124); }
                uint _pc_125 = c.A0;
                uint _pc_126 = c.V0;
                c.A0 = unchecked(_pc_125 - _pc_126);
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(4, 4, 2, c.A0, _pc_125, _pc_126); }
                uint _pc_127 = c.A0;
                c.A0 = unchecked(c.A0 & 65535U);
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(4, 4, unchecked((ushort)(65535)), c.A0, _pc_127); }
                uint _pc_128 = c.A0;
                uint _pc_129 = c.S3;
                ulong _u64_9 = (ulong)_pc_128 * (ulong)_pc_129;
                c.LO = (uint)(_u64_9);
                c.HI = (uint)(_u64_9 >> 32);
                if (Pgxp.CpuTracking) { PgxpCpu.Mult(4, 19, c.HI, c.LO, _pc_128, _pc_129, false); }
                c.V1 = c.HI;
                if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(3, c.V1, c.HI); }
                uint _pc_130 = c.A0;
                uint _pc_131 = c.V1;
                c.V0 = unchecked(_pc_130 - _pc_131);
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 4, 3, c.V0, _pc_130, _pc_131); }
                uint _pc_132 = c.V0;
                c.V0 = unchecked(c.V0 >> 1);
                if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 2, 1, c.V0, _pc_132); }
                uint _pc_133 = c.V1;
                uint _pc_134 = c.V0;
                c.V1 = unchecked(_pc_133 + _pc_134);
                if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, _pc_133, _pc_134); }
                uint _pc_135 = c.V1;
                c.V1 = unchecked(c.V1 >> 2);
                if (Pgxp.CpuTracking) { PgxpCpu.Srl(3, 3, 2, c.V1, _pc_135); }
                uint _pc_136 = c.V1;
                c.V0 = unchecked(c.V1 << 3);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 3, c.V0, _pc_136); }
                uint _pc_137 = c.V0;
                uint _pc_138 = c.V1;
                c.V0 = unchecked(_pc_137 - _pc_138);
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, _pc_137, _pc_138); }
                uint _pc_139 = c.A0;
                uint _pc_140 = c.V0;
                c.A0 = unchecked(_pc_139 - _pc_140);
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(4, 4, 2, c.A0, _pc_139, _pc_140); }
                uint _pc_141 = c.A0;
                c.A0 = unchecked(c.A0 & 65535U);
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(4, 4, unchecked((ushort)(65535)), c.A0, _pc_141); }
                uint _pc_142 = c.A0;
                c.A0 = unchecked(c.A0 << 5);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 5, c.A0, _pc_142); }
                // SP+44 repeats a from SP+28.
                e.WriteU8(unchecked(c.SP + 44U), (byte)(c.A0));
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(unchecked(c.SP + 44U), c.A0); }
                c.V1 = e.ReadU16(c.S0);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S0, c.V1); }
                uint _pc_143 = c.V1;
                uint _pc_144 = c.S2;
                ulong _u64_10 = (ulong)_pc_143 * (ulong)_pc_144;
                c.LO = (uint)(_u64_10);
                c.HI = (uint)(_u64_10 >> 32);
                if (Pgxp.CpuTracking) { PgxpCpu.Mult(3, 18, c.HI, c.LO, _pc_143, _pc_144, false); }
                c.T1 = c.HI;
                if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(9, c.T1, c.HI); }
                uint _pc_145 = c.T1;
                c.A0 = unchecked(c.T1 >> 4);
                if (Pgxp.CpuTracking) { PgxpCpu.Srl(4, 9, 4, c.A0, _pc_145); }
                uint _pc_146 = c.A0;
                c.V0 = unchecked(c.A0 << 1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 1, c.V0, _pc_146); }
                uint _pc_147 = c.V0;
                uint _pc_148 = c.A0;
                c.V0 = unchecked(_pc_147 + _pc_148);
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, _pc_147, _pc_148); }
                uint _pc_149 = c.V0;
                c.V0 = unchecked(c.V0 << 4);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 4, c.V0, _pc_149); }
                uint _pc_150 = c.V0;
                uint _pc_151 = c.A0;
                c.V0 = unchecked(_pc_150 + _pc_151);
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, _pc_150, _pc_151); }
                uint _pc_152 = c.V1;
                uint _pc_153 = c.V0;
                c.V1 = unchecked(_pc_152 - _pc_153);
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, _pc_152, _pc_153); }
                uint _pc_154 = c.V1;
                c.V1 = unchecked(c.V1 & 65535U);
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 3, unchecked((ushort)(65535)), c.V1, _pc_154); }
                uint _pc_155 = c.V1;
                uint _pc_156 = c.S3;
                ulong _u64_11 = (ulong)_pc_155 * (ulong)_pc_156;
                c.LO = (uint)(_u64_11);
                c.HI = (uint)(_u64_11 >> 32);
                if (Pgxp.CpuTracking) { PgxpCpu.Mult(3, 19, c.HI, c.LO, _pc_155, _pc_156, false); }
                c.V0 = c.HI;
                if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(2, c.V0, c.HI); }
                uint _pc_157 = c.V1;
                uint _pc_158 = c.V0;
                c.V1 = unchecked(_pc_157 - _pc_158);
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, _pc_157, _pc_158); }
                uint _pc_159 = c.V1;
                c.V1 = unchecked(c.V1 >> 1);
                if (Pgxp.CpuTracking) { PgxpCpu.Srl(3, 3, 1, c.V1, _pc_159); }
                uint _pc_160 = c.V0;
                uint _pc_161 = c.V1;
                c.V0 = unchecked(_pc_160 + _pc_161);
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, _pc_160, _pc_161); }
                uint _pc_162 = c.V0;
                c.V0 = unchecked(c.V0 >> 2);
                if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 2, 2, c.V0, _pc_162); }
                uint _pc_163 = c.V0;
                c.V0 = unchecked(c.V0 & 65535U);
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, unchecked((ushort)(65535)), c.V0, _pc_163); }
                uint _pc_164 = c.V0;
                c.V0 = unchecked(c.V0 << 5);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 5, c.V0, _pc_164); }
                uint _pc_238 = c.V0;
                // SP+45 = b + 31, e.g. 64 becomes 95.
                c.V0 = unchecked(c.V0 + 31U);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)(31)), c.V0, _pc_238); }
                e.WriteU8(unchecked(c.SP + 45U), (byte)(c.V0));
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(unchecked(c.SP + 45U), c.V0); }
                c.A0 = e.ReadU16(c.S0);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.S0, c.A0); }
                uint _pc_165 = c.A0;
                uint _pc_166 = c.S2;
                ulong _u64_12 = (ulong)_pc_165 * (ulong)_pc_166;
                c.LO = (uint)(_u64_12);
                c.HI = (uint)(_u64_12 >> 32);
                if (Pgxp.CpuTracking) { PgxpCpu.Mult(4, 18, c.HI, c.LO, _pc_165, _pc_166, false); }
                c.V1 = c.HI;
                if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(3, c.V1, c.HI); }
                uint _pc_167 = c.V1;
                c.V1 = unchecked(c.V1 >> 4);
                if (Pgxp.CpuTracking) { PgxpCpu.Srl(3, 3, 4, c.V1, _pc_167); }
                uint _pc_168 = c.V1;
                c.V0 = unchecked(c.V1 << 1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 1, c.V0, _pc_168); }
                uint _pc_169 = c.V0;
                uint _pc_170 = c.V1;
                c.V0 = unchecked(_pc_169 + _pc_170);
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, _pc_169, _pc_170); }
                uint _pc_171 = c.V0;
                c.V0 = unchecked(c.V0 << 4);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 4, c.V0, _pc_171); }
                uint _pc_172 = c.V0;
                uint _pc_173 = c.V1;
                c.V0 = unchecked(_pc_172 + _pc_173);
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, _pc_172, _pc_173); }
                uint _pc_174 = c.A0;
                uint _pc_175 = c.V0;
                c.A0 = unchecked(_pc_174 - _pc_175);
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(4, 4, 2, c.A0, _pc_174, _pc_175); }
                uint _pc_176 = c.A0;
                c.A0 = unchecked(c.A0 & 65535U);
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(4, 4, unchecked((ushort)(65535)), c.A0, _pc_176); }
                uint _pc_177 = c.A0;
                uint _pc_178 = c.S3;
                ulong _u64_13 = (ulong)_pc_177 * (ulong)_pc_178;
                c.LO = (uint)(_u64_13);
                c.HI = (uint)(_u64_13 >> 32);
                if (Pgxp.CpuTracking) { PgxpCpu.Mult(4, 19, c.HI, c.LO, _pc_177, _pc_178, false); }
                c.V1 = c.HI;
                if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(3, c.V1, c.HI); }
                uint _pc_179 = c.A0;
                uint _pc_180 = c.V1;
                c.V0 = unchecked(_pc_179 - _pc_180);
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 4, 3, c.V0, _pc_179, _pc_180); }
                uint _pc_181 = c.V0;
                c.V0 = unchecked(c.V0 >> 1);
                if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 2, 1, c.V0, _pc_181); }
                uint _pc_182 = c.V1;
                uint _pc_183 = c.V0;
                c.V1 = unchecked(_pc_182 + _pc_183);
                if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, _pc_182, _pc_183); }
                uint _pc_184 = c.V1;
                c.V1 = unchecked(c.V1 >> 2);
                if (Pgxp.CpuTracking) { PgxpCpu.Srl(3, 3, 2, c.V1, _pc_184); }
                uint _pc_185 = c.V1;
                c.V0 = unchecked(c.V1 << 3);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 3, c.V0, _pc_185); }
                uint _pc_186 = c.V0;
                uint _pc_187 = c.V1;
                c.V0 = unchecked(_pc_186 - _pc_187);
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, _pc_186, _pc_187); }
                uint _pc_188 = c.A0;
                uint _pc_189 = c.V0;
                c.A0 = unchecked(_pc_188 - _pc_189);
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(4, 4, 2, c.A0, _pc_188, _pc_189); }
                uint _pc_190 = c.A0;
                c.A0 = unchecked(c.A0 & 65535U);
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(4, 4, unchecked((ushort)(65535)), c.A0, _pc_190); }
                uint _pc_191 = c.A0;
                c.A0 = unchecked(c.A0 << 5);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 5, c.A0, _pc_191); }
                uint _pc_239 = c.A0;
                // SP+52 is a + 31, the same as SP+36.
                c.A0 = unchecked(c.A0 + 31U);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked((short)(31)), c.A0, _pc_239); }
                e.WriteU8(unchecked(c.SP + 52U), (byte)(c.A0));
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(unchecked(c.SP + 52U), c.A0); }
                c.V1 = e.ReadU16(c.S0);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S0, c.V1); }
                uint _pc_192 = c.V1;
                uint _pc_193 = c.S2;
                ulong _u64_14 = (ulong)_pc_192 * (ulong)_pc_193;
                c.LO = (uint)(_u64_14);
                c.HI = (uint)(_u64_14 >> 32);
                if (Pgxp.CpuTracking) { PgxpCpu.Mult(3, 18, c.HI, c.LO, _pc_192, _pc_193, false); }
                c.T1 = c.HI;
                if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(9, c.T1, c.HI); }
                uint _pc_194 = c.T1;
                c.A0 = unchecked(c.T1 >> 4);
                if (Pgxp.CpuTracking) { PgxpCpu.Srl(4, 9, 4, c.A0, _pc_194); }
                uint _pc_195 = c.A0;
                c.V0 = unchecked(c.A0 << 1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 1, c.V0, _pc_195); }
                uint _pc_196 = c.V0;
                uint _pc_197 = c.A0;
                c.V0 = unchecked(_pc_196 + _pc_197);
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, _pc_196, _pc_197); }
                uint _pc_198 = c.V0;
                c.V0 = unchecked(c.V0 << 4);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 4, c.V0, _pc_198); }
                uint _pc_199 = c.V0;
                uint _pc_200 = c.A0;
                c.V0 = unchecked(_pc_199 + _pc_200);
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, _pc_199, _pc_200); }
                uint _pc_201 = c.V1;
                uint _pc_202 = c.V0;
                c.V1 = unchecked(_pc_201 - _pc_202);
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, _pc_201, _pc_202); }
                uint _pc_203 = c.V1;
                c.V1 = unchecked(c.V1 & 65535U);
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 3, unchecked((ushort)(65535)), c.V1, _pc_203); }
                uint _pc_204 = c.V1;
                uint _pc_205 = c.S3;
                ulong _u64_15 = (ulong)_pc_204 * (ulong)_pc_205;
                c.LO = (uint)(_u64_15);
                c.HI = (uint)(_u64_15 >> 32);
                if (Pgxp.CpuTracking) { PgxpCpu.Mult(3, 19, c.HI, c.LO, _pc_204, _pc_205, false); }
                c.V0 = c.HI;
                if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(2, c.V0, c.HI); }
                uint _pc_206 = c.V1;
                uint _pc_207 = c.V0;
                c.V1 = unchecked(_pc_206 - _pc_207);
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, _pc_206, _pc_207); }
                uint _pc_208 = c.V1;
                c.V1 = unchecked(c.V1 >> 1);
                if (Pgxp.CpuTracking) { PgxpCpu.Srl(3, 3, 1, c.V1, _pc_208); }
                uint _pc_209 = c.V0;
                uint _pc_210 = c.V1;
                c.V0 = unchecked(_pc_209 + _pc_210);
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, _pc_209, _pc_210); }
                uint _pc_211 = c.V0;
                c.V0 = unchecked(c.V0 >> 2);
                if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 2, 2, c.V0, _pc_211); }
                uint _pc_212 = c.V0;
                c.V0 = unchecked(c.V0 & 65535U);
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, unchecked((ushort)(65535)), c.V0, _pc_212); }
                uint _pc_213 = c.V0;
                c.V0 = unchecked(c.V0 << 5);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 5, c.V0, _pc_213); }
                uint _pc_240 = c.V0;
                // SP+53 = b + 31 closes the fourth byte pair.
                c.V0 = unchecked(c.V0 + 31U);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)(31)), c.V0, _pc_240); }
                e.WriteU8(unchecked(c.SP + 53U), (byte)(c.V0));
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(unchecked(c.SP + 53U), c.V0); }
                // Only the first quotient q = (high word of h * S2) >> 4 is needed here.
                c.V0 = e.ReadU16(c.S0);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0, c.V0); }
                uint _pc_214 = c.V0;
                uint _pc_215 = c.S2;
                ulong _u64_16 = (ulong)_pc_214 * (ulong)_pc_215;
                c.LO = (uint)(_u64_16);
                c.HI = (uint)(_u64_16 >> 32);
                if (Pgxp.CpuTracking) { PgxpCpu.Mult(2, 18, c.HI, c.LO, _pc_214, _pc_215, false); }
                c.V1 = c.HI;
                if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(3, c.V1, c.HI); }
                uint _pc_216 = c.V1;
                c.V0 = unchecked(c.V1 >> 4);
                if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 3, 4, c.V0, _pc_216); }
                uint _pc_217 = c.V0;
                // The comparison below uses q masked to 16 bits.
                c.V1 = unchecked(c.V0 & 65535U);
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 2, unchecked((ushort)(65535)), c.V1, _pc_217); }
                uint _pc_218 = c.V1;
                // Unsigned compare: q below 11 stores q + 4 at SP+38, otherwise q + 9. For q = 10
                // that is 14 and for q = 11 it is 20, so 15 to 19 are never produced.
                c.V0 = (uint)((c.V1 < 11U) ? 1 : 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 3, unchecked((ushort)(11)), c.V0, _pc_218); }
                if (c.V0 != 0U)
                {
                    uint _pc_219 = c.V1;
                    c.A0 = unchecked(c.V1 + 4U);
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 3, unchecked((short)(4)), c.A0, _pc_219); }
                }
                else
                {
                    uint _pc_220 = c.V1;
                    c.A0 = unchecked(c.V1 + 4U);
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 3, unchecked((short)(4)), c.A0, _pc_220); }
                    uint _pc_221 = c.V1;
                    c.A0 = unchecked(c.V1 + 9U);
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 3, unchecked((short)(9)), c.A0, _pc_221); }
                }
                // SP+38 holds the halfword from the compare above for every pass.
                e.WriteU16(unchecked(c.SP + 38U), (ushort)(c.A0));
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(4, unchecked(c.SP + 38U), c.A0); }
                // A1 takes h once more before S0 moves on, since the GetClut arguments are built
                // from it.
                c.A1 = e.ReadU16(c.S0);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(5, c.S0, c.A1); }
                uint _pc_222 = c.S0;
                // S0 advances to the next 4-byte entry, so pass k reads the entry 4k bytes past
                // the start, and S0 ends 64 bytes further on.
                c.S0 = unchecked(c.S0 + 4U);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, unchecked((short)(4)), c.S0, _pc_222); }
                uint _pc_223 = c.S6;
                uint _pc_224 = c.FP;
                // S6 grows by FP and S5 by the current word at SP+68, so next pass's spans start
                // that much lower. With a width of 20, the S5 span moves from 180..201 to
                // 160..181, overlapping the previous one by one unit; the FP span behaves the same
                // with FP.
                c.S6 = unchecked(_pc_223 + _pc_224);
                if (Pgxp.CpuTracking) { PgxpCpu.Add(22, 22, 30, c.S6, _pc_223, _pc_224); }
                c.T0 = e.ReadU32(unchecked(c.SP + 68U));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, unchecked(c.SP + 68U), c.T0); }
                uint _pc_225 = c.S7;
                // S7 is bumped here but only compared after the GsSortPoly call.
                c.S7 = unchecked(c.S7 + 1U);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(23, 23, unchecked((short)(1)), c.S7, _pc_225); }
                uint _pc_226 = c.S5;
                uint _pc_227 = c.T0;
                c.S5 = unchecked(_pc_226 + _pc_227);
                if (Pgxp.CpuTracking) { PgxpCpu.Add(21, 21, 8, c.S5, _pc_226, _pc_227); }
                uint _pc_228 = c.A1;
                // GetClut arguments from h: A0 = (h >> 9) * 16 + 960 and A1 = h & 511. For h =
                // 1000, h >> 9 = 1 gives A0 = 976, and A1 = 488.
                c.A0 = unchecked(c.A1 >> 9);
                if (Pgxp.CpuTracking) { PgxpCpu.Srl(4, 5, 9, c.A0, _pc_228); }
                uint _pc_229 = c.A0;
                c.A0 = unchecked(c.A0 << 4);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 4, c.A0, _pc_229); }
                uint _pc_230 = c.A0;
                c.A0 = unchecked(c.A0 + 960U);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked((short)(960)), c.A0, _pc_230); }
                uint _pc_231 = c.A1;
                c.A1 = unchecked(c.A1 & 511U);
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(5, 5, unchecked((ushort)(511)), c.A1, _pc_231); }
                c.RA = unchecked(2148547968U);
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                // GetClut's result comes back in V0 and is stored at SP+30 below, so that store
                // must stay before the GsSortPoly call.
                CastlevaniaChronicles_main.GetClut(c, m);
                uint _pc_232 = c.SP;
                // GsSortPoly receives the block at SP+16 in A0, the word at SP+120 in A1 and the
                // constant 17 in A2.
                c.A0 = unchecked(c.SP + 16U);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, unchecked((short)(16)), c.A0, _pc_232); }
                // SP+120 lies just past this 120-byte frame, in the caller's frame, and is reread
                // on every pass.
                c.A1 = e.ReadU32(unchecked(c.SP + 120U));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, unchecked(c.SP + 120U), c.A1); }
                c.A2 = 17U;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                // Places the GetClut result at SP+30, between the SP+28/29 byte pair and the SP+32
                // pair, completing the block before it is passed on.
                e.WriteU16(unchecked(c.SP + 30U), (ushort)(c.V0));
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, unchecked(c.SP + 30U), c.V0); }
                c.RA = unchecked(2148547988U);
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                // No register value computed before this call is read afterwards except
                // S-registers and FP; V0 is set fresh by the compare below.
                CastlevaniaChronicles_main.GsSortPoly(c, m);
                uint _pc_233 = c.S7;
                // Signed compare against 16 sets V0, which the do-while condition reads; after
                // pass S7 = 15 the count is 16 and the loop ends.
                c.V0 = (uint)(((int)(c.S7) < 16) ? 1 : 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 23, unchecked((short)(16)), c.V0, _pc_233); }
            } while (c.V0 != 0);
            // After sixteen passes, the counter word at SP+64 is incremented and written back on
            // both paths below.
            c.T0 = e.ReadU32(unchecked(c.SP + 64U));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, unchecked(c.SP + 64U), c.T0); }
            uint _pc_234 = c.T0;
            c.T0 = unchecked(c.T0 + 1U);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(8, 8, unchecked((short)(1)), c.T0, _pc_234); }
            uint _pc_235 = c.T0;
            // Signed compare against 8: a stored 6 becomes 7 and continues; a stored 7 becomes 8
            // and takes the exit path.
            c.V0 = (uint)(((int)(c.T0) < 8) ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 8, unchecked((short)(8)), c.V0, _pc_235); }
            if (c.V0 != 0)
            {
                // The new count must be stored before the hand-off, since func_8010394C receives
                // only the context and memory.
                e.WriteU32(unchecked(c.SP + 64U), c.T0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, unchecked(c.SP + 64U), c.T0); }
                // This path neither restores registers nor releases the frame here; it returns as
                // soon as func_8010394C returns.
                func_8010394C(c, m);
                return;
            }
            else
            {
                e.WriteU32(unchecked(c.SP + 64U), c.T0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, unchecked(c.SP + 64U), c.T0); }
                // Exit path reloads RA, FP and S7 down to S0 from SP+116 down to SP+80, the words
                // above those this method wrote.
                c.RA = e.ReadU32(unchecked(c.SP + 116U));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, unchecked(c.SP + 116U), c.RA); }
                c.FP = e.ReadU32(unchecked(c.SP + 112U));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(30, unchecked(c.SP + 112U), c.FP); }
                c.S7 = e.ReadU32(unchecked(c.SP + 108U));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(23, unchecked(c.SP + 108U), c.S7); }
                c.S6 = e.ReadU32(unchecked(c.SP + 104U));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(22, unchecked(c.SP + 104U), c.S6); }
                c.S5 = e.ReadU32(unchecked(c.SP + 100U));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(21, unchecked(c.SP + 100U), c.S5); }
                c.S4 = e.ReadU32(unchecked(c.SP + 96U));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, unchecked(c.SP + 96U), c.S4); }
                c.S3 = e.ReadU32(unchecked(c.SP + 92U));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, unchecked(c.SP + 92U), c.S3); }
                c.S2 = e.ReadU32(unchecked(c.SP + 88U));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, unchecked(c.SP + 88U), c.S2); }
                c.S1 = e.ReadU32(unchecked(c.SP + 84U));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, unchecked(c.SP + 84U), c.S1); }
                c.S0 = e.ReadU32(unchecked(c.SP + 80U));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, unchecked(c.SP + 80U), c.S0); }
                uint _pc_236 = c.SP;
                // Adding 120 releases the frame whose words at SP+16 through SP+116 were used
                // above.
                c.SP = unchecked(c.SP + 120U);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(120)), c.SP, _pc_236); }
                return;
            }
        }
    }
}
