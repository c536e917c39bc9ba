/*
 * Draws a series of sprite rows through GsSortFastSprite, unless the second argument A1 is between
 * 10 and 26. In that case it jumps through a 17-entry word table at 0x801F005C using the
 * dispatcher. On the drawing path, A1 also selects a signed row-count byte at 0x80203AE0 + A1. A
 * byte table, chosen by the flag byte that V0 points at on entry, supplies a per-row offset. One
 * sprite record at SP+0x10 gets its constant fields once, then is patched each row from descriptor
 * bytes 0 to 5 found through the word at 0x80203B10. The incoming A0 is kept at SP+0x68 and passed
 * as the second argument of every sort call, with 0xB as the third.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;
using Recompiled;

namespace Recompiled;

public static unsafe partial class CastlevaniaChronicles_ending
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801034D0_ending(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException unless the IMemory passed in is a PSMemory; every
        // memory access below goes through ps.
        PSMemory ps = (PSMemory)m;
        // 801034D4 |   sw $s1, 0x44($sp)
        ps.WriteU32(c.SP + 0x0000_0044, c.S1);
        // Each Pgxp.CpuTracking block mirrors the operation before it into PgxpCpu using MIPS
        // register numbers (16 is S0, 17 S1, 4 A0, 29 SP); byte loads and byte stores call
        // Invalidate or InvalidateMem instead.
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 0x0000_0044, c.S1); }
        // 801034D8 |   sw $s0, 0x40($sp)
        ps.WriteU32(c.SP + 0x0000_0040, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 0x0000_0040, c.S0); }
        // 801034DC |   sw $a0, 0x68($sp)
        ps.WriteU32(c.SP + 0x0000_0068, c.A0);
        // A0 is parked at SP+0x68 because A0 is overwritten with the record address before each
        // sort call; every pass reloads this slot into A1.
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.SP + 0x0000_0068, c.A0); }
        // lbu $v0, 0($v0)
        c.V0 = ps.ReadU8(c.V0 + 0x0000_0000);
        // The byte is read from whatever address V0 holds on entry, so the caller must leave a
        // readable address there; only zero versus nonzero matters.
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
        // A nonzero flag picks the per-row byte table at 0x801F73E0 and zero picks 0x801F73D0; the
        // chosen base goes to SP+0x38 and each pass adds the row index S2 to it.
        if (c.V0 != unchecked((uint)((int)(0x0))))
        {
            c.V0 = unchecked((uint)((int)(0x801f_0000)));
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            c.V0 = unchecked((uint)((int)(0x801f_0000)));
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            { uint pgxpBase = c.V0; c.V0 = unchecked((uint)((int)(c.V0 + 0x0000_73e0))); if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)0x73e0, c.V0, pgxpBase); } }
        }
        else
        {
            c.V0 = unchecked((uint)((int)(0x801f_0000)));
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            { uint pgxpBase = c.V0; c.V0 = unchecked((uint)((int)(c.V0 + 0x0000_73d0))); if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)0x73d0, c.V0, pgxpBase); } }
        }
        // 80103528 |   sw $v0, 0x38($sp)
        ps.WriteU32(c.SP + 0x0000_0038, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 0x0000_0038, c.V0); }
        // 8010352C |   addiu $v0, $zero, 0x40
        c.V0 = unchecked((uint)((int)(0x0000_0040)));
        // The record at SP+0x10 follows the libgs GsSPRITE layout: 0x40 fills the attribute word,
        // and the halfwords at 0x20 and 0x22 get the CLUT position 0x3D0 and 0xB. The loop never
        // rewrites these fields.
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        // 80103530 |   sw $v0, 0x10($sp)
        ps.WriteU32(c.SP + 0x0000_0010, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 0x0000_0010, c.V0); }
        // 80103534 |   addiu $v0, $zero, 0x3d0
        c.V0 = unchecked((uint)((int)(0x0000_03d0)));
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        // 80103538 |   sh $v0, 0x20($sp)
        ps.WriteU16(c.SP + 0x0000_0020, unchecked((ushort)c.V0));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 0x0000_0020, c.V0); }
        // 8010353C |   addiu $v0, $zero, 0xb
        c.V0 = unchecked((uint)((int)(0x0000_000b)));
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        // 80103540 |   addiu $v1, $a1, -0xa
        { uint pgxpBase = c.A1; c.V1 = unchecked((uint)((int)(c.A1 + 0xFFFF_FFF6))); if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 5, (short)(-10), c.V1, pgxpBase); } }
        // 80103544 |   sh $v0, 0x22($sp)
        ps.WriteU16(c.SP + 0x0000_0022, unchecked((ushort)c.V0));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 0x0000_0022, c.V0); }
        // 80103548 |   sltiu $v0, $v1, 0x11
        { uint pgxpBase = c.V1; c.V0 = c.V1 < unchecked((uint)((int)(0x0000_0011))) ? 1u : 0u; if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 3, (ushort)0x0011, c.V0, pgxpBase); } }
        // V1 = A1 - 10 and the unsigned sltiu make a single range check: A1 from 10 to 26 gives V1
        // from 0 to 16 and V0 = 1. A1 below 10 wraps, e.g. A1 = 5 gives V1 = 0xFFFFFFFB, so it
        // takes the drawing path like A1 of 27 or more.
        if (c.V0 == unchecked((uint)((int)(0x0))))
        {
            c.V0 = unchecked((uint)((int)(0x801f_0000)));
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        }
        else
        {
            // 80103554 |   lui $v0, 0x801f
            c.V0 = unchecked((uint)((int)(0x801f_0000)));
            // Jump-table path: the target word sits at 0x801F005C + 4 * (A1 - 10); for A1 = 12
            // that is 0x801F0064.
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            // 80103558 |   addiu $v0, $v0, 0x5c
            { uint pgxpBase = c.V0; c.V0 = unchecked((uint)((int)(c.V0 + 0x0000_005c))); if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)0x005c, c.V0, pgxpBase); } }
            // 8010355C |   sll $v1, $v1, 2
            { uint pgxpBase = c.V1; c.V1 = unchecked((uint)((int)(c.V1 << 2))); if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 2, c.V1, pgxpBase); } }
            // 80103560 |   addu $v1, $v1, $v0
            { uint pgxpLhs = c.V1; uint pgxpRhs = c.V0; c.V1 = unchecked((uint)((int)(c.V1 + c.V0))); if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, pgxpLhs, pgxpRhs); } }
            // 80103564 |   lw $v0, 0($v1)
            c.V0 = ps.ReadU32(c.V1 + 0x0000_0000);
            // The loaded word is a code address handed to Dispatcher.Call.
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1, c.V0); }
            // jr $v0
            Dispatcher.Call(c, m, c.V0);
            // Returns right after the dispatched call, so the register reloads and the SP
            // adjustment at the end of this method do not run on this path.
            return;
        }
        // addiu $v0, $zero, 9
        c.V0 = unchecked((uint)((int)(0x0000_0009)));
        // Drawing path: tpage at record offset 0x1C is set to 9 once for all rows.
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        // sh $v0, 0x1c($sp)
        ps.WriteU16(c.SP + 0x0000_001c, unchecked((ushort)c.V0));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 0x0000_001c, c.V0); }
        // lui $v0, 0x8020
        c.V0 = unchecked((uint)((int)(0x8020_0000)));
        // A1 becomes 0x80203AE0 + A1, the address of the row-count byte; for A1 = 3 the count is
        // read from 0x80203AE3.
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        // addiu $v0, $v0, 0x3ae0
        { uint pgxpBase = c.V0; c.V0 = unchecked((uint)((int)(c.V0 + 0x0000_3ae0))); if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)0x3ae0, c.V0, pgxpBase); } }
        // addu $a1, $a1, $v0
        { uint pgxpLhs = c.A1; uint pgxpRhs = c.V0; c.A1 = unchecked((uint)((int)(c.A1 + c.V0))); if (Pgxp.CpuTracking) { PgxpCpu.Add(5, 5, 2, c.A1, pgxpLhs, pgxpRhs); } }
        // lb $v0, 0($a1)
        c.V0 = (uint)(((int)((sbyte)(ps.ReadU8(c.A1 + 0x0000_0000)))));
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
        // The count is loaded sign-extended and compared signed, so a count of 0 or of 0x80 to
        // 0xFF (negative) skips the loop; S2 is zeroed on both sides.
        if ((int)(c.V0) <= (int)(unchecked((uint)((int)(0x0)))))
        {
            // move $s2, $zero
            c.S2 = unchecked((uint)((int)(0x0)));
            if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 0, c.S2); }
        }
        else
        {
            // move $s2, $zero
            c.S2 = unchecked((uint)((int)(0x0)));
            if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 0, c.S2); }
            // lui $fp, 0x8020
            c.FP = unchecked((uint)((int)(0x8020_0000)));
            // FP and S7 are set once here and read inside the loop after sort calls: FP is the
            // base for reloading the descriptor pointer at FP + 0x3B10, and S7 is the value 1
            // stored at record offset 0x1A each row.
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(30, c.FP); }
            // addiu $s7, $zero, 1
            c.S7 = unchecked((uint)((int)(0x0000_0001)));
            if (Pgxp.CpuTracking) { PgxpCpu.Const(23, c.S7); }
            // sw $a1, 0x3c($sp)
            ps.WriteU32(c.SP + 0x0000_003c, c.A1);
            // The count byte's address is kept at SP+0x3C because A1 is reused as the sort call's
            // second argument; the end of each pass reads the count through this slot.
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(5, c.SP + 0x0000_003c, c.A1); }
            // addiu $a0, $sp, 0x10
            c.A0 = unchecked((uint)((int)(c.SP + 0x0000_0010)));
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 0x0010, c.A0, c.SP); }
            // One pass per row with S2 = 0, 1, 2, and so on. The count byte is read again at the
            // end of every pass, so a change to it between passes changes how many rows are drawn.
            while (true)
            {
                // Polls for pending interrupts at the top of each pass, before any record field is
                // rewritten.
                Interrupts.Poll(c, m);
                // lw $v0, 0x3b10($fp)
                c.V0 = ps.ReadU32(c.FP + 0x0000_3b10);
                // The word at 0x80203B10 is the descriptor address. It is fetched again after the
                // first sort call instead of being kept in V0.
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.FP + 0x0000_3b10, c.V0); }
                // lw $t0, 0x38($sp)
                c.T0 = ps.ReadU32(c.SP + 0x0000_0038);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.SP + 0x0000_0038, c.T0); }
                // lw $a1, 0x68($sp)
                c.A1 = ps.ReadU32(c.SP + 0x0000_0068);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.SP + 0x0000_0068, c.A1); }
                // addu $s0, $t0, $s2
                { uint pgxpLhs = c.T0; uint pgxpRhs = c.S2; c.S0 = unchecked((uint)((int)(c.T0 + c.S2))); if (Pgxp.CpuTracking) { PgxpCpu.Add(16, 8, 18, c.S0, pgxpLhs, pgxpRhs); } }
                // lbu $a2, 3($v0)
                c.A2 = ps.ReadU8(c.V0 + 0x0000_0003);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(6); }
                // lbu $v1, 0($s0)
                c.V1 = ps.ReadU8(c.S0 + 0x0000_0000);
                // S0 = table base + S2 selects this row's offset byte. It is read twice, once for
                // v and once for y.
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                // lbu $s6, 2($v0)
                c.S6 = ps.ReadU8(c.V0 + 0x0000_0002);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(22); }
                // addu $s5, $a2, $v1
                { uint pgxpLhs = c.A2; uint pgxpRhs = c.V1; c.S5 = unchecked((uint)((int)(c.A2 + c.V1))); if (Pgxp.CpuTracking) { PgxpCpu.Add(21, 6, 3, c.S5, pgxpLhs, pgxpRhs); } }
                // sb $s6, 0x1e($sp)
                ps.WriteU8(c.SP + 0x0000_001e, unchecked((byte)c.S6));
                // Descriptor byte 2 becomes u at 0x1E unchanged, while v at 0x1F is byte 3 plus
                // the row offset, cut to a byte; byte 3 = 0x20 and offset 5 give v = 0x25.
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 0x0000_001e, c.S6); }
                // sb $s5, 0x1f($sp)
                ps.WriteU8(c.SP + 0x0000_001f, unchecked((byte)c.S5));
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 0x0000_001f, c.S5); }
                // lbu $s3, 0($v0)
                c.S3 = ps.ReadU8(c.V0 + 0x0000_0000);
                // Descriptor byte 0 is stored as x at 0x14, byte 1 plus the row offset as y at
                // 0x16, and byte 4 as w at 0x18; only the low 16 bits of each value are written.
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(19); }
                // lbu $a3, 1($v0)
                c.A3 = ps.ReadU8(c.V0 + 0x0000_0001);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(7); }
                // lbu $v1, 0($s0)
                c.V1 = ps.ReadU8(c.S0 + 0x0000_0000);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                // lbu $s4, 4($v0)
                c.S4 = ps.ReadU8(c.V0 + 0x0000_0004);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(20); }
                // addiu $a2, $zero, 0xb
                c.A2 = unchecked((uint)((int)(0x0000_000b)));
                // A2 = 0xB is the priority argument, and A1 still holds the value reloaded from
                // SP+0x68 at the top of the pass.
                if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                // sh $s7, 0x1a($sp)
                ps.WriteU16(c.SP + 0x0000_001a, unchecked((ushort)c.S7));
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(23, c.SP + 0x0000_001a, c.S7); }
                // addu $s1, $a3, $v1
                { uint pgxpLhs = c.A3; uint pgxpRhs = c.V1; c.S1 = unchecked((uint)((int)(c.A3 + c.V1))); if (Pgxp.CpuTracking) { PgxpCpu.Add(17, 7, 3, c.S1, pgxpLhs, pgxpRhs); } }
                // sh $s3, 0x14($sp)
                ps.WriteU16(c.SP + 0x0000_0014, unchecked((ushort)c.S3));
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(19, c.SP + 0x0000_0014, c.S3); }
                // sh $s1, 0x16($sp)
                ps.WriteU16(c.SP + 0x0000_0016, unchecked((ushort)c.S1));
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(17, c.SP + 0x0000_0016, c.S1); }
                // sh $s4, 0x18($sp)
                ps.WriteU16(c.SP + 0x0000_0018, unchecked((ushort)c.S4));
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(20, c.SP + 0x0000_0018, c.S4); }
                // RA gets the address following the original call site so the register file
                // matches the MIPS call; the C# call itself returns here normally.
                c.RA = unchecked((uint)((int)(0x8010_35d4)));
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                // lw $v0, 0x3b10($fp)
                c.V0 = ps.ReadU32(c.FP + 0x0000_3b10);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.FP + 0x0000_3b10, c.V0); }
                // lbu $v0, 5($v0)
                c.V0 = ps.ReadU8(c.V0 + 0x0000_0005);
                // Reads descriptor byte 5 for the second-sprite test below.
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                // sltiu $v0, $v0, 0x11
                { uint pgxpBase = c.V0; c.V0 = c.V0 < unchecked((uint)((int)(0x0000_0011))) ? 1u : 0u; if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 2, (ushort)0x0011, c.V0, pgxpBase); } }
                // A second sprite is drawn only when descriptor byte 5 is 17 or more (the unsigned
                // test against 0x11 fails) and the row offset byte is below 8.
                if (c.V0 == unchecked((uint)((int)(0x0))))
                {
                    // lbu $v0, 0($s0)
                    c.V0 = ps.ReadU8(c.S0 + 0x0000_0000);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                    // sltiu $v0, $v0, 8
                    { uint pgxpBase = c.V0; c.V0 = c.V0 < unchecked((uint)((int)(0x0000_0008))) ? 1u : 0u; if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 2, (ushort)0x0008, c.V0, pgxpBase); } }
                    // The offset byte is fetched again from S0 rather than taken from V1; offsets
                    // of 8 and up draw nothing more.
                    if (c.V0 == unchecked((uint)((int)(0x0))))
                    {
                        // addiu $a0, $sp, 0x10
                        c.A0 = unchecked((uint)((int)(c.SP + 0x0000_0010)));
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 0x0010, c.A0, c.SP); }
                    }
                    else
                    {
                        // addiu $a0, $sp, 0x10
                        c.A0 = unchecked((uint)((int)(c.SP + 0x0000_0010)));
                        // Every per-row field is stored again from S3, S4, S6 and S7, so this
                        // record differs from the first call only in y and v, each 16 higher; A1
                        // and A2 are reloaded too.
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 0x0010, c.A0, c.SP); }
                        // addiu $a2, $zero, 0xb
                        c.A2 = unchecked((uint)((int)(0x0000_000b)));
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                        // lw $a1, 0x68($sp)
                        c.A1 = ps.ReadU32(c.SP + 0x0000_0068);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.SP + 0x0000_0068, c.A1); }
                        // addu $v0, $s1, 0x10
                        c.V0 = unchecked((uint)((int)(c.S1 + 0x0000_0010)));
                        // Example: descriptor byte 1 = 100 and offset 3 give y = 103 for the first
                        // sprite and 119 here.
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 17, 0x0010, c.V0, c.S1); }
                        // sh $v0, 0x16($sp)
                        ps.WriteU16(c.SP + 0x0000_0016, unchecked((ushort)c.V0));
                        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 0x0000_0016, c.V0); }
                        // addu $v0, $s5, 0x10
                        c.V0 = unchecked((uint)((int)(c.S5 + 0x0000_0010)));
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 21, 0x0010, c.V0, c.S5); }
                        // sh $s3, 0x14($sp)
                        ps.WriteU16(c.SP + 0x0000_0014, unchecked((ushort)c.S3));
                        if (Pgxp.CpuTracking) { PgxpCpu.Sh(19, c.SP + 0x0000_0014, c.S3); }
                        // sh $s4, 0x18($sp)
                        ps.WriteU16(c.SP + 0x0000_0018, unchecked((ushort)c.S4));
                        if (Pgxp.CpuTracking) { PgxpCpu.Sh(20, c.SP + 0x0000_0018, c.S4); }
                        // sh $s7, 0x1a($sp)
                        ps.WriteU16(c.SP + 0x0000_001a, unchecked((ushort)c.S7));
                        if (Pgxp.CpuTracking) { PgxpCpu.Sh(23, c.SP + 0x0000_001a, c.S7); }
                        // sb $s6, 0x1e($sp)
                        ps.WriteU8(c.SP + 0x0000_001e, unchecked((byte)c.S6));
                        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 0x0000_001e, c.S6); }
                        // sb $v0, 0x1f($sp)
                        ps.WriteU8(c.SP + 0x0000_001f, unchecked((byte)c.V0));
                        // v is stored as a byte, so S5 + 16 wraps past 255: 0xF5 + 0x10 is written
                        // as 0x05.
                        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 0x0000_001f, c.V0); }
                        // A distinct return address marks this second call site.
                        c.RA = unchecked((uint)((int)(0x8010_3630)));
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                    }
                }
                // lw $t0, 0x3c($sp)
                c.T0 = ps.ReadU32(c.SP + 0x0000_003c);
                // The count address comes back from SP+0x3C because T0 and V0 served as scratch
                // within the pass.
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.SP + 0x0000_003c, c.T0); }
                // lb $v0, 0($t0)
                c.V0 = (uint)(((int)((sbyte)(ps.ReadU8(c.T0 + 0x0000_0000)))));
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                // addiu $s2, $s2, 1
                { uint pgxpBase = c.S2; c.S2 = unchecked((uint)((int)(c.S2 + 0x0000_0001))); if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, (short)0x0001, c.S2, pgxpBase); } }
                // slt $v0, $s2, $v0
                { uint pgxpLhs = c.S2; uint pgxpRhs = c.V0; c.V0 = (int)(pgxpLhs) < (int)(pgxpRhs) ? 1u : 0u; if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 18, 2, c.V0, pgxpLhs, pgxpRhs); } }
                // Leaves when S2 is no longer below the count; with a count of 3 the passes run
                // for S2 = 0, 1 and 2.
                if (c.V0 == unchecked((uint)((int)(0x0))))
                {
                    break;
                }
                // addiu $a0, $sp, 0x10
                c.A0 = unchecked((uint)((int)(c.SP + 0x0000_0010)));
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 0x0010, c.A0, c.SP); }
            }
            // addiu $a0, $sp, 0x10
            c.A0 = unchecked((uint)((int)(c.SP + 0x0000_0010)));
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 0x0010, c.A0, c.SP); }
        }
        // 801036D0 |   lw $ra, 0x64($sp)
        c.RA = ps.ReadU32(c.SP + 0x0000_0064);
        // Restores RA, FP and S0 to S7 from the frame slots at 0x40 to 0x64, then releases the
        // 0x68-byte frame.
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 0x0000_0064, c.RA); }
        // 801036D4 |   lw $fp, 0x60($sp)
        c.FP = ps.ReadU32(c.SP + 0x0000_0060);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(30, c.SP + 0x0000_0060, c.FP); }
        // 801036D8 |   lw $s7, 0x5c($sp)
        c.S7 = ps.ReadU32(c.SP + 0x0000_005c);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(23, c.SP + 0x0000_005c, c.S7); }
        // 801036DC |   lw $s6, 0x58($sp)
        c.S6 = ps.ReadU32(c.SP + 0x0000_0058);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(22, c.SP + 0x0000_0058, c.S6); }
        // 801036E0 |   lw $s5, 0x54($sp)
        c.S5 = ps.ReadU32(c.SP + 0x0000_0054);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(21, c.SP + 0x0000_0054, c.S5); }
        // 801036E4 |   lw $s4, 0x50($sp)
        c.S4 = ps.ReadU32(c.SP + 0x0000_0050);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 0x0000_0050, c.S4); }
        // 801036E8 |   lw $s3, 0x4c($sp)
        c.S3 = ps.ReadU32(c.SP + 0x0000_004c);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 0x0000_004c, c.S3); }
        // 801036EC |   lw $s2, 0x48($sp)
        c.S2 = ps.ReadU32(c.SP + 0x0000_0048);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 0x0000_0048, c.S2); }
        // 801036F0 |   lw $s1, 0x44($sp)
        c.S1 = ps.ReadU32(c.SP + 0x0000_0044);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 0x0000_0044, c.S1); }
        // 801036F4 |   lw $s0, 0x40($sp)
        c.S0 = ps.ReadU32(c.SP + 0x0000_0040);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 0x0000_0040, c.S0); }
        // 801036F8 |   jr $ra
        // 801036FC |   addiu $sp, $sp, 0x68
        { uint pgxpBase = c.SP; c.SP = unchecked((uint)((int)(c.SP + 0x0000_0068))); if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)0x0068, c.SP, pgxpBase); } }
        // The jr $ra becomes a return to the C# caller; RA was reloaded so the register state
        // matches the MIPS exit.
        return;
    }
}
