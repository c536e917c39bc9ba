/*
 * Updates one object whose address arrives in A0, using a CPU register context and emulated
 * memory, and mirrors every step into the PGXP tracker whenever Pgxp.CpuTracking is set. Once the
 * byte at offset 5 equals 1, each call only advances the 16-bit counter at offset 84 and calls
 * func_80029720 when that counter reaches 256. Before that, if the byte at offset 2 is zero, a
 * one-time pass runs. It calls func_80016348, sets offset 5 to 1, divides the words at offsets 88
 * and 92 by 2048, makes func_80028910 and func_80029658 calls chosen by the byte at offset 8, and
 * zeroes a small block of bytes around the scaled pair. The saved registers are reloaded on every
 * path before returning.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage7 {

  /* 80102ea4 func_80102EA4_stage7 */
  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void func_80102EA4_stage7(CpuContext c, IMemory m) {
    // The cast throws InvalidCastException if the memory object is not a PSMemory, so callers must
    // pass that concrete type.
    var mem = (PSMemory) m;
    uint prev, lhs, rhs;
    long product;
    // S0 to S3 and RA are saved to stack slots 48 to 64 because this method overwrites them, and
    // the nested calls replace RA. The matching loads at the end restore them in every branch.
    mem.WriteU32(c.SP + 52U, c.S1); if ((Pgxp.CpuTracking)) { PgxpCpu.Sw(17, c.SP + 52U, c.S1); }
    // S1 keeps the object address for the whole method, because A0 is reused for call arguments
    // and loop counters. Every field offset below is relative to S1.
    c.S1 = c.A0; if ((Pgxp.CpuTracking)) { PgxpCpu.Move(17, 4, c.S1); }
    c.V0 = 2148532224U; if ((Pgxp.CpuTracking)) { PgxpCpu.Lui(2, c.V0); }
    mem.WriteU32(c.SP + 64U, c.RA); if ((Pgxp.CpuTracking)) { PgxpCpu.Sw(31, c.SP + 64U, c.RA); }
    mem.WriteU32(c.SP + 60U, c.S3); if ((Pgxp.CpuTracking)) { PgxpCpu.Sw(19, c.SP + 60U, c.S3); }
    mem.WriteU32(c.SP + 56U, c.S2); if ((Pgxp.CpuTracking)) { PgxpCpu.Sw(18, c.SP + 56U, c.S2); }
    mem.WriteU32(c.SP + 48U, c.S0); if ((Pgxp.CpuTracking)) { PgxpCpu.Sw(16, c.SP + 48U, c.S0); }
    prev = c.V0; c.T3 = c.V0 + 104U; if ((Pgxp.CpuTracking)) { PgxpCpu.Addi(11, 2, (short)104, c.T3, prev); }
    c.T0 = mem.ReadU32(c.T3); if ((Pgxp.CpuTracking)) { PgxpCpu.Lw(8, c.T3, c.T0); }
    c.T1 = mem.ReadU32(c.T3 + 4U); if ((Pgxp.CpuTracking)) { PgxpCpu.Lw(9, c.T3 + 4U, c.T1); }
    c.T2 = mem.ReadU32(c.T3 + 8U); if ((Pgxp.CpuTracking)) { PgxpCpu.Lw(10, c.T3 + 8U, c.T2); }
    mem.WriteU32(c.SP + 32U, c.T0); if ((Pgxp.CpuTracking)) { PgxpCpu.Sw(8, c.SP + 32U, c.T0); }
    mem.WriteU32(c.SP + 36U, c.T1); if ((Pgxp.CpuTracking)) { PgxpCpu.Sw(9, c.SP + 36U, c.T1); }
    mem.WriteU32(c.SP + 40U, c.T2); if ((Pgxp.CpuTracking)) { PgxpCpu.Sw(10, c.SP + 40U, c.T2); }
    c.T0 = mem.ReadU32(c.T3 + 12U); if ((Pgxp.CpuTracking)) { PgxpCpu.Lw(8, c.T3 + 12U, c.T0); }
    mem.WriteU32(c.SP + 44U, c.T0); if ((Pgxp.CpuTracking)) { PgxpCpu.Sw(8, c.SP + 44U, c.T0); }
    // Byte loads carry no tracked value, so the tracker entry for the register is invalidated
    // instead of recorded.
    c.V0 = mem.ReadU8(c.S1 + 5U); if ((Pgxp.CpuTracking)) { PgxpCpu.Invalidate(2); }
    // S0 = 1 has three uses: it is compared with offset 5 here, it is the flag value written to
    // offset 5 later, and it is the increment added to the counter at offset 84.
    c.S0 = 1U; if ((Pgxp.CpuTracking)) { PgxpCpu.Const(16, c.S0); }
    if (c.V0 != c.S0) {
      c.V1 = 256U; if ((Pgxp.CpuTracking)) { PgxpCpu.Const(3, c.V1); }
      c.V0 = mem.ReadU8(c.S1 + 2U); if ((Pgxp.CpuTracking)) { PgxpCpu.Invalidate(2); }
      // When offset 5 is not 1 but offset 2 is nonzero, neither branch runs and the method only
      // restores registers.
      if (c.V0 == 0U) {
        c.A0 = 23U; if ((Pgxp.CpuTracking)) { PgxpCpu.Const(4, c.A0); }
        c.RA = 2148544316U; if ((Pgxp.CpuTracking)) { PgxpCpu.Const(31, c.RA); }
        CastlevaniaChronicles_main.func_80016348(c, m);
        c.V1 = mem.ReadU32(c.S1 + 88U); if ((Pgxp.CpuTracking)) { PgxpCpu.Lw(3, c.S1 + 88U, c.V1); }
        if ((int)c.V1 >= 0) {
          // Both arms store 1 to offset 5, so this pass happens at most once and later calls take
          // the counter path.
          mem.WriteU8(c.S1 + 5U, (byte)c.S0); if ((Pgxp.CpuTracking)) { PgxpCpu.InvalidateMem(c.S1 + 5U, c.S0); }
        } else {
          mem.WriteU8(c.S1 + 5U, (byte)c.S0); if ((Pgxp.CpuTracking)) { PgxpCpu.InvalidateMem(c.S1 + 5U, c.S0); }
          // Adding 2047 before the arithmetic shift by 11 makes the shift truncate toward zero,
          // like signed division by 2048. For example, -4096 becomes -2049, which shifts to -2; a
          // plain shift of -1 gives -1, but -1 + 2047 = 2046 shifts to 0.
          prev = c.V1; c.V1 = c.V1 + 2047U; if ((Pgxp.CpuTracking)) { PgxpCpu.Addi(3, 3, (short)2047, c.V1, prev); }
        }
        c.V0 = mem.ReadU32(c.S1 + 92U); if ((Pgxp.CpuTracking)) { PgxpCpu.Lw(2, c.S1 + 92U, c.V0); }
        if ((int)c.V0 >= 0) {
          // S2 is the word at offset 88 divided by 2048, and S3 (set below) is the word at offset
          // 92 divided the same way. Both are rounded toward zero, so 5000 gives 2 and -5000 gives
          // -2.
          prev = c.V1; c.S2 = (uint)((int)c.V1 >> 11); if ((Pgxp.CpuTracking)) { PgxpCpu.Sra(18, 3, 11, c.S2, prev); }
        } else {
          prev = c.V1; c.S2 = (uint)((int)c.V1 >> 11); if ((Pgxp.CpuTracking)) { PgxpCpu.Sra(18, 3, 11, c.S2, prev); }
          prev = c.V0; c.V0 = c.V0 + 2047U; if ((Pgxp.CpuTracking)) { PgxpCpu.Addi(2, 2, (short)2047, c.V0, prev); }
        }
        prev = c.V0; c.S3 = (uint)((int)c.V0 >> 11); if ((Pgxp.CpuTracking)) { PgxpCpu.Sra(19, 2, 11, c.S3, prev); }
        c.V1 = mem.ReadU8(c.S1 + 8U); if ((Pgxp.CpuTracking)) { PgxpCpu.Invalidate(3); }
        c.V0 = 3U; if ((Pgxp.CpuTracking)) { PgxpCpu.Const(2, c.V0); }
        // If the byte at offset 8 is not 3, V1 still holds it, and the following check compares
        // that same value against 134.
        if (c.V1 != c.V0) {
          c.V0 = 134U; if ((Pgxp.CpuTracking)) { PgxpCpu.Const(2, c.V0); }
        } else {
          c.V0 = 134U; if ((Pgxp.CpuTracking)) { PgxpCpu.Const(2, c.V0); }
          // A0 becomes a fixed address minus 29036. Together with 4, 960 and 768 in A1 to A3, it
          // forms the argument set for func_80028910.
          c.A0 = 2148663296U; if ((Pgxp.CpuTracking)) { PgxpCpu.Lui(4, c.A0); }
          prev = c.A0; c.A0 = c.A0 - 29036U; if ((Pgxp.CpuTracking)) { PgxpCpu.Addi(4, 4, (short)(-29036), c.A0, prev); }
          c.A1 = 4U; if ((Pgxp.CpuTracking)) { PgxpCpu.Const(5, c.A1); }
          c.A2 = 960U; if ((Pgxp.CpuTracking)) { PgxpCpu.Const(6, c.A2); }
          c.A3 = 768U; if ((Pgxp.CpuTracking)) { PgxpCpu.Const(7, c.A3); }
          // RA is set to a fixed value before each call so the callee sees the return address it
          // expects.
          c.RA = 2148544400U; if ((Pgxp.CpuTracking)) { PgxpCpu.Const(31, c.RA); }
          CastlevaniaChronicles_main.func_80028910(c, m);
          // func_80029658 gets 14, the two unscaled words at offsets 88 and 92, and 16 as its
          // fourth argument.
          c.A0 = 14U; if ((Pgxp.CpuTracking)) { PgxpCpu.Const(4, c.A0); }
          c.A1 = mem.ReadU32(c.S1 + 88U); if ((Pgxp.CpuTracking)) { PgxpCpu.Lw(5, c.S1 + 88U, c.A1); }
          c.A2 = mem.ReadU32(c.S1 + 92U); if ((Pgxp.CpuTracking)) { PgxpCpu.Lw(6, c.S1 + 92U, c.A2); }
          c.A3 = 16U; if ((Pgxp.CpuTracking)) { PgxpCpu.Const(7, c.A3); }
          c.RA = 2148544420U; if ((Pgxp.CpuTracking)) { PgxpCpu.Const(31, c.RA); }
          CastlevaniaChronicles_main.func_80029658(c, m);
          // Offset 8 is read again after the calls so the next comparison uses its current value
          // rather than the one held before the calls.
          c.V1 = mem.ReadU8(c.S1 + 8U); if ((Pgxp.CpuTracking)) { PgxpCpu.Invalidate(3); }
          c.V0 = 134U; if ((Pgxp.CpuTracking)) { PgxpCpu.Const(2, c.V0); }
        }
        // Offset 8 equal to 134 triggers two func_80028910 calls, on a base address and on base +
        // 1536, with A3 set to 769 and then 770. A func_80029658 call with 13 as its last argument
        // follows.
        if (c.V1 != c.V0) {
          c.S0 = 2148663296U; if ((Pgxp.CpuTracking)) { PgxpCpu.Lui(16, c.S0); }
        } else {
          c.S0 = 2148663296U; if ((Pgxp.CpuTracking)) { PgxpCpu.Lui(16, c.S0); }
          prev = c.S0; c.S0 = c.S0 - 25644U; if ((Pgxp.CpuTracking)) { PgxpCpu.Addi(16, 16, (short)(-25644), c.S0, prev); }
          c.A0 = c.S0; if ((Pgxp.CpuTracking)) { PgxpCpu.Move(4, 16, c.A0); }
          c.A1 = 4U; if ((Pgxp.CpuTracking)) { PgxpCpu.Const(5, c.A1); }
          c.A2 = 960U; if ((Pgxp.CpuTracking)) { PgxpCpu.Const(6, c.A2); }
          c.A3 = 769U; if ((Pgxp.CpuTracking)) { PgxpCpu.Const(7, c.A3); }
          c.RA = 2148544460U; if ((Pgxp.CpuTracking)) { PgxpCpu.Const(31, c.RA); }
          CastlevaniaChronicles_main.func_80028910(c, m);
          prev = c.S0; c.A0 = c.S0 + 1536U; if ((Pgxp.CpuTracking)) { PgxpCpu.Addi(4, 16, (short)1536, c.A0, prev); }
          c.A1 = 4U; if ((Pgxp.CpuTracking)) { PgxpCpu.Const(5, c.A1); }
          c.A2 = 960U; if ((Pgxp.CpuTracking)) { PgxpCpu.Const(6, c.A2); }
          c.A3 = 770U; if ((Pgxp.CpuTracking)) { PgxpCpu.Const(7, c.A3); }
          c.RA = 2148544480U; if ((Pgxp.CpuTracking)) { PgxpCpu.Const(31, c.RA); }
          CastlevaniaChronicles_main.func_80028910(c, m);
          c.A0 = 14U; if ((Pgxp.CpuTracking)) { PgxpCpu.Const(4, c.A0); }
          c.A1 = mem.ReadU32(c.S1 + 88U); if ((Pgxp.CpuTracking)) { PgxpCpu.Lw(5, c.S1 + 88U, c.A1); }
          c.A2 = mem.ReadU32(c.S1 + 92U); if ((Pgxp.CpuTracking)) { PgxpCpu.Lw(6, c.S1 + 92U, c.A2); }
          c.A3 = 13U; if ((Pgxp.CpuTracking)) { PgxpCpu.Const(7, c.A3); }
          c.RA = 2148544500U; if ((Pgxp.CpuTracking)) { PgxpCpu.Const(31, c.RA); }
          CastlevaniaChronicles_main.func_80029658(c, m);
        }
        // The value 132 selects the pair with A3 set to 772 and 771 and a final argument of 16.
        // The next check, against 133, selects 773 and 772 with 13, on its own base address. Each
        // check reloads offset 8 first.
        c.V1 = mem.ReadU8(c.S1 + 8U); if ((Pgxp.CpuTracking)) { PgxpCpu.Invalidate(3); }
        c.V0 = 132U; if ((Pgxp.CpuTracking)) { PgxpCpu.Const(2, c.V0); }
        if (c.V1 != c.V0) {
          c.V0 = 133U; if ((Pgxp.CpuTracking)) { PgxpCpu.Const(2, c.V0); }
        } else {
          c.V0 = 133U; if ((Pgxp.CpuTracking)) { PgxpCpu.Const(2, c.V0); }
          c.S0 = 2148663296U; if ((Pgxp.CpuTracking)) { PgxpCpu.Lui(16, c.S0); }
          prev = c.S0; c.S0 = c.S0 - 29604U; if ((Pgxp.CpuTracking)) { PgxpCpu.Addi(16, 16, (short)(-29604), c.S0, prev); }
          c.A0 = c.S0; if ((Pgxp.CpuTracking)) { PgxpCpu.Move(4, 16, c.A0); }
          c.A1 = 4U; if ((Pgxp.CpuTracking)) { PgxpCpu.Const(5, c.A1); }
          c.A2 = 960U; if ((Pgxp.CpuTracking)) { PgxpCpu.Const(6, c.A2); }
          c.A3 = 772U; if ((Pgxp.CpuTracking)) { PgxpCpu.Const(7, c.A3); }
          c.RA = 2148544544U; if ((Pgxp.CpuTracking)) { PgxpCpu.Const(31, c.RA); }
          CastlevaniaChronicles_main.func_80028910(c, m);
          prev = c.S0; c.A0 = c.S0 + 1536U; if ((Pgxp.CpuTracking)) { PgxpCpu.Addi(4, 16, (short)1536, c.A0, prev); }
          c.A1 = 4U; if ((Pgxp.CpuTracking)) { PgxpCpu.Const(5, c.A1); }
          c.A2 = 960U; if ((Pgxp.CpuTracking)) { PgxpCpu.Const(6, c.A2); }
          c.A3 = 771U; if ((Pgxp.CpuTracking)) { PgxpCpu.Const(7, c.A3); }
          c.RA = 2148544564U; if ((Pgxp.CpuTracking)) { PgxpCpu.Const(31, c.RA); }
          CastlevaniaChronicles_main.func_80028910(c, m);
          c.A0 = 14U; if ((Pgxp.CpuTracking)) { PgxpCpu.Const(4, c.A0); }
          c.A1 = mem.ReadU32(c.S1 + 88U); if ((Pgxp.CpuTracking)) { PgxpCpu.Lw(5, c.S1 + 88U, c.A1); }
          c.A2 = mem.ReadU32(c.S1 + 92U); if ((Pgxp.CpuTracking)) { PgxpCpu.Lw(6, c.S1 + 92U, c.A2); }
          c.A3 = 16U; if ((Pgxp.CpuTracking)) { PgxpCpu.Const(7, c.A3); }
          c.RA = 2148544584U; if ((Pgxp.CpuTracking)) { PgxpCpu.Const(31, c.RA); }
          CastlevaniaChronicles_main.func_80029658(c, m);
          c.V1 = mem.ReadU8(c.S1 + 8U); if ((Pgxp.CpuTracking)) { PgxpCpu.Invalidate(3); }
          c.V0 = 133U; if ((Pgxp.CpuTracking)) { PgxpCpu.Const(2, c.V0); }
        }
        if (c.V1 != c.V0) {
          c.S0 = 2148663296U; if ((Pgxp.CpuTracking)) { PgxpCpu.Lui(16, c.S0); }
        } else {
          c.S0 = 2148663296U; if ((Pgxp.CpuTracking)) { PgxpCpu.Lui(16, c.S0); }
          prev = c.S0; c.S0 = c.S0 - 31404U; if ((Pgxp.CpuTracking)) { PgxpCpu.Addi(16, 16, (short)(-31404), c.S0, prev); }
          c.A0 = c.S0; if ((Pgxp.CpuTracking)) { PgxpCpu.Move(4, 16, c.A0); }
          c.A1 = 4U; if ((Pgxp.CpuTracking)) { PgxpCpu.Const(5, c.A1); }
          c.A2 = 960U; if ((Pgxp.CpuTracking)) { PgxpCpu.Const(6, c.A2); }
          c.A3 = 773U; if ((Pgxp.CpuTracking)) { PgxpCpu.Const(7, c.A3); }
          c.RA = 2148544624U; if ((Pgxp.CpuTracking)) { PgxpCpu.Const(31, c.RA); }
          CastlevaniaChronicles_main.func_80028910(c, m);
          prev = c.S0; c.A0 = c.S0 + 1536U; if ((Pgxp.CpuTracking)) { PgxpCpu.Addi(4, 16, (short)1536, c.A0, prev); }
          c.A1 = 4U; if ((Pgxp.CpuTracking)) { PgxpCpu.Const(5, c.A1); }
          c.A2 = 960U; if ((Pgxp.CpuTracking)) { PgxpCpu.Const(6, c.A2); }
          c.A3 = 772U; if ((Pgxp.CpuTracking)) { PgxpCpu.Const(7, c.A3); }
          c.RA = 2148544644U; if ((Pgxp.CpuTracking)) { PgxpCpu.Const(31, c.RA); }
          CastlevaniaChronicles_main.func_80028910(c, m);
          c.A0 = 14U; if ((Pgxp.CpuTracking)) { PgxpCpu.Const(4, c.A0); }
          c.A1 = mem.ReadU32(c.S1 + 88U); if ((Pgxp.CpuTracking)) { PgxpCpu.Lw(5, c.S1 + 88U, c.A1); }
          c.A2 = mem.ReadU32(c.S1 + 92U); if ((Pgxp.CpuTracking)) { PgxpCpu.Lw(6, c.S1 + 92U, c.A2); }
          c.A3 = 13U; if ((Pgxp.CpuTracking)) { PgxpCpu.Const(7, c.A3); }
          c.RA = 2148544664U; if ((Pgxp.CpuTracking)) { PgxpCpu.Const(31, c.RA); }
          CastlevaniaChronicles_main.func_80029658(c, m);
        }
        // Bit 7 (mask 128) of offset 8 sets the size of the block that gets zeroed. When clear, it
        // is 2 rows starting at S3 - 1. When set, it is 6 rows starting at S3 - 3. Both cases zero
        // two columns, S2 - 1 and S2.
        c.V0 = mem.ReadU8(c.S1 + 8U); if ((Pgxp.CpuTracking)) { PgxpCpu.Invalidate(2); }
        prev = c.V0; c.V0 = c.V0 & 128U; if ((Pgxp.CpuTracking)) { PgxpCpu.Andi(2, 2, (ushort)128, c.V0, prev); }
        if (c.V0 == 0U) {
          c.A0 = 0U; if ((Pgxp.CpuTracking)) { PgxpCpu.Move(4, 0, c.A0); }
          c.V0 = 2147876864U; if ((Pgxp.CpuTracking)) { PgxpCpu.Lui(2, c.V0); }
          // A3 is the byte base, a fixed address minus 7088. A2 holds an upper address whose
          // signed halfword at -27884 is used as the row stride.
          prev = c.V0; c.A3 = c.V0 - 7088U; if ((Pgxp.CpuTracking)) { PgxpCpu.Addi(7, 2, (short)(-7088), c.A3, prev); }
          c.A2 = 2147876864U; if ((Pgxp.CpuTracking)) { PgxpCpu.Lui(6, c.A2); }
          do {
            Interrupts.Poll(c, m);
            c.V1 = 0U; if ((Pgxp.CpuTracking)) { PgxpCpu.Move(3, 0, c.V1); }
            // A1 = S3 + A0 - 1 is the row. The byte cleared is at A3 + A1 * stride + S2 + V1 - 1.
            // With S2 = 5, S3 = 4 and stride 20, the offsets cleared are 64 and 65, then 84 and
            // 85.
            lhs = c.S3; rhs = c.A0; c.V0 = lhs + rhs; if ((Pgxp.CpuTracking)) { PgxpCpu.Add(2, 19, 4, c.V0, lhs, rhs); }
            prev = c.V0; c.A1 = c.V0 - 1U; if ((Pgxp.CpuTracking)) { PgxpCpu.Addi(5, 2, (short)(-1), c.A1, prev); }
            do {
              Interrupts.Poll(c, m);
              // The stride is reloaded and sign-extended on every inner pass. Each loop pass also
              // polls interrupts.
              c.V0 = (uint)(short)mem.ReadU16(c.A2 - 27884U); if ((Pgxp.CpuTracking)) { PgxpCpu.Lh(2, c.A2 - 27884U, c.V0); }
              // The product is computed in 64 bits as a signed value, but only the low 32 bits
              // (LO) are used for the address. Any higher bits of a larger product are dropped.
              lhs = c.A1; rhs = c.V0; product = (long)(int)lhs * (long)(int)rhs; c.LO = (uint)product; c.HI = (uint)(product >> 32); if ((Pgxp.CpuTracking)) { PgxpCpu.Mult(5, 2, c.HI, c.LO, lhs, rhs, true); }
              c.T0 = c.LO; if ((Pgxp.CpuTracking)) { PgxpCpu.Mflo(8, c.T0, c.LO); }
              lhs = c.T0; rhs = c.S2; c.V0 = lhs + rhs; if ((Pgxp.CpuTracking)) { PgxpCpu.Add(2, 8, 18, c.V0, lhs, rhs); }
              lhs = c.V0; rhs = c.V1; c.V0 = lhs + rhs; if ((Pgxp.CpuTracking)) { PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs); }
              prev = c.V1; c.V1 = c.V1 + 1U; if ((Pgxp.CpuTracking)) { PgxpCpu.Addi(3, 3, (short)1, c.V1, prev); }
              lhs = c.V0; rhs = c.A3; c.V0 = lhs + rhs; if ((Pgxp.CpuTracking)) { PgxpCpu.Add(2, 2, 7, c.V0, lhs, rhs); }
              mem.WriteU8(c.V0 - 1U, (byte)0); if ((Pgxp.CpuTracking)) { PgxpCpu.InvalidateMem(c.V0 - 1U, 0U); }
              // The inner loop runs with V1 = 0 and V1 = 1, which covers two adjacent bytes. V1 is
              // reset to 0 at the top of each outer pass.
              prev = c.V1; c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0); if ((Pgxp.CpuTracking)) { PgxpCpu.Slti(2, 3, (short)2, c.V0, prev); }
            } while (c.V0 != 0U);
            prev = c.A0; c.A0 = c.A0 + 1U; if ((Pgxp.CpuTracking)) { PgxpCpu.Addi(4, 4, (short)1, c.A0, prev); }
            // The outer loop runs with A0 = 0 and A0 = 1, which covers two rows.
            prev = c.A0; c.V0 = (uint)((int)c.A0 < 2 ? 1 : 0); if ((Pgxp.CpuTracking)) { PgxpCpu.Slti(2, 4, (short)2, c.V0, prev); }
          } while (c.V0 != 0U);
        } else {
          c.A0 = 0U; if ((Pgxp.CpuTracking)) { PgxpCpu.Move(4, 0, c.A0); }
          c.V0 = 2147876864U; if ((Pgxp.CpuTracking)) { PgxpCpu.Lui(2, c.V0); }
          prev = c.V0; c.A3 = c.V0 - 7088U; if ((Pgxp.CpuTracking)) { PgxpCpu.Addi(7, 2, (short)(-7088), c.A3, prev); }
          c.A2 = 2147876864U; if ((Pgxp.CpuTracking)) { PgxpCpu.Lui(6, c.A2); }
          // V1 is cleared before the first row here and at the end of every later row, matching
          // the per-row reset in the two-row loop.
          c.V1 = 0U; if ((Pgxp.CpuTracking)) { PgxpCpu.Move(3, 0, c.V1); }
          while (true) {
            Interrupts.Poll(c, m);
            lhs = c.S3; rhs = c.A0; c.V0 = lhs + rhs; if ((Pgxp.CpuTracking)) { PgxpCpu.Add(2, 19, 4, c.V0, lhs, rhs); }
            // The starting row is S3 - 3, so the six passes with A0 = 0 to 5 cover rows S3 - 3
            // through S3 + 2.
            prev = c.V0; c.A1 = c.V0 - 3U; if ((Pgxp.CpuTracking)) { PgxpCpu.Addi(5, 2, (short)(-3), c.A1, prev); }
            do {
              Interrupts.Poll(c, m);
              c.V0 = (uint)(short)mem.ReadU16(c.A2 - 27884U); if ((Pgxp.CpuTracking)) { PgxpCpu.Lh(2, c.A2 - 27884U, c.V0); }
              lhs = c.A1; rhs = c.V0; product = (long)(int)lhs * (long)(int)rhs; c.LO = (uint)product; c.HI = (uint)(product >> 32); if ((Pgxp.CpuTracking)) { PgxpCpu.Mult(5, 2, c.HI, c.LO, lhs, rhs, true); }
              c.T0 = c.LO; if ((Pgxp.CpuTracking)) { PgxpCpu.Mflo(8, c.T0, c.LO); }
              lhs = c.T0; rhs = c.S2; c.V0 = lhs + rhs; if ((Pgxp.CpuTracking)) { PgxpCpu.Add(2, 8, 18, c.V0, lhs, rhs); }
              lhs = c.V0; rhs = c.V1; c.V0 = lhs + rhs; if ((Pgxp.CpuTracking)) { PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs); }
              prev = c.V1; c.V1 = c.V1 + 1U; if ((Pgxp.CpuTracking)) { PgxpCpu.Addi(3, 3, (short)1, c.V1, prev); }
              lhs = c.V0; rhs = c.A3; c.V0 = lhs + rhs; if ((Pgxp.CpuTracking)) { PgxpCpu.Add(2, 2, 7, c.V0, lhs, rhs); }
              mem.WriteU8(c.V0 - 1U, (byte)0); if ((Pgxp.CpuTracking)) { PgxpCpu.InvalidateMem(c.V0 - 1U, 0U); }
              prev = c.V1; c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0); if ((Pgxp.CpuTracking)) { PgxpCpu.Slti(2, 3, (short)2, c.V0, prev); }
            } while (c.V0 != 0U);
            prev = c.A0; c.A0 = c.A0 + 1U; if ((Pgxp.CpuTracking)) { PgxpCpu.Addi(4, 4, (short)1, c.A0, prev); }
            // The loop leaves after A0 reaches 6, so exactly six rows of two bytes, twelve in
            // total, are zeroed.
            prev = c.A0; c.V0 = (uint)((int)c.A0 < 6 ? 1 : 0); if ((Pgxp.CpuTracking)) { PgxpCpu.Slti(2, 4, (short)6, c.V0, prev); }
            if (c.V0 == 0U) {
              break;
            }
            c.V1 = 0U; if ((Pgxp.CpuTracking)) { PgxpCpu.Move(3, 0, c.V1); }
          }
        }
      }
    } else {
      c.V1 = 256U; if ((Pgxp.CpuTracking)) { PgxpCpu.Const(3, c.V1); }
      // The counter at offset 84 is a 16-bit value increased by one on each call. The mask keeps
      // the comparison within 16 bits, so 65535 wraps to 0.
      c.V0 = mem.ReadU16(c.S1 + 84U); if ((Pgxp.CpuTracking)) { PgxpCpu.Lh(2, c.S1 + 84U, c.V0); }
      lhs = c.V0; rhs = c.S0; c.V0 = lhs + rhs; if ((Pgxp.CpuTracking)) { PgxpCpu.Add(2, 2, 16, c.V0, lhs, rhs); }
      mem.WriteU16(c.S1 + 84U, (ushort)c.V0); if ((Pgxp.CpuTracking)) { PgxpCpu.Sh(2, c.S1 + 84U, c.V0); }
      prev = c.V0; c.V0 = c.V0 & 65535U; if ((Pgxp.CpuTracking)) { PgxpCpu.Andi(2, 2, (ushort)65535, c.V0, prev); }
      // func_80029720 is called only on the call where the counter goes from 255 to 256. Later
      // calls pass 256 without calling it until the counter wraps around and climbs to 256 again.
      if (c.V0 == c.V1) {
        c.RA = 2148544284U; if ((Pgxp.CpuTracking)) { PgxpCpu.Const(31, c.RA); }
        CastlevaniaChronicles_main.func_80029720(c, m);
      }
    }
    // The loads mirror the entry stores, putting back RA and S0 to S3 whichever branch ran.
    c.RA = mem.ReadU32(c.SP + 64U); if ((Pgxp.CpuTracking)) { PgxpCpu.Lw(31, c.SP + 64U, c.RA); }
    c.S3 = mem.ReadU32(c.SP + 60U); if ((Pgxp.CpuTracking)) { PgxpCpu.Lw(19, c.SP + 60U, c.S3); }
    c.S2 = mem.ReadU32(c.SP + 56U); if ((Pgxp.CpuTracking)) { PgxpCpu.Lw(18, c.SP + 56U, c.S2); }
    c.S1 = mem.ReadU32(c.SP + 52U); if ((Pgxp.CpuTracking)) { PgxpCpu.Lw(17, c.SP + 52U, c.S1); }
    c.S0 = mem.ReadU32(c.SP + 48U); if ((Pgxp.CpuTracking)) { PgxpCpu.Lw(16, c.SP + 48U, c.S0); }
    prev = c.SP; c.SP = c.SP + 72U; if ((Pgxp.CpuTracking)) { PgxpCpu.Addi(29, 29, (short)72, c.SP, prev); }
  }
}
