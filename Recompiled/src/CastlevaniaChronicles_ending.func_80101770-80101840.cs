/*
 * Counts down a value stored at S0+86. On every eighth step it derives two offset values and
 * claims the first free-marked record in a fixed table of 80 records, each 48 bytes long.
 * func_80101770_ending and func_80101774_ending run the same sequence on the shared CpuContext
 * registers and PSMemory: decrement V0 and store it; when its low three bits are zero, write bases
 * at S0+148 and S0+156 and derive adjusted copies at S0+152 and S0+160 from two calls to
 * func_80014754; then scan the table for a record whose first byte is 255, mark it with 80 and
 * dispatch to the routine at 2148535112 with A0 = S0. Both methods end by restoring S0 and RA from
 * the stack and releasing a 24-byte frame, and func_80101840_ending also releases that frame
 * before continuing in func_80101844. Whenever Pgxp.CpuTracking is set, each register or memory
 * step is mirrored to PgxpCpu using MIPS register numbers (2 = V0, 3 = V1, 4 = A0, 5 = A1, 6 = A2,
 * 16 = S0, 29 = SP, 31 = RA).
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_ending
    {
        /// <summary>
        /// Expects V0 to hold the current count, S0 to point at the object record, and SP to point
        /// at a 24-byte frame whose slots +16 and +20 hold the caller's S0 and RA. The method never
        /// builds that frame, but it always tears it down before returning. Results are left in
        /// registers and in the object record, not returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80101770_ending(CpuContext c, IMemory m)
        {
            // The cast is unconditional, so passing any other IMemory implementation throws
            // InvalidCastException before any state changes.
            PSMemory mem = (PSMemory)m;
            // These locals only snapshot a register's old value, so the PGXP mirror calls can
            // receive both the source and the result of each step.
            uint expiredCount, count, newCount, zeroA, zeroB, random1, xStep, xOffset, baseX, xShift, random2, yStep, tableHi, yOffset, baseY, yShift, index, nextIndex, slot, lastSlot, tableBase, foundIndex, twice, once, thrice, offset, tableStart;
            // A count of zero is not stored back: V0 wraps to 4294967295 and S0+86 keeps its old
            // value, so the stored countdown never goes below zero.
            if (c.V0 == 0u)
            {
                expiredCount = c.V0;
                c.V0 = c.V0 - 1u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 2, (short)(-1), c.V0, expiredCount);
                }
            }
            else
            {
                count = c.V0;
                c.V0 = c.V0 - 1u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 2, (short)(-1), c.V0, count);
                }
                // Only the low 16 bits are kept. For example, V0 = 9 becomes 8 and is written as
                // the halfword 8 at S0+86.
                mem.WriteU16(c.S0 + 86u, (ushort)c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(2, c.S0 + 86u, c.V0);
                }
                newCount = c.V0;
                // Masking with 7 makes the placement work run once every eight decrements. After
                // storing 8, 16 or 24 the result is 0 and the else branch runs, while 7 or 15 give
                // a nonzero result and skip it.
                c.V0 = c.V0 & 7u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(2, 2, (ushort)7, c.V0, newCount);
                }
                // On the nonzero path only V0 changes, to 54272, and nothing else is written
                // before the epilogue.
                if (c.V0 != 0u)
                {
                    zeroA = 0u;
                    c.V0 = 54272u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Ori(2, 0, (ushort)54272, c.V0, zeroA);
                    }
                }
                else
                {
                    zeroB = 0u;
                    c.V0 = 54272u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Ori(2, 0, (ushort)54272, c.V0, zeroB);
                    }
                    // The bases 54272 and 22016 are rewritten each time, so any earlier change to
                    // S0+148 and S0+156 is discarded before the adjusted copies are derived from
                    // them.
                    mem.WriteU32(c.S0 + 148u, c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(2, c.S0 + 148u, c.V0);
                    }
                    c.V0 = 22016u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    mem.WriteU32(c.S0 + 156u, c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(2, c.S0 + 156u, c.V0);
                    }
                    // RA is loaded before the direct call, so the callee sees a return address in
                    // register 31 if it saves or inspects it.
                    c.RA = 2148538268u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }
                    CastlevaniaChronicles_main.func_80014754(c, m);
                    random1 = c.V0;
                    // Only the low three bits of the func_80014754 result are used, giving 0..7.
                    // Subtracting 3 yields -3..4, held as a wrapped uint (for example, 1 becomes
                    // 4294967294).
                    c.V0 = c.V0 & 7u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Andi(2, 2, (ushort)7, c.V0, random1);
                    }
                    xStep = c.V0;
                    c.V1 = c.V0 - 3u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(3, 2, (short)(-3), c.V1, xStep);
                    }
                    c.V0 = mem.ReadU32(c.S0 + 148u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, c.S0 + 148u, c.V0);
                    }
                    xOffset = c.V1;
                    // Shifting by 8 scales the step to multiples of 256, and because uint
                    // arithmetic wraps modulo 2^32 the sum matches signed addition. For example,
                    // raw 1 gives -2, then -512, and 54272 - 512 = 53760 is stored at S0+152; the
                    // full range is 53504..55296.
                    c.V1 = c.V1 << 8;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(3, 3, 8, c.V1, xOffset);
                    }
                    baseX = c.V0;
                    xShift = c.V1;
                    c.V0 = baseX + xShift;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(2, 2, 3, c.V0, baseX, xShift);
                    }
                    mem.WriteU32(c.S0 + 152u, c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(2, c.S0 + 152u, c.V0);
                    }
                    c.RA = 2148538296u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }
                    // A second call supplies the other value. Its low two bits give 0..3, and
                    // subtracting 1 yields -1..2.
                    CastlevaniaChronicles_main.func_80014754(c, m);
                    random2 = c.V0;
                    c.V0 = c.V0 & 3u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Andi(2, 2, (ushort)3, c.V0, random2);
                    }
                    yStep = c.V0;
                    c.V1 = c.V0 - 1u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(3, 2, (short)(-1), c.V1, yStep);
                    }
                    // A1 is the record index and A2 is the byte value searched for. A0 walks the
                    // table, starting at 2148597760 + 11200 = 2148608960.
                    c.A1 = 0u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(5, 0, c.A1);
                    }
                    c.A2 = 255u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(6, c.A2);
                    }
                    c.V0 = 2148597760u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(2, c.V0);
                    }
                    tableHi = c.V0;
                    c.A0 = c.V0 + 11200u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(4, 2, (short)11200, c.A0, tableHi);
                    }
                    c.V0 = mem.ReadU32(c.S0 + 156u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, c.S0 + 156u, c.V0);
                    }
                    yOffset = c.V1;
                    // Same scaling as for the first value. For example, raw 0 gives -1, then -256,
                    // and 22016 - 256 = 21760 is stored at S0+160; the range is 21760..22528.
                    c.V1 = c.V1 << 8;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(3, 3, 8, c.V1, yOffset);
                    }
                    baseY = c.V0;
                    yShift = c.V1;
                    c.V0 = baseY + yShift;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(2, 2, 3, c.V0, baseY, yShift);
                    }
                    mem.WriteU32(c.S0 + 160u, c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(2, c.S0 + 160u, c.V0);
                    }
                    // found records whether the loop stopped on a matching byte (true) or ran past
                    // the last of 80 records (false). The two exits leave A1 and V0 in different
                    // states, and the test after the loop relies on that difference.
                    bool found = false;
                    while (true)
                    {
                        // Interrupts are polled once per record examined, so a full scan services
                        // them 80 times.
                        Interrupts.Poll(c, m);
                        // Only the first byte of each 48-byte record is compared. The loaded byte
                        // has no tracked origin, so its PGXP entry is invalidated.
                        c.V0 = mem.ReadU8(c.A0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Invalidate(2);
                        }
                        // On a match, A1 still holds that record's index (0..79) and A0 its
                        // address. V0 is set to 4294967295, so the later test A1 == V0 fails and
                        // the record is claimed.
                        if (c.V0 == c.A2)
                        {
                            c.V0 = uint.MaxValue;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(2, c.V0);
                            }
                            found = true;
                            break;
                        }
                        // V0 gets the same 4294967295 on the no-match path, but the bounds test
                        // below overwrites it at once.
                        c.V0 = uint.MaxValue;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }
                        index = c.A1;
                        c.A1 = c.A1 + 1u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(5, 5, (short)1, c.A1, index);
                        }
                        nextIndex = c.A1;
                        // This is a signed test against 80: the loop stops once A1 reaches 80,
                        // that is, after records 0 through 79 have all been checked without a
                        // match.
                        c.V0 = (uint)((int)c.A1 < 80 ? 1 : 0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Slti(2, 5, (short)80, c.V0, nextIndex);
                        }
                        if (c.V0 == 0u)
                        {
                            break;
                        }
                        slot = c.A0;
                        // A0 advances by one record size, 48 bytes, only when another record
                        // remains to be checked.
                        c.A0 = c.A0 + 48u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(4, 4, (short)48, c.A0, slot);
                        }
                    }
                    // When no record matched, A0 is moved one record further, and both A1 and V0
                    // become 4294967295 so that the equality test below takes the branch that does
                    // nothing.
                    if (!found)
                    {
                        lastSlot = c.A0;
                        c.A0 = c.A0 + 48u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(4, 4, (short)48, c.A0, lastSlot);
                        }
                        c.A1 = uint.MaxValue;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(5, c.A1);
                        }
                        c.V0 = uint.MaxValue;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }
                    }
                    // The two are equal only after an exhausted scan. Then V0 is just reloaded
                    // with 2148597760 and control falls through to the epilogue without marking
                    // anything or dispatching.
                    if (c.A1 == c.V0)
                    {
                        c.V0 = 2148597760u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lui(2, c.V0);
                        }
                    }
                    else
                    {
                        c.V0 = 2148597760u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lui(2, c.V0);
                        }
                        // The record address is recomputed from the index instead of reusing A0:
                        // index*2 + index gives index*3, and shifting by 4 gives index*48. For
                        // example, index 5 gives 10, 15, 240, and the address is 2148608960 + 240
                        // = 2148609200.
                        tableBase = c.V0;
                        c.V0 = c.V0 + 11200u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(2, 2, (short)11200, c.V0, tableBase);
                        }
                        foundIndex = c.A1;
                        c.V1 = c.A1 << 1;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sll(3, 5, 1, c.V1, foundIndex);
                        }
                        twice = c.V1;
                        once = c.A1;
                        c.V1 = twice + once;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Add(3, 3, 5, c.V1, twice, once);
                        }
                        thrice = c.V1;
                        c.V1 = c.V1 << 4;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sll(3, 3, 4, c.V1, thrice);
                        }
                        offset = c.V1;
                        tableStart = c.V0;
                        c.V1 = offset + tableStart;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Add(3, 3, 2, c.V1, offset, tableStart);
                        }
                        c.V0 = 80u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }
                        // Writing 80 over the first byte replaces the 255 that the scan looks for,
                        // so a later scan will not choose this record unless that byte is set back
                        // to 255.
                        mem.WriteU8(c.V1, (byte)c.V0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.InvalidateMem(c.V1, c.V0);
                        }
                        // The dispatched routine receives the object record pointer in A0.
                        // Dispatcher.Call resolves the target from the address 2148535112 rather
                        // than through a direct C# call.
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(4, 16, c.A0);
                        }
                        c.RA = 2148538420u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(31, c.RA);
                        }
                        Dispatcher.Call(c, m, 2148535112u);
                    }
                }
            }
            // Every path runs this epilogue, including a zero count or an unclaimed record: it
            // restores the caller's RA and S0 from the frame and pops 24 bytes.
            c.RA = mem.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, c.SP + 20u, c.RA);
            }
            c.S0 = mem.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            }
            uint frame = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, (short)24, c.SP, frame);
            }
        }

        /// <summary>
        /// Performs exactly the steps of func_80101770_ending on the same registers and memory. It
        /// has the same preconditions: SP at a 24-byte frame holding saved S0 at +16 and RA at +20,
        /// V0 as the count, and S0 as the object record.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80101774_ending(CpuContext c, IMemory m)
        {
            // Throws InvalidCastException if m is not a PSMemory.
            PSMemory mem = (PSMemory)m;
            uint expiredCount, count, newCount, zeroA, zeroB, random1, xStep, xOffset, baseX, xShift, random2, yStep, tableHi, yOffset, baseY, yShift, index, nextIndex, slot, lastSlot, tableBase, foundIndex, twice, once, thrice, offset, tableStart;
            // For a zero count, V0 becomes 4294967295 and nothing is written, so S0+86 stays at
            // zero.
            if (c.V0 == 0u)
            {
                expiredCount = c.V0;
                c.V0 = c.V0 - 1u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 2, (short)(-1), c.V0, expiredCount);
                }
            }
            else
            {
                count = c.V0;
                c.V0 = c.V0 - 1u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 2, (short)(-1), c.V0, count);
                }
                // Halfword store of the decremented count. For example, an incoming 17 is stored
                // as 16, and 16 & 7 = 0 then triggers the placement branch.
                mem.WriteU16(c.S0 + 86u, (ushort)c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(2, c.S0 + 86u, c.V0);
                }
                newCount = c.V0;
                c.V0 = c.V0 & 7u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(2, 2, (ushort)7, c.V0, newCount);
                }
                // Seven of every eight stored values land here, and this branch only loads 54272
                // into V0.
                if (c.V0 != 0u)
                {
                    zeroA = 0u;
                    c.V0 = 54272u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Ori(2, 0, (ushort)54272, c.V0, zeroA);
                    }
                }
                else
                {
                    zeroB = 0u;
                    c.V0 = 54272u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Ori(2, 0, (ushort)54272, c.V0, zeroB);
                    }
                    // S0+148 and S0+156 always receive the fixed bases first. The adjusted results
                    // go to the separate fields S0+152 and S0+160, so the bases stay intact.
                    mem.WriteU32(c.S0 + 148u, c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(2, c.S0 + 148u, c.V0);
                    }
                    c.V0 = 22016u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    mem.WriteU32(c.S0 + 156u, c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(2, c.S0 + 156u, c.V0);
                    }
                    c.RA = 2148538268u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }
                    CastlevaniaChronicles_main.func_80014754(c, m);
                    random1 = c.V0;
                    c.V0 = c.V0 & 7u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Andi(2, 2, (ushort)7, c.V0, random1);
                    }
                    xStep = c.V0;
                    // The first value's step range is -3..4. Raw 7 gives 4, shifted to 1024, so
                    // S0+152 receives 54272 + 1024 = 55296.
                    c.V1 = c.V0 - 3u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(3, 2, (short)(-3), c.V1, xStep);
                    }
                    c.V0 = mem.ReadU32(c.S0 + 148u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, c.S0 + 148u, c.V0);
                    }
                    xOffset = c.V1;
                    c.V1 = c.V1 << 8;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(3, 3, 8, c.V1, xOffset);
                    }
                    baseX = c.V0;
                    xShift = c.V1;
                    c.V0 = baseX + xShift;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(2, 2, 3, c.V0, baseX, xShift);
                    }
                    mem.WriteU32(c.S0 + 152u, c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(2, c.S0 + 152u, c.V0);
                    }
                    c.RA = 2148538296u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }
                    // The two calls run in order: the first result decides S0+152 and the second
                    // decides S0+160.
                    CastlevaniaChronicles_main.func_80014754(c, m);
                    random2 = c.V0;
                    c.V0 = c.V0 & 3u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Andi(2, 2, (ushort)3, c.V0, random2);
                    }
                    yStep = c.V0;
                    // The second value's range is -1..2. Raw 3 gives 2, shifted to 512, so S0+160
                    // receives 22016 + 512 = 22528.
                    c.V1 = c.V0 - 1u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(3, 2, (short)(-1), c.V1, yStep);
                    }
                    c.A1 = 0u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(5, 0, c.A1);
                    }
                    c.A2 = 255u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(6, c.A2);
                    }
                    c.V0 = 2148597760u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(2, c.V0);
                    }
                    tableHi = c.V0;
                    // The scan starts at record 0 of the table at 2148608960 with A1 = 0, looking
                    // for the byte 255 held in A2.
                    c.A0 = c.V0 + 11200u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(4, 2, (short)11200, c.A0, tableHi);
                    }
                    c.V0 = mem.ReadU32(c.S0 + 156u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, c.S0 + 156u, c.V0);
                    }
                    yOffset = c.V1;
                    c.V1 = c.V1 << 8;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(3, 3, 8, c.V1, yOffset);
                    }
                    baseY = c.V0;
                    yShift = c.V1;
                    c.V0 = baseY + yShift;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(2, 2, 3, c.V0, baseY, yShift);
                    }
                    mem.WriteU32(c.S0 + 160u, c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(2, c.S0 + 160u, c.V0);
                    }
                    bool found = false;
                    while (true)
                    {
                        // Polling happens before each record is read, so even a scan that matches
                        // record 0 polls once.
                        Interrupts.Poll(c, m);
                        c.V0 = mem.ReadU8(c.A0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Invalidate(2);
                        }
                        // A match exits with found = true, leaving A0 and A1 on the matching
                        // record.
                        if (c.V0 == c.A2)
                        {
                            c.V0 = uint.MaxValue;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(2, c.V0);
                            }
                            found = true;
                            break;
                        }
                        c.V0 = uint.MaxValue;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }
                        index = c.A1;
                        c.A1 = c.A1 + 1u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(5, 5, (short)1, c.A1, index);
                        }
                        nextIndex = c.A1;
                        // slti compares signed values, but A1 counts up from 0 and never exceeds
                        // 80 here, so the test works as a plain upper bound.
                        c.V0 = (uint)((int)c.A1 < 80 ? 1 : 0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Slti(2, 5, (short)80, c.V0, nextIndex);
                        }
                        if (c.V0 == 0u)
                        {
                            break;
                        }
                        slot = c.A0;
                        c.A0 = c.A0 + 48u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(4, 4, (short)48, c.A0, slot);
                        }
                    }
                    // After an exhausted scan, A1 and V0 are both forced to 4294967295 to select
                    // the skip branch below. A0 ends 3840 bytes (80 records) past the table start.
                    if (!found)
                    {
                        lastSlot = c.A0;
                        c.A0 = c.A0 + 48u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(4, 4, (short)48, c.A0, lastSlot);
                        }
                        c.A1 = uint.MaxValue;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(5, c.A1);
                        }
                        c.V0 = uint.MaxValue;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }
                    }
                    // A matched index is at most 79 and never equals 4294967295, so a match always
                    // reaches the else branch.
                    if (c.A1 == c.V0)
                    {
                        c.V0 = 2148597760u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lui(2, c.V0);
                        }
                    }
                    else
                    {
                        c.V0 = 2148597760u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lui(2, c.V0);
                        }
                        tableBase = c.V0;
                        c.V0 = c.V0 + 11200u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(2, 2, (short)11200, c.V0, tableBase);
                        }
                        // index*48 is built from a shift, an add and a shift. Index 79 gives 158,
                        // 237, 3792, so the last record is at 2148608960 + 3792 = 2148612752.
                        foundIndex = c.A1;
                        c.V1 = c.A1 << 1;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sll(3, 5, 1, c.V1, foundIndex);
                        }
                        twice = c.V1;
                        once = c.A1;
                        c.V1 = twice + once;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Add(3, 3, 5, c.V1, twice, once);
                        }
                        thrice = c.V1;
                        c.V1 = c.V1 << 4;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sll(3, 3, 4, c.V1, thrice);
                        }
                        offset = c.V1;
                        tableStart = c.V0;
                        c.V1 = offset + tableStart;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Add(3, 3, 2, c.V1, offset, tableStart);
                        }
                        c.V0 = 80u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }
                        // Only one byte is stored; the other 47 bytes of the record are not
                        // touched here.
                        mem.WriteU8(c.V1, (byte)c.V0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.InvalidateMem(c.V1, c.V0);
                        }
                        // A0 is replaced by S0 for the dispatched routine. At the call, the
                        // claimed record's address is still in V1 and its index in A1.
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(4, 16, c.A0);
                        }
                        c.RA = 2148538420u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(31, c.RA);
                        }
                        Dispatcher.Call(c, m, 2148535112u);
                    }
                }
            }
            // Restores RA and S0 and releases the 24-byte frame on all paths, including after the
            // dispatched call returns.
            c.RA = mem.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, c.SP + 20u, c.RA);
            }
            c.S0 = mem.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            }
            uint frame = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, (short)24, c.SP, frame);
            }
        }

        /// <summary>
        /// Releases a 24-byte stack frame by adding 24 to SP, then continues in func_80101844 with
        /// the same context and memory. Unlike the two methods above, it reloads neither RA nor S0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80101840_ending(CpuContext c, IMemory m)
        {
            // The old SP is captured first so the PGXP mirror can record both the old and the new
            // stack pointer.
            uint frame = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, (short)24, c.SP, frame);
            }
            func_80101844(c, m);
        }
    }
}
