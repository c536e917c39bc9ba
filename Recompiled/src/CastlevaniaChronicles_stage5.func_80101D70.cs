/*
 * Builds a sprite record in the caller's stack frame and hands it to GsSortFastSprite. A0 points
 * at SP+0x10, and A1 and A2 carry S6 and 16. Two halfwords are read from higher in the frame,
 * offset, and written as the record's position. S5 fills the pair of halfwords at 0x18 and 0x1A.
 * S3 is bumped by one along the way.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
namespace Recompiled;
public static partial class CastlevaniaChronicles_stage5
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80101D70(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        uint ea;
        c.A0 = (uint)(((uint)((int)c.SP) + 0x10u) >> 0);
        // Each guarded Pgxp call repeats the register operation just done, by MIPS register
        // number, so precision tracking follows the same data flow.
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, unchecked((short)0x10), c.A0, c.SP); }
        c.A1 = (uint)(c.S6 >> 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 22, c.A1); }
        c.A2 = unchecked((uint)(0x10));
        if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
        ea = (uint)(((uint)((int)c.SP) + 0x48u) >> 0);
        c.V0 = unchecked((uint)(mem.ReadU16(ea) & 0xFFFF));
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, ea, c.V0); }
        ea = (uint)(((uint)((int)c.SP) + 0x4Cu) >> 0);
        c.V1 = unchecked((uint)(mem.ReadU16(ea) & 0xFFFF));
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, ea, c.V1); }
        // S3 is incremented here, so it has already advanced by the time GsSortFastSprite runs.
        c.S3 = (uint)(((uint)((int)c.S3) + 1) >> 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(19, 19, unchecked((short)1), c.S3, c.S3 - 1); }
        ea = (uint)(((uint)((int)c.SP) + 0x18u) >> 0);
        mem.WriteU16(ea, unchecked((ushort)(c.S5 & 0xFFFF)));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(21, ea, c.S5); }
        ea = (uint)(((uint)((int)c.SP) + 0x1Au) >> 0);
        mem.WriteU16(ea, unchecked((ushort)(c.S5 & 0xFFFF)));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(21, ea, c.S5); }
        uint oldV0 = c.V0;
        uint oldS4 = c.S4;
        c.V0 = (uint)(((uint)((int)c.V0) + (int)c.S4) >> 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 20, c.V0, oldV0, oldS4); }
        // Adding 0xFFFFFD0C wraps to subtracting 756, so a loaded 1000 becomes 244.
        c.V1 = (uint)(((uint)((int)c.V1) + 0xFFFFFD0Cu) >> 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, unchecked((short)0xFD0C), c.V1, c.V1 + 756); }
        ea = (uint)(((uint)((int)c.SP) + 0x14u) >> 0);
        mem.WriteU16(ea, unchecked((ushort)(c.V0 & 0xFFFF)));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, ea, c.V0); }
        ea = (uint)(((uint)((int)c.SP) + 0x16u) >> 0);
        mem.WriteU16(ea, unchecked((ushort)(c.V1 & 0xFFFF)));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, ea, c.V1); }
        // RA is set to the address just past the call before it is made.
        c.RA = unchecked(0x80101DA4u);
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
    }
}
