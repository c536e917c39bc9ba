/*
 * Two routines that read and rewrite shared halfwords at fixed offsets from one base (2148663296):
 * 3300, 3324, 3336, and -526, -524 and -538 below it. They also update fields in the records
 * addressed by S2 and S5. func_8010B3D0 tests the halfword at base+3324 against S0 and then the
 * halfword at base+3300. On one matching path it stores scaled position deltas in S5's record and
 * calls func_80015C88 with A0 = 7; on another it resets the shared fields and reads two bytes
 * through a pointer, then hands off to func_8010B7A0. Every other path ends in func_8010BDE8.
 * func_8010B5D0_stage7 writes the same shared fields, including the two halfwords func_8010B3D0
 * tests, and all inputs and outputs pass through the CpuContext registers.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;
namespace Recompiled {
    
    
    public static partial class CastlevaniaChronicles_stage7 {
        
        /// <summary>
        /// VRAM 0x8010b3d0
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010B3D0(CpuContext c, IMemory m) {
            // Casts m to PSMemory for the typed reads and writes; the cast throws
            // InvalidCastException if m is a different IMemory implementation.
            PSMemory e = ((PSMemory)(m));
            // Entry test on S0 and V0 as the caller left them: when they differ, the base is
            // loaded into V0 and control continues in func_8010BDE8 with nothing else changed.
            if ((c.S0 != c.V0)) {
                c.V0 = 2148663296;
                // Each Pgxp block mirrors the step before it to the tracker, naming the register
                // by number (2 = V0, 3 = V1, 4 = A0, 5 = A1, 16 = S0, 31 = RA). When tracking is
                // off it has no effect on c or memory.
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, c.V0);
                }
                func_8010BDE8(c, m);
                return;
            }
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            uint address1 = c.V0 + 3324;
            // The halfword is sign-extended, so a stored 0xFFFF becomes 4294967295; S0 must hold
            // the same sign-extended form for the comparison to match.
            c.V0 = ((uint)(((int)(short)(e.ReadU16(address1))))); // lh $v0, 3324($v0)
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, address1, c.V0);
            }
            // Both arms load the base into A1, so a mismatch here still reaches the check at the
            // end with A1 valid, skipping only the A3 test.
            if ((c.V0 != c.S0)) {
                c.A1 = 2148663296;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(5, c.A1);
                }
            } else {
                c.A1 = 2148663296;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(5, c.A1);
                }
                c.V0 = 2148663296;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, c.V0);
                }
                // A3 is the signed halfword at base+3300. Only the value 2 takes the delta path
                // below; any other value falls through to the check at the end.
                c.A3 = ((uint)(((int)(short)(e.ReadU16((c.V0 + 3300)))))); // lh $a3, 3300($v0)
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(7, (c.V0 + 3300), c.A3);
                }
                c.V0 = 2;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                if ((c.A3 != c.V0)) {
                    c.A0 = 7;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(4, c.A0);
                    }
                } else {
                    c.A0 = 7;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(4, c.A0);
                    }
                    c.V0 = 5;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                    // A1 is loaded with a second base. The two words at A1 - 22520 and the one
                    // after it are subtracted from the words at S2+88 and S2+92.
                    c.A1 = 2147876864;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(5, c.A1);
                    }
                    // S5's record gets 5 at +148 and A3 (always 2 on this path) at +116 before the
                    // deltas are stored.
                    e.WriteU32((c.S5 + 148), c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(2, (c.S5 + 148), c.V0);
                    }
                    c.V0 = 2148663296;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(2, c.V0);
                    }
                    e.WriteU32((c.S5 + 116), c.A3);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(7, (c.S5 + 116), c.A3);
                    }
                    c.V1 = e.ReadU32((c.S2 + 88));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(3, (c.S2 + 88), c.V1);
                    }
                    c.A2 = e.ReadU32((c.A1 - 22520)); // lw $a2, -22520($a1)
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(6, (c.A1 - 22520), c.A2);
                    }
                    uint tmpA1 = c.A1;
                    c.A1 = (c.A1 - 22520);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(5, 5, -22520, c.A1, tmpA1);
                    }
                    // The same 2 is stored as a halfword at base-526. The reset path below writes
                    // 0 to this address, and func_8010B5D0_stage7 writes 1.
                    e.WriteU16((c.V0 - 526), ((ushort)(c.A3)));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(7, (c.V0 - 526), c.A3);
                    }
                    // S0 becomes 6 times d, where d = word at S2+88 minus the first table word,
                    // computed as (d << 3) - ((d << 3) >> 2) with an arithmetic shift. For d = 5
                    // this gives 40 - 10 = 30; for d = -3 it gives -24 - (-6) = -18. Large d wraps
                    // in 32 bits.
                    uint tmpV1 = c.V1;
                    uint tmpA2 = c.A2;
                    c.V1 = (c.V1 - c.A2);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sub(3, 3, 6, c.V1, tmpV1, tmpA2);
                    }
                    uint tmpPgxp_1 = c.V1;
                    c.S0 = (c.V1 << 3);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(16, 3, 3, c.S0, tmpPgxp_1);
                    }
                    uint tmpPgxp_2 = c.S0;
                    c.V0 = ((uint)(((int)(c.S0)) >> 2));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sra(2, 16, 2, c.V0, tmpPgxp_2);
                    }
                    uint tmpPgxp_3 = c.S0;
                    uint tmpPgxp_4 = c.V0;
                    c.S0 = (c.S0 - c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sub(16, 16, 2, c.S0, tmpPgxp_3, tmpPgxp_4);
                    }
                    e.WriteU32((c.S5 + 96), c.S0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(16, (c.S5 + 96), c.S0);
                    }
                    // Same scaling for the second value: word at S2+92 minus the table word at +4,
                    // times 6, stored at S5+100.
                    c.V1 = e.ReadU32((c.S2 + 92));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(3, (c.S2 + 92), c.V1);
                    }
                    uint address2 = c.A1 + 4;
                    c.A1 = e.ReadU32(address2); // lw $a1, 4($a1)
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(5, address2, c.A1);
                    }
                    c.V0 = 32;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                    // Halfword 32 at S5+86 and a cleared word at S5+144 are set between the two
                    // delta computations and do not depend on them.
                    e.WriteU16((c.S5 + 86), ((ushort)(c.V0)));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(2, (c.S5 + 86), c.V0);
                    }
                    e.WriteU32((c.S5 + 144), 0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(0, (c.S5 + 144), 0);
                    }
                    uint tmpPgxp_5 = c.V1;
                    uint tmpPgxp_6 = c.A1;
                    c.V1 = (c.V1 - c.A1);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sub(3, 3, 5, c.V1, tmpPgxp_5, tmpPgxp_6);
                    }
                    uint tmpPgxp_7 = c.V1;
                    c.S0 = (c.V1 << 3);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(16, 3, 3, c.S0, tmpPgxp_7);
                    }
                    uint tmpPgxp_8 = c.S0;
                    c.V0 = ((uint)(((int)(c.S0)) >> 2));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sra(2, 16, 2, c.V0, tmpPgxp_8);
                    }
                    uint tmpPgxp_9 = c.S0;
                    uint tmpPgxp_10 = c.V0;
                    c.S0 = (c.S0 - c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sub(16, 16, 2, c.S0, tmpPgxp_9, tmpPgxp_10);
                    }
                    e.WriteU32((c.S5 + 100), c.S0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(16, (c.S5 + 100), c.S0);
                    }
                    // RA is given the return address this jal sets, so the callee sees it as it
                    // would after the jump; A0 still holds 7 as the argument.
                    c.RA = 2148578400;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(31, c.RA);
                    }
                    // jal    0x80015C88
                    CastlevaniaChronicles_main.func_80015C88(c, m);
                    // After func_80015C88 returns, control continues in func_8010BDE8, so nothing
                    // below runs on this path.
                    func_8010BDE8(c, m);
                    return;
                }
            }
            // The halfword at base+3324 is re-read; A1 holds the base on both paths that reach
            // here. Only the value 4 continues.
            c.A0 = ((uint)(((int)(short)(e.ReadU16((c.A1 + 3324)))))); // lh $a0, 3324($a1)
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(4, (c.A1 + 3324), c.A0);
            }
            c.V0 = 4;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            if ((c.A0 != c.V0)) {
                c.A2 = 2148663296;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(6, c.A2);
                }
                func_8010BDE8(c, m);
                return;
            }
            c.A2 = 2148663296;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(6, c.A2);
            }
            // The halfword at base+3300 must then be 1. With 4 at 3324 and 1 at 3300 the reset
            // sequence below runs; otherwise func_8010BDE8 takes over.
            c.V1 = ((uint)(((int)(short)(e.ReadU16((c.A2 + 3300)))))); // lh $v1, 3300($a2)
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(3, (c.A2 + 3300), c.V1);
            }
            c.V0 = 1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            if ((c.V1 != c.V0)) {
                c.V0 = 2148663296;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, c.V0);
                }
                func_8010BDE8(c, m);
                return;
            }
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            c.V1 = 2148663296;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(3, c.V1);
            }
            // The reset sequence clears halfword base-526, sets 192 at base+3336, clears the word
            // S5+116 and the byte S2+5, and stores 65536 (1 << 16) in both words base+3328 and
            // base+3332.
            e.WriteU16((c.V0 - 526), ((ushort)(0)));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(0, (c.V0 - 526), 0);
            }
            c.V0 = 192;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            e.WriteU16((c.V1 + 3336), ((ushort)(c.V0)));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, (c.V1 + 3336), c.V0);
            }
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            c.V1 = 65536;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(3, c.V1);
            }
            e.WriteU32((c.S5 + 116), 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(0, (c.S5 + 116), 0);
            }
            e.WriteU8((c.S2 + 5), ((byte)(0)));
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem((c.S2 + 5), 0);
            }
            e.WriteU32((c.V0 + 3328), c.V1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(3, (c.V0 + 3328), c.V1);
            }
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            e.WriteU32((c.V0 + 3332), c.V1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(3, (c.V0 + 3332), c.V1);
            }
            // The word at S2+144 is read before the clears so it can be written back with bit 8192
            // set and every other bit kept.
            c.V0 = e.ReadU32((c.S2 + 144));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, (c.S2 + 144), c.V0);
            }
            c.V1 = 2148663296;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(3, c.V1);
            }
            e.WriteU16((c.S2 + 86), ((ushort)(0)));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(0, (c.S2 + 86), 0);
            }
            e.WriteU16((c.V1 - 524), ((ushort)(0)));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(0, (c.V1 - 524), 0);
            }
            // Clearing base+3324 means a later call finds 0 there instead of 4 and does not run
            // this reset again unless 4 is stored back.
            e.WriteU16((c.A1 + 3324), ((ushort)(0)));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(0, (c.A1 + 3324), 0);
            }
            uint tmpPgxp_11 = c.V0;
            c.V0 = (c.V0 | 8192);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Ori(2, 2, 8192, c.V0, tmpPgxp_11);
            }
            e.WriteU32((c.S2 + 144), c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, (c.S2 + 144), c.V0);
            }
            // A pointer is loaded from a second base (2148597760) + 31052; its first two bytes are
            // used below.
            c.V0 = 2148597760;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            c.V1 = e.ReadU32((c.V0 + 31052));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, (c.V0 + 31052), c.V1);
            }
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            // A0 still holds 4 from the test above, so 4 is stored as a halfword at base-538.
            // func_8010B5D0_stage7 stores 6 at the same address.
            e.WriteU16((c.V0 - 538), ((ushort)(c.A0)));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(4, (c.V0 - 538), c.A0);
            }
            // Byte loads and stores carry no tracked value, so the tracker is told only that the
            // register or address no longer holds one.
            c.V0 = e.ReadU8(c.V1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(2);
            }
            // The first pointed-to byte is zero-extended and stored as the word at S2+116.
            e.WriteU32((c.S2 + 116), c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, (c.S2 + 116), c.V0);
            }
            // The second byte is left in V0 and the word at S2+148 is cleared before control
            // passes to func_8010B7A0. This is the only path that ends there instead of in
            // func_8010BDE8.
            c.V0 = e.ReadU8((c.V1 + 1)); // lbu $v0, 1($v1)
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(2);
            }
            e.WriteU32((c.S2 + 148), 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(0, (c.S2 + 148), 0);
            }
            func_8010B7A0(c, m);
        }
        
        /// <summary>
        /// VRAM 0x8010b5d0
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010B5D0_stage7(CpuContext c, IMemory m) {
            PSMemory e = ((PSMemory)(m));
            c.S1 = 1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(17, c.S1);
            }
            c.V0 = 1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            if ((c.S1 != c.V0)) {
                c.V1 = 4294965247;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(3, c.V1);
                }
                func_8010BDE8(c, m);
                return;
            }
            // V1 = 4294965247, every bit set except 2048; it is the mask that clears that bit in
            // the word at S2+144 below.
            c.V1 = 4294965247;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(3, c.V1);
            }
            // Increments the byte at S2+10; because the write is a single byte, 255 wraps to 0.
            c.V0 = e.ReadU8((c.S2 + 10));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(2);
            }
            uint tmpPgxp_0 = c.V0;
            c.V0 = (c.V0 + 1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2, 2, 1, c.V0, tmpPgxp_0);
            }
            e.WriteU8((c.S2 + 10), ((byte)(c.V0)));
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem((c.S2 + 10), c.V0);
            }
            c.V0 = e.ReadU32((c.S2 + 144));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, (c.S2 + 144), c.V0);
            }
            // Zeros the words at S2+96 and S2+100, the same offsets where func_8010B3D0 stores the
            // scaled deltas in S5's record.
            e.WriteU32((c.S2 + 96), 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(0, (c.S2 + 96), 0);
            }
            e.WriteU32((c.S2 + 100), 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(0, (c.S2 + 100), 0);
            }
            uint tmpPgxp_1 = c.V0;
            uint tmpPgxp_2 = c.V1;
            // Clears bit 2048 and keeps all other bits, so 10240 (8192 + 2048) becomes 8192 when
            // written back to S2+144.
            c.V0 = (c.V0 & c.V1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Bitwise(2, 2, 3, c.V0, tmpPgxp_1, tmpPgxp_2);
            }
            c.V1 = 2148663296;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(3, c.V1);
            }
            e.WriteU32((c.S2 + 144), c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, (c.S2 + 144), c.V0);
            }
            c.V0 = 2;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            // Halfword 2 goes to base-524 and 6 to base-538. The reset path in func_8010B3D0 sets
            // these to 0 and 4.
            e.WriteU16((c.V1 - 524), ((ushort)(c.V0)));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, (c.V1 - 524), c.V0);
            }
            c.V1 = 2148663296;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(3, c.V1);
            }
            c.V0 = 6;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            e.WriteU16((c.V1 - 538), ((ushort)(c.V0)));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, (c.V1 - 538), c.V0);
            }
            c.V0 = 2148597760;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            // Loads a pointer from the second base + 31060, 8 bytes past the pointer func_8010B3D0
            // reads; its first two bytes are used below.
            c.V1 = e.ReadU32((c.V0 + 31060));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, (c.V0 + 31060), c.V1);
            }
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            // Clears base+3324, so func_8010B3D0's test for 4 at that address fails until 4 is
            // stored there again.
            e.WriteU16((c.V0 + 3324), ((ushort)(0)));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(0, (c.V0 + 3324), 0);
            }
            c.V0 = e.ReadU8(c.V1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(2);
            }
            c.A0 = 7;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(4, c.A0);
            }
            e.WriteU32((c.S2 + 116), c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, (c.S2 + 116), c.V0);
            }
            // The second pointed-to byte becomes the halfword at base+3300, which func_8010B3D0
            // compares with 2 and with 1 to choose its path.
            c.V1 = e.ReadU8((c.V1 + 1)); // lbu $v1, 1($v1)
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(3);
            }
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            // S1 (1) is written to the halfword base-526 and the word S2+148. func_8010B3D0 writes
            // 2 or 0 to the first and 0 to the second.
            e.WriteU16((c.V0 - 526), ((ushort)(c.S1)));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(17, (c.V0 - 526), c.S1);
            }
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            e.WriteU32((c.S2 + 148), c.S1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(17, (c.S2 + 148), c.S1);
            }
            e.WriteU16((c.V0 + 3300), ((ushort)(c.V1)));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(3, (c.V0 + 3300), c.V1);
            }
            c.V0 = 3;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            // The byte 3 at S5+3 is the only write through S5 in this routine.
            e.WriteU8((c.S5 + 3), ((byte)(c.V0)));
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem((c.S5 + 3), c.V0);
            }
            // RA and A0 = 7 are set as on func_8010B3D0's delta path before the same call to
            // func_80015C88, after which func_8010BDE8 runs.
            c.RA = 2148579076;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            // jal    0x80015C88
            CastlevaniaChronicles_main.func_80015C88(c, m);
            func_8010BDE8(c, m);
        }
    }
}
