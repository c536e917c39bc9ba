/*
 * Sets up the object whose address arrives in A0 (kept in S0), working on the emulated MIPS
 * registers in CpuContext and the emulated memory. The object's fixed-point value at +104 is
 * reduced to whole units and checked against a window around a global signed halfword; outside it,
 * a few state fields are cleared and the function returns. Inside it, a block of fields is zeroed
 * and two fields are seeded from func_80014754 results. One of two field sets is then chosen from
 * the byte at +8 or a global flag. func_80104630 and func_80029768 are called next, and a
 * non-negative result from the latter selects a 180-byte record, which is filled in and linked
 * back to the object. Every step is mirrored to PGXP when tracking is on.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;
namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage2 {
        /// <summary>
        /// Takes its argument in A0 and returns nothing useful. It leaves V0, V1, A0 and A1 holding
        /// scratch values, but restores S0, S1, RA and SP before returning.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80104350(CpuContext c, IMemory m) {
            // The cast throws InvalidCastException if m is any IMemory that is not a PSMemory.
            PSMemory pm = (PSMemory)m;
            // Builds a 32-byte MIPS stack frame: S0 at SP+16, S1 at SP+20 and RA at SP+24. Every
            // path ends at L4, which reloads them and pops the frame.
            uint __sp_before = c.SP;
            c.SP = c.SP - 32;
            // Each PGXP line repeats the operation with MIPS register numbers (29 is sp, 16 is s0,
            // 31 is ra) plus the resulting and source values. These calls do not change emulated
            // registers or memory.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, __sp_before);
            pm.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            // S0 is callee-saved, so the object pointer survives the four calls below.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            pm.WriteU32(c.SP + 24, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24, c.RA);
            pm.WriteU32(c.SP + 20, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
            c.V1 = (uint)(pm.ReadU32(c.S0 + 104));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 104, c.V1);
            if ((int)(c.V1) >= (int)(0)) {
                c.A0 = c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 3, c.A0);
            } else {
                c.A0 = c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 3, c.A0);
                // __ins_src and similar temporaries keep the pre-update source value so PGXP
                // receives both operands.
                uint __ins_src_82 = c.V1;
                c.A0 = (uint)(c.V1 + 255);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, 255, c.A0, __ins_src_82);
            }
            // Loads the high half of a global base address; the negative offset in the next read
            // completes it, as a MIPS lui plus lh would.
            c.V0 = 2147876864;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.A1 = (uint)((short)(pm.ReadU16(c.V0 - 28088)));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.V0 - 28088, c.A1);
            uint __shift_src_85 = c.A0;
            c.A0 = (uint)((int)(c.A0) >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 8, c.A0, __shift_src_85);
            uint __ins_src_87 = c.A1;
            c.V0 = (uint)(c.A1 - 120);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, -120, c.V0, __ins_src_87);
            uint __rhs_27 = c.V0;
            uint __lhs_27 = c.A0;
            // Lower bound of the window is the global halfword minus 120. With the halfword at
            // 1000 the window is 880..1376, and a value of 262144 at +104 (1024 units) passes.
            c.V0 = (uint)((int)(__lhs_27) < (int)(__rhs_27) ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 2, c.V0, __lhs_27, __rhs_27);
            if (c.V0 != 0) {
                c.V0 = 255;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            } else {
                c.V0 = 255;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                uint __ins_src_88 = c.A1;
                // Upper bound is the halfword plus 376; only a whole-unit value strictly above it
                // counts as outside.
                c.V0 = (uint)(c.A1 + 376);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, 376, c.V0, __ins_src_88);
                uint __rhs_28 = c.A0;
                uint __lhs_28 = c.V0;
                c.V0 = (uint)((int)(__lhs_28) < (int)(__rhs_28) ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 4, c.V0, __lhs_28, __rhs_28);
                if (c.V0 == 0) {
                    // V1 = 15 is the counter for the zeroing loop at L.
                    c.V1 = 15;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                    goto L;
                }
                c.V1 = 15;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                c.V0 = 255;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            // Outside the window: byte +2 becomes 0, halfword +84 becomes 255, bytes +7, +4 and +3
            // are cleared, and the function returns without making any calls.
            pm.WriteU8(c.S0 + 2, (byte)(0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 2, 0);
            pm.WriteU16(c.S0 + 84, (ushort)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 84, c.V0);
            pm.WriteU8(c.S0 + 7, (byte)(0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 7, 0);
            pm.WriteU8(c.S0 + 4, (byte)(0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 4, 0);
            pm.WriteU8(c.S0 + 3, (byte)(0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 3, 0);
            goto L4;
        L:
            uint __addr_old_29 = c.S0;
            // The pointer starts at S0+60 and stores go to pointer+116, so the loop clears words
            // from S0+176 down to S0+116 (bytes 116..179). V1 runs from 15 to -1, which makes 16
            // stores.
            c.V0 = (uint)(c.S0 + 60);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, 60, c.V0, __addr_old_29);
            while (true) {
                // Polling on every pass lets pending emulated interrupts be serviced inside this
                // backward-branching loop.
                Interrupts.Poll(c, m);
                pm.WriteU32(c.V0 + 116, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 116, 0);
                uint __addr_old_32 = c.V1;
                c.V1 = (uint)(c.V1 - 1);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -1, c.V1, __addr_old_32);
                if ((int)(c.V1) < (int)(0)) {
                    break;
                }
                uint __addr_old_34 = c.V0;
                c.V0 = (uint)(c.V0 - 4);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -4, c.V0, __addr_old_34);
            }
            // Repeats the pointer step that follows the loop exit. V0 is overwritten by the call
            // result anyway.
            uint __addr_old_35 = c.V0;
            c.V0 = (uint)(c.V0 - 4);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -4, c.V0, __addr_old_35);
            // RA is set to the emulated return address before each call, so the callee sees the
            // same RA that a jal would leave.
            c.RA = 2148549596;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80014754(c, m);
            c.V1 = 2147876864;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // Reads the global halfword two bytes past the one used for the window.
            uint __address1 = c.V1 - 28086;
            c.V1 = (uint)((short)(pm.ReadU16(__address1)));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, __address1, c.V1);
            uint __addr_old_39 = c.V0;
            c.V0 = (uint)(c.V0 & 63);
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 63, c.V0, __addr_old_39);
            uint __rhs_31 = c.V0;
            uint __lhs_31 = c.V1;
            c.V1 = (uint)(__lhs_31 + __rhs_31);
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, __lhs_31, __rhs_31);
            uint __addr_old_41 = c.V1;
            c.V1 = (uint)(c.V1 + 88);
            // Field +92 = (second halfword + (result & 63) + 88) << 8. For a halfword of 100 and a
            // result whose low six bits are 52: 240 << 8 = 61440.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 88, c.V1, __addr_old_41);
            uint __addr_old_42 = c.V1;
            c.V1 = (uint)(c.V1 << 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 8, c.V1, __addr_old_42);
            pm.WriteU32(c.S0 + 92, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 92, c.V1);
            c.RA = 2148549628;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // A second call supplies a fresh V0. Field +160 = ((result & 63) + 88) << 8, which
            // lies in 22528..38656.
            CastlevaniaChronicles_main.func_80014754(c, m);
            uint __addr_old_45 = c.V0;
            c.V0 = (uint)(c.V0 & 63);
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 63, c.V0, __addr_old_45);
            uint __addr_old_46 = c.V0;
            c.V0 = (uint)(c.V0 + 88);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 88, c.V0, __addr_old_46);
            // The byte at +8 selects the field set. 1 selects set A and 2 selects set B. 0 defers
            // to a global byte: zero gives A, nonzero gives B. Any other value leaves +88, +96,
            // +148, +156 and byte +6 as they were. +100 is cleared on both sides.
            c.V1 = (uint)(pm.ReadU8(c.S0 + 8));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            uint __addr_old_47 = c.V0;
            c.V0 = (uint)(c.V0 << 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, __addr_old_47);
            pm.WriteU32(c.S0 + 160, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 160, c.V0);
            if (c.V1 != 0) {
                pm.WriteU32(c.S0 + 100, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 100, 0);
            } else {
                pm.WriteU32(c.S0 + 100, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 100, 0);
                c.V0 = 2147876864;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = (uint)(pm.ReadU8(c.V0 - 22484));
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                // Set B via the global flag: +156 = 0x11000, +96 = -256, +148 and byte +6 = 1, +88
                // = (window halfword + 272) << 8. This path stores +88 itself and joins at L_2.
                if (c.V0 != 0) {
                    c.V0 = 65536;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    uint __addr_old_50 = c.V0;
                    c.V0 = (uint)(c.V0 | 4096);
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 4096, c.V0, __addr_old_50);
                    pm.WriteU32(c.S0 + 156, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 156, c.V0);
                    c.V0 = 4294967040;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    pm.WriteU32(c.S0 + 96, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 96, c.V0);
                    c.V0 = 2147876864;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    uint __address2 = c.V0 - 28088;
                    c.V0 = (uint)((short)(pm.ReadU16(__address2)));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, __address2, c.V0);
                    c.V1 = 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                    pm.WriteU32(c.S0 + 116, 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 116, 0);
                    pm.WriteU32(c.S0 + 148, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 148, c.V1);
                    pm.WriteU8(c.S0 + 6, (byte)(c.V1));
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 6, c.V1);
                    uint __addr_old_51 = c.V0;
                    c.V0 = (uint)(c.V0 + 272);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 272, c.V0, __addr_old_51);
                    uint __addr_old_52 = c.V0;
                    c.V0 = (uint)(c.V0 << 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, __addr_old_52);
                    pm.WriteU32(c.S0 + 88, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 88, c.V0);
                    goto L_2;
                }
                c.V0 = 65536;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // Set A via the global flag: +156 = -4096, +96 = 256, +148 and byte +6 = 0. V1
                // becomes the window halfword minus 16, and L_1 shifts and stores it into +88.
                c.V0 = 4294963200;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                pm.WriteU32(c.S0 + 156, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 156, c.V0);
                c.V0 = 2147876864;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V1 = (uint)((short)(pm.ReadU16(c.V0 - 28088)));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 - 28088, c.V1);
                c.V0 = 256;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                pm.WriteU32(c.S0 + 116, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 116, 0);
                pm.WriteU32(c.S0 + 96, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 96, c.V0);
                pm.WriteU32(c.S0 + 148, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 148, 0);
                pm.WriteU8(c.S0 + 6, (byte)(0));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 6, 0);
                uint __addr_old_54 = c.V1;
                c.V1 = (uint)(c.V1 - 16);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -16, c.V1, __addr_old_54);
                goto L_1;
            }
            c.A0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            if (c.V1 != c.A0) {
                c.V0 = 2;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            } else {
                c.V0 = 2;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.V0 = 4294963200;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                pm.WriteU32(c.S0 + 156, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 156, c.V0);
                c.V0 = 2147876864;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V1 = (uint)((short)(pm.ReadU16(c.V0 - 28088)));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 - 28088, c.V1);
                c.V0 = 256;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                pm.WriteU32(c.S0 + 116, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 116, 0);
                pm.WriteU32(c.S0 + 96, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 96, c.V0);
                pm.WriteU32(c.S0 + 148, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 148, 0);
                pm.WriteU8(c.S0 + 6, (byte)(0));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 6, 0);
                uint __addr_old_64 = c.V1;
                c.V1 = (uint)(c.V1 - 16);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -16, c.V1, __addr_old_64);
                goto L_1;
            }
            // Any value other than 0, 1 or 2 skips every set store and goes to L_3 with V0 = 3.
            if (c.V1 != c.V0) {
                c.V0 = 3;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                goto L_3;
            }
            c.V0 = 3;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.V0 = 65536;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint __addr_old_67 = c.V0;
            c.V0 = (uint)(c.V0 | 4096);
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 4096, c.V0, __addr_old_67);
            pm.WriteU32(c.S0 + 156, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 156, c.V0);
            c.V0 = 2147876864;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V1 = (uint)((short)(pm.ReadU16(c.V0 - 28088)));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 - 28088, c.V1);
            c.V0 = 4294967040;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            pm.WriteU32(c.S0 + 116, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 116, 0);
            pm.WriteU32(c.S0 + 96, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 96, c.V0);
            pm.WriteU32(c.S0 + 148, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S0 + 148, c.A0);
            pm.WriteU8(c.S0 + 6, (byte)(c.A0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 6, c.A0);
            uint __addr_old_68 = c.V1;
            c.V1 = (uint)(c.V1 + 272);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 272, c.V1, __addr_old_68);
        // L_1 completes +88 for the three paths that leave an unshifted base in V1. L_2 is the
        // entry for the path that already stored +88.
        L_1:
            uint __addr_old_69 = c.V1;
            c.V1 = (uint)(c.V1 << 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 8, c.V1, __addr_old_69);
            pm.WriteU32(c.S0 + 88, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 88, c.V1);
        L_2:
            c.V0 = 3;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // Each path reaching here has V0 = 3, so byte +2 becomes 3, compared with 0 on the
        // outside-window path.
        L_3:
            pm.WriteU8(c.S0 + 2, (byte)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 2, c.V0);
            pm.WriteU8(c.S0 + 5, (byte)(0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 5, 0);
            c.RA = 2148549908;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // The third call's result r is reduced to its signed remainder modulo 256. Truncating
            // division gives q, and r - (q << 8) is stored at +84. Example: r = 1000 gives q = 3
            // and 1000 - 768 = 232. For r = -10: (-10 + 255) >> 8 = 0, so the remainder is -10.
            CastlevaniaChronicles_main.func_80014754(c, m);
            c.V1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
            if ((int)(c.V1) >= (int)(0)) {
                uint __shift_src_73 = c.V0;
                c.V0 = (uint)((int)(c.V0) >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, __shift_src_73);
            } else {
                // The first shift is superseded by the rounded shift two lines below; only the
                // adjusted form counts for negative r.
                uint __shift_src_75 = c.V0;
                c.V0 = (uint)((int)(c.V0) >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, __shift_src_75);
                uint __ins_src_76 = c.V1;
                c.V0 = (uint)(c.V1 + 255);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 255, c.V0, __ins_src_76);
                uint __shift_src_77 = c.V0;
                c.V0 = (uint)((int)(c.V0) >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, __shift_src_77);
            }
            uint __shift_src_78 = c.V0;
            c.V0 = (uint)(c.V0 << 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, __shift_src_78);
            uint __rhs_32 = c.V0;
            uint __lhs_32 = c.V1;
            c.V0 = (uint)(__lhs_32 - __rhs_32);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 3, 2, c.V0, __lhs_32, __rhs_32);
            pm.WriteU16(c.S0 + 84, (ushort)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 84, c.V0);
            c.V0 = 6;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // The object pointer goes to func_80104630 in A0. +116 = 0 and +136 = 6 are written
            // before the call.
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            pm.WriteU32(c.S0 + 116, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 116, 0);
            pm.WriteU32(c.S0 + 136, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 136, c.V0);
            c.RA = 2148549960;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80104630(c, m);
            // S1 is callee-saved, so the constant 1 survives func_80029768 and is reused for the
            // later byte stores.
            c.S1 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
            // The old byte at +10 is read before it is overwritten below and is copied,
            // zero-extended, into halfword +82.
            c.V1 = (uint)(pm.ReadU8(c.S0 + 10));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 4294967290;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // Halfwords +18, +20, +22 and +24 receive -6, -18, 12 and 37; the negative ones are
            // stored as 0xFFFA and 0xFFEE.
            pm.WriteU16(c.S0 + 18, (ushort)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 18, c.V0);
            c.V0 = 4294967278;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            pm.WriteU16(c.S0 + 20, (ushort)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 20, c.V0);
            c.V0 = 12;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            pm.WriteU16(c.S0 + 22, (ushort)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 22, c.V0);
            c.V0 = 37;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            pm.WriteU8(c.S0 + 4, (byte)(c.S1));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 4, c.S1);
            pm.WriteU8(c.S0 + 3, (byte)(0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 3, 0);
            pm.WriteU16(c.S0 + 24, (ushort)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 24, c.V0);
            pm.WriteU16(c.S0 + 82, (ushort)(c.V1));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S0 + 82, c.V1);
            c.RA = 2148550016;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // A negative result means no record. Byte +10 becomes 255, byte +16 becomes 2, and
            // halfwords +26..+32 get 14, 0, 8, 8 before returning.
            CastlevaniaChronicles_main.func_80029768(c, m);
            c.V1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
            if ((int)(c.V1) >= (int)(0)) {
                uint __addr_old_89 = c.V1;
                c.V0 = (uint)(c.V1 << 1);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, __addr_old_89);
            } else {
                uint __addr_old_91 = c.V1;
                c.V0 = (uint)(c.V1 << 1);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, __addr_old_91);
                c.V0 = 255;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                pm.WriteU8(c.S0 + 10, (byte)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 10, c.V0);
                c.V0 = 2;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                pm.WriteU8(c.S0 + 16, (byte)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 16, c.V0);
                c.V0 = 14;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                pm.WriteU16(c.S0 + 26, (ushort)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 26, c.V0);
                c.V0 = 8;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                pm.WriteU16(c.S0 + 28, (ushort)(0));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 28, 0);
                pm.WriteU16(c.S0 + 30, (ushort)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 30, c.V0);
                pm.WriteU16(c.S0 + 32, (ushort)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 32, c.V0);
                goto L4;
            }
            uint __ins_src_92 = c.V0;
            uint __ins_src_93 = c.V1;
            // For result n, V0 = 3n, then V1 = (3n << 4) - 3n = 45n, and << 2 gives 180n. The
            // record is at a global table base + 180n, so n = 2 lands 360 bytes in.
            c.V0 = (uint)(__ins_src_92 + __ins_src_93);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __ins_src_92, __ins_src_93);
            // Only the low byte of n is stored, so byte +10 holds n for n up to 255 and 255 in the
            // failure case.
            pm.WriteU8(c.S0 + 10, (byte)(c.V1));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 10, c.V1);
            uint __addr_old_95 = c.V0;
            c.V1 = (uint)(c.V0 << 4);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 4, c.V1, __addr_old_95);
            uint __rhs_34 = c.V0;
            uint __lhs_34 = c.V1;
            c.V1 = (uint)(__lhs_34 - __rhs_34);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, __lhs_34, __rhs_34);
            uint __addr_old_96 = c.V1;
            c.V1 = (uint)(c.V1 << 2);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, __addr_old_96);
            c.V0 = 2147876864;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint __addr_old_97 = c.V0;
            c.V0 = (uint)(c.V0 - 22456);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -22456, c.V0, __addr_old_97);
            uint __rhs_35 = c.V0;
            uint __lhs_35 = c.V1;
            c.V1 = (uint)(__lhs_35 + __rhs_35);
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, __lhs_35, __rhs_35);
            c.V0 = 11;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // Byte +16 becomes 1 on success, compared with 2 when no record was found.
            pm.WriteU8(c.S0 + 16, (byte)(c.S1));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 16, c.S1);
            // The record receives byte +1 = 11 and a copy of the object's +88. It also gets +4 =
            // 1, +3 = 0, +16 = 1, and halfwords +18..+24 = 14, 0, 8, 8, the same values the
            // failure path writes at the object's +26..+32.
            pm.WriteU8(c.V1 + 1, (byte)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 1, c.V0);
            c.V0 = (uint)(pm.ReadU32(c.S0 + 88));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 88, c.V0);
            pm.WriteU32(c.V1 + 88, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 88, c.V0);
            // The object's +92 is loaded here and written to the record's +92 as the last store.
            c.A0 = (uint)(pm.ReadU32(c.S0 + 92));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 92, c.A0);
            c.V0 = 14;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            pm.WriteU16(c.V1 + 18, (ushort)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 18, c.V0);
            c.V0 = 8;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            pm.WriteU8(c.V1 + 4, (byte)(c.S1));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 4, c.S1);
            pm.WriteU8(c.V1 + 3, (byte)(0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 3, 0);
            pm.WriteU8(c.V1 + 16, (byte)(c.S1));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 16, c.S1);
            pm.WriteU16(c.V1 + 20, (ushort)(0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V1 + 20, 0);
            pm.WriteU16(c.V1 + 22, (ushort)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 22, c.V0);
            pm.WriteU16(c.V1 + 24, (ushort)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 24, c.V0);
            pm.WriteU32(c.V1 + 92, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V1 + 92, c.A0);
        L4:
            c.RA = (uint)(pm.ReadU32(c.SP + 24));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24, c.RA);
            c.S1 = (uint)(pm.ReadU32(c.SP + 20));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
            c.S0 = (uint)(pm.ReadU32(c.SP + 16));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            uint __addr_old_100 = c.SP;
            c.SP = (uint)(c.SP + 32);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, __addr_old_100);
            return;
        }
    }
}
