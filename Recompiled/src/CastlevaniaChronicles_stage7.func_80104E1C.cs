/*
 * Finishes one 16-byte step of a loop by storing T4 and T5 as two possibly unaligned words at
 * A0+8, then advancing V1 and A0 by 16. While V1 differs from V0, it dispatches back to repeat the
 * loop. Once they match, it copies eight bytes from a fixed table into the frame at SP+1792 and
 * continues at 0x80104EA0.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage7
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80104E1C_stage7(CpuContext c, IMemory m) { unsafe { var mem = (PSMemory)m;
	// Each left/right store pair writes one full word that need not be four-byte aligned. The
	// tracking call after each store drops stale precision data for those bytes.
	mem.WriteWordLeft(c.A0 + 11, c.T4);
	if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 11, c.T4);
	mem.WriteWordRight(c.A0 + 8, c.T4);
	if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 8, c.T4);
	mem.WriteWordLeft(c.A0 + 15, c.T5);
	if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 15, c.T5);
	mem.WriteWordRight(c.A0 + 12, c.T5);
	if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 12, c.T5);
	c.V1 += 16; if(Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)16, c.V1, c.V1 - 16);
	if(c.V1 != c.V0) {
		// A0 advances on both paths, so the next pass and the continuation both see the updated
		// pointer.
		c.A0 += 16; if(Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)16, c.A0, c.A0 - 16);
		Dispatcher.Call(c, m, 2148552172);
		return;
	}
	c.A0 += 16; if(Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)16, c.A0, c.A0 - 16);
	c.A2 = c.SP + 1848; if(Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)1848, c.A2, c.SP);
	c.V0 = 2148532224; if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
	c.T5 = c.V0 + 3128; if(Pgxp.CpuTracking) PgxpCpu.Addi(13, 2, (short)3128, c.T5, c.V0);
	// Reading left at +3 and then right at +0 into the same register builds one unaligned word.
	c.T2 = mem.ReadWordLeft(c.T2, c.T5 + 3);
	if(Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
	c.T2 = mem.ReadWordRight(c.T2, c.T5);
	if(Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
	c.T3 = mem.ReadWordLeft(c.T3, c.T5 + 7);
	if(Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
	c.T3 = mem.ReadWordRight(c.T3, c.T5 + 4);
	if(Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
	mem.WriteWordLeft(c.SP + 1795, c.T2);
	if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 1795, c.T2);
	mem.WriteWordRight(c.SP + 1792, c.T2);
	if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 1792, c.T2);
	mem.WriteWordLeft(c.SP + 1799, c.T3);
	if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 1799, c.T3);
	mem.WriteWordRight(c.SP + 1796, c.T3);
	if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 1796, c.T3);
	c.V0 = 2148532224; if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
	// T5 now points just past the eight copied bytes, and A2 holds SP+1848; both are left set for
	// the code at 0x80104EA0.
	c.T5 = c.V0 + 3136; if(Pgxp.CpuTracking) PgxpCpu.Addi(13, 2, (short)3136, c.T5, c.V0);
	Dispatcher.Call(c, m, 0x80104EA0u);
	return;
}}
    }
}
