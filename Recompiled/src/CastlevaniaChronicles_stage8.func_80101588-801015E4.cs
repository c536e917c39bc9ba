/*
 * Runs a per-entry update loop over three-byte records and then draws. For each entry it
 * decrements a countdown byte at S3 and reads a 16-bit index from the bytes at S1-1 and S1. It
 * saves the halfword at T2 plus twice that index into the slot 1024 bytes higher, then replaces it
 * with the halfword at the same offset from S4. func_80101588 does this step and passes control on
 * through Dispatcher.Call. func_801015E4 handles a countdown that reached zero, advances S1, S2
 * and S3, and jumps back while S2 is below the limit at SP+608; after the loop it calls LoadImage
 * and GsSortFastSprite, restores saved registers and releases the 656-byte frame. The two methods
 * share all state through CpuContext registers and the stack frame, so S1 to S4, T2 and SP must
 * stay as the previous step left them.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime;
namespace Recompiled { public static partial class CastlevaniaChronicles_stage8 {
/// <summary>
/// One loop step. T2 is set to the table base here and stays live into func_801015E4, which uses it
/// as the destination base without reloading it.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80101588(CpuContext c, IMemory m){
PSMemory e = (PSMemory)m;
c.V0 = e.ReadU8(c.S3);
if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
c.T2 = 2148728832u;
if (Pgxp.CpuTracking) { PgxpCpu.Lui(10, c.T2); }
// The countdown byte at S3 is decremented and stored back as a byte, so 0 wraps to 255.
uint countBefore = c.V0;
c.V0 = c.V0 - 1u;
if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -1, c.V0, countBefore); }
e.WriteU8(c.S3, (byte)c.V0);
if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S3, c.V0); }
// The index is little-endian: S1-1 holds the low byte and S1 the high byte. With 0x12 at S1 and
// 0x34 at S1-1 the index is 0x1234, and doubling gives byte offset 0x2468 into a halfword table.
c.V0 = e.ReadU8(c.S1);
if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
c.V1 = e.ReadU8(c.S1-1);
if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
uint hiByte = c.V0;
c.V0 = c.V0 << 8;
if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 8, c.V0, hiByte); }
uint hiPart = c.V0;
uint loPart = c.V1;
c.V0 = hiPart + loPart;
if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, hiPart, loPart); }
uint index = c.V0;
c.V0 = c.V0 << 1;
if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 1, c.V0, index); }
uint offset = c.V0;
uint tableBase = c.T2;
c.V0 = offset + tableBase;
if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 10, c.V0, offset, tableBase); }
c.V1 = e.ReadU16(c.V0);
if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.V0, c.V1); }
// The current entry is copied 1024 bytes higher before it is overwritten below, so its previous
// value stays available.
e.WriteU16(c.V0 + 1024, (ushort)c.V1);
if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.V0 + 1024, c.V1); }
// The index is read again rather than reused because V0 and V1 were overwritten. V0 keeps the
// doubled offset for the destination address computed after the S4 read.
c.V0 = e.ReadU8(c.S1);
if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
c.V1 = e.ReadU8(c.S1-1);
if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
uint hiByte2 = c.V0;
c.V0 = c.V0 << 8;
if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 8, c.V0, hiByte2); }
uint hiPart2 = c.V0;
uint loPart2 = c.V1;
c.V0 = hiPart2 + loPart2;
if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, hiPart2, loPart2); }
uint index2 = c.V0;
c.V0 = c.V0 << 1;
if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 1, c.V0, index2); }
uint offset2 = c.V0;
uint srcBase = c.S4;
c.V1 = offset2 + srcBase;
if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 2, 20, c.V1, offset2, srcBase); }
uint address1 = c.V1;
c.V1 = e.ReadU16(address1);
if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, address1, c.V1); }
uint dstOffset = c.V0;
uint dstBase = c.T2;
c.V0 = dstOffset + dstBase;
if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 10, c.V0, dstOffset, dstBase); }
e.WriteU16(c.V0, (ushort)c.V1);
if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.V0, c.V1); }
// The decremented countdown is left in V0; func_801015E4 tests it for zero to decide whether the
// entry is reset.
c.V0 = e.ReadU8(c.S3);
if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
Dispatcher.Call(c, m, 2148537828);
}
/// <summary>
/// Continuation of the loop step. It expects V0, T2, S1 to S4 and SP exactly as func_80101588
/// leaves them.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_801015E4_stage8(CpuContext c, IMemory m){
PSMemory e = (PSMemory)m;
if (c.V0 == 0) {
c.V0 = e.ReadU8(c.S1);
if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
c.V1 = e.ReadU8(c.S1-1);
if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
uint hiByte = c.V0;
c.V0 = c.V0 << 8;
if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 8, c.V0, hiByte); }
uint hiPart = c.V0;
uint loPart = c.V1;
c.V0 = hiPart + loPart;
if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, hiPart, loPart); }
uint index = c.V0;
c.V0 = c.V0 << 1;
if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 1, c.V0, index); }
uint offset = c.V0;
uint srcBase = c.S4;
c.V1 = offset + srcBase;
if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 2, 20, c.V1, offset, srcBase); }
// On reset, the halfword 1024 bytes past the S4 entry also replaces the saved copy at T2 plus
// offset plus 1024.
uint address2 = c.V1+1024;
c.V1 = e.ReadU16(address2);
if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, address2, c.V1); }
uint dstOffset = c.V0;
uint dstBase = c.T2;
c.V0 = dstOffset + dstBase;
if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 10, c.V0, dstOffset, dstBase); }
e.WriteU16(c.V0+1024, (ushort)c.V1);
if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.V0+1024, c.V1); }
c.RA = 2148537880;
if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
// The first result becomes the entry's new index, held in S0; the second sets the new countdown.
CastlevaniaChronicles_main.func_80014754(c, m);
c.S0 = c.V0;
if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 2, c.S0); }
c.RA = 2148537888;
if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
CastlevaniaChronicles_main.func_80014754(c, m);
uint randomValue = c.V0;
// Masking to 0..15 and adding 16 keeps the countdown in 16..31; a result of 0x2A gives 10 + 16 =
// 26.
c.V0 = c.V0 & 15;
if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)15, c.V0, randomValue); }
uint masked = c.V0;
c.V0 = c.V0 + 16;
if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 16, c.V0, masked); }
e.WriteU8(c.S3, (byte)c.V0);
if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S3, c.V0); }
// Bits 8-15 of S0 go to S1-1 and bits 0-7 to S1, the bytes the index is read back from on the next
// step.
uint savedS0 = c.S0;
c.V0 = c.S0 >> 8;
if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 16, 8, c.V0, savedS0); }
e.WriteU8(c.S1-1, (byte)c.V0);
if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S1-1, c.V0); }
e.WriteU8(c.S1, (byte)c.S0);
if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S1, c.S0); }
}
// Records are three bytes apart in both the S3 and S1 arrays, and S2 counts processed entries.
uint oldS3 = c.S3;
c.S3 = c.S3 + 3;
if (Pgxp.CpuTracking) { PgxpCpu.Addi(19, 19, 3, c.S3, oldS3); }
c.V0 = e.ReadU8(c.S1);
if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
uint oldS2 = c.S2;
c.S2 = c.S2 + 1;
if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, 1, c.S2, oldS2); }
// The high index byte grows by 2 per step, moving the index on by 512. Because it is stored as a
// byte, 255 plus 2 wraps to 1.
uint oldV0 = c.V0;
c.V0 = c.V0 + 2;
if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 2, c.V0, oldV0); }
e.WriteU8(c.S1, (byte)c.V0);
if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S1, c.V0); }
c.T2 = e.ReadU32(c.SP + 608);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(10, c.SP + 608, c.T2); }
uint counter = c.S2;
uint limit = c.T2;
// The comparison is signed, so the loop continues only while S2 is below the limit read as a
// signed int.
c.V0 = (int)counter < (int)limit ? 1U : 0U;
if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 18, 10, c.V0, counter, limit); }
if (c.V0 != 0) {
uint loopS1 = c.S1;
c.S1 = c.S1 + 3;
if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, 3, c.S1, loopS1); }
// Tail jump back into the loop body. S1 is advanced here because the exit path advances it
// separately below.
func_80101588(c, m);return;
}
uint oldS1 = c.S1;
c.S1 = c.S1 + 3;
if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, 3, c.S1, oldS1); }
uint rectSp = c.SP;
// The four halfwords at SP+16 to SP+22 (448, 256, 256, 256) form the rectangle passed in A0, and
// A1 points at the same table base used in the loop.
c.A0 = c.SP + 16;
if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 16, c.A0, rectSp); }
c.A1 = 2148728832u;
if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
c.V0 = 448;
if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
e.WriteU16(c.SP + 16, (ushort)c.V0);
if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 16, c.V0); }
c.V0 = 256;
if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
e.WriteU16(c.SP + 18, (ushort)c.V0);
if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 18, c.V0); }
e.WriteU16(c.SP + 20, (ushort)c.V0);
if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 20, c.V0); }
e.WriteU16(c.SP + 22, (ushort)c.V0);
if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 22, c.V0); }
c.RA = 2148537988;
if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
CastlevaniaChronicles_main.LoadImage(c, m);
c.V0 = 33554432u;
if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
uint upperBits = c.V0;
c.V0 = c.V0 | 64;
if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, (ushort)64, c.V0, upperBits); }
c.A2 = 8;
if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
// The sprite record starts at SP+568 and is filled field by field below before GsSortFastSprite
// receives its address in A0.
e.WriteU32(c.SP + 568, c.V0);
if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 568, c.V0); }
c.V0 = 2147876864u;
if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
// A nonzero flag byte keeps 8 in A2, while zero switches it to 16; A2 is later stored at SP+574.
// Both branches write 0 to SP+572.
c.V1 = e.ReadU8(c.V0 - 28080);
if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
c.V0 = 23;
if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
e.WriteU16(c.SP + 580, (ushort)c.V0);
if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 580, c.V0); }
e.WriteU8(c.SP + 582, (byte)0);
if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 582, 0); }
e.WriteU8(c.SP + 583, (byte)0);
if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 583, 0); }
if (c.V1 != 0) {
e.WriteU16(c.SP + 572, (ushort)0);
if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.SP + 572, 0); }
} else {
e.WriteU16(c.SP + 572, (ushort)0);
if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.SP + 572, 0); }
c.A2 = 16;
if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
}
uint spriteSp = c.SP;
c.A0 = c.SP + 568;
if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 568, c.A0, spriteSp); }
// A1 comes from the word just above this 656-byte frame, read before the frame is released.
c.A1 = e.ReadU32(c.SP + 656);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.SP + 656, c.A1); }
c.V0 = 255;
if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
e.WriteU16(c.SP + 576, (ushort)c.V0);
if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 576, c.V0); }
c.V0 = 240;
if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
e.WriteU16(c.SP + 574, (ushort)c.A2);
if (Pgxp.CpuTracking) { PgxpCpu.Sh(6, c.SP + 574, c.A2); }
// A2 is reused as the third argument only after its earlier value has been stored at SP+574.
c.A2 = 31;
if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
e.WriteU16(c.SP + 578, (ushort)c.V0);
if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 578, c.V0); }
c.RA = 2148538076;
if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
CastlevaniaChronicles_main.GsSortFastSprite(c, m);
// Saved registers are restored from the top of the frame before SP moves back up by 656 bytes, so
// nothing may read the frame after this.
c.RA = e.ReadU32(c.SP + 652);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 652, c.RA); }
c.FP = e.ReadU32(c.SP + 648);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(30, c.SP + 648, c.FP); }
c.S7 = e.ReadU32(c.SP + 644);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(23, c.SP + 644, c.S7); }
c.S6 = e.ReadU32(c.SP + 640);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(22, c.SP + 640, c.S6); }
c.S5 = e.ReadU32(c.SP + 636);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(21, c.SP + 636, c.S5); }
c.S4 = e.ReadU32(c.SP + 632);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 632, c.S4); }
c.S3 = e.ReadU32(c.SP + 628);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 628, c.S3); }
c.S2 = e.ReadU32(c.SP + 624);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 624, c.S2); }
c.S1 = e.ReadU32(c.SP + 620);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 620, c.S1); }
c.S0 = e.ReadU32(c.SP + 616);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 616, c.S0); }
uint frameSp = c.SP;
c.SP = c.SP + 656;
if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 656, c.SP, frameSp); }
}
}}
