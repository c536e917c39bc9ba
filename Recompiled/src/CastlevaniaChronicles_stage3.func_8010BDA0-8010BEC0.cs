/*
 * Fills four signed 16-bit fields of a record from three 8-byte tables. The branch is chosen by
 * the sign of a flag byte in that record. func_8010BDA0 takes the record address in A0 and copies
 * the three tables from fixed RAM into a 24-byte stack frame. It then picks entry i, the unsigned
 * byte at record+6, from each table and writes halfwords at record offsets 18, 20, 22 and 24.
 * func_8010BEC0_stage3 repeats only the last steps of the nonnegative path and relies on the
 * registers and stack frame being as func_8010BDA0 leaves them there. Both methods work through
 * the shared CpuContext registers and RAM rather than C# arguments, and every step is echoed to
 * PgxpCpu, using the standard MIPS register numbers, when Pgxp.CpuTracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage3
{
    /// <summary>
    /// With t0, t1, t2 the stack copies and i the index byte, a flag at record+8 of zero or more
    /// gives +18 = t0[i], +20 = -(t2[i]/2), +22 = t1[i], +24 = t2[i]. A negative flag gives +18 =
    /// -t1[i] - t0[i], with +20, +22 and +24 the same as before.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010BDA0(CpuContext c, IMemory m)
    {
        // The left/right unaligned accessors need the concrete PSMemory, so any other IMemory
        // makes this cast throw InvalidCastException.
        var ram = (PSMemory)m;
        var prev = c.SP;
        // Reserves exactly 24 bytes, room for the three 8-byte table copies; prev keeps the old SP
        // so the tracker sees both values.
        c.SP -= 24;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, -24, c.SP, prev);
        }
        // The record pointer moves to A3 because A0 is reused below as the table-2 element
        // address.
        c.A3 = c.A0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(7, 4, c.A3);
        }
        c.V0 = 2148532224u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }
        prev = c.V0;
        // T3 is the first table's source; the later sources at +2336 and +2344 are 8 bytes apart,
        // so the three tables lie back to back.
        c.T3 = c.V0 + 2328u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(11, 2, 2328, c.T3, prev);
        }
        // A ReadWordLeft at +3 followed by ReadWordRight at +0 loads one 32-bit word from an
        // address that need not be 4-aligned. Each call merges bytes into the register's current
        // value, so the second call must receive the first call's result.
        c.T0 = ram.ReadWordLeft(c.T0, c.T3 + 3);
        if (Pgxp.CpuTracking)
        {
            // A value loaded from memory has no tracked precision, so the register's tracker state
            // is dropped after each load.
            PgxpCpu.Invalidate(8);
        }

        c.T0 = ram.ReadWordRight(c.T0, c.T3 + 0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(8);
        }

        // T1 gets source bytes 4 to 7, completing the 8-byte entry set held in T0 and T1.
        c.T1 = ram.ReadWordLeft(c.T1, c.T3 + 7);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(9);
        }

        c.T1 = ram.ReadWordRight(c.T1, c.T3 + 4);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(9);
        }

        // The matching store pairs place table 0 at SP+0 to SP+7, byte for byte.
        ram.WriteWordLeft(c.SP + 3, c.T0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.SP + 3, c.T0);
        }

        ram.WriteWordRight(c.SP + 0, c.T0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.SP + 0, c.T0);
        }

        ram.WriteWordLeft(c.SP + 7, c.T1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.SP + 7, c.T1);
        }

        ram.WriteWordRight(c.SP + 4, c.T1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.SP + 4, c.T1);
        }

        c.V0 = 2148532224u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }
        prev = c.V0;
        // The second table goes to SP+8 to SP+15.
        c.T3 = c.V0 + 2336u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(11, 2, 2336, c.T3, prev);
        }
        c.T0 = ram.ReadWordLeft(c.T0, c.T3 + 3);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(8);
        }

        c.T0 = ram.ReadWordRight(c.T0, c.T3 + 0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(8);
        }

        c.T1 = ram.ReadWordLeft(c.T1, c.T3 + 7);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(9);
        }

        c.T1 = ram.ReadWordRight(c.T1, c.T3 + 4);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(9);
        }

        ram.WriteWordLeft(c.SP + 11, c.T0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.SP + 11, c.T0);
        }

        ram.WriteWordRight(c.SP + 8, c.T0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.SP + 8, c.T0);
        }

        ram.WriteWordLeft(c.SP + 15, c.T1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.SP + 15, c.T1);
        }

        ram.WriteWordRight(c.SP + 12, c.T1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.SP + 12, c.T1);
        }

        c.V0 = 2148532224u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }
        prev = c.SP;
        // A1 = SP+8 is the base of table 1 and stays live for the lookups in both branches and in
        // func_8010BEC0_stage3.
        c.A1 = c.SP + 8u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(5, 29, 8, c.A1, prev);
        }
        prev = c.V0;
        // The third table goes to SP+16 to SP+23, the top of the frame.
        c.T3 = c.V0 + 2344u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(11, 2, 2344, c.T3, prev);
        }
        c.T0 = ram.ReadWordLeft(c.T0, c.T3 + 3);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(8);
        }

        c.T0 = ram.ReadWordRight(c.T0, c.T3 + 0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(8);
        }

        c.T1 = ram.ReadWordLeft(c.T1, c.T3 + 7);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(9);
        }

        c.T1 = ram.ReadWordRight(c.T1, c.T3 + 4);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(9);
        }

        ram.WriteWordLeft(c.SP + 19, c.T0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.SP + 19, c.T0);
        }

        ram.WriteWordRight(c.SP + 16, c.T0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.SP + 16, c.T0);
        }

        ram.WriteWordLeft(c.SP + 23, c.T1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.SP + 23, c.T1);
        }

        ram.WriteWordRight(c.SP + 20, c.T1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.SP + 20, c.T1);
        }

        // The sbyte cast sign-extends the flag, so a stored 200 reads as -56 and takes the
        // negative branch below.
        c.V0 = (uint)((sbyte)ram.ReadU8(c.A3 + 8u));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(2);
        }

        // The index is zero-extended to 0 to 255. Only 0 to 7 stay inside one 8-byte table; larger
        // values read the following table's bytes or memory above the frame.
        c.A2 = ram.ReadU8(c.A3 + 6u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(6);
        }

        // lhs and rhs capture operands before the write, so the tracker gets both inputs even when
        // the destination is also a source, as in A0 = A0 + A2.
        uint lhs;
        uint rhs;
        if ((int)c.V0 >= 0)
        {
            prev = c.SP;
            // A0 becomes SP+16+i, the address of t2[i], which both branches leave in A0 for the
            // final store after the join.
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(4, 29, 16, c.A0, prev);
            }
            lhs = c.SP;
            rhs = c.A2;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 29, 6, c.V0, lhs, rhs);
            }
            // This reads t0[i]. Shifting left 24 then arithmetic right 24 sign-extends the byte,
            // so 0xF0 becomes -16.
            c.V0 = ram.ReadU8(c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(2);
            }

            lhs = c.A0;
            rhs = c.A2;
            c.A0 = lhs + rhs;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(4, 4, 6, c.A0, lhs, rhs);
            }
            prev = c.V0;
            c.V0 <<= 24;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 2, 24, c.V0, prev);
            }

            prev = c.V0;
            c.V0 = (uint)((int)c.V0 >> 24);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(2, 2, 24, c.V0, prev);
            }

            // WriteU16 keeps the low 16 bits, so -16 is stored as 0xFFF0.
            ram.WriteU16(c.A3 + 18u, (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.A3 + 18u, c.V0);
            }

            // This step and the next ones halve t2[i] toward zero and negate it. For t2[i] = -3:
            // V0 = 0xFFFFFFFD and V1 = 1, their sum is 0xFFFFFFFE, the logical shift gives
            // 0x7FFFFFFF, and negation gives 0x80000001, whose low 16 bits are 1. For 5 the result
            // is 0xFFFE, that is -2. The logical shift sets different upper bits than an
            // arithmetic one would, but the 16 bits stored are the same.
            c.V1 = ram.ReadU8(c.A0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(3);
            }

            prev = c.V1;
            c.V1 <<= 24;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(3, 3, 24, c.V1, prev);
            }

            prev = c.V1;
            c.V0 = (uint)((int)c.V1 >> 24);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(2, 3, 24, c.V0, prev);
            }

            prev = c.V1;
            // V1 becomes bit 7 of the byte, 1 when negative. Adding it before the shift makes the
            // halving round toward zero instead of downward.
            c.V1 = c.V1 >> 31;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Srl(3, 3, 31, c.V1, prev);
            }

            lhs = c.V0;
            rhs = c.V1;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
            }

            prev = c.V0;
            c.V0 >>= 1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Srl(2, 2, 1, c.V0, prev);
            }

            lhs = 0u;
            rhs = c.V0;
            c.V0 = lhs - rhs;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(2, 0, 2, c.V0, lhs, rhs);
            }

            ram.WriteU16(c.A3 + 20u, (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.A3 + 20u, c.V0);
            }

            lhs = c.A1;
            rhs = c.A2;
            // This loads t1[i] and only shifts it left; the arithmetic shift that finishes the
            // sign extension comes after the join and is shared by both branches.
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 5, 6, c.V0, lhs, rhs);
            }
            c.V0 = ram.ReadU8(c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(2);
            }

            prev = c.V0;
            c.V0 <<= 24;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 2, 24, c.V0, prev);
            }
        }
        else
        {
            prev = c.SP;
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(4, 29, 16, c.A0, prev);
            }
            lhs = c.A1;
            rhs = c.A2;
            // A1 is advanced in place to the address of t1[i], so the reload of t1[i] near the end
            // of this branch needs no second add. V1 points at t0[i].
            c.A1 = lhs + rhs;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(5, 5, 6, c.A1, lhs, rhs);
            }
            lhs = c.SP;
            rhs = c.A2;
            c.V1 = lhs + rhs;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(3, 29, 6, c.V1, lhs, rhs);
            }
            lhs = c.A0;
            rhs = c.A2;
            c.A0 = lhs + rhs;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(4, 4, 6, c.A0, lhs, rhs);
            }
            c.V0 = ram.ReadU8(c.A1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(2);
            }

            c.V1 = ram.ReadU8(c.V1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(3);
            }

            prev = c.V0;
            c.V0 <<= 24;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 2, 24, c.V0, prev);
            }

            prev = c.V0;
            c.V0 = (uint)((int)c.V0 >> 24);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(2, 2, 24, c.V0, prev);
            }

            prev = c.V1;
            c.V1 <<= 24;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(3, 3, 24, c.V1, prev);
            }

            prev = c.V1;
            c.V1 = (uint)((int)c.V1 >> 24);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(3, 3, 24, c.V1, prev);
            }

            // Record +18 gets -t1[i] - t0[i]; for t1[i] = 3 and t0[i] = -5 that is -3 + 5 = 2.
            lhs = 0u;
            rhs = c.V0;
            c.V0 = lhs - rhs;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(2, 0, 2, c.V0, lhs, rhs);
            }

            lhs = c.V0;
            rhs = c.V1;
            c.V0 = lhs - rhs;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
            }

            ram.WriteU16(c.A3 + 18u, (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.A3 + 18u, c.V0);
            }

            // t2[i] is halved toward zero and negated exactly as in the other branch, for record
            // +20.
            c.V1 = ram.ReadU8(c.A0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(3);
            }

            prev = c.V1;
            c.V1 <<= 24;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(3, 3, 24, c.V1, prev);
            }

            prev = c.V1;
            c.V0 = (uint)((int)c.V1 >> 24);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(2, 3, 24, c.V0, prev);
            }

            prev = c.V1;
            c.V1 = c.V1 >> 31;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Srl(3, 3, 31, c.V1, prev);
            }

            lhs = c.V0;
            rhs = c.V1;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
            }

            prev = c.V0;
            c.V0 >>= 1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Srl(2, 2, 1, c.V0, prev);
            }

            lhs = 0u;
            rhs = c.V0;
            c.V0 = lhs - rhs;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(2, 0, 2, c.V0, lhs, rhs);
            }

            ram.WriteU16(c.A3 + 20u, (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.A3 + 20u, c.V0);
            }

            // t1[i] is reloaded through A1, which already holds its element address in this
            // branch.
            c.V0 = ram.ReadU8(c.A1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(2);
            }

            prev = c.V0;
            c.V0 <<= 24;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 2, 24, c.V0, prev);
            }
        }
        prev = c.V0;
        // Completes the sign extension of t1[i] for either branch before it goes to record +22.
        c.V0 = (uint)((int)c.V0 >> 24);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sra(2, 2, 24, c.V0, prev);
        }

        ram.WriteU16(c.A3 + 22u, (ushort)c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(2, c.A3 + 22u, c.V0);
        }

        // A0 addresses t2[i] in both branches; that value goes unhalved to record +24.
        c.V0 = ram.ReadU8(c.A0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(2);
        }

        prev = c.V0;
        c.V0 <<= 24;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(2, 2, 24, c.V0, prev);
        }

        prev = c.V0;
        c.V0 = (uint)((int)c.V0 >> 24);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sra(2, 2, 24, c.V0, prev);
        }

        ram.WriteU16(c.A3 + 24u, (ushort)c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(2, c.A3 + 24u, c.V0);
        }

        prev = c.SP;
        // Releases the frame; the table copies below SP are not referenced afterwards.
        c.SP += 24u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, 24, c.SP, prev);
        }
    }

    /// <summary>
    /// Performs the nonnegative path from the sign-bit add onward. On entry it expects V0 = t2[i]
    /// sign-extended, V1 = its sign bit, A0 = &amp;t2[i], A1 = table-1 base, A2 = i and A3 = the
    /// record. It also pops a 24-byte frame it never pushed, so SP must already have been lowered
    /// by 24 with the tables copied there.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010BEC0_stage3(CpuContext c, IMemory m)
    {
        // The same cast as in func_8010BDA0, so a non-PSMemory argument throws here too.
        var ram = (PSMemory)m;
        var lhs = c.V0;
        var rhs = c.V1;
        // Same rounding toward zero and negation as above; only the low 16 bits reach record +20.
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
        }

        var prev = c.V0;
        c.V0 >>= 1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Srl(2, 2, 1, c.V0, prev);
        }

        lhs = 0u;
        rhs = c.V0;
        c.V0 = lhs - rhs;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sub(2, 0, 2, c.V0, lhs, rhs);
        }

        ram.WriteU16(c.A3 + 20u, (ushort)c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(2, c.A3 + 20u, c.V0);
        }

        lhs = c.A1;
        rhs = c.A2;
        // t1[i] is read from the stack copy through A1+A2 and sign-extended for record +22.
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(2, 5, 6, c.V0, lhs, rhs);
        }
        c.V0 = ram.ReadU8(c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(2);
        }

        prev = c.V0;
        c.V0 <<= 24;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(2, 2, 24, c.V0, prev);
        }

        prev = c.V0;
        c.V0 = (uint)((int)c.V0 >> 24);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sra(2, 2, 24, c.V0, prev);
        }

        ram.WriteU16(c.A3 + 22u, (ushort)c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(2, c.A3 + 22u, c.V0);
        }

        // t2[i] is reread through A0 and stored unhalved at record +24.
        c.V0 = ram.ReadU8(c.A0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(2);
        }

        prev = c.V0;
        c.V0 <<= 24;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(2, 2, 24, c.V0, prev);
        }

        prev = c.V0;
        c.V0 = (uint)((int)c.V0 >> 24);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sra(2, 2, 24, c.V0, prev);
        }

        ram.WriteU16(c.A3 + 24u, (ushort)c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(2, c.A3 + 24u, c.V0);
        }

        prev = c.SP;
        // Releases the 24 bytes the caller's frame set-up reserved, restoring SP to its value
        // before that set-up.
        c.SP += 24u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, 24, c.SP, prev);
        }
    }
}
