using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {

public static partial class CastlevaniaChronicles_stage7 {

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void func_80107E94(CpuContext c, IMemory m) {
uint r_old;
    // 0x80107E94: addiu        $sp, $sp, 0x28
    r_old = c.SP;
    // Releases a 0x28-byte stack frame.
    c.SP = c.SP + 0x28;
    // Register 29 is SP in the tracker numbering. 2, 3, 4 and 5 below are V0, V1, A0 and A1.
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)0x0028), c.SP, r_old); }
    return;
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void func_80107E9C(CpuContext c, IMemory m) {
uint r_old;
    // Throws InvalidCastException if m is not a PSMemory.
    var p = (PSMemory)m;
    // 0x80107E9C: or         $a1, $a0, $zero
    c.A1 = c.A0;
    if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 4, c.A1); }
    // 0x80107EA0: lbu        $v1, 0x8($a1)
    c.V1 = p.ReadU8((uint)((int)c.A1 + 0x8));
    // After a byte load the tracker only gets Invalidate, so register 3 keeps no precision value
    // from it. Later byte loads do the same.
    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
    // 0x80107EA4: addiu      $v0, $zero, 0xFE
    c.V0 = 0xFE;
    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
    // 0x80107EA8: bne        $v1, $v0, L_80107ED4
    if (c.V1 == c.V0) {
        // branch delay slot
        // 0x80107EAC: addiu      $v0, $zero, 0xFF
        c.V0 = 0xFF;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        // 0x80107EB0: addiu      $v0, $zero, 0x1
        c.V0 = 0x1;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        // 0x80107EB4: sb         $v0, 0x4($a1)
        p.WriteU8((uint)((int)c.A1 + 0x4), (byte)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)((int)c.A1 + 0x4), c.V0); }
        // 0x80107EB8: sb         $v0, 0x2($a1)
        p.WriteU8((uint)((int)c.A1 + 0x2), (byte)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)((int)c.A1 + 0x2), c.V0); }
        // 0x80107EBC: addiu      $v0, $zero, 0xF0
        c.V0 = 0xF0;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        // 0x80107EC0: sb         $v0, 0x5($a1)
        p.WriteU8((uint)((int)c.A1 + 0x5), (byte)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)((int)c.A1 + 0x5), c.V0); }
        // 0x80107EC4: addiu      $v0, $zero, 0x9
        c.V0 = 0x9;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        // 0x80107EC8: sw         $v0, 0x84($a1)
        p.WriteU32((uint)((int)c.A1 + 0x84), c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, (uint)((int)c.A1 + 0x84), c.V0); }
        // 0x80107ECC: lui        $v0, 0x8020
        c.V0 = 0x80200000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        // sb         $zero, 0x3($a1)
        p.WriteU8((uint)((int)c.A1 + 0x3), 0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)((int)c.A1 + 0x3), 0); }
        // sw         $zero, 0x8C($a1)
        p.WriteU32((uint)((int)c.A1 + 0x8C), 0U);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, (uint)((int)c.A1 + 0x8C), 0); }
        // lbu        $v0, 0x757F($v0)
        c.V0 = p.ReadU8((uint)((int)c.V0 + 0x757F));
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
        // sw         $v0, 0x90($a1)
        p.WriteU32((uint)((int)c.A1 + 0x90), c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, (uint)((int)c.A1 + 0x90), c.V0); }
        return;
    }
    // 0x80107EAC: addiu      $v0, $zero, 0xFF
    c.V0 = 0xFF;
    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
    // 0x80107ED4: bne        $v1, $v0, L_80107F2C
    if (c.V1 != c.V0) {
        // 0x80107ED8: addiu      $v1, $zero, 0xF
        c.V1 = 0xF;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
        goto L_80107F2C;
    }
    // branch delay slot
    // 0x80107ED8: addiu      $v1, $zero, 0xF
    c.V1 = 0xF;
    if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
    // 0x80107EDC: addiu      $v0, $a1, 0x3C
    r_old = c.A1;
    c.V0 = (uint)((int)c.A1 + 0x3C);
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 5, unchecked((short)0x003C), c.V0, r_old); }
    // Clears 16 words, from A1+0xB0 down to A1+0x74 in steps of 4, while V1 counts 15 down to 0.
    // That range covers 0x7C, 0x84, 0x8C and 0x90, so the stores to those fields must stay after
    // this loop or they would be zeroed again.
    while (true) {
        // Polled once per iteration, so 16 times for each clear.
        RecompOne.Runtime.Interrupts.Poll(c, m);
        // 0x80107EE8: sw         $zero, 0x74($v0)
        p.WriteU32((uint)((int)c.V0 + 0x74), 0U);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, (uint)((int)c.V0 + 0x74), 0); }
        // 0x80107EEC: addi       $v1, $v1, -0x1
        r_old = c.V1;
        // Adding 0xFFFFFFFF subtracts 1 with wraparound. From 0 it gives 0xFFFFFFFF, which reads
        // as -1 below and ends the loop.
        c.V1 = c.V1 + 0xFFFFFFFF;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, unchecked((short)0xFFFF), c.V1, r_old); }
        // 0x80107EF0: bgez       $v1, L_80107EE4
        if ((int)c.V1 < 0) {
            break;
        }
        // 0x80107EF4: addiu      $v0, $v0, -0x4
        r_old = c.V0;
        c.V0 = c.V0 + 0xFFFFFFFC;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)0xFFFC), c.V0, r_old); }
    }
    // branch delay slot
    // 0x80107EF4: addiu      $v0, $v0, -0x4
    r_old = c.V0;
    c.V0 = c.V0 + 0xFFFFFFFC;
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)0xFFFC), c.V0, r_old); }
    // 0x80107EF8: lw         $v1, 0x68($a1)
    c.V1 = p.ReadU32((uint)((int)c.A1 + 0x68));
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, (uint)((int)c.A1 + 0x68), c.V1); }
    // 0x80107EFC: lw         $a0, 0x6C($a1)
    c.A0 = p.ReadU32((uint)((int)c.A1 + 0x6C));
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, (uint)((int)c.A1 + 0x6C), c.A0); }
    // 0x80107F00: addiu      $v0, $zero, -0x8
    c.V0 = 0xFFFFFFF8;
    // This -8 is stored below as the halfword 0xFFF8.
    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
    // 0x80107F04: sh         $v0, 0x12($a1)
    p.WriteU16((uint)((int)c.A1 + 0x12), (ushort)c.V0);
    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (uint)((int)c.A1 + 0x12), c.V0); }
    // 0x80107F08: sh         $v0, 0x14($a1)
    p.WriteU16((uint)((int)c.A1 + 0x14), (ushort)c.V0);
    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (uint)((int)c.A1 + 0x14), c.V0); }
    // 0x80107F0C: addiu      $v0, $zero, 0x10
    c.V0 = 0x10;
    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
    // 0x80107F10: sh         $v0, 0x16($a1)
    p.WriteU16((uint)((int)c.A1 + 0x16), (ushort)c.V0);
    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (uint)((int)c.A1 + 0x16), c.V0); }
    // 0x80107F14: sh         $v0, 0x18($a1)
    p.WriteU16((uint)((int)c.A1 + 0x18), (ushort)c.V0);
    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (uint)((int)c.A1 + 0x18), c.V0); }
    // 0x80107F18: addiu      $v0, $zero, 0x1
    c.V0 = 0x1;
    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
    // 0x80107F1C: sb         $v0, 0x4($a1)
    p.WriteU8((uint)((int)c.A1 + 0x4), (byte)c.V0);
    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)((int)c.A1 + 0x4), c.V0); }
    // 0x80107F20: sb         $v0, 0x2($a1)
    p.WriteU8((uint)((int)c.A1 + 0x2), (byte)c.V0);
    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)((int)c.A1 + 0x2), c.V0); }
    // 0x80107F24: addiu      $v0, $zero, 0x3
    c.V0 = 0x3;
    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
    // 0x80107F28: sb         $v0, 0x3($a1)
    p.WriteU8((uint)((int)c.A1 + 0x3), (byte)c.V0);
    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)((int)c.A1 + 0x3), c.V0); }
    L_80107F2C:
    // 0x80107F2C: lui        $v0, 0x8020
    c.V0 = 0x80200000;
    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
    // 0x80107F30: sh         $zero, 0x54($a1)
    p.WriteU16((uint)((int)c.A1 + 0x54), 0);
    if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, (uint)((int)c.A1 + 0x54), 0); }
    // 0x80107F34: sb         $zero, 0x5($a1)
    p.WriteU8((uint)((int)c.A1 + 0x5), 0);
    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)((int)c.A1 + 0x5), 0); }
    // 0x80107F38: sw         $zero, 0x60($a1)
    p.WriteU32((uint)((int)c.A1 + 0x60), 0U);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, (uint)((int)c.A1 + 0x60), 0); }
    // 0x80107F3C: sw         $zero, 0x64($a1)
    p.WriteU32((uint)((int)c.A1 + 0x64), 0U);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, (uint)((int)c.A1 + 0x64), 0); }
    // 0x80107F40: sb         $zero, 0x6($a1)
    p.WriteU8((uint)((int)c.A1 + 0x6), 0);
    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)((int)c.A1 + 0x6), 0); }
    // 0x80107F44: sw         $zero, 0x84($a1)
    p.WriteU32((uint)((int)c.A1 + 0x84), 0U);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, (uint)((int)c.A1 + 0x84), 0); }
    // 0x80107F48: sw         $zero, 0x8C($a1)
    p.WriteU32((uint)((int)c.A1 + 0x8C), 0U);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, (uint)((int)c.A1 + 0x8C), 0); }
    // 0x80107F4C: sw         $v1, 0x58($a1)
    p.WriteU32((uint)((int)c.A1 + 0x58), c.V1);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, (uint)((int)c.A1 + 0x58), c.V1); }
    // 0x80107F50: sw         $a0, 0x5C($a1)
    p.WriteU32((uint)((int)c.A1 + 0x5C), c.A0);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, (uint)((int)c.A1 + 0x5C), c.A0); }
    // 0x80107F54: lbu        $v1, 0x756D($v0)
    c.V1 = p.ReadU8((uint)((int)c.V0 + 0x756D));
    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
    uint rd = 0/*r0*/;
    // 0x80107F58: ori        $v0, $zero, 0x8000
    c.V0 = rd | 0x8000;
    if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 0, 32768, c.V0, rd); }
    // 0x80107F5C: sw         $v0, 0x7C($a1)
    p.WriteU32((uint)((int)c.A1 + 0x7C), c.V0);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, (uint)((int)c.A1 + 0x7C), c.V0); }
    // 0x80107F60: sw         $v1, 0x90($a1)
    p.WriteU32((uint)((int)c.A1 + 0x90), c.V1);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, (uint)((int)c.A1 + 0x90), c.V1); }
    // 0x80107F64: jr         $ra
    // 0x80107F68: nop

    return;
}


}

};
