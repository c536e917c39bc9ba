/*
 * Updates entries of a table of 180-byte records at 0x8005A848, picked through the word indexes at
 * S2+116, S2+120, S2+124 and S2+128, working on guest registers held in CpuContext. The first pass
 * adds a step, read from +160 of the record that the index at S2+124 picks, to the +152 field of
 * the picked records. The second pass turns each +152 into a signed halfword stored at +148 with
 * help from func_8001468C, its sign set by flag bit 0x10 at +144. After func_8010A1B8, a third
 * pass derives +96 from +148. Then func_8010A300, func_8010A4BC and func_8010A774 run on S2, byte
 * +2 of each picked record is set to 255, and control ends in Dispatcher.Call.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
namespace Recompiled;
public static partial class CastlevaniaChronicles_stage3
{
    /// <summary>
    /// Entry: 8010B3B8
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010B3B8(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException if the memory passed in is not a PSMemory; every
        // read and write below goes through this typed view.
        PSMemory mem = (PSMemory)m;
        // prev, lhs and rhs keep operand values from before a register is overwritten, so each
        // PgxpCpu call gets the original inputs even when the destination is also a source, as in
        // V0 = V0 << 2.
        uint prev, lhs, rhs;
        // V0 = 0x80060000; adding -22456 (0x57B8) on the next step gives the table base
        // 0x8005A848, which T0 keeps for the first loop.
        c.V0 = 2147876864u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        prev = c.V0;
        // Widening to long and truncating back to uint makes the sum wrap modulo 2^32, so a
        // negative immediate works as an unsigned subtraction.
        c.V0 = (uint)((long)c.V0 + (-22456));
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -22456, c.V0, prev);
        c.T0 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(8, 2, c.T0);
        // S2 is not set here and is used as given on entry; the word at S2+124 is a record index
        // into the table.
        c.A0 = mem.ReadU32(c.S2 + 124u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 124u, c.A0);
        c.A1 = c.S2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
        prev = c.A0;
        // These shifts and adds multiply the index by 180: 3x, then 48x, then 45x, then 180x. For
        // index 2: 6, 96, 90, then 360 bytes past the base.
        c.V1 = c.A0 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 1, c.V1, prev);
        lhs = c.V1;
        rhs = c.A0;
        c.V1 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, lhs, rhs);
        prev = c.V1;
        c.V0 = c.V1 << 4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, prev);
        lhs = c.V0;
        rhs = c.V1;
        c.V0 = (uint)((long)lhs - (long)rhs);
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
        prev = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
        lhs = c.V0;
        rhs = c.T0;
        c.V1 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 2, 8, c.V1, lhs, rhs);
        // A3 keeps the word at +160 of the record chosen by S2+124 and is added to the other
        // records in the loop below.
        c.A3 = mem.ReadU32(c.V1 + 160u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.V1 + 160u, c.A3);
        // A1 walks S2 in 4-byte steps, so S2+116 through S2+128 give the record index for each
        // pass of the loop.
        while (true) {
            // Interrupts.Poll is called at the top of every iteration of every loop in this
            // method.
            Interrupts.Poll(c, m);
            c.A0 = mem.ReadU32(c.A1 + 116u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A1 + 116u, c.A0);
            prev = c.A0;
            c.V0 = c.A0 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 1, c.V0, prev);
            lhs = c.V0;
            rhs = c.A0;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, lhs, rhs);
            prev = c.V0;
            c.V1 = c.V0 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 4, c.V1, prev);
            lhs = c.V1;
            rhs = c.V0;
            c.V1 = (uint)((long)lhs - (long)rhs);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, lhs, rhs);
            prev = c.V1;
            c.V1 = c.V1 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, prev);
            lhs = c.V1;
            rhs = c.T0;
            c.V1 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 8, c.V1, lhs, rhs);
            c.V0 = mem.ReadU32(c.V1 + 144u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 144u, c.V0);
            prev = c.V0;
            c.V0 = c.V0 & 0x0020;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 32, c.V0, prev);
            // Only records whose +144 word has bit 0x20 clear get A3 added to their +152 word; the
            // sum wraps modulo 2^32.
            if (c.V0 == 0) {
                c.V0 = mem.ReadU32(c.V1 + 152u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 152u, c.V0);
                lhs = c.V0;
                rhs = c.A3;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 7, c.V0, lhs, rhs);
                mem.WriteU32(c.V1 + 152u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 152u, c.V0);
            }
            // A2 is not set before this loop, so the pass count depends on the value it holds on
            // entry; the loop stops once the incremented A2 is no longer below 4 in a signed
            // compare.
            prev = c.A2;
            c.A2 = (uint)((long)c.A2 + 1);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 1, c.A2, prev);
            prev = c.A2;
            c.V0 = (uint)((int)c.A2 < 4 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 6, 4, c.V0, prev);
            if (c.V0 == 0) {
                break;
            }
            prev = c.A1;
            c.A1 = (uint)((long)c.A1 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 4, c.A1, prev);
        }
        // A1 steps once more after the break, matching the step the loop does on its other
        // iterations; A1 is reloaded before its next use.
        prev = c.A1;
        c.A1 = (uint)((long)c.A1 + 4);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 4, c.A1, prev);
        // S3 starts at 0 and counts to 4, so this loop visits the four indexes at S2+116 to S2+128
        // exactly once each.
        c.S3 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 0, c.S3);
        c.V0 = 2147876864u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        prev = c.V0;
        // S4 holds the table base 0x8005A848, computed as in the first lines of the method.
        c.S4 = (uint)((long)c.V0 + (-22456));
        if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 2, -22456, c.S4, prev);
        c.S1 = c.S2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 18, c.S1);
        while (true) {
            Interrupts.Poll(c, m);
            c.V0 = mem.ReadU32(c.S1 + 116u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 116u, c.V0);
            prev = c.V0;
            c.V1 = c.V0 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, prev);
            lhs = c.V1;
            rhs = c.V0;
            c.V1 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
            prev = c.V1;
            c.V0 = c.V1 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, prev);
            lhs = c.V0;
            rhs = c.V1;
            c.V0 = (uint)((long)lhs - (long)rhs);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
            prev = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
            lhs = c.V0;
            rhs = c.S4;
            c.S0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(16, 2, 20, c.S0, lhs, rhs);
            c.V0 = mem.ReadU32(c.S0 + 144u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 144u, c.V0);
            prev = c.V0;
            c.V0 = c.V0 & 0x0020;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 32, c.V0, prev);
            // With bit 0x20 set only A1 is set, so the record's +148 field is left as it was.
            if (c.V0 != 0) {
                prev = c.SP;
                c.A1 = (uint)((long)c.SP + 32);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 32, c.A1, prev);
            } else {
                prev = c.SP;
                c.A1 = (uint)((long)c.SP + 32);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 32, c.A1, prev);
                c.A0 = mem.ReadU32(c.S0 + 152u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 152u, c.A0);
                prev = c.SP;
                c.A2 = (uint)((long)c.SP + 34);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 34, c.A2, prev);
                prev = c.A0;
                // Arithmetic shift by 8 keeps the sign, so a +152 value of -512 passes -2 and 1280
                // passes 5.
                c.A0 = (uint)((int)c.A0 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 8, c.A0, prev);
                // RA is loaded before each call so the callee sees the guest return address a real
                // jal would leave.
                c.RA = 2148578448u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // func_8001468C gets A0 and the stack addresses SP+32 and SP+34 in A1 and A2; only
                // the halfword at SP+32 is read back afterwards.
                CastlevaniaChronicles_main.func_8001468C(c, m);
                c.V0 = mem.ReadU32(c.S0 + 144u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 144u, c.V0);
                prev = c.V0;
                c.V0 = c.V0 & 0x0010;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 16, c.V0, prev);
                // With bit 0x10 clear the halfword becomes its absolute value: -5 is stored as 5
                // and 7 stays 7.
                if (c.V0 == 0) {
                    c.V0 = (uint)(short)mem.ReadU16(c.SP + 32u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 32u, c.V0);
                    if ((int)c.V0 < 0) {
                        lhs = 0u;
                        rhs = c.V0;
                        c.V0 = lhs - rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, lhs, rhs);
                    }
                    mem.WriteU16(c.SP + 32u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32u, c.V0);
                } else {
                    c.V0 = (uint)(short)mem.ReadU16(c.SP + 32u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 32u, c.V0);
                    // With bit 0x10 set the stored halfword ends up non-positive: 7 is rewritten
                    // as -7, while -5 or 0 is not written back, since the negated V0 on that path
                    // is discarded.
                    if ((int)c.V0 <= 0) {
                        lhs = 0u;
                        rhs = c.V0;
                        c.V0 = lhs - rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, lhs, rhs);
                    } else {
                        lhs = 0u;
                        rhs = c.V0;
                        c.V0 = lhs - rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, lhs, rhs);
                        mem.WriteU16(c.SP + 32u, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32u, c.V0);
                    }
                }
                // The halfword is re-read and sign-extended, so +148 holds a 32-bit signed value:
                // -7 is stored as 0xFFFFFFF9.
                c.V0 = (uint)(short)mem.ReadU16(c.SP + 32u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 32u, c.V0);
                mem.WriteU32(c.S0 + 148u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 148u, c.V0);
            }
            prev = c.S3;
            c.S3 = (uint)((long)c.S3 + 1);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, 1, c.S3, prev);
            prev = c.S3;
            c.V0 = (uint)((int)c.S3 < 4 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 19, 4, c.V0, prev);
            if (c.V0 == 0) {
                break;
            }
            prev = c.S1;
            c.S1 = (uint)((long)c.S1 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 4, c.S1, prev);
        }
        prev = c.S1;
        c.S1 = (uint)((long)c.S1 + 4);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 4, c.S1, prev);
        // func_8010A1B8 runs after +148 has been updated for the picked records and before the
        // pass that reads +148 again.
        c.A0 = c.S2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
        c.RA = 2148578552u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_stage3.func_8010A1B8(c, m);
        c.A2 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
        c.V0 = 2147876864u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        prev = c.V0;
        c.T0 = (uint)((long)c.V0 + (-22456));
        if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 2, -22456, c.T0, prev);
        // A3 = 1 is the value compared with the byte at S2+5 in the loop below.
        c.A3 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
        c.A1 = c.S2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
        while (true) {
            Interrupts.Poll(c, m);
            c.A0 = mem.ReadU32(c.A1 + 116u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A1 + 116u, c.A0);
            prev = c.A0;
            c.V0 = c.A0 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 1, c.V0, prev);
            lhs = c.V0;
            rhs = c.A0;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, lhs, rhs);
            prev = c.V0;
            c.V1 = c.V0 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 4, c.V1, prev);
            lhs = c.V1;
            rhs = c.V0;
            c.V1 = (uint)((long)lhs - (long)rhs);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, lhs, rhs);
            prev = c.V1;
            c.V1 = c.V1 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, prev);
            lhs = c.V1;
            rhs = c.T0;
            c.V1 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 8, c.V1, lhs, rhs);
            // The byte at S2+5 is re-read on every iteration, so the branch taken can differ
            // between records only if memory changes during the loop.
            c.V0 = mem.ReadU8(c.S2 + 5u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            c.A0 = mem.ReadU32(c.V1 + 148u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1 + 148u, c.A0);
            // When the byte equals 1, +96 is +148 shifted right by 4 with the sign kept: 100 gives
            // 6.
            if (c.V0 == c.A3) {
                prev = c.A0;
                // This shift is overwritten on the else path; only the shift after the ±16383
                // adjustment reaches +96.
                c.V0 = (uint)((int)c.A0 >> 4);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 4, 4, c.V0, prev);
            } else {
                prev = c.A0;
                c.V0 = (uint)((int)c.A0 >> 4);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 4, 4, c.V0, prev);
                c.V0 = mem.ReadU32(c.V1 + 144u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 144u, c.V0);
                prev = c.V0;
                c.V0 = c.V0 & 0x0010;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 16, c.V0, prev);
                // Bit 0x10 clear adds 16383 before the shift, so 100 gives 16483 >> 4 = 1030; bit
                // 0x10 set subtracts it, so 100 gives -16283 >> 4 = -1018, because the arithmetic
                // shift rounds toward negative infinity.
                if (c.V0 == 0) {
                    prev = c.A0;
                    c.A0 = (uint)((long)c.A0 + 16383);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 16383, c.A0, prev);
                } else {
                    prev = c.A0;
                    c.A0 = (uint)((long)c.A0 + (-16383));
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -16383, c.A0, prev);
                }
                prev = c.A0;
                c.V0 = (uint)((int)c.A0 >> 4);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 4, 4, c.V0, prev);
            }
            // Both branches end here, storing the shifted value into the record's +96 word.
            mem.WriteU32(c.V1 + 96u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 96u, c.V0);
            prev = c.A2;
            c.A2 = (uint)((long)c.A2 + 1);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 1, c.A2, prev);
            prev = c.A2;
            c.V0 = (uint)((int)c.A2 < 4 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 6, 4, c.V0, prev);
            if (c.V0 == 0) {
                break;
            }
            prev = c.A1;
            c.A1 = (uint)((long)c.A1 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 4, c.A1, prev);
        }
        prev = c.A1;
        c.A1 = (uint)((long)c.A1 + 4);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 4, c.A1, prev);
        c.A0 = c.S2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
        // The three stage3 helpers below are each called with A0 = S2, in this fixed order, after
        // +96 has been written.
        c.RA = 2148578684u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_stage3.func_8010A300(c, m);
        c.A0 = c.S2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
        c.RA = 2148578692u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_stage3.func_8010A4BC(c, m);
        c.A0 = c.S2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
        c.RA = 2148578700u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_stage3.func_8010A774(c, m);
        c.A1 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        c.V0 = 2147876864u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        prev = c.V0;
        c.A3 = (uint)((long)c.V0 + (-22456));
        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 2, -22456, c.A3, prev);
        // A2 = 255 is the byte value written at +2 of each picked record; A3 holds the table base
        // for this loop.
        c.A2 = 255u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        c.A0 = c.S2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
        while (true) {
            Interrupts.Poll(c, m);
            c.V0 = mem.ReadU32(c.A0 + 116u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 116u, c.V0);
            prev = c.A1;
            // A1 is counted up before the compare, so with a start of 0 the loop writes exactly
            // four records, those indexed at S2+116 through S2+128.
            c.A1 = (uint)((long)c.A1 + 1);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 1, c.A1, prev);
            prev = c.V0;
            c.V1 = c.V0 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, prev);
            lhs = c.V1;
            rhs = c.V0;
            c.V1 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
            prev = c.V1;
            c.V0 = c.V1 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, prev);
            lhs = c.V0;
            rhs = c.V1;
            c.V0 = (uint)((long)lhs - (long)rhs);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
            prev = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
            lhs = c.V0;
            rhs = c.A3;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 7, c.V0, lhs, rhs);
            mem.WriteU8(c.V0 + 2u, (byte)c.A2);
            // A byte store is reported with InvalidateMem rather than a tracked store, so PGXP
            // keeps no precise value for that address.
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 2u, c.A2);
            prev = c.A1;
            c.V0 = (uint)((int)c.A1 < 4 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, 4, c.V0, prev);
            if (c.V0 == 0) {
                break;
            }
            prev = c.A0;
            c.A0 = (uint)((long)c.A0 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 4, c.A0, prev);
        }
        prev = c.A0;
        c.A0 = (uint)((long)c.A0 + 4);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 4, c.A0, prev);
        // The method ends by passing a fixed guest address to Dispatcher.Call with the current
        // context and memory, with no return value handled here.
        Dispatcher.Call(c, m, 2148578768u);
    }
}
