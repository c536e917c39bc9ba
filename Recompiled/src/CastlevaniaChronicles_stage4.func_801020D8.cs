/*
 * Builds two sprite records from constant tables and hands each to GsSortFlipSprite, while
 * advancing a frame counter kept in a caller-supplied record. The method first copies four tables
 * from fixed addresses at 0x80100000 + 0x50, 0x78, 0xA0 and 0x1E0 into its 640-byte stack frame.
 * It then calls func_80028638 to fill two halfword slots used as a base position. Next it steps
 * the countdown and index halfwords in the record according to the halfword at 0x8005931C, and
 * writes fields of that record from the table entry the index selects. Last, it fills a record at
 * SP+16 once per pass and submits it. Every register and memory change is mirrored into PgxpCpu
 * when Pgxp.CpuTracking is set; partial-word and byte accesses only invalidate the tracked value.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;

namespace Recompiled
{
	public static partial class CastlevaniaChronicles_stage4
	{
		/// <summary>
		/// A0 is passed through unchanged as the second argument of each GsSortFlipSprite call. A1
		/// points to a record that is read at offsets 84, 86, 104 and 108 and written at offsets 3,
		/// 16, 18, 20, 22, 24, 84 and 86. Nothing is returned in V0 that callers can rely on, and
		/// every saved register it uses is restored before it returns.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_801020D8(CpuContext c, IMemory m)
		{
			PSMemory psMemory = (PSMemory)m;
			{
				// The frame holds five areas. SP+16 has the sprite record. SP+56, SP+96, SP+136
				// and SP+456 hold tables of 40, 40, 320 and 160 bytes. SP+616 and SP+620 are
				// output slots for func_80028638, and SP+624 to SP+636 hold the saved S0, S1, S2
				// and RA.
				uint t = c.SP;
				c.SP = c.SP - 640u;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Addi(29, 29, unchecked((short)-640), c.SP, t);
				}
			}
			// S0, S1 and S2 are callee-saved, so each is stored before it is reused and read back
			// in the epilogue, in the reverse layout.
			psMemory.WriteU32(c.SP + 632u, c.S2);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Sw(18, c.SP + 632u, c.S2);
			}
			// A0 is overwritten by the copy loops and by call arguments, so the first argument is
			// kept in S2, which survives the calls.
			c.S2 = c.A0;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Move(18, 4, c.S2);
			}
			psMemory.WriteU32(c.SP + 624u, c.S0);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Sw(16, c.SP + 624u, c.S0);
			}
			// S0 holds the record pointer until every record field has been written. At that point
			// it is reused as the loop counter.
			c.S0 = c.A1;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Move(16, 5, c.S0);
			}
			{
				uint t = c.SP;
				// Destination of the first table, 40 bytes at SP+56..SP+95, later indexed bytewise
				// by 2k+i.
				c.A0 = c.SP + 56u;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Addi(4, 29, unchecked((short)56), c.A0, t);
				}
			}
			// V0 = 0x80100000, the base of the table block all four copies read from.
			c.V0 = 2148532224u;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Lui(2, c.V0);
			}
			{
				uint t = c.V0;
				c.V1 = c.V0 + 80u;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Addi(3, 2, unchecked((short)80), c.V1, t);
				}
			}
			{
				uint t = c.V1;
				// For the start address 0x80100050, V1 & 3 = 0x50 & 3 = 0, so this check selects
				// the word-by-word loop. The other branch copies the same bytes with left/right
				// partial-word loads and stores.
				c.V0 = c.V1 & 3u;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Andi(2, 3, 3, c.V0, t);
				}
			}
			// RA must be saved because this method makes calls that overwrite it.
			psMemory.WriteU32(c.SP + 636u, c.RA);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Sw(31, c.SP + 636u, c.RA);
			}
			if (c.V0 == 0u)
			{
				psMemory.WriteU32(c.SP + 628u, c.S1);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Sw(17, c.SP + 628u, c.S1);
				}
				{
					uint t = c.V1;
					// End address = start + 32, so the loop makes two 16-byte passes: 0x80100050
					// to SP+56, then 0x80100060 to SP+72.
					c.V0 = c.V1 + 32u;
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Addi(2, 3, unchecked((short)32), c.V0, t);
					}
				}
				// Each pass moves four words through T1..T4. The loop exits when V1 reaches the
				// end address, before A0 is advanced, so the block after the loop advances A0 one
				// last time.
				do
				{
					Interrupts.Poll(c, m);
					c.T1 = psMemory.ReadU32(c.V1);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Lw(9, c.V1, c.T1);
					}
					c.T2 = psMemory.ReadU32(c.V1 + 4u);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Lw(10, c.V1 + 4u, c.T2);
					}
					c.T3 = psMemory.ReadU32(c.V1 + 8u);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Lw(11, c.V1 + 8u, c.T3);
					}
					c.T4 = psMemory.ReadU32(c.V1 + 12u);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Lw(12, c.V1 + 12u, c.T4);
					}
					psMemory.WriteU32(c.A0, c.T1);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Sw(9, c.A0, c.T1);
					}
					psMemory.WriteU32(c.A0 + 4u, c.T2);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Sw(10, c.A0 + 4u, c.T2);
					}
					psMemory.WriteU32(c.A0 + 8u, c.T3);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Sw(11, c.A0 + 8u, c.T3);
					}
					psMemory.WriteU32(c.A0 + 12u, c.T4);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Sw(12, c.A0 + 12u, c.T4);
					}
					{
						uint t = c.V1;
						c.V1 = c.V1 + 16u;
						if (Pgxp.CpuTracking)
						{
							PgxpCpu.Addi(3, 3, unchecked((short)16), c.V1, t);
						}
					}
					if (c.V1 == c.V0)
					{
						break;
					}
					{
						uint t = c.A0;
						c.A0 = c.A0 + 16u;
						if (Pgxp.CpuTracking)
						{
							PgxpCpu.Addi(4, 4, unchecked((short)16), c.A0, t);
						}
					}
				}
				while (true);
				{
					// Moves A0 to SP+88, the target of the final 8 bytes copied below.
					uint t = c.A0;
					c.A0 = c.A0 + 16u;
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Addi(4, 4, unchecked((short)16), c.A0, t);
					}
				}
			}
			else
			{
				psMemory.WriteU32(c.SP + 628u, c.S1);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Sw(17, c.SP + 628u, c.S1);
				}
				{
					uint t = c.V1;
					c.V0 = c.V1 + 32u;
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Addi(2, 3, unchecked((short)32), c.V0, t);
					}
				}
				do
				{
					Interrupts.Poll(c, m);
					// Each word is built from a left load at offset+3 and a right load at offset,
					// which together read four bytes at any alignment. PGXP loses track of these
					// registers.
					c.T1 = psMemory.ReadWordLeft(c.T1, c.V1 + 3u);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Invalidate(9);
					}
					c.T1 = psMemory.ReadWordRight(c.T1, c.V1);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Invalidate(9);
					}
					c.T2 = psMemory.ReadWordLeft(c.T2, c.V1 + 7u);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Invalidate(10);
					}
					c.T2 = psMemory.ReadWordRight(c.T2, c.V1 + 4u);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Invalidate(10);
					}
					c.T3 = psMemory.ReadWordLeft(c.T3, c.V1 + 11u);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Invalidate(11);
					}
					c.T3 = psMemory.ReadWordRight(c.T3, c.V1 + 8u);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Invalidate(11);
					}
					c.T4 = psMemory.ReadWordLeft(c.T4, c.V1 + 15u);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Invalidate(12);
					}
					c.T4 = psMemory.ReadWordRight(c.T4, c.V1 + 12u);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Invalidate(12);
					}
					psMemory.WriteWordLeft(c.A0 + 3u, c.T1);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.InvalidateMem(c.A0 + 3u, c.T1);
					}
					psMemory.WriteWordRight(c.A0, c.T1);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.InvalidateMem(c.A0, c.T1);
					}
					psMemory.WriteWordLeft(c.A0 + 7u, c.T2);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.InvalidateMem(c.A0 + 7u, c.T2);
					}
					psMemory.WriteWordRight(c.A0 + 4u, c.T2);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.InvalidateMem(c.A0 + 4u, c.T2);
					}
					psMemory.WriteWordLeft(c.A0 + 11u, c.T3);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.InvalidateMem(c.A0 + 11u, c.T3);
					}
					psMemory.WriteWordRight(c.A0 + 8u, c.T3);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.InvalidateMem(c.A0 + 8u, c.T3);
					}
					psMemory.WriteWordLeft(c.A0 + 15u, c.T4);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.InvalidateMem(c.A0 + 15u, c.T4);
					}
					psMemory.WriteWordRight(c.A0 + 12u, c.T4);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.InvalidateMem(c.A0 + 12u, c.T4);
					}
					{
						uint t = c.V1;
						c.V1 = c.V1 + 16u;
						if (Pgxp.CpuTracking)
						{
							PgxpCpu.Addi(3, 3, unchecked((short)16), c.V1, t);
						}
					}
					if (c.V1 == c.V0)
					{
						break;
					}
					{
						uint t = c.A0;
						c.A0 = c.A0 + 16u;
						if (Pgxp.CpuTracking)
						{
							PgxpCpu.Addi(4, 4, unchecked((short)16), c.A0, t);
						}
					}
				}
				while (true);
				{
					uint t = c.A0;
					c.A0 = c.A0 + 16u;
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Addi(4, 4, unchecked((short)16), c.A0, t);
					}
				}
			}
			// Copies the last 8 bytes, 0x80100070..0x80100077, to SP+88..SP+95, bringing this
			// table to 40 bytes. The partial-word form is used whichever loop ran above.
			c.T1 = psMemory.ReadWordLeft(c.T1, c.V1 + 3u);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Invalidate(9);
			}
			c.T1 = psMemory.ReadWordRight(c.T1, c.V1);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Invalidate(9);
			}
			c.T2 = psMemory.ReadWordLeft(c.T2, c.V1 + 7u);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Invalidate(10);
			}
			c.T2 = psMemory.ReadWordRight(c.T2, c.V1 + 4u);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Invalidate(10);
			}
			psMemory.WriteWordLeft(c.A0 + 3u, c.T1);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.InvalidateMem(c.A0 + 3u, c.T1);
			}
			psMemory.WriteWordRight(c.A0, c.T1);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.InvalidateMem(c.A0, c.T1);
			}
			psMemory.WriteWordLeft(c.A0 + 7u, c.T2);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.InvalidateMem(c.A0 + 7u, c.T2);
			}
			psMemory.WriteWordRight(c.A0 + 4u, c.T2);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.InvalidateMem(c.A0 + 4u, c.T2);
			}
			c.V0 = 2148532224u;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Lui(2, c.V0);
			}
			{
				uint t = c.V0;
				// The second table starts at 0x80100078 (also 4-aligned) and goes to
				// SP+96..SP+135, with the same 32-byte loop plus 8-byte tail.
				c.V1 = c.V0 + 120u;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Addi(3, 2, unchecked((short)120), c.V1, t);
				}
			}
			{
				uint t = c.V1;
				c.V0 = c.V1 & 3u;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Andi(2, 3, 3, c.V0, t);
				}
			}
			if (c.V0 == 0u)
			{
				{
					uint t = c.SP;
					c.A0 = c.SP + 96u;
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Addi(4, 29, unchecked((short)96), c.A0, t);
					}
				}
				{
					uint t = c.V1;
					c.V0 = c.V1 + 32u;
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Addi(2, 3, unchecked((short)32), c.V0, t);
					}
				}
				do
				{
					Interrupts.Poll(c, m);
					c.T1 = psMemory.ReadU32(c.V1);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Lw(9, c.V1, c.T1);
					}
					c.T2 = psMemory.ReadU32(c.V1 + 4u);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Lw(10, c.V1 + 4u, c.T2);
					}
					c.T3 = psMemory.ReadU32(c.V1 + 8u);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Lw(11, c.V1 + 8u, c.T3);
					}
					c.T4 = psMemory.ReadU32(c.V1 + 12u);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Lw(12, c.V1 + 12u, c.T4);
					}
					psMemory.WriteU32(c.A0, c.T1);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Sw(9, c.A0, c.T1);
					}
					psMemory.WriteU32(c.A0 + 4u, c.T2);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Sw(10, c.A0 + 4u, c.T2);
					}
					psMemory.WriteU32(c.A0 + 8u, c.T3);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Sw(11, c.A0 + 8u, c.T3);
					}
					psMemory.WriteU32(c.A0 + 12u, c.T4);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Sw(12, c.A0 + 12u, c.T4);
					}
					{
						uint t = c.V1;
						c.V1 = c.V1 + 16u;
						if (Pgxp.CpuTracking)
						{
							PgxpCpu.Addi(3, 3, unchecked((short)16), c.V1, t);
						}
					}
					if (c.V1 == c.V0)
					{
						break;
					}
					{
						uint t = c.A0;
						c.A0 = c.A0 + 16u;
						if (Pgxp.CpuTracking)
						{
							PgxpCpu.Addi(4, 4, unchecked((short)16), c.A0, t);
						}
					}
				}
				while (true);
				{
					uint t = c.A0;
					c.A0 = c.A0 + 16u;
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Addi(4, 4, unchecked((short)16), c.A0, t);
					}
				}
			}
			else
			{
				{
					uint t = c.SP;
					c.A0 = c.SP + 96u;
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Addi(4, 29, unchecked((short)96), c.A0, t);
					}
				}
				{
					uint t = c.V1;
					c.V0 = c.V1 + 32u;
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Addi(2, 3, unchecked((short)32), c.V0, t);
					}
				}
				do
				{
					Interrupts.Poll(c, m);
					c.T1 = psMemory.ReadWordLeft(c.T1, c.V1 + 3u);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Invalidate(9);
					}
					c.T1 = psMemory.ReadWordRight(c.T1, c.V1);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Invalidate(9);
					}
					c.T2 = psMemory.ReadWordLeft(c.T2, c.V1 + 7u);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Invalidate(10);
					}
					c.T2 = psMemory.ReadWordRight(c.T2, c.V1 + 4u);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Invalidate(10);
					}
					c.T3 = psMemory.ReadWordLeft(c.T3, c.V1 + 11u);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Invalidate(11);
					}
					c.T3 = psMemory.ReadWordRight(c.T3, c.V1 + 8u);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Invalidate(11);
					}
					c.T4 = psMemory.ReadWordLeft(c.T4, c.V1 + 15u);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Invalidate(12);
					}
					c.T4 = psMemory.ReadWordRight(c.T4, c.V1 + 12u);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Invalidate(12);
					}
					psMemory.WriteWordLeft(c.A0 + 3u, c.T1);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.InvalidateMem(c.A0 + 3u, c.T1);
					}
					psMemory.WriteWordRight(c.A0, c.T1);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.InvalidateMem(c.A0, c.T1);
					}
					psMemory.WriteWordLeft(c.A0 + 7u, c.T2);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.InvalidateMem(c.A0 + 7u, c.T2);
					}
					psMemory.WriteWordRight(c.A0 + 4u, c.T2);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.InvalidateMem(c.A0 + 4u, c.T2);
					}
					psMemory.WriteWordLeft(c.A0 + 11u, c.T3);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.InvalidateMem(c.A0 + 11u, c.T3);
					}
					psMemory.WriteWordRight(c.A0 + 8u, c.T3);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.InvalidateMem(c.A0 + 8u, c.T3);
					}
					psMemory.WriteWordLeft(c.A0 + 15u, c.T4);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.InvalidateMem(c.A0 + 15u, c.T4);
					}
					psMemory.WriteWordRight(c.A0 + 12u, c.T4);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.InvalidateMem(c.A0 + 12u, c.T4);
					}
					{
						uint t = c.V1;
						c.V1 = c.V1 + 16u;
						if (Pgxp.CpuTracking)
						{
							PgxpCpu.Addi(3, 3, unchecked((short)16), c.V1, t);
						}
					}
					if (c.V1 == c.V0)
					{
						break;
					}
					{
						uint t = c.A0;
						c.A0 = c.A0 + 16u;
						if (Pgxp.CpuTracking)
						{
							PgxpCpu.Addi(4, 4, unchecked((short)16), c.A0, t);
						}
					}
				}
				while (true);
				{
					uint t = c.A0;
					c.A0 = c.A0 + 16u;
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Addi(4, 4, unchecked((short)16), c.A0, t);
					}
				}
			}
			// The tail of the second table: 0x80100098..0x8010009F to SP+128..SP+135.
			c.T1 = psMemory.ReadWordLeft(c.T1, c.V1 + 3u);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Invalidate(9);
			}
			c.T1 = psMemory.ReadWordRight(c.T1, c.V1);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Invalidate(9);
			}
			c.T2 = psMemory.ReadWordLeft(c.T2, c.V1 + 7u);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Invalidate(10);
			}
			c.T2 = psMemory.ReadWordRight(c.T2, c.V1 + 4u);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Invalidate(10);
			}
			psMemory.WriteWordLeft(c.A0 + 3u, c.T1);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.InvalidateMem(c.A0 + 3u, c.T1);
			}
			psMemory.WriteWordRight(c.A0, c.T1);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.InvalidateMem(c.A0, c.T1);
			}
			psMemory.WriteWordLeft(c.A0 + 7u, c.T2);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.InvalidateMem(c.A0 + 7u, c.T2);
			}
			psMemory.WriteWordRight(c.A0 + 4u, c.T2);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.InvalidateMem(c.A0 + 4u, c.T2);
			}
			c.V0 = 2148532224u;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Lui(2, c.V0);
			}
			{
				uint t = c.V0;
				// The third table starts at 0x801000A0 and is 320 bytes. It fills SP+136..SP+455
				// as 40 entries of 8 bytes, two per value of the index at record offset 84.
				c.V1 = c.V0 + 160u;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Addi(3, 2, unchecked((short)160), c.V1, t);
				}
			}
			{
				uint t = c.V1;
				c.V0 = c.V1 & 3u;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Andi(2, 3, 3, c.V0, t);
				}
			}
			if (c.V0 == 0u)
			{
				{
					uint t = c.SP;
					c.A0 = c.SP + 136u;
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Addi(4, 29, unchecked((short)136), c.A0, t);
					}
				}
				{
					uint t = c.V1;
					// End = start + 320, so this loop makes 20 passes and needs no tail.
					c.V0 = c.V1 + 320u;
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Addi(2, 3, unchecked((short)320), c.V0, t);
					}
				}
				do
				{
					Interrupts.Poll(c, m);
					c.T1 = psMemory.ReadU32(c.V1);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Lw(9, c.V1, c.T1);
					}
					c.T2 = psMemory.ReadU32(c.V1 + 4u);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Lw(10, c.V1 + 4u, c.T2);
					}
					c.T3 = psMemory.ReadU32(c.V1 + 8u);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Lw(11, c.V1 + 8u, c.T3);
					}
					c.T4 = psMemory.ReadU32(c.V1 + 12u);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Lw(12, c.V1 + 12u, c.T4);
					}
					psMemory.WriteU32(c.A0, c.T1);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Sw(9, c.A0, c.T1);
					}
					psMemory.WriteU32(c.A0 + 4u, c.T2);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Sw(10, c.A0 + 4u, c.T2);
					}
					psMemory.WriteU32(c.A0 + 8u, c.T3);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Sw(11, c.A0 + 8u, c.T3);
					}
					psMemory.WriteU32(c.A0 + 12u, c.T4);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Sw(12, c.A0 + 12u, c.T4);
					}
					{
						uint t = c.V1;
						c.V1 = c.V1 + 16u;
						if (Pgxp.CpuTracking)
						{
							PgxpCpu.Addi(3, 3, unchecked((short)16), c.V1, t);
						}
					}
					if (c.V1 == c.V0)
					{
						break;
					}
					{
						uint t = c.A0;
						c.A0 = c.A0 + 16u;
						if (Pgxp.CpuTracking)
						{
							PgxpCpu.Addi(4, 4, unchecked((short)16), c.A0, t);
						}
					}
				}
				while (true);
				{
					uint t = c.A0;
					c.A0 = c.A0 + 16u;
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Addi(4, 4, unchecked((short)16), c.A0, t);
					}
				}
				{
					uint t = c.SP;
					// V1 = SP+456, the destination of the fourth copy, set the same way in both
					// branches.
					c.V1 = c.SP + 456u;
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Addi(3, 29, unchecked((short)456), c.V1, t);
					}
				}
			}
			else
			{
				{
					uint t = c.SP;
					c.A0 = c.SP + 136u;
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Addi(4, 29, unchecked((short)136), c.A0, t);
					}
				}
				{
					uint t = c.V1;
					c.V0 = c.V1 + 320u;
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Addi(2, 3, unchecked((short)320), c.V0, t);
					}
				}
				do
				{
					Interrupts.Poll(c, m);
					c.T1 = psMemory.ReadWordLeft(c.T1, c.V1 + 3u);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Invalidate(9);
					}
					c.T1 = psMemory.ReadWordRight(c.T1, c.V1);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Invalidate(9);
					}
					c.T2 = psMemory.ReadWordLeft(c.T2, c.V1 + 7u);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Invalidate(10);
					}
					c.T2 = psMemory.ReadWordRight(c.T2, c.V1 + 4u);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Invalidate(10);
					}
					c.T3 = psMemory.ReadWordLeft(c.T3, c.V1 + 11u);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Invalidate(11);
					}
					c.T3 = psMemory.ReadWordRight(c.T3, c.V1 + 8u);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Invalidate(11);
					}
					c.T4 = psMemory.ReadWordLeft(c.T4, c.V1 + 15u);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Invalidate(12);
					}
					c.T4 = psMemory.ReadWordRight(c.T4, c.V1 + 12u);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Invalidate(12);
					}
					psMemory.WriteWordLeft(c.A0 + 3u, c.T1);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.InvalidateMem(c.A0 + 3u, c.T1);
					}
					psMemory.WriteWordRight(c.A0, c.T1);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.InvalidateMem(c.A0, c.T1);
					}
					psMemory.WriteWordLeft(c.A0 + 7u, c.T2);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.InvalidateMem(c.A0 + 7u, c.T2);
					}
					psMemory.WriteWordRight(c.A0 + 4u, c.T2);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.InvalidateMem(c.A0 + 4u, c.T2);
					}
					psMemory.WriteWordLeft(c.A0 + 11u, c.T3);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.InvalidateMem(c.A0 + 11u, c.T3);
					}
					psMemory.WriteWordRight(c.A0 + 8u, c.T3);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.InvalidateMem(c.A0 + 8u, c.T3);
					}
					psMemory.WriteWordLeft(c.A0 + 15u, c.T4);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.InvalidateMem(c.A0 + 15u, c.T4);
					}
					psMemory.WriteWordRight(c.A0 + 12u, c.T4);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.InvalidateMem(c.A0 + 12u, c.T4);
					}
					{
						uint t = c.V1;
						c.V1 = c.V1 + 16u;
						if (Pgxp.CpuTracking)
						{
							PgxpCpu.Addi(3, 3, unchecked((short)16), c.V1, t);
						}
					}
					if (c.V1 == c.V0)
					{
						break;
					}
					{
						uint t = c.A0;
						c.A0 = c.A0 + 16u;
						if (Pgxp.CpuTracking)
						{
							PgxpCpu.Addi(4, 4, unchecked((short)16), c.A0, t);
						}
					}
				}
				while (true);
				{
					uint t = c.A0;
					c.A0 = c.A0 + 16u;
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Addi(4, 4, unchecked((short)16), c.A0, t);
					}
				}
				{
					uint t = c.SP;
					c.V1 = c.SP + 456u;
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Addi(3, 29, unchecked((short)456), c.V1, t);
					}
				}
			}
			c.V0 = 2148532224u;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Lui(2, c.V0);
			}
			{
				uint t = c.V0;
				// The fourth table runs from 0x801001E0 up to the end address 0x80100280: 160
				// bytes in 10 passes, word loads only, with no alignment check. It fills
				// SP+456..SP+615 as 20 entries of 8 bytes, one per index value.
				c.V0 = c.V0 + 480u;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Addi(2, 2, unchecked((short)480), c.V0, t);
				}
			}
			{
				uint t = c.V0;
				c.A0 = c.V0 + 160u;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Addi(4, 2, unchecked((short)160), c.A0, t);
				}
			}
			do
			{
				Interrupts.Poll(c, m);
				c.T1 = psMemory.ReadU32(c.V0);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Lw(9, c.V0, c.T1);
				}
				c.T2 = psMemory.ReadU32(c.V0 + 4u);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Lw(10, c.V0 + 4u, c.T2);
				}
				c.T3 = psMemory.ReadU32(c.V0 + 8u);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Lw(11, c.V0 + 8u, c.T3);
				}
				c.T4 = psMemory.ReadU32(c.V0 + 12u);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Lw(12, c.V0 + 12u, c.T4);
				}
				psMemory.WriteU32(c.V1, c.T1);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Sw(9, c.V1, c.T1);
				}
				psMemory.WriteU32(c.V1 + 4u, c.T2);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Sw(10, c.V1 + 4u, c.T2);
				}
				psMemory.WriteU32(c.V1 + 8u, c.T3);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Sw(11, c.V1 + 8u, c.T3);
				}
				psMemory.WriteU32(c.V1 + 12u, c.T4);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Sw(12, c.V1 + 12u, c.T4);
				}
				{
					uint t = c.V0;
					c.V0 = c.V0 + 16u;
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Addi(2, 2, unchecked((short)16), c.V0, t);
					}
				}
				// V0 is the source pointer here and V1 the destination, the reverse of the earlier
				// loops.
				if (c.V0 == c.A0)
				{
					break;
				}
				{
					uint t = c.V1;
					c.V1 = c.V1 + 16u;
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Addi(3, 3, unchecked((short)16), c.V1, t);
					}
				}
			}
			while (true);
			{
				uint t = c.V1;
				c.V1 = c.V1 + 16u;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Addi(3, 3, unchecked((short)16), c.V1, t);
				}
			}
			{
				uint t = c.SP;
				// A2 and A3 pass the addresses of the stack slots SP+616 and SP+620. Halfwords
				// from those slots are read later as the base x and y.
				c.A2 = c.SP + 616u;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Addi(6, 29, unchecked((short)616), c.A2, t);
				}
			}
			// The first two arguments are the words at record offsets 104 and 108.
			c.A0 = psMemory.ReadU32(c.S0 + 104u);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Lw(4, c.S0 + 104u, c.A0);
			}
			c.A1 = psMemory.ReadU32(c.S0 + 108u);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Lw(5, c.S0 + 108u, c.A1);
			}
			{
				uint t = c.SP;
				c.A3 = c.SP + 620u;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Addi(7, 29, unchecked((short)620), c.A3, t);
				}
			}
			// RA is loaded with the return address that the original call instruction would have
			// set.
			c.RA = 2148541272u;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Const(31, c.RA);
			}
			CastlevaniaChronicles_main.func_80028638(c, m);
			c.V0 = 2147876864u;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Lui(2, c.V0);
			}
			// Reads the halfword at 0x80060000 - 27876 = 0x8005931C. A zero or nonzero value
			// chooses the byte triple below and whether the countdown at record+86 runs.
			c.V1 = psMemory.ReadU16(c.V0 - 27876u);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Lh(3, c.V0 - 27876u, c.V1);
			}
			// 27 goes to SP+28 on both branches. Only the bytes at SP+36..SP+38 differ.
			c.V0 = 27u;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Const(2, c.V0);
			}
			// Zero flag: SP+36, SP+37 and SP+38 all get 128. Nonzero flag: they get 151, 103 and
			// 64. The write to SP+38 after the branch takes whichever value V0 holds.
			if (c.V1 == 0u)
			{
				psMemory.WriteU16(c.SP + 28u, (ushort)c.V0);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Sh(2, c.SP + 28u, c.V0);
				}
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
				psMemory.WriteU16(c.SP + 28u, (ushort)c.V0);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Sh(2, c.SP + 28u, c.V0);
				}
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
			// SP+32 = 48, SP+34 = 488, and SP+40 and SP+42 = 0. These, along with SP+28 and
			// SP+36..38, are set once before the draw loop and left for both sprites. Only
			// SP+16..SP+31 are rewritten on each pass.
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
			c.V0 = 2147876864u;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Lui(2, c.V0);
			}
			// The flag is read again. Between the two reads only stack slots are written.
			c.V1 = psMemory.ReadU16(c.V0 - 27876u);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Lh(3, c.V0 - 27876u, c.V1);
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
			psMemory.WriteU16(c.SP + 42u, (ushort)0u);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Sh(0, c.SP + 42u, 0);
			}
			// With a nonzero flag, SP+40 is still cleared, but the countdown at record+86 is not
			// decremented.
			if (c.V1 != 0u)
			{
				psMemory.WriteU16(c.SP + 40u, (ushort)0u);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Sh(0, c.SP + 40u, 0);
				}
			}
			else
			{
				psMemory.WriteU16(c.SP + 40u, (ushort)0u);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Sh(0, c.SP + 40u, 0);
				}
				// Decrements the countdown at record+86. The halfword store wraps, so a stored 0
				// becomes 0xFFFF, which reads back nonzero and does not advance the index.
				c.V0 = psMemory.ReadU16(c.S0 + 86u);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Lh(2, c.S0 + 86u, c.V0);
				}
				{
					uint t = c.V0;
					c.V0 = c.V0 - 1u;
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Addi(2, 2, unchecked((short)-1), c.V0, t);
					}
				}
				psMemory.WriteU16(c.S0 + 86u, (ushort)c.V0);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Sh(2, c.S0 + 86u, c.V0);
				}
			}
			c.V0 = psMemory.ReadU16(c.S0 + 86u);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Lh(2, c.S0 + 86u, c.V0);
			}
			// A nonzero countdown leaves the index alone. When it reaches 0, the index is advanced
			// and the countdown is reloaded. V0 ends as 1 on every path, and that value is stored
			// at record+16.
			if (c.V0 != 0u)
			{
				c.V0 = 1u;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Const(2, c.V0);
				}
			}
			else
			{
				c.V0 = 1u;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Const(2, c.V0);
				}
				// Advances the index at record+84. It is compared after masking to 16 bits,
				// matching the halfword just stored. When it reaches 20 it is reset to 0, so 19
				// steps to 0 and the index stays in 0..19 as long as it started there.
				c.V0 = psMemory.ReadU16(c.S0 + 84u);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Lh(2, c.S0 + 84u, c.V0);
				}
				c.V1 = 20u;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Const(3, c.V1);
				}
				{
					uint t = c.V0;
					c.V0 = c.V0 + 1u;
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Addi(2, 2, unchecked((short)1), c.V0, t);
					}
				}
				psMemory.WriteU16(c.S0 + 84u, (ushort)c.V0);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Sh(2, c.S0 + 84u, c.V0);
				}
				{
					uint t = c.V0;
					c.V0 = c.V0 & 65535u;
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Andi(2, 2, unchecked((ushort)65535), c.V0, t);
					}
				}
				if (c.V0 != c.V1)
				{
					c.V0 = 8u;
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Const(2, c.V0);
					}
				}
				else
				{
					c.V0 = 8u;
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Const(2, c.V0);
					}
					psMemory.WriteU16(c.S0 + 84u, (ushort)0u);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Sh(0, c.S0 + 84u, 0);
					}
				}
				// Reloading the countdown with 8 means that, while the flag stays zero, the index
				// steps once every 8 calls: 8 → 7 → … → 0.
				psMemory.WriteU16(c.S0 + 86u, (ushort)c.V0);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Sh(2, c.S0 + 86u, c.V0);
				}
				c.V0 = 1u;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Const(2, c.V0);
				}
			}
			// A2 = k, the current index. It selects entry k of the 8-byte table at SP+456 and
			// entries 2k and 2k+1 of the tables at SP+136, SP+56 and SP+96.
			c.A2 = psMemory.ReadU16(c.S0 + 84u);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Lh(6, c.S0 + 84u, c.A2);
			}
			{
				uint t = c.SP;
				c.V1 = c.SP + 456u;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Addi(3, 29, unchecked((short)456), c.V1, t);
				}
			}
			psMemory.WriteU8(c.S0 + 16u, (byte)c.V0);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.InvalidateMem(c.S0 + 16u, c.V0);
			}
			// 0xFFFFFFFC is stored as the halfword 0xFFFC at record+20.
			c.V0 = 4294967292u;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Const(2, c.V0);
			}
			{
				uint t = c.A2;
				// A0 = SP+456 + 8k, the address of entry k. For example, k = 3 gives SP+480.
				c.A0 = c.A2 << 3;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Sll(4, 6, 3, c.A0, t);
				}
			}
			{
				uint t = c.V1;
				uint t2 = c.A0;
				c.A0 = t + t2;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Add(4, 3, 4, c.A0, t, t2);
				}
			}
			// The halfword at entry+0 is copied to record+18.
			c.A1 = psMemory.ReadU16(c.A0);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Lh(5, c.A0, c.A1);
			}
			{
				uint t = c.A2;
				// S1 = 2k is kept across the sprite calls as the base of the two-per-index tables.
				c.S1 = c.A2 << 1;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Sll(17, 6, 1, c.S1, t);
				}
			}
			psMemory.WriteU16(c.S0 + 20u, (ushort)c.V0);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Sh(2, c.S0 + 20u, c.V0);
			}
			{
				uint t = c.S1;
				// (2k+1)*4 = 8k+4, which addresses the halfword at entry+4. For k = 3 that is 28,
				// so SP+484. It is copied to record+22.
				c.V0 = c.S1 + 1u;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Addi(2, 17, unchecked((short)1), c.V0, t);
				}
			}
			{
				uint t = c.V0;
				c.V0 = c.V0 << 2;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Sll(2, 2, 2, c.V0, t);
				}
			}
			{
				uint t = c.V1;
				uint t2 = c.V0;
				c.V1 = t + t2;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Add(3, 3, 2, c.V1, t, t2);
				}
			}
			psMemory.WriteU16(c.S0 + 18u, (ushort)c.A1);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Sh(5, c.S0 + 18u, c.A1);
			}
			uint address = c.V1;
			c.V1 = psMemory.ReadU16(address);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Lh(3, address, c.V1);
			}
			c.V0 = 8u;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Const(2, c.V0);
			}
			// record+24 is always set to 8.
			psMemory.WriteU16(c.S0 + 24u, (ushort)c.V0);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Sh(2, c.S0 + 24u, c.V0);
			}
			psMemory.WriteU16(c.S0 + 22u, (ushort)c.V1);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Sh(3, c.S0 + 22u, c.V1);
			}
			// This word covers the entry's first two halfwords. If either is nonzero, record+3
			// gets 2; otherwise it gets 0.
			c.V0 = psMemory.ReadU32(c.A0);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Lw(2, c.A0, c.V0);
			}
			if (c.V0 != 0u)
			{
				c.V0 = 2u;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Const(2, c.V0);
				}
				psMemory.WriteU8(c.S0 + 3u, (byte)c.V0);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.InvalidateMem(c.S0 + 3u, c.V0);
				}
			}
			else
			{
				c.V0 = 2u;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Const(2, c.V0);
				}
				psMemory.WriteU8(c.S0 + 3u, (byte)0u);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.InvalidateMem(c.S0 + 3u, 0);
				}
			}
			// From here S0 is the pass counter i (0 or 1), and A2 = j = 2k+i.
			c.S0 = 0u;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Move(16, 0, c.S0);
			}
			{
				uint t = c.S1;
				uint t2 = c.S0;
				c.A2 = t + t2;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Add(6, 17, 16, c.A2, t, t2);
				}
			}
			uint t4, t5, t6, t7, t8, t9, t10, t11, t12, t13, t14, t15, t16, t17, t18, t19, t20, t21;
			// Makes two passes, i = 0 and i = 1. Each pass reads entry j of the 320-byte table
			// and, unless that entry's halfword at +4 is zero, fills the SP+16 record and submits
			// it.
			do
			{
				Interrupts.Poll(c, m);
				t4 = c.A2;
				// T0 = SP+136 + 8j. For example, k = 3 and i = 1 give j = 7 and T0 = SP+192.
				c.V0 = c.A2 << 3;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Sll(2, 6, 3, c.V0, t4);
				}
				t5 = c.SP;
				c.V1 = c.SP + 136u;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Addi(3, 29, unchecked((short)136), c.V1, t5);
				}
				t6 = c.V1;
				t7 = c.V0;
				c.T0 = t6 + t7;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Add(8, 3, 2, c.T0, t6, t7);
				}
				c.V0 = psMemory.ReadU16(c.T0 + 4u);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Lh(2, c.T0 + 4u, c.V0);
				}
				// A zero halfword at T0+4 skips the sprite for this pass, but still sets A0.
				if (c.V0 == 0u)
				{
					t8 = c.SP;
					c.A0 = c.SP + 16u;
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, t8);
					}
				}
				else
				{
					t9 = c.SP;
					c.A0 = c.SP + 16u;
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, t9);
					}
					c.V0 = psMemory.ReadU16(c.T0 + 6u);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Lh(2, c.T0 + 6u, c.V0);
					}
					c.V1 = psMemory.ReadU16(c.SP + 616u);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Lh(3, c.SP + 616u, c.V1);
					}
					t10 = c.V0;
					// The word at SP+16 is the halfword at T0+6 shifted left by 23 bits. The upper
					// 16 bits are dropped, so only its low 9 bits remain.
					c.V0 = c.V0 << 23;
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Sll(2, 2, 23, c.V0, t10);
					}
					psMemory.WriteU32(c.SP + 16u, c.V0);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Sw(2, c.SP + 16u, c.V0);
					}
					t11 = c.SP;
					t12 = c.A2;
					c.V0 = t11 + t12;
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Add(2, 29, 6, c.V0, t11, t12);
					}
					// Byte j of the table at SP+56 goes to SP+30, and byte j of the table at SP+96
					// goes to SP+31.
					c.V0 = psMemory.ReadU8(c.V0 + 56u);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Invalidate(2);
					}
					// The method's saved first argument becomes the second argument of the sprite
					// call.
					c.A1 = c.S2;
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Move(5, 18, c.A1);
					}
					psMemory.WriteU8(c.SP + 30u, (byte)c.V0);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
					}
					t13 = c.SP;
					t14 = c.A2;
					c.V0 = t13 + t14;
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Add(2, 29, 6, c.V0, t13, t14);
					}
					c.V0 = psMemory.ReadU8(c.V0 + 96u);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Invalidate(2);
					}
					// A2 is reused as the third argument, 15, so j is recomputed from S1+S0 after
					// the call rather than read from A2.
					c.A2 = 15u;
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Const(6, c.A2);
					}
					psMemory.WriteU8(c.SP + 31u, (byte)c.V0);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
					}
					c.V0 = psMemory.ReadU16(c.SP + 620u);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Lh(2, c.SP + 620u, c.V0);
					}
					c.A3 = psMemory.ReadU16(c.T0);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Lh(7, c.T0, c.A3);
					}
					t15 = c.V0;
					// y at SP+22 = the halfword from SP+620 minus 8. x at SP+20 = the halfword
					// from SP+616 plus the halfword at T0+0.
					c.V0 = c.V0 - 8u;
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Addi(2, 2, unchecked((short)-8), c.V0, t15);
					}
					t16 = c.V1;
					t17 = c.A3;
					c.V1 = t16 + t17;
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Add(3, 3, 7, c.V1, t16, t17);
					}
					psMemory.WriteU16(c.SP + 22u, (ushort)c.V0);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Sh(2, c.SP + 22u, c.V0);
					}
					psMemory.WriteU16(c.SP + 20u, (ushort)c.V1);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Sh(3, c.SP + 20u, c.V1);
					}
					c.V1 = psMemory.ReadU16(c.T0 + 4u);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Lh(3, c.T0 + 4u, c.V1);
					}
					// Height at SP+26 is 16, and width at SP+24 is the nonzero halfword at T0+4
					// tested above.
					c.V0 = 16u;
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Const(2, c.V0);
					}
					psMemory.WriteU16(c.SP + 26u, (ushort)c.V0);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Sh(2, c.SP + 26u, c.V0);
					}
					psMemory.WriteU16(c.SP + 24u, (ushort)c.V1);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Sh(3, c.SP + 24u, c.V1);
					}
					c.RA = 2148541664u;
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Const(31, c.RA);
					}
					// Called with A0 = SP+16, the record filled above, A1 = the saved first
					// argument, and A2 = 15.
					CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
				}
				t18 = c.S0;
				c.S0 = c.S0 + 1u;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Addi(16, 16, unchecked((short)1), c.S0, t18);
				}
				t19 = c.S0;
				// A signed test on i < 2: after the pass with i = 1, i becomes 2 and the loop
				// ends.
				c.V0 = ((int)c.S0 < 2) ? 1u : 0u;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Slti(2, 16, unchecked((short)2), c.V0, t19);
				}
				if (c.V0 == 0u)
				{
					break;
				}
				t20 = c.S1;
				t21 = c.S0;
				c.A2 = t20 + t21;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Add(6, 17, 16, c.A2, t20, t21);
				}
			}
			while (true);
			{
				// Recomputes A2 after the loop, as the delay slot of the exit branch would.
				uint t = c.S1;
				uint t2 = c.S0;
				c.A2 = t + t2;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Add(6, 17, 16, c.A2, t, t2);
				}
			}
			// Restores RA, S2, S1 and S0 from the slots written in the prologue, then frees the
			// 640-byte frame.
			c.RA = psMemory.ReadU32(c.SP + 636u);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Lw(31, c.SP + 636u, c.RA);
			}
			c.S2 = psMemory.ReadU32(c.SP + 632u);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Lw(18, c.SP + 632u, c.S2);
			}
			c.S1 = psMemory.ReadU32(c.SP + 628u);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Lw(17, c.SP + 628u, c.S1);
			}
			c.S0 = psMemory.ReadU32(c.SP + 624u);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Lw(16, c.SP + 624u, c.S0);
			}
			{
				uint t = c.SP;
				c.SP = c.SP + 640u;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Addi(29, 29, unchecked((short)640), c.SP, t);
				}
			}
		}
	}
}
