/*
 * Draws one or two 2D sprites for an object through the PSY-Q GsSortFastSprite call. func_80028638
 * gets two words from the object at A1 (offsets 88 and 92) and writes two results into stack
 * slots; those results become the sprite position. A GsSPRITE record is built in the stack frame
 * and sorted into the ordering table passed in A0 with priority 15. The byte at offset 5 of the
 * object picks the case. When it is nonzero, one 16x16 sprite is sorted. When it is zero, a 16x16
 * sprite is sorted, then the same record is rewritten as an animated 16x32 sprite and sorted
 * again.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage4 {
        /// <summary>
        /// Takes A0 as the ordering table handle and A1 as the object pointer. Returns nothing in
        /// V0; saved registers and SP are restored on exit.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80103438_stage4(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            uint var_sp_0;
            uint var_sp_56;
            uint var_sp_60;
            uint var_v0_7;
            uint var_a0_1;
            uint var_a0_2;
            uint var_v0_11;
            uint var_v0_12;
            uint var_v0_13;
            uint var_v0_15;
            uint var_v1_15;
            uint var_v0_17;
            uint var_v0_20;
            uint var_v1_20;
            uint var_v0_21;
            uint var_v0_22;
            uint var_v0_26;
            uint var_v1_23;
            uint var_sp_80;
            // The 80-byte frame holds the GsSPRITE record at sp+16..35, two result slots at sp+56
            // and sp+60, and saved S0, S1, S2 and RA at sp+64..76.
            var_sp_0 = c.SP;
            c.SP = c.SP - 80u;
            // Each guarded Pgxp call mirrors the preceding register or memory operation into
            // precision tracking, only when CpuTracking is on.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -80, c.SP, var_sp_0);
            mem.WriteU32(c.SP + 72u, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 72u, c.S2);
            // A0 and A1 are overwritten by the call arguments below, so the table handle and
            // object pointer are kept in S2 and S0 for the rest of the method.
            c.S2 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
            mem.WriteU32(c.SP + 64u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 64u, c.S0);
            c.S0 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
            var_sp_56 = c.SP;
            c.A2 = c.SP + 56u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 56, c.A2, var_sp_56);
            mem.WriteU32(c.SP + 76u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 76u, c.RA);
            mem.WriteU32(c.SP + 68u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 68u, c.S1);
            // The callee gets the two object words plus the addresses sp+56 and sp+60. The
            // halfwords it leaves there are read back after the call as the sprite's x and y
            // source.
            c.A0 = mem.ReadU32(c.S0 + 88u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 88u, c.A0);
            c.A1 = mem.ReadU32(c.S0 + 92u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 92u, c.A1);
            var_sp_60 = c.SP;
            c.A3 = c.SP + 60u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, 60, c.A3, var_sp_60);
            c.RA = 2148545640u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80028638(c, m);
            // These stores fill the GsSPRITE record at sp+16. Attribute is 64, w and h are 16,
            // tpage is 27, cx is 48 and cy is 480. u and v are set per branch.
            c.T0 = 64u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
            c.V0 = 27u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16(c.SP + 28u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 28u, c.V0);
            c.V0 = 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.A3 = 48u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            mem.WriteU8(c.SP + 31u, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
            c.V0 = 480u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16(c.SP + 34u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34u, c.V0);
            c.V0 = mem.ReadU16(c.SP + 56u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 56u, c.V0);
            c.V1 = mem.ReadU16(c.SP + 60u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 60u, c.V1);
            c.S1 = 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
            mem.WriteU32(c.SP + 16u, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 16u, c.T0);
            mem.WriteU8(c.SP + 30u, (byte)0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30u, 0u);
            mem.WriteU16(c.SP + 32u, (ushort)c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(7, c.SP + 32u, c.A3);
            mem.WriteU16(c.SP + 24u, (ushort)c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 24u, c.S1);
            mem.WriteU16(c.SP + 26u, (ushort)c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 26u, c.S1);
            // x is the first result minus 8, while y is the second result unchanged. For example,
            // results 100 and 50 give x=92, y=50.
            var_v0_7 = c.V0;
            c.V0 = c.V0 - 8u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -8, c.V0, var_v0_7);
            mem.WriteU16(c.SP + 20u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20u, c.V0);
            mem.WriteU16(c.SP + 22u, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22u, c.V1);
            // The object's byte at offset 5 selects between the single-sprite and the two-sprite
            // paths.
            c.V0 = mem.ReadU8(c.S0 + 5u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            // Sets u=64 and v=80. Nothing is sorted here, so only the sort after the branch draws
            // this record.
            if (c.V0 != 0u) {
                var_a0_1 = c.SP;
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, var_a0_1);
                c.A1 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                c.A2 = 15u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                c.V0 = 80u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU8(c.SP + 30u, (byte)c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30u, c.T0);
                mem.WriteU8(c.SP + 31u, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
            } else {
                // Sets u=48 and v=80 and sorts the record right away. Every field rewritten below
                // therefore affects only the second sprite.
                var_a0_2 = c.SP;
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, var_a0_2);
                c.A1 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                c.A2 = 15u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                c.V0 = 80u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU8(c.SP + 30u, (byte)c.A3);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30u, c.A3);
                mem.WriteU8(c.SP + 31u, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
                c.RA = 2148545756u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                // Loads a signed global word that drives the second sprite's animation frame.
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                uint address = c.V0 - 27912u;
                c.V0 = mem.ReadU32(address);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address, c.V0);
                // Divides the word by 4 rounding toward zero: negatives get +3 before the
                // arithmetic shift. The first shift in the negative case is discarded.
                if ((int)(c.V0) >= 0) {
                    var_v0_11 = c.V0;
                    c.V1 = (uint)((int)c.V0 >> 2);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 2, 2, c.V1, var_v0_11);
                } else {
                    var_v0_12 = c.V0;
                    c.V1 = (uint)((int)c.V0 >> 2);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 2, 2, c.V1, var_v0_12);
                    var_v0_13 = c.V0;
                    c.V0 = c.V0 + 3u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 3, c.V0, var_v0_13);
                    var_v0_15 = c.V0;
                    c.V1 = (uint)((int)c.V0 >> 2);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 2, 2, c.V1, var_v0_15);
                }
                // These steps take V1 modulo 8 the way C's % does, with the sign following V1. The
                // +7 bias makes the shift truncate toward zero for negatives.
                if ((int)(c.V1) >= 0) {
                    c.V0 = c.V1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
                } else {
                    c.V0 = c.V1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
                    var_v1_15 = c.V1;
                    c.V0 = c.V1 + 7u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 7, c.V0, var_v1_15);
                }
                var_a0_2 = c.SP;
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, var_a0_2);
                c.A1 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                var_v0_17 = c.V0;
                // Shifting right then left by 3 gives the multiple of 8. Subtracting it leaves the
                // remainder, which times 16 becomes u. A word of 100 gives 25, remainder 1, u=16.
                // A word of -5 gives -1, remainder -1, stored byte 240. u cycles 0..112 in steps
                // of 16, advancing every 4 counts.
                c.V0 = (uint)((int)c.V0 >> 3);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 3, c.V0, var_v0_17);
                var_v0_20 = c.V0;
                c.V0 = c.V0 << 3;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, var_v0_20);
                var_v1_20 = c.V1;
                var_v0_21 = c.V0;
                c.V0 = var_v1_20 - var_v0_21;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 3, 2, c.V0, var_v1_20, var_v0_21);
                var_v0_22 = c.V0;
                c.V0 = c.V0 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, var_v0_22);
                mem.WriteU8(c.SP + 30u, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
                // The second sprite reads from row v=96 and is 32 pixels tall. The width is
                // rewritten as 16.
                c.V0 = 96u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU8(c.SP + 31u, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
                c.V0 = 32u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU16(c.SP + 26u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26u, c.V0);
                c.V0 = mem.ReadU16(c.SP + 56u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 56u, c.V0);
                c.V1 = mem.ReadU16(c.SP + 60u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 60u, c.V1);
                c.A2 = 15u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                mem.WriteU16(c.SP + 24u, (ushort)c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 24u, c.S1);
                // The same two results are re-read. x is offset by -8 and y by -32, so the taller
                // sprite ends where the first one starts. Results 100 and 50 give x=92, y=18.
                var_v0_26 = c.V0;
                c.V0 = c.V0 - 8u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -8, c.V0, var_v0_26);
                var_v1_23 = c.V1;
                c.V1 = c.V1 - 32u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -32, c.V1, var_v1_23);
                mem.WriteU16(c.SP + 20u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20u, c.V0);
                mem.WriteU16(c.SP + 22u, (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22u, c.V1);
            }
            // Sorts whatever the record holds now: the only sprite in the nonzero case, or the
            // animated second sprite in the zero case.
            c.RA = 2148545904u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            // Restores the callee-saved registers and RA from the frame, then releases the 80
            // bytes.
            c.RA = mem.ReadU32(c.SP + 76u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 76u, c.RA);
            c.S2 = mem.ReadU32(c.SP + 72u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 72u, c.S2);
            c.S1 = mem.ReadU32(c.SP + 68u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 68u, c.S1);
            c.S0 = mem.ReadU32(c.SP + 64u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 64u, c.S0);
            var_sp_80 = c.SP;
            c.SP = c.SP + 80u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 80, c.SP, var_sp_80);
        }
    }
}
