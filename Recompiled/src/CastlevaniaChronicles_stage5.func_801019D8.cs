/*
 * Queues a fixed arrangement of 16x16 and 16x32 sprites by filling one sprite record on the stack
 * and passing it to GsSortFlipSprite or GsSortFastSprite, with the caller's A0 (kept in S6)
 * forwarded as the second argument of every call. func_80028638 is given the word pair at
 * A1+0x58/0x5c, and later the pair at A1+0x68/0x6c, together with the addresses SP+0x48 and
 * SP+0x4c; the halfwords read back from those two slots are the base X and Y that every sprite
 * position is offset from. Three groups are drawn: six sprites from a 3x2 loop whose Y offsets
 * come from three words copied from 0x80100054, a column of up to fifty sprites gated by a range
 * test on the word at A1+0x5c, and a fixed set placed from the second base whose texture byte at
 * record offset +0xE is animated from that same word. The record is written field by field and
 * reused, so each draw depends on fields left by earlier writes. S0-S7 and RA are saved in a
 * 0x78-byte frame and restored before returning.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static Recompiled.CastlevaniaChronicles_main;
namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage5
    {
        /// <summary>
        /// Entry for guest address 0x801019D8; arguments arrive in CpuContext registers by the MIPS
        /// convention, A0 being forwarded to every sort call and A1 being the base of a structure
        /// read at +0x58, +0x5c, +0x68 and +0x6c.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        //FUNCTION START: 0x801019D8
	public static void func_801019D8(CpuContext c, IMemory m)
{

  PSMemory e = (PSMemory)m;
  // z keeps a source register's old value so each PGXP call can still be handed the input after
  // the destination, which can be the same register (as with SP), has been overwritten.
  uint z;


  // Frame layout used below: 0x10-0x2B sprite record, 0x38-0x43 copied table, 0x48 and 0x4c
  // coordinate slots, 0x50-0x70 saved S0-S7 and RA.
  z = c.SP;
  c.SP -= (0x78);

  // Each guarded Pgxp line mirrors the step just above it into the PGXP tracker, naming registers
  // by MIPS number (2-3 V0-V1, 4-7 A0-A3, 16-23 S0-S7, 29 SP, 31 RA); keep each one next to its
  // step and its numbers matching the register actually written.
  if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-0x78), c.SP, z);

  // S6 and S7 are saved before they take over the incoming A0 and A1, because A0-A3 are rewritten
  // for every call below.
  e.WriteU32(c.SP + (0x68), c.S6);

  if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + (0x68), c.S6);

  c.S6 = c.A0;

  if (Pgxp.CpuTracking) PgxpCpu.Move(22, 4, c.S6);

  e.WriteU32(c.SP + (0x6c), c.S7);

  if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + (0x6c), c.S7);

  c.S7 = c.A1;

  if (Pgxp.CpuTracking) PgxpCpu.Move(23, 5, c.S7);

  z = c.SP;
  // A2 and A3 point at the two stack slots handed to func_80028638; after the call their halfwords
  // are read back as base X and base Y.
  c.A2 = c.SP + (0x48);

  if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)(0x48), c.A2, z);

  z = c.SP;
  c.A3 = c.SP + (0x4c);

  if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, (short)(0x4c), c.A3, z);

  e.WriteU32(c.SP + 0x60, c.S4);

  if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 0x60, c.S4);

  // S4 counts passes of the outer loop (0..2); S5 = 16 is the width, height and +0xF byte used in
  // that loop.
  c.S4 = 0;

  if (Pgxp.CpuTracking) PgxpCpu.Move(20, 0, c.S4);

  e.WriteU32(c.SP + 0x64, c.S5);

  if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 0x64, c.S5);

  c.S5 = (0x10);

  if (Pgxp.CpuTracking) PgxpCpu.Const(21, c.S5);

  // 0x80100000 plus 0x54 addresses the three words that are copied onto the stack at SP+0x38.
  c.V0 = (0x80100000);

  if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);

  e.WriteU32(c.SP + (0x70), c.RA);

  if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + (0x70), c.RA);

  e.WriteU32(c.SP + (0x5c), c.S3);

  if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + (0x5c), c.S3);

  e.WriteU32(c.SP + (0x58), c.S2);

  if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + (0x58), c.S2);

  e.WriteU32(c.SP + (0x54), c.S1);

  if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + (0x54), c.S1);

  e.WriteU32(c.SP + (0x50), c.S0);

  if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + (0x50), c.S0);

  z = c.V0;
  c.T3 = c.V0 + (0x54);

  if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 2, (short)(0x54), c.T3, z);

  // The copy at SP+0x38 is read only through the halfword at the start of each word, one word per
  // outer pass.
  c.T0 = e.ReadU32(c.T3);

  if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.T3, c.T0);

  c.T1 = e.ReadU32(c.T3 + 4);

  if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.T3 + 4, c.T1);

  c.T2 = e.ReadU32(c.T3 + 8);

  if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.T3 + 8, c.T2);

  e.WriteU32(c.SP + (0x38), c.T0);

  if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + (0x38), c.T0);

  e.WriteU32(c.SP + (0x3c), c.T1);

  if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.SP + (0x3c), c.T1);

  e.WriteU32(c.SP + (0x40), c.T2);

  if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.SP + (0x40), c.T2);

  // The initial record is attribute word 0x40 at +0, halfword 0x19 at +0xC, bytes 0x60 and 0x10 at
  // +0xE and +0xF, halfwords 0x30 and 0x1E1 at +0x10 and +0x12, and zeros at +0x18 and +0x1A (in
  // the libgs GsSPRITE layout: attribute, tpage, u, v, cx, cy, mx, my). The fields at +0xC, +0x18
  // and +0x1A are written only here and so hold these values for every draw in the method.
  c.V0 = (0x40);

  if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

  e.WriteU32(c.SP + 16, c.V0);

  if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);

  c.V0 = (0x19);

  if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

  e.WriteU16(c.SP + 28, (ushort)(c.V0));

  if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 28, c.V0);

  c.V0 = 0x60;

  if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

  e.WriteU8(c.SP + 30, (byte)(c.V0));

  if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.V0);

  c.V0 = c.S5;

  if (Pgxp.CpuTracking) PgxpCpu.Move(2, 21, c.V0);

  e.WriteU8(c.SP + 31, (byte)(c.V0));

  if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.V0);

  c.V0 = 0x30;

  if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

  e.WriteU16(c.SP + 32, (ushort)(c.V0));

  if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32, c.V0);

  c.V0 = (0x1E1);

  if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

  e.WriteU16(c.SP + 34, (ushort)(c.V0));

  if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34, c.V0);

  e.WriteU16(c.SP + 42, (ushort)(0));

  if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 42, 0);

  e.WriteU16(c.SP + 40, (ushort)(0));

  if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 40, 0);

  // First base lookup, using the words at A1+0x58 and A1+0x5c as arguments.
  c.A0 = e.ReadU32(c.S7 + (0x58));

  if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S7 + (0x58), c.A0);

  c.A1 = e.ReadU32(c.S7 + (0x5c));

  if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S7 + (0x5c), c.A1);

  z = c.SP;
  // S1 is set before the call so that, as a callee-saved register, it can act as the table cursor
  // afterwards; it starts at the copy at SP+0x38.
  c.S1 = c.SP + (0x38);

  if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 29, (short)(0x38), c.S1, z);

  // RA is loaded with the guest address after the call, as the jal instruction would do; each such
  // constant belongs to its own call site.
  c.RA = (0x80101A80);

  if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

  CastlevaniaChronicles_main.func_80028638(c, m);


  // Outer loop, one pass per table word: each pass draws two 16x16 flipped sprites whose Y offset
  // is the halfword at S1, which is SP+0x38, +0x3C and +0x40 on passes 0, 1 and 2.
  while (true)
  {

    // Every loop in this method polls at its head, so pending interrupts get a chance to be
    // handled between passes.
    Interrupts.Poll(c, m);

    c.S3 = (0);

    if (Pgxp.CpuTracking) PgxpCpu.Move(19, 0, c.S3);

    c.S2 = c.S1;

    if (Pgxp.CpuTracking) PgxpCpu.Move(18, 17, c.S2);

    // S0 goes back to -16 on each outer pass, so the two sprites of a pair always sit at base X -
    // 16 and base X.
    c.S0 = (0xFFFFFFF0);

    if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);

    z = c.SP;
    c.A0 = c.SP + (0x10);

    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)(0x10), c.A0, z);


    while (true)
    {

      Interrupts.Poll(c, m);

      c.A1 = c.S6;

      if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);

      c.A2 = (0xF);

      if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);

      z = c.S3;
      // The attribute is (inner pass << 23) | 0x40, with the pass number taken before S3 is
      // incremented: 0x40 for the sprite at base X - 16 and 0x800040 for the one at base X, so
      // only the second has bit 23 set.
      c.V0 = c.S3 << 23;

      if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 19, (int)(0x17), c.V0, z);

      z = c.S3;
      c.S3 = c.S3 + (1);

      if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, (short)(1), c.S3, z);

      // X = base X + S0 and Y = base Y + table halfword; both are cut to 16 bits when stored at +4
      // and +6 of the record.
      c.V1 = e.ReadU16(c.SP + (0x48));

      if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + (0x48), c.V1);

      z = c.V0;
      c.V0 = c.V0 | (0x40);

      if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)(0x40), c.V0, z);

      e.WriteU32(c.SP + 16, c.V0);

      if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);

      c.V0 = e.ReadU16(c.SP + (0x4c));

      if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + (0x4c), c.V0);

      z = c.V1;
      c.V1 = c.V1 + c.S0;

      if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 16, c.V1, z, c.S0);

      e.WriteU16(c.SP + 20, (ushort)(c.V1));

      if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 20, c.V1);

      // S2 is not advanced inside the inner loop, so both sprites of a pair share one Y offset.
      c.V1 = e.ReadU16(c.S2);

      if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S2, c.V1);

      z = c.S0;
      c.S0 = c.S0 + (0x10);

      if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)(0x10), c.S0, z);

      // Width and height at +8 and +10 are both 16 for all six sprites.
      e.WriteU16(c.SP + 24, (ushort)(c.S5));

      if (Pgxp.CpuTracking) PgxpCpu.Sh(21, c.SP + 24, c.S5);

      e.WriteU16(c.SP + 26, (ushort)(c.S5));

      if (Pgxp.CpuTracking) PgxpCpu.Sh(21, c.SP + 26, c.S5);

      z = c.V0;
      c.V0 = c.V0 + c.V1;

      if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, z, c.V1);

      e.WriteU16(c.SP + 22, (ushort)(c.V0));

      if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22, c.V0);

      c.RA = (0x80101AD4);

      if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

      // Example, second sprite of outer pass 0 with base (100, 50) and table halfword 8: attribute
      // 0x800040, X = 100 + 0 = 100, Y = 50 + 8 = 58, third argument 0xF.
      CastlevaniaChronicles_main.GsSortFlipSprite(c, m);

      z = c.S3;
      // S3 has already been incremented, so S3 < 2 fails after the second sprite and the inner
      // loop ends.
      c.V0 = (uint)((int)c.S3 < 2 ? 1 : 0);

      if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 19, (short)(2), c.V0, z);

      if (c.V0 == 0) break;

      z = c.SP;
      c.A0 = c.SP + (0x10);

      if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)(0x10), c.A0, z);

    }

    z = c.SP;
    c.A0 = c.SP + (0x10);

    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)(0x10), c.A0, z);

    z = c.S4;
    c.S4 = c.S4 + (1);

    if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, (short)(1), c.S4, z);

    z = c.S4;
    // The outer loop ends after three passes; S1 advances by 4 only when another pass follows.
    c.V0 = (uint)((int)c.S4 < 3 ? 1 : 0);

    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 20, (short)(3), c.V0, z);

    if (c.V0 == 0) break;

    z = c.S1;
    c.S1 = c.S1 + (0x4);

    if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)(0x4), c.S1, z);

  }

  z = c.S1;
  c.S1 = c.S1 + (0x4);

  if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)(0x4), c.S1, z);

  // Column loop setup: S3 counts 0..49, and S0 starts at -800 and grows by 16 per pass as the Y
  // offset.
  c.S3 = (0);

  if (Pgxp.CpuTracking) PgxpCpu.Move(19, 0, c.S3);

  // S4 = 0xFFFBDFFF (signed -0x42001) and S2 = 0x2CFFE. Adding S4 and comparing unsigned against
  // S2 tests 0x42001 <= value <= 0x6EFFF in one comparison, because values below the lower bound
  // wrap to large unsigned numbers.
  c.S4 = (0xFFFB0000);

  if (Pgxp.CpuTracking) PgxpCpu.Lui(20, c.S4);

  z = c.S4;
  c.S4 = c.S4 | (0xDFFF);

  if (Pgxp.CpuTracking) PgxpCpu.Ori(20, 20, (ushort)(0xDFFF), c.S4, z);

  c.S2 = (0x20000);

  if (Pgxp.CpuTracking) PgxpCpu.Lui(18, c.S2);

  z = c.S2;
  c.S2 = c.S2 | (0xCFFE);

  if (Pgxp.CpuTracking) PgxpCpu.Ori(18, 18, (ushort)(0xCFFE), c.S2, z);

  c.S1 = (0x10);

  if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);

  c.S0 = (0xFFFFFCE0);

  if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);

  // Column record: attribute 0x40, +0xF = 0x50, +0x10 = 0x30, +0xE = 0 and +0x12 = 0x1E0; the
  // width and height are written per sprite.
  c.V0 = 0x40;

  if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

  e.WriteU32(c.SP + 16, c.V0);

  if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);

  c.V0 = 0x50;

  if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

  e.WriteU8(c.SP + 31, (byte)(c.V0));

  if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.V0);

  c.V0 = (0x30);

  if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

  e.WriteU16(c.SP + 32, (ushort)(c.V0));

  if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32, c.V0);

  c.V0 = (0x1E0);

  if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

  e.WriteU8(c.SP + 30, (byte)(0));

  if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, 0);

  e.WriteU16(c.SP + 34, (ushort)(c.V0));

  if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34, c.V0);


  while (true)
  {

    Interrupts.Poll(c, m);

    // The tested value is the word at A1+0x5c, reread each pass, plus pass * 4096. Example: with
    // the word at 0x41000, passes 0 and 1 give 0x41000 and 0x42000 (both skipped), and passes 2
    // through 45 give 0x43000 to 0x6E000 (drawn); from pass 46 the sum exceeds 0x6EFFF.
    c.V0 = e.ReadU32(c.S7 + 0x5c);

    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S7 + 0x5c, c.V0);

    z = c.S3;
    c.V1 = c.S3 << 12;

    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 19, (int)(0xC), c.V1, z);

    z = c.V0;
    c.V0 = c.V0 + c.V1;

    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, z, c.V1);

    z = c.V0;
    c.V0 = c.V0 + c.S4;

    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 20, c.V0, z, c.S4);

    z = c.V0;
    c.V0 = (uint)(c.S2 < z ? 1 : 0);

    if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 18, 2, c.V0, c.S2, z);

    // Out of range: nothing is drawn, but S3 and S0 still advance below, so later sprites keep
    // their Y positions.
    if (c.V0 != 0)
    {

      z = c.SP;
      c.A0 = c.SP + (0x10);

      if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)(0x10), c.A0, z);

    }
    else
    {

      z = c.SP;
      c.A0 = c.SP + (0x10);

      if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)(0x10), c.A0, z);

      c.A1 = c.S6;

      if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);

      // In range: a 16x16 fast sprite at (base X - 8, base Y - 800 + 16 * pass), with third
      // argument 0x10.
      c.V0 = e.ReadU16(c.SP + (0x48));

      if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + (0x48), c.V0);

      c.V1 = e.ReadU16(c.SP + (0x4c));

      if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + (0x4c), c.V1);

      c.A2 = (0x10);

      if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);

      e.WriteU16(c.SP + 24, (ushort)(c.S1));

      if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 24, c.S1);

      e.WriteU16(c.SP + 26, (ushort)(c.S1));

      if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 26, c.S1);

      z = c.V0;
      c.V0 = c.V0 - (0x8);

      if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-0x8), c.V0, z);

      z = c.V1;
      c.V1 = c.V1 + c.S0;

      if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 16, c.V1, z, c.S0);

      e.WriteU16(c.SP + 20, (ushort)(c.V0));

      if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20, c.V0);

      e.WriteU16(c.SP + 22, (ushort)(c.V1));

      if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22, c.V1);

      c.RA = (0x80101B78);

      if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

      CastlevaniaChronicles_main.GsSortFastSprite(c, m);

    }

    z = c.S3;
    c.S3 = c.S3 + (1);

    if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, (short)(1), c.S3, z);

    z = c.S3;
    // The loop runs fifty passes; S0 steps by 16 only when another pass follows.
    c.V0 = (uint)((int)c.S3 < 50 ? 1 : 0);

    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 19, (short)(50), c.V0, z);

    if (c.V0 == 0) break;

    z = c.S0;
    c.S0 = c.S0 + (0x10);

    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)(0x10), c.S0, z);

  }

  z = c.S0;
  c.S0 = c.S0 + (0x10);

  if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)(0x10), c.S0, z);

  // Second base lookup, using the pair at A1+0x68/0x6c. It overwrites the slots at SP+0x48 and
  // SP+0x4c, so every later sprite is placed relative to this new base.
  z = c.SP;
  c.A2 = c.SP + (0x48);

  if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)(0x48), c.A2, z);

  c.A0 = e.ReadU32(c.S7 + 0x68);

  if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S7 + 0x68, c.A0);

  c.A1 = e.ReadU32(c.S7 + 0x6c);

  if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S7 + 0x6c, c.A1);

  z = c.SP;
  c.A3 = c.SP + (0x4c);

  if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, (short)(0x4c), c.A3, z);

  c.RA = (0x80101B9C);

  if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

  CastlevaniaChronicles_main.func_80028638(c, m);

  // Attribute 0x400040 (bit 22 set) is used for this single flipped sprite; the next group writes
  // 0x40 again.
  c.V0 = (0x400000);

  if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);

  z = c.V0;
  c.V0 = c.V0 | (0x40);

  if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)(0x40), c.V0, z);

  e.WriteU32(c.SP + 16, c.V0);

  if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);

  c.V0 = e.ReadU32(c.S7 + 0x5c);

  if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S7 + 0x5c, c.V0);

  // A0 = word at A1+0x5c divided by 512, rounded toward zero: a negative value gets 0x1FF added
  // before the arithmetic shift. Example: -1000 gives (-1000 + 511) >> 9 = -1, where a plain shift
  // would give -2.
  if ((int)(c.V0) >= 0)
  {

    z = c.V0;
    c.A0 = (uint)((int)(c.V0) >> 9);

    if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 2, 9, c.A0, z);

  }
  else
  {

    z = c.V0;
    c.A0 = (uint)((int)(c.V0) >> 9);

    if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 2, 9, c.A0, z);

    z = c.V0;
    c.V0 = c.V0 + (0x1FF);

    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(0x1FF), c.V0, z);

    z = c.V0;
    c.A0 = (uint)((int)(c.V0) >> 9);

    if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 2, 9, c.A0, z);

  }

  // V0 = quotient + 6, and its remainder modulo 8 is then formed the same way, adding 7 before the
  // shift when V0 is negative (A0 + 13 equals V0 + 7), so the remainder keeps the sign of V0.
  z = c.A0;
  c.V0 = c.A0 + 0x6;

  if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, 0x6, c.V0, z);

  if ((int)(c.V0) >= 0)
  {

    c.V1 = c.V0;

    if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);

  }
  else
  {

    c.V1 = c.V0;

    if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);

    z = c.A0;
    c.V1 = c.A0 + (13);

    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 4, (short)(13), c.V1, z);

  }

  z = c.SP;
  c.A0 = c.SP + (0x10);

  if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)(0x10), c.A0, z);

  c.A1 = c.S6;

  if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);

  c.A2 = (0xF);

  if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);

  // V1 = V0 - ((V0 >> 3) << 3) is the remainder; +0xE then gets (7 - remainder) << 4 as a byte.
  // Example: word 1024 gives quotient 2, V0 = 8, remainder 0 and byte 0x70; word 0 gives V0 = 6,
  // remainder 6 and byte 0x10.
  z = c.V1;
  c.V1 = (uint)((int)(c.V1) >> 3);

  if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 3, c.V1, z);

  z = c.V1;
  c.V1 = c.V1 << 3;

  if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 3, c.V1, z);

  z = c.V1;
  c.V1 = c.V0 - z;

  if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 2, 3, c.V1, c.V0, z);

  c.V0 = (7);

  if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

  z = c.V0;
  c.V0 = z - c.V1;

  if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, z, c.V1);

  z = c.V0;
  c.V0 = c.V0 << 4;

  if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, z);

  e.WriteU8(c.SP + 30, (byte)(c.V0));

  if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.V0);

  // This flipped 16x16 sprite uses +0xF = 0x60 and sits at (base X - 8, base Y - 0x300) with third
  // argument 0xF; +0x10 and +0x12 still hold 0x30 and 0x1E0 from the column setup.
  c.V0 = (0x60);

  if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

  e.WriteU8(c.SP + 31, (byte)(c.V0));

  if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.V0);

  c.V0 = e.ReadU16(c.SP + (0x48));

  if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + (0x48), c.V0);

  c.V1 = e.ReadU16(c.SP + (0x4c));

  if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + (0x4c), c.V1);

  c.S0 = (0x10);

  if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);

  e.WriteU16(c.SP + 24, (ushort)(c.S0));

  if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 24, c.S0);

  e.WriteU16(c.SP + 26, (ushort)(c.S0));

  if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 26, c.S0);

  z = c.V0;
  c.V0 = c.V0 - (0x8);

  if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-0x8), c.V0, z);

  z = c.V1;
  c.V1 = c.V1 - (0x300);

  if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)(-0x300), c.V1, z);

  e.WriteU16(c.SP + 20, (ushort)(c.V0));

  if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20, c.V0);

  e.WriteU16(c.SP + 22, (ushort)(c.V1));

  if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22, c.V1);

  c.RA = (0x80101C28);

  if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

  CastlevaniaChronicles_main.GsSortFlipSprite(c, m);

  // The high word of the product with 0x66666667, shifted right by 3, is the word at A1+0x5c
  // divided by 20 (100 gives a high word of 40, and 40 >> 3 = 5).
  c.V1 = (0x66660000);

  if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);

  c.S1 = (0x40);

  if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);

  c.V0 = 0x30;

  if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

  e.WriteU16(c.SP + 32, (ushort)(c.V0));

  if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32, c.V0);

  c.V0 = (0x1E1);

  if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

  e.WriteU32(c.SP + 16, c.S1);

  if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 16, c.S1);

  e.WriteU16(c.SP + 34, (ushort)(c.V0));

  if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34, c.V0);

  c.V0 = e.ReadU32(c.S7 + 92);

  if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S7 + 92, c.V0);

  z = c.V1;
  c.V1 = c.V1 | (0x6667);

  if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, (ushort)(0x6667), c.V1, z);

  z = c.V0;
  {
    // The signed 64-bit product is split into LO and HI as the MIPS mult instruction does; only HI
    // is read afterwards.
    long __mult = (long)(int)(c.V0) * (long)(int)(c.V1);
    c.LO = (uint)(__mult);
    c.HI = (uint)(__mult >> 32);
  };

  if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, z, c.V1, true);

  c.S3 = (0);

  if (Pgxp.CpuTracking) PgxpCpu.Move(19, 0, c.S3);

  c.S5 = c.S0;

  if (Pgxp.CpuTracking) PgxpCpu.Move(21, 16, c.S5);

  c.S4 = (0x8);

  if (Pgxp.CpuTracking) PgxpCpu.Const(20, c.S4);

  z = c.SP;
  c.A0 = c.SP + (0x10);

  if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)(0x10), c.A0, z);

  c.A1 = c.S6;

  if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);

  c.A2 = (0xF);

  if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);

  c.V1 = (0x55550000);

  if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);

  z = c.V1;
  c.V1 = c.V1 | (0x5556);

  if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, (ushort)(0x5556), c.V1, z);

  z = c.V0;
  // Subtracting the sign (0 or -1) from the shifted high word rounds the quotient toward zero for
  // negative inputs.
  c.V0 = (uint)((int)(c.V0) >> 31);

  if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 31, c.V0, z);

  c.T0 = c.HI;

  if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);

  z = c.T0;
  c.A3 = (uint)((int)(c.T0) >> 3);

  if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 8, 3, c.A3, z);

  z = c.A3;
  c.A3 = z - c.V0;

  if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 7, 2, c.A3, z, c.V0);

  z = c.A3;
  {
    // The high word of A3 * 0x55555556 is A3 / 3, and it is used to form A3 mod 3 as A3 - 3 * (A3
    // / 3).
    long __mult = (long)(int)(c.A3) * (long)(int)(c.V1);
    c.LO = (uint)(__mult);
    c.HI = (uint)(__mult >> 32);
  };

  if (Pgxp.CpuTracking) PgxpCpu.Mult(7, 3, c.HI, c.LO, z, c.V1, true);

  c.S2 = (0x20);

  if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);

  // Record for the next two flipped sprites: +0xF = 0x40, width 16 and height 32, with attribute
  // 0x40 written just before.
  e.WriteU8(c.SP + 31, (byte)(c.S1));

  if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.S1);

  e.WriteU16(c.SP + 24, (ushort)(c.S0));

  if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 24, c.S0);

  e.WriteU16(c.SP + 26, (ushort)(c.S2));

  if (Pgxp.CpuTracking) PgxpCpu.Sh(18, c.SP + 26, c.S2);

  c.V0 = e.ReadU16(c.SP + (0x48));

  if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + (0x48), c.V0);

  c.V1 = e.ReadU16(c.SP + (0x4c));

  if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + (0x4c), c.V1);

  // Position (base X - 0x20, base Y - 0x304).
  z = c.V0;
  c.V0 = c.V0 - (0x20);

  if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-0x20), c.V0, z);

  z = c.V1;
  c.V1 = c.V1 - (0x304);

  if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)(-0x304), c.V1, z);

  e.WriteU16(c.SP + 22, (ushort)(c.V1));

  if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22, c.V1);

  z = c.A3;
  c.V1 = (uint)((int)(c.A3) >> 31);

  if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 7, 31, c.V1, z);

  e.WriteU16(c.SP + 20, (ushort)(c.V0));

  if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20, c.V0);

  c.T0 = c.HI;

  if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);

  z = c.V1;
  c.V1 = c.T0 - z;

  if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 8, 3, c.V1, c.T0, z);

  z = c.V1;
  c.V0 = c.V1 << 1;

  if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, z);

  z = c.V0;
  c.V0 = z + c.V1;

  if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, z, c.V1);

  z = c.A3;
  // +0xE = (word / 20 mod 3) * 16 + 0x30. Example: word 100 gives 5, 5 mod 3 = 2 and byte 0x50, so
  // the byte cycles through 0x30, 0x40 and 0x50 as the quotient rises.
  c.A3 = z - c.V0;

  if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 7, 2, c.A3, z, c.V0);

  z = c.A3;
  c.A3 = c.A3 << 4;

  if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 7, 4, c.A3, z);

  z = c.A3;
  c.A3 = c.A3 + (0x30);

  if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, (short)(0x30), c.A3, z);

  e.WriteU8(c.SP + 30, (byte)(c.A3));

  if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.A3);

  c.RA = (0x80101CD4);

  if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

  CastlevaniaChronicles_main.GsSortFlipSprite(c, m);

  // The same 16x32 flipped sprite again at (base X - 0x20, base Y - 0x44); U, V, size and
  // attribute are kept from the previous draw.
  z = c.SP;
  c.A0 = c.SP + (0x10);

  if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)(0x10), c.A0, z);

  c.A1 = c.S6;

  if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);

  c.V0 = e.ReadU16(c.SP + (0x48));

  if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + (0x48), c.V0);

  c.V1 = e.ReadU16(c.SP + (0x4c));

  if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + (0x4c), c.V1);

  c.A2 = (0xF);

  if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);

  e.WriteU16(c.SP + 24, (ushort)(c.S0));

  if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 24, c.S0);

  e.WriteU16(c.SP + 26, (ushort)(c.S2));

  if (Pgxp.CpuTracking) PgxpCpu.Sh(18, c.SP + 26, c.S2);

  z = c.V0;
  c.V0 = c.V0 - (0x20);

  if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-0x20), c.V0, z);

  z = c.V1;
  c.V1 = c.V1 - (0x44);

  if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)(-0x44), c.V1, z);

  e.WriteU16(c.SP + 20, (ushort)(c.V0));

  if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20, c.V0);

  e.WriteU16(c.SP + 22, (ushort)(c.V1));

  if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22, c.V1);

  c.RA = (0x80101D04);

  if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

  CastlevaniaChronicles_main.GsSortFlipSprite(c, m);

  z = c.SP;
  c.A0 = c.SP + (0x10);

  if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)(0x10), c.A0, z);

  c.A1 = c.S6;

  if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);

  c.V0 = e.ReadU16(c.SP + (0x48));

  if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + (0x48), c.V0);

  c.V1 = e.ReadU16(c.SP + (0x4c));

  if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + (0x4c), c.V1);

  c.A2 = (0x10);

  if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);

  // Switch to 16x16 fast sprites with +0xE = 0, +0xF = 0x40 and third argument 0x10; this one is
  // at (base X - 0x30, base Y - 0x2F4).
  e.WriteU32(c.SP + 16, c.S1);

  if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 16, c.S1);

  e.WriteU8(c.SP + 30, (byte)(0));

  if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, 0);

  e.WriteU8(c.SP + 31, (byte)(c.S1));

  if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.S1);

  e.WriteU16(c.SP + 24, (ushort)(c.S0));

  if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 24, c.S0);

  e.WriteU16(c.SP + 26, (ushort)(c.S0));

  if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 26, c.S0);

  z = c.V0;
  c.V0 = c.V0 - (0x30);

  if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-0x30), c.V0, z);

  z = c.V1;
  c.V1 = c.V1 - (0x2F4);

  if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)(-0x2F4), c.V1, z);

  e.WriteU16(c.SP + 20, (ushort)(c.V0));

  if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20, c.V0);

  e.WriteU16(c.SP + 22, (ushort)(c.V1));

  if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22, c.V1);

  c.RA = (0x80101D40);

  if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

  CastlevaniaChronicles_main.GsSortFastSprite(c, m);

  z = c.SP;
  c.A0 = c.SP + (0x10);

  if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)(0x10), c.A0, z);

  c.A1 = c.S6;

  if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);

  c.V0 = e.ReadU16(c.SP + (0x48));

  if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + (0x48), c.V0);

  c.V1 = e.ReadU16(c.SP + (0x4c));

  if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + (0x4c), c.V1);

  c.A2 = (0x10);

  if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);

  e.WriteU16(c.SP + 24, (ushort)(c.S0));

  if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 24, c.S0);

  e.WriteU16(c.SP + 26, (ushort)(c.S0));

  if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 26, c.S0);

  // Same sprite 0x18 further right, at base X - 0x18.
  z = c.V0;
  c.V0 = c.V0 - (0x18);

  if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-0x18), c.V0, z);

  z = c.V1;
  c.V1 = c.V1 - (0x2F4);

  if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)(-0x2F4), c.V1, z);

  e.WriteU16(c.SP + 20, (ushort)(c.V0));

  if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20, c.V0);

  e.WriteU16(c.SP + 22, (ushort)(c.V1));

  if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22, c.V1);

  c.RA = (0x80101D70);

  if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

  CastlevaniaChronicles_main.GsSortFastSprite(c, m);


  // Three more 16x16 sprites on the same Y with X offsets S4 = 8, 24 and 40, which completes a row
  // at base X - 48, -24, +8, +24 and +40.
  while (true)
  {

    Interrupts.Poll(c, m);

    z = c.SP;
    c.A0 = c.SP + (0x10);

    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)(0x10), c.A0, z);

    c.A1 = c.S6;

    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);

    c.A2 = (0x10);

    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);

    c.V0 = e.ReadU16(c.SP + (0x48));

    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + (0x48), c.V0);

    c.V1 = e.ReadU16(c.SP + (0x4c));

    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + (0x4c), c.V1);

    z = c.S3;
    c.S3 = c.S3 + (1);

    if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, (short)(1), c.S3, z);

    e.WriteU16(c.SP + 24, (ushort)(c.S5));

    if (Pgxp.CpuTracking) PgxpCpu.Sh(21, c.SP + 24, c.S5);

    e.WriteU16(c.SP + 26, (ushort)(c.S5));

    if (Pgxp.CpuTracking) PgxpCpu.Sh(21, c.SP + 26, c.S5);

    z = c.V0;
    c.V0 = c.V0 + c.S4;

    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 20, c.V0, z, c.S4);

    z = c.V1;
    c.V1 = c.V1 - (0x2F4);

    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)(-0x2F4), c.V1, z);

    e.WriteU16(c.SP + 20, (ushort)(c.V0));

    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20, c.V0);

    e.WriteU16(c.SP + 22, (ushort)(c.V1));

    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22, c.V1);

    c.RA = (0x80101DA4);

    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

    CastlevaniaChronicles_main.GsSortFastSprite(c, m);

    z = c.S3;
    c.V0 = (uint)((int)c.S3 < 3 ? 1 : 0);

    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 19, (short)(3), c.V0, z);

    if (c.V0 == 0) break;

    z = c.S4;
    c.S4 = c.S4 + (0x10);

    if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, (short)(0x10), c.S4, z);

  }

  z = c.S4;
  c.S4 = c.S4 + (0x10);

  if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, (short)(0x10), c.S4, z);

  z = c.SP;
  c.A0 = c.SP + (0x10);

  if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)(0x10), c.A0, z);

  c.A1 = c.S6;

  if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);

  c.A2 = (0x10);

  if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);

  c.V0 = e.ReadU16(c.SP + (0x48));

  if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + (0x48), c.V0);

  c.V1 = e.ReadU16(c.SP + (0x4c));

  if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + (0x4c), c.V1);

  // S2 = 16 then serves as width and height, and as the +8 value for the taller sprites, for the
  // rest of the method.
  c.S2 = c.A2;

  if (Pgxp.CpuTracking) PgxpCpu.Move(18, 6, c.S2);

  e.WriteU16(c.SP + 24, (ushort)(c.S2));

  if (Pgxp.CpuTracking) PgxpCpu.Sh(18, c.SP + 24, c.S2);

  e.WriteU16(c.SP + 26, (ushort)(c.S2));

  if (Pgxp.CpuTracking) PgxpCpu.Sh(18, c.SP + 26, c.S2);

  // Two 16x16 sprites at Y = base Y - 0x34, at X = base X - 0x30 and base X - 0x18; all other
  // record fields are unchanged.
  z = c.V0;
  c.V0 = c.V0 - (0x30);

  if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-0x30), c.V0, z);

  z = c.V1;
  c.V1 = c.V1 - (0x34);

  if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)(-0x34), c.V1, z);

  e.WriteU16(c.SP + 20, (ushort)(c.V0));

  if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20, c.V0);

  e.WriteU16(c.SP + 22, (ushort)(c.V1));

  if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22, c.V1);

  c.RA = (0x80101DE4);

  if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

  CastlevaniaChronicles_main.GsSortFastSprite(c, m);

  z = c.SP;
  c.A0 = c.SP + (0x10);

  if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)(0x10), c.A0, z);

  c.A1 = c.S6;

  if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);

  c.V0 = e.ReadU16(c.SP + (0x48));

  if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + (0x48), c.V0);

  c.V1 = e.ReadU16(c.SP + (0x4c));

  if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + (0x4c), c.V1);

  c.A2 = (0x10);

  if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);

  e.WriteU16(c.SP + 24, (ushort)(c.S2));

  if (Pgxp.CpuTracking) PgxpCpu.Sh(18, c.SP + 24, c.S2);

  e.WriteU16(c.SP + 26, (ushort)(c.S2));

  if (Pgxp.CpuTracking) PgxpCpu.Sh(18, c.SP + 26, c.S2);

  z = c.V0;
  c.V0 = c.V0 - (0x18);

  if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-0x18), c.V0, z);

  z = c.V1;
  c.V1 = c.V1 - (0x34);

  if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)(-0x34), c.V1, z);

  e.WriteU16(c.SP + 20, (ushort)(c.V0));

  if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20, c.V0);

  e.WriteU16(c.SP + 22, (ushort)(c.V1));

  if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22, c.V1);

  c.RA = (0x80101E14);

  if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

  CastlevaniaChronicles_main.GsSortFastSprite(c, m);

  // The word at A1+0x5c is divided by 20 again through 0x66666667, and this time the quotient is
  // reduced mod 2.
  c.V0 = (0x66660000);

  if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);

  z = c.V0;
  c.V0 = c.V0 | (0x6667);

  if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)(0x6667), c.V0, z);

  z = c.SP;
  c.A0 = c.SP + (0x10);

  if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)(0x10), c.A0, z);

  c.S0 = (0x40);

  if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);

  c.A1 = c.S6;

  if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);

  e.WriteU32(c.SP + 16, c.S0);

  if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);

  c.A3 = e.ReadU32(c.S7 + (0x5c));

  if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.S7 + (0x5c), c.A3);

  c.A2 = (0x10);

  if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);

  z = c.A3;
  {
    long __mult = (long)(int)(c.A3) * (long)(int)(c.V0);
    c.LO = (uint)(__mult);
    c.HI = (uint)(__mult >> 32);
  };

  if (Pgxp.CpuTracking) PgxpCpu.Mult(7, 2, c.HI, c.LO, z, c.V0, true);

  c.V1 = e.ReadU16(c.SP + (0x4c));

  if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + (0x4c), c.V1);

  c.S1 = (0x20);

  if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);

  // This 16x32 fast sprite uses +0xF = 0x40 and sits at (base X - 8, base Y - 0x300), with third
  // argument 0x10.
  e.WriteU8(c.SP + 31, (byte)(c.S0));

  if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.S0);

  e.WriteU16(c.SP + 24, (ushort)(c.S2));

  if (Pgxp.CpuTracking) PgxpCpu.Sh(18, c.SP + 24, c.S2);

  e.WriteU16(c.SP + 26, (ushort)(c.S1));

  if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 26, c.S1);

  z = c.V1;
  c.V1 = c.V1 - (0x300);

  if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)(-0x300), c.V1, z);

  c.V0 = e.ReadU16(c.SP + (0x48));

  if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + (0x48), c.V0);

  z = c.A3;
  c.A3 = (uint)((int)(c.A3) >> 31);

  if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 7, 31, c.A3, z);

  e.WriteU16(c.SP + 22, (ushort)(c.V1));

  if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22, c.V1);

  z = c.V0;
  c.V0 = c.V0 - (0x8);

  if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-0x8), c.V0, z);

  e.WriteU16(c.SP + 20, (ushort)(c.V0));

  if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20, c.V0);

  c.T0 = c.HI;

  if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);

  z = c.T0;
  c.V1 = (uint)((int)(c.T0) >> 3);

  if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 8, 3, c.V1, z);

  z = c.V1;
  c.V1 = z - c.A3;

  if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 7, c.V1, z, c.A3);

  z = c.V1;
  // Adding the sign bit, then shifting right and left by 1, rounds the quotient toward zero to an
  // even value; subtracting that leaves quotient mod 2 with the quotient's sign (-1, 0 or 1).
  c.V0 = c.V1 >> 31;

  if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 3, 31, c.V0, z);

  z = c.V0;
  c.V0 = c.V1 + z;

  if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, c.V1, z);

  z = c.V0;
  c.V0 = (uint)((int)(c.V0) >> 1);

  if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, z);

  z = c.V0;
  c.V0 = c.V0 << 1;

  if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, z);

  z = c.V1;
  c.V1 = z - c.V0;

  if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, z, c.V0);

  // +0xE = (quotient mod 2) * 16 + 16. Example: word 100 gives quotient 5, remainder 1 and byte
  // 0x20; word 40 gives quotient 2, remainder 0 and byte 0x10.
  z = c.V1;
  c.V1 = c.V1 << 4;

  if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 4, c.V1, z);

  z = c.V1;
  c.V1 = z + c.A2;

  if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 6, c.V1, z, c.A2);

  e.WriteU8(c.SP + 30, (byte)(c.V1));

  if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.V1);

  c.RA = (0x80101E94);

  if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

  CastlevaniaChronicles_main.GsSortFastSprite(c, m);

  // The same 16x32 sprite at (base X - 8, base Y - 0x40), keeping the U just computed.
  z = c.SP;
  c.A0 = c.SP + (0x10);

  if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)(0x10), c.A0, z);

  c.A1 = c.S6;

  if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);

  c.V0 = e.ReadU16(c.SP + (0x48));

  if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + (0x48), c.V0);

  c.V1 = e.ReadU16(c.SP + (0x4c));

  if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + (0x4c), c.V1);

  c.A2 = (0x10);

  if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);

  e.WriteU16(c.SP + 24, (ushort)(c.S2));

  if (Pgxp.CpuTracking) PgxpCpu.Sh(18, c.SP + 24, c.S2);

  e.WriteU16(c.SP + 26, (ushort)(c.S1));

  if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 26, c.S1);

  z = c.V0;
  c.V0 = c.V0 - (0x8);

  if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-0x8), c.V0, z);

  z = c.V1;
  c.V1 = c.V1 - (0x40);

  if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)(-0x40), c.V1, z);

  e.WriteU16(c.SP + 20, (ushort)(c.V0));

  if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20, c.V0);

  e.WriteU16(c.SP + 22, (ushort)(c.V1));

  if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22, c.V1);

  c.RA = (0x80101EC4);

  if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

  CastlevaniaChronicles_main.GsSortFastSprite(c, m);

  // Last sprite: +0x10 and +0x12 go back to 0x30 and 0x1E0, and the word at A1+0x5c is again
  // divided by 512 toward zero.
  c.V0 = 0x30;

  if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

  e.WriteU16(c.SP + 32, (ushort)(c.V0));

  if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32, c.V0);

  c.V0 = (0x1E0);

  if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

  e.WriteU32(c.SP + 16, c.S0);

  if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);

  e.WriteU16(c.SP + 34, (ushort)(c.V0));

  if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34, c.V0);

  c.V0 = e.ReadU32(c.S7 + 0x5c);

  if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S7 + 0x5c, c.V0);

  if ((int)(c.V0) >= 0)
  {

    z = c.V0;
    c.V1 = (uint)((int)(c.V0) >> 9);

    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 2, 9, c.V1, z);

  }
  else
  {

    z = c.V0;
    c.V1 = (uint)((int)(c.V0) >> 9);

    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 2, 9, c.V1, z);

    z = c.V0;
    c.V0 = c.V0 + (0x1FF);

    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(0x1FF), c.V0, z);

    z = c.V0;
    c.V1 = (uint)((int)(c.V0) >> 9);

    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 2, 9, c.V1, z);

  }

  // The quotient mod 8, sign kept, is shifted left by 4 into +0xE. Example: 1024 gives 2 and byte
  // 0x20; -1024 gives -2, so -32 is stored as byte 0xE0.
  if ((int)(c.V1) >= 0)
  {

    c.V0 = c.V1;

    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);

  }
  else
  {

    c.V0 = c.V1;

    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);

    z = c.V1;
    c.V0 = c.V1 + (0x7);

    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)(0x7), c.V0, z);

  }

  z = c.SP;
  c.A0 = c.SP + (0x10);

  if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)(0x10), c.A0, z);

  c.A1 = c.S6;

  if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);

  z = c.V0;
  c.V0 = (uint)((int)(c.V0) >> 3);

  if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 3, c.V0, z);

  z = c.V0;
  c.V0 = c.V0 << 3;

  if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, z);

  z = c.V0;
  c.V0 = c.V1 - z;

  if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 3, 2, c.V0, c.V1, z);

  z = c.V0;
  c.V0 = c.V0 << 4;

  if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, z);

  e.WriteU8(c.SP + 30, (byte)(c.V0));

  if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.V0);

  // A 16x16 fast sprite with +0xF = 0x60 at (base X - 8, base Y - 0x30), third argument 0xF.
  c.V0 = 0x60;

  if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

  e.WriteU8(c.SP + 31, (byte)(c.V0));

  if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.V0);

  c.V0 = e.ReadU16(c.SP + (0x48));

  if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + (0x48), c.V0);

  c.V1 = e.ReadU16(c.SP + (0x4c));

  if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + (0x4c), c.V1);

  c.A2 = 0xF;

  if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);

  e.WriteU16(c.SP + 24, (ushort)(c.S2));

  if (Pgxp.CpuTracking) PgxpCpu.Sh(18, c.SP + 24, c.S2);

  e.WriteU16(c.SP + 26, (ushort)(c.S2));

  if (Pgxp.CpuTracking) PgxpCpu.Sh(18, c.SP + 26, c.S2);

  z = c.V0;
  c.V0 = c.V0 - (0x8);

  if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-0x8), c.V0, z);

  z = c.V1;
  c.V1 = c.V1 - (0x30);

  if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)(-0x30), c.V1, z);

  e.WriteU16(c.SP + 20, (ushort)(c.V0));

  if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20, c.V0);

  e.WriteU16(c.SP + 22, (ushort)(c.V1));

  if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22, c.V1);

  c.RA = (0x80101F48);

  if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

  CastlevaniaChronicles_main.GsSortFastSprite(c, m);

  // RA and S0-S7 are restored from the offsets they were saved to, then the 0x78-byte frame is
  // released; by the MIPS convention the caller expects these registers unchanged.
  c.RA = e.ReadU32(c.SP + (0x70));

  if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + (0x70), c.RA);

  c.S7 = e.ReadU32(c.SP + (0x6c));

  if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + (0x6c), c.S7);

  c.S6 = e.ReadU32(c.SP + (0x68));

  if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + (0x68), c.S6);

  c.S5 = e.ReadU32(c.SP + 0x64);

  if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 0x64, c.S5);

  c.S4 = e.ReadU32(c.SP + 0x60);

  if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 0x60, c.S4);

  c.S3 = e.ReadU32(c.SP + (0x5c));

  if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + (0x5c), c.S3);

  c.S2 = e.ReadU32(c.SP + (0x58));

  if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + (0x58), c.S2);

  c.S1 = e.ReadU32(c.SP + (0x54));

  if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + (0x54), c.S1);

  c.S0 = e.ReadU32(c.SP + (0x50));

  if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + (0x50), c.S0);

  z = c.SP;
  c.SP = c.SP + (0x78);

  if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(0x78), c.SP, z);

}
    }
}
