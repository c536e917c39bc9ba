/*
 * Takes a signed value in A1 and a packed value in A0, stores either A0 or zero into a shared
 * halfword, calls func_8001478C, and subtracts four times its sign-extended 16-bit result from the
 * word at S2+160. It then pins the words at S2+156 and S2+160 to 0x100000 or 0xF00000 when their
 * tested halfwords fall below 16 or above 240. Next it builds the words at S2+88 and S2+92 from
 * those two words and two global halfwords, and counts four global halfwords down toward zero. A
 * byte at S2+5 finally picks the next routine: 0 to 4 index a five-entry address table run through
 * Dispatcher.Call, and any other value calls func_8010BDE8. Each register change is mirrored to
 * PgxpCpu while CpuTracking is on, using register numbers 2=V0, 3=V1, 4=A0, 5=A1, 6=A2, 16=S0 and
 * 31=RA.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Dispatch;
using static Recompiled.CastlevaniaChronicles_main;

namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage7 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010AD50_stage7(CpuContext c, IMemory m) {
            PSMemory q = (PSMemory) m;
            // Set only when A1 > 0 and the low halfword of A0 is negative; V1 then stays 0 and the
            // second test is skipped.
            bool skipSecondCheck = false;
            // Net effect of this block and the next: V1 becomes A0, except that it becomes 0 when
            // A1 > 0 with a negative low halfword (A1=1, A0=0xFFFF) or A1 < 0 with a positive one
            // (A1=-1, A0=0x0001).
            if ((int)c.A1 <= 0) {
                c.S0 = c.A0;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(16, 4, c.S0);
                }
            } else {
                c.S0 = c.A0;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(16, 4, c.S0);
                }
                uint firstSourceA0 = c.A0;
                c.V0 = c.A0 << 16;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 4, 16, c.V0, firstSourceA0);
                }
                // Shifting left by 16 moves bit 15 into the sign bit, so this tests the low
                // halfword as a signed 16-bit value: A0=0x8000 gives true.
                skipSecondCheck = (int)c.V0 < 0;
                c.V1 = 0U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(3, 0, c.V1);
                }
            }
            bool skipFinalShift = false;
            if (!skipSecondCheck) {
                if ((int)c.A1 >= 0) {
                    c.V1 = c.S0;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(3, 16, c.V1);
                    }
                } else {
                    c.V1 = c.S0;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(3, 16, c.V1);
                    }
                    uint secondSourceA0 = c.A0;
                    c.V0 = c.A0 << 16;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2, 4, 16, c.V0, secondSourceA0);
                    }
                    // True only for A1 < 0 with a low halfword of zero or below; A0 already holds
                    // V1 << 16 then, so the shift after this block is not repeated.
                    skipFinalShift = (int)c.V0 <= 0;
                    uint secondSourceV1 = c.V1;
                    c.A0 = c.V1 << 16;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(4, 3, 16, c.A0, secondSourceV1);
                    }
                    // A positive low halfword with negative A1 zeroes V1, so the shift that
                    // follows leaves A0 at 0.
                    if (!skipFinalShift) {
                        c.V1 = 0U;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(3, 0, c.V1);
                        }
                    }
                }
            }
            if (!skipFinalShift) {
                uint finalSourceV1 = c.V1;
                c.A0 = c.V1 << 16;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(4, 3, 16, c.A0, finalSourceV1);
                }
            }
            uint shiftedA0 = c.A0;
            // (V1 << 16) >> 24 keeps bits 8 to 15 of V1, sign-extended: 0x1234 gives 0x12 and
            // 0x80FF gives -128 (0xFFFFFF80); this value is what A0 holds when func_8001478C is
            // called.
            c.A0 = (uint) ((int)c.A0 >> 24);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sra(4, 4, 24, c.A0, shiftedA0);
            }
            c.V0 = 2148663296U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            // Only the low 16 bits of V1 are stored, at 0x80120000 + 3338, between the halfwords
            // at +3336 and +3340 that are counted down below.
            q.WriteU16(c.V0 + 3338U, (ushort) c.V1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(3, c.V0 + 3338U, c.V1);
            }
            // RA is loaded with a constant before the call so the tracker and the callee see a
            // fixed return address.
            c.RA = 2148576656U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            func_8001478C(c, m);
            // The pre-shift copy is kept because V0 is overwritten in place and the tracker needs
            // the source value.
            uint resultV0 = c.V0;
            c.V0 = c.V0 << 16;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(2, 2, 16, c.V0, resultV0);
            }
            uint widenedV0 = c.V0;
            // (V0 << 16) >> 14 sign-extends the low halfword of the result and multiplies it by 4:
            // 0x0005 gives 20, 0xFFFE gives -8.
            c.V0 = (uint) ((int)c.V0 >> 14);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sra(2, 2, 14, c.V0, widenedV0);
            }
            c.V1 = q.ReadU32(c.S2 + 160U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, c.S2 + 160U, c.V1);
            }
            // Offset +158 lies inside the word at +156, so this halfword is the one tested before
            // any value is pinned at +156.
            c.A0 = (uint) (short) q.ReadU16(c.S2 + 158U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(4, c.S2 + 158U, c.A0);
            }
            uint minuend = c.V1;
            uint subtrahend = c.V0;
            // Plain uint subtraction, so a negative product adds to the word: 0x00500000 - 20 =
            // 0x004FFFEC, and 0x00500000 - (-8) = 0x00500008.
            c.V1 = minuend - subtrahend;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sub(3, 3, 2, c.V1, minuend, subtrahend);
            }
            uint lowCheckX = c.A0;
            // Three outcomes for the halfword at +158: below 16 writes 0x100000 (16 << 16) to
            // +156, above 240 writes 0xF00000 (240 << 16), and 16 to 240 leaves +156 untouched.
            c.V0 = ((int)c.A0 < 16) ? 1U : 0U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slti(2, 4, (short) 16, c.V0, lowCheckX);
            }
            bool clampX = true;
            if (c.V0 == 0U) {
                // Both branches store the difference to +160 before the tests on +162 read it
                // back.
                q.WriteU32(c.S2 + 160U, c.V1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(3, c.S2 + 160U, c.V1);
                }
                uint highCheckX = c.A0;
                c.V0 = ((int)c.A0 < 241) ? 1U : 0U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Slti(2, 4, (short) 241, c.V0, highCheckX);
                }
                clampX = c.V0 == 0U;
                c.V0 = 15728640U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, c.V0);
                }
            } else {
                q.WriteU32(c.S2 + 160U, c.V1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(3, c.S2 + 160U, c.V1);
                }
                c.V0 = 1048576U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, c.V0);
                }
            }
            if (clampX) {
                q.WriteU32(c.S2 + 156U, c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2, c.S2 + 156U, c.V0);
                }
            }
            // Offset +162 lies inside the word just written at +160, so this test sees the value
            // after the subtraction.
            c.A0 = (uint) (short) q.ReadU16(c.S2 + 162U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(4, c.S2 + 162U, c.A0);
            }
            uint lowCheckY = c.A0;
            c.V0 = ((int)c.A0 < 16) ? 1U : 0U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slti(2, 4, (short) 16, c.V0, lowCheckY);
            }
            // Same three outcomes as for +156: below 16 writes 0x100000 to +160, above 240 writes
            // 0xF00000, and 16 to 240 keeps the subtracted value.
            bool clampY = true;
            if (c.V0 != 0U) {
                c.V0 = 1048576U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, c.V0);
                }
            } else {
                c.V0 = 1048576U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, c.V0);
                }
                uint highCheckY = c.A0;
                c.V0 = ((int)c.A0 < 241) ? 1U : 0U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Slti(2, 4, (short) 241, c.V0, highCheckY);
                }
                clampY = c.V0 == 0U;
                // V1 ends as 0x80060000 on every path and serves as the base for the two halfword
                // loads below.
                c.V1 = 2147876864U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(3, c.V1);
                }
                if (clampY) {
                    c.V0 = 15728640U;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(2, c.V0);
                    }
                }
            }
            if (clampY) {
                q.WriteU32(c.S2 + 160U, c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2, c.S2 + 160U, c.V0);
                }
                c.V1 = 2147876864U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(3, c.V1);
                }
            }
            c.A0 = 2148663296U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(4, c.A0);
            }
            // The word at +156 is reread after any pinning, so S2+88 is built from the pinned
            // value.
            c.V0 = q.ReadU32(c.S2 + 156U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.S2 + 156U, c.V0);
            }
            // The halfword at base - 28088 feeds S2+88 and its neighbour at base - 28086 feeds
            // S2+92.
            uint address1 = c.V1 - 28088U;
            c.V1 = (uint) (short) q.ReadU16(address1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(3, address1, c.V1);
            }
            uint rawPosX = c.V0;
            // S2+88 = (word at +156 >> 8) + (halfword << 8); for example 0x00A00000 >> 8 = 0xA000,
            // plus a halfword of 2 shifted to 0x200, gives 0xA200.
            c.V0 = (uint) ((int)c.V0 >> 8);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sra(2, 2, 8, c.V0, rawPosX);
            }
            uint cameraX = c.V1;
            // A2 keeps halfword << 8 until S2+88 is rebuilt further down, so nothing in between
            // may overwrite A2.
            c.A2 = c.V1 << 8;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(6, 3, 8, c.A2, cameraX);
            }
            uint screenLeftX = c.V0;
            uint cpu = c.A2;
            c.V0 = screenLeftX + cpu;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(2, 2, 6, c.V0, screenLeftX, cpu);
            }
            c.V1 = 2147876864U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(3, c.V1);
            }
            q.WriteU32(c.S2 + 88U, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.S2 + 88U, c.V0);
            }
            c.V0 = q.ReadU32(c.S2 + 160U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.S2 + 160U, c.V0);
            }
            uint address2 = c.V1 - 28086U;
            c.V1 = (uint) (short) q.ReadU16(address2);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(3, address2, c.V1);
            }
            uint rawPosY = c.V0;
            c.V0 = (uint) ((int)c.V0 >> 8);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sra(2, 2, 8, c.V0, rawPosY);
            }
            uint cameraY = c.V1;
            // A1 likewise keeps its term for the rebuild of S2+92 further down.
            c.A1 = c.V1 << 8;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(5, 3, 8, c.A1, cameraY);
            }
            uint screenLeftY = c.V0;
            uint screenRightY = c.A1;
            c.V0 = screenLeftY + screenRightY;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(2, 2, 5, c.V0, screenLeftY, screenRightY);
            }
            q.WriteU32(c.S2 + 92U, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.S2 + 92U, c.V0);
            }
            // Each of the four halfwords at 0x80120000 - 544, + 3336, + 3340 and - 542 is
            // decremented and written back only while nonzero, so it counts down and then stays at
            // 0: 3, 2, 1, 0, 0.
            c.V0 = (uint) (short) q.ReadU16(c.A0 - 544U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, c.A0 - 544U, c.V0);
            }
            // The first load is sign-extended and this one zero-extended; both are zero exactly
            // when the halfword is, so either works for the test.
            c.V1 = q.ReadU16(c.A0 - 544U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(3, c.A0 - 544U, c.V1);
            }
            // On zero, V0 still receives the decremented value (0xFFFFFFFF), but nothing is
            // stored.
            if (c.V0 == 0U) {
                uint counter = c.V1;
                c.V0 = c.V1 - 1U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 3, (short) -1, c.V0, counter);
                }
            } else {
                uint counter = c.V1;
                c.V0 = c.V1 - 1U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 3, (short) -1, c.V0, counter);
                }
                q.WriteU16(c.A0 - 544U, (ushort) c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.A0 - 544U, c.V0);
                }
            }
            c.A0 = 2148663296U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(4, c.A0);
            }
            // Second countdown halfword, next to the one written from V1 at +3338.
            c.V0 = (uint) (short) q.ReadU16(c.A0 + 3336U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, c.A0 + 3336U, c.V0);
            }
            c.V1 = q.ReadU16(c.A0 + 3336U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(3, c.A0 + 3336U, c.V1);
            }
            if (c.V0 == 0U) {
                uint counter = c.V1;
                c.V0 = c.V1 - 1U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 3, (short) -1, c.V0, counter);
                }
            } else {
                uint counter = c.V1;
                c.V0 = c.V1 - 1U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 3, (short) -1, c.V0, counter);
                }
                q.WriteU16(c.A0 + 3336U, (ushort) c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.A0 + 3336U, c.V0);
                }
            }
            c.A0 = 2148663296U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(4, c.A0);
            }
            // Third countdown halfword, just past the +3338 slot.
            c.V0 = (uint) (short) q.ReadU16(c.A0 + 3340U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, c.A0 + 3340U, c.V0);
            }
            c.V1 = q.ReadU16(c.A0 + 3340U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(3, c.A0 + 3340U, c.V1);
            }
            if (c.V0 == 0U) {
                uint counter = c.V1;
                c.V0 = c.V1 - 1U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 3, (short) -1, c.V0, counter);
                }
            } else {
                uint counter = c.V1;
                c.V0 = c.V1 - 1U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 3, (short) -1, c.V0, counter);
                }
                q.WriteU16(c.A0 + 3340U, (ushort) c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.A0 + 3340U, c.V0);
                }
            }
            c.A0 = 2148663296U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(4, c.A0);
            }
            // Fourth countdown halfword, adjacent to the first at - 544.
            c.V0 = (uint) (short) q.ReadU16(c.A0 - 542U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, c.A0 - 542U, c.V0);
            }
            c.V1 = q.ReadU16(c.A0 - 542U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(3, c.A0 - 542U, c.V1);
            }
            if (c.V0 == 0U) {
                uint counter = c.V1;
                c.V0 = c.V1 - 1U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 3, (short) -1, c.V0, counter);
                }
            } else {
                uint counter = c.V1;
                c.V0 = c.V1 - 1U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 3, (short) -1, c.V0, counter);
                }
                q.WriteU16(c.A0 - 542U, (ushort) c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.A0 - 542U, c.V0);
                }
            }
            // S2+88 and S2+92 are rebuilt from the words at +156 and +160 with the terms still
            // held in A2 and A1.
            c.V0 = q.ReadU32(c.S2 + 156U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.S2 + 156U, c.V0);
            }
            c.V1 = q.ReadU32(c.S2 + 160U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, c.S2 + 160U, c.V1);
            }
            // The selector byte at S2+5 is read before the rebuild; the tracker marks A0 as
            // untracked for this byte load.
            c.A0 = q.ReadU8(c.S2 + 5U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(4);
            }
            uint finalPosX = c.V0;
            c.V0 = (uint) ((int)c.V0 >> 8);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sra(2, 2, 8, c.V0, finalPosX);
            }
            uint finalLeftX = c.V0;
            uint finalRightX = c.A2;
            c.V0 = finalLeftX + finalRightX;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(2, 2, 6, c.V0, finalLeftX, finalRightX);
            }
            uint finalPosY = c.V1;
            c.V1 = (uint) ((int)c.V1 >> 8);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sra(3, 3, 8, c.V1, finalPosY);
            }
            uint finalLeftY = c.V1;
            uint finalRightY = c.A1;
            c.V1 = finalLeftY + finalRightY;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(3, 3, 5, c.V1, finalLeftY, finalRightY);
            }
            q.WriteU32(c.S2 + 88U, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.S2 + 88U, c.V0);
            }
            uint stateIndex = c.A0;
            // Unsigned compare, so every byte from 5 to 255 takes the func_8010BDE8 path.
            c.V0 = (c.A0 < 5U) ? 1U : 0U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sltiu(2, 4, (ushort) 5, c.V0, stateIndex);
            }
            if (c.V0 == 0U) {
                // S2+92 is written on both paths before control leaves this method.
                q.WriteU32(c.S2 + 92U, c.V1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(3, c.S2 + 92U, c.V1);
                }
                func_8010BDE8(c, m);
            } else {
                q.WriteU32(c.S2 + 92U, c.V1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(3, c.S2 + 92U, c.V1);
                }
                c.V0 = 2148532224U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, c.V0);
                }
                uint tableUpper = c.V0;
                // The table starts at 0x80100000 + 3304 = 0x80100CE8 with 4-byte entries: selector
                // 3 reads the word at 0x80100CF4.
                c.V0 = c.V0 + 3304U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 2, (short) 3304, c.V0, tableUpper);
                }
                uint entryIndex = c.A0;
                c.V1 = c.A0 << 2;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(3, 4, 2, c.V1, entryIndex);
                }
                uint entryOffset = c.V1;
                uint tableStart = c.V0;
                c.V1 = entryOffset + tableStart;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(3, 3, 2, c.V1, entryOffset, tableStart);
                }
                c.V0 = q.ReadU32(c.V1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, c.V1, c.V0);
                }
                // The handler is chosen at run time from the loaded word, so the target is
                // whatever the table holds for this selector.
                Dispatcher.Call(c, m, c.V0);
            }
        }
    }
}
