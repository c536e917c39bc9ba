/*
 * Runs a timed counter sequence keyed on a shared signed halfword H, then does a fixed run of
 * calls on the argument A0 and bumps a global word. H is tested against 8, 4, 9 and 15 in that
 * order and is reloaded before each test. Each matching block steps a shared word W, passes a
 * W-derived value and the argument to func_80014240, then calls func_8001CC04 with a fixed address
 * and a size. When W reaches its block's limit, a shared byte is incremented and passed to
 * func_80018720, a new code byte is stored and W is reset to zero. The argument is kept in S1
 * across all calls, and S0, S1 and RA are restored from the 32-byte frame before return.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;
public static partial class CastlevaniaChronicles_stage5
{
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static void func_80100B48_stage5(CpuContext c, IMemory m) {
		// The runtime's memory interface is cast to PSMemory for the typed reads and writes below;
		// any other IMemory implementation throws InvalidCastException here.
		PSMemory s = (PSMemory)m;
		uint SP = c.SP;
		// Opens a 32-byte frame: S0 goes at SP+16, S1 at SP+20 and RA at SP+24, and all three are
		// reloaded at the end. The PGXP calls name MIPS register numbers (29 is SP) and repeat
		// each operation so tracked values stay in step.
		c.SP = c.SP - 32u;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, SP);
		s.WriteU32((c.SP + 20u), c.S1);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(17, (c.SP + 20u), c.S1);
		// The argument is copied to S1 because A0 is overwritten by every call's arguments, and S1
		// survives across calls.
		c.S1 = c.A0;
		if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
		c.V0 = 2147876864u;
		if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
		// H is loaded sign-extended, so a stored 0xFFFF reads as 0xFFFFFFFF and matches none of
		// the tested values.
		c.V1 = (uint)(short)s.ReadU16(c.V0 - 28034u);
		if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (c.V0 - 28034u), c.V1);
		c.V0 = 8u;
		if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
		s.WriteU32((c.SP + 24u), c.RA);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (c.SP + 24u), c.RA);
		// S0 is saved on both paths before this block or the later ones may overwrite it.
		if (c.V1 != c.V0) {
			s.WriteU32((c.SP + 16u), c.S0);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (c.SP + 16u), c.S0);
		} else {
			s.WriteU32((c.SP + 16u), c.S0);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (c.SP + 16u), c.S0);
			// S0 holds the base of the counter word W (S0 - 13380) through every call here, since
			// a saved register outlives calls.
			c.S0 = 2148597760u;
			if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
			// The first call gets W unscaled; the H == 4 block passes W * 4, and the later blocks
			// pass W * 16 or W * 8 clamped to 255.
			c.A0 = s.ReadU32(c.S0 - 13380u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (c.S0 - 13380u), c.A0);
			c.A1 = c.S1;
			if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
			c.RA = 2148535164u;
			if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			CastlevaniaChronicles_main.func_80014240(c, m);
			c.A0 = 2147876864u;
			if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
			uint tempr1 = c.A0;
			c.A0 = c.A0 - 22520u;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -22520, c.A0, tempr1);
			// The size passed with the fixed address differs by block: 8192 here, 16384 when H is
			// 4, 4096 when H is 9 or 15.
			c.A1 = 8192u;
			if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
			c.RA = 2148535180u;
			if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			CastlevaniaChronicles_main.func_8001CC04(c, m);
			c.A0 = c.S1;
			if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
			c.RA = 2148535188u;
			if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			CastlevaniaChronicles_main.func_80022118(c, m);
			// W is reloaded after the calls instead of reusing the earlier value, so any change
			// made by a callee is kept; it then rises by 8.
			c.V0 = s.ReadU32(c.S0 - 13380u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.S0 - 13380u), c.V0);
			uint tempr2 = c.V0;
			c.V0 = c.V0 + 8u;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 8, c.V0, tempr2);
			s.WriteU32((c.S0 - 13380u), c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.S0 - 13380u), c.V0);
			uint tempr3 = c.V0;
			// Signed test against 255: from W = 248 the step gives 256, which ends the sequence;
			// from 240 it gives 248 and continues.
			c.V0 = (int)c.V0 < (int)255u ? 1u : 0u;
			if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 255, c.V0, tempr3);
			if (c.V0 == 0u) {
				c.V0 = 2147876864u;
				if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
				c.V1 = 2147876864u;
				if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
				c.A0 = 2147876864u;
				if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
				// Loads the shared byte B to increment and a second byte passed unchanged as the
				// first argument of func_80018720; PGXP tracking of these byte loads is dropped.
				c.V0 = s.ReadU8(c.V1 - 27952u);
				if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
				c.A0 = s.ReadU8(c.A0 - 27964u);
				if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
				uint tempr4 = c.V0;
				c.V0 = c.V0 + 1u;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, tempr4);
				s.WriteU8((c.V1 - 27952u), (byte)c.V0);
				if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.V1 - 27952u), c.V0);
				uint tempr5 = c.V0;
				// B + 1 is masked to 8 bits for the argument, matching the byte just stored, so
				// 255 becomes 0.
				c.A1 = c.V0 & 255u;
				if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 2, 255, c.A1, tempr5);
				c.RA = 2148535248u;
				if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
				CastlevaniaChronicles_main.func_80018720(c, m);
				c.V1 = 2147876864u;
				if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
				c.V0 = 15u;
				if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
				// Stores the code 15 here; the other three blocks store 18 at the same byte.
				s.WriteU8((c.V1 - 28026u), (byte)c.V0);
				if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.V1 - 28026u), c.V0);
				// Clearing W lets the next sequence start from zero.
				s.WriteU32((c.S0 - 13380u), 0u);
				if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (c.S0 - 13380u), 0u);
			}
		}
		// H is read again rather than reused, so a callee change is seen; with H unchanged at most
		// one of the four blocks runs.
		c.V0 = 2147876864u;
		if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
		c.V1 = (uint)(short)s.ReadU16(c.V0 - 28034u);
		if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (c.V0 - 28034u), c.V1);
		c.V0 = 4u;
		if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
		if (c.V1 != c.V0) {
			// Every path out of each block leaves V0 at this base, because the next block's
			// halfword load is addressed from V0.
			c.V0 = 2147876864u;
			if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
		} else {
			c.V0 = 2147876864u;
			if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
			// S0 is loaded again because the H == 8 block, which also sets it, may not have run.
			c.S0 = 2148597760u;
			if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
			c.A0 = s.ReadU32(c.S0 - 13380u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (c.S0 - 13380u), c.A0);
			c.A1 = c.S1;
			if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
			uint tempr6 = c.A0;
			// W * 4 is formed in A0 before the call; W itself is stepped by 1 only afterward.
			c.A0 = c.A0 << 2;
			if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 2, c.A0, tempr6);
			c.RA = 2148535304u;
			if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			CastlevaniaChronicles_main.func_80014240(c, m);
			c.A0 = 2147876864u;
			if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
			uint tempr7 = c.A0;
			c.A0 = c.A0 - 22520u;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -22520, c.A0, tempr7);
			c.A1 = 16384u;
			if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
			c.RA = 2148535320u;
			if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			CastlevaniaChronicles_main.func_8001CC04(c, m);
			c.V0 = s.ReadU32(c.S0 - 13380u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.S0 - 13380u), c.V0);
			uint tempr8 = c.V0;
			// W steps by 1; the block ends once W reaches 64, for example 63 to 64.
			c.V0 = c.V0 + 1u;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, tempr8);
			s.WriteU32((c.S0 - 13380u), c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.S0 - 13380u), c.V0);
			uint tempr9 = c.V0;
			c.V0 = (int)c.V0 < (int)64u ? 1u : 0u;
			if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 64, c.V0, tempr9);
			if (c.V0 != 0u) {
				c.V0 = 2147876864u;
				if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
			} else {
				c.V0 = 2147876864u;
				if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
				c.V1 = 2147876864u;
				if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
				c.A0 = 2147876864u;
				if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
				c.V0 = s.ReadU8(c.V1 - 27952u);
				if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
				c.A0 = s.ReadU8(c.A0 - 27964u);
				if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
				uint tempr10 = c.V0;
				c.V0 = c.V0 + 1u;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, tempr10);
				s.WriteU8((c.V1 - 27952u), (byte)c.V0);
				if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.V1 - 27952u), c.V0);
				uint tempr11 = c.V0;
				c.A1 = c.V0 & 255u;
				if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 2, 255, c.A1, tempr11);
				c.RA = 2148535380u;
				if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
				CastlevaniaChronicles_main.func_80018720(c, m);
				c.V1 = 2147876864u;
				if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
				c.V0 = 18u;
				if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
				s.WriteU8((c.V1 - 28026u), (byte)c.V0);
				if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.V1 - 28026u), c.V0);
				s.WriteU32((c.S0 - 13380u), 0u);
				if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (c.S0 - 13380u), 0u);
				c.V0 = 2147876864u;
				if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
			}
		}
		// V0 already holds the base set by whichever path was taken through the H == 4 test.
		c.V1 = (uint)(short)s.ReadU16(c.V0 - 28034u);
		if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (c.V0 - 28034u), c.V1);
		c.V0 = 9u;
		if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
		if (c.V1 != c.V0) {
			c.V0 = 2147876864u;
			if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
		} else {
			c.V0 = 2147876864u;
			if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
			c.S0 = 2148597760u;
			if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
			c.V0 = s.ReadU32(c.S0 - 13380u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.S0 - 13380u), c.V0);
			// Both paths produce W + 1 in V0. When W is zero, func_80028744 runs first, and W is
			// reread after it because V0 does not survive the call.
			if (c.V0 != 0u) {
				uint tempr12 = c.V0;
				c.V0 = c.V0 + 1u;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, tempr12);
			} else {
				uint tempr13 = c.V0;
				c.V0 = c.V0 + 1u;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, tempr13);
				c.RA = 2148535444u;
				if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
				CastlevaniaChronicles_main.func_80028744(c, m);
				c.V0 = s.ReadU32(c.S0 - 13380u);
				if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.S0 - 13380u), c.V0);
				uint tempr14 = c.V0;
				c.V0 = c.V0 + 1u;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, tempr14);
			}
			uint tempr15 = c.V0;
			// The new W times 16 is the argument; W is stored unscaled.
			c.A0 = c.V0 << 4;
			if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 2, 4, c.A0, tempr15);
			s.WriteU32((c.S0 - 13380u), c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.S0 - 13380u), c.V0);
			uint tempr16 = c.A0;
			// Values of 256 or more are clamped to 255: W = 16 gives 256, which becomes 255.
			c.V0 = (int)c.A0 < (int)256u ? 1u : 0u;
			if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, 256, c.V0, tempr16);
			if (c.V0 == 0u) {
				c.A0 = 255u;
				if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
			}
			c.A1 = c.S1;
			if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
			c.RA = 2148535488u;
			if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			CastlevaniaChronicles_main.func_80014240(c, m);
			c.A0 = 2147876864u;
			if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
			uint tempr17 = c.A0;
			c.A0 = c.A0 - 22520u;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -22520, c.A0, tempr17);
			c.A1 = 4096u;
			if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
			c.RA = 2148535504u;
			if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			CastlevaniaChronicles_main.func_8001CC04(c, m);
			c.V0 = s.ReadU32(c.S0 - 13380u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.S0 - 13380u), c.V0);
			uint tempr18 = c.V0;
			// The limit is 17: stepping from 16 stores 17, passes 255 after clamping, and then
			// ends the sequence.
			c.V0 = (int)c.V0 < (int)17u ? 1u : 0u;
			if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 17, c.V0, tempr18);
			if (c.V0 != 0u) {
				c.V0 = 2147876864u;
				if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
			} else {
				c.V0 = 2147876864u;
				if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
				c.V1 = 2147876864u;
				if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
				c.A0 = 2147876864u;
				if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
				c.V0 = s.ReadU8(c.V1 - 27952u);
				if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
				c.A0 = s.ReadU8(c.A0 - 27964u);
				if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
				uint tempr19 = c.V0;
				c.V0 = c.V0 + 1u;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, tempr19);
				s.WriteU8((c.V1 - 27952u), (byte)c.V0);
				if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.V1 - 27952u), c.V0);
				uint tempr20 = c.V0;
				c.A1 = c.V0 & 255u;
				if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 2, 255, c.A1, tempr20);
				c.RA = 2148535556u;
				if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
				CastlevaniaChronicles_main.func_80018720(c, m);
				c.V1 = 2147876864u;
				if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
				c.V0 = 18u;
				if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
				s.WriteU8((c.V1 - 28026u), (byte)c.V0);
				if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.V1 - 28026u), c.V0);
				s.WriteU32((c.S0 - 13380u), 0u);
				if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (c.S0 - 13380u), 0u);
				c.V0 = 2147876864u;
				if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
			}
		}
		c.V1 = (uint)(short)s.ReadU16(c.V0 - 28034u);
		if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (c.V0 - 28034u), c.V1);
		c.V0 = 15u;
		if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
		if (c.V1 != c.V0) {
			c.A0 = c.S1;
			if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
		} else {
			c.A0 = c.S1;
			if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
			c.S0 = 2148597760u;
			if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
			c.V0 = s.ReadU32(c.S0 - 13380u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.S0 - 13380u), c.V0);
			uint tempr21 = c.V0;
			c.V0 = c.V0 + 1u;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, tempr21);
			uint tempr22 = c.V0;
			// W times 8 clamps at 255 from W = 32 on; the limit checked below is 33.
			c.A0 = c.V0 << 3;
			if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 2, 3, c.A0, tempr22);
			s.WriteU32((c.S0 - 13380u), c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.S0 - 13380u), c.V0);
			uint tempr23 = c.A0;
			c.V0 = (int)c.A0 < (int)256u ? 1u : 0u;
			if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, 256, c.V0, tempr23);
			if (c.V0 == 0u) {
				c.A0 = 255u;
				if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
			}
			c.A1 = c.S1;
			if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
			c.RA = 2148535640u;
			if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			CastlevaniaChronicles_main.func_80014240(c, m);
			c.A0 = 2147876864u;
			if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
			uint tempr24 = c.A0;
			c.A0 = c.A0 - 22520u;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -22520, c.A0, tempr24);
			c.A1 = 4096u;
			if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
			c.RA = 2148535656u;
			if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			CastlevaniaChronicles_main.func_8001CC04(c, m);
			c.V0 = s.ReadU32(c.S0 - 13380u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.S0 - 13380u), c.V0);
			uint tempr25 = c.V0;
			// Ending at 33 means the last two steps (32 and 33) both pass 255.
			c.V0 = (int)c.V0 < (int)33u ? 1u : 0u;
			if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 33, c.V0, tempr25);
			if (c.V0 != 0u) {
				c.V1 = 2147876864u;
				if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
			} else {
				c.V1 = 2147876864u;
				if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
				c.A0 = 2147876864u;
				if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
				c.V0 = s.ReadU8(c.V1 - 27952u);
				if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
				c.A0 = s.ReadU8(c.A0 - 27964u);
				if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
				uint tempr26 = c.V0;
				c.V0 = c.V0 + 1u;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, tempr26);
				s.WriteU8((c.V1 - 27952u), (byte)c.V0);
				if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.V1 - 27952u), c.V0);
				uint tempr27 = c.V0;
				c.A1 = c.V0 & 255u;
				if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 2, 255, c.A1, tempr27);
				c.RA = 2148535704u;
				if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
				CastlevaniaChronicles_main.func_80018720(c, m);
				c.V1 = 2147876864u;
				if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
				c.V0 = 18u;
				if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
				s.WriteU8((c.V1 - 28026u), (byte)c.V0);
				if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.V1 - 28026u), c.V0);
				s.WriteU32((c.S0 - 13380u), 0u);
				if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (c.S0 - 13380u), 0u);
			}
			// A0 is set to the argument on both paths so the shared tail call gets it whichever
			// way H compared.
			c.A0 = c.S1;
			if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
		}
		// These three calls run every time regardless of H: func_8001E0F0 with A1 = 0xFFFFFFFF (-1
		// when read as signed), func_80019854, and func_8001771C with A1 = 16.
		c.A1 = 4294967295u;
		if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
		c.RA = 2148535732u;
		if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
		CastlevaniaChronicles_main.func_8001E0F0(c, m);
		c.A0 = c.S1;
		if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
		c.RA = 2148535740u;
		if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
		CastlevaniaChronicles_main.func_80019854(c, m);
		c.A0 = c.S1;
		if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
		c.A1 = 16u;
		if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
		c.RA = 2148535752u;
		if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
		CastlevaniaChronicles_main.func_8001771C(c, m);
		c.V1 = 2147876864u;
		if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
		// A global word is incremented by one on every call, wrapping on overflow; its load is
		// placed between the register restores but uses only V1.
		c.V0 = s.ReadU32(c.V1 - 27912u);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.V1 - 27912u), c.V0);
		// The saved registers come back from the same offsets they were stored at, before the
		// frame is released.
		c.RA = s.ReadU32((c.SP + 24u));
		if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (c.SP + 24u), c.RA);
		c.S1 = s.ReadU32((c.SP + 20u));
		if (Pgxp.CpuTracking) PgxpCpu.Lw(17, (c.SP + 20u), c.S1);
		c.S0 = s.ReadU32((c.SP + 16u));
		if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (c.SP + 16u), c.S0);
		uint tempr28 = c.V0;
		c.V0 = c.V0 + 1u;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, tempr28);
		s.WriteU32((c.V1 - 27912u), c.V0);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.V1 - 27912u), c.V0);
		uint tempr29 = c.SP;
		c.SP = c.SP + 32u;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, tempr29);
	}
}
