/*
 * Decides how to update the record at S1 from the gap between two values divided by 256: V1 as
 * passed in, and the word at 0x8005A808. The signed gap goes to SP+0x14 and its magnitude to
 * SP+0x10. S0 becomes 0 when bit 0x4000 of the word at S1+0x7C is set. Otherwise it becomes 1 for
 * a magnitude of 97 or more, 2 below 72, and 3 from 72 to 96, dropping to 0 when the low two bits
 * returned by func_80014754 are zero. Outcome 0 rewrites fields and calls func_80107344, outcomes
 * 1 and 2 share a tail writing ±0x12000 at S1+0x60, and outcome 3 changes nothing further. Every
 * path ends by restoring RA, S1 and S0 from the 0x28-byte frame at SP.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using System;
using System.Buffers;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage7
{
    /// <summary>
    /// Inputs arrive in registers rather than parameters: V1 holds the first value, S1 the base
    /// address of the record being updated, and SP a frame already holding saved registers. Results
    /// go only to memory and the frame, and the method returns with SP raised by 0x28.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining )]
    public static void func_8010759C_stage7(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        // The runtime memory must be a PSMemory; any other IMemory makes this cast throw
        // InvalidCastException before any register or memory changes.
        PSMemory mem = (PSMemory)m;
{
// bgez        $v1
if ((int)c.V1 >= 0) {
    {
    // addiu       $s0, $zero, 0x3
    c.S0 = 0 + 0x00000003;
// S0 is preset to 3 in the branch delay slot, so both arms set it; 3 stays the outcome unless a
// later test overwrites it.
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(16, c.S0);
    }
} else {
    {
    // addiu       $s0, $zero, 0x3
    c.S0 = 0 + 0x00000003;
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(16, c.S0);
    }
    {
    // addiu       $v1, $v1, 0xff
    uint reg_32_old = c.V1;
    // Adding 0xFF to a negative V1 before the arithmetic shift by 8 makes the shift round toward
    // zero like signed division by 256: -1 becomes 254 and shifts to 0, where -1 alone would shift
    // to -1.
    c.V1 = (uint)(int)((int)((int)c.V1 + (int)(short)0x000000FF));
// Each tracking call reports the instruction above it to PgxpCpu using MIPS register numbers (2 =
// V0, 3 = V1, 4 = A0, 16 = S0, 17 = S1, 29 = SP, 31 = RA), passing the new value and, for
// read-modify steps, the old one kept in reg_32_old.
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, unchecked((short)0x000000FF), c.V1, reg_32_old);
    }
}
}
{
// lui         $v0, 0x8006
c.V0 = 0 + 0x80060000;
// The sign-extended -0x57F8 displacement is subtracted from 0x80060000, so the load reads the word
// at 0x8005A808.
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
}
{
// lw          $v0, -0x57f8($v0)
uint address = (uint)c.V0 - 0x000057F8;
// The second value is read as a signed word and gets the same round-toward-zero division by 256 as
// V1.
c.V0 = (uint)(int)(mem.ReadU32(address));
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, address, c.V0);
}
{
// bgez        $v0
if ((int)c.V0 >= 0) {
    {
    // sra         $v1, $v1, 8
    uint reg_32_old = c.V1;
// This shift sits in the delay slot of the V0 sign test, so V1 is divided on both paths, while the
// +0xFF adjustment to V0 happens only on the negative path.
c.V1 = (uint)((int)c.V1 >> (int)8);
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 3, 8, c.V1, reg_32_old);
    }
} else {
    {
    // sra         $v1, $v1, 8
    uint reg_32_old = c.V1;
c.V1 = (uint)((int)c.V1 >> (int)8);
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 3, 8, c.V1, reg_32_old);
    }
    {
    // addiu       $v0, $v0, 0xff
    uint reg_32_old = c.V0;
    c.V0 = (uint)(int)((int)((int)c.V0 + (int)(short)0x000000FF));
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)0x000000FF), c.V0, reg_32_old);
    }
}
}
{
// sra         $v0, $v0, 8
uint reg_32_old = c.V0;
// This completes V0 / 256 toward zero. For example, -255 becomes 0 after +0xFF and shifts to 0,
// and -256 becomes -1 and shifts to -1.
c.V0 = (uint)((int)c.V0 >> (int)8);
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 8, c.V0, reg_32_old);
}
{
// subu        $v0, $v1, $v0
uint reg_32_old = c.V0;
// The signed gap is V1/256 minus V0/256, with unsigned wrap-around as in SUBU. For example, V1 =
// 0x6400 (100) and V0 = 0x1E00 (30) give 70.
c.V0 = (uint)((uint)c.V1 - (uint)c.V0);
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 3, 2, c.V0, unchecked((uint)c.V1), reg_32_old);
}
{
// sw          $v0, 0x10($sp)
mem.WriteU32((uint)((uint)c.SP + 0x00000010), (uint)c.V0);
// SP+0x10 first gets the signed gap and is overwritten with its magnitude below when the gap is
// negative, while SP+0x14 keeps the sign.
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw( 2, c.SP + 0x00000010,(uint)c.V0);
}
{
// bgez        $v0
if ((int)c.V0 >= 0) {
    {
    // sw          $v0, 0x14($sp)
    mem.WriteU32((uint)((uint)c.SP + 0x00000014), (uint)c.V0);
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw( 2, c.SP + 0x00000014,(uint)c.V0);
    }
} else {
    {
    // sw          $v0, 0x14($sp)
    mem.WriteU32((uint)((uint)c.SP + 0x00000014), (uint)c.V0);
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw( 2, c.SP + 0x00000014,(uint)c.V0);
    }
    {
    // nor         $v0, $zero, $v0
    uint reg_32_old = c.V0;
    // NOR with zero is bitwise NOT, and the following +1 completes two's-complement negation, so
    // -70 becomes 70.
    c.V0 = (uint)~(0u | (uint)c.V0);
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2, 0, 2, c.V0, 0u, reg_32_old);
    }
    {
    // addiu       $v0, $v0, 0x1
    uint reg_32_old = c.V0;
    c.V0 = (uint)(int)((int)((int)c.V0 + (int)(short)0x00000001));
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)0x00000001), c.V0, reg_32_old);
    }
    {
    // sw          $v0, 0x10($sp)
    mem.WriteU32((uint)((uint)c.SP + 0x00000010), (uint)c.V0);
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw( 2, c.SP + 0x00000010,(uint)c.V0);
    }
}
}
{
// lw          $v0, 0x7c($s1)
c.V0 = (uint)(int)(mem.ReadU32((uint)c.S1 + 0x0000007C));
// Bit 0x4000 of the word at S1+0x7C takes priority: when it is set, the distance tests are skipped
// and S0 becomes 0.
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, unchecked(c.S1 + 0x0000007C), c.V0);
}
{
// andi        $v0, $v0, 0x4000
uint reg_32_old = c.V0;
c.V0 = c.V0 & 0x00004000;
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, unchecked((ushort)0x00004000), c.V0, reg_32_old);
}
{
// beqz        $v0
if (c.V0 == 0) {
    {
    // lw          $v1, 0x10($sp)
    c.V1 = (uint)(int)(mem.ReadU32((uint)c.SP + 0x00000010));
// The magnitude is reloaded from SP+0x10, and the thresholds below compare it signed: 0x61 is 97
// and 0x48 is 72.
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, unchecked(c.SP + 0x00000010), c.V1);
    }
    {
    // slti        $v0, $v1, 0x61
    c.V0 = (uint)(((int)c.V1 < 0x00000061) ? 1 : 0);
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 3, unchecked((short)0x00000061), c.V0, unchecked((uint)c.V1));
    }
    {
    // bnez        $v0
    if (c.V0 != 0) {
        {
        // slti        $v0, $v1, 0x48
        c.V0 = (uint)(((int)c.V1 < 0x00000048) ? 1 : 0);
// Here the magnitude is below 97, and this test splits it at 72.
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 3, unchecked((short)0x00000048), c.V0, unchecked((uint)c.V1));
        }
        {
        // bnez        $v0
        if (c.V0 == 0) {
            {
            // addiu       $v0, $zero, 0x8
            c.V0 = 0 + 0x00000008;
// For a magnitude from 72 through 96, the halfword at S1+0x56 is set to 8 before the call, and S0
// keeps its preset 3 unless the call result changes it.
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            }
            {
            // sh          $v0, 0x56($s1)
            mem.WriteU16((uint)((uint)c.S1 + 0x00000056), (ushort)(uint)c.V0);
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh( 2, c.S1 + 0x00000056,c.V0);
            }
            {
            // jal         0x80014754
            c.RA = 0x8010762C;
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            // Only the low two bits of the value V0 holds after func_80014754 returns are used
            // next; the code that follows relies on S0 and S1 being unchanged across the call.
            CastlevaniaChronicles_main.func_80014754(c,m);
            }
            {
            // andi        $v0, $v0, 0x3
            uint reg_32_old = c.V0;
            // When the low two bits are 0, S0 drops to 0 and this case joins the set-0x4000-bit
            // outcome. Any other value keeps S0 at 3, which skips every later record update.
            c.V0 = c.V0 & 0x00000003;
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, unchecked((ushort)0x00000003), c.V0, reg_32_old);
            }
            {
            // bnez        $v0
            if (c.V0 != 0) {
                {
                // addiu       $a0, $zero, 0x1
                c.A0 = 0 + 0x00000001;
// A0 = 1 is set on every path so the following beq can single out S0 == 1.
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
                }
            } else {
                {
                // addiu       $a0, $zero, 0x1
                c.A0 = 0 + 0x00000001;
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
                }
                {
                // addu        $s0, $zero, $zero
                c.S0 = 0;
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 0, c.S0);
                }
                {
                // addiu       $a0, $zero, 0x1
                c.A0 = 0 + 0x00000001;
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
                }
            }
            }
        } else {
            {
            // addiu       $v0, $zero, 0x8
            c.V0 = 0 + 0x00000008;
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            }
            {
            // addiu       $s0, $zero, 0x2
            c.S0 = 0 + 0x00000002;
// A magnitude below 72 gives S0 = 2, which reaches the shared tail without negating the gap.
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(16, c.S0);
            }
            {
            // addiu       $a0, $zero, 0x1
            c.A0 = 0 + 0x00000001;
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
            }
        }
        }
    } else {
        {
        // slti        $v0, $v1, 0x48
        c.V0 = (uint)(((int)c.V1 < 0x00000048) ? 1 : 0);
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 3, unchecked((short)0x00000048), c.V0, unchecked((uint)c.V1));
        }
        {
        // addiu       $s0, $zero, 0x1
        c.S0 = 0 + 0x00000001;
// A magnitude of 97 or more gives S0 = 1, the only outcome whose gap is negated before the shared
// tail.
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(16, c.S0);
        }
        {
        // addiu       $a0, $zero, 0x1
        c.A0 = 0 + 0x00000001;
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
        }
    }
    }
} else {
    {
    // addu        $s0, $zero, $zero
    c.S0 = 0;
// With bit 0x4000 set, S0 = 0 selects the outcome that rewrites fields and calls func_80107344.
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 0, c.S0);
    }
    {
    // addiu       $a0, $zero, 0x1
    c.A0 = 0 + 0x00000001;
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
    }
}
}
// runTail marks the outcomes S0 = 1 and S0 = 2, which both continue into the block writing
// ±0x12000 at S1+0x60; it stays false for S0 0 and 3.
bool runTail = false;
{
// beq         $s0, $a0
if (c.S0 == c.A0) {
    {
    // slti        $v0, $s0, 0x2
    c.V0 = (uint)(((int)c.S0 < 0x00000002) ? 1 : 0);
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 16, unchecked((short)0x00000002), c.V0, unchecked((uint)c.S0));
    }
    {
    // lw          $v0, 0x14($sp)
    c.V0 = (uint)(int)(mem.ReadU32((uint)c.SP + 0x00000014));
// For S0 == 1, the slti result from the delay slot is replaced by this reload of the signed gap.
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, unchecked(c.SP + 0x00000014), c.V0);
    }
    {
    // nor         $v0, $zero, $v0
    uint reg_32_old = c.V0;
    // Negating the gap stored at SP+0x14 flips the sign the tail tests. With S0 = 1, a positive
    // gap therefore ends with -0x12000 at S1+0x60 and S1+6 = 0, the opposite of what S0 = 2
    // produces.
    c.V0 = (uint)~(0u | (uint)c.V0);
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2, 0, 2, c.V0, 0u, reg_32_old);
    }
    {
    // addiu       $v0, $v0, 0x1
    uint reg_32_old = c.V0;
    c.V0 = (uint)(int)((int)((int)c.V0 + (int)(short)0x00000001));
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)0x00000001), c.V0, reg_32_old);
    }
    {
    // sw          $v0, 0x14($sp)
    mem.WriteU32((uint)((uint)c.SP + 0x00000014), (uint)c.V0);
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw( 2, c.SP + 0x00000014,(uint)c.V0);
    }
    {
    // lui         $v0, 0x1
    c.V0 = 0 + 0x00010000;
// V0 = 0x10000 is the base into which the tail ORs 0x2000 to form 0x12000.
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
    }
    runTail = true;
} else {
    {
    // slti        $v0, $s0, 0x2
    c.V0 = (uint)(((int)c.S0 < 0x00000002) ? 1 : 0);
// S0 is now 0, 2 or 3, and slti separates 0 from 2 and 3.
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 16, unchecked((short)0x00000002), c.V0, unchecked((uint)c.S0));
    }
    {
    // bnez        $v0
    if (c.V0 != 0) {
        {
        // addiu       $v0, $zero, 0x4
        c.V0 = 0 + 0x00000004;
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
        }
        {
        // beqz        $s0
        if (c.S0 == 0) {
            {
            // sb          $v0, 0x5($s1)
            mem.WriteU8((uint)((uint)c.S1 + 0x00000005), (byte)(uint)c.V0);
// Byte 4 at S1+5 marks this outcome; the tail writes 3 there instead.
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S1 + 0x00000005,unchecked((uint)c.V0));
            }
            {
            // lw          $v0, 0x7c($s1)
            c.V0 = (uint)(int)(mem.ReadU32((uint)c.S1 + 0x0000007C));
// The word at S1+0x7C is read now but masked after the other clears. Writing it back ANDed with
// 0x3FFF drops bits 14 and up, so the 0x4000 bit that may have led here is cleared.
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, unchecked(c.S1 + 0x0000007C), c.V0);
            }
            {
            // sw          $zero, 0x60($s1)
            mem.WriteU32((uint)((uint)c.S1 + 0x00000060), 0);
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw( 0, c.S1 + 0x00000060,0u);
            }
            {
            // sb          $zero, 0x6($s1)
            mem.WriteU8((uint)((uint)c.S1 + 0x00000006), (byte)0);
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S1 + 0x00000006,0u);
            }
            {
            // lw          $v1, 0x14($sp)
            c.V1 = (uint)(int)(mem.ReadU32((uint)c.SP + 0x00000014));
// The signed gap decides S1+6: it was just zeroed and becomes 1 only when the gap is negative. The
// store to S1+0x7C happens on both paths as a delay slot.
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, unchecked(c.SP + 0x00000014), c.V1);
            }
            {
            // andi        $v0, $v0, 0x3fff
            uint reg_32_old = c.V0;
            c.V0 = c.V0 & 0x00003FFF;
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, unchecked((ushort)0x00003FFF), c.V0, reg_32_old);
            }
            {
            // bgez        $v1
            if ((int)c.V1 >= 0) {
                {
                // sw          $v0, 0x7c($s1)
                mem.WriteU32((uint)((uint)c.S1 + 0x0000007C), (uint)c.V0);
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw( 2, c.S1 + 0x0000007C,(uint)c.V0);
                }
            } else {
                {
                // sw          $v0, 0x7c($s1)
                mem.WriteU32((uint)((uint)c.S1 + 0x0000007C), (uint)c.V0);
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw( 2, c.S1 + 0x0000007C,(uint)c.V0);
                }
                {
                // sb          $a0, 0x6($s1)
                mem.WriteU8((uint)((uint)c.S1 + 0x00000006), (byte)(uint)c.A0);
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S1 + 0x00000006,unchecked((uint)c.A0));
                }
            }
            }
            {
            // addiu       $v0, $zero, 0x5
            c.V0 = 0 + 0x00000005;
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            }
            {
            // sw          $v0, 0x84($s1)
            mem.WriteU32((uint)((uint)c.S1 + 0x00000084), (uint)c.V0);
// Word 5 goes to S1+0x84 and zero to S1+0x8C; the tail writes 4 and zero to the same fields.
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw( 2, c.S1 + 0x00000084,c.V0);
            }
            {
            // lui         $v0, 0x8011
            c.V0 = 0 + 0x80110000;
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            }
            {
            // sw          $zero, 0x8c($s1)
            mem.WriteU32((uint)((uint)c.S1 + 0x0000008C), 0);
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw( 0, c.S1 + 0x0000008C,0u);
            }
            {
            // lbu         $v0, 0x7577($v0)
            c.V0 = (uint)mem.ReadU8((uint)c.V0 + 0x00007577);
// The byte at 0x80117577 (0x80110000 + 0x7577) is widened to a word for S1+0x90; the tail reads
// the byte at 0x80117575 instead.
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
            }
            {
            // addu        $a0, $zero, $s1
            uint reg_32_old = 0;
            // A0 = S1 passes the record's address to func_80107344; OR with zero is a plain
            // register copy.
            c.A0 = (uint)(reg_32_old | (uint)c.S1);
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 17, c.A0);
            }
            {
            // sw          $v0, 0x90($s1)
            mem.WriteU32((uint)((uint)c.S1 + 0x00000090), (uint)c.V0);
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw( 2, c.S1 + 0x00000090,(uint)c.V0);
            }
            {
            // jal         0x80107344
            c.RA = 0x801076B8;
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            // func_80107344 is the last step on this path, and only the frame restore follows its
            // return.
            func_80107344(c,m);
            }
        }
        }
    } else {
        {
        // addiu       $v0, $zero, 0x2
        c.V0 = 0 + 0x00000002;
// S0 = 2 sets runTail, while S0 = 3 leaves it false and goes straight to the frame restore; the V0
// = 0x10000 below runs either way as a delay slot.
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
        }
        {
        // beq         $s0, $v0
        runTail = c.S0 == c.V0;
            {
            // lui         $v0, 0x1
            c.V0 = 0 + 0x00010000;
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            }
        }
    }
    }
}
}
// This is the shared tail for S0 1 and 2, entered with V0 = 0x10000.
if (runTail) {
{
// addiu       $v1, $zero, 0x1
c.V1 = 0 + 0x00000001;
// S1+6 is set to 1 first and cleared again only when the gap at SP+0x14 is negative.
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(3, c.V1);
}
{
// sb          $v1, 0x6($s1)
mem.WriteU8((uint)((uint)c.S1 + 0x00000006), (byte)(uint)c.V1);
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S1 + 0x00000006,unchecked((uint)c.V1));
}
{
// lw          $v1, 0x14($sp)
c.V1 = (uint)(int)(mem.ReadU32((uint)c.SP + 0x00000014));
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, unchecked(c.SP + 0x00000014), c.V1);
}
{
// ori         $v0, $v0, 0x2000
uint reg_32_old = c.V0;
// 0x10000 | 0x2000 = 0x12000, the magnitude stored at S1+0x60.
c.V0 = reg_32_old | 0x00002000;
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(2, 2, unchecked((ushort)0x00002000), c.V0, reg_32_old);
}
{
// bgez        $v1
if ((int)c.V1 >= 0) {
    {
    // sw          $v0, 0x60($s1)
    mem.WriteU32((uint)((uint)c.S1 + 0x00000060), (uint)c.V0);
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw( 2, c.S1 + 0x00000060,(uint)c.V0);
    }
} else {
    {
    // sw          $v0, 0x60($s1)
    mem.WriteU32((uint)((uint)c.S1 + 0x00000060), (uint)c.V0);
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw( 2, c.S1 + 0x00000060,(uint)c.V0);
    }
    {
    // nor         $v0, $zero, $v0
    uint reg_32_old = c.V0;
    // For a negative gap, the stored value becomes -0x12000 (0xFFFEE000) and S1+6 is cleared; the
    // earlier store from the delay slot is overwritten.
    c.V0 = (uint)~(0u | (uint)c.V0);
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2, 0, 2, c.V0, 0u, reg_32_old);
    }
    {
    // addiu       $v0, $v0, 0x1
    uint reg_32_old = c.V0;
    c.V0 = (uint)(int)((int)((int)c.V0 + (int)(short)0x00000001));
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)0x00000001), c.V0, reg_32_old);
    }
    {
    // sb          $zero, 0x6($s1)
    mem.WriteU8((uint)((uint)c.S1 + 0x00000006), (byte)0);
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S1 + 0x00000006,0u);
    }
    {
    // sw          $v0, 0x60($s1)
    mem.WriteU32((uint)((uint)c.S1 + 0x00000060), (uint)c.V0);
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw( 2, c.S1 + 0x00000060,(uint)c.V0);
    }
}
}
{
// addiu       $v0, $zero, 0x3
c.V0 = 0 + 0x00000003;
// Byte 3 at S1+5 marks the tail outcomes, against 4 for S0 = 0.
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
}
{
// sb          $v0, 0x5($s1)
mem.WriteU8((uint)((uint)c.S1 + 0x00000005), (byte)(uint)c.V0);
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S1 + 0x00000005,unchecked((uint)c.V0));
}
{
// jal         0x80014754
c.RA = 0x8010770C;
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
CastlevaniaChronicles_main.func_80014754(c,m);
}
{
// andi        $v0, $v0, 0x1f
uint reg_32_old = c.V0;
// The call result is cut to 0..31 and offset by 24, so S1+0x56 gets a value from 24 to 55. For
// example, a result of 0x47 gives 7 + 24 = 31.
c.V0 = c.V0 & 0x0000001F;
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, unchecked((ushort)0x0000001F), c.V0, reg_32_old);
}
{
// addiu       $v0, $v0, 0x18
uint reg_32_old = c.V0;
c.V0 = (uint)(int)((int)((int)c.V0 + (int)(short)0x00000018));
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)0x00000018), c.V0, reg_32_old);
}
{
// sh          $v0, 0x56($s1)
mem.WriteU16((uint)((uint)c.S1 + 0x00000056), (ushort)(uint)c.V0);
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh( 2, c.S1 + 0x00000056,c.V0);
}
{
// addiu       $v0, $zero, 0x4
c.V0 = 0 + 0x00000004;
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
}
{
// sw          $v0, 0x84($s1)
mem.WriteU32((uint)((uint)c.S1 + 0x00000084), (uint)c.V0);
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw( 2, c.S1 + 0x00000084,c.V0);
}
{
// lui         $v0, 0x8011
c.V0 = 0 + 0x80110000;
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
}
{
// sw          $zero, 0x8c($s1)
mem.WriteU32((uint)((uint)c.S1 + 0x0000008C), 0);
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw( 0, c.S1 + 0x0000008C,0u);
}
{
// lbu         $v1, 0x7575($v0)
c.V1 = (uint)mem.ReadU8((uint)c.V0 + 0x00007575);
// The byte from 0x80117575 goes to S1+0x90 as a word.
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);
}
{
// lw          $v0, 0x7c($s1)
c.V0 = (uint)(int)(mem.ReadU32((uint)c.S1 + 0x0000007C));
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, unchecked(c.S1 + 0x0000007C), c.V0);
}
{
// andi        $v0, $v0, 0x7fff
uint reg_32_old = c.V0;
// Masking with 0x7FFF clears bit 15 and everything above but keeps 0x4000, unlike the 0x3FFF mask
// on the S0 = 0 path.
c.V0 = c.V0 & 0x00007FFF;
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, unchecked((ushort)0x00007FFF), c.V0, reg_32_old);
}
{
// sw          $v1, 0x90($s1)
mem.WriteU32((uint)((uint)c.S1 + 0x00000090), (uint)c.V1);
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw( 3, c.S1 + 0x00000090,(uint)c.V1);
}
{
// sw          $v0, 0x7c($s1)
mem.WriteU32((uint)((uint)c.S1 + 0x0000007C), (uint)c.V0);
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw( 2, c.S1 + 0x0000007C,(uint)c.V0);
}
}
{
// lw          $ra, 0x20($sp)
c.RA = (uint)(int)(mem.ReadU32((uint)c.SP + 0x00000020));
// This epilogue runs for every outcome. RA, S1 and S0 come back from SP+0x20, 0x1C and 0x18, and
// within the frame this method writes only the scratch words at 0x10 and 0x14, so those saved
// slots survive.
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, unchecked(c.SP + 0x00000020), c.RA);
}
{
// lw          $s1, 0x1c($sp)
c.S1 = (uint)(int)(mem.ReadU32((uint)c.SP + 0x0000001C));
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, unchecked(c.SP + 0x0000001C), c.S1);
}
{
// lw          $s0, 0x18($sp)
c.S0 = (uint)(int)(mem.ReadU32((uint)c.SP + 0x00000018));
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, unchecked(c.SP + 0x00000018), c.S0);
}
{
// addiu       $sp, $sp, 0x28
uint reg_32_old = c.SP;
// Adding 0x28 releases the frame the restored slots lived in; the C# return then stands in for the
// jump through RA.
c.SP = (uint)(int)((int)((int)c.SP + (int)(short)0x00000028));
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)0x00000028), c.SP, reg_32_old);
}
return;
}
}
