/*
 * Draws a row of 16×16 sprites for the object passed in A1, one sprite per 0x18-byte entry of a
 * table in memory, through GsSortFlipSprite. First it calls func_80028638 with the object's words
 * at +0x58 and +0x5C and two stack slots, and it reads those slots back as per-sprite screen
 * offsets. It then fills a sprite block on the stack once. The loop moves that block for each
 * entry and sends it to the sort call. Drawing is skipped when the object's byte at +5 is below 2
 * or equals 0xF, or when its count at +0xA4 is not positive.
 */
using System.Runtime.CompilerServices;
using System.Diagnostics.CodeAnalysis;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using static Recompiled.CastlevaniaChronicles_main;
using static Recompiled.CastlevaniaChronicles_stage4;

namespace Recompiled {
public static partial class CastlevaniaChronicles_stage4 {

/// <summary>
/// Follows the MIPS calling convention on CpuContext: A0 is kept in S4 and passed on to
/// GsSortFlipSprite, A1 is the object pointer kept in S3, and S0–S4 and RA are saved in the frame
/// and restored before returning.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8010D60C(CpuContext c, IMemory m) {
PSMemory e = (PSMemory)m;
uint _tmp = c.SP;
// The 0x58-byte frame holds the saved registers at 0x40–0x54, the two out slots at 0x38 and 0x3C,
// and the sprite block starting at 0x10.
c.SP -= 0x58U;
// Each Pgxp line repeats the operation above it for precision tracking and changes no CpuContext
// state.
if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(0xFFA8u)), c.SP, _tmp);
e.WriteU32(c.SP + 0x50U, c.S4);
if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 0x50U, c.S4);
// S3 and S4 are callee-saved, so the object pointer and the first argument survive the calls in
// the loop.
c.S4 = c.A0;
if (Pgxp.CpuTracking) PgxpCpu.Move(20, 4, c.S4);
e.WriteU32(c.SP + 0x4CU, c.S3);
if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 0x4CU, c.S3);
c.S3 = c.A1;
if (Pgxp.CpuTracking) PgxpCpu.Move(19, 5, c.S3);
_tmp = c.SP;
// A2 and A3 point at stack slots 0x38 and 0x3C. The loop later reads their low halfwords as the x
// and y offsets added to every sprite.
c.A2 = (uint)((int)c.SP + 0x38);
if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)0x38, c.A2, _tmp);
e.WriteU32(c.SP + 0x54U, c.RA);
if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x54U, c.RA);
e.WriteU32(c.SP + 0x48U, c.S2);
if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 0x48U, c.S2);
e.WriteU32(c.SP + 0x44U, c.S1);
if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x44U, c.S1);
e.WriteU32(c.SP + 0x40U, c.S0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x40U, c.S0);
c.A0 = e.ReadU32(c.S3 + 0x58U);
if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S3 + 0x58U, c.A0);
c.A1 = e.ReadU32(c.S3 + 0x5CU);
if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S3 + 0x5CU, c.A1);
_tmp = c.SP;
c.A3 = (uint)((int)c.SP + 0x3C);
if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, (short)0x3C, c.A3, _tmp);
// RA gets the return address that the callee would use. In C# the call simply returns here.
c.RA = 2148587076U;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
func_80028638(c, m);
// These fields of the block at SP+0x10 are written only once. The loop rewrites only +0x14 to
// +0x1F, so the word at +0x10, the halfwords at +0x1C, +0x20 and +0x22, and the zeros at +0x28 and
// +0x2A stay the same for every sprite.
c.V0 = 0x40U;
if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
e.WriteU32(c.SP + 0x10U, c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x10U, c.V0);
c.V0 = 0x1CU;
if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
e.WriteU16(c.SP + 0x1CU, (ushort)c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x1CU, c.V0);
c.V0 = 0x30U;
if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
e.WriteU16(c.SP + 0x20U, (ushort)c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x20U, c.V0);
c.V0 = 0x1EBU;
if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
e.WriteU16(c.SP + 0x22U, (ushort)c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x22U, c.V0);
e.WriteU16(c.SP + 0x2AU, (ushort)0);
if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 0x2AU, 0);
e.WriteU16(c.SP + 0x28U, (ushort)0);
if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 0x28U, 0);
// The byte at object+5 gates drawing. For example, 0, 1 or 0xF go straight to the epilogue, while
// 5 goes on to the count check.
c.V1 = e.ReadU8(c.S3 + 0x5U);
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
_tmp = c.V1;
c.V0 = (c.V1 < 2U) ? 1U : 0U;
if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, 2, c.V0, _tmp);
if (c.V0 != 0U) {
    c.V0 = 0xFU;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
} else {
    c.V0 = 0xFU;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    if (c.V1 != c.V0) {
        // The count at +0xA4 is compared as signed, so 0 or a negative value draws nothing.
        c.V0 = e.ReadU32(c.S3 + 0xA4U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 0xA4U, c.V0);
        if ((int)c.V0 <= 0) {
            c.S1 = 0U;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
        } else {
            c.S1 = 0U;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
            c.S2 = 0x10U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
            // S0 = 0x80120000 − 18504 is the first table entry. It advances by 0x18 per sprite,
            // and the words at +0/+0x10 and +4/+0x14 give x and y.
            c.V0 = 2148663296U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            _tmp = c.V0;
            c.S0 = (uint)((int)c.V0 - 18504);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, (short)(-18504), c.S0, _tmp);
            while (true) {
                // Polling each pass lets pending interrupts run during a long row.
                RecompOne.Runtime.Interrupts.Poll(c, m);
                _tmp = c.SP;
                c.A0 = (uint)((int)c.SP + 0x10);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)0x10, c.A0, _tmp);
                c.A1 = c.S4;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
                _tmp = c.S1;
                // The byte at +0x1E cycles through eight 16-pixel steps: index 0 gives 0x40, 3
                // gives 0x70, 7 gives 0xB0, and 8 wraps back to 0x40. The byte at +0x1F is always
                // 0x60.
                c.V0 = c.S1 & 7U;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 17, (ushort)7, c.V0, _tmp);
                _tmp = c.V0;
                c.V0 = c.V0 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, _tmp);
                _tmp = c.V0;
                c.V0 = (uint)((int)c.V0 + 0x40);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)0x40, c.V0, _tmp);
                e.WriteU8(c.SP + 0x1EU, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x1EU, c.V0);
                c.V0 = 0x60U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                e.WriteU8(c.SP + 0x1FU, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x1FU, c.V0);
                // Adding the two words and shifting right by 16 keeps the signed integer part. For
                // example, 0x00050000 + 0x00028000 = 0x00078000 gives 7. Adding the offset from
                // slot 0x38 and subtracting 8 gives the halfword x at +0x14.
                c.V1 = e.ReadU32(c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0, c.V1);
                c.V0 = e.ReadU32(c.S0 + 0x10U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0x10U, c.V0);
                c.A2 = 0xDU;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                uint _t1 = c.V1;
                uint _t0 = c.V0;
                c.V1 = _t1 + _t0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, _t1, _t0);
                // ReadU16 zero-extends, but only the low 16 bits of the sum are stored, so the
                // stored x matches a sign-extended add.
                c.V0 = e.ReadU16(c.SP + 0x38U);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 0x38U, c.V0);
                _tmp = c.V1;
                c.V1 = (uint)((int)c.V1 >> 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 16, c.V1, _tmp);
                _t1 = c.V0;
                _t0 = c.V1;
                c.V0 = _t1 + _t0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _t1, _t0);
                _tmp = c.V0;
                c.V0 = (uint)((int)c.V0 - 8);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-8), c.V0, _tmp);
                e.WriteU16(c.SP + 0x14U, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x14U, c.V0);
                c.V1 = e.ReadU32(c.S0 + 4U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 4U, c.V1);
                c.V0 = e.ReadU32(c.S0 + 0x14U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0x14U, c.V0);
                _tmp = c.S1;
                // S1 is incremented before the bottom test, so the loop stops once S1 sprites
                // equal the count.
                c.S1 = (uint)((int)c.S1 + 1);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)1, c.S1, _tmp);
                // Width and height are both 0x10.
                e.WriteU16(c.SP + 0x18U, (ushort)c.S2);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(18, c.SP + 0x18U, c.S2);
                e.WriteU16(c.SP + 0x1AU, (ushort)c.S2);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(18, c.SP + 0x1AU, c.S2);
                _t1 = c.V1;
                _t0 = c.V0;
                c.V1 = _t1 + _t0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, _t1, _t0);
                c.V0 = e.ReadU16(c.SP + 0x3CU);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 0x3CU, c.V0);
                _tmp = c.V1;
                c.V1 = (uint)((int)c.V1 >> 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 16, c.V1, _tmp);
                _t1 = c.V0;
                _t0 = c.V1;
                c.V0 = _t1 + _t0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _t1, _t0);
                _tmp = c.V0;
                // y is worked out like x from the words at +4 and +0x14 and slot 0x3C, minus 16.
                c.V0 = (uint)((int)c.V0 - 0x10);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-16), c.V0, _tmp);
                e.WriteU16(c.SP + 0x16U, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x16U, c.V0);
                c.RA = 2148587288U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // The call gets the stack block in A0, the caller's A0 in A1, and 0xD in A2. It
                // returns with S0–S4 intact.
                GsSortFlipSprite(c, m);
                // The count is read again after every sprite, so a change to +0xA4 during the loop
                // moves the end point.
                c.V0 = e.ReadU32(c.S3 + 0xA4U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 0xA4U, c.V0);
                _t1 = c.S1;
                _t0 = c.V0;
                c.V0 = ((int)_t1 < (int)_t0) ? 1U : 0U;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 17, 2, c.V0, _t1, _t0);
                if (c.V0 == 0U) {
                    break;
                }
                _tmp = c.S0;
                c.S0 = (uint)((int)c.S0 + 0x18);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)0x18, c.S0, _tmp);
            }
            _tmp = c.S0;
            c.S0 = (uint)((int)c.S0 + 0x18);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)0x18, c.S0, _tmp);
        }
    }
}
// The epilogue restores RA and S0–S4 from the frame and pops 0x58 bytes, on every path.
c.RA = e.ReadU32(c.SP + 0x54U);
if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x54U, c.RA);
c.S4 = e.ReadU32(c.SP + 0x50U);
if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 0x50U, c.S4);
c.S3 = e.ReadU32(c.SP + 0x4CU);
if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 0x4CU, c.S3);
c.S2 = e.ReadU32(c.SP + 0x48U);
if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x48U, c.S2);
c.S1 = e.ReadU32(c.SP + 0x44U);
if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x44U, c.S1);
c.S0 = e.ReadU32(c.SP + 0x40U);
if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x40U, c.S0);
_tmp = c.SP;
c.SP = (uint)((int)c.SP + 0x58);
if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)0x58, c.SP, _tmp);
return;
}
}
}
