/*
 * Runs one step of a per-object state machine over emulated CPU registers and memory. It advances
 * two 16-byte-stride pointers and either hands off to func_80102E84 or copies a 5-byte record,
 * then branches on the state byte at S0+5. State 1 ticks the halfword at S0+84 and moves on after
 * 144 ticks. State 0 waits for two values to fall inside windows around a global record, then
 * makes calls, resets that record and writes a 12×9 byte block into a grid. State 2 counts to 127
 * in S0+86 before advancing. Each operation is mirrored to PGXP tracking when enabled.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;
public static partial class CastlevaniaChronicles_stage3
{
    /// <summary>
    /// Takes registers from c and memory from m; results are left in registers and memory rather
    /// than returned.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
  public static void func_80102EA4_stage3(CpuContext c, IMemory m)
  {
    // Cast so the unaligned word helpers (ReadWordLeft/Right, WriteWordLeft/Right) are reachable;
    // m must be a PSMemory or the cast throws.
    PSMemory e = (PSMemory) m;
    uint prev;
    uint lhs;
    uint rhs;
    long product;
    // Each `if (Pgxp.CpuTracking)` line after an operation reports it to PGXP with the register
    // numbers involved; byte loads and stores report Invalidate instead of a tracked value.
    prev = c.V1;
    c.V1 += 16U;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short) 16, c.V1, prev);
    // Both pointers have already moved 16 bytes; until the source pointer in V1 equals V0, control
    // passes to func_80102E84 and this method returns without touching the stack frame.
    if (c.V1 != c.V0)
    {
      prev = c.A0;
      c.A0 += 16U;
      if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short) 16, c.A0, prev);
      CastlevaniaChronicles_stage3.func_80102E84(c, m);
      return;
    }
    prev = c.A0;
    c.A0 += 16U;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short) 16, c.A0, prev);
    // The left/right pair assembles one 32-bit word from V1..V1+3 whatever its alignment, so the
    // merge into T4 needs both reads.
    c.T4 = e.ReadWordLeft(c.T4, c.V1 + 3U);
    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(12);
    c.T4 = e.ReadWordRight(c.T4, c.V1);
    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(12);
    // The fifth byte is sign-extended when loaded, but only its low 8 bits are stored at A0+4.
    c.T5 = (uint) (sbyte) e.ReadU8(c.V1 + 4U);
    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(13);
    // Writes the word and the extra byte to A0..A0+4 with the same left/right pairing, so the
    // destination may also be unaligned.
    e.WriteWordLeft(c.A0 + 3U, c.T4);
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 3U, c.T4);
    e.WriteWordRight(c.A0, c.T4);
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0, c.T4);
    e.WriteU8(c.A0 + 4U, (byte) c.T5);
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 4U, c.T5);
    // The state byte at S0+5 picks the branch. The value 1 is also kept in S2 and later written to
    // S1+24 in state 0.
    c.V1 = e.ReadU8(c.S0 + 5U);
    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
    c.S2 = 1U;
    if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
    if (c.V1 == c.S2)
    {
      prev = c.V1;
      c.V0 = (int) c.V1 < 2 ? 1U : 0U;
      if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short) 2, c.V0, prev);
      c.A0 = 2147876864U;
      if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
      // State 1: the old tick count from S0+84 feeds the blink bit, and the same halfword is read
      // again to be incremented.
      c.V0 = (uint) e.ReadU16(c.S0 + 84U);
      if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 84U, c.V0);
      c.V1 = (uint) e.ReadU16(c.S0 + 84U);
      if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 84U, c.V1);
      prev = c.V0;
      // Bit 2 of the old count, e.g. 4→1, 8→0, 12→1, so the global flag written below flips every
      // four ticks.
      c.V0 = c.V0 >> 2;
      if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 2, c.V0, prev);
      prev = c.V0;
      c.V0 = c.V0 & 1U;
      if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort) 1, c.V0, prev);
      prev = c.V1;
      c.V1 = c.V1 + 1U;
      if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short) 1, c.V1, prev);
      // The count is stored back as 16 bits, and the mask keeps the comparison below in that
      // width.
      e.WriteU16(c.S0 + 84U, (ushort) c.V1);
      if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S0 + 84U, c.V1);
      prev = c.V1;
      c.V1 = c.V1 & 65535U;
      if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, (ushort) 65535, c.V1, prev);
      e.WriteU8(c.A0 - 28094U, (byte) c.V0);
      if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 - 28094U, c.V0);
      c.V0 = 144U;
      if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
      // When the new count equals 144, the state byte advances to 2 and the blink flag is forced
      // to 0.
      if (c.V1 == c.V0)
      {
        c.V0 = e.ReadU8(c.S0 + 5U);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        prev = c.V0;
        c.V0 = c.V0 + 1U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short) 1, c.V0, prev);
        e.WriteU8(c.S0 + 5U, (byte) c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 5U, c.V0);
        e.WriteU8(c.A0 - 28094U, (byte) 0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 - 28094U, 0U);
      }
    }
    else
    {
      prev = c.V1;
      c.V0 = (int) c.V1 < 2 ? 1U : 0U;
      if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short) 2, c.V0, prev);
      // V1 is a byte, so "less than 2" here, with 1 already handled, means state 0. Any state
      // above 2 falls through to the epilogue with no change.
      if (c.V0 != 0U)
      {
        if (c.V1 == 0U)
        {
          // The word at S0+92 is the argument to func_800286E8; its result, moved to A1, is tested
          // against a window further down.
          c.A0 = e.ReadU32(c.S0 + 92U);
          if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 92U, c.A0);
          c.RA = 2148544272U;
          if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
          CastlevaniaChronicles_main.func_800286E8(c, m);
          c.A1 = c.V0;
          if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
          c.V0 = 2147876864U;
          if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
          prev = c.V0;
          // S1 keeps the address of a global record (base minus 22520) for the window tests and
          // the resets below.
          c.S1 = (uint) ((int) c.V0 - 22520);
          if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 2, (short) -22520, c.S1, prev);
          c.V1 = e.ReadU32(c.V0 - 22520U);
          if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 - 22520U, c.V1);
          c.A0 = e.ReadU32(c.S0 + 88U);
          if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 88U, c.A0);
          prev = c.V1;
          // First window: the word at S0+88 must lie strictly between record word 0 − 2048 and
          // record word 0 + 2048, signed. E.g. with record 10000, 9000 passes (7952 < 9000 <
          // 12048) and 12048 does not.
          c.V0 = c.V1 - 2048U;
          if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short) -2048, c.V0, prev);
          lhs = c.V0;
          rhs = c.A0;
          c.V0 = (int) lhs < (int) rhs ? 1U : 0U;
          if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 4, c.V0, lhs, rhs);
          if (c.V0 == 0U)
          {
            prev = c.V1;
            c.V0 = c.V1 + 2048U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short) 2048, c.V0, prev);
          }
          else
          {
            prev = c.V1;
            c.V0 = c.V1 + 2048U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short) 2048, c.V0, prev);
            lhs = c.A0;
            rhs = c.V0;
            c.V0 = (int) lhs < (int) rhs ? 1U : 0U;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 2, c.V0, lhs, rhs);
            if (c.V0 != 0U)
            {
              // Second window: the func_800286E8 result must lie strictly between record word 1 −
              // 8192 and record word 1 itself, signed.
              c.V1 = e.ReadU32(c.S1 + 4U);
              if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 4U, c.V1);
              prev = c.V1;
              c.V0 = c.V1 - 8192U;
              if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short) -8192, c.V0, prev);
              lhs = c.V0;
              rhs = c.A1;
              c.V0 = (int) lhs < (int) rhs ? 1U : 0U;
              if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 5, c.V0, lhs, rhs);
              if (c.V0 == 0U)
              {
                lhs = c.A1;
                rhs = c.V1;
                c.V0 = (int) lhs < (int) rhs ? 1U : 0U;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 3, c.V0, lhs, rhs);
              }
              else
              {
                lhs = c.A1;
                rhs = c.V1;
                c.V0 = (int) lhs < (int) rhs ? 1U : 0U;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 3, c.V0, lhs, rhs);
                if (c.V0 != 0U)
                {
                  // Trigger path: calls func_80015C88 with 16, advances the state byte to 1, then
                  // calls func_80028744; RA is set before each call to the address the callee
                  // returns to.
                  c.A0 = 16U;
                  if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                  c.RA = 2148544360U;
                  if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                  CastlevaniaChronicles_main.func_80015C88(c, m);
                  c.V0 = e.ReadU8(c.S0 + 5U);
                  if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                  prev = c.V0;
                  c.V0 = c.V0 + 1U;
                  if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short) 1, c.V0, prev);
                  e.WriteU8(c.S0 + 5U, (byte) c.V0);
                  if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 5U, c.V0);
                  c.RA = 2148544380U;
                  if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                  CastlevaniaChronicles_main.func_80028744(c, m);
                  c.V1 = 2147876864U;
                  if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                  // Resets the global record: halfword +24 gets 1 from S2, halfwords +32 and +34
                  // and bytes +38 and +45 get 0.
                  e.WriteU16(c.S1 + 24U, (ushort) c.S2);
                  if (Pgxp.CpuTracking) PgxpCpu.Sh(18, c.S1 + 24U, c.S2);
                  e.WriteU16(c.S1 + 34U, (ushort) 0);
                  if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S1 + 34U, 0U);
                  e.WriteU16(c.S1 + 32U, (ushort) 0);
                  if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S1 + 32U, 0U);
                  e.WriteU8(c.S1 + 45U, (byte) 0);
                  if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 45U, 0U);
                  e.WriteU8(c.S1 + 38U, (byte) 0);
                  if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 38U, 0U);
                  c.A0 = e.ReadU32(c.S0 + 88U);
                  if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 88U, c.A0);
                  // A global byte is set to 19 here. State 2 later writes 18 to the same byte.
                  c.V0 = 19U;
                  if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                  e.WriteU8(c.V1 - 28026U, (byte) c.V0);
                  if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 28026U, c.V0);
                  c.V1 = e.ReadU8(c.S0 + 9U);
                  if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                  c.V0 = 2147876864U;
                  if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                  // Clears the S0+86 counter that state 2 increments, so state 2 always starts its
                  // count from zero.
                  e.WriteU16(c.S0 + 86U, (ushort) 0);
                  if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 86U, 0U);
                  // Copies the byte at S0+9 into a global byte and a global halfword. S0+9 is read
                  // a second time for the halfword.
                  e.WriteU8(c.V0 - 27916U, (byte) c.V1);
                  if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 - 27916U, c.V1);
                  c.V1 = e.ReadU8(c.S0 + 9U);
                  if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                  c.V0 = 2147876864U;
                  if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                  // Adding 2047 to a negative value before the arithmetic shift right by 11 makes
                  // the division by 2048 round toward zero: −1 gives 0, not −1. The halfword store
                  // is the same on both sides.
                  if ((int) c.A0 >= 0)
                  {
                    e.WriteU16(c.V0 - 28034U, (ushort) c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 - 28034U, c.V1);
                  }
                  else
                  {
                    e.WriteU16(c.V0 - 28034U, (ushort) c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 - 28034U, c.V1);
                    prev = c.A0;
                    c.A0 = c.A0 + 2047U;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short) 2047, c.A0, prev);
                  }
                  c.V0 = e.ReadU32(c.S0 + 92U);
                  if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 92U, c.V0);
                  // The same rounding for S0+92: T0 becomes the column from S0+88 and T3 the row
                  // from S0+92, both in units of 2048.
                  if ((int) c.V0 >= 0)
                  {
                    prev = c.A0;
                    c.T0 = (uint) ((int) c.A0 >> 11);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(8, 4, 11, c.T0, prev);
                  }
                  else
                  {
                    prev = c.A0;
                    c.T0 = (uint) ((int) c.A0 >> 11);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(8, 4, 11, c.T0, prev);
                    prev = c.V0;
                    c.V0 = c.V0 + 2047U;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short) 2047, c.V0, prev);
                  }
                  prev = c.V0;
                  c.T3 = (uint) ((int) c.V0 >> 11);
                  if (Pgxp.CpuTracking) PgxpCpu.Sra(11, 2, 11, c.T3, prev);
                  prev = c.SP;
                  // A1 walks a byte buffer at SP+16 and A2 counts rows from 0. T2 is the grid base
                  // (base minus 7088); T1 is the base for the row stride read inside the loop.
                  c.A1 = c.SP + 16U;
                  if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (short) 16, c.A1, prev);
                  c.A2 = 0U;
                  if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                  c.V0 = 2147876864U;
                  if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                  prev = c.V0;
                  c.T2 = (uint) ((int) c.V0 - 7088);
                  if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 2, (short) -7088, c.T2, prev);
                  c.T1 = 2147876864U;
                  if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
                  c.A0 = 0U;
                  if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                  // Outer loop over 12 rows. Each row's target row index is T3 + A2 − 2, so the
                  // block starts two rows above T3.
                  while (true)
                  {
                    Interrupts.Poll(c, m);
                    lhs = c.T3;
                    rhs = c.A2;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 11, 6, c.V0, lhs, rhs);
                    prev = c.V0;
                    c.A3 = c.V0 - 2U;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 2, (short) -2, c.A3, prev);
                    while (true)
                    {
                      Interrupts.Poll(c, m);
                      // The row stride is reread from the global halfword on every byte and
                      // multiplied with the row index as signed 32-bit values; only LO is used.
                      c.V0 = (uint) e.ReadU16(c.T1 - 27884U);
                      if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.T1 - 27884U, c.V0);
                      lhs = c.A3;
                      rhs = c.V0;
                      product = (long) (int) lhs * (long) (int) rhs;
                      c.LO = (uint) product;
                      c.HI = (uint) (product >> 32);
                      if (Pgxp.CpuTracking) PgxpCpu.Mult(7, 2, c.HI, c.LO, lhs, rhs, true);
                      c.V1 = (uint) e.ReadU8(c.A1);
                      if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                      c.T4 = c.LO;
                      if (Pgxp.CpuTracking) PgxpCpu.Mflo(12, c.T4, c.LO);
                      lhs = c.T4;
                      rhs = c.T0;
                      c.V0 = lhs + rhs;
                      if (Pgxp.CpuTracking) PgxpCpu.Add(2, 12, 8, c.V0, lhs, rhs);
                      lhs = c.V0;
                      rhs = c.A0;
                      c.V0 = lhs + rhs;
                      if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, lhs, rhs);
                      prev = c.A0;
                      c.A0 = c.A0 + 1U;
                      if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short) 1, c.A0, prev);
                      lhs = c.V0;
                      rhs = c.T2;
                      c.V0 = lhs + rhs;
                      if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 10, c.V0, lhs, rhs);
                      // Writes the source byte to grid address T2 + 1 + row×stride + T0 + column.
                      // E.g. stride 64, row 3, T0 5, column 2 gives T2 + 1 + 192 + 7.
                      e.WriteU8(c.V0 + 1U, (byte) c.V1);
                      if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 1U, c.V1);
                      prev = c.A0;
                      // Nine columns per row. A0 is incremented before the test, so the last
                      // column written is 8.
                      c.V0 = (int) c.A0 < 9 ? 1U : 0U;
                      if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, (short) 9, c.V0, prev);
                      if (c.V0 == 0U)
                        break;
                      prev = c.A1;
                      c.A1 = c.A1 + 1U;
                      if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short) 1, c.A1, prev);
                    }
                    // Advances A1 past the last byte of the row. Over all rows the buffer pointer
                    // moves once per byte, consuming 108 consecutive bytes from SP+16.
                    prev = c.A1;
                    c.A1 = c.A1 + 1U;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short) 1, c.A1, prev);
                    prev = c.A2;
                    c.A2 = c.A2 + 1U;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short) 1, c.A2, prev);
                    prev = c.A2;
                    c.V0 = (int) c.A2 < 12 ? 1U : 0U;
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 6, (short) 12, c.V0, prev);
                    if (c.V0 == 0U)
                      break;
                    c.A0 = 0U;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                  }
                  c.A0 = 0U;
                  if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                  // Stores 65536 into four words at S0+120, S0+136, S0+152 and S0+168, stepping 16
                  // bytes from the starting offset 4 + 116.
                  c.A1 = 65536U;
                  if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                  c.V1 = 4U;
                  if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                  while (true)
                  {
                    Interrupts.Poll(c, m);
                    lhs = c.S0;
                    rhs = c.V1;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 3, c.V0, lhs, rhs);
                    e.WriteU32(c.V0 + 116U, c.A1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.V0 + 116U, c.A1);
                    prev = c.A0;
                    c.A0 = c.A0 + 1U;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short) 1, c.A0, prev);
                    prev = c.A0;
                    c.V0 = (int) c.A0 < 4 ? 1U : 0U;
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, (short) 4, c.V0, prev);
                    if (c.V0 == 0U)
                      break;
                    prev = c.V1;
                    c.V1 = c.V1 + 16U;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short) 16, c.V1, prev);
                  }
                  prev = c.V1;
                  c.V1 = c.V1 + 16U;
                  if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short) 16, c.V1, prev);
                }
              }
            }
          }
        }
      }
      else
      {
        c.V0 = 2U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // The comparison is taken before V1 is overwritten with the limit 127, which is why it is
        // held in a local.
        bool isFinalState = c.V1 == c.V0;
        c.V1 = 127U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        if (isFinalState)
        {
          // State 2: increments the 16-bit counter at S0+86; only when the new value equals 127
          // (e.g. 126 → 127) does the transition run.
          c.V0 = (uint) e.ReadU16(c.S0 + 86U);
          if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 86U, c.V0);
          prev = c.V0;
          c.V0 = c.V0 + 1U;
          if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short) 1, c.V0, prev);
          e.WriteU16(c.S0 + 86U, (ushort) c.V0);
          if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 86U, c.V0);
          prev = c.V0;
          c.V0 = c.V0 & 65535U;
          if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort) 65535, c.V0, prev);
          if (c.V0 != c.V1)
          {
            c.V1 = 2147876864U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
          }
          else
          {
            c.V1 = 2147876864U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V0 = e.ReadU8(c.S0 + 5U);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            c.A0 = 2147876864U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            prev = c.V0;
            c.V0 = c.V0 + 1U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short) 1, c.V0, prev);
            e.WriteU8(c.S0 + 5U, (byte) c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 5U, c.V0);
            // Increments a global byte and passes its new low 8 bits as A1, with another global
            // byte as A0, to func_80018720.
            c.V0 = e.ReadU8(c.V1 - 27952U);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            c.A0 = e.ReadU8(c.A0 - 27964U);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
            prev = c.V0;
            c.V0 = c.V0 + 1U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short) 1, c.V0, prev);
            e.WriteU8(c.V1 - 27952U, (byte) c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 27952U, c.V0);
            prev = c.V0;
            c.A1 = c.V0 & 255U;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 2, (ushort) 255, c.A1, prev);
            c.RA = 2148544756U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80018720(c, m);
            c.V1 = 2147876864U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // After the call, the global byte that state 0 set to 19 is set to 18.
            c.V0 = 18U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            e.WriteU8(c.V1 - 28026U, (byte) c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 28026U, c.V0);
          }
        }
      }
    }
    // Restores RA, S2, S1 and S0 from the top of the 152-byte frame and releases it. Every path
    // except the hand-off to func_80102E84 reaches this point.
    c.RA = e.ReadU32(c.SP + 148U);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 148U, c.RA);
    c.S2 = e.ReadU32(c.SP + 144U);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 144U, c.S2);
    c.S1 = e.ReadU32(c.SP + 140U);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 140U, c.S1);
    c.S0 = e.ReadU32(c.SP + 136U);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 136U, c.S0);
    prev = c.SP;
    c.SP = c.SP + 152U;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short) 152, c.SP, prev);
  }
}
