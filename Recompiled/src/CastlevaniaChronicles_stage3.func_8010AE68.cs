/*
 * Prepares four records in a table of 180-byte entries, picked by the four slot indices stored at
 * the object in S2 (offsets 116, 120, 124, 128). The result of func_80014754, reduced mod 3,
 * decides whether each record takes a word from the stack buffer at SP+16 or gets zero. Four loops
 * then run, each over the same four slot indices. They set flags and fields, add a step value to a
 * field, turn a halfword from func_8001468C into a signed value, and derive the word at offset 96.
 * The helpers func_8010A1B8, func_8010A300, func_8010A4BC and func_8010A774 are called with S2 at
 * fixed points between these loops. The function ends by reloading RA and S0–S4 from the stack and
 * releasing 64 bytes of it.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Interrupts;
using static RecompOne.Runtime.Pgxp.PgxpCpu;
using static RecompOne.Runtime.Pgxp.Pgxp;

public static partial class CastlevaniaChronicles_stage3 {
  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void func_8010AE68_stage3(CpuContext c, IMemory m) {
    // The cast throws InvalidCastException unless the memory passed in is a PSMemory, since every
    // read and write below goes through psm.
    PSMemory psm = (PSMemory)m;
    // A2 is cleared as an argument to func_80014754; that function's V0 is the value reduced
    // below, and A2 is overwritten afterwards.
    c.A2 = 0; if (CpuTracking) { Move(6, 0, c.A2); }
    c.RA = 2148576884u; if (CpuTracking) { Const(31, c.RA); }
    CastlevaniaChronicles_main.func_80014754(c, m);
    // These two steps build the multiplier 0x55555556. Keeping the high 32 bits of V0 times this
    // gives V0 divided by 3 for the non-negative values traced here: for V0 = 7, the product is
    // 10021590362 and its high word is 2.
    c.V1 = 1431633920; if (CpuTracking) { Lui(3, c.V1); }
    uint t0 = c.V1;
    c.V1 = c.V1 | 21846; if (CpuTracking) { Ori(3, 3, 21846, c.V1, t0); }
    {
      uint rhs = c.V0;
      uint lhs = c.V1;
      {
        // Signed 64-bit product: LO keeps the low word and HI the high word, and only HI is used.
        long value = (long)((int)rhs) * (long)((int)lhs);
        c.LO = (uint)value;
        c.HI = (uint)(value >> 32);
      }
    }
    if (CpuTracking) { Mult(2, 3, c.HI, c.LO, c.V0, c.V1, true); }
    // A0 is 0 for non-negative V0 and -1 for negative V0; subtracting it from HI adds 1 to the
    // quotient for negative inputs.
    c.A0 = (uint)((int)c.V0 >> 31); if (CpuTracking) { Sra(4, 2, 31, c.A0, c.V0); }
    c.T2 = c.HI; if (CpuTracking) { Mfhi(10, c.T2, c.HI); }
    uint t2 = c.T2;
    uint a0 = c.A0;
    c.A0 = t2 - a0;
    if (CpuTracking) { Sub(4, 10, 4, c.A0, t2, a0); }
    uint a01 = c.A0;
    // V1 = quotient*2 + quotient, so V0 - V1 is the remainder; for V0 = 7 it is 7 - 6 = 1.
    c.V1 = c.A0 << (int)1; if (CpuTracking) { Sll(3, 4, 1, c.V1, a01); }
    uint v1 = c.V1;
    uint a02 = c.A0;
    c.V1 = v1 + a02;
    if (CpuTracking) { Add(3, 3, 4, c.V1, v1, a02); }
    uint v0 = c.V0;
    uint v11 = c.V1;
    c.V0 = v0 - v11;
    if (CpuTracking) { Sub(2, 2, 3, c.V0, v0, v11); }
    uint zero = 0;
    uint v02 = c.V0;
    // A2 becomes 1 for a non-zero remainder and 0 otherwise; loop 1 compares it with T0 = 1.
    c.A2 = (uint)(zero < v02 ? 1 : 0); if (CpuTracking) { Sltu(6, 0, 2, c.A2, zero, v02); }
    c.S1 = 0; if (CpuTracking) { Move(17, 0, c.S1); }
    // Base of the 180-byte record table. The same base is rebuilt before each later loop, because
    // the registers holding it are reused in between.
    c.V0 = 2147876864; if (CpuTracking) { Lui(2, c.V0); }
    uint v03 = c.V0;
    c.V0 = c.V0 - 22456; if (CpuTracking) { Addi(2, 2, -22456, c.V0, v03); }
    c.A3 = c.V0; if (CpuTracking) { Move(7, 2, c.A3); }
    c.T1 = 2; if (CpuTracking) { Const(9, c.T1); }
    c.T0 = 1; if (CpuTracking) { Const(8, c.T0); }
    uint sp = c.SP;
    // A1 walks the stack words SP+16, +20, +24, +28, one per slot in loop 1.
    c.A1 = c.SP + 16; if (CpuTracking) { Addi(5, 29, 16, c.A1, sp); }
    c.V0 = (uint)(short)psm.ReadU16(c.S2 + 116u); if (CpuTracking) { Lh(2, c.S2 + 116u, c.V0); }
    c.A0 = c.S2; if (CpuTracking) { Move(4, 18, c.A0); }
    uint t01 = c.T0;
    uint v04 = c.V0;
    c.V1 = v04 << (int)((int)t01 & 31); if (CpuTracking) { Sll(3, 2, (int)t01 & 31, c.V1, v04); }
    uint v12 = c.V1;
    uint v05 = c.V0;
    c.V1 = v12 + v05;
    if (CpuTracking) { Add(3, 3, 2, c.V1, v12, v05); }
    uint v13 = c.V1;
    c.V0 = c.V1 << (int)4; if (CpuTracking) { Sll(2, 3, 4, c.V0, v13); }
    uint v06 = c.V0;
    uint v14 = c.V1;
    c.V0 = v06 - v14;
    if (CpuTracking) { Sub(2, 2, 3, c.V0, v06, v14); }
    uint v07 = c.V0;
    c.V0 = c.V0 << (int)2; if (CpuTracking) { Sll(2, 2, 2, c.V0, v07); }
    uint v08 = c.V0;
    uint a3 = c.A3;
    c.S0 = v08 + a3;
    if (CpuTracking) { Add(16, 2, 7, c.S0, v08, a3); }
    c.V1 = psm.ReadU32(c.S0 + 144u); if (CpuTracking) { Lw(3, c.S0 + 144u, c.V1); }
    c.V0 = c.T0; if (CpuTracking) { Move(2, 8, c.V0); }
    // Slot 0's record gets fixed values: 1 at 120, 8 at 132, 0 at 116, 4 at 136 and 0 at 140.
    psm.WriteU32(c.S0 + 120u, c.V0); if (CpuTracking) { Sw(2, c.S0 + 120u, c.V0); }
    c.V0 = 8; if (CpuTracking) { Const(2, c.V0); }
    psm.WriteU32(c.S0 + 132u, c.V0); if (CpuTracking) { Sw(2, c.S0 + 132u, c.V0); }
    c.V0 = 4; if (CpuTracking) { Const(2, c.V0); }
    psm.WriteU32(c.S0 + 116u, 0); if (CpuTracking) { Sw(0, c.S0 + 116u, 0); }
    psm.WriteU32(c.S0 + 136u, c.V0); if (CpuTracking) { Sw(2, c.S0 + 136u, c.V0); }
    psm.WriteU32(c.S0 + 140u, 0); if (CpuTracking) { Sw(0, c.S0 + 140u, 0); }
    uint v09 = c.V1;
    c.V1 = c.V1 & 247; if (CpuTracking) { Andi(3, 3, 247, c.V1, v09); }
    psm.WriteU32(c.S0 + 144u, c.V1); if (CpuTracking) { Sw(3, c.S0 + 144u, c.V1); }
    // Loop 1 runs exactly four passes, for slot words at S2+116 through S2+128, and recomputes
    // each record address from the slot's halfword.
    while (true) {
      Poll(c, m);
      c.V0 = (uint)(short)psm.ReadU16(c.A0 + 116u); if (CpuTracking) { Lh(2, c.A0 + 116u, c.V0); }
      uint v010 = c.V0;
      c.V1 = c.V0 << (int)1; if (CpuTracking) { Sll(3, 2, 1, c.V1, v010); }
      uint v15 = c.V1;
      uint v011 = c.V0;
      c.V1 = v15 + v011;
      if (CpuTracking) { Add(3, 3, 2, c.V1, v15, v011); }
      uint v16 = c.V1;
      c.V0 = c.V1 << (int)4; if (CpuTracking) { Sll(2, 3, 4, c.V0, v16); }
      uint v012 = c.V0;
      uint v120 = c.V1;
      c.V0 = v012 - v120;
      if (CpuTracking) { Sub(2, 2, 3, c.V0, v012, v120); }
      uint v013 = c.V0;
      c.V0 = c.V0 << (int)2; if (CpuTracking) { Sll(2, 2, 2, c.V0, v013); }
      uint v014 = c.V0;
      uint a31 = c.A3;
      c.S0 = v014 + a31;
      if (CpuTracking) { Add(16, 2, 7, c.S0, v014, a31); }
      c.V0 = psm.ReadU32(c.S0 + 144u); if (CpuTracking) { Lw(2, c.S0 + 144u, c.V0); }
      // Every slot's record gets the byte 2 at offset 5.
      psm.WriteU8(c.S0 + 5, (byte)c.T1); if (CpuTracking) { InvalidateMem(c.S0 + 5, c.T1); }
      uint v015 = c.V0;
      // Bit value 32 is set in the flags word, and both branches store it back.
      c.V0 = c.V0 | 32; if (CpuTracking) { Ori(2, 2, 32, c.V0, v015); }
      // With a non-zero remainder (A2 = 1) the record's words at 156 and 100 are zeroed. Otherwise
      // both take the current stack word at A1.
      if (c.A2 != c.T0) {
        psm.WriteU32(c.S0 + 144u, c.V0); if (CpuTracking) { Sw(2, c.S0 + 144u, c.V0); }
        c.V0 = psm.ReadU32(c.A1); if (CpuTracking) { Lw(2, c.A1, c.V0); }
        psm.WriteU32(c.S0 + 156u, c.V0); if (CpuTracking) { Sw(2, c.S0 + 156u, c.V0); }
        psm.WriteU32(c.S0 + 100u, c.V0); if (CpuTracking) { Sw(2, c.S0 + 100u, c.V0); }
      } else {
        psm.WriteU32(c.S0 + 144u, c.V0); if (CpuTracking) { Sw(2, c.S0 + 144u, c.V0); }
        psm.WriteU32(c.S0 + 156u, 0); if (CpuTracking) { Sw(0, c.S0 + 156u, 0); }
        psm.WriteU32(c.S0 + 100u, 0); if (CpuTracking) { Sw(0, c.S0 + 100u, 0); }
      }
      uint a161 = c.A1;
      c.A1 = c.A1 + 4; if (CpuTracking) { Addi(5, 5, 4, c.A1, a161); }
      uint s1 = c.S1;
      c.S1 = c.S1 + 1; if (CpuTracking) { Addi(17, 17, 1, c.S1, s1); }
      uint s11 = c.S1;
      // The count in S1 stops the loop after the fourth pass. A0 is advanced only when another
      // pass follows.
      c.V0 = (uint)((int)c.S1 < 4 ? 1 : 0); if (CpuTracking) { Slti(2, 17, 4, c.V0, s11); }
      if (c.V0 == 0) {
        break;
      }
      uint a08 = c.A0;
      c.A0 = c.A0 + 4; if (CpuTracking) { Addi(4, 4, 4, c.A0, a08); }
    }
    uint a03 = c.A0;
    c.A0 = c.A0 + 4; if (CpuTracking) { Addi(4, 4, 4, c.A0, a03); }
    c.A2 = 0; if (CpuTracking) { Move(6, 0, c.A2); }
    c.V0 = 2147876864; if (CpuTracking) { Lui(2, c.V0); }
    uint v016 = c.V0;
    c.V0 = c.V0 - 22456; if (CpuTracking) { Addi(2, 2, -22456, c.V0, v016); }
    c.T0 = c.V0; if (CpuTracking) { Move(8, 2, c.T0); }
    // The step value A3 is the word at offset 160 of the record chosen by the slot word at S2+124,
    // the third slot.
    c.A0 = (uint)psm.ReadU32(c.S2 + 124u); if (CpuTracking) { Lw(4, c.S2 + 124u, c.A0); }
    c.A1 = c.S2; if (CpuTracking) { Move(5, 18, c.A1); }
    uint a04 = c.A0;
    c.V1 = c.A0 << (int)1; if (CpuTracking) { Sll(3, 4, 1, c.V1, a04); }
    uint v17 = c.V1;
    uint a05 = c.A0;
    c.V1 = v17 + a05;
    if (CpuTracking) { Add(3, 3, 4, c.V1, v17, a05); }
    uint v18 = c.V1;
    c.V0 = c.V1 << (int)4; if (CpuTracking) { Sll(2, 3, 4, c.V0, v18); }
    uint v019 = c.V0;
    uint v110 = c.V1;
    c.V0 = v019 - v110;
    if (CpuTracking) { Sub(2, 2, 3, c.V0, v019, v110); }
    uint v020 = c.V0;
    c.V0 = c.V0 << (int)2; if (CpuTracking) { Sll(2, 2, 2, c.V0, v020); }
    uint v021 = c.V0;
    uint t02 = c.T0;
    c.V1 = v021 + t02;
    if (CpuTracking) { Add(3, 2, 8, c.V1, v021, t02); }
    c.A3 = (uint)psm.ReadU32(c.V1 + 160u); if (CpuTracking) { Lw(7, c.V1 + 160u, c.A3); }
    // Loop 2 reads each slot as a full word, not a halfword, before scaling it by 180.
    while (true) {
      Poll(c, m);
      c.A0 = (uint)psm.ReadU32(c.A1 + 116u); if (CpuTracking) { Lw(4, c.A1 + 116u, c.A0); }
      uint a021 = c.A0;
      c.V0 = c.A0 << (int)1; if (CpuTracking) { Sll(2, 4, 1, c.V0, a021); }
      uint v022 = c.V0;
      uint a06 = c.A0;
      c.V0 = v022 + a06;
      if (CpuTracking) { Add(2, 2, 4, c.V0, v022, a06); }
      uint v023 = c.V0;
      c.V1 = c.V0 << (int)4; if (CpuTracking) { Sll(3, 2, 4, c.V1, v023); }
      uint v121 = c.V1;
      uint v024 = c.V0;
      c.V1 = v121 - v024;
      if (CpuTracking) { Sub(3, 3, 2, c.V1, v121, v024); }
      uint v19 = c.V1;
      c.V1 = c.V1 << (int)2; if (CpuTracking) { Sll(3, 3, 2, c.V1, v19); }
      uint v122 = c.V1;
      uint t03 = c.T0;
      c.V1 = v122 + t03;
      if (CpuTracking) { Add(3, 3, 8, c.V1, v122, t03); }
      c.V0 = (uint)psm.ReadU32(c.V1 + 144u); if (CpuTracking) { Lw(2, c.V1 + 144u, c.V0); }
      uint v025 = c.V0;
      c.V0 = c.V0 & 32; if (CpuTracking) { Andi(2, 2, 32, c.V0, v025); }
      // Only records whose bit value 32 is clear get A3 added to their word at 152.
      if (c.V0 == 0) {
        c.V0 = (uint)psm.ReadU32(c.V1 + 152u); if (CpuTracking) { Lw(2, c.V1 + 152u, c.V0); }
        uint v026 = c.V0;
        uint a31 = c.A3;
        c.V0 = v026 + a31;
        if (CpuTracking) { Add(2, 2, 7, c.V0, v026, a31); }
        psm.WriteU32(c.V1 + 152u, c.V0); if (CpuTracking) { Sw(2, c.V1 + 152u, c.V0); }
      }
      uint a22 = c.A2;
      c.A2 = c.A2 + 1; if (CpuTracking) { Addi(6, 6, 1, c.A2, a22); }
      uint a23 = c.A2;
      c.V0 = (uint)((int)c.A2 < 4 ? 1 : 0); if (CpuTracking) { Slti(2, 6, 4, c.V0, a23); }
      if (c.V0 == 0) {
        break;
      }
      uint a161 = c.A1;
      c.A1 = c.A1 + 4; if (CpuTracking) { Addi(5, 5, 4, c.A1, a161); }
    }
    uint a162 = c.A1;
    c.A1 = c.A1 + 4; if (CpuTracking) { Addi(5, 5, 4, c.A1, a162); }
    // Loop 3 uses S3 as the pass count, S4 as the table base and S1 as the cursor over the slot
    // words.
    c.S3 = 0; if (CpuTracking) { Move(19, 0, c.S3); }
    c.V0 = 2147876864; if (CpuTracking) { Lui(2, c.V0); }
    uint v027 = c.V0;
    c.S4 = c.V0 - 22456; if (CpuTracking) { Addi(20, 2, -22456, c.S4, v027); }
    c.S1 = c.S2; if (CpuTracking) { Move(17, 18, c.S1); }
    while (true) {
      Poll(c, m);
      c.V0 = (uint)psm.ReadU32(c.S1 + 116u); if (CpuTracking) { Lw(2, c.S1 + 116u, c.V0); }
      uint v028 = c.V0;
      c.V1 = c.V0 << (int)1; if (CpuTracking) { Sll(3, 2, 1, c.V1, v028); }
      uint v111 = c.V1;
      uint v029 = c.V0;
      c.V1 = v111 + v029;
      if (CpuTracking) { Add(3, 3, 2, c.V1, v111, v029); }
      uint v112 = c.V1;
      c.V0 = c.V1 << (int)4; if (CpuTracking) { Sll(2, 3, 4, c.V0, v112); }
      uint v030 = c.V0;
      uint v113 = c.V1;
      c.V0 = v030 - v113;
      if (CpuTracking) { Sub(2, 2, 3, c.V0, v030, v113); }
      uint v031 = c.V0;
      c.V0 = c.V0 << (int)2; if (CpuTracking) { Sll(2, 2, 2, c.V0, v031); }
      uint v032 = c.V0;
      uint s41 = c.S4;
      c.S0 = v032 + s41;
      if (CpuTracking) { Add(16, 2, 20, c.S0, v032, s41); }
      c.V0 = psm.ReadU32(c.S0 + 144u); if (CpuTracking) { Lw(2, c.S0 + 144u, c.V0); }
      uint v033 = c.V0;
      c.V0 = c.V0 & 32; if (CpuTracking) { Andi(2, 2, 32, c.V0, v033); }
      // Records with bit value 32 set only get A1 = SP+32 and skip the call and the write to 148.
      if (c.V0 != 0) {
        uint sp2 = c.SP;
        c.A1 = c.SP + 32; if (CpuTracking) { Addi(5, 29, 32, c.A1, sp2); }
      } else {
        uint sp3 = c.SP;
        c.A1 = c.SP + 32; if (CpuTracking) { Addi(5, 29, 32, c.A1, sp3); }
        c.A0 = (uint)psm.ReadU32(c.S0 + 152u); if (CpuTracking) { Lw(4, c.S0 + 152u, c.A0); }
        uint sp4 = c.SP;
        c.A2 = c.SP + 34; if (CpuTracking) { Addi(6, 29, 34, c.A2, sp4); }
        uint a09 = c.A0;
        // The argument is the word at 152 shifted right arithmetically by 8, so the sign is kept:
        // 0x1234 becomes 0x12 and -512 becomes -2.
        c.A0 = (uint)((int)c.A0 >> 8); if (CpuTracking) { Sra(4, 4, 8, c.A0, a09); }
        c.RA = 2148578448u; if (CpuTracking) { Const(31, c.RA); }
        // Called with A0, A1 = SP+32 and A2 = SP+34; the halfword at SP+32 is read back after the
        // call.
        CastlevaniaChronicles_main.func_8001468C(c, m);
        c.V0 = (uint)psm.ReadU32(c.S0 + 144u); if (CpuTracking) { Lw(2, c.S0 + 144u, c.V0); }
        uint v034 = c.V0;
        c.V0 = c.V0 & 16; if (CpuTracking) { Andi(2, 2, 16, c.V0, v034); }
        // With bit value 16 clear, a negative halfword is negated and written back, so the stored
        // value is its absolute value.
        if (c.V0 == 0) {
          c.V0 = (uint)(short)psm.ReadU16(c.SP + 32u); if (CpuTracking) { Lh(2, c.SP + 32u, c.V0); }
          // Edge case: -32768 negates to 32768, which is stored as 0x8000 and reads back as
          // -32768.
          if ((int)c.V0 < 0) {
            uint zero3 = 0;
            uint v035 = c.V0;
            c.V0 = zero3 - v035;
            if (CpuTracking) { Sub(2, 0, 2, c.V0, zero3, v035); }
          }
          psm.WriteU16(c.SP + 32u, (ushort)c.V0); if (CpuTracking) { Sh(2, c.SP + 32u, c.V0); }
        } else {
          c.V0 = (uint)(short)psm.ReadU16(c.SP + 32u); if (CpuTracking) { Lh(2, c.SP + 32u, c.V0); }
          // With bit value 16 set, only a positive value is negated and stored. A zero or negative
          // value is negated in V0 but not written, so the halfword stays non-positive.
          if ((int)c.V0 <= 0) {
            uint zero1 = 0;
            uint v036 = c.V0;
            c.V0 = zero1 - v036;
            if (CpuTracking) { Sub(2, 0, 2, c.V0, zero1, v036); }
          } else {
            uint zero2 = 0;
            uint v037 = c.V0;
            c.V0 = zero2 - v037;
            if (CpuTracking) { Sub(2, 0, 2, c.V0, zero2, v037); }
            psm.WriteU16(c.SP + 32u, (ushort)c.V0); if (CpuTracking) { Sh(2, c.SP + 32u, c.V0); }
          }
        }
        // The halfword is sign-extended before it is stored as the record's word at 148.
        c.V0 = (uint)(short)psm.ReadU16(c.SP + 32u); if (CpuTracking) { Lh(2, c.SP + 32u, c.V0); }
        psm.WriteU32(c.S0 + 148u, c.V0); if (CpuTracking) { Sw(2, c.S0 + 148u, c.V0); }
      }
      uint s3 = c.S3;
      c.S3 = c.S3 + 1; if (CpuTracking) { Addi(19, 19, 1, c.S3, s3); }
      uint s31 = c.S3;
      c.V0 = (uint)((int)c.S3 < 4 ? 1 : 0); if (CpuTracking) { Slti(2, 19, 4, c.V0, s31); }
      if (c.V0 == 0) {
        break;
      }
      uint s12 = c.S1;
      c.S1 = c.S1 + 4; if (CpuTracking) { Addi(17, 17, 4, c.S1, s12); }
    }
    uint s13 = c.S1;
    c.S1 = c.S1 + 4; if (CpuTracking) { Addi(17, 17, 4, c.S1, s13); }
    c.A0 = c.S2; if (CpuTracking) { Move(4, 18, c.A0); }
    c.RA = 2148578552u; if (CpuTracking) { Const(31, c.RA); }
    // func_8010A1B8 gets S2 only after every slot that passes the bit 32 test has its offset-148
    // word written.
    func_8010A1B8(c, m);
    c.A2 = 0; if (CpuTracking) { Move(6, 0, c.A2); }
    c.V0 = 2147876864; if (CpuTracking) { Lui(2, c.V0); }
    uint v038 = c.V0;
    c.T0 = c.V0 - 22456; if (CpuTracking) { Addi(8, 2, -22456, c.T0, v038); }
    c.A3 = 1; if (CpuTracking) { Const(7, c.A3); }
    c.A1 = c.S2; if (CpuTracking) { Move(5, 18, c.A1); }
    // Loop 4 derives each record's word at 96 from its word at 148.
    while (true) {
      Poll(c, m);
      c.A0 = (uint)psm.ReadU32(c.A1 + 116u); if (CpuTracking) { Lw(4, c.A1 + 116u, c.A0); }
      uint a039 = c.A0;
      c.V0 = c.A0 << (int)1; if (CpuTracking) { Sll(2, 4, 1, c.V0, a039); }
      uint v039 = c.V0;
      uint a07 = c.A0;
      c.V0 = v039 + a07;
      if (CpuTracking) { Add(2, 2, 4, c.V0, v039, a07); }
      uint v040 = c.V0;
      c.V1 = c.V0 << (int)4; if (CpuTracking) { Sll(3, 2, 4, c.V1, v040); }
      uint v114 = c.V1;
      uint v041 = c.V0;
      c.V1 = v114 - v041;
      if (CpuTracking) { Sub(3, 3, 2, c.V1, v114, v041); }
      uint v115 = c.V1;
      c.V1 = c.V1 << (int)2; if (CpuTracking) { Sll(3, 3, 2, c.V1, v115); }
      uint v116 = c.V1;
      uint t04 = c.T0;
      c.V1 = v116 + t04;
      if (CpuTracking) { Add(3, 3, 8, c.V1, v116, t04); }
      // The byte at S2+5 belongs to the object, not to a record. It is read again on every pass,
      // and a value of 1 picks the plain shift.
      c.V0 = (uint)psm.ReadU8(c.S2 + 5); if (CpuTracking) { Invalidate(2); }
      c.A0 = (uint)psm.ReadU32(c.V1 + 148u); if (CpuTracking) { Lw(4, c.V1 + 148u, c.A0); }
      if (c.V0 == c.A3) {
        uint a040 = c.A0;
        c.V0 = (uint)((int)c.A0 >> 4); if (CpuTracking) { Sra(2, 4, 4, c.V0, a040); }
      } else {
        uint a041 = c.A0;
        c.V0 = (uint)((int)c.A0 >> 4); if (CpuTracking) { Sra(2, 4, 4, c.V0, a041); }
        c.V0 = (uint)psm.ReadU32(c.V1 + 144u); if (CpuTracking) { Lw(2, c.V1 + 144u, c.V0); }
        uint v042 = c.V0;
        c.V0 = c.V0 & 16; if (CpuTracking) { Andi(2, 2, 16, c.V0, v042); }
        // Otherwise a bias is applied before the shift: +16383 when bit value 16 is clear and
        // -16383 when it is set.
        if (c.V0 == 0) {
          uint a042 = c.A0;
          c.A0 = c.A0 + 16383; if (CpuTracking) { Addi(4, 4, 16383, c.A0, a042); }
        } else {
          uint a043 = c.A0;
          c.A0 = c.A0 - 16383; if (CpuTracking) { Addi(4, 4, -16383, c.A0, a043); }
        }
        uint a044 = c.A0;
        // Example: 100 becomes 16483, and 16483 >> 4 = 1030. With the byte equal to 1, 100 >> 4 =
        // 6 instead.
        c.V0 = (uint)((int)c.A0 >> 4); if (CpuTracking) { Sra(2, 4, 4, c.V0, a044); }
      }
      psm.WriteU32(c.V1 + 96u, c.V0); if (CpuTracking) { Sw(2, c.V1 + 96u, c.V0); }
      uint a24 = c.A2;
      c.A2 = c.A2 + 1; if (CpuTracking) { Addi(6, 6, 1, c.A2, a24); }
      uint a25 = c.A2;
      c.V0 = (uint)((int)c.A2 < 4 ? 1 : 0); if (CpuTracking) { Slti(2, 6, 4, c.V0, a25); }
      if (c.V0 == 0) {
        break;
      }
      uint a164 = c.A1;
      c.A1 = c.A1 + 4; if (CpuTracking) { Addi(5, 5, 4, c.A1, a164); }
    }
    uint a163 = c.A1;
    c.A1 = c.A1 + 4; if (CpuTracking) { Addi(5, 5, 4, c.A1, a163); }
    c.A0 = c.S2; if (CpuTracking) { Move(4, 18, c.A0); }
    c.RA = 2148578684u; if (CpuTracking) { Const(31, c.RA); }
    // These three helpers run in this order, each with A0 = S2, after all the offset-96 words are
    // written.
    func_8010A300(c, m);
    c.A0 = c.S2; if (CpuTracking) { Move(4, 18, c.A0); }
    c.RA = 2148578692u; if (CpuTracking) { Const(31, c.RA); }
    func_8010A4BC(c, m);
    c.A0 = c.S2; if (CpuTracking) { Move(4, 18, c.A0); }
    c.RA = 2148578700u; if (CpuTracking) { Const(31, c.RA); }
    func_8010A774(c, m);
    c.A1 = 0; if (CpuTracking) { Move(5, 0, c.A1); }
    c.V0 = 2147876864; if (CpuTracking) { Lui(2, c.V0); }
    uint v043 = c.V0;
    c.A3 = c.V0 - 22456; if (CpuTracking) { Addi(7, 2, -22456, c.A3, v043); }
    // Loop 5 writes the byte 255 at offset 2 of each slot's record. Its pass count A1 is increased
    // before the test, but it still makes four passes.
    c.A2 = 255; if (CpuTracking) { Const(6, c.A2); }
    c.A0 = c.S2; if (CpuTracking) { Move(4, 18, c.A0); }
    while (true) {
      Poll(c, m);
      c.V0 = (uint)psm.ReadU32(c.A0 + 116u); if (CpuTracking) { Lw(2, c.A0 + 116u, c.V0); }
      uint a16 = c.A1;
      c.A1 = c.A1 + 1; if (CpuTracking) { Addi(5, 5, 1, c.A1, a16); }
      uint v044 = c.V0;
      c.V1 = c.V0 << (int)1; if (CpuTracking) { Sll(3, 2, 1, c.V1, v044); }
      uint v117 = c.V1;
      uint v045 = c.V0;
      c.V1 = v117 + v045;
      if (CpuTracking) { Add(3, 3, 2, c.V1, v117, v045); }
      uint v118 = c.V1;
      c.V0 = c.V1 << (int)4; if (CpuTracking) { Sll(2, 3, 4, c.V0, v118); }
      uint v046 = c.V0;
      uint v119 = c.V1;
      c.V0 = v046 - v119;
      if (CpuTracking) { Sub(2, 2, 3, c.V0, v046, v119); }
      uint v047 = c.V0;
      c.V0 = c.V0 << (int)2; if (CpuTracking) { Sll(2, 2, 2, c.V0, v047); }
      uint v048 = c.V0;
      uint a32 = c.A3;
      c.V0 = v048 + a32;
      if (CpuTracking) { Add(2, 2, 7, c.V0, v048, a32); }
      psm.WriteU8(c.V0 + 2u, (byte)c.A2); if (CpuTracking) { InvalidateMem(c.V0 + 2u, c.A2); }
      uint a17 = c.A1;
      c.V0 = (uint)((int)c.A1 < 4 ? 1 : 0); if (CpuTracking) { Slti(2, 5, 4, c.V0, a17); }
      if (c.V0 == 0) {
        break;
      }
      uint a045 = c.A0;
      c.A0 = c.A0 + 4; if (CpuTracking) { Addi(4, 4, 4, c.A0, a045); }
    }
    uint a046 = c.A0;
    c.A0 = c.A0 + 4; if (CpuTracking) { Addi(4, 4, 4, c.A0, a046); }
    // Reloads RA and S4..S0 from SP+60 down to SP+40, then releases the 64-byte frame.
    c.RA = (uint)psm.ReadU32(c.SP + 60u); if (CpuTracking) { Lw(31, c.SP + 60u, c.RA); }
    c.S4 = (uint)psm.ReadU32(c.SP + 56u); if (CpuTracking) { Lw(20, c.SP + 56u, c.S4); }
    c.S3 = (uint)psm.ReadU32(c.SP + 52u); if (CpuTracking) { Lw(19, c.SP + 52u, c.S3); }
    c.S2 = (uint)psm.ReadU32(c.SP + 48u); if (CpuTracking) { Lw(18, c.SP + 48u, c.S2); }
    c.S1 = (uint)psm.ReadU32(c.SP + 44u); if (CpuTracking) { Lw(17, c.SP + 44u, c.S1); }
    c.S0 = (uint)psm.ReadU32(c.SP + 40u); if (CpuTracking) { Lw(16, c.SP + 40u, c.S0); }
    uint sp1 = c.SP;
    c.SP = c.SP + 64; if (CpuTracking) { Addi(29, 29, 64, c.SP, sp1); }
  }
}
