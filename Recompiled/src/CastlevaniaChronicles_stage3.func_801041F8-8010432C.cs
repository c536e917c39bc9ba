/*
 * Two routines that set up and then update a record addressed by S0 in emulated memory, and each
 * ends by reloading RA and S0 from the stack and popping a 40-byte frame. func_801041F8_stage3
 * fills the record: a 16-bit countdown at offset 86 taken from A1, a byte loaded from address
 * V0+V1, the words at 124 and 128, and four halfwords whose first value depends on A0.
 * func_8010432C_stage3 decrements offset 86 while it is nonzero. When it reads zero, it compares a
 * word at offset 88 with the word at 0x8005A808, both divided by 256. When their difference lies
 * in 1..111, it resets offsets 124 and 128 and increments the byte at offset 5. When CpuTracking
 * is set, each register or memory step is followed by a matching PgxpCpu call, so the tracker's
 * shadow state stays in step.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Pgxp.Pgxp;

namespace Recompiled;

/// <summary>
/// Recompiled functions for stage 3.
/// </summary>
public static partial class CastlevaniaChronicles_stage3
{
    /// <summary>
    /// Recompiled function for func_801041F8_stage3. Do not modify the signature of this function.
    /// </summary>
    /// <param name="c">The CPU context containing registers.</param>
    /// <param name="m">The memory context.</param>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801041F8_stage3(CpuContext c, IMemory m)
    {
        // The memory interface is cast to PSMemory for its typed reads and writes, so passing any
        // other IMemory implementation throws InvalidCastException.
        PSMemory mem = (PSMemory)m;
        mem.WriteU32((uint)(c.S0 + 100), 0);
        // PgxpCpu calls use MIPS register numbers (0 zero, 2 V0, 3 V1, 5 A1, 16 S0, 29 SP, 31 RA)
        // and receive both the new and the old values, which is why old register values are saved
        // before each arithmetic step.
        if (CpuTracking)
        {
            PgxpCpu.Sw(0, (uint)(c.S0 + 100), 0);
        }
        // Only the low half of A1 is stored at offset 86; func_8010432C_stage3 decrements this
        // countdown by one per call until it reaches zero.
        mem.WriteU16((uint)(c.S0 + 86), (ushort)(c.A1 & 0xFFFF));
        if (CpuTracking)
        {
            PgxpCpu.Sh(5, (uint)(c.S0 + 86), c.A1);
        }
        uint old_v0 = c.V0;
        uint old_v1 = c.V1;
        // V0 + V1 forms an address with 32-bit wraparound; the byte read from it is zero-extended
        // into V1 and later saved at offsets 116 and 120.
        c.V0 = (uint)((int)(int)(c.V0) + (int)c.V1);
        if (CpuTracking)
        {
            PgxpCpu.Add(2, 2, 3, (uint)c.V0, old_v0, old_v1);
        }
        c.V1 = mem.ReadU8((uint)(c.V0));
        if (CpuTracking)
        {
            // Byte loads are not followed by the tracker, so V1's shadow value is invalidated
            // instead of recorded.
            PgxpCpu.Invalidate(3);
        }
        c.V0 = (0x0008);
        if (CpuTracking)
        {
            PgxpCpu.Const(2, (uint)c.V0);
        }
        mem.WriteU32((uint)(c.S0 + 124), 0);
        if (CpuTracking)
        {
            PgxpCpu.Sw(0, (uint)(c.S0 + 124), 0);
        }
        // Offset 124 is cleared and offset 128 gets 8 here; func_8010432C_stage3 later writes 0
        // and 2 into the same pair.
        mem.WriteU32((uint)(c.S0 + 128), c.V0);
        if (CpuTracking)
        {
            PgxpCpu.Sw(2, (uint)(c.S0 + 128), c.V0);
        }
        // Only A1's low byte lands at offset 16, and the tracker is told only to invalidate that
        // memory rather than record a value.
        mem.WriteU8((uint)(c.S0 + 16), (byte)c.A1);
        if (CpuTracking)
        {
            PgxpCpu.InvalidateMem((uint)(c.S0 + 16), (uint)c.A1);
        }
        mem.WriteU32((uint)(c.S0 + 116), c.V1);
        if (CpuTracking)
        {
            PgxpCpu.Sw(3, (uint)(c.S0 + 116), c.V1);
        }
        // A0 selects between two nearly identical layouts. Both write V1 at offset 120 and the
        // halfwords -24, 18 and 38 at offsets 20, 22 and 24. A nonzero A0 stores -4 at 18 and A1's
        // low byte at 6; a zero A0 stores -12 at 18 and 0 at 6.
        if (c.A0 != 0)
        {
            mem.WriteU32((uint)(c.S0 + 120), c.V1);
            if (CpuTracking)
            {
                PgxpCpu.Sw(3, (uint)(c.S0 + 120), c.V1);
            }
            c.V0 = (0xFFFFFFFC);
            if (CpuTracking)
            {
                PgxpCpu.Const(2, (uint)c.V0);
            }
            // 0xFFFFFFFC truncates to 0xFFFC, which reads back as -4 when loaded as a signed
            // halfword.
            mem.WriteU16((uint)(c.S0 + 18), (ushort)(c.V0 & 0xFFFF));
            if (CpuTracking)
            {
                PgxpCpu.Sh(2, (uint)(c.S0 + 18), c.V0);
            }
            c.V0 = (0xFFFFFFE8);
            if (CpuTracking)
            {
                PgxpCpu.Const(2, (uint)c.V0);
            }
            mem.WriteU16((uint)(c.S0 + 20), (ushort)(c.V0 & 0xFFFF));
            if (CpuTracking)
            {
                PgxpCpu.Sh(2, (uint)(c.S0 + 20), c.V0);
            }
            c.V0 = (0x0012);
            if (CpuTracking)
            {
                PgxpCpu.Const(2, (uint)c.V0);
            }
            mem.WriteU16((uint)(c.S0 + 22), (ushort)(c.V0 & 0xFFFF));
            if (CpuTracking)
            {
                PgxpCpu.Sh(2, (uint)(c.S0 + 22), c.V0);
            }
            c.V0 = (0x0026);
            if (CpuTracking)
            {
                PgxpCpu.Const(2, (uint)c.V0);
            }
            mem.WriteU8((uint)(c.S0 + 6), (byte)(c.A1 & 0xFF));
            if (CpuTracking)
            {
                PgxpCpu.InvalidateMem((uint)(c.S0 + 6), (uint)c.A1);
            }
            mem.WriteU16((uint)(c.S0 + 24), (ushort)(c.V0 & 0xFFFF));
            if (CpuTracking)
            {
                PgxpCpu.Sh(2, (uint)(c.S0 + 24), c.V0);
            }
        }
        else
        {
            mem.WriteU32((uint)(c.S0 + 120), c.V1);
            if (CpuTracking)
            {
                PgxpCpu.Sw(3, (uint)(c.S0 + 120), c.V1);
            }
            c.V0 = (0xFFFFFFF4);
            if (CpuTracking)
            {
                PgxpCpu.Const(2, (uint)c.V0);
            }
            mem.WriteU16((uint)(c.S0 + 18), (ushort)(c.V0 & 0xFFFF));
            if (CpuTracking)
            {
                PgxpCpu.Sh(2, (uint)(c.S0 + 18), c.V0);
            }
            c.V0 = (0xFFFFFFE8);
            if (CpuTracking)
            {
                PgxpCpu.Const(2, (uint)c.V0);
            }
            mem.WriteU16((uint)(c.S0 + 20), (ushort)(c.V0 & 0xFFFF));
            if (CpuTracking)
            {
                PgxpCpu.Sh(2, (uint)(c.S0 + 20), c.V0);
            }
            c.V0 = (0x0012);
            if (CpuTracking)
            {
                PgxpCpu.Const(2, (uint)c.V0);
            }
            mem.WriteU16((uint)(c.S0 + 22), (ushort)(c.V0 & 0xFFFF));
            if (CpuTracking)
            {
                PgxpCpu.Sh(2, (uint)(c.S0 + 22), c.V0);
            }
            c.V0 = (0x0026);
            if (CpuTracking)
            {
                PgxpCpu.Const(2, (uint)c.V0);
            }
            mem.WriteU8((uint)(c.S0 + 6), (byte)(0x00));
            if (CpuTracking)
            {
                PgxpCpu.InvalidateMem((uint)(c.S0 + 6), (0x00));
            }
            mem.WriteU16((uint)(c.S0 + 24), (ushort)(c.V0 & 0xFFFF));
            if (CpuTracking)
            {
                PgxpCpu.Sh(2, (uint)(c.S0 + 24), c.V0);
            }
        }
        // RA and S0 are reloaded from SP+36 and SP+32 only after every S0-relative store, because
        // reloading S0 earlier would redirect the remaining writes; SP then rises by 40 to discard
        // the frame.
        c.RA = mem.ReadU32((uint)(c.SP + 36));
        if (CpuTracking)
        {
            PgxpCpu.Lw(31, (uint)(c.SP + 36), c.RA);
        }
        c.S0 = mem.ReadU32((uint)(c.SP + 32));
        if (CpuTracking)
        {
            PgxpCpu.Lw(16, (uint)(c.SP + 32), c.S0);
        }
        old_v0 = c.SP;
        c.SP = (uint)((int)(int)(c.SP) + 40);
        if (CpuTracking)
        {
            PgxpCpu.Addi(29, 29, 40, (uint)c.SP, old_v0);
        }
        return;
    }

    /// <summary>
    /// Recompiled function for func_8010432C_stage3. Do not modify the signature of this function.
    /// </summary>
    /// <param name="c">The CPU context containing registers.</param>
    /// <param name="m">The memory context.</param>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010432C_stage3(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        // The countdown at offset 86 is read zero-extended. A nonzero value is just decremented
        // and stored back, so the comparison below runs only on calls that find it already at
        // zero.
        c.V0 = mem.ReadU16((uint)(c.S0 + 86));
        if (CpuTracking)
        {
            PgxpCpu.Lh(2, (uint)(c.S0 + 86), c.V0);
        }
        if (c.V0 != 0)
        {
            uint old_v0 = c.V0;
            c.V0 = (uint)((int)c.V0 - 1);
            if (CpuTracking)
            {
                PgxpCpu.Addi(2, 2, -1, (uint)c.V0, old_v0);
            }
            mem.WriteU16((uint)(c.S0 + 86), (ushort)(c.V0 & 0xFFFF));
            if (CpuTracking)
            {
                PgxpCpu.Sh(2, (uint)(c.S0 + 86), c.V0);
            }
        }
        else
        {
            uint old_v0_2 = c.V0;
            c.V0 = (uint)((int)c.V0 - 1);
            if (CpuTracking)
            {
                PgxpCpu.Addi(2, 2, -1, (uint)c.V0, old_v0_2);
            }
            // The byte at offset 8 decides which operand is which. When it is nonzero, V1 takes
            // the word at 0x8005A808 and V0 takes the record's word at offset 88; when it is zero,
            // the two are swapped.
            c.V0 = mem.ReadU8((uint)(c.S0 + 8));
            if (CpuTracking)
            {
                PgxpCpu.Invalidate(2);
            }
            if (c.V0 != 0)
            {
                c.V0 = (0x80060000);
                if (CpuTracking)
                {
                    PgxpCpu.Lui(2, (uint)c.V0);
                }
                c.V1 = mem.ReadU32((uint)(c.V0 - 22520));
                if (CpuTracking)
                {
                    PgxpCpu.Lw(3, (uint)(c.V0 - 22520), c.V1);
                }
                // Adding 255 to a negative value before the arithmetic shift by 8 makes the
                // division by 256 round toward zero. For example, -1 becomes 254 >> 8 = 0 and -256
                // becomes -1, while 512 becomes 2 unchanged.
                if ((int)c.V1 < 0)
                {
                    uint old_v1 = c.V1;
                    c.V1 = (uint)((int)c.V1 + 255);
                    if (CpuTracking)
                    {
                        PgxpCpu.Addi(3, 3, 255, (uint)c.V1, old_v1);
                    }
                }
                c.V0 = mem.ReadU32((uint)(c.S0 + 88));
                if (CpuTracking)
                {
                    PgxpCpu.Lw(2, (uint)(c.S0 + 88), c.V0);
                }
                uint old_v1_2 = c.V1;
                // Both branches end the same way: V1 holds its operand divided by 256, and V0 is
                // still the raw word.
                c.V1 = (uint)((int)((int)c.V1) >> 8);
                if (CpuTracking)
                {
                    PgxpCpu.Sra(3, 3, 8, (uint)c.V1, old_v1_2);
                }
            }
            else
            {
                c.V0 = (0x80060000);
                if (CpuTracking)
                {
                    PgxpCpu.Lui(2, (uint)c.V0);
                }
                c.V1 = mem.ReadU32((uint)(c.S0 + 88));
                if (CpuTracking)
                {
                    PgxpCpu.Lw(3, (uint)(c.S0 + 88), c.V1);
                }
                if ((int)c.V1 < 0)
                {
                    uint old_v1 = c.V1;
                    c.V1 = (uint)((int)c.V1 + 255);
                    if (CpuTracking)
                    {
                        PgxpCpu.Addi(3, 3, 255, (uint)c.V1, old_v1);
                    }
                }
                uint addr_v0 = (uint)(c.V0 - 22520);
                c.V0 = mem.ReadU32(addr_v0);
                if (CpuTracking)
                {
                    PgxpCpu.Lw(2, addr_v0, c.V0);
                }
                uint old_v1_2 = c.V1;
                c.V1 = (uint)((int)((int)c.V1) >> 8);
                if (CpuTracking)
                {
                    PgxpCpu.Sra(3, 3, 8, (uint)c.V1, old_v1_2);
                }
            }
            // V0 gets the same rounding division and then 24 is added, so A1 = V1/256 - (V0/256 +
            // 24).
            if ((int)c.V0 < 0)
            {
                uint old_v0 = c.V0;
                c.V0 = (uint)((int)c.V0 + 255);
                if (CpuTracking)
                {
                    PgxpCpu.Addi(2, 2, 255, (uint)c.V0, old_v0);
                }
            }
            uint old_v0_3 = c.V0;
            c.V0 = (uint)((int)((int)c.V0) >> 8);
            if (CpuTracking)
            {
                PgxpCpu.Sra(2, 2, 8, (uint)c.V0, old_v0_3);
            }
            uint old_v0_4 = c.V0;
            c.V0 = (uint)((int)c.V0 + 24);
            if (CpuTracking)
            {
                PgxpCpu.Addi(2, 2, 24, (uint)c.V0, old_v0_4);
            }
            uint old_v1_3 = c.V1;
            uint old_v0_5 = c.V0;
            c.A1 = (uint)((int)c.V1 - (int)c.V0);
            if (CpuTracking)
            {
                PgxpCpu.Sub(5, 3, 2, (uint)c.A1, old_v1_3, old_v0_5);
            }
            uint old_a1 = c.A1;
            c.V0 = (uint)((int)c.A1 - 1);
            if (CpuTracking)
            {
                PgxpCpu.Addi(2, 5, -1, (uint)c.V0, old_a1);
            }
            uint old_v0_6 = c.V0;
            // Subtracting 1 and comparing unsigned against 0x6F accepts A1 from 1 to 111 in a
            // single test. A1 = 0 wraps to 0xFFFFFFFF and a negative A1 becomes a huge unsigned
            // value, so both fail. Example: with offset 8 zero, offset 88 holding 0x5000 and the
            // global word 0x3000, A1 = 80 - (48 + 24) = 8, which passes.
            c.V0 = ((uint)c.V0 < unchecked((uint)0x6F) ? 1u : 0u);
            if (CpuTracking)
            {
                PgxpCpu.Sltiu(2, 2, 0x6F, (uint)c.V0, old_v0_6);
            }
            // Out of range, only V1 is set to 2 and the record is left unchanged.
            if (c.V0 == 0)
            {
                c.V1 = (0x0002);
                if (CpuTracking)
                {
                    PgxpCpu.Const(3, (uint)c.V1);
                }
            }
            else
            {
                c.V1 = (0x0002);
                if (CpuTracking)
                {
                    PgxpCpu.Const(3, (uint)c.V1);
                }
                // In range, offset 124 is cleared, offset 128 becomes 2 and the byte at offset 5
                // is incremented; because it is stored as a byte, 255 wraps to 0.
                c.V0 = mem.ReadU8((uint)(c.S0 + 5));
                if (CpuTracking)
                {
                    PgxpCpu.Invalidate(2);
                }
                mem.WriteU32((uint)(c.S0 + 124), 0);
                if (CpuTracking)
                {
                    PgxpCpu.Sw(0, (uint)(c.S0 + 124), 0);
                }
                mem.WriteU32((uint)(c.S0 + 128), c.V1);
                if (CpuTracking)
                {
                    PgxpCpu.Sw(3, (uint)(c.S0 + 128), c.V1);
                }
                uint old_v0_7 = c.V0;
                c.V0 = (uint)((int)c.V0 + 1);
                if (CpuTracking)
                {
                    PgxpCpu.Addi(2, 2, 1, (uint)c.V0, old_v0_7);
                }
                mem.WriteU8((uint)(c.S0 + 5), (byte)c.V0);
                if (CpuTracking)
                {
                    PgxpCpu.InvalidateMem((uint)(c.S0 + 5), (uint)c.V0);
                }
            }
        }
        // This is the same epilogue as in func_801041F8_stage3, reached on every path, including
        // the plain-decrement path: RA and S0 come back from SP+36 and SP+32, and the 40-byte
        // frame is popped.
        c.RA = mem.ReadU32((uint)(c.SP + 36));
        if (CpuTracking)
        {
            PgxpCpu.Lw(31, (uint)(c.SP + 36), c.RA);
        }
        c.S0 = mem.ReadU32((uint)(c.SP + 32));
        if (CpuTracking)
        {
            PgxpCpu.Lw(16, (uint)(c.SP + 32), c.S0);
        }
        uint old_v0_8 = c.SP;
        c.SP = (uint)((int)c.SP + 40);
        if (CpuTracking)
        {
            PgxpCpu.Addi(29, 29, 40, (uint)c.SP, old_v0_8);
        }
        return;
    }
}
