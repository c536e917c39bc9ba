/*
 * Walks a chain of records in a table of 180-byte entries and writes running, scaled sums into
 * each record. The record at A0 supplies a starting index from its byte at offset 8. The first
 * loop follows each record's byte 8 to the next index and keeps six indices in a 24-byte stack
 * frame. The second loop visits five of them, from the farthest back to the nearest, and adds each
 * record's words at 120 and 124, times A0's word at 140 and shifted right by 4, to totals seeded
 * from A0's words at 104 and 108. It stores those totals at offsets 88 and 92, and A0's own record
 * is updated the same way last.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static unsafe partial class CastlevaniaChronicles_stage2 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010958C_stage2(CpuContext c, IMemory m) {
        var memory = (PSMemory) m;
        {
            uint curSp = c.SP;
            // Reserves six words at SP+0 through SP+20, one slot per index in the chain; the
            // matching add at the end releases them. When Pgxp.CpuTracking is set, each step
            // reports its register operation to PgxpCpu as well.
            c.SP = (uint) unchecked(c.SP - 24);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi((int)29, (int)29, (short)(-24), c.SP, curSp);
            }
        }

        c.A1 = (uint)0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move((int)5, (int)0, c.A1);
        }

        // Upper half of the table base; the -22456 adjustment below turns it into the address of
        // entry 0, kept in A2 for the first loop.
        c.V1 = 2147876864u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui((int)3, c.V1);
        }

        // T0 and T1 hold the running totals, seeded from A0's words at 104 and 108, and are
        // carried across every record visited below.
        c.T0 = unchecked((uint)(int)(memory.ReadU32(c.A0 + 104)));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw((int)8, c.A0 + 104, c.T0);
        }

        c.T1 = unchecked((uint)(int)(memory.ReadU32(c.A0 + 108)));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw((int)9, c.A0 + 108, c.T1);
        }

        // T2 is the single multiplier applied to every record's words at 120 and 124, including
        // A0's own.
        c.T2 = unchecked((uint)(int)(memory.ReadU32(c.A0 + 140)));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw((int)10, c.A0 + 140, c.T2);
        }

        // Byte load, so the index is zero-extended to 0..255; the tracker is told to invalidate V0
        // instead of recording a load.
        c.V0 = (uint)memory.ReadU8(c.A0 + 8);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate((int)2);
        }

        uint oldA2Hi = c.V1;
        c.A2 = unchecked(c.V1 - 22456u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi((int)6, (int)3, (short)(-22456), c.A2, oldA2Hi);
        }

        // Slot 0 holds the first index in the chain, taken from A0's record.
        memory.WriteU32(c.SP + 0, c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw((int)2, c.SP + 0, c.V0);
        }

        uint oldV0Sll = c.A1;
        c.V0 = unchecked(c.A1 << 2);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll((int)2, (int)5, 2, c.V0, oldV0Sll);
        }

        // Each pass reads the index in slot A1, finds that entry and stores its byte 8 in slot
        // A1+1. A1 runs 0 to 4, so slots 1 to 5 are filled and the loop leaves A1 = 5.
        while (true) {
            // Polled once per iteration, as in the second loop, so interrupts can be serviced
            // while the loop runs.
            Interrupts.Poll(c, m);
            uint oldSp = c.SP;
            uint shift = c.V0;
            c.V0 = unchecked(oldSp + shift);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add((int)2, (int)29, (int)2, c.V0, oldSp, shift);
            }

            uint oldA1 = c.A1;
            c.V1 = unchecked(c.A1 + 1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi((int)3, (int)5, (short)1, c.V1, oldA1);
            }

            uint address = c.V0;
            c.V0 = unchecked((uint)(int)(memory.ReadU32(address)));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw((int)2, address, c.V0);
            }

            c.A1 = c.V1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move((int)5, (int)3, c.A1);
            }

            uint oldV2Sll = c.V0;
            // These shift, add and subtract steps compute index*180: first 3i, then 48i, 45i and
            // 180i. For index 3 they give 9, 144, 135 and then 540, which is 3*180.
            c.V1 = unchecked(c.V0 << 1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll((int)3, (int)2, 1, c.V1, oldV2Sll);
            }

            uint vOld = c.V1;
            uint vNew = c.V0;
            c.V1 = unchecked(vOld + vNew);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add((int)3, (int)3, (int)2, c.V1, vOld, vNew);
            }

            uint tOld = c.V1;
            c.V0 = unchecked(c.V1 << 4);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll((int)2, (int)3, 4, c.V0, tOld);
            }

            uint v0Save = c.V0;
            uint v1Save = c.V1;
            c.V0 = unchecked(v0Save - v1Save);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sub((int)2, (int)2, (int)3, c.V0, v0Save, v1Save);
            }

            uint tmp1 = c.V0;
            c.V0 = unchecked(c.V0 << 2);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll((int)2, (int)2, 2, c.V0, tmp1);
            }

            uint vv0 = c.V0;
            uint a2Val = c.A2;
            // Entry address = table base + 180*index, so each of the 256 possible byte values
            // selects an entry.
            c.V1 = unchecked(vv0 + a2Val);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add((int)3, (int)2, (int)6, c.V1, vv0, a2Val);
            }

            uint a1Save = c.A1;
            c.V0 = unchecked(c.A1 << 2);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll((int)2, (int)5, 2, c.V0, a1Save);
            }

            // Byte 8 of this entry is the index of the next record in the chain.
            c.V1 = (uint)memory.ReadU8(c.V1 + 8);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate((int)3);
            }

            uint spVal = c.SP;
            uint v0Val = c.V0;
            c.V0 = unchecked(spVal + v0Val);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add((int)2, (int)29, (int)2, c.V0, spVal, v0Val);
            }

            memory.WriteU32(c.V0 + 0, c.V1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw((int)3, c.V0 + 0, c.V1);
            }

            uint oldA1Slti = c.A1;
            // Signed compare on the already incremented A1, so the body runs for A1 = 0..4 before
            // it, and the loop stops once A1 reaches 5.
            c.V0 = (int)oldA1Slti < 5 ? 1u : 0u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slti((int)2, (int)5, (short)5, c.V0, oldA1Slti);
            }

            if (c.V0 == 0) {
                break;
            }

            uint oldV0Sll2 = c.A1;
            c.V0 = unchecked(c.A1 << 2);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll((int)2, (int)5, 2, c.V0, oldV0Sll2);
            }
        }

        {
            uint oldV0Sll3 = c.A1;
            c.V0 = unchecked(c.A1 << 2);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll((int)2, (int)5, 2, c.V0, oldV0Sll3);
            }
        }

        // A1 counts 4 down to -1, so the second loop runs exactly five times.
        c.A1 = (uint)4;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const((int)5, c.A1);
        }

        c.V0 = 2147876864u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui((int)2, c.V0);
        }
        uint oldV0Lui = c.V0;
        c.T3 = unchecked(c.V0 - 22456u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi((int)11, (int)2, (short)(-22456), c.T3, oldV0Lui);
        }

        {
            uint t_2736 = c.SP;
            // A3 starts at slot 4 and steps back one word per pass, reading slots 4, 3, 2, 1 and 0
            // in that order.
            c.A3 = unchecked(c.SP + 16u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi((int)7, (int)29, (short)16, c.A3, t_2736);
            }
        }

        // Processing runs from the far end of the chain toward A0. Each record's stored totals
        // therefore include its own contribution and those of every record visited before it.
        while (true) {
            Interrupts.Poll(c, m);
            c.V0 = unchecked((uint)(int)(memory.ReadU32(c.A3)));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw((int)2, c.A3, c.V0);
            }

            c.V1 = unchecked(c.V0 << 1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll((int)3, (int)2, 1, c.V1, c.V0);
            }

            {
                uint t_2737 = c.V1;
                uint t_2738 = c.V0;
                c.V1 = unchecked(t_2737 + t_2738);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add((int)3, (int)3, (int)2, c.V1, t_2737, t_2738);
                }
            }

            c.V0 = unchecked(c.V1 << 4);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll((int)2, (int)3, 4, c.V0, c.V1);
            }

            {
                uint t_2739 = c.V0;
                uint t_2740 = c.V1;
                c.V0 = unchecked(t_2739 - t_2740);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sub((int)2, (int)2, (int)3, c.V0, t_2739, t_2740);
                }
            }

            {
                uint t_2740b = c.V0;
                c.V0 = unchecked(c.V0 << 2);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll((int)2, (int)2, 2, c.V0, t_2740b);
                }
            }

            {
                uint t_2741 = c.V0;
                uint t_2742 = c.T3;
                c.V1 = unchecked(t_2741 + t_2742);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add((int)3, (int)2, (int)11, c.V1, t_2741, t_2742);
                }
            }

            // Word at 120 of the current entry, scaled below by T2 into the X total kept in T0.
            c.V0 = unchecked((uint)(int)(memory.ReadU32(c.V1 + 120)));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw((int)2, c.V1 + 120, c.V0);
            }

            {
                uint t_2743 = c.V0;
                uint t_2744 = c.T2;
                // Signed 64-bit product. Only the low 32 bits are read afterward, through LO; HI
                // is written but not read in this routine.
                long multiplicand_2694 = (long)(int)t_2743;
                long multiplier_2694 = (long)(int)t_2744;
                long product_2694 = multiplicand_2694 * multiplier_2694;
                c.LO = (uint)product_2694;
                c.HI = (uint)(product_2694 >> 32);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Mult((int)2, (int)10, c.HI, c.LO, t_2743, t_2744, true);
                }
            }

            // T5 keeps the first product because the next multiply overwrites LO.
            c.T5 = c.LO;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Mflo((int)13, c.T5, c.LO);
            }

            c.V0 = unchecked((uint)(int)(memory.ReadU32(c.V1 + 124)));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw((int)2, c.V1 + 124, c.V0);
            }

            {
                uint t_2745 = c.V0;
                uint t_2746 = c.T2;
                long multiplicand_2695 = (long)(int)t_2745;
                long multiplier_2695 = (long)(int)t_2746;
                long product_2695 = multiplicand_2695 * multiplier_2695;
                c.LO = (uint)product_2695;
                c.HI = (uint)(product_2695 >> 32);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Mult((int)2, (int)10, c.HI, c.LO, t_2745, t_2746, true);
                }
            }

            {
                uint t_2747 = c.A3;
                // A3 and A1 are stepped here, ahead of the stores, and the exit test below uses
                // the decremented A1.
                c.A3 = unchecked(c.A3 - 4u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi((int)7, (int)7, (short)(-4), c.A3, t_2747);
                }
            }

            {
                uint t_2748 = c.A1;
                c.A1 = unchecked(c.A1 - 1u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi((int)5, (int)5, (short)(-1), c.A1, t_2748);
                }
            }

            {
                uint t_2749 = c.T5;
                // Arithmetic shift divides by 16, rounding toward negative infinity. For example,
                // 100 times a scale of 32 gives 3200, which shifts to 200. But -5 times 1 gives -1
                // here, not 0.
                c.V0 = (uint)((int)c.T5 >> 4);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sra((int)2, (int)13, 4, c.V0, t_2749);
                }
            }

            {
                uint t_2750 = c.T0;
                uint t_2751 = c.V0;
                c.T0 = unchecked(t_2750 + t_2751);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add((int)8, (int)8, (int)2, c.T0, t_2750, t_2751);
                }
            }

            // Stores the X running total into this entry.
            memory.WriteU32(c.V1 + 88, c.T0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw((int)8, c.V1 + 88, c.T0);
            }

            // LO now holds the second product, the word at 124 times T2.
            c.A2 = c.LO;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Mflo((int)6, c.A2, c.LO);
            }

            c.V0 = (uint)((int)c.A2 >> 4);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sra((int)2, (int)6, 4, c.V0, c.A2);
            }

            {
                uint t_2752 = c.T1;
                uint t_2753 = c.V0;
                c.T1 = unchecked(t_2752 + t_2753);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add((int)9, (int)9, (int)2, c.T1, t_2752, t_2753);
                }
            }

            // The exit test comes before the Y store, so on the last pass the identical store
            // after the loop writes it instead. Either way, every pass stores both totals into its
            // own entry.
            if ((int)c.A1 < 0) {
                break;
            }

            memory.WriteU32(c.V1 + 92, c.T1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw((int)9, c.V1 + 92, c.T1);
            }
        }

        // Y total for the entry at slot 0, the last one the loop visited.
        memory.WriteU32(c.V1 + 92, c.T1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw((int)9, c.V1 + 92, c.T1);
        }

        // A0's own record comes last, with the same scale and shift. Its words at 88 and 92 end up
        // holding the seeds plus the contributions of all five chain entries and its own.
        c.V0 = unchecked((uint)(int)(memory.ReadU32(c.A0 + 120)));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw((int)2, c.A0 + 120, c.V0);
        }

        {
            uint t_2754 = c.V0;
            uint t_2755 = c.T2;
            long multiplicand_2696 = (long)(int)t_2754;
            long multiplier_2696 = (long)(int)t_2755;
            long product_2696 = multiplicand_2696 * multiplier_2696;
            c.LO = (uint)product_2696;
            c.HI = (uint)(product_2696 >> 32);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Mult((int)2, (int)10, c.HI, c.LO, t_2754, t_2755, true);
            }
        }

        c.A1 = c.LO;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Mflo((int)5, c.A1, c.LO);
        }

        c.V0 = unchecked((uint)(int)(memory.ReadU32(c.A0 + 124)));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw((int)2, c.A0 + 124, c.V0);
        }

        {
            uint t_2756 = c.V0;
            uint t_2757 = c.T2;
            long multiplicand_2697 = (long)(int)t_2756;
            long multiplier_2697 = (long)(int)t_2757;
            long product_2697 = multiplicand_2697 * multiplier_2697;
            c.LO = (uint)product_2697;
            c.HI = (uint)(product_2697 >> 32);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Mult((int)2, (int)10, c.HI, c.LO, t_2756, t_2757, true);
            }
        }

        {
            uint t_2758 = c.A1;
            c.V0 = (uint)((int)c.A1 >> 4);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sra((int)2, (int)5, 4, c.V0, t_2758);
            }
        }

        {
            uint t_2759 = c.T0;
            uint t_2760 = c.V0;
            c.T0 = unchecked(t_2759 + t_2760);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add((int)8, (int)8, (int)2, c.T0, t_2759, t_2760);
            }
        }

        // Final X total, written back to A0's record.
        memory.WriteU32(c.A0 + 88, c.T0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw((int)8, c.A0 + 88, c.T0);
        }

        c.V1 = c.LO;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Mflo((int)3, c.V1, c.LO);
        }

        c.V0 = (uint)((int)c.V1 >> 4);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sra((int)2, (int)3, 4, c.V0, c.V1);
        }

        {
            uint t_2761 = c.T1;
            uint t_2762 = c.V0;
            c.T1 = unchecked(t_2761 + t_2762);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add((int)9, (int)9, (int)2, c.T1, t_2761, t_2762);
            }
        }

        // Final Y total, written back to A0's record.
        memory.WriteU32(c.A0 + 92, c.T1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw((int)9, c.A0 + 92, c.T1);
        }

        {
            uint t_2763 = c.SP;
            // Releases the six-word frame. The index slots are not read again after this point.
            c.SP = unchecked(c.SP + 24u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi((int)29, (int)29, (short)24, c.SP, t_2763);
            }
        }
    }
}
