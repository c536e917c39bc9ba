using System.Runtime;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Pgxp.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage2
{
    /// <summary>
    /// Walks a chain of objects starting at the one in S3. For each it takes a signed byte from
    /// func_80012B8C, passes it to func_8001468C to get two halfwords, and stores each one divided
    /// by 32 and then by 9 at +0x78 and +0x7C. S3 must point at the head object on entry; it is
    /// read but never set here.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80106D68_stage2(CpuContext c, IMemory m)
    {
        PSMemory M = (PSMemory)m;
        // The four stack slots at 0x10 to 0x1C are read into A0 to A3 before the slots are reused
        // as scratch.
        c.A0 = M.ReadU32(c.SP + 0x10);
        // Each tracking call mirrors the register write just above it. When an operation is
        // changed, its paired call and register numbers must change too.
        if (CpuTracking) { PgxpCpu.Lw(4, c.SP + 0x10, c.A0); }
        c.A2 = M.ReadU32(c.SP + 0x18);
        if (CpuTracking) { PgxpCpu.Lw(6, c.SP + 0x18, c.A2); }
        c.A1 = M.ReadU32(c.SP + 0x14);
        if (CpuTracking) { PgxpCpu.Lw(5, c.SP + 0x14, c.A1); }
        c.A3 = M.ReadU32(c.SP + 0x1C);
        if (CpuTracking) { PgxpCpu.Lw(7, c.SP + 0x1C, c.A3); }
        // addiu        $a1, $a1, -0x28
        uint SAVE0 = c.A1;
        // func_80012B8C receives the slot 0x14 value minus 0x28 (40). Its result's low byte is all
        // that is used afterwards.
        c.A1 = c.A1 - 0x28;
        if (CpuTracking) { PgxpCpu.Addi(5, 5, unchecked((short)0xFFD8), c.A1, SAVE0); }
        // jal        0x80012B8C
        c.RA = 0x80106D80;
        if (CpuTracking) { PgxpCpu.Const(31, c.RA); }
        CastlevaniaChronicles_main.func_80012B8C(c, m);
        // addu       $s0, $v0, $zero
        c.S0 = c.V0;
        if (CpuTracking) { PgxpCpu.Move(16, 2, c.S0); }
        // addu       $s1, $s0, $zero
        c.S1 = c.S0;
        if (CpuTracking) { PgxpCpu.Move(17, 16, c.S1); }
        // addiu      $v0, $zero, 0x2
        c.V0 = 0x2;
        if (CpuTracking) { PgxpCpu.Const(2, c.V0); }
        // sw         $v0, 0x10($sp)
        M.WriteU32(c.SP + 0x10, c.V0);
        if (CpuTracking) { PgxpCpu.Sw(2, c.SP + 0x10, c.V0); }
        // sll        $v0, $s0, 24
        uint SAVE1 = c.S0;
        c.V0 = c.S0 << 24;
        if (CpuTracking) { PgxpCpu.Sll(2, 16, 24, c.V0, SAVE1); }
        // sra        $v0, $v0, 24
        uint SAVE2 = c.V0;
        c.V0 = (uint)((int)c.V0 >> 24);
        if (CpuTracking) { PgxpCpu.Sra(2, 2, 24, c.V0, SAVE2); }
        // bgez       $v0
        if ((int)c.V0 >= 0)
        {
            // addu       $a0, $s0, $zero
            c.A0 = c.S0;
            if (CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
        }
        else
        {
            // addu       $a0, $s0, $zero
            c.A0 = c.S0;
            if (CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
            // subu       $s1, $zero, $v0
            uint SAVE3 = 0x0;
            uint SAVE4 = c.V0;
            // Absolute value of the signed byte. For -128 the negation is 128, whose low byte
            // sign-extends back to -128, so that input counts as below 17 and keeps the count at
            // 2.
            c.S1 = SAVE3 - SAVE4;
            if (CpuTracking) { PgxpCpu.Sub(17, 0, 2, c.S1, SAVE3, SAVE4); }
        }
        // sll        $v0, $s1, 24
        uint SAVE5 = c.S1;
        c.V0 = c.S1 << 24;
        if (CpuTracking) { PgxpCpu.Sll(2, 17, 24, c.V0, SAVE5); }
        // sra        $v1, $v0, 24
        uint SAVE6 = c.V0;
        c.V1 = (uint)((int)c.V0 >> 24);
        if (CpuTracking) { PgxpCpu.Sra(3, 2, 24, c.V1, SAVE6); }
        // slti       $v0, $v1, 0x11
        uint SAVE7 = c.V1;
        // Count from the magnitude of the signed byte: below 17 gives 2, 17 to 40 gives 3, 41 and
        // up gives 4. This is stored at the head's +0x88.
        c.V0 = (uint)((int)c.V1 < 0x11 ? 1 : 0);
        if (CpuTracking) { PgxpCpu.Slti(2, 3, unchecked((short)0x11), c.V0, SAVE7); }
        // beqz       $v0
        if (c.V0 != 0)
        {
            // slti       $v0, $v1, 0x29
            uint SAVE8 = c.V1;
            c.V0 = (uint)((int)c.V1 < 0x29 ? 1 : 0);
            if (CpuTracking) { PgxpCpu.Slti(2, 3, unchecked((short)0x29), c.V0, SAVE8); }
        }
        else
        {
            // slti       $v0, $v1, 0x29
            uint SAVE9 = c.V1;
            c.V0 = (uint)((int)c.V1 < 0x29 ? 1 : 0);
            if (CpuTracking) { PgxpCpu.Slti(2, 3, unchecked((short)0x29), c.V0, SAVE9); }
            // addiu      $v0, $zero, 0x3
            c.V0 = 0x3;
            if (CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // sw         $v0, 0x10($sp)
            M.WriteU32(c.SP + 0x10, c.V0);
            if (CpuTracking) { PgxpCpu.Sw(2, c.SP + 0x10, c.V0); }
            // slti       $v0, $v1, 0x29
            uint SAVE10 = c.V1;
            // V0 was overwritten by the constant 3, so the < 41 test is redone to have it ready at
            // the join.
            c.V0 = (uint)((int)c.V1 < 0x29 ? 1 : 0);
            if (CpuTracking) { PgxpCpu.Slti(2, 3, unchecked((short)0x29), c.V0, SAVE10); }
        }
        // bnez       $v0
        if (c.V0 == 0)
        {
            // lw         $v0, 0x10($sp)
            c.V0 = M.ReadU32(c.SP + 0x10);
            if (CpuTracking) { PgxpCpu.Lw(2, c.SP + 0x10, c.V0); }
            // addiu      $v0, $v0, 0x1
            uint SAVE11 = c.V0;
            c.V0 = c.V0 + 0x1;
            if (CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)0x1), c.V0, SAVE11); }
            // sw         $v0, 0x10($sp)
            M.WriteU32(c.SP + 0x10, c.V0);
            if (CpuTracking) { PgxpCpu.Sw(2, c.SP + 0x10, c.V0); }
        }
        // andi       $a0, $a0, 0xFF
        uint SAVE12 = c.A0;
        // Only the low byte is passed, so the sign lives in bit 7 for func_8001468C.
        c.A0 = c.A0 & 0xFF;
        if (CpuTracking) { PgxpCpu.Andi(4, 4, unchecked((ushort)0xFF), c.A0, SAVE12); }
        // addiu      $a1, $sp, 0x20
        uint SAVE13 = c.SP;
        c.A1 = c.SP + 0x20;
        if (CpuTracking) { PgxpCpu.Addi(5, 29, unchecked((short)0x20), c.A1, SAVE13); }
        // lw         $v0, 0x10($sp)
        c.V0 = M.ReadU32(c.SP + 0x10);
        if (CpuTracking) { PgxpCpu.Lw(2, c.SP + 0x10, c.V0); }
        // addiu      $a2, $sp, 0x22
        uint SAVE14 = c.SP;
        c.A2 = c.SP + 0x22;
        if (CpuTracking) { PgxpCpu.Addi(6, 29, unchecked((short)0x22), c.A2, SAVE14); }
        // sw         $v0, 0x88($s3)
        M.WriteU32(c.S3 + 0x88, c.V0);
        if (CpuTracking) { PgxpCpu.Sw(2, c.S3 + 0x88, c.V0); }
        // jal        0x8001468C
        c.RA = 0x80106DF4;
        if (CpuTracking) { PgxpCpu.Const(31, c.RA); }
        CastlevaniaChronicles_main.func_8001468C(c, m);
        // lui        $a1, 0x38E3
        c.A1 = 0x38E30000;
        if (CpuTracking) { PgxpCpu.Lui(5, c.A1); }
        // lh         $a0, 0x20($sp)
        c.A0 = M.ReadU16(c.SP + 0x20);
        if (CpuTracking) { PgxpCpu.Lh(4, c.SP + 0x20, c.A0); }
        // ori        $a1, $a1, 0x8E39
        uint SAVE15 = c.A1;
        c.A1 = c.A1 | 0x8E39;
        if (CpuTracking) { PgxpCpu.Ori(5, 5, unchecked((ushort)0x8E39), c.A1, SAVE15); }
        // sll        $a0, $a0, 16
        uint SAVE16 = c.A0;
        // The lh is emulated with ReadU16, so the value arrives zero-extended. Shifting it into
        // the top 16 bits and then using arithmetic right shifts restores the sign, so the >> 21
        // here is a signed halfword >> 5.
        c.A0 = c.A0 << 16;
        if (CpuTracking) { PgxpCpu.Sll(4, 4, 16, c.A0, SAVE16); }
        // sra        $v0, $a0, 21
        uint SAVE17 = c.A0;
        c.V0 = (uint)((int)c.A0 >> 21);
        if (CpuTracking) { PgxpCpu.Sra(2, 4, 21, c.V0, SAVE17); }
        // mult       $v0, $a1
        uint multA1 = c.V0;
        uint multB1 = c.A1;
        // 0x38E38E39 * 9 = 0x200000001, just over 2^33, so HI >> 1 approximates x / 9. The 64-bit
        // signed product is required; a 32-bit multiply would lose HI.
        long multResult1 = (long)(int)multA1 * (long)(int)multB1;
        c.LO = (uint)multResult1;
        c.HI = (uint)(multResult1 >> 32);
        if (CpuTracking) { PgxpCpu.Mult(2, 5, c.HI, c.LO, multA1, multB1, true); }
        // addu       $s1, $s0, $zero
        c.S1 = c.S0;
        if (CpuTracking) { PgxpCpu.Move(17, 16, c.S1); }
        // lui        $s2, 0x38E3
        c.S2 = 0x38E30000;
        if (CpuTracking) { PgxpCpu.Lui(18, c.S2); }
        // ori        $s2, $s2, 0x8E39
        uint SAVE18 = c.S2;
        c.S2 = c.S2 | 0x8E39;
        if (CpuTracking) { PgxpCpu.Ori(18, 18, unchecked((ushort)0x8E39), c.S2, SAVE18); }
        // lh         $v1, 0x22($sp)
        c.V1 = M.ReadU16(c.SP + 0x22);
        if (CpuTracking) { PgxpCpu.Lh(3, c.SP + 0x22, c.V1); }
        // sra        $v0, $a0, 16
        uint SAVE19 = c.A0;
        c.V0 = (uint)((int)c.A0 >> 16);
        if (CpuTracking) { PgxpCpu.Sra(2, 4, 16, c.V0, SAVE19); }
        // sll        $v1, $v1, 16
        uint SAVE20 = c.V1;
        c.V1 = c.V1 << 16;
        if (CpuTracking) { PgxpCpu.Sll(3, 3, 16, c.V1, SAVE20); }
        // sw         $v0, 0x18($sp)
        M.WriteU32(c.SP + 0x18, c.V0);
        if (CpuTracking) { PgxpCpu.Sw(2, c.SP + 0x18, c.V0); }
        // mfhi       $a2
        c.A2 = c.HI;
        if (CpuTracking) { PgxpCpu.Mfhi(6, c.A2, c.HI); }
        // sra        $v0, $v1, 21
        uint SAVE21 = c.V1;
        c.V0 = (uint)((int)c.V1 >> 21);
        if (CpuTracking) { PgxpCpu.Sra(2, 3, 21, c.V0, SAVE21); }
        // sra        $a0, $a0, 31
        uint SAVE22 = c.A0;
        // The sign comes from the same shifted word as the first product's input, so it matches
        // the dividend's sign.
        c.A0 = (uint)((int)c.A0 >> 31);
        if (CpuTracking) { PgxpCpu.Sra(4, 4, 31, c.A0, SAVE22); }
        // mult       $v0, $a1
        uint multA2 = c.V0;
        uint multB2 = c.A1;
        long multResult2 = (long)(int)multA2 * (long)(int)multB2;
        c.LO = (uint)multResult2;
        c.HI = (uint)(multResult2 >> 32);
        if (CpuTracking) { PgxpCpu.Mult(2, 5, c.HI, c.LO, multA2, multB2, true); }
        // sra        $v0, $v1, 16
        uint SAVE23 = c.V1;
        c.V0 = (uint)((int)c.V1 >> 16);
        if (CpuTracking) { PgxpCpu.Sra(2, 3, 16, c.V0, SAVE23); }
        // sw         $v0, 0x1C($sp)
        M.WriteU32(c.SP + 0x1C, c.V0);
        if (CpuTracking) { PgxpCpu.Sw(2, c.SP + 0x1C, c.V0); }
        // lui        $v0, 0x8006
        c.V0 = 0x80060000;
        if (CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        // addiu      $s4, $v0, -0x57B8
        uint SAVE24 = c.V0;
        // 0x80060000 - 0x57B8 = 0x8005A848, the base of the 180-byte records that the link indices
        // select.
        c.S4 = c.V0 - 0x57B8;
        if (CpuTracking) { PgxpCpu.Addi(20, 2, unchecked((short)0xA848), c.S4, SAVE24); }
        // sra        $v0, $a2, 1
        uint SAVE25 = c.A2;
        // HI >> 1 floors the quotient. Subtracting the sign word (-1 for negative input) turns
        // that into truncation toward zero. Example: halfword 576 gives 576 >> 5 = 18 and 18 / 9 =
        // 2. Halfword -576 gives -18, which floors to -3 and is corrected to -2.
        c.V0 = (uint)((int)c.A2 >> 1);
        if (CpuTracking) { PgxpCpu.Sra(2, 6, 1, c.V0, SAVE25); }
        // subu       $v0, $v0, $a0
        uint SAVE26 = c.V0;
        uint SAVE27 = c.A0;
        c.V0 = SAVE26 - SAVE27;
        if (CpuTracking) { PgxpCpu.Sub(2, 2, 4, c.V0, SAVE26, SAVE27); }
        // lbu        $a1, 0x8($s3)
        c.A1 = M.ReadU8(c.S3 + 0x8);
        // A byte load carries no tracked value, so the register's tracking entry is dropped
        // instead of recorded.
        if (CpuTracking) { PgxpCpu.Invalidate(5); }
        // sra        $v1, $v1, 31
        uint SAVE28 = c.V1;
        c.V1 = (uint)((int)c.V1 >> 31);
        if (CpuTracking) { PgxpCpu.Sra(3, 3, 31, c.V1, SAVE28); }
        // sw         $zero, 0x10($sp)
        M.WriteU32(c.SP + 0x10, 0x0);
        if (CpuTracking) { PgxpCpu.Sw(0, c.SP + 0x10, 0); }
        // sw         $a1, 0x14($sp)
        M.WriteU32(c.SP + 0x14, c.A1);
        if (CpuTracking) { PgxpCpu.Sw(5, c.SP + 0x14, c.A1); }
        // sw         $v0, 0x78($s3)
        M.WriteU32(c.S3 + 0x78, c.V0);
        if (CpuTracking) { PgxpCpu.Sw(2, c.S3 + 0x78, c.V0); }
        // mfhi       $t1
        c.T1 = c.HI;
        if (CpuTracking) { PgxpCpu.Mfhi(9, c.T1, c.HI); }
        // sra        $v0, $t1, 1
        uint SAVE29 = c.T1;
        c.V0 = (uint)((int)c.T1 >> 1);
        if (CpuTracking) { PgxpCpu.Sra(2, 9, 1, c.V0, SAVE29); }
        // subu       $v0, $v0, $v1
        uint SAVE30 = c.V0;
        uint SAVE31 = c.V1;
        c.V0 = SAVE30 - SAVE31;
        if (CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, SAVE30, SAVE31); }
        // sw         $v0, 0x7C($s3)
        M.WriteU32(c.S3 + 0x7C, c.V0);
        if (CpuTracking) { PgxpCpu.Sw(2, c.S3 + 0x7C, c.V0); }
        while (true)
        {
            Interrupts.Poll(c, m);
            // sll        $v0, $s1, 24
            uint SAVE33 = c.S1;
            c.V0 = c.S1 << 24;
            if (CpuTracking) { PgxpCpu.Sll(2, 17, 24, c.V0, SAVE33); }
            // sra        $s1, $v0, 25
            uint SAVE34 = c.V0;
            // Halves the signed low byte of the func_80012B8C result on every pass. The head
            // object uses the full value. For 64 the links get 32, 16, 8, 4, 2. A negative value
            // such as -1 stays -1 rather than reaching zero.
            c.S1 = (uint)((int)c.V0 >> 25);
            if (CpuTracking) { PgxpCpu.Sra(17, 2, 25, c.S1, SAVE34); }
            // andi       $a0, $s1, 0xFF
            uint SAVE35 = c.S1;
            c.A0 = c.S1 & 0xFF;
            if (CpuTracking) { PgxpCpu.Andi(4, 17, unchecked((ushort)0xFF), c.A0, SAVE35); }
            // addiu      $a1, $sp, 0x20
            uint SAVE36 = c.SP;
            c.A1 = c.SP + 0x20;
            if (CpuTracking) { PgxpCpu.Addi(5, 29, unchecked((short)0x20), c.A1, SAVE36); }
            // lw         $v1, 0x14($sp)
            c.V1 = M.ReadU32(c.SP + 0x14);
            if (CpuTracking) { PgxpCpu.Lw(3, c.SP + 0x14, c.V1); }
            // addiu      $a2, $sp, 0x22
            uint SAVE37 = c.SP;
            c.A2 = c.SP + 0x22;
            if (CpuTracking) { PgxpCpu.Addi(6, 29, unchecked((short)0x22), c.A2, SAVE37); }
            // sll        $v0, $v1, 1
            uint SAVE38 = c.V1;
            // Index * 3 * 15 * 4 = index * 180 (0xB4), the stride of the table based at S4. Index
            // 2 gives base + 360.
            c.V0 = c.V1 << 1;
            if (CpuTracking) { PgxpCpu.Sll(2, 3, 1, c.V0, SAVE38); }
            // addu       $v0, $v0, $v1
            uint SAVE39 = c.V0;
            uint SAVE40 = c.V1;
            c.V0 = SAVE39 + SAVE40;
            if (CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, SAVE39, SAVE40); }
            // sll        $s0, $v0, 4
            uint SAVE41 = c.V0;
            c.S0 = c.V0 << 4;
            if (CpuTracking) { PgxpCpu.Sll(16, 2, 4, c.S0, SAVE41); }
            // subu       $s0, $s0, $v0
            uint SAVE42 = c.S0;
            uint SAVE43 = c.V0;
            c.S0 = SAVE42 - SAVE43;
            if (CpuTracking) { PgxpCpu.Sub(16, 16, 2, c.S0, SAVE42, SAVE43); }
            // sll        $s0, $s0, 2
            uint SAVE44 = c.S0;
            c.S0 = c.S0 << 2;
            if (CpuTracking) { PgxpCpu.Sll(16, 16, 2, c.S0, SAVE44); }
            // addu       $s0, $s0, $s4
            uint SAVE45 = c.S0;
            uint SAVE46 = c.S4;
            c.S0 = SAVE45 + SAVE46;
            if (CpuTracking) { PgxpCpu.Add(16, 16, 20, c.S0, SAVE45, SAVE46); }
            // jal        0x8001468C
            c.RA = 0x80106EA8;
            if (CpuTracking) { PgxpCpu.Const(31, c.RA); }
            CastlevaniaChronicles_main.func_8001468C(c, m);
            // lh         $v1, 0x20($sp)
            c.V1 = M.ReadU16(c.SP + 0x20);
            if (CpuTracking) { PgxpCpu.Lh(3, c.SP + 0x20, c.V1); }
            // sll        $v1, $v1, 16
            uint SAVE47 = c.V1;
            c.V1 = c.V1 << 16;
            if (CpuTracking) { PgxpCpu.Sll(3, 3, 16, c.V1, SAVE47); }
            // sra        $v0, $v1, 21
            uint SAVE48 = c.V1;
            c.V0 = (uint)((int)c.V1 >> 21);
            if (CpuTracking) { PgxpCpu.Sra(2, 3, 21, c.V0, SAVE48); }
            // mult       $v0, $s2
            uint multA3 = c.V0;
            uint multB3 = c.S2;
            long multResult3 = (long)(int)multA3 * (long)(int)multB3;
            c.LO = (uint)multResult3;
            c.HI = (uint)(multResult3 >> 32);
            if (CpuTracking) { PgxpCpu.Mult(2, 18, c.HI, c.LO, multA3, multB3, true); }
            // lh         $a0, 0x22($sp)
            c.A0 = M.ReadU16(c.SP + 0x22);
            if (CpuTracking) { PgxpCpu.Lh(4, c.SP + 0x22, c.A0); }
            // lw         $a1, 0x10($sp)
            c.A1 = M.ReadU32(c.SP + 0x10);
            if (CpuTracking) { PgxpCpu.Lw(5, c.SP + 0x10, c.A1); }
            // sra        $v0, $v1, 16
            uint SAVE49 = c.V1;
            c.V0 = (uint)((int)c.V1 >> 16);
            if (CpuTracking) { PgxpCpu.Sra(2, 3, 16, c.V0, SAVE49); }
            // sll        $a0, $a0, 16
            uint SAVE50 = c.A0;
            c.A0 = c.A0 << 16;
            if (CpuTracking) { PgxpCpu.Sll(4, 4, 16, c.A0, SAVE50); }
            // sw         $v0, 0x18($sp)
            M.WriteU32(c.SP + 0x18, c.V0);
            if (CpuTracking) { PgxpCpu.Sw(2, c.SP + 0x18, c.V0); }
            // mfhi       $a2
            c.A2 = c.HI;
            if (CpuTracking) { PgxpCpu.Mfhi(6, c.A2, c.HI); }
            // sra        $v0, $a0, 21
            uint SAVE51 = c.A0;
            c.V0 = (uint)((int)c.A0 >> 21);
            if (CpuTracking) { PgxpCpu.Sra(2, 4, 21, c.V0, SAVE51); }
            // addiu      $a1, $a1, 0x1
            uint SAVE52 = c.A1;
            c.A1 = c.A1 + 0x1;
            if (CpuTracking) { PgxpCpu.Addi(5, 5, unchecked((short)0x1), c.A1, SAVE52); }
            // mult       $v0, $s2
            uint multA4 = c.V0;
            uint multB4 = c.S2;
            long multResult4 = (long)(int)multA4 * (long)(int)multB4;
            c.LO = (uint)multResult4;
            c.HI = (uint)(multResult4 >> 32);
            if (CpuTracking) { PgxpCpu.Mult(2, 18, c.HI, c.LO, multA4, multB4, true); }
            // sra        $v1, $v1, 31
            uint SAVE53 = c.V1;
            c.V1 = (uint)((int)c.V1 >> 31);
            if (CpuTracking) { PgxpCpu.Sra(3, 3, 31, c.V1, SAVE53); }
            // sra        $v0, $a0, 16
            uint SAVE54 = c.A0;
            c.V0 = (uint)((int)c.A0 >> 16);
            if (CpuTracking) { PgxpCpu.Sra(2, 4, 16, c.V0, SAVE54); }
            // sw         $v0, 0x1C($sp)
            M.WriteU32(c.SP + 0x1C, c.V0);
            if (CpuTracking) { PgxpCpu.Sw(2, c.SP + 0x1C, c.V0); }
            // lbu        $v0, 0x8($s0)
            c.V0 = M.ReadU8(c.S0 + 0x8);
            if (CpuTracking) { PgxpCpu.Invalidate(2); }
            // sra        $a0, $a0, 31
            uint SAVE55 = c.A0;
            c.A0 = (uint)((int)c.A0 >> 31);
            if (CpuTracking) { PgxpCpu.Sra(4, 4, 31, c.A0, SAVE55); }
            // sw         $a1, 0x10($sp)
            M.WriteU32(c.SP + 0x10, c.A1);
            if (CpuTracking) { PgxpCpu.Sw(5, c.SP + 0x10, c.A1); }
            // slti       $a1, $a1, 0x5
            uint SAVE56 = c.A1;
            c.A1 = (uint)((int)c.A1 < 0x5 ? 1 : 0);
            if (CpuTracking) { PgxpCpu.Slti(5, 5, unchecked((short)0x5), c.A1, SAVE56); }
            // sw         $v0, 0x14($sp)
            M.WriteU32(c.SP + 0x14, c.V0);
            if (CpuTracking) { PgxpCpu.Sw(2, c.SP + 0x14, c.V0); }
            // sra        $v0, $a2, 1
            uint SAVE57 = c.A2;
            c.V0 = (uint)((int)c.A2 >> 1);
            if (CpuTracking) { PgxpCpu.Sra(2, 6, 1, c.V0, SAVE57); }
            // subu       $v0, $v0, $v1
            uint SAVE58 = c.V0;
            uint SAVE59 = c.V1;
            c.V0 = SAVE58 - SAVE59;
            if (CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, SAVE58, SAVE59); }
            // sw         $v0, 0x78($s0)
            M.WriteU32(c.S0 + 0x78, c.V0);
            if (CpuTracking) { PgxpCpu.Sw(2, c.S0 + 0x78, c.V0); }
            // mfhi       $t1
            c.T1 = c.HI;
            if (CpuTracking) { PgxpCpu.Mfhi(9, c.T1, c.HI); }
            // sra        $v0, $t1, 1
            uint SAVE60 = c.T1;
            c.V0 = (uint)((int)c.T1 >> 1);
            if (CpuTracking) { PgxpCpu.Sra(2, 9, 1, c.V0, SAVE60); }
            // subu       $v0, $v0, $a0
            uint SAVE61 = c.V0;
            uint SAVE62 = c.A0;
            c.V0 = SAVE61 - SAVE62;
            if (CpuTracking) { PgxpCpu.Sub(2, 2, 4, c.V0, SAVE61, SAVE62); }
            // bnez       $a1
            if (c.A1 == 0)
            {
                // The loop ends after the counter reaches 5, so five linked objects are processed
                // after the head. The +0x7C store sits after the exit test, so both the exit path
                // and the continuing path must perform it.
                break;
            }
            // sw         $v0, 0x7C($s0)
            M.WriteU32(c.S0 + 0x7C, c.V0);
            if (CpuTracking) { PgxpCpu.Sw(2, c.S0 + 0x7C, c.V0); }
        }
        // sw         $v0, 0x7C($s0)
        M.WriteU32(c.S0 + 0x7C, c.V0);
        if (CpuTracking) { PgxpCpu.Sw(2, c.S0 + 0x7C, c.V0); }
        // lw         $ra, 0x3C($sp)
        c.RA = M.ReadU32(c.SP + 0x3C);
        // Restores s0 to s4 and ra from 0x28 to 0x3C and pops 0x40 bytes. This requires the frame
        // and those saves to already exist when the method is entered.
        if (CpuTracking) { PgxpCpu.Lw(31, c.SP + 0x3C, c.RA); }
        // lw         $s4, 0x38($sp)
        c.S4 = M.ReadU32(c.SP + 0x38);
        if (CpuTracking) { PgxpCpu.Lw(20, c.SP + 0x38, c.S4); }
        // lw         $s3, 0x34($sp)
        c.S3 = M.ReadU32(c.SP + 0x34);
        if (CpuTracking) { PgxpCpu.Lw(19, c.SP + 0x34, c.S3); }
        // lw         $s2, 0x30($sp)
        c.S2 = M.ReadU32(c.SP + 0x30);
        if (CpuTracking) { PgxpCpu.Lw(18, c.SP + 0x30, c.S2); }
        // lw         $s1, 0x2C($sp)
        c.S1 = M.ReadU32(c.SP + 0x2C);
        if (CpuTracking) { PgxpCpu.Lw(17, c.SP + 0x2C, c.S1); }
        // lw         $s0, 0x28($sp)
        c.S0 = M.ReadU32(c.SP + 0x28);
        if (CpuTracking) { PgxpCpu.Lw(16, c.SP + 0x28, c.S0); }
        // jr         $ra
        // addiu      $sp, $sp, 0x40
        uint SAVE32 = c.SP;
        c.SP = c.SP + 0x40;
        if (CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)0x40), c.SP, SAVE32); }
        return;
    }
}
