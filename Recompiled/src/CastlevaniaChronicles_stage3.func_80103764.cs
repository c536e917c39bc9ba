/*
 * Computes positions for four entries and passes each one to GsSortFastSprite, then removes an
 * 80-byte MIPS stack frame. Each entry is a block at SP+16 in guest memory. The halfwords at SP+20
 * and SP+22 get computed coordinates, and SP+24 and SP+26 both get the low half of S1. Every call
 * gets A0 = SP+16, A1 = S2 and A2 = 16. The coordinates come from the halfword at S0+84 (called
 * h84 below) and the stack halfwords at SP+56 and SP+60 (SP56, SP60), combining a shift by 3 with
 * a square divided by 16. When Pgxp.CpuTracking is on, every register write and memory access is
 * also reported to PgxpCpu using MIPS register numbers (2 = V0, 3 = V1, 29 = SP).
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage3
{
    /// <summary>
    /// NoInlining keeps this guest routine as its own host method. All state goes in and out
    /// through CpuContext c and memory m, and the method returns nothing.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80103764_stage3(CpuContext c, IMemory m)
    {
        // m must be a PSMemory. Any other IMemory throws InvalidCastException here, before any
        // guest state has changed.
        var mem = (PSMemory)m;
        {
            // First entry's field at SP+20 is V1 − (V0 + 6), using the values V0 and V1 hold on
            // entry. For example, V1 = 100 and V0 = 4 give 90.
            var _pc = c.V0;
            c.V0 = c.V0 + 6u;
            // Each Pgxp call records the same step the integer state just took: the destination
            // and source register numbers, the new value, and the source value saved before the
            // update.
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 2, (short)(6u), c.V0, _pc);
            }
        }
        {
            var _v0 = c.V1;
            var _v1 = c.V0;
            c.V1 = c.V1 - c.V0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(3, 3, 2, c.V1, _v0, _v1);
            }
        }
        // The store keeps only the low 16 bits of V1, so a result outside the halfword range
        // wraps.
        mem.WriteU16(c.SP + 20u, (ushort)c.V1);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(3, c.SP + 20u, c.V1);
        // ReadU16 yields 16 bits without sign extension, so V0 lies in 0..65535 even though the
        // tracker is told of a halfword load (Lh).
        c.V0 = mem.ReadU16(c.S0 + 84u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lh(2, c.S0 + 84u, c.V0);
        {
            // For the first pair of entries, d = h84 − 16.
            var _pc = c.V0;
            c.V0 = c.V0 - 16u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 2, (short)(sbyte)(-16), c.V0, _pc);
            }
        }
        {
            // Signed 32×32 multiply of d by itself into a 64-bit product. LO takes the low word
            // and HI the high word, and only LO is read afterwards. For d up to 46340 the square
            // fits in a positive int; beyond that, LO can have its sign bit set.
            var _lhs = c.V0;
            var _rhs = c.V0;
            long _mul = (long)(int)_lhs * (long)(int)_rhs;
            c.LO = (uint)_mul;
            c.HI = (uint)(_mul >> 32);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Mult(2, 2, c.HI, c.LO, _lhs, _rhs, true);
            }
        }
        c.V0 = c.LO;
        if (Pgxp.CpuTracking)
            PgxpCpu.Mflo(2, c.V0, c.LO);
        // Signed division of LO by 16, rounding toward zero. A negative value gets 15 added before
        // the arithmetic shift at 95, and A0 = SP+16 is set on both paths. Example: LO = 256 gives
        // 16, while LO = −17 becomes −2 and shifts to −1 rather than −2.
        if (unchecked((int)c.V0) >= 0)
        {
            var _pc = c.SP;
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(4, 29, (short)(16u), c.A0, _pc);
            }
        }
        else
        {
            {
                var _pc = c.SP;
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(4, 29, (short)(16u), c.A0, _pc);
                }
            }
            {
                var _pc = c.V0;
                c.V0 = c.V0 + 15u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 2, (short)(15u), c.V0, _pc);
                }
            }
        }
        // Draw-call arguments: A0 points at the block at SP+16, A1 copies S2, and A2 is the
        // constant 16.
        c.A1 = c.S2;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(5, 18, c.A1);
        c.A2 = 16u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(6, c.A2);
        {
            var _v0 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 4);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(2, 2, 4, c.V0, _v0);
            }
        }
        // y = SP60 + q − 24, where q is the quotient from 95. With h84 = 32: d = 16, square 256, q
        // = 16, so SP+22 gets SP60 − 8.
        c.V1 = mem.ReadU16(c.SP + 60u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lh(3, c.SP + 60u, c.V1);
        {
            var _pc = c.V0;
            c.V0 = c.V0 - 24u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 2, (short)(sbyte)(-24), c.V0, _pc);
            }
        }
        // SP+24 and SP+26 both take the low 16 bits of S1, and they are written again before each
        // of the four calls.
        mem.WriteU16(c.SP + 24u, (ushort)c.S1);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(17, c.SP + 24u, c.S1);
        mem.WriteU16(c.SP + 26u, (ushort)c.S1);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(17, c.SP + 26u, c.S1);
        {
            var _v0 = c.V1;
            var _v1 = c.V0;
            c.V1 = c.V1 + c.V0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(3, 3, 2, c.V1, _v0, _v1);
            }
        }
        mem.WriteU16(c.SP + 22u, (ushort)c.V1);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(3, c.SP + 22u, c.V1);
        // RA is set to the guest address that follows this call site, as a jump-and-link would,
        // before the host-level call is made.
        c.RA = 2148546488u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(31, c.RA);
        // Under the MIPS calling convention the callee may change V0, V1, A0–A3 and T0. That is
        // why S0+84 is read again afterwards, while S0, S1 and S2 are relied on to keep their
        // values.
        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
        // Second entry: x = SP56 + (h84 >> 3) − 6. The shift is logical, which equals floor
        // division by 8 for this zero-extended load. With h84 = 32 and SP56 = 100: 4 − 6 = −2, so
        // x = 98.
        c.V0 = mem.ReadU16(c.S0 + 84u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lh(2, c.S0 + 84u, c.V0);
        c.V1 = mem.ReadU16(c.SP + 56u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lh(3, c.SP + 56u, c.V1);
        {
            var _v0 = c.V0;
            c.V0 = c.V0 >> 3;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Srl(2, 2, 3, c.V0, _v0);
            }
        }
        {
            var _v0 = c.V0;
            c.V0 = c.V0 - 6u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 2, (short)(sbyte)(-6), c.V0, _v0);
            }
        }
        {
            var _v0 = c.V1;
            var _v1 = c.V0;
            c.V1 = c.V1 + c.V0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(3, 3, 2, c.V1, _v0, _v1);
            }
        }
        mem.WriteU16(c.SP + 20u, (ushort)c.V1);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(3, c.SP + 20u, c.V1);
        // y again uses q = (h84 − 16)² / 16, this time written y = SP60 − 24 + q + (h84 >> 3). The
        // product goes to A3 and the offset base to T0, leaving V0 free for the SP60 load. With
        // h84 = 32: q = 16 and the shift gives 4, so y = SP60 − 4.
        c.V1 = mem.ReadU16(c.S0 + 84u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lh(3, c.S0 + 84u, c.V1);
        {
            var _pc = c.V1;
            c.V0 = c.V1 - 16u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 3, (short)(sbyte)(-16), c.V0, _pc);
            }
        }
        {
            var _lhs = c.V0;
            var _rhs = c.V0;
            long _mul = (long)(int)_lhs * (long)(int)_rhs;
            c.LO = (uint)_mul;
            c.HI = (uint)(_mul >> 32);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Mult(2, 2, c.HI, c.LO, _lhs, _rhs, true);
            }
        }
        c.V0 = mem.ReadU16(c.SP + 60u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lh(2, c.SP + 60u, c.V0);
        c.A3 = c.LO;
        if (Pgxp.CpuTracking)
            PgxpCpu.Mflo(7, c.A3, c.LO);
        // Same toward-zero division by 16 as at 59, applied to A3. T0 = SP60 − 24 is computed on
        // both paths.
        if (unchecked((int)c.A3) >= 0)
        {
            var _pc = c.V0;
            c.T0 = c.V0 - 24u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(8, 2, (short)(sbyte)(-24), c.T0, _pc);
            }
        }
        else
        {
            {
                var _pc = c.V0;
                c.T0 = c.V0 - 24u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(8, 2, (short)(sbyte)(-24), c.T0, _pc);
                }
            }
            {
                var _pc = c.A3;
                c.A3 = c.A3 + 15u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(7, 7, (short)(15u), c.A3, _pc);
                }
            }
        }
        {
            var _pc = c.SP;
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(4, 29, (short)(16u), c.A0, _pc);
            }
        }
        c.A1 = c.S2;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(5, 18, c.A1);
        c.A2 = 16u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(6, c.A2);
        {
            var _v0 = c.A3;
            c.V0 = (uint)((int)c.A3 >> 4);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(2, 7, 4, c.V0, _v0);
            }
        }
        {
            var _v0 = c.T0;
            var _v1 = c.V0;
            c.V0 = c.T0 + c.V0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 8, 2, c.V0, _v0, _v1);
            }
        }
        {
            // V1 still holds h84 from 168, so this step adds h84 >> 3 to y.
            var _v0 = c.V1;
            c.V1 = c.V1 >> 3;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Srl(3, 3, 3, c.V1, _v0);
            }
        }
        {
            var _v0 = c.V0;
            var _v1 = c.V1;
            c.V0 = c.V0 + c.V1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 2, 3, c.V0, _v0, _v1);
            }
        }
        // The low 16 bits become the second entry's SP+22 field, and the S1 halves are then
        // rewritten before the call.
        mem.WriteU16(c.SP + 22u, (ushort)c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(2, c.SP + 22u, c.V0);
        mem.WriteU16(c.SP + 24u, (ushort)c.S1);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(17, c.SP + 24u, c.S1);
        mem.WriteU16(c.SP + 26u, (ushort)c.S1);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(17, c.SP + 26u, c.S1);
        c.RA = 2148546592u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
        // Third entry: x = SP56 − ((h84 >> 3) + 6), the mirror image of the second entry about
        // SP56 − 6. With h84 = 32 and SP56 = 100: 100 − 10 = 90.
        c.V0 = mem.ReadU16(c.S0 + 84u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lh(2, c.S0 + 84u, c.V0);
        c.V1 = mem.ReadU16(c.SP + 56u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lh(3, c.SP + 56u, c.V1);
        {
            var _v0 = c.V0;
            c.V0 = c.V0 >> 3;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Srl(2, 2, 3, c.V0, _v0);
            }
        }
        {
            var _pc = c.V0;
            c.V0 = c.V0 + 6u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 2, (short)(6u), c.V0, _pc);
            }
        }
        {
            var _v0 = c.V1;
            var _v1 = c.V0;
            c.V1 = c.V1 - c.V0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(3, 3, 2, c.V1, _v0, _v1);
            }
        }
        mem.WriteU16(c.SP + 20u, (ushort)c.V1);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(3, c.SP + 20u, c.V1);
        // The third and fourth entries square h84 itself, without subtracting 16, and use an
        // offset of 8 instead of 24.
        c.V0 = mem.ReadU16(c.S0 + 84u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lh(2, c.S0 + 84u, c.V0);
        {
            var _lhs = c.V0;
            var _rhs = c.V0;
            long _mul = (long)(int)_lhs * (long)(int)_rhs;
            c.LO = (uint)_mul;
            c.HI = (uint)(_mul >> 32);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Mult(2, 2, c.HI, c.LO, _lhs, _rhs, true);
            }
        }
        c.V0 = c.LO;
        if (Pgxp.CpuTracking)
            PgxpCpu.Mflo(2, c.V0, c.LO);
        // Same rounding-toward-zero adjustment before the shift at 372.
        if (unchecked((int)c.V0) >= 0)
        {
            var _pc = c.SP;
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(4, 29, (short)(16u), c.A0, _pc);
            }
        }
        else
        {
            {
                var _pc = c.SP;
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(4, 29, (short)(16u), c.A0, _pc);
                }
            }
            {
                var _pc = c.V0;
                c.V0 = c.V0 + 15u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 2, (short)(15u), c.V0, _pc);
                }
            }
        }
        c.A1 = c.S2;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(5, 18, c.A1);
        c.A2 = 16u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(6, c.A2);
        {
            var _v0 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 4);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(2, 2, 4, c.V0, _v0);
            }
        }
        // y = SP60 + q − 8. With h84 = 32: square 1024, q = 64, so y = SP60 + 56.
        c.V1 = mem.ReadU16(c.SP + 60u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lh(3, c.SP + 60u, c.V1);
        {
            var _pc = c.V0;
            c.V0 = c.V0 - 8u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 2, (short)(sbyte)(-8), c.V0, _pc);
            }
        }
        mem.WriteU16(c.SP + 24u, (ushort)c.S1);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(17, c.SP + 24u, c.S1);
        mem.WriteU16(c.SP + 26u, (ushort)c.S1);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(17, c.SP + 26u, c.S1);
        {
            var _v0 = c.V1;
            var _v1 = c.V0;
            c.V1 = c.V1 + c.V0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(3, 3, 2, c.V1, _v0, _v1);
            }
        }
        mem.WriteU16(c.SP + 22u, (ushort)c.V1);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(3, c.SP + 22u, c.V1);
        c.RA = 2148546684u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
        // Fourth entry: x = SP56 + (h84 >> 3) − 6, the same form as the second entry.
        c.V0 = mem.ReadU16(c.S0 + 84u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lh(2, c.S0 + 84u, c.V0);
        c.V1 = mem.ReadU16(c.SP + 56u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lh(3, c.SP + 56u, c.V1);
        {
            var _v0 = c.V0;
            c.V0 = c.V0 >> 3;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Srl(2, 2, 3, c.V0, _v0);
            }
        }
        {
            var _v0 = c.V0;
            c.V0 = c.V0 - 6u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 2, (short)(sbyte)(-6), c.V0, _v0);
            }
        }
        {
            var _v0 = c.V1;
            var _v1 = c.V0;
            c.V1 = c.V1 + c.V0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(3, 3, 2, c.V1, _v0, _v1);
            }
        }
        mem.WriteU16(c.SP + 20u, (ushort)c.V1);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(3, c.SP + 20u, c.V1);
        // y = SP60 − 8 + h84² / 16 + (h84 >> 3). With h84 = 8: q = 4 and the shift gives 1, so y =
        // SP60 − 3.
        c.V1 = mem.ReadU16(c.S0 + 84u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lh(3, c.S0 + 84u, c.V1);
        {
            var _lhs = c.V1;
            var _rhs = c.V1;
            long _mul = (long)(int)_lhs * (long)(int)_rhs;
            c.LO = (uint)_mul;
            c.HI = (uint)(_mul >> 32);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Mult(3, 3, c.HI, c.LO, _lhs, _rhs, true);
            }
        }
        c.V0 = mem.ReadU16(c.SP + 60u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lh(2, c.SP + 60u, c.V0);
        c.A3 = c.LO;
        if (Pgxp.CpuTracking)
            PgxpCpu.Mflo(7, c.A3, c.LO);
        // T0 = SP60 − 8 on both paths; only a negative A3 gets the +15 adjustment.
        if (unchecked((int)c.A3) >= 0)
        {
            var _pc = c.V0;
            c.T0 = c.V0 - 8u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(8, 2, (short)(sbyte)(-8), c.T0, _pc);
            }
        }
        else
        {
            {
                var _pc = c.V0;
                c.T0 = c.V0 - 8u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(8, 2, (short)(sbyte)(-8), c.T0, _pc);
                }
            }
            {
                var _pc = c.A3;
                c.A3 = c.A3 + 15u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(7, 7, (short)(15u), c.A3, _pc);
                }
            }
        }
        {
            var _pc = c.SP;
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(4, 29, (short)(16u), c.A0, _pc);
            }
        }
        c.A1 = c.S2;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(5, 18, c.A1);
        c.A2 = 16u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(6, c.A2);
        {
            var _v0 = c.A3;
            c.V0 = (uint)((int)c.A3 >> 4);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(2, 7, 4, c.V0, _v0);
            }
        }
        {
            var _v0 = c.T0;
            var _v1 = c.V0;
            c.V0 = c.T0 + c.V0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 8, 2, c.V0, _v0, _v1);
            }
        }
        {
            var _v0 = c.V1;
            c.V1 = c.V1 >> 3;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Srl(3, 3, 3, c.V1, _v0);
            }
        }
        {
            var _v0 = c.V0;
            var _v1 = c.V1;
            c.V0 = c.V0 + c.V1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 2, 3, c.V0, _v0, _v1);
            }
        }
        mem.WriteU16(c.SP + 22u, (ushort)c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(2, c.SP + 22u, c.V0);
        mem.WriteU16(c.SP + 24u, (ushort)c.S1);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(17, c.SP + 24u, c.S1);
        mem.WriteU16(c.SP + 26u, (ushort)c.S1);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(17, c.SP + 26u, c.S1);
        c.RA = 2148546784u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(31, c.RA);
        // Last of the four draw calls. Nothing computed in this routine is read after it returns.
        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
        // Epilogue: RA, S2, S1 and S0 are reloaded from SP+76, +72, +68 and +64, and then SP moves
        // up 80 bytes to drop the frame. The four calls must leave those slots intact, and SP has
        // to change last because the loads address the frame through the current SP.
        c.RA = mem.ReadU32(c.SP + 76u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(31, c.SP + 76u, c.RA);
        c.S2 = mem.ReadU32(c.SP + 72u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(18, c.SP + 72u, c.S2);
        c.S1 = mem.ReadU32(c.SP + 68u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(17, c.SP + 68u, c.S1);
        c.S0 = mem.ReadU32(c.SP + 64u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(16, c.SP + 64u, c.S0);
        {
            var _pc = c.SP;
            c.SP = c.SP + 80u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, (short)(80u), c.SP, _pc);
            }
        }
    }
}
