/*
 * Four routines run as register-level code on a CpuContext and PSMemory. Each takes an object
 * record in A0, and three of them also read a shared record at a fixed base address minus 22520.
 * func_8010E470 and func_8010E3E0 compare the object's byte +6 with the shared byte +36. When
 * their conditions hold, they load a starting state into +5, +96 and the +128 to +164 fields, and
 * func_8010E3E0 then goes on through Dispatcher.Call. func_8010E4DC_stage8 steps that state on
 * each call: it counts +144 down, advances frame +140, and reloads +128 and +144 from a table
 * chosen by +132. func_8010E588_stage8 writes the byte +6 that the compare steps read, and each
 * Pgxp call repeats the adjacent operation by register number only while Pgxp.CpuTracking is on.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;
using ImGuiNET;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage8
{
    /// <summary>
    /// Nothing is written unless the word at +120 is zero. It proceeds if the object's byte +6
    /// equals the shared byte +36, or, when they differ, if the shared halfword +24 is not 2. The
    /// 24-byte frame keeps the caller's RA at SP+16, because RA is overwritten before
    /// Dispatcher.Call and would otherwise be lost on return.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010E3E0(CpuContext c, IMemory m)
    {
        PSMemory e = (PSMemory)(object)m;
        uint oldSp = c.SP;
        c.SP = c.SP - 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-24), c.SP, oldSp);
        e.WriteU32(c.SP + 16u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);

        c.V0 = e.ReadU32(c.A0 + 120u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 120u, c.V0);
        uint busy = c.V0;
        c.V0 = 2147876864u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);

        if (busy == 0u)
        {
            uint upper = c.V0;
            c.A2 = c.V0 - 22520u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 2, (short)(-22520), c.A2, upper);
            c.V1 = e.ReadU8(c.A0 + 6u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = e.ReadU8(c.A2 + 36u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);

            bool proceed;
            if (c.V1 == c.V0)
            {
                c.V0 = 2u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                proceed = true;
            }
            else
            {
                c.V0 = 2u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.V1 = e.ReadU16(c.A2 + 24u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A2 + 24u, c.V1);
                // This is the only way proceed becomes false: the bytes differ and the halfword at
                // +24 equals 2, which leaves the object untouched.
                proceed = c.V1 != c.V0;
            }

            if (proceed)
            {
                // A1 stays negated, so at the dispatched call A1 holds -A1, A2 still holds the
                // shared base and V0 holds 28.
                uint original = c.A1;
                c.A1 = 0u - original;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 0, 5, c.A1, 0u, original);
                c.V0 = 4u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                e.WriteU8(c.A0 + 5u, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 5u, c.V0);

                // Word +96 becomes three times the negated A1 through a shift plus an add,
                // wrapping as unsigned. For example, A1 = 5 gives -5, then -10 + -5 = -15
                // (0xFFFFFFF1).
                uint negated = c.A1;
                c.V0 = negated << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 1, c.V0, negated);
                uint doubled = c.V0;
                c.V0 = doubled + negated;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, doubled, negated);
                e.WriteU32(c.A0 + 96u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 96u, c.V0);

                // These seed the fields func_8010E4DC_stage8 steps: +132 picks the table entry,
                // +136 is the last frame, +140 restarts at frame 0 and +144 is the countdown. +156
                // gets 28.
                c.V0 = 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                e.WriteU32(c.A0 + 132u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 132u, c.V0);
                c.V0 = 6u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                e.WriteU32(c.A0 + 136u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 136u, c.V0);
                c.V0 = 4u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                e.WriteU32(c.A0 + 144u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 144u, c.V0);
                c.V0 = 28u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                e.WriteU32(c.A0 + 140u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 140u, 0u);
                e.WriteU32(c.A0 + 156u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 156u, c.V0);

                // RA is set to a fixed return address for the dispatched call, and the caller's
                // value is reloaded from the stack afterwards.
                c.RA = 2148590688u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                Dispatcher.Call(c, m, 2148590984u);
            }
        }

        // Both paths meet here, so the exit taken when +120 is nonzero also restores RA and
        // releases the 24 bytes.
        c.RA = e.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16u, c.RA);
        uint frameSp = c.SP;
        c.SP = c.SP + 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, frameSp);
    }

    /// <summary>
    /// A leaf routine with no stack frame that returns its result in V0: 1 after starting, 0
    /// otherwise. Starting needs the object's byte +6 to differ from the shared byte +36 and the
    /// shared byte +45 to be zero. Equal bytes skip the +45 read and return 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010E470(CpuContext c, IMemory m)
    {
        PSMemory e = (PSMemory)(object)m;
        c.V0 = 2147876864u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint upper = c.V0;
        c.A1 = c.V0 - 22520u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 2, (short)(-22520), c.A1, upper);
        c.V1 = e.ReadU8(c.A0 + 6u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.V0 = e.ReadU8(c.A1 + 36u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);

        bool start = false;
        if (c.V1 != c.V0)
        {
            c.V0 = e.ReadU8(c.A1 + 45u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            start = c.V0 == 0u;
            // V0 is set to 1 whether or not start holds, and only the start path keeps it as the
            // return value.
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }

        if (!start)
        {
            c.V0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            return;
        }

        // Compared with func_8010E3E0, this start also clears +128, sets +164, leaves +156 alone
        // and makes no onward call.
        c.V1 = 3u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        e.WriteU8(c.A0 + 5u, (byte)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 5u, c.V1);
        c.V1 = 2u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        e.WriteU32(c.A0 + 164u, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 + 164u, c.V1);
        c.V1 = 14u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        e.WriteU32(c.A0 + 132u, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 + 132u, c.V1);
        c.V1 = 13u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        e.WriteU32(c.A0 + 136u, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 + 136u, c.V1);
        c.V1 = 8u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        e.WriteU32(c.A0 + 96u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 96u, 0u);
        e.WriteU32(c.A0 + 140u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 140u, 0u);
        e.WriteU32(c.A0 + 144u, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 + 144u, c.V1);
        e.WriteU32(c.A0 + 128u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 128u, 0u);
    }

    /// <summary>
    /// S0 holds the object pointer across Dispatcher.Call. The caller's S0 and RA are saved at
    /// SP+16 and SP+20 and restored before return.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010E4DC_stage8(CpuContext c, IMemory m)
    {
        PSMemory e = (PSMemory)(object)m;
        uint oldSp = c.SP;
        c.SP = c.SP - 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-24), c.SP, oldSp);
        e.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        e.WriteU32(c.SP + 20u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20u, c.RA);

        // The countdown at +144 is decremented and stored on every call, and expiry is detected
        // when the result wraps to 0xFFFFFFFF, meaning the old value was 0. A loaded count n
        // therefore lasts n+1 calls: 1 becomes 0 without expiring, then -1 expires.
        c.V0 = e.ReadU32(c.S0 + 144u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 144u, c.V0);
        c.V1 = uint.MaxValue;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        uint timer = c.V0;
        c.V0 = c.V0 - 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-1), c.V0, timer);
        bool expired = c.V0 == c.V1;
        e.WriteU32(c.S0 + 144u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 144u, c.V0);

        if (expired)
        {
            // On expiry the frame +140 is incremented. When the old frame equals +136, it is reset
            // to 0 and Dispatcher.Call runs with the object in A0; for example, +136 = 13 and
            // frame 13 goes to 14, then to 0.
            c.V0 = e.ReadU32(c.S0 + 140u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 140u, c.V0);
            c.V1 = e.ReadU32(c.S0 + 136u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 136u, c.V1);
            c.A0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
            uint frame = c.V0;
            c.V0 = c.V0 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, frame);
            bool lastFrame = c.A0 == c.V1;
            e.WriteU32(c.S0 + 140u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 140u, c.V0);

            if (lastFrame)
            {
                e.WriteU32(c.S0 + 140u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 140u, 0u);
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                c.RA = 2148590884u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                Dispatcher.Call(c, m, 2148590984u);
            }

            // +132 and +140 are read after any dispatched call, so values the callee stores there
            // take effect. The table base is a fixed address minus 30256, and each word in it
            // points to two-byte records indexed by frame. For example, +132 = 14 and +140 = 2
            // read the word at base+56, then the bytes at that pointer +4 and +5.
            c.A0 = 2148663296u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            uint tableUpper = c.A0;
            c.A0 = c.A0 - 30256u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)(-30256), c.A0, tableUpper);

            c.V1 = e.ReadU32(c.S0 + 132u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 132u, c.V1);
            c.V0 = e.ReadU32(c.S0 + 140u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 140u, c.V0);
            uint animation = c.V1;
            c.V1 = c.V1 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, animation);
            uint entryOffset = c.V1;
            uint table = c.A0;
            c.V1 = entryOffset + table;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, entryOffset, table);
            uint address1 = c.V1;
            c.V1 = e.ReadU32(address1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, address1, c.V1);
            uint frameIndex = c.V0;
            c.V0 = c.V0 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, frameIndex);
            uint frameOffset = c.V0;
            uint frames = c.V1;
            c.V0 = frameOffset + frames;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, frameOffset, frames);

            // +132 and +140 are reloaded and the record address is recomputed. The record's first
            // byte goes to +128, and its second byte at offset 1 becomes the new countdown at
            // +144.
            c.V1 = e.ReadU32(c.S0 + 132u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 132u, c.V1);
            c.V0 = e.ReadU8(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            animation = c.V1;
            c.V1 = c.V1 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, animation);
            entryOffset = c.V1;
            table = c.A0;
            c.V1 = entryOffset + table;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, entryOffset, table);
            e.WriteU32(c.S0 + 128u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 128u, c.V0);

            c.V0 = e.ReadU32(c.S0 + 140u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 140u, c.V0);
            uint address2 = c.V1;
            c.V1 = e.ReadU32(address2);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, address2, c.V1);
            frameIndex = c.V0;
            c.V0 = c.V0 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, frameIndex);
            frameOffset = c.V0;
            frames = c.V1;
            c.V0 = frameOffset + frames;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, frameOffset, frames);
            c.V0 = e.ReadU8(c.V0 + 1u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            e.WriteU32(c.S0 + 144u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 144u, c.V0);
        }

        c.RA = e.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20u, c.RA);
        c.S0 = e.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        uint frameSp = c.SP;
        c.SP = c.SP + 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, frameSp);
    }

    /// <summary>
    /// A leaf routine that returns early, leaving +6 unchanged, when bit 7 (0x80) of the flags word
    /// +148 is set.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010E588_stage8(CpuContext c, IMemory m)
    {
        PSMemory e = (PSMemory)(object)m;
        c.A1 = e.ReadU32(c.A0 + 148u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A0 + 148u, c.A1);
        uint flags = c.A1;
        c.V0 = c.A1 & 128u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 5, (ushort)128, c.V0, flags);
        bool locked = c.V0 != 0u;
        c.V0 = 2147876864u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        if (locked)
        {
            return;
        }

        // The difference between +88 and the shared word at offset 0 is tested as a signed value,
        // so results that wrap past the top bit count as negative.
        c.V1 = e.ReadU32(c.A0 + 88u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 88u, c.V1);
        uint address3 = c.V0 - 22520u;
        c.V0 = e.ReadU32(address3);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address3, c.V0);
        uint ownX = c.V1;
        uint targetX = c.V0;
        c.V1 = ownX - targetX;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, ownX, targetX);

        // Byte +6 takes bit 6 of the flags when the difference is positive and its inverse when
        // the difference is zero or negative. For example, flags 0x40 give 1 for a difference of
        // 10 and 0 for -3 or 0, while flags 0 give 0 and 1.
        c.V0 = flags >> 6;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 5, 6, c.V0, flags);
        if ((int)c.V1 <= 0)
        {
            uint shifted = c.V0;
            c.V0 = c.V0 ^ 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)1, c.V0, shifted);
        }
        uint facing = c.V0;
        c.V0 = c.V0 & 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)1, c.V0, facing);
        e.WriteU8(c.A0 + 6u, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 6u, c.V0);
    }
}
