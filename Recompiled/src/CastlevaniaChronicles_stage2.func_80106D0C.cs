/*
 * Works on an object whose address arrives in A0. It feeds two words of the object and a global
 * word pair through func_800286E8 and func_80028638, and passes the results to func_80012B8C,
 * whose low byte is read as a signed value. The size of that byte sets a grade of 2, 3 or 4,
 * stored at object offset 0x88. The byte then goes to func_8001468C, which fills two halfwords,
 * and each halfword is shifted right by 5 and divided by 9 into object offsets 0x78 and 0x7C. A
 * loop then does the same for five 180-byte records at 0x8005A848, following the index byte at
 * offset 8 of each record and halving the byte on every step. Each instruction is mirrored into
 * PgxpCpu only while Pgxp.CpuTracking is on, using standard MIPS register numbers.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage2
    {
        /// <summary>
        /// Follows the MIPS calling convention: S0 to S4 and RA are saved at frame offsets 0x28 to
        /// 0x3C and restored at the end, and SP is returned to its entry value. Slots 0x10 to 0x23
        /// are scratch space that is reused for several purposes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80106D0C(CpuContext c, IMemory m)
        {
            // The cast requires the memory to be a PSMemory, or it throws InvalidCastException.
            // The original m is still the one passed to every callee.
            PSMemory mem = (PSMemory)m;
            // Each PgxpCpu call receives the register numbers and the operand value from before
            // the instruction, so every __func_start local captures a source just before it is
            // overwritten. Here 29 is SP.
            uint __func_start_sp = c.SP;
            c.SP -= 0x40;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0xFFC0), c.SP, __func_start_sp);
            mem.WriteU32(c.SP + 0x34, c.S3); // sw         $s3, 0x34($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 0x34, c.S3);
            // S3 holds the object address for the whole function because A0 is overwritten as an
            // argument before each call. The caller's S3 is restored from slot 0x34 at the end.
            c.S3 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 4, c.S3);
            mem.WriteU32(c.SP + 0x3C, c.RA); // sw         $ra, 0x3c($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x3C, c.RA);
            mem.WriteU32(c.SP + 0x38, c.S4); // sw         $s4, 0x38($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 0x38, c.S4);
            mem.WriteU32(c.SP + 0x30, c.S2); // sw         $s2, 0x30($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 0x30, c.S2);
            mem.WriteU32(c.SP + 0x2C, c.S1); // sw         $s1, 0x2c($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x2C, c.S1);
            mem.WriteU32(c.SP + 0x28, c.S0); // sw         $s0, 0x28($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x28, c.S0);
            // The word at object offset 0x6C is the only argument to func_800286E8. Its V0 result
            // becomes A1 for the first func_80028638 call.
            c.A0 = mem.ReadU32(c.S3 + 0x6C); // lw         $a0, 0x6c($s3)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S3 + 0x6C, c.A0);
            // RA is set to the address that follows each call site before every call, so the
            // callee sees the same return address the hardware would give it.
            c.RA = 0x80106D38; // lui        $ra, 0x8011
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_800286E8(c, m); // jal        0x800286e8
            c.A1 = c.V0; // addu       $a1, $v0, $zero
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
            uint __func_start_sp_1 = c.SP;
            // A2 and A3 point to frame slots 0x10 and 0x14. After both calls, those slots are read
            // back as argument values, so whatever the call leaves there is passed on.
            c.A2 = c.SP + 0x10; // addiu      $a2, $sp, 0x10
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 16, c.A2, __func_start_sp_1);
            // The word at object offset 0x68 is the other input of the first func_80028638 call.
            c.A0 = mem.ReadU32(c.S3 + 0x68); // lw         $a0, 0x68($s3)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S3 + 0x68, c.A0);
            uint __func_start_sp_2 = c.SP;
            c.A3 = c.SP + 0x14; // addiu      $a3, $sp, 0x14
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, 20, c.A3, __func_start_sp_2);
            c.RA = 0x80106D4C; // lui        $ra, 0x8011
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80028638(c, m); // jal        0x80028638
            uint __func_start_sp_3 = c.SP;
            c.A2 = c.SP + 0x18; // addiu      $a2, $sp, 0x18
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 24, c.A2, __func_start_sp_3);
            c.V0 = 0x80060000; // lui        $v0, 0x8006
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // 0x80060000 minus 0x57F8 is 0x8005A808. The words at 0x8005A808 and 0x8005A80C go to
            // the second func_80028638 call, which is given slots 0x18 and 0x1C.
            c.A0 = mem.ReadU32(c.V0 - 0x57F8); // lw         $a0, -0x57f8($v0)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 - 0x57F8, c.A0);
            uint __func_start_sp_4 = c.V0;
            c.V0 = c.V0 - 0x57F8; // addiu      $v0, $v0, -0x57f8
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0xA808), c.V0, __func_start_sp_4);
            c.A1 = mem.ReadU32(c.V0 + 0x4); // lw         $a1, 0x4($v0)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 + 0x4, c.A1);
            uint __func_start_sp_5 = c.SP;
            c.A3 = c.SP + 0x1C; // addiu      $a3, $sp, 0x1c
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, 28, c.A3, __func_start_sp_5);
            c.RA = 0x80106D68; // lui        $ra, 0x8011
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80028638(c, m); // jal        0x80028638
            // The four slots become A0 to A3 of func_80012B8C in slot order 0x10, 0x14, 0x18,
            // 0x1C.
            c.A0 = mem.ReadU32(c.SP + 0x10); // lw         $a0, 0x10($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 0x10, c.A0);
            c.A2 = mem.ReadU32(c.SP + 0x18); // lw         $a2, 0x18($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.SP + 0x18, c.A2);
            c.A1 = mem.ReadU32(c.SP + 0x14); // lw         $a1, 0x14($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 0x14, c.A1);
            c.A3 = mem.ReadU32(c.SP + 0x1C); // lw         $a3, 0x1c($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.SP + 0x1C, c.A3);
            uint __func_start_sp_6 = c.A1;
            // A1 is lowered by 40 before the call. For example, slot 0x14 holding 100 is passed as
            // 60.
            c.A1 = c.A1 - 0x28; // addiu      $a1, $a1, -0x28
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)0xFFD8), c.A1, __func_start_sp_6);
            c.RA = 0x80106D80; // lui        $ra, 0x8011
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80012B8C(c, m); // jal        0x80012b8c
            // Only the low byte of the result is used from here on. S0 keeps the raw value, and S1
            // starts as a copy that becomes the byte's magnitude for the grading below.
            c.S0 = c.V0; // addu       $s0, $v0, $zero
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
            c.S1 = c.S0; // addu       $s1, $s0, $zero
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 16, c.S1);
            c.V0 = 0x2; // ori        $v0, $zero, 0x2
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // Slot 0x10 is reused to hold the grade, which starts at 2.
            mem.WriteU32(c.SP + 0x10, c.V0); // sw         $v0, 0x10($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x10, c.V0);
            uint __func_start_v0 = c.S0;
            // Shifting left by 24 and then arithmetic right by 24 sign-extends the low byte. For
            // example, a low byte of 0xF6 becomes -10.
            c.V0 = c.S0 << 24; // sll        $v0, $s0, 24
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 24, c.V0, __func_start_v0);
            uint __func_start_v0_1 = c.V0;
            c.V0 = unchecked((uint)((int)c.V0 >> 24)); // sra        $v0, $v0, 24
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 24, c.V0, __func_start_v0_1);
            // A0 receives the raw S0 on both paths. Only a negative byte changes S1.
            if ((int)c.V0 >= 0)
            {
                c.A0 = c.S0; // addu       $a0, $s0, $zero
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            }
            else
            {
                c.A0 = c.S0; // addu       $a0, $s0, $zero
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                uint __func_start_v0_5 = 0x0;
                uint __func_start_v0_4 = c.V0;
                // S1 becomes the negated byte, so -10 becomes 10. A byte of -128 negates to 128,
                // whose low byte sign-extends back to -128, so it lands in the lowest band below.
                c.S1 = __func_start_v0_5 - __func_start_v0_4; // subu       $s1, $zero, $v0
                if (Pgxp.CpuTracking) PgxpCpu.Sub(17, 0, 2, c.S1, __func_start_v0_5, __func_start_v0_4);
            }
            uint __func_start_v0_6 = c.S1;
            c.V0 = c.S1 << 24; // sll        $v0, $s1, 24
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 24, c.V0, __func_start_v0_6);
            uint __func_start_v0_7 = c.V0;
            // V1 is the magnitude, sign-extended again from its low byte.
            c.V1 = unchecked((uint)((int)c.V0 >> 24)); // sra        $v1, $v0, 24
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 2, 24, c.V1, __func_start_v0_7);
            uint __func_start_v1 = c.V1;
            // Below 17, V0 ends as 1 and the grade stays 2. From 17 to 40, the grade is set to 3
            // and V0 is 1. At 41 or more, V0 is 0. For example, 10 gives 2, 25 gives 3 and 60
            // gives 4.
            c.V0 = (uint)((int)c.V1 < 0x11 ? 1 : 0); // slti       $v0, $v1, 0x11
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, unchecked((short)0x11), c.V0, __func_start_v1);
            if (c.V0 != 0)
            {
                uint __func_start_v1_1 = c.V1;
                c.V0 = (uint)((int)c.V1 < 0x29 ? 1 : 0); // slti       $v0, $v1, 0x29
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, unchecked((short)0x29), c.V0, __func_start_v1_1);
            }
            else
            {
                uint __func_start_v1_2 = c.V1;
                c.V0 = (uint)((int)c.V1 < 0x29 ? 1 : 0); // slti       $v0, $v1, 0x29
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, unchecked((short)0x29), c.V0, __func_start_v1_2);
                // In the upper branch the grade is raised to 3 before the second comparison
                // decides whether a further step is needed.
                c.V0 = 0x3; // ori        $v0, $zero, 0x3
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU32(c.SP + 0x10, c.V0); // sw         $v0, 0x10($sp)
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x10, c.V0);
                uint __func_start_v1_3 = c.V1;
                c.V0 = (uint)((int)c.V1 < 0x29 ? 1 : 0); // slti       $v0, $v1, 0x29
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, unchecked((short)0x29), c.V0, __func_start_v1_3);
            }
            // V0 is zero only when the magnitude is 41 or more, which raises the grade from 3 to
            // 4.
            if (c.V0 == 0)
            {
                c.V0 = mem.ReadU32(c.SP + 0x10); // lw         $v0, 0x10($sp)
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 0x10, c.V0);
                uint __func_start_v0_8 = c.V0;
                c.V0 = c.V0 + 0x1; // addiu      $v0, $v0, 0x1
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0x1), c.V0, __func_start_v0_8);
                mem.WriteU32(c.SP + 0x10, c.V0); // sw         $v0, 0x10($sp)
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x10, c.V0);
            }
            uint __func_start_a0 = c.A0;
            // func_8001468C receives the raw signed byte, not the magnitude, masked to 0 to 255.
            // For example, -10 is passed as 246.
            c.A0 = c.A0 & 0xFF; // andi       $a0, $a0, 0xff
            if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, unchecked((ushort)0xFF), c.A0, __func_start_a0);
            uint __func_start_sp_8 = c.SP;
            // A1 and A2 point to the halfwords at sp+0x20 and sp+0x22, which are read back after
            // the call.
            c.A1 = c.SP + 0x20; // addiu      $a1, $sp, 0x20
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 32, c.A1, __func_start_sp_8);
            c.V0 = mem.ReadU32(c.SP + 0x10); // lw         $v0, 0x10($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 0x10, c.V0);
            uint __func_start_sp_9 = c.SP;
            c.A2 = c.SP + 0x22; // addiu      $a2, $sp, 0x22
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 34, c.A2, __func_start_sp_9);
            // The grade is stored at object offset 0x88 before the call, while it is still in slot
            // 0x10. The slot is later overwritten by the loop counter.
            mem.WriteU32(c.S3 + 0x88, c.V0); // sw         $v0, 0x88($s3)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 0x88, c.V0);
            c.RA = 0x80106DF4; // lui        $ra, 0x8011
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_8001468C(c, m); // jal        0x8001468c
            // A1 gets 0x38E38E39 as the multiplier for the first two products.
            c.A1 = 0x38E30000; // lui        $a1, 0x38e3
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            // ReadU16 zero-extends, but the following shift left by 16 and the arithmetic right
            // shifts recover the halfword's sign, which matches the lh instruction.
            c.A0 = mem.ReadU16(c.SP + 0x20); // lh         $a0, 0x20($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.SP + 0x20, c.A0);
            uint __func_start_a1 = c.A1;
            c.A1 = c.A1 | 0x8E39; // ori        $a1, $a1, 0x8e39
            if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, unchecked((ushort)0x8E39), c.A1, __func_start_a1);
            uint __func_start_a0_1 = c.A0;
            c.A0 = c.A0 << 16; // sll        $a0, $a0, 16
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 16, c.A0, __func_start_a0_1);
            uint __func_start_a0_2 = c.A0;
            // Shifting value<<16 arithmetically right by 21 is the halfword shifted right by 5, a
            // floor division by 32. For example, 2880 gives 90 and -40 gives -2.
            c.V0 = unchecked((uint)((int)c.A0 >> 21)); // sra        $v0, $a0, 21
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 4, 21, c.V0, __func_start_a0_2);
            uint __mop0 = c.V0;
            uint __mop1 = c.A1;
            // The signed 64-bit product's upper word is moved to A2 at mfhi. The later step
            // (HI>>1) minus the sign word gives the quotient by 9 rounded toward zero. For 90, the
            // product is 85,899,345,930, HI is 20 and the result is 10. For -90, HI is -21,
            // shifting gives -11, and subtracting -1 gives -10.
            long __mopResult = (long)(int)__mop0 * (long)(int)__mop1;
            c.LO = (uint)__mopResult;
            c.HI = (uint)(__mopResult >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 5, c.HI, c.LO, __mop0, __mop1, true);
            // S1 is reset to the unmodified result of func_80012B8C, so the loop's halving starts
            // from the signed byte, not from the magnitude.
            c.S1 = c.S0; // addu       $s1, $s0, $zero
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 16, c.S1);
            // S2 holds the multiplier across the loop's calls because A1 is reloaded as an
            // argument on every pass.
            c.S2 = 0x38E30000; // lui        $s2, 0x38e3
            if (Pgxp.CpuTracking) PgxpCpu.Lui(18, c.S2);
            uint __func_start_s2 = c.S2;
            c.S2 = c.S2 | 0x8E39; // ori        $s2, $s2, 0x8e39
            if (Pgxp.CpuTracking) PgxpCpu.Ori(18, 18, unchecked((ushort)0x8E39), c.S2, __func_start_s2);
            c.V1 = mem.ReadU16(c.SP + 0x22); // lh         $v1, 0x22($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 0x22, c.V1);
            uint __func_start_a0_3 = c.A0;
            // V0 is the first halfword sign-extended, stored in slot 0x18. The second halfword is
            // stored the same way in 0x1C.
            c.V0 = unchecked((uint)((int)c.A0 >> 16)); // sra        $v0, $a0, 16
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 4, 16, c.V0, __func_start_a0_3);
            uint __func_start_v1_4 = c.V1;
            c.V1 = c.V1 << 16; // sll        $v1, $v1, 16
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 16, c.V1, __func_start_v1_4);
            mem.WriteU32(c.SP + 0x18, c.V0); // sw         $v0, 0x18($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x18, c.V0);
            // HI must be read here, before the second multiply replaces HI and LO.
            c.A2 = c.HI; // mfhi       $a2
            if (Pgxp.CpuTracking) PgxpCpu.Mfhi(6, c.A2, c.HI);
            uint __func_start_v1_5 = c.V1;
            c.V0 = unchecked((uint)((int)c.V1 >> 21)); // sra        $v0, $v1, 21
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 21, c.V0, __func_start_v1_5);
            uint __func_start_a0_4 = c.A0;
            // Shifting right by 31 leaves 0 for a non-negative halfword and -1 for a negative one.
            // Subtracting it turns the floored quotient into one rounded toward zero.
            c.A0 = unchecked((uint)((int)c.A0 >> 31)); // sra        $a0, $a0, 31
            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 31, c.A0, __func_start_a0_4);
            uint __mop2 = c.V0;
            uint __mop3 = c.A1;
            long __mopResult_1 = (long)(int)__mop2 * (long)(int)__mop3;
            c.LO = (uint)__mopResult_1;
            c.HI = (uint)(__mopResult_1 >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 5, c.HI, c.LO, __mop2, __mop3, true);
            uint __func_start_v1_6 = c.V1;
            c.V0 = unchecked((uint)((int)c.V1 >> 16)); // sra        $v0, $v1, 16
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 16, c.V0, __func_start_v1_6);
            mem.WriteU32(c.SP + 0x1C, c.V0); // sw         $v0, 0x1c($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x1C, c.V0);
            c.V0 = 0x80060000; // lui        $v0, 0x8006
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint __func_start_v0_9 = c.V0;
            // 0x80060000 minus 0x57B8 gives S4 = 0x8005A848, the base of the 180-byte records
            // indexed in the loop.
            c.S4 = c.V0 - 0x57B8; // addiu      $s4, $v0, -0x57b8
            if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 2, unchecked((short)0xA848), c.S4, __func_start_v0_9);
            uint __func_start_a2 = c.A2;
            c.V0 = unchecked((uint)((int)c.A2 >> 1)); // sra        $v0, $a2, 1
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 6, 1, c.V0, __func_start_a2);
            uint __func_start_v0_10 = c.V0;
            uint __func_start_a0_5 = c.A0;
            c.V0 = __func_start_v0_10 - __func_start_a0_5; // subu       $v0, $v0, $a0
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 4, c.V0, __func_start_v0_10, __func_start_a0_5);
            // The byte at object offset 8 is the index of the first record in the chain, 0 to 255.
            c.A1 = mem.ReadU8(c.S3 + 0x8); // lbu        $a1, 0x8($s3)
            // After a byte load, the tracker is told to invalidate the destination register
            // instead of recording a load. The same happens for register 2 inside the loop.
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
            uint __func_start_v1_7 = c.V1;
            c.V1 = unchecked((uint)((int)c.V1 >> 31)); // sra        $v1, $v1, 31
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 31, c.V1, __func_start_v1_7);
            // Slot 0x10 now counts passes from 0, and slot 0x14 holds the current record index.
            mem.WriteU32(c.SP + 0x10, 0x0); // sw         $zero, 0x10($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x10, 0x0);
            mem.WriteU32(c.SP + 0x14, c.A1); // sw         $a1, 0x14($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.SP + 0x14, c.A1);
            // Object offset 0x78 gets the first halfword's quotient. Offset 0x7C gets the second
            // at the store below.
            mem.WriteU32(c.S3 + 0x78, c.V0); // sw         $v0, 0x78($s3)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 0x78, c.V0);
            c.T1 = c.HI; // mfhi       $t1
            if (Pgxp.CpuTracking) PgxpCpu.Mfhi(9, c.T1, c.HI);
            uint __func_start_t1 = c.T1;
            c.V0 = unchecked((uint)((int)c.T1 >> 1)); // sra        $v0, $t1, 1
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 9, 1, c.V0, __func_start_t1);
            uint __func_start_v0_11 = c.V0;
            uint __func_start_v1_8 = c.V1;
            c.V0 = __func_start_v0_11 - __func_start_v1_8; // subu       $v0, $v0, $v1
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, __func_start_v0_11, __func_start_v1_8);
            mem.WriteU32(c.S3 + 0x7C, c.V0); // sw         $v0, 0x7c($s3)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 0x7C, c.V0);
            // Each pass halves the byte, calls func_8001468C, stores both quotients in the indexed
            // record, advances the counter and takes the next index from that record's offset 8.
            while (true)
            {
                // The runtime's interrupt poll runs at the start of every pass, before any of that
                // pass's work.
                RecompOne.Runtime.Interrupts.Poll(c, m);
                uint __func_start_s1 = c.S1;
                // Shifting left by 24 and arithmetic right by 25 sign-extends the low byte and
                // halves it with floor. For example, 40 goes 20, 10, 5, 2, 1, while -3 goes -2,
                // -1, -1.
                c.V0 = c.S1 << 24; // sll        $v0, $s1, 24
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 24, c.V0, __func_start_s1);
                uint __func_start_v0_12 = c.V0;
                c.S1 = unchecked((uint)((int)c.V0 >> 25)); // sra        $s1, $v0, 25
                if (Pgxp.CpuTracking) PgxpCpu.Sra(17, 2, 25, c.S1, __func_start_v0_12);
                uint __func_start_s1_1 = c.S1;
                c.A0 = c.S1 & 0xFF; // andi       $a0, $s1, 0xff
                if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 17, unchecked((ushort)0xFF), c.A0, __func_start_s1_1);
                uint __func_start_sp_12 = c.SP;
                c.A1 = c.SP + 0x20; // addiu      $a1, $sp, 0x20
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 32, c.A1, __func_start_sp_12);
                // V1 is the current record index k, loaded from slot 0x14.
                c.V1 = mem.ReadU32(c.SP + 0x14); // lw         $v1, 0x14($sp)
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 0x14, c.V1);
                uint __func_start_sp_13 = c.SP;
                c.A2 = c.SP + 0x22; // addiu      $a2, $sp, 0x22
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 34, c.A2, __func_start_sp_13);
                uint __func_start_v1_9 = c.V1;
                // These steps form k*3, then times 15, then times 4, which is 180k added to S4.
                // For example, k=2 gives 6, 90, 360 and an address of 0x8005A9B0.
                c.V0 = c.V1 << 1; // sll        $v0, $v1, 1
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, __func_start_v1_9);
                uint __func_start_v0_13 = c.V0;
                uint __func_start_v1_10 = c.V1;
                c.V0 = __func_start_v0_13 + __func_start_v1_10; // addu       $v0, $v0, $v1
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __func_start_v0_13, __func_start_v1_10);
                uint __func_start_v0_14 = c.V0;
                c.S0 = c.V0 << 4; // sll        $s0, $v0, 4
                if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 2, 4, c.S0, __func_start_v0_14);
                uint __func_start_s0 = c.S0;
                uint __func_start_v0_15 = c.V0;
                c.S0 = __func_start_s0 - __func_start_v0_15; // subu       $s0, $s0, $v0
                if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 16, 2, c.S0, __func_start_s0, __func_start_v0_15);
                uint __func_start_s0_1 = c.S0;
                c.S0 = c.S0 << 2; // sll        $s0, $s0, 2
                if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 16, 2, c.S0, __func_start_s0_1);
                uint __func_start_s0_2 = c.S0;
                uint __func_start_s4 = c.S4;
                c.S0 = __func_start_s0_2 + __func_start_s4; // addu       $s0, $s0, $s4
                if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 20, c.S0, __func_start_s0_2, __func_start_s4);
                c.RA = 0x80106EA8; // lui        $ra, 0x8011
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_8001468C(c, m); // jal        0x8001468c
                // The two halfwords get the same shift-by-5 and divide-by-9 treatment as before
                // the loop, now using S2 as the multiplier.
                c.V1 = mem.ReadU16(c.SP + 0x20); // lh         $v1, 0x20($sp)
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 0x20, c.V1);
                uint __func_start_v1_11 = c.V1;
                c.V1 = c.V1 << 16; // sll        $v1, $v1, 16
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 16, c.V1, __func_start_v1_11);
                uint __func_start_v1_12 = c.V1;
                c.V0 = unchecked((uint)((int)c.V1 >> 21)); // sra        $v0, $v1, 21
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 21, c.V0, __func_start_v1_12);
                uint __mop4 = c.V0;
                uint __mop5 = c.S2;
                long __mopResult_2 = (long)(int)__mop4 * (long)(int)__mop5;
                c.LO = (uint)__mopResult_2;
                c.HI = (uint)(__mopResult_2 >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 18, c.HI, c.LO, __mop4, __mop5, true);
                c.A0 = mem.ReadU16(c.SP + 0x22); // lh         $a0, 0x22($sp)
                if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.SP + 0x22, c.A0);
                c.A1 = mem.ReadU32(c.SP + 0x10); // lw         $a1, 0x10($sp)
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 0x10, c.A1);
                uint __func_start_v1_13 = c.V1;
                c.V0 = unchecked((uint)((int)c.V1 >> 16)); // sra        $v0, $v1, 16
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 16, c.V0, __func_start_v1_13);
                uint __func_start_a0_6 = c.A0;
                c.A0 = c.A0 << 16; // sll        $a0, $a0, 16
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 16, c.A0, __func_start_a0_6);
                mem.WriteU32(c.SP + 0x18, c.V0); // sw         $v0, 0x18($sp)
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x18, c.V0);
                c.A2 = c.HI; // mfhi       $a2
                if (Pgxp.CpuTracking) PgxpCpu.Mfhi(6, c.A2, c.HI);
                uint __func_start_a0_7 = c.A0;
                c.V0 = unchecked((uint)((int)c.A0 >> 21)); // sra        $v0, $a0, 21
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 4, 21, c.V0, __func_start_a0_7);
                uint __func_start_a1_1 = c.A1;
                // The counter read from slot 0x10 is incremented here and written back before the
                // comparison.
                c.A1 = c.A1 + 0x1; // addiu      $a1, $a1, 0x1
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)0x1), c.A1, __func_start_a1_1);
                uint __mop6 = c.V0;
                uint __mop7 = c.S2;
                long __mopResult_3 = (long)(int)__mop6 * (long)(int)__mop7;
                c.LO = (uint)__mopResult_3;
                c.HI = (uint)(__mopResult_3 >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 18, c.HI, c.LO, __mop6, __mop7, true);
                uint __func_start_v1_14 = c.V1;
                c.V1 = unchecked((uint)((int)c.V1 >> 31)); // sra        $v1, $v1, 31
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 31, c.V1, __func_start_v1_14);
                uint __func_start_a0_8 = c.A0;
                c.V0 = unchecked((uint)((int)c.A0 >> 16)); // sra        $v0, $a0, 16
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 4, 16, c.V0, __func_start_a0_8);
                mem.WriteU32(c.SP + 0x1C, c.V0); // sw         $v0, 0x1c($sp)
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x1C, c.V0);
                // The next pass's index is read from the current record's offset 8 after the call,
                // then stored in slot 0x14.
                c.V0 = mem.ReadU8(c.S0 + 0x8); // lbu        $v0, 0x8($s0)
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                uint __func_start_a0_9 = c.A0;
                c.A0 = unchecked((uint)((int)c.A0 >> 31)); // sra        $a0, $a0, 31
                if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 31, c.A0, __func_start_a0_9);
                mem.WriteU32(c.SP + 0x10, c.A1); // sw         $a1, 0x10($sp)
                if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.SP + 0x10, c.A1);
                uint __func_start_a1_2 = c.A1;
                // A1 is 1 while the new count is below 5. Counts 1 to 4 continue and 5 exits, so
                // exactly five records are updated.
                c.A1 = (uint)((int)c.A1 < 0x5 ? 1 : 0); // slti       $a1, $a1, 0x5
                if (Pgxp.CpuTracking) PgxpCpu.Slti(5, 5, unchecked((short)0x5), c.A1, __func_start_a1_2);
                mem.WriteU32(c.SP + 0x14, c.V0); // sw         $v0, 0x14($sp)
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x14, c.V0);
                uint __func_start_a2_1 = c.A2;
                c.V0 = unchecked((uint)((int)c.A2 >> 1)); // sra        $v0, $a2, 1
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 6, 1, c.V0, __func_start_a2_1);
                uint __func_start_v0_16 = c.V0;
                uint __func_start_v1_15 = c.V1;
                c.V0 = __func_start_v0_16 - __func_start_v1_15; // subu       $v0, $v0, $v1
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, __func_start_v0_16, __func_start_v1_15);
                // The current record's offset 0x78 receives the first quotient.
                mem.WriteU32(c.S0 + 0x78, c.V0); // sw         $v0, 0x78($s0)
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x78, c.V0);
                c.T1 = c.HI; // mfhi       $t1
                if (Pgxp.CpuTracking) PgxpCpu.Mfhi(9, c.T1, c.HI);
                uint __func_start_t1_1 = c.T1;
                c.V0 = unchecked((uint)((int)c.T1 >> 1)); // sra        $v0, $t1, 1
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 9, 1, c.V0, __func_start_t1_1);
                uint __func_start_v0_17 = c.V0;
                uint __func_start_a0_10 = c.A0;
                c.V0 = __func_start_v0_17 - __func_start_a0_10; // subu       $v0, $v0, $a0
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 4, c.V0, __func_start_v0_17, __func_start_a0_10);
                // The 0x7C store runs inside the loop for passes 1 to 4. After the break, the same
                // store runs below for the fifth record.
                if (c.A1 == 0)
                {
                    break; // bne        $a1, $zero
                }
                mem.WriteU32(c.S0 + 0x7C, c.V0); // sw         $v0, 0x7c($s0)
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x7C, c.V0);
            }
            mem.WriteU32(c.S0 + 0x7C, c.V0); // sw         $v0, 0x7c($s0)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x7C, c.V0);
            // The epilogue reloads RA and S0 to S4 from the frame and then releases the 64 bytes.
            // V0 still holds the last record's 0x7C value.
            c.RA = mem.ReadU32(c.SP + 0x3C); // lw         $ra, 0x3c($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x3C, c.RA);
            c.S4 = mem.ReadU32(c.SP + 0x38); // lw         $s4, 0x38($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 0x38, c.S4);
            c.S3 = mem.ReadU32(c.SP + 0x34); // lw         $s3, 0x34($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 0x34, c.S3);
            c.S2 = mem.ReadU32(c.SP + 0x30); // lw         $s2, 0x30($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x30, c.S2);
            c.S1 = mem.ReadU32(c.SP + 0x2C); // lw         $s1, 0x2c($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x2C, c.S1);
            c.S0 = mem.ReadU32(c.SP + 0x28); // lw         $s0, 0x28($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x28, c.S0);
            uint __func_start_sp_149 = c.SP;
            c.SP = c.SP + 0x40; // addiu      $sp, $sp, 0x40
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 64, c.SP, __func_start_sp_149);
        }
    }
}
