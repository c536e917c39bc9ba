/*
 * Advances a word counter at S0 - 0x100C on each pass and, whenever it reaches 64, bumps the byte
 * at 0x800592D0, passes it to func_80018720, stores 18 at 0x80059286 and clears the counter. When
 * the signed halfword at 0x8005927E equals 11, a second stage with S0 = 0x80110000 calls
 * func_80014240 and func_8001CC04 and applies the same rollover at 32. Every path then calls
 * func_8001E0F0, func_80019854 and func_8001771C with A0 = S1, increments the word at 0x800592F8
 * and unwinds a 32-byte stack frame. All state passes through the CpuContext registers and guest
 * memory, and when Pgxp.CpuTracking is set each change is also reported to PgxpCpu using standard
 * MIPS register numbers (2 = V0, 3 = V1, 4 = A0, 5 = A1, 16 = S0, 17 = S1, 29 = SP, 31 = RA).
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

/// <summary>
/// Stage-4 recompiled functions.
/// </summary>
public static unsafe partial class CastlevaniaChronicles_stage4
{
    /// <summary>
    /// Expects S0 to hold a base address set by the caller, because S0 is read before this method
    /// assigns it. SP must point at a 32-byte frame that already holds saved S0, S1 and RA at
    /// offsets 16, 20 and 24, since those slots are reloaded before 32 is added to SP. This method
    /// never writes S1 before that reload.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80101314_stage4(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException when m is not a PSMemory; the uncast m is still
        // what each callee receives.
        PSMemory mem = (PSMemory)m;
        uint old = c.A0;
        c.A0 = c.A0 << 2;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(4, 4, 2, c.A0, old);
        }
        // A0 becomes 0x80060000 here and 0x8005A808 after the add below; with A1 = 0x4000 these
        // are the two arguments func_8001CC04 gets.
        c.A0 = 2147876864u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(4, c.A0);
        }
        // addiu $a0, $a0, -0x57f8
        old = c.A0;
        c.A0 = (uint)(c.A0 + (-22520));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(4, 4, (short)(-22520), c.A0, old);
        }
        // li $a1, 0x4000
        c.A1 = 16384u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(5, c.A1);
        }
        // jal 0x8001cc04
        c.RA = 2148537128u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        // RA was just set to 0x80101328 so a callee that saves or reads RA sees a real address,
        // but control comes back through the C# call itself, not through RA.
        CastlevaniaChronicles_main.func_8001CC04(c, m);
        // lw $v0, -0x100c($s0)
        c.V0 = mem.ReadU32((uint)(c.S0 - 4108));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, (uint)(c.S0 - 4108), c.V0);
        }
        // addiu $v0, $v0, 0x1
        old = c.V0;
        // The increment is plain uint arithmetic, so a stored 0xFFFFFFFF wraps to 0.
        c.V0 = (uint)(c.V0 + 1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(2, 2, (short)1, c.V0, old);
        }
        // sw $v0, -0x100c($s0)
        mem.WriteU32((uint)(c.S0 - 4108), c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, (uint)(c.S0 - 4108), c.V0);
        }
        // slti $v0, $v0, 0x40
        old = c.V0;
        // The int cast makes the test signed: a counter stored as 63 becomes 64 here, yields 0 and
        // takes the rollover branch, while any value at or above 0x80000000 reads as negative and
        // stays in the short branch. Starting from 0, the rollover therefore runs on every 64th
        // pass.
        c.V0 = ((int)c.V0 < 64) ? 1u : 0u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Slti(2, 2, (short)64, c.V0, old);
        }
        // bnez $v0
        if (c.V0 != 0)
        {
            // lui $v0, 0x8006
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
        }
        else
        {
            // lui $v0, 0x8006
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            // lui $v1, 0x8006
            c.V1 = 2147876864u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(3, c.V1);
            }
            // lui $a0, 0x8006
            c.A0 = 2147876864u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(4, c.A0);
            }
            // lbu $v0, -0x6d30($v1)
            c.V0 = mem.ReadU8((uint)(c.V1 - 27952));
            if (Pgxp.CpuTracking)
            {
                // Byte loads and stores call Invalidate or InvalidateMem instead of a
                // value-tracking call such as Lw or Sw.
                PgxpCpu.Invalidate(2);
            }
            // lbu $a0, -0x6d3c($a0)
            c.A0 = mem.ReadU8((uint)(c.A0 - 27964));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(4);
            }
            // addiu $v0, $v0, 0x1
            old = c.V0;
            // The loaded byte is incremented as a full word; WriteU8 keeps only the low 8 bits, so
            // 255 becomes 256 in V0, 0 in memory and 0 again in A1 after the 0xFF mask.
            c.V0 = (uint)(c.V0 + 1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 2, (short)1, c.V0, old);
            }
            // sb $v0, -0x6d30($v1)
            mem.WriteU8((uint)(c.V1 - 27952), (byte)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem((uint)(c.V1 - 27952), c.V0);
            }
            // andi $a1, $v0, 0xff
            old = c.V0;
            c.A1 = c.V0 & (uint)255;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Andi(5, 2, (ushort)255, c.A1, old);
            }
            // jal 0x80018720
            c.RA = 2148537188u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            // func_80018720 receives A0 = the byte from 0x800592C4 and A1 = the incremented byte
            // from 0x800592D0. V1 is reloaded afterwards because the callee shares the same
            // CpuContext and may leave any register changed.
            CastlevaniaChronicles_main.func_80018720(c, m);
            // lui $v1, 0x8006
            c.V1 = 2147876864u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(3, c.V1);
            }
            // li $v0, 0x12
            c.V0 = 18u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            // sb $v0, -0x6d7a($v1)
            mem.WriteU8((uint)(c.V1 - 28026), (byte)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem((uint)(c.V1 - 28026), c.V0);
            }
            // sw $zero, -0x100c($s0)
            mem.WriteU32((uint)(c.S0 - 4108), 0);
            // Clearing the counter restarts the 64-pass cycle; V0 is then set to 0x80060000, the
            // same value the short branch gives it, so the halfword read after the branch uses one
            // base on both paths.
            if (Pgxp.CpuTracking)
            {
                // Register 0 is the hardwired zero register, so the reported value is the constant
                // 0.
                PgxpCpu.Sw(0, (uint)(c.S0 - 4108), 0u);
            }
            // lui $v0, 0x8006
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
        }
        // lh $v1, -0x6d82($v0)
        c.V1 = (uint)(short)mem.ReadU16((uint)(c.V0 - 28034));
        // The halfword is sign-extended through short, so 0xFFFF reads as 0xFFFFFFFF; only an
        // exact 11 enters the second stage, and both branches first set S0 to 0x80110000.
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lh(3, (uint)(c.V0 - 28034), c.V1);
        }
        // addiu $v0, $zero, 0xb
        c.V0 = 11u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, c.V0);
        }
        // bne $v1, $v0
        if (c.V1 != c.V0)
        {
            // lui $s0, 0x8011
            c.S0 = 2148597760u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(16, c.S0);
            }
        }
        else
        {
            // lui $s0, 0x8011
            c.S0 = 2148597760u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(16, c.S0);
            }
            // lw $a0, -0x100c($s0)
            c.A0 = mem.ReadU32((uint)(c.S0 - 4108));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(4, (uint)(c.S0 - 4108), c.A0);
            }
            // move $a1, $s1
            c.A1 = c.S1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(5, 17, c.A1);
            }
            // sll $a0, $a0, 3
            old = c.A0;
            // A0 is the counter at 0x8010EFF4 times 8, for example 5 gives 40, and A1 is S1; these
            // are the arguments to func_80014240.
            c.A0 = c.A0 << 3;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(4, 4, 3, c.A0, old);
            }
            // jal 0x80014240
            c.RA = 2148537240u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            CastlevaniaChronicles_main.func_80014240(c, m);
            // lui $a0, 0x8006
            c.A0 = 2147876864u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(4, c.A0);
            }
            // addiu $a0, $a0, -0x57f8
            old = c.A0;
            c.A0 = (uint)(c.A0 + (-22520));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(4, 4, (short)(-22520), c.A0, old);
            }
            // li $a1, 0x1000
            c.A1 = 4096u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(5, c.A1);
            }
            // jal 0x8001cc04
            c.RA = 2148537256u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            // Same call as the first stage with the same A0 of 0x8005A808, but A1 = 0x1000 instead
            // of 0x4000.
            CastlevaniaChronicles_main.func_8001CC04(c, m);
            // lw $v0, -0x100c($s0)
            c.V0 = mem.ReadU32((uint)(c.S0 - 4108));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, (uint)(c.S0 - 4108), c.V0);
            }
            // addiu $v0, $v0, 0x1
            old = c.V0;
            // The counter is re-read from memory rather than taken from A0, because A0 was shifted
            // and then reused, and the callees may have changed memory in between.
            c.V0 = (uint)(c.V0 + 1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 2, (short)1, c.V0, old);
            }
            // sw $v0, -0x100c($s0)
            mem.WriteU32((uint)(c.S0 - 4108), c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, (uint)(c.S0 - 4108), c.V0);
            }
            // slti $v0, $v0, 0x20
            old = c.V0;
            // This stage rolls over at 32: a stored 31 becomes 32, yields 0 and runs the block
            // below.
            c.V0 = ((int)c.V0 < 32) ? 1u : 0u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Slti(2, 2, (short)32, c.V0, old);
            }
            // bnez $v0
            if (c.V0 != 0)
            {
                // lui $v1, 0x8006
                c.V1 = 2147876864u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(3, c.V1);
                }
            }
            else
            {
                // lui $v1, 0x8006
                c.V1 = 2147876864u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(3, c.V1);
                }
                // lui $a0, 0x8006
                c.A0 = 2147876864u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(4, c.A0);
                }
                // lbu $v0, -0x6d30($v1)
                c.V0 = mem.ReadU8((uint)(c.V1 - 27952));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(2);
                }
                // lbu $a0, -0x6d3c($a0)
                c.A0 = mem.ReadU8((uint)(c.A0 - 27964));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(4);
                }
                // addiu $v0, $v0, 0x1
                old = c.V0;
                // Same byte bump, func_80018720 call, store of 18 and counter reset as the 64-pass
                // rollover, applied here to the counter at 0x8010EFF4.
                c.V0 = (uint)(c.V0 + 1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 2, (short)1, c.V0, old);
                }
                // sb $v0, -0x6d30($v1)
                mem.WriteU8((uint)(c.V1 - 27952), (byte)c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem((uint)(c.V1 - 27952), c.V0);
                }
                // andi $a1, $v0, 0xff
                old = c.V0;
                c.A1 = c.V0 & (uint)255;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(5, 2, (ushort)255, c.A1, old);
                }
                // jal 0x80018720
                c.RA = 2148537312u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                CastlevaniaChronicles_main.func_80018720(c, m);
                // lui $v1, 0x8006
                c.V1 = 2147876864u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(3, c.V1);
                }
                // li $v0, 0x12
                c.V0 = 18u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                // sb $v0, -0x6d7a($v1)
                mem.WriteU8((uint)(c.V1 - 28026), (byte)c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem((uint)(c.V1 - 28026), c.V0);
                }
                // sw $zero, -0x100c($s0)
                mem.WriteU32((uint)(c.S0 - 4108), 0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(0, (uint)(c.S0 - 4108), 0u);
                }
            }
        }
        // move $a0, $s1
        c.A0 = c.S1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(4, 17, c.A0);
        }
        // li $a1, -1
        c.A1 = 4294967295u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(5, c.A1);
        }
        // jal 0x8001e0f0
        c.RA = 2148537340u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        // A1 = -1 reaches func_8001E0F0 as 0xFFFFFFFF. A0 is reloaded from S1 before this call and
        // the next two because each callee may overwrite A0; func_8001771C additionally gets A1 =
        // 16.
        CastlevaniaChronicles_main.func_8001E0F0(c, m);
        // move $a0, $s1
        c.A0 = c.S1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(4, 17, c.A0);
        }
        // jal 0x80019854
        c.RA = 2148537348u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        CastlevaniaChronicles_main.func_80019854(c, m);
        // move $a0, $s1
        c.A0 = c.S1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(4, 17, c.A0);
        }
        // li $a1, 0x10
        c.A1 = 16u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(5, c.A1);
        }
        // jal 0x8001771c
        c.RA = 2148537360u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        CastlevaniaChronicles_main.func_8001771C(c, m);
        // lui $v1, 0x8006
        c.V1 = 2147876864u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(3, c.V1);
        }
        // lw $v0, -0x6d08($v1)
        c.V0 = mem.ReadU32((uint)(c.V1 - 27912));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, (uint)(c.V1 - 27912), c.V0);
        }
        // lw $ra, 0x18($sp)
        c.RA = mem.ReadU32((uint)(c.SP + 24));
        // The saved RA, S1 and S0 are reloaded only after the last call, since each call in this
        // method overwrote RA with its own return address.
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, (uint)(c.SP + 24), c.RA);
        }
        // lw $s1, 0x14($sp)
        c.S1 = mem.ReadU32((uint)(c.SP + 20));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(17, (uint)(c.SP + 20), c.S1);
        }
        // lw $s0, 0x10($sp)
        c.S0 = mem.ReadU32((uint)(c.SP + 16));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(16, (uint)(c.SP + 16), c.S0);
        }
        // addiu $v0, $v0, 0x1
        old = c.V0;
        // The word at 0x800592F8 is incremented on every pass whichever branches ran, using V1 set
        // to 0x80060000 after the last call so the address comes from a known base.
        c.V0 = (uint)(c.V0 + 1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(2, 2, (short)1, c.V0, old);
        }
        // sw $v0, -0x6d08($v1)
        mem.WriteU32((uint)(c.V1 - 27912), c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, (uint)(c.V1 - 27912), c.V0);
        }
        // addiu $sp, $sp, 0x20
        old = c.SP;
        // Popping 32 bytes matches the frame slots read above; V0 is left holding the incremented
        // word when the method returns.
        c.SP = (uint)(c.SP + 32);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, (short)32, c.SP, old);
        }
        // jr $ra
        return;
    }
}
