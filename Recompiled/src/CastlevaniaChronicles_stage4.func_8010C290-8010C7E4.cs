/*
 * Steps a run of 24-byte records in emulated memory, then drives a small state machine for the
 * object at S2, by reading and writing CpuContext registers and PSMemory. func_8010C290 and
 * func_8010C2B0_stage4 form a loop: the first bumps S1 and adds the word at +8 into +0, and the
 * second advances +4 by +12 and +12 by 0x2000. The loop then moves A1 on by 24 and re-enters the
 * first method while S1 stays below 32. Afterwards the state byte at S2+5 either selects an
 * address table entry for Dispatcher.Call, or a halfword counter at S2+84 is wrapped and S0–S5, RA
 * and the 0x40-byte stack frame are restored. Registers are the only channel between methods, so
 * the values set before each call are their inputs; each step is mirrored to PgxpCpu when
 * Pgxp.CpuTracking is on.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
namespace Recompiled;
public static partial class CastlevaniaChronicles_stage4
{
    /// <summary>
    /// Handles one record: it expects A1 at the record and S1 as the pass count, and leaves V0
    /// holding the word at +4 and V1 and A0 both holding the old word at +12 for the code at
    /// 0x8010C2B0.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8010C290(CpuContext c, IMemory m)
    {
        // The IMemory passed in must really be a PSMemory, or this cast throws
        // InvalidCastException.
        var mem = (PSMemory)m;
        uint t = c.S1;
        c.S1 = c.S1 + 1;
        // PgxpCpu receives register numbers matching the fields changed: 17 is S1, 2 is V0, 3 is
        // V1, 4 is A0, 5 is A1.
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, unchecked((short)1), c.S1, t); }
        c.V0 = mem.ReadU32(c.A1 + 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A1 + 0, c.V0); }
        c.V1 = mem.ReadU32(c.A1 + 8);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A1 + 8, c.V1); }
        c.A0 = mem.ReadU32(c.A1 + 12);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A1 + 12, c.A0); }
        uint v0 = c.V0;
        uint v1 = c.V1;
        c.V0 = v0 + v1;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, v0, v1); }
        // V1 and A0 now both hold the old +12; V1 is later raised by 0x2000 while A0 keeps the old
        // value for updating +4.
        c.V1 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 4, c.V1); }
        mem.WriteU32(c.A1 + 0, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A1 + 0, c.V0); }
        c.V0 = mem.ReadU32(c.A1 + 4);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A1 + 4, c.V0); }
        // Control continues through the dispatcher at 0x8010C2B0 rather than by falling through,
        // with the registers set above as its inputs.
        Dispatcher.Call(c, mem, 0x8010C2B0);
    }
    /// <summary>
    /// Finishes the record at A1, then either loops to the next record, dispatches on the state
    /// byte, or ticks the counter and unwinds the 0x40-byte frame.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8010C2B0_stage4(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        uint t = c.V1;
        // Example: with +4 = 100 and old +12 = 0x1000, +12 becomes 0x3000 and +4 becomes 0x1064,
        // because the sum uses A0, the value before the 0x2000 step.
        c.V1 = c.V1 + 0x2000;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, unchecked((short)0x2000), c.V1, t); }
        mem.WriteU32(c.A1 + 12, c.V1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.A1 + 12, c.V1); }
        uint v0 = c.V0;
        uint a0 = c.A0;
        c.V0 = v0 + a0;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, v0, a0); }
        mem.WriteU32(c.A1 + 4, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A1 + 4, c.V0); }
        uint t0 = c.S1;
        // Signed test after the increment: a caller starting S1 at 0 gets 32 records, since S1 is
        // 1..32 here and the loop stops when it reads 32.
        c.V0 = ((int)c.S1 < 32) ? 1u : 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 17, unchecked((short)32), c.V0, t0); }
        if (c.V0 != 0)
        {
            uint t1 = c.A1;
            // A1 advances by the 24-byte record size on both paths, so after the loop it points
            // just past the last record handled.
            c.A1 = c.A1 + 24;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, unchecked((short)24), c.A1, t1); }
            // Each further record is a nested C# call, so the tail below runs only in the
            // innermost level and every outer level returns straight after; 32 records stack about
            // 32 frame pairs plus dispatcher frames.
            func_8010C290(c, m);
            return;
        }
        uint t2 = c.A1;
        c.A1 = c.A1 + 24;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, unchecked((short)24), c.A1, t2); }
        // Subtracting 11 and testing unsigned < 5 selects states 11..15 in one compare; states
        // under 11 wrap to large values and fail.
        c.V0 = mem.ReadU8(c.S2 + 5);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
        uint v10 = c.V0;
        c.V1 = c.V0 - 0xb;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 2, unchecked((short)(0 - 0xb)), c.V1, v10); }
        uint v11 = c.V1;
        c.V0 = (c.V1 < 0x5) ? 1u : 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 3, unchecked((ushort)0x5), c.V0, v11); }
        if (c.V0 == 0)
        {
            c.V0 = 0x80100000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        }
        else
        {
            c.V0 = 0x80100000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            uint v12 = c.V0;
            // Table base is 0x80100C0C with four bytes per entry: state 13 gives index 2, so the
            // target address is read from 0x80100C14.
            c.V0 = c.V0 + 0xc0c;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)0xc0c), c.V0, v12); }
            uint v13 = c.V1;
            c.V1 = c.V1 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 2, c.V1, v13); }
            uint v14 = c.V1;
            uint v15 = c.V0;
            c.V1 = v14 + v15;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, v14, v15); }
            c.V0 = mem.ReadU32(c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1, c.V0); }
            // The entry is used as a code address; once that code returns, this method returns
            // too, skipping the counter and the stack restore.
            Dispatcher.Call(c, mem, c.V0);
            return;
        }
        // The counter at S2+84 cycles through 0..256: after 256 the value 257 is written and then
        // replaced by 0.
        c.V0 = mem.ReadU16(c.S2 + 84);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S2 + 84, c.V0); }
        uint v16 = c.V0;
        c.V0 = c.V0 + 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)1), c.V0, v16); }
        mem.WriteU16(c.S2 + 84, (ushort)(c.V0));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S2 + 84, c.V0); }
        uint v17 = c.V0;
        // Keeps only the low 16 bits, matching what was stored, so 0xFFFF + 1 reads as 0 and stays
        // 0.
        c.V0 = c.V0 & 0xffff;
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, unchecked((ushort)0xffff), c.V0, v17); }
        uint v18 = c.V0;
        c.V0 = (c.V0 < 0x101) ? 1u : 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 2, unchecked((ushort)0x101), c.V0, v18); }
        if (c.V0 == 0)
        {
            mem.WriteU16(c.S2 + 84, (ushort)(0));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.S2 + 84, 0); }
        }
        // Restores RA and S0–S5 from offsets 32..56 of the frame, then pops 0x40 bytes; these
        // offsets must match where the frame's creator saved them.
        c.RA = mem.ReadU32(c.SP + 56);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 56, c.RA); }
        c.S5 = mem.ReadU32(c.SP + 52);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(21, c.SP + 52, c.S5); }
        c.S4 = mem.ReadU32(c.SP + 48);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 48, c.S4); }
        c.S3 = mem.ReadU32(c.SP + 44);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 44, c.S3); }
        c.S2 = mem.ReadU32(c.SP + 40);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 40, c.S2); }
        c.S1 = mem.ReadU32(c.SP + 36);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 36, c.S1); }
        c.S0 = mem.ReadU32(c.SP + 32);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 32, c.S0); }
        uint t3 = c.SP;
        c.SP = c.SP + 0x40;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)0x40), c.SP, t3); }
    }
    /// <summary>
    /// Checks incoming V0 against V1 + 0x5000 and, when it is not below it, counts calls where the
    /// word at S2+92 lies within 0x3FFF of the word at A1+4. Once that count was already 32 or more
    /// it switches the state byte to 6 and resets several fields, then dispatches or unwinds as
    /// func_8010C2B0_stage4 does.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8010C7E4_stage4(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        uint t = c.V1;
        c.V1 = c.V1 + 0x5000;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, unchecked((short)0x5000), c.V1, t); }
        uint v0 = c.V0;
        uint v1 = c.V1;
        // Signed test: the block below runs only when V0 >= V1 + 0x5000; for example V1 = 0x1000
        // needs V0 of at least 0x6000.
        c.V0 = ((int)v0 < (int)v1) ? 1u : 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 3, c.V0, v0, v1); }
        if (c.V0 == 0)
        {
            c.V0 = mem.ReadU32(c.S2 + 92);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S2 + 92, c.V0); }
            c.V1 = mem.ReadU32(c.A1 + 4);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A1 + 4, c.V1); }
            uint v01 = c.V0;
            uint v11 = c.V1;
            c.V0 = v01 - v11;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, v01, v11); }
            // Negating a negative difference gives its magnitude for the window test that follows.
            if ((int)c.V0 < 0)
            {
                uint z01 = 0;
                uint v02 = c.V0;
                c.V0 = z01 - v02;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 0, 2, c.V0, z01, v02); }
            }
            uint v03 = c.V0;
            // Adding 0x4000 and testing against 0x7FFF accepts magnitudes up to 0x3FFF: 0x3FFF
            // gives 0x7FFF and passes, while 0x4000 gives 0x8000 and fails.
            c.V0 = c.V0 + 0x4000;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)0x4000), c.V0, v03); }
            c.V1 = 0x7fff;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
            uint v12 = c.V1;
            uint v04 = c.V0;
            c.V1 = ((int)v12 < (int)v04) ? 1u : 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Slt(3, 3, 2, c.V1, v12, v04); }
            if (c.V1 == 0)
            {
                // The word at S2+124 is incremented on both paths; the state change runs only when
                // its old value is 32 or more (signed), so counting from 0 it first fires when 33
                // is stored and again on every later qualifying call.
                c.V0 = mem.ReadU32(c.S2 + 124);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S2 + 124, c.V0); }
                c.V1 = c.V0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 2, c.V1); }
                uint v05 = c.V0;
                c.V0 = c.V0 + 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)1), c.V0, v05); }
                uint v13 = c.V1;
                c.V1 = ((int)c.V1 < 0x20) ? 1u : 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Slti(3, 3, unchecked((short)0x20), c.V1, v13); }
                if (c.V1 != 0)
                {
                    mem.WriteU32(c.S2 + 124, c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S2 + 124, c.V0); }
                }
                else
                {
                    mem.WriteU32(c.S2 + 124, c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S2 + 124, c.V0); }
                    // State 6 is picked up right away by the 5..10 dispatch below as index 1,
                    // entry 0x80100BF8.
                    c.V0 = 6;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    mem.WriteU8(c.S2 + 5, (byte)(c.V0));
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S2 + 5, c.V0); }
                    c.V0 = 0x80120000;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    c.V1 = 0x40000;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                    mem.WriteU32(c.S2 + 116, 0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S2 + 116, 0); }
                    mem.WriteU32(c.S2 + 148, 0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S2 + 148, 0); }
                    // 0x80120000 - 18520 = 0x8011B7A8: that word and the one at +4 get 0x40000,
                    // and +8 and +12 get 0x80000. V0 is adjusted only after the first store, which
                    // applies the full offset itself.
                    mem.WriteU32(c.V0 - 18520, c.V1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.V0 - 18520, c.V1); }
                    uint t1 = c.V0;
                    c.V0 = c.V0 - 18520;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)(0 - 18520)), c.V0, t1); }
                    mem.WriteU32(c.V0 + 4, c.V1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.V0 + 4, c.V1); }
                    c.V1 = 0x80000;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                    mem.WriteU32(c.V0 + 8, c.V1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.V0 + 8, c.V1); }
                    mem.WriteU32(c.V0 + 12, c.V1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.V0 + 12, c.V1); }
                }
            }
        }
        c.V0 = mem.ReadU8(c.S2 + 5);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
        uint v06 = c.V0;
        // Subtracting 5 and testing unsigned < 6 selects states 5..10; this table at 0x80100BF4
        // has six 4-byte entries ending exactly at 0x80100C0C, where the 11..15 table begins.
        c.V1 = c.V0 - 0x5;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 2, unchecked((short)(0 - 0x5)), c.V1, v06); }
        uint v14 = c.V1;
        c.V0 = (c.V1 < 0x6) ? 1u : 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 3, unchecked((ushort)0x6), c.V0, v14); }
        if (c.V0 == 0)
        {
            c.V0 = 0x80100000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        }
        else
        {
            c.V0 = 0x80100000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            uint v15 = c.V0;
            c.V0 = c.V0 + 0xbf4;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)0xbf4), c.V0, v15); }
            uint v16 = c.V1;
            c.V1 = c.V1 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 2, c.V1, v16); }
            uint v17 = c.V1;
            uint v18 = c.V0;
            c.V1 = v17 + v18;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, v17, v18); }
            c.V0 = mem.ReadU32(c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1, c.V0); }
            // As with the other table, a dispatched state returns here without touching the
            // counter or the stack frame.
            Dispatcher.Call(c, mem, c.V0);
            return;
        }
        // Reached only for states outside 5..10; from here the code repeats the tail of
        // func_8010C2B0_stage4: dispatch on 11..15, the S2+84 counter, then the stack restore.
        c.V0 = mem.ReadU8(c.S2 + 5);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
        uint v07 = c.V0;
        c.V1 = c.V0 - 0xb;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 2, unchecked((short)(0 - 0xb)), c.V1, v07); }
        uint v19 = c.V1;
        c.V0 = (c.V1 < 0x5) ? 1u : 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 3, unchecked((ushort)0x5), c.V0, v19); }
        if (c.V0 == 0)
        {
            c.V0 = 0x80100000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        }
        else
        {
            c.V0 = 0x80100000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            uint v110 = c.V0;
            c.V0 = c.V0 + 0xc0c;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)0xc0c), c.V0, v110); }
            uint v111 = c.V1;
            c.V1 = c.V1 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 2, c.V1, v111); }
            uint v112 = c.V1;
            uint v113 = c.V0;
            c.V1 = v112 + v113;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, v112, v113); }
            c.V0 = mem.ReadU32(c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1, c.V0); }
            Dispatcher.Call(c, mem, c.V0);
            return;
        }
        // Same wrap as before: the stored counter runs 1..256 and then returns to 0.
        c.V0 = mem.ReadU16(c.S2 + 84);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S2 + 84, c.V0); }
        uint v114 = c.V0;
        c.V0 = c.V0 + 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)1), c.V0, v114); }
        mem.WriteU16(c.S2 + 84, (ushort)(c.V0));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S2 + 84, c.V0); }
        uint v115 = c.V0;
        c.V0 = c.V0 & 0xffff;
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, unchecked((ushort)0xffff), c.V0, v115); }
        uint v116 = c.V0;
        c.V0 = (c.V0 < 0x101) ? 1u : 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 2, unchecked((ushort)0x101), c.V0, v116); }
        if (c.V0 == 0)
        {
            mem.WriteU16(c.S2 + 84, (ushort)(0));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.S2 + 84, 0); }
        }
        // Same frame layout as in func_8010C2B0_stage4; both methods unwind the same 0x40-byte
        // frame.
        c.RA = mem.ReadU32(c.SP + 56);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 56, c.RA); }
        c.S5 = mem.ReadU32(c.SP + 52);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(21, c.SP + 52, c.S5); }
        c.S4 = mem.ReadU32(c.SP + 48);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 48, c.S4); }
        c.S3 = mem.ReadU32(c.SP + 44);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 44, c.S3); }
        c.S2 = mem.ReadU32(c.SP + 40);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 40, c.S2); }
        c.S1 = mem.ReadU32(c.SP + 36);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 36, c.S1); }
        c.S0 = mem.ReadU32(c.SP + 32);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 32, c.S0); }
        uint t2 = c.SP;
        c.SP = c.SP + 0x40;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)0x40), c.SP, t2); }
        return;
    }
}
