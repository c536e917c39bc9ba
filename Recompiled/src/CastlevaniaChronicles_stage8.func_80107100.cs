/*
 * Draws a column of 13 sprites and, in some states, a group of four extra sprites. It fills one
 * sprite record in the stack frame and passes it to GsSortFastSprite again and again, with the
 * ordering-table pointer from A0 and priority 13. The object pointed to by A1 supplies the
 * column's texture u, width and x offset through its byte at +9. Its words at +0x58/+0x5C go, with
 * two stack slot addresses, to func_80028638, and halfwords read back from those slots form the
 * x/y base of every sprite. Three byte tables are first copied from fixed addresses into the frame
 * so the loops can index them, and each register step is mirrored to PGXP when CPU tracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
	public static partial class CastlevaniaChronicles_stage8
	{
		/// <summary>
		/// Entry follows the MIPS convention: A0 is the ordering table, A1 the object pointer. It
		/// uses a 0x80-byte frame, saves RA and S0–S5, and restores them all before returning.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_80107100(CpuContext c, IMemory m)
		{
			var mem = (PSMemory)m;
			uint pre_sp = c.SP;
			// Every "if (Pgxp.CpuTracking)" line repeats the step just above it for the PGXP
			// shadow state, so it must stay paired with that step and use the same operands.
			c.SP = pre_sp - 0x80;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0xFF80), c.SP, pre_sp);
			// S0–S5 are saved before reuse because the two calls below rely on them keeping their
			// values across the call.
			mem.WriteU32(c.SP + 0x70, c.S4);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 0x70, c.S4);
			// S4 keeps the ordering table for every GsSortFastSprite call, and S2 keeps the object
			// pointer for the later reads of +9 and +0x56.
			c.S4 = c.A0;
			if (Pgxp.CpuTracking) PgxpCpu.Move(20, 4, c.S4);
			mem.WriteU32(c.SP + 0x68, c.S2);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 0x68, c.S2);
			c.S2 = c.A1;
			if (Pgxp.CpuTracking) PgxpCpu.Move(18, 5, c.S2);
			uint pre_sp2 = c.SP;
			c.A2 = c.SP + 0x58;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 88, c.A2, pre_sp2);
			mem.WriteU32(c.SP + 0x60, c.S0);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x60, c.S0);
			c.S0 = 0;
			if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
			mem.WriteU32(c.SP + 0x74, c.S5);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 0x74, c.S5);
			// S5 becomes 0xAAAAAAAB, kept in a register so each pass of the first loop can
			// multiply by it without rebuilding the constant.
			c.S5 = 0xAAAA0000;
			if (Pgxp.CpuTracking) PgxpCpu.Lui(21, c.S5);
			uint pre_S5 = c.S5;
			c.S5 = c.S5 | 0xAAAB;
			if (Pgxp.CpuTracking) PgxpCpu.Ori(21, 21, unchecked((ushort)0xAAAB), c.S5, pre_S5);
			c.V0 = 0x80100000;
			if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
			mem.WriteU32(c.SP + 0x78, c.RA);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x78, c.RA);
			mem.WriteU32(c.SP + 0x6C, c.S3);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 0x6C, c.S3);
			mem.WriteU32(c.SP + 0x64, c.S1);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x64, c.S1);
			uint pre_V0 = c.V0;
			c.T3 = c.V0 + 0x93C;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 2, 2364, c.T3, pre_V0);
			// The left/right word reads plus two signed byte reads copy 6 bytes from 0x8010093C to
			// SP+0x38..0x3D. The unaligned forms work whatever the alignment of the source. This
			// table is indexed by byte +9 to get the column's texture u.
			c.T0 = mem.ReadWordLeft(c.T0, c.T3 + 3);
			if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
			c.T0 = mem.ReadWordRight(c.T0, c.T3 + 0);
			if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
			c.T1 = (uint)(sbyte)mem.ReadU8(c.T3 + 4);
			if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
			c.T2 = (uint)(sbyte)mem.ReadU8(c.T3 + 5);
			if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
			mem.WriteWordLeft(c.SP + 0x3B, c.T0);
			if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x3B, c.T0);
			mem.WriteWordRight(c.SP + 0x38, c.T0);
			if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x38, c.T0);
			mem.WriteU8(c.SP + 0x3C, (byte)c.T1);
			if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x3C, c.T1);
			mem.WriteU8(c.SP + 0x3D, (byte)c.T2);
			if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x3D, c.T2);
			c.V0 = 0x80100000;
			if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
			uint pre_V02 = c.V0;
			c.T3 = c.V0 + 0x924;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 2, 2340, c.T3, pre_V02);
			// Copies 16 bytes from 0x80100924 to SP+0x40..0x4F, the second one in two steps. These
			// are four 4-byte entries (u, v, width, height) for the four-sprite group.
			c.T0 = mem.ReadWordLeft(c.T0, c.T3 + 3);
			if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
			c.T0 = mem.ReadWordRight(c.T0, c.T3 + 0);
			if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
			c.T1 = mem.ReadWordLeft(c.T1, c.T3 + 7);
			if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
			c.T1 = mem.ReadWordRight(c.T1, c.T3 + 4);
			if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
			c.T2 = mem.ReadWordLeft(c.T2, c.T3 + 11);
			if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
			c.T2 = mem.ReadWordRight(c.T2, c.T3 + 8);
			if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
			mem.WriteWordLeft(c.SP + 0x43, c.T0);
			if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x43, c.T0);
			mem.WriteWordRight(c.SP + 0x40, c.T0);
			if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x40, c.T0);
			mem.WriteWordLeft(c.SP + 0x47, c.T1);
			if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x47, c.T1);
			mem.WriteWordRight(c.SP + 0x44, c.T1);
			if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x44, c.T1);
			mem.WriteWordLeft(c.SP + 0x4B, c.T2);
			if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x4B, c.T2);
			mem.WriteWordRight(c.SP + 0x48, c.T2);
			if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x48, c.T2);
			c.T0 = mem.ReadWordLeft(c.T0, c.T3 + 15);
			if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
			c.T0 = mem.ReadWordRight(c.T0, c.T3 + 12);
			if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
			mem.WriteWordLeft(c.SP + 0x4F, c.T0);
			if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x4F, c.T0);
			mem.WriteWordRight(c.SP + 0x4C, c.T0);
			if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x4C, c.T0);
			c.V0 = 0x80100000;
			if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
			uint pre_V03 = c.V0;
			// Copies 8 bytes from 0x80100934 to SP+0x50..0x57, four pairs of signed x/y offsets
			// for the same group.
			c.T3 = c.V0 + 0x934;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 2, 2356, c.T3, pre_V03);
			c.T0 = mem.ReadWordLeft(c.T0, c.T3 + 3);
			if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
			c.T0 = mem.ReadWordRight(c.T0, c.T3 + 0);
			if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
			c.T1 = mem.ReadWordLeft(c.T1, c.T3 + 7);
			if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
			c.T1 = mem.ReadWordRight(c.T1, c.T3 + 4);
			if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
			mem.WriteWordLeft(c.SP + 0x53, c.T0);
			if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x53, c.T0);
			mem.WriteWordRight(c.SP + 0x50, c.T0);
			if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x50, c.T0);
			mem.WriteWordLeft(c.SP + 0x57, c.T1);
			if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x57, c.T1);
			mem.WriteWordRight(c.SP + 0x54, c.T1);
			if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x54, c.T1);
			// A2 and A3 were set earlier to SP+0x58 and SP+0x5C. Both loops read halfwords from
			// those slots as the x and y base, so this call must come before any sprite is built.
			c.A0 = mem.ReadU32(c.S2 + 0x58);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 0x58, c.A0);
			c.A1 = mem.ReadU32(c.S2 + 0x5C);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S2 + 0x5C, c.A1);
			uint pre_sp3 = c.SP;
			c.A3 = c.SP + 0x5C;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, 92, c.A3, pre_sp3);
			// RA is loaded with the return address the original jump-and-link would have set, so
			// the callee sees the same value.
			c.RA = 0x801071E4;
			if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			CastlevaniaChronicles_main.func_80028638(c, m);
			c.V0 = 0x40;
			if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
			// The sprite record starts at SP+0x10. The fields set here stay unchanged for both
			// loops: the word 0x40 at +0x10, the halfword 0x1A at +0x1C, v=0xC0 at +0x1F and the
			// halfwords 0x3E0/3 at +0x20/+0x22.
			mem.WriteU32(c.SP + 0x10, c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x10, c.V0);
			c.V0 = 0x1A;
			if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
			mem.WriteU16(c.SP + 0x1C, (ushort)c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x1C, c.V0);
			c.V0 = 0x3E0;
			if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
			mem.WriteU16(c.SP + 0x20, (ushort)c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x20, c.V0);
			c.V0 = 0x3;
			if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
			mem.WriteU16(c.SP + 0x22, (ushort)c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x22, c.V0);
			// Byte +9 indexes the 6-byte table at SP+0x38, and the entry becomes u at +0x1E. No
			// range check is made, so a value above 5 reads past that table into the next copy.
			c.V1 = mem.ReadU8(c.S2 + 0x9);
			if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
			uint pre_sp4 = c.SP;
			c.V0 = c.SP + 0x38;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 56, c.V0, pre_sp4);
			uint pre_V04 = c.V0;
			uint pre_V1 = c.V1;
			c.V0 = pre_V04 + pre_V1;
			if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, pre_V04, pre_V1);
			c.V1 = mem.ReadU8(c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
			c.V0 = 0xC0;
			if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
			mem.WriteU8(c.SP + 0x1F, (byte)c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x1F, c.V0);
			mem.WriteU8(c.SP + 0x1E, (byte)c.V1);
			if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x1E, c.V1);
			c.V0 = mem.ReadU8(c.S2 + 0x9);
			if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
			// S1 is the running y offset of the column, starting at 4 and growing by 16 per
			// sprite.
			c.S1 = 4;
			if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
			uint pre_V05 = c.V0;
			// The x offset in S3 is (b<3 ? 8 : 0) - 16, where b is byte +9. So b=1 gives -8 and
			// b=4 gives -16.
			c.V0 = (c.V0 < 3U) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 3, c.V0, pre_V05);
			uint pre_V06 = c.V0;
			c.V0 = c.V0 << 3;
			if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, pre_V06);
			uint pre_V07 = c.V0;
			c.S3 = c.V0 - 0x10;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 2, unchecked((short)0xFFF0), c.S3, pre_V07);
			// The first loop runs 13 times, with S0 from 0 to 12, and draws sprites 16 units apart
			// vertically.
			do
			{
				// The interrupt state is polled once at the top of each pass through the loop.
				RecompOne.Runtime.Interrupts.Poll(c, m);
				c.V0 = mem.ReadU16(c.SP + 0x58);
				if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 0x58, c.V0);
				c.V1 = mem.ReadU16(c.SP + 0x5C);
				if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 0x5C, c.V1);
				uint pre_V08 = c.V0;
				uint pre_S = c.S3;
				c.V0 = pre_V08 + pre_S;
				if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 19, c.V0, pre_V08, pre_S);
				uint pre_V1_ = c.V1;
				uint pre_S2 = c.S1;
				// y uses S1 before its increment below, so the column's y offsets are 4, 20, …,
				// 196.
				c.V1 = pre_V1_ + pre_S2;
				if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 17, c.V1, pre_V1_, pre_S2);
				mem.WriteU16(c.SP + 0x14, (ushort)c.V0);
				if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x14, c.V0);
				mem.WriteU16(c.SP + 0x16, (ushort)c.V1);
				if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 0x16, c.V1);
				c.V0 = mem.ReadU8(c.S2 + 0x9);
				if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
				// Taking HI of b*0xAAAAAAAB, shifting it left 3 and masking with 0xFF0 gives
				// floor(b/3)*16. Adding 16 yields the width. For example, b=4 gives HI=2, then 16
				// & 0xFF0 = 16, so width 32; b=2 gives HI=1, then 8 & 0xFF0 = 0, so width 16.
				ulong pre_mult = (ulong)c.V0 * (ulong)c.S5;
				c.LO = (uint)pre_mult;
				c.HI = (uint)(pre_mult >> 32);
				if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 21, c.HI, c.LO, c.V0, c.S5, false);
				uint pre_sp5 = c.SP;
				c.A0 = c.SP + 0x10;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, pre_sp5);
				c.A1 = c.S4;
				if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
				// A2 = 13 is the sort priority. The same value is used in the second loop, so both
				// groups share one depth.
				c.A2 = 0xD;
				if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
				uint pre_S0 = c.S0;
				c.S0 = c.S0 + 1;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, pre_S0);
				uint pre_S1 = c.S1;
				// The increments sit between setting up the arguments and the call. They do not
				// affect this pass's record, because x/y were already stored.
				c.S1 = c.S1 + 0x10;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 16, c.S1, pre_S1);
				c.V0 = 0x10;
				if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
				// Height is fixed at 16, matching the 16-unit row spacing, so the column's sprites
				// touch without gaps.
				mem.WriteU16(c.SP + 0x1A, (ushort)c.V0);
				if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x1A, c.V0);
				c.T0 = c.HI;
				if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
				uint pre_T0_2 = c.T0;
				c.V0 = c.T0 << 3;
				if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, 3, c.V0, pre_T0_2);
				uint pre_V09 = c.V0;
				c.V0 = c.V0 & 0xFF0;
				if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0xFF0, c.V0, pre_V09);
				uint pre_V010 = c.V0;
				c.V0 = c.V0 + 0x10;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 16, c.V0, pre_V010);
				mem.WriteU16(c.SP + 0x18, (ushort)c.V0);
				if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x18, c.V0);
				c.RA = 0x8010728C;
				if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
				CastlevaniaChronicles_main.GsSortFastSprite(c, m);
				uint pre_S0_2 = c.S0;
				// Signed compare: the loop ends once S0 reaches 13.
				c.V0 = ((int)c.S0 < 13) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, 13, c.V0, pre_S0_2);
			} while (c.V0 != 0);
			// The second group is drawn only when byte +9 is below 3 (unsigned) and halfword +0x56
			// is below 80. Otherwise the function goes straight to the epilogue.
			c.V0 = mem.ReadU8(c.S2 + 0x9);
			if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
			uint pre_V1_2 = c.V0;
			c.V0 = (c.V0 < 3U) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 3, c.V0, pre_V1_2);
			if (c.V0 != 0)
			{
				c.V0 = mem.ReadU16(c.S2 + 0x56);
				if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 + 0x56, c.V0);
				uint pre_V0_ = c.V0;
				c.V0 = (c.V0 < 0x50U) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 80, c.V0, pre_V0_);
				if (c.V0 != 0)
				{
					c.V0 = 0x80060000;
					if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
					// The flag byte at 0x80059243 decides whether the y base is moved. In both
					// branches S0 is reset to 0 for the second loop.
					c.V0 = mem.ReadU8(c.V0 - 0x6DBD);
					if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
					if (c.V0 == 0)
					{
						c.S0 = 0;
						if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
					}
					else
					{
						c.S0 = 0;
						if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
						// Subtracting 3 from the whole word at SP+0x5C lowers the halfword y base
						// read in the loop by 3 for all four sprites.
						c.V0 = mem.ReadU32(c.SP + 0x5C);
						if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 0x5C, c.V0);
						uint pre_V0_3 = c.V0;
						c.V0 = c.V0 - 3;
						if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0xFFFD), c.V0, pre_V0_3);
						mem.WriteU32(c.SP + 0x5C, c.V0);
						if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x5C, c.V0);
					}
					// The second loop runs 4 times, with S0 from 0 to 3, and rewrites x, y, u, v,
					// width, height and the halfwords at +0x20/+0x22 on every pass. All other
					// fields carry over from the first loop.
					do
					{
						RecompOne.Runtime.Interrupts.Poll(c, m);
						// Halfword +0x20 is reset to 0x3E0 each pass. Halfword +0x22 gets S0/2
						// with signed rounding toward zero: 0, 0, 1, 1 for the four passes.
						c.V0 = 0x3E0;
						if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
						mem.WriteU16(c.SP + 0x20, (ushort)c.V0);
						if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x20, c.V0);
						uint pre_S0_3 = c.S0;
						c.V0 = c.S0 >> 31; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 16, 31, c.V0, pre_S0_3);
						uint pre_S0_4 = c.S0;
						uint pre_V0__ = c.V0;
						c.V0 = pre_S0_4 + pre_V0__;
						if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, pre_S0_4, pre_V0__);
						uint pre_V0___ = c.V0;
						c.V0 = (uint)((int)c.V0 >> 1);
						if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, pre_V0___);
						mem.WriteU16(c.SP + 0x22, (ushort)c.V0);
						if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x22, c.V0);
						uint pre_S0_5 = c.S0;
						// A3 points to entry S0 of the 4-byte table at SP+0x40, and A1 to entry S0
						// of the 2-byte offset table at SP+0x50.
						c.V0 = c.S0 << 2;
						if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 2, c.V0, pre_S0_5);
						uint pre_sp6 = c.SP;
						c.A3 = c.SP + 0x40;
						if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, 64, c.A3, pre_sp6);
						uint pre_A3 = c.A3;
						uint pre_V02_ = c.V0;
						c.A3 = pre_A3 + pre_V02_;
						if (Pgxp.CpuTracking) PgxpCpu.Add(7, 7, 2, c.A3, pre_A3, pre_V02_);
						uint pre_sp7 = c.SP;
						c.A1 = c.SP + 0x50;
						if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 80, c.A1, pre_sp7);
						// Entry bytes 0 and 1 overwrite u and v, replacing the values left by the
						// first loop.
						c.V0 = mem.ReadU8(c.A3 + 0x0);
						if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
						uint pre_sp8 = c.SP;
						c.A0 = c.SP + 0x10;
						if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, pre_sp8);
						mem.WriteU8(c.SP + 0x1E, (byte)c.V0);
						if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x1E, c.V0);
						c.V0 = mem.ReadU8(c.A3 + 0x1);
						if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
						c.A2 = 0xD;
						if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
						mem.WriteU8(c.SP + 0x1F, (byte)c.V0);
						if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x1F, c.V0);
						uint pre_S0_6 = c.S0;
						c.V0 = c.S0 << 1;
						if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 1, c.V0, pre_S0_6);
						uint pre_A1 = c.A1;
						uint pre_V0_2 = c.V0;
						c.A1 = pre_A1 + pre_V0_2;
						if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, pre_A1, pre_V0_2);
						c.V0 = mem.ReadU8(c.A1);
						if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
						c.V1 = mem.ReadU16(c.SP + 0x58);
						if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 0x58, c.V1);
						uint pre_V03_ = c.V0;
						// Shifting left 24 and then arithmetically right 24 sign-extends the
						// offset byte, so 0xFE becomes -2. x is then base + offset - 12.
						c.V0 = c.V0 << 24;
						if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 24, c.V0, pre_V03_);
						uint pre_V013 = c.V0;
						c.V0 = (uint)((int)c.V0 >> 24);
						if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 24, c.V0, pre_V013);
						uint pre_V014 = c.V0;
						c.V0 = c.V0 - 12;
						if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0xFFF4), c.V0, pre_V014);
						uint pre_V1_3 = c.V1;
						uint pre_V015 = c.V0;
						c.V1 = pre_V1_3 + pre_V015;
						if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, pre_V1_3, pre_V015);
						mem.WriteU16(c.SP + 0x14, (ushort)c.V1);
						if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 0x14, c.V1);
						c.V0 = mem.ReadU8(c.A1 + 0x1);
						if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
						c.V1 = mem.ReadU16(c.SP + 0x5C);
						if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 0x5C, c.V1);
						uint pre_V04_ = c.V0;
						c.V0 = c.V0 << 24;
						if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 24, c.V0, pre_V04_);
						uint pre_V016 = c.V0;
						c.V0 = (uint)((int)c.V0 >> 24);
						if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 24, c.V0, pre_V016);
						uint pre_V017 = c.V0;
						// y is base + sign-extended offset + 168. For example, offset -2 with base
						// 40 gives y = 206.
						c.V0 = c.V0 + 0xA8;
						if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 168, c.V0, pre_V017);
						uint pre_V1_4 = c.V1;
						uint pre_V018 = c.V0;
						c.V1 = pre_V1_4 + pre_V018;
						if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, pre_V1_4, pre_V018);
						mem.WriteU16(c.SP + 0x16, (ushort)c.V1);
						if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 0x16, c.V1);
						// Entry bytes 2 and 3 become width and height. S0 is incremented here,
						// after its last use as a table index in this pass.
						c.V0 = mem.ReadU8(c.A3 + 0x2);
						if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
						uint pre_S0_7 = c.S0;
						c.S0 = c.S0 + 1;
						if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, pre_S0_7);
						mem.WriteU16(c.SP + 0x18, (ushort)c.V0);
						if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x18, c.V0);
						c.V0 = mem.ReadU8(c.A3 + 0x3);
						if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
						c.A1 = c.S4;
						if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
						mem.WriteU16(c.SP + 0x1A, (ushort)c.V0);
						if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x1A, c.V0);
						c.RA = 0x80107380;
						if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
						CastlevaniaChronicles_main.GsSortFastSprite(c, m);
						uint pre_S0_8 = c.S0;
						// Signed compare: the loop stops after the fourth sprite.
						c.V0 = ((int)c.S0 < 4) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, 4, c.V0, pre_S0_8);
					} while (c.V0 != 0);
				}
			}
			// The epilogue restores RA and S0–S5 from the same slots used in the prologue. Only
			// then is the 0x80-byte frame released.
			c.RA = mem.ReadU32(c.SP + 0x78);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x78, c.RA);
			c.S5 = mem.ReadU32(c.SP + 0x74);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 0x74, c.S5);
			c.S4 = mem.ReadU32(c.SP + 0x70);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 0x70, c.S4);
			c.S3 = mem.ReadU32(c.SP + 0x6C);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 0x6C, c.S3);
			c.S2 = mem.ReadU32(c.SP + 0x68);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x68, c.S2);
			c.S1 = mem.ReadU32(c.SP + 0x64);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x64, c.S1);
			c.S0 = mem.ReadU32(c.SP + 0x60);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x60, c.S0);
			uint pre_sp9 = c.SP;
			c.SP = c.SP + 0x80;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 128, c.SP, pre_sp9);
		}
	}
}
