/*
 * Runs one frame of a counter-driven routine for the object whose address arrives in A0. It bumps
 * the 16-bit count at offset 86 and uses the new count to set the step pair at offsets 96/100,
 * which is then added to the pair at 88/92. While the byte at offset 2 is zero, it instead calls
 * func_80029658 with 15 and the 88/92 pair, then func_80029498 on the object, and skips the step.
 * A count of exactly 48 builds new steps through func_80012B8C, func_80014754 and func_8001468C,
 * and a count of exactly 112 calls func_80029498. Registers live in the shared CpuContext, and
 * most register and memory steps are reported to PgxpCpu while CpuTracking is on.
 */
namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage3 {
		/// func_80105B60
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void func_80105B60(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
			// The cast needs m to be a PSMemory at run time; any other IMemory throws
			// InvalidCastException here.
			RecompOne.Runtime.Memory.PSMemory memory = (RecompOne.Runtime.Memory.PSMemory)(m);
			uint bakSP;
			bakSP = (uint)(c.SP);
			// Sets up a 40-byte frame: offsets 24, 28 and 32 hold the saved S0, S1 and RA, and
			// offsets 16 and 18 hold two halfwords that func_8001468C's results are read from.
			c.SP = (uint)(c.SP - 40);
			// Each guarded PgxpCpu call below mirrors the operation just done, with the register
			// numbers and values, so tracking sees the same data flow; the game state does not
			// depend on these calls.
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
				RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)(-40), (uint)(c.SP), bakSP);
			}
			memory.WriteU32((uint)(c.SP + 24), c.S0);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
				RecompOne.Runtime.Pgxp.PgxpCpu.Sw((int)16, (uint)(c.SP + 24), c.S0);
			}
			// The object pointer is kept in S0 because A0 is reused as an argument and the callees
			// may change it; S0 is restored from the frame at the end.
			c.S0 = (uint)(c.A0);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
				RecompOne.Runtime.Pgxp.PgxpCpu.Move((int)16, 4, (uint)(c.S0));
			}
			memory.WriteU32((uint)(c.SP + 32), c.RA);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
				RecompOne.Runtime.Pgxp.PgxpCpu.Sw((int)31, (uint)(c.SP + 32), c.RA);
			}
			memory.WriteU32((uint)(c.SP + 28), c.S1);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
				RecompOne.Runtime.Pgxp.PgxpCpu.Sw((int)17, (uint)(c.SP + 28), c.S1);
			}
			c.V0 = (uint)(memory.ReadU16((uint)(c.S0 + 86)));
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
				RecompOne.Runtime.Pgxp.PgxpCpu.Lh((int)2, (uint)(c.S0 + 86), (uint)(c.V0));
			}
			c.V1 = (uint)(memory.ReadU8((uint)(c.S0 + 2)));
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
				RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate((int)3);
			}
			uint temp_a0;
			temp_a0 = (uint)(c.V0);
			c.V0 = (uint)(c.V0 + 1);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
				RecompOne.Runtime.Pgxp.PgxpCpu.Addi((int)2, 2, (short)(1), (uint)(c.V0), temp_a0);
			}
			// The store of the new count is done in both branches, so the count advances whether
			// or not the byte at offset 2 is zero.
			if (c.V1 != 0) {
				memory.WriteU16((uint)(c.S0 + 86), (ushort)(c.V0));
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
					RecompOne.Runtime.Pgxp.PgxpCpu.Sh((int)2, (uint)(c.S0 + 86), (uint)(c.V0));
				}
			} else {
				memory.WriteU16((uint)(c.S0 + 86), (ushort)(c.V0));
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
					RecompOne.Runtime.Pgxp.PgxpCpu.Sh((int)2, (uint)(c.S0 + 86), (uint)(c.V0));
				}
				// func_80029658 gets A0 = 15, the words at offsets 88 and 92 in A1/A2, and A3 = 0.
				c.A0 = (uint)(15);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
					RecompOne.Runtime.Pgxp.PgxpCpu.Const((int)4, (uint)(c.A0));
				}
				c.A1 = (uint)(memory.ReadU32((uint)(c.S0 + 88)));
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
					RecompOne.Runtime.Pgxp.PgxpCpu.Lw((int)5, (uint)(c.S0 + 88), (uint)(c.A1));
				}
				c.A2 = (uint)(memory.ReadU32((uint)(c.S0 + 92)));
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
					RecompOne.Runtime.Pgxp.PgxpCpu.Lw((int)6, (uint)(c.S0 + 92), (uint)(c.A2));
				}
				c.A3 = (uint)(0);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
					RecompOne.Runtime.Pgxp.PgxpCpu.Move((int)7, 0, (uint)(c.A3));
				}
				// RA is loaded with the return address a MIPS jal would leave before each call,
				// since callees may save or use it.
				c.RA = (uint)(2148555676);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
					RecompOne.Runtime.Pgxp.PgxpCpu.Const((int)31, (uint)(c.RA));
				}
				CastlevaniaChronicles_main.func_80029658(c, m);
				c.A0 = (uint)(c.S0);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
					RecompOne.Runtime.Pgxp.PgxpCpu.Move((int)4, 16, (uint)(c.A0));
				}
				c.RA = (uint)(2148555684);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
					RecompOne.Runtime.Pgxp.PgxpCpu.Const((int)31, (uint)(c.RA));
				}
				CastlevaniaChronicles_main.func_80029498(c, m);
				// Jumps straight to the epilogue, so on this path the 96/100 step is not added to
				// 88/92 this frame.
				goto L2;
			}
			uint temp_v0;
			temp_v0 = (uint)(c.V0);
			c.V1 = (uint)(c.V0 & 0xFFFF);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
				RecompOne.Runtime.Pgxp.PgxpCpu.Andi((int)3, 2, (ushort)(0xFFFF), (uint)(c.V1), temp_v0);
			}
			uint temp_v1;
			temp_v1 = (uint)(c.V1);
			c.V0 = (uint)c.V1 < 24 ? 1u : 0u;
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
				RecompOne.Runtime.Pgxp.PgxpCpu.Sltiu((int)2, 3, (ushort)(24), (uint)(c.V0), temp_v1);
			}
			if (c.V0 == 0) {
				uint temp_v1_3;
				temp_v1_3 = (uint)(c.V1);
				c.V0 = (uint)c.V1 < 32 ? 1u : 0u;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
					RecompOne.Runtime.Pgxp.PgxpCpu.Sltiu((int)2, 3, (ushort)(32), (uint)(c.V0), temp_v1_3);
				}
			} else {
				uint temp_v1_2;
				temp_v1_2 = (uint)(c.V1);
				c.V0 = (uint)c.V1 < 32 ? 1u : 0u;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
					RecompOne.Runtime.Pgxp.PgxpCpu.Sltiu((int)2, 3, (ushort)(32), (uint)(c.V0), temp_v1_2);
				}
				// For counts below 24 the word at offset 100 grows by 32 each frame. From a count
				// of 0 with that word at 0, it reaches 23 × 32 = 736 by the frame that reaches a
				// count of 23. The count < 32 result computed just above is overwritten here.
				c.V0 = (uint)(memory.ReadU32((uint)(c.S0 + 100)));
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
					RecompOne.Runtime.Pgxp.PgxpCpu.Lw((int)2, (uint)(c.S0 + 100), (uint)(c.V0));
				}
				uint temp_v0_3;
				temp_v0_3 = (uint)(c.V0);
				c.V0 = (uint)(c.V0 + 32);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
					RecompOne.Runtime.Pgxp.PgxpCpu.Addi((int)2, 2, (short)(32), (uint)(c.V0), temp_v0_3);
				}
				memory.WriteU32((uint)(c.S0 + 100), c.V0);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
					RecompOne.Runtime.Pgxp.PgxpCpu.Sw((int)2, (uint)(c.S0 + 100), (uint)(c.V0));
					goto L1;
				}
				goto L1;
			}
			// Here V0 holds count < 32, so a true value means a count of 24..31. That path leaves
			// both steps as they are and falls through to L1.
			if (c.V0 != 0) {
				uint temp_v1_5;
				temp_v1_5 = (uint)(c.V1);
				c.V0 = (uint)c.V1 < 48 ? 1u : 0u;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
					RecompOne.Runtime.Pgxp.PgxpCpu.Sltiu((int)2, 3, (ushort)(48), (uint)(c.V0), temp_v1_5);
				}
			} else {
				uint temp_v1_4;
				temp_v1_4 = (uint)(c.V1);
				c.V0 = (uint)c.V1 < 48 ? 1u : 0u;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
					RecompOne.Runtime.Pgxp.PgxpCpu.Sltiu((int)2, 3, (ushort)(48), (uint)(c.V0), temp_v1_4);
				}
				if (c.V0 == 0) {
					uint temp_v1_7;
					temp_v1_7 = (uint)(c.V1);
					c.V0 = (uint)c.V1 < 64 ? 1u : 0u;
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
						RecompOne.Runtime.Pgxp.PgxpCpu.Sltiu((int)2, 3, (ushort)(64), (uint)(c.V0), temp_v1_7);
					}
				} else {
					uint temp_v1_6;
					temp_v1_6 = (uint)(c.V1);
					c.V0 = (uint)c.V1 < 64 ? 1u : 0u;
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
						RecompOne.Runtime.Pgxp.PgxpCpu.Sltiu((int)2, 3, (ushort)(64), (uint)(c.V0), temp_v1_6);
					}
					// For counts 32..47 both step words are zeroed, so the L1 additions leave the
					// 88/92 pair unchanged.
					memory.WriteU32((uint)(c.S0 + 96), (uint)(0));
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
						RecompOne.Runtime.Pgxp.PgxpCpu.Sw((int)0, (uint)(c.S0 + 96), (uint)(0));
					}
					memory.WriteU32((uint)(c.S0 + 100), (uint)(0));
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
						RecompOne.Runtime.Pgxp.PgxpCpu.Sw((int)0, (uint)(c.S0 + 100), (uint)(0));
						goto L1;
					}
					goto L1;
				}
				if (c.V0 == 0) {
					c.V0 = (uint)(48);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
						RecompOne.Runtime.Pgxp.PgxpCpu.Const((int)2, (uint)(c.V0));
					}
				} else {
					c.V0 = (uint)(48);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
						RecompOne.Runtime.Pgxp.PgxpCpu.Const((int)2, (uint)(c.V0));
					}
					// Within 48..63, only a count of exactly 48 computes new steps. Counts 49..63
					// keep the current steps.
					if (c.V1 != c.V0) {
						c.V0 = (uint)(2147876864);
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
							RecompOne.Runtime.Pgxp.PgxpCpu.Lui((int)2, (uint)(c.V0));
							goto L1;
						}
						goto L1;
					}
					c.V0 = (uint)(2147876864);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
						RecompOne.Runtime.Pgxp.PgxpCpu.Lui((int)2, (uint)(c.V0));
					}
					// A2 and A3 are the two consecutive words starting at base − 22520, and A0/A1
					// are the object's 88/92 pair. The result that func_80012B8C leaves in V0 is
					// then kept in S1.
					c.A2 = (uint)(memory.ReadU32((uint)(c.V0 - 22520)));
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
						RecompOne.Runtime.Pgxp.PgxpCpu.Lw((int)6, (uint)(c.V0 - 22520), (uint)(c.A2));
					}
					uint temp_a0_5;
					temp_a0_5 = (uint)(c.V0);
					c.V0 = (uint)(c.V0 - 22520);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
						RecompOne.Runtime.Pgxp.PgxpCpu.Addi((int)2, 2, (short)(-22520), (uint)(c.V0), temp_a0_5);
					}
					c.A0 = (uint)(memory.ReadU32((uint)(c.S0 + 88)));
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
						RecompOne.Runtime.Pgxp.PgxpCpu.Lw((int)4, (uint)(c.S0 + 88), (uint)(c.A0));
					}
					c.A1 = (uint)(memory.ReadU32((uint)(c.S0 + 92)));
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
						RecompOne.Runtime.Pgxp.PgxpCpu.Lw((int)5, (uint)(c.S0 + 92), (uint)(c.A1));
					}
					c.A3 = (uint)(memory.ReadU32((uint)(c.V0 + 4)));
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
						RecompOne.Runtime.Pgxp.PgxpCpu.Lw((int)7, (uint)(c.V0 + 4), (uint)(c.A3));
					}
					c.RA = (uint)(2148555800);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
						RecompOne.Runtime.Pgxp.PgxpCpu.Const((int)31, (uint)(c.RA));
					}
					CastlevaniaChronicles_main.func_80012B8C(c, m);
					c.V1 = (uint)(2147876864);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
						RecompOne.Runtime.Pgxp.PgxpCpu.Lui((int)3, (uint)(c.V1));
					}
					// The byte at base − 27924 picks the offset width: a value below 3 uses mask
					// 15, and 3 or more uses mask 31.
					c.V1 = (uint)(memory.ReadU8((uint)(c.V1 - 27924)));
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
						RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate((int)3);
					}
					uint temp_v1_8;
					temp_v1_8 = (uint)(c.V1);
					c.V1 = (uint)c.V1 < 3 ? 1u : 0u;
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
						RecompOne.Runtime.Pgxp.PgxpCpu.Sltiu((int)3, 3, (ushort)(3), (uint)(c.V1), temp_v1_8);
					}
					if (c.V1 != 0) {
						// S1 is set from V0 in both branches, so func_80012B8C's result survives
						// the func_80014754 call on either path.
						c.S1 = (uint)(c.V0);
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
							RecompOne.Runtime.Pgxp.PgxpCpu.Move((int)17, 2, (uint)(c.S1));
						}
					} else {
						c.S1 = (uint)(c.V0);
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
							RecompOne.Runtime.Pgxp.PgxpCpu.Move((int)17, 2, (uint)(c.S1));
						}
						c.RA = (uint)(2148555832);
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
							RecompOne.Runtime.Pgxp.PgxpCpu.Const((int)31, (uint)(c.RA));
						}
						CastlevaniaChronicles_main.func_80014754(c, m);
						uint temp_v0_4;
						temp_v0_4 = (uint)(c.V0);
						// Masking with 31 and subtracting 16 maps func_80014754's result into
						// −16..15; for example, a low-bit value of 5 gives −11.
						c.V0 = (uint)(c.V0 & 31);
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
							RecompOne.Runtime.Pgxp.PgxpCpu.Andi((int)2, 2, (ushort)(31), (uint)(c.V0), temp_v0_4);
						}
						uint temp_v0_5;
						temp_v0_5 = (uint)(c.V0);
						c.V0 = (uint)(c.V0 - 16);
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
							RecompOne.Runtime.Pgxp.PgxpCpu.Addi((int)2, 2, (short)(-16), (uint)(c.V0), temp_v0_5);
							goto L0;
						}
						goto L0;
					}
					c.RA = (uint)(2148555852);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
						RecompOne.Runtime.Pgxp.PgxpCpu.Const((int)31, (uint)(c.RA));
					}
					CastlevaniaChronicles_main.func_80014754(c, m);
					uint temp_v0_6;
					temp_v0_6 = (uint)(c.V0);
					// Masking with 15 and subtracting 8 gives −8..7; for example, a low-bit value
					// of 3 gives −5.
					c.V0 = (uint)(c.V0 & 15);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
						RecompOne.Runtime.Pgxp.PgxpCpu.Andi((int)2, 2, (ushort)(15), (uint)(c.V0), temp_v0_6);
					}
					uint temp_v0_7;
					temp_v0_7 = (uint)(c.V0);
					c.V0 = (uint)(c.V0 - 8);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
						RecompOne.Runtime.Pgxp.PgxpCpu.Addi((int)2, 2, (short)(-8), (uint)(c.V0), temp_v0_7);
					}
					L0:
					uint cpu_396 = (uint)(c.S1);
					uint dz_396_i = (uint)(c.V0);
					// The sum is cut to 8 bits, so it wraps. For example, S1 = 250 with an offset
					// of 10 gives 260 & 255 = 4.
					c.A0 = cpu_396 + dz_396_i;
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
						RecompOne.Runtime.Pgxp.PgxpCpu.Add((int)4, 17, 2, (uint)(c.A0), cpu_396, dz_396_i);
					}
					uint temp_a0_6;
					temp_a0_6 = (uint)(c.A0);
					c.A0 = (uint)(c.A0 & 255);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
						RecompOne.Runtime.Pgxp.PgxpCpu.Andi((int)4, 4, (ushort)(255), (uint)(c.A0), temp_a0_6);
					}
					uint dz_399_i = (uint)(c.SP);
					// A1 and A2 point at the stack halfwords at SP+16 and SP+18. These are read
					// back right after func_8001468C, so whatever it leaves there becomes the new
					// steps.
					c.A1 = (uint)(c.SP + 16);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
						RecompOne.Runtime.Pgxp.PgxpCpu.Addi((int)5, 29, (short)(16), (uint)(c.A1), dz_399_i);
					}
					uint dz_399_i_2 = (uint)(c.SP);
					c.A2 = (uint)(c.SP + 18);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
						RecompOne.Runtime.Pgxp.PgxpCpu.Addi((int)6, 29, (short)(18), (uint)(c.A2), dz_399_i_2);
					}
					c.RA = (uint)(2148555880);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
						RecompOne.Runtime.Pgxp.PgxpCpu.Const((int)31, (uint)(c.RA));
					}
					CastlevaniaChronicles_main.func_8001468C(c, m);
					c.V0 = (uint)(memory.ReadU16((uint)(c.SP + 16)));
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
						RecompOne.Runtime.Pgxp.PgxpCpu.Lh((int)2, (uint)(c.SP + 16), (uint)(c.V0));
					}
					c.V1 = (uint)(memory.ReadU16((uint)(c.SP + 18)));
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
						RecompOne.Runtime.Pgxp.PgxpCpu.Lh((int)3, (uint)(c.SP + 18), (uint)(c.V1));
					}
					uint temp_v0_8;
					temp_v0_8 = (uint)(c.V0);
					// Shifting left by 16 and then arithmetically right by 20 sign-extends the
					// halfword and divides it by 16, rounding toward negative infinity. For
					// example, 0x0100 becomes 16, 0xFFF0 becomes −1, and 0xFFF8 also becomes −1.
					c.V0 = (uint)(c.V0 << 16);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
						RecompOne.Runtime.Pgxp.PgxpCpu.Sll((int)2, 2, 16, (uint)(c.V0), temp_v0_8);
					}
					uint temp_v0_9;
					temp_v0_9 = (uint)(c.V0);
					c.V0 = (uint)((int)c.V0 >> 20);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
						RecompOne.Runtime.Pgxp.PgxpCpu.Sra((int)2, 2, 20, (uint)(c.V0), temp_v0_9);
					}
					uint temp_v1_9;
					temp_v1_9 = (uint)(c.V1);
					c.V1 = (uint)(c.V1 << 16);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
						RecompOne.Runtime.Pgxp.PgxpCpu.Sll((int)3, 3, 16, (uint)(c.V1), temp_v1_9);
					}
					uint temp_v1_10;
					temp_v1_10 = (uint)(c.V1);
					c.V1 = (uint)((int)c.V1 >> 20);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
						RecompOne.Runtime.Pgxp.PgxpCpu.Sra((int)3, 3, 20, (uint)(c.V1), temp_v1_10);
					}
					// The scaled halfwords become the per-frame steps at offsets 96 and 100, and
					// are used from this frame on.
					memory.WriteU32((uint)(c.S0 + 96), c.V0);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
						RecompOne.Runtime.Pgxp.PgxpCpu.Sw((int)2, (uint)(c.S0 + 96), (uint)(c.V0));
					}
					memory.WriteU32((uint)(c.S0 + 100), c.V1);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
						RecompOne.Runtime.Pgxp.PgxpCpu.Sw((int)3, (uint)(c.S0 + 100), (uint)(c.V1));
						goto L1;
					}
					goto L1;
				}
				// For counts of 64 and above, only exactly 112 calls func_80029498 on the object.
				// All other counts keep the steps, and every count here then reaches L1.
				c.V0 = (uint)(112);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
					RecompOne.Runtime.Pgxp.PgxpCpu.Const((int)2, (uint)(c.V0));
				}
				if (c.V1 == c.V0) {
					c.A0 = (uint)(c.S0);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
						RecompOne.Runtime.Pgxp.PgxpCpu.Move((int)4, 16, (uint)(c.A0));
					}
					c.RA = (uint)(2148555936);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
						RecompOne.Runtime.Pgxp.PgxpCpu.Const((int)31, (uint)(c.RA));
					}
					CastlevaniaChronicles_main.func_80029498(c, m);
				}
			}
			L1:
			c.V0 = (uint)(memory.ReadU32((uint)(c.S0 + 88)));
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
				RecompOne.Runtime.Pgxp.PgxpCpu.Lw((int)2, (uint)(c.S0 + 88), (uint)(c.V0));
			}
			c.A0 = (uint)(memory.ReadU32((uint)(c.S0 + 96)));
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
				RecompOne.Runtime.Pgxp.PgxpCpu.Lw((int)4, (uint)(c.S0 + 96), (uint)(c.A0));
			}
			c.V1 = (uint)(memory.ReadU32((uint)(c.S0 + 92)));
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
				RecompOne.Runtime.Pgxp.PgxpCpu.Lw((int)3, (uint)(c.S0 + 92), (uint)(c.V1));
			}
			c.A1 = (uint)(memory.ReadU32((uint)(c.S0 + 100)));
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
				RecompOne.Runtime.Pgxp.PgxpCpu.Lw((int)5, (uint)(c.S0 + 100), (uint)(c.A1));
			}
			uint dz_406_i = (uint)(c.V0);
			uint dz_406_i_2 = (uint)(c.A0);
			c.V0 = dz_406_i + dz_406_i_2;
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
				RecompOne.Runtime.Pgxp.PgxpCpu.Add((int)2, 2, 4, (uint)(c.V0), dz_406_i, dz_406_i_2);
			}
			uint dz_408_i = (uint)(c.V1);
			uint dz_408_i_2 = (uint)(c.A1);
			c.V1 = dz_408_i + dz_408_i_2;
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
				RecompOne.Runtime.Pgxp.PgxpCpu.Add((int)3, 3, 5, (uint)(c.V1), dz_408_i, dz_408_i_2);
			}
			memory.WriteU32((uint)(c.S0 + 88), c.V0);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
				RecompOne.Runtime.Pgxp.PgxpCpu.Sw((int)2, (uint)(c.S0 + 88), (uint)(c.V0));
			}
			memory.WriteU32((uint)(c.S0 + 92), c.V1);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
				RecompOne.Runtime.Pgxp.PgxpCpu.Sw((int)3, (uint)(c.S0 + 92), (uint)(c.V1));
			}
			L2:
			c.RA = (uint)(memory.ReadU32((uint)(c.SP + 32)));
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
				RecompOne.Runtime.Pgxp.PgxpCpu.Lw((int)31, (uint)(c.SP + 32), (uint)(c.RA));
			}
			c.S1 = (uint)(memory.ReadU32((uint)(c.SP + 28)));
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
				RecompOne.Runtime.Pgxp.PgxpCpu.Lw((int)17, (uint)(c.SP + 28), (uint)(c.S1));
			}
			c.S0 = (uint)(memory.ReadU32((uint)(c.SP + 24)));
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
				RecompOne.Runtime.Pgxp.PgxpCpu.Lw((int)16, (uint)(c.SP + 24), (uint)(c.S0));
			}
			uint dz_411_i = (uint)(c.SP);
			c.SP = (uint)(c.SP + 40);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
				RecompOne.Runtime.Pgxp.PgxpCpu.Addi((int)29, 29, (short)(40), (uint)(c.SP), dz_411_i);
			}
		}
	}
}
