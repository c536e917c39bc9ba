/*
 * Draws five sprites each call through GsSortFastSprite, all placed relative to one fixed-point
 * horizontal position held in the state block passed as the second argument. It first copies four
 * small byte tables from a fixed address into its own stack frame. It then advances three pieces
 * of state in that block. A countdown slides the position left by a quarter pixel per call until
 * the countdown reaches zero. Two timers step a six-frame and a four-frame animation index, with
 * per-frame durations taken from the copied tables. The five sprites reuse one parameter block in
 * the frame, rewriting only the fields that change before each call, and the first argument is
 * passed through to every call as its second argument.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_ending
{
    /// <summary>
    /// Takes A0 as the value forwarded to each GsSortFastSprite call and A1 as a pointer to the
    /// state block. Returns nothing; all saved registers and SP are restored on exit. Every step is
    /// mirrored to the PGXP tracker when CpuTracking is on. Stores that move unaligned or byte data
    /// only invalidate the tracked value rather than carry it along.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010526C(CpuContext c, IMemory m)
    {
        // The cast to PSMemory exposes the unaligned ReadWordLeft/ReadWordRight and
        // WriteWordLeft/WriteWordRight helpers that the table copies below need.
        var mem = (PSMemory)m;
        uint ctxAddr;

        // ctxAddr keeps each operation's source value for the PGXP call that follows. The frame is
        // 136 bytes: the sprite block at SP+16..35, the copied tables at SP+56..91, and saved
        // registers at SP+96..135.
        ctxAddr = c.SP;
        c.SP = c.SP - 136u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(29, 29, unchecked((short)-136), c.SP, ctxAddr);
        // S7 and S6 are saved before being overwritten because the caller expects them back. A0
        // and A1 are copied into them because both argument registers are reused later for table
        // pointers and call arguments.
        mem.WriteU32(c.SP + 124u, c.S7);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(23, c.SP + 124u, c.S7);
        c.S7 = c.A0;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(23, 4, c.S7);
        mem.WriteU32(c.SP + 120u, c.S6);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(22, c.SP + 120u, c.S6);
        c.S6 = c.A1;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(22, 5, c.S6);
        // Base address of the read-only tables. The same value is reloaded before each copy
        // instead of being kept in a saved register.
        c.V0 = 2148532224u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(2, c.V0);
        mem.WriteU32(c.SP + 132u, c.RA);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(31, c.SP + 132u, c.RA);
        mem.WriteU32(c.SP + 128u, c.FP);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(30, c.SP + 128u, c.FP);
        mem.WriteU32(c.SP + 116u, c.S5);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(21, c.SP + 116u, c.S5);
        mem.WriteU32(c.SP + 112u, c.S4);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(20, c.SP + 112u, c.S4);
        mem.WriteU32(c.SP + 108u, c.S3);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(19, c.SP + 108u, c.S3);
        mem.WriteU32(c.SP + 104u, c.S2);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(18, c.SP + 104u, c.S2);
        mem.WriteU32(c.SP + 100u, c.S1);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(17, c.SP + 100u, c.S1);
        mem.WriteU32(c.SP + 96u, c.S0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(16, c.SP + 96u, c.S0);
        ctxAddr = c.V0;
        c.T3 = c.V0 + 464u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(11, 2, unchecked((short)464), c.T3, ctxAddr);
        // A left/right word-load pair assembles 4 bytes from an address that may not be word
        // aligned. Together with the next two byte loads, this copies a 6-byte table (base+464)
        // into SP+56..61. These are the per-frame durations for the six-frame animation.
        c.T0 = mem.ReadWordLeft(c.T0, c.T3 + 3);
        if (Pgxp.CpuTracking)
            PgxpCpu.Invalidate(8);
        c.T0 = mem.ReadWordRight(c.T0, c.T3);
        if (Pgxp.CpuTracking)
            PgxpCpu.Invalidate(8);
        // The bytes are sign-extended on load, but only their low 8 bits are stored back by
        // WriteU8.
        c.T1 = unchecked((uint)(sbyte)mem.ReadU8(c.T3 + 4u));
        if (Pgxp.CpuTracking)
            PgxpCpu.Invalidate(9);
        c.T2 = unchecked((uint)(sbyte)mem.ReadU8(c.T3 + 5u));
        if (Pgxp.CpuTracking)
            PgxpCpu.Invalidate(10);
        // The matching left/right store pair writes the assembled word to SP+56..59 whatever its
        // alignment.
        mem.WriteWordLeft(c.SP + 59u, c.T0);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(c.SP + 59u, c.T0);
        mem.WriteWordRight(c.SP + 56u, c.T0);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(c.SP + 56u, c.T0);
        mem.WriteU8(c.SP + 60u, unchecked((byte)c.T1));
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(c.SP + 60u, c.T1);
        mem.WriteU8(c.SP + 61u, unchecked((byte)c.T2));
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(c.SP + 61u, c.T2);
        // Copies a 4-byte table from base+472 to SP+64..67. It holds the per-frame durations for
        // the four-frame animation.
        c.V0 = 2148532224u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(2, c.V0);
        ctxAddr = c.V0;
        c.T3 = c.V0 + 472u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(11, 2, unchecked((short)472), c.T3, ctxAddr);
        c.T0 = mem.ReadWordLeft(c.T0, c.T3 + 3);
        if (Pgxp.CpuTracking)
            PgxpCpu.Invalidate(8);
        c.T0 = mem.ReadWordRight(c.T0, c.T3);
        if (Pgxp.CpuTracking)
            PgxpCpu.Invalidate(8);
        mem.WriteWordLeft(c.SP + 67u, c.T0);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(c.SP + 67u, c.T0);
        mem.WriteWordRight(c.SP + 64u, c.T0);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(c.SP + 64u, c.T0);
        // Copies 12 bytes from base+476 to SP+72..83. They are read later as six (u, width) byte
        // pairs indexed by the six-frame counter.
        c.V0 = 2148532224u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(2, c.V0);
        ctxAddr = c.V0;
        c.T3 = c.V0 + 476u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(11, 2, unchecked((short)476), c.T3, ctxAddr);
        c.T0 = mem.ReadWordLeft(c.T0, c.T3 + 3);
        if (Pgxp.CpuTracking)
            PgxpCpu.Invalidate(8);
        c.T0 = mem.ReadWordRight(c.T0, c.T3);
        if (Pgxp.CpuTracking)
            PgxpCpu.Invalidate(8);
        c.T1 = mem.ReadWordLeft(c.T1, c.T3 + 7);
        if (Pgxp.CpuTracking)
            PgxpCpu.Invalidate(9);
        c.T1 = mem.ReadWordRight(c.T1, c.T3 + 4);
        if (Pgxp.CpuTracking)
            PgxpCpu.Invalidate(9);
        c.T2 = mem.ReadWordLeft(c.T2, c.T3 + 11);
        if (Pgxp.CpuTracking)
            PgxpCpu.Invalidate(10);
        c.T2 = mem.ReadWordRight(c.T2, c.T3 + 8);
        if (Pgxp.CpuTracking)
            PgxpCpu.Invalidate(10);
        mem.WriteWordLeft(c.SP + 75u, c.T0);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(c.SP + 75u, c.T0);
        mem.WriteWordRight(c.SP + 72u, c.T0);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(c.SP + 72u, c.T0);
        mem.WriteWordLeft(c.SP + 79u, c.T1);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(c.SP + 79u, c.T1);
        mem.WriteWordRight(c.SP + 76u, c.T1);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(c.SP + 76u, c.T1);
        mem.WriteWordLeft(c.SP + 83u, c.T2);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(c.SP + 83u, c.T2);
        mem.WriteWordRight(c.SP + 80u, c.T2);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(c.SP + 80u, c.T2);
        c.V0 = 2148532224u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(2, c.V0);
        ctxAddr = c.SP;
        // A1, A2 and A3 point at the copied tables. No call happens before all three have been
        // used, so they stay valid through the timer and first-sprite code.
        c.A1 = c.SP + 56u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(5, 29, unchecked((short)56), c.A1, ctxAddr);
        ctxAddr = c.SP;
        c.A2 = c.SP + 64u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(6, 29, unchecked((short)64), c.A2, ctxAddr);
        ctxAddr = c.SP;
        c.A3 = c.SP + 72u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(7, 29, unchecked((short)72), c.A3, ctxAddr);
        ctxAddr = c.V0;
        // Copies a fourth 4-byte table from base+488 to SP+88..91. It holds u values indexed by
        // the four-frame counter; S0 is pointed at it below.
        c.T3 = c.V0 + 488u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(11, 2, unchecked((short)488), c.T3, ctxAddr);
        c.T0 = mem.ReadWordLeft(c.T0, c.T3 + 3);
        if (Pgxp.CpuTracking)
            PgxpCpu.Invalidate(8);
        c.T0 = mem.ReadWordRight(c.T0, c.T3);
        if (Pgxp.CpuTracking)
            PgxpCpu.Invalidate(8);
        mem.WriteWordLeft(c.SP + 91u, c.T0);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(c.SP + 91u, c.T0);
        mem.WriteWordRight(c.SP + 88u, c.T0);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(c.SP + 88u, c.T0);
        // Halfword at state+86 counts the remaining slide steps. ReadU16 zero-extends, so the test
        // only distinguishes zero from nonzero.
        c.V1 = mem.ReadU16(c.S6 + 86u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lh(3, c.S6 + 86u, c.V1);
        // Both branches set S0 to the u table at SP+88. Only the nonzero case moves the position.
        if (c.V1 == 0u)
        {
            ctxAddr = c.SP;
            c.S0 = c.SP + 88u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(16, 29, unchecked((short)88), c.S0, ctxAddr);
        }
        else
        {
            ctxAddr = c.SP;
            c.S0 = c.SP + 88u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(16, 29, unchecked((short)88), c.S0, ctxAddr);
            // The word at state+88 is a position with 8 fractional bits. Subtracting 64 moves it
            // left by a quarter pixel, so four calls move the sprites one pixel.
            c.V0 = mem.ReadU32(c.S6 + 88u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, c.S6 + 88u, c.V0);
            ctxAddr = c.V1;
            c.V1 = c.V1 - 1u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(3, 3, unchecked((short)-1), c.V1, ctxAddr);
            // The counter and position are updated together. When the counter reaches 0 the slide
            // stops on the next call, and the position stays where it is.
            mem.WriteU16(c.S6 + 86u, unchecked((ushort)c.V1));
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(3, c.S6 + 86u, c.V1);
            ctxAddr = c.V0;
            c.V0 = c.V0 - 64u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(2, 2, unchecked((short)-64), c.V0, ctxAddr);
            mem.WriteU32(c.S6 + 88u, c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(2, c.S6 + 88u, c.V0);
        }
        // Attribute word 64 (SP+16) and tpage 8 (SP+28) are written once here. Every later sprite
        // reuses them until the fifth sprite rewrites tpage.
        c.S2 = 64u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(18, c.S2);
        c.FP = 8u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(30, c.FP);
        mem.WriteU32(c.SP + 16u, c.S2);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(18, c.SP + 16u, c.S2);
        mem.WriteU16(c.SP + 28u, unchecked((ushort)c.FP));
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(30, c.SP + 28u, c.FP);
        // Word at state+116 is the duration timer for the six-frame animation. It is decremented
        // every call and stored back in both branches.
        c.V0 = mem.ReadU32(c.S6 + 116u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(2, c.S6 + 116u, c.V0);
        ctxAddr = c.V0;
        c.V0 = c.V0 - 1u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(2, 2, unchecked((short)-1), c.V0, ctxAddr);
        // Only an exact hit on zero advances the frame. A timer that was already 0 wraps to
        // 0xFFFFFFFF and goes on counting down from there.
        if (c.V0 == 0u)
        {
            mem.WriteU32(c.S6 + 116u, c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(2, c.S6 + 116u, c.V0);
            // Halfword at state+84 is the six-frame index. It is incremented, masked to 16 bits,
            // then reduced modulo 6.
            c.V0 = mem.ReadU16(c.S6 + 84u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lh(2, c.S6 + 84u, c.V0);
            ctxAddr = c.V0;
            c.V0 = c.V0 + 1u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(2, 2, unchecked((short)1), c.V0, ctxAddr);
            mem.WriteU16(c.S6 + 84u, unchecked((ushort)c.V0));
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.S6 + 84u, c.V0);
            c.A0 = (c.V0 & 65535u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Andi(4, 2, unchecked((ushort)65535), c.A0, c.V0);
            // 0xAAAAAAAB is the fixed-point reciprocal used to divide by 6 without a divide
            // instruction. The high word of the 64-bit product, shifted right by 2, is floor(x/6).
            c.V0 = 2863267840u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(2, c.V0);
            ctxAddr = c.V0;
            c.V0 = (c.V0 | 43691u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Ori(2, 2, unchecked((ushort)43691), c.V0, ctxAddr);
            var va = c.A0;
            var vb = c.V0;
            var mulResult = (ulong)va * vb;
            c.LO = unchecked((uint)mulResult);
            c.HI = unchecked((uint)(mulResult >> 32));
            if (Pgxp.CpuTracking)
                PgxpCpu.Mult(4, 2, c.HI, c.LO, va, vb, false);
            c.T0 = c.HI;
            if (Pgxp.CpuTracking)
                PgxpCpu.Mfhi(8, c.T0, c.HI);
            // Example: x = 7 gives a high word of 4 (7 × 0xAAAAAAAB is about 4.67 × 2^32), so the
            // quotient is 4 >> 2 = 1.
            c.V1 = (c.T0 >> 2);
            if (Pgxp.CpuTracking)
                PgxpCpu.Srl(3, 8, 2, c.V1, c.T0);
            // These shifts and the add form 6q as (2q + q) × 2. With x = 7 and q = 1 this gives 6,
            // so the remainder is 7 − 6 = 1; with x = 6 the result is 0, so the index wraps.
            c.V0 = (c.V1 << 1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(2, 3, 1, c.V0, c.V1);
            ctxAddr = c.V0;
            c.V0 = c.V0 + c.V1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(2, 2, 3, c.V0, ctxAddr, c.V1);
            ctxAddr = c.V0;
            c.V0 = (c.V0 << 1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(2, 2, 1, c.V0, ctxAddr);
            var va2 = c.A0;
            var vb2 = c.V0;
            c.A0 = va2 - vb2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sub(4, 4, 2, c.A0, va2, vb2);
            // The wrapped index, in the range 0..5, replaces the incremented value at state+84.
            mem.WriteU16(c.S6 + 84u, unchecked((ushort)c.A0));
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(4, c.S6 + 84u, c.A0);
            c.V0 = (c.A0 & 65535u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Andi(2, 4, unchecked((ushort)65535), c.V0, c.A0);
            // The timer is reloaded with the new frame's duration, read as an unsigned byte from
            // the 6-entry table at SP+56 (still in A1). A zero entry makes the next decrement
            // wrap, as described above.
            var va3 = c.A1;
            var vb3 = c.V0;
            c.V0 = va3 + vb3;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(2, 5, 2, c.V0, va3, vb3);
            c.V0 = mem.ReadU8(c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Invalidate(2);
            mem.WriteU32(c.S6 + 116u, c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(2, c.S6 + 116u, c.V0);
        }
        else
        {
            // The timer has not expired; only the decremented value is stored and the frame index
            // is left unchanged.
            mem.WriteU32(c.S6 + 116u, c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(2, c.S6 + 116u, c.V0);
        }

        // Second timer at state+120 drives the four-frame animation and works like the first.
        c.V0 = mem.ReadU32(c.S6 + 120u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(2, c.S6 + 120u, c.V0);
        ctxAddr = c.V0;
        c.V0 = c.V0 - 1u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(2, 2, unchecked((short)-1), c.V0, ctxAddr);
        if (c.V0 == 0u)
        {
            mem.WriteU32(c.S6 + 120u, c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(2, c.S6 + 120u, c.V0);
            // The frame index at state+132 advances as (n + 1) & 3, cycling 0, 1, 2, 3, 0. The AND
            // makes it wrap without a division.
            c.V0 = mem.ReadU32(c.S6 + 132u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, c.S6 + 132u, c.V0);
            ctxAddr = c.V0;
            c.V0 = c.V0 + 1u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(2, 2, unchecked((short)1), c.V0, ctxAddr);
            ctxAddr = c.V0;
            c.V0 = c.V0 & 3u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Andi(2, 2, unchecked((ushort)3), c.V0, ctxAddr);
            mem.WriteU32(c.S6 + 132u, c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(2, c.S6 + 132u, c.V0);
            // The new duration comes from the 4-entry table at SP+64 (still in A2), indexed by the
            // masked frame.
            var va = c.A2;
            var vb = c.V0;
            c.V0 = va + vb;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(2, 6, 2, c.V0, va, vb);
            c.V0 = mem.ReadU8(c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Invalidate(2);
            mem.WriteU32(c.S6 + 120u, c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(2, c.S6 + 120u, c.V0);
        }
        else
        {
            // The timer has not expired; only the decremented count is written back.
            mem.WriteU32(c.S6 + 120u, c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(2, c.S6 + 120u, c.V0);
        }

        // First sprite: block at SP+16, ordering value from S7, priority 11. The offsets written
        // match the libgs GsSPRITE layout: attribute +0, x +4, y +6, w +8, h +10, tpage +12, u
        // +14, v +15, cx +16, cy +18.
        ctxAddr = c.SP;
        c.A0 = c.SP + 16u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, ctxAddr);
        c.S5 = 80u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(21, c.S5);
        c.V0 = mem.ReadU32(c.S6 + 88u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(2, c.S6 + 88u, c.V0);
        c.A1 = c.S7;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(5, 23, c.A1);
        mem.WriteU16(c.SP + 22u, unchecked((ushort)c.S5));
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(21, c.SP + 22u, c.S5);
        ctxAddr = c.V0;
        // The arithmetic shift drops the 8 fraction bits and keeps negative positions negative;
        // for example, 0x5000 becomes 80 and −256 becomes −1. This sprite is drawn 16 pixels left
        // of that.
        c.V0 = unchecked((uint)((int)c.V0 >> 8));
        if (Pgxp.CpuTracking)
            PgxpCpu.Sra(2, 2, 8, c.V0, ctxAddr);
        ctxAddr = c.V0;
        c.V0 = c.V0 - 16u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(2, 2, unchecked((short)-16), c.V0, ctxAddr);
        mem.WriteU16(c.SP + 20u, unchecked((ushort)c.V0));
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(2, c.SP + 20u, c.V0);
        // Index i from state+84 selects pair i of the 12-byte table. Byte 2i+1 is the width and
        // byte 2i is u, so frame 2 reads bytes 5 and 4.
        c.V0 = mem.ReadU16(c.S6 + 84u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lh(2, c.S6 + 84u, c.V0);
        c.A2 = 11u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(6, c.A2);
        ctxAddr = c.V0;
        c.V0 = c.V0 << 1;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sll(2, 2, 1, c.V0, ctxAddr);
        ctxAddr = c.V0;
        c.V0 = c.V0 + 1u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(2, 2, unchecked((short)1), c.V0, ctxAddr);
        var va4 = c.A3;
        var vb4 = c.V0;
        c.V0 = va4 + vb4;
        if (Pgxp.CpuTracking)
            PgxpCpu.Add(2, 7, 2, c.V0, va4, vb4);
        c.V1 = mem.ReadU8(c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Invalidate(3);
        // Height 48 and y 80 are fixed; only x, width and u vary with the state.
        c.V0 = 48u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(2, c.V0);
        mem.WriteU16(c.SP + 26u, unchecked((ushort)c.V0));
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(2, c.SP + 26u, c.V0);
        mem.WriteU16(c.SP + 24u, unchecked((ushort)c.V1));
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(3, c.SP + 24u, c.V1);
        c.V0 = mem.ReadU16(c.S6 + 84u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lh(2, c.S6 + 84u, c.V0);
        c.S1 = 976u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(17, c.S1);
        ctxAddr = c.V0;
        c.V0 = c.V0 << 1;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sll(2, 2, 1, c.V0, ctxAddr);
        var va5 = c.A3;
        var vb5 = c.V0;
        c.V0 = va5 + vb5;
        if (Pgxp.CpuTracking)
            PgxpCpu.Add(2, 7, 2, c.V0, va5, vb5);
        c.V1 = mem.ReadU8(c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Invalidate(3);
        // Fixed fields for this sprite: v = 144, cx = 976 and cy = 10.
        c.V0 = 144u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(2, c.V0);
        mem.WriteU8(c.SP + 31u, unchecked((byte)c.V0));
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
        c.V0 = 10u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(2, c.V0);
        mem.WriteU16(c.SP + 32u, unchecked((ushort)c.S1));
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(17, c.SP + 32u, c.S1);
        mem.WriteU16(c.SP + 34u, unchecked((ushort)c.V0));
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(2, c.SP + 34u, c.V0);
        mem.WriteU8(c.SP + 30u, unchecked((byte)c.V1));
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(c.SP + 30u, c.V1);
        // RA is set to the guest return address the call would have used, so the callee and any
        // PGXP tracking see the same link value.
        c.RA = 2148553864u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
        // Second sprite: x is position + 24 and y is 160, with width 32, height 64 and v 0.
        // Attribute and tpage are not rewritten, so they carry over from the setup above.
        ctxAddr = c.SP;
        c.A0 = c.SP + 16u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, ctxAddr);
        c.V0 = 160u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(2, c.V0);
        c.S3 = 32u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(19, c.S3);
        c.V1 = mem.ReadU32(c.S6 + 88u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(3, c.S6 + 88u, c.V1);
        c.A1 = c.S7;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(5, 23, c.A1);
        mem.WriteU16(c.SP + 22u, unchecked((ushort)c.V0));
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(2, c.SP + 22u, c.V0);
        mem.WriteU16(c.SP + 24u, unchecked((ushort)c.S3));
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(19, c.SP + 24u, c.S3);
        mem.WriteU16(c.SP + 26u, unchecked((ushort)c.S2));
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(18, c.SP + 26u, c.S2);
        ctxAddr = c.V1;
        c.V1 = unchecked((uint)((int)c.V1 >> 8));
        if (Pgxp.CpuTracking)
            PgxpCpu.Sra(3, 3, 8, c.V1, ctxAddr);
        ctxAddr = c.V1;
        c.V1 = c.V1 + 24u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(3, 3, unchecked((short)24), c.V1, ctxAddr);
        mem.WriteU16(c.SP + 20u, unchecked((ushort)c.V1));
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(3, c.SP + 20u, c.V1);
        c.V0 = mem.ReadU32(c.S6 + 132u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(2, c.S6 + 132u, c.V0);
        c.A2 = 11u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(6, c.A2);
        // u comes from the table at SP+88 (still in S0), indexed by the four-frame counter at
        // state+132. The counter was kept in 0..3 by the mask above.
        var va6 = c.S0;
        var vb6 = c.V0;
        c.V0 = va6 + vb6;
        if (Pgxp.CpuTracking)
            PgxpCpu.Add(2, 16, 2, c.V0, va6, vb6);
        c.V1 = mem.ReadU8(c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Invalidate(3);
        c.V0 = 9u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(2, c.V0);
        mem.WriteU8(c.SP + 31u, unchecked((byte)0u));
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(c.SP + 31u, 0u);
        mem.WriteU16(c.SP + 32u, unchecked((ushort)c.S1));
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(17, c.SP + 32u, c.S1);
        mem.WriteU16(c.SP + 34u, unchecked((ushort)c.V0));
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(2, c.SP + 34u, c.V0);
        mem.WriteU8(c.SP + 30u, unchecked((byte)c.V1));
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(c.SP + 30u, c.V1);
        c.RA = 2148553948u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
        // Third sprite: x is position − 32 and y is 96, with width 80, height 112 and u = v = 0.
        // cx stays 976 and cy is 7.
        ctxAddr = c.SP;
        c.A0 = c.SP + 16u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, ctxAddr);
        c.A1 = c.S7;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(5, 23, c.A1);
        c.A2 = 11u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(6, c.A2);
        c.V0 = 96u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(2, c.V0);
        c.S2 = 112u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(18, c.S2);
        c.V1 = mem.ReadU32(c.S6 + 88u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(3, c.S6 + 88u, c.V1);
        // S4 holds 7 because it is reused as the fifth sprite's tpage after serving as this
        // sprite's cy.
        c.S4 = 7u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(20, c.S4);
        mem.WriteU16(c.SP + 22u, unchecked((ushort)c.V0));
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(2, c.SP + 22u, c.V0);
        mem.WriteU16(c.SP + 24u, unchecked((ushort)c.S5));
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(21, c.SP + 24u, c.S5);
        mem.WriteU16(c.SP + 26u, unchecked((ushort)c.S2));
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(18, c.SP + 26u, c.S2);
        mem.WriteU8(c.SP + 30u, unchecked((byte)0u));
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(c.SP + 30u, 0u);
        mem.WriteU8(c.SP + 31u, unchecked((byte)0u));
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(c.SP + 31u, 0u);
        mem.WriteU16(c.SP + 32u, unchecked((ushort)c.S1));
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(17, c.SP + 32u, c.S1);
        mem.WriteU16(c.SP + 34u, unchecked((ushort)c.S4));
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(20, c.SP + 34u, c.S4);
        ctxAddr = c.V1;
        c.V1 = unchecked((uint)((int)c.V1 >> 8));
        if (Pgxp.CpuTracking)
            PgxpCpu.Sra(3, 3, 8, c.V1, ctxAddr);
        ctxAddr = c.V1;
        c.V1 = c.V1 - 32u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(3, 3, unchecked((short)-32), c.V1, ctxAddr);
        mem.WriteU16(c.SP + 20u, unchecked((ushort)c.V1));
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(3, c.SP + 20u, c.V1);
        c.RA = 2148554020u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
        // Fourth sprite: same x as the third (position − 32), placed at y 208 with width 80 and
        // height 32. cy is 8, taken from FP, which still holds the value first used as tpage.
        ctxAddr = c.SP;
        c.A0 = c.SP + 16u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, ctxAddr);
        c.A1 = c.S7;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(5, 23, c.A1);
        c.A2 = 11u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(6, c.A2);
        c.V0 = mem.ReadU32(c.S6 + 88u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(2, c.S6 + 88u, c.V0);
        // S0 is reused for y 208 here and in the fifth sprite. Its table pointer is no longer
        // needed after the second sprite.
        c.S0 = 208u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(16, c.S0);
        mem.WriteU16(c.SP + 22u, unchecked((ushort)c.S0));
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(16, c.SP + 22u, c.S0);
        mem.WriteU16(c.SP + 24u, unchecked((ushort)c.S5));
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(21, c.SP + 24u, c.S5);
        mem.WriteU16(c.SP + 26u, unchecked((ushort)c.S3));
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(19, c.SP + 26u, c.S3);
        mem.WriteU8(c.SP + 30u, unchecked((byte)0u));
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(c.SP + 30u, 0u);
        // v takes the low byte of S2, which is 112, the same value used as the third sprite's
        // height.
        mem.WriteU8(c.SP + 31u, unchecked((byte)c.S2));
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(c.SP + 31u, c.S2);
        mem.WriteU16(c.SP + 32u, unchecked((ushort)c.S1));
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(17, c.SP + 32u, c.S1);
        mem.WriteU16(c.SP + 34u, unchecked((ushort)c.FP));
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(30, c.SP + 34u, c.FP);
        ctxAddr = c.V0;
        c.V0 = unchecked((uint)((int)c.V0 >> 8));
        if (Pgxp.CpuTracking)
            PgxpCpu.Sra(2, 2, 8, c.V0, ctxAddr);
        ctxAddr = c.V0;
        c.V0 = c.V0 - 32u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(2, 2, unchecked((short)-32), c.V0, ctxAddr);
        mem.WriteU16(c.SP + 20u, unchecked((ushort)c.V0));
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(2, c.SP + 20u, c.V0);
        c.RA = 2148554084u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
        // Fifth sprite: x is position − 64 and y is 208, with width 128, height 32, u 0, v 128 and
        // cy 3.
        ctxAddr = c.SP;
        c.A0 = c.SP + 16u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, ctxAddr);
        c.A1 = c.S7;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(5, 23, c.A1);
        c.A2 = 11u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(6, c.A2);
        // Only this sprite changes tpage, to 7. The block is rebuilt from scratch on every call,
        // so the next call starts again with tpage 8.
        mem.WriteU16(c.SP + 28u, unchecked((ushort)c.S4));
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(20, c.SP + 28u, c.S4);
        c.V1 = mem.ReadU32(c.S6 + 88u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(3, c.S6 + 88u, c.V1);
        c.V0 = 128u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(2, c.V0);
        mem.WriteU16(c.SP + 24u, unchecked((ushort)c.V0));
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(2, c.SP + 24u, c.V0);
        mem.WriteU8(c.SP + 31u, unchecked((byte)c.V0));
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
        c.V0 = 3u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(2, c.V0);
        mem.WriteU16(c.SP + 22u, unchecked((ushort)c.S0));
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(16, c.SP + 22u, c.S0);
        mem.WriteU16(c.SP + 26u, unchecked((ushort)c.S3));
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(19, c.SP + 26u, c.S3);
        mem.WriteU8(c.SP + 30u, unchecked((byte)0u));
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(c.SP + 30u, 0u);
        mem.WriteU16(c.SP + 32u, unchecked((ushort)c.S1));
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(17, c.SP + 32u, c.S1);
        mem.WriteU16(c.SP + 34u, unchecked((ushort)c.V0));
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(2, c.SP + 34u, c.V0);
        ctxAddr = c.V1;
        c.V1 = unchecked((uint)((int)c.V1 >> 8));
        if (Pgxp.CpuTracking)
            PgxpCpu.Sra(3, 3, 8, c.V1, ctxAddr);
        ctxAddr = c.V1;
        c.V1 = c.V1 - 64u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(3, 3, unchecked((short)-64), c.V1, ctxAddr);
        mem.WriteU16(c.SP + 20u, unchecked((ushort)c.V1));
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(3, c.SP + 20u, c.V1);
        c.RA = 2148554156u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
        // Restores RA, FP and S0–S7 from the slots written in the prologue, in the caller's
        // expected state.
        c.RA = mem.ReadU32(c.SP + 132u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(31, c.SP + 132u, c.RA);
        c.FP = mem.ReadU32(c.SP + 128u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(30, c.SP + 128u, c.FP);
        c.S7 = mem.ReadU32(c.SP + 124u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(23, c.SP + 124u, c.S7);
        c.S6 = mem.ReadU32(c.SP + 120u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(22, c.SP + 120u, c.S6);
        c.S5 = mem.ReadU32(c.SP + 116u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(21, c.SP + 116u, c.S5);
        c.S4 = mem.ReadU32(c.SP + 112u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(20, c.SP + 112u, c.S4);
        c.S3 = mem.ReadU32(c.SP + 108u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(19, c.SP + 108u, c.S3);
        c.S2 = mem.ReadU32(c.SP + 104u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(18, c.SP + 104u, c.S2);
        c.S1 = mem.ReadU32(c.SP + 100u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(17, c.SP + 100u, c.S1);
        c.S0 = mem.ReadU32(c.SP + 96u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(16, c.SP + 96u, c.S0);
        // Releasing the 136-byte frame also discards the copied tables and the sprite block, so
        // nothing built here outlives the call.
        ctxAddr = c.SP;
        c.SP = c.SP + 136u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(29, 29, unchecked((short)136), c.SP, ctxAddr);
    }
}
