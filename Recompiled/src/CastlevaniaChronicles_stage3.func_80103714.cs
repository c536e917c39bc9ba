/*
 * Builds a parameter block at SP+16 and passes it, with S2 and 16, to GsSortFastSprite up to four
 * times. Before each call it writes new halfwords at SP+20 and SP+22, derived from the halfword at
 * S0+84 (called h below) and the stack halfwords at SP+56 and SP+60. The block is built only when
 * V0 is zero on entry and h is below 0x80; otherwise nothing is submitted. Under the MIPS calling
 * convention a callee may overwrite the V, A and T registers but must keep S0 to S2, so h and the
 * stack bases are reread after every call. Every path ends by restoring RA, S2, S1 and S0 from the
 * frame and raising SP by 80. When Pgxp.CpuTracking is set, each register or memory change is
 * echoed to PgxpCpu using MIPS register numbers (2 V0, 3 V1, 4 to 7 A0 to A3, 8 T0, 16 to 18 S0 to
 * S2, 29 SP, 31 RA).
 */
using RecompOne.Runtime.Context; using RecompOne.Runtime.Memory; using RecompOne.Runtime.Pgxp; using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage3
{
/// <summary>
/// NoInlining keeps this a separate method for the JIT. It reads V0, S0, S2, SP and stack memory,
/// and works only through CpuContext registers and memory, not through a C# return value.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80103714_stage3(CpuContext c, IMemory m)
{
// The IMemory argument is cast to PSMemory, so any other IMemory implementation makes this line
// throw InvalidCastException.
PSMemory psm = (PSMemory)m;
// These locals hold copies of operands taken before a register is overwritten, so each tracking
// call can receive both the source and the result; they never feed the computed values.
uint sltSrc;
uint firstXShiftSrc;
uint firstXAddSrc;
uint firstXLhs;
uint firstXRhs;
uint firstYAddSrc;
uint firstMulLhs;
uint firstMulRhs;
long firstProduct;
uint firstSpSrc;
uint firstSpSrcNeg;
uint firstRoundSrc;
uint firstSraSrc;
uint firstYOffsetSrc;
uint firstYLhs;
uint firstYRhs;
uint secondXShiftSrc;
uint secondXAddSrc;
uint secondXLhs;
uint secondXRhs;
uint secondYAddSrc;
uint secondMulLhs;
uint secondMulRhs;
long secondProduct;
uint secondBaseSrc;
uint secondBaseSrcNeg;
uint secondRoundSrc;
uint secondSpSrc;
uint secondSraSrc;
uint secondSumLhs;
uint secondSumRhs;
uint secondYShiftSrc;
uint secondYLhs;
uint secondYRhs;
uint thirdXShiftSrc;
uint thirdXAddSrc;
uint thirdXLhs;
uint thirdXRhs;
uint thirdMulLhs;
uint thirdMulRhs;
long thirdProduct;
uint thirdSpSrc;
uint thirdSpSrcNeg;
uint thirdRoundSrc;
uint thirdSraSrc;
uint thirdYOffsetSrc;
uint thirdYLhs;
uint thirdYRhs;
uint fourthXShiftSrc;
uint fourthXAddSrc;
uint fourthXLhs;
uint fourthXRhs;
uint fourthMulLhs;
uint fourthMulRhs;
long fourthProduct;
uint fourthBaseSrc;
uint fourthBaseSrcNeg;
uint fourthRoundSrc;
uint fourthSpSrc;
uint fourthSraSrc;
uint fourthSumLhs;
uint fourthSumRhs;
uint fourthYShiftSrc;
uint fourthYLhs;
uint fourthYRhs;
uint spBefore;
// V0 on entry selects the path: nonzero only loads 64 into V0 and falls through to the frame
// restore, while zero builds the block.
if (c.V0 != 0u) {
    c.V0 = 64u;
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
} else {
    c.V0 = 64u;
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
    // The word at SP+16 is written only here; the four rounds below rewrite only the halfwords
    // from SP+20 to SP+26.
    psm.WriteU32(c.SP + 16u, c.V0);
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.SP + 16u, c.V0); }
    c.V0 = 30u;
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
    // S1 is callee-saved under the MIPS convention, so the 16 put here supplies the SP+32 halfword
    // and the SP+24 and SP+26 halfwords in every round.
    c.S1 = 16u;
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(17, c.S1); }
    // Fixed fields of the block: halfword 30 at SP+28, 482 at SP+34, 16 at SP+32, byte 0 at SP+30
    // and byte 208 at SP+31.
    psm.WriteU16(c.SP + 28u, (ushort)c.V0);
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 28u, c.V0); }
    c.V0 = 482u;
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
    psm.WriteU16(c.SP + 34u, (ushort)c.V0);
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 34u, c.V0); }
    // 208 is loaded here but stored only at SP+31; the SP+32 store in between takes S1, not V0.
    c.V0 = 208u;
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
    psm.WriteU16(c.SP + 32u, (ushort)c.S1);
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(17, c.SP + 32u, c.S1); }
    // Byte stores are reported to PGXP as InvalidateMem rather than as a tracked store.
    psm.WriteU8(c.SP + 30u, (byte)0);
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 30u, 0u); }
    psm.WriteU8(c.SP + 31u, (byte)c.V0);
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 31u, c.V0); }
    // ReadU16 zero-extends h, so the unsigned test below sees values from 0 to 65535 and only 0 to
    // 127 pass.
    c.V0 = psm.ReadU16(c.S0 + 84u);
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.S0 + 84u, c.V0); }
    sltSrc = c.V0;
    // Sltiu leaves 1 when h is under 0x80 and 0 otherwise; with 0 all four rounds are skipped and
    // V0 stays 0 through the restore.
    c.V0 = (uint)(c.V0 < 0x80u ? 1 : 0);
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sltiu(2, 2, (ushort)0x80, c.V0, sltSrc); }
    if (c.V0 != 0u) {
        c.V0 = psm.ReadU16(c.S0 + 84u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.S0 + 84u, c.V0); }
        // SP+56 is the base for the SP+20 halfword in all four rounds, and SP+60 is the base for
        // SP+22.
        c.V1 = psm.ReadU16(c.SP + 56u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.SP + 56u, c.V1); }
        firstXShiftSrc = c.V0;
        // The logical shift by 3 divides h by 8. For h=40 it gives 5, and adding 6 gives 11, so
        // SP+20 becomes [SP+56] − 11.
        c.V0 = c.V0 >> 3;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Srl(2, 2, 3, c.V0, firstXShiftSrc); }
        firstXAddSrc = c.V0;
        c.V0 = c.V0 + 6u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)6, c.V0, firstXAddSrc); }
        firstXLhs = c.V1;
        firstXRhs = c.V0;
        // The subtraction wraps in uint; WriteU16 keeps the low 16 bits, which equal the signed
        // 16-bit difference.
        c.V1 = firstXLhs - firstXRhs;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sub(3, 3, 2, c.V1, firstXLhs, firstXRhs); }
        psm.WriteU16(c.SP + 20u, (ushort)c.V1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(3, c.SP + 20u, c.V1); }
        c.V0 = psm.ReadU16(c.S0 + 84u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.S0 + 84u, c.V0); }
        firstYAddSrc = c.V0;
        // Round one squares h − 16. For h=40 that is 24·24 = 576. For h=0, −16 wraps to
        // 0xFFFFFFF0, the int cast reads it back as −16, and the square is 256.
        c.V0 = c.V0 - 16u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)(-16), c.V0, firstYAddSrc); }
        firstMulLhs = c.V0;
        firstMulRhs = c.V0;
        // The signed 64-bit product is split into LO and HI as the hardware multiply does; only LO
        // is read afterwards.
        firstProduct = (long)(int)firstMulLhs * (long)(int)firstMulRhs;
        c.LO = (uint)firstProduct;
        c.HI = (uint)(firstProduct >> 32);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Mult(2, 2, c.HI, c.LO, firstMulLhs, firstMulRhs, true); }
        c.V0 = c.LO;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(2, c.V0, c.LO); }
        // The sign of LO selects the rounding step. A0 = SP+16 is set on both arms, so the block
        // address is ready either way.
        if ((int)c.V0 >= 0) {
            firstSpSrc = c.SP;
            c.A0 = c.SP + 16u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, (short)16, c.A0, firstSpSrc); }
        } else {
            firstSpSrcNeg = c.SP;
            c.A0 = c.SP + 16u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, (short)16, c.A0, firstSpSrcNeg); }
            firstRoundSrc = c.V0;
            // Adding 15 before the arithmetic shift by 4 makes a negative value divide by 16
            // rounding toward zero. For example, −17 becomes −2 and then −1, where a plain shift
            // would give −2.
            c.V0 = c.V0 + 15u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)15, c.V0, firstRoundSrc); }
        }
        // Call arguments: A0 = SP+16 is the block, A1 is S2 as the caller left it, and A2 is 16.
        c.A1 = c.S2;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 18, c.A1); }
        c.A2 = 16u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2); }
        firstSraSrc = c.V0;
        // For 576, 576>>4 = 36 and 36 − 24 = 12, so SP+22 becomes [SP+60] + 12.
        c.V0 = (uint)((int)c.V0 >> 4);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 4, c.V0, firstSraSrc); }
        c.V1 = psm.ReadU16(c.SP + 60u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.SP + 60u, c.V1); }
        firstYOffsetSrc = c.V0;
        c.V0 = c.V0 - 24u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)(-24), c.V0, firstYOffsetSrc); }
        // SP+24 and SP+26 get S1 (16) again before every call.
        psm.WriteU16(c.SP + 24u, (ushort)c.S1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(17, c.SP + 24u, c.S1); }
        psm.WriteU16(c.SP + 26u, (ushort)c.S1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(17, c.SP + 26u, c.S1); }
        firstYLhs = c.V1;
        firstYRhs = c.V0;
        c.V1 = firstYLhs + firstYRhs;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 2, c.V1, firstYLhs, firstYRhs); }
        psm.WriteU16(c.SP + 22u, (ushort)c.V1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(3, c.SP + 22u, c.V1); }
        // RA gets the address after the call site, as a jal would. The C# call returns normally
        // regardless, and RA is reloaded from the frame before leaving.
        c.RA = 0x801037B8u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
        // First call. From here on h, [SP+56] and [SP+60] are read again from memory instead of
        // reusing V0, V1 or the A registers.
        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
        c.V0 = psm.ReadU16(c.S0 + 84u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.S0 + 84u, c.V0); }
        c.V1 = psm.ReadU16(c.SP + 56u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.SP + 56u, c.V1); }
        secondXShiftSrc = c.V0;
        c.V0 = c.V0 >> 3;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Srl(2, 2, 3, c.V0, secondXShiftSrc); }
        secondXAddSrc = c.V0;
        // Round two flips the x offset: h/8 − 6 is added instead of h/8 + 6 being subtracted. For
        // h=40, SP+20 becomes [SP+56] − 1. For h below 48 the offset is negative and wraps, and
        // its low 16 bits are still correct.
        c.V0 = c.V0 - 6u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)(-6), c.V0, secondXAddSrc); }
        secondXLhs = c.V1;
        secondXRhs = c.V0;
        c.V1 = secondXLhs + secondXRhs;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 2, c.V1, secondXLhs, secondXRhs); }
        psm.WriteU16(c.SP + 20u, (ushort)c.V1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(3, c.SP + 20u, c.V1); }
        c.V1 = psm.ReadU16(c.S0 + 84u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.S0 + 84u, c.V1); }
        secondYAddSrc = c.V1;
        // V1 keeps the raw h because it is shifted and added again at the end of this round.
        c.V0 = c.V1 - 16u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 3, (short)(-16), c.V0, secondYAddSrc); }
        secondMulLhs = c.V0;
        secondMulRhs = c.V0;
        secondProduct = (long)(int)secondMulLhs * (long)(int)secondMulRhs;
        c.LO = (uint)secondProduct;
        c.HI = (uint)(secondProduct >> 32);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Mult(2, 2, c.HI, c.LO, secondMulLhs, secondMulRhs, true); }
        // The SP+60 load sits between the multiply and the LO read. T0 = [SP+60] − 24 is computed
        // on both arms of the sign test.
        c.V0 = psm.ReadU16(c.SP + 60u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.SP + 60u, c.V0); }
        c.A3 = c.LO;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(7, c.A3, c.LO); }
        if ((int)c.A3 >= 0) {
            secondBaseSrc = c.V0;
            c.T0 = c.V0 - 24u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(8, 2, (short)(-24), c.T0, secondBaseSrc); }
        } else {
            secondBaseSrcNeg = c.V0;
            c.T0 = c.V0 - 24u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(8, 2, (short)(-24), c.T0, secondBaseSrcNeg); }
            secondRoundSrc = c.A3;
            // This is the same round-toward-zero adjustment as in round one, applied to A3.
            c.A3 = c.A3 + 15u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(7, 7, (short)15, c.A3, secondRoundSrc); }
        }
        secondSpSrc = c.SP;
        c.A0 = c.SP + 16u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, (short)16, c.A0, secondSpSrc); }
        c.A1 = c.S2;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 18, c.A1); }
        c.A2 = 16u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2); }
        secondSraSrc = c.A3;
        // SP+22 is built as ([SP+60] − 24) + (h − 16)²/16 + h/8. For h=40 that is [SP+60] − 24 +
        // 36 + 5 = [SP+60] + 17.
        c.V0 = (uint)((int)c.A3 >> 4);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 7, 4, c.V0, secondSraSrc); }
        secondSumLhs = c.T0;
        secondSumRhs = c.V0;
        c.V0 = secondSumLhs + secondSumRhs;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 8, 2, c.V0, secondSumLhs, secondSumRhs); }
        secondYShiftSrc = c.V1;
        // V1 still holds h from the S0+84 read, so this adds h/8 (5 for h=40) to the y sum.
        c.V1 = c.V1 >> 3;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Srl(3, 3, 3, c.V1, secondYShiftSrc); }
        secondYLhs = c.V0;
        secondYRhs = c.V1;
        c.V0 = secondYLhs + secondYRhs;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, secondYLhs, secondYRhs); }
        psm.WriteU16(c.SP + 22u, (ushort)c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 22u, c.V0); }
        psm.WriteU16(c.SP + 24u, (ushort)c.S1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(17, c.SP + 24u, c.S1); }
        psm.WriteU16(c.SP + 26u, (ushort)c.S1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(17, c.SP + 26u, c.S1); }
        c.RA = 0x80103820u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
        // Round three uses the same SP+20 formula as round one, [SP+56] − (h/8 + 6).
        c.V0 = psm.ReadU16(c.S0 + 84u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.S0 + 84u, c.V0); }
        c.V1 = psm.ReadU16(c.SP + 56u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.SP + 56u, c.V1); }
        thirdXShiftSrc = c.V0;
        c.V0 = c.V0 >> 3;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Srl(2, 2, 3, c.V0, thirdXShiftSrc); }
        thirdXAddSrc = c.V0;
        c.V0 = c.V0 + 6u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)6, c.V0, thirdXAddSrc); }
        thirdXLhs = c.V1;
        thirdXRhs = c.V0;
        c.V1 = thirdXLhs - thirdXRhs;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sub(3, 3, 2, c.V1, thirdXLhs, thirdXRhs); }
        psm.WriteU16(c.SP + 20u, (ushort)c.V1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(3, c.SP + 20u, c.V1); }
        c.V0 = psm.ReadU16(c.S0 + 84u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.S0 + 84u, c.V0); }
        // Unlike rounds one and two, this squares h itself with no −16: h=40 gives 1600, and
        // 1600>>4 = 100.
        thirdMulLhs = c.V0;
        thirdMulRhs = c.V0;
        thirdProduct = (long)(int)thirdMulLhs * (long)(int)thirdMulRhs;
        c.LO = (uint)thirdProduct;
        c.HI = (uint)(thirdProduct >> 32);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Mult(2, 2, c.HI, c.LO, thirdMulLhs, thirdMulRhs, true); }
        c.V0 = c.LO;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(2, c.V0, c.LO); }
        if ((int)c.V0 >= 0) {
            thirdSpSrc = c.SP;
            c.A0 = c.SP + 16u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, (short)16, c.A0, thirdSpSrc); }
        } else {
            thirdSpSrcNeg = c.SP;
            c.A0 = c.SP + 16u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, (short)16, c.A0, thirdSpSrcNeg); }
            thirdRoundSrc = c.V0;
            c.V0 = c.V0 + 15u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)15, c.V0, thirdRoundSrc); }
        }
        c.A1 = c.S2;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 18, c.A1); }
        c.A2 = 16u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2); }
        thirdSraSrc = c.V0;
        c.V0 = (uint)((int)c.V0 >> 4);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 4, c.V0, thirdSraSrc); }
        c.V1 = psm.ReadU16(c.SP + 60u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.SP + 60u, c.V1); }
        thirdYOffsetSrc = c.V0;
        // The y offset here is −8, so for h=40 SP+22 becomes [SP+60] + 92.
        c.V0 = c.V0 - 8u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)(-8), c.V0, thirdYOffsetSrc); }
        psm.WriteU16(c.SP + 24u, (ushort)c.S1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(17, c.SP + 24u, c.S1); }
        psm.WriteU16(c.SP + 26u, (ushort)c.S1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(17, c.SP + 26u, c.S1); }
        thirdYLhs = c.V1;
        thirdYRhs = c.V0;
        c.V1 = thirdYLhs + thirdYRhs;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 2, c.V1, thirdYLhs, thirdYRhs); }
        psm.WriteU16(c.SP + 22u, (ushort)c.V1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(3, c.SP + 22u, c.V1); }
        c.RA = 0x8010387Cu;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
        // Third call, with the same A0, A1 and A2 values as the earlier calls.
        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
        c.V0 = psm.ReadU16(c.S0 + 84u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.S0 + 84u, c.V0); }
        c.V1 = psm.ReadU16(c.SP + 56u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.SP + 56u, c.V1); }
        fourthXShiftSrc = c.V0;
        c.V0 = c.V0 >> 3;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Srl(2, 2, 3, c.V0, fourthXShiftSrc); }
        fourthXAddSrc = c.V0;
        // Round four uses the same SP+20 formula as round two, [SP+56] + h/8 − 6.
        c.V0 = c.V0 - 6u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)(-6), c.V0, fourthXAddSrc); }
        fourthXLhs = c.V1;
        fourthXRhs = c.V0;
        c.V1 = fourthXLhs + fourthXRhs;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 2, c.V1, fourthXLhs, fourthXRhs); }
        psm.WriteU16(c.SP + 20u, (ushort)c.V1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(3, c.SP + 20u, c.V1); }
        // V1 gets h and is squared directly into LO; h stays in V1 for the h/8 that is added at
        // the end.
        c.V1 = psm.ReadU16(c.S0 + 84u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.S0 + 84u, c.V1); }
        fourthMulLhs = c.V1;
        fourthMulRhs = c.V1;
        fourthProduct = (long)(int)fourthMulLhs * (long)(int)fourthMulRhs;
        c.LO = (uint)fourthProduct;
        c.HI = (uint)(fourthProduct >> 32);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Mult(3, 3, c.HI, c.LO, fourthMulLhs, fourthMulRhs, true); }
        c.V0 = psm.ReadU16(c.SP + 60u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.SP + 60u, c.V0); }
        c.A3 = c.LO;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(7, c.A3, c.LO); }
        if ((int)c.A3 >= 0) {
            fourthBaseSrc = c.V0;
            // T0 = [SP+60] − 8, so SP+22 = [SP+60] − 8 + h²/16 + h/8. For h=40 that is [SP+60] − 8
            // + 100 + 5 = [SP+60] + 97.
            c.T0 = c.V0 - 8u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(8, 2, (short)(-8), c.T0, fourthBaseSrc); }
        } else {
            fourthBaseSrcNeg = c.V0;
            c.T0 = c.V0 - 8u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(8, 2, (short)(-8), c.T0, fourthBaseSrcNeg); }
            fourthRoundSrc = c.A3;
            c.A3 = c.A3 + 15u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(7, 7, (short)15, c.A3, fourthRoundSrc); }
        }
        fourthSpSrc = c.SP;
        c.A0 = c.SP + 16u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, (short)16, c.A0, fourthSpSrc); }
        c.A1 = c.S2;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 18, c.A1); }
        c.A2 = 16u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2); }
        fourthSraSrc = c.A3;
        c.V0 = (uint)((int)c.A3 >> 4);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 7, 4, c.V0, fourthSraSrc); }
        fourthSumLhs = c.T0;
        fourthSumRhs = c.V0;
        c.V0 = fourthSumLhs + fourthSumRhs;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 8, 2, c.V0, fourthSumLhs, fourthSumRhs); }
        fourthYShiftSrc = c.V1;
        c.V1 = c.V1 >> 3;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Srl(3, 3, 3, c.V1, fourthYShiftSrc); }
        fourthYLhs = c.V0;
        fourthYRhs = c.V1;
        c.V0 = fourthYLhs + fourthYRhs;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, fourthYLhs, fourthYRhs); }
        psm.WriteU16(c.SP + 22u, (ushort)c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 22u, c.V0); }
        psm.WriteU16(c.SP + 24u, (ushort)c.S1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(17, c.SP + 24u, c.S1); }
        psm.WriteU16(c.SP + 26u, (ushort)c.S1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(17, c.SP + 26u, c.S1); }
        c.RA = 0x801038E0u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
        // Last call; control then reaches the frame restore shared by all paths.
        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
    }
}
// RA, S2, S1 and S0 are reloaded from SP+76, SP+72, SP+68 and SP+64. These loads must come before
// SP is raised, because they address the frame through the current SP.
c.RA = psm.ReadU32(c.SP + 76u);
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 76u, c.RA); }
c.S2 = psm.ReadU32(c.SP + 72u);
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, c.SP + 72u, c.S2); }
c.S1 = psm.ReadU32(c.SP + 68u);
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + 68u, c.S1); }
c.S0 = psm.ReadU32(c.SP + 64u);
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 64u, c.S0); }
spBefore = c.SP;
// Raising SP by 80 releases this frame and gives the caller back its stack pointer.
c.SP = c.SP + 80u;
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)80, c.SP, spBefore); }
}
}
