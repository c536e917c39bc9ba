/*
 * Walks a fixed table of game records and runs a type-specific handler for each active one, and
 * separately clears one flag bit in a record while publishing a halfword to a global. Both methods
 * work on the emulated MIPS state: CpuContext holds the registers and the memory is read and
 * written through PSMemory. When Pgxp.CpuTracking is on, each register or memory step is mirrored
 * to PgxpCpu with the register numbers involved. The table walker keeps its cursor, counter and
 * arguments in callee-saved registers, so they survive the handler calls. The flag method returns
 * its result in V0.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage5
    {
        /// <summary>
        /// A1 points at the first of 84 records spaced 180 bytes apart, and A0 is passed unchanged
        /// as the first argument to every handler. S0-S4 and RA are saved in the frame and restored
        /// before returning, so the caller's values of these registers are kept.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8010BEC0_stage5(CpuContext c, IMemory m)
        {
            PSMemory pm = (PSMemory)m; 
            var pgxp = Pgxp.CpuTracking;
            uint temp_v1;
            uint temp_a1;
            uint temp_v0;
            uint temp_sp;
            uint temp_s1;
            uint temp_s4;
            uint temp_s0;
            // The 88-byte frame holds the saved registers at 0x40-0x54. The words at SP+56 and
            // SP+60 are scratch slots whose addresses are handed to func_80028638.
            uint new_var = c.SP; // addiu $sp, $sp, -0x58
            c.SP = c.SP - 88u;
            if (pgxp) PgxpCpu.Addi(29, 29, (short)-88, c.SP, new_var);
            uint new_var2 = c.SP + 76u; pm.WriteU32(new_var2, c.S3); // sw    $s3, 0x4C($sp)
            if (pgxp) PgxpCpu.Sw(19, new_var2, c.S3);
            c.S3 = c.A0; // move  $s3, $a0
            if (pgxp) PgxpCpu.Move(19, 4, c.S3);
            uint new_var3 = c.SP + 64u; pm.WriteU32(new_var3, c.S0); // sw    $s0, 0x40($sp)
            if (pgxp) PgxpCpu.Sw(16, new_var3, c.S0);
            c.S0 = c.A1; // move  $s0, $a1
            if (pgxp) PgxpCpu.Move(16, 5, c.S0);
            uint new_var4 = c.SP + 80u; pm.WriteU32(new_var4, c.S4); // sw    $s4, 0x50($sp)
            if (pgxp) PgxpCpu.Sw(20, new_var4, c.S4);
            c.S4 = 0u; // move  $s4, $zero
            if (pgxp) PgxpCpu.Move(20, 0, c.S4);
            uint new_var5 = c.SP + 68u; pm.WriteU32(new_var5, c.S1); // sw    $s1, 0x44($sp)
            if (pgxp) PgxpCpu.Sw(17, new_var5, c.S1);
            // S1 runs 132 bytes ahead of the record base S0, so the negative offsets below land in
            // the record: S1-131 is offset 1, S1-128 is offset 4, S1-124 is offset 8, S1-48 is
            // offset 84, S1-44 is offset 88, S1-40 is offset 92, and S1 itself is offset 132.
            uint temp_t0 = c.S0; // addiu $s1, $s0, 0x84
            uint new_var6 = c.S0 + 132u; c.S1 = new_var6;
            if (pgxp) PgxpCpu.Addi(17, 16, (short)132, new_var6, temp_t0);
            uint new_var7 = c.SP + 84u; pm.WriteU32(new_var7, c.RA); // sw    $ra, 0x54($sp)
            if (pgxp) PgxpCpu.Sw(31, new_var7, c.RA);
            uint new_var8 = c.SP + 72u; pm.WriteU32(new_var8, c.S2); // sw    $s2, 0x48($sp)
            if (pgxp) PgxpCpu.Sw(18, new_var8, c.S2);
            while (true)
            {
                // Interrupts are polled once per record, before any of that record's fields are
                // read.
                Interrupts.Poll(c, m);
                // The byte at record offset 4 must equal 1 for any handler to run. S2 keeps this
                // value across the calls, so the later check on the byte at offset 8 compares it
                // against 1.
                c.S2 = pm.ReadU8(c.S1 - 128u); // lbu   $s2, -0x80($s1)
                if (pgxp) PgxpCpu.Invalidate(18);
                c.V0 = 1u; // li    $v0, 1
                if (pgxp) PgxpCpu.Const(2, c.V0);
                // Both arms load 43 into V0. Records that fail the check therefore leave V0 at 43
                // and skip straight to the advance step.
                if (c.S2 != c.V0) // bne   $s2, $v0
                {
                    c.V0 = 43u; // li    $v0, 43
                    if (pgxp) PgxpCpu.Const(2, c.V0);
                }
                else
                {
                    c.V0 = 43u; // li    $v0, 43
                    if (pgxp) PgxpCpu.Const(2, c.V0);
                    // The byte at record offset 1 picks the handler. The value 43 goes to
                    // func_80028154, 15 to func_80026AC8, 36 to func_800241A4, 117 to
                    // func_80028638 and then a func_8010A9B0 path, 122 to func_8010B5D4, and 108
                    // to func_8010BA30. Any other value calls nothing. The signed comparisons
                    // against 44 and 118 split the search into ranges.
                    c.V1 = pm.ReadU8(c.S1 - 131u); // lbu   $v1, -0x83($s1)
                    if (pgxp) PgxpCpu.Invalidate(3);
                    if (c.V1 == c.V0) // beq   $v1, $v0
                    {
                        temp_a1 = c.V1;
                        c.V0 = (uint)((int)c.V1 < 44 ? 1 : 0); // slti  $v0, $v1, 0x2C
                        if (pgxp) PgxpCpu.Slti(2, 3, (short)44, c.V0, temp_a1);
                        c.A0 = c.S3; // move  $a0, $s3
                        if (pgxp) PgxpCpu.Move(4, 19, c.A0);
                        c.A1 = c.S0; // move  $a1, $s0
                        if (pgxp) PgxpCpu.Move(5, 16, c.A1);
                        c.RA = 0x8010BF70u; // jal   func_80028154
                        if (pgxp) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_80028154(c, m);
                    }
                    else
                    {
                        temp_a1 = c.V1;
                        c.V0 = (uint)((int)c.V1 < 44 ? 1 : 0); // slti  $v0, $v1, 0x2C
                        if (pgxp) PgxpCpu.Slti(2, 3, (short)44, c.V0, temp_a1);
                        // The type is below 44 here, so only 15 and 36 are tested.
                        if (c.V0 != 0u)
                        {
                            c.V0 = 15u; // li    $v0, 15
                            if (pgxp) PgxpCpu.Const(2, c.V0);
                            if (c.V1 == c.V0) // beq   $v1, $v0
                            {
                                c.V0 = 36u; // li    $v0, 36
                                if (pgxp) PgxpCpu.Const(2, c.V0);
                                c.A0 = c.S3; // move  $a0, $s3
                                if (pgxp) PgxpCpu.Move(4, 19, c.A0);
                                c.A1 = c.S0; // move  $a1, $s0
                                if (pgxp) PgxpCpu.Move(5, 16, c.A1);
                                c.RA = 0x8010BF84u; // jal   func_80026AC8
                                if (pgxp) PgxpCpu.Const(31, c.RA);
                                CastlevaniaChronicles_main.func_80026AC8(c, m);
                            }
                            else
                            {
                                c.V0 = 36u; // li    $v0, 36
                                if (pgxp) PgxpCpu.Const(2, c.V0);
                                c.A0 = c.S3; // move  $a0, $s3
                                if (pgxp) PgxpCpu.Move(4, 19, c.A0);
                                if (c.V1 == c.V0) // beq   $v1, $v0
                                {
                                    c.A1 = c.S0; // move  $a1, $s0
                                    if (pgxp) PgxpCpu.Move(5, 16, c.A1);
                                    c.RA = 0x8010BF94u; // jal   func_800241A4
                                    if (pgxp) PgxpCpu.Const(31, c.RA);
                                    CastlevaniaChronicles_main.func_800241A4(c, m);
                                }
                            }
                        }
                        else
                        {
                            // The type is 44 or above here.
                            c.V0 = 117u; // li    $v0, 117
                            if (pgxp) PgxpCpu.Const(2, c.V0);
                            if (c.V1 == c.V0) // beq   $v1, $v0
                            {
                                temp_v1 = c.V1;
                                c.V0 = (uint)((int)c.V1 < 118 ? 1 : 0); // slti  $v0, $v1, 0x76
                                if (pgxp) PgxpCpu.Slti(2, 3, (short)118, c.V0, temp_v1);
                                temp_sp = c.SP;
                                // func_80028638 receives the words at record offsets 88 and 92
                                // plus the two frame slot addresses. Nothing in this method reads
                                // those slots afterwards.
                                c.A2 = c.SP + 56u; // addiu $a2, $sp, 0x38
                                if (pgxp) PgxpCpu.Addi(6, 29, (short)56, c.A2, temp_sp);
                                c.A0 = pm.ReadU32(c.S1 - 44u); // lw    $a0, -0x2C($s1)
                                if (pgxp) PgxpCpu.Lw(4, c.S1 - 44u, c.A0);
                                c.A1 = pm.ReadU32(c.S1 - 40u); // lw    $a1, -0x28($s1)
                                if (pgxp) PgxpCpu.Lw(5, c.S1 - 40u, c.A1);
                                temp_sp = c.SP;
                                c.A3 = c.SP + 60u; // addiu $a3, $sp, 0x3C
                                if (pgxp) PgxpCpu.Addi(7, 29, (short)60, c.A3, temp_sp);
                                c.RA = 0x8010BFB0u; // jal   func_80028638
                                if (pgxp) PgxpCpu.Const(31, c.RA);
                                CastlevaniaChronicles_main.func_80028638(c, m);
                                // The byte at offset 8 chooses what happens next. A value of 0
                                // calls func_8010A9B0 with a global halfword as A2. A value equal
                                // to S2 (1) leads to the bit test below. Any other value skips the
                                // call.
                                c.V0 = pm.ReadU8(c.S1 - 124u); // lbu   $v0, -0x7C($s1)
                                if (pgxp) PgxpCpu.Invalidate(2);
                                c.A0 = c.S3; // move  $a0, $s3
                                if (pgxp) PgxpCpu.Move(4, 19, c.A0);
                                if (c.V0 == 0u) // beqz  $v0
                                {
                                    c.V0 = 0x80120000u; // lui   $v0, 0x8012
                                    if (pgxp) PgxpCpu.Lui(2, c.V0);
                                    // lh sign-extends the halfword, so a stored 0xFFFE reaches
                                    // func_8010A9B0 as 0xFFFFFFFE (-2).
                                    c.A2 = (uint)(short)pm.ReadU16(c.V0 - 19532u); // lh    $a2, -0x4C4C($v0)
                                    if (pgxp) PgxpCpu.Lh(6, c.V0 - 19532u, c.A2);
                                    c.A1 = c.S0; // move  $a1, $s0
                                    if (pgxp) PgxpCpu.Move(5, 16, c.A1);
                                    c.RA = 0x8010BFF8u; // jal   func_8010A9B0
                                    if (pgxp) PgxpCpu.Const(31, c.RA);
                                    func_8010A9B0(c, m);
                                }
                                else if (c.V0 == c.S2) // bne   $v0, $s2
                                {
                                    c.V0 = pm.ReadU16(c.S1 - 48u); // lhu   $v0, -0x30($s1)
                                    if (pgxp) PgxpCpu.Lh(2, c.S1 - 48u, c.V0);
                                    temp_v0 = c.V0;
                                    c.V0 = c.V0 & 1u; // andi  $v0, $v0, 1
                                    if (pgxp) PgxpCpu.Andi(2, 2, (ushort)1, c.V0, temp_v0);
                                    // Only when bit 0 of the halfword at offset 84 is clear is
                                    // func_8010A9B0 called, with the word at record offset 132 as
                                    // A2.
                                    if (c.V0 == 0u) // bnez  $v0
                                    {
                                        c.A2 = pm.ReadU32(c.S1); // lw    $a2, 0x0($s1)
                                        if (pgxp) PgxpCpu.Lw(6, c.S1, c.A2);
                                        c.A1 = c.S0; // move  $a1, $s0
                                        if (pgxp) PgxpCpu.Move(5, 16, c.A1);
                                        c.RA = 0x8010BFF8u; // jal   func_8010A9B0
                                        if (pgxp) PgxpCpu.Const(31, c.RA);
                                        func_8010A9B0(c, m);
                                    }
                                }
                            }
                            else
                            {
                                temp_v1 = c.V1;
                                c.V0 = (uint)((int)c.V1 < 118 ? 1 : 0); // slti  $v0, $v1, 0x76
                                if (pgxp) PgxpCpu.Slti(2, 3, (short)118, c.V0, temp_v1);
                                // V0 is zero when the type is 118 or above, and in that range only
                                // 122 has a handler.
                                if (c.V0 == 0u)
                                {
                                    c.V0 = 122u; // li    $v0, 122
                                    if (pgxp) PgxpCpu.Const(2, c.V0);
                                    c.A0 = c.S3; // move  $a0, $s3
                                    if (pgxp) PgxpCpu.Move(4, 19, c.A0);
                                    if (c.V1 == c.V0) // beq   $v1, $v0
                                    {
                                        c.A1 = c.S0; // move  $a1, $s0
                                        if (pgxp) PgxpCpu.Move(5, 16, c.A1);
                                        c.RA = 0x8010C008u; // jal   func_8010B5D4
                                        if (pgxp) PgxpCpu.Const(31, c.RA);
                                        func_8010B5D4(c, m);
                                    }
                                }
                                else
                                {
                                    // The type is between 44 and 116 here, and only 108 has a
                                    // handler.
                                    c.V0 = 108u; // li    $v0, 108
                                    if (pgxp) PgxpCpu.Const(2, c.V0);
                                    c.A0 = c.S3; // move  $a0, $s3
                                    if (pgxp) PgxpCpu.Move(4, 19, c.A0);
                                    if (c.V1 == c.V0) // beq   $v1, $v0
                                    {
                                        c.A1 = c.S0; // move  $a1, $s0
                                        if (pgxp) PgxpCpu.Move(5, 16, c.A1);
                                        c.RA = 0x8010C018u; // jal   func_8010BA30
                                        if (pgxp) PgxpCpu.Const(31, c.RA);
                                        func_8010BA30(c, m);
                                    }
                                }
                            }
                        }
                    }
                }
                // The cursor and counter advance once per record. Record 1 starts at A1+180 and
                // record 83 at A1+14940. The loop stops once S4 reaches 84.
                temp_s1 = c.S1;
                c.S1 = c.S1 + 180u; // addiu $s1, $s1, 0xB4
                if (pgxp) PgxpCpu.Addi(17, 17, (short)180, c.S1, temp_s1);
                temp_s4 = c.S4;
                c.S4 += 1u; // addiu $s4, $s4, 0x1
                if (pgxp) PgxpCpu.Addi(20, 20, (short)1, c.S4, temp_s4);
                temp_s4 = c.S4;
                c.V0 = (uint)((int)c.S4 < 84 ? 1 : 0); // slti  $v0, $s4, 0x54
                if (pgxp) PgxpCpu.Slti(2, 20, (short)84, c.V0, temp_s4);
                if (c.V0 == 0u) break; // beqz  $v0
                temp_s0 = c.S0;
                // S0 advances only when another record follows, because S1 was already moved
                // before the exit test.
                uint new_var9 = c.S0 + 180u; c.S0 = new_var9; // addiu $s0, $s0, 0xB4
                if (pgxp) PgxpCpu.Addi(16, 16, (short)180, new_var9, temp_s0);
            }
            // This extra advance leaves S0 one record past the table, but the reload from the
            // frame below overwrites it anyway.
            temp_s0 = c.S0;
            uint new_var10 = c.S0 + 180u; c.S0 = new_var10; // addiu $s0, $s0, 0xB4
            if (pgxp) PgxpCpu.Addi(16, 16, (short)180, new_var10, temp_s0);
            // The saved registers are reloaded from the frame at the same offsets they were stored
            // to, and only then is the 88-byte frame released.
            c.RA = pm.ReadU32(c.SP + 84u); // lw    $ra, 0x54($sp)
            if (pgxp) PgxpCpu.Lw(31, c.SP + 84u, c.RA);
            c.S4 = pm.ReadU32(c.SP + 80u); // lw    $s4, 0x50($sp)
            if (pgxp) PgxpCpu.Lw(20, c.SP + 80u, c.S4);
            c.S3 = pm.ReadU32(c.SP + 76u); // lw    $s3, 0x4C($sp)
            if (pgxp) PgxpCpu.Lw(19, c.SP + 76u, c.S3);
            c.S2 = pm.ReadU32(c.SP + 72u); // lw    $s2, 0x48($sp)
            if (pgxp) PgxpCpu.Lw(18, c.SP + 72u, c.S2);
            c.S1 = pm.ReadU32(c.SP + 68u); // lw    $s1, 0x44($sp)
            if (pgxp) PgxpCpu.Lw(17, c.SP + 68u, c.S1);
            c.S0 = pm.ReadU32(c.SP + 64u); // lw    $s0, 0x40($sp)
            if (pgxp) PgxpCpu.Lw(16, c.SP + 64u, c.S0);
            uint new_var11 = c.SP; // addiu $sp, $sp, 0x58
            c.SP = c.SP + 88u;
            if (pgxp) PgxpCpu.Addi(29, 29, (short)88, c.SP, new_var11);
        }

        /// <summary>
        /// A0 points at a record. The low 16 bits of A1 are stored to a fixed global. If bit 0x400
        /// of the word at record offset 116 is set, the word is rewritten without it and V0 returns
        /// 36; otherwise V0 returns 4.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8010C04C(CpuContext c, IMemory m)
        {
            PSMemory pm = (PSMemory)m; 
            var pgxp = Pgxp.CpuTracking;

            c.V1 = pm.ReadU32(c.A0 + 116u); // lw    $v1, 0x74($a0)
            if (pgxp) PgxpCpu.Lw(3, c.A0 + 116u, c.V1);

            c.V0 = 2148663296u; // lui   $v0, 0x8012
            if (pgxp) PgxpCpu.Lui(2, c.V0);

            // The ushort cast keeps only the low 16 bits of A1, so the OR'd address bits never
            // reach memory. The store happens before the flag test, so it takes place on both
            // paths.
            pm.WriteU16(c.V0 - 19490u, (ushort)((c.A1 & 0xFFFF) | ((c.V0 - 19490u) & ~0xFFFF))); // sh    $a1, -0x4C22($v0)
            if (pgxp) PgxpCpu.Sh(5, c.V0 - 19490u, c.A1);

            uint temp_a1 = c.V1;
            // 1024 is bit 10 (0x400) of the flag word.
            c.V0 = c.V1 & 1024u;
            if (pgxp) PgxpCpu.Andi(2, 3, (ushort)1024, c.V0, temp_a1);

            if (c.V0 == 0u) {
                c.A2 = 4u; // li    $a2, 4
                if (pgxp) PgxpCpu.Const(6, (uint)c.A2);
            } else {
                c.A2 = 4u; // li    $a2, 4
                if (pgxp) PgxpCpu.Const(6, (uint)c.A2);

                uint temp_v1_2 = c.V1;
                // Because the andi mask is zero-extended, this step clears bit 10 and also all
                // upper 16 bits. For example, 0x00010C05 becomes 0x00000805, and that value is
                // written back.
                c.V0 = c.V1 & 64511u;
                if (pgxp) PgxpCpu.Andi(2, 3, (ushort)64511, c.V0, temp_v1_2);

                pm.WriteU32(c.A0 + 116u, c.V0); // sw    $v0, 0x74($a0)
                if (pgxp) PgxpCpu.Sw(2, c.A0 + 116u, c.V0);

                // 36 replaces the 4 loaded just above, so it is the result only when the flag was
                // found set and then cleared.
                c.A2 = 36u; // li    $a2, 36
                if (pgxp) PgxpCpu.Const(6, (uint)c.A2);
            }

            // The result is copied from A2 into V0 for the caller: 36 after clearing the flag, or
            // 4 if the flag was already clear.
            c.V0 = (uint)c.A2;
            if (pgxp) PgxpCpu.Move(2, 6, c.V0);
        }
    }
}
