/*
 * Counts down a 16-bit timer stored in the object that S0 points to and, when it reaches zero,
 * resets the object's state and works out a signed and an absolute distance. The distance is
 * between the object's word at offset 88 and a global word, each divided by 256. V0, V1, A0 and
 * the stack slots at SP+16 and SP+20 act as scratch, and A1 supplies a byte that is written only
 * when the distance is negative. Every register or memory step is also reported to PgxpCpu when
 * Pgxp.CpuTracking is on, using MIPS register numbers (2 is V0, 3 is V1, 4 is A0). Both paths end
 * by restoring RA, S2, S1 and S0 from a 40-byte stack frame and then releasing that frame.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage7
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80107840_stage7(CpuContext c, IMemory m)
    {
        var memory = (PSMemory)m;
        var __addr_0 = c.V0;
        c.V0 = (c.V0 - 1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(2, 2, -1, c.V0, __addr_0);
        }
        // Only the low 16 bits are stored, so a counter at 0 becomes 65535 rather than going
        // negative.
        memory.WriteU16(c.S0 + 86, (ushort)(c.V0));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(2, c.S0 + 86, c.V0);
        }
        var __addr_1 = c.V0;
        // The mask makes the zero test look at the stored 16-bit value. For example, 1 becomes 0
        // and takes the reset branch, while 0 wraps to 65535 and does not.
        c.V0 = (c.V0 & 65535);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Andi(2, 2, 65535, c.V0, __addr_1);
        }
        if (c.V0 != 0)
        {
            // On the path where the counter is still running, nothing else changes, and V0 is left
            // holding 2.
            c.V0 = 2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
        }
        else
        {
            c.V0 = 2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            // Both words are read before any stores, so the values used below are the ones from
            // before the reset.
            c.A0 = memory.ReadU32(c.S0 + 88);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(4, c.S0 + 88, c.A0);
            }
            c.V1 = memory.ReadU32(c.S0 + 124);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, c.S0 + 124, c.V1);
            }
            // V0 still holds the constant 2, so the byte at offset 5 becomes 2.
            memory.WriteU8(c.S0 + 5, (byte)(c.V0));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.S0 + 5, c.V0);
            }
            // Reloads the countdown with 16, so the reset branch runs again only after another 16
            // decrements.
            c.V0 = 16;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            memory.WriteU16(c.S0 + 86, (ushort)(c.V0));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.S0 + 86, c.V0);
            }
            memory.WriteU32(c.S0 + 96, 0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(0, c.S0 + 96, 0);
            }
            var __addr_2 = c.V1;
            // Bit 15 is set in the flags word at offset 124, whichever sign A0 has.
            c.V1 = (c.V1 | 32768);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Ori(3, 3, 32768, c.V1, __addr_2);
            }
            // Adding 255 to negative values before the arithmetic shift by 8 makes the result a
            // division by 256 that rounds toward zero. For example, -300 becomes -45, and shifting
            // gives -1, whereas a plain shift of -300 would give -2.
            if ((int)(c.A0) >= 0)
            {
                memory.WriteU32(c.S0 + 124, c.V1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(3, c.S0 + 124, c.V1);
                }
            }
            else
            {
                memory.WriteU32(c.S0 + 124, c.V1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(3, c.S0 + 124, c.V1);
                }
                var __addr_3 = c.A0;
                c.A0 = (c.A0 + 255);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(4, 4, 255, c.A0, __addr_3);
                }
            }
            c.V0 = 2147876864;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            // This is a fixed global word. It gets the same rounded division by 256 as A0.
            var __address = c.V0 - 22520;
            c.V0 = memory.ReadU32(__address);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, __address, c.V0);
            }
            if ((int)(c.V0) >= 0)
            {
                var __addr_4 = c.A0;
                c.V1 = (uint)((int)(c.A0) >> 8);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sra(3, 4, 8, c.V1, __addr_4);
                }
            }
            else
            {
                var __addr_5 = c.A0;
                c.V1 = (uint)((int)(c.A0) >> 8);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sra(3, 4, 8, c.V1, __addr_5);
                }
                var __addr_6 = c.V0;
                c.V0 = (c.V0 + 255);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 2, 255, c.V0, __addr_6);
                }
            }
            var __addr_7 = c.V0;
            c.V0 = (uint)((int)(c.V0) >> 8);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(2, 2, 8, c.V0, __addr_7);
            }
            var __addr_8 = c.V1;
            var __addr_9 = c.V0;
            // V1 is the signed difference between the object's scaled value and the global scaled
            // value.
            c.V1 = (c.V1 - c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(3, 3, 2, c.V1, __addr_8, __addr_9);
            }
            // SP+16 and SP+20 both start with the signed difference. SP+20 keeps it, and SP+16 is
            // overwritten with its negation when it is negative, so SP+16 ends up holding the
            // absolute value.
            memory.WriteU32(c.SP + 16, c.V1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(3, c.SP + 16, c.V1);
            }
            if ((int)(c.V1) >= 0)
            {
                memory.WriteU32(c.SP + 20, c.V1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(3, c.SP + 20, c.V1);
                }
            }
            else
            {
                memory.WriteU32(c.SP + 20, c.V1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(3, c.SP + 20, c.V1);
                }
                var __addr_10 = 0u;
                var __addr_11 = c.V1;
                // NOR with zero followed by adding 1 is the two's-complement negation. For
                // example, -5 becomes 4 after the NOR and 5 after adding 1.
                c.V0 = ~(__addr_10 | __addr_11);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Bitwise(2, 0, 3, c.V0, __addr_10, __addr_11);
                }
                var __addr_12 = c.V0;
                c.V0 = (c.V0 + 1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 2, 1, c.V0, __addr_12);
                }
                memory.WriteU32(c.SP + 16, c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, c.SP + 16, c.V0);
                }
            }
            if ((int)(c.V1) >= 0)
            {
                c.V0 = 2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
            }
            else
            {
                c.V0 = 2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                // Only a negative difference copies the caller's A1 byte into offset 6. A zero or
                // positive difference leaves offset 6 unchanged.
                memory.WriteU8(c.S0 + 6, (byte)(c.A1));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.S0 + 6, c.A1);
                }
            }
            // Both branches set V0 to 2, so offset 132 always receives 2 here.
            memory.WriteU32(c.S0 + 132, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.S0 + 132, c.V0);
            }
            c.V0 = 2148597760;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            memory.WriteU32(c.S0 + 140, 0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(0, c.S0 + 140, 0);
            }
            // A byte is read from a fixed global address and stored as a full word at offset 144.
            // PGXP holds no value for a byte load, so V0 is invalidated rather than tracked.
            c.V0 = memory.ReadU8(c.V0 + 30065);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(2);
            }
            memory.WriteU32(c.S0 + 144, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.S0 + 144, c.V0);
            }
        }
        // This epilogue runs on both paths. It expects SP to point at a 40-byte frame that holds
        // RA, S2, S1 and S0 at offsets 36, 32, 28 and 24.
        c.RA = memory.ReadU32(c.SP + 36);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, c.SP + 36, c.RA);
        }
        c.S2 = memory.ReadU32(c.SP + 32);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(18, c.SP + 32, c.S2);
        }
        c.S1 = memory.ReadU32(c.SP + 28);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(17, c.SP + 28, c.S1);
        }
        c.S0 = memory.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(16, c.SP + 24, c.S0);
        }
        var __addr_13 = c.SP;
        // Adding 40 releases the frame, so it must happen after all four saved registers have been
        // reloaded.
        c.SP = (c.SP + 40);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, 40, c.SP, __addr_13);
        }
        return;
    }
}
