/*
 * Runs one step of a routine for the record whose address arrives in A0, choosing the work by the
 * state byte at offset 5. In state 1 it adds one to the 16-bit counter at offset 84 and calls
 * func_80029720 only when that counter reaches 0x100. In any other state, and only while the byte
 * at offset 2 is zero, it calls func_80016348 and sets the state to 1. It then turns the words at
 * offsets 88 and 92 into grid cells, may make up to two pairs of calls depending on the byte at
 * offset 9, and zeroes a 2-by-2 block of bytes in a table. S0, S1, S2 and RA are saved in a
 * 32-byte stack frame and restored on every exit, and each register or memory change is also
 * reported to PgxpCpu while Pgxp.CpuTracking is set.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage4
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801029FC(CpuContext c, IMemory m)
        {
        PSMemory mem = (PSMemory)m;
            // The frame holds S0 at +16, S1 at +20, S2 at +24 and RA at +28. The exit at
            // L_801039E0 reloads them from the same offsets, so the two sets of offsets must stay
            // in step.
            uint _oldSp_1 = c.SP;
            c.SP = c.SP - 0x20;
            if(Pgxp.CpuTracking)PgxpCpu.Addi(29, 29, (short)(-0x20), c.SP, _oldSp_1);
            mem.WriteU32(c.SP + 16, c.S0);
            if(Pgxp.CpuTracking)PgxpCpu.Sw(16, c.SP + 16, c.S0);
            // A0 is reused for call arguments below, so the record pointer is kept in S0 for the
            // whole call.
            c.S0 = (uint)c.A0;
            if(Pgxp.CpuTracking)PgxpCpu.Move(16, 4, c.S0);
            mem.WriteU32(c.SP + 28, c.RA);
            if(Pgxp.CpuTracking)PgxpCpu.Sw(31, c.SP + 28, c.RA);
            mem.WriteU32(c.SP + 24, c.S2);
            if(Pgxp.CpuTracking)PgxpCpu.Sw(18, c.SP + 24, c.S2);
            mem.WriteU32(c.SP + 20, c.S1);
            if(Pgxp.CpuTracking)PgxpCpu.Sw(17, c.SP + 20, c.S1);
            c.V0 = mem.ReadU8(c.S0 + 5);
            if(Pgxp.CpuTracking)PgxpCpu.Invalidate(2);
            // S1 holds 1 as the state compared here, as the counter increment and as the new state
            // stored later. It is overwritten with the x cell only after its last such use.
            c.S1 = 1;
            if(Pgxp.CpuTracking)PgxpCpu.Const(17, c.S1);
            if (c.V0 != c.S1)
            {
                // V1 is set on both sides of the branch, but only the state-1 path reads it, as
                // the 0x100 target; the other path reloads V1 before using it.
                c.V1 = 0x100;
                if(Pgxp.CpuTracking)PgxpCpu.Const(3, c.V1);
                goto L0;
            }
            c.V1 = 0x100;
            if(Pgxp.CpuTracking)PgxpCpu.Const(3, c.V1);
            // The halfword at +84 is read, raised by 1 and written back as 16 bits, and the masked
            // copy is compared with 0x100. The call therefore fires only on the step from 0xFF to
            // 0x100, while 0xFFFF wraps to 0 without firing.
            c.V0 = mem.ReadU16(c.S0 + 84);
            if(Pgxp.CpuTracking)PgxpCpu.Lh(2, c.S0 + 84, c.V0);
            uint _src_1 = c.V0;
            uint _rhs_1 = c.S1;
            c.V0 = (uint)(_src_1 + _rhs_1);
            if(Pgxp.CpuTracking)PgxpCpu.Add(2, 2, 17, c.V0, _src_1, _rhs_1);
            mem.WriteU16(c.S0 + 84, (ushort)(c.V0 & 0xFFFF));
            if(Pgxp.CpuTracking)PgxpCpu.Sh(2, c.S0 + 84, c.V0);
            uint _oldV0_1 = c.V0;
            c.V0 = (uint)((c.V0 & 0xFFFF) & 0xFFFF);
            if(Pgxp.CpuTracking)PgxpCpu.Andi(2, 2, (ushort)0xFFFF, c.V0, _oldV0_1);
            if (c.V0 != c.V1)
            {
                goto L_801039E0;
            }
            c.RA = 0x80102A48;
            if(Pgxp.CpuTracking)PgxpCpu.Const(31, c.RA);
            // This path goes straight to the exit whether or not the call is made.
            CastlevaniaChronicles_main.func_80029720(c, m);
            goto L_801039E0;
            L0:
            c.V0 = mem.ReadU8(c.S0 + 2);
            if(Pgxp.CpuTracking)PgxpCpu.Invalidate(2);
            if (c.V0 != 0)
            {
                goto L_801039E0;
            }
            c.A0 = 23;
            if(Pgxp.CpuTracking)PgxpCpu.Const(4, c.A0);
            c.RA = 0x80102A68;
            if(Pgxp.CpuTracking)PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80016348(c, m);
            c.V1 = mem.ReadU32(c.S0 + 88);
            if(Pgxp.CpuTracking)PgxpCpu.Lw(3, c.S0 + 88, c.V1);
            // The state byte +5 becomes 1 on both sides, so the next call takes the counter path.
            // A negative word gets 0x7FF added before the shift by 11 below, which makes the shift
            // divide by 2048 rounding toward zero: -1 becomes 2046 and shifts to 0, where a plain
            // shift would give -1.
            if ((int)c.V1 >= 0)
            {
                mem.WriteU8(c.S0 + 5, (byte)(c.S1 & 0xFF));
                if(Pgxp.CpuTracking)PgxpCpu.InvalidateMem(c.S0 + 5, c.S1);
            }
            else
            {
                mem.WriteU8(c.S0 + 5, (byte)(c.S1 & 0xFF));
                if(Pgxp.CpuTracking)PgxpCpu.InvalidateMem(c.S0 + 5, c.S1);
                uint _source_1 = c.V1;
                uint _immediate_1 = (uint)unchecked((short)0x7FF);
                c.V1 = (uint)(_source_1 + _immediate_1);
                if(Pgxp.CpuTracking)PgxpCpu.Addi(3, 3, (short)0x7FF, c.V1, _source_1);
            }
            c.V0 = mem.ReadU32(c.S0 + 92);
            if(Pgxp.CpuTracking)PgxpCpu.Lw(2, c.S0 + 92, c.V0);
            // The word at +92 gets the same bias when negative. The x shift is written on both
            // sides because it shares this branch with the y bias. For example, 20480 gives cell
            // 10.
            if ((int)c.V0 >= 0)
            {
                uint _src_3 = c.V1;
                c.S1 = (uint)((int)c.V1 >> 11);
                if(Pgxp.CpuTracking)PgxpCpu.Sra(17, 3, 11, c.S1, _src_3);
            }
            else
            {
                uint _b_2 = c.V1;
                c.S1 = (uint)((int)c.V1 >> 11);
                if(Pgxp.CpuTracking)PgxpCpu.Sra(17, 3, 11, c.S1, _b_2);
                uint _source_2 = c.V0;
                uint _immediate_2 = 2047;
                c.V0 = (uint)(_source_2 + _immediate_2);
                if(Pgxp.CpuTracking)PgxpCpu.Addi(2, 2, (short)2047, c.V0, _source_2);
            }
            uint _b_3 = c.V0;
            // S1 now holds the x cell and S2 the y cell, both in saved registers that are read
            // again after the calls below.
            c.S2 = (uint)((int)c.V0 >> 11);
            if(Pgxp.CpuTracking)PgxpCpu.Sra(18, 2, 11, c.S2, _b_3);
            c.V1 = mem.ReadU8(c.S0 + 9);
            if(Pgxp.CpuTracking)PgxpCpu.Invalidate(3);
            c.V0 = 0x10;
            if(Pgxp.CpuTracking)PgxpCpu.Const(2, c.V0);
            // When the byte at +9 is 0x10, func_80028910 is called with a pointer and three
            // constants. It is followed by func_80029658 with 14, the unscaled words at +88 and
            // +92, and 0x10. V0 is 13 on both sides for the next test.
            if (c.V1 != c.V0)
            {
                c.V0 = 13;
                if(Pgxp.CpuTracking)PgxpCpu.Const(2, c.V0);
            }
            else
            {
                c.V0 = 13;
                if(Pgxp.CpuTracking)PgxpCpu.Const(2, c.V0);
                c.A0 = 0x80110000;
                if(Pgxp.CpuTracking)PgxpCpu.Lui(4, c.A0);
                uint _lhs_1 = c.A0;
                uint _immediate_3 = 0x1C4;
                c.A0 = (uint)(_lhs_1 + _immediate_3);
                if(Pgxp.CpuTracking)PgxpCpu.Addi(4, 4, (short)0x1C4, c.A0, _lhs_1);
                c.A1 = 4;
                if(Pgxp.CpuTracking)PgxpCpu.Const(5, c.A1);
                c.A2 = 0x3C0;
                if(Pgxp.CpuTracking)PgxpCpu.Const(6, c.A2);
                c.A3 = 0x2AB;
                if(Pgxp.CpuTracking)PgxpCpu.Const(7, c.A3);
                c.RA = 0x80102ABC;
                if(Pgxp.CpuTracking)PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80028910(c, m);
                c.A0 = 14;
                if(Pgxp.CpuTracking)PgxpCpu.Const(4, c.A0);
                c.A1 = mem.ReadU32(c.S0 + 88);
                if(Pgxp.CpuTracking)PgxpCpu.Lw(5, c.S0 + 88, c.A1);
                c.A2 = mem.ReadU32(c.S0 + 92);
                if(Pgxp.CpuTracking)PgxpCpu.Lw(6, c.S0 + 92, c.A2);
                c.A3 = 0x10;
                if(Pgxp.CpuTracking)PgxpCpu.Const(7, c.A3);
                c.RA = 0x80102AD0;
                if(Pgxp.CpuTracking)PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80029658(c, m);
                // The byte at +9 is read again after the calls, so if they set it to 13, the
                // second block also runs in the same call.
                c.V1 = mem.ReadU8(c.S0 + 9);
                if(Pgxp.CpuTracking)PgxpCpu.Invalidate(3);
                c.V0 = 0xD;
                if(Pgxp.CpuTracking)PgxpCpu.Const(2, c.V0);
            }
            // The second block makes the same pair of calls with a different pointer and
            // constants, passing 0xD as the last argument. A0 ends as 0 on both sides, which is
            // the starting row offset for the loop below.
            if (c.V1 != c.V0)
            {
                c.A0 = 0;
                if(Pgxp.CpuTracking)PgxpCpu.Move(4, 0, c.A0);
            }
            else
            {
                c.A0 = 0;
                if(Pgxp.CpuTracking)PgxpCpu.Move(4, 0, c.A0);
                c.A0 = 0x80110000;
                if(Pgxp.CpuTracking)PgxpCpu.Lui(4, c.A0);
                uint _lhs_2 = c.A0;
                uint _immediate_4 = 0x314;
                c.A0 = (uint)(_lhs_2 + _immediate_4);
                if(Pgxp.CpuTracking)PgxpCpu.Addi(4, 4, (short)0x314, c.A0, _lhs_2);
                c.A1 = 4;
                if(Pgxp.CpuTracking)PgxpCpu.Const(5, c.A1);
                c.A2 = 0x3C0;
                if(Pgxp.CpuTracking)PgxpCpu.Const(6, c.A2);
                c.A3 = 0x2AC;
                if(Pgxp.CpuTracking)PgxpCpu.Const(7, c.A3);
                c.RA = 0x80102AF8;
                if(Pgxp.CpuTracking)PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80028910(c, m);
                c.A0 = 14;
                if(Pgxp.CpuTracking)PgxpCpu.Const(4, c.A0);
                c.A1 = mem.ReadU32(c.S0 + 88);
                if(Pgxp.CpuTracking)PgxpCpu.Lw(5, c.S0 + 88, c.A1);
                c.A2 = mem.ReadU32(c.S0 + 92);
                if(Pgxp.CpuTracking)PgxpCpu.Lw(6, c.S0 + 92, c.A2);
                c.A3 = 0xD;
                if(Pgxp.CpuTracking)PgxpCpu.Const(7, c.A3);
                c.RA = 0x80102B0C;
                if(Pgxp.CpuTracking)PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80029658(c, m);
                c.A0 = 0;
                if(Pgxp.CpuTracking)PgxpCpu.Move(4, 0, c.A0);
            }
            // A3 becomes the base of the table being zeroed. A2 keeps the upper half of the
            // address from which the row width is loaded.
            c.V0 = 0x80060000;
            if(Pgxp.CpuTracking)PgxpCpu.Lui(2, c.V0);
            uint _base_1 = c.V0;
            uint _immediate_5 = unchecked((uint)-7088);
            c.A3 = (uint)(_base_1 + _immediate_5);
            if(Pgxp.CpuTracking)PgxpCpu.Addi(7, 2, (short)-7088, c.A3, _base_1);
            c.A2 = 0x80060000;
            if(Pgxp.CpuTracking)PgxpCpu.Lui(6, c.A2);
            // The outer loop runs A0 through 0 and 1, which puts row S2 - 1 and then row S2 in A1.
            do
            {
                // Interrupts.Poll is called on every pass of both loops.
                Interrupts.Poll(c, m);
                c.V1 = 0;
                if(Pgxp.CpuTracking)PgxpCpu.Move(3, 0, c.V1);
                uint _lhs_3 = c.S2;
                uint _rhs_2 = c.A0;
                c.V0 = (uint)(_lhs_3 + _rhs_2);
                if(Pgxp.CpuTracking)PgxpCpu.Add(2, 18, 4, c.V0, _lhs_3, _rhs_2);
                uint _lhs_4 = c.V0;
                uint _immediate_6 = 1;
                c.A1 = (uint)(_lhs_4 - _immediate_6);
                if(Pgxp.CpuTracking)PgxpCpu.Addi(5, 2, (short)(-1), c.A1, _lhs_4);
                do
                {
                    Interrupts.Poll(c, m);
                    // The row width halfword is reloaded on each inner pass, and only the low 32
                    // bits of the product (LO) are used.
                    c.V0 = mem.ReadU16(c.A2 - 27884);
                    if(Pgxp.CpuTracking)PgxpCpu.Lh(2, c.A2 - 27884, c.V0);
                    uint _src_6 = c.A1;
                    uint _rhs_3 = c.V0;
                    Int64 _lmul_1 = (Int64)(int)_src_6 * (Int64)(int)_rhs_3;
                    c.LO = (uint)_lmul_1;
                    c.HI = (uint)(_lmul_1 >> 32);
                    if(Pgxp.CpuTracking)PgxpCpu.Mult(5, 2, c.HI, c.LO, _src_6, _rhs_3, true);
                    c.T0 = c.LO;
                    if(Pgxp.CpuTracking)PgxpCpu.Mflo(8, c.T0, c.LO);
                    uint _lhs_7 = c.T0;
                    uint _rhs_4 = c.S1;
                    // The inner loop runs V1 through 0 and 1, and the byte address is A3 + row *
                    // width + S1 + V1 - 1, which covers columns S1 - 1 and S1. For example, S1 =
                    // 5, S2 = 3 and width 40 zero the offsets 84, 85, 124 and 125 from A3.
                    c.V0 = (uint)(_lhs_7 + _rhs_4);
                    if(Pgxp.CpuTracking)PgxpCpu.Add(2, 8, 17, c.V0, _lhs_7, _rhs_4);
                    uint _lhs_8 = c.V0;
                    uint _rhs_5 = c.V1;
                    c.V0 = (uint)(_lhs_8 + _rhs_5);
                    if(Pgxp.CpuTracking)PgxpCpu.Add(2, 2, 3, c.V0, _lhs_8, _rhs_5);
                    uint _source_4 = c.V1;
                    uint _immediate_7 = 1;
                    c.V1 = (uint)(_source_4 + _immediate_7);
                    if(Pgxp.CpuTracking)PgxpCpu.Addi(3, 3, (short)1, c.V1, _source_4);
                    uint _lhs_9 = c.V0;
                    uint _rhs_6 = c.A3;
                    c.V0 = (uint)(_lhs_9 + _rhs_6);
                    if(Pgxp.CpuTracking)PgxpCpu.Add(2, 2, 7, c.V0, _lhs_9, _rhs_6);
                    mem.WriteU8(c.V0 - 1, (byte)(0 & 0xFF));
                    if(Pgxp.CpuTracking)PgxpCpu.InvalidateMem(c.V0 - 1, 0);
                    uint _lhs_10 = c.V1;
                    int _immediate_8 = 2;
                    // The inner loop stops once V1 reaches 2.
                    c.V0 = ((int)_lhs_10 < _immediate_8) ? 1u : 0u;
                    if(Pgxp.CpuTracking)PgxpCpu.Slti(2, 3, (short)2, c.V0, _lhs_10);
                }
                while (c.V0 != 0);
                uint _source_5 = c.A0;
                uint _immediate_9 = 1;
                c.A0 = (uint)(_source_5 + _immediate_9);
                if(Pgxp.CpuTracking)PgxpCpu.Addi(4, 4, (short)1, c.A0, _source_5);
                uint _lhs_11 = c.A0;
                int _immediate_10 = 2;
                // The outer loop stops once A0 reaches 2, after four bytes have been written.
                c.V0 = ((int)_lhs_11 < _immediate_10) ? 1u : 0u;
                if(Pgxp.CpuTracking)PgxpCpu.Slti(2, 4, (short)2, c.V0, _lhs_11);
            }
            while (c.V0 != 0);
            // Every path ends here: RA, S2, S1 and S0 are restored from the frame and the 32 bytes
            // are released, leaving SP as it was on entry.
            L_801039E0:
            c.RA = mem.ReadU32(c.SP + 28);
            if(Pgxp.CpuTracking)PgxpCpu.Lw(31, c.SP + 28, c.RA);
            c.S2 = mem.ReadU32(c.SP + 24);
            if(Pgxp.CpuTracking)PgxpCpu.Lw(18, c.SP + 24, c.S2);
            c.S1 = mem.ReadU32(c.SP + 20);
            if(Pgxp.CpuTracking)PgxpCpu.Lw(17, c.SP + 20, c.S1);
            c.S0 = mem.ReadU32(c.SP + 16);
            if(Pgxp.CpuTracking)PgxpCpu.Lw(16, c.SP + 16, c.S0);
            uint _oldSp_2 = c.SP;
            c.SP = c.SP + 0x20;
            if(Pgxp.CpuTracking)PgxpCpu.Addi(29, 29, (short)0x20, c.SP, _oldSp_2);
            return;
        }
    }
}
