/*
 * Runs one step of a stage routine on the emulated CPU state. It reads a signed halfword state at
 * 0x8005927E. For states 12 and 11 it drives a counter at 0x8010EFF0: on the first step it
 * snapshots two words of the block at 0x8005A808, each divided by 2048. It then calls
 * func_8001CC04 on that block while the counter's previous value is below 32, and after that
 * resets the state and the counter. For any other state, and on the reset step, it stores 15 in
 * the byte at 0x80059286. Every path then makes the same four calls with the argument kept in S0
 * and increments the word at 0x800592F8.
 */
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Context;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
namespace Recompiled;
public static partial class CastlevaniaChronicles_stage4 {
	/// <summary>
	/// Takes its argument in A0 and keeps it in S0 across calls, inside a 24-byte frame that saves
	/// S0 at SP+16 and RA at SP+20. RA is saved inside each branch, but on every path before the
	/// first call. The flag called marks the paths that already called func_8001CC04, so the store
	/// of 15 below is skipped for them.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_80100E88_stage4(CpuContext c, IMemory m) {
		PSMemory e = (PSMemory)m;
		uint srcReg;
		uint srcReg2;
		uint srcReg3;
		uint srcReg4;
		uint srcReg5;
		uint srcReg6;
		uint srcReg7;
		uint srcReg8;
		uint srcReg9;
		uint srcReg10;
		uint srcReg11;
		uint srcReg12;
		uint srcReg13;
		uint srcReg14;
		uint srcReg15;
		uint srcReg16;
		uint srcReg17;
		uint srcReg18;
		uint srcReg19;
		bool called = false;
		srcReg = c.SP;
		c.SP = c.SP - 24u;
		// Each PGXP call mirrors the effect of the emulated instruction on MIPS register numbers
		// (29 SP, 16 S0, 31 RA, 2 V0, 3 V1, 4 A0, 5 A1), so tracked values stay in step with the
		// registers.
		if (Pgxp.CpuTracking) {
			PgxpCpu.Addi(29, 29, -24, c.SP, srcReg);
		}
		e.WriteU32(c.SP + 16u, c.S0);
		if (Pgxp.CpuTracking) {
			PgxpCpu.Sw(16, c.SP + 16u, c.S0);
		}
		c.S0 = c.A0;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Move(16, 4, c.S0);
		}
		c.V0 = 2147876864u;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Lui(2, c.V0);
		}
		// Sign-extends the state halfword at 0x8005927E. Only 12 and 11 take the counter paths;
		// any other value goes straight to storing 15.
		c.V1 = (uint)(short)e.ReadU16(c.V0 - 28034u);
		if (Pgxp.CpuTracking) {
			PgxpCpu.Lh(3, c.V0 - 28034u, c.V1);
		}
		c.V0 = 12u;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Const(2, c.V0);
		}
		if (c.V1 == c.V0) {
			e.WriteU32(c.SP + 20u, c.RA);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sw(31, c.SP + 20u, c.RA);
			}
			c.V0 = 2148597760u;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lui(2, c.V0);
			}
			// Counter word at 0x8010EFF0. A value of zero starts a new run, so the block at
			// 0x8005A808 is snapshotted before counting.
			uint address1 = c.V0 - 4112u;
			c.V0 = e.ReadU32(address1);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(2, address1, c.V0);
			}
			c.A0 = 2148597760u;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lui(4, c.A0);
			}
			if (c.V0 == 0u) {
				c.V0 = 2147876864u;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lui(2, c.V0);
				}
				c.V1 = e.ReadU32(c.V0 - 22520u);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lw(3, c.V0 - 22520u, c.V1);
				}
				srcReg2 = c.V0;
				c.A1 = c.V0 - 22520u;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Addi(5, 2, -22520, c.A1, srcReg2);
				}
				// Adding 2047 to a negative word before the arithmetic shift by 11 turns the shift
				// into a signed division by 2048 that truncates toward zero. For example, -3000
				// becomes -953, which shifts to -1, while 5000 shifts straight to 2.
				if ((int)c.V1 < 0) {
					srcReg3 = c.V1;
					c.V1 = c.V1 + 2047u;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Addi(3, 3, 2047, c.V1, srcReg3);
					}
				}
				c.A0 = e.ReadU32(c.A1 + 4u);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lw(4, c.A1 + 4u, c.A0);
				}
				srcReg4 = c.V1;
				c.V0 = (uint)((int)c.V1 >> 11);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Sra(2, 3, 11, c.V0, srcReg4);
				}
				// The low 16 bits of the quotient of the word at offset 0 go to offset 52, and
				// those of the word at offset 4 go to offset 54.
				e.WriteU16(c.A1 + 52u, (ushort)c.V0);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Sh(2, c.A1 + 52u, c.V0);
				}
				if ((int)c.A0 < 0) {
					srcReg5 = c.A0;
					c.A0 = c.A0 + 2047u;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Addi(4, 4, 2047, c.A0, srcReg5);
					}
				}
				srcReg6 = c.A0;
				c.V0 = (uint)((int)c.A0 >> 11);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Sra(2, 4, 11, c.V0, srcReg6);
				}
				e.WriteU16(c.A1 + 54u, (ushort)c.V0);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Sh(2, c.A1 + 54u, c.V0);
				}
				// A0 is reloaded because it was just used for the second word, and the counter
				// below is addressed through A0.
				c.A0 = 2148597760u;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lui(4, c.A0);
				}
			}
			c.V0 = e.ReadU32(c.A0 - 4112u);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(2, c.A0 - 4112u, c.V0);
			}
			c.V1 = c.V0;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Move(3, 2, c.V1);
			}
			srcReg7 = c.V0;
			c.V0 = c.V0 + 1u;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Addi(2, 2, 1, c.V0, srcReg7);
			}
			srcReg8 = c.V1;
			// The test uses the value before the increment. With a counter starting at 0, the call
			// runs for old values 0 through 31, which is 32 steps, and the step that reads 32
			// resets.
			c.V1 = (uint)((int)c.V1 < 32 ? 1 : 0);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Slti(3, 3, 32, c.V1, srcReg8);
			}
			// The incremented counter is stored on both branches; the reset branch then overwrites
			// it with 0.
			e.WriteU32(c.A0 - 4112u, c.V0);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sw(2, c.A0 - 4112u, c.V0);
			}
			if (c.V1 != 0u) {
				c.A0 = 2147876864u;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lui(4, c.A0);
				}
				srcReg9 = c.A0;
				c.A0 = c.A0 - 22520u;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Addi(4, 4, -22520, c.A0, srcReg9);
				}
				// func_8001CC04 gets the block base in A0 and 16384 in A1; the state 11 path
				// passes 4096 instead.
				c.A1 = 16384u;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Const(5, c.A1);
				}
				// Before each call, RA is loaded with the guest return address of that call site,
				// so the callee sees the value a jal there would leave.
				c.RA = 2148536096u;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Const(31, c.RA);
				}
				CastlevaniaChronicles_main.func_8001CC04(c, m);
				c.A0 = c.S0;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Move(4, 16, c.A0);
				}
				// Setting called skips the store of 15 after the branches.
				called = true;
			} else {
				c.V0 = 2147876864u;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lui(2, c.V0);
				}
				c.V1 = 2147876864u;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lui(3, c.V1);
				}
				// Reset step: clears the state halfword so later calls take the default path, and
				// zeroes the counter. It leaves V1 at 0x80060000 and V0 at 15 for the byte store
				// below.
				e.WriteU16(c.V0 - 28034u, (ushort)0);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Sh(0, c.V0 - 28034u, 0u);
				}
				c.V0 = 15u;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Const(2, c.V0);
				}
				e.WriteU32(c.A0 - 4112u, 0u);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Sw(0, c.A0 - 4112u, 0u);
				}
			}
		} else {
			e.WriteU32(c.SP + 20u, c.RA);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sw(31, c.SP + 20u, c.RA);
			}
			c.V0 = 11u;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Const(2, c.V0);
			}
			// State 11 repeats the state 12 sequence on the same counter and block, differing only
			// in the 4096 passed to func_8001CC04.
			if (c.V1 == c.V0) {
				c.V1 = 2147876864u;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lui(3, c.V1);
				}
				c.V0 = 2148597760u;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lui(2, c.V0);
				}
				uint address2 = c.V0 - 4112u;
				c.V0 = e.ReadU32(address2);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lw(2, address2, c.V0);
				}
				c.A0 = 2148597760u;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lui(4, c.A0);
				}
				if (c.V0 == 0u) {
					c.V0 = 2147876864u;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Lui(2, c.V0);
					}
					c.V1 = e.ReadU32(c.V0 - 22520u);
					if (Pgxp.CpuTracking) {
						PgxpCpu.Lw(3, c.V0 - 22520u, c.V1);
					}
					srcReg10 = c.V0;
					c.A1 = c.V0 - 22520u;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Addi(5, 2, -22520, c.A1, srcReg10);
					}
					if ((int)c.V1 < 0) {
						srcReg11 = c.V1;
						c.V1 = c.V1 + 2047u;
						if (Pgxp.CpuTracking) {
							PgxpCpu.Addi(3, 3, 2047, c.V1, srcReg11);
						}
					}
					c.A0 = e.ReadU32(c.A1 + 4u);
					if (Pgxp.CpuTracking) {
						PgxpCpu.Lw(4, c.A1 + 4u, c.A0);
					}
					srcReg12 = c.V1;
					c.V0 = (uint)((int)c.V1 >> 11);
					if (Pgxp.CpuTracking) {
						PgxpCpu.Sra(2, 3, 11, c.V0, srcReg12);
					}
					e.WriteU16(c.A1 + 52u, (ushort)c.V0);
					if (Pgxp.CpuTracking) {
						PgxpCpu.Sh(2, c.A1 + 52u, c.V0);
					}
					if ((int)c.A0 < 0) {
						srcReg13 = c.A0;
						c.A0 = c.A0 + 2047u;
						if (Pgxp.CpuTracking) {
							PgxpCpu.Addi(4, 4, 2047, c.A0, srcReg13);
						}
					}
					srcReg14 = c.A0;
					c.V0 = (uint)((int)c.A0 >> 11);
					if (Pgxp.CpuTracking) {
						PgxpCpu.Sra(2, 4, 11, c.V0, srcReg14);
					}
					e.WriteU16(c.A1 + 54u, (ushort)c.V0);
					if (Pgxp.CpuTracking) {
						PgxpCpu.Sh(2, c.A1 + 54u, c.V0);
					}
					c.A0 = 2148597760u;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Lui(4, c.A0);
					}
				}
				c.V0 = e.ReadU32(c.A0 - 4112u);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lw(2, c.A0 - 4112u, c.V0);
				}
				c.V1 = c.V0;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Move(3, 2, c.V1);
				}
				srcReg15 = c.V0;
				c.V0 = c.V0 + 1u;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Addi(2, 2, 1, c.V0, srcReg15);
				}
				srcReg16 = c.V1;
				c.V1 = (uint)((int)c.V1 < 32 ? 1 : 0);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Slti(3, 3, 32, c.V1, srcReg16);
				}
				e.WriteU32(c.A0 - 4112u, c.V0);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Sw(2, c.A0 - 4112u, c.V0);
				}
				if (c.V1 != 0u) {
					c.A0 = 2147876864u;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Lui(4, c.A0);
					}
					srcReg17 = c.A0;
					c.A0 = c.A0 - 22520u;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Addi(4, 4, -22520, c.A0, srcReg17);
					}
					c.A1 = 4096u;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Const(5, c.A1);
					}
					c.RA = 2148536260u;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Const(31, c.RA);
					}
					CastlevaniaChronicles_main.func_8001CC04(c, m);
					c.A0 = c.S0;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Move(4, 16, c.A0);
					}
					called = true;
				} else {
					c.V0 = 2147876864u;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Lui(2, c.V0);
					}
					c.V1 = 2147876864u;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Lui(3, c.V1);
					}
					e.WriteU16(c.V0 - 28034u, (ushort)0);
					if (Pgxp.CpuTracking) {
						PgxpCpu.Sh(0, c.V0 - 28034u, 0u);
					}
					c.V0 = 15u;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Const(2, c.V0);
					}
					e.WriteU32(c.A0 - 4112u, 0u);
					if (Pgxp.CpuTracking) {
						PgxpCpu.Sw(0, c.A0 - 4112u, 0u);
					}
				}
			} else {
				// Any other state only sets V1 and V0 so the shared store below writes 15.
				c.V1 = 2147876864u;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lui(3, c.V1);
				}
				c.V0 = 15u;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Const(2, c.V0);
				}
			}
		}
		if (!called) {
			// The byte at 0x80059286 gets 15. Tracking records this as an invalidated location
			// rather than a tracked store.
			e.WriteU8(c.V1 - 28026u, (byte)c.V0);
			if (Pgxp.CpuTracking) {
				PgxpCpu.InvalidateMem(c.V1 - 28026u, c.V0);
			}
			c.A0 = c.S0;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Move(4, 16, c.A0);
			}
		}
		// Common tail: A0 is set from S0 again after every call because a callee may change A0.
		// func_8001E0F0 gets -1 (all bits set) as its second argument.
		c.A1 = uint.MaxValue;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Const(5, c.A1);
		}
		c.RA = 2148536312u;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Const(31, c.RA);
		}
		CastlevaniaChronicles_main.func_8001E0F0(c, m);
		c.A0 = c.S0;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Move(4, 16, c.A0);
		}
		c.RA = 2148536320u;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Const(31, c.RA);
		}
		CastlevaniaChronicles_main.func_80022118(c, m);
		c.A0 = c.S0;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Move(4, 16, c.A0);
		}
		c.RA = 2148536328u;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Const(31, c.RA);
		}
		// Calls the routine at guest address 0x80100C20 by address through Dispatcher rather than
		// as a direct C# method.
		Dispatcher.Call(c, m, 2148535328u);
		c.A0 = c.S0;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Move(4, 16, c.A0);
		}
		c.A1 = 16u;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Const(5, c.A1);
		}
		c.RA = 2148536340u;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Const(31, c.RA);
		}
		// func_8001771C gets 16 as its second argument.
		CastlevaniaChronicles_main.func_8001771C(c, m);
		c.V1 = 2147876864u;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Lui(3, c.V1);
		}
		// On every path the word at 0x800592F8 goes up by one per call. RA and S0 are reloaded
		// from the frame, and the stack pointer is released last.
		c.V0 = e.ReadU32(c.V1 - 27912u);
		if (Pgxp.CpuTracking) {
			PgxpCpu.Lw(2, c.V1 - 27912u, c.V0);
		}
		c.RA = e.ReadU32(c.SP + 20u);
		if (Pgxp.CpuTracking) {
			PgxpCpu.Lw(31, c.SP + 20u, c.RA);
		}
		c.S0 = e.ReadU32(c.SP + 16u);
		if (Pgxp.CpuTracking) {
			PgxpCpu.Lw(16, c.SP + 16u, c.S0);
		}
		srcReg18 = c.V0;
		c.V0 = c.V0 + 1u;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Addi(2, 2, 1, c.V0, srcReg18);
		}
		e.WriteU32(c.V1 - 27912u, c.V0);
		if (Pgxp.CpuTracking) {
			PgxpCpu.Sw(2, c.V1 - 27912u, c.V0);
		}
		srcReg19 = c.SP;
		c.SP = c.SP + 24u;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Addi(29, 29, 24, c.SP, srcReg19);
		}
	}
	/// <summary>
	/// Runs the reset-and-tail part on its own: zeroes the counter word at A0-4112, stores 15 in
	/// the byte at V1-28026, then makes the same four calls and increments the same word. It builds
	/// no frame, yet it reloads RA and S0 from SP+20 and SP+16 and adds 24 to SP. The caller must
	/// therefore already have a frame laid out like func_80100E88's, with S0 holding the argument
	/// and A0 and V1 holding 0x80110000 and 0x80060000. Unlike the reset branch above, it leaves
	/// the state halfword unchanged.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_80100FE0_stage4(CpuContext c, IMemory m) {
		PSMemory e = (PSMemory)m;
		uint srcReg;
		uint srcReg2;
		e.WriteU32(c.A0 - 4112u, 0u);
		if (Pgxp.CpuTracking) {
			PgxpCpu.Sw(0, c.A0 - 4112u, 0u);
		}
		c.V0 = 15u;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Const(2, c.V0);
		}
		e.WriteU8(c.V1 - 28026u, (byte)c.V0);
		if (Pgxp.CpuTracking) {
			PgxpCpu.InvalidateMem(c.V1 - 28026u, c.V0);
		}
		c.A0 = c.S0;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Move(4, 16, c.A0);
		}
		c.A1 = uint.MaxValue;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Const(5, c.A1);
		}
		c.RA = 2148536312u;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Const(31, c.RA);
		}
		// Same call order as func_80100E88: func_8001E0F0 with -1, func_80022118, the routine at
		// 0x80100C20, then func_8001771C with 16, each given S0 in A0.
		CastlevaniaChronicles_main.func_8001E0F0(c, m);
		c.A0 = c.S0;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Move(4, 16, c.A0);
		}
		c.RA = 2148536320u;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Const(31, c.RA);
		}
		CastlevaniaChronicles_main.func_80022118(c, m);
		c.A0 = c.S0;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Move(4, 16, c.A0);
		}
		c.RA = 2148536328u;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Const(31, c.RA);
		}
		Dispatcher.Call(c, m, 2148535328u);
		c.A0 = c.S0;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Move(4, 16, c.A0);
		}
		c.A1 = 16u;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Const(5, c.A1);
		}
		c.RA = 2148536340u;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Const(31, c.RA);
		}
		CastlevaniaChronicles_main.func_8001771C(c, m);
		c.V1 = 2147876864u;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Lui(3, c.V1);
		}
		// The word at V1-27912 is incremented after the calls, and SP is moved back by 24 to
		// release the caller's frame.
		c.V0 = e.ReadU32(c.V1 - 27912u);
		if (Pgxp.CpuTracking) {
			PgxpCpu.Lw(2, c.V1 - 27912u, c.V0);
		}
		c.RA = e.ReadU32(c.SP + 20u);
		if (Pgxp.CpuTracking) {
			PgxpCpu.Lw(31, c.SP + 20u, c.RA);
		}
		c.S0 = e.ReadU32(c.SP + 16u);
		if (Pgxp.CpuTracking) {
			PgxpCpu.Lw(16, c.SP + 16u, c.S0);
		}
		srcReg = c.V0;
		c.V0 = c.V0 + 1u;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Addi(2, 2, 1, c.V0, srcReg);
		}
		e.WriteU32(c.V1 - 27912u, c.V0);
		if (Pgxp.CpuTracking) {
			PgxpCpu.Sw(2, c.V1 - 27912u, c.V0);
		}
		srcReg2 = c.SP;
		c.SP = c.SP + 24u;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Addi(29, 29, 24, c.SP, srcReg2);
		}
	}
}
