/*
 * Steps through 24-byte records starting at V1 - 0x4848, adding each record's words at +8 and +12
 * into its words at +0 and +4. For records whose counter S1 is above the signed word at S2+0xA0, a
 * value built from S2+0x5C and the upper half of the new +4 word is tested against a window around
 * the signed halfword at 0x8005924A. Outside that window, the record's +8 and +12 words are
 * cleared and the count at S2+0xA4 drops by one. Afterwards, a wrapping halfword counter at
 * S2+0x54 is advanced, then the saved registers are reloaded and the 0x40-byte stack frame is
 * released.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage4
    {
        /// <summary>
        /// Works on register state left by its caller: V1 gives the record base, S1 the starting
        /// counter, S2 the block holding the limit, offset and count, and SP the frame of saved
        /// registers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010D4DC_stage4(CpuContext c, IMemory m)
        {
            // The cast requires the IMemory to be a PSMemory; any other implementation throws
            // InvalidCastException here.
            PSMemory e = (PSMemory)m;
            c.V0 = 0x80060000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // 0x80060000 + 0xFFFF924A wraps in 32 bits to 0x8005924A; the halfword read there is
            // sign-extended, so 0xFFD0 becomes -48.
            c.A3 = (uint)(short)e.ReadU16(c.V0 + 0xFFFF924Au); if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.V0 + 0xFFFF924Au, c.A3);
            var pgxpA2_1 = c.V1;
            // Adding 0xFFFFB7B8 subtracts 0x4848 with wraparound, e.g. V1 = 0x80100000 gives A2 =
            // 0x800FB7B8.
            c.A2 = c.V1 + 0xFFFFB7B8u; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 3, unchecked((short)0xB7B8), c.A2, pgxpA2_1);
            var pgxpT0_2 = c.A3;
            // T0 is the window's upper bound, A3 + 304; the lower bound A3 - 48 is formed per
            // record further down.
            c.T0 = c.A3 + 0x0130u; if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 7, unchecked((short)0x0130), c.T0, pgxpT0_2);
            while (true)
            {
                // Polling once per record lets pending interrupts run during a long pass.
                Interrupts.Poll(c, m);
                c.V0 = e.ReadU32(c.A2 + 0x0000u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2 + 0x0000u, c.V0);
                c.V1 = e.ReadU32(c.A2 + 0x0008u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A2 + 0x0008u, c.V1);
                c.A1 = e.ReadU32(c.A2 + 0x0004u); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A2 + 0x0004u, c.A1);
                c.A0 = e.ReadU32(c.A2 + 0x000Cu); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A2 + 0x000Cu, c.A0);
                var pgxpV0_3 = c.V0;
                var pgxpV1_4 = c.V1;
                // Both sums wrap silently on overflow because of unchecked.
                c.V0 = unchecked(pgxpV0_3 + pgxpV1_4); if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, pgxpV0_3, pgxpV1_4);
                var pgxpA1_5 = c.A1;
                var pgxpA0_6 = c.A0;
                c.A1 = unchecked(pgxpA1_5 + pgxpA0_6); if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 4, c.A1, pgxpA1_5, pgxpA0_6);
                e.WriteU32(c.A2 + 0x0000u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A2 + 0x0000u, c.V0);
                e.WriteU32(c.A2 + 0x0004u, c.A1); if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.A2 + 0x0004u, c.A1);
                // The window test runs only when the signed limit at S2+0xA0 is below S1;
                // otherwise the record is only summed.
                c.V0 = e.ReadU32(c.S2 + 0x00A0u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 0x00A0u, c.V0);
                var pgxpV0_7 = c.V0;
                var pgxpS1_8 = c.S1;
                c.V0 = (uint)((int)pgxpV0_7 < (int)pgxpS1_8 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 17, c.V0, pgxpV0_7, pgxpS1_8);
                if (c.V0 != 0)
                {
                    c.A0 = e.ReadU32(c.S2 + 0x005Cu); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 0x005Cu, c.A0);
                    if ((int)c.A0 >= 0)
                    {
                        c.V1 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 4, c.V1);
                    }
                    else
                    {
                        c.V1 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 4, c.V1);
                        var pgxpAt_11 = c.A0;
                        c.V1 = c.A0 + 0x00FFu; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 4, unchecked((short)0x00FF), c.V1, pgxpAt_11);
                    }
                    var pgxpV1_12 = c.V1;
                    // With the +255 bias on negatives, this divides A0 by 256 rounding toward
                    // zero: 300 gives 1, and -300 gives -45 >> 8 = -1 rather than -2.
                    c.V1 = (uint)((int)c.V1 >> 8); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, pgxpV1_12);
                    var pgxpA1_13 = c.A1;
                    // The arithmetic shift keeps the sign of the updated +4 word's upper half, so
                    // 0xFFFE8000 gives -2.
                    c.V0 = (uint)((int)c.A1 >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 5, 16, c.V0, pgxpA1_13);
                    var pgxpV1_14 = c.V1;
                    var pgxpV0_15 = c.V0;
                    c.V1 = unchecked(pgxpV1_14 + pgxpV0_15); if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, pgxpV1_14, pgxpV0_15);
                    var pgxpS7_16 = c.A3;
                    // With A3 = 100 the lower bound is 52 and the upper bound T0 is 404.
                    c.V0 = c.A3 - 0x0030u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 7, unchecked((short)(0xFFD0)), c.V0, pgxpS7_16);
                    var pgxpV1_17 = c.V1;
                    var pgxpV0_18 = c.V0;
                    c.V0 = (uint)((int)pgxpV1_17 < (int)pgxpV0_18 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 2, c.V0, pgxpV1_17, pgxpV0_18);
                    // Below the lower bound the record is reset whatever the T0 comparison gives;
                    // otherwise it is reset only when V1 exceeds T0, so values from A3 - 48 to A3
                    // + 304 inclusive keep the record.
                    bool resetSlot = true;
                    if (c.V0 != 0)
                    {
                        var pgxpT0_19 = c.T0;
                        var pgxpV1_20 = c.V1;
                        c.V0 = (uint)((int)pgxpT0_19 < (int)pgxpV1_20 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 8, 3, c.V0, pgxpT0_19, pgxpV1_20);
                    }
                    else
                    {
                        var pgxpT0_21 = c.T0;
                        var pgxpV1_22 = c.V1;
                        c.V0 = (uint)((int)pgxpT0_21 < (int)pgxpV1_22 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 8, 3, c.V0, pgxpT0_21, pgxpV1_22);
                        resetSlot = c.V0 != 0;
                    }
                    if (resetSlot)
                    {
                        // Zeroing +8 and +12 makes later passes add nothing to this record's +0
                        // and +4 words.
                        e.WriteU32(c.A2 + 0x0008u, 0x00000000u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A2 + 0x0008u, 0x00000000u);
                        e.WriteU32(c.A2 + 0x000Cu, 0x00000000u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A2 + 0x000Cu, 0x00000000u);
                        // The count falls by one per reset, and it is reread below, so resets in
                        // this pass shorten the loop at once.
                        c.V0 = e.ReadU32(c.S2 + 0x00A4u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 0x00A4u, c.V0);
                        var pgxpV0_23 = c.V0;
                        c.V0 = unchecked(pgxpV0_23 - 0x00000001u); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(0xFFFF)), c.V0, pgxpV0_23);
                        e.WriteU32(c.S2 + 0x00A4u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 0x00A4u, c.V0);
                    }
                }
                // The loop is do-while, so the first record is always processed; it stops when S1
                // + 1 is not below the count, compared signed.
                c.V0 = e.ReadU32(c.S2 + 0x00A4u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 0x00A4u, c.V0);
                var pgxpS1_24 = c.S1;
                c.S1 = unchecked(c.S1 + 0x00000001u); if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)(0x1)), c.S1, pgxpS1_24);
                var pgxpS1_25 = c.S1;
                var pgxpV0_26 = c.V0;
                c.V0 = (uint)((int)pgxpS1_25 < (int)pgxpV0_26 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 17, 2, c.V0, pgxpS1_25, pgxpV0_26);
                if (c.V0 == 0) break;
                var pgxpA2_27 = c.A2;
                c.A2 = c.A2 + 0x00000018u; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, unchecked((short)(0x0018)), c.A2, pgxpA2_27);
            }
            var pgxpA2_28 = c.A2;
            // A2 ends one record past the last one processed; nothing below reads it.
            c.A2 = c.A2 + 0x00000018u; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, unchecked((short)(0x0018)), c.A2, pgxpA2_28);
            c.V0 = e.ReadU16(c.S2 + 0x0054u); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 + 0x0054u, c.V0);
            var pgxpV0_29 = c.V0;
            c.V0 = unchecked(pgxpV0_29 + 0x00000001u); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(0x0001)), c.V0, pgxpV0_29);
            e.WriteU16(c.S2 + 0x0054u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S2 + 0x0054u, c.V0);
            var pgxpV0_30 = c.V0;
            c.V0 = c.V0 & 0x0000FFFFu; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)0xFFFF), c.V0, pgxpV0_30);
            var pgxpV0_31 = c.V0;
            // Any incremented value of 257 or more stores 0, so a counter at 256 wraps to 0 and
            // cycles through 0..256.
            c.V0 = (uint)(c.V0 < 0x00000101UL ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, unchecked((ushort)(0x0101)), c.V0, pgxpV0_31);
            if (c.V0 == 0)
            {
                e.WriteU16(c.S2 + 0x0054u, 0x0000); if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S2 + 0x0054u, 0x0000);
            }
            // The saved registers come back from offsets 0x20 to 0x38 of the frame, after their
            // last use above; RA is only loaded, and the C# method returns normally.
            c.RA = e.ReadU32(c.SP + 0x0038u); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x0038u, c.RA);
            c.S5 = e.ReadU32(c.SP + 0x0034u); if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 0x0034u, c.S5);
            c.S4 = e.ReadU32(c.SP + 0x0030u); if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 0x0030u, c.S4);
            c.S3 = e.ReadU32(c.SP + 0x002Cu); if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 0x002Cu, c.S3);
            c.S2 = e.ReadU32(c.SP + 0x0028u); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x0028u, c.S2);
            c.S1 = e.ReadU32(c.SP + 0x0024u); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x0024u, c.S1);
            c.S0 = e.ReadU32(c.SP + 0x0020u); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x0020u, c.S0);
            var pgxpSP_32 = c.SP;
            // Releases the 0x40-byte frame the caller's register values were saved in.
            c.SP = c.SP + 0x00000040u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(0x0040)), c.SP, pgxpSP_32);
        }
    }
}
