/*
 * Adjusts a pair of global words at 0x80080000 - 0x57F8 (0x8007A808) according to an object whose
 * pointer arrives in A0. In the comments below, g0 and g4 are the words at offsets 0 and 4 of that
 * pair, and X and Y are the object's words at +88 and +92. The object's byte at +1 selects one of
 * four rules (0x58, 0x6B, 0x52, 0x70), which are tested in that order. Each rule checks that g0
 * lies in a window around X, then adjusts g4 (0x58 against a fixed band, the others relative to
 * Y). A rule that writes memory ends through Finish and returns V0 = 0; a rule whose checks fail
 * drops to the next type test, which can no longer match, so the call ends with V0 = 0xFFFFFFFF.
 * When CpuTracking is set, each step is mirrored into PgxpCpu using MIPS register indices (2 = V0,
 * 3 = V1, 5 = A1 and so on).
 */
using System.Runtime.CompilerServices;using PgxpMode=RecompOne.Runtime.Pgxp.Pgxp;namespace Recompiled {public static partial class CastlevaniaChronicles_stage3 {[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_801038F8_stage3(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {RecompOne.Runtime.Memory.PSMemory mem=(RecompOne.Runtime.Memory.PSMemory)m;
// V1 keeps the type byte through the 0x58 test. Byte loads only invalidate the tracked register,
// because they carry no precise value.
c.V1 = mem.ReadU8(c.A0 + 1);if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);}
c.V0 = 0x58 /*  88 */;if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);}
bool reloadType = false;
if (c.V1 != c.V0) {c.V0 = 0x6B /*  107 */;if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);}
}
else {c.V0 = 0x6B /*  107 */;if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);}
c.V0 = 0x80080000u;if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);}
uint __pgxpTmp1=c.V0;
// A2 becomes 0x8007A808, the base of the g0/g4 pair.
c.A2 = c.V0 - 0x57F8 /*  22520 */;if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Addi(6, 2, -0x57F8 /*  -22520 */, c.A2, __pgxpTmp1);}
c.V1 = mem.ReadU32(c.A0 + 88);if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.A0 + 88, c.V1);}
c.A1 = mem.ReadU32(c.V0 - 22520);if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.V0 - 22520, c.A1);}
uint __pgxpTmp2=c.V1;
// The int casts make these comparisons signed. g0 must lie strictly between X - 0x4000 and X +
// 0x40000. For example, X = 0x10000 accepts g0 from 0xC001 through 0x4FFFF.
c.V0 = c.V1 - 0x4000 /*  16384 */;if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 3, -0x4000 /*  -16384 */, c.V0, __pgxpTmp2);}
uint __pgxpTmp3=c.V0;
uint __pgxpTmp4=c.A1;
c.V0 = ((int)__pgxpTmp3 < (int)__pgxpTmp4) ? 1u : 0u;if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 2, 5, c.V0, __pgxpTmp3, __pgxpTmp4);}
if (c.V0 == 0) {c.V0 = 0x40000 /*  262144 */;if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);}
reloadType = true; }
else {c.V0 = 0x40000 /*  262144 */;if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);}
uint __pgxpTmp5=c.V1;
uint __pgxpTmp6=c.V0;
c.V0 = __pgxpTmp5 + __pgxpTmp6;if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 3, 2, c.V0, __pgxpTmp5, __pgxpTmp6);}
uint __pgxpTmp7=c.A1;
uint __pgxpTmp8=c.V0;
c.V0 = ((int)__pgxpTmp7 < (int)__pgxpTmp8) ? 1u : 0u;if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 5, 2, c.V0, __pgxpTmp7, __pgxpTmp8);}
if (c.V0 == 0) {c.V0 = 0xFFFF0000u;if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);}
reloadType = true; }
else {c.V0 = 0xFFFF0000u;if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);}
c.V1 = mem.ReadU32(c.A2 + 4);if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.A2 + 4, c.V1);}
uint __pgxpTmp9=c.V0;
// 0xFFFF0000 | 0x37FF is 0xFFFF37FF, which is -0xC801. Adding it and testing unsigned below 0x37FF
// accepts g4 only in 0xC801..0xFFFF. For example, g4 = 0xD000 gives 0x7FF and passes, while g4 =
// 0x100 wraps to a huge unsigned value and fails.
c.V0 = c.V0 | 0x37FF /*  14335 */;if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Ori(2, 2, 0x37FF /*  14335 */, c.V0, __pgxpTmp9);}
uint __pgxpTmp10=c.V1;
uint __pgxpTmp11=c.V0;
c.V0 = __pgxpTmp10 + __pgxpTmp11;if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 3, 2, c.V0, __pgxpTmp10, __pgxpTmp11);}
uint __pgxpTmp12=c.V0;
c.V0 = (uint)(c.V0 < 0x37FF /*  14335 */ ? 1 : 0);if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Sltiu(2, 2, 0x37FF /*  14335 */, c.V0, __pgxpTmp12);}
if (c.V0 == 0) {uint __pgxpTmp13=c.V1;
// The sum is computed in both arms but stored only when g4 was in the band.
c.V0 = c.V1 + 0x80 /*  128 */;if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 3, 0x80 /*  128 */, c.V0, __pgxpTmp13);}
reloadType = true; }
else {uint __pgxpTmp14=c.V1;
c.V0 = c.V1 + 0x80 /*  128 */;if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 3, 0x80 /*  128 */, c.V0, __pgxpTmp14);}
// g4 advances by 0x80, e.g. 0xD000 becomes 0xD080. The rule then ends with V0 = 0.
mem.WriteU32(c.A2 + 4, c.V0);if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.A2 + 4, c.V0);}
Finish();
return; }}}}
if (reloadType) {c.V1 = mem.ReadU8(c.A0 + 1);if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);}
c.V0 = 0x6B /*  107 */;if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);}
}
if (c.V1 == c.V0) {c.V0 = mem.ReadU8(c.A0 + 8);if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);}
if (c.V0 != 0) {c.V1 = 0x80080000u;if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);}
}
else {c.V1 = 0x80080000u;if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);}
uint __pgxpTmp15=c.V1;
c.A3 = c.V1 - 0x57F8 /*  22520 */;if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Addi(7, 3, -0x57F8 /*  -22520 */, c.A3, __pgxpTmp15);}
c.V0 = mem.ReadU8(c.A0 + 9);if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);}
c.A2 = mem.ReadU32(c.A0 + 88);if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Lw(6, c.A0 + 88, c.A2);}
{uint __address=c.V1 - 22520;c.V1 = mem.ReadU32(__address);if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, __address, c.V1);}}
uint __pgxpTmp16=c.V0;
// n is the byte at +9 plus one, so 0 gives 1 and 255 gives 256. Both window widths scale with n.
c.A1 = c.V0 + 1;if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 2, 1, c.A1, __pgxpTmp16);}
uint __pgxpTmp17=c.A1;
c.V0 = c.A1 << 12;if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 5, 12, c.V0, __pgxpTmp17);}
uint __pgxpTmp18=c.A2;
uint __pgxpTmp19=c.V0;
// This half accepts g0 in [X - n*4096, X + n*5376], inclusive at both ends because the skip tests
// are strict.
c.V0 = __pgxpTmp18 - __pgxpTmp19;if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 6, 2, c.V0, __pgxpTmp18, __pgxpTmp19);}
uint __pgxpTmp20=c.V1;
uint __pgxpTmp21=c.V0;
c.V0 = ((int)__pgxpTmp20 < (int)__pgxpTmp21) ? 1u : 0u;if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 3, 2, c.V0, __pgxpTmp20, __pgxpTmp21);}
if (c.V0 != 0) {uint __pgxpTmp22=c.A1;
// The shifts and adds build n*5376 as ((n*4 + n)*4 + n)*256. For n = 1 the steps give 4, 5, 20, 21
// and then 5376.
c.V0 = c.A1 << 2;if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 5, 2, c.V0, __pgxpTmp22);}
}
else {uint __pgxpTmp23=c.A1;
c.V0 = c.A1 << 2;if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 5, 2, c.V0, __pgxpTmp23);}
uint __pgxpTmp24=c.V0;
uint __pgxpTmp25=c.A1;
c.V0 = __pgxpTmp24 + __pgxpTmp25;if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 5, c.V0, __pgxpTmp24, __pgxpTmp25);}
uint __pgxpTmp26=c.V0;
c.V0 = c.V0 << 2;if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 2, c.V0, __pgxpTmp26);}
uint __pgxpTmp27=c.V0;
uint __pgxpTmp28=c.A1;
c.V0 = __pgxpTmp27 + __pgxpTmp28;if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 5, c.V0, __pgxpTmp27, __pgxpTmp28);}
uint __pgxpTmp29=c.V0;
c.V0 = c.V0 << 8;if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 8, c.V0, __pgxpTmp29);}
uint __pgxpTmp30=c.A2;
uint __pgxpTmp31=c.V0;
c.V0 = __pgxpTmp30 + __pgxpTmp31;if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 6, 2, c.V0, __pgxpTmp30, __pgxpTmp31);}
uint __pgxpTmp32=c.V0;
uint __pgxpTmp33=c.V1;
c.V0 = ((int)__pgxpTmp32 < (int)__pgxpTmp33) ? 1u : 0u;if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 2, 3, c.V0, __pgxpTmp32, __pgxpTmp33);}
if (c.V0 != 0) {uint __pgxpTmp34=c.V1;
uint __pgxpTmp35=c.A2;
c.V0 = __pgxpTmp34 - __pgxpTmp35;if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 3, 6, c.V0, __pgxpTmp34, __pgxpTmp35);}
}
else {uint __pgxpTmp36=c.V1;
uint __pgxpTmp37=c.A2;
c.V0 = __pgxpTmp36 - __pgxpTmp37;if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 3, 6, c.V0, __pgxpTmp36, __pgxpTmp37);}
uint __pgxpTmp38=c.V0;
// Adding the sign bit before the arithmetic shift makes the halving round toward zero. For
// example, -5 becomes -4 and then -2, where a plain shift would give -3.
c.V1 = c.V0 >> 31;if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Srl(3, 2, 31, c.V1, __pgxpTmp38);}
uint __pgxpTmp39=c.V0;
uint __pgxpTmp40=c.V1;
c.V0 = __pgxpTmp39 + __pgxpTmp40;if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, __pgxpTmp39, __pgxpTmp40);}
uint __pgxpTmp41=c.V0;
c.V0 = (uint)((int)c.V0 >> 1);if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 1, c.V0, __pgxpTmp41);}
c.V1 = mem.ReadU32(c.A0 + 92);if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.A0 + 92, c.V1);}
c.A1 = mem.ReadU32(c.A3 + 4);if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.A3 + 4, c.A1);}
uint __pgxpTmp42=c.V1;
uint __pgxpTmp43=c.V0;
// T = Y + (g0 - X)/2. For example, X = 0x1000, g0 = 0x1400 and Y = 0x3000 give T = 0x3200.
c.V1 = __pgxpTmp42 + __pgxpTmp43;if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 2, c.V1, __pgxpTmp42, __pgxpTmp43);}
uint __pgxpTmp44=c.V1;
c.V0 = c.V1 - 0x1A00 /*  6656 */;if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 3, -0x1A00 /*  -6656 */, c.V0, __pgxpTmp44);}
uint __pgxpTmp45=c.V0;
uint __pgxpTmp46=c.A1;
// g4 must satisfy T - 0x1A00 < g4 < T + 0x600, both signed. With T = 0x3200 this accepts g4 from
// 0x1801 to 0x37FF, and g4 then becomes 0x2800.
c.V0 = ((int)__pgxpTmp45 < (int)__pgxpTmp46) ? 1u : 0u;if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 2, 5, c.V0, __pgxpTmp45, __pgxpTmp46);}
if (c.V0 == 0) {uint __pgxpTmp47=c.V1;
// A2 receives T - 0xA00 in both arms. StoreAndFinish writes it to A3 + 4, so A3 must still hold
// the pair's base.
c.A2 = c.V1 - 0xA00 /*  2560 */;if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Addi(6, 3, -0xA00 /*  -2560 */, c.A2, __pgxpTmp47);}
}
else {uint __pgxpTmp48=c.V1;
c.A2 = c.V1 - 0xA00 /*  2560 */;if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Addi(6, 3, -0xA00 /*  -2560 */, c.A2, __pgxpTmp48);}
uint __pgxpTmp49=c.V1;
c.V0 = c.V1 + 0x600 /*  1536 */;if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 3, 0x600 /*  1536 */, c.V0, __pgxpTmp49);}
uint __pgxpTmp50=c.A1;
uint __pgxpTmp51=c.V0;
c.V0 = ((int)__pgxpTmp50 < (int)__pgxpTmp51) ? 1u : 0u;if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 5, 2, c.V0, __pgxpTmp50, __pgxpTmp51);}
if (c.V0 != 0) {StoreAndFinish();
return; }}}}}
// The second half runs when the byte at +8 is 1. It mirrors the first: the window is [X - n*5376,
// X + n*4096] and the offset is (X - g0)/2.
c.V1 = mem.ReadU8(c.A0 + 8);if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);}
c.V0 = 0x1 /*  1 */;if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);}
if (c.V1 != c.V0) {c.V1 = 0x80080000u;if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);}
}
else {c.V1 = 0x80080000u;if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);}
uint __pgxpTmp52=c.V1;
c.A3 = c.V1 - 0x57F8 /*  22520 */;if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Addi(7, 3, -0x57F8 /*  -22520 */, c.A3, __pgxpTmp52);}
c.V0 = mem.ReadU8(c.A0 + 9);if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);}
c.A2 = mem.ReadU32(c.A0 + 88);if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Lw(6, c.A0 + 88, c.A2);}
{uint __address=c.V1 - 22520;c.V1 = mem.ReadU32(__address);if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, __address, c.V1);}}
uint __pgxpTmp53=c.V0;
c.A1 = c.V0 + 1;if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 2, 1, c.A1, __pgxpTmp53);}
uint __pgxpTmp54=c.A1;
// Here n*5376 is built first, because the wider side of the window is now below X.
c.V0 = c.A1 << 2;if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 5, 2, c.V0, __pgxpTmp54);}
uint __pgxpTmp55=c.V0;
uint __pgxpTmp56=c.A1;
c.V0 = __pgxpTmp55 + __pgxpTmp56;if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 5, c.V0, __pgxpTmp55, __pgxpTmp56);}
uint __pgxpTmp57=c.V0;
c.V0 = c.V0 << 2;if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 2, c.V0, __pgxpTmp57);}
uint __pgxpTmp58=c.V0;
uint __pgxpTmp59=c.A1;
c.V0 = __pgxpTmp58 + __pgxpTmp59;if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 5, c.V0, __pgxpTmp58, __pgxpTmp59);}
uint __pgxpTmp60=c.V0;
c.V0 = c.V0 << 8;if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 8, c.V0, __pgxpTmp60);}
uint __pgxpTmp61=c.A2;
uint __pgxpTmp62=c.V0;
c.V0 = __pgxpTmp61 - __pgxpTmp62;if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 6, 2, c.V0, __pgxpTmp61, __pgxpTmp62);}
uint __pgxpTmp63=c.V1;
uint __pgxpTmp64=c.V0;
c.V0 = ((int)__pgxpTmp63 < (int)__pgxpTmp64) ? 1u : 0u;if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 3, 2, c.V0, __pgxpTmp63, __pgxpTmp64);}
if (c.V0 != 0) {uint __pgxpTmp65=c.A1;
c.V0 = c.A1 << 12;if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 5, 12, c.V0, __pgxpTmp65);}
}
else {uint __pgxpTmp66=c.A1;
c.V0 = c.A1 << 12;if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 5, 12, c.V0, __pgxpTmp66);}
uint __pgxpTmp67=c.A2;
uint __pgxpTmp68=c.V0;
c.V0 = __pgxpTmp67 + __pgxpTmp68;if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 6, 2, c.V0, __pgxpTmp67, __pgxpTmp68);}
uint __pgxpTmp69=c.V0;
uint __pgxpTmp70=c.V1;
c.V0 = ((int)__pgxpTmp69 < (int)__pgxpTmp70) ? 1u : 0u;if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 2, 3, c.V0, __pgxpTmp69, __pgxpTmp70);}
if (c.V0 != 0) {uint __pgxpTmp71=c.A2;
uint __pgxpTmp72=c.V1;
c.V0 = __pgxpTmp71 - __pgxpTmp72;if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 6, 3, c.V0, __pgxpTmp71, __pgxpTmp72);}
}
else {uint __pgxpTmp73=c.A2;
uint __pgxpTmp74=c.V1;
c.V0 = __pgxpTmp73 - __pgxpTmp74;if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 6, 3, c.V0, __pgxpTmp73, __pgxpTmp74);}
uint __pgxpTmp75=c.V0;
c.V1 = c.V0 >> 31;if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Srl(3, 2, 31, c.V1, __pgxpTmp75);}
uint __pgxpTmp76=c.V0;
uint __pgxpTmp77=c.V1;
c.V0 = __pgxpTmp76 + __pgxpTmp77;if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, __pgxpTmp76, __pgxpTmp77);}
uint __pgxpTmp78=c.V0;
c.V0 = (uint)((int)c.V0 >> 1);if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 1, c.V0, __pgxpTmp78);}
c.V1 = mem.ReadU32(c.A0 + 92);if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.A0 + 92, c.V1);}
c.A1 = mem.ReadU32(c.A3 + 4);if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.A3 + 4, c.A1);}
uint __pgxpTmp79=c.V1;
uint __pgxpTmp80=c.V0;
c.V1 = __pgxpTmp79 + __pgxpTmp80;if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 2, c.V1, __pgxpTmp79, __pgxpTmp80);}
uint __pgxpTmp81=c.V1;
c.V0 = c.V1 - 0x1A00 /*  6656 */;if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 3, -0x1A00 /*  -6656 */, c.V0, __pgxpTmp81);}
uint __pgxpTmp82=c.V0;
uint __pgxpTmp83=c.A1;
c.V0 = ((int)__pgxpTmp82 < (int)__pgxpTmp83) ? 1u : 0u;if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 2, 5, c.V0, __pgxpTmp82, __pgxpTmp83);}
if (c.V0 == 0) {uint __pgxpTmp84=c.V1;
c.A2 = c.V1 - 0xA00 /*  2560 */;if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Addi(6, 3, -0xA00 /*  -2560 */, c.A2, __pgxpTmp84);}
}
else {uint __pgxpTmp85=c.V1;
c.A2 = c.V1 - 0xA00 /*  2560 */;if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Addi(6, 3, -0xA00 /*  -2560 */, c.A2, __pgxpTmp85);}
uint __pgxpTmp86=c.V1;
c.V0 = c.V1 + 0x600 /*  1536 */;if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 3, 0x600 /*  1536 */, c.V0, __pgxpTmp86);}
uint __pgxpTmp87=c.A1;
uint __pgxpTmp88=c.V0;
c.V0 = ((int)__pgxpTmp87 < (int)__pgxpTmp88) ? 1u : 0u;if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 5, 2, c.V0, __pgxpTmp87, __pgxpTmp88);}
// The same band test and the same store of T - 0xA00 as in the first half.
if (c.V0 != 0) {StoreAndFinish();
return; }}}}}}
// The 0x52 rule starts here, and V1 still holds the type on every path that reaches this line.
c.V1 = mem.ReadU8(c.A0 + 1);if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);}
c.V0 = 0x52 /*  82 */;if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);}
if (c.V1 != c.V0) {c.V0 = 0x70 /*  112 */;if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);}
}
else {c.V0 = 0x70 /*  112 */;if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);}
c.T0 = 0x80080000u;if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Lui(8, c.T0);}
c.V1 = mem.ReadU32(c.A0 + 88);if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.A0 + 88, c.V1);}
c.A2 = mem.ReadU32(c.T0 - 22520);if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Lw(6, c.T0 - 22520, c.A2);}
uint __pgxpTmp89=c.V1;
c.V0 = c.V1 - 0x1800 /*  6144 */;if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 3, -0x1800 /*  -6144 */, c.V0, __pgxpTmp89);}
uint __pgxpTmp90=c.V0;
uint __pgxpTmp91=c.A2;
// g0 must lie strictly within X ± 0x1800.
c.V0 = ((int)__pgxpTmp90 < (int)__pgxpTmp91) ? 1u : 0u;if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 2, 6, c.V0, __pgxpTmp90, __pgxpTmp91);}
if (c.V0 == 0) {uint __pgxpTmp92=c.T0;
c.A3 = c.T0 - 0x57F8 /*  22520 */;if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Addi(7, 8, -0x57F8 /*  -22520 */, c.A3, __pgxpTmp92);}
}
else {uint __pgxpTmp93=c.T0;
c.A3 = c.T0 - 0x57F8 /*  22520 */;if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Addi(7, 8, -0x57F8 /*  -22520 */, c.A3, __pgxpTmp93);}
uint __pgxpTmp94=c.V1;
c.V0 = c.V1 + 0x1800 /*  6144 */;if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 3, 0x1800 /*  6144 */, c.V0, __pgxpTmp94);}
uint __pgxpTmp95=c.A2;
uint __pgxpTmp96=c.V0;
c.V0 = ((int)__pgxpTmp95 < (int)__pgxpTmp96) ? 1u : 0u;if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 6, 2, c.V0, __pgxpTmp95, __pgxpTmp96);}
if (c.V0 != 0) {c.V1 = mem.ReadU32(c.A0 + 92);if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.A0 + 92, c.V1);}
c.A1 = mem.ReadU32(c.A3 + 4);if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.A3 + 4, c.A1);}
uint __pgxpTmp97=c.V1;
c.V0 = c.V1 - 0x1000 /*  4096 */;if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 3, -0x1000 /*  -4096 */, c.V0, __pgxpTmp97);}
uint __pgxpTmp98=c.V0;
uint __pgxpTmp99=c.A1;
// g4 must lie strictly between Y - 0x1000 and Y. If g4 is at or below Y - 0x1000, or at or above
// Y, the rule falls out.
c.V0 = ((int)__pgxpTmp98 < (int)__pgxpTmp99) ? 1u : 0u;if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 2, 5, c.V0, __pgxpTmp98, __pgxpTmp99);}
if (c.V0 == 0) {uint __pgxpTmp100=c.A1;
uint __pgxpTmp101=c.V1;
c.V0 = ((int)__pgxpTmp100 < (int)__pgxpTmp101) ? 1u : 0u;if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 5, 3, c.V0, __pgxpTmp100, __pgxpTmp101);}
}
else {uint __pgxpTmp102=c.A1;
uint __pgxpTmp103=c.V1;
c.V0 = ((int)__pgxpTmp102 < (int)__pgxpTmp103) ? 1u : 0u;if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 5, 3, c.V0, __pgxpTmp102, __pgxpTmp103);}
if (c.V0 == 0) {uint __pgxpTmp104=c.V1;
c.V0 = c.V1 - 0x800 /*  2048 */;if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 3, -0x800 /*  -2048 */, c.V0, __pgxpTmp104);}
}
else {uint __pgxpTmp105=c.V1;
c.V0 = c.V1 - 0x800 /*  2048 */;if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 3, -0x800 /*  -2048 */, c.V0, __pgxpTmp105);}
// g4 becomes Y - 0x800. For example, Y = 0x5000 accepts g4 from 0x4001 to 0x4FFF and sets it to
// 0x4800.
mem.WriteU32(c.A3 + 4, c.V0);if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.A3 + 4, c.V0);}
// g0 is then shifted by the signed word at object+116, after g4 has already been written.
c.V0 = mem.ReadU32(c.A0 + 116);if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.A0 + 116, c.V0);}
uint __pgxpTmp106=c.A2;
uint __pgxpTmp107=c.V0;
c.V0 = __pgxpTmp106 + __pgxpTmp107;if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 6, 2, c.V0, __pgxpTmp106, __pgxpTmp107);}
mem.WriteU32(c.T0 - 22520, c.V0);if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.T0 - 22520, c.V0);}
// When the halfword at 0x8007A808 + 24 equals 8, the object's halfword at +82 is cleared.
c.V1 = mem.ReadU16(c.A3 + 24);if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.A3 + 24, c.V1);}
c.V0 = 0x8 /*  8 */;if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);}
if (c.V1 == c.V0) {mem.WriteU16(c.A0 + 82, (ushort)0);if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Sh(0, c.A0 + 82, 0u);}
}
Finish();
return; }}}}
c.V1 = mem.ReadU8(c.A0 + 1);if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);}
c.V0 = 0x70 /*  112 */;if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);}
}
if (c.V1 != c.V0) {c.V0 = 0x80080000u;if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);}
}
else {c.V0 = 0x80080000u;if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);}
// The byte at 0x80079294 sets the window half-width: 0x2000 when it is zero and 0x1A00 otherwise.
// 0x2000 is loaded in both arms, and the nonzero arm then replaces it.
c.V0 = mem.ReadU8(c.V0 - 28012);if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);}
if (c.V0 == 0) {c.V1 = 0x2000 /*  8192 */;if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Const(3, c.V1);}
}
else {c.V1 = 0x2000 /*  8192 */;if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Const(3, c.V1);}
c.V1 = 0x1A00 /*  6656 */;if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Const(3, c.V1);}
}
c.V0 = 0x80080000u;if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);}
uint __pgxpTmp108=c.V0;
c.A3 = c.V0 - 0x57F8 /*  22520 */;if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Addi(7, 2, -0x57F8 /*  -22520 */, c.A3, __pgxpTmp108);}
c.A1 = mem.ReadU32(c.A0 + 88);if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.A0 + 88, c.A1);}
c.A2 = mem.ReadU32(c.V0 - 22520);if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Lw(6, c.V0 - 22520, c.A2);}
uint __pgxpTmp109=c.A1;
uint __pgxpTmp110=c.V1;
c.V0 = __pgxpTmp109 - __pgxpTmp110;if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 5, 3, c.V0, __pgxpTmp109, __pgxpTmp110);}
uint __pgxpTmp111=c.V0;
uint __pgxpTmp112=c.A2;
// g0 must lie strictly within X ± the half-width. For example, with a half-width of 0x2000 and X =
// 0x8000, g0 must fall in 0x6001..0x9FFF.
c.V0 = ((int)__pgxpTmp111 < (int)__pgxpTmp112) ? 1u : 0u;if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 2, 6, c.V0, __pgxpTmp111, __pgxpTmp112);}
if (c.V0 == 0) {uint __pgxpTmp113=c.A1;
uint __pgxpTmp114=c.V1;
c.V0 = __pgxpTmp113 + __pgxpTmp114;if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 5, 3, c.V0, __pgxpTmp113, __pgxpTmp114);}
}
else {uint __pgxpTmp115=c.A1;
uint __pgxpTmp116=c.V1;
c.V0 = __pgxpTmp115 + __pgxpTmp116;if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 5, 3, c.V0, __pgxpTmp115, __pgxpTmp116);}
uint __pgxpTmp117=c.A2;
uint __pgxpTmp118=c.V0;
c.V0 = ((int)__pgxpTmp117 < (int)__pgxpTmp118) ? 1u : 0u;if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 6, 2, c.V0, __pgxpTmp117, __pgxpTmp118);}
// A0 is overwritten with Y here. From this point the object pointer is no longer in A0, for the
// rest of this path or for the caller.
if (c.V0 != 0) {{uint __address=c.A0 + 92;c.A0 = mem.ReadU32(__address);if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, __address, c.A0);}}
c.V1 = mem.ReadU32(c.A3 + 4);if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.A3 + 4, c.V1);}
uint __pgxpTmp119=c.A0;
c.V0 = c.A0 - 0x1000 /*  4096 */;if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 4, -0x1000 /*  -4096 */, c.V0, __pgxpTmp119);}
uint __pgxpTmp120=c.V0;
uint __pgxpTmp121=c.V1;
c.V0 = ((int)__pgxpTmp120 < (int)__pgxpTmp121) ? 1u : 0u;if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 2, 3, c.V0, __pgxpTmp120, __pgxpTmp121);}
if (c.V0 == 0) {uint __pgxpTmp122=c.V1;
uint __pgxpTmp123=c.A0;
c.V0 = ((int)__pgxpTmp122 < (int)__pgxpTmp123) ? 1u : 0u;if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 3, 4, c.V0, __pgxpTmp122, __pgxpTmp123);}
}
else {uint __pgxpTmp124=c.V1;
uint __pgxpTmp125=c.A0;
c.V0 = ((int)__pgxpTmp124 < (int)__pgxpTmp125) ? 1u : 0u;if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 3, 4, c.V0, __pgxpTmp124, __pgxpTmp125);}
if (c.V0 == 0) {uint __pgxpTmp126=c.A0;
c.V0 = c.A0 - 0x800 /*  2048 */;if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 4, -0x800 /*  -2048 */, c.V0, __pgxpTmp126);}
}
else {uint __pgxpTmp127=c.A0;
c.V0 = c.A0 - 0x800 /*  2048 */;if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 4, -0x800 /*  -2048 */, c.V0, __pgxpTmp127);}
// This is the same store of Y - 0x800 as in the 0x52 rule, but g0 is left unchanged.
mem.WriteU32(c.A3 + 4, c.V0);if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.A3 + 4, c.V0);}
Finish();
return; }}}}}
// This line is reached only when no rule wrote memory. The result 0xFFFFFFFF separates this case
// from the 0 that Finish sets.
c.V0 = uint.MaxValue;if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);}
// Interrupts are polled before the store, and Finish polls again afterward, so a handled 0x6B call
// polls twice.
void StoreAndFinish() {RecompOne.Runtime.Interrupts.Poll(c, m);
mem.WriteU32(c.A3 + 4, c.A2);if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Sw(6, c.A3 + 4, c.A2);}
Finish();
}
// Finish polls interrupts and then returns 0 in V0, tracked as a move from register 0.
void Finish() {RecompOne.Runtime.Interrupts.Poll(c, m);
c.V0 = 0;if(PgxpMode.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 0, c.V0);}
}
}}}
