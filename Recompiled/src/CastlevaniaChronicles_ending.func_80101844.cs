/*
 * Updates the object whose pointer arrives in A0, based on a global word at 0x800592F8. Below
 * 0x220 it does nothing. At exactly 0x220 it initializes several object fields and calls
 * func_80015C88. Above 0x220 it either hands the object to func_80029720 or runs a countdown
 * stored at object+0x56. On each multiple of 8 the countdown sets coordinates with
 * func_80014754-derived offsets, claims a free 48-byte slot in the table at 0x80112BC0 and
 * dispatches to 0x80100B48.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime;

namespace Recompiled;

public static partial class CastlevaniaChronicles_ending {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80101844(CpuContext c, IMemory m) {
        // The concrete PSMemory is used for reads and writes here, while callees still receive the
        // original IMemory m.
        PSMemory mem = (PSMemory)m;
        c.V0 = 0x8006_0000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // 0x80060000 - 0x6D08 is 0x800592F8; this global word alone chooses which of the three
        // paths runs.
        c.V1 = mem.ReadU32(c.V0 - 0x6D08u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 - 0x6D08u, c.V1);
        uint tmp_0 = c.SP;
        // Opens a 24-byte frame: S0 is saved at SP+16 and RA at SP+20, and the epilogue restores
        // both before popping it.
        c.SP = c.SP - 0x18u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, tmp_0);
        mem.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        // The object pointer is kept in S0 because the callees below may overwrite A0.
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        uint tmp_1 = c.V1;
        // The comparison is signed, so a global with its top bit set counts as below 0x220 and
        // also takes the do-nothing path.
        c.V0 = (((int)c.V1 < 0x220) ? 1u : 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 0x220, c.V0, tmp_1);
        // Both branches store RA at the same slot, so the epilogue can restore it whichever path
        // runs.
        if (c.V0 != 0u) {
            mem.WriteU32(c.SP + 20u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20u, c.RA);
        }
        else {
            mem.WriteU32(c.SP + 20u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20u, c.RA);
            c.V0 = 0x220u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // Exactly 0x220 resets the object: 8 at +0x8C, 0x10 at +0x64, zero at +0x84 and at
            // halfword +0x54, and 0x30 at halfword +0x56.
            if (c.V1 == c.V0) {
                c.A0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                c.V0 = 0x8u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU32(c.S0 + 0x8Cu, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 140u, c.V0);
                c.V0 = 0x10u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU32(c.S0 + 100u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 100u, c.V0);
                c.V0 = mem.ReadU32(c.S0 + 172u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 172u, c.V0);
                c.V1 = 0x30u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                mem.WriteU32(c.S0 + 132u, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 132u, 0u);
                mem.WriteU16(c.S0 + 84u, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 84u, 0u);
                // The countdown starts at 0x30 = 48. Later calls decrement it, and a slot is
                // claimed whenever the new value is a multiple of 8: at 40, 32, 24, 16, 8 and 0,
                // which is six times in all.
                mem.WriteU16(c.S0 + 86u, (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S0 + 86u, c.V1);
                uint tmp_2 = c.V0;
                // ORing in 0x80 sets one bit in the word at +0xAC and leaves the other bits as
                // they were.
                c.V0 = c.V0 | 0x80u;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 0x80, c.V0, tmp_2);
                mem.WriteU32(c.S0 + 172u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 172u, c.V0);
                c.RA = 0x8010_18A0u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // func_80015C88 receives zero in A0, not the object.
                CastlevaniaChronicles_main.func_80015C88(c, m);
            }
            else {
                c.A0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                c.V0 = mem.ReadU32(c.S0 + 0x5Cu);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 92u, c.V0);
                uint tmp_3 = c.V0;
                // Signed test of the word at +0x5C; a value of 0x5800 or more sends the object to
                // func_80029720 instead of the countdown.
                c.V0 = (((int)c.V0 < 0x5800) ? 1u : 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 0x5800, c.V0, tmp_3);
                if (c.V0 == 0u) {
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    c.RA = 0x8010_18C4u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80029720(c, m);
                }
                else {
                    // ReadU16 zero-extends, so the countdown is read as 0..0xFFFF.
                    c.V0 = mem.ReadU16(c.S0 + 0x56u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 86u, c.V0);
                    // When the countdown is zero the decremented value is never stored back, so
                    // the counter stays at zero and nothing more happens.
                    if (c.V0 == 0u) {
                        uint tmp_4 = c.V0;
                        c.V0 = c.V0 - 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, tmp_4);
                    }
                    else {
                        uint tmp_5 = c.V0;
                        c.V0 = c.V0 - 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, tmp_5);
                        mem.WriteU16(c.S0 + 86u, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 86u, c.V0);
                        uint tmp_6 = c.V0;
                        // Only a new counter value whose low three bits are all zero goes on;
                        // otherwise the call just returns.
                        c.V0 = c.V0 & 7u;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 7, c.V0, tmp_6);
                        if (c.V0 != 0u) {
                            uint tmp_7 = 0u;
                            c.V0 = 0xDC00u;
                            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, 0xDC00, c.V0, tmp_7);
                        }
                        else {
                            uint tmp_8 = 0u;
                            c.V0 = 0xDC00u;
                            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, 0xDC00, c.V0, tmp_8);
                            // Base values: 0xDC00 at +0x94 and 0x5000 at +0x9C; the offsets below
                            // are added to them.
                            mem.WriteU32(c.S0 + 148u, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 148u, c.V0);
                            c.V0 = 0x5000u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            mem.WriteU32(c.S0 + 156u, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 156u, c.V0);
                            c.RA = 0x8010_18FCu;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            CastlevaniaChronicles_main.func_80014754(c, m);
                            uint tmp_9 = c.V0;
                            c.V0 = c.V0 & 7u;
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 7, c.V0, tmp_9);
                            uint tmp_10 = c.V0;
                            // (V0 & 7) - 3 lies in -3..4, and shifting left by 8 gives
                            // -0x300..0x400. For example, 5 gives 0x200, so +0x98 becomes 0xDE00
                            // if +0x94 still holds 0xDC00; 0 gives 0xFFFFFD00, which wraps the sum
                            // to 0xD900.
                            c.V1 = c.V0 - 3u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, -3, c.V1, tmp_10);
                            c.V0 = mem.ReadU32(c.S0 + 0x94u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 148u, c.V0);
                            uint tmp_11 = c.V1;
                            c.V1 = c.V1 << 8;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 8, c.V1, tmp_11);
                            uint tmp_12 = c.V0;
                            uint tmp_13 = c.V1;
                            c.V0 = tmp_12 + tmp_13;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, tmp_12, tmp_13);
                            mem.WriteU32(c.S0 + 152u, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 152u, c.V0);
                            c.RA = 0x8010_1918u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            CastlevaniaChronicles_main.func_80014754(c, m);
                            uint tmp_14 = c.V0;
                            c.V0 = c.V0 & 3u;
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 3, c.V0, tmp_14);
                            uint tmp_15 = c.V0;
                            // (V0 & 3) - 1 lies in -1..2, giving -0x100..0x200 after the shift.
                            // For example, 0 stores 0x4F00 at +0xA0 when +0x9C holds 0x5000.
                            c.V1 = c.V0 - 1u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, -1, c.V1, tmp_15);
                            // These are set only after the second call, so the call cannot disturb
                            // them: A1 is the slot index, A2 is the free marker 0xFF, and A0 walks
                            // the table.
                            c.A1 = 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                            c.A2 = 255u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                            c.V0 = 0x8011_0000u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            uint tmp_16 = c.V0;
                            c.A0 = c.V0 + 0x2BC0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, 11200, c.A0, tmp_16);
                            c.V0 = mem.ReadU32(c.S0 + 0x9Cu);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 156u, c.V0);
                            uint tmp_17 = c.V1;
                            c.V1 = c.V1 << 8;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 8, c.V1, tmp_17);
                            uint tmp_18 = c.V0;
                            uint tmp_19 = c.V1;
                            c.V0 = tmp_18 + tmp_19;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, tmp_18, tmp_19);
                            mem.WriteU32(c.S0 + 160u, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 160u, c.V0);
                            // Scans at most 80 (0x50) entries of 48 bytes each, looking for the
                            // first one whose first byte is 0xFF.
                            while (true) {
                                // Interrupts are polled on every pass through the scan.
                                Interrupts.Poll(c, m);
                                c.V0 = mem.ReadU8(c.A0);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                // On a match, V0 becomes -1 and A1 keeps the matching index.
                                if (c.V0 == c.A2) {
                                    c.V0 = 0xFFFF_FFFFu;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    break;
                                }
                                else {
                                    c.V0 = 0xFFFF_FFFFu;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                }
                                uint tmp_20 = c.A1;
                                c.A1 = c.A1 + 1u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 1, c.A1, tmp_20);
                                uint tmp_21 = c.A1;
                                // Once A1 reaches 80 the signed test yields 0, and that zero in V0
                                // is what marks "no free slot" after the loop.
                                c.V0 = (((int)c.A1 < 0x50) ? 1u : 0u);
                                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, 0x50, c.V0, tmp_21);
                                if (c.V0 == 0u) {
                                    break;
                                }
                                uint tmp_22 = c.A0;
                                c.A0 = c.A0 + 0x0030u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 48, c.A0, tmp_22);
                            }
                            // With no free slot, A1 and V0 both become -1, so the next test takes
                            // the empty branch; the advanced A0 is not used after this.
                            if (c.V0 == 0u) {
                                uint tmp_23 = c.A0;
                                c.A0 = c.A0 + 0x0030u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 48, c.A0, tmp_23);
                                c.A1 = 0xFFFF_FFFFu;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                                c.V0 = 0xFFFF_FFFFu;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            }
                            // A1 equals -1 only in the not-found case, because a found index is
                            // always 0..79.
                            if (c.A1 == c.V0) {
                                c.V0 = 0x8011_0000u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            }
                            else {
                                c.V0 = 0x8011_0000u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                uint tmp_24 = c.V0;
                                c.V0 = c.V0 + 0x2BC0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 11200, c.V0, tmp_24);
                                uint tmp_25 = c.A1;
                                // The entry address is base + A1*48, computed as ((A1 << 1) + A1)
                                // << 4. For example, index 2 gives 6, then 96, so the entry is at
                                // 0x80112C20.
                                c.V1 = c.A1 << 1;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 5, 1, c.V1, tmp_25);
                                uint tmp_26 = c.V1;
                                uint tmp_27 = c.A1;
                                c.V1 = tmp_26 + tmp_27;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, tmp_26, tmp_27);
                                uint tmp_28 = c.V1;
                                c.V1 = c.V1 << 4;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 4, c.V1, tmp_28);
                                uint tmp_29 = c.V1;
                                uint tmp_30 = c.V0;
                                c.V1 = tmp_29 + tmp_30;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, tmp_29, tmp_30);
                                c.V0 = 0x50u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                // Writing 0x50 over the 0xFF marker means later scans no longer
                                // treat this entry as free.
                                mem.WriteU8(c.V1, (byte)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1, c.V0);
                                // The object goes in A0, and A1 still holds the claimed slot index
                                // when the dispatcher is entered.
                                c.A0 = c.S0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                                c.RA = 0x8010_1994u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                // The target is reached by address through the dispatcher, not by
                                // a direct method call.
                                Dispatcher.Call(c, m, 0x8010_0B48u);
                            }
                        }
                    }
                }
            }
        }
        // Every path ends here, restoring RA and S0 from the frame and popping its 24 bytes.
        c.RA = mem.ReadU32(c.SP + 0x14u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20u, c.RA);
        c.S0 = mem.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        uint tmp_31 = c.SP;
        c.SP = c.SP + 0x18u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, tmp_31);
    }
}
