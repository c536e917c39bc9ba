/*
 * Per-call update for an object whose address arrives in A0. It copies three seven-word tables
 * from 0x801001BC, 0x801001D8 and 0x801001F4 into its stack frame. Then, unless func_80027134
 * returns 0xFFFFFFFF, it steps two countdowns held in the object. The word at offset 0x74 drops by
 * one per call, and the call that brings it to zero passes the first and second tables, pair by
 * pair, to func_80028890. When the halfword at offset 0x56 is already zero, a nonzero byte at 0xB
 * is consumed; if func_80014754 then returns a value with its low three bits clear, both
 * countdowns are re-armed, bit 0 of byte 5 is toggled, and the first and third tables go to
 * func_80028890.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage2
    {
        // Function: func_801024D0

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801024D0(CpuContext c, IMemory m)
        {
            // All memory access goes through the PSMemory view; the cast throws
            // InvalidCastException if m is some other IMemory implementation.
            PSMemory mem = (PSMemory)m;
            // Scratch copies of operand values, taken before a register is overwritten so the Pgxp
            // calls receive the inputs as well as the result.
            uint v0, src, lhs, rhs;
            uint sp = c.SP;
            // The 136-byte frame holds three 28-byte table copies at 0x10, 0x30 and 0x50 and six
            // saved registers from 0x70 to 0x87; the lowest 16 bytes stay free as the argument
            // area the MIPS calling convention reserves for callees.
            c.SP -= 0x88;  // 136
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -136, c.SP, sp); }
            // S0 to S4 are saved because this method keeps the object pointer, loop counter, table
            // cursors and record base in them across calls, and RA is saved because every call
            // below overwrites it.
            mem.WriteU32((uint)(c.SP + 0x7C), (uint)c.S3);  // sw $s3, 124($sp)
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, (uint)(c.SP + 124), (uint)c.S3); }
            c.V0 = 0x80100000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            mem.WriteU32((uint)(c.SP + 0x84), (uint)c.RA);  // sw $ra, 132($sp)
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, (uint)(c.SP + 132), (uint)c.RA); }
            mem.WriteU32((uint)(c.SP + 0x80), (uint)c.S4);  // sw $s4, 128($sp)
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, (uint)(c.SP + 128), (uint)c.S4); }
            mem.WriteU32((uint)(c.SP + 0x78), (uint)c.S2);  // sw $s2, 120($sp)
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, (uint)(c.SP + 120), (uint)c.S2); }
            mem.WriteU32((uint)(c.SP + 0x74), (uint)c.S1);  // sw $s1, 116($sp)
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, (uint)(c.SP + 116), (uint)c.S1); }
            mem.WriteU32((uint)(c.SP + 0x70), (uint)c.S0);  // sw $s0, 112($sp)
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, (uint)(c.SP + 112), (uint)c.S0); }
            v0 = c.V0;
            // The source address 0x801001BC is 0x80100000 + 444; the tracker is told about the
            // upper half and the add separately.
            c.T3 = 0x801001BC;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(11, 2, 444, c.T3, v0); }  // addiu $t3, $v0, 444
            // The first table is moved through T0 to T2 three words at a time, landing at SP+0x10
            // to SP+0x28.
            c.T0 = mem.ReadU32((uint)(c.T3));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.T3 + 0, c.T0); }  // lw $t0, 0($t3)
            c.T1 = mem.ReadU32((uint)(c.T3 + 4));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(9, c.T3 + 4, c.T1); }  // lw $t1, 4($t3)
            c.T2 = mem.ReadU32((uint)(c.T3 + 8));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(10, c.T3 + 8, c.T2); }  // lw $t2, 8($t3)
            mem.WriteU32((uint)(c.SP + 0x10), (uint)c.T0);  // sw $t0, 16($sp)
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, (uint)(c.SP + 16), (uint)c.T0); }
            mem.WriteU32((uint)(c.SP + 0x14), (uint)c.T1);  // sw $t1, 20($sp)
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(9, (uint)(c.SP + 20), (uint)c.T1); }
            mem.WriteU32((uint)(c.SP + 0x18), (uint)c.T2);  // sw $t2, 24($sp)
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(10, (uint)(c.SP + 24), (uint)c.T2); }
            c.T0 = mem.ReadU32((uint)(c.T3 + 12));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.T3 + 12, c.T0); }  // lw $t0, 12($t3)
            c.T1 = mem.ReadU32((uint)(c.T3 + 16));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(9, c.T3 + 16, c.T1); }  // lw $t1, 16($t3)
            c.T2 = mem.ReadU32((uint)(c.T3 + 20));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(10, c.T3 + 20, c.T2); }  // lw $t2, 20($t3)
            mem.WriteU32((uint)(c.SP + 0x1C), (uint)c.T0);  // sw $t0, 28($sp)
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, (uint)(c.SP + 28), (uint)c.T0); }
            mem.WriteU32((uint)(c.SP + 0x20), (uint)c.T1);  // sw $t1, 32($sp)
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(9, (uint)(c.SP + 32), (uint)c.T1); }
            mem.WriteU32((uint)(c.SP + 0x24), (uint)c.T2);  // sw $t2, 36($sp)
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(10, (uint)(c.SP + 36), (uint)c.T2); }
            c.T0 = mem.ReadU32((uint)(c.T3 + 24));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.T3 + 24, c.T0); }  // lw $t0, 24($t3)
            mem.WriteU32((uint)(c.SP + 0x28), (uint)c.T0);  // sw $t0, 40($sp)
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, (uint)(c.SP + 40), (uint)c.T0); }
            // Second copy: 0x801001D8
            c.V0 = 0x80100000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            v0 = c.V0;
            // 0x801001D8 is 0x801001BC + 28, so the three source tables sit back to back and each
            // copy takes exactly the next seven words.
            c.T3 = 0x801001D8;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(11, 2, 472, c.T3, v0); }
            c.T0 = mem.ReadU32((uint)(c.T3));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.T3, c.T0); }
            c.T1 = mem.ReadU32((uint)(c.T3 + 4));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(9, c.T3 + 4, c.T1); }
            c.T2 = mem.ReadU32((uint)(c.T3 + 8));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(10, c.T3 + 8, c.T2); }
            // The second table lands at SP+0x30 to SP+0x48, where the first loop reads its A3
            // values.
            mem.WriteU32((uint)(c.SP + 0x30), (uint)c.T0);  // sw $t0, 48($sp)
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, (uint)(c.SP + 48), (uint)c.T0); }
            mem.WriteU32((uint)(c.SP + 0x34), (uint)c.T1);  // sw $t1, 52($sp)
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(9, (uint)(c.SP + 52), (uint)c.T1); }
            mem.WriteU32((uint)(c.SP + 0x38), (uint)c.T2);  // sw $t2, 56($sp)
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(10, (uint)(c.SP + 56), (uint)c.T2); }
            c.T0 = mem.ReadU32((uint)(c.T3 + 12));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.T3 + 12, c.T0); }
            c.T1 = mem.ReadU32((uint)(c.T3 + 16));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(9, c.T3 + 16, c.T1); }
            c.T2 = mem.ReadU32((uint)(c.T3 + 20));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(10, c.T3 + 20, c.T2); }
            mem.WriteU32((uint)(c.SP + 0x3C), (uint)c.T0);  // sw $t0, 60($sp)
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, (uint)(c.SP + 60), (uint)c.T0); }
            mem.WriteU32((uint)(c.SP + 0x40), (uint)c.T1);  // sw $t1, 64($sp)
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(9, (uint)(c.SP + 64), (uint)c.T1); }
            mem.WriteU32((uint)(c.SP + 0x44), (uint)c.T2);  // sw $t2, 68($sp)
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(10, (uint)(c.SP + 68), (uint)c.T2); }
            c.T0 = mem.ReadU32((uint)(c.T3 + 24));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.T3 + 24, c.T0); }
            mem.WriteU32((uint)(c.SP + 0x48), (uint)c.T0);  // sw $t0, 72($sp)
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, (uint)(c.SP + 72), (uint)c.T0); }
            // Third copy: 0x801001F4
            c.V0 = 0x80100000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            v0 = c.V0;
            // The third source is 0x801001D8 + 28 = 0x801001F4; it is copied to SP+0x50 to SP+0x68
            // for the second loop.
            c.T3 = 0x801001F4;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(11, 2, 500, c.T3, v0); }
            c.T0 = mem.ReadU32((uint)(c.T3));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.T3, c.T0); }
            c.T1 = mem.ReadU32((uint)(c.T3 + 4));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(9, c.T3 + 4, c.T1); }
            c.T2 = mem.ReadU32((uint)(c.T3 + 8));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(10, c.T3 + 8, c.T2); }
            mem.WriteU32((uint)(c.SP + 0x50), (uint)c.T0);  // sw $t0, 80($sp)
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, (uint)(c.SP + 80), (uint)c.T0); }
            mem.WriteU32((uint)(c.SP + 0x54), (uint)c.T1);  // sw $t1, 84($sp)
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(9, (uint)(c.SP + 84), (uint)c.T1); }
            mem.WriteU32((uint)(c.SP + 0x58), (uint)c.T2);  // sw $t2, 88($sp)
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(10, (uint)(c.SP + 88), (uint)c.T2); }
            c.T0 = mem.ReadU32((uint)(c.T3 + 12));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.T3 + 12, c.T0); }
            c.T1 = mem.ReadU32((uint)(c.T3 + 16));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(9, c.T3 + 16, c.T1); }
            c.T2 = mem.ReadU32((uint)(c.T3 + 20));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(10, c.T3 + 20, c.T2); }
            mem.WriteU32((uint)(c.SP + 0x5C), (uint)c.T0);  // sw $t0, 92($sp)
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, (uint)(c.SP + 92), (uint)c.T0); }
            mem.WriteU32((uint)(c.SP + 0x60), (uint)c.T1);  // sw $t1, 96($sp)
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(9, (uint)(c.SP + 96), (uint)c.T1); }
            mem.WriteU32((uint)(c.SP + 0x64), (uint)c.T2);  // sw $t2, 100($sp)
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(10, (uint)(c.SP + 100), (uint)c.T2); }
            c.T0 = mem.ReadU32((uint)(c.T3 + 24));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.T3 + 24, c.T0); }
            mem.WriteU32((uint)(c.SP + 0x68), (uint)c.T0);  // sw $t0, 104($sp)
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, (uint)(c.SP + 104), (uint)c.T0); }
            // Setup loop state
            c.S3 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 4, c.S3); }
            // RA is loaded with the guest address that follows the call site, as a MIPS jal would,
            // so callees that save and restore RA see the expected value.
            c.RA = 0x801025C0;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            CastlevaniaChronicles_main.func_80027134(c, m);
            // A result of 0xFFFFFFFF (-1 as a signed word) skips every update and goes straight to
            // the epilogue; any other value, including 0, goes on.
            c.V1 = 0xFFFFFFFF;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
            if (c.V0 != c.V1)
            {
                // The word counter at offset 0x74 is left unchanged when it is zero; otherwise it
                // is decremented and written back.
                c.V0 = mem.ReadU32((uint)(c.S3 + 0x74));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S3 + 116, c.V0); }
                if (c.V0 == 0)
                {
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs); }
                }
                else
                {
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs); }
                    // Example: after the re-arm below stores 12, the twelfth later call that
                    // passes the check above takes the counter from 1 to 0 and runs the loop;
                    // calls after that see 0 and skip it.
                    mem.WriteU32((uint)(c.S3 + 0x74), (uint)c.V0);  // sw $v0, 116($s3)
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S3 + 116, c.V0); }
                    if (c.V0 == 0)
                    {
                        // S1 counts passes, S4 holds the record base 0x8010EA7C (0x80110000 -
                        // 5508), S2 walks the second table and S0 walks the first; all are
                        // callee-saved, so they persist across func_80028890.
                        c.S1 = 0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 0, c.S1); }
                        c.V0 = 0x80110000;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        src = c.V0;
                        c.S4 = c.V0 - 5508;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(20, 2, -5508, c.S4, src); }
                        c.S2 = c.SP + 0x30;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 29, 48, c.S2, c.SP); }
                        c.S0 = c.SP + 0x10;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 29, 16, c.S0, c.SP); }
                        // A1 serves both as the 4-byte cursor stride and as the value left in A1
                        // when func_80028890 is called.
                        c.A1 = 4;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                        // Loop over the seven entries of the first table
                        for (;;) {
                            // The runtime gets a chance to service pending interrupts on every
                            // pass, since the loop does not return to the caller between its seven
                            // calls.
                            RecompOne.Runtime.Interrupts.Poll(c, m);
                            c.A2 = 960;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                            // A3 takes the current second-table word and A0 the matching
                            // first-table word; both cursors then advance by 4.
                            c.A3 = mem.ReadU32((uint)(c.S2));
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, c.S2, c.A3); }
                            lhs = c.S2;
                            rhs = c.A1;
                            c.S2 = lhs + rhs;
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(18, 18, 5, c.S2, lhs, rhs); }
                            c.A0 = mem.ReadU32((uint)(c.S0));
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0, c.A0); }
                            lhs = c.S0;
                            rhs = c.A1;
                            c.S0 = lhs + rhs;
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(16, 16, 5, c.S0, lhs, rhs); }
                            src = c.S1;
                            c.S1 = src + 1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, 1, c.S1, src); }
                            src = c.A0;
                            // The first-table word is scaled to an 8-byte record offset from S4: a
                            // word of 3 gives 3 << 3 = 24, so A0 = 0x8010EA7C + 24 = 0x8010EA94.
                            c.A0 = src << 3;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 3, c.A0, src); }
                            lhs = c.A0;
                            rhs = c.S4;
                            c.A0 = lhs + rhs;
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 20, c.A0, lhs, rhs); }
                            c.RA = 0x80102620;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                            // The callee receives A0 = record address, A1 = 4, A2 = 960 and A3 =
                            // the second-table word.
                            CastlevaniaChronicles_main.func_80028890(c, m);
                            src = c.S1;
                            // S1 was incremented before the call, so after pass n the test
                            // compares n with 7: passes 1 to 6 continue and the seventh exits,
                            // which gives exactly seven calls, one per table word.
                            c.V0 = ((int)c.S1 < 7) ? 1u : 0u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 17, (short)7, c.V0, src); }
                            if (c.V0 == 0) break;
                            // A1 is reloaded because the callee may change argument registers.
                            c.A1 = 4;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                        }
                        c.A1 = 4;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                    }
                }
                // The halfword counter at offset 0x56 is read unsigned and handled on every call
                // that passed the check above, whatever happened to the word counter.
                c.V0 = mem.ReadU16((uint)(c.S3 + 0x56));
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S3 + 86, c.V0); }
                // A nonzero value only counts down by one; the flag logic below runs only on a
                // call that finds the counter already at zero.
                if (c.V0 != 0)
                {
                    src = c.V0;
                    c.V0 = c.V0 - 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -1, c.V0, src); }
                    mem.WriteU16((uint)(c.S3 + 0x56), (ushort)c.V0);  // sh $v0, 86($s3)
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S3 + 86, c.V0); }
                }
                else
                {
                    src = c.V0;
                    c.V0 = c.V0 - 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -1, c.V0, src); }
                    // The byte at offset 0xB is a one-shot request: it is acted on only while the
                    // halfword counter is zero, and it is cleared as soon as it is found nonzero.
                    c.V0 = mem.ReadU8((uint)(c.S3 + 0xB));
                    // Byte loads and stores are not modelled by the tracker; it invalidates the
                    // register or memory word instead.
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                    uint flag = c.V0;
                    c.V0 = 0xFF;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    if (flag != 0)
                    {
                        // The byte is cleared before func_80014754 is called, so the request is
                        // consumed whether or not the low-bit test below succeeds; byte 2 of the
                        // object is set to 0xFF at the same time.
                        mem.WriteU8((uint)(c.S3 + 0xB), (byte)0);  // sb $0, 11($s3)
                        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S3 + 11, 0); }
                        mem.WriteU8((uint)(c.S3 + 0x2), (byte)c.V0);  // sb $v0, 2($s3)
                        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S3 + 2, c.V0); }
                        c.RA = 0x80102660;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        CastlevaniaChronicles_main.func_80014754(c, m);
                        src = c.V0;
                        // Only the low three bits of the result matter: 16 (low bits 0) re-arms,
                        // while 13 (low bits 5) does nothing more and leaves the halfword counter
                        // at zero.
                        c.V0 = c.V0 & 7;
                        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)7, c.V0, src); }
                        c.S1 = 0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 0, c.S1); }
                        if (c.V0 == 0)
                        {
                            // The record base is the same as in the first loop, but S2 now walks
                            // the third table at SP+0x50 while S0 again walks the first.
                            c.V0 = 0x80110000;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                            src = c.V0;
                            c.S4 = c.V0 - 5508;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(20, 2, -5508, c.S4, src); }
                            src = c.SP;
                            c.S2 = c.SP + 0x50;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 29, 80, c.S2, src); }
                            src = c.SP;
                            c.S0 = c.SP + 0x10;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 29, 16, c.S0, src); }
                            // Re-arm: the halfword counter restarts at 64, so the next 64 calls
                            // that pass the check only decrement it before the flag is looked at
                            // again. The word counter is set to 12 just below.
                            c.V0 = 0x40;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                            mem.WriteU16((uint)(c.S3 + 0x56), (ushort)c.V0);  // sh $v0, 86($s3)
                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S3 + 86, c.V0); }
                            c.V0 = mem.ReadU8((uint)(c.S3 + 0x5));
                            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                            c.V1 = 0xC;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
                            mem.WriteU32((uint)(c.S3 + 0x74), (uint)c.V1);  // sw $v1, 116($s3)
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S3 + 116, c.V1); }
                            src = c.V0;
                            // XOR with 1 flips bit 0 of byte 5 on each re-arm and leaves its other
                            // bits alone: 0x06 becomes 0x07, and 0x07 becomes 0x06.
                            c.V0 = c.V0 ^ 1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, (ushort)1, c.V0, src); }
                            mem.WriteU8((uint)(c.S3 + 0x5), (byte)c.V0);  // sb $v0, 5($s3)
                            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S3 + 5, c.V0); }
                            c.A1 = 4;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                            // Loop over the seven entries of the third table
                            for (;;) {
                                RecompOne.Runtime.Interrupts.Poll(c, m);
                                c.A2 = 960;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                                // A3 now comes from the third table, the only difference from the
                                // first loop; record addresses are built from the first table the
                                // same way.
                                c.A3 = mem.ReadU32((uint)(c.S2));
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, c.S2, c.A3); }
                                lhs = c.S2;
                                rhs = c.A1;
                                c.S2 = lhs + rhs;
                                if (Pgxp.CpuTracking) { PgxpCpu.Add(18, 18, 5, c.S2, lhs, rhs); }
                                c.A0 = mem.ReadU32((uint)(c.S0));
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0, c.A0); }
                                lhs = c.S0;
                                rhs = c.A1;
                                c.S0 = lhs + rhs;
                                if (Pgxp.CpuTracking) { PgxpCpu.Add(16, 16, 5, c.S0, lhs, rhs); }
                                src = c.S1;
                                c.S1 = src + 1;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, 1, c.S1, src); }
                                src = c.A0;
                                c.A0 = src << 3;
                                if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 3, c.A0, src); }
                                lhs = c.A0;
                                rhs = c.S4;
                                c.A0 = lhs + rhs;
                                if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 20, c.A0, lhs, rhs); }
                                c.RA = 0x801026C0;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                CastlevaniaChronicles_main.func_80028890(c, m);
                                src = c.S1;
                                // The exit test is the same as in the first loop: seven calls in
                                // all, one per table entry.
                                c.V0 = ((int)c.S1 < 7) ? 1u : 0u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 17, (short)7, c.V0, src); }
                                if (c.V0 == 0) break;
                                c.A1 = 4;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                            }
                            c.A1 = 4;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                        }
                    }
                }
            }
            // The epilogue restores RA and S0 to S4 from the frame and then releases the 136
            // bytes; it runs on every path, including the early exit on a -1 result.
            c.RA = mem.ReadU32((uint)(c.SP + 0x84));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 132, c.RA); }
            c.S4 = mem.ReadU32((uint)(c.SP + 0x80));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 128, c.S4); }
            c.S3 = mem.ReadU32((uint)(c.SP + 0x7C));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 124, c.S3); }
            c.S2 = mem.ReadU32((uint)(c.SP + 0x78));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 120, c.S2); }
            c.S1 = mem.ReadU32((uint)(c.SP + 0x74));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 116, c.S1); }
            c.S0 = mem.ReadU32((uint)(c.SP + 0x70));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 112, c.S0); }
            sp = c.SP;
            c.SP += 0x88;  // 136
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 136, c.SP, sp); }
        }
    }
}
