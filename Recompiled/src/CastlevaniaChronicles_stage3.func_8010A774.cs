/*
 * Reads four 32-bit record indices from the object at A0 (offsets 116, 120, 124 and 128) and turns
 * each into the address of a 180-byte record in a fixed table. For each record it measures the two
 * words at +88 and +92 against the same words of the first record, converting the differences from
 * 8-bit fractional fixed point to whole numbers. Those offsets fill four 8-byte entries of 16-bit
 * values at A0+18, and each visited record has its byte +2 set to 255. The fourth record then gets
 * its own four 16-bit values at +18..+24, measured the other way round. A last stage sets the
 * first record's byte +10 and, in one case, uses the word at A0+136 to choose one of three offset
 * and width layouts for that record's +18..+24 fields. All state passes through the CpuContext
 * registers and the PSMemory view, and each arithmetic step is also reported to PgxpCpu when
 * tracking is on.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;
namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage3 {
        /// <summary>
        /// Takes the object pointer in A0 and leaves its results only in memory; A0 itself is never
        /// reassigned, so every later read through it reaches the same object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010A774(CpuContext c, IMemory m) {
            // The cast throws InvalidCastException if m is any other IMemory, so callers must pass
            // a PSMemory.
            PSMemory ps = (PSMemory)m;
            // T3 counts the four entries. The integer first argument of each PgxpCpu call is the
            // standard MIPS number of the register just written (11 is T3, 2 is V0, 15 is T7), so
            // the tracker follows values without changing the emulated results.
            c.T3 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(11, 0, c.T3);
            // V0 is built as an upper half followed by an add of -22456. The sum, kept in T7, is
            // the base address of the table of 180-byte records used by every lookup below.
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            {
                // The __r1/__r2 locals keep each source operand as it was before the assignment.
                // The destination can be the same register, and PgxpCpu needs the inputs rather
                // than the overwritten value.
                uint __r1 = c.V0;
                c.V0 = c.V0 - 22456;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -22456, c.V0, __r1);
            }
            c.T7 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(15, 2, c.T7);
            // T4 = 12 is written into both trailing fields of each of the four entries. T8 = 255
            // is the byte stamped into each visited record.
            c.T4 = 12u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(12, c.T4);
            c.T8 = 255u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(24, c.T8);
            // T1 and T2 both start at A0 but step differently. T1 moves by 8 through the output
            // entries, and T2 moves by 4 through the index words at +116.
            c.T1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(9, 4, c.T1);
            c.A1 = ps.ReadU32(c.A0 + 116);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A0 + 116, c.A1);
            c.T2 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(10, 4, c.T2);
            {
                uint __r1 = c.A1;
                // This shift, add and subtract chain multiplies the index by 180 without a
                // multiply: 2x+x = 3x, then 48x-3x = 45x, then times 4 gives 180x. Index 2, for
                // example, gives offset 360.
                c.V1 = c.A1 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 5, 1, c.V1, __r1);
            }
            {
                uint __r1 = c.V1;
                uint __r2 = c.A1;
                c.V1 = c.V1 + c.A1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, __r1, __r2);
            }
            {
                uint __r1 = c.V1;
                c.V0 = c.V1 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, __r1);
            }
            {
                uint __r1 = c.V0;
                uint __r2 = c.V1;
                c.V0 = c.V0 - c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, __r1, __r2);
            }
            {
                uint __r1 = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, __r1);
            }
            {
                uint __r1 = c.V0;
                uint __r2 = c.T7;
                c.A2 = c.V0 + c.T7;
                if (Pgxp.CpuTracking) PgxpCpu.Add(6, 2, 15, c.A2, __r1, __r2);
            }
            // T5 and T6 hold the first record's words at +88 and +92. All four entries, and the
            // later layout stage, are measured against these saved values.
            c.T5 = ps.ReadU32(c.A2 + 88);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.A2 + 88, c.T5);
            c.T6 = ps.ReadU32(c.A2 + 92);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(14, c.A2 + 92, c.T6);
            // The loop runs exactly four times (T3 from 0 to 3). Each index is scaled and added to
            // the base with no range check.
            while (true) {
                // Pending interrupts are polled at the top of every pass, before any of that
                // pass's reads.
                Interrupts.Poll(c, m);
                // Reads the index word at A0+116+4·T3, then repeats the 180× scaling to reach this
                // pass's record.
                c.A1 = ps.ReadU32(c.T2 + 116);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.T2 + 116, c.A1);
                {
                    uint __r1 = c.A1;
                    c.V0 = c.A1 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 1, c.V0, __r1);
                }
                {
                    uint __r1 = c.V0;
                    uint __r2 = c.A1;
                    c.V0 = c.V0 + c.A1;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, __r1, __r2);
                }
                {
                    uint __r1 = c.V0;
                    c.V1 = c.V0 << 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 4, c.V1, __r1);
                }
                {
                    uint __r1 = c.V1;
                    uint __r2 = c.V0;
                    c.V1 = c.V1 - c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, __r1, __r2);
                }
                {
                    uint __r1 = c.V1;
                    c.V1 = c.V1 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, __r1);
                }
                {
                    uint __r1 = c.V1;
                    uint __r2 = c.T7;
                    c.A2 = c.V1 + c.T7;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(6, 3, 15, c.A2, __r1, __r2);
                }
                c.V0 = ps.ReadU32(c.A2 + 88);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2 + 88, c.V0);
                {
                    uint __r1 = c.V0;
                    uint __r2 = c.T5;
                    // The difference is in 8-bit fractional fixed point. The shift by 8 below
                    // turns it into whole units.
                    c.V1 = c.V0 - c.T5;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 2, 13, c.V1, __r1, __r2);
                }
                // Adding 255 to a negative difference before the arithmetic shift makes the
                // division round toward zero. For example, -300 becomes -45, which shifts to -1,
                // whereas -300 >> 8 alone would give -2.
                if ((int)c.V1 < 0) {
                    uint __r1 = c.V1;
                    c.V1 = c.V1 + 255;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 255, c.V1, __r1);
                }
                c.V0 = ps.ReadU32(c.A2 + 92);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2 + 92, c.V0);
                {
                    uint __r1 = c.V0;
                    uint __r2 = c.T6;
                    c.V0 = c.V0 - c.T6;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 14, c.V0, __r1, __r2);
                }
                // Both branches shift the x difference. Only the else branch adds 255 to a
                // negative y difference for the same rounding, so A3 and T0 end up as whole-unit x
                // and y offsets.
                if ((int)c.V0 >= 0) {
                    uint __r1 = c.V1;
                    c.A3 = (uint)((int)c.V1 >> 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 3, 8, c.A3, __r1);
                } else {
                    uint __r1 = c.V1;
                    c.A3 = (uint)((int)c.V1 >> 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 3, 8, c.A3, __r1);
                    uint __r2 = c.V0;
                    c.V0 = c.V0 + 255;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 255, c.V0, __r2);
                }
                {
                    uint __r1 = c.V0;
                    c.T0 = (uint)((int)c.V0 >> 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(8, 2, 8, c.T0, __r1);
                }
                {
                    // Each entry at T1+18 holds x offset + 2, y offset - 8, then 12 and 12. The
                    // first pass reads the same record as the saved reference, so with its words
                    // unchanged that entry is (2, -8, 12, 12).
                    uint __r1 = c.A3;
                    c.V0 = c.A3 + 2u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 7, 2, c.V0, __r1);
                }
                {
                    // V1 keeps the entry's start address, so the later stores at V1+2, +4 and +6
                    // still land in the same entry after T1 has moved on by 8.
                    uint __r1 = c.T1;
                    c.V1 = c.T1 + 18u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 9, 18, c.V1, __r1);
                }
                // The (ushort) cast keeps only the low 16 bits. A negative offset such as -3 is
                // stored as 65533.
                ps.WriteU16(c.T1 + 18, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.T1 + 18, c.V0);
                {
                    uint __r1 = c.T1;
                    c.T1 = c.T1 + 8u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, 8, c.T1, __r1);
                }
                {
                    uint __r1 = c.T2;
                    c.T2 = c.T2 + 4u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, 4, c.T2, __r1);
                }
                {
                    // After four passes the entries begin at A0+18, +26, +34 and +42.
                    uint __r1 = c.T3;
                    c.T3 = c.T3 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 11, 1, c.T3, __r1);
                }
                {
                    uint __r1 = c.T0;
                    c.V0 = c.T0 - 8u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 8, -8, c.V0, __r1);
                }
                ps.WriteU16(c.V1 + 2, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 2, c.V0);
                {
                    uint __r1 = c.T3;
                    // The signed test is computed before the two trailing stores but checked after
                    // them, so the fourth entry is fully written before the loop exits.
                    c.V0 = (uint)((int)c.T3 < (int)4 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 11, 4, c.V0, __r1);
                }
                ps.WriteU16(c.V1 + 4, (ushort)c.T4);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(12, c.V1 + 4, c.T4);
                ps.WriteU16(c.V1 + 6, (ushort)c.T4);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(12, c.V1 + 6, c.T4);
                // On exit A2 still points at the fourth record. The store after the loop stamps
                // that record, so all four records, including the first, get 255 at +2.
                if (c.V0 == 0) break;
                ps.WriteU8(c.A2 + 2, (byte)c.T8);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A2 + 2, c.T8);
            }
            ps.WriteU8(c.A2 + 2, (byte)c.T8);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A2 + 2, c.T8);
            // The reference record's address is rebuilt from A0+116. The table base now stays in
            // T1 for the rest of the method.
            c.A1 = ps.ReadU32(c.A0 + 116);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A0 + 116, c.A1);
            {
                uint __r1 = c.A1;
                c.V0 = c.A1 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 1, c.V0, __r1);
            }
            {
                uint __r1 = c.V0;
                uint __r2 = c.A1;
                c.V0 = c.V0 + c.A1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, __r1, __r2);
            }
            {
                uint __r1 = c.V0;
                c.V1 = c.V0 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 4, c.V1, __r1);
            }
            {
                uint __r1 = c.V1;
                uint __r2 = c.V0;
                c.V1 = c.V1 - c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, __r1, __r2);
            }
            {
                uint __r1 = c.V1;
                c.V1 = c.V1 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, __r1);
            }
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            {
                uint __r1 = c.V0;
                c.T1 = c.V0 - 22456;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 2, -22456, c.T1, __r1);
            }
            {
                uint __r1 = c.V1;
                uint __r2 = c.T1;
                c.A2 = c.V1 + c.T1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(6, 3, 9, c.A2, __r1, __r2);
            }
            // A3 and T0 take the reference record's words. A2 then moves to the record indexed by
            // A0+128, the same one the fourth loop pass used.
            c.A3 = ps.ReadU32(c.A2 + 88);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.A2 + 88, c.A3);
            c.A1 = ps.ReadU32(c.A0 + 128);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A0 + 128, c.A1);
            c.T0 = ps.ReadU32(c.A2 + 92);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.A2 + 92, c.T0);
            {
                uint __r1 = c.A1;
                c.V1 = c.A1 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 5, 1, c.V1, __r1);
            }
            {
                uint __r1 = c.V1;
                uint __r2 = c.A1;
                c.V1 = c.V1 + c.A1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, __r1, __r2);
            }
            {
                uint __r1 = c.V1;
                c.V0 = c.V1 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, __r1);
            }
            {
                uint __r1 = c.V0;
                uint __r2 = c.V1;
                c.V0 = c.V0 - c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, __r1, __r2);
            }
            {
                uint __r1 = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, __r1);
            }
            {
                uint __r1 = c.V0;
                uint __r2 = c.T1;
                c.A2 = c.V0 + c.T1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(6, 2, 9, c.A2, __r1, __r2);
            }
            c.V0 = ps.ReadU32(c.A2 + 88);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2 + 88, c.V0);
            {
                uint __r1 = c.A3;
                uint __r2 = c.V0;
                // Here the difference runs reference minus fourth record, the reverse of the loop.
                // The same +255 rounding applies before each shift.
                c.V1 = c.A3 - c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 7, 2, c.V1, __r1, __r2);
            }
            if ((int)c.V1 < 0) {
                uint __r1 = c.V1;
                c.V1 = c.V1 + 255;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 255, c.V1, __r1);
            }
            c.V0 = ps.ReadU32(c.A2 + 92);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2 + 92, c.V0);
            {
                uint __r1 = c.T0;
                uint __r2 = c.V0;
                c.V0 = c.T0 - c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 8, 2, c.V0, __r1, __r2);
            }
            if ((int)c.V0 >= 0) {
                uint __r1 = c.V1;
                c.A3 = (uint)((int)c.V1 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 3, 8, c.A3, __r1);
            } else {
                uint __r1 = c.V1;
                c.A3 = (uint)((int)c.V1 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 3, 8, c.A3, __r1);
                uint __r2 = c.V0;
                c.V0 = c.V0 + 255;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 255, c.V0, __r2);
            }
            {
                uint __r1 = c.V0;
                c.T0 = (uint)((int)c.V0 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(8, 2, 8, c.T0, __r1);
            }
            {
                // The fourth record gets x offset + 1, y offset - 8, 14 and 12 in its own +18..+24
                // fields, inside the table record rather than in A0.
                uint __r1 = c.A3;
                c.V0 = c.A3 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 7, 1, c.V0, __r1);
            }
            ps.WriteU16(c.A2 + 18, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A2 + 18, c.V0);
            {
                uint __r1 = c.T0;
                c.V0 = c.T0 - 8u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 8, -8, c.V0, __r1);
            }
            // T2 = 14 is reused later as the third field written by the first range case.
            c.T2 = 14u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
            ps.WriteU16(c.A2 + 20, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A2 + 20, c.V0);
            c.V0 = 12u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ps.WriteU16(c.A2 + 22, (ushort)c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(10, c.A2 + 22, c.T2);
            ps.WriteU16(c.A2 + 24, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A2 + 24, c.V0);
            // A2 points back at the reference record. From here on the method writes only that
            // record's +10 byte and, in some cases, its +18..+24 fields.
            c.A1 = ps.ReadU32(c.A0 + 116);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A0 + 116, c.A1);
            {
                uint __r1 = c.A1;
                c.V1 = c.A1 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 5, 1, c.V1, __r1);
            }
            {
                uint __r1 = c.V1;
                uint __r2 = c.A1;
                c.V1 = c.V1 + c.A1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, __r1, __r2);
            }
            {
                uint __r1 = c.V1;
                c.V0 = c.V1 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, __r1);
            }
            {
                uint __r1 = c.V0;
                uint __r2 = c.V1;
                c.V0 = c.V0 - c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, __r1, __r2);
            }
            {
                uint __r1 = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, __r1);
            }
            {
                uint __r1 = c.V0;
                uint __r2 = c.T1;
                c.A2 = c.V0 + c.T1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(6, 2, 9, c.A2, __r1, __r2);
            }
            // The layout stage runs only when A0 byte 5 equals 2 and byte 8 equals 1. Every other
            // combination reaches the store of 0 into the reference record's +10 byte at the end.
            c.V1 = ps.ReadU8(c.A0 + 5);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // Both branches load 1 into V0, the value that byte 8 is compared with.
            if (c.V1 != c.V0) {
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            } else {
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.A1 = ps.ReadU8(c.A0 + 8);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                if (c.A1 == c.V0) {
                    // The reference record's offsets are measured again against T5 and T6 saved at
                    // entry, with the same rounding.
                    c.V0 = ps.ReadU32(c.A2 + 88);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2 + 88, c.V0);
                    {
                        uint __r1 = c.V0;
                        uint __r2 = c.T5;
                        c.V1 = c.V0 - c.T5;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 2, 13, c.V1, __r1, __r2);
                    }
                    if ((int)c.V1 < 0) {
                        uint __r1 = c.V1;
                        c.V1 = c.V1 + 255;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 255, c.V1, __r1);
                    }
                    c.V0 = ps.ReadU32(c.A2 + 92);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2 + 92, c.V0);
                    {
                        uint __r1 = c.V0;
                        uint __r2 = c.T6;
                        c.V0 = c.V0 - c.T6;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 14, c.V0, __r1, __r2);
                    }
                    if ((int)c.V0 >= 0) {
                        uint __r1 = c.V1;
                        c.A3 = (uint)((int)c.V1 >> 8);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 3, 8, c.A3, __r1);
                    } else {
                        uint __r1 = c.V1;
                        c.A3 = (uint)((int)c.V1 >> 8);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 3, 8, c.A3, __r1);
                        uint __r2 = c.V0;
                        c.V0 = c.V0 + 255;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 255, c.V0, __r2);
                    }
                    // A1 holds 1 here, so the +10 byte becomes 1. Every path inside this branch
                    // returns, so the final store of 0 is skipped.
                    ps.WriteU8(c.A2 + 10, (byte)c.A1);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A2 + 10, c.A1);
                    // The word at A0+136 selects the layout. Each check subtracts a lower bound
                    // and compares unsigned against the span, so values below the bound wrap to
                    // huge numbers and fail: 65 gives 65-61 = 4 < 10, while 5 fails.
                    c.A1 = ps.ReadU32(c.A0 + 136);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A0 + 136, c.A1);
                    {
                        uint __r1 = c.V0;
                        c.T0 = (uint)((int)c.V0 >> 8);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(8, 2, 8, c.T0, __r1);
                    }
                    {
                        uint __r1 = c.A1;
                        c.V0 = c.A1 - 61u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, -61, c.V0, __r1);
                    }
                    {
                        uint __r1 = c.V0;
                        c.V0 = (uint)(c.V0 < 10u ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 10, c.V0, __r1);
                    }
                    // The first case covers A1 in 61..70 or 10..19. When neither range matches,
                    // the else branch leaves A1 - 51 in V0 for the second check.
                    bool outsideFirstRanges = false;
                    if (c.V0 != 0) {
                        uint __r1 = c.A1;
                        c.V0 = c.A1 - 10u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, -10, c.V0, __r1);
                    } else {
                        {
                            uint __r1 = c.A1;
                            c.V0 = c.A1 - 10u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, -10, c.V0, __r1);
                        }
                        {
                            uint __r1 = c.V0;
                            c.V0 = (uint)(c.V0 < 10u ? 1 : 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 10, c.V0, __r1);
                        }
                        outsideFirstRanges = c.V0 == 0;
                        {
                            uint __r1 = c.A1;
                            c.V0 = c.A1 - 51u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, -51, c.V0, __r1);
                        }
                    }
                    // Byte A0+6 chooses the side: nonzero gives x offset + 8, and zero gives x
                    // offset - 12 (the +8 computed first is overwritten). The fields become x, y
                    // offset - 5, 14 from T2, and 4.
                    if (!outsideFirstRanges) {
                        c.V0 = ps.ReadU8(c.A0 + 6);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        if (c.V0 != 0) {
                            {
                                uint __r1 = c.A3;
                                c.V0 = c.A3 + 8u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 7, 8, c.V0, __r1);
                            }
                        } else {
                            {
                                uint __r1 = c.A3;
                                c.V0 = c.A3 + 8u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 7, 8, c.V0, __r1);
                            }
                            {
                                uint __r1 = c.A3;
                                c.V0 = c.A3 - 12u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 7, -12, c.V0, __r1);
                            }
                        }
                        ps.WriteU16(c.A2 + 18, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A2 + 18, c.V0);
                        {
                            uint __r1 = c.T0;
                            c.V0 = c.T0 - 5u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 8, -5, c.V0, __r1);
                        }
                        ps.WriteU16(c.A2 + 20, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A2 + 20, c.V0);
                        c.V0 = 4u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        ps.WriteU16(c.A2 + 22, (ushort)c.T2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(10, c.A2 + 22, c.T2);
                        ps.WriteU16(c.A2 + 24, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A2 + 24, c.V0);
                        return;
                    }
                    {
                        // This point is reached only when A1 is outside both first ranges, so V0
                        // is A1 - 51. The second case covers 51..60 or 20..29, and its else branch
                        // leaves A1 - 30 in V0.
                        uint __r1 = c.V0;
                        c.V0 = (uint)(c.V0 < 10u ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 10, c.V0, __r1);
                    }
                    bool outsideSecondRanges = false;
                    if (c.V0 != 0) {
                        uint __r1 = c.A1;
                        c.V0 = c.A1 - 20u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, -20, c.V0, __r1);
                    } else {
                        {
                            uint __r1 = c.A1;
                            c.V0 = c.A1 - 20u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, -20, c.V0, __r1);
                        }
                        {
                            uint __r1 = c.V0;
                            c.V0 = (uint)(c.V0 < 10u ? 1 : 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 10, c.V0, __r1);
                        }
                        outsideSecondRanges = c.V0 == 0;
                        {
                            uint __r1 = c.A1;
                            c.V0 = c.A1 - 30u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, -30, c.V0, __r1);
                        }
                    }
                    // The second case gives x offset + 8 or x offset - 30 depending on byte A0+6,
                    // and y offset - 5. Its width of 35 is stored after the shared poll below.
                    if (!outsideSecondRanges) {
                        c.V0 = ps.ReadU8(c.A0 + 6);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        if (c.V0 != 0) {
                            {
                                uint __r1 = c.A3;
                                c.V0 = c.A3 + 8u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 7, 8, c.V0, __r1);
                            }
                        } else {
                            {
                                uint __r1 = c.A3;
                                c.V0 = c.A3 + 8u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 7, 8, c.V0, __r1);
                            }
                            {
                                uint __r1 = c.A3;
                                c.V0 = c.A3 - 30u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 7, -30, c.V0, __r1);
                            }
                        }
                        ps.WriteU16(c.A2 + 18, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A2 + 18, c.V0);
                        {
                            uint __r1 = c.T0;
                            c.V0 = c.T0 - 5u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 8, -5, c.V0, __r1);
                        }
                        ps.WriteU16(c.A2 + 20, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A2 + 20, c.V0);
                        c.V0 = 35u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    } else {
                        {
                            uint __r1 = c.V0;
                            // The last case covers A1 in 30..50. Any A1 below 10 or above 70
                            // returns here with only the +10 byte written; for example, 80 - 30 =
                            // 50 fails the < 21 test.
                            c.V0 = (uint)(c.V0 < 21u ? 1 : 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 21, c.V0, __r1);
                        }
                        if (c.V0 == 0) return;
                        c.V0 = ps.ReadU8(c.A0 + 6);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        // A zero byte at A0+6 gives x offset - 44, and a nonzero byte gives x
                        // offset + 16. Both use y offset - 5 and width 44.
                        if (c.V0 == 0) {
                            {
                                uint __r1 = c.A3;
                                c.V0 = c.A3 - 44u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 7, -44, c.V0, __r1);
                            }
                            ps.WriteU16(c.A2 + 18, (ushort)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A2 + 18, c.V0);
                            {
                                uint __r1 = c.T0;
                                c.V0 = c.T0 - 5u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 8, -5, c.V0, __r1);
                            }
                            ps.WriteU16(c.A2 + 20, (ushort)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A2 + 20, c.V0);
                            c.V0 = 44u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        } else {
                            {
                                uint __r1 = c.A3;
                                c.V0 = c.A3 + 16u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 7, 16, c.V0, __r1);
                            }
                            ps.WriteU16(c.A2 + 18, (ushort)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A2 + 18, c.V0);
                            {
                                uint __r1 = c.T0;
                                c.V0 = c.T0 - 5u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 8, -5, c.V0, __r1);
                            }
                            ps.WriteU16(c.A2 + 20, (ushort)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A2 + 20, c.V0);
                            c.V0 = 44u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        }
                    }
                    // V0 holds 35 or 44 here. The final field is always 4 in this stage.
                    Interrupts.Poll(c, m);
                    ps.WriteU16(c.A2 + 22, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A2 + 22, c.V0);
                    c.V0 = 4u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    ps.WriteU16(c.A2 + 24, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A2 + 24, c.V0);
                    return;
                }
            }
            // Reached when the byte 5 or byte 8 condition fails. A2 is the reference record, so
            // its +10 byte is cleared.
            ps.WriteU8(c.A2 + 10, (byte)0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A2 + 10, 0u);
        }
    }
}
