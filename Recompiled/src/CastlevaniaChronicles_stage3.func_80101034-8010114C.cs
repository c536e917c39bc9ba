using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Interrupts;
using static Recompiled.CastlevaniaChronicles_main;
namespace Recompiled;
/// <summary>
/// Each method follows one machine-code routine instruction by instruction. CPU registers live in
/// CpuContext and guest memory in PSMemory. An instruction in a branch delay slot is copied into
/// every path it runs on.
/// </summary>
public static partial class CastlevaniaChronicles_stage3 {
    /// <summary>
    /// Expects v1, s0, s2 and the 0x30-byte stack frame to be set on entry. It updates counters and
    /// tables, then finishes through the three shared routines and the frame release.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80101034_stage3(CpuContext c, IMemory m) {
        // Throws InvalidCastException unless m is a PSMemory.
        PSMemory mem = (PSMemory)m;
        // addiu       $v1, $v1, -0x57f8
        {
            // Every register update is paired with a PgxpCpu call when tracking is on. Leaving one
            // out would leave stale tracking for that register.
            uint t = c.V1;
            // 22520 is 0x57F8, so the byte incremented below sits at the incoming v1 - 0x57F8 +
            // 0x1D. The byte store wraps 255 to 0.
            c.V1 = c.V1 - 22520u;
            // ("addiu", $v1, t, -0x57f8) -> c.V1 = t + (short)-0x57f8
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)-0x57f8), c.V1, t);
        }
        // lbu         $v0, 0x1d($v1)
        c.V0 = mem.ReadU8(c.V1 + 29u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        // addiu       $v0, $v0, 0x1
        {
            uint t = c.V0;
            c.V0 = c.V0 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0x1), c.V0, t);
        }
        // sb          $v0, 0x1d($v1)
        mem.WriteU8(c.V1 + 29u, (byte)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 29u, c.V0);
        // lw          $v0, 0x262c($s0)
        c.V0 = mem.ReadU32(c.S0 + 9772u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 9772u, c.V0);
        // addiu       $v0, $v0, -0x100
        {
            uint t = c.V0;
            c.V0 = c.V0 - 256u;
            // ("addiu", $v0, t, -0x100) -> c.V0 = t + (short)-0x100
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)-0x100), c.V0, t);
        }
        // sltiu       $v0, $v0, 0x80
        {
            uint t = c.V0;
            // Subtracting 0x100 first turns this unsigned compare into a range test: only counter
            // values 0x100 through 0x17F pass. For example, 0x17F gives 0x7F and passes, while
            // 0xFF wraps to 0xFFFFFFFF and fails.
            c.V0 = c.V0 < unchecked((uint)((int)0x80)) ? 1u : 0u;
            // ("sltiu", $v0, t, 0x80) -> c.V0 = t < (uint)(int)(short)0x80 ? 1 : 0
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, unchecked((ushort)0x80), c.V0, t);
        }
        // beq         $v0, $zero
        if (c.V0 == 0u) {
            // lui         $v0, 0x8006
            c.V0 = 2147876864u;
            // The delay-slot lui runs whether or not the branch is taken, so it appears in both
            // arms; the same holds for each duplicated first line in the later if/else pairs.
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        } else {
            // lui         $v0, 0x8006
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // lh          $v1, -0x6db8($v0)
            c.V1 = mem.ReadU16(c.V0 - 28088u);
            // Within the 0x100..0x17F range, every call increments the halfword at 0x80059248 and
            // clears the byte at 0x8005A825.
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 - 28088u, c.V1);
            // lui         $a0, 0x8006
            c.A0 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            // sb          $zero, -0x57db($a0)
            mem.WriteU8(c.A0 - 22491u, (byte)(0u));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 - 22491u, 0u);
            // addiu       $v1, $v1, 0x1
            {
                uint t = c.V1;
                c.V1 = c.V1 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)0x1), c.V1, t);
            }
            // sh          $v1, -0x6db8($v0)
            mem.WriteU16(c.V0 - 28088u, (ushort)(c.V1));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 - 28088u, c.V1);
        }
        // lw          $v1, 0x262c($s0)
        c.V1 = mem.ReadU32(c.S0 + 9772u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 9772u, c.V1);
        // addiu       $v0, $zero, 0x100
        c.V0 = 256u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // bne         $v1, $v0
        if (c.V1 == c.V0) {
            // addiu       $a0, $zero, 0x8
            c.A0 = 8u;
            // Reached only when the counter is exactly 0x100, the first value of the tested range.
            // func_80015C88 then gets 8 in a0.
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            // jal         0x80015C88
            c.RA = 2148536460u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80015C88(c, m);
        }
        // lw          $v0, 0x262c($s0)
        c.V0 = mem.ReadU32(c.S0 + 9772u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 9772u, c.V0);
        // addiu       $v0, $v0, -0x100
        {
            uint t = c.V0;
            c.V0 = c.V0 - 256u;
            // ("addiu", $v0, t, -0x100) -> c.V0 = t + (short)-0x100
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)-0x100), c.V0, t);
        }
        // sltiu       $v0, $v0, 0x7
        {
            uint t = c.V0;
            // This uses the same unsigned range trick with a bound of 7, so only counter values
            // 0x100 through 0x106 run the table walk below.
            c.V0 = c.V0 < unchecked((uint)((int)0x7)) ? 1u : 0u;
            // ("sltiu", $v0, t, 0x7) -> c.V0 = t < (uint)(int)(short)0x7 ? 1 : 0
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, unchecked((ushort)0x7), c.V0, t);
        }
        // beq         $v0, $zero
        if (c.V0 == 0u) {
            // addiu       $a1, $zero, 0xc
            c.A1 = 12u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        } else {
            // addiu       $a1, $zero, 0xc
            c.A1 = 12u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            // addu        $a0, $zero, $zero
            c.A0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            // lui         $v0, 0x8006
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // addiu       $v0, $v0, -0x57b8
            {
                uint t = c.V0;
                c.V0 = c.V0 - 22456u;
                // ("addiu", $v0, t, -0x57b8) -> c.V0 = t + (short)-0x57b8
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)-0x57b8), c.V0, t);
            }
            // addiu       $v1, $v0, 0x54
            {
                uint t = c.V0;
                c.V1 = c.V0 + 84u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, unchecked((short)0x54), c.V1, t);
            }
            // Walks 84 entries (a0 = 0..83) of 180 bytes each, starting at 0x8005A848. v1 points
            // 0x54 bytes into the current entry, so the byte read below is at entry offset 1.
            while (true) {
                // Gives pending interrupts a chance to run on every pass of the walk.
                Poll(c, m);
                // lb          $v0, -0x53($v1)
                c.V0 = mem.ReadU8(c.V1 - 83u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                // bne         $v0, $a1
                if (c.V0 == c.A1) {
                    // lh          $v0, 0x0($v1)
                    c.V0 = mem.ReadU16(c.V1);
                    // Only entries whose byte at offset 1 equals 12 have their halfword at offset
                    // 0x54 decremented. The 16-bit store wraps 0 to 0xFFFF.
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1, c.V0);
                    // addiu       $v0, $v0, -0x1
                    {
                        uint t = c.V0;
                        c.V0 = c.V0 - 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)-0x1), c.V0, t);
                    }
                    // sh          $v0, 0x0($v1)
                    mem.WriteU16(c.V1, (ushort)(c.V0));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1, c.V0);
                }
                // addiu       $a0, $a0, 0x1
                {
                    uint t = c.A0;
                    c.A0 = c.A0 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)0x1), c.A0, t);
                }
                // slti        $v0, $a0, 0x54
                {
                    uint t = c.A0;
                    // This is a signed compare, so the loop exits once a0 reaches 84.
                    c.V0 = (int)(t) < unchecked((int)((int)0x54)) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, unchecked((short)0x54), c.V0, t);
                }
                // bne         $v0, $zero
                if (c.V0 == 0u) {
                    break;
                }
                // addiu       $v1, $v1, 0xb4
                {
                    uint t = c.V1;
                    c.V1 = c.V1 + 180u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)0xb4), c.V1, t);
                }
            }
            // addiu       $v1, $v1, 0xb4
            {
                // This add is the loop branch's delay slot, which also runs on exit. v1 therefore
                // ends one 180-byte stride past its pointer into the last entry.
                uint t = c.V1;
                c.V1 = c.V1 + 180u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)0xb4), c.V1, t);
            }
        }
        // lui         $s0, 0x8011
        c.S0 = 2148597760u;
        // s0 is reloaded here, so the increment targets 0x8011262C whatever s0 the earlier reads
        // used.
        if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
        // lw          $v0, 0x262c($s0)
        c.V0 = mem.ReadU32(c.S0 + 9772u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 9772u, c.V0);
        // addiu       $v0, $v0, 0x1
        {
            uint t = c.V0;
            // The counter is incremented only after the range tests above, so they all see the
            // value from before this call. On reaching 0x180 it is reset to zero below, so it
            // cycles through 384 values.
            c.V0 = c.V0 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0x1), c.V0, t);
        }
        // sw          $v0, 0x262c($s0)
        mem.WriteU32(c.S0 + 9772u, (uint)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 9772u, c.V0);
        // slti        $v0, $v0, 0x180
        {
            uint t = c.V0;
            c.V0 = (int)(t) < unchecked((int)((int)0x180)) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, unchecked((short)0x180), c.V0, t);
        }
        // bne         $v0, $zero
        if (c.V0 != 0u) {
            // lui         $v1, 0x8006
            c.V1 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        } else {
            // lui         $v1, 0x8006
            c.V1 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // lui         $a0, 0x8006
            c.A0 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            // lbu         $v0, -0x6d30($v1)
            c.V0 = mem.ReadU8(c.V1 - 27952u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            // lbu         $a0, -0x6d3c($a0)
            c.A0 = mem.ReadU8(c.A0 - 27964u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
            // addiu       $v0, $v0, 0x1
            {
                uint t = c.V0;
                c.V0 = c.V0 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0x1), c.V0, t);
            }
            // sb          $v0, -0x6d30($v1)
            mem.WriteU8(c.V1 - 27952u, (byte)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 27952u, c.V0);
            // andi        $a1, $v0, 0xff
            {
                uint t = c.V0;
                // The incremented value can reach 0x100 while the stored byte wraps to 0. The mask
                // gives func_80018720 the same value that was stored.
                c.A1 = c.V0 & 0xffu;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 2, unchecked((ushort)0xff), c.A1, t);
            }
            // jal         0x80018720
            c.RA = 2148536608u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80018720(c, m);
            // lui         $v1, 0x8006
            c.V1 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // addiu       $v0, $zero, 0xf
            c.V0 = 15u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // sb          $v0, -0x6d7a($v1)
            mem.WriteU8(c.V1 - 28026u, (byte)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 28026u, c.V0);
            // sw          $zero, 0x262c($s0)
            mem.WriteU32(c.S0 + 9772u, (uint)(0u));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 9772u, 0u);
        }
        // addu        $a0, $zero, $s2
        c.A0 = c.S2;
        // Each shared routine gets s2 in a0. func_8001E0F0 also gets -1 (0xFFFFFFFF) in a1, and
        // func_8001771C gets 16.
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
        // addiu       $a1, $zero, -0x1
        c.A1 = unchecked((uint)((int)-0x1));
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        // jal         0x8001E0F0
        c.RA = 2148536772u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8001E0F0(c, m);
        // addu        $a0, $zero, $s2
        c.A0 = c.S2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
        // jal         0x80019854
        c.RA = 2148536780u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80019854(c, m);
        // addu        $a0, $zero, $s2
        c.A0 = c.S2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
        // addiu       $a1, $zero, 0x10
        c.A1 = 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        // jal         0x8001771C
        c.RA = 2148536792u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8001771C(c, m);
        // lui         $v1, 0x8006
        c.V1 = 2147876864u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // lw          $v0, -0x6d08($v1)
        c.V0 = mem.ReadU32(c.V1 - 27912u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 - 27912u, c.V0);
        // lw          $ra, 0x2c($sp)
        c.RA = mem.ReadU32(c.SP + 44u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 44u, c.RA);
        // lw          $s2, 0x28($sp)
        c.S2 = mem.ReadU32(c.SP + 40u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 40u, c.S2);
        // lw          $s1, 0x24($sp)
        c.S1 = mem.ReadU32(c.SP + 36u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 36u, c.S1);
        // lw          $s0, 0x20($sp)
        c.S0 = mem.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 32u, c.S0);
        // addiu       $v0, $v0, 0x1
        {
            uint t = c.V0;
            c.V0 = c.V0 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0x1), c.V0, t);
        }
        // sw          $v0, -0x6d08($v1)
        mem.WriteU32(c.V1 - 27912u, (uint)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 - 27912u, c.V0);
        // jr          $ra
        // addiu       $sp, $sp, 0x30
        {
            uint t = c.SP;
            // The frame release is the jr delay slot, so it must run before returning.
            c.SP = c.SP + 48u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0x30), c.SP, t);
        }
        return;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010114C_stage3(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        // sll         $a0, $a0, 2
        {
            uint t = c.A0;
            // a0 is scaled in place, so func_80021E80 receives four times the incoming a0. s0
            // becomes 0x8005A848 + 4*a0; for example, a0 = 3 gives 0x8005A854.
            c.A0 = c.A0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 2, c.A0, t);
        }
        // lui         $v0, 0x8006
        c.V0 = 2147876864u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // addiu       $v0, $v0, -0x57b8
        {
            uint t = c.V0;
            c.V0 = c.V0 - 22456u;
            // ("addiu", $v0, t, -0x57b8) -> c.V0 = t + (short)-0x57b8
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)-0x57b8), c.V0, t);
        }
        // addu        $s0, $a0, $v0
        {
            uint t = c.A0;
            uint t2 = c.V0;
            // s0 is relied on across the two calls below, as the MIPS callee-saved convention
            // requires, for the fields at offsets 5 and 0x56.
            c.S0 = t + t2;
            if (Pgxp.CpuTracking) PgxpCpu.Add(16, 4, 2, c.S0, t, t2);
        }
        // jal         0x80021E80
        c.RA = 2148536672u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80021E80(c, m);
        // addu        $a0, $zero, $s2
        c.A0 = c.S2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
        // jal         0x80022118
        c.RA = 2148536680u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80022118(c, m);
        // lbu         $v1, 0x5($s0)
        c.V1 = mem.ReadU8(c.S0 + 5u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        // addiu       $v0, $zero, 0x2
        c.V0 = 2u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // bne         $v1, $v0
        if (c.V1 != c.V0) {
            // addu        $a1, $zero, $s2
            c.A1 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
        } else {
            // addu        $a1, $zero, $s2
            c.A1 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
            // lh          $a0, 0x56($s0)
            c.A0 = unchecked((uint)(int)(short)mem.ReadU16(c.S0 + 86u));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S0 + 86u, c.A0);
            // sll         $a0, $a0, 1
            {
                uint t = c.A0;
                // The halfword at offset 0x56 is doubled and passed to func_80014240 with a1 = s2.
                c.A0 = c.A0 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 1, c.A0, t);
            }
            // jal         0x80014240
            c.RA = 2148536708u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80014240(c, m);
            // lui         $v0, 0x8006
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // lw          $v1, -0x57f8($v0)
            c.V1 = mem.ReadU32(c.V0 - 22520u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 - 22520u, c.V1);
            // bgez        $v1
            if ((int)c.V1 >= 0) {
                // addiu       $a0, $v0, -0x57f8
                {
                    uint t = c.V0;
                    // a0 gets the address 0x8005A808 itself, not the word loaded from it, for the
                    // call to func_8001CC04.
                    c.A0 = c.V0 - 22520u;
                    // ("addiu", $a0, t, -0x57f8) -> c.A0 = t + (short)-0x57f8
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, unchecked((short)-0x57f8), c.A0, t);
                }
            } else {
                // addiu       $a0, $v0, -0x57f8
                {
                    uint t = c.V0;
                    c.A0 = c.V0 - 22520u;
                    // ("addiu", $a0, t, -0x57f8) -> c.A0 = t + (short)-0x57f8
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, unchecked((short)-0x57f8), c.A0, t);
                }
                // addiu       $v1, $v1, 0x7ff
                {
                    uint t = c.V1;
                    // Adding 2047 to a negative value makes the shift by 11 round toward zero,
                    // like signed division by 2048. For example, -1 becomes 2046 and gives 0
                    // instead of -1, and -4096 becomes -2049 and gives -2.
                    c.V1 = c.V1 + 2047u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)0x7ff), c.V1, t);
                }
            }
            // sra         $v0, $v1, 11
            c.V0 = (uint)((int)(uint)((int)((int)c.V1) >> 11));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 11, c.V0, c.V1);
            // slti        $v0, $v0, 0x258
            {
                uint t = c.V0;
                // Compares the rounded quotient with 600 (0x258) as a signed value.
                c.V0 = (int)(t) < unchecked((int)((int)0x258)) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, unchecked((short)0x258), c.V0, t);
            }
            // beq         $v0, $zero
            if (c.V0 == 0u) {
                // addiu       $a1, $zero, 0x4000
                c.A1 = 16384u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            } else {
                // addiu       $a1, $zero, 0x4000
                c.A1 = 16384u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                // addiu       $a1, $zero, 0x2000
                c.A1 = 8192u;
                // This overwrites the 0x4000 set by the delay slot, so a1 is 0x2000 when the
                // quotient is below 600 and 0x4000 otherwise.
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            }
            // jal         0x8001CC04
            c.RA = 2148536760u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8001CC04(c, m);
        }
        // addu        $a0, $zero, $s2
        c.A0 = c.S2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
        // addiu       $a1, $zero, -0x1
        c.A1 = unchecked((uint)((int)-0x1));
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        // jal         0x8001E0F0
        c.RA = 2148536772u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8001E0F0(c, m);
        // addu        $a0, $zero, $s2
        c.A0 = c.S2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
        // jal         0x80019854
        c.RA = 2148536780u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80019854(c, m);
        // addu        $a0, $zero, $s2
        c.A0 = c.S2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
        // addiu       $a1, $zero, 0x10
        c.A1 = 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        // jal         0x8001771C
        c.RA = 2148536792u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8001771C(c, m);
        // lui         $v1, 0x8006
        c.V1 = 2147876864u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // lw          $v0, -0x6d08($v1)
        c.V0 = mem.ReadU32(c.V1 - 27912u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 - 27912u, c.V0);
        // lw          $ra, 0x2c($sp)
        c.RA = mem.ReadU32(c.SP + 44u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 44u, c.RA);
        // lw          $s2, 0x28($sp)
        c.S2 = mem.ReadU32(c.SP + 40u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 40u, c.S2);
        // lw          $s1, 0x24($sp)
        c.S1 = mem.ReadU32(c.SP + 36u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 36u, c.S1);
        // lw          $s0, 0x20($sp)
        c.S0 = mem.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 32u, c.S0);
        // addiu       $v0, $v0, 0x1
        {
            uint t = c.V0;
            c.V0 = c.V0 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0x1), c.V0, t);
        }
        // sw          $v0, -0x6d08($v1)
        mem.WriteU32(c.V1 - 27912u, (uint)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 - 27912u, c.V0);
        // jr          $ra
        // addiu       $sp, $sp, 0x30
        {
            uint t = c.SP;
            c.SP = c.SP + 48u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0x30), c.SP, t);
        }
        return;
    }
}
