/*
 * Runs one step of a small state machine on the record whose address is in S0, with the step
 * chosen by V1. State 0 adds scaled table offsets to the words at S0+0x58 and S0+0x5C and passes
 * the results to func_80028780. State 2 counts down the halfword at S0+0x56 and refreshes the
 * record from the block at 0x8005A808. State 3 steps the index at S0+0x74 back and forth between 0
 * and 14. Any other V1 value goes straight to the shared tail, which copies 30 bytes from
 * 0x801003A4 to SP+0x30, picks the two-byte entry selected by the index and writes offsets derived
 * from it into the record. The method then restores RA and S0 from the stack and pops 88 bytes.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage3 {
    /// <summary>
    /// Expects S0 to hold the record address and V1 the state selector. SP must point at a frame of
    /// at least 88 bytes whose slots at SP+0x50 and SP+0x54 hold the saved S0 and RA. In state 0,
    /// the bytes at SP+0x10 are read as a table of two-byte entries. Results go into the record and
    /// into V0, V1, A0 to A3, T0 and T1.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80104D18_stage3(CpuContext c, IMemory m) {
        // A non-null m of any other IMemory type makes this cast throw InvalidCastException; em is
        // used for all memory access below.
        PSMemory em = (PSMemory)m;
        // Each _tmp local captures a source register before the assignment that may overwrite it,
        // so the tracker call that follows gets the operand values from before the operation, for
        // example when V1 is both source and destination.
        uint _tmp;
        uint _tmp2;
        uint _tmp3;
        uint _tmp4;
        uint _tmp5;
        uint _tmp6;
        uint _tmp7;
        uint _tmp8;
        uint _tmp9;
        uint _tmp10;
        uint _tmp11;
        uint _tmp12;
        uint _tmp13;
        uint _tmp14;
        uint _tmp15;
        uint _tmp16;
        uint _tmp17;
        uint _tmp18;
        uint _tmp19;
        uint _tmp20;
        uint _tmp21;
        uint _tmp22;
        uint _tmp23;
        uint _tmp24;
        uint _tmp25;
        uint _tmp26;
        uint _tmp27;
        uint _tmp28;
        uint _tmp29;
        uint _tmp30;
        uint _tmp31;
        uint _tmp32;
        uint _tmp33;
        uint _tmp34;
        uint _tmp35;
        uint _tmp36;
        uint _tmp37;
        uint _tmp38;
        uint _tmp39;
        uint _tmp40;
        uint _tmp41;
        uint _tmp42;
        uint _tmp43;
        uint _tmp44;
        uint _tmp45;
        uint _tmp46;
        uint _tmp47;
        uint _tmp48;
        uint _tmp49;
        uint _tmp50;
        uint _tmp51;
        uint _tmp52;
        uint _tmp53;
        uint _tmp54;
        uint _tmp55;
        uint _tmp56;
        uint _tmp57;
        uint _tmp58;
        uint _tmp59;
        uint _tmp60;
        uint _tmp61;
        uint _tmp62;
        uint _tmp63;
        uint _tmp64;
        uint _tmp65;
        uint _tmp66;
        uint _tmp67;
        uint _tmp68;
        uint _tmp69;
        uint _tmp70;
        uint _tmp71;
        uint _tmp72;
        uint _tmp73;
        uint _tmp74;
        uint _tmp75;
        uint _tmp76;
        uint _tmp77;
        uint _tmp78;
        uint _tmp79;
        uint _tmp80;
        uint _tmp81;
        uint _tmp82;
        uint _tmp83;
        uint _tmp84;
        uint _tmp85;
        uint _tmp86;
        uint _tmp87;
        uint _tmp88;
        uint _tmp89;
        uint _tmp90;
        uint _tmp91;
        uint _tmp92;
        uint _tmp93;
        uint _tmp94;
        uint _tmp95;

        // Signed compare: V1 values below 2, negative ones included, take one path, and 2 and
        // above take the other.
        _tmp = c.V1;
        c.V0 = ((int)c.V1 < 2) ? 1U : 0;
        // When Pgxp.CpuTracking is on, each operation is echoed to PgxpCpu using MIPS register
        // numbers (2 = V0, 3 = V1, 4 = A0, 29 = SP); byte loads and stores report through
        // Invalidate and InvalidateMem rather than typed calls.
        if(Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 2, c.V0, _tmp);

        // V1 >= 2: V0 is loaded with 2 on both paths so that L_80104D60 can compare V1 against it.
        if (c.V0 == 0) {
            c.V0 = 2;
            if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            goto L_80104D60;
        }

        c.V0 = 2;
        if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

        // Only V1 == 0 runs the state 0 block. V1 == 1 and negative values jump straight to the
        // tail with V0 = 0x80100000 and A0 = SP+0x30, the same values the tail gets when entered
        // from L_8010540C.
        if (c.V1 == 0) {
            c.V0 = 0x80100000;
            if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            goto L_80104D98;
        }

        c.V0 = 0x80100000;
        if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);

        _tmp2 = c.SP;
        c.A0 = c.SP + 0x30;
        if(Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 48, c.A0, _tmp2);
        goto L_80105424;

    // V1 is at least 2 here: 2 leads to L_80104F80, 3 leads to L_801052E4, and every larger value
    // goes straight to the tail.
    L_80104D60:

        if (c.V1 == c.V0) {
            c.V0 = 3;
            if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            goto L_80104F80;
        }

        c.V0 = 3;
        if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

        if (c.V1 == c.V0) {
            c.V0 = 0x80100000;
            if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            goto L_801052E4;
        }

        c.V0 = 0x80100000;
        if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);

        _tmp3 = c.SP;
        c.A0 = c.SP + 0x30;
        if(Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 48, c.A0, _tmp3);
        goto L_80105424;

    // State 0: combines the record's words at S0+0x58 and S0+0x5C with a table entry, passes the
    // results to func_80028780 and updates the record from its result.
    L_80104D98:

        c.V0 = em.ReadU8((uint)(c.S0 + 0x6));
        if(Pgxp.CpuTracking) PgxpCpu.Invalidate(2);

        c.V1 = em.ReadU32((uint)(c.S0 + 0x74));
        if(Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 0x74, c.V1);

        // The byte at S0+6 selects mirroring; when it is nonzero, the first entry byte is negated
        // at L_80104DC0.
        if (c.V0 != 0) {
            _tmp4 = c.SP;
            c.V0 = c.SP + 0x10;
            if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 16, c.V0, _tmp4);
            goto L_80104DC0;
        }

        _tmp5 = c.SP;
        c.V0 = c.SP + 0x10;
        if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 16, c.V0, _tmp5);

        // The index at S0+0x74 is doubled because each entry at SP+0x10 is two bytes; it is not
        // masked here and is used exactly as stored.
        _tmp6 = c.V1;
        c.V0 = c.V1 << 1;
        if(Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, _tmp6);

        _tmp7 = c.SP;
        c.V1 = c.SP + 0x10;
        if(Pgxp.CpuTracking) PgxpCpu.Addi(3, 29, 16, c.V1, _tmp7);

        _tmp8 = c.V1;
        _tmp9 = c.V0;
        c.V1 = _tmp8 + _tmp9;
        if(Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, _tmp8, _tmp9);

        c.V0 = em.ReadU8((uint)(c.V1 + 0x1));
        if(Pgxp.CpuTracking) PgxpCpu.Invalidate(2);

        // Entry byte 0 is sign-extended into A0. Byte 1 is loaded unsigned and shifted left by 24
        // so that the arithmetic shift at L_80104DC8 sign-extends it too.
        c.A0 = (uint)(sbyte)em.ReadU8((uint)(c.V1 + 0x0));
        if(Pgxp.CpuTracking) PgxpCpu.Invalidate(4);

        _tmp10 = c.V0;
        c.V0 = c.V0 << 24;
        if(Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 24, c.V0, _tmp10);
        goto L_80104DC8;

    L_80104DC0:

        _tmp11 = c.V1;
        c.V1 = c.V1 << 1;
        if(Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 1, c.V1, _tmp11);

        _tmp12 = c.V0;
        _tmp13 = c.V1;
        c.V0 = _tmp12 + _tmp13;
        if(Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _tmp12, _tmp13);

        // This is the same lookup as the other path, but the first byte goes into V1 and is
        // negated into A0. For an entry (3, -2), A0 becomes -3 while A1 still becomes -2.
        c.V1 = (uint)(sbyte)em.ReadU8((uint)(c.V0 + 0x0));
        if(Pgxp.CpuTracking) PgxpCpu.Invalidate(3);

        c.V0 = em.ReadU8((uint)(c.V0 + 0x1));
        if(Pgxp.CpuTracking) PgxpCpu.Invalidate(2);

        _tmp14 = 0;
        _tmp15 = c.V1;
        c.A0 = _tmp14 - _tmp15;
        if(Pgxp.CpuTracking) PgxpCpu.Sub(4, 0, 3, c.A0, _tmp14, _tmp15);

        _tmp16 = c.V0;
        c.V0 = c.V0 << 24;
        if(Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 24, c.V0, _tmp16);

    L_80104DC8:

        _tmp17 = c.V0;
        // On both paths, A1 becomes the sign-extended second entry byte.
        c.A1 = (uint)((int)c.V0 >> 24);
        if(Pgxp.CpuTracking) PgxpCpu.Sra(5, 2, 24, c.A1, _tmp17);

        c.V1 = em.ReadU32((uint)(c.S0 + 0x58));
        if(Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 88, c.V1);

        // Each offset is scaled by 256 and added to its record word: A0 = [S0+0x58] + (offset0 <<
        // 8).
        _tmp18 = c.A0;
        c.V0 = c.A0 << 8;
        if(Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 8, c.V0, _tmp18);

        _tmp19 = c.V1;
        _tmp20 = c.V0;
        c.A0 = _tmp19 + _tmp20;
        if(Pgxp.CpuTracking) PgxpCpu.Add(4, 3, 2, c.A0, _tmp19, _tmp20);

        // Adding 2047 before the arithmetic shift by 11 makes the division by 2048 round toward
        // zero for negative sums. For example, -3000 becomes -953 and shifts to -1, where a plain
        // shift would give -2.
        if (((int)c.A0) < 0) {
            _tmp21 = c.A0;
            c.A0 = (c.A0 + 2047);
            if(Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 2047, c.A0, _tmp21);
        }

        c.V1 = em.ReadU32((uint)(c.S0 + 0x5C));
        if(Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 92, c.V1);

        _tmp22 = c.A1;
        c.V0 = c.A1 << 8;
        if(Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 8, c.V0, _tmp22);

        _tmp23 = c.V1;
        _tmp24 = c.V0;
        c.V1 = _tmp23 + _tmp24;
        if(Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, _tmp23, _tmp24);

        // The same truncating division is applied to the second sum. A0 is shifted on both
        // branches, and the 2047 bias is added to V1 only when V1 is negative.
        if (((int)c.V1) >= 0) {
            _tmp25 = c.A0;
            c.A0 = (uint)((int)c.A0 >> 11);
            if(Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 11, c.A0, _tmp25);
            goto L_80104E40;
        }

        _tmp26 = c.A0;
        c.A0 = (uint)((int)c.A0 >> 11);
        if(Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 11, c.A0, _tmp26);

        _tmp27 = c.V1;
        c.V1 = (c.V1 + 2047);
        if(Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 2047, c.V1, _tmp27);

    L_80104E40:

        _tmp28 = c.V1;
        // A1 = ([S0+0x5C] + (offset1 << 8)) / 2048, truncated. A0 and A1 are the two arguments
        // passed to the call below.
        c.A1 = (uint)((int)c.V1 >> 11);
        if(Pgxp.CpuTracking) PgxpCpu.Sra(5, 3, 11, c.A1, _tmp28);

        // RA gets the constant return address a MIPS call sets. func_80028780 then runs on the
        // same context and memory, and its result comes back in V0.
        c.RA = 0x80104DCC;
        if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

        CastlevaniaChronicles_main.func_80028780(c, m);

        c.V1 = c.V0;
        if(Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
        c.V0 = 1;
        if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

        // A result of exactly 1 clears the words at S0+0x60 and S0+0x64, stores 1 into the bytes
        // at S0+5 and S0+8, stores 0 into S0+3, and skips the index update.
        if (c.V1 == c.V0) {
            em.WriteU32((uint)(c.S0 + 0x64), 0);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 100, 0);

            em.WriteU32((uint)(c.S0 + 0x60), 0);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 96, 0);

            em.WriteU8((uint)(c.S0 + 0x5), (byte)c.V1);
            if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 5, c.V1);

            em.WriteU8((uint)(c.S0 + 0x3), 0);
            if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 3, 0);

            em.WriteU8((uint)(c.S0 + 0x8), (byte)c.V1);
            if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 8, c.V1);
            goto L_8010540C;
        }

        // Any other result advances the word at S0+0x64 by 8192 and derives a new index for
        // S0+0x74; the new word stays in A0 for the sign test at L_80104F40.
        c.V0 = em.ReadU32((uint)(c.S0 + 0x64));
        if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 100, c.V0);

        _tmp29 = c.V0;
        c.A0 = (c.V0 + 8192);
        if(Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, 8192, c.A0, _tmp29);

        // V0 becomes the magnitude of A0; a negative A0 is negated first.
        if (((int)c.A0) >= 0) {
            c.V0 = c.A0;
            if(Pgxp.CpuTracking) PgxpCpu.Move(2, 4, c.V0);
            goto L_80104EEC;
        }

        c.V0 = c.A0;
        if(Pgxp.CpuTracking) PgxpCpu.Move(2, 4, c.V0);

        _tmp30 = 0;
        _tmp31 = c.V0;
        c.V0 = _tmp30 - _tmp31;
        if(Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, _tmp30, _tmp31);

    L_80104EEC:

        _tmp32 = 0;
        // V1 = -|A0|. The following steps form V1 + V1/2, with the halving rounded toward zero,
        // giving -(|A0| + |A0|/2).
        _tmp33 = c.V0;
        c.V1 = _tmp32 - _tmp33;
        if(Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 2, c.V1, _tmp32, _tmp33);

        _tmp34 = c.V1;
        c.V0 = c.V1 >> 31;
        if(Pgxp.CpuTracking) PgxpCpu.Srl(2, 3, 31, c.V0, _tmp34);

        _tmp35 = c.V1;
        _tmp36 = c.V0;
        c.V0 = _tmp35 + _tmp36;
        if(Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, _tmp35, _tmp36);

        _tmp37 = c.V0;
        c.V0 = (uint)((int)c.V0 >> 1);
        if(Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, _tmp37);

        _tmp38 = c.V1;
        _tmp39 = c.V0;
        c.V1 = _tmp38 + _tmp39;
        if(Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, _tmp38, _tmp39);

        _tmp40 = c.V1;
        // The arithmetic shift by 16 rounds this non-positive value toward minus infinity, so any
        // nonzero magnitude gives at least -1. For example, |A0| = 8192 gives -12288, which shifts
        // to -1, while 0 stays 0.
        c.V1 = (uint)((int)c.V1 >> 16);
        if(Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 16, c.V1, _tmp40);

        _tmp41 = c.V1;
        // Values below -7 are clamped to -7 (0xFFFFFFF9), which keeps the index computed below
        // within 0 to 14.
        c.V0 = ((int)c.V1 < -7) ? 1U : 0;
        if(Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, -7, c.V0, _tmp41);

        // The new S0+0x64 value is stored on both branches.
        if (c.V0 == 0) {
            em.WriteU32((uint)(c.S0 + 0x64), c.A0);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S0 + 100, c.A0);
            goto L_80104F40;
        }

        em.WriteU32((uint)(c.S0 + 0x64), c.A0);
        if(Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S0 + 100, c.A0);

        c.V1 = 4294967289;
        if(Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);

    // The sign of A0 picks the side of 7: zero or negative gives 7 + V1 (range 0 to 7), and
    // positive gives 7 - V1 (range 7 to 14). With S0+0x64 at 0, A0 is 8192, V1 is -1 and the index
    // is 8. An A0 of 400000 gives -600000 >> 16 = -10, clamped to -7, giving index 14.
    L_80104F40:

        if (((int)c.A0) <= 0) {
            _tmp42 = c.V1;
            c.V0 = (c.V1 + 7);
            if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 7, c.V0, _tmp42);
            goto L_80104F7C;
        }

        _tmp43 = c.V1;
        c.V0 = (c.V1 + 7);
        if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 7, c.V0, _tmp43);

        _tmp44 = 0;
        _tmp45 = c.V1;
        c.V1 = _tmp44 - _tmp45;
        if(Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 3, c.V1, _tmp44, _tmp45);

        _tmp46 = c.V1;
        c.V0 = (c.V1 + 7);
        if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 7, c.V0, _tmp46);

    // The index is written to S0+0x74, where state 0 reads it on the next call and the tail reads
    // it below.
    L_80104F7C:

        em.WriteU32((uint)(c.S0 + 0x74), c.V0);
        if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 116, c.V0);
        goto L_8010540C;

    // State 2: decrements the halfword at S0+0x56 and, while it stays nonzero, refreshes the
    // record from the block at 0x8005A808.
    L_80104F80:

        c.V0 = em.ReadU16((uint)(c.S0 + 0x56));
        if(Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 86, c.V0);

        // The halfword is read unsigned, decremented and stored back as 16 bits. The & 0xFFFF test
        // sees the stored value, so 0 wraps to 0xFFFF and counts as nonzero.
        _tmp47 = c.V0;
        c.V0 = (c.V0 - 1);
        if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, _tmp47);

        em.WriteU16((uint)(c.S0 + 0x56), (ushort)c.V0);
        if(Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 86, c.V0);

        _tmp48 = c.V0;
        c.V0 = c.V0 & ((uint)(long)65535);
        if(Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 65535, c.V0, _tmp48);

        if (c.V0 != 0) {
            c.A1 = 0x80060000;
            if(Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            goto L_80104FE8;
        }

        c.A1 = 0x80060000;
        if(Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);

        // When the count reaches 0, the bytes at S0+1, S0+4 and S0+3 are cleared and the tail runs
        // with the index unchanged.
        em.WriteU8((uint)(c.S0 + 0x1), 0);
        if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 1, 0);

        em.WriteU8((uint)(c.S0 + 0x4), 0);
        if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 4, 0);

        em.WriteU8((uint)(c.S0 + 0x3), 0);
        if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 3, 0);
        goto L_8010540C;

    L_80104FE8:

        _tmp49 = c.A1;
        // 0x80060000 - 22520 = 0x8005A808. A0 keeps this base for the rest of the state, and the
        // later load through A1 - 22520 reads the same address.
        c.A0 = c.A1 - 22520;
        if(Pgxp.CpuTracking) PgxpCpu.Addi(4, 5, -22520, c.A0, _tmp49);

        c.V1 = em.ReadU8((uint)(c.A0 + 0x24));
        if(Pgxp.CpuTracking) PgxpCpu.Invalidate(3);

        c.V0 = em.ReadU32((uint)(c.S0 + 0x80));
        if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 128, c.V0);

        // The byte at base+0x24 is compared with the copy kept at S0+0x80. When they differ, the
        // word at S0+0x78 is negated and bit 0 of the byte at S0+6 is flipped by XOR.
        if (c.V0 != c.V1) {
            c.V0 = em.ReadU32((uint)(c.S0 + 0x78));
            if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 120, c.V0);

            c.V1 = em.ReadU8((uint)(c.S0 + 0x6));
            if(Pgxp.CpuTracking) PgxpCpu.Invalidate(3);

            _tmp50 = 0;
            _tmp51 = c.V0;
            c.V0 = _tmp50 - _tmp51;
            if(Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, _tmp50, _tmp51);

            _tmp52 = c.V1;
            c.V1 = c.V1 ^ ((uint)(long)1);
            if(Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 1, c.V1, _tmp52);

            em.WriteU32((uint)(c.S0 + 0x78), c.V0);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 120, c.V0);

            em.WriteU8((uint)(c.S0 + 0x6), (byte)c.V1);
            if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 6, c.V1);
        }

        // S0+0x58 = [base] + ([S0+0x78] << 8); the negation above flips the sign of the added
        // term.
        c.V0 = em.ReadU32((uint)(c.S0 + 0x78));
        if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 120, c.V0);

        c.V1 = em.ReadU32((uint)(c.A1 - 22520));
        if(Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 - 22520, c.V1);

        _tmp53 = c.V0;
        c.V0 = c.V0 << 8;
        if(Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, _tmp53);

        _tmp54 = c.V1;
        _tmp55 = c.V0;
        c.V1 = _tmp54 + _tmp55;
        if(Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, _tmp54, _tmp55);

        em.WriteU32((uint)(c.S0 + 0x58), c.V1);
        if(Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 88, c.V1);

        // Bit 1 of the halfword at base+0x18 chooses the second term. When the bit is clear,
        // [S0+0x7C] is used as is; when set, [S0+0x7C] / 2 rounded toward zero plus 8 is used, so
        // 20 becomes 18 and -5 becomes 6.
        c.V0 = em.ReadU16((uint)(c.A0 + 0x18));
        if(Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 + 24, c.V0);

        c.V1 = em.ReadU32((uint)(c.S0 + 0x7C));
        if(Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 124, c.V1);

        _tmp56 = c.V0;
        c.V0 = c.V0 & ((uint)(long)2);
        if(Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 2, c.V0, _tmp56);

        if (c.V0 == 0) {
            _tmp57 = c.V1;
            c.V0 = c.V1 >> 31;
            if(Pgxp.CpuTracking) PgxpCpu.Srl(2, 3, 31, c.V0, _tmp57);
            goto L_80105090;
        }

        _tmp58 = c.V1;
        c.V0 = c.V1 >> 31;
        if(Pgxp.CpuTracking) PgxpCpu.Srl(2, 3, 31, c.V0, _tmp58);

        _tmp59 = c.V1;
        _tmp60 = c.V0;
        c.V0 = _tmp59 + _tmp60;
        if(Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, _tmp59, _tmp60);

        _tmp61 = c.V0;
        c.V0 = (uint)((int)c.V0 >> 1);
        if(Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, _tmp61);

        _tmp62 = c.V0;
        c.V1 = (c.V0 + 8);
        if(Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, 8, c.V1, _tmp62);

    // S0+0x5C = [base+4] + (term << 8).
    L_80105090:

        c.V0 = em.ReadU32((uint)(c.A0 + 0x4));
        if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 4, c.V0);

        _tmp63 = c.V1;
        c.V1 = c.V1 << 8;
        if(Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 8, c.V1, _tmp63);

        _tmp64 = c.V0;
        _tmp65 = c.V1;
        c.V0 = _tmp64 + _tmp65;
        if(Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _tmp64, _tmp65);

        em.WriteU32((uint)(c.S0 + 0x5C), c.V0);
        if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 92, c.V0);

        // The current byte at base+0x24 is saved to S0+0x80, so the next call negates and flips
        // again only if that byte has changed.
        c.V0 = em.ReadU8((uint)(c.A0 + 0x24));
        if(Pgxp.CpuTracking) PgxpCpu.Invalidate(2);

        em.WriteU32((uint)(c.S0 + 0x80), c.V0);
        if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 128, c.V0);
        goto L_8010540C;

    // State 3: moves the index at S0+0x74 one step in the direction given by the sign of the word
    // at S0+0x84, reversing at the ends, then adds 8192 to S0+0x64.
    L_801052E4:

        c.V0 = em.ReadU32((uint)(c.S0 + 0x84));
        if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 132, c.V0);

        // A non-negative S0+0x84 steps upward; V0 holds 14, the upper end, for the comparison
        // below.
        if (((int)c.V0) >= 0) {
            c.V0 = 14;
            if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            goto L_80105348;
        }

        c.V0 = 14;
        if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

        c.V0 = em.ReadU32((uint)(c.S0 + 0x74));
        if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 116, c.V0);

        // Downward: at index 0, the decremented value in V0 is discarded and the direction
        // reverses at L_8010537C; otherwise index - 1 is stored.
        if (c.V0 == 0) {
            _tmp66 = c.V0;
            c.V0 = c.V0 - 1;
            if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, _tmp66);
            goto L_8010537C;
        }

        _tmp67 = c.V0;
        c.V0 = c.V0 - 1;
        if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, _tmp67);

        em.WriteU32((uint)(c.S0 + 0x74), c.V0);
        if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 116, c.V0);
        goto L_801053C4;

    L_80105348:

        c.V1 = em.ReadU32((uint)(c.S0 + 0x74));
        if(Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 116, c.V1);

        // Upward: any index other than 14 is incremented and stored at L_80105344. At 14, the
        // incremented value is discarded and the direction reverses.
        if (c.V1 != c.V0) {
            _tmp68 = c.V1;
            c.V0 = (c.V1 + 1);
            if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 1, c.V0, _tmp68);
            goto L_80105344;
        }

        _tmp69 = c.V1;
        c.V0 = (c.V1 + 1);
        if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 1, c.V0, _tmp69);

    // Reversal flips bit 0 of the byte at S0+6 and negates S0+0x84, leaving the index in place.
    // For example, S0+0x84 = 1 at index 14 becomes -1, and the next call steps to 13.
    L_8010537C:

        c.V0 = em.ReadU8((uint)(c.S0 + 0x6));
        if(Pgxp.CpuTracking) PgxpCpu.Invalidate(2);

        c.V1 = em.ReadU32((uint)(c.S0 + 0x84));
        if(Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 132, c.V1);

        _tmp70 = c.V0;
        c.V0 = c.V0 ^ ((uint)(long)1);
        if(Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 1, c.V0, _tmp70);

        _tmp71 = 0;
        _tmp72 = c.V1;
        c.V1 = _tmp71 - _tmp72;
        if(Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 3, c.V1, _tmp71, _tmp72);

        em.WriteU8((uint)(c.S0 + 0x6), (byte)c.V0);
        if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 6, c.V0);

        em.WriteU32((uint)(c.S0 + 0x84), c.V1);
        if(Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 132, c.V1);
        goto L_801053C4;

    L_80105344:

        em.WriteU32((uint)(c.S0 + 0x74), c.V0);
        if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 116, c.V0);

    // Every state 3 path adds 8192 to S0+0x64, whether or not the index moved.
    L_801053C4:

        c.V0 = em.ReadU32((uint)(c.S0 + 0x64));
        if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 100, c.V0);

        _tmp73 = c.V0;
        c.V0 = (c.V0 + 8192);
        if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 8192, c.V0, _tmp73);

        em.WriteU32((uint)(c.S0 + 0x64), c.V0);
        if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 100, c.V0);

    // Shared tail for states 0, 2 and 3. The direct jumps from the dispatch set the same V0 and A0
    // values and enter at L_80105424.
    L_8010540C:

        c.V0 = 0x80100000;
        if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);

        _tmp74 = c.SP;
        c.A0 = c.SP + 0x30;
        if(Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 48, c.A0, _tmp74);

    // Copies 30 bytes from 0x801003A4 (V0 + 932) to SP+0x30 through SP+0x4D, giving 15 two-byte
    // entries for indexes 0 to 14.
    L_80105424:

        _tmp75 = c.V0;
        c.T1 = (c.V0 + 932);
        if(Pgxp.CpuTracking) PgxpCpu.Addi(9, 2, 932, c.T1, _tmp75);

        // Each ReadWordLeft/ReadWordRight pair assembles one 32-bit word from a possibly unaligned
        // address, as a MIPS lwl/lwr pair does, and the matching WriteWordLeft/Right pair stores
        // it the same way. Seven such words cover bytes 0 to 27.
        c.A2 = em.ReadWordLeft(c.A2, c.T1 + 3);
        if(Pgxp.CpuTracking) PgxpCpu.Invalidate(6);

        c.A2 = em.ReadWordRight(c.A2, c.T1 + 0);
        if(Pgxp.CpuTracking) PgxpCpu.Invalidate(6);

        c.A3 = em.ReadWordLeft(c.A3, c.T1 + 7);
        if(Pgxp.CpuTracking) PgxpCpu.Invalidate(7);

        c.A3 = em.ReadWordRight(c.A3, c.T1 + 4);
        if(Pgxp.CpuTracking) PgxpCpu.Invalidate(7);

        c.T0 = em.ReadWordLeft(c.T0, c.T1 + 11);
        if(Pgxp.CpuTracking) PgxpCpu.Invalidate(8);

        c.T0 = em.ReadWordRight(c.T0, c.T1 + 8);
        if(Pgxp.CpuTracking) PgxpCpu.Invalidate(8);

        em.WriteWordLeft(c.SP + 51, c.A2);
        if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 51, c.A2);

        em.WriteWordRight(c.SP + 48, c.A2);
        if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 48, c.A2);

        em.WriteWordLeft(c.SP + 55, c.A3);
        if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 55, c.A3);

        em.WriteWordRight(c.SP + 52, c.A3);
        if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 52, c.A3);

        em.WriteWordLeft(c.SP + 59, c.T0);
        if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 59, c.T0);

        em.WriteWordRight(c.SP + 56, c.T0);
        if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 56, c.T0);

        c.A2 = em.ReadWordLeft(c.A2, c.T1 + 15);
        if(Pgxp.CpuTracking) PgxpCpu.Invalidate(6);

        c.A2 = em.ReadWordRight(c.A2, c.T1 + 12);
        if(Pgxp.CpuTracking) PgxpCpu.Invalidate(6);

        c.A3 = em.ReadWordLeft(c.A3, c.T1 + 19);
        if(Pgxp.CpuTracking) PgxpCpu.Invalidate(7);

        c.A3 = em.ReadWordRight(c.A3, c.T1 + 16);
        if(Pgxp.CpuTracking) PgxpCpu.Invalidate(7);

        c.T0 = em.ReadWordLeft(c.T0, c.T1 + 23);
        if(Pgxp.CpuTracking) PgxpCpu.Invalidate(8);

        c.T0 = em.ReadWordRight(c.T0, c.T1 + 20);
        if(Pgxp.CpuTracking) PgxpCpu.Invalidate(8);

        em.WriteWordLeft(c.SP + 63, c.A2);
        if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 63, c.A2);

        em.WriteWordRight(c.SP + 60, c.A2);
        if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 60, c.A2);

        em.WriteWordLeft(c.SP + 67, c.A3);
        if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 67, c.A3);

        em.WriteWordRight(c.SP + 64, c.A3);
        if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 64, c.A3);

        em.WriteWordLeft(c.SP + 71, c.T0);
        if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 71, c.T0);

        em.WriteWordRight(c.SP + 68, c.T0);
        if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 68, c.T0);

        c.A2 = em.ReadWordLeft(c.A2, c.T1 + 27);
        if(Pgxp.CpuTracking) PgxpCpu.Invalidate(6);

        c.A2 = em.ReadWordRight(c.A2, c.T1 + 24);
        if(Pgxp.CpuTracking) PgxpCpu.Invalidate(6);

        // The last two bytes, 28 and 29, are copied one at a time.
        c.A3 = (uint)(sbyte)em.ReadU8((uint)(c.T1 + 0x1C));
        if(Pgxp.CpuTracking) PgxpCpu.Invalidate(7);

        c.T0 = (uint)(sbyte)em.ReadU8((uint)(c.T1 + 0x1D));
        if(Pgxp.CpuTracking) PgxpCpu.Invalidate(8);

        em.WriteWordLeft(c.SP + 75, c.A2);
        if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 75, c.A2);

        em.WriteWordRight(c.SP + 72, c.A2);
        if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 72, c.A2);

        em.WriteU8((uint)(c.SP + 0x4C), (byte)c.A3);
        if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 76, c.A3);

        em.WriteU8((uint)(c.SP + 0x4D), (byte)c.T0);
        if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 77, c.T0);

        // The stored index is masked to 0..15 and doubled to address an entry in the copy at A0.
        c.V1 = em.ReadU32((uint)(c.S0 + 0x74));
        if(Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 116, c.V1);

        c.V0 = em.ReadU8((uint)(c.S0 + 0x6));
        if(Pgxp.CpuTracking) PgxpCpu.Invalidate(2);

        // As in state 0, a nonzero byte at S0+6 negates the entry's first byte; the second byte is
        // never negated.
        if (c.V0 != 0) {
            _tmp76 = c.V1;
            c.V1 = c.V1 & ((uint)(long)15);
            if(Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 15, c.V1, _tmp76);
            goto L_80105550;
        }

        _tmp77 = c.V1;
        c.V1 = c.V1 & ((uint)(long)15);
        if(Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 15, c.V1, _tmp77);

        _tmp78 = c.V1;
        c.V1 = c.V1 << 1;
        if(Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 1, c.V1, _tmp78);

        _tmp79 = c.A0;
        _tmp80 = c.V1;
        c.V1 = _tmp79 + _tmp80;
        if(Pgxp.CpuTracking) PgxpCpu.Add(3, 4, 3, c.V1, _tmp79, _tmp80);

        // The left shift by 24 followed by an arithmetic right shift by 24 sign-extends the byte.
        c.V0 = em.ReadU8((uint)(c.V1 + 0x0));
        if(Pgxp.CpuTracking) PgxpCpu.Invalidate(2);

        _tmp81 = c.V0;
        c.V0 = c.V0 << 24;
        if(Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 24, c.V0, _tmp81);

        _tmp82 = c.V0;
        c.V0 = (uint)((int)c.V0 >> 24);
        if(Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 24, c.V0, _tmp82);
        goto L_801055B4;

    L_80105550:

        _tmp83 = c.V1;
        c.V1 = c.V1 << 1;
        if(Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 1, c.V1, _tmp83);

        _tmp84 = c.A0;
        _tmp85 = c.V1;
        c.V1 = _tmp84 + _tmp85;
        if(Pgxp.CpuTracking) PgxpCpu.Add(3, 4, 3, c.V1, _tmp84, _tmp85);

        c.V0 = em.ReadU8((uint)(c.V1 + 0x0));
        if(Pgxp.CpuTracking) PgxpCpu.Invalidate(2);

        _tmp86 = c.V0;
        c.V0 = c.V0 << 24;
        if(Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 24, c.V0, _tmp86);

        _tmp87 = c.V0;
        c.V0 = (uint)((int)c.V0 >> 24);
        if(Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 24, c.V0, _tmp87);

        _tmp88 = 0;
        _tmp89 = c.V0;
        c.V0 = _tmp88 - _tmp89;
        if(Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, _tmp88, _tmp89);

    L_801055B4:

        _tmp90 = c.V0;
        c.V0 = (c.V0 - 4);
        if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -4, c.V0, _tmp90);

        // S0+0x12 = first entry byte (negated when mirrored) - 4. For an entry (3, -2) this is -1,
        // or -7 when mirrored.
        em.WriteU16((uint)(c.S0 + 0x12), (ushort)c.V0);
        if(Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 18, c.V0);

        // V1 still points at the chosen entry, so this reads its second byte.
        c.V0 = em.ReadU8((uint)(c.V1 + 0x1));
        if(Pgxp.CpuTracking) PgxpCpu.Invalidate(2);

        // The halfwords at S0+0x16 and S0+0x18 are both set to 8.
        c.V1 = 8;
        if(Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);

        em.WriteU16((uint)(c.S0 + 0x16), (ushort)c.V1);
        if(Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S0 + 22, c.V1);

        em.WriteU16((uint)(c.S0 + 0x18), (ushort)c.V1);
        if(Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S0 + 24, c.V1);

        _tmp91 = c.V0;
        c.V0 = c.V0 << 24;
        if(Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 24, c.V0, _tmp91);

        _tmp92 = c.V0;
        c.V0 = (uint)((int)c.V0 >> 24);
        if(Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 24, c.V0, _tmp92);

        _tmp93 = c.V0;
        c.V0 = (c.V0 - 4);
        if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -4, c.V0, _tmp93);

        // S0+0x14 = second entry byte - 4; for an entry (3, -2) this is -6.
        em.WriteU16((uint)(c.S0 + 0x14), (ushort)c.V0);
        if(Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 20, c.V0);

        // The halfword at S0+0x54 is incremented once per call, on every path.
        c.V0 = em.ReadU16((uint)(c.S0 + 0x54));
        if(Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 84, c.V0);

        _tmp94 = c.V0;
        c.V0 = (c.V0 + 1);
        if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, _tmp94);

        em.WriteU16((uint)(c.S0 + 0x54), (ushort)c.V0);
        if(Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 84, c.V0);

        // RA and S0 are restored from SP+0x54 and SP+0x50, then SP is raised by 88, releasing the
        // frame the method was entered with.
        c.RA = em.ReadU32((uint)(c.SP + 0x54));
        if(Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 84, c.RA);

        c.S0 = em.ReadU32((uint)(c.SP + 0x50));
        if(Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 80, c.S0);

        _tmp95 = c.SP;
        c.SP = (c.SP + 88);
        if(Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 88, c.SP, _tmp95);
    }
}
