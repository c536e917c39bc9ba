using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage2 // stage2
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80103364_stage2(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            var u = (PSMemory)m;
            uint s, t, v;
            // Byte 4 is cleared in only two cases: when func_80027134 returns -1, or when pending
            // byte 0xB was nonzero. Every other path leaves it as is.
            bool clearActive = true;
            
            if (c.V0 != 0)
            {
                c.RA = 0x80103374; // lui $ra, 0x8010; ori $ra, $ra, 0x3374
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80027134(c, m); // 0x80027134
                c.V1 = 0xFFFFFFFF; // addiu $v1, $zero, -1
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                // On a -1 result, byte 2 is cleared and control falls through, so byte 4 is
                // cleared too.
                if (c.V0 == c.V1)
                {
                    c.V0 = 0x80060000; // lui $v0, 0x8006
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    u.WriteU8(c.S1 + 2, 0); // sb $zero, 2($s1)
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 2, 0u);
                }
                else
                {
                    c.V0 = 0x80060000; // lui $v0, 0x8006
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    var address = c.V0 - 0x6CE4;
                    c.V0 = u.ReadU16(address); // lh $v0, -0x6CE4($v0)
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address, c.V0);
                    // Only zero versus nonzero is tested, so the sign of the loaded halfword does
                    // not affect the branch.
                    if (c.V0 != 0)
                    {
                        clearActive = false;
                    }
                    else
                    {
                        c.V1 = u.ReadU8(c.S1 + 0x5); // lbu $v1, 0x5($s1)
                        // Byte loads drop any tracked precision for the register instead of
                        // passing a value on.
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                        s = c.V1;
                        // Byte 5 is a state index. Only values 0 to 4 reach the jump table. Five
                        // or more leave byte 4 set and go straight to the epilogue.
                        c.V0 = c.V1 < 5u ? 1u : 0u; // sltiu $v0, $v1, 0x5
                        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, (ushort)5, c.V0, s);
                        if (c.V0 == 0)
                        {
                            c.V0 = 0x80100000; // lui $v0, 0x8010
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            clearActive = false;
                        }
                        else
                        {
                            c.V0 = 0x80100000; // lui $v0, 0x8010
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            t = c.V0;
                            c.V0 = c.V0 + 0x6EC; // addiu $v0, $v0, 0x6EC
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)0x6EC, c.V0, t);
                            s = c.V1;
                            // Each table entry is 4 bytes. For example, index 3 reads the word at
                            // 0x801006EC + 12 = 0x801006F8.
                            c.V1 = c.V1 << 2; // sll $v1, $v1, 2
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, s);
                            s = c.V1;
                            t = c.V0;
                            c.V1 = s + t; // addu $v1, $v1, $v0
                            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, s, t);
                            c.V0 = u.ReadU32(c.V1 + 0x0); // lw $v0, 0x0($v1)
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
                            // Returning here skips the epilogue, so the jump target has to restore
                            // RA, S1 and S0 and pop the 0x40 frame itself. func_80103438 and
                            // func_801034B8 both end that way.
                            Dispatcher.Call(c, m, c.V0); // jr $v0
                            return;
                        }
                    }
                }
            }
            else
            {
                c.V0 = u.ReadU8(c.S1 + 0xB); // lbu $v0, 0xB($s1)
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                if (c.V0 == 0)
                {
                    clearActive = false;
                }
                else
                {
                    c.A0 = 0x0; // move $a0, $zero
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                    c.RA = 0x80103700; // lui $ra, 0x8010; ori $ra, $ra, 0x3700
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80015C88(c, m); // 0x80015C88
                    // These fields are read after func_80015C88 returns, because that call may
                    // overwrite argument registers. S1 is a saved register, so it still points at
                    // the same object.
                    c.A1 = u.ReadU32(c.S1 + 0x58); // lw $a1, 0x58($s1)
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 0x58, c.A1);
                    c.A2 = u.ReadU32(c.S1 + 0x5C); // lw $a2, 0x5C($s1)
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S1 + 0x5C, c.A2);
                    c.A0 = c.S1; // move $a0, $s1
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                    c.RA = 0x80103710; // lui $ra, 0x8010; ori $ra, $ra, 0x3710
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80027CFC(c, m); // 0x80027CFC
                    // Clearing byte 0xB means this block runs once per time the byte is set.
                    u.WriteU8(c.S1 + 0xB, 0); // sb $zero, 0xB($s1)
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 0xB, 0u);
                    u.WriteU16(c.S1 + 0x54, 0); // sh $zero, 0x54($s1)
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S1 + 0x54, 0u);
                }
            }

            if (clearActive)
            {
                u.WriteU8(c.S1 + 0x4, 0); // sb $zero, 0x4($s1)
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 0x4, 0u);
            }

            // These offsets must match where the frame's prologue saved RA, S1 and S0.
            c.RA = u.ReadU32(c.SP + 0x38); // lw $ra, 0x38($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x38, c.RA);
            c.S1 = u.ReadU32(c.SP + 0x34); // lw $s1, 0x34($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x34, c.S1);
            c.S0 = u.ReadU32(c.SP + 0x30); // lw $s0, 0x30($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x30, c.S0);
            v = c.SP;
            c.SP = c.SP + 0x40; // addiu $sp, $sp, 0x40
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)0x40, c.SP, v);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80103438_stage2(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            var u = (PSMemory)m;
            uint s, t;
            
            // Operand values are captured before V1 is overwritten, so the tracker sees the
            // original inputs.
            s = c.V1;
            t = c.V0;
            c.V1 = s + t; // addu $v1, $v1, $v0
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, s, t);
            // V0 is stored unchanged at 0x7C, and 0x5C gets the sum. For example, V1 = 0x100 and
            // V0 = 0x20 store 0x120.
            u.WriteU32(c.S1 + 0x7C, c.V0); // sw $v0, 0x7C($s1)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 0x7C, c.V0);
            u.WriteU32(c.S1 + 0x5C, c.V1); // sw $v1, 0x5C($s1)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 0x5C, c.V1);
            c.RA = u.ReadU32(c.SP + 0x38); // lw $ra, 0x38($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x38, c.RA);
            c.S1 = u.ReadU32(c.SP + 0x34); // lw $s1, 0x34($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x34, c.S1);
            c.S0 = u.ReadU32(c.SP + 0x30); // lw $s0, 0x30($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x30, c.S0);
            s = c.SP;
            c.SP = c.SP + 0x40; // addiu $sp, $sp, 0x40
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)0x40, c.SP, s);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801034B8_stage2(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            var u = (PSMemory)m;
            uint s;
            
            c.V0 = 0x3; // addiu $v0, $zero, 0x3
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // Writing 3 to byte 5 sets the state index used by the jump table in func_80103364.
            // The value 3 is within the 0 to 4 range it accepts.
            u.WriteU8(c.S1 + 0x5, (byte)c.V0); // sb $v0, 0x5($s1)
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 0x5, c.V0);
            c.RA = u.ReadU32(c.SP + 0x38); // lw $ra, 0x38($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x38, c.RA);
            c.S1 = u.ReadU32(c.SP + 0x34); // lw $s1, 0x34($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x34, c.S1);
            c.S0 = u.ReadU32(c.SP + 0x30); // lw $s0, 0x30($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x30, c.S0);
            s = c.SP;
            c.SP = c.SP + 0x40; // addiu $sp, $sp, 0x40
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)0x40, c.SP, s);
        }

    }
}
