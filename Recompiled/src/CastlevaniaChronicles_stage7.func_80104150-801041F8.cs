/*
 * Two routines that finish a larger routine. Each takes its inputs in registers of the shared
 * CpuContext and its data in PSMemory, then calls func_801067A4 and func_80106880 with the object
 * pointer in S1, restores RA, S1 and S0 from a 48-byte stack frame and returns. When
 * Pgxp.CpuTracking is on, each register or memory step is mirrored to PgxpCpu by register number.
 * The first routine may merge masked bits into a global word. The second acts on the halfword at
 * 0x80120000 - 1260, uses it as a selector from 0 to 3, and moves values between global words and
 * fields of the S1 object.
 */
using System;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
	public static partial class CastlevaniaChronicles_stage7
	{
		/// <summary>
		/// Runs the bit-merge only when the low four bits of the incoming V0 are all zero, for
		/// example when V0 is 0x30. Either way it ends with the shared tail calls and the frame
		/// restore.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void func_80104150_stage7(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
		{
			var mem = ((PSMemory)m);
			uint temp0 = c.V0;
			c.V0 = c.V0 & 15u;
			if (Pgxp.CpuTracking)
				PgxpCpu.Andi(2, 2, 15, c.V0, temp0);
			if (c.V0 == 0u)
			{
				// RA is loaded with a return address in the game's own address space before each
				// call, so the callee and the PGXP tracker see the same link register the original
				// call would set.
				c.RA = 2148548968u;
				if (Pgxp.CpuTracking)
					PgxpCpu.Const(31, c.RA);
				CastlevaniaChronicles_main.func_80014754(c, m);
				// The first result is kept in S0 because the second call overwrites V0, and S0 is
				// a callee-saved register that outlives the call.
				c.S0 = c.V0;
				if (Pgxp.CpuTracking)
					PgxpCpu.Move(16, 2, c.S0);
				c.RA = 2148548976u;
				if (Pgxp.CpuTracking)
					PgxpCpu.Const(31, c.RA);
				CastlevaniaChronicles_main.func_80014754(c, m);
				c.A0 = 2148663296u;
				if (Pgxp.CpuTracking)
					PgxpCpu.Lui(4, c.A0);
				uint temp1 = c.S0;
				// Mask 27648 is 0x6C00. For example, a first result of 0x7C00 gives 0x6C00, and a
				// second result of 0x4400 then leaves 0x4400 to be ORed into the global word.
				c.S0 = c.S0 & 27648u;
				if (Pgxp.CpuTracking)
					PgxpCpu.Andi(16, 16, 27648, c.S0, temp1);
				c.V1 = mem.ReadU32(c.A0 - 1236u);
				if (Pgxp.CpuTracking)
					PgxpCpu.Lw(3, (c.A0 - 1236u), c.V1);
				uint temp2 = c.S0;
				uint temp3 = c.V0;
				c.S0 = temp2 & temp3;
				if (Pgxp.CpuTracking)
					PgxpCpu.Bitwise(16, 16, 2, c.S0, temp2, temp3);
				uint temp4 = c.V1;
				uint temp5 = c.S0;
				c.V1 = temp4 | temp5;
				if (Pgxp.CpuTracking)
					PgxpCpu.Bitwise(3, 3, 16, c.V1, temp4, temp5);
				// Because the merge is an OR, this path can only set bits in the word at A0 - 1236
				// and never clears them.
				mem.WriteU32(c.A0 - 1236u, c.V1);
				if (Pgxp.CpuTracking)
					PgxpCpu.Sw(3, (c.A0 - 1236u), c.V1);
			}
			c.A0 = c.S1;
			if (Pgxp.CpuTracking)
				PgxpCpu.Move(4, 17, c.A0);
			c.RA = 2148550364u;
			if (Pgxp.CpuTracking)
				PgxpCpu.Const(31, c.RA);
			func_801067A4(c, m);
			c.A0 = c.S1;
			if (Pgxp.CpuTracking)
				PgxpCpu.Move(4, 17, c.A0);
			c.RA = 2148550372u;
			if (Pgxp.CpuTracking)
				PgxpCpu.Const(31, c.RA);
			func_80106880(c, m);
			// The saved registers are read at SP+40, +36 and +32 before SP moves up by 48, so
			// those offsets still point into this frame.
			c.RA = mem.ReadU32(c.SP + 40u);
			if (Pgxp.CpuTracking)
				PgxpCpu.Lw(31, (c.SP + 40u), c.RA);
			c.S1 = mem.ReadU32(c.SP + 36u);
			if (Pgxp.CpuTracking)
				PgxpCpu.Lw(17, (c.SP + 36u), c.S1);
			c.S0 = mem.ReadU32(c.SP + 32u);
			if (Pgxp.CpuTracking)
				PgxpCpu.Lw(16, (c.SP + 32u), c.S0);
			uint temp6 = c.SP;
			c.SP = c.SP + 48u;
			if (Pgxp.CpuTracking)
				PgxpCpu.Addi(29, 29, 48, c.SP, temp6);
			return;
		}

		/// <summary>
		/// Takes one of three paths. A zero V0 goes straight to func_8010659C. A nonzero V0 first
		/// checks a distance, then switches on the halfword at 0x80120000 - 1260. Every path ends
		/// with the same tail calls and frame restore as func_80104150_stage7.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void func_801041F8_stage7(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
		{
			var mem = ((PSMemory)m);
			if (c.V0 != 0u)
			{
				c.V0 = 2147876864u;
				if (Pgxp.CpuTracking)
					PgxpCpu.Lui(2, c.V0);
				c.V1 = mem.ReadU32(c.S1 + 88u);
				if (Pgxp.CpuTracking)
					PgxpCpu.Lw(3, (c.S1 + 88u), c.V1);
				// The global word at 0x80060000 - 22520 is subtracted from the word at S1+88, and
				// the magnitude of the difference is compared next.
				c.A0 = mem.ReadU32(c.V0 - 22520u);
				if (Pgxp.CpuTracking)
					PgxpCpu.Lw(4, (c.V0 - 22520u), c.A0);
				uint temp0 = c.V1;
				uint temp1 = c.A0;
				c.V1 = temp0 - temp1;
				if (Pgxp.CpuTracking)
					PgxpCpu.Sub(3, 3, 4, c.V1, temp0, temp1);
				// The negative case is negated into an absolute value. For example, 100 - 30000 =
				// -29900 becomes 29900, which is not below 26625, so func_80106680 is called with
				// S1.
				if ((int)c.V1 < 0)
				{
					uint temp2 = 0u;
					uint temp3 = c.V1;
					c.V1 = temp2 - temp3;
					if (Pgxp.CpuTracking)
						PgxpCpu.Sub(3, 0, 3, c.V1, temp2, temp3);
				}
				uint temp4 = c.V1;
				c.V1 = (int)c.V1 < 26625 ? 1u : 0u;
				if (Pgxp.CpuTracking)
					PgxpCpu.Slti(3, 3, 26625, c.V1, temp4);
				if (c.V1 != 0u)
				{
					uint temp5 = c.V0;
					// S0 is set to the same address in both branches because the state-3 path
					// later reads the halfword at S0+24.
					c.S0 = c.V0 - 22520u;
					if (Pgxp.CpuTracking)
						PgxpCpu.Addi(16, 2, -22520, c.S0, temp5);
				}
				else
				{
					uint temp6 = c.V0;
					c.S0 = c.V0 - 22520u;
					if (Pgxp.CpuTracking)
						PgxpCpu.Addi(16, 2, -22520, c.S0, temp6);
					c.A0 = c.S1;
					if (Pgxp.CpuTracking)
						PgxpCpu.Move(4, 17, c.A0);
					c.RA = 2148549172u;
					if (Pgxp.CpuTracking)
						PgxpCpu.Const(31, c.RA);
					func_80106680(c, m);
				}
				c.V0 = 2148663296u;
				if (Pgxp.CpuTracking)
					PgxpCpu.Lui(2, c.V0);
				// Only the values 0, 1, 2 and 3 change anything below. Any other value skips to
				// the common tail.
				c.V1 = mem.ReadU16(c.V0 - 1260u);
				if (Pgxp.CpuTracking)
					PgxpCpu.Lh(3, (c.V0 - 1260u), c.V1);
				c.V0 = 1u;
				if (Pgxp.CpuTracking)
					PgxpCpu.Const(2, c.V0);
				// For value 1, the word at S1+96 moves into the global word at -1244, and the
				// field is then cleared to zero.
				if (c.V1 == c.V0)
				{
					uint temp7 = c.V1;
					c.V0 = (int)c.V1 < 2 ? 1u : 0u;
					if (Pgxp.CpuTracking)
						PgxpCpu.Slti(2, 3, 2, c.V0, temp7);
					c.V1 = mem.ReadU32(c.S1 + 96u);
					if (Pgxp.CpuTracking)
						PgxpCpu.Lw(3, (c.S1 + 96u), c.V1);
					c.V0 = 2148663296u;
					if (Pgxp.CpuTracking)
						PgxpCpu.Lui(2, c.V0);
					mem.WriteU32(c.S1 + 96u, 0u);
					if (Pgxp.CpuTracking)
						PgxpCpu.Sw(0, (c.S1 + 96u), 0u);
					mem.WriteU32(c.V0 - 1244u, c.V1);
					if (Pgxp.CpuTracking)
						PgxpCpu.Sw(3, (c.V0 - 1244u), c.V1);
				}
				else
				{
					uint temp8 = c.V1;
					c.V0 = (int)c.V1 < 2 ? 1u : 0u;
					if (Pgxp.CpuTracking)
						PgxpCpu.Slti(2, 3, 2, c.V0, temp8);
					// ReadU16 zero-extends, so this signed test is true only for 0 and 1. Since 1
					// was already handled, this branch acts only on 0.
					if (c.V0 != 0u)
					{
						c.V0 = 2u;
						if (Pgxp.CpuTracking)
							PgxpCpu.Const(2, c.V0);
						c.V0 = 2148663296u;
						if (Pgxp.CpuTracking)
							PgxpCpu.Lui(2, c.V0);
						// Values 0 and 2 both copy the global word at -1244 back into S1+96, which
						// reverses the move made for value 1.
						if (c.V1 == 0u)
						{
							uint address1 = c.V0 - 1244u;
							c.V0 = mem.ReadU32(address1);
							if (Pgxp.CpuTracking)
								PgxpCpu.Lw(2, address1, c.V0);
							mem.WriteU32(c.S1 + 96u, c.V0);
							if (Pgxp.CpuTracking)
								PgxpCpu.Sw(2, (c.S1 + 96u), c.V0);
						}
					}
					else
					{
						c.V0 = 2u;
						if (Pgxp.CpuTracking)
							PgxpCpu.Const(2, c.V0);
						if (c.V1 == c.V0)
						{
							c.V0 = 3u;
							if (Pgxp.CpuTracking)
								PgxpCpu.Const(2, c.V0);
							c.V0 = 2148663296u;
							if (Pgxp.CpuTracking)
								PgxpCpu.Lui(2, c.V0);
							uint address2 = c.V0 - 1244u;
							c.V0 = mem.ReadU32(address2);
							if (Pgxp.CpuTracking)
								PgxpCpu.Lw(2, address2, c.V0);
							mem.WriteU32(c.S1 + 96u, c.V0);
							if (Pgxp.CpuTracking)
								PgxpCpu.Sw(2, (c.S1 + 96u), c.V0);
						}
						else
						{
							c.V0 = 3u;
							if (Pgxp.CpuTracking)
								PgxpCpu.Const(2, c.V0);
							// A0 is loaded before the compare so the object pointer is already in
							// place for func_801070D8.
							c.A0 = c.S1;
							if (Pgxp.CpuTracking)
								PgxpCpu.Move(4, 17, c.A0);
							if (c.V1 == c.V0)
							{
								mem.WriteU32(c.S1 + 96u, 0u);
								if (Pgxp.CpuTracking)
									PgxpCpu.Sw(0, (c.S1 + 96u), 0u);
								c.RA = 2148549224u;
								if (Pgxp.CpuTracking)
									PgxpCpu.Const(31, c.RA);
								func_801070D8(c, m);
								c.V1 = 2148663296u;
								if (Pgxp.CpuTracking)
									PgxpCpu.Lui(3, c.V1);
								c.V0 = mem.ReadU32(c.V1 - 1252u);
								if (Pgxp.CpuTracking)
									PgxpCpu.Lw(2, (c.V1 - 1252u), c.V0);
								bool checkFlags;
								// A nonzero counter at -1252 is decremented, stored, and leads to
								// the setup block. A zero counter stays zero, because the
								// decremented value is not written back.
								if (c.V0 == 0u)
								{
									uint temp9 = c.V0;
									c.V0 = c.V0 - 1u;
									if (Pgxp.CpuTracking)
										PgxpCpu.Addi(2, 2, -1, c.V0, temp9);
									checkFlags = false;
								}
								else
								{
									uint temp10 = c.V0;
									c.V0 = c.V0 - 1u;
									if (Pgxp.CpuTracking)
										PgxpCpu.Addi(2, 2, -1, c.V0, temp10);
									mem.WriteU32(c.V1 - 1252u, c.V0);
									if (Pgxp.CpuTracking)
										PgxpCpu.Sw(2, (c.V1 - 1252u), c.V0);
									checkFlags = true;
								}
								if (!checkFlags)
								{
									// With the counter at zero, a halfword of 8 at S0+24 sends
									// control to func_8010659C. Otherwise, func_80014754 decides:
									// a result whose low two bits are nonzero, which is 3 of every
									// 4 patterns, continues to the setup block.
									c.V1 = mem.ReadU16(c.S0 + 24u);
									if (Pgxp.CpuTracking)
										PgxpCpu.Lh(3, (c.S0 + 24u), c.V1);
									c.V0 = 8u;
									if (Pgxp.CpuTracking)
										PgxpCpu.Const(2, c.V0);
									if (c.V1 != c.V0)
									{
										c.RA = 2148549276u;
										if (Pgxp.CpuTracking)
											PgxpCpu.Const(31, c.RA);
										CastlevaniaChronicles_main.func_80014754(c, m);
										uint temp11 = c.V0;
										c.V0 = c.V0 & 3u;
										if (Pgxp.CpuTracking)
											PgxpCpu.Andi(2, 2, 3, c.V0, temp11);
										checkFlags = c.V0 != 0u;
									}
								}
								if (checkFlags)
								{
									// A nonzero halfword at S1+86 sends control to func_80106680.
									// In that case none of the setup writes below happen.
									c.V0 = mem.ReadU16(c.S1 + 86u);
									if (Pgxp.CpuTracking)
										PgxpCpu.Lh(2, (c.S1 + 86u), c.V0);
									if (c.V0 != 0u)
									{
										c.A0 = c.S1;
										if (Pgxp.CpuTracking)
											PgxpCpu.Move(4, 17, c.A0);
										c.RA = 2148549728u;
										if (Pgxp.CpuTracking)
											PgxpCpu.Const(31, c.RA);
										func_80106680(c, m);
									}
									else
									{
										c.A0 = c.S1;
										if (Pgxp.CpuTracking)
											PgxpCpu.Move(4, 17, c.A0);
										c.RA = 2148549312u;
										if (Pgxp.CpuTracking)
											PgxpCpu.Const(31, c.RA);
										// Dispatcher.Call runs the routine at that game address
										// indirectly. Its V0 result is stored in the global word
										// at -1244, and a zero result also triggers func_80107144.
										RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148561156u);
										c.V1 = 2148663296u;
										if (Pgxp.CpuTracking)
											PgxpCpu.Lui(3, c.V1);
										mem.WriteU32(c.V1 - 1244u, c.V0);
										if (Pgxp.CpuTracking)
											PgxpCpu.Sw(2, (c.V1 - 1244u), c.V0);
										if (c.V0 == 0u)
										{
											c.A0 = c.S1;
											if (Pgxp.CpuTracking)
												PgxpCpu.Move(4, 17, c.A0);
											c.RA = 2148549332u;
											if (Pgxp.CpuTracking)
												PgxpCpu.Const(31, c.RA);
											func_80107144(c, m);
										}
										c.V0 = 1u;
										if (Pgxp.CpuTracking)
											PgxpCpu.Const(2, c.V0);
										// The setup writes a 1 into byte S1+5, clears the halfword
										// at -1220, and sets S1+86 to 64. Because S1+86 is now
										// nonzero, a later pass through this branch calls
										// func_80106680 until something resets it.
										mem.WriteU8(c.S1 + 5u, (byte)c.V0);
										if (Pgxp.CpuTracking)
											PgxpCpu.InvalidateMem(c.S1 + 5u, 1);
										c.V0 = 2148663296u;
										if (Pgxp.CpuTracking)
											PgxpCpu.Lui(2, c.V0);
										mem.WriteU16(c.V0 - 1220u, (ushort)0);
										if (Pgxp.CpuTracking)
											PgxpCpu.Sh(0, (c.V0 - 1220u), 0u);
										c.V0 = 64u;
										if (Pgxp.CpuTracking)
											PgxpCpu.Const(2, c.V0);
										mem.WriteU16(c.S1 + 86u, (ushort)c.V0);
										if (Pgxp.CpuTracking)
											PgxpCpu.Sh(2, (c.S1 + 86u), c.V0);
										c.V0 = 2148663296u;
										if (Pgxp.CpuTracking)
											PgxpCpu.Lui(2, c.V0);
										// A0 becomes 0x80110000 + 29880, and that pointer is saved
										// in the global word at -1212. The bytes at that pointer
										// are then read from the same address through A1.
										c.A1 = 2148597760u;
										if (Pgxp.CpuTracking)
											PgxpCpu.Lui(5, c.A1);
										uint temp12 = c.A1;
										c.A0 = c.A1 + 29880u;
										if (Pgxp.CpuTracking)
											PgxpCpu.Addi(4, 5, 29880, c.A0, temp12);
										mem.WriteU32(c.V0 - 1212u, c.A0);
										if (Pgxp.CpuTracking)
											PgxpCpu.Sw(4, (c.V0 - 1212u), c.A0);
										c.V0 = 2148663296u;
										if (Pgxp.CpuTracking)
											PgxpCpu.Lui(2, c.V0);
										c.V1 = 2148663296u;
										if (Pgxp.CpuTracking)
											PgxpCpu.Lui(3, c.V1);
										// The selector halfword is reset to 0, so the next call
										// with a nonzero V0 takes the value-0 path. The halfword
										// at -1248 is set to 4.
										mem.WriteU16(c.V0 - 1260u, (ushort)0);
										if (Pgxp.CpuTracking)
											PgxpCpu.Sh(0, (c.V0 - 1260u), 0u);
										c.V0 = 4u;
										if (Pgxp.CpuTracking)
											PgxpCpu.Const(2, c.V0);
										mem.WriteU16(c.V1 - 1248u, (ushort)c.V0);
										if (Pgxp.CpuTracking)
											PgxpCpu.Sh(2, (c.V1 - 1248u), c.V0);
										// The byte at offset 1 of the table is stored as a
										// halfword at -1126, and the byte at offset 0 is stored at
										// -1254. Both are zero-extended.
										c.V1 = mem.ReadU8(c.A0 + 1u);
										if (Pgxp.CpuTracking)
											PgxpCpu.Invalidate(3);
										c.A0 = mem.ReadU8(c.A1 + 29880u);
										if (Pgxp.CpuTracking)
											PgxpCpu.Invalidate(4);
										c.V0 = 2148663296u;
										if (Pgxp.CpuTracking)
											PgxpCpu.Lui(2, c.V0);
										mem.WriteU16(c.V0 - 1126u, (ushort)c.V1);
										if (Pgxp.CpuTracking)
											PgxpCpu.Sh(3, (c.V0 - 1126u), c.V1);
										c.V0 = mem.ReadU32(c.S1 + 116u);
										if (Pgxp.CpuTracking)
											PgxpCpu.Lw(2, (c.S1 + 116u), c.V0);
										c.V1 = 2148663296u;
										if (Pgxp.CpuTracking)
											PgxpCpu.Lui(3, c.V1);
										mem.WriteU16(c.V1 - 1254u, (ushort)c.A0);
										if (Pgxp.CpuTracking)
											PgxpCpu.Sh(4, (c.V1 - 1254u), c.A0);
										uint temp13 = c.V0;
										// Only the low 14 bits of S1+116 are kept. For example,
										// 0x4001 becomes 0x0001.
										c.V0 = c.V0 & 16383u;
										if (Pgxp.CpuTracking)
											PgxpCpu.Andi(2, 2, (ushort)16383, c.V0, temp13);
										mem.WriteU32(c.S1 + 116u, c.V0);
										if (Pgxp.CpuTracking)
											PgxpCpu.Sw(2, (c.S1 + 116u), c.V0);
									}
								}
								else
								{
									c.A0 = c.S1;
									if (Pgxp.CpuTracking)
										PgxpCpu.Move(4, 17, c.A0);
									c.RA = 2148549696u;
									if (Pgxp.CpuTracking)
										PgxpCpu.Const(31, c.RA);
									func_8010659C(c, m);
								}
							}
						}
					}
				}
			}
			else
			{
				// A zero V0 on entry skips the distance check and the selector entirely.
				c.A0 = c.S1;
				if (Pgxp.CpuTracking)
					PgxpCpu.Move(4, 17, c.A0);
				c.RA = 2148549696u;
				if (Pgxp.CpuTracking)
					PgxpCpu.Const(31, c.RA);
				func_8010659C(c, m);
			}
			// All paths meet here, so func_801067A4 and func_80106880 always run with S1 before
			// the frame is popped.
			c.A0 = c.S1;
			if (Pgxp.CpuTracking)
				PgxpCpu.Move(4, 17, c.A0);
			c.RA = 2148550364u;
			if (Pgxp.CpuTracking)
				PgxpCpu.Const(31, c.RA);
			func_801067A4(c, m);
			c.A0 = c.S1;
			if (Pgxp.CpuTracking)
				PgxpCpu.Move(4, 17, c.A0);
			c.RA = 2148550372u;
			if (Pgxp.CpuTracking)
				PgxpCpu.Const(31, c.RA);
			func_80106880(c, m);
			c.RA = mem.ReadU32(c.SP + 40u);
			if (Pgxp.CpuTracking)
				PgxpCpu.Lw(31, (c.SP + 40u), c.RA);
			c.S1 = mem.ReadU32(c.SP + 36u);
			if (Pgxp.CpuTracking)
				PgxpCpu.Lw(17, (c.SP + 36u), c.S1);
			c.S0 = mem.ReadU32(c.SP + 32u);
			if (Pgxp.CpuTracking)
				PgxpCpu.Lw(16, (c.SP + 32u), c.S0);
			uint temp14 = c.SP;
			c.SP = c.SP + 48u;
			if (Pgxp.CpuTracking)
				PgxpCpu.Addi(29, 29, 48, c.SP, temp14);
			return;
		}
	}
}
