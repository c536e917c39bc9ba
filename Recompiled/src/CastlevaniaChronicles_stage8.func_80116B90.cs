using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using static RecompOne.Runtime.Pgxp.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage8 {
    /// <summary>
    /// Per-frame update of the object whose pointer arrives in A0. It adds the shifted speeds at
    /// 0x60/0x64 to the positions at 0x58/0x5C. While the timer at 0x56 is nonzero, it counts the
    /// timer down, turns the heading byte at 0x74 by 2 toward the value from func_80012B8C and
    /// eases the speeds toward the direction from func_8001468C. S0 and RA are kept on the stack
    /// and restored.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80116B90(CpuContext c, IMemory m) {
        PSMemory p = (PSMemory) m;
        // Operand copies kept only for the tracking calls.
        uint old, lhs, rhs;
        long product;
        // 0x80116B90: lui         $v0, 0x8006
        c.V0 = 0x8006_0000U;
        if (CpuTracking) { Lui(2, c.V0); }
        // 0x80116B94: lh          $v0, -0x6CE4($v0)
        uint address = c.V0 + 0xFFFF_931C;
        c.V0 = p.ReadU16(address);
        if (CpuTracking) { Lh(2, address, c.V0); }
        // 0x80116B98: addiu       $sp, $sp, -0x20
        old = c.SP;
        // 0x20-byte frame: S0 at 0x18, RA at 0x1C, and two halfword slots at 0x10 and 0x12 for
        // func_8001468C's results.
        c.SP = c.SP + 0xFFFF_FFE0;
        if (CpuTracking) { Addi(29, 29, -32, c.SP, old); }
        // 0x80116B9C: sw          $s0, 0x18($sp)
        p.WriteU32(c.SP + 0x18, c.S0);
        if (CpuTracking) { Sw(16, 0x18 + c.SP, c.S0); }
        // 0x80116BA0: move        $s0, $a0
        c.S0 = c.A0;
        if (CpuTracking) { Move(16, 4, c.S0); }
        // 0x80116BA4: bnez        $v0
        if(c.V0 != 0) {
            // 0x80116BA8: sw          $ra, 0x1C($sp)
            p.WriteU32(c.SP + 0x1C, c.RA);
            if (CpuTracking) { Sw(31, 0x1C + c.SP, c.RA); }
        }
        else {
            p.WriteU32(c.SP + 0x1C, c.RA);
            if (CpuTracking) { Sw(31, 0x1C + c.SP, c.RA); }
            // 0x80116BAC: lw          $v0, 0x60($s0)
            c.V0 = p.ReadU32(c.S0 + 0x60);
            if (CpuTracking) { Lw(2, 0x60 + c.S0, c.V0); }
            // 0x80116BB0: lw          $v1, 0x64($s0)
            c.V1 = p.ReadU32(c.S0 + 0x64);
            if (CpuTracking) { Lw(3, 0x64 + c.S0, c.V1); }
            // 0x80116BB4: sra         $a1, $v0, 8
            old = c.V0;
            // Speed is added to position after an arithmetic shift by 8, which floors: 0x180 moves
            // 1 and -0x180 moves -2.
            c.A1 = unchecked((uint) ((int)c.V0 >> 8));
            if (CpuTracking) { Sra(5, 2, 8, c.A1, old); }
            // 0x80116BB8: lw          $v0, 0x58($s0)
            c.V0 = p.ReadU32(c.S0 + 0x58);
            if (CpuTracking) { Lw(2, 0x58 + c.S0, c.V0); }
            // 0x80116BBC: sra         $a0, $v1, 8
            old = c.V1;
            c.A0 = unchecked((uint) ((int)c.V1 >> 8));
            if (CpuTracking) { Sra(4, 3, 8, c.A0, old); }
            // 0x80116BC0: addu        $v0, $v0, $a1
            lhs = c.V0;
            rhs = c.A1;
            c.V0 = c.V0 + c.A1;
            if (CpuTracking) { Add(2, 2, 5, c.V0, lhs, rhs); }
            // 0x80116BC4: sw          $v0, 0x58($s0)
            p.WriteU32(c.S0 + 0x58, c.V0);
            if (CpuTracking) { Sw(2, 0x58 + c.S0, c.V0); }
            // 0x80116BC8: lw          $v0, 0x5C($s0)
            c.V0 = p.ReadU32(c.S0 + 0x5C);
            if (CpuTracking) { Lw(2, 0x5C + c.S0, c.V0); }
            // 0x80116BCC: lh          $v1, 0x56($s0)
            c.V1 = p.ReadU16(c.S0 + 0x56);
            if (CpuTracking) { Lh(3, 0x56 + c.S0, c.V1); }
            // 0x80116BD0: addu        $v0, $v0, $a0
            lhs = c.V0;
            rhs = c.A0;
            c.V0 = c.V0 + c.A0;
            if (CpuTracking) { Add(2, 2, 4, c.V0, lhs, rhs); }
            // 0x80116BD4: beqz        $v1
            if(c.V1 == 0) {
                // 0x80116BD8: sw          $v0, 0x5C($s0)
                p.WriteU32(c.S0 + 0x5C, c.V0);
                if (CpuTracking) { Sw(2, 0x5C + c.S0, c.V0); }
            }
            else {
                p.WriteU32(c.S0 + 0x5C, c.V0);
                if (CpuTracking) { Sw(2, 0x5C + c.S0, c.V0); }
                // 0x80116BDC: move        $a1, $v0
                c.A1 = c.V0;
                if (CpuTracking) { Move(5, 2, c.A1); }
                // 0x80116BE0: addiu       $v0, $v1, -0x1
                old = c.V1;
                // The decrement runs only on a nonzero timer, so the timer stops at 0 instead of
                // wrapping.
                c.V0 = c.V1 + 0xFFFF_FFFF;
                if (CpuTracking) { Addi(2, 3, -1, c.V0, old); }
                // 0x80116BE4: sh          $v0, 0x56($s0)
                p.WriteU16(c.S0 + 0x56, unchecked((ushort) c.V0));
                if (CpuTracking) { Sh(2, 0x56 + c.S0, c.V0); }
                // 0x80116BE8: lui         $v0, 0x8006
                c.V0 = 0x8006_0000U;
                if (CpuTracking) { Lui(2, c.V0); }
                // 0x80116BEC: addiu       $v1, $v0, -0x57F8
                old = c.V0;
                c.V1 = c.V0 + 0xFFFF_A808;
                if (CpuTracking) { Addi(3, 2, -22520, c.V1, old); }
                // 0x80116BF0: lw          $a0, 0x58($s0)
                c.A0 = p.ReadU32(c.S0 + 0x58);
                if (CpuTracking) { Lw(4, 0x58 + c.S0, c.A0); }
                // 0x80116BF4: lw          $a2, -0x57F8($v0)
                c.A2 = p.ReadU32(c.V0 + 0xFFFF_A808);
                if (CpuTracking) { Lw(6, 0xFFFF_A808 + c.V0, c.A2); }
                // 0x80116BF8: lw          $a3, 0x4($v1)
                c.A3 = p.ReadU32(c.V1 + 0x4);
                if (CpuTracking) { Lw(7, 0x4 + c.V1, c.A3); }
                // 0x80116BFC: addiu       $a2, $a2, -0x1000
                old = c.A2;
                c.A2 = c.A2 + 0xFFFF_F000;
                if (CpuTracking) { Addi(6, 6, -4096, c.A2, old); }
                // addiu       $a3, $a3, -0x1000
                old = c.A3;
                c.A3 = c.A3 + 0xFFFF_F000;
                if (CpuTracking) { Addi(7, 7, -4096, c.A3, old); }
                // 0x80116C00: jal         0x80012B8C
                c.RA = 0x80116C08;
                if (CpuTracking) { Const(31, c.RA); }
                CastlevaniaChronicles_main.func_80012B8C(c, m);
                // lbu         $v1, 0x74($s0)
                c.V1 = p.ReadU8(c.S0 + 0x74);
                // lbu has no tracking call here, so the register's tracked value is dropped
                // instead.
                if (CpuTracking) { Invalidate(3); }
                // subu        $v0, $v0, $v1
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = c.V0 - c.V1;
                if (CpuTracking) { Sub(2, 2, 3, c.V0, lhs, rhs); }
                // sll         $v0, $v0, 24
                old = c.V0;
                // Shifting the byte difference to the top of the word makes its sign the sign of
                // the 8-bit difference, so the heading turns the shorter way round a 256-step
                // circle. Heading 250 and returned value 4 give a difference of 10, so it rises by
                // 2. A returned value of 240 gives -10, so it falls by 2. Equal values count as
                // non-negative and still add 2.
                c.V0 = c.V0 << 24;
                if (CpuTracking) { Sll(2, 2, 24, c.V0, old); }
                // bgez        $v0
                if((int)c.V0 >= 0) {
                    // lw          $v0, 0x74($s0)
                    c.V0 = p.ReadU32(c.S0 + 0x74);
                    if (CpuTracking) { Lw(2, 0x74 + c.S0, c.V0); }
                    // addiu       $v0, $v0, 0x2
                    old = c.V0;
                    c.V0 = c.V0 + 0x2;
                    if (CpuTracking) { Addi(2, 2, 2, c.V0, old); }
                }
                else {
                    // lw          $v0, 0x74($s0)
                    c.V0 = p.ReadU32(c.S0 + 0x74);
                    if (CpuTracking) { Lw(2, 0x74 + c.S0, c.V0); }
                    // addiu       $v0, $v0, -0x2
                    old = c.V0;
                    c.V0 = c.V0 + 0xFFFF_FFFE;
                    if (CpuTracking) { Addi(2, 2, -2, c.V0, old); }
                }
                // sw          $v0, 0x74($s0)
                p.WriteU32(c.S0 + 0x74, c.V0);
                if (CpuTracking) { Sw(2, 0x74 + c.S0, c.V0); }
                // addiu       $a1, $sp, 0x10
                old = c.SP;
                c.A1 = c.SP + 0x10;
                if (CpuTracking) { Addi(5, 29, 16, c.A1, old); }
                // lbu         $a0, 0x74($s0)
                c.A0 = p.ReadU8(c.S0 + 0x74);
                if (CpuTracking) { Invalidate(4); }
                // addiu       $a2, $sp, 0x12
                old = c.SP;
                c.A2 = c.SP + 0x12;
                if (CpuTracking) { Addi(6, 29, 18, c.A2, old); }
                // 0x80116C44: jal         0x8001468C
                c.RA = 0x80116C4C;
                if (CpuTracking) { Const(31, c.RA); }
                CastlevaniaChronicles_main.func_8001468C(c, m);
                // li          $v0, 0x40
                c.V0 = 0x40;
                if (CpuTracking) { Const(2, c.V0); }
                // lh          $v1, 0x56($s0)
                c.V1 = p.ReadU16(c.S0 + 0x56);
                if (CpuTracking) { Lh(3, 0x56 + c.S0, c.V1); }
                // lh          $a1, 0x10($sp)
                c.A1 = unchecked((uint) (short) p.ReadU16(c.SP + 0x10));
                if (CpuTracking) { Lh(5, 0x10 + c.SP, c.A1); }
                // subu        $v0, $v0, $v1
                lhs = c.V0;
                rhs = c.V1;
                // The factor is 0x40 minus the timer after its decrement, so it grows as the timer
                // runs down. A stored timer of 0x30 gives 16, and 0 gives 64. The timer is read
                // unsigned, so a timer above 0x40 makes the factor negative.
                c.V0 = c.V0 - c.V1;
                if (CpuTracking) { Sub(2, 2, 3, c.V0, lhs, rhs); }
                // mult        $a1, $v0
                product = (long)(int)c.A1 * (long)(int)c.V0;
                c.LO = unchecked((uint) product);
                c.HI = unchecked((uint) (product >> 32));
                if (CpuTracking) { Mult(5, 2, c.HI, c.LO, c.A1, c.V0, true); }
                // mflo        $a1
                c.A1 = c.LO;
                if (CpuTracking) { Mflo(5, c.A1, c.LO); }
                // lh          $a0, 0x12($sp)
                c.A0 = unchecked((uint) (short) p.ReadU16(c.SP + 0x12));
                if (CpuTracking) { Lh(4, 0x12 + c.SP, c.A0); }
                // mult        $a0, $v0
                product = (long)(int)c.A0 * (long)(int)c.V0;
                c.LO = unchecked((uint) product);
                c.HI = unchecked((uint) (product >> 32));
                if (CpuTracking) { Mult(4, 2, c.HI, c.LO, c.A0, c.V0, true); }
                // lw          $v1, 0x64($s0)
                c.V1 = p.ReadU32(c.S0 + 0x64);
                if (CpuTracking) { Lw(3, 0x64 + c.S0, c.V1); }
                // lw          $v0, 0x60($s0)
                c.V0 = p.ReadU32(c.S0 + 0x60);
                if (CpuTracking) { Lw(2, 0x60 + c.S0, c.V0); }
                // sra         $a1, $a1, 2
                old = c.A1;
                c.A1 = unchecked((uint) ((int)c.A1 >> 2));
                if (CpuTracking) { Sra(5, 5, 2, c.A1, old); }
                // addu        $a1, $a1, $v0
                lhs = c.A1;
                rhs = c.V0;
                c.A1 = c.A1 + c.V0;
                if (CpuTracking) { Add(5, 5, 2, c.A1, lhs, rhs); }
                // sra         $a1, $a1, 1
                old = c.A1;
                // New speed = ((component * factor) >> 2 + old speed) >> 1, which is halfway
                // between the old speed and the target. Component 0x100, factor 16 and old speed 0
                // give (1024 + 0) >> 1 = 512. Only the low 32 bits of the product are used.
                c.A1 = unchecked((uint) ((int)c.A1 >> 1));
                if (CpuTracking) { Sra(5, 5, 1, c.A1, old); }
                // sw          $a1, 0x60($s0)
                p.WriteU32(c.S0 + 0x60, c.A1);
                if (CpuTracking) { Sw(5, 0x60 + c.S0, c.A1); }
                // mflo        $a0
                c.A0 = c.LO;
                if (CpuTracking) { Mflo(4, c.A0, c.LO); }
                // sra         $a0, $a0, 2
                old = c.A0;
                c.A0 = unchecked((uint) ((int)c.A0 >> 2));
                if (CpuTracking) { Sra(4, 4, 2, c.A0, old); }
                // addu        $a0, $a0, $v1
                lhs = c.A0;
                rhs = c.V1;
                c.A0 = c.A0 + c.V1;
                if (CpuTracking) { Add(4, 4, 3, c.A0, lhs, rhs); }
                // sra         $a0, $a0, 1
                old = c.A0;
                c.A0 = unchecked((uint) ((int)c.A0 >> 1));
                if (CpuTracking) { Sra(4, 4, 1, c.A0, old); }
                // sw          $a0, 0x64($s0)
                p.WriteU32(c.S0 + 0x64, c.A0);
                if (CpuTracking) { Sw(4, 0x64 + c.S0, c.A0); }
            }
            // lw          $a0, 0x58($s0)
            c.A0 = p.ReadU32(c.S0 + 0x58);
            if (CpuTracking) { Lw(4, 0x58 + c.S0, c.A0); }
            // move        $a2, $zero
            c.A2 = 0x0;
            if (CpuTracking) { Move(6, 0, c.A2); }
            // bgez        $a0
            if((int)c.A0 >= 0) {
                // move        $a1, $a0
                c.A1 = c.A0;
                if (CpuTracking) { Move(5, 4, c.A1); }
            }
            else {
                // move        $a1, $a0
                c.A1 = c.A0;
                if (CpuTracking) { Move(5, 4, c.A1); }
                // addiu       $a1, $a0, 0xFF
                old = c.A0;
                // Adding 0xFF before the shift makes negative positions round toward zero like a
                // division by 256. -1 gives 0, and -257 gives -1, not -2.
                c.A1 = c.A0 + 0xFF;
                if (CpuTracking) { Addi(5, 4, 255, c.A1, old); }
            }
            // lui         $v0, 0x8006
            c.V0 = 0x8006_0000U;
            if (CpuTracking) { Lui(2, c.V0); }
            // lh          $v1, -0x6DB8($v0)
            c.V1 = unchecked((uint) (short) p.ReadU16(c.V0 + 0xFFFF_9248));
            if (CpuTracking) { Lh(3, 0xFFFF_9248 + c.V0, c.V1); }
            // sra         $v0, $a1, 8
            old = c.A1;
            c.V0 = unchecked((uint) ((int)c.A1 >> 8));
            if (CpuTracking) { Sra(2, 5, 8, c.V0, old); }
            // subu        $v1, $v0, $v1
            lhs = c.V0;
            rhs = c.V1;
            c.V1 = c.V0 - c.V1;
            if (CpuTracking) { Sub(3, 2, 3, c.V1, lhs, rhs); }
            // slti        $v0, $v1, -0x20
            old = c.V1;
            // The object stays only while -32 <= x <= 288 after subtracting the signed halfword at
            // 0x80059248. Past either side, A2 is set.
            c.V0 = unchecked((uint) (((int)c.V1 < (int)unchecked((int)0xFFFF_FFE0)) ? 1 : 0));
            if (CpuTracking) { Slti(2, 3, -32, c.V0, old); }
            // bnez        $v0
            if(c.V0 == 0) {
                // slti        $v0, $v1, 0x121
                old = c.V1;
                c.V0 = unchecked((uint) (((int)c.V1 < (int)0x121U) ? 1 : 0));
                if (CpuTracking) { Slti(2, 3, 289, c.V0, old); }
            }
            else {
                // slti        $v0, $v1, 0x121
                old = c.V1;
                // This slti sat in the branch delay slot, so it runs on both paths. A2 only ever
                // goes from 0 to 1, so a later test cannot clear it.
                c.V0 = unchecked((uint) (((int)c.V1 < (int)0x121U) ? 1 : 0));
                if (CpuTracking) { Slti(2, 3, 289, c.V0, old); }
                // li          $a2, 0x1
                c.A2 = 0x1;
                if (CpuTracking) { Const(6, c.A2); }
            }
            // beqz        $v0
            if(c.V0 == 0) {
                // li          $a2, 0x1
                c.A2 = 0x1;
                if (CpuTracking) { Const(6, c.A2); }
            }
            // lw          $a0, 0x5C($s0)
            c.A0 = p.ReadU32(c.S0 + 0x5C);
            if (CpuTracking) { Lw(4, 0x5C + c.S0, c.A0); }
            // bgez        $a0
            if((int)c.A0 >= 0) {
                // move        $a1, $a0
                c.A1 = c.A0;
                if (CpuTracking) { Move(5, 4, c.A1); }
            }
            else {
                // move        $a1, $a0
                c.A1 = c.A0;
                if (CpuTracking) { Move(5, 4, c.A1); }
                // addiu       $a1, $a0, 0xFF
                old = c.A0;
                c.A1 = c.A0 + 0xFF;
                if (CpuTracking) { Addi(5, 4, 255, c.A1, old); }
            }
            // lui         $v0, 0x8006
            c.V0 = 0x8006_0000U;
            if (CpuTracking) { Lui(2, c.V0); }
            // lh          $v1, -0x6DB6($v0)
            c.V1 = unchecked((uint) (short) p.ReadU16(c.V0 + 0xFFFF_924A));
            if (CpuTracking) { Lh(3, 0xFFFF_924A + c.V0, c.V1); }
            // sra         $v0, $a1, 8
            old = c.A1;
            c.V0 = unchecked((uint) ((int)c.A1 >> 8));
            if (CpuTracking) { Sra(2, 5, 8, c.V0, old); }
            // subu        $v1, $v0, $v1
            lhs = c.V0;
            rhs = c.V1;
            c.V1 = c.V0 - c.V1;
            if (CpuTracking) { Sub(3, 2, 3, c.V1, lhs, rhs); }
            // slti        $v0, $v1, -0x10
            old = c.V1;
            // Same test vertically: -16 <= y <= 256, relative to the signed halfword at
            // 0x8005924A.
            c.V0 = unchecked((uint) (((int)c.V1 < (int)unchecked((int)0xFFFF_FFF0)) ? 1 : 0));
            if (CpuTracking) { Slti(2, 3, -16, c.V0, old); }
            // bnez        $v0
            if(c.V0 == 0) {
                // slti        $v0, $v1, 0x101
                old = c.V1;
                c.V0 = unchecked((uint) (((int)c.V1 < (int)0x101U) ? 1 : 0));
                if (CpuTracking) { Slti(2, 3, 257, c.V0, old); }
            }
            else {
                // slti        $v0, $v1, 0x101
                old = c.V1;
                c.V0 = unchecked((uint) (((int)c.V1 < (int)0x101U) ? 1 : 0));
                if (CpuTracking) { Slti(2, 3, 257, c.V0, old); }
                // li          $a2, 0x1
                c.A2 = 0x1;
                if (CpuTracking) { Const(6, c.A2); }
            }
            // beqz        $v0
            if(c.V0 == 0) {
                // li          $a2, 0x1
                c.A2 = 0x1;
                if (CpuTracking) { Const(6, c.A2); }
            }
            // beqz        $a2
            if(c.A2 != 0) {
                // move        $a0, $s0
                c.A0 = c.S0;
                if (CpuTracking) { Move(4, 16, c.A0); }
                // 0x80116D24: jal         0x80029720
                c.RA = 0x80116D2C;
                if (CpuTracking) { Const(31, c.RA); }
                CastlevaniaChronicles_main.func_80029720(c, m);
            }
        }
        // 0x80116D30: lw          $ra, 0x1C($sp)
        c.RA = p.ReadU32(c.SP + 0x1C);
        if (CpuTracking) { Lw(31, 0x1C + c.SP, c.RA); }
        // 0x80116D34: lw          $s0, 0x18($sp)
        c.S0 = p.ReadU32(c.SP + 0x18);
        if (CpuTracking) { Lw(16, 0x18 + c.SP, c.S0); }
        // 0x80116D38: jr          $ra
        // 0x80116D3C: addiu       $sp, $sp, 0x20
        old = c.SP;
        // The stack pop sat in the jr delay slot, so it follows the restores and precedes the
        // return.
        c.SP = c.SP + 0x20;
        if (CpuTracking) { Addi(29, 29, 32, c.SP, old); }
        return;
    }
}
