/*
 * Two routines that act on one record, whose address arrives in A0 and is copied to A2 so every
 * field is reached as A2 plus a fixed offset. func_80110470 sets up the record's bytes, halfwords
 * and words, but only when byte +9 is zero or byte +10 is 255. It also copies the words at
 * +104/+108 into +88/+92 and clears the tick counter at +84 and the step words at +96/+100.
 * func_80110514 is the per-call update: while the countdown at +86 is nonzero, it places +88/+92
 * relative to a shared block at 0x80060000 − 22520. When the countdown is zero, it advances
 * +88/+92 by +96/+100 and adds 3 to +100 every fourth call. Whenever PGXP CPU tracking is on, each
 * register and memory change is also reported to PgxpCpu.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

#pragma warning disable CS0168, CS0219, CS8600, CS8601, CS8602, CS8603, CS8604, CS8618, CS8632, CS1591
namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage8 {

        /// <summary>
        /// Initializes the record in A0 if it is eligible. Otherwise it returns without writing
        /// anything. It leaves A0, A1, A2, V0 and V1 changed for the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80110470(CpuContext c, IMemory m) {
            /*arg-transfer:A0*/
            PSMemory e = (PSMemory)m;
            // From here on A0 is reused as scratch, so A2 is the only copy of the record address.
            // The PgxpCpu calls take register indices (2 V0, 3 V1, 4 A0, 5 A1, 6 A2) and only
            // mirror each step for tracking.
            c.A2 = c.A0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(6, 4, c.A2);
            }
            // ReadU8 zero-extends, so V0 is 0–255 and the later test against 255 matches only a
            // byte of 0xFF. Byte loads drop tracking for the register via Invalidate instead of
            // recording a value.
            c.V0 = /*lbu v0, 0x9(a2)*/ e.ReadU8(c.A2 + 9u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(2);
            }
            // Both arms load 255 into V0. When byte +9 is zero, the check of +10 is skipped and
            // initialization runs unconditionally.
            if (c.V0 == 0u) {
                c.V0 = 255u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
            } else {
                c.V0 = 255u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                c.V1 = /*lbu v1, 0xA(a2)*/ e.ReadU8(c.A2 + 10u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(3);
                }
                // Example: +9 = 1 and +10 = 7 returns at once, leaving the record untouched. With
                // +10 = 255, execution falls through to the same writes as the zero case.
                if (c.V1 != c.V0) {
                    return; //bnel  v1, v0, L0
                }
            }
            c.V1 = 1u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(3, c.V1);
            }
            // The same value 1 goes to both byte +4 and byte +16.
            e.WriteU8(c.A2 + 4u, (byte)c.V1); //sb    v1, 0x4(a2)
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.A2 + 4u, c.V1);
            }
            e.WriteU8(c.A2 + 16u, (byte)c.V1); //sb    v1, 0x10(a2)
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.A2 + 16u, c.V1);
            }
            // The words at +104 and +108 are held in V1 and A0 across the stores below. They are
            // written to +88 and +92 only at the very end.
            c.V1 = /*lw v1, 0x68(a2)*/ e.ReadU32(c.A2 + 104u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, c.A2 + 104u, c.V1);
            }
            c.A0 = /*lw a0, 0x6C(a2)*/ e.ReadU32(c.A2 + 108u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(4, c.A2 + 108u, c.A0);
            }
            c.V0 = 28u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            e.WriteU8(c.A2 + 2u, (byte)c.V0); //sb    v0, 0x2(a2)
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.A2 + 2u, c.V0);
            }
            // A1 reads back the 28 just stored, so it is the value that ends up in word +156.
            c.A1 = /*lbu a1, 0x2(a2)*/ e.ReadU8(c.A2 + 2u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(5);
            }
            c.V0 = 255u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            // Byte +10 becomes 255 while byte +9 is cleared below, so a later call on the same
            // record passes the eligibility test again.
            e.WriteU8(c.A2 + 10u, (byte)c.V0); //sb    v0, 0xA(a2)
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.A2 + 10u, c.V0);
            }
            c.V0 = uint.MaxValue;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            // Stores all 32 bits set.
            e.WriteU32(c.A2 + 176u, c.V0); //sw    v0, 0xB0(a2)
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.A2 + 176u, c.V0);
            }
            // Only the low 16 bits are stored: 0xFFF6, which is −10 as a signed halfword. The
            // constant at the next step likewise yields 0xFFEA, which is −22.
            c.V0 = 4294967286u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            e.WriteU16(c.A2 + 18u, (ushort)c.V0); //sh    v0, 0x12(a2)
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.A2 + 18u, c.V0);
            }
            c.V0 = 4294967274u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            e.WriteU16(c.A2 + 20u, (ushort)c.V0); //sh    v0, 0x14(a2)
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.A2 + 20u, c.V0);
            }
            c.V0 = 19u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            e.WriteU16(c.A2 + 22u, (ushort)c.V0); //sh    v0, 0x16(a2)
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.A2 + 22u, c.V0);
            }
            // V0 = 50 survives the zero stores that follow, which use literal zeros. It is the
            // value written to halfword +24.
            c.V0 = 50u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            // Clearing the counter at +84 and the words at +96/+100 starts func_80110514's
            // free-running branch from a known state.
            e.WriteU16(c.A2 + 84u, (ushort)0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(0, c.A2 + 84u, 0u);
            }
            e.WriteU8(c.A2 + 5u, (byte)0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.A2 + 5u, 0u);
            }
            e.WriteU32(c.A2 + 96u, 0u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(0, c.A2 + 96u, 0u);
            }
            e.WriteU32(c.A2 + 100u, 0u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(0, c.A2 + 100u, 0u);
            }
            e.WriteU8(c.A2 + 3u, (byte)0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.A2 + 3u, 0u);
            }
            e.WriteU8(c.A2 + 8u, (byte)0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.A2 + 8u, 0u);
            }
            // Clearing byte +9 here is what lets the gate at the top pass on its first test.
            e.WriteU8(c.A2 + 9u, (byte)0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.A2 + 9u, 0u);
            }
            e.WriteU16(c.A2 + 24u, (ushort)c.V0); //sh    v0, 0x18(a2)
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.A2 + 24u, c.V0);
            }
            // Copies the word saved from +104 into +88, and the next step copies +108 into +92.
            // These are the pair that func_80110514 later rewrites or advances.
            e.WriteU32(c.A2 + 88u, c.V1); //sw    v1, 0x58(a2)
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(3, c.A2 + 88u, c.V1);
            }
            e.WriteU32(c.A2 + 92u, c.A0); //sw    a0, 0x5C(a2)
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(4, c.A2 + 92u, c.A0);
            }
            e.WriteU32(c.A2 + 156u, c.A1); //sw    a1, 0x9C(a2)
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(5, c.A2 + 156u, c.A1);
            }
        }

        /// <summary>
        /// Updates the record in A0 once per call. If halfword +86 is nonzero, it counts down and
        /// either clears four status bytes or repositions +88/+92 from the shared block. Otherwise
        /// it steps +88/+92 by +96/+100 and ticks the counter at +84.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80110514(CpuContext c, IMemory m) {
            /*arg-transfer:A0*/
            PSMemory e = (PSMemory)m;
            uint prev;
            c.A2 = c.A0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(6, 4, c.A2);
            }
            // ReadU16 zero-extends, so only the nonzero test below depends on this value. The
            // signed halfword is never used as a number before it is decremented.
            c.V1 = /*lh v1, 0x56(a2)*/ e.ReadU16(c.A2 + 86u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(3, c.A2 + 86u, c.V1);
            }
            // A1 holds 0x80060000. The shared block used below sits at A1 − 22520 and is kept in
            // A0.
            c.A1 = 2147876864u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(5, c.A1);
            }
            if (c.V1 != 0u) {
                c.A0 = c.A1 - 22520u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(4, 5, (short)(-22520), c.A0, c.A1);
                }
                // Halfword +24 of the shared block carries flag bits. Bit 0x100 ends the countdown
                // at once, and bit 2 is tested further on.
                c.V0 = /*lh v0, 0x18(a0)*/ e.ReadU16(c.A0 + 24u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(2, c.A0 + 24u, c.V0);
                }
                prev = c.V0;
                c.V0 = c.V0 & 256u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Andi(2, 2, (ushort)256, c.V0, prev);
                }
                bool expired;
                // When bit 0x100 is set, the decrement is computed but not stored, so +86 keeps
                // its value and the clearing path runs.
                if (c.V0 != 0u) {
                    c.V0 = c.V1 - 1u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(2, 3, (short)(-1), c.V0, c.V1);
                    }
                    expired = true;
                } else {
                    c.V0 = c.V1 - 1u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(2, 3, (short)(-1), c.V0, c.V1);
                    }
                    // Stores the decremented countdown. Masking to 16 bits makes the zero test
                    // match the stored halfword. Example: +86 = 1 becomes 0 and expires, while +86
                    // = 5 becomes 4 and continues.
                    e.WriteU16(c.A2 + 86u, (ushort)c.V0); //sh    v0, 0x56(a2)
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(2, c.A2 + 86u, c.V0);
                    }
                    prev = c.V0;
                    c.V0 = c.V0 & 65535u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Andi(2, 2, (ushort)65535, c.V0, prev);
                    }
                    expired = c.V0 == 0u;
                }
                // On expiry, bytes +1, +2, +4 and +3 are cleared and the position words are left
                // as they were.
                if (expired) {
                    e.WriteU8(c.A2 + 1u, (byte)0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.InvalidateMem(c.A2 + 1u, 0u);
                    }
                    e.WriteU8(c.A2 + 2u, (byte)0); //sb    zero, 0x2(a2)
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.InvalidateMem(c.A2 + 2u, 0u);
                    }
                    e.WriteU8(c.A2 + 4u, (byte)0); //sb    zero, 0x4(a2)
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.InvalidateMem(c.A2 + 4u, 0u);
                    }
                    e.WriteU8(c.A2 + 3u, (byte)0); //sb    zero, 0x3(a2)
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.InvalidateMem(c.A2 + 3u, 0u);
                    }
                    return;
                }
                // Compares the block's byte +36 with the value remembered in word +128 on the
                // previous call. A change flips the sign of +120 and toggles bit 0 of byte +6.
                c.V1 = /*lbu v1, 0x24(a0)*/ e.ReadU8(c.A0 + 36u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(3);
                }
                c.V0 = /*lw v0, 0x80(a2)*/ e.ReadU32(c.A2 + 128u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, c.A2 + 128u, c.V0);
                }
                if (c.V0 != c.V1) {
                    c.V0 = /*lw v0, 0x78(a2)*/ e.ReadU32(c.A2 + 120u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2, c.A2 + 120u, c.V0);
                    }
                    c.V1 = /*lbu v1, 0x6(a2)*/ e.ReadU8(c.A2 + 6u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Invalidate(3);
                    }
                    prev = c.V0;
                    // Two's-complement negation: a stored 3 becomes −3.
                    c.V0 = 0u - c.V0;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sub(2, 0, 2, c.V0, 0u, prev);
                    }
                    prev = c.V1;
                    c.V1 = c.V1 ^ 1u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Ori(3, 3, (ushort)1, c.V1, prev);
                    }
                    e.WriteU32(c.A2 + 120u, c.V0); //sw    v0, 0x78(a2)
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(2, c.A2 + 120u, c.V0);
                    }
                    e.WriteU8(c.A2 + 6u, (byte)c.V1); //sb    v1, 0x6(a2)
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.InvalidateMem(c.A2 + 6u, c.V1);
                    }
                }
                // +88 = block word 0 + (+120 << 8). Example: base 0x1000 and +120 = −3 give 0x1000
                // − 768 = 0x0D00.
                c.V0 = /*lw v0, 0x78(a2)*/ e.ReadU32(c.A2 + 120u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, c.A2 + 120u, c.V0);
                }
                c.V1 = /*lw v1, -0x57F8(a1)*/ e.ReadU32(c.A1 - 22520u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(3, c.A1 - 22520u, c.V1);
                }
                prev = c.V0;
                c.V0 = c.V0 << 8;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 2, 8, c.V0, prev);
                }
                prev = c.V1;
                c.V1 = c.V1 + c.V0;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(3, 3, 2, c.V1, prev, c.V0);
                }
                e.WriteU32(c.A2 + 88u, c.V1); //sw    v1, 0x58(a2)
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(3, c.A2 + 88u, c.V1);
                }
                c.V0 = /*lh v0, 0x18(a0)*/ e.ReadU16(c.A0 + 24u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(2, c.A0 + 24u, c.V0);
                }
                c.V1 = /*lw v1, 0x7C(a2)*/ e.ReadU32(c.A2 + 124u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(3, c.A2 + 124u, c.V1);
                }
                prev = c.V0;
                c.V0 = c.V0 & 2u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Andi(2, 2, (ushort)2, c.V0, prev);
                }
                // With bit 2 clear, V1 keeps the word from +124 unchanged. The shift into V0 is
                // overwritten by the next load.
                if (c.V0 == 0u) {
                    c.V0 = c.V1 >> 31;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Srl(2, 3, 31, c.V0, c.V1);
                    }
                } else {
                    // With bit 2 set, V1 is halved rounding toward zero: the sign bit is added
                    // before the arithmetic shift. Example: −5 becomes (−5 + 1) >> 1 = −2, and 5
                    // becomes 2.
                    c.V0 = c.V1 >> 31;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Srl(2, 3, 31, c.V0, c.V1);
                    }
                    prev = c.V0;
                    c.V0 = c.V1 + c.V0;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(2, 3, 2, c.V0, c.V1, prev);
                    }
                    c.V1 = (uint)((int)c.V0 >> 1);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sra(3, 2, 1, c.V1, c.V0);
                    }
                }
                // +92 = block word +4 + (V1 << 8), mirroring how +88 was built from word 0.
                c.V0 = /*lw v0, 0x4(a0)*/ e.ReadU32(c.A0 + 4u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, c.A0 + 4u, c.V0);
                }
                prev = c.V1;
                c.V1 = c.V1 << 8;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(3, 3, 8, c.V1, prev);
                }
                prev = c.V0;
                c.V0 = c.V0 + c.V1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(2, 2, 3, c.V0, prev, c.V1);
                }
                e.WriteU32(c.A2 + 92u, c.V0); //sw    v0, 0x5C(a2)
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2, c.A2 + 92u, c.V0);
                }
                // Records the current block byte +36 in +128, so the next call flips direction
                // only when that byte changes again.
                c.V0 = /*lbu v0, 0x24(a0)*/ e.ReadU8(c.A0 + 36u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(2);
                }
                e.WriteU32(c.A2 + 128u, c.V0); //sw    v0, 0x80(a2)
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2, c.A2 + 128u, c.V0);
                }
                return;
            }
            // Reached only when the countdown at +86 is zero. A halfword at 0x80060000 − 27876
            // decides whether the position step is skipped.
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            prev = c.V0;
            c.V0 = /*lh v0, -0x6CE4(v0)*/ e.ReadU16(c.V0 - 27876u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, prev - 27876u, c.V0);
            }
            // Only while that halfword is zero: +88 += +96 and +92 += +100, with 32-bit
            // wraparound.
            if (c.V0 == 0u) {
                c.V0 = /*lw v0, 0x58(a2)*/ e.ReadU32(c.A2 + 88u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, c.A2 + 88u, c.V0);
                }
                c.A0 = /*lw a0, 0x60(a2)*/ e.ReadU32(c.A2 + 96u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(4, c.A2 + 96u, c.A0);
                }
                c.V1 = /*lw v1, 0x5C(a2)*/ e.ReadU32(c.A2 + 92u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(3, c.A2 + 92u, c.V1);
                }
                c.A1 = /*lw a1, 0x64(a2)*/ e.ReadU32(c.A2 + 100u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(5, c.A2 + 100u, c.A1);
                }
                prev = c.V0;
                c.V0 = c.V0 + c.A0;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(2, 2, 4, c.V0, prev, c.A0);
                }
                prev = c.V1;
                c.V1 = c.V1 + c.A1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(3, 3, 5, c.V1, prev, c.A1);
                }
                e.WriteU32(c.A2 + 88u, c.V0); //sw    v0, 0x58(a2)
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2, c.A2 + 88u, c.V0);
                }
                e.WriteU32(c.A2 + 92u, c.V1); //sw    v1, 0x5C(a2)
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(3, c.A2 + 92u, c.V1);
                }
            }
            // The counter at +84 ticks on every call in this branch, whether or not the step above
            // ran.
            c.V0 = /*lh v0, 0x54(a2)*/ e.ReadU16(c.A2 + 84u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, c.A2 + 84u, c.V0);
            }
            prev = c.V0;
            c.V0 = c.V0 + 1u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2, 2, (short)1, c.V0, prev);
            }
            // The counter is stored as a halfword and then masked to 16 bits, so 65535 wraps to 0,
            // and that wrap also counts as a fourth tick.
            e.WriteU16(c.A2 + 84u, (ushort)c.V0); //sh    v0, 0x54(a2)
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.A2 + 84u, c.V0);
            }
            prev = c.V0;
            c.V0 = c.V0 & 65535u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Andi(2, 2, (ushort)65535, c.V0, prev);
            }
            prev = c.V0;
            c.V0 = c.V0 & 3u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Andi(2, 2, (ushort)3, c.V0, prev);
            }
            // Example: the counter goes from 3 to 4, 4 & 3 = 0, so +100 grows by 3. Over four
            // calls, +100 rises by 3 once.
            if (c.V0 == 0u) {
                c.V0 = /*lw v0, 0x64(a2)*/ e.ReadU32(c.A2 + 100u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, c.A2 + 100u, c.V0);
                }
                prev = c.V0;
                c.V0 = c.V0 + 3u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 2, (short)3, c.V0, prev);
                }
                e.WriteU32(c.A2 + 100u, c.V0); //sw    v0, 0x64(a2)
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2, c.A2 + 100u, c.V0);
                }
            }
        }
    }
}
