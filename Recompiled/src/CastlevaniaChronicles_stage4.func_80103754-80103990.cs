/*
 * Walks a run of records 0xB4 bytes apart in two separate loops. In both, S1 and S0 step through
 * the records together, S2 counts them until it reaches 0x54, and S3 holds the base of a table of
 * 4-byte handler addresses. For each record whose byte at +3 equals 1, a nonzero countdown byte at
 * +6 is decremented. The type byte at +0, minus 0x10, then indexes the handler table, and an
 * in-range index leaves through Dispatcher.Call to the address read from it. Otherwise the advance
 * blocks step the pointers and either re-enter a loop head or restore RA and S0 to S3 from the
 * 0x28-byte stack frame before popping it.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Dispatch;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage4
{
    // Loop head of the entity walk: active entries go on to the handler dispatch.
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80103754(CpuContext c, IMemory m)
    {
        PSMemory M = (PSMemory)m;
        // The byte at +3 is the record's status; only the value 1 takes the record on to the
        // countdown and dispatch, and any other value only advances.
        c.V1 = M.ReadU8(c.S1 + 0x3);
        // PGXP register numbers follow MIPS numbering: 2 is V0, 3 is V1, 16 to 19 are S0 to S3, 29
        // is SP and 31 is RA. A value loaded from a byte has no tracked precision, so the register
        // is invalidated.
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.V0 = 0x1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.V1 != c.V0)
        {
            func_8010383C(c, m);
            return;
        }
        // The active path continues at 0x80103764 through the dispatcher, which reaches
        // func_80103764_stage4 with S1 still pointing at the same record.
        Dispatcher.Call(c, m, 0x80103764u);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80103764_stage4(CpuContext c, IMemory m)
    {
        PSMemory M = (PSMemory)m;
        c.V0 = M.ReadU8(c.S1 + 0x6);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        // A countdown of zero stays zero: V0 becomes 0xFFFFFFFF, but nothing is stored and V0 is
        // overwritten by the next read. For example, 3 is written back as 2, while 0 is left as 0.
        if (c.V0 == 0x0)
        {
            uint addr = c.V0;
            c.V0 = c.V0 - 0x1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0xFFFF), c.V0, addr);
        }
        else
        {
            uint addr = c.V0;
            c.V0 = c.V0 - 0x1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0xFFFF), c.V0, addr);
            // Only the low byte of the decremented value is stored, and it cannot wrap because
            // this branch runs only when the byte was nonzero.
            M.WriteU8(c.S1 + 0x6, (byte)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 0x6, c.V0);
        }
        c.V0 = M.ReadU8(c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        {
            uint srcPgxp = c.V0;
            // The subtraction is unsigned, so type bytes below 0x10 wrap to huge values and fail
            // the range test that follows. Only types 0x10 through 0x30 reach a handler in this
            // loop.
            c.V1 = c.V0 - 0x10u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, unchecked((short)0xFFF0), c.V1, srcPgxp);
        }
        {
            uint srcPgxp = c.V1;
            // In this loop the table has 0x21 entries. For example, type 0x12 gives index 2,
            // offset 8, and the handler word is read from S3+8.
            c.V0 = (c.V1 < 0x21u) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, unchecked((ushort)0x21), c.V0, srcPgxp);
        }
        // An out-of-range type still computes the shifted index, which is unused, and then falls
        // through to the same advance as an inactive record.
        if (c.V0 == 0x0)
        {
            uint v0Pgxp = c.V1;
            c.V0 = c.V1 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, v0Pgxp);
        }
        else
        {
            uint v0Pgxp = c.V1;
            c.V0 = c.V1 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, v0Pgxp);
            {
                uint asPgxp = c.V0;
                uint byPgxp = c.S3;
                c.V0 = asPgxp + byPgxp;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 19, c.V0, asPgxp, byPgxp);
            }
            uint address1 = c.V0;
            // The handler address is read from the word at S3 plus index times 4, and that word is
            // taken as a code address with no further check.
            c.V0 = M.ReadU32(address1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address1, c.V0);
            // Control goes to the handler through the dispatcher and nothing after this in the
            // method runs, so the loop state in S0 to S3 is left for the handler to carry on with.
            Dispatcher.Call(c, m, c.V0);
            return;
        }
        {
            uint doPgxp = c.S1;
            // S1 and S0 both advance by the record size of 0xB4, so they stay in step from one
            // record to the next.
            c.S1 = c.S1 + 0xB4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)0xB4), c.S1, doPgxp);
        }
        {
            uint idPgxp = c.S2;
            c.S2 = c.S2 + 0x1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, unchecked((short)0x1), c.S2, idPgxp);
        }
        {
            uint ifPgxp = c.S2;
            // The signed test ends the walk once S2 reaches 0x54. For example, S2 at 0x53 becomes
            // 0x54 here, the test yields 0, and the epilogue runs.
            c.V0 = ((int)c.S2 < 0x54) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 18, unchecked((short)0x54), c.V0, ifPgxp);
        }
        if (c.V0 != 0x0)
        {
            uint inPgxp = c.S0;
            c.S0 = c.S0 + 0xB4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)0xB4), c.S0, inPgxp);
            func_80103754(c, m);
            return;
        }
        {
            // S0 advances on the exit path as well, so it always ends one record past S1's last
            // value, matching the loop path.
            uint isPgxp = c.S0;
            c.S0 = c.S0 + 0xB4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)0xB4), c.S0, isPgxp);
        }
        // The frame layout has RA at SP+0x20 and S3, S2, S1 and S0 at 0x1C, 0x18, 0x14 and 0x10.
        // Popping 0x28 bytes returns SP to its value before the frame.
        c.RA = M.ReadU32(c.SP + 0x20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x20, c.RA);
        c.S3 = M.ReadU32(c.SP + 0x1C);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 0x1C, c.S3);
        c.S2 = M.ReadU32(c.SP + 0x18);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x18, c.S2);
        c.S1 = M.ReadU32(c.SP + 0x14);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x14, c.S1);
        c.S0 = M.ReadU32(c.SP + 0x10);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x10, c.S0);
        {
            uint onPgxp = c.SP;
            c.SP = c.SP + 0x28;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0x28), c.SP, onPgxp);
        }
    }

    // Advances to the next entry of the walk, or returns through $80103990 at the end.
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010383C(CpuContext c, IMemory m)
    {
        {
            // The same advance runs for a record whose status byte is not 1, so inactive records
            // neither count down nor dispatch.
            uint doPgxp = c.S1;
            c.S1 = c.S1 + 0xB4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)0xB4), c.S1, doPgxp);
        }
        {
            uint idPgxp = c.S2;
            c.S2 = c.S2 + 0x1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, unchecked((short)0x1), c.S2, idPgxp);
        }
        {
            uint ifPgxp = c.S2;
            c.V0 = ((int)c.S2 < 0x54) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 18, unchecked((short)0x54), c.V0, ifPgxp);
        }
        // While the counter is still below 0x54, control loops back to func_80103754 for the next
        // record.
        if (c.V0 != 0x0)
        {
            uint inPgxp = c.S0;
            c.S0 = c.S0 + 0xB4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)0xB4), c.S0, inPgxp);
            func_80103754(c, m);
            return;
        }
        {
            uint isPgxp = c.S0;
            c.S0 = c.S0 + 0xB4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)0xB4), c.S0, isPgxp);
        }
        // At the end of the walk the epilogue is reached at 0x80103990 through the dispatcher
        // rather than inline, unlike the inline restore in func_80103764_stage4.
        Dispatcher.Call(c, m, 0x80103990u);
    }

    // Second entity walk: active entries dispatch through a jump table of 0x56 handlers.
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80103874(CpuContext c, IMemory m)
    {
        PSMemory M = (PSMemory)m;
        // The second loop head repeats the status and countdown steps of the first loop; inactive
        // records go to func_8010396C to be skipped.
        c.V1 = M.ReadU8(c.S1 + 0x3);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.V0 = 0x1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.V1 != c.V0)
        {
            func_8010396C(c, m);
            return;
        }
        c.V0 = M.ReadU8(c.S1 + 0x6);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        if (c.V0 == 0x0)
        {
            uint addr = c.V0;
            c.V0 = c.V0 - 0x1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0xFFFF), c.V0, addr);
        }
        else
        {
            uint addr = c.V0;
            c.V0 = c.V0 - 0x1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0xFFFF), c.V0, addr);
            M.WriteU8(c.S1 + 0x6, (byte)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 0x6, c.V0);
        }
        c.V0 = M.ReadU8(c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        {
            uint srcPgxp = c.V0;
            c.V1 = c.V0 - 0x10u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, unchecked((short)0xFFF0), c.V1, srcPgxp);
        }
        {
            uint srcPgxp = c.V1;
            // This loop allows 0x56 table entries, so types 0x10 through 0x65 reach a handler. For
            // example, type 0x65 gives index 0x55 and reads S3+0x154.
            c.V0 = (c.V1 < 0x56u) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, unchecked((ushort)0x56), c.V0, srcPgxp);
        }
        if (c.V0 == 0x0)
        {
            uint v0Pgxp = c.V1;
            c.V0 = c.V1 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, v0Pgxp);
            // An out-of-range type is skipped through func_8010396C after the unused shift, which
            // keeps the advance and exit code in one place for this loop.
            func_8010396C(c, m);
            return;
        }
        {
            uint v0Pgxp = c.V1;
            c.V0 = c.V1 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, v0Pgxp);
        }
        {
            uint asPgxp = c.V0;
            uint byPgxp = c.S3;
            c.V0 = asPgxp + byPgxp;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 19, c.V0, asPgxp, byPgxp);
        }
        uint address2 = c.V0;
        c.V0 = M.ReadU32(address2);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address2, c.V0);
        Dispatcher.Call(c, m, c.V0);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801038F8_stage4(CpuContext c, IMemory m)
    {
        PSMemory M = (PSMemory)m;
        // A0 takes the current S0 before S0 is advanced, so it refers to the record just processed
        // rather than the next one.
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        {
            uint doPgxp = c.S1;
            c.S1 = c.S1 + 0xB4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)0xB4), c.S1, doPgxp);
        }
        {
            uint idPgxp = c.S2;
            c.S2 = c.S2 + 0x1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, unchecked((short)0x1), c.S2, idPgxp);
        }
        {
            uint ifPgxp = c.S2;
            c.V0 = ((int)c.S2 < 0x54) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 18, unchecked((short)0x54), c.V0, ifPgxp);
        }
        // This advance loops back to the second loop head, func_80103874, and not to the first.
        if (c.V0 != 0x0)
        {
            uint inPgxp = c.S0;
            c.S0 = c.S0 + 0xB4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)0xB4), c.S0, inPgxp);
            func_80103874(c, m);
            return;
        }
        {
            uint isPgxp = c.S0;
            c.S0 = c.S0 + 0xB4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)0xB4), c.S0, isPgxp);
        }
        // The restore here uses the same frame offsets as every other epilogue in this code, so a
        // change to the frame layout must be made in all of them.
        c.RA = M.ReadU32(c.SP + 0x20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x20, c.RA);
        c.S3 = M.ReadU32(c.SP + 0x1C);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 0x1C, c.S3);
        c.S2 = M.ReadU32(c.SP + 0x18);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x18, c.S2);
        c.S1 = M.ReadU32(c.SP + 0x14);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x14, c.S1);
        c.S0 = M.ReadU32(c.SP + 0x10);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x10, c.S0);
        {
            uint onPgxp = c.SP;
            c.SP = c.SP + 0x28;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0x28), c.SP, onPgxp);
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010396C(CpuContext c, IMemory m)
    {
        PSMemory M = (PSMemory)m;
        {
            uint doPgxp = c.S1;
            c.S1 = c.S1 + 0xB4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)0xB4), c.S1, doPgxp);
        }
        {
            uint idPgxp = c.S2;
            c.S2 = c.S2 + 0x1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, unchecked((short)0x1), c.S2, idPgxp);
        }
        {
            uint ifPgxp = c.S2;
            c.V0 = ((int)c.S2 < 0x54) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 18, unchecked((short)0x54), c.V0, ifPgxp);
        }
        // While S2 is below 0x54, control returns to func_80103874 with S0 advanced, and the next
        // pass reads its record through S1.
        if (c.V0 != 0x0)
        {
            uint inPgxp = c.S0;
            c.S0 = c.S0 + 0xB4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)0xB4), c.S0, inPgxp);
            func_80103874(c, m);
            return;
        }
        {
            uint isPgxp = c.S0;
            c.S0 = c.S0 + 0xB4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)0xB4), c.S0, isPgxp);
        }
        c.RA = M.ReadU32(c.SP + 0x20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x20, c.RA);
        c.S3 = M.ReadU32(c.SP + 0x1C);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 0x1C, c.S3);
        c.S2 = M.ReadU32(c.SP + 0x18);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x18, c.S2);
        c.S1 = M.ReadU32(c.SP + 0x14);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x14, c.S1);
        c.S0 = M.ReadU32(c.SP + 0x10);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x10, c.S0);
        {
            uint onPgxp = c.SP;
            c.SP = c.SP + 0x28;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0x28), c.SP, onPgxp);
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80103970(CpuContext c, IMemory m)
    {
        PSMemory M = (PSMemory)m;
        {
            uint idPgxp = c.S2;
            // Entering here increments S2 and S0 but not S1, so S1 stays one record behind S0
            // relative to the other advance paths.
            c.S2 = c.S2 + 0x1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, unchecked((short)0x1), c.S2, idPgxp);
        }
        {
            uint ifPgxp = c.S2;
            c.V0 = ((int)c.S2 < 0x54) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 18, unchecked((short)0x54), c.V0, ifPgxp);
        }
        // The loop target is again func_80103874. For example, S2 of 0x10 becomes 0x11 and the
        // walk continues.
        if (c.V0 != 0x0)
        {
            uint inPgxp = c.S0;
            c.S0 = c.S0 + 0xB4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)0xB4), c.S0, inPgxp);
            func_80103874(c, m);
            return;
        }
        {
            uint isPgxp = c.S0;
            c.S0 = c.S0 + 0xB4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)0xB4), c.S0, isPgxp);
        }
        c.RA = M.ReadU32(c.SP + 0x20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x20, c.RA);
        c.S3 = M.ReadU32(c.SP + 0x1C);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 0x1C, c.S3);
        c.S2 = M.ReadU32(c.SP + 0x18);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x18, c.S2);
        c.S1 = M.ReadU32(c.SP + 0x14);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x14, c.S1);
        c.S0 = M.ReadU32(c.SP + 0x10);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x10, c.S0);
        {
            uint onPgxp = c.SP;
            c.SP = c.SP + 0x28;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0x28), c.SP, onPgxp);
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80103988(CpuContext c, IMemory m)
    {
        PSMemory M = (PSMemory)m;
        // RA is set to 0x80103990 before the call, so the called code sees the address of the
        // epilogue as its return address.
        c.RA = 0x80103990;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80103588(c, m);
        // After func_80103588 returns, the same frame restore as func_80103990_stage4 runs inline,
        // relying on SP being unchanged by the call.
        c.RA = M.ReadU32(c.SP + 0x20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x20, c.RA);
        c.S3 = M.ReadU32(c.SP + 0x1C);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 0x1C, c.S3);
        c.S2 = M.ReadU32(c.SP + 0x18);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x18, c.S2);
        c.S1 = M.ReadU32(c.SP + 0x14);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x14, c.S1);
        c.S0 = M.ReadU32(c.SP + 0x10);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x10, c.S0);
        {
            uint onPgxp = c.SP;
            c.SP = c.SP + 0x28;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0x28), c.SP, onPgxp);
        }
    }

    // Epilogue: restores the saved registers and pops the frame.
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80103990_stage4(CpuContext c, IMemory m)
    {
        PSMemory M = (PSMemory)m;
        // RA is read back from SP+0x20 so that the caller of the whole walk can be returned to
        // after the frame is popped.
        c.RA = M.ReadU32(c.SP + 0x20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x20, c.RA);
        c.S3 = M.ReadU32(c.SP + 0x1C);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 0x1C, c.S3);
        c.S2 = M.ReadU32(c.SP + 0x18);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x18, c.S2);
        c.S1 = M.ReadU32(c.SP + 0x14);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x14, c.S1);
        c.S0 = M.ReadU32(c.SP + 0x10);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x10, c.S0);
        {
            uint onPgxp = c.SP;
            // Adding 0x28 discards the frame; the saved words stay in memory but are no longer
            // part of the stack.
            c.SP = c.SP + 0x28;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0x28), c.SP, onPgxp);
        }
    }
}
