/*
 * Advances per-frame state for the block whose address is in S0, using a CPU register context and
 * emulated memory, and mirrors each register or memory change into the Pgxp tracker when
 * CpuTracking is on. When V1 equals 0x1E0 it resets the block's counters and calls func_80015C88.
 * Otherwise it counts down the halfword at +0x56, may set the byte at +5, and either increments
 * the word at +0x64 or, once +0x5C is at least 0x7000, calls func_80029720. Both paths then add
 * +0x64 into +0x5C, call func_80102804, and step through a 3-byte table entry chosen by +0x8C,
 * timed by the counter at +0x84. It ends by restoring RA, S1 and S0 and popping a 0x20-byte stack
 * frame that must already be set up on entry.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_ending
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801030D8_ending(CpuContext c, IMemory m)
        {
            // The cast requires m to be a PSMemory, so any other IMemory throws
            // InvalidCastException; the callees still receive the original m.
            PSMemory e = (PSMemory)m;
            c.V0 = 0x1E0;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // V1 is an input from the caller; only an exact match with 0x1E0 takes the reset path.
            if (c.V1 != c.V0)
            {
                c.A0 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                // ReadU16 zero-extends, so this countdown ranges over 0 to 0xFFFF.
                c.V0 = e.ReadU16(c.S0 + 0x56);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 0x56, c.V0);
                // A zero count is not written back, so it stays at 0 instead of wrapping; only the
                // register becomes 0xFFFFFFFF.
                if (c.V0 == 0)
                {
                    uint x1 = c.V0; c.V0 = c.V0 - 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, x1);
                }
                else
                {
                    uint x1 = c.V0; c.V0 = c.V0 - 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, x1);
                    e.WriteU16(c.S0 + 0x56, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 0x56, c.V0);
                    // The mask tests the stored 16-bit value, not the 32-bit register: a count of
                    // 1 becomes 0 and triggers the store below.
                    uint x2 = c.V0; c.V0 = c.V0 & 0xFFFF;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0xFFFF, c.V0, x2);
                    if (c.V0 != 0)
                    {
                        c.V0 = 0x8;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                    else
                    {
                        c.V0 = 0x8;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        // Only the step that takes the count to zero resets +0x64 to 8. For
                        // example, 1 becomes 0 and sets +0x64, while 5 becomes 4 and leaves it
                        // unchanged.
                        e.WriteU32(c.S0 + 0x64, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x64, c.V0);
                    }
                }
                c.V0 = e.ReadU16(c.S0 + 0x54);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 0x54, c.V0);
                // The comparison is unsigned, so values 0 to 3 skip the flag check.
                uint x3 = c.V0; c.V0 = x3 < 0x4 ? 1U : 0U;
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 0x4, c.V0, x3);
                // This records whether the byte at +5 was set on this call, which suppresses the
                // +0x5C/+0x64 update below for that call only.
                bool flagWritten = false;
                if (c.V0 == 0)
                {
                    c.V0 = e.ReadU8(c.S0 + 0x5);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    // The flag goes from 0 to 1 only once; on later calls it is already nonzero
                    // and the update runs.
                    if (c.V0 == 0)
                    {
                        c.V0 = 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        e.WriteU8(c.S0 + 0x5, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 0x5, c.V0);
                        flagWritten = true;
                    }
                    else
                    {
                        c.V0 = 0x1;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                }
                if (!flagWritten)
                {
                    c.V0 = e.ReadU32(c.S0 + 0x5C);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0x5C, c.V0);
                    // The comparison is signed, so a negative +0x5C also counts as below 0x7000
                    // and keeps incrementing +0x64.
                    uint t0 = c.V0; c.V0 = (int)c.V0 < 0x7000 ? 1U : 0U;
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 0x7000, c.V0, t0);
                    if (c.V0 != 0)
                    {
                        c.V0 = e.ReadU32(c.S0 + 0x64);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0x64, c.V0);
                        uint t2 = c.V0; c.V0 = c.V0 + 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, t2);
                        e.WriteU32(c.S0 + 0x64, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x64, c.V0);
                    }
                    else
                    {
                        // func_80029720 receives the block pointer in A0; here +0x64 is not
                        // incremented.
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                        // RA is loaded before each call with the return address the callee would
                        // see, while control actually returns through the C# call.
                        c.RA = 0x80103268;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_80029720(c, m);
                    }
                }
            }
            else
            {
                // The reset path sets +0x8C to 0xC, clears the +0x84 timer and the +0x54 index,
                // and restarts the +0x56 countdown at 0x10.
                c.A0 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                c.V0 = 0xC;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                e.WriteU32(c.S0 + 0x8C, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x8C, c.V0);
                c.V0 = 0x10;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                e.WriteU32(c.S0 + 0x84, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 0x84, 0);
                e.WriteU16(c.S0 + 0x54, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 0x54, 0);
                e.WriteU16(c.S0 + 0x56, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 0x56, c.V0);
                c.RA = 0x80103100;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80015C88(c, m);
            }
            // func_80102804 receives S1 in A0 and the block in A1.
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.V0 = e.ReadU32(c.S0 + 0x5C);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0x5C, c.V0);
            c.V1 = e.ReadU32(c.S0 + 0x64);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 0x64, c.V1);
            c.A1 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
            // The sum wraps at 32 bits. For example, +0x5C = 0x100 and +0x64 = 9 store 0x109.
            uint s0 = c.V0; uint s1 = c.V1; c.V0 = s0 + s1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, s0, s1);
            e.WriteU32(c.S0 + 0x5C, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x5C, c.V0);
            c.RA = 0x80103284;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80102804(c, m);
            // These reads assume S0 still points to the same block after func_80102804 returns.
            c.A0 = e.ReadU32(c.S0 + 0x8C);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 0x8C, c.A0);
            // The comparison is signed, so values below 2, including negatives, skip the table
            // step entirely.
            uint d0 = c.A0; c.V0 = (int)c.A0 < 0x2 ? 1U : 0U;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, 0x2, c.V0, d0);
            if (c.V0 != 0)
            {
                // On this branch the shifted value is unused before the method returns.
                uint x4 = c.A0; c.V1 = c.A0 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 1, c.V1, x4);
            }
            else
            {
                uint x5 = c.A0; c.V1 = c.A0 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 1, c.V1, x5);
                c.V0 = 0x80100000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // Each entry is 3 bytes at 0x801073F4 + index*3, computed as (index<<1)+index. For
                // example, index 0xC gives 0x801073F4 + 0x24 = 0x80107418.
                uint x6 = c.V0; c.V0 = c.V0 + 0x73F4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 0x73F4, c.V0, x6);
                uint x7 = c.V1; uint x8 = c.A0; c.V1 = x7 + x8;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, x7, x8);
                uint x9 = c.V1; uint x10 = c.V0; c.A0 = x9 + x10;
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 3, 2, c.A0, x9, x10);
                c.V0 = e.ReadU8(c.A0 + 0x1);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                c.A1 = 0xFF;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                // 0xFF in byte 1 leaves the timer untouched. A1 keeps 0xFF for the byte 2 test as
                // well.
                if (c.V0 != c.A1)
                {
                    c.V1 = e.ReadU32(c.S0 + 0x84);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 0x84, c.V1);
                    uint x11 = c.V1; c.V1 = c.V1 + 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 1, c.V1, x11);
                    e.WriteU32(c.S0 + 0x84, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 0x84, c.V1);
                    c.V0 = e.ReadU8(c.A0 + 0x1);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    // The entry advances once the incremented timer exceeds byte 1. For example,
                    // with byte 1 = 2 the timer goes 1, 2, 3 and advances at 3, which is every
                    // third call.
                    uint x12 = c.V0; uint x13 = c.V1; c.V0 = (int)x12 < (int)x13 ? 1U : 0U;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, x12, x13);
                    if (c.V0 != 0)
                    {
                        // The timer resets to 0, and the 16-bit index at +0x54 is incremented and
                        // stored before being compared with byte 0.
                        c.V0 = e.ReadU16(c.S0 + 0x54);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 0x54, c.V0);
                        e.WriteU32(c.S0 + 0x84, 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 0x84, 0);
                        uint x14 = c.V0; c.V0 = c.V0 + 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, x14);
                        e.WriteU16(c.S0 + 0x54, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 0x54, c.V0);
                        c.V1 = e.ReadU8(c.A0 + 0x0);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                        uint x15 = c.V0; c.V0 = c.V0 & 0xFFFF;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0xFFFF, c.V0, x15);
                        // When byte 0 equals the new index, byte 2 overwrites +0x54.
                        if (c.V1 == c.V0)
                        {
                            c.V0 = e.ReadU8(c.A0 + 0x2);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            if (c.V0 != c.A1)
                            {
                                e.WriteU16(c.S0 + 0x54, (ushort)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 0x54, c.V0);
                            }
                            else
                            {
                                // An 0xFF in byte 2 is still stored into +0x54 before
                                // func_80029720 is called with the block pointer.
                                e.WriteU16(c.S0 + 0x54, (ushort)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 0x54, c.V0);
                                c.A0 = c.S0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                                c.RA = 0x80103314;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                CastlevaniaChronicles_main.func_80029720(c, m);
                            }
                        }
                    }
                }
            }
            // Restores the saved RA, S1 and S0 from the caller's frame layout and releases 0x20
            // bytes. Every path, including the reset path, reaches this epilogue.
            c.RA = e.ReadU32(c.SP + 0x18);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x18, c.RA);
            c.S1 = e.ReadU32(c.SP + 0x14);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x14, c.S1);
            c.S0 = e.ReadU32(c.SP + 0x10);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x10, c.S0);
            uint x16 = c.SP; c.SP = c.SP + 0x20;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 0x20, c.SP, x16);
            return;
        }
    }
}
