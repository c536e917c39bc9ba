/*
 * Runs one update of a staged sequence on the emulated CPU, then draws it. The state word at
 * 0x80100000+4340 picks the update. In state 0, a counter at +4348 climbs toward a per-stage limit
 * taken from a word table in the stack frame. In state 1, helper routines run while a second
 * counter at +4344 climbs to 288; at that point both counters and the state are cleared and the
 * stage byte at 0x80060000-27964 is advanced. Every path then reaches block_12, which fills a
 * sprite block at SP+16 and a polygon block at SP+56 from frame tables, submits them with
 * GsSortFastSprite and GsSortPoly, and submits two more sprites whose SP+20 values shrink as the
 * +4348 counter grows. The method ends by restoring RA and S0–S5 from the top of a 512-byte frame,
 * so it needs SP at that frame and S5 holding the value passed as A1 to every draw call.
 */
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_poststage1 {
	/// <summary>
	/// Works only through CpuContext registers and emulated memory and returns nothing. Its results
	/// are the global counters, the state word and the stage byte it updates, plus whatever the
	/// draw calls record. The stage byte, the state word and the frame's limit table must already
	/// hold meaningful values when it is entered.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_80100904_poststage1(CpuContext c, IMemory m) {
		// The called helpers take this PSMemory, so m has to be a PSMemory; any other IMemory
		// makes the cast throw InvalidCastException.
		PSMemory em = (PSMemory) m;
		// Saves the incoming V0 low byte at SP+63. Together with the three bytes of 128 written
		// just below, it fills SP+60 to SP+63 of the block at SP+56 that GsSortPoly later
		// receives.
		em.WriteU8(c.SP + 63, (byte)c.V0);
		// Each Pgxp call runs only when Pgxp.CpuTracking is set and passes MIPS register numbers
		// (2 = V0, 3 = V1, 4 = A0, 29 = SP, 31 = RA and so on) along with the value produced by
		// the line before it.
		if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 63, c.V0);
		c.V0 = 128;
		if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
		c.V1 = 6;
		if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
		c.S2 = 0x80060000;
		if (Pgxp.CpuTracking) PgxpCpu.Lui(18, c.S2);
		em.WriteU8(c.SP + 60, (byte)c.V0);
		if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 60, c.V0);
		em.WriteU8(c.SP + 61, (byte)c.V0);
		if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 61, c.V0);
		em.WriteU8(c.SP + 62, (byte)c.V0);
		if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 62, c.V0);
		// Stage byte b; after byte loads the tracker only invalidates the destination register
		// instead of recording a value.
		c.V0 = em.ReadU8(c.S2 - 27964);
		if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
		c.S1 = 0x80100000;
		if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
		// Halfword 6 goes to SP+78 in the polygon block and to SP+28 in the sprite block. The
		// SP+28 field is overwritten with 7 and then 9 for the last two sprites.
		em.WriteU16(c.SP + 78, (ushort)c.V1);
		if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 78, c.V1);
		em.WriteU16(c.SP + 28, (ushort)c.V1);
		if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 28, c.V1);
		// State word: 0 and 1 select the two update branches below, and any other value goes
		// straight to drawing with no counter changes.
		c.V1 = em.ReadU32(c.S1 + 4340);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 4340, c.V1);
		c.A1 = 64;
		if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
		// Word 64 is the first field of the sprite block at SP+16; the last two sprites replace it
		// with 0x01000040.
		em.WriteU32(c.SP + 16, c.A1);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.SP + 16, c.A1);
		uint temp_v0_start;
		temp_v0_start = c.V0;
		// Word index into the limit table: stage b reads SP+424+4b, so b = 3 reads SP+436. The
		// limit is loaded into A0 before the state test and only the state-0 comparison consumes
		// it.
		c.V0 = c.V0 << (int)2;
		if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, temp_v0_start);
		uint temp_sp_start;
		temp_sp_start = c.SP;
		uint temp_v0_offset;
		temp_v0_offset = c.V0;
		c.V0 = temp_sp_start + temp_v0_offset;
		if (Pgxp.CpuTracking) PgxpCpu.Add(2, 29, 2, c.V0, temp_sp_start, temp_v0_offset);
		c.A0 = em.ReadU32(c.V0 + 424);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 424, c.A0);
		// State 0 goes to the counting step in block_9.
		if (c.V1 == 0) {
			c.V0 = 1;
			if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
			goto block_9;
		}
		c.V0 = 1;
		if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
		// Any state other than 0 or 1 sets A0 = SP+16 and A1 = S5 and jumps directly to block_12.
		if (c.V1 != c.V0) {
			uint temp_sp_other;
			temp_sp_other = c.SP;
			c.A0 = c.SP + 16;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, temp_sp_other);
			c.A1 = c.S5;
			if (Pgxp.CpuTracking) PgxpCpu.Move(5, 21, c.A1);
			goto block_12;
		}
		uint temp_sp;
		temp_sp = c.SP;
		c.A0 = c.SP + 16;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, temp_sp);
		goto block_14;
block_9:
		c.V1 = 0x80100000;
		if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
		c.V0 = em.ReadU32(c.V1 + 4348);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 4348, c.V0);
		uint temp_v0_count;
		temp_v0_count = c.V0;
		c.V0 = c.V0 + 1;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, temp_v0_count);
		// Only an exact match with the limit switches to state 1. With a limit of 120, the counter
		// goes 118, 119, and on the call that stores 120 the state word also becomes 1.
		if (c.V0 != c.A0) {
			em.WriteU32(c.V1 + 4348, c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 4348, c.V0);
			goto block_16;
		}
		em.WriteU32(c.V1 + 4348, c.V0);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 4348, c.V0);
		c.V0 = 1;
		if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
		// S1 still holds 0x80100000 from the start, so this store sets the state word at +4340.
		em.WriteU32(c.S1 + 4340, c.V0);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 4340, c.V0);
block_16:
		c.V0 = 0x80060000;
		if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
		// A1 still holds 64 from the sprite setup, so the halfword at 0x80060000-28088 becomes 64
		// on every state-0 call.
		em.WriteU16(c.V0 - 28088, (ushort)c.A1);
		if (Pgxp.CpuTracking) PgxpCpu.Sh(5, c.V0 - 28088, c.A1);
		c.A1 = 0x80060000;
		if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
		c.V0 = 0x80060000;
		if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
		c.V1 = 14336;
		if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
		// Words at 0x80060000-22520 and -22516 receive 14336 and 51200; block_14 passes this same
		// address to func_8001CC04 in state 1.
		em.WriteU32(c.V0 - 22520, c.V1);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 - 22520, c.V1);
		c.V0 = c.V0 - 22520;
		// The tracker call rebuilds V0's previous value by adding 22520 back, because V0 has
		// already been overwritten with the base address.
		if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-22520, c.V0, c.V0 + 22520);
		c.V1 = 51200;
		if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 0, (ushort)51200, c.V1, 0);
		em.WriteU32(c.V0 + 4, c.V1);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 4, c.V1);
		c.V0 = 0x80060000;
		if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
		c.V1 = 0x80060000;
		if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
		// On every state-0 call, regardless of the counter, the words at 0x80060000-27904, -27900
		// and -27896 are set to 0, 0 and 512, and -27892 is set to 256 further down.
		em.WriteU32(c.V0 - 27904, 0);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 - 27904, 0);
		c.V0 = 512;
		if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
		em.WriteU32(c.V1 - 27896, c.V0);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 - 27896, c.V0);
		c.V0 = 0x80060000;
		if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
		c.A0 = 0x80060000;
		if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
		em.WriteU32(c.V0 - 27900, 0);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 - 27900, 0);
		c.V0 = 0x80060000;
		if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
		// This byte decides the halfword at 0x80060000-28086: it is first cleared to 0 and becomes
		// 32 only when the byte is nonzero.
		c.V1 = em.ReadU8(c.V0 - 28080);
		if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
		c.V0 = 256;
		if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
		em.WriteU16(c.A1 - 28086, (ushort)0);
		if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.A1 - 28086, 0);
		// Both arms write 256 to the word at 0x80060000-27892 and differ only in the extra 32
		// store.
		if (c.V1 == 0) {
			em.WriteU32(c.A0 - 27892, c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 - 27892, c.V0);
			goto block_33;
		}
		em.WriteU32(c.A0 - 27892, c.V0);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 - 27892, c.V0);
		c.V0 = 32;
		if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
		em.WriteU16(c.A1 - 28086, (ushort)c.V0);
		if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A1 - 28086, c.V0);
		goto block_33;
block_14:
		c.A0 = 0x80060000;
		if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
		uint temp_a0_base;
		temp_a0_base = c.A0;
		c.A0 = c.A0 - 22520;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)-22520, c.A0, temp_a0_base);
		c.A1 = 8192;
		if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
		c.RA = 0x801009F8;
		if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
		CastlevaniaChronicles_main.func_8001CC04(c, em);
		c.V0 = 0x80060000;
		if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
		// Word w at 0x80060000-27912; block_12 reads it again for its texture-offset and remainder
		// calculations.
		uint address1 = c.V0 - 27912;
		c.V0 = em.ReadU32(address1);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address1, c.V0);
		uint temp_v0;
		temp_v0 = c.V0;
		c.V0 = c.V0 & 15;
		if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)15, c.V0, temp_v0);
		// func_80016348 with A0 = 30 runs only when the low four bits of w are zero, so once every
		// 16 values of w (0, 16, 32, ...).
		if (c.V0 != 0) {
			c.A0 = c.S5;
			if (Pgxp.CpuTracking) PgxpCpu.Move(4, 21, c.A0);
			goto block_39;
		}
		c.A0 = c.S5;
		if (Pgxp.CpuTracking) PgxpCpu.Move(4, 21, c.A0);
		c.A0 = 30;
		if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
		c.RA = 0x80100A18;
		if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
		CastlevaniaChronicles_main.func_80016348(c, em);
		// A0 is set back to S5 after the call so that func_8001E0F0 gets S5 in A0 on both paths,
		// with A1 = 0xFFFFFFFF.
		c.A0 = c.S5;
		if (Pgxp.CpuTracking) PgxpCpu.Move(4, 21, c.A0);
block_39:
		c.A1 = 0xFFFFFFFF;
		if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
		c.RA = 0x80100A24;
		if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
		CastlevaniaChronicles_main.func_8001E0F0(c, em);
		// Second counter at 0x80100000+4344 is incremented and stored on both outcomes; reaching
		// exactly 288 ends state 1.
		c.S0 = 0x80100000;
		if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
		c.V0 = em.ReadU32(c.S0 + 4344);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 4344, c.V0);
		c.V1 = 288;
		if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
		uint temp_v1;
		temp_v1 = c.V0;
		c.V0 = c.V0 + 1;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, temp_v1);
		if (c.V0 != c.V1) {
			em.WriteU32(c.S0 + 4344, c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 4344, c.V0);
			goto block_41;
		}
		em.WriteU32(c.S0 + 4344, c.V0);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 4344, c.V0);
		c.RA = 0x80100A44;
		if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
		// Rollover: after func_800149AC, the code clears the +4348 counter, the byte at
		// 0x80060000-27952, the state word and the +4344 counter. It stores 15 at 0x80060000-28026
		// and increments the stage byte, so the next call starts state 0 for the following stage
		// with a new limit.
		CastlevaniaChronicles_main.func_800149AC(c, em);
		c.V0 = 0x80100000;
		if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
		em.WriteU32(c.V0 + 4348, 0);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 4348, 0);
		c.V0 = 0x80060000;
		if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
		c.A0 = 0x80060000;
		if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
		em.WriteU8(c.V0 - 27952, (byte)0);
		if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 - 27952, 0);
		// The stage byte is reloaded after the calls. This step, and the stores through S0, S1 and
		// S2, rely on those registers still holding their bases after the calls.
		c.V0 = em.ReadU8(c.S2 - 27964);
		if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
		c.V1 = 15;
		if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
		em.WriteU32(c.S1 + 4340, 0);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 4340, 0);
		em.WriteU32(c.S0 + 4344, 0);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 4344, 0);
		em.WriteU8(c.A0 - 28026, (byte)c.V1);
		if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 - 28026, c.V1);
		uint temp_v0_stage;
		temp_v0_stage = c.V0;
		c.V0 = c.V0 + 1;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, temp_v0_stage);
		// Stored as a byte, so stage 255 wraps to 0.
		em.WriteU8(c.S2 - 27964, (byte)c.V0);
		if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 - 27964, c.V0);
block_41:
block_33:
		uint temp_sp_args;
		// The state-0 and state-1 paths meet here and set A0 = SP+16 and A1 = S5 for the first
		// sprite draw.
		temp_sp_args = c.SP;
		c.A0 = c.SP + 16;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, temp_sp_args);
		c.A1 = c.S5;
		if (Pgxp.CpuTracking) PgxpCpu.Move(5, 21, c.A1);
block_12:
		c.V0 = 384;
		if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
		em.WriteU16(c.SP + 32, (ushort)c.V0);
		if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32, c.V0);
		c.V0 = 128;
		if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
		c.S1 = 0x80060000;
		if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
		c.S0 = 0x80060000;
		if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
		uint temp_sp_2;
		temp_sp_2 = c.SP;
		// T0 = SP+352 is the base of a table holding two halfwords per stage, eight bytes per
		// entry.
		c.T0 = c.SP + 352;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 29, (short)352, c.T0, temp_sp_2);
		c.S4 = 0x80100000;
		if (Pgxp.CpuTracking) PgxpCpu.Lui(20, c.S4);
		em.WriteU16(c.SP + 34, (ushort)c.V0);
		if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34, c.V0);
		c.V0 = em.ReadU32(c.S1 - 27912);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 - 27912, c.V0);
		// The stage byte is read again, so after a state-1 rollover this same call already draws
		// the next stage.
		c.V1 = em.ReadU8(c.S0 - 27964);
		if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
		// Low halfword of the +4348 counter, which is subtracted from the first value of each pair
		// read below.
		c.A3 = em.ReadU16(c.S4 + 4348);
		if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.S4 + 4348, c.A3);
		// A2 = 11 is the third argument of the first GsSortFastSprite call.
		c.A2 = 11;
		if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
		em.WriteU8(c.SP + 31, (byte)0);
		if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, 0);
		uint temp_v0_2;
		temp_v0_2 = c.V0;
		c.V0 = c.V0 << (int)1;
		if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, temp_v0_2);
		uint temp_v0_3;
		temp_v0_3 = c.V0;
		// (w << 1) & 48 keeps bits 3 and 4 of w, moved up one place. SP+30 therefore cycles
		// through 0, 16, 32 and 48, changing every 8 values of w: w = 8 gives 16, and w = 27 gives
		// 54 & 48 = 48.
		c.V0 = c.V0 & 48;
		if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)48, c.V0, temp_v0_3);
		em.WriteU8(c.SP + 30, (byte)c.V0);
		if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
		uint temp_v1_2;
		temp_v1_2 = c.V1;
		// For stage b the pair sits at SP+352+8b and SP+356+8b. Because 8b has its low three bits
		// clear, | 4 acts as + 4; for example, b = 2 reads SP+368 and SP+372.
		c.V0 = c.V1 << (int)3;
		if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 3, c.V0, temp_v1_2);
		uint temp_t0;
		temp_t0 = c.T0;
		uint temp_v0_4;
		temp_v0_4 = c.V0;
		c.V0 = temp_t0 + temp_v0_4;
		if (Pgxp.CpuTracking) PgxpCpu.Add(2, 8, 2, c.V0, temp_t0, temp_v0_4);
		uint temp_v1_3;
		temp_v1_3 = c.V1;
		c.V1 = c.V1 << (int)3;
		if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 3, c.V1, temp_v1_3);
		uint temp_v1_4;
		temp_v1_4 = c.V1;
		c.V1 = c.V1 | 4;
		if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, (ushort)4, c.V1, temp_v1_4);
		uint address2 = c.V0;
		c.V0 = em.ReadU16(address2);
		if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address2, c.V0);
		uint temp_t0_2;
		temp_t0_2 = c.T0;
		uint temp_v1_5;
		temp_v1_5 = c.V1;
		c.T0 = temp_t0_2 + temp_v1_5;
		if (Pgxp.CpuTracking) PgxpCpu.Add(8, 8, 3, c.T0, temp_t0_2, temp_v1_5);
		uint temp_v0_5;
		temp_v0_5 = c.V0;
		uint temp_a3;
		temp_a3 = c.A3;
		// The first halfword minus the counter goes to SP+20, and the second halfword goes
		// unchanged to SP+22.
		c.V0 = temp_v0_5 - temp_a3;
		if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 7, c.V0, temp_v0_5, temp_a3);
		em.WriteU16(c.SP + 20, (ushort)c.V0);
		if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20, c.V0);
		c.V1 = em.ReadU16(c.T0);
		if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.T0, c.V1);
		c.V0 = 16;
		if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
		// 16 is stored to both SP+24 and SP+26 of the sprite block.
		em.WriteU16(c.SP + 24, (ushort)c.V0);
		if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24, c.V0);
		em.WriteU16(c.SP + 26, (ushort)c.V0);
		if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26, c.V0);
		em.WriteU16(c.SP + 22, (ushort)c.V1);
		if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22, c.V1);
		c.RA = 0x80100AF4;
		if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
		// Submits the block at SP+16 with A1 = S5 and A2 = 11.
		CastlevaniaChronicles_main.GsSortFastSprite(c, em);
		c.V0 = 8280;
		if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
		// A2 = stage byte b. It serves as a byte offset into the byte tables at SP+456, SP+464 and
		// SP+472, and later, plus one, picks a vertex record.
		c.A2 = em.ReadU8(c.S0 - 27964);
		if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
		c.A1 = em.ReadU32(c.S1 - 27912);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 - 27912, c.A1);
		uint temp_sp_3;
		temp_sp_3 = c.SP;
		c.T0 = c.SP + 472;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 29, (short)472, c.T0, temp_sp_3);
		// 8280 goes to SP+70 of the polygon block.
		em.WriteU16(c.SP + 70, (ushort)c.V0);
		if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 70, c.V0);
		uint temp_t0_3;
		temp_t0_3 = c.T0;
		uint temp_a2;
		temp_a2 = c.A2;
		c.T0 = temp_t0_3 + temp_a2;
		if (Pgxp.CpuTracking) PgxpCpu.Add(8, 8, 6, c.T0, temp_t0_3, temp_a2);
		c.V0 = em.ReadU8(c.T0);
		if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
		uint temp_a1;
		temp_a1 = c.A1;
		// Arithmetic shift keeps the sign of w; w = 80 gives A1 = 10.
		c.A1 = (uint)((int)temp_a1 >> (int)3);
		if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 3, c.A1, temp_a1);
		uint temp_a1_2;
		temp_a1_2 = c.A1;
		uint temp_v0_6;
		temp_v0_6 = c.V0;
		// Signed division with MIPS rules: a zero divisor leaves LO and HI at their previous
		// values, and 0x80000000 / -1 gives LO = 0x80000000, HI = 0 instead of overflowing C# int
		// division.
		if (temp_v0_6 != 0) {
			if (temp_a1_2 == 0x80000000 && temp_v0_6 == 0xFFFFFFFF) {
				c.LO = 0x80000000;
				c.HI = 0x0;
			} else {
				c.LO = (uint)((int)temp_a1_2 / (int)temp_v0_6);
				c.HI = (uint)((int)temp_a1_2 % (int)temp_v0_6);
			}
		}
		if (Pgxp.CpuTracking) PgxpCpu.Div(5, 2, c.HI, c.LO, temp_a1_2, temp_v0_6, true);
		// A zero divisor additionally calls Bios.Break before HI is read.
		if (c.V0 == 0) {
			Bios.Break(c, em);
		}
		c.At = 0xFFFFFFFF;
		if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
		if (c.V0 != c.At) {
			c.At = 0x80000000;
			if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
			goto block_72;
		}
		c.At = 0x80000000;
		if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
		if (c.A1 != c.At) {
			goto block_72;
		}
		Bios.Break(c, em);
block_72:
		c.A0 = c.HI;
		if (Pgxp.CpuTracking) PgxpCpu.Mfhi(4, c.A0, c.HI);
		uint temp_sp_4;
		temp_sp_4 = c.SP;
		c.A3 = c.SP + 456;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, (short)456, c.A3, temp_sp_4);
		uint temp_a3_2;
		temp_a3_2 = c.A3;
		uint temp_a2_2;
		temp_a2_2 = c.A2;
		c.A3 = temp_a3_2 + temp_a2_2;
		if (Pgxp.CpuTracking) PgxpCpu.Add(7, 7, 6, c.A3, temp_a3_2, temp_a2_2);
		c.V0 = em.ReadU8(c.A3);
		if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
		uint temp_a0;
		temp_a0 = c.A0;
		// (r * 2 + r) << 3 = 24r, which is added to the byte at SP+456+b. With r = 2 and a byte of
		// 10, SP+68 gets 58; the (byte) store keeps only the low 8 bits of larger sums.
		c.V1 = c.A0 << (int)1;
		if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 1, c.V1, temp_a0);
		uint temp_v1_6;
		temp_v1_6 = c.V1;
		uint temp_a0_2;
		temp_a0_2 = c.A0;
		c.V1 = temp_v1_6 + temp_a0_2;
		if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, temp_v1_6, temp_a0_2);
		uint temp_v1_7;
		temp_v1_7 = c.V1;
		c.V1 = c.V1 << (int)3;
		if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 3, c.V1, temp_v1_7);
		uint temp_v0_7;
		temp_v0_7 = c.V0;
		uint temp_v1_8;
		temp_v1_8 = c.V1;
		c.V0 = temp_v0_7 + temp_v1_8;
		if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, temp_v0_7, temp_v1_8);
		uint temp_sp_5;
		temp_sp_5 = c.SP;
		c.A0 = c.SP + 464;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)464, c.A0, temp_sp_5);
		uint temp_a0_3;
		temp_a0_3 = c.A0;
		uint temp_a2_3;
		temp_a2_3 = c.A2;
		c.A0 = temp_a0_3 + temp_a2_3;
		if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 6, c.A0, temp_a0_3, temp_a2_3);
		em.WriteU8(c.SP + 68, (byte)c.V0);
		if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 68, c.V0);
		c.V0 = em.ReadU8(c.A0);
		if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
		// The byte at SP+464+b is copied unchanged to SP+69.
		em.WriteU8(c.SP + 69, (byte)c.V0);
		if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 69, c.V0);
		// The next three divisions use the same A1 and T0, so each yields the same remainder r.
		// The four byte pairs differ only in whether 24 is added to the first value, the second,
		// or both.
		c.V0 = em.ReadU8(c.T0);
		if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
		uint temp_a1_3;
		temp_a1_3 = c.A1;
		uint temp_v0_8;
		temp_v0_8 = c.V0;
		if (temp_v0_8 != 0) {
			if (temp_a1_3 == 0x80000000 && temp_v0_8 == 0xFFFFFFFF) {
				c.LO = 0x80000000;
				c.HI = 0x0;
			} else {
				c.LO = (uint)((int)temp_a1_3 / (int)temp_v0_8);
				c.HI = (uint)((int)temp_a1_3 % (int)temp_v0_8);
			}
		}
		if (Pgxp.CpuTracking) PgxpCpu.Div(5, 2, c.HI, c.LO, temp_a1_3, temp_v0_8, true);
		if (c.V0 == 0) {
			Bios.Break(c, em);
		}
		c.At = 0xFFFFFFFF;
		if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
		if (c.V0 != c.At) {
			c.At = 0x80000000;
			if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
			goto block_80;
		}
		c.At = 0x80000000;
		if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
		if (c.A1 != c.At) {
			goto block_80;
		}
		Bios.Break(c, em);
block_80:
		c.V1 = c.HI;
		if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
		uint temp_v1_9;
		temp_v1_9 = c.V1;
		c.V0 = c.V1 << (int)1;
		if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, temp_v1_9);
		uint temp_v0_9;
		temp_v0_9 = c.V0;
		uint temp_v1_10;
		temp_v1_10 = c.V1;
		c.V0 = temp_v0_9 + temp_v1_10;
		if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, temp_v0_9, temp_v1_10);
		c.V1 = em.ReadU8(c.A3);
		if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
		uint temp_v0_10;
		temp_v0_10 = c.V0;
		c.V0 = c.V0 << (int)3;
		if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, temp_v0_10);
		uint temp_v1_11;
		temp_v1_11 = c.V1;
		uint temp_v0_11;
		temp_v0_11 = c.V0;
		c.V1 = temp_v1_11 + temp_v0_11;
		if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, temp_v1_11, temp_v0_11);
		uint temp_v1_12;
		temp_v1_12 = c.V1;
		// Second pair: SP+76 = base + 24r + 24, and SP+77 = the SP+464 byte unchanged.
		c.V1 = c.V1 + 24;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)24, c.V1, temp_v1_12);
		em.WriteU8(c.SP + 76, (byte)c.V1);
		if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 76, c.V1);
		c.V0 = em.ReadU8(c.A0);
		if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
		em.WriteU8(c.SP + 77, (byte)c.V0);
		if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 77, c.V0);
		c.V0 = em.ReadU8(c.T0);
		if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
		uint temp_a1_4;
		temp_a1_4 = c.A1;
		uint temp_v0_12;
		temp_v0_12 = c.V0;
		if (temp_v0_12 != 0) {
			if (temp_a1_4 == 0x80000000 && temp_v0_12 == 0xFFFFFFFF) {
				c.LO = 0x80000000;
				c.HI = 0x0;
			} else {
				c.LO = (uint)((int)temp_a1_4 / (int)temp_v0_12);
				c.HI = (uint)((int)temp_a1_4 % (int)temp_v0_12);
			}
		}
		if (Pgxp.CpuTracking) PgxpCpu.Div(5, 2, c.HI, c.LO, temp_a1_4, temp_v0_12, true);
		if (c.V0 == 0) {
			Bios.Break(c, em);
		}
		c.At = 0xFFFFFFFF;
		if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
		if (c.V0 != c.At) {
			c.At = 0x80000000;
			if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
			goto block_88;
		}
		c.At = 0x80000000;
		if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
		if (c.A1 != c.At) {
			goto block_88;
		}
		Bios.Break(c, em);
block_88:
		c.V1 = c.HI;
		if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
		uint temp_v1_13;
		temp_v1_13 = c.V1;
		c.V0 = c.V1 << (int)1;
		if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, temp_v1_13);
		uint temp_v0_13;
		temp_v0_13 = c.V0;
		uint temp_v1_14;
		temp_v1_14 = c.V1;
		c.V0 = temp_v0_13 + temp_v1_14;
		if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, temp_v0_13, temp_v1_14);
		c.V1 = em.ReadU8(c.A3);
		if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
		uint temp_v0_14;
		temp_v0_14 = c.V0;
		c.V0 = c.V0 << (int)3;
		if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, temp_v0_14);
		uint temp_v1_15;
		temp_v1_15 = c.V1;
		uint temp_v0_15;
		temp_v0_15 = c.V0;
		c.V1 = temp_v1_15 + temp_v0_15;
		if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, temp_v1_15, temp_v0_15);
		// Third pair: SP+84 = base + 24r, and SP+85 = the SP+464 byte + 24; the fourth pair at
		// SP+92/93 adds 24 to both.
		em.WriteU8(c.SP + 84, (byte)c.V1);
		if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 84, c.V1);
		c.V0 = em.ReadU8(c.A0);
		if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
		uint temp_v0_16;
		temp_v0_16 = c.V0;
		c.V0 = c.V0 + 24;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)24, c.V0, temp_v0_16);
		em.WriteU8(c.SP + 85, (byte)c.V0);
		if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 85, c.V0);
		c.V0 = em.ReadU8(c.T0);
		if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
		uint temp_a1_5;
		temp_a1_5 = c.A1;
		uint temp_v0_17;
		temp_v0_17 = c.V0;
		if (temp_v0_17 != 0) {
			if (temp_a1_5 == 0x80000000 && temp_v0_17 == 0xFFFFFFFF) {
				c.LO = 0x80000000;
				c.HI = 0x0;
			} else {
				c.LO = (uint)((int)temp_a1_5 / (int)temp_v0_17);
				c.HI = (uint)((int)temp_a1_5 % (int)temp_v0_17);
			}
		}
		if (Pgxp.CpuTracking) PgxpCpu.Div(5, 2, c.HI, c.LO, temp_a1_5, temp_v0_17, true);
		if (c.V0 == 0) {
			Bios.Break(c, em);
		}
		c.At = 0xFFFFFFFF;
		if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
		if (c.V0 != c.At) {
			c.At = 0x80000000;
			if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
			goto block_96;
		}
		c.At = 0x80000000;
		if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
		if (c.A1 != c.At) {
			goto block_96;
		}
		Bios.Break(c, em);
block_96:
		c.V1 = c.HI;
		if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
		uint temp_a2_4;
		temp_a2_4 = c.A2;
		// A2 becomes b + 1, so the vertex record read below is the one after the stage's own
		// index.
		c.A2 = c.A2 + 1;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short)1, c.A2, temp_a2_4);
		uint temp_v1_16;
		temp_v1_16 = c.V1;
		c.V0 = c.V1 << (int)1;
		if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, temp_v1_16);
		uint temp_v0_18;
		temp_v0_18 = c.V0;
		uint temp_v1_17;
		temp_v1_17 = c.V1;
		c.V0 = temp_v0_18 + temp_v1_17;
		if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, temp_v0_18, temp_v1_17);
		uint temp_v0_19;
		temp_v0_19 = c.V0;
		c.V0 = c.V0 << (int)3;
		if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, temp_v0_19);
		c.V1 = em.ReadU8(c.A3);
		if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
		// The counter's low half is reloaded into A3 for the vertex subtractions.
		c.A3 = em.ReadU16(c.S4 + 4348);
		if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.S4 + 4348, c.A3);
		uint temp_v1_18;
		temp_v1_18 = c.V1;
		uint temp_v0_20;
		temp_v0_20 = c.V0;
		c.V1 = temp_v1_18 + temp_v0_20;
		if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, temp_v1_18, temp_v0_20);
		uint temp_v1_19;
		temp_v1_19 = c.V1;
		c.V1 = c.V1 + 24;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)24, c.V1, temp_v1_19);
		em.WriteU8(c.SP + 92, (byte)c.V1);
		if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 92, c.V1);
		c.V0 = em.ReadU8(c.A0);
		if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
		uint temp_sp_6;
		temp_sp_6 = c.SP;
		c.V1 = c.SP + 96;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 29, (short)96, c.V1, temp_sp_6);
		uint temp_v0_21;
		temp_v0_21 = c.V0;
		c.V0 = c.V0 + 24;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)24, c.V0, temp_v0_21);
		em.WriteU8(c.SP + 93, (byte)c.V0);
		if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 93, c.V0);
		uint temp_a2_5;
		temp_a2_5 = c.A2;
		// Record base is SP+96 + 32(b + 1); for b = 0, the first halfword is read at SP+128.
		c.V0 = c.A2 << (int)5;
		if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 6, 5, c.V0, temp_a2_5);
		uint temp_v1_20;
		temp_v1_20 = c.V1;
		uint temp_v0_22;
		temp_v0_22 = c.V0;
		c.V0 = temp_v1_20 + temp_v0_22;
		if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, temp_v1_20, temp_v0_22);
		uint address3 = c.V0;
		c.V0 = em.ReadU16(address3);
		if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address3, c.V0);
		uint temp_a2_6;
		temp_a2_6 = c.A2;
		// A2 = 8(b + 1), the record's word index. The following reads take the halfword at SP+96 +
		// 4(A2 + k) for k = 1 to 7, one per word of the record.
		c.A2 = c.A2 << (int)3;
		if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 6, 3, c.A2, temp_a2_6);
		uint temp_v0_23;
		temp_v0_23 = c.V0;
		uint temp_a3_3;
		temp_a3_3 = c.A3;
		c.V0 = temp_v0_23 - temp_a3_3;
		if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 7, c.V0, temp_v0_23, temp_a3_3);
		// Halfwords at record offsets 0, 8, 16 and 24 have the counter subtracted and go to SP+64,
		// 72, 80 and 88. Those at offsets 4, 12, 20 and 28 are copied to SP+66, 74, 82 and 90.
		em.WriteU16(c.SP + 64, (ushort)c.V0);
		if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 64, c.V0);
		uint temp_a2_7;
		temp_a2_7 = c.A2;
		c.V0 = c.A2 + 1;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 6, (short)1, c.V0, temp_a2_7);
		uint temp_v0_24;
		temp_v0_24 = c.V0;
		c.V0 = c.V0 << (int)2;
		if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, temp_v0_24);
		uint temp_v1_21;
		temp_v1_21 = c.V1;
		uint temp_v0_25;
		temp_v0_25 = c.V0;
		c.V0 = temp_v1_21 + temp_v0_25;
		if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, temp_v1_21, temp_v0_25);
		uint address4 = c.V0;
		c.V0 = em.ReadU16(address4);
		if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address4, c.V0);
		em.WriteU16(c.SP + 66, (ushort)c.V0);
		if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 66, c.V0);
		uint temp_a2_8;
		temp_a2_8 = c.A2;
		c.V0 = c.A2 + 2;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 6, (short)2, c.V0, temp_a2_8);
		uint temp_v0_26;
		temp_v0_26 = c.V0;
		c.V0 = c.V0 << (int)2;
		if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, temp_v0_26);
		uint temp_v1_22;
		temp_v1_22 = c.V1;
		uint temp_v0_27;
		temp_v0_27 = c.V0;
		c.V0 = temp_v1_22 + temp_v0_27;
		if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, temp_v1_22, temp_v0_27);
		uint address5 = c.V0;
		c.V0 = em.ReadU16(address5);
		if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address5, c.V0);
		uint temp_v0_28;
		temp_v0_28 = c.V0;
		uint temp_a3_4;
		temp_a3_4 = c.A3;
		c.V0 = temp_v0_28 - temp_a3_4;
		if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 7, c.V0, temp_v0_28, temp_a3_4);
		em.WriteU16(c.SP + 72, (ushort)c.V0);
		if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 72, c.V0);
		uint temp_a2_9;
		temp_a2_9 = c.A2;
		c.V0 = c.A2 + 3;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 6, (short)3, c.V0, temp_a2_9);
		uint temp_v0_29;
		temp_v0_29 = c.V0;
		c.V0 = c.V0 << (int)2;
		if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, temp_v0_29);
		uint temp_v1_23;
		temp_v1_23 = c.V1;
		uint temp_v0_30;
		temp_v0_30 = c.V0;
		c.V0 = temp_v1_23 + temp_v0_30;
		if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, temp_v1_23, temp_v0_30);
		uint address6 = c.V0;
		c.V0 = em.ReadU16(address6);
		if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address6, c.V0);
		em.WriteU16(c.SP + 74, (ushort)c.V0);
		if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 74, c.V0);
		uint temp_a2_10;
		temp_a2_10 = c.A2;
		c.V0 = c.A2 + 4;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 6, (short)4, c.V0, temp_a2_10);
		uint temp_v0_31;
		temp_v0_31 = c.V0;
		c.V0 = c.V0 << (int)2;
		if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, temp_v0_31);
		uint temp_v1_24;
		temp_v1_24 = c.V1;
		uint temp_v0_32;
		temp_v0_32 = c.V0;
		c.V0 = temp_v1_24 + temp_v0_32;
		if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, temp_v1_24, temp_v0_32);
		uint address7 = c.V0;
		c.V0 = em.ReadU16(address7);
		if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address7, c.V0);
		c.A1 = c.S5;
		if (Pgxp.CpuTracking) PgxpCpu.Move(5, 21, c.A1);
		uint temp_v0_33;
		temp_v0_33 = c.V0;
		uint temp_a3_5;
		temp_a3_5 = c.A3;
		c.V0 = temp_v0_33 - temp_a3_5;
		if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 7, c.V0, temp_v0_33, temp_a3_5);
		em.WriteU16(c.SP + 80, (ushort)c.V0);
		if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 80, c.V0);
		uint temp_a2_11;
		temp_a2_11 = c.A2;
		c.V0 = c.A2 + 5;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 6, (short)5, c.V0, temp_a2_11);
		uint temp_v0_34;
		temp_v0_34 = c.V0;
		c.V0 = c.V0 << (int)2;
		if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, temp_v0_34);
		uint temp_v1_25;
		temp_v1_25 = c.V1;
		uint temp_v0_35;
		temp_v0_35 = c.V0;
		c.V0 = temp_v1_25 + temp_v0_35;
		if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, temp_v1_25, temp_v0_35);
		uint address8 = c.V0;
		c.V0 = em.ReadU16(address8);
		if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address8, c.V0);
		uint temp_sp_7;
		temp_sp_7 = c.SP;
		c.A0 = c.SP + 56;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)56, c.A0, temp_sp_7);
		em.WriteU16(c.SP + 82, (ushort)c.V0);
		if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 82, c.V0);
		uint temp_a2_12;
		temp_a2_12 = c.A2;
		c.V0 = c.A2 + 6;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 6, (short)6, c.V0, temp_a2_12);
		uint temp_v0_36;
		temp_v0_36 = c.V0;
		c.V0 = c.V0 << (int)2;
		if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, temp_v0_36);
		uint temp_v1_26;
		temp_v1_26 = c.V1;
		uint temp_v0_37;
		temp_v0_37 = c.V0;
		c.V0 = temp_v1_26 + temp_v0_37;
		if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, temp_v1_26, temp_v0_37);
		uint temp_a2_13;
		temp_a2_13 = c.A2;
		c.A2 = c.A2 + 7;
		// A2 + 7 shifted by 2 is added into V1 directly, so V1 points at the record's last word
		// for the SP+90 read.
		if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short)7, c.A2, temp_a2_13);
		uint temp_a2_14;
		temp_a2_14 = c.A2;
		c.A2 = c.A2 << (int)2;
		if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 6, 2, c.A2, temp_a2_14);
		uint address9 = c.V0;
		c.V0 = em.ReadU16(address9);
		if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address9, c.V0);
		uint temp_v1_27;
		temp_v1_27 = c.V1;
		uint temp_a2_15;
		temp_a2_15 = c.A2;
		c.V1 = temp_v1_27 + temp_a2_15;
		if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 6, c.V1, temp_v1_27, temp_a2_15);
		uint temp_v0_38;
		temp_v0_38 = c.V0;
		uint temp_a3_6;
		temp_a3_6 = c.A3;
		c.V0 = temp_v0_38 - temp_a3_6;
		if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 7, c.V0, temp_v0_38, temp_a3_6);
		em.WriteU16(c.SP + 88, (ushort)c.V0);
		if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 88, c.V0);
		c.V0 = em.ReadU16(c.V1);
		if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1, c.V0);
		c.A2 = 16;
		if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
		em.WriteU16(c.SP + 90, (ushort)c.V0);
		if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 90, c.V0);
		c.RA = 0x80100D68;
		if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
		// Submits the polygon block at SP+56 with A1 = S5 and A2 = 16.
		CastlevaniaChronicles_main.GsSortPoly(c, em);
		c.V0 = 16777216;
		// 0x01000040 replaces the sprite block's first word for the last two sprites, both
		// submitted with A2 = 31.
		if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
		uint temp_v0_39;
		temp_v0_39 = c.V0;
		c.V0 = c.V0 | 64;
		if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)64, c.V0, temp_v0_39);
		uint temp_sp_8;
		temp_sp_8 = c.SP;
		c.A0 = c.SP + 16;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, temp_sp_8);
		c.A1 = c.S5;
		if (Pgxp.CpuTracking) PgxpCpu.Move(5, 21, c.A1);
		c.A2 = 31;
		if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
		em.WriteU32(c.SP + 16, c.V0);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
		c.V0 = 7;
		if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
		c.S3 = 448;
		// S0 = 256, S1 = 224, S2 = 32 and S3 = 448 are constants shared by the last two sprites,
		// while S4 keeps 0x80100000 for the counter reads.
		if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
		c.S1 = 224;
		if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
		c.S2 = 32;
		if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
		em.WriteU16(c.SP + 28, (ushort)c.V0);
		if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 28, c.V0);
		c.V0 = em.ReadU16(c.S4 + 4348);
		if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S4 + 4348, c.V0);
		c.S0 = 256;
		if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
		// SP+30 and SP+31 are cleared here and are not written again before the second of these
		// sprites.
		em.WriteU8(c.SP + 30, (byte)0);
		if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, 0);
		em.WriteU8(c.SP + 31, (byte)0);
		if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, 0);
		em.WriteU16(c.SP + 32, (ushort)c.S3);
		if (Pgxp.CpuTracking) PgxpCpu.Sh(19, c.SP + 32, c.S3);
		em.WriteU16(c.SP + 34, (ushort)c.S1);
		if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 34, c.S1);
		em.WriteU16(c.SP + 22, (ushort)c.S2);
		if (Pgxp.CpuTracking) PgxpCpu.Sh(18, c.SP + 22, c.S2);
		em.WriteU16(c.SP + 24, (ushort)c.S0);
		if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 24, c.S0);
		em.WriteU16(c.SP + 26, (ushort)c.S1);
		if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 26, c.S1);
		uint temp_s0;
		temp_s0 = c.S0;
		uint temp_v0_40;
		temp_v0_40 = c.V0;
		// SP+20 = 256 minus the counter, truncated to 16 bits. With counter 100, this sprite gets
		// 156 and the next one 412, so the two values stay 256 apart.
		c.V0 = temp_s0 - temp_v0_40;
		if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 16, 2, c.V0, temp_s0, temp_v0_40);
		em.WriteU16(c.SP + 20, (ushort)c.V0);
		if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20, c.V0);
		c.RA = 0x80100DC4;
		if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
		CastlevaniaChronicles_main.GsSortFastSprite(c, em);
		uint temp_sp_9;
		temp_sp_9 = c.SP;
		c.A0 = c.SP + 16;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, temp_sp_9);
		c.A1 = c.S5;
		if (Pgxp.CpuTracking) PgxpCpu.Move(5, 21, c.A1);
		c.A2 = 31;
		if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
		c.V1 = em.ReadU16(c.S4 + 4348);
		if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S4 + 4348, c.V1);
		// Second sprite: SP+28 = 9, SP+34 = 225 and SP+20 = 512 minus the counter, with SP+32, 22,
		// 24 and 26 rewritten with the same constants as before.
		c.V0 = 9;
		if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
		em.WriteU16(c.SP + 28, (ushort)c.V0);
		if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 28, c.V0);
		c.V0 = 225;
		if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
		em.WriteU16(c.SP + 34, (ushort)c.V0);
		if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34, c.V0);
		c.V0 = 512;
		if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
		em.WriteU16(c.SP + 32, (ushort)c.S3);
		if (Pgxp.CpuTracking) PgxpCpu.Sh(19, c.SP + 32, c.S3);
		em.WriteU16(c.SP + 22, (ushort)c.S2);
		if (Pgxp.CpuTracking) PgxpCpu.Sh(18, c.SP + 22, c.S2);
		em.WriteU16(c.SP + 24, (ushort)c.S0);
		if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 24, c.S0);
		em.WriteU16(c.SP + 26, (ushort)c.S1);
		if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 26, c.S1);
		uint temp_v0_41;
		temp_v0_41 = c.V0;
		uint temp_v1_28;
		temp_v1_28 = c.V1;
		c.V0 = temp_v0_41 - temp_v1_28;
		if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, temp_v0_41, temp_v1_28);
		em.WriteU16(c.SP + 20, (ushort)c.V0);
		if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20, c.V0);
		c.RA = 0x80100E04;
		if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
		CastlevaniaChronicles_main.GsSortFastSprite(c, em);
		// Restores RA and S0–S5 from SP+480 through SP+504 and pops the 512-byte frame. The RA
		// loaded here is the caller's return address, not one of the call-site values set above.
		c.RA = em.ReadU32(c.SP + 504);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 504, c.RA);
		c.S5 = em.ReadU32(c.SP + 500);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 500, c.S5);
		c.S4 = em.ReadU32(c.SP + 496);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 496, c.S4);
		c.S3 = em.ReadU32(c.SP + 492);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 492, c.S3);
		c.S2 = em.ReadU32(c.SP + 488);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 488, c.S2);
		c.S1 = em.ReadU32(c.SP + 484);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 484, c.S1);
		c.S0 = em.ReadU32(c.SP + 480);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 480, c.S0);
		uint temp_sp_10;
		temp_sp_10 = c.SP;
		c.SP = c.SP + 512;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)512, c.SP, temp_sp_10);
		return;
	}
}
