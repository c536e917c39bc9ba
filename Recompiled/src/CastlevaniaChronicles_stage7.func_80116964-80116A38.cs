/*
 * Initialises fields of a record in emulated memory whose address arrives in register A0, reading
 * and writing through PSMemory and the CpuContext registers. func_80116964_stage7 sets flag bytes
 * and copies the words at +104 and +108 into +88 and +92. It also derives +116 and +128 from the
 * low three bits of a global byte, copies byte +8 into word +152, and fills the halfwords +18 to
 * +24. func_80116A38 sets the same core flags and copies the same two words, but writes fixed
 * values to +86 and +128. When PGXP tracking is on, each register or memory change is followed by
 * a matching PgxpCpu call.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage7
{
    /// <summary>
    /// The record address is moved from A0 into A3 because A0 is reused below as a scratch value.
    /// Every offset in this method is relative to A3.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80116964_stage7(CpuContext c, IMemory m)
    {
        var e = (PSMemory)m;
        c.A3 = c.A0;
        // The PgxpCpu calls pass MIPS register indices, for example 7 for A3, 4 for A0 and 2 for
        // V0, and each describes the operation just before it.
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 4, c.A3);
        c.T0 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
        c.V0 = 255u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        e.WriteU8(c.A3 + 2u, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A3 + 2u, c.V0);
        c.V0 = 96u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // The words at +104 and +108 are kept in A1 and A2 and stored to +88 and +92 further down.
        // A1 is also the left operand of the signed comparison near the end.
        c.A1 = e.ReadU32(c.A3 + 104u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A3 + 104u, c.A1);
        c.A2 = e.ReadU32(c.A3 + 108u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.A3 + 108u, c.A2);
        c.A0 = 96u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        e.WriteU16(c.A3 + 86u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A3 + 86u, c.V0);
        // 2147876864 is 0x80060000. The global byte is then read at a negative offset from this
        // base.
        c.V0 = 2147876864u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        e.WriteU8(c.A3 + 4u, (byte)c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A3 + 4u, c.T0);
        e.WriteU8(c.A3 + 5u, (byte)0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A3 + 5u, 0);
        e.WriteU8(c.A3 + 3u, (byte)0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A3 + 3u, 0);
        c.V0 = e.ReadU8(c.V0 - 27924u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        c.V1 = 4u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        e.WriteU16(c.A3 + 84u, (ushort)0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.A3 + 84u, 0u);
        e.WriteU32(c.A3 + 96u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A3 + 96u, 0u);
        e.WriteU32(c.A3 + 100u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A3 + 100u, 0u);
        e.WriteU32(c.A3 + 116u, c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.A3 + 116u, c.A0);
        e.WriteU32(c.A3 + 148u, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A3 + 148u, c.V1);
        e.WriteU8(c.A3 + 9u, (byte)0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A3 + 9u, 0);
        e.WriteU8(c.A3 + 10u, (byte)0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A3 + 10u, 0);
        { var _s = c.V0; c.V0 = c.V0 & 7u; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 7, c.V0, _s); }
        { var _s = c.V0; c.V1 = c.V0 << 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 3, c.V1, _s); }
        { var _l = c.A0; var _r = c.V1; c.A0 = _l - _r; if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 3, c.A0, _l, _r); }
        { var _s = c.V0; c.V0 = c.V0 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, _s); }
        { var _s = c.V0; c.V0 = (uint)((int)c.V0 >> 1); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, _s); }
        { var _s = c.V0; c.V0 = ~(0 | _s); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 0, 2, c.V0, 0, _s); }
        // Byte +8 is read after the arithmetic on the global byte and is stored unchanged as a
        // word at +152.
        c.V1 = e.ReadU8(c.A3 + 8u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        { var _s = c.V0; c.V0 = c.V0 + 5u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 5, c.V0, _s); }
        e.WriteU32(c.A3 + 88u, c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.A3 + 88u, c.A1);
        e.WriteU32(c.A3 + 92u, c.A2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.A3 + 92u, c.A2);
        // This second store replaces the 96 written earlier with 96 minus eight times (global byte
        // & 7).
        e.WriteU32(c.A3 + 116u, c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.A3 + 116u, c.A0);
        // +128 receives ~x + 5, where x = ((b & 7) + 1) >> 1. Because ~x equals -x - 1, this is 4
        // - x, which lies in 0..4. Examples: b & 7 = 3 gives +116 = 72 and +128 = 2; b & 7 = 0
        // gives 96 and 4; b & 7 = 7 gives 40 and 0.
        e.WriteU32(c.A3 + 128u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A3 + 128u, c.V0);
        e.WriteU32(c.A3 + 152u, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A3 + 152u, c.V1);
        c.V1 = 2147876864u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // A global word is loaded and compared as a signed 32-bit value against the word copied
        // from +104.
        var _address = c.V1 - 22520u;
        c.V1 = e.ReadU32(_address);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, _address, c.V1);
        c.V0 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 5, c.V0);
        { var _l = c.V0; var _r = c.V1; c.V0 = (uint)((int)_l < (int)_r ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, _l, _r); }
        // Both branches set V0 to 5. The only difference is the flag byte at +6, which is set to 1
        // when the +104 word is less than the global word and is left unchanged otherwise.
        if (c.V0 == 0)
        {
            c.V0 = 5u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
        else
        {
            c.V0 = 5u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            e.WriteU8(c.A3 + 6u, (byte)c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A3 + 6u, c.T0);
        }
        e.WriteU16(c.A3 + 18u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A3 + 18u, c.V0);
        // 4294967276 is -20 as a 32-bit value. The halfword store keeps only its low 16 bits, so
        // +20 reads as -20 when treated as signed.
        c.V0 = 4294967276u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        e.WriteU16(c.A3 + 20u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A3 + 20u, c.V0);
        c.V0 = 12u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        e.WriteU16(c.A3 + 22u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A3 + 22u, c.V0);
        c.V0 = 44u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // T0 still holds the 1 loaded at the start, so +16 receives the same value as +4.
        e.WriteU8(c.A3 + 16u, (byte)c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A3 + 16u, c.T0);
        e.WriteU16(c.A3 + 24u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A3 + 24u, c.V0);
        e.WriteU32(c.A3 + 172u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A3 + 172u, 0u);
        e.WriteU32(c.A3 + 176u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A3 + 176u, 0u);
    }

    /// <summary>
    /// Sets +4 to 1 and +2 to 0xFF, and clears +3, +5, +84, +86, +96 and +100. It stores 1 at +128
    /// and copies +104 and +108 into +88 and +92. Unlike func_80116964_stage7, it does not touch
    /// +116, +148, +152 or the halfwords +18 to +24.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80116A38(CpuContext c, IMemory m)
    {
        var e = (PSMemory)m;
        c.V1 = e.ReadU32(c.A0 + 104u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 104u, c.V1);
        c.A1 = e.ReadU32(c.A0 + 108u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A0 + 108u, c.A1);
        c.V0 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        e.WriteU8(c.A0 + 4u, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 4u, c.V0);
        c.V0 = 255u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        e.WriteU8(c.A0 + 2u, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 2u, c.V0);
        // This 1 is the value stored at +128 further down, while +86 is cleared to zero rather
        // than set to 96.
        c.V0 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        e.WriteU16(c.A0 + 86u, (ushort)0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.A0 + 86u, 0u);
        e.WriteU8(c.A0 + 5u, (byte)0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 5u, 0);
        e.WriteU32(c.A0 + 96u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 96u, 0u);
        e.WriteU32(c.A0 + 100u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 100u, 0u);
        e.WriteU8(c.A0 + 3u, (byte)0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 3u, 0);
        e.WriteU32(c.A0 + 128u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 128u, c.V0);
        e.WriteU16(c.A0 + 84u, (ushort)0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.A0 + 84u, 0u);
        e.WriteU32(c.A0 + 88u, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 + 88u, c.V1);
        e.WriteU32(c.A0 + 92u, c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.A0 + 92u, c.A1);
    }
}
