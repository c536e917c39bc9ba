/*
 * Three update routines that each read a shared 32-bit counter at address 0x800592F8 (0x80060000
 * minus 27912) and act on an object whose address arrives in A0. Below each routine's threshold
 * (432, 480 or 180) nothing happens. At exactly the threshold, object fields at +132, +84 and +140
 * are set and func_80015C88 is called with A0 = 0. Past it, a one-shot byte flag at +5 and the
 * word at +92 decide what is written and whether func_80029720 is called with the object. Each
 * routine works only through CpuContext registers and PSMemory, keeps RA in a 24-byte stack frame
 * across its calls, and mirrors each step to PgxpCpu when Pgxp.CpuTracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_ending
{
    /// <summary>
    /// Counter at 432 sets +140 to 11. Past 432, one call seeing +84 equal to 5 with the +5 flag
    /// clear sets +100 to 15 and bit 128 of +172. Any other call tests +92 against 24576.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80106208(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException for any other IMemory implementation, so all three
        // routines require PSMemory.
        var p = (PSMemory)m;
        uint sp = c.SP;
        // The 24-byte frame exists only to hold RA at SP+16, because both called routines are
        // entered with RA overwritten; the epilogue reloads it and releases the frame.
        c.SP = c.SP - 24u;
        // Each tracking call repeats the step just done, by register number: 2 is V0, 3 is V1, 4
        // is A0, 5 is A1, 29 is SP and 31 is RA.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-24), c.SP, sp);
        c.V0 = 0x80060000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V1 = p.ReadU32(c.V0 - 27912u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 - 27912u, c.V1);
        // The object moves to A1 because A0 is reused as the zero argument for func_80015C88.
        c.A1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
        uint frame = c.V1;
        // The compare is signed, so a counter with its top bit set, such as 0x80000000, reads as
        // negative and is treated as below 432.
        c.V0 = (uint)((int)c.V1 < 432 ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)432, c.V0, frame);
        p.WriteU32(c.SP + 16u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);
        // Counters under 432 go straight to the epilogue with no field touched.
        if (c.V0 == 0u)
        {
            c.V0 = 432u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            bool atEnd = c.V1 == c.V0;
            // This 5 is the comparand for +84 on the past-threshold path; the at-threshold path
            // overwrites V0 with 11 before using it.
            c.V0 = 5u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (atEnd)
            {
                c.A0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                c.V0 = 11u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // At exactly 432: +132 and the halfword +84 are cleared and +140 becomes 11 before
                // the call.
                p.WriteU32(c.A1 + 132u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A1 + 132u, 0u);
                p.WriteU16(c.A1 + 84u, (ushort)0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.A1 + 84u, 0u);
                p.WriteU32(c.A1 + 140u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 140u, c.V0);
                // RA is set to a fixed return address right before each call, so the stack copy
                // saved earlier is what returns control to this routine's caller.
                c.RA = 0x80106248u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80015C88(c, m);
            }
            else
            {
                bool finished = false;
                // The halfword read is zero-extended, so only a stored value of exactly 5 matches.
                c.V1 = p.ReadU16(c.A1 + 84u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A1 + 84u, c.V1);
                if (c.V1 == c.V0)
                {
                    c.V0 = p.ReadU8(c.A1 + 5u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    bool flagClear = c.V0 == 0u;
                    c.V0 = 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // One-shot latch: the first qualifying call sets +5 to 1, so later calls skip
                    // this block. Example: +172 holding 0x05 becomes 0x85. Setting finished skips
                    // the +92 test for that call only.
                    if (flagClear)
                    {
                        p.WriteU8(c.A1 + 5u, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 5u, c.V0);
                        c.V0 = p.ReadU32(c.A1 + 172u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 172u, c.V0);
                        c.V1 = 15u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                        p.WriteU32(c.A1 + 100u, c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A1 + 100u, c.V1);
                        uint flags = c.V0;
                        c.V0 = c.V0 | 128u;
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)128, c.V0, flags);
                        p.WriteU32(c.A1 + 172u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 172u, c.V0);
                        finished = true;
                    }
                }
                // Reached when +84 is not 5, when the +5 flag was already set, or on any call
                // after the latch fired.
                if (!finished)
                {
                    c.V0 = p.ReadU32(c.A1 + 92u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 92u, c.V0);
                    uint position = c.V0;
                    // Signed test; a +92 value of 24576 or more calls func_80029720 with the
                    // object, and anything smaller does nothing.
                    c.V0 = (uint)((int)c.V0 < 24576 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)24576, c.V0, position);
                    if (c.V0 == 0u)
                    {
                        c.A0 = c.A1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 5, c.A0);
                        c.RA = 0x801062A8u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_80029720(c, m);
                    }
                }
            }
        }
        // RA comes back from the stack because the calls above replaced it.
        c.RA = p.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16u, c.RA);
        uint spEnd = c.SP;
        c.SP = c.SP + 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, spEnd);
        return;
    }
    
    /// <summary>
    /// Counter at 480 sets +140 to 12 and starts a 16-step countdown at +86. Past 480, the
    /// countdown runs, the +5 latch fires once +84 reaches 4, and +92 decides between func_80029720
    /// and incrementing +100.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801062B8(CpuContext c, IMemory m)
    {
        var p = (PSMemory)m;
        // The object stays in V1 for the whole routine, while A0 first holds the counter and then
        // the zero call argument.
        c.V1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(3, 4, c.V1);
        c.V0 = 0x80060000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.A0 = p.ReadU32(c.V0 - 27912u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 - 27912u, c.A0);
        uint sp = c.SP;
        c.SP = c.SP - 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-24), c.SP, sp);
        uint frame = c.A0;
        c.V0 = (uint)((int)c.A0 < 480 ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, (short)480, c.V0, frame);
        p.WriteU32(c.SP + 16u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);
        // Counters under 480, including ones with the top bit set (signed compare), leave
        // everything unchanged.
        if (c.V0 == 0u)
        {
            c.V0 = 480u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            bool atEnd = c.A0 == c.V0;
            // A0 is zeroed before the branch; only the at-threshold call reads it, and the other
            // call reloads A0 with the object.
            c.A0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            if (atEnd)
            {
                // At exactly 480: +140 becomes 12, +132 and +84 are cleared, and the halfword +86
                // is loaded with 16.
                c.V0 = 12u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                p.WriteU32(c.V1 + 140u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 140u, c.V0);
                c.V0 = 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                p.WriteU32(c.V1 + 132u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V1 + 132u, 0u);
                p.WriteU16(c.V1 + 84u, (ushort)0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V1 + 84u, 0u);
                p.WriteU16(c.V1 + 86u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 86u, c.V0);
                c.RA = 0x801062FCu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80015C88(c, m);
            }
            else
            {
                c.V0 = p.ReadU16(c.V1 + 86u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 + 86u, c.V0);
                uint timer = c.V0;
                c.V0 = c.V0 - 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-1), c.V0, timer);
                // The decrement is stored only when the old value was nonzero, so 0 never wraps to
                // 0xFFFF; once at 0 the countdown stays there and +100 is not rewritten by it.
                if (timer != 0u)
                {
                    p.WriteU16(c.V1 + 86u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 86u, c.V0);
                    uint remaining = c.V0;
                    c.V0 = c.V0 & 65535u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)65535, c.V0, remaining);
                    // Example: +86 holding 1 stores 0, which writes 8 to +100; holding 16 stores
                    // 15 and writes nothing.
                    bool expired = c.V0 == 0u;
                    c.V0 = 8u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (expired)
                    {
                        p.WriteU32(c.V1 + 100u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 100u, c.V0);
                    }
                }
                bool finished = false;
                c.V0 = p.ReadU16(c.V1 + 84u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 + 84u, c.V0);
                uint state = c.V0;
                // Unsigned test: any +84 value of 4 or more takes the latch check.
                c.V0 = (uint)(c.V0 < 4u ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)4, c.V0, state);
                if (c.V0 == 0u)
                {
                    c.V0 = p.ReadU8(c.V1 + 5u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    bool flagClear = c.V0 == 0u;
                    c.V0 = 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // Setting the latch skips both the +92 test and the +100 increment for this
                    // call.
                    if (flagClear)
                    {
                        p.WriteU8(c.V1 + 5u, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 5u, c.V0);
                        finished = true;
                    }
                }
                if (!finished)
                {
                    c.V0 = p.ReadU32(c.V1 + 92u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 92u, c.V0);
                    uint position = c.V0;
                    // At 28672 or more, func_80029720 is called with the object; below it +100 is
                    // incremented instead. Example: the call where the countdown writes 8 can also
                    // reach here and leave +100 at 9.
                    c.V0 = (uint)((int)c.V0 < 28672 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)28672, c.V0, position);
                    if (c.V0 == 0u)
                    {
                        c.A0 = c.V1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 3, c.A0);
                        c.RA = 0x80106370u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_80029720(c, m);
                    }
                    else
                    {
                        c.V0 = p.ReadU32(c.V1 + 100u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 100u, c.V0);
                        uint speed = c.V0;
                        c.V0 = c.V0 + 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, speed);
                        p.WriteU32(c.V1 + 100u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 100u, c.V0);
                    }
                }
            }
        }
        // RA comes back from the stack because the calls above replaced it.
        c.RA = p.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16u, c.RA);
        uint spEnd = c.SP;
        c.SP = c.SP + 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, spEnd);
        return;
    }
    
    /// <summary>
    /// Counter at 180 sets +140 to 19. Past 180, +84 equal to 5 with the +5 flag clear writes 48 to
    /// +100 and sets the flag. Once the flag is set, +92 decides whether func_80029720 is called.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80106398(CpuContext c, IMemory m)
    {
        var p = (PSMemory)m;
        uint sp = c.SP;
        c.SP = c.SP - 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-24), c.SP, sp);
        c.V0 = 0x80060000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V1 = p.ReadU32(c.V0 - 27912u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 - 27912u, c.V1);
        c.A1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
        uint frame = c.V1;
        c.V0 = (uint)((int)c.V1 < 180 ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)180, c.V0, frame);
        p.WriteU32(c.SP + 16u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);
        // Counters under 180, or with the top bit set, leave the object unchanged.
        if (c.V0 == 0u)
        {
            c.V0 = 180u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            bool atEnd = c.V1 == c.V0;
            // A0 is zeroed for the at-threshold call; the other call reloads A0 with the object.
            c.A0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            if (atEnd)
            {
                // At exactly 180: +132 and +84 are cleared and +140 becomes 19 before the call.
                c.V0 = 19u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                p.WriteU32(c.A1 + 132u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A1 + 132u, 0u);
                p.WriteU16(c.A1 + 84u, (ushort)0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.A1 + 84u, 0u);
                p.WriteU32(c.A1 + 140u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 140u, c.V0);
                c.RA = 0x801063D4u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80015C88(c, m);
            }
            else
            {
                c.V0 = p.ReadU8(c.A1 + 5u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                bool flagSet = c.V0 != 0u;
                // 32767 serves only the flag-set path, as the limit compared against +92.
                c.V0 = 32767u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (!flagSet)
                {
                    c.V1 = p.ReadU16(c.A1 + 84u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A1 + 84u, c.V1);
                    c.V0 = 5u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // While the flag is clear, calls where +84 is not 5 do nothing; the first call
                    // that sees 5 writes 48 to +100 and sets the flag.
                    bool matches = c.V1 == c.V0;
                    c.V0 = 48u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (matches)
                    {
                        p.WriteU32(c.A1 + 100u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 100u, c.V0);
                        c.V0 = 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        p.WriteU8(c.A1 + 5u, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 5u, c.V0);
                    }
                }
                else
                {
                    c.V1 = p.ReadU32(c.A1 + 92u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 92u, c.V1);
                    uint limit = c.V0;
                    uint position = c.V1;
                    // The limit is the left operand, so this is a strict test: only a +92 value of
                    // 32768 or more calls func_80029720, and a value with its top bit set is
                    // negative and never does.
                    c.V0 = (uint)((int)limit < (int)position ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, limit, position);
                    if (c.V0 != 0u)
                    {
                        c.A0 = c.A1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 5, c.A0);
                        c.RA = 0x80106428u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_80029720(c, m);
                    }
                }
            }
        }
        // RA comes back from the stack because the calls above replaced it.
        c.RA = p.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16u, c.RA);
        uint spEnd = c.SP;
        c.SP = c.SP + 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, spEnd);
        return;
    }
}
