/*
 * Spawns and updates 180-byte entries in a table based at 0x8005A848, using the emulated CPU
 * context and memory. The first routine goes ahead only when the word at 0x8005A80C exceeds
 * 229376. It then takes a slot index from func_80029768, fills that entry and passes 15 to
 * func_80016348. The second routine advances an entry once per call and runs its halfword
 * countdown at +84. The third sets or clears the flag byte at +6 by comparing the word at +88
 * against the word at 0x8005A808. Each CpuTracking call mirrors the preceding register or memory
 * change for Pgxp tracking.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using static RecompOne.Runtime.Pgxp.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;

namespace Recompiled{

public static unsafe partial class CastlevaniaChronicles_stage2
{

	/// <summary>
	/// Saves S0, S1 and RA in a 32-byte frame and restores them before returning, since the calls
	/// below can overwrite them.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_801096AC_stage2(CpuContext c, IMemory m) {
		PSMemory mem = (PSMemory) m;
		{uint sp34 = c.SP;c.SP -= unchecked((uint)32);if (CpuTracking) Addi(29, 29, unchecked((short)-32), c.SP, sp34);};
		c.V0 = unchecked((uint) (196608));
		if (CpuTracking) Lui(2, c.V0);
		mem.WriteU32(c.SP + 16, c.S0);
		if (CpuTracking) Sw(16, c.SP + 16, c.S0);
		// S0 becomes 0x80060000, so S1 = 0x80060000 - 22520 = 0x8005A808, the address of the word
		// pair later copied into the new entry.
		c.S0 = unchecked((uint) (2147876864));
		if (CpuTracking) Lui(16, c.S0);
		mem.WriteU32(c.SP + 20, c.S1);
		if (CpuTracking) Sw(17, c.SP + 20, c.S1);
		{uint sp40 = c.S0;c.S1 = sp40 + unchecked((uint) (-22520));if (CpuTracking) Addi(17, 16, unchecked((short)-22520), c.S1, sp40);};
		mem.WriteU32(c.SP + 24, c.RA);
		if (CpuTracking) Sw(31, c.SP + 24, c.RA);
		c.V1 = mem.ReadU32(c.S1 + 4);
		if (CpuTracking) Lw(3, c.S1 + 4, c.V1);
		{uint sp44 = c.V0;c.V0 = sp44 | unchecked((uint) (32768));if (CpuTracking) Ori(2, 2, unchecked((ushort)32768), c.V0, sp44);};
		{uint sp48 = c.V0;uint sp52 = c.V1;c.V0 = (int) (sp48) < (int)(sp52) ? 1U : 0U;if (CpuTracking) Slt(2, 2, 3, c.V0, sp48, sp52);};
		// V0 is 0x30000 | 0x8000 = 229376, and the signed compare requires the word at S1+4 to be
		// strictly greater, so 229376 itself spawns nothing.
		if (c.V0 != 0) {
			c.RA = unchecked((uint) (2148570852));
			if (CpuTracking) Const(31, c.RA);
			CastlevaniaChronicles_main.func_80029768(c, m);
			c.V1 = c.V0;
			if (CpuTracking) Move(3, 2, c.V1);
			// A negative index writes nothing. Otherwise the shifts give 3i, 48i and 45i, then
			// 180i, the entry stride; index 2 lands at 0x8005A848 + 360.
			if ((int) (c.V1) < 0) {
				{uint sp56 = c.V1;c.V0 = sp56 << 1;if (CpuTracking) Sll(2, 3, 1, c.V0, sp56);};
			} else {
				{uint sp60 = c.V1;c.V0 = sp60 << 1;if (CpuTracking) Sll(2, 3, 1, c.V0, sp60);};
				{uint sp64 = c.V0;uint sp68 = c.V1;c.V0 = sp64 + sp68;if (CpuTracking) Add(2, 2, 3, c.V0, sp64, sp68);};
				{uint sp72 = c.V0;c.V1 = sp72 << 4;if (CpuTracking) Sll(3, 2, 4, c.V1, sp72);};
				{uint sp76 = c.V1;uint sp80 = c.V0;c.V1 = sp76 - sp80;if (CpuTracking) Sub(3, 3, 2, c.V1, sp76, sp80);};
				{uint sp84 = c.V1;c.V1 = sp84 << 2;if (CpuTracking) Sll(3, 3, 2, c.V1, sp84);};
				c.V0 = unchecked((uint) (2147876864));
				if (CpuTracking) Lui(2, c.V0);
				{uint sp88 = c.V0;c.V0 = sp88 + unchecked((uint) (-22456));if (CpuTracking) Addi(2, 2, unchecked((short)-22456), c.V0, sp88);};
				{uint sp92 = c.V1;uint sp96 = c.V0;c.V1 = sp92 + sp96;if (CpuTracking) Add(3, 3, 2, c.V1, sp92, sp96);};
				// Sets byte +1 to 150, byte +5 to 255 and byte +2 to 1 before the countdown and
				// word fields.
				c.V0 = unchecked((uint) (150));
				if (CpuTracking) Const(2, c.V0);
				c.A1 = unchecked((uint) (1));
				if (CpuTracking) Const(5, c.A1);
				mem.WriteU8((uint) (c.V1) + 1, (byte) c.V0);
				if (CpuTracking) InvalidateMem(c.V1 + 1, c.V0);
				c.V0 = unchecked((uint) (255));
				if (CpuTracking) Const(2, c.V0);
				mem.WriteU8((uint) (c.V1) + 5, (byte)c.V0);
				if (CpuTracking) InvalidateMem(c.V1 + 5, c.V0);
				c.V0 = unchecked((uint) (32));
				if (CpuTracking) Const(2, c.V0);
				mem.WriteU8((uint) (c.V1) + 2, (byte) c.A1);
				if (CpuTracking) InvalidateMem(c.V1 + 2, c.A1);
				// A countdown of 32 is what func_8010977C decrements on each call.
				mem.WriteU16((uint) (c.V1) + 84, (ushort)c.V0);
				if (CpuTracking) Sh(2, c.V1 + 84, c.V0);
				// +88 gets the word at 0x8005A808 and +92 gets the word at 0x8005A80C, the same
				// value that passed the 229376 test.
				c.V0 = mem.ReadU32(c.S0 + unchecked((uint) (-22520)));
				if (CpuTracking) Lw(2, c.S0 + unchecked((uint) (-22520)), c.V0);
				mem.WriteU32((uint) (c.V1) + 88, c.V0);
				if (CpuTracking) Sw(2, c.V1 + 88, c.V0);
				c.A0 = mem.ReadU32(c.S1 + 4);
				if (CpuTracking) Lw(4, c.S1 + 4, c.A0);
				c.V0 = unchecked((uint) (6));
				if (CpuTracking) Const(2, c.V0);
				mem.WriteU32((uint) (c.V1) + 116, c.V0);
				if (CpuTracking) Sw(2, c.V1 + 116, c.V0);
				// 4294967040 is -256 as a signed word, stored at +124, while +120 gets 0.
				// func_8010977C adds these two to +88 and +92 each call.
				c.V0 = unchecked((uint) (4294967040));
				if (CpuTracking) Const(2, c.V0);
				mem.WriteU32((uint) (c.V1) + 120, 0U);
				if (CpuTracking) Sw(0, c.V1 + 120, 0U);
				mem.WriteU32((uint) (c.V1) + 124, c.V0);
				if (CpuTracking) Sw(2, c.V1 + 124, c.V0);
				mem.WriteU8((uint) (c.V1) + 4, (byte) c.A1);
				if (CpuTracking) InvalidateMem(c.V1 + 4, c.A1);
				mem.WriteU8((uint) (c.V1) + 3, (byte)0U);
				if (CpuTracking) InvalidateMem(c.V1 + 3, 0U);
				mem.WriteU8((uint) (c.V1) + 16, (byte)0U);
				if (CpuTracking) InvalidateMem(c.V1 + 16, 0U);
				mem.WriteU32((uint) (c.V1) + 92, c.A0);
				if (CpuTracking) Sw(4, c.V1 + 92, c.A0);
				// A0 = 15 is the only argument passed to func_80016348 once the entry is filled.
				c.A0 = unchecked((uint) (15));
				if (CpuTracking) Const(4, c.A0);
				c.RA = unchecked((uint) (2148570984));
				if (CpuTracking) Const(31, c.RA);
				CastlevaniaChronicles_main.func_80016348(c, m);
			}
		}
		c.RA = mem.ReadU32(c.SP + 24);
		if (CpuTracking) Lw(31, c.SP + 24, c.RA);
		c.S1 = mem.ReadU32(c.SP + 20);
		if (CpuTracking) Lw(17, c.SP + 20, c.S1);
		c.S0 = mem.ReadU32(c.SP + 16);
		if (CpuTracking) Lw(16, c.SP + 16, c.S0);
		{uint sp36 = c.SP;c.SP += unchecked((uint)32);if (CpuTracking) Addi(29, 29, (short)32, c.SP, sp36);};
	}

	/// <summary>
	/// Takes an entry pointer in A0 and keeps it in the saved S0 across the call to func_80027134.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_8010977C(CpuContext c, IMemory m) {
		PSMemory mem = (PSMemory) m;
		{uint sp36 = c.SP;c.SP -= unchecked((uint)24);if (CpuTracking) Addi(29, 29, unchecked((short)-24), c.SP, sp36);};
		mem.WriteU32(c.SP + 16, c.S0);
		if (CpuTracking) Sw(16, c.SP + 16, c.S0);
		c.S0 = c.A0;
		if (CpuTracking) Move(16, 4, c.S0);
		mem.WriteU32(c.SP + 20, c.RA);
		if (CpuTracking) Sw(31, c.SP + 20, c.RA);
		c.V0 = mem.ReadU32(c.S0 + 88);
		if (CpuTracking) Lw(2, c.S0 + 88, c.V0);
		// Adds +120 into +88 and +124 into +92, then stores both before the call so the callee
		// reads the updated values.
		c.A0 = mem.ReadU32(c.S0 + 120);
		if (CpuTracking) Lw(4, c.S0 + 120, c.A0);
		c.V1 = mem.ReadU32(c.S0 + 92);
		if (CpuTracking) Lw(3, c.S0 + 92, c.V1);
		c.A1 = mem.ReadU32(c.S0 + 124);
		if (CpuTracking) Lw(5, c.S0 + 124, c.A1);
		{uint sp40 = c.V0;uint sp44 = c.A0;c.V0 = sp40 + sp44;if (CpuTracking) Add(2, 2, 4, c.V0, sp40, sp44);};
		{uint sp48 = c.V1;uint sp52 = c.A1;c.V1 = sp48 + sp52;if (CpuTracking) Add(3, 3, 5, c.V1, sp48, sp52);};
		c.A0 = c.S0;
		if (CpuTracking) Move(4, 16, c.A0);
		mem.WriteU32(c.S0 + 88, c.V0);
		if (CpuTracking) Sw(2, c.S0 + 88, c.V0);
		mem.WriteU32(c.S0 + 92, c.V1);
		if (CpuTracking) Sw(3, c.S0 + 92, c.V1);
		c.RA = unchecked((uint) (2148571060));
		if (CpuTracking) Const(31, c.RA);
		// A return of -1 skips the countdown, and both bytes are cleared at once.
		CastlevaniaChronicles_main.func_80027134(c, m);
		c.V1 = unchecked((uint) (-1));
		if (CpuTracking) Const(3, c.V1);
		bool timerRunning = false;
		if (c.V0 != c.V1) {
			// Decrements the countdown and masks to 16 bits for the test, so a count of 1 reaches
			// 0 and ends the entry.
			c.V0 = mem.ReadU16(c.S0 + 84);
			if (CpuTracking) Lh(2, c.S0 + 84, c.V0);
			{uint sp56 = c.V0;c.V0 = sp56 - unchecked((uint) (1));if (CpuTracking) Addi(2, 2, unchecked((short)-1), c.V0, sp56);};
			{uint sp60 = c.V0;c.V1 = sp60 & unchecked((uint) (65535));if (CpuTracking) Andi(3, 2, unchecked((ushort)65535), c.V1, sp60);};
			mem.WriteU16(c.S0 + 84, (ushort)c.V0);
			if (CpuTracking) Sh(2, c.S0 + 84, c.V0);
			timerRunning = c.V1 != 0;
		}
		// Reached on a -1 return or a zero count, which clears bytes +1 and +2.
		if (!timerRunning) {
			mem.WriteU8(c.S0 + 1, (byte)0U);
			if (CpuTracking) InvalidateMem(c.S0 + 1, 0U);
			mem.WriteU8(c.S0 + 2, (byte)0U);
			if (CpuTracking) InvalidateMem(c.S0 + 2, 0U);
		} else {
			c.V0 = unchecked((uint) (12));
			if (CpuTracking) Const(2, c.V0);
			// The constant 7 is loaded on both paths, but it is stored to +116 only on the call
			// where the count hits exactly 12, the 20th call from 32.
			if (c.V1 != c.V0) {
				c.V0 = unchecked((uint) (7));
				if (CpuTracking) Const(2, c.V0);
			} else {
				c.V0 = unchecked((uint) (7));
				if (CpuTracking) Const(2, c.V0);
				mem.WriteU32(c.S0 + 116, c.V0);
				if (CpuTracking) Sw(2, c.S0 + 116, c.V0);
			}
			// Once the count is below 8 it adds 4 to +124, on calls 25 through 31 from a start of
			// 32. That takes -256 to -228 before the 32nd call clears the entry.
			c.V0 = mem.ReadU16(c.S0 + 84);
			if (CpuTracking) Lh(2, c.S0 + 84, c.V0);
			{uint sp64 = c.V0;c.V0 = (uint) (sp64) < unchecked((ushort) (8)) ? 1U : 0U;if (CpuTracking) Sltiu(2, 2, unchecked((ushort)8), c.V0, sp64);};
			if (c.V0 != 0) {
				c.V0 = mem.ReadU32(c.S0 + 124);
				if (CpuTracking) Lw(2, c.S0 + 124, c.V0);
				{uint sp68 = c.V0;c.V0 = sp68 + unchecked((uint) (4));if (CpuTracking) Addi(2, 2, unchecked((short)4), c.V0, sp68);};
				mem.WriteU32(c.S0 + 124, c.V0);
				if (CpuTracking) Sw(2, c.S0 + 124, c.V0);
			}
		}
		c.RA = mem.ReadU32(c.SP + 20);
		if (CpuTracking) Lw(31, c.SP + 20, c.RA);
		c.S0 = mem.ReadU32(c.SP + 16);
		if (CpuTracking) Lw(16, c.SP + 16, c.S0);
		{uint sp38 = c.SP;c.SP += unchecked((uint)24);if (CpuTracking) Addi(29, 29, (short)24, c.SP, sp38);};
	}

	/// <summary>
	/// Leaf routine with no stack frame, reading only the entry in A0 and the word at 0x8005A808.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_80109828_stage2(CpuContext c, IMemory m) {
		PSMemory mem = (PSMemory) m;
		c.V0 = unchecked((uint) (2147876864));
		if (CpuTracking) Lui(2, c.V0);
		c.V1 = mem.ReadU8((uint) (c.A0) + 6);
		if (CpuTracking) Invalidate(3);
		c.A1 = mem.ReadU32(c.V0 + unchecked((uint) (-22520)));
		if (CpuTracking) Lw(5, c.V0 + unchecked((uint) (-22520)), c.A1);
		// The flag at +6 has a 20-unit band on each side. With +88 = 100, the flag sets only when
		// the global is 121 or more, and once set it clears only when the global is 79 or less.
		if (c.V1 == 0) {
			c.V0 = mem.ReadU32(c.A0 + 88);
			if (CpuTracking) Lw(2, c.A0 + 88, c.V0);
			{uint sp56 = c.V0;c.V0 = sp56 + unchecked((uint) (20));if (CpuTracking) Addi(2, 2, unchecked((short)20), c.V0, sp56);};
			{uint sp60 = c.V0;uint sp64 = c.A1;c.V0 = (int) (sp60) < (int)(sp64) ? 1U : 0U;if (CpuTracking) Slt(2, 2, 5, c.V0, sp60, sp64);};
			// On this path V0 returns 1 whether or not the flag was set.
			if (c.V0 == 0) {
				c.V0 = unchecked((uint) (1));
				if (CpuTracking) Const(2, c.V0);
				return;
			} else {
				c.V0 = unchecked((uint) (1));
				if (CpuTracking) Const(2, c.V0);
				mem.WriteU8(c.A0 + 6, (byte) c.V0);
				if (CpuTracking) InvalidateMem(c.A0 + 6, c.V0);
				return;
			}
		} else {
			c.V0 = mem.ReadU32(c.A0 + 88);
			if (CpuTracking) Lw(2, c.A0 + 88, c.V0);
			{uint sp56 = c.V0;c.V0 = sp56 - unchecked((uint) (20));if (CpuTracking) Addi(2, 2, unchecked((short)-20), c.V0, sp56);};
			{uint sp60 = c.A1;uint sp64 = c.V0;c.V0 = (int) (sp60) < (int)(sp64) ? 1U : 0U;if (CpuTracking) Slt(2, 5, 2, c.V0, sp60, sp64);};
			// On this path V0 holds the compare result, so it returns 1 only when the flag is
			// cleared.
			if (c.V0 != 0) {
				mem.WriteU8(c.A0 + 6, (byte)0U);
				if (CpuTracking) InvalidateMem(c.A0 + 6, 0U);
			}
		}
	}

};
}
