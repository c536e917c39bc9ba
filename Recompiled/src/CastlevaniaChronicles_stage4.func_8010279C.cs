/*
 * Draws six sprites into the ordering table passed in A0, at priority 9. It first chooses one of
 * two sets of colour bytes from a global halfword and copies 12 bytes from 0x80100280 onto the
 * stack. It then passes two words of the record in A1 to func_80028638 to get base x and y values,
 * and hands the copied bytes to func_80011E9C. Last, it edits one GsSPRITE record on the stack and
 * submits it six times with GsSortFastSprite. Every register or memory step is followed by a
 * matching PgxpCpu call when Pgxp.CpuTracking is on, so the precision tracker stays in step with c
 * and Do.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using RecompOne;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

using static Recompiled.CastlevaniaChronicles_main;

namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage4 {
        /// <summary>
        /// Expects the ordering table in A0 and a record pointer in A1, read at offsets 0x58 and
        /// 0x5C. It returns nothing useful in V0, and S0 to S4, RA and SP are restored before it
        /// returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010279C(CpuContext c, IMemory m) {
PSMemory Do=(PSMemory)m;
uint const_jump_temp;
// const_jump_temp and each later const_tmp_N hold a register's value before it changes, because
// PgxpCpu.Addi needs both the old and the new value.
const_jump_temp = c.SP;
// The 0x68-byte frame holds the copied bytes at 0x10 to 0x1B and the sprite record at 0x20 to
// 0x37. It also holds the two output slots at 0x48 and 0x4C, and the saved S0 to S4 and RA at 0x50
// to 0x64.
c.SP = c.SP - 0x68;
if(Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(0xFF98)), c.SP, const_jump_temp);
Do.WriteU32(c.SP + 0x60, c.S4);
if(Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 0x60, c.S4);
// S4 keeps the ordering table for all six GsSortFastSprite calls, since A0 is reused for other
// arguments.
c.S4 = c.A0;
if(Pgxp.CpuTracking) PgxpCpu.Move(20, 4, c.S4);
c.V0 = 0x80060000;
if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
// The offset is sign-extended, so 0x80060000 + 0xFFFF931C reads the halfword at 0x8005931C. Only
// zero versus nonzero matters, so the missing sign extension has no effect.
c.V1 = Do.ReadU16(c.V0 + unchecked((uint)(short)0x931C));
if(Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 - 27876, c.V1);
c.V0 = 0x80100000;
if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
Do.WriteU32(c.SP + 0x64, c.RA);
if(Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x64, c.RA);
Do.WriteU32(c.SP + 0x5C, c.S3);
if(Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 0x5C, c.S3);
Do.WriteU32(c.SP + 0x58, c.S2);
if(Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 0x58, c.S2);
Do.WriteU32(c.SP + 0x54, c.S1);
if(Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x54, c.S1);
Do.WriteU32(c.SP + 0x50, c.S0);
if(Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x50, c.S0);
uint const_tmp_3;
const_tmp_3 = c.V0;
c.T3 = c.V0 + 0x280;
if(Pgxp.CpuTracking) PgxpCpu.Addi(11, 2, unchecked((short)(0x280)), c.T3, const_tmp_3);
// Each ReadWordLeft/ReadWordRight pair assembles one full 32-bit word that may be unaligned.
// Together with the WriteWordLeft/WriteWordRight pairs below, this copies the 12 bytes at
// 0x80100280 to SP+0x10 whatever their alignment.
c.T0 = Do.ReadWordLeft(c.T0, c.T3 + 0x3);
if(Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
c.T0 = Do.ReadWordRight(c.T0, c.T3);
if(Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
c.T1 = Do.ReadWordLeft(c.T1, c.T3 + 0x7);
if(Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
c.T1 = Do.ReadWordRight(c.T1, c.T3 + 0x4);
if(Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
c.T2 = Do.ReadWordLeft(c.T2, c.T3 + 0xB);
if(Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
c.T2 = Do.ReadWordRight(c.T2, c.T3 + 0x8);
if(Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
Do.WriteWordLeft(c.SP + 0x13, c.T0);
if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x13, c.T0);
Do.WriteWordRight(c.SP + 0x10, c.T0);
if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x10, c.T0);
Do.WriteWordLeft(c.SP + 0x17, c.T1);
if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x17, c.T1);
Do.WriteWordRight(c.SP + 0x14, c.T1);
if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x14, c.T1);
Do.WriteWordLeft(c.SP + 0x1B, c.T2);
if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x1B, c.T2);
Do.WriteWordRight(c.SP + 0x18, c.T2);
if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x18, c.T2);
// Both branches clear the attribute word at SP+0x20 and write the r and g bytes at 0x34 and 0x35.
// When the halfword is zero, r, g and b all become 0x80; otherwise they become 0x97, 0x67 and
// 0x40.
if(c.V1 == 0) {
Do.WriteU32(c.SP + 0x20, 0);
if(Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x20, 0);
c.V0 = 0x80;
if(Pgxp.CpuTracking) PgxpCpu.Const(2, 0x80);
Do.WriteU8(c.SP + 0x34, (byte)c.V0);
if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x34, c.V0);
Do.WriteU8(c.SP + 0x35, (byte)c.V0);
if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x35, c.V0);
} else {
Do.WriteU32(c.SP + 0x20, 0);
if(Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x20, 0);
c.V0 = 0x97;
if(Pgxp.CpuTracking) PgxpCpu.Const(2, 0x97);
Do.WriteU8(c.SP + 0x34, (byte)c.V0);
if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x34, c.V0);
c.V0 = 0x67;
if(Pgxp.CpuTracking) PgxpCpu.Const(2, 0x67);
Do.WriteU8(c.SP + 0x35, (byte)c.V0);
if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x35, c.V0);
c.V0 = 0x40;
if(Pgxp.CpuTracking) PgxpCpu.Const(2, 0x40);
}
// The b byte comes from V0, which is still 0x80 from the zero branch or 0x40 from the other
// branch.
Do.WriteU8(c.SP + 0x36, (byte)c.V0);
if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x36, c.V0);
uint const_tmp_7;
const_tmp_7 = c.SP;
c.A2 = c.SP + 0x48;
if(Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, unchecked((short)(0x48)), c.A2, const_tmp_7);
c.V0 = 0x1B;
if(Pgxp.CpuTracking) PgxpCpu.Const(2, 0x1B);
c.S1 = 0x30;
if(Pgxp.CpuTracking) PgxpCpu.Const(17, 0x30);
// Sets tpage to 0x1B and cx, cy to 0x30 and 0x1E4. These are written once here and shared by later
// sprites; only cy changes, to 0x1E5, before the third draw.
Do.WriteU16(c.SP + 0x2C, (ushort)c.V0);
if(Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x2C, c.V0);
c.V0 = 0x1E4;
if(Pgxp.CpuTracking) PgxpCpu.Const(2, 0x1E4);
Do.WriteU16(c.SP + 0x30, (ushort)c.S1);
if(Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 0x30, c.S1);
Do.WriteU16(c.SP + 0x32, (ushort)c.V0);
if(Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x32, c.V0);
// The new A0 and A1 are the words at offsets 0x58 and 0x5C of the caller's record, and A2 and A3
// point to the stack slots 0x48 and 0x4C. The code reads those slots after func_80028638 returns.
c.A0 = Do.ReadU32(c.A1 + 0x58);
if(Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A1 + 0x58, c.A0);
// The address is computed first because the load replaces A1, and the PGXP call still needs the
// address.
uint address = c.A1 + 0x5C;
c.A1 = Do.ReadU32(address);
if(Pgxp.CpuTracking) PgxpCpu.Lw(5, address, c.A1);
uint const_tmp_8;
const_tmp_8 = c.SP;
c.A3 = c.SP + 0x4C;
if(Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, unchecked((short)(0x4C)), c.A3, const_tmp_8);
c.RA = 0x80102858;
if(Pgxp.CpuTracking) PgxpCpu.Const(31, 0x80102858);
func_80028638(c, m);
uint const_tmp_9;
const_tmp_9 = c.SP;
c.A0 = c.SP + 0x10;
if(Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)(0x10)), c.A0, const_tmp_9);
c.A3 = 0x9;
if(Pgxp.CpuTracking) PgxpCpu.Const(7, 0x9);
// func_80011E9C receives the stack copy at SP+0x10, the full words from slots 0x48 and 0x4C
// reduced by 7 and 0x1C8, and 9 in A3.
c.A1 = Do.ReadU32(c.SP + 0x48);
if(Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 0x48, c.A1);
c.A2 = Do.ReadU32(c.SP + 0x4C);
if(Pgxp.CpuTracking) PgxpCpu.Lw(6, c.SP + 0x4C, c.A2);
uint const_tmp_10;
const_tmp_10 = c.A1;
c.A1 = c.A1 - 0x7;
if(Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)(0xFFF9)), c.A1, const_tmp_10);
uint const_tmp_11;
const_tmp_11 = c.A2;
c.A2 = c.A2 - 0x1C8;
if(Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, unchecked((short)(0xFE38)), c.A2, const_tmp_11);
c.RA = 0x80102874;
if(Pgxp.CpuTracking) PgxpCpu.Const(31, 0x80102874);
func_80011E9C(c, m);
uint const_tmp_12;
const_tmp_12 = c.SP;
// S3 points to the GsSPRITE record at SP+0x20 and survives each call, so every draw passes the
// same record. Fields not rewritten keep their values from the previous draw.
c.S3 = c.SP + 0x20;
if(Pgxp.CpuTracking) PgxpCpu.Addi(19, 29, unchecked((short)(0x20)), c.S3, const_tmp_12);
c.A0 = c.S3;
if(Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
c.A1 = c.S4;
if(Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
c.A2 = 0x9;
if(Pgxp.CpuTracking) PgxpCpu.Const(6, 0x9);
c.V0 = 0x20;
if(Pgxp.CpuTracking) PgxpCpu.Const(2, 0x20);
Do.WriteU8(c.SP + 0x2E, (byte)c.V0);
if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x2E, c.V0);
// Only the low 16 bits of slots 0x48 and 0x4C are used for sprite positions. Stores with WriteU16
// keep just those bits, so zero extension here gives the same result as a signed load.
c.V0 = Do.ReadU16(c.SP + 0x48);
if(Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 0x48, c.V0);
c.V1 = Do.ReadU16(c.SP + 0x4C);
if(Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 0x4C, c.V1);
c.S0 = 0x20;
if(Pgxp.CpuTracking) PgxpCpu.Const(16, 0x20);
Do.WriteU8(c.SP + 0x2F, (byte)0);
if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x2F, 0);
Do.WriteU16(c.SP + 0x28, (ushort)c.S1);
if(Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 0x28, c.S1);
Do.WriteU16(c.SP + 0x2A, (ushort)c.S0);
if(Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 0x2A, c.S0);
uint const_tmp_13;
const_tmp_13 = c.V0;
// First sprite: x = X - 0x16 and y = Y - 0x178, with u = 0x20, v = 0, w = 0x30 and h = 0x20. For X
// = 0x100 and Y = 0x200, this gives x = 0xEA and y = 0x88.
c.V0 = c.V0 - 0x16;
if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(0xFFEA)), c.V0, const_tmp_13);
uint const_tmp_14;
const_tmp_14 = c.V1;
c.V1 = c.V1 - 0x178;
if(Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)(0xFE88)), c.V1, const_tmp_14);
Do.WriteU16(c.SP + 0x24, (ushort)c.V0);
if(Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x24, c.V0);
Do.WriteU16(c.SP + 0x26, (ushort)c.V1);
if(Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 0x26, c.V1);
c.RA = 0x801028B8;
if(Pgxp.CpuTracking) PgxpCpu.Const(31, 0x801028B8);
GsSortFastSprite(c, m);
c.A0 = c.S3;
if(Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
c.A1 = c.S4;
if(Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
c.V0 = Do.ReadU16(c.SP + 0x48);
if(Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 0x48, c.V0);
c.V1 = Do.ReadU16(c.SP + 0x4C);
if(Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 0x4C, c.V1);
c.A2 = 0x9;
if(Pgxp.CpuTracking) PgxpCpu.Const(6, 0x9);
// Second sprite: u, v, w and h are all 0x20 and x is again X - 0x16. y = Y - 0x158 is 0x20 below
// the first sprite, which equals its height.
Do.WriteU8(c.SP + 0x2E, (byte)c.S0);
if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x2E, c.S0);
Do.WriteU8(c.SP + 0x2F, (byte)c.S0);
if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x2F, c.S0);
Do.WriteU16(c.SP + 0x28, (ushort)c.S0);
if(Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 0x28, c.S0);
Do.WriteU16(c.SP + 0x2A, (ushort)c.S0);
if(Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 0x2A, c.S0);
uint const_tmp_15;
const_tmp_15 = c.V0;
c.V0 = c.V0 - 0x16;
if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(0xFFEA)), c.V0, const_tmp_15);
uint const_tmp_16;
const_tmp_16 = c.V1;
c.V1 = c.V1 - 0x158;
if(Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)(0xFEA8)), c.V1, const_tmp_16);
Do.WriteU16(c.SP + 0x24, (ushort)c.V0);
if(Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x24, c.V0);
Do.WriteU16(c.SP + 0x26, (ushort)c.V1);
if(Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 0x26, c.V1);
c.RA = 0x801028F0;
if(Pgxp.CpuTracking) PgxpCpu.Const(31, 0x801028F0);
GsSortFastSprite(c, m);
c.A0 = c.S3;
if(Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
c.A1 = c.S4;
if(Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
c.A2 = 0x9;
if(Pgxp.CpuTracking) PgxpCpu.Const(6, 0x9);
c.V1 = Do.ReadU16(c.SP + 0x48);
if(Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 0x48, c.V1);
// Before the third draw, cy changes to 0x1E5 and cx is rewritten with the same 0x30. The S1
// register is then reused for width 0x10.
c.V0 = 0x1E5;
if(Pgxp.CpuTracking) PgxpCpu.Const(2, 0x1E5);
Do.WriteU16(c.SP + 0x32, (ushort)c.V0);
if(Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x32, c.V0);
c.V0 = 0x70;
if(Pgxp.CpuTracking) PgxpCpu.Const(2, 0x70);
Do.WriteU16(c.SP + 0x30, (ushort)c.S1);
if(Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 0x30, c.S1);
c.S1 = 0x10;
if(Pgxp.CpuTracking) PgxpCpu.Const(17, 0x10);
Do.WriteU8(c.SP + 0x2E, (byte)c.V0);
if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x2E, c.V0);
c.V0 = Do.ReadU16(c.SP + 0x4C);
if(Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 0x4C, c.V0);
c.S0 = 0x50;
if(Pgxp.CpuTracking) PgxpCpu.Const(16, 0x50);
Do.WriteU8(c.SP + 0x2F, (byte)0);
if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x2F, 0);
// The last four sprites use w = 0x10, h = 0x50, v = 0 and x = X with no offset.
Do.WriteU16(c.SP + 0x28, (ushort)c.S1);
if(Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 0x28, c.S1);
Do.WriteU16(c.SP + 0x2A, (ushort)c.S0);
if(Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 0x2A, c.S0);
uint const_tmp_17;
const_tmp_17 = c.V0;
// The y offsets of the last four sprites are 0x138, 0xE8, 0x98 and 0x48, each 0x50 apart to match
// h. For Y = 0x200 this gives y = 0xC8, 0x118, 0x168 and 0x1B8. Since 0x158 - 0x138 = 0x20, they
// also continue directly below the second sprite.
c.V0 = c.V0 - 0x138;
if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(0xFEC8)), c.V0, const_tmp_17);
Do.WriteU16(c.SP + 0x24, (ushort)c.V1);
if(Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 0x24, c.V1);
Do.WriteU16(c.SP + 0x26, (ushort)c.V0);
if(Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x26, c.V0);
c.RA = 0x8010293C;
if(Pgxp.CpuTracking) PgxpCpu.Const(31, 0x8010293C);
GsSortFastSprite(c, m);
c.A0 = c.S3;
if(Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
c.A1 = c.S4;
if(Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
c.A2 = 0x9;
if(Pgxp.CpuTracking) PgxpCpu.Const(6, 0x9);
c.V1 = Do.ReadU16(c.SP + 0x48);
if(Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 0x48, c.V1);
c.V0 = Do.ReadU16(c.SP + 0x4C);
if(Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 0x4C, c.V0);
c.S2 = 0x60;
if(Pgxp.CpuTracking) PgxpCpu.Const(18, 0x60);
// The fourth and fifth sprites both use u = 0x60 and differ only in y.
Do.WriteU8(c.SP + 0x2E, (byte)c.S2);
if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x2E, c.S2);
Do.WriteU8(c.SP + 0x2F, (byte)0);
if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x2F, 0);
Do.WriteU16(c.SP + 0x28, (ushort)c.S1);
if(Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 0x28, c.S1);
Do.WriteU16(c.SP + 0x2A, (ushort)c.S0);
if(Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 0x2A, c.S0);
uint const_tmp_18;
const_tmp_18 = c.V0;
c.V0 = c.V0 - 0xE8;
if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(0xFF18)), c.V0, const_tmp_18);
Do.WriteU16(c.SP + 0x24, (ushort)c.V1);
if(Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 0x24, c.V1);
Do.WriteU16(c.SP + 0x26, (ushort)c.V0);
if(Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x26, c.V0);
c.RA = 0x80102974;
if(Pgxp.CpuTracking) PgxpCpu.Const(31, 0x80102974);
GsSortFastSprite(c, m);
c.A0 = c.S3;
if(Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
c.A1 = c.S4;
if(Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
c.V1 = Do.ReadU16(c.SP + 0x48);
if(Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 0x48, c.V1);
c.V0 = Do.ReadU16(c.SP + 0x4C);
if(Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 0x4C, c.V0);
c.A2 = 0x9;
if(Pgxp.CpuTracking) PgxpCpu.Const(6, 0x9);
Do.WriteU8(c.SP + 0x2E, (byte)c.S2);
if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x2E, c.S2);
Do.WriteU8(c.SP + 0x2F, (byte)0);
if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x2F, 0);
Do.WriteU16(c.SP + 0x28, (ushort)c.S1);
if(Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 0x28, c.S1);
Do.WriteU16(c.SP + 0x2A, (ushort)c.S0);
if(Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 0x2A, c.S0);
uint const_tmp_19;
const_tmp_19 = c.V0;
c.V0 = c.V0 - 0x98;
if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(0xFF68)), c.V0, const_tmp_19);
Do.WriteU16(c.SP + 0x24, (ushort)c.V1);
if(Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 0x24, c.V1);
Do.WriteU16(c.SP + 0x26, (ushort)c.V0);
if(Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x26, c.V0);
c.RA = 0x801029A8;
if(Pgxp.CpuTracking) PgxpCpu.Const(31, 0x801029A8);
GsSortFastSprite(c, m);
c.A0 = c.S3;
if(Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
c.A1 = c.S4;
if(Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
c.A2 = 0x9;
if(Pgxp.CpuTracking) PgxpCpu.Const(6, 0x9);
c.V1 = Do.ReadU16(c.SP + 0x48);
if(Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 0x48, c.V1);
c.V0 = Do.ReadU16(c.SP + 0x4C);
if(Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 0x4C, c.V0);
// The sixth sprite uses u = 0x50, taken from S0, which still holds 0x50 from the height setup.
Do.WriteU8(c.SP + 0x2E, (byte)c.S0);
if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x2E, c.S0);
Do.WriteU8(c.SP + 0x2F, (byte)0);
if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x2F, 0);
Do.WriteU16(c.SP + 0x28, (ushort)c.S1);
if(Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 0x28, c.S1);
Do.WriteU16(c.SP + 0x2A, (ushort)c.S0);
if(Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 0x2A, c.S0);
uint const_tmp_20;
const_tmp_20 = c.V0;
c.V0 = c.V0 - 0x48;
if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(0xFFB8)), c.V0, const_tmp_20);
Do.WriteU16(c.SP + 0x24, (ushort)c.V1);
if(Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 0x24, c.V1);
Do.WriteU16(c.SP + 0x26, (ushort)c.V0);
if(Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x26, c.V0);
c.RA = 0x801029DC;
if(Pgxp.CpuTracking) PgxpCpu.Const(31, 0x801029DC);
GsSortFastSprite(c, m);
// The caller's RA and S0 to S4 are reloaded from the slots saved on entry. This must happen before
// SP is raised, while the frame is still addressed by the current SP.
c.RA = Do.ReadU32(c.SP + 0x64);
if(Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x64, c.RA);
c.S4 = Do.ReadU32(c.SP + 0x60);
if(Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 0x60, c.S4);
c.S3 = Do.ReadU32(c.SP + 0x5C);
if(Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 0x5C, c.S3);
c.S2 = Do.ReadU32(c.SP + 0x58);
if(Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x58, c.S2);
c.S1 = Do.ReadU32(c.SP + 0x54);
if(Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x54, c.S1);
c.S0 = Do.ReadU32(c.SP + 0x50);
if(Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x50, c.S0);
uint const_tmp_21;
const_tmp_21 = c.SP;
// Adding back 0x68 returns SP to its value on entry, which the caller relies on.
c.SP = c.SP + 0x68;
if(Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(0x68)), c.SP, const_tmp_21);
return;
}
    }
}
