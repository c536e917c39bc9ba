/*
 * Draws a small solid quad at a position computed from a structure's fields. Two words at offsets
 * 88 and 92 of the structure in A1 go to func_80028638, which gets pointers to two stack words at
 * SP+40 and SP+44. The low halfwords of those words become x and y. A POLY_F4 is built on the
 * stack with colour 255,255,255 and corners x..x+1 by y..y+1. It is passed to GsSortPoly together
 * with the caller's first argument.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime;
using System.Runtime.CompilerServices;
namespace Recompiled;
public static partial class CastlevaniaChronicles_stage8
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010E804(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        var e = (PSMemory)m;
        uint p = c.SP;
        // The 56-byte frame holds the primitive at SP+16..39, the two output words at SP+40 and
        // SP+44, saved S0 at SP+48 and saved RA at SP+52.
        c.SP = (uint)((uint)(c.SP) - 56u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-56)), c.SP, p);
        e.WriteU32((uint)(c.SP + 48u),c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 48u, c.S0);
        // A0 is reused for the calls, so the first argument is kept in S0 until it is passed to
        // GsSortPoly. S0 is saved first so the caller gets it back.
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        uint s = c.SP;
        c.A2 = (uint)(c.SP + 40u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, unchecked((short)(40u)), c.A2, s);
        e.WriteU32((uint)(c.SP + 52u),c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 52u, c.RA);
        c.A0 = e.ReadU32(c.A1 + 88u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A1 + 88u, c.A0);
        // The address uses A1 before A1 is overwritten by the load.
        uint address = c.A1 + 92u;
        c.A1 = e.ReadU32(address);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, address, c.A1);
        uint u = c.SP;
        c.A3 = (uint)(c.SP + 44u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, unchecked((short)(44u)), c.A3, u);
        c.RA = 2148591656u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Recompiled.CastlevaniaChronicles_main.func_80028638(c, m);
        uint v = c.SP;
        c.A0 = (uint)(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)(16u)), c.A0, v);
        c.RA = 2148591664u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // SetPolyF4 sets up the primitive at SP+16. The colour and corner stores come after it,
        // and the code byte at SP+23 is left as it set.
        Recompiled.CastlevaniaChronicles_main.SetPolyF4(c,m);
        uint x = c.SP;
        c.A0 = (uint)(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)(16u)), c.A0, x);
        c.A1 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
        c.A2 = 12u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        // Only the low 16 bits of each output word are used, x from SP+40 and y from SP+44.
        c.A3 = e.ReadU16(c.SP + 40u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.SP + 40u, c.A3);
        c.V1 = e.ReadU16(c.SP + 44u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 44u, c.V1);
        c.V0 = 255u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        e.WriteU8((uint)(c.SP + 20u), (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 20u, c.V0);
        e.WriteU8((uint)(c.SP + 21u), (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 21u, c.V0);
        e.WriteU8((uint)(c.SP + 22u), (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 22u, c.V0);
        // Corners go in the order (x,y), (x+1,y), (x,y+1), (x+1,y+1). For x=100 and y=50 this
        // gives (100,50), (101,50), (100,51), (101,51).
        uint y = c.A3;
        c.V0 = (uint)(c.A3 + 1u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 7, unchecked((short)(1u)), c.V0, y);
        e.WriteU16((uint)(c.SP + 26u), (ushort)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 26u, c.V1);
        e.WriteU16((uint)(c.SP + 30u), (ushort)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 30u, c.V1);
        uint @as = c.V1;
        c.V1 = (uint)(c.V1 + 1u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)(1u)), c.V1, @as);
        e.WriteU16((uint)(c.SP + 24u), (ushort)c.A3);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(7, c.SP + 24u, c.A3);
        e.WriteU16((uint)(c.SP + 28u), (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 28u, c.V0);
        e.WriteU16((uint)(c.SP + 32u), (ushort)c.A3);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(7, c.SP + 32u, c.A3);
        e.WriteU16((uint)(c.SP + 34u), (ushort)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 34u, c.V1);
        e.WriteU16((uint)(c.SP + 36u), (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 36u, c.V0);
        e.WriteU16((uint)(c.SP + 38u), (ushort)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 38u, c.V1);
        c.RA = 2148591744u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // The arguments are the primitive at SP+16, the original first argument and 12.
        Recompiled.CastlevaniaChronicles_main.GsSortPoly(c, m);
        // RA and S0 are restored from the frame before it is released.
        c.RA = e.ReadU32(c.SP + 52u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 52u, c.RA);
        c.S0 = e.ReadU32(c.SP + 48u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 48u, c.S0);
        uint by = c.SP;
        c.SP = (uint)(c.SP + 56u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(56u)), c.SP, by);
        return;
    }
}
