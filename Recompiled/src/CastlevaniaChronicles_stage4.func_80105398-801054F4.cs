/*
 * Walks 12 records spaced 36 bytes apart, starting at A1, with S1 as the record index. It has two
 * passes. In the full pass, func_80105398 moves the halfwords at +16 and +20 of each record by a
 * step held in A3, or sets +20 from a lookup table. It then caps the signed halfword at +6 at 200,
 * stores the excess at a fixed address, and func_801054A0_stage4 subtracts the excess from every
 * later record. In the cap-only pass, func_801054E8 and func_801054F4_stage4 apply just that cap.
 * The methods share state only through registers and form their loops by calling one another. The
 * last method restores the saved registers and a 40-byte stack frame.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
namespace Recompiled;
public static partial class CastlevaniaChronicles_stage4
{
    /// <summary>
    /// Handles the record at A1 and ends in a tail call. It calls func_801054BC when +6 is at most
    /// 200 or the record is the last one; otherwise it dispatches to 0x801054A0. It expects T0 to
    /// hold the table base, T1 and T2 other bases, and SP the frame that the final epilogue
    /// restores.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80105398(CpuContext c, IMemory m)
    {
        PSMemory pm = (PSMemory)m;
        c.V0 = pm.ReadU8(c.A1 + 26u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        {
            // Each block like this keeps the old register value so the tracking call, which runs
            // only when Pgxp.CpuTracking is on, gets the inputs and the result. Register numbers
            // follow the CPU's numbering, such as 2 for V0, 3 for V1 and 7 for A3.
            uint __pgxp_old_v0 = c.V0;
            c.V0 = c.V0 & 0x1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)0x1, c.V0, __pgxp_old_v0);
        }
        // Bit 0 of byte +26 turns on the move of the halfword at +16.
        if (c.V0 != 0u)
        {
            c.V0 = pm.ReadU16(c.A1 + 18u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A1 + 18, c.V0);
            c.V1 = pm.ReadU8(c.A1 + 26u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            {
                uint __pgxp_old_v0 = c.V0;
                // A left shift by 16 followed by an arithmetic right shift by 24 extracts bits 8
                // to 15 of +18 as a signed byte: 0x0A05 gives 10 and 0xF005 gives -16.
                c.V0 = c.V0 << 16;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 0x10, c.V0, __pgxp_old_v0);
            }
            {
                uint __pgxp_old_v0 = c.V0;
                c.V0 = (uint)((int)c.V0 >> 24);
                                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 0x18, c.V0, __pgxp_old_v0);
            }
            {
                uint __pgxp_old_v1 = c.V1;
                // Compares the whole byte at +26 (0 to 255) as signed against that value. With
                // byte 1 and a value of 10, 1 < 10, so +16 grows by A3. A negative high byte
                // always takes the subtract path.
                c.V1 = ((int)c.V1 < (int)c.V0) ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(3, 3, 2, c.V1, __pgxp_old_v1, c.V0);
            }
            if (c.V1 != 0u)
            {
                c.V0 = pm.ReadU16(c.A1 + 16u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A1 + 16, c.V0);
                {
                    uint __pgxp_old_v0 = c.V0;
                    c.V0 = c.V0 + c.A3;
                                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 7, c.V0, __pgxp_old_v0, c.A3);
                }
            }
            else
            {
                c.V0 = pm.ReadU16(c.A1 + 16u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A1 + 16, c.V0);
                {
                    uint __pgxp_old_v0 = c.V0;
                    c.V0 = c.V0 - c.A3;
                                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 7, c.V0, __pgxp_old_v0, c.A3);
                }
            }
            // Only 16 bits are stored, so the result wraps within the halfword.
            pm.WriteU16(c.A1 + 16u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A1 + 16, c.V0);
        }
        c.V0 = pm.ReadU8(c.A1 + 29u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        {
            uint __pgxp_old_v0 = c.V0;
            c.V0 = c.V0 & 0x1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)0x1, c.V0, __pgxp_old_v0);
        }
        // Bit 0 of byte +29 chooses the source for +20: either a table value, or a step of A3
        // against the sign of +22.
        if (c.V0 != 0u)
        {
            c.V0 = pm.ReadU8(c.A1 + 31u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            {
                uint __pgxp_old_v0 = c.V0;
                // Byte +31 indexes signed halfwords at T2; doubling it gives the byte offset, so
                // index 3 reads T2 + 6.
                c.V0 = c.V0 << 1;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 0x1, c.V0, __pgxp_old_v0);
            }
            {
                uint __pgxp_old_v0 = c.V0;
                c.V0 = c.V0 + c.T2;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 10, c.V0, __pgxp_old_v0, c.T2);
            }
            uint __address = c.V0;
            c.V0 = (uint)(short)pm.ReadU16(__address);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, __address, c.V0);
            // Adding 15 before the shift makes the divide by 16 truncate toward zero. For example,
            // -33 becomes -18 and then -2, where a plain shift would give -3.
            if ((int)c.V0 < 0)
            {
                {
                    uint __pgxp_old_v0 = c.V0;
                    c.V0 = c.V0 + 0xfu;
                                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)0xf, c.V0, __pgxp_old_v0);
                }
            }
            {
                uint __pgxp_old_v0 = c.V0;
                // In this branch the quotient itself becomes the new +20, and A3 plays no part.
                c.V0 = (uint)((int)c.V0 >> 4);
                                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 4, c.V0, __pgxp_old_v0);
            }
        }
        else
        {
            // Here the quotient of +22 only picks a direction and is then overwritten.
            c.V0 = (uint)(short)pm.ReadU16(c.A1 + 22u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A1 + 22, c.V0);
            if ((int)c.V0 < 0)
            {
                {
                    uint __pgxp_old_v0 = c.V0;
                    c.V0 = c.V0 + 0xfu;
                                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)0xf, c.V0, __pgxp_old_v0);
                }
            }
            {
                uint __pgxp_old_v0 = c.V0;
                c.V0 = (uint)((int)c.V0 >> 4);
                                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 4, c.V0, __pgxp_old_v0);
            }
            // A positive quotient subtracts A3 and a zero or negative one adds it, so +22 in the
            // range -15 to 15 always adds. With +22 = 40 the quotient is 2, so +20 drops by A3.
            if ((int)c.V0 > 0)
            {
                c.V0 = pm.ReadU16(c.A1 + 20u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A1 + 20, c.V0);
                {
                    uint __pgxp_old_v0 = c.V0;
                    c.V0 = c.V0 - c.A3;
                                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 7, c.V0, __pgxp_old_v0, c.A3);
                }
            }
            else
            {
                c.V0 = pm.ReadU16(c.A1 + 20u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A1 + 20, c.V0);
                {
                    uint __pgxp_old_v0 = c.V0;
                    c.V0 = c.V0 + c.A3;
                                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 7, c.V0, __pgxp_old_v0, c.A3);
                }
            }
        }
        // Both branches arrive here, so +20 is rewritten on every call.
        pm.WriteU16(c.A1 + 20u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A1 + 20, c.V0);
        // A signed +6 of 200 or less needs no cap, and the code goes straight to the next record.
        c.V1 = (uint)(short)pm.ReadU16(c.A1 + 6u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A1 + 6, c.V1);
        {
            uint __pgxp_old_v0 = c.V1;
            c.V0 = (uint)((int)c.V1 < 0xc9 ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)0xc9, c.V0, __pgxp_old_v0);
        }
        if (c.V0 != 0u)
        {
            c.V0 = 0xc8u << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            func_801054BC(c, m);
            return;
        }
        // Storing 200 << 16 as a word at +4 clears the lower half of that word; in little-endian
        // memory it also sets the halfword at +6 to 200.
        c.V0 = 0xc8u << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // A0 becomes the next index and V1 the excess over 200, so +6 = 250 leaves V1 = 50.
        c.A0 = c.S1 + 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 17, (short)1, c.A0, c.S1);
        c.V1 = c.V1 - 0xc8u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)(-200), c.V1, c.V1 + 0xc8u);
        pm.WriteU32(c.A1 + 4u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 4, c.V0);
        {
            uint __pgxp_old_v0 = c.A0;
            c.V0 = (uint)((int)c.A0 < 0xc ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, (short)0xc, c.V0, __pgxp_old_v0);
        }
        // For the last record (when A0 reaches 12) the excess is only stored. Both paths write the
        // same fixed address, which holds the excess of the most recently capped record.
        if (c.V0 == 0u)
        {
            pm.WriteU16(c.T1 - 18996u, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.T1 - 0x4a34, c.V1);
            func_801054BC(c, m);
            return;
        }
        pm.WriteU16(c.T1 - 18996u, (ushort)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.T1 - 0x4a34, c.V1);
        {
            uint __pgxp_old_v0 = c.V1;
            // Moving the excess into the upper half means the later subtraction leaves each word's
            // lower halfword untouched; an excess of 50 gives A2 = 0x00320000.
            c.A2 = c.V1 << 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 3, 0x10, c.A2, __pgxp_old_v0);
        }
        {
            uint __pgxp_old_v0 = c.A0;
            // (A0 * 8 + A0) * 4 equals A0 * 36, the byte offset of record A0 from T0; A0 = 3 gives
            // 108.
            c.V0 = c.A0 << 3;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 0x3, c.V0, __pgxp_old_v0);
        }
        {
            uint __pgxp_old_v0 = c.V0;
            c.V0 = c.V0 + c.A0;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, __pgxp_old_v0, c.A0);
        }
        {
            uint __pgxp_old_v0 = c.V0;
            c.V0 = c.V0 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 0x2, c.V0, __pgxp_old_v0);
        }
        {
            uint __pgxp_old_v0 = c.V0;
            c.V1 = c.V0 + c.T0;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 2, 8, c.V1, __pgxp_old_v0, c.T0);
        }
        // Enters the subtract loop with A0 as the next index, V1 as its record address and A2 as
        // the shifted excess.
        Dispatcher.Call(c, m, 0x801054a0u);
    }

    /// <summary>
    /// Subtracts A2 from the word at +4 of each record from V1 onward until A0 reaches 12, then
    /// steps the main cursor. It is entered with A0 below 12, so the body runs 12 - A0 times, at
    /// least once.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801054A0_stage4(CpuContext c, IMemory m)
    {
        PSMemory pm = (PSMemory)m;
        while (true)
        {
            // Interrupts are polled on each pass of the loop.
            Interrupts.Poll(c, m);
            c.V0 = pm.ReadU32(c.V1 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 4, c.V0);
            c.A0 = c.A0 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)1, c.A0, c.A0 - 1);
            c.V0 = c.V0 - c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 6, c.V0, c.V0 + c.A2, c.A2);
            pm.WriteU32(c.V1 + 4u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 4, c.V0);
            c.V0 = (uint)((int)c.A0 < 0xc ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, (short)0xc, c.V0, c.A0);
            if (c.V0 == 0u) break;
            c.V1 = c.V1 + 0x24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)36, c.V1, c.V1 - 36);
        }
        c.V1 = c.V1 + 0x24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)36, c.V1, c.V1 - 36);
        // Moves to the next record and index and raises the step by 5, so an A3 of 2 on record 0
        // becomes 7 on record 1.
        c.A1 = c.A1 + 0x24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)36, c.A1, c.A1 - 36);
        c.S1 = c.S1 + 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)1, c.S1, c.S1 - 1);
        c.V0 = (uint)((int)c.S1 < 0xc ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, (short)0xc, c.V0, c.S1);
        if (c.V0 != 0u)
        {
            c.A3 = c.A3 + 0x5;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, (short)5, c.A3, c.A3 - 5);
            // Loops over the records through mutual tail calls rather than a C# loop.
            func_80105398(c, m);
            return;
        }
        c.A3 = c.A3 + 0x5;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, (short)5, c.A3, c.A3 - 5);
        // Once S1 reaches 12, restores RA and S0 to S4 from the frame at SP and releases its 40
        // bytes. The caller must have saved them at these offsets.
        c.RA = pm.ReadU32(c.SP + 0x24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x24, c.RA);
        c.S4 = pm.ReadU32(c.SP + 0x20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 0x20, c.S4);
        c.S3 = pm.ReadU32(c.SP + 0x1cu);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 0x1c, c.S3);
        c.S2 = pm.ReadU32(c.SP + 0x18u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x18, c.S2);
        c.S1 = pm.ReadU32(c.SP + 0x14u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x14, c.S1);
        c.S0 = pm.ReadU32(c.SP + 0x10u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x10, c.S0);
        c.SP = c.SP + 0x28;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)40, c.SP, c.SP - 40);
    }

    /// <summary>
    /// Steps to the next record without changing later ones. After the twelfth record it passes
    /// control to func_80105554 instead of restoring the frame itself.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801054BC(CpuContext c, IMemory m)
    {
        c.A1 = c.A1 + 0x24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)36, c.A1, c.A1 - 36);
        c.S1 = c.S1 + 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)1, c.S1, c.S1 - 1);
        c.V0 = (uint)((int)c.S1 < 0xc ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, (short)0xc, c.V0, c.S1);
        if (c.V0 != 0u)
        {
            c.A3 = c.A3 + 0x5;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, (short)5, c.A3, c.A3 - 5);
            func_80105398(c, m);
            return;
        }
        c.A3 = c.A3 + 0x5;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, (short)5, c.A3, c.A3 - 5);
        func_80105554(c, m);
    }

    /// <summary>
    /// Starts the cap-only pass: V0 is set when the signed +6 of record A1 is 200 or less, and the
    /// code continues at 0x801054F4.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801054E8(CpuContext c, IMemory m)
    {
        PSMemory pm = (PSMemory)m;
        c.V1 = (uint)(short)pm.ReadU16(c.A1 + 6u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A1 + 6, c.V1);
        {
            uint __pgxp_old_v0 = c.V1;
            c.V0 = (uint)((int)c.V1 < 0xc9 ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)0xc9, c.V0, __pgxp_old_v0);
        }
        Dispatcher.Call(c, m, 0x801054f4u);
    }

    /// <summary>
    /// Caps +6 as func_80105398 does, but stores the excess at T0 - 18996 and addresses later
    /// records from A3, which is not stepped here. It loops through func_801054E8 until S1 reaches
    /// 12, then restores the frame itself.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801054F4_stage4(CpuContext c, IMemory m)
    {
        PSMemory pm = (PSMemory)m;
        // A nonzero V0 means no cap is needed, so only the advance below runs.
        if (c.V0 != 0u)
        {
            c.V0 = 0xc8u << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        }
        else
        {
            c.V0 = 0xc8u << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.A0 = c.S1 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 17, (short)1, c.A0, c.S1);
            c.V1 = c.V1 - 0xc8u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)(-200), c.V1, c.V1 + 0xc8u);
            pm.WriteU32(c.A1 + 4u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 4, c.V0);
            {
                uint __pgxp_old_v0 = c.A0;
                c.V0 = (uint)((int)c.A0 < 0xc ? 1 : 0);
                                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, (short)0xc, c.V0, __pgxp_old_v0);
            }
            if (c.V0 == 0u)
            {
                pm.WriteU16(c.T0 - 18996u, (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.T0 - 0x4a34, c.V1);
            }
            else
            {
                pm.WriteU16(c.T0 - 18996u, (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.T0 - 0x4a34, c.V1);
                {
                    uint __pgxp_old_v0 = c.V1;
                    c.A2 = c.V1 << 16;
                                        if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 3, 0x10, c.A2, __pgxp_old_v0);
                }
                {
                    uint __pgxp_old_v0 = c.A0;
                    c.V0 = c.A0 << 3;
                                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 0x3, c.V0, __pgxp_old_v0);
                }
                {
                    uint __pgxp_old_v0 = c.V0;
                    c.V0 = c.V0 + c.A0;
                                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, __pgxp_old_v0, c.A0);
                }
                {
                    uint __pgxp_old_v0 = c.V0;
                    c.V0 = c.V0 << 2;
                                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 0x2, c.V0, __pgxp_old_v0);
                }
                {
                    uint __pgxp_old_v0 = c.V0;
                    // In this pass record A0 sits at A3 + A0 * 36.
                    c.V1 = c.V0 + c.A3;
                                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 2, 7, c.V1, __pgxp_old_v0, c.A3);
                }
                // The same subtract-A2 loop as func_801054A0_stage4, running 12 - A0 times.
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.V0 = pm.ReadU32(c.V1 + 4u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 4, c.V0);
                    c.A0 = c.A0 + 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)1, c.A0, c.A0 - 1);
                    c.V0 = c.V0 - c.A2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 6, c.V0, c.V0 + c.A2, c.A2);
                    pm.WriteU32(c.V1 + 4u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 4, c.V0);
                    c.V0 = (uint)((int)c.A0 < 0xc ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, (short)0xc, c.V0, c.A0);
                    if (c.V0 == 0u) break;
                    c.V1 = c.V1 + 0x24;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)36, c.V1, c.V1 - 36);
                }
                c.V1 = c.V1 + 0x24;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)36, c.V1, c.V1 - 36);
            }
        }
        c.S1 = c.S1 + 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)1, c.S1, c.S1 - 1);
        c.V0 = (uint)((int)c.S1 < 0xc ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, (short)0xc, c.V0, c.S1);
        if (c.V0 != 0u)
        {
            // A1 is stepped after the index test on both paths, so each call still advances
            // exactly one record.
            c.A1 = c.A1 + 0x24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)36, c.A1, c.A1 - 36);
            func_801054E8(c, m);
            return;
        }
        c.A1 = c.A1 + 0x24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)36, c.A1, c.A1 - 36);
        c.RA = pm.ReadU32(c.SP + 0x24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x24, c.RA);
        c.S4 = pm.ReadU32(c.SP + 0x20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 0x20, c.S4);
        c.S3 = pm.ReadU32(c.SP + 0x1cu);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 0x1c, c.S3);
        c.S2 = pm.ReadU32(c.SP + 0x18u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x18, c.S2);
        c.S1 = pm.ReadU32(c.SP + 0x14u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x14, c.S1);
        c.S0 = pm.ReadU32(c.SP + 0x10u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x10, c.S0);
        c.SP = c.SP + 0x28;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)40, c.SP, c.SP - 40);
    }
}
