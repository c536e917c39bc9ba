/*
 * Updates a small state machine held in globals near 0x8011B3B2 and in a structure addressed by
 * register S1. It works on an emulated CPU context and memory, and mirrors each register or memory
 * step to the Pgxp tracker when CpuTracking is on. If the halfword at 0x8011B3B2 is nonzero, or
 * the signed halfword at 0x8011B3CE is 160 or more, only the common tail runs: it clears
 * 0x8011B3C8 and calls func_8010A6D4. Otherwise one of two setup blocks fills in counters, a table
 * pointer and the first table entry, and adjusts flag bits in the word at S1+116. Which block runs
 * depends on that signed value, on bit 0 returned by func_80014754 and on bit 0x200 of the flag
 * word.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;
using static RecompOne.Runtime.Pgxp.Pgxp;
using RecompOne.Runtime.Pgxp;
using CastlevaniaChronicles_main = Recompiled.CastlevaniaChronicles_main;
namespace Recompiled {
	public static partial class CastlevaniaChronicles_stage5 {
	/// <summary>
	/// Expects S1 to hold the address of the structure whose fields at offsets 6, 86, 96 and 116
	/// are read and written. It returns nothing; results are left in memory and registers.
	/// NoInlining keeps it a separate call frame.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_8010823C(CpuContext c, IMemory m) {
			// The cast throws InvalidCastException if m is not a PSMemory.
			var p = (PSMemory)m;

			// 2148663296 is 0x80120000. Each global below is that base minus an offset, for
			// example 0x80120000 - 19534 = 0x8011B3B2.
			c.V0 = 2148663296u;
			if (CpuTracking) PgxpCpu.Lui(2, c.V0);
			// Pending interrupts are polled once on entry, before any memory access.
			Interrupts.Poll(c, m);
			var address = c.V0 - 19534u;
			// ReadU16 zero-extends, which has no effect because only a zero test follows. A
			// nonzero value skips all setup. The block that sets bit 0x8000 can store 64 here, so
			// later calls take the short path until something clears it.
			c.V0 = p.ReadU16(address);
			if (CpuTracking) PgxpCpu.Lh(2, address, c.V0);
			if ((int)c.V0 != 0) {
				c.V0 = 2148663296u;
				if (CpuTracking) PgxpCpu.Lui(2, c.V0);
			} else {
				c.V0 = 2148663296u;
				if (CpuTracking) PgxpCpu.Lui(2, c.V0);
				c.V0 = 2148663296u;
				if (CpuTracking) PgxpCpu.Lui(2, c.V0);
				// This halfword is sign-extended, so raw values 0x8000 to 0xFFFF become negative.
				// For example, 0xFFFF reads as -1, passes both the below-160 and below-65 tests,
				// and reaches the block that writes 10.
				c.V1 = unchecked((uint)(short)p.ReadU16(c.V0 - 19506u));
				if (CpuTracking) PgxpCpu.Lh(3, c.V0 - 19506u, c.V1);
				var temp_d3 = c.V1;
				c.V0 = ((int)c.V1 < 160) ? 1u : 0u;
				if (CpuTracking) PgxpCpu.Slti(2, 3, 160, c.V0, temp_d3);
				// Values of 160 and above take this branch. It computes the below-65 result but
				// stores nothing, so only the tail runs.
				if ((int)c.V0 == 0) {
					var temp_d4b = c.V1;
					c.V0 = ((int)c.V1 < 65) ? 1u : 0u;
					if (CpuTracking) PgxpCpu.Slti(2, 3, 65, c.V0, temp_d4b);
				} else {
					var temp_d4 = c.V1;
					c.V0 = ((int)c.V1 < 65) ? 1u : 0u;
					if (CpuTracking) PgxpCpu.Slti(2, 3, 65, c.V0, temp_d4);
					// flagSet chooses between the two setup blocks. When false, the block that
					// writes 10 runs. When true, the block that writes 7 runs.
					var flagSet = false;
					// Only values from 65 to 159 call func_80014754. RA is set to the return
					// address first, as a call would do.
					if ((int)c.V0 == 0) {
						c.RA = 0x80108278u;
						if (CpuTracking) PgxpCpu.Const(31, c.RA);
						CastlevaniaChronicles_main.func_80014754(c, m);
						var temp_d5 = c.V0;
						c.V0 = c.V0 & 1;
						if (CpuTracking) PgxpCpu.Andi(2, 2, 1, c.V0, temp_d5);
						// When bit 0 of the result is 0 and bit 0x200 of the flag word is set, the
						// flag word gets bit 0x100 stored and flagSet becomes true. When bit 0x200
						// is clear, the OR result is computed but not stored.
						if ((int)c.V0 == 0) {
							c.V1 = p.ReadU32(c.S1 + 116u);
							if (CpuTracking) PgxpCpu.Lw(3, c.S1 + 116u, c.V1);
							var temp_d6 = c.V1;
							c.V0 = c.V1 & 512;
							if (CpuTracking) PgxpCpu.Andi(2, 3, 512, c.V0, temp_d6);
							if ((int)c.V0 == 0) {
								var temp_d7 = c.V1;
								c.V0 = c.V1 | 256;
								if (CpuTracking) PgxpCpu.Ori(2, 3, 256, c.V0, temp_d7);
							} else {
								var temp_d7b = c.V1;
								c.V0 = c.V1 | 256;
								if (CpuTracking) PgxpCpu.Ori(2, 3, 256, c.V0, temp_d7b);
								p.WriteU32(c.S1 + 116u, c.V0);
								if (CpuTracking) PgxpCpu.Sw(2, c.S1 + 116u, c.V0);
								flagSet = true;
							}
						}
					}
					// This block sets bit 0x8000 of the flag word before the second call to
					// func_80014754. That call's bit 0 then decides whether 64 is written to
					// 0x8011B3B2.
					if (!flagSet) {
						c.V0 = p.ReadU32(c.S1 + 116u);
						if (CpuTracking) PgxpCpu.Lw(2, c.S1 + 116u, c.V0);
						var temp_d8 = c.V0;
						c.V0 = c.V0 | 32768;
						if (CpuTracking) PgxpCpu.Ori(2, 2, 32768, c.V0, temp_d8);
						p.WriteU32(c.S1 + 116u, c.V0);
						if (CpuTracking) PgxpCpu.Sw(2, c.S1 + 116u, c.V0);
						c.RA = 0x801082B4u;
						if (CpuTracking) PgxpCpu.Const(31, c.RA);
						CastlevaniaChronicles_main.func_80014754(c, m);
						var temp_d9 = c.V0;
						c.V0 = c.V0 & 1;
						if (CpuTracking) PgxpCpu.Andi(2, 2, 1, c.V0, temp_d9);
						if ((int)c.V0 == 0) {
							c.V0 = 2148663296u;
							if (CpuTracking) PgxpCpu.Lui(2, c.V0);
						} else {
							c.V0 = 2148663296u;
							if (CpuTracking) PgxpCpu.Lui(2, c.V0);
							// Re-reads the flag word. The AND with 0x7FFF clears the bit 0x8000
							// set just above, along with every higher bit.
							c.V1 = p.ReadU32(c.S1 + 116u);
							if (CpuTracking) PgxpCpu.Lw(3, c.S1 + 116u, c.V1);
							c.A0 = 64u;
							if (CpuTracking) PgxpCpu.Const(4, c.A0);
							p.WriteU16(c.V0 - 19534u, (ushort)c.A0);
							if (CpuTracking) PgxpCpu.Sh(4, c.V0 - 19534u, c.A0);
							var temp_d10 = c.V1;
							c.V1 = c.V1 & 32767;
							if (CpuTracking) PgxpCpu.Andi(3, 3, 32767, c.V1, temp_d10);
							p.WriteU32(c.S1 + 116u, c.V1);
							if (CpuTracking) PgxpCpu.Sw(3, c.S1 + 116u, c.V1);
						}
						c.V0 = 2148663296u;
						if (CpuTracking) PgxpCpu.Lui(2, c.V0);
						c.V1 = 2148663296u;
						if (CpuTracking) PgxpCpu.Lui(3, c.V1);
						// Byte 0 goes to 0x8011B3E4, byte 10 to 0x8011B3E5, and halfword 10 to
						// 0x8011B3B6. The other setup block writes 7 into the same places.
						p.WriteU8(c.V0 - 19484u, (byte)0u);
						if (CpuTracking) PgxpCpu.InvalidateMem(c.V0 - 19484u, 0u);
						c.V0 = 10u;
						if (CpuTracking) PgxpCpu.Const(2, c.V0);
						p.WriteU8(c.V1 - 19483u, (byte)c.V0);
						if (CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 19483u, c.V0);
						c.V1 = 2148663296u;
						if (CpuTracking) PgxpCpu.Lui(3, c.V1);
						c.V0 = 10u;
						if (CpuTracking) PgxpCpu.Const(2, c.V0);
						p.WriteU16(c.V1 - 19530u, (ushort)c.V0);
						if (CpuTracking) PgxpCpu.Sh(2, c.V1 - 19530u, c.V0);
						c.V1 = 2148597760u;
						if (CpuTracking) PgxpCpu.Lui(3, c.V1);
						var temp_a0 = c.V1;
						// 0x80110000 - 6640 = 0x8010E610. This table address is stored as a word
						// at 0x8011B3BC and read back below.
						c.V0 = c.V1 - 6640;
						if (CpuTracking) PgxpCpu.Addi(2, 3, -6640, c.V0, temp_a0);
						c.A2 = 2148663296u;
						if (CpuTracking) PgxpCpu.Lui(6, c.A2);
						c.A1 = 2148663296u;
						if (CpuTracking) PgxpCpu.Lui(5, c.A1);
						p.WriteU32(c.A2 - 19524u, c.V0);
						if (CpuTracking) PgxpCpu.Sw(2, c.A2 - 19524u, c.V0);
						c.V0 = p.ReadU32(c.S1 + 116u);
						if (CpuTracking) PgxpCpu.Lw(2, c.S1 + 116u, c.V0);
						// A0 holds 6, which is stored to 0x8011B3C4 whichever way the bit-7 test
						// goes.
						c.A0 = 6u;
						if (CpuTracking) PgxpCpu.Const(4, c.A0);
						p.WriteU32(c.S1 + 96u, 0u);
						if (CpuTracking) PgxpCpu.Sw(0, c.S1 + 96u, 0);
						// Resets the index halfword at 0x8011B3F6 to 0 and clears S1+96 just
						// before it.
						p.WriteU16(c.A1 - 19466u, (ushort)0u);
						if (CpuTracking) PgxpCpu.Sh(0, c.A1 - 19466u, 0);
						var temp_d11 = c.V0;
						c.V0 = c.V0 | 16;
						if (CpuTracking) PgxpCpu.Ori(2, 2, 16, c.V0, temp_d11);
						p.WriteU32(c.S1 + 116u, c.V0);
						if (CpuTracking) PgxpCpu.Sw(2, c.S1 + 116u, c.V0);
						// Bit 7 of the table's first byte decides whether the byte at S1+6 is
						// flipped.
						c.V0 = p.ReadU8(c.V1 - 6640u);
						if (CpuTracking) PgxpCpu.Invalidate(2);
						c.V1 = 2148663296u;
						if (CpuTracking) PgxpCpu.Lui(3, c.V1);
						var temp_d12 = c.V0;
						c.V0 = c.V0 & 128;
						if (CpuTracking) PgxpCpu.Andi(2, 2, 128, c.V0, temp_d12);
						if ((int)c.V0 == 0) {
							p.WriteU16(c.V1 - 19516u, (ushort)c.A0);
							if (CpuTracking) PgxpCpu.Sh(4, c.V1 - 19516u, c.A0);
						} else {
							p.WriteU16(c.V1 - 19516u, (ushort)c.A0);
							if (CpuTracking) PgxpCpu.Sh(4, c.V1 - 19516u, c.A0);
							c.V0 = p.ReadU8(c.S1 + 6u);
							if (CpuTracking) PgxpCpu.Invalidate(2);
							var temp_d13 = c.V0;
							// sltiu with 1 turns 0 into 1 and any nonzero byte into 0, so this is
							// a logical NOT of S1+6.
							c.V0 = ((int)c.V0 < 1) ? 1u : 0u;
							if (CpuTracking) PgxpCpu.Sltiu(2, 2, 1, c.V0, temp_d13);
							p.WriteU8(c.S1 + 6u, (byte)c.V0);
							if (CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 6u, c.V0);
						}
						// The entry address is the table pointer plus the index times 2. With the
						// index just zeroed this is 0x8010E610. Its byte goes to 0x8011B3B4, and
						// the byte at 0x8010E611 goes to 0x8011B3C2.
						c.V0 = unchecked((uint)(short)p.ReadU16(c.A1 - 19466u));
						if (CpuTracking) PgxpCpu.Lh(2, c.A1 - 19466u, c.V0);
						c.V1 = p.ReadU32(c.A2 - 19524u);
						if (CpuTracking) PgxpCpu.Lw(3, c.A2 - 19524u, c.V1);
						var temp_d14 = c.V0;
						c.V0 = c.V0 << 1;
						if (CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, temp_d14);
						var temp_d15 = c.V0;
						var temp_d16 = c.V1;
						c.V0 = temp_d15 + temp_d16;
						if (CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, temp_d15, temp_d16);
						c.A0 = p.ReadU8(c.V0);
						if (CpuTracking) PgxpCpu.Invalidate(4);
						c.V1 = 2148663296u;
						if (CpuTracking) PgxpCpu.Lui(3, c.V1);
						p.WriteU16(c.V1 - 19532u, (ushort)c.A0);
						if (CpuTracking) PgxpCpu.Sh(4, c.V1 - 19532u, c.A0);
						c.V1 = p.ReadU8(c.V0 + 1u);
						if (CpuTracking) PgxpCpu.Invalidate(3);
						c.V0 = 2148663296u;
						if (CpuTracking) PgxpCpu.Lui(2, c.V0);
						p.WriteU16(c.V0 - 19518u, (ushort)c.V1);
						if (CpuTracking) PgxpCpu.Sh(3, c.V0 - 19518u, c.V1);
					} else {
						c.V0 = 2148663296u;
						if (CpuTracking) PgxpCpu.Lui(2, c.V0);
						c.V1 = 2148663296u;
						if (CpuTracking) PgxpCpu.Lui(3, c.V1);
						p.WriteU8(c.V0 - 19484u, (byte)0u);
						if (CpuTracking) PgxpCpu.InvalidateMem(c.V0 - 19484u, 0u);
						c.V0 = 7u;
						if (CpuTracking) PgxpCpu.Const(2, c.V0);
						p.WriteU8(c.V1 - 19483u, (byte)c.V0);
						if (CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 19483u, c.V0);
						c.V1 = 2148663296u;
						if (CpuTracking) PgxpCpu.Lui(3, c.V1);
						c.V0 = 7u;
						if (CpuTracking) PgxpCpu.Const(2, c.V0);
						p.WriteU16(c.V1 - 19530u, (ushort)c.V0);
						if (CpuTracking) PgxpCpu.Sh(2, c.V1 - 19530u, c.V0);
						c.V0 = p.ReadU32(c.S1 + 116u);
						if (CpuTracking) PgxpCpu.Lw(2, c.S1 + 116u, c.V0);
						c.V1 = p.ReadU8(c.S1 + 6u);
						if (CpuTracking) PgxpCpu.Invalidate(3);
						var temp_d17 = c.V0;
						// The mask clears bit 15 and every higher bit before the store in either
						// branch. S1+6 is read before that store and decides the sign of S1+96.
						c.V0 = c.V0 & 32767;
						if (CpuTracking) PgxpCpu.Andi(2, 2, 32767, c.V0, temp_d17);
						// A nonzero byte at S1+6 gives 704. A zero byte gives 4294966592, which is
						// -704 as a signed 32-bit word.
						if ((int)c.V1 != 0) {
							p.WriteU32(c.S1 + 116u, c.V0);
							if (CpuTracking) PgxpCpu.Sw(2, c.S1 + 116u, c.V0);
							c.V0 = 704u;
							if (CpuTracking) PgxpCpu.Const(2, c.V0);
						} else {
							p.WriteU32(c.S1 + 116u, c.V0);
							if (CpuTracking) PgxpCpu.Sw(2, c.S1 + 116u, c.V0);
							c.V0 = 4294966592u;
							if (CpuTracking) PgxpCpu.Const(2, c.V0);
						}
						p.WriteU32(c.S1 + 96u, c.V0);
						if (CpuTracking) PgxpCpu.Sw(2, c.S1 + 96u, c.V0);
						c.V0 = 16u;
						if (CpuTracking) PgxpCpu.Const(2, c.V0);
						c.V1 = 2148597760u;
						if (CpuTracking) PgxpCpu.Lui(3, c.V1);
						p.WriteU16(c.S1 + 86u, (ushort)c.V0);
						if (CpuTracking) PgxpCpu.Sh(2, c.S1 + 86u, c.V0);
						var temp_a0_2 = c.V1;
						// 0x80110000 - 6788 = 0x8010E57C, the table used by this block.
						c.V0 = c.V1 - 6788;
						if (CpuTracking) PgxpCpu.Addi(2, 3, -6788, c.V0, temp_a0_2);
						c.A2 = 2148663296u;
						if (CpuTracking) PgxpCpu.Lui(6, c.A2);
						c.A1 = 2148663296u;
						if (CpuTracking) PgxpCpu.Lui(5, c.A1);
						c.A0 = 4u;
						if (CpuTracking) PgxpCpu.Const(4, c.A0);
						p.WriteU32(c.A2 - 19524u, c.V0);
						if (CpuTracking) PgxpCpu.Sw(2, c.A2 - 19524u, c.V0);
						c.V0 = p.ReadU8(c.V1 - 6788u);
						if (CpuTracking) PgxpCpu.Invalidate(2);
						c.V1 = 2148663296u;
						if (CpuTracking) PgxpCpu.Lui(3, c.V1);
						p.WriteU16(c.A1 - 19466u, (ushort)0u);
						if (CpuTracking) PgxpCpu.Sh(0, c.A1 - 19466u, 0);
						var temp_d18 = c.V0;
						c.V0 = c.V0 & 128;
						if (CpuTracking) PgxpCpu.Andi(2, 2, 128, c.V0, temp_d18);
						if ((int)c.V0 == 0) {
							p.WriteU16(c.V1 - 19516u, (ushort)c.A0);
							if (CpuTracking) PgxpCpu.Sh(4, c.V1 - 19516u, c.A0);
						} else {
							p.WriteU16(c.V1 - 19516u, (ushort)c.A0);
							if (CpuTracking) PgxpCpu.Sh(4, c.V1 - 19516u, c.A0);
							// This flip comes after S1+96 was chosen, so the ±704 choice reflects
							// the byte's earlier value.
							c.V0 = p.ReadU8(c.S1 + 6u);
							if (CpuTracking) PgxpCpu.Invalidate(2);
							var temp_d19 = c.V0;
							c.V0 = ((int)c.V0 < 1) ? 1u : 0u;
							if (CpuTracking) PgxpCpu.Sltiu(2, 2, 1, c.V0, temp_d19);
							p.WriteU8(c.S1 + 6u, (byte)c.V0);
							if (CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 6u, c.V0);
						}
						c.V0 = unchecked((uint)(short)p.ReadU16(c.A1 - 19466u));
						if (CpuTracking) PgxpCpu.Lh(2, c.A1 - 19466u, c.V0);
						c.V1 = p.ReadU32(c.A2 - 19524u);
						if (CpuTracking) PgxpCpu.Lw(3, c.A2 - 19524u, c.V1);
						var temp_d20 = c.V0;
						c.V0 = c.V0 << 1;
						if (CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, temp_d20);
						var temp_d21 = c.V0;
						var temp_d22 = c.V1;
						c.V0 = temp_d21 + temp_d22;
						if (CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, temp_d21, temp_d22);
						c.A0 = p.ReadU8(c.V0);
						if (CpuTracking) PgxpCpu.Invalidate(4);
						c.V1 = 2148663296u;
						if (CpuTracking) PgxpCpu.Lui(3, c.V1);
						p.WriteU16(c.V1 - 19532u, (ushort)c.A0);
						if (CpuTracking) PgxpCpu.Sh(4, c.V1 - 19532u, c.A0);
						c.V1 = p.ReadU8(c.V0 + 1u);
						if (CpuTracking) PgxpCpu.Invalidate(3);
						c.A0 = p.ReadU32(c.S1 + 116u);
						if (CpuTracking) PgxpCpu.Lw(4, c.S1 + 116u, c.A0);
						c.V0 = 2148663296u;
						if (CpuTracking) PgxpCpu.Lui(2, c.V0);
						p.WriteU16(c.V0 - 19518u, (ushort)c.V1);
						if (CpuTracking) PgxpCpu.Sh(3, c.V0 - 19518u, c.V1);
						var temp_d23 = c.A0;
						// Bit 0x4000 is stored only when bit 0x100 of the re-read flag word is
						// set. Otherwise the OR result is dropped.
						c.V0 = c.A0 & 256;
						if (CpuTracking) PgxpCpu.Andi(2, 4, 256, c.V0, temp_d23);
						if ((int)c.V0 == 0) {
							var temp_d24 = c.A0;
							c.V0 = c.A0 | 16384;
							if (CpuTracking) PgxpCpu.Ori(2, 4, 16384, c.V0, temp_d24);
						} else {
							var temp_d25 = c.A0;
							c.V0 = c.A0 | 16384;
							if (CpuTracking) PgxpCpu.Ori(2, 4, 16384, c.V0, temp_d25);
							p.WriteU32(c.S1 + 116u, c.V0);
							if (CpuTracking) PgxpCpu.Sw(2, c.S1 + 116u, c.V0);
						}
					}
				}
				// Both setup blocks and the 160-or-more case reload 0x80120000 here, so the tail
				// uses the same base as the nonzero path.
				c.V0 = 2148663296u;
				if (CpuTracking) PgxpCpu.Lui(2, c.V0);
			}
			// 0x80120000 - 19512 = 0x8011B3C8 is cleared on every path before func_8010A6D4 runs.
			// Unlike the func_80014754 calls, RA is left as it was on entry.
			p.WriteU16(c.V0 - 19512u, (ushort)0u);
			if (CpuTracking) PgxpCpu.Sh(0, c.V0 - 19512u, 0);
			func_8010A6D4(c, m);
		}
	}
}
