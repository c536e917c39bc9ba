/*
 * Queues the sprites and small quads for one object whose base pointer arrives in S6, working on
 * the CPU register context c and memory m. It first copies several constant byte tables from
 * 0x80100D18 onward into its stack frame, including 57 four-byte image records at SP+0x88. It then
 * calls func_80027134 and draws nothing when that call returns -1. Otherwise the byte at S6+5
 * picks one of three paths: 0xFF draws one sprite, 0xFE draws one or two sprites, and any other
 * value draws a body sprite, an optional second sprite, a 14 by 32 grid of quads and, when S6+0x90
 * has bit 0x1000, an extra marker of one or four sprites. Each sprite is built in the block at
 * SP+0x10 and passed with FP and a priority number to a GsSort routine, and all paths leave
 * through the epilogue at ____BOUNDARY9.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

using static RecompOne.Runtime.Pgxp.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;
using static RecompOne.Runtime.Interrupts;
namespace Recompiled{public static partial class CastlevaniaChronicles_stage7
{[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public static void func_8010BEC0_stage7(CpuContext c, IMemory m){PSMemory e = (PSMemory)m;
// src, lhs and rhs keep an operand's value from before the operation so the tracking call after it
// still sees the input when the destination register is also a source, as in S1 = S1 + 0x20.
uint src, lhs, rhs;
// V1 becomes 0x80100D44, the start of the 0xE4-byte image-record table copied into SP+0x88 further
// down. V0 is reloaded with the same upper half several times because each address below is built
// fresh from it.
c.V0 = 0x80100000u;
// Each if (CpuTracking) line repeats the effect of the line before it for the Pgxp tracker, using
// MIPS register numbers (2 = V0, 3 = V1, 29 = SP, 31 = RA). Invalidate and InvalidateMem mark a
// register or memory value that the tracker does not follow. When a step is moved or changed, its
// tracking line has to move or change with it.
if (CpuTracking) { Lui(2, c.V0); }
src = c.V0;
c.V1 = c.V0 + 0x0D44u;
if (CpuTracking) { Addi(3, 2, (short)0x0D44, c.V1, src); }
c.V0 = 0x80100000u;
if (CpuTracking) { Lui(2, c.V0); }
// Saves RA, S7 and S5 down to S0 into the top of the 0x1A0-byte frame at SP+0x178..0x19C. The
// epilogue at ____BOUNDARY9 reloads these slots, so the offsets in the two places have to stay in
// step.
e.WriteU32((uint)((int)c.SP + 0x019Cu), c.RA);
if (CpuTracking) { Sw(31, c.SP + 0x019Cu, c.RA); }
e.WriteU32((uint)((int)c.SP + 0x0194u), c.S7);
if (CpuTracking) { Sw(23, c.SP + 0x0194u, c.S7); }
e.WriteU32((uint)((int)c.SP + 0x018Cu), c.S5);
if (CpuTracking) { Sw(21, c.SP + 0x018Cu, c.S5); }
e.WriteU32((uint)((int)c.SP + 0x0188u), c.S4);
if (CpuTracking) { Sw(20, c.SP + 0x0188u, c.S4); }
e.WriteU32((uint)((int)c.SP + 0x0184u), c.S3);
if (CpuTracking) { Sw(19, c.SP + 0x0184u, c.S3); }
e.WriteU32((uint)((int)c.SP + 0x0180u), c.S2);
if (CpuTracking) { Sw(18, c.SP + 0x0180u, c.S2); }
e.WriteU32((uint)((int)c.SP + 0x017Cu), c.S1);
if (CpuTracking) { Sw(17, c.SP + 0x017Cu, c.S1); }
e.WriteU32((uint)((int)c.SP + 0x0178u), c.S0);
if (CpuTracking) { Sw(16, c.SP + 0x0178u, c.S0); }
src = c.V0;
// T5 = 0x80100D18, the first of three small byte tables. A ReadWordLeft at +3 followed by a
// ReadWordRight at +0 assembles the full word whatever the source alignment, and the
// WriteWordLeft/Right pair stores it the same way.
c.T5 = c.V0 + 0x0D18u;
if (CpuTracking) { Addi(13, 2, (short)0x0D18, c.T5, src); }
c.T2 = e.ReadWordLeft(c.T2, c.T5 + 3u);
if (CpuTracking) { Invalidate(10); }
c.T2 = e.ReadWordRight(c.T2, c.T5 + 0u);
if (CpuTracking) { Invalidate(10); }
// The four bytes land at SP+0x50..0x53. The general path reads them at 1054 as signed per-frame
// adjustments when S6+0x94 is 0, indexed by S6+0x74.
e.WriteWordLeft((uint)((int)c.SP + 0x0053u), c.T2);
if (CpuTracking) { InvalidateMem(c.SP + 0x0053u, c.T2); }
e.WriteWordRight((uint)((int)c.SP + 0x0050u), c.T2);
if (CpuTracking) { InvalidateMem(c.SP + 0x0050u, c.T2); }
c.V0 = 0x80100000u;
if (CpuTracking) { Lui(2, c.V0); }
src = c.V0;
// Copies four bytes from 0x80100D1C to SP+0x58..0x5B. These are the adjustment bytes used at 1095
// when S6+0x94 is not 0.
c.T5 = c.V0 + 0x0D1Cu;
if (CpuTracking) { Addi(13, 2, (short)0x0D1C, c.T5, src); }
c.T2 = e.ReadWordLeft(c.T2, c.T5 + 3u);
if (CpuTracking) { Invalidate(10); }
c.T2 = e.ReadWordRight(c.T2, c.T5 + 0u);
if (CpuTracking) { Invalidate(10); }
e.WriteWordLeft((uint)((int)c.SP + 0x005Bu), c.T2);
if (CpuTracking) { InvalidateMem(c.SP + 0x005Bu, c.T2); }
e.WriteWordRight((uint)((int)c.SP + 0x0058u), c.T2);
if (CpuTracking) { InvalidateMem(c.SP + 0x0058u, c.T2); }
c.V0 = 0x80100000u;
if (CpuTracking) { Lui(2, c.V0); }
src = c.V0;
// Copies three bytes from 0x80100D20 to SP+0x60..0x62, one byte at a time. The loads sign-extend,
// but each store keeps only the low byte, so the copied values are unchanged. The 0xFE path reads
// them at 572 as SP+92+S1 for S1 = 4, 5 or 6; for example, S1 = 5 gives SP+0x61.
c.T5 = c.V0 + 0x0D20u;
if (CpuTracking) { Addi(13, 2, (short)0x0D20, c.T5, src); }
c.T2 = (uint)(sbyte)(e.ReadU8(c.T5 + 0u));
if (CpuTracking) { Invalidate(10); }
c.T3 = (uint)(sbyte)(e.ReadU8(c.T5 + 1u));
if (CpuTracking) { Invalidate(11); }
c.T4 = (uint)(sbyte)(e.ReadU8(c.T5 + 2u));
if (CpuTracking) { Invalidate(12); }
e.WriteU8((uint)((int)c.SP + 0x0060u), (byte)c.T2);
if (CpuTracking) { InvalidateMem(c.SP + 0x0060u, c.T2); }
e.WriteU8((uint)((int)c.SP + 0x0061u), (byte)c.T3);
if (CpuTracking) { InvalidateMem(c.SP + 0x0061u, c.T3); }
e.WriteU8((uint)((int)c.SP + 0x0062u), (byte)c.T4);
if (CpuTracking) { InvalidateMem(c.SP + 0x0062u, c.T4); }
c.V0 = 0x80100000u;
if (CpuTracking) { Lui(2, c.V0); }
src = c.V0;
// Copies 32 bytes from 0x80100D24 to SP+0x68..0x87 in three batches of up to 12 bytes. The grid
// loop at 1223 reads this block as a ring of 32 values.
c.T5 = c.V0 + 0x0D24u;
if (CpuTracking) { Addi(13, 2, (short)0x0D24, c.T5, src); }
c.T2 = e.ReadWordLeft(c.T2, c.T5 + 3u);
if (CpuTracking) { Invalidate(10); }
c.T2 = e.ReadWordRight(c.T2, c.T5 + 0u);
if (CpuTracking) { Invalidate(10); }
c.T3 = e.ReadWordLeft(c.T3, c.T5 + 7u);
if (CpuTracking) { Invalidate(11); }
c.T3 = e.ReadWordRight(c.T3, c.T5 + 4u);
if (CpuTracking) { Invalidate(11); }
c.T4 = e.ReadWordLeft(c.T4, c.T5 + 11u);
if (CpuTracking) { Invalidate(12); }
c.T4 = e.ReadWordRight(c.T4, c.T5 + 8u);
if (CpuTracking) { Invalidate(12); }
e.WriteWordLeft(c.SP + 0x006Bu, c.T2);
if (CpuTracking) { InvalidateMem(c.SP + 0x006Bu, c.T2); }
e.WriteWordRight(c.SP + 0x0068u, c.T2);
if (CpuTracking) { InvalidateMem(c.SP + 0x0068u, c.T2); }
e.WriteWordLeft(c.SP + 0x006Fu, c.T3);
if (CpuTracking) { InvalidateMem(c.SP + 0x006Fu, c.T3); }
e.WriteWordRight(c.SP + 0x006Cu, c.T3);
if (CpuTracking) { InvalidateMem(c.SP + 0x006Cu, c.T3); }
e.WriteWordLeft((uint)((int)c.SP + 0x0073u), c.T4);
if (CpuTracking) { InvalidateMem(c.SP + 0x0073u, c.T4); }
e.WriteWordRight((uint)((int)c.SP + 0x0070u), c.T4);
if (CpuTracking) { InvalidateMem(c.SP + 0x0070u, c.T4); }
c.T2 = e.ReadWordLeft(c.T2, c.T5 + 15u);
if (CpuTracking) { Invalidate(10); }
c.T2 = e.ReadWordRight(c.T2, c.T5 + 12u);
if (CpuTracking) { Invalidate(10); }
c.T3 = e.ReadWordLeft(c.T3, c.T5 + 19u);
if (CpuTracking) { Invalidate(11); }
c.T3 = e.ReadWordRight(c.T3, c.T5 + 16u);
if (CpuTracking) { Invalidate(11); }
c.T4 = e.ReadWordLeft(c.T4, c.T5 + 23u);
if (CpuTracking) { Invalidate(12); }
c.T4 = e.ReadWordRight(c.T4, c.T5 + 20u);
if (CpuTracking) { Invalidate(12); }
e.WriteWordLeft((uint)((int)c.SP + 0x0077u), c.T2);
if (CpuTracking) { InvalidateMem(c.SP + 0x0077u, c.T2); }
e.WriteWordRight((uint)((int)c.SP + 0x0074u), c.T2);
if (CpuTracking) { InvalidateMem(c.SP + 0x0074u, c.T2); }
e.WriteWordLeft((uint)((int)c.SP + 0x007Bu), c.T3);
if (CpuTracking) { InvalidateMem(c.SP + 0x007Bu, c.T3); }
e.WriteWordRight((uint)((int)c.SP + 0x0078u), c.T3);
if (CpuTracking) { InvalidateMem(c.SP + 0x0078u, c.T3); }
e.WriteWordLeft((uint)((int)c.SP + 0x007Fu), c.T4);
if (CpuTracking) { InvalidateMem(c.SP + 0x007Fu, c.T4); }
e.WriteWordRight((uint)((int)c.SP + 0x007Cu), c.T4);
if (CpuTracking) { InvalidateMem(c.SP + 0x007Cu, c.T4); }
c.T2 = e.ReadWordLeft(c.T2, c.T5 + 27u);
if (CpuTracking) { Invalidate(10); }
c.T2 = e.ReadWordRight(c.T2, c.T5 + 24u);
if (CpuTracking) { Invalidate(10); }
c.T3 = e.ReadWordLeft(c.T3, c.T5 + 31u);
if (CpuTracking) { Invalidate(11); }
c.T3 = e.ReadWordRight(c.T3, c.T5 + 28u);
if (CpuTracking) { Invalidate(11); }
e.WriteWordLeft((uint)((int)c.SP + 0x0083u), c.T2);
if (CpuTracking) { InvalidateMem(c.SP + 0x0083u, c.T2); }
e.WriteWordRight((uint)((int)c.SP + 0x0080u), c.T2);
if (CpuTracking) { InvalidateMem(c.SP + 0x0080u, c.T2); }
e.WriteWordLeft((uint)((int)c.SP + 0x0087u), c.T3);
if (CpuTracking) { InvalidateMem(c.SP + 0x0087u, c.T3); }
e.WriteWordRight((uint)((int)c.SP + 0x0084u), c.T3);
if (CpuTracking) { InvalidateMem(c.SP + 0x0084u, c.T3); }
// Chooses how to copy the 0xE0-byte body of the image-record table that starts at V1. If V1 is
// word aligned, the loop at 204 uses plain 32-bit loads. Otherwise the loop below uses left/right
// pairs. Both write to A0 = SP+0x88 and end at the same state.
c.V0 = c.V1 & 3u;
if (CpuTracking) { Andi(2, 3, (ushort)3u, c.V0, c.V1); }
if (c.V0 == 0u) {
src = c.SP;
c.A0 = c.SP + 0x0088u;
if (CpuTracking) { Addi(4, 29, (short)0x0088, c.A0, src); }
} else {
src = c.SP;
c.A0 = c.SP + 0x0088u;
if (CpuTracking) { Addi(4, 29, (short)0x0088, c.A0, src); }
src = c.V1;
// V0 = V1 + 0xE0 is the end address. Each pass moves 16 bytes, so the loop runs 0xE0 / 16 = 14
// times.
c.V0 = c.V1 + 0x00E0u;
if (CpuTracking) { Addi(2, 3, (short)0x00E0, c.V0, src); }
while (true) {
// Poll is called at the top of every pass, as in every loop of this method.
Poll(c, m);
c.T2 = e.ReadWordLeft(c.T2, c.V1 + 3u);
if (CpuTracking) { Invalidate(10); }
c.T2 = e.ReadWordRight(c.T2, c.V1 + 0u);
if (CpuTracking) { Invalidate(10); }
c.T3 = e.ReadWordLeft(c.T3, c.V1 + 7u);
if (CpuTracking) { Invalidate(11); }
c.T3 = e.ReadWordRight(c.T3, c.V1 + 4u);
if (CpuTracking) { Invalidate(11); }
c.T4 = e.ReadWordLeft(c.T4, c.V1 + 11u);
if (CpuTracking) { Invalidate(12); }
c.T4 = e.ReadWordRight(c.T4, c.V1 + 8u);
if (CpuTracking) { Invalidate(12); }
c.T5 = e.ReadWordLeft(c.T5, c.V1 + 15u);
if (CpuTracking) { Invalidate(13); }
c.T5 = e.ReadWordRight(c.T5, c.V1 + 12u);
if (CpuTracking) { Invalidate(13); }
e.WriteWordLeft((uint)((int)c.A0 + 3), c.T2);
if (CpuTracking) { InvalidateMem(c.A0 + 3u, c.T2); }
e.WriteWordRight(c.A0, c.T2);
if (CpuTracking) { InvalidateMem(c.A0 + 0u, c.T2); }
e.WriteWordLeft((uint)((int)c.A0 + 7), c.T3);
if (CpuTracking) { InvalidateMem(c.A0 + 7u, c.T3); }
e.WriteWordRight((uint)((int)c.A0 + 4), c.T3);
if (CpuTracking) { InvalidateMem(c.A0 + 4u, c.T3); }
e.WriteWordLeft((uint)((int)c.A0 + 11), c.T4);
if (CpuTracking) { InvalidateMem(c.A0 + 11u, c.T4); }
e.WriteWordRight((uint)((int)c.A0 + 8), c.T4);
if (CpuTracking) { InvalidateMem(c.A0 + 8u, c.T4); }
e.WriteWordLeft((uint)((int)c.A0 + 15), c.T5);
if (CpuTracking) { InvalidateMem(c.A0 + 15u, c.T5); }
e.WriteWordRight((uint)((int)c.A0 + 12), c.T5);
if (CpuTracking) { InvalidateMem(c.A0 + 12u, c.T5); }
src = c.V1;
c.V1 = c.V1 + 0x0010u;
if (CpuTracking) { Addi(3, 3, (short)0x0010, c.V1, src); }
// The exit test follows the V1 increment but comes before the A0 increment. The skipped 16-byte
// step for A0 is therefore added once after the loop, leaving A0 = SP+0x168 next to V1 =
// 0x80100E24.
if (c.V1 == c.V0) { break; }
src = c.A0;
c.A0 = c.A0 + 0x0010u;
if (CpuTracking) { Addi(4, 4, (short)0x0010, c.A0, src); }
}
src = c.A0;
c.A0 = c.A0 + 0x0010u;
if (CpuTracking) { Addi(4, 4, (short)0x0010, c.A0, src); }
goto ____BOUNDARY;
}
src = c.V1;
// Aligned copy: same end address and 14 passes as the unaligned loop. Here it uses
// ReadU32/WriteU32 on each of the four words.
c.V0 = c.V1 + 0x00E0u;
if (CpuTracking) { Addi(2, 3, (short)0x00E0, c.V0, src); }
while (true) {
Poll(c, m);
c.T2 = e.ReadU32(c.V1 + 0u);
if (CpuTracking) { Lw(10, c.V1 + 0u, c.T2); }
c.T3 = e.ReadU32(c.V1 + 4u);
if (CpuTracking) { Lw(11, c.V1 + 4u, c.T3); }
c.T4 = e.ReadU32(c.V1 + 8u);
if (CpuTracking) { Lw(12, c.V1 + 8u, c.T4); }
c.T5 = e.ReadU32(c.V1 + 12u);
if (CpuTracking) { Lw(13, c.V1 + 12u, c.T5); }
e.WriteU32(c.A0, c.T2);
if (CpuTracking) { Sw(10, c.A0, c.T2); }
e.WriteU32((uint)((int)c.A0 + 4u), c.T3);
if (CpuTracking) { Sw(11, c.A0 + 4u, c.T3); }
e.WriteU32((uint)((int)c.A0 + 8u), c.T4);
if (CpuTracking) { Sw(12, c.A0 + 8u, c.T4); }
e.WriteU32((uint)((int)c.A0 + 12u), c.T5);
if (CpuTracking) { Sw(13, c.A0 + 12u, c.T5); }
src = c.V1;
c.V1 = c.V1 + 0x0010u;
if (CpuTracking) { Addi(3, 3, (short)0x0010, c.V1, src); }
if (c.V1 == c.V0) { break; }
src = c.A0;
c.A0 = c.A0 + 0x0010u;
if (CpuTracking) { Addi(4, 4, (short)0x0010, c.A0, src); }
}
src = c.A0;
c.A0 = c.A0 + 0x0010u;
if (CpuTracking) { Addi(4, 4, (short)0x0010, c.A0, src); }
____BOUNDARY:;
// Copies the last word, at 0x80100E24, to SP+0x168..0x16B, for 0xE4 = 228 bytes in all. That is 57
// records of 4 bytes. Record r is at SP+0x88 + r*4: bytes 0 and 1 are copied into SP+0x1E/0x1F,
// and bytes 2 and 3 serve as width and height on the general path. For example, record 34 is at
// SP+0x110.
c.T2 = e.ReadWordLeft(c.T2, c.V1 + 3u);
if (CpuTracking) { Invalidate(10); }
c.T2 = e.ReadWordRight(c.T2, c.V1 + 0u);
if (CpuTracking) { Invalidate(10); }
e.WriteWordLeft((uint)((int)c.A0 + 3), c.T2);
if (CpuTracking) { InvalidateMem(c.A0 + 3u, c.T2); }
e.WriteWordRight(c.A0, c.T2);
if (CpuTracking) { InvalidateMem(c.A0 + 0u, c.T2); }
// func_80027134 receives the object pointer S6 in A0. RA is set to a fixed value before each call
// here, which gives the callee the register state a MIPS call would leave.
c.A0 = c.S6;
if (CpuTracking) { Move(4, 22, c.A0); }
c.RA = 0x8010C078u;
if (CpuTracking) { Const(31, c.RA); }
CastlevaniaChronicles_main.func_80027134(c, m);
c.V1 = 0xFFFFFFFFu;
if (CpuTracking) { Const(3, c.V1); }
// A result of -1 skips all drawing and goes straight to the epilogue. S5 is still set to SP+0x170
// on that arm, but nothing after it on that arm reads S5.
if (c.V0 == c.V1) {
src = c.SP;
c.S5 = c.SP + 0x0170u;
if (CpuTracking) { Addi(21, 29, (short)0x0170, c.S5, src); }
} else {
src = c.SP;
c.S5 = c.SP + 0x0170u;
if (CpuTracking) { Addi(21, 29, (short)0x0170, c.S5, src); }
c.A2 = c.S5;
if (CpuTracking) { Move(6, 21, c.A2); }
src = c.SP;
// S5 = SP+0x170 and S7 = SP+0x174 are the two output words for func_80028638. After each such
// call, the code reads their low halfwords as the base x and y.
c.S7 = c.SP + 0x0174u;
if (CpuTracking) { Addi(23, 29, (short)0x0174, c.S7, src); }
// The call gets S6+0x58 and S6+0x5C as its first two arguments and pointers to SP+0x170 and
// SP+0x174 as the last two.
c.A0 = e.ReadU32((uint)((int)c.S6 + 0x0058u));
if (CpuTracking) { Lw(4, c.S6 + 0x0058u, c.A0); }
c.A1 = e.ReadU32((uint)((int)c.S6 + 0x005Cu));
if (CpuTracking) { Lw(5, c.S6 + 0x005Cu, c.A1); }
c.A3 = c.S7;
if (CpuTracking) { Move(7, 23, c.A3); }
c.RA = 0x8010C09Cu;
if (CpuTracking) { Const(31, c.RA); }
CastlevaniaChronicles_main.func_80028638(c, m);
// Clears the halfwords at SP+0x28 and SP+0x2A of the sprite block. Nothing later in the method
// writes them again except the same clear at 718, so they stay 0 for every sprite drawn.
e.WriteU16(c.SP + 0x002Au, (ushort)0);
if (CpuTracking) { Sh(0, c.SP + 0x002Au, 0u); }
e.WriteU16(c.SP + 0x0028u, (ushort)0);
if (CpuTracking) { Sh(0, c.SP + 0x0028u, 0u); }
// The byte at S6+5 chooses the path. 0xFF enters the else block below. 0xFE enters the else block
// at 500. Any other value falls through 497 to the general path at 714. V0 is set to 0xFE on both
// arms so that the test at 497 can use it.
c.V1 = e.ReadU8((uint)((int)c.S6 + 0x0005u));
if (CpuTracking) { Invalidate(3); }
c.V0 = 0xFFu;
if (CpuTracking) { Const(2, c.V0); }
if (c.V1 != c.V0) {
c.V0 = 0xFEu;
if (CpuTracking) { Const(2, c.V0); }
} else {
c.V0 = 0xFEu;
if (CpuTracking) { Const(2, c.V0); }
// When S6+9 equals 1 and bit 0 of the word at S6+0xB0 is set, the method jumps to the epilogue and
// draws nothing. For any other S6+9 value, drawing goes ahead.
c.V1 = e.ReadU8((uint)((int)c.S6 + 0x0009u));
if (CpuTracking) { Invalidate(3); }
c.V0 = 1u;
if (CpuTracking) { Const(2, c.V0); }
if (c.V1 != c.V0) {
c.V0 = 4u;
if (CpuTracking) { Const(2, c.V0); }
} else {
c.V0 = 4u;
if (CpuTracking) { Const(2, c.V0); }
c.V0 = e.ReadU32((uint)((int)c.S6 + 0x00B0u));
if (CpuTracking) { Lw(2, c.S6 + 0x00B0u, c.V0); }
src = c.V0;
c.V0 = c.V0 & 1u;
if (CpuTracking) { Andi(2, 2, (ushort)1u, c.V0, src); }
if (c.V0 != 0u) { goto ____BOUNDARY9; }
c.V0 = 4u;
if (CpuTracking) { Const(2, c.V0); }
}
// The word at S6+0x94 is compared with 4 here and with 3 at 350. S1 = S6+0x74 is the index into
// the chosen table.
c.V1 = e.ReadU32((uint)((int)c.S6 + 0x0094u));
if (CpuTracking) { Lw(3, c.S6 + 0x0094u, c.V1); }
c.S1 = e.ReadU32((uint)((int)c.S6 + 0x0074u));
if (CpuTracking) { Lw(17, c.S6 + 0x0074u, c.S1); }
if (c.V1 != c.V0) {
c.V0 = 3u;
if (CpuTracking) { Const(2, c.V0); }
} else {
c.V0 = 3u;
if (CpuTracking) { Const(2, c.V0); }
// For the value 4: the halfword at SP+0x20 becomes 0x20, SP+0x22 becomes 0x1E8 and SP+0x1C becomes
// 0x1C. The entry comes from the table at 0x801179DC.
c.V0 = 0x20u;
if (CpuTracking) { Const(2, c.V0); }
e.WriteU16((uint)((int)c.SP + 0x0020u), (ushort)c.V0);
if (CpuTracking) { Sh(2, c.SP + 0x0020u, c.V0); }
c.V0 = 0x01E8u;
if (CpuTracking) { Const(2, c.V0); }
e.WriteU16((uint)((int)c.SP + 0x0022u), (ushort)c.V0);
if (CpuTracking) { Sh(2, c.SP + 0x0022u, c.V0); }
c.V0 = 0x001Cu;
if (CpuTracking) { Const(2, c.V0); }
c.V1 = 0x80110000u;
if (CpuTracking) { Lui(3, c.V1); }
src = c.V1;
c.V1 = c.V1 + 0x79DCu;
if (CpuTracking) { Addi(3, 3, (short)0x79DC, c.V1, src); }
e.WriteU16((uint)((int)c.SP + 28), (ushort)c.V0);
if (CpuTracking) { Sh(2, c.SP + 28, c.V0); }
src = c.S1;
// Entry address = table + S1*4. For example, S1 = 2 gives 0x801179E4. Byte 0 is a signed x offset
// (S0), byte 1 a signed y offset (S4), byte 2 a record index (S2) and byte 3 flag bits (S3). On
// this value-4 arm, S0 is never negated, whatever S6+6 holds.
c.V0 = c.S1 << 2;
if (CpuTracking) { Sll(2, 17, 2, c.V0, src); }
lhs = c.V0; rhs = c.V1;
c.V0 = lhs + rhs;
if (CpuTracking) { Add(2, 2, 3, c.V0, lhs, rhs); }
c.S0 = (uint)((sbyte)e.ReadU8((uint)((int)c.V0 + 0)));
if (CpuTracking) { Invalidate(16); }
c.S4 = (uint)((sbyte)e.ReadU8((uint)((int)c.V0 + 1)));
if (CpuTracking) { Invalidate(20); }
c.S2 = e.ReadU8((uint)((int)c.V0 + 2));
if (CpuTracking) { Invalidate(18); }
c.S3 = e.ReadU8((uint)((int)c.V0 + 3));
if (CpuTracking) { Invalidate(19); }
goto ____BOUNDARY1;
}
// For the value 3: SP+0x22 becomes 0x1EB and SP+0x1C becomes 0x1D, and the entry comes from the
// table at 0x8011799C with the same four-byte layout.
if (c.V1 != c.V0) {
c.V0 = 0x20u;
if (CpuTracking) { Const(2, c.V0); }
} else {
c.V0 = 0x20u;
if (CpuTracking) { Const(2, c.V0); }
e.WriteU16(c.SP + 0x0020u, (ushort)c.V0);
if (CpuTracking) { Sh(2, c.SP + 0x0020u, c.V0); }
c.V0 = 0x01EBu;
if (CpuTracking) { Const(2, c.V0); }
e.WriteU16(c.SP + 0x0022u, (ushort)c.V0);
if (CpuTracking) { Sh(2, c.SP + 0x0022u, c.V0); }
c.V0 = 0x001Du;
if (CpuTracking) { Const(2, c.V0); }
e.WriteU16(c.SP + 0x001Cu, (ushort)c.V0);
if (CpuTracking) { Sh(2, c.SP + 0x001Cu, c.V0); }
c.V0 = 0x80110000u;
if (CpuTracking) { Lui(2, c.V0); }
src = c.V0;
c.V0 = c.V0 + 0x799Cu;
if (CpuTracking) { Addi(2, 2, (short)0x799C, c.V0, src); }
src = c.S1;
c.V1 = c.S1 << 2;
if (CpuTracking) { Sll(3, 17, 2, c.V1, src); }
lhs = c.V1; rhs = c.V0;
c.V1 = lhs + rhs;
if (CpuTracking) { Add(3, 3, 2, c.V1, lhs, rhs); }
c.S0 = (uint)((sbyte)e.ReadU8((uint)((int)c.V1 + 0)));
if (CpuTracking) { Invalidate(16); }
c.S4 = (uint)((sbyte)e.ReadU8((uint)((int)c.V1 + 1)));
if (CpuTracking) { Invalidate(20); }
c.S2 = e.ReadU8((uint)((int)c.V1 + 2));
if (CpuTracking) { Invalidate(18); }
c.V0 = e.ReadU8((uint)((int)c.S6 + 0x0006u));
if (CpuTracking) { Invalidate(2); }
c.S3 = e.ReadU8((uint)((int)c.V1 + 3));
if (CpuTracking) { Invalidate(19); }
// When the byte at S6+6 is nonzero, the x offset is negated (S0 = 0 - S0). Control then falls into
// ____BOUNDARY1, which reloads S6+6 and shifts it again, giving the same V0 as the zero case,
// which jumps past to ____BOUNDARY2.
if (c.V0 == 0u) {
src = c.V0;
c.V0 = c.V0 << 23;
if (CpuTracking) { Sll(2, 2, 23, c.V0, src); }
goto ____BOUNDARY2;
}
src = c.V0;
c.V0 = c.V0 << 23;
if (CpuTracking) { Sll(2, 2, 23, c.V0, src); }
lhs = 0u; rhs = c.S0;
c.S0 = lhs - rhs;
if (CpuTracking) { Sub(16, 0, 16, c.S0, lhs, rhs); }
}
____BOUNDARY1:;
c.V0 = e.ReadU8((uint)((int)c.S6 + 0x0006u));
if (CpuTracking) { Invalidate(2); }
src = c.V0;
c.V0 = c.V0 << 23;
if (CpuTracking) { Sll(2, 2, 23, c.V0, src); }
____BOUNDARY2:;
src = c.V0;
// Attribute word = (S6+6 << 23) | 0x40. With S6+6 = 1 it is 0x00800040, and with 0 it is 0x40.
c.V1 = c.V0 | 0x00000040u;
if (CpuTracking) { Ori(3, 2, (ushort)0x00000040u, c.V1, src); }
// Flag bit 0 XORs 0x800000 into the attribute. For example, 0x00800040 becomes 0x40 and 0x40
// becomes 0x00800040, so bit 23 ends up as the low bit of S6+6 XOR flag bit 0.
c.V0 = c.S3 & 1u;
if (CpuTracking) { Andi(2, 19, (ushort)1u, c.V0, c.S3); }
if (c.V0 == 0u) {
e.WriteU32((uint)((int)c.SP + 0x0010u), c.V1);
if (CpuTracking) { Sw(3, c.SP + 0x0010u, c.V1); }
} else {
e.WriteU32((uint)((int)c.SP + 0x0010u), c.V1);
if (CpuTracking) { Sw(3, c.SP + 0x0010u, c.V1); }
c.V0 = 0x00800000u;
if (CpuTracking) { Lui(2, c.V0); }
lhs = c.V1; rhs = c.V0;
c.V0 = lhs ^ rhs;
if (CpuTracking) { Bitwise(2, 3, 2, c.V0, lhs, rhs); }
e.WriteU32((uint)((int)c.SP + 0x0010u), c.V0);
if (CpuTracking) { Sw(2, c.SP + 0x0010u, c.V0); }
}
// Flag bit 1 ORs 0x400000 into the attribute already stored at SP+0x10. This is done on the stored
// word so that the result of the XOR step above is kept.
c.V0 = c.S3 & 2u;
if (CpuTracking) { Andi(2, 19, (ushort)2u, c.V0, c.S3); }
if (c.V0 == 0u) {
c.V1 = 0x00400000u;
if (CpuTracking) { Lui(3, c.V1); }
} else {
c.V1 = 0x00400000u;
if (CpuTracking) { Lui(3, c.V1); }
c.V0 = e.ReadU32((uint)((int)c.SP + 0x0010u));
if (CpuTracking) { Lw(2, c.SP + 0x0010u, c.V0); }
lhs = c.V0; rhs = c.V1;
c.V0 = lhs | rhs;
if (CpuTracking) { Bitwise(2, 2, 3, c.V0, lhs, rhs); }
e.WriteU32((uint)((int)c.SP + 0x0010u), c.V0);
if (CpuTracking) { Sw(2, c.SP + 0x0010u, c.V0); }
}
src = c.SP;
c.A0 = c.SP + 0x0010u;
if (CpuTracking) { Addi(4, 29, (short)0x0010, c.A0, src); }
c.A1 = c.FP;
if (CpuTracking) { Move(5, 30, c.A1); }
src = c.S2;
// Record S2 supplies bytes 0 and 1 for SP+0x1E/0x1F. The position is the base plus the offset
// minus 8, and the size is 16 by 16, so the sprite is centred on base plus offset. For example,
// base x 120 with S0 = -3 gives 109. The halfwords are zero-extended on load, but they are stored
// truncated to 16 bits, so the result equals a signed sum.
c.V0 = c.S2 << 2;
if (CpuTracking) { Sll(2, 18, 2, c.V0, src); }
src = c.SP;
c.V1 = c.SP + 0x0088u;
if (CpuTracking) { Addi(3, 29, (short)0x0088, c.V1, src); }
lhs = c.V1; rhs = c.V0;
c.V1 = lhs + rhs;
if (CpuTracking) { Add(3, 3, 2, c.V1, lhs, rhs); }
c.A2 = 0x0000000Du;
if (CpuTracking) { Const(6, c.A2); }
c.V0 = e.ReadU8((uint)((int)c.V1 + 0));
if (CpuTracking) { Invalidate(2); }
src = c.S0;
c.A3 = c.S0 - 8u;
if (CpuTracking) { Addi(7, 16, (short)(-8), c.A3, src); }
e.WriteU8((uint)((int)c.SP + 0x001Eu), (byte)c.V0);
if (CpuTracking) { InvalidateMem(c.SP + 0x001Eu, c.V0); }
c.V0 = e.ReadU16((uint)((int)c.SP + 0x0170u));
if (CpuTracking) { Lh(2, c.SP + 0x0170u, c.V0); }
c.T0 = e.ReadU8((uint)((int)c.V1 + 1));
if (CpuTracking) { Invalidate(8); }
lhs = c.V0; rhs = c.A3;
c.V0 = lhs + rhs;
if (CpuTracking) { Add(2, 2, 7, c.V0, lhs, rhs); }
e.WriteU16((uint)((int)c.SP + 0x0014u), (ushort)c.V0);
if (CpuTracking) { Sh(2, c.SP + 0x0014u, c.V0); }
c.V0 = e.ReadU16((uint)((int)c.SP + 0x0174u));
if (CpuTracking) { Lh(2, c.SP + 0x0174u, c.V0); }
src = c.S4;
c.V1 = c.S4 - 8u;
if (CpuTracking) { Addi(3, 20, (short)(-8), c.V1, src); }
e.WriteU8((uint)((int)c.SP + 0x001Fu), (byte)c.T0);
if (CpuTracking) { InvalidateMem(c.SP + 0x001Fu, c.T0); }
lhs = c.V0; rhs = c.V1;
c.V0 = lhs + rhs;
if (CpuTracking) { Add(2, 2, 3, c.V0, lhs, rhs); }
e.WriteU16((uint)((int)c.SP + 0x0016u), (ushort)c.V0);
if (CpuTracking) { Sh(2, c.SP + 0x0016u, c.V0); }
c.V0 = 0x00000010u;
if (CpuTracking) { Const(2, c.V0); }
e.WriteU16((uint)((int)c.SP + 0x0018u), (ushort)c.V0);
if (CpuTracking) { Sh(2, c.SP + 0x0018u, c.V0); }
e.WriteU16((uint)((int)c.SP + 0x001Au), (ushort)c.V0);
if (CpuTracking) { Sh(2, c.SP + 0x001Au, c.V0); }
c.RA = 0x8010C214u;
if (CpuTracking) { Const(31, c.RA); }
// Priority argument A2 is 0xD on this path. After the sort call, the method jumps to the epilogue.
CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
goto ____BOUNDARY9;
}
// S6+5 is compared with 0xFE. Any other value goes on to the general path at 714, with A2 = S5 =
// SP+0x170 already set as that path's output pointer.
if (c.V1 != c.V0) {
c.A2 = c.S5;
if (CpuTracking) { Move(6, 21, c.A2); }
} else {
c.A2 = c.S5;
if (CpuTracking) { Move(6, 21, c.A2); }
// Same skip rule as on the 0xFF path: S6+9 = 1 together with bit 0 of S6+0xB0 draws nothing.
c.V1 = e.ReadU8((uint)((int)c.S6 + 0x0009u));
if (CpuTracking) { Invalidate(3); }
c.V0 = 1u;
if (CpuTracking) { Const(2, c.V0); }
if (c.V1 != c.V0) {
c.V0 = 0x1Cu;
if (CpuTracking) { Const(2, c.V0); }
} else {
c.V0 = 0x1Cu;
if (CpuTracking) { Const(2, c.V0); }
c.V0 = e.ReadU32((uint)((int)c.S6 + 0x00B0u));
if (CpuTracking) { Lw(2, c.S6 + 0x00B0u, c.V0); }
src = c.V0;
c.V0 = c.V0 & 1u;
if (CpuTracking) { Andi(2, 2, (ushort)1u, c.V0, src); }
if (c.V0 != 0u) { goto ____BOUNDARY9; }
c.V0 = 0x1Cu;
if (CpuTracking) { Const(2, c.V0); }
}
// On the 0xFE path: S1 = S6+0x74; SP+0x1C = 0x1C, SP+0x20 = 0x20 (held in S0), SP+0x22 = 0x1E6;
// the attribute is (S6+6 << 23) | 0x40. No offset table is used, and the sprites sit at base minus
// 8.
c.S1 = e.ReadU32((uint)((int)c.S6 + 0x0074u));
if (CpuTracking) { Lw(17, c.S6 + 0x0074u, c.S1); }
c.S0 = 0x20u;
if (CpuTracking) { Const(16, c.S0); }
e.WriteU16((uint)((int)c.SP + 28), (ushort)c.V0);
if (CpuTracking) { Sh(2, c.SP + 28, c.V0); }
c.V1 = e.ReadU8((uint)((int)c.S6 + 0x0006u));
if (CpuTracking) { Invalidate(3); }
c.V0 = 0x01E6u;
if (CpuTracking) { Const(2, c.V0); }
e.WriteU16((uint)((int)c.SP + 0x0020u), (ushort)c.S0);
if (CpuTracking) { Sh(16, c.SP + 0x0020u, c.S0); }
e.WriteU16((uint)((int)c.SP + 0x0022u), (ushort)c.V0);
if (CpuTracking) { Sh(2, c.SP + 0x0022u, c.V0); }
src = c.V1;
c.V1 = c.V1 << 23;
if (CpuTracking) { Sll(3, 3, 23, c.V1, src); }
src = c.V1;
c.V1 = c.V1 | 0x00000040u;
if (CpuTracking) { Ori(3, 3, (ushort)0x00000040u, c.V1, src); }
e.WriteU32((uint)((int)c.SP + 0x0010u), c.V1);
if (CpuTracking) { Sw(3, c.SP + 0x0010u, c.V1); }
c.V1 = e.ReadU32((uint)((int)c.S6 + 0x0094u));
if (CpuTracking) { Lw(3, c.S6 + 0x0094u, c.V1); }
c.V0 = 0x6u;
if (CpuTracking) { Const(2, c.V0); }
// A value of 6 in S6+0x94 selects the table at 0x80117A70 and, when S1 is at least 4 (signed), an
// extra sprite first. Any other value uses record S1 + 0x20 at 664.
if (c.V1 != c.V0) {
src = c.SP;
c.A0 = c.SP + 0x0010u;
if (CpuTracking) { Addi(4, 29, (short)0x0010, c.A0, src); }
} else {
src = c.SP;
c.A0 = c.SP + 0x0010u;
if (CpuTracking) { Addi(4, 29, (short)0x0010, c.A0, src); }
if ((int)c.S1 < 0x00000004) { c.V0 = 1u; } else { c.V0 = 0u; }
if (CpuTracking) { Slti(2, 17, (short)0x0004u, c.V0, c.S1); }
if (c.V0 != 0u) {
c.V0 = 0x1E7u;
if (CpuTracking) { Const(2, c.V0); }
} else {
c.V0 = 0x1E7u;
if (CpuTracking) { Const(2, c.V0); }
src = c.SP;
c.A0 = c.SP + 0x0010u;
if (CpuTracking) { Addi(4, 29, (short)0x0010, c.A0, src); }
lhs = c.S1; rhs = c.SP;
c.V0 = lhs + rhs;
if (CpuTracking) { Add(2, 17, 29, c.V0, lhs, rhs); }
c.A1 = c.FP;
if (CpuTracking) { Move(5, 30, c.A1); }
// For the extra sprite, the record index is the byte at SP + 92 + S1. For S1 = 4..6, that is
// SP+0x60..0x62, filled from 0x80100D20. The sprite is 16 by 16 at base minus 8 with priority 0xD
// and uses the attribute unchanged.
c.S2 = e.ReadU8((uint)((int)c.V0 + 92));
if (CpuTracking) { Invalidate(18); }
src = c.SP;
c.V0 = c.SP + 0x0088u;
if (CpuTracking) { Addi(2, 29, (short)0x0088, c.V0, src); }
src = c.S2;
c.V1 = c.S2 << 2;
if (CpuTracking) { Sll(3, 18, 2, c.V1, src); }
lhs = c.V0; rhs = c.V1;
c.V0 = lhs + rhs;
if (CpuTracking) { Add(2, 2, 3, c.V0, lhs, rhs); }
c.V1 = e.ReadU8(c.V0);
if (CpuTracking) { Invalidate(3); }
c.A2 = 0x0000000Du;
if (CpuTracking) { Const(6, c.A2); }
e.WriteU8(c.SP + 0x001Eu, (byte)c.V1);
if (CpuTracking) { InvalidateMem(c.SP + 0x001Eu, c.V1); }
c.A3 = e.ReadU8(c.V0 + 1u);
if (CpuTracking) { Invalidate(7); }
c.V0 = e.ReadU16((uint)((int)c.SP + 0x0170u));
if (CpuTracking) { Lh(2, c.SP + 0x0170u, c.V0); }
c.V1 = e.ReadU16((uint)((int)c.SP + 0x0174u));
if (CpuTracking) { Lh(3, c.SP + 0x0174u, c.V1); }
src = c.V0;
c.V0 = c.V0 - 8u;
if (CpuTracking) { Addi(2, 2, (short)(-8), c.V0, src); }
src = c.V1;
c.V1 = c.V1 - 8u;
if (CpuTracking) { Addi(3, 3, (short)(-8), c.V1, src); }
e.WriteU16((uint)((int)c.SP + 0x0014u), (ushort)c.V0);
if (CpuTracking) { Sh(2, c.SP + 0x0014u, c.V0); }
c.V0 = 0x00000010u;
if (CpuTracking) { Const(2, c.V0); }
e.WriteU16((uint)((int)c.SP + 0x0016u), (ushort)c.V1);
if (CpuTracking) { Sh(3, c.SP + 0x0016u, c.V1); }
e.WriteU16((uint)((int)c.SP + 0x0018u), (ushort)c.V0);
if (CpuTracking) { Sh(2, c.SP + 0x0018u, c.V0); }
e.WriteU16((uint)((int)c.SP + 0x001Au), (ushort)c.V0);
if (CpuTracking) { Sh(2, c.SP + 0x001Au, c.V0); }
e.WriteU8((uint)((int)c.SP + 0x001Fu), (byte)c.A3);
if (CpuTracking) { InvalidateMem(c.SP + 0x001Fu, c.A3); }
c.RA = 0x8010C2E8u;
if (CpuTracking) { Const(31, c.RA); }
CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
// V0 = 0x1E7 is set on both arms, so the main value-6 sprite always gets SP+0x22 = 0x1E7, with or
// without the extra sprite.
c.V0 = 0x01E7u;
if (CpuTracking) { Const(2, c.V0); }
}
// Entries in the table at 0x80117A70 are two bytes each: the address is table + S1*2, byte 0 is
// the record index (S2) and byte 1 is the flags (S3). For example, S1 = 3 reads 0x80117A76. Only
// flag bit 1 (OR 0x400000) is applied here.
c.V1 = 0x80110000u;
if (CpuTracking) { Lui(3, c.V1); }
src = c.V1;
c.V1 = c.V1 + 0x7A70u;
if (CpuTracking) { Addi(3, 3, (short)0x7A70, c.V1, src); }
e.WriteU16((uint)((int)c.SP + 0x0022u), (ushort)c.V0);
if (CpuTracking) { Sh(2, c.SP + 0x0022u, c.V0); }
src = c.S1;
c.V0 = c.S1 << 1;
if (CpuTracking) { Sll(2, 17, 1, c.V0, src); }
lhs = c.V0; rhs = c.V1;
c.V0 = lhs + rhs;
if (CpuTracking) { Add(2, 2, 3, c.V0, lhs, rhs); }
e.WriteU16((uint)((int)c.SP + 0x0020u), (ushort)c.S0);
if (CpuTracking) { Sh(16, c.SP + 0x0020u, c.S0); }
c.S3 = e.ReadU8(c.V0 + 1u);
if (CpuTracking) { Invalidate(19); }
c.S2 = e.ReadU8(c.V0);
if (CpuTracking) { Invalidate(18); }
c.V0 = c.S3 & 2u;
if (CpuTracking) { Andi(2, 19, (ushort)2u, c.V0, c.S3); }
if (c.V0 == 0u) {
c.V1 = 0x00400000u;
if (CpuTracking) { Lui(3, c.V1); }
} else {
c.V1 = 0x00400000u;
if (CpuTracking) { Lui(3, c.V1); }
c.V0 = e.ReadU32((uint)((int)c.SP + 0x0010u));
if (CpuTracking) { Lw(2, c.SP + 0x0010u, c.V0); }
lhs = c.V0; rhs = c.V1;
c.V0 = lhs | rhs;
if (CpuTracking) { Bitwise(2, 2, 3, c.V0, lhs, rhs); }
e.WriteU32((uint)((int)c.SP + 0x0010u), c.V0);
if (CpuTracking) { Sw(2, c.SP + 0x0010u, c.V0); }
}
src = c.SP;
c.A0 = c.SP + 0x0010u;
if (CpuTracking) { Addi(4, 29, (short)0x0010, c.A0, src); }
c.A1 = c.FP;
if (CpuTracking) { Move(5, 30, c.A1); }
src = c.S2;
c.V1 = c.S2 << 2;
if (CpuTracking) { Sll(3, 18, 2, c.V1, src); }
goto ____BOUNDARY3;
}
// When S6+0x94 is not 6, the record index is S6+0x74 + 0x20 and no flag bits are applied. For
// example, 2 gives record 34 at SP+0x110.
src = c.S1;
c.S1 = c.S1 + 0x0020u;
if (CpuTracking) { Addi(17, 17, (short)0x0020, c.S1, src); }
c.A1 = c.FP;
if (CpuTracking) { Move(5, 30, c.A1); }
src = c.S1;
c.V1 = c.S1 << 2;
if (CpuTracking) { Sll(3, 17, 2, c.V1, src); }
// Shared tail of the 0xFE path: 16 by 16 sprite at base minus 8, bytes 0 and 1 of the record,
// priority 0xD, then the epilogue.
____BOUNDARY3:;
src = c.SP;
c.V0 = c.SP + 0x0088u;
if (CpuTracking) { Addi(2, 29, (short)0x0088, c.V0, src); }
lhs = c.V0; rhs = c.V1;
c.V0 = lhs + rhs;
if (CpuTracking) { Add(2, 2, 3, c.V0, lhs, rhs); }
c.V1 = e.ReadU8(c.V0);
if (CpuTracking) { Invalidate(3); }
c.A2 = 0x0000000Du;
if (CpuTracking) { Const(6, c.A2); }
e.WriteU8(c.SP + 0x001Eu, (byte)c.V1);
if (CpuTracking) { InvalidateMem(c.SP + 0x001Eu, c.V1); }
c.A3 = e.ReadU8(c.V0 + 1u);
if (CpuTracking) { Invalidate(7); }
c.V0 = e.ReadU16((uint)((int)c.SP + 0x0170u));
if (CpuTracking) { Lh(2, c.SP + 0x0170u, c.V0); }
c.V1 = e.ReadU16((uint)((int)c.SP + 0x0174u));
if (CpuTracking) { Lh(3, c.SP + 0x0174u, c.V1); }
src = c.V0;
c.V0 = c.V0 - 8u;
if (CpuTracking) { Addi(2, 2, (short)(-8), c.V0, src); }
src = c.V1;
c.V1 = c.V1 - 8u;
if (CpuTracking) { Addi(3, 3, (short)(-8), c.V1, src); }
e.WriteU16((uint)((int)c.SP + 0x0014u), (ushort)c.V0);
if (CpuTracking) { Sh(2, c.SP + 0x0014u, c.V0); }
c.V0 = 0x00000010u;
if (CpuTracking) { Const(2, c.V0); }
e.WriteU16((uint)((int)c.SP + 0x0016u), (ushort)c.V1);
if (CpuTracking) { Sh(3, c.SP + 0x0016u, c.V1); }
e.WriteU16((uint)((int)c.SP + 0x0018u), (ushort)c.V0);
if (CpuTracking) { Sh(2, c.SP + 0x0018u, c.V0); }
e.WriteU16((uint)((int)c.SP + 0x001Au), (ushort)c.V0);
if (CpuTracking) { Sh(2, c.SP + 0x001Au, c.V0); }
e.WriteU8((uint)((int)c.SP + 0x001Fu), (byte)c.A3);
if (CpuTracking) { InvalidateMem(c.SP + 0x001Fu, c.A3); }
c.RA = 0x8010C388u;
if (CpuTracking) { Const(31, c.RA); }
CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
goto ____BOUNDARY9;
}
// General path. S1 = S6+8 selects one element of an array of 180-byte structures at 0x8005A848.
// The attribute again starts as (S6+6 << 23) | 0x40, taken from S6 and not from that element.
c.S1 = e.ReadU8(c.S6 + 0x0008u);
if (CpuTracking) { Invalidate(17); }
c.V0 = e.ReadU8((uint)((int)c.S6 + 0x0006u));
if (CpuTracking) { Invalidate(2); }
e.WriteU16((uint)((int)c.SP + 0x002Au), (ushort)0);
if (CpuTracking) { Sh(0, c.SP + 0x002Au, 0u); }
e.WriteU16((uint)((int)c.SP + 0x0028u), (ushort)0);
if (CpuTracking) { Sh(0, c.SP + 0x0028u, 0u); }
src = c.V0;
c.V0 = c.V0 << 23;
if (CpuTracking) { Sll(2, 2, 23, c.V0, src); }
src = c.V0;
c.V0 = c.V0 | 0x00000040u;
if (CpuTracking) { Ori(2, 2, (ushort)0x00000040u, c.V0, src); }
e.WriteU32((uint)((int)c.SP + 0x0010u), c.V0);
if (CpuTracking) { Sw(2, c.SP + 0x0010u, c.V0); }
src = c.S1;
c.V0 = c.S1 << 1;
if (CpuTracking) { Sll(2, 17, 1, c.V0, src); }
lhs = c.V0; rhs = c.S1;
c.V0 = lhs + rhs;
if (CpuTracking) { Add(2, 2, 17, c.V0, lhs, rhs); }
src = c.V0;
// S0 = ((3*S1 << 4) - 3*S1) << 2 = 180*S1, then the base is added. For example, S1 = 2 gives 6,
// 96, 90, 360 and the address 0x8005A9B0. The base 0x80060000 - 0x57B8 is 0x8005A848.
c.S0 = c.V0 << 4;
if (CpuTracking) { Sll(16, 2, 4, c.S0, src); }
lhs = c.S0; rhs = c.V0;
c.S0 = lhs - rhs;
if (CpuTracking) { Sub(16, 16, 2, c.S0, lhs, rhs); }
src = c.S0;
c.S0 = c.S0 << 2;
if (CpuTracking) { Sll(16, 16, 2, c.S0, src); }
c.V0 = 0x80060000u;
if (CpuTracking) { Lui(2, c.V0); }
src = c.V0;
c.V0 = c.V0 - 0x57B8u;
if (CpuTracking) { Addi(2, 2, (short)(-0x57B8), c.V0, src); }
lhs = c.S0; rhs = c.V0;
c.S0 = lhs + rhs;
if (CpuTracking) { Add(16, 16, 2, c.S0, lhs, rhs); }
// The call takes +0x58 and +0x5C of that element, with A2 = SP+0x170 and A3 = S7 = SP+0x174, both
// set on the else arm of 252, which is the only way to reach this point.
c.A0 = e.ReadU32(c.S0 + 0x0058u);
if (CpuTracking) { Lw(4, c.S0 + 0x0058u, c.A0); }
c.A1 = e.ReadU32(c.S0 + 0x005Cu);
if (CpuTracking) { Lw(5, c.S0 + 0x005Cu, c.A1); }
c.A3 = c.S7;
if (CpuTracking) { Move(7, 23, c.A3); }
c.RA = 0x8010C3DCu;
if (CpuTracking) { Const(31, c.RA); }
CastlevaniaChronicles_main.func_80028638(c, m);
c.V0 = 0x0000001Du;
if (CpuTracking) { Const(2, c.V0); }
e.WriteU16((uint)((int)c.SP + 28), (ushort)c.V0);
if (CpuTracking) { Sh(2, c.SP + 28, c.V0); }
// For the body sprite: SP+0x1C = 0x1D, SP+0x20 = 32, SP+0x22 = 0x1EA. The element's +0x94 word
// chooses the offset table, and its +0x74 word is the index.
c.V0 = 32u;
if (CpuTracking) { Const(2, c.V0); }
e.WriteU16((uint)((int)c.SP + 0x0020u), (ushort)c.V0);
if (CpuTracking) { Sh(2, c.SP + 0x0020u, c.V0); }
c.V0 = 0x01EAu;
if (CpuTracking) { Const(2, c.V0); }
e.WriteU16((uint)((int)c.SP + 0x0022u), (ushort)c.V0);
if (CpuTracking) { Sh(2, c.SP + 0x0022u, c.V0); }
c.V0 = 2u;
if (CpuTracking) { Const(2, c.V0); }
c.V1 = e.ReadU32(c.S0 + 0x0094u);
if (CpuTracking) { Lw(3, c.S0 + 0x0094u, c.V1); }
c.S1 = e.ReadU32(c.S0 + 0x0074u);
if (CpuTracking) { Lw(17, c.S0 + 0x0074u, c.S1); }
// The value 2 selects the table at 0x80117A3C, and any other value selects 0x80117A0C. On the
// value-2 arm, the shift amount is V0 itself, which holds the compared constant 2, so both arms
// compute S1*4.
if (c.V1 != c.V0) {
c.V1 = 0x80110000u;
if (CpuTracking) { Lui(3, c.V1); }
} else {
c.V1 = 0x80110000u;
if (CpuTracking) { Lui(3, c.V1); }
c.V1 = 0x80110000u;
if (CpuTracking) { Lui(3, c.V1); }
src = c.V1;
c.V1 = c.V1 + 0x7A3Cu;
if (CpuTracking) { Addi(3, 3, (short)0x7A3C, c.V1, src); }
lhs = c.V0; rhs = c.S1;
c.V0 = rhs << ((int)lhs & 31);
if (CpuTracking) { Sll(2, 17, (int)lhs & 31, c.V0, rhs); }
goto ____BOUNDARY4;
}
src = c.V1;
c.V1 = c.V1 + 0x7A0Cu;
if (CpuTracking) { Addi(3, 3, (short)0x7A0C, c.V1, src); }
src = c.S1;
c.V0 = c.S1 << 2;
if (CpuTracking) { Sll(2, 17, 2, c.V0, src); }
____BOUNDARY4:;
lhs = c.V0; rhs = c.V1;
c.V0 = lhs + rhs;
if (CpuTracking) { Add(2, 2, 3, c.V0, lhs, rhs); }
c.S0 = (uint)((sbyte)e.ReadU8((uint)((int)c.V0 + 0)));
if (CpuTracking) { Invalidate(16); }
c.S4 = (uint)((sbyte)e.ReadU8((uint)((int)c.V0 + 1)));
if (CpuTracking) { Invalidate(20); }
c.S2 = e.ReadU8((uint)((int)c.V0 + 2));
if (CpuTracking) { Invalidate(18); }
c.S3 = e.ReadU8((uint)((int)c.V0 + 3));
if (CpuTracking) { Invalidate(19); }
c.V0 = e.ReadU8((uint)((int)c.S6 + 0x0006u));
if (CpuTracking) { Invalidate(2); }
// A nonzero S6+6 negates the x offset, in the same way as the value-3 arm of the 0xFF path.
if (c.V0 == 0u) {
src = c.S2;
c.V1 = c.S2 << 2;
if (CpuTracking) { Sll(3, 18, 2, c.V1, src); }
} else {
src = c.S2;
c.V1 = c.S2 << 2;
if (CpuTracking) { Sll(3, 18, 2, c.V1, src); }
lhs = 0u; rhs = c.S0;
c.S0 = lhs - rhs;
if (CpuTracking) { Sub(16, 0, 16, c.S0, lhs, rhs); }
}
src = c.SP;
c.V0 = c.SP + 0x0088u;
if (CpuTracking) { Addi(2, 29, (short)0x0088, c.V0, src); }
lhs = c.V0; rhs = c.V1;
c.A2 = lhs + rhs;
if (CpuTracking) { Add(6, 2, 3, c.A2, lhs, rhs); }
// Bytes 2 and 3 of the record are width and height. Half of each is subtracted from the offsets so
// that the sprite is centred. For example, with width 24, height 40, S0 = 6 and S4 = -10, the
// offsets become -6 and -30; with base (100, 150), the sprite goes to (94, 120).
c.V0 = e.ReadU8((uint)((int)c.A2 + 2));
if (CpuTracking) { Invalidate(2); }
c.V1 = e.ReadU8((uint)((int)c.A2 + 3));
if (CpuTracking) { Invalidate(3); }
src = c.V0;
c.V0 = c.V0 >> 1;
if (CpuTracking) { Srl(2, 2, 1, c.V0, src); }
lhs = c.S0; rhs = c.V0;
c.S0 = lhs - rhs;
if (CpuTracking) { Sub(16, 16, 2, c.S0, lhs, rhs); }
src = c.V1;
c.V1 = c.V1 >> 1;
if (CpuTracking) { Srl(3, 3, 1, c.V1, src); }
c.V0 = c.S3 & 1u;
if (CpuTracking) { Andi(2, 19, (ushort)1u, c.V0, c.S3); }
// Flag bit 0 toggles 0x800000 and flag bit 1 sets 0x400000, both applied to the stored attribute
// word as on the 0xFF path.
if (c.V0 == 0u) {
lhs = c.S4; rhs = c.V1;
c.S4 = lhs - rhs;
if (CpuTracking) { Sub(20, 20, 3, c.S4, lhs, rhs); }
} else {
lhs = c.S4; rhs = c.V1;
c.S4 = lhs - rhs;
if (CpuTracking) { Sub(20, 20, 3, c.S4, lhs, rhs); }
c.V0 = e.ReadU32((uint)((int)c.SP + 0x0010u));
if (CpuTracking) { Lw(2, c.SP + 0x0010u, c.V0); }
c.V1 = 0x00800000u;
if (CpuTracking) { Lui(3, c.V1); }
lhs = c.V0; rhs = c.V1;
c.V0 = lhs ^ rhs;
if (CpuTracking) { Bitwise(2, 2, 3, c.V0, lhs, rhs); }
e.WriteU32((uint)((int)c.SP + 0x0010u), c.V0);
if (CpuTracking) { Sw(2, c.SP + 0x0010u, c.V0); }
}
c.V0 = c.S3 & 2u;
if (CpuTracking) { Andi(2, 19, (ushort)2u, c.V0, c.S3); }
if (c.V0 == 0u) {
c.V1 = 0x00400000u;
if (CpuTracking) { Lui(3, c.V1); }
} else {
c.V1 = 0x00400000u;
if (CpuTracking) { Lui(3, c.V1); }
c.V0 = e.ReadU32((uint)((int)c.SP + 0x0010u));
if (CpuTracking) { Lw(2, c.SP + 0x0010u, c.V0); }
lhs = c.V0; rhs = c.V1;
c.V0 = lhs | rhs;
if (CpuTracking) { Bitwise(2, 2, 3, c.V0, lhs, rhs); }
e.WriteU32((uint)((int)c.SP + 0x0010u), c.V0);
if (CpuTracking) { Sw(2, c.SP + 0x0010u, c.V0); }
}
// Fills SP+0x1E/0x1F from record bytes 0 and 1, SP+0x14/0x16 with base plus offset, and
// SP+0x18/0x1A with the record's width and height. The body sprite is sorted with priority 0xE.
c.V0 = e.ReadU8((uint)((int)c.A2 + 0));
if (CpuTracking) { Invalidate(2); }
c.V1 = e.ReadU16((uint)((int)c.SP + 0x0174u));
if (CpuTracking) { Lh(3, c.SP + 0x0174u, c.V1); }
src = c.SP;
c.A0 = c.SP + 0x0010u;
if (CpuTracking) { Addi(4, 29, (short)0x0010, c.A0, src); }
e.WriteU8((uint)((int)c.SP + 0x001Eu), (byte)c.V0);
if (CpuTracking) { InvalidateMem(c.SP + 0x001Eu, c.V0); }
c.A1 = e.ReadU8((uint)((int)c.A2 + 1));
if (CpuTracking) { Invalidate(5); }
c.V0 = e.ReadU16((uint)((int)c.SP + 0x0170u));
if (CpuTracking) { Lh(2, c.SP + 0x0170u, c.V0); }
lhs = c.V1; rhs = c.S4;
c.V1 = lhs + rhs;
if (CpuTracking) { Add(3, 3, 20, c.V1, lhs, rhs); }
e.WriteU16((uint)((int)c.SP + 0x0016u), (ushort)c.V1);
if (CpuTracking) { Sh(3, c.SP + 0x0016u, c.V1); }
lhs = c.V0; rhs = c.S0;
c.V0 = lhs + rhs;
if (CpuTracking) { Add(2, 2, 16, c.V0, lhs, rhs); }
e.WriteU16((uint)((int)c.SP + 0x0014u), (ushort)c.V0);
if (CpuTracking) { Sh(2, c.SP + 0x0014u, c.V0); }
e.WriteU8((uint)((int)c.SP + 0x001Fu), (byte)c.A1);
if (CpuTracking) { InvalidateMem(c.SP + 0x001Fu, c.A1); }
c.V0 = e.ReadU8((uint)((int)c.A2 + 2));
if (CpuTracking) { Invalidate(2); }
c.A1 = c.FP;
if (CpuTracking) { Move(5, 30, c.A1); }
e.WriteU16((uint)((int)c.SP + 0x0018u), (ushort)c.V0);
if (CpuTracking) { Sh(2, c.SP + 0x0018u, c.V0); }
c.V0 = e.ReadU8((uint)((int)c.A2 + 3));
if (CpuTracking) { Invalidate(2); }
c.A2 = 0x0000000Eu;
if (CpuTracking) { Const(6, c.A2); }
e.WriteU16((uint)((int)c.SP + 0x001Au), (ushort)c.V0);
if (CpuTracking) { Sh(2, c.SP + 0x001Au, c.V0); }
c.RA = 0x8010C4E4u;
if (CpuTracking) { Const(31, c.RA); }
CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
// Bit 0x200 of the word at S6+0x90 skips the second sprite. Every route into the grid leaves S1 =
// 0, S4 = 0 and S7 = 0x20.
c.V0 = e.ReadU32((uint)((int)c.S6 + 0x0090u));
if (CpuTracking) { Lw(2, c.S6 + 0x0090u, c.V0); }
src = c.V0;
c.V0 = c.V0 & 512u;
if (CpuTracking) { Andi(2, 2, (ushort)512u, c.V0, src); }
if (c.V0 != 0u) {
c.S1 = 0u;
if (CpuTracking) { Move(17, 0, c.S1); }
} else {
c.S1 = 0u;
if (CpuTracking) { Move(17, 0, c.S1); }
// S6+9 = 0 draws the second sprite. A value of 1 draws it unless bit 0 of S6+0xB0 is set. Any
// other value skips it through ____BOUNDARY6.
c.V1 = e.ReadU8((uint)((int)c.S6 + 0x0009u));
if (CpuTracking) { Invalidate(3); }
if (c.V1 == 0u) {
c.V0 = 1u;
if (CpuTracking) { Const(2, c.V0); }
} else {
c.V0 = 1u;
if (CpuTracking) { Const(2, c.V0); }
if (c.V1 != c.V0) {
c.S7 = 0x00000020u;
if (CpuTracking) { Const(23, c.S7); }
goto ____BOUNDARY6;
}
c.S7 = 0x00000020u;
if (CpuTracking) { Const(23, c.S7); }
c.V0 = e.ReadU32((uint)((int)c.S6 + 0x00B0u));
if (CpuTracking) { Lw(2, c.S6 + 0x00B0u, c.V0); }
src = c.V0;
c.V0 = c.V0 & 1u;
if (CpuTracking) { Andi(2, 2, (ushort)1u, c.V0, src); }
if (c.V0 != 0u) {
c.S4 = c.S1;
if (CpuTracking) { Move(20, 17, c.S4); }
goto ____BOUNDARY7;
}
c.S4 = c.S1;
if (CpuTracking) { Move(20, 17, c.S4); }
}
// The attribute is rebuilt from S6+6 alone, so flag bits from the body sprite do not carry over.
// func_80028638 is called again with the S6 fields, and the new results overwrite the base
// position at SP+0x170/0x174.
c.V0 = e.ReadU8((uint)((int)c.S6 + 0x0006u));
if (CpuTracking) { Invalidate(2); }
src = c.SP;
c.A2 = c.SP + 0x0170u;
if (CpuTracking) { Addi(6, 29, (short)0x0170, c.A2, src); }
src = c.V0;
c.V0 = c.V0 << 23;
if (CpuTracking) { Sll(2, 2, 23, c.V0, src); }
src = c.V0;
c.V0 = c.V0 | 0x00000040u;
if (CpuTracking) { Ori(2, 2, (ushort)0x00000040u, c.V0, src); }
e.WriteU32((uint)((int)c.SP + 0x0010u), c.V0);
if (CpuTracking) { Sw(2, c.SP + 0x0010u, c.V0); }
c.A0 = e.ReadU32((uint)((int)c.S6 + 0x0058u));
if (CpuTracking) { Lw(4, c.S6 + 0x0058u, c.A0); }
c.A1 = e.ReadU32((uint)((int)c.S6 + 0x005Cu));
if (CpuTracking) { Lw(5, c.S6 + 0x005Cu, c.A1); }
src = c.SP;
c.A3 = c.SP + 0x0174u;
if (CpuTracking) { Addi(7, 29, (short)0x0174, c.A3, src); }
c.RA = 0x8010C548u;
if (CpuTracking) { Const(31, c.RA); }
CastlevaniaChronicles_main.func_80028638(c, m);
c.V0 = 0x0000001Cu;
if (CpuTracking) { Const(2, c.V0); }
e.WriteU16((uint)((int)c.SP + 28), (ushort)c.V0);
if (CpuTracking) { Sh(2, c.SP + 28, c.V0); }
c.V0 = 32u;
if (CpuTracking) { Const(2, c.V0); }
e.WriteU16((uint)((int)c.SP + 0x0020u), (ushort)c.V0);
if (CpuTracking) { Sh(2, c.SP + 0x0020u, c.V0); }
c.V0 = 0x01E5u;
if (CpuTracking) { Const(2, c.V0); }
e.WriteU16((uint)((int)c.SP + 0x0022u), (ushort)c.V0);
if (CpuTracking) { Sh(2, c.SP + 0x0022u, c.V0); }
// Adds the signed halfwords at 0x80120CEA and 0x80120CEC to the x and y words. Then SP+0x1C =
// 0x1C, SP+0x20 = 32, SP+0x22 = 0x1E5.
c.V0 = 0x80120000u;
if (CpuTracking) { Lui(2, c.V0); }
c.V1 = (uint)(short)(e.ReadU16(c.V0 + 0x0CEAu));
if (CpuTracking) { Lh(3, c.V0 + 0x0CEAu, c.V1); }
c.V0 = e.ReadU32((uint)((int)c.SP + 0x0170u));
if (CpuTracking) { Lw(2, c.SP + 0x0170u, c.V0); }
c.S1 = e.ReadU32((uint)((int)c.S6 + 0x0074u));
if (CpuTracking) { Lw(17, c.S6 + 0x0074u, c.S1); }
lhs = c.V0; rhs = c.V1;
c.V0 = lhs + rhs;
if (CpuTracking) { Add(2, 2, 3, c.V0, lhs, rhs); }
e.WriteU32((uint)((int)c.SP + 0x0170u), c.V0);
if (CpuTracking) { Sw(2, c.SP + 0x0170u, c.V0); }
c.V0 = 0x80120000u;
if (CpuTracking) { Lui(2, c.V0); }
c.V1 = (uint)(short)(e.ReadU16(c.V0 + 0x0CECu));
if (CpuTracking) { Lh(3, c.V0 + 0x0CECu, c.V1); }
c.V0 = e.ReadU32((uint)((int)c.SP + 0x0174u));
if (CpuTracking) { Lw(2, c.SP + 0x0174u, c.V0); }
c.A0 = e.ReadU32((uint)((int)c.S6 + 0x0094u));
if (CpuTracking) { Lw(4, c.S6 + 0x0094u, c.A0); }
lhs = c.V0; rhs = c.V1;
c.V0 = lhs + rhs;
if (CpuTracking) { Add(2, 2, 3, c.V0, lhs, rhs); }
// A value of 0 in S6+0x94 uses the table at 0x80117A50 with adjustment bytes at SP+0x50+S1. Any
// other value uses 0x80117A60 with SP+0x58+S1. Only bytes 0 to 2 of the entry are read, and no
// flags, centring or negation are applied.
if (c.A0 != 0u) {
e.WriteU32((uint)((int)c.SP + 0x0174u), c.V0);
if (CpuTracking) { Sw(2, c.SP + 0x0174u, c.V0); }
} else {
e.WriteU32((uint)((int)c.SP + 0x0174u), c.V0);
if (CpuTracking) { Sw(2, c.SP + 0x0174u, c.V0); }
c.V0 = 0x80110000u;
if (CpuTracking) { Lui(2, c.V0); }
src = c.V0;
c.V0 = c.V0 + 0x7A50u;
if (CpuTracking) { Addi(2, 2, (short)0x7A50, c.V0, src); }
src = c.S1;
c.V1 = c.S1 << 2;
if (CpuTracking) { Sll(3, 17, 2, c.V1, src); }
lhs = c.V1; rhs = c.V0;
c.V1 = lhs + rhs;
if (CpuTracking) { Add(3, 3, 2, c.V1, lhs, rhs); }
c.S0 = (uint)((sbyte)e.ReadU8((uint)((int)c.V1 + 0)));
if (CpuTracking) { Invalidate(16); }
c.S4 = (uint)((sbyte)e.ReadU8((uint)((int)c.V1 + 1)));
if (CpuTracking) { Invalidate(20); }
c.V0 = e.ReadU8((uint)((int)c.S6 + 0x0006u));
if (CpuTracking) { Invalidate(2); }
c.S2 = e.ReadU8((uint)((int)c.V1 + 2));
if (CpuTracking) { Invalidate(18); }
// The signed adjustment is added when S6+6 is 0 and subtracted otherwise. For example, an entry x
// offset of 4 with an adjustment of -2 gives 2 or 6.
if (c.V0 == 0u) {
lhs = c.SP; rhs = c.S1;
c.V0 = lhs + rhs;
if (CpuTracking) { Add(2, 29, 17, c.V0, lhs, rhs); }
} else {
lhs = c.SP; rhs = c.S1;
c.V0 = lhs + rhs;
if (CpuTracking) { Add(2, 29, 17, c.V0, lhs, rhs); }
c.V0 = (uint)(sbyte)e.ReadU8(c.V0 + 0x0050u);
if (CpuTracking) { Invalidate(2); }
lhs = c.S0; rhs = c.V0;
c.S0 = lhs - rhs;
if (CpuTracking) { Sub(16, 16, 2, c.S0, lhs, rhs); }
goto ____BOUNDARY5;
}
c.V0 = (uint)(sbyte)e.ReadU8(c.V0 + 0x0050u);
if (CpuTracking) { Invalidate(2); }
lhs = c.S0; rhs = c.V0;
c.S0 = lhs + rhs;
if (CpuTracking) { Add(16, 16, 2, c.S0, lhs, rhs); }
goto ____BOUNDARY5;
}
c.V0 = 0x80110000u;
if (CpuTracking) { Lui(2, c.V0); }
src = c.V0;
c.V0 = c.V0 + 0x7A60u;
if (CpuTracking) { Addi(2, 2, (short)0x7A60, c.V0, src); }
src = c.S1;
c.V1 = c.S1 << 2;
if (CpuTracking) { Sll(3, 17, 2, c.V1, src); }
lhs = c.V1; rhs = c.V0;
c.V1 = lhs + rhs;
if (CpuTracking) { Add(3, 3, 2, c.V1, lhs, rhs); }
c.S0 = (uint)((sbyte)e.ReadU8((uint)((int)c.V1 + 0)));
if (CpuTracking) { Invalidate(16); }
c.S4 = (uint)((sbyte)e.ReadU8((uint)((int)c.V1 + 1)));
if (CpuTracking) { Invalidate(20); }
c.V0 = e.ReadU8((uint)((int)c.S6 + 0x0006u));
if (CpuTracking) { Invalidate(2); }
c.S2 = e.ReadU8((uint)((int)c.V1 + 2));
if (CpuTracking) { Invalidate(18); }
if (c.V0 == 0u) {
lhs = c.SP; rhs = c.S1;
c.V0 = lhs + rhs;
if (CpuTracking) { Add(2, 29, 17, c.V0, lhs, rhs); }
} else {
lhs = c.SP; rhs = c.S1;
c.V0 = lhs + rhs;
if (CpuTracking) { Add(2, 29, 17, c.V0, lhs, rhs); }
c.V0 = (uint)(sbyte)e.ReadU8(c.V0 + 0x0058u);
if (CpuTracking) { Invalidate(2); }
lhs = c.S0; rhs = c.V0;
c.S0 = lhs - rhs;
if (CpuTracking) { Sub(16, 16, 2, c.S0, lhs, rhs); }
goto ____BOUNDARY5;
}
c.V0 = (uint)(sbyte)e.ReadU8(c.V0 + 0x0058u);
if (CpuTracking) { Invalidate(2); }
lhs = c.S0; rhs = c.V0;
c.S0 = lhs + rhs;
if (CpuTracking) { Add(16, 16, 2, c.S0, lhs, rhs); }
____BOUNDARY5:;
// Shared draw for the second sprite: record S2 gives bytes 0 and 1 and the size, the position is
// base plus offsets, and the priority is 0xE. S1 is then cleared for the grid loop.
src = c.S2;
c.V0 = c.S2 << 2;
if (CpuTracking) { Sll(2, 18, 2, c.V0, src); }
src = c.SP;
c.A2 = c.SP + 0x0088u;
if (CpuTracking) { Addi(6, 29, (short)0x0088, c.A2, src); }
lhs = c.A2; rhs = c.V0;
c.A2 = lhs + rhs;
if (CpuTracking) { Add(6, 6, 2, c.A2, lhs, rhs); }
c.V0 = e.ReadU8((uint)((int)c.A2 + 0));
if (CpuTracking) { Invalidate(2); }
c.V1 = e.ReadU16((uint)((int)c.SP + 0x0174u));
if (CpuTracking) { Lh(3, c.SP + 0x0174u, c.V1); }
src = c.SP;
c.A0 = c.SP + 0x0010u;
if (CpuTracking) { Addi(4, 29, (short)0x0010, c.A0, src); }
e.WriteU8((uint)((int)c.SP + 0x001Eu), (byte)c.V0);
if (CpuTracking) { InvalidateMem(c.SP + 0x001Eu, c.V0); }
c.A1 = e.ReadU8((uint)((int)c.A2 + 1));
if (CpuTracking) { Invalidate(5); }
c.V0 = e.ReadU16((uint)((int)c.SP + 0x0170u));
if (CpuTracking) { Lh(2, c.SP + 0x0170u, c.V0); }
lhs = c.V1; rhs = c.S4;
c.V1 = lhs + rhs;
if (CpuTracking) { Add(3, 3, 20, c.V1, lhs, rhs); }
e.WriteU16((uint)((int)c.SP + 0x0016u), (ushort)c.V1);
if (CpuTracking) { Sh(3, c.SP + 0x0016u, c.V1); }
lhs = c.V0; rhs = c.S0;
c.V0 = lhs + rhs;
if (CpuTracking) { Add(2, 2, 16, c.V0, lhs, rhs); }
e.WriteU16((uint)((int)c.SP + 0x0014u), (ushort)c.V0);
if (CpuTracking) { Sh(2, c.SP + 0x0014u, c.V0); }
e.WriteU8((uint)((int)c.SP + 0x001Fu), (byte)c.A1);
if (CpuTracking) { InvalidateMem(c.SP + 0x001Fu, c.A1); }
c.V0 = e.ReadU8((uint)((int)c.A2 + 2));
if (CpuTracking) { Invalidate(2); }
c.A1 = c.FP;
if (CpuTracking) { Move(5, 30, c.A1); }
e.WriteU16((uint)((int)c.SP + 0x0018u), (ushort)c.V0);
if (CpuTracking) { Sh(2, c.SP + 0x0018u, c.V0); }
c.V0 = e.ReadU8((uint)((int)c.A2 + 3));
if (CpuTracking) { Invalidate(2); }
c.A2 = 0x0000000Eu;
if (CpuTracking) { Const(6, c.A2); }
e.WriteU16((uint)((int)c.SP + 0x001Au), (ushort)c.V0);
if (CpuTracking) { Sh(2, c.SP + 0x001Au, c.V0); }
c.RA = 0x8010C668u;
if (CpuTracking) { Const(31, c.RA); }
CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
c.S1 = 0u;
if (CpuTracking) { Move(17, 0, c.S1); }
}
c.S7 = 0x00000020u;
if (CpuTracking) { Const(23, c.S7); }
____BOUNDARY6:;
c.S4 = c.S1;
if (CpuTracking) { Move(20, 17, c.S4); }
____BOUNDARY7:;
// These two header bytes of the block at SP+0x38 are written once. The loop below only rewrites
// bytes 0x3C to 0x3E and the coordinates at 0x40 to 0x4E.
c.V0 = 5u;
if (CpuTracking) { Const(2, c.V0); }
e.WriteU8((uint)((int)c.SP + 0x003Bu), (byte)c.V0);
if (CpuTracking) { InvalidateMem(c.SP + 0x003Bu, c.V0); }
c.V0 = 0x00000028u;
if (CpuTracking) { Const(2, c.V0); }
e.WriteU8((uint)((int)c.SP + 0x003Fu), (byte)c.V0);
if (CpuTracking) { InvalidateMem(c.SP + 0x003Fu, c.V0); }
// The outer loop runs over rows S1 = 0..13, and S4 is the row's byte offset into the coordinate
// array, growing by 0x110 per row.
while (true) {
Poll(c, m);
c.V0 = 0x80120000u;
if (CpuTracking) { Lui(2, c.V0); }
// The starting index into the 32-byte ring at SP+0x68 is 0 when the signed halfword at 0x8011FDF0
// is 0, and 32 minus that value otherwise. For example, 5 starts at 27.
uint address1 = c.V0 - 0x0210u;
c.V0 = (uint)(short)(e.ReadU16(address1));
if (CpuTracking) { Lh(2, address1, c.V0); }
if (c.V0 == 0u) {
c.S0 = 0u;
if (CpuTracking) { Move(16, 0, c.S0); }
} else {
c.S0 = 0u;
if (CpuTracking) { Move(16, 0, c.S0); }
lhs = c.S7; rhs = c.V0;
c.S0 = lhs - rhs;
if (CpuTracking) { Sub(16, 23, 2, c.S0, lhs, rhs); }
}
c.S2 = 0u;
if (CpuTracking) { Move(18, 0, c.S2); }
c.S5 = c.S4;
if (CpuTracking) { Move(21, 20, c.S5); }
src = c.S2;
c.V0 = c.S2 << 3;
if (CpuTracking) { Sll(2, 18, 3, c.V0, src); }
// The inner loop runs over columns S2 = 0..31. Each point is a pair of words at 0x8011FE10 + S4 +
// S2*8. For example, row 1, column 3 reads 0x8011FF38 and 0x8011FF3C.
while (true) {
Poll(c, m);
lhs = c.V0; rhs = c.S5;
c.V0 = lhs + rhs;
if (CpuTracking) { Add(2, 2, 21, c.V0, lhs, rhs); }
c.T2 = 0x80120000u;
if (CpuTracking) { Lui(10, c.T2); }
src = c.T2;
c.T2 = c.T2 - 0x0200u;
if (CpuTracking) { Addi(10, 10, (short)(-0x0200), c.T2, src); }
lhs = c.V0; rhs = c.T2;
c.V0 = lhs + rhs;
if (CpuTracking) { Add(2, 2, 10, c.V0, lhs, rhs); }
c.V1 = e.ReadU32((uint)((int)c.V0 + 0x0010u));
if (CpuTracking) { Lw(3, c.V0 + 0x0010u, c.V1); }
uint address2 = (uint)((int)c.V0 + 0x0014u);
c.V0 = e.ReadU32(address2);
if (CpuTracking) { Lw(2, address2, c.V0); }
e.WriteU32((uint)((int)c.SP + 0x0174u), c.V0);
if (CpuTracking) { Sw(2, c.SP + 0x0174u, c.V0); }
lhs = c.SP; rhs = c.S0;
c.V0 = lhs + rhs;
if (CpuTracking) { Add(2, 29, 16, c.V0, lhs, rhs); }
e.WriteU32((uint)((int)c.SP + 0x0170u), c.V1);
if (CpuTracking) { Sw(3, c.SP + 0x0170u, c.V1); }
// The ring byte minus the row number goes to SP+0x3C, wrapping in the byte store. For example,
// 0x30 on row 5 gives 0x2B. Bytes 0x3D and 0x3E are cleared on every pass.
c.A0 = e.ReadU8((uint)((int)c.V0 + 0x68));
if (CpuTracking) { Invalidate(4); }
c.V0 = e.ReadU16((uint)((int)c.SP + 0x0170u));
if (CpuTracking) { Lh(2, c.SP + 0x0170u, c.V0); }
c.V1 = e.ReadU16((uint)((int)c.SP + 0x0174u));
if (CpuTracking) { Lh(3, c.SP + 0x0174u, c.V1); }
c.S3 = c.A0 - c.S1;
if (CpuTracking) { Sub(19, 4, 17, c.S3, c.A0, c.S1); }
src = c.V0;
c.A0 = c.V0 + 0x0002u;
if (CpuTracking) { Addi(4, 2, (short)0x0002, c.A0, src); }
// The four coordinate pairs at 0x40, 0x44, 0x48 and 0x4C are (x, y), (x+2, y), (x, y+2) and (x+2,
// y+2), forming a square 2 units wide at the point.
e.WriteU16((uint)((int)c.SP + 0x0040u), (ushort)c.V0);
if (CpuTracking) { Sh(2, c.SP + 0x0040u, c.V0); }
e.WriteU16((uint)((int)c.SP + 0x0048u), (ushort)c.V0);
if (CpuTracking) { Sh(2, c.SP + 0x0048u, c.V0); }
c.V0 = 0x80120000u;
if (CpuTracking) { Lui(2, c.V0); }
uint address3 = c.V0 + 0x0CE0u;
c.V0 = (uint)(short)(e.ReadU16(address3));
if (CpuTracking) { Lh(2, address3, c.V0); }
e.WriteU8((uint)((int)c.SP + 0x003Du), (byte)0);
if (CpuTracking) { InvalidateMem(c.SP + 0x003Du, 0u); }
e.WriteU8((uint)((int)c.SP + 0x003Eu), (byte)0);
if (CpuTracking) { InvalidateMem(c.SP + 0x003Eu, 0u); }
e.WriteU16(c.SP + 0x0042u, (ushort)c.V1);
if (CpuTracking) { Sh(3, c.SP + 0x0042u, c.V1); }
e.WriteU16(c.SP + 0x0046u, (ushort)c.V1);
if (CpuTracking) { Sh(3, c.SP + 0x0046u, c.V1); }
src = c.V1;
c.V1 = c.V1 + 0x0002u;
if (CpuTracking) { Addi(3, 3, (short)0x0002, c.V1, src); }
e.WriteU8((uint)((int)c.SP + 0x003Cu), (byte)c.S3);
if (CpuTracking) { InvalidateMem(c.SP + 0x003Cu, c.S3); }
e.WriteU16((uint)((int)c.SP + 0x0044u), (ushort)c.A0);
if (CpuTracking) { Sh(4, c.SP + 0x0044u, c.A0); }
e.WriteU16((uint)((int)c.SP + 74), (ushort)c.V1);
if (CpuTracking) { Sh(3, c.SP + 74, c.V1); }
e.WriteU16((uint)((int)c.SP + 0x004Cu), (ushort)c.A0);
if (CpuTracking) { Sh(4, c.SP + 0x004Cu, c.A0); }
src = c.V0;
// The priority is 0x11 when the signed halfword at 0x80120CE0 is below 2, and 0xE otherwise. It is
// passed to GsSortPoly with SP+0x38 and FP.
c.V0 = (int)c.V0 < 0x00000002 ? 1u : 0u;
if (CpuTracking) { Slti(2, 2, (short)0x0002u, c.V0, src); }
if (c.V0 != 0u) {
e.WriteU16((uint)((int)c.SP + 0x004Eu), (ushort)c.V1);
if (CpuTracking) { Sh(3, c.SP + 0x004Eu, c.V1); }
} else {
e.WriteU16((uint)((int)c.SP + 0x004Eu), (ushort)c.V1);
if (CpuTracking) { Sh(3, c.SP + 0x004Eu, c.V1); }
src = c.SP;
c.A0 = c.SP + 0x0038u;
if (CpuTracking) { Addi(4, 29, (short)0x0038, c.A0, src); }
c.A1 = c.FP;
if (CpuTracking) { Move(5, 30, c.A1); }
c.A2 = 0x0000000Eu;
if (CpuTracking) { Const(6, c.A2); }
goto ____BOUNDARY8;
}
src = c.SP;
c.A0 = c.SP + 0x0038u;
if (CpuTracking) { Addi(4, 29, (short)0x0038, c.A0, src); }
c.A1 = c.FP;
if (CpuTracking) { Move(5, 30, c.A1); }
c.A2 = 0x00000011u;
if (CpuTracking) { Const(6, c.A2); }
____BOUNDARY8:;
src = c.S0;
c.S0 = c.S0 + 0x0001u;
if (CpuTracking) { Addi(16, 16, (short)0x0001, c.S0, src); }
c.RA = 0x8010C748u;
if (CpuTracking) { Const(31, c.RA); }
CastlevaniaChronicles_main.GsSortPoly(c, m);
// S0 is advanced before the call and reset to 0 when it reaches 32, so the ring indices cycle. For
// example, a start of 27 runs 27..31, then 0, 1 and on.
if (c.S0 == c.S7) {
c.S0 = 0u;
if (CpuTracking) { Move(16, 0, c.S0); }
}
src = c.S2;
c.S2 = c.S2 + 0x0001u;
if (CpuTracking) { Addi(18, 18, (short)0x0001, c.S2, src); }
src = c.S2;
c.V0 = (int)c.S2 < 0x00000020 ? 1u : 0u;
if (CpuTracking) { Slti(2, 18, (short)0x0020u, c.V0, src); }
if (c.V0 == 0u) { break; }
src = c.S2;
c.V0 = c.S2 << 3;
if (CpuTracking) { Sll(2, 18, 3, c.V0, src); }
}
src = c.S2;
c.V0 = c.S2 << 3;
if (CpuTracking) { Sll(2, 18, 3, c.V0, src); }
src = c.S1;
c.S1 = c.S1 + 0x0001u;
if (CpuTracking) { Addi(17, 17, (short)0x0001, c.S1, src); }
src = c.S1;
// After 32 columns, the row advances. After 14 rows, 448 quads have been sorted. S4 gets one more
// 0x110 after the loop, which nothing reads.
c.V0 = (int)c.S1 < 0x0000000E ? 1u : 0u;
if (CpuTracking) { Slti(2, 17, (short)0x000Eu, c.V0, src); }
if (c.V0 == 0u) { break; }
src = c.S4;
c.S4 = c.S4 + 0x00000110u;
if (CpuTracking) { Addi(20, 20, (short)0x0110, c.S4, src); }
}
src = c.S4;
c.S4 = c.S4 + 0x00000110u;
if (CpuTracking) { Addi(20, 20, (short)0x0110, c.S4, src); }
// Bit 0x1000 of S6+0x90 adds a marker. The marker sprites use tpage halfword 0x1C and an attribute
// of plain 0x40, with no bit taken from S6+6.
c.V0 = e.ReadU32((uint)((int)c.S6 + 0x0090u));
if (CpuTracking) { Lw(2, c.S6 + 0x0090u, c.V0); }
src = c.V0;
c.V0 = c.V0 & 4096u;
if (CpuTracking) { Andi(2, 2, (ushort)4096u, c.V0, src); }
if (c.V0 != 0u) {
c.V0 = 0x0000001Cu;
if (CpuTracking) { Const(2, c.V0); }
e.WriteU16((uint)((int)c.SP + 28), (ushort)c.V0);
if (CpuTracking) { Sh(2, c.SP + 28, c.V0); }
c.V0 = 0x00000040u;
if (CpuTracking) { Const(2, c.V0); }
e.WriteU32((uint)((int)c.SP + 0x0010u), c.V0);
if (CpuTracking) { Sw(2, c.SP + 0x0010u, c.V0); }
c.V0 = 0x80120000u;
if (CpuTracking) { Lui(2, c.V0); }
// The signed halfword at 0x8011FDF6 equal to 8 selects a single flagged sprite from the table at
// 0x801179EC, indexed by the halfword at 0x8011FDEA, with SP+0x22 = 0x1E9.
c.V1 = (uint)(short)(e.ReadU16(c.V0 - 0x020Au));
if (CpuTracking) { Lh(3, c.V0 - 0x020Au, c.V1); }
c.V0 = 0x00000008u;
if (CpuTracking) { Const(2, c.V0); }
if (c.V1 != c.V0) {
c.T1 = 0x00000020u;
if (CpuTracking) { Const(9, c.T1); }
} else {
c.T1 = 0x00000020u;
if (CpuTracking) { Const(9, c.T1); }
c.V0 = 0x80120000u;
if (CpuTracking) { Lui(2, c.V0); }
c.S1 = (uint)(short)(e.ReadU16(c.V0 - 0x0216u));
if (CpuTracking) { Lh(17, c.V0 - 0x0216u, c.S1); }
c.V0 = 0x00000020u;
if (CpuTracking) { Const(2, c.V0); }
e.WriteU16((uint)((int)c.SP + 0x0020u), (ushort)c.V0);
if (CpuTracking) { Sh(2, c.SP + 0x0020u, c.V0); }
c.V0 = 0x01E9u;
if (CpuTracking) { Const(2, c.V0); }
c.V1 = 0x80110000u;
if (CpuTracking) { Lui(3, c.V1); }
src = c.V1;
c.V1 = c.V1 + 0x79ECu;
if (CpuTracking) { Addi(3, 3, (short)0x79EC, c.V1, src); }
e.WriteU16((uint)((int)c.SP + 0x0022u), (ushort)c.V0);
if (CpuTracking) { Sh(2, c.SP + 0x0022u, c.V0); }
src = c.S1;
c.V0 = c.S1 << 2;
if (CpuTracking) { Sll(2, 17, 2, c.V0, src); }
lhs = c.V0; rhs = c.V1;
c.V0 = lhs + rhs;
if (CpuTracking) { Add(2, 2, 3, c.V0, lhs, rhs); }
c.S0 = (uint)((sbyte)e.ReadU8((uint)((int)c.V0 + 0)));
if (CpuTracking) { Invalidate(16); }
c.S4 = (uint)((sbyte)e.ReadU8((uint)((int)c.V0 + 1)));
if (CpuTracking) { Invalidate(20); }
c.S3 = e.ReadU8((uint)((int)c.V0 + 3));
if (CpuTracking) { Invalidate(19); }
c.S2 = e.ReadU8((uint)((int)c.V0 + 2));
if (CpuTracking) { Invalidate(18); }
src = c.S3;
c.V0 = c.S3 & 1u;
if (CpuTracking) { Andi(2, 19, (ushort)1u, c.V0, src); }
// Flag bit 0 stores 0x800040 directly instead of toggling, which gives the same result because the
// attribute here starts as 0x40. Flag bit 1 then ORs in 0x400000.
if (c.V0 == 0u) {
c.V0 = 0x00800000u;
if (CpuTracking) { Lui(2, c.V0); }
} else {
c.V0 = 0x00800000u;
if (CpuTracking) { Lui(2, c.V0); }
src = c.V0;
c.V0 = c.V0 | 0x00000040u;
if (CpuTracking) { Ori(2, 2, (ushort)0x00000040u, c.V0, src); }
e.WriteU32((uint)((int)c.SP + 0x0010u), c.V0);
if (CpuTracking) { Sw(2, c.SP + 0x0010u, c.V0); }
}
src = c.S3;
c.V0 = c.S3 & 2u;
if (CpuTracking) { Andi(2, 19, (ushort)2u, c.V0, src); }
if (c.V0 == 0u) {
c.V1 = 0x00400000u;
if (CpuTracking) { Lui(3, c.V1); }
} else {
c.V1 = 0x00400000u;
if (CpuTracking) { Lui(3, c.V1); }
c.V0 = e.ReadU32((uint)((int)c.SP + 0x0010u));
if (CpuTracking) { Lw(2, c.SP + 0x0010u, c.V0); }
lhs = c.V0; rhs = c.V1;
c.V0 = lhs | rhs;
if (CpuTracking) { Bitwise(2, 2, 3, c.V0, lhs, rhs); }
e.WriteU32((uint)((int)c.SP + 0x0010u), c.V0);
if (CpuTracking) { Sw(2, c.SP + 0x0010u, c.V0); }
}
src = c.SP;
c.A0 = c.SP + 0x0010u;
if (CpuTracking) { Addi(4, 29, (short)0x0010, c.A0, src); }
c.A1 = c.FP;
if (CpuTracking) { Move(5, 30, c.A1); }
src = c.S2;
c.V1 = c.S2 << 2;
if (CpuTracking) { Sll(3, 18, 2, c.V1, src); }
src = c.SP;
c.V0 = c.SP + 0x0088u;
if (CpuTracking) { Addi(2, 29, (short)0x0088, c.V0, src); }
lhs = c.V0; rhs = c.V1;
c.V0 = lhs + rhs;
if (CpuTracking) { Add(2, 2, 3, c.V0, lhs, rhs); }
c.A2 = 0x0000000Fu;
if (CpuTracking) { Const(6, c.A2); }
c.V1 = e.ReadU8((uint)((int)c.V0 + 0));
if (CpuTracking) { Invalidate(3); }
c.A3 = 0x80120000u;
if (CpuTracking) { Lui(7, c.A3); }
e.WriteU8((uint)((int)c.SP + 0x001Eu), (byte)c.V1);
if (CpuTracking) { InvalidateMem(c.SP + 0x001Eu, c.V1); }
c.V1 = 0x80120000u;
if (CpuTracking) { Lui(3, c.V1); }
c.T0 = e.ReadU8((uint)((int)c.V0 + 1));
if (CpuTracking) { Invalidate(8); }
// The marker is placed at the halfwords at 0x80120CF0 and 0x80120CF2 plus the entry offsets. It is
// 16 by 16 with no minus-8 shift and priority 0xF.
c.V0 = e.ReadU16(c.V1 + 0x0CF0u);
if (CpuTracking) { Lh(2, c.V1 + 0x0CF0u, c.V0); }
c.V1 = e.ReadU16(c.A3 + 0x0CF2u);
if (CpuTracking) { Lh(3, c.A3 + 0x0CF2u, c.V1); }
lhs = c.V0; rhs = c.S0;
c.V0 = lhs + rhs;
if (CpuTracking) { Add(2, 2, 16, c.V0, lhs, rhs); }
lhs = c.V1; rhs = c.S4;
c.V1 = lhs + rhs;
if (CpuTracking) { Add(3, 3, 20, c.V1, lhs, rhs); }
e.WriteU16((uint)((int)c.SP + 0x0014u), (ushort)c.V0);
if (CpuTracking) { Sh(2, c.SP + 0x0014u, c.V0); }
c.V0 = 0x00000010u;
if (CpuTracking) { Const(2, c.V0); }
e.WriteU16((uint)((int)c.SP + 0x0016u), (ushort)c.V1);
if (CpuTracking) { Sh(3, c.SP + 0x0016u, c.V1); }
e.WriteU16((uint)((int)c.SP + 0x0018u), (ushort)c.V0);
if (CpuTracking) { Sh(2, c.SP + 0x0018u, c.V0); }
e.WriteU16((uint)((int)c.SP + 0x001Au), (ushort)c.V0);
if (CpuTracking) { Sh(2, c.SP + 0x001Au, c.V0); }
e.WriteU8((uint)((int)c.SP + 0x001Fu), (byte)c.T0);
if (CpuTracking) { InvalidateMem(c.SP + 0x001Fu, c.T0); }
c.RA = 0x8010C86Cu;
if (CpuTracking) { Const(31, c.RA); }
CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
goto ____BOUNDARY9;
}
// For the other values: T1 = 32 was set on both arms above. SP+0x22 becomes 0x1E7. The halfword at
// 0x8011FDEA then picks the four-sprite form, or a single 32 by 32 sprite when it equals 4.
c.V0 = 0x01E7u;
if (CpuTracking) { Const(2, c.V0); }
e.WriteU16((uint)((int)c.SP + 0x0022u), (ushort)c.V0);
if (CpuTracking) { Sh(2, c.SP + 0x0022u, c.V0); }
c.V0 = 0x80120000u;
if (CpuTracking) { Lui(2, c.V0); }
c.V1 = (uint)(short)(e.ReadU16(c.V0 - 0x0216u));
if (CpuTracking) { Lh(3, c.V0 - 0x0216u, c.V1); }
c.V0 = 0x00000004u;
if (CpuTracking) { Const(2, c.V0); }
if (c.V1 == c.V0) {
e.WriteU16((uint)((int)c.SP + 0x0020u), (ushort)c.T1);
if (CpuTracking) { Sh(9, c.SP + 0x0020u, c.T1); }
} else {
e.WriteU16((uint)((int)c.SP + 0x0020u), (ushort)c.T1);
if (CpuTracking) { Sh(9, c.SP + 0x0020u, c.T1); }
src = c.V1;
// The record index is that halfword plus 0x29. For example, 2 gives record 43 at SP+0x134. Bytes 0
// and 1 of the record are stored once and reused by all four sprites, and SP+0x22 becomes 0x1E8.
c.S2 = c.V1 + 0x0029u;
if (CpuTracking) { Addi(18, 3, (short)0x0029, c.S2, src); }
src = c.SP;
c.A0 = c.SP + 0x0010u;
if (CpuTracking) { Addi(4, 29, (short)0x0010, c.A0, src); }
c.A1 = c.FP;
if (CpuTracking) { Move(5, 30, c.A1); }
c.V0 = 0x000001E8u;
if (CpuTracking) { Const(2, c.V0); }
src = c.S2;
c.V1 = c.S2 << 2;
if (CpuTracking) { Sll(3, 18, 2, c.V1, src); }
e.WriteU16((uint)((int)c.SP + 0x0022u), (ushort)c.V0);
if (CpuTracking) { Sh(2, c.SP + 0x0022u, c.V0); }
src = c.SP;
c.V0 = c.SP + 0x0088u;
if (CpuTracking) { Addi(2, 29, (short)0x0088, c.V0, src); }
lhs = c.V0; rhs = c.V1;
c.V0 = lhs + rhs;
if (CpuTracking) { Add(2, 2, 3, c.V0, lhs, rhs); }
c.A2 = 0x0000000Fu;
if (CpuTracking) { Const(6, c.A2); }
c.S1 = 0x80120000u;
if (CpuTracking) { Lui(17, c.S1); }
c.V1 = e.ReadU8((uint)((int)c.V0 + 0));
if (CpuTracking) { Invalidate(3); }
c.S2 = 0x80120000u;
if (CpuTracking) { Lui(18, c.S2); }
e.WriteU8((uint)((int)c.SP + 0x001Eu), (byte)c.V1);
if (CpuTracking) { InvalidateMem(c.SP + 0x001Eu, c.V1); }
c.A3 = e.ReadU8((uint)((int)c.V0 + 1));
if (CpuTracking) { Invalidate(7); }
c.V0 = e.ReadU16(c.S1 + 0x0CF0u);
if (CpuTracking) { Lh(2, c.S1 + 0x0CF0u, c.V0); }
c.V1 = e.ReadU16(c.S2 + 0x0CF2u);
if (CpuTracking) { Lh(3, c.S2 + 0x0CF2u, c.V1); }
c.S0 = 0x00000010u;
if (CpuTracking) { Const(16, c.S0); }
e.WriteU16((uint)((int)c.SP + 0x0018u), (ushort)c.S0);
if (CpuTracking) { Sh(16, c.SP + 0x0018u, c.S0); }
e.WriteU16((uint)((int)c.SP + 0x001Au), (ushort)c.S0);
if (CpuTracking) { Sh(16, c.SP + 0x001Au, c.S0); }
src = c.V0;
c.V0 = c.V0 - 0x00000010u;
if (CpuTracking) { Addi(2, 2, (short)(-0x10), c.V0, src); }
src = c.V1;
c.V1 = c.V1 - 0x00000010u;
if (CpuTracking) { Addi(3, 3, (short)(-0x10), c.V1, src); }
// Four 16 by 16 sprites with priority 0xF surround the point (X, Y) from 0x80120CF0/0x80120CF2.
// The first is at (X-16, Y-16) with attribute 0x40.
e.WriteU16((uint)((int)c.SP + 0x0014u), (ushort)c.V0);
if (CpuTracking) { Sh(2, c.SP + 0x0014u, c.V0); }
e.WriteU16((uint)((int)c.SP + 0x0016u), (ushort)c.V1);
if (CpuTracking) { Sh(3, c.SP + 0x0016u, c.V1); }
e.WriteU8((uint)((int)c.SP + 0x001Fu), (byte)c.A3);
if (CpuTracking) { InvalidateMem(c.SP + 0x001Fu, c.A3); }
c.RA = 0x8010C8F4u;
if (CpuTracking) { Const(31, c.RA); }
CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
src = c.SP;
c.A0 = c.SP + 0x0010u;
if (CpuTracking) { Addi(4, 29, (short)0x0010, c.A0, src); }
c.A1 = c.FP;
if (CpuTracking) { Move(5, 30, c.A1); }
c.A2 = 0x0000000Fu;
if (CpuTracking) { Const(6, c.A2); }
c.V0 = e.ReadU32((uint)((int)c.SP + 0x0010u));
if (CpuTracking) { Lw(2, c.SP + 0x0010u, c.V0); }
c.A3 = e.ReadU16(c.S1 + 0x0CF0u);
if (CpuTracking) { Lh(7, c.S1 + 0x0CF0u, c.A3); }
c.V1 = e.ReadU16(c.S2 + 0x0CF2u);
if (CpuTracking) { Lh(3, c.S2 + 0x0CF2u, c.V1); }
c.S3 = 0x00800000u;
if (CpuTracking) { Lui(19, c.S3); }
e.WriteU16((uint)((int)c.SP + 0x0018u), (ushort)c.S0);
if (CpuTracking) { Sh(16, c.SP + 0x0018u, c.S0); }
e.WriteU16((uint)((int)c.SP + 0x001Au), (ushort)c.S0);
if (CpuTracking) { Sh(16, c.SP + 0x001Au, c.S0); }
// The second is at (X, Y-16) with 0x800000 ORed in, giving 0x800040.
lhs = c.V0; rhs = c.S3;
c.V0 = lhs | rhs;
if (CpuTracking) { Bitwise(2, 2, 19, c.V0, lhs, rhs); }
src = c.V1;
c.V1 = c.V1 - 0x00000010u;
if (CpuTracking) { Addi(3, 3, (short)(-0x10), c.V1, src); }
e.WriteU32((uint)((int)c.SP + 0x0010u), c.V0);
if (CpuTracking) { Sw(2, c.SP + 0x0010u, c.V0); }
e.WriteU16((uint)((int)c.SP + 0x0014u), (ushort)c.A3);
if (CpuTracking) { Sh(7, c.SP + 0x0014u, c.A3); }
e.WriteU16((uint)((int)c.SP + 0x0016u), (ushort)c.V1);
if (CpuTracking) { Sh(3, c.SP + 0x0016u, c.V1); }
c.RA = 0x8010C930u;
if (CpuTracking) { Const(31, c.RA); }
CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
src = c.SP;
c.A0 = c.SP + 0x0010u;
if (CpuTracking) { Addi(4, 29, (short)0x0010, c.A0, src); }
c.A1 = c.FP;
if (CpuTracking) { Move(5, 30, c.A1); }
c.A2 = 0x0000000Fu;
if (CpuTracking) { Const(6, c.A2); }
c.V0 = e.ReadU32((uint)((int)c.SP + 0x0010u));
if (CpuTracking) { Lw(2, c.SP + 0x0010u, c.V0); }
c.A3 = e.ReadU16(c.S1 + 0x0CF0u);
if (CpuTracking) { Lh(7, c.S1 + 0x0CF0u, c.A3); }
c.T0 = e.ReadU16(c.S2 + 0x0CF2u);
if (CpuTracking) { Lh(8, c.S2 + 0x0CF2u, c.T0); }
c.V1 = 0x00400000u;
if (CpuTracking) { Lui(3, c.V1); }
e.WriteU16((uint)((int)c.SP + 0x0018u), (ushort)c.S0);
if (CpuTracking) { Sh(16, c.SP + 0x0018u, c.S0); }
e.WriteU16((uint)((int)c.SP + 0x001Au), (ushort)c.S0);
if (CpuTracking) { Sh(16, c.SP + 0x001Au, c.S0); }
// The third is at (X, Y) with 0x400000 also set, giving 0xC00040.
lhs = c.V0; rhs = c.V1;
c.V0 = lhs | rhs;
if (CpuTracking) { Bitwise(2, 2, 3, c.V0, lhs, rhs); }
e.WriteU32((uint)((int)c.SP + 0x0010u), c.V0);
if (CpuTracking) { Sw(2, c.SP + 0x0010u, c.V0); }
e.WriteU16((uint)((int)c.SP + 0x0014u), (ushort)c.A3);
if (CpuTracking) { Sh(7, c.SP + 0x0014u, c.A3); }
e.WriteU16((uint)((int)c.SP + 0x0016u), (ushort)c.T0);
if (CpuTracking) { Sh(8, c.SP + 0x0016u, c.T0); }
c.RA = 0x8010C968u;
if (CpuTracking) { Const(31, c.RA); }
CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
src = c.SP;
c.A0 = c.SP + 0x0010u;
if (CpuTracking) { Addi(4, 29, (short)0x0010, c.A0, src); }
c.A1 = c.FP;
if (CpuTracking) { Move(5, 30, c.A1); }
c.V0 = e.ReadU32((uint)((int)c.SP + 0x0010u));
if (CpuTracking) { Lw(2, c.SP + 0x0010u, c.V0); }
c.V1 = e.ReadU16(c.S2 + 0x0CF2u);
if (CpuTracking) { Lh(3, c.S2 + 0x0CF2u, c.V1); }
// The fourth is at (X-16, Y). XOR with 0x800000 clears that bit again, leaving 0x400040.
lhs = c.V0; rhs = c.S3;
c.V0 = lhs ^ rhs;
if (CpuTracking) { Bitwise(2, 2, 19, c.V0, lhs, rhs); }
e.WriteU32((uint)((int)c.SP + 0x0010u), c.V0);
if (CpuTracking) { Sw(2, c.SP + 0x0010u, c.V0); }
c.V0 = e.ReadU16(c.S1 + 0x0CF0u);
if (CpuTracking) { Lh(2, c.S1 + 0x0CF0u, c.V0); }
c.A2 = 0x0000000Fu;
if (CpuTracking) { Const(6, c.A2); }
e.WriteU16((uint)((int)c.SP + 0x0018u), (ushort)c.S0);
if (CpuTracking) { Sh(16, c.SP + 0x0018u, c.S0); }
e.WriteU16((uint)((int)c.SP + 0x001Au), (ushort)c.S0);
if (CpuTracking) { Sh(16, c.SP + 0x001Au, c.S0); }
e.WriteU16((uint)((int)c.SP + 0x0016u), (ushort)c.V1);
if (CpuTracking) { Sh(3, c.SP + 0x0016u, c.V1); }
src = c.V0;
c.V0 = c.V0 - 0x00000010u;
if (CpuTracking) { Addi(2, 2, (short)(-0x10), c.V0, src); }
e.WriteU16((uint)((int)c.SP + 0x0014u), (ushort)c.V0);
if (CpuTracking) { Sh(2, c.SP + 0x0014u, c.V0); }
c.RA = 0x8010C9A0u;
if (CpuTracking) { Const(31, c.RA); }
CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
goto ____BOUNDARY9;
}
src = c.SP;
c.A0 = c.SP + 0x0010u;
if (CpuTracking) { Addi(4, 29, (short)0x0010, c.A0, src); }
c.V0 = 0x80120000u;
if (CpuTracking) { Lui(2, c.V0); }
uint address4 = c.V0 - 0x0212u;
c.V0 = (uint)(short)(e.ReadU16(address4));
if (CpuTracking) { Lh(2, address4, c.V0); }
c.A1 = c.FP;
if (CpuTracking) { Move(5, 30, c.A1); }
src = c.V0;
// The value-4 form uses the record at the halfword at 0x8011FDEE plus 0x2D. For example, 1 gives
// record 46 at SP+0x140.
c.S2 = c.V0 + 0x002Du;
if (CpuTracking) { Addi(18, 2, (short)0x002D, c.S2, src); }
src = c.S2;
c.V1 = c.S2 << 2;
if (CpuTracking) { Sll(3, 18, 2, c.V1, src); }
src = c.SP;
c.V0 = c.SP + 0x0088u;
if (CpuTracking) { Addi(2, 29, (short)0x0088, c.V0, src); }
lhs = c.V0; rhs = c.V1;
c.V0 = lhs + rhs;
if (CpuTracking) { Add(2, 2, 3, c.V0, lhs, rhs); }
c.V1 = e.ReadU8((uint)((int)c.V0 + 0));
if (CpuTracking) { Invalidate(3); }
c.A3 = 0x80120000u;
if (CpuTracking) { Lui(7, c.A3); }
e.WriteU8((uint)((int)c.SP + 0x001Eu), (byte)c.V1);
if (CpuTracking) { InvalidateMem(c.SP + 0x001Eu, c.V1); }
c.V1 = 0x80120000u;
if (CpuTracking) { Lui(3, c.V1); }
c.T0 = e.ReadU8((uint)((int)c.V0 + 1));
if (CpuTracking) { Invalidate(8); }
c.V0 = e.ReadU16(c.V1 + 0x0CF0u);
if (CpuTracking) { Lh(2, c.V1 + 0x0CF0u, c.V0); }
c.V1 = e.ReadU16(c.A3 + 0x0CF2u);
if (CpuTracking) { Lh(3, c.A3 + 0x0CF2u, c.V1); }
c.A2 = 0x0000000Fu;
if (CpuTracking) { Const(6, c.A2); }
// Width and height come from T1 = 32, and the position is (X-16, Y-16), centring the sprite on the
// point. It is sorted with GsSortFastSprite at priority 0xF.
e.WriteU16((uint)((int)c.SP + 0x0018u), (ushort)c.T1);
if (CpuTracking) { Sh(9, c.SP + 0x0018u, c.T1); }
e.WriteU16((uint)((int)c.SP + 0x001Au), (ushort)c.T1);
if (CpuTracking) { Sh(9, c.SP + 0x001Au, c.T1); }
src = c.V0;
c.V0 = c.V0 - 0x00000010u;
if (CpuTracking) { Addi(2, 2, (short)(-0x10), c.V0, src); }
src = c.V1;
c.V1 = c.V1 - 0x00000010u;
if (CpuTracking) { Addi(3, 3, (short)(-0x10), c.V1, src); }
e.WriteU16((uint)((int)c.SP + 0x0014u), (ushort)c.V0);
if (CpuTracking) { Sh(2, c.SP + 0x0014u, c.V0); }
e.WriteU16((uint)((int)c.SP + 0x0016u), (ushort)c.V1);
if (CpuTracking) { Sh(3, c.SP + 0x0016u, c.V1); }
e.WriteU8((uint)((int)c.SP + 0x001Fu), (byte)c.T0);
if (CpuTracking) { InvalidateMem(c.SP + 0x001Fu, c.T0); }
c.RA = 0x8010CA08u;
if (CpuTracking) { Const(31, c.RA); }
CastlevaniaChronicles_main.GsSortFastSprite(c, m);
}
}
// The single exit: reloads RA, FP, S7, S6 and S5 down to S0 from SP+0x178..0x19C and releases the
// 0x1A0-byte frame.
____BOUNDARY9:;
c.RA = e.ReadU32((uint)((int)c.SP + 0x019Cu));
if (CpuTracking) { Lw(31, c.SP + 0x019Cu, c.RA); }
c.FP = e.ReadU32((uint)((int)c.SP + 0x0198u));
if (CpuTracking) { Lw(30, c.SP + 0x0198u, c.FP); }
c.S7 = e.ReadU32((uint)((int)c.SP + 0x0194u));
if (CpuTracking) { Lw(23, c.SP + 0x0194u, c.S7); }
c.S6 = e.ReadU32((uint)((int)c.SP + 0x0190u));
if (CpuTracking) { Lw(22, c.SP + 0x0190u, c.S6); }
c.S5 = e.ReadU32((uint)((int)c.SP + 0x018Cu));
if (CpuTracking) { Lw(21, c.SP + 0x018Cu, c.S5); }
c.S4 = e.ReadU32((uint)((int)c.SP + 0x0188u));
if (CpuTracking) { Lw(20, c.SP + 0x0188u, c.S4); }
c.S3 = e.ReadU32((uint)((int)c.SP + 0x0184u));
if (CpuTracking) { Lw(19, c.SP + 0x0184u, c.S3); }
c.S2 = e.ReadU32((uint)((int)c.SP + 0x0180u));
if (CpuTracking) { Lw(18, c.SP + 0x0180u, c.S2); }
c.S1 = e.ReadU32((uint)((int)c.SP + 0x017Cu));
if (CpuTracking) { Lw(17, c.SP + 0x017Cu, c.S1); }
c.S0 = e.ReadU32((uint)((int)c.SP + 0x0178u));
if (CpuTracking) { Lw(16, c.SP + 0x0178u, c.S0); }
src = c.SP;
c.SP = c.SP + 0x01A0u;
if (CpuTracking) { Addi(29, 29, (short)0x01A0, c.SP, src); }
}}}
