/*
 * Positions two entries of a table of 180-byte entries relative to a reference, using the MIPS
 * register state in CpuContext and reads and writes through PSMemory. The table base is entry V0
 * minus 22456, and the origin entry sits entry V1 bytes past that base. For each entry, its words
 * at offsets 88 and 92 are subtracted from a reference pair and divided by 256, rounding toward
 * zero. The entry indexed by the word at A0+128 always gets halfwords at offsets 18 to 24. The
 * entry indexed by the word at A0+116 then has its byte at offset 10 either cleared, or set to 1
 * and given halfwords picked by the range of the word at A0+136. Each step is mirrored to PGXP
 * tracking when that is enabled.
 */
namespace Recompiled
{
    using System.Buffers;
    using System.Buffers.Binary;
    using System.Runtime.CompilerServices;
    
    using RecompOne.Runtime;
    using RecompOne.Runtime.Pgxp;
    using RecompOne.Runtime.Context;
    using RecompOne.Runtime.Memory;
    
    public static partial class CastlevaniaChronicles_stage3
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010A860_stage3(CpuContext c, IMemory m)
        {
            PSMemory psm = (PSMemory)m;
            // Holds the incoming V0 as the source operand for the tracking call. T1 becomes the
            // table base and is reused for both entry lookups later, so nothing may overwrite it
            // in between.
            uint return_value = c.V0;
            c.T1 = c.V0 - 22456u;
            // Each PGXP call passes destination and source register numbers, here 9 for T1 and 2
            // for V0, plus the result and operands of the MIPS instruction it follows.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 2, (short)(-22456), c.T1, return_value);
            uint lhs = c.V1;
            uint rhs = c.T1;
            // A2 is the origin entry. Its words at 88 and 92 become the reference pair held in A3
            // and T0 until the first target entry is computed.
            c.A2 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(6, 3, 9, c.A2, lhs, rhs);
            c.A3 = psm.ReadU32((uint)(c.A2 + 88));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.A2 + 88u, c.A3);
            // A1 is the index of the first target entry.
            c.A1 = psm.ReadU32((uint)(c.A0 + 128));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A0 + 128u, c.A1);
            c.T0 = psm.ReadU32((uint)(c.A2 + 92));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.A2 + 92u, c.T0);
            uint val = c.A1;
            // SLL
            c.V1 = c.A1 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 5, 1, c.V1, val);
            uint lhs_0 = c.V1;
            uint rhs_0 = c.A1;
            c.V1 = lhs_0 + rhs_0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, lhs_0, rhs_0);
            uint val_0 = c.V1;
            c.V0 = c.V1 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, val_0);
            uint lhs_1 = c.V0;
            uint rhs_1 = c.V1;
            c.V0 = lhs_1 - rhs_1;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs_1, rhs_1);
            uint val_1 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, val_1);
            uint lhs_2 = c.V0;
            uint rhs_2 = c.T1;
            c.A2 = lhs_2 + rhs_2;
            if (Pgxp.CpuTracking) PgxpCpu.Add(6, 2, 9, c.A2, lhs_2, rhs_2);
            c.V0 = psm.ReadU32((uint)(c.A2 + 88));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2 + 88u, c.V0);
            uint lhs_3 = c.A3;
            uint rhs_3 = c.V0;
            // Reference minus target on the offset-88 word. The sign matters because the shift
            // below must round toward zero.
            c.V1 = lhs_3 - rhs_3;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 7, 2, c.V1, lhs_3, rhs_3);
            uint val_2;
            // Adding 255 to a negative difference before the arithmetic shift by 8 makes the
            // division by 256 truncate toward zero. For -300: -300+255 = -45, and -45 >> 8 = -1,
            // whereas -300 >> 8 alone would give -2. Non-negative values go straight to the shift,
            // for example 300 >> 8 = 1.
            if ((int)(c.V1) < 0)
            {
                val_2 = c.V1;
                c.V1 = (uint)(c.V1 + 255);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)(255u), c.V1, val_2);
            }
            c.V0 = psm.ReadU32((uint)(c.A2 + 92));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2 + 92u, c.V0);
            uint lhs_4 = c.T0;
            uint rhs_4 = c.V0;
            c.V0 = lhs_4 - rhs_4;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 8, 2, c.V0, lhs_4, rhs_4);
            // BGEZ
            if ((int)(c.V0) >= 0)
            {
                uint val_3 = c.V1;
                c.A3 = (uint)(((int)c.V1) >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 3, 8, c.A3, val_3);
            }
            else
            {
                uint val_4 = c.V1;
                c.A3 = (uint)(((int)c.V1) >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 3, 8, c.A3, val_4);
                uint val_5 = c.V0;
                c.V0 = (uint)(c.V0 + 255);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(255u), c.V0, val_5);
            }
            uint val_6 = c.V0;
            c.T0 = (uint)(((int)c.V0) >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(8, 2, 8, c.T0, val_6);
            uint val_7 = c.A3;
            c.V0 = c.A3 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 7, (short)(1u), c.V0, val_7);
            // The first target entry gets x+1 at offset 18, y-8 at offset 20, and the constants 14
            // and 12 at offsets 22 and 24, where x and y are the rounded differences in A3 and T0.
            psm.WriteU16((uint)(c.A2 + 18), (ushort)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A2 + 18u, c.V0);
            uint val_8 = c.T0;
            c.V0 = c.T0 - 8u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 8, (short)(-8), c.V0, val_8);
            // T2 keeps 14 after its store. The 10..19 and 61..70 path below stores T2 again at
            // offset 22, so T2 must not be reused in between.
            c.T2 = 14u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
            psm.WriteU16((uint)(c.A2 + 20), (ushort)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A2 + 20u, c.V0);
            c.V0 = 12u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            psm.WriteU16((uint)(c.A2 + 22), (ushort)(c.T2));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(10, c.A2 + 22u, c.T2);
            psm.WriteU16((uint)(c.A2 + 24), (ushort)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A2 + 24u, c.V0);
            // A1 now indexes the second target entry, found with the same times-180 sequence and
            // the same base in T1.
            c.A1 = psm.ReadU32((uint)(c.A0 + 116));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A0 + 116u, c.A1);
            uint val_9 = c.A1;
            // SLL
            c.V1 = c.A1 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 5, 1, c.V1, val_9);
            uint lhs_5 = c.V1;
            uint rhs_5 = c.A1;
            c.V1 = lhs_5 + rhs_5;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, lhs_5, rhs_5);
            uint val_10 = c.V1;
            c.V0 = c.V1 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, val_10);
            uint lhs_6 = c.V0;
            uint rhs_6 = c.V1;
            c.V0 = lhs_6 - rhs_6;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs_6, rhs_6);
            uint val_11 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, val_11);
            uint lhs_7 = c.V0;
            uint rhs_7 = c.T1;
            c.A2 = lhs_7 + rhs_7;
            if (Pgxp.CpuTracking) PgxpCpu.Add(6, 2, 9, c.A2, lhs_7, rhs_7);
            // Byte loads are not tracked, so PGXP marks the destination register invalid instead
            // of recording a value.
            c.V1 = psm.ReadU8((uint)(c.A0 + 5));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // The second entry is positioned only when this byte is 2 and the byte at A0+8 is 1.
            // Any other combination falls through to clearing its byte at offset 10. V0 is 1 on
            // both arms.
            bool bx2 = c.V1 == c.V0;
            if (!(bx2))
            {
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.A1 = psm.ReadU8((uint)(c.A0 + 8));
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                bool bx5 = c.A1 == c.V0;
                if (bx5)
                {
                    // Here the differences are taken against the caller's T5 and T6 rather than
                    // the origin entry, and in the opposite order: entry word minus register. The
                    // same round-toward-zero step follows.
                    c.V0 = psm.ReadU32((uint)(c.A2 + 88));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2 + 88u, c.V0);
                    uint lhs_16 = c.V0;
                    uint rhs_16 = c.T5;
                    c.V1 = lhs_16 - rhs_16;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 2, 13, c.V1, lhs_16, rhs_16);
                    uint val_17;
                    if ((int)(c.V1) < 0)
                    {
                        val_17 = c.V1;
                        c.V1 = (uint)(c.V1 + 255);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)(255u), c.V1, val_17);
                    }
                    c.V0 = psm.ReadU32((uint)(c.A2 + 92));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2 + 92u, c.V0);
                    uint lhs_18 = c.V0;
                    uint rhs_18 = c.T6;
                    c.V0 = lhs_18 - rhs_18;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 14, c.V0, lhs_18, rhs_18);
                    // BGEZ
                    if ((int)(c.V0) >= 0)
                    {
                        uint val_19 = c.V1;
                        c.A3 = (uint)(((int)c.V1) >> 8);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 3, 8, c.A3, val_19);
                    }
                    else
                    {
                        uint val_20 = c.V1;
                        c.A3 = (uint)(((int)c.V1) >> 8);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 3, 8, c.A3, val_20);
                        uint val_21 = c.V0;
                        c.V0 = (uint)(c.V0 + 255);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(255u), c.V0, val_21);
                    }
                    // A1 still holds 1 from the byte compare, so offset 10 is set to 1 before A1
                    // is reloaded.
                    psm.WriteU8((uint)(c.A2 + 10), (byte)(c.A1));
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A2 + 10u, c.A1);
                    // The word at A0+136 is tested against unsigned ranges in this order: 61..70,
                    // 10..19, 51..60, 20..29 and 30..50. Any other value, including ones that wrap
                    // to large unsigned numbers, returns with no halfword stores.
                    c.A1 = psm.ReadU32((uint)(c.A0 + 136));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A0 + 136u, c.A1);
                    uint val_22 = c.V0;
                    c.T0 = (uint)(((int)c.V0) >> 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(8, 2, 8, c.T0, val_22);
                    uint val_23 = c.A1;
                    c.V0 = c.A1 - 61u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, (short)(-61), c.V0, val_23);
                    uint val_24 = c.V0;
                    // Subtracting 61 and comparing unsigned below 10 tests 61..70 in one step. A1
                    // = 65 gives 4, which is true; A1 = 5 wraps to a huge value, which is false.
                    c.V0 = (c.V0 < 10u) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)(10u), c.V0, val_24);
                    // b2 stays false for 61..70, so that range and 10..19 share the block below.
                    bool b1 = c.V0 != 0u;
                    bool b2 = false;
                    if (b1)
                    {
                        uint val_25 = c.A1;
                        c.V0 = c.A1 - 10u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, (short)(-10), c.V0, val_25);
                    }
                    else
                    {
                        uint val_26 = c.A1;
                        c.V0 = c.A1 - 10u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, (short)(-10), c.V0, val_26);
                        uint val_27 = c.V0;
                        c.V0 = (c.V0 < 10u) ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)(10u), c.V0, val_27);
                        // b2 becomes true only outside 10..19. V0 = A1 - 51 is prepared for the
                        // 51..60 test that follows.
                        b2 = c.V0 == 0u;
                        uint val_28 = c.A1;
                        c.V0 = c.A1 - 51u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, (short)(-51), c.V0, val_28);
                    }
                    if (!(b2))
                    {
                        // The byte at A0+6 picks the offset-18 value: nonzero gives A3+8, zero
                        // gives A3-12.
                        c.V0 = psm.ReadU8((uint)(c.A0 + 6));
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        bool b3 = c.V0 != 0u;
                        if (b3)
                        {
                            uint val_30 = c.A3;
                            c.V0 = c.A3 + 8u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 7, (short)(8u), c.V0, val_30);
                        }
                        else
                        {
                            uint val_31 = c.A3;
                            c.V0 = c.A3 + 8u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 7, (short)(8u), c.V0, val_31);
                            uint val_32 = c.A3;
                            c.V0 = c.A3 - 12u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 7, (short)(-12), c.V0, val_32);
                        }
                        psm.WriteU16((uint)(c.A2 + 18), (ushort)(c.V0));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A2 + 18u, c.V0);
                        uint val_33 = c.T0;
                        c.V0 = c.T0 - 5u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 8, (short)(-5), c.V0, val_33);
                        psm.WriteU16((uint)(c.A2 + 20), (ushort)(c.V0));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A2 + 20u, c.V0);
                        c.V0 = 4u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        // T2 still holds 14 from the first entry's setup.
                        psm.WriteU16((uint)(c.A2 + 22), (ushort)(c.T2));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(10, c.A2 + 22u, c.T2);
                        psm.WriteU16((uint)(c.A2 + 24), (ushort)(c.V0));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A2 + 24u, c.V0);
                        return;
                    }
                    // V0 is A1 - 51 on this path, so this tests 51..60.
                    uint val_34 = c.V0;
                    c.V0 = (c.V0 < 10u) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)(10u), c.V0, val_34);
                    bool b4 = c.V0 != 0u;
                    bool b5 = false;
                    if (b4)
                    {
                        uint val_36 = c.A1;
                        c.V0 = c.A1 - 20u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, (short)(-20), c.V0, val_36);
                    }
                    else
                    {
                        uint val_37 = c.A1;
                        c.V0 = c.A1 - 20u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, (short)(-20), c.V0, val_37);
                        uint val_38 = c.V0;
                        c.V0 = (c.V0 < 10u) ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)(10u), c.V0, val_38);
                        // b5 is true only outside 20..29. V0 = A1 - 30 feeds the final test for
                        // 30..50.
                        b5 = c.V0 == 0u;
                        uint val_39 = c.A1;
                        c.V0 = c.A1 - 30u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, (short)(-30), c.V0, val_39);
                    }
                    if (!(b5))
                    {
                        c.V0 = psm.ReadU8((uint)(c.A0 + 6));
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        bool b6 = c.V0 != 0u;
                        // Nonzero gives A3+8, zero gives A3-30. V0 then becomes 35 for offset 22.
                        if (b6)
                        {
                            uint val_41 = c.A3;
                            c.V0 = c.A3 + 8u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 7, (short)(8u), c.V0, val_41);
                        }
                        else
                        {
                            uint val_42 = c.A3;
                            c.V0 = c.A3 + 8u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 7, (short)(8u), c.V0, val_42);
                            uint val_43 = c.A3;
                            c.V0 = c.A3 - 30u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 7, (short)(-30), c.V0, val_43);
                        }
                        psm.WriteU16((uint)(c.A2 + 18), (ushort)(c.V0));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A2 + 18u, c.V0);
                        uint val_44 = c.T0;
                        c.V0 = c.T0 - 5u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 8, (short)(-5), c.V0, val_44);
                        psm.WriteU16((uint)(c.A2 + 20), (ushort)(c.V0));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A2 + 20u, c.V0);
                        c.V0 = 35u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                    else
                    {
                        uint val_46 = c.V0;
                        // A1 - 30 below 21 unsigned means 30..50. Anything else returns with
                        // offset 10 already set to 1 and no halfwords written.
                        c.V0 = (c.V0 < 21u) ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)(21u), c.V0, val_46);
                        if (c.V0 == 0u)
                        {
                            return;
                        }
                        c.V0 = psm.ReadU8((uint)(c.A0 + 6));
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        // A zero byte gives A3-44 and a nonzero byte gives A3+16. Both arms store
                        // T0-5 at offset 20, then V0 becomes 44 for offset 22.
                        bool b7 = c.V0 == 0u;
                        if (b7)
                        {
                            uint val_47 = c.A3;
                            c.V0 = c.A3 - 44u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 7, (short)(-44), c.V0, val_47);
                            psm.WriteU16((uint)(c.A2 + 18), (ushort)(c.V0));
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A2 + 18u, c.V0);
                            uint val_48 = c.T0;
                            c.V0 = c.T0 - 5u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 8, (short)(-5), c.V0, val_48);
                            psm.WriteU16((uint)(c.A2 + 20), (ushort)(c.V0));
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A2 + 20u, c.V0);
                        }
                        else
                        {
                            uint val_49 = c.A3;
                            c.V0 = c.A3 + 16u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 7, (short)(16u), c.V0, val_49);
                            psm.WriteU16((uint)(c.A2 + 18), (ushort)(c.V0));
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A2 + 18u, c.V0);
                            uint val_50 = c.T0;
                            c.V0 = c.T0 - 5u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 8, (short)(-5), c.V0, val_50);
                            psm.WriteU16((uint)(c.A2 + 20), (ushort)(c.V0));
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A2 + 20u, c.V0);
                        }
                        c.V0 = 44u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                    // Only the 51..60, 20..29 and 30..50 paths reach this poll. It runs before
                    // their last two stores, V0 (35 or 44) at offset 22 and 4 at offset 24.
                    Interrupts.Poll(c, m);
                    psm.WriteU16((uint)(c.A2 + 22), (ushort)(c.V0));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A2 + 22u, c.V0);
                    c.V0 = 4u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    psm.WriteU16((uint)(c.A2 + 24), (ushort)(c.V0));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A2 + 24u, c.V0);
                    return;
                }
            }
            // Reached when the byte at A0+5 is not 2 or the byte at A0+8 is not 1. A2 still points
            // at the second entry, so only its byte at offset 10 is cleared.
            psm.WriteU8((uint)(c.A2 + 10), (byte)(0u));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A2 + 10u, 0u);
        }
    }
}
