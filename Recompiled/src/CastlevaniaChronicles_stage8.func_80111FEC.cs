/*
 * Creates and fills one 180-byte record in a fixed global table, based on a source object whose
 * address arrives in A0. It first takes the source's signed word at offset 88, divides it by 256
 * rounding toward zero, and continues only if the result lies strictly between a signed global
 * halfword and that halfword plus 256. It then asks func_8002921C for a slot index, passing a
 * stack buffer. If the index is non-negative, it writes flags, constants and values taken from the
 * source into the record at that index. S0 keeps the source pointer across the call, and S0 and RA
 * are saved in a 40-byte stack frame and restored on every exit path. Each register or memory step
 * is also reported to PgxpCpu, using MIPS register numbers, whenever Pgxp.CpuTracking is set.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage8
{
    /// <summary>
    /// Takes no managed arguments besides the CPU context and memory, and returns nothing in C#:
    /// all inputs and outputs pass through registers and emulated memory.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80111FEC(CpuContext c, IMemory m)
    {
        // The IMemory is cast to PSMemory for every access, so a different IMemory implementation
        // would throw here.
        PSMemory mem = (PSMemory)m;

        uint dz;
        uint temp;

        // dz keeps the old SP only so that the tracking call can be given both the old and the new
        // value.
        dz = c.SP;
        c.SP = c.SP - 40u;

        if (Pgxp.CpuTracking)
        {
            // Register 29 is SP; the tracker receives the immediate, the result and the source
            // value in that order.
            PgxpCpu.Addi(29, 29, (short)-40, c.SP, dz);
        }

        // S0 is saved at SP+32 and RA at SP+36, because both are overwritten below (S0 by the
        // source pointer, RA by the call) and must be restored before returning.
        mem.WriteU32(c.SP + 32u, c.S0);

        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(16, c.SP + 32u, c.S0);
        }

        // From here on S0 holds the source object pointer, so the later reads at S0+88, S0+92 and
        // S0+6 still work after func_8002921C has changed A0.
        c.S0 = c.A0;

        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(16, 4, c.S0);
        }

        mem.WriteU32(c.SP + 36u, c.RA);

        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(31, c.SP + 36u, c.RA);
        }

        // V1 is the source's signed word at offset 88; the same word is later copied into the new
        // record.
        c.V1 = mem.ReadU32(c.S0 + 88u);

        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(3, c.S0 + 88u, c.V1);
        }

        // Together with the shift below, this divides by 256 rounding toward zero. A non-negative
        // value is shifted as it is.
        if ((int)(c.V1) >= 0)
        {
            c.A0 = c.V1;

            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(4, 3, c.A0);
            }
        }
        else
        {
            c.A0 = c.V1;

            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(4, 3, c.A0);
            }

            temp = c.V1;
            // A negative value is biased by 255 before the arithmetic shift, so that, for example,
            // -300 becomes -45, then -1, which matches truncating -300/256 instead of flooring it
            // to -2.
            c.A0 = c.V1 + 255u;

            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(4, 3, (short)255, c.A0, temp);
            }
        }

        // V0 is used as the upper half of a global address; the final address is this base minus
        // 28088.
        c.V0 = 2147876864u;

        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }

        // A1 is a global signed 16-bit lower bound, sign-extended to 32 bits.
        c.A1 = (uint)(short)mem.ReadU16(c.V0 - 28088u);

        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lh(5, c.V0 - 28088u, c.A1);
        }

        temp = c.A0;
        // Arithmetic shift right by 8, keeping the sign. For example, 1000 gives 3.
        c.A0 = (uint)((int)c.A0 >> 8);

        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sra(4, 4, 8, c.A0, temp);
        }

        temp = c.A1;
        uint temp2 = c.A0;
        // Signed comparison: V0 is 1 when the bound A1 is below the scaled value in A0.
        c.V0 = (uint)((int)temp < (int)temp2 ? 1 : 0);

        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Slt(2, 5, 4, c.V0, temp, temp2);
        }

        // If A0 is not above A1, the function only sets V0 to A1+256 and returns, without creating
        // a record.
        if (c.V0 == 0u)
        {
            temp = c.A1;
            c.V0 = c.A1 + 256u;

            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 5, (short)256, c.V0, temp);
            }
        }
        else
        {
            temp = c.A1;
            c.V0 = c.A1 + 256u;

            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 5, (short)256, c.V0, temp);
            }

            temp = c.A0;
            uint temp3 = c.V0;
            // This second check needs A0 < A1+256. Together with the first check, only A1 < A0 <
            // A1+256 gets through. For example, with A1 = 10, A0 = 100 passes but 266 does not.
            c.V0 = (uint)((int)temp < (int)temp3 ? 1 : 0);

            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Slt(2, 4, 2, c.V0, temp, temp3);
            }

            // When the value is out of range, V0 is left as 151 and the function returns without
            // calling anything.
            if (c.V0 == 0u)
            {
                c.V0 = 151u;

                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
            }
            else
            {
                c.V0 = 151u;

                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }

                // 151 is stored at offset 4 of the 8-byte stack area at SP+16, whose address is
                // passed to func_8002921C in A0.
                mem.WriteU32(c.SP + 20u, c.V0);

                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, c.SP + 20u, c.V0);
                }

                dz = c.SP;
                c.A0 = c.SP + 16u;

                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(4, 29, (short)16, c.A0, dz);
                }

                // RA is set to a fixed return address before the call, which is why it was saved
                // to the stack earlier.
                c.RA = 2148606016u;

                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }

                // The callee's result arrives in V0 and is treated as a signed slot index. It may
                // change the temporaries, but the code relies only on S0 and SP afterwards.
                CastlevaniaChronicles_main.func_8002921C(c, m);

                c.V1 = c.V0;

                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(3, 2, c.V1);
                }

                // A negative index means no record is written. V0 is still doubled on that path,
                // and the function returns.
                if ((int)(c.V1) < 0)
                {
                    temp = c.V1;
                    // The index is multiplied by 180 with shifts and adds: V0 = 2i, then 3i, V1 =
                    // 48i, then 45i, then 180i. For example, i = 2 gives 360.
                    c.V0 = c.V1 << 1;

                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(2, 3, 1, c.V0, temp);
                    }
                }
                else
                {
                    temp = c.V1;
                    c.V0 = c.V1 << 1;

                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(2, 3, 1, c.V0, temp);
                    }

                    temp = c.V0;
                    uint temp4 = c.V1;
                    // V0 now holds 3 times the index.
                    c.V0 = temp + temp4;

                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(2, 2, 3, c.V0, temp, temp4);
                    }

                    temp = c.V0;
                    // V1 now holds 48 times the index.
                    c.V1 = c.V0 << 4;

                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(3, 2, 4, c.V1, temp);
                    }

                    temp = c.V1;
                    temp4 = c.V0;
                    // V1 now holds 45 times the index, which is 48i minus 3i.
                    c.V1 = temp - temp4;

                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sub(3, 3, 2, c.V1, temp, temp4);
                    }

                    temp = c.V1;
                    // V1 now holds 180 times the index, the byte offset of that slot in a table of
                    // 180-byte records.
                    c.V1 = c.V1 << 2;

                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(3, 3, 2, c.V1, temp);
                    }

                    c.V0 = 2147876864u;

                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(2, c.V0);
                    }

                    temp = c.V0;
                    // The table base is the same upper half minus 22456. Adding it to 180*i makes
                    // V1 the record address used by all of the writes below.
                    c.V0 = c.V0 - 22456u;

                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(2, 2, (short)-22456, c.V0, temp);
                    }

                    temp = c.V1;
                    temp4 = c.V0;
                    c.V1 = temp + temp4;

                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(3, 3, 2, c.V1, temp, temp4);
                    }

                    c.V0 = 31u;

                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }

                    // Single-byte fields at offsets 2, 3 and 4 get 31, 2 and 1. Byte writes are
                    // reported to the tracker as memory invalidation, not as tracked stores.
                    mem.WriteU8(c.V1 + 2u, (byte)c.V0);

                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.V1 + 2u, c.V0);
                    }

                    c.V0 = 1u;

                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }

                    mem.WriteU8(c.V1 + 4u, (byte)c.V0);

                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.V1 + 4u, c.V0);
                    }

                    c.V0 = 2u;

                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }

                    mem.WriteU8(c.V1 + 3u, (byte)c.V0);

                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.V1 + 3u, c.V0);
                    }

                    // The source's word at offset 88, the same value the range check used, is
                    // copied unchanged into the record's offset 88.
                    c.V0 = mem.ReadU32(c.S0 + 88u);

                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, c.S0 + 88u, c.V0);
                    }

                    mem.WriteU32(c.V1 + 88u, c.V0);

                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(2, c.V1 + 88u, c.V0);
                    }

                    c.V0 = mem.ReadU32(c.S0 + 92u);

                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, c.S0 + 92u, c.V0);
                    }

                    temp = c.V0;
                    // The source's word at offset 92 is stored into the record's offset 92 after
                    // adding 2048.
                    c.V0 = c.V0 + 2048u;

                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(2, 2, (short)2048, c.V0, temp);
                    }

                    mem.WriteU32(c.V1 + 92u, c.V0);

                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(2, c.V1 + 92u, c.V0);
                    }

                    // A byte read has no tracked value, so register 2 is invalidated in the
                    // tracker instead.
                    c.V0 = mem.ReadU8(c.S0 + 6u);

                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(2);
                    }

                    // V0 becomes 1024 when the source's byte at offset 6 is nonzero, and -1024
                    // (0xFFFFFC00) when it is zero.
                    if (c.V0 != 0u)
                    {
                        c.V0 = 1024u;

                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }
                    }
                    else
                    {
                        c.V0 = 1024u;

                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }

                        c.V0 = 4294966272u;

                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }
                    }

                    // The signed ±1024 value chosen above goes into the record's word at offset
                    // 96.
                    mem.WriteU32(c.V1 + 96u, c.V0);

                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(2, c.V1 + 96u, c.V0);
                    }

                    c.V0 = 255u;

                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }

                    // Byte 5 is set to 255 and halfword 86 to 4096.
                    mem.WriteU8(c.V1 + 5u, (byte)c.V0);

                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.V1 + 5u, c.V0);
                    }

                    c.V0 = 4096u;

                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }

                    mem.WriteU16(c.V1 + 86u, (ushort)c.V0);

                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(2, c.V1 + 86u, c.V0);
                    }

                    c.V0 = 3u;

                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }

                    // Word 120 is set to 3, and the byte at offset 16 is set to 1.
                    mem.WriteU32(c.V1 + 120u, c.V0);

                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(2, c.V1 + 120u, c.V0);
                    }

                    c.V0 = 1u;

                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }

                    mem.WriteU8(c.V1 + 16u, (byte)c.V0);

                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.V1 + 16u, c.V0);
                    }

                    c.V0 = 4294967288u;

                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }

                    // 0xFFFFFFF8 truncated to 16 bits stores -8 in the halfword at offset 18.
                    mem.WriteU16(c.V1 + 18u, (ushort)c.V0);

                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(2, c.V1 + 18u, c.V0);
                    }

                    // V0 is loaded with 16 here but not stored until offsets 22 and 24. The zero
                    // stores in between use register 0, so V0 is unaffected.
                    c.V0 = 16u;

                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }

                    // Words 100 and 116 and halfword 20 are cleared to zero.
                    mem.WriteU32(c.V1 + 100u, 0u);

                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(0, c.V1 + 100u, 0u);
                    }

                    mem.WriteU32(c.V1 + 116u, 0u);

                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(0, c.V1 + 116u, 0u);
                    }

                    mem.WriteU16(c.V1 + 20u, (ushort)0u);

                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(0, c.V1 + 20u, 0u);
                    }

                    // Halfwords 22 and 24 both get 16.
                    mem.WriteU16(c.V1 + 22u, (ushort)c.V0);

                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(2, c.V1 + 22u, c.V0);
                    }

                    mem.WriteU16(c.V1 + 24u, (ushort)c.V0);

                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(2, c.V1 + 24u, c.V0);
                    }
                }
            }
        }

        // Every path, whether rejected by the range checks, given a negative index, or fully
        // initialized, ends here and restores RA and S0 from the frame.
        c.RA = mem.ReadU32(c.SP + 36u);

        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, c.SP + 36u, c.RA);
        }

        c.S0 = mem.ReadU32(c.SP + 32u);

        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(16, c.SP + 32u, c.S0);
        }

        dz = c.SP;
        // Releasing the 40-byte frame returns SP to the value it had on entry.
        c.SP = c.SP + 40u;

        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, (short)40, c.SP, dz);
        }
    }
}
