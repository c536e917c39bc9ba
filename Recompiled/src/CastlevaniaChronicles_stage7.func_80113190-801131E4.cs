/*
 * Three routines set fields of a record whose base address arrives in A0, writing fixed constants
 * at fixed byte offsets through the PSMemory cast of the memory argument. None branches. The only
 * values moved rather than set are the two words func_801131E4 copies from offsets 104 and 108 to
 * offsets 88 and 92. Each load or store is mirrored by a matching PgxpCpu call only while
 * Pgxp.CpuTracking is on, with the register number as the first argument (2 for V0, 3 for V1, 5
 * for A1, 0 for a zero store). V0, V1 and A1 keep their last values, so callers see them changed.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage7
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80113190(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        // V1 holds 1 for the whole method and is stored at both offset 4 and offset 16.
        c.V1 = 1u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
        c.V0 = 20u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        mem.WriteU8(c.A0 + 2u, (byte)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 2u, c.V0); }
        c.V0 = 24u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        mem.WriteU16(c.A0 + 22u, (ushort)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A0 + 22u, c.V0); }
        // V0 is loaded with 48 here but is stored only by the last write, at offset 24, because
        // every store in between uses V1 or zero.
        c.V0 = 48u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        mem.WriteU8(c.A0 + 4u, (byte)c.V1);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 4u, c.V1); }
        mem.WriteU16(c.A0 + 84u, (ushort)0u);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.A0 + 84u, 0u); }
        mem.WriteU8(c.A0 + 5u, (byte)0u);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 5u, 0u); }
        mem.WriteU8(c.A0 + 3u, (byte)0u);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 3u, 0u); }
        mem.WriteU8(c.A0 + 16u, (byte)c.V1);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 16u, c.V1); }
        mem.WriteU16(c.A0 + 18u, (ushort)0u);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.A0 + 18u, 0u); }
        mem.WriteU16(c.A0 + 20u, (ushort)0u);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.A0 + 20u, 0u); }
        mem.WriteU16(c.A0 + 24u, (ushort)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A0 + 24u, c.V0); }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_801131CC(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        c.V0 = 255u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        mem.WriteU8(c.A0 + 2u, (byte)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 2u, c.V0); }
        c.V0 = 1u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        mem.WriteU8(c.A0 + 3u, (byte)0u);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 3u, 0u); }
        mem.WriteU8(c.A0 + 4u, (byte)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 4u, c.V0); }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_801131E4(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        // Both words are read into V1 and A1 before any store, so offsets 88 and 92 receive the
        // values present on entry. A1 no longer holds its incoming argument afterwards.
        c.V1 = mem.ReadU32(c.A0 + 104u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A0 + 104u, c.V1); }
        c.A1 = mem.ReadU32(c.A0 + 108u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.A0 + 108u, c.A1); }
        c.V0 = 1u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        // Byte 4 is set to 1 here, as it is in the other two methods.
        mem.WriteU8(c.A0 + 4u, (byte)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 4u, c.V0); }
        c.V0 = 16u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        mem.WriteU8(c.A0 + 2u, (byte)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 2u, c.V0); }
        c.V0 = 3u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        mem.WriteU8(c.A0 + 3u, (byte)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 3u, c.V0); }
        mem.WriteU8(c.A0 + 5u, (byte)0u);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 5u, 0u); }
        mem.WriteU32(c.A0 + 88u, c.V1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.A0 + 88u, c.V1); }
        mem.WriteU32(c.A0 + 92u, c.A1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(5, c.A0 + 92u, c.A1); }
    }
}
