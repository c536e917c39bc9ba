/*
 * Draws a figure that grows step by step out of GsSortLine line records, with the step counter
 * held in FP. Five words at V0+2120 are copied to the stack and used as angles for a closed
 * five-vertex loop. Edge i runs from vertex i toward vertex (i+1) mod 5 and is drawn S4/5 of its
 * length, where S4 is FP-5i clamped to 5, so the edges appear one after another while FP goes from
 * 0 to 25. From FP 25 a second phase adds mirrored pairs of short chords around the same centre
 * (128,112), 2*(FP-25) pairs up to a cap of 10. All lines reuse one record at SP+16, whose first
 * two colour bytes stay at 255 until FP reaches 48 and then fall by 16 per step.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage3
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80107630_stage3(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException if m is some other IMemory implementation, so this
        // routine only runs against PSMemory.
        var pm = (PSMemory)m;
        // The body uses every S register as loop state, so S7 down to S0 go into SP+92..SP+64 here
        // and are read back in the epilogue.
        pm.WriteU32(c.SP + 92, c.S7);
        // Each guest operation is followed by a matching PgxpCpu call when tracking is on. The
        // call passes the MIPS register number (23 is S7 here) plus the values, so the tracker
        // sees the same loads, stores and arithmetic in the same order as the real state.
        if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 92, c.S7);
        pm.WriteU32(c.SP + 88, c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 88, c.S6);
        pm.WriteU32(c.SP + 84, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 84, c.S5);
        pm.WriteU32(c.SP + 80, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 80, c.S4);
        pm.WriteU32(c.SP + 76, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 76, c.S3);
        pm.WriteU32(c.SP + 72, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 72, c.S2);
        pm.WriteU32(c.SP + 68, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 68, c.S1);
        pm.WriteU32(c.SP + 64, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 64, c.S0);
        // A0 is overwritten by every rsin, rcos and GsSortLine argument setup. Its entry value is
        // therefore kept at SP+104 and reloaded into A1 before each draw call.
        pm.WriteU32(c.SP + 104, c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.SP + 104, c.A0);
        {
            // __t captures V0 before the write so the tracker gets the source operand even when
            // source and destination are the same register; every __t/__r block below follows this
            // pattern.
            var __t = c.V0;
            c.T2 = c.V0 + 2120;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 2, unchecked((short)2120), c.T2, __t);
        }
        // The five words at T2..T2+16 are copied to SP+32..SP+48, giving a stack table the loops
        // index by 4-byte steps.
        c.A3 = pm.ReadU32(c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.T2, c.A3);
        c.T0 = pm.ReadU32(c.T2 + 4);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.T2 + 4, c.T0);
        c.T1 = pm.ReadU32(c.T2 + 8);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.T2 + 8, c.T1);
        pm.WriteU32(c.SP + 32, c.A3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.SP + 32, c.A3);
        pm.WriteU32(c.SP + 36, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 36, c.T0);
        pm.WriteU32(c.SP + 40, c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.SP + 40, c.T1);
        c.A3 = pm.ReadU32(c.T2 + 12);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.T2 + 12, c.A3);
        c.T0 = pm.ReadU32(c.T2 + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.T2 + 16, c.T0);
        pm.WriteU32(c.SP + 44, c.A3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.SP + 44, c.A3);
        pm.WriteU32(c.SP + 48, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 48, c.T0);
        {
            var __t = c.FP;
            // Sets the colour level for all lines. FP below 48 gives 255. Otherwise the level is
            // (63-FP)<<4, so FP 48 gives 240, FP 55 gives 128 and FP 63 gives 0.
            c.V0 = ((int)c.FP < 48) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 30, unchecked((short)48), c.V0, __t);
        }
        if (c.V0 != 0)
        {
            // The record's leading word at SP+16 is cleared on both paths before the record is
            // handed to GsSortLine.
            pm.WriteU32(c.SP + 16, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16, 0);
            c.V0 = 255;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
        else
        {
            pm.WriteU32(c.SP + 16, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16, 0);
            c.V0 = 63;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            {
                var __t = c.V0;
                var __r = c.FP;
                c.V0 = __t - c.FP;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 30, c.V0, __t, __r);
            }
            {
                var __t = c.V0;
                c.V0 = c.V0 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, __t);
            }
        }
        // The same low byte goes to SP+28 and SP+29 and 0 goes to SP+30, so the two channels fade
        // together while the third stays off. InvalidateMem tells the tracker these byte writes
        // carry no tracked precision.
        pm.WriteU8(c.SP + 28, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 28, c.V0);
        pm.WriteU8(c.SP + 29, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 29, c.V0);
        pm.WriteU8(c.SP + 30, (byte)0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, 0);
        // S2 is the edge index i, running 0..4.
        c.S2 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
        // S7 = 0x66666667 is used as a reciprocal multiplier. Taking the high word of n*S7,
        // shifting it right and subtracting n's sign bit gives n divided by a constant. For
        // example, 5*0x66666667 = 0x2_00000003, so HI is 2, 2>>1 = 1 and 5/5 = 1.
        c.S7 = 1717960704;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(23, c.S7);
        {
            var __t = c.S7;
            c.S7 = c.S7 | 26215;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(23, 23, 26215, c.S7, __t);
        }
        {
            var __t = c.SP;
            // A3 = SP+32 is the table base. It is also parked at SP+56 because A3 is not preserved
            // across the rsin and rcos calls, and each pass reloads it. S3 walks the table one
            // word per edge.
            c.A3 = c.SP + 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, unchecked((short)32), c.A3, __t);
        }
        pm.WriteU32(c.SP + 56, c.A3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.SP + 56, c.A3);
        c.S3 = c.A3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 7, c.S3);
        // S5 = 5i and S6 = 5(i+1) bound the FP window in which edge i is growing. Both advance by
        // 5 per pass.
        c.S6 = 5;
        if (Pgxp.CpuTracking) PgxpCpu.Const(22, c.S6);
        c.S5 = c.S2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(21, 18, c.S5);

        // One pass per edge. A pass either draws edge i or only advances the counters.
        while (true)
        {
            // Polls the runtime's interrupt handling once per pass.
            Interrupts.Poll(c, m);
            {
                var __t = c.FP;
                var __r = c.S5;
                // When FP < 5i, edge i has not started. The second compare only sets V0, which
                // later steps overwrite, and control goes straight to the counter updates.
                c.V0 = ((int)c.FP < (int)c.S5) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 30, 21, c.V0, __t, __r);
            }
            if (c.V0 != 0)
            {
                {
                    var __t = c.FP;
                    var __r = c.S6;
                    c.V0 = ((int)c.FP < (int)c.S6) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 30, 22, c.V0, __t, __r);
                }
            }
            else
            {
                {
                    var __t = c.FP;
                    var __r = c.S6;
                    c.V0 = ((int)c.FP < (int)c.S6) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 30, 22, c.V0, __t, __r);
                }
                // S4 counts how many fifths of the edge to draw. FP at or past 5(i+1) gives 5, a
                // complete edge; otherwise it is FP-5i, in 0..4. For example, FP=12 and i=2 gives
                // S4=2.
                if (c.V0 == 0)
                {
                    c.S4 = 5;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(20, c.S4);
                }
                else
                {
                    c.S4 = 5;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(20, c.S4);
                    {
                        var __t = c.FP;
                        var __r = c.S5;
                        c.S4 = c.FP - c.S5;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(20, 30, 21, c.S4, __t, __r);
                    }
                }
                // x0 = rsin(table[i])/128 + 128. Adding 127 to negative results before the
                // arithmetic shift makes the shift round toward zero like a division: -200 becomes
                // -73, which shifts to -1 rather than -2.
                c.A0 = pm.ReadU32(c.S3);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S3, c.A0);
                // RA is loaded with the guest return address, as a jump-and-link would, before
                // each library call.
                c.RA = 0x801076F0;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.rsin(c, m);
                if ((int)c.V0 < 0)
                {
                    var __t = c.V0;
                    c.V0 = c.V0 + 127;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)127), c.V0, __t);
                }
                {
                    var __t = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 7);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 7, c.V0, __t);
                }
                {
                    var __t = c.V0;
                    c.V0 = c.V0 + 128;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)128), c.V0, __t);
                }
                // x0 goes into the record at SP+20.
                pm.WriteU16(c.SP + 20, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20, c.V0);
                c.A0 = pm.ReadU32(c.S3);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S3, c.A0);
                c.RA = 0x80107714;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.rcos(c, m);
                // Both branches set S1 = i+1, the next vertex index. Only the negative-result
                // branch applies the +127 rounding bias to the rcos value.
                if ((int)c.V0 >= 0)
                {
                    var __t = c.S2;
                    c.S1 = c.S2 + 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 18, 1, c.S1, __t);
                }
                else
                {
                    {
                        var __t = c.S2;
                        c.S1 = c.S2 + 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 18, 1, c.S1, __t);
                    }
                    {
                        var __t = c.V0;
                        c.V0 = c.V0 + 127;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)127), c.V0, __t);
                    }
                }
                {
                    var __t = c.S1;
                    var __r = c.S7;
                    {
                        // Multiplies (i+1) by S7; the high word is used further down to form
                        // (i+1)/5.
                        long __res = (long)(int)c.S1 * (long)(int)c.S7;
                        c.LO = (uint)__res;
                        c.HI = (uint)((ulong)__res >> 32);
                    }
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(17, 23, c.HI, c.LO, __t, __r, true);
                }
                {
                    var __t = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 7);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 7, c.V0, __t);
                }
                {
                    var __t = c.V0;
                    c.V0 = c.V0 + 112;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)112), c.V0, __t);
                }
                // y0 = rcos(table[i])/128 + 112 goes to SP+22.
                pm.WriteU16(c.SP + 22, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22, c.V0);
                {
                    var __t = c.S1;
                    // V0 is 0 or -1, the sign of S1. Subtracting it from the shifted high word
                    // keeps the quotient rounded toward zero.
                    c.V0 = (uint)((int)c.S1 >> 31);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 17, 31, c.V0, __t);
                }
                // Reloads the table base saved at SP+56, since A3 may have changed during the
                // calls.
                c.A3 = pm.ReadU32(c.SP + 56);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.SP + 56, c.A3);
                // HI>>1 gives q = (i+1)/5, and V0 = q*4 + q = 5q. S1 then becomes (i+1) - 5q,
                // which is (i+1) mod 5. For i=2, q is 0 and the index is 3; for i=4, q is 1 and
                // 5-5 = 0, so the last edge wraps back to table[0].
                c.V1 = c.HI;
                if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
                {
                    var __t = c.V1;
                    c.V1 = (uint)((int)c.V1 >> 1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 1, c.V1, __t);
                }
                {
                    var __t = c.V1;
                    var __r = c.V0;
                    c.V1 = __t - c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, __t, __r);
                }
                {
                    var __t = c.V1;
                    c.V0 = c.V1 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, __t);
                }
                {
                    var __t = c.V0;
                    var __r = c.V1;
                    c.V0 = __t + c.V1;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __t, __r);
                }
                {
                    var __t = c.S1;
                    var __r = c.V0;
                    c.S1 = __t - c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(17, 17, 2, c.S1, __t, __r);
                }
                {
                    var __t = c.S1;
                    // Scales the index by 4 bytes and adds the base, so S1 holds the address of
                    // the next vertex's angle word.
                    c.S1 = c.S1 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(17, 17, 2, c.S1, __t);
                }
                {
                    var __t = c.A3;
                    var __r = c.S1;
                    c.S1 = __t + c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(17, 7, 17, c.S1, __t, __r);
                }
                // S0 becomes rsin(next) - rsin(current). The current angle is loaded into A0
                // before the move because the first rsin result is still in V0.
                c.A0 = pm.ReadU32(c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1, c.A0);
                c.RA = 0x80107764;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.rsin(c, m);
                c.A0 = pm.ReadU32(c.S3);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S3, c.A0);
                c.S0 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                c.RA = 0x80107770;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.rsin(c, m);
                {
                    var __t = c.S0;
                    var __r = c.V0;
                    c.S0 = __t - c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 16, 2, c.S0, __t, __r);
                }
                {
                    var __t = c.S0;
                    var __r = c.S4;
                    {
                        // The difference times S4 stays small enough for LO alone. Multiplying by
                        // S7, then taking HI>>8 minus the sign, divides by 640, which is 5*128.
                        // For example, a difference of 4096 with S4=2 gives 8192/640 = 12, so x1 =
                        // x0 + 12; with S4=5 the offset is 32, the whole edge.
                        long __res = (long)(int)c.S0 * (long)(int)c.S4;
                        c.LO = (uint)__res;
                        c.HI = (uint)((ulong)__res >> 32);
                    }
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(16, 20, c.HI, c.LO, __t, __r, true);
                }
                c.S0 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(16, c.S0, c.LO);
                {
                    var __t = c.S0;
                    var __r = c.S7;
                    {
                        long __res = (long)(int)c.S0 * (long)(int)c.S7;
                        c.LO = (uint)__res;
                        c.HI = (uint)((ulong)__res >> 32);
                    }
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(16, 23, c.HI, c.LO, __t, __r, true);
                }
                // x0 is read back from SP+20. ReadU16 zero-extends, but only the low 16 bits of
                // the sum are stored, so the written x1 matches a sign-extended add.
                c.V0 = pm.ReadU16(c.SP + 20);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 20, c.V0);
                {
                    var __t = c.S0;
                    c.S0 = (uint)((int)c.S0 >> 31);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 16, 31, c.S0, __t);
                }
                c.V1 = c.HI;
                if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
                {
                    var __t = c.V1;
                    c.V1 = (uint)((int)c.V1 >> 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, __t);
                }
                {
                    var __t = c.V1;
                    var __r = c.S0;
                    c.V1 = __t - c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 16, c.V1, __t, __r);
                }
                {
                    var __t = c.V0;
                    var __r = c.V1;
                    c.V0 = __t + c.V1;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __t, __r);
                }
                // The partial-edge x1 goes to SP+24.
                pm.WriteU16(c.SP + 24, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24, c.V0);
                // The same scheme runs on rcos to produce y1 = y0 + (rcos(next) -
                // rcos(current))*S4/640, stored at SP+26.
                c.A0 = pm.ReadU32(c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1, c.A0);
                c.RA = 0x801077B0;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.rcos(c, m);
                c.A0 = pm.ReadU32(c.S3);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S3, c.A0);
                c.S0 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                c.RA = 0x801077BC;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.rcos(c, m);
                {
                    var __t = c.S0;
                    var __r = c.V0;
                    c.S0 = __t - c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 16, 2, c.S0, __t, __r);
                }
                {
                    var __t = c.S0;
                    var __r = c.S4;
                    {
                        long __res = (long)(int)c.S0 * (long)(int)c.S4;
                        c.LO = (uint)__res;
                        c.HI = (uint)((ulong)__res >> 32);
                    }
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(16, 20, c.HI, c.LO, __t, __r, true);
                }
                c.S0 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(16, c.S0, c.LO);
                {
                    var __t = c.S0;
                    var __r = c.S7;
                    {
                        long __res = (long)(int)c.S0 * (long)(int)c.S7;
                        c.LO = (uint)__res;
                        c.HI = (uint)((ulong)__res >> 32);
                    }
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(16, 23, c.HI, c.LO, __t, __r, true);
                }
                {
                    // Draw-call arguments: A0 points to the record at SP+16, A1 is the entry
                    // argument saved at SP+104, and A2 is 15. y1 is still stored before the call
                    // below.
                    var __t = c.SP;
                    c.A0 = c.SP + 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, __t);
                }
                c.A2 = 15;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                c.A1 = pm.ReadU32(c.SP + 104);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 104, c.A1);
                c.V0 = pm.ReadU16(c.SP + 22);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 22, c.V0);
                {
                    var __t = c.S0;
                    c.S0 = (uint)((int)c.S0 >> 31);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 16, 31, c.S0, __t);
                }
                c.V1 = c.HI;
                if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
                {
                    var __t = c.V1;
                    c.V1 = (uint)((int)c.V1 >> 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, __t);
                }
                {
                    var __t = c.V1;
                    var __r = c.S0;
                    c.V1 = __t - c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 16, c.V1, __t, __r);
                }
                {
                    var __t = c.V0;
                    var __r = c.V1;
                    c.V0 = __t + c.V1;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __t, __r);
                }
                pm.WriteU16(c.SP + 26, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26, c.V0);
                c.RA = 0x80107800;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // GsSortLine reads the record with both endpoints and colour in place for edge i.
                CastlevaniaChronicles_main.GsSortLine(c, m);
            }
            {
                // Advances to the next table word and both window bounds, then leaves after the
                // fifth edge (S2 reaches 5).
                var __t = c.S3;
                c.S3 = c.S3 + 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, 4, c.S3, __t);
            }
            {
                var __t = c.S6;
                c.S6 = c.S6 + 5;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(22, 22, 5, c.S6, __t);
            }
            {
                var __t = c.S2;
                c.S2 = c.S2 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 1, c.S2, __t);
            }
            {
                var __t = c.S2;
                c.V0 = ((int)c.S2 < 5) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 18, 5, c.V0, __t);
            }
            if (c.V0 == 0) break;
            {
                // S5 only grows when the loop continues. The add after the loop covers the exit
                // path, leaving S5 at 25.
                var __t = c.S5;
                c.S5 = c.S5 + 5;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, 5, c.S5, __t);
            }
        }
        {
            var __t = c.S5;
            c.S5 = c.S5 + 5;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, 5, c.S5, __t);
        }
        {
            var __t = c.FP;
            // Below FP 25 the second phase adds nothing; the inner compare only sets V0. From FP
            // 25, S4 = FP-25 clamped to 5, so S4 runs 0..5 over FP 25..30.
            c.V0 = ((int)c.FP < 25) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 30, 25, c.V0, __t);
        }
        if (c.V0 != 0)
        {
            var __t = c.FP;
            c.V0 = ((int)c.FP < 30) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 30, 30, c.V0, __t);
        }
        else
        {
            {
                var __t = c.FP;
                c.V0 = ((int)c.FP < 30) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 30, 30, c.V0, __t);
            }
            if (c.V0 == 0)
            {
                c.S4 = 5;
                if (Pgxp.CpuTracking) PgxpCpu.Const(20, c.S4);
            }
            else
            {
                c.S4 = 5;
                if (Pgxp.CpuTracking) PgxpCpu.Const(20, c.S4);
                {
                    var __t = c.FP;
                    c.S4 = c.FP - 25;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 30, unchecked((short)(-25)), c.S4, __t);
                }
            }
            {
                var __t = c.S4;
                // V0 = 2*S4 is the number of chord pairs. At FP=25 it is 0, so no lines are added
                // and the routine goes straight to the epilogue.
                c.V0 = c.S4 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 20, 1, c.V0, __t);
            }
            if ((int)c.V0 <= 0)
            {
                c.S2 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
            }
            else
            {
                c.S2 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
                // S1 gets the same 0x66666667 multiplier. Here HI>>3 minus the sign divides by 20,
                // so j<<12 times S1 yields the angle j*4096/20. For j=1 that is 204 (204.8 rounded
                // toward zero); for j=3 it is 614.
                c.S1 = 1717960704;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
                {
                    var __t = c.S1;
                    c.S1 = c.S1 | 26215;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(17, 17, 26215, c.S1, __t);
                }
                {
                    var __t = c.S2;
                    c.V0 = c.S2 << 12;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 18, 12, c.V0, __t);
                }
                // One pass per j, drawing two chords each time, while j+1 < 2*S4.
                while (true)
                {
                    // Polls interrupts once per chord pair.
                    Interrupts.Poll(c, m);
                    {
                        var __t = c.V0;
                        var __r = c.S1;
                        {
                            long __res = (long)(int)c.V0 * (long)(int)c.S1;
                            c.LO = (uint)__res;
                            c.HI = (uint)((ulong)__res >> 32);
                        }
                        if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 17, c.HI, c.LO, __t, __r, true);
                    }
                    {
                        var __t = c.V0;
                        c.V0 = (uint)((int)c.V0 >> 31);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 31, c.V0, __t);
                    }
                    c.A3 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(7, c.A3, c.HI);
                    {
                        var __t = c.A3;
                        c.V1 = (uint)((int)c.A3 >> 3);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 7, 3, c.V1, __t);
                    }
                    {
                        var __t = c.V1;
                        var __r = c.V0;
                        // S0 holds a(j) = j*4096/20. A0 is reset from S0 before rcos because the
                        // rsin call may not preserve A0.
                        c.S0 = __t - c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 3, 2, c.S0, __t, __r);
                    }
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    c.RA = 0x80107864;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.rsin(c, m);
                    if ((int)c.V0 < 0)
                    {
                        var __t = c.V0;
                        c.V0 = c.V0 + 127;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)127), c.V0, __t);
                    }
                    {
                        var __t = c.V0;
                        c.V0 = (uint)((int)c.V0 >> 7);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 7, c.V0, __t);
                    }
                    {
                        var __t = c.V0;
                        c.V0 = c.V0 + 128;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)128), c.V0, __t);
                    }
                    // x0 = rsin(a(j))/128 + 128, using the same rounding as the first phase.
                    pm.WriteU16(c.SP + 20, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20, c.V0);
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    c.RA = 0x80107884;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.rcos(c, m);
                    // S3 = j+1 on both branches; (j+1)<<12 is multiplied by S1 while the rcos
                    // result is still being rounded in V0.
                    if ((int)c.V0 >= 0)
                    {
                        var __t = c.S2;
                        c.S3 = c.S2 + 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 18, 1, c.S3, __t);
                    }
                    else
                    {
                        {
                            var __t = c.S2;
                            c.S3 = c.S2 + 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 18, 1, c.S3, __t);
                        }
                        {
                            var __t = c.V0;
                            c.V0 = c.V0 + 127;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)127), c.V0, __t);
                        }
                    }
                    {
                        var __t = c.S3;
                        c.V1 = c.S3 << 12;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 19, 12, c.V1, __t);
                    }
                    {
                        var __t = c.V1;
                        var __r = c.S1;
                        {
                            long __res = (long)(int)c.V1 * (long)(int)c.S1;
                            c.LO = (uint)__res;
                            c.HI = (uint)((ulong)__res >> 32);
                        }
                        if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 17, c.HI, c.LO, __t, __r, true);
                    }
                    {
                        var __t = c.V0;
                        c.V0 = (uint)((int)c.V0 >> 7);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 7, c.V0, __t);
                    }
                    {
                        var __t = c.V0;
                        c.V0 = c.V0 + 112;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)112), c.V0, __t);
                    }
                    // y0 = rcos(a(j))/128 + 112.
                    pm.WriteU16(c.SP + 22, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22, c.V0);
                    {
                        var __t = c.V1;
                        c.V1 = (uint)((int)c.V1 >> 31);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 31, c.V1, __t);
                    }
                    c.A3 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(7, c.A3, c.HI);
                    {
                        var __t = c.A3;
                        c.V0 = (uint)((int)c.A3 >> 3);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 7, 3, c.V0, __t);
                    }
                    {
                        var __t = c.V0;
                        var __r = c.V1;
                        // S0 becomes the chord's end angle a(j+1) = (j+1)*4096/20.
                        c.S0 = __t - c.V1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 2, 3, c.S0, __t, __r);
                    }
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    c.RA = 0x801078BC;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.rsin(c, m);
                    if ((int)c.V0 < 0)
                    {
                        var __t = c.V0;
                        c.V0 = c.V0 + 127;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)127), c.V0, __t);
                    }
                    {
                        var __t = c.V0;
                        c.V0 = (uint)((int)c.V0 >> 7);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 7, c.V0, __t);
                    }
                    {
                        var __t = c.V0;
                        c.V0 = c.V0 + 128;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)128), c.V0, __t);
                    }
                    pm.WriteU16(c.SP + 24, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24, c.V0);
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    c.RA = 0x801078DC;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.rcos(c, m);
                    if ((int)c.V0 < 0)
                    {
                        var __t = c.V0;
                        c.V0 = c.V0 + 127;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)127), c.V0, __t);
                    }
                    {
                        var __t = c.V0;
                        c.V0 = (uint)((int)c.V0 >> 7);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 7, c.V0, __t);
                    }
                    {
                        var __t = c.V0;
                        c.V0 = c.V0 + 112;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)112), c.V0, __t);
                    }
                    {
                        var __t = c.SP;
                        c.A0 = c.SP + 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, __t);
                    }
                    c.A1 = pm.ReadU32(c.SP + 104);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 104, c.A1);
                    c.A2 = 15;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    // y1 is written after the argument registers are set and before the draw call.
                    // All four coordinates are absolute points on the 128/112-centred curve, not
                    // offsets.
                    pm.WriteU16(c.SP + 26, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26, c.V0);
                    c.RA = 0x80107904;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // Draws the chord stepping forward from angle 0.
                    CastlevaniaChronicles_main.GsSortLine(c, m);
                    // The partner chord uses angles (20-j)*4096/20 to (19-j)*4096/20, stepping
                    // backward from 4096 while the first steps forward from 0. For j=0 the angles
                    // are 4096 and 77824/20 = 3891.
                    c.V0 = 20;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    {
                        var __t = c.V0;
                        var __r = c.S2;
                        c.V0 = __t - c.S2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 18, c.V0, __t, __r);
                    }
                    {
                        var __t = c.V0;
                        c.V0 = c.V0 << 12;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 12, c.V0, __t);
                    }
                    {
                        var __t = c.V0;
                        var __r = c.S1;
                        {
                            long __res = (long)(int)c.V0 * (long)(int)c.S1;
                            c.LO = (uint)__res;
                            c.HI = (uint)((ulong)__res >> 32);
                        }
                        if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 17, c.HI, c.LO, __t, __r, true);
                    }
                    {
                        var __t = c.V0;
                        c.V0 = (uint)((int)c.V0 >> 31);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 31, c.V0, __t);
                    }
                    c.A3 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(7, c.A3, c.HI);
                    {
                        var __t = c.A3;
                        c.V1 = (uint)((int)c.A3 >> 3);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 7, 3, c.V1, __t);
                    }
                    {
                        var __t = c.V1;
                        var __r = c.V0;
                        c.S0 = __t - c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 3, 2, c.S0, __t, __r);
                    }
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    c.RA = 0x8010792C;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.rsin(c, m);
                    if ((int)c.V0 < 0)
                    {
                        var __t = c.V0;
                        c.V0 = c.V0 + 127;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)127), c.V0, __t);
                    }
                    {
                        var __t = c.V0;
                        c.V0 = (uint)((int)c.V0 >> 7);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 7, c.V0, __t);
                    }
                    {
                        var __t = c.V0;
                        c.V0 = c.V0 + 128;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)128), c.V0, __t);
                    }
                    pm.WriteU16(c.SP + 20, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20, c.V0);
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    c.RA = 0x8010794C;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.rcos(c, m);
                    if ((int)c.V0 >= 0)
                    {
                        // V1 = 19 on both branches, giving the partner chord's end index 19-j. The
                        // negative branch also applies the rounding bias to the rcos result.
                        c.V1 = 19;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                    }
                    else
                    {
                        c.V1 = 19;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                        {
                            var __t = c.V0;
                            c.V0 = c.V0 + 127;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)127), c.V0, __t);
                        }
                    }
                    {
                        var __t = c.V1;
                        var __r = c.S2;
                        c.V1 = __t - c.S2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 18, c.V1, __t, __r);
                    }
                    {
                        var __t = c.V1;
                        c.V1 = c.V1 << 12;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 12, c.V1, __t);
                    }
                    {
                        var __t = c.V1;
                        var __r = c.S1;
                        {
                            long __res = (long)(int)c.V1 * (long)(int)c.S1;
                            c.LO = (uint)__res;
                            c.HI = (uint)((ulong)__res >> 32);
                        }
                        if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 17, c.HI, c.LO, __t, __r, true);
                    }
                    {
                        var __t = c.V0;
                        c.V0 = (uint)((int)c.V0 >> 7);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 7, c.V0, __t);
                    }
                    {
                        var __t = c.V0;
                        c.V0 = c.V0 + 112;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)112), c.V0, __t);
                    }
                    // The partner chord's y0 goes to SP+22; the end angle is then derived from
                    // HI>>3 minus the sign, as for the first chord.
                    pm.WriteU16(c.SP + 22, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22, c.V0);
                    {
                        var __t = c.V1;
                        c.V1 = (uint)((int)c.V1 >> 31);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 31, c.V1, __t);
                    }
                    c.A3 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(7, c.A3, c.HI);
                    {
                        var __t = c.A3;
                        c.V0 = (uint)((int)c.A3 >> 3);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 7, 3, c.V0, __t);
                    }
                    {
                        var __t = c.V0;
                        var __r = c.V1;
                        c.S0 = __t - c.V1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 2, 3, c.S0, __t, __r);
                    }
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    c.RA = 0x80107988;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.rsin(c, m);
                    if ((int)c.V0 < 0)
                    {
                        var __t = c.V0;
                        c.V0 = c.V0 + 127;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)127), c.V0, __t);
                    }
                    {
                        var __t = c.V0;
                        c.V0 = (uint)((int)c.V0 >> 7);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 7, c.V0, __t);
                    }
                    {
                        var __t = c.V0;
                        c.V0 = c.V0 + 128;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)128), c.V0, __t);
                    }
                    pm.WriteU16(c.SP + 24, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24, c.V0);
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    c.RA = 0x801079A8;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.rcos(c, m);
                    if ((int)c.V0 < 0)
                    {
                        var __t = c.V0;
                        c.V0 = c.V0 + 127;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)127), c.V0, __t);
                    }
                    {
                        var __t = c.V0;
                        c.V0 = (uint)((int)c.V0 >> 7);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 7, c.V0, __t);
                    }
                    {
                        var __t = c.V0;
                        c.V0 = c.V0 + 112;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)112), c.V0, __t);
                    }
                    {
                        var __t = c.SP;
                        c.A0 = c.SP + 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, __t);
                    }
                    c.A1 = pm.ReadU32(c.SP + 104);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 104, c.A1);
                    c.A2 = 15;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    pm.WriteU16(c.SP + 26, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26, c.V0);
                    c.RA = 0x801079D0;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // Draws the partner chord with the same record and ordering argument.
                    CastlevaniaChronicles_main.GsSortLine(c, m);
                    // S2 becomes j+1 and the loop continues while it is below 2*S4. With S4=5, j
                    // runs 0..9, so the forward chords reach 10*4096/20 = 2048 and the backward
                    // chords come down to the same angle.
                    c.S2 = c.S3;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(18, 19, c.S2);
                    {
                        var __t = c.S4;
                        c.V0 = c.S4 << 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 20, 1, c.V0, __t);
                    }
                    {
                        var __t = c.S2;
                        var __r = c.V0;
                        c.V0 = ((int)__t < (int)__r) ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 18, 2, c.V0, __t, __r);
                    }
                    if (c.V0 == 0) break;
                    {
                        // Precomputes j<<12 for the next pass's first multiply.
                        var __t = c.S2;
                        c.V0 = c.S2 << 12;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 18, 12, c.V0, __t);
                    }
                }
                {
                    var __t = c.S2;
                    c.V0 = c.S2 << 12;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 18, 12, c.V0, __t);
                }
            }
        }
        // Restores RA, FP and S7–S0 from their frame slots, then raises SP by 104.
        c.RA = pm.ReadU32(c.SP + 100);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 100, c.RA);
        c.FP = pm.ReadU32(c.SP + 96);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 96, c.FP);
        c.S7 = pm.ReadU32(c.SP + 92);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 92, c.S7);
        c.S6 = pm.ReadU32(c.SP + 88);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 88, c.S6);
        c.S5 = pm.ReadU32(c.SP + 84);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 84, c.S5);
        c.S4 = pm.ReadU32(c.SP + 80);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 80, c.S4);
        c.S3 = pm.ReadU32(c.SP + 76);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 76, c.S3);
        c.S2 = pm.ReadU32(c.SP + 72);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 72, c.S2);
        c.S1 = pm.ReadU32(c.SP + 68);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 68, c.S1);
        c.S0 = pm.ReadU32(c.SP + 64);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 64, c.S0);
        {
            var __t = c.SP;
            c.SP = c.SP + 104;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)104), c.SP, __t);
        }

    }
}
