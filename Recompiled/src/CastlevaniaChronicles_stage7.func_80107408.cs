using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
#pragma warning disable CS0649

namespace Recompiled {
public static partial class CastlevaniaChronicles_stage7 {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80107408_stage7(CpuContext c, IMemory m) {
        // m must be a PSMemory; any other IMemory throws InvalidCastException here.
        PSMemory e = (PSMemory) m;
        uint prev;
        uint prev2;
        c.V0 = 5;
        // Every register or memory change is mirrored to PgxpCpu right after it, which keeps the
        // tracking data in step. Byte loads and stores only invalidate tracking and do not record
        // a value.
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // sb          $a0, 0x4($v1)
        e.WriteU8(c.V1 + 4u, (byte)(c.A0));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 4u, c.A0);
        // sb          $a0, 0x2($v1)
        e.WriteU8(c.V1 + 2u, (byte)(c.A0));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 2u, c.A0);
        // sh          $0, 0x54($v1)
        e.WriteU16(c.V1 + 84u, (ushort)(0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V1 + 84u, 0u);
        // sb          $v0, 0x5($v1)
        e.WriteU8(c.V1 + 5u, (byte)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 5u, c.V0);
        // sb          $zero, 0x3($v1)
        e.WriteU8(c.V1 + 3u, (byte)(0));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 3u, 0u);
        // sb          $a0, 0x10($v1)
        e.WriteU8(c.V1 + 16u, (byte)(c.A0));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 16u, c.A0);
        // lw          $v0, 0x58($s2)
        c.V0 = e.ReadU32(c.S2 + 88u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 88u, c.V0);
        // sw          $v0, 0x58($v1)
        e.WriteU32(c.V1 + 88u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 88u, c.V0);
        // lw          $a0, 0x5c($s2)
        c.A0 = e.ReadU32(c.S2 + 92u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 92u, c.A0);
        // addiu       $v0, $zero, 0x6
        c.V0 = 6;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // sw          $v0, 0x84($v1)
        e.WriteU32(c.V1 + 132u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 132u, c.V0);
        // lui         $v0, 0x8002
        c.V0 = 2148597760;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // sw          $zero, 0x64($v1)
        e.WriteU32(c.V1 + 100u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V1 + 100u, 0u);
        // sw          $zero, 0x60($v1)
        e.WriteU32(c.V1 + 96u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V1 + 96u, 0u);
        // sw          $zero, 0x8C($v1)
        e.WriteU32(c.V1 + 140u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V1 + 140u, 0u);
        // addiu       $a0, $a0, -0x800  #FFFFF800h
        prev = c.A0;
        c.A0 = (uint)(((int)(c.A0)) + -2048);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -2048, c.A0, prev);
        // sw          $a0, 0x5c($v1)
        e.WriteU32(c.V1 + 92u, c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V1 + 92u, c.A0);
        // lbu         $v0, 0x7579($v0)
        c.V0 = e.ReadU8(c.V0 + 30073u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        // sh          $a2, 0x56($v1)
        e.WriteU16(c.V1 + 86u, (ushort)(c.A2));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(6, c.V1 + 86u, c.A2);
        // sw          $s2, 0x7C($v1)
        e.WriteU32(c.V1 + 124u, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.V1 + 124u, c.S2);
        // sw          $zero, 0x9C($v1)
        e.WriteU32(c.V1 + 156u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V1 + 156u, 0u);
        // sw          $v0, 0x90($v1)
        e.WriteU32(c.V1 + 144u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 144u, c.V0);
        // lbu         $v1, 0x6($s2)
        c.V1 = e.ReadU8(c.S2 + 6u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        // addiu       $v0, $zero, 0x1
        c.V0 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // S3 ends as 2048 when the byte at S2+6 is 1, and -2048 otherwise; the else branch sets
        // -2048 first and then overwrites it.
        if (c.V1 != c.V0) {
            c.S3 = 4294965248u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
        } else {
            c.S3 = 4294965248u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
            c.S3 = 2048u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
        }
        // addiu       $s1, $zero, 0x0
        c.S1 = (uint)(0 + 0);
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
        // lui         $v0, 0x8002
        c.V0 = 2148597760;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // addiu       $s0, $v0, 0x7590  #00007590h
        prev = c.V0;
        // 0x80020000 + 0x7590 = 0x80027590 is the base of the slot table. S4 keeps the base fixed
        // while S0 steps 24 bytes per pass.
        c.S0 = (uint)(((int)(c.V0)) + 30096);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, 30096, c.S0, prev);
        c.S4 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(20, 16, c.S4);
        while (true) {
            // Polled on every pass so that pending interrupts are serviced while the loop runs.
            RecompOne.Runtime.Interrupts.Poll(c, m);
            // addiu       $a1, $zero, -0x1
            c.A1 = uint.MaxValue;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            // addiu       $a0, $zero, 0x0
            c.A0 = (uint)(0 + 0);
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            // ori         $v1, $s4, 0x0
            c.V1 = c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 20, c.V1);
            // Scans all 36 slots of 24 bytes from the table base for the first whose word at +0x14
            // is zero. Each outer pass restarts at the base, and slots claimed earlier now hold
            // S2, so they are passed over.
            while (true) {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                // lw          $v0, 0x14($v1)
                c.V0 = e.ReadU32(c.V1 + 20u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 20u, c.V0);
                // A zero word marks a free slot. Writing S2 there claims it, and A1 records its
                // index, 0 to 35.
                if (c.V0 == 0u) {
                    // sw          $s2, 0x14($v1)
                    e.WriteU32(c.V1 + 20u, c.S2);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.V1 + 20u, c.S2);
                    // ori         $a1, $a0, 0x0
                    c.A1 = c.A0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
                    break;
                }
                // addiu       $a0, $a0, 0x1
                prev = c.A0;
                c.A0 = (uint)(((int)(c.A0)) + 1);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 1, c.A0, prev);
                // slti        $v0, $a0, 0x24
                c.V0 = (uint)((((int)(c.A0)) < 36) ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, 36, c.V0, c.A0);
                // addiu       $v1, $v1, 0x18
                prev = c.V1;
                c.V1 = (uint)(((int)(c.V1)) + 24);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 24, c.V1, prev);
                if (c.V0 == 0u) {
                    break;
                }
            }
            // addiu       $v0, $zero, -0x1
            c.V0 = uint.MaxValue;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // When no slot was free, A1 is still -1 and this pass writes nothing. S1 and S0 still
            // advance, so the outer loop always makes exactly six passes.
            if (c.A1 == c.V0) {
                // addiu       $v0, $zero, 0x10
                c.V0 = 16;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            } else {
                // addiu       $v0, $zero, 0x10
                c.V0 = 16;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // sb          $v0, 0x2($s0)
                e.WriteU8(c.S0 + 2u, (byte)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 2u, c.V0);
                // lw          $v0, 0x58($s2)
                c.V0 = e.ReadU32(c.S2 + 88u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 88u, c.V0);
                // sw          $v0, 0x4($s0)
                e.WriteU32(c.S0 + 4u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 4u, c.V0);
                // lw          $v0, 0x5c($s2)
                c.V0 = e.ReadU32(c.S2 + 92u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 92u, c.V0);
                // sw          $v0, 0x8($s0)
                e.WriteU32(c.S0 + 8u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 8u, c.V0);
                // jal         0x80014754
                c.RA = 2148562156u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // The value this leaves in V0 supplies the bits that are masked below.
                CastlevaniaChronicles_main.func_80014754(c, m);
                // andi        $v0, $v0, 0x7
                prev = c.V0;
                c.V0 = (uint)(c.V0 & 7);
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 7, c.V0, prev);
                // sll         $v0, $v0, 8
                prev = c.V0;
                c.V0 = (uint)(c.V0 << 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, prev);
                // lw          $v1, 0x4($s0)
                c.V1 = e.ReadU32(c.S0 + 4u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 4u, c.V1);
                // addu        $v0, $s3, $v0
                prev = c.S3;
                prev2 = c.V0;
                c.V0 = (uint)(((int)(c.S3)) + ((int)(c.V0)));
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 19, 2, c.V0, prev, prev2);
                // addu        $v1, $v1, $v0
                prev = c.V1;
                prev2 = c.V0;
                c.V1 = (uint)(((int)(c.V1)) + ((int)(c.V0)));
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, prev, prev2);
                // sw          $v1, 0x4($s0)
                e.WriteU32(c.S0 + 4u, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 4u, c.V1);
                // jal         0x80014754
                c.RA = 2148562184u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80014754(c, m);
                // 0xFFFF8000, which is -32768 as a signed word.
                c.V1 = 4294934528u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                // sw          $v1, 0x10($s0)
                e.WriteU32(c.S0 + 16u, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 16u, c.V1);
                // addiu       $v1, $zero, 0x8
                c.V1 = 8;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                // sb          $v1, 0x0($s0)
                e.WriteU8(c.S0 + 0u, (byte)(c.V1));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 0u, c.V1);
                // andi        $v1, $s1, 0x1
                prev = c.S1;
                c.V1 = (uint)(c.S1 & 1);
                if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 17, 1, c.V1, prev);
                // andi        $v0, $v0, 0x3
                prev = c.V0;
                c.V0 = (uint)(c.V0 & 3);
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 3, c.V0, prev);
                // lw          $a0, 0x8($s0)
                c.A0 = e.ReadU32(c.S0 + 8u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 8u, c.A0);
                // sll         $v0, $v0, 8
                prev = c.V0;
                c.V0 = (uint)(c.V0 << 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, prev);
                // sw          $zero, 0xC($s0)
                e.WriteU32(c.S0 + 12u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 12u, 0u);
                // sb          $v1, 0x1($s0)
                e.WriteU8(c.S0 + 1u, (byte)(c.V1));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 1u, c.V1);
                // addiu       $a0, $a0, 0x300  #300h
                prev = c.A0;
                c.A0 = (uint)(((int)(c.A0)) + 768);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 768, c.A0, prev);
                // addu        $a0, $a0, $v0
                prev = c.A0;
                prev2 = c.V0;
                c.A0 = (uint)(((int)(c.A0)) + ((int)(c.V0)));
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, prev, prev2);
                // sw          $a0, 0x8($s0)
                e.WriteU32(c.S0 + 8u, c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S0 + 8u, c.A0);
            }
            // addiu       $s1, $s1, 0x1
            prev = c.S1;
            c.S1 = (uint)(((int)(c.S1)) + 1);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 1, c.S1, prev);
            // slti        $v0, $s1, 0x6
            c.V0 = (uint)((((int)(c.S1)) < 6) ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, 6, c.V0, c.S1);
            // addiu       $s0, $s0, 0x18
            prev = c.S0;
            c.S0 = (uint)(((int)(c.S0)) + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 24, c.S0, prev);
            if (c.V0 == 0u) {
                break;
            }
        }
        // lw          $ra, 0x24($sp)
        c.RA = e.ReadU32(c.SP + 36u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 36u, c.RA);
        // lw          $s4, 0x20($sp)
        c.S4 = e.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 32u, c.S4);
        // lw          $s3, 0x1C($sp)
        c.S3 = e.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28u, c.S3);
        // lw          $s2, 0x18($sp)
        c.S2 = e.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);
        // lw          $s1, 0x14($sp)
        c.S1 = e.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
        // lw          $s0, 0x10($sp)
        c.S0 = e.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        // jr          $ra
        // addiu       $sp, $sp, 0x28
        prev = c.SP;
        c.SP = (uint)(((int)(c.SP)) + 40);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 40, c.SP, prev);
        return;
    }
}
}
