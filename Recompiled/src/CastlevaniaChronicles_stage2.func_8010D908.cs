using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using Recompiled;
using static RecompOne.Runtime.Pgxp.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage2
{
    /// <summary>
    /// Fills 16 consecutive records of 0x234 bytes starting at the address in A0: 8 outer passes
    /// (FP) of 2 records each (S7). Each record has a 0x34-byte header followed by 64 slots of 8
    /// bytes (0x34 + 64*8 = 0x234). A1 is the table base, A2 is added to each slot's last halfword,
    /// and A3 is passed to GetClut. S0-S7, FP and RA are saved on entry and restored before
    /// returning.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8010D908(CpuContext c, IMemory m)
    {
        // m must be a PSMemory; any other IMemory makes this cast throw InvalidCastException.
        var ps = (PSMemory)m;
        // addiu $sp, $sp, -0x48
        var oldSp = c.SP; c.SP = c.SP + 0xFFFFFFB8; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0xFFB8), c.SP, oldSp);
        // sw $s5, 0x34($sp)
        ps.WriteU32(c.SP + 0x34, c.S5); if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 0x34, c.S5);
        // move $s5, $a0
        c.S5 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(21, 4, c.S5);
        // move $t0, $a1
        c.T0 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(8, 5, c.T0);
        // sw $fp, 0x40($sp)
        ps.WriteU32(c.SP + 0x40, c.FP); if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 0x40, c.FP);
        // move $fp, $zero
        c.FP = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(30, 0, c.FP);
        // li $v1, 0x80
        c.V1 = 0x80; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        // sw $ra, 0x44($sp)
        ps.WriteU32(c.SP + 0x44, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x44, c.RA);
        // sw $s7, 0x3C($sp)
        ps.WriteU32(c.SP + 0x3C, c.S7); if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 0x3C, c.S7);
        // sw $s6, 0x38($sp)
        ps.WriteU32(c.SP + 0x38, c.S6); if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 0x38, c.S6);
        // sw $s4, 0x30($sp)
        ps.WriteU32(c.SP + 0x30, c.S4); if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 0x30, c.S4);
        // sw $s3, 0x2C($sp)
        ps.WriteU32(c.SP + 0x2C, c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 0x2C, c.S3);
        // sw $s2, 0x28($sp)
        ps.WriteU32(c.SP + 0x28, c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 0x28, c.S2);
        // sw $s1, 0x24($sp)
        ps.WriteU32(c.SP + 0x24, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x24, c.S1);
        // sw $s0, 0x20($sp)
        ps.WriteU32(c.SP + 0x20, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x20, c.S0);
        // move $s7, $zero
        c.S7 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(23, 0, c.S7);
    // S5 is not reset between outer passes, so record addresses keep advancing. S2 always tracks
    // S5 + 0x30, so the S2-relative stores below land in the current record's header.
    l_8010D978:
        Interrupts.Poll(c, m);
        // addiu $s2, $s5, 0x30
        uint PRE__S5_00000; c.S2 = (PRE__S5_00000 = c.S5) + 0x30; if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 21, unchecked((short)0x30), c.S2, PRE__S5_00000);
    // Starts a record: S6, the slot counter, restarts at 0 and runs to 63 across all rows. Header
    // stores are relative to S2, which is S5 + 0x30; for example, S2 - 0x28 is S5 + 0x08. Fields
    // at +0x14 and +0x2C hold the record's own addresses +0x24 and +0x34. The bytes +0x10..+0x12
    // take V1 (0x80), which is why V1 must survive the call below.
    l_8010D984:
        Interrupts.Poll(c, m);
        // move $s6, $zero
        c.S6 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(22, 0, c.S6);
        // move $s4, $s6
        c.S4 = c.S6; if (Pgxp.CpuTracking) PgxpCpu.Move(20, 22, c.S4);
        // lui $v0, 0x4000
        c.V0 = 0x40000000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // sw $v0, 0x0($s5)
        ps.WriteU32(c.S5 + 0x0, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S5 + 0x0, c.V0);
        // li $v0, 0x100
        c.V0 = 0x100; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // sh $v0, -0x28($s2)
        ps.WriteU16(c.S2 - 0x28, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S2 - 0x28, c.V0);
        // sh $v0, -0x26($s2)
        ps.WriteU16(c.S2 - 0x26, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S2 - 0x26, c.V0);
        // addiu $v0, $s5, 0x24
        uint PRE__S5_00001; c.V0 = (PRE__S5_00001 = c.S5) + 0x24; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 21, unchecked((short)0x24), c.V0, PRE__S5_00001);
        // sw $v0, -0x1C($s2)
        ps.WriteU32(c.S2 - 0x1C, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 - 0x1C, c.V0);
        // li $v0, 0x1000
        c.V0 = 0x1000; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // sh $v0, -0x14($s2)
        ps.WriteU16(c.S2 - 0x14, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S2 - 0x14, c.V0);
        // sh $v0, -0x12($s2)
        ps.WriteU16(c.S2 - 0x12, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S2 - 0x12, c.V0);
        // li $v0, 0x20
        c.V0 = 0x20; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // sb $v0, -0xC($s2)
        ps.WriteU8(c.S2 - 0xC, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 - 0xC, c.V0);
        // sb $v0, -0xB($s2)
        ps.WriteU8(c.S2 - 0xB, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 - 0xB, c.V0);
        // li $v0, 0x8
        c.V0 = 0x8; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // sh $v0, -0xA($s2)
        ps.WriteU16(c.S2 - 0xA, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S2 - 0xA, c.V0);
        // sh $v0, -0x8($s2)
        ps.WriteU16(c.S2 - 0x8, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S2 - 0x8, c.V0);
        // addiu $v0, $s5, 0x34
        uint PRE__S5_00002; c.V0 = (PRE__S5_00002 = c.S5) + 0x34; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 21, unchecked((short)0x34), c.V0, PRE__S5_00002);
        // sh $zero, -0x2C($s2)
        ps.WriteU16(c.S2 - 0x2C, (ushort)0); if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S2 - 0x2C, 0);
        // sh $zero, -0x2A($s2)
        ps.WriteU16(c.S2 - 0x2A, (ushort)0); if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S2 - 0x2A, 0);
        // sb $v1, -0x20($s2)
        ps.WriteU8(c.S2 - 0x20, (byte)c.V1); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 - 0x20, c.V1);
        // sb $v1, -0x1F($s2)
        ps.WriteU8(c.S2 - 0x1F, (byte)c.V1); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 - 0x1F, c.V1);
        // sb $v1, -0x1E($s2)
        ps.WriteU8(c.S2 - 0x1E, (byte)c.V1); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 - 0x1E, c.V1);
        // sh $zero, -0x24($s2)
        ps.WriteU16(c.S2 - 0x24, (ushort)0); if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S2 - 0x24, 0);
        // sh $zero, -0x22($s2)
        ps.WriteU16(c.S2 - 0x22, (ushort)0); if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S2 - 0x22, 0);
        // sh $zero, -0x18($s2)
        ps.WriteU16(c.S2 - 0x18, (ushort)0); if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S2 - 0x18, 0);
        // sh $zero, -0x16($s2)
        ps.WriteU16(c.S2 - 0x16, (ushort)0); if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S2 - 0x16, 0);
        // sw $v0, -0x4($s2)
        ps.WriteU32(c.S2 - 0x4, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 - 0x4, c.V0);
    // Starts a row of 8 slots. S1 = S5 + S6*8, so slot n of the record starts at S5 + 0x34 + 8*n,
    // and the writes below use S1 + 0x34.
    l_8010D9E0:
        Interrupts.Poll(c, m);
        // move $s3, $zero
        c.S3 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(19, 0, c.S3);
        // sll $v0, $s6, 3
        uint PRE__S6_00000; c.V0 = (PRE__S6_00000 = c.S6) << 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 22, 3, c.V0, PRE__S6_00000);
        // addu $s1, $v0, $s5
        uint PRE_v0_00000; uint PRE__S5_00003; c.S1 = (PRE_v0_00000 = c.V0) + (PRE__S5_00003 = c.S5); if (Pgxp.CpuTracking) PgxpCpu.Add(17, 2, 21, c.S1, PRE_v0_00000, PRE__S5_00003);
    // Table offset = (S3 + 8*S7 + 16*S4 + 128*FP) * 4 from T0. For example, FP=1, S7=1, S4=2, S3=3
    // gives 3+8+32+128 = 171, which is 0x2AC bytes. Indices run 0..1023 with a 4-byte stride. The
    // halfword at +2 supplies three fields. For 0x015B: (0x015B & 7) << 5 = 0x60 goes to +0x34.
    // (0x015B << 2) & 0xE0 = 0x60 goes to +0x35. 0x015B >> 6 = 5, plus A2, goes to +0x3A. Byte
    // stores only invalidate precision tracking instead of recording a value.
    l_8010D9F4:
        Interrupts.Poll(c, m);
        // sll $s0, $s4, 4
        uint PRE__S4_00000; c.S0 = (PRE__S4_00000 = c.S4) << 4; if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 20, 4, c.S0, PRE__S4_00000);
        // addu $s0, $s3, $s0
        uint PRE__S3_00000; uint PRE_s0_00000; c.S0 = (PRE__S3_00000 = c.S3) + (PRE_s0_00000 = c.S0); if (Pgxp.CpuTracking) PgxpCpu.Add(16, 19, 16, c.S0, PRE__S3_00000, PRE_s0_00000);
        // sll $v0, $s7, 3
        uint PRE__S7_00000; c.V0 = (PRE__S7_00000 = c.S7) << 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 23, 3, c.V0, PRE__S7_00000);
        // addu $s0, $s0, $v0
        uint PRE_s0_00001; uint PRE_v0_00001; c.S0 = (PRE_s0_00001 = c.S0) + (PRE_v0_00001 = c.V0); if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, PRE_s0_00001, PRE_v0_00001);
        // sll $v0, $fp, 7
        uint PRE__FP_00000; c.V0 = (PRE__FP_00000 = c.FP) << 7; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 30, 7, c.V0, PRE__FP_00000);
        // addu $s0, $s0, $v0
        uint PRE_s0_00002; uint PRE_v0_00002; c.S0 = (PRE_s0_00002 = c.S0) + (PRE_v0_00002 = c.V0); if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, PRE_s0_00002, PRE_v0_00002);
        // sll $s0, $s0, 2
        uint PRE_s0_00003; c.S0 = (PRE_s0_00003 = c.S0) << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 16, 2, c.S0, PRE_s0_00003);
        // addu $s0, $t0, $s0
        uint PRE_t0_00000; uint PRE_s0_00004; c.S0 = (PRE_t0_00000 = c.T0) + (PRE_s0_00004 = c.S0); if (Pgxp.CpuTracking) PgxpCpu.Add(16, 8, 16, c.S0, PRE_t0_00000, PRE_s0_00004);
        // lhu $v0, 0x2($s0)
        c.V0 = ps.ReadU16(c.S0 + 0x2); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 0x2, c.V0);
        // move $a0, $a3
        c.A0 = c.A3; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 7, c.A0);
        // andi $v0, $v0, 0x7
        uint PRE_v0_00008; c.V0 = (PRE_v0_00008 = c.V0) & 0x7; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)0x7), c.V0, PRE_v0_00008);
        // sll $v0, $v0, 5
        uint PRE_v0_00003; c.V0 = (PRE_v0_00003 = c.V0) << 5; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, PRE_v0_00003);
        // sb $v0, 0x34($s1)
        ps.WriteU8(c.S1 + 0x34, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 0x34, c.V0);
        // lhu $v0, 0x2($s0)
        c.V0 = ps.ReadU16(c.S0 + 0x2); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 0x2, c.V0);
        // move $a1, $zero
        c.A1 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        // sll $v0, $v0, 2
        uint PRE_v0_00004; c.V0 = (PRE_v0_00004 = c.V0) << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, PRE_v0_00004);
        // andi $v0, $v0, 0xE0
        uint PRE_v0_00005; c.V0 = (PRE_v0_00005 = c.V0) & 0xE0; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)0xE0), c.V0, PRE_v0_00005);
        // sb $v0, 0x35($s1)
        ps.WriteU8(c.S1 + 0x35, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 0x35, c.V0);
        // sw $v1, 0x10($sp)
        ps.WriteU32(c.SP + 0x10, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 0x10, c.V1);
        // sw $a2, 0x14($sp)
        ps.WriteU32(c.SP + 0x14, c.A2); if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.SP + 0x14, c.A2);
        // sw $a3, 0x18($sp)
        ps.WriteU32(c.SP + 0x18, c.A3); if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.SP + 0x18, c.A3);
        // sw $t0, 0x1C($sp)
        ps.WriteU32(c.SP + 0x1C, c.T0); if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 0x1C, c.T0);
        // jal 0x800494A0
        c.RA = 0x8010DA28; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // Called with A0 = the caller's A3 and A1 = 0; its V0 result becomes halfword +0x36. V1,
        // A2, A3 and T0 are spilled to 0x10..0x1C($sp) just before and reloaded after, because the
        // call may change them. S6 and S3 are callee-saved, so their increments can follow the
        // call. The byte read at S0+4 is zero-extended into halfword +0x38.
        CastlevaniaChronicles_main.GetClut(c, m);
        // addiu $s6, $s6, 0x1
        uint PRE__S6_00001; c.S6 = (PRE__S6_00001 = c.S6) + 0x1; if (Pgxp.CpuTracking) PgxpCpu.Addi(22, 22, unchecked((short)0x1), c.S6, PRE__S6_00001);
        // sh $v0, 0x36($s1)
        ps.WriteU16(c.S1 + 0x36, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 0x36, c.V0);
        // lbu $v0, 0x4($s0)
        c.V0 = ps.ReadU8(c.S0 + 0x4); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        // addiu $s3, $s3, 0x1
        uint PRE__S3_00001; c.S3 = (PRE__S3_00001 = c.S3) + 0x1; if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, unchecked((short)0x1), c.S3, PRE__S3_00001);
        // sh $v0, 0x38($s1)
        ps.WriteU16(c.S1 + 0x38, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 0x38, c.V0);
        // lhu $v0, 0x2($s0)
        c.V0 = ps.ReadU16(c.S0 + 0x2); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 0x2, c.V0);
        // lw $a2, 0x14($sp)
        c.A2 = ps.ReadU32(c.SP + 0x14); if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.SP + 0x14, c.A2);
        // srl $v0, $v0, 6
        uint PRE_v0_00006; c.V0 = (PRE_v0_00006 = c.V0) >> 6; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 6, c.V0, PRE_v0_00006);
        // addu $v0, $a2, $v0
        uint PRE_a2_00000; uint PRE_v0_00007; c.V0 = (PRE_a2_00000 = c.A2) + (PRE_v0_00007 = c.V0); if (Pgxp.CpuTracking) PgxpCpu.Add(2, 6, 2, c.V0, PRE_a2_00000, PRE_v0_00007);
        // sh $v0, 0x3A($s1)
        ps.WriteU16(c.S1 + 0x3A, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 0x3A, c.V0);
        // slti $v0, $s3, 0x8
        uint PRE__S3_00002; c.V0 = (uint)((int)(PRE__S3_00002 = c.S3) < 0x8 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 19, unchecked((short)0x8), c.V0, PRE__S3_00002);
        // lw $v1, 0x10($sp)
        c.V1 = ps.ReadU32(c.SP + 0x10); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 0x10, c.V1);
        // lw $a3, 0x18($sp)
        c.A3 = ps.ReadU32(c.SP + 0x18); if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.SP + 0x18, c.A3);
        // lw $t0, 0x1C($sp)
        c.T0 = ps.ReadU32(c.SP + 0x1C); if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 0x1C, c.T0);
        // bnez $v0, 0x8010D9F4
        if (c.V0 != 0)
        {
            // addiu $s1, $s1, 0x8
            uint PRE__S1_00000; c.S1 = (PRE__S1_00000 = c.S1) + 0x8; if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)0x8), c.S1, PRE__S1_00000);
            // The branch delay slot runs on both paths, so the S1 step is emitted here and again
            // on fall-through; S1 must advance exactly 8 per slot either way.
            goto l_8010D9F4;
        }
        // addiu $s1, $s1, 0x8
        uint PRE__S1_00001; c.S1 = (PRE__S1_00001 = c.S1) + 0x8; if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)0x8), c.S1, PRE__S1_00001);
        // addiu $s4, $s4, 0x1
        uint PRE__S4_00001; c.S4 = (PRE__S4_00001 = c.S4) + 0x1; if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, unchecked((short)0x1), c.S4, PRE__S4_00001);
        // slti $v0, $s4, 0x8
        uint PRE__S4_00002; c.V0 = (uint)((int)(PRE__S4_00002 = c.S4) < 0x8 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 20, unchecked((short)0x8), c.V0, PRE__S4_00002);
        // bnez $v0, 0x8010D9E0
        if (c.V0 != 0)
        {
            // lui $v0, 0x8002
            c.V0 = 0x80020000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // The lui sits in the delay slot, so V0 holds 0x80020000 on both paths. On
            // fall-through it serves as the base for the word read from 0x80020000 - 0x6D74 =
            // 0x8001928C, which is stored at record +0x30.
            goto l_8010D9E0;
        }
        // lui $v0, 0x8002
        c.V0 = 0x80020000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // lw $v0, -0x6D74($v0)
        { var address = c.V0 - 0x6D74; c.V0 = ps.ReadU32(address); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address, c.V0); }
        // addiu $s5, $s5, 0x234
        uint PRE__S5_00004; c.S5 = (PRE__S5_00004 = c.S5) + 0x234; if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, unchecked((short)0x234), c.S5, PRE__S5_00004);
        // addiu $s7, $s7, 0x1
        uint PRE__S7_00001; c.S7 = (PRE__S7_00001 = c.S7) + 0x1; if (Pgxp.CpuTracking) PgxpCpu.Addi(23, 23, unchecked((short)0x1), c.S7, PRE__S7_00001);
        // sw $v0, 0x0($s2)
        ps.WriteU32(c.S2 + 0x0, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 0x0, c.V0);
        // slti $v0, $s7, 0x2
        uint PRE__S7_00002; c.V0 = (uint)((int)(PRE__S7_00002 = c.S7) < 0x2 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 23, unchecked((short)0x2), c.V0, PRE__S7_00002);
        // bnez $v0, 0x8010D984
        if (c.V0 != 0)
        {
            // addiu $s2, $s2, 0x234
            uint PRE__S2_00000; c.S2 = (PRE__S2_00000 = c.S2) + 0x234; if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, unchecked((short)0x234), c.S2, PRE__S2_00000);
            // S2 moves by the same 0x234 as S5, so S2 stays at S5 + 0x30 for the next record
            // without being recomputed.
            goto l_8010D984;
        }
        // addiu $s2, $s2, 0x234
        uint PRE__S2_00001; c.S2 = (PRE__S2_00001 = c.S2) + 0x234; if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, unchecked((short)0x234), c.S2, PRE__S2_00001);
        // addiu $fp, $fp, 0x1
        uint PRE__FP_00001; c.FP = (PRE__FP_00001 = c.FP) + 0x1; if (Pgxp.CpuTracking) PgxpCpu.Addi(30, 30, unchecked((short)0x1), c.FP, PRE__FP_00001);
        // slti $v0, $fp, 0x8
        uint PRE__FP_00002; c.V0 = (uint)((int)(PRE__FP_00002 = c.FP) < 0x8 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 30, unchecked((short)0x8), c.V0, PRE__FP_00002);
        // bnez $v0, 0x8010D978
        if (c.V0 != 0)
        {
            // move $s7, $zero
            c.S7 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(23, 0, c.S7);
            // S7 is cleared in the delay slot on both paths. Only the outer pass restarts it; S5
            // keeps counting, so pass FP writes records 2*FP and 2*FP+1.
            goto l_8010D978;
        }
        // move $s7, $zero
        c.S7 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(23, 0, c.S7);
        // lw $ra, 0x44($sp)
        c.RA = ps.ReadU32(c.SP + 0x44); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x44, c.RA);
        // lw $fp, 0x40($sp)
        c.FP = ps.ReadU32(c.SP + 0x40); if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 0x40, c.FP);
        // lw $s7, 0x3C($sp)
        c.S7 = ps.ReadU32(c.SP + 0x3C); if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 0x3C, c.S7);
        // lw $s6, 0x38($sp)
        c.S6 = ps.ReadU32(c.SP + 0x38); if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 0x38, c.S6);
        // lw $s5, 0x34($sp)
        c.S5 = ps.ReadU32(c.SP + 0x34); if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 0x34, c.S5);
        // lw $s4, 0x30($sp)
        c.S4 = ps.ReadU32(c.SP + 0x30); if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 0x30, c.S4);
        // lw $s3, 0x2C($sp)
        c.S3 = ps.ReadU32(c.SP + 0x2C); if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 0x2C, c.S3);
        // lw $s2, 0x28($sp)
        c.S2 = ps.ReadU32(c.SP + 0x28); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x28, c.S2);
        // lw $s1, 0x24($sp)
        c.S1 = ps.ReadU32(c.SP + 0x24); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x24, c.S1);
        // lw $s0, 0x20($sp)
        c.S0 = ps.ReadU32(c.SP + 0x20); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x20, c.S0);
        // jr $ra
        // addiu $sp, $sp, 0x48
        uint PRE__SP_00000; c.SP = (PRE__SP_00000 = c.SP) + 0x48; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0x48), c.SP, PRE__SP_00000);
        // The jr $ra becomes a plain return to the C# caller. The stack adjustment in its delay
        // slot runs first, so SP matches its value on entry, and the restored registers hold their
        // saved values.
        return;
    }

}
