/*
 * Runs one per-call update of a game object whose base address arrives in A0 and is kept in S0.
 * The update is a small state machine over bytes, halfwords and words at fixed offsets from that
 * base: it moves the position words, advances counters and calls routines in
 * CastlevaniaChronicles_main. func_8010D930 builds a 72-byte stack frame, copies a 16-byte table
 * onto it and handles a drop in the byte at +2, then runs the local function Update. Update hands
 * off to UpdateEntering when the byte at +8 is 255, to Destroy when the object is removed, and to
 * ResetToState when state 1 gives way to state 2. All helpers work through the shared CpuContext
 * registers, so the value sitting in V0 or A0 when a helper or callee is entered matters.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage7 {
	/// <summary>
	/// A0 must hold the object's base address on entry. It is copied into S0, and every local
	/// function below uses S0 as the base for all field offsets. S0 to S3 and RA are saved on entry
	/// and restored before return, so the caller gets them back unchanged.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_8010D930(CpuContext c, IMemory m) {
		// The 72-byte frame holds the saved S0 to S3 and RA at SP+48 to SP+64, a 16-byte table
		// copy at SP+16 to SP+31, and a 12-byte argument block at SP+32 to SP+43 that Update fills
		// before its calls.
		uint spBefore = c.SP;
		c.SP -= 72u;
		// While Pgxp.CpuTracking is set, each step is repeated to PgxpCpu with register numbers
		// and the values before and after. The paired lines show 29 for SP, 16 for S0 and 31 for
		// RA. The step itself never depends on the flag.
		if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -72, c.SP, spBefore);
		m.WriteU32(c.SP + 48u, c.S0);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 48u, c.S0);
		c.S0 = c.A0;
		if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
		// V0 gets a fixed upper address half. Adding 3644 gives T3, the start of the 16-byte table
		// that is copied to the stack.
		c.V0 = 2148532224u;
		if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
		m.WriteU32(c.SP + 64u, c.RA);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 64u, c.RA);
		m.WriteU32(c.SP + 60u, c.S3);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 60u, c.S3);
		m.WriteU32(c.SP + 56u, c.S2);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 56u, c.S2);
		m.WriteU32(c.SP + 52u, c.S1);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 52u, c.S1);
		uint tableBase = c.V0;
		c.T3 = c.V0 + 3644u;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 2, 3644, c.T3, tableBase);
		// Each word is fetched with a left/right pair (bytes +3 and +0 for the first word), which
		// assembles a full 32-bit value whatever the byte alignment of T3. T0, T1 and T2 carry the
		// first twelve bytes.
		c.T0 = m.ReadWordLeft(c.T0, c.T3 + 3u);
		if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
		c.T0 = m.ReadWordRight(c.T0, c.T3);
		if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
		c.T1 = m.ReadWordLeft(c.T1, c.T3 + 7u);
		if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
		c.T1 = m.ReadWordRight(c.T1, c.T3 + 4u);
		if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
		c.T2 = m.ReadWordLeft(c.T2, c.T3 + 11u);
		if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
		c.T2 = m.ReadWordRight(c.T2, c.T3 + 8u);
		if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
		// The same left/right pairing stores the words at SP+16, SP+20 and SP+24, so the table
		// bytes land in order from SP+16 upward.
		m.WriteWordLeft(c.SP + 19u, c.T0);
		if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 19u, c.T0);
		m.WriteWordRight(c.SP + 16u, c.T0);
		if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 16u, c.T0);
		m.WriteWordLeft(c.SP + 23u, c.T1);
		if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 23u, c.T1);
		m.WriteWordRight(c.SP + 20u, c.T1);
		if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 20u, c.T1);
		m.WriteWordLeft(c.SP + 27u, c.T2);
		if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 27u, c.T2);
		m.WriteWordRight(c.SP + 24u, c.T2);
		if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 24u, c.T2);
		// T0 is reused for the fourth word, bytes 12 to 15, which goes to SP+28. After this SP+16
		// to SP+31 hold the whole table, which state 2 in Update reads one byte at a time to size
		// its vertical steps.
		c.T0 = m.ReadWordLeft(c.T0, c.T3 + 15u);
		if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
		c.T0 = m.ReadWordRight(c.T0, c.T3 + 12u);
		if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
		m.WriteWordLeft(c.SP + 31u, c.T0);
		if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31u, c.T0);
		m.WriteWordRight(c.SP + 28u, c.T0);
		if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 28u, c.T0);
		// The byte at +2 is compared, signed, with the word at +156, which keeps the last value
		// recorded. The branch fires only when the byte has dropped below that record, e.g. +2 = 3
		// with +156 = 5.
		c.V0 = m.ReadU8(c.S0 + 2u);
		if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
		c.V1 = m.ReadU32(c.S0 + 156u);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 156u, c.V1);
		uint current = c.V0;
		uint previous = c.V1;
		c.V0 = ((int)current < (int)previous) ? 1u : 0u;
		if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, current, previous);
		// A0 = 18 is loaded on both paths, but only the lower-value path uses it, as the argument
		// to func_80016348.
		if (c.V0 == 0) {
			c.A0 = 18u;
			if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
		} else {
			c.A0 = 18u;
			if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
			// On a drop, the byte at +7 is set to 9 and +156 takes the new, lower value. The next
			// call then sees the two equal, so the call to func_80016348 happens once per decrease
			// rather than on every call while the value stays low.
			c.V1 = m.ReadU8(c.S0 + 2u);
			if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
			c.V0 = 9u;
			if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
			m.WriteU8(c.S0 + 7u, (byte)c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 7u, c.V0);
			m.WriteU32(c.S0 + 156u, c.V1);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 156u, c.V1);
			// RA gets a fixed value before every call into CastlevaniaChronicles_main in this
			// method.
			c.RA = 2148587972u;
			if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			CastlevaniaChronicles_main.func_80016348(c, m);
		}
		// Update runs on every call, whether or not the drop branch fired. Its early returns come
		// back here, so the register restores below always run.
		Update();
		// The restores mirror the saves at SP+48 to SP+64, and the frame is released last, so the
		// caller gets back its S0 to S3, RA and SP.
		c.RA = m.ReadU32(c.SP + 64u);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 64u, c.RA);
		c.S3 = m.ReadU32(c.SP + 60u);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 60u, c.S3);
		c.S2 = m.ReadU32(c.SP + 56u);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 56u, c.S2);
		c.S1 = m.ReadU32(c.SP + 52u);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 52u, c.S1);
		c.S0 = m.ReadU32(c.SP + 48u);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 48u, c.S0);
		uint spAfter = c.SP;
		c.SP = c.SP + 72u;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 72, c.SP, spAfter);

		// Handles states 0, 1 and 2 of the state byte at +5, gated first by the byte at +2, a
		// halfword outside the object and the byte at +8. States can chain within one call: an
		// object that leaves state 0 also runs the state-1 code in the same call. Every path that
		// does not return early ends by incrementing the halfword counter at +84.
		void Update() {
			c.V0 = m.ReadU8(c.S0 + 2u);
			if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
			// A zero byte at +2 sends the object down the removal path. Any other value goes on to
			// the global halfword check below.
			if (c.V0 != 0) {
				c.V0 = 2147876864u;
				if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
			} else {
				c.V0 = 2147876864u;
				if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
				c.V1 = m.ReadU8(c.S0 + 8u);
				if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
				c.V0 = 255u;
				if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
				// With +8 at 255, even a zero +2 defers to UpdateEntering instead of removing the
				// object.
				if (c.V1 == c.V0) {
					uint sp = c.SP;
					c.A0 = c.SP + 32u;
					if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 32, c.A0, sp);
					UpdateEntering();
					return;
				}
				// Builds the 12-byte block at SP+32 and passes its address in A0: word +36 = 15
				// and bytes +42 and +43 = 15. A1 and A2 carry the words at +88 and +92, and A3 =
				// 2, for func_8002959C.
				uint spArg = c.SP;
				c.A0 = c.SP + 32u;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 32, c.A0, spArg);
				c.V0 = 15u;
				if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
				m.WriteU32(c.SP + 36u, c.V0);
				if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 36u, c.V0);
				m.WriteU8(c.SP + 42u, (byte)c.V0);
				if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 42u, c.V0);
				m.WriteU8(c.SP + 43u, (byte)c.V0);
				if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 43u, c.V0);
				c.A1 = m.ReadU32(c.S0 + 88u);
				if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 88u, c.A1);
				c.A2 = m.ReadU32(c.S0 + 92u);
				if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S0 + 92u, c.A2);
				c.A3 = 2u;
				if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
				c.RA = 2148588036u;
				if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
				CastlevaniaChronicles_main.func_8002959C(c, m);
				// func_80015C88 is then called with A0 = 5, and the object is handed to Destroy.
				// Nothing else is written to the object on this path.
				c.A0 = 5u;
				if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
				c.RA = 2148588044u;
				if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
				CastlevaniaChronicles_main.func_80015C88(c, m);
				Destroy();
				return;
			}
			// V0 still holds the upper half loaded above, and subtracting 27876 addresses a
			// halfword that is not part of the object. While it is nonzero, the normal states are
			// frozen and only UpdateEntering can still run, when +8 is 255.
			uint address1 = c.V0 - 27876u;
			c.V0 = m.ReadU16(address1);
			if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address1, c.V0);
			if (c.V0 != 0) {
				c.V0 = 255u;
				if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
				c.V1 = m.ReadU8(c.S0 + 8u);
				if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
				if (c.V1 == c.V0) UpdateEntering();
				return;
			}
			c.V0 = 255u;
			if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
			c.V1 = m.ReadU8(c.S0 + 8u);
			if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
			if (c.V1 == c.V0) {
				UpdateEntering();
				return;
			}
			// State 0 waits for a global word to exceed a fixed limit. On each tick it also cycles
			// +116 and sets the byte at +10.
			c.V0 = m.ReadU8(c.S0 + 5u);
			if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
			if (c.V0 == 0) {
				// On every eighth tick of the +84 counter (low three bits zero, e.g. 0, 8, 16),
				// the word at +116 steps 0, 1, 2 and goes back to 0 when it reaches 3.
				c.V0 = m.ReadU16(c.S0 + 84u);
				if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 84u, c.V0);
				uint counter = c.V0;
				c.V0 = c.V0 & 7u;
				if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 7, c.V0, counter);
				if (c.V0 != 0) {
					// V1 gets the upper half 196608 on every path, so the limit built below is the
					// same whichever branch ran.
					c.V1 = 196608u;
					if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
					c.V0 = 255u;
					if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
				} else {
					c.V1 = 196608u;
					if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
					c.V0 = m.ReadU32(c.S0 + 116u);
					if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 116u, c.V0);
					uint step = c.V0;
					c.V0 = c.V0 + 1u;
					if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, step);
					m.WriteU32(c.S0 + 116u, c.V0);
					if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 116u, c.V0);
					uint next = c.V0;
					c.V0 = ((int)c.V0 < 3) ? 1u : 0u;
					if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 3, c.V0, next);
					if (c.V0 != 0) {
						c.V0 = 255u;
						if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
					} else {
						c.V0 = 255u;
						if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
						m.WriteU32(c.S0 + 116u, 0u);
						if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 116u, 0u);
						c.V1 = 196608u;
						if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
						c.V0 = 255u;
						if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
					}
				}
				// V0 is 255 on every path into this store, so the byte at +10 is set to 255 on
				// each state-0 tick. It goes back to 0 only after the loop below.
				m.WriteU8(c.S0 + 10u, (byte)c.V0);
				if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 10u, c.V0);
				c.V0 = 2147876864u;
				if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
				// The global word at the fixed address minus 22520 is compared, signed, against
				// 196608 | 65535 = 262143. Only a larger value starts the move to state 1: e.g.
				// 262144 does and 262143 does not.
				uint address2 = c.V0 - 22520u;
				c.V0 = m.ReadU32(address2);
				if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address2, c.V0);
				uint limitHi = c.V1;
				c.V1 = c.V1 | 65535u;
				if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 65535, c.V1, limitHi);
				uint limit = c.V1;
				uint position = c.V0;
				c.V1 = ((int)limit < (int)position) ? 1u : 0u;
				if (Pgxp.CpuTracking) PgxpCpu.Slt(3, 3, 2, c.V1, limit, position);
				if (c.V1 == 0) {
					c.V0 = 1u;
					if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
				} else {
					c.V0 = 1u;
					if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
					// Move to state 1. S1 is the loop index, and S3 = 137 and S2 = 255 are
					// constants for the argument block. They sit in S registers because this
					// method itself treats S0 to S3 as preserved across calls, so the values are
					// expected to survive each func_8002921C call.
					c.S1 = 0u;
					if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
					c.S3 = 137u;
					if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
					c.S2 = 255u;
					if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
					// The byte at +2 is read first so that +156 can be set equal to it. That keeps
					// the drop check in func_8010D930 from firing on the next call.
					c.V1 = m.ReadU8(c.S0 + 2u);
					if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
					// Fields for state 1 are reset: +5 = 1, +82 = 4, +84, +116 and +176 = 0, +3 =
					// 3, and +8 = 0. The +8 clear also takes +8 off 255, so UpdateEntering is not
					// reached while it stays so.
					m.WriteU8(c.S0 + 5u, (byte)c.V0);
					if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 5u, c.V0);
					c.V0 = 4u;
					if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
					m.WriteU16(c.S0 + 82u, (ushort)c.V0);
					if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 82u, c.V0);
					c.V0 = 3u;
					if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
					m.WriteU16(c.S0 + 84u, 0);
					if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 84u, 0);
					m.WriteU32(c.S0 + 116u, 0u);
					if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 116u, 0u);
					m.WriteU8(c.S0 + 3u, (byte)c.V0);
					if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 3u, c.V0);
					m.WriteU32(c.S0 + 176u, 0u);
					if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 176u, 0u);
					m.WriteU8(c.S0 + 8u, 0);
					if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 8u, 0u);
					m.WriteU32(c.S0 + 156u, c.V1);
					if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 156u, c.V1);

					// The loop runs five times, with S1 = 0 to 4. Each pass calls Interrupts.Poll
					// first and then refills the block at SP+32 in full before func_8002921C gets
					// its address in A0.
					do {
						Interrupts.Poll(c, m);
						m.WriteU32(c.SP + 36u, c.S3);
						if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 36u, c.S3);
						c.V0 = m.ReadU32(c.S0 + 104u);
						if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 104u, c.V0);
						// Signed division by 256 that rounds toward zero: negative values get 255
						// added before the arithmetic shift. E.g. -300 gives (-300 + 255) >> 8 =
						// -1 rather than -300 >> 8 = -2.
						if ((int)c.V0 < 0) {
							uint rawX = c.V0;
							c.V0 = c.V0 + 255u;
							if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 255, c.V0, rawX);
						}
						uint biasedX = c.V0;
						c.V0 = (uint)((int)c.V0 >> 8);
						if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, biasedX);
						m.WriteU32(c.SP + 32u, c.V0);
						if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 32u, c.V0);
						c.V0 = m.ReadU32(c.S0 + 108u);
						if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 108u, c.V0);
						// A0 is pointed at the block on both paths. The word at +108 is divided by
						// 512 with the same toward-zero bias (511 for negatives), and only its low
						// byte is stored at SP+40.
						if ((int)c.V0 >= 0) {
							uint spBase = c.SP;
							c.A0 = c.SP + 32u;
							if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 32, c.A0, spBase);
						} else {
							uint spBase = c.SP;
							c.A0 = c.SP + 32u;
							if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 32, c.A0, spBase);
							uint rawY = c.V0;
							c.V0 = c.V0 + 511u;
							if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 511, c.V0, rawY);
						}
						uint biasedY = c.V0;
						c.V0 = (uint)((int)c.V0 >> 9);
						if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 9, c.V0, biasedY);
						m.WriteU8(c.SP + 40u, (byte)c.V0);
						if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 40u, c.V0);
						// The remaining bytes are SP+41 = 255 from S2, SP+42 = the loop index, so
						// each of the five calls gets a distinct value 0 to 4, and SP+43 = 0.
						m.WriteU8(c.SP + 41u, (byte)c.S2);
						if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 41u, c.S2);
						m.WriteU8(c.SP + 42u, (byte)c.S1);
						if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 42u, c.S1);
						m.WriteU8(c.SP + 43u, (byte)0);
						if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 43u, 0u);
						c.RA = 2148588320u;
						if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
						CastlevaniaChronicles_main.func_8002921C(c, m);
						// The loop tests the low byte of the incremented index as unsigned, so it
						// stops once S1 reaches 5.
						uint index = c.S1;
						c.S1 = c.S1 + 1u;
						if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 1, c.S1, index);
						uint indexNext = c.S1;
						c.V0 = c.S1 & 255u;
						if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 17, 255, c.V0, indexNext);
						uint indexByte = c.V0;
						c.V0 = (uint)((c.V0 < 5u) ? 1 : 0);
						if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 5, c.V0, indexByte);
					} while (c.V0 != 0);
					// +10 returns to 0 only when the move to state 1 happened; otherwise it keeps
					// the 255 written above.
					m.WriteU8(c.S0 + 10u, 0);
					if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 10u, 0u);
				}
			}
			// State 1 runs both for objects already in state 1 and for ones that left state 0 in
			// this call. On the path that skips state 1, V1 holds the state and V0 = 2, which the
			// state-2 check further down relies on.
			c.V1 = m.ReadU8(c.S0 + 5u);
			if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
			c.V0 = 1u;
			if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
			if (c.V1 != c.V0) {
				c.V0 = 2u;
				if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
			} else {
				c.V0 = 2u;
				if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
				c.V1 = m.ReadU16(c.S0 + 84u);
				if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 84u, c.V1);
				// Computes the +84 counter modulo 5 without a divide. The high word of x *
				// 3435973837, shifted right by 2, is x / 5, and x - 5 * (x / 5) is the remainder.
				// E.g. x = 12 gives high word 9, quotient 2, remainder 2.
				c.V0 = 3435921408u;
				if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
				uint magicHi = c.V0;
				c.V0 = c.V0 | 52429u;
				if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 52429, c.V0, magicHi);
				uint dividend = c.V1;
				uint magic = c.V0;
				ulong product = (ulong)dividend * (ulong)magic;
				c.LO = (uint)product;
				c.HI = (uint)(product >> 32);
				if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, dividend, magic, false);
				c.T0 = c.HI;
				if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
				uint high = c.T0;
				c.A0 = c.T0 >> 2;
				if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 8, 2, c.A0, high);
				uint quotient = c.A0;
				c.V0 = c.A0 << 2;
				if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 2, c.V0, quotient);
				uint quad = c.V0;
				uint once = c.A0;
				c.V0 = quad + once;
				if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, quad, once);
				uint total = c.V1;
				uint multiple = c.V0;
				c.V1 = total - multiple;
				if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, total, multiple);
				uint remainder = c.V1;
				c.V1 = c.V1 & 65535u;
				if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 65535, c.V1, remainder);
				// Every fifth tick (remainder 0), the word at +116 advances and wraps to 0 when it
				// reaches 6, so it cycles 0 to 5.
				if (c.V1 != 0) {
					c.V0 = 2147876864u;
					if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
				} else {
					c.V0 = 2147876864u;
					if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
					c.V0 = m.ReadU32(c.S0 + 116u);
					if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 116u, c.V0);
					uint tick = c.V0;
					c.V0 = c.V0 + 1u;
					if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, tick);
					m.WriteU32(c.S0 + 116u, c.V0);
					if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 116u, c.V0);
					uint tickNext = c.V0;
					c.V0 = ((int)c.V0 < 6) ? 1u : 0u;
					if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 6, c.V0, tickNext);
					if (c.V0 == 0) {
						m.WriteU32(c.S0 + 116u, 0u);
						if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 116u, 0u);
					}
					c.V0 = 2147876864u;
					if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
				}
				// V0 holds the upper address half on both paths, so this reads the same global
				// word that state 0 compared against 262143.
				c.V1 = m.ReadU32(c.V0 - 22520u);
				if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 - 22520u, c.V1);
				// Signed division by 2048 that rounds toward zero (2047 added for negatives). A
				// result below 86 clears +2 and removes the object: e.g. 176127 >> 11 = 85 removes
				// it, while 176128 >> 11 = 86 keeps it.
				if ((int)c.V1 >= 0) {
					c.V0 = c.V1;
					if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
				} else {
					c.V0 = c.V1;
					if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
					uint negPos = c.V1;
					c.V0 = c.V1 + 2047u;
					if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 2047, c.V0, negPos);
				}
				uint scaled = c.V0;
				c.V0 = (uint)((int)c.V0 >> 11);
				if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 11, c.V0, scaled);
				uint column = c.V0;
				c.V0 = ((int)c.V0 < 86) ? 1u : 0u;
				if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 86, c.V0, column);
				if (c.V0 != 0) {
					m.WriteU8(c.S0 + 2u, 0);
					if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 2u, 0u);
					Destroy();
					return;
				}
				// +6 becomes 1 when the word at +88 is below the raw global word (not the shifted
				// one) and 0 otherwise. State 2 uses +6 to pick the sign of its 381 step on +88.
				c.V0 = m.ReadU32(c.S0 + 88u);
				if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 88u, c.V0);
				uint posX = c.V0;
				uint target = c.V1;
				c.V0 = ((int)posX < (int)target) ? 1u : 0u;
				if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, posX, target);
				if (c.V0 != 0) {
					c.V0 = 1u;
					if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
					m.WriteU8(c.S0 + 6u, (byte)c.V0);
					if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 6u, c.V0);
				} else {
					c.V0 = 1u;
					if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
					m.WriteU8(c.S0 + 6u, 0);
					if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 6u, 0u);
				}
				// The timer at +176 goes up on every state-1 tick that gets this far. The exit
				// checks below run only on ticks where +116 is 0 and the byte at +8 is 3 or more.
				c.V0 = m.ReadU32(c.S0 + 176u);
				if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 176u, c.V0);
				c.V1 = m.ReadU32(c.S0 + 116u);
				if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 116u, c.V1);
				uint timer = c.V0;
				c.V0 = c.V0 + 1u;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, timer);
				if (c.V1 != 0) {
					m.WriteU32(c.S0 + 176u, c.V0);
					if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 176u, c.V0);
				} else {
					m.WriteU32(c.S0 + 176u, c.V0);
					if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 176u, c.V0);
					c.V0 = m.ReadU8(c.S0 + 8u);
					if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
					uint phase = c.V0;
					c.V0 = (uint)((c.V0 < 3u) ? 1 : 0);
					if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 3, c.V0, phase);
					if (c.V0 == 0) {
						c.RA = 2148588580u;
						if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
						// Only a result from func_80014754 whose low seven bits are 127 forces an
						// early exit. Otherwise the object leaves once +176 has reached 64. Both
						// exits enter state 2 through ResetToState with V0 = 2.
						CastlevaniaChronicles_main.func_80014754(c, m);
						uint roll = c.V0;
						c.V0 = c.V0 & 127u;
						if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 127, c.V0, roll);
						c.V1 = 127u;
						if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
						if (c.V0 == c.V1) {
							c.V0 = 2u;
							if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
							ResetToState();
							return;
						}
						c.V0 = 2u;
						if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
						c.V0 = m.ReadU32(c.S0 + 176u);
						if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 176u, c.V0);
						uint elapsed = c.V0;
						c.V0 = ((int)c.V0 < 64) ? 1u : 0u;
						if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 64, c.V0, elapsed);
						if (c.V0 == 0) {
							c.V0 = 2u;
							if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
							ResetToState();
							return;
						}
						c.V0 = 2u;
						if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
					}
				}
				// Ticks that stay in state 1 count up the byte at +8. V1 and V0 are then reloaded
				// with the state and 2, so the shared state-2 check sees the current state.
				c.V0 = m.ReadU8(c.S0 + 8u);
				if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
				uint phaseNext = c.V0;
				c.V0 = c.V0 + 1u;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, phaseNext);
				m.WriteU8(c.S0 + 8u, (byte)c.V0);
				if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 8u, c.V0);
				c.V1 = m.ReadU8(c.S0 + 5u);
				if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
				c.V0 = 2u;
				if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
			}
			// State 2. V1 and V0 arrive here as the state and 2 from either path above.
			if (c.V1 == c.V0) {
				// The halfword at +82 is read sign-extended. At 0 the flag at +6 is forced to 1,
				// and at 7 to 0, overriding the value state 1 set.
				c.V0 = (uint)(short)m.ReadU16(c.S0 + 82u);
				if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 82u, c.V0);
				if (c.V0 != 0) {
					c.V0 = 1u;
					if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
				} else {
					c.V0 = 1u;
					if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
					m.WriteU8(c.S0 + 6u, (byte)c.V0);
					if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 6u, c.V0);
				}
				c.V1 = (uint)(short)m.ReadU16(c.S0 + 82u);
				if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 82u, c.V1);
				c.V0 = 7u;
				if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
				if (c.V1 == c.V0) {
					m.WriteU8(c.S0 + 6u, 0);
					if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 6u, 0u);
				}
				// For a nonzero counter at +84, computes counter mod 7 by reciprocal multiply.
				// With h = high word of x * 613566757, ((x - h) >> 1 + h) >> 2 is x / 7. E.g. x =
				// 15 gives h = 2, quotient 2, remainder 15 - 14 = 1. A zero remainder advances
				// +116, which wraps at 4. A counter of 0 skips all of this.
				c.V0 = m.ReadU16(c.S0 + 84u);
				if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 84u, c.V0);
				if (c.V0 == 0) {
					c.V1 = 613548032u;
					if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
				} else {
					c.V1 = 613548032u;
					if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
					c.A0 = c.V0;
					if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
					uint magicHi = c.V1;
					c.V1 = c.V1 | 18725u;
					if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 18725, c.V1, magicHi);
					uint dividend = c.A0;
					uint magic = c.V1;
					ulong product = (ulong)dividend * (ulong)magic;
					c.LO = (uint)product;
					c.HI = (uint)(product >> 32);
					if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 3, c.HI, c.LO, dividend, magic, false);
					c.V1 = c.HI;
					if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
					uint minuend = c.A0;
					uint high = c.V1;
					c.V0 = minuend - high;
					if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 4, 3, c.V0, minuend, high);
					uint diff = c.V0;
					c.V0 = c.V0 >> 1;
					if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 1, c.V0, diff);
					uint highPart = c.V1;
					uint halfDiff = c.V0;
					c.V1 = highPart + halfDiff;
					if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, highPart, halfDiff);
					uint sum = c.V1;
					c.V1 = c.V1 >> 2;
					if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 2, c.V1, sum);
					uint quotient = c.V1;
					c.V0 = c.V1 << 3;
					if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 3, c.V0, quotient);
					uint times8 = c.V0;
					uint once = c.V1;
					c.V0 = times8 - once;
					if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, times8, once);
					uint value = c.A0;
					uint multiple = c.V0;
					c.A0 = value - multiple;
					if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, value, multiple);
					uint remainder = c.A0;
					c.A0 = c.A0 & 65535u;
					if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, 65535, c.A0, remainder);
					if (c.A0 == 0) {
						c.V0 = m.ReadU32(c.S0 + 116u);
						if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 116u, c.V0);
						uint frame = c.V0;
						c.V0 = c.V0 + 1u;
						if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, frame);
						m.WriteU32(c.S0 + 116u, c.V0);
						if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 116u, c.V0);
						uint frameNext = c.V0;
						c.V0 = ((int)c.V0 < 4) ? 1u : 0u;
						if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 4, c.V0, frameNext);
						if (c.V0 == 0) {
							m.WriteU32(c.S0 + 116u, 0u);
							if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 116u, 0u);
						}
					}
				}
				// The word at +120 selects the vertical phase. 0 lowers the word at +92 by a
				// table-driven step until it gets within 12288 of +108 from below. 1 raises it
				// until it reaches +108. Any other value leaves +92 alone.
				c.V1 = m.ReadU32(c.S0 + 120u);
				if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 120u, c.V1);
				if (c.V1 != 0) {
					c.V0 = 1u;
					if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
					if (c.V1 != c.V0) {
						c.V0 = 31u;
						if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
					} else {
						c.V0 = 31u;
						if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
						// Phase 1 reads the table copy from the end: the byte at SP + 16 + (31 -
						// counter).
						c.V1 = m.ReadU16(c.S0 + 84u);
						if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 84u, c.V1);
						uint lastIndex = c.V0;
						uint frameIndex = c.V1;
						c.V0 = lastIndex - frameIndex;
						if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lastIndex, frameIndex);
						uint spBase = c.SP;
						uint offset = c.V0;
						c.V0 = spBase + offset;
						if (Pgxp.CpuTracking) PgxpCpu.Add(2, 29, 2, c.V0, spBase, offset);
						c.V1 = m.ReadU8(c.V0 + 16u);
						if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
						// The step is the high word of sample * 3435973837, shifted left by 5 and
						// masked with 65280. E.g. sample 40 gives 32, then 1024, so the step is
						// 1024; sample 5 gives 4, then 128, so the step is 0.
						c.V0 = 3435921408u;
						if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
						uint magicHi = c.V0;
						c.V0 = c.V0 | 52429u;
						if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 52429, c.V0, magicHi);
						uint sample = c.V1;
						uint magic = c.V0;
						ulong product = (ulong)sample * (ulong)magic;
						c.LO = (uint)product;
						c.HI = (uint)(product >> 32);
						if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, sample, magic, false);
						c.A0 = m.ReadU32(c.S0 + 108u);
						if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 108u, c.A0);
						c.V0 = m.ReadU32(c.S0 + 92u);
						if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 92u, c.V0);
						c.T0 = c.HI;
						if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
						uint high = c.T0;
						c.V1 = c.T0 << 5;
						if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 8, 5, c.V1, high);
						uint shifted = c.V1;
						c.V1 = c.V1 & 65280u;
						if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 65280, c.V1, shifted);
						uint posY = c.V0;
						uint delta = c.V1;
						c.V0 = posY + delta;
						if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, posY, delta);
						m.WriteU32(c.S0 + 92u, c.V0);
						if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 92u, c.V0);
						uint newY = c.V0;
						uint floorY = c.A0;
						c.V0 = ((int)newY < (int)floorY) ? 1u : 0u;
						if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 4, c.V0, newY, floorY);
						// Once +92 is not below +108 (signed), +8 and +120 are cleared and
						// func_80019E3C (A0 = 8) and func_80015C88 (A0 = 13) are called. The +92
						// value already stored is kept as is.
						if (c.V0 == 0) {
							c.A0 = 8u;
							if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
							m.WriteU8(c.S0 + 8u, 0);
							if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 8u, 0u);
							m.WriteU32(c.S0 + 120u, 0u);
							if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 120u, 0u);
							c.RA = 2148589008u;
							if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
							CastlevaniaChronicles_main.func_80019E3C(c, m);
							c.A0 = 13u;
							if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
							c.RA = 2148589016u;
							if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
							CastlevaniaChronicles_main.func_80015C88(c, m);
						}
					}
				} else {
					c.V0 = 1u;
					if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
					// Phase 0 reads the table copy forward, at SP + 16 + counter, and subtracts
					// the same kind of step from +92.
					c.V0 = m.ReadU16(c.S0 + 84u);
					if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 84u, c.V0);
					uint spBase = c.SP;
					uint offset = c.V0;
					c.V0 = spBase + offset;
					if (Pgxp.CpuTracking) PgxpCpu.Add(2, 29, 2, c.V0, spBase, offset);
					c.V1 = m.ReadU8(c.V0 + 16u);
					if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
					c.V0 = 3435921408u;
					if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
					uint magicHi = c.V0;
					c.V0 = c.V0 | 52429u;
					if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 52429, c.V0, magicHi);
					uint sample = c.V1;
					uint magic = c.V0;
					ulong product = (ulong)sample * (ulong)magic;
					c.LO = (uint)product;
					c.HI = (uint)(product >> 32);
					if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, sample, magic, false);
					c.V0 = m.ReadU32(c.S0 + 108u);
					if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 108u, c.V0);
					c.A0 = m.ReadU32(c.S0 + 92u);
					if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 92u, c.A0);
					// The stop line is +108 minus 12288. +92 is always stored, and when it is no
					// longer above the line, +120 becomes 1 so the next tick uses phase 1.
					uint floorY = c.V0;
					c.V0 = c.V0 - 12288u;
					if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -12288, c.V0, floorY);
					c.T0 = c.HI;
					if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
					uint high = c.T0;
					c.V1 = c.T0 << 5;
					if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 8, 5, c.V1, high);
					uint shifted = c.V1;
					c.V1 = c.V1 & 65280u;
					if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 65280, c.V1, shifted);
					uint posY = c.A0;
					uint delta = c.V1;
					c.A0 = posY - delta;
					if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 3, c.A0, posY, delta);
					uint ceiling = c.V0;
					uint newY = c.A0;
					c.V0 = ((int)ceiling < (int)newY) ? 1u : 0u;
					if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 4, c.V0, ceiling, newY);
					if (c.V0 != 0) {
						m.WriteU32(c.S0 + 92u, c.A0);
						if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S0 + 92u, c.A0);
					} else {
						m.WriteU32(c.S0 + 92u, c.A0);
						if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S0 + 92u, c.A0);
						c.V0 = 1u;
						if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
						m.WriteU32(c.S0 + 120u, c.V0);
						if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 120u, c.V0);
					}
				}
				// Each state-2 tick moves +88 by 381, subtracting when +6 is 0 and adding
				// otherwise.
				c.V0 = m.ReadU8(c.S0 + 6u);
				if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
				if (c.V0 == 0) {
					c.V0 = m.ReadU32(c.S0 + 88u);
					if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 88u, c.V0);
					uint posX = c.V0;
					c.V0 = c.V0 - 381u;
					if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -381, c.V0, posX);
				} else {
					c.V0 = m.ReadU32(c.S0 + 88u);
					if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 88u, c.V0);
					uint posX = c.V0;
					c.V0 = c.V0 + 381u;
					if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 381, c.V0, posX);
				}
				m.WriteU32(c.S0 + 88u, c.V0);
				if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 88u, c.V0);
				// When +92 is at or past +108, +82 steps by one (down when +6 is 0, up otherwise),
				// the state returns to 1 and +84 restarts from 0. The increment below then leaves
				// it at 1.
				c.V0 = m.ReadU32(c.S0 + 92u);
				if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 92u, c.V0);
				c.V1 = m.ReadU32(c.S0 + 108u);
				if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 108u, c.V1);
				uint currentY = c.V0;
				uint groundY = c.V1;
				c.V0 = ((int)currentY < (int)groundY) ? 1u : 0u;
				if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, currentY, groundY);
				if (c.V0 == 0) {
					c.V0 = m.ReadU8(c.S0 + 6u);
					if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
					if (c.V0 == 0) {
						c.V0 = m.ReadU16(c.S0 + 82u);
						if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 82u, c.V0);
						uint direction = c.V0;
						c.V0 = c.V0 - 1u;
						if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, direction);
					} else {
						c.V0 = m.ReadU16(c.S0 + 82u);
						if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 82u, c.V0);
						uint direction = c.V0;
						c.V0 = c.V0 + 1u;
						if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, direction);
					}
					m.WriteU16(c.S0 + 82u, (ushort)c.V0);
					if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 82u, c.V0);
					c.V0 = 1u;
					if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
					m.WriteU8(c.S0 + 5u, (byte)c.V0);
					if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 5u, c.V0);
					m.WriteU16(c.S0 + 84u, 0);
					if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 84u, 0);
				}
			}
			// Common tail for every path that did not return. +84 advances by one and wraps from
			// 65535 to 0 through the 16-bit store.
			c.V0 = m.ReadU16(c.S0 + 84u);
			if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 84u, c.V0);
			uint animFrame = c.V0;
			c.V0 = c.V0 + 1u;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, animFrame);
			m.WriteU16(c.S0 + 84u, (ushort)c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 84u, c.V0);
		}

		// Writes the state byte from V0, so callers must load V0 first; both callers pass 2. It
		// zeroes the counters at +84, +116, +8 and +176 so the new state starts counting from 0.
		void ResetToState() {
			m.WriteU8(c.S0 + 5u, (byte)c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 5u, c.V0);
			m.WriteU16(c.S0 + 84u, 0);
			if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 84u, 0);
			m.WriteU32(c.S0 + 116u, 0u);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 116u, 0u);
			m.WriteU8(c.S0 + 8u, 0);
			if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 8u, 0u);
			m.WriteU32(c.S0 + 176u, 0u);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 176u, 0u);
		}

		// Passes the object base from S0 to func_80029720. Every caller returns straight after, so
		// no field of the object is touched once this runs.
		void Destroy() {
			c.A0 = c.S0;
			if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
			c.RA = 2148588492u;
			if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			CastlevaniaChronicles_main.func_80029720(c, m);
		}

		// Reached only when the byte at +8 is 255, and chains states within one call: 0 can move
		// to 1 or 2, 1 can move to 2, 2 sets up two speeds and moves to 3, and 3 moves the object
		// by those speeds. The bytes at +16 and +3 are cleared on every entry.
		void UpdateEntering() {
			c.V0 = m.ReadU8(c.S0 + 5u);
			if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
			m.WriteU8(c.S0 + 16u, 0);
			if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 16u, 0u);
			if (c.V0 != 0) {
				m.WriteU8(c.S0 + 3u, 0);
				if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 3u, 0u);
			} else {
				m.WriteU8(c.S0 + 3u, 0);
				if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 3u, 0u);
				// In state 0 the byte at +10 counts calls. Once it is 4 or more, the state jumps
				// to 2. Below that, if the byte at +9 is 0, func_80015C88 is called with A0 = 7,
				// +84 is cleared and the state becomes 1. When +9 is nonzero only +10 changes.
				c.V0 = m.ReadU8(c.S0 + 10u);
				if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
				uint fade = c.V0;
				c.V0 = (uint)((c.V0 < 4u) ? 1 : 0);
				if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 4, c.V0, fade);
				if (c.V0 == 0) {
					c.V0 = 2u;
					if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
					m.WriteU8(c.S0 + 5u, (byte)c.V0);
					if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 5u, c.V0);
				} else {
					c.V0 = 2u;
					if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
					c.V0 = m.ReadU8(c.S0 + 9u);
					if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
					if (c.V0 == 0) {
						c.A0 = 7u;
						if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
						c.RA = 2148589236u;
						if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
						CastlevaniaChronicles_main.func_80015C88(c, m);
						c.V0 = 1u;
						if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
						m.WriteU16(c.S0 + 84u, 0);
						if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 84u, 0);
						m.WriteU8(c.S0 + 5u, (byte)c.V0);
						if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 5u, c.V0);
					}
				}
				c.V0 = m.ReadU8(c.S0 + 10u);
				if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
				uint fadeStep = c.V0;
				c.V0 = c.V0 + 1u;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, fadeStep);
				m.WriteU8(c.S0 + 10u, (byte)c.V0);
				if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 10u, c.V0);
			}
			// State 1 waits on +84, staying while the counter is below 4 and switching to 2 when
			// it reaches 4. It counts up on each call. Since entry clears +84, the switch comes on
			// the fifth call, counting the one that entered state 1.
			c.V1 = m.ReadU8(c.S0 + 5u);
			if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
			c.V0 = 1u;
			if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
			if (c.V1 != c.V0) {
				c.V0 = 2u;
				if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
			} else {
				c.V0 = 2u;
				if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
				c.V0 = m.ReadU16(c.S0 + 84u);
				if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 84u, c.V0);
				uint wait = c.V0;
				c.V0 = (uint)((c.V0 < 4u) ? 1 : 0);
				if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 4, c.V0, wait);
				if (c.V0 != 0) {
					c.V0 = 2u;
					if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
				} else {
					c.V0 = 2u;
					if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
					m.WriteU8(c.S0 + 5u, (byte)c.V0);
					if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 5u, c.V0);
				}
				c.V0 = m.ReadU16(c.S0 + 84u);
				if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 84u, c.V0);
				uint waitNext = c.V0;
				c.V0 = c.V0 + 1u;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, waitNext);
				m.WriteU16(c.S0 + 84u, (ushort)c.V0);
				if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 84u, c.V0);
				c.V1 = m.ReadU8(c.S0 + 5u);
				if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
				c.V0 = 2u;
				if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
			}
			// State 2 takes three results from func_80014754. The first, times 4, goes to +96 and
			// is negated when bit 0 of the second is 0. The third, times 4 plus 131072, goes to
			// +100 and is negated if the sum is negative. Then the state becomes 3.
			if (c.V1 == c.V0) {
				c.RA = 2148589344u;
				if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
				CastlevaniaChronicles_main.func_80014754(c, m);
				uint randomX = c.V0;
				c.V0 = c.V0 << 2;
				if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, randomX);
				m.WriteU32(c.S0 + 96u, c.V0);
				if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 96u, c.V0);
				c.RA = 2148589356u;
				if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
				CastlevaniaChronicles_main.func_80014754(c, m);
				uint coin = c.V0;
				c.V0 = c.V0 & 1u;
				if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 1, c.V0, coin);
				if (c.V0 == 0) {
					c.V0 = m.ReadU32(c.S0 + 96u);
					if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 96u, c.V0);
					uint zero = 0u;
					uint speed = c.V0;
					c.V0 = zero - speed;
					if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, zero, speed);
					m.WriteU32(c.S0 + 96u, c.V0);
					if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 96u, c.V0);
				}
				c.RA = 2148589392u;
				if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
				CastlevaniaChronicles_main.func_80014754(c, m);
				uint randomY = c.V0;
				c.V0 = c.V0 << 2;
				if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, randomY);
				c.V1 = 131072u;
				if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
				uint scaledY = c.V0;
				uint bias = c.V1;
				c.V0 = scaledY + bias;
				if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, scaledY, bias);
				if ((int)c.V0 < 0) {
					uint zero = 0u;
					uint negative = c.V0;
					c.V0 = zero - negative;
					if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, zero, negative);
				}
				m.WriteU32(c.S0 + 100u, c.V0);
				if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 100u, c.V0);
				c.V0 = 3u;
				if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
				m.WriteU8(c.S0 + 5u, (byte)c.V0);
				if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 5u, c.V0);
			}
			c.V1 = m.ReadU8(c.S0 + 5u);
			if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
			c.V0 = 3u;
			if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
			// State 3 checks the word at +92, divided by 256 toward zero, before moving. At 257 or
			// more, the bytes at +1, +4 and +8 are cleared; +8 leaving 255 means later Update
			// calls no longer come here.
			if (c.V1 == c.V0) {
				c.V0 = m.ReadU32(c.S0 + 92u);
				if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 92u, c.V0);
				if ((int)c.V0 < 0) {
					uint rawY = c.V0;
					c.V0 = c.V0 + 255u;
					if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 255, c.V0, rawY);
				}
				uint biasedY = c.V0;
				c.V0 = (uint)((int)c.V0 >> 8);
				if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, biasedY);
				uint screenY = c.V0;
				c.V0 = ((int)c.V0 < 257) ? 1u : 0u;
				if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 257, c.V0, screenY);
				if (c.V0 == 0) {
					m.WriteU8(c.S0 + 1u, 0);
					if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 1u, 0u);
					m.WriteU8(c.S0 + 4u, 0);
					if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 4u, 0u);
					m.WriteU8(c.S0 + 8u, 0);
					if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 8u, 0u);
				}
				// +96 and +100 are each divided by 256, rounding toward zero, and added to +88 and
				// +92. E.g. a +96 of -600 gives (-600 + 255) >> 8 = -2, so +88 drops by 2.
				c.V1 = m.ReadU32(c.S0 + 96u);
				if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 96u, c.V1);
				if ((int)c.V1 < 0) {
					uint rawSpeedX = c.V1;
					c.V1 = c.V1 + 255u;
					if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 255, c.V1, rawSpeedX);
				}
				uint biasedSpeedX = c.V1;
				c.V1 = (uint)((int)c.V1 >> 8);
				if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, biasedSpeedX);
				c.V0 = m.ReadU32(c.S0 + 88u);
				if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 88u, c.V0);
				c.A0 = m.ReadU32(c.S0 + 100u);
				if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 100u, c.A0);
				uint posX = c.V0;
				uint stepX = c.V1;
				c.V0 = posX + stepX;
				if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, posX, stepX);
				// The new +88 is stored on both paths. Only the +100 speed gets the 255 bias when
				// it is negative, before its shift by 8.
				if ((int)c.A0 >= 0) {
					m.WriteU32(c.S0 + 88u, c.V0);
					if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 88u, c.V0);
				} else {
					m.WriteU32(c.S0 + 88u, c.V0);
					if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 88u, c.V0);
					uint rawSpeedY = c.A0;
					c.A0 = c.A0 + 255u;
					if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 255, c.A0, rawSpeedY);
				}
				c.V0 = m.ReadU32(c.S0 + 92u);
				if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 92u, c.V0);
				uint biasedSpeedY = c.A0;
				c.V1 = (uint)((int)c.A0 >> 8);
				if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 4, 8, c.V1, biasedSpeedY);
				uint posY = c.V0;
				uint stepY = c.V1;
				c.V0 = posY + stepY;
				if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, posY, stepY);
				m.WriteU32(c.S0 + 92u, c.V0);
				if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 92u, c.V0);
			}
		}
	}
}
