/*
 * Draws one sprite and then, when a wrapped offset falls in range, a second copy shifted along the
 * x field. Each draw fills a halfword block at SP+16 and calls GsSortFastSprite with A0 = the
 * block, A1 = S1 and A2 = 30. The first copy uses the offset already in A3 on entry. The second
 * takes its offset from a halfword at S0 - 28088, halved and wrapped modulo 512.
 * func_80100C78_stage3 repeats that second half, starting with V0 already holding the halfword,
 * and both methods restore RA, S1 and S0 from the caller's 72-byte frame.
 */
using System.Buffers.Binary;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage3 {
    /// <summary>
    /// Sets block offsets 4 to 12 (SP+20..SP+28) and leaves the rest of the block untouched, so
    /// those other bytes must already hold what GsSortFastSprite needs.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80100C20_stage3(CpuContext c, IMemory m) {
        // global_temp keeps a source register's old value so each Pgxp call sees the operand as it
        // was before the register was overwritten; Pgxp numbers registers the MIPS way (2 = V0, 4
        // = A0, 29 = SP).
        PSMemory mem = (PSMemory)m; uint global_temp, global_temp2;
// A0 points at the block that GsSortFastSprite reads; A1 and A2 are its other two arguments.
global_temp = c.SP; c.A0 = c.SP + 16U; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)16, c.A0, global_temp); }
c.A1 = c.S1; if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 17, c.A1); }
c.A2 = 30U; if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
c.V0 = 24U; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
mem.WriteU16(c.SP + 28U, (ushort)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP+28U, c.V0); }
// The halfword at SP+20 becomes 256 - A3, built as (0 - A3) + 256; for example A3 = 100 gives 156,
// and A3 = 300 gives -44, stored as 0xFFD4.
global_temp = 0U; c.V0 = global_temp - c.A3; if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 0, 7, c.V0, global_temp, c.A3); }
global_temp = c.V0; c.V0 += 256U; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)256, c.V0, global_temp); }
mem.WriteU16(c.SP + 20U, (ushort)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP+20U, c.V0); }
c.V0 = 256U; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
mem.WriteU16(c.SP + 24U, (ushort)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP+24U, c.V0); }
// The byte is zero-extended and its source address is fixed; its value has no tracked precision,
// so the Pgxp entry for V1 is invalidated.
c.V0 = 2147876864U; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
c.V1 = mem.ReadU8(c.V0 - 28080U); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
c.V0 = 166U; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
mem.WriteU16(c.SP + 26U, (ushort)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP+26U, c.V0); }
// The halfword at SP+22 becomes byte * 24 - 16, built as ((b << 1) + b) << 3 then - 16; b = 3
// gives 56, and b = 0 gives -16, stored as 0xFFF0.
global_temp = c.V1; c.V0 = c.V1 << 0x1; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 1, c.V0, global_temp); }
global_temp = c.V0; c.V0 += c.V1; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, global_temp, c.V1); }
global_temp = c.V0; c.V0 = c.V0 << 0x3; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 3, c.V0, global_temp); }
global_temp = c.V0; c.V0 -= 16U; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)0xFFF0), c.V0, global_temp); }
mem.WriteU16(c.SP + 22U, (ushort)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP+22U, c.V0); }
// RA is set to the address a jump-and-link would leave, so anything inside the callee that reads
// RA sees the expected value.
c.RA = 2148535408u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
CastlevaniaChronicles_main.GsSortFastSprite(c, m);
// ReadU16 zero-extends; the next two shifts sign-extend it to a 32-bit signed value in V1.
c.V0 = mem.ReadU16(c.S0 - 28088U);             if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0 - 28088U, c.V0); }
global_temp = c.V0; c.V0 = c.V0 << 0x10; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 16, c.V0, global_temp); }
global_temp = c.V0; c.V1 = (uint)((int)c.V0 >> 0x10); if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 2, 16, c.V1, global_temp); }
// Adds the sign bit before the arithmetic shift, so the halving truncates toward zero: -7 gives
// -3, not -4, and 1300 gives 650.
global_temp = c.V0; c.V0 = c.V0 >> 31; if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 2, 31, c.V0, global_temp); }
global_temp = c.V1; c.V1 += c.V0; if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, global_temp, c.V0); }
global_temp = c.V1; c.V1 = (uint)((int)c.V1 >> 0x1); if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 1, c.V1, global_temp); }
// Computes V1 modulo 512 with the sign of V1: negative values get 511 added before the >> 9 so the
// quotient truncates. Example: 650 gives 650 - 512 = 138; -650 gives (-139 >> 9) << 9 = -512, so
// the remainder is -138.
if ((int)c.V1 >= 0) {
    c.V0 = c.V1; if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 3, c.V0); }
} else {
    c.V0 = c.V1; if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 3, c.V0); }
    global_temp = c.V1; c.V0 += 511U; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 3, (short)511, c.V0, global_temp); }
}
global_temp = c.V0; c.V0 = (uint)((int)c.V0 >> 0x9); if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 9, c.V0, global_temp); }
global_temp = c.V0; c.V0 = c.V0 << 0x9; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 9, c.V0, global_temp); }
global_temp = c.V1; global_temp2 = c.V0; c.V0 = global_temp - global_temp2; if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 3, 2, c.V0, global_temp, global_temp2); }
// Sign-extends the 16-bit remainder into A3, which becomes the offset for the second copy's x
// field.
global_temp = c.V0; c.V0 = c.V0 << 0x10; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 16, c.V0, global_temp); }
global_temp = c.V0; c.A3 = (uint)((int)c.V0 >> 0x10); if (Pgxp.CpuTracking) { PgxpCpu.Sra(7, 2, 16, c.A3, global_temp); }
c.V0 = c.A3 < 513 ? 1u : 0u;             if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 7, (ushort)513, c.V0, c.A3); }
if (c.V0 == 0) {
    // Out-of-range path: no second draw; only A0 is set.
    global_temp = c.SP; c.A0 = c.SP + 16U; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)16, c.A0, global_temp); }
} else {
    global_temp = c.SP; c.A0 = c.SP + 16U; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)16, c.A0, global_temp); }
    c.A1 = c.S1; if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 17, c.A1); }
    c.A2 = 30U; if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
    // The second copy differs only in the halfword at SP+28 (26 instead of 24) and in x = 256 -
    // A3; y, 256 and 166 are recomputed the same way. For example, remainder 138 gives x = 118.
    c.V0 = 26U; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
    mem.WriteU16(c.SP + 28U, (ushort)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP+28U, c.V0); }
    global_temp = 0U; c.V0 = global_temp - c.A3; if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 0, 7, c.V0, global_temp, c.A3); }
    global_temp = c.V0; c.V0 += 256U; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)256, c.V0, global_temp); }
    mem.WriteU16(c.SP + 20U, (ushort)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP+20U, c.V0); }
    c.V0 = 256U; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
    mem.WriteU16(c.SP + 24U, (ushort)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP+24U, c.V0); }
    c.V0 = 2147876864U; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
    c.V1 = mem.ReadU8(c.V0 - 28080U); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
    c.V0 = 166U; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
    mem.WriteU16(c.SP + 26U, (ushort)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP+26U, c.V0); }
    global_temp = c.V1; c.V0 = c.V1 << 0x1; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 1, c.V0, global_temp); }
    global_temp = c.V0; c.V0 += c.V1; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, global_temp, c.V1); }
    global_temp = c.V0; c.V0 = c.V0 << 0x3; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 3, c.V0, global_temp); }
    global_temp = c.V0; c.V0 -= 16U; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)0xFFF0), c.V0, global_temp); }
    mem.WriteU16(c.SP + 22U, (ushort)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP+22U, c.V0); }
    c.RA = 2148535556u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
    CastlevaniaChronicles_main.GsSortFastSprite(c, m);
}
// Reloads the saved registers from the frame slots at 64, 60 and 56, which the caller's frame must
// hold.
c.RA = mem.ReadU32(c.SP + 64);             if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 64, c.RA); }
c.S1 = mem.ReadU32(c.SP + 60);             if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 60, c.S1); }
c.S0 = mem.ReadU32(c.SP + 56);             if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 56, c.S0); }
// Pops the 72-byte frame before returning, so SP goes back to its value before that frame.
global_temp = c.SP; c.SP += 72U; if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)72, c.SP, global_temp); }
return;
    }
    /// <summary>
    /// Expects V0 to hold the halfword loaded from S0 - 28088, with SP and S1 set up as in
    /// func_80100C20_stage3. It wraps the halved value modulo 512 and draws the copy at x = 256 -
    /// remainder only when the remainder is 0..511; then it restores RA, S1 and S0 and frees 72
    /// bytes of stack.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80100C78_stage3(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m; uint global_temp, global_temp2;
// Shifting left 16 drops V0's upper bits, so only its low halfword matters, whatever the load left
// there.
global_temp = c.V0; c.V0 = c.V0 << 0x10; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 16, c.V0, global_temp); }
global_temp = c.V0; c.V1 = (uint)((int)c.V0 >> 0x10); if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 2, 16, c.V1, global_temp); }
global_temp = c.V0; c.V0 = c.V0 >> 31; if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 2, 31, c.V0, global_temp); }
global_temp = c.V1; c.V1 += c.V0; if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, global_temp, c.V0); }
global_temp = c.V1; c.V1 = (uint)((int)c.V1 >> 0x1); if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 1, c.V1, global_temp); }
// Same truncating modulo 512 as in the first method; for example, a halfword of -1300 halves to
// -650 and wraps to -138, which then fails the range test.
if ((int)c.V1 >= 0) {
    c.V0 = c.V1; if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 3, c.V0); }
} else {
    c.V0 = c.V1; if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 3, c.V0); }
    global_temp = c.V1; c.V0 += 511U; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 3, (short)511, c.V0, global_temp); }
}
global_temp = c.V0; c.V0 = (uint)((int)c.V0 >> 0x9); if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 9, c.V0, global_temp); }
global_temp = c.V0; c.V0 = c.V0 << 0x9; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 9, c.V0, global_temp); }
global_temp = c.V1; global_temp2 = c.V0; c.V0 = global_temp - global_temp2; if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 3, 2, c.V0, global_temp, global_temp2); }
global_temp = c.V0; c.V0 = c.V0 << 0x10; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 16, c.V0, global_temp); }
global_temp = c.V0; c.A3 = (uint)((int)c.V0 >> 0x10); if (Pgxp.CpuTracking) { PgxpCpu.Sra(7, 2, 16, c.A3, global_temp); }
c.V0 = c.A3 < 513 ? 1u : 0u;             if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 7, (ushort)513, c.V0, c.A3); }
if (c.V0 == 0) {
    global_temp = c.SP; c.A0 = c.SP + 16U; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)16, c.A0, global_temp); }
} else {
    global_temp = c.SP; c.A0 = c.SP + 16U; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)16, c.A0, global_temp); }
    c.A1 = c.S1; if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 17, c.A1); }
    c.A2 = 30U; if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
    c.V0 = 26U; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
    mem.WriteU16(c.SP + 28U, (ushort)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP+28U, c.V0); }
    global_temp = 0U; c.V0 = global_temp - c.A3; if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 0, 7, c.V0, global_temp, c.A3); }
    global_temp = c.V0; c.V0 += 256U; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)256, c.V0, global_temp); }
    mem.WriteU16(c.SP + 20U, (ushort)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP+20U, c.V0); }
    c.V0 = 256U; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
    mem.WriteU16(c.SP + 24U, (ushort)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP+24U, c.V0); }
    c.V0 = 2147876864U; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
    c.V1 = mem.ReadU8(c.V0 - 28080U); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
    c.V0 = 166U; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
    mem.WriteU16(c.SP + 26U, (ushort)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP+26U, c.V0); }
    global_temp = c.V1; c.V0 = c.V1 << 0x1; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 1, c.V0, global_temp); }
    global_temp = c.V0; c.V0 += c.V1; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, global_temp, c.V1); }
    global_temp = c.V0; c.V0 = c.V0 << 0x3; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 3, c.V0, global_temp); }
    global_temp = c.V0; c.V0 -= 16U; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)0xFFF0), c.V0, global_temp); }
    mem.WriteU16(c.SP + 22U, (ushort)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP+22U, c.V0); }
    // RA gets the same return address used in the first method's second call.
    c.RA = 2148535556u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
    CastlevaniaChronicles_main.GsSortFastSprite(c, m);
}
c.RA = mem.ReadU32(c.SP + 64);             if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 64, c.RA); }
c.S1 = mem.ReadU32(c.SP + 60);             if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 60, c.S1); }
c.S0 = mem.ReadU32(c.SP + 56);             if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 56, c.S0); }
global_temp = c.SP; c.SP += 72U; if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)72, c.SP, global_temp); }
return;
    }
}
