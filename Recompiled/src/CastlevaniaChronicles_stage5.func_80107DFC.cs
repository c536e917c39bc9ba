/*
 * Sets up an object once and loads its first entry from a byte-pair table. The object is found
 * through its address in A0. Bit 0x20 of the object's word at offset 0x74 guards the setup: the
 * first call sets it and keeps it, so later calls return early. The method stores fixed values and
 * the table's base address into globals near 0x8014B000. It then reads the table entry at the
 * stored index and copies the entry's two bytes into two more globals.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

public static partial class CastlevaniaChronicles_stage5 {

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80107DFC(CpuContext c, IMemory m) {
        var ps = (PSMemory)m;
        // Copying the object address into A1 frees A0, which later holds the constant 1 and then
        // the table byte.
        c.A1 = c.A0;
        // Each PgxpCpu call repeats the MIPS operation before it for the PGXP tracker, using
        // register numbers such as 4 for A0, 5 for A1, 2 for V0 and 3 for V1.
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
        c.V0 = ps.ReadU32(c.A1 + 0x74);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 0x74, c.V0);
        { uint tmp = c.V0; c.V0 = c.V0 & 0x20; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)0x20, c.V0, tmp); }
        // When the object is already set up, the only change is V0 = 0x80150000.
        if (c.V0 != 0) {
            c.V0 = 0x80150000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            return;
        }
        c.V0 = 0x80150000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V1 = 0x80150000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        ps.WriteU8(c.V0 - 0x4C1C, (byte)0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 - 0x4C1C, 0u);
        c.V0 = 0x8;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        ps.WriteU8(c.V1 - 0x4C1B, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 0x4C1B, c.V0);
        c.V1 = 0x80150000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V0 = 0x8;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        ps.WriteU16(c.V1 - 0x4C4A, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 - 0x4C4A, c.V0);
        c.V1 = 0x80140000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        uint s0 = c.V1;
        c.V0 = c.V1 - 0x1AAC;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)-6828, c.V0, s0);
        c.A3 = 0x80150000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
        c.A2 = 0x80150000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
        ps.WriteU32(c.A3 - 0x4C44, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A3 - 0x4C44, c.V0);
        c.V0 = ps.ReadU32(c.A1 + 0x74);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 0x74, c.V0);
        c.A0 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        ps.WriteU16(c.A2 - 0x4C0A, (ushort)0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.A2 - 0x4C0A, 0);
        { uint tmp = c.V0; c.V0 = c.V0 | 0x20; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)0x20, c.V0, tmp); }
        ps.WriteU32(c.A1 + 0x74, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 0x74, c.V0);
        c.V0 = ps.ReadU8(c.V1 - 0x1AAC);
        // A byte load gives the tracker no precision data, so the destination register is marked
        // invalid.
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        c.V1 = 0x80150000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        { uint tmp = c.V0; c.V0 = c.V0 & 0x80; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)0x80, c.V0, tmp); }
        // Bit 0x80 of the table's first byte decides whether the object's byte at offset 6 is
        // rewritten. Both paths store 1 to the same halfword.
        if (c.V0 == 0) {
            ps.WriteU16(c.V1 - 0x4C3C, (ushort)c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.V1 - 0x4C3C, c.A0);
        } else {
            ps.WriteU16(c.V1 - 0x4C3C, (ushort)c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.V1 - 0x4C3C, c.A0);
            c.V0 = ps.ReadU8(c.A1 + 0x6);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            { uint a = c.V0; uint b = c.A0; c.V0 = (uint)(a < b ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 2, 4, c.V0, a, b); }
            ps.WriteU8(c.A1 + 0x6, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 0x6, c.V0);
        }

        // The index was just set to 0. It is sign-extended and doubled, so entry = base + 2 *
        // index, which here gives the table's first two bytes.
        c.V1 = (uint)(short)(ps.ReadU16(c.A2 - 0x4C0A));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A2 - 0x4C0A, c.V1);
        c.V0 = ps.ReadU32(c.A3 - 0x4C44);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A3 - 0x4C44, c.V0);
        { uint tmp = c.V1; c.V1 = c.V1 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 1, c.V1, tmp); }
        { uint a = c.V1; uint b = c.V0; c.V1 = a + b; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, a, b); }
        c.A0 = ps.ReadU8(c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
        c.V0 = 0x80150000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        ps.WriteU16(c.V0 - 0x4C4C, (ushort)c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.V0 - 0x4C4C, c.A0);
        c.V0 = ps.ReadU32(c.A1 + 0x74);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 0x74, c.V0);
        c.V1 = ps.ReadU8(c.V1 + 0x1);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        { uint tmp = c.V0; c.V0 = c.V0 & 0x3FFF; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)0x3FFF, c.V0, tmp); }
        ps.WriteU32(c.A1 + 0x74, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 0x74, c.V0);
        c.V0 = 0x80150000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        ps.WriteU16(c.V0 - 0x4C3E, (ushort)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 - 0x4C3E, c.V1);
    }
}
