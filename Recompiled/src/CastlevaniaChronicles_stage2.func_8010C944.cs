/*
 * Updates the object whose address arrives in A0, working on a shared CpuContext and emulated
 * memory, with each register step followed by a matching PgxpCpu call whenever Pgxp.CpuTracking is
 * on. It bumps a 16-bit counter in the object and, while a global word stays below 256, advances
 * that word by 2. When bit 0 of another global word is set, it also builds a small request on its
 * own stack and hands it to func_8002921C, using func_80014754's result. When the counter reaches
 * exactly 256, it sends a second, fixed request and calls func_800193B8. Every call then steps
 * four 16-byte records in the object and copies two words of the last record to offsets 88 and 92.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using static RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage2 {
    /// <summary>
    /// All inputs and outputs pass through the register context and memory. S0 and RA are saved to
    /// and restored from a 40-byte stack frame around the body, so callers see them unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010C944(CpuContext c, IMemory m) {
        // The cast gives access to the typed 8-, 16- and 32-bit reads and writes used below. It
        // assumes the memory passed in is a PSMemory.
        var e = (PSMemory)(object)m;
        uint src;
        uint lhs;
        uint rhs;
        // src keeps the old SP for the tracking call. The frame holds saved S0 at +32, saved RA at
        // +36, and the request block at +16 to +25 that is handed to func_8002921C.
        src = c.SP;
        c.SP = c.SP - 40u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, unchecked((short)(-40)), c.SP, src);
        }
        e.WriteU32(c.SP + 32u, c.S0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(16, c.SP + 32u, c.S0);
        }
        // The object pointer moves into S0 because A0 is reused as a base address and as an
        // argument for the calls below.
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(16, 4, c.S0);
        }
        c.A0 = 2148663296u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(4, c.A0);
        }
        e.WriteU32(c.SP + 36u, c.RA);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(31, c.SP + 36u, c.RA);
        }
        // ReadU16 zero-extends, so the counter is taken as 0 to 65535. The 16-bit store after the
        // increment wraps 65535 back to 0.
        c.V0 = e.ReadU16(c.S0 + 86u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(2, c.S0 + 86u, c.V0);
        }
        // The word at A0+3796 is only advanced while it is below 256.
        c.V1 = e.ReadU32(c.A0 + 3796u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(3, c.A0 + 3796u, c.V1);
        }
        src = c.V0;
        c.V0 = c.V0 + 1u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(2, 2, unchecked((short)1), c.V0, src);
        }
        e.WriteU16(c.S0 + 86u, (ushort)c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(2, c.S0 + 86u, c.V0);
        }
        src = c.V1;
        // Signed compare: the word counts as below 256 even if it is negative. At 256 or above,
        // the whole block is skipped and the word is not written.
        c.V0 = (int)c.V1 < (int)256 ? 1u : 0u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Slti(2, 3, unchecked((short)256), c.V0, src);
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
            // Bit 0 of this global word decides whether a request is sent. The word is read before
            // the step of 2 is stored.
            var address = c.V0 - 27912u;
            c.V0 = e.ReadU32(address);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, address, c.V0);
            }
            src = c.V1;
            c.V1 = c.V1 + 2u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(3, 3, unchecked((short)2), c.V1, src);
            }
            src = c.V0;
            c.V0 = c.V0 & 1u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Andi(2, 2, unchecked((ushort)1), c.V0, src);
            }
            if (c.V0 == 0u) {
                // Both branches store the word plus 2. Starting from 0 it reaches 256 after 128
                // steps and then stays there.
                e.WriteU32(c.A0 + 3796u, c.V1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(3, c.A0 + 3796u, c.V1);
                }
            } else {
                e.WriteU32(c.A0 + 3796u, c.V1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(3, c.A0 + 3796u, c.V1);
                }
                // 56 is the second word of the stack request block. It is written before
                // func_80014754 runs and read later through the pointer passed to func_8002921C.
                c.V0 = 56u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                e.WriteU32(c.SP + 20u, c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2, c.SP + 20u, c.V0);
                }
                // RA is set to a fixed return address before each call. The saved RA from the
                // frame is reloaded at the end.
                c.RA = 2148583828u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                CastlevaniaChronicles_main.func_80014754(c, m
                );
                // V1 keeps the full result. V0 is used to compute the result rounded toward zero
                // to a multiple of 64.
                c.V1 = c.V0;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(3, 2, c.V1);
                }
                // For a non-negative result, a shift right by 6 already truncates.
                if ((int)c.V1 >= 0) {
                    src = c.V0;
                    c.V0 = (uint)(((int)((int)c.V0)) >> ((int)(6 & 31)));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sra(2, 2, 6, c.V0, src);
                    }
                } else {
                    src = c.V0;
                    c.V0 = (uint)(((int)((int)c.V0)) >> ((int)(6 & 31)));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sra(2, 2, 6, c.V0, src);
                    }
                    // For a negative result, the first shift is overwritten. Adding 63 before the
                    // shift makes it round toward zero instead of down. For example, with -100 you
                    // get (-100+63)>>6 = -37>>6 = -1, not -2.
                    src = c.V1;
                    c.V0 = c.V1 + 63u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(2, 3, unchecked((short)63), c.V0, src);
                    }
                    src = c.V0;
                    c.V0 = (uint)(((int)((int)c.V0)) >> ((int)(6 & 31)));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sra(2, 2, 6, c.V0, src);
                    }
                }
                src = c.V0;
                c.V0 = c.V0 << (int)(6 & 31);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 2, 6, c.V0, src);
                }
                // result minus (result/64)*64 gives the remainder with the sign of the result. For
                // example, 130 gives 130-128 = 2, and -100 gives -100-(-64) = -36.
                lhs = c.V1;
                rhs = c.V0;
                c.V0 = (uint)((int)lhs - (int)rhs);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sub(2, 3, 2, c.V0, lhs, rhs);
                }
                src = c.V0;
                // The first word of the request becomes 4000 plus that remainder. The examples
                // give 4002 and 3964.
                c.V0 = c.V0 + 4000u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 2, unchecked((short)4000), c.V0, src);
                }
                e.WriteU32(c.SP + 16u, c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2, c.SP + 16u, c.V0);
                }
                src = c.SP;
                // func_8002921C receives a pointer to the block at SP+16, which holds the word
                // from above and 56 at SP+20.
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, src);
                }
                c.RA = 2148583872u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                CastlevaniaChronicles_main.func_8002921C(c, m
                );
                c.A2 = c.V0;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(6, 2, c.A2);
                }
                c.V0 = unchecked((uint)(-1));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                // A result of -1 means nothing is stored. A1 is loaded with 262144 either way, but
                // only a valid result gets the flags ORed in and written.
                if (c.A2 == c.V0) {
                    c.A1 = 262144u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(5, c.A1);
                    }
                } else {
                    c.A1 = 262144u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(5, c.A1);
                    }
                    src = c.A1;
                    // 262144 | 49152 = 311296, the value written for this first request.
                    c.A1 = c.A1 | 49152u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Ori(5, 5, unchecked((ushort)49152), c.A1, src);
                    }
                    c.A0 = 2147876864u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(4, c.A0);
                    }
                    src = c.A0;
                    c.A0 = c.A0 - 22456u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(4, 4, unchecked((short)(-22456)), c.A0, src);
                    }
                    // These shifts, adds and subtracts multiply the returned index by 180: 2x+x =
                    // 3x, times 16 = 48x, minus 3x = 45x, times 4 = 180x. For example, index 2
                    // gives an offset of 360.
                    src = c.A2;
                    c.V1 = c.A2 << (int)(1 & 31);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(3, 6, 1, c.V1, src);
                    }
                    lhs = c.V1;
                    rhs = c.A2;
                    c.V1 = (uint)(lhs + rhs);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(3, 3, 6, c.V1, lhs, rhs);
                    }
                    src = c.V1;
                    c.V0 = c.V1 << (int)(4 & 31);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2, 3, 4, c.V0, src);
                    }
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = (uint)(lhs - rhs);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                    }
                    src = c.V0;
                    c.V0 = c.V0 << (int)(2 & 31);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2, 2, 2, c.V0, src);
                    }
                    // The entry address is the base (A0 minus 22456) plus 180 times the index. The
                    // value goes into that entry's word at +92.
                    lhs = c.V0;
                    rhs = c.A0;
                    c.V0 = (uint)(lhs + rhs);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(2, 2, 4, c.V0, lhs, rhs);
                    }
                    e.WriteU32(c.V0 + 92u, c.A1);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(5, c.V0 + 92u, c.A1);
                    }
                }
            }
        }
        // The counter is read again after the increment, so this path runs only on the call where
        // it becomes exactly 256. It runs again only after a 16-bit wrap brings it back to 256.
        c.V1 = e.ReadU16(c.S0 + 86u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(3, c.S0 + 86u, c.V1);
        }
        c.V0 = 256u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(2, c.V0);
        }
        if (c.V1 != c.V0) {
            // T2 is the loop counter for the four-record pass below and must start at 0 on both
            // paths.
            c.T2 = 0u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(10, 0, c.T2);
            }
        } else {
            c.T2 = 0u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(10, 0, c.T2);
            }
            src = c.SP;
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, src);
            }
            // The second request uses fixed values: 3904 at SP+16, 43 at SP+20, and the byte 154
            // at SP+25. It uses the same SP+16 block as the first request.
            c.V0 = 43u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            e.WriteU32(c.SP + 20u, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.SP + 20u, c.V0);
            }
            c.V0 = 3904u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            e.WriteU32(c.SP + 16u, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.SP + 16u, c.V0);
            }
            c.V0 = 154u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            // This is a single byte, so the tracking call invalidates that memory instead of
            // recording a full store.
            e.WriteU8(c.SP + 25u, (byte)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.SP + 25u, c.V0);
            }
            c.RA = 2148583976u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            CastlevaniaChronicles_main.func_8002921C(c, m
            );
            c.A2 = c.V0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(6, 2, c.A2);
            }
            c.V0 = unchecked((uint)(-1));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            // This uses the same rules as the first request: skip on -1, otherwise write into the
            // 180-byte entry for the index, here with 262144 | 16384 = 278528.
            if (c.A2 == c.V0) {
                c.A1 = 262144u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(5, c.A1);
                }
            } else {
                c.A1 = 262144u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(5, c.A1);
                }
                src = c.A1;
                c.A1 = c.A1 | 16384u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Ori(5, 5, unchecked((ushort)16384), c.A1, src);
                }
                c.A0 = 2147876864u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(4, c.A0);
                }
                src = c.A0;
                c.A0 = c.A0 - 22456u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(4, 4, unchecked((short)(-22456)), c.A0, src);
                }
                src = c.A2;
                c.V1 = c.A2 << (int)(1 & 31);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(3, 6, 1, c.V1, src);
                }
                lhs = c.V1;
                rhs = c.A2;
                c.V1 = (uint)(lhs + rhs);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(3, 3, 6, c.V1, lhs, rhs);
                }
                src = c.V1;
                c.V0 = c.V1 << (int)(4 & 31);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 3, 4, c.V0, src);
                }
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = (uint)(lhs - rhs);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                }
                src = c.V0;
                c.V0 = c.V0 << (int)(2 & 31);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 2, 2, c.V0, src);
                }
                lhs = c.V0;
                rhs = c.A0;
                c.V0 = (uint)(lhs + rhs);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(2, 2, 4, c.V0, lhs, rhs);
                }
                e.WriteU32(c.V0 + 92u, c.A1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(5, c.V0 + 92u, c.A1);
                }
            }
            // func_800193B8 is passed 10000 in A0.
            c.A0 = 10000u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(4, c.A0);
            }
            c.RA = 2148584040u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            CastlevaniaChronicles_main.func_800193B8(c, m
            );
            // T2 is zeroed again after the call because func_800193B8 shares the register context
            // and may leave T2 changed.
            c.T2 = 0u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(10, 0, c.T2);
            }
        }
        // T3 = 327680 | 12287 = 339967, the largest value of a record's fourth word at which that
        // record is still updated.
        c.T3 = 327680u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(11, c.T3);
        }
        src = c.T3;
        c.T3 = c.T3 | 12287u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Ori(11, 11, unchecked((ushort)12287), c.T3, src);
        }
        // T0, T1, A3 and A2 start at offsets 0, 4, 8 and 12. With the +116 in each access, they
        // address words 0 to 3 of the record at S0+116+16i. Each offset grows by 16 per pass.
        c.T1 = 4u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(9, c.T1);
        }
        c.T0 = c.S0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(8, 16, c.T0);
        }
        c.A3 = 8u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(7, c.A3);
        }
        c.A2 = 12u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(6, c.A2);
        }
        // The loop runs exactly four times, for records at S0+116, +132, +148 and +164.
        while (true) {
            Poll(c, m);
            lhs = c.S0;
            rhs = c.A2;
            c.A1 = lhs + rhs;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(5, 16, 6, c.A1, lhs, rhs);
            }
            // This reads word 3 of the current record. A value above 339967 (signed compare)
            // leaves the record unchanged for this call.
            c.V0 = e.ReadU32(c.A1 + 116u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.A1 + 116u, c.V0);
            }
            lhs = c.T3;
            rhs = c.V0;
            c.V0 = (int)lhs < (int)rhs ? 1u : 0u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slt(2, 11, 2, c.V0, lhs, rhs);
            }
            if (c.V0 != 0u) {
                lhs = c.S0;
                rhs = c.A3;
                c.A0 = lhs + rhs;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(4, 16, 7, c.A0, lhs, rhs);
                }
            } else {
                lhs = c.S0;
                rhs = c.A3;
                c.A0 = lhs + rhs;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(4, 16, 7, c.A0, lhs, rhs);
                }
                // Word 2 gains word 0 shifted right by 2 (arithmetic). For example, word 0 = -20
                // adds -5.
                c.V0 = e.ReadU32(c.T0 + 116u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, c.T0 + 116u, c.V0);
                }
                c.V1 = e.ReadU32(c.A0 + 116u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(3, c.A0 + 116u, c.V1);
                }
                src = c.V0;
                c.V0 = (uint)(((int)((int)c.V0)) >> ((int)(2 & 31)));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sra(2, 2, 2, c.V0, src);
                }
                lhs = c.V1;
                rhs = c.V0;
                c.V1 = (uint)(lhs + rhs);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                }
                e.WriteU32(c.A0 + 116u, c.V1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(3, c.A0 + 116u, c.V1);
                }
                // Word 3 then gains word 1. This uses word 1's value from before this call's
                // increase.
                lhs = c.S0;
                rhs = c.T1;
                c.A0 = (uint)(lhs + rhs);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(4, 16, 9, c.A0, lhs, rhs);
                }
                c.V0 = e.ReadU32(c.A1 + 116u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, c.A1 + 116u, c.V0);
                }
                c.V1 = e.ReadU32(c.A0 + 116u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(3, c.A0 + 116u, c.V1);
                }
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = (uint)(lhs + rhs);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                }
                e.WriteU32(c.A1 + 116u, c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2, c.A1 + 116u, c.V0);
                }
                // Word 1 grows by 48 on each update, so each later call adds 48 more to word 3
                // than the call before.
                c.V0 = e.ReadU32(c.A0 + 116u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, c.A0 + 116u, c.V0);
                }
                src = c.V0;
                c.V0 = c.V0 + 48u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 2, unchecked((short)48), c.V0, src);
                }
                e.WriteU32(c.A0 + 116u, c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2, c.A0 + 116u, c.V0);
                }
            }
            src = c.T1;
            c.T1 = c.T1 + 16u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(9, 9, unchecked((short)16), c.T1, src);
            }
            src = c.T0;
            c.T0 = c.T0 + 16u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(8, 8, unchecked((short)16), c.T0, src);
            }
            src = c.A3;
            c.A3 = c.A3 + 16u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(7, 7, unchecked((short)16), c.A3, src);
            }
            // T2 counts finished records. The exit test runs after the offsets have moved on, so
            // the loop leaves after the fourth record.
            src = c.T2;
            c.T2 = c.T2 + 1u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(10, 10, unchecked((short)1), c.T2, src);
            }
            src = c.T2;
            c.V0 = (int)c.T2 < (int)4 ? 1u : 0u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slti(2, 10, unchecked((short)4), c.V0, src);
            }
            if (c.V0 == 0u) {
                break;
            }
            src = c.A2;
            c.A2 = c.A2 + 16u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(6, 6, unchecked((short)16), c.A2, src);
            }
        }
        src = c.A2;
        c.A2 = c.A2 + 16u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(6, 6, unchecked((short)16), c.A2, src);
        }
        // Offsets 172 and 176 are words 2 and 3 of the last record, at S0+164. They are copied
        // after the loop, so they hold this call's updated values.
        c.V0 = e.ReadU32(c.S0 + 172u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(2, c.S0 + 172u, c.V0);
        }
        c.V1 = e.ReadU32(c.S0 + 176u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(3, c.S0 + 176u, c.V1);
        }
        e.WriteU32(c.S0 + 88u, c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(2, c.S0 + 88u, c.V0);
        }
        e.WriteU32(c.S0 + 92u, c.V1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(3, c.S0 + 92u, c.V1);
        }
        // RA and S0 are restored from the frame before SP is raised by the same 40 bytes it was
        // lowered.
        c.RA = e.ReadU32(c.SP + 36u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(31, c.SP + 36u, c.RA);
        }
        c.S0 = e.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(16, c.SP + 32u, c.S0);
        }
        src = c.SP;
        c.SP = c.SP + 40u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, unchecked((short)40), c.SP, src);
        }
        return;
    }
}
