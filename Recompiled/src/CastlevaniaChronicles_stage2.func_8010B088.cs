using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage2
    {
        /// <summary>
        /// Takes A0, kept in S2 only to be passed on to GsSortFastSprite, and the object record in
        /// A1, kept in S1 and read at +2, +0x58, +0x5C and +0x84. S0 to S2 and RA are spilled
        /// because S0 to S2 are reused here and each call overwrites RA.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010B088(CpuContext c, IMemory m)
    {
        // 0x8010B088: addiu        $sp, $sp, -0x60
        uint prev23 = c.SP;
        // The 96-byte frame holds the sprite record at SP+16..35, the template copy at SP+56..67,
        // the position words at SP+72 and SP+76, and saved S0, S1, S2 and RA at SP+80..92. The
        // exit adds the same 96 back, so the two amounts must stay equal.
        c.SP = c.SP - 96u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -96, c.SP, prev23);
        // 0x8010B08C: sw           $s2, 0x58($sp)
        ((PSMemory)m).WriteU32((c.SP + 88u), c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, (c.SP + 88u), c.S2);
        // 0x8010B090: move         $s2, $a0
        c.S2 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
        // 0x8010B094: sw           $s1, 0x54($sp)
        ((PSMemory)m).WriteU32((c.SP + 84u), c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, (c.SP + 84u), c.S1);
        // 0x8010B098: move         $s1, $a1
        c.S1 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
        // 0x8010B09C: lui          $v0, 0x8010
        c.V0 = 2148532224u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // 0x8010B0A0: sw           $ra, 0x5C($sp)
        ((PSMemory)m).WriteU32((c.SP + 92u), c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (c.SP + 92u), c.RA);
        // 0x8010B0A4: sw           $s0, 0x50($sp)
        ((PSMemory)m).WriteU32((c.SP + 80u), c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (c.SP + 80u), c.S0);
        // 0x8010B0AC: addiu        $t3, $v0, 0x818
        uint prev24 = c.V0; c.T3 = c.V0 + 2072u; if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 2, 2072, c.T3, prev24);
        // 0x8010B0B0: lwl          $t0, 0x3($t3)
        c.T0 = ((PSMemory)m).ReadWordLeft(c.T0, (c.T3 + 3u));
        // The 12-byte template at 0x80100818 is read with left/right pairs, so it need not be
        // word-aligned. Each half merges into the register's current value, so both halves of a
        // pair must run before that register is stored.
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
        // 0x8010B0B4: lwr          $t0, 0x0($t3)
        c.T0 = ((PSMemory)m).ReadWordRight(c.T0, (c.T3 + 0u));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
        // 0x8010B0B8: lwl          $t1, 0x7($t3)
        c.T1 = ((PSMemory)m).ReadWordLeft(c.T1, (c.T3 + 7u));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
        // 0x8010B0BC: lwr          $t1, 0x4($t3)
        c.T1 = ((PSMemory)m).ReadWordRight(c.T1, (c.T3 + 4u));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
        // 0x8010B0C0: lwl          $t2, 0xB($t3)
        c.T2 = ((PSMemory)m).ReadWordLeft(c.T2, (c.T3 + 11u));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
        // 0x8010B0C4: lwr          $t2, 0x8($t3)
        c.T2 = ((PSMemory)m).ReadWordRight(c.T2, (c.T3 + 8u));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
        // 0x8010B0C8: swl          $t0, 0x3B($sp)
        ((PSMemory)m).WriteWordLeft((c.SP + 59u), c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.SP + 59u), c.T0);
        // 0x8010B0CC: swr          $t0, 0x38($sp)
        ((PSMemory)m).WriteWordRight((c.SP + 56u), c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.SP + 56u), c.T0);
        // 0x8010B0D0: swl          $t1, 0x3F($sp)
        ((PSMemory)m).WriteWordLeft((c.SP + 63u), c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.SP + 63u), c.T1);
        // 0x8010B0D4: swr          $t1, 0x3C($sp)
        ((PSMemory)m).WriteWordRight((c.SP + 60u), c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.SP + 60u), c.T1);
        // 0x8010B0D8: swl          $t2, 0x43($sp)
        ((PSMemory)m).WriteWordLeft((c.SP + 67u), c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.SP + 67u), c.T2);
        // 0x8010B0DC: swr          $t2, 0x40($sp)
        ((PSMemory)m).WriteWordRight((c.SP + 64u), c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.SP + 64u), c.T2);
        // 0x8010B0E0: move         $a0, $s1
        c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        // 0x8010B0E4: jal          0x80027134
        c.RA = 2148577508u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // Called with the object pointer in A0. A return of -1 (all bits set) skips all drawing
        // and goes straight to the epilogue.
        CastlevaniaChronicles_main.func_80027134(c, m);
        // 0x8010B0EC: addiu        $v1, $zero, -0x1
        c.V1 = 4294967295u; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        // 0x8010B0F0: beq          $v0, $v1, L_8010B14C
        if (c.V0 == c.V1) {
            // 0x8010B0F4: _addiu       $s0, $sp, 0x38
            uint prev25 = c.SP;
            // This is a delay-slot instruction. It runs whether or not the branch is taken, which
            // is why both arms repeat it. S0 then holds the template address across the later
            // calls.
            c.S0 = c.SP + 56u; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, 56, c.S0, prev25);
        }
        else
        {
            // 0x8010B0F4: _addiu       $s0, $sp, 0x38
            uint prev26 = c.SP;
            c.S0 = c.SP + 56u; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, 56, c.S0, prev26);
            // 0x8010B100: addiu        $a2, $sp, 0x48
            uint prev27 = c.SP;
            c.A2 = c.SP + 72u; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 72, c.A2, prev27);
            // 0x8010B0F8: lw           $a0, 0x58($s1)
            c.A0 = ((PSMemory)m).ReadU32(c.S1 + 88u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 88u, c.A0);
            // 0x8010B0FC: lw           $a1, 0x5C($s1)
            c.A1 = ((PSMemory)m).ReadU32(c.S1 + 92u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 92u, c.A1);
            // 0x8010B104: addiu        $a3, $sp, 0x4C
            uint prev28 = c.SP;
            c.A3 = c.SP + 76u; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, 76, c.A3, prev28);
            // 0x8010B108: jal          0x80028638
            c.RA = 2148577540u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Receives the words at object+0x58 and +0x5C plus the addresses SP+72 and SP+76. The
            // words read back from those two slots give the position used by both draws.
            CastlevaniaChronicles_main.func_80028638(c, m);
            // 0x8010B110: lbu          $v0, 0x2($s1)
            c.V0 = ((PSMemory)m).ReadU8(c.S1 + 2u);
            // A zero byte at object+2 skips the marker and the sprite. The position call above has
            // already run by then.
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            // 0x8010B114: beq          $v0, $zero, L_8010B148
            if (c.V0 == 0u) {
                // 0x8010B118: _move        $a0, $s0
                c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            }
            else
            {
                // 0x8010B118: _move        $a0, $s0
                c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                // 0x8010B11C: addiu        $a3, $zero, 0xD
                c.A3 = 13u; if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                // 0x8010B120: lw           $a1, 0x48($sp)
                c.A1 = ((PSMemory)m).ReadU32(c.SP + 72u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 72u, c.A1);
                // 0x8010B124: lw           $a2, 0x4C($sp)
                c.A2 = ((PSMemory)m).ReadU32(c.SP + 76u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.SP + 76u, c.A2);
                // 0x8010B128: addiu        $a1, $a1, -0x30
                uint prev38 = c.A1;
                // Marker call: A0 is the template copy, A1 and A2 are the position words minus 48
                // and 40, and A3 is 13. Example: position 160,120 gives 112,80.
                c.A1 = c.A1 - 48u; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, -48, c.A1, prev38);
                // 0x8010B12C: addiu        $a2, $a2, -0x28
                uint prev29 = c.A2;
                c.A2 = c.A2 - 40u; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, -40, c.A2, prev29);
                // 0x8010B130: jal          0x80011E9C
                c.RA = 2148577580u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80011E9C(c, m);
                // 0x8010B138: addiu        $v0, $zero, 0x40
                c.V0 = 64u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // 0x8010B13C: sw           $v0, 0x10($sp)
                ((PSMemory)m).WriteU32((c.SP + 16u), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.SP + 16u), c.V0);
                // 0x8010B140: addiu        $v0, $zero, 0x1D
                c.V0 = 29u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // 0x8010B144: sh           $v0, 0x1C($sp)
                ((PSMemory)m).WriteU16((c.SP + 28u), (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (c.SP + 28u), c.V0);
                // 0x8010B148: addiu        $v0, $zero, 0x80
                c.V0 = 128u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // 0x8010B14C: sb           $v0, 0x1E($sp)
                ((PSMemory)m).WriteU8((c.SP + 30u), (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.SP + 30u), c.V0);
                // 0x8010B150: addiu        $v0, $zero, 0xF0
                c.V0 = 240u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // 0x8010B154: sb           $v0, 0x1F($sp)
                ((PSMemory)m).WriteU8((c.SP + 31u), (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.SP + 31u), c.V0);
                // 0x8010B158: addiu        $v0, $zero, 0x30
                c.V0 = 48u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // 0x8010B15C: sh           $v0, 0x20($sp)
                ((PSMemory)m).WriteU16((c.SP + 32u), (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (c.SP + 32u), c.V0);
                // 0x8010B160: addiu        $v0, $zero, 0x1EA
                c.V0 = 490u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // 0x8010B164: sh           $v0, 0x22($sp)
                ((PSMemory)m).WriteU16((c.SP + 34u), (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (c.SP + 34u), c.V0);
                // 0x8010B168: lw           $a0, 0x84($s1)
                c.A0 = ((PSMemory)m).ReadU32(c.S1 + 132u);
                // The word at object+0x84 is compared signed against 104. Values below 104,
                // including negative ones, leave without calling GsSortFastSprite.
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 132u, c.A0);
                // 0x8010B16C: slti         $v0, $a0, 0x68
                c.V0 = ((int)c.A0 < 104) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, 104, c.V0, c.A0);
                // 0x8010B170: bne          $v0, $zero, L_8010B194
                if (c.V0 != 0u) {
                    // 0x8010B174: _addiu       $v0, $a0, -0x68
                    uint prev30 = c.A0;
                    c.V0 = c.A0 - 104u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, -104, c.V0, prev30);
                }
                else
                {
                    // 0x8010B174: _addiu       $v0, $a0, -0x68
                    uint prev31 = c.A0;
                    c.V0 = c.A0 - 104u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, -104, c.V0, prev31);
                    // 0x8010B178: slti         $at, $v0, 0x0
                    // 0x8010B17C: beq          $at, $zero, L_8010B188
                    if (((int)c.V0 < 0)) {
                        // 0x8010B180: _addiu       $v0, $a0, -0x61
                        uint prev32 = c.A0;
                        c.V0 = c.A0 - 97u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, -97, c.V0, prev32);
                    }
                    // 0x8010B188: addiu        $a0, $sp, 0x10
                    uint prev33 = c.SP;
                    // A0 points at the sprite record at SP+16..35: word 64 at +16, x and y halves
                    // at +20 and +22, 15 and 15 at +24 and +26, 29 at +28, bytes at +30 and +31,
                    // and halves 48 and 490 at +32 and +34. A1 is the caller's first argument and
                    // A2 is 18.
                    c.A0 = c.SP + 16u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, prev33);
                    // 0x8010B18C: move         $a1, $s2
                    c.A1 = c.S2; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                    // 0x8010B190: addiu        $a2, $zero, 0x12
                    c.A2 = 18u; if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    // 0x8010B194: sra          $v0, $v0, 3
                    uint prev34 = c.V0;
                    // Worked numbers: counter 104 gives (0 >> 3) * 16 - 48 = -48, stored as byte
                    // 208. Counter 120 gives 2 * 16 - 48 = -16, stored as 240. Counter 128 gives
                    // 0. The byte steps by 16 every 8 counts and, being truncated at the store,
                    // repeats every 128 counts.
                    c.V0 = (uint)((int)c.V0 >> 3);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 3, c.V0, prev34);
                    // 0x8010B198: sll          $v0, $v0, 4
                    prev34 = c.V0; c.V0 = c.V0 << 4; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, prev34);
                    // 0x8010B19C: addiu        $v0, $v0, -0x30
                    uint prev35 = c.V0;
                    // The low byte of this result goes to SP+30 and replaces the 128 stored there
                    // before the counter test, so the sprite always gets the animated value.
                    c.V0 = c.V0 - 48u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -48, c.V0, prev35);
                    // 0x8010B1A0: sb           $v0, 0x1E($sp)
                    ((PSMemory)m).WriteU8((c.SP + 30u), (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.SP + 30u), c.V0);
                    // 0x8010B1A4: addiu        $v0, $zero, 0xF
                    c.V0 = 15u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // 0x8010B1A8: sh           $v0, 0x18($sp)
                    ((PSMemory)m).WriteU16((c.SP + 24u), (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (c.SP + 24u), c.V0);
                    // 0x8010B1AC: sh           $v0, 0x1A($sp)
                    ((PSMemory)m).WriteU16((c.SP + 26u), (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (c.SP + 26u), c.V0);
                    // 0x8010B1B0: lh           $v0, 0x48($sp)
                    c.V0 = ((PSMemory)m).ReadU16(c.SP + 72u);
                    // The signed halfword is read with ReadU16, so it is zero-extended. Only the
                    // low 16 bits of x-46 and y-10 reach the 16-bit stores at SP+20 and SP+22, so
                    // the stored result matches a sign-extended read. Example: position 100,100
                    // gives 54,90.
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 72u, c.V0);
                    // 0x8010B1B4: lh           $v1, 0x4C($sp)
                    c.V1 = ((PSMemory)m).ReadU16(c.SP + 76u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 76u, c.V1);
                    // 0x8010B1B8: addiu        $v0, $v0, -0x2E
                    uint prev39 = c.V0;
                    c.V0 = c.V0 - 46u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -46, c.V0, prev39);
                    // 0x8010B1BC: addiu        $v1, $v1, -0xA
                    uint prev36 = c.V1;
                    c.V1 = c.V1 - 10u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -10, c.V1, prev36);
                    // 0x8010B1C0: sh           $v0, 0x14($sp)
                    ((PSMemory)m).WriteU16((c.SP + 20u), (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (c.SP + 20u), c.V0);
                    // 0x8010B1C4: jal          0x80037F20
                    // 0x8010B1C8: _sh          $v1, 0x16($sp)
                    ((PSMemory)m).WriteU16((c.SP + 22u), (ushort)c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, (c.SP + 22u), c.V1);
                    // The y store above is the jal delay-slot instruction. It must land before the
                    // call, because GsSortFastSprite reads the whole record through A0.
                    c.RA = 2148577728u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                }
            }
        }
        // 0x8010B1D0: lw           $ra, 0x5C($sp)
        c.RA = ((PSMemory)m).ReadU32(c.SP + 92u);
        // Saved registers are reloaded from the offsets used at entry. Every path, including the
        // early exits, reaches this point.
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 92u, c.RA);
        // 0x8010B1D4: lw           $s2, 0x58($sp)
        c.S2 = ((PSMemory)m).ReadU32(c.SP + 88u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 88u, c.S2);
        // 0x8010B1D8: lw           $s1, 0x54($sp)
        c.S1 = ((PSMemory)m).ReadU32(c.SP + 84u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 84u, c.S1);
        // 0x8010B1DC: lw           $s0, 0x50($sp)
        c.S0 = ((PSMemory)m).ReadU32(c.SP + 80u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 80u, c.S0);
        // 0x8010B1E0: jr           $ra
        // 0x8010B1E4: _addiu       $sp, $sp, 0x60
        uint prev37 = c.SP;
        c.SP = c.SP + 96u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 96, c.SP, prev37);
        return;
    }

    }
}
