/*
 * Draws a vertical run of sprite tiles through GsSortFastSprite. The work is split across a chain
 * of methods that share the CpuContext registers and a 104-byte stack frame. S2 counts passes, and
 * S0 is the current tile position, which moves 16 lower on each pass. A limit L, the word at
 * SP+60, decides whether a tile is skipped, clipped or drawn whole. func_80102DAC computes S0 and
 * chooses a path, then func_80102E20, func_80102E34 or func_80102DFC_stage7 draws, advances S2 and
 * either re-enters func_80102DAC or restores the saved registers, and func_80102E94_stage7
 * finishes that unwind.
 */
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using System.Runtime.CompilerServices;

namespace Recompiled;
public static partial class CastlevaniaChronicles_stage7
{
    /// <summary>
    /// Computes S0 as the word at SP+64 minus S2*16 minus 8 and compares it with L. S0 &lt;= L-16
    /// goes to func_80102E20, S0 &gt;= L goes to func_80102E34, and only L-16 &lt; S0 &lt; L builds
    /// a clipped tile here. For example, a base of 200 gives S0 = 192, 176 and 160 for S2 = 0, 1
    /// and 2.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80102DAC(CpuContext c, IMemory m)
    {
        PSMemory e = (PSMemory)m;
        uint p = c.S2;
        // S2 times 16 by a shift of 4; S2 is the pass counter carried through every method here.
        c.V0 = c.S2 << 4;
        // Each CpuTracking check mirrors the operation just done into PGXP tracking, naming
        // registers by their MIPS numbers (2 for V0, 18 for S2, 29 for SP). The context c is not
        // passed to these calls.
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 18, 4, c.V0, p);
        // The base at SP+64 and the limit at SP+60 are re-read on every pass, and no method here
        // writes them, so they stay fixed for the whole run.
        c.V1 = e.ReadU32(c.SP + 64u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.SP + 64u, c.V1);
        c.A0 = e.ReadU32(c.SP + 60u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.SP + 60u, c.A0);
        uint s = c.V1;
        uint u = c.V0;
        c.V1 = s - u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(3, 3, 2, c.V1, s, u);
        uint v = c.V1;
        c.S0 = c.V1 - 8u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 3, unchecked((short)(-8)), c.S0, v);
        uint x = c.A0;
        // V0 = L - 16; the signed test below asks whether the tile lies entirely at or before
        // L-16.
        c.V0 = c.A0 - 16u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 4, unchecked((short)(-16)), c.V0, x);
        uint y = c.V0;
        uint @as = c.S0;
        c.V0 = (uint)((int)y < (int)@as ? 1 : 0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 2, 16, c.V0, y, @as);
        // S0 <= L-16: func_80102E20 reloads L and draws only when S0 >= L, so such a tile is
        // skipped, e.g. L = 100 and S0 = 80.
        if (c.V0 == 0u)
        {
            uint by = c.S0;
            uint @do = c.A0;
            c.V0 = (uint)((int)by < (int)@do ? 1 : 0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 16, 4, c.V0, by, @do);
            func_80102E20(c, m);
            return;
        }
        uint id = c.S0;
        uint @if = c.A0;
        c.V0 = (uint)((int)id < (int)@if ? 1 : 0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 16, 4, c.V0, id, @if);
        // S0 >= L: the tile lies wholly at or beyond the limit, so func_80102E34 draws it
        // unclipped.
        if (c.V0 == 0u)
        {
            uint @in = c.SP;
            c.A0 = c.SP + 16u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, (short)16, c.A0, @in);
            func_80102E34(c, m);
            return;
        }
        // Remaining case L-16 < S0 < L: the tile overlaps the limit by L - S0 rows, from 1 to 15.
        uint @is = c.SP;
        c.A0 = c.SP + 16u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, (short)16, c.A0, @is);
        // A1 = S6 and A2 = 16 become the second and third GsSortFastSprite arguments.
        // func_80102DFC_stage7 also adds A2 into the height, so A2 must still hold 16 when it
        // runs.
        c.A1 = c.S6;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 22, c.A1);
        c.A2 = 16u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
        // Only the low byte of L is read, which is enough because the result below is stored as a
        // byte.
        c.V1 = e.ReadU8(c.SP + 60u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);
        // 4294967232 is -64 as a signed 32-bit value. Computing -64 - (S0 - L) leaves the low byte
        // 192 + (L - S0), so L = 100 and S0 = 90 give -54, stored as byte 202.
        c.V0 = 4294967232u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
        e.WriteU8(c.SP + 30u, (byte)c.S5);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 30u, c.S5);
        e.WriteU16(c.SP + 24u, (ushort)c.S4);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(20, c.SP + 24u, c.S4);
        uint on = c.S0;
        uint @or = c.V1;
        c.V1 = on - @or;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(3, 16, 3, c.V1, on, @or);
        uint @add = c.V0;
        uint @and = c.V1;
        c.V0 = @add - @and;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 3, c.V0, @add, @and);
        // Unclipped tiles store 192 at SP+31; here that byte is advanced by the L - S0 rows cut
        // off.
        e.WriteU8(c.SP + 31u, (byte)c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
        // Control continues through the dispatcher by address. func_80102DFC_stage7 expects the
        // state left here: S0, S2, A0 to A2, and the bytes and halfword at SP+24, SP+30 and SP+31.
        Dispatcher.Call(c, m, 2148543996u);
    }

    /// <summary>
    /// Finishes the clipped tile, where SP+20 gets the halfword at SP+56 minus 8, SP+22 gets L, and
    /// SP+26 gets S0 - L + 16. With L = 100 and S0 = 90 that height is 6 rows, matching the 10 rows
    /// skipped. After drawing, a second, unclipped tile is drawn only when S0 &gt;= L. S2 then
    /// advances, and the loop either re-enters func_80102DAC or unwinds the frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80102DFC_stage7(CpuContext c, IMemory m)
    {
        PSMemory e = (PSMemory)m;
        c.V0 = e.ReadU16(c.SP + 56u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.SP + 56u, c.V0);
        c.V1 = e.ReadU16(c.SP + 60u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.SP + 60u, c.V1);
        uint p = c.V0;
        // Every draw path stores the SP+56 value minus 8 at SP+20.
        c.V0 = c.V0 - 8u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)(-8)), c.V0, p);
        e.WriteU16(c.SP + 22u, (ushort)c.V1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(3, c.SP + 22u, c.V1);
        uint s = c.S0;
        uint u = c.V1;
        c.V1 = s - u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(3, 16, 3, c.V1, s, u);
        uint v = c.V1;
        uint x = c.A2;
        // A2 is expected to be the 16 set in func_80102DAC.
        c.V1 = v + x;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 6, c.V1, v, x);
        e.WriteU16(c.SP + 20u, (ushort)c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 20u, c.V0);
        e.WriteU16(c.SP + 26u, (ushort)c.V1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(3, c.SP + 26u, c.V1);
        // RA is loaded with the return point before the call, as a jump-and-link would leave it.
        c.RA = 2148544032u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        // Draws the block at SP+16, passing S6 and 16 as the other two arguments.
        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
        // L is reloaded because the call may overwrite V0.
        c.V0 = e.ReadU32(c.SP + 60u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.SP + 60u, c.V0);
        uint y = c.S0;
        uint @as = c.V0;
        c.V0 = (uint)((int)y < (int)@as ? 1 : 0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 16, 2, c.V0, y, @as);
        // S0 >= L: SP+22 gets S0, both SP+24 and SP+26 get S4, SP+30 gets S5 and SP+31 gets 192.
        if (c.V0 == 0u)
        {
            uint by = c.SP;
            c.A0 = c.SP + 16u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, (short)16, c.A0, by);
            c.A1 = c.S6;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 22, c.A1);
            c.A2 = 16u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
            c.V1 = e.ReadU16(c.SP + 56u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.SP + 56u, c.V1);
            c.V0 = 192u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            e.WriteU8(c.SP + 30u, (byte)c.S5);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 30u, c.S5);
            e.WriteU8(c.SP + 31u, (byte)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
            e.WriteU16(c.SP + 22u, (ushort)c.S0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(16, c.SP + 22u, c.S0);
            e.WriteU16(c.SP + 24u, (ushort)c.S4);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(20, c.SP + 24u, c.S4);
            e.WriteU16(c.SP + 26u, (ushort)c.S4);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(20, c.SP + 26u, c.S4);
            uint @do = c.V1;
            c.V1 = c.V1 - 8u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, unchecked((short)(-8)), c.V1, @do);
            e.WriteU16(c.SP + 20u, (ushort)c.V1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(3, c.SP + 20u, c.V1);
            c.RA = 2148544104u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
        }
        // The signed test S2 < 5 repeats the body, so a counter starting at 0 makes five passes.
        // Each repeat is a nested call to func_80102DAC, so the C# call depth grows with the pass
        // count.
        uint id = c.S2;
        c.S2 = c.S2 + 1u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(18, 18, (short)1, c.S2, id);
        uint @if = c.S2;
        c.V0 = (uint)((int)c.S2 < 5 ? 1 : 0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 18, (short)5, c.V0, @if);
        if (c.V0 != 0u)
        {
            func_80102DAC(c, m);
            return;
        }
        // Loop done: RA and S6 down to S0 are reloaded from SP+100 down to SP+72. These loads are
        // SP-relative, so they must come before the 104 bytes are released.
        c.RA = e.ReadU32(c.SP + 100u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 100u, c.RA);
        c.S6 = e.ReadU32(c.SP + 96u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(22, c.SP + 96u, c.S6);
        c.S5 = e.ReadU32(c.SP + 92u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(21, c.SP + 92u, c.S5);
        c.S4 = e.ReadU32(c.SP + 88u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(20, c.SP + 88u, c.S4);
        c.S3 = e.ReadU32(c.SP + 84u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(19, c.SP + 84u, c.S3);
        c.S2 = e.ReadU32(c.SP + 80u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, c.SP + 80u, c.S2);
        c.S1 = e.ReadU32(c.SP + 76u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + 76u, c.S1);
        c.S0 = e.ReadU32(c.SP + 72u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 72u, c.S0);
        uint @il = c.SP;
        c.SP = c.SP + 104u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)104, c.SP, @il);
    }

    /// <summary>
    /// Handles S0 &lt;= L-16 from func_80102DAC. It draws an unclipped tile only when S0 &gt;= L,
    /// then advances S2 like the other paths. On the last pass it restores RA and S6 down to S1 and
    /// continues by address, leaving the S0 reload and frame release that func_80102E94_stage7
    /// performs.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80102E20(CpuContext c, IMemory m)
    {
        PSMemory e = (PSMemory)m;
        c.V0 = e.ReadU32(c.SP + 60u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.SP + 60u, c.V0);
        uint p = c.S0;
        uint s = c.V0;
        c.V0 = (uint)((int)p < (int)s ? 1 : 0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 16, 2, c.V0, p, s);
        if (c.V0 == 0u)
        {
            uint u = c.SP;
            c.A0 = c.SP + 16u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, (short)16, c.A0, u);
            c.A1 = c.S6;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 22, c.A1);
            c.A2 = 16u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
            // Only SP+20 to SP+27, SP+30 and SP+31 are written before any draw here. The word at
            // SP+16 and the halfword at SP+28 are never written in these methods, so they must
            // already be set before the loop starts.
            c.V1 = e.ReadU16(c.SP + 56u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.SP + 56u, c.V1);
            c.V0 = 192u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            e.WriteU8(c.SP + 30u, (byte)c.S5);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 30u, c.S5);
            e.WriteU8(c.SP + 31u, (byte)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
            e.WriteU16(c.SP + 22u, (ushort)c.S0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(16, c.SP + 22u, c.S0);
            e.WriteU16(c.SP + 24u, (ushort)c.S4);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(20, c.SP + 24u, c.S4);
            e.WriteU16(c.SP + 26u, (ushort)c.S4);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(20, c.SP + 26u, c.S4);
            uint v = c.V1;
            c.V1 = c.V1 - 8u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, unchecked((short)(-8)), c.V1, v);
            e.WriteU16(c.SP + 20u, (ushort)c.V1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(3, c.SP + 20u, c.V1);
            c.RA = 2148544104u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
        }
        // Every path advances S2 after its draw decision, including passes that draw nothing.
        uint x = c.S2;
        c.S2 = c.S2 + 1u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(18, 18, (short)1, c.S2, x);
        uint y = c.S2;
        c.V0 = (uint)((int)c.S2 < 5 ? 1 : 0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 18, (short)5, c.V0, y);
        if (c.V0 != 0u)
        {
            func_80102DAC(c, m);
            return;
        }
        c.RA = e.ReadU32(c.SP + 100u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 100u, c.RA);
        c.S6 = e.ReadU32(c.SP + 96u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(22, c.SP + 96u, c.S6);
        c.S5 = e.ReadU32(c.SP + 92u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(21, c.SP + 92u, c.S5);
        c.S4 = e.ReadU32(c.SP + 88u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(20, c.SP + 88u, c.S4);
        c.S3 = e.ReadU32(c.SP + 84u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(19, c.SP + 84u, c.S3);
        c.S2 = e.ReadU32(c.SP + 80u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, c.SP + 80u, c.S2);
        c.S1 = e.ReadU32(c.SP + 76u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + 76u, c.S1);
        // The S0 reload and frame release still remain at this point.
        Dispatcher.Call(c, m, 2148544148u);
    }

    /// <summary>
    /// Handles S0 &gt;= L: it always draws the unclipped tile, with SP+22 set to S0 and 192 at
    /// SP+31. It then advances S2 and either re-enters func_80102DAC or restores registers exactly
    /// as func_80102E20 does.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80102E34(CpuContext c, IMemory m)
    {
        PSMemory e = (PSMemory)m;
        uint p = c.SP;
        c.A0 = c.SP + 16u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, (short)16, c.A0, p);
        c.A1 = c.S6;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 22, c.A1);
        c.A2 = 16u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
        c.V1 = e.ReadU16(c.SP + 56u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.SP + 56u, c.V1);
        c.V0 = 192u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
        e.WriteU8(c.SP + 30u, (byte)c.S5);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 30u, c.S5);
        e.WriteU8(c.SP + 31u, (byte)c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
        e.WriteU16(c.SP + 22u, (ushort)c.S0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(16, c.SP + 22u, c.S0);
        e.WriteU16(c.SP + 24u, (ushort)c.S4);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(20, c.SP + 24u, c.S4);
        e.WriteU16(c.SP + 26u, (ushort)c.S4);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(20, c.SP + 26u, c.S4);
        uint s = c.V1;
        c.V1 = c.V1 - 8u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, unchecked((short)(-8)), c.V1, s);
        e.WriteU16(c.SP + 20u, (ushort)c.V1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(3, c.SP + 20u, c.V1);
        c.RA = 2148544104u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
        uint u = c.S2;
        c.S2 = c.S2 + 1u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(18, 18, (short)1, c.S2, u);
        uint v = c.S2;
        c.V0 = (uint)((int)c.S2 < 5 ? 1 : 0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 18, (short)5, c.V0, v);
        if (c.V0 != 0u)
        {
            func_80102DAC(c, m);
            return;
        }
        c.RA = e.ReadU32(c.SP + 100u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 100u, c.RA);
        c.S6 = e.ReadU32(c.SP + 96u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(22, c.SP + 96u, c.S6);
        c.S5 = e.ReadU32(c.SP + 92u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(21, c.SP + 92u, c.S5);
        c.S4 = e.ReadU32(c.SP + 88u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(20, c.SP + 88u, c.S4);
        c.S3 = e.ReadU32(c.SP + 84u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(19, c.SP + 84u, c.S3);
        c.S2 = e.ReadU32(c.SP + 80u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, c.SP + 80u, c.S2);
        c.S1 = e.ReadU32(c.SP + 76u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + 76u, c.S1);
        Dispatcher.Call(c, m, 2148544148u);
    }

    /// <summary>
    /// Completes the unwind that func_80102E20 and func_80102E34 leave unfinished. It reloads S0
    /// from SP+72, then raises SP by 104; this order is required because the load is SP-relative.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80102E94_stage7(CpuContext c, IMemory m)
    {
        PSMemory e = (PSMemory)m;
        c.S0 = e.ReadU32(c.SP + 72u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 72u, c.S0);
        uint p = c.SP;
        c.SP = c.SP + 104u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)104, c.SP, p);
    }
}
