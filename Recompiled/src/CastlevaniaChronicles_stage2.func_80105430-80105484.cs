using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage2 {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80105430(CpuContext c, IMemory m) {
        // The cast throws InvalidCastException unless m is a PSMemory.
        var mem = (PSMemory)m;
        // addiu $sp, $sp, -0x38
        uint sp0 = c.SP;
        // 56-byte frame. S0–S7 and RA live at +16..+48, and the low 16 bytes are left as the
        // argument area of the MIPS calling convention.
        c.SP = c.SP - 56u;
        // Each Pgxp call mirrors the step before it, using MIPS register numbers (29 = SP, 16–23 =
        // S0–S7, 31 = RA) and the value before the write. Keep each call after the write it
        // shadows.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -56, c.SP, sp0);
        // sw $s6, 0x28($sp)
        mem.WriteU32(c.SP + 40u, c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 40u, c.S6);
        // or $s6, $a0, $zero
        c.S6 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(22, 4, c.S6);
        // sw $ra, 0x30($sp)
        mem.WriteU32(c.SP + 48u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 48u, c.RA);
        // sw $s7, 0x2C($sp)
        mem.WriteU32(c.SP + 44u, c.S7);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 44u, c.S7);
        // sw $s5, 0x24($sp)
        mem.WriteU32(c.SP + 36u, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 36u, c.S5);
        // sw $s4, 0x20($sp)
        mem.WriteU32(c.SP + 32u, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 32u, c.S4);
        // sw $s3, 0x1C($sp)
        mem.WriteU32(c.SP + 28u, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28u, c.S3);
        // sw $s2, 0x18($sp)
        mem.WriteU32(c.SP + 24u, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24u, c.S2);
        // sw $s1, 0x14($sp)
        mem.WriteU32(c.SP + 20u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
        // sw $s0, 0x10($sp)
        mem.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        // lbu $v1, 0xA($s6)
        c.V1 = mem.ReadU8(c.S6 + 10u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        // addiu $v0, $zero, 0x1
        c.V0 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // beq $v1, $v0
        if (c.V1 == c.V0) {
            // addiu $s5, $zero, 0x20
            c.S5 = 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(21, c.S5);
        } else {
            // addiu $s5, $zero, 0x20
            c.S5 = 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(21, c.S5);
            // addiu $s4, $zero, 0x5
            c.S4 = 5u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(20, c.S4);
            // or $s1, $zero, $zero
            c.S1 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
            // lui $v0, 0x800B
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // addiu $s7, $v0, -0x5798
            uint s0 = c.V0;
            c.S7 = c.V0 - 22456u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(23, 2, -22456, c.S7, s0);
            // lw $s3, 0x68($s6)
            c.S3 = mem.ReadU32(c.S6 + 104u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.S6 + 104u, c.S3);
            // lw $s2, 0x6C($s6)
            c.S2 = mem.ReadU32(c.S6 + 108u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.S6 + 108u, c.S2);
            while (true) {
                // Pending interrupts are polled once per pass, so this loop does not hold them off
                // for the whole build.
                Interrupts.Poll(c, m);
                // lui $ra, 0x801F
                // addiu $ra, $ra, 0x384C
                c.RA = 2148553868u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // jal func_80029768
                CastlevaniaChronicles_main.func_80029768(c, m);
                // or $a0, $v0, $zero
                c.A0 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
                // bltz $a0, L_80105534
                if ((int)c.A0 < 0) {
                    // addiu $v0, $zero, 0x1
                    c.V0 = 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    break;
                }
                // addiu $v0, $zero, 0x1
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // beq $s1, $v0
                if (c.S1 == c.V0) {
                    // sb $a0, 0x8($s6)
                    mem.WriteU8(c.S6 + 8u, (byte)c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S6 + 8u, c.A0);
                } else if (c.S1 != 0u) {
                    // addiu $v0, $zero, 0x6
                    c.V0 = 6u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // sb $a0, 0x8($s0)
                    mem.WriteU8(c.S0 + 8u, (byte)c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 8u, c.A0);
                }
                // addiu $v0, $zero, 0x6
                c.V0 = 6u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // beq $s1, $v0
                if (c.S1 != c.V0) {
                    // sll $v1, $a0, 1
                    uint t4 = c.A0;
                    c.V1 = c.A0 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 1, c.V1, t4);
                } else {
                    // sll $v1, $a0, 1
                    uint t0 = c.A0;
                    c.V1 = c.A0 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 1, c.V1, t0);
                    // sb $a0, 0x9($s6)
                    mem.WriteU8(c.S6 + 9u, (byte)c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S6 + 9u, c.A0);
                    // ori $v0, $zero, 0xB000
                    uint t1 = 0u;
                    c.V0 = 45056u;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, 45056, c.V0, t1);
                    // addu $s3, $s3, $v0
                    uint t2 = c.S3;
                    uint v0_ssa1 = c.V0;
                    c.S3 = t2 + v0_ssa1;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(19, 19, 2, c.S3, t2, v0_ssa1);
                    // addiu $s2, $s2, -0xC00
                    uint t3 = c.S2;
                    c.S2 = c.S2 - 3072u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, -3072, c.S2, t3);
                }
                // addu $v1, $v1, $a0
                uint t5 = c.V1;
                uint t6 = c.A0;
                c.V1 = t5 + t6;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, t5, t6);
                // sll $v0, $v1, 4
                uint t8 = c.V1;
                c.V0 = c.V1 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, t8);
                // subu $v0, $v0, $v1
                uint t9 = c.V0;
                uint v1_t27 = c.V1;
                c.V0 = t9 - v1_t27;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, t9, v1_t27);
                // sll $v0, $v0, 2
                uint v0_shift = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, v0_shift);
                // addu $s0, $v0, $s7
                uint v0_add = c.V0;
                uint s7_add = c.S7;
                c.S0 = v0_add + s7_add;
                if (Pgxp.CpuTracking) PgxpCpu.Add(16, 2, 23, c.S0, v0_add, s7_add);
                // sh $s4, 0x54($s0)
                mem.WriteU16(c.S0 + 84u, (ushort)c.S4);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(20, c.S0 + 84u, c.S4);
                // addiu $s4, $s4, 0x5
                uint s4_old = c.S4;
                c.S4 = c.S4 + 5u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, 5, c.S4, s4_old);
                // sw $s5, 0x78($s0)
                mem.WriteU32(c.S0 + 120u, c.S5);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.S0 + 120u, c.S5);
                // addiu $s5, $s5, 0x20
                uint s5_old = c.S5;
                c.S5 = c.S5 + 32u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, 32, c.S5, s5_old);
                // sw $s2, 0x5C($s0)
                mem.WriteU32(c.S0 + 92u, c.S2);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.S0 + 92u, c.S2);
                // addiu $s2, $s2, 0x200
                uint s2_old = c.S2;
                c.S2 = c.S2 + 512u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 512, c.S2, s2_old);
                // addiu $s1, $s1, 0x1
                uint s1_old = c.S1;
                c.S1 = c.S1 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 1, c.S1, s1_old);
                // addiu $v0, $zero, 0xFF
                c.V0 = 255u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // sb $v0, 0x1($s0)
                mem.WriteU8(c.S0 + 1u, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 1u, c.V0);
                // addiu $v0, $zero, 0x7
                c.V0 = 7u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // sb $v0, 0x2($s0)
                mem.WriteU8(c.S0 + 2u, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 2u, c.V0);
                // addiu $v0, $zero, 0x5
                c.V0 = 5u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // sw $v0, 0x74($s0)
                mem.WriteU32(c.S0 + 116u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 116u, c.V0);
                // slti $v0, $s1, 0xC
                uint s1_old2 = c.S1;
                // S1 was already incremented, so this ends the loop after the twelfth entry. The
                // compare is signed.
                c.V0 = (int)c.S1 < 12 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, 12, c.V0, s1_old2);
                // sb $zero, 0x5($s0)
                mem.WriteU8(c.S0 + 5u, (byte)0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 5u, 0);
                // sw $s3, 0x58($s0)
                mem.WriteU32(c.S0 + 88u, c.S3);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.S0 + 88u, c.S3);
                // sw $zero, 0x60($s0)
                mem.WriteU32(c.S0 + 96u, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 96u, 0);
                // sw $zero, 0x64($s0)
                mem.WriteU32(c.S0 + 100u, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 100u, 0);
                // bnel $v0, $zero, L_80105488
                if (c.V0 == 0u) {
                    // sw $zero, 0x7C($s0)
                    mem.WriteU32(c.S0 + 124u, 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 124u, 0);
                    break;
                }
                // sw $zero, 0x7C($s0)
                mem.WriteU32(c.S0 + 124u, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 124u, 0);
            }
            // addiu $v0, $zero, 0xC
            c.V0 = 12u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // beq $s1, $v0, L_80105548
            if (c.S1 == c.V0) {
                // sb $zero, 0x8($s0)
                mem.WriteU8(c.S0 + 8u, (byte)0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 8u, 0);
                // addiu $v0, $zero, 0x1
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // sb $v0, 0xA($s6)
                mem.WriteU8(c.S6 + 10u, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S6 + 10u, c.V0);
            } else {
                // sb $zero, 0x8($s0)
                mem.WriteU8(c.S0 + 8u, (byte)0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 8u, 0);
                // lbu $a0, 0x8($s6)
                c.A0 = mem.ReadU8(c.S6 + 8u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                // slti $v0, $s1, 0x2
                uint s1_old3 = c.S1;
                c.V0 = (int)c.S1 < 2 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, 2, c.V0, s1_old3);
                // bnel $v0, $zero, L_8010560C
                if (c.V0 != 0u) {
                    // sb $zero, 0x1($s6)
                    mem.WriteU8(c.S6 + 1u, (byte)0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S6 + 1u, 0);
                } else {
                    // sb $zero, 0x1($s6)
                    mem.WriteU8(c.S6 + 1u, (byte)0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S6 + 1u, 0);
                    // lui $v0, 0x800B
                    c.V0 = 2147876864u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // addiu $a2, $v0, -0x5798
                    uint v0_ssa1x = c.V0;
                    c.A2 = c.V0 - 22456u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 2, -22456, c.A2, v0_ssa1x);
                    // addiu $a1, $zero, 0xFF
                    c.A1 = 255u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    // Each pass clears +1 (the 0xFF written during the build) and +8 of one entry,
                    // follows its link and counts S1 down. It stops once S1 drops below 2 or an
                    // entry does not hold 0xFF at +1.
                    while (true) {
                        Interrupts.Poll(c, m);
                        // sll $v0, $a0, 1
                        uint a0_shift = c.A0;
                        c.V0 = c.A0 << 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 1, c.V0, a0_shift);
                        // addu $v0, $v0, $a0
                        uint v0_sum = c.V0;
                        uint a0_sum = c.A0;
                        c.V0 = v0_sum + a0_sum;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, v0_sum, a0_sum);
                        // sll $v1, $v0, 4
                        uint v0_shl = c.V0;
                        c.V1 = c.V0 << 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 4, c.V1, v0_shl);
                        // subu $v1, $v1, $v0
                        uint t9x = c.V1;
                        uint v1_x1 = c.V0;
                        c.V1 = t9x - v1_x1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, t9x, v1_x1);
                        // sll $v1, $v1, 2
                        uint v1_shl = c.V1;
                        c.V1 = c.V1 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, v1_shl);
                        // addu $s0, $v1, $a2
                        uint v1_x0_p = c.V1;
                        uint a2_add = c.A2;
                        c.S0 = v1_x0_p + a2_add;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(16, 3, 6, c.S0, v1_x0_p, a2_add);
                        // lbu $v0, 0x1($s0)
                        c.V0 = mem.ReadU8(c.S0 + 1u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        // bne $v0, $a1, L_8010560C
                        if (c.V0 != c.A1) {
                            // addiu $s1, $s1, -0x1
                            uint t1x = c.S1;
                            c.S1 = c.S1 - 1u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, -1, c.S1, t1x);
                            break;
                        }
                        // addiu $s1, $s1, -0x1
                        uint s1_old4 = c.S1;
                        c.S1 = c.S1 - 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, -1, c.S1, s1_old4);
                        // lbu $a0, 0x8($s0)
                        c.A0 = mem.ReadU8(c.S0 + 8u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                        // slti $v0, $s1, 0x2
                        uint s1_old5 = c.S1;
                        c.V0 = (int)c.S1 < 2 ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, 2, c.V0, s1_old5);
                        // sb $zero, 0x1($s0)
                        mem.WriteU8(c.S0 + 1u, (byte)0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 1u, 0);
                        // bnel $v0, $zero, L_8010560C
                        if (c.V0 != 0u) {
                            // sb $zero, 0x8($s0)
                            mem.WriteU8(c.S0 + 8u, (byte)0);
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 8u, 0);
                            break;
                        }
                        // sb $zero, 0x8($s0)
                        mem.WriteU8(c.S0 + 8u, (byte)0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 8u, 0);
                    }
                }
            }
        }
        // lw $ra, 0x30($sp)
        c.RA = mem.ReadU32(c.SP + 48u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 48u, c.RA);
        // lw $s7, 0x2C($sp)
        c.S7 = mem.ReadU32(c.SP + 44u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 44u, c.S7);
        // lw $s6, 0x28($sp)
        c.S6 = mem.ReadU32(c.SP + 40u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 40u, c.S6);
        // lw $s5, 0x24($sp)
        c.S5 = mem.ReadU32(c.SP + 36u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 36u, c.S5);
        // lw $s4, 0x20($sp)
        c.S4 = mem.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 32u, c.S4);
        // lw $s3, 0x1C($sp)
        c.S3 = mem.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28u, c.S3);
        // lw $s2, 0x18($sp)
        c.S2 = mem.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);
        // lw $s1, 0x14($sp)
        c.S1 = mem.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
        // lw $s0, 0x10($sp)
        c.S0 = mem.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        // jr $ra
        // addiu $sp, $sp, 0x38
        uint sp0_old = c.SP;
        // SP is raised only after all restores, since they address through it.
        c.SP = c.SP + 56u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 56, c.SP, sp0_old);
    }

    /// <summary>
    /// Entry point at a mid-loop guest address of func_80105430, with no frame of its own. It
    /// relies on SP, S0–S7 and the saved RA already being set by that routine's prologue, and it
    /// continues by address instead of returning through ordinary code.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80105484(CpuContext c, IMemory m) {
        // lui $ra, 0x801F
        c.RA = 2148553868u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // addiu $ra, $ra, 0x384C
        // jal func_80029768
        CastlevaniaChronicles_main.func_80029768(c, m);
        // or $a0, $v0, $zero
        c.A0 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
        // bltz $a0, L_80105534
        if ((int)c.A0 < 0) {
            // addiu $v0, $zero, 0x1
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            func_80105534(c, m);
            return;
        }
        // addiu $v0, $zero, 0x1
        c.V0 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // beq $s1, $v0
        if (c.S1 != c.V0) {
            // When S1 is not 1, execution resumes at guest address 0x801054A8. When S1 is 1, it
            // resumes at 0x801054A0. A negative result goes to func_80105534 instead.
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148553896u);
            return;
        }
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148553888u);
    }
}
