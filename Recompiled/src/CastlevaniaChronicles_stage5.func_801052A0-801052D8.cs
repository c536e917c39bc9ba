/*
 * Three functions mirror machine instructions against a CPU register context and emulated RAM, and
 * each takes its object pointer from A0. The first only releases 32 bytes of stack by raising SP.
 * The second fills fixed 16-bit fields from A0+18 to A0+24, clears A0+114 and sets a byte flag at
 * A0+4. The third writes constants and fields derived from the byte at A0+8. After each register
 * or memory change, the matching PgxpCpu call runs when Pgxp.CpuTracking is set, so that precision
 * tracking stays in step with the plain values.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage5
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801052A0_stage5(CpuContext c, IMemory m)
    {
        var sp = c.SP;
        c.SP = (uint)(c.SP + 32);
        // The old SP is passed along so the tracker can derive the new value from it.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)32, c.SP, sp);
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801052A8(CpuContext c, IMemory m)
    {
        var ram = (PSMemory)m;
        // Negative constants are held as 32-bit two's complement, and the halfword store keeps
        // only the low 16 bits, so -20 is stored as 0xFFEC.
        c.V0 = 0xFFFFFFEC;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        ram.WriteU16((uint)(c.A0 + 18), (ushort)(c.V0 & 0xFFFF));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(c.A0 + 18), c.V0);
        c.V0 = 0xFFFFFFF8;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        ram.WriteU16((uint)(c.A0 + 20), (ushort)(c.V0 & 0xFFFF));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(c.A0 + 20), c.V0);
        c.V0 = 40;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        ram.WriteU16((uint)(c.A0 + 22), (ushort)(c.V0 & 0xFFFF));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(c.A0 + 22), c.V0);
        c.V0 = 68;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        ram.WriteU16((uint)(c.A0 + 24), (ushort)(c.V0 & 0xFFFF));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(c.A0 + 24), c.V0);
        c.V0 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // The tracker is given register 0 here, because the stored zero comes from the hard-wired
        // zero register rather than V0.
        ram.WriteU16((uint)(c.A0 + 114), (ushort)(0 & 0xFFFF));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, (uint)(c.A0 + 114), 0);
        ram.WriteU8((uint)(c.A0 + 4), (byte)(c.V0 & 0xFF));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.A0 + 4), c.V0);
        return;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801052D8(CpuContext c, IMemory m)
    {
        var ram = (PSMemory)m;
        c.V0 = 8;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        ram.WriteU16((uint)(c.A0 + 20), (ushort)(c.V0 & 0xFFFF));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(c.A0 + 20), c.V0);
        c.V0 = 16;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        ram.WriteU16((uint)(c.A0 + 24), (ushort)(c.V0 & 0xFFFF));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(c.A0 + 24), c.V0);
        c.V0 = 2;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        ram.WriteU8((uint)(c.A0), (byte)(c.V0 & 0xFF));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.A0), c.V0);
        // The same byte at A0+8 is read twice: one copy is negated and the other doubled, so a
        // value of 12 stores 0xFFF4 (-12) at +18 and 24 at +22.
        c.V0 = ram.ReadU8((uint)(c.A0 + 8));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        c.V1 = ram.ReadU8((uint)(c.A0 + 8));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        var t7 = (uint)0;
        var t8 = c.V0;
        c.V0 = (uint)(t7 - t8);
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, t7, t8);
        var t6 = c.V1;
        c.V1 = (uint)(c.V1 << 1);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 1, c.V1, t6);
        ram.WriteU16((uint)(c.A0 + 18), (ushort)(c.V0 & 0xFFFF));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(c.A0 + 18), c.V0);
        ram.WriteU16((uint)(c.A0 + 22), (ushort)(c.V1 & 0xFFFF));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, (uint)(c.A0 + 22), c.V1);
        return;
    }
}
