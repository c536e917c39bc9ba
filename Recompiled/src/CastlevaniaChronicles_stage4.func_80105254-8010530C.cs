/*
 * Recompiled MIPS code that walks a run of 36-byte records, one record per pass, with S1 as the
 * record index and A1 pointing at the current record. Each pass adjusts halfwords inside the
 * record and caps the signed halfword at offset 6 to 200. Any excess is subtracted from the same
 * field of every later record in a table at T1. func_80105254 starts a pass and dispatches by
 * guest address either to func_801052A0_stage4 or, when S1 is 11, to func_801052CC_stage4, which
 * in turn dispatches to func_8010530C_stage4. Both tails advance A1, S1 and A3 and call
 * func_80105254 again while S1 is below 12; otherwise they restore RA and S4–S0 and pop a 40-byte
 * stack frame that the caller must already have pushed. When Pgxp.CpuTracking is set, every step
 * is mirrored into PgxpCpu using MIPS register numbers (2 for V0, 3 for V1, 4 for A0, 17 for S1).
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage4 {
        /// <summary>
        /// Starts one pass for record S1. It adds S1*4 to the halfword at A1+16, or subtracts it,
        /// depending on the high byte of the halfword at A1+18. It then hands the pass to one of
        /// two tail routines through the dispatcher, so it finishes with no result of its own.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80105254(CpuContext c, IMemory m) {
            // The cast throws if m is some other IMemory implementation, so every caller must pass
            // the emulator's PSMemory.
            PSMemory e = (PSMemory)m;
            // The halfword is zero-extended, so after the logical shift below V0 holds only its
            // high byte, 0 to 255.
            c.V0 = e.ReadU16(c.A1 + 18U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, c.A1 + 18U, c.V0);
            }
            c.V1 = 0U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(3, 0, c.V1);
            }
            uint v0 = c.V0;
            c.V0 = c.V0 >> 8;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Srl(2, 2, 8, c.V0, v0);
            }
            uint t3117 = c.V0;
            uint t7119 = c.V1;
            // A signed compare against the zero in V1 selects which arm runs: a result of 0 adds
            // the step to the halfword at A1+16, and 1 subtracts it.
            c.V0 = (uint)(((int)t3117 < (int)t7119) ? 1 : 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slt(2, 2, 3, c.V0, t3117, t7119);
            }
            uint t2121;
            uint a067123;
            uint t0126;
            uint v1128;
            if (c.V0 == 0) {
                t2121 = c.S1;
                // The step is S1*4, so S1 = 3 gives 12. A0 stays live after the branch and is
                // reused at the byte addition further down.
                c.A0 = c.S1 << 2;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(4, 17, 2, c.A0, t2121);
                }
                c.V0 = e.ReadU16(c.A1 + 16U);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(2, c.A1 + 16U, c.V0);
                }
                uint a5131 = c.V0;
                uint t6133 = c.A0;
                c.V0 = a5131 + t6133;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(2, 2, 4, c.V0, a5131, t6133);
                }
            } else {
                a067123 = c.S1;
                c.A0 = c.S1 << 2;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(4, 17, 2, c.A0, a067123);
                }
                c.V0 = e.ReadU16(c.A1 + 16U);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(2, c.A1 + 16U, c.V0);
                }
                t0126 = c.V0;
                v1128 = c.A0;
                c.V0 = t0126 - v1128;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sub(2, 2, 4, c.V0, t0126, v1128);
                }
            }
            // Only the low 16 bits are stored, so a sum above 65535 or a difference below zero
            // wraps within the halfword.
            e.WriteU16(c.A1 + 16U, (ushort)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.A1 + 16U, c.V0);
            }
            c.V0 = 11U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            // Record 11 takes a different route, which reuses V0 as scratch for the constant 11.
            if (c.S1 == c.V0) {
                // 2148553420 is 0x801052CC, the address in the name of func_801052CC_stage4. The
                // return follows because that routine finishes the pass.
                Dispatcher.Call(c, m, 2148553420U);
                return;
            }
            // Byte loads are not tracked by PGXP, so V0's precision data is dropped instead of
            // recorded.
            c.V0 = e.ReadU8(c.A1 + 31U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(2);
            }
            uint v0135 = c.V0;
            uint a4136 = c.A0;
            // V0 becomes the byte at A1+31 plus S1*4. func_801052A0_stage4 keeps only the low 8
            // bits of this sum.
            c.V0 = v0135 + a4136;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(2, 2, 4, c.V0, v0135, a4136);
            }
            // 2148553376 is 0x801052A0, the address in the name of func_801052A0_stage4.
            Dispatcher.Call(c, m, 2148553376U);
        }

        /// <summary>
        /// Continues the pass for records other than 11. Using the incoming V0 as an index into a
        /// halfword table at T3, it stores that entry divided by 16 at A1+20. It then applies the
        /// cap at A1+6, spills any excess into later records and either loops back or unwinds the
        /// frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801052A0_stage4(CpuContext c, IMemory m) {
            PSMemory e = (PSMemory)m;
            uint v042 = c.V0;
            // The mask and the shift turn V0 into a byte offset into the halfword table at T3. For
            // example, V0 = 0x10C gives index 12 and offset 24.
            c.V0 = c.V0 & 255U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Andi(2, 2, 255, c.V0, v042);
            }
            uint v043 = c.V0;
            c.V0 = c.V0 << 1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(2, 2, 1, c.V0, v043);
            }
            uint v044 = c.V0;
            uint t3046 = c.T3;
            c.V0 = v044 + t3046;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(2, 2, 11, c.V0, v044, t3046);
            }
            uint address = c.V0;
            // The table entry is sign-extended, so negative values reach the rounding step below.
            c.V0 = (uint)(short)e.ReadU16(address);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, address, c.V0);
            }
            // Adding 15 to a negative value before the arithmetic shift makes it round toward
            // zero, like signed division by 16. For example, -17 becomes -2 and then -1, whereas
            // -17 >> 4 alone gives -2; a positive 35 gives 2.
            if ((int)c.V0 < 0) {
                uint v047 = c.V0;
                c.V0 = c.V0 + 15U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 2, 15, c.V0, v047);
                }
            }
            uint v048 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 4);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sra(2, 2, 4, c.V0, v048);
            }
            e.WriteU16(c.A1 + 20U, (ushort)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.A1 + 20U, c.V0);
            }
            c.V1 = (uint)(short)e.ReadU16(c.A1 + 6U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(3, c.A1 + 6U, c.V1);
            }
            uint v1054 = c.V1;
            // Values up to 200 take the short arm and leave the record and the table unchanged.
            c.V0 = (((int)c.V1 < 201) ? 1U : 0U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slti(2, 3, 201, c.V0, v1054);
            }
            uint v1055;
            uint a0058;
            uint v1061;
            uint s1065;
            uint s0067;
            uint s1068;
            uint v0069;
            uint a2071;
            uint v1073;
            uint s1075;
            uint a0077;
            uint v0079;
            uint a3081;
            uint s1082;
            uint a0083;
            uint v0084;
            uint s1089;
            uint a0090;
            uint v0091;
            if (c.V0 != 0) {
                c.V0 = 13107200U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, c.V0);
                }
            } else {
                // 13107200 is 200 << 16, which is the capped value placed in the upper halfword of
                // a word.
                c.V0 = 13107200U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, c.V0);
                }
                v1055 = c.S1;
                c.A0 = c.S1 + 1U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(4, 17, 1, c.A0, v1055);
                }
                a0058 = c.V1;
                // The excess over the cap is positive here, because V1 was at least 201.
                c.V1 = c.V1 - 200U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(3, 3, -200, c.V1, a0058);
                }
                // Because the write is a little-endian word, it sets the halfword at A1+6 to 200
                // and the one at A1+4 to 0. For example, 230 becomes 200 and leaves an excess of
                // 30.
                e.WriteU32(c.A1 + 4U, c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2, c.A1 + 4U, c.V0);
                }
                v1061 = c.A0;
                // A0 = S1+1 is the first later record. When S1 is 11, A0 is 12 and there is
                // nothing to spill into.
                c.V0 = (((int)c.A0 < 12) ? 1U : 0U);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Slti(2, 4, 12, c.V0, v1061);
                }
                if (c.V0 == 0) {
                    // Both arms store the excess as a halfword at T2-18996, whether or not any
                    // later record exists.
                    e.WriteU16(c.T2 - 18996U, (ushort)c.V1);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(3, c.T2 - 18996U, c.V1);
                    }
                } else {
                    e.WriteU16(c.T2 - 18996U, (ushort)c.V1);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(3, c.T2 - 18996U, c.V1);
                    }
                    s1065 = c.V1;
                    // The excess is shifted into the upper half, so subtracting it from a word
                    // changes only that word's upper halfword, the field at offset 6.
                    c.A2 = c.V1 << 16;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(6, 3, 16, c.A2, s1065);
                    }
                    s0067 = c.A0;
                    // V1 = T1 + A0*36, computed as ((A0*8)+A0)*4. For example, A0 = 4 gives
                    // T1+144.
                    c.V0 = c.A0 << 3;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2, 4, 3, c.V0, s0067);
                    }
                    s1068 = c.V0;
                    v0069 = c.A0;
                    c.V0 = s1068 + v0069;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(2, 2, 4, c.V0, s1068, v0069);
                    }
                    a2071 = c.V0;
                    c.V0 = c.V0 << 2;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2, 2, 2, c.V0, a2071);
                    }
                    v1073 = c.V0;
                    s1075 = c.T1;
                    c.V1 = v1073 + s1075;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(3, 2, 9, c.V1, v1073, s1075);
                    }
                    // Each pass subtracts the excess from offset 6 of the record V1 points to, for
                    // indices A0 through 11.
                    while (true) {
                        Interrupts.Poll(c, m);
                        c.V0 = e.ReadU32(c.V1 + 4U);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(2, c.V1 + 4U, c.V0);
                        }
                        a0077 = c.A0;
                        c.A0 = c.A0 + 1U;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(4, 4, 1, c.A0, a0077);
                        }
                        v0079 = c.V0;
                        a3081 = c.A2;
                        c.V0 = v0079 - a3081;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sub(2, 2, 6, c.V0, v0079, a3081);
                        }
                        e.WriteU32(c.V1 + 4U, c.V0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(2, c.V1 + 4U, c.V0);
                        }
                        s1082 = c.A0;
                        c.V0 = (((int)c.A0 < 12) ? 1U : 0U);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Slti(2, 4, 12, c.V0, s1082);
                        }
                        // The test runs after A0 is incremented, so index 11 is the last one
                        // processed and V1 advances only when another pass follows.
                        if (c.V0 == 0) {
                            break;
                        }
                        a0083 = c.V1;
                        c.V1 = c.V1 + 36U;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(3, 3, 36, c.V1, a0083);
                        }
                    }
                    v0084 = c.V1;
                    // This extra step leaves V1 one record past the last one processed; this
                    // method does not read V1 again.
                    c.V1 = c.V1 + 36U;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(3, 3, 36, c.V1, v0084);
                    }
                }
            }
            a0090 = c.A1;
            // Both paths reach this point, so A1 always moves to the next 36-byte record and S1 to
            // the next index.
            c.A1 = c.A1 + 36U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(5, 5, 36, c.A1, a0090);
            }
            s1089 = c.S1;
            c.S1 = c.S1 + 1U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(17, 17, 1, c.S1, s1089);
            }
            v0091 = c.S1;
            c.V0 = (((int)c.S1 < 12) ? 1U : 0U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slti(2, 17, 12, c.V0, v0091);
            }
            uint a3098;
            uint a3095;
            if (c.V0 != 0) {
                a3098 = c.A3;
                // A3 grows by 1024 per record on both paths. func_801052CC_stage4 adds A3 to, or
                // subtracts it from, the halfword at T0+20.
                c.A3 = c.A3 + 1024U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(7, 7, 1024, c.A3, a3098);
                }
                // This is a direct call followed by a return, so each remaining record adds one C#
                // stack frame until S1 reaches 12.
                func_80105254(c, m);
                return;
            }
            a3095 = c.A3;
            c.A3 = c.A3 + 1024U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(7, 7, 1024, c.A3, a3095);
            }
            // After the last record, RA and S4 through S0 are reloaded from the 40-byte frame at
            // SP, and the frame is popped.
            c.RA = e.ReadU32(c.SP + 36U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(31, c.SP + 36U, c.RA);
            }
            c.S4 = e.ReadU32(c.SP + 32U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(20, c.SP + 32U, c.S4);
            }
            c.S3 = e.ReadU32(c.SP + 28U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(19, c.SP + 28U, c.S3);
            }
            c.S2 = e.ReadU32(c.SP + 24U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(18, c.SP + 24U, c.S2);
            }
            c.S1 = e.ReadU32(c.SP + 20U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(17, c.SP + 20U, c.S1);
            }
            c.S0 = e.ReadU32(c.SP + 16U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(16, c.SP + 16U, c.S0);
            }
            uint a3099 = c.SP;
            c.SP = c.SP + 40U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, 40, c.SP, a3099);
            }
        }

        /// <summary>
        /// Handles record 11 in place of func_801052A0_stage4. It moves the halfword at T0+20 by A3
        /// in a direction chosen by comparing two fields at T0. It then loads A1+6 into V1, as
        /// func_8010530C_stage4 expects, and dispatches there.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801052CC_stage4(CpuContext c, IMemory m) {
            PSMemory e = (PSMemory)m;
            // Shifting left 16 and then arithmetically right 24 extracts the high byte of the
            // halfword at T0+22 as a signed value from -128 to 127. For example, 0xFF05 gives -1.
            c.V0 = e.ReadU16(c.T0 + 22U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, c.T0 + 22U, c.V0);
            }
            c.V1 = e.ReadU8(c.T0 + 29U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(3);
            }
            uint v0101 = c.V0;
            c.V0 = c.V0 << 16;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(2, 2, 16, c.V0, v0101);
            }
            uint v0102 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 24);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sra(2, 2, 24, c.V0, v0102);
            }
            uint t3103 = c.V0;
            uint t7104 = c.V1;
            // The signed byte is compared against the unsigned byte at T0+29, which ranges from 0
            // to 255. A high byte of 0x80 or more is negative and so always counts as smaller.
            c.V0 = (uint)(((int)t3103 < (int)t7104) ? 1 : 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slt(2, 2, 3, c.V0, t3103, t7104);
            }
            // When it is smaller, A3 is subtracted from the halfword at T0+20; otherwise A3 is
            // added.
            if (c.V0 != 0) {
                c.V0 = e.ReadU16(c.T0 + 20U);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(2, c.T0 + 20U, c.V0);
                }
                uint v0105 = c.V0;
                uint a3106 = c.A3;
                c.V0 = v0105 - a3106;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sub(2, 2, 7, c.V0, v0105, a3106);
                }
            } else {
                c.V0 = e.ReadU16(c.T0 + 20U);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(2, c.T0 + 20U, c.V0);
                }
                uint v0108 = c.V0;
                uint a3109 = c.A3;
                c.V0 = v0108 + a3109;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(2, 2, 7, c.V0, v0108, a3109);
                }
            }
            // The result is truncated to 16 bits when stored.
            e.WriteU16(c.T0 + 20U, (ushort)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.T0 + 20U, c.V0);
            }
            c.V1 = (uint)(short)e.ReadU16(c.A1 + 6U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(3, c.A1 + 6U, c.V1);
            }
            // 2148553484 is 0x8010530C, the address in the name of func_8010530C_stage4.
            Dispatcher.Call(c, m, 2148553484U);
        }

        /// <summary>
        /// Shared tail entered with V1 already holding the signed halfword at A1+6. Its steps match
        /// the end of func_801052A0_stage4: cap the value at 200, subtract the excess from later
        /// records at T1, store the excess at T2-18996, then advance and either call func_80105254
        /// or unwind the frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010530C_stage4(CpuContext c, IMemory m) {
            PSMemory e = (PSMemory)m;
            uint v1110 = c.V1;
            // Values up to 200 skip the cap and the spill.
            c.V0 = (uint)(((int)c.V1 < 201) ? 1 : 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slti(2, 3, 201, c.V0, v1110);
            }
            uint v0111;
            uint s1114;
            uint a0116;
            uint v1118;
            uint s0120;
            uint s1121;
            uint v0122;
            uint a2124;
            uint v1126;
            uint s1128;
            uint a0130;
            uint v0132;
            uint a3134;
            uint s1135;
            uint a0136;
            uint v0137;
            uint s1142;
            uint a0143;
            uint v0144;
            if (c.V0 != 0) {
                c.V0 = 13107200U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, c.V0);
                }
            } else {
                c.V0 = 13107200U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, c.V0);
                }
                v0111 = c.S1;
                c.A0 = c.S1 + 1U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(4, 17, 1, c.A0, v0111);
                }
                s1114 = c.V1;
                c.V1 = c.V1 - 200U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(3, 3, -200, c.V1, s1114);
                }
                // The little-endian word write sets offset 6 to 200 and clears offset 4.
                e.WriteU32(c.A1 + 4U, c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2, c.A1 + 4U, c.V0);
                }
                a0116 = c.A0;
                c.V0 = (((int)c.A0 < 12) ? 1U : 0U);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Slti(2, 4, 12, c.V0, a0116);
                }
                if (c.V0 == 0) {
                    e.WriteU16(c.T2 - 18996U, (ushort)c.V1);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(3, c.T2 - 18996U, c.V1);
                    }
                } else {
                    e.WriteU16(c.T2 - 18996U, (ushort)c.V1);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(3, c.T2 - 18996U, c.V1);
                    }
                    v1118 = c.V1;
                    c.A2 = c.V1 << 16;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(6, 3, 16, c.A2, v1118);
                    }
                    s0120 = c.A0;
                    c.V0 = c.A0 << 3;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2, 4, 3, c.V0, s0120);
                    }
                    s1121 = c.V0;
                    v0122 = c.A0;
                    c.V0 = s1121 + v0122;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(2, 2, 4, c.V0, s1121, v0122);
                    }
                    a2124 = c.V0;
                    c.V0 = c.V0 << 2;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2, 2, 2, c.V0, a2124);
                    }
                    v1126 = c.V0;
                    s1128 = c.T1;
                    // V1 starts at T1 + (S1+1)*36, the first record after the current one.
                    c.V1 = v1126 + s1128;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(3, 2, 9, c.V1, v1126, s1128);
                    }
                    // This loop subtracts the excess from offset 6 of each later record up to
                    // index 11, checking the bound after incrementing.
                    while (true) {
                        Interrupts.Poll(c, m);
                        c.V0 = e.ReadU32(c.V1 + 4U);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(2, c.V1 + 4U, c.V0);
                        }
                        a0130 = c.A0;
                        c.A0 = c.A0 + 1U;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(4, 4, 1, c.A0, a0130);
                        }
                        v0132 = c.V0;
                        a3134 = c.A2;
                        c.V0 = v0132 - a3134;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sub(2, 2, 6, c.V0, v0132, a3134);
                        }
                        e.WriteU32(c.V1 + 4U, c.V0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(2, c.V1 + 4U, c.V0);
                        }
                        s1135 = c.A0;
                        c.V0 = (((int)c.A0 < 12) ? 1U : 0U);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Slti(2, 4, 12, c.V0, s1135);
                        }
                        if (c.V0 == 0) {
                            break;
                        }
                        a0136 = c.V1;
                        c.V1 = c.V1 + 36U;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(3, 3, 36, c.V1, a0136);
                        }
                    }
                    v0137 = c.V1;
                    c.V1 = c.V1 + 36U;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(3, 3, 36, c.V1, v0137);
                    }
                }
            }
            a0143 = c.A1;
            c.A1 = c.A1 + 36U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(5, 5, 36, c.A1, a0143);
            }
            s1142 = c.S1;
            c.S1 = c.S1 + 1U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(17, 17, 1, c.S1, s1142);
            }
            v0144 = c.S1;
            c.V0 = (((int)c.S1 < 12) ? 1U : 0U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slti(2, 17, 12, c.V0, v0144);
            }
            uint a3151;
            uint a3148;
            // While S1 is below 12, the next record starts by a nested direct call. A3 grows by
            // 1024 on both paths.
            if (c.V0 != 0) {
                a3151 = c.A3;
                c.A3 = c.A3 + 1024U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(7, 7, 1024, c.A3, a3151);
                }
                func_80105254(c, m);
                return;
            }
            a3148 = c.A3;
            c.A3 = c.A3 + 1024U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(7, 7, 1024, c.A3, a3148);
            }
            // The same epilogue as func_801052A0_stage4 restores RA and S4 through S0 and pops 40
            // bytes from SP.
            c.RA = e.ReadU32(c.SP + 36U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(31, c.SP + 36U, c.RA);
            }
            c.S4 = e.ReadU32(c.SP + 32U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(20, c.SP + 32U, c.S4);
            }
            c.S3 = e.ReadU32(c.SP + 28U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(19, c.SP + 28U, c.S3);
            }
            c.S2 = e.ReadU32(c.SP + 24U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(18, c.SP + 24U, c.S2);
            }
            c.S1 = e.ReadU32(c.SP + 20U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(17, c.SP + 20U, c.S1);
            }
            c.S0 = e.ReadU32(c.SP + 16U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(16, c.SP + 16U, c.S0);
            }
            uint a3152 = c.SP;
            c.SP = c.SP + 40U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, 40, c.SP, a3152);
            }
        }
    }
}
