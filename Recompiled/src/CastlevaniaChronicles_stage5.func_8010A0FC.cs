/*
 * Stores two 16-bit values into a 180-byte record in emulated memory, then continues execution at
 * another address. The record index is the 32-bit word at S1 + 0xA0, and its address is A0 + index
 * * 180. Results pass through the CpuContext registers. When Pgxp.CpuTracking is on, each step is
 * also reported to PgxpCpu by MIPS register number (2 = V0, 3 = V1, 4 = A0, 5 = A1).
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage5
{
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_8010A0FC_stage5(CpuContext c, IMemory m){
			// The cast assumes the IMemory passed in is always a PSMemory.
			PSMemory p = (PSMemory)m;
			c.V0 = p.ReadU32(unchecked((uint)((int)(c.S1) + (int)(0xA0))));
			if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked((uint)((int)(c.S1) + (int)(0xA0))), c.V0);
			c.A1 = 0x10;
			if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
			uint temp_v0 = c.V0;
			// Shifts and adds multiply the index by 180 with no multiply instruction: 2i + i = 3i,
			// 3i << 4 = 48i, 48i - 3i = 45i, 45i << 2 = 180i. For index 2: 6, 96, 90, 360.
			c.V1 = unchecked(c.V0 << 1);
			if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, temp_v0);
			uint temp_a0_1 = c.V1;
			uint temp_v0_2 = c.V0;
			c.V1 = unchecked(temp_a0_1 + temp_v0_2);
			if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, temp_a0_1, temp_v0_2);
			uint temp_v1_1 = c.V1;
			c.V0 = unchecked(c.V1 << 4);
			if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, temp_v1_1);
			uint temp_v0_3 = c.V0;
			uint temp_v1_2 = c.V1;
			c.V0 = unchecked(temp_v0_3 - temp_v1_2);
			if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, temp_v0_3, temp_v1_2);
			uint temp_v0_4 = c.V0;
			c.V0 = unchecked(c.V0 << 2);
			if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, temp_v0_4);
			uint temp_v0_5 = c.V0;
			uint temp_a0_2 = c.A0;
			c.V0 = unchecked(temp_v0_5 + temp_a0_2);
			if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, temp_v0_5, temp_a0_2);
			// Only the low 16 bits of A1 (0x10) are stored, at the record's first halfword.
			p.WriteU16(c.V0, (ushort)c.A1);
			if (Pgxp.CpuTracking) PgxpCpu.Sh(5, c.V0, c.A1);
			// The index is read again after the store, so if that store overwrote S1 + 0xA0, this
			// address uses the new value.
			c.V0 = p.ReadU32(unchecked((uint)((int)(c.S1) + (int)(0xA0))));
			if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked((uint)((int)(c.S1) + (int)(0xA0))), c.V0);
			uint temp_v0_6 = c.V0;
			c.V1 = unchecked(c.V0 << 1);
			if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, temp_v0_6);
			uint temp_a0_4 = c.V1;
			uint temp_v0_7 = c.V0;
			c.V1 = unchecked(temp_a0_4 + temp_v0_7);
			if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, temp_a0_4, temp_v0_7);
			uint temp_v1_5 = c.V1;
			c.V0 = unchecked(c.V1 << 4);
			if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, temp_v1_5);
			uint temp_v0_8 = c.V0;
			uint temp_v1_6 = c.V1;
			c.V0 = unchecked(temp_v0_8 - temp_v1_6);
			if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, temp_v0_8, temp_v1_6);
			uint temp_v0_9 = c.V0;
			c.V0 = unchecked(c.V0 << 2);
			if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, temp_v0_9);
			uint temp_v0_10 = c.V0;
			uint temp_a0_5 = c.A0;
			c.V0 = unchecked(temp_v0_10 + temp_a0_5);
			if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, temp_v0_10, temp_a0_5);
			c.V1 = 0xFFFFFFDA;
			if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
			// Stores the low 16 bits, 0xFFDA, at record offset 2.
			p.WriteU16(unchecked(c.V0 + 2), (ushort)c.V1);
			if (Pgxp.CpuTracking) PgxpCpu.Sh(3, unchecked(c.V0 + 2), c.V1);
			// V0 still holds the record address and V1 holds 0xFFFFFFDA, for whatever runs at
			// 0x8010A148.
			Dispatcher.Call(c, m, 0x8010A148u);
	}

}
