/*
 * Two entry points into one routine that run on a CpuContext register set and PSMemory, and mirror
 * each register step to PgxpCpu when Pgxp.CpuTracking is on. func_80103578_stage5 first copies one
 * byte, then tests A1 against 9. When A1 is 9 or more it runs the same steps as func_80103590:
 * advance A2 and T0, and either tail-call func_801034F8 or fall into the end-of-work path. That
 * path clears a word in some entries of an 84-entry table when the halfword at S1+114 is nonzero,
 * then restores RA, S1 and S0 and pops a 120-byte stack frame.
 */
using System.Runtime.CompilerServices;
using Recompiled;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
namespace Recompiled;
public static partial class CastlevaniaChronicles_stage5
{
    /// <summary>
    /// Copies the byte at address V1 to address (V0 + T3) - 4, leaving V0 = V0 + T3 and V1 = the
    /// byte, then picks one of three continuations from A1 and A2.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80103578_stage5(CpuContext c, IMemory m)
    {
        PSMemory s = (PSMemory)m;
        // V1 is both the source address and the destination of the load, so after this line the
        // source address is lost and V1 holds the zero-extended byte.
        c.V1 = s.ReadU8(c.V1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(3);
        }
        uint left = c.V0;
        uint right = c.T3;
        c.V0 = left + right;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(2, 2, 11, c.V0, left, right);
        }
        // The store uses the new V0 minus 4. With V0 = 0x100 and T3 = 0x10, the byte lands at
        // 0x10C.
        s.WriteU8(c.V0 - 4u, (byte)c.V1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.V0 - 4u, c.V1);
        }
        uint oldA1 = c.A1;
        // The compare is signed because of the int cast, so A1 values of 0x80000000 and above
        // count as negative and also take the func_80103528 branch.
        c.V0 = (int)c.A1 < 9 ? 1u : 0u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Slti(2, 5, (short)9, c.V0, oldA1);
        }
        // Control returns right after the tail call, so none of the A2, T0 or epilogue steps below
        // run on this path.
        if (c.V0 != 0u)
        {
            func_80103528(c, m);
            return;
        }
        uint oldA2 = c.A2;
        // From here on the body matches func_80103590 step for step, so a change to one copy has
        // to be made in the other as well.
        c.A2 = c.A2 + 1u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(6, 6, (short)1, c.A2, oldA2);
        }
        uint nextA2 = c.A2;
        c.V0 = (int)c.A2 < 9 ? 1u : 0u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Slti(2, 6, (short)9, c.V0, nextA2);
        }
        // A2 was raised before the test, so A2 = 8 becomes 9, fails the test and reaches the
        // end-of-work path. T0 gains 9 on both branches.
        if (c.V0 != 0u)
        {
            uint oldT0 = c.T0;
            c.T0 = c.T0 + 9u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(8, 8, (short)9, c.T0, oldT0);
            }
            func_801034F8(c, m);
            return;
        }
        uint prevT0 = c.T0;
        c.T0 = c.T0 + 9u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(8, 8, (short)9, c.T0, prevT0);
        }
        // The halfword is sign-extended, but only its zero or nonzero state is tested, so the sign
        // has no effect on which branch runs.
        c.V0 = (uint)(short)s.ReadU16(c.S1 + 114u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lh(2, c.S1 + 114u, c.V0);
        }
        if (c.V0 != 0u)
        {
            c.A1 = 0u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(5, 0, c.A1);
            }
            c.A2 = 34u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(6, c.A2);
            }
            c.A0 = 1u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(4, c.A0);
            }
            c.V0 = 0x80060000u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            uint tableBase = c.V0;
            // The table base works out to 0x80060000 - 22456 = 0x8005A848, and each entry is 180
            // bytes wide.
            c.V1 = c.V0 - 22456u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(3, 2, (short)(-22456), c.V1, tableBase);
            }
            while (true)
            {
                // Interrupts.Poll runs once before each entry is read, so a full pass polls 84
                // times.
                Interrupts.Poll(c, m);
                c.V0 = s.ReadU8(c.V1 + 1u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(2);
                }
                // An entry qualifies only when its byte at offset 1 equals A2 (34) and its byte at
                // offset 8 equals A0 (1). Only then is the word at offset 128 set to zero.
                if (c.V0 == c.A2)
                {
                    c.V0 = s.ReadU8(c.V1 + 8u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(2);
                    }
                    if (c.V0 == c.A0)
                    {
                        s.WriteU32(c.V1 + 128u, 0u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sw(0, c.V1 + 128u, 0u);
                        }
                    }
                }
                uint index = c.A1;
                c.A1 = c.A1 + 1u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(5, 5, (short)1, c.A1, index);
                }
                uint nextIndex = c.A1;
                // A1 is raised before the test, so entries 0 through 83 are each visited once. The
                // loop breaks when A1 reaches 84, before the step of 180.
                c.V0 = (int)c.A1 < 84 ? 1u : 0u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Slti(2, 5, (short)84, c.V0, nextIndex);
                }
                if (c.V0 == 0u)
                {
                    break;
                }
                uint entry = c.V1;
                c.V1 = c.V1 + 180u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(3, 3, (short)180, c.V1, entry);
                }
            }
            // This step still runs after the break, so V1 ends at base + 84 × 180 = base + 15120,
            // one entry past the last one visited.
            uint lastEntry = c.V1;
            c.V1 = c.V1 + 180u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(3, 3, (short)180, c.V1, lastEntry);
            }
        }
        // These three loads pair with saves at SP+112, SP+108 and SP+104 in a frame of 120 bytes.
        // The method does not jump to RA itself, so control goes back to whoever called it.
        c.RA = s.ReadU32(c.SP + 112u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, c.SP + 112u, c.RA);
        }
        c.S1 = s.ReadU32(c.SP + 108u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(17, c.SP + 108u, c.S1);
        }
        c.S0 = s.ReadU32(c.SP + 104u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(16, c.SP + 104u, c.S0);
        }
        uint oldSp = c.SP;
        // SP must be raised only after the three loads, because they address the frame relative to
        // the old SP.
        c.SP = c.SP + 120u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, (short)120, c.SP, oldSp);
        }
    }

    /// <summary>
    /// Entry point that skips the byte copy and the A1 test, and begins straight at the A2 step of
    /// func_80103578_stage5.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80103590(CpuContext c, IMemory m)
    {
        PSMemory s = (PSMemory)m;
        uint oldA2 = c.A2;
        c.A2 = c.A2 + 1u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(6, 6, (short)1, c.A2, oldA2);
        }
        uint nextA2 = c.A2;
        c.V0 = (int)c.A2 < 9 ? 1u : 0u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Slti(2, 6, (short)9, c.V0, nextA2);
        }
        // When A2 + 1 is still below 9 (signed), T0 gains 9 and control tail-calls func_801034F8.
        // For example, A2 = 3 becomes 4 and takes that call.
        if (c.V0 != 0u)
        {
            uint oldT0 = c.T0;
            c.T0 = c.T0 + 9u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(8, 8, (short)9, c.T0, oldT0);
            }
            func_801034F8(c, m);
            return;
        }
        // The fall-through path also adds 9 to T0, so T0 has moved by 9 on both outcomes before
        // the table pass or the epilogue.
        uint prevT0 = c.T0;
        c.T0 = c.T0 + 9u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(8, 8, (short)9, c.T0, prevT0);
        }
        // A nonzero halfword at S1+114 is the only gate for the 84-entry pass. Zero skips straight
        // to the frame restore.
        c.V0 = (uint)(short)s.ReadU16(c.S1 + 114u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lh(2, c.S1 + 114u, c.V0);
        }
        if (c.V0 != 0u)
        {
            c.A1 = 0u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(5, 0, c.A1);
            }
            c.A2 = 34u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(6, c.A2);
            }
            c.A0 = 1u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(4, c.A0);
            }
            c.V0 = 0x80060000u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            uint tableBase = c.V0;
            // The values in A1, A2 and A0 that came in are overwritten just above. This is the
            // same table walk as in func_80103578_stage5, with the same 0x8005A848 base.
            c.V1 = c.V0 - 22456u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(3, 2, (short)(-22456), c.V1, tableBase);
            }
            while (true)
            {
                Interrupts.Poll(c, m);
                c.V0 = s.ReadU8(c.V1 + 1u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(2);
                }
                if (c.V0 == c.A2)
                {
                    c.V0 = s.ReadU8(c.V1 + 8u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(2);
                    }
                    if (c.V0 == c.A0)
                    {
                        s.WriteU32(c.V1 + 128u, 0u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sw(0, c.V1 + 128u, 0u);
                        }
                    }
                }
                uint index = c.A1;
                c.A1 = c.A1 + 1u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(5, 5, (short)1, c.A1, index);
                }
                uint nextIndex = c.A1;
                c.V0 = (int)c.A1 < 84 ? 1u : 0u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Slti(2, 5, (short)84, c.V0, nextIndex);
                }
                if (c.V0 == 0u)
                {
                    break;
                }
                uint entry = c.V1;
                c.V1 = c.V1 + 180u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(3, 3, (short)180, c.V1, entry);
                }
            }
            uint lastEntry = c.V1;
            c.V1 = c.V1 + 180u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(3, 3, (short)180, c.V1, lastEntry);
            }
        }
        // The frame restore matches the one in func_80103578_stage5. Both paths that reach it
        // leave SP 120 bytes higher than it was on entry.
        c.RA = s.ReadU32(c.SP + 112u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, c.SP + 112u, c.RA);
        }
        c.S1 = s.ReadU32(c.SP + 108u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(17, c.SP + 108u, c.S1);
        }
        c.S0 = s.ReadU32(c.SP + 104u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(16, c.SP + 104u, c.S0);
        }
        uint oldSp = c.SP;
        c.SP = c.SP + 120u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, (short)120, c.SP, oldSp);
        }
    }
}
