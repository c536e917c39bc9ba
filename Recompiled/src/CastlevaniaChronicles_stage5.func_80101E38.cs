/*
 * Queues three sprites through GsSortFastSprite, each described by one record built at SP+16 and
 * rewritten between calls, then restores RA and S0–S7 and releases the 120-byte frame. Every
 * sprite's x is the halfword at SP+72 minus 8, and its y is the halfword at SP+76 minus 768, 64 or
 * 48. The u column offsets come from a signed remainder of the quotient left in HI and from the
 * word at S7+92 divided by 512. Steps that change a register or memory are mirrored to the Pgxp
 * tracker only when CpuTracking is on.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage5
{
    /// <summary>
    /// The first sprite call uses A0, A1 and A2 exactly as they arrive, and A2 also supplies the
    /// base of that sprite's u byte.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80101E38_stage5(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException unless m is a PSMemory; the sprite calls still
        // receive m itself.
        PSMemory m_d = (PSMemory)m;
uint temp;
uint temp2;
// The record fields written below are x at SP+20, y at +22, w at +24, h at +26, u at +30, v at
// +31, cx at +32, cy at +34 and an attribute word at +16.
c.V1 = m_d.ReadU16(c.SP + 76u); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (c.SP + 76u), c.V1);
c.S1 = 32u; if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
// The first sprite's v is the low byte of S0; S0 is later stored whole as the third sprite's
// attribute word.
m_d.WriteU8(c.SP + 31u, (byte)c.S0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.SP + 31u), c.S0);
m_d.WriteU16(c.SP + 24u, (ushort)c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sh(18, (c.SP + 24u), c.S2);
m_d.WriteU16(c.SP + 26u, (ushort)c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sh(17, (c.SP + 26u), c.S1);
temp = c.V1;
c.V1 = c.V1 - 768u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -768, c.V1, temp); /* addiu $v1, $v1, -0x300 */
c.V0 = m_d.ReadU16(c.SP + 72u); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (c.SP + 72u), c.V0);
temp = c.A3;
// A3 becomes its sign mask, 0 or -1, which rounds the quotient below toward zero.
c.A3 = (uint)((int)c.A3 >> 31); if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 7, 31, c.A3, temp);
m_d.WriteU16(c.SP + 22u, (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, (c.SP + 22u), c.V1);
temp = c.V0;
c.V0 = c.V0 - 8u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -8, c.V0, temp); /* addiu $v0, $v0, -8 */
m_d.WriteU16(c.SP + 20u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (c.SP + 20u), c.V0);
c.T0 = c.HI; if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
temp = c.T0;
// The quotient is (HI >> 3) minus the mask, so a negative A3 adds one and the result truncates
// instead of flooring.
c.V1 = (uint)((int)c.T0 >> 3); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 8, 3, c.V1, temp);
temp = c.V1;
temp2 = c.A3;
c.V1 = temp - temp2; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 7, c.V1, temp, temp2);
temp = c.V1;
// This takes the signed remainder of the quotient by 2: adding its sign bit, halving and doubling
// gives the even value toward zero, and the difference is -1, 0 or 1. For q = 5 that is 5 - 4 = 1;
// for q = -3 it is (-3+1)>>1<<1 = -2, so the remainder is -1.
c.V0 = c.V1 >> 31; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 3, 31, c.V0, temp);
temp = c.V1;
temp2 = c.V0;
c.V0 = temp + temp2; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, temp, temp2);
temp = c.V0;
c.V0 = (uint)((int)c.V0 >> 1); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, temp);
temp = c.V0;
c.V0 = c.V0 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, temp);
temp = c.V1;
temp2 = c.V0;
c.V1 = temp - temp2; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, temp, temp2);
temp = c.V1;
// The remainder times 16, plus the incoming A2, is u; only the low byte is stored, so with A2 = 0,
// q = 5 gives 16 and q = -3 gives 0xF0.
c.V1 = c.V1 << 4; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 4, c.V1, temp);
temp = c.V1;
temp2 = c.A2;
c.V1 = temp + temp2; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 6, c.V1, temp, temp2);
m_d.WriteU8(c.SP + 30u, (byte)c.V1); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.SP + 30u), c.V1);
c.RA = 0x80101E94u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
// Attribute, cx and cy are not written in the record before this first call.
CastlevaniaChronicles_main.GsSortFastSprite(c, m);
temp = c.SP;
// The second sprite gets a fresh x, y, w and h, keeps the first sprite's u and v bytes, and is
// sorted with S6 as the second argument and 16 as the third.
c.A0 = (c.SP + 16u); if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, temp); /* addiu $a0, $sp, 0x10 */
c.A1 = c.S6; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);
c.V0 = m_d.ReadU16(c.SP + 72u); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (c.SP + 72u), c.V0);
c.V1 = m_d.ReadU16(c.SP + 76u); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (c.SP + 76u), c.V1);
c.A2 = 16u; if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
m_d.WriteU16(c.SP + 24u, (ushort)c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sh(18, (c.SP + 24u), c.S2);
m_d.WriteU16(c.SP + 26u, (ushort)c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sh(17, (c.SP + 26u), c.S1);
temp = c.V0;
c.V0 = c.V0 - 8u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -8, c.V0, temp); /* addiu $v0, $v0, -8 */
temp = c.V1;
c.V1 = c.V1 - 64u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -64, c.V1, temp); /* addiu $v1, $v1, -0x40 */
m_d.WriteU16(c.SP + 20u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (c.SP + 20u), c.V0);
m_d.WriteU16(c.SP + 22u, (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, (c.SP + 22u), c.V1);
c.RA = 0x80101EC4u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
CastlevaniaChronicles_main.GsSortFastSprite(c, m);
// cx = 48, cy = 0x1E0 and the attribute word S0 are set only before the third call.
c.V0 = 48u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
m_d.WriteU16(c.SP + 32u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (c.SP + 32u), c.V0);
c.V0 = 0x1E0u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
m_d.WriteU32(c.SP + 16u, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (c.SP + 16u), c.S0);
m_d.WriteU16(c.SP + 34u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (c.SP + 34u), c.V0);
c.V0 = m_d.ReadU32(c.S7 + 92u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.S7 + 92u), c.V0);
// The word at S7+92 is divided by 512 toward zero: a negative value gets 511 added before the
// shift, so -1000 gives -489 >> 9 = -1, while 1000 >> 9 = 1.
if ((int)c.V0 >= 0) {
	temp = c.V0;
	c.V1 = (uint)((int)c.V0 >> 9); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 2, 9, c.V1, temp);
} else {
	temp = c.V0;
	c.V1 = (uint)((int)c.V0 >> 9); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 2, 9, c.V1, temp);
	temp = c.V0;
	c.V0 = c.V0 + 511u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 511, c.V0, temp); /* addiu $v0, $v0, 0x1FF */
	temp = c.V0;
	c.V1 = (uint)((int)c.V0 >> 9); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 2, 9, c.V1, temp);
}
// Negatives get 7 added so that the >>3 <<3 below clears the low three bits toward zero.
if ((int)c.V1 >= 0) {
	c.V0 = c.V1; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
} else {
	c.V0 = c.V1; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
	temp = c.V1;
	c.V0 = c.V1 + 7u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 7, c.V0, temp); /* addiu $v0, $v1, 7 */
}
temp = c.SP;
c.A0 = (c.SP + 16u); if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, temp); /* addiu $a0, $sp, 0x10 */
c.A1 = c.S6; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);
temp = c.V0;
c.V0 = (uint)((int)c.V0 >> 3); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 3, c.V0, temp);
temp = c.V0;
c.V0 = c.V0 << 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, temp);
temp = c.V1;
temp2 = c.V0;
// Subtracting that multiple of 8 leaves the signed remainder; for 11 it is 11 - 8 = 3, and the
// shift by 4 makes u = 48.
c.V0 = temp - temp2; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 3, 2, c.V0, temp, temp2);
temp = c.V0;
c.V0 = c.V0 << 4; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, temp);
m_d.WriteU8(c.SP + 30u, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.SP + 30u), c.V0);
// The third sprite has v fixed at 96, is S2 by S2, and is sorted with priority argument 15.
c.V0 = 96u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
m_d.WriteU8(c.SP + 31u, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.SP + 31u), c.V0);
c.V0 = m_d.ReadU16(c.SP + 72u); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (c.SP + 72u), c.V0);
c.V1 = m_d.ReadU16(c.SP + 76u); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (c.SP + 76u), c.V1);
c.A2 = 15u; if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
m_d.WriteU16(c.SP + 24u, (ushort)c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sh(18, (c.SP + 24u), c.S2);
m_d.WriteU16(c.SP + 26u, (ushort)c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sh(18, (c.SP + 26u), c.S2);
temp = c.V0;
c.V0 = c.V0 - 8u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -8, c.V0, temp); /* addiu $v0, $v0, -8 */
temp = c.V1;
c.V1 = c.V1 - 48u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -48, c.V1, temp); /* addiu $v1, $v1, -0x30 */
m_d.WriteU16(c.SP + 20u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (c.SP + 20u), c.V0);
m_d.WriteU16(c.SP + 22u, (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, (c.SP + 22u), c.V1);
c.RA = 0x80101F48u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
CastlevaniaChronicles_main.GsSortFastSprite(c, m);
// RA and S0–S7 come back from SP+80 to SP+112, replacing the constants RA held across the calls,
// before the frame is popped.
c.RA = m_d.ReadU32(c.SP + 112u); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (c.SP + 112u), c.RA);
c.S7 = m_d.ReadU32(c.SP + 108u); if (Pgxp.CpuTracking) PgxpCpu.Lw(23, (c.SP + 108u), c.S7);
c.S6 = m_d.ReadU32(c.SP + 104u); if (Pgxp.CpuTracking) PgxpCpu.Lw(22, (c.SP + 104u), c.S6);
c.S5 = m_d.ReadU32(c.SP + 100u); if (Pgxp.CpuTracking) PgxpCpu.Lw(21, (c.SP + 100u), c.S5);
c.S4 = m_d.ReadU32(c.SP + 96u); if (Pgxp.CpuTracking) PgxpCpu.Lw(20, (c.SP + 96u), c.S4);
c.S3 = m_d.ReadU32(c.SP + 92u); if (Pgxp.CpuTracking) PgxpCpu.Lw(19, (c.SP + 92u), c.S3);
c.S2 = m_d.ReadU32(c.SP + 88u); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, (c.SP + 88u), c.S2);
c.S1 = m_d.ReadU32(c.SP + 84u); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, (c.SP + 84u), c.S1);
c.S0 = m_d.ReadU32(c.SP + 80u); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (c.SP + 80u), c.S0);
temp = c.SP;
c.SP = c.SP + 120u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 120, c.SP, temp); /* addiu $sp, $sp, 0x78 */
return;

    }
}
