/*
 * Updates a group of 180-byte records for one object, whose address arrives in A0, by running a
 * MIPS routine on the CpuContext registers and emulated memory. If the byte at object+2 is set,
 * func_80027134 does not return -1 and the byte at object+10 equals 1, it does six things in
 * order: it calls func_80103B2C, decays two words in seven records, applies flagged ±16384 steps,
 * arms a countdown at object+86, calls func_80103CE0, and then carries running sums of the words
 * at +136 and +140 from one record to the next. If object+2 is clear, it clears object+4. In that
 * case, when object+10 equals 1, it also clears records whose byte +1 equals 11, and then clears
 * object+10. Records are chosen by signed halfword indices stored every 8 bytes from object+18,
 * into a table whose base is 0x80060000 minus 22456. S0 holds the object pointer throughout, so it
 * is saved with RA in a stack frame and restored on exit.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System;
using System.Runtime.CompilerServices;

using Dispatch = RecompOne.Runtime.Dispatch;
using MathF = System.MathF;
using MathDouble = System.Math;
using static RecompOne.Runtime.Pgxp.Pgxp;

namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage2 {
//Function at 0x80103e34
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80103E34(CpuContext c, IMemory m) {
    // All reads and writes go through PSMemory, so m must actually be a PSMemory, or the cast
    // throws InvalidCastException.
    PSMemory em = (PSMemory)m;
    uint prev_sp;
            prev_sp = c.SP;
    // Reserves a 24-byte frame. S0 is stored at SP+16 and RA at SP+20, and the epilogue reads both
    // back from the same offsets.
    c.SP = c.SP - 24u;
    // Each CpuTracking line mirrors the operation before it into the PGXP tracker, using MIPS
    // register numbers (29 is SP, 16 is S0, 31 is RA, 2 to 7 are V0 to A3).
    if (CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, prev_sp);
    em.WriteU32((uint)((int)c.SP + 16u), c.S0);
    if (CpuTracking) PgxpCpu.Sw(16, (uint)((int)c.SP + 16u), c.S0);
    // The object pointer is copied into callee-saved S0 so that it survives the calls below. A0 is
    // reused for other values later.
    c.S0 = c.A0;
    if (CpuTracking) PgxpCpu.Move(16, 4, c.S0);
    em.WriteU32((uint)((int)c.SP + 20u), c.RA);
    if (CpuTracking) PgxpCpu.Sw(31, (uint)((int)c.SP + 20u), c.RA);
    // This byte chooses the path: nonzero runs the update path below, zero runs the reset path in
    // the else branch.
    c.V0 = em.ReadU8((uint)((int)c.S0 + 2));
    if (CpuTracking) PgxpCpu.Invalidate(2);
    // lhs, rhs and prev_value hold operands from before each register is overwritten, so the
    // tracker receives the original inputs.
    uint prev_value, lhs, rhs;
    if ((uint)(c.V0) != 0u) {
    // RA is loaded with a return address inside this routine, as a MIPS call would do. A0 still
    // holds the object pointer, so func_80027134 receives the object.
    c.RA = 2148548188u;
        if (CpuTracking) PgxpCpu.Const(31, c.RA);
    CastlevaniaChronicles_main.func_80027134(c, m);
    // 4294967295 is -1. If func_80027134 returns -1 in V0, all the work is skipped and only the
    // frame is restored.
    c.V1 = 4294967295u;
    if (CpuTracking) PgxpCpu.Const(3, c.V1);
    if ((uint)(c.V0) != (uint)(c.V1)) {
            c.V0 = 1u;
            if (CpuTracking) PgxpCpu.Const(2, c.V0);
            // The update work runs only when the byte at object+10 equals exactly 1. Any other
            // value falls straight through to the epilogue.
            c.V1 = em.ReadU8((uint)((int)c.S0 + 10));
            if (CpuTracking) PgxpCpu.Invalidate(3);
            if ((uint)(c.V1) == (uint)(c.V0)) {
                c.A0 = c.S0;
                if (CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                c.RA = 2148548340u;
                if (CpuTracking) PgxpCpu.Const(31, c.RA);
                // func_80103B2C receives the object in A0 and runs before any record is touched.
                func_80103B2C(c, m);
                // A1 is set to 0 and then incremented to 1, so slot 0 is skipped. A2 holds the
                // table base.
                c.A1 = 0u;
                if (CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                c.V0 = 0x80060000u;
                if (CpuTracking) PgxpCpu.Lui(2, c.V0);
                prev_value = c.V0;
                c.A2 = c.V0 - 22456u;
                if (CpuTracking) PgxpCpu.Addi(6, 2, unchecked((short)(-22456)), c.A2, prev_value);
                prev_value = c.A1;
                c.A1 = c.A1 + 1u;
                if (CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)(1)), c.A1, prev_value);
                // The test A1 < 7 comes after the body, so A1 = 7 is still processed. That gives
                // seven passes, over slots 1 to 7.
                while (true) {
                    // The runtime's interrupt poll is called once at the head of every loop pass.
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    prev_value = c.A1;
                    // The slot address is object + 8*A1, and its record index is the sign-extended
                    // halfword at slot+18.
                    c.V0 = c.A1 << 3;
                    if (CpuTracking) PgxpCpu.Sll(2, 5, 3, c.V0, prev_value);
                    lhs = c.S0;
                    rhs = c.V0;
                    c.V0 = lhs + rhs;
                    if (CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, lhs, rhs);
                    c.V1 = (uint)(short)(em.ReadU16((uint)((int)c.V0 + 18)));
                    if (CpuTracking) PgxpCpu.Lh(3, (uint)((int)c.V0 + 18), c.V1);
                    prev_value = c.V1;
                    // These steps turn the index into a byte offset of 180 per record: idx*2+idx =
                    // 3idx, then 3idx*16-3idx = 45idx, then *4 = 180idx. For example, index 2
                    // gives offset 360.
                    c.V0 = c.V1 << 1;
                    if (CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, prev_value);
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = lhs + rhs;
                    if (CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                    prev_value = c.V0;
                    c.V1 = c.V0 << 4;
                    if (CpuTracking) PgxpCpu.Sll(3, 2, 4, c.V1, prev_value);
                    lhs = c.V1;
                    rhs = c.V0;
                    c.V1 = lhs - rhs;
                    if (CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, lhs, rhs);
                    prev_value = c.V1;
                    c.V1 = c.V1 << 2;
                    if (CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, prev_value);
                    lhs = c.V1;
                    rhs = c.A2;
                    c.V1 = lhs + rhs;
                    if (CpuTracking) PgxpCpu.Add(3, 3, 6, c.V1, lhs, rhs);
                    c.A0 = em.ReadU32((uint)((int)c.V1 + 120));
                    if (CpuTracking) PgxpCpu.Lw(4, (uint)((int)c.V1 + 120), c.A0);
                    prev_value = c.A0;
                    // The word at +120 decays by 1/256 of itself, using an arithmetic shift. For
                    // example, 65536 becomes 65536-256 = 65280, and -512 becomes -512-(-2) = -510.
                    c.V0 = (uint)((int)c.A0 >> 8);
                    if (CpuTracking) PgxpCpu.Sra(2, 4, 8, c.V0, prev_value);
                    lhs = c.A0;
                    rhs = c.V0;
                    c.V0 = lhs - rhs;
                    if (CpuTracking) PgxpCpu.Sub(2, 4, 2, c.V0, lhs, rhs);
                    em.WriteU32((uint)((int)c.V1 + 120), c.V0);
                    if (CpuTracking) PgxpCpu.Sw(2, (uint)((int)c.V1 + 120), c.V0);
                    c.V0 = em.ReadU32((uint)((int)c.V1 + 128));
                    if (CpuTracking) PgxpCpu.Lw(2, (uint)((int)c.V1 + 128), c.V0);
                    prev_value = c.A0;
                    // A0 still holds the value of +120 from before the write, so +128 is reduced
                    // by half the decay amount. For an original 65536, 128 is subtracted.
                    c.A0 = (uint)((int)c.A0 >> 9);
                    if (CpuTracking) PgxpCpu.Sra(4, 4, 9, c.A0, prev_value);
                    lhs = c.V0;
                    rhs = c.A0;
                    c.V0 = lhs - rhs;
                    if (CpuTracking) PgxpCpu.Sub(2, 2, 4, c.V0, lhs, rhs);
                    em.WriteU32((uint)((int)c.V1 + 128), c.V0);
                    if (CpuTracking) PgxpCpu.Sw(2, (uint)((int)c.V1 + 128), c.V0);
                    prev_value = c.A1;
                    c.V0 = (int)(c.A1) < 7 ? 1u : 0u;
                    if (CpuTracking) PgxpCpu.Slti(2, 5, unchecked((short)(7)), c.V0, prev_value);
                    if ((uint)(c.V0) == 0u) {
                        break;
                    }
                    prev_value = c.A1;
                    c.A1 = c.A1 + 1u;
                    if (CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)(1)), c.A1, prev_value);
                }
                // A1 is overwritten at the next assignment, so this increment has no lasting
                // effect.
                prev_value = c.A1;
                c.A1 = c.A1 + 1u;
                if (CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)(1)), c.A1, prev_value);
                // A2 counts flagged records, A1 counts passes, A0 walks the slot offsets 8 to 56,
                // A3 holds the 255 stored into record+2, and T0 is the table base.
                c.A2 = 0u;
                if (CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                c.A1 = c.A2;
                if (CpuTracking) PgxpCpu.Move(5, 6, c.A1);
                c.V0 = 0x80060000u;
                if (CpuTracking) PgxpCpu.Lui(2, c.V0);
                prev_value = c.V0;
                c.T0 = c.V0 - 22456u;
                if (CpuTracking) PgxpCpu.Addi(8, 2, unchecked((short)(-22456)), c.T0, prev_value);
                c.A3 = 255u;
                if (CpuTracking) PgxpCpu.Const(7, c.A3);
                c.A0 = 8u;
                if (CpuTracking) PgxpCpu.Const(4, c.A0);
                // A1 runs 0 to 6 while A0 runs 8 to 56, so this loop covers the same slots 1 to 7
                // as the decay loop.
                while (true) {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    lhs = c.S0;
                    rhs = c.A0;
                    c.V0 = lhs + rhs;
                    if (CpuTracking) PgxpCpu.Add(2, 16, 4, c.V0, lhs, rhs);
                    uint address = (uint)((int)c.V0 + 18);
                    c.V0 = (uint)(short)(em.ReadU16(address));
                    if (CpuTracking) PgxpCpu.Lh(2, address, c.V0);
                    prev_value = c.V0;
                    c.V1 = c.V0 << 1;
                    if (CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, prev_value);
                    lhs = c.V1;
                    rhs = c.V0;
                    c.V1 = lhs + rhs;
                    if (CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                    prev_value = c.V1;
                    c.V0 = c.V1 << 4;
                    if (CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, prev_value);
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = lhs - rhs;
                    if (CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                    prev_value = c.V0;
                    c.V0 = c.V0 << 2;
                    if (CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev_value);
                    lhs = c.V0;
                    rhs = c.T0;
                    c.V1 = lhs + rhs;
                    if (CpuTracking) PgxpCpu.Add(3, 2, 8, c.V1, lhs, rhs);
                    // The byte at +11 acts as a one-shot flag: both branches below clear it after
                    // handling.
                    c.V0 = (uint)(byte)(em.ReadU8((uint)((int)c.V1 + 11)));
                    if (CpuTracking) PgxpCpu.Invalidate(2);
                    if ((uint)(c.V0) != 0u) {
                        // The signed byte at +12 chooses the direction: zero or negative subtracts
                        // 16384 from +128, positive adds it. For example, +128 = 32768 with +12 =
                        // -3 becomes 16384.
                        c.V0 = (uint)(sbyte)(em.ReadU8((uint)((int)c.V1 + 12)));
                        if (CpuTracking) PgxpCpu.Invalidate(2);
                        prev_value = c.A2;
                        c.A2 = c.A2 + 1u;
                        if (CpuTracking) PgxpCpu.Addi(6, 6, unchecked((short)(1)), c.A2, prev_value);
                        if ((int)(c.V0) <= 0) {
                            em.WriteU8((uint)((int)c.V1 + 11), (byte)(0));
                            if (CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 11u, 0u);
                            c.V0 = em.ReadU32((uint)((int)c.V1 + 128));
                            if (CpuTracking) PgxpCpu.Lw(2, (uint)((int)c.V1 + 128), c.V0);
                            prev_value = c.V0;
                            c.V0 = c.V0 - 16384u;
                            if (CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-16384)), c.V0, prev_value);
                        } else {
                            em.WriteU8((uint)((int)c.V1 + 11), (byte)(0));
                            if (CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 11u, 0u);
                            c.V0 = em.ReadU32((uint)((int)c.V1 + 128));
                            if (CpuTracking) PgxpCpu.Lw(2, (uint)((int)c.V1 + 128), c.V0);
                            prev_value = c.V0;
                            c.V0 = c.V0 + 16384u;
                            if (CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(16384)), c.V0, prev_value);
                        }
                        em.WriteU32((uint)((int)c.V1 + 128), c.V0);
                        if (CpuTracking) PgxpCpu.Sw(2, (uint)((int)c.V1 + 128), c.V0);
                        // 255 is written to record+2 for every flagged record, whichever direction
                        // was applied.
                        em.WriteU8((uint)((int)c.V1 + 2), (byte)(c.A3));
                        if (CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 2u, c.A3);
                    }
                    prev_value = c.A1;
                    c.A1 = c.A1 + 1u;
                    if (CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)(1)), c.A1, prev_value);
                    prev_value = c.A1;
                    c.V0 = (int)(c.A1) < 7 ? 1u : 0u;
                    if (CpuTracking) PgxpCpu.Slti(2, 5, unchecked((short)(7)), c.V0, prev_value);
                    if ((uint)(c.V0) == 0u) {
                        break;
                    }
                    prev_value = c.A0;
                    c.A0 = c.A0 + 8u;
                    if (CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)(8)), c.A0, prev_value);
                }
                prev_value = c.A0;
                c.A0 = c.A0 + 8u;
                if (CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)(8)), c.A0, prev_value);
                // The countdown at object+86 is set to 17 only when at least one record was
                // flagged and the countdown is currently zero. A countdown already running is not
                // restarted; both branches load 17 into V0, but only the zero branch stores it.
                if ((uint)(c.A2) != 0u) {
                    c.V0 = em.ReadU16((uint)((int)c.S0 + 86));
                    if (CpuTracking) PgxpCpu.Lh(2, (uint)((int)c.S0 + 86), c.V0);
                    if ((uint)(c.V0) != 0u) {
                        c.V0 = 17u;
                        if (CpuTracking) PgxpCpu.Const(2, c.V0);
                    } else {
                        c.V0 = 17u;
                        if (CpuTracking) PgxpCpu.Const(2, c.V0);
                        em.WriteU16((uint)((int)c.S0 + 86), (ushort)(c.V0));
                        if (CpuTracking) PgxpCpu.Sh(2, (uint)((int)c.S0 + 86), c.V0);
                    }
                }
                c.A0 = c.S0;
                if (CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                c.RA = 2148548620u;
                if (CpuTracking) PgxpCpu.Const(31, c.RA);
                // func_80103CE0 receives the object after the flag adjustments and before the
                // chaining loop reads +136 and +140.
                func_80103CE0(c, m);
                // T3 and T2 are the running sums. They start at 0 and at 786432 (12 shifted left
                // by 16, as lui produces), and T4 is the table base.
                c.T3 = 0u;
                if (CpuTracking) PgxpCpu.Move(11, 0, c.T3);
                c.T2 = 786432u;
                if (CpuTracking) PgxpCpu.Lui(10, c.T2);
                c.T1 = c.T3;
                if (CpuTracking) PgxpCpu.Move(9, 11, c.T1);
                c.V0 = 0x80060000u;
                if (CpuTracking) PgxpCpu.Lui(2, c.V0);
                prev_value = c.V0;
                c.T4 = c.V0 - 22456u;
                if (CpuTracking) PgxpCpu.Addi(12, 2, unchecked((short)(-22456)), c.T4, prev_value);
                // T1 goes from 0 to 6 before it is incremented. Each pass reads record k and
                // writes record k+1, so slot 0's record is read but never written here.
                do {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    prev_value = c.T1;
                    // T0 is the address of slot k. A3 = 8k|4 equals 8k+4, because 8k has its low
                    // three bits clear. T1 is advanced before slot k+1 is read.
                    c.T0 = c.T1 << 3;
                    if (CpuTracking) PgxpCpu.Sll(8, 9, 3, c.T0, prev_value);
                    lhs = c.S0;
                    rhs = c.T0;
                    c.T0 = lhs + rhs;
                    if (CpuTracking) PgxpCpu.Add(8, 16, 8, c.T0, lhs, rhs);
                    prev_value = c.T1;
                    c.V0 = c.T1 + 1u;
                    if (CpuTracking) PgxpCpu.Addi(2, 9, unchecked((short)(1)), c.V0, prev_value);
                    prev_value = c.T1;
                    c.A3 = c.T1 << 3;
                    if (CpuTracking) PgxpCpu.Sll(7, 9, 3, c.A3, prev_value);
                    c.T1 = c.V0;
                    if (CpuTracking) PgxpCpu.Move(9, 2, c.T1);
                    c.A1 = (uint)(short)(em.ReadU16((uint)((int)c.T0 + 18)));
                    if (CpuTracking) PgxpCpu.Lh(5, (uint)((int)c.T0 + 18), c.A1);
                    prev_value = c.A3;
                    c.A3 = c.A3 | 4u;
                    if (CpuTracking) PgxpCpu.Ori(7, 7, (ushort)(4), c.A3, prev_value);
                    prev_value = c.A1;
                    c.V0 = c.A1 << 1;
                    if (CpuTracking) PgxpCpu.Sll(2, 5, 1, c.V0, prev_value);
                    lhs = c.V0;
                    rhs = c.A1;
                    c.V0 = lhs + rhs;
                    if (CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, lhs, rhs);
                    prev_value = c.V0;
                    c.A0 = c.V0 << 4;
                    if (CpuTracking) PgxpCpu.Sll(4, 2, 4, c.A0, prev_value);
                    lhs = c.A0;
                    rhs = c.V0;
                    c.A0 = lhs - rhs;
                    if (CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, lhs, rhs);
                    prev_value = c.A0;
                    c.A0 = c.A0 << 2;
                    if (CpuTracking) PgxpCpu.Sll(4, 4, 2, c.A0, prev_value);
                    lhs = c.A0;
                    rhs = c.T4;
                    c.A0 = lhs + rhs;
                    if (CpuTracking) PgxpCpu.Add(4, 4, 12, c.A0, lhs, rhs);
                    prev_value = c.T1;
                    c.V0 = c.T1 << 3;
                    if (CpuTracking) PgxpCpu.Sll(2, 9, 3, c.V0, prev_value);
                    lhs = c.S0;
                    rhs = c.V0;
                    c.V0 = lhs + rhs;
                    if (CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, lhs, rhs);
                    // The sums are increased by record k's words: T3 by +136 and T2 by +140.
                    c.V1 = em.ReadU32((uint)((int)c.A0 + 136));
                    if (CpuTracking) PgxpCpu.Lw(3, (uint)((int)c.A0 + 136), c.V1);
                    c.A1 = (uint)(short)(em.ReadU16((uint)((int)c.V0 + 18)));
                    if (CpuTracking) PgxpCpu.Lh(5, (uint)((int)c.V0 + 18), c.A1);
                    lhs = c.T3;
                    rhs = c.V1;
                    c.T3 = lhs + rhs;
                    if (CpuTracking) PgxpCpu.Add(11, 11, 3, c.T3, lhs, rhs);
                    prev_value = c.A1;
                    c.V0 = c.A1 << 1;
                    if (CpuTracking) PgxpCpu.Sll(2, 5, 1, c.V0, prev_value);
                    lhs = c.V0;
                    rhs = c.A1;
                    c.V0 = lhs + rhs;
                    if (CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, lhs, rhs);
                    prev_value = c.V0;
                    c.V1 = c.V0 << 4;
                    if (CpuTracking) PgxpCpu.Sll(3, 2, 4, c.V1, prev_value);
                    lhs = c.V1;
                    rhs = c.V0;
                    c.V1 = lhs - rhs;
                    if (CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, lhs, rhs);
                    prev_value = c.V1;
                    c.V1 = c.V1 << 2;
                    if (CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, prev_value);
                    lhs = c.V1;
                    rhs = c.T4;
                    c.V1 = lhs + rhs;
                    if (CpuTracking) PgxpCpu.Add(3, 3, 12, c.V1, lhs, rhs);
                    c.V0 = em.ReadU32((uint)((int)c.A0 + 140));
                    if (CpuTracking) PgxpCpu.Lw(2, (uint)((int)c.A0 + 140), c.V0);
                    // Record k+1's old +136 and +140 are read before they are overwritten, so the
                    // change can be computed below.
                    c.A1 = em.ReadU32((uint)((int)c.V1 + 136));
                    if (CpuTracking) PgxpCpu.Lw(5, (uint)((int)c.V1 + 136), c.A1);
                    c.A2 = em.ReadU32((uint)((int)c.V1 + 140));
                    if (CpuTracking) PgxpCpu.Lw(6, (uint)((int)c.V1 + 140), c.A2);
                    lhs = c.S0;
                    rhs = c.A3;
                    c.A3 = lhs + rhs;
                    if (CpuTracking) PgxpCpu.Add(7, 16, 7, c.A3, lhs, rhs);
                    // Record k+1 receives the sums. On the first pass, with record 0's +136 =
                    // 4096, record 1's +136 becomes 4096 and its +88 becomes 16.
                    em.WriteU32((uint)((int)c.V1 + 136), c.T3);
                    if (CpuTracking) PgxpCpu.Sw(11, (uint)((int)c.V1 + 136), c.T3);
                    lhs = c.T2;
                    rhs = c.V0;
                    c.T2 = lhs + rhs;
                    if (CpuTracking) PgxpCpu.Add(10, 10, 2, c.T2, lhs, rhs);
                    c.V0 = c.T3;
                    if (CpuTracking) PgxpCpu.Move(2, 11, c.V0);
                    em.WriteU32((uint)((int)c.V1 + 140), c.T2);
                    if (CpuTracking) PgxpCpu.Sw(10, (uint)((int)c.V1 + 140), c.T2);
                    c.A0 = c.T2;
                    if (CpuTracking) PgxpCpu.Move(4, 10, c.A0);
                    prev_value = c.V0;
                    // +88 and +92 get the sums shifted right by 8 arithmetically, and +96 and +100
                    // get each sum minus the value it replaced.
                    c.V0 = (uint)((int)c.V0 >> 8);
                    if (CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, prev_value);
                    prev_value = c.A0;
                    c.A0 = (uint)((int)c.A0 >> 8);
                    if (CpuTracking) PgxpCpu.Sra(4, 4, 8, c.A0, prev_value);
                    lhs = c.T3;
                    rhs = c.A1;
                    c.A1 = lhs - rhs;
                    if (CpuTracking) PgxpCpu.Sub(5, 11, 5, c.A1, lhs, rhs);
                    lhs = c.T2;
                    rhs = c.A2;
                    c.A2 = lhs - rhs;
                    if (CpuTracking) PgxpCpu.Sub(6, 10, 6, c.A2, lhs, rhs);
                    em.WriteU32((uint)((int)c.V1 + 88), c.V0);
                    if (CpuTracking) PgxpCpu.Sw(2, (uint)((int)c.V1 + 88), c.V0);
                    prev_value = c.T1;
                    // The loop test uses the incremented T1 and is computed before the reloads, so
                    // the last pass is the one that writes slot 7.
                    c.V0 = (int)(c.T1) < 7 ? 1u : 0u;
                    if (CpuTracking) PgxpCpu.Slti(2, 9, unchecked((short)(7)), c.V0, prev_value);
                    em.WriteU32((uint)((int)c.V1 + 92), c.A0);
                    if (CpuTracking) PgxpCpu.Sw(4, (uint)((int)c.V1 + 92), c.A0);
                    em.WriteU32((uint)((int)c.V1 + 96), c.A1);
                    if (CpuTracking) PgxpCpu.Sw(5, (uint)((int)c.V1 + 96), c.A1);
                    em.WriteU32((uint)((int)c.V1 + 100), c.A2);
                    if (CpuTracking) PgxpCpu.Sw(6, (uint)((int)c.V1 + 100), c.A2);
                    // The next pass starts from the object's words at +116+8k and +120+8k (A3 is
                    // object+8k+4), not from the sums just stored.
                    c.T3 = em.ReadU32((uint)((int)c.T0 + 116));
                    if (CpuTracking) PgxpCpu.Lw(11, (uint)((int)c.T0 + 116), c.T3);
                    c.T2 = em.ReadU32((uint)((int)c.A3 + 116));
                    if (CpuTracking) PgxpCpu.Lw(10, (uint)((int)c.A3 + 116), c.T2);
                } while ((uint)(c.V0) != 0u);
                // This is the countdown tick. A zero count is decremented only in the register and
                // never stored, so it stays 0.
                c.V0 = em.ReadU16((uint)((int)c.S0 + 86));
                if (CpuTracking) PgxpCpu.Lh(2, (uint)((int)c.S0 + 86), c.V0);
                if ((uint)(c.V0) == 0u) {
                    prev_value = c.V0;
                    c.V0 = c.V0 - 1u;
                    if (CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-1)), c.V0, prev_value);
                } else {
                    prev_value = c.V0;
                    c.V0 = c.V0 - 1u;
                    if (CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-1)), c.V0, prev_value);
                    // A nonzero count is stored back after being decremented. func_80015C88 is
                    // called with A0 = 8 whenever the new value is a multiple of 4. Starting from
                    // 17, the calls come at 16, 12, 8, 4 and 0, five calls over 17 ticks.
                    em.WriteU16((uint)((int)c.S0 + 86), (ushort)(c.V0));
                    if (CpuTracking) PgxpCpu.Sh(2, (uint)((int)c.S0 + 86), c.V0);
                    prev_value = c.V0;
                    c.V0 = c.V0 & 3u;
                    if (CpuTracking) PgxpCpu.Andi(2, 2, (ushort)(3), c.V0, prev_value);
                    if ((uint)(c.V0) == 0u) {
                        c.A0 = 8u;
                        if (CpuTracking) PgxpCpu.Const(4, c.A0);
                        c.RA = 2148548864u;
                        if (CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_80015C88(c, m);
                    }
                }
            }
    } else {
            // This is the reset path, taken when object+2 is zero. It clears object+2 and object+4
            // whatever the value of object+10.
            c.V0 = 1u;
            if (CpuTracking) PgxpCpu.Const(2, c.V0);
            // object+10 is read before any store, and only the value 1 leads to the record reset
            // below.
            c.V1 = em.ReadU8((uint)((int)c.S0 + 10));
            if (CpuTracking) PgxpCpu.Invalidate(3);
            em.WriteU8((uint)((int)c.S0 + 2), (byte)(0));
            if (CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 2u, 0u);
            if ((uint)(c.V1) != (uint)(c.V0)) {
                em.WriteU8((uint)((int)c.S0 + 4), (byte)(0));
                if (CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 4u, 0u);
            } else {
                em.WriteU8((uint)((int)c.S0 + 4), (byte)(0));
                if (CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 4u, 0u);
                c.A1 = 0u;
                if (CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                c.V0 = 0x80060000u;
                if (CpuTracking) PgxpCpu.Lui(2, c.V0);
                prev_value = c.V0;
                c.A3 = c.V0 - 22456u;
                if (CpuTracking) PgxpCpu.Addi(7, 2, unchecked((short)(-22456)), c.A3, prev_value);
                // A2 = 11 is the value to match, and A0 walks the slots starting at the object
                // itself. This covers slots 0 to 7 in eight passes, unlike the update path, which
                // starts at slot 1.
                c.A2 = 11u;
                if (CpuTracking) PgxpCpu.Const(6, c.A2);
                c.A0 = c.S0;
                if (CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                while (true) {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    c.V0 = (uint)(short)(em.ReadU16((uint)((int)c.A0 + 18)));
                    if (CpuTracking) PgxpCpu.Lh(2, (uint)((int)c.A0 + 18), c.V0);
                    prev_value = c.V0;
                    c.V1 = c.V0 << 1;
                    if (CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, prev_value);
                    lhs = c.V1;
                    rhs = c.V0;
                    c.V1 = lhs + rhs;
                    if (CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                    prev_value = c.V1;
                    c.V0 = c.V1 << 4;
                    if (CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, prev_value);
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = lhs - rhs;
                    if (CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                    prev_value = c.V0;
                    c.V0 = c.V0 << 2;
                    if (CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev_value);
                    lhs = c.V0;
                    rhs = c.A3;
                    c.V1 = lhs + rhs;
                    if (CpuTracking) PgxpCpu.Add(3, 2, 7, c.V1, lhs, rhs);
                    c.V0 = (uint)(byte)(em.ReadU8((uint)((int)c.V1 + 1)));
                    if (CpuTracking) PgxpCpu.Invalidate(2);
                    // Only records whose byte +1 equals 11 have +1 and +4 cleared. All other
                    // records are left untouched.
                    if ((uint)(c.V0) == (uint)(c.A2)) {
                        em.WriteU8((uint)((int)c.V1 + 1), (byte)(0));
                        if (CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 1u, 0u);
                        em.WriteU8((uint)((int)c.V1 + 4), (byte)(0));
                        if (CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 4u, 0u);
                    }
                    prev_value = c.A1;
                    c.A1 = c.A1 + 1u;
                    if (CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)(1)), c.A1, prev_value);
                    prev_value = c.A1;
                    c.V0 = (int)(c.A1) < 8 ? 1u : 0u;
                    if (CpuTracking) PgxpCpu.Slti(2, 5, unchecked((short)(8)), c.V0, prev_value);
                    if ((uint)(c.V0) == 0u) {
                        break;
                    }
                    prev_value = c.A0;
                    c.A0 = c.A0 + 8u;
                    if (CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)(8)), c.A0, prev_value);
                }
                prev_value = c.A0;
                c.A0 = c.A0 + 8u;
                if (CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)(8)), c.A0, prev_value);
                // object+10 is cleared after the loop, so this reset runs once until something
                // sets object+10 back to 1.
                em.WriteU8((uint)((int)c.S0 + 10), (byte)(0));
                if (CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 10u, 0u);
            }
    }
    }
            // Every path ends here, restoring RA and S0 from the frame slots written in the
            // prologue and releasing the 24 bytes.
            c.RA = em.ReadU32((uint)((int)c.SP + 20));
            if (CpuTracking) PgxpCpu.Lw(31, (uint)((int)c.SP + 20), c.RA);
            c.S0 = em.ReadU32((uint)((int)c.SP + 16));
            if (CpuTracking) PgxpCpu.Lw(16, (uint)((int)c.SP + 16), c.S0);
            prev_sp = c.SP;
            c.SP = c.SP + 24u;
            if (CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(24)), c.SP, prev_sp);
} // end of func_80103E34
    }
}
