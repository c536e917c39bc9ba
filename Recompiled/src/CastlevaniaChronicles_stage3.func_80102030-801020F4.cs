/*
 * Two routines that work on the record addressed by S2 and then restore S0–S4 and RA from a
 * 40-byte stack frame. func_80102030_stage3 walks a table of 180-byte entries and passes each
 * entry whose byte at offset 1 matches neither S3 nor S4 to func_80029720. It then derives one
 * global word from another, calls func_80015984, and increments the byte at S2+5.
 * func_801020F4_stage3 stores three bytes instead and clears S2+5. Each change to a register or to
 * memory is mirrored to PgxpCpu only while Pgxp.CpuTracking is on.
 */
using System;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage3
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80102030_stage3(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException if m is not a PSMemory, so both routines require
        // that concrete memory type.
        var P = (PSMemory)m;
        c.V0 = 2147876864u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        var __pre16 = c.V0;
        // S0 starts at the table base, but S1 is never set here. The caller's S1 is therefore the
        // starting index, and the loop body runs for each index from S1 up to 83, always at least
        // once.
        c.S0 = c.V0 - 22456u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, (short)(-22456), c.S0, __pre16);
        while (true)
        {
            // Interrupts are polled on every pass so they are serviced during the table walk.
            Interrupts.Poll(c, m);
            c.V0 = P.ReadU8(c.S0 + (uint)1);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            // S3 and S4 come from the caller and hold the two byte values whose entries are
            // skipped.
            if (c.V0 != c.S4 && c.V0 != c.S3)
            {
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                // RA is set to a fixed value before the call so the callee sees the return address
                // it expects.
                c.RA = 2148540504u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80029720(c, m);
            }
            var __pre17 = c.S1;
            c.S1 = c.S1 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)1, c.S1, __pre17);
            uint __u19 = c.S1;
            // The comparison is signed. If S1 enters at 80, entries for 80, 81, 82 and 83 are
            // visited, and the loop breaks once S1 becomes 84.
            c.V0 = (int)c.S1 < 84 ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, (short)84, c.V0, __u19);
            if (c.V0 == 0)
            {
                break;
            }
            var __pre16_2 = c.S0;
            c.S0 = c.S0 + 180u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)180, c.S0, __pre16_2);
        }
        // The break skips the stride add inside the loop, so this add leaves S0 one entry past the
        // last entry visited.
        var __pre16_3 = c.S0;
        c.S0 = c.S0 + 180u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)180, c.S0, __pre16_3);
        c.V0 = 2147876864u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // The word is read 27896 below the base and written, minus 256, eight bytes lower, at
        // 27904 below it. For example, a read of 0x1000 stores 0x0F00.
        var __address = c.V0 - 27896u;
        c.V0 = P.ReadU32(__address);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, __address, c.V0);
        c.V1 = 2147876864u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        var __pre2 = c.V0;
        c.V0 = c.V0 - 256u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-256), c.V0, __pre2);
        P.WriteU32(c.V1 - 27904u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 - 27904u, c.V0);
        c.RA = 2148540544u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80015984(c, m);
        // Offsets 5 and 86 do not overlap, so reading the byte before storing 96 at offset 86 does
        // not change the value read.
        c.V0 = P.ReadU8(c.S2 + (uint)5);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        c.V1 = 96u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        P.WriteU16(c.S2 + (uint)86, (UInt16)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S2 + (uint)86, c.V1);
        var __pre2_2 = c.V0;
        c.V0 = c.V0 + 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, __pre2_2);
        P.WriteU8(c.S2 + (uint)5, (Byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + (uint)5, c.V0);
        // These loads restore the caller's saved registers. The frame offsets 16–36 and the
        // 40-byte size must match the frame the caller set up.
        c.RA = P.ReadU32(c.SP + (uint)36);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + (uint)36, c.RA);
        c.S4 = P.ReadU32(c.SP + (uint)32);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + (uint)32, c.S4);
        c.S3 = P.ReadU32(c.SP + (uint)28);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + (uint)28, c.S3);
        c.S2 = P.ReadU32(c.SP + (uint)24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + (uint)24, c.S2);
        c.S1 = P.ReadU32(c.SP + (uint)20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + (uint)20, c.S1);
        c.S0 = P.ReadU32(c.SP + (uint)16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + (uint)16, c.S0);
        var __pre29 = c.SP;
        c.SP = c.SP + (uint)40;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)40, c.SP, __pre29);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_801020F4_stage3(CpuContext c, IMemory m)
    {
        var P = (PSMemory)m;
        // V0 and S0 must already hold base addresses on entry. Only the low byte of S1 is stored.
        P.WriteU8(c.V0 - 28012u, (byte)c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 - 28012u, c.S1);
        c.V0 = 20u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        P.WriteU8(c.S0 - 28026u, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 - 28026u, c.V0);
        // This clears the byte at S2+5 that func_80102030_stage3 increments.
        P.WriteU8(c.S2 + 5u, (byte)0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 5u, 0u);
        // This is the same restore sequence as in the first routine, so it relies on the same
        // 40-byte frame layout.
        c.RA = P.ReadU32(c.SP + (uint)36);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + (uint)36, c.RA);
        c.S4 = P.ReadU32(c.SP + (uint)32);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + (uint)32, c.S4);
        c.S3 = P.ReadU32(c.SP + (uint)28);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + (uint)28, c.S3);
        c.S2 = P.ReadU32(c.SP + (uint)24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + (uint)24, c.S2);
        c.S1 = P.ReadU32(c.SP + (uint)20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + (uint)20, c.S1);
        c.S0 = P.ReadU32(c.SP + (uint)16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + (uint)16, c.S0);
        var __pre29_2 = c.SP;
        c.SP = c.SP + (uint)40;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)40, c.SP, __pre29_2);
    }
}
