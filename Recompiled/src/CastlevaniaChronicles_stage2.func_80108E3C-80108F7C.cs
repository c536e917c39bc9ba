/*
 * Four routines work on one record passed in A0. The record's halfwords from +18 onward, eight
 * bytes apart, are indices into a table of 180-byte entries based at 0x80060000 minus 22456.
 * func_80108E3C_stage2 resets the record's flags and counters, copies its words at +104 and +108
 * to +88 and +92, and calls the routine at 0x80103990. func_80108E94 runs only when byte +10 is 1:
 * it clears entries whose byte +1 is 11 and then clears +10. func_80108F08 decays two words in
 * each referenced entry, and func_80108F7C consumes each entry's flag at +11 to move its word +128
 * by 0x4000, then sets the record's +86 to 17 when it is zero.
 */
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Interrupts;
using static RecompOne.Runtime.Dispatch.Dispatcher;
using static RecompOne.Runtime.Pgxp.PgxpCpu;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage2
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80108E3C_stage2(RecompOne.Runtime.Context.CpuContext c, IMemory m)
    {
        var e = (PSMemory)m;
            // Opens a 24-byte frame and saves RA at SP+16, because the Call below overwrites RA;
            // both are restored before returning.
            uint prev = c.SP;
            c.SP -= 24;
            if (Pgxp.CpuTracking) Addi(29, 29, -24, c.SP, prev);
            e.WriteU32(c.SP + 16, c.RA); if (Pgxp.CpuTracking) Sw(31, c.SP + 16, c.RA);
            // V1 and A1 hold the words at +104 and +108 until they are stored at +88 and +92. A1
            // still holds the +108 word when 0x80103990 is called, so it goes in as the second
            // argument, with A0 still the record.
            c.V1 = e.ReadU32(c.A0 + 104); if (Pgxp.CpuTracking) Lw(3, c.A0 + 104, c.V1);
            c.A1 = e.ReadU32(c.A0 + 108); if (Pgxp.CpuTracking) Lw(5, c.A0 + 108, c.A1);
            c.V0 = 1; if (Pgxp.CpuTracking) Const(2, c.V0);
            // V0 = 1 is written to both +2 and +4, and the other bytes are zeroed. Byte stores are
            // reported to the tracker as memory invalidation, not as tracked stores.
            e.WriteU8(c.A0 + 2, (byte)c.V0); if (Pgxp.CpuTracking) InvalidateMem(c.A0 + 2, c.V0);
            e.WriteU8(c.A0 + 5, (byte)0); if (Pgxp.CpuTracking) InvalidateMem(c.A0 + 5, 0);
            e.WriteU16(c.A0 + 82, (ushort)0); if (Pgxp.CpuTracking) Sh(0, c.A0 + 82, 0);
            e.WriteU16(c.A0 + 84, (ushort)0); if (Pgxp.CpuTracking) Sh(0, c.A0 + 84, 0);
            // +86 starts at zero, which is the state func_80108F7C tests before writing 17 there.
            e.WriteU16(c.A0 + 86, (ushort)0); if (Pgxp.CpuTracking) Sh(0, c.A0 + 86, 0);
            e.WriteU8(c.A0 + 4, (byte)c.V0); if (Pgxp.CpuTracking) InvalidateMem(c.A0 + 4, c.V0);
            e.WriteU8(c.A0 + 3, (byte)0); if (Pgxp.CpuTracking) InvalidateMem(c.A0 + 3, 0);
            e.WriteU8(c.A0 + 6, (byte)0); if (Pgxp.CpuTracking) InvalidateMem(c.A0 + 6, 0);
            // Clearing +10 makes func_80108E94 return at once until something sets the byte to 1
            // again.
            e.WriteU8(c.A0 + 10, (byte)0); if (Pgxp.CpuTracking) InvalidateMem(c.A0 + 10, 0);
            e.WriteU8(c.A0 + 16, (byte)0); if (Pgxp.CpuTracking) InvalidateMem(c.A0 + 16, 0);
            e.WriteU32(c.A0 + 88, c.V1); if (Pgxp.CpuTracking) Sw(3, c.A0 + 88, c.V1);
            e.WriteU32(c.A0 + 92, c.A1); if (Pgxp.CpuTracking) Sw(5, c.A0 + 92, c.A1);
            // RA is set to the address just past the call, so the callee returns here.
            c.RA = 0x80108E84; if (Pgxp.CpuTracking) Const(31, c.RA);
            Call(c, m, 0x80103990);
            c.RA = e.ReadU32(c.SP + 16); if (Pgxp.CpuTracking) Lw(31, c.SP + 16, c.RA);
            prev = c.SP;
            c.SP += 24;
            if (Pgxp.CpuTracking) Addi(29, 29, 24, c.SP, prev);
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80108E94(RecompOne.Runtime.Context.CpuContext c, IMemory m)
    {
        var e = (PSMemory)m;
            uint prev;
            // Only a value of exactly 1 at +10 lets the sweep run. Any other value returns with V1
            // holding that byte, V0 = 1 and A2 = 0.
            c.V1 = e.ReadU8(c.A0 + 10); if (Pgxp.CpuTracking) Invalidate(3);
            c.V0 = 1; if (Pgxp.CpuTracking) Const(2, c.V0);
            c.A2 = 0; if (Pgxp.CpuTracking) Move(6, 0, c.A2);
            if (c.V1 != c.V0)
            {
                return;
            }
            c.V0 = 0x80060000; if (Pgxp.CpuTracking) Lui(2, c.V0);
            // T0 is the entry table base that the three sweep routines share.
            c.T0 = c.V0 - 22456; if (Pgxp.CpuTracking) Addi(8, 2, -22456, c.T0, c.V0);
            c.A3 = 11; if (Pgxp.CpuTracking) Const(7, c.A3);
            // A1 walks the record eight bytes per slot and A2 counts slots 0 to 7, so the
            // halfwords at +18, +26, ... +74 are read.
            c.A1 = c.A0; if (Pgxp.CpuTracking) Move(5, 4, c.A1);
            while (true)
            {
                    Poll(c, m);
                // The index is read signed and multiplied by 180 with shifts: v*3, then times 15
                // as (x<<4)-x, then times 4. Example: index 2 gives 6, 90, 360, so the entry is at
                // T0+360.
                c.V0 = (uint)(short)e.ReadU16(c.A1 + 18); if (Pgxp.CpuTracking) Lh(2, c.A1 + 18, c.V0);
                c.V1 = c.V0 << 1; if (Pgxp.CpuTracking) Sll(3, 2, 1, c.V1, c.V0);
                prev = c.V1;
                c.V1 = c.V1 + c.V0; if (Pgxp.CpuTracking) Add(3, 3, 2, c.V1, prev, c.V0);
                c.V0 = c.V1 << 4; if (Pgxp.CpuTracking) Sll(2, 3, 4, c.V0, c.V1);
                prev = c.V0;
                c.V0 = c.V0 - c.V1; if (Pgxp.CpuTracking) Sub(2, 2, 3, c.V0, prev, c.V1);
                prev = c.V0;
                c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) Sll(2, 2, 2, c.V0, prev);
                c.V1 = c.V0 + c.T0; if (Pgxp.CpuTracking) Add(3, 2, 8, c.V1, c.V0, c.T0);
                c.V0 = e.ReadU8(c.V1 + 1); if (Pgxp.CpuTracking) Invalidate(2);
                // An entry whose byte +1 equals 11 has bytes +1 and +4 zeroed; other entries stay
                // unchanged.
                if (c.V0 == c.A3)
                {
                    e.WriteU8(c.V1 + 1, (byte)0); if (Pgxp.CpuTracking) InvalidateMem(c.V1 + 1, 0);
                    e.WriteU8(c.V1 + 4, (byte)0); if (Pgxp.CpuTracking) InvalidateMem(c.V1 + 4, 0);
                }
                prev = c.A2;
                c.A2 = c.A2 + 1; if (Pgxp.CpuTracking) Addi(6, 6, 1, c.A2, prev);
                // The count is checked after incrementing, so the loop breaks once A2 reaches 8,
                // before A1 advances.
                c.V0 = (uint)((int)c.A2 < 8 ? 1 : 0); if (Pgxp.CpuTracking) Slti(2, 6, 8, c.V0, c.A2);
                if (c.V0 == 0)
                {
                    break;
                }
                prev = c.A1;
                c.A1 = c.A1 + 8; if (Pgxp.CpuTracking) Addi(5, 5, 8, c.A1, prev);
            }
            prev = c.A1;
            // This extra step leaves A1 at A0+64 in the context.
            c.A1 = c.A1 + 8; if (Pgxp.CpuTracking) Addi(5, 5, 8, c.A1, prev);
            e.WriteU8(c.A0 + 10, (byte)0); if (Pgxp.CpuTracking) InvalidateMem(c.A0 + 10, 0);
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80108F08(RecompOne.Runtime.Context.CpuContext c, IMemory m)
    {
        var e = (PSMemory)m;
            uint prev;
            // A0 is copied to A3 because A0 is reused in the loop for each entry's +120 word. On
            // return A0 holds the last such word, not the record.
            c.A3 = c.A0; if (Pgxp.CpuTracking) Move(7, 4, c.A3);
            c.A1 = 0; if (Pgxp.CpuTracking) Move(5, 0, c.A1);
            c.V0 = 0x80060000; if (Pgxp.CpuTracking) Lui(2, c.V0);
            c.A2 = c.V0 - 22456; if (Pgxp.CpuTracking) Addi(6, 2, -22456, c.A2, c.V0);
            prev = c.A1;
            // A1 starts at 1, so slot 0 (+18) is skipped. Slots 1 to 7 (+26 to +74) are processed,
            // and A1 < 7 is tested after each pass.
            c.A1 = c.A1 + 1; if (Pgxp.CpuTracking) Addi(5, 5, 1, c.A1, prev);
            while (true)
            {
                    Poll(c, m);
                c.V0 = c.A1 << 3; if (Pgxp.CpuTracking) Sll(2, 5, 3, c.V0, c.A1);
                prev = c.V0;
                c.V0 = c.A3 + c.V0; if (Pgxp.CpuTracking) Add(2, 7, 2, c.V0, c.A3, prev);
                // This is the same signed index times 180 as in func_80108E94, added to A2 to give
                // the entry address.
                c.V1 = (uint)(short)e.ReadU16(c.V0 + 18); if (Pgxp.CpuTracking) Lh(3, c.V0 + 18, c.V1);
                c.V0 = c.V1 << 1; if (Pgxp.CpuTracking) Sll(2, 3, 1, c.V0, c.V1);
                prev = c.V0;
                c.V0 = c.V0 + c.V1; if (Pgxp.CpuTracking) Add(2, 2, 3, c.V0, prev, c.V1);
                c.V1 = c.V0 << 4; if (Pgxp.CpuTracking) Sll(3, 2, 4, c.V1, c.V0);
                prev = c.V1;
                c.V1 = c.V1 - c.V0; if (Pgxp.CpuTracking) Sub(3, 3, 2, c.V1, prev, c.V0);
                prev = c.V1;
                c.V1 = c.V1 << 2; if (Pgxp.CpuTracking) Sll(3, 3, 2, c.V1, prev);
                prev = c.V1;
                c.V1 = c.V1 + c.A2; if (Pgxp.CpuTracking) Add(3, 3, 6, c.V1, prev, c.A2);
                // Word +120 loses 1/256 of itself as x - (x >> 8). The shift is arithmetic, so
                // negative values also move toward zero. Example: 65536 becomes 65280, and -512
                // becomes -510.
                c.A0 = e.ReadU32(c.V1 + 120); if (Pgxp.CpuTracking) Lw(4, c.V1 + 120, c.A0);
                c.V0 = (uint)((int)c.A0 >> 8); if (Pgxp.CpuTracking) Sra(2, 4, 8, c.V0, c.A0);
                prev = c.V0;
                c.V0 = c.A0 - c.V0; if (Pgxp.CpuTracking) Sub(2, 4, 2, c.V0, c.A0, prev);
                e.WriteU32(c.V1 + 120, c.V0); if (Pgxp.CpuTracking) Sw(2, c.V1 + 120, c.V0);
                // Word +128 is reduced by x >> 9, where x is the original +120 value, so the step
                // is half the first one. With x = 65536 it drops by 128.
                c.V0 = e.ReadU32(c.V1 + 128); if (Pgxp.CpuTracking) Lw(2, c.V1 + 128, c.V0);
                prev = c.A0;
                c.A0 = (uint)((int)c.A0 >> 9); if (Pgxp.CpuTracking) Sra(4, 4, 9, c.A0, prev);
                prev = c.V0;
                c.V0 = c.V0 - c.A0; if (Pgxp.CpuTracking) Sub(2, 2, 4, c.V0, prev, c.A0);
                e.WriteU32(c.V1 + 128, c.V0); if (Pgxp.CpuTracking) Sw(2, c.V1 + 128, c.V0);
                c.V0 = (uint)((int)c.A1 < 7 ? 1 : 0); if (Pgxp.CpuTracking) Slti(2, 5, 7, c.V0, c.A1);
                if (c.V0 == 0)
                {
                    break;
                }
                prev = c.A1;
                c.A1 = c.A1 + 1; if (Pgxp.CpuTracking) Addi(5, 5, 1, c.A1, prev);
            }
            prev = c.A1;
            // A1 leaves the routine at 8.
            c.A1 = c.A1 + 1; if (Pgxp.CpuTracking) Addi(5, 5, 1, c.A1, prev);
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80108F7C(RecompOne.Runtime.Context.CpuContext c, IMemory m)
    {
        var e = (PSMemory)m;
            uint prev;
            // A3 counts entries whose flag +11 was set, and A2 counts slots 0 to 6. A1 starts at
            // 8, so the slots read are +26 through +74, the same seven as in func_80108F08.
            c.A3 = 0; if (Pgxp.CpuTracking) Move(7, 0, c.A3);
            c.A2 = c.A3; if (Pgxp.CpuTracking) Move(6, 7, c.A2);
            c.V0 = 0x80060000; if (Pgxp.CpuTracking) Lui(2, c.V0);
            c.T1 = c.V0 - 22456; if (Pgxp.CpuTracking) Addi(9, 2, -22456, c.T1, c.V0);
            // T0 holds 255, the byte written to +2 of each flagged entry.
            c.T0 = 255; if (Pgxp.CpuTracking) Const(8, c.T0);
            c.A1 = 8; if (Pgxp.CpuTracking) Const(5, c.A1);
            while (true)
            {
                    Poll(c, m);
                c.V0 = c.A0 + c.A1; if (Pgxp.CpuTracking) Add(2, 4, 5, c.V0, c.A0, c.A1);
                { var address = c.V0 + 18; c.V0 = (uint)(short)e.ReadU16(address); if (Pgxp.CpuTracking) Lh(2, address, c.V0); }
                c.V1 = c.V0 << 1; if (Pgxp.CpuTracking) Sll(3, 2, 1, c.V1, c.V0);
                prev = c.V1;
                c.V1 = c.V1 + c.V0; if (Pgxp.CpuTracking) Add(3, 3, 2, c.V1, prev, c.V0);
                c.V0 = c.V1 << 4; if (Pgxp.CpuTracking) Sll(2, 3, 4, c.V0, c.V1);
                prev = c.V0;
                c.V0 = c.V0 - c.V1; if (Pgxp.CpuTracking) Sub(2, 2, 3, c.V0, prev, c.V1);
                prev = c.V0;
                c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) Sll(2, 2, 2, c.V0, prev);
                c.V1 = c.V0 + c.T1; if (Pgxp.CpuTracking) Add(3, 2, 9, c.V1, c.V0, c.T1);
                // A zero at +11 leaves the entry untouched. A nonzero value is a pending step that
                // this pass consumes.
                c.V0 = e.ReadU8(c.V1 + 11); if (Pgxp.CpuTracking) Invalidate(2);
                if (c.V0 != 0)
                {
                    // Byte +12 is read signed, and only its sign matters: zero or negative
                    // subtracts 0x4000 from word +128, positive adds it. Example: 0xFF reads as
                    // -1, so 0x10000 becomes 0xC000.
                    c.V0 = (uint)(sbyte)e.ReadU8(c.V1 + 12); if (Pgxp.CpuTracking) Invalidate(2);
                    prev = c.A3;
                    // A3 counts flagged entries whichever direction they move.
                    c.A3 = c.A3 + 1; if (Pgxp.CpuTracking) Addi(7, 7, 1, c.A3, prev);
                    if ((int)c.V0 <= 0)
                    {
                        e.WriteU8(c.V1 + 11, (byte)0); if (Pgxp.CpuTracking) InvalidateMem(c.V1 + 11, 0);
                        c.V0 = e.ReadU32(c.V1 + 128); if (Pgxp.CpuTracking) Lw(2, c.V1 + 128, c.V0);
                        prev = c.V0;
                        c.V0 = c.V0 - 0x4000; if (Pgxp.CpuTracking) Addi(2, 2, -16384, c.V0, prev);
                    }
                    else
                    {
                        e.WriteU8(c.V1 + 11, (byte)0); if (Pgxp.CpuTracking) InvalidateMem(c.V1 + 11, 0);
                        c.V0 = e.ReadU32(c.V1 + 128); if (Pgxp.CpuTracking) Lw(2, c.V1 + 128, c.V0);
                        prev = c.V0;
                        c.V0 = c.V0 + 0x4000; if (Pgxp.CpuTracking) Addi(2, 2, 0x4000, c.V0, prev);
                    }
                    // Both branches clear +11 before this write, so each flag moves the word
                    // exactly once. Both then also store 255 at +2.
                    e.WriteU32(c.V1 + 128, c.V0); if (Pgxp.CpuTracking) Sw(2, c.V1 + 128, c.V0);
                    e.WriteU8(c.V1 + 2, (byte)c.T0); if (Pgxp.CpuTracking) InvalidateMem(c.V1 + 2, c.T0);
                }
                prev = c.A2;
                c.A2 = c.A2 + 1; if (Pgxp.CpuTracking) Addi(6, 6, 1, c.A2, prev);
                c.V0 = (uint)((int)c.A2 < 7 ? 1 : 0); if (Pgxp.CpuTracking) Slti(2, 6, 7, c.V0, c.A2);
                if (c.V0 == 0)
                {
                    break;
                }
                prev = c.A1;
                c.A1 = c.A1 + 8; if (Pgxp.CpuTracking) Addi(5, 5, 8, c.A1, prev);
            }
            prev = c.A1;
            // A1 ends at 64.
            c.A1 = c.A1 + 8; if (Pgxp.CpuTracking) Addi(5, 5, 8, c.A1, prev);
            // +86 is considered only when at least one entry was flagged in this sweep.
            if (c.A3 != 0)
            {
                // ReadU16 zero-extends while the tracker is told of a signed load, but the zero
                // test gives the same result either way. A nonzero +86 is kept, so 17 is written
                // only over zero, such as the value func_80108E3C_stage2 leaves.
                c.V0 = e.ReadU16(c.A0 + 86); if (Pgxp.CpuTracking) Lh(2, c.A0 + 86, c.V0);
                if (c.V0 != 0)
                {
                    // V0 ends as 17 on both paths, whether or not +86 was written.
                    c.V0 = 17; if (Pgxp.CpuTracking) Const(2, c.V0);
                }
                else
                {
                    c.V0 = 17; if (Pgxp.CpuTracking) Const(2, c.V0);
                    e.WriteU16(c.A0 + 86, (ushort)c.V0); if (Pgxp.CpuTracking) Sh(2, c.A0 + 86, c.V0);
                }
            }
    }
}
