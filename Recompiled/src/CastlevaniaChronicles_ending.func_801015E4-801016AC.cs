/*
 * Runs a countdown routine for an object at S0, working on an emulated MIPS register context and
 * memory. If the word at S0+0x5C is at least 0x7000, the object is passed to func_80029720.
 * Otherwise the halfword at S0+0x56 is decremented, and on every eighth count the routine writes
 * base values and offset copies built from func_80014754 results. It then claims the first free
 * 0x30-byte slot in an 80-entry table at 0x80112BC0 by writing 0x50 into it, and calls 0x80100B48
 * with the object. func_80101680, func_80101684_ending and func_801016AC_ending re-enter the slot
 * search or slot claim using register state alone, and each exit restores S0 and RA from a
 * 0x18-byte stack frame. When Pgxp.CpuTracking is set, each step is mirrored into PgxpCpu with
 * MIPS register numbers (2=V0, 3=V1, 4=A0, 5=A1, 16=S0, 29=SP, 31=RA).
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static Recompiled.CastlevaniaChronicles_main;

namespace Recompiled {
    public static partial class CastlevaniaChronicles_ending {
        /// <summary>
        /// Expects S0 to hold the object pointer and SP to point at a 0x18-byte frame whose +0x10
        /// and +0x14 words hold the S0 and RA values restored on exit.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801015E4_ending(CpuContext c, IMemory m) {
            PSMemory ps = (PSMemory)m;
            c.V0 = ps.ReadU32(c.S0 + 0x0000005C);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0x0000005C, c.V0);
            uint t_tmp_at_start = c.V0;
            // The comparison is signed, so a word with its high bit set (e.g. 0x80000000) counts
            // as below 0x7000 and takes the countdown path.
            c.V0 = (int)c.V0 < 0x00007000 ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 0x00007000, c.V0, t_tmp_at_start);
            if (c.V0 == 0x00000000u) {
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                // RA is loaded with the address following the call, the value a real call sequence
                // would leave for the callee.
                c.RA = 0x80101604u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80029720(c, m);
            } else {
                // The countdown is read zero-extended, so values 0..0xFFFF are possible here.
                c.V0 = ps.ReadU16(c.S0 + 0x00000056);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 0x00000056, c.V0);
                // A counter that is already 0 is not stored back, so it stays at 0 and nothing
                // else happens; V0 simply wraps to 0xFFFFFFFF.
                if (c.V0 == 0x00000000u) {
                    uint t_tmp_61979B28 = c.V0;
                    c.V0 = c.V0 - 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-1, c.V0, t_tmp_61979B28);
                } else {
                    uint t_tmp_734154A5 = c.V0;
                    c.V0 = c.V0 - 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-1, c.V0, t_tmp_734154A5);

                    // The decremented count is written back before the multiple-of-8 test, so the
                    // test sees the new value.
                    ps.WriteU16(c.S0 + 0x00000056, (ushort)(c.V0));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 0x00000056, c.V0);
                    uint t_tmp_66050DBE = c.V0;
                    c.V0 = c.V0 & 0x00000007;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0x00000007, c.V0, t_tmp_66050DBE);
                    // Spawn work runs only when the new count is a multiple of 8: a step from 9 to
                    // 8 passes (8&7=0), a step from 8 to 7 does not. On the non-zero path V0
                    // becomes 0xE000, but nothing is written.
                    if (c.V0 != 0x00000000u) {
                        uint t_tmp_E7E43DAB = 0x0000000000000000u;
                        c.V0 = 0x0000E000;
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, 0x0000E000, c.V0, t_tmp_E7E43DAB);
                    } else {
                        uint t_tmp_8C34A282 = 0x0000000000000000u;
                        c.V0 = 0x0000E000;
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, 0x0000E000, c.V0, t_tmp_8C34A282);

                        // Base values go to S0+0x94 (0xE000) and S0+0x9C (0x6600); the offset
                        // copies below are built from these stored words.
                        ps.WriteU32(c.S0 + 0x00000094, (uint)(c.V0));
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x00000094, c.V0);
                        c.V0 = 0x00006600;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        ps.WriteU32(c.S0 + 0x0000009C, (uint)(c.V0));
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x0000009C, c.V0);

                        c.RA = 0x8010163Cu;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        // The V0 result is reduced to 0..7 and then lowered by 3, giving -3..4;
                        // shifted left by 8 that is an offset of -0x300..0x400. For example, V0=5
                        // gives 2, then 0x200, so S0+0x98 becomes 0xE000+0x200=0xE200.
                        func_80014754(c, m);
                        uint t_tmp_A60E537F = c.V0;
                        c.V0 = c.V0 & 0x00000007;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0x00000007, c.V0, t_tmp_A60E537F);
                        uint t_tmp_AA64B8C1 = c.V0;
                        c.V1 = c.V0 - 3;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)-3, c.V1, t_tmp_AA64B8C1);
                        // The base is re-read from S0+0x94 rather than taken from a register,
                        // because the call above may have overwritten V0.
                        c.V0 = ps.ReadU32(c.S0 + 0x00000094);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0x00000094, c.V0);
                        uint t_tmp_E9071182 = c.V1;
                        c.V1 = c.V1 <<8;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 8, c.V1, t_tmp_E9071182);
                        uint t_tmp_DCD8AAAE = c.V0;
                        uint t_tmp_4B1F9E3B = c.V1;
                        c.V0 = t_tmp_DCD8AAAE + t_tmp_4B1F9E3B;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t_tmp_DCD8AAAE, t_tmp_4B1F9E3B);

                        ps.WriteU32(c.S0 + 0x00000098, (uint)(c.V0));
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x00000098, c.V0);

                        c.RA = 0x80101658u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        // This second result is reduced to 0..3 and lowered by 1, giving -1..2, or
                        // -0x100..0x200 after the shift. For example, V0=0 gives -1 (0xFFFFFF00),
                        // and unsigned wraparound turns 0x6600 into 0x6500 at S0+0xA0.
                        func_80014754(c, m);
                        uint t_tmp_E00004DD = c.V0;
                        c.V0 = c.V0 & 0x00000003;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0x00000003, c.V0, t_tmp_E00004DD);
                        uint t_tmp_7B2F323B = c.V0;
                        c.V1 = c.V0 - 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)-1, c.V1, t_tmp_7B2F323B);
                        // Search setup: A1 is the slot index from 0, A2 is the free-slot marker
                        // 0xFF, and A0 points at the first slot, 0x80112BC0.
                        c.A1 = 0x00000000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                        c.A2 = 0x000000FFu;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                        c.V0 = 0x80110000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        uint t_tmp_B0846C21 = c.V0;
                        c.A0 = c.V0 + 0x2BC0;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, (short)0x2BC0, c.A0, t_tmp_B0846C21);
                        c.V0 = ps.ReadU32(c.S0 + 0x0000009C);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0x0000009C, c.V0);
                        uint t_tmp_CCDC6012 = c.V1;
                        c.V1 = c.V1 <<8;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 8, c.V1, t_tmp_CCDC6012);
                        uint t_tmp_58FA3BE2 = c.V0;
                        uint t_tmp_439796BA = c.V1;
                        c.V0 = t_tmp_58FA3BE2 + t_tmp_439796BA;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t_tmp_58FA3BE2, t_tmp_439796BA);

                        ps.WriteU32(c.S0 + 0x000000A0, (uint)(c.V0));
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x000000A0, c.V0);
                        bool hit = false;
                        // Scans up to 80 slots of 0x30 bytes each, stopping at the first slot
                        // whose first byte equals 0xFF. Interrupts are polled on every pass.
                        do {
                            RecompOne.Runtime.Interrupts.Poll(c, m);
                            // The byte load is not tracked by PGXP, so the tracked V0 is
                            // invalidated instead.
                            c.V0 = ps.ReadU8(c.A0 + 0x00000000);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            if (c.V0 == c.A2) {
                                // V0 is set to -1 whether or not the slot matches, so the test
                                // after the loop compares A1 against -1.
                                c.V0 = 0xFFFFFFFFu;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                hit = true;
                                break;
                            }
                            c.V0 = 0xFFFFFFFFu;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            uint t_tmp_EDB35D6A = c.A1;
                            c.A1 = c.A1 + 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)1, c.A1, t_tmp_EDB35D6A);
                            c.V0 = (int)c.A1 < 0x00000050 ? 1u : 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, 0x00000050, c.V0, c.A1);
                            // When A1 reaches 80, the loop exits with A0 still on slot 79 and no
                            // match.
                            if (c.V0 == 0x00000000u) break;

                            uint t_tmp_1865080C = c.A0;
                            c.A0 = c.A0 + 0x00000030;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)0x00000030, c.A0, t_tmp_1865080C);
                        } while (true);
                        // On a miss, A0 is still advanced one slot, and A1 becomes -1 to mean "no
                        // free slot".
                        if (!hit) {
                            uint t_tmp_03FF5E15 = c.A0;
                            c.A0 = c.A0 + 0x00000030;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)0x00000030, c.A0, t_tmp_03FF5E15);
                            c.A1 = 0xFFFFFFFFu;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                            c.V0 = 0xFFFFFFFFu;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        }
                        // A1 equals -1 only on a miss; in that case V0 is just left as 0x80110000
                        // and the routine goes straight to the epilogue.
                        if (c.A1 == c.V0) {
                            c.V0 = 0x80110000u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        } else {
                            c.V0 = 0x80110000u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            uint t_tmp_CBEC0F34 = c.V0;
                            c.V0 = c.V0 + 0x2BC0;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)0x2BC0, c.V0, t_tmp_CBEC0F34);
                            uint t_tmp_510063D9 = c.A1;
                            // The slot address is 0x80112BC0 + A1*0x30, computed as
                            // ((A1<<1)+A1)<<4. For example, A1=2 gives 6, then 0x60, so the
                            // address is 0x80112C20.
                            c.V1 = c.A1 <<1;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 5, 1, c.V1, t_tmp_510063D9);
                            uint t_tmp_DF243C08 = c.V1;
                            uint t_tmp_16B55109 = c.A1;
                            c.V1 = t_tmp_DF243C08 + t_tmp_16B55109;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, t_tmp_DF243C08, t_tmp_16B55109);
                            uint t_tmp_C370F7C9 = c.V1;
                            c.V1 = c.V1 <<4;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 4, c.V1, t_tmp_C370F7C9);
                            uint t_tmp_6E7F2B32 = c.V1;
                            uint t_tmp_04BBD6BD = c.V0;
                            c.V1 = t_tmp_6E7F2B32 + t_tmp_04BBD6BD;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, t_tmp_6E7F2B32, t_tmp_04BBD6BD);
                            c.V0 = 0x00000050u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            // Writing 0x50 over the slot's 0xFF first byte means later scans no
                            // longer treat this slot as free.
                            ps.WriteU8(c.V1 + 0x00000000, (byte)(c.V0));
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1, c.V0);
                            c.A0 = c.S0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                            c.RA = 0x801016D4u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            // Calls 0x80100B48 through the dispatcher with the object in A0; RA
                            // holds 0x801016D4, the return point the callee would see.
                            Dispatcher.Call(c, m, 0x80100B48u);
                        }
                    }
                }
            }
            // Epilogue shared by every path: restores RA and S0 from the frame, then releases its
            // 0x18 bytes.
            c.RA = ps.ReadU32(c.SP + 0x00000014);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x00000014, c.RA);
            c.S0 = ps.ReadU32(c.SP + 0x00000010);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x00000010, c.S0);
            uint t_tmp_FB288BC9 = c.SP;
            c.SP = c.SP + 0x00000018;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)0x00000018, c.SP, t_tmp_FB288BC9);
        }

        /// <summary>
        /// Loop-head entry point: loads the first byte of the slot at A0 into V0 for comparison
        /// against A2, then continues through the dispatcher at 0x80101688. Relies on A0, A1 and A2
        /// being set up as in the search loop.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80101680(CpuContext c, IMemory m) {
            PSMemory ps = (PSMemory)m;
            c.V0 = ps.ReadU8(c.A0 + 0x00000000);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            Dispatcher.Call(c, m, 0x80101688u);
        }

        /// <summary>
        /// Re-enters the slot search at the compare step. Expects V0 to hold the byte just loaded,
        /// A2 the 0xFF marker, A1 the current index, A0 the slot pointer, S0 the object, and the
        /// 0x18-byte frame on the stack.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80101684_ending(CpuContext c, IMemory m) {
            PSMemory ps = (PSMemory)m;
            // A match ends the search with A1 as the free index; V0 becomes -1 for the test after
            // the search.
            if (c.V0 == c.A2) {
                c.V0 = 0xFFFFFFFFu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            } else {
                c.V0 = 0xFFFFFFFFu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                uint t_tmp_BBED255E = c.A1;
                c.A1 = c.A1 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)1, c.A1, t_tmp_BBED255E);
                c.V0 = (int)c.A1 < 0x00000050 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, 0x00000050, c.V0, c.A1);
                // While fewer than 80 slots have been checked, it advances A0 and recurses through
                // func_80101680. This loops by nested calls, so each further slot adds stack
                // depth.
                if (c.V0 != 0x00000000u) {
                    uint t_tmp_2C6B6D3E = c.A0;
                    c.A0 = c.A0 + 0x00000030;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)0x00000030, c.A0, t_tmp_2C6B6D3E);

                    // Returns immediately after the nested call, so this level does not run the
                    // claim or the epilogue.
                    func_80101680(c, m);
                    return;
                }
                // Exhausting all 80 slots leaves A1 at -1, matching the miss path of
                // func_801015E4_ending.
                uint t_tmp_58495581 = c.A0;
                c.A0 = c.A0 + 0x00000030;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)0x00000030, c.A0, t_tmp_58495581);
                c.A1 = 0xFFFFFFFFu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.V0 = 0xFFFFFFFFu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            // As in func_801015E4_ending, A1 equal to -1 skips the claim and the call to
            // 0x80100B48.
            if (c.A1 == c.V0) {
                c.V0 = 0x80110000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            } else {
                c.V0 = 0x80110000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                uint t_tmp_DFC020B7 = c.V0;
                // Same slot address as before: 0x80112BC0 + ((A1<<1)+A1)<<4, i.e. A1*0x30.
                c.V0 = c.V0 + 0x2BC0;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)0x2BC0, c.V0, t_tmp_DFC020B7);
                uint t_tmp_803DB26B = c.A1;
                c.V1 = c.A1 <<1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 5, 1, c.V1, t_tmp_803DB26B);
                uint t_tmp_03087B7D = c.V1;
                uint t_tmp_903EF048 = c.A1;
                c.V1 = t_tmp_03087B7D + t_tmp_903EF048;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, t_tmp_03087B7D, t_tmp_903EF048);
                uint t_tmp_038B4D26 = c.V1;
                c.V1 = c.V1 <<4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 4, c.V1, t_tmp_038B4D26);
                uint t_tmp_367B9154 = c.V1;
                uint t_tmp_09C497E0 = c.V0;
                c.V1 = t_tmp_367B9154 + t_tmp_09C497E0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, t_tmp_367B9154, t_tmp_09C497E0);
                c.V0 = 0x00000050u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // Marks the found slot with 0x50, so it is no longer free.
                ps.WriteU8(c.V1 + 0x00000000, (byte)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1, c.V0);
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                c.RA = 0x801016D4u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // Passes the object in A0 to 0x80100B48 through the dispatcher.
                Dispatcher.Call(c, m, 0x80100B48u);
            }
            // Restores S0 and RA and pops the frame, just as the other entry points do.
            c.RA = ps.ReadU32(c.SP + 0x00000014);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x00000014, c.RA);
            c.S0 = ps.ReadU32(c.SP + 0x00000010);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x00000010, c.S0);
            uint t_tmp_12FC167B = c.SP;
            c.SP = c.SP + 0x00000018;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)0x00000018, c.SP, t_tmp_12FC167B);
        }

        /// <summary>
        /// Claim-only entry point: assumes A1 already holds a valid slot index and does not check
        /// for -1. It writes 0x50 into that slot, calls 0x80100B48 with S0 in A0, and then runs the
        /// shared epilogue.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801016AC_ending(CpuContext c, IMemory m) {
            PSMemory ps = (PSMemory)m;
            c.V0 = 0x80110000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint t_tmp_D33865F4 = c.V0;
            c.V0 = c.V0 + 0x2BC0;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)0x2BC0, c.V0, t_tmp_D33865F4);
            uint t_tmp_4934EBC6 = c.A1;
            // Computes A1*3*16 in steps; for example, A1=1 gives 3, then 0x30, so the slot address
            // is 0x80112BF0.
            c.V1 = c.A1 <<1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 5, 1, c.V1, t_tmp_4934EBC6);
            uint t_tmp_3A279713 = c.V1;
            uint t_tmp_8D98C488 = c.A1;
            c.V1 = t_tmp_3A279713 + t_tmp_8D98C488;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, t_tmp_3A279713, t_tmp_8D98C488);
            uint t_tmp_B07BC8BD = c.V1;
            c.V1 = c.V1 <<4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 4, c.V1, t_tmp_B07BC8BD);
            uint t_tmp_68D081EB = c.V1;
            uint t_tmp_3C8A0D7A = c.V0;
            c.V1 = t_tmp_68D081EB + t_tmp_3C8A0D7A;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, t_tmp_68D081EB, t_tmp_3C8A0D7A);
            c.V0 = 0x00000050u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // This byte store is not tracked by PGXP, so the written memory is invalidated in the
            // shadow state instead.
            ps.WriteU8(c.V1 + 0x00000000, (byte)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1, c.V0);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 0x801016D4u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Dispatcher.Call(c, m, 0x80100B48u);
            // The epilogue expects the same 0x18-byte frame as the other entry points, with saved
            // S0 at +0x10 and RA at +0x14.
            c.RA = ps.ReadU32(c.SP + 0x00000014);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x00000014, c.RA);
            c.S0 = ps.ReadU32(c.SP + 0x00000010);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x00000010, c.S0);
            uint t_tmp_94F847C8 = c.SP;
            c.SP = c.SP + 0x00000018;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)0x00000018, c.SP, t_tmp_94F847C8);
            return;
        }
    }
}
