/*
 * Draws four sprites through GsSortFastSprite into the ordering table passed in A0, using
 * positions and a row number read from the structure passed in A1. It first copies two constant
 * tables from fixed addresses into the stack frame. The first is 128 bytes of 4-byte entries
 * giving u, v, w and h. The second, which starts right after the first in memory, is 64 bytes of
 * 2-byte signed x/y offsets. func_80028638 is called with two words from the structure and the
 * addresses of two stack slots. The low halves of those slots become the x and y bases, and a
 * global byte flag can lower the y base by 3. Each pass of the final loop rewrites one GsSPRITE at
 * SP+16 for sprite index 0 to 3 and submits it.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;
public static partial class CastlevaniaChronicles_stage8
{
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static void func_80106D08(CpuContext c, IMemory m)
	{
		PSMemory mem = (PSMemory)(m);
		uint old;
		uint lhs;
		uint rhs;

		// Frame layout used below: SP+16 holds the sprite structure, SP+56 the 128-byte table
		// copy, SP+184 the 64-byte table copy, SP+248 and SP+252 the two slots filled by
		// func_80028638, and SP+256 to SP+268 the saved S0, S1, S2 and RA.
		old = c.SP;
		c.SP = c.SP - 272;
		// Each Pgxp block only mirrors the preceding MIPS operation into the precision tracker,
		// using MIPS register numbers (29 is SP, 4 is A0, 31 is RA). It runs only while tracking
		// is on and never changes c or memory.
		if (Pgxp.CpuTracking) {
			PgxpCpu.Addi(29, 29, -272, c.SP, old);
		}
		mem.WriteU32(c.SP + 264, c.S2);
		if (Pgxp.CpuTracking) {
			PgxpCpu.Sw(18, c.SP + 264, c.S2);
		}
		c.S2 = c.A0;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Move(18, 4, c.S2);
		}
		mem.WriteU32(c.SP + 260, c.S1);
		if (Pgxp.CpuTracking) {
			PgxpCpu.Sw(17, c.SP + 260, c.S1);
		}
		c.S1 = c.A1;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Move(17, 5, c.S1);
		}
		old = c.SP;
		// Destination of the first copy: the 128-byte table at SP+56.
		c.A0 = c.SP + 56;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Addi(4, 29, 56, c.A0, old);
		}
		// Source is 0x80100864, built in two steps. Its low two bits pick the copy loop: zero
		// means whole-word loads are legal, anything else needs the left/right byte-merging loads.
		c.V0 = 0x80100000;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Lui(2, c.V0);
		}
		old = c.V0;
		c.V1 = c.V0 + 0x864;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Addi(3, 2, 0x864, c.V1, old);
		}
		old = c.V1;
		c.V0 = c.V1 & 3;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Andi(2, 3, 3, c.V0, old);
		}
		// RA must be saved before func_80028638 is called, because the call overwrites it.
		mem.WriteU32(c.SP + 268, c.RA);
		if (Pgxp.CpuTracking) {
			PgxpCpu.Sw(31, c.SP + 268, c.RA);
		}
		if (c.V0 == 0) {
			// S0 is saved in both branches, since both reach code that uses it as the loop
			// counter.
			mem.WriteU32(c.SP + 256, c.S0);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sw(16, c.SP + 256, c.S0);
			}
			old = c.V1;
			// The end address is 128 bytes past the start, so the copy runs 8 passes of 16 bytes
			// each.
			c.V0 = c.V1 + 0x80;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Addi(2, 3, 128, c.V0, old);
			}
			while (true) {
				Interrupts.Poll(c, m);
				c.T0 = mem.ReadU32(c.V1);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lw(8, c.V1, c.T0);
				}
				c.T1 = mem.ReadU32(c.V1 + 4);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lw(9, c.V1 + 4, c.T1);
				}
				c.T2 = mem.ReadU32(c.V1 + 8);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lw(10, c.V1 + 8, c.T2);
				}
				c.T3 = mem.ReadU32(c.V1 + 12);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lw(11, c.V1 + 12, c.T3);
				}
				mem.WriteU32(c.A0, c.T0);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Sw(8, c.A0, c.T0);
				}
				mem.WriteU32(c.A0 + 4, c.T1);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Sw(9, c.A0 + 4, c.T1);
				}
				mem.WriteU32(c.A0 + 8, c.T2);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Sw(10, c.A0 + 8, c.T2);
				}
				mem.WriteU32(c.A0 + 12, c.T3);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Sw(11, c.A0 + 12, c.T3);
				}
				old = c.V1;
				c.V1 = c.V1 + 0x10;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Addi(3, 3, 16, c.V1, old);
				}
				// The exit test comes before A0 advances, so after the last pass A0 still points
				// at the final 16-byte block.
				if (c.V1 == c.V0) {
					break;
				}
				old = c.A0;
				c.A0 = c.A0 + 0x10;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Addi(4, 4, 16, c.A0, old);
				}
			}
		} else {
			mem.WriteU32(c.SP + 256, c.S0);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sw(16, c.SP + 256, c.S0);
			}
			old = c.V1;
			c.V0 = c.V1 + 0x80;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Addi(2, 3, 128, c.V0, old);
			}
			while (true) {
				Interrupts.Poll(c, m);
				// Each load-left/load-right pair merges the bytes of an unaligned word into the
				// register's old value. The tracker has no exact value for the result, so the
				// register is invalidated rather than recorded.
				c.T0 = mem.ReadWordLeft(c.T0, c.V1 + 3);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Invalidate(8);
				}
				c.T0 = mem.ReadWordRight(c.T0, c.V1);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Invalidate(8);
				}
				c.T1 = mem.ReadWordLeft(c.T1, c.V1 + 7);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Invalidate(9);
				}
				c.T1 = mem.ReadWordRight(c.T1, c.V1 + 4);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Invalidate(9);
				}
				c.T2 = mem.ReadWordLeft(c.T2, c.V1 + 0xB);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Invalidate(10);
				}
				c.T2 = mem.ReadWordRight(c.T2, c.V1 + 8);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Invalidate(10);
				}
				c.T3 = mem.ReadWordLeft(c.T3, c.V1 + 0xF);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Invalidate(11);
				}
				c.T3 = mem.ReadWordRight(c.T3, c.V1 + 0xC);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Invalidate(11);
				}
				// Stores are also split into left/right halves in this branch. The destination
				// alignment is therefore never relied on.
				mem.WriteWordLeft(c.A0 + 3, c.T0);
				if (Pgxp.CpuTracking) {
					PgxpCpu.InvalidateMem(c.A0 + 3, c.T0);
				}
				mem.WriteWordRight(c.A0, c.T0);
				if (Pgxp.CpuTracking) {
					PgxpCpu.InvalidateMem(c.A0, c.T0);
				}
				mem.WriteWordLeft(c.A0 + 7, c.T1);
				if (Pgxp.CpuTracking) {
					PgxpCpu.InvalidateMem(c.A0 + 7, c.T1);
				}
				mem.WriteWordRight(c.A0 + 4, c.T1);
				if (Pgxp.CpuTracking) {
					PgxpCpu.InvalidateMem(c.A0 + 4, c.T1);
				}
				mem.WriteWordLeft(c.A0 + 0xB, c.T2);
				if (Pgxp.CpuTracking) {
					PgxpCpu.InvalidateMem(c.A0 + 0xB, c.T2);
				}
				mem.WriteWordRight(c.A0 + 8, c.T2);
				if (Pgxp.CpuTracking) {
					PgxpCpu.InvalidateMem(c.A0 + 8, c.T2);
				}
				mem.WriteWordLeft(c.A0 + 0xF, c.T3);
				if (Pgxp.CpuTracking) {
					PgxpCpu.InvalidateMem(c.A0 + 0xF, c.T3);
				}
				mem.WriteWordRight(c.A0 + 0xC, c.T3);
				if (Pgxp.CpuTracking) {
					PgxpCpu.InvalidateMem(c.A0 + 0xC, c.T3);
				}
				old = c.V1;
				c.V1 = c.V1 + 0x10;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Addi(3, 3, 16, c.V1, old);
				}
				if (c.V1 == c.V0) {
					break;
				}
				old = c.A0;
				c.A0 = c.A0 + 0x10;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Addi(4, 4, 16, c.A0, old);
				}
			}
		}
		old = c.A0;
		c.A0 = c.A0 + 0x10;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Addi(4, 4, 16, c.A0, old);
		}
		old = c.SP;
		// Second copy: 64 bytes from 0x801008E4, which follows the 128-byte source directly, into
		// SP+184.
		c.A0 = c.SP + 184;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Addi(4, 29, 184, c.A0, old);
		}
		c.V0 = 0x80100000;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Lui(2, c.V0);
		}
		old = c.V0;
		c.V1 = c.V0 + 0x8E4;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Addi(3, 2, 0x8E4, c.V1, old);
		}
		old = c.V1;
		c.V0 = c.V1 & 3;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Andi(2, 3, 3, c.V0, old);
		}
		if (c.V0 == 0) {
			old = c.V1;
			// The end address is 64 bytes on, so the copy runs 4 passes of 16 bytes.
			c.V0 = c.V1 + 0x40;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Addi(2, 3, 64, c.V0, old);
			}
			while (true) {
				Interrupts.Poll(c, m);
				c.T0 = mem.ReadU32(c.V1);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lw(8, c.V1, c.T0);
				}
				c.T1 = mem.ReadU32(c.V1 + 4);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lw(9, c.V1 + 4, c.T1);
				}
				c.T2 = mem.ReadU32(c.V1 + 8);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lw(10, c.V1 + 8, c.T2);
				}
				c.T3 = mem.ReadU32(c.V1 + 12);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lw(11, c.V1 + 12, c.T3);
				}
				mem.WriteU32(c.A0, c.T0);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Sw(8, c.A0, c.T0);
				}
				mem.WriteU32(c.A0 + 4, c.T1);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Sw(9, c.A0 + 4, c.T1);
				}
				mem.WriteU32(c.A0 + 8, c.T2);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Sw(10, c.A0 + 8, c.T2);
				}
				mem.WriteU32(c.A0 + 12, c.T3);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Sw(11, c.A0 + 12, c.T3);
				}
				old = c.V1;
				c.V1 = c.V1 + 0x10;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Addi(3, 3, 16, c.V1, old);
				}
				if (c.V1 == c.V0) {
					break;
				}
				old = c.A0;
				c.A0 = c.A0 + 0x10;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Addi(4, 4, 16, c.A0, old);
				}
			}
		} else {
			old = c.V1;
			c.V0 = c.V1 + 0x40;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Addi(2, 3, 64, c.V0, old);
			}
			while (true) {
				Interrupts.Poll(c, m);
				// Same unaligned word merging as the first table's slow path, applied to the
				// second table.
				c.T0 = mem.ReadWordLeft(c.T0, c.V1 + 3);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Invalidate(8);
				}
				c.T0 = mem.ReadWordRight(c.T0, c.V1);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Invalidate(8);
				}
				c.T1 = mem.ReadWordLeft(c.T1, c.V1 + 7);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Invalidate(9);
				}
				c.T1 = mem.ReadWordRight(c.T1, c.V1 + 4);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Invalidate(9);
				}
				c.T2 = mem.ReadWordLeft(c.T2, c.V1 + 0xB);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Invalidate(10);
				}
				c.T2 = mem.ReadWordRight(c.T2, c.V1 + 8);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Invalidate(10);
				}
				c.T3 = mem.ReadWordLeft(c.T3, c.V1 + 0xF);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Invalidate(11);
				}
				c.T3 = mem.ReadWordRight(c.T3, c.V1 + 0xC);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Invalidate(11);
				}
				mem.WriteWordLeft(c.A0 + 3, c.T0);
				if (Pgxp.CpuTracking) {
					PgxpCpu.InvalidateMem(c.A0 + 3, c.T0);
				}
				mem.WriteWordRight(c.A0, c.T0);
				if (Pgxp.CpuTracking) {
					PgxpCpu.InvalidateMem(c.A0, c.T0);
				}
				mem.WriteWordLeft(c.A0 + 7, c.T1);
				if (Pgxp.CpuTracking) {
					PgxpCpu.InvalidateMem(c.A0 + 7, c.T1);
				}
				mem.WriteWordRight(c.A0 + 4, c.T1);
				if (Pgxp.CpuTracking) {
					PgxpCpu.InvalidateMem(c.A0 + 4, c.T1);
				}
				mem.WriteWordLeft(c.A0 + 0xB, c.T2);
				if (Pgxp.CpuTracking) {
					PgxpCpu.InvalidateMem(c.A0 + 0xB, c.T2);
				}
				mem.WriteWordRight(c.A0 + 8, c.T2);
				if (Pgxp.CpuTracking) {
					PgxpCpu.InvalidateMem(c.A0 + 8, c.T2);
				}
				mem.WriteWordLeft(c.A0 + 0xF, c.T3);
				if (Pgxp.CpuTracking) {
					PgxpCpu.InvalidateMem(c.A0 + 0xF, c.T3);
				}
				mem.WriteWordRight(c.A0 + 0xC, c.T3);
				if (Pgxp.CpuTracking) {
					PgxpCpu.InvalidateMem(c.A0 + 0xC, c.T3);
				}
				old = c.V1;
				c.V1 = c.V1 + 0x10;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Addi(3, 3, 16, c.V1, old);
				}
				if (c.V1 == c.V0) {
					break;
				}
				old = c.A0;
				c.A0 = c.A0 + 0x10;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Addi(4, 4, 16, c.A0, old);
				}
			}
		}
		old = c.A0;
		c.A0 = c.A0 + 0x10;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Addi(4, 4, 16, c.A0, old);
		}
		old = c.SP;
		// A2 and A3 hold the addresses of the stack slots at SP+248 and SP+252. A0 and A1 hold the
		// words at +88 and +92 of the structure. After the call, the loop reads the low halfword
		// of each slot as the x and y base.
		c.A2 = c.SP + 248;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Addi(6, 29, 248, c.A2, old);
		}
		c.A0 = mem.ReadU32(c.S1 + 88);
		if (Pgxp.CpuTracking) {
			PgxpCpu.Lw(4, c.S1 + 88, c.A0);
		}
		c.A1 = mem.ReadU32(c.S1 + 92);
		if (Pgxp.CpuTracking) {
			PgxpCpu.Lw(5, c.S1 + 92, c.A1);
		}
		old = c.SP;
		c.A3 = c.SP + 252;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Addi(7, 29, 252, c.A3, old);
		}
		// RA is set to the address a MIPS jal would leave, before the call is made.
		c.RA = 0x80106E6C;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Const(31, c.RA);
		}
		CastlevaniaChronicles_main.func_80028638(c, m);
		c.V0 = 0x80060000;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Lui(2, c.V0);
		}
		// Reads the global byte at 0x80059243, which is 0x80060000 minus 0x6DBD. When it is
		// nonzero, 3 is subtracted from the word at SP+252, so every sprite's y ends up 3 smaller.
		c.V0 = mem.ReadU8(c.V0 - 0x6DBD);
		if (Pgxp.CpuTracking) {
			PgxpCpu.Invalidate(2);
		}
		if (c.V0 == 0) {
			// S0 is the sprite index, and it starts at 0 on both paths.
			c.S0 = 0;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Move(16, 0, c.S0);
			}
		} else {
			c.S0 = 0;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Move(16, 0, c.S0);
			}
			c.V0 = mem.ReadU32(c.SP + 252);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(2, c.SP + 252, c.V0);
			}
			old = c.V0;
			c.V0 = c.V0 - 3;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Addi(2, 2, -3, c.V0, old);
			}
			mem.WriteU32(c.SP + 252, c.V0);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sw(2, c.SP + 252, c.V0);
			}
		}
		// S1 is replaced by the byte at +9 of the structure, which selects a table row. A row is
		// 16 bytes in the first copy and 8 bytes in the second, so both tables hold 8 rows. Only
		// values 0 to 7 stay inside the copied data.
		c.S1 = mem.ReadU8(c.S1 + 9);
		if (Pgxp.CpuTracking) {
			PgxpCpu.Invalidate(17);
		}
		// In the GsSPRITE layout, SP+16 is the attribute and SP+28 the tpage. Both stay fixed for
		// all four sprites, so they are written once, before the loop.
		c.V0 = 0x40;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Const(2, c.V0);
		}
		mem.WriteU32(c.SP + 16, c.V0);
		if (Pgxp.CpuTracking) {
			PgxpCpu.Sw(2, c.SP + 16, c.V0);
		}
		c.V0 = 0x1A;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Const(2, c.V0);
		}
		mem.WriteU16(c.SP + 28, (ushort)(c.V0));
		if (Pgxp.CpuTracking) {
			PgxpCpu.Sh(2, c.SP + 28, c.V0);
		}
		do {
			Interrupts.Poll(c, m);
			// cx sits at SP+32 and is rewritten on each pass along with cy.
			c.V0 = 0x3E0;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Const(2, c.V0);
			}
			mem.WriteU16(c.SP + 32, (ushort)(c.V0));
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sh(2, c.SP + 32, c.V0);
			}
			old = c.S0;
			// This computes (S0 + sign bit of S0) >> 1, an arithmetic halving that rounds toward
			// zero. It is stored as cy, so indices 0, 1, 2 and 3 give cy values 0, 0, 1 and 1.
			c.V0 = c.S0 >> 0x1F;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Srl(2, 16, 31, c.V0, old);
			}
			lhs = c.S0;
			rhs = c.V0;
			c.V0 = lhs + rhs;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Add(2, 16, 2, c.V0, lhs, rhs);
			}
			old = c.V0;
			c.V0 = (uint)((int)c.V0 >> 1);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sra(2, 2, 1, c.V0, old);
			}
			old = c.S0;
			// The first table's entry address is SP+56 + S0*4 + S1*16. For example, row 2 and
			// index 3 give SP+56+12+32, which is SP+100.
			c.V1 = c.S0 << 2;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sll(3, 16, 2, c.V1, old);
			}
			mem.WriteU16(c.SP + 34, (ushort)(c.V0));
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sh(2, c.SP + 34, c.V0);
			}
			old = c.S1;
			c.V0 = c.S1 << 4;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sll(2, 17, 4, c.V0, old);
			}
			lhs = c.V1;
			rhs = c.V0;
			c.V1 = lhs + rhs;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
			}
			old = c.SP;
			c.A3 = c.SP + 56;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Addi(7, 29, 56, c.A3, old);
			}
			lhs = c.A3;
			rhs = c.V1;
			c.A3 = lhs + rhs;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Add(7, 7, 3, c.A3, lhs, rhs);
			}
			old = c.S0;
			// The second table's entry address is SP+184 + S0*2 + S1*8. Row 2 and index 3 give
			// SP+184+6+16, which is SP+206.
			c.V1 = c.S0 << 1;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sll(3, 16, 1, c.V1, old);
			}
			old = c.SP;
			c.A1 = c.SP + 184;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Addi(5, 29, 184, c.A1, old);
			}
			// Bytes 0 and 1 of the 4-byte entry become u and v, at SP+30 and SP+31.
			c.V0 = mem.ReadU8(c.A3);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Invalidate(2);
			}
			old = c.SP;
			c.A0 = c.SP + 16;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Addi(4, 29, 16, c.A0, old);
			}
			mem.WriteU8(c.SP + 30, (byte)(c.V0));
			if (Pgxp.CpuTracking) {
				PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
			}
			c.V0 = mem.ReadU8(c.A3 + 1);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Invalidate(2);
			}
			// 13 is passed in A2 as the priority argument of GsSortFastSprite.
			c.A2 = 0xD;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Const(6, c.A2);
			}
			mem.WriteU8(c.SP + 31, (byte)(c.V0));
			if (Pgxp.CpuTracking) {
				PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
			}
			old = c.S1;
			c.V0 = c.S1 << 3;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sll(2, 17, 3, c.V0, old);
			}
			lhs = c.V1;
			rhs = c.V0;
			c.V1 = lhs + rhs;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
			}
			lhs = c.A1;
			rhs = c.V1;
			c.A1 = lhs + rhs;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Add(5, 5, 3, c.A1, lhs, rhs);
			}
			c.V0 = mem.ReadU8(c.A1);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Invalidate(2);
			}
			c.V1 = mem.ReadU16(c.SP + 248);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lh(3, c.SP + 248, c.V1);
			}
			old = c.V0;
			// Shifting left by 24 and arithmetically right by 24 sign-extends the byte. A stored
			// 0xFE therefore becomes -2, not 254.
			c.V0 = c.V0 << 24;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sll(2, 2, 24, c.V0, old);
			}
			old = c.V0;
			c.V0 = (uint)((int)c.V0 >> 24);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sra(2, 2, 24, c.V0, old);
			}
			old = c.V0;
			// x = x base + signed offset - 12. With a base of 100 and an offset byte of 0xFE, x is
			// 100 - 2 - 12 = 86.
			c.V0 = c.V0 - 0xC;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Addi(2, 2, -12, c.V0, old);
			}
			lhs = c.V1;
			rhs = c.V0;
			c.V1 = lhs + rhs;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
			}
			mem.WriteU16(c.SP + 20, (ushort)(c.V1));
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sh(3, c.SP + 20, c.V1);
			}
			c.V0 = mem.ReadU8(c.A1 + 1);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Invalidate(2);
			}
			c.V1 = mem.ReadU16(c.SP + 252);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lh(3, c.SP + 252, c.V1);
			}
			old = c.V0;
			c.V0 = c.V0 << 24;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sll(2, 2, 24, c.V0, old);
			}
			old = c.V0;
			c.V0 = (uint)((int)c.V0 >> 24);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sra(2, 2, 24, c.V0, old);
			}
			old = c.V0;
			// y = y base + signed offset + 168. With a base of 20 and an offset byte of 0x03, y is
			// 191.
			c.V0 = c.V0 + 0xA8;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Addi(2, 2, 168, c.V0, old);
			}
			lhs = c.V1;
			rhs = c.V0;
			c.V1 = lhs + rhs;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
			}
			mem.WriteU16(c.SP + 22, (ushort)(c.V1));
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sh(3, c.SP + 22, c.V1);
			}
			// Bytes 2 and 3 of the entry become w and h, at SP+24 and SP+26, zero-extended.
			c.V0 = mem.ReadU8(c.A3 + 2);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Invalidate(2);
			}
			old = c.S0;
			// S0 is incremented before the call, so the test after the call compares the next
			// index against 4.
			c.S0 = c.S0 + 1;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Addi(16, 16, 1, c.S0, old);
			}
			mem.WriteU16(c.SP + 24, (ushort)(c.V0));
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sh(2, c.SP + 24, c.V0);
			}
			c.V0 = mem.ReadU8(c.A3 + 3);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Invalidate(2);
			}
			c.A1 = c.S2;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Move(5, 18, c.A1);
			}
			mem.WriteU16(c.SP + 26, (ushort)(c.V0));
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sh(2, c.SP + 26, c.V0);
			}
			c.RA = 0x80106F50;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Const(31, c.RA);
			}
			// A0 points at the sprite structure at SP+16 and A1 is the ordering table kept in S2.
			// The structure is reused, so each call must see it fully rewritten first.
			CastlevaniaChronicles_main.GsSortFastSprite(c, m);
			old = c.S0;
			// The signed comparison with 4 ends the loop after the index-3 sprite has been
			// submitted, giving exactly four calls.
			c.V0 = (int)c.S0 < 4 ? 1u : 0u;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Slti(2, 16, 4, c.V0, old);
			}
		} while (c.V0 != 0);
		// Restores RA, S2, S1 and S0 from the slots written in the prologue, then releases the
		// 272-byte frame.
		c.RA = mem.ReadU32(c.SP + 268);
		if (Pgxp.CpuTracking) {
			PgxpCpu.Lw(31, c.SP + 268, c.RA);
		}
		c.S2 = mem.ReadU32(c.SP + 264);
		if (Pgxp.CpuTracking) {
			PgxpCpu.Lw(18, c.SP + 264, c.S2);
		}
		c.S1 = mem.ReadU32(c.SP + 260);
		if (Pgxp.CpuTracking) {
			PgxpCpu.Lw(17, c.SP + 260, c.S1);
		}
		c.S0 = mem.ReadU32(c.SP + 256);
		if (Pgxp.CpuTracking) {
			PgxpCpu.Lw(16, c.SP + 256, c.S0);
		}
		old = c.SP;
		c.SP = c.SP + 272;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Addi(29, 29, 272, c.SP, old);
		}
	}
}
