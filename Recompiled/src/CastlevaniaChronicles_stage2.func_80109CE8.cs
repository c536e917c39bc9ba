#pragma warning disable CS0649
#pragma warning disable CS8600

using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage2
{
    /// <summary>
    /// Alternate entry that runs only the reset and the epilogue. V0 must already hold a 180-byte
    /// object record address. The caller's 24-byte frame, with RA at SP+16, must still be live,
    /// since this routine pops it and returns through that RA.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80109CE8_stage2(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        uint _t0;
        // Function: func_80109CE8_stage2

        // 80109CE8: addiu    $v1, $zero, -0x1000
        c.V1 = unchecked((uint)(0 + -4096));
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        // 80109CEC: sb       $zero, 3($v0)
        mem.WriteU8(c.V0 + 3, (byte)0);
        // Zero byte stores invalidate any tracked PGXP value at that address.
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 3, 0);
        // 80109CF0: sb       $zero, 2($v0)
        mem.WriteU8(c.V0 + 2, (byte)0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 2, 0);
        // 80109CF4: sw       $v1, 92($v0)
        mem.WriteU32(c.V0 + 92, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 92, c.V1);
        // 80109CF8: sb       $zero, 5($v0)
        mem.WriteU8(c.V0 + 5, (byte)0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 5, 0);
        // 80109CFC: sw       $zero, 116($v0)
        mem.WriteU32(c.V0 + 116, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 116, 0);
        // 80109D00: lw       $ra, 0x10($sp)
        c.RA = mem.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
        // 80109D04: addiu    $sp, $sp, 0x18
        _t0 = c.SP;
        c.SP = (uint)((int)c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, _t0);
        // 80109D08: jr       $ra
        return;
    }
}
