/*
 * Each call advances two looping animation timers and draws five sprites whose x positions all
 * follow one shared position word. The state lives at offsets from S6: 84 is a 0–5 frame index, 86
 * is a countdown, 88 is the position, 116 and 120 are the two timers, and 132 is a 0–3 cycle
 * index. Small byte tables are first copied from fixed addresses into the stack frame. The timers
 * and the countdown then update the state, and the method fills one sprite block at SP+16 five
 * times, calling GsSortFastSprite after each fill. Every call passes S7 as the second argument and
 * 11 as the third.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_ending
{
    /// <summary>
    /// The caller must set SP, S6 and S7 before calling, and V0 must hold the base for the first
    /// table read. The method releases 136 bytes of stack on exit and reloads RA, FP and S0–S7 from
    /// the frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801052A0_ending(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException if the memory passed in is not a PSMemory, because
        // the unaligned and byte accessors used below are called on e.
        PSMemory e = (PSMemory) m;

        // S0 is saved here because it is overwritten with table and sprite values. It is reloaded
        // from the same slot before the method returns.
        e.WriteU32(c.SP + 96u, c.S0);
        // When Pgxp.CpuTracking is on, each step is mirrored to PgxpCpu using MIPS register
        // numbers (2 is V0, 11 is T3, 29 is SP). Byte loads and unaligned loads invalidate the
        // tracked value instead of carrying it forward.
        if (Pgxp.CpuTracking) {PgxpCpu.Sw(16, c.SP + 96u, c.S0);}

        // Only this first table read takes its base from the V0 passed in. Every later table
        // address is built from V0 = 2148532224 (0x80100000).
        uint tableBase1 = c.V0;
        c.T3 = c.V0 + 464u;
        if (Pgxp.CpuTracking) {PgxpCpu.Addi(11, 2, unchecked((short) 464), c.T3, tableBase1);}

        // A ReadWordLeft at address+3 followed by a ReadWordRight at address reads a 32-bit word
        // that need not be 4-byte aligned, as a MIPS LWL/LWR pair does. The WriteWordLeft/Right
        // pairs below store words the same way.
        c.T0 = e.ReadWordLeft(c.T0, c.T3 + 3u);
        if (Pgxp.CpuTracking) {PgxpCpu.Invalidate(8);}

        c.T0 = e.ReadWordRight(c.T0, c.T3);
        if (Pgxp.CpuTracking) {PgxpCpu.Invalidate(8);}

        // The two extra bytes are sign-extended on load, but the sign does not matter because the
        // byte stores at SP+60 and SP+61 truncate the values back to 8 bits.
        c.T1 = unchecked((uint) ((sbyte) e.ReadU8(c.T3 + 4u)));
        if (Pgxp.CpuTracking) {PgxpCpu.Invalidate(9);}

        c.T2 = unchecked((uint) ((sbyte) e.ReadU8(c.T3 + 5u)));
        if (Pgxp.CpuTracking) {PgxpCpu.Invalidate(10);}

        // Bytes 464–469 become a 6-byte table at SP+56. The frame timer reads this table, indexed
        // by the 0–5 frame index, to get its reload value.
        e.WriteWordLeft(c.SP + 59u, c.T0);
        if (Pgxp.CpuTracking) {PgxpCpu.InvalidateMem(c.SP + 59u, c.T0);}

        e.WriteWordRight(c.SP + 56u, c.T0);
        if (Pgxp.CpuTracking) {PgxpCpu.InvalidateMem(c.SP + 56u, c.T0);}

        e.WriteU8(c.SP + 60u, (byte) c.T1);
        if (Pgxp.CpuTracking) {PgxpCpu.InvalidateMem(c.SP + 60u, c.T1);}

        e.WriteU8(c.SP + 61u, (byte) c.T2);
        if (Pgxp.CpuTracking) {PgxpCpu.InvalidateMem(c.SP + 61u, c.T2);}

        c.V0 = 2148532224u;
        if (Pgxp.CpuTracking) {PgxpCpu.Lui(2, c.V0);}

        uint tableBase2 = c.V0;
        // Bytes 472–475 become a 4-byte table at SP+64. The second timer reads this table, indexed
        // by the 0–3 cycle index, to get its reload value.
        c.T3 = c.V0 + 472u;
        if (Pgxp.CpuTracking) {PgxpCpu.Addi(11, 2, unchecked((short) 472), c.T3, tableBase2);}

        c.T0 = e.ReadWordLeft(c.T0, c.T3 + 3u);
        if (Pgxp.CpuTracking) {PgxpCpu.Invalidate(8);}

        c.T0 = e.ReadWordRight(c.T0, c.T3);
        if (Pgxp.CpuTracking) {PgxpCpu.Invalidate(8);}

        e.WriteWordLeft(c.SP + 67u, c.T0);
        if (Pgxp.CpuTracking) {PgxpCpu.InvalidateMem(c.SP + 67u, c.T0);}

        e.WriteWordRight(c.SP + 64u, c.T0);
        if (Pgxp.CpuTracking) {PgxpCpu.InvalidateMem(c.SP + 64u, c.T0);}

        c.V0 = 2148532224u;
        if (Pgxp.CpuTracking) {PgxpCpu.Lui(2, c.V0);}

        uint tableBase3 = c.V0;
        // Twelve bytes from 476 become six byte pairs at SP+72. For frame f, the byte at 2f
        // becomes sprite 1's u and the byte at 2f+1 becomes its width.
        c.T3 = c.V0 + 476u;
        if (Pgxp.CpuTracking) {PgxpCpu.Addi(11, 2, unchecked((short) 476), c.T3, tableBase3);}

        c.T0 = e.ReadWordLeft(c.T0, c.T3 + 3u);
        if (Pgxp.CpuTracking) {PgxpCpu.Invalidate(8);}

        c.T0 = e.ReadWordRight(c.T0, c.T3);
        if (Pgxp.CpuTracking) {PgxpCpu.Invalidate(8);}

        c.T1 = e.ReadWordLeft(c.T1, c.T3 + 7u);
        if (Pgxp.CpuTracking) {PgxpCpu.Invalidate(9);}

        c.T1 = e.ReadWordRight(c.T1, c.T3 + 4u);
        if (Pgxp.CpuTracking) {PgxpCpu.Invalidate(9);}

        c.T2 = e.ReadWordLeft(c.T2, c.T3 + 11u);
        if (Pgxp.CpuTracking) {PgxpCpu.Invalidate(10);}

        c.T2 = e.ReadWordRight(c.T2, c.T3 + 8u);
        if (Pgxp.CpuTracking) {PgxpCpu.Invalidate(10);}

        e.WriteWordLeft(c.SP + 75u, c.T0);
        if (Pgxp.CpuTracking) {PgxpCpu.InvalidateMem(c.SP + 75u, c.T0);}

        e.WriteWordRight(c.SP + 72u, c.T0);
        if (Pgxp.CpuTracking) {PgxpCpu.InvalidateMem(c.SP + 72u, c.T0);}

        e.WriteWordLeft(c.SP + 79u, c.T1);
        if (Pgxp.CpuTracking) {PgxpCpu.InvalidateMem(c.SP + 79u, c.T1);}

        e.WriteWordRight(c.SP + 76u, c.T1);
        if (Pgxp.CpuTracking) {PgxpCpu.InvalidateMem(c.SP + 76u, c.T1);}

        e.WriteWordLeft(c.SP + 83u, c.T2);
        if (Pgxp.CpuTracking) {PgxpCpu.InvalidateMem(c.SP + 83u, c.T2);}

        e.WriteWordRight(c.SP + 80u, c.T2);
        if (Pgxp.CpuTracking) {PgxpCpu.InvalidateMem(c.SP + 80u, c.T2);}

        c.V0 = 2148532224u;
        if (Pgxp.CpuTracking) {PgxpCpu.Lui(2, c.V0);}

        uint stackBase1 = c.SP;
        // A1–A3 point at the three stack tables, and the timer and sprite 1 code indexes through
        // them. That code runs before A1 and A2 are reloaded as call arguments and before the
        // first call, which may change argument registers.
        c.A1 = c.SP + 56u;
        if (Pgxp.CpuTracking) {PgxpCpu.Addi(5, 29, unchecked((short) 56), c.A1, stackBase1);}

        uint stackBase2 = c.SP;
        c.A2 = c.SP + 64u;
        if (Pgxp.CpuTracking) {PgxpCpu.Addi(6, 29, unchecked((short) 64), c.A2, stackBase2);}

        uint stackBase3 = c.SP;
        c.A3 = c.SP + 72u;
        if (Pgxp.CpuTracking) {PgxpCpu.Addi(7, 29, unchecked((short) 72), c.A3, stackBase3);}

        uint tableBase4 = c.V0;
        // Bytes 488–491 become a 4-byte table at SP+88. Sprite 2 reads its u from this table using
        // the cycle index.
        c.T3 = c.V0 + 488u;
        if (Pgxp.CpuTracking) {PgxpCpu.Addi(11, 2, unchecked((short) 488), c.T3, tableBase4);}

        c.T0 = e.ReadWordLeft(c.T0, c.T3 + 3u);
        if (Pgxp.CpuTracking) {PgxpCpu.Invalidate(8);}

        c.T0 = e.ReadWordRight(c.T0, c.T3);
        if (Pgxp.CpuTracking) {PgxpCpu.Invalidate(8);}

        e.WriteWordLeft(c.SP + 91u, c.T0);
        if (Pgxp.CpuTracking) {PgxpCpu.InvalidateMem(c.SP + 91u, c.T0);}

        e.WriteWordRight(c.SP + 88u, c.T0);
        if (Pgxp.CpuTracking) {PgxpCpu.InvalidateMem(c.SP + 88u, c.T0);}

        // The halfword at S6+86 counts how many more calls may still move the position word.
        c.V1 = e.ReadU16(c.S6 + 86u);
        if (Pgxp.CpuTracking) {PgxpCpu.Lh(3, c.S6 + 86u, c.V1);}

        // Both branches set S0 to SP+88. S0 is a callee-saved register, so the table address
        // survives the first GsSortFastSprite call and can be used for sprite 2.
        if (c.V1 == 0u)
        {
            uint stackBase4 = c.SP;
            c.S0 = c.SP + 88u;
            if (Pgxp.CpuTracking) {PgxpCpu.Addi(16, 29, unchecked((short) 88), c.S0, stackBase4);}
        }
        else
        {
            uint stackBase5 = c.SP;
            c.S0 = c.SP + 88u;
            if (Pgxp.CpuTracking) {PgxpCpu.Addi(16, 29, unchecked((short) 88), c.S0, stackBase5);}

            // While the countdown is nonzero, each call lowers it by one and lowers the position
            // at S6+88 by 64. With a countdown of 3, the next three calls move the position and
            // later calls leave it unchanged.
            c.V0 = e.ReadU32(c.S6 + 88u);
            if (Pgxp.CpuTracking) {PgxpCpu.Lw(2, c.S6 + 88u, c.V0);}

            uint scrollCount = c.V1;
            c.V1 = c.V1 - 1u;
            if (Pgxp.CpuTracking) {PgxpCpu.Addi(3, 3, unchecked((short) 0xFFFF), c.V1, scrollCount);}

            e.WriteU16(c.S6 + 86u, (ushort) c.V1);
            if (Pgxp.CpuTracking) {PgxpCpu.Sh(3, c.S6 + 86u, c.V1);}

            uint scrollPos = c.V0;
            // The position is later shifted right by 8, so 64 is a quarter of a pixel. For
            // example, 20480 gives x 80, and after one call 20416 gives 79.
            c.V0 = c.V0 - 64u;
            if (Pgxp.CpuTracking) {PgxpCpu.Addi(2, 2, unchecked((short) 0xFFC0), c.V0, scrollPos);}

            e.WriteU32(c.S6 + 88u, c.V0);
            if (Pgxp.CpuTracking) {PgxpCpu.Sw(2, c.S6 + 88u, c.V0);}
        }

        // S2 = 64 and FP = 8 are reused later: 64 becomes sprite 2's height and 8 becomes sprite
        // 4's cy.
        c.S2 = 64u;
        if (Pgxp.CpuTracking) {PgxpCpu.Const(18, c.S2);}

        c.FP = 8u;
        if (Pgxp.CpuTracking) {PgxpCpu.Const(30, c.FP);}

        // The attribute word (offset 16) and tpage (offset 28) are written once here. Sprites 1–4
        // leave both unchanged, and only sprite 5 rewrites tpage.
        e.WriteU32(c.SP + 16u, c.S2);
        if (Pgxp.CpuTracking) {PgxpCpu.Sw(18, c.SP + 16u, c.S2);}

        e.WriteU16(c.SP + 28u, (ushort) c.FP);
        if (Pgxp.CpuTracking) {PgxpCpu.Sh(30, c.SP + 28u, c.FP);}

        // The timer at S6+116 is decremented on every call. While the result is nonzero it is
        // simply stored back.
        c.V0 = e.ReadU32(c.S6 + 116u);
        if (Pgxp.CpuTracking) {PgxpCpu.Lw(2, c.S6 + 116u, c.V0);}

        uint firstTimer = c.V0;
        c.V0 = c.V0 - 1u;
        if (Pgxp.CpuTracking) {PgxpCpu.Addi(2, 2, unchecked((short) 0xFFFF), c.V0, firstTimer);}

        if (c.V0 != 0u)
        {
            e.WriteU32(c.S6 + 116u, c.V0);
            if (Pgxp.CpuTracking) {PgxpCpu.Sw(2, c.S6 + 116u, c.V0);}
        }
        else
        {
            // When the timer reaches zero, this store of zero is replaced at the end of the branch
            // by a reload value from the SP+56 table.
            e.WriteU32(c.S6 + 116u, c.V0);
            if (Pgxp.CpuTracking) {PgxpCpu.Sw(2, c.S6 + 116u, c.V0);}

            c.V0 = e.ReadU16(c.S6 + 84u);
            if (Pgxp.CpuTracking) {PgxpCpu.Lh(2, c.S6 + 84u, c.V0);}

            uint frameIndex = c.V0;
            // The frame index is incremented, and the code below reduces the new value modulo 6.
            c.V0 = c.V0 + 1u;
            if (Pgxp.CpuTracking) {PgxpCpu.Addi(2, 2, unchecked((short) 1), c.V0, frameIndex);}

            e.WriteU16(c.S6 + 84u, (ushort) c.V0);
            if (Pgxp.CpuTracking) {PgxpCpu.Sh(2, c.S6 + 84u, c.V0);}

            uint nextFrame = c.V0;
            c.A0 = c.V0 & 65535u;
            if (Pgxp.CpuTracking) {PgxpCpu.Andi(4, 2, unchecked((ushort) 0xFFFF), c.A0, nextFrame);}

            // 2863267840 | 43691 is 0xAAAAAAAB. The unsigned product's high word shifted right by
            // 2 equals n/6 for any 32-bit n. For example, n = 6 gives HI = 4 and quotient 1, while
            // n = 5 gives HI = 3 and quotient 0.
            c.V0 = 2863267840u;
            if (Pgxp.CpuTracking) {PgxpCpu.Lui(2, c.V0);}

            uint magicHigh = c.V0;
            c.V0 = c.V0 | 43691u;
            if (Pgxp.CpuTracking) {PgxpCpu.Ori(2, 2, unchecked((ushort) 43691), c.V0, magicHigh);}

            uint multiplicand = c.A0;
            uint multiplier = c.V0;
            ulong cpu = (ulong) multiplicand * (ulong) multiplier;
            c.LO = (uint) cpu; c.HI = (uint) (cpu >> 32);
            if (Pgxp.CpuTracking) {PgxpCpu.Mult(4, 2, c.HI, c.LO, multiplicand, multiplier, false);}

            c.T0 = c.HI;
            if (Pgxp.CpuTracking) {PgxpCpu.Mfhi(8, c.T0, c.HI);}

            uint productHigh = c.T0;
            c.V1 = c.T0 >> 2;
            if (Pgxp.CpuTracking) {PgxpCpu.Srl(3, 8, 2, c.V1, productHigh);}

            uint quotient = c.V1;
            // Doubling the quotient, adding it once more and doubling again gives 6q using only
            // shifts and adds.
            c.V0 = c.V1 << 1;
            if (Pgxp.CpuTracking) {PgxpCpu.Sll(2, 3, 1, c.V0, quotient);}

            uint quotientTwice = c.V0;
            uint quotientOnce = c.V1;
            c.V0 = quotientTwice + quotientOnce;
            if (Pgxp.CpuTracking) {PgxpCpu.Add(2, 2, 3, c.V0, quotientTwice, quotientOnce);}

            uint quotientThrice = c.V0;
            c.V0 = c.V0 << 1;
            if (Pgxp.CpuTracking) {PgxpCpu.Sll(2, 2, 1, c.V0, quotientThrice);}

            uint dividend = c.A0;
            uint wholePart = c.V0;
            // Subtracting 6q from n leaves n mod 6, so the frame index wraps from 5 to 0. For
            // example, 6 − 6 = 0, while 5 stays 5.
            c.A0 = dividend - wholePart;
            if (Pgxp.CpuTracking) {PgxpCpu.Sub(4, 4, 2, c.A0, dividend, wholePart);}

            e.WriteU16(c.S6 + 84u, (ushort) c.A0);
            if (Pgxp.CpuTracking) {PgxpCpu.Sh(4, c.S6 + 84u, c.A0);}

            uint remainder = c.A0;
            c.V0 = c.A0 & 65535u;
            if (Pgxp.CpuTracking) {PgxpCpu.Andi(2, 4, unchecked((ushort) 0xFFFF), c.V0, remainder);}

            // The new frame's byte in the SP+56 table becomes the timer's reload value. If that
            // byte is 0, the next decrement wraps to 0xFFFFFFFF, which is nonzero, so the frame
            // holds for a very long time.
            uint firstTable = c.A1;
            uint firstOffset = c.V0;
            c.V0 = firstTable + firstOffset;
            if (Pgxp.CpuTracking) {PgxpCpu.Add(2, 5, 2, c.V0, firstTable, firstOffset);}

            c.V0 = e.ReadU8(c.V0);
            if (Pgxp.CpuTracking) {PgxpCpu.Invalidate(2);}

            e.WriteU32(c.S6 + 116u, c.V0);
            if (Pgxp.CpuTracking) {PgxpCpu.Sw(2, c.S6 + 116u, c.V0);}
        }

        // The second timer at S6+120 works like the first. When it expires, it advances the cycle
        // index at S6+132 instead of the frame index.
        c.V0 = e.ReadU32(c.S6 + 120u);
        if (Pgxp.CpuTracking) {PgxpCpu.Lw(2, c.S6 + 120u, c.V0);}

        uint secondTimer = c.V0;
        c.V0 = c.V0 - 1u;
        if (Pgxp.CpuTracking) {PgxpCpu.Addi(2, 2, unchecked((short) 0xFFFF), c.V0, secondTimer);}

        if (c.V0 != 0u)
        {
            e.WriteU32(c.S6 + 120u, c.V0);
            if (Pgxp.CpuTracking) {PgxpCpu.Sw(2, c.S6 + 120u, c.V0);}
        }
        else
        {
            e.WriteU32(c.S6 + 120u, c.V0);
            if (Pgxp.CpuTracking) {PgxpCpu.Sw(2, c.S6 + 120u, c.V0);}

            c.V0 = e.ReadU32(c.S6 + 132u);
            if (Pgxp.CpuTracking) {PgxpCpu.Lw(2, c.S6 + 132u, c.V0);}

            uint cycleIndex = c.V0;
            c.V0 = c.V0 + 1u;
            if (Pgxp.CpuTracking) {PgxpCpu.Addi(2, 2, unchecked((short) 1), c.V0, cycleIndex);}

            uint nextCycle = c.V0;
            // Masking with 3 keeps the cycle index in 0–3, so 3 + 1 wraps to 0. The reload value
            // comes from the 4-byte SP+64 table.
            c.V0 = c.V0 & 3u;
            if (Pgxp.CpuTracking) {PgxpCpu.Andi(2, 2, unchecked((ushort) 3), c.V0, nextCycle);}

            e.WriteU32(c.S6 + 132u, c.V0);
            if (Pgxp.CpuTracking) {PgxpCpu.Sw(2, c.S6 + 132u, c.V0);}

            uint secondTable = c.A2;
            uint secondOffset = c.V0;
            c.V0 = secondTable + secondOffset;
            if (Pgxp.CpuTracking) {PgxpCpu.Add(2, 6, 2, c.V0, secondTable, secondOffset);}

            c.V0 = e.ReadU8(c.V0);
            if (Pgxp.CpuTracking) {PgxpCpu.Invalidate(2);}

            e.WriteU32(c.S6 + 120u, c.V0);
            if (Pgxp.CpuTracking) {PgxpCpu.Sw(2, c.S6 + 120u, c.V0);}
        }

        // The block at SP+16 follows the libgs GsSPRITE layout that GsSortFastSprite takes. The
        // offsets are 16 attribute, 20 x, 22 y, 24 w, 26 h, 28 tpage, 30 u, 31 v, 32 cx and 34 cy.
        // Fields that a sprite does not rewrite keep the values stored for earlier sprites.
        uint spriteStack1 = c.SP;
        c.A0 = c.SP + 16u;
        if (Pgxp.CpuTracking) {PgxpCpu.Addi(4, 29, unchecked((short) 16), c.A0, spriteStack1);}

        c.S5 = 80u;
        if (Pgxp.CpuTracking) {PgxpCpu.Const(21, c.S5);}

        c.V0 = e.ReadU32(c.S6 + 88u);
        if (Pgxp.CpuTracking) {PgxpCpu.Lw(2, c.S6 + 88u, c.V0);}

        c.A1 = c.S7;
        if (Pgxp.CpuTracking) {PgxpCpu.Move(5, 23, c.A1);}

        e.WriteU16(c.SP + 22u, (ushort) c.S5);
        if (Pgxp.CpuTracking) {PgxpCpu.Sh(21, c.SP + 22u, c.S5);}

        uint scrollFixed1 = c.V0;
        // The arithmetic shift keeps the sign of the position, so a negative position gives a
        // negative x rather than a large positive value.
        c.V0 = unchecked((uint) ((int) c.V0 >> 8));
        if (Pgxp.CpuTracking) {PgxpCpu.Sra(2, 2, 8, c.V0, scrollFixed1);}

        uint scrollPixels1 = c.V0;
        // Each sprite adds its own fixed offset to the shifted position: −16, +24, −32, −32 and
        // −64. For example, a position of 12288 gives x values 32, 72, 16, 16 and −16.
        c.V0 = c.V0 - 16u;
        if (Pgxp.CpuTracking) {PgxpCpu.Addi(2, 2, unchecked((short) 0xFFF0), c.V0, scrollPixels1);}

        e.WriteU16(c.SP + 20u, (ushort) c.V0);
        if (Pgxp.CpuTracking) {PgxpCpu.Sh(2, c.SP + 20u, c.V0);}

        c.V0 = e.ReadU16(c.S6 + 84u);
        if (Pgxp.CpuTracking) {PgxpCpu.Lh(2, c.S6 + 84u, c.V0);}

        c.A2 = 11u;
        if (Pgxp.CpuTracking) {PgxpCpu.Const(6, c.A2);}

        // The frame index f is read again from S6+84 after the timer code may have changed it.
        // Sprite 1's width is the byte at SP+72 + 2f + 1.
        uint frameForV = c.V0;
        c.V0 = c.V0 << 1;
        if (Pgxp.CpuTracking) {PgxpCpu.Sll(2, 2, 1, c.V0, frameForV);}

        uint frameOffsetV = c.V0;
        c.V0 = c.V0 + 1u;
        if (Pgxp.CpuTracking) {PgxpCpu.Addi(2, 2, unchecked((short) 1), c.V0, frameOffsetV);}

        uint coordTableV = c.A3;
        uint coordOffsetV = c.V0;
        c.V0 = coordTableV + coordOffsetV;
        if (Pgxp.CpuTracking) {PgxpCpu.Add(2, 7, 2, c.V0, coordTableV, coordOffsetV);}

        c.V1 = e.ReadU8(c.V0);
        if (Pgxp.CpuTracking) {PgxpCpu.Invalidate(3);}

        // Sprite 1 always has height 48 and y 80, whatever the frame.
        c.V0 = 48u;
        if (Pgxp.CpuTracking) {PgxpCpu.Const(2, c.V0);}

        e.WriteU16(c.SP + 26u, (ushort) c.V0);
        if (Pgxp.CpuTracking) {PgxpCpu.Sh(2, c.SP + 26u, c.V0);}

        e.WriteU16(c.SP + 24u, (ushort) c.V1);
        if (Pgxp.CpuTracking) {PgxpCpu.Sh(3, c.SP + 24u, c.V1);}

        // Sprite 1's u is the even byte of the same pair, at SP+72 + 2f.
        c.V0 = e.ReadU16(c.S6 + 84u);
        if (Pgxp.CpuTracking) {PgxpCpu.Lh(2, c.S6 + 84u, c.V0);}

        c.S1 = 976u;
        if (Pgxp.CpuTracking) {PgxpCpu.Const(17, c.S1);}

        uint frameForU = c.V0;
        c.V0 = c.V0 << 1;
        if (Pgxp.CpuTracking) {PgxpCpu.Sll(2, 2, 1, c.V0, frameForU);}

        uint coordTableU = c.A3;
        uint coordOffsetU = c.V0;
        c.V0 = coordTableU + coordOffsetU;
        if (Pgxp.CpuTracking) {PgxpCpu.Add(2, 7, 2, c.V0, coordTableU, coordOffsetU);}

        c.V1 = e.ReadU8(c.V0);
        if (Pgxp.CpuTracking) {PgxpCpu.Invalidate(3);}

        // Sprite 1 uses v 144, cx 976 and cy 10. S1 keeps 976 so that every sprite can store the
        // same cx.
        c.V0 = 144u;
        if (Pgxp.CpuTracking) {PgxpCpu.Const(2, c.V0);}

        e.WriteU8(c.SP + 31u, (byte) c.V0);
        if (Pgxp.CpuTracking) {PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);}

        c.V0 = 10u;
        if (Pgxp.CpuTracking) {PgxpCpu.Const(2, c.V0);}

        e.WriteU16(c.SP + 32u, (ushort) c.S1);
        if (Pgxp.CpuTracking) {PgxpCpu.Sh(17, c.SP + 32u, c.S1);}

        e.WriteU16(c.SP + 34u, (ushort) c.V0);
        if (Pgxp.CpuTracking) {PgxpCpu.Sh(2, c.SP + 34u, c.V0);}

        e.WriteU8(c.SP + 30u, (byte) c.V1);
        if (Pgxp.CpuTracking) {PgxpCpu.InvalidateMem(c.SP + 30u, c.V1);}

        // RA is set to a constant return address, as a MIPS jal would, before control passes to
        // GsSortFastSprite.
        c.RA = 2148553864u;
        if (Pgxp.CpuTracking) {PgxpCpu.Const(31, c.RA);}

        CastlevaniaChronicles_main.GsSortFastSprite(c, m);

        uint spriteStack2 = c.SP;
        c.A0 = c.SP + 16u;
        if (Pgxp.CpuTracking) {PgxpCpu.Addi(4, 29, unchecked((short) 16), c.A0, spriteStack2);}

        c.V0 = 160u;
        if (Pgxp.CpuTracking) {PgxpCpu.Const(2, c.V0);}

        // Sprite 2 is 32 wide, 64 high and drawn at y 160. Its attribute and tpage are left as
        // stored for sprite 1.
        c.S3 = 32u;
        if (Pgxp.CpuTracking) {PgxpCpu.Const(19, c.S3);}

        c.V1 = e.ReadU32(c.S6 + 88u);
        if (Pgxp.CpuTracking) {PgxpCpu.Lw(3, c.S6 + 88u, c.V1);}

        c.A1 = c.S7;
        if (Pgxp.CpuTracking) {PgxpCpu.Move(5, 23, c.A1);}

        e.WriteU16(c.SP + 22u, (ushort) c.V0);
        if (Pgxp.CpuTracking) {PgxpCpu.Sh(2, c.SP + 22u, c.V0);}

        e.WriteU16(c.SP + 24u, (ushort) c.S3);
        if (Pgxp.CpuTracking) {PgxpCpu.Sh(19, c.SP + 24u, c.S3);}

        e.WriteU16(c.SP + 26u, (ushort) c.S2);
        if (Pgxp.CpuTracking) {PgxpCpu.Sh(18, c.SP + 26u, c.S2);}

        uint scrollFixed2 = c.V1;
        c.V1 = unchecked((uint) ((int) c.V1 >> 8));
        if (Pgxp.CpuTracking) {PgxpCpu.Sra(3, 3, 8, c.V1, scrollFixed2);}

        uint scrollPixels2 = c.V1;
        c.V1 = c.V1 + 24u;
        if (Pgxp.CpuTracking) {PgxpCpu.Addi(3, 3, unchecked((short) 24), c.V1, scrollPixels2);}

        e.WriteU16(c.SP + 20u, (ushort) c.V1);
        if (Pgxp.CpuTracking) {PgxpCpu.Sh(3, c.SP + 20u, c.V1);}

        // Sprite 2's u is the byte at SP+88 plus the cycle index (0–3), reached through S0.
        c.V0 = e.ReadU32(c.S6 + 132u);
        if (Pgxp.CpuTracking) {PgxpCpu.Lw(2, c.S6 + 132u, c.V0);}

        c.A2 = 11u;
        if (Pgxp.CpuTracking) {PgxpCpu.Const(6, c.A2);}

        uint cycleTable = c.S0;
        uint cycleOffset = c.V0;
        c.V0 = cycleTable + cycleOffset;
        if (Pgxp.CpuTracking) {PgxpCpu.Add(2, 16, 2, c.V0, cycleTable, cycleOffset);}

        c.V1 = e.ReadU8(c.V0);
        if (Pgxp.CpuTracking) {PgxpCpu.Invalidate(3);}

        c.V0 = 9u;
        if (Pgxp.CpuTracking) {PgxpCpu.Const(2, c.V0);}

        // Sprite 2 uses v 0 and cy 9.
        e.WriteU8(c.SP + 31u, (byte) 0);
        if (Pgxp.CpuTracking) {PgxpCpu.InvalidateMem(c.SP + 31u, 0u);}

        e.WriteU16(c.SP + 32u, (ushort) c.S1);
        if (Pgxp.CpuTracking) {PgxpCpu.Sh(17, c.SP + 32u, c.S1);}

        e.WriteU16(c.SP + 34u, (ushort) c.V0);
        if (Pgxp.CpuTracking) {PgxpCpu.Sh(2, c.SP + 34u, c.V0);}

        e.WriteU8(c.SP + 30u, (byte) c.V1);
        if (Pgxp.CpuTracking) {PgxpCpu.InvalidateMem(c.SP + 30u, c.V1);}

        c.RA = 2148553948u;
        if (Pgxp.CpuTracking) {PgxpCpu.Const(31, c.RA);}

        CastlevaniaChronicles_main.GsSortFastSprite(c, m);

        uint spriteStack3 = c.SP;
        c.A0 = c.SP + 16u;
        if (Pgxp.CpuTracking) {PgxpCpu.Addi(4, 29, unchecked((short) 16), c.A0, spriteStack3);}

        c.A1 = c.S7;
        if (Pgxp.CpuTracking) {PgxpCpu.Move(5, 23, c.A1);}

        c.A2 = 11u;
        if (Pgxp.CpuTracking) {PgxpCpu.Const(6, c.A2);}

        c.V0 = 96u;
        if (Pgxp.CpuTracking) {PgxpCpu.Const(2, c.V0);}

        // Sprite 3 is 80 wide (S5) and 112 high, at y 96. Its u and v are 0, and its cy is 7. S2
        // and S4 are reloaded with 112 and 7 because sprites 4 and 5 reuse them.
        c.S2 = 112u;
        if (Pgxp.CpuTracking) {PgxpCpu.Const(18, c.S2);}

        c.V1 = e.ReadU32(c.S6 + 88u);
        if (Pgxp.CpuTracking) {PgxpCpu.Lw(3, c.S6 + 88u, c.V1);}

        c.S4 = 7u;
        if (Pgxp.CpuTracking) {PgxpCpu.Const(20, c.S4);}

        e.WriteU16(c.SP + 22u, (ushort) c.V0);
        if (Pgxp.CpuTracking) {PgxpCpu.Sh(2, c.SP + 22u, c.V0);}

        e.WriteU16(c.SP + 24u, (ushort) c.S5);
        if (Pgxp.CpuTracking) {PgxpCpu.Sh(21, c.SP + 24u, c.S5);}

        e.WriteU16(c.SP + 26u, (ushort) c.S2);
        if (Pgxp.CpuTracking) {PgxpCpu.Sh(18, c.SP + 26u, c.S2);}

        e.WriteU8(c.SP + 30u, (byte) 0);
        if (Pgxp.CpuTracking) {PgxpCpu.InvalidateMem(c.SP + 30u, 0u);}

        e.WriteU8(c.SP + 31u, (byte) 0);
        if (Pgxp.CpuTracking) {PgxpCpu.InvalidateMem(c.SP + 31u, 0u);}

        e.WriteU16(c.SP + 32u, (ushort) c.S1);
        if (Pgxp.CpuTracking) {PgxpCpu.Sh(17, c.SP + 32u, c.S1);}

        e.WriteU16(c.SP + 34u, (ushort) c.S4);
        if (Pgxp.CpuTracking) {PgxpCpu.Sh(20, c.SP + 34u, c.S4);}

        uint scrollFixed3 = c.V1;
        c.V1 = unchecked((uint) ((int) c.V1 >> 8));
        if (Pgxp.CpuTracking) {PgxpCpu.Sra(3, 3, 8, c.V1, scrollFixed3);}

        uint scrollPixels3 = c.V1;
        c.V1 = c.V1 - 32u;
        if (Pgxp.CpuTracking) {PgxpCpu.Addi(3, 3, unchecked((short) 0xFFE0), c.V1, scrollPixels3);}

        e.WriteU16(c.SP + 20u, (ushort) c.V1);
        if (Pgxp.CpuTracking) {PgxpCpu.Sh(3, c.SP + 20u, c.V1);}

        c.RA = 2148554020u;
        if (Pgxp.CpuTracking) {PgxpCpu.Const(31, c.RA);}

        CastlevaniaChronicles_main.GsSortFastSprite(c, m);

        uint spriteStack4 = c.SP;
        c.A0 = c.SP + 16u;
        if (Pgxp.CpuTracking) {PgxpCpu.Addi(4, 29, unchecked((short) 16), c.A0, spriteStack4);}

        c.A1 = c.S7;
        if (Pgxp.CpuTracking) {PgxpCpu.Move(5, 23, c.A1);}

        c.A2 = 11u;
        if (Pgxp.CpuTracking) {PgxpCpu.Const(6, c.A2);}

        c.V0 = e.ReadU32(c.S6 + 88u);
        if (Pgxp.CpuTracking) {PgxpCpu.Lw(2, c.S6 + 88u, c.V0);}

        // S0 no longer needs the SP+88 table address at this point, so it is reused to hold y 208
        // for sprites 4 and 5.
        c.S0 = 208u;
        if (Pgxp.CpuTracking) {PgxpCpu.Const(16, c.S0);}

        e.WriteU16(c.SP + 22u, (ushort) c.S0);
        if (Pgxp.CpuTracking) {PgxpCpu.Sh(16, c.SP + 22u, c.S0);}

        e.WriteU16(c.SP + 24u, (ushort) c.S5);
        if (Pgxp.CpuTracking) {PgxpCpu.Sh(21, c.SP + 24u, c.S5);}

        e.WriteU16(c.SP + 26u, (ushort) c.S3);
        if (Pgxp.CpuTracking) {PgxpCpu.Sh(19, c.SP + 26u, c.S3);}

        e.WriteU8(c.SP + 30u, (byte) 0);
        if (Pgxp.CpuTracking) {PgxpCpu.InvalidateMem(c.SP + 30u, 0u);}

        // Sprite 4 is 80 by 32 with u 0 and v 112, taken from S2. Its cy is 8, taken from FP.
        e.WriteU8(c.SP + 31u, (byte) c.S2);
        if (Pgxp.CpuTracking) {PgxpCpu.InvalidateMem(c.SP + 31u, c.S2);}

        e.WriteU16(c.SP + 32u, (ushort) c.S1);
        if (Pgxp.CpuTracking) {PgxpCpu.Sh(17, c.SP + 32u, c.S1);}

        e.WriteU16(c.SP + 34u, (ushort) c.FP);
        if (Pgxp.CpuTracking) {PgxpCpu.Sh(30, c.SP + 34u, c.FP);}

        uint scrollFixed4 = c.V0;
        c.V0 = unchecked((uint) ((int) c.V0 >> 8));
        if (Pgxp.CpuTracking) {PgxpCpu.Sra(2, 2, 8, c.V0, scrollFixed4);}

        uint scrollPixels4 = c.V0;
        c.V0 = c.V0 - 32u;
        if (Pgxp.CpuTracking) {PgxpCpu.Addi(2, 2, unchecked((short) 0xFFE0), c.V0, scrollPixels4);}

        e.WriteU16(c.SP + 20u, (ushort) c.V0);
        if (Pgxp.CpuTracking) {PgxpCpu.Sh(2, c.SP + 20u, c.V0);}

        c.RA = 2148554084u;
        if (Pgxp.CpuTracking) {PgxpCpu.Const(31, c.RA);}

        CastlevaniaChronicles_main.GsSortFastSprite(c, m);

        uint spriteStack5 = c.SP;
        c.A0 = c.SP + 16u;
        if (Pgxp.CpuTracking) {PgxpCpu.Addi(4, 29, unchecked((short) 16), c.A0, spriteStack5);}

        c.A1 = c.S7;
        if (Pgxp.CpuTracking) {PgxpCpu.Move(5, 23, c.A1);}

        c.A2 = 11u;
        if (Pgxp.CpuTracking) {PgxpCpu.Const(6, c.A2);}

        // Sprite 5 is the only sprite that changes tpage, setting it to 7 from S4.
        e.WriteU16(c.SP + 28u, (ushort) c.S4);
        if (Pgxp.CpuTracking) {PgxpCpu.Sh(20, c.SP + 28u, c.S4);}

        c.V1 = e.ReadU32(c.S6 + 88u);
        if (Pgxp.CpuTracking) {PgxpCpu.Lw(3, c.S6 + 88u, c.V1);}

        // The value 128 is stored both as sprite 5's width and as its v. Sprite 5's height is 32
        // and its cy is 3.
        c.V0 = 128u;
        if (Pgxp.CpuTracking) {PgxpCpu.Const(2, c.V0);}

        e.WriteU16(c.SP + 24u, (ushort) c.V0);
        if (Pgxp.CpuTracking) {PgxpCpu.Sh(2, c.SP + 24u, c.V0);}

        e.WriteU8(c.SP + 31u, (byte) c.V0);
        if (Pgxp.CpuTracking) {PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);}

        c.V0 = 3u;
        if (Pgxp.CpuTracking) {PgxpCpu.Const(2, c.V0);}

        e.WriteU16(c.SP + 22u, (ushort) c.S0);
        if (Pgxp.CpuTracking) {PgxpCpu.Sh(16, c.SP + 22u, c.S0);}

        e.WriteU16(c.SP + 26u, (ushort) c.S3);
        if (Pgxp.CpuTracking) {PgxpCpu.Sh(19, c.SP + 26u, c.S3);}

        e.WriteU8(c.SP + 30u, (byte) 0);
        if (Pgxp.CpuTracking) {PgxpCpu.InvalidateMem(c.SP + 30u, 0u);}

        e.WriteU16(c.SP + 32u, (ushort) c.S1);
        if (Pgxp.CpuTracking) {PgxpCpu.Sh(17, c.SP + 32u, c.S1);}

        e.WriteU16(c.SP + 34u, (ushort) c.V0);
        if (Pgxp.CpuTracking) {PgxpCpu.Sh(2, c.SP + 34u, c.V0);}

        uint scrollFixed5 = c.V1;
        c.V1 = unchecked((uint) ((int) c.V1 >> 8));
        if (Pgxp.CpuTracking) {PgxpCpu.Sra(3, 3, 8, c.V1, scrollFixed5);}

        uint scrollPixels5 = c.V1;
        c.V1 = c.V1 - 64u;
        if (Pgxp.CpuTracking) {PgxpCpu.Addi(3, 3, unchecked((short) 0xFFC0), c.V1, scrollPixels5);}

        e.WriteU16(c.SP + 20u, (ushort) c.V1);
        if (Pgxp.CpuTracking) {PgxpCpu.Sh(3, c.SP + 20u, c.V1);}

        c.RA = 2148554156u;
        if (Pgxp.CpuTracking) {PgxpCpu.Const(31, c.RA);}

        CastlevaniaChronicles_main.GsSortFastSprite(c, m);

        // These reloads from SP+96..132 put back the caller's RA, FP and S registers. They must
        // run after the last call, because the calls above rely on S1–S7 and FP.
        c.RA = e.ReadU32(c.SP + 132u);
        if (Pgxp.CpuTracking) {PgxpCpu.Lw(31, c.SP + 132u, c.RA);}

        c.FP = e.ReadU32(c.SP + 128u);
        if (Pgxp.CpuTracking) {PgxpCpu.Lw(30, c.SP + 128u, c.FP);}

        c.S7 = e.ReadU32(c.SP + 124u);
        if (Pgxp.CpuTracking) {PgxpCpu.Lw(23, c.SP + 124u, c.S7);}

        c.S6 = e.ReadU32(c.SP + 120u);
        if (Pgxp.CpuTracking) {PgxpCpu.Lw(22, c.SP + 120u, c.S6);}

        c.S5 = e.ReadU32(c.SP + 116u);
        if (Pgxp.CpuTracking) {PgxpCpu.Lw(21, c.SP + 116u, c.S5);}

        c.S4 = e.ReadU32(c.SP + 112u);
        if (Pgxp.CpuTracking) {PgxpCpu.Lw(20, c.SP + 112u, c.S4);}

        c.S3 = e.ReadU32(c.SP + 108u);
        if (Pgxp.CpuTracking) {PgxpCpu.Lw(19, c.SP + 108u, c.S3);}

        c.S2 = e.ReadU32(c.SP + 104u);
        if (Pgxp.CpuTracking) {PgxpCpu.Lw(18, c.SP + 104u, c.S2);}

        c.S1 = e.ReadU32(c.SP + 100u);
        if (Pgxp.CpuTracking) {PgxpCpu.Lw(17, c.SP + 100u, c.S1);}

        c.S0 = e.ReadU32(c.SP + 96u);
        if (Pgxp.CpuTracking) {PgxpCpu.Lw(16, c.SP + 96u, c.S0);}

        // Adding 136 to SP releases the frame that holds the copied tables and the sprite block.
        uint frameBase = c.SP;
        c.SP = c.SP + 136u;
        if (Pgxp.CpuTracking) {PgxpCpu.Addi(29, 29, unchecked((short) 136), c.SP, frameBase);}
    }
}
