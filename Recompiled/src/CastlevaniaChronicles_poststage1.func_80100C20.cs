/*
 * Fills two parameter blocks on the stack from game state, hands the first to GsSortPoly and then
 * hands the second to GsSortFastSprite twice. When Pgxp.CpuTracking is set, every register and
 * memory effect is mirrored into PgxpCpu. A 512-byte stack frame must already be in place on
 * entry, with RA and S0–S5 saved at SP+480 to SP+504. The first block, at SP+56, takes bytes read
 * through A0 and A3, the incoming V1, and a remainder from dividing A1 by the byte at T0. It also
 * takes eight halfwords from a 32-byte record in a table at SP+96, chosen by A2+1. The second
 * block, at SP+16, is built from constants, submitted, partly rewritten and submitted again, then
 * the saved registers are restored and the frame is popped.
 */
using System.Runtime;
using Microsoft.VisualBasic;
using System.Runtime.CompilerServices;
using static Recompiled.CastlevaniaChronicles_main;
using Recompiled;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
  public static partial class CastlevaniaChronicles_poststage1 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80100C20_poststage1(CpuContext c, IMemory m) {
// Every load and store below goes through the concrete PSMemory, so m must be one; any other
// IMemory makes this cast throw InvalidCastException.
PSMemory p = (PSMemory)m;
      // The incoming low byte of V1 becomes byte 28 of the block at SP+56 that GsSortPoly later
      // receives.
      p.WriteU8(c.SP+84, (byte)c.V1);
      // Each step is followed by a PgxpCpu call that mirrors it when tracking is on. Its integer
      // arguments are MIPS register numbers: 2 = V0, 3 = V1, 4–7 = A0–A3, 16–21 = S0–S5, 29 = SP
      // and 31 = RA.
      if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP+84, c.V1);
      c.V0 = p.ReadU8(c.A0);
      if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
      {
        uint tmp13e = c.V0;
// The sum is truncated to a byte when stored, so a byte of 240 or more wraps: 250 + 24 = 274
// stores 18 at SP+85.
c.V0 = c.V0+24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 24, c.V0, tmp13e);
      }
      p.WriteU8(c.SP+85, (byte)c.V0);
      if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP+85, c.V0);
      c.V0 = p.ReadU8(c.T0);
      if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
      {
        // This is a signed divide of A1 by the byte at T0, and only HI, the remainder, is used
        // later. C# truncates toward zero, so the remainder takes the sign of A1: A1 = -5 with
        // divisor 3 gives LO = -1 and HI = -2.
        uint dividend = c.A1;
        uint divisor = c.V0;
        // With a zero divisor, LO and HI keep whatever values they held before this method.
        if (divisor != 0) {
          // This pair is handled by hand because C# int division of int.MinValue by -1 throws
          // OverflowException.
          if (dividend == 0x80000000 && divisor == 0xFFFFFFFF) { c.LO = 0x80000000; c.HI = 0; }
          else { c.LO = (uint)((int)dividend / (int)divisor); c.HI = (uint)((int)dividend % (int)divisor); }
        }
        if (Pgxp.CpuTracking) PgxpCpu.Div(5, 2, c.HI, c.LO, dividend, divisor, true);
      }
      // A zero divisor reaches Bios.Break only after the divide step, which left HI untouched.
      if (c.V0 == 0) Bios.Break(c, m);
      c.At = 0xFFFFFFFF;
      if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
      bool divisorIsMinusOne = c.V0 == c.At;
      c.At = 0x80000000;
      if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
      if (divisorIsMinusOne && c.A1 == c.At) Bios.Break(c, m);
      // The remainder is scaled by 24 in the next three steps, as (r*2 + r) << 3.
      c.V1 = c.HI;
      if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
      {
        uint ovfCtx = c.A2;
// A2 is advanced before it is used as a table index, so an incoming A2 of n selects record n+1.
c.A2 = c.A2+1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 1, c.A2, ovfCtx);
      }
      {
        uint tmp13f = c.V1;
c.V0 = c.V1 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, tmp13f);
      }
      {
        uint m133 = c.V0;
        uint m134 = c.V1;
c.V0 = m133+m134;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, m133, m134);
      }
      {
        uint tmp140 = c.V0;
c.V0 = c.V0 << 3;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, tmp140);
      }
      // V1 must be loaded through the old A3 before the next line overwrites A3.
      c.V1 = p.ReadU8(c.A3);
      if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
      // A3 now holds the halfword at S4+0x10fc, which is subtracted from each even slot of the
      // record read below.
      c.A3 = p.ReadU16(c.S4+0x10fc);
      if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.S4+0x10fc, c.A3);
      {
        uint m135 = c.V1;
        uint m136 = c.V0;
c.V1 = m135+m136;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, m135, m136);
      }
      {
        uint tmp141 = c.V1;
c.V1 = c.V1+24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 24, c.V1, tmp141);
      }
      // The stored value is the byte at A3 plus 24 times the remainder plus 24, keeping the low 8
      // bits: byte 10 with remainder 2 gives 10 + 48 + 24 = 82.
      p.WriteU8(c.SP+92, (byte)c.V1);
      if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP+92, c.V1);
      c.V0 = p.ReadU8(c.A0);
      if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
      {
        uint ovfCtx = c.SP;
// V1 becomes the base of a table of 32-byte records inside the frame, starting at SP+96.
c.V1 = c.SP+96;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 29, 96, c.V1, ovfCtx);
      }
      {
        uint tmp142 = c.V0;
c.V0 = c.V0+24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 24, c.V0, tmp142);
      }
      p.WriteU8(c.SP+93, (byte)c.V0);
      if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP+93, c.V0);
      {
        uint tmp143 = c.A2;
// The record address is SP+96 + 32*A2. An incoming A2 of 2 is 3 here, so the record starts at
// SP+192.
c.V0 = c.A2 << 5;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 6, 5, c.V0, tmp143);
      }
      {
        uint m137 = c.V1;
        uint m138 = c.V0;
c.V0 = m137+m138;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, m137, m138);
      }
      uint address1 = c.V0;
      c.V0 = p.ReadU16(address1);
      if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address1, c.V0);
      {
        uint ovfCtx = c.A2;
// A2 becomes 8 times the record index, so (A2+k)<<2 is the k-th 4-byte slot of the same record for
// k = 1 to 7; slot 0 was read directly above.
c.A2 = c.A2 << 3;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 6, 3, c.A2, ovfCtx);
      }
      {
        // Slots 0, 2, 4 and 6 have A3 subtracted and go to SP+64, 72, 80 and 88. Slots 1, 3, 5 and
        // 7 go unchanged to SP+66, 74, 82 and 90, giving four pairs spaced 8 bytes apart.
        uint m139 = c.V0;
        uint m13a = c.A3;
c.V0 = m139-m13a;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 7, c.V0, m139, m13a);
      }
      p.WriteU16(c.SP+64, (ushort)c.V0);
      if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP+64, c.V0);
      {
        uint ovfCtx2 = c.A2;
c.V0 = c.A2+1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 6, 1, c.V0, ovfCtx2);
      }
      {
        uint tmp147 = c.V0;
c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, tmp147);
      }
      {
        uint m13b = c.V1;
        uint m13c = c.V0;
c.V0 = m13b+m13c;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, m13b, m13c);
      }
      uint address2 = c.V0;
      c.V0 = p.ReadU16(address2);
      if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address2, c.V0);
      p.WriteU16(c.SP+66, (ushort)c.V0);
      if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP+66, c.V0);
      {
        uint ovfCtx3 = c.A2;
c.V0 = c.A2+2;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 6, 2, c.V0, ovfCtx3);
      }
      {
        uint tmp14d = c.V0;
c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, tmp14d);
      }
      {
        uint m13d = c.V1;
        uint m13e = c.V0;
c.V0 = m13d+m13e;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, m13d, m13e);
      }
      uint address3 = c.V0;
      c.V0 = p.ReadU16(address3);
      if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address3, c.V0);
      {
        uint m140 = c.V0;
        uint m141 = c.A3;
c.V0 = m140-m141;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 7, c.V0, m140, m141);
      }
      p.WriteU16(c.SP+72, (ushort)c.V0);
      if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP+72, c.V0);
      {
        uint ovfCtx4 = c.A2;
c.V0 = c.A2+3;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 6, 3, c.V0, ovfCtx4);
      }
      {
        uint tmp14e = c.V0;
c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, tmp14e);
      }
      {
        uint m142 = c.V1;
        uint m143 = c.V0;
c.V0 = m142+m143;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, m142, m143);
      }
      uint address4 = c.V0;
      c.V0 = p.ReadU16(address4);
      if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address4, c.V0);
      p.WriteU16(c.SP+74, (ushort)c.V0);
      if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP+74, c.V0);
      {
        uint ovfCtx5 = c.A2;
c.V0 = c.A2+4;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 6, 4, c.V0, ovfCtx5);
      }
      {
        uint tmp150 = c.V0;
c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, tmp150);
      }
      {
        uint m144 = c.V1;
        uint m145 = c.V0;
c.V0 = m144+m145;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, m144, m145);
      }
      uint address5 = c.V0;
      c.V0 = p.ReadU16(address5);
      if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address5, c.V0);
      // A1 takes S5 here and is not written again before GsSortPoly.
      c.A1 = c.S5;
      if (Pgxp.CpuTracking) PgxpCpu.Move(5, 21, c.A1);
      {
        uint m146 = c.V0;
        uint m147 = c.A3;
c.V0 = m146-m147;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 7, c.V0, m146, m147);
      }
      p.WriteU16(c.SP+80, (ushort)c.V0);
      if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP+80, c.V0);
      {
        uint ovfCtx6 = c.A2;
c.V0 = c.A2+5;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 6, 5, c.V0, ovfCtx6);
      }
      {
        uint tmp156 = c.V0;
c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, tmp156);
      }
      {
        uint m148 = c.V1;
        uint m149 = c.V0;
c.V0 = m148+m149;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, m148, m149);
      }
      uint address6 = c.V0;
      c.V0 = p.ReadU16(address6);
      if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address6, c.V0);
      {
        uint ovfCtx7 = c.SP;
// A0 points at SP+56, the start of the block whose bytes at offsets 8 to 37 are filled by the
// stores in this method.
c.A0 = c.SP+56;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 56, c.A0, ovfCtx7);
      }
      p.WriteU16(c.SP+82, (ushort)c.V0);
      if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP+82, c.V0);
      {
        uint ovfCtx8 = c.A2;
c.V0 = c.A2+6;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 6, 6, c.V0, ovfCtx8);
      }
      {
        uint tmp158 = c.V0;
c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, tmp158);
      }
      {
        uint m14a = c.V1;
        uint m14b = c.V0;
c.V0 = m14a+m14b;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, m14a, m14b);
      }
      {
        uint ovfCtx9 = c.A2;
// A2 becomes the byte offset of slot 7, (8n+7)*4, and is added to V1, so V1 no longer holds the
// table base after this.
c.A2 = c.A2+7;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 7, c.A2, ovfCtx9);
      }
      {
        uint tmp159 = c.A2;
c.A2 = c.A2 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 6, 2, c.A2, tmp159);
      }
      uint address7 = c.V0;
      c.V0 = p.ReadU16(address7);
      if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address7, c.V0);
      {
        uint m14c = c.V1;
        uint m14d = c.A2;
c.V1 = m14c+m14d;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 6, c.V1, m14c, m14d);
      }
      {
        uint m14e = c.V0;
        uint m14f = c.A3;
c.V0 = m14e-m14f;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 7, c.V0, m14e, m14f);
      }
      p.WriteU16(c.SP+88, (ushort)c.V0);
      if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP+88, c.V0);
      c.V0 = p.ReadU16(c.V1);
      if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1, c.V0);
      // A2 = 16 is the third argument to GsSortPoly.
      c.A2 = 16;
      if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
      p.WriteU16(c.SP+90, (ushort)c.V0);
      if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP+90, c.V0);
      c.RA = 0x80100D68;
      if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
      GsSortPoly(c, m);
      // The word 0x1000040 is built in two steps and becomes the first word of the second block at
      // SP+16.
      c.V0 = 0x1000000;
      if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
      {
        uint m151 = c.V0;
        c.V0 = c.V0 | 64;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 64, c.V0, m151);
      }
      {
        uint ovfCtx10 = c.SP;
// The second block is laid out from SP+16: a word at +0 and halfwords at +4 (256 minus the
// S4+0x10fc value), +6 = 32, +8 = 256, +10 = 224 and +12 = 7. Bytes +14 and +15 are 0, then
// halfwords +16 = 448 and +18 = 224.
c.A0 = c.SP+16;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, ovfCtx10);
      }
      c.A1 = c.S5;
      if (Pgxp.CpuTracking) PgxpCpu.Move(5, 21, c.A1);
      c.A2 = 31;
      if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
      p.WriteU32(c.SP+16, c.V0);
      if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP+16, c.V0);
      c.V0 = 7;
      if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
      // S0 to S3 keep the constants 256, 224, 448 and 32 so they can be stored again for the
      // second sprite; the restores at the end overwrite them.
      c.S3 = 448;
      if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
      c.S1 = 224;
      if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
      c.S2 = 32;
      if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
      p.WriteU16(c.SP+28, (ushort)c.V0);
      if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP+28, c.V0);
      // The S4+0x10fc halfword is reloaded because GsSortPoly has run since A3 was loaded and may
      // have changed A3.
      c.V0 = p.ReadU16(c.S4+0x10fc);
      if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S4+0x10fc, c.V0);
      c.S0 = 256;
      if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
      p.WriteU8(c.SP+30, (byte)0);
      if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP+30, 0);
      p.WriteU8(c.SP+31, (byte)0);
      if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP+31, 0);
      p.WriteU16(c.SP+32, (ushort)c.S3);
      if (Pgxp.CpuTracking) PgxpCpu.Sh(19, c.SP+32, c.S3);
      p.WriteU16(c.SP+34, (ushort)c.S1);
      if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP+34, c.S1);
      p.WriteU16(c.SP+22, (ushort)c.S2);
      if (Pgxp.CpuTracking) PgxpCpu.Sh(18, c.SP+22, c.S2);
      p.WriteU16(c.SP+24, (ushort)c.S0);
      if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP+24, c.S0);
      p.WriteU16(c.SP+26, (ushort)c.S1);
      if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP+26, c.S1);
      {
        uint m152 = c.S0;
        uint m153 = c.V0;
// If S4+0x10fc holds 16, SP+20 gets 256 - 16 = 240.
c.V0 = m152-m153;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 16, 2, c.V0, m152, m153);
      }
      p.WriteU16(c.SP+20, (ushort)c.V0);
      if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP+20, c.V0);
      c.RA = 0x80100DC4;
      if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
      GsSortFastSprite(c, m);
      {
        uint ovfCtx11 = c.SP;
c.A0 = c.SP+16;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, ovfCtx11);
      }
      c.A1 = c.S5;
      if (Pgxp.CpuTracking) PgxpCpu.Move(5, 21, c.A1);
      c.A2 = 31;
      if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
      // For the second sprite the block address and A1/A2 are the same, and the S4+0x10fc value is
      // read again because the previous call ran in between.
      c.V1 = p.ReadU16(c.S4+0x10fc);
      if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S4+0x10fc, c.V1);
      // Only +12 (now 9), +18 (225) and +4 (512 minus the value) change. Offsets +6, +8, +10 and
      // +16 are written again from S0–S3, not assumed unchanged after a call that received this
      // block's address. The word at +0 and bytes +14 and +15 are not rewritten.
      c.V0 = 9;
      if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
      p.WriteU16(c.SP+28, (ushort)c.V0);
      if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP+28, c.V0);
      c.V0 = 225;
      if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
      p.WriteU16(c.SP+34, (ushort)c.V0);
      if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP+34, c.V0);
      c.V0 = 512;
      if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
      p.WriteU16(c.SP+32, (ushort)c.S3);
      if (Pgxp.CpuTracking) PgxpCpu.Sh(19, c.SP+32, c.S3);
      p.WriteU16(c.SP+22, (ushort)c.S2);
      if (Pgxp.CpuTracking) PgxpCpu.Sh(18, c.SP+22, c.S2);
      p.WriteU16(c.SP+24, (ushort)c.S0);
      if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP+24, c.S0);
      p.WriteU16(c.SP+26, (ushort)c.S1);
      if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP+26, c.S1);
      {
        uint m154 = c.V0;
        uint m155 = c.V1;
// With 16 at S4+0x10fc, SP+20 becomes 512 - 16 = 496.
c.V0 = m154-m155;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, m154, m155);
      }
      p.WriteU16(c.SP+20, (ushort)c.V0);
      if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP+20, c.V0);
      c.RA = 0x80100E04;
      if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
      GsSortFastSprite(c, m);
      // RA and S0–S5 are restored and SP is raised by 512. This must stay after the last call,
      // because both blocks live inside the frame being released.
      c.RA = p.ReadU32(c.SP+504);
      if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP+504, c.RA);
      c.S5 = p.ReadU32(c.SP+500);
      if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP+500, c.S5);
      c.S4 = p.ReadU32(c.SP+496);
      if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP+496, c.S4);
      c.S3 = p.ReadU32(c.SP+492);
      if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP+492, c.S3);
      c.S2 = p.ReadU32(c.SP+488);
      if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP+488, c.S2);
      c.S1 = p.ReadU32(c.SP+484);
      if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP+484, c.S1);
      c.S0 = p.ReadU32(c.SP+480);
      if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP+480, c.S0);
      {
        uint ovfCtx12 = c.SP;
c.SP = c.SP+512;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 512, c.SP, ovfCtx12);
      }
      }
    }
}
