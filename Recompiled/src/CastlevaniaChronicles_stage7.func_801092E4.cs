/*
 * Stores V0 into the object at S0+0xA0, then fills S0+0x58 and S0+0x5C. Each is a word from the
 * object (0x9C, then 0xA0) arithmetic-shifted right by 8, plus a signed halfword from a global
 * table shifted left by 8. It then restores RA, S1 and S0 from the stack and pops the frame. When
 * PGXP CPU tracking is on, every step is mirrored into it.
 */
using System;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;
namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage7
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801092E4(CpuContext c, IMemory m) { PSMemory p = (PSMemory)m;
	p.WriteU32(c.S0+0xA0, c.V0);
	if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0+0xA0, c.V0); }
	c.V0 = 0x80060000;
	if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
	c.V1 = p.ReadU32(c.S0+0x9C);
	if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0+0x9C, c.V1); }
	// 0x80060000 - 28088 gives 0x80059248; the second pair reads the next halfword at 0x8005924A.
	var address1 = c.V0 - 28088;
	c.V0 = (uint)(short)p.ReadU16(address1);
	if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, address1, c.V0); }
	var v1_old = c.V1;
	// For example, word 0x1234 >> 8 is 0x12 and halfword 3 << 8 is 0x300, so the sum is 0x312.
	c.V1 = (uint)((int)c.V1 >> 8);
	if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 8, c.V1, v1_old); }
	var v0_old = c.V0;
	c.V0 = c.V0 << 8;
	if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 8, c.V0, v0_old); }
	var v1_sum = c.V1; var v0_sum = c.V0;
	c.V1 = v1_sum + v0_sum;
	if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, v1_sum, v0_sum); }
	c.V0 = 0x80060000;
	if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
	p.WriteU32(c.S0+0x58, c.V1);
	if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S0+0x58, c.V1); }
	c.V1 = p.ReadU32(c.S0+0xA0);
	if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0+0xA0, c.V1); }
	var address2 = c.V0 - 28086;
	c.V0 = (uint)(short)p.ReadU16(address2);
	if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, address2, c.V0); }
	var v1_old2 = c.V1;
	c.V1 = (uint)((int)c.V1 >> 8);
	if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 8, c.V1, v1_old2); }
	var v0_old2 = c.V0;
	c.V0 = c.V0 << 8;
	if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 8, c.V0, v0_old2); }
	var v1_sum2 = c.V1; var v0_sum2 = c.V0;
	c.V1 = v1_sum2 + v0_sum2;
	if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, v1_sum2, v0_sum2); }
	p.WriteU32(c.S0+0x5C, c.V1);
	if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S0+0x5C, c.V1); }
	c.RA = p.ReadU32(c.SP + 0x18);
	if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP+0x18, c.RA); }
	c.S1 = p.ReadU32(c.SP + 0x14);
	if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP+0x14, c.S1); }
	// S0 is reloaded last because every object access above uses it as the base.
	c.S0 = p.ReadU32(c.SP + 0x10);
	if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP+0x10, c.S0); }
	var sp_old = c.SP;
	c.SP = c.SP + 0x20;
	if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)0x20, c.SP, sp_old); }
	return; }
    }
}
