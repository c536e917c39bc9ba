using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
public static partial class CastlevaniaChronicles_stage3 {

// Address: 0x80103400  name: func_80103400
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80103400(CpuContext c, IMemory m) {
	// Fails with InvalidCastException when m is some other IMemory implementation.
	PSMemory r = (PSMemory)m;
	// 0x80103400: addiu      $a2, $zero, 0x9
	c.A2 = (uint)(ulong)0x9;
	if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
	// 0x80103404: addu       $t1, $s0, $s7
	c.T1 = (uint)((uint)(int)c.S0 + (uint)(int)c.S7);
	// Tracking calls name registers by MIPS number: 9 is T1, 16 is S0, 23 is S7.
	if (Pgxp.CpuTracking) PgxpCpu.Add(9, 16, 23, c.T1, c.S0, c.S7);
	// 0x80103408: addiu      $s7, $s7, 0x6
	c.S7 = (uint)((uint)(int)c.S7 + (uint)(int)(short)6);
	// Addi gets the source value rebuilt as S7 minus 6 because S7 already holds the sum, and
	// 32-bit wraparound undoes exactly.
	if (Pgxp.CpuTracking) PgxpCpu.Addi(23, 23, 6, c.S7, (uint)((int)c.S7 - 6));
	// 0x8010340C: addu       $t0, $s0, $s6
	c.T0 = (uint)((uint)(int)c.S0 + (uint)(int)c.S6);
	if (Pgxp.CpuTracking) PgxpCpu.Add(8, 16, 22, c.T0, c.S0, c.S6);
	// 0x80103410: addiu      $s6, $s6, 0x6
	c.S6 = (uint)((uint)(int)c.S6 + (uint)(int)(short)6);
	if (Pgxp.CpuTracking) PgxpCpu.Addi(22, 22, 6, c.S6, (uint)((int)c.S6 - 6));
	// 0x80103414: addu       $a3, $s0, $s5
	c.A3 = (uint)((uint)(int)c.S0 + (uint)(int)c.S5);
	if (Pgxp.CpuTracking) PgxpCpu.Add(7, 16, 21, c.A3, c.S0, c.S5);
	// 0x80103418: addiu      $s5, $s5, 0x6
	c.S5 = (uint)((uint)(int)c.S5 + (uint)(int)(short)6);
	if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, 6, c.S5, (uint)((int)c.S5 - 6));
	// 0x8010341C: addu       $v1, $s0, $s4
	c.V1 = (uint)((uint)(int)c.S0 + (uint)(int)c.S4);
	if (Pgxp.CpuTracking) PgxpCpu.Add(3, 16, 20, c.V1, c.S0, c.S4);
	// 0x80103420: lbu        $v0, 0x0($s1)
	c.V0 = (uint)r.ReadU8((uint)((uint)(int)c.S1));
	if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
	// 0x80103424: addiu      $s4, $s4, 0x6
	c.S4 = (uint)((uint)(int)c.S4 + (uint)(int)(short)6);
	if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, 6, c.S4, (uint)((int)c.S4 - 6));
	// 0x80103428: sb         $v0, 0x1e($sp)
	r.WriteU8((uint)((uint)(int)c.SP + (uint)(int)(short)30), (byte)(uint)c.V0);
	if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)((uint)(int)c.SP + (uint)(int)(short)30), c.V0);
	// 0x8010342C: addu       $v0, $s0, $s3
	c.V0 = (uint)((uint)(int)c.S0 + (uint)(int)c.S3);
	if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 19, c.V0, c.S0, c.S3);
	// 0x80103430: lbu        $v0, 0x0($v0)
	c.V0 = (uint)r.ReadU8((uint)((uint)(int)c.V0));
	if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
	// 0x80103434: addiu      $s1, $s1, 0x6
	c.S1 = (uint)((uint)(int)c.S1 + (uint)(int)(short)6);
	if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 6, c.S1, (uint)((int)c.S1 - 6));
	// 0x80103438: jal
	Dispatcher.Call(c, m, 0x80103438);
	return;
}
}
}
