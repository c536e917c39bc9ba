/*
 * Builds sprite blocks from a table of 22-byte entries and submits them with GsSortFlipSprite,
 * working on emulated CPU registers and memory passed in as a CpuContext and IMemory.
 * func_8010AC10 finds entry S0 at S2 + 22*S0 and uses its first byte and its byte at +0x14 to
 * choose where control goes next. func_8010AC4C_stage5 fills a block at SP+0x10 from that entry,
 * submits it, bumps S0 and S1, and loops back to func_8010AC10 while S1 is below 8.
 * func_8010ABBC_stage5 finishes a different block fill and submit, then unwinds the shared
 * 0x70-byte frame, as the loop's exit does. Register and memory updates are also reported to
 * PgxpCpu when Pgxp.CpuTracking is on, using MIPS register numbers.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage5 {
        /// <summary>
        /// Uses V0, V1, A0 and S4 as the caller left them. It stores A0's low half at SP+0x22, V0
        /// plus the halfword at V1+4 at SP+0x16, and the halfwords at V1+0xA and V1+0xC at SP+0x18
        /// and SP+0x1A. It then calls GsSortFlipSprite with A0 = SP+0x10, A1 = S4 and A2 = 0xE.
        /// Afterwards it reloads RA and S0–S4 from SP+0x58..0x6C and releases 0x70 bytes of stack,
        /// so it must only run inside that frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010ABBC_stage5(CpuContext c, IMemory m) {
            // The cast requires the memory object to be a PSMemory; any other IMemory throws
            // InvalidCastException.
            PSMemory memory = (PSMemory)m;
            memory.WriteU16(c.SP + 0x22, (ushort)c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.SP + 0x22, c.A0);
            // This read is not cast through short, so A1 holds the halfword zero-extended, unlike
            // the sign-extended reads in func_8010AC4C_stage5.
            c.A1 = memory.ReadU16(c.V1 + 0x4);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.V1 + 0x4, c.A1);
            c.A2 = 0xE;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            uint tmp;
            tmp = c.V0;       uint op_a0_lhs = tmp;
            tmp = c.A1;       uint op_a0_rhs = tmp;
            // Only the low 16 bits of the sum survive the store below; e.g. V0 = 0xFFF0 plus A1 =
            // 0x20 gives 0x10010, which is stored as 0x0010.
            c.V0 = op_a0_lhs + op_a0_rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, op_a0_lhs, op_a0_rhs);
            memory.WriteU16(c.SP + 0x16, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x16, c.V0);
            c.V0 = memory.ReadU16(c.V1 + 0xA);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 + 0xA, c.V0);
            tmp = c.SP;       uint op_a1_lhs = tmp;
            // A0 points at the block being filled, so GsSortFlipSprite receives its address as the
            // first argument.
            c.A0 = c.SP + 0x10;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, op_a1_lhs);
            memory.WriteU16(c.SP + 0x18, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x18, c.V0);
            c.V0 = memory.ReadU16(c.V1 + 0xC);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 + 0xC, c.V0);
            c.A1 = c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
            memory.WriteU16(c.SP + 0x1A, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x1A, c.V0);
            // RA holds 0x8010ABEC during the call in case the callee saves or uses it; once the
            // call returns, RA is overwritten from the frame.
            c.RA = 0x8010ABEC;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
            // The callee-saved registers come back from SP+0x58..0x6C first, and SP is raised last
            // so these reads still address this frame.
            c.RA = memory.ReadU32(c.SP + 0x6C);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x6C, c.RA);
            c.S4 = memory.ReadU32(c.SP + 0x68);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 0x68, c.S4);
            c.S3 = memory.ReadU32(c.SP + 0x64);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 0x64, c.S3);
            c.S2 = memory.ReadU32(c.SP + 0x60);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x60, c.S2);
            c.S1 = memory.ReadU32(c.SP + 0x5C);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x5C, c.S1);
            c.S0 = memory.ReadU32(c.SP + 0x58);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x58, c.S0);
            tmp = c.SP;       uint op_a2_lhs = tmp;
            c.SP = c.SP + 0x70;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)112, c.SP, op_a2_lhs);
        }
        
        /// <summary>
        /// Loop head that computes the entry address V1 = S2 + 22*S0 using shifts and adds, then
        /// picks the next step. A zero first byte tail-calls func_8010AD60. Otherwise 0x40 is
        /// stored as the first word of the block, and the byte at entry+0x14 selects func_8010AC5C
        /// when nonzero or the dispatcher at 0x8010AC50 when zero. Each path returns right after
        /// its transfer.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010AC10(CpuContext c, IMemory m) {
            PSMemory memory = (PSMemory)m;
            uint tmp;
            tmp = c.S0;  uint op_a0_input = tmp;
            // Stride trace: S0<<1 = 2*S0, plus S0 = 3*S0, <<2 = 12*S0, minus S0 = 11*S0, <<1 =
            // 22*S0; for S0 = 3 that is 66 (0x42), so V1 = S2 + 0x42.
            c.V0 = c.S0 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 1, c.V0, op_a0_input);
            tmp = c.V0;       uint op_a1_lhs = tmp;
            tmp = c.S0;       uint op_a1_rhs = tmp;
            c.V0 = op_a1_lhs + op_a1_rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 16, c.V0, op_a1_lhs, op_a1_rhs);
            tmp = c.V0;  uint op_a2_input = tmp;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, op_a2_input);
            tmp = c.V0;       uint op_a3_lhs = tmp;
            tmp = c.S0;       uint op_a3_rhs = tmp;
            c.V0 = op_a3_lhs - op_a3_rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 16, c.V0, op_a3_lhs, op_a3_rhs);
            tmp = c.V0;  uint op_a4_input = tmp;
            c.V0 = c.V0 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, op_a4_input);
            tmp = c.V0;       uint op_add_lhs = tmp;
            tmp = c.S2;       uint op_add_rhs = tmp;
            c.V1 = op_add_lhs + op_add_rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 2, 18, c.V1, op_add_lhs, op_add_rhs);
            c.V0 = memory.ReadU8(c.V1);
            // ReadU8 zero-extends the byte, so the test below is true only for a byte of 0.
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            if (c.V0 == 0) {
                func_8010AD60(c, m);
                return;
            }
            // This word at SP+0x10 can gain bit 0x800000 in func_8010AC4C_stage5 before the block
            // is submitted.
            c.V0 = 0x40;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            memory.WriteU32(c.SP + 0x10, (uint)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x10, c.V0);
            c.V0 = memory.ReadU8(c.V1 + 0x14);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            if (c.V0 != 0) {
                func_8010AC5C(c, m);
                return;
            }
            // The continuation at 0x8010AC50 has no direct call here and is resolved by address
            // through the dispatcher.
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8010AC50u);
        }
        
        /// <summary>
        /// Loop body that builds the block at SP+0x10 from entry S0 of the table at S2, submits it,
        /// advances S0 and S1, and then either repeats through func_8010AC10 while S1 &lt; 8 or
        /// restores the saved registers and pops the frame. The byte at S3+6 decides whether the
        /// flag bit is set and which entry halfword (+4 when nonzero, +2 when zero) is added to the
        /// halfword at SP+0x50.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010AC4C_stage5(CpuContext c, IMemory m) {
            PSMemory memory = (PSMemory)m;
            uint tmp;
            c.V0 = memory.ReadU8(c.S3 + 0x6);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            tmp = c.V0;       uint sltiu_value_input = tmp;
            // sltiu against 1 turns the byte into a zero test: A0 = 1 only when the byte at S3+6
            // is 0, so a byte of 5 gives A0 = 0.
            c.A0 = (uint)(sltiu_value_input < 1u ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(4, 2, (ushort)1, c.A0, sltiu_value_input);
            c.V1 = memory.ReadU32(c.SP + 0x10);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 0x10, c.V1);
            c.V0 = 0x1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // The word at SP+0x10 is rewritten with bit 0x800000 set only when the byte was zero,
            // so a stored 0x40 becomes 0x800040; when the byte is nonzero the word is left
            // untouched.
            if (c.A0 != c.V0) {
                c.V0 = 0x800000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
            else {
                c.V0 = 0x800000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                tmp = c.V1;       uint op_a0_lhs = tmp;
                tmp = c.V0;       uint op_a0_rhs = tmp;
                c.V0 = op_a0_lhs | op_a0_rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 3, 2, c.V0, op_a0_lhs, op_a0_rhs);
                memory.WriteU32(c.SP + 0x10, (uint)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x10, c.V0);
            }
            // The byte is read again instead of reusing A0; with the same value it selects entry+4
            // when nonzero or entry+2 when zero, loaded into A3.
            c.V0 = memory.ReadU8(c.S3 + 0x6);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            if (c.V0 != 0) {
                tmp = c.S0;  uint op_a0_input = tmp;
                c.V0 = c.S0 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 1, c.V0, op_a0_input);
                tmp = c.V0;       uint op_v11_lhs = tmp;
                tmp = c.S0;       uint op_v11_rhs = tmp;
                c.V0 = op_v11_lhs + op_v11_rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 16, c.V0, op_v11_lhs, op_v11_rhs);
                tmp = c.V0;  uint op_v13_input = tmp;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, op_v13_input);
                tmp = c.V0;       uint op_v15_lhs = tmp;
                tmp = c.S0;       uint op_v15_rhs = tmp;
                c.V0 = op_v15_lhs - op_v15_rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 16, c.V0, op_v15_lhs, op_v15_rhs);
                tmp = c.V0;  uint op_v17_input = tmp;
                c.V0 = c.V0 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, op_v17_input);
                tmp = c.V0;       uint op_addu_v17_lhs = tmp;
                tmp = c.S2;       uint op_addu_v17_rhs = tmp;
                c.V0 = op_addu_v17_lhs + op_addu_v17_rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 18, c.V0, op_addu_v17_lhs, op_addu_v17_rhs);
                // The (short) cast sign-extends, so 0xFFFE becomes 0xFFFFFFFE (-2), which lowers
                // the sum built later.
                c.A3 = (uint)(short)memory.ReadU16(c.V0 + 0x4);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.V0 + 0x4, c.A3);
                tmp = c.S0;  uint op_v19_input = tmp;
                c.V1 = c.S0 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 16, 1, c.V1, op_v19_input);
            }
            else {
                tmp = c.S0;  uint op_a0_input = tmp;
                c.V0 = c.S0 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 1, c.V0, op_a0_input);
                tmp = c.V0;       uint op_a1_lhs = tmp;
                tmp = c.S0;       uint op_a1_rhs = tmp;
                c.V0 = op_a1_lhs + op_a1_rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 16, c.V0, op_a1_lhs, op_a1_rhs);
                tmp = c.V0;  uint op_a2_input = tmp;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, op_a2_input);
                tmp = c.V0;       uint op_a3_lhs = tmp;
                tmp = c.S0;       uint op_a3_rhs = tmp;
                c.V0 = op_a3_lhs - op_a3_rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 16, c.V0, op_a3_lhs, op_a3_rhs);
                tmp = c.V0;  uint op_a4_input = tmp;
                c.V0 = c.V0 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, op_a4_input);
                tmp = c.V0;       uint op_addu_lhs = tmp;
                tmp = c.S2;       uint op_addu_rhs = tmp;
                c.V0 = op_addu_lhs + op_addu_rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 18, c.V0, op_addu_lhs, op_addu_rhs);
                c.A3 = (uint)(short)memory.ReadU16(c.V0 + 0x2);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.V0 + 0x2, c.A3);
                tmp = c.S0;  uint op_v19_input = tmp;
                c.V1 = c.S0 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 16, 1, c.V1, op_v19_input);
            }
            // Both branches left V1 = 2*S0; the rest of the 22*S0 stride is finished here, so V1
            // ends at the same entry address that V0 held above.
            tmp = c.V1;       uint op_v10_lhs = tmp;
            tmp = c.S0;       uint op_v10_rhs = tmp;
            c.V1 = op_v10_lhs + op_v10_rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 16, c.V1, op_v10_lhs, op_v10_rhs);
            tmp = c.V1;  uint op_v12_input = tmp;
            c.V1 = c.V1 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, op_v12_input);
            tmp = c.V1;       uint op_v14_lhs = tmp;
            tmp = c.S0;       uint op_v14_rhs = tmp;
            c.V1 = op_v14_lhs - op_v14_rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 16, c.V1, op_v14_lhs, op_v14_rhs);
            tmp = c.V1;  uint op_v16_input = tmp;
            c.V1 = c.V1 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 1, c.V1, op_v16_input);
            tmp = c.V1;       uint op_add_v16_lhs = tmp;
            tmp = c.S2;       uint op_add_v16_rhs = tmp;
            c.V1 = op_add_v16_lhs + op_add_v16_rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 18, c.V1, op_add_v16_lhs, op_add_v16_rhs);
            c.V0 = memory.ReadU8(c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            // The block's fields at +0x28 and +0x2A are cleared, and the entry bytes at +0, +8 and
            // +0xA are copied to +0x1C, +0x1E and +0x1F.
            memory.WriteU16(c.SP + 0x2A, (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 0x2A, 0);
            memory.WriteU16(c.SP + 0x28, (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 0x28, 0);
            memory.WriteU16(c.SP + 0x1C, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x1C, c.V0);
            c.V0 = memory.ReadU8(c.V1 + 0x8);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            memory.WriteU8(c.SP + 0x1E, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x1E, c.V0);
            c.V0 = memory.ReadU8(c.V1 + 0xA);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            memory.WriteU8(c.SP + 0x1F, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x1F, c.V0);
            c.V0 = memory.ReadU16(c.V1 + 0x10);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 + 0x10, c.V0);
            tmp = c.SP;       uint op_sp_lhs = tmp;
            c.A0 = c.SP + 0x10;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, op_sp_lhs);
            memory.WriteU16(c.SP + 0x20, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x20, c.V0);
            // SP+0x14 receives the halfword at SP+0x50 plus the chosen A3, cut to 16 bits; e.g.
            // 100 + 0xFFFFFFFE wraps to 98.
            c.V0 = memory.ReadU16(c.SP + 0x50);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 0x50, c.V0);
            c.A2 = memory.ReadU16(c.V1 + 0x12);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.V1 + 0x12, c.A2);
            tmp = c.V0;       uint op_v01_lhs = tmp;
            tmp = c.A3;       uint op_v01_rhs = tmp;
            c.V0 = op_v01_lhs + op_v01_rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 7, c.V0, op_v01_lhs, op_v01_rhs);
            memory.WriteU16(c.SP + 0x14, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x14, c.V0);
            // SP+0x16 is built the same way from SP+0x54 plus the zero-extended halfword at
            // entry+6.
            c.V0 = memory.ReadU16(c.SP + 0x54);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 0x54, c.V0);
            c.A1 = c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
            memory.WriteU16(c.SP + 0x22, (ushort)c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(6, c.SP + 0x22, c.A2);
            c.A3 = memory.ReadU16(c.V1 + 0x6);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.V1 + 0x6, c.A3);
            // S0 moves to the next entry before the call, and S1 counts passes for the exit test;
            // the loop relies on S0, S1, S2 and S4 keeping these values across GsSortFlipSprite.
            tmp = c.S0;  uint addiu_s0_input = tmp;
            c.S0 = c.S0 + 0x1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)1, c.S0, addiu_s0_input);
            tmp = c.V0;       uint op_v04_lhs = tmp;
            tmp = c.A3;       uint op_v04_rhs = tmp;
            c.V0 = op_v04_lhs + op_v04_rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 7, c.V0, op_v04_lhs, op_v04_rhs);
            memory.WriteU16(c.SP + 0x16, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x16, c.V0);
            c.V0 = memory.ReadU16(c.V1 + 0xC);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 + 0xC, c.V0);
            tmp = c.S1;  uint addiu_s1_input = tmp;
            c.S1 = c.S1 + 0x1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)1, c.S1, addiu_s1_input);
            memory.WriteU16(c.SP + 0x18, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x18, c.V0);
            c.V0 = memory.ReadU16(c.V1 + 0xE);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 + 0xE, c.V0);
            c.A2 = 0xE;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            memory.WriteU16(c.SP + 0x1A, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x1A, c.V0);
            c.RA = 0x8010AD54;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
            tmp = c.S1;  uint slti_S1_input = tmp;
            // This is a signed compare, so the loop repeats while S1 < 8, including for negative
            // S1; starting from 0, the eighth pass makes S1 = 8 and control falls through to the
            // epilogue.
            c.V0 = (uint)((int)slti_S1_input < (int)8 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, (short)8, c.V0, slti_S1_input);
            if (c.V0 != 0) {
                func_8010AC10(c, m);
                return;
            }
            // Same epilogue as func_8010ABBC_stage5: the callee-saved registers come back from
            // SP+0x58..0x6C before SP is raised by 0x70.
            c.RA = memory.ReadU32(c.SP + 0x6C);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x6C, c.RA);
            c.S4 = memory.ReadU32(c.SP + 0x68);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 0x68, c.S4);
            c.S3 = memory.ReadU32(c.SP + 0x64);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 0x64, c.S3);
            c.S2 = memory.ReadU32(c.SP + 0x60);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x60, c.S2);
            c.S1 = memory.ReadU32(c.SP + 0x5C);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x5C, c.S1);
            c.S0 = memory.ReadU32(c.SP + 0x58);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x58, c.S0);
            tmp = c.SP;       uint op_a5_lhs = tmp;
            c.SP = c.SP + 0x70;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)112, c.SP, op_a5_lhs);
        }
    }
}
