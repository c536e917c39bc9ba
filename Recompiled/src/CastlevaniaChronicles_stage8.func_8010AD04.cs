/*
 * Draws seven 16-by-16 sprites for one of six rows of a table on the stack. It first copies 14
 * bytes from the address in V1 to the address in A0 and calls func_80028638 with arguments from
 * the object at S0. It then picks a row from the byte at S0+9 and loops seven times. Each pass
 * reads a three-byte entry and fills the sprite record at SP+16, which GsSortFastSprite then
 * receives. At the end it restores the callee-saved registers and the return address, and pops the
 * stack frame.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage8 {

	#region func_8010AD04_stage8

	// Symbol: func_8010AD04_stage8
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_8010AD04_stage8(CpuContext c, IMemory m) {
		// The concrete PSMemory type is needed for the left/right partial-word accessors used in
		// the copy below.
		PSMemory ps1Memory = (PSMemory) m;
		uint v109;

		// Each ReadWordLeft/ReadWordRight pair merges the two halves of an unaligned 32-bit word
		// into T1, T2 or T3. The writes below use the same pairs, so neither address needs word
		// alignment. Bytes 0 to 11 move this way.
		c.T1 = ps1Memory.ReadWordLeft(c.T1, c.V1 + 3);
		// When PGXP tracking is on, every register or memory change is mirrored to the tracker.
		// Plain loads mark their target register as untracked.
		if (Pgxp.CpuTracking) {
			PgxpCpu.Invalidate(9);
		}

		c.T1 = ps1Memory.ReadWordRight(c.T1, c.V1);
		if (Pgxp.CpuTracking) {
			PgxpCpu.Invalidate(9);
		}

		c.T2 = ps1Memory.ReadWordLeft(c.T2, c.V1 + 7);
		if (Pgxp.CpuTracking) {
			PgxpCpu.Invalidate(10);
		}

		c.T2 = ps1Memory.ReadWordRight(c.T2, c.V1 + 4);
		if (Pgxp.CpuTracking) {
			PgxpCpu.Invalidate(10);
		}

		c.T3 = ps1Memory.ReadWordLeft(c.T3, c.V1 + 11);
		if (Pgxp.CpuTracking) {
			PgxpCpu.Invalidate(11);
		}

		c.T3 = ps1Memory.ReadWordRight(c.T3, c.V1 + 8);
		if (Pgxp.CpuTracking) {
			PgxpCpu.Invalidate(11);
		}

		// Bytes 12 and 13 are copied one at a time. The sign extension from the sbyte cast has no
		// effect, because only the low byte is stored again.
		c.T4 = (uint) (sbyte) ps1Memory.ReadU8(c.V1 + 12);
		if (Pgxp.CpuTracking) {
			PgxpCpu.Invalidate(12);
		}

		ps1Memory.WriteWordLeft(c.A0 + 3, c.T1);
		if (Pgxp.CpuTracking) {
			PgxpCpu.InvalidateMem(c.A0 + 3, c.T1);
		}

		ps1Memory.WriteWordRight(c.A0, c.T1);
		if (Pgxp.CpuTracking) {
			PgxpCpu.InvalidateMem(c.A0, c.T1);
		}

		ps1Memory.WriteWordLeft(c.A0 + 7, c.T2);
		if (Pgxp.CpuTracking) {
			PgxpCpu.InvalidateMem(c.A0 + 7, c.T2);
		}

		ps1Memory.WriteWordRight(c.A0 + 4, c.T2);
		if (Pgxp.CpuTracking) {
			PgxpCpu.InvalidateMem(c.A0 + 4, c.T2);
		}

		ps1Memory.WriteWordLeft(c.A0 + 11, c.T3);
		if (Pgxp.CpuTracking) {
			PgxpCpu.InvalidateMem(c.A0 + 11, c.T3);
		}

		ps1Memory.WriteWordRight(c.A0 + 8, c.T3);
		if (Pgxp.CpuTracking) {
			PgxpCpu.InvalidateMem(c.A0 + 8, c.T3);
		}

		ps1Memory.WriteU8(c.A0 + 12, (byte) c.T4);
		if (Pgxp.CpuTracking) {
			PgxpCpu.InvalidateMem(c.A0 + 12, c.T4);
		}

		c.T1 = (uint) (sbyte) ps1Memory.ReadU8(c.V1 + 13);
		if (Pgxp.CpuTracking) {
			PgxpCpu.Invalidate(9);
		}

		ps1Memory.WriteU8(c.A0 + 13, (byte) c.T1);
		if (Pgxp.CpuTracking) {
			PgxpCpu.InvalidateMem(c.A0 + 13, c.T1);
		}

		// Arguments for func_80028638: two words from the object at S0 (offsets 88 and 92), plus
		// SP+228 in A3. The loop later reads the halfword at SP+228.
		c.A0 = ps1Memory.ReadU32(c.S0 + 88);
		if (Pgxp.CpuTracking) {
			PgxpCpu.Lw(4, c.S0 + 88, c.A0);
		}

		c.A1 = ps1Memory.ReadU32(c.S0 + 92);
		if (Pgxp.CpuTracking) {
			PgxpCpu.Lw(5, c.S0 + 92, c.A1);
		}

		v109 = c.SP;
		c.A3 = c.SP + 228;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Addi(7, 29, unchecked((short) 228), c.A3, v109);
		}

		// RA is set to the address just after the call, as the original jump-and-link would leave
		// it.
		c.RA = 0x8010ad58;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Const(31, c.RA);
		}

		CastlevaniaChronicles_main.func_80028638(c, m);

		// The row index is an unsigned byte, so the signed compare against 6 only separates 0–5
		// from 6–255. For example, a value of 9 falls back to row 0.
		c.A1 = ps1Memory.ReadU8(c.S0 + 9);
		if (Pgxp.CpuTracking) {
			PgxpCpu.Invalidate(5);
		}

		uint a1 = c.A1;
		c.V0 = (int) c.A1 < 6 ? 1u : 0;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Slti(2, 5, 6, c.V0, a1);
		}

		// Both branches store 64 in V0, and only the out-of-range branch also clears A1.
		if (c.V0 != 0) {
			c.V0 = 64;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Const(2, c.V0);
			}
		} else {
			c.V0 = 64;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Const(2, c.V0);
			}

			c.A1 = 0;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Move(5, 0, c.A1);
			}
		}

		// The word at SP+16 is the first field of the sprite record, and it stays 64 for all seven
		// sprites.
		ps1Memory.WriteU32(c.SP + 16, c.V0);
		if (Pgxp.CpuTracking) {
			PgxpCpu.Sw(2, c.SP + 16, c.V0);
		}

		c.S4 = 0;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Move(20, 0, c.S4);
		}

		uint v98 = c.SP;
		c.S3 = c.SP + 96;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Addi(19, 29, unchecked((short) 96), c.S3, v98);
		}

		// These shifts and adds compute S5 = 21*A1, because each row holds seven three-byte
		// entries. For A1 = 2: 2<<2 = 8, 8+2 = 10, 10<<2 = 40, 40+2 = 42.
		uint a1_2 = c.A1;
		c.V0 = c.A1 << 2;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Sll(2, 5, 2, c.V0, a1_2);
		}

		uint v3 = c.V0;
		uint t1_2 = c.A1;
		c.V0 = v3 + t1_2;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Add(2, 2, 5, c.V0, v3, t1_2);
		}

		uint v4 = c.V0;
		c.V0 = c.V0 << 2;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Sll(2, 2, 2, c.V0, v4);
		}

		uint a1_3 = c.V0;
		uint v6 = c.A1;
		c.S5 = a1_3 + v6;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Add(21, 2, 5, c.S5, a1_3, v6);
		}

		// S1 and S2 are offsets of byte 0 and byte 2 of the current entry within the table at
		// SP+96. S0 counts 0, 3, 6… to reach byte 1 through S5+1+S0.
		c.S2 = c.S5 + 2;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Addi(18, 21, unchecked((short) 2), c.S2, c.S5);
		}

		c.S1 = c.S5;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Move(17, 21, c.S1);
		}

		c.S0 = c.S4;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Move(16, 20, c.S0);
		}
		uint v0 = c.SP;

		c.A0 = c.SP + 16;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Addi(4, 29, unchecked((short) 16), c.A0, v0);
		}

		// Interrupts are polled once per pass. A0 must point at the sprite record (SP+16) on
		// entry, so it is reset after each call.
		while (true) {
			Interrupts.Poll(c, m);
			c.A1 = c.S6;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Move(5, 22, c.A1);
			}

			// GsSortFastSprite gets the record in A0, S6 (unchanged in this loop) in A1, and 13 in
			// A2.
			c.A2 = 13;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Const(6, c.A2);
			}

			uint v1 = c.S3;
			uint s1 = c.S1;
			c.V0 = v1 + s1;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Add(2, 19, 17, c.V0, v1, s1);
			}

			uint s3 = c.S3;
			uint s2 = c.S2;
			c.T0 = s3 + s2;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Add(8, 19, 18, c.T0, s3, s2);
			}

			uint s4 = c.S2;
			c.S2 = c.S2 + 3;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Addi(18, 18, unchecked((short) 3), c.S2, s4);
			}

			// Byte 0 of the entry indexes a second table at SP+56 with three-byte elements. V1
			// becomes SP+56 + 3*index.
			c.V1 = ps1Memory.ReadU8(c.V0);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Invalidate(3);
			}

			uint v7 = c.S1;
			c.S1 = c.S1 + 3;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Addi(17, 17, unchecked((short) 3), c.S1, v7);
			}

			uint v1_2 = c.V1;
			c.V0 = c.V1 << 1;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sll(2, 3, 1, c.V0, v1_2);
			}

			uint v6_2 = c.V0;
			uint v8 = c.V1;
			c.V0 = v6_2 + v8;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Add(2, 2, 3, c.V0, v6_2, v8);
			}

			uint v16 = c.SP;
			c.V1 = c.SP + 56;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Addi(3, 29, unchecked((short) 56), c.V1, v16);
			}

			uint v3_2 = c.V1;
			uint v6_3 = c.V0;
			c.V1 = v3_2 + v6_3;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Add(3, 3, 2, c.V1, v3_2, v6_3);
			}

			// That element supplies three values: byte 2 goes to the halfword at SP+28, byte 0 to
			// SP+30, and byte 1 to SP+31.
			c.A3 = ps1Memory.ReadU8(c.V1 + 2);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Invalidate(7);
			}

			// The halfwords at SP+32 and SP+34 are set to 992 and 8 on every pass.
			c.V0 = 992;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Const(2, c.V0);
			}

			ps1Memory.WriteU16(c.SP + 32, (ushort) c.V0);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sh(2, c.SP + 32, c.V0);
			}

			c.V0 = 8;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Const(2, c.V0);
			}

			ps1Memory.WriteU16(c.SP + 34, (ushort) c.V0);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sh(2, c.SP + 34, c.V0);
			}

			ps1Memory.WriteU16(c.SP + 28, (ushort) c.A3);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sh(7, c.SP + 28, c.A3);
			}

			c.V0 = ps1Memory.ReadU8(c.V1);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Invalidate(2);
			}

			uint s4_2 = c.S4;
			c.S4 = c.S4 + 1;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Addi(20, 20, unchecked((short) 1), c.S4, s4_2);
			}

			ps1Memory.WriteU8(c.SP + 30, (byte) c.V0);
			if (Pgxp.CpuTracking) {
				PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
			}

			uint a1_4 = c.S5;
			c.V0 = c.S5 + 1;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Addi(2, 21, unchecked((short) 1), c.V0, a1_4);
			}

			uint s0_2 = c.S0;
			uint v8_2 = c.V0;
			c.V0 = s0_2 + v8_2;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Add(2, 16, 2, c.V0, s0_2, v8_2);
			}

			c.V1 = ps1Memory.ReadU8(c.V1 + 1);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Invalidate(3);
			}

			uint s3_2 = c.S3;
			uint v8_3 = c.V0;
			c.V0 = s3_2 + v8_3;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Add(2, 19, 2, c.V0, s3_2, v8_3);
			}

			ps1Memory.WriteU8(c.SP + 31, (byte) c.V1);
			if (Pgxp.CpuTracking) {
				PgxpCpu.InvalidateMem(c.SP + 31, c.V1);
			}

			c.V1 = ps1Memory.ReadU8(c.V0);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Invalidate(3);
			}

			// The halfword at offset 4 of the record is the halfword at SP+224 minus byte 1 of the
			// entry. For example, 160 - 20 = 140.
			c.V0 = ps1Memory.ReadU16(c.SP + 224);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lh(2, c.SP + 224, c.V0);
			}

			uint s0_3 = c.S0;
			c.S0 = c.S0 + 3;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Addi(16, 16, unchecked((short) 3), c.S0, s0_3);
			}

			uint v2 = c.V0;
			uint v8_4 = c.V1;
			c.V0 = v2 - v8_4;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sub(2, 2, 3, c.V0, v2, v8_4);
			}

			ps1Memory.WriteU16(c.SP + 20, (ushort) c.V0);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sh(2, c.SP + 20, c.V0);
			}

			c.V1 = ps1Memory.ReadU8(c.T0);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Invalidate(3);
			}

			// The halfwords at offsets 8 and 10 of the record are both 16.
			c.V0 = 16;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Const(2, c.V0);
			}

			ps1Memory.WriteU16(c.SP + 24, (ushort) c.V0);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sh(2, c.SP + 24, c.V0);
			}

			ps1Memory.WriteU16(c.SP + 26, (ushort) c.V0);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sh(2, c.SP + 26, c.V0);
			}

			// The halfword at offset 6 is the halfword at SP+228 plus byte 2 of the entry minus
			// 64. For example, 100 + (70 - 64) = 106, and a byte below 64 moves the sprite upward.
			c.V0 = ps1Memory.ReadU16(c.SP + 228);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lh(2, c.SP + 228, c.V0);
			}

			uint v1_3 = c.V1;
			c.V1 = c.V1 - 64;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Addi(3, 3, unchecked((short) -64), c.V1, v1_3);
			}

			uint v2_2 = c.V0;
			uint v3_3 = c.V1;
			c.V0 = v2_2 + v3_3;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Add(2, 2, 3, c.V0, v2_2, v3_3);
			}

			ps1Memory.WriteU16(c.SP + 22, (ushort) c.V0);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sh(2, c.SP + 22, c.V0);
			}

			c.RA = 0x8010ae38;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Const(31, c.RA);
			}

			// S4 was already incremented before this call, so the test below counts completed
			// sprites.
			CastlevaniaChronicles_main.GsSortFastSprite(c, m);

			uint s4_3 = c.S4;
			// The test runs after the call, so passes run for S4 = 1 through 7 and draw exactly
			// seven sprites per row.
			c.V0 = (int) c.S4 < 7 ? 1u : 0;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Slti(2, 20, 7, c.V0, s4_3);
			}

			if (c.V0 == 0) {
				break;
			}
			uint v0_2 = c.SP;

			c.A0 = c.SP + 16;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Addi(4, 29, unchecked((short) 16), c.A0, v0_2);
			}
		}
		uint v0_3 = c.SP;

		c.A0 = c.SP + 16;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Addi(4, 29, unchecked((short) 16), c.A0, v0_3);
		}

		// The epilogue reloads RA and S0–S6 from the saved slots at SP+232 through SP+260. This
		// restores the caller's values of the registers the loop used.
		c.RA = ps1Memory.ReadU32(c.SP + 260);
		if (Pgxp.CpuTracking) {
			PgxpCpu.Lw(31, c.SP + 260, c.RA);
		}

		c.S6 = ps1Memory.ReadU32(c.SP + 256);
		if (Pgxp.CpuTracking) {
			PgxpCpu.Lw(22, c.SP + 256, c.S6);
		}

		c.S5 = ps1Memory.ReadU32(c.SP + 252);
		if (Pgxp.CpuTracking) {
			PgxpCpu.Lw(21, c.SP + 252, c.S5);
		}

		c.S4 = ps1Memory.ReadU32(c.SP + 248);
		if (Pgxp.CpuTracking) {
			PgxpCpu.Lw(20, c.SP + 248, c.S4);
		}

		c.S3 = ps1Memory.ReadU32(c.SP + 244);
		if (Pgxp.CpuTracking) {
			PgxpCpu.Lw(19, c.SP + 244, c.S3);
		}

		c.S2 = ps1Memory.ReadU32(c.SP + 240);
		if (Pgxp.CpuTracking) {
			PgxpCpu.Lw(18, c.SP + 240, c.S2);
		}

		c.S1 = ps1Memory.ReadU32(c.SP + 236);
		if (Pgxp.CpuTracking) {
			PgxpCpu.Lw(17, c.SP + 236, c.S1);
		}

		c.S0 = ps1Memory.ReadU32(c.SP + 232);
		if (Pgxp.CpuTracking) {
			PgxpCpu.Lw(16, c.SP + 232, c.S0);
		}
		uint v0_5 = c.SP;

		// Adding 264 releases the whole frame, including the tables at SP+56 and SP+96 and the
		// sprite record.
		c.SP = c.SP + 264;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Addi(29, 29, unchecked((short) 264), c.SP, v0_5);
		}
	}

	#endregion
}
