/*
 * Three routines that step state kept in a block whose address arrives in A0: a 16-bit countdown
 * at offset 86, a byte counter at offset 5 and a byte index at offset 9. They work directly on the
 * shared CpuContext registers and emulated memory, so arguments pass through A0, A1 and the stack
 * frame rather than C# parameters. func_8010B1DC_stage8 and func_8010B334 decrement the countdown
 * and, when it reaches zero, advance the byte at 5 and clear the index at 9. func_8010B244 instead
 * advances the index and reloads the countdown from an eight-byte table; when the index reaches 7
 * it reloads with 64, advances the byte at 5 and passes a small stack record to func_8002921C.
 * Each register or memory step is mirrored to PgxpCpu only while Pgxp.CpuTracking is set, passing
 * register numbers (29 is SP, as the frame adjustments show) and the new value.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage8
    {


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010B1DC_stage8(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // The cast throws InvalidCastException if m is any other IMemory implementation, so
            // callers must pass a PSMemory.
            PSMemory e = (PSMemory)m;

            // Opens a 24-byte frame whose slots at SP+16 and SP+20 hold the caller's S0 and RA
            // until the epilogue restores them.
            uint sp_prev = c.SP;
            c.SP = c.SP - 24u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, -24, c.SP, sp_prev);
            }

            e.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            }
            // The block address is kept in S0 because A0 is overwritten with call arguments below,
            // and S0 is still read after the call in the else branch.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(16, 4, c.S0);
            }
            e.WriteU32(c.SP + 20u, c.RA);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(31, c.SP + 20u, c.RA);
            }
            // The halfword is read zero-extended, so a stored 0 becomes 0xFFFFFFFF after the
            // decrement and is written back as 0xFFFF.
            c.V0 = e.ReadU16(c.S0 + 86u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(2, c.S0 + 86u, c.V0);
            }
            uint t_prev = c.V0;
            c.V0 = c.V0 - 1u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 2, -1, c.V0, t_prev);
            }
            e.WriteU16(c.S0 + 86u, (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.S0 + 86u, c.V0);
            }
            uint t_prev_1 = c.V0;
            // Only the low 16 bits decide the branch: a countdown of 1 gives 0 and takes the else
            // path, while 0 wraps to 0xFFFF and takes the call path.
            c.V0 = c.V0 & 65535u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Andi(2, 2, 65535, c.V0, t_prev_1);
            }
            if (c.V0 != 0u)
            {
                c.A0 = 10u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(4, c.A0);
                }
                // func_80106BF8 receives the block address in A0.
                c.A0 = c.S0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(4, 16, c.A0);
                }
                // RA is overwritten before each call, which is why the prologue saved it and the
                // epilogue reloads it before returning.
                c.RA = 2148577844u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                func_80106BF8(c, m);
            }
            else
            {
                // Here A0 stays 10 and is the argument seen by func_80015C88.
                c.A0 = 10u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(4, c.A0);
                }
                c.V0 = e.ReadU8(c.S0 + 5u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(2);
                }
                uint sb_hi16 = c.V0;
                c.V0 = c.V0 + 1u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 2, 1, c.V0, sb_hi16);
                }
                // Only the low byte is stored, so a counter of 255 wraps to 0.
                e.WriteU8(c.S0 + 5u, (byte)c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.S0 + 5u, c.V0);
                }
                c.RA = 2148577820u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                CastlevaniaChronicles_main.func_80015C88(c, m);
                // After func_80015C88 returns, the countdown restarts at 160 and the index at
                // offset 9 is cleared, both addressed through S0.
                c.V0 = 160u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                e.WriteU16(c.S0 + 86u, (ushort)c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(2, c.S0 + 86u, c.V0);
                }
                e.WriteU8(c.S0 + 9u, (byte)0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.S0 + 9u, (uint)0);
                }
            }
            // Restores RA and S0 from the frame and releases its 24 bytes, in that order, before
            // SP moves.
            c.RA = e.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, c.SP + 20u, c.RA);
            }
            c.S0 = e.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            }
            uint sp_prev_1 = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, 24, c.SP, sp_prev_1);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010B244(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            PSMemory e = (PSMemory)m;

            uint sp_prev = c.SP;
            // Opens a 48-byte frame: RA at SP+40, an eight-byte table copy at SP+16..SP+23, and a
            // record at SP+24..SP+33 built only on the index-7 path.
            c.SP = c.SP - 48u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, -48, c.SP, sp_prev);
            }

            c.V0 = 2148532224u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            e.WriteU32(c.SP + 40u, c.RA);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(31, c.SP + 40u, c.RA);
            }
            uint t_prev = c.V0;
            // T1 addresses eight bytes at a fixed base plus 1900, which are copied onto the stack
            // below.
            c.T1 = c.V0 + 1900u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(9, 2, 1900, c.T1, t_prev);
            }
            // Each ReadWordLeft/ReadWordRight pair, at address+3 and address, assembles one full
            // 32-bit word even when the address is not word aligned; A2 receives bytes 0..3 and A3
            // bytes 4..7.
            c.A2 = e.ReadWordLeft(c.A2, c.T1 + 3u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(6);
            }
            c.A2 = e.ReadWordRight(c.A2, c.T1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(6);
            }
            c.A3 = e.ReadWordLeft(c.A3, c.T1 + 7u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(7);
            }
            c.A3 = e.ReadWordRight(c.A3, c.T1 + 4u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(7);
            }
            // The matching WriteWordLeft/WriteWordRight pairs store both words to SP+16..SP+23,
            // giving a table that A1 indexes by byte later.
            e.WriteWordLeft(c.SP + 19u, c.A2);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.SP + 19u, c.A2);
            }
            e.WriteWordRight(c.SP + 16u, c.A2);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.SP + 16u, c.A2);
            }
            e.WriteWordLeft(c.SP + 23u, c.A3);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.SP + 23u, c.A3);
            }
            e.WriteWordRight(c.SP + 20u, c.A3);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.SP + 20u, c.A3);
            }
            c.V0 = e.ReadU16(c.A0 + 86u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(2, c.A0 + 86u, c.V0);
            }
            uint t_prev_1 = c.V0;
            c.V1 = c.V0 - 1u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(3, 2, -1, c.V1, t_prev_1);
            }
            uint t_prev_2 = c.V1;
            // Shifting the decremented value left 16 moves bit 15 into the sign bit, so the branch
            // is taken when the countdown minus one is negative as a 16-bit number: 0 gives
            // 0xFFFF0000 and is taken, 1 gives 0 and is not, and 0x8001 gives 0x80000000 and is
            // taken.
            c.V0 = c.V1 << 16;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 3, 16, c.V0, t_prev_2);
            }
            if ((int)c.V0 < 0)
            {
                // A1 points at the copied table for the lookup in the inner else branch.
                c.A1 = c.SP + 16u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(5, 29, 16, c.A1, c.SP);
                }
                c.V0 = e.ReadU8(c.A0 + 9u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(2);
                }
                c.V1 = 7u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(3, c.V1);
                }
                uint sb_hi16 = c.V0;
                c.V0 = c.V0 + 1u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 2, 1, c.V0, sb_hi16);
                }
                // The index is stored as a byte and masked to 255 before the compare, so 255 wraps
                // to 0 and the compare with 7 sees the stored value.
                e.WriteU8(c.A0 + 9u, (byte)c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.A0 + 9u, c.V0);
                }
                uint t_prev_3 = c.V0;
                c.V0 = c.V0 & 255u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(2, 2, 255, c.V0, t_prev_3);
                }
                // Only an index of exactly 7 triggers the record path; smaller values fall through
                // to the table lookup.
                if (c.V0 == c.V1)
                {
                    c.V1 = 64u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(3, c.V1);
                    }
                    c.V0 = e.ReadU8(c.A0 + 5u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(2);
                    }
                    // The countdown restarts at 64 and the byte at offset 5 is incremented; the
                    // index is left at 7.
                    e.WriteU16(c.A0 + 86u, (ushort)c.V1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(3, c.A0 + 86u, c.V1);
                    }
                    uint sb_hi16_1 = c.V0;
                    c.V0 = c.V0 + 1u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(2, 2, 1, c.V0, sb_hi16_1);
                    }
                    e.WriteU8(c.A0 + 5u, (byte)c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.A0 + 5u, c.V0);
                    }
                    c.V0 = 168u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    // The record at SP+24 gets 168 in its second word and 0 in the byte at SP+33.
                    e.WriteU32(c.SP + 28u, c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(2, c.SP + 28u, c.V0);
                    }
                    e.WriteU8(c.SP + 33u, (byte)0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.SP + 33u, (uint)0);
                    }
                    c.V0 = e.ReadU32(c.A0 + 88u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, c.A0 + 88u, c.V0);
                    }
                    // Adding 255 to a negative word before the arithmetic shift makes the result
                    // divide by 256 rounded toward zero: -300 becomes -45, then -1, where a plain
                    // shift would give -2.
                    if ((int)c.V0 < 0)
                    {
                        uint t_prev_5 = c.V0;
                        c.V0 = c.V0 + 255u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(2, 2, 255, c.V0, t_prev_5);
                        }
                    }
                    uint t_prev_6 = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 8);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sra(2, 2, 8, c.V0, t_prev_6);
                    }
                    e.WriteU32(c.SP + 24u, c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(2, c.SP + 24u, c.V0);
                    }
                    c.V0 = e.ReadU32(c.A0 + 92u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, c.A0 + 92u, c.V0);
                    }
                    // The same rounding with 511 and a shift of 9 divides the word at offset 92 by
                    // 512 toward zero, and only the low byte of the quotient is stored at SP+32.
                    if ((int)c.V0 < 0)
                    {
                        uint t_prev_7 = c.V0;
                        c.V0 = c.V0 + 511u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(2, 2, 511, c.V0, t_prev_7);
                        }
                    }
                    uint t_prev_8 = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 9);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sra(2, 2, 9, c.V0, t_prev_8);
                    }
                    e.WriteU8(c.SP + 32u, (byte)c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.SP + 32u, c.V0);
                    }
                    uint t_prev_9 = c.SP;
                    // func_8002921C receives the record address in A0.
                    c.A0 = c.SP + 24u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(4, 29, 24, c.A0, t_prev_9);
                    }
                    c.RA = 2148578084u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }
                    CastlevaniaChronicles_main.func_8002921C(c, m);
                }
                else
                {
                    c.V1 = 64u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(3, c.V1);
                    }
                    // The just-stored index is re-read and added to A1, so an index of 3 loads
                    // byte 3 of the copied table and that byte becomes the new countdown.
                    c.V0 = e.ReadU8(c.A0 + 9u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(2);
                    }
                    uint t_prev_4 = c.A1;
                    uint cur_pos = c.V0;
                    c.V0 = t_prev_4 + cur_pos;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(2, 5, 2, c.V0, t_prev_4, cur_pos);
                    }
                    c.V0 = e.ReadU8(c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(2);
                    }
                    e.WriteU16(c.A0 + 86u, (ushort)c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(2, c.A0 + 86u, c.V0);
                    }
                }
            }
            else
            {
                // Not taken: the countdown simply drops by one, stored as the low 16 bits of V1.
                c.A1 = c.SP + 16u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(5, 29, 16, c.A1, c.SP);
                }
                e.WriteU16(c.A0 + 86u, (ushort)c.V1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(3, c.A0 + 86u, c.V1);
                }
            }
            // Only RA was saved in this frame, so restoring it and releasing 48 bytes ends the
            // routine.
            c.RA = e.ReadU32(c.SP + 40u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, c.SP + 40u, c.RA);
            }
            uint sp_prev_1 = c.SP;
            c.SP = c.SP + 48u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, 48, c.SP, sp_prev_1);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010B334(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            PSMemory e = (PSMemory)m;

            // Leaf routine: it opens no stack frame and saves nothing.
            c.V0 = e.ReadU16(c.A0 + 86u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(2, c.A0 + 86u, c.V0);
            }
            uint t_prev = c.V0;
            c.V0 = c.V0 - 1u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 2, -1, c.V0, t_prev);
            }
            e.WriteU16(c.A0 + 86u, (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.A0 + 86u, c.V0);
            }
            uint t_prev_1 = c.V0;
            // A countdown of 1 reaches 0 and takes the reset branch; a countdown of 0 wraps to
            // 0xFFFF, which is stored and skips the branch.
            c.V0 = c.V0 & 65535u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Andi(2, 2, 65535, c.V0, t_prev_1);
            }
            if (c.V0 == 0u)
            {
                c.V0 = e.ReadU8(c.A0 + 5u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(2);
                }
                // On reaching zero the countdown is stored as 0, the index at offset 9 is cleared,
                // and the byte at offset 5 is incremented from the value read first, wrapping 255
                // to 0.
                e.WriteU16(c.A0 + 86u, (ushort)0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(0, c.A0 + 86u, 0);
                }
                e.WriteU8(c.A0 + 9u, (byte)0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.A0 + 9u, (uint)0);
                }
                uint sb_hi16 = c.V0;
                c.V0 = c.V0 + 1u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 2, 1, c.V0, sb_hi16);
                }
                e.WriteU8(c.A0 + 5u, (byte)c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.A0 + 5u, c.V0);
                }
            }
        }


    }
}
