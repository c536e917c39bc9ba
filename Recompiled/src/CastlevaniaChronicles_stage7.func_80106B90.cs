/*
 * Runs one pass of a per-record update on 40-byte records addressed by S2, with S5 as the record
 * counter. It takes two words from the structure at S4, offsets them by S6 and turns their upper
 * halves into arguments for func_80012B8C. The result goes to func_8001468C, which fills two
 * halfword slots at SP+16 and SP+18. Those slots become offsets that move the record's position,
 * damp and average its +8/+12 words, and may add to S4+8/S4+12 or fill an 8-byte slot in a global
 * table. While S5 stays below 10 it tail-calls func_80106A00 for the next record; after the tenth
 * it steps two small global record groups, restores the saved registers and returns.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage7
{
    /// <summary>
    /// Takes all input and output through the CPU context and memory. S2 points at the current
    /// record, S4 at a second structure, S5 counts records, and S6 is an addend. SP must point at a
    /// 64-byte frame that already holds the saved registers restored at the end. It returns no
    /// value; its effects are memory writes plus whatever register state is left for func_80106A00
    /// on the early path.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80106B90(CpuContext c, IMemory m)
    {
        // Every load and store here goes through this cast; m itself is only passed on to the
        // callees and to Interrupts.Poll.
        var mem = (PSMemory)m;
        c.A0 = mem.ReadU32((uint)(c.S4 + 24));
        // Each line guarded by Pgxp.CpuTracking reports the operation just done to PgxpCpu, with
        // register numbers (4 = A0, 22 = S6, 31 = RA and so on) and the values. Keep each one next
        // to its operation and keep its register numbers in step with it.
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (uint)(c.S4 + 24), (uint)c.A0);
        c.A1 = mem.ReadU32((uint)(c.S4 + 28));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, (uint)(c.S4 + 28), (uint)c.A1);
        var oldA0 = c.A0;
        var oldS6 = c.S6;
        // S6 is added before the arithmetic shift, so it acts as an offset on the full word. For
        // example 196608 plus 65536 is 262144, which gives 4 after the shift by 16. Negative sums
        // round toward minus infinity: -65537 gives -2.
        c.A0 = (uint)(c.A0 + c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 22, (uint)c.A0, (uint)oldA0, (uint)oldS6);
        var oldA0_1 = c.A0;
        c.A0 = (uint)((int)c.A0 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 16, (uint)c.A0, (uint)oldA0_1);
        var oldA1 = c.A1;
        var oldS6_1 = c.S6;
        c.A1 = (uint)(c.A1 + c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 22, (uint)c.A1, (uint)oldA1, (uint)oldS6_1);
        var oldA1_1 = c.A1;
        c.A1 = (uint)((int)c.A1 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 16, (uint)c.A1, (uint)oldA1_1);
        // RA is loaded with a fixed return address before each call, so code in the callee that
        // reads RA sees the value a real jump-and-link would leave.
        c.RA = 2148559788u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, (uint)c.RA);
        // Takes the two reduced values in A0 and A1 and returns a value in V0, which is kept in S1
        // and then passed on as A0.
        CastlevaniaChronicles_main.func_80012B8C(c, m);
        c.S1 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, (uint)c.S1);
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, (uint)c.A0);
        // addiu $a1, $sp, 0x10
        c.A1 = (uint)(c.SP + 16);
        // A1 and A2 point at two halfword scratch slots inside this frame. They are read back as
        // signed halfwords right after func_8001468C returns.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (short)16, (uint)c.A1, (uint)c.SP);
        // addiu $a2, $sp, 0x12
        c.A2 = (uint)(c.SP + 18);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)18, (uint)c.A2, (uint)c.SP);
        var oldA02 = c.A0;
        // Keeps the low 7 bits and drops 3 more, so the halfword stored at S2+16 is always 0..15.
        // For example a result of 90 gives 90 & 127 = 90, and 90 >> 3 = 11. The argument in A0 is
        // left unchanged for the call.
        c.V0 = (uint)(c.A0 & 127);
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 4, (ushort)127, (uint)c.V0, (uint)oldA02);
        var oldV0 = c.V0;
        c.V0 = (uint)((int)c.V0 >> 3);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 3, (uint)c.V0, (uint)oldV0);
        mem.WriteU16((uint)(c.S2 + 16), (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(c.S2 + 16), (uint)c.V0);
        c.RA = 2148559820u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, (uint)c.RA);
        CastlevaniaChronicles_main.func_8001468C(c, m);
        // Both returned halfwords are sign-extended, then scaled by 16 (shifted left 4) below.
        c.S1 = (uint)((short)mem.ReadU16((uint)(c.SP + 16)));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(17, (uint)(c.SP + 16), (uint)c.S1);
        c.A3 = (uint)((short)mem.ReadU16((uint)(c.SP + 18)));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(7, (uint)(c.SP + 18), (uint)c.A3);
        // The words at S4+24 and S4+28 are reloaded because A0 and A1 were shifted and then
        // overwritten by the two calls.
        c.V0 = mem.ReadU32((uint)(c.S4 + 24));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.S4 + 24), (uint)c.V0);
        c.V1 = mem.ReadU32((uint)(c.S4 + 28));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.S4 + 28), (uint)c.V1);
        var oldS1 = c.S1;
        c.S1 = (uint)(c.S1 << 4);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(17, 17, 4, (uint)c.S1, (uint)oldS1);
        var oldA3 = c.A3;
        c.A3 = (uint)(c.A3 << 4);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 7, 4, (uint)c.A3, (uint)oldA3);
        var oldV0_1 = c.V0;
        var oldS1_1 = c.S1;
        // T0 and T1 are the new X and Y: the S4 words plus 16 times the returned offsets.
        c.T0 = (uint)(c.V0 + c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Add(8, 2, 17, (uint)c.T0, (uint)oldV0_1, (uint)oldS1_1);
        var oldV1 = c.V1;
        var oldA3_1 = c.A3;
        c.T1 = (uint)(c.V1 + c.A3);
        if (Pgxp.CpuTracking) PgxpCpu.Add(9, 3, 7, (uint)c.T1, (uint)oldV1, (uint)oldA3_1);
        // The old words at S2+0 and S2+4 are read before they are replaced, so the movement deltas
        // S0 = newX - oldX and S3 = newY - oldY can be formed.
        c.V0 = mem.ReadU32((uint)(c.S2));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.S2), (uint)c.V0);
        c.V1 = mem.ReadU32((uint)(c.S2 + 4));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.S2 + 4), (uint)c.V1);
        mem.WriteU32((uint)(c.S2), (uint)c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(8, (uint)(c.S2), (uint)c.T0);
        mem.WriteU32((uint)(c.S2 + 4), (uint)c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(9, (uint)(c.S2 + 4), (uint)c.T1);
        var oldT0 = c.T0;
        var oldV0_2 = c.V0;
        c.S0 = (uint)(c.T0 - c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 8, 2, (uint)c.S0, (uint)oldT0, (uint)oldV0_2);
        var oldT1 = c.T1;
        var oldV1_1 = c.V1;
        c.S3 = (uint)(c.T1 - c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sub(19, 9, 3, (uint)c.S3, (uint)oldT1, (uint)oldV1_1);
        var oldS0 = c.S0;
        c.V0 = (uint)(c.S0 << 4);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 4, (uint)c.V0, (uint)oldS0);
        var oldV02 = c.V0;
        var oldS02 = c.S0;
        // Shift-and-subtract gives A0 = 16*dx - dx = 15*dx without a multiply.
        c.A0 = (uint)(c.V0 - c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 2, 16, (uint)c.A0, (uint)oldV02, (uint)oldS02);
        var oldS1_2 = c.S1;
        var oldT0_1 = c.T0;
        // T0 already includes one scaled offset, so S2+24 and S2+28 get the S4 word plus twice
        // that offset.
        c.V0 = (uint)(c.S1 + c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 17, 8, (uint)c.V0, (uint)oldS1_2, (uint)oldT0_1);
        mem.WriteU32((uint)(c.S2 + 24), (uint)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.S2 + 24), (uint)c.V0);
        var oldA3_2 = c.A3;
        var oldT1_1 = c.T1;
        c.V0 = (uint)(c.A3 + c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 7, 9, (uint)c.V0, (uint)oldA3_2, (uint)oldT1_1);
        mem.WriteU32((uint)(c.S2 + 28), (uint)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.S2 + 28), (uint)c.V0);
        // Adding 63 to a negative value before the arithmetic shift by 6 makes the division by 64
        // round toward zero. For example dx = -10 gives A0 = -150, then -87, and -87 >> 6 = -2,
        // which is trunc(-150/64). For dx = 10 the result is 150 >> 6 = 2.
        if ((int)c.A0 < 0)
        {
            var oldA0_2 = c.A0;
            c.A0 = (uint)(c.A0 + 63);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)63, (uint)c.A0, (uint)oldA0_2);
        }
        var oldS3 = c.S3;
        c.V0 = (uint)(c.S3 << 4);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 19, 4, (uint)c.V0, (uint)oldS3);
        var oldV0_3 = c.V0;
        var oldS3_1 = c.S3;
        c.V0 = (uint)(c.V0 - c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 19, (uint)c.V0, (uint)oldV0_3, (uint)oldS3_1);
        var oldA0_3 = c.A0;
        // S0 and S3 end up as 15*delta/64, truncated. They are added to the words at S2+8 and
        // S2+12 just below.
        c.S0 = (uint)((int)c.A0 >> 6);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 4, 6, (uint)c.S0, (uint)oldA0_3);
        if ((int)c.V0 < 0)
        {
            var oldV0_4 = c.V0;
            c.V0 = (uint)(c.V0 + 63);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)63, (uint)c.V0, (uint)oldV0_4);
        }
        var oldV0_5 = c.V0;
        c.S3 = (uint)((int)c.V0 >> 6);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(19, 2, 6, (uint)c.S3, (uint)oldV0_5);
        c.S1 = mem.ReadU32((uint)(c.S2 + 8));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, (uint)(c.S2 + 8), (uint)c.S1);
        c.A3 = mem.ReadU32((uint)(c.S2 + 12));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(7, (uint)(c.S2 + 12), (uint)c.A3);
        var oldS1_3 = c.S1;
        var oldS0_1 = c.S0;
        c.S1 = (uint)(c.S1 + c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Add(17, 17, 16, (uint)c.S1, (uint)oldS1_3, (uint)oldS0_1);
        var oldS1_4 = c.S1;
        // V0 = 2*S1 + S1 = 3*S1. After the +3 correction for negatives, the shift by 2 gives
        // trunc(3*S1/4). For example 20 + 2 = 22 gives 66 >> 2 = 16, and -22 gives -66 + 3 = -63,
        // then -16.
        c.V0 = (uint)(c.S1 << 1);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 1, (uint)c.V0, (uint)oldS1_4);
        var oldV0_6 = c.V0;
        var oldS1_5 = c.S1;
        c.V0 = (uint)(c.V0 + c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 17, (uint)c.V0, (uint)oldV0_6, (uint)oldS1_5);
        var oldA3_3 = c.A3;
        var oldS3_2 = c.S3;
        c.A3 = (uint)(c.A3 + c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Add(7, 7, 19, (uint)c.A3, (uint)oldA3_3, (uint)oldS3_2);
        if ((int)c.V0 < 0)
        {
            var oldV0_7 = c.V0;
            c.V0 = (uint)(c.V0 + 3);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)3, (uint)c.V0, (uint)oldV0_7);
        }
        var oldV0_8 = c.V0;
        c.S1 = (uint)((int)c.V0 >> 2);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(17, 2, 2, (uint)c.S1, (uint)oldV0_8);
        var oldA3_5 = c.A3;
        c.V0 = (uint)(c.A3 << 1);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 7, 1, (uint)c.V0, (uint)oldA3_5);
        var oldV0_9 = c.V0;
        var oldA3_6 = c.A3;
        c.V1 = (uint)(c.V0 + c.A3);
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 2, 7, (uint)c.V1, (uint)oldV0_9, (uint)oldA3_6);
        // A0 takes the damped X before it is averaged, and this unaveraged value is what gets
        // stored at S2+32.
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, (uint)c.A0);
        if ((int)c.V1 < 0)
        {
            var oldV1_2 = c.V1;
            c.V1 = (uint)(c.V1 + 3);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)3, (uint)c.V1, (uint)oldV1_2);
        }
        var oldV1_3 = c.V1;
        c.A3 = (uint)((int)c.V1 >> 2);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 3, 2, (uint)c.A3, (uint)oldV1_3);
        c.V0 = mem.ReadU32((uint)(c.S2 + 32));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.S2 + 32), (uint)c.V0);
        // V1 likewise keeps the damped Y before averaging, for the store to S2+36.
        c.V1 = c.A3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(3, 7, (uint)c.V1);
        var oldS1_6 = c.S1;
        var oldV0_10 = c.V0;
        // Averages the damped value with the previous S2+32 word (and below, S2+36 for Y),
        // rounding toward minus infinity. For example 16 and 11 give 27 >> 1 = 13.
        c.S1 = (uint)(c.S1 + c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Add(17, 17, 2, (uint)c.S1, (uint)oldS1_6, (uint)oldV0_10);
        var oldS1_7 = c.S1;
        c.S1 = (uint)((int)c.S1 >> 1);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(17, 17, 1, (uint)c.S1, (uint)oldS1_7);
        c.V0 = mem.ReadU32((uint)(c.S2 + 36));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.S2 + 36), (uint)c.V0);
        c.S0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 17, (uint)c.S0);
        var oldA3_7 = c.A3;
        var oldV0_11 = c.V0;
        c.A3 = (uint)(c.A3 + c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Add(7, 7, 2, (uint)c.A3, (uint)oldA3_7, (uint)oldV0_11);
        var oldA3_8 = c.A3;
        c.A3 = (uint)((int)c.A3 >> 1);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 7, 1, (uint)c.A3, (uint)oldA3_8);
        // Reads the halfword at S2+20 sign-extended. Masking with 32768 leaves a non-zero value
        // exactly when that halfword's top bit is set, that is, when it is negative.
        c.V0 = (uint)((short)mem.ReadU16((uint)(c.S2 + 20)));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)(c.S2 + 20), (uint)c.V0);
        var oldV0_22 = c.V0;
        c.V0 = (uint)(c.V0 & 32768);
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)32768, (uint)c.V0, (uint)oldV0_22);
        c.S3 = c.A3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 7, (uint)c.S3);
        // With the flag set, the averaged X and Y stored back into the record are divided by 8,
        // rounding toward minus infinity.
        if (c.V0 != 0)
        {
            var oldS1_8 = c.S1;
            c.S0 = (uint)((int)c.S1 >> 3);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 17, 3, (uint)c.S0, (uint)oldS1_8);
            var oldA3_9 = c.A3;
            c.S3 = (uint)((int)c.A3 >> 3);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(19, 7, 3, (uint)c.S3, (uint)oldA3_9);
        }
        mem.WriteU32((uint)(c.S2 + 12), (uint)c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, (uint)(c.S2 + 12), (uint)c.S3);
        c.V0 = c.S3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 19, (uint)c.V0);
        mem.WriteU32((uint)(c.S2 + 36), (uint)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, (uint)(c.S2 + 36), (uint)c.V1);
        // The flag is read again because V1 was reused to carry the damped Y into S2+36.
        c.V1 = (uint)((short)mem.ReadU16((uint)(c.S2 + 20)));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (uint)(c.S2 + 20), (uint)c.V1);
        var oldV0_12 = c.V0;
        // V0 still equals S3 here, so the word written at S2+12 is the averaged (or /8) Y plus
        // 16384. That later store is the value S2+12 keeps.
        c.V0 = (uint)(c.V0 + 16384);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)16384, (uint)c.V0, (uint)oldV0_12);
        mem.WriteU32((uint)(c.S2 + 8), (uint)c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (uint)(c.S2 + 8), (uint)c.S0);
        mem.WriteU32((uint)(c.S2 + 32), (uint)c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, (uint)(c.S2 + 32), (uint)c.A0);
        var oldV12 = c.V1;
        c.V1 = (uint)(c.V1 & 32768);
        if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, (ushort)32768, (uint)c.V1, (uint)oldV12);
        mem.WriteU32((uint)(c.S2 + 12), (uint)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.S2 + 12), (uint)c.V0);
        // With the flag clear, the record keeps the full averaged values and S4+8 and S4+12 each
        // gain one eighth of them instead. The /8 form goes either to the record or to S4, never
        // to both.
        if (c.V1 == 0)
        {
            var oldS1_9 = c.S1;
            c.S1 = (uint)((int)c.S1 >> 3);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(17, 17, 3, (uint)c.S1, (uint)oldS1_9);
            var oldA3_10 = c.A3;
            c.A3 = (uint)((int)c.A3 >> 3);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 7, 3, (uint)c.A3, (uint)oldA3_10);
            c.V0 = mem.ReadU32((uint)(c.S4 + 8));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.S4 + 8), (uint)c.V0);
            c.V1 = mem.ReadU32((uint)(c.S4 + 12));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.S4 + 12), (uint)c.V1);
            var oldV0_13 = c.V0;
            var oldS1_10 = c.S1;
            c.V0 = (uint)(c.V0 + c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 17, (uint)c.V0, (uint)oldV0_13, (uint)oldS1_10);
            var oldV1_4 = c.V1;
            var oldA3_11 = c.A3;
            c.V1 = (uint)(c.V1 + c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 7, (uint)c.V1, (uint)oldV1_4, (uint)oldA3_11);
            mem.WriteU32((uint)(c.S4 + 8), (uint)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.S4 + 8), (uint)c.V0);
            mem.WriteU32((uint)(c.S4 + 12), (uint)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, (uint)(c.S4 + 12), (uint)c.V1);
        }
        // A signed global halfword selects a 180-byte block. A value of -1 skips the table write.
        c.V0 = 2148663296u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, (uint)c.V0);
        c.V1 = (uint)((short)mem.ReadU16((uint)(c.V0 - 1240)));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (uint)(c.V0 - 1240), (uint)c.V1);
        c.V0 = 4294967295u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, (uint)c.V0);
        // On this path, and on the S5 < 2 path below, only V0 changes, and V0 is overwritten by
        // the counter test after the branch. So only records with S5 from 2 to 9 write table
        // slots.
        if (c.V1 == c.V0)
        {
            var oldS5 = c.S5;
            c.V0 = (uint)((int)c.S5 < 2 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 21, (short)2, (uint)c.V0, (uint)oldS5);
        }
        else
        {
            var oldS5 = c.S5;
            c.V0 = (uint)((int)c.S5 < 2 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 21, (short)2, (uint)c.V0, (uint)oldS5);
            if (c.V0 != 0)
            {
                var oldV1_5 = c.V1;
                c.V0 = (uint)(c.V1 << 1);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, (uint)c.V0, (uint)oldV1_5);
            }
            else
            {
                var oldV1_6 = c.V1;
                c.V0 = (uint)(c.V1 << 1);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, (uint)c.V0, (uint)oldV1_6);
                var oldV0_14 = c.V0;
                var oldV1_7 = c.V1;
                c.V0 = (uint)(c.V0 + c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, (uint)c.V0, (uint)oldV0_14, (uint)oldV1_7);
                var oldV0_15 = c.V0;
                // V0 = 3n, then V1 = 16*V0 - V0 = 45n, and the shift by 2 gives 180n. For example
                // n = 2 gives 6, then 90, then 360.
                c.V1 = (uint)(c.V0 << 4);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 4, (uint)c.V1, (uint)oldV0_15);
                var oldV1_8 = c.V1;
                var oldV0_16 = c.V0;
                c.V1 = (uint)(c.V1 - c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, (uint)c.V1, (uint)oldV1_8, (uint)oldV0_16);
                var oldV1_9 = c.V1;
                c.V1 = (uint)(c.V1 << 2);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, (uint)c.V1, (uint)oldV1_9);
                // Two fixed bases 2 bytes apart are set up. A2 (block plus the first base)
                // supplies reference words at +88 and +92, and A1 (block plus the second base plus
                // the slot offset) receives the four halfwords written below.
                c.T2 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(10, (uint)c.T2);
                var oldT2 = c.T2;
                c.T2 = (uint)(c.T2 - 22456);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, (short)(-22456), (uint)c.T2, (uint)oldT2);
                var oldV1_10 = c.V1;
                var oldT2_1 = c.T2;
                c.A2 = (uint)(c.V1 + c.T2);
                if (Pgxp.CpuTracking) PgxpCpu.Add(6, 3, 10, (uint)c.A2, (uint)oldV1_10, (uint)oldT2_1);
                c.T2 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(10, (uint)c.T2);
                var oldT2_2 = c.T2;
                c.T2 = (uint)(c.T2 - 22454);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, (short)(-22454), (uint)c.T2, (uint)oldT2_2);
                c.V0 = mem.ReadU32((uint)(c.S2));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.S2), (uint)c.V0);
                c.A0 = mem.ReadU32((uint)(c.A2 + 88));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (uint)(c.A2 + 88), (uint)c.A0);
                var oldV0_17 = c.V0;
                // The record's X word is shifted down 8, the reference word is subtracted, and the
                // difference is divided by 256 toward zero before 5 is subtracted. For example X
                // >> 8 = 300 with a reference of 44 gives 256, then 1, then -4 written at A1.
                c.V0 = (uint)((int)c.V0 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, (uint)c.V0, (uint)oldV0_17);
                var oldV0_18 = c.V0;
                var oldA0_7 = c.A0;
                c.A0 = (uint)(c.V0 - c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 2, 4, (uint)c.A0, (uint)oldV0_18, (uint)oldA0_7);
                var oldS5_1 = c.S5;
                // S5*8 picks this record's 8-byte slot inside the 180-byte block. With S5 limited
                // to 2..9 the highest slot starts at byte 72.
                c.V0 = (uint)(c.S5 << 3);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 21, 3, (uint)c.V0, (uint)oldS5_1);
                var oldV1_11 = c.V1;
                var oldV0_19 = c.V0;
                c.V1 = (uint)(c.V1 + c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, (uint)c.V1, (uint)oldV1_11, (uint)oldV0_19);
                var oldV1_12 = c.V1;
                var oldT2_3 = c.T2;
                c.A1 = (uint)(c.V1 + c.T2);
                if (Pgxp.CpuTracking) PgxpCpu.Add(5, 3, 10, (uint)c.A1, (uint)oldV1_12, (uint)oldT2_3);
                if ((int)c.A0 < 0)
                {
                    var oldA0_5 = c.A0;
                    c.A0 = (uint)(c.A0 + 255);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)255, (uint)c.A0, (uint)oldA0_5);
                }
                var oldA0_8 = c.A0;
                c.V0 = (uint)((int)c.A0 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 4, 8, (uint)c.V0, (uint)oldA0_8);
                var oldV0_23 = c.V0;
                c.V0 = (uint)(c.V0 - 5);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-5), (uint)c.V0, (uint)oldV0_23);
                mem.WriteU16((uint)(c.A1), (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(c.A1), (uint)c.V0);
                c.V0 = mem.ReadU32((uint)(c.S2 + 4));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.S2 + 4), (uint)c.V0);
                c.V1 = mem.ReadU32((uint)(c.A2 + 92));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.A2 + 92), (uint)c.V1);
                var oldV03 = c.V0;
                c.V0 = (uint)((int)c.V0 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, (uint)c.V0, (uint)oldV03);
                var oldV04 = c.V0;
                var oldV1_14 = c.V1;
                c.V0 = (uint)(c.V0 - c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, (uint)c.V0, (uint)oldV04, (uint)oldV1_14);
                // Same rounding as for X: adding 255 to a negative difference makes the shift by 8
                // truncate toward zero before the 5 is subtracted.
                if ((int)c.V0 < 0)
                {
                    var oldV07 = c.V0;
                    c.V0 = (uint)(c.V0 + 255);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)255, (uint)c.V0, (uint)oldV07);
                }
                var oldV08 = c.V0;
                c.V0 = (uint)((int)c.V0 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, (uint)c.V0, (uint)oldV08);
                var oldV09 = c.V0;
                c.V0 = (uint)(c.V0 - 5);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-5), (uint)c.V0, (uint)oldV09);
                mem.WriteU16((uint)(c.A1 + 2), (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(c.A1 + 2), (uint)c.V0);
                // Both remaining halfwords of the slot, at +4 and +6, are set to 10.
                c.V0 = 10u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, (uint)c.V0);
                mem.WriteU16((uint)(c.A1 + 4), (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(c.A1 + 4), (uint)c.V0);
                mem.WriteU16((uint)(c.A1 + 6), (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(c.A1 + 6), (uint)c.V0);
            }
        }
        var oldS52 = c.S5;
        // S5 now counts the record just finished. While it is below 10, S2 moves to the next
        // 40-byte record and control passes to func_80106A00. Nothing after this branch runs on
        // that path.
        c.S5 = (uint)(c.S5 + 1);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, (short)1, (uint)c.S5, (uint)oldS52);
        var oldS53 = c.S5;
        c.V0 = (uint)((int)c.S5 < 10 ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 21, (short)10, (uint)c.V0, (uint)oldS53);
        if (c.V0 != 0)
        {
            var oldS2 = c.S2;
            c.S2 = (uint)(c.S2 + 40);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)40, (uint)c.S2, (uint)oldS2);
            func_80106A00(c, m);
            return;
        }
        var oldS22 = c.S2;
        c.S2 = (uint)(c.S2 + 40);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)40, (uint)c.S2, (uint)oldS22);
        // The first global group is processed with S5 running from 10 to 13. That is four records,
        // 40 bytes apart, starting at the address built in A2 below.
        c.S5 = 10u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(21, (uint)c.S5);
        // T1 holds the -1 marker for active records, T0 the signed limit for the +4 word, and A3
        // the -4 marker written when that limit is passed.
        c.T1 = 4294967295u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(9, (uint)c.T1);
        c.T0 = 16711680u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(8, (uint)c.T0);
        c.A3 = 4294967292u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(7, (uint)c.A3);
        c.V0 = 2148663296u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, (uint)c.V0);
        var oldV0_20 = c.V0;
        c.V0 = (uint)(c.V0 - 1120);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-1120), (uint)c.V0, (uint)oldV0_20);
        var oldV0_21 = c.V0;
        c.A2 = (uint)(c.V0 + 400);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 2, (short)400, (uint)c.A2, (uint)oldV0_21);
        while (true)
        {
            // Pending interrupts are polled once per record so they are serviced during the loop.
            Interrupts.Poll(c, m);
            c.V0 = (uint)((short)mem.ReadU16((uint)(c.A2 + 18)));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)(c.A2 + 18), (uint)c.V0);
            // Only records whose halfword at +18 is -1 are touched. The others are skipped but
            // still counted.
            if (c.V0 == c.T1)
            {
                c.V0 = mem.ReadU32((uint)(c.A2 + 4));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.A2 + 4), (uint)c.V0);
                var oldT02 = c.T0;
                var oldV05 = c.V0;
                // When the +4 word exceeds the limit, +18 becomes -4 (stored as its low 16 bits).
                // From then on the record no longer matches -1 and is skipped on later passes.
                c.V0 = (uint)((int)oldT02 < (int)oldV05 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 8, 2, (uint)c.V0, (uint)oldT02, (uint)oldV05);
                if (c.V0 != 0)
                {
                    mem.WriteU16((uint)(c.A2 + 18), (ushort)c.A3);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(7, (uint)(c.A2 + 18), (uint)c.A3);
                }
                else
                {
                    c.V0 = mem.ReadU32((uint)(c.A2));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.A2), (uint)c.V0);
                    c.A0 = mem.ReadU32((uint)(c.A2 + 8));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (uint)(c.A2 + 8), (uint)c.A0);
                    c.V1 = mem.ReadU32((uint)(c.A2 + 4));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.A2 + 4), (uint)c.V1);
                    c.A1 = mem.ReadU32((uint)(c.A2 + 12));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, (uint)(c.A2 + 12), (uint)c.A1);
                    var oldV06 = c.V0;
                    var oldA03 = c.A0;
                    // One step adds +8 to +0 and the old +12 to +4, then raises +12 by 16384. The
                    // next step's change to +4 is therefore 16384 larger. For example with +12 =
                    // 0, +4 is unchanged now and grows by 16384 next time.
                    c.V0 = (uint)(c.V0 + c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, (uint)c.V0, (uint)oldV06, (uint)oldA03);
                    var oldV13 = c.V1;
                    var oldA1_2 = c.A1;
                    c.V1 = (uint)(c.V1 + c.A1);
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, (uint)c.V1, (uint)oldV13, (uint)oldA1_2);
                    mem.WriteU32((uint)(c.A2), (uint)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.A2), (uint)c.V0);
                    c.V0 = c.A1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 5, (uint)c.V0);
                    mem.WriteU32((uint)(c.A2 + 4), (uint)c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, (uint)(c.A2 + 4), (uint)c.V1);
                    // The halfword at +16 is read as 0..65535, then incremented and masked to 4
                    // bits, so it cycles 0..15. For example 15 becomes 0.
                    c.V1 = (ushort)((short)mem.ReadU16((uint)(c.A2 + 16)));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (uint)(c.A2 + 16), (uint)c.V1);
                    var oldV0_26 = c.V0;
                    c.V0 = (uint)(c.V0 + 16384);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)16384, (uint)c.V0, (uint)oldV0_26);
                    mem.WriteU32((uint)(c.A2 + 12), (uint)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.A2 + 12), (uint)c.V0);
                    var oldV1_15 = c.V1;
                    c.V1 = (uint)(c.V1 + 1);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)1, (uint)c.V1, (uint)oldV1_15);
                    var oldV1_16 = c.V1;
                    c.V1 = (uint)(c.V1 & 15);
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, (ushort)15, (uint)c.V1, (uint)oldV1_16);
                    mem.WriteU16((uint)(c.A2 + 16), (ushort)c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, (uint)(c.A2 + 16), (uint)c.V1);
                }
            }
            var oldS54 = c.S5;
            c.S5 = (uint)(c.S5 + 1);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, (short)1, (uint)c.S5, (uint)oldS54);
            var oldS55 = c.S5;
            c.V0 = (uint)((int)c.S5 < 14 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 21, (short)14, (uint)c.V0, (uint)oldS55);
            // The loop ends once S5 reaches 14, after the record at S5 = 13. A2 advances only when
            // another record follows.
            if (c.V0 == 0) break;
            var oldA22 = c.A2;
            c.A2 = (uint)(c.A2 + 40);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short)40, (uint)c.A2, (uint)oldA22);
        }
        var oldA23 = c.A2;
        c.A2 = (uint)(c.A2 + 40);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short)40, (uint)c.A2, (uint)oldA23);
        // The second group holds two records (S5 = 0 and 1) at another global address. They follow
        // the same rules with a different limit in A3, and have no +16 counter.
        c.S5 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(21, 0, (uint)c.S5);
        c.T0 = 4294967295u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(8, (uint)c.T0);
        c.A3 = 14614528u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(7, (uint)c.A3);
        c.A2 = 4294967292u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, (uint)c.A2);
        c.V0 = 2148663296u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, (uint)c.V0);
        var oldV0_27 = c.V0;
        c.A1 = (uint)(c.V0 - 1208);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 2, (short)(-1208), (uint)c.A1, (uint)oldV0_27);
        while (true)
        {
            Interrupts.Poll(c, m);
            c.V0 = (uint)((short)mem.ReadU16((uint)(c.A1 + 18)));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)(c.A1 + 18), (uint)c.V0);
            if (c.V0 == c.T0)
            {
                c.V0 = mem.ReadU32((uint)(c.A1 + 4));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.A1 + 4), (uint)c.V0);
                var oldA32 = c.A3;
                var oldV010 = c.V0;
                c.V0 = (uint)((int)oldA32 < (int)oldV010 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 7, 2, (uint)c.V0, (uint)oldA32, (uint)oldV010);
                if (c.V0 != 0)
                {
                    mem.WriteU16((uint)(c.A1 + 18), (ushort)c.A2);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(6, (uint)(c.A1 + 18), (uint)c.A2);
                }
                else
                {
                    c.V0 = mem.ReadU32((uint)(c.A1));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.A1), (uint)c.V0);
                    c.V1 = mem.ReadU32((uint)(c.A1 + 8));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.A1 + 8), (uint)c.V1);
                    // A0 keeps the old +12 word, so +4 advances by the value from before the 16384
                    // increase, in the same order as the first group.
                    c.A0 = mem.ReadU32((uint)(c.A1 + 12));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (uint)(c.A1 + 12), (uint)c.A0);
                    var oldV011 = c.V0;
                    var oldV1_17 = c.V1;
                    c.V0 = (uint)(c.V0 + c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, (uint)c.V0, (uint)oldV011, (uint)oldV1_17);
                    c.V1 = c.A0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(3, 4, (uint)c.V1);
                    mem.WriteU32((uint)(c.A1), (uint)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.A1), (uint)c.V0);
                    c.V0 = mem.ReadU32((uint)(c.A1 + 4));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.A1 + 4), (uint)c.V0);
                    var oldV14 = c.V1;
                    c.V1 = (uint)(c.V1 + 16384);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)16384, (uint)c.V1, (uint)oldV14);
                    mem.WriteU32((uint)(c.A1 + 12), (uint)c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, (uint)(c.A1 + 12), (uint)c.V1);
                    var oldV012 = c.V0;
                    var oldA0_6 = c.A0;
                    c.V0 = (uint)(c.V0 + c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, (uint)c.V0, (uint)oldV012, (uint)oldA0_6);
                    mem.WriteU32((uint)(c.A1 + 4), (uint)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.A1 + 4), (uint)c.V0);
                }
            }
            var oldS56 = c.S5;
            c.S5 = (uint)(c.S5 + 1);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, (short)1, (uint)c.S5, (uint)oldS56);
            var oldS57 = c.S5;
            c.V0 = (uint)((int)c.S5 < 2 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 21, (short)2, (uint)c.V0, (uint)oldS57);
            if (c.V0 == 0) break;
            var oldA12 = c.A1;
            c.A1 = (uint)(c.A1 + 40);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)40, (uint)c.A1, (uint)oldA12);
        }
        var oldA13 = c.A1;
        c.A1 = (uint)(c.A1 + 40);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)40, (uint)c.A1, (uint)oldA13);
        // Restores RA, FP and S7 down to S0 from frame slots 24..60 and releases the 64-byte
        // frame. This also drops the S5, S2 and scratch values used above, so the caller sees its
        // own saved registers.
        c.RA = mem.ReadU32((uint)(c.SP + 60));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (uint)(c.SP + 60), (uint)c.RA);
        c.FP = mem.ReadU32((uint)(c.SP + 56));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(30, (uint)(c.SP + 56), (uint)c.FP);
        c.S7 = mem.ReadU32((uint)(c.SP + 52));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(23, (uint)(c.SP + 52), (uint)c.S7);
        c.S6 = mem.ReadU32((uint)(c.SP + 48));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, (uint)(c.SP + 48), (uint)c.S6);
        c.S5 = mem.ReadU32((uint)(c.SP + 44));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, (uint)(c.SP + 44), (uint)c.S5);
        c.S4 = mem.ReadU32((uint)(c.SP + 40));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, (uint)(c.SP + 40), (uint)c.S4);
        c.S3 = mem.ReadU32((uint)(c.SP + 36));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, (uint)(c.SP + 36), (uint)c.S3);
        c.S2 = mem.ReadU32((uint)(c.SP + 32));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, (uint)(c.SP + 32), (uint)c.S2);
        c.S1 = mem.ReadU32((uint)(c.SP + 28));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, (uint)(c.SP + 28), (uint)c.S1);
        c.S0 = mem.ReadU32((uint)(c.SP + 24));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (uint)(c.SP + 24), (uint)c.S0);
        var oldSP = c.SP;
        c.SP = (uint)(c.SP + 64);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)64, (uint)c.SP, (uint)oldSP);
        return;
    }
}
