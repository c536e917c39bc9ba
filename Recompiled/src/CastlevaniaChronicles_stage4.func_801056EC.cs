/*
 * Walks 12 consecutive 36-byte records that start at a fixed address. For each record it derives
 * two 32-bit values from 16-bit entries of a halfword table at another fixed address and stores
 * them at record offsets 8 and 12. The high byte at record offset 18 picks two table entries 64
 * slots apart, and each entry is scaled by 7/8. The signed high byte at offset 22 picks a third
 * entry, which supplies a magnitude divided by 512 and a sign for both results. All work runs
 * through CpuContext registers, so T0, T1 and T2 keep their final values, and each step is
 * mirrored to PgxpCpu when CPU tracking is on.
 */
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime;
using System.Runtime.CompilerServices;

namespace Recompiled {
public static partial class CastlevaniaChronicles_stage4 {

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801056EC(CpuContext c, IMemory m) {
        // Reads and writes go through the PSMemory view, while Interrupts.Poll still receives the
        // original IMemory.
        PSMemory p = (PSMemory)m;
        // T1 counts processed records from 0 up to 12.
        c.T1 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(9, 0, c.T1);
        c.V0 = 2147811328;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint temp_V0;
        temp_V0 = c.V0;
        // T2 is the base of the halfword table, and all three lookups below add index*2 to it.
        c.T2 = c.V0 - 4304;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 2, -4304, c.T2, temp_V0);
        c.V0 = 2148663296;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint temp_V0_2;
        temp_V0_2 = c.V0;
        // T0 points at the current record and advances by 36 bytes per pass.
        c.T0 = c.V0 - 18992;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 2, -18992, c.T0, temp_V0_2);
        while (true) {
            // Polling once per record lets pending interrupts be serviced during the 12-pass loop.
            Interrupts.Poll(c, m);
            c.V0 = p.ReadU16(c.T0 + 18U);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.T0 + 18U, c.V0);
            uint temp_V0_3;
            temp_V0_3 = c.V0;
            // ReadU16 zero-extends the value, so A1 is the high byte of offset 18, in the range
            // 0..255.
            c.A1 = c.V0 >> 8;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(5, 2, 8, c.A1, temp_V0_3);
            uint temp_A1;
            temp_A1 = c.A1;
            c.V0 = c.A1 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 1, c.V0, temp_A1);
            uint temp_V0_4;
            uint temp_T2;
            temp_V0_4 = c.V0;
            temp_T2 = c.T2;
            c.V0 = temp_V0_4 + temp_T2;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 10, c.V0, temp_V0_4, temp_T2);
            // The first entry is sign-extended to 32 bits.
            c.V1 = (uint) (short) p.ReadU16(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0, c.V1);
            uint temp_V1;
            temp_V1 = c.V1;
            // 8*V1 - V1 gives A0 = 7*V1.
            c.V0 = c.V1 << 3;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 3, c.V0, temp_V1);
            uint temp_V0_5;
            uint temp_V1_2;
            temp_V0_5 = c.V0;
            temp_V1_2 = c.V1;
            c.A0 = temp_V0_5 - temp_V1_2;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 2, 3, c.A0, temp_V0_5, temp_V1_2);
            uint temp_A0;
            temp_A0 = c.A0;
            // Both branches set V0 = A1+64 for the second lookup. Only a negative product gets +7,
            // so the later arithmetic >>3 rounds toward zero: 700 gives 87, and -700 becomes -693,
            // which gives -87 rather than -88.
            if ((int) temp_A0 >= 0) {
                uint temp_A1_2;
                temp_A1_2 = c.A1;
                c.V0 = c.A1 + 64U;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, 64, c.V0, temp_A1_2);
            } else {
                uint temp_A1_3;
                temp_A1_3 = c.A1;
                c.V0 = c.A1 + 64U;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, 64, c.V0, temp_A1_3);
                uint temp_A0_2;
                temp_A0_2 = c.A0;
                c.A0 = c.A0 + 7U;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 7, c.A0, temp_A0_2);
            }
            uint temp_V0_6;
            temp_V0_6 = c.V0;
            c.V0 = c.V0 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, temp_V0_6);
            uint temp_V0_7;
            uint temp_T2_2;
            temp_V0_7 = c.V0;
            temp_T2_2 = c.T2;
            c.V0 = temp_V0_7 + temp_T2_2;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 10, c.V0, temp_V0_7, temp_T2_2);
            // The second entry sits 64 slots after the first, at index 64..319, with no wrap,
            // unlike the offset-22 index.
            c.V1 = (uint) (short) p.ReadU16(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0, c.V1);
            uint temp_A0_3;
            temp_A0_3 = c.A0;
            // A2 keeps the first scaled value, (7*first)/8.
            c.A2 = (uint) ((int) temp_A0_3 >> 3);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 4, 3, c.A2, temp_A0_3);
            uint temp_V1_3;
            temp_V1_3 = c.V1;
            c.V0 = c.V1 << 3;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 3, c.V0, temp_V1_3);
            uint temp_V0_8;
            uint temp_V1_4;
            temp_V0_8 = c.V0;
            temp_V1_4 = c.V1;
            // The second entry gets the same treatment: times 7, then (below) +7 if negative, then
            // a signed shift right by 3.
            c.A0 = temp_V0_8 - temp_V1_4;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 2, 3, c.A0, temp_V0_8, temp_V1_4);
            uint temp_A0_4;
            temp_A0_4 = c.A0;
            if ((int) temp_A0_4 < 0) {
                uint temp_A0_5;
                temp_A0_5 = c.A0;
                c.A0 = c.A0 + 7U;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 7, c.A0, temp_A0_5);
            }
            // Shifting left by 16 and then arithmetically right by 24 yields bits 8..15 of the
            // offset-22 halfword as a signed byte, so 0xC012 gives -64.
            c.V0 = p.ReadU16(c.T0 + 22U);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.T0 + 22U, c.V0);
            uint temp_V0_9;
            temp_V0_9 = c.V0;
            c.V0 = c.V0 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, temp_V0_9);
            uint temp_V0_10;
            temp_V0_10 = c.V0;
            c.V0 = (uint) ((int) temp_V0_10 >> 24);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 24, c.V0, temp_V0_10);
            uint temp_V0_11;
            temp_V0_11 = c.V0;
            // Adding 64 and masking with 255 wraps the index into 0..255: -64 becomes 0 and 0x30
            // becomes 112.
            c.V0 = c.V0 + 64U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 64, c.V0, temp_V0_11);
            uint temp_V0_12;
            temp_V0_12 = c.V0;
            c.V0 = c.V0 & 255U;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 255, c.V0, temp_V0_12);
            uint temp_V0_13;
            temp_V0_13 = c.V0;
            c.V0 = c.V0 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, temp_V0_13);
            uint temp_V0_14;
            uint temp_T2_3;
            temp_V0_14 = c.V0;
            temp_T2_3 = c.T2;
            c.V0 = temp_V0_14 + temp_T2_3;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 10, c.V0, temp_V0_14, temp_T2_3);
            // This read is not sign-extended, so A3 recovers the sign from the low 16 bits.
            c.V1 = p.ReadU16(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0, c.V1);
            uint temp_A0_6;
            temp_A0_6 = c.A0;
            c.A0 = (uint) ((int) temp_A0_6 >> 3);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 3, c.A0, temp_A0_6);
            uint temp_V1_5;
            temp_V1_5 = c.V1;
            c.V0 = c.V1 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 16, c.V0, temp_V1_5);
            uint temp_V0_15;
            temp_V0_15 = c.V0;
            c.A3 = (uint) ((int) temp_V0_15 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 2, 16, c.A3, temp_V0_15);
            // A1 ends up holding the absolute value in its low 16 bits. For example, 0xFE00 (A3 =
            // -512) gives A1 = 0xFFFF0200, whose low half 0x0200 is 512.
            if ((int) c.A3 >= 0) {
                uint temp_V1_6;
                temp_V1_6 = c.V1;
                c.A1 = temp_V1_6;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 3, c.A1);
            } else {
                uint temp_V1_7;
                temp_V1_7 = c.V1;
                c.A1 = temp_V1_7;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 3, c.A1);
                c.A1 = 0 - c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 0, 3, c.A1, 0, c.V1);
            }
            uint temp_A1_4;
            temp_A1_4 = c.A1;
            c.V0 = c.A1 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 16, c.V0, temp_A1_4);
            uint temp_V0_16;
            temp_V0_16 = c.V0;
            c.V0 = (uint) ((int) temp_V0_16 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, temp_V0_16);
            uint temp_V0_17;
            temp_V0_17 = c.V0;
            // Adding 511 before >>9 rounds toward zero. The value can only be negative here when
            // the entry is 0x8000, because the step above leaves every other entry non-negative.
            if ((int) temp_V0_17 < 0) {
                uint temp_V0_18;
                temp_V0_18 = c.V0;
                c.V0 = c.V0 + 511U;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 511, c.V0, temp_V0_18);
            }
            uint temp_V0_19;
            temp_V0_19 = c.V0;
            // The magnitude is divided by 512, so 512 gives 1 and 300 gives 0.
            c.V0 = (uint) ((int) temp_V0_19 >> 9);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 9, c.V0, temp_V0_19);
            uint temp_A0_7;
            uint temp_V0_20;
            temp_A0_7 = c.A0;
            temp_V0_20 = c.V0;
            long mult;
            // Only LO is kept, which is the low 32 bits of the signed product.
            mult = (long)(int)temp_A0_7 * (long)(int)temp_V0_20;
            c.LO = (uint)mult;
            c.HI = (uint)(mult >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 2, c.HI, c.LO, temp_A0_7, temp_V0_20, true);
            c.A0 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(4, c.A0, c.LO);
            uint temp_A2;
            uint temp_V0_21;
            temp_A2 = c.A2;
            temp_V0_21 = c.V0;
            long mult_2;
            mult_2 = (long)(int)temp_A2 * (long)(int)temp_V0_21;
            c.LO = (uint)mult_2;
            c.HI = (uint)(mult_2 >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(6, 2, c.HI, c.LO, temp_A2, temp_V0_21, true);
            c.A2 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(6, c.A2, c.LO);
            // The table entry's sign is applied after scaling, so both results share it.
            if ((int) c.A3 < 0) {
                uint temp_A0_8;
                temp_A0_8 = c.A0;
                c.A0 = 0 - temp_A0_8;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 0, 4, c.A0, 0, temp_A0_8);
                uint temp_A2_2;
                temp_A2_2 = c.A2;
                c.A2 = 0 - temp_A2_2;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 0, 6, c.A2, 0, temp_A2_2);
            }
            // The second-entry product (A0) goes to offset 8 and the first-entry product (A2) goes
            // to offset 12, each as a 32-bit word.
            p.WriteU32(c.T0 + 8U, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.T0 + 8U, c.A0);
            p.WriteU32(c.T0 + 12U, c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.T0 + 12U, c.A2);
            uint temp_T1;
            temp_T1 = c.T1;
            c.T1 = c.T1 + 1U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, 1, c.T1, temp_T1);
            uint temp_T1_2;
            temp_T1_2 = c.T1;
            // The loop exits after the twelfth record, before T0 is advanced on that pass.
            c.V0 = (uint) ((int) temp_T1_2 < 12 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 9, 12, c.V0, temp_T1_2);
            if (c.V0 == 0U) {
                break;
            }
            uint temp_T0;
            temp_T0 = c.T0;
            c.T0 = c.T0 + 36U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, 36, c.T0, temp_T0);
        }
        uint temp_T0_2;
        temp_T0_2 = c.T0;
        // This final step leaves T0 at the first record + 12*36, which is 432 bytes past the
        // start.
        c.T0 = c.T0 + 36U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, 36, c.T0, temp_T0_2);
        return;
    }

};
};
