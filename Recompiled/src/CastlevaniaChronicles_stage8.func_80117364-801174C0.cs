/*
 * Three routines take a record pointer in A0 and move one of its coordinate words in steps of 128
 * until func_80028780 gives the wanted result. Before each query, the coordinates at +88 and +92
 * are divided by 2048, truncating toward zero. func_80117364 moves +88 in a direction set by the
 * sign of +96 until the query returns 1, and sets bit 0x20 of +148 on each step. func_80117414
 * lowers +92 and func_801174C0 raises it, stopping once the query is not 1 and bits 8 to 10 of +92
 * are clear. Each routine saves the callee-saved registers it uses in its own stack frame and
 * restores them before returning.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Interrupts;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage8
{
    /// <summary>
    /// Moves +88 by 128 per pass, downward when +96 is positive and upward otherwise, until
    /// func_80028780 returns 1 for (+88/2048, +92/2048 + 4).
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80117364(CpuContext c, IMemory m)
    {
        PSMemory e = (PSMemory)m;
        // The 40-byte frame holds S0 at +16, S1 at +20, S2 at +24, S3 at +28 and RA at +32, and
        // the epilogue reads them back from the same slots.
        c.SP = c.SP - 40;
        // Every Pgxp call repeats the operation just done for the tracker, using MIPS register
        // numbers: 29 is SP, 31 is RA, 16 to 19 are S0 to S3, and 2 to 5 are V0, V1, A0 and A1.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -40, c.SP, c.SP + 40);
        e.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        // The record pointer moves to S0 because A0 is reloaded as an argument on every pass of
        // the loop.
        c.S0 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        e.WriteU32(c.SP + 32, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 32, c.RA);
        e.WriteU32(c.SP + 28, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28, c.S3);
        e.WriteU32(c.SP + 24, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
        e.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
        // The sign of +96 selects the step: a value of zero or less gives +128, a positive value
        // gives -128.
        c.V0 = e.ReadU32(c.S0 + 96); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 96, c.V0);
        if ((int)c.V0 <= 0)
        {
            c.S1 = 128; if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
        }
        else
        {
            c.S1 = 128; if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
            // This second load overrides the 128 set just above, so positive +96 steps by -128.
            c.S1 = 0xFFFFFF80; if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
        }
        // The second query argument is (+92 + 8192) / 2048, truncated toward zero. For +92 = 4096
        // this gives 12288 >> 11 = 6. For +92 = -9000, -808 + 2047 = 1239 gives 0 rather than the
        // floor, -1.
        c.V0 = e.ReadU32(c.S0 + 92); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 92, c.V0);
        { uint _pre = c.V0; c.A1 = c.V0 + 8192; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 2, 8192, c.A1, _pre); }
        if ((int)c.A1 >= 0)
        {
            { uint _pre = c.A1; c.S2 = (uint)((int)c.A1 >> 11); if (Pgxp.CpuTracking) PgxpCpu.Sra(18, 5, 11, c.S2, _pre); }
        }
        else
        {
            { uint _pre = c.A1; c.S2 = (uint)((int)c.A1 >> 11); if (Pgxp.CpuTracking) PgxpCpu.Sra(18, 5, 11, c.S2, _pre); }
            { uint _pre = c.V0; c.A1 = c.V0 + 10239; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 2, 10239, c.A1, _pre); }
            { uint _pre = c.A1; c.S2 = (uint)((int)c.A1 >> 11); if (Pgxp.CpuTracking) PgxpCpu.Sra(18, 5, 11, c.S2, _pre); }
        }
        // S3 holds the constant 1 that the query result is compared with, kept in a saved register
        // so the call cannot clobber it.
        c.S3 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
        while (true)
        {
            // Poll runs once on every pass, because the number of passes depends on the query.
            Poll(c, m);
            // Adding 2047 to a negative value before the shift turns the floor of >> 11 into
            // truncation toward zero. For example, -100 gives 1947 >> 11 = 0, not -1.
            c.A0 = e.ReadU32(c.S0 + 88); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 88, c.A0);
            if ((int)c.A0 < 0)
            {
                { uint _pre = c.A0; c.A0 = c.A0 + 2047; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 2047, c.A0, _pre); }
            }
            { uint _pre = c.A0; c.A0 = (uint)((int)c.A0 >> 11); if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 11, c.A0, _pre); }
            c.A1 = c.S2; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
            // RA is loaded with the link value of the guest call before func_80028780 runs.
            c.RA = 0x801173D4; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80028780(c, m);
            // A result of exactly 1 ends the loop before any step is taken, so +88 is left
            // unchanged if the first query already returns 1.
            if (c.V0 == c.S3) break;
            c.V0 = e.ReadU32(c.S0 + 88); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 88, c.V0);
            c.V1 = e.ReadU32(c.S0 + 148); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 148, c.V1);
            { uint _a = c.V0, _b = c.S1; c.V0 = _a + _b; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 17, c.V0, _a, _b); }
            { uint _pre = c.V1; c.V1 = c.V1 | 32; if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 32, c.V1, _pre); }
            e.WriteU32(c.S0 + 88, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 88, c.V0);
            e.WriteU32(c.S0 + 148, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 148, c.V1);
        }
        c.RA = e.ReadU32(c.SP + 32); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 32, c.RA);
        c.S3 = e.ReadU32(c.SP + 28); if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28, c.S3);
        c.S2 = e.ReadU32(c.SP + 24); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
        c.S1 = e.ReadU32(c.SP + 20); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
        c.S0 = e.ReadU32(c.SP + 16); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        { uint _pre = c.SP; c.SP = c.SP + 40; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 40, c.SP, _pre); }
    }

    /// <summary>
    /// Lowers +92 by 128 per pass while the first query argument stays fixed at +88/2048. It stops
    /// only when the query is not 1 and +92 &gt;&gt; 8 is a multiple of 8.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80117414(CpuContext c, IMemory m)
    {
        PSMemory e = (PSMemory)m;
        c.SP = c.SP - 32;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, c.SP + 32);
        e.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        c.S0 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        e.WriteU32(c.SP + 28, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 28, c.RA);
        e.WriteU32(c.SP + 24, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
        e.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
        // The first argument is computed once, before the loop, because +88 does not change here.
        c.A0 = e.ReadU32(c.S0 + 88); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 88, c.A0);
        if ((int)c.A0 >= 0)
        {
            { uint _pre = c.A0; c.S1 = (uint)((int)c.A0 >> 11); if (Pgxp.CpuTracking) PgxpCpu.Sra(17, 4, 11, c.S1, _pre); }
        }
        else
        {
            { uint _pre = c.A0; c.S1 = (uint)((int)c.A0 >> 11); if (Pgxp.CpuTracking) PgxpCpu.Sra(17, 4, 11, c.S1, _pre); }
            { uint _pre = c.A0; c.A0 = c.A0 + 2047; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 2047, c.A0, _pre); }
            { uint _pre = c.A0; c.S1 = (uint)((int)c.A0 >> 11); if (Pgxp.CpuTracking) PgxpCpu.Sra(17, 4, 11, c.S1, _pre); }
        }
        // S2 holds the compared constant 1 across the calls.
        c.S2 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
        while (true)
        {
            Poll(c, m);
            c.A1 = e.ReadU32(c.S0 + 92); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 92, c.A1);
            // The second argument, +92/2048 truncated toward zero, is recomputed on each pass
            // because +92 changes every step.
            if ((int)c.A1 >= 0)
            {
                c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            }
            else
            {
                c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                { uint _pre = c.A1; c.A1 = c.A1 + 2047; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 2047, c.A1, _pre); }
            }
            { uint _pre = c.A1; c.A1 = (uint)((int)c.A1 >> 11); if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 11, c.A1, _pre); }
            c.RA = 0x80117464; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80028780(c, m);
            // The alignment test runs only when the result is not 1. A result of 1 always leads to
            // another step.
            if (c.V0 != c.S2)
            {
                c.V0 = e.ReadU32(c.S0 + 92); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 92, c.V0);
                { uint _pre = c.V0; c.V1 = (uint)((int)c.V0 >> 8); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 2, 8, c.V1, _pre); }
                if ((int)c.V1 >= 0)
                {
                    c.V0 = c.V1; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
                }
                else
                {
                    c.V0 = c.V1; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
                    { uint _pre = c.V1; c.V0 = c.V1 + 7; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 7, c.V0, _pre); }
                }
                { uint _pre = c.V0; c.V0 = (uint)((int)c.V0 >> 3); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 3, c.V0, _pre); }
                { uint _pre = c.V0; c.V0 = c.V0 << 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, _pre); }
                if (c.V1 == c.V0) break;
            }
            // Each step subtracts 128, so reaching the alignment from 0x900 takes one pass, and
            // from 0x8FF it takes 14.
            c.V0 = e.ReadU32(c.S0 + 92); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 92, c.V0);
            { uint _pre = c.V0; c.V0 = c.V0 - 128; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -128, c.V0, _pre); }
            e.WriteU32(c.S0 + 92, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 92, c.V0);
        }
        // The saved registers are reloaded from the slots written in the prologue, and SP is then
        // raised by 32.
        c.RA = e.ReadU32(c.SP + 28); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 28, c.RA);
        c.S2 = e.ReadU32(c.SP + 24); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
        c.S1 = e.ReadU32(c.SP + 20); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
        c.S0 = e.ReadU32(c.SP + 16); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        { uint _pre = c.SP; c.SP = c.SP + 32; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, _pre); }
    }

    /// <summary>
    /// Raises +92 by 128 per step until the query result is not 1 and bits 8 to 10 of +92 are
    /// zero.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801174C0(CpuContext c, IMemory m)
    {
        PSMemory e = (PSMemory)m;
        c.SP = c.SP - 32;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, c.SP + 32);
        e.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        c.S0 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        e.WriteU32(c.SP + 28, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 28, c.RA);
        e.WriteU32(c.SP + 24, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
        e.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
        // The fixed first argument, +88/2048 truncated toward zero, is set up exactly as in
        // func_80117414.
        c.A0 = e.ReadU32(c.S0 + 88); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 88, c.A0);
        if ((int)c.A0 >= 0)
        {
            { uint _pre = c.A0; c.S1 = (uint)((int)c.A0 >> 11); if (Pgxp.CpuTracking) PgxpCpu.Sra(17, 4, 11, c.S1, _pre); }
        }
        else
        {
            { uint _pre = c.A0; c.S1 = (uint)((int)c.A0 >> 11); if (Pgxp.CpuTracking) PgxpCpu.Sra(17, 4, 11, c.S1, _pre); }
            { uint _pre = c.A0; c.A0 = c.A0 + 2047; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 2047, c.A0, _pre); }
            { uint _pre = c.A0; c.S1 = (uint)((int)c.A0 >> 11); if (Pgxp.CpuTracking) PgxpCpu.Sra(17, 4, 11, c.S1, _pre); }
        }
        c.S2 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
        while (true)
        {
            Poll(c, m);
            // Both arguments are formed the same way as in func_80117414, and only the stepping
            // direction differs.
            c.A1 = e.ReadU32(c.S0 + 92); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 92, c.A1);
            if ((int)c.A1 >= 0)
            {
                c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            }
            else
            {
                c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                { uint _pre = c.A1; c.A1 = c.A1 + 2047; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 2047, c.A1, _pre); }
            }
            { uint _pre = c.A1; c.A1 = (uint)((int)c.A1 >> 11); if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 11, c.A1, _pre); }
            c.RA = 0x80117510; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80028780(c, m);
            if (c.V0 != c.S2)
            {
                c.V0 = e.ReadU32(c.S0 + 92); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 92, c.V0);
                { uint _pre = c.V0; c.V0 = (uint)((int)c.V0 >> 8); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, _pre); }
                { uint _pre = c.V0; c.V0 = c.V0 & 7; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 7, c.V0, _pre); }
                // Only bits 8 to 10 of +92 decide the exit here, the same alignment as the
                // shifted check in func_80117414.
                if (c.V0 == 0) break;
            }
            // Each step adds 128, so starting from 0x800 with a query result of 1 takes 16 passes
            // to reach the next aligned value, 0x1000.
            c.V0 = e.ReadU32(c.S0 + 92); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 92, c.V0);
            { uint _pre = c.V0; c.V0 = c.V0 + 128; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 128, c.V0, _pre); }
            e.WriteU32(c.S0 + 92, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 92, c.V0);
        }
        // Registers are restored in the reverse of the prologue layout before SP is raised by 32.
        c.RA = e.ReadU32(c.SP + 28); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 28, c.RA);
        c.S2 = e.ReadU32(c.SP + 24); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
        c.S1 = e.ReadU32(c.SP + 20); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
        c.S0 = e.ReadU32(c.SP + 16); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        { uint _pre = c.SP; c.SP = c.SP + 32; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, _pre); }
    }
}
