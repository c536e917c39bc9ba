/*
 * Steps up to 27 byte counters held in one shared memory region. A bitmask word picks which
 * indices change. The increment pass raises the counter at T1 + index while it is below 16 and
 * clears the byte at T0 + index. The decrement passes lower the counter at T2 + index while it is
 * positive and store T0 into T1 + index. The increment pass and func_801033E4 each take one off
 * the halfword count at base + 0x3b00. Once that count reads zero after the walk, each routine
 * clears the halfword at base + 0x3afc and its own mask word. Tables, index and mask travel in the
 * shared CpuContext registers, so values left in A0, A1, A2 and V0 stay visible to later code.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Pgxp.Pgxp;


namespace Recompiled;

public static partial class CastlevaniaChronicles_ending {

    /// <summary>
    /// Increment pass driven entirely by caller-set registers: A3 addresses the count, A0 + 2
    /// receives A2, T2 + 0x3b08 holds the mask word, T1 and T0 hold the tables, and A1 and A2 give
    /// the first index and its bit. Each iteration tests the single bit in A2 and then shifts it
    /// left once, so starting with A2 = 1 &lt;&lt; A1 pairs bit k with index k.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80103364_ending(CpuContext c, IMemory m) {
        // The byte, halfword and word accessors come from PSMemory, so any other IMemory makes
        // this cast throw InvalidCastException.
        var ps = (PSMemory)m;
// 0x80103364_0 (0): lhu $v0, 0x3b00($a3)
        c.V0 = ps.ReadU16(c.A3 + 15104);
        // Each CpuTracking block repeats the operation just done for the Pgxp tracker, naming MIPS
        // registers by number: 2 v0, 3 v1, 4 a0, 5 a1, 6 a2, 7 a3, 8 t0, 9 t1, 10 t2, 11 t3. Byte
        // loads and stores only invalidate.
        if (CpuTracking) { PgxpCpu.Lh(2, c.A3 + 15104, c.V0); }
// 0x80103368_1 (4): move $v1, $a2
        c.V1 = c.A2;
        if (CpuTracking) { PgxpCpu.Move(3, 6, c.V1); }
// 0x8010336C_2 (8): sh $v1, 0x2($a0)
        ps.WriteU16(c.A0 + 2, (ushort)c.V1);
        if (CpuTracking) { PgxpCpu.Sh(3, c.A0 + 2, c.V1);}
// 0x80103370_3 (12): addiu $v0, $v0, -0x1
        var oldCount = c.V0;
        // The count is read zero-extended and decremented in 32 bits. A stored 0 becomes
        // 0xFFFFFFFF, is written back as 0xFFFF, and is later read signed as -1, so it does not
        // finish the run.
        c.V0 = c.V0 - 1;
        if (CpuTracking) { PgxpCpu.Addi(2, 2, (short)-1, c.V0, oldCount);}
// 0x80103374_4 (16): sh $v0, 0x3b00($a3)
        ps.WriteU16(c.A3 + 15104, (ushort)c.V0);
        if (CpuTracking) { PgxpCpu.Sh(2, c.A3 + 15104, c.V0);}
        while (true) {
            // Called at the top of every iteration, so pending interrupts are serviced during the
            // walk rather than only after it.
            Interrupts.Poll(c, m);
// 0x80103378_5 (20): lw $v0, 0x3b08($t2)
            c.V0 = ps.ReadU32(c.T2 + 15112);
            if (CpuTracking) { PgxpCpu.Lw(2, c.T2 + 15112, c.V0); }
// 0x8010337C_6 (24): and $v0, $v0, $a2
            var bits = c.V0;
            var mask = c.A2;
            c.V0 = bits & mask;
            if (CpuTracking) { PgxpCpu.Bitwise(2, 2, 6, c.V0, bits, mask); }
            // With the bit clear, both tables are left alone and only A0 is set to A1 + T1. A0
            // therefore still ends up holding the last visited counter address.
            if (c.V0 == 0) {
// 0x80103384_8 (32): addu $a0, $a1, $t1
                var index = c.A1;
                var table = c.T1;
                c.A0 = index + table;
                if (CpuTracking) { PgxpCpu.Add(4, 5, 9, c.A0, index, table); }
            } else {
// 0x80103384_8 (32): addu $a0, $a1, $t1
                var index = c.A1;
                var table = c.T1;
                c.A0 = index + table;
                if (CpuTracking) { PgxpCpu.Add(4, 5, 9, c.A0, index, table); }
// 0x80103388_9 (36): lb $v0, 0x0($a0)
                c.V0 = (uint)(sbyte)ps.ReadU8(c.A0 + 0);
                if (CpuTracking) { PgxpCpu.Invalidate(2); }
// 0x8010338C_10 (40): lbu $v1, 0x0($a0)
                c.V1 = (uint)ps.ReadU8(c.A0 + 0);
                if (CpuTracking) { PgxpCpu.Invalidate(3); }
// 0x80103390_11 (44): slti $v0, $v0, 0x10
                var level = c.V0;
                // This is a signed test on the lb value. Counters 0..15, and bytes with the top
                // bit set (read as negative), are incremented, while 16..127 stay put. Example:
                // 0x0F becomes 0x10 and then stops; 0xFF reads as -1, and 255 + 1 = 256 stores as
                // 0x00.
                c.V0 = (int)c.V0 < 16 ? 1U : 0;
                if (CpuTracking) { PgxpCpu.Slti(2, 2, (short)16, c.V0, level); }
                if (c.V0 == 0) {
// 0x80103398_13 (52): addiu $v0, $v1, 0x1
                    var oldByte = c.V1;
                    // V0 = V1 + 1 is computed on both paths, so V0 holds the same value either
                    // way. Only the below-16 path stores it.
                    c.V0 = c.V1 + 1;
                    if (CpuTracking) { PgxpCpu.Addi(2, 3, (short)1, c.V0, oldByte);}
                } else {
// 0x80103398_13 (52): addiu $v0, $v1, 0x1
                    var oldByte = c.V1;
                    c.V0 = c.V1 + 1;
                    if (CpuTracking) { PgxpCpu.Addi(2, 3, (short)1, c.V0, oldByte);}
// 0x801033A0_14 (56): sb $v0, 0x0($a0)
                    ps.WriteU8(c.A0 + 0, (byte)c.V0);
                    if (CpuTracking) { PgxpCpu.InvalidateMem(c.A0, c.V0); }
                }
// 0x801033A4_15 (60): addu $v0, $a1, $t0
                var flagIndex = c.A1;
                var flagTable = c.T0;
                // Any set bit clears its byte at T0 + index, whether or not the counter moved.
                c.V0 = flagIndex + flagTable;
                if (CpuTracking) { PgxpCpu.Add(2, 5, 8, c.V0, flagIndex, flagTable); }
// 0x801033A8_16 (64): sb $zero, 0x0($v0)
                ps.WriteU8(c.V0 + 0, (byte)0);
                if (CpuTracking) { PgxpCpu.InvalidateMem(c.V0, 0); }
            }
// 0x801033AC_17 (68): addiu $a1, $a1, 0x1
            var oldIndex = c.A1;
            c.A1 = c.A1 + 1;
            if (CpuTracking) { PgxpCpu.Addi(5, 5, (short)1, c.A1, oldIndex);}
// 0x801033B0_18 (72): slti $v0, $a1, 0x1b
            var newIndex = c.A1;
            // The loop body always runs at least once, even when A1 starts at 27 or more. It stops
            // after the index that brings A1 to 27.
            c.V0 = (int)c.A1 < 27 ? 1U : 0;
            if (CpuTracking) { PgxpCpu.Slti(2, 5, (short)27, c.V0, newIndex); }
            if (c.V0 == 0) {
                break;
            }
// 0x801033B8_20 (80): sll $a2, $a2, 1
            var prevMask = c.A2;
            c.A2 = c.A2 << 1;
            if (CpuTracking) { PgxpCpu.Sll(6, 6, 1, c.A2, prevMask);}
        }
// 0x801033C8_25 (100): sll $a2, $a2, 1
        var lastMask = c.A2;
        // Inside the loop, the final index breaks out before its shift, so this shift leaves A2
        // one position past the last tested bit. For example, starting from 1 at index 0, A2
        // leaves as 1 << 27.
        c.A2 = c.A2 << 1;
        if (CpuTracking) { PgxpCpu.Sll(6, 6, 1, c.A2, lastMask);}
        // The count is reread through this constant base rather than through A3. It therefore
        // reflects the decrement above only when A3 held this same base.
        c.V0 = 2148597760;
        if (CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        var address1 = c.V0 + 15104;
        c.V0 = (uint)(short)ps.ReadU16(address1);
        if (CpuTracking) { PgxpCpu.Lh(2, address1, c.V0); }
        // A nonzero count means more passes remain. The routine returns with V0 holding the base
        // and the mask word untouched.
        if (c.V0 != 0) {
            c.V0 = 2148597760;
            if (CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            return;
        }
        c.V0 = 2148597760;
        if (CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        // When the count reaches zero, the halfword at base + 0x3afc and the mask word at base +
        // 0x3b08 are cleared, so a further pass finds no bits set.
        ps.WriteU16(c.V0 + 15100, (ushort)0);
        if (CpuTracking) { PgxpCpu.Sh(0, c.V0 + 15100, (uint)0); }
        c.V0 = 2148597760;
        if (CpuTracking) { PgxpCpu.Lui(2, c.V0); }
// 0x801033EC_9 (132): sw $zero, 0x3b08($v0)
        ps.WriteU32(c.V0 + 15112, 0);
        if (CpuTracking) { PgxpCpu.Sw(0, c.V0 + 15112, 0); }
    }

    /// <summary>
    /// Paced decrement pass. It counts the halfword at base + 0x3b02 down and runs the walk only
    /// when it reaches zero. It sets up every register itself: the mask word is at base + 0x3b0c,
    /// counters at base + 0x3ae0, and flags at base + 0x3ac0.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_801033E4(CpuContext c, IMemory m) {
        var ps = (PSMemory)m;
        c.A3 = 2148597760;
        if (CpuTracking) { PgxpCpu.Lui(7, c.A3); }
// 0x801033E8_1 (4): addiu $a0, $a3, 0x3b00
        var baseAddr = c.A3;
        c.A0 = c.A3 + 15104;
        if (CpuTracking) { PgxpCpu.Addi(4, 7, (short)15104, c.A0, baseAddr); }
// 0x801033EC_2 (8): lhu $v0, 0x2($a0)
        c.V0 = ps.ReadU16(c.A0 + 2);
        if (CpuTracking) { PgxpCpu.Lh(2, c.A0 + 2, c.V0); }
// 0x801033F0_3 (12): addiu $v0, $v0, -0x1
        var oldTimer = c.V0;
        c.V0 = c.V0 - 1;
        if (CpuTracking) { PgxpCpu.Addi(2, 2, (short)-1, c.V0, oldTimer);}
// 0x801033F4_4 (16): sh $v0, 0x2($a0)
        ps.WriteU16(c.A0 + 2, (ushort)c.V0);
        if (CpuTracking) { PgxpCpu.Sh(2, c.A0 + 2, c.V0);}
// 0x801033F8_5 (20): sll $v0, $v0, 16
        var timer = c.V0;
        // Shifting left by 16 keeps only the low halfword, matching the 16-bit stored value. A
        // timer of 3 becomes 2 and the routine returns; a timer of 1 becomes 0 and the pass runs.
        // A stored 0 wraps to 0xFFFF and waits 65535 more calls.
        c.V0 = c.V0 << 16;
        if (CpuTracking) { PgxpCpu.Sll(2, 2, 16, c.V0, timer);}
        if (c.V0 != 0) {
// 0x80103400_7 (28): addiu $a2, $zero, 0x1
            c.A2 = 1;
            if (CpuTracking) { PgxpCpu.Const(6, c.A2); }
            return;
        }
// 0x80103400_7 (28): addiu $a2, $zero, 0x1
        c.A2 = 1;
        if (CpuTracking) { PgxpCpu.Const(6, c.A2); }
// 0x80103404_8 (32): move $a1, $zero
        c.A1 = 0;
        if (CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
        c.T3 = 2148597760;
        if (CpuTracking) { PgxpCpu.Lui(11, c.T3); }
        c.V0 = 2148597760;
        if (CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        // T2 and T1 are the counter and flag table bases, each indexed by A1. T3 keeps the plain
        // base for reaching the mask word.
        var regionT2 = c.V0;
        c.T2 = c.V0 + 15072;
        if (CpuTracking) { PgxpCpu.Addi(10, 2, (short)15072, c.T2, regionT2); }
        c.V0 = 2148597760;
        if (CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        var regionT1 = c.V0;
        c.T1 = c.V0 + 15040;
        if (CpuTracking) { PgxpCpu.Addi(9, 2, (short)15040, c.T1, regionT1); }
// 0x8010341C_14 (56): move $t0, $a2
        c.T0 = c.A2;
        if (CpuTracking) { PgxpCpu.Move(8, 6, c.T0); }
// 0x80103420_15 (60): lhu $v0, 0x3b00($a3)
        c.V0 = ps.ReadU16(c.A3 + 15104);
        if (CpuTracking) { PgxpCpu.Lh(2, c.A3 + 15104, c.V0); }
// 0x80103424_16 (64): move $v1, $a2
        c.V1 = c.A2;
        if (CpuTracking) { PgxpCpu.Move(3, 6, c.V1); }
// 0x80103428_17 (68): sh $v1, 0x2($a0)
        ps.WriteU16(c.A0 + 2, (ushort)c.V1);
        if (CpuTracking) { PgxpCpu.Sh(3, c.A0 + 2, c.V1);}
// 0x8010342C_18 (72): addiu $v0, $v0, -0x1
        var oldCount = c.V0;
        c.V0 = c.V0 - 1;
        if (CpuTracking) { PgxpCpu.Addi(2, 2, (short)-1, c.V0, oldCount);}
// 0x80103430_19 (76): sh $v0, 0x3b00($a3)
        ps.WriteU16(c.A3 + 15104, (ushort)c.V0);
        if (CpuTracking) { PgxpCpu.Sh(2, c.A3 + 15104, c.V0);}
        while (true) {
            Interrupts.Poll(c, m);
            // This is the same loop and finish check as func_80103438_ending, reached here with A1
            // = 0 and A2 = 1.
            c.V0 = ps.ReadU32(c.T3 + 15116);
            if (CpuTracking) { PgxpCpu.Lw(2, c.T3 + 15116, c.V0); }
// 0x80103438_21 (84): and $v0, $v0, $a2
            var bits = c.V0;
            var mask = c.A2;
            c.V0 = bits & mask;
            if (CpuTracking) { PgxpCpu.Bitwise(2, 2, 6, c.V0, bits, mask); }
            if (c.V0 == 0) {
// 0x80103440_23 (92): addu $a0, $a1, $t2
                var index = c.A1;
                var table = c.T2;
                c.A0 = index + table;
                if (CpuTracking) { PgxpCpu.Add(4, 5, 10, c.A0, index, table); }
            } else {
// 0x80103440_23 (92): addu $a0, $a1, $t2
                var index = c.A1;
                var table = c.T2;
                c.A0 = index + table;
                if (CpuTracking) { PgxpCpu.Add(4, 5, 10, c.A0, index, table); }
// 0x80103444_24 (96): lb $v0, 0x0($a0)
                c.V0 = (uint)(sbyte)ps.ReadU8(c.A0 + 0);
                if (CpuTracking) { PgxpCpu.Invalidate(2); }
// 0x80103448_25 (100): lbu $v1, 0x0($a0)
                c.V1 = (uint)ps.ReadU8(c.A0 + 0);
                if (CpuTracking) { PgxpCpu.Invalidate(3); }
                // Decrement happens only while the signed byte is positive. For example, 3 becomes
                // 2, and 1 becomes 0 and then stays. Both 0 and 0x80..0xFF (read as negative) are
                // left unchanged.
                if ((int)c.V0 <= 0) {
// 0x80103454_28 (112): addiu $v0, $v1, -0x1
                    var oldByte = c.V1;
                    c.V0 = c.V1 - 1;
                    if (CpuTracking) { PgxpCpu.Addi(2, 3, (short)-1, c.V0, oldByte);}
                } else {
// 0x80103454_28 (112): addiu $v0, $v1, -0x1
                    var oldByte = c.V1;
                    c.V0 = c.V1 - 1;
                    if (CpuTracking) { PgxpCpu.Addi(2, 3, (short)-1, c.V0, oldByte);}
// 0x80103458_29 (116): sb $v0, 0x0($a0)
                    ps.WriteU8(c.A0 + 0, (byte)c.V0);
                    if (CpuTracking) { PgxpCpu.InvalidateMem(c.A0, c.V0); }
                }
// 0x8010345C_30 (120): addu $v0, $a1, $t1
                var flagIndex = c.A1;
                var flagTable = c.T1;
                c.V0 = flagIndex + flagTable;
                if (CpuTracking) { PgxpCpu.Add(2, 5, 9, c.V0, flagIndex, flagTable); }
// 0x80103460_31 (124): sb $t0, 0x0($v0)
                ps.WriteU8(c.V0 + 0, (byte)c.T0);
                if (CpuTracking) { PgxpCpu.InvalidateMem(c.V0, c.T0); }
            }
// 0x80103464_32 (128): addiu $a1, $a1, 0x1
            var oldIndex = c.A1;
            c.A1 = c.A1 + 1;
            if (CpuTracking) { PgxpCpu.Addi(5, 5, (short)1, c.A1, oldIndex);}
// 0x80103468_33 (132): slti $v0, $a1, 0x1b
            var newIndex = c.A1;
            c.V0 = (int)c.A1 < 27 ? 1U : 0;
            if (CpuTracking) { PgxpCpu.Slti(2, 5, (short)27, c.V0, newIndex); }
            if (c.V0 == 0) {
                break;
            }
// 0x80103470_35 (140): sll $a2, $a2, 1
            var prevMask = c.A2;
            c.A2 = c.A2 << 1;
            if (CpuTracking) { PgxpCpu.Sll(6, 6, 1, c.A2, prevMask);}
        }
// 0x80103480_40 (160): sll $a2, $a2, 1
        var lastMask = c.A2;
        // This extra shift makes up for the unshifted final index, as in the increment pass.
        c.A2 = c.A2 << 1;
        if (CpuTracking) { PgxpCpu.Sll(6, 6, 1, c.A2, lastMask);}
        c.V0 = 2148597760;
        if (CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        var address2 = c.V0 + 15104;
        // The count is reread sign-extended. Only zero falls through to the clearing below.
        c.V0 = (uint)(short)ps.ReadU16(address2);
        if (CpuTracking) { PgxpCpu.Lh(2, address2, c.V0); }
        if (c.V0 != 0) {
            c.V0 = 2148597760;
            if (CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            return;
        }
        c.V0 = 2148597760;
        if (CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        ps.WriteU16(c.V0 + 15100, (ushort)0);
        if (CpuTracking) { PgxpCpu.Sh(0, c.V0 + 15100, (uint)0); }
        c.V0 = 2148597760;
        if (CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        // Clearing the mask word at base + 0x3b0c leaves no bits for later passes.
        ps.WriteU32(c.V0 + 15116, 0);
        if (CpuTracking) { PgxpCpu.Sw(0, c.V0 + 15116, 0); }
    }

    /// <summary>
    /// Runs only the decrement walk and finish check of func_801033E4, skipping the timer and count
    /// updates. The caller must already have T3 at the base, T2 and T1 at the tables, A1 and A2 as
    /// index and matching bit, and T0 as the flag value.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80103438_ending(CpuContext c, IMemory m) {
        var ps = (PSMemory)m;
        while (true) {
            Interrupts.Poll(c, m);
            c.V0 = ps.ReadU32(c.T3 + 15116);
            if (CpuTracking) { PgxpCpu.Lw(2, c.T3 + 15116, c.V0); }
// 0x8010343C_1 (4): and $v0, $v0, $a2
            var bits = c.V0;
            var mask = c.A2;
            c.V0 = bits & mask;
            if (CpuTracking) { PgxpCpu.Bitwise(2, 2, 6, c.V0, bits, mask); }
            // With the bit clear, only A0 is pointed at the counter, and no memory is written.
            if (c.V0 == 0) {
// 0x80103444_3 (12): addu $a0, $a1, $t2
                var index = c.A1;
                var table = c.T2;
                c.A0 = index + table;
                if (CpuTracking) { PgxpCpu.Add(4, 5, 10, c.A0, index, table); }
            } else {
// 0x80103444_3 (12): addu $a0, $a1, $t2
                var index = c.A1;
                var table = c.T2;
                c.A0 = index + table;
                if (CpuTracking) { PgxpCpu.Add(4, 5, 10, c.A0, index, table); }
// 0x80103448_4 (16): lb $v0, 0x0($a0)
                c.V0 = (uint)(sbyte)ps.ReadU8(c.A0 + 0);
                if (CpuTracking) { PgxpCpu.Invalidate(2); }
// 0x8010344C_5 (20): lbu $v1, 0x0($a0)
                c.V1 = (uint)ps.ReadU8(c.A0 + 0);
                if (CpuTracking) { PgxpCpu.Invalidate(3); }
                // Same rule as the paced pass: a positive byte drops by one, while 0 and negative
                // bytes stay unchanged.
                if ((int)c.V0 <= 0) {
// 0x80103454_7 (28): addiu $v0, $v1, -0x1
                    var oldByte = c.V1;
                    c.V0 = c.V1 - 1;
                    if (CpuTracking) { PgxpCpu.Addi(2, 3, (short)-1, c.V0, oldByte);}
                } else {
// 0x80103454_7 (28): addiu $v0, $v1, -0x1
                    var oldByte = c.V1;
                    c.V0 = c.V1 - 1;
                    if (CpuTracking) { PgxpCpu.Addi(2, 3, (short)-1, c.V0, oldByte);}
// 0x80103458_8 (32): sb $v0, 0x0($a0)
                    ps.WriteU8(c.A0 + 0, (byte)c.V0);
                    if (CpuTracking) { PgxpCpu.InvalidateMem(c.A0, c.V0); }
                }
// 0x8010345C_9 (36): addu $v0, $a1, $t1
                var flagIndex = c.A1;
                var flagTable = c.T1;
                c.V0 = flagIndex + flagTable;
                if (CpuTracking) { PgxpCpu.Add(2, 5, 9, c.V0, flagIndex, flagTable); }
// 0x80103460_10 (40): sb $t0, 0x0($v0)
                ps.WriteU8(c.V0 + 0, (byte)c.T0);
                if (CpuTracking) { PgxpCpu.InvalidateMem(c.V0, c.T0); }
            }
// 0x80103464_11 (44): addiu $a1, $a1, 0x1
            var oldIndex = c.A1;
            c.A1 = c.A1 + 1;
            if (CpuTracking) { PgxpCpu.Addi(5, 5, (short)1, c.A1, oldIndex);}
// 0x80103468_12 (48): slti $v0, $a1, 0x1b
            var newIndex = c.A1;
            c.V0 = (int)c.A1 < 27 ? 1U : 0;
            if (CpuTracking) { PgxpCpu.Slti(2, 5, (short)27, c.V0, newIndex); }
            // The first iteration always runs before this test. Indices are compared as signed
            // values against 27.
            if (c.V0 == 0) {
                break;
            }
// 0x80103470_14 (56): sll $a2, $a2, 1
            var prevMask = c.A2;
            c.A2 = c.A2 << 1;
            if (CpuTracking) { PgxpCpu.Sll(6, 6, 1, c.A2, prevMask);}
        }
// 0x80103480_19 (76): sll $a2, $a2, 1
        var lastMask = c.A2;
        c.A2 = c.A2 << 1;
        if (CpuTracking) { PgxpCpu.Sll(6, 6, 1, c.A2, lastMask);}
        c.V0 = 2148597760;
        if (CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        var address3 = c.V0 + 15104;
        // The count at base + 0x3b00 is not decremented in this routine, so this test sees
        // whatever earlier code left there.
        c.V0 = (uint)(short)ps.ReadU16(address3);
        if (CpuTracking) { PgxpCpu.Lh(2, address3, c.V0); }
        if (c.V0 != 0) {
            c.V0 = 2148597760;
            if (CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            return;
        }
        c.V0 = 2148597760;
        if (CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        // When the count reaches zero, the halfword at base + 0x3afc and then the mask word at
        // base + 0x3b0c are cleared, as in func_801033E4.
        ps.WriteU16(c.V0 + 15100, (ushort)0);
        if (CpuTracking) { PgxpCpu.Sh(0, c.V0 + 15100, (uint)0); }
        c.V0 = 2148597760;
        if (CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        ps.WriteU32(c.V0 + 15116, 0);
        if (CpuTracking) { PgxpCpu.Sw(0, c.V0 + 15116, 0); }
    }
}
