/*
 * Runs one update over the structure addressed by S2. It sets bit 0x800 in that structure's flags
 * word and renews a counter limit at 0x8011B3C6. It scans a three-entry table at 0x8005E3E0 for
 * the entry whose signed difference from the word at S2+0x58 has the smallest magnitude, and ticks
 * two halfword countdowns. When the countdown at 0x8011B3A0 reaches zero, it builds request bits
 * in S1 from flags, the saved nearest entry, table bytes near 0x8005A808 and masked results of
 * func_80014754, while clearing bits of a 16-bit mask at 0x8011B3F4. It writes mask AND S1 to
 * 0x8011B3C8, reloads the countdown with 0 or 8, and ends by restoring S0–S2 and RA and releasing
 * a 0x20-byte stack frame.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage5 {
	/// <summary>
	/// NoInlining keeps the JIT from folding this large body into its callers. On entry the method
	/// depends on V0 (the value that becomes the flags word), S2 (the structure base) and SP (a
	/// 0x20-byte frame holding saved RA and S0–S2). Every result goes to memory through m or stays
	/// in registers of c.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_80107218_stage5(CpuContext c, IMemory m) {
		// Scratch holders that keep the operand values as they were before a register is
		// overwritten, so each PgxpCpu call receives both the inputs and the result.
		uint prev, lhs, rhs;
		// Whatever V0 holds on entry, ORed with 0x800, replaces the flags word at S2+0x74; the
		// stores and rereads of that word further down all work from this value.
		prev = c.V0;
		c.V0 = c.V0 | 0x800u;
		// Each PgxpCpu call repeats the step it follows, using MIPS register numbers (2 V0, 3 V1,
		// 4–7 A0–A3, 8–9 T0–T1, 16–18 S0–S2, 29 SP, 31 RA) plus the new and old values. These
		// calls run only while Pgxp.CpuTracking is set.
		if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, (ushort)0x800, c.V0, prev); }
		m.WriteU32(c.S2 + 0x74u, c.V0);
		if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S2 + 0x74u, c.V0); }
		// S1 and S0 both hold the 0x80120000 base for the counter pair below; they keep that role
		// only until the threshold block ends, after which S0 and S1 are reused for other values.
		c.S1 = 0x80120000u;
		if (Pgxp.CpuTracking) { PgxpCpu.Lui(17, c.S1); }
		c.S0 = 0x80120000u;
		if (Pgxp.CpuTracking) { PgxpCpu.Lui(16, c.S0); }
		// The counter at 0x8011B39E and its limit at 0x8011B3C6 are read zero-extended and
		// compared unsigned. For example, counter 3 with limit 5 gives 1 and skips the refresh,
		// while counter 5 with limit 5 gives 0 and runs it. Nothing in this method increments the
		// counter.
		c.V0 = m.ReadU16(c.S1 - 0x4C62u);
		if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S1 - 0x4C62u, c.V0); }
		c.V1 = m.ReadU16(c.S0 - 0x4C3Au);
		if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S0 - 0x4C3Au, c.V1); }
		lhs = c.V0;
		rhs = c.V1;
		c.V0 = (uint)(lhs < rhs ? 1 : 0);
		if (Pgxp.CpuTracking) { PgxpCpu.Sltu(2, 2, 3, c.V0, lhs, rhs); }
		if (c.V0 != 0u) {
			c.V0 = 0x80120000u;
			if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
		} else {
			c.V0 = 0x80120000u;
			if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
			// The flags word is reread rather than reusing V0 because V0 was overwritten by the
			// counter loads; bit 0x400 is added on top of the 0x800 set at entry.
			c.V0 = m.ReadU32(c.S2 + 0x74u);
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S2 + 0x74u, c.V0); }
			prev = c.V0;
			c.V0 = c.V0 | 0x400u;
			if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, (ushort)0x400, c.V0, prev); }
			m.WriteU32(c.S2 + 0x74u, c.V0);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S2 + 0x74u, c.V0); }
			// RA is given the value a jump-and-link at this point would leave, so the callee sees
			// the register state it expects; the saved RA is reloaded from the stack at the end
			// regardless.
			c.RA = 0x80107264u;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
			// Only the returned V0 is used. Keeping its low two bits and adding 2 gives a new
			// limit from 2 to 5; for example, a result ending in binary 11 gives 3+2=5.
			CastlevaniaChronicles_main.func_80014754(c, m);
			prev = c.V0;
			c.V0 = c.V0 & 0x3u;
			if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)0x3, c.V0, prev); }
			prev = c.V0;
			c.V0 = c.V0 + 0x2u;
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)0x2, c.V0, prev); }
			// The new limit is stored before the counter is cleared to 0. The next refresh
			// therefore happens once the counter climbs back to the chosen 2–5.
			m.WriteU16(c.S0 - 0x4C3Au, (ushort)c.V0);
			if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S0 - 0x4C3Au, c.V0); }
			m.WriteU16(c.S1 - 0x4C62u, (ushort)0);
			if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.S1 - 0x4C62u, 0u); }
			c.V0 = 0x80120000u;
			if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
		}
		// Both branches above leave V0 at 0x80120000, so this reads the selector halfword at
		// 0x8011B3F8. When it is zero, the scan is skipped, and 0x8011B3A2, 0x8011B3D0 and
		// 0x8011B3B8 keep whatever an earlier call stored. Later stages test the same selector for
		// the values 1 to 4.
		uint address1 = c.V0 - 0x4C08u;
		c.V0 = m.ReadU16(address1);
		if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, address1, c.V0); }
		// A2 starts as 0x8000 (32768) in both branches because it is the running best magnitude;
		// it is only stored when the scan actually runs.
		if (c.V0 == 0u) {
			c.A2 = 0x8000u;
			if (Pgxp.CpuTracking) { PgxpCpu.Ori(6, 0, (ushort)0x8000, c.A2, 0u); }
		} else {
			c.A2 = 0x8000u;
			if (Pgxp.CpuTracking) { PgxpCpu.Ori(6, 0, (ushort)0x8000, c.A2, 0u); }
			prev = c.V0;
			// The low bit of the selector decides which sign of an entry's word at +0x10 forces
			// that entry's difference to zero: positive when the bit is set, negative when it is
			// clear.
			c.A1 = c.V0 & 1u;
			if (Pgxp.CpuTracking) { PgxpCpu.Andi(5, 2, (ushort)1, c.A1, prev); }
			// T1 and T0 keep the 0x80120000 base for the two result stores inside the loop,
			// because V0, V1 and S0 are overwritten on every pass.
			c.T1 = 0x80120000u;
			if (Pgxp.CpuTracking) { PgxpCpu.Lui(9, c.T1); }
			c.T0 = 0x80120000u;
			if (Pgxp.CpuTracking) { PgxpCpu.Lui(8, c.T0); }
			c.V0 = 0x80060000u;
			if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
			prev = c.V0;
			// A0 walks the table from 0x8005E3E0 and A3 = 0x8005E428 is the end. With a stride of
			// 0x18, the passes visit 0x8005E3E0, 0x8005E3F8 and 0x8005E410, three entries in all.
			c.A0 = c.V0 - 0x1C20u;
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 2, (short)(-0x1C20), c.A0, prev); }
			prev = c.A0;
			c.A3 = c.A0 + 0x48u;
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 4, (short)0x48, c.A3, prev); }
			// Track the nearest active entry in the allowed direction.
			while (true) {
				// Pending interrupt work is polled once per entry, before the entry is read.
				Interrupts.Poll(c, m);
				// A zero byte at entry+1 marks the entry inactive, so it is skipped with no change
				// to the best values. Invalidate tells the tracker that V0 now holds an untracked
				// byte load.
				c.V0 = m.ReadU8(c.A0 + 1u);
				if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
				if (c.V0 != 0u) {
					// S0 becomes the entry's word at +8 minus the word at S2+0x58, with 32-bit
					// wraparound.
					c.V1 = m.ReadU32(c.A0 + 0x8u);
					if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A0 + 0x8u, c.V1); }
					c.V0 = m.ReadU32(c.S2 + 0x58u);
					if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S2 + 0x58u, c.V0); }
					if (c.A1 != 0u) {
						lhs = c.V1;
						rhs = c.V0;
						c.S0 = lhs - rhs;
						if (Pgxp.CpuTracking) { PgxpCpu.Sub(16, 3, 2, c.S0, lhs, rhs); }
						c.V0 = m.ReadU32(c.A0 + 0x10u);
						if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0 + 0x10u, c.V0); }
						// With the low selector bit set, a positive word at entry+0x10 replaces
						// the difference with 0. A zero magnitude beats any nonzero best, so such
						// an entry wins unless an earlier one already scored 0.
						if ((int)c.V0 > 0) {
							c.S0 = 0u;
							if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 0, c.S0); }
						}
					} else {
						lhs = c.V1;
						rhs = c.V0;
						c.S0 = lhs - rhs;
						if (Pgxp.CpuTracking) { PgxpCpu.Sub(16, 3, 2, c.S0, lhs, rhs); }
						c.V0 = m.ReadU32(c.A0 + 0x10u);
						if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0 + 0x10u, c.V0); }
						// With the low selector bit clear, the rule is mirrored: a negative word
						// at entry+0x10 forces the difference to 0.
						if ((int)c.V0 < 0) {
							c.S0 = 0u;
							if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 0, c.S0); }
						}
					}
					// V0 receives the magnitude of S0 by negating negative values. A difference of
					// exactly 0x80000000 stays negative after negation and so compares below every
					// best.
					if ((int)c.S0 >= 0) {
						c.V0 = c.S0;
						if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 16, c.V0); }
					} else {
						c.V0 = c.S0;
						if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 16, c.V0); }
						lhs = 0u;
						rhs = c.V0;
						c.V0 = lhs - rhs;
						if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 0, 2, c.V0, lhs, rhs); }
					}
					// The best value A2 is stored signed, so its magnitude is recomputed the same
					// way. The first pass compares against 32768.
					if ((int)c.A2 >= 0) {
						c.V1 = c.A2;
						if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 6, c.V1); }
					} else {
						c.V1 = c.A2;
						if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 6, c.V1); }
						lhs = 0u;
						rhs = c.V1;
						c.V1 = lhs - rhs;
						if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 0, 3, c.V1, lhs, rhs); }
					}
					lhs = c.V0;
					rhs = c.V1;
					// The test is strict, so a tie keeps the earlier entry. Example: differences
					// 0x300, -0x100 and 0x200 give magnitudes 0x300, 0x100 and 0x200, so the
					// second entry wins and A2 becomes -0x100.
					c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
					if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 3, c.V0, lhs, rhs); }
					if (c.V0 != 0u) {
						// The winning entry's address goes to 0x8011B3D0 and its halfword at +0xC
						// goes to 0x8011B3B8. Later stages dereference the address and compare the
						// halfword, so both must be written together with A2.
						c.V0 = m.ReadU16(c.A0 + 0xCu);
						if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A0 + 0xCu, c.V0); }
						c.A2 = c.S0;
						if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 16, c.A2); }
						m.WriteU32(c.T1 - 0x4C30u, c.A0);
						if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.T1 - 0x4C30u, c.A0); }
						m.WriteU16(c.T0 - 0x4C48u, (ushort)c.V0);
						if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.T0 - 0x4C48u, c.V0); }
					}
				}
				prev = c.A0;
				// The signed compare works because every table address has the same top bit. The
				// loop stops when A0 reaches 0x8005E428.
				c.A0 = c.A0 + 0x18u;
				if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)0x18, c.A0, prev); }
				lhs = c.A0;
				rhs = c.A3;
				c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
				if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 4, 7, c.V0, lhs, rhs); }
				if (c.V0 == 0u) {
					break;
				}
				c.V0 = 0x80120000u;
				if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
			}
			c.V0 = 0x80120000u;
			if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
			// Only the low 16 bits of the signed best are kept. A best of -0x100 is stored as
			// 0xFF00 and is read back zero-extended later, so it fails the < 0x3000 tests. If no
			// entry is active, 0x8000 is stored and the pointer and halfword at
			// 0x8011B3D0/0x8011B3B8 stay as they were.
			m.WriteU16(c.V0 - 0x4C5Eu, (ushort)c.A2);
			if (Pgxp.CpuTracking) { PgxpCpu.Sh(6, c.V0 - 0x4C5Eu, c.A2); }
		}
		c.V1 = 0x80120000u;
		if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
		// The countdown at 0x8011B3E2 only decreases and stops at zero. For example, 3 becomes 2,
		// while 0 stays 0 because the decremented value is not written back.
		c.V0 = m.ReadU16(c.V1 - 0x4C1Eu);
		if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.V1 - 0x4C1Eu, c.V0); }
		if (c.V0 == 0u) {
			prev = c.V0;
			c.V0 = c.V0 - 1u;
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)(-1), c.V0, prev); }
		} else {
			prev = c.V0;
			c.V0 = c.V0 - 1u;
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)(-1), c.V0, prev); }
			m.WriteU16(c.V1 - 0x4C1Eu, (ushort)c.V0);
			if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.V1 - 0x4C1Eu, c.V0); }
		}
		c.V1 = 0x80120000u;
		if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
		// A second countdown at 0x8011B3B2 follows the same rule. V1 keeps 0x80120000 afterwards
		// and is reused as the base when this halfword is reread below.
		c.V0 = m.ReadU16(c.V1 - 0x4C4Eu);
		if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.V1 - 0x4C4Eu, c.V0); }
		if (c.V0 == 0u) {
			prev = c.V0;
			c.V0 = c.V0 - 1u;
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)(-1), c.V0, prev); }
		} else {
			prev = c.V0;
			c.V0 = c.V0 - 1u;
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)(-1), c.V0, prev); }
			m.WriteU16(c.V1 - 0x4C4Eu, (ushort)c.V0);
			if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.V1 - 0x4C4Eu, c.V0); }
		}
		c.A0 = 0x80120000u;
		if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
		// The countdown at 0x8011B3A0 gates everything down to the mask combine. A nonzero value
		// only decrements and returns, while zero runs the decision block, which reloads the
		// countdown at its end.
		c.V0 = m.ReadU16(c.A0 - 0x4C60u);
		if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A0 - 0x4C60u, c.V0); }
		if (c.V0 == 0u) {
			prev = c.V0;
			c.V0 = c.V0 - 1u;
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)(-1), c.V0, prev); }
			// The B3B2 countdown is read after its own decrement. If it is still running, the mask
			// starts as 0xFDDF, which clears request bits 0x20 and 0x200; otherwise the mask
			// starts as 0xFFFF. S1 is cleared in both paths because it collects the request bits.
			c.V0 = m.ReadU16(c.V1 - 0x4C4Eu);
			if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.V1 - 0x4C4Eu, c.V0); }
			if (c.V0 != 0u) {
				c.S1 = 0u;
				if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 0, c.S1); }
				c.V1 = 0x80120000u;
				if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
				c.V0 = 0xFDDFu;
				if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 0, (ushort)0xFDDF, c.V0, 0u); }
			} else {
				c.S1 = 0u;
				if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 0, c.S1); }
				c.V1 = 0x80120000u;
				if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
				c.V0 = 0xFFFFu;
				if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 0, (ushort)0xFFFF, c.V0, 0u); }
			}
			m.WriteU16(c.V1 - 0x4C0Cu, (ushort)c.V0);
			if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.V1 - 0x4C0Cu, c.V0); }
			// A zero byte at S2+2 skips all tests and leaves only request bit 0x100.
			c.V0 = m.ReadU8(c.S2 + 0x2u);
			if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
			if (c.V0 != 0u) {
				c.V0 = 0x80060000u;
				if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
				// When the halfword at 0x8005A820 equals 0x100, the only request is 0x40, and
				// every flag, distance and mask test down to the combine is skipped.
				c.V1 = m.ReadU16(c.V0 - 0x57E0u);
				if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.V0 - 0x57E0u, c.V1); }
				c.V0 = 0x100u;
				if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
				if (c.V1 == c.V0) {
					prev = c.S1;
					c.S1 = c.S1 | 0x40u;
					if (Pgxp.CpuTracking) { PgxpCpu.Ori(17, 17, (ushort)0x40, c.S1, prev); }
				} else {
					// The next tests read bits 0x20, 0x1000 and 0x200 of the flags word. Nothing
					// is added when 0x20 is clear, and 0x1000 takes precedence over 0x200.
					c.V1 = m.ReadU32(c.S2 + 0x74u);
					if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S2 + 0x74u, c.V1); }
					prev = c.V1;
					c.V0 = c.V1 & 0x20u;
					if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 3, (ushort)0x20, c.V0, prev); }
					if (c.V0 == 0u) {
						prev = c.V1;
						c.V0 = c.V1 & 0x1000u;
						if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 3, (ushort)0x1000, c.V0, prev); }
					} else {
						prev = c.V1;
						c.V0 = c.V1 & 0x1000u;
						if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 3, (ushort)0x1000, c.V0, prev); }
						// Flags 0x20 and 0x1000 together request 0x10 without any call.
						if (c.V0 != 0u) {
							prev = c.V1;
							c.V0 = c.V1 & 0x200u;
							if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 3, (ushort)0x200, c.V0, prev); }
							prev = c.S1;
							c.S1 = c.S1 | 0x10u;
							if (Pgxp.CpuTracking) { PgxpCpu.Ori(17, 17, (ushort)0x10, c.S1, prev); }
						} else {
							prev = c.V1;
							c.V0 = c.V1 & 0x200u;
							if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 3, (ushort)0x200, c.V0, prev); }
							if (c.V0 == 0u) {
								c.V0 = 0x80120000u;
								if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
							} else {
								c.V0 = 0x80120000u;
								if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
								c.V1 = 0x80120000u;
								if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
								// B3CE is sign-extended and made non-negative, while B39A is read
								// zero-extended, and the two are compared signed. Example: B3CE =
								// 0xFFC0 gives 64, and with B39A = 80 the test 64 < 80 holds, so
								// no call is made.
								uint address2 = c.V0 - 0x4C32u;
								c.V0 = (uint)(short)m.ReadU16(address2);
								if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, address2, c.V0); }
								uint address3 = c.V1 - 0x4C66u;
								c.V1 = m.ReadU16(address3);
								if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, address3, c.V1); }
								if ((int)c.V0 < 0) {
									lhs = 0u;
									rhs = c.V0;
									c.V0 = lhs - rhs;
									if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 0, 2, c.V0, lhs, rhs); }
								}
								lhs = c.V0;
								rhs = c.V1;
								c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
								if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 3, c.V0, lhs, rhs); }
								if (c.V0 == 0u) {
									// When the magnitude is at least B39A, request 0x200 is added
									// only if the low five bits of the call result are all zero.
									c.RA = 0x80107430u;
									if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
									CastlevaniaChronicles_main.func_80014754(c, m);
									prev = c.V0;
									c.A2 = c.V0 & 0x1Fu;
									if (Pgxp.CpuTracking) { PgxpCpu.Andi(6, 2, (ushort)0x1F, c.A2, prev); }
									if (c.A2 == 0u) {
										prev = c.S1;
										c.S1 = c.S1 | 0x200u;
										if (Pgxp.CpuTracking) { PgxpCpu.Ori(17, 17, (ushort)0x200, c.S1, prev); }
									}
								}
							}
						}
					}
					// A nonzero byte at S2+7 requests 0x20. This may be set again by the call
					// below; ORing makes a repeat harmless.
					c.V0 = m.ReadU8(c.S2 + 0x7u);
					if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
					if (c.V0 != 0u) {
						prev = c.S1;
						c.S1 = c.S1 | 0x20u;
						if (Pgxp.CpuTracking) { PgxpCpu.Ori(17, 17, (ushort)0x20, c.S1, prev); }
					}
					// S0 becomes the mask for the next call result: 0x1F when flag 0x20 is set,
					// 0x3F otherwise.
					c.V0 = m.ReadU32(c.S2 + 0x74u);
					if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S2 + 0x74u, c.V0); }
					prev = c.V0;
					c.V0 = c.V0 & 0x20u;
					if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)0x20, c.V0, prev); }
					if (c.V0 != 0u) {
						c.S0 = 0x1Fu;
						if (Pgxp.CpuTracking) { PgxpCpu.Const(16, c.S0); }
					} else {
						c.S0 = 0x1Fu;
						if (Pgxp.CpuTracking) { PgxpCpu.Const(16, c.S0); }
						c.S0 = 0x3Fu;
						if (Pgxp.CpuTracking) { PgxpCpu.Const(16, c.S0); }
					}
					c.RA = 0x80107474u;
					if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
					CastlevaniaChronicles_main.func_80014754(c, m);
					lhs = c.V0;
					rhs = c.S0;
					// A masked result of zero requests 0x20. With mask 0x3F, for example, a result
					// ending in 0x40 or 0x00 qualifies.
					c.A2 = lhs & rhs;
					if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(6, 2, 16, c.A2, lhs, rhs); }
					if (c.A2 == 0u) {
						prev = c.S1;
						c.S1 = c.S1 | 0x20u;
						if (Pgxp.CpuTracking) { PgxpCpu.Ori(17, 17, (ushort)0x20, c.S1, prev); }
					} else {
						// For a nonzero masked result, flag 0x20 clear and the halfword at
						// 0x8005A820 equal to 8, a second check asks only for the low four bits to
						// be zero. For example, 0x30 passes and adds 0x20.
						c.V0 = m.ReadU32(c.S2 + 0x74u);
						if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S2 + 0x74u, c.V0); }
						prev = c.V0;
						c.V0 = c.V0 & 0x20u;
						if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)0x20, c.V0, prev); }
						if (c.V0 != 0u) {
							c.V0 = 0x80060000u;
							if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
						} else {
							c.V0 = 0x80060000u;
							if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
							c.V1 = m.ReadU16(c.V0 - 0x57E0u);
							if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.V0 - 0x57E0u, c.V1); }
							c.V0 = 0x8u;
							if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
							if (c.V1 != c.V0) {
								prev = c.A2;
								c.V0 = c.A2 & 0xFu;
								if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 6, (ushort)0xF, c.V0, prev); }
							} else {
								prev = c.A2;
								c.V0 = c.A2 & 0xFu;
								if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 6, (ushort)0xF, c.V0, prev); }
								if (c.V0 == 0u) {
									prev = c.S1;
									c.S1 = c.S1 | 0x20u;
									if (Pgxp.CpuTracking) { PgxpCpu.Ori(17, 17, (ushort)0x20, c.S1, prev); }
								}
							}
						}
					}
					// With flag 0x800 set, the word at S2+0x58 is checked against two values,
					// 0xC00 and 0xFC00. Request 0x10 is added when it equals 0xC00 and the byte at
					// S2+6 is 1, or when it equals 0xFC00 and that byte is 0.
					c.V0 = m.ReadU32(c.S2 + 0x74u);
					if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S2 + 0x74u, c.V0); }
					prev = c.V0;
					c.V0 = c.V0 & 0x800u;
					if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)0x800, c.V0, prev); }
					if (c.V0 == 0u) {
						c.V0 = 0xC00u;
						if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
						c.V0 = 0x80120000u;
						if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
					} else {
						c.V0 = 0xC00u;
						if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
						c.V1 = m.ReadU32(c.S2 + 0x58u);
						if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S2 + 0x58u, c.V1); }
						if (c.V1 != c.V0) {
							c.V0 = 0xFC00u;
							if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 0, (ushort)0xFC00, c.V0, 0u); }
						} else {
							c.V0 = 0xFC00u;
							if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 0, (ushort)0xFC00, c.V0, 0u); }
							c.V1 = m.ReadU8(c.S2 + 0x6u);
							if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
							c.V0 = 1u;
							if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
							if (c.V1 == c.V0) {
								prev = c.S1;
								c.S1 = c.S1 | 0x10u;
								if (Pgxp.CpuTracking) { PgxpCpu.Ori(17, 17, (ushort)0x10, c.S1, prev); }
							}
							// The word at S2+0x58 is reloaded here, so in the 0xC00 case V1 holds
							// 0xC00, which differs from 0xFC00. The second check therefore cannot
							// add 0x10 again.
							c.V1 = m.ReadU32(c.S2 + 0x58u);
							if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S2 + 0x58u, c.V1); }
							c.V0 = 0xFC00u;
							if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 0, (ushort)0xFC00, c.V0, 0u); }
						}
						if (c.V1 != c.V0) {
							c.V0 = 0x80120000u;
							if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
						} else {
							c.V0 = 0x80120000u;
							if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
							c.V0 = m.ReadU8(c.S2 + 0x6u);
							if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
							if (c.V0 != 0u) {
								c.V0 = 0x80120000u;
								if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
							} else {
								c.V0 = 0x80120000u;
								if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
								prev = c.S1;
								c.S1 = c.S1 | 0x10u;
								if (Pgxp.CpuTracking) { PgxpCpu.Ori(17, 17, (ushort)0x10, c.S1, prev); }
								c.V0 = 0x80120000u;
								if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
							}
						}
					}
					// Side requests only come while the 0x8011B3E2 countdown is zero; any nonzero
					// value skips to the selector dispatch.
					uint address4 = c.V0 - 0x4C1Eu;
					c.V0 = m.ReadU16(address4);
					if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, address4, c.V0); }
					if (c.V0 != 0u) {
						c.V0 = 0x80120000u;
						if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
					} else {
						c.V0 = 0x80120000u;
						if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
						c.V0 = 0x80120000u;
						if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
						uint address5 = c.V0 - 0x4C32u;
						// V1 takes the magnitude of the signed halfword at 0x8011B3CE.
						c.V0 = (uint)(short)m.ReadU16(address5);
						if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, address5, c.V0); }
						if ((int)c.V0 >= 0) {
							c.V1 = c.V0;
							if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 2, c.V1); }
						} else {
							c.V1 = c.V0;
							if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 2, c.V1); }
							lhs = 0u;
							rhs = c.V1;
							c.V1 = lhs - rhs;
							if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 0, 3, c.V1, lhs, rhs); }
						}
						prev = c.V1;
						// The magnitude is split into three bands. Below 96, request 0x2 is made
						// if the word at 0x8005A808 is less than the word at S2+0x58 (signed),
						// otherwise 0x1. From 96 to 128 nothing is requested. From 129 up the
						// choice is reversed. Example: 40 with 0x8005A808 lower gives 0x2, and 200
						// with it lower gives 0x1.
						c.V0 = (uint)((int)c.V1 < 96 ? 1 : 0);
						if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, (short)96, c.V0, prev); }
						if (c.V0 == 0u) {
							c.V0 = 0x80060000u;
							if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
							prev = c.V1;
							c.V0 = (uint)((int)c.V1 < 129 ? 1 : 0);
							if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, (short)129, c.V0, prev); }
							if (c.V0 != 0u) {
								c.V0 = 0x80120000u;
								if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
							} else {
								c.V0 = 0x80120000u;
								if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
								c.V0 = 0x80060000u;
								if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
								c.V1 = m.ReadU32(c.S2 + 0x58u);
								if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S2 + 0x58u, c.V1); }
								uint address6 = c.V0 - 0x57F8u;
								c.V0 = m.ReadU32(address6);
								if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, address6, c.V0); }
								lhs = c.V0;
								rhs = c.V1;
								c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
								if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 3, c.V0, lhs, rhs); }
								if (c.V0 != 0u) {
									prev = c.S1;
									c.S1 = c.S1 | 0x1u;
									if (Pgxp.CpuTracking) { PgxpCpu.Ori(17, 17, (ushort)0x1, c.S1, prev); }
								} else {
									prev = c.S1;
									c.S1 = c.S1 | 0x2u;
									if (Pgxp.CpuTracking) { PgxpCpu.Ori(17, 17, (ushort)0x2, c.S1, prev); }
								}
								c.V0 = 0x80120000u;
								if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
							}
						} else {
							c.V0 = 0x80060000u;
							if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
							c.V1 = m.ReadU32(c.S2 + 0x58u);
							if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S2 + 0x58u, c.V1); }
							uint address7 = c.V0 - 0x57F8u;
							c.V0 = m.ReadU32(address7);
							if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, address7, c.V0); }
							lhs = c.V0;
							rhs = c.V1;
							c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
							if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 3, c.V0, lhs, rhs); }
							if (c.V0 != 0u) {
								prev = c.S1;
								c.S1 = c.S1 | 0x2u;
								if (Pgxp.CpuTracking) { PgxpCpu.Ori(17, 17, (ushort)0x2, c.S1, prev); }
							} else {
								prev = c.S1;
								c.S1 = c.S1 | 0x1u;
								if (Pgxp.CpuTracking) { PgxpCpu.Ori(17, 17, (ushort)0x1, c.S1, prev); }
							}
							c.V0 = 0x80120000u;
							if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
						}
					}
					// The selector at 0x8011B3F8 is read again and dispatched on the values 2,
					// then 3 and 4, then 1. Any other value, including 0, changes nothing here.
					c.V1 = m.ReadU16(c.V0 - 0x4C08u);
					if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.V0 - 0x4C08u, c.V1); }
					c.V0 = 2u;
					if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
					// When storeMask is set, V0 holds the new 16-bit mask and V1 holds 0x80120000.
					// Every branch that sets the flag prepares both registers, and the single
					// write after the dispatch relies on that.
					bool storeMask = false;
					if (c.V1 == c.V0) {
						prev = c.V1;
						c.V0 = (uint)((int)c.V1 < 3 ? 1 : 0);
						if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, (short)3, c.V0, prev); }
						c.V0 = 0x80120000u;
						if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
						// Selector 2 works from the best magnitude the scan stored at 0x8011B3A2,
						// zero-extended. At 0x3000 or above nothing happens; 0x2000 up to 0x3000
						// takes the sign test, and below 0x2000 the B39A/B3CE test.
						c.A2 = m.ReadU16(c.V0 - 0x4C5Eu);
						if (Pgxp.CpuTracking) { PgxpCpu.Lh(6, c.V0 - 0x4C5Eu, c.A2); }
						prev = c.A2;
						c.V0 = (uint)(c.A2 < 0x3000u ? 1 : 0);
						if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 6, (ushort)0x3000, c.V0, prev); }
						if (c.V0 == 0u) {
							prev = c.A2;
							c.V0 = (uint)(c.A2 < 0x2000u ? 1 : 0);
							if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 6, (ushort)0x2000, c.V0, prev); }
						} else {
							prev = c.A2;
							c.V0 = (uint)(c.A2 < 0x2000u ? 1 : 0);
							if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 6, (ushort)0x2000, c.V0, prev); }
							if (c.V0 == 0u) {
								c.V0 = 0x80120000u;
								if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
								c.V0 = 0x80120000u;
								if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
								// The entry pointer saved at 0x8011B3D0 is read back, and A1
								// becomes the sign of (entry+8 minus S2+0x58) as -1, 0 or 1. For
								// example, -20 gives -1, 0 gives 0 and 7 gives 1.
								c.A0 = m.ReadU32(c.V0 - 0x4C30u);
								if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.V0 - 0x4C30u, c.A0); }
								c.V0 = m.ReadU32(c.S2 + 0x58u);
								if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S2 + 0x58u, c.V0); }
								c.V1 = m.ReadU32(c.A0 + 0x8u);
								if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A0 + 0x8u, c.V1); }
								lhs = c.V1;
								rhs = c.V0;
								c.V1 = lhs - rhs;
								if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, lhs, rhs); }
								if ((int)c.V1 < 0) {
									c.A1 = uint.MaxValue;
									if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
								} else {
									c.A1 = uint.MaxValue;
									if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
									lhs = 0u;
									rhs = c.V1;
									c.A1 = (uint)((int)lhs < (int)rhs ? 1 : 0);
									if (Pgxp.CpuTracking) { PgxpCpu.Slt(5, 0, 3, c.A1, lhs, rhs); }
								}
								// V1 receives the sign of the entry's word at +0x10 in the same
								// -1/0/1 form, so the two can be compared directly.
								c.V0 = m.ReadU32(c.A0 + 0x10u);
								if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0 + 0x10u, c.V0); }
								if ((int)c.V0 < 0) {
									c.V1 = uint.MaxValue;
									if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
								} else {
									c.V1 = uint.MaxValue;
									if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
									lhs = 0u;
									rhs = c.V0;
									c.V1 = (uint)((int)lhs < (int)rhs ? 1 : 0);
									if (Pgxp.CpuTracking) { PgxpCpu.Slt(3, 0, 2, c.V1, lhs, rhs); }
								}
								// When the signs differ, B39A and B3CE are compared unsigned. When
								// they match, only mask bit 0x20 is cleared. Example: difference
								// -20 with +0x10 equal to 5 gives -1 against 1, so the signs
								// differ.
								if (c.A1 != c.V1) {
									c.V1 = 0x80120000u;
									if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
									c.V0 = 0x80120000u;
									if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
									uint address8 = c.V0 - 0x4C66u;
									c.V0 = m.ReadU16(address8);
									if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, address8, c.V0); }
									uint address9 = c.V1 - 0x4C32u;
									c.V1 = m.ReadU16(address9);
									if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, address9, c.V1); }
									lhs = c.V0;
									rhs = c.V1;
									c.V0 = (uint)(lhs < rhs ? 1 : 0);
									if (Pgxp.CpuTracking) { PgxpCpu.Sltu(2, 2, 3, c.V0, lhs, rhs); }
									// nearMask starts true, so the branches below lead to the
									// request-0x8 step, which also clears mask bits 0x24.
									bool nearMask = true;
									if (c.V0 == 0u) {
										c.V1 = 0x80120000u;
										if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
									} else {
										c.V0 = 0x80120000u;
										if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
										uint address10 = c.V0 - 0x4C34u;
										// When B39A is below B3CE, the signed halfword at
										// 0x8011B3CC is checked. Zero or negative leads straight
										// to the request-0x8 step.
										c.V0 = (uint)(short)m.ReadU16(address10);
										if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, address10, c.V0); }
										if ((int)c.V0 <= 0) {
											c.V1 = 0x80120000u;
											if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
										} else {
											c.V1 = 0x80120000u;
											if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
											c.V0 = m.ReadU32(c.S2 + 0x74u);
											if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S2 + 0x74u, c.V0); }
											prev = c.V0;
											c.V0 = c.V0 & 0x400u;
											if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)0x400, c.V0, prev); }
											if (c.V0 == 0u) {
												prev = c.A2;
												c.V0 = (uint)(c.A2 < 0x1000u ? 1 : 0);
												if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 6, (ushort)0x1000, c.V0, prev); }
												if (c.V0 != 0u) {
													c.V0 = 0x200u;
													if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
													c.A0 = m.ReadU32(c.S2 + 0x74u);
													if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S2 + 0x74u, c.A0); }
													c.V1 = 0x80120000u;
													if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
													m.WriteU16(c.V1 - 0x4C22u, (ushort)c.V0);
													if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.V1 - 0x4C22u, c.V0); }
													prev = c.A0;
													c.V0 = c.A0 & 0x400u;
													if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 4, (ushort)0x400, c.V0, prev); }
													if (c.V0 == 0u) {
														c.A1 = 4u;
														if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
													} else {
														c.A1 = 4u;
														if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
														prev = c.A0;
														c.V0 = c.A0 & 0xFBFFu;
														if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 4, (ushort)0xFBFF, c.V0, prev); }
														m.WriteU32(c.S2 + 0x74u, c.V0);
														if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S2 + 0x74u, c.V0); }
														c.A1 = 0x24u;
														if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
													}
													lhs = c.S1;
													rhs = c.A1;
													c.S1 = lhs | rhs;
													if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(17, 17, 5, c.S1, lhs, rhs); }
													nearMask = false;
												}
											}
										}
									}
									// Request 0x8 is added, and mask bits 0x24 (requests 0x20 and
									// 0x4) are cleared so the final combine drops them.
									if (nearMask) {
										c.V0 = m.ReadU16(c.V1 - 0x4C0Cu);
										if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.V1 - 0x4C0Cu, c.V0); }
										prev = c.S1;
										c.S1 = c.S1 | 0x8u;
										if (Pgxp.CpuTracking) { PgxpCpu.Ori(17, 17, (ushort)0x8, c.S1, prev); }
										prev = c.V0;
										c.V0 = c.V0 & 0xFFDBu;
										if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)0xFFDB, c.V0, prev); }
										storeMask = true;
									}
								} else {
									c.V1 = 0x80120000u;
									if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
									c.V1 = 0x80120000u;
									if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
									// When the two signs match, only mask bit 0x20 is cleared,
									// with no request added.
									c.V0 = m.ReadU16(c.V1 - 0x4C0Cu);
									if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.V1 - 0x4C0Cu, c.V0); }
									prev = c.V0;
									c.V0 = c.V0 & 0xFFDFu;
									if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)0xFFDF, c.V0, prev); }
									storeMask = true;
								}
							} else {
								c.V0 = 0x80120000u;
								if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
								c.V1 = 0x80120000u;
								if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
								uint address11 = c.V0 - 0x4C66u;
								// Below 0x2000, B39A < B3CE unsigned adds request 0x8 and clears
								// mask bits 0x24. Otherwise 0x8 is still added, but the mask is
								// cleared only when the signed halfword at 0x8011B3CC is positive.
								c.V0 = m.ReadU16(address11);
								if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, address11, c.V0); }
								uint address12 = c.V1 - 0x4C32u;
								c.V1 = m.ReadU16(address12);
								if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, address12, c.V1); }
								lhs = c.V0;
								rhs = c.V1;
								c.V0 = (uint)(lhs < rhs ? 1 : 0);
								if (Pgxp.CpuTracking) { PgxpCpu.Sltu(2, 2, 3, c.V0, lhs, rhs); }
								if (c.V0 != 0u) {
									prev = c.S1;
									c.S1 = c.S1 | 0x8u;
									if (Pgxp.CpuTracking) { PgxpCpu.Ori(17, 17, (ushort)0x8, c.S1, prev); }
									c.V1 = 0x80120000u;
									if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
									c.V0 = m.ReadU16(c.V1 - 0x4C0Cu);
									if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.V1 - 0x4C0Cu, c.V0); }
									prev = c.V0;
									c.V0 = c.V0 & 0xFFDBu;
									if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)0xFFDB, c.V0, prev); }
									storeMask = true;
								} else {
									prev = c.S1;
									c.S1 = c.S1 | 0x8u;
									if (Pgxp.CpuTracking) { PgxpCpu.Ori(17, 17, (ushort)0x8, c.S1, prev); }
									c.V0 = 0x80120000u;
									if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
									uint address13 = c.V0 - 0x4C34u;
									c.V0 = (uint)(short)m.ReadU16(address13);
									if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, address13, c.V0); }
									if ((int)c.V0 > 0) {
										c.S0 = 0x80060000u;
										if (Pgxp.CpuTracking) { PgxpCpu.Lui(16, c.S0); }
										c.V1 = 0x80120000u;
										if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
										c.V0 = m.ReadU16(c.V1 - 0x4C0Cu);
										if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.V1 - 0x4C0Cu, c.V0); }
										prev = c.V0;
										c.V0 = c.V0 & 0xFFDBu;
										if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)0xFFDB, c.V0, prev); }
										storeMask = true;
									}
								}
							}
						}
					} else {
						prev = c.V1;
						c.V0 = (uint)((int)c.V1 < 3 ? 1 : 0);
						if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, (short)3, c.V0, prev); }
						if (c.V0 == 0u) {
							c.V0 = 1u;
							if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
							c.V0 = 3u;
							if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
							if (c.V1 == c.V0) {
								c.V0 = 4u;
								if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
								c.V0 = 0x80120000u;
								if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
								// Selector 3 acts only when the stored best at 0x8011B3A2 is below
								// 0x3000 unsigned. A negative best, such as 0xFF00, skips it.
								uint address14 = c.V0 - 0x4C5Eu;
								c.V0 = m.ReadU16(address14);
								if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, address14, c.V0); }
								prev = c.V0;
								c.V0 = (uint)(c.V0 < 0x3000u ? 1 : 0);
								if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 2, (ushort)0x3000, c.V0, prev); }
								if (c.V0 != 0u) {
									c.S0 = 0x80060000u;
									if (Pgxp.CpuTracking) { PgxpCpu.Lui(16, c.S0); }
									c.V0 = m.ReadU32(c.S2 + 0x74u);
									if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S2 + 0x74u, c.V0); }
									prev = c.V0;
									c.V0 = c.V0 & 0x400u;
									if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)0x400, c.V0, prev); }
									// compareSides stays true when flag 0x400 is clear. When the
									// flag is set, it becomes true only if the saved entry's
									// signed word at +0x14 is below 512.
									bool compareSides = true;
									if (c.V0 == 0u) {
										c.V0 = 0x80120000u;
										if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
									} else {
										c.V0 = 0x80120000u;
										if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
										c.V1 = m.ReadU32(c.V0 - 0x4C30u);
										if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V0 - 0x4C30u, c.V1); }
										c.V0 = m.ReadU32(c.V1 + 0x14u);
										if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1 + 0x14u, c.V0); }
										prev = c.V0;
										c.V0 = (uint)((int)c.V0 < 512 ? 1 : 0);
										if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, (short)512, c.V0, prev); }
										compareSides = c.V0 != 0u;
									}
									if (compareSides) {
										c.V0 = 0x80120000u;
										if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
										// The same -1/0/1 sign pair as for selector 2 is built
										// here. Differing signs request 0x80 and equal signs
										// request 0x10, with no change to the mask.
										c.A0 = m.ReadU32(c.V0 - 0x4C30u);
										if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.V0 - 0x4C30u, c.A0); }
										c.V0 = m.ReadU32(c.S2 + 0x58u);
										if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S2 + 0x58u, c.V0); }
										c.V1 = m.ReadU32(c.A0 + 0x8u);
										if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A0 + 0x8u, c.V1); }
										lhs = c.V1;
										rhs = c.V0;
										c.V1 = lhs - rhs;
										if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, lhs, rhs); }
										if ((int)c.V1 < 0) {
											c.A1 = uint.MaxValue;
											if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
										} else {
											c.A1 = uint.MaxValue;
											if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
											lhs = 0u;
											rhs = c.V1;
											c.A1 = (uint)((int)lhs < (int)rhs ? 1 : 0);
											if (Pgxp.CpuTracking) { PgxpCpu.Slt(5, 0, 3, c.A1, lhs, rhs); }
										}
										c.V0 = m.ReadU32(c.A0 + 0x10u);
										if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0 + 0x10u, c.V0); }
										if ((int)c.V0 < 0) {
											c.V1 = uint.MaxValue;
											if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
										} else {
											c.V1 = uint.MaxValue;
											if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
											lhs = 0u;
											rhs = c.V0;
											c.V1 = (uint)((int)lhs < (int)rhs ? 1 : 0);
											if (Pgxp.CpuTracking) { PgxpCpu.Slt(3, 0, 2, c.V1, lhs, rhs); }
										}
										if (c.A1 != c.V1) {
											prev = c.S1;
											c.S1 = c.S1 | 0x80u;
											if (Pgxp.CpuTracking) { PgxpCpu.Ori(17, 17, (ushort)0x80, c.S1, prev); }
										} else {
											prev = c.S1;
											c.S1 = c.S1 | 0x10u;
											if (Pgxp.CpuTracking) { PgxpCpu.Ori(17, 17, (ushort)0x10, c.S1, prev); }
										}
									} else {
										// When 0x400 is set and entry+0x14 is at least 512, V1
										// still holds the entry pointer, so the difference is
										// entry+8 minus S2+0x58. Zero or below requests 0x2 and
										// clears mask bits 0x21; above zero requests 0x1 and
										// clears 0x22.
										c.V0 = m.ReadU32(c.V1 + 0x8u);
										if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1 + 0x8u, c.V0); }
										c.V1 = m.ReadU32(c.S2 + 0x58u);
										if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S2 + 0x58u, c.V1); }
										lhs = c.V0;
										rhs = c.V1;
										c.V0 = lhs - rhs;
										if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs); }
										if ((int)c.V0 <= 0) {
											c.V1 = 0x80120000u;
											if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
											c.V0 = m.ReadU16(c.V1 - 0x4C0Cu);
											if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.V1 - 0x4C0Cu, c.V0); }
											prev = c.S1;
											c.S1 = c.S1 | 0x2u;
											if (Pgxp.CpuTracking) { PgxpCpu.Ori(17, 17, (ushort)0x2, c.S1, prev); }
											prev = c.V0;
											c.V0 = c.V0 & 0xFFDEu;
											if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)0xFFDE, c.V0, prev); }
										} else {
											c.V1 = 0x80120000u;
											if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
											c.V0 = m.ReadU16(c.V1 - 0x4C0Cu);
											if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.V1 - 0x4C0Cu, c.V0); }
											prev = c.S1;
											c.S1 = c.S1 | 0x1u;
											if (Pgxp.CpuTracking) { PgxpCpu.Ori(17, 17, (ushort)0x1, c.S1, prev); }
											prev = c.V0;
											c.V0 = c.V0 & 0xFFDDu;
											if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)0xFFDD, c.V0, prev); }
										}
										storeMask = true;
									}
								}
							} else {
								c.V0 = 4u;
								if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
								if (c.V1 == c.V0) {
									c.S0 = 0x80060000u;
									if (Pgxp.CpuTracking) { PgxpCpu.Lui(16, c.S0); }
									c.V0 = 0x80120000u;
									if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
									uint address15 = c.V0 - 0x4C5Eu;
									// Selector 4 uses the same below-0x3000 gate and the same
									// difference test, but clears only the single opposite mask
									// bit. That is 0x1 when requesting 0x2, and 0x2 when
									// requesting 0x1.
									c.V0 = m.ReadU16(address15);
									if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, address15, c.V0); }
									prev = c.V0;
									c.V0 = (uint)(c.V0 < 0x3000u ? 1 : 0);
									if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 2, (ushort)0x3000, c.V0, prev); }
									if (c.V0 == 0u) {
										c.V0 = 0x80120000u;
										if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
									} else {
										c.V0 = 0x80120000u;
										if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
										uint address16 = c.V0 - 0x4C30u;
										c.V0 = m.ReadU32(address16);
										if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, address16, c.V0); }
										c.V1 = m.ReadU32(c.S2 + 0x58u);
										if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S2 + 0x58u, c.V1); }
										uint address17 = c.V0 + 0x8u;
										c.V0 = m.ReadU32(address17);
										if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, address17, c.V0); }
										lhs = c.V0;
										rhs = c.V1;
										c.V0 = lhs - rhs;
										if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs); }
										if ((int)c.V0 <= 0) {
											c.V1 = 0x80120000u;
											if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
											c.V0 = m.ReadU16(c.V1 - 0x4C0Cu);
											if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.V1 - 0x4C0Cu, c.V0); }
											prev = c.S1;
											c.S1 = c.S1 | 0x2u;
											if (Pgxp.CpuTracking) { PgxpCpu.Ori(17, 17, (ushort)0x2, c.S1, prev); }
											prev = c.V0;
											c.V0 = c.V0 & 0xFFFEu;
											if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)0xFFFE, c.V0, prev); }
										} else {
											c.V1 = 0x80120000u;
											if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
											c.V0 = m.ReadU16(c.V1 - 0x4C0Cu);
											if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.V1 - 0x4C0Cu, c.V0); }
											prev = c.S1;
											c.S1 = c.S1 | 0x1u;
											if (Pgxp.CpuTracking) { PgxpCpu.Ori(17, 17, (ushort)0x1, c.S1, prev); }
											prev = c.V0;
											c.V0 = c.V0 & 0xFFFDu;
											if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)0xFFFD, c.V0, prev); }
										}
										storeMask = true;
									}
								}
							}
						} else {
							c.V0 = 1u;
							if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
							if (c.V1 == c.V0) {
								c.S0 = 0x80060000u;
								if (Pgxp.CpuTracking) { PgxpCpu.Lui(16, c.S0); }
								c.V0 = 0x80120000u;
								if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
								uint address18 = c.V0 - 0x4C5Eu;
								c.V0 = m.ReadU16(address18);
								if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, address18, c.V0); }
								prev = c.V0;
								// Adding 0x1500 and testing below 0x3000 is the same as checking
								// whether B3A2 is below 0x1B00. For example, 0x1A00 + 0x1500 =
								// 0x2F00 passes, while 0x1B00 + 0x1500 = 0x3000 does not.
								c.V0 = c.V0 + 0x1500u;
								if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)0x1500, c.V0, prev); }
								prev = c.V0;
								c.V0 = (uint)((int)c.V0 < 0x3000 ? 1 : 0);
								if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, (short)0x3000, c.V0, prev); }
								if (c.V0 == 0u) {
									c.V0 = 0x80120000u;
									if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
									c.V0 = 0x80120000u;
									if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
									c.V1 = 0x80120000u;
									if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
									uint address19 = c.V0 - 0x4C66u;
									c.V0 = m.ReadU16(address19);
									if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, address19, c.V0); }
									uint address20 = c.V1 - 0x4C32u;
									c.V1 = m.ReadU16(address20);
									if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, address20, c.V1); }
									prev = c.V0;
									// At 0x1B00 and above, B39A plus 0x20 is compared signed with
									// B3CE. For example, B39A = 0x10 and B3CE = 0x40 give 0x30 <
									// 0x40 and take the write branch; otherwise request 0x8 is
									// added.
									c.V0 = c.V0 + 0x20u;
									if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)0x20, c.V0, prev); }
									lhs = c.V0;
									rhs = c.V1;
									c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
									if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 3, c.V0, lhs, rhs); }
									if (c.V0 != 0u) {
										// 0x200 is written to 0x8011B3DE, and flag 0x400 decides
										// the extra requests. When set, it is removed from the
										// flags word and requests 0x24 are added; otherwise only
										// 0x4 is added. Because the AND mask is 16 bits wide, bits
										// 16–31 of the flags word are cleared along with 0x400.
										c.V0 = 0x200u;
										if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
										c.A0 = m.ReadU32(c.S2 + 0x74u);
										if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S2 + 0x74u, c.A0); }
										c.V1 = 0x80120000u;
										if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
										m.WriteU16(c.V1 - 0x4C22u, (ushort)c.V0);
										if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.V1 - 0x4C22u, c.V0); }
										prev = c.A0;
										c.V0 = c.A0 & 0x400u;
										if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 4, (ushort)0x400, c.V0, prev); }
										if (c.V0 == 0u) {
											c.A1 = 4u;
											if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
										} else {
											c.A1 = 4u;
											if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
											prev = c.A0;
											c.V0 = c.A0 & 0xFBFFu;
											if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 4, (ushort)0xFBFF, c.V0, prev); }
											m.WriteU32(c.S2 + 0x74u, c.V0);
											if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S2 + 0x74u, c.V0); }
											c.A1 = 0x24u;
											if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
										}
										lhs = c.S1;
										rhs = c.A1;
										c.S1 = lhs | rhs;
										if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(17, 17, 5, c.S1, lhs, rhs); }
									} else {
										c.V0 = 0x200u;
										if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
										prev = c.S1;
										c.S1 = c.S1 | 0x8u;
										if (Pgxp.CpuTracking) { PgxpCpu.Ori(17, 17, (ushort)0x8, c.S1, prev); }
									}
								} else {
									c.V0 = 0x80120000u;
									if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
									// Below 0x1B00, the halfword the scan saved at 0x8011B3B8 is
									// compared unsigned against 0xB000. Only values above 0xB000,
									// for example 0xB001, clear mask bits 0x24.
									c.V1 = m.ReadU16(c.V0 - 0x4C48u);
									if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.V0 - 0x4C48u, c.V1); }
									c.V0 = 0xB000u;
									if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 0, (ushort)0xB000, c.V0, 0u); }
									lhs = c.V0;
									rhs = c.V1;
									c.V0 = (uint)(lhs < rhs ? 1 : 0);
									if (Pgxp.CpuTracking) { PgxpCpu.Sltu(2, 2, 3, c.V0, lhs, rhs); }
									if (c.V0 == 0u) {
										c.V1 = 0x80120000u;
										if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
									} else {
										c.V1 = 0x80120000u;
										if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
										c.V0 = m.ReadU16(c.V1 - 0x4C0Cu);
										if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.V1 - 0x4C0Cu, c.V0); }
										prev = c.V0;
										c.V0 = c.V0 & 0xFFDBu;
										if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)0xFFDB, c.V0, prev); }
										storeMask = true;
									}
								}
							}
						}
					}
					// The single mask write for selector branches 1 to 4. Branches that leave
					// storeMask false keep the mask at 0x8011B3F4 unchanged.
					if (storeMask) {
						m.WriteU16(c.V1 - 0x4C0Cu, (ushort)c.V0);
						if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.V1 - 0x4C0Cu, c.V0); }
					}
					// A1 becomes 0x8005A808, the base for the bytes at +0x2C and +0x2D and the
					// halfword at +0x18. S0 keeps 0x80060000 for rereading the word at 0x8005A808
					// below.
					c.S0 = 0x80060000u;
					if (Pgxp.CpuTracking) { PgxpCpu.Lui(16, c.S0); }
					prev = c.S0;
					c.A1 = c.S0 - 0x57F8u;
					if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 16, (short)(-0x57F8), c.A1, prev); }
					bool storeRoll = false;
					// The byte at 0x8005A835 selects one of four cases, 0 to 3. A value of 0, or
					// any value above 3, adds nothing. storeRoll marks the paths that leave a
					// value in A2 to be written to 0x8011B3DE.
					c.V1 = m.ReadU8(c.A1 + 0x2Du);
					if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
					if (c.V1 == 0u) {
						c.V0 = 1u;
						if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
					} else {
						c.V0 = 1u;
						if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
						if (c.V1 != c.V0) {
							c.V0 = 2u;
							if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
							if (c.V1 != c.V0) {
								c.V0 = 3u;
								if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
								if (c.V1 == c.V0) {
									c.V0 = 0x80120000u;
									if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
									c.V0 = 0x80120000u;
									if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
									uint address21 = c.V0 - 0x4C32u;
									c.V0 = m.ReadU16(address21);
									if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, address21, c.V0); }
									prev = c.V0;
									// Case 3 acts only when B3CE is below 49 unsigned. At 49 or
									// above, it changes nothing.
									c.V0 = (uint)(c.V0 < 49u ? 1 : 0);
									if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 2, (ushort)49, c.V0, prev); }
									if (c.V0 != 0u) {
										c.V0 = 0x80120000u;
										if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
										c.V0 = m.ReadU32(c.S2 + 0x74u);
										if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S2 + 0x74u, c.V0); }
										prev = c.V0;
										c.V0 = c.V0 & 0x800u;
										if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)0x800, c.V0, prev); }
										if (c.V0 != 0u) {
											c.A0 = 0x80120000u;
											if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
											c.V0 = 0x80120000u;
											if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
											// With flag 0x800 set, mask bits 0xA4 are cleared and
											// written back. If the signed halfword at 0x8011B3CC
											// is zero or below, bit 0x20 is then set again in the
											// mask and 0x20 is requested. For example, 0xFFFF
											// becomes 0xFF5B, then 0xFF7B.
											c.V1 = m.ReadU16(c.A0 - 0x4C0Cu);
											if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.A0 - 0x4C0Cu, c.V1); }
											uint address22 = c.V0 - 0x4C34u;
											c.V0 = (uint)(short)m.ReadU16(address22);
											if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, address22, c.V0); }
											prev = c.V1;
											c.V1 = c.V1 & 0xFF5Bu;
											if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 3, (ushort)0xFF5B, c.V1, prev); }
											if ((int)c.V0 > 0) {
												m.WriteU16(c.A0 - 0x4C0Cu, (ushort)c.V1);
												if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.A0 - 0x4C0Cu, c.V1); }
											} else {
												m.WriteU16(c.A0 - 0x4C0Cu, (ushort)c.V1);
												if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.A0 - 0x4C0Cu, c.V1); }
												prev = c.V1;
												c.V0 = c.V1 | 0x20u;
												if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 3, (ushort)0x20, c.V0, prev); }
												m.WriteU16(c.A0 - 0x4C0Cu, (ushort)c.V0);
												if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A0 - 0x4C0Cu, c.V0); }
												prev = c.S1;
												c.S1 = c.S1 | 0x20u;
												if (Pgxp.CpuTracking) { PgxpCpu.Ori(17, 17, (ushort)0x20, c.S1, prev); }
											}
										} else {
											c.A0 = 0x80120000u;
											if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
											c.A1 = 0x80120000u;
											if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
											c.V0 = 0x80120000u;
											if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
											// With 0x800 clear, the mask loses bits 0xA0. If B3CC
											// is positive, a second write replaces it with the
											// mask minus bits 0xA3. For example, 0xFFFF ends as
											// 0xFF5C.
											c.A0 = m.ReadU16(c.A1 - 0x4C0Cu);
											if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.A1 - 0x4C0Cu, c.A0); }
											c.V1 = (uint)(short)m.ReadU16(c.V0 - 0x4C34u);
											if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.V0 - 0x4C34u, c.V1); }
											prev = c.A0;
											c.V0 = c.A0 & 0xFF5Fu;
											if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 4, (ushort)0xFF5F, c.V0, prev); }
											if ((int)c.V1 > 0) {
												m.WriteU16(c.A1 - 0x4C0Cu, (ushort)c.V0);
												if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A1 - 0x4C0Cu, c.V0); }
												prev = c.A0;
												c.V0 = c.A0 & 0xFF5Cu;
												if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 4, (ushort)0xFF5C, c.V0, prev); }
												m.WriteU16(c.A1 - 0x4C0Cu, (ushort)c.V0);
												if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A1 - 0x4C0Cu, c.V0); }
											} else {
												m.WriteU16(c.A1 - 0x4C0Cu, (ushort)c.V0);
												if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A1 - 0x4C0Cu, c.V0); }
												c.RA = 0x80107B94u;
												if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
												// When B3CC is zero or below, the low bit of the
												// call result decides the outcome. A 1 gives A2 = 1
												// + 0x201 = 0x202 and takes the write path; a 0
												// instead requests 0x2 or 0x1 by comparing the word
												// at 0x8005A808 with S2+0x58.
												CastlevaniaChronicles_main.func_80014754(c, m);
												prev = c.V0;
												c.A2 = c.V0 & 0x1u;
												if (Pgxp.CpuTracking) { PgxpCpu.Andi(6, 2, (ushort)0x1, c.A2, prev); }
												if (c.A2 != 0u) {
													prev = c.A2;
													c.A2 = c.A2 + 0x201u;
													if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, (short)0x201, c.A2, prev); }
													storeRoll = true;
												} else {
													prev = c.A2;
													c.A2 = c.A2 + 0x201u;
													if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, (short)0x201, c.A2, prev); }
													c.V0 = m.ReadU32(c.S0 - 0x57F8u);
													if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 - 0x57F8u, c.V0); }
													c.V1 = m.ReadU32(c.S2 + 0x58u);
													if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S2 + 0x58u, c.V1); }
													lhs = c.V0;
													rhs = c.V1;
													c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
													if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 3, c.V0, lhs, rhs); }
													if (c.V0 == 0u) {
														prev = c.S1;
														c.S1 = c.S1 | 0x2u;
														if (Pgxp.CpuTracking) { PgxpCpu.Ori(17, 17, (ushort)0x2, c.S1, prev); }
													} else {
														prev = c.S1;
														c.S1 = c.S1 | 0x1u;
														if (Pgxp.CpuTracking) { PgxpCpu.Ori(17, 17, (ushort)0x1, c.S1, prev); }
													}
												}
											}
										}
									}
								}
							} else {
								c.V0 = 3u;
								if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
								c.V0 = 0x80120000u;
								if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
								c.V1 = 0x80120000u;
								if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
								uint address23 = c.V0 - 0x4C66u;
								// Case 2 does nothing when B39A is below B3CE unsigned. Otherwise,
								// B3CE below 49 leads to the flag and byte tests, and 49 or above
								// leads to a value for 0x8011B3DE.
								c.V0 = m.ReadU16(address23);
								if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, address23, c.V0); }
								uint address24 = c.V1 - 0x4C32u;
								c.V1 = m.ReadU16(address24);
								if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, address24, c.V1); }
								lhs = c.V0;
								rhs = c.V1;
								c.V0 = (uint)(lhs < rhs ? 1 : 0);
								if (Pgxp.CpuTracking) { PgxpCpu.Sltu(2, 2, 3, c.V0, lhs, rhs); }
								if (c.V0 == 0u) {
									c.V0 = 0x80120000u;
									if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
									prev = c.V1;
									c.V0 = (uint)(c.V1 < 49u ? 1 : 0);
									if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 3, (ushort)49, c.V0, prev); }
									if (c.V0 == 0u) {
										// The call result is masked with 0x201 when flag 0x400 is
										// set and 0x301 otherwise. It is passed on even when the
										// masked value is 0, since storeRoll is set on both paths.
										c.V0 = m.ReadU32(c.S2 + 0x74u);
										if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S2 + 0x74u, c.V0); }
										prev = c.V0;
										c.V0 = c.V0 & 0x400u;
										if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)0x400, c.V0, prev); }
										if (c.V0 != 0u) {
											c.RA = 0x80107AACu;
											if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
											CastlevaniaChronicles_main.func_80014754(c, m);
											prev = c.V0;
											c.A2 = c.V0 & 0x201u;
											if (Pgxp.CpuTracking) { PgxpCpu.Andi(6, 2, (ushort)0x201, c.A2, prev); }
										} else {
											c.RA = 0x80107ABCu;
											if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
											CastlevaniaChronicles_main.func_80014754(c, m);
											prev = c.V0;
											c.A2 = c.V0 & 0x301u;
											if (Pgxp.CpuTracking) { PgxpCpu.Andi(6, 2, (ushort)0x301, c.A2, prev); }
										}
										storeRoll = true;
									} else {
										// Here flag 0x200 requests 0x80. Otherwise, a byte at
										// 0x8005A834 of 57 or more requests 0x10. Below 57, the
										// word at S2+0x58 is compared with 0x8005A808: less gives
										// 0x1, otherwise 0x2.
										c.V0 = m.ReadU32(c.S2 + 0x74u);
										if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S2 + 0x74u, c.V0); }
										prev = c.V0;
										c.V0 = c.V0 & 0x200u;
										if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)0x200, c.V0, prev); }
										if (c.V0 != 0u) {
											prev = c.S1;
											c.S1 = c.S1 | 0x80u;
											if (Pgxp.CpuTracking) { PgxpCpu.Ori(17, 17, (ushort)0x80, c.S1, prev); }
										} else {
											c.V0 = m.ReadU8(c.A1 + 0x2Cu);
											if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
											prev = c.V0;
											c.V0 = (uint)(c.V0 < 57u ? 1 : 0);
											if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 2, (ushort)57, c.V0, prev); }
											if (c.V0 == 0u) {
												prev = c.S1;
												c.S1 = c.S1 | 0x10u;
												if (Pgxp.CpuTracking) { PgxpCpu.Ori(17, 17, (ushort)0x10, c.S1, prev); }
											} else {
												c.V1 = m.ReadU32(c.S0 - 0x57F8u);
												if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0 - 0x57F8u, c.V1); }
												c.V0 = m.ReadU32(c.S2 + 0x58u);
												if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S2 + 0x58u, c.V0); }
												lhs = c.V0;
												rhs = c.V1;
												c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
												if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 3, c.V0, lhs, rhs); }
												if (c.V0 != 0u) {
													prev = c.S1;
													c.S1 = c.S1 | 0x1u;
													if (Pgxp.CpuTracking) { PgxpCpu.Ori(17, 17, (ushort)0x1, c.S1, prev); }
												} else {
													prev = c.S1;
													c.S1 = c.S1 | 0x2u;
													if (Pgxp.CpuTracking) { PgxpCpu.Ori(17, 17, (ushort)0x2, c.S1, prev); }
												}
											}
										}
									}
								}
							}
						} else {
							c.V0 = 2u;
							if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
							// Case 1 branches on whether the halfword at 0x8005A820 is 8, the same
							// halfword tested near the top for 0x100 and 8.
							c.V1 = m.ReadU16(c.A1 + 0x18u);
							if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.A1 + 0x18u, c.V1); }
							c.V0 = 0x8u;
							if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
							if (c.V1 == c.V0) {
								c.V0 = 0x80120000u;
								if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
								c.V1 = 0x80120000u;
								if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
								// A2 takes B39A and A0 takes B3CE, both zero-extended. When B39A
								// is below B3CE, nothing is requested.
								c.A2 = m.ReadU16(c.V0 - 0x4C66u);
								if (Pgxp.CpuTracking) { PgxpCpu.Lh(6, c.V0 - 0x4C66u, c.A2); }
								c.A0 = m.ReadU16(c.V1 - 0x4C32u);
								if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.V1 - 0x4C32u, c.A0); }
								lhs = c.A2;
								rhs = c.A0;
								c.V0 = (uint)(lhs < rhs ? 1 : 0);
								if (Pgxp.CpuTracking) { PgxpCpu.Sltu(2, 6, 4, c.V0, lhs, rhs); }
								if (c.V0 == 0u) {
									c.V0 = 0x80120000u;
									if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
									// With flag 0x400 set, a byte at 0x8005A834 below 38 requests
									// 0x8. At 38 or above, flag 0x200 picks between 0x80 (set) and
									// 0x10 (clear).
									c.V1 = m.ReadU32(c.S2 + 0x74u);
									if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S2 + 0x74u, c.V1); }
									prev = c.V1;
									c.V0 = c.V1 & 0x400u;
									if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 3, (ushort)0x400, c.V0, prev); }
									if (c.V0 != 0u) {
										c.V0 = m.ReadU8(c.A1 + 0x2Cu);
										if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
										prev = c.V0;
										c.V0 = (uint)(c.V0 < 38u ? 1 : 0);
										if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 2, (ushort)38, c.V0, prev); }
										if (c.V0 != 0u) {
											prev = c.V1;
											c.V0 = c.V1 & 0x200u;
											if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 3, (ushort)0x200, c.V0, prev); }
											prev = c.S1;
											c.S1 = c.S1 | 0x8u;
											if (Pgxp.CpuTracking) { PgxpCpu.Ori(17, 17, (ushort)0x8, c.S1, prev); }
										} else {
											prev = c.V1;
											c.V0 = c.V1 & 0x200u;
											if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 3, (ushort)0x200, c.V0, prev); }
											if (c.V0 == 0u) {
												prev = c.S1;
												c.S1 = c.S1 | 0x10u;
												if (Pgxp.CpuTracking) { PgxpCpu.Ori(17, 17, (ushort)0x10, c.S1, prev); }
											} else {
												prev = c.S1;
												c.S1 = c.S1 | 0x80u;
												if (Pgxp.CpuTracking) { PgxpCpu.Ori(17, 17, (ushort)0x80, c.S1, prev); }
											}
										}
									} else {
										// With 0x400 clear, a byte below 56 requests 0x8. At 56 or
										// above, mask bits 0x24 are cleared and written at once,
										// before the side choice.
										c.V0 = m.ReadU8(c.A1 + 0x2Cu);
										if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
										prev = c.V0;
										c.V0 = (uint)(c.V0 < 56u ? 1 : 0);
										if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 2, (ushort)56, c.V0, prev); }
										if (c.V0 != 0u) {
											c.V0 = 0x80120000u;
											if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
											prev = c.S1;
											c.S1 = c.S1 | 0x8u;
											if (Pgxp.CpuTracking) { PgxpCpu.Ori(17, 17, (ushort)0x8, c.S1, prev); }
										} else {
											c.V0 = 0x80120000u;
											if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
											c.V1 = m.ReadU16(c.V0 - 0x4C0Cu);
											if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.V0 - 0x4C0Cu, c.V1); }
											prev = c.V1;
											c.V1 = c.V1 & 0xFFDBu;
											if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 3, (ushort)0xFFDB, c.V1, prev); }
											m.WriteU16(c.V0 - 0x4C0Cu, (ushort)c.V1);
											if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.V0 - 0x4C0Cu, c.V1); }
											// farSide is true only when B3CE is below 33 and not
											// below B39A. Since this branch already has B39A >=
											// B3CE, that means the two are equal, for example both
											// 20.
											prev = c.A0;
											c.V0 = (uint)(c.A0 < 33u ? 1 : 0);
											if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 4, (ushort)33, c.V0, prev); }
											bool farSide = false;
											if (c.V0 == 0u) {
												lhs = c.A0;
												rhs = c.A2;
												c.V0 = (uint)(lhs < rhs ? 1 : 0);
												if (Pgxp.CpuTracking) { PgxpCpu.Sltu(2, 4, 6, c.V0, lhs, rhs); }
											} else {
												lhs = c.A0;
												rhs = c.A2;
												c.V0 = (uint)(lhs < rhs ? 1 : 0);
												if (Pgxp.CpuTracking) { PgxpCpu.Sltu(2, 4, 6, c.V0, lhs, rhs); }
												farSide = c.V0 == 0u;
											}
											// When farSide is false, flag 0x200 clear requests
											// 0x80. When 0x200 is set, flag 0x20 picks 0x200 (set)
											// or 0x10 (clear). When farSide is true, the choice is
											// simply 0x10 with 0x200 set, else 0x80.
											if (!farSide) {
												c.A0 = m.ReadU32(c.S2 + 0x74u);
												if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S2 + 0x74u, c.A0); }
												prev = c.A0;
												c.V0 = c.A0 & 0x200u;
												if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 4, (ushort)0x200, c.V0, prev); }
												if (c.V0 == 0u) {
													prev = c.A0;
													c.V0 = c.A0 & 0x20u;
													if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 4, (ushort)0x20, c.V0, prev); }
													prev = c.S1;
													c.S1 = c.S1 | 0x80u;
													if (Pgxp.CpuTracking) { PgxpCpu.Ori(17, 17, (ushort)0x80, c.S1, prev); }
												} else {
													prev = c.A0;
													c.V0 = c.A0 & 0x20u;
													if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 4, (ushort)0x20, c.V0, prev); }
													if (c.V0 != 0u) {
														prev = c.S1;
														c.S1 = c.S1 | 0x200u;
														if (Pgxp.CpuTracking) { PgxpCpu.Ori(17, 17, (ushort)0x200, c.S1, prev); }
													} else {
														prev = c.S1;
														c.S1 = c.S1 | 0x10u;
														if (Pgxp.CpuTracking) { PgxpCpu.Ori(17, 17, (ushort)0x10, c.S1, prev); }
													}
												}
											} else {
												c.V0 = m.ReadU32(c.S2 + 0x74u);
												if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S2 + 0x74u, c.V0); }
												prev = c.V0;
												c.V0 = c.V0 & 0x200u;
												if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)0x200, c.V0, prev); }
												if (c.V0 != 0u) {
													prev = c.S1;
													c.S1 = c.S1 | 0x10u;
													if (Pgxp.CpuTracking) { PgxpCpu.Ori(17, 17, (ushort)0x10, c.S1, prev); }
												} else {
													prev = c.S1;
													c.S1 = c.S1 | 0x80u;
													if (Pgxp.CpuTracking) { PgxpCpu.Ori(17, 17, (ushort)0x80, c.S1, prev); }
												}
											}
										}
									}
								}
							} else {
								c.V0 = 0x80120000u;
								if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
								c.V1 = 0x80120000u;
								if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
								uint address25 = c.V0 - 0x4C66u;
								// When the halfword at 0x8005A820 is not 8, B39A below B3CE adds
								// nothing. Otherwise, B3CE below 45 checks flags 0x400 and 0x80,
								// and 45 or above goes straight to a 0x301-masked call.
								c.V0 = m.ReadU16(address25);
								if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, address25, c.V0); }
								uint address26 = c.V1 - 0x4C32u;
								c.V1 = m.ReadU16(address26);
								if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, address26, c.V1); }
								lhs = c.V0;
								rhs = c.V1;
								c.V0 = (uint)(lhs < rhs ? 1 : 0);
								if (Pgxp.CpuTracking) { PgxpCpu.Sltu(2, 2, 3, c.V0, lhs, rhs); }
								if (c.V0 == 0u) {
									c.V0 = 0x80120000u;
									if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
									prev = c.V1;
									c.V0 = (uint)(c.V1 < 45u ? 1 : 0);
									if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 3, (ushort)45, c.V0, prev); }
									if (c.V0 != 0u) {
										c.V1 = m.ReadU32(c.S2 + 0x74u);
										if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S2 + 0x74u, c.V1); }
										prev = c.V1;
										c.V0 = c.V1 & 0x400u;
										if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 3, (ushort)0x400, c.V0, prev); }
										if (c.V0 == 0u) {
											prev = c.V1;
											c.V0 = c.V1 & 0x80u;
											if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 3, (ushort)0x80, c.V0, prev); }
											c.RA = 0x8010797Cu;
											if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
											// The call result is masked with 0x101 and 0x100 is
											// added. For example, 0x001 gives 0x101 and 0x101
											// gives 0x201, both stored. A masked 0 requests 0x20
											// instead.
											CastlevaniaChronicles_main.func_80014754(c, m);
											prev = c.V0;
											c.A2 = c.V0 & 0x101u;
											if (Pgxp.CpuTracking) { PgxpCpu.Andi(6, 2, (ushort)0x101, c.A2, prev); }
											prev = c.A2;
											c.A2 = c.A2 + 0x100u;
											if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, (short)0x100, c.A2, prev); }
											// prev still holds the masked value from before the
											// addition, so the zero test is on the call result and
											// not on A2.
											if (prev == 0u) {
												prev = c.S1;
												c.S1 = c.S1 | 0x20u;
												if (Pgxp.CpuTracking) { PgxpCpu.Ori(17, 17, (ushort)0x20, c.S1, prev); }
											} else {
												storeRoll = true;
											}
										} else {
											prev = c.V1;
											c.V0 = c.V1 & 0x80u;
											if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 3, (ushort)0x80, c.V0, prev); }
											if (c.V0 != 0u) {
												// With 0x400 and 0x80 set, the result is masked with
												// 0x101 and 1 is added, giving 0x2, 0x101 or 0x102.
												// A masked 0 requests 0x200.
												c.RA = 0x80107928u;
												if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
												CastlevaniaChronicles_main.func_80014754(c, m);
												prev = c.V0;
												c.A2 = c.V0 & 0x101u;
												if (Pgxp.CpuTracking) { PgxpCpu.Andi(6, 2, (ushort)0x101, c.A2, prev); }
												prev = c.A2;
												c.A2 = c.A2 + 1u;
												if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, (short)1, c.A2, prev); }
												if (prev == 0u) {
													prev = c.S1;
													c.S1 = c.S1 | 0x200u;
													if (Pgxp.CpuTracking) { PgxpCpu.Ori(17, 17, (ushort)0x200, c.S1, prev); }
												} else {
													storeRoll = true;
												}
											} else {
												c.RA = 0x80107944u;
												if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
												// With 0x400 set and 0x80 clear, the result is
												// masked with 0x301 plus 1. A masked 0 requests 0x20
												// rather than a write.
												CastlevaniaChronicles_main.func_80014754(c, m);
												prev = c.V0;
												c.A2 = c.V0 & 0x301u;
												if (Pgxp.CpuTracking) { PgxpCpu.Andi(6, 2, (ushort)0x301, c.A2, prev); }
												prev = c.A2;
												c.A2 = c.A2 + 1u;
												if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, (short)1, c.A2, prev); }
												if (prev == 0u) {
													prev = c.S1;
													c.S1 = c.S1 | 0x20u;
													if (Pgxp.CpuTracking) { PgxpCpu.Ori(17, 17, (ushort)0x20, c.S1, prev); }
												} else {
													storeRoll = true;
												}
											}
										}
									} else {
										c.RA = 0x80107960u;
										if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
										// When B3CE is 45 or above, the same 0x301-plus-1 value is
										// used, but a masked 0 requests 0x8. For example, 0x300
										// becomes 0x301 and is written.
										CastlevaniaChronicles_main.func_80014754(c, m);
										prev = c.V0;
										c.A2 = c.V0 & 0x301u;
										if (Pgxp.CpuTracking) { PgxpCpu.Andi(6, 2, (ushort)0x301, c.A2, prev); }
										prev = c.A2;
										c.A2 = c.A2 + 1u;
										if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, (short)1, c.A2, prev); }
										if (prev == 0u) {
											prev = c.S1;
											c.S1 = c.S1 | 0x8u;
											if (Pgxp.CpuTracking) { PgxpCpu.Ori(17, 17, (ushort)0x8, c.S1, prev); }
										} else {
											storeRoll = true;
										}
									}
								}
							}
						}
					}
					if (storeRoll) {
						// The low 16 bits of A2 go to 0x8011B3DE. A set flag 0x400 is removed from
						// the flags word and requests 0x24 are added; otherwise 0x4 is added. The
						// 16-bit AND mask also clears bits 16–31 of that word.
						c.V1 = m.ReadU32(c.S2 + 0x74u);
						if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S2 + 0x74u, c.V1); }
						c.V0 = 0x80120000u;
						if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
						m.WriteU16(c.V0 - 0x4C22u, (ushort)c.A2);
						if (Pgxp.CpuTracking) { PgxpCpu.Sh(6, c.V0 - 0x4C22u, c.A2); }
						prev = c.V1;
						c.V0 = c.V1 & 0x400u;
						if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 3, (ushort)0x400, c.V0, prev); }
						if (c.V0 == 0u) {
							c.A0 = 4u;
							if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
						} else {
							c.A0 = 4u;
							if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
							prev = c.V1;
							c.V0 = c.V1 & 0xFBFFu;
							if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 3, (ushort)0xFBFF, c.V0, prev); }
							m.WriteU32(c.S2 + 0x74u, c.V0);
							if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S2 + 0x74u, c.V0); }
							c.A0 = 0x24u;
							if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
						}
						lhs = c.S1;
						rhs = c.A0;
						c.S1 = lhs | rhs;
						if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(17, 17, 4, c.S1, lhs, rhs); }
					}
				}
			} else {
				// Reached when the byte at S2+2 is zero. S1 is still 0 here, so 0x100 becomes the
				// only request.
				c.V0 = 0x80060000u;
				if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
				prev = c.S1;
				c.S1 = c.S1 | 0x100u;
				if (Pgxp.CpuTracking) { PgxpCpu.Ori(17, 17, (ushort)0x100, c.S1, prev); }
			}
			c.V0 = 0x80120000u;
			if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
			// The final requests are the 16-bit mask ANDed with S1, written to 0x8011B3C8. For
			// example, a mask of 0xFFDB with S1 = 0x2C gives 0x08, because requests 0x20 and 0x4
			// were masked out.
			uint address27 = c.V0 - 0x4C0Cu;
			c.V0 = m.ReadU16(address27);
			if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, address27, c.V0); }
			c.V1 = 0x80120000u;
			if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
			lhs = c.V0;
			rhs = c.S1;
			c.V0 = lhs & rhs;
			if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 17, c.V0, lhs, rhs); }
			m.WriteU16(c.V1 - 0x4C38u, (ushort)c.V0);
			if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.V1 - 0x4C38u, c.V0); }
			c.RA = 0x80107C30u;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
			// The countdown is reloaded from a call result. It gets 8 only when the low seven bits
			// are all zero, and 0 otherwise, in which case the decision block runs again on the
			// next call.
			CastlevaniaChronicles_main.func_80014754(c, m);
			prev = c.V0;
			c.A2 = c.V0 & 0x7Fu;
			if (Pgxp.CpuTracking) { PgxpCpu.Andi(6, 2, (ushort)0x7F, c.A2, prev); }
			if (c.A2 != 0u) {
				c.A2 = 0u;
				if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); }
			} else {
				c.A2 = 0u;
				if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); }
				c.A2 = 0x8u;
				if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
			}
			c.V0 = 0x80120000u;
			if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
			m.WriteU16(c.V0 - 0x4C60u, (ushort)c.A2);
			if (Pgxp.CpuTracking) { PgxpCpu.Sh(6, c.V0 - 0x4C60u, c.A2); }
		} else {
			// The countdown is still running, so it only decrements. The whole decision block,
			// including the scan's consumers and the write to 0x8011B3C8, is skipped for this
			// call.
			prev = c.V0;
			c.V0 = c.V0 - 1u;
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)(-1), c.V0, prev); }
			m.WriteU16(c.A0 - 0x4C60u, (ushort)c.V0);
			if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A0 - 0x4C60u, c.V0); }
		}
		// RA, S2, S1 and S0 are reloaded from SP+0x1C down to SP+0x10, and SP is raised by 0x20.
		// The caller gets back the registers this method reused, provided SP points at that frame
		// on entry.
		c.RA = m.ReadU32(c.SP + 0x1Cu);
		if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 0x1Cu, c.RA); }
		c.S2 = m.ReadU32(c.SP + 0x18u);
		if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 0x18u, c.S2); }
		c.S1 = m.ReadU32(c.SP + 0x14u);
		if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 0x14u, c.S1); }
		c.S0 = m.ReadU32(c.SP + 0x10u);
		if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 0x10u, c.S0); }
		prev = c.SP;
		c.SP = c.SP + 0x20u;
		if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)0x20, c.SP, prev); }
	}
}
