/*
 * Walks a table of 84 records of 180 bytes each, starting at the address passed in A0. For each
 * record whose byte at offset 4 equals 1, it counts down a nonzero byte at offset 7. It then calls
 * a handler chosen by the type byte at offset 1 (84, 91, 100, 15 or 43), passing the record
 * address in A0. func_8010AC4C_stage4 is the full routine: it sets up its own stack frame and
 * loops. The other methods start partway through an iteration and rely on S0 (record base), S1
 * (record base + 1), S2 (index), V1 (type byte) and the 32-byte saved-register frame already being
 * in place. These fragments continue by calling each other instead of looping, and register and
 * memory updates are mirrored to PgxpCpu when Pgxp.CpuTracking is on.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage4
{
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_8010AC4C_stage4(CpuContext c, IMemory m)
	{
		PSMemory memory = (PSMemory)m;
		uint entrySp = c.SP;
		// Opens a 32-byte frame whose slots at 16, 20, 24 and 28 hold S0, S1, S2 and RA; the
		// fragment methods below read them back from the same offsets, so the layout must stay in
		// step.
		c.SP -= 32u;
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Addi(29, 29, -32, c.SP, entrySp);
		}
		memory.WriteU32(c.SP + 16u, c.S0);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Sw(16, c.SP + 16u, c.S0);
		}
		// S0 is the current record base, taken from the argument in A0.
		c.S0 = c.A0;
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Move(16, 4, c.S0);
		}
		memory.WriteU32(c.SP + 24u, c.S2);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Sw(18, c.SP + 24u, c.S2);
		}
		// S2 is the record index and starts at 0.
		c.S2 = 0u;
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Move(18, 0, c.S2);
		}
		memory.WriteU32(c.SP + 20u, c.S1);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Sw(17, c.SP + 20u, c.S1);
		}
		uint baseS0 = c.S0;
		// S1 is kept one byte past S0, so S1+3, S1+6 and S1 address record offsets 4, 7 and 1.
		c.S1 = c.S0 + 1;
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Addi(17, 16, 1, c.S1, baseS0);
		}
		memory.WriteU32(c.SP + 28u, c.RA);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Sw(31, c.SP + 28u, c.RA);
		}
		while (true)
		{
			// Polled once per record so interrupts can run during the 84-record walk.
			Interrupts.Poll(c, m);
			c.V1 = memory.ReadU8(c.S1 + 3);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Invalidate(3);
			}
			c.V0 = 1u;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Const(2, c.V0);
			}
			// Only records whose flag byte is exactly 1 are processed; all others go straight to
			// the advance step.
			if (c.V1 == c.V0)
			{
				c.V0 = memory.ReadU8(c.S1 + 6);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Invalidate(2);
				}
				// A countdown of zero is left alone: V0 becomes 0xFFFFFFFF in the register but
				// nothing is stored, so the byte never wraps to 255.
				if (c.V0 == 0)
				{
					uint oldV0 = c.V0;
					c.V0 = c.V0 - 1;
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Addi(2, 2, -1, c.V0, oldV0);
					}
				}
				else
				{
					uint oldV0 = c.V0;
					c.V0 = c.V0 - 1;
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Addi(2, 2, -1, c.V0, oldV0);
					}
					// Example: a countdown of 5 becomes 4 and is stored back as a single byte.
					memory.WriteU8(c.S1 + 6, (byte)c.V0);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.InvalidateMem(c.S1 + 6, c.V0);
					}
				}
				c.V1 = memory.ReadU8(c.S1);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Invalidate(3);
				}
				c.V0 = 84u;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Const(2, c.V0);
				}
				if (c.V1 == c.V0)
				{
					uint oldV1 = c.V1;
					// V0 holds the signed below-85 test when the handler starts; the choice of
					// handler was already made by the equality test above.
					c.V0 = ((int)c.V1 < 85) ? 1u : 0u;
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Slti(2, 3, 85, c.V0, oldV1);
					}
					c.A0 = c.S0;
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Move(4, 16, c.A0);
					}
					// RA is loaded with the guest return address before each handler call, so
					// callees that save or read RA see the expected link value.
					c.RA = 2148576500u;
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Const(31, c.RA);
					}
					func_80104194(c, m);
				}
				else
				{
					uint oldV1 = c.V1;
					c.V0 = ((int)c.V1 < 85) ? 1u : 0u;
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Slti(2, 3, 85, c.V0, oldV1);
					}
					// V0 == 0 means the type is 85 or more, so only 91 and 100 are checked here;
					// below 85, only 15 and 43 are.
					if (c.V0 == 0)
					{
						c.V0 = 15u;
						if (Pgxp.CpuTracking)
						{
							PgxpCpu.Const(2, c.V0);
						}
						c.V0 = 91u;
						if (Pgxp.CpuTracking)
						{
							PgxpCpu.Const(2, c.V0);
						}
						if (c.V1 == c.V0)
						{
							c.V0 = 100u;
							if (Pgxp.CpuTracking)
							{
								PgxpCpu.Const(2, c.V0);
							}
							// The handler receives the record base in A0.
							c.A0 = c.S0;
							if (Pgxp.CpuTracking)
							{
								PgxpCpu.Move(4, 16, c.A0);
							}
							c.RA = 2148576516u;
							if (Pgxp.CpuTracking)
							{
								PgxpCpu.Const(31, c.RA);
							}
							func_801098F8(c, m);
						}
						else
						{
							c.V0 = 100u;
							if (Pgxp.CpuTracking)
							{
								PgxpCpu.Const(2, c.V0);
							}
							// Types with no matching case, such as 0 or 90, call nothing and fall
							// through to the advance step.
							if (c.V1 == c.V0)
							{
								c.A0 = c.S0;
								if (Pgxp.CpuTracking)
								{
									PgxpCpu.Move(4, 16, c.A0);
								}
								c.RA = 2148576532u;
								if (Pgxp.CpuTracking)
								{
									PgxpCpu.Const(31, c.RA);
								}
								func_8010A4B4(c, m);
							}
						}
					}
					else
					{
						c.V0 = 15u;
						if (Pgxp.CpuTracking)
						{
							PgxpCpu.Const(2, c.V0);
						}
						if (c.V1 == c.V0)
						{
							c.V0 = 43u;
							if (Pgxp.CpuTracking)
							{
								PgxpCpu.Const(2, c.V0);
							}
							c.A0 = c.S0;
							if (Pgxp.CpuTracking)
							{
								PgxpCpu.Move(4, 16, c.A0);
							}
							c.RA = 2148576484u;
							if (Pgxp.CpuTracking)
							{
								PgxpCpu.Const(31, c.RA);
							}
							CastlevaniaChronicles_main.func_80026468(c, m);
						}
						else
						{
							c.V0 = 43u;
							if (Pgxp.CpuTracking)
							{
								PgxpCpu.Const(2, c.V0);
							}
							if (c.V1 == c.V0)
							{
								c.A0 = c.S0;
								if (Pgxp.CpuTracking)
								{
									PgxpCpu.Move(4, 16, c.A0);
								}
								c.RA = 2148576548u;
								if (Pgxp.CpuTracking)
								{
									PgxpCpu.Const(31, c.RA);
								}
								CastlevaniaChronicles_main.func_80028038(c, m);
							}
						}
					}
				}
			}
			// Both pointers move on by one record and the index is bumped; 84 records span 84 ×
			// 180 = 15120 bytes from the A0 base.
			uint oldS1 = c.S1;
			c.S1 = c.S1 + 180;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Addi(17, 17, 180, c.S1, oldS1);
			}
			uint oldS2 = c.S2;
			c.S2 = c.S2 + 1;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Addi(18, 18, 1, c.S2, oldS2);
			}
			uint counter = c.S2;
			// Signed test: the loop runs for S2 = 0 through 83 and exits once S2 reaches 84.
			c.V0 = ((int)c.S2 < 84) ? 1u : 0u;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Slti(2, 18, 84, c.V0, counter);
			}
			if (c.V0 == 0)
			{
				break;
			}
			uint oldS0 = c.S0;
			c.S0 = c.S0 + 180;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Addi(16, 16, 180, c.S0, oldS0);
			}
		}
		uint lastS0 = c.S0;
		// S0 is advanced once more on exit, but the restore below overwrites it.
		c.S0 = c.S0 + 180;
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Addi(16, 16, 180, c.S0, lastS0);
		}
		// Restores RA and the saved registers from the frame slots written at entry.
		c.RA = memory.ReadU32(c.SP + 28u);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Lw(31, c.SP + 28u, c.RA);
		}
		c.S2 = memory.ReadU32(c.SP + 24u);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Lw(18, c.SP + 24u, c.S2);
		}
		c.S1 = memory.ReadU32(c.SP + 20u);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Lw(17, c.SP + 20u, c.S1);
		}
		c.S0 = memory.ReadU32(c.SP + 16u);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Lw(16, c.SP + 16u, c.S0);
		}
		uint exitSp = c.SP;
		// Releases the frame, so SP returns to its entry value.
		c.SP += 32u;
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Addi(29, 29, 32, c.SP, exitSp);
		}
	}

	/// <summary>
	/// Repeats the flag, countdown and type tests for the record at S1 - 1, using the S0, S1, S2
	/// and frame already set up by its caller. Unlike the full loop, it does not poll interrupts
	/// and ends by passing control to another fragment.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_8010AC6C(CpuContext c, IMemory m)
	{
		PSMemory memory = (PSMemory)m;
		c.V1 = memory.ReadU8(c.S1 + 3);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Invalidate(3);
		}
		c.V0 = 1u;
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Const(2, c.V0);
		}
		// Any flag other than 1 hands off to func_8010AD24, and this method returns straight
		// after.
		if (c.V1 != c.V0)
		{
			func_8010AD24(c, m);
			return;
		}
		c.V0 = memory.ReadU8(c.S1 + 6);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Invalidate(2);
		}
		if (c.V0 == 0)
		{
			uint oldV0 = c.V0;
			c.V0 = c.V0 - 1;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Addi(2, 2, -1, c.V0, oldV0);
			}
		}
		else
		{
			uint oldV0 = c.V0;
			c.V0 = c.V0 - 1;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Addi(2, 2, -1, c.V0, oldV0);
			}
			memory.WriteU8(c.S1 + 6, (byte)c.V0);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.InvalidateMem(c.S1 + 6, c.V0);
			}
		}
		c.V1 = memory.ReadU8(c.S1);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Invalidate(3);
		}
		c.V0 = 84u;
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Const(2, c.V0);
		}
		if (c.V1 == c.V0)
		{
			uint oldV1 = c.V1;
			c.V0 = ((int)c.V1 < 85) ? 1u : 0u;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Slti(2, 3, 85, c.V0, oldV1);
			}
			// Type 84 continues at func_8010ACEC.
			func_8010ACEC(c, m);
		}
		else
		{
			uint oldV1 = c.V1;
			c.V0 = ((int)c.V1 < 85) ? 1u : 0u;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Slti(2, 3, 85, c.V0, oldV1);
			}
			if (c.V0 == 0)
			{
				// Types of 85 or more continue at func_8010ACC0 with V1 still holding the type
				// byte.
				func_8010ACC0(c, m);
			}
			else
			{
				// Types below 85 are reached through the dispatcher by guest address, not by a
				// direct call.
				Dispatcher.Call(c, m, 2148576420u);
			}
		}
	}

	/// <summary>
	/// Handles types 15 and 43 for the record at S0, then advances to the next record. It expects
	/// V1 to hold the type byte and SP to point at the frame pushed by func_8010AC4C_stage4.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_8010ACA4_stage4(CpuContext c, IMemory m)
	{
		PSMemory memory = (PSMemory)m;
		c.V0 = 15u;
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Const(2, c.V0);
		}
		if (c.V1 == c.V0)
		{
			c.V0 = 43u;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Const(2, c.V0);
			}
			c.A0 = c.S0;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Move(4, 16, c.A0);
			}
			c.RA = 2148576484u;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Const(31, c.RA);
			}
			CastlevaniaChronicles_main.func_80026468(c, m);
		}
		else
		{
			c.V0 = 43u;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Const(2, c.V0);
			}
			if (c.V1 == c.V0)
			{
				c.A0 = c.S0;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Move(4, 16, c.A0);
				}
				c.RA = 2148576548u;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Const(31, c.RA);
				}
				CastlevaniaChronicles_main.func_80028038(c, m);
			}
		}
		uint oldS1 = c.S1;
		c.S1 = c.S1 + 180;
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Addi(17, 17, 180, c.S1, oldS1);
		}
		uint oldS2 = c.S2;
		c.S2 = c.S2 + 1;
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Addi(18, 18, 1, c.S2, oldS2);
		}
		uint counter = c.S2;
		c.V0 = ((int)c.S2 < 84) ? 1u : 0u;
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Slti(2, 18, 84, c.V0, counter);
		}
		// While records remain, S0 is advanced and the next iteration runs inside this call
		// through func_8010AC6C; after the 84th record the frame is torn down instead.
		if (c.V0 != 0)
		{
			uint oldS0 = c.S0;
			c.S0 = c.S0 + 180;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Addi(16, 16, 180, c.S0, oldS0);
			}
			func_8010AC6C(c, m);
			return;
		}
		uint lastS0 = c.S0;
		c.S0 = c.S0 + 180;
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Addi(16, 16, 180, c.S0, lastS0);
		}
		// Pops the frame that func_8010AC4C_stage4 pushed, so this point must only be reached with
		// that frame on the stack.
		c.RA = memory.ReadU32(c.SP + 28u);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Lw(31, c.SP + 28u, c.RA);
		}
		c.S2 = memory.ReadU32(c.SP + 24u);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Lw(18, c.SP + 24u, c.S2);
		}
		c.S1 = memory.ReadU32(c.SP + 20u);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Lw(17, c.SP + 20u, c.S1);
		}
		c.S0 = memory.ReadU32(c.SP + 16u);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Lw(16, c.SP + 16u, c.S0);
		}
		uint exitSp = c.SP;
		c.SP += 32u;
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Addi(29, 29, 32, c.SP, exitSp);
		}
	}

	/// <summary>
	/// Handles types 91 and 100 for the record at S0, then runs the same advance-and-continue tail
	/// as func_8010ACA4_stage4.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_8010ACBC_stage4(CpuContext c, IMemory m)
	{
		PSMemory memory = (PSMemory)m;
		uint entryS1 = c.S1;
		c.S1 = c.S1 + 180;
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Addi(17, 17, 180, c.S1, entryS1);
		}
		c.V0 = 91u;
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Const(2, c.V0);
		}
		if (c.V1 == c.V0)
		{
			c.V0 = 100u;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Const(2, c.V0);
			}
			c.A0 = c.S0;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Move(4, 16, c.A0);
			}
			c.RA = 2148576516u;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Const(31, c.RA);
			}
			func_801098F8(c, m);
		}
		else
		{
			c.V0 = 100u;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Const(2, c.V0);
			}
			if (c.V1 == c.V0)
			{
				c.A0 = c.S0;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Move(4, 16, c.A0);
				}
				c.RA = 2148576532u;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Const(31, c.RA);
				}
				func_8010A4B4(c, m);
			}
		}
		uint oldS1 = c.S1;
		c.S1 = c.S1 + 180;
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Addi(17, 17, 180, c.S1, oldS1);
		}
		uint oldS2 = c.S2;
		c.S2 = c.S2 + 1;
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Addi(18, 18, 1, c.S2, oldS2);
		}
		uint counter = c.S2;
		c.V0 = ((int)c.S2 < 84) ? 1u : 0u;
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Slti(2, 18, 84, c.V0, counter);
		}
		// Same continuation rule as the 15/43 fragment: func_8010AC6C is re-entered until S2
		// reaches 84.
		if (c.V0 != 0)
		{
			uint oldS0 = c.S0;
			c.S0 = c.S0 + 180;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Addi(16, 16, 180, c.S0, oldS0);
			}
			func_8010AC6C(c, m);
			return;
		}
		uint lastS0 = c.S0;
		c.S0 = c.S0 + 180;
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Addi(16, 16, 180, c.S0, lastS0);
		}
		// Restores RA and the saved registers from the shared frame before releasing it.
		c.RA = memory.ReadU32(c.SP + 28u);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Lw(31, c.SP + 28u, c.RA);
		}
		c.S2 = memory.ReadU32(c.SP + 24u);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Lw(18, c.SP + 24u, c.S2);
		}
		c.S1 = memory.ReadU32(c.SP + 20u);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Lw(17, c.SP + 20u, c.S1);
		}
		c.S0 = memory.ReadU32(c.SP + 16u);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Lw(16, c.SP + 16u, c.S0);
		}
		uint exitSp = c.SP;
		c.SP += 32u;
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Addi(29, 29, 32, c.SP, exitSp);
		}
	}

	/// <summary>
	/// Tests the type in V1 against 91 and 100. Only the 91 case calls a handler here, and every
	/// path then hands control to another fragment.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_8010ACC0(CpuContext c, IMemory m)
	{
		c.V0 = 91u;
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Const(2, c.V0);
		}
		if (c.V1 == c.V0)
		{
			c.V0 = 100u;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Const(2, c.V0);
			}
		}
		else
		{
			c.V0 = 100u;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Const(2, c.V0);
			}
			if (c.V1 == c.V0)
			{
				// Type 100 continues at func_8010AD0C.
				func_8010AD0C(c, m);
				return;
			}
			// Any other type moves S1 on by one record before continuing at func_8010AD28.
			uint oldS1 = c.S1;
			c.S1 = c.S1 + 180;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Addi(17, 17, 180, c.S1, oldS1);
			}
			func_8010AD28(c, m);
			return;
		}
		c.A0 = c.S0;
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Move(4, 16, c.A0);
		}
		c.RA = 2148576516u;
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Const(31, c.RA);
		}
		func_801098F8(c, m);
		// After the 91 handler returns, control passes to func_8010AD24.
		func_8010AD24(c, m);
	}
}
