/*
 * Two routines update a shared block of globals just below 0x80120000 and an object whose address
 * arrives in A0. Every value moves through CpuContext registers and the emulated memory, and when
 * CPU tracking is on, each register and memory step is also reported to the PGXP tracker.
 * func_80107C60 turns a mode byte into a signed word, then uses the upper byte of the halfword at
 * the same address to set a ±384 word by comparing a global against the object's +88 field.
 * func_80107D44 resets several globals, records a table pointer, copies the table's first two-byte
 * entry into globals, may flip a 0/1 flag at object +6, and sets the object's +96 and +100 words.
 * Both routines write the word at 0x8011B3A4 and the object's +96 word, so whichever runs last
 * decides those values.
 */
using System.Runtime;
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;

namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage5 {
        /// <summary>
        /// Expects A0 to hold the object address. It first reads the byte at 0x8011B3DE (0x80120000
        /// − 19490) and writes a word at 0x8011B3A8: byte 0 gives −1792, 1 gives −1216, 2 gives
        /// −768, and any larger value leaves that word unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80107C60(CpuContext c, IMemory m) {
        // The cast needs the concrete PSMemory; passing any other IMemory throws
        // InvalidCastException here.
        PSMemory rdram = (PSMemory)m;
        // Keeps V0 from before an overwrite, so the tracker call can receive both the old and the
        // new value.
        uint prevV0;
        c.V0 = ((uint)(2148663296));
            // Each CpuTracking line reports the step just done to PGXP using MIPS register
            // numbers: 0 is the zero register, 2 is V0, 3 is V1, 4 is A0, 5 is A1, 6 is A2 and 7
            // is A3.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
        // The byte is zero-extended, so V1 lies in 0..255 and the signed comparisons against 2
        // below act as unsigned ones.
        c.V1 = (uint)rdram.ReadU8((uint)(((uint)(c.V0) - (uint)(19490))));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);
        c.V0 = ((uint)(1));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            // A mode byte of 1 leads to the −1216 store. The V0 assignment is repeated on both
            // sides of the branch, so V0 holds it whichever path is taken.
            if ((uint)(c.V1) == (uint)(c.V0)) {
        c.V0 = (((int)(c.V1) < (int)((int)((ushort)(2)))) ? 1u : 0u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 3, (short)((ushort)(2)), c.V0, c.V1);
                goto L_8010BC9C;
            }
        c.V0 = (((int)(c.V1) < (int)((int)((ushort)(2)))) ? 1u : 0u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 3, (short)((ushort)(2)), c.V0, c.V1);
            // Mode bytes of 2 or more continue at L_8010BC70, where only the value 2 produces a
            // store.
            if ((uint)(c.V0) == 0u) goto L_8010BC70;
        c.V0 = ((uint)(2));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            // At this point V1 is below 2 and is not 1, so it is 0, which selects the −1792 store.
            if ((uint)(c.V1) == 0u) {
        c.V0 = ((uint)(2148663296));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                goto L_8010BC88;
            }
        c.V0 = ((uint)(2148663296));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            goto L_8010BCCC;
        L_8010BC70:
        c.V0 = ((uint)(2));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            if ((uint)(c.V1) == (uint)(c.V0)) {
        c.V0 = ((uint)(2148663296));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                goto L_8010BCA8;
            }
        c.V0 = ((uint)(2148663296));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            // Mode bytes above 2 skip the store and go straight to the halfword test, with V0
            // already holding the base.
            goto L_8010BCCC;
        L_8010BC88:
        c.V1 = ((uint)(2148663296));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
        // 0xFFFFF900 read as signed is −1792.
        c.V0 = ((uint)(4294965504));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            goto L_8010BCBC;
        L_8010BC9C:
        c.V1 = ((uint)(2148663296));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
        // 0xFFFFFB40 read as signed is −1216.
        c.V0 = ((uint)(4294966080));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            goto L_8010BCBC;
        L_8010BCA8:
        c.V1 = ((uint)(2148663296));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
        // 0xFFFFFD00 read as signed is −768.
        c.V0 = ((uint)(4294966528));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
        L_8010BCBC:
        rdram.WriteU32((uint)(((uint)(c.V1) - (uint)(19544))), c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, ((uint)(((uint)(c.V1) - (uint)(19544)))), c.V0);
        // V0 held the stored value, so the base is reloaded before the halfword read.
        c.V0 = ((uint)(2148663296));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
        L_8010BCCC:
        prevV0 = c.V0;
        // Reads the halfword at the same address as the mode byte, zero-extended. Masking with
        // 0xFF00 keeps its upper eight bits; for example 0x0301 gives V1 = 0x300.
        c.V0 = (uint)rdram.ReadU16((uint)(((uint)(c.V0) - (uint)(19490))));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, ((uint)(((uint)(prevV0) - (uint)(19490)))), c.V0);
        c.V1 = ((uint)(c.V0) & (uint)(65280));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(3, 2, (ushort)65280, c.V1, c.V0);
            // When the upper byte is zero, the routine returns with V0 = 768, and neither
            // 0x8011B3A4 nor the object's +96 word is written.
            if ((uint)(c.V1) == 0u) {
        c.V0 = ((uint)(768));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                return;
            }
        c.V0 = ((uint)(768));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            // For 0x300, A1 stays 0, so zero is stored at 0x8011B3A4.
            if ((uint)(c.V1) == (uint)(c.V0)) {
        c.A1 = ((uint)(0));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 0, c.A1);
        c.V0 = ((uint)(2148663296));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                goto L_8010BD2C;
            }
        c.A1 = ((uint)(0));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 0, c.A1);
        // Every remaining case starts with A1 = 384. V0 = 256 is the 0x100 value being tested.
        c.V0 = ((uint)(256));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
        c.A1 = ((uint)(384));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
            if ((uint)(c.V1) != (uint)(c.V0)) goto L_8010BD04;
        // For 0x100, the routine takes the word at 0x8005A808 (0x80060000 − 22520) minus the
        // object's word at A0+88, using wrapping 32-bit subtraction read as signed. For example,
        // 500 − 200 = 300 > 0 gives A1 = −384; a zero or negative result keeps 384.
        c.V0 = ((uint)(2147876864));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
        prevV0 = c.V0;
        c.V0 = (uint)rdram.ReadU32((uint)(((uint)(c.V0) - (uint)(22520))));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, ((uint)(((uint)(prevV0) - (uint)(22520)))), c.V0);
        c.V1 = (uint)rdram.ReadU32((uint)(((uint)(c.A0) + (uint)(88))));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, ((uint)(((uint)(c.A0) + (uint)(88)))), c.V1);
        prevV0 = c.V0;
        c.V0 = ((uint)(((uint)(((uint)(c.V0) - (uint)(c.V1))))));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 3, c.V0, prevV0, c.V1);
            if ((int)(c.V0) > (int)((uint)(((int)(0))))) {
        c.V0 = ((uint)(2148663296));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
        c.A1 = ((uint)(4294966912));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
                goto L_8010BD2C;
            }
        c.V0 = ((uint)(2148663296));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            goto L_8010BD2C;
        // Any other nonzero upper byte, such as 0x200, uses the same difference with the opposite
        // test: a negative result gives −384, and zero or positive keeps 384. For example, 200 −
        // 500 = −300 gives −384.
        L_8010BD04:
        c.V0 = ((uint)(2147876864));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
        prevV0 = c.V0;
        c.V0 = (uint)rdram.ReadU32((uint)(((uint)(c.V0) - (uint)(22520))));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, ((uint)(((uint)(prevV0) - (uint)(22520)))), c.V0);
        c.V1 = (uint)rdram.ReadU32((uint)(((uint)(c.A0) + (uint)(88))));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, ((uint)(((uint)(c.A0) + (uint)(88)))), c.V1);
        prevV0 = c.V0;
        c.V0 = ((uint)(((uint)(((uint)(c.V0) - (uint)(c.V1))))));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 3, c.V0, prevV0, c.V1);
            if ((int)(c.V0) < (int)((uint)(((int)(0))))) {
        c.V0 = ((uint)(2148663296));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
        c.A1 = ((uint)(4294966912));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
            }
        c.V0 = ((uint)(2148663296));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
        // Every path except the early return ends here. A1 is stored at 0x8011B3A4 (0x80120000 −
        // 19548), and the object's word at A0+96 is cleared.
        L_8010BD2C:
        rdram.WriteU32((uint)(((uint)(c.V0) - (uint)(19548))), c.A1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(5, ((uint)(((uint)(c.V0) - (uint)(19548)))), c.A1);
        rdram.WriteU32((uint)(((uint)(c.A0) + (uint)(96))), ((uint)(0)));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, ((uint)(((uint)(c.A0) + (uint)(96)))), ((uint)(0)));
        }

        /// <summary>
        /// Expects A0 to hold the object address. It writes fixed globals, stores the table address
        /// 0x8010E558 at 0x80120000 − 19524, zeroes the index halfword, and copies bytes from the
        /// indexed two-byte entry. It then sets the object's +96 and +100 words and clears
        /// 0x8011B3A4.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80107D44(CpuContext c, IMemory m) {
        uint prevV0;
        // A1 keeps the object address because A0 is reused, first as a base register and later for
        // a loaded byte.
        PSMemory rdram = (PSMemory)m;   c.A1 = c.A0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 4, c.A1);
        c.V1 = ((uint)(2148663296));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
        c.V0 = ((uint)(1));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
        // Writes 1 to the byte at 0x80120000 − 19484; the next store writes 4 to the adjacent byte
        // at −19483.
        rdram.WriteU8((uint)(((uint)(c.V1) - (uint)(19484))), ((byte)(c.V0)));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(((uint)(((uint)(c.V1) - (uint)(19484)))), c.V0);
        c.V1 = ((uint)(2148663296));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
        c.V0 = ((uint)(4));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
        rdram.WriteU8((uint)(((uint)(c.V1) - (uint)(19483))), ((byte)(c.V0)));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(((uint)(((uint)(c.V1) - (uint)(19483)))), c.V0);
        c.V0 = ((uint)(2148663296));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
        c.V1 = ((uint)(2148597760));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
        // Clears the halfword at 0x80120000 − 19530.
        rdram.WriteU16((uint)(((uint)(c.V0) - (uint)(19530))), ((ushort)(0)));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(0, ((uint)(((uint)(c.V0) - (uint)(19530)))), ((uint)(0)));
        c.V0 = ((uint)(((uint)(c.V1) - (uint)(6824))));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 3, (short)((ushort)(((ushort)((int)(c.V1) - (int)(6824)))) & 0xFFFF), c.V0, c.V1);
        c.A2 = ((uint)(2148663296));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(6, c.A2);
        c.A0 = ((uint)(2148663296));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0);
        c.A3 = ((uint)(1));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(7, c.A3);
        rdram.WriteU32((uint)(((uint)(c.A2) - (uint)(19524))), c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, ((uint)(((uint)(c.A2) - (uint)(19524)))), c.V0);
        c.V0 = (uint)rdram.ReadU8((uint)(((uint)(c.V1) - (uint)(6824))));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
        c.V1 = ((uint)(2148663296));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
        rdram.WriteU16((uint)(((uint)(c.A0) - (uint)(19466))), ((ushort)(0)));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(0, ((uint)(((uint)(c.A0) - (uint)(19466)))), ((uint)(0)));
        prevV0 = c.V0;
        c.V0 = ((uint)(c.V0) & (uint)(128));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, (ushort)128, c.V0, prevV0);
            // Bit 0x80 of the table's first byte decides whether the flag at object +6 is flipped.
            // Halfword 1 is written to 0x80120000 − 19516 on both paths.
            if ((uint)(c.V0) == 0u) {
        rdram.WriteU16((uint)(((uint)(c.V1) - (uint)(19516))), ((ushort)(c.A3)));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(7, ((uint)(((uint)(c.V1) - (uint)(19516)))), c.A3);
                goto L_8010BE78;
            }
        rdram.WriteU16((uint)(((uint)(c.V1) - (uint)(19516))), ((ushort)(c.A3)));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(7, ((uint)(((uint)(c.V1) - (uint)(19516)))), c.A3);
        c.V0 = (uint)rdram.ReadU8((uint)(((uint)(c.A1) + (uint)(6))));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
        prevV0 = c.V0;
        // Unsigned "less than 1" maps 0 to 1 and any nonzero value to 0, which toggles a 0/1 flag;
        // for example, 1 becomes 0 and 5 also becomes 0.
        c.V0 = (((uint)((uint)(c.V0)) < ((uint)((uint)(c.A3)))) ? 1u : 0u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sltu(2, 2, 7, c.V0, prevV0, c.A3);
        rdram.WriteU8((uint)(((uint)(c.A1) + (uint)(6))), ((byte)(c.V0)));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(((uint)(((uint)(c.A1) + (uint)(6)))), c.V0);
        L_8010BE78:
        c.V0 = (uint)((short)rdram.ReadU16((uint)(((uint)(c.A0) - (uint)(19466)))));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, ((uint)(((uint)(c.A0) - (uint)(19466)))), c.V0);
        c.V1 = (uint)rdram.ReadU32((uint)(((uint)(c.A2) - (uint)(19524))));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, ((uint)(((uint)(c.A2) - (uint)(19524)))), c.V1);
        prevV0 = c.V0;
        c.V0 = c.V0 << 1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 1, c.V0, prevV0);
        prevV0 = c.V0;
        c.V0 = ((uint)(((uint)(c.V0) + (uint)(c.V1))));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, prevV0, c.V1);
        c.A0 = (uint)rdram.ReadU8((uint)(c.V0));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(4);
        c.V1 = ((uint)(2148663296));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
        // The entry's first byte goes, zero-extended, to the halfword at 0x80120000 − 19532, and
        // its second byte goes to −19518.
        rdram.WriteU16((uint)(((uint)(c.V1) - (uint)(19532))), ((ushort)(c.A0)));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(4, ((uint)(((uint)(c.V1) - (uint)(19532)))), c.A0);
        c.V1 = (uint)rdram.ReadU8((uint)(((uint)(c.V0) + (uint)(1))));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);
        c.V0 = ((uint)(2148663296));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
        rdram.WriteU16((uint)(((uint)(c.V0) - (uint)(19518))), ((ushort)(c.V1)));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(3, ((uint)(((uint)(c.V0) - (uint)(19518)))), c.V1);
        // The flag is re-read after any toggle: exactly 1 stores 288 at object +96, and any other
        // value stores −288 (0xFFFFFEE0).
        c.V0 = (uint)rdram.ReadU8((uint)(((uint)(c.A1) + (uint)(6))));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
            if ((uint)(c.V0) != (uint)(c.A3)) {
        c.V0 = ((uint)(4294967008));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                goto L_8010BF80;
            }
        // The −288 assignment runs on both sides of the branch and is then replaced by 288 when
        // the flag equals 1.
        c.V0 = ((uint)(4294967008));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
        c.V0 = ((uint)(288));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
        L_8010BF80:
        rdram.WriteU32((uint)(((uint)(c.A1) + (uint)(96))), c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, ((uint)(((uint)(c.A1) + (uint)(96)))), c.V0);
        // Object +100 always receives 0xFFFFFC00, which is −1024 read as signed.
        c.V0 = ((uint)(4294966272));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
        rdram.WriteU32((uint)(((uint)(c.A1) + (uint)(100))), c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, ((uint)(((uint)(c.A1) + (uint)(100)))), c.V0);
        c.V0 = ((uint)(2148663296));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
        // Zeroes the word at 0x8011B3A4, which func_80107C60 sets to ±384 or 0.
        rdram.WriteU32((uint)(((uint)(c.V0) - (uint)(19548))), ((uint)(0)));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, ((uint)(((uint)(c.V0) - (uint)(19548)))), ((uint)(0)));
        }

    }
}
