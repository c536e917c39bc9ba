/*
 * Runs one update of a screen that is driven by two counters and an index byte. It first copies
 * constant tables from 0x80100004 through 0x801000BA into its stack frame. It then advances a
 * two-state machine held in the word at 0x801010E8, and finally queues sprites and one background
 * through GsSortFastSprite and GsSortFastBg. State 0 counts calls in 0x801010F0 up to a limit that
 * the index byte picks, and rewrites a group of globals near 0x80060000. State 1 makes several
 * calls on each pass; after 288 passes, counted in 0x801010EC, it clears both counters, returns to
 * state 0 and increments the index byte. All drawing reuses one sprite record at SP+0x10, whose x
 * is shifted left by the low half of 0x801010F0, and sends it to the ordering table that arrived
 * in A0.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_poststage1
{
    /// <summary>
    /// c carries the register file and m the memory. The incoming A0 is parked in S6 for the whole
    /// body and passed as A1 to all four sort calls. Nothing is returned in V0; every effect lands
    /// in memory.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80100250(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException if m is not a PSMemory, which is needed here for
        // the left/right word helpers used on the 7-byte records.
        var mem = (PSMemory)m;
        // prev, lhs and rhs keep operand values from before an update, so the PGXP calls receive
        // both the old and the new values of a register.
        uint prev, lhs, rhs;

        // Prologue: reserve the frame and save the callee-saved registers.
        prev = c.SP;
        // The 0x110-byte frame is laid out as follows: the sprite record at SP+0x10..0x23, the
        // copied tables at SP+0x38..0xEE, and the saved S0..S6 and RA at SP+0xF0..0x10F.
        c.SP -= 0x110;
        // Each PgxpCpu call repeats the operation just performed, by register number (29 is SP),
        // and only runs while Pgxp.CpuTracking is set; the plain statements alone decide the
        // results.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -0x110, c.SP, prev);
        mem.WriteU32(c.SP + 0x108, c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 0x108, c.S6);
        // S6 must be loaded before A0 is reused below as the loop end pointer, or the caller's
        // argument would be lost.
        c.S6 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(22, 4, c.S6);
        prev = c.SP;
        c.V1 = c.SP + 0x38;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 29, 0x38, c.V1, prev);
        // V0 starts at 0x80100004 and A0 is set to V0+0x40, so the loop below moves exactly 0x40
        // bytes into SP+0x38..0x77.
        c.V0 = 0x80100000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        prev = c.V0;
        c.V0 = c.V0 + 4;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 4, c.V0, prev);
        prev = c.V0;
        c.A0 = c.V0 + 0x40;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, 0x40, c.A0, prev);
        mem.WriteU32(c.SP + 0x10C, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x10C, c.RA);
        mem.WriteU32(c.SP + 0x104, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 0x104, c.S5);
        mem.WriteU32(c.SP + 0x100, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 0x100, c.S4);
        mem.WriteU32(c.SP + 0xFC, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 0xFC, c.S3);
        mem.WriteU32(c.SP + 0xF8, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 0xF8, c.S2);
        mem.WriteU32(c.SP + 0xF4, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0xF4, c.S1);
        mem.WriteU32(c.SP + 0xF0, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0xF0, c.S0);

        // Copy the first table onto the stack.
        do
        {
            // Interrupts.Poll runs once per pass in each of the three loops in this method.
            Interrupts.Poll(c, m);
            c.T1 = mem.ReadU32(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.V0, c.T1);
            c.T2 = mem.ReadU32(c.V0 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.V0 + 4, c.T2);
            c.T3 = mem.ReadU32(c.V0 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.V0 + 8, c.T3);
            c.T4 = mem.ReadU32(c.V0 + 12);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.V0 + 12, c.T4);
            // All four words are loaded before any is stored, so each pass moves one 16-byte block
            // as a unit.
            mem.WriteU32(c.V1, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.V1, c.T1);
            mem.WriteU32(c.V1 + 4, c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.V1 + 4, c.T2);
            mem.WriteU32(c.V1 + 8, c.T3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(11, c.V1 + 8, c.T3);
            mem.WriteU32(c.V1 + 12, c.T4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(12, c.V1 + 12, c.T4);
            prev = c.V0;
            // The loop ends only on exact equality with A0, so the span must be a multiple of 16;
            // 0x40 gives four passes.
            c.V0 += 0x10;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 0x10, c.V0, prev);
            prev = c.V1;
            c.V1 += 0x10;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 0x10, c.V1, prev);
        } while (c.V0 != c.A0);

        // Same pattern with source 0x80100044 and end 0x80100084, filling SP+0x78..0xB7. Drawing
        // later treats this area as eight 8-byte entries, with x at +0 and y at +4.
        prev = c.SP;
        c.V1 = c.SP + 0x78;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 29, 0x78, c.V1, prev);
        c.V0 = 0x80100000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        prev = c.V0;
        c.V0 = c.V0 + 0x44;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 0x44, c.V0, prev);
        prev = c.V0;
        c.A0 = c.V0 + 0x40;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, 0x40, c.A0, prev);

        // Copy the second table onto the stack.
        do
        {
            Interrupts.Poll(c, m);
            c.T1 = mem.ReadU32(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.V0, c.T1);
            c.T2 = mem.ReadU32(c.V0 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.V0 + 4, c.T2);
            c.T3 = mem.ReadU32(c.V0 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.V0 + 8, c.T3);
            c.T4 = mem.ReadU32(c.V0 + 12);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.V0 + 12, c.T4);
            mem.WriteU32(c.V1, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.V1, c.T1);
            mem.WriteU32(c.V1 + 4, c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.V1 + 4, c.T2);
            mem.WriteU32(c.V1 + 8, c.T3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(11, c.V1 + 8, c.T3);
            mem.WriteU32(c.V1 + 12, c.T4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(12, c.V1 + 12, c.T4);
            prev = c.V0;
            c.V0 += 0x10;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 0x10, c.V0, prev);
            prev = c.V1;
            c.V1 += 0x10;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 0x10, c.V1, prev);
        } while (c.V0 != c.A0);

        // Eight words from 0x80100084 go to SP+0xB8..0xD7, copied three, three and two at a time.
        // Entry n of this table becomes the state-0 limit further down.
        c.V0 = 0x80100000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        prev = c.V0;
        c.T4 = c.V0 + 0x84;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(12, 2, 0x84, c.T4, prev);
        c.T1 = mem.ReadU32(c.T4);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.T4, c.T1);
        c.T2 = mem.ReadU32(c.T4 + 4);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.T4 + 4, c.T2);
        c.T3 = mem.ReadU32(c.T4 + 8);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.T4 + 8, c.T3);
        mem.WriteU32(c.SP + 0xB8, c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.SP + 0xB8, c.T1);
        mem.WriteU32(c.SP + 0xBC, c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.SP + 0xBC, c.T2);
        mem.WriteU32(c.SP + 0xC0, c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(11, c.SP + 0xC0, c.T3);
        c.T1 = mem.ReadU32(c.T4 + 12);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.T4 + 12, c.T1);
        c.T2 = mem.ReadU32(c.T4 + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.T4 + 16, c.T2);
        c.T3 = mem.ReadU32(c.T4 + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.T4 + 20, c.T3);
        mem.WriteU32(c.SP + 0xC4, c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.SP + 0xC4, c.T1);
        mem.WriteU32(c.SP + 0xC8, c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.SP + 0xC8, c.T2);
        mem.WriteU32(c.SP + 0xCC, c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(11, c.SP + 0xCC, c.T3);
        c.T1 = mem.ReadU32(c.T4 + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.T4 + 24, c.T1);
        c.T2 = mem.ReadU32(c.T4 + 28);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.T4 + 28, c.T2);
        mem.WriteU32(c.SP + 0xD0, c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.SP + 0xD0, c.T1);
        mem.WriteU32(c.SP + 0xD4, c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.SP + 0xD4, c.T2);

        // Seven bytes from 0x801000A4 go to SP+0xD8..0xDE. The left/right word pair reads and
        // writes four bytes whatever their alignment, and three single bytes follow.
        c.V0 = 0x80100000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        prev = c.V0;
        c.T4 = c.V0 + 0xA4;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(12, 2, 0xA4, c.T4, prev);
        // ReadWordLeft takes the old T1 as its merge input, and ReadWordRight then fills the
        // remaining bytes, so the stale value does not survive.
        c.T1 = mem.ReadWordLeft(c.T1, c.T4 + 3);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
        c.T1 = mem.ReadWordRight(c.T1, c.T4);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
        // The byte loads sign-extend into T2 and T3, but the stores cast back to byte, so the
        // copied bytes match the source exactly.
        c.T2 = unchecked((uint)(sbyte)mem.ReadU8(c.T4 + 4));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
        c.T3 = unchecked((uint)(sbyte)mem.ReadU8(c.T4 + 5));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
        mem.WriteWordLeft(c.SP + 0xDB, c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0xDB, c.T1);
        mem.WriteWordRight(c.SP + 0xD8, c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0xD8, c.T1);
        mem.WriteU8(c.SP + 0xDC, (byte)c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0xDC, c.T2);
        mem.WriteU8(c.SP + 0xDD, (byte)c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0xDD, c.T3);
        c.T1 = unchecked((uint)(sbyte)mem.ReadU8(c.T4 + 6));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
        mem.WriteU8(c.SP + 0xDE, (byte)c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0xDE, c.T1);

        // The second 7-byte record goes from 0x801000AC to SP+0xE0..0xE6. Its byte n becomes the v
        // coordinate of the frame-counter sprite.
        c.V0 = 0x80100000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        prev = c.V0;
        c.T4 = c.V0 + 0xAC;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(12, 2, 0xAC, c.T4, prev);
        c.T1 = mem.ReadWordLeft(c.T1, c.T4 + 3);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
        c.T1 = mem.ReadWordRight(c.T1, c.T4);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
        c.T2 = unchecked((uint)(sbyte)mem.ReadU8(c.T4 + 4));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
        c.T3 = unchecked((uint)(sbyte)mem.ReadU8(c.T4 + 5));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
        mem.WriteWordLeft(c.SP + 0xE3, c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0xE3, c.T1);
        mem.WriteWordRight(c.SP + 0xE0, c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0xE0, c.T1);
        mem.WriteU8(c.SP + 0xE4, (byte)c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0xE4, c.T2);
        mem.WriteU8(c.SP + 0xE5, (byte)c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0xE5, c.T3);
        c.T1 = unchecked((uint)(sbyte)mem.ReadU8(c.T4 + 6));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
        mem.WriteU8(c.SP + 0xE6, (byte)c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0xE6, c.T1);

        c.V0 = 0x80100000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // S2 keeps 0x80060000 so that state 1 can reach the index byte again at S2-0x6D3C. V1 = 6
        // is stored later as the halfword at SP+0x1C of the sprite record.
        c.S2 = 0x80060000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(18, c.S2);
        c.V1 = 6;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        prev = c.V0;
        c.T4 = c.V0 + 0xB4;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(12, 2, 0xB4, c.T4, prev);
        // The third record goes from 0x801000B4 to SP+0xE8..0xEE. Its byte n becomes the divisor
        // that picks the animation frame.
        c.T1 = mem.ReadWordLeft(c.T1, c.T4 + 3);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
        c.T1 = mem.ReadWordRight(c.T1, c.T4);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
        c.T2 = unchecked((uint)(sbyte)mem.ReadU8(c.T4 + 4));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
        c.T3 = unchecked((uint)(sbyte)mem.ReadU8(c.T4 + 5));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
        mem.WriteWordLeft(c.SP + 0xEB, c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0xEB, c.T1);
        mem.WriteWordRight(c.SP + 0xE8, c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0xE8, c.T1);
        mem.WriteU8(c.SP + 0xEC, (byte)c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0xEC, c.T2);
        mem.WriteU8(c.SP + 0xED, (byte)c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0xED, c.T3);
        c.T1 = unchecked((uint)(sbyte)mem.ReadU8(c.T4 + 6));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
        mem.WriteU8(c.SP + 0xEE, (byte)c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0xEE, c.T1);

        // n is the index byte at 0x80060000-0x6D3C. It selects entries in every copied table, and
        // it bounds the sprite row.
        c.V0 = mem.ReadU8(c.S2 - 0x6D3C);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        c.S1 = 0x80100000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
        // The halfword at SP+0x1C is written once here and never rewritten, so all three sprite
        // calls see 6 there.
        mem.WriteU16(c.SP + 0x1C, (ushort)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 0x1C, c.V1);
        // This word at 0x801010E8 is the state; only 0 and 1 do any work below.
        c.V1 = mem.ReadU32(c.S1 + 0x10E8);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 0x10E8, c.V1);
        // A1 = 0x40 does two jobs: it is the word at SP+0x10 of the sprite record, and state 0
        // stores it to 0x80060000-0x6DB8.
        c.A1 = 0x40;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        mem.WriteU32(c.SP + 0x10, c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.SP + 0x10, c.A1);
        prev = c.V0;
        // n*4 indexes the word table at SP+0xB8. For example, n = 3 reads SP+0xC4, and that value
        // becomes the state-0 limit in A0.
        c.V0 <<= 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
        lhs = c.SP;
        rhs = c.V0;
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 29, 2, c.V0, lhs, rhs);
        c.A0 = mem.ReadU32(c.V0 + 0xB8);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 0xB8, c.A0);

        // State 0 and state 1 each run one block. Any other value skips both blocks and goes
        // straight to drawing.
        if (c.V1 == 0)
        {
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

            // State 0: count frames, then reset the display globals.
            c.V1 = 0x80100000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // The counter at 0x801010F0 is incremented and stored on both paths. Only the call
            // whose new value equals the limit also sets the state to 1; with a limit of 100, that
            // is the call that takes the counter from 99 to 100.
            c.V0 = mem.ReadU32(c.V1 + 0x10F0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 0x10F0, c.V0);
            prev = c.V0;
            c.V0 = c.V0 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, prev);
            if (c.V0 != c.A0)
            {
                mem.WriteU32(c.V1 + 0x10F0, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 0x10F0, c.V0);
            }
            else
            {
                mem.WriteU32(c.V1 + 0x10F0, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 0x10F0, c.V0);
                c.V0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU32(c.S1 + 0x10E8, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 0x10E8, c.V0);
            }

            c.V0 = 0x80060000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // Everything from here to the end of state 0 runs on every state-0 call, not only when
            // the limit is reached.
            mem.WriteU16(c.V0 - 0x6DB8, (ushort)c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(5, c.V0 - 0x6DB8, c.A1);
            c.A1 = 0x80060000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            c.V0 = 0x80060000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V1 = 0x3800;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            // 0x3800 and 0xC800 go into the word pair at 0x80060000-0x57F8 and -0x57F4. State 1
            // passes the address of this pair to func_8001CC04.
            mem.WriteU32(c.V0 - 0x57F8, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 - 0x57F8, c.V1);
            prev = c.V0;
            c.V0 = c.V0 - 0x57F8;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -0x57F8, c.V0, prev);
            prev = 0u;
            c.V1 = 0xC800;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 0, 0xC800, c.V1, prev);
            mem.WriteU32(c.V0 + 4, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 4, c.V1);
            c.V0 = 0x80060000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V1 = 0x80060000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // The words at -0x6D00 and -0x6CFC are cleared, and the word at -0x6CF8 is set to
            // 0x200.
            mem.WriteU32(c.V0 - 0x6D00, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 - 0x6D00, 0u);
            c.V0 = 0x200;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU32(c.V1 - 0x6CF8, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 - 0x6CF8, c.V0);
            c.V0 = 0x80060000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.A0 = 0x80060000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            mem.WriteU32(c.V0 - 0x6CFC, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 - 0x6CFC, 0u);
            c.V0 = 0x80060000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // The byte at 0x80060000-0x6DB0 decides the halfword at -0x6DB6: 0 when the byte is
            // zero, 0x20 otherwise. The word at -0x6CF4 gets 0x100 either way.
            c.V1 = mem.ReadU8(c.V0 - 0x6DB0);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 0x100;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16(c.A1 - 0x6DB6, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.A1 - 0x6DB6, 0u);

            if (c.V1 == 0)
            {
                mem.WriteU32(c.A0 - 0x6CF4, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 - 0x6CF4, c.V0);
            }
            else
            {
                mem.WriteU32(c.A0 - 0x6CF4, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 - 0x6CF4, c.V0);
                c.V0 = 0x20;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU16(c.A1 - 0x6DB6, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A1 - 0x6DB6, c.V0);
            }
        }
        else
        {
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // This block is reached only when the state word is exactly 1.
            if (c.V1 == c.V0)
            {
                prev = c.SP;
                c.A0 = c.SP + 0x10;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 0x10, c.A0, prev);

                // State 1: run the transition and advance to the next screen when it ends.
                c.A0 = 0x80060000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                prev = c.A0;
                // A0 points at the pair that state 0 filled, and A1 = 0x2000 is the second
                // argument.
                c.A0 = c.A0 - 0x57F8;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -0x57F8, c.A0, prev);
                c.A1 = 0x2000;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                // RA is loaded with the address after the call site before each call, as a
                // jump-and-link would set it.
                c.RA = 0x801004B0;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_8001CC04(c, m);

                c.V0 = 0x80060000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                var address1 = c.V0 - 0x6D08;
                c.V0 = mem.ReadU32(address1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address1, c.V0);
                prev = c.V0;
                // func_80016348 is called with 0x1E only when the low four bits of the word at
                // 0x80060000-0x6D08 are zero, that is, once in every 16 values of that word.
                c.V0 = c.V0 & 0xF;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0xF, c.V0, prev);
                if (c.V0 != 0)
                {
                    c.A0 = c.S6;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 22, c.A0);
                }
                else
                {
                    c.A0 = c.S6;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 22, c.A0);
                    c.A0 = 0x1E;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    c.RA = 0x801004D0;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80016348(c, m);
                    c.A0 = c.S6;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 22, c.A0);
                }

                // func_8001E0F0 runs on every state-1 call, with A0 = S6 and A1 = 0xFFFFFFFF.
                c.A1 = uint.MaxValue;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.RA = 0x801004DC;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_8001E0F0(c, m);

                c.S0 = 0x80100000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
                // The counter at 0x801010EC ends state 1 on the pass that makes it 0x120 (288).
                // Earlier passes only store the new count.
                c.V0 = mem.ReadU32(c.S0 + 0x10EC);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0x10EC, c.V0);
                c.V1 = 0x120;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                prev = c.V0;
                c.V0 = c.V0 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, prev);
                if (c.V0 != c.V1)
                {
                    mem.WriteU32(c.S0 + 0x10EC, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x10EC, c.V0);
                }
                else
                {
                    mem.WriteU32(c.S0 + 0x10EC, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x10EC, c.V0);
                    c.RA = 0x801004FC;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // func_800149AC is called before the resets, so it runs while the state word
                    // still holds 1.
                    CastlevaniaChronicles_main.func_800149AC(c, m);
                    c.V0 = 0x80100000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // Both counters and the state return to 0, and the bytes at -0x6D30 and
                    // -0x6D7A are set to 0 and 0xF, so the next call begins a fresh state 0.
                    mem.WriteU32(c.V0 + 0x10F0, 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 0x10F0, 0u);
                    c.V0 = 0x80060000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.A0 = 0x80060000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    mem.WriteU8(c.V0 - 0x6D30, 0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 - 0x6D30, 0u);
                    // n is read again from memory rather than taken from the top of the method. It
                    // is stored back as a byte, so 255 wraps to 0.
                    c.V0 = mem.ReadU8(c.S2 - 0x6D3C);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    c.V1 = 0xF;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                    mem.WriteU32(c.S1 + 0x10E8, 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 0x10E8, 0u);
                    mem.WriteU32(c.S0 + 0x10EC, 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 0x10EC, 0u);
                    mem.WriteU8(c.A0 - 0x6D7A, (byte)c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 - 0x6D7A, c.V1);
                    prev = c.V0;
                    c.V0 = c.V0 + 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, prev);
                    mem.WriteU8(c.S2 - 0x6D3C, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 - 0x6D3C, c.V0);
                }
            }
        }

        prev = c.SP;
        // The sprite record at SP+0x10 is passed in A0 and the ordering table from S6 in A1.
        c.A0 = c.SP + 0x10;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 0x10, c.A0, prev);
        c.A1 = c.S6;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);

        // First sprite.
        c.A2 = 11;
        // A2 is the priority argument: 11 for this sprite, 0x10 for the row and the frame-counter
        // sprite, and 0x1F for the background.
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        // S1 = 0x180 is the cx value here, and it is written again at the start of the row.
        c.S1 = 0x180;
        if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
        c.V0 = 0x80060000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V1 = mem.ReadU32(c.V0 - 0x6D08);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 - 0x6D08, c.V1);
        c.V0 = 0x80;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.S0 = 0x80060000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
        prev = c.SP;
        c.T0 = c.SP + 0x78;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 29, 0x78, c.T0, prev);
        c.S3 = 0x80100000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(19, c.S3);
        c.A3 = mem.ReadU8(c.S0 - 0x6D3C);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
        c.S2 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
        // The v coordinate at SP+0x1F is 0, and cx/cy at SP+0x20/0x22 are 0x180 and 0x80.
        mem.WriteU8(c.SP + 0x1F, 0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x1F, 0u);
        mem.WriteU16(c.SP + 0x20, (ushort)c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 0x20, c.S1);
        mem.WriteU16(c.SP + 0x22, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x22, c.V0);
        prev = c.V1;
        c.V1 <<= 1;
        // u is (word << 1) & 0x30, taken from the word at 0x80060000-0x6D08. A word of 0x08 gives
        // 0x10 and 0x18 gives 0x30, so u steps through 0, 0x10, 0x20, 0x30 and changes every 8
        // values of the word.
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 1, c.V1, prev);
        prev = c.V1;
        c.V1 = c.V1 & 0x30;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 0x30, c.V1, prev);
        prev = c.A3;
        // V0 becomes the address of entry n in the table at SP+0x78, and T0 becomes that address
        // plus 4. The OR with 4 equals adding 4 because n*8 ends in three zero bits; n = 2 gives
        // SP+0x88 and SP+0x8C.
        c.V0 = c.A3 << 3;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 7, 3, c.V0, prev);
        lhs = c.T0;
        rhs = c.V0;
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 8, 2, c.V0, lhs, rhs);
        prev = c.A3;
        c.A3 <<= 3;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 7, 3, c.A3, prev);
        prev = c.A3;
        c.A3 = c.A3 | 4;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(7, 7, 4, c.A3, prev);
        mem.WriteU8(c.SP + 0x1E, (byte)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x1E, c.V1);
        var address2 = c.V0;
        c.V0 = mem.ReadU16(address2);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address2, c.V0);
        // Only the low halfword of the counter at 0x801010F0 is read. It is subtracted from the
        // entry's x, so an entry x of 200 with a counter of 30 puts the sprite at 170, one unit
        // further left on each state-0 call.
        c.V1 = mem.ReadU16(c.S3 + 0x10F0);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S3 + 0x10F0, c.V1);
        lhs = c.T0;
        rhs = c.A3;
        c.T0 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(8, 8, 7, c.T0, lhs, rhs);
        lhs = c.V0;
        rhs = c.V1;
        c.V0 = lhs - rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
        mem.WriteU16(c.SP + 0x14, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x14, c.V0);
        c.V1 = mem.ReadU16(c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.T0, c.V1);
        // Width and height at SP+0x18 and SP+0x1A are both 0x10 for this sprite.
        c.V0 = 0x10;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU16(c.SP + 0x18, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x18, c.V0);
        mem.WriteU16(c.SP + 0x1A, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x1A, c.V0);
        // y is the halfword at +4 of the same entry and is not shifted by the counter.
        mem.WriteU16(c.SP + 0x16, (ushort)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 0x16, c.V1);
        c.RA = 0x801005B0;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.GsSortFastSprite(c, m);

        // Row of sprites, one per entry up to the current index.
        c.V0 = 0xC0;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // The row uses u = 0xC0, v = 0x40, cx = 0x180 and cy = 0x82. The u, v, cx and cy fields
        // are rewritten before each later sprite call, so no value carries over from the previous
        // sprite.
        mem.WriteU8(c.SP + 0x1E, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x1E, c.V0);
        c.V0 = 0x40;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU8(c.SP + 0x1F, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x1F, c.V0);
        c.V0 = mem.ReadU8(c.S0 - 0x6D3C);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        c.V1 = 0x82;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        mem.WriteU16(c.SP + 0x20, (ushort)c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 0x20, c.S1);
        prev = c.V0;
        c.V0 = c.V0 + 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, prev);

        if (c.V0 == 0)
        {
            mem.WriteU16(c.SP + 0x22, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 0x22, c.V1);
        }
        else
        {
            mem.WriteU16(c.SP + 0x22, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 0x22, c.V1);
            // S3 is the base SP+0x38 and S0 walks the x halfwords. S1 starts at 4, the y offset,
            // and steps by 8 alongside S0. S4 = 0x18 is the size, and S5 keeps 0x80100000 for
            // reading the counter.
            c.S5 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(21, 19, c.S5);
            c.S4 = 0x18;
            if (Pgxp.CpuTracking) PgxpCpu.Const(20, c.S4);
            c.S1 = 4;
            if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
            prev = c.SP;
            c.S3 = c.SP + 0x38;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 29, 0x38, c.S3, prev);
            c.S0 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 19, c.S0);
            prev = c.SP;
            c.A0 = c.SP + 0x10;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 0x10, c.A0, prev);

            // Entries 0 through n of the table at SP+0x38 are drawn; with n = 2 that is three
            // sprites, from SP+0x38, 0x40 and 0x48.
            do
            {
                Interrupts.Poll(c, m);
                c.A1 = c.S6;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);
                c.A2 = 0x10;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                lhs = c.S3;
                rhs = c.S1;
                c.A3 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(7, 19, 17, c.A3, lhs, rhs);
                // x is the entry's halfword minus the counter, as for the first sprite, while y at
                // +4 is read unshifted.
                c.V0 = mem.ReadU16(c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0, c.V0);
                c.V1 = mem.ReadU16(c.S5 + 0x10F0);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S5 + 0x10F0, c.V1);
                prev = c.S1;
                c.S1 += 8;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 8, c.S1, prev);
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs - rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                mem.WriteU16(c.SP + 0x14, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x14, c.V0);
                c.V0 = mem.ReadU16(c.A3);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A3, c.V0);
                prev = c.S0;
                c.S0 += 8;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 8, c.S0, prev);
                // The row sprites are 0x18 by 0x18, larger than the 0x10 first sprite.
                mem.WriteU16(c.SP + 0x18, (ushort)c.S4);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(20, c.SP + 0x18, c.S4);
                mem.WriteU16(c.SP + 0x1A, (ushort)c.S4);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(20, c.SP + 0x1A, c.S4);
                mem.WriteU16(c.SP + 0x16, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x16, c.V0);
                c.RA = 0x80100628;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                c.V0 = 0x80060000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // n is fetched from memory on every pass, and S2 is compared with n+1 as a signed
                // value. The loop therefore runs while the count drawn is at most n.
                c.V0 = mem.ReadU8(c.V0 - 0x6D3C);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                prev = c.S2;
                c.S2 += 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 1, c.S2, prev);
                prev = c.V0;
                c.V0 = c.V0 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, prev);
                lhs = c.S2;
                rhs = c.V0;
                c.V0 = (int)lhs < (int)rhs ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 18, 2, c.V0, lhs, rhs);
                prev = c.SP;
                // A0 is reloaded because the sort call does not guarantee it is kept, and the next
                // pass needs the record address again.
                c.A0 = c.SP + 0x10;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 0x10, c.A0, prev);
            } while (c.V0 != 0);
        }

        // Sprite picked by the frame counter.
        c.V0 = 0x180;
        // The last sprite uses cx = 0x180 and cy = 0x81.
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU16(c.SP + 0x20, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x20, c.V0);
        c.V0 = 0x81;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU16(c.SP + 0x22, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x22, c.V0);
        c.V0 = 0x80060000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // A3 holds n again, and the divisor in V1 is byte n of the record at SP+0xE8; being a
        // zero-extended byte, it ranges from 0 to 255.
        c.A3 = mem.ReadU8(c.V0 - 0x6D3C);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
        c.V0 = 0x80060000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        var address3 = c.V0 - 0x6D08;
        c.V0 = mem.ReadU32(address3);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address3, c.V0);
        lhs = c.SP;
        rhs = c.A3;
        c.V1 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 29, 7, c.V1, lhs, rhs);
        c.V1 = mem.ReadU8(c.V1 + 0xE8);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        prev = c.V0;
        // The word is shifted arithmetically, so a negative word stays negative. A word of 40
        // gives 5.
        c.V0 = (uint)((int)c.V0 >> 3);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 3, c.V0, prev);

        lhs = c.V0;
        rhs = c.V1;
        // HI gets the remainder and LO the quotient. C# % follows the dividend's sign, so a
        // negative numerator gives a remainder of zero or below. A zero divisor leaves HI and LO
        // as they were.
        if (rhs != 0)
        {
            if (lhs == 0x80000000 && rhs == uint.MaxValue)
            {
                c.LO = 0x80000000;
                c.HI = 0;
            }
            else
            {
                c.LO = (uint)((int)lhs / (int)rhs);
                c.HI = (uint)((int)lhs % (int)rhs);
            }
        }
        if (Pgxp.CpuTracking) PgxpCpu.Div(2, 3, c.HI, c.LO, lhs, rhs, true);
        // A zero divisor calls Bios.Break after the division step.
        if (c.V1 == 0)
        {
            Bios.Break(c, m);
        }
        c.At = uint.MaxValue;
        if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
        // A divisor of 0xFFFFFFFF with a dividend of 0x80000000 also calls Bios.Break. Any other
        // pair only loads 0x80000000 into At.
        if (c.V1 != c.At)
        {
            c.At = 0x80000000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        }
        else
        {
            c.At = 0x80000000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            if (c.V0 == c.At)
            {
                Bios.Break(c, m);
            }
        }
        // A1 takes the remainder as the frame number. With 5 and a divisor of 3 it is 2, so the
        // frame cycles with period equal to the divisor, counted in steps of eight values of the
        // word.
        c.A1 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(5, c.A1, c.HI);

        prev = c.SP;
        c.A0 = c.SP + 0x10;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 0x10, c.A0, prev);
        prev = c.SP;
        c.T0 = c.SP + 0x38;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 29, 0x38, c.T0, prev);
        c.S0 = 0x80100000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
        c.A2 = 0x10;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        lhs = c.SP;
        rhs = c.A3;
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 29, 7, c.V0, lhs, rhs);
        // u is byte n of the record at SP+0xD8 plus the remainder times 24, computed as
        // ((r*2)+r)*8. A base of 0x10 with r = 2 gives 0x40. Only the low byte is stored.
        c.V0 = mem.ReadU8(c.V0 + 0xD8);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        prev = c.A1;
        c.V1 = c.A1 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 5, 1, c.V1, prev);
        lhs = c.V1;
        rhs = c.A1;
        c.V1 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, lhs, rhs);
        prev = c.V1;
        c.V1 <<= 3;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 3, c.V1, prev);
        lhs = c.V0;
        rhs = c.V1;
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
        mem.WriteU8(c.SP + 0x1E, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x1E, c.V0);
        lhs = c.SP;
        rhs = c.A3;
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 29, 7, c.V0, lhs, rhs);
        c.A1 = c.S6;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);
        // v is byte n of the record at SP+0xE0 and does not depend on the frame.
        c.V0 = mem.ReadU8(c.V0 + 0xE0);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        c.V1 = mem.ReadU16(c.S0 + 0x10F0);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 0x10F0, c.V1);
        prev = c.A3;
        // A3 becomes n+1, so this sprite uses entry n+1 of the table at SP+0x38, the slot just
        // after the last row sprite. n = 2 reads SP+0x50 for x and SP+0x54 for y.
        c.A3 += 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 1, c.A3, prev);
        mem.WriteU8(c.SP + 0x1F, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x1F, c.V0);
        prev = c.A3;
        c.V0 = c.A3 << 3;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 7, 3, c.V0, prev);
        lhs = c.T0;
        rhs = c.V0;
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 8, 2, c.V0, lhs, rhs);
        prev = c.A3;
        c.A3 <<= 3;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 7, 3, c.A3, prev);
        prev = c.A3;
        c.A3 = c.A3 | 4;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(7, 7, 4, c.A3, prev);
        var address4 = c.V0;
        c.V0 = mem.ReadU16(address4);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address4, c.V0);
        lhs = c.T0;
        rhs = c.A3;
        c.T0 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(8, 8, 7, c.T0, lhs, rhs);
        // x is shifted by the same counter halfword as the row, so this sprite moves together with
        // the row.
        lhs = c.V0;
        rhs = c.V1;
        c.V0 = lhs - rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
        mem.WriteU16(c.SP + 0x14, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x14, c.V0);
        c.V1 = mem.ReadU16(c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.T0, c.V1);
        // Its size is 0x18 by 0x18, the same as the row sprites.
        c.V0 = 0x18;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU16(c.SP + 0x18, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x18, c.V0);
        mem.WriteU16(c.SP + 0x1A, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x1A, c.V0);
        mem.WriteU16(c.SP + 0x16, (ushort)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 0x16, c.V1);
        c.RA = 0x80100718;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.GsSortFastSprite(c, m);

        // Background layer.
        c.A0 = 0x80100000;
        // The background record sits in memory at 0x80101100, not on the stack, and only two
        // halfwords are updated here before it is queued.
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        prev = c.A0;
        c.A0 = c.A0 + 0x1100;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 0x1100, c.A0, prev);
        c.A1 = c.S6;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);
        c.A2 = 0x1F;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        // S0 still holds 0x80100000 here because S registers are preserved across the sort call.
        c.V0 = mem.ReadU16(c.S0 + 0x10F0);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 0x10F0, c.V0);
        c.V1 = 0x20;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        // The halfword at +6 is set to 0x20, and the one at +0xC to the counter minus 0x100. A
        // counter of 30 stores -226, that is 0xFF1E.
        mem.WriteU16(c.A0 + 6, (ushort)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.A0 + 6, c.V1);
        prev = c.V0;
        c.V0 = c.V0 - 0x100;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -0x100, c.V0, prev);
        mem.WriteU16(c.A0 + 0xC, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 0xC, c.V0);
        c.RA = 0x80100740;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.GsSortFastBg(c, m);

        // Epilogue: restore the saved registers and release the frame.
        c.RA = mem.ReadU32(c.SP + 0x10C);
        // Restores run at the same offsets the prologue used, so SP must be back at its value
        // after the 0x110 subtraction when this point is reached.
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x10C, c.RA);
        c.S6 = mem.ReadU32(c.SP + 0x108);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 0x108, c.S6);
        c.S5 = mem.ReadU32(c.SP + 0x104);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 0x104, c.S5);
        c.S4 = mem.ReadU32(c.SP + 0x100);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 0x100, c.S4);
        c.S3 = mem.ReadU32(c.SP + 0xFC);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 0xFC, c.S3);
        c.S2 = mem.ReadU32(c.SP + 0xF8);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0xF8, c.S2);
        c.S1 = mem.ReadU32(c.SP + 0xF4);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0xF4, c.S1);
        c.S0 = mem.ReadU32(c.SP + 0xF0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0xF0, c.S0);
        prev = c.SP;
        // Adding 0x110 returns SP to the caller's value. RA was reloaded above because each call
        // in the body overwrote it.
        c.SP += 0x110;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 0x110, c.SP, prev);
    }
}
