/*
 * Runs one step of a set of counter-driven sequences kept in guest memory, using the CpuContext
 * registers and the PSMemory view of m, with addresses built from two bases: 2147876864
 * (0x80070000) and 2148597760 (0x80110000). Each call first bumps a byte, calls func_80018720 and
 * stores 15 into a byte, then reads a signed selector halfword at 2147876864 − 28034. For selector
 * 2, 3, one of 17/19/21, or one of 16/18/20, it calls helpers in CastlevaniaChronicles_main,
 * compares the counter word at 2148597760 + 29848 against fixed windows, and advances that
 * counter. When a sequence's counter reaches its limit (352, 255, 64 or 32), the opening
 * bump-and-call is repeated, 15 or 18 is stored, and the counter is zeroed. The selector is read
 * again before each group, so the group that runs depends on memory as it stands after the earlier
 * calls. Every call ends with three S1-based calls, an increment of the word at 2147876864 −
 * 27912, and an epilogue that reloads RA, S1 and S0 and pops 32 bytes of stack.
 */
using System.Diagnostics.CodeAnalysis;
using System.Numerics;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Recompiled;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage7
    {
        /// <summary>
        /// Precondition: the stack frame at SP must already hold the saved RA, S1 and S0 at offsets
        /// 24, 20 and 16, because the epilogue reloads them and adds 32 to SP without reserving
        /// that space here. S1 is read as an input and passed to several helpers. S0 is used as
        /// given on entry by the first counter store and is then replaced by 2148597760.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80101AF8_stage7(CpuContext c, IMemory m)
        {
            // Memory accesses go through the concrete PSMemory type, so this cast throws
            // InvalidCastException if m is any other IMemory implementation. The helpers are still
            // passed the original m.
            var e = (PSMemory)m;
            // Three registers receive the same upper base. Each later address is this base minus a
            // fixed offset. For example, 2147876864 − 27952 = 2147848912 is the byte that is
            // counted up below.
            c.V0 = 2147876864u;
            // Every guarded PgxpCpu call mirrors the register or memory update above it into the
            // PGXP tracker, using MIPS register numbers: 2 = V0, 3 = V1, 4 = A0, 5 = A1, 16 = S0,
            // 17 = S1, 29 = SP, 31 = RA. When Pgxp.CpuTracking is off, the tracking is skipped
            // entirely.
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }

            c.V1 = 2147876864u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(3, c.V1);
            }

            c.A0 = 2147876864u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(4, c.A0);
            }

            // Byte loads carry no tracked value, so the tracker entry for the destination register
            // is invalidated instead of being updated.
            c.V0 = e.ReadU8(c.V1 - 27952u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(2);
            }

            // The byte at base − 27964 becomes the first argument of func_80018720. It is read
            // before the call so that the helper receives its current value.
            c.A0 = e.ReadU8(c.A0 - 27964u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(4);
            }

            // This increment works on the 32-bit register. A stored byte of 255 becomes 256 here,
            // while the store below writes only the low byte, 0.
            uint tmp = c.V0;
            c.V0 = c.V0 + 1u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 2, (short)1u, c.V0, tmp);
            }

            // The incremented value goes back to the same byte, so this byte counts calls modulo
            // 256. The same read-increment-write sequence is repeated in every reset block below.
            e.WriteU8(c.V1 - 27952u, (byte)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.V1 - 27952u, c.V0);
            }

            uint tmp2 = c.V0;
            // Masking with 255 makes the second argument agree with the byte just stored. For
            // example, 255 + 1 gives 256, which masks to 0.
            c.A1 = c.V0 & 255u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Andi(5, 2, (ushort)255u, c.A1, tmp2);
            }

            // RA is set to a fixed return address before each helper call, following the guest
            // calling convention in which the callee receives RA.
            c.RA = 2148539164u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, (uint)c.RA);
            }

            // The call receives A0 = the byte at base − 27964 and A1 = the new low byte of the
            // counter.
            CastlevaniaChronicles_main.func_80018720(c, m);
            c.V1 = 2147876864u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(3, c.V1);
            }

            c.V0 = 15u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }

            // Stores 15 into the byte at base − 28026. The reset blocks for selector 2 and 3 store
            // the same value. The blocks for the 16–21 groups store 18 there instead.
            e.WriteU8(c.V1 - 28026u, (byte)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.V1 - 28026u, c.V0);
            }

            // Zeroes a word at S0 + 29848 using S0 as it was on entry, since S0 has not yet been
            // loaded in this method.
            e.WriteU32(c.S0 + 29848u, 0u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(0, c.S0 + 29848u, 0u);
            }

            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }

            // The selector is read as a signed halfword. A stored 0xFFFF therefore becomes −1,
            // widened to 4294967295, and never matches 2.
            c.V1 = (uint)(short)e.ReadU16(c.V0 - 28034u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(3, c.V0 - 28034u, (uint)c.V1);
            }

            c.V0 = 2u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }

            // Only selector 2 runs this group. Every path out of it, including the one that skips
            // it, leaves V0 = 2147876864, which the next selector read uses as its base.
            if (c.V1 != c.V0)
            {
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
            }
            else
            {
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }

                // S1 is passed straight through as the only argument of func_80022118.
                c.A0 = c.S1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(4, 17, (uint)c.A0);
                }

                c.RA = 2148539208u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, (uint)c.RA);
                }

                CastlevaniaChronicles_main.func_80022118(c, m);
                // From here on, the word at 2148597760 + 29848 is the counter that drives this
                // group's windows.
                c.V0 = 2148597760u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }

                uint address = c.V0 + 29848u;
                c.V0 = e.ReadU32(address);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, address, (uint)c.V0);
                }

                // A zero counter means this is the group's first step, so the one-time setup in
                // the else branch runs. A nonzero counter only loads S0 and skips that setup.
                if (c.V0 != 0u)
                {
                    c.S0 = 2148597760u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(16, c.S0);
                    }
                }
                else
                {
                    c.S0 = 2148597760u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(16, c.S0);
                    }

                    c.V1 = 2147876864u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(3, c.V1);
                    }

                    // The halfword is loaded unsigned. It is only tested against zero, so sign
                    // extension would not change the result.
                    c.V0 = e.ReadU16(c.V1 - 27876u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lh(2, c.V1 - 27876u, (uint)c.V0);
                    }

                    // A zero halfword is left at 0. Any nonzero value is normalised to 1; for
                    // example, 5 becomes 1. V0 = 1 in the zero case is not stored.
                    if (c.V0 == 0u)
                    {
                        c.V0 = 1u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }
                    }
                    else
                    {
                        c.V0 = 1u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }

                        e.WriteU16(c.V1 - 27876u, (ushort)c.V0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sh(2, c.V1 - 27876u, (uint)c.V0);
                        }
                    }

                    c.A0 = 2147876864u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(4, c.A0);
                    }

                    uint tmp3 = c.A0;
                    // The subtraction gives the pointer 2147876864 − 7200 = 2147869664, which is
                    // the argument for func_8001BF80.
                    c.A0 = c.A0 - 7200u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(4, 4, (short)(-7200), c.A0, tmp3);
                    }

                    c.RA = 2148539264u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, (uint)c.RA);
                    }

                    CastlevaniaChronicles_main.func_8001BF80(c, m);
                    // S0 is loaded again after the call, and the counter reads that follow depend
                    // on it holding 2148597760.
                    c.S0 = 2148597760u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(16, c.S0);
                    }

                    c.RA = 2148539272u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, (uint)c.RA);
                    }

                    CastlevaniaChronicles_main.func_80028744(c, m);
                    c.V0 = 2147876864u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(2, c.V0);
                    }

                    uint tmp4 = c.V0;
                    // V0 points to a structure at 2147876864 − 22520 = 2147854344. The setup
                    // stores halfword 1 at +24, zeroes the halfwords at +32 and +34, and zeroes
                    // the bytes at +38 and +45.
                    c.V0 = c.V0 - 22520u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(2, 2, (short)(-22520), c.V0, tmp4);
                    }

                    c.V1 = 1u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(3, c.V1);
                    }

                    e.WriteU16(c.V0 + 24u, (ushort)c.V1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(3, c.V0 + 24u, (uint)c.V1);
                    }

                    e.WriteU16(c.V0 + 34u, (ushort)0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(0, c.V0 + 34u, 0u);
                    }

                    e.WriteU16(c.V0 + 32u, (ushort)0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(0, c.V0 + 32u, 0u);
                    }

                    e.WriteU8(c.V0 + 45u, (byte)0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.V0 + 45u, 0u);
                    }

                    e.WriteU8(c.V0 + 38u, (byte)0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.V0 + 38u, 0u);
                    }
                }

                // A0 keeps this counter value until the check against 160 below, because nothing
                // in between writes A0.
                c.A0 = e.ReadU32(c.S0 + 29848u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(4, c.S0 + 29848u, (uint)c.A0);
                }

                uint tmp5 = c.A0;
                // The subtract-then-unsigned-compare pair is a range test. counter − 32 < 128
                // holds exactly for 32 ≤ counter ≤ 159. For example, 20 − 32 wraps to 4294967284
                // and fails, while 159 − 32 = 127 passes.
                c.V0 = c.A0 - 32u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 4, (short)(-32), c.V0, tmp5);
                }

                uint tmp6 = c.V0;
                c.V0 = (uint)(c.V0 < 128u ? 1 : 0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sltiu(2, 2, (ushort)128u, c.V0, tmp6);
                }

                if (c.V0 == 0u)
                {
                    c.V1 = 2147876864u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(3, c.V1);
                    }
                }
                else
                {
                    c.V1 = 2147876864u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(3, c.V1);
                    }

                    // Inside the 32–159 window, the halfword at base − 28088 drops by 1 per call,
                    // so 128 calls lower it by 128. The 16-bit store wraps 0 to 65535.
                    c.V0 = e.ReadU16(c.V1 - 28088u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lh(2, c.V1 - 28088u, (uint)c.V0);
                    }

                    uint tmp7 = c.V0;
                    c.V0 = c.V0 - 1u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(2, 2, (short)(-1), c.V0, tmp7);
                    }

                    e.WriteU16(c.V1 - 28088u, (ushort)c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(2, c.V1 - 28088u, (uint)c.V0);
                    }
                }

                c.V0 = 160u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }

                // On the step where the counter equals 160, func_80015C88 is called with A0 = 7.
                // The same call happens again at 224.
                if (c.A0 == c.V0)
                {
                    c.A0 = 7u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(4, c.A0);
                    }

                    c.RA = 2148539364u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, (uint)c.RA);
                    }

                    CastlevaniaChronicles_main.func_80015C88(c, m);
                }

                // The counter is re-read from memory rather than taken from a register, so any
                // value the preceding calls stored there is used.
                c.V0 = e.ReadU32(c.S0 + 29848u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.S0 + 29848u, (uint)c.V0);
                }

                uint tmp8 = c.V0;
                // This range test passes only for counter values 160, 161 and 162, so the loop
                // below runs on three consecutive steps.
                c.V0 = c.V0 - 160u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 2, (short)(-160), c.V0, tmp8);
                }

                uint tmp9 = c.V0;
                c.V0 = (uint)(c.V0 < 3u ? 1 : 0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sltiu(2, 2, (ushort)3u, c.V0, tmp9);
                }

                if (c.V0 == 0u)
                {
                    c.V0 = 2147876864u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(2, c.V0);
                    }
                }
                else
                {
                    c.V0 = 2147876864u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(2, c.V0);
                    }

                    // Loop setup: A0 is the record index, A1 the byte value to match (12), and V1
                    // the first record at 2147876864 − 22456 = 2147854408.
                    c.A0 = 0u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(4, 0, (uint)c.A0);
                    }

                    c.A1 = 12u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(5, c.A1);
                    }

                    uint tmp10 = c.V0;
                    c.V1 = c.V0 - 22456u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(3, 2, (short)(-22456), c.V1, tmp10);
                    }

                    // The loop visits 84 records spaced 180 bytes apart, covering 84 × 180 = 15120
                    // bytes. Record i starts at 2147854408 + 180 × i.
                    while (true)
                    {
                        // Interrupts.Poll runs once at the top of every iteration, before the
                        // record is read.
                        Interrupts.Poll(c, m);
                        c.V0 = e.ReadU8(c.V1 + 1u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Invalidate(2);
                        }

                        // Only records whose byte at +1 equals 12 have their halfword at +84
                        // increased. Over the three steps 160–162, each such record gains 3.
                        if (c.V0 == c.A1)
                        {
                            c.V0 = e.ReadU16(c.V1 + 84u);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lh(2, c.V1 + 84u, (uint)c.V0);
                            }

                            uint tmp11 = c.V0;
                            c.V0 = c.V0 + 1u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(2, 2, (short)1u, c.V0, tmp11);
                            }

                            e.WriteU16(c.V1 + 84u, (ushort)c.V0);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sh(2, c.V1 + 84u, (uint)c.V0);
                            }
                        }

                        uint tmp12 = c.A0;
                        c.A0 = c.A0 + 1u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(4, 4, (short)1u, c.A0, tmp12);
                        }

                        uint tmp13 = c.A0;
                        // The index is incremented before the signed compare with 84. Index 83 is
                        // therefore still processed, and the loop exits once the index reaches 84.
                        c.V0 = (uint)((int)c.A0 < 84 ? 1 : 0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Slti(2, 4, (short)84, c.V0, tmp13);
                        }

                        if (c.V0 == 0u)
                        {
                            break;
                        }

                        uint tmp14 = c.V1;
                        c.V1 = c.V1 + 180u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(3, 3, (short)180u, c.V1, tmp14);
                        }
                    }

                    uint tmp15 = c.V1;
                    c.V1 = c.V1 + 180u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(3, 3, (short)180u, c.V1, tmp15);
                    }
                }

                // S0 is set again so the next counter read uses the counter base regardless of
                // which branch ran above.
                c.S0 = 2148597760u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(16, c.S0);
                }

                c.V0 = e.ReadU32(c.S0 + 29848u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.S0 + 29848u, (uint)c.V0);
                }

                uint tmp16 = c.V0;
                c.V0 = c.V0 - 160u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 2, (short)(-160), c.V0, tmp16);
                }

                uint tmp17 = c.V0;
                // A window of 48 steps: counter 160 through 207 passes, because counter − 160 <
                // 48.
                c.V0 = (uint)(c.V0 < 48u ? 1 : 0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sltiu(2, 2, (ushort)48u, c.V0, tmp17);
                }

                if (c.V0 == 0u)
                {
                    c.A0 = 256u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(4, c.A0);
                    }
                }
                else
                {
                    c.A0 = 256u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(4, c.A0);
                    }

                    uint globreg0 = 0u;
                    // ORI zero-extends its immediate, so A1 becomes 32768 and not −32768. A
                    // sign-extending add would produce the negative value.
                    c.A1 = 32768u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Ori(5, 0, (ushort)32768u, c.A1, globreg0);
                    }

                    c.A2 = 0u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(6, 0, (uint)c.A2);
                    }

                    c.RA = 2148539488u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, (uint)c.RA);
                    }

                    // Called with A0 = 256, A1 = 32768, A2 = 0 on each step of the 160–207 window.
                    CastlevaniaChronicles_main.func_8001ADB0(c, m);
                    c.V1 = 2147876864u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(3, c.V1);
                    }

                    uint tmp18 = c.V1;
                    // The byte at 2147854344 + 29 = 2147854373 is raised by one per step, so a
                    // full 48-step window adds 48, wrapping modulo 256.
                    c.V1 = c.V1 - 22520u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(3, 3, (short)(-22520), c.V1, tmp18);
                    }

                    c.V0 = e.ReadU8(c.V1 + 29u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(2);
                    }

                    uint tmp19 = c.V0;
                    c.V0 = c.V0 + 1u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(2, 2, (short)1u, c.V0, tmp19);
                    }

                    e.WriteU8(c.V1 + 29u, (byte)c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.V1 + 29u, c.V0);
                    }
                }

                c.V1 = e.ReadU32(c.S0 + 29848u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(3, c.S0 + 29848u, (uint)c.V1);
                }

                c.V0 = 224u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }

                if (c.V1 == c.V0)
                {
                    c.A0 = 7u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(4, c.A0);
                    }

                    c.RA = 2148539536u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, (uint)c.RA);
                    }

                    CastlevaniaChronicles_main.func_80015C88(c, m);
                }

                c.V0 = e.ReadU32(c.S0 + 29848u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.S0 + 29848u, (uint)c.V0);
                }

                uint tmp20 = c.V0;
                // This window covers counter 224 through 351, which is 128 steps.
                c.V0 = c.V0 - 224u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 2, (short)(-224), c.V0, tmp20);
                }

                uint tmp21 = c.V0;
                c.V0 = (uint)(c.V0 < 128u ? 1 : 0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sltiu(2, 2, (ushort)128u, c.V0, tmp21);
                }

                if (c.V0 == 0u)
                {
                    c.V0 = 2147876864u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(2, c.V0);
                    }
                }
                else
                {
                    c.V0 = 2147876864u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(2, c.V0);
                    }

                    c.V1 = e.ReadU16(c.V0 - 28088u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lh(3, c.V0 - 28088u, (uint)c.V1);
                    }

                    c.A0 = 2147876864u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(4, c.A0);
                    }

                    // 2147876864 − 22491 is the same byte that was raised at 2147854344 + 29, so
                    // it is cleared on every step of this window.
                    e.WriteU8(c.A0 - 22491u, (byte)0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.A0 - 22491u, 0u);
                    }

                    uint tmp22 = c.V1;
                    // The halfword at base − 28088 is lowered again. Across both 128-step windows
                    // it falls by 256 in one pass.
                    c.V1 = c.V1 - 1u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(3, 3, (short)(-1), c.V1, tmp22);
                    }

                    e.WriteU16(c.V0 - 28088u, (ushort)c.V1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(3, c.V0 - 28088u, (uint)c.V1);
                    }
                }

                c.V0 = e.ReadU32(c.S0 + 29848u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.S0 + 29848u, (uint)c.V0);
                }

                uint tmp23 = c.V0;
                c.V0 = c.V0 - 224u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 2, (short)(-224), c.V0, tmp23);
                }

                uint tmp24 = c.V0;
                // Passes for counter values 224, 225 and 226. On those steps, the records that
                // still carry byte 12 lose 1 each, which balances the +3 from the 160–162 steps.
                c.V0 = (uint)(c.V0 < 3u ? 1 : 0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sltiu(2, 2, (ushort)3u, c.V0, tmp24);
                }

                if (c.V0 == 0u)
                {
                    c.V0 = 2147876864u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(2, c.V0);
                    }
                }
                else
                {
                    c.V0 = 2147876864u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(2, c.V0);
                    }

                    c.A0 = 0u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(4, 0, (uint)c.A0);
                    }

                    c.A1 = 12u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(5, c.A1);
                    }

                    uint tmp25 = c.V0;
                    c.V0 = c.V0 - 22456u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(2, 2, (short)(-22456), c.V0, tmp25);
                    }

                    uint tmp26 = c.V0;
                    // In this loop V1 points straight at each record's +84 field, so the matching
                    // byte is read at V1 − 83, which is record + 1.
                    c.V1 = c.V0 + 84u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(3, 2, (short)84u, c.V1, tmp26);
                    }

                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        c.V0 = e.ReadU8(c.V1 - 83u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Invalidate(2);
                        }

                        if (c.V0 == c.A1)
                        {
                            c.V0 = e.ReadU16(c.V1);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lh(2, c.V1, (uint)c.V0);
                            }

                            uint tmp27 = c.V0;
                            c.V0 = c.V0 - 1u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(2, 2, (short)(-1), c.V0, tmp27);
                            }

                            e.WriteU16(c.V1, (ushort)c.V0);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sh(2, c.V1, (uint)c.V0);
                            }
                        }

                        uint tmp28 = c.A0;
                        c.A0 = c.A0 + 1u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(4, 4, (short)1u, c.A0, tmp28);
                        }

                        uint tmp29 = c.A0;
                        c.V0 = (uint)((int)c.A0 < 84 ? 1 : 0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Slti(2, 4, (short)84, c.V0, tmp29);
                        }

                        if (c.V0 == 0u)
                        {
                            break;
                        }

                        uint tmp30 = c.V1;
                        c.V1 = c.V1 + 180u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(3, 3, (short)180u, c.V1, tmp30);
                        }
                    }

                    uint tmp31 = c.V1;
                    c.V1 = c.V1 + 180u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(3, 3, (short)180u, c.V1, tmp31);
                    }
                }

                c.S0 = 2148597760u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(16, c.S0);
                }

                c.V0 = e.ReadU32(c.S0 + 29848u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.S0 + 29848u, (uint)c.V0);
                }

                uint tmp32 = c.V0;
                // The counter advances once per call through this group. The signed compare sends
                // 351 + 1 = 352 into the reset branch, making one pass 352 steps long (0–351).
                c.V0 = c.V0 + 1u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 2, (short)1u, c.V0, tmp32);
                }

                e.WriteU32(c.S0 + 29848u, (uint)c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, c.S0 + 29848u, (uint)c.V0);
                }

                uint tmp33 = c.V0;
                c.V0 = (uint)((int)c.V0 < 352 ? 1 : 0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Slti(2, 2, (short)352, c.V0, tmp33);
                }

                if (c.V0 != 0u)
                {
                    c.V0 = 2147876864u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(2, c.V0);
                    }
                }
                else
                {
                    c.V0 = 2147876864u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(2, c.V0);
                    }

                    c.V1 = 2147876864u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(3, c.V1);
                    }

                    c.A0 = 2147876864u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(4, c.A0);
                    }

                    // Reset: the opening sequence repeats with the incremented byte,
                    // func_80018720, and 15 stored into base − 28026. The counter is then zeroed,
                    // this time at the fixed 2148597760 + 29848 because S0 now holds that base.
                    c.V0 = e.ReadU8(c.V1 - 27952u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(2);
                    }

                    c.A0 = e.ReadU8(c.A0 - 27964u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(4);
                    }

                    uint tmp34 = c.V0;
                    c.V0 = c.V0 + 1u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(2, 2, (short)1u, c.V0, tmp34);
                    }

                    e.WriteU8(c.V1 - 27952u, (byte)c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.V1 - 27952u, c.V0);
                    }

                    uint tmp35 = c.V0;
                    c.A1 = c.V0 & 255u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Andi(5, 2, (ushort)255u, c.A1, tmp35);
                    }

                    c.RA = 2148539732u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, (uint)c.RA);
                    }

                    CastlevaniaChronicles_main.func_80018720(c, m);
                    c.V1 = 2147876864u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(3, c.V1);
                    }

                    c.V0 = 15u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }

                    e.WriteU8(c.V1 - 28026u, (byte)c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.V1 - 28026u, c.V0);
                    }

                    e.WriteU32(c.S0 + 29848u, 0u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(0, c.S0 + 29848u, 0u);
                    }

                    c.V0 = 2147876864u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(2, c.V0);
                    }
                }
            }

            // V0 holds 2147876864 on every path into this line, so the selector is read from the
            // same address as before, with its current value.
            c.V1 = (uint)(short)e.ReadU16(c.V0 - 28034u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(3, c.V0 - 28034u, (uint)c.V1);
            }

            c.V0 = 3u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }

            // Only selector 3 runs this group, which uses the same counter word with a step of 8.
            if (c.V1 != c.V0)
            {
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
            }
            else
            {
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }

                c.S0 = 2148597760u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(16, c.S0);
                }

                // func_80014240 receives the counter value from before this step's increment in A0
                // and S1 in A1.
                c.A0 = e.ReadU32(c.S0 + 29848u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(4, c.S0 + 29848u, (uint)c.A0);
                }

                c.A1 = c.S1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(5, 17, (uint)c.A1);
                }

                c.RA = 2148539784u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, (uint)c.RA);
                }

                CastlevaniaChronicles_main.func_80014240(c, m);
                c.A0 = c.S1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(4, 17, (uint)c.A0);
                }

                c.RA = 2148539792u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, (uint)c.RA);
                }

                CastlevaniaChronicles_main.func_80022118(c, m);
                c.V0 = e.ReadU32(c.S0 + 29848u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.S0 + 29848u, (uint)c.V0);
                }

                uint tmp36 = c.V0;
                // The counter goes 0, 8, …, 248. After the 32nd step it reaches 256, fails the
                // signed test 256 < 255, and the reset branch restores 15 and zeroes it.
                c.V0 = c.V0 + 8u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 2, (short)8u, c.V0, tmp36);
                }

                e.WriteU32(c.S0 + 29848u, (uint)c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, c.S0 + 29848u, (uint)c.V0);
                }

                uint tmp37 = c.V0;
                c.V0 = (uint)((int)c.V0 < 255 ? 1 : 0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Slti(2, 2, (short)255, c.V0, tmp37);
                }

                if (c.V0 != 0u)
                {
                    c.V0 = 2147876864u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(2, c.V0);
                    }
                }
                else
                {
                    c.V0 = 2147876864u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(2, c.V0);
                    }

                    c.V1 = 2147876864u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(3, c.V1);
                    }

                    c.A0 = 2147876864u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(4, c.A0);
                    }

                    c.V0 = e.ReadU8(c.V1 - 27952u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(2);
                    }

                    c.A0 = e.ReadU8(c.A0 - 27964u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(4);
                    }

                    uint tmp38 = c.V0;
                    c.V0 = c.V0 + 1u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(2, 2, (short)1u, c.V0, tmp38);
                    }

                    e.WriteU8(c.V1 - 27952u, (byte)c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.V1 - 27952u, c.V0);
                    }

                    uint tmp39 = c.V0;
                    c.A1 = c.V0 & 255u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Andi(5, 2, (ushort)255u, c.A1, tmp39);
                    }

                    c.RA = 2148539852u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, (uint)c.RA);
                    }

                    CastlevaniaChronicles_main.func_80018720(c, m);
                    c.V1 = 2147876864u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(3, c.V1);
                    }

                    c.V0 = 15u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }

                    e.WriteU8(c.V1 - 28026u, (byte)c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.V1 - 28026u, c.V0);
                    }

                    e.WriteU32(c.S0 + 29848u, 0u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(0, c.S0 + 29848u, 0u);
                    }

                    c.V0 = 2147876864u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(2, c.V0);
                    }
                }
            }

            c.V1 = (uint)(short)e.ReadU16(c.V0 - 28034u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(3, c.V0 - 28034u, (uint)c.V1);
            }

            c.V0 = 17u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }

            // The flag records whether the selector is 17, 19 or 21. Each comparison also loads
            // the next constant into V0, so the constant chain is 17, 19, 21.
            bool runFirstPhase = true;
            if (c.V1 == c.V0)
            {
                c.V0 = 19u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
            }
            else
            {
                c.V0 = 19u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }

                if (c.V1 == c.V0)
                {
                    c.V0 = 21u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                }
                else
                {
                    c.V0 = 21u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }

                    if (c.V1 != c.V0)
                    {
                        c.V0 = 2147876864u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lui(2, c.V0);
                        }

                        // Any other selector value clears the flag. V0 is set to the base
                        // 2147876864 beforehand so the next selector read still works.
                        runFirstPhase = false;
                    }
                    else
                    {
                        c.V0 = 2147876864u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lui(2, c.V0);
                        }
                    }
                }
            }

            if (runFirstPhase)
            {
                c.S0 = 2148597760u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(16, c.S0);
                }

                c.A0 = e.ReadU32(c.S0 + 29848u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(4, c.S0 + 29848u, (uint)c.A0);
                }

                c.A1 = c.S1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(5, 17, (uint)c.A1);
                }

                uint tmp40 = c.A0;
                // The shift makes A0 = counter × 4. Over the 64 steps of this group that gives 0,
                // 4, …, 252 for func_80014240.
                c.A0 = c.A0 << 2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(4, 4, 2, c.A0, tmp40);
                }

                c.RA = 2148539924u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, (uint)c.RA);
                }

                CastlevaniaChronicles_main.func_80014240(c, m);
                c.A0 = 2147876864u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(4, c.A0);
                }

                uint tmp41 = c.A0;
                // func_8001CC04 receives the structure pointer 2147854344 with A1 = 16384. The
                // second group passes 4096 instead.
                c.A0 = c.A0 - 22520u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(4, 4, (short)(-22520), c.A0, tmp41);
                }

                c.A1 = 16384u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(5, c.A1);
                }

                c.RA = 2148539940u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, (uint)c.RA);
                }

                CastlevaniaChronicles_main.func_8001CC04(c, m);
                c.V0 = e.ReadU32(c.S0 + 29848u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.S0 + 29848u, (uint)c.V0);
                }

                uint tmp42 = c.V0;
                c.V0 = c.V0 + 1u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 2, (short)1u, c.V0, tmp42);
                }

                e.WriteU32(c.S0 + 29848u, (uint)c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, c.S0 + 29848u, (uint)c.V0);
                }

                uint tmp43 = c.V0;
                // The counter runs 0–63. The 64th step fails 64 < 64 and resets it, and this reset
                // stores 18 into base − 28026 instead of 15.
                c.V0 = (uint)((int)c.V0 < 64 ? 1 : 0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Slti(2, 2, (short)64, c.V0, tmp43);
                }

                if (c.V0 != 0u)
                {
                    // Both outcomes reload V0 with the base because the selector read that follows
                    // uses V0 as its address base.
                    c.V0 = 2147876864u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(2, c.V0);
                    }
                }
                else
                {
                    c.V0 = 2147876864u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(2, c.V0);
                    }

                    c.V1 = 2147876864u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(3, c.V1);
                    }

                    c.A0 = 2147876864u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(4, c.A0);
                    }

                    c.V0 = e.ReadU8(c.V1 - 27952u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(2);
                    }

                    c.A0 = e.ReadU8(c.A0 - 27964u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(4);
                    }

                    uint tmp44 = c.V0;
                    c.V0 = c.V0 + 1u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(2, 2, (short)1u, c.V0, tmp44);
                    }

                    e.WriteU8(c.V1 - 27952u, (byte)c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.V1 - 27952u, c.V0);
                    }

                    uint tmp45 = c.V0;
                    c.A1 = c.V0 & 255u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Andi(5, 2, (ushort)255u, c.A1, tmp45);
                    }

                    c.RA = 2148540000u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, (uint)c.RA);
                    }

                    CastlevaniaChronicles_main.func_80018720(c, m);
                    c.V1 = 2147876864u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(3, c.V1);
                    }

                    c.V0 = 18u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }

                    e.WriteU8(c.V1 - 28026u, (byte)c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.V1 - 28026u, c.V0);
                    }

                    e.WriteU32(c.S0 + 29848u, 0u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(0, c.S0 + 29848u, 0u);
                    }

                    c.V0 = 2147876864u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(2, c.V0);
                    }
                }
            }

            // A fourth read of the selector, which runs even if the 17/19/21 group just ran.
            c.V1 = (uint)(short)e.ReadU16(c.V0 - 28034u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(3, c.V0 - 28034u, (uint)c.V1);
            }

            c.V0 = 16u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }

            // This flag is true only for selector 16, 18 or 20. These are the values that sit
            // between the previous group's values, so a single unchanged selector can match at
            // most one of the two groups.
            bool runSecondPhase = true;
            if (c.V1 == c.V0)
            {
                c.V0 = 18u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
            }
            else
            {
                c.V0 = 18u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }

                if (c.V1 == c.V0)
                {
                    c.V0 = 20u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                }
                else
                {
                    c.V0 = 20u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }

                    if (c.V1 != c.V0)
                    {
                        runSecondPhase = false;
                    }
                }
            }

            if (runSecondPhase)
            {
                c.S0 = 2148597760u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(16, c.S0);
                }

                c.A0 = e.ReadU32(c.S0 + 29848u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(4, c.S0 + 29848u, (uint)c.A0);
                }

                c.A1 = c.S1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(5, 17, (uint)c.A1);
                }

                uint tmp46 = c.A0;
                // The counter is multiplied by 8 here. Over 32 steps A0 runs 0, 8, …, 248.
                c.A0 = c.A0 << 3;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(4, 4, 3, c.A0, tmp46);
                }

                c.RA = 2148540072u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, (uint)c.RA);
                }

                CastlevaniaChronicles_main.func_80014240(c, m);
                c.A0 = 2147876864u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(4, c.A0);
                }

                uint tmp47 = c.A0;
                c.A0 = c.A0 - 22520u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(4, 4, (short)(-22520), c.A0, tmp47);
                }

                c.A1 = 4096u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(5, c.A1);
                }

                c.RA = 2148540088u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, (uint)c.RA);
                }

                CastlevaniaChronicles_main.func_8001CC04(c, m);
                c.V0 = e.ReadU32(c.S0 + 29848u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.S0 + 29848u, (uint)c.V0);
                }

                uint tmp48 = c.V0;
                c.V0 = c.V0 + 1u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 2, (short)1u, c.V0, tmp48);
                }

                e.WriteU32(c.S0 + 29848u, (uint)c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, c.S0 + 29848u, (uint)c.V0);
                }

                uint tmp49 = c.V0;
                // Resets after 32 steps: when the counter hits 32, the byte is bumped,
                // func_80018720 is called, 18 is stored, and the counter is zeroed.
                c.V0 = (uint)((int)c.V0 < 32 ? 1 : 0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Slti(2, 2, (short)32, c.V0, tmp49);
                }

                if (c.V0 != 0u)
                {
                    c.V1 = 2147876864u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(3, c.V1);
                    }
                }
                else
                {
                    c.V1 = 2147876864u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(3, c.V1);
                    }

                    c.A0 = 2147876864u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(4, c.A0);
                    }

                    c.V0 = e.ReadU8(c.V1 - 27952u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(2);
                    }

                    c.A0 = e.ReadU8(c.A0 - 27964u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(4);
                    }

                    uint tmp50 = c.V0;
                    c.V0 = c.V0 + 1u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(2, 2, (short)1u, c.V0, tmp50);
                    }

                    e.WriteU8(c.V1 - 27952u, (byte)c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.V1 - 27952u, c.V0);
                    }

                    uint tmp51 = c.V0;
                    c.A1 = c.V0 & 255u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Andi(5, 2, (ushort)255u, c.A1, tmp51);
                    }

                    c.RA = 2148540144u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, (uint)c.RA);
                    }

                    CastlevaniaChronicles_main.func_80018720(c, m);
                    c.V1 = 2147876864u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(3, c.V1);
                    }

                    c.V0 = 18u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }

                    e.WriteU8(c.V1 - 28026u, (byte)c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.V1 - 28026u, c.V0);
                    }

                    e.WriteU32(c.S0 + 29848u, 0u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(0, c.S0 + 29848u, 0u);
                    }
                }
            }

            // The rest of the method runs on every call, whatever the selector was. Three helpers
            // each receive S1 in A0.
            c.A0 = c.S1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(4, 17, (uint)c.A0);
            }

            // A1 = uint.MaxValue is the all-ones word, which is −1 when read as a signed 32-bit
            // value.
            c.A1 = uint.MaxValue;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(5, c.A1);
            }

            c.RA = 2148540172u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, (uint)c.RA);
            }

            CastlevaniaChronicles_main.func_8001E0F0(c, m);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(4, 17, (uint)c.A0);
            }

            c.RA = 2148540180u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, (uint)c.RA);
            }

            CastlevaniaChronicles_main.func_80019854(c, m);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(4, 17, (uint)c.A0);
            }

            // func_8001771C is called with S1 and A1 = 16.
            c.A1 = 16u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(5, c.A1);
            }

            c.RA = 2148540192u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, (uint)c.RA);
            }

            CastlevaniaChronicles_main.func_8001771C(c, m);
            c.V1 = 2147876864u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(3, c.V1);
            }

            // The word at 2147876864 − 27912 = 2147848952 is read before the saved registers are
            // reloaded. V1 keeps its address through those loads, so the increment below writes
            // back to the same word.
            c.V0 = e.ReadU32(c.V1 - 27912u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.V1 - 27912u, (uint)c.V0);
            }

            // The saved RA, S1 and S0 are reloaded from the caller's frame, so the caller gets its
            // own S0 and S1 back, not the bases loaded here.
            c.RA = e.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, c.SP + 24u, (uint)c.RA);
            }

            c.S1 = e.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(17, c.SP + 20u, (uint)c.S1);
            }

            c.S0 = e.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(16, c.SP + 16u, (uint)c.S0);
            }

            uint tmp52 = c.V0;
            // The per-call word counts up by one for each call and wraps from 4294967295 to 0 in
            // the uint addition.
            c.V0 = c.V0 + 1u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 2, (short)1u, c.V0, tmp52);
            }

            e.WriteU32(c.V1 - 27912u, (uint)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.V1 - 27912u, (uint)c.V0);
            }

            uint tmp53 = c.SP;
            // Adding 32 releases the frame, leaving SP as it was before the frame was set up.
            c.SP = c.SP + 32u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, (short)32u, c.SP, tmp53);
            }
        }
    }
}
