/*
 * Advances one object's state machine by one call. The object's record is at S0 and its mode is
 * the byte at S0+4. Mode 0 compares the record's scaled position with a window around a global
 * halfword, and only when the position falls outside that window does it fill the record with
 * start values and switch to mode 1. In mode 1, a zero byte at S0+2 triggers calls to two routines
 * in CastlevaniaChronicles_main and a return to mode 0. Otherwise, unless gated by S0+7 or a
 * global halfword, a sub-state at S0+5 runs a countdown, then a distance test, then a timed
 * six-step cycle whose step data comes from a 12-byte block copied to the stack on entry;
 * func_80104874 is called once per full cycle. The caller must leave S0 pointing at the record and
 * SP at a 40-byte frame holding the S0 and RA values restored on exit, and while Pgxp.CpuTracking
 * is on, register and memory updates are mirrored into PgxpCpu.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage3
{
    /// <c>func_80104150()</c> — 0x80104150.
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80104150_stage3(CpuContext c, IMemory m)
    {
        // The cast needs m to be a PSMemory, whose left/right word accessors are used below; any
        // other IMemory implementation makes it throw InvalidCastException.
        var mem = (PSMemory)m;
        // ReadWordLeft at +11 and ReadWordRight at +8 each take the current T2 and merge part of
        // the word at T3+8 into it, so together they load that word whatever its alignment.
        // Because the value is pieced together from two partial reads, the tracker is told to
        // forget register 10 (T2) rather than being given a value. PgxpCpu names registers by
        // number throughout: 2 V0, 3 V1, 4 A0, 5 A1, 10 T2, 16 S0, 29 SP, 31 RA.
        c.T2 = mem.ReadWordLeft(c.T2, c.T3 + 11u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
        c.T2 = mem.ReadWordRight(c.T2, c.T3 + 8u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
        // The three left/right store pairs lay T0, T1 and the word just loaded into a 12-byte
        // block at SP+16..SP+27. Sub-state 1 reads this block as six byte pairs indexed by the
        // step counter at S0+124. These stores run on every call, before the step reload near the
        // end reads the block.
        mem.WriteWordLeft(c.SP + 19u, c.T0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 19u, c.T0);
        mem.WriteWordRight(c.SP + 16u, c.T0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 16u, c.T0);
        mem.WriteWordLeft(c.SP + 23u, c.T1); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 23u, c.T1);
        mem.WriteWordRight(c.SP + 20u, c.T1); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 20u, c.T1);
        mem.WriteWordLeft(c.SP + 27u, c.T2); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 27u, c.T2);
        mem.WriteWordRight(c.SP + 24u, c.T2); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 24u, c.T2);
        // Mode byte: 0 runs the window test and setup below; any other value runs the active logic
        // in the else branch.
        c.V0 = mem.ReadU8(c.S0 + 4u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        if (c.V0 == 0u)
        {
            // Signed position word of the record, scaled to whole units below by a division by
            // 256.
            c.V1 = mem.ReadU32(c.S0 + 104u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 104u, c.V1);
            if ((int)(c.V1) >= 0)
            {
                c.A0 = c.V1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 3, c.A0);
            }
            else
            {
                c.A0 = c.V1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 3, c.A0);
                // For a negative value, 255 is added before the arithmetic shift at 42, so the
                // division by 256 rounds toward zero. For example, -300 becomes -45 and -45 >> 8
                // is -1, whereas -300 >> 8 alone would give -2. The _p copy keeps the old V1 as
                // the source operand handed to PgxpCpu; the same pattern recurs for every tracked
                // arithmetic step.
                uint _p = c.V1;
                c.A0 = (uint)(c.V1 + 255u); if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, (System.Int16)255, c.A0, _p);
            }
            // Loads the upper half of a global base address; the following reads use fixed
            // negative offsets from it.
            c.V0 = 2147876864u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // Reference value for the window test, read as a signed halfword and sign-extended to
            // 32 bits.
            c.A1 = (uint)(System.Int16)mem.ReadU16(c.V0 - 28088u); if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.V0 - 28088u, c.A1);
            uint _s = c.A0;
            // A0 now holds the scaled position, the word at S0+104 divided by 256 toward zero.
            c.A0 = (uint)((int)c.A0 >> 8); if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 8, c.A0, _s);
            uint _u = c.A1;
            // Lower edge of the window is A1-64; the signed compare sets V0 when the scaled
            // position A0 lies below it.
            c.V0 = (uint)(c.A1 - 64u); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, (System.Int16)(-64), c.V0, _u);
            uint _v = c.A0, _x = c.V0;
            c.V0 = (uint)(((int)_v < (int)_x) ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 2, c.V0, _v, _x);
            // offScreen ends up true when A0 < A1-64 or A0 > A1+320, and false only when A1-64 <=
            // A0 <= A1+320. For A1 = 100 the window is 36..420: a position of 30 or 421 runs the
            // setup, while 200 leaves the record in mode 0 and the call does nothing more.
            bool offScreen = true;
            // V0 is set to 1 on every path, and that 1 is what the setup writes into the mode byte
            // at S0+4.
            if (c.V0 != 0u) { c.V0 = 1u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); }
            else
            {
                c.V0 = 1u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                uint _y = c.A1;
                // Upper edge of the window is A1+320; the compare sets V0 when that edge lies
                // below A0.
                c.V0 = (uint)(c.A1 + 320u); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, (System.Int16)320, c.V0, _y);
                uint _as = c.V0, _by = c.A0;
                c.V0 = (uint)(((int)_as < (int)_by) ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 4, c.V0, _as, _by);
                if (c.V0 == 0u)
                {
                    c.V0 = 1u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    offScreen = false;
                }
                else
                {
                    c.V0 = 1u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
            }
            // Setup runs only when the window test failed; it resets the record's fields and
            // switches it to mode 1.
            if (offScreen)
            {
                // Mode becomes 1, so the next call takes the active branch. S0+3 and S0+2 are then
                // set to 3 and 20, and the sub-state at S0+5 and the request flag at S0+11 are
                // cleared.
                mem.WriteU8(c.S0 + 4u, (byte)(c.V0)); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 4u, c.V0);
                c.V0 = 3u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU8(c.S0 + 3u, (byte)(c.V0)); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 3u, c.V0);
                c.V0 = 20u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.A1 = 1u; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                // V1 becomes the upper half of a byte table's address; 9940 is added at 81 to
                // reach the table itself.
                c.V1 = 2148597760u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                mem.WriteU8(c.S0 + 2u, (byte)(c.V0)); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 2u, c.V0);
                c.V0 = 2147876864u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                mem.WriteU8(c.S0 + 5u, (byte)0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 5u, 0u);
                mem.WriteU8(c.S0 + 11u, (byte)0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 11u, 0u);
                // Global byte used as the index into that table. The same byte is read again when
                // a repeat count runs out, to shorten the delay stored in S0+86.
                c.V0 = mem.ReadU8(c.V0 - 27924u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                // Flag byte at S0+8, read now but tested only after the table lookup. It picks
                // between two sets of start values below and, in the active branch, the operand
                // order of the distance calculations.
                c.A0 = mem.ReadU8(c.S0 + 8u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                uint _do = c.V1;
                c.V1 = (uint)(c.V1 + 9940u); if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (System.Int16)9940, c.V1, _do);
                // Clears the words at S0+96 and S0+100.
                mem.WriteU32(c.S0 + 96u, 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 96u, 0u);
                mem.WriteU32(c.S0 + 100u, 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 100u, 0u);
                // The countdown halfword at S0+86 starts at 1. The first pass through sub-state 0
                // therefore lowers it to 0, and the distance test runs on the next pass.
                mem.WriteU16(c.S0 + 86u, (ushort)(c.A1)); if (Pgxp.CpuTracking) PgxpCpu.Sh(5, c.S0 + 86u, c.A1);
                uint _id = c.V0, _if = c.V1;
                // Address is table base plus global index. The byte read there becomes a repeat
                // count: it is kept in S0+116 and copied to the live counter at S0+120. That
                // counter is lowered at the end of each cycle, and the sequence returns to
                // sub-state 0 once it drops below zero, so a value of 2 gives three cycles.
                c.V0 = (uint)(_id + _if); if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _id, _if);
                c.V1 = mem.ReadU8(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                c.V0 = 8u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // Sets step index 0 and step timer 8 in S0+124 and S0+128; sub-state 0 overwrites
                // both, with 0 and 2, before the sequence starts.
                mem.WriteU32(c.S0 + 124u, 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 124u, 0u);
                mem.WriteU32(c.S0 + 128u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 128u, c.V0);
                // Sets the byte at S0+16 to 1.
                mem.WriteU8(c.S0 + 16u, (byte)(c.A1)); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 16u, c.A1);
                mem.WriteU32(c.S0 + 116u, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 116u, c.V1);
                // Both branches store the same repeat count, -24, 18 and 38. The flag only picks
                // -4 or -12 for the halfword at S0+18, and 1 or 0 for the byte at S0+6.
                if (c.A0 != 0u)
                {
                    mem.WriteU32(c.S0 + 120u, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 120u, c.V1);
                    // 4294967292 is -4 in two's complement. The halfword store keeps its low 16
                    // bits, 0xFFFC, which reads back as -4 through a signed halfword load.
                    c.V0 = 4294967292u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    mem.WriteU16(c.S0 + 18u, (ushort)(c.V0)); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 18u, c.V0);
                    c.V0 = 4294967272u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    mem.WriteU16(c.S0 + 20u, (ushort)(c.V0)); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 20u, c.V0);
                    c.V0 = 18u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    mem.WriteU16(c.S0 + 22u, (ushort)(c.V0)); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 22u, c.V0);
                    c.V0 = 38u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    mem.WriteU8(c.S0 + 6u, (byte)(c.A1)); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 6u, c.A1);
                    mem.WriteU16(c.S0 + 24u, (ushort)(c.V0)); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 24u, c.V0);
                }
                else
                {
                    mem.WriteU32(c.S0 + 120u, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 120u, c.V1);
                    // Here the halfword at S0+18 gets -12, stored as 0xFFF4, instead of -4.
                    c.V0 = 4294967284u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    mem.WriteU16(c.S0 + 18u, (ushort)(c.V0)); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 18u, c.V0);
                    c.V0 = 4294967272u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    mem.WriteU16(c.S0 + 20u, (ushort)(c.V0)); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 20u, c.V0);
                    c.V0 = 18u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    mem.WriteU16(c.S0 + 22u, (ushort)(c.V0)); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 22u, c.V0);
                    c.V0 = 38u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    mem.WriteU8(c.S0 + 6u, (byte)0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 6u, 0u);
                    mem.WriteU16(c.S0 + 24u, (ushort)(c.V0)); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 24u, c.V0);
                }
            }
        }
        else
        {
            // In mode 1, a zero byte at S0+2 ends the active phase: this branch makes two calls
            // and returns the record to mode 0. Nothing in this method lowers S0+2 after setup
            // sets it to 20.
            c.V0 = mem.ReadU8(c.S0 + 2u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            if (c.V0 == 0u)
            {
                // A0 = 3 is the argument. RA is set to this call site's return address before each
                // call, keeping the register state the callee receives in step.
                c.A0 = 3u; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                c.RA = 2148549260u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80015C88(c, m);
                // Arguments for func_80029658 are A0 = 15, A1 and A2 = the words at S0+88 and
                // S0+92, and A3 = 1. With the flag at S0+8 clear, A1 is first lowered by 1536,
                // which is 6 after the division by 256 applied to S0+88 elsewhere; for example,
                // 20480 becomes 18944.
                c.V0 = mem.ReadU8(c.S0 + 8u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                if (c.V0 != 0u)
                {
                    c.A0 = 15u; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    c.A1 = mem.ReadU32(c.S0 + 88u); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 88u, c.A1);
                    c.A2 = mem.ReadU32(c.S0 + 92u); if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S0 + 92u, c.A2);
                    c.A3 = 1u; if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                }
                else
                {
                    c.A0 = 15u; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    c.A3 = 1u; if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                    c.A1 = mem.ReadU32(c.S0 + 88u); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 88u, c.A1);
                    c.A2 = mem.ReadU32(c.S0 + 92u); if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S0 + 92u, c.A2);
                    uint _in = c.A1;
                    c.A1 = (uint)(c.A1 - 1536u); if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (System.Int16)(-1536), c.A1, _in);
                }
                c.RA = 2148549316u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80029658(c, m);
                // Back to mode 0, so the next call runs the window test and, if it fails, the
                // setup again.
                mem.WriteU8(c.S0 + 4u, (byte)0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 4u, 0u);
            }
            else
            {
                // A nonzero S0+11 is a one-shot request. func_80016348 is called with A0 = 18, the
                // gate byte S0+7 is set to 8, and S0+11 is cleared so the call isn't repeated.
                c.V0 = mem.ReadU8(c.S0 + 11u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                if (c.V0 != 0u)
                {
                    c.A0 = 18u; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    c.RA = 2148549348u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80016348(c, m);
                    c.V0 = 8u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    mem.WriteU8(c.S0 + 7u, (byte)(c.V0)); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 7u, c.V0);
                    mem.WriteU8(c.S0 + 11u, (byte)0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 11u, 0u);
                }
                // While S0+7 is nonzero, the rest of the update is skipped for this call. This
                // method only sets it (to 8) and never lowers it.
                c.V0 = mem.ReadU8(c.S0 + 7u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                if (c.V0 != 0u)
                {
                    c.V0 = 2147876864u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                }
                else
                {
                    c.V0 = 2147876864u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    { uint _address = c.V0 - 27876u; c.V0 = (uint)(System.Int16)mem.ReadU16(_address); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, _address, c.V0); }
                    if (c.V0 == 0u)
                    {
                        // Sub-state byte: 0 waits and then tests distance, 1 runs the timed step
                        // sequence, and any other value does nothing.
                        c.V1 = mem.ReadU8(c.S0 + 5u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                        if (c.V1 == 0u)
                        {
                            c.V0 = 1u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            // Countdown at S0+86. While it is nonzero, it is lowered by one per
                            // pass and nothing else happens. At zero, the distance test below
                            // runs, and it is repeated on every pass until it succeeds.
                            c.V0 = (uint)(System.Int16)mem.ReadU16(c.S0 + 86u); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 86u, c.V0);
                            if (c.V0 != 0u)
                            {
                                uint _is = c.V0;
                                c.V0 = (uint)(c.V0 - 1u); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (System.Int16)(-1), c.V0, _is);
                                mem.WriteU16(c.S0 + 86u, (ushort)(c.V0)); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 86u, c.V0);
                            }
                            else
                            {
                                uint _on = c.V0;
                                c.V0 = (uint)(c.V0 - 1u); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (System.Int16)(-1), c.V0, _on);
                                c.V0 = mem.ReadU8(c.S0 + 8u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                // The flag swaps the operands. When set, A1 = G/256 - (P/256 +
                                // 24); when clear, A1 = P/256 - (G/256 + 24), where P is the word
                                // at S0+88 and G a global word. Each value gets the +255 bias when
                                // negative, so the >>8 truncates toward zero.
                                if (c.V0 != 0u)
                                {
                                    c.V0 = 2147876864u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                    c.V1 = mem.ReadU32(c.V0 - 22520u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 - 22520u, c.V1);
                                    if ((int)(c.V1) < 0)
                                    {
                                        uint _and = c.V1;
                                        c.V1 = (uint)(c.V1 + 255u); if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (System.Int16)255, c.V1, _and);
                                    }
                                    c.V0 = mem.ReadU32(c.S0 + 88u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 88u, c.V0);
                                    uint _cpu = c.V1;
                                    c.V1 = (uint)((int)c.V1 >> 8); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, _cpu);
                                }
                                else
                                {
                                    c.V0 = 2147876864u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                    c.V1 = mem.ReadU32(c.S0 + 88u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 88u, c.V1);
                                    if ((int)(c.V1) < 0)
                                    {
                                        uint _or = c.V1;
                                        c.V1 = (uint)(c.V1 + 255u); if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (System.Int16)255, c.V1, _or);
                                    }
                                    { uint _address = c.V0 - 22520u; c.V0 = mem.ReadU32(_address); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, _address, c.V0); }
                                    uint _add = c.V1;
                                    c.V1 = (uint)((int)c.V1 >> 8); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, _add);
                                }
                                if ((int)(c.V0) < 0)
                                {
                                    uint _dzi = c.V0;
                                    c.V0 = (uint)(c.V0 + 255u); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (System.Int16)255, c.V0, _dzi);
                                }
                                uint _dzj = c.V0;
                                c.V0 = (uint)((int)c.V0 >> 8); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, _dzj);
                                uint _dzk = c.V0;
                                // With the flag clear, P = 20480 and G = 12288 give 80 - (48 + 24)
                                // = 8. With the flag set, the same values give 48 - (80 + 24) =
                                // -56.
                                c.V0 = (uint)(c.V0 + 24u); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (System.Int16)24, c.V0, _dzk);
                                uint _dzl = c.V1, _dzm = c.V0;
                                c.A1 = (uint)(_dzl - _dzm); if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 3, 2, c.A1, _dzl, _dzm);
                                uint _dzn = c.A1;
                                c.V0 = (uint)(c.A1 - 1u); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, (System.Int16)(-1), c.V0, _dzn);
                                uint _dzo = c.V0;
                                // Subtracting 1 and comparing unsigned against 111 accepts exactly
                                // 1 <= A1 <= 111 in one test. A1 = 8 gives 7 and is accepted. A1 =
                                // 0 gives 0xFFFFFFFF and A1 = -56 a similarly huge value, so both
                                // are rejected, and A1 = 112 gives 111, also rejected.
                                c.V0 = (uint)((c.V0 < (uint)((ushort)(111))) ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)111, c.V0, _dzo);
                                if (c.V0 == 0u) { c.V1 = 2u; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1); }
                                else
                                {
                                    // The test passed, so the sequence starts at step 0 with a
                                    // timer of 2, and the sub-state read just below (0 on this
                                    // path) is raised to 1.
                                    c.V1 = 2u; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                                    c.V0 = mem.ReadU8(c.S0 + 5u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                    mem.WriteU32(c.S0 + 124u, 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 124u, 0u);
                                    mem.WriteU32(c.S0 + 128u, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 128u, c.V1);
                                    uint _dzp = c.V0;
                                    c.V0 = (uint)(c.V0 + 1u); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (System.Int16)1, c.V0, _dzp);
                                    mem.WriteU8(c.S0 + 5u, (byte)(c.V0)); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 5u, c.V0);
                                }
                            }
                        }
                        else
                        {
                            // Only sub-state 1 is handled; for any other nonzero value the method
                            // falls through to the epilogue.
                            c.V0 = 1u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            if (c.V1 == c.V0)
                            {
                                // Step timer at S0+128. Unless it equals 1, it is just lowered. At
                                // exactly 1 the current step ends, and if that step is the last
                                // one (index 5), the end-of-cycle work below runs first. Either
                                // way, V0 carries the new timer value to the check at 389.
                                c.V0 = mem.ReadU32(c.S0 + 128u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 128u, c.V0);
                                if (c.V0 != c.V1)
                                {
                                    uint _dzq = c.V0;
                                    c.V0 = (uint)(c.V0 - 1u); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (System.Int16)(-1), c.V0, _dzq);
                                }
                                else
                                {
                                    uint _dzr = c.V0;
                                    c.V0 = (uint)(c.V0 - 1u); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (System.Int16)(-1), c.V0, _dzr);
                                    c.V1 = mem.ReadU32(c.S0 + 124u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 124u, c.V1);
                                    c.V0 = 5u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    // Index 5 is the last of the six steps, so this block runs
                                    // once per cycle, on the final pass of step 5.
                                    if (c.V1 == c.V0)
                                    {
                                        // Recomputes the same horizontal distance as sub-state 0
                                        // into A1, with the flag again choosing the operand order.
                                        c.V0 = mem.ReadU8(c.S0 + 8u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                        if (c.V0 != 0u)
                                        {
                                            c.V0 = 2147876864u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                            c.V1 = mem.ReadU32(c.V0 - 22520u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 - 22520u, c.V1);
                                            if ((int)(c.V1) < 0)
                                            {
                                                uint _dzu = c.V1;
                                                c.V1 = (uint)(c.V1 + 255u); if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (System.Int16)255, c.V1, _dzu);
                                            }
                                            c.V0 = mem.ReadU32(c.S0 + 88u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 88u, c.V0);
                                            uint _dzv = c.V1;
                                            c.V1 = (uint)((int)c.V1 >> 8); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, _dzv);
                                        }
                                        else
                                        {
                                            c.V0 = 2147876864u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                            c.V1 = mem.ReadU32(c.S0 + 88u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 88u, c.V1);
                                            if ((int)(c.V1) < 0)
                                            {
                                                uint _dzs = c.V1;
                                                c.V1 = (uint)(c.V1 + 255u); if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (System.Int16)255, c.V1, _dzs);
                                            }
                                            { uint _address = c.V0 - 22520u; c.V0 = mem.ReadU32(_address); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, _address, c.V0); }
                                            uint _dzt = c.V1;
                                            c.V1 = (uint)((int)c.V1 >> 8); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, _dzt);
                                        }
                                        if ((int)(c.V0) < 0)
                                        {
                                            uint _dzw = c.V0;
                                            c.V0 = (uint)(c.V0 + 255u); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (System.Int16)255, c.V0, _dzw);
                                        }
                                        uint _dzx = c.V0;
                                        c.V0 = (uint)((int)c.V0 >> 8); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, _dzx);
                                        uint _dzy = c.V0;
                                        c.V0 = (uint)(c.V0 + 24u); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (System.Int16)24, c.V0, _dzy);
                                        uint _dzz = c.V1, _eaa = c.V0;
                                        c.A1 = (uint)(_dzz - _eaa); if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 3, 2, c.A1, _dzz, _eaa);
                                        c.V0 = 2147876864u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                        { uint _address = c.V0 - 22516u; c.V0 = mem.ReadU32(_address); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, _address, c.V0); }
                                        if ((int)(c.V0) < 0)
                                        {
                                            uint _eab = c.V0;
                                            c.V0 = (uint)(c.V0 + 255u); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (System.Int16)255, c.V0, _eab);
                                        }
                                        // A0 gets H/256 and V0 gets Q/256, each truncated toward
                                        // zero by the +255 bias on negatives.
                                        c.V1 = mem.ReadU32(c.S0 + 92u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 92u, c.V1);
                                        if ((int)(c.V1) >= 0)
                                        {
                                            uint _eac = c.V0;
                                            c.A0 = (uint)((int)c.V0 >> 8); if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 2, 8, c.A0, _eac);
                                        }
                                        else
                                        {
                                            uint _ead = c.V0;
                                            c.A0 = (uint)((int)c.V0 >> 8); if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 2, 8, c.A0, _ead);
                                            uint _eae = c.V1;
                                            c.V1 = (uint)(c.V1 + 255u); if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (System.Int16)255, c.V1, _eae);
                                        }
                                        uint _eaf = c.V1;
                                        c.V0 = (uint)((int)c.V1 >> 8); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 8, c.V0, _eaf);
                                        uint _eag = c.A0, _eah = c.V0;
                                        // A1 is reduced by (H/256 - Q/256 - 28) >> 2. This shift
                                        // has no bias, so negative values round down: -5 >> 2 is
                                        // -2. For example, H/256 = 100 and Q/256 = 32 give (100 -
                                        // 32 - 28) >> 2 = 10, so a distance of 50 becomes 40.
                                        c.V0 = (uint)(_eag - _eah); if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 4, 2, c.V0, _eag, _eah);
                                        uint _eai = c.V0;
                                        c.V0 = (uint)(c.V0 - 28u); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (System.Int16)(-28), c.V0, _eai);
                                        uint _eaj = c.V0;
                                        c.V0 = (uint)((int)c.V0 >> 2); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 2, c.V0, _eaj);
                                        uint _eak = c.A1, _eal = c.V0;
                                        c.A1 = (uint)(_eak - _eal); if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 5, 2, c.A1, _eak, _eal);
                                        // Clamps A1 to 0..128: negative values become 0, and
                                        // values of 129 or more become 128. A0 is set to S0 on
                                        // every path, so func_80104874 receives the record pointer
                                        // in A0 and the clamped value in A1.
                                        if ((int)(c.A1) >= 0)
                                        {
                                            uint _eam = c.A1;
                                            c.V0 = (uint)(((int)c.A1 < 129) ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, (System.Int16)129, c.V0, _eam);
                                            if (c.V0 != 0u)
                                            {
                                                c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                                            }
                                            else
                                            {
                                                c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                                                c.A1 = 128u; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                                                c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                                            }
                                        }
                                        else
                                        {
                                            uint _ean = c.A1;
                                            c.V0 = (uint)(((int)c.A1 < 129) ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, (System.Int16)129, c.V0, _ean);
                                            c.A1 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                                            c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                                        }
                                        uint _eao = c.A1;
                                        // Halves the clamped value and clears its low three bits,
                                        // giving a multiple of 8 from 0 to 64 in S0+156. For
                                        // example, 100 gives 50 then 48, 128 gives 64, and 7 gives
                                        // 3 then 0.
                                        c.V0 = (uint)((int)c.A1 >> 1); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 5, 1, c.V0, _eao);
                                        uint _eap = c.V0;
                                        c.V0 = (uint)(c.V0 & 65528u); if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)65528, c.V0, _eap);
                                        mem.WriteU32(c.S0 + 156u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 156u, c.V0);
                                        c.RA = 2148549832u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                        // Called with A0 = S0 and A1 = the clamped value, after
                                        // S0+156 has been stored.
                                        func_80104874(c, m);
                                        // End of a cycle: the repeat count at S0+120 is lowered by
                                        // one. While it stays at 0 or above, the sequence keeps
                                        // cycling.
                                        c.V0 = mem.ReadU32(c.S0 + 120u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 120u, c.V0);
                                        uint _eaq = c.V0;
                                        c.V0 = (uint)(c.V0 - 1u); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (System.Int16)(-1), c.V0, _eaq);
                                        if ((int)(c.V0) >= 0)
                                        {
                                            mem.WriteU32(c.S0 + 120u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 120u, c.V0);
                                        }
                                        else
                                        {
                                            // The count went below zero. The record returns to
                                            // sub-state 0 with a new delay in S0+86 of 80 minus
                                            // three times the global index byte, and the repeat
                                            // count is reloaded from S0+116. For an index byte of
                                            // 2, the delay is 80 - 6 = 74.
                                            mem.WriteU32(c.S0 + 120u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 120u, c.V0);
                                            c.V0 = 2147876864u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                            mem.WriteU8(c.S0 + 5u, (byte)0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 5u, 0u);
                                            c.A0 = mem.ReadU8(c.V0 - 27924u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                                            c.V1 = 80u; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                                            mem.WriteU16(c.S0 + 86u, (ushort)(c.V1)); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S0 + 86u, c.V1);
                                            uint _ear = c.A0;
                                            c.V0 = (uint)(c.A0 << 1); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 1, c.V0, _ear);
                                            uint _eas = c.V0, _eat = c.A0;
                                            c.V0 = (uint)(_eas + _eat); if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, _eas, _eat);
                                            c.A0 = mem.ReadU32(c.S0 + 116u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 116u, c.A0);
                                            uint _eau = c.V1, _eav = c.V0;
                                            c.V1 = (uint)(_eau - _eav); if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, _eau, _eav);
                                            mem.WriteU16(c.S0 + 86u, (ushort)(c.V1)); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S0 + 86u, c.V1);
                                            mem.WriteU32(c.S0 + 120u, c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S0 + 120u, c.A0);
                                        }
                                    }
                                    // S0+128 is read again after the call, and V0 = timer - 1
                                    // feeds the same check at 389 as the plain countdown path.
                                    c.V0 = mem.ReadU32(c.S0 + 128u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 128u, c.V0);
                                    uint _eaw = c.V0;
                                    c.V0 = (uint)(c.V0 - 1u); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (System.Int16)(-1), c.V0, _eaw);
                                }
                                // A nonzero result is simply the lowered timer. At zero the
                                // current step is over: the index at S0+124 advances, wrapping
                                // from 5 back to 0, and the next step's data is loaded.
                                if (c.V0 != 0u)
                                {
                                    mem.WriteU32(c.S0 + 128u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 128u, c.V0);
                                }
                                else
                                {
                                    mem.WriteU32(c.S0 + 128u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 128u, c.V0);
                                    c.V1 = mem.ReadU32(c.S0 + 124u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 124u, c.V1);
                                    c.V0 = 5u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    if (c.V1 != c.V0)
                                    {
                                        uint _eax = c.V1;
                                        c.V0 = (uint)(c.V1 + 1u); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (System.Int16)1, c.V0, _eax);
                                        mem.WriteU32(c.S0 + 124u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 124u, c.V0);
                                    }
                                    else
                                    {
                                        uint _eay = c.V1;
                                        c.V0 = (uint)(c.V1 + 1u); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (System.Int16)1, c.V0, _eay);
                                        mem.WriteU32(c.S0 + 124u, 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 124u, 0u);
                                    }
                                    // Loads the step data: the byte at SP+16+2*index goes to
                                    // S0+136, and the byte after it becomes the new timer in
                                    // S0+128. Wrapping from 5 to 0 reads SP+16 and SP+17, and
                                    // advancing from 2 to 3 reads SP+22 and SP+23. Index 5 reads
                                    // SP+26 and SP+27, the last bytes of the 12-byte block built
                                    // on entry.
                                    c.V0 = mem.ReadU32(c.S0 + 124u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 124u, c.V0);
                                    uint _eaz = c.SP;
                                    c.V1 = (uint)(c.SP + 16u); if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 29, (System.Int16)16, c.V1, _eaz);
                                    uint _eba = c.V0;
                                    c.V0 = (uint)(c.V0 << 1); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, _eba);
                                    uint _ebb = c.V1, _ebc = c.V0;
                                    c.V0 = (uint)(_ebb + _ebc); if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, _ebb, _ebc);
                                    c.A0 = mem.ReadU8(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                                    c.V0 = mem.ReadU32(c.S0 + 124u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 124u, c.V0);
                                    uint _ebd = c.V0;
                                    c.V0 = (uint)(c.V0 << 1); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, _ebd);
                                    uint _ebe = c.V1, _ebf = c.V0;
                                    c.V1 = (uint)(_ebe + _ebf); if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, _ebe, _ebf);
                                    mem.WriteU32(c.S0 + 136u, c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S0 + 136u, c.A0);
                                    c.V0 = mem.ReadU8(c.V1 + 1u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                    mem.WriteU32(c.S0 + 128u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 128u, c.V0);
                                }
                            }
                        }
                    }
                }
            }
        }
        // Restores RA and S0 from the frame prepared before entry and releases its 40 bytes; every
        // path through the method ends here.
        c.RA = mem.ReadU32(c.SP + 36u); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 36u, c.RA);
        c.S0 = mem.ReadU32(c.SP + 32u); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 32u, c.S0);
        uint _ebg = c.SP;
        c.SP = (uint)(c.SP + 40u); if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (System.Int16)40, c.SP, _ebg);
    }
}
