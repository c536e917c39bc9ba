/*
 * Advances a countdown-driven effect on the object whose fields sit at S0 by one step each time it
 * runs, using MIPS-style registers in CpuContext and guest memory through PSMemory. The setup
 * branch (V0 zero, V1 equal to 640) seeds the counters at S0+116, S0+124, S0+84 and S0+132, sets
 * bit 7 of S0+172 and calls func_80015C88. Later runs step two word countdowns and, on every count
 * that is a multiple of 8, claim an entry in the 80-entry, 48-byte table at 0x80112BC0 and pass S0
 * to the routine at 0x80100B48. When the S0+124 countdown reaches zero, byte S0+5 is set, which
 * moves later runs to a third phase driven by the halfword at S0+86, or to func_80029720 once the
 * word at S0+92 reaches 26624. Each register or memory change is mirrored into PgxpCpu when
 * Pgxp.CpuTracking is on, using MIPS register numbers (2 V0, 3 V1, 4 A0, 5 A1, 6 A2, 16 S0, 29 SP,
 * 31 RA), and every path ends by restoring RA and S0 from the stack and releasing a 24-byte frame.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_ending
    {
        /// <summary>
        /// Works only through registers and guest memory: it reads V0, V1 and S0 on entry and
        /// expects SP to point at a 24-byte frame whose word at offset 16 holds the S0 to restore.
        /// On return RA, S0 and SP are restored, while V0, V1 and A0 to A2 may be left changed.
        /// memory is m cast to PSMemory; m itself is what gets passed on to every callee.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] public static void func_80101184_ending(CpuContext c, IMemory m) { var memory = (PSMemory)m;
// Scratch locals keep a register's prior value, or the two operands of an add, so the PGXP calls
// can receive both the inputs and the result after the register has been overwritten.
uint oldV0, oldV1, oldA0, oldA1, lhs, rhs, oldSP;
// A nonzero V0 skips all the work; only RA is saved, so the shared epilogue reloads the same value
// it already had.
if (c.V0 != 0)
{
    // RA is stored at SP+20 before anything else because each callee below overwrites c.RA with
    // its own return address; the epilogue reads it back from this slot.
    memory.WriteU32(c.SP + 20, c.RA);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);
}
else
{
    // Same save as in the other branch, done first so that every later call in this path is
    // covered.
    memory.WriteU32(c.SP + 20, c.RA);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);
    // The zero in V0 is replaced with 640 only to compare against V1; equality selects the
    // one-time setup, anything else runs a countdown step.
    c.V0 = 640;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    if (c.V1 == c.V0)
    {
        // A0 = 0 is the argument handed to func_80015C88 at the end of this branch.
        c.A0 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        // Seeds the state: word S0+140 = 5, word S0+116 = 48 (first countdown), word S0+132 = 0,
        // halfword S0+84 = 0 (a step counter), word S0+124 = 80 (second countdown). No countdown
        // logic runs on this call.
        c.V0 = 5;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        memory.WriteU32(c.S0 + 140, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 140, c.V0);
        c.V0 = 48;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        memory.WriteU32(c.S0 + 116, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 116, c.V0);
        // The flags word is read before the other stores so that bit 7 (value 128) is ORed into
        // its existing contents rather than replacing them; for example 0x05 becomes 0x85.
        c.V0 = memory.ReadU32(c.S0 + 172);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 172, c.V0);
        c.V1 = 80;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        memory.WriteU32(c.S0 + 132, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 132, 0);
        memory.WriteU16(c.S0 + 84, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 84, 0);
        memory.WriteU32(c.S0 + 124, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 124, c.V1);
        oldV0 = c.V0;
        c.V0 = (uint)(c.V0 | 128);
        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 128, c.V0, oldV0);
        memory.WriteU32(c.S0 + 172, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 172, c.V0);
        // RA is set to the guest return address as the call convention expects; the C# call itself
        // returns here in any case.
        c.RA = 0x801011C8;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80015C88(c, m);
    }
    else
    {
        // A0 starts at zero, which is the value func_80014754 receives on the first spawn of the
        // first countdown.
        c.A0 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        // Byte S0+5 selects the phase: zero means the countdowns at S0+116 and S0+124 are still
        // running, nonzero (written when S0+124 reaches zero) means the S0+86 phase.
        c.V0 = memory.ReadU8(c.S0 + 5);
        // Byte loads are not mirrored by PGXP, so the tracked value for V0 is dropped instead.
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        if (c.V0 == 0)
        {
            // First countdown, compared as a signed word. At zero or below it is only decremented
            // in the register and never stored, so it stays put and nothing is spawned from it.
            c.V1 = memory.ReadU32(c.S0 + 116);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 116, c.V1);
            if ((int)c.V1 <= 0)
            {
                oldV1 = c.V1;
                c.V1 = (uint)(c.V1 - 1);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -1, c.V1, oldV1);
            }
            else
            {
                // While positive the decremented value is stored, so the 48 from setup reaches 0
                // after 48 runs.
                oldV1 = c.V1;
                c.V1 = (uint)(c.V1 - 1);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -1, c.V1, oldV1);
                c.V0 = 8;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // When the new value is exactly 8, the halfword step counter at S0+84 is also
                // bumped: read, add 1, written back as 16 bits, so it wraps at 65535.
                if (c.V1 != c.V0)
                {
                    memory.WriteU32(c.S0 + 116, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 116, c.V1);
                }
                else
                {
                    memory.WriteU32(c.S0 + 116, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 116, c.V1);
                    c.V0 = memory.ReadU16(c.S0 + 84);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 84, c.V0);
                    oldV0 = c.V0;
                    c.V0 = (uint)(c.V0 + 1);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, oldV0);
                    memory.WriteU16(c.S0 + 84, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 84, c.V0);
                }
                // Reloaded from memory after the store; an entry is spawned when the new value is
                // a multiple of 8. Starting from 48 that happens at 40, 32, 24, 16, 8 and 0, six
                // spawns in all.
                c.V0 = memory.ReadU32(c.S0 + 116);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 116, c.V0);
                oldV0 = c.V0;
                c.V0 = (uint)(c.V0 & 7);
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 7, c.V0, oldV0);
                if (c.V0 != 0)
                {
                    // No spawn on this count; V0 only receives the constant.
                    c.V0 = 52224;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, 52224, c.V0, 0);
                }
                else
                {
                    // Spawn: seed words S0+148 = 52224 and S0+156 = 24576; each gets an offset
                    // derived from func_80014754 added, and the sum is stored 4 bytes further on.
                    c.V0 = 52224;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, 52224, c.V0, 0);
                    memory.WriteU32(c.S0 + 148, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 148, c.V0);
                    c.V0 = 24576;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    memory.WriteU32(c.S0 + 156, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 156, c.V0);
                    c.RA = 0x80101230;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // Only the low two bits of the result are used: (V0 & 3) - 2 gives -2..1,
                    // shifted left by 8 to -512..256. For example a result of 7 gives 3, then 1,
                    // then 256, so S0+152 = 52224 + 256 = 52480.
                    CastlevaniaChronicles_main.func_80014754(c, m);
                    oldV0 = c.V0;
                    c.V0 = (uint)(c.V0 & 3);
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 3, c.V0, oldV0);
                    oldV0 = c.V0;
                    c.V1 = (uint)(c.V0 - 2);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, -2, c.V1, oldV0);
                    c.V0 = memory.ReadU32(c.S0 + 148);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 148, c.V0);
                    oldV1 = c.V1;
                    c.V1 = (uint)(c.V1 << 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 8, c.V1, oldV1);
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                    memory.WriteU32(c.S0 + 152, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 152, c.V0);
                    c.RA = 0x8010124C;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // Second call, same range, added to S0+156 and stored at S0+160; for example a
                    // result of 0 gives -2, then -512, so S0+160 = 24576 - 512 = 24064.
                    CastlevaniaChronicles_main.func_80014754(c, m);
                    oldV0 = c.V0;
                    c.V0 = (uint)(c.V0 & 3);
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 3, c.V0, oldV0);
                    oldV0 = c.V0;
                    c.V1 = (uint)(c.V0 - 2);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, -2, c.V1, oldV0);
                    // Search setup: A1 is the entry index from 0, A2 = 255 is the byte looked for,
                    // and A0 = 0x80110000 + 11200 = 0x80112BC0 is the first entry.
                    c.A1 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                    c.A2 = 255;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    c.V0 = 2148597760;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    oldV0 = c.V0;
                    c.A0 = (uint)(c.V0 + 11200);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, 11200, c.A0, oldV0);
                    c.V0 = memory.ReadU32(c.S0 + 156);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 156, c.V0);
                    oldV1 = c.V1;
                    c.V1 = (uint)(c.V1 << 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 8, c.V1, oldV1);
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                    memory.WriteU32(c.S0 + 160, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 160, c.V0);
                    // Linear search: Interrupts.Poll runs on each iteration, then the first byte
                    // of each 48-byte entry is compared with 255. On a match A1 holds that entry's
                    // index; after 80 entries with no match A1 becomes -1 (0xFFFFFFFF). V0 is -1
                    // on both exits so the test after the loop can compare A1 with it.
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        c.V0 = memory.ReadU8(c.A0);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        if (c.V0 == c.A2)
                        {
                            c.V0 = 0xFFFFFFFF;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            break;
                        }
                        c.V0 = 0xFFFFFFFF;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        oldA1 = c.A1;
                        c.A1 = (uint)(c.A1 + 1);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 1, c.A1, oldA1);
                        oldA1 = c.A1;
                        // Signed compare of the incremented index; reaching 80 ends the search, so
                        // only indices 0 to 79 are examined.
                        c.V0 = ((int)c.A1 < 80) ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, 80, c.V0, oldA1);
                        if (c.V0 == 0)
                        {
                            // A0 still steps past the last entry before A1 is set to -1, the same
                            // step the ordinary iterations take.
                            oldA0 = c.A0;
                            c.A0 = (uint)(c.A0 + 48);
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 48, c.A0, oldA0);
                            c.A1 = 0xFFFFFFFF;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                            c.V0 = 0xFFFFFFFF;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            break;
                        }
                        oldA0 = c.A0;
                        c.A0 = (uint)(c.A0 + 48);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 48, c.A0, oldA0);
                    }
                    // A1 equal to -1 means no entry held 255: nothing is written and 0x80100B48 is
                    // not called; V0 just receives the upper half of the table address.
                    if (c.A1 == c.V0)
                    {
                        c.V0 = 2148597760;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    }
                    else
                    {
                        // Recomputes the matched entry's address as base + A1 * 48, built as ((A1
                        // << 1) + A1) << 4: index 2 gives 6, then 96, so 0x80112BC0 + 96 =
                        // 0x80112C20.
                        c.V0 = 2148597760;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        oldV0 = c.V0;
                        c.V0 = (uint)(c.V0 + 11200);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 11200, c.V0, oldV0);
                        oldA1 = c.A1;
                        c.V1 = (uint)(c.A1 << 1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 5, 1, c.V1, oldA1);
                        lhs = c.V1;
                        rhs = c.A1;
                        c.V1 = (uint)(lhs + rhs);
                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, lhs, rhs);
                        oldV1 = c.V1;
                        c.V1 = (uint)(c.V1 << 4);
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 4, c.V1, oldV1);
                        lhs = c.V1;
                        rhs = c.V0;
                        c.V1 = (uint)(lhs + rhs);
                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                        c.V0 = 64;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        // The entry's first byte goes from 255 to 64, so later searches pass over
                        // it.
                        memory.WriteU8(c.V1, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1, c.V0);
                        // A0 = S0 is the argument to the routine at 0x80100B48, reached through
                        // Dispatcher.Call by address; at the call A1 still holds the entry index
                        // and V1 its address.
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                        c.RA = 0x801012C8;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        Dispatcher.Call(c, m, 0x80100B48);
                    }
                }
            }
            // Second countdown, signed word at S0+124, stepped on every run of this phase after
            // the first countdown's step. It is stored only while positive, so from 80 it stops at
            // 0.
            c.V0 = memory.ReadU32(c.S0 + 124);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 124, c.V0);
            if ((int)c.V0 <= 0)
            {
                oldV0 = c.V0;
                c.V0 = (uint)(c.V0 - 1);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, oldV0);
            }
            else
            {
                oldV0 = c.V0;
                c.V0 = (uint)(c.V0 - 1);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, oldV0);
                memory.WriteU32(c.S0 + 124, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 124, c.V0);
            }
            // Reloaded after the store. Zero ends this phase through the else branch below; values
            // of 49 and up do nothing more this run.
            c.V1 = memory.ReadU32(c.S0 + 124);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 124, c.V1);
            if (c.V1 != 0)
            {
                oldV1 = c.V1;
                c.V0 = ((int)c.V1 < 49) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 49, c.V0, oldV1);
                if (c.V0 == 0)
                {
                    // V0 = 8 is loaded on both sides, but only the below-49 side compares against
                    // it.
                    c.V0 = 8;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                else
                {
                    c.V0 = 8;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // At exactly 8 the S0+84 step counter is bumped, the same way the first
                    // countdown does at 8.
                    if (c.V1 == c.V0)
                    {
                        c.V0 = memory.ReadU16(c.S0 + 84);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 84, c.V0);
                        oldV0 = c.V0;
                        c.V0 = (uint)(c.V0 + 1);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, oldV0);
                        memory.WriteU16(c.S0 + 84, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 84, c.V0);
                    }
                    // Counts below 49 that are multiples of 8 spawn: 48, 40, 32, 24, 16 and 8, six
                    // spawns; zero never gets here because it takes the else branch.
                    c.V0 = memory.ReadU32(c.S0 + 124);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 124, c.V0);
                    oldV0 = c.V0;
                    c.V0 = (uint)(c.V0 & 7);
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 7, c.V0, oldV0);
                    if (c.V0 != 0)
                    {
                        c.V0 = 53248;
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, 53248, c.V0, 0);
                    }
                    else
                    {
                        // Same spawn sequence as the first countdown but seeded with 53248 and
                        // 25856; each gets an offset of -512..256 and the sums go to S0+152 and
                        // S0+160.
                        c.V0 = 53248;
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, 53248, c.V0, 0);
                        memory.WriteU32(c.S0 + 148, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 148, c.V0);
                        c.V0 = 25856;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        memory.WriteU32(c.S0 + 156, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 156, c.V0);
                        c.RA = 0x8010134C;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_80014754(c, m);
                        oldV0 = c.V0;
                        c.V0 = (uint)(c.V0 & 3);
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 3, c.V0, oldV0);
                        oldV0 = c.V0;
                        c.V1 = (uint)(c.V0 - 2);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, -2, c.V1, oldV0);
                        c.V0 = memory.ReadU32(c.S0 + 148);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 148, c.V0);
                        oldV1 = c.V1;
                        c.V1 = (uint)(c.V1 << 8);
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 8, c.V1, oldV1);
                        lhs = c.V0;
                        rhs = c.V1;
                        c.V0 = lhs + rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                        memory.WriteU32(c.S0 + 152, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 152, c.V0);
                        c.RA = 0x80101368;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_80014754(c, m);
                        oldV0 = c.V0;
                        c.V0 = (uint)(c.V0 & 3);
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 3, c.V0, oldV0);
                        oldV0 = c.V0;
                        c.V1 = (uint)(c.V0 - 2);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, -2, c.V1, oldV0);
                        c.A1 = 0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                        c.A2 = 255;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                        c.V0 = 2148597760;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        oldV0 = c.V0;
                        c.A0 = (uint)(c.V0 + 11200);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, 11200, c.A0, oldV0);
                        c.V0 = memory.ReadU32(c.S0 + 156);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 156, c.V0);
                        oldV1 = c.V1;
                        c.V1 = (uint)(c.V1 << 8);
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 8, c.V1, oldV1);
                        lhs = c.V0;
                        rhs = c.V1;
                        c.V0 = lhs + rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                        memory.WriteU32(c.S0 + 160, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 160, c.V0);
                        // Same search as before: first entry in the 80-entry table whose first
                        // byte is 255, or A1 = -1 if none.
                        while (true)
                        {
                            Interrupts.Poll(c, m);
                            c.V0 = memory.ReadU8(c.A0);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            if (c.V0 == c.A2)
                            {
                                c.V0 = 0xFFFFFFFF;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                break;
                            }
                            c.V0 = 0xFFFFFFFF;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            oldA1 = c.A1;
                            c.A1 = (uint)(c.A1 + 1);
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 1, c.A1, oldA1);
                            oldA1 = c.A1;
                            c.V0 = ((int)c.A1 < 80) ? 1u : 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, 80, c.V0, oldA1);
                            if (c.V0 == 0)
                            {
                                oldA0 = c.A0;
                                c.A0 = (uint)(c.A0 + 48);
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 48, c.A0, oldA0);
                                c.A1 = 0xFFFFFFFF;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                                c.V0 = 0xFFFFFFFF;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                break;
                            }
                            oldA0 = c.A0;
                            c.A0 = (uint)(c.A0 + 48);
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 48, c.A0, oldA0);
                        }
                        // No matching entry means no write and no call to 0x80100B48.
                        if (c.A1 == c.V0)
                        {
                            c.V0 = 2148597760;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        }
                        else
                        {
                            c.V0 = 2148597760;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            oldV0 = c.V0;
                            c.V0 = (uint)(c.V0 + 11200);
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 11200, c.V0, oldV0);
                            oldA1 = c.A1;
                            c.V1 = (uint)(c.A1 << 1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 5, 1, c.V1, oldA1);
                            lhs = c.V1;
                            rhs = c.A1;
                            c.V1 = (uint)(lhs + rhs);
                            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, lhs, rhs);
                            oldV1 = c.V1;
                            c.V1 = (uint)(c.V1 << 4);
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 4, c.V1, oldV1);
                            lhs = c.V1;
                            rhs = c.V0;
                            c.V1 = (uint)(lhs + rhs);
                            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                            // The claimed entry is marked with 64, as in the first countdown.
                            c.V0 = 64;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            memory.WriteU8(c.V1, (byte)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1, c.V0);
                            // S0 is again passed in A0 to the routine at 0x80100B48, with A1 and
                            // V1 holding the entry index and address.
                            c.A0 = c.S0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                            c.RA = 0x80101574;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            Dispatcher.Call(c, m, 0x80100B48);
                        }
                    }
                }
            }
            else
            {
                oldV1 = c.V1;
                c.V0 = ((int)c.V1 < 49) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 49, c.V0, oldV1);
                // Countdown reached zero: byte S0+5 = 1 sends later runs to the third phase, word
                // S0+100 = 12, and halfword S0+86 = 192 seeds that phase's countdown. This branch
                // repeats as long as S0+124 stays 0 and S0+5 stays 0.
                c.V0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                memory.WriteU8(c.S0 + 5, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 5, c.V0);
                c.V0 = 12;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                memory.WriteU32(c.S0 + 100, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 100, c.V0);
                c.V0 = 192;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                memory.WriteU16(c.S0 + 86, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 86, c.V0);
            }
        }
        else
        {
            // Third phase: the signed word at S0+92 is compared with 26624; at or above it, S0 is
            // passed in A0 to func_80029720 and nothing else happens this run.
            c.V0 = memory.ReadU32(c.S0 + 92);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 92, c.V0);
            oldV0 = c.V0;
            c.V0 = ((int)c.V0 < 26624) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 26624, c.V0, oldV0);
            if (c.V0 == 0)
            {
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                c.RA = 0x801013F8;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80029720(c, m);
            }
            else
            {
                // The halfword is read zero-extended by ReadU16; at zero it is only decremented in
                // the register, so it stays 0 and spawning stops.
                c.V0 = memory.ReadU16(c.S0 + 86);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 86, c.V0);
                if (c.V0 == 0)
                {
                    oldV0 = c.V0;
                    c.V0 = (uint)(c.V0 - 1);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, oldV0);
                }
                else
                {
                    // Stored back as 16 bits; a pair of entries is spawned whenever the new value
                    // & 7 is zero. From 192 that is 184, 176, down to 8 and then 0, twenty-four
                    // times.
                    oldV0 = c.V0;
                    c.V0 = (uint)(c.V0 - 1);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, oldV0);
                    memory.WriteU16(c.S0 + 86, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 86, c.V0);
                    oldV0 = c.V0;
                    c.V0 = (uint)(c.V0 & 7);
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 7, c.V0, oldV0);
                    if (c.V0 != 0)
                    {
                        c.V0 = 46848;
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, 46848, c.V0, 0);
                    }
                    else
                    {
                        // First entry of the pair, seeded with 46848 and 26624. Its offsets differ
                        // from the earlier phases: (V0 & 7) - 3 gives -3..4, shifted to -768..1024
                        // for S0+152; for example a result of 5 gives 2, then 512, so S0+152 =
                        // 47360.
                        c.V0 = 46848;
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, 46848, c.V0, 0);
                        memory.WriteU32(c.S0 + 148, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 148, c.V0);
                        c.V0 = 26624;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        memory.WriteU32(c.S0 + 156, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 156, c.V0);
                        c.RA = 0x80101430;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_80014754(c, m);
                        oldV0 = c.V0;
                        c.V0 = (uint)(c.V0 & 7);
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 7, c.V0, oldV0);
                        oldV0 = c.V0;
                        c.V1 = (uint)(c.V0 - 3);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, -3, c.V1, oldV0);
                        c.V0 = memory.ReadU32(c.S0 + 148);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 148, c.V0);
                        oldV1 = c.V1;
                        c.V1 = (uint)(c.V1 << 8);
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 8, c.V1, oldV1);
                        lhs = c.V0;
                        rhs = c.V1;
                        c.V0 = lhs + rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                        memory.WriteU32(c.S0 + 152, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 152, c.V0);
                        c.RA = 0x8010144C;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        // (V0 & 3) - 1 gives -1..2, shifted to -256..512 for S0+160; for example a
                        // result of 0 gives -1, then -256, so S0+160 = 26368.
                        CastlevaniaChronicles_main.func_80014754(c, m);
                        oldV0 = c.V0;
                        c.V0 = (uint)(c.V0 & 3);
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 3, c.V0, oldV0);
                        oldV0 = c.V0;
                        c.V1 = (uint)(c.V0 - 1);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, -1, c.V1, oldV0);
                        c.A1 = 0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                        c.A2 = 255;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                        c.V0 = 2148597760;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        oldV0 = c.V0;
                        c.A0 = (uint)(c.V0 + 11200);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, 11200, c.A0, oldV0);
                        c.V0 = memory.ReadU32(c.S0 + 156);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 156, c.V0);
                        oldV1 = c.V1;
                        c.V1 = (uint)(c.V1 << 8);
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 8, c.V1, oldV1);
                        lhs = c.V0;
                        rhs = c.V1;
                        c.V0 = lhs + rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                        memory.WriteU32(c.S0 + 160, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 160, c.V0);
                        // Same search over the 80 entries for a first byte of 255.
                        while (true)
                        {
                            Interrupts.Poll(c, m);
                            c.V0 = memory.ReadU8(c.A0);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            if (c.V0 == c.A2)
                            {
                                c.V0 = 0xFFFFFFFF;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                break;
                            }
                            c.V0 = 0xFFFFFFFF;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            oldA1 = c.A1;
                            c.A1 = (uint)(c.A1 + 1);
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 1, c.A1, oldA1);
                            oldA1 = c.A1;
                            c.V0 = ((int)c.A1 < 80) ? 1u : 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, 80, c.V0, oldA1);
                            if (c.V0 == 0)
                            {
                                oldA0 = c.A0;
                                c.A0 = (uint)(c.A0 + 48);
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 48, c.A0, oldA0);
                                c.A1 = 0xFFFFFFFF;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                                c.V0 = 0xFFFFFFFF;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                break;
                            }
                            oldA0 = c.A0;
                            c.A0 = (uint)(c.A0 + 48);
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 48, c.A0, oldA0);
                        }
                        if (c.A1 == c.V0)
                        {
                            c.V0 = 2148597760;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        }
                        else
                        {
                            c.V0 = 2148597760;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            oldV0 = c.V0;
                            c.V0 = (uint)(c.V0 + 11200);
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 11200, c.V0, oldV0);
                            oldA1 = c.A1;
                            c.V1 = (uint)(c.A1 << 1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 5, 1, c.V1, oldA1);
                            lhs = c.V1;
                            rhs = c.A1;
                            c.V1 = (uint)(lhs + rhs);
                            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, lhs, rhs);
                            oldV1 = c.V1;
                            c.V1 = (uint)(c.V1 << 4);
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 4, c.V1, oldV1);
                            lhs = c.V1;
                            rhs = c.V0;
                            c.V1 = (uint)(lhs + rhs);
                            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                            // This phase marks claimed entries with 80 rather than 64.
                            c.V0 = 80;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            memory.WriteU8(c.V1, (byte)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1, c.V0);
                            // S0 goes to the routine at 0x80100B48 in A0, with the entry index in
                            // A1 and its address in V1.
                            c.A0 = c.S0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                            c.RA = 0x801014C8;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            Dispatcher.Call(c, m, 0x80100B48);
                        }
                        // Second entry of the pair, made on the same run whether or not the first
                        // found an entry: seeds 52224 and 26112 with the same offset ranges as the
                        // first. If the first entry was claimed, its first byte is now 80, so this
                        // search moves past it.
                        c.V0 = 52224;
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, 52224, c.V0, 0);
                        memory.WriteU32(c.S0 + 148, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 148, c.V0);
                        c.V0 = 26112;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        memory.WriteU32(c.S0 + 156, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 156, c.V0);
                        c.RA = 0x801014DC;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_80014754(c, m);
                        oldV0 = c.V0;
                        c.V0 = (uint)(c.V0 & 7);
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 7, c.V0, oldV0);
                        oldV0 = c.V0;
                        c.V1 = (uint)(c.V0 - 3);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, -3, c.V1, oldV0);
                        c.V0 = memory.ReadU32(c.S0 + 148);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 148, c.V0);
                        oldV1 = c.V1;
                        c.V1 = (uint)(c.V1 << 8);
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 8, c.V1, oldV1);
                        lhs = c.V0;
                        rhs = c.V1;
                        c.V0 = lhs + rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                        memory.WriteU32(c.S0 + 152, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 152, c.V0);
                        c.RA = 0x801014F8;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_80014754(c, m);
                        oldV0 = c.V0;
                        c.V0 = (uint)(c.V0 & 3);
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 3, c.V0, oldV0);
                        oldV0 = c.V0;
                        c.V1 = (uint)(c.V0 - 1);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, -1, c.V1, oldV0);
                        c.A1 = 0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                        c.A2 = 255;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                        c.V0 = 2148597760;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        oldV0 = c.V0;
                        c.A0 = (uint)(c.V0 + 11200);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, 11200, c.A0, oldV0);
                        c.V0 = memory.ReadU32(c.S0 + 156);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 156, c.V0);
                        oldV1 = c.V1;
                        c.V1 = (uint)(c.V1 << 8);
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 8, c.V1, oldV1);
                        lhs = c.V0;
                        rhs = c.V1;
                        c.V0 = lhs + rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                        memory.WriteU32(c.S0 + 160, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 160, c.V0);
                        // Same search again, starting from index 0.
                        while (true)
                        {
                            Interrupts.Poll(c, m);
                            c.V0 = memory.ReadU8(c.A0);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            if (c.V0 == c.A2)
                            {
                                c.V0 = 0xFFFFFFFF;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                break;
                            }
                            c.V0 = 0xFFFFFFFF;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            oldA1 = c.A1;
                            c.A1 = (uint)(c.A1 + 1);
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 1, c.A1, oldA1);
                            oldA1 = c.A1;
                            c.V0 = ((int)c.A1 < 80) ? 1u : 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, 80, c.V0, oldA1);
                            if (c.V0 == 0)
                            {
                                oldA0 = c.A0;
                                c.A0 = (uint)(c.A0 + 48);
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 48, c.A0, oldA0);
                                c.A1 = 0xFFFFFFFF;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                                c.V0 = 0xFFFFFFFF;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                break;
                            }
                            oldA0 = c.A0;
                            c.A0 = (uint)(c.A0 + 48);
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 48, c.A0, oldA0);
                        }
                        if (c.A1 == c.V0)
                        {
                            c.V0 = 2148597760;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        }
                        else
                        {
                            c.V0 = 2148597760;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            oldV0 = c.V0;
                            c.V0 = (uint)(c.V0 + 11200);
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 11200, c.V0, oldV0);
                            oldA1 = c.A1;
                            c.V1 = (uint)(c.A1 << 1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 5, 1, c.V1, oldA1);
                            lhs = c.V1;
                            rhs = c.A1;
                            c.V1 = (uint)(lhs + rhs);
                            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, lhs, rhs);
                            oldV1 = c.V1;
                            c.V1 = (uint)(c.V1 << 4);
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 4, c.V1, oldV1);
                            lhs = c.V1;
                            rhs = c.V0;
                            c.V1 = (uint)(lhs + rhs);
                            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                            // Marked with 80, like the first entry of the pair.
                            c.V0 = 80;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            memory.WriteU8(c.V1, (byte)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1, c.V0);
                            // S0 is passed in A0 once more, with A1 and V1 holding the entry index
                            // and address.
                            c.A0 = c.S0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                            c.RA = 0x80101574;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            Dispatcher.Call(c, m, 0x80100B48);
                        }
                    }
                }
            }
        }
    }
}
// Shared exit for every path: RA is reloaded from the SP+20 slot saved at entry, since callees
// overwrote c.RA.
c.RA = memory.ReadU32(c.SP + 20);
if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20, c.RA);
// S0 is restored from SP+16, the caller's value, which every branch above relied on as the object
// base.
c.S0 = memory.ReadU32(c.SP + 16);
if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
// Adding 24 to SP releases the frame that holds both restored words.
oldSP = c.SP;
c.SP = unchecked(c.SP + 24);
if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, oldSP);
}
}
}
