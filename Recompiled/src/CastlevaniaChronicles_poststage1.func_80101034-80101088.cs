/*
 * Runs two routines that act on MIPS-style register state in CpuContext and on PSMemory, and each
 * Pgxp line mirrors a register write into PgxpCpu when tracking is on. func_80101034_poststage1
 * offsets A0 by S0 and calls func_80101088. It then checks a global byte and either pops its frame
 * and returns, or moves on to further calls. func_80101088 picks one of two routines from another
 * global byte, calls func_8001771C with A1 cleared and bumps a global word counter.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
	public static partial class CastlevaniaChronicles_poststage1
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_80101034_poststage1(CpuContext c, IMemory m)
		{
			// The cast gives the typed byte and word reads and writes used below.
			var ps = (PSMemory)m;
			var t0 = c.A0;
			var t1 = c.S0;
			c.A0 = c.A0 + c.S0;
			// PgxpCpu takes MIPS register numbers: 4 is A0, 16 is S0, 2 is V0, 31 is RA and 29 is
			// SP.
			if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 16, c.A0, t0, t1);
			c.RA = 0x8010103Cu;
			if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			func_80101088(c, m);
			c.V0 = 0x80060000u;
			if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
			c.V1 = ps.ReadU8(c.V0 - 28026);
			// A loaded byte carries no tracked value, so V1's tracking entry is dropped rather
			// than left stale.
			if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
			c.V0 = 9u;
			if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
			// Any value other than 9 takes the early exit.
			if (c.V1 != c.V0)
			{
				// Reloads RA, S1 and S0 from SP+16 to SP+24 and then frees the 32-byte frame.
				c.RA = ps.ReadU32(c.SP + 24);
				if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24, c.RA);
				c.S1 = ps.ReadU32(c.SP + 20);
				if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
				c.S0 = ps.ReadU32(c.SP + 16);
				if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
				var poststage1_31c = c.SP;
				c.SP = c.SP + 32;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, poststage1_31c);
				return;
			}
			// Scales the loaded word by 20 through shifts and an add. A word of 3 gives 12, then
			// 15, then 60, so A0 becomes S0 + 60.
			c.V0 = ps.ReadU32(c.S1 - 28112);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 - 28112, c.V0);
			var poststage1_320 = c.V0;
			c.A0 = c.V0 << 2;
			if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 2, 2, c.A0, poststage1_320);
			var poststage1_324 = c.A0;
			var poststage1_325 = c.V0;
			c.A0 = c.A0 + c.V0;
			if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, poststage1_324, poststage1_325);
			var poststage1_328 = c.A0;
			c.A0 = c.A0 << 2;
			if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 2, c.A0, poststage1_328);
			var poststage1_32c = c.A0;
			var poststage1_32d = c.S0;
			c.A0 = c.A0 + c.S0;
			if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 16, c.A0, poststage1_32c, poststage1_32d);
			c.RA = 0x8010106Cu;
			if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			// The frame is not popped on this path before func_80101000 runs.
			CastlevaniaChronicles_main.func_80012640(c, m);
			func_80101000(c, m);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_80101088(CpuContext c, IMemory m)
		{
			var ps = (PSMemory)m;
			c.V0 = 0x80060000u;
			if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
			c.V0 = ps.ReadU8(c.V0 - 28093);
			if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
			var poststage1_350 = c.SP;
			// Opens a 24-byte frame with S0 saved at SP+16 and RA at SP+20.
			c.SP = c.SP - 24;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, poststage1_350);
			ps.WriteU32(c.SP + 16, c.S0);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
			// S0 keeps the incoming A0 so it can be passed again after either call.
			c.S0 = c.A0;
			if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
			// A nonzero byte selects func_80100768 and zero selects func_80100250.
			if (c.V0 != 0)
			{
				ps.WriteU32(c.SP + 20, c.RA);
				if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);
				c.A0 = c.S0;
				if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
				c.RA = 0x801010BCu;
				if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
				func_80100768(c, m);
				c.A0 = c.S0;
				if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
			}
			else
			{
				ps.WriteU32(c.SP + 20, c.RA);
				if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);
				c.RA = 0x801010ACu;
				if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
				func_80100250(c, m);
				c.A0 = c.S0;
				if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
			}
			// func_8001771C gets the original argument in A0 and zero in A1.
			c.A1 = 0u;
			if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
			c.RA = 0x801010C8u;
			if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			CastlevaniaChronicles_main.func_8001771C(c, m);
			c.V1 = 0x80060000u;
			if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
			// The counter goes up once per call on both branches and wraps at 2^32 as a uint.
			c.V0 = ps.ReadU32(c.V1 - 27912);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 - 27912, c.V0);
			c.RA = ps.ReadU32(c.SP + 20);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20, c.RA);
			c.S0 = ps.ReadU32(c.SP + 16);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
			var poststage1_391 = c.V0;
			c.V0 = c.V0 + 1u;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, poststage1_391);
			ps.WriteU32(c.V1 - 27912, c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 - 27912, c.V0);
			var poststage1_395 = c.SP;
			c.SP = c.SP + 24;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, poststage1_395);
		}
	}
}
