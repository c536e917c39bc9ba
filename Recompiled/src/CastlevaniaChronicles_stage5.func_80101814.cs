/*
 * Initializes the object whose address arrives in A0, and when that object's byte at offset 8
 * equals 1, fills up to seven entries of a 180-byte-stride array through repeated calls to
 * func_80029658. Registers live in the emulated CpuContext and memory in PSMemory. S0–S5 and RA
 * are saved in an 88-byte stack frame and restored before the return. Two constant tables are
 * copied onto the stack first: their 16-bit values step down a running value that is passed to
 * each call, and their bytes supply a word for each entry.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled {
	public static partial class CastlevaniaChronicles_stage5 {

		/// <summary>
		/// The frame holds the copied tables at SP+16..51 and the saved registers at SP+56..80.
		/// Nothing is returned in registers; the results are the memory writes and the effects of
		/// the two calls.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_80101814_stage5(CpuContext c, IMemory m) {
			var cast_m = (PSMemory)m;
			uint sp_prev = c.SP;
			// Each operation is followed by a matching PgxpCpu call when Pgxp.CpuTracking is on,
			// so the tracked values follow the same register and memory changes.
			c.SP = c.SP - 88u;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -88, c.SP, sp_prev);
			// S4 holds the object address for the rest of the function, including after both
			// calls, so its caller's value is saved first.
			cast_m.WriteU32(c.SP + 72u, c.S4);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 72u, c.S4);
			c.S4 = c.A0;
			if (Pgxp.CpuTracking) PgxpCpu.Move(20, 4, c.S4);
			// This constant is the base of the source data. Together, the reads at base+48 (24
			// bytes) and base+72 (12 bytes) cover one contiguous 36-byte block.
			c.V0 = 2148532224u;
			if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
			cast_m.WriteU32(c.SP + 80u, c.RA);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 80u, c.RA);
			cast_m.WriteU32(c.SP + 76u, c.S5);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 76u, c.S5);
			cast_m.WriteU32(c.SP + 68u, c.S3);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 68u, c.S3);
			cast_m.WriteU32(c.SP + 64u, c.S2);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 64u, c.S2);
			cast_m.WriteU32(c.SP + 60u, c.S1);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 60u, c.S1);
			cast_m.WriteU32(c.SP + 56u, c.S0);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 56u, c.S0);
			uint temp_v0_4 = c.V0;
			c.T3 = c.V0 + 48;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 2, 48, c.T3, temp_v0_4);
			// Each ReadWordLeft/ReadWordRight pair assembles one 32-bit word from an address that
			// need not be 4-byte aligned. The tracked value of the target register is invalidated
			// because the word comes from two partial loads.
			c.T0 = cast_m.ReadWordLeft(c.T0, c.T3 + 3);
			if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
			c.T0 = cast_m.ReadWordRight(c.T0, c.T3 + 0);
			if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
			c.T1 = cast_m.ReadWordLeft(c.T1, c.T3 + 7);
			if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
			c.T1 = cast_m.ReadWordRight(c.T1, c.T3 + 4);
			if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
			c.T2 = cast_m.ReadWordLeft(c.T2, c.T3 + 11);
			if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
			c.T2 = cast_m.ReadWordRight(c.T2, c.T3 + 8);
			if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
			// The stores are also left/right pairs, so the stack copy at SP+16 does not depend on
			// alignment. The loop later reads the halfwords at SP+16..29 as a table indexed by S2.
			cast_m.WriteWordLeft(c.SP + 19, c.T0);
			if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 19, c.T0);
			cast_m.WriteWordRight(c.SP + 16, c.T0);
			if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 16, c.T0);
			cast_m.WriteWordLeft(c.SP + 23, c.T1);
			if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 23, c.T1);
			cast_m.WriteWordRight(c.SP + 20, c.T1);
			if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 20, c.T1);
			cast_m.WriteWordLeft(c.SP + 27, c.T2);
			if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 27, c.T2);
			cast_m.WriteWordRight(c.SP + 24, c.T2);
			if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 24, c.T2);
			c.T0 = cast_m.ReadWordLeft(c.T0, c.T3 + 15);
			if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
			c.T0 = cast_m.ReadWordRight(c.T0, c.T3 + 12);
			if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
			c.T1 = cast_m.ReadWordLeft(c.T1, c.T3 + 19);
			if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
			c.T1 = cast_m.ReadWordRight(c.T1, c.T3 + 16);
			if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
			c.T2 = cast_m.ReadWordLeft(c.T2, c.T3 + 23);
			if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
			c.T2 = cast_m.ReadWordRight(c.T2, c.T3 + 20);
			if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
			cast_m.WriteWordLeft(c.SP + 31, c.T0);
			if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.T0);
			cast_m.WriteWordRight(c.SP + 28, c.T0);
			if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 28, c.T0);
			cast_m.WriteWordLeft(c.SP + 35, c.T1);
			if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 35, c.T1);
			cast_m.WriteWordRight(c.SP + 32, c.T1);
			if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 32, c.T1);
			cast_m.WriteWordLeft(c.SP + 39, c.T2);
			if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 39, c.T2);
			cast_m.WriteWordRight(c.SP + 36, c.T2);
			if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 36, c.T2);
			// The second part of the block lands at SP+40..51. The loop reads one byte per
			// iteration from SP+40 onward through S1.
			c.V0 = 2148532224u;
			if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
			uint temp_v0_5 = c.V0;
			c.T3 = c.V0 + 72;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 2, 72, c.T3, temp_v0_5);
			c.T0 = cast_m.ReadWordLeft(c.T0, c.T3 + 3);
			if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
			c.T0 = cast_m.ReadWordRight(c.T0, c.T3 + 0);
			if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
			c.T1 = cast_m.ReadWordLeft(c.T1, c.T3 + 7);
			if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
			c.T1 = cast_m.ReadWordRight(c.T1, c.T3 + 4);
			if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
			c.T2 = cast_m.ReadWordLeft(c.T2, c.T3 + 11);
			if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
			c.T2 = cast_m.ReadWordRight(c.T2, c.T3 + 8);
			if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
			cast_m.WriteWordLeft(c.SP + 43, c.T0);
			if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 43, c.T0);
			cast_m.WriteWordRight(c.SP + 40, c.T0);
			if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 40, c.T0);
			cast_m.WriteWordLeft(c.SP + 47, c.T1);
			if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 47, c.T1);
			cast_m.WriteWordRight(c.SP + 44, c.T1);
			if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 44, c.T1);
			cast_m.WriteWordLeft(c.SP + 51, c.T2);
			if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 51, c.T2);
			cast_m.WriteWordRight(c.SP + 48, c.T2);
			if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 48, c.T2);
			// The byte at offset 8 is read before any writes, and it alone selects the branch
			// below.
			c.V1 = cast_m.ReadU8(c.S4 + 8);
			if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
			// These three writes happen whatever the branch: byte +4 becomes 1, halfword +86
			// becomes 1 and word +116 becomes 96.
			c.V0 = 1;
			if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
			cast_m.WriteU8(c.S4 + 4, (byte)c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S4 + 4, c.V0);
			c.V0 = 1;
			if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
			cast_m.WriteU16(c.S4 + 86, (ushort)c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S4 + 86, c.V0);
			c.V0 = 96;
			if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
			cast_m.WriteU32(c.S4 + 116, c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S4 + 116, c.V0);
			c.V0 = 1;
			if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
			// For any byte value other than 1, the function only clears byte +3 and returns, with
			// no calls.
			if (c.V1 != c.V0) {
				cast_m.WriteU8(c.S4 + 3, (byte)(byte)0);
				if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S4 + 3, 0);
			} else {
				cast_m.WriteU8(c.S4 + 3, (byte)(byte)0);
				if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S4 + 3, 0);
				// S3 is the running value. It starts from the object's word at +92 and drops by
				// one table halfword after each call.
				c.S3 = cast_m.ReadU32(c.S4 + 92);
				if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.S4 + 92, c.S3);
				// S0 starts at 0, and S2 counts iterations from 0 to 6.
				c.S0 = 0u + 0u;
				if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
				c.S2 = c.S0 + 0u;
				if (Pgxp.CpuTracking) PgxpCpu.Move(18, 16, c.S2);
				c.V0 = 2147876864u;
				if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
				uint temp_v0_6 = c.V0;
				// S5 is the base of the entry array that the call results index into.
				c.S5 = c.V0 - 22456;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 2, -22456, c.S5, temp_v0_6);
				uint temp_sp_0 = c.SP;
				c.S1 = c.SP + 40;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 29, 40, c.S1, temp_sp_0);
				while (true) {
					// The runtime gets a chance to service interrupts once per iteration.
					Interrupts.Poll(c, m);
					// The call receives A0=118, A1=the object's word at +88 (reread every pass),
					// A2=the current running value and A3=2. Its result in V0 is used as an entry
					// index, or −1 for none.
					c.A0 = 118;
					if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
					c.A2 = c.S3 + 0u;
					if (Pgxp.CpuTracking) PgxpCpu.Move(6, 19, c.A2);
					c.A1 = cast_m.ReadU32(c.S4 + 88);
					if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S4 + 88, c.A1);
					c.A3 = 2;
					if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
					// RA is set to the emulated return address that the callee sees.
					c.RA = 2148538668u;
					if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
					CastlevaniaChronicles_main.func_80029658(c, m);
					uint temp_s2_0 = c.S2;
					// The table halfword is taken from SP+16+2*S2; for example, S2=3 reads SP+22.
					// It is zero-extended and subtracted only after the call, so if word +92 is
					// 100 and the first halfword is 10, the first call gets 100 and the second
					// gets 90.
					c.V1 = c.S2 << 1;
					if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 18, 1, c.V1, temp_s2_0);
					uint temp_sp_1 = c.SP;
					uint temp_v1_2 = c.V1;
					c.V1 = c.SP + c.V1;
					if (Pgxp.CpuTracking) PgxpCpu.Add(3, 29, 3, c.V1, temp_sp_1, temp_v1_2);
					uint address = c.V1 + 16;
					c.V1 = (ushort)cast_m.ReadU16(address);
					if (Pgxp.CpuTracking) PgxpCpu.Lh(3, address, c.V1);
					uint temp_s3_3 = c.S3;
					uint temp_v1_3 = c.V1;
					c.S3 = c.S3 - c.V1;
					if (Pgxp.CpuTracking) PgxpCpu.Sub(19, 19, 3, c.S3, temp_s3_3, temp_v1_3);
					if ((int)c.S0 >= 0) {
						// V1 takes the call's result so that V0 is free for the −1 constant.
						c.V1 = c.V0 + 0;
						if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
					} else {
						c.V1 = c.V0 + 0;
						if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
						c.V0 = cast_m.ReadU8(c.S1);
						if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
						uint temp_s0_2 = c.S0;
						uint temp_v0_8 = c.V0;
						c.S0 = c.S0 + c.V0;
						if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, temp_s0_2, temp_v0_8);
						while (true) {
							Interrupts.Poll(c, m);
							if ((int)c.S0 >= 0) {
								break;
							}
							uint temp_s0_3 = c.S0;
							uint temp_v0_9 = c.V0;
							c.S0 = c.S0 + c.V0;
							if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, temp_s0_3, temp_v0_9);
						}
						uint temp_s0_4 = c.S0;
						uint temp_v0_10 = c.V0;
						c.S0 = c.S0 + c.V0;
						if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, temp_s0_4, temp_v0_10);
						uint temp_s0_5 = c.S0;
						uint temp_v0_11 = c.V0;
						c.S0 = c.S0 - c.V0;
						if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 16, 2, c.S0, temp_s0_5, temp_v0_11);
					}
					c.V0 = 4294967295u;
					if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
					// A result of 0xFFFFFFFF writes no entry, but S0, S2 and S1 still advance as
					// usual.
					if (c.V1 == c.V0) {
						uint temp_v1_6 = c.V1;
						c.V0 = c.V1 << 1;
						if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, temp_v1_6);
					} else {
						uint temp_v1_4 = c.V1;
						// The entry address is S5 + 180*index, built from shifts and adds:
						// 2i+i=3i, 3i<<4=48i, 48i−3i=45i, 45i<<2=180i. For index 2, this gives
						// S5+360.
						c.V0 = c.V1 << 1;
						if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, temp_v1_4);
						uint temp_v0_12 = c.V0;
						uint temp_v1_5 = c.V1;
						c.V0 = c.V0 + c.V1;
						if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, temp_v0_12, temp_v1_5);
						uint temp_v0_13 = c.V0;
						c.V1 = c.V0 << 4;
						if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 4, c.V1, temp_v0_13);
						uint temp_v1_7 = c.V1;
						uint temp_v0_14 = c.V0;
						c.V1 = c.V1 - c.V0;
						if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, temp_v1_7, temp_v0_14);
						uint temp_v1_8 = c.V1;
						c.V1 = c.V1 << 2;
						if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, temp_v1_8);
						uint temp_v1_9 = c.V1;
						uint temp_s5_1 = c.S5;
						c.V1 = c.V1 + c.S5;
						if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 21, c.V1, temp_v1_9, temp_s5_1);
						// The entry gets S0 at +86, the value 2 in its byte +0, and the current
						// table byte, zero-extended, as the word at +116. These are the same
						// offsets 86 and 116 that were set on the object at S4.
						cast_m.WriteU16(c.V1 + 86, (ushort)c.S0);
						if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.V1 + 86, c.S0);
						c.A0 = cast_m.ReadU8(c.S1);
						if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
						c.V0 = 2;
						if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
						cast_m.WriteU8(c.V1 + 0, (byte)c.V0);
						if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1, c.V0);
						cast_m.WriteU32(c.V1 + 116, c.A0);
						if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V1 + 116, c.A0);
					}
					uint temp_s0_6 = c.S0;
					// S0 steps down by 16, modulo 64. For example, 0−16 wraps to 0xFFFFFFF0, and
					// masking with 63 gives 48. Over the seven iterations, the values written are
					// 0, 48, 32, 16, 0, 48, 32.
					c.S0 = c.S0 - 16;
					if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, -16, c.S0, temp_s0_6);
					uint temp_s0_7 = c.S0;
					c.S0 = c.S0 & 63u;
					if (Pgxp.CpuTracking) PgxpCpu.Andi(16, 16, 63, c.S0, temp_s0_7);
					uint temp_s2_1 = c.S2;
					c.S2 = c.S2 + 1;
					if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 1, c.S2, temp_s2_1);
					uint temp_s2_2 = c.S2;
					// The loop exits after the seventh iteration (S2 reaches 7). S1 moves to the
					// next byte only when another iteration follows.
					c.V0 = (int)c.S2 < 7 ? 1u : 0u;
					if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 18, 7, c.V0, temp_s2_2);
					if (c.V0 == 0) {
						break;
					}
					uint temp_s1_1 = c.S1;
					c.S1 = c.S1 + 1;
					if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 1, c.S1, temp_s1_1);
				}
				uint temp_s1_3 = c.S1;
				c.S1 = c.S1 + 1;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 1, c.S1, temp_s1_3);
				// Once the entries are done, func_80029498 is called with the object address in
				// A0.
				c.A0 = c.S4 + 0u;
				if (Pgxp.CpuTracking) PgxpCpu.Move(4, 20, c.A0);
				c.RA = 2148538804u;
				if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
				CastlevaniaChronicles_main.func_80029498(c, m);
			}
			// The saved RA and S0–S5 are reloaded from the same frame offsets used on entry. The
			// caller therefore sees these registers unchanged, including S4, which was overwritten
			// with the object address.
			c.RA = cast_m.ReadU32(c.SP + 80);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 80, c.RA);
			c.S5 = cast_m.ReadU32(c.SP + 76);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 76, c.S5);
			c.S4 = cast_m.ReadU32(c.SP + 72);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 72, c.S4);
			c.S3 = cast_m.ReadU32(c.SP + 68);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 68, c.S3);
			c.S2 = cast_m.ReadU32(c.SP + 64);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 64, c.S2);
			c.S1 = cast_m.ReadU32(c.SP + 60);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 60, c.S1);
			c.S0 = cast_m.ReadU32(c.SP + 56);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 56, c.S0);
			uint temp_sp_2 = c.SP;
			// Releasing the 88 bytes restores SP to its value on entry.
			c.SP = c.SP + 88;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 88, c.SP, temp_sp_2);
			return;
		}

	}
}
