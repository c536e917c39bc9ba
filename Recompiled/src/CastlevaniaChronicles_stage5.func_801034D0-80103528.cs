/*
 * Emulates a MIPS routine that copies a 9-by-9 block of source bytes into a grid in emulated
 * memory, then may clear one word in matching 180-byte records, and finally restores saved
 * registers and pops the stack frame. The main entry first finishes a signed division using HI and
 * turns the quotient into a position stored at S1+92. Then, for each of nine rows, it divides the
 * values at S1+92 and S1+88 by 2048 (rounding toward zero) to get a row and a column, and copies
 * nine bytes into that row. func_801034F8 and func_80103528 start partway through the same copy
 * step and hand the rest to Dispatcher.Call. All three share state only through CpuContext
 * registers and through memory reached via S1, T1, T2 and T3.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage5
    {
        /// <summary>
        /// Expects HI to hold the high word of an earlier multiply whose dividend is in V0, A2 to
        /// hold the starting row index, and S1 to point at a structure whose words at 88, 92, 108
        /// and 114 are used. On return, RA, S0, S1 and SP come from a 120-byte frame that this
        /// method does not allocate.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801034D0_stage5(CpuContext c, IMemory m) {
            var memory = (PSMemory)m;
            // T0 starts at the initial row index and serves as the source offset for the current
            // row. It grows by 9 per row, so the nine rows read source bytes at T1 + T0, T1 + T0 +
            // 9, and so on.
            c.T0 = c.A2;
            // Each PgxpCpu call under Pgxp.CpuTracking repeats the operation before it for the
            // precision tracker, naming registers by their MIPS numbers (8 = T0, 6 = A2, 2 = V0, 3
            // = V1). These calls change no CpuContext field.
            if (Pgxp.CpuTracking) { PgxpCpu.Move(8, 6, c.T0); }
            c.T4 = c.HI;
            if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(12, c.T4, c.HI); }
            // The high product plus the dividend, shifted right by 5, minus the dividend's sign
            // word (-1 when negative, 0 otherwise) gives a quotient rounded toward zero. For
            // example, HI + V0 = -100 with a negative V0 gives -100 >> 5 = -4, then -4 - (-1) =
            // -3.
            c.V1 = c.T4 + c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 12, 2, c.V1, c.T4, c.V0); }
            var origV1_0 = c.V1;
            c.V1 = (uint)((int)c.V1 >> 5);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 5, c.V1, origV1_0); }
            var origV0_0 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 31);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 31, c.V0, origV0_0); }
            var origV1_1 = c.V1;
            var origV0_1 = c.V0;
            c.V1 = origV1_1 - origV0_1;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, origV1_1, origV0_1); }
            // The word at S1+92 becomes the word at S1+108 plus the quotient times 256. For
            // example, 1000 plus quotient 3 stores 1768.
            c.V0 = memory.ReadU32(c.S1 + 108);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 108, c.V0); }
            var origV1_2 = c.V1;
            c.V1 = c.V1 << 8;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 8, c.V1, origV1_2); }
            var origV0_2 = c.V0;
            var origV1_3 = c.V1;
            c.V0 = origV0_2 + origV1_3;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, origV0_2, origV1_3); }
            memory.WriteU32(c.S1 + 92, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S1 + 92, c.V0); }
            // This loop runs the body at least once, even when A2 starts at 9 or more, because the
            // bound test comes after the copy.
            while (true) {
                Interrupts.Poll(c, m);
                c.V0 = memory.ReadU32(c.S1 + 92);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 92, c.V0); }
                // For negative values, adding 2047 before the shift makes >>11 truncate toward
                // zero. For example, -3000 + 2047 = -953 and -953 >> 11 = -1, which matches -3000
                // / 2048 truncated; without the add, the shift would give -2.
                if ((int)c.V0 < 0) {
                    var origV0_3 = c.V0;
                    c.V0 = c.V0 + 2047;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 2047, c.V0, origV0_3); }
                }
                var origV0_4 = c.V0;
                c.V0 = (uint)((int)c.V0 >> 11);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 11, c.V0, origV0_4); }
                var origV0_5 = c.V0;
                var origA2_0 = c.A2;
                // The grid row is S1+92 divided by 2048 plus A2. It is compared signed against 20,
                // so rows 20 and above skip the copy entirely, while negative rows are still
                // copied.
                c.V0 = origV0_5 + origA2_0;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 6, c.V0, origV0_5, origA2_0); }
                var origV0_6 = c.V0;
                c.V0 = (uint)((int)c.V0 < 20 ? 1 : 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, 20, c.V0, origV0_6); }
                if (c.V0 != 0) {
                    // A1 counts columns 0 through 8. A3 fixes this row's source offset from T0 for
                    // the whole inner loop.
                    c.A1 = 0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
                    c.A3 = c.T0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 8, c.A3); }
                    do {
                        Interrupts.Poll(c, m);
                        c.V0 = memory.ReadU32(c.S1 + 92);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 92, c.V0); }
                        if ((int)c.V0 < 0) {
                            var origV0_7 = c.V0;
                            c.V0 = c.V0 + 2047;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 2047, c.V0, origV0_7); }
                        }
                        var origV0_8 = c.V0;
                        c.V0 = (uint)((int)c.V0 >> 11);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 11, c.V0, origV0_8); }
                        // The 16-bit value at T2 - 27884 is reloaded for every column and
                        // multiplied by the row. Only the low 32 bits of the product (LO) are used
                        // as the row's offset.
                        c.V1 = memory.ReadU16(c.T2 - 27884);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.T2 - 27884, c.V1); }
                        var origV0_9 = c.V0;
                        var origA2_1 = c.A2;
                        c.V0 = origV0_9 + origA2_1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 6, c.V0, origV0_9, origA2_1); }
                        var dz0 = c.V0;
                        var dz1 = c.V1;
                        // The 64-bit signed product is split into LO and HI as a MIPS mult would,
                        // so this overwrites the HI value that was consumed at entry.
                        var dz2 = (long)(int)dz0 * (long)(int)dz1;
                        c.LO = (uint)dz2;
                        c.HI = (uint)(dz2 >> 32);
                        if (Pgxp.CpuTracking) { PgxpCpu.Mult(2, 3, c.HI, c.LO, dz0, dz1, true); }
                        c.A0 = memory.ReadU32(c.S1 + 88);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S1 + 88, c.A0); }
                        c.V1 = c.LO;
                        if (Pgxp.CpuTracking) { PgxpCpu.Mflo(3, c.V1, c.LO); }
                        // Both branches compute the column as the word at S1+88 divided by 2048
                        // toward zero. In the negative branch, the first shift result is discarded
                        // and A0 is altered, but A0 is loaded again on the next pass.
                        if ((int)c.A0 >= 0) {
                            var origA0_0 = c.A0;
                            c.V0 = (uint)((int)c.A0 >> 11);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 4, 11, c.V0, origA0_0); }
                        }
                        else {
                            var origA0_1 = c.A0;
                            c.V0 = (uint)((int)c.A0 >> 11);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 4, 11, c.V0, origA0_1); }
                            var origA0_2 = c.A0;
                            c.A0 = c.A0 + 2047;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 2047, c.A0, origA0_2); }
                            var origA0_3 = c.A0;
                            c.V0 = (uint)((int)c.A0 >> 11);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 4, 11, c.V0, origA0_3); }
                        }
                        var dz3 = c.V1;
                        var dz4 = c.V0;
                        // The destination offset is row times multiplier, plus column, plus the
                        // column counter A1 (still its old value here).
                        c.V0 = dz3 + dz4;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 3, 2, c.V0, dz3, dz4); }
                        var dz5 = c.V0;
                        var dz6 = c.A1;
                        c.V0 = dz5 + dz6;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 5, c.V0, dz5, dz6); }
                        var dz7 = c.A3;
                        var dz8 = c.A1;
                        // The source index A3 + A1 is taken before A1 is incremented, so the store
                        // uses the current column and the loop test below sees the next one.
                        c.V1 = dz7 + dz8;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 7, 5, c.V1, dz7, dz8); }
                        var origA1_0 = c.A1;
                        c.A1 = c.A1 + 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, 1, c.A1, origA1_0); }
                        var dz9 = c.T1;
                        var dza = c.V1;
                        c.V1 = dz9 + dza;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 9, 3, c.V1, dz9, dza); }
                        c.V1 = memory.ReadU8(c.V1);
                        // A byte load leaves V1 with no tracked precision value, so the tracker is
                        // told to forget it.
                        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                        var dzb = c.V0;
                        var dzc = c.T3;
                        c.V0 = dzb + dzc;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 11, c.V0, dzb, dzc); }
                        // The byte lands at T3 + offset - 4. For example, row 2, multiplier 40,
                        // column 5 and A1 = 3 give offset 88, so the byte is written to T3 + 84.
                        memory.WriteU8(c.V0 - 4, (byte)c.V1);
                        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V0 - 4, c.V1); }
                        var origA1_1 = c.A1;
                        c.V0 = (uint)((int)c.A1 < 9 ? 1 : 0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 5, 9, c.V0, origA1_1); }
                    } while (c.V0 != 0);
                }
                // After each row, A2 advances. The loop ends once A2 reaches 9, and T0 moves on
                // only when another row follows.
                var origA2_2 = c.A2;
                c.A2 = c.A2 + 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, 1, c.A2, origA2_2); }
                var origA2_3 = c.A2;
                c.V0 = (uint)((int)c.A2 < 9 ? 1 : 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 6, 9, c.V0, origA2_3); }
                if (c.V0 == 0) { break; }
                var origT0_0 = c.T0;
                c.T0 = c.T0 + 9;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(8, 8, 9, c.T0, origT0_0); }
            }
            var origT0_1 = c.T0;
            // T0 gets one more step of 9 after the last row. Starting from A2 = 0, T0 takes the
            // values 0 through 72 across the rows and ends at 81.
            c.T0 = c.T0 + 9;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(8, 8, 9, c.T0, origT0_1); }
            // The halfword at S1+114 is sign-extended. When it is zero, the record scan is skipped
            // and the method goes straight to the epilogue.
            c.V0 = (uint)(short)memory.ReadU16(c.S1 + 114);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S1 + 114, c.V0); }
            if (c.V0 != 0) {
                c.A1 = 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
                // A2 and A0 are reused as the match constants 34 and 1. V1 gets a base address
                // built from an upper half and a negative offset.
                c.A2 = 34;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                c.A0 = 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                var origV0_10 = c.V0;
                c.V1 = c.V0 - 22456;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 2, -22456, c.V1, origV0_10); }
                // Scans 84 records spaced 180 bytes apart. A record whose byte at +1 equals 34 and
                // whose byte at +8 equals 1 has its word at +128 set to zero; all other records
                // are left as they are.
                while (true) {
                    Interrupts.Poll(c, m);
                    c.V0 = memory.ReadU8(c.V1 + 1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                    if (c.V0 == c.A2) {
                        c.V0 = memory.ReadU8(c.V1 + 8);
                        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                        if (c.V0 == c.A0) {
                            memory.WriteU32(c.V1 + 128, 0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V1 + 128, 0); }
                        }
                    }
                    var origA1_2 = c.A1;
                    c.A1 = c.A1 + 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, 1, c.A1, origA1_2); }
                    var origA1_3 = c.A1;
                    c.V0 = (uint)((int)c.A1 < 84 ? 1 : 0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 5, 84, c.V0, origA1_3); }
                    if (c.V0 == 0) { break; }
                    var origV1_4 = c.V1;
                    c.V1 = c.V1 + 180;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 180, c.V1, origV1_4); }
                }
                var origV1_5 = c.V1;
                // This last step leaves V1 one record past the final one; nothing here reads it
                // afterwards.
                c.V1 = c.V1 + 180;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 180, c.V1, origV1_5); }
            }
            // Restores RA, S1 and S0 from fixed slots and releases the 120-byte frame. This
            // assumes the caller's code saved them at SP+112, SP+108 and SP+104.
            c.RA = memory.ReadU32(c.SP + 112);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 112, c.RA); }
            c.S1 = memory.ReadU32(c.SP + 108);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 108, c.S1); }
            c.S0 = memory.ReadU32(c.SP + 104);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 104, c.S0); }
            var origSP_0 = c.SP;
            c.SP = c.SP + 120;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 120, c.SP, origSP_0); }
            return;
        }
        /// <summary>
        /// Enters at the row test. It recomputes the row from S1+92 and A2 and, when the row is 20
        /// or more, hands off to func_80103590 and returns. Otherwise it starts the first column
        /// and leaves the byte copy to the dispatched code. It makes no Interrupts.Poll call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801034F8(CpuContext c, IMemory m) {
            var memory = (PSMemory)m;
            c.V0 = memory.ReadU32(c.S1 + 92);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 92, c.V0); }
            if ((int)c.V0 < 0) {
                var origV0_0 = c.V0;
                c.V0 = c.V0 + 2047;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 2047, c.V0, origV0_0); }
            }
            var origV0_1 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 11);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 11, c.V0, origV0_1); }
            var origV0_2 = c.V0;
            var origA2_0 = c.A2;
            c.V0 = origV0_2 + origA2_0;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 6, c.V0, origV0_2, origA2_0); }
            var origV0_3 = c.V0;
            c.V0 = (uint)((int)c.V0 < 20 ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, 20, c.V0, origV0_3); }
            // Rows at or past 20 skip the copy, as in the loop above, but control then passes to
            // another routine instead of advancing A2 here.
            if (c.V0 == 0) {
                func_80103590(c, m);
                return;
            }
            // Resetting A1 and copying T0 into A3 is the same per-row setup the main loop does
            // before its inner loop.
            c.A1 = 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
            c.A3 = c.T0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 8, c.A3); }
            c.V0 = memory.ReadU32(c.S1 + 92);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 92, c.V0); }
            if ((int)c.V0 < 0) {
                var origV0_4 = c.V0;
                c.V0 = c.V0 + 2047;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 2047, c.V0, origV0_4); }
            }
            var origV0_5 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 11);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 11, c.V0, origV0_5); }
            c.V1 = memory.ReadU16(c.T2 - 27884);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.T2 - 27884, c.V1); }
            var origV0_6 = c.V0;
            var origA2_1 = c.A2;
            c.V0 = origV0_6 + origA2_1;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 6, c.V0, origV0_6, origA2_1); }
            var dz0 = c.V0;
            var dz1 = c.V1;
            var dz2 = (long)(int)dz0 * (long)(int)dz1;
            c.LO = (uint)dz2;
            c.HI = (uint)(dz2 >> 32);
            if (Pgxp.CpuTracking) { PgxpCpu.Mult(2, 3, c.HI, c.LO, dz0, dz1, true); }
            c.A0 = memory.ReadU32(c.S1 + 88);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S1 + 88, c.A0); }
            c.V1 = c.LO;
            if (Pgxp.CpuTracking) { PgxpCpu.Mflo(3, c.V1, c.LO); }
            if ((int)c.A0 >= 0) {
                var origA0_0 = c.A0;
                c.V0 = (uint)((int)c.A0 >> 11);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 4, 11, c.V0, origA0_0); }
            }
            else {
                var origA0_1 = c.A0;
                c.V0 = (uint)((int)c.A0 >> 11);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 4, 11, c.V0, origA0_1); }
                var origA0_2 = c.A0;
                c.A0 = c.A0 + 2047;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 2047, c.A0, origA0_2); }
                var origA0_3 = c.A0;
                c.V0 = (uint)((int)c.A0 >> 11);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 4, 11, c.V0, origA0_3); }
            }
            var dz3 = c.V1;
            var dz4 = c.V0;
            c.V0 = dz3 + dz4;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 3, 2, c.V0, dz3, dz4); }
            var dz5 = c.V0;
            var dz6 = c.A1;
            c.V0 = dz5 + dz6;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 5, c.V0, dz5, dz6); }
            var dz7 = c.A3;
            var dz8 = c.A1;
            c.V1 = dz7 + dz8;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 7, 5, c.V1, dz7, dz8); }
            var origA1_0 = c.A1;
            c.A1 = c.A1 + 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, 1, c.A1, origA1_0); }
            var dz9 = c.T1;
            var dza = c.V1;
            c.V1 = dz9 + dza;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 9, 3, c.V1, dz9, dza); }
            // Continues at a fixed address with V1 holding the source address T1 + A3, V0 holding
            // the destination offset without T3 added, and A1 already at 1. The byte load and
            // store happen after this call, not here.
            Dispatcher.Call(c, m, 2148545912);
        }
        /// <summary>
        /// Runs one column step without a row check or counter reset. It relies on A1, A3, A2, T1,
        /// T2 and S1 already being set by the caller, advances A1 by one, and then dispatches to
        /// the same address as func_801034F8.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80103528(CpuContext c, IMemory m) {
            var memory = (PSMemory)m;
            c.V0 = memory.ReadU32(c.S1 + 92);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 92, c.V0); }
            if ((int)c.V0 < 0) {
                var origV0_0 = c.V0;
                c.V0 = c.V0 + 2047;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 2047, c.V0, origV0_0); }
            }
            var origV0_1 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 11);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 11, c.V0, origV0_1); }
            c.V1 = memory.ReadU16(c.T2 - 27884);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.T2 - 27884, c.V1); }
            var origV0_2 = c.V0;
            var origA2_0 = c.A2;
            c.V0 = origV0_2 + origA2_0;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 6, c.V0, origV0_2, origA2_0); }
            var dz0 = c.V0;
            var dz1 = c.V1;
            var dz2 = (long)(int)dz0 * (long)(int)dz1;
            c.LO = (uint)dz2;
            c.HI = (uint)(dz2 >> 32);
            if (Pgxp.CpuTracking) { PgxpCpu.Mult(2, 3, c.HI, c.LO, dz0, dz1, true); }
            c.A0 = memory.ReadU32(c.S1 + 88);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S1 + 88, c.A0); }
            c.V1 = c.LO;
            if (Pgxp.CpuTracking) { PgxpCpu.Mflo(3, c.V1, c.LO); }
            if ((int)c.A0 >= 0) {
                var origA0_0 = c.A0;
                c.V0 = (uint)((int)c.A0 >> 11);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 4, 11, c.V0, origA0_0); }
            }
            else {
                var origA0_1 = c.A0;
                c.V0 = (uint)((int)c.A0 >> 11);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 4, 11, c.V0, origA0_1); }
                var origA0_2 = c.A0;
                c.A0 = c.A0 + 2047;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 2047, c.A0, origA0_2); }
                var origA0_3 = c.A0;
                c.V0 = (uint)((int)c.A0 >> 11);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 4, 11, c.V0, origA0_3); }
            }
            var dz3 = c.V1;
            var dz4 = c.V0;
            c.V0 = dz3 + dz4;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 3, 2, c.V0, dz3, dz4); }
            var dz5 = c.V0;
            var dz6 = c.A1;
            c.V0 = dz5 + dz6;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 5, c.V0, dz5, dz6); }
            var dz7 = c.A3;
            var dz8 = c.A1;
            c.V1 = dz7 + dz8;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 7, 5, c.V1, dz7, dz8); }
            var origA1_0 = c.A1;
            c.A1 = c.A1 + 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, 1, c.A1, origA1_0); }
            var dz9 = c.T1;
            var dza = c.V1;
            c.V1 = dz9 + dza;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 9, 3, c.V1, dz9, dza); }
            // Leaves V0 as the destination offset without T3 and V1 as the source address. The
            // code at the dispatched address is expected to finish the store and the column test.
            Dispatcher.Call(c, m, 2148545912);
        }
    }
}
