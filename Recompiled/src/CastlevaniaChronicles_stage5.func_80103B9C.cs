/*
 * Builds one sprite record on the stack and draws a row of 16-by-24 pieces from it, then restores
 * the saved registers and releases a 0x60-byte frame. The signed word read from 0x80060000 -
 * 0x6D08 picks the texture cell, which is stored in the bytes at SP+0x1E and SP+0x1F. The byte at
 * S2+0xA chooses between a loop of GsSortFlipSprite calls and a loop of GsSortFastSprite calls,
 * each followed by one extra piece. The byte at S2+8 sets how many pieces are drawn, and the
 * halfwords at SP+0x38 and SP+0x3C set where. S2, S5, those two halfwords and the saved registers
 * at SP+0x40..SP+0x58 must already be valid on entry, because nothing here stores them.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
	public static partial class CastlevaniaChronicles_stage5 {

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_80103B9C_stage5(CpuContext c, IMemory m) {
			// The cast requires m to be a PSMemory at runtime; any other IMemory implementation
			// makes it throw InvalidCastException.
			PSMemory mem = (PSMemory) m;
			// Scratch copies of an operand taken before its register is overwritten, so the PGXP
			// tracker can be given both the input and the result of a step.
			uint _cpu_in, _cpu_a, _cpu_b;
			c.V0 = 0x00000040;
			// Each `if (Pgxp.CpuTracking)` line repeats the step above it into the PGXP tracker,
			// using MIPS register numbers (2 is V0, 3 is V1, 16 is S0, 29 is SP). It runs only
			// while tracking is on and uses values that are already computed.
			if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
			c.V0 = 0x00000080;
			if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
			// Three bytes of 0x80 go to SP+0x24, SP+0x25 and SP+0x26 of the record later passed in
			// A0. Neither path changes them again.
			mem.WriteU8(c.SP + 0x00000024U, (byte) c.V0);
			// Byte stores are not recorded as values. They invalidate whatever the tracker held
			// for that address.
			if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x00000024U, c.V0);
			mem.WriteU8(c.SP + 0x00000025U, (byte) c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x00000025U, c.V0);
			mem.WriteU8(c.SP + 0x00000026U, (byte) c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x00000026U, c.V0);
			c.V0 = 0x80060000;
			if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
			// This signed word chooses the texture cell. It is divided by 4 into S1 below.
			c.V1 = mem.ReadU32(c.V0 - 0x00006D08U);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 - 0x00006D08U, c.V1);
			// Fixed halfwords of the record are 0x1A at SP+0x1C, 0x30 at SP+0x20 and 0x1E6 at
			// SP+0x22, plus 0 at SP+0x2A and SP+0x28. None of them is touched by either drawing
			// path.
			c.V0 = 0x0000001A;
			if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
			mem.WriteU16(c.SP + 0x0000001CU, (ushort) c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x0000001CU, c.V0);
			c.V0 = 0x00000030;
			if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
			mem.WriteU16(c.SP + 0x00000020U, (ushort) c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x00000020U, c.V0);
			c.V0 = 0x000001E6;
			if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
			mem.WriteU16(c.SP + 0x00000022U, (ushort) c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x00000022U, c.V0);
			mem.WriteU16(c.SP + 0x0000002AU, 0x0000);
			if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 0x0000002AU, 0x00000000);
			// Both arms store 0 to SP+0x28. The negative arm also adds 3, so that the arithmetic
			// shift below divides by 4 rounding toward zero: -5 becomes -2, and -2 >> 2 gives -1
			// instead of -2.
			if ((int) (c.V1) >= 0) {
				mem.WriteU16(c.SP + 0x00000028U, 0x0000);
				if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 0x00000028U, 0x00000000);
			} else {
				mem.WriteU16(c.SP + 0x00000028U, 0x0000);
				if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 0x00000028U, 0x00000000);
				_cpu_in = c.V1;
				c.V1 = c.V1 + 0x00000003;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 0x0003, c.V1, _cpu_in);
			}
			_cpu_in = c.V1;
			// S1 holds the quotient for the rest of the method, because both paths rebuild the
			// texture bytes from it after their loops.
			c.S1 = (uint) ((int) c.V1 >> 2);
			if (Pgxp.CpuTracking) PgxpCpu.Sra(17, 3, 2, c.S1, _cpu_in);
			// Applies the same toward-zero adjustment. For S1 >= 0, (S1 << 3) & 0x20 moves bit 2
			// of S1 into bit 5, so the stored byte is either 0x20 or 0x40.
			if ((int) (c.S1) >= 0) {
				c.V0 = c.S1;
				if (Pgxp.CpuTracking) PgxpCpu.Move(2, 17, c.V0);
			} else {
				c.V0 = c.S1;
				if (Pgxp.CpuTracking) PgxpCpu.Move(2, 17, c.V0);
				_cpu_in = c.S1;
				c.V0 = c.S1 + 0x00000003;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 17, 0x0003, c.V0, _cpu_in);
			}
			_cpu_in = c.V0;
			c.V0 = c.V0 << 3;
			if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, _cpu_in);
			_cpu_in = c.V0;
			c.V0 = c.V0 & 0x00000020U;
			if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0x0020, c.V0, _cpu_in);
			_cpu_in = c.V0;
			// Worked example: a loaded word of 20 gives S1 = 5. Then 5 << 3 = 40, 40 & 0x20 = 32,
			// and 32 + 0x20 = 64 is stored at SP+0x1E.
			c.V0 = c.V0 + 0x00000020;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 0x0020, c.V0, _cpu_in);
			_cpu_in = c.S1;
			// SP+0x1F receives (S1 & 3) * 24, computed as (x*2 + x) << 3. For S1 = 5 this is 1 *
			// 24 = 24, the same step as the 24 written to SP+0x1A on every draw.
			c.V1 = c.S1 & 0x00000003U;
			if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 17, 0x0003, c.V1, _cpu_in);
			mem.WriteU8(c.SP + 0x0000001EU, (byte) c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x0000001EU, c.V0);
			_cpu_in = c.V1;
			c.V0 = c.V1 << 1;
			if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, _cpu_in);
			_cpu_a = c.V0;
			_cpu_b = c.V1;
			c.V0 = _cpu_a + _cpu_b;
			if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _cpu_a, _cpu_b);
			_cpu_in = c.V0;
			c.V0 = c.V0 << 3;
			if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, _cpu_in);
			mem.WriteU8(c.SP + 0x0000001FU, (byte) c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x0000001FU, c.V0);
			// The byte at S2+0xA is read sign-extended. Values 0x80..0xFF therefore count as
			// negative and, like 0, take the GsSortFastSprite path.
			c.V0 = (uint) (sbyte) mem.ReadU8(c.S2 + 0x0000000AU);
			if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
			if ((int) (c.V0) > 0) {
				// The loop count on this path is (byte at S2+8 >> 3) - 2. Any byte below 24 makes
				// it zero or less, so the loop is skipped and only the final piece is drawn.
				c.V0 = mem.ReadU8(c.S2 + 0x00000008U);
				if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
				_cpu_in = c.V0;
				c.V0 = c.V0 >> 3;
				if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 3, c.V0, _cpu_in);
				_cpu_in = c.V0;
				c.V0 = c.V0 - 0x00000002;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short) 0xFFFE), c.V0, _cpu_in);
				if ((int) (c.V0) <= 0) {
					c.S0 = 0x00000000;
					if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
				} else {
					c.S0 = 0x00000000;
					if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
					// S4 and S3 hold the 16 and 24 written on each pass to SP+0x18 and SP+0x1A.
					// The loop relies on these saved registers surviving the sprite call, and the
					// caller's values come back at the end.
					c.S4 = 0x00000010;
					if (Pgxp.CpuTracking) PgxpCpu.Const(20, c.S4);
					c.S3 = 0x00000018;
					if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
					_cpu_in = c.SP;
					c.A0 = c.SP + 0x00000010U;
					if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 0x0010, c.A0, _cpu_in);
					// Each pass polls interrupts, then draws one piece with priority 0xF in A2,
					// the value from S5 in A1 and the record at SP+0x10 in A0.
					while (true) {
						Interrupts.Poll(c, m);
						c.A1 = c.S5;
						if (Pgxp.CpuTracking) PgxpCpu.Move(5, 21, c.A1);
						c.A2 = 0x0000000F;
						if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
						// The horizontal position is the halfword at SP+0x38, minus (byte at S2+8
						// - 8), plus S0 * 16. Example: a byte of 40 and a halfword of 100 give
						// three passes at 68, 84 and 100.
						c.V1 = mem.ReadU8(c.S2 + 0x00000008U);
						if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
						c.V0 = mem.ReadU16(c.SP + 0x00000038U);
						if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 0x00000038U, c.V0);
						_cpu_in = c.S0;
						c.A3 = c.S0 << 4;
						if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 16, 4, c.A3, _cpu_in);
						mem.WriteU16(c.SP + 0x00000018U, (ushort) c.S4);
						if (Pgxp.CpuTracking) PgxpCpu.Sh(20, c.SP + 0x00000018U, c.S4);
						mem.WriteU16(c.SP + 0x0000001AU, (ushort) c.S3);
						if (Pgxp.CpuTracking) PgxpCpu.Sh(19, c.SP + 0x0000001AU, c.S3);
						_cpu_in = c.V1;
						c.V1 = c.V1 - 0x00000008;
						if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short) 0xFFF8), c.V1, _cpu_in);
						_cpu_a = c.V0;
						_cpu_b = c.V1;
						c.V0 = _cpu_a - _cpu_b;
						if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, _cpu_a, _cpu_b);
						// The vertical position is the halfword at SP+0x3C plus 9. This holds for
						// every pass and for the final piece on both paths.
						c.V1 = mem.ReadU16(c.SP + 0x0000003CU);
						if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 0x0000003CU, c.V1);
						_cpu_a = c.V0;
						_cpu_b = c.A3;
						c.V0 = _cpu_a + _cpu_b;
						if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 7, c.V0, _cpu_a, _cpu_b);
						mem.WriteU16(c.SP + 0x00000014U, (ushort) c.V0);
						if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x00000014U, c.V0);
						_cpu_in = c.V1;
						c.V1 = c.V1 + 0x00000009;
						if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 0x0009, c.V1, _cpu_in);
						mem.WriteU16(c.SP + 0x00000016U, (ushort) c.V1);
						if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 0x00000016U, c.V1);
						// RA is set to the address just after this call site, so the callee sees
						// the return address that the hardware would have supplied.
						c.RA = 0x80103C84;
						if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
						CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
						// The count is recomputed from S2+8 after every call, so a change to that
						// byte during a call changes how many passes run. The comparison with S0
						// is signed.
						c.V0 = mem.ReadU8(c.S2 + 0x00000008U);
						if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
						_cpu_in = c.S0;
						c.S0 = c.S0 + 0x00000001;
						if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 0x0001, c.S0, _cpu_in);
						_cpu_in = c.V0;
						c.V0 = c.V0 >> 3;
						if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 3, c.V0, _cpu_in);
						_cpu_in = c.V0;
						c.V0 = c.V0 - 0x00000002;
						if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short) 0xFFFE), c.V0, _cpu_in);
						_cpu_a = c.S0;
						_cpu_b = c.V0;
						c.V0 = (uint) ((int) _cpu_a < (int) _cpu_b ? 1 : 0);
						if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 2, c.V0, _cpu_a, _cpu_b);
						// A0 is loaded again before the next pass because argument registers are
						// not kept across the call.
						if (c.V0 == 0) break;
						_cpu_in = c.SP;
						c.A0 = c.SP + 0x00000010U;
						if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 0x0010, c.A0, _cpu_in);
					}
					_cpu_in = c.SP;
					c.A0 = c.SP + 0x00000010U;
					if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 0x0010, c.A0, _cpu_in);
				}
				// The final piece uses the same cell but with u rebuilt as 0x10 or 0x30, which is
				// 16 less than the loop pieces. For S1 = 5 that is 48, and v is unchanged at 24.
				if ((int) (c.S1) >= 0) {
					c.V0 = c.S1;
					if (Pgxp.CpuTracking) PgxpCpu.Move(2, 17, c.V0);
				} else {
					c.V0 = c.S1;
					if (Pgxp.CpuTracking) PgxpCpu.Move(2, 17, c.V0);
					_cpu_in = c.S1;
					c.V0 = c.S1 + 0x00000003;
					if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 17, 0x0003, c.V0, _cpu_in);
				}
				_cpu_in = c.SP;
				c.A0 = c.SP + 0x00000010U;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 0x0010, c.A0, _cpu_in);
				c.A1 = c.S5;
				if (Pgxp.CpuTracking) PgxpCpu.Move(5, 21, c.A1);
				c.A2 = 0x0000000F;
				if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
				_cpu_in = c.V0;
				c.V0 = c.V0 << 3;
				if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, _cpu_in);
				_cpu_in = c.V0;
				c.V0 = c.V0 & 0x00000020U;
				if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0x0020, c.V0, _cpu_in);
				_cpu_in = c.V0;
				c.V0 = c.V0 + 0x00000010;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 0x0010, c.V0, _cpu_in);
				_cpu_in = c.S1;
				c.V1 = c.S1 & 0x00000003U;
				if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 17, 0x0003, c.V1, _cpu_in);
				mem.WriteU8(c.SP + 0x0000001EU, (byte) c.V0);
				if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x0000001EU, c.V0);
				_cpu_in = c.V1;
				c.V0 = c.V1 << 1;
				if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, _cpu_in);
				_cpu_a = c.V0;
				_cpu_b = c.V1;
				c.V0 = _cpu_a + _cpu_b;
				if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _cpu_a, _cpu_b);
				_cpu_in = c.V0;
				c.V0 = c.V0 << 3;
				if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, _cpu_in);
				mem.WriteU8(c.SP + 0x0000001FU, (byte) c.V0);
				if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x0000001FU, c.V0);
				// The final flipped piece goes at SP+0x38 + (byte - 24). With a byte of 40 and a
				// halfword of 100 that is 116, just right of the loop pieces at 68, 84 and 100. It
				// still gets 16 by 24 and priority 0xF.
				c.A3 = mem.ReadU8(c.S2 + 0x00000008U);
				if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
				c.V0 = 0x00000010;
				if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
				mem.WriteU16(c.SP + 0x00000018U, (ushort) c.V0);
				if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x00000018U, c.V0);
				c.V0 = 0x00000018;
				if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
				mem.WriteU16(c.SP + 0x0000001AU, (ushort) c.V0);
				if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x0000001AU, c.V0);
				c.V0 = mem.ReadU16(c.SP + 0x00000038U);
				if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 0x00000038U, c.V0);
				c.V1 = mem.ReadU16(c.SP + 0x0000003CU);
				if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 0x0000003CU, c.V1);
				_cpu_in = c.A3;
				c.A3 = c.A3 - 0x00000018;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, unchecked((short) 0xFFE8), c.A3, _cpu_in);
				_cpu_a = c.V0;
				_cpu_b = c.A3;
				c.V0 = _cpu_a + _cpu_b;
				if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 7, c.V0, _cpu_a, _cpu_b);
				_cpu_in = c.V1;
				c.V1 = c.V1 + 0x00000009;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 0x0009, c.V1, _cpu_in);
				mem.WriteU16(c.SP + 0x00000014U, (ushort) c.V0);
				if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x00000014U, c.V0);
				mem.WriteU16(c.SP + 0x00000016U, (ushort) c.V1);
				if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 0x00000016U, c.V1);
				c.RA = 0x80103D10;
				if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
				CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
			} else {
				// On the fast path the count is (byte at S2+8 >> 3) - 1, one more than on the flip
				// path. Any byte below 16 skips the loop.
				c.V0 = mem.ReadU8(c.S2 + 0x00000008U);
				if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
				_cpu_in = c.V0;
				c.V0 = c.V0 >> 3;
				if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 3, c.V0, _cpu_in);
				_cpu_in = c.V0;
				c.V0 = c.V0 - 0x00000001;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short) 0xFFFF), c.V0, _cpu_in);
				if ((int) (c.V0) <= 0) {
					c.S0 = 0x00000000;
					if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
				} else {
					c.S0 = 0x00000000;
					if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
					c.S4 = 0x00000010;
					if (Pgxp.CpuTracking) PgxpCpu.Const(20, c.S4);
					c.S3 = 0x00000018;
					if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
					_cpu_in = c.SP;
					c.A0 = c.SP + 0x00000010U;
					if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 0x0010, c.A0, _cpu_in);
					while (true) {
						Interrupts.Poll(c, m);
						c.A1 = c.S5;
						if (Pgxp.CpuTracking) PgxpCpu.Move(5, 21, c.A1);
						// Loop pieces here use priority 0x13 and start at SP+0x38 - (byte - 24),
						// moving right by 16 each pass. A byte of 40 and a halfword of 100 give
						// 84, 100, 116 and 132.
						c.A2 = 0x00000013;
						if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
						c.V1 = mem.ReadU8(c.S2 + 0x00000008U);
						if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
						c.V0 = mem.ReadU16(c.SP + 0x00000038U);
						if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 0x00000038U, c.V0);
						_cpu_in = c.S0;
						c.A3 = c.S0 << 4;
						if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 16, 4, c.A3, _cpu_in);
						mem.WriteU16(c.SP + 0x00000018U, (ushort) c.S4);
						if (Pgxp.CpuTracking) PgxpCpu.Sh(20, c.SP + 0x00000018U, c.S4);
						mem.WriteU16(c.SP + 0x0000001AU, (ushort) c.S3);
						if (Pgxp.CpuTracking) PgxpCpu.Sh(19, c.SP + 0x0000001AU, c.S3);
						_cpu_in = c.V1;
						c.V1 = c.V1 - 0x00000018;
						if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short) 0xFFE8), c.V1, _cpu_in);
						_cpu_a = c.V0;
						_cpu_b = c.V1;
						c.V0 = _cpu_a - _cpu_b;
						if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, _cpu_a, _cpu_b);
						c.V1 = mem.ReadU16(c.SP + 0x0000003CU);
						if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 0x0000003CU, c.V1);
						_cpu_a = c.V0;
						_cpu_b = c.A3;
						c.V0 = _cpu_a + _cpu_b;
						if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 7, c.V0, _cpu_a, _cpu_b);
						mem.WriteU16(c.SP + 0x00000014U, (ushort) c.V0);
						if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x00000014U, c.V0);
						_cpu_in = c.V1;
						c.V1 = c.V1 + 0x00000009;
						if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 0x0009, c.V1, _cpu_in);
						mem.WriteU16(c.SP + 0x00000016U, (ushort) c.V1);
						if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 0x00000016U, c.V1);
						c.RA = 0x80103D78;
						if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
						CastlevaniaChronicles_main.GsSortFastSprite(c, m);
						c.V0 = mem.ReadU8(c.S2 + 0x00000008U);
						if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
						_cpu_in = c.S0;
						c.S0 = c.S0 + 0x00000001;
						if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 0x0001, c.S0, _cpu_in);
						_cpu_in = c.V0;
						c.V0 = c.V0 >> 3;
						if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 3, c.V0, _cpu_in);
						_cpu_in = c.V0;
						c.V0 = c.V0 - 0x00000001;
						if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short) 0xFFFF), c.V0, _cpu_in);
						_cpu_a = c.S0;
						_cpu_b = c.V0;
						c.V0 = (uint) ((int) _cpu_a < (int) _cpu_b ? 1 : 0);
						if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 2, c.V0, _cpu_a, _cpu_b);
						if (c.V0 == 0) break;
						_cpu_in = c.SP;
						c.A0 = c.SP + 0x00000010U;
						if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 0x0010, c.A0, _cpu_in);
					}
					_cpu_in = c.SP;
					c.A0 = c.SP + 0x00000010U;
					if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 0x0010, c.A0, _cpu_in);
				}
				// Rebuilds the final piece's cell exactly as on the flip path: u is 0x10 or 0x30
				// and v is (S1 & 3) * 24.
				if ((int) (c.S1) >= 0) {
					c.V0 = c.S1;
					if (Pgxp.CpuTracking) PgxpCpu.Move(2, 17, c.V0);
				} else {
					c.V0 = c.S1;
					if (Pgxp.CpuTracking) PgxpCpu.Move(2, 17, c.V0);
					_cpu_in = c.S1;
					c.V0 = c.S1 + 0x00000003;
					if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 17, 0x0003, c.V0, _cpu_in);
				}
				_cpu_in = c.SP;
				c.A0 = c.SP + 0x00000010U;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 0x0010, c.A0, _cpu_in);
				c.A1 = c.S5;
				if (Pgxp.CpuTracking) PgxpCpu.Move(5, 21, c.A1);
				c.A2 = 0x0000000F;
				if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
				_cpu_in = c.V0;
				c.V0 = c.V0 << 3;
				if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, _cpu_in);
				_cpu_in = c.V0;
				c.V0 = c.V0 & 0x00000020U;
				if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0x0020, c.V0, _cpu_in);
				_cpu_in = c.V0;
				c.V0 = c.V0 + 0x00000010;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 0x0010, c.V0, _cpu_in);
				_cpu_in = c.S1;
				c.V1 = c.S1 & 0x00000003U;
				if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 17, 0x0003, c.V1, _cpu_in);
				mem.WriteU8(c.SP + 0x0000001EU, (byte) c.V0);
				if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x0000001EU, c.V0);
				_cpu_in = c.V1;
				c.V0 = c.V1 << 1;
				if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, _cpu_in);
				_cpu_a = c.V0;
				_cpu_b = c.V1;
				c.V0 = _cpu_a + _cpu_b;
				if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _cpu_a, _cpu_b);
				_cpu_in = c.V0;
				c.V0 = c.V0 << 3;
				if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, _cpu_in);
				mem.WriteU8(c.SP + 0x0000001FU, (byte) c.V0);
				if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x0000001FU, c.V0);
				// The final fast piece goes to the left end, at SP+0x38 - (byte - 8), with
				// priority 0xF. In the example that is 68, which mirrors the flip path's layout.
				c.A3 = mem.ReadU8(c.S2 + 0x00000008U);
				if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
				c.V0 = 0x00000010;
				if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
				mem.WriteU16(c.SP + 0x00000018U, (ushort) c.V0);
				if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x00000018U, c.V0);
				c.V0 = 0x00000018;
				if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
				mem.WriteU16(c.SP + 0x0000001AU, (ushort) c.V0);
				if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x0000001AU, c.V0);
				c.V0 = mem.ReadU16(c.SP + 0x00000038U);
				if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 0x00000038U, c.V0);
				c.V1 = mem.ReadU16(c.SP + 0x0000003CU);
				if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 0x0000003CU, c.V1);
				_cpu_in = c.A3;
				c.A3 = c.A3 - 0x00000008;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, unchecked((short) 0xFFF8), c.A3, _cpu_in);
				_cpu_a = c.V0;
				_cpu_b = c.A3;
				c.V0 = _cpu_a - _cpu_b;
				if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 7, c.V0, _cpu_a, _cpu_b);
				_cpu_in = c.V1;
				c.V1 = c.V1 + 0x00000009;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 0x0009, c.V1, _cpu_in);
				mem.WriteU16(c.SP + 0x00000014U, (ushort) c.V0);
				if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x00000014U, c.V0);
				mem.WriteU16(c.SP + 0x00000016U, (ushort) c.V1);
				if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 0x00000016U, c.V1);
				c.RA = 0x80103E04;
				if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
				CastlevaniaChronicles_main.GsSortFastSprite(c, m);
			}
			// Reloads RA and S0 through S5 from SP+0x40..SP+0x58 and releases the 0x60-byte frame,
			// so the caller gets back the registers it had before. V0 and V1 are left holding
			// intermediate values, not a result.
			c.RA = mem.ReadU32(c.SP + 0x00000058U);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x00000058U, c.RA);
			c.S5 = mem.ReadU32(c.SP + 0x00000054U);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 0x00000054U, c.S5);
			c.S4 = mem.ReadU32(c.SP + 0x00000050U);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 0x00000050U, c.S4);
			c.S3 = mem.ReadU32(c.SP + 0x0000004CU);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 0x0000004CU, c.S3);
			c.S2 = mem.ReadU32(c.SP + 0x00000048U);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x00000048U, c.S2);
			c.S1 = mem.ReadU32(c.SP + 0x00000044U);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x00000044U, c.S1);
			c.S0 = mem.ReadU32(c.SP + 0x00000040U);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x00000040U, c.S0);
			_cpu_in = c.SP;
			c.SP = c.SP + 0x00000060;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 0x0060, c.SP, _cpu_in);
		}

	}
}
