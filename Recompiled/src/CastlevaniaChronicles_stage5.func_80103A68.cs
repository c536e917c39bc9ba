/*
 * Runs a two-axis range check of a pair of signed 32-bit global words against fields of the object
 * at A0, and on a hit adds an offset to the first word. Each global word is divided by 256,
 * rounding toward zero. On each axis the lower bound is an object word (+88 or +92) divided the
 * same way plus a signed halfword (+18 or +20), and the upper bound adds a further halfword (+22
 * or +24). Any failed bound returns at once and leaves the global unchanged. When Pgxp.CpuTracking
 * is on, each register operation is mirrored to PgxpCpu with its register numbers and its operand
 * values from before the write.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage5
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80103A68(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        // T1 - 22520 addresses the first global word, and T0 keeps that address so the second word
        // can be read later at T0 + 4.
        c.T1 = 2147876864u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
        c.A3 = mem.ReadU32(c.T1 - 22520);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.T1 - 22520, c.A3);
        uint __state = c.T1;
        c.T0 = c.T1 - 22520;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 9, -22520, c.T0, __state);
        // Adding 255 to a negative value before the arithmetic shift by 8 makes the shift divide
        // by 256 rounding toward zero. For example, -300 becomes -45 and then -1, where a bare
        // shift would give -2.
        if ((int)c.A3 >= 0)
        {
            c.V0 = c.A3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 7, c.V0);
        }
        else
        {
            c.V0 = c.A3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 7, c.V0);
            uint __state_ = c.A3;
            c.V0 = c.A3 + 255u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 7, 255, c.V0, __state_);
        }
        c.A1 = mem.ReadU32(c.A0 + 88);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A0 + 88, c.A1);
        uint __state1 = c.V0;
        // A2 holds the scaled first word, while A3 keeps the raw word for the final update.
        c.A2 = (uint)((int)c.V0 >> 8);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 2, 8, c.A2, __state1);
        if ((int)c.A1 >= 0)
        {
            c.V1 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 5, c.V1);
        }
        else
        {
            c.V1 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 5, c.V1);
            uint __state2 = c.A1;
            c.V1 = c.A1 + 255u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 5, 255, c.V1, __state2);
        }
        c.V0 = (uint)(short)mem.ReadU16(c.A0 + 18);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 + 18, c.V0);
        uint __state3 = c.V1;
        // __state3 keeps V1 from before the shift overwrites it, so the tracker call gets the
        // source value.
        c.V1 = (uint)((int)c.V1 >> 8);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, __state3);
        uint __state4 = c.V1;
        uint __vc1 = c.V0;
        // V1 becomes the first axis's lower bound: word +88 scaled, plus halfword +18.
        c.V1 = c.V1+c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, __state4, __vc1);
        uint __vc2 = c.A2;
        uint __vc3 = c.V1;
        c.V0 = ((int)c.A2 < (int)c.V1 ? 1u : 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 6, 3, c.V0, __vc2, __vc3);
        // Returns when the scaled word lies below the lower bound, so equal to the bound counts as
        // inside.
        if (c.V0 != 0u) return;
        c.V0 = (uint)(short)mem.ReadU16(c.A0 + 22);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 + 22, c.V0);
        uint __state5 = c.V1;
        uint __vc4 = c.V0;
        // The upper bound is the lower bound plus halfword +22. It is also inclusive, because only
        // an upper bound strictly below A2 returns.
        c.V0 = c.V1+c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, __state5, __vc4);
        uint __vc5 = c.V0;
        uint __vc6 = c.A2;
        c.V0 = ((int)c.V0 < (int)c.A2 ? 1u : 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 6, c.V0, __vc5, __vc6);
        if (c.V0 != 0u) return;
        // The second axis uses the same scheme, with the second global word, object word +92 and
        // halfwords +20 and +24.
        c.A2 = mem.ReadU32(c.T0 + 4);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.T0 + 4, c.A2);
        if ((int)c.A2 >= 0)
        {
            c.V0 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 6, c.V0);
        }
        else
        {
            c.V0 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 6, c.V0);
            uint __state6 = c.A2;
            c.V0 = c.A2 + 255u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 6, 255, c.V0, __state6);
        }
        c.A1 = mem.ReadU32(c.A0 + 92);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A0 + 92, c.A1);
        uint __state7 = c.V0;
        c.T0 = (uint)((int)c.V0 >> 8);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(8, 2, 8, c.T0, __state7);
        if ((int)c.A1 >= 0)
        {
            c.V1 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 5, c.V1);
        }
        else
        {
            c.V1 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 5, c.V1);
            uint __state8 = c.A1;
            c.V1 = c.A1 + 255u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 5, 255, c.V1, __state8);
        }
        c.V0 = (uint)(short)mem.ReadU16(c.A0 + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 + 20, c.V0);
        uint __state9 = c.V1;
        c.V1 = (uint)((int)c.V1 >> 8);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, __state9);
        uint __state10 = c.V1;
        uint __vc7 = c.V0;
        c.V1 = c.V1+c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, __state10, __vc7);
        uint __vc8 = c.T0;
        uint __vc9 = c.V1;
        c.V0 = ((int)c.T0 < (int)c.V1 ? 1u : 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 8, 3, c.V0, __vc8, __vc9);
        if (c.V0 != 0u) return;
        c.V0 = (uint)(short)mem.ReadU16(c.A0 + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 + 24, c.V0);
        uint __state11 = c.V1;
        uint __vc10 = c.V0;
        c.V0 = c.V1+c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, __state11, __vc10);
        uint __vc11 = c.V0;
        uint __vc12 = c.T0;
        c.V0 = ((int)c.V0 < (int)c.T0 ? 1u : 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 8, c.V0, __vc11, __vc12);
        if (c.V0 != 0u) return;
        // Reached only when both scaled words are within their ranges. The byte is sign-extended,
        // so -3 becomes -48 after the shift by 4.
        c.V0 = (uint)(sbyte)mem.ReadU8(c.A0 + 10);
        // The tracker gets no load record for this byte read; register 2 is invalidated instead.
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        uint __state12 = c.V0;
        c.V0 = c.V0 << 4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, __state12);
        uint __state13 = c.A3;
        uint __vc13 = c.V0;
        // The offset goes onto the raw word A3, not the scaled A2, so -48 moves the stored word by
        // 48 units.
        c.V0 = c.A3+c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 7, 2, c.V0, __state13, __vc13);
        // Only the first global word is written back; the second is read but never changed.
        mem.WriteU32(c.T1 - 22520, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T1 - 22520, c.V0);
    }
}
