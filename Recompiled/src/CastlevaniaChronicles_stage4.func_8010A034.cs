/*
 * Fills up to four 180-byte records in a table based at S7, one per loop pass. Each pass builds an
 * argument block on the stack from two words at FP+104 and FP+108, each divided by 256, and calls
 * func_8002921C to get a slot index; a result of -1 ends the loop early. For each slot it writes
 * fields of the record at S7 + index*180. It then calls func_8001468C with S3 as a signed 16-bit
 * value and two stack halfwords as outputs, and stores those outputs divided by 16. S3 starts 22
 * away from the incoming V1 and moves by 14 each pass, while S4 counts passes; the tail restores
 * the saved registers and releases the 80-byte stack frame.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using Pgxp = RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage4
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8010A034_stage4(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        CpuContext ctx = c;
        uint v1Source = ctx.V1;
        ctx.V0 = ctx.V1 & 128u;
        // Each PgxpCpu call mirrors the operation just done, using MIPS register numbers (2 = V0,
        // 3 = V1, 19 = S3 and so on), and only runs while CPU tracking is on.
        if (Pgxp.Pgxp.CpuTracking)
            Pgxp.PgxpCpu.Andi(2, 3, (ushort)128, ctx.V0, v1Source);
        uint s3Source;
        // With bit 7 of V1 set, S3 = V1 + 22; for example, V1 = 144 gives 166.
        if (ctx.V0 != 0)
        {
            s3Source = ctx.V1;
            ctx.S3 = ctx.V1 + 22u;
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Addi(19, 3, unchecked((short)22), ctx.S3, s3Source);
        }
        else
        {
            // With bit 7 clear, the +22 result is overwritten at once, so S3 ends at V1 - 22; for
            // example, V1 = 100 gives 78.
            uint incSource = ctx.V1;
            ctx.S3 = ctx.V1 + 22u;
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Addi(19, 3, unchecked((short)22), ctx.S3, incSource);
            uint decSource = ctx.V1;
            ctx.S3 = ctx.V1 - 22u;
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Addi(19, 3, unchecked((short)-22), ctx.S3, decSource);
        }
        // S4 counts finished passes and stays within 0..3 inside the loop, which caps the loop at
        // four passes.
        ctx.S4 = 0u;
        if (Pgxp.Pgxp.CpuTracking)
            Pgxp.PgxpCpu.Move(20, 0, ctx.S4);
        ctx.V0 = 2147876864u;
        if (Pgxp.Pgxp.CpuTracking)
            Pgxp.PgxpCpu.Lui(2, ctx.V0);
        uint tableUpper = ctx.V0;
        // S7 is the base of the 180-byte record table that the slot number from each pass indexes
        // into.
        ctx.S7 = ctx.V0 - 22456u;
        if (Pgxp.Pgxp.CpuTracking)
            Pgxp.PgxpCpu.Addi(23, 2, unchecked((short)-22456), ctx.S7, tableUpper);
        while (true)
        {
            Interrupts.Poll(ctx, m);
            ctx.V0 = 91u;
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Const(2, ctx.V0);
            // Builds the block that A0 points to at SP+16: the word 91 at +20, a scaled word at
            // +16 and a scaled byte at +24.
            mem.WriteU32(ctx.SP + 20, ctx.V0);
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Sw(2, ctx.SP + 20, ctx.V0);
            ctx.V0 = mem.ReadU32(ctx.FP + 104);
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Lw(2, ctx.FP + 104, ctx.V0);
            // Adding 255 before the arithmetic shift makes the divide by 256 round toward zero:
            // -300 becomes -45 and then -1, where a plain shift would give -2.
            if ((int)ctx.V0 < 0)
            {
                uint xNegative = ctx.V0;
                ctx.V0 = ctx.V0 + 255u;
                if (Pgxp.Pgxp.CpuTracking)
                    Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)255), ctx.V0, xNegative);
            }
            uint xFixed = ctx.V0;
            ctx.V0 = (uint)((int)ctx.V0 >> 8);
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Sra(2, 2, 8, ctx.V0, xFixed);
            mem.WriteU32(ctx.SP + 16, ctx.V0);
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Sw(2, ctx.SP + 16, ctx.V0);
            ctx.V0 = mem.ReadU32(ctx.FP + 108);
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Lw(2, ctx.FP + 108, ctx.V0);
            // The word at FP+108 is divided by 256 the same way, and only its low byte is stored.
            if ((int)ctx.V0 < 0)
            {
                uint yNegative = ctx.V0;
                ctx.V0 = ctx.V0 + 255u;
                if (Pgxp.Pgxp.CpuTracking)
                    Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)255), ctx.V0, yNegative);
            }
            uint yFixed = ctx.V0;
            ctx.V0 = (uint)((int)ctx.V0 >> 8);
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Sra(2, 2, 8, ctx.V0, yFixed);
            mem.WriteU8(ctx.SP + 24, (byte)ctx.V0);
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.InvalidateMem(ctx.SP + 24, ctx.V0);
            uint spForArgs = ctx.SP;
            ctx.A0 = ctx.SP + 16;
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Addi(4, 29, unchecked((short)16), ctx.A0, spForArgs);
            // RA is loaded with a fixed return address before each call, which is what the callee
            // sees after a jump-and-link.
            ctx.RA = 2148573336u;
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Const(31, ctx.RA);
            CastlevaniaChronicles_main.func_8002921C(c, m);
            // The V0 returned by the call is kept in S1 as the slot index for this pass.
            ctx.S1 = ctx.V0;
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Move(17, 2, ctx.S1);
            ctx.V0 = uint.MaxValue;
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Const(2, ctx.V0);
            // A result of 0xFFFFFFFF (-1) leaves the loop before any record is touched, and S4
            // keeps the number of passes already finished.
            if (ctx.S1 == ctx.V0)
            {
                uint s3OnExit = ctx.S3;
                // On this exit A0 holds S3 shifted left by 16 without the shift back, and it still
                // holds that value when the function returns.
                ctx.A0 = ctx.S3 << 16;
                if (Pgxp.Pgxp.CpuTracking)
                    Pgxp.PgxpCpu.Sll(4, 19, 16, ctx.A0, s3OnExit);
                break;
            }
            uint s3Value = ctx.S3;
            // Shifting left and then arithmetically right by 16 sign-extends the low half of S3,
            // so 0xFFF2 becomes -14.
            ctx.A0 = ctx.S3 << 16;
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Sll(4, 19, 16, ctx.A0, s3Value);
            uint a0Shifted = ctx.A0;
            ctx.A0 = (uint)(((int)ctx.A0) >> 16);
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Sra(4, 4, 16, ctx.A0, a0Shifted);
            uint spForA1 = ctx.SP;
            // A1 and A2 point at two stack halfwords, which are read back from SP+32 and SP+34
            // after func_8001468C returns.
            ctx.A1 = ctx.SP + 32;
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Addi(5, 29, unchecked((short)32), ctx.A1, spForA1);
            uint spForA2 = ctx.SP;
            ctx.A2 = ctx.SP + 34;
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Addi(6, 29, unchecked((short)34), ctx.A2, spForA2);
            uint slotIndex = ctx.S1;
            // Computes S1 * 180 with shifts and adds: 3*S1, then 48*S1, minus 3*S1 gives 45*S1,
            // then times 4 gives 180*S1. For S1 = 2 the steps are 6, 96, 90 and 360.
            ctx.V1 = ctx.S1 << 1;
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Sll(3, 17, 1, ctx.V1, slotIndex);
            uint slotDoubled = ctx.V1;
            uint slotAddend = ctx.S1;
            ctx.V1 = slotDoubled + slotAddend;
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Add(3, 3, 17, ctx.V1, slotDoubled, slotAddend);
            uint slotTripled = ctx.V1;
            ctx.V0 = ctx.V1 << 4;
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Sll(2, 3, 4, ctx.V0, slotTripled);
            uint slotTimes48 = ctx.V0;
            uint slotTripledSub = ctx.V1;
            ctx.V0 = slotTimes48 - slotTripledSub;
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Sub(2, 2, 3, ctx.V0, slotTimes48, slotTripledSub);
            uint slotTimes45 = ctx.V0;
            ctx.S2 = ctx.V0 << 2;
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Sll(18, 2, 2, ctx.S2, slotTimes45);
            uint entryOffset = ctx.S2;
            uint entryTable = ctx.S7;
            // S0 addresses this slot's record for the rest of the pass, and S2 keeps the byte
            // offset for use with the second base below.
            ctx.S0 = entryOffset + entryTable;
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Add(16, 18, 23, ctx.S0, entryOffset, entryTable);
            uint counterValue = ctx.S4;
            // S4 is within 0..3 here, so the mask leaves it unchanged and the record gets its pass
            // number at offset 120.
            ctx.V0 = ctx.S4 & 3u;
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Andi(2, 20, (ushort)3, ctx.V0, counterValue);
            mem.WriteU32(ctx.S0 + 120, ctx.V0);
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Sw(2, ctx.S0 + 120, ctx.V0);
            // S5 and S6 are never set in this function, so every record receives the values the
            // caller left in them.
            mem.WriteU32(ctx.S0 + 88, ctx.S5);
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Sw(21, ctx.S0 + 88, ctx.S5);
            mem.WriteU32(ctx.S0 + 92, ctx.S6);
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Sw(22, ctx.S0 + 92, ctx.S6);
            ctx.RA = 2148573408u;
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Const(31, ctx.RA);
            // Runs with A0 = the sign-extended S3 and with A1 and A2 pointing at the stack
            // outputs.
            CastlevaniaChronicles_main.func_8001468C(c, m);
            ctx.V0 = unchecked((uint)(short)mem.ReadU16(ctx.SP + 32));
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Lh(2, ctx.SP + 32, ctx.V0);
            // A0 keeps the raw signed halfword so that its sign can pick the flag byte later; only
            // V0 receives the +15 bias.
            if ((int)ctx.V0 >= 0)
            {
                ctx.A0 = ctx.V0;
                if (Pgxp.Pgxp.CpuTracking)
                    Pgxp.PgxpCpu.Move(4, 2, ctx.A0);
            }
            else
            {
                ctx.A0 = ctx.V0;
                if (Pgxp.Pgxp.CpuTracking)
                    Pgxp.PgxpCpu.Move(4, 2, ctx.A0);
                // Adding 15 before shifting right by 4 divides by 16 rounding toward zero: -20
                // becomes -5 and then -1.
                uint xOffsetNegative = ctx.V0;
                ctx.V0 = ctx.V0 + 15u;
                if (Pgxp.Pgxp.CpuTracking)
                    Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)15), ctx.V0, xOffsetNegative);
            }
            ctx.V1 = unchecked((uint)(short)mem.ReadU16(ctx.SP + 34));
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Lh(3, ctx.SP + 34, ctx.V1);
            uint xOffset = ctx.V0;
            ctx.V0 = (uint)(((int)ctx.V0) >> 4);
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Sra(2, 2, 4, ctx.V0, xOffset);
            // The x quotient is stored at offset 96 on both branches, and only the negative y path
            // adds the bias.
            if ((int)ctx.V1 >= 0)
            {
                mem.WriteU32(ctx.S0 + 96, ctx.V0);
                if (Pgxp.Pgxp.CpuTracking)
                    Pgxp.PgxpCpu.Sw(2, ctx.S0 + 96, ctx.V0);
            }
            else
            {
                mem.WriteU32(ctx.S0 + 96, ctx.V0);
                if (Pgxp.Pgxp.CpuTracking)
                    Pgxp.PgxpCpu.Sw(2, ctx.S0 + 96, ctx.V0);
                uint yOffsetNegative = ctx.V1;
                ctx.V1 = ctx.V1 + 15u;
                if (Pgxp.Pgxp.CpuTracking)
                    Pgxp.PgxpCpu.Addi(3, 3, unchecked((short)15), ctx.V1, yOffsetNegative);
            }
            uint yOffset = ctx.V1;
            ctx.V0 = (uint)(((int)ctx.V1) >> 4);
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Sra(2, 3, 4, ctx.V0, yOffset);
            ctx.T0 = 2147876864u;
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Lui(8, ctx.T0);
            uint boxTableUpper = ctx.T0;
            // This base is 18 above the one in S7, so V1 = S0 + 18 and the four halfwords land at
            // offsets 18, 20, 22 and 24 of the same record.
            ctx.T0 = ctx.T0 - 22438u;
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Addi(8, 8, unchecked((short)-22438), ctx.T0, boxTableUpper);
            uint boxOffset = ctx.S2;
            uint boxTable = ctx.T0;
            ctx.V1 = boxOffset + boxTable;
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Add(3, 18, 8, ctx.V1, boxOffset, boxTable);
            mem.WriteU32(ctx.S0 + 100, ctx.V0);
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Sw(2, ctx.S0 + 100, ctx.V0);
            // 0xFFFFFFFB truncates to the halfword -5, which is written twice, followed by 10
            // written twice.
            ctx.V0 = 4294967291u;
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Const(2, ctx.V0);
            mem.WriteU16(ctx.V1, (ushort)ctx.V0);
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Sh(2, ctx.V1, ctx.V0);
            mem.WriteU16(ctx.V1 + 2, (ushort)ctx.V0);
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Sh(2, ctx.V1 + 2, ctx.V0);
            ctx.V0 = 10u;
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Const(2, ctx.V0);
            mem.WriteU16(ctx.V1 + 4, (ushort)ctx.V0);
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Sh(2, ctx.V1 + 4, ctx.V0);
            // The sign of the raw x output sets byte 6 of the record to 1 when it is non-negative
            // and to 0 when it is negative.
            if ((int)ctx.A0 >= 0)
            {
                mem.WriteU16(ctx.V1 + 6, (ushort)ctx.V0);
                if (Pgxp.Pgxp.CpuTracking)
                    Pgxp.PgxpCpu.Sh(2, ctx.V1 + 6, ctx.V0);
                ctx.V0 = 1u;
                if (Pgxp.Pgxp.CpuTracking)
                    Pgxp.PgxpCpu.Const(2, ctx.V0);
                mem.WriteU8(ctx.S0 + 6, (byte)ctx.V0);
                if (Pgxp.Pgxp.CpuTracking)
                    Pgxp.PgxpCpu.InvalidateMem(ctx.S0 + 6, ctx.V0);
            }
            else
            {
                mem.WriteU16(ctx.V1 + 6, (ushort)ctx.V0);
                if (Pgxp.Pgxp.CpuTracking)
                    Pgxp.PgxpCpu.Sh(2, ctx.V1 + 6, ctx.V0);
                mem.WriteU8(ctx.S0 + 6, (byte)0);
                if (Pgxp.Pgxp.CpuTracking)
                    Pgxp.PgxpCpu.InvalidateMem(ctx.S0 + 6, 0);
            }
            uint s3Flag = ctx.S3;
            // S3 steps by 14 in the direction its own bit 7 picks, so it can swing back and forth,
            // for example 112, 126, 140, 126.
            ctx.V0 = ctx.S3 & 128u;
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Andi(2, 19, (ushort)128, ctx.V0, s3Flag);
            if (ctx.V0 == 0)
            {
                uint s3Up = ctx.S3;
                ctx.S3 = ctx.S3 + 14u;
                if (Pgxp.Pgxp.CpuTracking)
                    Pgxp.PgxpCpu.Addi(19, 19, unchecked((short)14), ctx.S3, s3Up);
            }
            else
            {
                uint s3Down = ctx.S3;
                ctx.S3 = ctx.S3 - 14u;
                if (Pgxp.Pgxp.CpuTracking)
                    Pgxp.PgxpCpu.Addi(19, 19, unchecked((short)-14), ctx.S3, s3Down);
            }
            uint counterBefore = ctx.S4;
            // The count goes up before the end test, so four successful passes leave S4 = 4.
            ctx.S4 = ctx.S4 + 1u;
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Addi(20, 20, unchecked((short)1), ctx.S4, counterBefore);
            uint entryIndex = ctx.S1;
            // Recomputes the record address S7 + S1*180 into V1, which gives the same value as S0.
            ctx.V0 = ctx.S1 << 1;
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Sll(2, 17, 1, ctx.V0, entryIndex);
            uint entryDoubled = ctx.V0;
            uint entryAddend = ctx.S1;
            ctx.V0 = entryDoubled + entryAddend;
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Add(2, 2, 17, ctx.V0, entryDoubled, entryAddend);
            uint entryTripled = ctx.V0;
            ctx.V1 = ctx.V0 << 4;
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Sll(3, 2, 4, ctx.V1, entryTripled);
            uint entryTimes48 = ctx.V1;
            uint entryTripledSub = ctx.V0;
            ctx.V1 = entryTimes48 - entryTripledSub;
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Sub(3, 3, 2, ctx.V1, entryTimes48, entryTripledSub);
            uint entryTimes45 = ctx.V1;
            ctx.V1 = ctx.V1 << 2;
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Sll(3, 3, 2, ctx.V1, entryTimes45);
            uint entryByteOffset = ctx.V1;
            uint entryTableBase = ctx.S7;
            ctx.V1 = entryByteOffset + entryTableBase;
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Add(3, 3, 23, ctx.V1, entryByteOffset, entryTableBase);
            ctx.V0 = 1u;
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Const(2, ctx.V0);
            // Every pass that gets this far sets byte 16 to 1 and byte 3 to 3, and clears byte 5.
            mem.WriteU8(ctx.V1 + 16, (byte)ctx.V0);
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.InvalidateMem(ctx.V1 + 16, ctx.V0);
            ctx.V0 = 3u;
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Const(2, ctx.V0);
            mem.WriteU8(ctx.V1 + 3, (byte)ctx.V0);
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.InvalidateMem(ctx.V1 + 3, ctx.V0);
            uint counterNow = ctx.S4;
            // Leaves the loop after the fourth pass; byte 5 is cleared on both outcomes of this
            // test.
            ctx.V0 = (uint)(((int)ctx.S4) < 4 ? 1 : 0);
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Slti(2, 20, unchecked((short)4), ctx.V0, counterNow);
            if (ctx.V0 == 0)
            {
                mem.WriteU8(ctx.V1 + 5, (byte)0);
                if (Pgxp.Pgxp.CpuTracking)
                    Pgxp.PgxpCpu.InvalidateMem(ctx.V1 + 5, 0);
                break;
            }
            mem.WriteU8(ctx.V1 + 5, (byte)0);
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.InvalidateMem(ctx.V1 + 5, 0);
        }
        // Restores RA, FP and S0 through S7 from SP+40 to SP+76 and releases the 80-byte frame;
        // these offsets must match where the registers were saved.
        ctx.RA = mem.ReadU32(ctx.SP + 76);
        if (Pgxp.Pgxp.CpuTracking)
            Pgxp.PgxpCpu.Lw(31, ctx.SP + 76, ctx.RA);
        ctx.FP = mem.ReadU32(ctx.SP + 72);
        if (Pgxp.Pgxp.CpuTracking)
            Pgxp.PgxpCpu.Lw(30, ctx.SP + 72, ctx.FP);
        ctx.S7 = mem.ReadU32(ctx.SP + 68);
        if (Pgxp.Pgxp.CpuTracking)
            Pgxp.PgxpCpu.Lw(23, ctx.SP + 68, ctx.S7);
        ctx.S6 = mem.ReadU32(ctx.SP + 64);
        if (Pgxp.Pgxp.CpuTracking)
            Pgxp.PgxpCpu.Lw(22, ctx.SP + 64, ctx.S6);
        ctx.S5 = mem.ReadU32(ctx.SP + 60);
        if (Pgxp.Pgxp.CpuTracking)
            Pgxp.PgxpCpu.Lw(21, ctx.SP + 60, ctx.S5);
        ctx.S4 = mem.ReadU32(ctx.SP + 56);
        if (Pgxp.Pgxp.CpuTracking)
            Pgxp.PgxpCpu.Lw(20, ctx.SP + 56, ctx.S4);
        ctx.S3 = mem.ReadU32(ctx.SP + 52);
        if (Pgxp.Pgxp.CpuTracking)
            Pgxp.PgxpCpu.Lw(19, ctx.SP + 52, ctx.S3);
        ctx.S2 = mem.ReadU32(ctx.SP + 48);
        if (Pgxp.Pgxp.CpuTracking)
            Pgxp.PgxpCpu.Lw(18, ctx.SP + 48, ctx.S2);
        ctx.S1 = mem.ReadU32(ctx.SP + 44);
        if (Pgxp.Pgxp.CpuTracking)
            Pgxp.PgxpCpu.Lw(17, ctx.SP + 44, ctx.S1);
        ctx.S0 = mem.ReadU32(ctx.SP + 40);
        if (Pgxp.Pgxp.CpuTracking)
            Pgxp.PgxpCpu.Lw(16, ctx.SP + 40, ctx.S0);
        uint spBefore = ctx.SP;
        ctx.SP = ctx.SP + 80;
        if (Pgxp.Pgxp.CpuTracking)
            Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)80), ctx.SP, spBefore);
    }
}
