/*
 * Two stage-7 routines fill a sprite record on the stack at SP+16, hand it to
 * CastlevaniaChronicles_main.GsSortFlipSprite, then restore RA, FP and S0–S7 from a 416-byte frame
 * and pop that frame. In the record, the word at SP+16 holds attribute bits, the halfwords at
 * +20/+22 hold a position and +24/+26 a 16 by 16 size. The bytes at +30/+31 come from four-byte
 * entries of a table at SP+136, indexed by S2. func_8010C2B0 draws twice at the position read from
 * SP+368/SP+372 less 8, while func_8010C7E4 draws once at a position read from fixed memory plus
 * S0 and S4. When Pgxp.CpuTracking is on, register and memory steps are mirrored into PgxpCpu
 * using MIPS register numbers.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Buffers;
using System.Buffers.Binary;
using System.Numerics;
using System.Reflection.Metadata.Ecma335;
using System.Runtime.CompilerServices;

namespace Recompiled
{
	public static partial class CastlevaniaChronicles_stage7
	{
		/// <summary>
		/// Draws the same 16 by 16 record twice at the frame's position less 8. The first draw uses
		/// the entry bytes reached through V0/V1 on entry and the second uses a new entry picked by
		/// S1. It then returns through the frame restore.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_8010C2B0_stage7(CpuContext c, IMemory m)
		{
			// The cast requires m to be a PSMemory; any other IMemory throws InvalidCastException.
			PSMemory e = (PSMemory)m;
			// A2 = 13 is the third argument of the first call; A0 and A1 are used as they stand on
			// entry.
			c.A2 = 13;
			// Const records a known constant for register 6; byte loads below use Invalidate
			// instead, dropping the tracked value of the loaded register.
			if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
			// V1's low byte becomes the byte at SP+30, and the byte at V0+1 becomes the one at
			// SP+31.
			e.WriteU8(c.SP + 30, (byte)c.V1);
			if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.V1);
			c.A3 = e.ReadU8(c.V0 + 1);
			if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
			// ReadU16 zero-extends, so subtracting 8 can wrap: a stored 5 gives 0xFFFFFFFD, and
			// its low half 0xFFFD is what lands at SP+20, the same bits a signed -3 would give.
			c.V0 = e.ReadU16(c.SP + 368);
			if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 368, c.V0);
			c.V1 = e.ReadU16(c.SP + 372);
			if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 372, c.V1);
			uint prevV0 = c.V0;
			c.V0 -= 8;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -8, c.V0, prevV0);
			uint prevV1 = c.V1;
			c.V1 -= 8;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -8, c.V1, prevV1);
			e.WriteU16(c.SP + 20, (ushort)c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20, c.V0);
			// The width and height halfwords at SP+24 and SP+26 both get 16.
			c.V0 = 16;
			if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
			e.WriteU16(c.SP + 22, (ushort)c.V1);
			if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22, c.V1);
			e.WriteU16(c.SP + 24, (ushort)c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24, c.V0);
			e.WriteU16(c.SP + 26, (ushort)c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26, c.V0);
			e.WriteU8(c.SP + 31, (byte)c.A3);
			if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.A3);
			// RA gets the guest return address so the callee sees the same link value; C#
			// execution resumes on the next line regardless.
			c.RA = 2148582120;
			if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
			// Before the second draw, the halfword at SP+34 is set to 487 and the one at SP+32 to
			// S0's low half.
			c.V0 = 487;
			if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
			c.V1 = 2148597760;
			if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
			uint baseV1 = c.V1;
			c.V1 += 31344;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 31344, c.V1, baseV1);
			e.WriteU16(c.SP + 34, (ushort)c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34, c.V0);
			// V0 = table base + S1*2 picks a two-byte entry, so for S1 = 3 the entry starts 6
			// bytes past the base; byte 0 goes to S2 and byte 1 to S3.
			uint s1Before = c.S1;
			c.V0 = c.S1 << 1;
			if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 1, c.V0, s1Before);
			uint sumLeft = c.V0;
			uint sumRight = c.V1;
			c.V0 = sumLeft + sumRight;
			if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, sumLeft, sumRight);
			e.WriteU16(c.SP + 32, (ushort)c.S0);
			if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 32, c.S0);
			// S2 and S3 now hold entry bytes, not the caller's values; the loads from SP+384 and
			// SP+388 below put the saved ones back before return.
			c.S3 = e.ReadU8(c.V0 + 1);
			if (Pgxp.CpuTracking) PgxpCpu.Invalidate(19);
			c.S2 = e.ReadU8(c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.Invalidate(18);
			uint s3Before = c.S3;
			c.V0 = c.S3 & 2;
			if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 19, 2, c.V0, s3Before);
			// Bit 1 of S3 decides whether 0x400000 is ORed into the word at SP+16. Both branches
			// load 0x400000 into V1, but only the set-bit branch uses it. The word is only ORed,
			// so bits already set stay set.
			if (c.V0 == 0)
			{
				c.V1 = 4194304;
				if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
			}
			else
			{
				c.V1 = 4194304;
				if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
				c.V0 = e.ReadU32(c.SP + 16);
				if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 16, c.V0);
				uint flagsBefore = c.V0;
				uint flagBit = c.V1;
				c.V0 = flagsBefore | flagBit;
				if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, flagsBefore, flagBit);
				e.WriteU32(c.SP + 16, c.V0);
				if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
			}
			uint spBefore = c.SP;
			// A0 points at the record and A1 is FP, the arguments for the second call.
			c.A0 = c.SP + 16;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, spBefore);
			c.A1 = c.FP;
			if (Pgxp.CpuTracking) PgxpCpu.Move(5, 30, c.A1);
			uint s2Before = c.S2;
			// V0 = SP+136 + S2*4 indexes four-byte entries. For example, S2 = 2 reads the bytes at
			// SP+144 and SP+145, which become the bytes at SP+30 and SP+31.
			c.V1 = c.S2 << 2;
			if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 18, 2, c.V1, s2Before);
			uint spForTable = c.SP;
			c.V0 = c.SP + 136;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 136, c.V0, spForTable);
			uint tableBase = c.V0;
			uint tableOffset = c.V1;
			c.V0 = tableBase + tableOffset;
			if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, tableBase, tableOffset);
			c.V1 = e.ReadU8(c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
			c.A2 = 13;
			if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
			e.WriteU8(c.SP + 30, (byte)c.V1);
			if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.V1);
			c.A3 = e.ReadU8(c.V0 + 1);
			if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
			// The position is re-read from SP+368/SP+372 because V0 and V1 were overwritten since
			// the first draw; both draws end up at the same position less 8.
			c.V0 = e.ReadU16(c.SP + 368);
			if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 368, c.V0);
			c.V1 = e.ReadU16(c.SP + 372);
			if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 372, c.V1);
			uint prevV0Again = c.V0;
			c.V0 -= 8;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -8, c.V0, prevV0Again);
			uint prevV1Again = c.V1;
			c.V1 -= 8;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -8, c.V1, prevV1Again);
			e.WriteU16(c.SP + 20, (ushort)c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20, c.V0);
			c.V0 = 16;
			if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
			e.WriteU16(c.SP + 22, (ushort)c.V1);
			if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22, c.V1);
			e.WriteU16(c.SP + 24, (ushort)c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24, c.V0);
			e.WriteU16(c.SP + 26, (ushort)c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26, c.V0);
			e.WriteU8(c.SP + 31, (byte)c.A3);
			if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.A3);
			c.RA = 2148582280;
			if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
			// RA, FP and S7 down to S0 are reloaded from SP+412 down to SP+376, and SP is raised
			// by 416. These offsets must match where the frame was saved.
			c.RA = e.ReadU32(c.SP + 412);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 412, c.RA);
			c.FP = e.ReadU32(c.SP + 408);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 408, c.FP);
			c.S7 = e.ReadU32(c.SP + 404);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 404, c.S7);
			c.S6 = e.ReadU32(c.SP + 400);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 400, c.S6);
			c.S5 = e.ReadU32(c.SP + 396);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 396, c.S5);
			c.S4 = e.ReadU32(c.SP + 392);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 392, c.S4);
			c.S3 = e.ReadU32(c.SP + 388);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 388, c.S3);
			c.S2 = e.ReadU32(c.SP + 384);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 384, c.S2);
			c.S1 = e.ReadU32(c.SP + 380);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 380, c.S1);
			c.S0 = e.ReadU32(c.SP + 376);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 376, c.S0);
			uint spBeforeRestore = c.SP;
			c.SP += 416;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 416, c.SP, spBeforeRestore);
			return;
		}

		/// <summary>
		/// Sets attribute bits from S3 and takes the entry bytes from the SP+136 table by S2. It
		/// positions the sprite at two fixed-address halfwords plus S0 and S4, draws it once with
		/// A2 = 15, then restores the frame.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_8010C7E4_stage7(CpuContext c, IMemory m)
		{
			PSMemory e = (PSMemory)m;
			uint s3ForBit0 = c.S3;
			c.V0 = c.S3 & 1;
			if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 19, 1, c.V0, s3ForBit0);
			// If S3 bit 0 is set, the word at SP+16 is replaced outright with 0x800040; if clear,
			// it keeps what it held. With S3 = 3 the next block ORs in 0x400000, giving 0xC00040.
			if (c.V0 == 0)
			{
				c.V0 = 8388608;
				if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
			}
			else
			{
				c.V0 = 8388608;
				if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
				uint v0BeforeOr = c.V0;
				c.V0 = c.V0 | 64;
				if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 64, c.V0, v0BeforeOr);
				e.WriteU32(c.SP + 16, c.V0);
				if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
			}
			uint s3ForBit1 = c.S3;
			c.V0 = c.S3 & 2;
			if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 19, 2, c.V0, s3ForBit1);
			if (c.V0 == 0)
			{
				c.V1 = 4194304;
				if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
			}
			else
			{
				c.V1 = 4194304;
				if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
				c.V0 = e.ReadU32(c.SP + 16);
				if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 16, c.V0);
				uint flagsBefore = c.V0;
				uint flagBit = c.V1;
				c.V0 = flagsBefore | flagBit;
				if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, flagsBefore, flagBit);
				e.WriteU32(c.SP + 16, c.V0);
				if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
			}
			// Same entry lookup as in func_8010C2B0: A0 = SP+16, A1 = FP, entry at SP+136 + S2*4.
			uint spBefore = c.SP;
			c.A0 = c.SP + 16;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, spBefore);
			c.A1 = c.FP;
			if (Pgxp.CpuTracking) PgxpCpu.Move(5, 30, c.A1);
			uint s2Before = c.S2;
			c.V1 = c.S2 << 2;
			if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 18, 2, c.V1, s2Before);
			uint spForTable = c.SP;
			c.V0 = c.SP + 136;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 136, c.V0, spForTable);
			uint tableBase = c.V0;
			uint tableOffset = c.V1;
			c.V0 = tableBase + tableOffset;
			if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, tableBase, tableOffset);
			// A2 = 15 here, where func_8010C2B0 passes 13.
			c.A2 = 15;
			if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
			c.V1 = e.ReadU8(c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
			// A3 and V1 get the same upper base; the halfwords at base+3312 and base+3314 feed the
			// values stored to SP+20 and SP+22.
			c.A3 = 2148663296;
			if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
			e.WriteU8(c.SP + 30, (byte)c.V1);
			if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.V1);
			c.V1 = 2148663296;
			if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
			c.T0 = e.ReadU8(c.V0 + 1);
			if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
			c.V0 = e.ReadU16(c.V1 + 3312);
			if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 + 3312, c.V0);
			c.V1 = e.ReadU16(c.A3 + 3314);
			if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A3 + 3314, c.V1);
			// S0 is added to the first halfword and S4 to the second. Only the low 16 bits are
			// stored, so a sum past 0xFFFF wraps: 0xFFF0 + 0x20 stores 0x0010.
			uint posX = c.V0;
			uint offsetX = c.S0;
			c.V0 = posX + offsetX;
			if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 16, c.V0, posX, offsetX);
			uint posY = c.V1;
			uint offsetY = c.S4;
			c.V1 = posY + offsetY;
			if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 20, c.V1, posY, offsetY);
			e.WriteU16(c.SP + 20, (ushort)c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20, c.V0);
			c.V0 = 16;
			if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
			e.WriteU16(c.SP + 22, (ushort)c.V1);
			if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22, c.V1);
			e.WriteU16(c.SP + 24, (ushort)c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24, c.V0);
			e.WriteU16(c.SP + 26, (ushort)c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26, c.V0);
			// Byte 1 of the entry, held in T0, becomes the byte at SP+31.
			e.WriteU8(c.SP + 31, (byte)c.T0);
			if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.T0);
			c.RA = 2148583532;
			if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
			// Same frame restore as func_8010C2B0: saved registers from SP+376..412, then SP +=
			// 416.
			c.RA = e.ReadU32(c.SP + 412);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 412, c.RA);
			c.FP = e.ReadU32(c.SP + 408);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 408, c.FP);
			c.S7 = e.ReadU32(c.SP + 404);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 404, c.S7);
			c.S6 = e.ReadU32(c.SP + 400);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 400, c.S6);
			c.S5 = e.ReadU32(c.SP + 396);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 396, c.S5);
			c.S4 = e.ReadU32(c.SP + 392);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 392, c.S4);
			c.S3 = e.ReadU32(c.SP + 388);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 388, c.S3);
			c.S2 = e.ReadU32(c.SP + 384);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 384, c.S2);
			c.S1 = e.ReadU32(c.SP + 380);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 380, c.S1);
			c.S0 = e.ReadU32(c.SP + 376);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 376, c.S0);
			uint spBeforeRestore = c.SP;
			c.SP += 416;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 416, c.SP, spBeforeRestore);
			return;
		}
	}
}
