/*
 * Runs two routines over the CPU registers in CpuContext and guest memory reached through
 * PSMemory. When Pgxp.CpuTracking is on, every register or memory change is also reported to
 * PgxpCpu under its MIPS register number (2 is V0, 3 is V1, 4 and 5 are A0 and A1, 16 to 19 are S0
 * to S3, 31 is RA). func_801028F0_stage2 takes its inputs from registers the caller has already
 * set (V0, V1, A2, S0, S1) and from words at fixed guest addresses, then walks a chain of signed
 * range tests. On a matching case it writes one adjusted value back to memory, polls interrupts
 * and returns 0 in V0, and every other path returns 0xFFFFFFFF. It ends by popping a 40-byte stack
 * frame, and func_80102A88_stage2 separately fills fixed fields of the record at A0.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage2
{
    /// <summary>
    /// Each comparison follows MIPS slt: operands are reinterpreted as int so 0xFFFFFFFF counts as
    /// -1, and the result 1 or 0 lands in V0 before the branch tests it. Many branches repeat the
    /// same assignment on both sides because that step runs whatever the outcome, and only the step
    /// after it depends on the test.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801028F0_stage2(CpuContext c, IMemory m)
    {
        // m must be a PSMemory or this cast throws InvalidCastException; m itself is still passed
        // on to rsin and Interrupts.Poll.
        PSMemory e = (PSMemory)m;
        uint vr = c.V0;
        uint vp = c.V1;
        // First gate compares the incoming V0 with V1 as signed values; if V0 >= V1 the method
        // goes straight to the case selection on the byte at S1+1.
        c.V0 = ((int)vr < (int)vp) ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, vr, vp);
        // poll marks the success exit; once set, every later block is skipped and the common exit
        // polls interrupts and returns 0.
        bool poll = false;
        if (c.V0 == 0u)
        {
            uint orig = c.S0;
            c.V0 = c.S0 - 0x1000u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, unchecked((short)(-0x1000)), c.V0, orig);
        }
        else
        {
            uint orig = c.S0;
            c.V0 = c.S0 - 0x1000u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, unchecked((short)(-0x1000)), c.V0, orig);
            // V1 must also be below S0-0x1000: with V0=0x500, V1=0x800 and S0=0x2000 both tests
            // pass (0x800 < 0x1000), so S0-0x1800 = 0x800 is stored at A2+4 and the method returns
            // 0.
            uint vr2 = c.V1, vp2 = c.V0;
            c.V0 = ((int)vr2 < (int)vp2) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 2, c.V0, vr2, vp2);
            if (c.V0 == 0u)
            {
                uint orig2 = c.S0;
                c.V0 = c.S0 - 0x1800u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, unchecked((short)(-0x1800)), c.V0, orig2);
            }
            else
            {
                uint orig2 = c.S0;
                c.V0 = c.S0 - 0x1800u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, unchecked((short)(-0x1800)), c.V0, orig2);
                e.WriteU32(c.A2 + 4u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A2 + 4u, c.V0);
                poll = true;
            }
        }
        if (!poll)
        {
            // The byte at S1+1 selects the case: 131 enters the window checks below, 130 reaches
            // the sine-based block further down, and any other value leaves V0=130 so the later
            // comparison with 130 fails and the result is 0xFFFFFFFF.
            c.V1 = e.ReadU8(c.S1 + 1u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 131u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 != c.V0)
            {
                c.V0 = 130u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                c.V0 = 130u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // For the 131 case the byte at S1+5 must be zero; if it is nonzero, V1 stays 131
                // and V0 is 130, so the method ends with 0xFFFFFFFF.
                c.V0 = e.ReadU8(c.S1 + 5u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                if (c.V0 != 0u)
                {
                    c.V0 = 130u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                else
                {
                    c.V0 = 130u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.V0 = 0x800E0000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    uint lui_v0 = c.V0;
                    // A1 keeps the base address 0x800E0000-0x57F8 so the word at A1 and the word
                    // at A1+4 can both be reached from it.
                    c.A1 = c.V0 - 0x57F8u; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 2, unchecked((short)(-0x57F8)), c.A1, lui_v0);
                    c.V1 = e.ReadU32(c.S1 + 88u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 88u, c.V1);
                    c.A0 = e.ReadU32(c.V0 - 0x57F8u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 - 0x57F8u, c.A0);
                    uint original_v1 = c.V1;
                    // The word at A1 must lie strictly between [S1+88]-0x2000 and [S1+88]+0x2000,
                    // compared signed; for [S1+88]=0x10000 that accepts 0xE001 to 0x11FFF.
                    c.V0 = c.V1 - 0x2000u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, unchecked((short)(-0x2000)), c.V0, original_v1);
                    uint low_v0 = c.V0, low_a0 = c.A0;
                    c.V0 = ((int)low_v0 < (int)low_a0) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 4, c.V0, low_v0, low_a0);
                    if (c.V0 == 0u)
                    {
                        uint lv2 = c.V1;
                        c.V0 = c.V1 + 0x2000u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, unchecked((short)(0x2000)), c.V0, lv2);
                    }
                    else
                    {
                        uint lv2 = c.V1;
                        c.V0 = c.V1 + 0x2000u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, unchecked((short)(0x2000)), c.V0, lv2);
                        uint high_a0 = c.A0, high_v0 = c.V0;
                        c.V0 = ((int)high_a0 < (int)high_v0) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 2, c.V0, high_a0, high_v0);
                        if (c.V0 == 0u)
                        {
                            uint ls = c.S0;
                            c.V0 = c.S0 - 0x1000u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, unchecked((short)(-0x1000)), c.V0, ls);
                        }
                        else
                        {
                            uint ls = c.S0;
                            c.V0 = c.S0 - 0x1000u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, unchecked((short)(-0x1000)), c.V0, ls);
                            // The word at A1+4 must be above S0-0x1000 and below S0; only then is
                            // it replaced by S0-0x800. For example, S0=0x3000 with a stored 0x2500
                            // gives 0x2800.
                            c.V1 = e.ReadU32(c.A1 + 4u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 4u, c.V1);
                            uint cmp_v0 = c.V0, cmp_v1 = c.V1;
                            c.V0 = ((int)cmp_v0 < (int)cmp_v1) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, cmp_v0, cmp_v1);
                            if (c.V0 == 0u)
                            {
                                uint pos_v1 = c.V1, pos_s0 = c.S0;
                                c.V0 = ((int)pos_v1 < (int)pos_s0) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 16, c.V0, pos_v1, pos_s0);
                            }
                            else
                            {
                                uint pos_v1 = c.V1, pos_s0 = c.S0;
                                c.V0 = ((int)pos_v1 < (int)pos_s0) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 16, c.V0, pos_v1, pos_s0);
                                if (c.V0 == 0u)
                                {
                                    uint ls2 = c.S0;
                                    c.V0 = c.S0 - 0x800u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, unchecked((short)(-0x800)), c.V0, ls2);
                                }
                                else
                                {
                                    uint ls2 = c.S0;
                                    c.V0 = c.S0 - 0x800u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, unchecked((short)(-0x800)), c.V0, ls2);
                                    e.WriteU32(c.A1 + 4u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 4u, c.V0);
                                    poll = true;
                                }
                            }
                        }
                    }
                    if (!poll)
                    {
                        // Reached when a window test fails. The byte reread here was just found to
                        // be 131 and nothing was written on this path, so the comparison with 130
                        // below fails and the method returns 0xFFFFFFFF.
                        c.V1 = e.ReadU8(c.S1 + 1u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                        c.V0 = 130u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                }
            }

            if (!poll)
            {
                // tail records whether the closing 0xFFFFFFFF assignment is still needed; paths
                // that have already set V0 or that succeed clear it.
                bool tail = true;
                if (c.V1 != c.V0)
                {
                    c.V0 = 0xFFFFFFFFu; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                else
                {
                    c.V0 = 0xFFFFFFFFu; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.S2 = 0x800E0000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(18, c.S2);
                    // In the 130 case, A1 is the signed halfword at S1+18. Scaled by 256 and added
                    // to the word at S1+88, it forms the low bound that the word at S2-0x57F8 must
                    // exceed.
                    c.A1 = unchecked((uint)(short)e.ReadU16(c.S1 + 18u)); if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S1 + 18u, c.A1);
                    c.V1 = e.ReadU32(c.S1 + 88u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 88u, c.V1);
                    c.A0 = e.ReadU32(c.S2 - 0x57F8u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 - 0x57F8u, c.A0);

                    uint orig_a1 = c.A1;
                    c.V0 = c.A1 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 8, c.V0, orig_a1);
                    uint orig_v1 = c.V1, orig_v0 = c.V0;
                    c.V0 = orig_v1 + orig_v0; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, orig_v1, orig_v0);
                    uint orig_v0_2 = c.V0, orig_a0 = c.A0;
                    c.V0 = ((int)orig_v0_2 < (int)orig_a0) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 4, c.V0, orig_v0_2, orig_a0);
                    if (c.V0 == 0u)
                    {
                        uint orig_s2 = c.S2;
                        c.S3 = c.S2 - 0x57F8u; if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 18, unchecked((short)(-0x57F8)), c.S3, orig_s2);
                    }
                    else
                    {
                        uint orig_s2 = c.S2;
                        c.S3 = c.S2 - 0x57F8u; if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 18, unchecked((short)(-0x57F8)), c.S3, orig_s2);
                        // The upper bound adds the signed halfword at S1+22 to the one at S1+18
                        // before scaling. For [S1+88]=0x4000, [S1+18]=-16 and [S1+22]=32, the
                        // window runs from 0x3000 to 0x5000, exclusive at both ends.
                        c.V0 = unchecked((uint)(short)e.ReadU16(c.S1 + 22u)); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 22u, c.V0);
                        uint orig_a1_2 = c.A1, orig_v0_3 = c.V0;
                        c.V0 = orig_a1_2 + orig_v0_3; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 2, c.V0, orig_a1_2, orig_v0_3);
                        uint orig2_v0 = c.V0;
                        c.V0 = c.V0 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, orig2_v0);
                        uint orig3_v1 = c.V1, orig3_v0 = c.V0;
                        c.V0 = orig3_v1 + orig3_v0; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, orig3_v1, orig3_v0);
                        uint orig3_a0 = c.A0, orig3_v0_2 = c.V0;
                        c.V0 = ((int)orig3_a0 < (int)orig3_v0_2) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 2, c.V0, orig3_a0, orig3_v0_2);
                        if (c.V0 == 0u)
                        {
                            c.V0 = 0xFFFFFFFFu; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            tail = false;
                        }
                        else
                        {
                            c.V0 = 0xFFFFFFFFu; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            // The signed halfword at S1+112, multiplied by 8 through the shift, is
                            // passed in A0 to rsin, and its result is taken from V0.
                            c.A0 = unchecked((uint)(short)e.ReadU16(c.S1 + 112u)); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S1 + 112u, c.A0);
                            uint angle_a0 = c.A0;
                            c.A0 = c.A0 << 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 3, c.A0, angle_a0);
                            c.RA = 0x801030A8u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            CastlevaniaChronicles_main.rsin(c, m);

                            // The word at S2-0x57F8 is loaded again here rather than reused from
                            // A0, because A0 was overwritten with the rsin argument.
                            c.A1 = e.ReadU32(c.S2 - 0x57F8u); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S2 - 0x57F8u, c.A1);
                            c.V1 = e.ReadU32(c.S1 + 88u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 88u, c.V1);
                            uint neg_rs = 0u, neg_rt = c.V0;
                            // Negates the rsin result and multiplies it by ([S2-0x57F8] - [S1+88])
                            // as a 64-bit signed product in HI:LO; only LO is used afterwards.
                            c.V0 = neg_rs - neg_rt; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, neg_rs, neg_rt);
                            uint diff_rs = c.A1, diff_rt = c.V1;
                            c.V1 = diff_rs - diff_rt; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 5, 3, c.V1, diff_rs, diff_rt);

                            uint mults_rs = c.V0, mults_rt = c.V1;
                            long prod = (long)(int)mults_rs * (long)(int)mults_rt;
                            c.LO = (uint)prod;
                            c.HI = (uint)(prod >> 32);
                            if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, mults_rs, mults_rt, true);

                            c.V0 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
                            // Adding 0xFFF before the arithmetic shift by 12 makes the division by
                            // 4096 round toward zero for negative values. For example, -5000
                            // becomes -905, which shifts to -1 (the truncation of -5000/4096),
                            // whereas a plain shift would give -2.
                            if ((int)c.V0 < 0)
                            {
                                uint m2_orig_v0 = c.V0;
                                c.V0 = unchecked((uint)((int)c.V0 + 0xFFF)); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0xFFF), c.V0, m2_orig_v0);
                            }
                            uint sra_orig_v0 = c.V0;
                            c.V0 = (uint)((int)c.V0 >> 12); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 12, c.V0, sra_orig_v0);
                            uint final_orig_v0 = c.V0, final_orig_s0 = c.S0;
                            // A0 = S0 plus the scaled product; both the range test and the final
                            // store below are based on it.
                            c.A0 = final_orig_v0 + final_orig_s0; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 16, 2, c.A0, final_orig_s0, final_orig_v0);

                            c.V1 = e.ReadU32(c.S3 + 4u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S3 + 4u, c.V1);
                            // The word at S3+4 must lie strictly between A0-0x1400 and A0+0x400,
                            // signed; with A0=0x3000 that accepts 0x1C01 to 0x33FF.
                            uint v0_minus_5120 = c.A0 - 0x1400u;
                            c.V0 = v0_minus_5120; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, unchecked((short)(-0x1400)), c.V0, c.A0);
                            uint range_v0 = c.V0, range_v1 = c.V1;
                            c.V0 = ((int)range_v0 < (int)range_v1) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, range_v0, range_v1);
                            if (c.V0 == 0u)
                            {
                                uint add0400 = c.A0 + 0x400u;
                                c.V0 = add0400; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, unchecked((short)0x400), c.V0, c.A0);
                            }
                            else
                            {
                                uint add0400 = c.A0 + 0x400u;
                                c.V0 = add0400; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, unchecked((short)0x400), c.V0, c.A0);
                                uint upper_v1 = c.V1, upper_v0 = c.V0;
                                c.V0 = ((int)upper_v1 < (int)upper_v0) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 2, c.V0, upper_v1, upper_v0);
                                if (c.V0 == 0u)
                                {
                                    c.V0 = 0x800E0000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                }
                                else
                                {
                                    c.V0 = 0x800E0000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                    c.V1 = unchecked((uint)(short)e.ReadU16(c.S1 + 112u)); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S1 + 112u, c.V1);
                                    // The byte at 0x800E0000-28093 sets how often the signed
                                    // halfword at S1+112 is subtracted from A1 before the result
                                    // goes to S2-0x57F8. Nonzero subtracts it once and zero
                                    // subtracts it three times, so A1=1000 with halfword 10 stores
                                    // 990 or 970.
                                    c.V0 = e.ReadU8(c.V0 - 28093u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);

                                    uint sub_a1 = c.A1, sub_v1 = c.V1;
                                    c.V1 = sub_a1 - sub_v1; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 5, 3, c.V1, sub_a1, sub_v1);

                                    if (c.V0 != 0u)
                                    {
                                        e.WriteU32(c.S2 - 0x57F8u, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S2 - 0x57F8u, c.V1);
                                    }
                                    else
                                    {
                                        e.WriteU32(c.S2 - 0x57F8u, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S2 - 0x57F8u, c.V1);
                                        c.V0 = unchecked((uint)(short)e.ReadU16(c.S1 + 112u)); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 112u, c.V0);
                                        uint shl_v0 = c.V0;
                                        c.V0 = c.V0 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, shl_v0);
                                        uint rs_v1 = c.V1, rt_v0 = c.V0;
                                        c.V0 = rs_v1 - rt_v0; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 3, 2, c.V0, rs_v1, rt_v0);
                                        e.WriteU32(c.S2 - 0x57F8u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 - 0x57F8u, c.V0);
                                    }

                                    uint final_orig_a0 = c.A0;
                                    // The word at S3+4 is set to A0-0xC00, which lies inside the
                                    // window just tested; poll is set and tail cleared so the
                                    // method returns 0.
                                    c.V0 = final_orig_a0 - 0xc00u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, unchecked((short)(-0xC00)), c.V0, final_orig_a0);
                                    e.WriteU32(c.S3 + 4u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 4u, c.V0);
                                    poll = true;
                                    tail = false;
                                }
                            }
                        }
                    }
                    // Paths in the 130 case that fail a range test end here with V0 = 0xFFFFFFFF
                    // and no interrupt poll.
                    if (tail)
                    {
                        c.V0 = 0xFFFFFFFFu; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                }
            }
        }
        if (poll)
        {
            // Success exit: interrupts are polled once, then V0 is set to 0, which the tracking
            // call records as a move from register 0.
            Interrupts.Poll(c, m);
            c.V0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        }

        // Restores RA and S0 to S3 from the 40-byte frame at SP+16..SP+32 and releases it. The
        // changes to S2 and S3 made above therefore do not reach the caller, and the frame must
        // already be in place on entry.
        c.RA = e.ReadU32(c.SP + 32u); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 32u, c.RA);
        c.S3 = e.ReadU32(c.SP + 28u); if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28u, c.S3);
        c.S2 = e.ReadU32(c.SP + 24u); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);
        c.S1 = e.ReadU32(c.SP + 20u); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
        c.S0 = e.ReadU32(c.SP + 16u); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        c.SP += 40; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(40)), c.SP, c.SP - 40);
    }

    /// <summary>
    /// Stores fixed values into the record at A0: signed halfwords -16, 16 and 40 at offsets 20, 22
    /// and 24, zero at offset 18, and byte 1 at offsets 2 and 3. It reads no memory and leaves V0 =
    /// 1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80102A88_stage2(CpuContext c, IMemory m)
    {
        PSMemory e = (PSMemory)m;
        c.V0 = 0xFFFFFFF0u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // Only the low 16 bits of V0 are stored, so 0xFFFFFFF0 becomes 0xFFF0, which reads back as
        // -16 through a signed halfword load.
        e.WriteU16(c.A0 + 20u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 20u, c.V0);
        c.V0 = 0x10u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        e.WriteU16(c.A0 + 22u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 22u, c.V0);
        c.V0 = 0x28u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        e.WriteU16(c.A0 + 24u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 24u, c.V0);
        c.V0 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // Offset 18 is written from register 0, shown as source register 0 in the tracking call,
        // rather than from V0, which already holds 1.
        e.WriteU16(c.A0 + 18u, (ushort)0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.A0 + 18u, 0u);
        // Both bytes take the low 8 bits of V0, which is 1; these byte stores are reported to
        // PgxpCpu as invalidations of the written addresses.
        e.WriteU8(c.A0 + 2u, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 2u, c.V0);
        e.WriteU8(c.A0 + 3u, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 3u, c.V0);
    }
}
