/*
 * Queues sprites through CastlevaniaChronicles_main.GsSortFastSprite, using a parameter record
 * kept on the stack at SP+16. Each draw rewrites the halfwords at SP+20, 22, 24 and 26 and the
 * bytes at SP+30 and 31, then calls with A0 = SP+16. One call always happens first. The selector
 * byte at S4+2 then picks at most one more block, provided the calls leave that byte unchanged:
 * values 10, 12, 14, 15, 16, 17 and 18 each draw one sprite, and 13 draws two. Positions come from
 * S2 and S3 minus small offsets, and most sizes are 16 or 24. The method ends by restoring the
 * callee-saved registers and popping a 96-byte frame, and it mirrors each register or memory step
 * to PgxpCpu whenever Pgxp.CpuTracking is set.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_ending
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80102C44_ending(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException if m is any IMemory other than PSMemory. Every read
        // and write below goes through e.
        PSMemory e = (PSMemory)m;

        // src, lhs and rhs hold operand values from before the destination register is written,
        // because the PGXP calls need those inputs. For example, c.V1 <<= 4 destroys the value
        // that the Sll record reports as its source.
        uint src, lhs, rhs;

        // The first sprite sets neither A0, A1 nor A2, and it leaves SP+20 unwritten, so the call
        // uses whatever the caller left in those registers and in that field. It only updates y to
        // S3 - 8; for example, S3 = 100 stores 92.
        src = c.S3;
        c.V0 = c.S3 - 8u;
        // PGXP register arguments use MIPS numbering (2 = V0, 3 = V1, 4 to 6 = A0 to A2, 16 to 23
        // = S0 to S7, 29 = SP, 31 = RA). When CpuTracking is off, all of these calls are skipped.
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(2, 19, -8, c.V0, src);
        // WriteU16 keeps only the low 16 bits. If S3 is below 8 the subtraction wraps: S3 = 4
        // stores 0xFFFC.
        e.WriteU16(c.SP + 22u, (ushort)c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(2, c.SP + 22u, c.V0);
        c.V0 = 16u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(2, c.V0);
        // Byte stores are reported through InvalidateMem rather than Sh, so PGXP drops any tracked
        // precision at that address instead of recording a value. The byte at SP+31 here is the
        // low byte of T0.
        e.WriteU8(c.SP + 31u, (byte)c.T0);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(c.SP + 31u, c.T0);
        // One V0 = 16 is written to both SP+24 and SP+26.
        e.WriteU16(c.SP + 24u, (ushort)c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(2, c.SP + 24u, c.V0);
        e.WriteU16(c.SP + 26u, (ushort)c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(2, c.SP + 26u, c.V0);
        // RA receives the address a MIPS jal at this point would have linked. This means code that
        // saves or reads RA during the call sees that value.
        c.RA = 0x80102C60u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
        // The selector is reread from memory after every call, not kept in a register, because V1
        // is not preserved across calls. Each test therefore sees the byte as it stands at that
        // moment.
        c.V1 = e.ReadU8(c.S4 + 2u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Invalidate(3);
        c.V0 = 0xAu;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(2, c.V0);
        // Both sides of each test compute A0 = SP+16, so A0 holds the record address whichever way
        // the branch goes.
        if (c.V1 != c.V0)
        {
            src = c.SP;
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 29, 16, c.A0, src);
        }
        else
        {
            // Selector 10: one sprite with A1 = S5 and A2 = 14, byte 0x80 at SP+30 and 0x30 at
            // SP+31, x = S2 - 8, y = S3 - 8, and both sizes 16.
            src = c.SP;
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 29, 16, c.A0, src);
            c.A1 = c.S5;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(5, 21, c.A1);
            c.A2 = 0xEu;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(6, c.A2);
            c.V0 = 0x80u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            e.WriteU8(c.SP + 30u, (byte)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
            c.V0 = 0x30u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            e.WriteU8(c.SP + 31u, (byte)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
            src = c.S2;
            c.V0 = c.S2 - 8u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(2, 18, -8, c.V0, src);
            e.WriteU16(c.SP + 20u, (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.SP + 20u, c.V0);
            src = c.S3;
            c.V0 = c.S3 - 8u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(2, 19, -8, c.V0, src);
            e.WriteU16(c.SP + 22u, (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.SP + 22u, c.V0);
            c.V0 = 16u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            e.WriteU16(c.SP + 24u, (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.SP + 24u, c.V0);
            e.WriteU16(c.SP + 26u, (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.SP + 26u, c.V0);
            c.RA = 0x80102CA8u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
        }
        // Every remaining block has the same shape. It reads the selector, compares it with a
        // constant, and on a match loads A0 = SP+16, A1 = S5 and A2 with a small constant, fills
        // the record and calls.
        c.V1 = e.ReadU8(c.S4 + 2u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Invalidate(3);
        c.V0 = 0xCu;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(2, c.V0);
        // V0 is set to 13 on both paths because the next test compares V1 with V0. On the matching
        // path the call may overwrite V0 and V1, so both are reloaded after it.
        if (c.V1 != c.V0)
        {
            c.V0 = 0xDu;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
        }
        else
        {
            // Selector 12: one sprite with A2 = 13, byte 0x40 at SP+31, x = S2 - 8, y = S3 - 8,
            // and both sizes 16. The byte at SP+30 is computed from S4+0x54.
            c.V0 = 0xDu;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            src = c.SP;
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 29, 16, c.A0, src);
            c.A1 = c.S5;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(5, 21, c.A1);
            c.A2 = 0xDu;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(6, c.A2);
            // The halfword at S4+0x54 is loaded here and stays in V1 until SP+30 is computed.
            // ReadU16 zero-extends it, so V1 ranges from 0 to 65535.
            c.V1 = e.ReadU16(c.S4 + 0x54u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lh(3, c.S4 + 0x54u, c.V1);
            c.V0 = 0x40u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            e.WriteU8(c.SP + 31u, (byte)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
            src = c.S2;
            c.V0 = c.S2 - 8u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(2, 18, -8, c.V0, src);
            e.WriteU16(c.SP + 20u, (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.SP + 20u, c.V0);
            src = c.S3;
            c.V0 = c.S3 - 8u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(2, 19, -8, c.V0, src);
            e.WriteU16(c.SP + 22u, (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.SP + 22u, c.V0);
            c.V0 = 16u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            e.WriteU16(c.SP + 24u, (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.SP + 24u, c.V0);
            e.WriteU16(c.SP + 26u, (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.SP + 26u, c.V0);
            // SP+30 receives the low byte of 0xFFFFFFA0 - (V1 << 4), which equals (0xA0 - 16 * V1)
            // mod 256. V1 = 0 gives 0xA0, V1 = 2 gives 0x80, V1 = 10 gives 0x00, and V1 = 11 wraps
            // to 0xF0.
            c.V0 = 0xFFFFFFA0u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            src = c.V1;
            c.V1 <<= 4;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(3, 3, 4, c.V1, src);
            lhs = c.V0;
            rhs = c.V1;
            c.V0 = lhs - rhs;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
            e.WriteU8(c.SP + 30u, (byte)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
            c.RA = 0x80102D00u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            // V1 is reloaded for the next test because the shift overwrote it and the call may
            // change it.
            c.V1 = e.ReadU8(c.S4 + 2u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Invalidate(3);
            c.V0 = 0xDu;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
        }
        if (c.V1 != c.V0)
        {
            src = c.SP;
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 29, 16, c.A0, src);
        }
        else
        {
            // Selector 13: two sprites with A2 = 14. Both share x = S2 - 8 and size 16, which are
            // held in S1 and S0 so they survive the first call. The first sprite sits at y = S3 -
            // 8 with bytes 0x70 and 0x10, and the second at y = S3 with bytes 0x80 and 0x20.
            src = c.SP;
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 29, 16, c.A0, src);
            c.A1 = c.S5;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(5, 21, c.A1);
            c.A2 = 0xEu;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(6, c.A2);
            c.V0 = 0x70u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            e.WriteU8(c.SP + 30u, (byte)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
            c.V0 = 0x10u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            src = c.S2;
            c.S1 = c.S2 - 8u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(17, 18, -8, c.S1, src);
            e.WriteU8(c.SP + 31u, (byte)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
            src = c.S3;
            c.V0 = c.S3 - 8u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(2, 19, -8, c.V0, src);
            // S0 and S1 are overwritten here. The caller's values come back from the stack in the
            // epilogue.
            c.S0 = 0x10u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(16, c.S0);
            e.WriteU16(c.SP + 20u, (ushort)c.S1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(17, c.SP + 20u, c.S1);
            e.WriteU16(c.SP + 22u, (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.SP + 22u, c.V0);
            e.WriteU16(c.SP + 24u, (ushort)c.S0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(16, c.SP + 24u, c.S0);
            e.WriteU16(c.SP + 26u, (ushort)c.S0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(16, c.SP + 26u, c.S0);
            c.RA = 0x80102D48u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            // The second call reloads A0 to A2 because argument registers are not preserved across
            // a MIPS call. SP+20, 24 and 26 are also rewritten from S1 and S0 rather than assumed
            // to still hold their earlier values.
            src = c.SP;
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 29, 16, c.A0, src);
            c.A1 = c.S5;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(5, 21, c.A1);
            c.A2 = 0xEu;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(6, c.A2);
            c.V0 = 0x80u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            e.WriteU8(c.SP + 30u, (byte)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
            c.V0 = 0x20u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            e.WriteU8(c.SP + 31u, (byte)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
            e.WriteU16(c.SP + 20u, (ushort)c.S1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(17, c.SP + 20u, c.S1);
            // This y is S3 itself, eight more than the first sprite's y. The full 32-bit S3 is
            // truncated to its low 16 bits.
            e.WriteU16(c.SP + 22u, (ushort)c.S3);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(19, c.SP + 22u, c.S3);
            e.WriteU16(c.SP + 24u, (ushort)c.S0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(16, c.SP + 24u, c.S0);
            e.WriteU16(c.SP + 26u, (ushort)c.S0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(16, c.SP + 26u, c.S0);
            c.RA = 0x80102D78u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
        }
        c.V1 = e.ReadU8(c.S4 + 2u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Invalidate(3);
        c.V0 = 0xEu;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(2, c.V0);
        if (c.V1 != c.V0)
        {
            c.V0 = 0xFu;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
        }
        else
        {
            // Selector 14: one sprite with A2 = 12, bytes 0x60 and 0x20, x = S2 - 8, y = S3 - 12,
            // width 16 and height 24.
            c.V0 = 0xFu;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            src = c.SP;
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 29, 16, c.A0, src);
            c.A1 = c.S5;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(5, 21, c.A1);
            c.A2 = 0xCu;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(6, c.A2);
            c.V0 = 0x60u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            e.WriteU8(c.SP + 30u, (byte)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
            c.V0 = 0x20u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            e.WriteU8(c.SP + 31u, (byte)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
            src = c.S2;
            c.V0 = c.S2 - 8u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(2, 18, -8, c.V0, src);
            e.WriteU16(c.SP + 20u, (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.SP + 20u, c.V0);
            src = c.S3;
            c.V0 = c.S3 - 12u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(2, 19, -12, c.V0, src);
            e.WriteU16(c.SP + 22u, (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.SP + 22u, c.V0);
            c.V0 = 16u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            e.WriteU16(c.SP + 24u, (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.SP + 24u, c.V0);
            c.V0 = 24u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            e.WriteU16(c.SP + 26u, (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.SP + 26u, c.V0);
            c.RA = 0x80102DC8u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            // V1 and V0 are reloaded after the call so the test for 15 compares fresh values.
            c.V1 = e.ReadU8(c.S4 + 2u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Invalidate(3);
            c.V0 = 0xFu;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
        }
        if (c.V1 != c.V0)
        {
            src = c.SP;
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 29, 16, c.A0, src);
        }
        else
        {
            // Selector 15: one sprite with A2 = 14, bytes 0x10 and 0x28, x = S2 - 4, y = S3 - 12
            // and height 24. The width is the low 16 bits of S6, the only size in this method that
            // comes from a register and not a constant.
            src = c.SP;
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 29, 16, c.A0, src);
            c.A1 = c.S5;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(5, 21, c.A1);
            c.A2 = 0xEu;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(6, c.A2);
            c.V0 = 0x10u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            e.WriteU8(c.SP + 30u, (byte)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
            c.V0 = 0x28u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            e.WriteU8(c.SP + 31u, (byte)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
            src = c.S2;
            c.V0 = c.S2 - 4u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(2, 18, -4, c.V0, src);
            e.WriteU16(c.SP + 20u, (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.SP + 20u, c.V0);
            src = c.S3;
            c.V0 = c.S3 - 12u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(2, 19, -12, c.V0, src);
            e.WriteU16(c.SP + 22u, (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.SP + 22u, c.V0);
            c.V0 = 24u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            e.WriteU16(c.SP + 24u, (ushort)c.S6);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(22, c.SP + 24u, c.S6);
            e.WriteU16(c.SP + 26u, (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.SP + 26u, c.V0);
            c.RA = 0x80102E10u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
        }
        // This read goes into V0 and is compared with S0 = 16, so S0 is both the selector constant
        // and the width written by the last three blocks. Because S0 is callee-saved, it still
        // holds 16 after each of those calls.
        c.V0 = e.ReadU8(c.S4 + 2u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Invalidate(2);
        c.S0 = 0x10u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(16, c.S0);
        if (c.V0 != c.S0)
        {
            // A0 = SP + S0, which equals SP+16 because S0 is 16.
            lhs = c.SP;
            rhs = c.S0;
            c.A0 = lhs + rhs;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(4, 29, 16, c.A0, lhs, rhs);
        }
        else
        {
            // Selector 16: one sprite with A2 = 13, bytes 0x50 and 0x20, x = S2 - 8, y = S3 - 12,
            // width S0 = 16 and height 24.
            lhs = c.SP;
            rhs = c.S0;
            c.A0 = lhs + rhs;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(4, 29, 16, c.A0, lhs, rhs);
            c.A1 = c.S5;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(5, 21, c.A1);
            c.A2 = 0xDu;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(6, c.A2);
            c.V0 = 0x50u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            e.WriteU8(c.SP + 30u, (byte)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
            c.V0 = 0x20u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            e.WriteU8(c.SP + 31u, (byte)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
            src = c.S2;
            c.V0 = c.S2 - 8u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(2, 18, -8, c.V0, src);
            e.WriteU16(c.SP + 20u, (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.SP + 20u, c.V0);
            src = c.S3;
            c.V0 = c.S3 - 12u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(2, 19, -12, c.V0, src);
            e.WriteU16(c.SP + 22u, (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.SP + 22u, c.V0);
            c.V0 = 24u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            e.WriteU16(c.SP + 24u, (ushort)c.S0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(16, c.SP + 24u, c.S0);
            e.WriteU16(c.SP + 26u, (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.SP + 26u, c.V0);
            c.RA = 0x80102E58u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
        }
        c.V1 = e.ReadU8(c.S4 + 2u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Invalidate(3);
        c.V0 = 0x11u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(2, c.V0);
        // As with the earlier pairs, V0 is set to 18 on both paths, and the matching path reloads
        // it after its call for the final test.
        if (c.V1 != c.V0)
        {
            c.V0 = 0x12u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
        }
        else
        {
            // Selector 17: one sprite with A2 = 13, the byte 0x20 written to both SP+30 and SP+31,
            // and the same position and size as selector 16.
            c.V0 = 0x12u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            src = c.SP;
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 29, 16, c.A0, src);
            c.A1 = c.S5;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(5, 21, c.A1);
            c.A2 = 0xDu;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(6, c.A2);
            c.V0 = 0x20u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            e.WriteU8(c.SP + 30u, (byte)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
            e.WriteU8(c.SP + 31u, (byte)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
            src = c.S2;
            c.V0 = c.S2 - 8u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(2, 18, -8, c.V0, src);
            e.WriteU16(c.SP + 20u, (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.SP + 20u, c.V0);
            src = c.S3;
            c.V0 = c.S3 - 12u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(2, 19, -12, c.V0, src);
            e.WriteU16(c.SP + 22u, (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.SP + 22u, c.V0);
            c.V0 = 24u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            e.WriteU16(c.SP + 24u, (ushort)c.S0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(16, c.SP + 24u, c.S0);
            e.WriteU16(c.SP + 26u, (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.SP + 26u, c.V0);
            c.RA = 0x80102EA0u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            c.V1 = e.ReadU8(c.S4 + 2u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Invalidate(3);
            c.V0 = 0x12u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
        }
        if (c.V1 != c.V0)
        {
            src = c.SP;
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 29, 16, c.A0, src);
        }
        else
        {
            // Selector 18: one sprite with A2 = 13, byte 0 at SP+30 and 0x28 at SP+31, and the
            // same position and size as selectors 16 and 17.
            src = c.SP;
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 29, 16, c.A0, src);
            c.A1 = c.S5;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(5, 21, c.A1);
            c.A2 = 0xDu;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(6, c.A2);
            c.V0 = 0x28u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            e.WriteU8(c.SP + 31u, (byte)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
            src = c.S2;
            c.V0 = c.S2 - 8u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(2, 18, -8, c.V0, src);
            e.WriteU16(c.SP + 20u, (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.SP + 20u, c.V0);
            src = c.S3;
            c.V0 = c.S3 - 12u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(2, 19, -12, c.V0, src);
            e.WriteU16(c.SP + 22u, (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.SP + 22u, c.V0);
            c.V0 = 24u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            // The literal zero store leaves V0 holding 24, which is then written as the height.
            e.WriteU8(c.SP + 30u, 0);
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.SP + 30u, 0u);
            e.WriteU16(c.SP + 24u, (ushort)c.S0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(16, c.SP + 24u, c.S0);
            e.WriteU16(c.SP + 26u, (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.SP + 26u, c.V0);
            c.RA = 0x80102EE4u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
        }
        // The epilogue reloads RA, FP and S7 down to S0 from SP+92 down to SP+56, four bytes
        // apart. This returns S0, S1 and the other callee-saved registers to the values stored in
        // the frame.
        c.RA = e.ReadU32(c.SP + 0x5Cu);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(31, c.SP + 92u, c.RA);
        c.FP = e.ReadU32(c.SP + 88u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(30, c.SP + 88u, c.FP);
        c.S7 = e.ReadU32(c.SP + 84u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(23, c.SP + 84u, c.S7);
        c.S6 = e.ReadU32(c.SP + 80u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(22, c.SP + 80u, c.S6);
        c.S5 = e.ReadU32(c.SP + 76u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(21, c.SP + 76u, c.S5);
        c.S4 = e.ReadU32(c.SP + 72u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(20, c.SP + 72u, c.S4);
        c.S3 = e.ReadU32(c.SP + 68u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(19, c.SP + 68u, c.S3);
        c.S2 = e.ReadU32(c.SP + 64u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(18, c.SP + 64u, c.S2);
        c.S1 = e.ReadU32(c.SP + 60u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(17, c.SP + 60u, c.S1);
        c.S0 = e.ReadU32(c.SP + 56u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(16, c.SP + 56u, c.S0);
        // Adding 96 pops the frame, so afterwards the record at SP+16 lies below the stack
        // pointer.
        src = c.SP;
        c.SP += 96u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(29, 29, 96, c.SP, src);
    }
}
