using RecompOne.Runtime.Memory;using RecompOne.Runtime.Context;using RecompOne.Runtime.Pgxp;
namespace Recompiled
{
    /// <summary>
    /// These routines act on an object record addressed by A0. Each emulated step is followed by a
    /// tracker call that runs only when CPU tracking is on and receives the value just produced.
    /// </summary>
    public static partial class CastlevaniaChronicles_stage8
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80117558(CpuContext c, IMemory m) {PSMemory bp=(PSMemory)m;
            // 0x80117558: lw          $v0, 148($a0)
            c.V0 = bp.ReadU32(c.A0 + 148);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 148, c.V0);
            {
            // 0x8011755C: andi        $v0, $v0, 0x4000
            uint t = c.V0;

            c.V0 = c.V0 & 16384;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 16384, c.V0, t);
            }
            // This lui runs on both paths because it sits in the branch delay slot. Only the
            // bit-set path adds 0x4000, so A3 is 65536 or 81920.
            if (c.V0 == 0)
            {
            // 0x80117560: lui         $a3, 0x1
            c.A3 = 65536;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);

            }            else
            {
            // 0x80117560: lui         $a3, 0x1
            c.A3 = 65536;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
{
            // 0x80117564: ori         $a3, $a3, 0x4000
            uint t = c.A3;

            c.A3 = c.A3 | 16384;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(7, 7, 16384, c.A3, t);
}
            }
            // 0x80117568: lw          $v1, 88($a0)
            c.V1 = bp.ReadU32(c.A0 + 88);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 88, c.V1);
            // Negative words get 255 added before the arithmetic shift, so >>8 rounds toward zero
            // like division by 256. -300 gives -45>>8 = -1, where -300>>8 alone would give -2.
            if ((int)c.V1 >= 0)
            {
            // 0x80117570: lui         $v0, 0x8006
            c.V0 = 2147876864;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);

            }            else
            {
            // 0x80117570: lui         $v0, 0x8006
            c.V0 = 2147876864;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
{
            // 0x80117578: addiu       $v1, $v1, 0xFF
            uint t = c.V1;

            c.V1 = c.V1 + 255;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)255, c.V1, t);
}
            }
            // 0x80117580: lw          $v0, -0x57F8($v0)
            uint address = c.V0 - 22520;
            c.V0 = bp.ReadU32(address);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address, c.V0);
            if ((int)c.V0 >= 0)
            {
            {
            // 0x8011758C: sra         $v1, $v1, 8
            uint t = c.V1;

            c.V1 = (uint)((int)c.V1 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, t);
}
            }            else
            {
            {
            // 0x8011758C: sra         $v1, $v1, 8
            uint t = c.V1;

            c.V1 = (uint)((int)c.V1 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, t);
}
            {
            uint t = c.V0;

            c.V0 = c.V0 + 255;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)255, c.V0, t);
}
            }
            {
            uint t = c.V0;

            c.V0 = (uint)((int)c.V0 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, t);
            }
            {
            // 0x8011759C: subu        $v1, $v1, $v0
            uint t = c.V1;
            uint s = c.V0;
            // After the shift both operands lie within ±2^23, so this difference cannot overflow
            // and the negation below always yields a non-negative value.
            c.V1 = t - s;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, t, s);
            }
            // A negative difference is made positive with ~x + 1, and A3 is negated the same way,
            // so the sign moves from the distance into the A3 output. For example, -5 gives a
            // distance of 5 and A3 = 0xFFFF0000.
            if ((int)c.V1 >= 0)
            {
            c.V0 = ~(0 | c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 0, 3, c.V0, 0, c.V1);
            }            else
            {
            c.V0 = ~(0 | c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 0, 3, c.V0, 0, c.V1);
            {
            // 0x801175B4: addiu       $v1, $v0, 0x1
            uint t = c.V0;

            c.V1 = c.V0 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)1, c.V1, t);
            }
            c.V0 = ~(0 | c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 0, 7, c.V0, 0, c.A3);
            {
            uint t = c.V0;

            c.A3 = c.V0 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 2, (short)1, c.A3, t);
}
            }
            // 0x801175C0: lbu         $v0, 0x74($a0)
            c.V0 = bp.ReadU8(c.A0 + 116);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            {
            // 0x801175C4: subu        $v1, $v1, $v0
            uint t = c.V1;
            uint s = c.V0;
            c.V1 = t - s;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, t, s);
            }
            {
            uint t = c.V1;
            // V0 ends as 1 when the adjusted distance is -31 or more, and 0 otherwise. For
            // example, distance 10 minus byte 40 gives -30, so V0 is 1; minus byte 42 gives -32,
            // so V0 is 0.
            c.V0 = (uint)((int)c.V1 < -31 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)-31, c.V0, t);
            }
            {
            uint t = c.V0;

            c.V0 = c.V0 ^ 1;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)1, c.V0, t);
            }
            // 0x801175C8: sw          $v1, 0($a1)
            bp.WriteU32(c.A1, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A1, c.V1);
            // 0x801175CC: sw          $a3, 0($a2)
            bp.WriteU32(c.A2, c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.A2, c.A3);
        
}
        
        /// <summary>
        /// Decrements the halfword at offset 86 once per call. When it reaches zero, the routine
        /// flips bits in offset 164, reloads the counter and refills offsets 132 to 144 from a byte
        /// table. Bit 0x4000 of offset 148 picks which table entries are used.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_801175D4(CpuContext c, IMemory m) {PSMemory bp=(PSMemory)m;
            // 0x801175D4: lh          $v0, 0x56($a0)
            c.V0 = bp.ReadU16(c.A0 + 86);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 + 86, c.V0);
            {
            // 0x801175D8: addiu       $v0, $v0, -0x1
            uint t = c.V0;

            c.V0 = c.V0 - 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-1, c.V0, t);
}
            // 0x801175DC: sh          $v0, 0x56($a0)
            bp.WriteU16(c.A0 + 86, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 86, c.V0);
            {
            // 0x801175E0: andi        $v0, $v0, 0xFFFF
            uint t = c.V0;

            // Only a count going from 1 to 0 fires. A stored 0 decrements to 0xFFFF, which is
            // nonzero after masking, so it does not fire.
            c.V0 = c.V0 & 65535;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)65535, c.V0, t);
            }
            if (c.V0 != 0)
            {
            // 0x801175E4: addiu       $v1, $zero, 0x1
            c.V1 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);

            }            else
            {
            // 0x801175E4: addiu       $v1, $zero, 0x1
            c.V1 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            // 0x801175E8: lw          $v0, 0xA4($a0)
            c.V0 = bp.ReadU32(c.A0 + 164);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 164, c.V0);
            // 0x801175EC: sb          $v1, 0x5($a0)
            bp.WriteU8(c.A0 + 5, (byte)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 5, c.V1);
            // 0x801175F0: lw          $v1, 0x94($a0)
            c.V1 = bp.ReadU32(c.A0 + 148);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 148, c.V1);
            {
            // 0x801175F4: xori        $v0, $v0, 0x70
            uint t = c.V0;

            // XOR with 0x70 flips bits 4 to 6, so 0x10 becomes 0x60 and the next expiry turns it
            // back. Repeated expiries therefore alternate between two reload values.
            c.V0 = c.V0 ^ 112;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)112, c.V0, t);
            }
            {
            // 0x801175F8: andi        $v1, $v1, 0x4000
            uint t = c.V1;

            c.V1 = c.V1 & 16384;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, (ushort)16384, c.V1, t);
            }
            // 0x801175FC: sw          $v0, 0xA4($a0)
            bp.WriteU32(c.A0 + 164, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 164, c.V0);
            // The counter is reloaded on both paths from the low 16 bits of the toggled word. A
            // value of 0x60 gives 96 more calls before the next expiry.
            if (c.V1 != 0)
            {
            // 0x80117604: sh          $v0, 0x56($a0)
            bp.WriteU16(c.A0 + 86, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 86, c.V0);

            }            else
            {
            // 0x80117604: sh          $v0, 0x56($a0)
            bp.WriteU16(c.A0 + 86, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 86, c.V0);
            // 0x80117608: lui         $v0, 0x8012
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // 0x8011760C: sw          $zero, 0x84($a0)
            bp.WriteU32(c.A0 + 132, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 132, 0);
            // 0x80117610: lbu         $v1, -0x6704($v0)
            c.V1 = bp.ReadU8(c.V0 - 26372);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            {
            // 0x80117614: addiu       $v0, $v0, -0x6704
            uint t = c.V0;

            c.V0 = c.V0 - 26372;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-26372, c.V0, t);
            }
            // 0x80117618: sw          $zero, 0x8C($a0)
            bp.WriteU32(c.A0 + 140, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 140, 0);
            // 0x8011761C: sw          $v1, 0x88($a0)
            bp.WriteU32(c.A0 + 136, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 + 136, c.V1);
            // 0x80117620: lbu         $v0, 0x1($v0)
            c.V0 = bp.ReadU8(c.V0 + 1);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            // 0x80117624: sw          $v0, 0x90($a0)
            bp.WriteU32(c.A0 + 144, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 144, c.V0);
            // 0x80117628: jr          $ra
            // 0x8011762C: nop

            return;
            }
            // This path runs only when bit 0x4000 is set. It stores 16 in offset 132 and takes
            // bytes 32 and 33 from the same table.
            c.V0 = 16;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            bp.WriteU32(c.A0 + 132, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 132, c.V0);
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            {
            uint t = c.V0;

            c.V0 = c.V0 - 26372;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-26372, c.V0, t);
            }
            c.V1 = bp.ReadU8(c.V0 + 32);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            bp.WriteU32(c.A0 + 140, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 140, 0);
            bp.WriteU32(c.A0 + 136, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 + 136, c.V1);
            c.V0 = bp.ReadU8(c.V0 + 33);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            bp.WriteU32(c.A0 + 144, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 144, c.V0);
            }
        
}
        
        /// <summary>
        /// Adds 0x2000 to the word at offset 100 on each call. When bit 31 flips, it sets offsets
        /// 5, 132 to 144 (from table bytes 46 and 47), calls func_80015C88 with 19, and then resets
        /// offsets 96 and 100.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80117664(CpuContext c, IMemory m) {PSMemory bp=(PSMemory)m;
            {
            // 0x80117664: addiu       $sp, $sp, -0x18
            uint t = c.SP;

            // S0 and RA are saved because the jal overwrites RA, and S0 must keep the object
            // pointer across the call.
            c.SP = c.SP - 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-24, c.SP, t);
            }
            // 0x80117668: sw          $s0, 0x10($sp)
            bp.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            // 0x8011766C: move        $s0, $a0
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            // 0x80117670: sw          $ra, 0x14($sp)
            bp.WriteU32(c.SP + 20, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);
            // 0x80117674: lw          $v0, 0x64($s0)
            c.V0 = bp.ReadU32(c.S0 + 100);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 100, c.V0);
            // 0x80117678: move        $v1, $v0
            c.V1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
            {
            // 0x8011767C: addiu       $v0, $v0, 0x2000
            uint t = c.V0;

            c.V0 = c.V0 + 8192;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)8192, c.V0, t);
            }
            {
            // 0x80117680: xor         $v1, $v1, $v0
            uint t = c.V1;
            uint s = c.V0;
            // The sign bit here is set only when the old and new values differ in bit 31. Starting
            // from 0, it takes 262144 calls to reach 0x80000000. 0xFFFFF000 also fires, because it
            // wraps to 0x1000.
            c.V1 = t ^ s;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, t, s);
            }
            if ((int)c.V1 >= 0)
            {
            // 0x80117688: sw          $v0, 0x64($s0)
            bp.WriteU32(c.S0 + 100, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 100, c.V0);

            }            else
            {
            // 0x80117688: sw          $v0, 0x64($s0)
            bp.WriteU32(c.S0 + 100, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 100, c.V0);
            // 0x8011768C: addiu       $v0, $zero, 0x7
            c.V0 = 7;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // 0x80117690: sb          $v0, 0x5($s0)
            bp.WriteU8(c.S0 + 5, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 5, c.V0);
            // 0x80117694: addiu       $v0, $zero, 0x17
            c.V0 = 23;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // 0x80117698: sw          $v0, 0x84($s0)
            bp.WriteU32(c.S0 + 132, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 132, c.V0);
            // 0x8011769C: lui         $v0, 0x8012
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            {
            // 0x801176A0: addiu       $v0, $v0, -0x6704
            uint t = c.V0;

            c.V0 = c.V0 - 26372;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-26372, c.V0, t);
            }
            // 0x801176A4: lbu         $v1, 0x2E($v0)
            c.V1 = bp.ReadU8(c.V0 + 46);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            // 0x801176A8: sw          $zero, 0x8C($s0)
            bp.WriteU32(c.S0 + 140, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 140, 0);
            // 0x801176AC: sw          $v1, 0x88($s0)
            bp.WriteU32(c.S0 + 136, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 136, c.V1);
            // 0x801176B0: lbu         $v0, 0x2F($v0)
            c.V0 = bp.ReadU8(c.V0 + 47);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            // 0x801176B4: addiu       $a0, $zero, 0x13
            c.A0 = 19;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            // 0x801176B8: sw          $v0, 0x90($s0)
            bp.WriteU32(c.S0 + 144, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 144, c.V0);
            // 0x801176BC: jal         0x80015C88
            c.RA = 2148628164;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Recompiled.CastlevaniaChronicles_main.func_80015C88(c, m);
            // 0x801176C4: sw          $zero, 0x60($s0)
            bp.WriteU32(c.S0 + 96, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 96, 0);
            // 0x801176C8: sw          $zero, 0x64($s0)
            bp.WriteU32(c.S0 + 100, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 100, 0);
            }
            // 0x801176CC: lw          $ra, 0x14($sp)
            c.RA = bp.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20, c.RA);
            // 0x801176D0: lw          $s0, 0x10($sp)
            c.S0 = bp.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            {
            // 0x801176D4: jr          $ra
            // 0x801176D8: addiu       $sp, $sp, 0x18
            uint t = c.SP;

            c.SP = c.SP + 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, t);
            }
            return;
        
}
        
    }
}
