/*
 * Advances a record whose address arrives in A0, using the emulated MIPS register state in c and
 * guest memory m. A countdown word at +176 is decremented on each call, and when it reaches zero
 * the record gets fixed starting values plus two bytes from a shared table. If the countdown is
 * already zero on entry, the method either adds 8192 to the word at +100, or uses func_80028780 as
 * a probe on cells derived from +88 and +92, lowers +92 in 128 steps and restarts the countdown at
 * 48. When Pgxp CPU tracking is on, each guest register or memory operation is followed by a
 * PgxpCpu call that records the same operation.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using Pgxp = RecompOne.Runtime.Pgxp;
namespace Recompiled {
public static partial class CastlevaniaChronicles_stage8 {
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8011604C(RecompOne.Runtime.Context.CpuContext c, IMemory m) {
	// m must really be a PSMemory; any other IMemory makes this cast throw InvalidCastException.
	PSMemory e = (PSMemory)m;
	// Arithmetic wraps modulo 2^32 like the 32-bit guest registers, so 0 - 1 gives 0xFFFFFFFF
	// instead of throwing.
	unchecked {
		uint p;
		p = c.SP;
		// Reserves a 32-byte frame: S0 goes at +16, S1 at +20, S2 at +24 and RA at +28. All four
		// are restored at L0 before SP is given back.
		c.SP = c.SP - 32u;
		if(Pgxp.Pgxp.CpuTracking) {
			// PGXP register numbers are MIPS indexes: 0 zero, 2 V0, 3 V1, 4 A0, 5 A1, 16 S0, 17
			// S1, 18 S2, 29 SP, 31 RA.
			Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)(-32)), c.SP, p);
		}
		e.WriteU32(c.SP + 16u, c.S0);
		if(Pgxp.Pgxp.CpuTracking) {
			Pgxp.PgxpCpu.Sw(16, c.SP + 16u, c.S0);
		}
		// Under the MIPS calling convention S0–S2 survive calls. That is why they are saved above
		// and then used to hold the record pointer and loop values across func_80028780.
		c.S0 = c.A0;
		if(Pgxp.Pgxp.CpuTracking) {
			Pgxp.PgxpCpu.Move(16, 4, c.S0);
		}
		e.WriteU32(c.SP + 28u, c.RA);
		if(Pgxp.Pgxp.CpuTracking) {
			Pgxp.PgxpCpu.Sw(31, c.SP + 28u, c.RA);
		}
		e.WriteU32(c.SP + 24u, c.S2);
		if(Pgxp.Pgxp.CpuTracking) {
			Pgxp.PgxpCpu.Sw(18, c.SP + 24u, c.S2);
		}
		e.WriteU32(c.SP + 20u, c.S1);
		if(Pgxp.Pgxp.CpuTracking) {
			Pgxp.PgxpCpu.Sw(17, c.SP + 20u, c.S1);
		}
		// The word at +176 is the countdown.
		c.V0 = e.ReadU32(c.S0 + 176u);
		if(Pgxp.Pgxp.CpuTracking) {
			Pgxp.PgxpCpu.Lw(2, c.S0 + 176u, c.V0);
		}
		// A nonzero countdown is only decremented here. The store back, and the reset when it
		// reaches zero, happen after this branch.
		if(c.V0 != 0u) {
			uint __s;
			__s = c.V0;
			c.V0 = c.V0 - 1u;
			if(Pgxp.Pgxp.CpuTracking) {
				Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)(-1)), c.V0, __s);
			}
		} else {
			uint __u;
			__u = c.V0;
			c.V0 = c.V0 - 1u;
			if(Pgxp.Pgxp.CpuTracking) {
				Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)(-1)), c.V0, __u);
			}
			// The sign of +100 picks the path. A negative value skips the probe and ends with +100
			// raised by 8192.
			c.V0 = e.ReadU32(c.S0 + 100u);
			if(Pgxp.Pgxp.CpuTracking) {
				Pgxp.PgxpCpu.Lw(2, c.S0 + 100u, c.V0);
			}
			if(((int)c.V0) < 0) {
				// S1 = 1 marks "add 8192 to +100 before returning". Only a completed scan below
				// clears it to 0.
				c.S1 = 1;
				if(Pgxp.Pgxp.CpuTracking) {
					Pgxp.PgxpCpu.Const(17, c.S1);
				}
			} else {
				c.S1 = 1;
				if(Pgxp.Pgxp.CpuTracking) {
					Pgxp.PgxpCpu.Const(17, c.S1);
				}
				c.V0 = unchecked((uint)2148663296);
				if(Pgxp.Pgxp.CpuTracking) {
					Pgxp.PgxpCpu.Lui(2, c.V0);
				}
				c.A0 = e.ReadU32(c.S0 + 88u);
				if(Pgxp.Pgxp.CpuTracking) {
					Pgxp.PgxpCpu.Lw(4, c.S0 + 88u, c.A0);
				}
				c.V1 = unchecked((uint)2148663296);
				if(Pgxp.Pgxp.CpuTracking) {
					Pgxp.PgxpCpu.Lui(3, c.V1);
				}
				// These two halfword writes (0 and 8192) just below the shared base happen
				// whenever +100 is non-negative, regardless of the probe result.
				e.WriteU16(c.V0 - 26312u, (ushort)0);
				if(Pgxp.Pgxp.CpuTracking) {
					Pgxp.PgxpCpu.Sh(0, c.V0 - 26312u, 0u);
				}
				c.V0 = 8192u;
				if(Pgxp.Pgxp.CpuTracking) {
					Pgxp.PgxpCpu.Const(2, c.V0);
				}
				e.WriteU16(c.V1 - 26310u, (ushort)c.V0);
				if(Pgxp.Pgxp.CpuTracking) {
					Pgxp.PgxpCpu.Sh(2, c.V1 - 26310u, c.V0);
				}
				// Adding 2047 to a negative value before the arithmetic shift by 11 divides by
				// 2048 truncating toward zero. For example, -1 becomes 2046 >> 11 = 0, where -1 >>
				// 11 alone would give -1.
				if(((int)c.A0) >= 0) {
					c.V0 = c.A0;
					if(Pgxp.Pgxp.CpuTracking) {
						Pgxp.PgxpCpu.Move(2, 4, c.V0);
					}
				} else {
					c.V0 = c.A0;
					if(Pgxp.Pgxp.CpuTracking) {
						Pgxp.PgxpCpu.Move(2, 4, c.V0);
					}
					uint __v;
					__v = c.A0;
					c.V0 = c.A0 + 2047u;
					if(Pgxp.Pgxp.CpuTracking) {
						Pgxp.PgxpCpu.Addi(2, 4, unchecked((short)(2047)), c.V0, __v);
					}
				}
				c.V1 = e.ReadU32(c.S0 + 92u);
				if(Pgxp.Pgxp.CpuTracking) {
					Pgxp.PgxpCpu.Lw(3, c.S0 + 92u, c.V1);
				}
				uint __x;
				__x = c.V0;
				c.A0 = (uint)(((int)c.V0) >> 11);
				if(Pgxp.Pgxp.CpuTracking) {
					Pgxp.PgxpCpu.Sra(4, 2, 11, c.A0, __x);
				}
				uint __y;
				__y = c.V1;
				// A1 = (+92 + 8192) / 2048, four cells past +92. For example, +92 = 4096 gives
				// 12288 >> 11 = 6. With +92 = -10240 the negative path gives (-10240 + 10239) >>
				// 11 = -1.
				c.V0 = c.V1 + 8192u;
				if(Pgxp.Pgxp.CpuTracking) {
					Pgxp.PgxpCpu.Addi(2, 3, unchecked((short)(8192)), c.V0, __y);
				}
				if(((int)c.V0) >= 0) {
					c.A1 = c.V0;
					if(Pgxp.Pgxp.CpuTracking) {
						Pgxp.PgxpCpu.Move(5, 2, c.A1);
					}
				} else {
					c.A1 = c.V0;
					if(Pgxp.Pgxp.CpuTracking) {
						Pgxp.PgxpCpu.Move(5, 2, c.A1);
					}
					uint __as;
					__as = c.V1;
					c.A1 = c.V1 + 10239u;
					if(Pgxp.Pgxp.CpuTracking) {
						Pgxp.PgxpCpu.Addi(5, 3, unchecked((short)(10239)), c.A1, __as);
					}
				}
				uint __by;
				__by = c.A1;
				c.A1 = (uint)(((int)c.A1) >> 11);
				if(Pgxp.Pgxp.CpuTracking) {
					Pgxp.PgxpCpu.Sra(5, 5, 11, c.A1, __by);
				}
				// RA gets the guest address that follows this call site, as a MIPS jal would set
				// it.
				c.RA = unchecked((uint)2148622536);
				if(Pgxp.Pgxp.CpuTracking) {
					Pgxp.PgxpCpu.Const(31, c.RA);
				}
				CastlevaniaChronicles_main.func_80028780(c, m);
				// Only a probe result of exactly 1 starts the scan. Any other result leaves S1 =
				// 1, so +100 gains 8192.
				if(c.V0 == c.S1) {
					c.A0 = e.ReadU32(c.S0 + 88u);
					if(Pgxp.Pgxp.CpuTracking) {
						Pgxp.PgxpCpu.Lw(4, c.S0 + 88u, c.A0);
					}
					// S1 keeps +88 / 2048, truncated toward zero, for the whole loop. On the
					// negative side the first shift is replaced by the rounded one.
					if(((int)c.A0) >= 0) {
						uint __do;
						__do = c.A0;
						c.S1 = (uint)(((int)c.A0) >> 11);
						if(Pgxp.Pgxp.CpuTracking) {
							Pgxp.PgxpCpu.Sra(17, 4, 11, c.S1, __do);
						}
					} else {
						uint __id;
						__id = c.A0;
						c.S1 = (uint)(((int)c.A0) >> 11);
						if(Pgxp.Pgxp.CpuTracking) {
							Pgxp.PgxpCpu.Sra(17, 4, 11, c.S1, __id);
						}
						uint __if;
						__if = c.A0;
						c.A0 = c.A0 + 2047u;
						if(Pgxp.Pgxp.CpuTracking) {
							Pgxp.PgxpCpu.Addi(4, 4, unchecked((short)(2047)), c.A0, __if);
						}
						uint __in;
						__in = c.A0;
						c.S1 = (uint)(((int)c.A0) >> 11);
						if(Pgxp.Pgxp.CpuTracking) {
							Pgxp.PgxpCpu.Sra(17, 4, 11, c.S1, __in);
						}
					}
					// S2 holds 1, the probe value the loop compares against.
					c.S2 = 1;
					if(Pgxp.Pgxp.CpuTracking) {
						Pgxp.PgxpCpu.Const(18, c.S2);
					}
					// Each pass probes cell (S1, +92 / 2048). The loop leaves only when the probe
					// returns something other than 1 and +92 >> 8 is a multiple of 8; otherwise
					// +92 drops by 128 and the probe repeats.
					while(true) {
						// Interrupts are polled once per pass.
						RecompOne.Runtime.Interrupts.Poll(c, m);
						c.A1 = e.ReadU32(c.S0 + 92u);
						if(Pgxp.Pgxp.CpuTracking) {
							Pgxp.PgxpCpu.Lw(5, c.S0 + 92u, c.A1);
						}
						if(((int)c.A1) >= 0) {
							c.A0 = c.S1;
							if(Pgxp.Pgxp.CpuTracking) {
								Pgxp.PgxpCpu.Move(4, 17, c.A0);
							}
						} else {
							c.A0 = c.S1;
							if(Pgxp.Pgxp.CpuTracking) {
								Pgxp.PgxpCpu.Move(4, 17, c.A0);
							}
							uint __is;
							__is = c.A1;
							c.A1 = c.A1 + 2047u;
							if(Pgxp.Pgxp.CpuTracking) {
								Pgxp.PgxpCpu.Addi(5, 5, unchecked((short)(2047)), c.A1, __is);
							}
						}
						uint __on;
						__on = c.A1;
						c.A1 = (uint)(((int)c.A1) >> 11);
						if(Pgxp.Pgxp.CpuTracking) {
							Pgxp.PgxpCpu.Sra(5, 5, 11, c.A1, __on);
						}
						c.RA = unchecked((uint)2148622600);
						if(Pgxp.Pgxp.CpuTracking) {
							Pgxp.PgxpCpu.Const(31, c.RA);
						}
						CastlevaniaChronicles_main.func_80028780(c, m);
						if(c.V0 != c.S2) {
							c.V0 = e.ReadU32(c.S0 + 92u);
							if(Pgxp.Pgxp.CpuTracking) {
								Pgxp.PgxpCpu.Lw(2, c.S0 + 92u, c.V0);
							}
							uint __or;
							__or = c.V0;
							// Example: +92 = 4096 gives 16, a multiple of 8, so the loop exits.
							// +92 = 3968 gives 15, which is not, so the loop continues.
							c.V1 = (uint)(((int)c.V0) >> 8);
							if(Pgxp.Pgxp.CpuTracking) {
								Pgxp.PgxpCpu.Sra(3, 2, 8, c.V1, __or);
							}
							if(((int)c.V1) >= 0) {
								c.V0 = c.V1;
								if(Pgxp.Pgxp.CpuTracking) {
									Pgxp.PgxpCpu.Move(2, 3, c.V0);
								}
							} else {
								c.V0 = c.V1;
								if(Pgxp.Pgxp.CpuTracking) {
									Pgxp.PgxpCpu.Move(2, 3, c.V0);
								}
								uint __add;
								__add = c.V1;
								// The +7 before >> 3 truncates toward zero, so a negative V1 such
								// as -16 rebuilds to -16 and still matches.
								c.V0 = c.V1 + 7u;
								if(Pgxp.Pgxp.CpuTracking) {
									Pgxp.PgxpCpu.Addi(2, 3, unchecked((short)(7)), c.V0, __add);
								}
							}
							uint __and;
							__and = c.V0;
							c.V0 = (uint)(((int)c.V0) >> 3);
							if(Pgxp.Pgxp.CpuTracking) {
								Pgxp.PgxpCpu.Sra(2, 2, 3, c.V0, __and);
							}
							uint __cpu;
							__cpu = c.V0;
							c.V0 = c.V0 << 3;
							if(Pgxp.Pgxp.CpuTracking) {
								Pgxp.PgxpCpu.Sll(2, 2, 3, c.V0, __cpu);
							}
							if(c.V1 == c.V0) {
								// The 48 left in V0 on exit becomes the new countdown at +176.
								c.V0 = 48u;
								if(Pgxp.Pgxp.CpuTracking) {
									Pgxp.PgxpCpu.Const(2, c.V0);
								}
								break;
							}
							c.V0 = 48u;
							if(Pgxp.Pgxp.CpuTracking) {
								Pgxp.PgxpCpu.Const(2, c.V0);
							}
						}
						c.V0 = e.ReadU32(c.S0 + 92u);
						if(Pgxp.Pgxp.CpuTracking) {
							Pgxp.PgxpCpu.Lw(2, c.S0 + 92u, c.V0);
						}
						uint __dzi;
						__dzi = c.V0;
						// Steps of 128 reach the next multiple of 2048 in at most 16 passes.
						c.V0 = c.V0 - 128u;
						if(Pgxp.Pgxp.CpuTracking) {
							Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)(-128)), c.V0, __dzi);
						}
						e.WriteU32(c.S0 + 92u, c.V0);
						if(Pgxp.Pgxp.CpuTracking) {
							Pgxp.PgxpCpu.Sw(2, c.S0 + 92u, c.V0);
						}
					}
					// After the scan: the countdown restarts at 48, +132 becomes 15, +96 and +100
					// are cleared, and +140 is zeroed.
					e.WriteU32(c.S0 + 176u, c.V0);
					if(Pgxp.Pgxp.CpuTracking) {
						Pgxp.PgxpCpu.Sw(2, c.S0 + 176u, c.V0);
					}
					c.V0 = 15u;
					if(Pgxp.Pgxp.CpuTracking) {
						Pgxp.PgxpCpu.Const(2, c.V0);
					}
					e.WriteU32(c.S0 + 132u, c.V0);
					if(Pgxp.Pgxp.CpuTracking) {
						Pgxp.PgxpCpu.Sw(2, c.S0 + 132u, c.V0);
					}
					c.V0 = unchecked((uint)2148663296);
					if(Pgxp.Pgxp.CpuTracking) {
						Pgxp.PgxpCpu.Lui(2, c.V0);
					}
					uint __dzj;
					__dzj = c.V0;
					// V0 points at the shared table. This path copies its bytes 30 and 31 into
					// +136 and +144; the countdown reset below uses bytes 32 and 33 instead.
					c.V0 = c.V0 - 26372u;
					if(Pgxp.Pgxp.CpuTracking) {
						Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)(-26372)), c.V0, __dzj);
					}
					e.WriteU32(c.S0 + 96u, 0u);
					if(Pgxp.Pgxp.CpuTracking) {
						Pgxp.PgxpCpu.Sw(0, c.S0 + 96u, 0u);
					}
					e.WriteU32(c.S0 + 100u, 0u);
					if(Pgxp.Pgxp.CpuTracking) {
						Pgxp.PgxpCpu.Sw(0, c.S0 + 100u, 0u);
					}
					c.V1 = e.ReadU8(c.V0 + 30u);
					if(Pgxp.Pgxp.CpuTracking) {
						Pgxp.PgxpCpu.Invalidate(3);
					}
					e.WriteU32(c.S0 + 140u, 0u);
					if(Pgxp.Pgxp.CpuTracking) {
						Pgxp.PgxpCpu.Sw(0, c.S0 + 140u, 0u);
					}
					e.WriteU32(c.S0 + 136u, c.V1);
					if(Pgxp.Pgxp.CpuTracking) {
						Pgxp.PgxpCpu.Sw(3, c.S0 + 136u, c.V1);
					}
					c.V0 = e.ReadU8(c.V0 + 31u);
					if(Pgxp.Pgxp.CpuTracking) {
						Pgxp.PgxpCpu.Invalidate(2);
					}
					// Clearing S1 makes the check below skip the +100 adjustment, so the scan path
					// returns directly.
					c.S1 = 0u;
					if(Pgxp.Pgxp.CpuTracking) {
						Pgxp.PgxpCpu.Move(17, 0, c.S1);
					}
					e.WriteU32(c.S0 + 144u, c.V0);
					if(Pgxp.Pgxp.CpuTracking) {
						Pgxp.PgxpCpu.Sw(2, c.S0 + 144u, c.V0);
					}
				}
			}
			c.V0 = 1u;
			if(Pgxp.Pgxp.CpuTracking) {
				Pgxp.PgxpCpu.Const(2, c.V0);
			}
			// S1 is 1 when +100 was negative or the first probe did not return 1, and 0 only after
			// a scan.
			if(c.S1 != c.V0) {
				goto L0;
			}
			c.V0 = e.ReadU32(c.S0 + 100u);
			if(Pgxp.Pgxp.CpuTracking) {
				Pgxp.PgxpCpu.Lw(2, c.S0 + 100u, c.V0);
			}
			uint __dzk;
			__dzk = c.V0;
			c.V0 = c.V0 + 8192u;
			if(Pgxp.Pgxp.CpuTracking) {
				Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)(8192)), c.V0, __dzk);
			}
			e.WriteU32(c.S0 + 100u, c.V0);
			if(Pgxp.Pgxp.CpuTracking) {
				Pgxp.PgxpCpu.Sw(2, c.S0 + 100u, c.V0);
			}
			goto L0;
		}
		// V0 is the decremented countdown. For example, 48 stores 47, while 1 stores 0 and applies
		// the reset values below.
		if(c.V0 != 0u) {
			e.WriteU32(c.S0 + 176u, c.V0);
			if(Pgxp.Pgxp.CpuTracking) {
				Pgxp.PgxpCpu.Sw(2, c.S0 + 176u, c.V0);
			}
		} else {
			e.WriteU32(c.S0 + 176u, c.V0);
			if(Pgxp.Pgxp.CpuTracking) {
				Pgxp.PgxpCpu.Sw(2, c.S0 + 176u, c.V0);
			}
			c.V0 = 1u;
			if(Pgxp.Pgxp.CpuTracking) {
				Pgxp.PgxpCpu.Const(2, c.V0);
			}
			// Byte fields +5 and +3 become 1 and 3, then the word fields are set.
			e.WriteU8(c.S0 + 5u, unchecked((byte)(c.V0)));
			if(Pgxp.Pgxp.CpuTracking) {
				Pgxp.PgxpCpu.InvalidateMem(c.S0 + 5u, c.V0);
			}
			c.V0 = 3u;
			if(Pgxp.Pgxp.CpuTracking) {
				Pgxp.PgxpCpu.Const(2, c.V0);
			}
			e.WriteU8(c.S0 + 3u, unchecked((byte)(c.V0)));
			if(Pgxp.Pgxp.CpuTracking) {
				Pgxp.PgxpCpu.InvalidateMem(c.S0 + 3u, c.V0);
			}
			c.V0 = 16496u;
			if(Pgxp.Pgxp.CpuTracking) {
				Pgxp.PgxpCpu.Const(2, c.V0);
			}
			e.WriteU32(c.S0 + 116u, c.V0);
			if(Pgxp.Pgxp.CpuTracking) {
				Pgxp.PgxpCpu.Sw(2, c.S0 + 116u, c.V0);
			}
			c.V0 = 128u;
			if(Pgxp.Pgxp.CpuTracking) {
				Pgxp.PgxpCpu.Const(2, c.V0);
			}
			e.WriteU32(c.S0 + 124u, c.V0);
			if(Pgxp.Pgxp.CpuTracking) {
				Pgxp.PgxpCpu.Sw(2, c.S0 + 124u, c.V0);
			}
			// V0 still holds 128, so +128 gets the same value as +124.
			e.WriteU32(c.S0 + 128u, c.V0);
			if(Pgxp.Pgxp.CpuTracking) {
				Pgxp.PgxpCpu.Sw(2, c.S0 + 128u, c.V0);
			}
			c.V0 = 96u;
			if(Pgxp.Pgxp.CpuTracking) {
				Pgxp.PgxpCpu.Const(2, c.V0);
			}
			e.WriteU32(c.S0 + 164u, c.V0);
			if(Pgxp.Pgxp.CpuTracking) {
				Pgxp.PgxpCpu.Sw(2, c.S0 + 164u, c.V0);
			}
			c.V0 = 16u;
			if(Pgxp.Pgxp.CpuTracking) {
				Pgxp.PgxpCpu.Const(2, c.V0);
			}
			e.WriteU32(c.S0 + 132u, c.V0);
			if(Pgxp.Pgxp.CpuTracking) {
				Pgxp.PgxpCpu.Sw(2, c.S0 + 132u, c.V0);
			}
			c.V0 = unchecked((uint)2148663296);
			if(Pgxp.Pgxp.CpuTracking) {
				Pgxp.PgxpCpu.Lui(2, c.V0);
			}
			uint __dzl;
			__dzl = c.V0;
			c.V0 = c.V0 - 26372u;
			if(Pgxp.Pgxp.CpuTracking) {
				Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)(-26372)), c.V0, __dzl);
			}
			// The countdown reset reads table bytes 32 and 33 into +136 and +144 and zeroes +140.
			c.V1 = e.ReadU8(c.V0 + 32u);
			if(Pgxp.Pgxp.CpuTracking) {
				Pgxp.PgxpCpu.Invalidate(3);
			}
			e.WriteU32(c.S0 + 140u, 0u);
			if(Pgxp.Pgxp.CpuTracking) {
				Pgxp.PgxpCpu.Sw(0, c.S0 + 140u, 0u);
			}
			e.WriteU32(c.S0 + 136u, c.V1);
			if(Pgxp.Pgxp.CpuTracking) {
				Pgxp.PgxpCpu.Sw(3, c.S0 + 136u, c.V1);
			}
			c.V0 = e.ReadU8(c.V0 + 33u);
			if(Pgxp.Pgxp.CpuTracking) {
				Pgxp.PgxpCpu.Invalidate(2);
			}
			e.WriteU32(c.S0 + 144u, c.V0);
			if(Pgxp.Pgxp.CpuTracking) {
				Pgxp.PgxpCpu.Sw(2, c.S0 + 144u, c.V0);
			}
		}
		L0:;
		// Every path ends here, restoring RA, S2, S1 and S0 from the frame before releasing it.
		c.RA = e.ReadU32(c.SP + 28u);
		if(Pgxp.Pgxp.CpuTracking) {
			Pgxp.PgxpCpu.Lw(31, c.SP + 28u, c.RA);
		}
		c.S2 = e.ReadU32(c.SP + 24u);
		if(Pgxp.Pgxp.CpuTracking) {
			Pgxp.PgxpCpu.Lw(18, c.SP + 24u, c.S2);
		}
		c.S1 = e.ReadU32(c.SP + 20u);
		if(Pgxp.Pgxp.CpuTracking) {
			Pgxp.PgxpCpu.Lw(17, c.SP + 20u, c.S1);
		}
		c.S0 = e.ReadU32(c.SP + 16u);
		if(Pgxp.Pgxp.CpuTracking) {
			Pgxp.PgxpCpu.Lw(16, c.SP + 16u, c.S0);
		}
		uint __dzm;
		__dzm = c.SP;
		c.SP = c.SP + 32u;
		if(Pgxp.Pgxp.CpuTracking) {
			Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)(32)), c.SP, __dzm);
		}
		return;
	}
}
}
}
