/*
 * Builds a bit mask in S1 from checks on the structure at S2, on 16-bit globals and on repeated
 * calls to CastlevaniaChronicles_main.func_80014754, then writes the results to globals and
 * restores the saved registers. Most globals sit at 2148663296 minus an offset, written "base −
 * offset" in the comments below; others sit at 2147876864 minus an offset. S1 arrives holding the
 * caller's bits and is only ORed into. Along the way some paths clear bits in the halfword at base
 * − 19468 or store a value at base − 19490. The halfword at base − 19464 chooses the first group
 * of rules and the byte at (2147876864 − 22520) + 45 chooses the second. At the end the halfword
 * at base − 19468 is ANDed with S1 and stored at base − 19512, and each register change is
 * mirrored into PgxpCpu while Pgxp.CpuTracking is on.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
namespace Recompiled;

public static partial class CastlevaniaChronicles_stage5 {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80107424_stage5(CpuContext c, IMemory m) {
        // The cast throws InvalidCastException unless m is a PSMemory. Every read and write below
        // goes through e, while m itself is only passed on to func_80014754.
        PSMemory e = (PSMemory)(object)m;
        uint p;
        uint s;
        uint u;
        uint v;
        uint x;
        uint y;
        // Each of these scratch locals holds a source register's value just before that register
        // is overwritten, so the matching PgxpCpu call gets both the new result and the operand it
        // came from.
        uint @as, by, @do;
        uint @if, @in, @is, on, @or, @add;
        uint @and, cpu, dzi, dzj, dzk, dzl, dzm, dzn, dzo, dzp, dzq;
        uint dzr, dzs, dzt, dzu, dzv, dzw, dzx, dzy, dzz, eaa, eab, eac, ead, eae;
        uint eaf;
        uint eag;
        uint eah;
        uint eai, eaj, eak, eal, eam;
        uint ean, eao;
        uint eap, eaq;
        uint ear, eas;
        uint eat;
        uint eau, eav;
        uint eaw;
        uint eax;
        uint eay;
        uint eaz;
        uint eba, ebb;
        uint ebc;
        uint ebd;
        uint ebe;
        uint ebf;
        uint ebg;
        uint ebh, ebi;
        uint ebj, ebk;
        uint ebl, ebm;
        uint ebn;
        uint ebo;
        uint ebp, ebq;
        uint ebr, ebs;
        uint ebt;
        uint ebu;
        uint ebv;
        uint ebw, ebx;
        uint eby, ebz;
        uint eca;
        uint ecb;
        uint ecc;
        uint ecd, ece, ecf, ecg, ech, eci, ecj, eck, ecl, ecm, ecn, eco, ecp, ecq, ecr, ecs, ect, ecu, ecv, ecw, ecx, ecy, ecz, eda, edb, edc, edd, ede, edf, edg, edh, edi, edj, edk, edl, edm, edn, edo, edp, edq, edr, eds, edt, edu, edv, edw, edx, edy, edz, eea, eeb, eec, eed, eee, eef, eeg, eeh, eei, eej, eek, eel, eem, een, eeo, eep, eeq, eer, ees, eet, eeu, eev;
        uint eew, eex;
        uint eey;
        uint eez;
        // RA is loaded with a fixed constant before each call to func_80014754, and the constant
        // is also mirrored as register 31, so the tracked state and the register file agree across
        // the call.
        c.RA = 2148561968u;
        // When tracking is off, only the register file changes. When it is on, the PgxpCpu calls
        // take MIPS register numbers: 2 = V0, 3 = V1, 4 = A0, 5 = A1, 6 = A2, 16 = S0, 17 = S1, 29
        // = SP, 31 = RA, followed by the new value and the original operands.
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        // Only the low five bits of the first call's V0 are used. If they are all zero, for
        // example V0 = 64 or V0 = 96, bit 512 is added to S1; any other result leaves S1
        // unchanged.
        CastlevaniaChronicles_main.func_80014754(c, m);
        p = c.V0;
        c.A2 = c.V0 & 31u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Andi(6, 2, 31, c.A2, p);
        }
        if (c.A2 == 0u) {
            s = c.S1;
            c.S1 = c.S1 | 512u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Ori(17, 17, 512, c.S1, s);
            }
        }
        // Byte loads are not tracked by value: the destination register's PGXP state is
        // invalidated instead. Any non-zero byte at S2 + 7 adds bit 32. The test after the next
        // call can add bit 32 as well, and ORing it a second time changes nothing.
        c.V0 = e.ReadU8(c.S2 + 7u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(2);
        }
        if (c.V0 != 0u) {
            u = c.S1;
            c.S1 = c.S1 | 32u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Ori(17, 17, 32, c.S1, u);
            }
        }
        // Bit 32 of the flags word at S2 + 116 chooses the mask applied to the next call's result:
        // 31 when the bit is set, 63 when it is clear. In the else branch the first write of 31 is
        // replaced straight away by 63.
        c.V0 = e.ReadU32(c.S2 + 116u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(2, c.S2 + 116u, c.V0);
        }
        v = c.V0;
        c.V0 = c.V0 & 32u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Andi(2, 2, 32, c.V0, v);
        }
        if (c.V0 != 0u) {
            c.S0 = 31u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(16, c.S0);
            }
        } else {
            c.S0 = 31u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(16, c.S0);
            }
            c.S0 = 63u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(16, c.S0);
            }
        }
        c.RA = 2148562036u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        // A2 = V0 & S0. If A2 is zero, control falls through to the OR just before L0 and adds bit
        // 32. If A2 is non-zero, bit 32 is added only when flags bit 32 is clear, the halfword at
        // 2147876864 − 22496 equals 8 and A2 & 15 is zero. Example with S0 = 63: a result of 80
        // gives A2 = 16, and 16 & 15 = 0, so bit 32 is added if that halfword is 8.
        CastlevaniaChronicles_main.func_80014754(c, m);
        x = c.V0;
        y = c.S0;
        c.A2 = x & y;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Bitwise(6, 2, 16, c.A2, x, y);
        }
        if (c.A2 != 0u) {
            c.V0 = e.ReadU32(c.S2 + 116u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.S2 + 116u, c.V0);
            }
            @as = c.V0;
            c.V0 = c.V0 & 32u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Andi(2, 2, 32, c.V0, @as);
            }
            // The flags word is read again here rather than reusing the earlier value. If bit 32
            // is set, the OR is skipped.
            if (c.V0 != 0u) {
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, c.V0);
                }
                goto L0;
            }
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            // ReadU16 zero-extends, so the comparison with 8 sees the raw 16-bit value. Values
            // from 32768 to 65535 compare as large positive numbers, not as negatives.
            c.V1 = e.ReadU16(c.V0 - 22496u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(3, c.V0 - 22496u, c.V1);
            }
            c.V0 = 8u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            if (c.V1 != c.V0) {
                by = c.A2;
                c.V0 = c.A2 & 15u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Andi(2, 6, 15, c.V0, by);
                }
                goto L0;
            }
            @do = c.A2;
            c.V0 = c.A2 & 15u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Andi(2, 6, 15, c.V0, @do);
            }
            if (c.V0 != 0u) {
                goto L0;
            }
        }
        // Reached when the masked result was zero, or when it was non-zero and passed all three
        // extra checks above.
        uint id = c.S1;
        c.S1 = c.S1 | 32u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Ori(17, 17, 32, c.S1, id);
        }
        // Bit 2048 of the flags word gates a second test that can add bit 16. With the bit clear,
        // nothing is added. With it set, bit 16 is added in two cases: the word at S2 + 88 is 3072
        // and the byte at S2 + 6 equals 1, or that word is 64512 and the byte is 0.
        L0: ;
        c.V0 = e.ReadU32(c.S2 + 116u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(2, c.S2 + 116u, c.V0);
        }
        @if = c.V0;
        c.V0 = c.V0 & 2048u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Andi(2, 2, 2048, c.V0, @if);
        }
        if (c.V0 == 0u) {
            c.V0 = 3072u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
        } else {
            c.V0 = 3072u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            c.V1 = e.ReadU32(c.S2 + 88u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, c.S2 + 88u, c.V1);
            }
            // If the word at S2 + 88 is not 3072, V0 = 64512 is kept for the comparison after this
            // if/else. The "or with register 0" form mirrors the zero source into PGXP.
            if (c.V1 != c.V0) {
                @in = 0u;
                c.V0 = 64512u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Ori(2, 0, 64512, c.V0, @in);
                }
            } else {
                @is = 0u;
                c.V0 = 64512u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Ori(2, 0, 64512, c.V0, @is);
                }
                // A byte of 1 at S2 + 6 adds bit 16 here. The word at S2 + 88 is then read again
                // into V1 so that the shared 64512 comparison below tests it.
                c.V1 = e.ReadU8(c.S2 + 6u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(3);
                }
                c.V0 = 1u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                if (c.V1 == c.V0) {
                    on = c.S1;
                    c.S1 = c.S1 | 16u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Ori(17, 17, 16, c.S1, on);
                    }
                }
                c.V1 = e.ReadU32(c.S2 + 88u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(3, c.S2 + 88u, c.V1);
                }
                @or = 0u;
                c.V0 = 64512u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Ori(2, 0, 64512, c.V0, @or);
                }
            }
            // Any word other than 64512 jumps to L1, and that includes 3072, which was handled
            // above. A word of 64512 adds bit 16 only if the byte at S2 + 6 is zero.
            if (c.V1 != c.V0) {
                c.V0 = 2148663296u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, c.V0);
                }
                goto L1;
            }
            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            c.V0 = e.ReadU8(c.S2 + 6u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(2);
            }
            if (c.V0 != 0u) {
                c.V0 = 2148663296u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, c.V0);
                }
                goto L1;
            }
            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            @add = c.S1;
            c.S1 = c.S1 | 16u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Ori(17, 17, 16, c.S1, @add);
            }
        }
        // Both paths that fall through arrive here with V0 set to the base. Every global address
        // below is formed from that base by subtraction.
        c.V0 = 2148663296u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(2, c.V0);
        }
        // A non-zero halfword at base − 19486 skips the whole distance test and goes straight to
        // L4, with V0 still holding the base that L4 needs.
        L1: ;
        uint address1 = c.V0 - 19486u;
        c.V0 = e.ReadU16(address1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(2, address1, c.V0);
        }
        if (c.V0 != 0u) {
            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
        } else {
            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            // The halfword at base − 19506 is read sign-extended, and its absolute value is placed
            // in V1. For −32768 the negation gives 32768, which still compares as a positive int.
            // Magnitudes below 96 and above 128 each add bit 1 or bit 2; magnitudes from 96 to 128
            // add neither.
            uint address2 = c.V0 - 19506u;
            c.V0 = (uint)(short)e.ReadU16(address2);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, address2, c.V0);
            }
            if ((int)c.V0 >= 0) {
                c.V1 = c.V0;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(3, 2, c.V1);
                }
            } else {
                c.V1 = c.V0;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(3, 2, c.V1);
                }
                @and = 0u;
                cpu = c.V1;
                c.V1 = @and - cpu;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sub(3, 0, 3, c.V1, @and, cpu);
                }
            }
            dzi = c.V1;
            // Below 96, V1 holds the word at S2 + 88 and V0 the word at 2147876864 − 22520,
            // compared as signed values. If the global is smaller, L2 adds bit 2; otherwise bit 1
            // is added. Example: global 10 and S2 word 20 give bit 2.
            c.V0 = (uint)((int)c.V1 < 96 ? 1 : 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slti(2, 3, 96, c.V0, dzi);
            }
            if (c.V0 == 0u) {
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, c.V0);
                }
            } else {
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, c.V0);
                }
                c.V1 = e.ReadU32(c.S2 + 88u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(3, c.S2 + 88u, c.V1);
                }
                uint address3 = c.V0 - 22520u;
                c.V0 = e.ReadU32(address3);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, address3, c.V0);
                }
                dzj = c.V0;
                dzk = c.V1;
                c.V0 = (uint)((int)dzj < (int)dzk ? 1 : 0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Slt(2, 2, 3, c.V0, dzj, dzk);
                }
                if (c.V0 != 0u) {
                    goto L2;
                }
                dzl = c.S1;
                c.S1 = c.S1 | 1u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Ori(17, 17, 1, c.S1, dzl);
                }
                goto L3;
            }
            // At 129 or more the outcome is reversed compared with the below-96 case: a smaller
            // global word adds bit 1, and a greater or equal one falls into L2 and adds bit 2.
            // Example: magnitude 130, global 10 and S2 word 20 give bit 1.
            dzm = c.V1;
            c.V0 = (uint)((int)c.V1 < 129 ? 1 : 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slti(2, 3, 129, c.V0, dzm);
            }
            if (c.V0 != 0u) {
                c.V0 = 2148663296u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, c.V0);
                }
                goto L4;
            }
            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            c.V1 = e.ReadU32(c.S2 + 88u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, c.S2 + 88u, c.V1);
            }
            uint address4 = c.V0 - 22520u;
            c.V0 = e.ReadU32(address4);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, address4, c.V0);
            }
            dzn = c.V0;
            dzo = c.V1;
            c.V0 = (uint)((int)dzn < (int)dzo ? 1 : 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slt(2, 2, 3, c.V0, dzn, dzo);
            }
            if (c.V0 != 0u) {
                dzp = c.S1;
                c.S1 = c.S1 | 1u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Ori(17, 17, 1, c.S1, dzp);
                }
                goto L3;
            }
            // L2 and L3 join the two magnitude branches. L3 reloads the base into V0 because every
            // path into it last used V0 for a comparison result.
            L2: ;
            dzq = c.S1;
            c.S1 = c.S1 | 2u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Ori(17, 17, 2, c.S1, dzq);
            }
            L3: ;
            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
        }
        // This halfword at base − 19464 is read without sign extension and chooses the rule group.
        // 1 goes to L5, 2 runs the block after this if/else, 3 goes to L9 and 4 goes to L11. Any
        // other value sets A1 and jumps to L15, skipping every first-group rule.
        L4: ;
        c.V1 = e.ReadU16(c.V0 - 19464u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(3, c.V0 - 19464u, c.V1);
        }
        c.V0 = 2u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(2, c.V0);
        }
        if (c.V1 == c.V0) {
            dzr = c.V1;
            c.V0 = (uint)((int)c.V1 < 3 ? 1 : 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slti(2, 3, 3, c.V0, dzr);
            }
        } else {
            dzs = c.V1;
            c.V0 = (uint)((int)c.V1 < 3 ? 1 : 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slti(2, 3, 3, c.V0, dzs);
            }
            if (c.V0 == 0u) {
                c.V0 = 1u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
            } else {
                c.V0 = 1u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                if (c.V1 == c.V0) {
                    c.S0 = 2147876864u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(16, c.S0);
                    }
                    goto L5;
                }
                c.S0 = 2147876864u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(16, c.S0);
                }
                dzt = c.S0;
                // A1 has to equal 2147876864 − 22520 before L15, because the second dispatch reads
                // its byte and halfword fields relative to A1.
                c.A1 = c.S0 - 22520u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(5, 16, -22520, c.A1, dzt);
                }
                goto L15;
            }
            c.V0 = 3u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            if (c.V1 == c.V0) {
                c.V0 = 4u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                goto L9;
            }
            c.V0 = 4u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            if (c.V1 == c.V0) {
                c.S0 = 2147876864u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(16, c.S0);
                }
                goto L11;
            }
            c.S0 = 2147876864u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(16, c.S0);
            }
            dzu = c.S0;
            c.A1 = c.S0 - 22520u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(5, 16, -22520, c.A1, dzu);
            }
            goto L15;
            // Group 1 adds 5376 to the halfword at base − 19550 and tests the sum against 12288,
            // which is the same as testing whether the halfword is below 6912. ReadU16 returns 0
            // to 65535, so the sum cannot wrap.
            L5: ;
            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            uint address5 = c.V0 - 19550u;
            c.V0 = e.ReadU16(address5);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, address5, c.V0);
            }
            dzv = c.V0;
            c.V0 = c.V0 + 5376u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2, 2, 5376, c.V0, dzv);
            }
            dzw = c.V0;
            c.V0 = (uint)((int)c.V0 < 12288 ? 1 : 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slti(2, 2, 12288, c.V0, dzw);
            }
            // Below 6912: if the halfword at base − 19528 is greater than 45056, bits 4 and 32 of
            // the halfword at base − 19468 are cleared; otherwise nothing changes. The mask 65499
            // equals 65535 − 36, which is what removes those two bits.
            if (c.V0 == 0u) {
                c.V0 = 2148663296u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, c.V0);
                }
            } else {
                c.V0 = 2148663296u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, c.V0);
                }
                c.V1 = e.ReadU16(c.V0 - 19528u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(3, c.V0 - 19528u, c.V1);
                }
                dzx = 0u;
                c.V0 = 45056u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Ori(2, 0, 45056, c.V0, dzx);
                }
                dzy = c.V0;
                dzz = c.V1;
                c.V0 = (uint)(dzy < dzz ? 1 : 0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sltu(2, 2, 3, c.V0, dzy, dzz);
                }
                if (c.V0 == 0u) {
                    c.V1 = 2148663296u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(3, c.V1);
                    }
                    goto L13;
                }
                c.V1 = 2148663296u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(3, c.V1);
                }
                c.V0 = e.ReadU16(c.V1 - 19468u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(2, c.V1 - 19468u, c.V0);
                }
                eaa = c.V0;
                c.V0 = c.V0 & 65499u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Andi(2, 2, 65499, c.V0, eaa);
                }
                goto L12;
            }
            // At 6912 or more, the halfword at base − 19558 plus 32 is compared as signed with the
            // halfword at base − 19506. If it is smaller, V0 = 512 goes to L6; otherwise bit 8 is
            // added. Example: 100 + 32 = 132 is less than 200, so control goes to L6.
            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            c.V1 = 2148663296u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(3, c.V1);
            }
            uint address6 = c.V0 - 19558u;
            c.V0 = e.ReadU16(address6);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, address6, c.V0);
            }
            uint address7 = c.V1 - 19506u;
            c.V1 = e.ReadU16(address7);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(3, address7, c.V1);
            }
            eab = c.V0;
            c.V0 = c.V0 + 32u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2, 2, 32, c.V0, eab);
            }
            eac = c.V0;
            ead = c.V1;
            c.V0 = (uint)((int)eac < (int)ead ? 1 : 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slt(2, 2, 3, c.V0, eac, ead);
            }
            if (c.V0 != 0u) {
                c.V0 = 512u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                goto L6;
            }
            c.V0 = 512u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            eae = c.S1;
            c.S1 = c.S1 | 8u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Ori(17, 17, 8, c.S1, eae);
            }
            goto L13;
        }
        // Group 2 splits the halfword at base − 19550 (unsigned) into three ranges. At 12288 or
        // above nothing changes. From 8192 to 12287 the pointer sign test further down runs. Below
        // 8192 the block that follows runs.
        c.V0 = 2148663296u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(2, c.V0);
        }
        c.A2 = e.ReadU16(c.V0 - 19550u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(6, c.V0 - 19550u, c.A2);
        }
        eaf = c.A2;
        c.V0 = (uint)(c.A2 < 12288u ? 1 : 0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sltiu(2, 6, 12288, c.V0, eaf);
        }
        if (c.V0 == 0u) {
            eag = c.A2;
            c.V0 = (uint)(c.A2 < 8192u ? 1 : 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sltiu(2, 6, 8192, c.V0, eag);
            }
            goto L13;
        }
        eah = c.A2;
        c.V0 = (uint)(c.A2 < 8192u ? 1 : 0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sltiu(2, 6, 8192, c.V0, eah);
        }
        if (c.V0 == 0u) {
            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
        } else {
            // Below 8192, bit 8 is always added. Bits 4 and 32 of base − 19468 are then cleared
            // and stored at L12, except in one case that jumps to L14 with S0 already loaded: the
            // halfword at base − 19558 is not below the one at base − 19506, and the signed
            // halfword at base − 19508 is zero or negative.
            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            c.V1 = 2148663296u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(3, c.V1);
            }
            uint address8 = c.V0 - 19558u;
            c.V0 = e.ReadU16(address8);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, address8, c.V0);
            }
            uint address9 = c.V1 - 19506u;
            c.V1 = e.ReadU16(address9);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(3, address9, c.V1);
            }
            eai = c.V0;
            eaj = c.V1;
            c.V0 = (uint)(eai < eaj ? 1 : 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sltu(2, 2, 3, c.V0, eai, eaj);
            }
            if (c.V0 != 0u) {
                eak = c.S1;
                c.S1 = c.S1 | 8u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Ori(17, 17, 8, c.S1, eak);
                }
            } else {
                eal = c.S1;
                c.S1 = c.S1 | 8u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Ori(17, 17, 8, c.S1, eal);
                }
                c.V0 = 2148663296u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, c.V0);
                }
                uint address10 = c.V0 - 19508u;
                c.V0 = (uint)(short)e.ReadU16(address10);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(2, address10, c.V0);
                }
                if ((int)c.V0 <= 0) {
                    c.S0 = 2147876864u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(16, c.S0);
                    }
                    goto L14;
                }
                c.S0 = 2147876864u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(16, c.S0);
                }
            }
            c.V1 = 2148663296u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(3, c.V1);
            }
            c.V0 = e.ReadU16(c.V1 - 19468u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, c.V1 - 19468u, c.V0);
            }
            eam = c.V0;
            c.V0 = c.V0 & 65499u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Andi(2, 2, 65499, c.V0, eam);
            }
            goto L12;
        }
        // From 8192 to 12287, A0 holds a pointer read from base − 19504. A1 becomes the sign (−1,
        // 0 or 1) of the word at A0 + 8 minus the word at S2 + 88, and V1 becomes the sign of the
        // word at A0 + 16. Example: 50 − 30 = 20 gives 1, and −7 at A0 + 16 gives −1.
        c.V0 = 2148663296u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(2, c.V0);
        }
        c.A0 = e.ReadU32(c.V0 - 19504u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(4, c.V0 - 19504u, c.A0);
        }
        c.V0 = e.ReadU32(c.S2 + 88u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(2, c.S2 + 88u, c.V0);
        }
        c.V1 = e.ReadU32(c.A0 + 8u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(3, c.A0 + 8u, c.V1);
        }
        ean = c.V1;
        eao = c.V0;
        c.V1 = ean - eao;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sub(3, 3, 2, c.V1, ean, eao);
        }
        // Each sign is built in two steps. −1 is loaded first, and only a non-negative value
        // replaces it with the result of 0 < value, which is 0 or 1.
        if ((int)c.V1 < 0) {
            c.A1 = uint.MaxValue;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(5, c.A1);
            }
        } else {
            c.A1 = uint.MaxValue;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(5, c.A1);
            }
            eap = 0u;
            eaq = c.V1;
            c.A1 = (uint)((int)eap < (int)eaq ? 1 : 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slt(5, 0, 3, c.A1, eap, eaq);
            }
        }
        c.V0 = e.ReadU32(c.A0 + 16u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(2, c.A0 + 16u, c.V0);
        }
        if ((int)c.V0 < 0) {
            c.V1 = uint.MaxValue;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(3, c.V1);
            }
        } else {
            c.V1 = uint.MaxValue;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(3, c.V1);
            }
            ear = 0u;
            eas = c.V0;
            c.V1 = (uint)((int)ear < (int)eas ? 1 : 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slt(3, 0, 2, c.V1, ear, eas);
            }
        }
        // If the two signs match, only bit 32 of base − 19468 is cleared (65503 = 65535 − 32) and
        // the result is stored at L12. If they differ, the ordered checks below run with V1
        // holding the base.
        if (c.A1 != c.V1) {
            c.V1 = 2148663296u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(3, c.V1);
            }
        } else {
            c.V1 = 2148663296u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(3, c.V1);
            }
            c.V1 = 2148663296u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(3, c.V1);
            }
            c.V0 = e.ReadU16(c.V1 - 19468u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, c.V1 - 19468u, c.V0);
            }
            eat = c.V0;
            c.V0 = c.V0 & 65503u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Andi(2, 2, 65503, c.V0, eat);
            }
            goto L12;
        }
        // The halfword at base − 19558 is compared, unsigned, with the one at base − 19506; if it
        // is not below, control goes through L7 to L8. Each later check that fails also leads to
        // L8: the signed halfword at base − 19508 must be above zero, flags bit 1024 must be
        // clear, and A2 must be below 4096. Only passing all three sets V0 = 512 and falls into
        // L6.
        c.V0 = 2148663296u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(2, c.V0);
        }
        uint address11 = c.V0 - 19558u;
        c.V0 = e.ReadU16(address11);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(2, address11, c.V0);
        }
        uint address12 = c.V1 - 19506u;
        c.V1 = e.ReadU16(address12);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(3, address12, c.V1);
        }
        eau = c.V0;
        eav = c.V1;
        c.V0 = (uint)(eau < eav ? 1 : 0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sltu(2, 2, 3, c.V0, eau, eav);
        }
        if (c.V0 == 0u) {
            goto L7;
        }
        c.V0 = 2148663296u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(2, c.V0);
        }
        uint address13 = c.V0 - 19508u;
        c.V0 = (uint)(short)e.ReadU16(address13);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(2, address13, c.V0);
        }
        if ((int)c.V0 <= 0) {
            c.V1 = 2148663296u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(3, c.V1);
            }
            goto L8;
        }
        c.V1 = 2148663296u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(3, c.V1);
        }
        c.V0 = e.ReadU32(c.S2 + 116u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(2, c.S2 + 116u, c.V0);
        }
        eaw = c.V0;
        c.V0 = c.V0 & 1024u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Andi(2, 2, 1024, c.V0, eaw);
        }
        if (c.V0 != 0u) {
            goto L8;
        }
        eax = c.A2;
        c.V0 = (uint)(c.A2 < 4096u ? 1 : 0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sltiu(2, 6, 4096, c.V0, eax);
        }
        if (c.V0 == 0u) {
            goto L8;
        }
        c.V0 = 512u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(2, c.V0);
        }
        // L6 stores V0, which is 512 on every path here, into base − 19490. It then adds 4 to S1,
        // or 36 if flags bit 1024 was set. In that case the flags word is also rewritten: 64511 is
        // a zero-extended 16-bit mask, so the new word keeps only the low 16 bits, with bit 1024
        // cleared.
        L6: ;
        c.A0 = e.ReadU32(c.S2 + 116u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(4, c.S2 + 116u, c.A0);
        }
        c.V1 = 2148663296u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(3, c.V1);
        }
        e.WriteU16(c.V1 - 19490u, (ushort)c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(2, c.V1 - 19490u, c.V0);
        }
        eay = c.A0;
        c.V0 = c.A0 & 1024u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Andi(2, 4, 1024, c.V0, eay);
        }
        if (c.V0 == 0u) {
            c.A1 = 4u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(5, c.A1);
            }
        } else {
            c.A1 = 4u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(5, c.A1);
            }
            eaz = c.A0;
            c.V0 = c.A0 & 64511u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Andi(2, 4, 64511, c.V0, eaz);
            }
            e.WriteU32(c.S2 + 116u, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.S2 + 116u, c.V0);
            }
            c.A1 = 36u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(5, c.A1);
            }
        }
        eba = c.S1;
        ebb = c.A1;
        c.S1 = eba | ebb;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Bitwise(17, 17, 5, c.S1, eba, ebb);
        }
        goto L13;
        // L7 only reloads V1 with the base, which L8 uses to address base − 19468.
        L7: ;
        c.V1 = 2148663296u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(3, c.V1);
        }
        // L8 adds bit 8 to S1 and clears bits 4 and 32 of the halfword at base − 19468. The store
        // happens at L12.
        L8: ;
        c.V0 = e.ReadU16(c.V1 - 19468u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(2, c.V1 - 19468u, c.V0);
        }
        ebc = c.S1;
        c.S1 = c.S1 | 8u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Ori(17, 17, 8, c.S1, ebc);
        }
        ebd = c.V0;
        c.V0 = c.V0 & 65499u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Andi(2, 2, 65499, c.V0, ebd);
        }
        goto L12;
        // Group 3 changes nothing when the halfword at base − 19550 is 12288 or more. Otherwise
        // L10 runs when flags bit 1024 is set and the word at (pointer from base − 19504) + 20 is
        // at least 512, signed. Every other case runs the two-sign test below.
        L9: ;
        c.V0 = 2148663296u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(2, c.V0);
        }
        uint address14 = c.V0 - 19550u;
        c.V0 = e.ReadU16(address14);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(2, address14, c.V0);
        }
        ebe = c.V0;
        c.V0 = (uint)(c.V0 < 12288u ? 1 : 0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sltiu(2, 2, 12288, c.V0, ebe);
        }
        if (c.V0 == 0u) {
            c.S0 = 2147876864u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(16, c.S0);
            }
            goto L14;
        }
        c.S0 = 2147876864u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(16, c.S0);
        }
        c.V0 = e.ReadU32(c.S2 + 116u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(2, c.S2 + 116u, c.V0);
        }
        ebf = c.V0;
        c.V0 = c.V0 & 1024u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Andi(2, 2, 1024, c.V0, ebf);
        }
        if (c.V0 == 0u) {
            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
        } else {
            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            c.V1 = e.ReadU32(c.V0 - 19504u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, c.V0 - 19504u, c.V1);
            }
            c.V0 = e.ReadU32(c.V1 + 20u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.V1 + 20u, c.V0);
            }
            ebg = c.V0;
            c.V0 = (uint)((int)c.V0 < 512 ? 1 : 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slti(2, 2, 512, c.V0, ebg);
            }
            if (c.V0 == 0u) {
                goto L10;
            }
        }
        c.V0 = 2148663296u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(2, c.V0);
        }
        c.A0 = e.ReadU32(c.V0 - 19504u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(4, c.V0 - 19504u, c.A0);
        }
        c.V0 = e.ReadU32(c.S2 + 88u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(2, c.S2 + 88u, c.V0);
        }
        c.V1 = e.ReadU32(c.A0 + 8u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(3, c.A0 + 8u, c.V1);
        }
        ebh = c.V1;
        ebi = c.V0;
        c.V1 = ebh - ebi;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sub(3, 3, 2, c.V1, ebh, ebi);
        }
        if ((int)c.V1 < 0) {
            c.A1 = uint.MaxValue;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(5, c.A1);
            }
        } else {
            c.A1 = uint.MaxValue;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(5, c.A1);
            }
            ebj = 0u;
            ebk = c.V1;
            c.A1 = (uint)((int)ebj < (int)ebk ? 1 : 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slt(5, 0, 3, c.A1, ebj, ebk);
            }
        }
        c.V0 = e.ReadU32(c.A0 + 16u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(2, c.A0 + 16u, c.V0);
        }
        if ((int)c.V0 < 0) {
            c.V1 = uint.MaxValue;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(3, c.V1);
            }
        } else {
            c.V1 = uint.MaxValue;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(3, c.V1);
            }
            ebl = 0u;
            ebm = c.V0;
            c.V1 = (uint)((int)ebl < (int)ebm ? 1 : 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slt(3, 0, 2, c.V1, ebl, ebm);
            }
        }
        // This is the same sign comparison used in group 2, but here it decides a bit instead of
        // clearing one: differing signs add bit 128, matching signs add bit 16. Base − 19468 is
        // left as it is.
        if (c.A1 != c.V1) {
            ebn = c.S1;
            c.S1 = c.S1 | 128u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Ori(17, 17, 128, c.S1, ebn);
            }
            goto L13;
        }
        ebo = c.S1;
        c.S1 = c.S1 | 16u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Ori(17, 17, 16, c.S1, ebo);
        }
        goto L13;
        // In L10, V1 still holds the pointer read from base − 19504. If the word at pointer + 8
        // minus the word at S2 + 88 is positive, bit 1 is added and bits 2 and 32 are cleared
        // (65501). Otherwise bit 2 is added and bits 1 and 32 are cleared (65502). Example: 40 −
        // 25 = 15 adds bit 1.
        L10: ;
        c.V0 = e.ReadU32(c.V1 + 8u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(2, c.V1 + 8u, c.V0);
        }
        c.V1 = e.ReadU32(c.S2 + 88u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(3, c.S2 + 88u, c.V1);
        }
        ebp = c.V0;
        ebq = c.V1;
        c.V0 = ebp - ebq;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sub(2, 2, 3, c.V0, ebp, ebq);
        }
        if ((int)c.V0 <= 0) {
            c.V1 = 2148663296u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(3, c.V1);
            }
        } else {
            c.V1 = 2148663296u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(3, c.V1);
            }
            c.V0 = e.ReadU16(c.V1 - 19468u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, c.V1 - 19468u, c.V0);
            }
            ebr = c.S1;
            c.S1 = c.S1 | 1u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Ori(17, 17, 1, c.S1, ebr);
            }
            ebs = c.V0;
            c.V0 = c.V0 & 65501u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Andi(2, 2, 65501, c.V0, ebs);
            }
            goto L12;
        }
        c.V0 = e.ReadU16(c.V1 - 19468u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(2, c.V1 - 19468u, c.V0);
        }
        ebt = c.S1;
        c.S1 = c.S1 | 2u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Ori(17, 17, 2, c.S1, ebt);
        }
        ebu = c.V0;
        c.V0 = c.V0 & 65502u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Andi(2, 2, 65502, c.V0, ebu);
        }
        goto L12;
        // Group 4 (L11) works like L10 without the bit-1024 and pointer + 20 checks, and it keeps
        // bit 32. A positive difference adds bit 1 and clears bit 2 (65533); a zero or negative
        // one adds bit 2 and clears bit 1 (65534). A halfword of 12288 or more at base − 19550
        // skips to L13.
        L11: ;
        c.V0 = 2148663296u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(2, c.V0);
        }
        uint address15 = c.V0 - 19550u;
        c.V0 = e.ReadU16(address15);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(2, address15, c.V0);
        }
        ebv = c.V0;
        c.V0 = (uint)(c.V0 < 12288u ? 1 : 0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sltiu(2, 2, 12288, c.V0, ebv);
        }
        if (c.V0 == 0u) {
            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            goto L13;
        }
        c.V0 = 2148663296u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(2, c.V0);
        }
        uint address16 = c.V0 - 19504u;
        c.V0 = e.ReadU32(address16);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(2, address16, c.V0);
        }
        c.V1 = e.ReadU32(c.S2 + 88u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(3, c.S2 + 88u, c.V1);
        }
        uint address17 = c.V0 + 8u;
        c.V0 = e.ReadU32(address17);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(2, address17, c.V0);
        }
        ebw = c.V0;
        ebx = c.V1;
        c.V0 = ebw - ebx;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sub(2, 2, 3, c.V0, ebw, ebx);
        }
        if ((int)c.V0 <= 0) {
            c.V1 = 2148663296u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(3, c.V1);
            }
        } else {
            c.V1 = 2148663296u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(3, c.V1);
            }
            c.V0 = e.ReadU16(c.V1 - 19468u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, c.V1 - 19468u, c.V0);
            }
            eby = c.S1;
            c.S1 = c.S1 | 1u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Ori(17, 17, 1, c.S1, eby);
            }
            ebz = c.V0;
            c.V0 = c.V0 & 65533u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Andi(2, 2, 65533, c.V0, ebz);
            }
            goto L12;
        }
        c.V0 = e.ReadU16(c.V1 - 19468u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(2, c.V1 - 19468u, c.V0);
        }
        eca = c.S1;
        c.S1 = c.S1 | 2u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Ori(17, 17, 2, c.S1, eca);
        }
        ecb = c.V0;
        c.V0 = c.V0 & 65534u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Andi(2, 2, 65534, c.V0, ecb);
        }
        // L12 is the shared store. Every path that reaches it holds the base in V1 and the edited
        // halfword in V0, and writes that halfword back to base − 19468.
        L12: ;
        e.WriteU16(c.V1 - 19468u, (ushort)c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(2, c.V1 - 19468u, c.V0);
        }
        // L13 resets S0 to 2147876864, and L14 derives A1 = S0 − 22520 from it. Paths that jump to
        // L14 already hold that S0. The word at S0 − 22520 and the word at A1 are therefore the
        // same.
        L13: ;
        c.S0 = 2147876864u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(16, c.S0);
        }
        L14: ;
        ecc = c.S0;
        c.A1 = c.S0 - 22520u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(5, 16, -22520, c.A1, ecc);
        }
        // The byte at A1 + 45 chooses the second rule group. 0 adds nothing and 1 runs the block
        // below. 2 and 3 run the blocks after it, and any other value reaches L27 with S1
        // unchanged.
        L15: ;
        c.V1 = e.ReadU8(c.A1 + 45u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(3);
        }
        if (c.V1 == 0u) {
            c.V0 = 1u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
        } else {
            c.V0 = 1u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            if (c.V1 != c.V0) {
                c.V0 = 2u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
            } else {
                c.V0 = 2u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                // Value 1. If the halfword at A1 + 24 is 8, the threshold block further down runs;
                // any other value runs the call-based block below.
                c.V1 = e.ReadU16(c.A1 + 24u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(3, c.A1 + 24u, c.V1);
                }
                c.V0 = 8u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                if (c.V1 == c.V0) {
                    c.V0 = 2148663296u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(2, c.V0);
                    }
                } else {
                    c.V0 = 2148663296u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(2, c.V0);
                    }
                    c.V1 = 2148663296u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(3, c.V1);
                    }
                    // If the halfword at base − 19558 is below the one at base − 19506, compared
                    // unsigned, nothing is added and control goes to L27.
                    uint address18 = c.V0 - 19558u;
                    c.V0 = e.ReadU16(address18);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(2, address18, c.V0);
                    }
                    uint address19 = c.V1 - 19506u;
                    c.V1 = e.ReadU16(address19);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(3, address19, c.V1);
                    }
                    ecd = c.V0;
                    ece = c.V1;
                    c.V0 = (uint)(ecd < ece ? 1 : 0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sltu(2, 2, 3, c.V0, ecd, ece);
                    }
                    if (c.V0 != 0u) {
                        c.V0 = 2148663296u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lui(2, c.V0);
                        }
                        goto L27;
                    }
                    c.V0 = 2148663296u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(2, c.V0);
                    }
                    ecf = c.V1;
                    // Below 45 at base − 19506, flags bits 1024 and 128 choose the mask for the
                    // next call's result; at 45 or more the mask is 769. In each case, a masked
                    // result of zero jumps to a label that adds one S1 bit. Any other result
                    // becomes A2 = masked + 1 and goes to L25, which stores it.
                    c.V0 = (uint)(c.V1 < 45u ? 1 : 0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sltiu(2, 3, 45, c.V0, ecf);
                    }
                    if (c.V0 != 0u) {
                        c.V1 = e.ReadU32(c.S2 + 116u);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(3, c.S2 + 116u, c.V1);
                        }
                        ecg = c.V1;
                        c.V0 = c.V1 & 1024u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Andi(2, 3, 1024, c.V0, ecg);
                        }
                        if (c.V0 == 0u) {
                            ech = c.V1;
                            c.V0 = c.V1 & 128u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Andi(2, 3, 128, c.V0, ech);
                            }
                            goto L16;
                        }
                        eci = c.V1;
                        c.V0 = c.V1 & 128u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Andi(2, 3, 128, c.V0, eci);
                        }
                        // Flags bits 1024 and 128 both set: the mask is 257, and a zero result
                        // adds bit 512 through L24. Example: a result of 256 gives A2 = 257.
                        if (c.V0 != 0u) {
                            c.RA = 2148563240u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(31, c.RA);
                            }
                            CastlevaniaChronicles_main.func_80014754(c, m);
                            ecj = c.V0;
                            c.A2 = c.V0 & 257u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Andi(6, 2, 257, c.A2, ecj);
                            }
                            if (c.A2 == 0u) {
                                eck = c.A2;
                                c.A2 = c.A2 + 1u;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Addi(6, 6, 1, c.A2, eck);
                                }
                                goto L24;
                            }
                            ecl = c.A2;
                            c.A2 = c.A2 + 1u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Addi(6, 6, 1, c.A2, ecl);
                            }
                            goto L25;
                        }
                        // Flags bit 1024 set and bit 128 clear: the mask is 769, and a zero result
                        // adds bit 32 through L22.
                        c.RA = 2148563268u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(31, c.RA);
                        }
                        CastlevaniaChronicles_main.func_80014754(c, m);
                        ecm = c.V0;
                        c.A2 = c.V0 & 769u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Andi(6, 2, 769, c.A2, ecm);
                        }
                        if (c.A2 == 0u) {
                            ecn = c.A2;
                            c.A2 = c.A2 + 1u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Addi(6, 6, 1, c.A2, ecn);
                            }
                            goto L22;
                        }
                        eco = c.A2;
                        c.A2 = c.A2 + 1u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(6, 6, 1, c.A2, eco);
                        }
                        goto L25;
                    }
                    // 45 or more at base − 19506: the mask is 769, and a zero result adds bit 8
                    // through L20. Example: a result of 768 gives A2 = 769.
                    c.RA = 2148563296u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(31, c.RA);
                    }
                    CastlevaniaChronicles_main.func_80014754(c, m);
                    ecp = c.V0;
                    c.A2 = c.V0 & 769u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Andi(6, 2, 769, c.A2, ecp);
                    }
                    if (c.A2 == 0u) {
                        ecq = c.A2;
                        c.A2 = c.A2 + 1u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(6, 6, 1, c.A2, ecq);
                        }
                        goto L20;
                    }
                    ecr = c.A2;
                    c.A2 = c.A2 + 1u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(6, 6, 1, c.A2, ecr);
                    }
                    goto L25;
                    // Flags bit 1024 clear: the mask is 257 and 256 is added instead of 1, so a
                    // masked result of 1 gives A2 = 257. A zero result adds bit 32 through L22.
                    L16: ;
                    c.RA = 2148563324u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(31, c.RA);
                    }
                    CastlevaniaChronicles_main.func_80014754(c, m);
                    ecs = c.V0;
                    c.A2 = c.V0 & 257u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Andi(6, 2, 257, c.A2, ecs);
                    }
                    if (c.A2 == 0u) {
                        ect = c.A2;
                        c.A2 = c.A2 + 256u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(6, 6, 256, c.A2, ect);
                        }
                        goto L22;
                    }
                    ecu = c.A2;
                    c.A2 = c.A2 + 256u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(6, 6, 256, c.A2, ecu);
                    }
                    goto L25;
                }
                // Halfword at A1 + 24 equal to 8: A2 and A0 take the halfwords at base − 19558 and
                // base − 19506 and keep them for the later comparisons. If A2 is below A0
                // (unsigned), control goes to L27.
                c.V1 = 2148663296u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(3, c.V1);
                }
                c.A2 = e.ReadU16(c.V0 - 19558u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(6, c.V0 - 19558u, c.A2);
                }
                c.A0 = e.ReadU16(c.V1 - 19506u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(4, c.V1 - 19506u, c.A0);
                }
                ecv = c.A2;
                ecw = c.A0;
                c.V0 = (uint)(ecv < ecw ? 1 : 0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sltu(2, 6, 4, c.V0, ecv, ecw);
                }
                if (c.V0 != 0u) {
                    c.V0 = 2148663296u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(2, c.V0);
                    }
                    goto L27;
                }
                c.V0 = 2148663296u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, c.V0);
                }
                c.V1 = e.ReadU32(c.S2 + 116u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(3, c.S2 + 116u, c.V1);
                }
                ecx = c.V1;
                c.V0 = c.V1 & 1024u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Andi(2, 3, 1024, c.V0, ecx);
                }
                // Flags bit 1024 set: a byte below 38 at A1 + 44 adds bit 8. Otherwise flags bit
                // 512 set adds bit 128, and bit 512 clear adds bit 16 through L21.
                if (c.V0 != 0u) {
                    c.V0 = e.ReadU8(c.A1 + 44u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Invalidate(2);
                    }
                    ecy = c.V0;
                    c.V0 = (uint)(c.V0 < 38u ? 1 : 0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sltiu(2, 2, 38, c.V0, ecy);
                    }
                    if (c.V0 != 0u) {
                        ecz = c.V1;
                        c.V0 = c.V1 & 512u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Andi(2, 3, 512, c.V0, ecz);
                        }
                        goto L20;
                    }
                    eda = c.V1;
                    c.V0 = c.V1 & 512u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Andi(2, 3, 512, c.V0, eda);
                    }
                    if (c.V0 == 0u) {
                        goto L21;
                    }
                    edb = c.S1;
                    c.S1 = c.S1 | 128u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Ori(17, 17, 128, c.S1, edb);
                    }
                    goto L26;
                }
                // Flags bit 1024 clear: a byte below 56 at A1 + 44 adds bit 8. At 56 or more, bits
                // 4 and 32 of base − 19468 are cleared and stored at once, before any S1 bit is
                // chosen.
                c.V0 = e.ReadU8(c.A1 + 44u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(2);
                }
                edc = c.V0;
                c.V0 = (uint)(c.V0 < 56u ? 1 : 0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sltiu(2, 2, 56, c.V0, edc);
                }
                if (c.V0 != 0u) {
                    c.V0 = 2148663296u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(2, c.V0);
                    }
                    goto L20;
                }
                c.V0 = 2148663296u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, c.V0);
                }
                c.V1 = e.ReadU16(c.V0 - 19468u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(3, c.V0 - 19468u, c.V1);
                }
                edd = c.V1;
                c.V1 = c.V1 & 65499u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Andi(3, 3, 65499, c.V1, edd);
                }
                e.WriteU16(c.V0 - 19468u, (ushort)c.V1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(3, c.V0 - 19468u, c.V1);
                }
                // A2 ≥ A0 is already known here, so L17 is reached only when A0 is below 33 and
                // equal to A2. Every other case goes on to the flags tests. Example: A0 = 20 and
                // A2 = 20 go to L17; A0 = 20 and A2 = 25 continue.
                ede = c.A0;
                c.V0 = (uint)(c.A0 < 33u ? 1 : 0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sltiu(2, 4, 33, c.V0, ede);
                }
                if (c.V0 == 0u) {
                    edf = c.A0;
                    edg = c.A2;
                    c.V0 = (uint)(edf < edg ? 1 : 0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sltu(2, 4, 6, c.V0, edf, edg);
                    }
                } else {
                    edh = c.A0;
                    edi = c.A2;
                    c.V0 = (uint)(edh < edi ? 1 : 0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sltu(2, 4, 6, c.V0, edh, edi);
                    }
                    if (c.V0 == 0u) {
                        goto L17;
                    }
                }
                // Flags bit 512 clear adds bit 128 through L23. Bit 512 set together with bit 32
                // set adds bit 512 through L24. Bit 512 set with bit 32 clear adds bit 16.
                c.A0 = e.ReadU32(c.S2 + 116u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(4, c.S2 + 116u, c.A0);
                }
                edj = c.A0;
                c.V0 = c.A0 & 512u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Andi(2, 4, 512, c.V0, edj);
                }
                if (c.V0 == 0u) {
                    edk = c.A0;
                    c.V0 = c.A0 & 32u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Andi(2, 4, 32, c.V0, edk);
                    }
                    goto L23;
                }
                edl = c.A0;
                c.V0 = c.A0 & 32u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Andi(2, 4, 32, c.V0, edl);
                }
                if (c.V0 != 0u) {
                    goto L24;
                }
                edm = c.S1;
                c.S1 = c.S1 | 16u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Ori(17, 17, 16, c.S1, edm);
                }
                goto L26;
                // L17 reverses the flags choice made above: flags bit 512 set adds bit 16, and
                // clear adds bit 128.
                L17: ;
                c.V0 = e.ReadU32(c.S2 + 116u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, c.S2 + 116u, c.V0);
                }
                edn = c.V0;
                c.V0 = c.V0 & 512u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Andi(2, 2, 512, c.V0, edn);
                }
                if (c.V0 != 0u) {
                    goto L21;
                }
                edo = c.S1;
                c.S1 = c.S1 | 128u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Ori(17, 17, 128, c.S1, edo);
                }
                goto L26;
            }
            if (c.V1 != c.V0) {
                c.V0 = 3u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
            } else {
                // Value 2 uses the same guard comparing base − 19558 with base − 19506. At 49 or
                // more at base − 19506, the masked call result goes to L25 without adding 1, so A2
                // can be 0 there. The mask is 513 when flags bit 1024 is set and 769 when it is
                // clear.
                c.V0 = 3u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                c.V0 = 2148663296u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, c.V0);
                }
                c.V1 = 2148663296u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(3, c.V1);
                }
                uint address20 = c.V0 - 19558u;
                c.V0 = e.ReadU16(address20);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(2, address20, c.V0);
                }
                uint address21 = c.V1 - 19506u;
                c.V1 = e.ReadU16(address21);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(3, address21, c.V1);
                }
                edp = c.V0;
                edq = c.V1;
                c.V0 = (uint)(edp < edq ? 1 : 0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sltu(2, 2, 3, c.V0, edp, edq);
                }
                if (c.V0 != 0u) {
                    c.V0 = 2148663296u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(2, c.V0);
                    }
                    goto L27;
                }
                c.V0 = 2148663296u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, c.V0);
                }
                edr = c.V1;
                c.V0 = (uint)(c.V1 < 49u ? 1 : 0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sltiu(2, 3, 49, c.V0, edr);
                }
                if (c.V0 == 0u) {
                    c.V0 = e.ReadU32(c.S2 + 116u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2, c.S2 + 116u, c.V0);
                    }
                    eds = c.V0;
                    c.V0 = c.V0 & 1024u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Andi(2, 2, 1024, c.V0, eds);
                    }
                    if (c.V0 != 0u) {
                        c.RA = 2148563628u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(31, c.RA);
                        }
                        CastlevaniaChronicles_main.func_80014754(c, m);
                        edt = c.V0;
                        c.A2 = c.V0 & 513u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Andi(6, 2, 513, c.A2, edt);
                        }
                        goto L25;
                    }
                    c.RA = 2148563644u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(31, c.RA);
                    }
                    CastlevaniaChronicles_main.func_80014754(c, m);
                    edu = c.V0;
                    c.A2 = c.V0 & 769u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Andi(6, 2, 769, c.A2, edu);
                    }
                    goto L25;
                }
                // Below 49, flags bit 512 set adds bit 128. Otherwise a byte of 57 or more at A1 +
                // 44 adds bit 16. Otherwise bit 1 is added when the word at S2 + 88 is below
                // (signed) the word at S0 − 22520, and bit 2 in every other case.
                c.V0 = e.ReadU32(c.S2 + 116u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, c.S2 + 116u, c.V0);
                }
                edv = c.V0;
                c.V0 = c.V0 & 512u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Andi(2, 2, 512, c.V0, edv);
                }
                if (c.V0 != 0u) {
                    goto L23;
                }
                c.V0 = e.ReadU8(c.A1 + 44u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(2);
                }
                edw = c.V0;
                c.V0 = (uint)(c.V0 < 57u ? 1 : 0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sltiu(2, 2, 57, c.V0, edw);
                }
                if (c.V0 == 0u) {
                    goto L21;
                }
                c.V1 = e.ReadU32(c.S0 - 22520u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(3, c.S0 - 22520u, c.V1);
                }
                c.V0 = e.ReadU32(c.S2 + 88u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, c.S2 + 88u, c.V0);
                }
                edx = c.V0;
                edy = c.V1;
                c.V0 = (uint)((int)edx < (int)edy ? 1 : 0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Slt(2, 2, 3, c.V0, edx, edy);
                }
                if (c.V0 != 0u) {
                    goto L18;
                }
                edz = c.S1;
                c.S1 = c.S1 | 2u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Ori(17, 17, 2, c.S1, edz);
                }
                goto L26;
            }
            if (c.V1 != c.V0) {
                c.V0 = 2148663296u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, c.V0);
                }
                goto L27;
            }
            // Value 3 changes nothing when the halfword at base − 19506 is 49 or more. Below that,
            // flags bit 2048 chooses which bits of base − 19468 are cleared. The signed halfword
            // at base − 19508 then decides whether the block stops after those stores.
            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            uint address22 = c.V0 - 19506u;
            c.V0 = e.ReadU16(address22);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, address22, c.V0);
            }
            eea = c.V0;
            c.V0 = (uint)(c.V0 < 49u ? 1 : 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sltiu(2, 2, 49, c.V0, eea);
            }
            if (c.V0 == 0u) {
                c.V0 = 2148663296u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, c.V0);
                }
                goto L27;
            }
            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            c.V0 = e.ReadU32(c.S2 + 116u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.S2 + 116u, c.V0);
            }
            eeb = c.V0;
            c.V0 = c.V0 & 2048u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Andi(2, 2, 2048, c.V0, eeb);
            }
            if (c.V0 == 0u) {
                c.A0 = 2148663296u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(4, c.A0);
                }
            } else {
                c.A0 = 2148663296u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(4, c.A0);
                }
                c.V0 = 2148663296u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, c.V0);
                }
                c.V1 = e.ReadU16(c.A0 - 19468u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(3, c.A0 - 19468u, c.V1);
                }
                uint address23 = c.V0 - 19508u;
                c.V0 = (uint)(short)e.ReadU16(address23);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(2, address23, c.V0);
                }
                eec = c.V1;
                // Flags bit 2048 set: 65371 clears bits 4, 32 and 128 (65535 − 65371 = 164). If
                // the halfword at base − 19508 is positive, the block stops after this store.
                // Otherwise bit 32 is put back by a second store, and S1 gets bit 32 at L22.
                c.V1 = c.V1 & 65371u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Andi(3, 3, 65371, c.V1, eec);
                }
                if ((int)c.V0 > 0) {
                    e.WriteU16(c.A0 - 19468u, (ushort)c.V1);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(3, c.A0 - 19468u, c.V1);
                    }
                    goto L26;
                }
                e.WriteU16(c.A0 - 19468u, (ushort)c.V1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(3, c.A0 - 19468u, c.V1);
                }
                eed = c.V1;
                c.V0 = c.V1 | 32u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Ori(2, 3, 32, c.V0, eed);
                }
                e.WriteU16(c.A0 - 19468u, (ushort)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.A0 - 19468u, c.V0);
                }
                goto L22;
            }
            c.A1 = 2148663296u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(5, c.A1);
            }
            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            c.A0 = e.ReadU16(c.A1 - 19468u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(4, c.A1 - 19468u, c.A0);
            }
            c.V1 = (uint)(short)e.ReadU16(c.V0 - 19508u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(3, c.V0 - 19508u, c.V1);
            }
            eee = c.A0;
            // Flags bit 2048 clear: 65375 clears bits 32 and 128, and that value is stored first.
            // If the halfword at base − 19508 is positive, a second store of the original value
            // masked with 65372 also clears bits 1 and 2, and the block ends. Otherwise control
            // continues to the call below.
            c.V0 = c.A0 & 65375u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Andi(2, 4, 65375, c.V0, eee);
            }
            if ((int)c.V1 <= 0) {
                e.WriteU16(c.A1 - 19468u, (ushort)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.A1 - 19468u, c.V0);
                }
            } else {
                e.WriteU16(c.A1 - 19468u, (ushort)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.A1 - 19468u, c.V0);
                }
                eef = c.A0;
                c.V0 = c.A0 & 65372u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Andi(2, 4, 65372, c.V0, eef);
                }
                e.WriteU16(c.A1 - 19468u, (ushort)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.A1 - 19468u, c.V0);
                }
                goto L26;
            }
            // An odd call result gives A2 = 1 + 513 = 514, which L25 stores. An even result adds
            // bit 1 when the word at S0 − 22520 is below (signed) the word at S2 + 88, and adds
            // bit 2 otherwise.
            c.RA = 2148563860u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            CastlevaniaChronicles_main.func_80014754(c, m);
            eeg = c.V0;
            c.A2 = c.V0 & 1u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Andi(6, 2, 1, c.A2, eeg);
            }
            if (c.A2 != 0u) {
                eeh = c.A2;
                c.A2 = c.A2 + 513u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(6, 6, 513, c.A2, eeh);
                }
                goto L25;
            }
            eei = c.A2;
            c.A2 = c.A2 + 513u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(6, 6, 513, c.A2, eei);
            }
            c.V0 = e.ReadU32(c.S0 - 22520u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.S0 - 22520u, c.V0);
            }
            c.V1 = e.ReadU32(c.S2 + 88u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, c.S2 + 88u, c.V1);
            }
            eej = c.V0;
            eek = c.V1;
            c.V0 = (uint)((int)eej < (int)eek ? 1 : 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slt(2, 2, 3, c.V0, eej, eek);
            }
            if (c.V0 == 0u) {
                goto L19;
            }
            // L18 to L24 each add one S1 bit and jump to L26: 1, 2, 8, 16, 32, 128 and 512 in that
            // order.
            L18: ;
            eel = c.S1;
            c.S1 = c.S1 | 1u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Ori(17, 17, 1, c.S1, eel);
            }
            goto L26;
            L19: ;
            eem = c.S1;
            c.S1 = c.S1 | 2u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Ori(17, 17, 2, c.S1, eem);
            }
            goto L26;
            L20: ;
            een = c.S1;
            c.S1 = c.S1 | 8u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Ori(17, 17, 8, c.S1, een);
            }
            goto L26;
            L21: ;
            eeo = c.S1;
            c.S1 = c.S1 | 16u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Ori(17, 17, 16, c.S1, eeo);
            }
            goto L26;
            L22: ;
            eep = c.S1;
            c.S1 = c.S1 | 32u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Ori(17, 17, 32, c.S1, eep);
            }
            goto L26;
            L23: ;
            eeq = c.S1;
            c.S1 = c.S1 | 128u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Ori(17, 17, 128, c.S1, eeq);
            }
            goto L26;
            L24: ;
            eer = c.S1;
            c.S1 = c.S1 | 512u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Ori(17, 17, 512, c.S1, eer);
            }
            goto L26;
            // L25 writes A2 to base − 19490. Like L6, it then adds 4 to S1, or 36 after rewriting
            // the flags word at S2 + 116 as its low 16 bits with bit 1024 cleared.
            L25: ;
            c.V1 = e.ReadU32(c.S2 + 116u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, c.S2 + 116u, c.V1);
            }
            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            e.WriteU16(c.V0 - 19490u, (ushort)c.A2);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(6, c.V0 - 19490u, c.A2);
            }
            ees = c.V1;
            c.V0 = c.V1 & 1024u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Andi(2, 3, 1024, c.V0, ees);
            }
            if (c.V0 == 0u) {
                c.A0 = 4u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(4, c.A0);
                }
            } else {
                c.A0 = 4u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(4, c.A0);
                }
                eet = c.V1;
                c.V0 = c.V1 & 64511u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Andi(2, 3, 64511, c.V0, eet);
                }
                e.WriteU32(c.S2 + 116u, c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2, c.S2 + 116u, c.V0);
                }
                c.A0 = 36u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(4, c.A0);
                }
            }
            eeu = c.S1;
            eev = c.A0;
            c.S1 = eeu | eev;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Bitwise(17, 17, 4, c.S1, eeu, eev);
            }
        }
        // Paths that jump straight to L27 already hold the base in V0, so only paths through L26
        // need it loaded here.
        L26: ;
        c.V0 = 2148663296u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(2, c.V0);
        }
        // The halfword at base − 19468, after any clears above, is ANDed with the collected S1,
        // and the low 16 bits are stored at base − 19512. Example: halfword 49 (bits 1, 16 and 32)
        // with S1 = 17 stores 17.
        L27: ;
        uint address24 = c.V0 - 19468u;
        c.V0 = e.ReadU16(address24);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(2, address24, c.V0);
        }
        c.V1 = 2148663296u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(3, c.V1);
        }
        eew = c.V0;
        eex = c.S1;
        c.V0 = eew & eex;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Bitwise(2, 2, 17, c.V0, eew, eex);
        }
        e.WriteU16(c.V1 - 19512u, (ushort)c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(2, c.V1 - 19512u, c.V0);
        }
        c.RA = 2148564016u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        // Last call: if the low seven bits of the result are all zero (for example 128), 8 is
        // written to base − 19552; any other result (for example 3) writes 0.
        CastlevaniaChronicles_main.func_80014754(c, m);
        eey = c.V0;
        c.A2 = c.V0 & 127u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Andi(6, 2, 127, c.A2, eey);
        }
        if (c.A2 != 0u) {
            c.A2 = 0u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(6, 0, c.A2);
            }
        } else {
            c.A2 = 0u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(6, 0, c.A2);
            }
            c.A2 = 8u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(6, c.A2);
            }
        }
        c.V0 = 2148663296u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(2, c.V0);
        }
        e.WriteU16(c.V0 - 19552u, (ushort)c.A2);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(6, c.V0 - 19552u, c.A2);
        }
        // Epilogue: RA, S2, S1 and S0 are reloaded from SP + 28, 24, 20 and 16, and SP is raised
        // by 32. The caller therefore sees its own S registers again, and the mask built in S1
        // remains only in the halfword stored at base − 19512.
        c.RA = e.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(31, c.SP + 28u, c.RA);
        }
        c.S2 = e.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(18, c.SP + 24u, c.S2);
        }
        c.S1 = e.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(17, c.SP + 20u, c.S1);
        }
        c.S0 = e.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        }
        eez = c.SP;
        c.SP = c.SP + 32u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, 32, c.SP, eez);
        }
    }
}
