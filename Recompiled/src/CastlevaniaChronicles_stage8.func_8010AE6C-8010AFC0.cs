/*
 * Two routines work on a structure whose address arrives in A0, emulating MIPS code through
 * CpuContext registers and PSMemory. func_8010AFC0 writes starting values into the structure,
 * among them the signed words at offsets 88 and 92 and byte 2, which are the fields func_8010AE6C
 * later reads back. func_8010AE6C divides those two words, and a pair of global words, by 256
 * rounding toward zero, and passes the results to main.func_80012B8C. It snaps the low 16 bits of
 * the returned value into bands and calls func_8010C74C on the same structure for that value and
 * for neighbours 16 away, and 8 away when byte 2 is below 31. Register and memory operations are
 * mirrored to PgxpCpu whenever Pgxp.CpuTracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage8
    {
        /// <summary>
        /// S1 holds the structure pointer and S0 the banded value across all calls, so both are
        /// saved in the frame and restored at the end. The later func_8010C74C calls depend on the
        /// callees leaving S0 and S1 intact, as the MIPS convention for these registers requires.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010AE6C(CpuContext c, IMemory m)
        {
            PSMemory e = (PSMemory)m;
            // These locals capture a register's value from before an operation, so each PgxpCpu
            // call receives both the source value and the result.
            uint oldSp;
            uint oldV1;
            uint srcV1A;
            uint srcV1B;
            uint oldV0;
            uint srcV0;
            uint srcY;
            uint baseA;
            uint baseB;
            uint oldV1b;
            uint srcA2A;
            uint srcA2B;
            uint oldV0b;
            uint srcA3;
            uint maskA0;
            uint maskA1;
            uint maskA2;
            uint maskA3;
            uint maskV1;
            uint cmp48;
            uint cmp96A;
            uint cmp96B;
            uint cmp128;
            uint cmp160A;
            uint cmp160B;
            uint cmp208A;
            uint cmp208B;
            uint maskS0;
            uint plus16;
            uint maskPlus16;
            uint minus16;
            uint maskMinus16;
            uint cmp31;
            uint minus8;
            uint maskMinus8;
            uint plus8;
            uint maskPlus8;
            // Opens a 32-byte frame. Offsets 16, 20 and 24 keep S0, S1 and RA; this method never
            // touches offsets 0 to 15.
            oldSp = c.SP;
            c.SP = c.SP - 32u;
            if (Pgxp.CpuTracking)
            {
                // PgxpCpu takes MIPS register numbers: 29 is SP, 31 is RA, 16 and 17 are S0 and
                // S1, 4 to 7 are A0 to A3, and 2 and 3 are V0 and V1. It also takes the new and
                // old values, so its shadow state follows the same operation.
                PgxpCpu.Addi(29, 29, (short)(-32), c.SP, oldSp);
            }
            e.WriteU32(c.SP + 20u, c.S1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(17, c.SP + 20u, c.S1);
            }
            // The pointer is copied out of A0 before A0 is overwritten with the argument 4 for
            // main.func_80015C88. Nothing here reads that call's result.
            c.S1 = c.A0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(17, 4, c.S1);
            }
            c.A0 = 4u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(4, c.A0);
            }
            e.WriteU32(c.SP + 24u, c.RA);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(31, c.SP + 24u, c.RA);
            }
            e.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            }
            // RA is loaded with the guest return address before each call, as the jump-and-link it
            // stands for would do.
            c.RA = 2148576904u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            CastlevaniaChronicles_main.func_80015C88(c, m);
            // The signed word at offset 88 is divided by 256 toward zero. A negative value first
            // gets 255 added, so -300 becomes -45, and the shift then yields 0xFFFFFF, whose low
            // 16 bits are 0xFFFF, that is -1. A positive value such as 20480 simply gives 80.
            c.V1 = e.ReadU32(c.S1 + 88u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, c.S1 + 88u, c.V1);
            }
            // The shift below is logical, not arithmetic. For negative inputs only the low 16 bits
            // are correct, and only those bits are kept by the mask applied before the call.
            if ((int)c.V1 < 0)
            {
                oldV1 = c.V1;
                c.V1 = c.V1 + 255u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(3, 3, (short)255, c.V1, oldV1);
                }
            }
            c.V0 = e.ReadU32(c.S1 + 92u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.S1 + 92u, c.V0);
            }
            // S0 receives the quotient from offset 88 in both branches; the branches differ only
            // in the +255 adjustment for a negative offset 92.
            if ((int)c.V0 >= 0)
            {
                srcV1A = c.V1;
                c.S0 = c.V1 >> 8;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Srl(16, 3, 8, c.S0, srcV1A);
                }
            }
            else
            {
                srcV1B = c.V1;
                c.S0 = c.V1 >> 8;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Srl(16, 3, 8, c.S0, srcV1B);
                }
                oldV0 = c.V0;
                c.V0 = c.V0 + 255u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 2, (short)255, c.V0, oldV0);
                }
            }
            srcV0 = c.V0;
            // Offset 92 uses an arithmetic shift, and 16 is then subtracted. With the -30 that
            // func_8010AFC0 writes, -30 + 255 = 225 and 225 >> 8 = 0, so A1 becomes -16, which the
            // mask turns into 0xFFF0.
            c.V0 = (uint)((int)c.V0 >> 8);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(2, 2, 8, c.V0, srcV0);
            }
            srcY = c.V0;
            c.A1 = c.V0 - 16u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(5, 2, (short)(-16), c.A1, srcY);
            }
            // A global word at this base minus 22520, and the word 4 bytes after it, are rounded
            // and shifted by 256 in the same way as offset 88. They become A2 and A3.
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            c.V1 = e.ReadU32(c.V0 - 22520u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, c.V0 - 22520u, c.V1);
            }
            // The first word's sign decides its +255 adjustment. In both branches V0 is moved to
            // that word's address, so the second word can be read at V0 + 4.
            if ((int)c.V1 >= 0)
            {
                baseA = c.V0;
                c.V0 = c.V0 - 22520u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 2, (short)(-22520), c.V0, baseA);
                }
            }
            else
            {
                baseB = c.V0;
                c.V0 = c.V0 - 22520u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 2, (short)(-22520), c.V0, baseB);
                }
                oldV1b = c.V1;
                c.V1 = c.V1 + 255u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(3, 3, (short)255, c.V1, oldV1b);
                }
            }
            uint address = c.V0 + 4u;
            c.V0 = e.ReadU32(address);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, address, c.V0);
            }
            // A2 is taken from the first word before the second word's own sign adjustment runs,
            // so the two adjustments never affect each other.
            if ((int)c.V0 >= 0)
            {
                srcA2A = c.V1;
                c.A2 = c.V1 >> 8;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Srl(6, 3, 8, c.A2, srcA2A);
                }
            }
            else
            {
                srcA2B = c.V1;
                c.A2 = c.V1 >> 8;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Srl(6, 3, 8, c.A2, srcA2B);
                }
                oldV0b = c.V0;
                c.V0 = c.V0 + 255u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 2, (short)255, c.V0, oldV0b);
                }
            }
            srcA3 = c.V0;
            c.A3 = c.V0 >> 8;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Srl(7, 2, 8, c.A3, srcA3);
            }
            // All four arguments are cut to 16 bits, which keeps the signed quotients from the
            // logical shifts as 16-bit two's-complement values.
            maskA0 = c.S0;
            c.A0 = c.S0 & 65535u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Andi(4, 16, (ushort)65535, c.A0, maskA0);
            }
            maskA1 = c.A1;
            c.A1 = c.A1 & 65535u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Andi(5, 5, (ushort)65535, c.A1, maskA1);
            }
            maskA2 = c.A2;
            c.A2 = c.A2 & 65535u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Andi(6, 6, (ushort)65535, c.A2, maskA2);
            }
            maskA3 = c.A3;
            c.A3 = c.A3 & 65535u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Andi(7, 7, (ushort)65535, c.A3, maskA3);
            }
            c.RA = 2148577020u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            // A0 is the value from offset 88, A1 is the offset 92 value minus 16, and A2 and A3
            // come from the global pair. The V0 result is held in S0, and its low 16 bits drive
            // the banding below.
            CastlevaniaChronicles_main.func_80012B8C(c, m);
            c.S0 = c.V0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(16, 2, c.S0);
            }
            maskV1 = c.S0;
            c.V1 = c.S0 & 65535u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Andi(3, 16, (ushort)65535, c.V1, maskV1);
            }
            // The low 16 bits are snapped into bands: below 48 becomes 48, 48 to 95 keeps the
            // returned value, 96 to 127 becomes 96, 128 to 159 becomes 160, 160 to 207 keeps it,
            // and 208 or more becomes 208. For example, 112 becomes 96 and 140 becomes 160. A0 is
            // set to S1 on every path.
            cmp48 = c.V1;
            c.V0 = c.V1 < 48u ? 1u : 0u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sltiu(2, 3, (ushort)48, c.V0, cmp48);
            }
            if (c.V0 != 0u)
            {
                cmp96A = c.V1;
                c.V0 = c.V1 < 96u ? 1u : 0u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sltiu(2, 3, (ushort)96, c.V0, cmp96A);
                }
                c.S0 = 48u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(16, c.S0);
                }
                c.A0 = c.S1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(4, 17, c.A0);
                }
            }
            else
            {
                cmp96B = c.V1;
                c.V0 = c.V1 < 96u ? 1u : 0u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sltiu(2, 3, (ushort)96, c.V0, cmp96B);
                }
                // In the 48 to 95 range S0 keeps the full returned word, not just its low 16 bits.
                // A1 is masked after the banding, so only those bits reach func_8010C74C.
                if (c.V0 != 0u)
                {
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(4, 17, c.A0);
                    }
                }
                else
                {
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(4, 17, c.A0);
                    }
                    cmp128 = c.V1;
                    c.V0 = c.V1 < 128u ? 1u : 0u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sltiu(2, 3, (ushort)128, c.V0, cmp128);
                    }
                    if (c.V0 != 0u)
                    {
                        cmp160A = c.V1;
                        c.V0 = c.V1 < 160u ? 1u : 0u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sltiu(2, 3, (ushort)160, c.V0, cmp160A);
                        }
                        c.S0 = 96u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(16, c.S0);
                        }
                        c.A0 = c.S1;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(4, 17, c.A0);
                        }
                    }
                    else
                    {
                        cmp160B = c.V1;
                        c.V0 = c.V1 < 160u ? 1u : 0u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sltiu(2, 3, (ushort)160, c.V0, cmp160B);
                        }
                        if (c.V0 != 0u)
                        {
                            cmp208A = c.V1;
                            c.V0 = c.V1 < 208u ? 1u : 0u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sltiu(2, 3, (ushort)208, c.V0, cmp208A);
                            }
                            c.S0 = 160u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(16, c.S0);
                            }
                            c.A0 = c.S1;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Move(4, 17, c.A0);
                            }
                        }
                        else
                        {
                            cmp208B = c.V1;
                            c.V0 = c.V1 < 208u ? 1u : 0u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sltiu(2, 3, (ushort)208, c.V0, cmp208B);
                            }
                            // Only 208 and above are clamped; values from 160 to 207 fall through
                            // with S0 unchanged.
                            if (c.V0 == 0u)
                            {
                                c.S0 = 208u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(16, c.S0);
                                }
                            }
                        }
                    }
                }
            }
            // This is the first of three calls with the banded value, followed by calls with that
            // value plus 16 and minus 16, each masked to 16 bits. A band of 96 therefore gives
            // calls with 96, 112 and 80.
            maskS0 = c.S0;
            c.A1 = c.S0 & 65535u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Andi(5, 16, (ushort)65535, c.A1, maskS0);
            }
            c.RA = 2148577116u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            // Each call receives the structure in A0 and the value in A1. S0 and S1 are read again
            // afterwards to build the next pair of arguments.
            func_8010C74C(c, m);
            plus16 = c.S0;
            c.A1 = c.S0 + 16u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(5, 16, (short)16, c.A1, plus16);
            }
            c.A0 = c.S1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(4, 17, c.A0);
            }
            maskPlus16 = c.A1;
            c.A1 = c.A1 & 65535u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Andi(5, 5, (ushort)65535, c.A1, maskPlus16);
            }
            c.RA = 2148577132u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            func_8010C74C(c, m);
            minus16 = c.S0;
            c.A1 = c.S0 - 16u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(5, 16, (short)(-16), c.A1, minus16);
            }
            c.A0 = c.S1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(4, 17, c.A0);
            }
            maskMinus16 = c.A1;
            c.A1 = c.A1 & 65535u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Andi(5, 5, (ushort)65535, c.A1, maskMinus16);
            }
            c.RA = 2148577148u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            func_8010C74C(c, m);
            // Byte 2 of the structure gates two more calls, with S0 - 8 and S0 + 8, which run only
            // when the byte is below 31. The 63 written by func_8010AFC0 skips them. The byte load
            // clears register 2's PGXP shadow instead of tracking it.
            c.V0 = e.ReadU8(c.S1 + 2u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(2);
            }
            cmp31 = c.V0;
            c.V0 = c.V0 < 31u ? 1u : 0u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sltiu(2, 2, (ushort)31, c.V0, cmp31);
            }
            // When the byte is 31 or more, only A0 is reloaded and no call follows, so V0 keeps
            // the 0 from the comparison.
            if (c.V0 == 0u)
            {
                c.A0 = c.S1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(4, 17, c.A0);
                }
            }
            else
            {
                c.A0 = c.S1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(4, 17, c.A0);
                }
                minus8 = c.S0;
                c.A1 = c.S0 - 8u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(5, 16, (short)(-8), c.A1, minus8);
                }
                maskMinus8 = c.A1;
                c.A1 = c.A1 & 65535u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(5, 5, (ushort)65535, c.A1, maskMinus8);
                }
                c.RA = 2148577180u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                func_8010C74C(c, m);
                plus8 = c.S0;
                c.A1 = c.S0 + 8u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(5, 16, (short)8, c.A1, plus8);
                }
                c.A0 = c.S1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(4, 17, c.A0);
                }
                maskPlus8 = c.A1;
                c.A1 = c.A1 & 65535u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(5, 5, (ushort)65535, c.A1, maskPlus8);
                }
                c.RA = 2148577196u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                func_8010C74C(c, m);
            }
            // Restores RA, S1 and S0 from the frame and releases it. V0 is 0 if the extra calls
            // were skipped, and otherwise holds the last callee's result.
            c.RA = e.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, c.SP + 24u, c.RA);
            }
            c.S1 = e.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            }
            c.S0 = e.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            }
            oldSp = c.SP;
            c.SP = c.SP + 32u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, (short)32, c.SP, oldSp);
            }
        }

        /// <summary>
        /// Writes starting values into the structure at A0 and one global word, without calling
        /// anything. Its 16-byte frame is opened and closed but never stored to.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010AFC0(CpuContext c, IMemory m)
        {
            PSMemory e = (PSMemory)m;
            uint oldSp;
            uint zeroReg;
            uint frameSp;
            oldSp = c.SP;
            c.SP = c.SP - 16u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, (short)(-16), c.SP, oldSp);
            }
            // The constant truncated to 16 bits is 0xFFF0, which is -16 as a signed halfword,
            // stored at offset 18. Offsets 22 and 24 then get 32 and 48.
            c.V0 = 4294967280u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            e.WriteU16(c.A0 + 18u, (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.A0 + 18u, c.V0);
            }
            c.V0 = 32u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            e.WriteU16(c.A0 + 22u, (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.A0 + 22u, c.V0);
            }
            c.V0 = 48u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            e.WriteU16(c.A0 + 24u, (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.A0 + 24u, c.V0);
            }
            c.V0 = 1u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            // Byte stores are reported through InvalidateMem rather than a tracked store call like
            // the halfword and word stores.
            e.WriteU8(c.A0 + 4u, (byte)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.A0 + 4u, c.V0);
            }
            zeroReg = 0u;
            // Offset 88 gets 32768 and offset 92 gets -30, shown unsigned as 4294967266. After
            // func_8010AE6C divides by 256, these become 128 and 0.
            c.V0 = 32768u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Ori(2, 0, (ushort)32768, c.V0, zeroReg);
            }
            e.WriteU32(c.A0 + 88u, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.A0 + 88u, c.V0);
            }
            c.V0 = 4294967266u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            e.WriteU32(c.A0 + 92u, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.A0 + 92u, c.V0);
            }
            // The 63 is written to byte 2. V1 takes the global base while V0 still holds 63, and
            // V0 is then reloaded with 16 for the global store further down.
            c.V0 = 63u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            c.V1 = 2147876864u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(3, c.V1);
            }
            e.WriteU8(c.A0 + 2u, (byte)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.A0 + 2u, c.V0);
            }
            c.V0 = 16u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            // Clears the halfwords at 20 and 84, bytes 3 and 5, and the words at 96 and 100. These
            // are stores of register 0, tracked as such.
            e.WriteU16(c.A0 + 20u, (ushort)0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(0, c.A0 + 20u, 0u);
            }
            e.WriteU16(c.A0 + 84u, (ushort)0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(0, c.A0 + 84u, 0u);
            }
            e.WriteU8(c.A0 + 3u, (byte)0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.A0 + 3u, 0u);
            }
            e.WriteU32(c.A0 + 96u, 0u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(0, c.A0 + 96u, 0u);
            }
            e.WriteU32(c.A0 + 100u, 0u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(0, c.A0 + 100u, 0u);
            }
            // The 16 in V0 goes to a global word at the base minus 28032, outside the structure.
            // On return, V0 and V1 still hold 16 and that base.
            e.WriteU32(c.V1 - 28032u, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.V1 - 28032u, c.V0);
            }
            e.WriteU8(c.A0 + 5u, (byte)0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.A0 + 5u, 0u);
            }
            // Releases the 16-byte frame, which this routine never used.
            frameSp = c.SP;
            c.SP = c.SP + 16u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, (short)16, c.SP, frameSp);
            }
        }
    }
}
