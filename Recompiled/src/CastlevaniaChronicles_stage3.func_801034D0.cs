/*
 * Fills a sprite record on the stack at SP+16 and passes it to GsSortFastSprite, working on the
 * registers in CpuContext and the memory behind PSMemory. On entry it finishes one pass over
 * 6-byte source items: it advances the item cursors, builds the record from bytes they address and
 * draws it. While the counter S2 is below 4, it then hands control to 0x801034B8. Otherwise, when
 * the byte at FP+5 is nonzero, it walks four 16-byte records at FP+116: it advances each record,
 * draws it with fixed size fields and re-seeds it once its position passes a limit. Register and
 * memory updates here are paired with PgxpCpu calls when Pgxp.CpuTracking is set, using register
 * indices such as 29 for SP and 30 for FP.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Interrupts;
namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage3
    {
        /// <summary>
        /// Reads S0..S7, T0..T2, SP and FP without setting them first, so they must be set on
        /// entry. The frame at SP holds the sprite record at SP+16, scratch halfwords at SP+136 and
        /// SP+140, and saved registers from SP+144 to SP+180. The word at SP+184 is passed in A1 to
        /// every GsSortFastSprite call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801034D0_stage3(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException if m is any other IMemory implementation,
            // because all byte, halfword and word access below goes through PSMemory.
            var ps = (PSMemory)m;
            // S5, S4, S1 and S3 each step by 6 and S2 by 1 during this pass, so every cursor ends
            // up at the next 6-byte item.
            uint t_prev_01 = c.S5;
            c.S5 += 6u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(21, 21, 6, c.S5, t_prev_01); }
            uint t_lhs_00 = c.S0;
            uint t_rhs_01 = c.S4;
            c.V1 = t_lhs_00 + t_rhs_01;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 16, 20, c.V1, t_lhs_00, t_rhs_01); }
            c.A1 = ps.ReadU32(c.SP + 184u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.SP + 184u, c.A1); }
            // The bytes at S1 and at S0+S3 become the bytes at offsets 14 and 15 of the record at
            // SP+16.
            c.V0 = ps.ReadU8(c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            uint t_prev_02 = c.S4;
            c.S4 += 6u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(20, 20, 6, c.S4, t_prev_02); }
            ps.WriteU8(c.SP + 30u, (byte)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 30u, c.V0); }
            uint t_lhs_00_1 = c.S0;
            uint t_rhs_01_1 = c.S3;
            c.V0 = t_lhs_00_1 + t_rhs_01_1;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 16, 19, c.V0, t_lhs_00_1, t_rhs_01_1); }
            c.V0 = ps.ReadU8(c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            uint t_prev_03 = c.S1;
            c.S1 += 6u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, 6, c.S1, t_prev_03); }
            ps.WriteU8(c.SP + 31u, (byte)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 31u, c.V0); }
            c.A3 = ps.ReadU8(c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(7); }
            // First position halfword: the halfword at SP+136 plus the byte from S0+S4, then minus
            // 8, or minus 7 when bit 2 of the halfword at FP+84 is set. For example, base 100,
            // byte 5 and FP+84 = 4 give 100 + 5 - 7 = 98, which is stored at SP+20.
            c.V1 = ps.ReadU16(c.SP + 136u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.SP + 136u, c.V1); }
            c.V0 = ps.ReadU16(c.FP + 84u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.FP + 84u, c.V0); }
            uint t_lhs_02 = c.V1;
            uint t_rhs_03 = c.A3;
            c.V1 = t_lhs_02 + t_rhs_03;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 7, c.V1, t_lhs_02, t_rhs_03); }
            uint t_src_04 = c.V0;
            c.V0 >>= 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 2, 2, c.V0, t_src_04); }
            uint t_src_05 = c.V0;
            c.V0 &= 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 1, c.V0, t_src_05); }
            uint t_src_06 = c.V0;
            c.V0 -= 8;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -8, c.V0, t_src_06); }
            c.A3 = ps.ReadU16(c.SP + 140u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(7, c.SP + 140u, c.A3); }
            uint t_lhs_07 = c.V1;
            uint t_rhs_08 = c.V0;
            c.V1 = t_lhs_07 + t_rhs_08;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, t_lhs_07, t_rhs_08); }
            ps.WriteU16(c.SP + 20u, (ushort)c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.SP + 20u, c.V1); }
            // Second position halfword: the byte at T0 plus (the halfword at SP+140 minus 72),
            // minus half the halfword at FP+84 (a logical shift). For example, byte 3, base 150
            // and FP+84 = 10 give 3 + 78 - 5 = 76, which is stored at SP+22.
            c.V1 = ps.ReadU8(c.T0);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
            c.V0 = ps.ReadU16(c.FP + 84u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.FP + 84u, c.V0); }
            uint t_prev_09 = c.A3;
            c.A3 -= 72u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 7, -72, c.A3, t_prev_09); }
            uint t_lhs_10 = c.V1;
            uint t_rhs_11 = c.A3;
            c.V1 = t_lhs_10 + t_rhs_11;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 7, c.V1, t_lhs_10, t_rhs_11); }
            uint t_src_12 = c.V0;
            c.V0 >>= 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 2, 1, c.V0, t_src_12); }
            uint t_lhs_13 = c.V1;
            uint t_rhs_14 = c.V0;
            c.V1 = t_lhs_13 - t_rhs_14;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, t_lhs_13, t_rhs_14); }
            ps.WriteU16(c.SP + 22u, (ushort)c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.SP + 22u, c.V1); }
            // The bytes from T1 and T2 are widened to halfwords at SP+24 and SP+26. S2 and S3 are
            // advanced between the loads, after their old values are no longer needed.
            c.V0 = ps.ReadU8(c.T1);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            uint t_prev_15 = c.S2;
            c.S2++;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, 1, c.S2, t_prev_15); }
            ps.WriteU16(c.SP + 24u, (ushort)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 24u, c.V0); }
            c.V0 = ps.ReadU8(c.T2);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            uint t_prev_16 = c.S3;
            c.S3 += 6u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(19, 19, 6, c.S3, t_prev_16); }
            ps.WriteU16(c.SP + 26u, (ushort)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 26u, c.V0); }
            // A0 is not set anywhere in this method before this call, so the record pointer must
            // already be in A0 on entry.
            c.RA = 2148545880u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            uint t_lhs_17 = c.S2;
            // Signed test of the advanced counter. If S2 went from 2 to 3, then 3 < 4 and the next
            // pass goes through 0x801034B8. If it went from 3 to 4, execution falls to the else
            // branch.
            c.V0 = ((int)t_lhs_17 < 4) ? 1u : 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 18, 4, c.V0, t_lhs_17); }
            uint t_src_17;
            if (c.V0 != 0u)
            {
                t_src_17 = c.SP;
                // A0 is reloaded with the record address before the dispatch. This method returns
                // as soon as Dispatcher.Call does, so on this path the register restore at the end
                // is not run here.
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 16, c.A0, t_src_17); }
                Dispatcher.Call(c, m, 0x801034B8u);
                return;
            }
            else
            {
                uint t_src_18 = c.SP;
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 16, c.A0, t_src_18); }
                // The byte at FP+5 gates the record phase. When it is zero, only S2 is cleared and
                // execution goes straight to the register restore.
                c.V0 = ps.ReadU8(c.FP + 5u);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                if (c.V0 == 0u)
                {
                    c.S2 = 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 0, c.S2); }
                }
                else
                {
                    // Loop set-up: S3 holds FP itself, while S5, S6 and S7 are added to FP.
                    // Together they address the words at +0, +4, +8 and +12 of the first record at
                    // FP+116. S2 counts records from 0 to 3.
                    c.S2 = 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 0, c.S2); }
                    c.S7 = 12u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(23, c.S7); }
                    c.S3 = c.FP;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 30, c.S3); }
                    c.S6 = 8u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(22, c.S6); }
                    c.S5 = 4u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(21, c.S5); }
                    while (true)
                    {
                        // Interrupts.Poll is called at the top of every pass, before the record is
                        // touched.
                        Poll(c, m);
                        uint t_lhs_21 = c.FP;
                        uint t_rhs_22 = c.S5;
                        c.S0 = t_lhs_21 + t_rhs_22;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(16, 30, 21, c.S0, t_lhs_21, t_rhs_22); }
                        uint t_lhs_23 = c.FP;
                        uint t_rhs_24 = c.S6;
                        c.S1 = t_lhs_23 + t_rhs_24;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(17, 30, 22, c.S1, t_lhs_23, t_rhs_24); }
                        c.V0 = ps.ReadU32(c.S0 + 116u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 116u, c.V0); }
                        c.V1 = ps.ReadU32(c.S1 + 116u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S1 + 116u, c.V1); }
                        uint t_lhs_25 = c.V0;
                        uint t_rhs_26 = c.V1;
                        c.V0 = t_lhs_25 + t_rhs_26;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, t_lhs_25, t_rhs_26); }
                        ps.WriteU32(c.S0 + 116u, c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 116u, c.V0); }
                        c.V0 = ps.ReadU32(c.S1 + 116u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 116u, c.V0); }
                        uint t_src_27 = c.SP;
                        c.A2 = c.SP + 136u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 29, 136, c.A2, t_src_27); }
                        uint t_prev_28 = c.V0;
                        c.V0 += 32u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 32, c.V0, t_prev_28); }
                        ps.WriteU32(c.S1 + 116u, c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S1 + 116u, c.V0); }
                        // func_80028638 gets the word at +0 and the updated +4 in A0 and A1, and
                        // the stack addresses SP+136 and SP+140 in A2 and A3. After it returns,
                        // the halfwords at those two slots are read back and become the sprite
                        // position.
                        c.A0 = ps.ReadU32(c.S3 + 116u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S3 + 116u, c.A0); }
                        c.A1 = ps.ReadU32(c.S0 + 116u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S0 + 116u, c.A1); }
                        uint t_src_29 = c.SP;
                        c.A3 = c.SP + 140u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 29, 140, c.A3, t_src_29); }
                        c.RA = 2148545984u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        CastlevaniaChronicles_main.func_80028638(c, m);
                        uint t_src_30 = c.SP;
                        c.A0 = c.SP + 16u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 16, c.A0, t_src_30); }
                        // Fixed fields for every record's sprite: A2 = 8 is the third argument,
                        // the byte at SP+30 is 96, and both halfwords at SP+24 and SP+26 are 16.
                        // S4 is set to address word +12 of the current record.
                        c.A2 = 8u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                        c.V0 = 96u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        c.A1 = ps.ReadU32(c.SP + 184u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.SP + 184u, c.A1); }
                        uint t_lhs_31 = c.FP;
                        uint t_rhs_32 = c.S7;
                        c.S4 = t_lhs_31 + t_rhs_32;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(20, 30, 23, c.S4, t_lhs_31, t_rhs_32); }
                        ps.WriteU8(c.SP + 30u, (byte)c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 30u, c.V0); }
                        c.V1 = ps.ReadU32(c.S4 + 116u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S4 + 116u, c.V1); }
                        c.V0 = 16u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        ps.WriteU16(c.SP + 24u, (ushort)c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 24u, c.V0); }
                        ps.WriteU16(c.SP + 26u, (ushort)c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 26u, c.V0); }
                        c.V0 = ps.ReadU16(c.SP + 136u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.SP + 136u, c.V0); }
                        c.A3 = ps.ReadU16(c.SP + 140u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lh(7, c.SP + 140u, c.A3); }
                        // The byte at SP+31 is word +12 times 8 plus 32, truncated to a byte.
                        // After a re-seed, +12 is 0 or 1, giving 32 or 40.
                        uint t_src_32 = c.V1;
                        c.V1 <<= 3;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 3, c.V1, t_src_32); }
                        uint t_prev_31 = c.V1;
                        c.V1 += 32u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 32, c.V1, t_prev_31); }
                        ps.WriteU8(c.SP + 31u, (byte)c.V1);
                        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 31u, c.V1); }
                        ps.WriteU16(c.SP + 20u, (ushort)c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 20u, c.V0); }
                        ps.WriteU16(c.SP + 22u, (ushort)c.A3);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sh(7, c.SP + 22u, c.A3); }
                        c.RA = 2148546056u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                        // The full word at SP+140 is compared signed against 225. A value of 225
                        // or more re-seeds the record, while smaller values, negatives included,
                        // leave it unchanged.
                        c.V0 = ps.ReadU32(c.SP + 140u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 140u, c.V0); }
                        uint t_lhs_33 = c.V0;
                        c.V0 = ((int)t_lhs_33 < 225) ? 1u : 0u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, 225, c.V0, t_lhs_33); }
                        if (c.V0 == 0u)
                        {
                            c.RA = 2148546084u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                            CastlevaniaChronicles_main.func_80014754(c, m);
                            uint t_src_39 = c.V0;
                            c.V0 &= 63;
                            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 63, c.V0, t_src_39); }
                            c.V1 = ps.ReadU16(c.FP + 84u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.FP + 84u, c.V1); }
                            c.A0 = ps.ReadU32(c.FP + 88u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.FP + 88u, c.A0); }
                            // New word +0: the word at FP+88 plus ((bit 2 of the halfword at
                            // FP+84) + value) shifted left 8. For example, value 10 with FP+84 =
                            // 12 (bit 2 set) adds 11 * 256 = 2816.
                            uint t_src_40 = c.V1;
                            c.V1 >>= 2;
                            if (Pgxp.CpuTracking) { PgxpCpu.Srl(3, 3, 2, c.V1, t_src_40); }
                            uint t_src_41 = c.V1;
                            c.V1 &= 1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 3, 1, c.V1, t_src_41); }
                            uint t_lhs_42 = c.V1;
                            uint t_rhs_43 = c.V0;
                            c.V1 = t_lhs_42 + t_rhs_43;
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, t_lhs_42, t_rhs_43); }
                            uint t_src_44 = c.V1;
                            c.V1 <<= 8;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 8, c.V1, t_src_44); }
                            uint t_lhs_45 = c.A0;
                            uint t_rhs_46 = c.V1;
                            c.A0 = t_lhs_45 + t_rhs_46;
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 3, c.A0, t_lhs_45, t_rhs_46); }
                            ps.WriteU32(c.S3 + 116u, c.A0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.S3 + 116u, c.A0); }
                            c.A0 = ps.ReadU16(c.FP + 84u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.FP + 84u, c.A0); }
                            // Multiplying unsigned by 0xAAAAAAAB and then shifting HI right by 1
                            // yields the halfword from FP+84 divided by 3, rounded down. For
                            // example, 300 * 0xAAAAAAAB has HI = 200, and 200 >> 1 = 100.
                            c.V1 = 0xAAAA0000u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                            uint t_src_47 = c.V1;
                            c.V1 |= 43691;
                            if (Pgxp.CpuTracking) { PgxpCpu.Ori(3, 3, 43691, c.V1, t_src_47); }
                            uint t_lhs_48 = c.A0;
                            uint t_rhs_49 = c.V1;
                            var t_wide_50 = (ulong)t_lhs_48 * (ulong)t_rhs_49;
                            c.LO = (uint)t_wide_50;
                            c.HI = (uint)(t_wide_50 >> 32);
                            if (Pgxp.CpuTracking) { PgxpCpu.Mult(4, 3, c.HI, c.LO, t_lhs_48, t_rhs_49, false); }
                            c.T3 = c.HI;
                            if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(11, c.T3, c.HI); }
                            uint t_src_51 = c.T3;
                            c.V1 = c.T3 >> 1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Srl(3, 11, 1, c.V1, t_src_51); }
                            uint t_src_52 = c.V1;
                            c.V1 &= 65535;
                            if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 3, 65535, c.V1, t_src_52); }
                            uint t_prev_53 = c.V1;
                            // New word +4: the word at FP+92 plus (value - (FP+84 / 3 - 32))
                            // shifted left 8. With value 10 and FP+84 = 12, that is 10 - (4 - 32)
                            // = 38, which adds 9728.
                            c.V1 -= 32u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, -32, c.V1, t_prev_53); }
                            uint t_lhs_54 = c.V0;
                            uint t_rhs_55 = c.V1;
                            c.V0 = t_lhs_54 - t_rhs_55;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, t_lhs_54, t_rhs_55); }
                            c.V1 = ps.ReadU32(c.FP + 92u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.FP + 92u, c.V1); }
                            uint t_src_56 = c.V0;
                            c.V0 <<= 8;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 8, c.V0, t_src_56); }
                            uint t_lhs_57 = c.V1;
                            uint t_rhs_58 = c.V0;
                            c.V1 = t_lhs_57 + t_rhs_58;
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, t_lhs_57, t_rhs_58); }
                            // Word +8 is set to 0xFFFFFFFF. On the next pass, +4 therefore first
                            // gains -1, and then +8 becomes 31.
                            c.V0 = 0xFFFFFFFFu;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                            ps.WriteU32(c.S0 + 116u, c.V1);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S0 + 116u, c.V1); }
                            ps.WriteU32(c.S1 + 116u, c.V0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S1 + 116u, c.V0); }
                            c.RA = 2148546184u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                            // A second call to func_80014754 supplies word +12, keeping only the
                            // low bit of its result.
                            CastlevaniaChronicles_main.func_80014754(c, m);
                            uint t_src_59 = c.V0;
                            c.V0 &= 1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 1, c.V0, t_src_59); }
                            ps.WriteU32(c.S4 + 116u, c.V0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S4 + 116u, c.V0); }
                        }
                        // S3, S6 and S7 move to the next 16-byte record and the counter rises.
                        // After the fourth record (S2 = 4), the loop ends before S5 is stepped.
                        uint t_prev_60 = c.S7;
                        c.S7 += 16u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(23, 23, 16, c.S7, t_prev_60); }
                        uint t_prev_61 = c.S3;
                        c.S3 += 16u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(19, 19, 16, c.S3, t_prev_61); }
                        uint t_prev_62 = c.S6;
                        c.S6 += 16u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(22, 22, 16, c.S6, t_prev_62); }
                        uint t_prev_63 = c.S2;
                        c.S2++;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, 1, c.S2, t_prev_63); }
                        uint t_lhs_64 = c.S2;
                        c.V0 = ((int)t_lhs_64 < 4) ? 1u : 0u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 18, 4, c.V0, t_lhs_64); }
                        if (c.V0 == 0u)
                        {
                            break;
                        }
                        uint t_prev_65 = c.S5;
                        c.S5 += 16u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(21, 21, 16, c.S5, t_prev_65); }
                    }
                    // The break skips the S5 step at the bottom of the loop, so it is done here.
                    // This leaves S5 16 past its last value, matching S3, S6 and S7.
                    uint t_prev_66 = c.S5;
                    c.S5 += 16u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(21, 21, 16, c.S5, t_prev_66); }
                }
            }
            // Restores RA, FP and S0..S7 from SP+144 to SP+180 and releases the 184-byte frame.
            // The word at SP+184 read earlier therefore lies just above that frame.
            c.RA = ps.ReadU32(c.SP + 180u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 180u, c.RA); }
            c.FP = ps.ReadU32(c.SP + 176u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(30, c.SP + 176u, c.FP); }
            c.S7 = ps.ReadU32(c.SP + 172u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(23, c.SP + 172u, c.S7); }
            c.S6 = ps.ReadU32(c.SP + 168u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(22, c.SP + 168u, c.S6); }
            c.S5 = ps.ReadU32(c.SP + 164u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(21, c.SP + 164u, c.S5); }
            c.S4 = ps.ReadU32(c.SP + 160u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 160u, c.S4); }
            c.S3 = ps.ReadU32(c.SP + 156u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 156u, c.S3); }
            c.S2 = ps.ReadU32(c.SP + 152u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 152u, c.S2); }
            c.S1 = ps.ReadU32(c.SP + 148u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 148u, c.S1); }
            c.S0 = ps.ReadU32(c.SP + 144u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 144u, c.S0); }
            uint t_prev_67 = c.SP;
            c.SP += 184u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 184, c.SP, t_prev_67); }
        }
    }
}
