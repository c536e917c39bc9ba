/*
 * Two entry points update fields of a record addressed by S2 and then tear down a 56-byte stack
 * frame built by their caller. func_801054A0_stage8 reads the 16-bit counter at S2+86. Below 80 it
 * writes nothing to the record; from 80 to 127 it writes a countdown byte at S2+9; from 128 upward
 * it writes 8 at S2+5 and runs the same sequence that func_801054F4_stage8 runs on its own. That
 * shared sequence zeroes the counter and turns the low byte returned by func_80014754 into words
 * at S2+88 and S2+92. It then sets a flag at S2+6 by comparing S2+88 with a global word and calls
 * func_80015C88 with A0 = 7. When Pgxp.CpuTracking is on, each guest register or memory step is
 * mirrored into PgxpCpu using MIPS register numbers.
 */
using System.Runtime;
using System.Numerics;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage8
    {
        /// <summary>
        /// Expects S2 to point at the record and SP at a frame whose saved S0–S4 sit at
        /// SP+32..SP+48 and RA at SP+52. Every path reloads them and raises SP by 56, so the caller
        /// must have built that frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801054A0_stage8(CpuContext c, IMemory m)
        {
            // The sized reads and writes need PSMemory; an IMemory of any other type makes this
            // cast throw InvalidCastException.
            PSMemory e = (PSMemory) m;
            c.V1 = e.ReadU16(c.S2 + 86);
            if (Pgxp.CpuTracking)
            {
                // Tracking calls use MIPS register numbers (2 = V0, 3 = V1, 4 = A0, 16–20 = S0–S4,
                // 29 = SP, 31 = RA) and receive both the new and the prior value of each step.
                PgxpCpu.Lh(3, c.S2 + 86, c.V1);
            }
            uint loaded = c.V1;
            c.V0 = c.V1 & 65535;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Andi(2, 3, (ushort) 65535, c.V0, loaded);
            }
            uint masked = c.V0;
            // Unsigned compare against 80. A counter under 80 only subtracts 80 from V1 and then
            // falls through to the epilogue, so no record field is written on that path.
            c.V0 = (c.V0 < 80) ? 1U : 0U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sltiu(2, 2, (ushort) 80, c.V0, masked);
            }
            if ((int) c.V0 != 0)
            {
                uint beforeSub = c.V1;
                c.V1 = c.V1 - 80;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(3, 3, (short) (-80), c.V1, beforeSub);
                }
            }
            else
            {
                uint beforeSub = c.V1;
                c.V1 = c.V1 - 80;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(3, 3, (short) (-80), c.V1, beforeSub);
                }
                uint beforeMask = c.V1;
                // The offset past the threshold is kept to 16 bits; for example, a counter of 100
                // gives an offset of 20.
                c.V1 = c.V1 & 65535;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(3, 3, (ushort) 65535, c.V1, beforeMask);
                }
                uint offset = c.V1;
                // Offsets 0..47 (counter 80..127) take the countdown path; 48 or more (counter 128
                // and up) take the reset path.
                c.V0 = (c.V1 < 48) ? 1U : 0U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sltiu(2, 3, (ushort) 48, c.V0, offset);
                }
                if ((int) c.V0 != 0)
                {
                    uint beforeShift = c.V1;
                    // Dividing the offset by 8 gives a step of 0..5, and 5 minus that step is
                    // stored at S2+9. A counter of 100 gives offset 20, step 2 and byte 3; a
                    // counter of 127 gives offset 47, step 5 and byte 0.
                    c.V1 = c.V1 >> 3;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Srl(3, 3, 3, c.V1, beforeShift);
                    }
                    c.V0 = 5;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    uint minuend = c.V0;
                    uint subtrahend = c.V1;
                    c.V0 = minuend - subtrahend;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sub(2, 2, 3, c.V0, minuend, subtrahend);
                    }
                    e.WriteU8(c.S2 + 9, (byte) c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.S2 + 9, c.V0);
                    }
                    uint beforeSll = c.V0;
                    c.V0 = c.V0 << 24;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(2, 2, 24, c.V0, beforeSll);
                    }
                    // Shifting left by 24 moves bit 7 of the stored byte into the sign bit, so
                    // S2+9 is replaced by 0 whenever that byte, read as signed, would be negative.
                    if ((int) c.V0 < 0)
                    {
                        e.WriteU8(c.S2 + 9, (byte) 0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.InvalidateMem(c.S2 + 9, 0U);
                        }
                    }
                }
                else
                {
                    uint beforeShift = c.V1;
                    c.V1 = c.V1 >> 3;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Srl(3, 3, 3, c.V1, beforeShift);
                    }
                    c.V0 = 8;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    // The reset path stores 8 at S2+5 first. func_801054F4_stage8 repeats every
                    // step from the next line onward but skips this store.
                    e.WriteU8(c.S2 + 5, (byte) c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.S2 + 5, c.V0);
                    }
                    // Clearing the counter means a later read of S2+86 starts from 0, below the 80
                    // threshold.
                    e.WriteU16(c.S2 + 86, (ushort) 0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(0, c.S2 + 86, 0U);
                    }
                    // RA gets the guest return address before the call, as a guest jal would, so
                    // the callee sees the RA it expects.
                    c.RA = 2148553980;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }
                    CastlevaniaChronicles_main.func_80014754(c, m);
                    uint result = c.V0;
                    // Only the low byte of func_80014754's result is kept, giving 0..255. Shifted
                    // left by 8 it becomes 0..65280, and that value is stored at S2+88; for
                    // example, 200 becomes 51200.
                    c.V0 = c.V0 & 255;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Andi(2, 2, (ushort) 255, c.V0, result);
                    }
                    uint beforeScale = c.V0;
                    c.V0 = c.V0 << 8;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(2, 2, 8, c.V0, beforeScale);
                    }
                    // Both branches store the shifted value at S2+88; they differ only in whether
                    // a rounding bias is added afterwards.
                    if ((int) c.V0 >= 0)
                    {
                        e.WriteU32(c.S2 + 88, c.V0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sw(2, c.S2 + 88, c.V0);
                        }
                    }
                    else
                    {
                        e.WriteU32(c.S2 + 88, c.V0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sw(2, c.S2 + 88, c.V0);
                        }
                        // Adding 255 before the arithmetic shift right by 8 makes the signed
                        // division by 256 round toward zero for negative values.
                        uint beforeRound = c.V0;
                        c.V0 = c.V0 + 255;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(2, 2, (short) 255, c.V0, beforeRound);
                        }
                    }
                    uint beforeSra = c.V0;
                    // The arithmetic shift undoes the scaling and gives back the byte for the
                    // threshold test.
                    c.V0 = (uint) ((int) c.V0 >> 8);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sra(2, 2, 8, c.V0, beforeSra);
                    }
                    uint scaled = c.V0;
                    // Bytes up to 240 leave S2+88 as written, while 241 or more overwrite it with
                    // 61440. V0 ends as 48896 in both cases and is stored at S2+92. For example,
                    // byte 250 first stores 64000 at S2+88 and then 61440.
                    c.V0 = ((int) c.V0 < 241) ? 1U : 0U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Slti(2, 2, (short) 241, c.V0, scaled);
                    }
                    if ((int) c.V0 != 0)
                    {
                        c.V0 = 48896;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Ori(2, 0, (ushort) 48896, c.V0, 0U);
                        }
                    }
                    else
                    {
                        c.V0 = 48896;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Ori(2, 0, (ushort) 48896, c.V0, 0U);
                        }
                        c.V0 = 61440;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Ori(2, 0, (ushort) 61440, c.V0, 0U);
                        }
                        e.WriteU32(c.S2 + 88, c.V0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sw(2, c.S2 + 88, c.V0);
                        }
                        c.V0 = 48896;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Ori(2, 0, (ushort) 48896, c.V0, 0U);
                        }
                    }
                    // V1 holds the upper half of a global address; subtracting 22520 from it gives
                    // the word that S2+88 is compared against.
                    c.V1 = 2147876864;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(3, c.V1);
                    }
                    e.WriteU32(c.S2 + 92, c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(2, c.S2 + 92, c.V0);
                    }
                    // S2+88 is read back from memory rather than taken from a register, so the
                    // compare sees 61440 whenever that overwrite happened.
                    c.V0 = e.ReadU32(c.S2 + 88);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, c.S2 + 88, c.V0);
                    }
                    uint address1 = c.V1 - 22520;
                    c.V1 = e.ReadU32(address1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(3, address1, c.V1);
                    }
                    // int comparison
                    uint left = c.V0;
                    uint right = c.V1;
                    // Signed compare: the flag at S2+6 becomes 1 when S2+88 is below the global
                    // word and 0 otherwise. For example, 51200 against a global of 60000 sets it
                    // to 1.
                    c.V0 = ((int) left < (int) right) ? 1U : 0U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Slt(2, 2, 3, c.V0, left, right);
                    }
                    if ((int) c.V0 == 0)
                    {
                        // V0 is 1 on both branches when func_80015C88 is called; only the byte
                        // stored at S2+6 differs between them.
                        c.V0 = 1;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }
                        e.WriteU8(c.S2 + 6, (byte) 0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.InvalidateMem(c.S2 + 6, 0U);
                        }
                    }
                    else
                    {
                        c.V0 = 1;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }
                        e.WriteU8(c.S2 + 6, (byte) c.V0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.InvalidateMem(c.S2 + 6, c.V0);
                        }
                    }
                    // A0 = 7 is the only argument set before func_80015C88, and RA again gets the
                    // guest return address first.
                    c.A0 = 7;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(4, c.A0);
                    }
                    c.RA = 2148554080;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }
                    CastlevaniaChronicles_main.func_80015C88(c, m);
                }
            }
            // All three paths share this epilogue: it restores RA and S0–S4 from the frame.
            // Because S2 is reloaded here, every write to the record must stay above this point.
            c.RA = e.ReadU32(c.SP + 52);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, c.SP + 52, c.RA);
            }
            c.S4 = e.ReadU32(c.SP + 48);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(20, c.SP + 48, c.S4);
            }
            c.S3 = e.ReadU32(c.SP + 44);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(19, c.SP + 44, c.S3);
            }
            c.S2 = e.ReadU32(c.SP + 40);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(18, c.SP + 40, c.S2);
            }
            c.S1 = e.ReadU32(c.SP + 36);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(17, c.SP + 36, c.S1);
            }
            c.S0 = e.ReadU32(c.SP + 32);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(16, c.SP + 32, c.S0);
            }
            // Adding 56 releases the frame, and the saved registers lie inside it, so they must be
            // read before this add.
            uint oldSp = c.SP;
            c.SP = c.SP + 56;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, (short) 56, c.SP, oldSp);
            }
        }

        /// <summary>
        /// Alternate entry into the reset sequence, with the same preconditions as
        /// func_801054A0_stage8: S2 points at the record and SP at the caller's 56-byte frame. It
        /// does not check the counter before clearing it and writes nothing to S2+5.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801054F4_stage8(CpuContext c, IMemory m)
        {
            PSMemory e = (PSMemory) m;
            // The counter is zeroed whatever its value was.
            e.WriteU16(c.S2 + 86, (ushort) 0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(0, c.S2 + 86, 0U);
            }
            c.RA = 2148553980;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            CastlevaniaChronicles_main.func_80014754(c, m);
            uint result = c.V0;
            // This is the same derivation as in func_801054A0_stage8: the low byte of the result
            // times 256 goes to S2+88; for example, 16 gives 4096.
            c.V0 = c.V0 & 255;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Andi(2, 2, (ushort) 255, c.V0, result);
            }
            uint beforeScale = c.V0;
            c.V0 = c.V0 << 8;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 2, 8, c.V0, beforeScale);
            }
            if ((int) c.V0 >= 0)
            {
                e.WriteU32(c.S2 + 88, c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, c.S2 + 88, c.V0);
                }
            }
            else
            {
                e.WriteU32(c.S2 + 88, c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, c.S2 + 88, c.V0);
                }
                // The bias of 255 makes the following arithmetic shift round a negative value
                // toward zero.
                uint beforeRound = c.V0;
                c.V0 = c.V0 + 255;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 2, (short) 255, c.V0, beforeRound);
                }
            }
            uint beforeSra = c.V0;
            c.V0 = (uint) ((int) c.V0 >> 8);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(2, 2, 8, c.V0, beforeSra);
            }
            uint scaled = c.V0;
            // A byte of 241 or more replaces S2+88 with 61440; S2+92 receives 48896 either way.
            c.V0 = ((int) c.V0 < 241) ? 1U : 0U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Slti(2, 2, (short) 241, c.V0, scaled);
            }
            if ((int) c.V0 != 0)
            {
                c.V0 = 48896;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Ori(2, 0, (ushort) 48896, c.V0, 0U);
                }
            }
            else
            {
                c.V0 = 48896;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Ori(2, 0, (ushort) 48896, c.V0, 0U);
                }
                c.V0 = 61440;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Ori(2, 0, (ushort) 61440, c.V0, 0U);
                }
                e.WriteU32(c.S2 + 88, c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, c.S2 + 88, c.V0);
                }
                c.V0 = 48896;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Ori(2, 0, (ushort) 48896, c.V0, 0U);
                }
            }
            c.V1 = 2147876864;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(3, c.V1);
            }
            e.WriteU32(c.S2 + 92, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.S2 + 92, c.V0);
            }
            // Reading S2+88 back makes the compare use the replaced value when the threshold was
            // crossed.
            c.V0 = e.ReadU32(c.S2 + 88);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.S2 + 88, c.V0);
            }
            // This is the same global word as in func_801054A0_stage8: the upper half 2147876864
            // minus 22520.
            uint address2 = c.V1 - 22520;
            c.V1 = e.ReadU32(address2);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, address2, c.V1);
            }
            // int comparison
            uint left = c.V0;
            uint right = c.V1;
            // S2+6 becomes 1 when S2+88 is below the global word as signed ints, and 0 otherwise;
            // for example, 61440 against a global of 61440 gives 0.
            c.V0 = ((int) left < (int) right) ? 1U : 0U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Slt(2, 2, 3, c.V0, left, right);
            }
            if ((int) c.V0 == 0)
            {
                c.V0 = 1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                e.WriteU8(c.S2 + 6, (byte) 0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.S2 + 6, 0U);
                }
            }
            else
            {
                c.V0 = 1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                e.WriteU8(c.S2 + 6, (byte) c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.S2 + 6, c.V0);
                }
            }
            // func_80015C88 is called with A0 = 7 after RA is set to the guest return address.
            c.A0 = 7;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(4, c.A0);
            }
            c.RA = 2148554080;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            CastlevaniaChronicles_main.func_80015C88(c, m);
            // Restores RA and S0–S4 from the caller-built frame and releases 56 bytes, matching
            // the epilogue of func_801054A0_stage8, so S2 must not be used after this point.
            c.RA = e.ReadU32(c.SP + 52);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, c.SP + 52, c.RA);
            }
            c.S4 = e.ReadU32(c.SP + 48);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(20, c.SP + 48, c.S4);
            }
            c.S3 = e.ReadU32(c.SP + 44);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(19, c.SP + 44, c.S3);
            }
            c.S2 = e.ReadU32(c.SP + 40);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(18, c.SP + 40, c.S2);
            }
            c.S1 = e.ReadU32(c.SP + 36);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(17, c.SP + 36, c.S1);
            }
            c.S0 = e.ReadU32(c.SP + 32);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(16, c.SP + 32, c.S0);
            }
            uint oldSp = c.SP;
            c.SP = c.SP + 56;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, (short) 56, c.SP, oldSp);
            }
        }
    }
}
