/*
 * Fills the structure whose address arrives in A0 with fixed starting values. These are small
 * counts and flags in bytes near its start, halfwords at offsets 18 to 24, and words at 116 to
 * 148, and several other fields are cleared. The words at offsets 104 and 108 are copied into
 * offsets 88 and 92; func_801088FC compares the first of these with a global word. The method
 * calls nothing, needs no stack frame, and writes only through A0.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage2 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801089AC(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        c.V1 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        // Byte stores keep only the low 8 bits; for these the Pgxp tracker is told the memory is
        // invalidated rather than given a tracked value.
        mem.WriteU8(c.A0 + (uint)(2), (byte)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + (uint)(2), c.V1);
        mem.WriteU8(c.A0 + (uint)(4), (byte)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + (uint)(4), c.V1);
        mem.WriteU8(c.A0 + (uint)(16), (byte)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + (uint)(16), c.V1);
        // This is read before the stores below. None of them touch offsets 104 or 108, so the
        // copies at the end see the values from entry.
        c.V1 = mem.ReadU32(c.A0 + (uint)(104));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + (uint)(104), c.V1);
        // A1 first carries the constant 3 for offset 116 and byte 3, then the word from offset
        // 108.
        c.A1 = 3;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        mem.WriteU32(c.A0 + (uint)(116), c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.A0 + (uint)(116), c.A1);
        mem.WriteU8(c.A0 + (uint)(3), (byte)c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + (uint)(3), c.A1);
        c.A1 = mem.ReadU32(c.A0 + (uint)(108));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A0 + (uint)(108), c.A1);
        c.V0 = 165;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU8(c.A0 + (uint)(1), (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + (uint)(1), c.V0);
        c.V0 = 4;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU32(c.A0 + (uint)(128), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + (uint)(128), c.V0);
        mem.WriteU32(c.A0 + (uint)(136), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + (uint)(136), c.V0);
        c.V0 = 128;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU32(c.A0 + (uint)(148), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + (uint)(148), c.V0);
        // Halfword stores keep the low 16 bits, so 4294967290 stores 0xFFFA, read back as -6 when
        // signed; the next store gives -10.
        c.V0 = 4294967290;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU16(c.A0 + (uint)(18), (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + (uint)(18), c.V0);
        c.V0 = 4294967286;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU16(c.A0 + (uint)(20), (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + (uint)(20), c.V0);
        c.V0 = 12;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU16(c.A0 + (uint)(22), (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + (uint)(22), c.V0);
        // The 15 loaded here is stored at offset 24 only after the zeroing steps.
        c.V0 = 15;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU8(c.A0 + (uint)(5), 0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + (uint)(5), 0);
        mem.WriteU16(c.A0 + (uint)(84), 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.A0 + (uint)(84), 0);
        mem.WriteU16(c.A0 + (uint)(82), 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.A0 + (uint)(82), 0);
        mem.WriteU8(c.A0 + (uint)(6), 0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + (uint)(6), 0);
        mem.WriteU32(c.A0 + (uint)(120), 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + (uint)(120), 0);
        mem.WriteU32(c.A0 + (uint)(124), 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + (uint)(124), 0);
        mem.WriteU16(c.A0 + (uint)(24), (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + (uint)(24), c.V0);
        mem.WriteU8(c.A0 + (uint)(6), 0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + (uint)(6), 0);
        // Offset 88 takes the offset-104 word, and func_801088FC later reads it as the position to
        // compare.
        mem.WriteU32(c.A0 + (uint)(88), c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 + (uint)(88), c.V1);
        mem.WriteU32(c.A0 + (uint)(92), c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.A0 + (uint)(92), c.A1);
        return;
    }
}
