/*
 * Advances a 16-bit per-object counter and, depending on which range the new value lands in,
 * updates the object's fields and builds requests for `CastlevaniaChronicles_main.func_8002921C`.
 * The object pointer comes in `A0` and stays in `S2` for the whole call. At exactly 24 the code
 * sends fourteen requests: two passes of seven, each with a different index. Below 24 and from 80
 * to 103 it writes a 0..5 step value into byte +9. From 104 up it sends one request, records the
 * call's result, resets several fields and restarts the counter at 16. The `PgxpCpu` calls only
 * mirror each operation for precision tracking and do not change any value the method computes.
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
        /// Works like a MIPS routine, taking its argument in `A0` and saving `S0`–`S4` and `RA` in
        /// its own 56-byte stack frame. The scratch request block sits at `SP`+16..+27, and the
        /// saved registers sit at +32..+52.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80105580(CpuContext c, IMemory m)
        {
            // Reads and writes go through the `PSMemory` view of `m`, while `m` itself is passed
            // on to the callee and to `Interrupts.Poll`.
            var mem = (PSMemory)m;
            // `tmp` keeps the old `SP` so the tracking call can record both the old and the new
            // register value.
            uint tmp = c.SP;
            c.SP = c.SP - 56u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, (short)(-56), c.SP, tmp);
            }

            // `S2` must be saved before it is overwritten with the object pointer, because the
            // epilogue restores it from this slot.
            mem.WriteU32(c.SP + 40u, c.S2);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(18, c.SP + 40u, c.S2);
            }

            // `S2` holds the object base from here to the end. It is a saved register, so the code
            // reads it again after each call to `func_8002921C` without saving it first.
            c.S2 = c.A0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(18, 4, c.S2);
            }

            // Saves `RA` and the other saved registers because the nested calls below overwrite
            // `RA`, and the loops use `S0`, `S1`, `S3` and `S4` as counters and constants.
            mem.WriteU32(c.SP + 52u, c.RA);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(31, c.SP + 52u, c.RA);
            }

            mem.WriteU32(c.SP + 48u, c.S4);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(20, c.SP + 48u, c.S4);
            }

            mem.WriteU32(c.SP + 44u, c.S3);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(19, c.SP + 44u, c.S3);
            }

            mem.WriteU32(c.SP + 36u, c.S1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(17, c.SP + 36u, c.S1);
            }

            mem.WriteU32(c.SP + 32u, c.S0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(16, c.SP + 32u, c.S0);
            }

            // The halfword at +86 is the counter that picks which branch runs.
            c.V0 = mem.ReadU16(c.S2 + 86u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(2, c.S2 + 86u, c.V0);
            }

            // Clears the word at +120 on every call, so it reads 1 afterwards only when the
            // 80..103 branch ran.
            mem.WriteU32(c.S2 + 120u, 0u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(0, c.S2 + 120u, 0u);
            }

            // `V1` keeps the unmasked value that was incremented, `A0` keeps the 16-bit copy, and
            // only the low 16 bits are stored back. For example, a stored 65535 gives 65536 in
            // `V1`, 0 in `A0`, and 0 at +86.
            tmp = c.V0;
            c.V0 = c.V0 + 1u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 2, (short)(1), c.V0, tmp);
            }

            c.V1 = c.V0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(3, 2, c.V1);
            }

            tmp = c.V1;
            c.A0 = c.V1 & 65535u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Andi(4, 3, (ushort)(65535), c.A0, tmp);
            }

            mem.WriteU16(c.S2 + 86u, (ushort)(c.V0));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.S2 + 86u, c.V0);
            }

            // `A0` is checked against 24 both for equality and for being smaller.
            c.V0 = 24u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }

            uint lhs;
            uint rhs;
            // `checkRange` stays true on both paths that still need the 80/104 range test on `V1`.
            // It is set to false only when the below-24 path has already written its result.
            bool checkRange = true;
            // When the new counter is exactly 24, the code issues the batch of requests below.
            if (c.A0 == c.V0)
            {
                lhs = c.A0;
                rhs = c.V0;
                // Because `A0` equals 24 here, this comparison always yields 0, and `V0` is
                // overwritten before it is read.
                c.V0 = (uint)(lhs < rhs ? 1 : 0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sltu(2, 4, 2, c.V0, lhs, rhs);
                }

                // `S1` counts outer passes, and `S4` and `S3` hold the constants 168 and 3 copied
                // into every request. They live in saved registers so their values survive each
                // call.
                c.S1 = 0u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(17, 0, c.S1);
                }

                c.S4 = 168u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(20, c.S4);
                }

                c.S3 = 3u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(19, c.S3);
                }

                // The outer loop runs twice and the inner loop seven times, giving 14 calls in
                // all.
                do
                {
                    // `Interrupts.Poll` runs on every pass so pending interrupts are serviced
                    // during the repeated calls.
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    c.S0 = 0u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(16, 0, c.S0);
                    }

                    do
                    {
                        RecompOne.Runtime.Interrupts.Poll(c, m);
                        // Fills the request block at `SP`+16. The word at +20 gets 168, the byte
                        // at +25 gets 3, and the byte at +27 gets the inner index 0..6. Bytes +24
                        // and +26 are not written on this path.
                        mem.WriteU32(c.SP + 20u, c.S4);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sw(20, c.SP + 20u, c.S4);
                        }

                        mem.WriteU8(c.SP + 25u, (byte)(c.S3));
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.InvalidateMem(c.SP + 25u, c.S3);
                        }

                        mem.WriteU8(c.SP + 27u, (byte)(c.S0));
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.InvalidateMem(c.SP + 27u, c.S0);
                        }

                        // Takes the signed word at +88 and divides it by 256, rounding toward
                        // zero. Negative values get 255 added before the arithmetic shift. For
                        // example, -300 becomes -45, and shifting gives -1, which matches -300/256
                        // truncated. Without the bias the shift alone would give -2.
                        c.V0 = mem.ReadU32(c.S2 + 88u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(2, c.S2 + 88u, c.V0);
                        }

                        if ((int)c.V0 < 0)
                        {
                            tmp = c.V0;
                            c.V0 = c.V0 + 255u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(2, 2, (short)(255), c.V0, tmp);
                            }
                        }

                        tmp = c.V0;
                        c.V0 = (uint)((int)c.V0 >> 8);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sra(2, 2, 8, c.V0, tmp);
                        }

                        mem.WriteU32(c.SP + 16u, c.V0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sw(2, c.SP + 16u, c.V0);
                        }

                        tmp = c.SP;
                        // `A0` points the callee at the request block. The block is rebuilt on
                        // each pass because the callee may change the stack scratch area or the
                        // registers it is given.
                        c.A0 = c.SP + 16u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(4, 29, (short)(16), c.A0, tmp);
                        }

                        // `RA` is loaded with the fixed return point that a MIPS jump-and-link
                        // would leave, so the callee sees the same state as on the original
                        // hardware.
                        c.RA = 2148554280u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(31, c.RA);
                        }
                        CastlevaniaChronicles_main.func_8002921C(c, m);

                        // Signed `slti` test: the inner loop stops once `S0` reaches 7.
                        tmp = c.S0;
                        c.S0 = c.S0 + 1u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(16, 16, (short)(1), c.S0, tmp);
                        }

                        tmp = c.S0;
                        c.V0 = (uint)((int)c.S0 < 7 ? 1 : 0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Slti(2, 16, (short)(7), c.V0, tmp);
                        }
                    } while (c.V0 != 0u);

                    // The outer loop stops once `S1` reaches 2, after both passes of seven.
                    tmp = c.S1;
                    c.S1 = c.S1 + 1u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(17, 17, (short)(1), c.S1, tmp);
                    }

                    tmp = c.S1;
                    c.V0 = (uint)((int)c.S1 < 2 ? 1 : 0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Slti(2, 17, (short)(2), c.V0, tmp);
                    }
                } while (c.V0 != 0u);

                // Reloads the counter from the object after the calls, then drops into the range
                // check. With a value of 24 that check only subtracts 80 from `V1`, and nothing
                // more is written.
                c.V1 = mem.ReadU16(c.S2 + 86u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(3, c.S2 + 86u, c.V1);
                }
            }
            else
            {
                // Unsigned compare of the 16-bit counter with 24. On this path the two are never
                // equal.
                lhs = c.A0;
                rhs = c.V0;
                c.V0 = (uint)(lhs < rhs ? 1 : 0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sltu(2, 4, 2, c.V0, lhs, rhs);
                }

                // When the counter is above 24, the shifted value is not used. `V1` still holds
                // the unmasked counter, and the range check below handles it.
                if (c.V0 == 0u)
                {
                    tmp = c.A0;
                    c.V0 = c.A0 >> 2;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Srl(2, 4, 2, c.V0, tmp);
                    }
                }
                else
                {
                    // When the counter is below 24, byte +9 gets counter/4. For example, 13 gives
                    // 3, and 23 gives 5.
                    tmp = c.A0;
                    c.V0 = c.A0 >> 2;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Srl(2, 4, 2, c.V0, tmp);
                    }

                    mem.WriteU8(c.S2 + 9u, (byte)(c.V0));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.S2 + 9u, c.V0);
                    }

                    tmp = c.V0;
                    c.V0 = c.V0 & 255u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Andi(2, 2, (ushort)(255), c.V0, tmp);
                    }

                    // Caps byte +9 at 5. Since the counter is below 24 here, the quotient is at
                    // most 5, so the cap only rewrites a value that is already in range.
                    tmp = c.V0;
                    c.V0 = (uint)(c.V0 < 6u ? 1 : 0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sltiu(2, 2, (ushort)(6), c.V0, tmp);
                    }

                    if (c.V0 != 0u)
                    {
                        c.V0 = 5u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }
                    }
                    else
                    {
                        c.V0 = 5u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }

                        mem.WriteU8(c.S2 + 9u, (byte)(c.V0));
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.InvalidateMem(c.S2 + 9u, c.V0);
                        }
                    }

                    // The below-24 case is finished, so the range logic that follows is skipped.
                    checkRange = false;
                }
            }

            // Range check on the counter's low 16 bits. Below 80 nothing changes except the
            // discarded `V1`-80. Values 80..103 go to the countdown branch, and 104 and up go to
            // the reset branch.
            if (checkRange)
            {
                tmp = c.V1;
                c.V0 = c.V1 & 65535u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(2, 3, (ushort)(65535), c.V0, tmp);
                }

                tmp = c.V0;
                c.V0 = (uint)(c.V0 < 80u ? 1 : 0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sltiu(2, 2, (ushort)(80), c.V0, tmp);
                }

                if (c.V0 != 0u)
                {
                    tmp = c.V1;
                    c.V1 = c.V1 - 80u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(3, 3, (short)(-80), c.V1, tmp);
                    }
                }
                else
                {
                    // `(n-80) & 0xFFFF` is below 24 exactly when `n` is in 80..103, because `n` is
                    // already known to be at least 80.
                    tmp = c.V1;
                    c.V1 = c.V1 - 80u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(3, 3, (short)(-80), c.V1, tmp);
                    }

                    tmp = c.V1;
                    c.V1 = c.V1 & 65535u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Andi(3, 3, (ushort)(65535), c.V1, tmp);
                    }

                    tmp = c.V1;
                    c.V0 = (uint)(c.V1 < 24u ? 1 : 0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sltiu(2, 3, (ushort)(24), c.V0, tmp);
                    }

                    // For counters of 104 and up, the shifted `V1` is overwritten before use, so
                    // only the reset below matters.
                    if (c.V0 == 0u)
                    {
                        tmp = c.V1;
                        c.V1 = c.V1 >> 2;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Srl(3, 3, 2, c.V1, tmp);
                        }

                        // Increments byte +5, wrapping within one byte, and sets the counter to
                        // 16. If nothing else writes +86, later calls continue from 17 and pass
                        // through the below-24, 24, and 80..103 cases again.
                        c.V0 = mem.ReadU8(c.S2 + 5u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Invalidate(2);
                        }

                        c.V1 = 16u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(3, c.V1);
                        }

                        mem.WriteU16(c.S2 + 86u, (ushort)(c.V1));
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sh(3, c.S2 + 86u, c.V1);
                        }

                        tmp = c.V0;
                        c.V0 = c.V0 + 1u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(2, 2, (short)(1), c.V0, tmp);
                        }

                        mem.WriteU8(c.S2 + 5u, (byte)(c.V0));
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.InvalidateMem(c.S2 + 5u, c.V0);
                        }

                        // This request uses 168 at +20 and 4 at +25. Byte +27 is not written on
                        // this path.
                        c.V0 = 168u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }

                        mem.WriteU32(c.SP + 20u, c.V0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sw(2, c.SP + 20u, c.V0);
                        }

                        c.V0 = 4u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }

                        mem.WriteU8(c.SP + 25u, (byte)(c.V0));
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.InvalidateMem(c.SP + 25u, c.V0);
                        }

                        // Same toward-zero division of word +88 by 256 as in the loop, stored as
                        // the first word of the request block.
                        c.V0 = mem.ReadU32(c.S2 + 88u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(2, c.S2 + 88u, c.V0);
                        }

                        if ((int)c.V0 < 0)
                        {
                            tmp = c.V0;
                            c.V0 = c.V0 + 255u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(2, 2, (short)(255), c.V0, tmp);
                            }
                        }

                        tmp = c.V0;
                        c.V0 = (uint)((int)c.V0 >> 8);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sra(2, 2, 8, c.V0, tmp);
                        }

                        mem.WriteU32(c.SP + 16u, c.V0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sw(2, c.SP + 16u, c.V0);
                        }

                        // Divides the signed word at +92 by 512, rounding toward zero through the
                        // 511 bias, and keeps only the low byte at +24. For example, -1000 becomes
                        // -489, and shifting gives -1, stored as 0xFF.
                        c.V0 = mem.ReadU32(c.S2 + 92u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(2, c.S2 + 92u, c.V0);
                        }

                        if ((int)c.V0 < 0)
                        {
                            tmp = c.V0;
                            c.V0 = c.V0 + 511u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(2, 2, (short)(511), c.V0, tmp);
                            }
                        }

                        tmp = c.V0;
                        c.V0 = (uint)((int)c.V0 >> 9);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sra(2, 2, 9, c.V0, tmp);
                        }

                        mem.WriteU8(c.SP + 24u, (byte)(c.V0));
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.InvalidateMem(c.SP + 24u, c.V0);
                        }

                        // Copies byte +6 of the object into byte +26 of the request, next to the
                        // other request fields.
                        c.V0 = mem.ReadU8(c.S2 + 6u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Invalidate(2);
                        }

                        tmp = c.SP;
                        c.A0 = c.SP + 16u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(4, 29, (short)(16), c.A0, tmp);
                        }

                        mem.WriteU8(c.SP + 26u, (byte)(c.V0));
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.InvalidateMem(c.SP + 26u, c.V0);
                        }

                        c.RA = 2148554536u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(31, c.RA);
                        }
                        // After this call, `V0` holds the callee's return value, which is stored
                        // at +176 below.
                        CastlevaniaChronicles_main.func_8002921C(c, m);

                        // Byte +2 is read after the call, so any change the callee made to it is
                        // carried into word +116.
                        c.V1 = mem.ReadU8(c.S2 + 2u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Invalidate(3);
                        }

                        mem.WriteU32(c.S2 + 176u, c.V0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sw(2, c.S2 + 176u, c.V0);
                        }

                        c.V0 = 3u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }

                        // Clears byte +9 and halfword +82 and sets byte +3 to 3, finishing the
                        // reset that goes with restarting the counter at 16.
                        mem.WriteU8(c.S2 + 9u, (byte)(0u));
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.InvalidateMem(c.S2 + 9u, 0u);
                        }

                        mem.WriteU8(c.S2 + 3u, (byte)(c.V0));
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.InvalidateMem(c.S2 + 3u, c.V0);
                        }

                        mem.WriteU16(c.S2 + 82u, (ushort)(0u));
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sh(0, c.S2 + 82u, 0u);
                        }

                        mem.WriteU32(c.S2 + 116u, c.V1);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sw(3, c.S2 + 116u, c.V1);
                        }
                    }
                    else
                    {
                        // For counters 80..103, `V1` = (n-80)/4 in 0..5 and byte +9 = 5 - `V1`, so
                        // the step value counts down as the counter grows. For example, 90 gives
                        // 5-2 = 3, and 103 gives 0.
                        tmp = c.V1;
                        c.V1 = c.V1 >> 2;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Srl(3, 3, 2, c.V1, tmp);
                        }

                        c.V0 = 5u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }

                        lhs = c.V0;
                        rhs = c.V1;
                        c.V0 = lhs - rhs;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                        }

                        mem.WriteU8(c.S2 + 9u, (byte)(c.V0));
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.InvalidateMem(c.S2 + 9u, c.V0);
                        }

                        // Shifting left by 24 tests the top bit of the stored byte. A byte above
                        // 127 would be cleared to 0, but with `V1` in 0..5 the difference stays in
                        // 0..5.
                        tmp = c.V0;
                        c.V0 = c.V0 << 24;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sll(2, 2, 24, c.V0, tmp);
                        }

                        if ((int)c.V0 >= 0)
                        {
                            // `A0` is set to 1 on both sides. That 1 goes to word +120 and
                            // possibly to byte +6.
                            c.A0 = 1u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(4, c.A0);
                            }
                        }
                        else
                        {
                            c.A0 = 1u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(4, c.A0);
                            }

                            mem.WriteU8(c.S2 + 9u, (byte)(0u));
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.InvalidateMem(c.S2 + 9u, 0u);
                            }
                        }

                        // Loads word +88 so it can be compared with a global word at a fixed
                        // address, built from a high half plus a negative offset.
                        c.V1 = mem.ReadU32(c.S2 + 88u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(3, c.S2 + 88u, c.V1);
                        }

                        c.V0 = 2147876864u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lui(2, c.V0);
                        }

                        // Marks word +120 as 1, overriding the 0 written at entry. This is the
                        // only path that sets it.
                        mem.WriteU32(c.S2 + 120u, c.A0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sw(4, c.S2 + 120u, c.A0);
                        }

                        uint address = c.V0 - 22520u;
                        c.V0 = mem.ReadU32(address);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(2, address, c.V0);
                        }

                        // Signed compare: byte +6 becomes 1 when word +88 is less than the global
                        // word, and 0 otherwise, including when they are equal.
                        lhs = c.V1;
                        rhs = c.V0;
                        c.V1 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Slt(3, 3, 2, c.V1, lhs, rhs);
                        }

                        if (c.V1 != 0u)
                        {
                            mem.WriteU8(c.S2 + 6u, (byte)(c.A0));
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.InvalidateMem(c.S2 + 6u, c.A0);
                            }
                        }
                        else
                        {
                            mem.WriteU8(c.S2 + 6u, (byte)(0u));
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.InvalidateMem(c.S2 + 6u, 0u);
                            }
                        }
                    }
                }
            }

            // The epilogue reloads every saved register from the same slots the prologue used, so
            // the caller gets back its `RA`, `S0`–`S4` and `SP`. `V0` still holds whatever the
            // last branch left in it.
            c.RA = mem.ReadU32(c.SP + 52u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, c.SP + 52u, c.RA);
            }

            c.S4 = mem.ReadU32(c.SP + 48u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(20, c.SP + 48u, c.S4);
            }

            c.S3 = mem.ReadU32(c.SP + 44u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(19, c.SP + 44u, c.S3);
            }

            c.S2 = mem.ReadU32(c.SP + 40u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(18, c.SP + 40u, c.S2);
            }

            c.S1 = mem.ReadU32(c.SP + 36u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(17, c.SP + 36u, c.S1);
            }

            c.S0 = mem.ReadU32(c.SP + 32u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(16, c.SP + 32u, c.S0);
            }

            tmp = c.SP;
            // Releases the 56-byte frame. This must come after the reloads, because they read
            // through the current `SP`.
            c.SP = c.SP + 56u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, (short)(56), c.SP, tmp);
            }
        }
    }
}
