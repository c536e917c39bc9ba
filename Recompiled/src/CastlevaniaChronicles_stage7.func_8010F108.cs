/*
 * Runs one update on the object whose address arrives in A0 and is kept in S0. If func_80027134
 * returns anything but 0xFFFFFFFF, the object is reset once while its byte 5 is zero, a counter
 * routine is chosen from byte 8 and the global byte at 0x800592D0, and the halfword frame count at
 * +84 is bumped. The local functions share the CpuContext and memory: TickFrameCounter and
 * TickAltCounter cycle the words at +116 and +124 through 0–3 every eighth frame, and StepScroll
 * cycles +116 every twentieth frame, calling StepUp or StepDown, which move the word at +120 and
 * flip byte 6 at their limits. Each PgxpCpu call repeats the operation just done for the Pgxp
 * tracker and runs only when CpuTracking is set.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using IMemory = RecompOne.Runtime.Memory.IMemory;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage7
{
    #region Functions
    //Func Begin: 8010F108
    #endregion

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010F108(CpuContext c, IMemory @base)
    {
        // The cast throws InvalidCastException if @base is not a PSMemory; every object and global
        // access below goes through m.
        PSMemory m = (PSMemory)@base;
        uint funcStart = c.SP;
        // Opens a 24-byte frame; S0 and RA are saved at SP+16 and SP+20 and restored at the end,
        // so the caller's S0 survives its use here as the object pointer.
        c.SP = c.SP - 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, funcStart);
        m.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        m.WriteU32(c.SP + 20, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);
        // S0 keeps the object pointer for the whole body because A0 is overwritten by the call and
        // by later reads.
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        // RA gets the address a MIPS jal here would leave before func_80027134 runs; that call's
        // V0 decides whether any work is done.
        c.RA = 0x8010F11C;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80027134(c, @base);
        c.V1 = 0xFFFFFFFF;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        // A result of 0xFFFFFFFF skips everything, including the +84 increment, and goes straight
        // to the epilogue.
        if (c.V0 != c.V1)
        {
            // Set only on the reset path when the global byte is 1 and byte 8 is nonzero; it
            // bypasses the running test so running stays true.
            bool skipFlagCheck = false;
            c.V0 = m.ReadU8(c.S0 + 5);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            // Byte 5 works as a reset flag: when zero the object is reset below and byte 5 becomes
            // 1, so the reset runs once until it is cleared again.
            if (c.V0 != 0u)
            {
                c.V0 = 0xFF;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                c.V0 = 0xFF;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // Byte 8 is read first so its value can pick the reset branch; 2 is the value
                // tested.
                c.A0 = m.ReadU8(c.S0 + 8);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                // Reset writes byte 2 = 0xFF, bytes 4 and 5 = 1, byte 3 = 0 and the cycle word at
                // +116 = 0.
                m.WriteU8(c.S0 + 2, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 2, c.V0);
                c.V0 = 0x1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                m.WriteU8(c.S0 + 4, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 4, c.V0);
                m.WriteU8(c.S0 + 5, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 5, c.V0);
                c.V0 = 0x2;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                m.WriteU8(c.S0 + 3, (byte)0u);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 3, 0u);
                m.WriteU32(c.S0 + 116, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 116, 0u);
                // The word at +120 is zeroed when byte 8 is 2, or when the global byte is 1 and
                // byte 8 is 0; otherwise it keeps its value.
                bool clearOffset = true;
                if (c.A0 == c.V0)
                {
                    m.WriteU16(c.S0 + 84, (ushort)0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 84, 0u);
                }
                else
                {
                    m.WriteU16(c.S0 + 84, (ushort)0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 84, 0u);
                    c.V0 = 0x80060000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // 0x80060000 - 0x6D30 addresses the global byte at 0x800592D0, which the
                    // running test and the mode-1 branch read again.
                    c.V1 = m.ReadU8(c.V0 - 0x6D30);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    c.V0 = 0x1;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // Example: global 0 with byte 8 = 3 keeps +120; global 1 with byte 8 = 3 also
                    // keeps it and sets skipFlagCheck.
                    if (c.V1 != c.V0)
                    {
                        clearOffset = false;
                    }
                    else if (c.A0 != 0u)
                    {
                        clearOffset = false;
                        skipFlagCheck = true;
                    }
                }
                if (clearOffset)
                {
                    m.WriteU32(c.S0 + 120, 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 120, 0u);
                }
            }
            // running gates both the dispatch and the +84 increment; it turns false only when byte
            // 8 and the global byte are both zero.
            bool running = true;
            if (!skipFlagCheck)
            {
                c.V0 = m.ReadU8(c.S0 + 8);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                if (c.V0 != 0u)
                {
                    c.V0 = 0x80060000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                }
                else
                {
                    c.V0 = 0x80060000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = m.ReadU8(c.V0 - 0x6D30);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    running = c.V0 != 0u;
                }
            }
            if (running)
            {
                c.A0 = m.ReadU8(c.S0 + 5);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                c.V0 = 0x1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // Counters advance only while byte 5 equals 1; with any other value the +84 count
                // still increments below.
                if (c.A0 != c.V0)
                {
                    c.V0 = 0x4;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                else
                {
                    c.V0 = 0x4;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // Byte 8 picks the routine: 3, 4 and 5 run TickFrameCounter, 2 runs
                    // StepScroll, 1 runs TickFrameCounter when the global byte is 0 and
                    // TickAltCounter otherwise, and any other value reaches TickAltCounter.
                    c.V1 = m.ReadU8(c.S0 + 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    if (c.V1 != c.V0)
                    {
                        bool timerOnly = false;
                        // A0 is 1 here, so this tests byte 8 == 1.
                        if (c.V1 != c.A0)
                        {
                            c.V0 = 0x2;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        }
                        else
                        {
                            c.V0 = 0x2;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            c.V0 = 0x80060000;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            c.V0 = m.ReadU8(c.V0 - 0x6D30);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            timerOnly = c.V0 == 0u;
                            c.V0 = 0x2;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        }
                        if (timerOnly)
                        {
                            TickFrameCounter();
                        }
                        else if (c.V1 != c.V0)
                        {
                            c.V0 = 0x5;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            if (c.V1 == c.V0)
                            {
                                c.V0 = 0x3;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                TickFrameCounter();
                            }
                            else
                            {
                                c.V0 = 0x3;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                bool isThree = c.V1 == c.V0;
                                // 0x101 is left in V0 because TickAltCounter compares it with the
                                // halfword at +8, so it proceeds only when bytes 8 and 9 are both
                                // 1.
                                c.V0 = 0x101;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                if (isThree) TickFrameCounter();
                                else TickAltCounter();
                            }
                        }
                        else
                        {
                            c.V0 = 0x5;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            StepScroll();
                        }
                    }
                    else
                    {
                        TickFrameCounter();
                    }
                }
                // Incremented after the dispatch, so the routines above see the count before this
                // frame's step; WriteU16 keeps the low 16 bits, so 65535 wraps to 0.
                c.V0 = m.ReadU16(c.S0 + 84);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 84, c.V0);
                uint frame = c.V0;
                c.V0 = c.V0 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, frame);
                m.WriteU16(c.S0 + 84, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 84, c.V0);
            }
        }
        // Both exit paths meet here: RA and S0 are restored and the 24-byte frame is popped in
        // reverse of the prologue.
        c.RA = m.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20, c.RA);
        c.S0 = m.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        uint ended = c.SP;
        c.SP = c.SP + 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, ended);

        // Advances +116 when the +84 count is a multiple of 8 (0, 8, 16, ...) and resets it to 0
        // once it reaches 4, giving the cycle 0, 1, 2, 3. Example: count 24 with +116 = 3 makes 4,
        // which resets to 0. The comparison is signed, so a negative value stays as it is.
        void TickFrameCounter()
        {
            c.V0 = m.ReadU16(c.S0 + 84);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 84, c.V0);
            uint before = c.V0;
            c.V0 = c.V0 & 0x7;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0x7, c.V0, before);
            if (c.V0 == 0u)
            {
                c.V0 = m.ReadU32(c.S0 + 116);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 116, c.V0);
                before = c.V0;
                c.V0 = c.V0 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, before);
                m.WriteU32(c.S0 + 116, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 116, c.V0);
            }
            c.V0 = m.ReadU32(c.S0 + 116);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 116, c.V0);
            before = c.V0;
            c.V0 = ((int)c.V0 < 0x4) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 4, c.V0, before);
            if (c.V0 == 0u)
            {
                m.WriteU32(c.S0 + 116, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 116, 0u);
            }
        }

        // Same eight-frame 0–3 cycle as TickFrameCounter but on the word at +124, then always
        // calls StepScroll; it expects the caller to leave 0x101 in V0 and has no effect when the
        // halfword at +8 differs.
        void TickAltCounter()
        {
            c.V1 = m.ReadU16(c.S0 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 8, c.V1);
            if (c.V1 != c.V0) return;
            c.V0 = m.ReadU16(c.S0 + 84);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 84, c.V0);
            uint before = c.V0;
            c.V0 = c.V0 & 0x7;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0x7, c.V0, before);
            if (c.V0 == 0u)
            {
                c.V0 = m.ReadU32(c.S0 + 124);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 124, c.V0);
                before = c.V0;
                c.V0 = c.V0 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, before);
                m.WriteU32(c.S0 + 124, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 124, c.V0);
            }
            c.V0 = m.ReadU32(c.S0 + 124);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 124, c.V0);
            before = c.V0;
            c.V0 = ((int)c.V0 < 0x4) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 4, c.V0, before);
            if (c.V0 == 0u)
            {
                m.WriteU32(c.S0 + 124, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 124, 0u);
            }
            StepScroll();
        }

        // Advances +116 once every twenty frames, wraps it to 0 at 4, and when the result is odd
        // moves +120 one step in the direction held by byte 6.
        void StepScroll()
        {
            c.V1 = m.ReadU16(c.S0 + 84);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 84, c.V1);
            c.V0 = 0xCCCC0000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint before = c.V0;
            c.V0 = c.V0 | 0xCCCD;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 0xCCCD, c.V0, before);
            // Taking the high word of count * 0xCCCCCCCD and shifting right by 4 divides the
            // unsigned count by 20; the next lines rebuild 20*q as (q*4+q)*4 and subtract it for
            // the remainder. Example: 45 gives q = 2 and remainder 5, no advance; 40 gives
            // remainder 0, so +116 advances.
            c.LO = (uint)((ulong)c.V1 * (ulong)c.V0); c.HI = (uint)(((ulong)c.V1 * (ulong)c.V0) >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, c.V1, c.V0, false);
            c.A2 = c.HI;
            if (Pgxp.CpuTracking) PgxpCpu.Mfhi(6, c.A2, c.HI);
            c.A0 = (uint)c.A2 >> 4;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 6, 4, c.A0, c.A2);
            c.V0 = c.A0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 2, c.V0, c.A0);
            before = c.V0;
            c.V0 = c.V0 + c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, before, c.A0);
            before = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, before);
            before = c.V1;
            c.V1 = c.V1 - c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, before, c.V0);
            before = c.V1;
            c.V1 = c.V1 & 0xFFFF;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 0xFFFF, c.V1, before);
            if (c.V1 == 0u)
            {
                c.V0 = m.ReadU32(c.S0 + 116);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 116, c.V0);
                before = c.V0;
                c.V0 = c.V0 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, before);
                m.WriteU32(c.S0 + 116, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 116, c.V0);
            }
            c.V0 = m.ReadU32(c.S0 + 116);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 116, c.V0);
            before = c.V0;
            c.V0 = ((int)c.V0 < 0x4) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 4, c.V0, before);
            if (c.V0 == 0u)
            {
                m.WriteU32(c.S0 + 116, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 116, 0u);
            }
            c.V0 = m.ReadU32(c.S0 + 116);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 116, c.V0);
            // Signed remainder by 2: adding the sign bit before the arithmetic shift rounds toward
            // zero, so -1 yields -1, and only positive odd values, 1 or 3 after the wrap,
            // continue.
            c.V1 = (uint)c.V0 >> 31;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 2, 31, c.V1, c.V0);
            before = c.V1;
            c.V1 = c.V0 + c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 2, 3, c.V1, c.V0, before);
            before = c.V1;
            c.V1 = (uint)((int)c.V1 >> 1);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 1, c.V1, before);
            before = c.V1;
            c.V1 = c.V1 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 1, c.V1, before);
            c.A1 = c.V0 - c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 2, 3, c.A1, c.V0, c.V1);
            c.V0 = 0x1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // On continuing, A1 holds 1, which StepDown stores into byte 6 when it reverses.
            if (c.A1 != c.V0) return;
            c.V0 = m.ReadU8(c.S0 + 6);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            // Byte 6 is the direction: nonzero steps +120 up, zero steps it down.
            if (c.V0 != 0u) StepUp();
            else StepDown();
        }

        // Decrements +120 and tests base + 25*offset against base - 7680, with base the word at
        // +104; the new offset is stored either way, and once 25*offset is -7680 or less byte 6 is
        // set to 1. Example: -307 gives -7675 and keeps going; -308 gives -7700 and reverses.
        void StepDown()
        {
            c.V0 = m.ReadU32(c.S0 + 120);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 120, c.V0);
            c.A0 = m.ReadU32(c.S0 + 104);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 104, c.A0);
            uint before = c.V0;
            c.V0 = c.V0 - 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, before);
            // (v*2 + v)*8 + v forms 25*v from shifts and adds.
            c.V1 = c.V0 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, c.V0);
            before = c.V1;
            c.V1 = c.V1 + c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, before, c.V0);
            before = c.V1;
            c.V1 = c.V1 << 3;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 3, c.V1, before);
            before = c.V1;
            c.V1 = c.V1 + c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, before, c.V0);
            before = c.V1;
            c.V1 = c.A0 + c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 4, 3, c.V1, c.A0, before);
            before = c.A0;
            c.A0 = c.A0 - 7680;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -7680, c.A0, before);
            before = c.A0;
            c.A0 = ((int)c.A0 < (int)c.V1) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(4, 4, 3, c.A0, before, c.V1);
            if (c.A0 != 0u)
            {
                m.WriteU32(c.S0 + 120, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 120, c.V0);
            }
            else
            {
                m.WriteU32(c.S0 + 120, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 120, c.V0);
                m.WriteU8(c.S0 + 6, (byte)c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 6, c.A1);
            }
        }

        // Mirror of StepDown: increments +120 and clears byte 6 once 25*offset reaches 2560 or
        // more. Example: 102 gives 2550 and keeps rising; 103 gives 2575 and switches to stepping
        // down, so the offset swings between about -308 and 103.
        void StepUp()
        {
            c.V0 = m.ReadU32(c.S0 + 120);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 120, c.V0);
            c.A0 = m.ReadU32(c.S0 + 104);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 104, c.A0);
            uint before = c.V0;
            c.V0 = c.V0 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, before);
            c.V1 = c.V0 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, c.V0);
            before = c.V1;
            c.V1 = c.V1 + c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, before, c.V0);
            before = c.V1;
            c.V1 = c.V1 << 3;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 3, c.V1, before);
            before = c.V1;
            c.V1 = c.V1 + c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, before, c.V0);
            before = c.V1;
            c.V1 = c.A0 + c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 4, 3, c.V1, c.A0, before);
            before = c.A0;
            c.A0 = c.A0 + 2560;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 2560, c.A0, before);
            before = c.V1;
            c.V1 = ((int)c.V1 < (int)c.A0) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(3, 3, 4, c.V1, before, c.A0);
            if (c.V1 != 0u)
            {
                m.WriteU32(c.S0 + 120, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 120, c.V0);
            }
            else
            {
                m.WriteU32(c.S0 + 120, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 120, c.V0);
                m.WriteU8(c.S0 + 6, (byte)0u);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 6, 0u);
            }
        }
    }
}
