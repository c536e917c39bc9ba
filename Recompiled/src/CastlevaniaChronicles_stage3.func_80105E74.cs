/*
 * Takes an object pointer in A0 and increments a 16-bit counter at offset 0x56 of that object.
 * Only when the stored count is 64 or more does it run the main work. That work calls
 * func_80015C88 with 6, adds 1024 to the word at 0x5C, scales the words at 0x58 and 0x5C down by
 * 2048 and passes them to func_80028780. If that returns nonzero, three results of func_80014754
 * are each reduced modulo 7 to pick a byte in a flag table, func_80029658 is called for each byte
 * found clear and the byte is set; the object is then passed to func_80029498. Registers live in
 * the shared CpuContext, so arguments and results move through c.A0–c.A3 and c.V0, and a single
 * epilogue restores the frame on every path.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage3
    {
        /// <summary>
        /// Effects are memory writes and callee calls; S0–S4, RA and SP are reloaded from the stack
        /// frame before returning, whichever exit is taken.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80105E74(CpuContext c, IMemory m) // 0x80105E74
        {
            // The typed reads and writes need PSMemory, so any other IMemory implementation throws
            // InvalidCastException here; callees still receive the original m.
            PSMemory mem = (PSMemory)m;
            // The old SP is kept only for the PGXP Addi mirror; the 40-byte frame holds S0–S4 and
            // RA at offsets 16 to 36.
            uint _prev_sp = c.SP;
            c.SP = c.SP - 40;
            // Each Pgxp.CpuTracking block repeats the preceding operation for the precision
            // tracker, using MIPS register numbers (29 is SP, 20 is S4, 31 is RA); with tracking
            // off they have no effect on guest state.
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, -40, c.SP, _prev_sp);
            }
    {
    // 0x80105E74: sw         $s4, 0x20($sp)
    mem.WriteU32(c.SP + 32, c.S4);
    if (Pgxp.CpuTracking)
    {
        PgxpCpu.Sw(20, c.SP + 32, c.S4);
    }
    // 0x80105E78: or         $s4, $a0, $zero
    c.S4 = c.A0;
    // S4 now holds the object pointer for the whole body because A0 is overwritten with call
    // arguments below; every access to offsets 0x56, 0x58 and 0x5C goes through S4.
    if (Pgxp.CpuTracking)
    {
        PgxpCpu.Move(20, 4, c.S4);
    }
    // 0x80105E7C: sw         $ra, 0x24($sp)
    mem.WriteU32(c.SP + 36, c.RA);
    // RA must be saved because each call below loads c.RA with a new link value; the epilogue
    // reloads it from SP+36.
    if (Pgxp.CpuTracking)
    {
        PgxpCpu.Sw(31, c.SP + 36, c.RA);
    }
    // 0x80105E80: sw         $s3, 0x1C($sp)
    mem.WriteU32(c.SP + 28, c.S3);
    if (Pgxp.CpuTracking)
    {
        PgxpCpu.Sw(19, c.SP + 28, c.S3);
    }
    // 0x80105E84: sw         $s2, 0x18($sp)
    mem.WriteU32(c.SP + 24, c.S2);
    if (Pgxp.CpuTracking)
    {
        PgxpCpu.Sw(18, c.SP + 24, c.S2);
    }
    // 0x80105E88: sw         $s1, 0x14($sp)
    mem.WriteU32(c.SP + 20, c.S1);
    if (Pgxp.CpuTracking)
    {
        PgxpCpu.Sw(17, c.SP + 20, c.S1);
    }
    // 0x80105E8C: sw         $s0, 0x10($sp)
    mem.WriteU32(c.SP + 16, c.S0);
    if (Pgxp.CpuTracking)
    {
        PgxpCpu.Sw(16, c.SP + 16, c.S0);
    }
    // 0x80105E90: lhu        $v0, 0x56($s4)
    c.V0 = (uint)(mem.ReadU16(c.S4 + 86));
    if (Pgxp.CpuTracking)
    {
        PgxpCpu.Lh(2, c.S4 + 86, c.V0);
    }
    // 0x80105E94: addiu      $v0, $v0, 0x1
    uint _prev_v0 = c.V0;
    // The counter is read zero-extended, incremented and stored back truncated to 16 bits, so
    // 0xFFFF wraps to 0; nothing in this function resets it.
    c.V0 = (uint)((int)c.V0 + (short)1);
    if (Pgxp.CpuTracking)
    {
        PgxpCpu.Addi(2, 2, 1, c.V0, _prev_v0);
    }
    // 0x80105E98: sh         $v0, 0x56($s4)
    mem.WriteU16(c.S4 + 86, (ushort)(c.V0 & 0xFFFF));
    if (Pgxp.CpuTracking)
    {
        PgxpCpu.Sh(2, c.S4 + 86, c.V0);
    }
    // 0x80105E9C: andi       $v0, $v0, 0xFFFF
    uint _prev_v0_ = c.V0;
    // Masking repeats the 16-bit truncation in V0, so the compare sees the stored value and not
    // the 17-bit sum 0x10000 after a wrap.
    c.V0 = (uint)(c.V0 & 65535);
    if (Pgxp.CpuTracking)
    {
        PgxpCpu.Andi(2, 2, 65535, c.V0, _prev_v0_);
    }
    // 0x80105EA0: sltiu      $v0, $v0, 0x40
    uint _prev_v0__ = c.V0;
    // V0 becomes 1 when the new count is below 64. For example, a stored 63 gives 1 and the body
    // is skipped, while a stored 64 gives 0 and the body runs. Every later call also runs the body
    // until the counter wraps.
    c.V0 = c.V0 < 64u ? 1u : 0u;
    if (Pgxp.CpuTracking)
    {
        PgxpCpu.Sltiu(2, 2, 64, c.V0, _prev_v0__);
    }
        // Only a count of 64 or more enters the body; otherwise control falls straight to the
        // epilogue.
        if (c.V0 == 0u) {
            // 0x80105EA8: addiu      $a0, $zero, 0x6
            c.A0 = 0u + 6u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(4, c.A0);
            }
            // 0x80105EAC: jal        0x80015C88
            c.RA = (uint)(2148556476uL);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            // func_80015C88 is called with 6 in A0; the fields at 0x58 and 0x5C are read after it
            // returns, so they reflect any change it made.
            CastlevaniaChronicles_main.func_80015C88(c, m);
            // 0x80105EB4: lw         $v0, 0x5C($s4)
            c.V0 = mem.ReadU32(c.S4 + 92);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.S4 + 92, c.V0);
            }
            // 0x80105EB8: lw         $a0, 0x58($s4)
            c.A0 = mem.ReadU32(c.S4 + 88);
            // The 0x58 word is only read here, while 0x5C is read, advanced and written back in
            // both sign branches below.
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(4, c.S4 + 88, c.A0);
            }
            // 0x80105EBC: addiu      $a1, $v0, 0x400
            uint _prev_v0___ = c.V0;
            // A1 is the old 0x5C word plus 1024; V0 still holds the old word, which the
            // negative-A1 path reuses.
            c.A1 = (uint)((int)c.V0 + (short)1024);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(5, 2, 1024, c.A1, _prev_v0___);
            }
            // 0x80105EC0: bgez       $a0
            if ((int)c.A0 >= 0) {
                // 0x80105EC4: sw         $a1, 0x5C($s4)
                mem.WriteU32(c.S4 + 92, c.A1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(5, c.S4 + 92, c.A1);
                }
            }
            else {
                // 0x80105EC8: sw         $a1, 0x5C($s4)
                mem.WriteU32(c.S4 + 92, c.A1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(5, c.S4 + 92, c.A1);
                }
                // 0x80105ECC: addiu      $a0, $a0, 0x7FF
                uint _prev_a0 = c.A0;
                // Both branches store the new 0x5C value first. The negative branch also adds 2047
                // to the 0x58 word so the shift divides by 2048 rounding toward zero. For example,
                // -1 becomes 2046 and shifts to 0 rather than -1.
                c.A0 = (uint)((int)c.A0 + (short)2047);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(4, 4, 2047, c.A0, _prev_a0);
                }
            }
            // bgez       $a1
            if ((int)c.A1 >= 0) {
                // 0x80105ED0: sra        $a0, $a0, 11
                uint _prev_a0_ = c.A0;
                // For a non-negative A1, A0 is shifted here; a non-negative 0x58 word such as 5000
                // gives 2.
                c.A0 = (uint)((int)c.A0 >> 11);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sra(4, 4, 11, c.A0, _prev_a0_);
                }
            }
            else {
                // sra        $a0, $a0, 11
                uint _prev_a0_sra = c.A0;
                // A0 is shifted in either A1 branch, so its quotient does not depend on the sign
                // of A1.
                c.A0 = (uint)((int)c.A0 >> 11);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sra(4, 4, 11, c.A0, _prev_a0_sra);
                }
                // addiu      $a1, $v0, 0xBFF
                uint _prev_v0_round = c.V0;
                // For a negative A1 the dividend is rebuilt as old value + 3071, i.e. (old + 1024)
                // + 2047, for toward-zero rounding. For example, an old value of -5000 gives
                // -1929, which shifts to -1, matching -3976 / 2048 truncated.
                c.A1 = (uint)((int)c.V0 + (short)3071);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(5, 2, 3071, c.A1, _prev_v0_round);
                }
            }
            // sra        $a1, $a1, 11
            uint _prev_a1 = c.A1;
            // After this, A0 = word at 0x58 / 2048 and A1 = (old 0x5C + 1024) / 2048, both
            // truncated. For example, 0x58 = 4096 and an old 0x5C of 3000 give A0 = 2 and A1 = 1.
            c.A1 = (uint)((int)c.A1 >> 11);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(5, 5, 11, c.A1, _prev_a1);
            }
            // jal        0x80028780
            c.RA = (uint)(2148556520uL);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            // func_80028780 receives the two scaled values in A0 and A1; its V0 result decides
            // whether the flag rounds run.
            CastlevaniaChronicles_main.func_80028780(c, m);
            // A zero result goes to the epilogue; the 0x5C update has already been written on both
            // paths.
            if (c.V0 != 0u) {
                // lui        $s1, 0x926F
                c.S1 = unchecked((uint)(2454257664uL % 4294967296));
                // S1 is built in two halves, with the high half here and the low half after the
                // call, giving 0x92492493 for all three rounds. Keeping it in S1 depends on it
                // surviving the calls made in between.
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(17, c.S1);
                }
                // jal        0x80014754
                c.RA = (uint)(2148556536uL);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                // First round: func_80014754 is called and its V0 result is reduced to a table
                // index.
                CastlevaniaChronicles_main.func_80014754(c, m);
                // ori        $s1, $s1, 0x24A3
                uint _prev_s1 = c.S1;
                c.S1 = c.S1 | 9363;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Ori(17, 17, 9363, c.S1, _prev_s1);
                }
                // mult       $v0, $s1
                long _v_mult_1 = (long)(int)c.V0 * (long)(int)c.S1;
                // The full signed 64-bit product goes to LO and HI as MIPS mult does; only HI is
                // used below.
                c.LO = (uint)_v_mult_1;
                c.HI = (uint)(_v_mult_1 >> 32);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Mult(2, 17, c.HI, c.LO, c.V0, c.S1, true);
                }
                // sra        $v1, $v0, 31
                uint _prev_v0_1a = c.V0;
                // V1 is 0 for a non-negative V0 and all ones for a negative one; subtracting it
                // corrects the quotient toward zero.
                c.V1 = (uint)((int)c.V0 >> 31);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sra(3, 2, 31, c.V1, _prev_v0_1a);
                }
                // mfhi       $t0
                c.T0 = c.HI;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Mfhi(8, c.T0, c.HI);
                }
                // addu       $a0, $t0, $v0
                uint _prev_t0_1 = c.T0;
                uint _prev_v0_1b = c.V0;
                // HI + V0, shifted right 2, minus V1 gives V0 / 7 truncated. For V0 = 20, HI is
                // -9, -9 + 20 = 11, 11 >> 2 = 2, and 2 - 0 = 2. For V0 = -20, HI is 8, 8 - 20 =
                // -12, -12 >> 2 = -3, and -3 + 1 = -2.
                c.A0 = c.T0 + c.V0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(4, 8, 2, c.A0, _prev_t0_1, _prev_v0_1b);
                }
                // sra        $a0, $a0, 2
                uint _prev_a0_1a = c.A0;
                c.A0 = (uint)((int)c.A0 >> 2);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sra(4, 4, 2, c.A0, _prev_a0_1a);
                }
                // subu       $a0, $a0, $v1
                uint _prev_a0_1b = c.A0;
                uint _prev_v1_1a = c.V1;
                c.A0 = c.A0 - c.V1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sub(4, 4, 3, c.A0, _prev_a0_1b, _prev_v1_1a);
                }
                // sll        $v1, $a0, 3
                uint _prev_a0_1c = c.A0;
                // V1 = 8q - q = 7q, and A3 = V0 - 7q is the remainder; for V0 = 20 that is 20 - 14
                // = 6.
                c.V1 = c.A0 << 3;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(3, 4, 3, c.V1, _prev_a0_1c);
                }
                // subu       $v1, $v1, $a0
                uint _prev_v1_1b = c.V1;
                uint _prev_a0_1d = c.A0;
                c.V1 = c.V1 - c.A0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sub(3, 3, 4, c.V1, _prev_v1_1b, _prev_a0_1d);
                }
                // subu       $a3, $v0, $v1
                uint _prev_v0_1c = c.V0;
                uint _prev_v1_1c = c.V1;
                c.A3 = c.V0 - c.V1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sub(7, 2, 3, c.A3, _prev_v0_1c, _prev_v1_1c);
                }
                // lui        $v0, 0x803D
                c.V0 = unchecked((uint)(2148597760uL % 4294967296));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
                // addiu      $s3, $v0, 0x26DC
                uint _prev_v0_1d = c.V0;
                // S3 holds the table base, formed once and reused unchanged by all three rounds.
                c.S3 = (uint)((int)c.V0 + (short)9948);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(19, 2, 9948, c.S3, _prev_v0_1d);
                }
                // andi       $a3, $a3, 0xFF
                uint _prev_a3_1a = c.A3;
                // Masking to 8 bits leaves 0..6 for a non-negative V0. A negative V0 gives a
                // remainder of -6..0, which becomes 250..255 or 0; for example, -20 leaves -6 and
                // indexes byte 250.
                c.A3 = (uint)(c.A3 & 255);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(7, 7, 255, c.A3, _prev_a3_1a);
                }
                // addu       $s0, $a3, $s3
                uint _prev_a3_1b = c.A3;
                uint _prev_s3_1 = c.S3;
                // S0 = base + index keeps the byte address across the possible call, so the store
                // below hits the byte that was tested.
                c.S0 = c.A3 + c.S3;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(16, 7, 19, c.S0, _prev_a3_1b, _prev_s3_1);
                }
                // lbu        $v0, 0x0($s0)
                c.V0 = mem.ReadU8(c.S0);
                // Byte loads are not mirrored; the tracker only drops what it held for V0.
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(2);
                }
                // A nonzero byte just sets S2 = 1. A zero byte also calls func_80029658 with A0 =
                // 112, A1 = 0 and A2 = 0.
                if (c.V0 != 0u) {
                    // addiu      $s2, $zero, 0x1
                    c.S2 = 0u + 1u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(18, c.S2);
                    }
                }
                else {
                    // addiu      $s2, $zero, 0x1
                    c.S2 = 0u + 1u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(18, c.S2);
                    }
                    // addiu      $a0, $zero, 0x70
                    c.A0 = 0u + 112u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(4, c.A0);
                    }
                    // addu       $a1, $zero, $zero
                    c.A1 = 0u + 0u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(5, 0, c.A1);
                    }
                    // jal        0x80029658
                    // addu       $a2, $a1, $zero
                    c.A2 = c.A1;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(6, 5, c.A2);
                    }
                    c.RA = (uint)(2148556624uL);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }
                    // Arguments 112, 0, 0 are all in place before this call; the link value is set
                    // last.
                    CastlevaniaChronicles_main.func_80029658(c, m);
                    // addiu      $s2, $zero, 0x1
                    c.S2 = 0u + 1u;
                    // S2 is set to 1 again after the call, so the store writes 1 whatever the
                    // callee left in S2.
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(18, c.S2);
                    }
                }
                // sb         $s2, 0x0($s0)
                mem.WriteU8(c.S0, (byte)(c.S2 & 0xFF));
                if (Pgxp.CpuTracking)
                {
                    // The selected byte always ends the round as 1, even if it held another
                    // nonzero value. A slot therefore triggers func_80029658 only while it reads
                    // zero.
                    PgxpCpu.InvalidateMem(c.S0, c.S2);
                }
                // jal        0x80014754
                c.RA = (uint)(2148556636uL);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                // Second round: the same divide-by-7 reduction is applied to a fresh func_80014754
                // result, reusing S1 and S3.
                CastlevaniaChronicles_main.func_80014754(c, m);
                // mult       $v0, $s1
                long _v_mult_2 = (long)(int)c.V0 * (long)(int)c.S1;
                c.LO = (uint)_v_mult_2;
                c.HI = (uint)(_v_mult_2 >> 32);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Mult(2, 17, c.HI, c.LO, c.V0, c.S1, true);
                }
                // sra        $v1, $v0, 31
                uint _prev_v0_2a = c.V0;
                c.V1 = (uint)((int)c.V0 >> 31);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sra(3, 2, 31, c.V1, _prev_v0_2a);
                }
                // mfhi       $t0
                c.T0 = c.HI;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Mfhi(8, c.T0, c.HI);
                }
                // addu       $a0, $t0, $v0
                uint _prev_t0_2 = c.T0;
                uint _prev_v0_2b = c.V0;
                c.A0 = c.T0 + c.V0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(4, 8, 2, c.A0, _prev_t0_2, _prev_v0_2b);
                }
                // sra        $a0, $a0, 2
                uint _prev_a0_2a = c.A0;
                c.A0 = (uint)((int)c.A0 >> 2);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sra(4, 4, 2, c.A0, _prev_a0_2a);
                }
                // subu       $a0, $a0, $v1
                uint _prev_a0_2b = c.A0;
                uint _prev_v1_2a = c.V1;
                c.A0 = c.A0 - c.V1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sub(4, 4, 3, c.A0, _prev_a0_2b, _prev_v1_2a);
                }
                // sll        $v1, $a0, 3
                uint _prev_a0_2c = c.A0;
                c.V1 = c.A0 << 3;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(3, 4, 3, c.V1, _prev_a0_2c);
                }
                // subu       $v1, $v1, $a0
                uint _prev_v1_2b = c.V1;
                uint _prev_a0_2d = c.A0;
                c.V1 = c.V1 - c.A0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sub(3, 3, 4, c.V1, _prev_v1_2b, _prev_a0_2d);
                }
                // subu       $a3, $v0, $v1
                uint _prev_v0_2c = c.V0;
                uint _prev_v1_2c = c.V1;
                c.A3 = c.V0 - c.V1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sub(7, 2, 3, c.A3, _prev_v0_2c, _prev_v1_2c);
                }
                // andi       $a3, $a3, 0xFF
                uint _prev_a3_2a = c.A3;
                // As in the first round, a negative result indexes bytes 250..255 after this mask.
                c.A3 = (uint)(c.A3 & 255);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(7, 7, 255, c.A3, _prev_a3_2a);
                }
                // addu       $s0, $a3, $s3
                uint _prev_a3_2b = c.A3;
                uint _prev_s3_2 = c.S3;
                c.S0 = c.A3 + c.S3;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(16, 7, 19, c.S0, _prev_a3_2b, _prev_s3_2);
                }
                // lbu        $v0, 0x0($s0)
                c.V0 = mem.ReadU8(c.S0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(2);
                }
                // A0 = 112 is loaded on both paths and S2 is not reset in this round. The store
                // writes whatever S2 holds, which was set to 1 in the first round.
                if (c.V0 != 0u) {
                    // addiu      $a0, $zero, 0x70
                    c.A0 = 0u + 112u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(4, c.A0);
                    }
                }
                else {
                    // addiu      $a0, $zero, 0x70
                    c.A0 = 0u + 112u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(4, c.A0);
                    }
                    // addu       $a1, $zero, $zero
                    c.A1 = 0u + 0u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(5, 0, c.A1);
                    }
                    // jal        0x80029658
                    // addu       $a2, $a1, $zero
                    c.A2 = c.A1;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(6, 5, c.A2);
                    }
                    c.RA = (uint)(2148556708uL);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }
                    CastlevaniaChronicles_main.func_80029658(c, m);
                }
                // sb         $s2, 0x0($s0)
                mem.WriteU8(c.S0, (byte)(c.S2 & 0xFF));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.S0, c.S2);
                }
                // jal        0x80014754
                c.RA = (uint)(2148556716uL);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                // Third round, identical to the second; if two rounds pick the same slot, only the
                // first finds it clear and calls func_80029658.
                CastlevaniaChronicles_main.func_80014754(c, m);
                // mult       $v0, $s1
                long _v_mult_3 = (long)(int)c.V0 * (long)(int)c.S1;
                c.LO = (uint)_v_mult_3;
                c.HI = (uint)(_v_mult_3 >> 32);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Mult(2, 17, c.HI, c.LO, c.V0, c.S1, true);
                }
                // sra        $v1, $v0, 31
                uint _prev_v0_3a = c.V0;
                c.V1 = (uint)((int)c.V0 >> 31);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sra(3, 2, 31, c.V1, _prev_v0_3a);
                }
                // mfhi       $t0
                c.T0 = c.HI;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Mfhi(8, c.T0, c.HI);
                }
                // addu       $a0, $t0, $v0
                uint _prev_t0_3 = c.T0;
                uint _prev_v0_3b = c.V0;
                c.A0 = c.T0 + c.V0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(4, 8, 2, c.A0, _prev_t0_3, _prev_v0_3b);
                }
                // sra        $a0, $a0, 2
                uint _prev_a0_3a = c.A0;
                c.A0 = (uint)((int)c.A0 >> 2);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sra(4, 4, 2, c.A0, _prev_a0_3a);
                }
                // subu       $a0, $a0, $v1
                uint _prev_a0_3b = c.A0;
                uint _prev_v1_3a = c.V1;
                c.A0 = c.A0 - c.V1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sub(4, 4, 3, c.A0, _prev_a0_3b, _prev_v1_3a);
                }
                // sll        $v1, $a0, 3
                uint _prev_a0_3c = c.A0;
                c.V1 = c.A0 << 3;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(3, 4, 3, c.V1, _prev_a0_3c);
                }
                // subu       $v1, $v1, $a0
                uint _prev_v1_3b = c.V1;
                uint _prev_a0_3d = c.A0;
                c.V1 = c.V1 - c.A0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sub(3, 3, 4, c.V1, _prev_v1_3b, _prev_a0_3d);
                }
                // subu       $a3, $v0, $v1
                uint _prev_v0_3c = c.V0;
                uint _prev_v1_3c = c.V1;
                // Same remainder step: V0 minus 7 times the truncated quotient, e.g. 13 gives 13 -
                // 7 = 6.
                c.A3 = c.V0 - c.V1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sub(7, 2, 3, c.A3, _prev_v0_3c, _prev_v1_3c);
                }
                // andi       $a3, $a3, 0xFF
                uint _prev_a3_3a = c.A3;
                c.A3 = (uint)(c.A3 & 255);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(7, 7, 255, c.A3, _prev_a3_3a);
                }
                // addu       $s0, $a3, $s3
                uint _prev_a3_3b = c.A3;
                uint _prev_s3_3 = c.S3;
                c.S0 = c.A3 + c.S3;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(16, 7, 19, c.S0, _prev_a3_3b, _prev_s3_3);
                }
                // lbu        $v0, 0x0($s0)
                c.V0 = mem.ReadU8(c.S0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(2);
                }
                // A zero byte leads to the third possible call to func_80029658 with 112, 0, 0; a
                // nonzero byte only reloads A0.
                if (c.V0 != 0u) {
                    // addiu      $a0, $zero, 0x70
                    c.A0 = 0u + 112u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(4, c.A0);
                    }
                }
                else {
                    // addiu      $a0, $zero, 0x70
                    c.A0 = 0u + 112u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(4, c.A0);
                    }
                    // addu       $a1, $zero, $zero
                    c.A1 = 0u + 0u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(5, 0, c.A1);
                    }
                    // jal        0x80029658
                    // addu       $a2, $a1, $zero
                    c.A2 = c.A1;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(6, 5, c.A2);
                    }
                    c.RA = (uint)(2148556788uL);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }
                    CastlevaniaChronicles_main.func_80029658(c, m);
                }
                // sb         $s2, 0x0($s0)
                mem.WriteU8(c.S0, (byte)(c.S2 & 0xFF));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.S0, c.S2);
                }
                // or         $a0, $s4, $zero
                c.A0 = c.S4;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(4, 20, c.A0);
                }
                // jal        0x80029498
                c.RA = (uint)(2148556800uL);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                // A0 is the object pointer saved in S4, while A1–A3 still hold values left from
                // the rounds above.
                CastlevaniaChronicles_main.func_80029498(c, m);
            }
        }
    }
    // lw         $ra, 0x24($sp)
    c.RA = mem.ReadU32(c.SP + 36);
    // The single epilogue serves all three exits: count below 64, a zero result from
    // func_80028780, and the full path. RA and S0–S4 are reloaded from the offsets where they were
    // saved.
    if (Pgxp.CpuTracking)
    {
        PgxpCpu.Lw(31, c.SP + 36, c.RA);
    }
    // lw         $s4, 0x20($sp)
    c.S4 = mem.ReadU32(c.SP + 32);
    if (Pgxp.CpuTracking)
    {
        PgxpCpu.Lw(20, c.SP + 32, c.S4);
    }
    // lw         $s3, 0x1C($sp)
    c.S3 = mem.ReadU32(c.SP + 28);
    if (Pgxp.CpuTracking)
    {
        PgxpCpu.Lw(19, c.SP + 28, c.S3);
    }
    // lw         $s2, 0x18($sp)
    c.S2 = mem.ReadU32(c.SP + 24);
    if (Pgxp.CpuTracking)
    {
        PgxpCpu.Lw(18, c.SP + 24, c.S2);
    }
    // lw         $s1, 0x14($sp)
    c.S1 = mem.ReadU32(c.SP + 20);
    if (Pgxp.CpuTracking)
    {
        PgxpCpu.Lw(17, c.SP + 20, c.S1);
    }
    // lw         $s0, 0x10($sp)
    c.S0 = mem.ReadU32(c.SP + 16);
    if (Pgxp.CpuTracking)
    {
        PgxpCpu.Lw(16, c.SP + 16, c.S0);
    }
    // jr         $ra
    // addiu      $sp, $sp, 0x28
    uint _prev_sp_ = c.SP;
    // The 40-byte frame is popped only after the loads above, which still address it through the
    // lowered SP.
    c.SP = c.SP + 40;
    if (Pgxp.CpuTracking)
    {
        PgxpCpu.Addi(29, 29, 40, c.SP, _prev_sp_);
    }
    // The C# return replaces the jump through RA; c.RA is reloaded so the caller sees its own link
    // value.
    return;
}
    }
}
