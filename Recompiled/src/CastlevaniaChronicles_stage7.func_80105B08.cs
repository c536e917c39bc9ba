/*
 * Runs one step of a sprite-drawing pass over the register context c and PlayStation memory, and
 * once the step counter in S2 reaches 4 also draws a set of closing sprites and releases the
 * 1896-byte stack frame. When V0 is nonzero on entry, the step advances a 3-byte counter record at
 * S0 and fills a sprite record at SP+16 from 12-byte table entries. It then queues that record
 * with GsSortFastSprite into the ordering table held in S6. When V0 is zero, the step only tests a
 * bit and may set the record's flag byte. Registers S0 to S7 and SP carry all state between steps,
 * and every arithmetic or memory step is also reported to PgxpCpu while Pgxp.CpuTracking is set.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage7 {
        /// <summary>
        /// NoInlining stops the JIT from folding this large body into its callers. The method
        /// returns nothing: every result is left in the registers of c or in memory, so a caller
        /// must read it from there.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80105B08_stage7(CpuContext c, IMemory m) {
            // Every read and write goes through PSMemory. An IMemory of any other class makes this
            // cast throw InvalidCastException before any register is touched.
            PSMemory e = (PSMemory)m;
            // These locals hold copies of operand values taken just before a register is
            // overwritten, so each PgxpCpu call can receive both the new result and the old input.
            // None of them carries a value from one statement group to the next.
            uint p, s, u, v, x, y, @as, by, @do, id, @if, @in, @is, on, @or, @add, @and, cpu, dzi, dzj, dzk, dzl, dzm, dzn, dzo, dzp, dzq, dzr, dzs, dzt, dzu, dzv, dzw, dzx, dzy, dzz, eaa, eab, eac;
            // V0 from the caller picks the kind of step. Zero only tests a bit and may set flag
            // byte S0[0]. Any other value advances the counters in the record at S0 and draws one
            // or two sprites. Both kinds then move S0 on by 3 and meet again at the step counter
            // below.
            if (c.V0 == 0) {
                c.V1 = 3;
                // This pattern repeats throughout. When Pgxp.CpuTracking is on, each register or
                // memory change is reported to PgxpCpu using register numbers: 2 for V0, 3 for V1,
                // 4 to 7 for A0 to A3, 8 and 9 for T0 and T1, 16 to 23 for S0 to S7, 29 for SP and
                // 31 for RA. Switching tracking off changes none of the values this method
                // computes.
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(3, c.V1);
                }
                // 8192 is 1 << 13, so after the shift by S3 the mask selects bit 13 + S3 of the
                // word at S4-1236.
                c.V0 = 8192;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                // The word at S4-1236 is a bit set indexed by S3. The wrap path further down
                // clears or masks the same word, so the two places must agree on this address.
                c.V1 = (e.ReadU32(c.S4 - 1236));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(3, c.S4 - 1236, c.V1);
                }
                uint ead = c.S3;
                uint eae = c.V0;
                // The shift count is masked to 0 to 31; C# masks uint shift counts to 5 bits
                // anyway, so the & 31 only makes this explicit. For S3 = 2 the mask is 1 << 15 =
                // 32768. For S3 & 31 of 19 or more, the single set bit moves past bit 31, and the
                // mask becomes 0, so the test below finds no bit.
                c.V0 = eae << (int)((int)ead & 31);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 2, (int)((int)ead & 31), c.V0, eae);
                }
                uint eaf = c.V1;
                uint eag = c.V0;
                // V1 becomes nonzero exactly when the selected bit is set in the word.
                c.V1 = eaf & eag;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Bitwise(3, 3, 2, c.V1, eaf, eag);
                }
                // Both branches load V0 = 1, but only a set bit stores that 1 into flag byte
                // S0[0]. A clear bit leaves S0[0] as it was, so this path can set the flag but
                // never clears it.
                if (c.V1 == 0) {
                    c.V0 = 1;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                } else {
                    c.V0 = 1;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                    e.WriteU8(c.S0, (byte)c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.InvalidateMem(c.S0, c.V0);
                    }
                }
                uint eah = c.S0;
                // Records are 3 bytes long: flag at +0, frame index at +1 and tick counter at +2.
                // Adding 3 moves to the next record, and every path through this step ends with
                // this advance.
                c.S0 = c.S0 + 3;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(16, 16, 3, c.S0, eah);
                }
            } else {
                // V1 = 3 is the wrap value for the tick counter at S0[2].
                c.V1 = 3;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(3, c.V1);
                }
                // The tick counter is loaded, incremented and written back at once. The byte store
                // keeps only the low 8 bits, so 255 becomes 0, and the & 255 below compares the
                // same truncated value that was stored.
                c.V0 = (e.ReadU8(c.S0 + 2));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(2);
                }
                p = c.V0;
                c.V0 = c.V0 + 1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 2, 1, c.V0, p);
                }
                e.WriteU8(c.S0 + 2, (byte)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.S0 + 2, c.V0);
                }
                s = c.V0;
                c.V0 = c.V0 & 255;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Andi(2, 2, 255, c.V0, s);
                }
                // Below 3 or above it, nothing else changes and drawing goes ahead. Reaching
                // exactly 3 clears S0[2] and advances frame byte S0[1]. For example, S0[2] = 2
                // becomes 3 and is cleared, and S0[1] goes from 4 to 5, so the frame advances once
                // every three steps.
                if (c.V0 != c.V1) {
                    u = c.SP;
                    // A2 = SP+1848 is set on both branches because it is the third argument of
                    // func_80028638 below.
                    c.A2 = c.SP + 1848;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(6, 29, 1848, c.A2, u);
                    }
                } else {
                    v = c.SP;
                    c.A2 = c.SP + 1848;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(6, 29, 1848, c.A2, v);
                    }
                    // The frame byte is loaded before S0[2] is cleared, and the increment below
                    // works on that loaded copy.
                    c.V0 = (e.ReadU8(c.S0 + 1));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Invalidate(2);
                    }
                    e.WriteU8(c.S0 + 2, (byte)0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.InvalidateMem(c.S0 + 2, 0);
                    }
                    x = c.V0;
                    c.V0 = c.V0 + 1;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(2, 2, 1, c.V0, x);
                    }
                    // The frame index is stored back before the compare. A value of 8 is replaced
                    // by 0 only on the branch that detects it.
                    e.WriteU8(c.S0 + 1, (byte)c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.InvalidateMem(c.S0 + 1, c.V0);
                    }
                    y = c.V0;
                    c.V1 = c.V0 & 255;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Andi(3, 2, 255, c.V1, y);
                    }
                    // Eight frames, numbered 0 to 7, make one cycle. Reaching 8 resets S0[1] to 0
                    // and clears the flag byte and the bit set at S4-1236. Any other value,
                    // including one above 8, loads V0 = 8192 and clears nothing.
                    c.V0 = 8;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                    if (c.V1 != c.V0) {
                        c.V0 = 8192;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(2, c.V0);
                        }
                    } else {
                        c.V0 = 8192;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(2, c.V0);
                        }
                        @as = c.S3;
                        by = c.V0;
                        // This is the same mask as in the zero-V0 path: bit 13 + (S3 & 31), or 0
                        // once that bit would pass bit 31.
                        c.V0 = by << (int)((int)@as & 31);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sll(2, 2, (int)((int)@as & 31), c.V0, by);
                        }
                        // S0[1] is reset before drawing, so on the step that wraps, the sprite
                        // below uses frame 0.
                        e.WriteU8(c.S0 + 1, (byte)0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.InvalidateMem(c.S0 + 1, 0);
                        }
                        // Both branches clear flag byte S0[0]. With a nonzero mask, the whole word
                        // at S4-1236 is zeroed, clearing every bit and not just the one for this
                        // S3. With a zero mask, only bit 0 of the word survives; for example,
                        // 0x00012345 becomes 1.
                        if (c.V0 != 0) {
                            e.WriteU8(c.S0 + 0, (byte)0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.InvalidateMem(c.S0 + 0, 0);
                            }
                            e.WriteU32(c.S4 - 1236, 0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sw(0, c.S4 - 1236, 0);
                            }
                            // A2 is reloaded with SP+1848 here. In the mask-0 branch it still
                            // holds the same address from above, so both reach the call with the
                            // same argument.
                            id = c.SP;
                            c.A2 = c.SP + 1848;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Addi(6, 29, 1848, c.A2, id);
                            }
                        } else {
                            e.WriteU8(c.S0 + 0, (byte)0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.InvalidateMem(c.S0 + 0, 0);
                            }
                            c.V0 = (e.ReadU32(c.S4 - 1236));
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(2, c.S4 - 1236, c.V0);
                            }
                            @do = c.V0;
                            c.V0 = c.V0 & 1;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Andi(2, 2, 1, c.V0, @do);
                            }
                            e.WriteU32(c.S4 - 1236, c.V0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sw(2, c.S4 - 1236, c.V0);
                            }
                        }
                    }
                }
                // Drawing starts for every nonzero-V0 step. func_80028638 receives the words at
                // S7+88 and S7+92 in A0 and A1, and the addresses SP+1848 and SP+1852 in A2 and
                // A3. After it returns, the halfwords at those two addresses are read as base x
                // and y for each sprite placed in this step.
                c.A0 = (e.ReadU32(c.S7 + 88));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(4, c.S7 + 88, c.A0);
                }
                c.A1 = (e.ReadU32(c.S7 + 92));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(5, c.S7 + 92, c.A1);
                }
                @if = c.SP;
                c.A3 = c.SP + 1852;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(7, 29, 1852, c.A3, @if);
                }
                // Each call is preceded by loading RA with a fixed return address for that call
                // site, so RA in the context matches the call. The saved RA is reloaded from the
                // stack in the epilogue.
                c.RA = 0x80105B8C;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                CastlevaniaChronicles_main.func_80028638(c, m);
                // The record at SP+16 follows the libgs GsSPRITE layout: attribute word at +0, x
                // and y at +4 and +6, w and h at +8 and +10, tpage at +12, u and v bytes at +14
                // and +15, cx and cy at +16 and +18, and mx and my at +24 and +26. This block sets
                // attribute 64, tpage 27, cx 48, cy 496 and mx = my = 0.
                c.V0 = 64;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                // The attribute is a full 32-bit word. tpage, cx, cy, mx and my are 16-bit stores,
                // and u and v are single bytes at SP+30 and SP+31.
                e.WriteU32(c.SP + 16, c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2, c.SP + 16, c.V0);
                }
                c.V0 = 27;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                e.WriteU16(c.SP + 28, (ushort)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 28, c.V0);
                }
                c.V0 = 48;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                e.WriteU16(c.SP + 32, (ushort)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 32, c.V0);
                }
                c.V0 = 496;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                // V0 already holds 496 here. The zero stores to my and mx come first, and the 496
                // goes into cy just after them.
                e.WriteU16(c.SP + 42, (ushort)0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(0, c.SP + 42, 0);
                }
                e.WriteU16(c.SP + 40, (ushort)0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(0, c.SP + 40, 0);
                }
                e.WriteU16(c.SP + 34, (ushort)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 34, c.V0);
                }
                // S0[1] is read after any reset above. Because reaching 8 resets it, the value is
                // normally 0 to 7, and it is 0 on the step that wraps.
                c.V1 = (e.ReadU8(c.S0 + 1));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(3);
                }
                @in = c.S3;
                // S1 = frame + S3 * 16 picks the entry for this frame within group S3, with 16
                // entries per group. S1 is kept so the second sprite can use entry S1 + 1.
                c.V0 = c.S3 << 4;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 19, 4, c.V0, @in);
                }
                @is = c.V1;
                on = c.V0;
                c.S1 = @is + on;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(17, 3, 2, c.S1, @is, on);
                }
                @or = c.S1;
                // A2 = S5 + S1 * 12 is built as ((S1 << 1) + S1) << 2, so entries are 12 bytes
                // apart. For S3 = 1 and frame 3, S1 = 19 and the offset is 228.
                c.A2 = c.S1 << 1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(6, 17, 1, c.A2, @or);
                }
                @add = c.A2;
                @and = c.S1;
                c.A2 = @add + @and;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(6, 6, 17, c.A2, @add, @and);
                }
                cpu = c.A2;
                c.A2 = c.A2 << 2;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(6, 6, 2, c.A2, cpu);
                }
                dzi = c.S5;
                dzj = c.A2;
                c.A2 = dzi + dzj;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(6, 21, 6, c.A2, dzi, dzj);
                }
                // Entry fields are used as follows: byte 0 goes to u, byte 2 to v, the halfwords
                // at +4 and +6 to w and h, and the halfwords at +8 and +10 are added to base x and
                // base y.
                c.V0 = (e.ReadU8(c.A2));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(2);
                }
                e.WriteU8(c.SP + 30, (byte)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
                }
                c.V0 = (e.ReadU8(c.A2 + 2));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(2);
                }
                e.WriteU8(c.SP + 31, (byte)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
                }
                // x = base x + entry[+8]. Only the low 16 bits are stored, so adding the
                // zero-extended reads gives the same halfword as a signed add. For example, base x
                // 100 plus offset 0xFFF8 (-8) stores 92.
                c.V0 = (e.ReadU16(c.SP + 1848));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(2, c.SP + 1848, c.V0);
                }
                c.V1 = (e.ReadU16(c.A2 + 8));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(3, c.A2 + 8, c.V1);
                }
                dzk = c.V0;
                dzl = c.V1;
                c.V0 = dzk + dzl;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(2, 2, 3, c.V0, dzk, dzl);
                }
                // x is stored into the record at SP+20, offset 4 of the record.
                e.WriteU16(c.SP + 20, (ushort)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 20, c.V0);
                }
                // y = base y + entry[+10], truncated to 16 bits the same way and stored at SP+22.
                c.V0 = (e.ReadU16(c.SP + 1852));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(2, c.SP + 1852, c.V0);
                }
                c.V1 = (e.ReadU16(c.A2 + 10));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(3, c.A2 + 10, c.V1);
                }
                dzm = c.SP;
                // A0 = SP+16 is the address of the record being built. It is set early, but the
                // remaining field stores still land before the sort call reads them.
                c.A0 = c.SP + 16;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(4, 29, 16, c.A0, dzm);
                }
                dzn = c.V0;
                dzo = c.V1;
                c.V0 = dzn + dzo;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(2, 2, 3, c.V0, dzn, dzo);
                }
                e.WriteU16(c.SP + 22, (ushort)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 22, c.V0);
                }
                c.V0 = (e.ReadU16(c.A2 + 4));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(2, c.A2 + 4, c.V0);
                }
                // A1 = S6 and A2 = 13 are the ordering-table and priority arguments. Every sprite
                // queued in this method uses S6 and 13.
                c.A1 = c.S6;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(5, 22, c.A1);
                }
                e.WriteU16(c.SP + 24, (ushort)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 24, c.V0);
                }
                c.V0 = (e.ReadU16(c.A2 + 6));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(2, c.A2 + 6, c.V0);
                }
                // A2 was still the entry pointer until this point. It is replaced by 13 only after
                // the last field, at +6, has been read through it.
                c.A2 = 13;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(6, c.A2);
                }
                e.WriteU16(c.SP + 26, (ushort)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 26, c.V0);
                }
                c.RA = 0x80105C2C;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                // GsSortFastSprite queues the record at A0 into the ordering table in A1 with
                // priority A2.
                CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                dzp = c.S1;
                // The next entry, S1 + 1, is addressed the same way: S5 + (S1 + 1) * 12. For S1 =
                // 19 that is offset 240.
                c.V1 = c.S1 + 1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(3, 17, 1, c.V1, dzp);
                }
                dzq = c.V1;
                c.V0 = c.V1 << 1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 3, 1, c.V0, dzq);
                }
                dzr = c.V0;
                dzs = c.V1;
                c.V0 = dzr + dzs;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(2, 2, 3, c.V0, dzr, dzs);
                }
                dzt = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 2, 2, c.V0, dzt);
                }
                dzu = c.S5;
                dzv = c.V0;
                c.A2 = dzu + dzv;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(6, 21, 2, c.A2, dzu, dzv);
                }
                // The entry's first halfword is read sign-extended, so 0xFFFF becomes -1
                // (4294967295 as a uint) and matches V0. An entry that starts with 0xFFFF ends the
                // frame: no second sprite is drawn. Because byte 0 is also u, a second sprite is
                // never drawn from an entry whose u and following byte are both 0xFF.
                c.V1 = (uint)(short)(e.ReadU16(c.A2));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(3, c.A2, c.V1);
                }
                c.V0 = 4294967295;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                if (c.V1 == c.V0) {
                    dzw = c.SP;
                    c.A0 = c.SP + 16;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(4, 29, 16, c.A0, dzw);
                    }
                    uint eah = c.S0;
                    // Both outcomes advance S0 by 3 to the next record, as the zero-V0 path does.
                    c.S0 = c.S0 + 3;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(16, 16, 3, c.S0, eah);
                    }
                } else {
                    // Only u, v, x, y, w and h are rewritten. The attribute, tpage, cx, cy, mx and
                    // my are whatever the record at SP+16 holds after the first sort call.
                    dzx = c.SP;
                    c.A0 = c.SP + 16;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(4, 29, 16, c.A0, dzx);
                    }
                    c.V0 = (e.ReadU8(c.A2));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Invalidate(2);
                    }
                    e.WriteU8(c.SP + 30, (byte)c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
                    }
                    c.V0 = (e.ReadU8(c.A2 + 2));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Invalidate(2);
                    }
                    e.WriteU8(c.SP + 31, (byte)c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
                    }
                    // The base x and y are read again from SP+1848 and SP+1852. No call that takes
                    // those addresses runs between the two sprites.
                    c.V0 = (e.ReadU16(c.SP + 1848));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(2, c.SP + 1848, c.V0);
                    }
                    c.V1 = (e.ReadU16(c.A2 + 8));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(3, c.A2 + 8, c.V1);
                    }
                    dzy = c.V0;
                    dzz = c.V1;
                    c.V0 = dzy + dzz;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(2, 2, 3, c.V0, dzy, dzz);
                    }
                    e.WriteU16(c.SP + 20, (ushort)c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(2, c.SP + 20, c.V0);
                    }
                    c.V0 = (e.ReadU16(c.SP + 1852));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(2, c.SP + 1852, c.V0);
                    }
                    c.V1 = (e.ReadU16(c.A2 + 10));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(3, c.A2 + 10, c.V1);
                    }
                    eaa = c.V0;
                    eab = c.V1;
                    c.V0 = eaa + eab;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(2, 2, 3, c.V0, eaa, eab);
                    }
                    e.WriteU16(c.SP + 22, (ushort)c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(2, c.SP + 22, c.V0);
                    }
                    c.V0 = (e.ReadU16(c.A2 + 4));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(2, c.A2 + 4, c.V0);
                    }
                    c.A1 = c.S6;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(5, 22, c.A1);
                    }
                    e.WriteU16(c.SP + 24, (ushort)c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(2, c.SP + 24, c.V0);
                    }
                    c.V0 = (e.ReadU16(c.A2 + 6));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(2, c.A2 + 6, c.V0);
                    }
                    // As with the first sprite, A2 changes from entry pointer to priority only
                    // after +6 has been read.
                    c.A2 = 13;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(6, c.A2);
                    }
                    e.WriteU16(c.SP + 26, (ushort)c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(2, c.SP + 26, c.V0);
                    }
                    c.RA = 0x80105CAC;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(31, c.RA);
                    }
                    CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                    eac = c.S0;
                    // S0 moves to the next record only after the second sprite is queued, because
                    // this path had no earlier use of S0 after the frame read.
                    c.S0 = c.S0 + 3;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(16, 16, 3, c.S0, eac);
                    }
                }
            }
            // All paths meet here. S2 counts steps. If S2 is still below 4 after the increment, S3
            // is also incremented, control passes to func_80105B04, and this method returns at
            // once, without drawing the closing sprites or running the epilogue.
            uint eai = c.S2;
            c.S2 = c.S2 + 1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(18, 18, 1, c.S2, eai);
            }
            uint eaj = c.S2;
            // This is a signed compare. For example, S2 = 2 becomes 3, which is below 4, so
            // another step follows. S2 = 3 becomes 4 and falls through to the closing part.
            c.V0 = (uint)((int)c.S2 < (int)4 ? 1 : 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slti(2, 18, 4, c.V0, eaj);
            }
            uint eak;
            if (c.V0 != 0) {
                eak = c.S3;
                c.S3 = c.S3 + 1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(19, 19, 1, c.S3, eak);
                }
                // func_80105B04 receives the same context and memory, with S0 on the next record
                // and S2 and S3 advanced.
                func_80105B04(c, m);
                return;
            }
            uint eal = c.S3;
            // S3 is incremented on this path too, so both exits leave it one higher.
            c.S3 = c.S3 + 1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(19, 19, 1, c.S3, eal);
            }
            // 0x80120000 - 1208 = 0x8011FB48 is a fixed address. From here S0 points at two
            // records 40 bytes apart, each with words at +0 and +4 and a halfword marker at +18.
            c.V1 = 2148663296;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(3, c.V1);
            }
            uint eam = c.V1;
            c.S0 = c.V1 - 1208;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(16, 3, -1208, c.S0, eam);
            }
            // A sprite is drawn for the first record only when its halfword at +18, sign-extended,
            // equals -1. Any other value skips straight to the second record.
            c.V0 = (uint)(short)(e.ReadU16(c.S0 + 18));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, c.S0 + 18, c.V0);
            }
            // S1 = -1 serves as the compare value for both records. The second compare uses S1
            // again, not a fresh constant.
            c.S1 = 4294967295;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(17, c.S1);
            }
            uint ean, eao, eap, eaq, ear, eas;
            if (c.V0 != c.S1) {
                ean = c.SP;
                c.A2 = c.SP + 1848;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(6, 29, 1848, c.A2, ean);
                }
            } else {
                eao = c.SP;
                c.A2 = c.SP + 1848;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(6, 29, 1848, c.A2, eao);
                }
                eap = c.SP;
                c.A3 = c.SP + 1852;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(7, 29, 1852, c.A3, eap);
                }
                // V1 still holds 0x80120000, so V1 - 1208 is the same address as S0. A0 and A1
                // receive the record's words at +0 and +4.
                c.A0 = (e.ReadU32(c.V1 - 1208));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(4, c.V1 - 1208, c.A0);
                }
                c.A1 = (e.ReadU32(c.S0 + 4));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(5, c.S0 + 4, c.A1);
                }
                eaq = c.A0;
                // The arithmetic shift right by 8 keeps the sign. For example, 0x00012345 gives
                // 0x123 (291), and 0xFFFFFF00 gives -1.
                c.A0 = (uint)((int)c.A0 >> 8);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sra(4, 4, 8, c.A0, eaq);
                }
                ear = c.A1;
                c.A1 = (uint)((int)c.A1 >> 8);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sra(5, 5, 8, c.A1, ear);
                }
                c.RA = 0x80105D14;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                // func_80028638 is called with the shifted values and the two addresses SP+1848
                // and SP+1852. The halfwords at those addresses afterwards are used directly as x
                // and y, with no table offset added.
                CastlevaniaChronicles_main.func_80028638(c, m);
                eas = c.SP;
                c.A0 = c.SP + 16;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(4, 29, 16, c.A0, eas);
                }
                c.A1 = c.S6;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(5, 22, c.A1);
                }
                c.A2 = 13;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(6, c.A2);
                }
                // u and v come from the bytes at SP+784 and SP+786, and w = h = 16. cy here is
                // 500, unlike the 496 of the per-step sprites.
                c.V1 = (e.ReadU8(c.SP + 784));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(3);
                }
                c.A3 = (e.ReadU8(c.SP + 786));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(7);
                }
                // Base x and y are loaded into T0 and T1 before the record fields are written, and
                // are stored last at SP+20 and SP+22.
                c.T0 = (e.ReadU16(c.SP + 1848));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(8, c.SP + 1848, c.T0);
                }
                c.T1 = (e.ReadU16(c.SP + 1852));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(9, c.SP + 1852, c.T1);
                }
                c.V0 = 64;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                e.WriteU32(c.SP + 16, c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2, c.SP + 16, c.V0);
                }
                c.V0 = 27;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                e.WriteU16(c.SP + 28, (ushort)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 28, c.V0);
                }
                c.V0 = 48;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                e.WriteU16(c.SP + 32, (ushort)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 32, c.V0);
                }
                c.V0 = 500;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                e.WriteU16(c.SP + 34, (ushort)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 34, c.V0);
                }
                c.V0 = 16;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                e.WriteU16(c.SP + 42, (ushort)0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(0, c.SP + 42, 0);
                }
                e.WriteU16(c.SP + 40, (ushort)0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(0, c.SP + 40, 0);
                }
                // V0 = 16 is stored twice, once for w and once for h.
                e.WriteU16(c.SP + 24, (ushort)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 24, c.V0);
                }
                e.WriteU16(c.SP + 26, (ushort)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 26, c.V0);
                }
                e.WriteU8(c.SP + 30, (byte)c.V1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.SP + 30, c.V1);
                }
                e.WriteU8(c.SP + 31, (byte)c.A3);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.SP + 31, c.A3);
                }
                e.WriteU16(c.SP + 20, (ushort)c.T0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(8, c.SP + 20, c.T0);
                }
                e.WriteU16(c.SP + 22, (ushort)c.T1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(9, c.SP + 22, c.T1);
                }
                c.RA = 0x80105D78;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                // GsSortFlipSprite is called with the same three arguments as the fast sort: the
                // record address SP+16, the ordering table S6 and priority 13.
                CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
            }
            // This is the second record, 40 bytes further on: marker halfword at +58 and words at
            // +40 and +44. It is compared with S1, which was set to -1 above, and is tested
            // whether or not the first record was drawn.
            c.V0 = (uint)(short)(e.ReadU16(c.S0 + 58));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, c.S0 + 58, c.V0);
            }
            uint eat, eau, eav, eaw, eax, eay, eaz;
            if (c.V0 != c.S1) {
                eat = c.SP;
                c.A2 = c.SP + 1848;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(6, 29, 1848, c.A2, eat);
                }
            } else {
                eau = c.SP;
                c.A2 = c.SP + 1848;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(6, 29, 1848, c.A2, eau);
                }
                eav = c.SP;
                c.A3 = c.SP + 1852;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(7, 29, 1852, c.A3, eav);
                }
                // These steps repeat those of the first record, but use the words at S0+40 and
                // S0+44.
                c.A0 = (e.ReadU32(c.S0 + 40));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(4, c.S0 + 40, c.A0);
                }
                c.A1 = (e.ReadU32(c.S0 + 44));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(5, c.S0 + 44, c.A1);
                }
                eaw = c.A0;
                c.A0 = (uint)((int)c.A0 >> 8);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sra(4, 4, 8, c.A0, eaw);
                }
                eax = c.A1;
                c.A1 = (uint)((int)c.A1 >> 8);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sra(5, 5, 8, c.A1, eax);
                }
                c.RA = 0x80105DA0;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                CastlevaniaChronicles_main.func_80028638(c, m);
                // The attribute here is 0x00800040, bit 23 set together with the 64 used
                // elsewhere, instead of plain 64. All other fields match the first record's
                // sprite.
                c.V0 = 8388608;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, c.V0);
                }
                eay = c.V0;
                c.V0 = c.V0 | 64;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Ori(2, 2, 64, c.V0, eay);
                }
                eaz = c.SP;
                c.A0 = c.SP + 16;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(4, 29, 16, c.A0, eaz);
                }
                c.A1 = c.S6;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(5, 22, c.A1);
                }
                c.V1 = (e.ReadU8(c.SP + 784));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(3);
                }
                c.A3 = (e.ReadU8(c.SP + 786));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(7);
                }
                c.T0 = (e.ReadU16(c.SP + 1848));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(8, c.SP + 1848, c.T0);
                }
                c.T1 = (e.ReadU16(c.SP + 1852));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(9, c.SP + 1852, c.T1);
                }
                c.A2 = 13;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(6, c.A2);
                }
                e.WriteU32(c.SP + 16, c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2, c.SP + 16, c.V0);
                }
                c.V0 = 27;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                e.WriteU16(c.SP + 28, (ushort)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 28, c.V0);
                }
                c.V0 = 48;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                e.WriteU16(c.SP + 32, (ushort)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 32, c.V0);
                }
                c.V0 = 500;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                e.WriteU16(c.SP + 34, (ushort)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 34, c.V0);
                }
                c.V0 = 16;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                e.WriteU16(c.SP + 42, (ushort)0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(0, c.SP + 42, 0);
                }
                e.WriteU16(c.SP + 40, (ushort)0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(0, c.SP + 40, 0);
                }
                e.WriteU16(c.SP + 24, (ushort)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 24, c.V0);
                }
                e.WriteU16(c.SP + 26, (ushort)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 26, c.V0);
                }
                e.WriteU8(c.SP + 30, (byte)c.V1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.SP + 30, c.V1);
                }
                e.WriteU8(c.SP + 31, (byte)c.A3);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.SP + 31, c.A3);
                }
                e.WriteU16(c.SP + 20, (ushort)c.T0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(8, c.SP + 20, c.T0);
                }
                e.WriteU16(c.SP + 22, (ushort)c.T1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(9, c.SP + 22, c.T1);
                }
                c.RA = 0x80105E08;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
            }
            // A nonzero word at S7+172 skips every sprite below and goes straight to the epilogue.
            // Zero draws the selector-driven group.
            c.V0 = (e.ReadU32(c.S7 + 172));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.S7 + 172, c.V0);
            }
            uint eba, ebb, ebc, ebd, ebe, ebf, ebg, ebh, ebi, ebj, ebk, ebl, ebm, ebn, ebo, ebp, ebq, ebr, ebs, ebt, ebu, ebv, ebw, ebx, eby, ebz, eca, ecb, ecc, ecd, ece, ecf, ecg, ech, eci, ecj, eck, ecl, ecm, ecn, eco, ecp, ecq, ecr, ecs, ect, ecu, ecv, ecw, ecx, ecy, ecz, eda, edb, edc, edd, ede, edf, edg, edh, edi, edj, edk, edl, edm, edn, edo, edp, edq, edr, eds, edt, edu, edv, edw, edx, edy, edz, eea, eeb, eec, eed, eee, eef, eeg, eeh, eei, eej, eek, eel, eem, een, eeo, eep, eeq, eer, ees, eet, eeu, eev, eew, eex, eey, eez, efa, efb, efc, efd, efe, eff, efg, efh, efi, efj, efk, efl, efm, efn, efo, efp, efq, efr, efs, eft, efu, efv, efw, efx, efy, efz, ega, egb, egc, egd, ege, egf, egg, egh, egi, egj, egk, egl, egm, egn, ego, egp, egq, egr, egs, egt, egu, egv, egw, egx, egy, egz, eha, ehb, ehc, ehd, ehe, ehf, ehg, ehh, ehi;
            if (c.V0 == 0) {
                eba = c.SP;
                c.A2 = c.SP + 1848;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(6, 29, 1848, c.A2, eba);
                }
                // func_80028638 is called with the words at S7+88 and S7+92, as at the start of
                // each step, before the halfwords at SP+1848 and SP+1852 are used as base x and y
                // below.
                c.A0 = (e.ReadU32(c.S7 + 88));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(4, c.S7 + 88, c.A0);
                }
                c.A1 = (e.ReadU32(c.S7 + 92));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(5, c.S7 + 92, c.A1);
                }
                ebb = c.SP;
                c.A3 = c.SP + 1852;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(7, 29, 1852, c.A3, ebb);
                }
                c.RA = 0x80105E2C;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                CastlevaniaChronicles_main.func_80028638(c, m);
                // S3 now holds the base 0x80120000. The halfword at S3 - 1254 (0x8011FB1A) is a
                // selector n whose range picks the drawing: below 3, 3 to 11, 12 to 15, 16 to 19,
                // or 20 and up.
                c.S3 = 2148663296;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(19, c.S3);
                }
                c.A1 = (e.ReadU16(c.S3 - 1254));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(5, c.S3 - 1254, c.A1);
                }
                ebc = c.A1;
                // The compares are unsigned on a zero-extended halfword, so 0xFFFF counts as 65535
                // and falls in the 20-and-up case. No upper bound is checked there.
                c.V0 = (uint)(c.A1 < 12 ? 1 : 0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sltiu(2, 5, 12, c.V0, ebc);
                }
                if (c.V0 == 0) {
                    ebd = c.A1;
                    c.V0 = (uint)(c.A1 < 3 ? 1 : 0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sltiu(2, 5, 3, c.V0, ebd);
                    }
                    edl = c.A1;
                    // For n of 12 or more: 12 to 15 uses the table at SP+1680, 16 to 19 the table
                    // at SP+1568, and 20 and up the table at SP+1456. All three use tpage 28, cx
                    // 48 and 14-byte entries, two per n, and finish with the shared
                    // GsSortFlipSprite call after this if.
                    c.V0 = (uint)(c.A1 < 16 ? 1 : 0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sltiu(2, 5, 16, c.V0, edl);
                    }
                    if (c.V0 == 0) {
                        c.V0 = 28;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(2, c.V0);
                        }
                        eew = c.A1;
                        c.V0 = (uint)(c.A1 < 20 ? 1 : 0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sltiu(2, 5, 20, c.V0, eew);
                        }
                        if (c.V0 == 0) {
                            c.V0 = 28;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(2, c.V0);
                            }
                            // n is read again. The entry index is S2 = (n - 20) * 2, and the byte
                            // offset is 14 * S2, built as ((n - 20) << 4) - S2 and then << 1. For
                            // n = 22, S2 = 4 and the offset is 56.
                            c.V1 = (e.ReadU16(c.S3 - 1254));
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lh(3, c.S3 - 1254, c.V1);
                            }
                            e.WriteU16(c.SP + 28, (ushort)c.V0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sh(2, c.SP + 28, c.V0);
                            }
                            c.V0 = 48;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(2, c.V0);
                            }
                            e.WriteU16(c.SP + 32, (ushort)c.V0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sh(2, c.SP + 32, c.V0);
                            }
                            // cy is 498 for the first sprite of each pair and 499 for the second.
                            c.V0 = 498;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(2, c.V0);
                            }
                            e.WriteU16(c.SP + 42, (ushort)0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sh(0, c.SP + 42, 0);
                            }
                            e.WriteU16(c.SP + 40, (ushort)0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sh(0, c.SP + 40, 0);
                            }
                            e.WriteU16(c.SP + 34, (ushort)c.V0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sh(2, c.SP + 34, c.V0);
                            }
                            // The byte at S7+6 is shifted left 23 and ORed with 64 to form the
                            // attribute: 0 gives 64, and 1 gives 0x00800040. The same byte is read
                            // again below to choose between the entry's +8 and +12 halfwords.
                            c.V0 = (e.ReadU8(c.S7 + 6));
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Invalidate(2);
                            }
                            ega = c.V1;
                            c.V1 = c.V1 - 20;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Addi(3, 3, -20, c.V1, ega);
                            }
                            egb = c.V1;
                            c.S2 = c.V1 << 1;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sll(18, 3, 1, c.S2, egb);
                            }
                            egc = c.V0;
                            c.V0 = c.V0 << 23;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sll(2, 2, 23, c.V0, egc);
                            }
                            egd = c.V0;
                            c.V0 = c.V0 | 64;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Ori(2, 2, 64, c.V0, egd);
                            }
                            ege = c.V1;
                            c.V1 = c.V1 << 4;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sll(3, 3, 4, c.V1, ege);
                            }
                            egf = c.V1;
                            egg = c.S2;
                            c.V1 = egf - egg;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sub(3, 3, 18, c.V1, egf, egg);
                            }
                            egh = c.V1;
                            c.V1 = c.V1 << 1;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sll(3, 3, 1, c.V1, egh);
                            }
                            e.WriteU32(c.SP + 16, c.V0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sw(2, c.SP + 16, c.V0);
                            }
                            egi = c.SP;
                            // The table base is SP+1456, so A0 = SP+1456 + 28 * (n - 20).
                            c.V0 = c.SP + 1456;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Addi(2, 29, 1456, c.V0, egi);
                            }
                            egj = c.V0;
                            egk = c.V1;
                            c.A0 = egj + egk;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Add(4, 2, 3, c.A0, egj, egk);
                            }
                            c.V0 = (e.ReadU8(c.A0));
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Invalidate(2);
                            }
                            e.WriteU8(c.SP + 30, (byte)c.V0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
                            }
                            c.V0 = (e.ReadU8(c.A0 + 2));
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Invalidate(2);
                            }
                            e.WriteU8(c.SP + 31, (byte)c.V0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
                            }
                            c.V0 = (e.ReadU8(c.S7 + 6));
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Invalidate(2);
                            }
                            // When the byte at S7+6 is 0, x = base x + entry[+8]; otherwise x =
                            // base x + entry[+12]. y is base y + entry[+10] in both cases. w and h
                            // come from +4 and +6, with no extra offsets in this mode.
                            if (c.V0 == 0) {
                                c.V0 = (e.ReadU16(c.SP + 1848));
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Lh(2, c.SP + 1848, c.V0);
                                }
                                c.V1 = (e.ReadU16(c.A0 + 8));
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Lh(3, c.A0 + 8, c.V1);
                                }
                                egl = c.V0;
                                egm = c.V1;
                                c.V0 = egl + egm;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Add(2, 2, 3, c.V0, egl, egm);
                                }
                            } else {
                                c.V0 = (e.ReadU16(c.SP + 1848));
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Lh(2, c.SP + 1848, c.V0);
                                }
                                c.V1 = (e.ReadU16(c.A0 + 12));
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Lh(3, c.A0 + 12, c.V1);
                                }
                                egn = c.V0;
                                ego = c.V1;
                                c.V0 = egn + ego;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Add(2, 2, 3, c.V0, egn, ego);
                                }
                            }
                            e.WriteU16(c.SP + 20, (ushort)c.V0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sh(2, c.SP + 20, c.V0);
                            }
                            c.V0 = (e.ReadU16(c.SP + 1852));
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lh(2, c.SP + 1852, c.V0);
                            }
                            c.V1 = (e.ReadU16(c.A0 + 10));
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lh(3, c.A0 + 10, c.V1);
                            }
                            egp = c.V0;
                            egq = c.V1;
                            c.V0 = egp + egq;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Add(2, 2, 3, c.V0, egp, egq);
                            }
                            e.WriteU16(c.SP + 22, (ushort)c.V0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sh(2, c.SP + 22, c.V0);
                            }
                            c.V0 = (e.ReadU16(c.A0 + 4));
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lh(2, c.A0 + 4, c.V0);
                            }
                            e.WriteU16(c.SP + 24, (ushort)c.V0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sh(2, c.SP + 24, c.V0);
                            }
                            c.V0 = (e.ReadU16(c.A0 + 6));
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lh(2, c.A0 + 6, c.V0);
                            }
                            e.WriteU16(c.SP + 26, (ushort)c.V0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sh(2, c.SP + 26, c.V0);
                            }
                            egr = c.SP;
                            c.A0 = c.SP + 16;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Addi(4, 29, 16, c.A0, egr);
                            }
                            c.A1 = c.S6;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Move(5, 22, c.A1);
                            }
                            c.A2 = 13;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(6, c.A2);
                            }
                            // The first sprite of the pair is queued before any field of the
                            // second is written, because both share the one record at SP+16.
                            c.RA = 0x801064A0;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(31, c.RA);
                            }
                            CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                            // Before the second entry, tpage 28, cx 48, cy 499, mx and my are
                            // rewritten, and the attribute is rebuilt from S7+6.
                            c.V0 = 28;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(2, c.V0);
                            }
                            e.WriteU16(c.SP + 28, (ushort)c.V0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sh(2, c.SP + 28, c.V0);
                            }
                            c.V0 = 48;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(2, c.V0);
                            }
                            e.WriteU16(c.SP + 32, (ushort)c.V0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sh(2, c.SP + 32, c.V0);
                            }
                            c.V0 = 499;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(2, c.V0);
                            }
                            e.WriteU16(c.SP + 42, (ushort)0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sh(0, c.SP + 42, 0);
                            }
                            e.WriteU16(c.SP + 40, (ushort)0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sh(0, c.SP + 40, 0);
                            }
                            e.WriteU16(c.SP + 34, (ushort)c.V0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sh(2, c.SP + 34, c.V0);
                            }
                            c.V0 = (e.ReadU8(c.S7 + 6));
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Invalidate(2);
                            }
                            egs = c.S2;
                            // The second entry is S2 + 1. Its offset (S2 + 1) * 14 is built as
                            // ((S2 + 1) << 3) - (S2 + 1), then << 1. For S2 = 4 that is 35 << 1 =
                            // 70 bytes past SP+1456.
                            c.V1 = c.S2 + 1;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Addi(3, 18, 1, c.V1, egs);
                            }
                            egt = c.V0;
                            c.V0 = c.V0 << 23;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sll(2, 2, 23, c.V0, egt);
                            }
                            egu = c.V0;
                            c.V0 = c.V0 | 64;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Ori(2, 2, 64, c.V0, egu);
                            }
                            e.WriteU32(c.SP + 16, c.V0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sw(2, c.SP + 16, c.V0);
                            }
                            egv = c.V1;
                            c.V0 = c.V1 << 3;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sll(2, 3, 3, c.V0, egv);
                            }
                            egw = c.V0;
                            egx = c.V1;
                            c.V0 = egw - egx;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sub(2, 2, 3, c.V0, egw, egx);
                            }
                            egy = c.V0;
                            c.V0 = c.V0 << 1;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sll(2, 2, 1, c.V0, egy);
                            }
                            egz = c.SP;
                            c.V1 = c.SP + 1456;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Addi(3, 29, 1456, c.V1, egz);
                            }
                            eha = c.V1;
                            ehb = c.V0;
                            c.A0 = eha + ehb;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Add(4, 3, 2, c.A0, eha, ehb);
                            }
                            c.V0 = (e.ReadU8(c.A0));
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Invalidate(2);
                            }
                            e.WriteU8(c.SP + 30, (byte)c.V0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
                            }
                            c.V0 = (e.ReadU8(c.A0 + 2));
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Invalidate(2);
                            }
                            e.WriteU8(c.SP + 31, (byte)c.V0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
                            }
                            c.V0 = (e.ReadU8(c.S7 + 6));
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Invalidate(2);
                            }
                            // The byte at S7+6 is read again and makes the same +8 or +12 choice
                            // for this entry.
                            if (c.V0 == 0) {
                                c.V0 = (e.ReadU16(c.SP + 1848));
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Lh(2, c.SP + 1848, c.V0);
                                }
                                c.V1 = (e.ReadU16(c.A0 + 8));
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Lh(3, c.A0 + 8, c.V1);
                                }
                                ehc = c.V0;
                                ehd = c.V1;
                                c.V0 = ehc + ehd;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Add(2, 2, 3, c.V0, ehc, ehd);
                                }
                            } else {
                                c.V0 = (e.ReadU16(c.SP + 1848));
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Lh(2, c.SP + 1848, c.V0);
                                }
                                c.V1 = (e.ReadU16(c.A0 + 12));
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Lh(3, c.A0 + 12, c.V1);
                                }
                                ehe = c.V0;
                                ehf = c.V1;
                                c.V0 = ehe + ehf;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Add(2, 2, 3, c.V0, ehe, ehf);
                                }
                            }
                            // x and y of the second sprite use the same rule as the first. The
                            // call after the enclosing if queues it.
                            e.WriteU16(c.SP + 20, (ushort)c.V0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sh(2, c.SP + 20, c.V0);
                            }
                            c.V0 = (e.ReadU16(c.SP + 1852));
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lh(2, c.SP + 1852, c.V0);
                            }
                            c.V1 = (e.ReadU16(c.A0 + 10));
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lh(3, c.A0 + 10, c.V1);
                            }
                            ehg = c.V0;
                            ehh = c.V1;
                            c.V0 = ehg + ehh;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Add(2, 2, 3, c.V0, ehg, ehh);
                            }
                            e.WriteU16(c.SP + 22, (ushort)c.V0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sh(2, c.SP + 22, c.V0);
                            }
                            c.V0 = (e.ReadU16(c.A0 + 4));
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lh(2, c.A0 + 4, c.V0);
                            }
                            e.WriteU16(c.SP + 24, (ushort)c.V0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sh(2, c.SP + 24, c.V0);
                            }
                            c.V0 = (e.ReadU16(c.A0 + 6));
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lh(2, c.A0 + 6, c.V0);
                            }
                            e.WriteU16(c.SP + 26, (ushort)c.V0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sh(2, c.SP + 26, c.V0);
                            }
                        } else {
                            // For n 16 to 19, S0 = SP+1568 is the table base and S2 = (n - 16) *
                            // 2. The entry sits at S0 + 28 * (n - 16); for example, n = 17 gives
                            // S2 = 2 and offset 28. S1 = 48 holds cx for both sprites.
                            c.V0 = 28;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(2, c.V0);
                            }
                            c.A0 = (e.ReadU8(c.S7 + 6));
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Invalidate(4);
                            }
                            c.S1 = 48;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(17, c.S1);
                            }
                            e.WriteU16(c.SP + 28, (ushort)c.V0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sh(2, c.SP + 28, c.V0);
                            }
                            c.V0 = 498;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(2, c.V0);
                            }
                            c.V1 = (e.ReadU16(c.S3 - 1254));
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lh(3, c.S3 - 1254, c.V1);
                            }
                            eex = c.SP;
                            c.S0 = c.SP + 1568;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Addi(16, 29, 1568, c.S0, eex);
                            }
                            e.WriteU16(c.SP + 42, (ushort)0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sh(0, c.SP + 42, 0);
                            }
                            e.WriteU16(c.SP + 40, (ushort)0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sh(0, c.SP + 40, 0);
                            }
                            e.WriteU16(c.SP + 32, (ushort)c.S1);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sh(17, c.SP + 32, c.S1);
                            }
                            e.WriteU16(c.SP + 34, (ushort)c.V0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sh(2, c.SP + 34, c.V0);
                            }
                            eey = c.V1;
                            c.V1 = c.V1 - 16;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Addi(3, 3, -16, c.V1, eey);
                            }
                            eez = c.V1;
                            // S2 is kept as the pair's first index. The second entry is addressed
                            // from it after the first call.
                            c.S2 = c.V1 << 1;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sll(18, 3, 1, c.S2, eez);
                            }
                            efa = c.A0;
                            c.A0 = c.A0 << 23;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sll(4, 4, 23, c.A0, efa);
                            }
                            efb = c.A0;
                            c.A0 = c.A0 | 64;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Ori(4, 4, 64, c.A0, efb);
                            }
                            efc = c.V1;
                            c.V1 = c.V1 << 4;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sll(3, 3, 4, c.V1, efc);
                            }
                            efd = c.V1;
                            efe = c.S2;
                            c.V1 = efd - efe;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sub(3, 3, 18, c.V1, efd, efe);
                            }
                            eff = c.V1;
                            c.V1 = c.V1 << 1;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sll(3, 3, 1, c.V1, eff);
                            }
                            efg = c.S0;
                            efh = c.V1;
                            c.V1 = efg + efh;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Add(3, 16, 3, c.V1, efg, efh);
                            }
                            // The attribute, built from the byte at S7+6 as above, is stored
                            // before the entry fields are copied.
                            e.WriteU32(c.SP + 16, c.A0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sw(4, c.SP + 16, c.A0);
                            }
                            // First sprite: x = base x - 16 and y = base y + entry[+10] - 48,
                            // whatever the byte at S7+6. Only the attribute depends on that byte
                            // here.
                            c.V0 = (e.ReadU8(c.V1));
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Invalidate(2);
                            }
                            e.WriteU8(c.SP + 30, (byte)c.V0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
                            }
                            c.V0 = (e.ReadU16(c.SP + 1848));
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lh(2, c.SP + 1848, c.V0);
                            }
                            c.A0 = (e.ReadU8(c.V1 + 2));
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Invalidate(4);
                            }
                            efi = c.V0;
                            c.V0 = c.V0 - 16;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Addi(2, 2, -16, c.V0, efi);
                            }
                            e.WriteU16(c.SP + 20, (ushort)c.V0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sh(2, c.SP + 20, c.V0);
                            }
                            c.V0 = (e.ReadU16(c.SP + 1852));
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lh(2, c.SP + 1852, c.V0);
                            }
                            e.WriteU8(c.SP + 31, (byte)c.A0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.InvalidateMem(c.SP + 31, c.A0);
                            }
                            c.A1 = (e.ReadU16(c.V1 + 10));
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lh(5, c.V1 + 10, c.A1);
                            }
                            c.A2 = 13;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(6, c.A2);
                            }
                            efj = c.V0;
                            efk = c.A1;
                            c.V0 = efj + efk;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Add(2, 2, 5, c.V0, efj, efk);
                            }
                            efl = c.V0;
                            c.V0 = c.V0 - 48;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Addi(2, 2, -48, c.V0, efl);
                            }
                            e.WriteU16(c.SP + 22, (ushort)c.V0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sh(2, c.SP + 22, c.V0);
                            }
                            c.V0 = (e.ReadU16(c.V1 + 4));
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lh(2, c.V1 + 4, c.V0);
                            }
                            efm = c.SP;
                            c.A0 = c.SP + 16;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Addi(4, 29, 16, c.A0, efm);
                            }
                            e.WriteU16(c.SP + 24, (ushort)c.V0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sh(2, c.SP + 24, c.V0);
                            }
                            c.V0 = (e.ReadU16(c.V1 + 6));
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lh(2, c.V1 + 6, c.V0);
                            }
                            c.A1 = c.S6;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Move(5, 22, c.A1);
                            }
                            e.WriteU16(c.SP + 26, (ushort)c.V0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sh(2, c.SP + 26, c.V0);
                            }
                            c.RA = 0x80106334;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(31, c.RA);
                            }
                            CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                            // The second entry is at the table base + 14 * (S2 + 1), and S0 itself
                            // is moved onto it. cy becomes 499, and cx is rewritten as 48 from S1.
                            // The attribute and tpage stay as the record holds them after the
                            // first call.
                            c.V0 = 499;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(2, c.V0);
                            }
                            efn = c.S2;
                            c.V1 = c.S2 + 1;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Addi(3, 18, 1, c.V1, efn);
                            }
                            e.WriteU16(c.SP + 34, (ushort)c.V0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sh(2, c.SP + 34, c.V0);
                            }
                            efo = c.V1;
                            c.V0 = c.V1 << 3;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sll(2, 3, 3, c.V0, efo);
                            }
                            efp = c.V0;
                            efq = c.V1;
                            c.V0 = efp - efq;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sub(2, 2, 3, c.V0, efp, efq);
                            }
                            efr = c.V0;
                            c.V0 = c.V0 << 1;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sll(2, 2, 1, c.V0, efr);
                            }
                            efs = c.S0;
                            eft = c.V0;
                            c.S0 = efs + eft;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Add(16, 16, 2, c.S0, efs, eft);
                            }
                            e.WriteU16(c.SP + 32, (ushort)c.S1);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sh(17, c.SP + 32, c.S1);
                            }
                            c.V0 = (e.ReadU8(c.S0));
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Invalidate(2);
                            }
                            e.WriteU8(c.SP + 30, (byte)c.V0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
                            }
                            c.V0 = (e.ReadU8(c.S0 + 2));
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Invalidate(2);
                            }
                            e.WriteU8(c.SP + 31, (byte)c.V0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
                            }
                            c.V0 = (e.ReadU8(c.S7 + 6));
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Invalidate(2);
                            }
                            // If the byte at S7+6 is 0, x = base x - (entry[+8] + 16); otherwise x
                            // = base x - (entry[+12] + 16). y = base y + entry[+10] - 48. For
                            // example, base x 120 with an entry value of 8 gives x = 96.
                            if (c.V0 == 0) {
                                c.V0 = (e.ReadU16(c.S0 + 8));
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Lh(2, c.S0 + 8, c.V0);
                                }
                            } else {
                                c.V0 = (e.ReadU16(c.S0 + 12));
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Lh(2, c.S0 + 12, c.V0);
                                }
                            }
                            c.V1 = (e.ReadU16(c.SP + 1848));
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lh(3, c.SP + 1848, c.V1);
                            }
                            efu = c.V0;
                            c.V0 = c.V0 + 16;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Addi(2, 2, 16, c.V0, efu);
                            }
                            efv = c.V1;
                            efw = c.V0;
                            c.V1 = efv - efw;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sub(3, 3, 2, c.V1, efv, efw);
                            }
                            c.V0 = (e.ReadU16(c.SP + 1852));
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lh(2, c.SP + 1852, c.V0);
                            }
                            e.WriteU16(c.SP + 20, (ushort)c.V1);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sh(3, c.SP + 20, c.V1);
                            }
                            c.V1 = (e.ReadU16(c.S0 + 10));
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lh(3, c.S0 + 10, c.V1);
                            }
                            efx = c.V0;
                            efy = c.V1;
                            c.V0 = efx + efy;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Add(2, 2, 3, c.V0, efx, efy);
                            }
                            efz = c.V0;
                            c.V0 = c.V0 - 48;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Addi(2, 2, -48, c.V0, efz);
                            }
                            e.WriteU16(c.SP + 22, (ushort)c.V0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sh(2, c.SP + 22, c.V0);
                            }
                            c.V0 = (e.ReadU16(c.S0 + 4));
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lh(2, c.S0 + 4, c.V0);
                            }
                            e.WriteU16(c.SP + 24, (ushort)c.V0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sh(2, c.SP + 24, c.V0);
                            }
                            c.V0 = (e.ReadU16(c.S0 + 6));
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lh(2, c.S0 + 6, c.V0);
                            }
                            e.WriteU16(c.SP + 26, (ushort)c.V0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sh(2, c.SP + 26, c.V0);
                            }
                        }
                    } else {
                        // For n 12 to 15, the table is at SP+1680, S2 = (n - 12) * 2, and the
                        // entry offset is 28 * (n - 12). The sprite uses tpage 28, cx 48, cy 498,
                        // mx = my = 0, and the attribute from the byte at S7+6.
                        c.V0 = 28;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(2, c.V0);
                        }
                        c.A0 = (e.ReadU8(c.S7 + 6));
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Invalidate(4);
                        }
                        e.WriteU16(c.SP + 28, (ushort)c.V0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sh(2, c.SP + 28, c.V0);
                        }
                        c.V0 = 48;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(2, c.V0);
                        }
                        e.WriteU16(c.SP + 32, (ushort)c.V0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sh(2, c.SP + 32, c.V0);
                        }
                        c.V0 = (e.ReadU16(c.S3 - 1254));
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lh(2, c.S3 - 1254, c.V0);
                        }
                        c.V1 = 498;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(3, c.V1);
                        }
                        e.WriteU16(c.SP + 34, (ushort)c.V1);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sh(3, c.SP + 34, c.V1);
                        }
                        edm = c.SP;
                        c.V1 = c.SP + 1680;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(3, 29, 1680, c.V1, edm);
                        }
                        e.WriteU16(c.SP + 42, (ushort)0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sh(0, c.SP + 42, 0);
                        }
                        e.WriteU16(c.SP + 40, (ushort)0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sh(0, c.SP + 40, 0);
                        }
                        edn = c.V0;
                        c.V0 = c.V0 - 12;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(2, 2, -12, c.V0, edn);
                        }
                        edo = c.V0;
                        // S2 is the pair's first index. For n = 13, S2 = 2, and (1 << 4) - 2 = 14,
                        // doubled to 28.
                        c.S2 = c.V0 << 1;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sll(18, 2, 1, c.S2, edo);
                        }
                        edp = c.A0;
                        c.A0 = c.A0 << 23;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sll(4, 4, 23, c.A0, edp);
                        }
                        edq = c.A0;
                        c.A0 = c.A0 | 64;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Ori(4, 4, 64, c.A0, edq);
                        }
                        edr = c.V0;
                        c.V0 = c.V0 << 4;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sll(2, 2, 4, c.V0, edr);
                        }
                        eds = c.V0;
                        edt = c.S2;
                        c.V0 = eds - edt;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sub(2, 2, 18, c.V0, eds, edt);
                        }
                        edu = c.V0;
                        c.V0 = c.V0 << 1;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sll(2, 2, 1, c.V0, edu);
                        }
                        e.WriteU32(c.SP + 16, c.A0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(4, c.SP + 16, c.A0);
                        }
                        edv = c.V1;
                        edw = c.V0;
                        c.A0 = edv + edw;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Add(4, 3, 2, c.A0, edv, edw);
                        }
                        c.V0 = (e.ReadU8(c.A0));
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Invalidate(2);
                        }
                        e.WriteU8(c.SP + 30, (byte)c.V0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
                        }
                        c.V0 = (e.ReadU8(c.A0 + 2));
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Invalidate(2);
                        }
                        e.WriteU8(c.SP + 31, (byte)c.V0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
                        }
                        c.V0 = (e.ReadU8(c.S7 + 6));
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Invalidate(2);
                        }
                        // When the byte at S7+6 is zero, x = base x - 16 and y = base y +
                        // entry[+10] - 45. When it is nonzero, x = base x - (entry[+12] + 16) and
                        // y = base y + entry[+10] - 48. The entry's +8 halfword is not used for
                        // this first sprite.
                        if (c.V0 == 0) {
                            c.V0 = (e.ReadU16(c.SP + 1848));
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lh(2, c.SP + 1848, c.V0);
                            }
                            c.V1 = (e.ReadU16(c.SP + 1852));
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lh(3, c.SP + 1852, c.V1);
                            }
                            edx = c.V0;
                            c.V0 = c.V0 - 16;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Addi(2, 2, -16, c.V0, edx);
                            }
                            e.WriteU16(c.SP + 20, (ushort)c.V0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sh(2, c.SP + 20, c.V0);
                            }
                            c.V0 = (e.ReadU16(c.A0 + 10));
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lh(2, c.A0 + 10, c.V0);
                            }
                            edy = c.V0;
                            edz = c.V1;
                            c.V0 = edy + edz;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Add(2, 2, 3, c.V0, edy, edz);
                            }
                            eea = c.V0;
                            c.V0 = c.V0 - 45;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Addi(2, 2, -45, c.V0, eea);
                            }
                        } else {
                            c.V0 = (e.ReadU16(c.A0 + 12));
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lh(2, c.A0 + 12, c.V0);
                            }
                            c.V1 = (e.ReadU16(c.SP + 1848));
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lh(3, c.SP + 1848, c.V1);
                            }
                            eeb = c.V0;
                            c.V0 = c.V0 + 16;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Addi(2, 2, 16, c.V0, eeb);
                            }
                            eec = c.V1;
                            eed = c.V0;
                            c.V1 = eec - eed;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sub(3, 3, 2, c.V1, eec, eed);
                            }
                            e.WriteU16(c.SP + 20, (ushort)c.V1);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sh(3, c.SP + 20, c.V1);
                            }
                            c.V0 = (e.ReadU16(c.A0 + 10));
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lh(2, c.A0 + 10, c.V0);
                            }
                            c.V1 = (e.ReadU16(c.SP + 1852));
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lh(3, c.SP + 1852, c.V1);
                            }
                            eee = c.V0;
                            eef = c.V1;
                            c.V0 = eee + eef;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Add(2, 2, 3, c.V0, eee, eef);
                            }
                            eeg = c.V0;
                            c.V0 = c.V0 - 48;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Addi(2, 2, -48, c.V0, eeg);
                            }
                        }
                        // y, w and h are stored after the if, so both branches feed the same three
                        // stores.
                        e.WriteU16(c.SP + 22, (ushort)c.V0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sh(2, c.SP + 22, c.V0);
                        }
                        c.V0 = (e.ReadU16(c.A0 + 4));
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lh(2, c.A0 + 4, c.V0);
                        }
                        e.WriteU16(c.SP + 24, (ushort)c.V0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sh(2, c.SP + 24, c.V0);
                        }
                        c.V0 = (e.ReadU16(c.A0 + 6));
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lh(2, c.A0 + 6, c.V0);
                        }
                        e.WriteU16(c.SP + 26, (ushort)c.V0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sh(2, c.SP + 26, c.V0);
                        }
                        eeh = c.SP;
                        c.A0 = c.SP + 16;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(4, 29, 16, c.A0, eeh);
                        }
                        c.A1 = c.S6;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(5, 22, c.A1);
                        }
                        c.A2 = 13;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(6, c.A2);
                        }
                        c.RA = 0x80106200;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(31, c.RA);
                        }
                        CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                        // The second entry of the pair gets cy 499, and cx is rewritten as 48. It
                        // lies at SP+1680 + 14 * (S2 + 1). The attribute and tpage are not
                        // rewritten and stay as the record holds them after the first call.
                        c.V0 = 48;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(2, c.V0);
                        }
                        e.WriteU16(c.SP + 32, (ushort)c.V0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sh(2, c.SP + 32, c.V0);
                        }
                        c.V0 = 499;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(2, c.V0);
                        }
                        eei = c.S2;
                        c.V1 = c.S2 + 1;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(3, 18, 1, c.V1, eei);
                        }
                        e.WriteU16(c.SP + 34, (ushort)c.V0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sh(2, c.SP + 34, c.V0);
                        }
                        eej = c.V1;
                        c.V0 = c.V1 << 3;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sll(2, 3, 3, c.V0, eej);
                        }
                        eek = c.V0;
                        eel = c.V1;
                        c.V0 = eek - eel;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sub(2, 2, 3, c.V0, eek, eel);
                        }
                        eem = c.V0;
                        c.V0 = c.V0 << 1;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sll(2, 2, 1, c.V0, eem);
                        }
                        een = c.SP;
                        c.V1 = c.SP + 1680;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(3, 29, 1680, c.V1, een);
                        }
                        eeo = c.V1;
                        eep = c.V0;
                        c.A0 = eeo + eep;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Add(4, 3, 2, c.A0, eeo, eep);
                        }
                        c.V0 = (e.ReadU8(c.A0));
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Invalidate(2);
                        }
                        e.WriteU8(c.SP + 30, (byte)c.V0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
                        }
                        c.V0 = (e.ReadU8(c.A0 + 2));
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Invalidate(2);
                        }
                        e.WriteU8(c.SP + 31, (byte)c.V0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
                        }
                        c.V0 = (e.ReadU8(c.S7 + 6));
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Invalidate(2);
                        }
                        // This uses the same x and y rule as the second sprite of the 16 to 19
                        // case: entry[+8] or entry[+12], plus 16, is subtracted from base x, and
                        // entry[+10] - 48 is added to base y.
                        if (c.V0 == 0) {
                            c.V0 = (e.ReadU16(c.A0 + 8));
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lh(2, c.A0 + 8, c.V0);
                            }
                        } else {
                            c.V0 = (e.ReadU16(c.A0 + 12));
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lh(2, c.A0 + 12, c.V0);
                            }
                        }
                        c.V1 = (e.ReadU16(c.SP + 1848));
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lh(3, c.SP + 1848, c.V1);
                        }
                        eeq = c.V0;
                        c.V0 = c.V0 + 16;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(2, 2, 16, c.V0, eeq);
                        }
                        eer = c.V1;
                        ees = c.V0;
                        c.V1 = eer - ees;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sub(3, 3, 2, c.V1, eer, ees);
                        }
                        e.WriteU16(c.SP + 20, (ushort)c.V1);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sh(3, c.SP + 20, c.V1);
                        }
                        c.V0 = (e.ReadU16(c.A0 + 10));
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lh(2, c.A0 + 10, c.V0);
                        }
                        c.V1 = (e.ReadU16(c.SP + 1852));
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lh(3, c.SP + 1852, c.V1);
                        }
                        eet = c.V0;
                        eeu = c.V1;
                        c.V0 = eet + eeu;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Add(2, 2, 3, c.V0, eet, eeu);
                        }
                        eev = c.V0;
                        c.V0 = c.V0 - 48;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(2, 2, -48, c.V0, eev);
                        }
                        e.WriteU16(c.SP + 22, (ushort)c.V0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sh(2, c.SP + 22, c.V0);
                        }
                        c.V0 = (e.ReadU16(c.A0 + 4));
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lh(2, c.A0 + 4, c.V0);
                        }
                        e.WriteU16(c.SP + 24, (ushort)c.V0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sh(2, c.SP + 24, c.V0);
                        }
                        c.V0 = (e.ReadU16(c.A0 + 6));
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lh(2, c.A0 + 6, c.V0);
                        }
                        e.WriteU16(c.SP + 26, (ushort)c.V0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sh(2, c.SP + 26, c.V0);
                        }
                    }
                    // This call is shared by the three modes for n of 12 or more and queues the
                    // second entry's sprite, using the record as last filled.
                    ehi = c.SP;
                    c.A0 = c.SP + 16;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(4, 29, 16, c.A0, ehi);
                    }
                    c.A1 = c.S6;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(5, 22, c.A1);
                    }
                    c.A2 = 13;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(6, c.A2);
                    }
                    c.RA = 0x80106570;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(31, c.RA);
                    }
                    CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                } else {
                    // For n below 12: n of 0 to 2 first draws two 16 by 16 sprites from the bytes
                    // at SP+784 and SP+786, while 3 to 11 goes straight to the tile sprites after
                    // this if.
                    ebe = c.A1;
                    c.V0 = (uint)(c.A1 < 3 ? 1 : 0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sltiu(2, 5, 3, c.V0, ebe);
                    }
                    if (c.V0 == 0) {
                        c.V0 = 64;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(2, c.V0);
                        }
                    } else {
                        c.V0 = 64;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(2, c.V0);
                        }
                        // The first sprite here uses attribute 64, tpage 27, cx 48, cy 500 and mx
                        // = my = 0, the same fields as the closing record sprites.
                        c.V1 = (e.ReadU8(c.SP + 784));
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Invalidate(3);
                        }
                        c.A0 = (e.ReadU8(c.SP + 786));
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Invalidate(4);
                        }
                        e.WriteU32(c.SP + 16, c.V0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(2, c.SP + 16, c.V0);
                        }
                        c.V0 = 27;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(2, c.V0);
                        }
                        e.WriteU16(c.SP + 28, (ushort)c.V0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sh(2, c.SP + 28, c.V0);
                        }
                        c.V0 = 48;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(2, c.V0);
                        }
                        e.WriteU16(c.SP + 32, (ushort)c.V0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sh(2, c.SP + 32, c.V0);
                        }
                        c.V0 = 500;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(2, c.V0);
                        }
                        e.WriteU16(c.SP + 34, (ushort)c.V0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sh(2, c.SP + 34, c.V0);
                        }
                        e.WriteU16(c.SP + 42, (ushort)0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sh(0, c.SP + 42, 0);
                        }
                        e.WriteU16(c.SP + 40, (ushort)0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sh(0, c.SP + 40, 0);
                        }
                        e.WriteU8(c.SP + 30, (byte)c.V1);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.InvalidateMem(c.SP + 30, c.V1);
                        }
                        // The x offset S2 is picked by n: 0 gives 13, 1 gives 15, and 2 gives 7.
                        // Since n is below 3 on this path, one of the three assignments always
                        // applies, so the step count left in S2 is never used here.
                        if (c.A1 != 0) {
                            e.WriteU8(c.SP + 31, (byte)c.A0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.InvalidateMem(c.SP + 31, c.A0);
                            }
                        } else {
                            e.WriteU8(c.SP + 31, (byte)c.A0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.InvalidateMem(c.SP + 31, c.A0);
                            }
                            c.S2 = 13;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(18, c.S2);
                            }
                        }
                        // S4 = 1 and S1 = 2 are kept as compare values for the second pass below.
                        // The epilogue restores the earlier value of S4.
                        c.S4 = 1;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(20, c.S4);
                        }
                        if (c.A1 != c.S4) {
                            c.S1 = 2;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(17, c.S1);
                            }
                        } else {
                            c.S1 = 2;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(17, c.S1);
                            }
                            c.S2 = 15;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(18, c.S2);
                            }
                        }
                        if (c.A1 != c.S1) {
                            ebf = c.SP;
                            c.A0 = c.SP + 16;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Addi(4, 29, 16, c.A0, ebf);
                            }
                        } else {
                            ebg = c.SP;
                            c.A0 = c.SP + 16;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Addi(4, 29, 16, c.A0, ebg);
                            }
                            c.S2 = 7;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(18, c.S2);
                            }
                        }
                        c.A1 = c.S6;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(5, 22, c.A1);
                        }
                        c.A2 = 13;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(6, c.A2);
                        }
                        c.V0 = (e.ReadU16(c.SP + 1848));
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lh(2, c.SP + 1848, c.V0);
                        }
                        c.V1 = (e.ReadU16(c.SP + 1852));
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lh(3, c.SP + 1852, c.V1);
                        }
                        // S0 = 16 is kept for the w and h of both sprites.
                        c.S0 = 16;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(16, c.S0);
                        }
                        e.WriteU16(c.SP + 24, (ushort)c.S0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sh(16, c.SP + 24, c.S0);
                        }
                        e.WriteU16(c.SP + 26, (ushort)c.S0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sh(16, c.SP + 26, c.S0);
                        }
                        // x = base x - S2 and y = base y - 38. For example, n = 1 with base x 160
                        // gives x = 145.
                        ebh = c.V0;
                        ebi = c.S2;
                        c.V0 = ebh - ebi;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sub(2, 2, 18, c.V0, ebh, ebi);
                        }
                        ebj = c.V1;
                        c.V1 = c.V1 - 38;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(3, 3, -38, c.V1, ebj);
                        }
                        e.WriteU16(c.SP + 20, (ushort)c.V0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sh(2, c.SP + 20, c.V0);
                        }
                        e.WriteU16(c.SP + 22, (ushort)c.V1);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sh(3, c.SP + 22, c.V1);
                        }
                        c.RA = 0x80105ED4;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(31, c.RA);
                        }
                        CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                        // For the second sprite, the attribute word is read back from the record
                        // and bit 23 (0x00800000) is ORed in, keeping any other bits already
                        // there. u and v are reloaded from SP+784 and SP+786.
                        c.V1 = 8388608;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lui(3, c.V1);
                        }
                        c.V0 = (e.ReadU32(c.SP + 16));
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(2, c.SP + 16, c.V0);
                        }
                        c.A0 = (e.ReadU8(c.SP + 784));
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Invalidate(4);
                        }
                        c.A1 = (e.ReadU8(c.SP + 786));
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Invalidate(5);
                        }
                        // n is read again and a new offset chosen: 0 gives 1, 1 gives -1, and 2
                        // gives -3, so x becomes base x - 1, base x + 1 or base x + 3. If the
                        // re-read value is outside 0 to 2, the first pass's offset stays in S2.
                        c.A2 = (e.ReadU16(c.S3 - 1254));
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lh(6, c.S3 - 1254, c.A2);
                        }
                        ebk = c.V0;
                        ebl = c.V1;
                        c.V0 = ebk | ebl;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Bitwise(2, 2, 3, c.V0, ebk, ebl);
                        }
                        e.WriteU32(c.SP + 16, c.V0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(2, c.SP + 16, c.V0);
                        }
                        e.WriteU8(c.SP + 30, (byte)c.A0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.InvalidateMem(c.SP + 30, c.A0);
                        }
                        if (c.A2 != 0) {
                            e.WriteU8(c.SP + 31, (byte)c.A1);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.InvalidateMem(c.SP + 31, c.A1);
                            }
                        } else {
                            e.WriteU8(c.SP + 31, (byte)c.A1);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.InvalidateMem(c.SP + 31, c.A1);
                            }
                            c.S2 = 1;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(18, c.S2);
                            }
                        }
                        if (c.A2 == c.S4) {
                            // 4294967295 is -1 as a uint. Subtracting it adds 1 modulo 2^32, and
                            // the 16-bit store keeps the correct low half.
                            c.S2 = 4294967295;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(18, c.S2);
                            }
                        }
                        if (c.A2 != c.S1) {
                            ebm = c.SP;
                            c.A0 = c.SP + 16;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Addi(4, 29, 16, c.A0, ebm);
                            }
                        } else {
                            ebn = c.SP;
                            c.A0 = c.SP + 16;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Addi(4, 29, 16, c.A0, ebn);
                            }
                            c.S2 = 4294967293;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(18, c.S2);
                            }
                        }
                        c.A1 = c.S6;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(5, 22, c.A1);
                        }
                        c.V0 = (e.ReadU16(c.SP + 1848));
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lh(2, c.SP + 1848, c.V0);
                        }
                        c.V1 = (e.ReadU16(c.SP + 1852));
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lh(3, c.SP + 1852, c.V1);
                        }
                        c.A2 = 13;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(6, c.A2);
                        }
                        // w and h are rewritten from S0 = 16. tpage, cx, cy, mx and my stay as the
                        // record holds them after the first call.
                        e.WriteU16(c.SP + 24, (ushort)c.S0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sh(16, c.SP + 24, c.S0);
                        }
                        e.WriteU16(c.SP + 26, (ushort)c.S0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sh(16, c.SP + 26, c.S0);
                        }
                        ebo = c.V0;
                        ebp = c.S2;
                        c.V0 = ebo - ebp;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sub(2, 2, 18, c.V0, ebo, ebp);
                        }
                        ebq = c.V1;
                        c.V1 = c.V1 - 38;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(3, 3, -38, c.V1, ebq);
                        }
                        e.WriteU16(c.SP + 20, (ushort)c.V0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sh(2, c.SP + 20, c.V0);
                        }
                        e.WriteU16(c.SP + 22, (ushort)c.V1);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sh(3, c.SP + 22, c.V1);
                        }
                        c.RA = 0x80105F44;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(31, c.RA);
                        }
                        CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                    }
                    // Tile sprites are drawn for every n below 12: attribute 64, tpage 29, cx 48
                    // held in S1, cy 498, from 12-byte entries in the table at SP+800. The
                    // selector is read again through V0 = 0x80120000 at the same address
                    // 0x8011FB1A.
                    c.V0 = 64;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                    e.WriteU32(c.SP + 16, c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(2, c.SP + 16, c.V0);
                    }
                    c.V0 = 29;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                    c.S1 = 48;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(17, c.S1);
                    }
                    e.WriteU16(c.SP + 28, (ushort)c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(2, c.SP + 28, c.V0);
                    }
                    c.V0 = 2148663296;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(2, c.V0);
                    }
                    c.V1 = (e.ReadU16(c.V0 - 1254));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(3, c.V0 - 1254, c.V1);
                    }
                    c.V0 = 498;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                    ebr = c.SP;
                    c.S0 = c.SP + 800;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(16, 29, 800, c.S0, ebr);
                    }
                    e.WriteU16(c.SP + 42, (ushort)0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(0, c.SP + 42, 0);
                    }
                    e.WriteU16(c.SP + 40, (ushort)0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(0, c.SP + 40, 0);
                    }
                    e.WriteU16(c.SP + 32, (ushort)c.S1);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(17, c.SP + 32, c.S1);
                    }
                    e.WriteU16(c.SP + 34, (ushort)c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(2, c.SP + 34, c.V0);
                    }
                    ebs = c.V1;
                    // S2 = n * 3 is the first of three entries, and A2 = SP+800 + S2 * 12 = SP+800
                    // + 36 * n. For n = 2, S2 = 6 and the offset is 72.
                    c.V0 = c.V1 << 1;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2, 3, 1, c.V0, ebs);
                    }
                    ebt = c.V0;
                    ebu = c.V1;
                    c.S2 = ebt + ebu;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(18, 2, 3, c.S2, ebt, ebu);
                    }
                    ebv = c.S2;
                    c.A2 = c.S2 << 1;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(6, 18, 1, c.A2, ebv);
                    }
                    ebw = c.A2;
                    ebx = c.S2;
                    c.A2 = ebw + ebx;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(6, 6, 18, c.A2, ebw, ebx);
                    }
                    eby = c.A2;
                    c.A2 = c.A2 << 2;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(6, 6, 2, c.A2, eby);
                    }
                    ebz = c.S0;
                    eca = c.A2;
                    c.A2 = ebz + eca;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(6, 16, 6, c.A2, ebz, eca);
                    }
                    // x = base x + entry[+8] - 20 and y = base y + entry[+10] - 44. u and v come
                    // from bytes 0 and 2, and w and h from +4 and +6.
                    c.V0 = (e.ReadU8(c.A2));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Invalidate(2);
                    }
                    c.V1 = (e.ReadU16(c.SP + 1848));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(3, c.SP + 1848, c.V1);
                    }
                    e.WriteU8(c.SP + 30, (byte)c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
                    }
                    c.V0 = (e.ReadU8(c.A2 + 2));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Invalidate(2);
                    }
                    e.WriteU8(c.SP + 31, (byte)c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
                    }
                    c.V0 = (e.ReadU16(c.A2 + 8));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(2, c.A2 + 8, c.V0);
                    }
                    ecb = c.V0;
                    ecc = c.V1;
                    c.V0 = ecb + ecc;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(2, 2, 3, c.V0, ecb, ecc);
                    }
                    ecd = c.V0;
                    c.V0 = c.V0 - 20;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(2, 2, -20, c.V0, ecd);
                    }
                    e.WriteU16(c.SP + 20, (ushort)c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(2, c.SP + 20, c.V0);
                    }
                    c.V0 = (e.ReadU16(c.A2 + 10));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(2, c.A2 + 10, c.V0);
                    }
                    c.V1 = (e.ReadU16(c.SP + 1852));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(3, c.SP + 1852, c.V1);
                    }
                    ece = c.SP;
                    c.A0 = c.SP + 16;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(4, 29, 16, c.A0, ece);
                    }
                    ecf = c.V0;
                    ecg = c.V1;
                    c.V0 = ecf + ecg;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(2, 2, 3, c.V0, ecf, ecg);
                    }
                    ech = c.V0;
                    c.V0 = c.V0 - 44;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(2, 2, -44, c.V0, ech);
                    }
                    e.WriteU16(c.SP + 22, (ushort)c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(2, c.SP + 22, c.V0);
                    }
                    c.V0 = (e.ReadU16(c.A2 + 4));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(2, c.A2 + 4, c.V0);
                    }
                    c.A1 = c.S6;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(5, 22, c.A1);
                    }
                    e.WriteU16(c.SP + 24, (ushort)c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(2, c.SP + 24, c.V0);
                    }
                    c.V0 = (e.ReadU16(c.A2 + 6));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(2, c.A2 + 6, c.V0);
                    }
                    c.A2 = 13;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(6, c.A2);
                    }
                    e.WriteU16(c.SP + 26, (ushort)c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(2, c.SP + 26, c.V0);
                    }
                    c.RA = 0x80105FF0;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(31, c.RA);
                    }
                    CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                    // Entry S2 + 1 is at SP+800 + (S2 + 1) * 12. A sign-extended first halfword of
                    // 0 skips it. Any other value draws it with cy 499 and the same -20 and -44
                    // offsets.
                    eci = c.S2;
                    c.V1 = c.S2 + 1;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(3, 18, 1, c.V1, eci);
                    }
                    ecj = c.V1;
                    c.V0 = c.V1 << 1;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2, 3, 1, c.V0, ecj);
                    }
                    eck = c.V0;
                    ecl = c.V1;
                    c.V0 = eck + ecl;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(2, 2, 3, c.V0, eck, ecl);
                    }
                    ecm = c.V0;
                    c.V0 = c.V0 << 2;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2, 2, 2, c.V0, ecm);
                    }
                    ecn = c.S0;
                    eco = c.V0;
                    c.A2 = ecn + eco;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(6, 16, 2, c.A2, ecn, eco);
                    }
                    c.V0 = (uint)(short)(e.ReadU16(c.A2));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(2, c.A2, c.V0);
                    }
                    if (c.V0 == 0) {
                        c.V0 = 499;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(2, c.V0);
                        }
                    } else {
                        c.V0 = 499;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(2, c.V0);
                        }
                        // cx is rewritten from S1 = 48 together with cy = 499. tpage and attribute
                        // stay as the record holds them.
                        e.WriteU16(c.SP + 32, (ushort)c.S1);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sh(17, c.SP + 32, c.S1);
                        }
                        e.WriteU16(c.SP + 34, (ushort)c.V0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sh(2, c.SP + 34, c.V0);
                        }
                        c.V0 = (e.ReadU8(c.A2));
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Invalidate(2);
                        }
                        c.V1 = (e.ReadU16(c.SP + 1848));
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lh(3, c.SP + 1848, c.V1);
                        }
                        e.WriteU8(c.SP + 30, (byte)c.V0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
                        }
                        c.V0 = (e.ReadU8(c.A2 + 2));
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Invalidate(2);
                        }
                        e.WriteU8(c.SP + 31, (byte)c.V0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
                        }
                        c.V0 = (e.ReadU16(c.A2 + 8));
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lh(2, c.A2 + 8, c.V0);
                        }
                        ecp = c.V0;
                        ecq = c.V1;
                        c.V0 = ecp + ecq;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Add(2, 2, 3, c.V0, ecp, ecq);
                        }
                        ecr = c.V0;
                        c.V0 = c.V0 - 20;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(2, 2, -20, c.V0, ecr);
                        }
                        e.WriteU16(c.SP + 20, (ushort)c.V0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sh(2, c.SP + 20, c.V0);
                        }
                        c.V0 = (e.ReadU16(c.A2 + 10));
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lh(2, c.A2 + 10, c.V0);
                        }
                        c.V1 = (e.ReadU16(c.SP + 1852));
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lh(3, c.SP + 1852, c.V1);
                        }
                        ecs = c.SP;
                        c.A0 = c.SP + 16;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(4, 29, 16, c.A0, ecs);
                        }
                        ect = c.V0;
                        ecu = c.V1;
                        c.V0 = ect + ecu;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Add(2, 2, 3, c.V0, ect, ecu);
                        }
                        ecv = c.V0;
                        c.V0 = c.V0 - 44;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(2, 2, -44, c.V0, ecv);
                        }
                        e.WriteU16(c.SP + 22, (ushort)c.V0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sh(2, c.SP + 22, c.V0);
                        }
                        c.V0 = (e.ReadU16(c.A2 + 4));
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lh(2, c.A2 + 4, c.V0);
                        }
                        c.A1 = c.S6;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(5, 22, c.A1);
                        }
                        e.WriteU16(c.SP + 24, (ushort)c.V0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sh(2, c.SP + 24, c.V0);
                        }
                        c.V0 = (e.ReadU16(c.A2 + 6));
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lh(2, c.A2 + 6, c.V0);
                        }
                        c.A2 = 13;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(6, c.A2);
                        }
                        e.WriteU16(c.SP + 26, (ushort)c.V0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sh(2, c.SP + 26, c.V0);
                        }
                        c.RA = 0x8010607C;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(31, c.RA);
                        }
                        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                    }
                    // Entry S2 + 2 is at SP+800 + (S2 + 2) * 12 and is also skipped when its first
                    // halfword is 0. Its x offset is entry[+8] - 16 instead of -20. cx and cy are
                    // not rewritten, so cy is 499 when the second tile was drawn and 498 when it
                    // was skipped.
                    ecw = c.S2;
                    c.V0 = c.S2 + 2;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(2, 18, 2, c.V0, ecw);
                    }
                    ecx = c.V0;
                    c.V1 = c.V0 << 1;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(3, 2, 1, c.V1, ecx);
                    }
                    ecy = c.V1;
                    ecz = c.V0;
                    c.V1 = ecy + ecz;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(3, 3, 2, c.V1, ecy, ecz);
                    }
                    eda = c.V1;
                    c.V1 = c.V1 << 2;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(3, 3, 2, c.V1, eda);
                    }
                    edb = c.S0;
                    edc = c.V1;
                    c.A2 = edb + edc;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(6, 16, 3, c.A2, edb, edc);
                    }
                    c.V0 = (uint)(short)(e.ReadU16(c.A2));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(2, c.A2, c.V0);
                    }
                    // For n = 2, this entry is index 8, at offset 96 from SP+800.
                    if (c.V0 == 0) {
                        edd = c.SP;
                        c.A0 = c.SP + 16;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(4, 29, 16, c.A0, edd);
                        }
                    } else {
                        ede = c.SP;
                        c.A0 = c.SP + 16;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(4, 29, 16, c.A0, ede);
                        }
                        c.V0 = (e.ReadU8(c.A2));
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Invalidate(2);
                        }
                        e.WriteU8(c.SP + 30, (byte)c.V0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
                        }
                        c.V0 = (e.ReadU8(c.A2 + 2));
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Invalidate(2);
                        }
                        e.WriteU8(c.SP + 31, (byte)c.V0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
                        }
                        c.V0 = (e.ReadU16(c.A2 + 8));
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lh(2, c.A2 + 8, c.V0);
                        }
                        c.V1 = (e.ReadU16(c.SP + 1848));
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lh(3, c.SP + 1848, c.V1);
                        }
                        edf = c.V0;
                        c.V0 = c.V0 - 16;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(2, 2, -16, c.V0, edf);
                        }
                        edg = c.V1;
                        edh = c.V0;
                        c.V1 = edg + edh;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Add(3, 3, 2, c.V1, edg, edh);
                        }
                        e.WriteU16(c.SP + 20, (ushort)c.V1);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sh(3, c.SP + 20, c.V1);
                        }
                        c.V0 = (e.ReadU16(c.A2 + 10));
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lh(2, c.A2 + 10, c.V0);
                        }
                        c.V1 = (e.ReadU16(c.SP + 1852));
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lh(3, c.SP + 1852, c.V1);
                        }
                        edi = c.V0;
                        edj = c.V1;
                        c.V0 = edi + edj;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Add(2, 2, 3, c.V0, edi, edj);
                        }
                        edk = c.V0;
                        c.V0 = c.V0 - 44;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(2, 2, -44, c.V0, edk);
                        }
                        e.WriteU16(c.SP + 22, (ushort)c.V0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sh(2, c.SP + 22, c.V0);
                        }
                        c.V0 = (e.ReadU16(c.A2 + 4));
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lh(2, c.A2 + 4, c.V0);
                        }
                        c.A1 = c.S6;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(5, 22, c.A1);
                        }
                        e.WriteU16(c.SP + 24, (ushort)c.V0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sh(2, c.SP + 24, c.V0);
                        }
                        c.V0 = (e.ReadU16(c.A2 + 6));
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lh(2, c.A2 + 6, c.V0);
                        }
                        c.A2 = 13;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(6, c.A2);
                        }
                        e.WriteU16(c.SP + 26, (ushort)c.V0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sh(2, c.SP + 26, c.V0);
                        }
                        c.RA = 0x80106100;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(31, c.RA);
                        }
                        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                    }
                }
            }
            // This is the epilogue, reached only on paths that did not hand off to func_80105B04.
            // RA and S7 down to S0 are reloaded from SP+1856 to SP+1888, undoing changes made here
            // such as S3 = 0x80120000 and S4 = 1.
            c.RA = (e.ReadU32(c.SP + 1888));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(31, c.SP + 1888, c.RA);
            }
            c.S7 = (e.ReadU32(c.SP + 1884));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(23, c.SP + 1884, c.S7);
            }
            c.S6 = (e.ReadU32(c.SP + 1880));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(22, c.SP + 1880, c.S6);
            }
            c.S5 = (e.ReadU32(c.SP + 1876));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(21, c.SP + 1876, c.S5);
            }
            c.S4 = (e.ReadU32(c.SP + 1872));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(20, c.SP + 1872, c.S4);
            }
            c.S3 = (e.ReadU32(c.SP + 1868));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(19, c.SP + 1868, c.S3);
            }
            c.S2 = (e.ReadU32(c.SP + 1864));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(18, c.SP + 1864, c.S2);
            }
            c.S1 = (e.ReadU32(c.SP + 1860));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(17, c.SP + 1860, c.S1);
            }
            // S0 is restored last among the saved registers, so the record pointer advanced during
            // the steps is not visible to the caller.
            c.S0 = (e.ReadU32(c.SP + 1856));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(16, c.SP + 1856, c.S0);
            }
            // SP is raised by 1896 only after all restores, so those reads still address the frame
            // while it is in place. Afterwards, the sprite record and tables at SP+16 to SP+1852
            // lie above the new SP.
            uint ehj = c.SP;
            c.SP = c.SP + 1896;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, 1896, c.SP, ehj);
            }
        }
    }
}
