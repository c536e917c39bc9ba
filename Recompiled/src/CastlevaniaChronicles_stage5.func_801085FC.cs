/*
 * Picks one of several ways to update the object addressed by S1 and a block of globals around
 * 0x8011B3xx, based on the incoming V0 and V1 registers and the halfword at 0x8011B3B6, and then
 * tail-calls func_80108978, func_80108974 or func_80108970. CheckModeThree runs first on every
 * path: when that halfword equals 3 it installs a table pointer and reports this through A2, and
 * the caller then hands off to func_80108978. Otherwise the path writes a value to S1+0x60 and
 * adjusts bit 15 of the word at S1+0x74. It then reaches LoadNextEntry or the equivalent inline
 * code, which stores a table pointer at 0x8011B3BC, resets the index at 0x8011B3F6 and calls
 * LoadEntryBytes to read a two-byte entry. The helpers pass data only through CpuContext registers
 * and memory, so each relies on registers left set by the one before. Register and memory updates
 * are mirrored to PgxpCpu under the MIPS register numbers when Pgxp.CpuTracking is on.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage5
    {
        /// <summary>
        /// Three-way dispatch: a nonzero V0 takes the first branch, a zero V0 with bit 1 of V1 set
        /// takes the second, and anything else runs the inline path at the end. Each branch ends in
        /// a tail call, so nothing runs after the call and the callee sees the registers exactly as
        /// left here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801085FC(CpuContext ctx, IMemory memory) {
            // The cast gives typed reads and writes, while the untyped memory is what gets passed
            // on to the called functions.
            PSMemory mem = (PSMemory)(object)memory;
            // A nonzero V0 selects the first branch; the V0 == 0 side only reloads V0 and
            // continues at the bit-1 test of V1.
            if (ctx.V0 == 0U) {
                ctx.V0 = 2148663296U /* 0x80120000 */;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, ctx.V0);
                }
            }
            else {
                ctx.V0 = 2148663296U /* 0x80120000 */;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, ctx.V0);
                }
                // A0 gets the halfword at 0x8011B3B6 (0x80120000 minus 19530). CheckModeThree
                // compares it with 3 and leaves A2 as 1 on a match and 0 otherwise.
                ctx.A0 = mem.ReadU16(ctx.V0 - 19530U /* 0xffffb3b6 */);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(4, ctx.V0 - 19530U /* 0xffffb3b6 */, ctx.A0);
                }
                CheckModeThree(ctx, mem);
                // A2 of 1 means CheckModeThree already set up the table at 0x8010E54C and set bit
                // 15 of S1+0x74, so control leaves for func_80108978 with V0 reset to 0x80120000.
                if (ctx.A2 != 0U) {
                    ctx.V0 = 2148663296U /* 0x80120000 */;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(2, ctx.V0);
                    }
                    func_80108978(ctx, memory);
                    return;
                }
                // ClearHighFlag keeps only bits 0-14 of S1+0x74 and leaves the byte at S1+6 in V1,
                // which the next test reads, so the caller's V1 is lost here.
                ClearHighFlag(ctx, mem);
                // If S1+6 is nonzero, S1+0x60 gets 0xFFFFFF40 (-192 as a signed word) and bit 15
                // of S1+0x74 is set again. If it is zero, S1+0x60 gets 0xFFFFFC80 (-896) and bit
                // 15 stays clear.
                if (ctx.V1 != 0U) {
                    ctx.V0 = mem.ReadU32(ctx.S1 + 116U /* 0x74 */);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2, ctx.S1 + 116U /* 0x74 */, ctx.V0);
                    }
                    ctx.V1 = 4294967104U /* 0xffffff40 */;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(3, ctx.V1);
                    }
                    mem.WriteU32(ctx.S1 + 96U /* 0x60 */, ctx.V1);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(3, ctx.S1 + 96U /* 0x60 */, ctx.V1);
                    }
                    uint flags = ctx.V0;
                    ctx.V0 = ctx.V0 | 32768U;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Ori(2, 2, 32768 /* 0x8000 */, ctx.V0, flags);
                    }
                    mem.WriteU32(ctx.S1 + 116U /* 0x74 */, ctx.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(2, ctx.S1 + 116U /* 0x74 */, ctx.V0);
                    }
                }
                else {
                    ctx.V0 = 4294966912U /* 0xfffffc80 */;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, ctx.V0);
                    }
                    mem.WriteU32(ctx.S1 + 96U /* 0x60 */, ctx.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(2, ctx.S1 + 96U /* 0x60 */, ctx.V0);
                    }
                }
                // Common tail for this branch; it first checks whether 0x8011B3B6 already equals 1
                // before loading a new entry.
                LoadNextEntry(ctx, mem, memory);
                return;
            }

            // Reached only when V0 was zero; bit 1 of the caller's V1 picks the next branch.
            // Example: V1 = 6 gives 6 & 2 = 2, nonzero, so the branch below runs; V1 = 5 gives 0
            // and falls through to the inline path.
            uint state = ctx.V1;
            ctx.V0 = ctx.V1 & 2U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Andi(2, 3, 2, ctx.V0, state);
            }
            if (ctx.V0 == 0U) {
                ctx.V0 = 2148663296U /* 0x80120000 */;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, ctx.V0);
                }
            }
            else {
                ctx.V0 = 2148663296U /* 0x80120000 */;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, ctx.V0);
                }
                ctx.A0 = mem.ReadU16(ctx.V0 - 19530U /* 0xffffb3b6 */);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(4, ctx.V0 - 19530U /* 0xffffb3b6 */, ctx.A0);
                }
                CheckModeThree(ctx, mem);
                if (ctx.A2 != 0U) {
                    ctx.V0 = 2148663296U /* 0x80120000 */;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(2, ctx.V0);
                    }
                    func_80108978(ctx, memory);
                    return;
                }
                // As in the first branch, V1 now holds the byte at S1+6 rather than the caller's
                // value.
                ClearHighFlag(ctx, mem);
                ctx.V0 = 1U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, ctx.V0);
                }
                // If S1+6 is not 1 (including 0), S1+0x60 gets +192 and bit 15 of S1+0x74 is set.
                // If it is 1, S1+0x60 gets 384 and bit 15 stays clear. The first branch uses the
                // negative values -192 and -896 instead.
                if (ctx.V1 != ctx.V0) {
                    ctx.V1 = 192U /* 0xc0 */;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(3, ctx.V1);
                    }
                    ctx.V0 = mem.ReadU32(ctx.S1 + 116U /* 0x74 */);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2, ctx.S1 + 116U /* 0x74 */, ctx.V0);
                    }
                    mem.WriteU32(ctx.S1 + 96U /* 0x60 */, ctx.V1);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(3, ctx.S1 + 96U /* 0x60 */, ctx.V1);
                    }
                    uint flags = ctx.V0;
                    ctx.V0 = ctx.V0 | 32768U;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Ori(2, 2, 32768 /* 0x8000 */, ctx.V0, flags);
                    }
                    mem.WriteU32(ctx.S1 + 116U /* 0x74 */, ctx.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(2, ctx.S1 + 116U /* 0x74 */, ctx.V0);
                    }
                }
                else {
                    // This 192 is never stored on this side; LoadNextEntry overwrites V1 before
                    // reading it.
                    ctx.V1 = 192U /* 0xc0 */;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(3, ctx.V1);
                    }
                    ctx.V0 = 384U /* 0x180 */;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, ctx.V0);
                    }
                    mem.WriteU32(ctx.S1 + 96U /* 0x60 */, ctx.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(2, ctx.S1 + 96U /* 0x60 */, ctx.V0);
                    }
                }
                LoadNextEntry(ctx, mem, memory);
                return;
            }

            // Inline path. A3 keeps 0x80120000 through CheckModeThree, which does not touch it, so
            // the later reads and the final write of 0x8011B3B6 can still use it.
            ctx.A3 = 2148663296U /* 0x80120000 */;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(7, ctx.A3);
            }
            ctx.A0 = mem.ReadU16(ctx.A3 - 19530U /* 0xffffb3b6 */);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(4, ctx.A3 - 19530U /* 0xffffb3b6 */, ctx.A0);
            }
            CheckModeThree(ctx, mem);
            if (ctx.A2 != 0U) {
                ctx.V0 = 2148663296U /* 0x80120000 */;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, ctx.V0);
                }
                func_80108978(ctx, memory);
                return;
            }
            ctx.V0 = 2148663296U /* 0x80120000 */;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, ctx.V0);
            }
            // The halfword is read again after CheckModeThree. A zero value hands off to
            // func_80108974 with V1 = 0x80120000 and no entry is loaded.
            ctx.V0 = mem.ReadU16(ctx.A3 - 19530U /* 0xffffb3b6 */);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, ctx.A3 - 19530U /* 0xffffb3b6 */, ctx.V0);
            }
            if (ctx.V0 == 0U) {
                ctx.V1 = 2148663296U /* 0x80120000 */;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(3, ctx.V1);
                }
                func_80108974(ctx, memory);
                return;
            }
            ctx.V1 = 2148663296U /* 0x80120000 */;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(3, ctx.V1);
            }
            // The halfword at 0x8011B3E2 is set to 32 only if it is currently zero; a nonzero
            // value is kept. V0 ends as 32 either way but is overwritten below.
            ctx.V0 = mem.ReadU16(ctx.V1 - 19486U /* 0xffffb3e2 */);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, ctx.V1 - 19486U /* 0xffffb3e2 */, ctx.V0);
            }
            if (ctx.V0 != 0U) {
                ctx.V0 = 32U /* 0x20 */;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, ctx.V0);
                }
            }
            else {
                ctx.V0 = 32U /* 0x20 */;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, ctx.V0);
                }
                mem.WriteU16(ctx.V1 - 19486U /* 0xffffb3e2 */, (ushort)ctx.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, ctx.V1 - 19486U /* 0xffffb3e2 */, ctx.V0);
                }
            }
            // The entry table is at 0x80110000 minus 6848 = 0x8010E540. A2 and A1 are set to
            // 0x80120000 because LoadEntryBytes reaches the index and the table pointer through
            // them.
            ctx.V1 = 2148597760U /* 0x80110000 */;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(3, ctx.V1);
            }
            uint tableBase = ctx.V1;
            ctx.V0 = ctx.V1 - 6848U /* 0xffffe540 */;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2, 3, -6848, ctx.V0, tableBase);
            }
            ctx.A2 = 2148663296U /* 0x80120000 */;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(6, ctx.A2);
            }
            ctx.A1 = 2148663296U /* 0x80120000 */;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(5, ctx.A1);
            }
            // A0 = 1 is both the value written to 0x8011B3C4 and the bound used in the S1+6
            // comparison.
            ctx.A0 = 1U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(4, ctx.A0);
            }
            // S1+0x60 is zeroed on this path, whereas the other branches store -192, -896, 192 or
            // 384.
            mem.WriteU32(ctx.S1 + 96U /* 0x60 */, 0U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(0, ctx.S1 + 96U /* 0x60 */, 0U);
            }
            // The table pointer is stored at 0x8011B3BC, where LoadEntryBytes reads it back.
            mem.WriteU32(ctx.A2 - 19524U /* 0xffffb3bc */, ctx.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, ctx.A2 - 19524U /* 0xffffb3bc */, ctx.V0);
            }
            // First byte of the table; only its bit 7 is tested below.
            ctx.V0 = mem.ReadU8(ctx.V1 - 6848U /* 0xffffe540 */);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(2);
            }
            ctx.V1 = 2148663296U /* 0x80120000 */;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(3, ctx.V1);
            }
            // The index at 0x8011B3F6 is reset to 0, so LoadEntryBytes reads the first two-byte
            // entry.
            mem.WriteU16(ctx.A1 - 19466U /* 0xffffb3f6 */, 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(0, ctx.A1 - 19466U /* 0xffffb3f6 */, 0U);
            }
            uint header = ctx.V0;
            ctx.V0 = ctx.V0 & 128U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Andi(2, 2, 128 /* 0x80 */, ctx.V0, header);
            }
            mem.WriteU16(ctx.V1 - 19516U /* 0xffffb3c4 */, (ushort)ctx.A0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(4, ctx.V1 - 19516U /* 0xffffb3c4 */, ctx.A0);
            }
            // When bit 7 of the first table byte is set, S1+6 is replaced by (S1+6 < 1). A 0
            // becomes 1 and any nonzero value becomes 0, so the byte flips between zero and one.
            if (ctx.V0 != 0U) {
                ctx.V0 = mem.ReadU8(ctx.S1 + 6U /* 0x6 */);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(2);
                }
                uint current = ctx.V0;
                uint bound = ctx.A0;
                ctx.V0 = current < bound ? 1U : 0U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sltu(2, 2, 4, ctx.V0, current, bound);
                }
                mem.WriteU8(ctx.S1 + 6U /* 0x6 */, (byte)ctx.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(ctx.S1 + 6U /* 0x6 */, ctx.V0);
                }
            }
            // Leaves the entry's first byte in A0 (also stored at 0x8011B3B4), its second byte in
            // V1, and V0 = 0x80120000 for func_80108970.
            LoadEntryBytes(ctx, mem);
            // 0x8011B3B6 is reset to 0 here. LoadNextEntry sets it to 1 instead, and on a later
            // pass that value makes LoadNextEntry skip to func_80108974.
            mem.WriteU16(ctx.A3 - 19530U /* 0xffffb3b6 */, 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(0, ctx.A3 - 19530U /* 0xffffb3b6 */, 0U);
            }
            func_80108970(ctx, memory);
        }

        /// <summary>
        /// When A0 is not 3, returns with A2 = 0 and V0 = 3 and touches no memory. When A0 is 3, it
        /// sets A2 = 1, writes byte 1 to 0x8011B3E4 and byte 3 to 0x8011B3E5, and points 0x8011B3BC
        /// at the table at 0x8010E54C. It also zeroes the index at 0x8011B3F6, writes 1 to
        /// 0x8011B3C4, copies the table's first byte to 0x8011B3B4 and its second byte to
        /// 0x8011B3C2, and sets bit 15 of the word at S1+0x74.
        /// </summary>
        private static void CheckModeThree(CpuContext ctx, PSMemory mem) {
            ctx.V0 = 3U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, ctx.V0);
            }
            // A2 is cleared before the test so that a mismatch still reports 0 to the caller.
            ctx.A2 = 0U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(6, 0, ctx.A2);
            }
            if (ctx.A0 != ctx.V0) {
                return;
            }
            ctx.A2 = 1U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(6, ctx.A2);
            }
            ctx.V1 = 2148663296U /* 0x80120000 */;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(3, ctx.V1);
            }
            ctx.V0 = ctx.A2;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(2, 6, ctx.V0);
            }
            mem.WriteU8(ctx.V1 - 19484U /* 0xffffb3e4 */, (byte)ctx.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(ctx.V1 - 19484U /* 0xffffb3e4 */, ctx.V0);
            }
            ctx.V0 = 2148663296U /* 0x80120000 */;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, ctx.V0);
            }
            // A0 still holds 3 here, so the byte written is 3.
            mem.WriteU8(ctx.V0 - 19483U /* 0xffffb3e5 */, (byte)ctx.A0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(ctx.V0 - 19483U /* 0xffffb3e5 */, ctx.A0);
            }
            ctx.V0 = 2148663296U /* 0x80120000 */;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, ctx.V0);
            }
            ctx.A0 = 2148597760U /* 0x80110000 */;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(4, ctx.A0);
            }
            uint tableBase = ctx.A0;
            // The table is at 0x80110000 minus 6836 = 0x8010E54C. A0 keeps the base so the byte
            // reads below can use the same offset.
            ctx.A1 = ctx.A0 - 6836U /* 0xffffe54c */;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(5, 4, -6836, ctx.A1, tableBase);
            }
            mem.WriteU32(ctx.V0 - 19524U /* 0xffffb3bc */, ctx.A1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(5, ctx.V0 - 19524U /* 0xffffb3bc */, ctx.A1);
            }
            ctx.V0 = 2148663296U /* 0x80120000 */;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, ctx.V0);
            }
            ctx.V1 = 2148663296U /* 0x80120000 */;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(3, ctx.V1);
            }
            mem.WriteU16(ctx.V0 - 19466U /* 0xffffb3f6 */, 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(0, ctx.V0 - 19466U /* 0xffffb3f6 */, 0U);
            }
            ctx.V0 = ctx.A2;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(2, 6, ctx.V0);
            }
            mem.WriteU16(ctx.V1 - 19516U /* 0xffffb3c4 */, (ushort)ctx.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, ctx.V1 - 19516U /* 0xffffb3c4 */, ctx.V0);
            }
            // Reads entry 0 directly rather than through LoadEntryBytes, and unlike that helper it
            // also stores the second byte, to 0x8011B3C2.
            ctx.V1 = mem.ReadU8(ctx.A0 - 6836U /* 0xffffe54c */);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(3);
            }
            ctx.V0 = 2148663296U /* 0x80120000 */;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, ctx.V0);
            }
            mem.WriteU16(ctx.V0 - 19532U /* 0xffffb3b4 */, (ushort)ctx.V1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(3, ctx.V0 - 19532U /* 0xffffb3b4 */, ctx.V1);
            }
            ctx.V1 = 2148663296U /* 0x80120000 */;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(3, ctx.V1);
            }
            ctx.V0 = mem.ReadU32(ctx.S1 + 116U /* 0x74 */);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, ctx.S1 + 116U /* 0x74 */, ctx.V0);
            }
            ctx.A0 = mem.ReadU8(ctx.A1 + 1U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(4);
            }
            uint flags = ctx.V0;
            ctx.V0 = ctx.V0 | 32768U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Ori(2, 2, 32768 /* 0x8000 */, ctx.V0, flags);
            }
            mem.WriteU16(ctx.V1 - 19518U /* 0xffffb3c2 */, (ushort)ctx.A0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(4, ctx.V1 - 19518U /* 0xffffb3c2 */, ctx.A0);
            }
            mem.WriteU32(ctx.S1 + 116U /* 0x74 */, ctx.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, ctx.S1 + 116U /* 0x74 */, ctx.V0);
            }
        }

        /// <summary>
        /// Masks the word at S1+0x74 with 0x7FFF, which clears bit 15 and every bit above it; for
        /// example 0x00018123 becomes 0x00000123. Also loads the byte at S1+6 into V1 for the
        /// caller's next test and leaves V0 holding the masked word.
        /// </summary>
        private static void ClearHighFlag(CpuContext ctx, PSMemory mem) {
            ctx.V0 = 2148663296U /* 0x80120000 */;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, ctx.V0);
            }
            ctx.V0 = mem.ReadU32(ctx.S1 + 116U /* 0x74 */);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, ctx.S1 + 116U /* 0x74 */, ctx.V0);
            }
            // V1 is set here only for the caller; this helper never reads it.
            ctx.V1 = mem.ReadU8(ctx.S1 + 6U /* 0x6 */);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(3);
            }
            uint flags = ctx.V0;
            ctx.V0 = ctx.V0 & 32767U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Andi(2, 2, 32767 /* 0x7fff */, ctx.V0, flags);
            }
            mem.WriteU32(ctx.S1 + 116U /* 0x74 */, ctx.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, ctx.S1 + 116U /* 0x74 */, ctx.V0);
            }
        }

        /// <summary>
        /// If the halfword at 0x8011B3B6 already equals 1, hands off to func_80108974 with V1 =
        /// 0x80110000 and loads nothing. Otherwise it does the same steps as the inline path of
        /// func_801085FC, but uses the table at 0x8010E544, writes 4 to 0x8011B3C4, and writes 1 to
        /// 0x8011B3B6 after the entry is read, then tail-calls func_80108970. S1+0x60 is not
        /// touched and keeps the value the caller stored. A3 = 1 serves both as the comparison
        /// value and as the bound for flipping S1+6.
        /// </summary>
        private static void LoadNextEntry(CpuContext ctx, PSMemory mem, IMemory memory) {
            ctx.T0 = 2148663296U /* 0x80120000 */;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(8, ctx.T0);
            }
            ctx.V0 = mem.ReadU16(ctx.T0 - 19530U /* 0xffffb3b6 */);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, ctx.T0 - 19530U /* 0xffffb3b6 */, ctx.V0);
            }
            ctx.A3 = 1U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(7, ctx.A3);
            }
            if (ctx.V0 == ctx.A3) {
                ctx.V1 = 2148597760U /* 0x80110000 */;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(3, ctx.V1);
                }
                func_80108974(ctx, memory);
                return;
            }
            // 0x80110000 minus 6844 = 0x8010E544, four bytes past the table used by the inline
            // path of func_801085FC.
            ctx.V1 = 2148597760U /* 0x80110000 */;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(3, ctx.V1);
            }
            uint tableBase = ctx.V1;
            ctx.V0 = ctx.V1 - 6844U /* 0xffffe544 */;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2, 3, -6844, ctx.V0, tableBase);
            }
            ctx.A2 = 2148663296U /* 0x80120000 */;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(6, ctx.A2);
            }
            ctx.A1 = 2148663296U /* 0x80120000 */;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(5, ctx.A1);
            }
            ctx.A0 = 4U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(4, ctx.A0);
            }
            mem.WriteU32(ctx.A2 - 19524U /* 0xffffb3bc */, ctx.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, ctx.A2 - 19524U /* 0xffffb3bc */, ctx.V0);
            }
            ctx.V0 = mem.ReadU8(ctx.V1 - 6844U /* 0xffffe544 */);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(2);
            }
            ctx.V1 = 2148663296U /* 0x80120000 */;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(3, ctx.V1);
            }
            mem.WriteU16(ctx.A1 - 19466U /* 0xffffb3f6 */, 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(0, ctx.A1 - 19466U /* 0xffffb3f6 */, 0U);
            }
            uint header = ctx.V0;
            ctx.V0 = ctx.V0 & 128U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Andi(2, 2, 128 /* 0x80 */, ctx.V0, header);
            }
            mem.WriteU16(ctx.V1 - 19516U /* 0xffffb3c4 */, (ushort)ctx.A0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(4, ctx.V1 - 19516U /* 0xffffb3c4 */, ctx.A0);
            }
            // Same flip as in func_801085FC: with bound A3 = 1, an S1+6 of 0 becomes 1 and any
            // nonzero value becomes 0.
            if (ctx.V0 != 0U) {
                ctx.V0 = mem.ReadU8(ctx.S1 + 6U /* 0x6 */);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(2);
                }
                uint current = ctx.V0;
                uint bound = ctx.A3;
                ctx.V0 = current < bound ? 1U : 0U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sltu(2, 2, 7, ctx.V0, current, bound);
                }
                mem.WriteU8(ctx.S1 + 6U /* 0x6 */, (byte)ctx.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(ctx.S1 + 6U /* 0x6 */, ctx.V0);
                }
            }
            LoadEntryBytes(ctx, mem);
            // T0 still holds 0x80120000 here because LoadEntryBytes does not touch T0.
            mem.WriteU16(ctx.T0 - 19530U /* 0xffffb3b6 */, (ushort)ctx.A3);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(7, ctx.T0 - 19530U /* 0xffffb3b6 */, ctx.A3);
            }
            func_80108970(ctx, memory);
        }

        /// <summary>
        /// Reads the entry chosen by the signed halfword index at 0x8011B3F6 from a table of
        /// two-byte entries whose address is stored at 0x8011B3BC. Both addresses are formed from
        /// A1 and A2, so callers must set those to 0x80120000 first. Example: table 0x8010E540 with
        /// index 0 gives entry address 0x8010E540, and index 3 would give 0x8010E546. The first
        /// byte goes to A0 and to the halfword at 0x8011B3B4, and the second byte stays in V1.
        /// </summary>
        private static void LoadEntryBytes(CpuContext ctx, PSMemory mem) {
            // Sign extension means a negative index addresses bytes before the table; for example
            // -1 gives the table address minus 2.
            ctx.V0 = (uint)(short)mem.ReadU16(ctx.A1 - 19466U /* 0xffffb3f6 */);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, ctx.A1 - 19466U /* 0xffffb3f6 */, ctx.V0);
            }
            ctx.V1 = mem.ReadU32(ctx.A2 - 19524U /* 0xffffb3bc */);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, ctx.A2 - 19524U /* 0xffffb3bc */, ctx.V1);
            }
            uint index = ctx.V0;
            ctx.V0 = ctx.V0 << 1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(2, 2, 1, ctx.V0, index);
            }
            uint offset = ctx.V0;
            uint table = ctx.V1;
            ctx.V0 = offset + table;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(2, 2, 3, ctx.V0, offset, table);
            }
            ctx.A0 = mem.ReadU8(ctx.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(4);
            }
            ctx.V1 = 2148663296U /* 0x80120000 */;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(3, ctx.V1);
            }
            mem.WriteU16(ctx.V1 - 19532U /* 0xffffb3b4 */, (ushort)ctx.A0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(4, ctx.V1 - 19532U /* 0xffffb3b4 */, ctx.A0);
            }
            // The second byte is not stored; it stays in V1 when the caller tail-calls
            // func_80108970.
            ctx.V1 = mem.ReadU8(ctx.V0 + 1U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(3);
            }
            // V0 is overwritten last, so the entry address computed above is gone when this
            // returns.
            ctx.V0 = 2148663296U /* 0x80120000 */;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, ctx.V0);
            }
        }
    }
}
