#pragma warning disable CS0649
#pragma warning disable CS8600

using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage2
{
    /// <summary>
    /// Stage routine: reads an index from offset 124 of the record in A0, looks up its 6-byte table
    /// entry, and spawns a companion through func_80029658. Bit 0x80 of the entry's halfword at +4
    /// selects the argument set and how much of the new object is reset.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80109C18(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        uint _t0, _t1;
        // Function: func_80109C18

        c.SP -= 24;
        // Reserve a 24-byte frame. RA is spilled at SP+16 because the jal below overwrites it.
        // func_80109CE8_stage2 unwinds this same layout.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, c.SP + 24);
        // 80109C18: lui       $v1, 0x8010
        c.V1 = (uint)((0x8010u << 16));
        // Each operation is mirrored to the PGXP tracker only while CPU tracking is enabled.
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // 80109C1C: sw        $ra, 0x10($sp)
        mem.WriteU32(c.SP + 16, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
        // 80109C20: lw        $a0, 0x7C($a0)
        uint address = c.A0 + 124;
        c.A0 = mem.ReadU32(address);
        // A0 is replaced by the index stored at offset 124; the incoming record pointer is not
        // kept.
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, address, c.A0);
        // 80109C24: addiu     $v1, $v1, -0x168C
        _t0 = c.V1;
        // Entry table base: 0x80100000 - 0x168C = 0x800FE974.
        c.V1 = (uint)((int)c.V1 + -5756);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -5756, c.V1, _t0);
        // 80109C28: sll       $v0, $a0, 1
        _t0 = c.A0;
        // These steps compute index * 6 as x2, +x, x2. Example: index 5 gives 10, then 15, then
        // 30, so the entry is at 0x800FE974 + 30.
        c.V0 = (uint)((int)c.A0 << 1);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 1, c.V0, _t0);
        // 80109C2C: addu      $v0, $v0, $a0
        _t0 = c.V0;
        _t1 = c.A0;
        c.V0 = (uint)((int)c.V0 + (int)c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, _t0, _t1);
        // 80109C30: sll       $v0, $v0, 1
        _t0 = c.V0;
        c.V0 = (uint)((int)c.V0 << 1);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, _t0);
        // 80109C34: addu      $v1, $v0, $v1
        _t0 = c.V0;
        _t1 = c.V1;
        c.V1 = (uint)((int)c.V0 + (int)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 2, 3, c.V1, _t0, _t1);
        // 80109C38: lh        $a3, 4($v1)
        c.A3 = unchecked((uint)(short)(mem.ReadU16(c.V1 + 4)));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.V1 + 4, c.A3);
        // 80109C3C: andi      $v0, $a3, 0x80
        _t0 = c.A3;
        // Bit 0x80 of the halfword at +4 picks the variant. A clear bit takes this first branch.
        c.V0 = (uint)(c.A3 & 128);
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 7, (ushort)128, c.V0, _t0);
        // 80109C40: beqz      $v0, L_80109C80
        if (c.V0 == 0)
        /* delay slot: */
        {
            // 80109C44: addiu    $a0, $zero, 0x10
            c.A0 = (uint)(0 + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            // addiu    $a0, $zero, 0x83
            c.A0 = (uint)(0 + 131);
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            // addu     $a2, $zero, $zero
            c.A2 = (uint)(0 + 0);
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
            // lh       $a1, 2($v1)
            c.A1 = unchecked((uint)(short)(mem.ReadU16(c.V1 + 2)));
            // Both branches pass A1 = (halfword at +2 + 0xF00) << 8. Example: 0x0020 becomes
            // 0x0F20, then 0x0F2000.
            if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.V1 + 2, c.A1);
            // lh       $a3, 4($v1)
            c.A3 = unchecked((uint)(short)(mem.ReadU16(c.V1 + 4)));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.V1 + 4, c.A3);
            // addiu    $a1, $a1, 0xF00
            _t0 = c.A1;
            c.A1 = (uint)((int)c.A1 + 3840);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 3840, c.A1, _t0);
            // sll      $a1, $a1, 8
            _t0 = c.A1;
            c.A1 = (uint)((int)c.A1 << 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 8, c.A1, _t0);
            // jal      0x80029658
            c.RA = 2148572348u;
            // RA is set to the return address a jal from this site would leave, so the callee sees
            // the same value.
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80029658(c, m);

            // addu     $a1, $v0, $zero
            c.A1 = c.V0;
            // The helper's result moves to A1. -1 means no object was spawned; then nothing is
            // written and the routine only unwinds.
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
            // addiu    $v0, $zero, -1
            c.V0 = unchecked((uint)(0 + -1));
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // beq      $a1, $v0
            if (c.A1 == c.V0)
            {
                // lui      $a0, 0x800F
                c.A0 = (uint)((0x800Fu << 16));
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            }
            else
            {
                // lui      $a0, 0x800F
                c.A0 = (uint)((0x800Fu << 16));
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                // addiu    $a0, $a0, -0x57B8
                _t0 = c.A0;
                // Object table base: 0x800F0000 - 0x57B8 = 0x800EA848.
                c.A0 = (uint)((int)c.A0 + -22456);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -22456, c.A0, _t0);
                // sll      $v1, $a1, 1
                _t0 = c.A1;
                // These steps compute slot * 180 as 3s, then 48s - 3s = 45s, then x4. Example:
                // slot 2 gives 6, 90, then 360 (0x168), so the record is at 0x800EA9B0.
                c.V1 = (uint)((int)c.A1 << 1);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 5, 1, c.V1, _t0);
                // addu     $v1, $v1, $a1
                _t0 = c.V1;
                _t1 = c.A1;
                c.V1 = (uint)((int)c.V1 + (int)c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, _t0, _t1);
                // sll      $v0, $v1, 4
                _t0 = c.V1;
                c.V0 = (uint)((int)c.V1 << 4);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, _t0);
                // subu     $v0, $v0, $v1
                _t0 = c.V0;
                _t1 = c.V1;
                c.V0 = (uint)((int)c.V0 - (int)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, _t0, _t1);
                // sll      $v0, $v0, 2
                _t0 = c.V0;
                c.V0 = (uint)((int)c.V0 << 2);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _t0);
                // addu     $v0, $v0, $a0
                _t0 = c.V0;
                _t1 = c.A0;
                c.V0 = (uint)((int)c.V0 + (int)c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, _t0, _t1);
                // addiu    $v1, $zero, -0x1000
                c.V1 = unchecked((uint)(0 + -4096));
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                // sb       $zero, 3($v0)
                mem.WriteU8(c.V0 + 3, (byte)0);
                // With the bit clear, five fields are reset: bytes +3, +2 and +5, and words +92
                // and +116. This is the same sequence func_80109CE8_stage2 performs.
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 3, 0);
                // sb       $zero, 2($v0)
                mem.WriteU8(c.V0 + 2, (byte)0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 2, 0);
                // sw       $v1, 92($v0)
                mem.WriteU32(c.V0 + 92, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 92, c.V1);
                // sb       $zero, 5($v0)
                mem.WriteU8(c.V0 + 5, (byte)0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 5, 0);
                // sw       $zero, 116($v0)
                mem.WriteU32(c.V0 + 116, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 116, 0);
            }
        }
        else
        {
            // 80109C48: addiu    $a0, $zero, 0x10
            c.A0 = (uint)(0 + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            // 80109C4C: addu     $a2, $zero, $zero
            c.A2 = (uint)(0 + 0);
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
            // 80109C50: lh       $a1, 2($v1)
            c.A1 = unchecked((uint)(short)(mem.ReadU16(c.V1 + 2)));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.V1 + 2, c.A1);
            // 80109C54: andi     $a3, $a3, 0xF
            _t0 = c.A3;
            // Only the low four bits of the flag halfword reach the helper here; bit 0x80 itself
            // is dropped.
            c.A3 = (uint)(c.A3 & 15);
            if (Pgxp.CpuTracking) PgxpCpu.Andi(7, 7, (ushort)15, c.A3, _t0);
            // 80109C58: addiu    $a1, $a1, 0xF00
            _t0 = c.A1;
            c.A1 = (uint)((int)c.A1 + 3840);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 3840, c.A1, _t0);
            // 80109C5C: sll      $a1, $a1, 8
            _t0 = c.A1;
            c.A1 = (uint)((int)c.A1 << 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 8, c.A1, _t0);
            // 80109C60: jal      0x80029658
            c.RA = 2148572264u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80029658(c, m);

            // 80109C68: nop

            // 80109C6C: addu     $a1, $v0, $zero
            c.A1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
            // 80109C70: addiu    $v0, $zero, -1
            c.V0 = unchecked((uint)(0 + -1));
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // 80109C74: beq      $a1, $v0, L_80109CC8
            if (c.A1 == c.V0)
            {
                // 80109C78: lui      $a0, 0x800F
                c.A0 = (uint)((0x800Fu << 16));
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            }
            else
            {
                // 80109C7C: lui      $a0, 0x800F
                c.A0 = (uint)((0x800Fu << 16));
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                // 80109C80: addiu    $a0, $a0, -0x57B8
                _t0 = c.A0;
                c.A0 = (uint)((int)c.A0 + -22456);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -22456, c.A0, _t0);
                // 80109C84: sll      $v1, $a1, 1
                _t0 = c.A1;
                c.V1 = (uint)((int)c.A1 << 1);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 5, 1, c.V1, _t0);
                // 80109C88: addu     $v1, $v1, $a1
                _t0 = c.V1;
                _t1 = c.A1;
                c.V1 = (uint)((int)c.V1 + (int)c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, _t0, _t1);
                // 80109C8C: sll      $v0, $v1, 4
                _t0 = c.V1;
                c.V0 = (uint)((int)c.V1 << 4);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, _t0);
                // 80109C90: subu     $v0, $v0, $v1
                _t0 = c.V0;
                _t1 = c.V1;
                c.V0 = (uint)((int)c.V0 - (int)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, _t0, _t1);
                // 80109C94: sll      $v0, $v0, 2
                _t0 = c.V0;
                c.V0 = (uint)((int)c.V0 << 2);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _t0);
                // 80109C98: addu     $v0, $v0, $a0
                _t0 = c.V0;
                _t1 = c.A0;
                c.V0 = (uint)((int)c.V0 + (int)c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, _t0, _t1);
                // 80109C9C: addiu    $v1, $zero, -0x1000
                c.V1 = unchecked((uint)(0 + -4096));
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                // 80109CA0: sw       $v1, 92($v0)
                mem.WriteU32(c.V0 + 92, c.V1);
                // This variant sets only the word at +92. Bytes +2, +3, +5 and the word at +116
                // keep whatever the helper left.
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 92, c.V1);
            }
        }
        // 80109CA4: lw       $ra, 0x10($sp)
        c.RA = mem.ReadU32(c.SP + 16);
        // Restore RA and release the 24-byte frame. This must match the prologue exactly.
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
        // 80109CA8: addiu    $sp, $sp, 0x18
        _t0 = c.SP;
        c.SP = (uint)((int)c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, _t0);
        // 80109CAC: jr       $ra
        return;
    }
}
