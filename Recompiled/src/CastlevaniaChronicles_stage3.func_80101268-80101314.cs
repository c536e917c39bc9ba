/*
 * Advances a counter word at 0x801126CC by one on each pass and branches on its new value. Below
 * 40 it calls func_8001CC04 on the block at 0x8005A808. At exactly 40 it writes several fields of
 * that block, and above 40 it clears some state bytes and resets the counter to 0. Every branch
 * then runs a fixed chain of calls on the value in S0, increments a second counter at 0x800592F8
 * and pops a 24-byte stack frame. The two later methods enter partway along the same path, so they
 * rely on registers and the frame already being set as that path leaves them.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
	public static partial class CastlevaniaChronicles_stage3 {
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void func_80101268_stage3(CpuContext c, IMemory m) {
			var mem = (PSMemory)m;
			c.A0 = 0x80110000;
			if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
			c.V0 = mem.ReadU32(c.A0 + 9932);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 9932, c.V0);
			var save0 = c.V0;
			c.V1 = c.V0 + 1;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, 1, c.V1, save0);
			var save1 = c.V1;
			// Signed test on the new value: an old counter of 38 gives 39, which is below 40 and
			// takes the outer else; an old counter of 39 gives 40 and enters this block.
			c.V0 = (uint)(((int)(c.V1) < 40) ? 1 : 0);
			if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 40, c.V0, save1);
			if (c.V0 == 0) {
				mem.WriteU32(c.A0 + 9932, c.V1);
				if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 + 9932, c.V1);
				var save3 = c.V1;
				// Separates 40 from anything higher: 40 goes to the field writes in the else,
				// while 41 clears state and zeroes the counter, so the next pass counts up from 1
				// again.
				c.V0 = (uint)(((int)(c.V1) < 41) ? 1 : 0);
				if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 41, c.V0, save3);
				if (c.V0 == 0) {
					c.V0 = 0x80060000;
					if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
					c.V0 = 0x80060000;
					if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
					c.V1 = 0x80060000;
					if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
					// Clears the halfword at 0x8005927E and sets the byte at 0x80059286 to 15.
					mem.WriteU16(c.V0 - 28034, 0);
					if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 - 28034, 0);
					c.V0 = 0x0000000F;
					if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
					mem.WriteU8(c.V1 - 28026, (byte)(c.V0));
					if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 28026, c.V0);
					c.V0 = 0x80060000;
					if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
					// Resets the counter and clears the byte at 0x8005A839.
					mem.WriteU32(c.A0 + 9932, 0);
					if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 9932, 0);
					mem.WriteU8(c.V0 - 22471, 0);
					if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 - 22471, 0);
				} else {
					c.V0 = 0x80060000;
					if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
					var save4 = c.V0;
					c.V0 = c.V0 - 22520;
					if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -22520, c.V0, save4);
					// A0 briefly holds the word at block offset 4, which is copied to offset 8
					// after halfword 16 goes to offset 24 and bytes 0x24 and 6 go to offsets 44
					// and 29.
					c.A0 = mem.ReadU32(c.V0 + 4);
					if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 4, c.A0);
					c.V1 = 0x00000010;
					if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
					mem.WriteU16(c.V0 + 24, (ushort)(c.V1));
					if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 + 24, c.V1);
					c.V1 = 0x00000024;
					if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
					mem.WriteU8(c.V0 + 44, (byte)(c.V1));
					if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 44, c.V1);
					c.V1 = 0x00000006;
					if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
					mem.WriteU8(c.V0 + 29, (byte)(c.V1));
					if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 29, c.V1);
					mem.WriteU32(c.V0 + 8, c.A0);
					if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V0 + 8, c.A0);
				}
				c.A0 = c.S0;
				if(Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
			} else {
				// The new value is below 40, so it is stored as is, and func_8001CC04 gets A0 =
				// 0x8005A808 and A1 = 0x4000.
				mem.WriteU32(c.A0 + 9932, c.V1);
				if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 + 9932, c.V1);
				c.A0 = 0x80060000;
				if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
				var save2 = c.A0;
				c.A0 = c.A0 - 22520;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -22520, c.A0, save2);
				c.A1 = 0x00004000;
				if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
				// RA is loaded with a fixed address before every call, so a callee that reads RA
				// sees the point it returns to.
				c.RA = 0x80101294;
				if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
				CastlevaniaChronicles_main.func_8001CC04(c, m);
				c.A0 = c.S0;
				if(Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
			}
			// Tail shared by all branches: A0 is set from S0 before each call, so each callee gets
			// S0 as its first argument whatever the previous call left in A0.
			c.A1 = 0xFFFFFFFF;
			if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
			c.RA = 0x8010130C;
			if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			CastlevaniaChronicles_main.func_8001E0F0(c, m);
			c.A0 = c.S0;
			if(Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
			c.RA = 0x80101314;
			if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			CastlevaniaChronicles_main.func_80022118(c, m);
			c.A0 = c.S0;
			if(Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
			c.RA = 0x8010131C;
			if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			// Reached through Dispatcher by address rather than by a direct method call.
			Dispatcher.Call(c, m, 0x80100D18);
			c.A0 = c.S0;
			if(Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
			c.A1 = 0x00000010;
			if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
			c.RA = 0x80101328;
			if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			CastlevaniaChronicles_main.func_8001771C(c, m);
			c.V1 = 0x80060000;
			if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
			// Second counter at 0x800592F8, incremented once per pass on every path.
			c.V0 = mem.ReadU32(c.V1 - 27912);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 - 27912, c.V0);
			// Restores the caller's RA and S0 from the frame before it is released by adding 24 to
			// SP.
			c.RA = mem.ReadU32(c.SP + 20);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20, c.RA);
			c.S0 = mem.ReadU32(c.SP + 16);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
			var save5 = c.V0;
			c.V0 = c.V0 + 1;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, save5);
			mem.WriteU32(c.V1 - 27912, c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 - 27912, c.V0);
			var save6 = c.SP;
			c.SP = c.SP + 24;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, save6);
			return;
		}
		/// <summary>
		/// Starts at the reset path's byte store: V0 must hold the byte to write, V1 must be
		/// 0x80060000 and A0 0x80110000, along with the same stack frame. It then runs the full
		/// shared tail.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void func_801012E0_stage3(CpuContext c, IMemory m) {
			var mem = (PSMemory)m;
			mem.WriteU8(c.V1 - 28026, (byte)(c.V0));
			if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 28026, c.V0);
			c.V0 = 0x80060000;
			if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
			mem.WriteU32(c.A0 + 9932, 0);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 9932, 0);
			mem.WriteU8(c.V0 - 22471, 0);
			if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 - 22471, 0);
			c.A0 = c.S0;
			if(Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
			c.A1 = 0xFFFFFFFF;
			if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
			c.RA = 0x8010130C;
			if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			CastlevaniaChronicles_main.func_8001E0F0(c, m);
			c.A0 = c.S0;
			if(Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
			c.RA = 0x80101314;
			if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			CastlevaniaChronicles_main.func_80022118(c, m);
			c.A0 = c.S0;
			if(Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
			c.RA = 0x8010131C;
			if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			Dispatcher.Call(c, m, 0x80100D18);
			c.A0 = c.S0;
			if(Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
			c.A1 = 0x00000010;
			if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
			c.RA = 0x80101328;
			if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			CastlevaniaChronicles_main.func_8001771C(c, m);
			c.V1 = 0x80060000;
			if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
			c.V0 = mem.ReadU32(c.V1 - 27912);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 - 27912, c.V0);
			c.RA = mem.ReadU32(c.SP + 20);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20, c.RA);
			c.S0 = mem.ReadU32(c.SP + 16);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
			var save0 = c.V0;
			c.V0 = c.V0 + 1;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, save0);
			mem.WriteU32(c.V1 - 27912, c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 - 27912, c.V0);
			var save1 = c.SP;
			c.SP = c.SP + 24;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, save1);
			return;
		}
		/// <summary>
		/// Starts at the dispatch to 0x80100D18 and skips func_8001E0F0 and func_80022118. It needs
		/// only S0 and the stack frame to be in place.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void func_80101314_stage3(CpuContext c, IMemory m) {
			var mem = (PSMemory)m;
			c.A0 = c.S0;
			if(Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
			c.RA = 0x8010131C;
			if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			Dispatcher.Call(c, m, 0x80100D18);
			c.A0 = c.S0;
			if(Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
			c.A1 = 0x00000010;
			if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
			c.RA = 0x80101328;
			if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			CastlevaniaChronicles_main.func_8001771C(c, m);
			c.V1 = 0x80060000;
			if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
			// Same counter increment, RA and S0 restore and 24-byte pop as the other two methods.
			c.V0 = mem.ReadU32(c.V1 - 27912);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 - 27912, c.V0);
			c.RA = mem.ReadU32(c.SP + 20);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20, c.RA);
			c.S0 = mem.ReadU32(c.SP + 16);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
			var save0 = c.V0;
			c.V0 = c.V0 + 1;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, save0);
			mem.WriteU32(c.V1 - 27912, c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 - 27912, c.V0);
			var save1 = c.SP;
			c.SP = c.SP + 24;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, save1);
			return;
		}
		
	}
}
