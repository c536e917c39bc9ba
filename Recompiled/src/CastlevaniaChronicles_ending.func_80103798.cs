/*
 * Walks indices 0 through 26, and for each one whose signed byte in a 27-entry flag array is
 * positive, it looks up a 32-bit word in a table and runs the routine that word selects. The
 * incoming A0 value is kept in S0 and passed as A0 to every routine. S2 serves as the loop
 * counter, and S1 holds a fixed base used to publish a pointer before each func_801034A0 call.
 * Each register operation is mirrored into PgxpCpu when Pgxp.CpuTracking is on, with MIPS register
 * numbers as the first arguments. A table word that matches no known case is passed to
 * Dispatcher.Call, and the method returns at once.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_ending
{
    /// <summary>
    /// Registers S0, S1, S2 and RA are saved on entry and reloaded before the normal exit, so
    /// callers see them unchanged on that path.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80103798(CpuContext c, IMemory m)
    {
        // Throws InvalidCastException if m is not a PSMemory.
        var e = (PSMemory)m;
        uint b = c.SP;
        // Reserves a 32-byte frame. S0, S1, S2 and RA are saved at offsets 16, 20, 24 and 28.
        c.SP -= 32;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, b);
        e.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        // A0 is copied into S0 so that every handler call receives the same first argument, even
        // if a callee changes A0.
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        e.WriteU32(c.SP + 24, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
        c.S2 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
        e.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
        // S1 keeps this base for the whole loop. Only offset 15120 from it is written.
        c.S1 = 2148597760;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
        e.WriteU32(c.SP + 28, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 28, c.RA);
        do
        {
            // Polls once per iteration, so pending interrupts are serviced between handler calls.
            Interrupts.Poll(c, m);
            c.V0 = 2148597760;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            b = c.V0;
            c.V0 += 15072;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 15072, c.V0, b);
            b = c.S2;
            uint f = c.V0;
            // Flag address is base + 15072 + S2. For example, S2 = 5 gives 2148597760 + 15072 + 5
            // = 2148612837.
            c.V0 = b + f;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 18, 2, c.V0, b, f);
            // The byte is sign-extended, so stored values 128 to 255 become negative and do not
            // trigger a handler.
            c.V0 = (uint)(sbyte)e.ReadU8(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            if ((int)c.V0 <= 0)
            {
                b = c.S2;
                c.V0 = c.S2 < 27U ? 1U : 0U;
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 18, 27, c.V0, b);
            }
            else
            {
                b = c.S2;
                c.V0 = c.S2 < 27U ? 1U : 0U;
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 18, 27, c.V0, b);
                // An index of 27 or more skips the table lookup.
                if (c.V0 == 0U)
                {
                    c.V0 = 2148532224;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                }
                else
                {
                    c.V0 = 2148532224;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    b = c.V0;
                    c.V0 += 164;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 164, c.V0, b);
                    b = c.S2;
                    c.V1 = c.S2 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 18, 2, c.V1, b);
                    b = c.V1;
                    uint a = c.V0;
                    // Entries are 4 bytes each, starting at 2148532224 + 164. For example, S2 = 3
                    // reads the word at 2148532400.
                    c.V1 = b + a;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, b, a);
                    c.V0 = e.ReadU32(c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
                    uint handler = c.V0;
                    // This one value calls func_8010367C with only A0 set and does not write the
                    // S1 + 15120 slot.
                    if (handler == 2148546552U)
                    {
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                        c.RA = 2148546560;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_8010367C(c, m);
                    }
                    else
                    {
                        short offset;
                        uint arg;
                        // Each known word maps to its own offset and A1 value. The A1 values do
                        // not follow case order; for example, the third case passes 22.
                        switch (handler)
                        {
                            case 2148546568U: offset = 29528; arg = 0; break;
                            case 2148546592U: offset = 29536; arg = 1; break;
                            case 2148546616U: offset = 29544; arg = 22; break;
                            case 2148546640U: offset = 29552; arg = 2; break;
                            case 2148546664U: offset = 29464; arg = 3; break;
                            case 2148546688U: offset = 29504; arg = 4; break;
                            case 2148546712U: offset = 29512; arg = 5; break;
                            case 2148546736U: offset = 29480; arg = 6; break;
                            case 2148546760U: offset = 29576; arg = 7; break;
                            case 2148546784U: offset = 29448; arg = 8; break;
                            case 2148546808U: offset = 29592; arg = 9; break;
                            case 2148546832U: offset = 29632; arg = 10; break;
                            case 2148546856U: offset = 29640; arg = 26; break;
                            case 2148546880U: offset = 29520; arg = 11; break;
                            case 2148546904U: offset = 29488; arg = 12; break;
                            case 2148546928U: offset = 29496; arg = 21; break;
                            case 2148546952U: offset = 29472; arg = 13; break;
                            case 2148546976U: offset = 29456; arg = 14; break;
                            case 2148547000U: offset = 29560; arg = 15; break;
                            case 2148547024U: offset = 29568; arg = 23; break;
                            case 2148547048U: offset = 29608; arg = 16; break;
                            case 2148547072U: offset = 29600; arg = 17; break;
                            case 2148547096U: offset = 29616; arg = 18; break;
                            case 2148547120U: offset = 29624; arg = 24; break;
                            case 2148547144U: offset = 29584; arg = 19; break;
                            case 2148547168U: offset = 29440; arg = 20; break;
                            default:
                                // An unmatched word is used as a call target. The method then
                                // returns, and any remaining indices are not visited.
                                Dispatcher.Call(c, m, c.V0);
                                return;
                        }
                        c.V0 = 2148532224;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        b = c.V0;
                        c.V0 += (uint)offset;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, offset, c.V0, b);
                        // The pointer is published before the call. For example, offset 29528
                        // stores 2148532224 + 29528 = 2148561752 at S1 + 15120.
                        e.WriteU32(c.S1 + 15120, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 15120, c.V0);
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                        c.A1 = arg;
                        if (Pgxp.CpuTracking)
                        {
                            // A zero argument is tracked as a copy of register 0, and any other
                            // value as a constant.
                            if (arg == 0) PgxpCpu.Move(5, 0, c.A1);
                            else PgxpCpu.Const(5, c.A1);
                        }
                        c.RA = 2148547196;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_801034A0(c, m);
                    }
                }
            }
            b = c.S2;
            c.S2 += 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 1, c.S2, b);
            b = c.S2;
            // After the increment, this signed test against 27 ends the loop once S2 reaches 27,
            // giving 27 passes.
            c.V0 = (int)c.S2 < 27 ? 1U : 0U;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 18, 27, c.V0, b);
        }
        while (c.V0 != 0U);
        // Reloads the saved registers and releases the 32-byte frame, leaving SP as it was on
        // entry.
        c.RA = e.ReadU32(c.SP + 28);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 28, c.RA);
        c.S2 = e.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
        c.S1 = e.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
        c.S0 = e.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        b = c.SP;
        c.SP += 32;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, b);
    }
}
