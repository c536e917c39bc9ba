#pragma warning disable CS0219 // Variable is assigned but its value is never used
#pragma warning disable CS8625 // Cannot convert null literal to non-nullable reference type.

using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage8 {
/// <summary>
/// Runs once per tick for the record at a0. The sequence index is 0x84, the current frame is 0x8C,
/// the frame count is 0x88 and the delay is 0x90. The frame only advances on the tick where the
/// delay is already zero.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80117C28(CpuContext c, IMemory m)
{
    // The cast requires the concrete PSMemory. Any other IMemory throws InvalidCastException
    // before anything is read or written.
    PSMemory rdram = (PSMemory)m;
    #pragma warning restore CS0219
    // prev keeps an operand's old value so the tracker still receives the input after the register
    // has been overwritten.
    uint prev;
    // 0x80117C28: lw $v1, 0x84($a0)
    c.V1 = rdram.ReadU32(c.A0 + 0x00000084u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 0x00000084u, c.V1);
    // addiu $v0, $zero, -0x0001
    c.V0 = 0xFFFFFFFFu; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    // beq $v1, $v0
    if(c.V1 == c.V0) {
        // addiu $v0, $zero, 0x00FF
        c.V0 = 255u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // An index of -1 means no sequence is running, so nothing is written. func_80117CAC stores
        // -1 when it is given that index.
        return;
    }
    // addiu $v0, $zero, 0x00FF
    c.V0 = 255u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    // lw $a1, 0x90($a0)
    c.A1 = rdram.ReadU32(c.A0 + 0x00000090u); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A0 + 0x00000090u, c.A1);
    // beq $a1, $v0
    if(c.A1 == c.V0) {
        // A delay of 255 holds the current frame forever. It is never counted down, and the byte
        // values loaded by func_80117CAC can reach it.
        return;
    }
    // move $a2, $v1
    c.A2 = c.V1; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 3, c.A2);
    // blez $a1
    if((int)c.A1 > 0) {
        // addiu $v0, $a1, -0x0001
        c.V0 = (uint)((ulong)((long)(int)c.A1 + -1) & 0xFFFFFFFFUL); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, unchecked((short)-1), c.V0, c.A1);
        // sw $v0, 0x90($a0)
        rdram.WriteU32(c.A0 + 0x00000090u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 0x00000090u, c.V0);
        // A positive delay only counts down, for example 3 becomes 2, and the frame does not move
        // this tick.
        return;
    }
    // bnez $a1
    if(c.A1 != 0) {
        // A negative delay other than -1 leaves the record untouched.
        return;
    }
    // lw $v1, 0x8C($a0)
    c.V1 = rdram.ReadU32(c.A0 + 0x0000008Cu); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 0x0000008Cu, c.V1);
    // lw $v0, 0x88($a0)
    c.V0 = rdram.ReadU32(c.A0 + 0x00000088u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 0x00000088u, c.V0);
    // addiu $v1, $v1, 0x0001
    c.V1 = (uint)((ulong)((long)(int)c.V1 + 1) & 0xFFFFFFFFUL); if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)1), c.V1, unchecked(c.V1 - 1u));
    // slt $v0, $v1, $v0
    prev = c.V0;
    // The compare is signed. With a count of 4 the frames go 0, 1, 2, 3, 0. With a count of 0 or
    // below, every advance wraps to 0.
    c.V0 = (uint)(((int)c.V1 < (int)c.V0) ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 2, c.V0, c.V1, prev);
    // beqz $v0
    if(c.V0 != 0) {
        // sw $v1, 0x8C($a0)
        rdram.WriteU32(c.A0 + 0x0000008Cu, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 + 0x0000008Cu, c.V1);
    }
    else
    {
        // sw $zero, 0x8C($a0)
        rdram.WriteU32(c.A0 + 0x0000008Cu, unchecked(0)); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 0x0000008Cu, unchecked(0));
    }
    // lui $v0, 0x8012
    c.V0 = 2148663296u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    // addiu $v0, $v0, -0x6704
    c.V0 = (uint)((ulong)((long)(int)c.V0 + -26372) & 0xFFFFFFFFUL); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-26372)), c.V0, unchecked(0x80120000u));
    // sll $v1, $a2, 1
    c.V1 = (uint)((uint)(int)c.A2 << 1); if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 6, 1, c.V1, c.A2);
    // addu $v1, $v1, $v0
    prev = c.V1;
    // a2 still holds the index read at entry, so the new delay comes from the sequence's own entry
    // and not from the frame. With index 5 the entry is 0x801198FC + 10 = 0x80119906, and its byte
    // 1 is the delay.
    c.V1 = (uint)(c.V1 + c.V0); if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, prev, c.V0);
    // lbu $v0, 0x1($v1)
    c.V0 = rdram.ReadU8(c.V1 + 0x00000001u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
    // sw $v0, 0x90($a0)
    rdram.WriteU32(c.A0 + 0x00000090u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 0x00000090u, c.V0);
    return;
}

/// <summary>
/// Starts sequence a1 on the record at a0 by setting the index, the frame count and the first
/// delay, and rewinding to frame 0.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80117CAC(CpuContext c, IMemory m)
{
    PSMemory rdram = (PSMemory)m;
    #pragma warning restore CS0219
    uint prev;
    // 0x80117CAC: bltz $a1, L_80117CDC
    // 0x80117CB0: sw $a1, 0x84($a0)
    rdram.WriteU32(c.A0 + 0x00000084u, c.A1); if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.A0 + 0x00000084u, c.A1);
    // The store sits in the branch delay slot, so the index is written even when it is negative.
    // This is how -1 reaches 0x84 and stops func_80117C28.
    if((int)c.A1 < 0) {
        return;
    }
    // 0x80117CB4: lui $v0, 0x8012
    c.V0 = 2148663296u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    // 0x80117CB8: addiu $v0, $v0, -0x6704
    c.V0 = (uint)((ulong)((long)(int)c.V0 + -26372) & 0xFFFFFFFFUL); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-26372)), c.V0, unchecked(0x80120000u));
    // 0x80117CBC: sll $v1, $a1, 1
    c.V1 = (uint)((uint)(int)c.A1 << 1); if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 5, 1, c.V1, c.A1);
    // 0x80117CC0: addu $v1, $v1, $v0
    prev = c.V1;
    // Entries are two bytes starting at 0x801198FC, so index 3 gives 0x80119902. Byte 0 becomes
    // the frame count and byte 1 becomes the first delay.
    c.V1 = (uint)(c.V1 + c.V0); if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, prev, c.V0);
    // 0x80117CC4: lbu $v0, 0x0($v1)
    c.V0 = rdram.ReadU8(c.V1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
    // 0x80117CC8: sw $zero, 0x8C($a0)
    rdram.WriteU32(c.A0 + 0x0000008Cu, unchecked(0));     if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 0x0000008Cu, unchecked(0));
    // 0x80117CCC: sw $v0, 0x88($a0)
    rdram.WriteU32(c.A0 + 0x00000088u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 0x00000088u, c.V0);
    // 0x80117CD0: lbu $v0, 0x1($v1)
    c.V0 = rdram.ReadU8(c.V1 + 0x00000001u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
    // 0x80117CD4: nop

    // 0x80117CD8: sw $v0, 0x90($a0)
    rdram.WriteU32(c.A0 + 0x00000090u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 0x00000090u, c.V0);
    // 0x80117CDC: jr $ra
    return;
}

/// <summary>
/// Fills the sprite record at a0 for the current frame (0x8C) of the object at a1, centred on a2
/// and a3. Frame entries are 8 bytes starting at 0x8011993C. The two bytes go to 0xE and 0xF, and
/// the stored width and height are one less than the table values, so 32 is written as 31.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80117CE4(CpuContext c, IMemory m)
{
    PSMemory rdram = (PSMemory)m;
    #pragma warning restore CS0219
    uint prev;
    // 0x80117CE4: lui $v0, 0x8012
    c.V0 = 2148663296u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    // 0x80117CE8: lw $a1, 0x8C($a1)
    { uint address = c.A1 + 0x0000008Cu; c.A1 = rdram.ReadU32(address); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, address, c.A1); }
    // 0x80117CEC: addiu $v0, $v0, -0x66C4
    c.V0 = (uint)((ulong)((long)(int)c.V0 + -26308) & 0xFFFFFFFFUL); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-26308)), c.V0, unchecked(0x80120000u));
    // 0x80117CF0: sll $a1, $a1, 3
    prev = c.A1;
    // Frame 2 gives 0x8011993C + 16 = 0x8011994C.
    c.A1 = (uint)((uint)(int)c.A1 << 3); if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 3, c.A1, prev);
    // 0x80117CF4: addu $a1, $a1, $v0
    prev = c.A1;
    c.A1 = (uint)(c.A1 + c.V0); if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, prev, c.V0);
    // 0x80117CF8: lbu $v0, 0x0($a1)
    c.V0 = rdram.ReadU8(c.A1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
    // 0x80117CFC: nop

    // 0x80117D00: sb $v0, 0xE($a0)
    rdram.WriteU8(c.A0 + 0x0000000Eu, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 0x0000000Eu, c.V0);
    // 0x80117D04: lbu $v0, 0x2($a1)
    c.V0 = rdram.ReadU8(c.A1 + 0x00000002u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
    // 0x80117D08: nop

    // 0x80117D0C: sb $v0, 0xF($a0)
    rdram.WriteU8(c.A0 + 0x0000000Fu, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 0x0000000Fu, c.V0);
    // 0x80117D10: lh $t0, 0x4($a1)
    c.T0 = rdram.ReadU16(c.A1 + 0x00000004u); if (Pgxp.CpuTracking) PgxpCpu.Lh(8, c.A1 + 0x00000004u, c.T0);
    // 0x80117D14: lh $a1, 0x6($a1)
    { uint address = c.A1 + 0x00000006u; c.A1 = rdram.ReadU16(address); if (Pgxp.CpuTracking) PgxpCpu.Lh(5, address, c.A1); }
    // 0x80117D18: sll $v0, $t0, 16
    c.V0 = (uint)((uint)(int)c.T0 << 16); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, 16, c.V0, c.T0);
    // 0x80117D1C: sra $v1, $v0, 16
    c.V1 = (uint)((int)c.V0 >> (int)((uint)(int)16 & 31)); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 2, 16, c.V1, c.V0);
    // 0x80117D20: srl $v0, $v0, 31
    prev = c.V0;
    // Together with the sign extension above and the add and shift below, this halves the 16-bit
    // value rounding toward zero. 15 gives 7 and -15 gives -7, where a plain arithmetic shift
    // would give -8.
    c.V0 = (uint)((uint)c.V0  >> (int)((uint)(int)31 & 31)); if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 31, c.V0, prev);
    // 0x80117D24: addu $v1, $v1, $v0
    prev = c.V1;
    c.V1 = (uint)(c.V1 + c.V0); if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, prev, c.V0);
    // 0x80117D28: sra $v1, $v1, 1
    prev = c.V1;
    c.V1 = (uint)((int)c.V1 >> (int)((uint)(int)1 & 31)); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 1, c.V1, prev);
    // 0x80117D2C: subu $a2, $a2, $v1
    prev = c.A2;
    // Subtracting half the width turns the centre x into the left edge. Width 32 at x 100 gives
    // 84.
    c.A2 = (uint)(c.A2 - c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 6, 3, c.A2, prev, c.V1);
    // 0x80117D30: sll $v0, $a1, 16
    c.V0 = (uint)((uint)(int)c.A1 << 16); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 16, c.V0, c.A1);
    // 0x80117D34: sra $v1, $v0, 16
    c.V1 = (uint)((int)c.V0 >> (int)((uint)(int)16 & 31)); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 2, 16, c.V1, c.V0);
    // 0x80117D38: srl $v0, $v0, 31
    prev = c.V0;
    c.V0 = (uint)((uint)c.V0  >> (int)((uint)(int)31 & 31)); if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 31, c.V0, prev);
    // 0x80117D3C: addu $v1, $v1, $v0
    prev = c.V1;
    c.V1 = (uint)(c.V1 + c.V0); if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, prev, c.V0);
    // 0x80117D40: sra $v1, $v1, 1
    prev = c.V1;
    c.V1 = (uint)((int)c.V1 >> (int)((uint)(int)1 & 31)); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 1, c.V1, prev);
    // 0x80117D44: subu $a3, $a3, $v1
    prev = c.A3;
    // The height is handled the same way, so the centre y becomes the top edge.
    c.A3 = (uint)(c.A3 - c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 7, 3, c.A3, prev, c.V1);
    // 0x80117D48: addiu $t0, $t0, -0x0001
    c.T0 = (uint)((ulong)((long)(int)c.T0 + -1) & 0xFFFFFFFFUL); if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, unchecked((short)-1), c.T0, unchecked(c.T0 + 1u));
    // 0x80117D4C: addiu $a1, $a1, -0x0001
    c.A1 = (uint)((ulong)((long)(int)c.A1 + -1) & 0xFFFFFFFFUL); if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)-1), c.A1, unchecked(c.A1 + 1u));
    // 0x80117D50: sh $a2, 0x4($a0)
    rdram.WriteU16(c.A0 + 0x00000004u, (ushort)c.A2); if (Pgxp.CpuTracking) PgxpCpu.Sh(6, c.A0 + 0x00000004u, c.A2);
    // 0x80117D54: sh $a3, 0x6($a0)
    rdram.WriteU16(c.A0 + 0x00000006u, (ushort)c.A3); if (Pgxp.CpuTracking) PgxpCpu.Sh(7, c.A0 + 0x00000006u, c.A3);
    // 0x80117D58: sh $t0, 0x8($a0)
    rdram.WriteU16(c.A0 + 0x00000008u, (ushort)c.T0); if (Pgxp.CpuTracking) PgxpCpu.Sh(8, c.A0 + 0x00000008u, c.T0);
    // 0x80117D5C: sh $a1, 0xA($a0)
    rdram.WriteU16(c.A0 + 0x0000000Au, (ushort)c.A1); if (Pgxp.CpuTracking) PgxpCpu.Sh(5, c.A0 + 0x0000000Au, c.A1);
    // 0x80117D60: jr $ra
    return;
}

/// <summary>
/// Fills a fixed 16 by 64 sprite. Subtracting 8 and 32 is half of each size, which centres it on a2
/// and a3. Entries are 2 bytes starting at 0x8011995C, indexed by the frame at 0x8C, and only byte
/// 0 is used. Byte 0xF is cleared.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80117D64(CpuContext c, IMemory m)
{
    PSMemory rdram = (PSMemory)m;
    #pragma warning restore CS0219
    uint prev;
    // 0x80117D64: lui $v1, 0x8012
    c.V1 = 2148663296u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
    // 0x80117D68: addiu $v1, $v1, -0x66A4
    c.V1 = (uint)((ulong)((long)(int)c.V1 + -26276) & 0xFFFFFFFFUL); if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)(-26276)), c.V1, unchecked(0x80120000u));
    // 0x80117D6C: addiu $a2, $a2, -0x0008
    c.A2 = (uint)((ulong)((long)(int)c.A2 + -8) & 0xFFFFFFFFUL); if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, unchecked((short)(-8)), c.A2, unchecked(c.A2 + 8u));
    // 0x80117D70: lw $v0, 0x8C($a1)
    c.V0 = rdram.ReadU32(c.A1 + 0x0000008Cu); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 0x0000008Cu, c.V0);
    // 0x80117D74: addiu $a3, $a3, -0x0020
    c.A3 = (uint)((ulong)((long)(int)c.A3 + -32) & 0xFFFFFFFFUL); if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, unchecked((short)(-32)), c.A3, unchecked(c.A3 + 32u));
    // 0x80117D78: sll $v0, $v0, 1
    prev = c.V0;
    // Frame 3 gives 0x8011995C + 6 = 0x80119962.
    c.V0 = (uint)((uint)(int)c.V0 << 1); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, prev);
    // 0x80117D7C: addu $v0, $v0, $v1
    prev = c.V0;
    c.V0 = (uint)(c.V0 + c.V1); if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, prev, c.V1);
    // 0x80117D80: lbu $v1, 0x0($v0)
    c.V1 = rdram.ReadU8(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
    // 0x80117D84: nop

    // 0x80117D88: addiu $v0, $zero, 0x0010
    c.V0 = 16u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    // 0x80117D8C: sh $v0, 0x8($a0)
    rdram.WriteU16(c.A0 + 0x00000008u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 0x00000008u, c.V0);
    // 0x80117D90: addiu $v0, $zero, 0x0040
    c.V0 = 64u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    // 0x80117D94: sb $zero, 0xF($a0)
    rdram.WriteU8(c.A0 + 0x0000000Fu, unchecked(0)); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 0x0000000Fu, unchecked(0));
    // 0x80117D98: sh $a2, 0x4($a0)
    rdram.WriteU16(c.A0 + 0x00000004u, (ushort)c.A2); if (Pgxp.CpuTracking) PgxpCpu.Sh(6, c.A0 + 0x00000004u, c.A2);
    // 0x80117D9C: sh $a3, 0x6($a0)
    rdram.WriteU16(c.A0 + 0x00000006u, (ushort)c.A3); if (Pgxp.CpuTracking) PgxpCpu.Sh(7, c.A0 + 0x00000006u, c.A3);
    // 0x80117DA0: sh $v0, 0xA($a0)
    rdram.WriteU16(c.A0 + 0x0000000Au, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 0x0000000Au, c.V0);
    // 0x80117DA4: jr $ra
    // 0x80117DA8: sb $v1, 0xE($a0)
    rdram.WriteU8(c.A0 + 0x0000000Eu, (byte)c.V1);     if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 0x0000000Eu, c.V1);
    // The 0xE byte store sits in the delay slot of jr, so it has to run before the return.
    return;
}

/// <summary>
/// Fills a 16 by 16 sprite centred on a2 and a3, with fixed values 48 at 0x10 and 0xF and 497 at
/// 0x12. Entries are 4 bytes starting at 0x80119964, indexed by field 0x74 of the object at a1.
/// Byte 0 goes to 0xE and the signed halfword at offset 2 builds the word at offset 0.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80117DA8(CpuContext c, IMemory m)
{
    PSMemory rdram = (PSMemory)m;
    #pragma warning restore CS0219
    uint prev;
    // 0x80117DA8: addiu $t0, $zero, 0x0030
    c.T0 = 48u; if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
    // 0x80117DAC: addiu $v0, $zero, 0x01F1
    c.V0 = 497u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    // 0x80117DB0: sh $v0, 0x12($a0)
    rdram.WriteU16(c.A0 + 0x00000012u, (ushort)c.V0);  if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 0x00000012u, c.V0);
    // 0x80117DB4: lui $v0, 0x8012
    c.V0 = 2148663296u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    // 0x80117DB8: addiu $v0, $v0, -0x669C
    c.V0 = (uint)((ulong)((long)(int)c.V0 + -26268) & 0xFFFFFFFFUL); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-26268)), c.V0, unchecked(0x80120000u));
    // 0x80117DBC: sh $t0, 0x10($a0)
    rdram.WriteU16(c.A0 + 0x00000010u, (ushort)c.T0);  if (Pgxp.CpuTracking) PgxpCpu.Sh(8, c.A0 + 0x00000010u, c.T0);
    // 0x80117DC0: lw $v1, 0x74($a1)
    c.V1 = rdram.ReadU32(c.A1 + 0x00000074u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 0x00000074u, c.V1);
    // 0x80117DC4: addiu $a2, $a2, -0x0008
    c.A2 = (uint)((ulong)((long)(int)c.A2 + -8) & 0xFFFFFFFFUL); if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, unchecked((short)(-8)), c.A2, unchecked(c.A2 + 8u));
    // 0x80117DC8: sll $v1, $v1, 2
    prev = c.V1;
    // Index 2 gives 0x80119964 + 8 = 0x8011996C.
    c.V1 = (uint)((uint)(int)c.V1 << 2); if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, prev);
    // 0x80117DCC: addu $v1, $v1, $v0
    prev = c.V1;
    c.V1 = (uint)(c.V1 + c.V0); if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, prev, c.V0);
    // 0x80117DD0: lh $v0, 0x2($v1)
    c.V0 = (uint)(short)rdram.ReadU16(c.V1 + 0x00000002u); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 + 0x00000002u, c.V0);
    // 0x80117DD4: addiu $a3, $a3, -0x0008
    c.A3 = (uint)((ulong)((long)(int)c.A3 + -8) & 0xFFFFFFFFUL); if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, unchecked((short)(-8)), c.A3, unchecked(c.A3 + 8u));
    // 0x80117DD8: sll $v0, $v0, 23
    prev = c.V0;
    // Only the low 9 bits of the halfword survive the shift and land in bits 23 to 31. For
    // example, 3 becomes 0x01800000.
    c.V0 = (uint)((uint)(int)c.V0 << 23); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 23, c.V0, prev);
    // 0x80117DDC: ori $v0, $v0, 0x0040
    prev = c.V0;
    // After the OR, 3 is stored as 0x01800040. Bit 6 is always set and every other low bit is
    // zero.
    c.V0 = (uint)(c.V0 | 64); if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, unchecked((ushort)64), c.V0, prev);
    // 0x80117DE0: sw $v0, 0x0($a0)
    rdram.WriteU32(c.A0 + 0x00000000u, c.V0);          if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 0x00000000u, c.V0);
    // 0x80117DE4: lbu $v1, 0x0($v1)
    c.V1 = rdram.ReadU8(c.V1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
    // 0x80117DE8: addiu $v0, $zero, 0x0010
    c.V0 = 16u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    // 0x80117DEC: sb $t0, 0xF($a0)
    rdram.WriteU8(c.A0 + 0x0000000Fu, (byte)c.T0);     if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 0x0000000Fu, c.T0);
    // 0x80117DF0: sh $a2, 0x4($a0)
    rdram.WriteU16(c.A0 + 0x00000004u, (ushort)c.A2); if (Pgxp.CpuTracking) PgxpCpu.Sh(6, c.A0 + 0x00000004u, c.A2);
    // 0x80117DF4: sh $a3, 0x6($a0)
    rdram.WriteU16(c.A0 + 0x00000006u, (ushort)c.A3); if (Pgxp.CpuTracking) PgxpCpu.Sh(7, c.A0 + 0x00000006u, c.A3);
    // 0x80117DF8: sh $v0, 0x8($a0)
    rdram.WriteU16(c.A0 + 0x00000008u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 0x00000008u, c.V0);
    // 0x80117DFC: sh $v0, 0xA($a0)
    rdram.WriteU16(c.A0 + 0x0000000Au, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 0x0000000Au, c.V0);
    // 0x80117E00: jr $ra
    // 0x80117E04: sb $v1, 0xE($a0)
    rdram.WriteU8(c.A0 + 0x0000000Eu, (byte)c.V1);     if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 0x0000000Eu, c.V1);
    return;
}

}
