/*
 * Updates the object addressed by S1 by reading and writing the CpuContext registers and the
 * IMemory it is given, and mirrors each register or memory step to PgxpCpu when Pgxp.CpuTracking
 * is on. It first picks a 180-byte record by the index in A0 and fills words starting at
 * record+116 from a byte table, one per slot from A1 up to 3. It jumps through a handler table as
 * soon as one of those bytes lies in 2..63. Otherwise it calls func_80027134 on S1 and, unless
 * that returns -1, updates positions, countdowns and a toggle bit, may jump through a second table
 * keyed by the byte at S1+5, and can write four offset points built from func_8001468C results.
 * Paths that do not dispatch end by restoring S0–S3 and RA from the 64-byte frame at SP and
 * popping it.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

public static partial class CastlevaniaChronicles_stage2 {
  /// <summary>
  /// Reads A0 (record index), A1 (first slot), S1 (object pointer) and SP (frame holding saved
  /// S0–S3 at +40..+52 and RA at +56) from the context as the caller left them.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void func_8010B394_stage2(CpuContext c, IMemory m) {
    // The cast throws InvalidCastException if the IMemory passed in is not a PSMemory.
    PSMemory mem = (PSMemory)m;
    c.V0 = 2148597760;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    uint dz4 = c.V0;
    // T4 is the byte-table base used in the slot loop.
    c.T4 = c.V0 - 5620;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(12, 2, -5620, c.T4, dz4);
    c.V0 = 2148532224;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    uint dz5 = c.V0;
    // T3 is the base of the word table of handler addresses, indexed by the table byte minus 2.
    c.T3 = c.V0 + 2168;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 2, 2168, c.T3, dz5);
    c.V0 = 2147876864;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    uint dz6 = c.V0;
    c.T1 = c.V0 - 22520;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 2, -22520, c.T1, dz6);
    c.T0 = 9;
    if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
    // Multiplies A0 by 180 using only shifts and adds: 3*A0, then 48*A0 - 3*A0 = 45*A0, then times
    // 4; for A0 = 2 this gives 6, 96 - 6 = 90, and 360.
    uint dz12 = c.A0;
    c.V1 = c.A0 << 1;
    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 1, c.V1, dz12);
    uint dz13 = c.V1;
    uint dz14 = c.A0;
    c.V1 = dz13 + dz14;
    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, dz13, dz14);
    uint dz18 = c.V1;
    c.V0 = c.V1 << 4;
    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, dz18);
    uint dz19 = c.V0;
    uint dz20 = c.V1;
    c.V0 = dz19 - dz20;
    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, dz19, dz20);
    // dz24 keeps V0 before the in-place shift so PgxpCpu.Sll receives the source operand rather
    // than the result; every dz local serves this purpose.
    uint dz24 = c.V0;
    c.V0 = c.V0 << 2;
    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, dz24);
    c.V1 = 2147876864;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
    uint dz28 = c.V1;
    c.V1 = c.V1 - 22456;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -22456, c.V1, dz28);
    uint dz30 = c.V0;
    uint dz31 = c.V1;
    c.V0 = dz30 + dz31;
    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, dz30, dz31);
    c.A3 = c.V0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(7, 2, c.A3);
    c.A0 = c.A3;
    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 7, c.A0);
    // The byte address is T4 + A1 + T2*4, so each step of T2 moves four bytes, one per slot.
    c.T2 = mem.ReadU32(c.S1 + 164);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.S1 + 164, c.T2);
    c.A2 = 16;
    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
    mem.WriteU32(c.S1 + 132, c.A3);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.S1 + 132, c.A3);
    while (true)
    {
      // Interrupts are polled once per iteration of every loop here.
      Interrupts.Poll(c, m);
      uint dzA = c.T2;
      c.V0 = c.T2 << 2;
      if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 10, 2, c.V0, dzA);
      uint dzB = c.A1;
      uint dzC = c.V0;
      c.V0 = dzB + dzC;
      if (Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 2, c.V0, dzB, dzC);
      uint dzD = c.V0;
      uint dzE = c.T4;
      c.V0 = dzD + dzE;
      if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 12, c.V0, dzD, dzE);
      // The byte is zero-extended and stored as a whole word at A0+116 before the range test, so
      // the slot is written even when the code then dispatches.
      c.V0 = mem.ReadU8(c.V0);
      if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
      uint dz1E = c.V0;
      c.V1 = c.V0 - 2;
      if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, -2, c.V1, dz1E);
      mem.WriteU32(c.A0 + 116, c.V0);
      if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 116, c.V0);
      uint dz1F = c.V1;
      // The unsigned compare of byte-2 < 62 accepts only 2..63; bytes 0 and 1 wrap to 4294967294
      // and 4294967295 and fail, as do 64 and up. For a byte of 5 the handler comes from T3+12.
      c.V0 = c.V1 < 62 ? 1U : 0;
      if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, 62, c.V0, dz1F);
      if (c.V0 == 0) {
        uint dz23 = c.V1;
        c.V0 = c.V1 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, dz23);
      } else {
        uint dz25 = c.V1;
        c.V0 = c.V1 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, dz25);
        uint dz26 = c.V0;
        uint dz27 = c.T3;
        c.V0 = dz26 + dz27;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 11, c.V0, dz26, dz27);
        uint address = c.V0;
        c.V0 = mem.ReadU32(address);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address, c.V0);
        // The handler runs through Dispatcher.Call, and returning straight away skips the rest of
        // the update and the register restore below.
        Dispatcher.Call(c, m, c.V0);
        return;
      }
      // Moves to the next slot; the signed test ends the loop once A1 reaches 4, but the body
      // always runs at least once, even if A1 starts at 4 or more.
      uint dz29 = c.A0;
      c.A0 = c.A0 + 4;
      if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 4, c.A0, dz29);
      uint dz2A = c.A1;
      c.A1 = c.A1 + 1;
      if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 1, c.A1, dz2A);
      uint dz2B = c.A1;
      c.V0 = (int)c.A1 < 4 ? 1U : 0;
      if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, 4, c.V0, dz2B);
      if (c.V0 == 0) {
        break;
      }
      uint dz32 = c.A2;
      c.A2 = c.A2 + 4;
      if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 4, c.A2, dz32);
    }
    uint dz33 = c.A2;
    c.A2 = c.A2 + 4;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 4, c.A2, dz33);
    // After the scan, a byte at a fixed address is set to 1.
    c.V1 = 2148597760;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
    c.V0 = 1;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    mem.WriteU8(c.V1 - 5624, (byte)c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 5624, c.V0);
    // A byte at S1+8 equal to 254 skips the entire update and goes straight to the restore.
    c.V1 = mem.ReadU8(c.S1 + 8);
    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
    c.V0 = 254;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    uint dz37;
    uint dz38;
    uint dz39;
    uint dz3A;
    uint dz3B;
    uint dz3C;
    uint dz3D;
    uint dz3E;
    uint dz3F;
    uint dz40;
    uint dz41;
    uint dz42;
    uint dz43;
    if (c.V1 != c.V0) {
      // S1 is passed in A0, and RA is loaded before the call as the callee expects.
      c.A0 = c.S1;
      if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
      c.RA = 2148578472;
      if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
      CastlevaniaChronicles_main.func_80027134(c, m);
      // A return value of -1 (uint.MaxValue) skips the update.
      c.V1 = uint.MaxValue;
      if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
      if (c.V0 != c.V1) {
        c.V0 = mem.ReadU32(c.S1 + 88);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 88, c.V0);
        c.V1 = mem.ReadU32(c.S1 + 156);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 156, c.V1);
        c.S2 = mem.ReadU32(c.S1 + 132);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.S1 + 132, c.S2);
        dz37 = c.V0;
        dz38 = c.V1;
        c.V0 = dz37 - dz38;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, dz37, dz38);
        mem.WriteU32(c.S2 + 88, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 88, c.V0);
        c.V0 = mem.ReadU32(c.S1 + 92);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 92, c.V0);
        c.V1 = mem.ReadU32(c.S1 + 160);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 160, c.V1);
        dz39 = c.V0;
        dz3A = c.V1;
        c.V0 = dz39 - dz3A;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, dz39, dz3A);
        mem.WriteU32(c.S2 + 92, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 92, c.V0);
        c.V0 = mem.ReadU8(c.S1 + 11);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        // A nonzero byte at S1+11 triggers a one-shot reset that clears that byte first, so the
        // next call skips it unless it is set again. The reset sets state byte S1+5 to 7, counter
        // S1+176 to 0, halfword S1+86 to 32, S1+168 to 16, and ORs bit 64 into S1+128.
        if (c.V0 == 0) {
          c.V0 = 31;
          if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        } else {
          c.V0 = 31;
          if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
          mem.WriteU8(c.S1 + 11, (byte)(0));
          if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 11, 0);
          mem.WriteU8(c.S1 + 3, (byte)(0));
          if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 3, 0);
          mem.WriteU8(c.S2 + 3, (byte)(0));
          if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 3, 0);
          mem.WriteU8(c.S1 + 7, (byte)c.V0);
          if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 7, c.V0);
          c.V0 = 32;
          if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
          mem.WriteU16(c.S1 + 86, (ushort)c.V0);
          if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 86, c.V0);
          c.V0 = 16;
          if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
          mem.WriteU32(c.S1 + 168, c.V0);
          if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 168, c.V0);
          c.V0 = mem.ReadU32(c.S1 + 128);
          if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 128, c.V0);
          c.V1 = 7;
          if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
          mem.WriteU32(c.S1 + 176, 0);
          if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 176, 0);
          mem.WriteU8(c.S1 + 5, (byte)c.V1);
          if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 5, c.V1);
          dz3B = c.V0;
          c.V0 = c.V0 | 64;
          if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 64, c.V0, dz3B);
          mem.WriteU32(c.S1 + 128, c.V0);
          if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 128, c.V0);
        }
        // Adds the words at S1+96 and S1+100 into the positions at S1+88 and S1+92.
        c.V0 = mem.ReadU32(c.S1 + 88);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 88, c.V0);
        c.V1 = mem.ReadU32(c.S1 + 92);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 92, c.V1);
        c.A1 = mem.ReadU32(c.S1 + 100);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 100, c.A1);
        c.A0 = mem.ReadU32(c.S1 + 96);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 96, c.A0);
        dz3C = c.V1;
        dz3D = c.A1;
        c.V1 = dz3C + dz3D;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, dz3C, dz3D);
        mem.WriteU32(c.S1 + 92, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 92, c.V1);
        c.V1 = mem.ReadU8(c.S1 + 5);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        dz3E = c.V0;
        dz3F = c.A0;
        c.V0 = dz3E + dz3F;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, dz3E, dz3F);
        mem.WriteU32(c.S1 + 88, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 88, c.V0);
        c.V0 = 8;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // When the state byte is 8, both countdowns below are left unchanged.
        if (c.V1 != c.V0) {
          c.V0 = mem.ReadU32(c.S1 + 176);
          if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 176, c.V0);
          // Two-stage countdown: while S1+176 is positive it is decremented; once it is 0 or less,
          // the halfword at S1+86 is decremented until it reaches 0 and then stays there. Straight
          // after the reset (176 = 0, 86 = 32), 32 calls bring S1+86 to 0.
          if ((int)(c.V0) <= (int)(0)) {
            dz40 = c.V0;
            c.V0 = c.V0 - 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, dz40);
            // ReadU16 zero-extends, and the value is only compared with zero.
            c.V0 = mem.ReadU16(c.S1 + 86);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 86, c.V0);
            if (c.V0 == 0) {
              dz42 = c.V0;
              c.V0 = c.V0 - 1;
              if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, dz42);
            } else {
              dz43 = c.V0;
              c.V0 = c.V0 - 1;
              if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, dz43);
              mem.WriteU16(c.S1 + 86, (ushort)c.V0);
              if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 86, c.V0);
            }
          } else {
            dz41 = c.V0;
            c.V0 = c.V0 - 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, dz41);
            mem.WriteU32(c.S1 + 176, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 176, c.V0);
          }
        }
        // The state byte is read again because the reset may have just set it to 7. States 0..9
        // dispatch through the table at 2148532224 + 2416; state 7 uses offset 28. States 10 and
        // up fall through.
        c.V1 = mem.ReadU8(c.S1 + 5);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        uint dz44 = c.V1;
        c.V0 = c.V1 < 10 ? 1U : 0;
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, 10, c.V0, dz44);
        if (c.V0 == 0) {
          c.V0 = 2148532224;
          if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        } else {
          c.V0 = 2148532224;
          if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
          uint dz45 = c.V0;
          c.V0 = c.V0 + 2416;
          if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 2416, c.V0, dz45);
          uint dz46 = c.V1;
          c.V1 = c.V1 << 2;
          if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, dz46);
          uint dz47 = c.V1;
          uint dz48 = c.V0;
          c.V1 = dz47 + dz48;
          if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, dz47, dz48);
          c.V0 = mem.ReadU32(c.V1);
          if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
          Dispatcher.Call(c, m, c.V0);
          return;
        }
        // The counter at S1+124 is incremented and stored on both paths. The mask is 15, or 7 when
        // bit 32 of the new value is set.
        c.V0 = mem.ReadU32(c.S1 + 124);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 124, c.V0);
        c.A0 = 15;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        uint dz49 = c.V0;
        c.V1 = c.V0 + 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, 1, c.V1, dz49);
        uint dz4A = c.V1;
        c.V0 = c.V1 & 32;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 32, c.V0, dz4A);
        if (c.V0 == 0) {
          mem.WriteU32(c.S1 + 124, c.V1);
          if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 124, c.V1);
        } else {
          mem.WriteU32(c.S1 + 124, c.V1);
          if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 124, c.V1);
          c.A0 = 7;
          if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        }
        uint dz4B = c.V1;
        uint dz4C = c.A0;
        c.V0 = dz4B & dz4C;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 3, 4, c.V0, dz4B, dz4C);
        // Bit 0 of S1+136 is toggled whenever the new counter ANDed with the mask is 0. Going from
        // 15 to 16 toggles it under mask 15, and going from 39 to 40 toggles it under mask 7, so
        // the toggle fires twice as often while bit 32 is set.
        if (c.V0 == 0) {
          c.V0 = mem.ReadU32(c.S1 + 136);
          if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 136, c.V0);
          uint dz4D = c.V0;
          c.V0 = c.V0 ^ 1;
          if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 1, c.V0, dz4D);
          mem.WriteU32(c.S1 + 136, c.V0);
          if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 136, c.V0);
        }
        // The four points are computed only when bit 128 of S1+128 is set; S0 is cleared on both
        // paths.
        c.V0 = mem.ReadU32(c.S1 + 128);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 128, c.V0);
        uint dz4E = c.V0;
        c.V0 = c.V0 & 128;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 128, c.V0, dz4E);
        if (c.V0 == 0) {
          c.S0 = 0;
          if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
        } else {
          c.S0 = 0;
          if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
          // S2 points at a fixed array of four pairs of words (32 bytes) that receives the points.
          c.V1 = 2148663296;
          if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
          // The halfword at S1+84 is zero-extended and 784 is added. S3 is taken from the full
          // 32-bit sum before the store truncates it to 16 bits. Starting from 0, the sum is 784
          // and S3 is 3, so the four angles are 3, 67, 131 and 195.
          c.V0 = mem.ReadU16(c.S1 + 84);
          if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 84, c.V0);
          uint dz4F = c.V1;
          c.S2 = c.V1 - 5272;
          if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 3, -5272, c.S2, dz4F);
          uint dz50 = c.V0;
          c.V0 = c.V0 + 784;
          if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 784, c.V0, dz50);
          uint dz51 = c.V0;
          c.S3 = c.V0 >> 8;
          if (Pgxp.CpuTracking) PgxpCpu.Srl(19, 2, 8, c.S3, dz51);
          mem.WriteU16(c.S1 + 84, (ushort)c.V0);
          if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 84, c.V0);
          // Each pass adds 64 to S3, spacing the four angles a quarter of 256 apart; the & 255
          // wraps any angle past 255.
          while (true)
          {
            Interrupts.Poll(c, m);
            uint dz52 = c.S3;
            // func_8001468C receives the angle in A0 and pointers to the halfwords at SP+32 and
            // SP+34. Both halfwords are read back, sign-extended, after the call.
            c.A0 = c.S3 & 255;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 19, 255, c.A0, dz52);
            uint dz53 = c.SP;
            c.A1 = c.SP + 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 32, c.A1, dz53);
            uint dz54 = c.SP;
            c.A2 = c.SP + 34;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 34, c.A2, dz54);
            c.RA = 2148580332;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_8001468C(c, m);
            c.A1 = mem.ReadU32(c.S1 + 116);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 116, c.A1);
            // Each coordinate is the word at S1+116 (or S1+120) times the returned halfword, then
            // arithmetic-shifted right by 8, using the low word of the signed 64-bit product. A
            // scale of 256 and a halfword of 100 give 25600 >> 8 = 100.
            c.V0 = (uint)(short)mem.ReadU16(c.SP + 32);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 32, c.V0);
            uint dz55 = c.A1;
            uint dz56 = c.V0;
            long dz57 = (long)((int)dz55) * (long)((int)dz56);
            c.LO = (uint)dz57;
            c.HI = (uint)(dz57 >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(5, 2, c.HI, c.LO, dz55, dz56, true);
            c.A0 = mem.ReadU32(c.S1 + 120);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 120, c.A0);
            c.A1 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(5, c.A1, c.LO);
            c.V0 = (uint)(short)mem.ReadU16(c.SP + 34);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 34, c.V0);
            uint dz58 = c.A0;
            uint dz59 = c.V0;
            long dz5A = (long)((int)dz58) * (long)((int)dz59);
            c.LO = (uint)dz5A;
            c.HI = (uint)(dz5A >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 2, c.HI, c.LO, dz58, dz59, true);
            uint dz5B = c.S3;
            c.S3 = c.S3 + 64;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, 64, c.S3, dz5B);
            uint dz5C = c.S0;
            c.S0 = c.S0 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, dz5C);
            c.V0 = mem.ReadU32(c.S1 + 88);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 88, c.V0);
            uint dz5D = c.A1;
            c.A1 = (uint)((int)(c.A1) >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 8, c.A1, dz5D);
            uint dz5E = c.A1;
            uint dz5F = c.V0;
            c.A1 = dz5E + dz5F;
            if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, dz5E, dz5F);
            c.V0 = mem.ReadU32(c.S1 + 156);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 156, c.V0);
            c.V1 = mem.ReadU32(c.S1 + 92);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 92, c.V1);
            uint dz60 = c.A1;
            uint dz61 = c.V0;
            c.A1 = dz60 - dz61;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 5, 2, c.A1, dz60, dz61);
            c.A0 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(4, c.A0, c.LO);
            uint dz62 = c.A0;
            c.A0 = (uint)((int)(c.A0) >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 8, c.A0, dz62);
            uint dz63 = c.A0;
            uint dz64 = c.V1;
            c.A0 = dz63 + dz64;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 3, c.A0, dz63, dz64);
            c.V1 = mem.ReadU32(c.S1 + 160);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 160, c.V1);
            uint dz65 = c.S0;
            c.V0 = (int)c.S0 < 4 ? 1U : 0;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, 4, c.V0, dz65);
            mem.WriteU32(c.S2, c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.S2, c.A1);
            uint dz66 = c.A0;
            c.A0 = dz66 - c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 3, c.A0, dz66, c.V1);
            mem.WriteU32(c.S2 + 4, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S2 + 4, c.A0);
            if (c.V0 == 0) {
              break;
            }
            uint dzF = c.S2;
            c.S2 = c.S2 + 8;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 8, c.S2, dzF);
          }
          uint dz10 = c.S2;
          c.S2 = c.S2 + 8;
          if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 8, c.S2, dz10);
        }
      }
    }
    // Only the paths that do not dispatch reach this point. They restore RA and S3..S0 from the
    // frame and release its 64 bytes.
    c.RA = mem.ReadU32(c.SP + 56);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 56, c.RA);
    c.S3 = mem.ReadU32(c.SP + 52);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 52, c.S3);
    c.S2 = mem.ReadU32(c.SP + 48);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 48, c.S2);
    c.S1 = mem.ReadU32(c.SP + 44);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 44, c.S1);
    c.S0 = mem.ReadU32(c.SP + 40);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 40, c.S0);
    uint dzF0 = c.SP;
    c.SP = c.SP + 64;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 64, c.SP, dzF0);
    return;
  }
}
