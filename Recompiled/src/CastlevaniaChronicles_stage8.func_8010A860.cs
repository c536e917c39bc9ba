/*
 * Fills a parameter block at SP+0x10 from the caller's stack values and a table lookup, passes it
 * with S1 and 0xC to GsSortFlipSprite, then restores RA, S1 and S0 and releases the 0x80-byte
 * frame. Each register or memory step is mirrored into Pgxp tracking only while CpuTracking is
 * set.
 */
namespace Recompiled;
using System.Numerics;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using Pgxp = RecompOne.Runtime.Pgxp;
public static partial class CastlevaniaChronicles_stage8
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010A860_stage8(CpuContext c, IMemory m)
    {
        // The cast throws if m is not a PSMemory.
        PSMemory ps = (PSMemory)m;
        ps.WriteU8(c.SP + 0x1E, (byte)c.V0);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.InvalidateMem(c.SP + 0x1E, c.V0);
        // The byte at S0+0x9 indexes 2-byte entries from V1: with index 3, V0 becomes 6 and the
        // byte read comes from V1+7.
        c.V0 = ps.ReadU8(c.S0 + 0x9);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Invalidate(2);
        c.A0 = ps.ReadU16(c.SP + 0x68);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lh(4, c.SP + 0x68, c.A0);
        uint __t = c.V0;
        c.V0 = c.V0 << 1;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(2, 2, 1, c.V0, __t);
        uint __u = c.V1; uint __w = c.V0;
        c.V1 = __u + __w;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(3, 3, 2, c.V1, __u, __w);
        c.V1 = ps.ReadU8(c.V1 + 0x1);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Invalidate(3);
        c.V0 = ps.ReadU16(c.SP + 0x6C);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lh(2, c.SP + 0x6C, c.V0);
        // Halfwords at 0x14 and 0x16 take the stack value at 0x68 and the value at 0x6C minus 8;
        // for example, 0x6C holding 40 stores 32.
        ps.WriteU16(c.SP + 0x14, (ushort)c.A0);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sh(4, c.SP + 0x14, c.A0);
        uint __x = c.V0;
        c.V0 = c.V0 - 0x8;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(2, 2, -8, c.V0, __x);
        ps.WriteU16(c.SP + 0x16, (ushort)c.V0);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sh(2, c.SP + 0x16, c.V0);
        // One constant 0x10 fills both halfwords at 0x18 and 0x1A.
        c.V0 = 0x10;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(2, c.V0);
        ps.WriteU16(c.SP + 0x18, (ushort)c.V0);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sh(2, c.SP + 0x18, c.V0);
        ps.WriteU16(c.SP + 0x1A, (ushort)c.V0);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sh(2, c.SP + 0x1A, c.V0);
        ps.WriteU8(c.SP + 0x1F, (byte)c.V1);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.InvalidateMem(c.SP + 0x1F, c.V1);
        // A0 points at the block, A1 and A2 carry S1 and 0xC, and RA holds the address the call
        // returns to.
        uint __y = c.SP;
        c.A0 = c.SP + 0x10;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(4, 29, 16, c.A0, __y);
        c.A1 = c.S1;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(5, 17, c.A1);
        c.A2 = 0xC;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(6, c.A2);
        c.RA = 0x8010A8A8;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
        // These loads expect the frame to already hold the saved RA, S1 and S0 at 0x78, 0x74 and
        // 0x70.
        c.RA = ps.ReadU32(c.SP + 0x78);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(31, c.SP + 0x78, c.RA);
        c.S1 = ps.ReadU32(c.SP + 0x74);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(17, c.SP + 0x74, c.S1);
        c.S0 = ps.ReadU32(c.SP + 0x70);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(16, c.SP + 0x70, c.S0);
        uint __z = c.SP;
        c.SP = c.SP + 0x80;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(29, 29, 128, c.SP, __z);
    }
}
