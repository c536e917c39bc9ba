/*
 * Reserves four entries in a table of 180-byte slots for the object whose address arrives in A0,
 * then either releases them or sets them and the object up. A loop calls func_80029768 up to four
 * times; each non-negative result is a slot index that is marked with 0xAB and stored in the
 * object's words at 0x74, 0x78, 0x7C and 0x80. If any call returns a negative value, the entries
 * already marked are unmarked in reverse order and nothing else is written. Otherwise all four
 * slots get common initial fields, and the first, third and fourth slots and the object header get
 * further values. ScaleSlotIndex turns an index into the slot's byte offset for every table
 * access.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage3
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80109E44(CpuContext c, IMemory m) { PSMemory e = (PSMemory)m;
	// prev, lhs and rhs hold operand values from before each write, so the Pgxp tracker calls can
	// be passed both old and new values when Pgxp.CpuTracking is set.
	uint prev, lhs, rhs;
	// ADDIU sp, sp, -0x30
	prev = c.SP;
	// Opens a 0x30-byte frame. s0 to s5 and ra are saved at 0x10 to 0x28 and reloaded at the end,
	// so the caller sees them unchanged.
	c.SP = c.SP - 0x30;
	if (Pgxp.CpuTracking) Addi(29, 29, -0x30, c.SP, prev);
	// SW s2, 0x18(sp)
	e.WriteU32(c.SP + 0x18, c.S2);
	if (Pgxp.CpuTracking) Sw(18, c.SP + 0x18, c.S2);
	// OR s2, a0, $zero
	c.S2 = c.A0;
	// s2 keeps the object address for the whole function, because a0 is reused for other values
	// later.
	if (Pgxp.CpuTracking) Move(18, 4, c.S2);
	// SW s0, 0x10(sp)
	e.WriteU32(c.SP + 0x10, c.S0);
	if (Pgxp.CpuTracking) Sw(16, c.SP + 0x10, c.S0);
	// OR s0, $zero, $zero
	c.S0 = 0;
	if (Pgxp.CpuTracking) Move(16, 0, c.S0);
	// SW s1, 0x14(sp)
	e.WriteU32(c.SP + 0x14, c.S1);
	if (Pgxp.CpuTracking) Sw(17, c.SP + 0x14, c.S1);
	// OR s1, s0, $zero
	c.S1 = c.S0;
	// s1 counts the slots reserved so far and s0 is the failure flag; both start at 0.
	if (Pgxp.CpuTracking) Move(17, 16, c.S1);
	// LUI v0, 0x8006
	c.V0 = 0x80060000;
	if (Pgxp.CpuTracking) Lui(2, c.V0);
	// SW s5, 0x24(sp)
	e.WriteU32(c.SP + 0x24, c.S5);
	if (Pgxp.CpuTracking) Sw(21, c.SP + 0x24, c.S5);
	// ADDIU s5, v0, -0x57B8
	prev = c.V0;
	c.S5 = c.V0 - 0x57B8;
	// s5 = 0x80060000 - 0x57B8 = 0x8005A848, the base of the slot table. Every slot address below
	// is this base plus index * 180.
	if (Pgxp.CpuTracking) Addi(21, 2, -0x57B8, c.S5, prev);
	// SW s4, 0x20(sp)
	e.WriteU32(c.SP + 0x20, c.S4);
	if (Pgxp.CpuTracking) Sw(20, c.SP + 0x20, c.S4);
	// ORI s4, $zero, 0xAB
	c.S4 = 0xAB;
	// s4 holds 0xAB, the marker byte written at offset 1 of each slot this function reserves.
	if (Pgxp.CpuTracking) Const(20, c.S4);
	// SW s3, 0x1C(sp)
	e.WriteU32(c.SP + 0x1C, c.S3);
	if (Pgxp.CpuTracking) Sw(19, c.SP + 0x1C, c.S3);
	// OR s3, s2, $zero
	c.S3 = c.S2;
	// s3 walks the object's four index words: it starts at the object and moves 4 bytes per slot,
	// so stores go to 0x74, 0x78, 0x7C and 0x80.
	if (Pgxp.CpuTracking) Move(19, 18, c.S3);
	// SW ra, 0x28(sp)
	e.WriteU32(c.SP + 0x28, c.RA);
	if (Pgxp.CpuTracking) Sw(31, c.SP + 0x28, c.RA);
	// SB $zero, 0x2(s2)
	e.WriteU8(c.S2 + 0x2, 0);
	// Clears object bytes 2, 9, 4 and 3 before any slot is reserved, so they stay zero when the
	// function returns on failure.
	if (Pgxp.CpuTracking) InvalidateMem(c.S2 + 0x2, 0);
	// SB $zero, 0x9(s2)
	e.WriteU8(c.S2 + 0x9, 0);
	if (Pgxp.CpuTracking) InvalidateMem(c.S2 + 0x9, 0);
	// SB $zero, 0x4(s2)
	e.WriteU8(c.S2 + 0x4, 0);
	if (Pgxp.CpuTracking) InvalidateMem(c.S2 + 0x4, 0);
	// SB $zero, 0x3(s2)
	e.WriteU8(c.S2 + 0x3, 0);
	if (Pgxp.CpuTracking) InvalidateMem(c.S2 + 0x3, 0);

	while (true)
	{
		// Each pass gives pending interrupts a chance to run before the call, as at the head of
		// each loop below.
		Interrupts.Poll(c, m);
		// RA gets the address a MIPS jal would leave, so the callee sees the usual return address.
		c.RA = 0x80109E98;
		if (Pgxp.CpuTracking) Const(31, c.RA);
		CastlevaniaChronicles_main.func_80029768(c, m);
		c.T0 = c.V0;
		if (Pgxp.CpuTracking) Move(8, 2, c.T0);
		// A negative result ends reservation with s0 = 1. At that point s1 still equals the number
		// of slots reserved before the failure.
		if ((int)c.T0 < 0)
		{
			c.V0 = c.T0 << 1;
			if (Pgxp.CpuTracking) Sll(2, 8, 1, c.V0, c.T0);
			c.S0 = 1;
			if (Pgxp.CpuTracking) Const(16, c.S0);
			break;
		}
		// Slot offset = index * 180. For example, index 3 gives 540 (0x21C), so the slot address
		// is 0x8005A848 + 0x21C = 0x8005AA64.
		ScaleSlotIndex(c, c.T0, 8);
		lhs = c.V1;
		rhs = c.S5;
		c.A3 = lhs + rhs;
		if (Pgxp.CpuTracking) Add(7, 3, 21, c.A3, lhs, rhs);
		// Marks the slot as reserved with 0xAB in byte 1.
		e.WriteU8(c.A3 + 0x1, (byte)c.S4);
		if (Pgxp.CpuTracking) InvalidateMem(c.A3 + 0x1, c.S4);
		e.WriteU32(c.S3 + 0x74, c.T0);
		if (Pgxp.CpuTracking) Sw(8, c.S3 + 0x74, c.T0);
		prev = c.S1;
		c.S1 = c.S1 + 1;
		if (Pgxp.CpuTracking) Addi(17, 17, 1, c.S1, prev);
		prev = c.S1;
		// The loop stops once s1 reaches 4, so at most four slots are reserved.
		c.V0 = (int)c.S1 < 4 ? 1u : 0u;
		if (Pgxp.CpuTracking) Slti(2, 17, 4, c.V0, prev);
		prev = c.S3;
		c.S3 = c.S3 + 4;
		if (Pgxp.CpuTracking) Addi(19, 19, 4, c.S3, prev);
		if (c.V0 == 0) break;
	}

	Interrupts.Poll(c, m);
	c.A2 = 1;
	if (Pgxp.CpuTracking) Const(6, c.A2);
	// Taken only when a call returned a negative value.
	if (c.S0 == c.A2)
	{
		c.V0 = 0x80060000;
		if (Pgxp.CpuTracking) Lui(2, c.V0);
		prev = c.S1;
		c.S1 = c.S1 - 1;
		if (Pgxp.CpuTracking) Addi(17, 17, -1, c.S1, prev);
		// s1 becomes the position of the last stored index. A failure on the first call gives -1,
		// so no entries are undone. A failure on the third call gives 1, so positions 1 and 0 are
		// undone, in that order.
		if ((int)c.S1 >= 0)
		{
			prev = c.V0;
			c.A2 = c.V0 - 0x57B8;
			if (Pgxp.CpuTracking) Addi(6, 2, -0x57B8, c.A2, prev);
			c.A1 = 0xAB;
			if (Pgxp.CpuTracking) Const(5, c.A1);
			prev = c.S1;
			c.V0 = c.S1 << 2;
			if (Pgxp.CpuTracking) Sll(2, 17, 2, c.V0, prev);
			lhs = c.V0;
			rhs = c.S2;
			// a0 = object + 4 * s1, the address whose 0x74 offset holds the last stored index. It
			// moves back 4 bytes per pass.
			c.A0 = lhs + rhs;
			if (Pgxp.CpuTracking) Add(4, 2, 18, c.A0, lhs, rhs);
			while (true)
			{
				Interrupts.Poll(c, m);
				c.T0 = e.ReadU32(c.A0 + 0x74);
				if (Pgxp.CpuTracking) Lw(8, c.A0 + 0x74, c.T0);
				ScaleSlotIndex(c, c.T0, 8);
				lhs = c.V1;
				rhs = c.A2;
				c.A3 = lhs + rhs;
				if (Pgxp.CpuTracking) Add(7, 3, 6, c.A3, lhs, rhs);
				c.V0 = e.ReadU8(c.A3 + 0x1);
				if (Pgxp.CpuTracking) Invalidate(2);
				// Byte 1 is cleared only while it still holds 0xAB, so a slot whose marker has
				// changed since it was reserved keeps its current value.
				if (c.V0 == c.A1)
				{
					e.WriteU8(c.A3 + 0x1, 0);
					if (Pgxp.CpuTracking) InvalidateMem(c.A3 + 0x1, 0);
				}
				prev = c.S1;
				c.S1 = c.S1 - 1;
				if (Pgxp.CpuTracking) Addi(17, 17, -1, c.S1, prev);
				prev = c.A0;
				c.A0 = c.A0 - 4;
				if (Pgxp.CpuTracking) Addi(4, 4, -4, c.A0, prev);
				if ((int)c.S1 < 0) break;
			}
		}
	}
	else
	{
		// With all four slots reserved, the object's words at 0x68 and 0x6C are copied to 0x58 and
		// 0x5C. A1 and A0 then carry these two values into every slot.
		c.V0 = e.ReadU32(c.S2 + 0x68);
		if (Pgxp.CpuTracking) Lw(2, c.S2 + 0x68, c.V0);
		c.A0 = e.ReadU32(c.S2 + 0x6C);
		if (Pgxp.CpuTracking) Lw(4, c.S2 + 0x6C, c.A0);
		c.A1 = c.V0;
		if (Pgxp.CpuTracking) Move(5, 2, c.A1);
		c.V0 = 0x80060000;
		if (Pgxp.CpuTracking) Lui(2, c.V0);
		e.WriteU32(c.S2 + 0x58, c.A1);
		if (Pgxp.CpuTracking) Sw(5, c.S2 + 0x58, c.A1);
		e.WriteU32(c.S2 + 0x5C, c.A0);
		if (Pgxp.CpuTracking) Sw(4, c.S2 + 0x5C, c.A0);
		// Reads the word at 0x80060000 - 0x57F8 = 0x8005A808 and compares it, as a signed value,
		// with the object's 0x68 value.
		uint address = c.V0 - 0x57F8;
		c.V0 = e.ReadU32(address);
		if (Pgxp.CpuTracking) Lw(2, address, c.V0);
		c.V1 = c.A1;
		if (Pgxp.CpuTracking) Move(3, 5, c.V1);
		lhs = c.V0;
		rhs = c.A1;
		c.V0 = (int)lhs < (int)rhs ? 1u : 0u;
		if (Pgxp.CpuTracking) Slt(2, 2, 5, c.V0, lhs, rhs);
		c.S1 = 0x8000;
		if (Pgxp.CpuTracking) Ori(17, 0, 0x8000, c.S1, 0);
		// If the global word is not less than A1, object byte 6 = 1 and each slot's word at 0x90
		// gets 0x10. Otherwise byte 6 = 0 and the word gets 0. A2 still holds 1 from the earlier
		// check, which is the byte written here.
		if (c.V0 == 0)
		{
			e.WriteU8(c.S2 + 0x6, (byte)c.A2);
			if (Pgxp.CpuTracking) InvalidateMem(c.S2 + 0x6, c.A2);
			c.T1 = 0x10;
			if (Pgxp.CpuTracking) Const(9, c.T1);
		}
		else
		{
			e.WriteU8(c.S2 + 0x6, 0);
			if (Pgxp.CpuTracking) InvalidateMem(c.S2 + 0x6, 0);
			c.T1 = 0;
			if (Pgxp.CpuTracking) Move(9, 0, c.T1);
		}
		c.T0 = 0;
		if (Pgxp.CpuTracking) Move(8, 0, c.T0);
		c.V0 = 0x80060000;
		if (Pgxp.CpuTracking) Lui(2, c.V0);
		prev = c.V0;
		c.T6 = c.V0 - 0x57B8;
		if (Pgxp.CpuTracking) Addi(14, 2, -0x57B8, c.T6, prev);
		c.T5 = 0xAB;
		if (Pgxp.CpuTracking) Const(13, c.T5);
		c.T4 = 1;
		if (Pgxp.CpuTracking) Const(12, c.T4);
		c.T2 = 4;
		if (Pgxp.CpuTracking) Const(10, c.T2);
		c.T3 = 1;
		if (Pgxp.CpuTracking) Const(11, c.T3);
		c.A2 = c.S2;
		if (Pgxp.CpuTracking) Move(6, 18, c.A2);
		// Initializes the four slots in storage order. A2 moves from the object through its index
		// words, and T0 counts from 0 to 4.
		while (true)
		{
			Interrupts.Poll(c, m);
			c.S0 = e.ReadU32(c.A2 + 0x74);
			if (Pgxp.CpuTracking) Lw(16, c.A2 + 0x74, c.S0);
			ScaleSlotIndex(c, c.S0, 16);
			lhs = c.V1;
			rhs = c.T6;
			c.A3 = lhs + rhs;
			if (Pgxp.CpuTracking) Add(7, 3, 14, c.A3, lhs, rhs);
			// Writes the 0xAB marker again and clears byte 5 and the words at 0x60 and 0x64.
			e.WriteU8(c.A3 + 0x1, (byte)c.T5);
			if (Pgxp.CpuTracking) InvalidateMem(c.A3 + 0x1, c.T5);
			e.WriteU8(c.A3 + 0x5, 0);
			if (Pgxp.CpuTracking) InvalidateMem(c.A3 + 0x5, 0);
			// The current A1 and the shared A0 go to slot offsets 0x58 and 0x5C, matching the
			// object's own copies at the same offsets.
			e.WriteU32(c.A3 + 0x58, c.A1);
			if (Pgxp.CpuTracking) Sw(5, c.A3 + 0x58, c.A1);
			e.WriteU32(c.A3 + 0x5C, c.A0);
			if (Pgxp.CpuTracking) Sw(4, c.A3 + 0x5C, c.A0);
			e.WriteU32(c.A3 + 0x60, 0);
			if (Pgxp.CpuTracking) Sw(0, c.A3 + 0x60, 0);
			e.WriteU32(c.A3 + 0x64, 0);
			if (Pgxp.CpuTracking) Sw(0, c.A3 + 0x64, 0);
			e.WriteU8(c.A3 + 0x2, (byte)c.T4);
			if (Pgxp.CpuTracking) InvalidateMem(c.A3 + 0x2, c.T4);
			e.WriteU8(c.A3 + 0xA, 0);
			if (Pgxp.CpuTracking) InvalidateMem(c.A3 + 0xA, 0);
			// Zeroes the slot's own word at 0x74, the same offset where the object keeps its index
			// list.
			e.WriteU32(c.A3 + 0x74, 0);
			if (Pgxp.CpuTracking) Sw(0, c.A3 + 0x74, 0);
			e.WriteU32(c.A3 + 0x84, c.T2);
			if (Pgxp.CpuTracking) Sw(10, c.A3 + 0x84, c.T2);
			e.WriteU32(c.A3 + 0x88, c.T2);
			if (Pgxp.CpuTracking) Sw(10, c.A3 + 0x88, c.T2);
			e.WriteU32(c.A3 + 0x8C, 0);
			if (Pgxp.CpuTracking) Sw(0, c.A3 + 0x8C, 0);
			e.WriteU32(c.A3 + 0x90, c.T1);
			if (Pgxp.CpuTracking) Sw(9, c.A3 + 0x90, c.T1);
			e.WriteU32(c.A3 + 0x94, 0);
			if (Pgxp.CpuTracking) Sw(0, c.A3 + 0x94, 0);
			// The word at 0x98 gets s1, which drops by 6553 per slot: 32768, 26215, 19662 and
			// 13109.
			e.WriteU32(c.A3 + 0x98, c.S1);
			if (Pgxp.CpuTracking) Sw(17, c.A3 + 0x98, c.S1);
			e.WriteU8(c.A3 + 0x4, 0);
			if (Pgxp.CpuTracking) InvalidateMem(c.A3 + 0x4, 0);
			e.WriteU8(c.A3 + 0x3, 0);
			if (Pgxp.CpuTracking) InvalidateMem(c.A3 + 0x3, 0);
			e.WriteU8(c.A3 + 0x10, 0);
			if (Pgxp.CpuTracking) InvalidateMem(c.A3 + 0x10, 0);
			// Byte 6 is read again on every pass to choose the direction in which A1 steps.
			c.V0 = e.ReadU8(c.S2 + 0x6);
			if (Pgxp.CpuTracking) Invalidate(2);
			prev = c.S1;
			c.S1 = c.S1 - 6553;
			if (Pgxp.CpuTracking) Addi(17, 17, -6553, c.S1, prev);
			prev = c.A1;
			// A1 grows by 1536 per slot unless byte 6 is 1. With byte 6 = 1 and a starting value
			// of 100, the slots receive 100, -1436, -2972 and -4508 as 32-bit words.
			if (c.V0 != c.T3)
			{
				c.A1 = c.A1 + 1536;
				if (Pgxp.CpuTracking) Addi(5, 5, 1536, c.A1, prev);
			}
			else
			{
				c.A1 = c.A1 - 1536;
				if (Pgxp.CpuTracking) Addi(5, 5, -1536, c.A1, prev);
			}
			prev = c.T0;
			c.T0 = c.T0 + 1;
			if (Pgxp.CpuTracking) Addi(8, 8, 1, c.T0, prev);
			prev = c.T0;
			c.V0 = (int)c.T0 < 4 ? 1u : 0u;
			if (Pgxp.CpuTracking) Slti(2, 8, 4, c.V0, prev);
			prev = c.A2;
			c.A2 = c.A2 + 4;
			if (Pgxp.CpuTracking) Addi(6, 6, 4, c.A2, prev);
			if (c.V0 == 0) break;
		}

		c.A1 = 0x80060000;
		if (Pgxp.CpuTracking) Lui(5, c.A1);
		prev = c.A1;
		c.A1 = c.A1 - 0x57B8;
		if (Pgxp.CpuTracking) Addi(5, 5, -0x57B8, c.A1, prev);
		c.A0 = 1;
		if (Pgxp.CpuTracking) Const(4, c.A0);
		// Reloads the first slot's index to apply extra settings to that slot. A0 = 1 and A2 = 3
		// are reused as byte values below.
		c.S0 = e.ReadU32(c.S2 + 0x74);
		if (Pgxp.CpuTracking) Lw(16, c.S2 + 0x74, c.S0);
		c.A2 = 3;
		if (Pgxp.CpuTracking) Const(6, c.A2);
		ScaleSlotIndex(c, c.S0, 16);
		lhs = c.V1;
		rhs = c.A1;
		c.A3 = lhs + rhs;
		if (Pgxp.CpuTracking) Add(7, 3, 5, c.A3, lhs, rhs);
		c.V1 = e.ReadU32(c.A3 + 0x90);
		if (Pgxp.CpuTracking) Lw(3, c.A3 + 0x90, c.V1);
		c.V0 = 0x64;
		if (Pgxp.CpuTracking) Const(2, c.V0);
		e.WriteU8(c.A3 + 0x2, (byte)c.V0);
		if (Pgxp.CpuTracking) InvalidateMem(c.A3 + 0x2, c.V0);
		c.V0 = 2;
		if (Pgxp.CpuTracking) Const(2, c.V0);
		e.WriteU32(c.A3 + 0x78, 0);
		if (Pgxp.CpuTracking) Sw(0, c.A3 + 0x78, 0);
		e.WriteU8(c.A3 + 0x4, (byte)c.A0);
		if (Pgxp.CpuTracking) InvalidateMem(c.A3 + 0x4, c.A0);
		e.WriteU8(c.A3 + 0x3, (byte)c.V0);
		if (Pgxp.CpuTracking) InvalidateMem(c.A3 + 0x3, c.V0);
		e.WriteU8(c.A3 + 0x10, (byte)c.A0);
		if (Pgxp.CpuTracking) InvalidateMem(c.A3 + 0x10, c.A0);
		prev = c.V1;
		// Sets bit 0x80 on the word at 0x90 that the loop wrote, giving 0x90 or 0x80.
		c.V1 = c.V1 | 0x80;
		if (Pgxp.CpuTracking) Ori(3, 3, 0x80, c.V1, prev);
		e.WriteU32(c.A3 + 0x90, c.V1);
		if (Pgxp.CpuTracking) Sw(3, c.A3 + 0x90, c.V1);
		// Loads the third slot's index now. S0 is not touched by the header writes below, so it is
		// still valid when ScaleSlotIndex uses it.
		c.S0 = e.ReadU32(c.S2 + 0x7C);
		if (Pgxp.CpuTracking) Lw(16, c.S2 + 0x7C, c.S0);
		c.V0 = 0x1C;
		if (Pgxp.CpuTracking) Const(2, c.V0);
		e.WriteU8(c.S2 + 0x2, (byte)c.V0);
		if (Pgxp.CpuTracking) InvalidateMem(c.S2 + 0x2, c.V0);
		c.V0 = 0x4;
		if (Pgxp.CpuTracking) Const(2, c.V0);
		e.WriteU8(c.S2 + 0x10, (byte)c.V0);
		if (Pgxp.CpuTracking) InvalidateMem(c.S2 + 0x10, c.V0);
		c.V0 = 0x8;
		if (Pgxp.CpuTracking) Const(2, c.V0);
		e.WriteU8(c.S2 + 0x5, 0);
		if (Pgxp.CpuTracking) InvalidateMem(c.S2 + 0x5, 0);
		e.WriteU8(c.S2 + 0x8, 0);
		if (Pgxp.CpuTracking) InvalidateMem(c.S2 + 0x8, 0);
		e.WriteU8(c.S2 + 0x9, (byte)c.A0);
		if (Pgxp.CpuTracking) InvalidateMem(c.S2 + 0x9, c.A0);
		e.WriteU8(c.S2 + 0xA, 0);
		if (Pgxp.CpuTracking) InvalidateMem(c.S2 + 0xA, 0);
		e.WriteU8(c.S2 + 0x4, (byte)c.A0);
		if (Pgxp.CpuTracking) InvalidateMem(c.S2 + 0x4, c.A0);
		e.WriteU8(c.S2 + 0x3, (byte)c.A2);
		if (Pgxp.CpuTracking) InvalidateMem(c.S2 + 0x3, c.A2);
		// The halfwords from 0x12 to 0x30 form four groups of 0, 0, 8, 8, with V0 holding 8.
		e.WriteU16(c.S2 + 0x12, 0);
		if (Pgxp.CpuTracking) Sh(0, c.S2 + 0x12, 0);
		e.WriteU16(c.S2 + 0x14, 0);
		if (Pgxp.CpuTracking) Sh(0, c.S2 + 0x14, 0);
		e.WriteU16(c.S2 + 0x16, (ushort)c.V0);
		if (Pgxp.CpuTracking) Sh(2, c.S2 + 0x16, c.V0);
		e.WriteU16(c.S2 + 0x18, (ushort)c.V0);
		if (Pgxp.CpuTracking) Sh(2, c.S2 + 0x18, c.V0);
		e.WriteU16(c.S2 + 0x1A, 0);
		if (Pgxp.CpuTracking) Sh(0, c.S2 + 0x1A, 0);
		e.WriteU16(c.S2 + 0x1C, 0);
		if (Pgxp.CpuTracking) Sh(0, c.S2 + 0x1C, 0);
		e.WriteU16(c.S2 + 0x1E, (ushort)c.V0);
		if (Pgxp.CpuTracking) Sh(2, c.S2 + 0x1E, c.V0);
		e.WriteU16(c.S2 + 0x20, (ushort)c.V0);
		if (Pgxp.CpuTracking) Sh(2, c.S2 + 0x20, c.V0);
		e.WriteU16(c.S2 + 0x22, 0);
		if (Pgxp.CpuTracking) Sh(0, c.S2 + 0x22, 0);
		e.WriteU16(c.S2 + 0x24, 0);
		if (Pgxp.CpuTracking) Sh(0, c.S2 + 0x24, 0);
		e.WriteU16(c.S2 + 0x26, (ushort)c.V0);
		if (Pgxp.CpuTracking) Sh(2, c.S2 + 0x26, c.V0);
		e.WriteU16(c.S2 + 0x28, (ushort)c.V0);
		if (Pgxp.CpuTracking) Sh(2, c.S2 + 0x28, c.V0);
		e.WriteU16(c.S2 + 0x2A, 0);
		if (Pgxp.CpuTracking) Sh(0, c.S2 + 0x2A, 0);
		e.WriteU16(c.S2 + 0x2C, 0);
		if (Pgxp.CpuTracking) Sh(0, c.S2 + 0x2C, 0);
		e.WriteU16(c.S2 + 0x2E, (ushort)c.V0);
		if (Pgxp.CpuTracking) Sh(2, c.S2 + 0x2E, c.V0);
		e.WriteU16(c.S2 + 0x30, (ushort)c.V0);
		if (Pgxp.CpuTracking) Sh(2, c.S2 + 0x30, c.V0);
		ScaleSlotIndex(c, c.S0, 16);
		c.V0 = 0x80060000;
		if (Pgxp.CpuTracking) Lui(2, c.V0);
		// Reads the byte at 0x80060000 - 0x6D14 = 0x800592EC and multiplies it by 8 to get T0,
		// which is subtracted from 0x80 and 0x40.
		c.V0 = e.ReadU8(c.V0 - 0x6D14);
		if (Pgxp.CpuTracking) Invalidate(2);
		lhs = c.V1;
		rhs = c.A1;
		c.A3 = lhs + rhs;
		if (Pgxp.CpuTracking) Add(7, 3, 5, c.A3, lhs, rhs);
		prev = c.V0;
		c.T0 = c.V0 << 3;
		if (Pgxp.CpuTracking) Sll(8, 2, 3, c.T0, prev);
		c.V0 = 0x200;
		if (Pgxp.CpuTracking) Const(2, c.V0);
		e.WriteU32(c.A3 + 0xA0, c.V0);
		if (Pgxp.CpuTracking) Sw(2, c.A3 + 0xA0, c.V0);
		c.V0 = 0x80;
		if (Pgxp.CpuTracking) Const(2, c.V0);
		lhs = c.V0;
		rhs = c.T0;
		// For a byte of 3, T0 = 24. The third slot and the object then get 0x80 - 24 = 104 at 0xA8
		// and 0x84, and 0x40 - 24 = 40 at 0xA4 and 0x88.
		c.V0 = lhs - rhs;
		if (Pgxp.CpuTracking) Sub(2, 2, 8, c.V0, lhs, rhs);
		e.WriteU32(c.A3 + 0xA8, c.V0);
		if (Pgxp.CpuTracking) Sw(2, c.A3 + 0xA8, c.V0);
		e.WriteU32(c.S2 + 0x84, c.V0);
		if (Pgxp.CpuTracking) Sw(2, c.S2 + 0x84, c.V0);
		c.V0 = 0x40;
		if (Pgxp.CpuTracking) Const(2, c.V0);
		lhs = c.V0;
		rhs = c.T0;
		c.V0 = lhs - rhs;
		if (Pgxp.CpuTracking) Sub(2, 2, 8, c.V0, lhs, rhs);
		e.WriteU32(c.A3 + 0xA4, c.V0);
		if (Pgxp.CpuTracking) Sw(2, c.A3 + 0xA4, c.V0);
		// Loads the fourth slot's index. The next steps repeat ScaleSlotIndex with the registers
		// swapped: V1 holds index * 3 and V0 ends with index * 180.
		c.S0 = e.ReadU32(c.S2 + 0x80);
		if (Pgxp.CpuTracking) Lw(16, c.S2 + 0x80, c.S0);
		e.WriteU32(c.S2 + 0x88, c.V0);
		if (Pgxp.CpuTracking) Sw(2, c.S2 + 0x88, c.V0);
		prev = c.S0;
		c.V1 = c.S0 << 1;
		if (Pgxp.CpuTracking) Sll(3, 16, 1, c.V1, prev);
		lhs = c.V1;
		rhs = c.S0;
		c.V1 = lhs + rhs;
		if (Pgxp.CpuTracking) Add(3, 3, 16, c.V1, lhs, rhs);
		prev = c.V1;
		c.V0 = c.V1 << 4;
		if (Pgxp.CpuTracking) Sll(2, 3, 4, c.V0, prev);
		lhs = c.V0;
		rhs = c.V1;
		c.V0 = lhs - rhs;
		if (Pgxp.CpuTracking) Sub(2, 2, 3, c.V0, lhs, rhs);
		prev = c.V0;
		c.V0 = c.V0 << 2;
		if (Pgxp.CpuTracking) Sll(2, 2, 2, c.V0, prev);
		lhs = c.V0;
		rhs = c.A1;
		c.A3 = lhs + rhs;
		if (Pgxp.CpuTracking) Add(7, 2, 5, c.A3, lhs, rhs);
		// 0xFFFFFFF8 stored as a halfword becomes 0xFFF8, which is -8 as a signed 16-bit value.
		c.V0 = 0xFFFFFFF8;
		if (Pgxp.CpuTracking) Const(2, c.V0);
		e.WriteU16(c.A3 + 0x14, (ushort)c.V0);
		if (Pgxp.CpuTracking) Sh(2, c.A3 + 0x14, c.V0);
		c.V0 = 0xD;
		if (Pgxp.CpuTracking) Const(2, c.V0);
		e.WriteU16(c.A3 + 0x16, (ushort)c.V0);
		if (Pgxp.CpuTracking) Sh(2, c.A3 + 0x16, c.V0);
		c.V0 = 0xC;
		if (Pgxp.CpuTracking) Const(2, c.V0);
		e.WriteU32(c.A3 + 0xA0, 0);
		if (Pgxp.CpuTracking) Sw(0, c.A3 + 0xA0, 0);
		e.WriteU32(c.A3 + 0xA4, 0);
		if (Pgxp.CpuTracking) Sw(0, c.A3 + 0xA4, 0);
		e.WriteU8(c.A3 + 0x4, (byte)c.A0);
		if (Pgxp.CpuTracking) InvalidateMem(c.A3 + 0x4, c.A0);
		e.WriteU8(c.A3 + 0x3, (byte)c.A2);
		if (Pgxp.CpuTracking) InvalidateMem(c.A3 + 0x3, c.A2);
		e.WriteU8(c.A3 + 0x10, (byte)c.A0);
		if (Pgxp.CpuTracking) InvalidateMem(c.A3 + 0x10, c.A0);
		e.WriteU16(c.A3 + 0x12, 0);
		if (Pgxp.CpuTracking) Sh(0, c.A3 + 0x12, 0);
		e.WriteU16(c.A3 + 0x18, (ushort)c.V0);
		if (Pgxp.CpuTracking) Sh(2, c.A3 + 0x18, c.V0);
	}

	// LW ra, 0x28(sp)
	c.RA = e.ReadU32(c.SP + 0x28);
	if (Pgxp.CpuTracking) Lw(31, c.SP + 0x28, c.RA);
	// LW s5, 0x24(sp)
	c.S5 = e.ReadU32(c.SP + 0x24);
	if (Pgxp.CpuTracking) Lw(21, c.SP + 0x24, c.S5);
	// LW s4, 0x20(sp)
	c.S4 = e.ReadU32(c.SP + 0x20);
	if (Pgxp.CpuTracking) Lw(20, c.SP + 0x20, c.S4);
	// LW s3, 0x1C(sp)
	c.S3 = e.ReadU32(c.SP + 0x1C);
	if (Pgxp.CpuTracking) Lw(19, c.SP + 0x1C, c.S3);
	// LW s2, 0x18(sp)
	c.S2 = e.ReadU32(c.SP + 0x18);
	if (Pgxp.CpuTracking) Lw(18, c.SP + 0x18, c.S2);
	// LW s1, 0x14(sp)
	c.S1 = e.ReadU32(c.SP + 0x14);
	if (Pgxp.CpuTracking) Lw(17, c.SP + 0x14, c.S1);
	// LW s0, 0x10(sp)
	c.S0 = e.ReadU32(c.SP + 0x10);
	if (Pgxp.CpuTracking) Lw(16, c.SP + 0x10, c.S0);
	// ADDIU sp, sp, 0x30
	prev = c.SP;
	// The frame is released only after every saved register has been reloaded from it.
	c.SP = c.SP + 0x30;
	if (Pgxp.CpuTracking) Addi(29, 29, 0x30, c.SP, prev);
    }

    // Turns a slot index into its byte offset (index * 180): V0 = index * 3, V1 = index * 180.
    private static void ScaleSlotIndex(CpuContext c, uint index, int indexReg)
    {
	// Computes the offset with shifts and adds. For index 2, V0 = 4 + 2 = 6, then V1 = 96 - 6 =
	// 90, and the final shift gives 360. V0 is left at index * 3 and V1 at index * 180.
	c.V0 = index << 1;
	if (Pgxp.CpuTracking) Sll(2, indexReg, 1, c.V0, index);
	uint doubled = c.V0;
	c.V0 = doubled + index;
	if (Pgxp.CpuTracking) Add(2, 2, indexReg, c.V0, doubled, index);
	uint tripled = c.V0;
	c.V1 = tripled << 4;
	if (Pgxp.CpuTracking) Sll(3, 2, 4, c.V1, tripled);
	uint scaled = c.V1;
	c.V1 = scaled - tripled;
	if (Pgxp.CpuTracking) Sub(3, 3, 2, c.V1, scaled, tripled);
	scaled = c.V1;
	c.V1 = scaled << 2;
	if (Pgxp.CpuTracking) Sll(3, 3, 2, c.V1, scaled);
    }
}
