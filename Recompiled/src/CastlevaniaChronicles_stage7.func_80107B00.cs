/*
 * Finishes a routine working on two records, one at S0 and one at S1, inside a 48-byte stack frame
 * whose saved registers it restores at the end. It passes SP+16 and SP+18 to func_8001468C, then
 * adds the halfwords read there to the words at S0+0xC and S0+0x10 and clamps each sum to
 * -0x10000..0x10000. It then calls func_80028638 with S0+4, S0+8 and two stack slots. The
 * halfwords left at SP+0x14 and SP+0x18, less 8 and 7, fill fields of the S1 record, together with
 * constants and two bytes picked from the table at 0x801178E4. It returns S2 in V0.
 */
using RecompOne.Runtime;
using HWND = nint; using UINT = uint; using WPARAM = nint; using LPARAM = nint; using LRESULT = nint; using HDC = nint;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;
using System.Collections.Concurrent;
using System;
using System.Text.Json;
using System.Numerics;
using ImGuiNET;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage7
    {
        /// <summary>
        /// Expects SP to point at a 48-byte frame with saved RA, S2, S1 and S0 at 0x2C down to
        /// 0x20, and S0 and S1 to hold the record pointers it reads and writes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80107B00(CpuContext ctx, IMemory memory)
        { var m = (PSMemory)memory;
            // A1 and A2 point at the stack halfwords at SP+0x10 and SP+0x12, which are read back
            // once func_8001468C returns.
            var old_SP = ctx.SP;
            ctx.A1 = ctx.SP + 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (short)16, ctx.A1, old_SP);
            var old_SP2 = ctx.SP;
            ctx.A2 = ctx.SP + 18; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)18, ctx.A2, old_SP2);
            // RA is set to the address after the call site, as the jump-and-link would; each Pgxp
            // call mirrors the register operation only when Pgxp.CpuTracking is on.
            ctx.RA = 0x80107B0C; if (Pgxp.CpuTracking) PgxpCpu.Const(31, ctx.RA);
            CastlevaniaChronicles_main.func_8001468C(ctx, memory);
            // Masking to ushort and then casting to short sign-extends the halfword, so 0xFFFE
            // becomes -2 before it is added to the word at S0+0xC.
            ctx.A2 = (uint)(short)(ushort)(((int)(m.ReadU16(ctx.SP + 0x10))));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(6, ctx.SP + 0x10, ctx.A2);
            ctx.V0 = m.ReadU32(ctx.S0 + 0xc);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, ctx.S0 + 0xc, ctx.V0);
            var temp_a2 = ctx.A2;
            var temp_v0 = ctx.V0;
            ctx.A2 = temp_a2 + temp_v0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 2, ctx.A2, temp_a2, temp_v0);
            // V1 starts as the unclamped sum; a negative sum is compared with 0xFFFF0000 read as
            // -65536, and a non-negative one with 0x10000.
            if ((int)ctx.A2 < 0)
            {
                ctx.V1 = ctx.A2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 6, ctx.V1);
                ctx.V0 = 0xFFFF0000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, ctx.V0);
                var temp_a2_2 = ctx.A2;
                var temp_v0_2 = ctx.V0;
                ctx.V0 = (uint)(((int)(temp_a2_2)) < ((int)(temp_v0_2)) ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 6, 2, ctx.V0, temp_a2_2, temp_v0_2);
                // Example: -65530 plus -10 gives -65540, which is below -65536, so V1 becomes
                // 0xFFFF0000.
                if (ctx.V0 != 0)
                {
                    ctx.V1 = 0xFFFF0000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, ctx.V1);
                }
            }
            else
            {
                ctx.V1 = ctx.A2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 6, ctx.V1);
                ctx.V0 = 0x10000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, ctx.V0);
                var temp_v0_2 = ctx.V0;
                var temp_a2_2 = ctx.A2;
                ctx.V0 = (uint)(((int)(temp_v0_2)) < ((int)(temp_a2_2)) ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 6, ctx.V0, temp_v0_2, temp_a2_2);
                // Example: 65520 plus 32 gives 65552, which is above 65536, so V1 becomes 0x10000;
                // a sum of exactly 65536 is kept.
                if (ctx.V0 != 0)
                {
                    ctx.V1 = 0x10000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, ctx.V1);
                }
            }
            // The second halfword is loaded before the first clamped value is stored to S0+0xC,
            // and its sum with the word at S0+0x10 gets the same clamp.
            ctx.A2 = (uint)(short)(ushort)(((int)(m.ReadU16(ctx.SP + 0x12))));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(6, ctx.SP + 0x12, ctx.A2);
            ctx.V0 = m.ReadU32(ctx.S0 + 0x10);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, ctx.S0 + 0x10, ctx.V0);
            m.WriteU32((ctx.S0 + 0xc), ctx.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, ctx.S0 + 0xc, ctx.V1);
            var temp_a2_3 = ctx.A2;
            var temp_v0_5 = ctx.V0;
            ctx.V1 = temp_a2_3 + temp_v0_5;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 6, 2, ctx.V1, temp_a2_3, temp_v0_5);
            if ((int)ctx.V1 < 0)
            {
                ctx.V0 = 0x10000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, ctx.V0);
                ctx.V0 = 0xFFFF0000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, ctx.V0);
                var temp_v1_4 = ctx.V1;
                var temp_v0_6 = ctx.V0;
                ctx.V0 = (uint)(((int)(temp_v1_4)) < ((int)(temp_v0_6)) ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 2, ctx.V0, temp_v1_4, temp_v0_6);
                var old_SP_a2 = ctx.SP;
                // A2 is set to SP+20 in both branches to prepare the third argument of
                // func_80028638.
                ctx.A2 = ctx.SP + 20; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)20, ctx.A2, old_SP_a2);
                if (ctx.V0 != 0)
                {
                    ctx.V1 = 0xFFFF0000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, ctx.V1);
                }
            }
            else
            {
                ctx.V0 = 0x10000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, ctx.V0);
                var temp_v0_3 = ctx.V0;
                var temp_v1_3 = ctx.V1;
                ctx.V0 = (uint)(((int)(temp_v0_3)) < ((int)(temp_v1_3)) ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, ctx.V0, temp_v0_3, temp_v1_3);
                var old_SP_a2 = ctx.SP;
                ctx.A2 = ctx.SP + 20; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)20, ctx.A2, old_SP_a2);
                if (ctx.V0 != 0)
                {
                    ctx.V1 = 0x10000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, ctx.V1);
                }
            }
            // func_80028638 gets the words at S0+4 and S0+8 plus pointers to SP+0x14 and SP+0x18,
            // and the second clamped value is already stored at S0+0x10 when it runs.
            ctx.A0 = m.ReadU32(ctx.S0 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, ctx.S0 + 4, ctx.A0);
            ctx.A1 = m.ReadU32(ctx.S0 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, ctx.S0 + 8, ctx.A1);
            var old_SP3 = ctx.SP;
            ctx.A3 = ctx.SP + 24; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, (short)24, ctx.A3, old_SP3);
            m.WriteU32((ctx.S0 + 0x10), ctx.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, ctx.S0 + 0x10, ctx.V1);
            ctx.RA = 0x80107BA4; if (Pgxp.CpuTracking) PgxpCpu.Const(31, ctx.RA);
            CastlevaniaChronicles_main.func_80028638(ctx, memory);
            // Fixed fields of the S1 record: the word 64 at offset 0, and the halfwords 48 and 491
            // at 0x10 and 0x12.
            ctx.V0 = 64;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, ctx.V0);
            m.WriteU32((ctx.S1 + 0), ctx.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, ctx.S1 + 0, ctx.V0);
            ctx.V0 = 48;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, ctx.V0);
            m.WriteU16((ctx.S1 + 0x10), (ushort)(ctx.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, ctx.S1 + 0x10, ctx.V0);
            ctx.V0 = 491;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, ctx.V0);
            m.WriteU16((ctx.S1 + 0x12), (ushort)(ctx.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, ctx.S1 + 0x12, ctx.V0);
            // A nonzero byte at S0+1 selects the bytes at offsets 4 and 6 of the table at
            // 0x801178E4, and zero selects offsets 0 and 2. Either pair goes to S1+0xE and S1+0xF.
            // Byte loads clear tracking for their target instead of recording a value.
            ctx.V0 = m.ReadU8(ctx.S0 + 0x1);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            if (ctx.V0 != 0)
            {
                ctx.V0 = 0x80110000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, ctx.V0);
                var old_V0_2 = ctx.V0;
                // 0x80110000 plus 0x78E4 forms 0x801178E4, and the immediate is passed to Pgxp as
                // the signed value 30948.
                ctx.V0 = ctx.V0 + 0x78e4; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)30948, ctx.V0, old_V0_2);
                ctx.V1 = m.ReadU8(ctx.V0 + 0x4);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                m.WriteU8((ctx.S1 + 0xe), (byte)(ctx.V1));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(ctx.S1 + 0xe, ctx.V1);
                ctx.V0 = m.ReadU8(ctx.V0 + 0x6);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                m.WriteU8((ctx.S1 + 0xf), (byte)(ctx.V0));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(ctx.S1 + 0xf, ctx.V0);
            }
            else
            {
                ctx.V0 = 0x80110000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, ctx.V0);
                ctx.V1 = m.ReadU8(ctx.V0 + 0x78e4);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                var old_V0 = ctx.V0;
                ctx.V0 = ctx.V0 + 0x78e4; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)30948, ctx.V0, old_V0);
                m.WriteU8((ctx.S1 + 0xe), (byte)(ctx.V1));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(ctx.S1 + 0xe, ctx.V1);
                ctx.V0 = m.ReadU8(ctx.V0 + 0x2);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                m.WriteU8((ctx.S1 + 0xf), (byte)(ctx.V0));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(ctx.S1 + 0xf, ctx.V0);
            }
            // The halfwords at S1+8 and S1+0xA both get 15 from the same V0.
            ctx.V0 = 15;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, ctx.V0);
            m.WriteU16((ctx.S1 + 0x8), (ushort)(ctx.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, ctx.S1 + 0x8, ctx.V0);
            m.WriteU16((ctx.S1 + 0xa), (ushort)(ctx.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, ctx.S1 + 0xa, ctx.V0);
            // ReadU16 zero-extends here, but only the low 16 bits are written back, so the stored
            // result matches signed subtraction: a value of 3 minus 8 gives 0xFFFB.
            ctx.V0 = m.ReadU16(ctx.SP + 0x14);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, ctx.SP + 0x14, ctx.V0);
            ctx.V1 = m.ReadU16(ctx.SP + 0x18);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, ctx.SP + 0x18, ctx.V1);
            var old_V0_4 = ctx.V0;
            var temp_v0_10 = ctx.V0 - 8; ctx.V0 = temp_v0_10; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-8), temp_v0_10, old_V0_4);
            var old_V1 = ctx.V1;
            ctx.V1 = ctx.V1 - 7; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)(-7), ctx.V1, old_V1);
            m.WriteU16((ctx.S1 + 0x4), (ushort)(ctx.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, ctx.S1 + 0x4, ctx.V0);
            m.WriteU16((ctx.S1 + 0x6), (ushort)(ctx.V1));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, ctx.S1 + 0x6, ctx.V1);
            // V0 takes S2 before the saved S2 is reloaded, so the caller receives the value S2
            // held during this routine.
            ctx.V0 = ctx.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 18, ctx.V0);
            // RA, S2, S1 and S0 are reloaded from 0x2C, 0x28, 0x24 and 0x20, and then SP moves up
            // by 48 to drop the frame; after this S0 and S1 no longer point at the records.
            ctx.RA = m.ReadU32(ctx.SP + 0x2c);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, ctx.SP + 0x2c, ctx.RA);
            ctx.S2 = m.ReadU32(ctx.SP + 0x28);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, ctx.SP + 0x28, ctx.S2);
            ctx.S1 = m.ReadU32(ctx.SP + 0x24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, ctx.SP + 0x24, ctx.S1);
            ctx.S0 = m.ReadU32(ctx.SP + 0x20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, ctx.SP + 0x20, ctx.S0);
            var old_SP4 = ctx.SP;
            ctx.SP = ctx.SP + 48; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)48, ctx.SP, old_SP4);
        }
    }
}
