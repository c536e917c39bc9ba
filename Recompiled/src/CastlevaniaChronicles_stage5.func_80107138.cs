/*
 * Updates an object whose address arrives in A0. It stores a scaled, signed distance between the
 * object's word at +88 and a shared record, and keeps that word within 3072..62464. It then
 * searches a three-entry table for the nearest active entry, runs down several halfword countdowns
 * and, when the countdown at -19552 is zero, gathers decision bits in S1 and stores them, masked,
 * at -19512. The local functions share state only through memory and the CpuContext fields: values
 * and base addresses pass between them in V0, V1, A0, A1, A2 and S0, so each one expects its
 * caller to have loaded them. Masked results of CastlevaniaChronicles_main.func_80014754 choose
 * branches and the next wait. Negative offsets such as -19552 are relative to 2148663296 unless
 * another base is named.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;
using static RecompOne.Runtime.Pgxp.PgxpCpu;
using Pgxp = RecompOne.Runtime.Pgxp.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage5
{
    /// <summary>
    /// Takes the object address in A0 and keeps it in S2 for the whole call. S0, S1, S2 and RA are
    /// saved in a 32-byte stack frame and restored at the end, so those four fields hold their
    /// entry values again when the method returns. Results are left only in memory: the object's
    /// words at +88 and +116, and halfwords at the 2148663296 base.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80107138(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException when m is any IMemory other than PSMemory; after
        // it, e and m refer to the same memory.
        var e = (PSMemory)m;
        { uint old = c.SP; c.SP = old - 32u; if (Pgxp.CpuTracking) Addi(29, 29, -32, c.SP, old); }
        // S2 is stored before it is overwritten on the next line. The epilogue reads all four
        // slots back from SP+16 to SP+28.
        e.WriteU32(c.SP + 24u, c.S2); if (Pgxp.CpuTracking) Sw(18, c.SP + 24u, c.S2);
        // S2 holds the object base for the rest of the call, including every local function. The
        // offsets +2, +6, +7, +88 and +116 are all read relative to it.
        c.S2 = c.A0; if (Pgxp.CpuTracking) Move(18, 4, c.S2);
        c.V0 = 2147876864u; if (Pgxp.CpuTracking) Lui(2, c.V0);
        // A0 gets the first word of the shared record at 2147876864 - 22520 and A3 gets its
        // address. The record's byte at +36 decides whether the difference below is negated.
        c.A0 = e.ReadU32(c.V0 - 22520u); if (Pgxp.CpuTracking) Lw(4, c.V0 - 22520u, c.A0);
        c.A3 = c.V0 - 22520u; if (Pgxp.CpuTracking) Addi(7, 2, -22520, c.A3, c.V0);
        e.WriteU32(c.SP + 28u, c.RA); if (Pgxp.CpuTracking) Sw(31, c.SP + 28u, c.RA);
        e.WriteU32(c.SP + 20u, c.S1); if (Pgxp.CpuTracking) Sw(17, c.SP + 20u, c.S1);
        e.WriteU32(c.SP + 16u, c.S0); if (Pgxp.CpuTracking) Sw(16, c.SP + 16u, c.S0);
        c.V0 = e.ReadU32(c.S2 + 88u); if (Pgxp.CpuTracking) Lw(2, c.S2 + 88u, c.V0);
        // Byte loads are reported to the tracker with Invalidate for the target register rather
        // than as a tracked load.
        c.V1 = e.ReadU8(c.A3 + 36u); if (Pgxp.CpuTracking) Invalidate(3);
        // A2 is the record word minus the object's word at +88. Its sign is flipped when the
        // record byte at +36 is nonzero, so the same two positions give opposite signs depending
        // on that byte.
        c.A2 = c.A0 - c.V0; if (Pgxp.CpuTracking) Sub(6, 4, 2, c.A2, c.A0, c.V0);
        if (c.V1 != 0u) { uint old = c.A2; c.A2 = 0u - old; if (Pgxp.CpuTracking) Sub(6, 0, 6, c.A2, 0u, old); }
        c.V0 = c.A2; if (Pgxp.CpuTracking) Move(2, 6, c.V0);
        // Adding 255 to a negative value before the arithmetic shift by 8 makes the result round
        // toward zero, like a signed division by 256. For -300, (-300 + 255) >> 8 = -1, where -300
        // >> 8 alone would give -2. Positive values shift unchanged, for example 700 >> 8 = 2.
        if ((int)c.A2 < 0) { c.V0 = c.A2 + 255u; if (Pgxp.CpuTracking) Addi(2, 6, 255, c.V0, c.A2); }
        c.V1 = 2148663296u; if (Pgxp.CpuTracking) Lui(3, c.V1);
        // The old halfword at -19506 is read before the new quotient overwrites it, so that -19508
        // can receive new minus old. For example, old 3 and new 5 store 2. Later checks treat a
        // value above zero at -19508 as growth.
        c.A0 = e.ReadU16(c.V1 - 19506u); if (Pgxp.CpuTracking) Lh(4, c.V1 - 19506u, c.A0);
        { uint old = c.V0; c.V0 = (uint)((int)old >> 8); if (Pgxp.CpuTracking) Sra(2, 2, 8, c.V0, old); }
        e.WriteU16(c.V1 - 19506u, (ushort)c.V0); if (Pgxp.CpuTracking) Sh(2, c.V1 - 19506u, c.V0);
        c.V1 = 2148663296u; if (Pgxp.CpuTracking) Lui(3, c.V1);
        c.A1 = e.ReadU32(c.S2 + 116u); if (Pgxp.CpuTracking) Lw(5, c.S2 + 116u, c.A1);
        { uint old = c.V0; c.V0 = old - c.A0; if (Pgxp.CpuTracking) Sub(2, 2, 4, c.V0, old, c.A0); }
        { uint old = c.A1; c.A1 = old & 60927u; if (Pgxp.CpuTracking) Andi(5, 5, 60927, c.A1, old); }
        e.WriteU16(c.V1 - 19508u, (ushort)c.V0); if (Pgxp.CpuTracking) Sh(2, c.V1 - 19508u, c.V0);
        // The flags word at +116 keeps only its low 16 bits, with bits 512 and 4096 cleared (65535
        // - 60927 = 4608 = 512 + 4096). It is stored before the test below, so both bits start
        // clear on every call.
        e.WriteU32(c.S2 + 116u, c.A1); if (Pgxp.CpuTracking) Sw(5, c.S2 + 116u, c.A1);
        // Only a positive signed A2 sets one of the two bits again. The bit is 512 when the
        // record's byte at +36 differs from the object's byte at +6. In the equal case the stored
        // value is A1 | 4096, without 512.
        if ((int)c.A2 > 0)
        {
            c.V1 = e.ReadU8(c.A3 + 36u); if (Pgxp.CpuTracking) Invalidate(3);
            c.V0 = e.ReadU8(c.S2 + 6u); if (Pgxp.CpuTracking) Invalidate(2);
            if (c.V1 != c.V0)
            {
                c.V0 = c.A1 | 512u; if (Pgxp.CpuTracking) Ori(2, 5, 512, c.V0, c.A1);
            }
            else
            {
                c.V0 = c.A1 | 512u; if (Pgxp.CpuTracking) Ori(2, 5, 512, c.V0, c.A1);
                c.V0 = c.A1 | 4096u; if (Pgxp.CpuTracking) Ori(2, 5, 4096, c.V0, c.A1);
            }
            e.WriteU32(c.S2 + 116u, c.V0); if (Pgxp.CpuTracking) Sw(2, c.S2 + 116u, c.V0);
        }

        // Keeps the object's word at +88 at or above 3072, using a signed compare. A smaller value
        // is replaced by 3072 and bit 2048 of +116 is set; otherwise bit 2048 is cleared. The AND
        // with 63487 clears bit 2048 and also every bit above 15.
        c.V0 = e.ReadU32(c.S2 + 88u); if (Pgxp.CpuTracking) Lw(2, c.S2 + 88u, c.V0);
        { uint old = c.V0; c.V0 = (int)old < 3072 ? 1u : 0u; if (Pgxp.CpuTracking) Slti(2, 2, 3072, c.V0, old); }
        if (c.V0 != 0u)
        {
            c.V1 = 3072u; if (Pgxp.CpuTracking) Const(3, c.V1);
            c.V0 = e.ReadU32(c.S2 + 116u); if (Pgxp.CpuTracking) Lw(2, c.S2 + 116u, c.V0);
            e.WriteU32(c.S2 + 88u, c.V1); if (Pgxp.CpuTracking) Sw(3, c.S2 + 88u, c.V1);
            { uint old = c.V0; c.V0 = old | 2048u; if (Pgxp.CpuTracking) Ori(2, 2, 2048, c.V0, old); }
        }
        else
        {
            c.V1 = 3072u; if (Pgxp.CpuTracking) Const(3, c.V1);
            c.V0 = e.ReadU32(c.S2 + 116u); if (Pgxp.CpuTracking) Lw(2, c.S2 + 116u, c.V0);
            { uint old = c.V0; c.V0 = old & 63487u; if (Pgxp.CpuTracking) Andi(2, 2, 63487, c.V0, old); }
        }
        e.WriteU32(c.S2 + 116u, c.V0); if (Pgxp.CpuTracking) Sw(2, c.S2 + 116u, c.V0);

        // Does the same at the top end: a value above 62464 is lowered to 62464 and bit 2048 is
        // set, otherwise bit 2048 is cleared. After both blocks, +88 lies in 3072..62464.
        c.V0 = e.ReadU32(c.S2 + 88u); if (Pgxp.CpuTracking) Lw(2, c.S2 + 88u, c.V0);
        c.V1 = 62464u; if (Pgxp.CpuTracking) Ori(3, 0, 62464, c.V1, 0u);
        { uint old = c.V0; c.V0 = (int)c.V1 < (int)old ? 1u : 0u; if (Pgxp.CpuTracking) Slt(2, 3, 2, c.V0, c.V1, old); }
        if (c.V0 != 0u)
        {
            c.V0 = e.ReadU32(c.S2 + 116u); if (Pgxp.CpuTracking) Lw(2, c.S2 + 116u, c.V0);
            e.WriteU32(c.S2 + 88u, c.V1); if (Pgxp.CpuTracking) Sw(3, c.S2 + 88u, c.V1);
            { uint old = c.V0; c.V0 = old | 2048u; if (Pgxp.CpuTracking) Ori(2, 2, 2048, c.V0, old); }
        }
        else
        {
            c.V0 = e.ReadU32(c.S2 + 116u); if (Pgxp.CpuTracking) Lw(2, c.S2 + 116u, c.V0);
            { uint old = c.V0; c.V0 = old & 63487u; if (Pgxp.CpuTracking) Andi(2, 2, 63487, c.V0, old); }
        }
        e.WriteU32(c.S2 + 116u, c.V0); if (Pgxp.CpuTracking) Sw(2, c.S2 + 116u, c.V0);

        // S0 and S1 hold the base for the code below and are used again after func_80014754
        // returns. This path therefore needs the callee to leave S0 and S1 as they were.
        c.S1 = 2148663296u; if (Pgxp.CpuTracking) Lui(17, c.S1);
        c.S0 = 2148663296u; if (Pgxp.CpuTracking) Lui(16, c.S0);
        // The halfword at -19554 is compared, unsigned, with the limit at -19514; while it is
        // below the limit nothing happens here. Once it reaches the limit, three things happen:
        // bit 1024 of +116 is set, a new limit of (result & 3) + 2 is stored, and -19554 restarts
        // from 0. The new limit is always between 2 and 5; a result of 7 gives 7 & 3 = 3, so the
        // limit becomes 5.
        c.V0 = e.ReadU16(c.S1 - 19554u); if (Pgxp.CpuTracking) Lh(2, c.S1 - 19554u, c.V0);
        c.V1 = e.ReadU16(c.S0 - 19514u); if (Pgxp.CpuTracking) Lh(3, c.S0 - 19514u, c.V1);
        { uint old = c.V0; c.V0 = old < c.V1 ? 1u : 0u; if (Pgxp.CpuTracking) Sltu(2, 2, 3, c.V0, old, c.V1); }
        if (c.V0 != 0u)
        {
            c.V0 = 2148663296u; if (Pgxp.CpuTracking) Lui(2, c.V0);
        }
        else
        {
            c.V0 = 2148663296u; if (Pgxp.CpuTracking) Lui(2, c.V0);
            c.V0 = e.ReadU32(c.S2 + 116u); if (Pgxp.CpuTracking) Lw(2, c.S2 + 116u, c.V0);
            { uint old = c.V0; c.V0 = old | 1024u; if (Pgxp.CpuTracking) Ori(2, 2, 1024, c.V0, old); }
            e.WriteU32(c.S2 + 116u, c.V0); if (Pgxp.CpuTracking) Sw(2, c.S2 + 116u, c.V0);
            // RA is loaded with a fixed value before each call to func_80014754, so RA holds a
            // call-specific value while the callee runs. Control still comes back through the
            // ordinary C# call.
            c.RA = 2148561508u; if (Pgxp.CpuTracking) Const(31, c.RA);
            CastlevaniaChronicles_main.func_80014754(c, m);
            { uint old = c.V0; c.V0 = old & 3u; if (Pgxp.CpuTracking) Andi(2, 2, 3, c.V0, old); }
            { uint old = c.V0; c.V0 = old + 2u; if (Pgxp.CpuTracking) Addi(2, 2, 2, c.V0, old); }
            e.WriteU16(c.S0 - 19514u, (ushort)c.V0); if (Pgxp.CpuTracking) Sh(2, c.S0 - 19514u, c.V0);
            e.WriteU16(c.S1 - 19554u, 0); if (Pgxp.CpuTracking) Sh(0, c.S1 - 19554u, 0u);
            c.V0 = 2148663296u; if (Pgxp.CpuTracking) Lui(2, c.V0);
        }

        { uint address = c.V0 - 19464u; c.V0 = e.ReadU16(address); if (Pgxp.CpuTracking) Lh(2, address, c.V0); }
        // A2 starts at 32768, so the first qualifying entry with an absolute distance below 32768
        // replaces it. If no entry replaces it, 32768 is what reaches -19550.
        c.A2 = 32768u; if (Pgxp.CpuTracking) Ori(6, 0, 32768, c.A2, 0u);
        // A mode of zero at -19464 skips the whole search. In that case -19550, -19504 and -19528
        // keep their earlier contents.
        if (c.V0 != 0u)
        {
            // Bit 0 of the mode decides which sign of an entry's word at +16 forces its distance
            // to 0. An odd mode zeroes it when the word is positive, an even mode when the word is
            // negative.
            c.A1 = c.V0 & 1u; if (Pgxp.CpuTracking) Andi(5, 2, 1, c.A1, c.V0);
            c.T1 = 2148663296u; if (Pgxp.CpuTracking) Lui(9, c.T1);
            c.T0 = 2148663296u; if (Pgxp.CpuTracking) Lui(8, c.T0);
            c.V0 = 2147876864u; if (Pgxp.CpuTracking) Lui(2, c.V0);
            // The table starts at 2147876864 - 7200, and A3 marks its end 72 bytes later. With a
            // 24-byte stride, exactly three entries are visited.
            c.A0 = c.V0 - 7200u; if (Pgxp.CpuTracking) Addi(4, 2, -7200, c.A0, c.V0);
            c.A3 = c.A0 + 72u; if (Pgxp.CpuTracking) Addi(7, 4, 72, c.A3, c.A0);
            while (true)
            {
                // Interrupts.Poll is called once per entry, before that entry is read.
                Interrupts.Poll(c, m);
                c.V0 = e.ReadU8(c.A0 + 1u); if (Pgxp.CpuTracking) Invalidate(2);
                // Entries whose byte at +1 is zero are skipped and cannot be chosen.
                if (c.V0 != 0u)
                {
                    c.V1 = e.ReadU32(c.A0 + 8u); if (Pgxp.CpuTracking) Lw(3, c.A0 + 8u, c.V1);
                    c.V0 = e.ReadU32(c.S2 + 88u); if (Pgxp.CpuTracking) Lw(2, c.S2 + 88u, c.V0);
                    // S0 is the entry's word at +8 minus the object's word at +88. It is replaced
                    // by 0 when the +16 sign test matches, so such an entry is treated as being at
                    // distance 0.
                    c.S0 = c.V1 - c.V0; if (Pgxp.CpuTracking) Sub(16, 3, 2, c.S0, c.V1, c.V0);
                    c.V0 = e.ReadU32(c.A0 + 16u); if (Pgxp.CpuTracking) Lw(2, c.A0 + 16u, c.V0);
                    if (c.A1 != 0u ? (int)c.V0 > 0 : (int)c.V0 < 0)
                    {
                        c.S0 = 0u; if (Pgxp.CpuTracking) Move(16, 0, c.S0);
                    }
                    c.V0 = c.S0; if (Pgxp.CpuTracking) Move(2, 16, c.V0);
                    // The candidate and the best so far are compared by absolute value with a
                    // signed compare. Strict less-than keeps the earlier entry on a tie. For
                    // example, distances 300 and then -120 give 120 < 300, so the second entry
                    // wins and A2 becomes -120.
                    if ((int)c.S0 < 0) { uint old = c.V0; c.V0 = 0u - old; if (Pgxp.CpuTracking) Sub(2, 0, 2, c.V0, 0u, old); }
                    c.V1 = c.A2; if (Pgxp.CpuTracking) Move(3, 6, c.V1);
                    if ((int)c.A2 < 0) { uint old = c.V1; c.V1 = 0u - old; if (Pgxp.CpuTracking) Sub(3, 0, 3, c.V1, 0u, old); }
                    { uint old = c.V0; c.V0 = (int)old < (int)c.V1 ? 1u : 0u; if (Pgxp.CpuTracking) Slt(2, 2, 3, c.V0, old, c.V1); }
                    if (c.V0 != 0u)
                    {
                        // The winning entry's address goes to -19504 and its halfword at +12 goes
                        // to -19528. The steering code reads both later.
                        c.V0 = e.ReadU16(c.A0 + 12u); if (Pgxp.CpuTracking) Lh(2, c.A0 + 12u, c.V0);
                        c.A2 = c.S0; if (Pgxp.CpuTracking) Move(6, 16, c.A2);
                        e.WriteU32(c.T1 - 19504u, c.A0); if (Pgxp.CpuTracking) Sw(4, c.T1 - 19504u, c.A0);
                        e.WriteU16(c.T0 - 19528u, (ushort)c.V0); if (Pgxp.CpuTracking) Sh(2, c.T0 - 19528u, c.V0);
                    }
                }
                { uint old = c.A0; c.A0 = old + 24u; if (Pgxp.CpuTracking) Addi(4, 4, 24, c.A0, old); }
                // The loop ends once A0 has moved past the last entry. The signed compare orders
                // these addresses correctly because the start and end share the same high bit.
                c.V0 = (int)c.A0 < (int)c.A3 ? 1u : 0u; if (Pgxp.CpuTracking) Slt(2, 4, 7, c.V0, c.A0, c.A3);
                if (c.V0 == 0u)
                {
                    break;
                }
                c.V0 = 2148663296u; if (Pgxp.CpuTracking) Lui(2, c.V0);
            }
            c.V0 = 2148663296u; if (Pgxp.CpuTracking) Lui(2, c.V0);
            // Only the low 16 bits of the best distance are stored. A negative distance such as
            // -120 therefore reads back as 65416, which fails the below-12288 tests in every
            // steering mode.
            e.WriteU16(c.V0 - 19550u, (ushort)c.A2); if (Pgxp.CpuTracking) Sh(6, c.V0 - 19550u, c.A2);
        }

        // The halfwords at -19486 and -19534 each count down by one per call and stop at 0. A
        // value that is already 0 is not written back, so the counters never wrap to 65535.
        c.V1 = 2148663296u; if (Pgxp.CpuTracking) Lui(3, c.V1);
        c.V0 = e.ReadU16(c.V1 - 19486u); if (Pgxp.CpuTracking) Lh(2, c.V1 - 19486u, c.V0);
        {
            uint old = c.V0; c.V0 = old - 1u; if (Pgxp.CpuTracking) Addi(2, 2, -1, c.V0, old);
            if (old != 0u) { e.WriteU16(c.V1 - 19486u, (ushort)c.V0); if (Pgxp.CpuTracking) Sh(2, c.V1 - 19486u, c.V0); }
        }

        c.V1 = 2148663296u; if (Pgxp.CpuTracking) Lui(3, c.V1);
        c.V0 = e.ReadU16(c.V1 - 19534u); if (Pgxp.CpuTracking) Lh(2, c.V1 - 19534u, c.V0);
        {
            uint old = c.V0; c.V0 = old - 1u; if (Pgxp.CpuTracking) Addi(2, 2, -1, c.V0, old);
            if (old != 0u) { e.WriteU16(c.V1 - 19534u, (ushort)c.V0); if (Pgxp.CpuTracking) Sh(2, c.V1 - 19534u, c.V0); }
        }

        // While -19552 is nonzero it is decremented, and the whole decision block below is skipped
        // for this call.
        c.A0 = 2148663296u; if (Pgxp.CpuTracking) Lui(4, c.A0);
        c.V0 = e.ReadU16(c.A0 - 19552u); if (Pgxp.CpuTracking) Lh(2, c.A0 - 19552u, c.V0);
        if (c.V0 != 0u)
        {
            { uint old = c.V0; c.V0 = old - 1u; if (Pgxp.CpuTracking) Addi(2, 2, -1, c.V0, old); }
            e.WriteU16(c.A0 - 19552u, (ushort)c.V0); if (Pgxp.CpuTracking) Sh(2, c.A0 - 19552u, c.V0);
        }
        else
        {
            { uint old = c.V0; c.V0 = old - 1u; if (Pgxp.CpuTracking) Addi(2, 2, -1, c.V0, old); }
            // -19534 is read after its decrement. A nonzero value selects the mask 64991, which
            // drops bits 512 and 32 (65535 - 64991 = 544); zero lets every bit through. The mask
            // is stored at -19468, where the steering and attack code may clear more bits before
            // it is applied.
            c.V0 = e.ReadU16(c.V1 - 19534u); if (Pgxp.CpuTracking) Lh(2, c.V1 - 19534u, c.V0);
            // S1 collects the decision bits from here on. Only OrInput, ApplyHoldTimer and
            // ApplyAttackTimer add to it, and none of them ever clears a bit.
            c.S1 = 0u; if (Pgxp.CpuTracking) Move(17, 0, c.S1);
            c.V1 = 2148663296u; if (Pgxp.CpuTracking) Lui(3, c.V1);
            if (c.V0 != 0u)
            {
                c.V0 = 64991u; if (Pgxp.CpuTracking) Ori(2, 0, 64991, c.V0, 0u);
            }
            else
            {
                c.V0 = 65535u; if (Pgxp.CpuTracking) Ori(2, 0, 65535, c.V0, 0u);
            }
            e.WriteU16(c.V1 - 19468u, (ushort)c.V0); if (Pgxp.CpuTracking) Sh(2, c.V1 - 19468u, c.V0);

            // A zero byte at +2 gives bit 256 alone. A nonzero byte gives bit 64 when the halfword
            // at 2147876864 - 22496 equals 256; otherwise it runs the full DecideInputs pass.
            c.V0 = e.ReadU8(c.S2 + 2u); if (Pgxp.CpuTracking) Invalidate(2);
            if (c.V0 != 0u)
            {
                c.V0 = 2147876864u; if (Pgxp.CpuTracking) Lui(2, c.V0);
                c.V1 = e.ReadU16(c.V0 - 22496u); if (Pgxp.CpuTracking) Lh(3, c.V0 - 22496u, c.V1);
                c.V0 = 256u; if (Pgxp.CpuTracking) Const(2, c.V0);
                if (c.V1 == c.V0)
                {
                    OrInput(64);
                }
                else
                {
                    DecideInputs();
                }
            }
            else
            {
                c.V0 = 2147876864u; if (Pgxp.CpuTracking) Lui(2, c.V0);
                OrInput(256);
            }

            c.V0 = 2148663296u; if (Pgxp.CpuTracking) Lui(2, c.V0);
            { uint address = c.V0 - 19468u; c.V0 = e.ReadU16(address); if (Pgxp.CpuTracking) Lh(2, address, c.V0); }
            c.V1 = 2148663296u; if (Pgxp.CpuTracking) Lui(3, c.V1);
            { uint old = c.V0; c.V0 = old & c.S1; if (Pgxp.CpuTracking) Bitwise(2, 2, 17, c.V0, old, c.S1); }
            // The collected S1 bits are ANDed with the mask at -19468, as narrowed by the code
            // above. This store at -19512 is the only place S1's result is written to memory.
            e.WriteU16(c.V1 - 19512u, (ushort)c.V0); if (Pgxp.CpuTracking) Sh(2, c.V1 - 19512u, c.V0);
            c.RA = 2148564016u; if (Pgxp.CpuTracking) Const(31, c.RA);
            // The next wait comes from the low 7 bits of func_80014754's result. A value of 0
            // stores 8 at -19552, so the next 8 calls skip the decision; any other value stores 0,
            // so the next call decides again. For example, 128 & 127 = 0 gives a wait of 8.
            CastlevaniaChronicles_main.func_80014754(c, m);
            c.A2 = c.V0 & 127u; if (Pgxp.CpuTracking) Andi(6, 2, 127, c.A2, c.V0);
            if (c.A2 != 0u)
            {
                c.A2 = 0u; if (Pgxp.CpuTracking) Move(6, 0, c.A2);
            }
            else
            {
                c.A2 = 0u; if (Pgxp.CpuTracking) Move(6, 0, c.A2);
                c.A2 = 8u; if (Pgxp.CpuTracking) Const(6, c.A2);
            }
            c.V0 = 2148663296u; if (Pgxp.CpuTracking) Lui(2, c.V0);
            e.WriteU16(c.V0 - 19552u, (ushort)c.A2); if (Pgxp.CpuTracking) Sh(6, c.V0 - 19552u, c.A2);
        }

        // Restores RA, S2, S1 and S0 from the frame laid out on entry, then releases its 32 bytes.
        c.RA = e.ReadU32(c.SP + 28u); if (Pgxp.CpuTracking) Lw(31, c.SP + 28u, c.RA);
        c.S2 = e.ReadU32(c.SP + 24u); if (Pgxp.CpuTracking) Lw(18, c.SP + 24u, c.S2);
        c.S1 = e.ReadU32(c.SP + 20u); if (Pgxp.CpuTracking) Lw(17, c.SP + 20u, c.S1);
        c.S0 = e.ReadU32(c.SP + 16u); if (Pgxp.CpuTracking) Lw(16, c.SP + 16u, c.S0);
        { uint old = c.SP; c.SP = old + 32u; if (Pgxp.CpuTracking) Addi(29, 29, 32, c.SP, old); }

        // Adds bits to the decision set in S1 and changes no other field. This is why callers can
        // load a value into V0 before calling it and still use that value afterwards.
        void OrInput(ushort bits)
        {
            uint old = c.S1;
            c.S1 = old | bits;
            if (Pgxp.CpuTracking) Ori(17, 17, bits, c.S1, old);
        }

        // Builds most of the decision bits from three sources: the object's flags at +116, its
        // bytes at +6 and +7, and results of func_80014754. It then calls SteerByMode and
        // ChooseAttack. On entry S1 is 0 and S2 is the object. It leaves V0 holding the 2148663296
        // base for SteerByMode and loads S0 and A1 for ChooseAttack.
        void DecideInputs()
        {
            c.V1 = e.ReadU32(c.S2 + 116u); if (Pgxp.CpuTracking) Lw(3, c.S2 + 116u, c.V1);
            c.V0 = c.V1 & 32u; if (Pgxp.CpuTracking) Andi(2, 3, 32, c.V0, c.V1);
            // With bit 32 of +116 clear, nothing is added here. With it set, bit 4096 adds 16;
            // otherwise bit 512 leads to the size check below.
            if (c.V0 == 0u)
            {
                c.V0 = c.V1 & 4096u; if (Pgxp.CpuTracking) Andi(2, 3, 4096, c.V0, c.V1);
            }
            else
            {
                c.V0 = c.V1 & 4096u; if (Pgxp.CpuTracking) Andi(2, 3, 4096, c.V0, c.V1);
                if (c.V0 != 0u)
                {
                    c.V0 = c.V1 & 512u; if (Pgxp.CpuTracking) Andi(2, 3, 512, c.V0, c.V1);
                    OrInput(16);
                }
                else
                {
                    c.V0 = c.V1 & 512u; if (Pgxp.CpuTracking) Andi(2, 3, 512, c.V0, c.V1);
                    if (c.V0 == 0u)
                    {
                        c.V0 = 2148663296u; if (Pgxp.CpuTracking) Lui(2, c.V0);
                    }
                    else
                    {
                        c.V0 = 2148663296u; if (Pgxp.CpuTracking) Lui(2, c.V0);
                        c.V1 = 2148663296u; if (Pgxp.CpuTracking) Lui(3, c.V1);
                        { uint address = c.V0 - 19506u; c.V0 = (uint)(short)e.ReadU16(address); if (Pgxp.CpuTracking) Lh(2, address, c.V0); }
                        { uint address = c.V1 - 19558u; c.V1 = e.ReadU16(address); if (Pgxp.CpuTracking) Lh(3, address, c.V1); }
                        // The size of the signed quotient at -19506 is compared with the unsigned
                        // halfword at -19558. Only when the size is not below that halfword does
                        // func_80014754 get called, and a result whose low 5 bits are all 0 adds
                        // bit 512.
                        if ((int)c.V0 < 0) { uint old = c.V0; c.V0 = 0u - old; if (Pgxp.CpuTracking) Sub(2, 0, 2, c.V0, 0u, old); }
                        { uint old = c.V0; c.V0 = (int)old < (int)c.V1 ? 1u : 0u; if (Pgxp.CpuTracking) Slt(2, 2, 3, c.V0, old, c.V1); }
                        if (c.V0 == 0u)
                        {
                            c.RA = 2148561968u; if (Pgxp.CpuTracking) Const(31, c.RA);
                            CastlevaniaChronicles_main.func_80014754(c, m);
                            c.A2 = c.V0 & 31u; if (Pgxp.CpuTracking) Andi(6, 2, 31, c.A2, c.V0);
                            if (c.A2 == 0u)
                            {
                                OrInput(512);
                            }
                        }
                    }
                }
            }

            // A nonzero byte at +7 adds bit 32 directly.
            c.V0 = e.ReadU8(c.S2 + 7u); if (Pgxp.CpuTracking) Invalidate(2);
            if (c.V0 != 0u)
            {
                OrInput(32);
            }
            c.V0 = e.ReadU32(c.S2 + 116u); if (Pgxp.CpuTracking) Lw(2, c.S2 + 116u, c.V0);
            { uint old = c.V0; c.V0 = old & 32u; if (Pgxp.CpuTracking) Andi(2, 2, 32, c.V0, old); }
            // The mask for the result depends on bit 32 of +116: 31 when the bit is set, 63 when
            // it is clear. Bit 32 is added when the masked result is 0. If the masked result is
            // nonzero and bit 32 of +116 is clear, bit 32 is still added when the halfword at
            // 2147876864 - 22496 equals 8 and the result's low 4 bits are 0. For example, mask 63
            // and result 80 give 16, which is nonzero, but 16 & 15 = 0.
            c.S0 = 31u; if (Pgxp.CpuTracking) Const(16, c.S0);
            if (c.V0 == 0u)
            {
                c.S0 = 63u; if (Pgxp.CpuTracking) Const(16, c.S0);
            }
            c.RA = 2148562036u; if (Pgxp.CpuTracking) Const(31, c.RA);
            CastlevaniaChronicles_main.func_80014754(c, m);
            c.A2 = c.V0 & c.S0; if (Pgxp.CpuTracking) Bitwise(6, 2, 16, c.A2, c.V0, c.S0);
            bool press = c.A2 == 0u;
            if (!press)
            {
                c.V0 = e.ReadU32(c.S2 + 116u); if (Pgxp.CpuTracking) Lw(2, c.S2 + 116u, c.V0);
                { uint old = c.V0; c.V0 = old & 32u; if (Pgxp.CpuTracking) Andi(2, 2, 32, c.V0, old); }
                if (c.V0 != 0u)
                {
                    c.V0 = 2147876864u; if (Pgxp.CpuTracking) Lui(2, c.V0);
                }
                else
                {
                    c.V0 = 2147876864u; if (Pgxp.CpuTracking) Lui(2, c.V0);
                    c.V1 = e.ReadU16(c.V0 - 22496u); if (Pgxp.CpuTracking) Lh(3, c.V0 - 22496u, c.V1);
                    c.V0 = 8u; if (Pgxp.CpuTracking) Const(2, c.V0);
                    bool modeEight = c.V1 == c.V0;
                    c.V0 = c.A2 & 15u; if (Pgxp.CpuTracking) Andi(2, 6, 15, c.V0, c.A2);
                    press = modeEight && c.V0 == 0u;
                }
            }
            if (press)
            {
                OrInput(32);
            }

            // These branches apply only when bit 2048 of +116 is set. A word of 3072 at +88 with
            // byte +6 equal to 1 adds 16, and a word of 64512 with byte +6 equal to 0 also adds
            // 16. Every path leaves V0 at the 2148663296 base, which the next read depends on.
            c.V0 = e.ReadU32(c.S2 + 116u); if (Pgxp.CpuTracking) Lw(2, c.S2 + 116u, c.V0);
            { uint old = c.V0; c.V0 = old & 2048u; if (Pgxp.CpuTracking) Andi(2, 2, 2048, c.V0, old); }
            if (c.V0 == 0u)
            {
                c.V0 = 3072u; if (Pgxp.CpuTracking) Const(2, c.V0);
                c.V0 = 2148663296u; if (Pgxp.CpuTracking) Lui(2, c.V0);
            }
            else
            {
                c.V0 = 3072u; if (Pgxp.CpuTracking) Const(2, c.V0);
                c.V1 = e.ReadU32(c.S2 + 88u); if (Pgxp.CpuTracking) Lw(3, c.S2 + 88u, c.V1);
                if (c.V1 != c.V0)
                {
                    c.V0 = 64512u; if (Pgxp.CpuTracking) Ori(2, 0, 64512, c.V0, 0u);
                }
                else
                {
                    c.V0 = 64512u; if (Pgxp.CpuTracking) Ori(2, 0, 64512, c.V0, 0u);
                    c.V1 = e.ReadU8(c.S2 + 6u); if (Pgxp.CpuTracking) Invalidate(3);
                    c.V0 = 1u; if (Pgxp.CpuTracking) Const(2, c.V0);
                    if (c.V1 == c.V0)
                    {
                        OrInput(16);
                    }
                    c.V1 = e.ReadU32(c.S2 + 88u); if (Pgxp.CpuTracking) Lw(3, c.S2 + 88u, c.V1);
                    c.V0 = 64512u; if (Pgxp.CpuTracking) Ori(2, 0, 64512, c.V0, 0u);
                }
                if (c.V1 != c.V0)
                {
                    c.V0 = 2148663296u; if (Pgxp.CpuTracking) Lui(2, c.V0);
                }
                else
                {
                    c.V0 = 2148663296u; if (Pgxp.CpuTracking) Lui(2, c.V0);
                    c.V0 = e.ReadU8(c.S2 + 6u); if (Pgxp.CpuTracking) Invalidate(2);
                    if (c.V0 != 0u)
                    {
                        c.V0 = 2148663296u; if (Pgxp.CpuTracking) Lui(2, c.V0);
                    }
                    else
                    {
                        c.V0 = 2148663296u; if (Pgxp.CpuTracking) Lui(2, c.V0);
                        OrInput(16);
                        c.V0 = 2148663296u; if (Pgxp.CpuTracking) Lui(2, c.V0);
                    }
                }
            }

            { uint address = c.V0 - 19486u; c.V0 = e.ReadU16(address); if (Pgxp.CpuTracking) Lh(2, address, c.V0); }
            // A nonzero -19486 countdown skips this block. Otherwise the size of the signed
            // quotient at -19506 picks a direction bit by comparing the record's first word with
            // the object's word at +88. Below 96, a smaller record word gives bit 2 and anything
            // else bit 1; at 129 or more the choice is reversed; from 96 to 128 neither bit is
            // added. For example, a quotient of -150 has size 150, so a smaller record word gives
            // bit 1.
            if (c.V0 != 0u)
            {
                c.V0 = 2148663296u; if (Pgxp.CpuTracking) Lui(2, c.V0);
            }
            else
            {
                c.V0 = 2148663296u; if (Pgxp.CpuTracking) Lui(2, c.V0);
                c.V0 = 2148663296u; if (Pgxp.CpuTracking) Lui(2, c.V0);
                { uint address = c.V0 - 19506u; c.V0 = (uint)(short)e.ReadU16(address); if (Pgxp.CpuTracking) Lh(2, address, c.V0); }
                c.V1 = c.V0; if (Pgxp.CpuTracking) Move(3, 2, c.V1);
                if ((int)c.V0 < 0) { uint old = c.V1; c.V1 = 0u - old; if (Pgxp.CpuTracking) Sub(3, 0, 3, c.V1, 0u, old); }
                c.V0 = (int)c.V1 < 96 ? 1u : 0u; if (Pgxp.CpuTracking) Slti(2, 3, 96, c.V0, c.V1);
                if (c.V0 != 0u)
                {
                    c.V0 = 2147876864u; if (Pgxp.CpuTracking) Lui(2, c.V0);
                    c.V1 = e.ReadU32(c.S2 + 88u); if (Pgxp.CpuTracking) Lw(3, c.S2 + 88u, c.V1);
                    { uint address = c.V0 - 22520u; c.V0 = e.ReadU32(address); if (Pgxp.CpuTracking) Lw(2, address, c.V0); }
                    { uint old = c.V0; c.V0 = (int)old < (int)c.V1 ? 1u : 0u; if (Pgxp.CpuTracking) Slt(2, 2, 3, c.V0, old, c.V1); }
                    if (c.V0 != 0u) OrInput(2); else OrInput(1);
                    c.V0 = 2148663296u; if (Pgxp.CpuTracking) Lui(2, c.V0);
                }
                else
                {
                    c.V0 = 2147876864u; if (Pgxp.CpuTracking) Lui(2, c.V0);
                    c.V0 = (int)c.V1 < 129 ? 1u : 0u; if (Pgxp.CpuTracking) Slti(2, 3, 129, c.V0, c.V1);
                    if (c.V0 != 0u)
                    {
                        c.V0 = 2148663296u; if (Pgxp.CpuTracking) Lui(2, c.V0);
                    }
                    else
                    {
                        c.V0 = 2148663296u; if (Pgxp.CpuTracking) Lui(2, c.V0);
                        c.V0 = 2147876864u; if (Pgxp.CpuTracking) Lui(2, c.V0);
                        c.V1 = e.ReadU32(c.S2 + 88u); if (Pgxp.CpuTracking) Lw(3, c.S2 + 88u, c.V1);
                        { uint address = c.V0 - 22520u; c.V0 = e.ReadU32(address); if (Pgxp.CpuTracking) Lw(2, address, c.V0); }
                        { uint old = c.V0; c.V0 = (int)old < (int)c.V1 ? 1u : 0u; if (Pgxp.CpuTracking) Slt(2, 2, 3, c.V0, old, c.V1); }
                        if (c.V0 != 0u) OrInput(1); else OrInput(2);
                        c.V0 = 2148663296u; if (Pgxp.CpuTracking) Lui(2, c.V0);
                    }
                }
            }

            // SteerByMode reads from V0 - 19464, so V0 must still hold the base here. ChooseAttack
            // then reads the shared record through A1 and S0, which are set just after.
            SteerByMode();
            c.S0 = 2147876864u; if (Pgxp.CpuTracking) Lui(16, c.S0);
            c.A1 = c.S0 - 22520u; if (Pgxp.CpuTracking) Addi(5, 16, -22520, c.A1, c.S0);
            ChooseAttack();
        }

        // Dispatches on the mode halfword at -19464, the same value that gated the table search.
        // Modes 1, 2, 3 and 4 each run their own steering routine, and every other value does
        // nothing. S0 is set to 2147876864 before modes 1 and 4.
        void SteerByMode()
        {
            c.V1 = e.ReadU16(c.V0 - 19464u); if (Pgxp.CpuTracking) Lh(3, c.V0 - 19464u, c.V1);
            c.V0 = 2u; if (Pgxp.CpuTracking) Const(2, c.V0);
            if (c.V1 == c.V0)
            {
                c.V0 = (int)c.V1 < 3 ? 1u : 0u; if (Pgxp.CpuTracking) Slti(2, 3, 3, c.V0, c.V1);
                SteerMode2();
                return;
            }
            c.V0 = (int)c.V1 < 3 ? 1u : 0u; if (Pgxp.CpuTracking) Slti(2, 3, 3, c.V0, c.V1);
            if (c.V0 != 0u)
            {
                c.V0 = 1u; if (Pgxp.CpuTracking) Const(2, c.V0);
                if (c.V1 == c.V0)
                {
                    c.S0 = 2147876864u; if (Pgxp.CpuTracking) Lui(16, c.S0);
                    SteerMode1();
                }
                return;
            }
            c.V0 = 1u; if (Pgxp.CpuTracking) Const(2, c.V0);
            c.V0 = 3u; if (Pgxp.CpuTracking) Const(2, c.V0);
            if (c.V1 == c.V0)
            {
                c.V0 = 4u; if (Pgxp.CpuTracking) Const(2, c.V0);
                SteerMode3();
                return;
            }
            c.V0 = 4u; if (Pgxp.CpuTracking) Const(2, c.V0);
            if (c.V1 == c.V0)
            {
                c.S0 = 2147876864u; if (Pgxp.CpuTracking) Lui(16, c.S0);
                SteerMode4();
            }
        }

        // Mode 1 first checks the stored best distance. A value below 6912 takes the near path,
        // since 6912 + 5376 = 12288; for example, 1000 gives 6376. On the near path, bits 32 and 4
        // are cleared from the mask at -19468 only if the halfword copied to -19528 is above 45056
        // (unsigned). Otherwise, -19558 + 32 is compared with the quotient at -19506 read
        // unsigned: if it is smaller, ApplyHoldTimer runs with 512; if not, bit 8 is added.
        void SteerMode1()
        {
            c.V0 = 2148663296u; if (Pgxp.CpuTracking) Lui(2, c.V0);
            { uint address = c.V0 - 19550u; c.V0 = e.ReadU16(address); if (Pgxp.CpuTracking) Lh(2, address, c.V0); }
            { uint old = c.V0; c.V0 = old + 5376u; if (Pgxp.CpuTracking) Addi(2, 2, 5376, c.V0, old); }
            { uint old = c.V0; c.V0 = (int)old < 12288 ? 1u : 0u; if (Pgxp.CpuTracking) Slti(2, 2, 12288, c.V0, old); }
            if (c.V0 != 0u)
            {
                c.V0 = 2148663296u; if (Pgxp.CpuTracking) Lui(2, c.V0);
                c.V1 = e.ReadU16(c.V0 - 19528u); if (Pgxp.CpuTracking) Lh(3, c.V0 - 19528u, c.V1);
                c.V0 = 45056u; if (Pgxp.CpuTracking) Ori(2, 0, 45056, c.V0, 0u);
                { uint old = c.V0; c.V0 = old < c.V1 ? 1u : 0u; if (Pgxp.CpuTracking) Sltu(2, 2, 3, c.V0, old, c.V1); }
                c.V1 = 2148663296u; if (Pgxp.CpuTracking) Lui(3, c.V1);
                if (c.V0 == 0u)
                {
                    return;
                }
                c.V0 = e.ReadU16(c.V1 - 19468u); if (Pgxp.CpuTracking) Lh(2, c.V1 - 19468u, c.V0);
                { uint old = c.V0; c.V0 = old & 65499u; if (Pgxp.CpuTracking) Andi(2, 2, 65499, c.V0, old); }
                // StoreMoveMask writes V0 to V1 - 19468, so V1 must hold the base, which was set
                // just above.
                StoreMoveMask();
                return;
            }
            c.V0 = 2148663296u; if (Pgxp.CpuTracking) Lui(2, c.V0);
            c.V0 = 2148663296u; if (Pgxp.CpuTracking) Lui(2, c.V0);
            c.V1 = 2148663296u; if (Pgxp.CpuTracking) Lui(3, c.V1);
            { uint address = c.V0 - 19558u; c.V0 = e.ReadU16(address); if (Pgxp.CpuTracking) Lh(2, address, c.V0); }
            { uint address = c.V1 - 19506u; c.V1 = e.ReadU16(address); if (Pgxp.CpuTracking) Lh(3, address, c.V1); }
            { uint old = c.V0; c.V0 = old + 32u; if (Pgxp.CpuTracking) Addi(2, 2, 32, c.V0, old); }
            { uint old = c.V0; c.V0 = (int)old < (int)c.V1 ? 1u : 0u; if (Pgxp.CpuTracking) Slt(2, 2, 3, c.V0, old, c.V1); }
            if (c.V0 != 0u)
            {
                c.V0 = 512u; if (Pgxp.CpuTracking) Const(2, c.V0);
                ApplyHoldTimer();
                return;
            }
            c.V0 = 512u; if (Pgxp.CpuTracking) Const(2, c.V0);
            OrInput(8);
        }

        // Mode 2 works on the stored best distance in A2, read as unsigned 16 bits. A value of
        // 12288 or more does nothing, and that includes the 32768 start value and any negative
        // distance.
        void SteerMode2()
        {
            c.V0 = 2148663296u; if (Pgxp.CpuTracking) Lui(2, c.V0);
            c.A2 = e.ReadU16(c.V0 - 19550u); if (Pgxp.CpuTracking) Lh(6, c.V0 - 19550u, c.A2);
            c.V0 = c.A2 < 12288u ? 1u : 0u; if (Pgxp.CpuTracking) Sltiu(2, 6, 12288, c.V0, c.A2);
            if (c.V0 == 0u)
            {
                c.V0 = c.A2 < 8192u ? 1u : 0u; if (Pgxp.CpuTracking) Sltiu(2, 6, 8192, c.V0, c.A2);
                return;
            }
            // Below 8192, bit 8 is always added. Bits 32 and 4 are then cleared from the mask,
            // unless -19558 is not below -19506 and the change at -19508 is 0 or less.
            c.V0 = c.A2 < 8192u ? 1u : 0u; if (Pgxp.CpuTracking) Sltiu(2, 6, 8192, c.V0, c.A2);
            if (c.V0 != 0u)
            {
                c.V0 = 2148663296u; if (Pgxp.CpuTracking) Lui(2, c.V0);
                c.V1 = 2148663296u; if (Pgxp.CpuTracking) Lui(3, c.V1);
                { uint address = c.V0 - 19558u; c.V0 = e.ReadU16(address); if (Pgxp.CpuTracking) Lh(2, address, c.V0); }
                { uint address = c.V1 - 19506u; c.V1 = e.ReadU16(address); if (Pgxp.CpuTracking) Lh(3, address, c.V1); }
                { uint old = c.V0; c.V0 = old < c.V1 ? 1u : 0u; if (Pgxp.CpuTracking) Sltu(2, 2, 3, c.V0, old, c.V1); }
                if (c.V0 != 0u)
                {
                    OrInput(8);
                }
                else
                {
                    OrInput(8);
                    c.V0 = 2148663296u; if (Pgxp.CpuTracking) Lui(2, c.V0);
                    { uint address = c.V0 - 19508u; c.V0 = (uint)(short)e.ReadU16(address); if (Pgxp.CpuTracking) Lh(2, address, c.V0); }
                    if ((int)c.V0 <= 0)
                    {
                        return;
                    }
                    c.S0 = 2147876864u; if (Pgxp.CpuTracking) Lui(16, c.S0);
                }
                c.V1 = 2148663296u; if (Pgxp.CpuTracking) Lui(3, c.V1);
                c.V0 = e.ReadU16(c.V1 - 19468u); if (Pgxp.CpuTracking) Lh(2, c.V1 - 19468u, c.V0);
                { uint old = c.V0; c.V0 = old & 65499u; if (Pgxp.CpuTracking) Andi(2, 2, 65499, c.V0, old); }
                StoreMoveMask();
                return;
            }
            // From 8192 to 12287, LoadTargetDirection compares two signs: the chosen entry's
            // offset from the object and the entry's word at +16. If they match, only bit 32 of
            // the mask is cleared.
            c.V0 = 2148663296u; if (Pgxp.CpuTracking) Lui(2, c.V0);
            LoadTargetDirection();
            if (c.A1 == c.V1)
            {
                c.V1 = 2148663296u; if (Pgxp.CpuTracking) Lui(3, c.V1);
                c.V1 = 2148663296u; if (Pgxp.CpuTracking) Lui(3, c.V1);
                c.V0 = e.ReadU16(c.V1 - 19468u); if (Pgxp.CpuTracking) Lh(2, c.V1 - 19468u, c.V0);
                { uint old = c.V0; c.V0 = old & 65503u; if (Pgxp.CpuTracking) Andi(2, 2, 65503, c.V0, old); }
                StoreMoveMask();
                return;
            }
            // Otherwise, any of four conditions ends in SetApproachMask: -19558 not below -19506,
            // a change at -19508 of 0 or less, bit 1024 of +116 set, or A2 of 4096 or more.
            c.V1 = 2148663296u; if (Pgxp.CpuTracking) Lui(3, c.V1);
            c.V0 = 2148663296u; if (Pgxp.CpuTracking) Lui(2, c.V0);
            { uint address = c.V0 - 19558u; c.V0 = e.ReadU16(address); if (Pgxp.CpuTracking) Lh(2, address, c.V0); }
            { uint address = c.V1 - 19506u; c.V1 = e.ReadU16(address); if (Pgxp.CpuTracking) Lh(3, address, c.V1); }
            { uint old = c.V0; c.V0 = old < c.V1 ? 1u : 0u; if (Pgxp.CpuTracking) Sltu(2, 2, 3, c.V0, old, c.V1); }
            if (c.V0 == 0u)
            {
                c.V1 = 2148663296u; if (Pgxp.CpuTracking) Lui(3, c.V1);
                SetApproachMask();
                return;
            }
            c.V0 = 2148663296u; if (Pgxp.CpuTracking) Lui(2, c.V0);
            { uint address = c.V0 - 19508u; c.V0 = (uint)(short)e.ReadU16(address); if (Pgxp.CpuTracking) Lh(2, address, c.V0); }
            c.V1 = 2148663296u; if (Pgxp.CpuTracking) Lui(3, c.V1);
            if ((int)c.V0 <= 0)
            {
                SetApproachMask();
                return;
            }
            c.V0 = e.ReadU32(c.S2 + 116u); if (Pgxp.CpuTracking) Lw(2, c.S2 + 116u, c.V0);
            { uint old = c.V0; c.V0 = old & 1024u; if (Pgxp.CpuTracking) Andi(2, 2, 1024, c.V0, old); }
            if (c.V0 != 0u)
            {
                SetApproachMask();
                return;
            }
            c.V0 = c.A2 < 4096u ? 1u : 0u; if (Pgxp.CpuTracking) Sltiu(2, 6, 4096, c.V0, c.A2);
            if (c.V0 == 0u)
            {
                SetApproachMask();
                return;
            }
            c.V0 = 512u; if (Pgxp.CpuTracking) Const(2, c.V0);
            ApplyHoldTimer();
        }

        // Mode 3 also does nothing at a stored distance of 12288 or more. With bit 1024 of +116
        // set and the chosen entry's word at +20 at least 512, it adds bit 2 when the entry's word
        // at +8 is at or below the object's word at +88, and bit 1 otherwise. It also clears bit
        // 32 and the opposite direction bit from the mask: 65502 drops 32 and 1, and 65501 drops
        // 32 and 2. In every other case the LoadTargetDirection signs give bit 128 when they
        // differ and bit 16 when they match.
        void SteerMode3()
        {
            c.V0 = 2148663296u; if (Pgxp.CpuTracking) Lui(2, c.V0);
            { uint address = c.V0 - 19550u; c.V0 = e.ReadU16(address); if (Pgxp.CpuTracking) Lh(2, address, c.V0); }
            { uint old = c.V0; c.V0 = old < 12288u ? 1u : 0u; if (Pgxp.CpuTracking) Sltiu(2, 2, 12288, c.V0, old); }
            if (c.V0 == 0u)
            {
                return;
            }
            c.S0 = 2147876864u; if (Pgxp.CpuTracking) Lui(16, c.S0);
            c.V0 = e.ReadU32(c.S2 + 116u); if (Pgxp.CpuTracking) Lw(2, c.S2 + 116u, c.V0);
            { uint old = c.V0; c.V0 = old & 1024u; if (Pgxp.CpuTracking) Andi(2, 2, 1024, c.V0, old); }
            if (c.V0 == 0u)
            {
                c.V0 = 2148663296u; if (Pgxp.CpuTracking) Lui(2, c.V0);
            }
            else
            {
                c.V0 = 2148663296u; if (Pgxp.CpuTracking) Lui(2, c.V0);
                c.V1 = e.ReadU32(c.V0 - 19504u); if (Pgxp.CpuTracking) Lw(3, c.V0 - 19504u, c.V1);
                c.V0 = e.ReadU32(c.V1 + 20u); if (Pgxp.CpuTracking) Lw(2, c.V1 + 20u, c.V0);
                { uint old = c.V0; c.V0 = (int)old < 512 ? 1u : 0u; if (Pgxp.CpuTracking) Slti(2, 2, 512, c.V0, old); }
                if (c.V0 == 0u)
                {
                    c.V0 = e.ReadU32(c.V1 + 8u); if (Pgxp.CpuTracking) Lw(2, c.V1 + 8u, c.V0);
                    c.V1 = e.ReadU32(c.S2 + 88u); if (Pgxp.CpuTracking) Lw(3, c.S2 + 88u, c.V1);
                    { uint old = c.V0; c.V0 = old - c.V1; if (Pgxp.CpuTracking) Sub(2, 2, 3, c.V0, old, c.V1); }
                    c.V1 = 2148663296u; if (Pgxp.CpuTracking) Lui(3, c.V1);
                    if ((int)c.V0 <= 0)
                    {
                        // OrInput changes only S1, so the mask value just loaded into V0 survives
                        // the call.
                        c.V0 = e.ReadU16(c.V1 - 19468u); if (Pgxp.CpuTracking) Lh(2, c.V1 - 19468u, c.V0);
                        OrInput(2);
                        { uint old = c.V0; c.V0 = old & 65502u; if (Pgxp.CpuTracking) Andi(2, 2, 65502, c.V0, old); }
                    }
                    else
                    {
                        c.V0 = e.ReadU16(c.V1 - 19468u); if (Pgxp.CpuTracking) Lh(2, c.V1 - 19468u, c.V0);
                        OrInput(1);
                        { uint old = c.V0; c.V0 = old & 65501u; if (Pgxp.CpuTracking) Andi(2, 2, 65501, c.V0, old); }
                    }
                    StoreMoveMask();
                    return;
                }
            }
            LoadTargetDirection();
            if (c.A1 != c.V1) OrInput(128); else OrInput(16);
        }

        // Mode 4 uses the same distance check. It then adds bit 2 when the chosen entry's word at
        // +8 is at or below the object's word at +88, and bit 1 otherwise. Only the opposite
        // direction bit is cleared from the mask: 65534 drops bit 1 and 65533 drops bit 2.
        void SteerMode4()
        {
            c.V0 = 2148663296u; if (Pgxp.CpuTracking) Lui(2, c.V0);
            { uint address = c.V0 - 19550u; c.V0 = e.ReadU16(address); if (Pgxp.CpuTracking) Lh(2, address, c.V0); }
            { uint old = c.V0; c.V0 = old < 12288u ? 1u : 0u; if (Pgxp.CpuTracking) Sltiu(2, 2, 12288, c.V0, old); }
            if (c.V0 == 0u)
            {
                c.V0 = 2148663296u; if (Pgxp.CpuTracking) Lui(2, c.V0);
                return;
            }
            c.V0 = 2148663296u; if (Pgxp.CpuTracking) Lui(2, c.V0);
            { uint address = c.V0 - 19504u; c.V0 = e.ReadU32(address); if (Pgxp.CpuTracking) Lw(2, address, c.V0); }
            c.V1 = e.ReadU32(c.S2 + 88u); if (Pgxp.CpuTracking) Lw(3, c.S2 + 88u, c.V1);
            { uint address = c.V0 + 8u; c.V0 = e.ReadU32(address); if (Pgxp.CpuTracking) Lw(2, address, c.V0); }
            { uint old = c.V0; c.V0 = old - c.V1; if (Pgxp.CpuTracking) Sub(2, 2, 3, c.V0, old, c.V1); }
            c.V1 = 2148663296u; if (Pgxp.CpuTracking) Lui(3, c.V1);
            if ((int)c.V0 <= 0)
            {
                c.V0 = e.ReadU16(c.V1 - 19468u); if (Pgxp.CpuTracking) Lh(2, c.V1 - 19468u, c.V0);
                OrInput(2);
                { uint old = c.V0; c.V0 = old & 65534u; if (Pgxp.CpuTracking) Andi(2, 2, 65534, c.V0, old); }
            }
            else
            {
                c.V0 = e.ReadU16(c.V1 - 19468u); if (Pgxp.CpuTracking) Lh(2, c.V1 - 19468u, c.V0);
                OrInput(1);
                { uint old = c.V0; c.V0 = old & 65533u; if (Pgxp.CpuTracking) Andi(2, 2, 65533, c.V0, old); }
            }
            StoreMoveMask();
        }

        // Follows the entry pointer stored at -19504 and sets two signs, each -1, 0 or 1, with -1
        // held as uint.MaxValue. A1 gets the sign of the entry's word at +8 minus the object's
        // word at +88, and V1 gets the sign of the entry's word at +16. For example, a difference
        // of -40 and a word of 5 give A1 = -1 and V1 = 1, which differ. Callers compare A1 with V1
        // right afterwards.
        void LoadTargetDirection()
        {
            c.V0 = 2148663296u; if (Pgxp.CpuTracking) Lui(2, c.V0);
            c.A0 = e.ReadU32(c.V0 - 19504u); if (Pgxp.CpuTracking) Lw(4, c.V0 - 19504u, c.A0);
            c.V0 = e.ReadU32(c.S2 + 88u); if (Pgxp.CpuTracking) Lw(2, c.S2 + 88u, c.V0);
            c.V1 = e.ReadU32(c.A0 + 8u); if (Pgxp.CpuTracking) Lw(3, c.A0 + 8u, c.V1);
            { uint old = c.V1; c.V1 = old - c.V0; if (Pgxp.CpuTracking) Sub(3, 3, 2, c.V1, old, c.V0); }
            c.A1 = uint.MaxValue; if (Pgxp.CpuTracking) Const(5, c.A1);
            if ((int)c.V1 >= 0)
            {
                c.A1 = 0 < (int)c.V1 ? 1u : 0u; if (Pgxp.CpuTracking) Slt(5, 0, 3, c.A1, 0u, c.V1);
            }
            c.V0 = e.ReadU32(c.A0 + 16u); if (Pgxp.CpuTracking) Lw(2, c.A0 + 16u, c.V0);
            c.V1 = uint.MaxValue; if (Pgxp.CpuTracking) Const(3, c.V1);
            if ((int)c.V0 >= 0)
            {
                c.V1 = 0 < (int)c.V0 ? 1u : 0u; if (Pgxp.CpuTracking) Slt(3, 0, 2, c.V1, 0u, c.V0);
            }
        }

        // Writes the mask held in V0 to V1 - 19468. Every caller loads V1 with the 2148663296 base
        // first.
        void StoreMoveMask()
        {
            e.WriteU16(c.V1 - 19468u, (ushort)c.V0); if (Pgxp.CpuTracking) Sh(2, c.V1 - 19468u, c.V0);
        }

        // Expects V1 to hold the base. It adds bit 8 to S1 and clears bits 32 and 4 from the
        // stored mask (65535 - 65499 = 36).
        void SetApproachMask()
        {
            c.V0 = e.ReadU16(c.V1 - 19468u); if (Pgxp.CpuTracking) Lh(2, c.V1 - 19468u, c.V0);
            OrInput(8);
            { uint old = c.V0; c.V0 = old & 65499u; if (Pgxp.CpuTracking) Andi(2, 2, 65499, c.V0, old); }
            StoreMoveMask();
        }

        // Writes V0, which every caller sets to 512, to the halfword at -19490 and adds bit 4 to
        // S1. If bit 1024 of +116 was set, it also clears that bit, along with the bits above 15,
        // and adds 36 (bits 32 and 4) instead.
        void ApplyHoldTimer()
        {
            c.A0 = e.ReadU32(c.S2 + 116u); if (Pgxp.CpuTracking) Lw(4, c.S2 + 116u, c.A0);
            c.V1 = 2148663296u; if (Pgxp.CpuTracking) Lui(3, c.V1);
            e.WriteU16(c.V1 - 19490u, (ushort)c.V0); if (Pgxp.CpuTracking) Sh(2, c.V1 - 19490u, c.V0);
            c.V0 = c.A0 & 1024u; if (Pgxp.CpuTracking) Andi(2, 4, 1024, c.V0, c.A0);
            c.A1 = 4u; if (Pgxp.CpuTracking) Const(5, c.A1);
            if (c.V0 != 0u)
            {
                c.V0 = c.A0 & 64511u; if (Pgxp.CpuTracking) Andi(2, 4, 64511, c.V0, c.A0);
                e.WriteU32(c.S2 + 116u, c.V0); if (Pgxp.CpuTracking) Sw(2, c.S2 + 116u, c.V0);
                c.A1 = 36u; if (Pgxp.CpuTracking) Const(5, c.A1);
            }
            { uint old = c.S1; c.S1 = old | c.A1; if (Pgxp.CpuTracking) Bitwise(17, 17, 5, c.S1, old, c.A1); }
        }

        // Dispatches on the record's byte at A1 + 45. Values 1, 2 and 3 run AttackMode1,
        // AttackMode2 and AttackMode3; 0 and any larger value add nothing. A1 must be the record
        // address set by DecideInputs.
        void ChooseAttack()
        {
            c.V1 = e.ReadU8(c.A1 + 45u); if (Pgxp.CpuTracking) Invalidate(3);
            c.V0 = 1u; if (Pgxp.CpuTracking) Const(2, c.V0);
            if (c.V1 == 0u)
            {
                return;
            }
            if (c.V1 == c.V0)
            {
                c.V0 = 2u; if (Pgxp.CpuTracking) Const(2, c.V0);
                AttackMode1();
                return;
            }
            c.V0 = 2u; if (Pgxp.CpuTracking) Const(2, c.V0);
            if (c.V1 == c.V0)
            {
                c.V0 = 3u; if (Pgxp.CpuTracking) Const(2, c.V0);
                AttackMode2();
                return;
            }
            c.V0 = 3u; if (Pgxp.CpuTracking) Const(2, c.V0);
            if (c.V1 == c.V0)
            {
                AttackMode3();
            }
        }

        // Applies when the record's halfword at +24 is not 8. Nothing happens when -19558 is below
        // the quotient at -19506. Otherwise func_80014754's result is masked and passed to
        // BumpThenAct. A quotient of 45 or more uses mask 769 with step 1, and a zero result adds
        // bit 8. For example, a result of 769 is bumped to 770 and written by ApplyAttackTimer.
        void AttackMode1()
        {
            c.V1 = e.ReadU16(c.A1 + 24u); if (Pgxp.CpuTracking) Lh(3, c.A1 + 24u, c.V1);
            c.V0 = 8u; if (Pgxp.CpuTracking) Const(2, c.V0);
            if (c.V1 != c.V0)
            {
                c.V0 = 2148663296u; if (Pgxp.CpuTracking) Lui(2, c.V0);
                c.V1 = 2148663296u; if (Pgxp.CpuTracking) Lui(3, c.V1);
                { uint address = c.V0 - 19558u; c.V0 = e.ReadU16(address); if (Pgxp.CpuTracking) Lh(2, address, c.V0); }
                { uint address = c.V1 - 19506u; c.V1 = e.ReadU16(address); if (Pgxp.CpuTracking) Lh(3, address, c.V1); }
                { uint old = c.V0; c.V0 = old < c.V1 ? 1u : 0u; if (Pgxp.CpuTracking) Sltu(2, 2, 3, c.V0, old, c.V1); }
                if (c.V0 != 0u)
                {
                    return;
                }
                c.V0 = 2148663296u; if (Pgxp.CpuTracking) Lui(2, c.V0);
                c.V0 = c.V1 < 45u ? 1u : 0u; if (Pgxp.CpuTracking) Sltiu(2, 3, 45, c.V0, c.V1);
                if (c.V0 == 0u)
                {
                    c.RA = 2148563296u; if (Pgxp.CpuTracking) Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80014754(c, m);
                    c.A2 = c.V0 & 769u; if (Pgxp.CpuTracking) Andi(6, 2, 769, c.A2, c.V0);
                    BumpThenAct(1, 8);
                    return;
                }
                // Below 45, bits 1024 and 128 of +116 choose the case. With 1024 clear, the mask
                // is 257 and the step 256, and zero adds 32; for example, 1 becomes 257. With 1024
                // and 128 both set, the mask is 257, the step 1, and zero adds 512. With only 1024
                // set, the mask is 769, the step 1, and zero adds 32.
                c.V1 = e.ReadU32(c.S2 + 116u); if (Pgxp.CpuTracking) Lw(3, c.S2 + 116u, c.V1);
                c.V0 = c.V1 & 1024u; if (Pgxp.CpuTracking) Andi(2, 3, 1024, c.V0, c.V1);
                if (c.V0 == 0u)
                {
                    c.V0 = c.V1 & 128u; if (Pgxp.CpuTracking) Andi(2, 3, 128, c.V0, c.V1);
                    c.RA = 2148563324u; if (Pgxp.CpuTracking) Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80014754(c, m);
                    c.A2 = c.V0 & 257u; if (Pgxp.CpuTracking) Andi(6, 2, 257, c.A2, c.V0);
                    BumpThenAct(256, 32);
                    return;
                }
                c.V0 = c.V1 & 128u; if (Pgxp.CpuTracking) Andi(2, 3, 128, c.V0, c.V1);
                if (c.V0 != 0u)
                {
                    c.RA = 2148563240u; if (Pgxp.CpuTracking) Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80014754(c, m);
                    c.A2 = c.V0 & 257u; if (Pgxp.CpuTracking) Andi(6, 2, 257, c.A2, c.V0);
                    BumpThenAct(1, 512);
                    return;
                }
                c.RA = 2148563268u; if (Pgxp.CpuTracking) Const(31, c.RA);
                CastlevaniaChronicles_main.func_80014754(c, m);
                c.A2 = c.V0 & 769u; if (Pgxp.CpuTracking) Andi(6, 2, 769, c.A2, c.V0);
                BumpThenAct(1, 32);
                return;
            }
            // With the halfword at +24 equal to 8, A2 and A0 hold -19558 and -19506. Nothing
            // happens while A2 is below A0, so all the code after this point runs with A2 at least
            // A0.
            c.V0 = 2148663296u; if (Pgxp.CpuTracking) Lui(2, c.V0);
            c.V1 = 2148663296u; if (Pgxp.CpuTracking) Lui(3, c.V1);
            c.A2 = e.ReadU16(c.V0 - 19558u); if (Pgxp.CpuTracking) Lh(6, c.V0 - 19558u, c.A2);
            c.A0 = e.ReadU16(c.V1 - 19506u); if (Pgxp.CpuTracking) Lh(4, c.V1 - 19506u, c.A0);
            c.V0 = c.A2 < c.A0 ? 1u : 0u; if (Pgxp.CpuTracking) Sltu(2, 6, 4, c.V0, c.A2, c.A0);
            if (c.V0 != 0u)
            {
                return;
            }
            c.V0 = 2148663296u; if (Pgxp.CpuTracking) Lui(2, c.V0);
            c.V1 = e.ReadU32(c.S2 + 116u); if (Pgxp.CpuTracking) Lw(3, c.S2 + 116u, c.V1);
            c.V0 = c.V1 & 1024u; if (Pgxp.CpuTracking) Andi(2, 3, 1024, c.V0, c.V1);
            // With bit 1024 of +116 set, a record byte at +44 below 38 adds 8. Otherwise bit 512
            // chooses 128 when set and 16 when clear.
            if (c.V0 != 0u)
            {
                c.V0 = e.ReadU8(c.A1 + 44u); if (Pgxp.CpuTracking) Invalidate(2);
                { uint old = c.V0; c.V0 = old < 38u ? 1u : 0u; if (Pgxp.CpuTracking) Sltiu(2, 2, 38, c.V0, old); }
                if (c.V0 != 0u)
                {
                    c.V0 = c.V1 & 512u; if (Pgxp.CpuTracking) Andi(2, 3, 512, c.V0, c.V1);
                    OrInput(8);
                    return;
                }
                c.V0 = c.V1 & 512u; if (Pgxp.CpuTracking) Andi(2, 3, 512, c.V0, c.V1);
                if (c.V0 == 0u) OrInput(16); else OrInput(128);
                return;
            }
            // With bit 1024 clear, a record byte at +44 below 56 adds 8. Otherwise bits 32 and 4
            // are dropped from the mask at -19468 before the checks below.
            c.V0 = e.ReadU8(c.A1 + 44u); if (Pgxp.CpuTracking) Invalidate(2);
            { uint old = c.V0; c.V0 = old < 56u ? 1u : 0u; if (Pgxp.CpuTracking) Sltiu(2, 2, 56, c.V0, old); }
            if (c.V0 != 0u)
            {
                c.V0 = 2148663296u; if (Pgxp.CpuTracking) Lui(2, c.V0);
                OrInput(8);
                return;
            }
            c.V0 = 2148663296u; if (Pgxp.CpuTracking) Lui(2, c.V0);
            c.V1 = e.ReadU16(c.V0 - 19468u); if (Pgxp.CpuTracking) Lh(3, c.V0 - 19468u, c.V1);
            { uint old = c.V1; c.V1 = old & 65499u; if (Pgxp.CpuTracking) Andi(3, 3, 65499, c.V1, old); }
            e.WriteU16(c.V0 - 19468u, (ushort)c.V1); if (Pgxp.CpuTracking) Sh(3, c.V0 - 19468u, c.V1);
            // Since A2 is already known to be at least A0, this branch runs only when the two are
            // equal and below 33. Bit 512 of +116 then gives 16 when set and 128 when clear.
            c.V0 = c.A0 < 33u ? 1u : 0u; if (Pgxp.CpuTracking) Sltiu(2, 4, 33, c.V0, c.A0);
            bool near = c.V0 != 0u;
            c.V0 = c.A0 < c.A2 ? 1u : 0u; if (Pgxp.CpuTracking) Sltu(2, 4, 6, c.V0, c.A0, c.A2);
            if (near && c.V0 == 0u)
            {
                c.V0 = e.ReadU32(c.S2 + 116u); if (Pgxp.CpuTracking) Lw(2, c.S2 + 116u, c.V0);
                { uint old = c.V0; c.V0 = old & 512u; if (Pgxp.CpuTracking) Andi(2, 2, 512, c.V0, old); }
                if (c.V0 != 0u) OrInput(16); else OrInput(128);
                return;
            }
            // In the remaining cases, bit 512 clear adds 128. With bit 512 set, bit 32 chooses 512
            // when set and 16 when clear.
            c.A0 = e.ReadU32(c.S2 + 116u); if (Pgxp.CpuTracking) Lw(4, c.S2 + 116u, c.A0);
            c.V0 = c.A0 & 512u; if (Pgxp.CpuTracking) Andi(2, 4, 512, c.V0, c.A0);
            if (c.V0 == 0u)
            {
                c.V0 = c.A0 & 32u; if (Pgxp.CpuTracking) Andi(2, 4, 32, c.V0, c.A0);
                OrInput(128);
                return;
            }
            c.V0 = c.A0 & 32u; if (Pgxp.CpuTracking) Andi(2, 4, 32, c.V0, c.A0);
            if (c.V0 != 0u) OrInput(512); else OrInput(16);
        }

        // Does nothing when -19558 is below -19506. A quotient of 49 or more feeds a masked result
        // straight into ApplyAttackTimer, using mask 513 with bit 1024 set and 769 without, so a 0
        // is written too. Below 49, bit 512 adds 128. Failing that, a record byte at +44 of 57 or
        // more adds 16. Otherwise bit 1 is added when the object's word at +88 is below the
        // record's first word, and bit 2 when it is not.
        void AttackMode2()
        {
            c.V0 = 2148663296u; if (Pgxp.CpuTracking) Lui(2, c.V0);
            c.V1 = 2148663296u; if (Pgxp.CpuTracking) Lui(3, c.V1);
            { uint address = c.V0 - 19558u; c.V0 = e.ReadU16(address); if (Pgxp.CpuTracking) Lh(2, address, c.V0); }
            { uint address = c.V1 - 19506u; c.V1 = e.ReadU16(address); if (Pgxp.CpuTracking) Lh(3, address, c.V1); }
            { uint old = c.V0; c.V0 = old < c.V1 ? 1u : 0u; if (Pgxp.CpuTracking) Sltu(2, 2, 3, c.V0, old, c.V1); }
            if (c.V0 != 0u)
            {
                return;
            }
            c.V0 = 2148663296u; if (Pgxp.CpuTracking) Lui(2, c.V0);
            c.V0 = c.V1 < 49u ? 1u : 0u; if (Pgxp.CpuTracking) Sltiu(2, 3, 49, c.V0, c.V1);
            if (c.V0 == 0u)
            {
                c.V0 = e.ReadU32(c.S2 + 116u); if (Pgxp.CpuTracking) Lw(2, c.S2 + 116u, c.V0);
                { uint old = c.V0; c.V0 = old & 1024u; if (Pgxp.CpuTracking) Andi(2, 2, 1024, c.V0, old); }
                if (c.V0 != 0u)
                {
                    c.RA = 2148563628u; if (Pgxp.CpuTracking) Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80014754(c, m);
                    c.A2 = c.V0 & 513u; if (Pgxp.CpuTracking) Andi(6, 2, 513, c.A2, c.V0);
                }
                else
                {
                    c.RA = 2148563644u; if (Pgxp.CpuTracking) Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80014754(c, m);
                    c.A2 = c.V0 & 769u; if (Pgxp.CpuTracking) Andi(6, 2, 769, c.A2, c.V0);
                }
                ApplyAttackTimer();
                return;
            }
            c.V0 = e.ReadU32(c.S2 + 116u); if (Pgxp.CpuTracking) Lw(2, c.S2 + 116u, c.V0);
            { uint old = c.V0; c.V0 = old & 512u; if (Pgxp.CpuTracking) Andi(2, 2, 512, c.V0, old); }
            if (c.V0 != 0u)
            {
                OrInput(128);
                return;
            }
            c.V0 = e.ReadU8(c.A1 + 44u); if (Pgxp.CpuTracking) Invalidate(2);
            { uint old = c.V0; c.V0 = old < 57u ? 1u : 0u; if (Pgxp.CpuTracking) Sltiu(2, 2, 57, c.V0, old); }
            if (c.V0 == 0u)
            {
                OrInput(16);
                return;
            }
            // S0 still holds 2147876864 from DecideInputs, so S0 - 22520 addresses the record's
            // first word, the same word read at the top of the main body.
            c.V1 = e.ReadU32(c.S0 - 22520u); if (Pgxp.CpuTracking) Lw(3, c.S0 - 22520u, c.V1);
            c.V0 = e.ReadU32(c.S2 + 88u); if (Pgxp.CpuTracking) Lw(2, c.S2 + 88u, c.V0);
            { uint old = c.V0; c.V0 = (int)old < (int)c.V1 ? 1u : 0u; if (Pgxp.CpuTracking) Slt(2, 2, 3, c.V0, old, c.V1); }
            if (c.V0 != 0u) OrInput(1); else OrInput(2);
        }

        // Returns at once when the quotient at -19506, read unsigned, is 49 or more.
        void AttackMode3()
        {
            c.V0 = 2148663296u; if (Pgxp.CpuTracking) Lui(2, c.V0);
            c.V0 = 2148663296u; if (Pgxp.CpuTracking) Lui(2, c.V0);
            { uint address = c.V0 - 19506u; c.V0 = e.ReadU16(address); if (Pgxp.CpuTracking) Lh(2, address, c.V0); }
            { uint old = c.V0; c.V0 = old < 49u ? 1u : 0u; if (Pgxp.CpuTracking) Sltiu(2, 2, 49, c.V0, old); }
            if (c.V0 == 0u)
            {
                return;
            }
            c.V0 = 2148663296u; if (Pgxp.CpuTracking) Lui(2, c.V0);
            c.V0 = e.ReadU32(c.S2 + 116u); if (Pgxp.CpuTracking) Lw(2, c.S2 + 116u, c.V0);
            { uint old = c.V0; c.V0 = old & 2048u; if (Pgxp.CpuTracking) Andi(2, 2, 2048, c.V0, old); }
            c.A0 = 2148663296u; if (Pgxp.CpuTracking) Lui(4, c.A0);
            // With bit 2048 of +116 set, bits 128, 32 and 4 are dropped from the mask (65535 -
            // 65371 = 164). If the change at -19508 is then 0 or less, bit 32 is put back into the
            // mask and also added to S1.
            if (c.V0 != 0u)
            {
                c.V0 = 2148663296u; if (Pgxp.CpuTracking) Lui(2, c.V0);
                c.V1 = e.ReadU16(c.A0 - 19468u); if (Pgxp.CpuTracking) Lh(3, c.A0 - 19468u, c.V1);
                { uint address = c.V0 - 19508u; c.V0 = (uint)(short)e.ReadU16(address); if (Pgxp.CpuTracking) Lh(2, address, c.V0); }
                { uint old = c.V1; c.V1 = old & 65371u; if (Pgxp.CpuTracking) Andi(3, 3, 65371, c.V1, old); }
                e.WriteU16(c.A0 - 19468u, (ushort)c.V1); if (Pgxp.CpuTracking) Sh(3, c.A0 - 19468u, c.V1);
                if ((int)c.V0 > 0)
                {
                    return;
                }
                c.V0 = c.V1 | 32u; if (Pgxp.CpuTracking) Ori(2, 3, 32, c.V0, c.V1);
                e.WriteU16(c.A0 - 19468u, (ushort)c.V0); if (Pgxp.CpuTracking) Sh(2, c.A0 - 19468u, c.V0);
                OrInput(32);
                return;
            }
            // With bit 2048 clear, bits 128 and 32 are dropped from the mask. A positive change at
            // -19508 rewrites the mask from its earlier value with bits 128, 32, 2 and 1 dropped
            // (65535 - 65372 = 163).
            c.A1 = 2148663296u; if (Pgxp.CpuTracking) Lui(5, c.A1);
            c.V0 = 2148663296u; if (Pgxp.CpuTracking) Lui(2, c.V0);
            c.A0 = e.ReadU16(c.A1 - 19468u); if (Pgxp.CpuTracking) Lh(4, c.A1 - 19468u, c.A0);
            c.V1 = (uint)(short)e.ReadU16(c.V0 - 19508u); if (Pgxp.CpuTracking) Lh(3, c.V0 - 19508u, c.V1);
            c.V0 = c.A0 & 65375u; if (Pgxp.CpuTracking) Andi(2, 4, 65375, c.V0, c.A0);
            e.WriteU16(c.A1 - 19468u, (ushort)c.V0); if (Pgxp.CpuTracking) Sh(2, c.A1 - 19468u, c.V0);
            if ((int)c.V1 > 0)
            {
                c.V0 = c.A0 & 65372u; if (Pgxp.CpuTracking) Andi(2, 4, 65372, c.V0, c.A0);
                e.WriteU16(c.A1 - 19468u, (ushort)c.V0); if (Pgxp.CpuTracking) Sh(2, c.A1 - 19468u, c.V0);
                return;
            }
            // Otherwise A2 becomes (result & 1) + 513. An odd result gives 514, which
            // ApplyAttackTimer writes. An even result leaves 513 in A2 unwritten and adds bit 1
            // when the record's first word is below the object's word at +88, and bit 2 when it is
            // not.
            c.RA = 2148563860u; if (Pgxp.CpuTracking) Const(31, c.RA);
            CastlevaniaChronicles_main.func_80014754(c, m);
            c.A2 = c.V0 & 1u; if (Pgxp.CpuTracking) Andi(6, 2, 1, c.A2, c.V0);
            if (c.A2 != 0u)
            {
                { uint old = c.A2; c.A2 = old + 513u; if (Pgxp.CpuTracking) Addi(6, 6, 513, c.A2, old); }
                ApplyAttackTimer();
                return;
            }
            { uint old = c.A2; c.A2 = old + 513u; if (Pgxp.CpuTracking) Addi(6, 6, 513, c.A2, old); }
            c.V0 = e.ReadU32(c.S0 - 22520u); if (Pgxp.CpuTracking) Lw(2, c.S0 - 22520u, c.V0);
            c.V1 = e.ReadU32(c.S2 + 88u); if (Pgxp.CpuTracking) Lw(3, c.S2 + 88u, c.V1);
            { uint old = c.V0; c.V0 = (int)old < (int)c.V1 ? 1u : 0u; if (Pgxp.CpuTracking) Slt(2, 2, 3, c.V0, old, c.V1); }
            if (c.V0 != 0u) OrInput(1); else OrInput(2);
        }

        // Adds step to A2 after the caller has masked func_80014754's result into it. A masked
        // result of 0 adds zeroInput to S1; any other value goes to ApplyAttackTimer with the
        // bumped value. For example, A2 = 256 with step 256 becomes 512 and is written to -19490.
        void BumpThenAct(short step, ushort zeroInput)
        {
            uint old = c.A2;
            c.A2 = old + (uint)step;
            if (Pgxp.CpuTracking) Addi(6, 6, step, c.A2, old);
            if (old == 0u) OrInput(zeroInput); else ApplyAttackTimer();
        }

        // Does the same as ApplyHoldTimer but writes A2 to -19490 and uses A0 to carry the bits it
        // adds, so callers must leave the chosen value in A2. With bit 1024 of +116 set, it clears
        // that bit and adds bits 32 and 4; otherwise it adds bit 4 alone.
        void ApplyAttackTimer()
        {
            c.V1 = e.ReadU32(c.S2 + 116u); if (Pgxp.CpuTracking) Lw(3, c.S2 + 116u, c.V1);
            c.V0 = 2148663296u; if (Pgxp.CpuTracking) Lui(2, c.V0);
            e.WriteU16(c.V0 - 19490u, (ushort)c.A2); if (Pgxp.CpuTracking) Sh(6, c.V0 - 19490u, c.A2);
            c.V0 = c.V1 & 1024u; if (Pgxp.CpuTracking) Andi(2, 3, 1024, c.V0, c.V1);
            c.A0 = 4u; if (Pgxp.CpuTracking) Const(4, c.A0);
            if (c.V0 != 0u)
            {
                c.V0 = c.V1 & 64511u; if (Pgxp.CpuTracking) Andi(2, 3, 64511, c.V0, c.V1);
                e.WriteU32(c.S2 + 116u, c.V0); if (Pgxp.CpuTracking) Sw(2, c.S2 + 116u, c.V0);
                c.A0 = 36u; if (Pgxp.CpuTracking) Const(4, c.A0);
            }
            { uint old = c.S1; c.S1 = old | c.A0; if (Pgxp.CpuTracking) Bitwise(17, 17, 4, c.S1, old, c.A0); }
        }
    }
}
