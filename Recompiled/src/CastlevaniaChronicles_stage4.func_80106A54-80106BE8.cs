/*
 * Sets a group of shared globals, derives three scaled coordinates plus an offset one, passes them
 * to func_80012B8C, and turns the returned value into a byte stored in the object at S1. Both
 * methods then clear two halfwords in each 36-byte entry of a table, write two status bytes when
 * the halfword at base-19240 is zero, and restore S0, S1, S2 and RA from a 32-byte stack frame.
 * All state lives in the CpuContext registers and in emulated memory, addressed from the constant
 * 2148663296 minus a small offset. Every register change and store is also reported to PgxpCpu
 * while Pgxp.CpuTracking is set.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
public static partial class CastlevaniaChronicles_stage4 {
    /// <summary>
    /// Expects S1 to point at an object, SP at a 32-byte frame already holding RA, S2, S1 and S0,
    /// and V0, V1, A0, A1, A2 and A3 to hold inputs from the caller. Does not reserve that frame
    /// itself but pops it at the end.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80106A54_stage4(CpuContext c, IMemory m) { PSMemory e = (PSMemory)m;
            // V1 and V0 are used here with the values they held on entry. Both registers are
            // overwritten right after, so these two stores must come first.
            e.WriteU8((c.V1 - 19212) + 0, (byte)c.A0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.V1 - 19212u, c.A0);
            }

            c.V1 = 2148663296u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(3, c.V1);
            }

            e.WriteU32((c.V0 + 8) + 0, 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(0, c.V0 + 8u, 0u);
            }

            // This and the following stores set fixed halfwords: 1024 at base-19130, 256 at both
            // base-19252 and base-19250, and 2 at base-19256. A byte 8 goes to base-19009.
            c.V0 = 1024u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }

            e.WriteU16((c.V1 - 19130) + 0, (ushort)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.V1 - 19130u, c.V0);
            }

            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }

            c.V1 = 256u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(3, c.V1);
            }

            e.WriteU16((c.V0 - 19252) + 0, (ushort)c.V1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(3, c.V0 - 19252u, c.V1);
            }

            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }

            e.WriteU16((c.V0 - 19250) + 0, (ushort)c.V1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(3, c.V0 - 19250u, c.V1);
            }

            c.V1 = 2148663296u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(3, c.V1);
            }

            c.V0 = 2u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }

            e.WriteU16((c.V1 - 19256) + 0, (ushort)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.V1 - 19256u, c.V0);
            }

            c.V1 = 2148663296u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(3, c.V1);
            }

            c.V0 = 8u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }

            // Byte stores are reported to the tracker only as an invalidation of that address, not
            // as a typed store.
            e.WriteU8((c.V1 - 19009) + 0, (byte)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.V1 - 19009u, c.V0);
            }

            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }

            // Copies the halfword at base-19146 to base-19238. ReadU16 gives a zero-extended
            // value.
            c.V1 = e.ReadU16((c.V0 - 19146) + 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(3, c.V0 - 19146u, c.V1);
            }

            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }

            // A2 drops by 22520 with uint wraparound. The adjusted pointer is only used for the
            // load at A2+4, which reads the incoming A2 minus 22516.
            uint oldA2 = c.A2;
            c.A2 = c.A2 - 22520u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(6, 6, (short)(-22520), c.A2, oldA2);
            }

            e.WriteU16((c.V0 - 19238) + 0, (ushort)c.V1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(3, c.V0 - 19238u, c.V1);
            }

            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }

            // A1 is stored in both branches. Only a negative A3 also gets 255 added, so the later
            // shift right by 8 rounds toward zero. For example, -300 becomes -45, and -45 >> 8 is
            // -1, where -300 >> 8 alone would give -2.
            if ((int)c.A3 >= 0) {
                e.WriteU32((c.V0 - 19076) + 0, c.A1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(5, c.V0 - 19076u, c.A1);
                }
            } else {
                e.WriteU32((c.V0 - 19076) + 0, c.A1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(5, c.V0 - 19076u, c.A1);
                }
                uint oldA3 = c.A3;
                c.A3 = c.A3 + 255u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(7, 7, (short)255, c.A3, oldA3);
                }
            }

            // Each of the next three blocks tests the sign of a newly loaded value and biases it
            // by 255 when negative. Inside the same block it shifts the value biased in the block
            // before, so each value is shifted one step after its own test.
            c.A0 = e.ReadU32((c.A2 + 4) + 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(4, c.A2 + 4u, c.A0);
            }

            if ((int)c.A0 >= 0) {
                uint shiftedA3 = c.A3;
                // T0 receives the incoming A3 divided by 256 with rounding toward zero. T0 is kept
                // only until it is moved into A0 before the call.
                c.T0 = (uint)((int)c.A3 >> (int)(8u));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sra(8, 7, 8, c.T0, shiftedA3);
                }
            } else {
                uint shiftedA3 = c.A3;
                c.T0 = (uint)((int)c.A3 >> (int)(8u));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sra(8, 7, 8, c.T0, shiftedA3);
                }
                uint oldA0 = c.A0;
                c.A0 = c.A0 + 255u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(4, 4, (short)255, c.A0, oldA0);
                }
            }

            // Word at S1+88 is the third value. A1 receives the value loaded from A2+4, divided by
            // 256.
            c.V0 = e.ReadU32((c.S1 + 88) + 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.S1 + 88u, c.V0);
            }

            if ((int)c.V0 >= 0) {
                uint shiftedA0 = c.A0;
                c.A1 = (uint)((int)c.A0 >> (int)(8u));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sra(5, 4, 8, c.A1, shiftedA0);
                }
            } else {
                uint shiftedA0 = c.A0;
                c.A1 = (uint)((int)c.A0 >> (int)(8u));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sra(5, 4, 8, c.A1, shiftedA0);
                }
                uint oldV0 = c.V0;
                c.V0 = c.V0 + 255u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 2, (short)255, c.V0, oldV0);
                }
            }

            // Word at S1+92 is the fourth value. S0 receives S1+88 divided by 256.
            c.A3 = e.ReadU32((c.S1 + 92) + 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(7, c.S1 + 92u, c.A3);
            }

            if ((int)c.A3 >= 0) {
                uint shiftedV0 = c.V0;
                c.S0 = (uint)((int)c.V0 >> (int)(8u));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sra(16, 2, 8, c.S0, shiftedV0);
                }
            } else {
                uint shiftedV0 = c.V0;
                c.S0 = (uint)((int)c.V0 >> (int)(8u));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sra(16, 2, 8, c.S0, shiftedV0);
                }
                uint oldA3 = c.A3;
                c.A3 = c.A3 + 255u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(7, 7, (short)255, c.A3, oldA3);
                }
            }

            // Finishes the fourth value. It is shifted here, outside the branch, because no
            // further load follows to pair it with.
            uint unshiftedA3 = c.A3;
            c.A3 = (uint)((int)c.A3 >> (int)(8u));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sra(7, 7, 8, c.A3, unshiftedA3);
            }

            // Builds the arguments for func_80012B8C: A0 from the incoming A3, A1 from the A2+4
            // word, A2 from the S1+88 word (each divided by 256), and A3 from the S1+92 word
            // divided by 256 plus 16.
            c.A0 = c.T0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(4, 8, c.A0);
            }

            c.A2 = c.S0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(6, 16, c.A2);
            }

            uint baseA3 = c.A3;
            c.A3 = c.A3 + 16u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(7, 7, (short)16, c.A3, baseA3);
            }

            // RA is given a fixed value before the call so the callee sees a return address. The
            // saved RA is reloaded from the stack at the end.
            c.RA = 2148559624u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }

            CastlevaniaChronicles_main.func_80012B8C(c, m);

            // The result of func_80012B8C comes back in V0 and is kept in T0.
            c.T0 = c.V0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(8, 2, c.T0);
            }

            // If bit 128 of the result is set, T0 is negated. The following steps subtract 64,
            // keep the low byte and set bit 0, then store the result at S1+156. For example, 32
            // gives -32, then 224, then 225. 160 has bit 128 set and gives -160, then -224, then
            // 32, then 33.
            uint maskedT0 = c.T0;
            c.V0 = c.T0 & ((uint)((ushort)((ushort)128u)));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Andi(2, 8, (ushort)128, c.V0, maskedT0);
            }

            if (c.V0 != 0u) {
                uint lhs = 0u;
                uint rhs = c.T0;
                c.T0 = lhs - rhs;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sub(8, 0, 8, c.T0, lhs, rhs);
                }
            }

            uint oldT0 = c.T0;
            c.T0 = c.T0 - 64u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(8, 8, (short)(-64), c.T0, oldT0);
            }

            c.A0 = 0u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(4, 0, c.A0);
            }

            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }

            uint tableBase = c.V0;
            // V1 points at the first entry of a table at base-18992. A0 is reset to 0 as the entry
            // counter.
            c.V1 = c.V0 - 18992u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(3, 2, (short)(-18992), c.V1, tableBase);
            }

            uint angleT0 = c.T0;
            c.V0 = c.T0 & ((uint)((ushort)((ushort)255u)));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Andi(2, 8, (ushort)255, c.V0, angleT0);
            }

            uint angleV0 = c.V0;
            c.V0 = c.V0 | ((uint)((ushort)((ushort)1u)));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Ori(2, 2, (ushort)1, c.V0, angleV0);
            }

            e.WriteU32((c.S1 + 156) + 0, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.S1 + 156u, c.V0);
            }

            // Stores 129 at S1+168. The second method stores its incoming V1 into that same field.
            c.V0 = 129u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }

            e.WriteU32((c.S1 + 168) + 0, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.S1 + 168u, c.V0);
            }

            // Clears the halfwords at +16 and +20 of the current entry, then counts. The exit test
            // runs after the clear, so with A0 starting at 0, exactly 12 entries are cleared. V1
            // advances 36 bytes between entries. Interrupts.Poll runs once per pass.
            while (true) {
                Interrupts.Poll(c, m);
                e.WriteU16((c.V1 + 16) + 0, (ushort)0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(0, c.V1 + 16u, 0u);
                }

                e.WriteU16((c.V1 + 20) + 0, (ushort)0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(0, c.V1 + 20u, 0u);
                }

                uint counter = c.A0;
                c.A0 = c.A0 + 1u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(4, 4, (short)1, c.A0, counter);
                }

                uint compared = c.A0;
                c.V0 = ((int)c.A0 < (int)(12)) ? 1u : 0u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Slti(2, 4, (short)12, c.V0, compared);
                }

                if (c.V0 == 0u) {
                    break;
                }

                uint entry = c.V1;
                c.V1 = c.V1 + 36u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(3, 3, (short)36, c.V1, entry);
                }
            }

            // Advances V1 once more past the last entry. V1 is overwritten with the base constant
            // just below.
            uint lastEntry = c.V1;
            c.V1 = c.V1 + 36u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(3, 3, (short)36, c.V1, lastEntry);
            }

            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }

            // The halfword at base-19240 is sign-extended before the zero test. Only a zero value
            // leads to the two byte stores.
            uint address1 = (c.V0 - 19240) + 0;
            c.V0 = (uint)(short)e.ReadU16(address1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, address1, c.V0);
            }

            if (c.V0 != 0u) {
                c.V1 = 2148663296u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(3, c.V1);
                }
            } else {
                c.V1 = 2148663296u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(3, c.V1);
                }

                // Writes 20 to base-19180 and 2 to base-19179. The second method writes 28 and 2
                // to the same pair.
                c.V0 = 20u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }

                e.WriteU8((c.V1 - 19180) + 0, (byte)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.V1 - 19180u, c.V0);
                }

                c.V1 = 2148663296u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(3, c.V1);
                }

                c.V0 = 2u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }

                e.WriteU8((c.V1 - 19179) + 0, (byte)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.V1 - 19179u, c.V0);
                }
            }

            // Reloads RA, S2, S1 and S0 from SP+28 down to SP+16, then releases the 32-byte frame.
            // The caller's S1 is therefore back in place once this returns.
            c.RA = e.ReadU32((c.SP + 28) + 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(31, c.SP + 28u, c.RA);
            }

            c.S2 = e.ReadU32((c.SP + 24) + 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(18, c.SP + 24u, c.S2);
            }

            c.S1 = e.ReadU32((c.SP + 20) + 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            }

            c.S0 = e.ReadU32((c.SP + 16) + 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            }

            uint oldSP = c.SP;
            c.SP = c.SP + 32u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, (short)32, c.SP, oldSP);
            }
    }

    /// <summary>
    /// Expects the same 32-byte frame at SP and S1 as the object pointer. V1 is used as a value to
    /// store, A0 as a pointer to the first table entry to clear, and A1 as the starting count.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80106BE8_stage4(CpuContext c, IMemory m) { PSMemory e = (PSMemory)m;
            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }

            // V1 is written to the halfword at base-19256 and to the word at S1+168. A fixed 40
            // goes to S1+176.
            e.WriteU16((c.V0 - 19256) + 0, (ushort)c.V1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(3, c.V0 - 19256u, c.V1);
            }

            c.V0 = 40u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }

            e.WriteU32((c.S1 + 176) + 0, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.S1 + 176u, c.V0);
            }

            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }

            e.WriteU32((c.S1 + 168) + 0, c.V1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(3, c.S1 + 168u, c.V1);
            }

            // Copies the halfword at base-19144 to base-19238. The first method fills that same
            // halfword from base-19146.
            c.V1 = e.ReadU16((c.V0 - 19144) + 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(3, c.V0 - 19144u, c.V1);
            }

            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }

            e.WriteU16((c.V0 - 19238) + 0, (ushort)c.V1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(3, c.V0 - 19238u, c.V1);
            }

            // Unlike the first method, the counter A1 is not reset here, so the number of entries
            // cleared depends on its value on entry. Starting at 0 clears 12 entries, and starting
            // at 9 clears 3. Any value with A1+1 not below 12 as a signed number still clears one
            // entry before exiting.
            while (true) {
                Interrupts.Poll(c, m);
                e.WriteU16((c.A0 + 16) + 0, (ushort)0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(0, c.A0 + 16u, 0u);
                }

                e.WriteU16((c.A0 + 20) + 0, (ushort)0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(0, c.A0 + 20u, 0u);
                }

                uint counter = c.A1;
                c.A1 = c.A1 + 1u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(5, 5, (short)1, c.A1, counter);
                }

                uint compared = c.A1;
                c.V0 = ((int)c.A1 < (int)(12)) ? 1u : 0u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Slti(2, 5, (short)12, c.V0, compared);
                }

                if (c.V0 == 0u) {
                    break;
                }

                // A0 is the table pointer here, stepping 36 bytes per entry as V1 does in the
                // first method.
                uint entry = c.A0;
                c.A0 = c.A0 + 36u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(4, 4, (short)36, c.A0, entry);
                }
            }

            uint lastEntry = c.A0;
            c.A0 = c.A0 + 36u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(4, 4, (short)36, c.A0, lastEntry);
            }

            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }

            // Same zero test on base-19240 as in the first method.
            uint address2 = (c.V0 - 19240) + 0;
            c.V0 = (uint)(short)e.ReadU16(address2);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, address2, c.V0);
            }

            if (c.V0 != 0u) {
                c.V1 = 2148663296u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(3, c.V1);
                }
            } else {
                c.V1 = 2148663296u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(3, c.V1);
                }

                c.V0 = 28u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }

                e.WriteU8((c.V1 - 19180) + 0, (byte)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.V1 - 19180u, c.V0);
                }

                c.V1 = 2148663296u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(3, c.V1);
                }

                c.V0 = 2u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }

                e.WriteU8((c.V1 - 19179) + 0, (byte)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.V1 - 19179u, c.V0);
                }
            }

            // Same epilogue as the first method: restores RA, S2, S1 and S0 from the 32-byte frame
            // and adds 32 to SP.
            c.RA = e.ReadU32((c.SP + 28) + 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(31, c.SP + 28u, c.RA);
            }

            c.S2 = e.ReadU32((c.SP + 24) + 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(18, c.SP + 24u, c.S2);
            }

            c.S1 = e.ReadU32((c.SP + 20) + 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            }

            c.S0 = e.ReadU32((c.SP + 16) + 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            }

            uint oldSP = c.SP;
            c.SP = c.SP + 32u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, (short)32, c.SP, oldSP);
            }
    }
}
}
