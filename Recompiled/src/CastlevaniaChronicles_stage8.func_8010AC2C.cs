/*
 * Copies a 16-byte block, as four 32-bit words, from the address in V1 to the address in A0, then
 * hands control on to the code at 0x8010AC4C.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;
namespace Recompiled;

public static partial class CastlevaniaChronicles_stage8 {
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_8010AC2C(CpuContext c, IMemory m) {
		var mem = (PSMemory)m;
		c.T1 = mem.ReadU32(c.V1+0);
		// The numbers 9 to 12 passed to PgxpCpu are the MIPS register numbers of T1 to T4.
		if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.V1+0, c.T1);
		c.T2 = mem.ReadU32(c.V1+4);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.V1+4, c.T2);
		c.T3 = mem.ReadU32(c.V1+8);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.V1+8, c.T3);
		c.T4 = mem.ReadU32(c.V1+12);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.V1+12, c.T4);
		// All four words are loaded before any store, so the destination gets the original source
		// values even if the two ranges overlap.
		mem.WriteU32(c.A0+0, c.T1);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.A0+0, c.T1);
		mem.WriteU32(c.A0+4, c.T2);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.A0+4, c.T2);
		mem.WriteU32(c.A0+8, c.T3);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(11, c.A0+8, c.T3);
		mem.WriteU32(c.A0+12, c.T4);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(12, c.A0+12, c.T4);
		Dispatcher.Call(c, m, /* 0x8010AC4C */ 0x8010AC4C);
	}
}
