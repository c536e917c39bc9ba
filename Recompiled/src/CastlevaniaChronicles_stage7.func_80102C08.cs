/*
 * Draws a vertical bar made of sprites: two 32x16 end caps and up to five stacked 16x16 body
 * pieces, all centred on one x value. Each sprite is queued with GsSortFastSprite into the
 * ordering table passed in the caller's A0. Positions come from two func_80028638 calls on
 * coordinate pairs read from the object whose address arrives in A1; those calls fill stack slots
 * at SP+56, SP+60 and SP+64. A single sprite record at SP+16 is rewritten before each
 * GsSortFastSprite call, and a global halfword picks its colour. When Pgxp.CpuTracking is on,
 * every register step is mirrored to PgxpCpu.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;
using static RecompOne.Runtime.Interrupts;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage7
{
	/// <summary>
	/// Runs as one MIPS routine over the shared CpuContext. Arguments arrive in A0 and A1, and each
	/// callee is entered with RA already set. The callee-saved registers S0 to S6 and RA are kept
	/// in a 104-byte stack frame that is unwound before returning.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_80102C08(CpuContext c, IMemory m)
	{
		// The typed reads and writes go through PSMemory, while the callees are handed the
		// original m.
		PSMemory psMemory = (PSMemory)m;
		// V0 is built as an upper-half constant and then offset, the way a lui/lh pair forms a
		// global address. The halfword read there only decides the sprite colour below.
		c.V0 = 2147876864u;
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Lui(2, c.V0);
		}
		uint address = c.V0 - 27876u;
		c.V0 = psMemory.ReadU16(address);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Lh(2, address, c.V0);
		}
		uint SP = c.SP;
		// Allocates the 104-byte frame. Saved registers sit at SP+72..100, and the sprite record
		// and output slots sit below them.
		c.SP = c.SP - 104u;
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Addi(29, 29, -104, c.SP, SP);
		}
		psMemory.WriteU32(c.SP + 96u, c.S6);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Sw(22, c.SP + 96u, c.S6);
		}
		// S6 keeps the caller's A0 across every call, because it is reloaded into A1 for each
		// GsSortFastSprite.
		c.S6 = c.A0;
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Move(22, 4, c.S6);
		}
		psMemory.WriteU32(c.SP + 84u, c.S3);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Sw(19, c.SP + 84u, c.S3);
		}
		// S3 keeps the caller's A1, the object base whose bytes at offsets 5, 84, 88, 92, 104 and
		// 108 are read below.
		c.S3 = c.A1;
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Move(19, 5, c.S3);
		}
		psMemory.WriteU32(c.SP + 100u, c.RA);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Sw(31, c.SP + 100u, c.RA);
		}
		psMemory.WriteU32(c.SP + 92u, c.S5);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Sw(21, c.SP + 92u, c.S5);
		}
		psMemory.WriteU32(c.SP + 88u, c.S4);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Sw(20, c.SP + 88u, c.S4);
		}
		psMemory.WriteU32(c.SP + 80u, c.S2);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Sw(18, c.SP + 80u, c.S2);
		}
		psMemory.WriteU32(c.SP + 76u, c.S1);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Sw(17, c.SP + 76u, c.S1);
		}
		psMemory.WriteU32(c.SP + 72u, c.S0);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Sw(16, c.SP + 72u, c.S0);
		}
		// The zero test is taken before V0 is reused. The store that follows clears the first word
		// of the sprite record at SP+16.
		bool num = c.V0 == 0;
		psMemory.WriteU32(c.SP + 16u, 0u);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Sw(0, c.SP + 16u, 0u);
		}
		// A zero global gives the colour bytes 128,128,128 at SP+36..38, and any other value gives
		// 151,103,64. The third byte is written after the branch from the V0 that each arm leaves
		// set.
		if (num)
		{
			c.V0 = 128u;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Const(2, c.V0);
			}
			psMemory.WriteU8(c.SP + 36u, (byte)c.V0);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.InvalidateMem(c.SP + 36u, c.V0);
			}
			psMemory.WriteU8(c.SP + 37u, (byte)c.V0);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.InvalidateMem(c.SP + 37u, c.V0);
			}
		}
		else
		{
			c.V0 = 151u;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Const(2, c.V0);
			}
			psMemory.WriteU8(c.SP + 36u, (byte)c.V0);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.InvalidateMem(c.SP + 36u, c.V0);
			}
			c.V0 = 103u;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Const(2, c.V0);
			}
			psMemory.WriteU8(c.SP + 37u, (byte)c.V0);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.InvalidateMem(c.SP + 37u, c.V0);
			}
			c.V0 = 64u;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Const(2, c.V0);
			}
		}
		psMemory.WriteU8(c.SP + 38u, (byte)c.V0);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.InvalidateMem(c.SP + 38u, c.V0);
		}
		uint SP2 = c.SP;
		// SP+56 and SP+60 are handed to func_80028638 as output slots, and the x and upper y used
		// for drawing are later read from them.
		c.A2 = c.SP + 56;
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Addi(6, 29, 56, c.A2, SP2);
		}
		c.V0 = 26u;
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Const(2, c.V0);
		}
		// The values 26, 48 and 488 at SP+28, SP+32 and SP+34 are set once here and stay the same
		// for every sprite this routine queues.
		psMemory.WriteU16(c.SP + 28u, (ushort)c.V0);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Sh(2, c.SP + 28u, c.V0);
		}
		c.V0 = 48u;
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Const(2, c.V0);
		}
		psMemory.WriteU16(c.SP + 32u, (ushort)c.V0);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Sh(2, c.SP + 32u, c.V0);
		}
		c.V0 = 488u;
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Const(2, c.V0);
		}
		psMemory.WriteU16(c.SP + 34u, (ushort)c.V0);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Sh(2, c.SP + 34u, c.V0);
		}
		c.A0 = psMemory.ReadU32(c.S3 + 104u);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Lw(4, c.S3 + 104u, c.A0);
		}
		c.A1 = psMemory.ReadU32(c.S3 + 108u);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Lw(5, c.S3 + 108u, c.A1);
		}
		uint SP3 = c.SP;
		c.A3 = c.SP + 60;
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Addi(7, 29, 60, c.A3, SP3);
		}
		// RA is loaded with the address just past the call, the value a MIPS jal would leave for
		// the callee.
		c.RA = 2148543640u;
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Const(31, c.RA);
		}
		CastlevaniaChronicles_main.func_80028638(c, m);
		// The byte at object offset 5 picks the u/v of the first cap. The value 1 or 2 takes one
		// bit of the halfword at offset 84, and 0 uses fixed u 64, v 192.
		c.V1 = psMemory.ReadU8(c.S3 + 5u);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Invalidate(3);
		}
		c.V0 = 1u;
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Const(2, c.V0);
		}
		bool computeShade = false;
		bool argumentsSet = false;
		// V1 comes from a byte read, so it lies in 0..255. In the signed test below 2, V1 can only
		// be 0 here, because 1 was handled already. For 3 and above, neither SP+30 nor SP+31 is
		// written on this path.
		if (c.V1 != c.V0)
		{
			uint V = c.V1;
			c.V0 = ((int)c.V1 < 2) ? 1u : 0u;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Slti(2, 3, 2, c.V0, V);
			}
			if (c.V0 == 0)
			{
				c.V0 = 2u;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Const(2, c.V0);
				}
				if (c.V1 == c.V0)
				{
					uint SP14 = c.SP;
					c.A0 = c.SP + 16;
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Addi(4, 29, 16, c.A0, SP14);
					}
					c.V0 = psMemory.ReadU16(c.S3 + 84u);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Lh(2, c.S3 + 84u, c.V0);
					}
					c.V1 = 192u;
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Const(3, c.V1);
					}
					psMemory.WriteU8(c.SP + 31u, (byte)c.V1);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.InvalidateMem(c.SP + 31u, c.V1);
					}
					uint V18 = c.V0;
					// Shifting by 3 moves bit 2 of the halfword into bit 5, so the shared mask
					// step yields 0 or 32.
					c.V0 = c.V0 << 3;
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Sll(2, 2, 3, c.V0, V18);
					}
					computeShade = true;
				}
				else
				{
					uint SP15 = c.SP;
					c.A0 = c.SP + 16;
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Addi(4, 29, 16, c.A0, SP15);
					}
					c.A1 = c.S6;
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Move(5, 22, c.A1);
					}
					argumentsSet = true;
				}
			}
			else
			{
				c.V0 = 2u;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Const(2, c.V0);
				}
				if (c.V1 == 0)
				{
					uint SP4 = c.SP;
					c.A0 = c.SP + 16;
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Addi(4, 29, 16, c.A0, SP4);
					}
					c.V0 = 64u;
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Const(2, c.V0);
					}
					psMemory.WriteU8(c.SP + 30u, (byte)c.V0);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
					}
					c.V0 = 192u;
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Const(2, c.V0);
					}
					psMemory.WriteU8(c.SP + 31u, (byte)c.V0);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
					}
				}
				else
				{
					uint SP5 = c.SP;
					c.A0 = c.SP + 16;
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Addi(4, 29, 16, c.A0, SP5);
					}
					c.A1 = c.S6;
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Move(5, 22, c.A1);
					}
					argumentsSet = true;
				}
			}
		}
		else
		{
			c.V0 = psMemory.ReadU16(c.S3 + 84u);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Lh(2, c.S3 + 84u, c.V0);
			}
			c.V1 = 192u;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Const(3, c.V1);
			}
			psMemory.WriteU8(c.SP + 31u, (byte)c.V1);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.InvalidateMem(c.SP + 31u, c.V1);
			}
			uint V = c.V0;
			// Shifting by 4 moves bit 1 into bit 5. For example, a halfword of 2 gives 32 and so u
			// 96, while 0 or 1 gives u 64.
			c.V0 = c.V0 << 4;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Sll(2, 2, 4, c.V0, V);
			}
			computeShade = true;
		}
		// Computes u = (V0 & 32) + 64, which is always either 64 or 96.
		if (computeShade)
		{
			uint V19 = c.V0;
			c.V0 = c.V0 & 0x20u;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Andi(2, 2, 32, c.V0, V19);
			}
			uint V20 = c.V0;
			c.V0 = c.V0 + 64u;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Addi(2, 2, 64, c.V0, V20);
			}
			psMemory.WriteU8(c.SP + 30u, (byte)c.V0);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
			}
		}
		// Paths that have not loaded A0 and A1 yet load them here: A0 points at the sprite record
		// and A1 at the ordering table.
		if (!argumentsSet)
		{
			uint SP6 = c.SP;
			c.A0 = c.SP + 16;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Addi(4, 29, 16, c.A0, SP6);
			}
			c.A1 = c.S6;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Move(5, 22, c.A1);
			}
		}
		// Priority 15 is used for both caps. The constants in S5 (48), S4 (16) and S1 (32) survive
		// the calls and are reused in the loop, and S2 starts the piece counter at 0.
		c.A2 = 15u;
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Const(6, c.A2);
		}
		c.S2 = 0u;
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Move(18, 0, c.S2);
		}
		c.S5 = 48u;
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Const(21, c.S5);
		}
		c.S4 = 16u;
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Const(20, c.S4);
		}
		c.S1 = 32u;
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Const(17, c.S1);
		}
		// First cap: x = SP+56 − 16, y = SP+60 − 8, 32 wide and 16 high. It is therefore centred
		// on the x value and on the upper y.
		c.V0 = psMemory.ReadU16(c.SP + 56u);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Lh(2, c.SP + 56u, c.V0);
		}
		c.V1 = psMemory.ReadU16(c.SP + 60u);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Lh(3, c.SP + 60u, c.V1);
		}
		c.S0 = c.S4;
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Move(16, 20, c.S0);
		}
		psMemory.WriteU16(c.SP + 24u, (ushort)c.S1);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Sh(17, c.SP + 24u, c.S1);
		}
		psMemory.WriteU16(c.SP + 26u, (ushort)c.S0);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Sh(16, c.SP + 26u, c.S0);
		}
		uint V2 = c.V0;
		c.V0 = c.V0 - 16;
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Addi(2, 2, -16, c.V0, V2);
		}
		uint V3 = c.V1;
		c.V1 = c.V1 - 8;
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Addi(3, 3, -8, c.V1, V3);
		}
		psMemory.WriteU16(c.SP + 20u, (ushort)c.V0);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Sh(2, c.SP + 20u, c.V0);
		}
		psMemory.WriteU16(c.SP + 22u, (ushort)c.V1);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Sh(3, c.SP + 22u, c.V1);
		}
		c.RA = 2148543836u;
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Const(31, c.RA);
		}
		CastlevaniaChronicles_main.GsSortFastSprite(c, m);
		uint SP7 = c.SP;
		c.A2 = c.SP + 56;
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Addi(6, 29, 56, c.A2, SP7);
		}
		// The second func_80028638 call uses object offsets 88/92. It rewrites SP+56 and writes
		// the lower y into SP+64.
		c.A0 = psMemory.ReadU32(c.S3 + 88u);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Lw(4, c.S3 + 88u, c.A0);
		}
		c.A1 = psMemory.ReadU32(c.S3 + 92u);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Lw(5, c.S3 + 92u, c.A1);
		}
		uint SP8 = c.SP;
		c.A3 = c.SP + 64;
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Addi(7, 29, 64, c.A3, SP8);
		}
		c.RA = 2148543856u;
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Const(31, c.RA);
		}
		CastlevaniaChronicles_main.func_80028638(c, m);
		uint SP9 = c.SP;
		c.A0 = c.SP + 16;
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Addi(4, 29, 16, c.A0, SP9);
		}
		c.A1 = c.S6;
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Move(5, 22, c.A1);
		}
		// Second cap: u = S0 = 16, v 192, x = SP+56 − 16, y = SP+64 + 8, again 32 by 16 with
		// priority 15.
		c.V0 = 192u;
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Const(2, c.V0);
		}
		psMemory.WriteU8(c.SP + 31u, (byte)c.V0);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
		}
		c.V0 = psMemory.ReadU16(c.SP + 56u);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Lh(2, c.SP + 56u, c.V0);
		}
		c.V1 = psMemory.ReadU16(c.SP + 64u);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Lh(3, c.SP + 64u, c.V1);
		}
		c.A2 = 15u;
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Const(6, c.A2);
		}
		psMemory.WriteU8(c.SP + 30u, (byte)c.S0);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.InvalidateMem(c.SP + 30u, c.S0);
		}
		psMemory.WriteU16(c.SP + 24u, (ushort)c.S1);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Sh(17, c.SP + 24u, c.S1);
		}
		psMemory.WriteU16(c.SP + 26u, (ushort)c.S0);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Sh(16, c.SP + 26u, c.S0);
		}
		uint V4 = c.V0;
		c.V0 = c.V0 - 16;
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Addi(2, 2, -16, c.V0, V4);
		}
		uint V5 = c.V1;
		c.V1 = c.V1 + 8;
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Addi(3, 3, 8, c.V1, V5);
		}
		psMemory.WriteU16(c.SP + 20u, (ushort)c.V0);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Sh(2, c.SP + 20u, c.V0);
		}
		psMemory.WriteU16(c.SP + 22u, (ushort)c.V1);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Sh(3, c.SP + 22u, c.V1);
		}
		c.RA = 2148543916u;
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Const(31, c.RA);
		}
		CastlevaniaChronicles_main.GsSortFastSprite(c, m);
		// Draws five body pieces for i = 0..4, each with top edge S0 = bottom − 16i − 8, so they
		// stack upward from the lower y. A piece entirely at or above top − 16 is skipped, one
		// crossing the top line is clipped, and the rest are drawn whole.
		while (true)
		{
			Poll(c, m);
			uint S = c.S2;
			c.V0 = c.S2 << 4;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Sll(2, 18, 4, c.V0, S);
			}
			// Both y values are reread as full words on every pass, and all the comparisons below
			// are signed.
			c.V1 = psMemory.ReadU32(c.SP + 64u);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Lw(3, c.SP + 64u, c.V1);
			}
			c.A0 = psMemory.ReadU32(c.SP + 60u);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Lw(4, c.SP + 60u, c.A0);
			}
			uint V6 = c.V1;
			uint V7 = c.V0;
			c.V1 = V6 - V7;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Sub(3, 3, 2, c.V1, V6, V7);
			}
			uint V8 = c.V1;
			c.S0 = c.V1 - 8;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Addi(16, 3, -8, c.S0, V8);
			}
			uint A = c.A0;
			c.V0 = c.A0 - 16;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Addi(2, 4, -16, c.V0, A);
			}
			uint V9 = c.V0;
			uint S2 = c.S0;
			// Worked example with top 100 and bottom 150: i=0 gives S0 142, drawn whole; i=1 gives
			// 126 and i=2 gives 110, both whole. i=3 gives 94, which lies in 84 < 94 < 100 and is
			// clipped. i=4 gives 78, which is at most 84 and is skipped.
			c.V0 = ((int)V9 < (int)S2) ? 1u : 0u;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Slt(2, 2, 16, c.V0, V9, S2);
			}
			bool skipCompare = false;
			// When S0 ≤ top − 16, the S0 < top test is repeated after the branch and is 1, so
			// nothing is drawn this pass.
			if (c.V0 == 0)
			{
				uint S3 = c.S0;
				uint A2 = c.A0;
				c.V0 = ((int)S3 < (int)A2) ? 1u : 0u;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Slt(2, 16, 4, c.V0, S3, A2);
				}
			}
			else
			{
				uint S4 = c.S0;
				uint A3 = c.A0;
				c.V0 = ((int)S4 < (int)A3) ? 1u : 0u;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Slt(2, 16, 4, c.V0, S4, A3);
				}
				// When S0 ≥ top, skipCompare keeps V0 at 0 so the whole-piece draw below runs.
				if (c.V0 == 0)
				{
					uint SP10 = c.SP;
					c.A0 = c.SP + 16;
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Addi(4, 29, 16, c.A0, SP10);
					}
					skipCompare = true;
				}
				else
				{
					// This case covers top − 16 < S0 < top, and only the rows below the top line
					// are drawn, at priority 16 and u 48. For S0 94 and top 100: height = 94 − 100
					// + 16 = 10, y = 100, and v = byte(−64 − (94 − 100)) = 198, skipping the 6
					// hidden texture rows.
					uint SP11 = c.SP;
					c.A0 = c.SP + 16;
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Addi(4, 29, 16, c.A0, SP11);
					}
					c.A1 = c.S6;
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Move(5, 22, c.A1);
					}
					c.A2 = 16u;
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Const(6, c.A2);
					}
					// Reads only the low byte of the word at SP+60, which is the top value used in
					// the v arithmetic.
					c.V1 = psMemory.ReadU8(c.SP + 60u);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Invalidate(3);
					}
					// The constant is −64, which truncates to 192 as a byte, the same base v the
					// whole pieces use.
					c.V0 = 4294967232u;
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Const(2, c.V0);
					}
					psMemory.WriteU8(c.SP + 30u, (byte)c.S5);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.InvalidateMem(c.SP + 30u, c.S5);
					}
					psMemory.WriteU16(c.SP + 24u, (ushort)c.S4);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Sh(20, c.SP + 24u, c.S4);
					}
					uint S5 = c.S0;
					uint V10 = c.V1;
					c.V1 = S5 - V10;
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Sub(3, 16, 3, c.V1, S5, V10);
					}
					uint V11 = c.V0;
					uint V12 = c.V1;
					c.V0 = V11 - V12;
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Sub(2, 2, 3, c.V0, V11, V12);
					}
					psMemory.WriteU8(c.SP + 31u, (byte)c.V0);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
					}
					c.V0 = psMemory.ReadU16(c.SP + 56u);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Lh(2, c.SP + 56u, c.V0);
					}
					c.V1 = psMemory.ReadU16(c.SP + 60u);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Lh(3, c.SP + 60u, c.V1);
					}
					uint V13 = c.V0;
					c.V0 = c.V0 - 8;
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Addi(2, 2, -8, c.V0, V13);
					}
					// y is taken straight from the halfword at SP+60, so the clipped piece starts
					// exactly on the top line.
					psMemory.WriteU16(c.SP + 22u, (ushort)c.V1);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Sh(3, c.SP + 22u, c.V1);
					}
					uint S6 = c.S0;
					uint V14 = c.V1;
					c.V1 = S6 - V14;
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Sub(3, 16, 3, c.V1, S6, V14);
					}
					uint V15 = c.V1;
					uint A4 = c.A2;
					c.V1 = V15 + A4;
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Add(3, 3, 6, c.V1, V15, A4);
					}
					psMemory.WriteU16(c.SP + 20u, (ushort)c.V0);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Sh(2, c.SP + 20u, c.V0);
					}
					psMemory.WriteU16(c.SP + 26u, (ushort)c.V1);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Sh(3, c.SP + 26u, c.V1);
					}
					c.RA = 2148544032u;
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Const(31, c.RA);
					}
					CastlevaniaChronicles_main.GsSortFastSprite(c, m);
				}
			}
			// Re-tests S0 < top. For pieces from the first branch, this test is what skips them.
			if (!skipCompare)
			{
				c.V0 = psMemory.ReadU32(c.SP + 60u);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Lw(2, c.SP + 60u, c.V0);
				}
				uint S7 = c.S0;
				uint V16 = c.V0;
				c.V0 = ((int)S7 < (int)V16) ? 1u : 0u;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Slt(2, 16, 2, c.V0, S7, V16);
				}
			}
			// Whole piece: x = SP+56 − 8, y = S0, 16 by 16, u 48, v 192, priority 16.
			if (c.V0 == 0)
			{
				uint SP12 = c.SP;
				c.A0 = c.SP + 16;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Addi(4, 29, 16, c.A0, SP12);
				}
				c.A1 = c.S6;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Move(5, 22, c.A1);
				}
				c.A2 = 16u;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Const(6, c.A2);
				}
				c.V1 = psMemory.ReadU16(c.SP + 56u);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Lh(3, c.SP + 56u, c.V1);
				}
				c.V0 = 192u;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Const(2, c.V0);
				}
				psMemory.WriteU8(c.SP + 30u, (byte)c.S5);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.InvalidateMem(c.SP + 30u, c.S5);
				}
				psMemory.WriteU8(c.SP + 31u, (byte)c.V0);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
				}
				psMemory.WriteU16(c.SP + 22u, (ushort)c.S0);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Sh(16, c.SP + 22u, c.S0);
				}
				psMemory.WriteU16(c.SP + 24u, (ushort)c.S4);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Sh(20, c.SP + 24u, c.S4);
				}
				psMemory.WriteU16(c.SP + 26u, (ushort)c.S4);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Sh(20, c.SP + 26u, c.S4);
				}
				uint V17 = c.V1;
				c.V1 = c.V1 - 8;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Addi(3, 3, -8, c.V1, V17);
				}
				psMemory.WriteU16(c.SP + 20u, (ushort)c.V1);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Sh(3, c.SP + 20u, c.V1);
				}
				c.RA = 2148544104u;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Const(31, c.RA);
				}
				CastlevaniaChronicles_main.GsSortFastSprite(c, m);
			}
			uint S8 = c.S2;
			// S2 is callee-saved, so the counter survives the GsSortFastSprite calls. The loop
			// ends once it reaches 5.
			c.S2 = c.S2 + 1;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Addi(18, 18, 1, c.S2, S8);
			}
			uint S9 = c.S2;
			c.V0 = ((int)c.S2 < 5) ? 1u : 0u;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Slti(2, 18, 5, c.V0, S9);
			}
			if (c.V0 == 0)
			{
				break;
			}
		}
		// Restores RA and S0 to S6 from the same slots the prologue used, before the frame is
		// released.
		c.RA = psMemory.ReadU32(c.SP + 100u);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Lw(31, c.SP + 100u, c.RA);
		}
		c.S6 = psMemory.ReadU32(c.SP + 96u);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Lw(22, c.SP + 96u, c.S6);
		}
		c.S5 = psMemory.ReadU32(c.SP + 92u);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Lw(21, c.SP + 92u, c.S5);
		}
		c.S4 = psMemory.ReadU32(c.SP + 88u);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Lw(20, c.SP + 88u, c.S4);
		}
		c.S3 = psMemory.ReadU32(c.SP + 84u);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Lw(19, c.SP + 84u, c.S3);
		}
		c.S2 = psMemory.ReadU32(c.SP + 80u);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Lw(18, c.SP + 80u, c.S2);
		}
		c.S1 = psMemory.ReadU32(c.SP + 76u);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Lw(17, c.SP + 76u, c.S1);
		}
		c.S0 = psMemory.ReadU32(c.SP + 72u);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Lw(16, c.SP + 72u, c.S0);
		}
		uint SP13 = c.SP;
		// Releases the 104 bytes taken at entry, so SP matches its value at the call.
		c.SP = c.SP + 104u;
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Addi(29, 29, 104, c.SP, SP13);
		}
	}
}
