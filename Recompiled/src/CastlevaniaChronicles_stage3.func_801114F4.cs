/*
 * Initialises a structure whose address arrives in A0, working on the emulated CPU context c and
 * memory m. It writes fixed halfword and byte fields, then fills seven word slots, at offset 92
 * and at 116 through 136. Each slot is the word at offset 108 plus a fixed base; six of them also
 * add a scaled result of an rsin call. The routine opens a 32-byte stack frame that saves S0, S1
 * and RA, and it keeps the structure pointer in S1 across the six calls. When Pgxp.CpuTracking is
 * set, each step is also reported to PgxpCpu.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage3 {

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801114F4(CpuContext c, IMemory m) {
        // The cast needs m to be a PSMemory; any other IMemory implementation throws
        // InvalidCastException here.
        var e = (PSMemory)m;
        // ep, eq, er and es are reused as addresses and operands for each step; wr holds a 64-bit
        // signed product.
        uint ep;
        uint eq;
        uint er;
        uint es;
        long wr;

        // Opens a 32-byte frame with slots at SP+16 for S0, SP+20 for S1 and SP+24 for RA. These
        // are read back at the end, so SP must not move in between.
        ep = c.SP;
        eq = c.SP - 32u;
        c.SP = eq;
        // Each Pgxp hook reports the step with MIPS register numbers and the values just computed.
        // The numbers are 29 for SP, 17 for S1, 16 for S0, 31 for RA, 2 for V0, 3 for V1, 4 for A0
        // and 5 for A1. The hooks run only when tracking is on.
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(29, 29, (short)(-32), eq, ep);
        // S1 is saved before it is overwritten, because from here on it carries the structure
        // pointer taken from A0.
        er = c.S1;
        eq = c.SP + 20u;
        e.WriteU32(eq, er);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(17, eq, er);
        eq = c.A0;
        c.S1 = eq;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(17, 4, eq);
        // A0 = 227 is the argument of the first rsin call; nothing changes A0 before that call.
        eq = 227u;
        c.A0 = eq;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(4, eq);
        // 4294967280 is -16 as a signed 32-bit value; only its low 16 bits, 0xFFF0, reach the
        // halfword at offset 18.
        eq = 4294967280u;
        c.V0 = eq;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(2, eq);
        // RA is saved because each rsin call below loads a new value into it.
        er = c.RA;
        eq = c.SP + 24u;
        e.WriteU32(eq, er);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(31, eq, er);
        er = c.S0;
        eq = c.SP + 16u;
        e.WriteU32(eq, er);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(16, eq, er);
        // Halfwords at offsets 18, 20, 22 and 24 receive -16, 8, 32 and 72 in turn.
        es = c.S1;
        eq = 18u;
        es = es + eq;
        er = c.V0;
        e.WriteU16(es, (ushort)er);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(2, es, er);
        eq = 8u;
        c.V0 = eq;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(2, eq);
        es = c.S1;
        eq = 20u;
        es = es + eq;
        er = c.V0;
        e.WriteU16(es, (ushort)er);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(2, es, er);
        eq = 32u;
        c.V0 = eq;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(2, eq);
        es = c.S1;
        eq = 22u;
        es = es + eq;
        er = c.V0;
        e.WriteU16(es, (ushort)er);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(2, es, er);
        eq = 72u;
        c.V0 = eq;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(2, eq);
        es = c.S1;
        eq = 24u;
        es = es + eq;
        er = c.V0;
        e.WriteU16(es, (ushort)er);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(2, es, er);
        // Bytes at offsets 3 and 2 get 3 and 12. Byte stores are reported to PGXP by invalidating
        // the address rather than by recording a tracked store.
        eq = 3u;
        c.V0 = eq;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(2, eq);
        es = c.S1;
        eq = 3u;
        es = es + eq;
        er = c.V0;
        e.WriteU8(es, (byte)er);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(es, er);
        eq = 12u;
        c.V0 = eq;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(2, eq);
        es = c.S1;
        eq = 2u;
        es = es + eq;
        er = c.V0;
        e.WriteU8(es, (byte)er);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(es, er);
        // V0 gets the word at offset 108, and V1 = 1 is kept for the byte at offset 4 further on.
        es = c.S1;
        eq = 108u;
        es = es + eq;
        eq = e.ReadU32(es);
        c.V0 = eq;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(2, es, eq);
        es = 1u;
        c.V1 = es;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(3, es);
        // Clears the halfword at 84 and the bytes at 5 and 11, then writes the 1 held in V1 to
        // byte 4.
        es = c.S1;
        eq = 84u;
        es = es + eq;
        e.WriteU16(es, (ushort)0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(0, es, 0u);
        es = c.S1;
        eq = 5u;
        es = es + eq;
        e.WriteU8(es, (byte)0);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(es, 0u);
        es = c.S1;
        eq = 11u;
        es = es + eq;
        e.WriteU8(es, (byte)0);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(es, 0u);
        es = c.S1;
        eq = 4u;
        es = es + eq;
        eq = c.V1;
        e.WriteU8(es, (byte)eq);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(es, eq);
        // Slot 92 = word(108) + 11264, with no rsin term; for example, 1000 stores 12264. The add
        // wraps modulo 2^32.
        es = c.V0;
        eq = c.V0 + 11264u;
        c.V0 = eq;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(2, 2, (short)11264, eq, es);
        es = c.S1;
        eq = 92u;
        es = es + eq;
        eq = c.V0;
        e.WriteU32(es, eq);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(2, es, eq);
        // RA is loaded with the return point that the following call would set, so the callee sees
        // the register as it expects.
        eq = 2148603232u;
        c.RA = eq;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(31, eq);
        // First rsin call, with A0 = 227; its result in V0 is scaled below.
        CastlevaniaChronicles_main.rsin(c, m);
        es = c.V0;
        // Adding 3 to a negative result before the arithmetic shift by 2 makes the division by 4
        // round toward zero. For example, -5 becomes -2 and then -1, whereas -5 >> 2 alone gives
        // -2. Both branches also preload A0 = 455 for the second call.
        if ((int)es >= 0) {
            eq = 455u;
            c.A0 = eq;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(4, eq);
        } else {
            eq = 455u;
            c.A0 = eq;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(4, eq);
            es = c.V0;
            eq = c.V0 + 3u;
            c.V0 = eq;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(2, 2, (short)3, eq, es);
        }
        // S0 = 0x2AAAAAAB is built in two steps and held in a saved register, so the same
        // multiplier is reused after the second and fourth calls.
        eq = 715784192u;
        c.S0 = eq;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(16, eq);
        es = c.S0;
        eq = c.S0 | 43691u;
        c.S0 = eq;
        if (Pgxp.CpuTracking)
            PgxpCpu.Ori(16, 16, (ushort)43691, eq, es);
        eq = c.V0;
        es = (uint)((int)eq >> 2);
        c.V0 = es;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sra(2, 2, 2, es, eq);
        // The word at offset 108 is read again from memory for every slot rather than kept in a
        // register.
        es = c.S1;
        eq = 108u;
        es = es + eq;
        eq = e.ReadU32(es);
        c.V1 = eq;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(3, es, eq);
        // Slot 116 = word(108) + 18432 + rsin(227)/4; the adds wrap modulo 2^32 without an
        // overflow check.
        es = c.V0;
        eq = c.V0 + 18432u;
        c.V0 = eq;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(2, 2, (short)18432, eq, es);
        es = c.V1;
        er = c.V0;
        eq = es + er;
        c.V1 = eq;
        if (Pgxp.CpuTracking)
            PgxpCpu.Add(3, 3, 2, eq, es, er);
        eq = c.S1;
        es = 116u;
        eq = eq + es;
        es = c.V1;
        e.WriteU32(eq, es);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(3, eq, es);
        eq = 2148603276u;
        c.RA = eq;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(31, eq);
        // Second rsin call, with A0 = 455.
        CastlevaniaChronicles_main.rsin(c, m);
        eq = c.V0;
        er = c.S0;
        // Multiplying by S0 and taking the high word, then subtracting the sign mask (x >> 31,
        // which is -1 for negative x and 0 otherwise), gives x/6 rounded toward zero. For example,
        // x = 600 gives high word 100 and mask 0, so 100; x = -7 gives high word -2 and mask -1,
        // so -1.
        long es_res_0x8011160C = (long)(int)eq * (long)(int)er;
        c.LO = (uint)es_res_0x8011160C;
        c.HI = (uint)(es_res_0x8011160C >> 32);
        if (Pgxp.CpuTracking)
            PgxpCpu.Mult(2, 16, c.HI, c.LO, eq, er, true);
        // A0 = 682 is set for the third call while the product sits in HI.
        eq = 682u;
        c.A0 = eq;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(4, eq);
        eq = c.V0;
        es = (uint)((int)eq >> 31);
        c.V0 = es;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sra(2, 2, 31, es, eq);
        es = c.S1;
        eq = 108u;
        es = es + eq;
        eq = e.ReadU32(es);
        c.V1 = eq;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(3, es, eq);
        eq = c.HI;
        c.A1 = eq;
        if (Pgxp.CpuTracking)
            PgxpCpu.Mfhi(5, eq, c.HI);
        es = c.A1;
        eq = c.V0;
        c.V0 = es - eq;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sub(2, 5, 2, c.V0, es, eq);
        er = c.V0;
        // Slot 120 = word(108) + 21504 + rsin(455)/6.
        eq = c.V0 + 21504u;
        c.V0 = eq;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(2, 2, (short)21504, eq, er);
        er = c.V1;
        eq = c.V0;
        c.V1 = er + eq;
        if (Pgxp.CpuTracking)
            PgxpCpu.Add(3, 3, 2, c.V1, er, eq);
        eq = c.S1;
        eq = eq + 120u;
        er = c.V1;
        e.WriteU32(eq, er);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(3, eq, er);
        eq = 2148603316u;
        c.RA = eq;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(31, eq);
        // Third rsin call, with A0 = 682.
        CastlevaniaChronicles_main.rsin(c, m);
        // V1 = 0x60606061. Taking the high word, shifting it right by 6 and subtracting the sign
        // mask divides the third result by 170 toward zero. For example, 1700 gives high word 640,
        // then 640 >> 6 = 10, and mask 0 leaves 10.
        eq = 1616904192u;
        c.V1 = eq;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(3, eq);
        es = c.V1;
        eq = c.V1 | 24673u;
        c.V1 = eq;
        if (Pgxp.CpuTracking)
            PgxpCpu.Ori(3, 3, (ushort)24673, eq, es);
        er = c.V0;
        es = c.V1;
        wr = (long)(int)er * (long)(int)es;
        c.LO = (uint)wr;
        c.HI = (uint)(wr >> 32);
        if (Pgxp.CpuTracking)
            PgxpCpu.Mult(2, 3, c.HI, c.LO, er, es, true);
        // A0 = 910 for the fourth call.
        eq = 910u;
        c.A0 = eq;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(4, eq);
        eq = c.V0;
        es = (uint)((int)eq >> 31);
        c.V0 = es;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sra(2, 2, 31, es, eq);
        eq = c.HI;
        c.A1 = eq;
        if (Pgxp.CpuTracking)
            PgxpCpu.Mfhi(5, eq, c.HI);
        es = c.A1;
        eq = (uint)((int)es >> 6);
        c.V1 = eq;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sra(3, 5, 6, eq, es);
        es = c.V1;
        eq = c.V0;
        c.V1 = es - eq;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sub(3, 3, 2, c.V1, es, eq);
        eq = c.S1;
        es = 108u;
        eq = eq + es;
        es = e.ReadU32(eq);
        c.V0 = es;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(2, eq, es);
        es = c.V1;
        // Slot 124 = word(108) + 24576 + rsin(682)/170.
        c.V1 = c.V1 + 24576u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(3, 3, (short)24576, c.V1, es);
        er = c.V0;
        es = c.V1;
        c.V0 = er + es;
        if (Pgxp.CpuTracking)
            PgxpCpu.Add(2, 2, 3, c.V0, er, es);
        eq = c.S1;
        eq = eq + 124u;
        er = c.V0;
        e.WriteU32(eq, er);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(2, eq, er);
        eq = 2148603368u;
        c.RA = eq;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(31, eq);
        // Fourth call, with A0 = 910. It reuses the S0 multiplier, so this result is also divided
        // by 6 toward zero.
        CastlevaniaChronicles_main.rsin(c, m);
        eq = c.V0;
        er = c.S0;
        long es_res_0x801116A8 = (long)(int)eq * (long)(int)er;
        c.LO = (uint)es_res_0x801116A8;
        c.HI = (uint)(es_res_0x801116A8 >> 32);
        if (Pgxp.CpuTracking)
            PgxpCpu.Mult(2, 16, c.HI, c.LO, eq, er, true);
        eq = 1137u;
        c.A0 = eq;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(4, eq);
        eq = c.V0;
        es = (uint)((int)eq >> 31);
        c.V0 = es;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sra(2, 2, 31, es, eq);
        eq = c.S1;
        es = 108u;
        eq = eq + es;
        er = e.ReadU32(eq);
        c.V1 = er;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(3, eq, er);
        eq = c.HI;
        c.A1 = eq;
        if (Pgxp.CpuTracking)
            PgxpCpu.Mfhi(5, eq, c.HI);
        er = c.A1;
        eq = c.V0;
        c.V0 = er - eq;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sub(2, 5, 2, c.V0, er, eq);
        es = c.V0;
        // Slot 128 = word(108) + 27648 + rsin(910)/6.
        eq = c.V0 + 27648u;
        c.V0 = eq;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(2, 2, (short)27648, eq, es);
        er = c.V1;
        eq = c.V0;
        c.V1 = er + eq;
        if (Pgxp.CpuTracking)
            PgxpCpu.Add(3, 3, 2, c.V1, er, eq);
        eq = c.S1;
        eq = eq + 128u;
        er = c.V1;
        e.WriteU32(eq, er);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(3, eq, er);
        eq = 2148603408u;
        c.RA = eq;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(31, eq);
        // Fifth call, with A0 = 1137. The same add-3-if-negative step as after the first call
        // makes the shift by 2 a division by 4 toward zero, and both branches preload A0 = 1365.
        CastlevaniaChronicles_main.rsin(c, m);
        eq = c.V0;
        if ((int)eq >= 0) {
            eq = 1365u;
            c.A0 = eq;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(4, eq);
        } else {
            eq = 1365u;
            c.A0 = eq;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(4, eq);
            es = c.V0;
            eq = c.V0 + 3u;
            c.V0 = eq;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(2, 2, (short)3, eq, es);
        }
        eq = c.V0;
        es = (uint)((int)eq >> 2);
        c.V0 = es;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sra(2, 2, 2, es, eq);
        es = c.S1;
        eq = 108u;
        es = es + eq;
        eq = e.ReadU32(es);
        c.V1 = eq;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(3, es, eq);
        eq = c.V0;
        es = eq;
        // Slot 132 = word(108) + 30720 + rsin(1137)/4.
        eq = c.V0 + 30720u;
        c.V0 = eq;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(2, 2, (short)30720, eq, es);
        es = c.V1;
        eq = c.V0;
        er = es + eq;
        c.V1 = er;
        if (Pgxp.CpuTracking)
            PgxpCpu.Add(3, 3, 2, er, es, eq);
        eq = c.S1;
        es = 132u;
        eq = eq + es;
        es = c.V1;
        e.WriteU32(eq, es);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(3, eq, es);
        eq = 2148603444u;
        c.RA = eq;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(31, eq);
        // Sixth rsin call, with A0 = 1365.
        CastlevaniaChronicles_main.rsin(c, m);
        // V1 = 0x55555556. The high word minus the sign mask divides the sixth result by 3 toward
        // zero; for example, 300 gives high word 100 and mask 0, so 100.
        eq = 1431633920u;
        c.V1 = eq;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(3, eq);
        es = c.V1;
        eq = c.V1 | 21846u;
        c.V1 = eq;
        if (Pgxp.CpuTracking)
            PgxpCpu.Ori(3, 3, (ushort)21846, eq, es);
        er = c.V0;
        es = c.V1;
        wr = (long)(int)er * (long)(int)es;
        c.LO = (uint)wr;
        c.HI = (uint)(wr >> 32);
        if (Pgxp.CpuTracking)
            PgxpCpu.Mult(2, 3, c.HI, c.LO, er, es, true);
        eq = c.V0;
        es = (uint)((int)eq >> 31);
        c.V0 = es;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sra(2, 2, 31, es, eq);
        er = 0u;
        eq = er;
        // 33792 is loaded with a zero-extending OR into A0, so it stays positive and is then used
        // as an addend. The six bases step by 3072 each, from 18432 up to 33792.
        c.A0 = 33792u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Ori(4, 0, (ushort)33792, c.A0, eq);
        es = c.S1;
        eq = 108u;
        es = es + eq;
        eq = e.ReadU32(es);
        c.V1 = eq;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(3, es, eq);
        eq = c.HI;
        c.A1 = eq;
        if (Pgxp.CpuTracking)
            PgxpCpu.Mfhi(5, eq, c.HI);
        es = c.A1;
        eq = c.V0;
        c.V0 = es - eq;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sub(2, 5, 2, c.V0, es, eq);
        es = c.V0;
        eq = c.A0;
        c.V0 = es + eq;
        if (Pgxp.CpuTracking)
            PgxpCpu.Add(2, 2, 4, c.V0, es, eq);
        er = c.V1;
        eq = c.V0;
        c.V1 = er + eq;
        if (Pgxp.CpuTracking)
            PgxpCpu.Add(3, 3, 2, c.V1, er, eq);
        // Slot 136 = word(108) + 33792 + rsin(1365)/3, the last slot written.
        eq = c.S1;
        eq = eq + 136u;
        er = c.V1;
        e.WriteU32(eq, er);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(3, eq, er);
        // RA, S1 and S0 are read back while SP still points at the frame. Only then are the 32
        // bytes released, so the caller sees these registers and SP as they were on entry.
        eq = c.SP + 24u;
        c.RA = e.ReadU32(eq);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(31, eq, c.RA);
        eq = c.SP + 20u;
        c.S1 = e.ReadU32(eq);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(17, eq, c.S1);
        eq = c.SP + 16u;
        c.S0 = e.ReadU32(eq);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(16, eq, c.S0);
        er = c.SP;
        eq = 32u;
        eq = er + eq;
        c.SP = eq;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(29, 29, (short)32, eq, er);
        return;
    }

}
