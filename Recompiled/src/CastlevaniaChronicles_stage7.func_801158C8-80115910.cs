using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
namespace Recompiled{
public static partial class CastlevaniaChronicles_stage7{
[MethodImpl(MethodImplOptions.NoInlining)]
/// <summary>
/// Recompiled function at 0x801158c8
/// </summary>
public static void func_801158C8(CpuContext c, IMemory m){
    // The cast throws InvalidCastException for any IMemory that is not a PSMemory. All three
    // routines depend on it.
    PSMemory e=(PSMemory)m;
    // 0x801158C8: ori        $v0, $zero, 0x1
    c.V0=1;
    if(Pgxp.CpuTracking){
        // Register index 2 is $v0 and 3 is $v1 in MIPS numbering. The tracker gets the value just
        // loaded so that its copy of the register matches.
        PgxpCpu.Const(2,c.V0);
    }
    // 0x801158CC: sb         $v0, 0x4($a0)
    e.WriteU8(c.A0+4,(byte)c.V0);
    if(Pgxp.CpuTracking){
        PgxpCpu.InvalidateMem(c.A0+4,c.V0);
    }
    // 0x801158D0: ori        $v0, $zero, 0xFF
    c.V0=255;
    if(Pgxp.CpuTracking){
        PgxpCpu.Const(2,c.V0);
    }
    // 0x801158D4: sb         $v0, 0x2($a0)
    e.WriteU8(c.A0+2,(byte)c.V0);
    if(Pgxp.CpuTracking){
        PgxpCpu.InvalidateMem(c.A0+2,c.V0);
    }
    // 0x801158D8: sh         $zero, 0x54($a0)
    e.WriteU16(c.A0+84,0);
    if(Pgxp.CpuTracking){
        // The C# uses decimal offsets from $a0: 0x54 is 84 and 0xB0 is 176.
        PgxpCpu.Sh(0,c.A0+84,0);
    }
    // 0x801158DC: sb         $zero, 0x5($a0)
    e.WriteU8(c.A0+5,0);
    if(Pgxp.CpuTracking){
        PgxpCpu.InvalidateMem(c.A0+5,0);
    }
    // 0x801158E0: jr         $ra
    // 0x801158E4: sw         $zero, 0xB0($a0)
    e.WriteU32(c.A0+176,0);
    if(Pgxp.CpuTracking){
        PgxpCpu.Sw(0,c.A0+176,0);
    }
    // The store after jr runs in the branch delay slot, before control returns, so it has to stay
    // ahead of this return.
    return;
}

[MethodImpl(MethodImplOptions.NoInlining)]
/// <summary>
/// Recompiled function at 0x801158e8
/// </summary>
public static void func_801158E8(CpuContext c, IMemory m){
    // This routine writes the same bytes as func_80115910, but it leaves the word at +176
    // unchanged.
    PSMemory e=(PSMemory)m;
    // 0x801158E8: ori        $v1, $zero, 0x1
    c.V1=1;
    if(Pgxp.CpuTracking){
        PgxpCpu.Const(3,c.V1);
    }
    // 0x801158EC: ori        $v0, $zero, 0xFF
    c.V0=255;
    if(Pgxp.CpuTracking){
        PgxpCpu.Const(2,c.V0);
    }
    // 0x801158F0: sb         $v0, 0x2($a0)
    e.WriteU8(c.A0+2,(byte)c.V0);
    if(Pgxp.CpuTracking){
        PgxpCpu.InvalidateMem(c.A0+2,c.V0);
    }
    // 0x801158F4: ori        $v0, $zero, 0x2
    c.V0=2;
    if(Pgxp.CpuTracking){
        PgxpCpu.Const(2,c.V0);
    }
    // 0x801158F8: sb         $v1, 0x4($a0)
    e.WriteU8(c.A0+4,(byte)c.V1);
    if(Pgxp.CpuTracking){
        PgxpCpu.InvalidateMem(c.A0+4,c.V1);
    }
    // 0x801158FC: sh         $zero, 0x54($a0)
    e.WriteU16(c.A0+84,0);
    if(Pgxp.CpuTracking){
        PgxpCpu.Sh(0,c.A0+84,0);
    }
    // 0x80115900: sb         $zero, 0x5($a0)
    e.WriteU8(c.A0+5,0);
    if(Pgxp.CpuTracking){
        PgxpCpu.InvalidateMem(c.A0+5,0);
    }
    // 0x80115904: sb         $v0, 0x3($a0)
    e.WriteU8(c.A0+3,(byte)c.V0);
    if(Pgxp.CpuTracking){
        PgxpCpu.InvalidateMem(c.A0+3,c.V0);
    }
    // 0x80115908: jr         $ra
    // 0x8011590C: sb         $v1, 0x10($a0)
    e.WriteU8(c.A0+16,(byte)c.V1);
    if(Pgxp.CpuTracking){
        PgxpCpu.InvalidateMem(c.A0+16,c.V1);
    }
    // On return V0 is 2 and V1 is 1, as the instructions leave them. Callers see these emulated
    // register values.
    return;
}

[MethodImpl(MethodImplOptions.NoInlining)]
/// <summary>
/// Recompiled function at 0x80115910
/// </summary>
public static void func_80115910(CpuContext c, IMemory m){
    PSMemory e=(PSMemory)m;
    // 0x80115910: ori        $v1, $zero, 0x1
    c.V1=1;
    if(Pgxp.CpuTracking){
        PgxpCpu.Const(3,c.V1);
    }
    // 0x80115914: ori        $v0, $zero, 0xFF
    c.V0=255;
    if(Pgxp.CpuTracking){
        PgxpCpu.Const(2,c.V0);
    }
    // 0x80115918: sb         $v0, 0x2($a0)
    e.WriteU8(c.A0+2,(byte)c.V0);
    if(Pgxp.CpuTracking){
        PgxpCpu.InvalidateMem(c.A0+2,c.V0);
    }
    // 0x8011591C: ori        $v0, $zero, 0x2
    c.V0=2;
    if(Pgxp.CpuTracking){
        PgxpCpu.Const(2,c.V0);
    }
    // 0x80115920: sb         $v1, 0x4($a0)
    e.WriteU8(c.A0+4,(byte)c.V1);
    if(Pgxp.CpuTracking){
        PgxpCpu.InvalidateMem(c.A0+4,c.V1);
    }
    // 0x80115924: sh         $zero, 0x54($a0)
    e.WriteU16(c.A0+84,0);
    if(Pgxp.CpuTracking){
        PgxpCpu.Sh(0,c.A0+84,0);
    }
    // 0x80115928: sb         $zero, 0x5($a0)
    e.WriteU8(c.A0+5,0);
    if(Pgxp.CpuTracking){
        PgxpCpu.InvalidateMem(c.A0+5,0);
    }
    // 0x8011592C: sb         $v1, 0x10($a0)
    e.WriteU8(c.A0+16,(byte)c.V1);
    if(Pgxp.CpuTracking){
        PgxpCpu.InvalidateMem(c.A0+16,c.V1);
    }
    // 0x80115930: sb         $v0, 0x3($a0)
    e.WriteU8(c.A0+3,(byte)c.V0);
    if(Pgxp.CpuTracking){
        PgxpCpu.InvalidateMem(c.A0+3,c.V0);
    }
    // 0x80115934: jr         $ra
    // 0x80115938: sw         $zero, 0xB0($a0)
    e.WriteU32(c.A0+176,0);
    if(Pgxp.CpuTracking){
        PgxpCpu.Sw(0,c.A0+176,0);
    }
    return;
}

}
}
