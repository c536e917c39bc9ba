/*
 * Fills one entry of a global array of 180-byte records, using the record whose address arrives in
 * A0 as the source. It first copies a 64-byte table of eight 8-byte pairs onto the stack. It then
 * passes a small argument block to func_8002921C to get a slot index. When that index is
 * non-negative, it fills the slot at 0x8005A848 + 180 × index with shifted positions, a
 * direction-dependent signed value and fixed settings. Along the way it calls func_80014754 for a
 * value that adjusts the signed value, and func_80015C88 partway through; a negative index leaves
 * the slot untouched. Registers live in CpuContext, and every step is mirrored to PgxpCpu when
 * CpuTracking is set.
 */
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime;
using System.Runtime.CompilerServices;
using static RecompOne.Runtime.Pgxp.Pgxp;
using RecompOne.Runtime.Pgxp;
using System.Runtime.ExceptionServices;
namespace Recompiled;
public static partial class CastlevaniaChronicles_stage3
{
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_80104874(CpuContext c, IMemory m)
	{
		PSMemory memory = (PSMemory)m;
		
		uint old_sp = c.SP;
		// The 120-byte frame holds the argument block at SP+16..24, the copied table at SP+32..95,
		// S0–S3 at SP+96..108 and RA at SP+112; the epilogue undoes exactly this layout.
		c.SP = c.SP - 120u;
		if (CpuTracking) PgxpCpu.Addi(29, 29, -120, c.SP, old_sp);
		
		memory.WriteU32(c.SP + 108u, c.S3);
		if (CpuTracking) PgxpCpu.Sw(19, c.SP + 108u, c.S3);
		
		// S3 keeps the source record pointer for the rest of the function; a saved register is
		// used so the pointer survives the three calls below.
		c.S3 = c.A0;
		if (CpuTracking) PgxpCpu.Move(19, 4, c.S3);
		
		uint old7 = c.SP;
		c.V1 = c.SP + 32u;
		if (CpuTracking) PgxpCpu.Addi(3, 29, 32, c.V1, old7);
		
		// V0 ends up at 0x80100364, the start of the table being copied, and A0 at 0x801003A4, 64
		// bytes later, which serves as the loop's end marker.
		c.V0 = 2148532224u;
		if (CpuTracking) PgxpCpu.Lui(2, c.V0);
		
		uint old9 = c.V0;
		c.V0 = c.V0 + 868u;
		if (CpuTracking) PgxpCpu.Addi(2, 2, 868, c.V0, old9);
		
		uint old10 = c.V0;
		c.A0 = c.V0 + 64u;
		if (CpuTracking) PgxpCpu.Addi(4, 2, 64, c.A0, old10);
		
		memory.WriteU32(c.SP + 112u, c.RA);
		if (CpuTracking) PgxpCpu.Sw(31, c.SP + 112u, c.RA);
		
		memory.WriteU32(c.SP + 104u, c.S2);
		if (CpuTracking) PgxpCpu.Sw(18, c.SP + 104u, c.S2);
		
		memory.WriteU32(c.SP + 100u, c.S1);
		if (CpuTracking) PgxpCpu.Sw(17, c.SP + 100u, c.S1);
		
		memory.WriteU32(c.SP + 96u, c.S0);
		if (CpuTracking) PgxpCpu.Sw(16, c.SP + 96u, c.S0);
		
		// Each pass copies 16 bytes, so the loop runs four times. The end test sits between the
		// two pointer increments, so on the last pass V1 is not advanced inside the loop.
		while (true)
		{
			// Interrupts are polled once per copy pass.
			Interrupts.Poll(c, m);
			c.A1 = memory.ReadU32(c.V0);
			if (CpuTracking) PgxpCpu.Lw(5, c.V0, c.A1);
			
			c.A2 = memory.ReadU32(c.V0 + 4u);
			if (CpuTracking) PgxpCpu.Lw(6, c.V0 + 4u, c.A2);
			
			c.A3 = memory.ReadU32(c.V0 + 8u);
			if (CpuTracking) PgxpCpu.Lw(7, c.V0 + 8u, c.A3);
			
			c.T0 = memory.ReadU32(c.V0 + 12u);
			if (CpuTracking) PgxpCpu.Lw(8, c.V0 + 12u, c.T0);
			
			memory.WriteU32(c.V1, c.A1);
			if (CpuTracking) PgxpCpu.Sw(5, c.V1, c.A1);
			
			memory.WriteU32(c.V1 + 4u, c.A2);
			if (CpuTracking) PgxpCpu.Sw(6, c.V1 + 4u, c.A2);
			
			memory.WriteU32(c.V1 + 8u, c.A3);
			if (CpuTracking) PgxpCpu.Sw(7, c.V1 + 8u, c.A3);
			
			memory.WriteU32(c.V1 + 12u, c.T0);
			if (CpuTracking) PgxpCpu.Sw(8, c.V1 + 12u, c.T0);
			
			uint old14 = c.V0;
			c.V0 = c.V0 + 16u;
			if (CpuTracking) PgxpCpu.Addi(2, 2, 16, c.V0, old14);
			
			if (c.V0 == c.A0) break;
			
			uint old15 = c.V1;
			c.V1 = c.V1 + 16u;
			if (CpuTracking) PgxpCpu.Addi(3, 3, 16, c.V1, old15);
		}
		
		// This is the V1 increment the final loop pass skipped; afterwards V1 is not read before
		// being overwritten.
		uint old20 = c.V1;
		c.V1 = c.V1 + 16u;
		if (CpuTracking) PgxpCpu.Addi(3, 3, 16, c.V1, old20);
		
		// The argument block for func_8002921C starts here: word 60 at SP+20, then the scaled
		// values at SP+16 and SP+24.
		c.V0 = 60u;
		if (CpuTracking) PgxpCpu.Const(2, c.V0);
		memory.WriteU32(c.SP + 20u, c.V0);
		if (CpuTracking) PgxpCpu.Sw(2, c.SP + 20u, c.V0);
		
		c.V0 = memory.ReadU32(c.S3 + 104u);
		if (CpuTracking) PgxpCpu.Lw(2, c.S3 + 104u, c.V0);
		
		// Adding 255 to negative values makes the arithmetic shift divide by 256 rounding toward
		// zero. For example, -300 becomes -45, which shifts to -1, matching -300/256 truncated;
		// without the add the shift would give -2.
		if ((int)c.V0 < 0)
		{
			uint old24 = c.V0;
			c.V0 = c.V0 + 255u;
			if (CpuTracking) PgxpCpu.Addi(2, 2, 255, c.V0, old24);
			
		}
		
		uint old26 = c.V0;
		c.V0 = (uint)((int)c.V0 >> 8);
		if (CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, old26);
		
		memory.WriteU32(c.SP + 16u, c.V0);
		if (CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
		
		c.V0 = memory.ReadU32(c.S3 + 108u);
		if (CpuTracking) PgxpCpu.Lw(2, c.S3 + 108u, c.V0);
		
		if ((int)c.V0 < 0)
		{
			uint old29 = c.V0;
			c.V0 = c.V0 + 255u;
			if (CpuTracking) PgxpCpu.Addi(2, 2, 255, c.V0, old29);
			
		}
		
		uint old31 = c.V0;
		c.V0 = (uint)((int)c.V0 >> 8);
		if (CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, old31);
		
		// Only the low byte of the scaled value at source +108 is stored into the argument block.
		memory.WriteU8(c.SP + 24u, (byte)c.V0);
		if (CpuTracking) PgxpCpu.InvalidateMem(c.SP + 24u, c.V0);
		
		uint old33 = c.SP;
		c.A0 = c.SP + 16u;
		if (CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, old33);
		
		// RA is given the return address the callee would see; control actually comes back through
		// the C# call.
		c.RA = 2148550932u;
		if (CpuTracking) PgxpCpu.Const(31, c.RA);
		CastlevaniaChronicles_main.func_8002921C(c, m);
		
		c.V1 = c.V0;
		if (CpuTracking) PgxpCpu.Move(3, 2, c.V1);
		
		// A negative result from func_8002921C only gets doubled into V0 and then jumps to the
		// epilogue, so no slot fields are written.
		if ((int)c.V1 < 0)
		{
			uint old37 = c.V1;
			c.V0 = c.V1 << 1;
			if (CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, old37);
			
		}
		else
		{
			// These steps multiply the index by 180 without a multiply instruction: 3i, then 48i −
			// 3i = 45i, then ×4. For index 2: 6, then 90, then 360.
			uint old39 = c.V1;
			c.V0 = c.V1 << 1;
			if (CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, old39);
			
			uint old41 = c.V0;
			uint old42 = c.V1;
			c.V0 = old41 + old42;
			if (CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, old41, old42);
			
			uint old45 = c.V0;
			c.V1 = c.V0 << 4;
			if (CpuTracking) PgxpCpu.Sll(3, 2, 4, c.V1, old45);
			
			uint old49 = c.V1;
			uint old50 = c.V0;
			c.V1 = old49 - old50;
			if (CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, old49, old50);
			
			uint old56 = c.V1;
			c.V1 = c.V1 << 2;
			if (CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, old56);
			
			// V0 becomes 0x8005A848, the base of the record array, so S1 points at the chosen
			// 180-byte slot.
			c.V0 = 2147876864u;
			if (CpuTracking) PgxpCpu.Lui(2, c.V0);
			
			uint old59 = c.V0;
			c.V0 = c.V0 - 22456u;
			if (CpuTracking) PgxpCpu.Addi(2, 2, -22456, c.V0, old59);
			
			uint old61 = c.V1;
			uint old62 = c.V0;
			c.S1 = old61 + old62;
			if (CpuTracking) PgxpCpu.Add(17, 3, 2, c.S1, old61, old62);
			
			c.V0 = 1u;
			if (CpuTracking) PgxpCpu.Const(2, c.V0);
			memory.WriteU8(c.S1 + 4u, (byte)c.V0);
			if (CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 4u, c.V0);
			
			c.V0 = 3u;
			if (CpuTracking) PgxpCpu.Const(2, c.V0);
			memory.WriteU8(c.S1 + 3u, (byte)c.V0);
			if (CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 3u, c.V0);
			
			// The slot's word at +88 starts as the source's +88, and the word at +92 starts as the
			// source's +92 minus 5120.
			c.V0 = memory.ReadU32(c.S3 + 88u);
			if (CpuTracking) PgxpCpu.Lw(2, c.S3 + 88u, c.V0);
			
			memory.WriteU32(c.S1 + 88u, c.V0);
			if (CpuTracking) PgxpCpu.Sw(2, c.S1 + 88u, c.V0);
			
			c.V0 = memory.ReadU32(c.S3 + 92u);
			if (CpuTracking) PgxpCpu.Lw(2, c.S3 + 92u, c.V0);
			
			uint old70 = c.V0;
			c.V0 = c.V0 - 5120u;
			if (CpuTracking) PgxpCpu.Addi(2, 2, -5120, c.V0, old70);
			
			memory.WriteU32(c.S1 + 92u, c.V0);
			if (CpuTracking) PgxpCpu.Sw(2, c.S1 + 92u, c.V0);
			
			// Source byte +8 acts as a side flag: zero moves +88 down by 1024, and nonzero moves
			// it up by 1024. The same flag is read again below.
			c.V0 = memory.ReadU8(c.S3 + 8u);
			if (CpuTracking) PgxpCpu.Invalidate(2);
			
			if (c.V0 == 0)
			{
				c.V0 = memory.ReadU32(c.S1 + 88u);
				if (CpuTracking) PgxpCpu.Lw(2, c.S1 + 88u, c.V0);
				
				uint old74 = c.V0;
				c.V0 = c.V0 - 1024u;
				if (CpuTracking) PgxpCpu.Addi(2, 2, -1024, c.V0, old74);
				
			}
			else
			{
				c.V0 = memory.ReadU32(c.S1 + 88u);
				if (CpuTracking) PgxpCpu.Lw(2, c.S1 + 88u, c.V0);
				
				uint old76 = c.V0;
				c.V0 = c.V0 + 1024u;
				if (CpuTracking) PgxpCpu.Addi(2, 2, 1024, c.V0, old76);
				
			}
			
			memory.WriteU32(c.S1 + 88u, c.V0);
			if (CpuTracking) PgxpCpu.Sw(2, c.S1 + 88u, c.V0);
			
			c.V0 = memory.ReadU32(c.S1 + 88u);
			if (CpuTracking) PgxpCpu.Lw(2, c.S1 + 88u, c.V0);
			
			c.V1 = memory.ReadU32(c.S1 + 92u);
			if (CpuTracking) PgxpCpu.Lw(3, c.S1 + 92u, c.V1);
			
			// The values at +136 and +140 are the +88 and +92 values shifted left by 8. They are
			// taken before the second ±1024 change to +88 further down.
			uint old80 = c.V0;
			c.V0 = c.V0 << 8;
			if (CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, old80);
			
			uint old82 = c.V1;
			c.V1 = c.V1 << 8;
			if (CpuTracking) PgxpCpu.Sll(3, 3, 8, c.V1, old82);
			
			memory.WriteU32(c.S1 + 136u, c.V0);
			if (CpuTracking) PgxpCpu.Sw(2, c.S1 + 136u, c.V0);
			
			memory.WriteU32(c.S1 + 140u, c.V1);
			if (CpuTracking) PgxpCpu.Sw(3, c.S1 + 140u, c.V1);
			
			// This picks the table entry as source +156 divided by 8, truncated toward zero, then
			// turns it back into a byte offset. For example, 21 gives index 2 and offset 16; -9
			// gives -2 >> 3 = -1 after the add of 7.
			c.V0 = memory.ReadU32(c.S3 + 156u);
			if (CpuTracking) PgxpCpu.Lw(2, c.S3 + 156u, c.V0);
			
			if ((int)c.V0 >= 0)
			{
				uint old84 = c.V0;
				c.V1 = (uint)((int)c.V0 >> 3);
				if (CpuTracking) PgxpCpu.Sra(3, 2, 3, c.V1, old84);
				
			}
			else
			{
				// The first shift's result is overwritten; only the shift taken after adding 7
				// counts.
				uint old86 = c.V0;
				c.V1 = (uint)((int)c.V0 >> 3);
				if (CpuTracking) PgxpCpu.Sra(3, 2, 3, c.V1, old86);
				
				uint old88 = c.V0;
				c.V0 = c.V0 + 7u;
				if (CpuTracking) PgxpCpu.Addi(2, 2, 7, c.V0, old88);
				
				uint old90 = c.V0;
				c.V1 = (uint)((int)c.V0 >> 3);
				if (CpuTracking) PgxpCpu.Sra(3, 2, 3, c.V1, old90);
				
			}
			
			uint old93 = c.V1;
			c.V1 = c.V1 << 3;
			if (CpuTracking) PgxpCpu.Sll(3, 3, 3, c.V1, old93);
			
			uint old95 = c.SP;
			c.V0 = c.SP + 32u;
			if (CpuTracking) PgxpCpu.Addi(2, 29, 32, c.V0, old95);
			
			uint old97 = c.V0;
			uint old98 = c.V1;
			c.V0 = old97 + old98;
			if (CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, old97, old98);
			
			// S0 gets the pair's first word and S2 its second, both in saved registers so they
			// outlast the call to func_80014754.
			c.S0 = memory.ReadU32(c.V0);
			if (CpuTracking) PgxpCpu.Lw(16, c.V0, c.S0);
			
			c.S2 = memory.ReadU32(c.V0 + 4u);
			if (CpuTracking) PgxpCpu.Lw(18, c.V0 + 4u, c.S2);
			
			c.RA = 2148551136u;
			if (CpuTracking) PgxpCpu.Const(31, c.RA);
			CastlevaniaChronicles_main.func_80014754(c, m);
			
			c.V1 = c.V0;
			if (CpuTracking) PgxpCpu.Move(3, 2, c.V1);
			
			// V0 becomes the call result minus its truncated quotient by 64 times 64, which is a
			// remainder that keeps the result's sign, then shifted left 8. So 130 gives 2 and then
			// 512, and -70 gives -6 and then -1536.
			if ((int)c.V1 >= 0)
			{
				uint old103 = c.V0;
				c.V0 = (uint)((int)c.V0 >> 6);
				if (CpuTracking) PgxpCpu.Sra(2, 2, 6, c.V0, old103);
				
			}
			else
			{
				uint old105 = c.V0;
				c.V0 = (uint)((int)c.V0 >> 6);
				if (CpuTracking) PgxpCpu.Sra(2, 2, 6, c.V0, old105);
				
				uint old107 = c.V1;
				c.V0 = c.V1 + 63u;
				if (CpuTracking) PgxpCpu.Addi(2, 3, 63, c.V0, old107);
				
				uint old109 = c.V0;
				c.V0 = (uint)((int)c.V0 >> 6);
				if (CpuTracking) PgxpCpu.Sra(2, 2, 6, c.V0, old109);
				
			}
			
			uint old111 = c.V0;
			c.V0 = c.V0 << 6;
			if (CpuTracking) PgxpCpu.Sll(2, 2, 6, c.V0, old111);
			
			uint old113 = c.V1;
			uint old114 = c.V0;
			c.V0 = old113 - old114;
			if (CpuTracking) PgxpCpu.Sub(2, 3, 2, c.V0, old113, old114);
			
			uint old117 = c.V0;
			c.V0 = c.V0 << 8;
			if (CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, old117);
			
			// The pair's second word is stored unchanged at +100.
			memory.WriteU32(c.S1 + 100u, c.S2);
			if (CpuTracking) PgxpCpu.Sw(18, c.S1 + 100u, c.S2);
			
			c.V1 = memory.ReadU8(c.S3 + 8u);
			if (CpuTracking) PgxpCpu.Invalidate(3);
			
			// A nonzero flag stores first-word + remainder at +96, sets byte +6 to 1 and raises
			// +88 by another 1024, for a total of +2048 over the source position.
			if (c.V1 != 0)
			{
				uint old119 = c.S0;
				uint old120 = c.V0;
				c.S0 = old119 + old120;
				if (CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, old119, old120);
				
				c.V0 = memory.ReadU32(c.S1 + 88u);
				if (CpuTracking) PgxpCpu.Lw(2, c.S1 + 88u, c.V0);
				
				c.V1 = 1u;
				if (CpuTracking) PgxpCpu.Const(3, c.V1);
				memory.WriteU32(c.S1 + 96u, c.S0);
				if (CpuTracking) PgxpCpu.Sw(16, c.S1 + 96u, c.S0);
				
				memory.WriteU8(c.S1 + 6u, (byte)c.V1);
				if (CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 6u, c.V1);
				
				uint old64 = c.V0;
				c.V0 = c.V0 + 1024u;
				if (CpuTracking) PgxpCpu.Addi(2, 2, 1024, c.V0, old64);
				
				memory.WriteU32(c.S1 + 88u, c.V0);
				if (CpuTracking) PgxpCpu.Sw(2, c.S1 + 88u, c.V0);
				
			}
			else
			{
				uint old121 = c.S0;
				uint old122 = c.V0;
				c.S0 = old121 + old122;
				if (CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, old121, old122);
				
				c.V1 = memory.ReadU32(c.S1 + 88u);
				if (CpuTracking) PgxpCpu.Lw(3, c.S1 + 88u, c.V1);
				
				// With a zero flag, +96 gets the negated sum, byte +6 is cleared, and +88 drops
				// another 1024, for a total of -2048.
				uint old124 = 0u;
				uint old125 = c.S0;
				c.V0 = old124 - old125;
				if (CpuTracking) PgxpCpu.Sub(2, 0, 16, c.V0, old124, old125);
				
				memory.WriteU32(c.S1 + 96u, c.V0);
				if (CpuTracking) PgxpCpu.Sw(2, c.S1 + 96u, c.V0);
				
				memory.WriteU8(c.S1 + 6u, (byte)0);
				if (CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 6u, 0u);
				
				uint old128 = c.V1;
				c.V1 = c.V1 - 1024u;
				if (CpuTracking) PgxpCpu.Addi(3, 3, -1024, c.V1, old128);
				
				memory.WriteU32(c.S1 + 88u, c.V1);
				if (CpuTracking) PgxpCpu.Sw(3, c.S1 + 88u, c.V1);
				
			}
			
			// A0 = 20 is the argument for func_80015C88. S0 is reused here as the constant 1 for
			// byte +2 and, after the call, byte +16.
			c.A0 = 20u;
			if (CpuTracking) PgxpCpu.Const(4, c.A0);
			c.S0 = 1u;
			if (CpuTracking) PgxpCpu.Const(16, c.S0);
			c.V0 = 64u;
			if (CpuTracking) PgxpCpu.Const(2, c.V0);
			memory.WriteU8(c.S1 + 2u, (byte)c.S0);
			if (CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 2u, c.S0);
			
			memory.WriteU8(c.S1 + 5u, (byte)0);
			if (CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 5u, 0u);
			
			memory.WriteU16(c.S1 + 86u, (ushort)c.V0);
			if (CpuTracking) PgxpCpu.Sh(2, c.S1 + 86u, c.V0);
			
			// Words +116 through +128 and byte +8 are cleared before func_80015C88 runs.
			memory.WriteU32(c.S1 + 116u, 0u);
			if (CpuTracking) PgxpCpu.Sw(0, c.S1 + 116u, 0u);
			
			memory.WriteU32(c.S1 + 120u, 0u);
			if (CpuTracking) PgxpCpu.Sw(0, c.S1 + 120u, 0u);
			
			memory.WriteU32(c.S1 + 124u, 0u);
			if (CpuTracking) PgxpCpu.Sw(0, c.S1 + 124u, 0u);
			
			memory.WriteU32(c.S1 + 128u, 0u);
			if (CpuTracking) PgxpCpu.Sw(0, c.S1 + 128u, 0u);
			
			memory.WriteU8(c.S1 + 8u, (byte)0);
			if (CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 8u, 0u);
			
			c.RA = 2148551288u;
			if (CpuTracking) PgxpCpu.Const(31, c.RA);
			CastlevaniaChronicles_main.func_80015C88(c, m);
			
			// Stored as halfwords, this constant becomes 0xFFFC, which is -4 when read as signed
			// 16-bit, at +18 and +20.
			c.V0 = 4294967292u;
			if (CpuTracking) PgxpCpu.Const(2, c.V0);
			memory.WriteU16(c.S1 + 18u, (ushort)c.V0);
			if (CpuTracking) PgxpCpu.Sh(2, c.S1 + 18u, c.V0);
			
			memory.WriteU16(c.S1 + 20u, (ushort)c.V0);
			if (CpuTracking) PgxpCpu.Sh(2, c.S1 + 20u, c.V0);
			
			c.V0 = 8u;
			if (CpuTracking) PgxpCpu.Const(2, c.V0);
			// Byte +16 relies on S0 still holding 1 after func_80015C88, which the saved-register
			// convention this function itself follows requires.
			memory.WriteU8(c.S1 + 16u, (byte)c.S0);
			if (CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 16u, c.S0);
			
			memory.WriteU16(c.S1 + 22u, (ushort)c.V0);
			if (CpuTracking) PgxpCpu.Sh(2, c.S1 + 22u, c.V0);
			
			memory.WriteU16(c.S1 + 24u, (ushort)c.V0);
			if (CpuTracking) PgxpCpu.Sh(2, c.S1 + 24u, c.V0);
		}
		
		// The epilogue restores RA and S0–S3 from the frame and releases the 120 bytes. It runs on
		// both the early negative-index path and the full path.
		c.RA = memory.ReadU32(c.SP + 112u);
		if (CpuTracking) PgxpCpu.Lw(31, c.SP + 112u, c.RA);
		
		c.S3 = memory.ReadU32(c.SP + 108u);
		if (CpuTracking) PgxpCpu.Lw(19, c.SP + 108u, c.S3);
		
		c.S2 = memory.ReadU32(c.SP + 104u);
		if (CpuTracking) PgxpCpu.Lw(18, c.SP + 104u, c.S2);
		
		c.S1 = memory.ReadU32(c.SP + 100u);
		if (CpuTracking) PgxpCpu.Lw(17, c.SP + 100u, c.S1);
		
		c.S0 = memory.ReadU32(c.SP + 96u);
		if (CpuTracking) PgxpCpu.Lw(16, c.SP + 96u, c.S0);
		
		uint old11 = c.SP;
		c.SP = c.SP + 120u;
		if (CpuTracking) PgxpCpu.Addi(29, 29, 120, c.SP, old11);
		
		return;
	}
}
