/*
 * Continues a routine that works on a structure addressed by S1. It decrements S0, derives a value
 * that is stored at offset 0x5C and passed in A2 to func_80029658, then updates counters at
 * offsets 0x5, 0x56 and 0x54. Finally it restores the saved registers and releases a 64-byte stack
 * frame. All state moves through the CpuContext registers and the PSMemory view of m. When
 * Pgxp.CpuTracking is set, each step is mirrored to PgxpCpu using MIPS register numbers (16 = S0,
 * 17 = S1, 29 = SP, 31 = RA).
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage4
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80102030_stage4(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException unless m is a PSMemory, because the typed
        // Read/Write helpers come from it.
        var mem = (PSMemory)m;
        // These locals hold each source register's prior value, which the Pgxp calls take as their
        // input operand.
        uint global_a0, global_a1, global_a2, global_a3, global_v0, global_v1;

        global_a2 = c.S0;
        c.S0 = unchecked(c.S0 - 1);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)-1, c.S0, global_a2);
        global_a2 = c.S0;
        // A2 is computed from the already decremented S0, so it equals (original S0 - 3) << 11;
        // for example S0 = 10 becomes 9, and A2 = 7 << 11 = 0x3800.
        global_a3 = unchecked(c.S0 - 2);
        c.A2 = unchecked(global_a3);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 16, (short)-2, c.A2, global_a2);
        global_a2 = c.A2;
        c.A2 = unchecked(c.A2 << 0xB);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 6, 11, c.A2, global_a2);
        global_a1 = mem.ReadU32(c.S1 + 0x58);
        c.A1 = unchecked(global_a1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 88u, c.A1);
        global_v0 = 0;
        c.A3 = unchecked(global_v0);
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
        global_v0 = c.A2;
        // This store at 0x5C lasts only until after the call, when the word from 0x6C replaces it.
        mem.WriteU32(c.S1 + 0x5C, global_v0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.S1 + 92u, global_v0);
        // RA is set to the return address a MIPS call would leave, so the callee sees the same
        // context as on hardware.
        global_v0 = unchecked(0x8010204C);
        c.RA = unchecked(global_v0);
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80029658(c, m);
        global_a0 = mem.ReadU32(c.S1 + 0x6C);
        c.A0 = unchecked(global_a0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 108u, c.A0);
        global_v1 = mem.ReadU8(c.S1 + 0x5);
        c.V1 = unchecked(global_v1);
        // The byte load is not tracked precisely, so register 3 is invalidated instead.
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        global_v0 = 8;
        c.V0 = unchecked(global_v0);
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        global_v0 = unchecked((ushort)(global_v0));
        mem.WriteU16(c.S1 + 0x56, (ushort)global_v0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 86u, c.V0);
        global_v1 = c.V1;
        c.V1 = unchecked(c.V1 + 1);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)1, c.V1, global_v1);
        global_v0 = c.A0;
        mem.WriteU32(c.S1 + 0x5C, global_v0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S1 + 92u, global_v0);
        // Only the low byte is stored, so a count of 255 wraps to 0.
        global_v1 = unchecked((byte)(c.V1));
        mem.WriteU8(c.S1 + 0x5, (byte)global_v1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 5u, c.V1);
        // The halfword written as 8 above is read back, lowered by one and stored again; masking
        // with 0xFFFF makes the zero test match the 16-bit stored value.
        global_v0 = mem.ReadU16(c.S1 + 0x56);
        c.V0 = unchecked(global_v0);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 86u, c.V0);
        global_v1 = c.V0;
        global_v0 = unchecked(c.V0 - 1);
        c.V0 = global_v0;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-1, c.V0, global_v1);
        global_v0 = unchecked((ushort)(global_v0));
        mem.WriteU16(c.S1 + 0x56, (ushort)global_v0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 86u, c.V0);
        global_v1 = c.V0;
        global_v0 = unchecked(c.V0 & 0xFFFF);
        c.V0 = global_v0;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)65535, c.V0, global_v1);
        // A nonzero count keeps the current fields. A zero count resets the byte at 0x5 to 0, sets
        // 0x56 to 0xFF and copies the word at 0x6C into 0x5C.
        if(global_v0 != 0)
        {
            global_v0 = unchecked(0xFF);
            c.V0 = global_v0;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
        else
        {
            // V0 gets 0xFF on both paths, so the later code sees the same V0 either way.
            global_v0 = unchecked(0xFF);
            c.V0 = global_v0;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            global_v1 = mem.ReadU32(c.S1 + 0x6C);
            c.V1 = unchecked(global_v1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 108u, c.V1);
            mem.WriteU8(c.S1 + 0x5, 0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 5u, 0);
            global_v0 = unchecked((ushort)(global_v0));
            mem.WriteU16(c.S1 + 0x56, (ushort)global_v0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 86u, c.V0);
            global_v0 = c.V1;
            mem.WriteU32(c.S1 + 0x5C, global_v0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 92u, global_v0);
        }
        // Advances a 16-bit counter at 0x54; 0xFFFF + 1 masks to 0.
        global_v0 = mem.ReadU16(c.S1 + 0x54);
        c.V0 = unchecked(global_v0);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 84u, c.V0);
        global_v1 = c.V0;
        global_v0 = unchecked(c.V0 + 1);
        c.V0 = global_v0;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, global_v1);
        global_v0 = unchecked((ushort)(global_v0));
        mem.WriteU16(c.S1 + 0x54, (ushort)global_v0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 84u, c.V0);
        global_v1 = c.V0;
        global_v0 = unchecked(c.V0 & 0xFFFF);
        c.V0 = global_v0;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)65535, c.V0, global_v1);
        global_v1 = c.V0;
        // This is an unsigned compare against 0x801. Stored values 0 to 0x800 survive, but 0x800 +
        // 1 = 0x801 fails the test and resets the counter to 0.
        global_v0 = (long)global_v1 < 0x801 ? 1u : 0u;
        c.V0 = unchecked((uint)global_v0);
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)2049, c.V0, global_v1);
        if(global_v0 == 0)
        {
            global_v0 = unchecked((ushort)(0));
            mem.WriteU16(c.S1 + 0x54, (ushort)global_v0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S1 + 84u, 0);
        }
        // Restores RA and S4 to S0 from the 0x28 to 0x3C slots before the frame is released, so S1
        // must not be used after this point.
        global_v0 = mem.ReadU32(c.SP + 0x3C);
        c.RA = unchecked(global_v0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 60u, c.RA);
        global_v0 = mem.ReadU32(c.SP + 0x38);
        c.S4 = unchecked(global_v0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 56u, c.S4);
        global_v0 = mem.ReadU32(c.SP + 0x34);
        c.S3 = unchecked(global_v0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 52u, c.S3);
        global_v0 = mem.ReadU32(c.SP + 0x30);
        c.S2 = unchecked(global_v0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 48u, c.S2);
        global_v0 = mem.ReadU32(c.SP + 0x2C);
        c.S1 = unchecked(global_v0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 44u, c.S1);
        global_v0 = mem.ReadU32(c.SP + 0x28);
        c.S0 = unchecked(global_v0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 40u, c.S0);
        global_v0 = c.SP;
        // Releases the 0x40-byte frame that the saved slots belong to.
        c.SP = unchecked(c.SP + 0x40);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)64, c.SP, global_v0);
    }
}
