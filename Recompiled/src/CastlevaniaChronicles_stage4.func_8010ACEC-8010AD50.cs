/*
 * Walks 84 consecutive entries of 180 bytes each, using MIPS-style register code over a CpuContext
 * and memory, and mirrors each register write to the Pgxp tracker when CpuTracking is set.
 * func_8010AD50_stage4 is a complete routine: it saves S0–S3 and RA in a 40-byte frame, then, for
 * each entry whose byte at offset 4 equals 1, dispatches on the byte at offset 1 to one of six
 * handlers, passing its own A0 and the entry address. The other five methods are steps of a second
 * walk that share S0 and S1 as entry pointers stepped by 180 and S2 as a counter. Each step either
 * jumps to func_8010AC6C for the next entry or unwinds a 32-byte frame once the counter reaches
 * 84.
 */
using static RecompOne.Runtime.Pgxp.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;
using static RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage4 {


    // TARGET: 0x8010ACEC

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8010ACEC(CpuContext c, IMemory m) {
        uint temp;
        // The entry pointer in S0 is the only argument to func_80104194; 4 and 16 are the MIPS
        // register numbers of A0 and S0 that the tracker records.
        c.A0 = c.S0; if (CpuTracking) Move(4, 16, c.A0);
      // RA is loaded with the address after the call, the value a MIPS jal would leave, so the
      // tracked return address matches.
      c.RA = 0x8010ACF4; if (CpuTracking) Const(31, c.RA);
      func_80104194(c, m);
      // S1 is stepped here because func_8010AD28 does not step it, so every path into that counter
      // check moves S1 by exactly one 180-byte entry.
      temp = c.S1; c.S1 = c.S1 + 180; if (CpuTracking) Addi(17,17,180, c.S1, temp);
      func_8010AD28(c, m);return;
    }

    // TARGET: 0x8010AD04

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8010AD04_stage4(CpuContext c, IMemory m) {
        var mv = (PSMemory)m; uint temp;
        // The call for this entry has already happened, so S1 and S0 each move to the next entry
        // and S2 counts the entry just finished.
        temp = c.S1; c.S1 = c.S1 + 180; if (CpuTracking) Addi(17,17,180, c.S1, temp);
      temp = c.S2; c.S2 = c.S2 + 1; if (CpuTracking) Addi(18,18,1, c.S2, temp);
      // This is a signed compare. If S2 was 82 it becomes 83 and the walk continues; if it was 83
      // it becomes 84, V0 is 0, and the frame is unwound.
      temp = c.S2; c.V0 = (int)c.S2 < 84 ? 1u : 0; if (CpuTracking) Slti(2,18,84, c.V0, temp);
      if (c.V0 != 0) {
          {temp = c.S0; c.S0 = c.S0 + 180; if (CpuTracking) Addi(16,16,180, c.S0, temp);}
          // S0 is stepped before the tail jump because both branches need it on the next entry.
          func_8010AC6C(c, m);return;
      }
      {temp = c.S0; c.S0 = c.S0 + 180; if (CpuTracking) Addi(16,16,180, c.S0, temp);}
      // RA, S2, S1 and S0 are reloaded from offsets 28 to 16 of the 32-byte frame, and only then
      // is SP released.
      c.RA = mv.ReadU32(c.SP + 28); if (CpuTracking) Lw(31, c.SP + 28, c.RA);
      c.S2 = mv.ReadU32(c.SP + 24); if (CpuTracking) Lw(18, c.SP + 24, c.S2);
      c.S1 = mv.ReadU32(c.SP + 20); if (CpuTracking) Lw(17, c.SP + 20, c.S1);
      c.S0 = mv.ReadU32(c.SP + 16); if (CpuTracking) Lw(16, c.SP + 16, c.S0);
      temp = c.SP; c.SP = c.SP + 32; if (CpuTracking) Addi(29,29,32, c.SP, temp);return;
      
    }

    // TARGET: 0x8010AD0C

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8010AD0C(CpuContext c, IMemory m) {
        uint temp;
        // This works like func_8010ACEC but hands the entry pointer to func_8010A4B4 instead.
        c.A0 = c.S0; if (CpuTracking) Move(4, 16, c.A0);
      c.RA = 0x8010AD14; if (CpuTracking) Const(31, c.RA);
      func_8010A4B4(c, m);
      temp = c.S1; c.S1 = c.S1 + 180; if (CpuTracking) Addi(17,17,180, c.S1, temp);
      func_8010AD28(c, m);return;
    }

    // TARGET: 0x8010AD24

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8010AD24(CpuContext c, IMemory m) {
        var mv = (PSMemory)m; uint temp;
        // This has the same effect as func_8010AD04_stage4: it steps S1 and S0, counts in S2, and
        // either continues in func_8010AC6C or unwinds.
        temp = c.S1; c.S1 = c.S1 + 180; if (CpuTracking) Addi(17,17,180, c.S1, temp);
      temp = c.S2; c.S2 = c.S2 + 1; if (CpuTracking) Addi(18,18,1, c.S2, temp);
      temp = c.S2; c.V0 = (int)c.S2 < 84 ? 1u : 0; if (CpuTracking) Slti(2,18,84, c.V0, temp);
      if (c.V0 != 0) {
          {temp = c.S0; c.S0 = c.S0 + 180; if (CpuTracking) Addi(16,16,180, c.S0, temp);}
          func_8010AC6C(c, m);return;
      }
      {temp = c.S0; c.S0 = c.S0 + 180; if (CpuTracking) Addi(16,16,180, c.S0, temp);}
      c.RA = mv.ReadU32(c.SP + 28); if (CpuTracking) Lw(31, c.SP + 28, c.RA);
      c.S2 = mv.ReadU32(c.SP + 24); if (CpuTracking) Lw(18, c.SP + 24, c.S2);
      c.S1 = mv.ReadU32(c.SP + 20); if (CpuTracking) Lw(17, c.SP + 20, c.S1);
      c.S0 = mv.ReadU32(c.SP + 16); if (CpuTracking) Lw(16, c.SP + 16, c.S0);
      temp = c.SP; c.SP = c.SP + 32; if (CpuTracking) Addi(29,29,32, c.SP, temp);return;
      
    }

    // TARGET: 0x8010AD28

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8010AD28(CpuContext c, IMemory m) { var mv = (PSMemory)m; uint temp;
      // This is the shared counter check for paths that have already stepped S1, so only S2 and S0
      // move here.
      temp = c.S2; c.S2 = c.S2 + 1; if (CpuTracking) Addi(18,18,1, c.S2, temp);
      temp = c.S2; c.V0 = (int)c.S2 < 84 ? 1u : 0; if (CpuTracking) Slti(2,18,84, c.V0, temp);
      if (c.V0 != 0) {
          {temp = c.S0; c.S0 = c.S0 + 180; if (CpuTracking) Addi(16,16,180, c.S0, temp);}
          func_8010AC6C(c, m);return;
      }
      {temp = c.S0; c.S0 = c.S0 + 180; if (CpuTracking) Addi(16,16,180, c.S0, temp);}
      c.RA = mv.ReadU32(c.SP + 28); if (CpuTracking) Lw(31, c.SP + 28, c.RA);
      c.S2 = mv.ReadU32(c.SP + 24); if (CpuTracking) Lw(18, c.SP + 24, c.S2);
      c.S1 = mv.ReadU32(c.SP + 20); if (CpuTracking) Lw(17, c.SP + 20, c.S1);
      c.S0 = mv.ReadU32(c.SP + 16); if (CpuTracking) Lw(16, c.SP + 16, c.S0);
      temp = c.SP; c.SP = c.SP + 32; if (CpuTracking) Addi(29,29,32, c.SP, temp);return;
      
    }

    // TARGET: 0x8010AD50

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8010AD50_stage4(CpuContext c, IMemory m) {
        var mv = (PSMemory)m; uint temp;
        // A 40-byte frame is opened. S0–S3 go to offsets 16–28 and RA to 32, because the loop
        // keeps its state in those registers across the handler calls.
        temp = c.SP; c.SP = c.SP - 40; if (CpuTracking) Addi(29,29,-40, c.SP, temp);
      mv.WriteU32(c.SP + 24, c.S2);  if (CpuTracking) Sw(18, c.SP + 24, c.S2);
      // S2 keeps the caller's A0, which is passed unchanged to every handler as its first
      // argument.
      c.S2 = c.A0; if (CpuTracking) Move(18, 4, c.S2);
      mv.WriteU32(c.SP + 16, c.S0);  if (CpuTracking) Sw(16, c.SP + 16, c.S0);
      // S0 holds the current entry address, starting at A1, and S3 is the entry index starting at
      // 0.
      c.S0 = c.A1; if (CpuTracking) Move(16, 5, c.S0);
      mv.WriteU32(c.SP + 28, c.S3);  if (CpuTracking) Sw(19, c.SP + 28, c.S3);
      c.S3 = 0; if (CpuTracking) Move(19, 0, c.S3);
      mv.WriteU32(c.SP + 20, c.S1);  if (CpuTracking) Sw(17, c.SP + 20, c.S1);
      // S1 points one byte into the entry, so S1 + 3 reads offset 4 and S1 + 0 reads offset 1. For
      // example, with A1 = 0x80100000, entry 2 starts at 0x80100168, its flag is at 0x8010016C and
      // its type at 0x80100169.
      temp = c.S0; c.S1 = c.S0 + 1; if (CpuTracking) Addi(17,16,1, c.S1, temp);
      mv.WriteU32(c.SP + 32, c.RA);  if (CpuTracking) Sw(31, c.SP + 32, c.RA);
  
  while (true) {
    // Pending interrupts get a chance to run once per entry, since the loop makes up to 84 passes.
    Poll(c, m); // interrupt point
    // The tracker is told that V1 no longer holds a tracked value after this byte load.
    c.V1 = mv.ReadU8(c.S1 + 3); if (CpuTracking) Invalidate(3);
      c.V0 = 1; if (CpuTracking) Const(2, c.V0);
      // An entry whose offset-4 byte is anything but 1 is skipped. Only S1 moves here; S0 moves at
      // the bottom of the loop.
      if (c.V1 != c.V0) {
          c.V0 = 0x2B; if (CpuTracking) Const(2, c.V0);
          temp = c.S1; c.S1 = c.S1 + 180; if (CpuTracking) Addi(17,17,180, c.S1, temp);
      } else {
        c.V0 = 0x2B; if (CpuTracking) Const(2, c.V0);
          c.V1 = mv.ReadU8(c.S1 + 0); if (CpuTracking) Invalidate(3);
          // Type 0x2B is tested first. The remaining types are split by signed compares against 44
          // and 92 into a low group (15, 36) and a high group (84, 91, 100).
          if (c.V1 == c.V0) {
              temp = c.V1; c.V0 = (int)c.V1 < 44 ? 1u : 0; if (CpuTracking) Slti(2,3,44, c.V0, temp);
              c.A0 = c.S2; if (CpuTracking) Move(4, 18, c.A0);
              c.A1 = c.S0; if (CpuTracking) Move(5, 16, c.A1);
              c.RA = 0x8010AE54; if (CpuTracking) Const(31, c.RA);
              // Every handler receives A0 = the saved first argument and A1 = the current entry
              // address.
              CastlevaniaChronicles_main.func_80028154(c, m);
              temp = c.S1; c.S1 = c.S1 + 180; if (CpuTracking) Addi(17,17,180, c.S1, temp);
          } else {
              temp = c.V1; c.V0 = (int)c.V1 < 44 ? 1u : 0; if (CpuTracking) Slti(2,3,44, c.V0, temp);
              if (c.V0 != 0) {
                  c.V0 = 15; if (CpuTracking) Const(2, c.V0);
                  // Type 15 goes to func_80026AC8 and type 36 to func_800241A4; any other type
                  // below 44 calls nothing.
                  if (c.V1 == c.V0) {
                      c.V0 = 36; if (CpuTracking) Const(2, c.V0);
                      c.A0 = c.S2; if (CpuTracking) Move(4, 18, c.A0);
                      c.A1 = c.S0; if (CpuTracking) Move(5, 16, c.A1);
                      c.RA = 0x8010ADFC; if (CpuTracking) Const(31, c.RA);
                      CastlevaniaChronicles_main.func_80026AC8(c, m);
                  } else {
                      c.V0 = 36; if (CpuTracking) Const(2, c.V0);
                      c.A0 = c.S2; if (CpuTracking) Move(4, 18, c.A0);
                      if (c.V1 == c.V0) {
                          c.A1 = c.S0; if (CpuTracking) Move(5, 16, c.A1);
                          c.RA = 0x8010AE0C; if (CpuTracking) Const(31, c.RA);
                          CastlevaniaChronicles_main.func_800241A4(c, m);
                      }
                  }
                  temp = c.S1; c.S1 = c.S1 + 180; if (CpuTracking) Addi(17,17,180, c.S1, temp);
              } else {
                  c.V0 = 15; if (CpuTracking) Const(2, c.V0);
                  c.V0 = 91; if (CpuTracking) Const(2, c.V0);
                  // Type 91 goes to func_801096F4. Below 92 only 84 is handled, by func_801049E4,
                  // and at 92 or above only 100, by func_8010A1C8. For example, type 95 fails the
                  // 91 test, is not below 92 and is not 100, so no handler runs.
                  if (c.V1 == c.V0) {
                      temp = c.V1; c.V0 = (int)c.V1 < 92 ? 1u : 0; if (CpuTracking) Slti(2,3,92, c.V0, temp);
                      c.A0 = c.S2; if (CpuTracking) Move(4, 18, c.A0);
                      c.A1 = c.S0; if (CpuTracking) Move(5, 16, c.A1);
                      c.RA = 0x8010AE30; if (CpuTracking) Const(31, c.RA);
                      func_801096F4(c, m);
                  } else {
                      temp = c.V1; c.V0 = (int)c.V1 < 92 ? 1u : 0; if (CpuTracking) Slti(2,3,92, c.V0, temp);
                      if (c.V0 != 0) {
                          c.V0 = 84; if (CpuTracking) Const(2, c.V0);
                          c.A0 = c.S2; if (CpuTracking) Move(4, 18, c.A0);
                          if (c.V1 == c.V0) {
                              c.A1 = c.S0; if (CpuTracking) Move(5, 16, c.A1);
                              c.RA = 0x8010AE1C; if (CpuTracking) Const(31, c.RA);
                              func_801049E4(c, m);
                          }
                      } else {
                          c.V0 = 84; if (CpuTracking) Const(2, c.V0);
                          c.V0 = 100; if (CpuTracking) Const(2, c.V0);
                          c.A0 = c.S2; if (CpuTracking) Move(4, 18, c.A0);
                          if (c.V1 == c.V0) {
                              c.A1 = c.S0; if (CpuTracking) Move(5, 16, c.A1);
                              c.RA = 0x8010AE40; if (CpuTracking) Const(31, c.RA);
                              func_8010A1C8(c, m);
                          }
                      }
                  }
                  temp = c.S1; c.S1 = c.S1 + 180; if (CpuTracking) Addi(17,17,180, c.S1, temp);
              }
          }
      }
          // S3 counts every entry whatever its flag byte. Once it reaches 84 the loop breaks
          // without the in-loop step of S0.
          temp = c.S3; c.S3 = c.S3 + 1; if (CpuTracking) Addi(19,19,1, c.S3, temp);
          temp = c.S3; c.V0 = (int)c.S3 < 84 ? 1u : 0; if (CpuTracking) Slti(2,19,84, c.V0, temp);
          if (c.V0 == 0)
              break;
          temp = c.S0; c.S0 = c.S0 + 180; if (CpuTracking) Addi(16,16,180, c.S0, temp);
  }
      temp = c.S0; c.S0 = c.S0 + 180; if (CpuTracking) Addi(16,16,180, c.S0, temp);
      // RA and S0–S3 are restored from the slots filled at entry, then the 40 bytes are released.
      c.RA = mv.ReadU32(c.SP + 32); if (CpuTracking) Lw(31, c.SP + 32, c.RA);
      c.S3 = mv.ReadU32(c.SP + 28); if (CpuTracking) Lw(19, c.SP + 28, c.S3);
      c.S2 = mv.ReadU32(c.SP + 24); if (CpuTracking) Lw(18, c.SP + 24, c.S2);
      c.S1 = mv.ReadU32(c.SP + 20); if (CpuTracking) Lw(17, c.SP + 20, c.S1);
      c.S0 = mv.ReadU32(c.SP + 16); if (CpuTracking) Lw(16, c.SP + 16, c.S0);
      temp = c.SP; c.SP = c.SP + 40; if (CpuTracking) Addi(29,29,40, c.SP, temp);
      return;
    }
}
