/*
 * Updates a game object whose address arrives in A0, working on emulated PlayStation memory
 * through PSMemory and mirroring each register and memory change to PgxpCpu whenever
 * Pgxp.CpuTracking is on. func_8010D5B4 moves a pointer at +124 forward by 2 bytes and counts down
 * a 16-bit field at +86. When that count reaches zero it writes fixed values to object fields and
 * to globals near 0x80120000, copies two bytes read through a pointer stored at 0x8011794C, and
 * calls CastlevaniaChronicles_main.func_80015C88. func_8010D68C is a leaf that writes a similar
 * set of values directly. func_8010D6A0_stage7 repeats its steps from the store to 0x80120D04
 * onward, so it relies on V0, V1 and A0 being set by whoever enters it.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage7
{
    /// <summary>
    /// Keeps the MIPS calling convention on the emulated stack: S0 and RA are spilled into a
    /// 24-byte frame, S0 holds the object address across both calls, and both are reloaded before
    /// the frame is released. The countdown at +86 decides whether only the pointer update happens
    /// or the full set of writes and the call follow.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010D5B4(CpuContext c, IMemory m)
    {
        // The cast assumes m is a PSMemory; any other IMemory throws InvalidCastException here.
        PSMemory e = (PSMemory)m;
        uint oldSp = c.SP;
        c.SP -= 24u;
        // Each PgxpCpu call after a step repeats that step's register numbers and results (29 is
        // SP, 16 S0, 31 RA, 2 V0, 3 V1, 4 A0, 5 A1) so precision tracking follows the same data;
        // with tracking off these blocks do nothing.
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, -24, c.SP, oldSp);
        }
        // sw
        e.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        }
        // move
        c.S0 = c.A0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(16, 4, c.S0);
        }
        // sw
        e.WriteU32(c.SP + 20u, c.RA);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(31, c.SP + 20u, c.RA);
        }
        // lw
        c.V0 = e.ReadU32(c.S0 + 124u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.S0 + 124u, c.V0);
        }
        // A zero pointer at +124 makes func_8010A0A8 run first; in either case func_8010A174 then
        // runs with the object in A0.
        if (c.V0 == 0u)
        {
            // RA is loaded with 0x8010D5DC, the value a MIPS jal at this point would leave, so the
            // callee sees the same RA.
            c.RA = 2148586972u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            // A0 still holds the object here, since S0 was copied from it and A0 is not changed
            // before the call.
            func_8010A0A8(c, m);
        }
        // move
        c.A0 = c.S0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(4, 16, c.A0);
        }
        // jal
        c.RA = 2148586980u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        // The word at +124 is read again after this call rather than reused, since either callee
        // may have written it.
        func_8010A174(c, m);
        // lw
        c.V0 = e.ReadU32(c.S0 + 124u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.S0 + 124u, c.V0);
        }
        // lhu
        c.V1 = e.ReadU16(c.S0 + 86u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lh(3, c.S0 + 86u, c.V1);
        }
        // addiu
        uint __rhs = c.V0;
        // The pointer from +124 advances by 2 bytes, for example 0x80150000 becomes 0x80150002; it
        // is written back in both branches below.
        c.V0 = c.V0 + 2u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(2, 2, (short)2, c.V0, __rhs);
        }
        // addiu
        uint __rhs1 = c.V1;
        // The 16-bit countdown at +86 drops by one and is stored as a halfword; a stored 1 becomes
        // 0 and takes the else branch.
        c.V1 = c.V1 - 1u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(3, 3, -1, c.V1, __rhs1);
        }
        // sh
        e.WriteU16(c.S0 + 86u, (ushort)c.V1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(3, c.S0 + 86u, c.V1);
        }
        // andi
        uint __rhs2 = c.V1;
        // Masking to 16 bits makes the test match the stored halfword: a count of 0 gives
        // 0xFFFFFFFF, stored and tested as 0xFFFF, so it wraps instead of entering the else
        // branch.
        c.V1 = c.V1 & 65535u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Andi(3, 3, 65535, c.V1, __rhs2);
        }
        // bnez
        if (c.V1 != 0u)
        {
            // sw
            e.WriteU32(c.S0 + 124u, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.S0 + 124u, c.V0);
            }
        }
        else
        {
            // sw
            e.WriteU32(c.S0 + 124u, c.V0);
            // Only this branch, taken when the countdown has just reached zero, goes on past the
            // pointer store to the writes and the call below.
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.S0 + 124u, c.V0);
            }
            // lui
            c.V0 = 393216u;
            // Word +100 of the object is set to 0x60000.
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            // sw
            e.WriteU32(c.S0 + 100u, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.S0 + 100u, c.V0);
            }
            // lui
            c.V0 = 2148663296u;
            // 0x80120000 is the base for the following globals; the offsets -524 and -538 reach
            // 0x8011FDF4, cleared to 0, and 0x8011FDE6, set to 4.
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            // lui
            c.V1 = 2148663296u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(3, c.V1);
            }
            // sh
            e.WriteU16(c.V0 - 524u, (ushort)0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(0, c.V0 - 524u, 0u);
            }
            // li
            c.V0 = 4u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            // sh
            e.WriteU16(c.V1 - 538u, (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.V1 - 538u, c.V0);
            }
            // lui
            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            // lui
            c.A0 = 2148663296u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(4, c.A0);
            }
            // lui
            c.V1 = 2148597760u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(3, c.V1);
            }
            // sh
            e.WriteU16(c.V0 + 3324u, (ushort)0);
            // Halfword 0x80120CFC is cleared; A0 was loaded with 0x80120000 so that 0x80120CE0 can
            // be incremented next.
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(0, c.V0 + 3324u, 0u);
            }
            // lhu
            c.V0 = e.ReadU16(c.A0 + 3296u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(2, c.A0 + 3296u, c.V0);
            }
            // lw
            uint __address = c.V1 + 31052u;
            // The word at 0x8011794C is used as a byte address: its first byte goes to word +116
            // of the object and the next byte to halfword 0x80120CE4.
            c.V1 = e.ReadU32(__address);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, __address, c.V1);
            }
            // addiu
            uint __rhs3 = c.V0;
            // Halfword 0x80120CE0 gains one; as a 16-bit store it wraps from 0xFFFF to 0.
            c.V0 = c.V0 + 1u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 2, (short)1, c.V0, __rhs3);
            }
            // sh
            e.WriteU16(c.A0 + 3296u, (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.A0 + 3296u, c.V0);
            }
            // lbu
            c.V0 = e.ReadU8(c.V1);
            if (Pgxp.CpuTracking)
            {
                // Byte loads only invalidate the destination register's PGXP state rather than
                // mirroring a load.
                PgxpCpu.Invalidate(2);
            }
            // li
            c.A0 = 8u;
            // A0 = 8 is the argument for func_80015C88; A0 is not written again before that call.
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(4, c.A0);
            }
            // sw
            e.WriteU32(c.S0 + 116u, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.S0 + 116u, c.V0);
            }
            // lbu
            c.A1 = e.ReadU8(c.V1 + 1u);
            // A1 carries the second byte until the final halfword store at 0x80120CE4.
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(5);
            }
            // lw
            c.V0 = e.ReadU32(c.S0 + 144u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.S0 + 144u, c.V0);
            }
            // li
            c.V1 = 4294950911u;
            // 0xFFFFBFFF clears only bit 14 of the word at +144: 0x00006001 becomes 0x00002001.
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(3, c.V1);
            }
            // sw
            e.WriteU32(c.S0 + 148u, 0u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(0, c.S0 + 148u, 0u);
            }
            // and
            uint __lhs7 = c.V0;
            uint __rhs4 = c.V1;
            c.V0 = __lhs7 & __rhs4;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Bitwise(2, 2, 3, c.V0, __lhs7, __rhs4);
            }
            // lui
            c.V1 = 2148663296u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(3, c.V1);
            }
            // sw
            e.WriteU32(c.S0 + 144u, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.S0 + 144u, c.V0);
            }
            // li
            c.V0 = 2u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            // sh
            e.WriteU16(c.V1 + 3298u, (ushort)c.V0);
            // Halfword 0x80120CE2 is set to 2; V1 was reloaded with 0x80120000 because it held the
            // mask before.
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.V1 + 3298u, c.V0);
            }
            // lui
            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            // sh
            e.WriteU16(c.V0 + 3300u, (ushort)c.A1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(5, c.V0 + 3300u, c.A1);
            }
            // jal
            c.RA = 2148587132u;
            // RA = 0x8010D67C is what jal would leave before func_80015C88; this call is the last
            // step of the zero-count path.
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            CastlevaniaChronicles_main.func_80015C88(c, m);
        }
        // lw
        c.RA = e.ReadU32(c.SP + 20u);
        // RA and S0 are reloaded from the frame only after all calls, since each call overwrote RA
        // and the caller expects S0 back unchanged.
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, c.SP + 20u, c.RA);
        }
        // lw
        c.S0 = e.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        }
        // jr
        // addiu
        uint oldSp1 = c.SP;
        c.SP = c.SP + 24u;
        // Releasing the 24 bytes returns SP to its entry value.
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, (short)24, c.SP, oldSp1);
        }
    }

    /// <summary>
    /// Leaf routine with no stack frame that takes an object address in A0 and writes the same
    /// globals and object fields as the zero-count path of func_8010D5B4. It differs in that it
    /// also clears byte +5 and halfword +86, writes 0x10000 into words 0x80120D00 and 0x80120D04,
    /// and sets rather than clears a bit of +144. It also leaves out 0x80120CE0, 0x80120CE2, +100
    /// and the call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010D68C(CpuContext c, IMemory m)
    {
        PSMemory e = (PSMemory)m;
        // lui
        c.V0 = 2148663296u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }
        // lui
        c.V1 = 65536u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(3, c.V1);
        }
        // sb
        e.WriteU8(c.A0 + 5u, (byte)0);
        // A byte store has no PGXP value to carry, so the target memory is invalidated instead.
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.A0 + 5u, 0u);
        }
        // sw
        e.WriteU32(c.V0 + 3328u, c.V1);
        // V1 = 0x10000 stays in the register so the same value also lands in 0x80120D04 below; V0
        // is reloaded only to rebuild the 0x80120000 base.
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(3, c.V0 + 3328u, c.V1);
        }
        // lui
        c.V0 = 2148663296u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }
        // sw
        e.WriteU32(c.V0 + 3332u, c.V1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(3, c.V0 + 3332u, c.V1);
        }
        // lui
        c.V0 = 2148663296u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }
        // lui
        c.A1 = 2148663296u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(5, c.A1);
        }
        // sh
        e.WriteU16(c.V0 - 524u, (ushort)0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(0, c.V0 - 524u, 0u);
        }
        // lw
        c.V0 = e.ReadU32(c.A0 + 144u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.A0 + 144u, c.V0);
        }
        // li
        c.V1 = 4u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(3, c.V1);
        }
        // sh
        e.WriteU16(c.A0 + 86u, (ushort)0);
        // The countdown at +86 is zeroed outright here.
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(0, c.A0 + 86u, 0u);
        }
        // sh
        e.WriteU16(c.A1 - 538u, (ushort)c.V1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(3, c.A1 - 538u, c.V1);
        }
        // ori
        uint __lhs = c.V0;
        c.V0 = c.V0 | 8192u;
        // Setting bit 13 keeps every other bit: 0x00000001 becomes 0x00002001.
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Ori(2, 2, 8192, c.V0, __lhs);
        }
        // sw
        e.WriteU32(c.A0 + 144u, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.A0 + 144u, c.V0);
        }
        // lui
        c.V0 = 2148597760u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }
        // lw
        c.V1 = e.ReadU32(c.V0 + 31052u);
        // As in func_8010D5B4, the word at 0x8011794C is a byte address whose first two bytes are
        // copied, to +116 and then to 0x80120CE4.
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(3, c.V0 + 31052u, c.V1);
        }
        // lui
        c.V0 = 2148663296u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }
        // sh
        e.WriteU16(c.V0 + 3324u, (ushort)0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(0, c.V0 + 3324u, 0u);
        }
        // lbu
        c.V0 = e.ReadU8(c.V1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(2);
        }
        // sw
        e.WriteU32(c.A0 + 116u, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.A0 + 116u, c.V0);
        }
        // lbu
        c.V1 = e.ReadU8(c.V1 + 1u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(3);
        }
        // lui
        c.V0 = 2148663296u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }
        // sw
        e.WriteU32(c.A0 + 148u, 0u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(0, c.A0 + 148u, 0u);
        }
        // sh
        e.WriteU16(c.V0 + 3300u, (ushort)c.V1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(3, c.V0 + 3300u, c.V1);
        }
    }

    /// <summary>
    /// Expects V0 to hold a base for the first store, V1 the word written at V0 + 3332, and A0 the
    /// object address, none of which it sets before use. From that store on its steps match
    /// func_8010D68C exactly, so a caller that preloads V0 = 0x80120000 and V1 = 0x10000 gets the
    /// same result minus the byte at +5 and the word 0x80120D00.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010D6A0_stage7(CpuContext c, IMemory m)
    {
        PSMemory e = (PSMemory)m;
        // sw
        e.WriteU32(c.V0 + 3332u, c.V1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(3, c.V0 + 3332u, c.V1);
        }
        // lui
        c.V0 = 2148663296u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }
        // lui
        c.A1 = 2148663296u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(5, c.A1);
        }
        // sh
        e.WriteU16(c.V0 - 524u, (ushort)0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(0, c.V0 - 524u, 0u);
        }
        // lw
        c.V0 = e.ReadU32(c.A0 + 144u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.A0 + 144u, c.V0);
        }
        // li
        c.V1 = 4u;
        // V1 is overwritten with 4 right after the first store, so the incoming V1 is used only
        // once.
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(3, c.V1);
        }
        // sh
        e.WriteU16(c.A0 + 86u, (ushort)0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(0, c.A0 + 86u, 0u);
        }
        // sh
        e.WriteU16(c.A1 - 538u, (ushort)c.V1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(3, c.A1 - 538u, c.V1);
        }
        // ori
        uint __lhs = c.V0;
        c.V0 = c.V0 | 8192u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Ori(2, 2, 8192, c.V0, __lhs);
        }
        // sw
        e.WriteU32(c.A0 + 144u, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.A0 + 144u, c.V0);
        }
        // lui
        c.V0 = 2148597760u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }
        // lw
        c.V1 = e.ReadU32(c.V0 + 31052u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(3, c.V0 + 31052u, c.V1);
        }
        // lui
        c.V0 = 2148663296u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }
        // sh
        e.WriteU16(c.V0 + 3324u, (ushort)0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(0, c.V0 + 3324u, 0u);
        }
        // lbu
        c.V0 = e.ReadU8(c.V1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(2);
        }
        // sw
        e.WriteU32(c.A0 + 116u, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.A0 + 116u, c.V0);
        }
        // lbu
        c.V1 = e.ReadU8(c.V1 + 1u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(3);
        }
        // lui
        c.V0 = 2148663296u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }
        // sw
        e.WriteU32(c.A0 + 148u, 0u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(0, c.A0 + 148u, 0u);
        }
        // sh
        e.WriteU16(c.V0 + 3300u, (ushort)c.V1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(3, c.V0 + 3300u, c.V1);
        }
    }
}
