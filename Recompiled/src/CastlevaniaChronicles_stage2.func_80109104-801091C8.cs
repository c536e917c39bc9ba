/*
 * Two routines work on one object whose address arrives in A0, and each step is mirrored to
 * PgxpCpu when Pgxp.CpuTracking is on. func_80109104 copies a 12-byte signed table onto its stack
 * frame and picks an entry indexed by the byte at +6 times 6 plus the word at +0x74. It adds 4 to
 * that entry and stores it with 0, 8 and 8 as four halfwords. They go either into the object at
 * +0x1A or, when the byte at +0xA is not 0xFF, into a 180-byte global record selected by that
 * byte. func_801091C8 tests two global words against the object and then either zeroes four status
 * bytes or resets many fields and calls func_80105430 on the object. The reset fields include +6,
 * +0x74 and +0xA, the ones the first routine indexes by.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage2
{
    /// <summary>
    /// Builds a signed offset from a stack copy of a small table and writes it, with fixed sizes,
    /// to the object or to a global record.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80109104(CpuContext c, IMemory m) {
// The cast gives the unaligned left/right word helpers; m must be a PSMemory or the cast throws.
var e = (PSMemory)m;
uint var_80109248 = c.SP;
// The 16-byte frame holds the 12-byte table copy; register numbers passed to PgxpCpu follow MIPS
// numbering (29 is SP, 2 is V0).
c.SP = c.SP - 0x10;
if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-0x10), c.SP, var_80109248);
c.V0 = 0x80100000U;
if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
uint var_8010910C = c.V0;
c.T1 = c.V0 + 0x720;
if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 2, unchecked((short)0x720), c.T1, var_8010910C);
// Each ReadWordLeft/ReadWordRight pair assembles one whole word from 0x80100720 + 0, 4 and 8, so
// A2, A3 and T0 hold all 12 table bytes.
c.A2 = e.ReadWordLeft(c.A2, c.T1 + 0x3);
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
c.A2 = e.ReadWordRight(c.A2, c.T1 + 0x0);
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
c.A3 = e.ReadWordLeft(c.A3, c.T1 + 0x7);
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
c.A3 = e.ReadWordRight(c.A3, c.T1 + 0x4);
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
c.T0 = e.ReadWordLeft(c.T0, c.T1 + 0xB);
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
c.T0 = e.ReadWordRight(c.T0, c.T1 + 0x8);
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
// The table is stored back to SP+0..SP+11 the same way, so its bytes can be addressed as SP plus
// an index.
e.WriteWordLeft(c.SP + 0x3, c.A2);
if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x3, c.A2);
e.WriteWordRight(c.SP + 0x0, c.A2);
if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x0, c.A2);
e.WriteWordLeft(c.SP + 0x7, c.A3);
if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x7, c.A3);
e.WriteWordRight(c.SP + 0x4, c.A3);
if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x4, c.A3);
e.WriteWordLeft(c.SP + 0xB, c.T0);
if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0xB, c.T0);
e.WriteWordRight(c.SP + 0x8, c.T0);
if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x8, c.T0);
// The index is the byte at +6 tripled by shift and add, then doubled, plus the word at +0x74. For
// example, byte 1 and word 2 give 6 + 2 = 8, which is SP+8.
c.V1 = e.ReadU8(c.A0 + 0x6);
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
uint var_80109208 = c.V1;
c.V0 = c.V1 << 1;
if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, var_80109208);
uint var_8010920C = c.V0;
uint var_80109210 = c.V1;
c.V0 = var_8010920C + var_80109210;
if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, var_8010920C, var_80109210);
c.V1 = e.ReadU32(c.A0 + 0x74);
if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 0x74, c.V1);
uint var_80109218 = c.V0;
c.V0 = c.V0 << 1;
if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, var_80109218);
uint var_8010921C = c.V1;
uint var_80109220 = c.V0;
c.V1 = var_8010921C + var_80109220;
if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, var_8010921C, var_80109220);
uint var_80109224 = c.SP;
uint var_80109228 = c.V1;
c.V0 = var_80109224 + var_80109228;
if (Pgxp.CpuTracking) PgxpCpu.Add(2, 29, 3, c.V0, var_80109224, var_80109228);
// The entry is sign-extended, so 0x80–0xFF act as negative. A1 is the entry plus 4, so an entry of
// -2 gives 2.
c.V0 = (uint)(sbyte)e.ReadU8(c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
c.V1 = e.ReadU8(c.A0 + 0xA);
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
uint var_8010922C = c.V0;
c.A1 = c.V0 + 0x4;
if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 2, unchecked((short)0x4), c.A1, var_8010922C);
c.V0 = 0xFF;
if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
// The value 0xFF in the byte at +0xA selects the object itself as the destination. Any other value
// selects a record in the global table.
if (c.V1 != c.V0) {
uint var_8010923C = c.V1;
// The record offset is b*180, computed as ((b*3)<<4 - b*3)<<2. For example, b = 2 gives 6, 96, 90
// and then 360.
c.V0 = c.V1 << 1;
if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, var_8010923C);
uint var_8010923C_out = c.V0;
uint var_80109240 = c.V1;
c.V0 = var_8010923C_out + var_80109240;
if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, var_8010923C_out, var_80109240);
uint var_80109244 = c.V0;
c.V1 = c.V0 << 4;
if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 4, c.V1, var_80109244);
uint var_80109250 = c.V1;
uint var_80109254 = c.V0;
c.V1 = var_80109250 - var_80109254;
if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, var_80109250, var_80109254);
uint var_80109258 = c.V1;
c.V1 = c.V1 << 2;
if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, var_80109258);
c.V0 = 0x80060000U;
if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
uint var_80109260 = c.V0;
// The table base is 0x80060000 - 0x57B8 = 0x8005A848.
c.V0 = c.V0 - 0x57B8;
if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)-0x57B8), c.V0, var_80109260);
uint var_80109264 = c.V1;
uint var_80109268 = c.V0;
c.V1 = var_80109264 + var_80109268;
if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, var_80109264, var_80109268);
c.V0 = 0x8;
if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
// Four halfwords go to record +0x12..+0x18: A1, 0, 8 and 8.
e.WriteU16(c.V1 + 0x12, unchecked((ushort)c.A1));
if (Pgxp.CpuTracking) PgxpCpu.Sh(5, c.V1 + 0x12, c.A1);
e.WriteU16(c.V1 + 0x14, unchecked((ushort)0x0));
if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V1 + 0x14, 0U);
e.WriteU16(c.V1 + 0x16, unchecked((ushort)c.V0));
if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 0x16, c.V0);
e.WriteU16(c.V1 + 0x18, unchecked((ushort)c.V0));
if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 0x18, c.V0);
}
else {
uint var_80109238 = c.V1;
c.V0 = c.V1 << 1;
if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, var_80109238);
c.V0 = 0x8;
if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
// The same four halfwords land in the object at +0x1A..+0x20.
e.WriteU16(c.A0 + 0x1A, unchecked((ushort)c.A1));
if (Pgxp.CpuTracking) PgxpCpu.Sh(5, c.A0 + 0x1A, c.A1);
e.WriteU16(c.A0 + 0x1C, unchecked((ushort)0x0));
if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.A0 + 0x1C, 0U);
e.WriteU16(c.A0 + 0x1E, unchecked((ushort)c.V0));
if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 0x1E, c.V0);
e.WriteU16(c.A0 + 0x20, unchecked((ushort)c.V0));
if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 0x20, c.V0);
}
uint var_8010927C = c.SP;
// Releases the 16-byte frame; nothing written to it is used after return.
c.SP = c.SP + 0x10;
if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0x10), c.SP, var_8010927C);
return;
}


    /// <summary>
    /// Either zeroes a few status bytes or, when both global tests pass, resets the object and
    /// calls func_80105430 with it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
public static void func_801091C8(CpuContext c, IMemory m) {
var e = (PSMemory)m;
uint var_80109318 = c.SP;
c.SP = c.SP - 0x18;
if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-0x18), c.SP, var_80109318);
// A2 keeps the object pointer for the whole routine because A0 is reused, first for a global base
// and later for a loaded field.
c.A2 = c.A0;
if (Pgxp.CpuTracking) PgxpCpu.Move(6, 4, c.A2);
c.V0 = 0x30000U;
if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
c.A0 = 0x80060000U;
if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
uint var_801091D4 = c.A0;
// V1 = 0x80060000 - 0x57F8 = 0x8005A808. The word after it, at 0x8005A80C, is tested first.
c.V1 = c.A0 - 0x57F8;
if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 4, unchecked((short)-0x57F8), c.V1, var_801091D4);
// RA is saved because the call to func_80105430 overwrites it; it is restored at the end.
e.WriteU32(c.SP + 0x10, c.RA);
if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x10, c.RA);
uint address = c.V1 + 0x4;
c.V1 = e.ReadU32(address);
if (Pgxp.CpuTracking) PgxpCpu.Lw(3, address, c.V1);
uint var_801091E4 = c.V0;
// 0x30000 | 0x7FFF = 0x37FFF, so the reset path needs the signed word at 0x8005A80C to be at least
// 0x38000.
c.V0 = c.V0 | 0x7FFF;
if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)0x7FFF, c.V0, var_801091E4);
uint var_801091E8 = c.V0;
uint var_801091EC = c.V1;
c.V0 = (int)var_801091E8 < (int)var_801091EC ? 1U : 0U;
if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, var_801091E8, var_801091EC);
bool initialize = false;
if (c.V0 != 0) {
// The second test requires the object's signed word at +0x68 to be no less than the word at
// 0x8005A808. Both branches set V1 = 15 as the loop count.
c.V1 = e.ReadU32(c.A0 - 0x57F8);
if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 - 0x57F8, c.V1);
c.V0 = e.ReadU32(c.A2 + 0x68);
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2 + 0x68, c.V0);
uint var_80109208 = c.V0;
uint var_8010920C = c.V1;
c.V0 = (int)var_80109208 < (int)var_8010920C ? 1U : 0U;
if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, var_80109208, var_8010920C);
if (c.V0 == 0) {
c.V1 = 0xF;
if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
initialize = true;
}
else {
c.V1 = 0xF;
if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
}
}
// When either test fails, only bytes +2, +4, +0xA and +0xB are zeroed.
if (!initialize) {
e.WriteU8(c.A2 + 0x2, unchecked((byte)0x0));
if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A2 + 0x2, 0U);
e.WriteU8(c.A2 + 0x4, unchecked((byte)0x0));
if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A2 + 0x4, 0U);
e.WriteU8(c.A2 + 0xA, unchecked((byte)0x0));
if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A2 + 0xA, 0U);
e.WriteU8(c.A2 + 0xB, unchecked((byte)0x0));
if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A2 + 0xB, 0U);
}
else {
uint var_80109224 = c.A2;
// The loop clears 16 words from +0xB0 down to +0x74. V1 runs from 15 to 0, the signed break comes
// after the store once V1 reaches -1, and V0 steps down by 4 each pass. Interrupts.Poll runs on
// every pass.
c.V0 = c.A2 + 0x3C;
if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 6, unchecked((short)0x3C), c.V0, var_80109224);
do {
Interrupts.Poll(c, m);
e.WriteU32(c.V0 + 0x74, unchecked((uint)0x0));
if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 0x74, 0U);
uint var_80109234 = c.V1;
c.V1 = c.V1 - 0x1;
if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)-0x1), c.V1, var_80109234);
if ((int)c.V1 < 0) {
break;
}
uint var_80109244 = c.V0;
c.V0 = c.V0 - 0x4;
if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)-0x4), c.V0, var_80109244);
} while (true);
uint var_80109234_out = c.V0;
c.V0 = c.V0 - 0x4;
if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)-0x4), c.V0, var_80109234_out);
c.V0 = 0xFF;
if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
// Sets fixed reset values: +2 = 0xFF, +1 = 0x94, +3 = 2, and +4 and +6 = 1. The word at +0x78 = 4
// is written after the loop so the loop does not clear it.
e.WriteU8(c.A2 + 0x2, unchecked((byte)c.V0));
if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A2 + 0x2, c.V0);
c.V0 = 0x94;
if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
e.WriteU8(c.A2 + 0x1, unchecked((byte)c.V0));
if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A2 + 0x1, c.V0);
c.V0 = 0x4;
if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
// The words at +0x68 and +0x6C are read before the stores below and copied to +0x58 and +0x5C.
c.A0 = e.ReadU32(c.A2 + 0x68);
if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A2 + 0x68, c.A0);
c.A1 = e.ReadU32(c.A2 + 0x6C);
if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A2 + 0x6C, c.A1);
c.V1 = 0x1;
if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
e.WriteU32(c.A2 + 0x78, c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A2 + 0x78, c.V0);
c.V0 = 0x2;
if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
e.WriteU32(c.A2 + 0x60, unchecked((uint)0x0));
if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A2 + 0x60, 0U);
e.WriteU32(c.A2 + 0x64, unchecked((uint)0x0));
if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A2 + 0x64, 0U);
e.WriteU8(c.A2 + 0x5, unchecked((byte)0x0));
if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A2 + 0x5, 0U);
e.WriteU32(c.A2 + 0x74, unchecked((uint)0x0));
if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A2 + 0x74, 0U);
e.WriteU32(c.A2 + 0x7C, unchecked((uint)0x0));
if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A2 + 0x7C, 0U);
e.WriteU32(c.A2 + 0x84, unchecked((uint)0x0));
if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A2 + 0x84, 0U);
e.WriteU8(c.A2 + 0xA, unchecked((byte)0x0));
if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A2 + 0xA, 0U);
e.WriteU8(c.A2 + 0x4, unchecked((byte)c.V1));
if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A2 + 0x4, c.V1);
e.WriteU8(c.A2 + 0x3, unchecked((byte)c.V0));
if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A2 + 0x3, c.V0);
e.WriteU8(c.A2 + 0x6, unchecked((byte)c.V1));
if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A2 + 0x6, c.V1);
e.WriteU8(c.A2 + 0xB, unchecked((byte)0x0));
if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A2 + 0xB, 0U);
e.WriteU8(c.A2 + 0x10, unchecked((byte)0x0));
if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A2 + 0x10, 0U);
e.WriteU32(c.A2 + 0x58, c.A0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.A2 + 0x58, c.A0);
// A0 carries the object as the argument to func_80105430, and RA is set to the return address a
// jal would leave.
c.A0 = c.A2;
if (Pgxp.CpuTracking) PgxpCpu.Move(4, 6, c.A0);
e.WriteU32(c.A2 + 0x5C, c.A1);
if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.A2 + 0x5C, c.A1);
c.RA = 0x8010929C;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
func_80105430(c, m);
}
// Restores the saved RA and releases the 24-byte frame; both paths end here.
c.RA = e.ReadU32(c.SP + 0x10);
if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x10, c.RA);
uint var_80109314 = c.SP;
c.SP = c.SP + 0x18;
if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0x18), c.SP, var_80109314);
return;
}

}
