/*
 * Runs one update step for the object record whose address arrives in A0, working on emulated MIPS
 * registers in CpuContext and on guest memory through PSMemory. func_801060A8 builds a 56-byte
 * stack frame and saves RA and S0–S4. func_801060A8_Body then refreshes fields of the record, runs
 * a countdown and a threshold check, and picks a handler through a table of five 32-bit targets
 * indexed by the record's word at +116. The five Case handlers each call func_8010C7C8 on the
 * record and treat a result of 3 specially; they then move counters, fixed-point values and the
 * +116 state, using the small Store helpers for shared tails. S2 holds the record pointer for the
 * whole run, and each register or memory write is followed by a PgxpCpu call when Pgxp.CpuTracking
 * is on.
 */
namespace Recompiled;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;

public static partial class CastlevaniaChronicles_stage8 {
	/// <summary>
	/// Entry point. It reads a global word into V0 before the frame exists, because
	/// func_801060A8_Body compares that word with the record's +88 without reloading it. The frame
	/// is 56 bytes. RA and S0–S4 go to SP+32 through SP+52, which leaves SP+16 through SP+31 free
	/// for the small records that Case801064CC and Case801069D4 build there. S2 is callee-saved
	/// under the MIPS convention, so it is stored before it is overwritten with A0, the record
	/// pointer.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	/// <summary>
	/// VRAM : 0x801060A8
	/// </summary>
	public static void func_801060A8(CpuContext c, IMemory m) {
		// e is the same object as m, cast to PSMemory; the cast throws if m is some other IMemory.
		// Reads and writes here go through e, while m is what gets passed on to called functions.
		PSMemory e = (PSMemory) m;
		uint src;
		// 2147876864 is 0x80060000. Every global reached through V0, V1 or A0 in this file is this
		// base plus a negative offset: -22520 here, -28032 for the value Body stores, and -22456
		// for the table of 180-byte records.
		c.V0 = 2147876864u;
		// Each Pgxp call mirrors the step before it while tracking is on. The integers are MIPS
		// register numbers (2 = V0, 3 = V1, 4 = A0, 16–20 = S0–S4, 29 = SP, 31 = RA). They must
		// name the register that the C# line writes, or the tracker's shadow values will drift
		// from the real ones.
		if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
		uint address1 = c.V0 - 22520u;
		c.V0 = e.ReadU32(address1);
		if(Pgxp.CpuTracking) PgxpCpu.Lw(2, address1, c.V0);
		// src keeps the old SP only so the tracker can see the operand of the subtraction.
		src = c.SP;
		c.SP = c.SP - 56u;
		if(Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -56, c.SP, src);
		// The restore sequence below reads these same offsets, so any change to the frame layout
		// must be made in both places.
		e.WriteU32(c.SP + 40u, c.S2);
		if(Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 40u, c.S2);
		c.S2 = c.A0;
		if(Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
		e.WriteU32(c.SP + 52u, c.RA);
		if(Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 52u, c.RA);
		e.WriteU32(c.SP + 48u, c.S4);
		if(Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 48u, c.S4);
		e.WriteU32(c.SP + 44u, c.S3);
		if(Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 44u, c.S3);
		e.WriteU32(c.SP + 36u, c.S1);
		if(Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 36u, c.S1);
		e.WriteU32(c.SP + 32u, c.S0);
		if(Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 32u, c.S0);
		// The body returns false only from the default case of its dispatch, after Dispatcher.Call
		// has run an unlisted target. In that case this method returns at once, without the
		// restore sequence below. A true result means the body finished inside this frame, so
		// every saved register is reloaded and SP is raised by the same 56 bytes.
		if(!func_801060A8_Body(c, m, e)) return;
		c.RA = e.ReadU32(c.SP + 52u);
		if(Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 52u, c.RA);
		c.S4 = e.ReadU32(c.SP + 48u);
		if(Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 48u, c.S4);
		c.S3 = e.ReadU32(c.SP + 44u);
		if(Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 44u, c.S3);
		c.S2 = e.ReadU32(c.SP + 40u);
		if(Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 40u, c.S2);
		c.S1 = e.ReadU32(c.SP + 36u);
		if(Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 36u, c.S1);
		c.S0 = e.ReadU32(c.SP + 32u);
		if(Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 32u, c.S0);
		src = c.SP;
		c.SP = c.SP + 56u;
		if(Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 56, c.SP, src);
		return;
	}

	/// <summary>
	/// Does the per-call work on the record in S2 and returns true when the caller should run its
	/// epilogue. The order matters: the +6 flag and the +18..+24 halfwords are refreshed first,
	/// then the +124 countdown, then the +2/+8 comparison that can divert to ScanObjects, and only
	/// then the table dispatch on +116. Several exits return true before the dispatch, so a record
	/// that meets one of them gets no state handler on that call.
	/// </summary>
	private static bool func_801060A8_Body(CpuContext c, IMemory m, PSMemory e) {
		uint src, lhs, rhs;
		// V0 still holds the global word that func_801060A8 loaded, and the comparison below is
		// signed.
		c.V1 = e.ReadU32(c.S2 + 88u);
		if(Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 88u, c.V1);
		lhs = c.V0;
		rhs = c.V1;
		c.V0 = (int) lhs < (int) rhs ? 1u : 0;
		if(Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, lhs, rhs);
		// Byte +6 becomes 1 when the global word is greater than or equal to the record's +88
		// word, and 0 when it is smaller. For example, a global of 100 and a +88 of 200 give 0.
		// Launch, Case801066FC and Case801069D4 all branch on this byte.
		if(c.V0 == 0u) {
			c.V0 = 1u;
			if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
			e.WriteU8(c.S2 + 6u, unchecked((byte) c.V0));
			if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 6u, c.V0);
		} else {
			c.V0 = 1u;
			if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
			e.WriteU8(c.S2 + 6u, (byte) 0);
			if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 6u, 0u);
		}
		// The halfwords at +18, +20, +22 and +24 are reset on every call to -8, -40, 40 and 88.
		// The constants 4294967288 and 4294967256 are -8 and -40, and only their low 16 bits are
		// stored. Case801066FC rewrites the same slots, with +18 set to 8 or -24.
		c.V0 = 4294967288u;
		if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
		e.WriteU16(c.S2 + 18u, unchecked((ushort) c.V0));
		if(Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S2 + 18u, c.V0);
		c.V0 = 4294967256u;
		if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
		e.WriteU16(c.S2 + 20u, unchecked((ushort) c.V0));
		if(Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S2 + 20u, c.V0);
		c.V0 = 40u;
		if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
		e.WriteU16(c.S2 + 22u, unchecked((ushort) c.V0));
		if(Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S2 + 22u, c.V0);
		c.V0 = 88u;
		if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
		// V1 takes the 0x80060000 base here so that both branches below can address the global at
		// base - 28032.
		c.V1 = 2147876864u;
		if(Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
		e.WriteU16(c.S2 + 24u, unchecked((ushort) c.V0));
		if(Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S2 + 24u, c.V0);
		// (byte +2 >> 3) + 1 is stored to the global at base - 28032 on both paths. For example,
		// +2 = 37 gives 4 + 1 = 5, and +2 = 0 gives 1.
		c.V0 = e.ReadU8(c.S2 + 2u);
		if(Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
		c.A0 = e.ReadU32(c.S2 + 124u);
		if(Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 124u, c.A0);
		src = c.V0;
		c.V0 = c.V0 >> 3;
		if(Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 3, c.V0, src);
		src = c.V0;
		c.V0 = c.V0 + 1u;
		if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, src);
		// +124 is a countdown that is decremented only when it is nonzero, so it never wraps below
		// zero here.
		if(c.A0 == 0u) {
			e.WriteU32(c.V1 - 28032u, c.V0);
			if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 - 28032u, c.V0);
		} else {
			e.WriteU32(c.V1 - 28032u, c.V0);
			if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 - 28032u, c.V0);
			c.V0 = e.ReadU8(c.S2 + 2u);
			if(Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
			src = c.A0;
			c.V1 = c.A0 - 1u;
			if(Pgxp.CpuTracking) PgxpCpu.Addi(3, 4, -1, c.V1, src);
			src = c.V0;
			// When byte +2 is 64 or more, the decremented count is stored and the body returns
			// true at once. That skips the +2/+8 comparison and the state dispatch for this call.
			c.V0 = c.V0 < 64u ? 1u : 0;
			if(Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 64, c.V0, src);
			if(c.V0 == 0u) {
				e.WriteU32(c.S2 + 124u, c.V1);
				if(Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S2 + 124u, c.V1);
				return true;
			}
			e.WriteU32(c.S2 + 124u, c.V1);
			if(Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S2 + 124u, c.V1);
			// If the count reaches zero on this call (for example, +124 was 1), byte +3 is set to
			// 3. A count that is still positive leaves +3 alone. Both branches load 3 into V0, so
			// the register ends the same either way.
			if(c.V1 != 0u) {
				c.V0 = 3u;
				if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
			} else {
				c.V0 = 3u;
				if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
				e.WriteU8(c.S2 + 3u, unchecked((byte) c.V0));
				if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 3u, c.V0);
			}
		}
		// This is an unsigned byte comparison of +2 against +8. The block runs only when +2 has
		// dropped below the value held in +8.
		c.V1 = e.ReadU8(c.S2 + 2u);
		if(Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
		c.V0 = e.ReadU8(c.S2 + 8u);
		if(Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
		lhs = c.V1;
		rhs = c.V0;
		c.V0 = lhs < rhs ? 1u : 0;
		if(Pgxp.CpuTracking) PgxpCpu.Sltu(2, 3, 2, c.V0, lhs, rhs);
		if(c.V0 != 0u) {
			// A +2 of zero clears the global at base - 28032 and runs ScanObjects. The body then
			// returns true with no state dispatch.
			if(c.V1 != 0u) {
				c.V0 = 2147876864u;
				if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
			} else {
				c.V0 = 2147876864u;
				if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
				e.WriteU32(c.V0 - 28032u, 0u);
				if(Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 - 28032u, 0u);
				func_801060A8_ScanObjects(c, m, e);
				return true;
			}
			// Otherwise func_80015C88 is called with 2. Byte +2 is reread after the call, and that
			// reread value goes into +8, so the same drop does not trigger again. Both +7 and the
			// +124 countdown are set to 16.
			c.A0 = 2u;
			if(Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
			// RA is set to a fixed address before each call, since MIPS calls expect the return
			// address in register 31. The RA saved by func_801060A8 is the one restored at the
			// end.
			c.RA = 0x8010617Cu;
			if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			CastlevaniaChronicles_main.func_80015C88(c, m);
			c.V1 = e.ReadU8(c.S2 + 2u);
			if(Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
			c.V0 = 16u;
			if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
			e.WriteU8(c.S2 + 7u, unchecked((byte) c.V0));
			if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 7u, c.V0);
			c.V0 = 16u;
			if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
			e.WriteU32(c.S2 + 124u, c.V0);
			if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 124u, c.V0);
			e.WriteU8(c.S2 + 8u, unchecked((byte) c.V1));
			if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 8u, c.V1);
		}
		// The word at +116 selects the handler. The test is unsigned, so negative values fail it
		// along with 5 and above, and any such value returns true with no handler run.
		c.V1 = e.ReadU32(c.S2 + 116u);
		if(Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 116u, c.V1);
		src = c.V1;
		c.V0 = c.V1 < 5u ? 1u : 0;
		if(Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, 5, c.V0, src);
		if(c.V0 == 0u) {
			c.V0 = 2148532224u;
			if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
			return true;
		}
		// The target is read from a table of 32-bit addresses at 0x80100000 + 2044 = 0x801007FC,
		// one entry per state. For example, state 2 reads the word at 0x801007FC + 8 = 0x80100804.
		c.V0 = 2148532224u;
		if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
		src = c.V0;
		c.V0 = c.V0 + 2044u;
		if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 2044, c.V0, src);
		src = c.V1;
		c.V1 = c.V1 << 2;
		if(Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, src);
		lhs = c.V1;
		rhs = c.V0;
		c.V1 = lhs + rhs;
		if(Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
		c.V0 = e.ReadU32(c.V1);
		if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
		// Each listed target maps to a local handler, and all five return true. Which index holds
		// which target depends on the table's contents, not on this switch.
		uint target = c.V0;
		switch(target) {
			case 0x801061C4u:
				func_801060A8_Case801061C4(c, m, e);
				return true;
			case 0x80106370u:
				func_801060A8_Case80106370(c, m, e);
				return true;
			case 0x801064CCu:
				func_801060A8_Case801064CC(c, m, e);
				return true;
			case 0x801066FCu:
				func_801060A8_Case801066FC(c, m, e);
				return true;
			case 0x801069D4u:
				func_801060A8_Case801069D4(c, m, e);
				return true;
			default:
				// Any address outside the list goes to Dispatcher.Call. The false result tells
				// func_801060A8 to skip its epilogue.
				RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
				return false;
		}
	}

	/// <summary>
	/// Runs when byte +2 has fallen below +8 and reached zero. It walks 84 records of 180 bytes
	/// starting at base - 22456, the same table that Case801066FC and Case801069D4 index by count ×
	/// 180. It calls func_80029720 on each record whose byte +1 is 167 or 168, then calls
	/// func_800158C0, func_80015C88 and func_800193B8, and resets fields of the S2 record.
	/// </summary>
	private static void func_801060A8_ScanObjects(CpuContext c, IMemory m, PSMemory e) {
		uint src;
		c.S1 = 0u;
		if(Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
		c.V0 = 2147876864u;
		if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
		src = c.V0;
		c.S0 = c.V0 - 22456u;
		if(Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, -22456, c.S0, src);
		// Interrupts.Poll runs at the top of every pass, once per record, so the runtime gets a
		// turn during the 84-step walk.
		while(true) {
			Interrupts.Poll(c, m);
			c.V0 = e.ReadU8(c.S0 + 1u);
			if(Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
			src = c.V0;
			// Adding 89 and masking to a byte maps 167 to 0 and 168 to 1. Every other value maps
			// to 2 or more, so the unsigned test below selects exactly those two. For example, 169
			// gives 2 and is skipped, and 0 gives 89.
			c.V0 = c.V0 + 89u;
			if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 89, c.V0, src);
			src = c.V0;
			c.V0 = c.V0 & 255u;
			if(Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 255, c.V0, src);
			src = c.V0;
			c.V0 = c.V0 < 2u ? 1u : 0;
			if(Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 2, c.V0, src);
			if(c.V0 != 0u) {
				// func_80029720 gets the current record's address in A0.
				c.A0 = c.S0;
				if(Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
				c.RA = 0x80106B9Cu;
				if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
				CastlevaniaChronicles_main.func_80029720(c, m);
			}
			src = c.S1;
			c.S1 = c.S1 + 1u;
			if(Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 1, c.S1, src);
			src = c.S1;
			// S1 counts records. The loop breaks once S1 reaches 84, so records 0 through 83 are
			// visited and S0 is advanced only between visits.
			c.V0 = (int) c.S1 < 84 ? 1u : 0;
			if(Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, 84, c.V0, src);
			if(c.V0 == 0u) break;
			src = c.S0;
			c.S0 = c.S0 + 180u;
			if(Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 180, c.S0, src);
		}
		src = c.S0;
		c.S0 = c.S0 + 180u;
		if(Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 180, c.S0, src);
		c.RA = 0x80106BB4u;
		if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
		CastlevaniaChronicles_main.func_800158C0(c, m);
		// func_80015C88 takes 11 in A0, and func_800193B8 takes 50005 loaded through an ori from
		// zero.
		c.A0 = 11u;
		if(Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
		c.RA = 0x80106BBCu;
		if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
		CastlevaniaChronicles_main.func_80015C88(c, m);
		src = 0u;
		c.A0 = 50005u;
		if(Pgxp.CpuTracking) PgxpCpu.Ori(4, 0, 50005, c.A0, src);
		c.RA = 0x80106BC4u;
		if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
		CastlevaniaChronicles_main.func_800193B8(c, m);
		// Teardown of the S2 record: byte +5 becomes 17, and the +86 counter, byte +3 and byte +16
		// are cleared.
		c.V0 = 17u;
		if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
		e.WriteU8(c.S2 + 5u, unchecked((byte) c.V0));
		if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 5u, c.V0);
		e.WriteU16(c.S2 + 86u, (ushort) 0);
		if(Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S2 + 86u, 0u);
		e.WriteU8(c.S2 + 3u, (byte) 0);
		if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 3u, 0u);
		e.WriteU8(c.S2 + 16u, (byte) 0);
		if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 16u, 0u);
	}

	/// <summary>
	/// Counts the +86 halfword down once per call. When the decremented value reads as negative, it
	/// picks the next state from the low two bits of func_80014754's result. While the counter is
	/// 24 or less, it also keeps +172 derived from the counter, provided +140 is 2. +140 is set to
	/// 2 here when it was 0.
	/// </summary>
	private static void func_801060A8_Case801061C4(CpuContext c, IMemory m, PSMemory e) {
		uint src, lhs, rhs;
		c.A0 = c.S2;
		if(Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
		c.RA = 0x801061CCu;
		if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
		func_8010C7C8(c, m);
		c.V1 = 3u;
		if(Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
		// A result of 3 from func_8010C7C8 ends the handler before the counter is touched.
		if(c.V0 == c.V1) {
			c.V0 = 24u;
			if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
			return;
		}
		c.V0 = 24u;
		if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
		// A0 keeps the raw halfword for the +172 step. V1 is its 16-bit copy for the range test.
		c.A0 = e.ReadU16(c.S2 + 86u);
		if(Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S2 + 86u, c.A0);
		src = c.A0;
		c.V1 = c.A0 & 65535u;
		if(Pgxp.CpuTracking) PgxpCpu.Andi(3, 4, 65535, c.V1, src);
		// checkMode is true for counters from 0 to 24: a value of exactly 24 sets it directly, and
		// any other value takes the result of V1 < 24.
		bool checkMode = true;
		if(c.V1 == c.V0) {
			lhs = c.V1;
			rhs = c.V0;
			c.V0 = lhs < rhs ? 1u : 0;
			if(Pgxp.CpuTracking) PgxpCpu.Sltu(2, 3, 2, c.V0, lhs, rhs);
		} else {
			lhs = c.V1;
			rhs = c.V0;
			c.V0 = lhs < rhs ? 1u : 0;
			if(Pgxp.CpuTracking) PgxpCpu.Sltu(2, 3, 2, c.V0, lhs, rhs);
			checkMode = c.V0 != 0u;
		}
		if(checkMode) {
			c.V0 = e.ReadU32(c.S2 + 140u);
			if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 140u, c.V0);
			// +140 is set to 2 only when it was 0. Case801069D4 writes step | 3 into +140, which
			// always has its two low bits set and so never equals 2. Case801069D4 also clears +140
			// to 0 at step 5.
			if(c.V0 != 0u) {
				c.V0 = 2u;
				if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
			} else {
				c.V0 = 2u;
				if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
				e.WriteU32(c.S2 + 140u, c.V0);
				if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 140u, c.V0);
			}
			c.V1 = e.ReadU32(c.S2 + 140u);
			if(Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 140u, c.V1);
			c.V0 = 2u;
			if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
			// Shifting left 16 and then arithmetic right 17 gives the counter as a signed halfword
			// halved, rounding down. +172 is set to (11 - that) & 255. For example, a counter of
			// 20 gives 10 and +172 = 1, a counter of 0 gives 11, and a counter of 24 gives -12 +
			// 11 = -1, stored as 255.
			if(c.V1 != c.V0) {
				src = c.A0;
				c.V0 = c.A0 << 16;
				if(Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 16, c.V0, src);
			} else {
				src = c.A0;
				c.V0 = c.A0 << 16;
				if(Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 16, c.V0, src);
				src = c.V0;
				c.V0 = (uint) ((int) c.V0 >> 17);
				if(Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 17, c.V0, src);
				lhs = 0u;
				rhs = c.V0;
				c.V0 = lhs - rhs;
				if(Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, lhs, rhs);
				src = c.V0;
				c.V0 = c.V0 + 11u;
				if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 11, c.V0, src);
				src = c.V0;
				c.V0 = c.V0 & 255u;
				if(Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 255, c.V0, src);
				e.WriteU32(c.S2 + 172u, c.V0);
				if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 172u, c.V0);
			}
		}
		// The decrement is stored back first. The handler continues only when the new value, moved
		// to the top 16 bits, is negative, as when 0 - 1 gives 0xFFFF. A counter of 1 becomes 0
		// and returns here.
		c.V0 = e.ReadU16(c.S2 + 86u);
		if(Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 + 86u, c.V0);
		src = c.V0;
		c.V0 = c.V0 - 1u;
		if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, src);
		e.WriteU16(c.S2 + 86u, unchecked((ushort) c.V0));
		if(Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S2 + 86u, c.V0);
		src = c.V0;
		c.V0 = c.V0 << 16;
		if(Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, src);
		if((int) c.V0 >= 0) return;
		c.RA = 0x80106250u;
		if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
		// The low two bits of func_80014754's result choose the outcome. 1 launches with 42 as the
		// byte +8 cut-off, 3 launches with 63, 0 stores state 4, and 2 looks at byte +8 >> 3.
		CastlevaniaChronicles_main.func_80014754(c, m);
		src = c.V0;
		c.V1 = c.V0 & 3u;
		if(Pgxp.CpuTracking) PgxpCpu.Andi(3, 2, 3, c.V1, src);
		c.V0 = 1u;
		if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
		if(c.V1 == c.V0) {
			src = c.V1;
			c.V0 = (int) c.V1 < 2 ? 1u : 0;
			if(Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 2, c.V0, src);
			// With pollFirst false, Launch first compares byte +8 with 42.
			func_801060A8_Launch(c, m, e, false);
			return;
		}
		src = c.V1;
		c.V0 = (int) c.V1 < 2 ? 1u : 0;
		if(Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 2, c.V0, src);
		// V1 values of 0 and 1 reach the else branch. Since 1 was handled above, this path stores
		// state 4 through StoreStateResetTimers when V1 is 0.
		if(c.V0 == 0u) {
			c.V0 = 2u;
			if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
		} else {
			c.V0 = 2u;
			if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
			if(c.V1 == 0u) {
				c.V0 = 4u;
				if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
				func_801060A8_StoreStateResetTimers(c, e);
				return;
			}
			c.V0 = 4u;
			if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
			return;
		}
		// V1 here is 2 or 3. A value of 3 launches with pollFirst true, so an interrupt poll comes
		// first and byte +8 is then compared with 63.
		if(c.V1 != c.V0) {
			c.V0 = 3u;
			if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
			if(c.V1 != c.V0) return;
			func_801060A8_Launch(c, m, e, true);
			return;
		}
		c.V0 = 3u;
		if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
		// For V1 == 2, byte +8 >> 3 decides. Results 0–3, 8 and 12 fall through to state 3 below,
		// and any other result (4–7, 9–11, 13 and up) stores state 4. For example, +8 = 100 gives
		// 12 and state 3, while +8 = 40 gives 5 and state 4.
		c.V0 = e.ReadU8(c.S2 + 8u);
		if(Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
		src = c.V0;
		c.V1 = c.V0 >> 3;
		if(Pgxp.CpuTracking) PgxpCpu.Srl(3, 2, 3, c.V1, src);
		src = c.V1;
		c.V0 = c.V1 < 4u ? 1u : 0;
		if(Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, 4, c.V0, src);
		if(c.V0 != 0u) {
			c.A0 = 5u;
			if(Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
		} else {
			c.A0 = 5u;
			if(Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
			c.V0 = 8u;
			if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
			if(c.V1 == c.V0) {
				c.V0 = 12u;
				if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
			} else {
				c.V0 = 12u;
				if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
				if(c.V1 != c.V0) {
					c.V0 = 4u;
					if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
					func_801060A8_StoreStateResetTimers(c, e);
					return;
				}
				c.V0 = 4u;
				if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
				c.A0 = 5u;
				if(Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
			}
		}
		// State 3 tail: +116 = 3, +86 is cleared and +132 = 512, then func_80015C88 runs with A0 =
		// 5, which every path reaching here has loaded.
		c.V0 = 3u;
		if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
		e.WriteU32(c.S2 + 116u, c.V0);
		if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 116u, c.V0);
		c.V0 = 512u;
		if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
		e.WriteU16(c.S2 + 86u, (ushort) 0);
		if(Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S2 + 86u, 0u);
		e.WriteU32(c.S2 + 132u, c.V0);
		if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 132u, c.V0);
		c.RA = 0x80106358u;
		if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
		CastlevaniaChronicles_main.func_80015C88(c, m);
	}

	/// <summary>
	/// Puts the record into state 2 or state 1, depending on byte +8, and writes matching values
	/// into +100, +156 and +96. With pollFirst false, a byte below 42 goes round once more with
	/// pollFirst true, so at most two passes run. With pollFirst true, a byte below 63 gives state
	/// 2 and anything else gives state 1. Entry from V1 == 1 therefore splits at 42, and entry from
	/// V1 == 3 splits at 63.
	/// </summary>
	private static void func_801060A8_Launch(CpuContext c, IMemory m, PSMemory e, bool pollFirst) {
		uint src;
		while(true) {
			if(pollFirst) {
				Interrupts.Poll(c, m);
				c.V0 = e.ReadU8(c.S2 + 8u);
				if(Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
				src = c.V0;
				c.V0 = c.V0 < 63u ? 1u : 0;
				if(Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 63, c.V0, src);
				if(c.V0 != 0u) {
					c.V0 = 2u;
					if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
					// State 2: +116 = 2, +86 and +132 are cleared, and +100 = -4096 (4294963200).
					// The value for +156 and +96 comes from byte +6, which Body sets to 0 or 1:
					// (+6 << 15) - 16384, sign-extended from 16 bits. So +6 = 0 gives -16384 and
					// +6 = 1 gives 16384.
					c.A0 = e.ReadU8(c.S2 + 6u);
					if(Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
					e.WriteU32(c.S2 + 116u, c.V0);
					if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 116u, c.V0);
					c.V0 = 4294963200u;
					if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
					e.WriteU16(c.S2 + 86u, (ushort) 0);
					if(Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S2 + 86u, 0u);
					e.WriteU32(c.S2 + 132u, 0u);
					if(Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S2 + 132u, 0u);
					e.WriteU32(c.S2 + 100u, c.V0);
					if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 100u, c.V0);
					src = c.A0;
					c.V0 = c.A0 << 15;
					if(Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 15, c.V0, src);
					src = c.V0;
					c.V0 = c.V0 - 16384u;
					if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -16384, c.V0, src);
					src = c.V0;
					c.V0 = c.V0 << 16;
					if(Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, src);
					src = c.V0;
					c.V0 = (uint) ((int) c.V0 >> 16);
					if(Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, src);
					break;
				}
				c.V0 = 2u;
				if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
			}
			// This check at 42 runs on the first pass when pollFirst is false, and after a byte of
			// 63 or more on a pollFirst pass. In the second case it cannot pass, so state 1
			// follows.
			c.V0 = e.ReadU8(c.S2 + 8u);
			if(Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
			src = c.V0;
			c.V0 = c.V0 < 42u ? 1u : 0;
			if(Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 42, c.V0, src);
			if(c.V0 != 0u) {
				c.V0 = 1u;
				if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
				pollFirst = true;
				continue;
			}
			c.V0 = 1u;
			if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
			// State 1 makes the same field resets, but with +100 = 0xFFF80000 (-524288), and the
			// final arithmetic shift is 15 instead of 16, which doubles the result. +6 = 0 gives
			// -32768, and +6 = 1 gives 32768.
			c.A0 = e.ReadU8(c.S2 + 6u);
			if(Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
			e.WriteU32(c.S2 + 116u, c.V0);
			if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 116u, c.V0);
			c.V0 = 4294443008u;
			if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
			e.WriteU16(c.S2 + 86u, (ushort) 0);
			if(Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S2 + 86u, 0u);
			e.WriteU32(c.S2 + 132u, 0u);
			if(Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S2 + 132u, 0u);
			e.WriteU32(c.S2 + 100u, c.V0);
			if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 100u, c.V0);
			src = c.A0;
			c.V0 = c.A0 << 15;
			if(Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 15, c.V0, src);
			src = c.V0;
			c.V0 = c.V0 - 16384u;
			if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -16384, c.V0, src);
			src = c.V0;
			c.V0 = c.V0 << 16;
			if(Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, src);
			src = c.V0;
			c.V0 = (uint) ((int) c.V0 >> 15);
			if(Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 15, c.V0, src);
			break;
		}
		// Both states end by copying the same value into +156 and +96.
		e.WriteU32(c.S2 + 156u, c.V0);
		if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 156u, c.V0);
		e.WriteU32(c.S2 + 96u, c.V0);
		if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 96u, c.V0);
	}

	/// <summary>
	/// Works from the +86 counter, which is incremented on each call unless func_8010C7C8 returns
	/// 3. Below 16, it stores 1 in +136. From 16 to 65279, it moves the values at +88 and +92 by
	/// their rates at +96 and +100 (all divided by 256 when applied), bouncing +88 between 16 and
	/// 240 and adding 16384 to +100 per call until +92 reaches 184. Reaching 184 sets +86 to 65280,
	/// so counts 65281–65295 store 11 in +136, and 65296 clears +116 and reseeds +86.
	/// </summary>
	private static void func_801060A8_Case80106370(CpuContext c, IMemory m, PSMemory e) {
		uint src, lhs, rhs;
		c.A0 = c.S2;
		if(Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
		c.RA = 0x80106378u;
		if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
		func_8010C7C8(c, m);
		c.V1 = 3u;
		if(Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
		if(c.V0 == c.V1) return;
		// The incremented counter is written back before any range test, and V1 keeps its 16-bit
		// value.
		c.V0 = e.ReadU16(c.S2 + 86u);
		if(Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 + 86u, c.V0);
		src = c.V0;
		c.V0 = c.V0 + 1u;
		if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, src);
		src = c.V0;
		c.V1 = c.V0 & 65535u;
		if(Pgxp.CpuTracking) PgxpCpu.Andi(3, 2, 65535, c.V1, src);
		e.WriteU16(c.S2 + 86u, unchecked((ushort) c.V0));
		if(Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S2 + 86u, c.V0);
		src = c.V1;
		c.V0 = c.V1 < 16u ? 1u : 0;
		if(Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, 16, c.V0, src);
		if(c.V0 != 0u) {
			c.V0 = 1u;
			if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
		} else {
			c.V0 = 1u;
			if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
			// 65295 < V1 means V1 is 65296 or more. +116 is cleared, and the counter is reseeded
			// with func_80014754's result & 63 (0–63), with +136 cleared.
			src = 0u;
			c.V0 = 65295u;
			if(Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, 65295, c.V0, src);
			lhs = c.V0;
			rhs = c.V1;
			c.V0 = lhs < rhs ? 1u : 0;
			if(Pgxp.CpuTracking) PgxpCpu.Sltu(2, 2, 3, c.V0, lhs, rhs);
			if(c.V0 != 0u) {
				e.WriteU32(c.S2 + 116u, 0u);
				if(Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S2 + 116u, 0u);
				c.RA = 0x801064C4u;
				if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
				CastlevaniaChronicles_main.func_80014754(c, m);
				src = c.V0;
				c.V0 = c.V0 & 63u;
				if(Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 63, c.V0, src);
				func_801060A8_StoreTimerResetCounter(c, e);
				return;
			}
			// 65279 < V1, that is 65280–65295, stores 11 in +136 and nothing else.
			src = 0u;
			c.V0 = 65279u;
			if(Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, 65279, c.V0, src);
			lhs = c.V0;
			rhs = c.V1;
			c.V0 = lhs < rhs ? 1u : 0;
			if(Pgxp.CpuTracking) PgxpCpu.Sltu(2, 2, 3, c.V0, lhs, rhs);
			if(c.V0 != 0u) {
				c.V0 = 11u;
				if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
				func_801060A8_StoreCounter(c, e);
				return;
			}
			c.V0 = 11u;
			if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
			// +96 is divided by 256, rounding toward zero: adding 255 before the arithmetic shift
			// turns -1 into 0 rather than -1. The quotient is added to +88; for example, +96 =
			// 28672 adds 112.
			c.V1 = e.ReadU32(c.S2 + 96u);
			if(Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 96u, c.V1);
			if((int) c.V1 < 0) {
				src = c.V1;
				c.V1 = c.V1 + 255u;
				if(Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 255, c.V1, src);
			}
			c.V0 = e.ReadU32(c.S2 + 88u);
			if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 88u, c.V0);
			src = c.V1;
			c.V1 = (uint) ((int) c.V1 >> 8);
			if(Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, src);
			lhs = c.V0;
			rhs = c.V1;
			c.V0 = lhs + rhs;
			if(Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
			// +88 is stored without the rounding adjustment; only the comparison copy gets the
			// +255. When +88 / 256 is below 16, +96 becomes 28672. The next check sets +96 to
			// -28672 (4294938624) when +88 / 256 is 240 or more.
			if((int) c.V0 >= 0) {
				e.WriteU32(c.S2 + 88u, c.V0);
				if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 88u, c.V0);
			} else {
				e.WriteU32(c.S2 + 88u, c.V0);
				if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 88u, c.V0);
				src = c.V0;
				c.V0 = c.V0 + 255u;
				if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 255, c.V0, src);
			}
			src = c.V0;
			c.V0 = (uint) ((int) c.V0 >> 8);
			if(Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, src);
			src = c.V0;
			c.V0 = (int) c.V0 < 16 ? 1u : 0;
			if(Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 16, c.V0, src);
			if(c.V0 == 0u) {
				c.V0 = 28672u;
				if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
			} else {
				c.V0 = 28672u;
				if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
				e.WriteU32(c.S2 + 96u, c.V0);
				if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 96u, c.V0);
			}
			c.V0 = e.ReadU32(c.S2 + 88u);
			if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 88u, c.V0);
			if((int) c.V0 < 0) {
				src = c.V0;
				c.V0 = c.V0 + 255u;
				if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 255, c.V0, src);
			}
			src = c.V0;
			c.V0 = (uint) ((int) c.V0 >> 8);
			if(Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, src);
			src = c.V0;
			c.V0 = (int) c.V0 < 240 ? 1u : 0;
			if(Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 240, c.V0, src);
			if(c.V0 != 0u) {
				c.V0 = 4294938624u;
				if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
			} else {
				c.V0 = 4294938624u;
				if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
				e.WriteU32(c.S2 + 96u, c.V0);
				if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 96u, c.V0);
			}
			// +100 grows by 16384 per call, and +92 then grows by the new +100 / 256, rounded
			// toward zero. For the negative case, 16639 is 16384 + 255. For example, +100 going
			// from -4096 to 12288 adds 48 to +92.
			c.A0 = e.ReadU32(c.S2 + 100u);
			if(Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 100u, c.A0);
			src = c.A0;
			c.V0 = c.A0 + 16384u;
			if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, 16384, c.V0, src);
			c.V1 = c.V0;
			if(Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
			if((int) c.V1 >= 0) {
				e.WriteU32(c.S2 + 100u, c.V1);
				if(Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S2 + 100u, c.V1);
			} else {
				e.WriteU32(c.S2 + 100u, c.V1);
				if(Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S2 + 100u, c.V1);
				src = c.A0;
				c.V1 = c.A0 + 16639u;
				if(Pgxp.CpuTracking) PgxpCpu.Addi(3, 4, 16639, c.V1, src);
			}
			c.V0 = e.ReadU32(c.S2 + 92u);
			if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 92u, c.V0);
			src = c.V1;
			c.V1 = (uint) ((int) c.V1 >> 8);
			if(Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, src);
			lhs = c.V0;
			rhs = c.V1;
			c.V0 = lhs + rhs;
			if(Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
			if((int) c.V0 >= 0) {
				e.WriteU32(c.S2 + 92u, c.V0);
				if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 92u, c.V0);
			} else {
				e.WriteU32(c.S2 + 92u, c.V0);
				if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 92u, c.V0);
				src = c.V0;
				c.V0 = c.V0 + 255u;
				if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 255, c.V0, src);
			}
			// When +92 / 256 reaches 184, func_80015C88(3) and func_80019E3C(8) are called. +92 is
			// pinned at 47104 (184 × 256), +86 is set to 65280, and both rates are cleared.
			src = c.V0;
			c.V0 = (uint) ((int) c.V0 >> 8);
			if(Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, src);
			src = c.V0;
			c.V0 = (int) c.V0 < 184 ? 1u : 0;
			if(Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 184, c.V0, src);
			if(c.V0 == 0u) {
				c.A0 = 3u;
				if(Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
				c.RA = 0x80106478u;
				if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
				CastlevaniaChronicles_main.func_80015C88(c, m);
				c.A0 = 8u;
				if(Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
				c.RA = 0x80106480u;
				if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
				CastlevaniaChronicles_main.func_80019E3C(c, m);
				src = 0u;
				c.V0 = 47104u;
				if(Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, 47104, c.V0, src);
				e.WriteU32(c.S2 + 92u, c.V0);
				if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 92u, c.V0);
				src = 0u;
				c.V0 = 65280u;
				if(Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, 65280, c.V0, src);
				e.WriteU16(c.S2 + 86u, unchecked((ushort) c.V0));
				if(Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S2 + 86u, c.V0);
				e.WriteU32(c.S2 + 96u, 0u);
				if(Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S2 + 96u, 0u);
				e.WriteU32(c.S2 + 100u, 0u);
				if(Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S2 + 100u, 0u);
				return;
			}
			// Otherwise +136 = ((+86 - 16) & 0xFFFF) >> 3, plus 2 in StoreCounterPlusTwo. For
			// example, a counter of 40 gives 24 >> 3 = 3 and +136 = 5.
			c.S0 = e.ReadU16(c.S2 + 86u);
			if(Pgxp.CpuTracking) PgxpCpu.Lh(16, c.S2 + 86u, c.S0);
			src = c.S0;
			c.S0 = c.S0 - 16u;
			if(Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, -16, c.S0, src);
			src = c.S0;
			c.V0 = c.S0 & 65535u;
			if(Pgxp.CpuTracking) PgxpCpu.Andi(2, 16, 65535, c.V0, src);
			src = c.V0;
			c.V0 = c.V0 >> 3;
			if(Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 3, c.V0, src);
			func_801060A8_StoreCounterPlusTwo(c, e);
			return;
		}
		// For a counter below 16, V0 still holds the 1 loaded after the range test, so +136 = 1.
		e.WriteU32(c.S2 + 136u, c.V0);
		if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 136u, c.V0);
	}

	/// <summary>
	/// Runs the same +88 bounce as Case80106370, then branches on the sign of +100. A zero +100
	/// counts +86 up: below 32 it stores 11 in +136, and at 32 it clears +116 and reseeds +86. A
	/// positive +100 gains 8192 per call and raises +92 until +92 / 256 reaches 184, with +136 set
	/// from the remaining distance. A negative +100 falls by 16384 per call, flips to 4096 once +92
	/// / 256 drops below -127, and on every eighth count builds a record for func_8002921C.
	/// </summary>
	private static void func_801060A8_Case801064CC(CpuContext c, IMemory m, PSMemory e) {
		uint src, lhs, rhs;
		c.A0 = c.S2;
		if(Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
		c.RA = 0x801064D4u;
		if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
		func_8010C7C8(c, m);
		c.V1 = 3u;
		if(Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
		if(c.V0 == c.V1) return;
		// This block matches the one in Case80106370: +96 / 256, rounded toward zero, is added to
		// +88, and +96 is set to 28672 below 16 or to -28672 at 240 and above.
		c.V1 = e.ReadU32(c.S2 + 96u);
		if(Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 96u, c.V1);
		if((int) c.V1 < 0) {
			src = c.V1;
			c.V1 = c.V1 + 255u;
			if(Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 255, c.V1, src);
		}
		c.V0 = e.ReadU32(c.S2 + 88u);
		if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 88u, c.V0);
		src = c.V1;
		c.V1 = (uint) ((int) c.V1 >> 8);
		if(Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, src);
		lhs = c.V0;
		rhs = c.V1;
		c.V0 = lhs + rhs;
		if(Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
		if((int) c.V0 >= 0) {
			e.WriteU32(c.S2 + 88u, c.V0);
			if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 88u, c.V0);
		} else {
			e.WriteU32(c.S2 + 88u, c.V0);
			if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 88u, c.V0);
			src = c.V0;
			c.V0 = c.V0 + 255u;
			if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 255, c.V0, src);
		}
		src = c.V0;
		c.V0 = (uint) ((int) c.V0 >> 8);
		if(Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, src);
		src = c.V0;
		c.V0 = (int) c.V0 < 16 ? 1u : 0;
		if(Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 16, c.V0, src);
		if(c.V0 == 0u) {
			c.V0 = 28672u;
			if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
		} else {
			c.V0 = 28672u;
			if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
			e.WriteU32(c.S2 + 96u, c.V0);
			if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 96u, c.V0);
		}
		c.V0 = e.ReadU32(c.S2 + 88u);
		if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 88u, c.V0);
		if((int) c.V0 < 0) {
			src = c.V0;
			c.V0 = c.V0 + 255u;
			if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 255, c.V0, src);
		}
		src = c.V0;
		c.V0 = (uint) ((int) c.V0 >> 8);
		if(Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, src);
		src = c.V0;
		c.V0 = (int) c.V0 < 240 ? 1u : 0;
		if(Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 240, c.V0, src);
		if(c.V0 != 0u) {
			c.V0 = 4294938624u;
			if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
		} else {
			c.V0 = 4294938624u;
			if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
			e.WriteU32(c.S2 + 96u, c.V0);
			if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 96u, c.V0);
		}
		c.A0 = e.ReadU32(c.S2 + 100u);
		if(Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 100u, c.A0);
		// With +100 at zero, the counter steps up. Once the new value is 32 or more, +116 is
		// cleared and +86 is reseeded with func_80014754 & 63; below that, +136 = 11.
		if(c.A0 == 0u) {
			c.V0 = e.ReadU16(c.S2 + 86u);
			if(Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 + 86u, c.V0);
			src = c.V0;
			c.V0 = c.V0 + 1u;
			if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, src);
			e.WriteU16(c.S2 + 86u, unchecked((ushort) c.V0));
			if(Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S2 + 86u, c.V0);
			src = c.V0;
			c.V0 = c.V0 & 65535u;
			if(Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 65535, c.V0, src);
			src = c.V0;
			c.V0 = c.V0 < 32u ? 1u : 0;
			if(Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 32, c.V0, src);
			if(c.V0 == 0u) {
				e.WriteU32(c.S2 + 116u, 0u);
				if(Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S2 + 116u, 0u);
				c.RA = 0x801066F4u;
				if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
				CastlevaniaChronicles_main.func_80014754(c, m);
				src = c.V0;
				c.V0 = c.V0 & 63u;
				if(Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 63, c.V0, src);
				func_801060A8_StoreTimerResetCounter(c, e);
				return;
			}
			c.V0 = 11u;
			if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
			func_801060A8_StoreCounter(c, e);
			return;
		}
		// The positive path keeps +100 + 8192 in V0 for the write further down. The negative path
		// replaces it with +100 - 16384 before any use.
		if((int) c.A0 >= 0) {
			src = c.A0;
			c.V0 = c.A0 + 8192u;
			if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, 8192, c.V0, src);
		} else {
			src = c.A0;
			c.V0 = c.A0 + 8192u;
			if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, 8192, c.V0, src);
			src = c.A0;
			// In the rounding copy in V1, A0 - 16129 equals the new +100 value plus 255, used when
			// that value is negative.
			c.V0 = c.A0 - 16384u;
			if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, -16384, c.V0, src);
			c.V1 = c.V0;
			if(Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
			if((int) c.V1 >= 0) {
				e.WriteU32(c.S2 + 100u, c.V0);
				if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 100u, c.V0);
			} else {
				e.WriteU32(c.S2 + 100u, c.V0);
				if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 100u, c.V0);
				src = c.A0;
				c.V1 = c.A0 - 16129u;
				if(Pgxp.CpuTracking) PgxpCpu.Addi(3, 4, -16129, c.V1, src);
			}
			c.V0 = e.ReadU32(c.S2 + 92u);
			if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 92u, c.V0);
			src = c.V1;
			c.V1 = (uint) ((int) c.V1 >> 8);
			if(Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, src);
			lhs = c.V0;
			rhs = c.V1;
			c.V0 = lhs + rhs;
			if(Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
			if((int) c.V0 >= 0) {
				e.WriteU32(c.S2 + 92u, c.V0);
				if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 92u, c.V0);
			} else {
				e.WriteU32(c.S2 + 92u, c.V0);
				if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 92u, c.V0);
				src = c.V0;
				c.V0 = c.V0 + 255u;
				if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 255, c.V0, src);
			}
			src = c.V0;
			c.V0 = (uint) ((int) c.V0 >> 8);
			if(Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, src);
			// Once +92 / 256 is below -127 (for example, -128), +100 is replaced by 4096, so the
			// positive path runs on the next call.
			src = c.V0;
			c.V0 = (int) c.V0 < -127 ? 1u : 0;
			if(Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, -127, c.V0, src);
			if(c.V0 == 0u) {
				c.V0 = 4096u;
				if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
			} else {
				c.V0 = 4096u;
				if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
				e.WriteU32(c.S2 + 100u, c.V0);
				if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 100u, c.V0);
			}
			// S0 = min(new counter >> 3, 2) + 2, which is 2, 3 or 4. For example, 7 → 8 gives 1
			// and S0 = 3, and 30 → 31 gives 3, capped to 2, so S0 = 4.
			c.V0 = e.ReadU16(c.S2 + 86u);
			if(Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 + 86u, c.V0);
			src = c.V0;
			c.V0 = c.V0 + 1u;
			if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, src);
			src = c.V0;
			c.V1 = c.V0 & 65535u;
			if(Pgxp.CpuTracking) PgxpCpu.Andi(3, 2, 65535, c.V1, src);
			src = c.V1;
			c.S0 = c.V1 >> 3;
			if(Pgxp.CpuTracking) PgxpCpu.Srl(16, 3, 3, c.S0, src);
			e.WriteU16(c.S2 + 86u, unchecked((ushort) c.V0));
			if(Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S2 + 86u, c.V0);
			src = c.S0;
			c.V0 = c.S0 < 2u ? 1u : 0;
			if(Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 16, 2, c.V0, src);
			if(c.V0 != 0u) {
				src = c.S0;
				c.S0 = c.S0 + 2u;
				if(Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 2, c.S0, src);
			} else {
				src = c.S0;
				c.S0 = c.S0 + 2u;
				if(Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 2, c.S0, src);
				c.S0 = 2u;
				if(Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
				src = c.S0;
				c.S0 = c.S0 + 2u;
				if(Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 2, c.S0, src);
			}
			c.V0 = e.ReadU16(c.S2 + 86u);
			if(Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 + 86u, c.V0);
			src = c.S0;
			c.V1 = c.S0 & 65535u;
			if(Pgxp.CpuTracking) PgxpCpu.Andi(3, 16, 65535, c.V1, src);
			src = c.V0;
			c.V0 = c.V0 & 7u;
			if(Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 7, c.V0, src);
			// Only when the new counter is a multiple of 8 does the handler go on to build a
			// record; other counts just store S0 in +136.
			if(c.V0 != 0u) {
				e.WriteU32(c.S2 + 136u, c.V1);
				if(Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S2 + 136u, c.V1);
				return;
			}
			e.WriteU32(c.S2 + 136u, c.V1);
			if(Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S2 + 136u, c.V1);
			// The record sits in the free part of the frame that func_801060A8 reserved. SP+20
			// holds the word 168 and SP+25 the byte 8. SP+16 holds +88 / 256 - 32 + (func_80014754
			// & 63), and SP+24 holds the low byte of +92 / 512. For example, +88 = 25600 and a
			// result of 70 give 100 - 32 + 6 = 74. A0 = SP+16 passes the record to func_8002921C.
			c.V0 = 168u;
			if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
			e.WriteU32(c.SP + 20u, c.V0);
			if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20u, c.V0);
			c.V0 = 8u;
			if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
			e.WriteU8(c.SP + 25u, unchecked((byte) c.V0));
			if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 25u, c.V0);
			c.RA = 0x801065F4u;
			if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			CastlevaniaChronicles_main.func_80014754(c, m);
			c.V1 = e.ReadU32(c.S2 + 88u);
			if(Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 88u, c.V1);
			if((int) c.V1 >= 0) {
				src = c.V0;
				c.A0 = c.V0 & 63u;
				if(Pgxp.CpuTracking) PgxpCpu.Andi(4, 2, 63, c.A0, src);
			} else {
				src = c.V0;
				c.A0 = c.V0 & 63u;
				if(Pgxp.CpuTracking) PgxpCpu.Andi(4, 2, 63, c.A0, src);
				src = c.V1;
				c.V1 = c.V1 + 255u;
				if(Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 255, c.V1, src);
			}
			src = c.V1;
			c.V0 = (uint) ((int) c.V1 >> 8);
			if(Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 8, c.V0, src);
			src = c.V0;
			c.V0 = c.V0 - 32u;
			if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -32, c.V0, src);
			lhs = c.A0;
			rhs = c.V0;
			c.V0 = lhs + rhs;
			if(Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, lhs, rhs);
			e.WriteU32(c.SP + 16u, c.V0);
			if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
			c.V0 = e.ReadU32(c.S2 + 92u);
			if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 92u, c.V0);
			if((int) c.V0 < 0) {
				src = c.V0;
				c.V0 = c.V0 + 511u;
				if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 511, c.V0, src);
			}
			src = c.V0;
			c.V0 = (uint) ((int) c.V0 >> 9);
			if(Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 9, c.V0, src);
			e.WriteU8(c.SP + 24u, unchecked((byte) c.V0));
			if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 24u, c.V0);
			src = c.SP;
			c.A0 = c.SP + 16u;
			if(Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, src);
			c.RA = 0x8010663Cu;
			if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			CastlevaniaChronicles_main.func_8002921C(c, m);
			return;
		}
		// In the positive case, +100 + 8192 is stored. If that sum is negative, the rounding copy
		// adds 255 (8447 = 8192 + 255), and the quotient by 256 is added to +92.
		if((int) c.V0 >= 0) {
			e.WriteU32(c.S2 + 100u, c.V0);
			if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 100u, c.V0);
		} else {
			e.WriteU32(c.S2 + 100u, c.V0);
			if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 100u, c.V0);
			src = c.A0;
			c.V0 = c.A0 + 8447u;
			if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, 8447, c.V0, src);
		}
		c.V1 = e.ReadU32(c.S2 + 92u);
		if(Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 92u, c.V1);
		src = c.V0;
		c.V0 = (uint) ((int) c.V0 >> 8);
		if(Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, src);
		lhs = c.V1;
		rhs = c.V0;
		c.V1 = lhs + rhs;
		if(Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
		c.V0 = c.V1;
		if(Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
		if((int) c.V1 >= 0) {
			e.WriteU32(c.S2 + 92u, c.V1);
			if(Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S2 + 92u, c.V1);
		} else {
			e.WriteU32(c.S2 + 92u, c.V1);
			if(Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S2 + 92u, c.V1);
			src = c.V1;
			c.V0 = c.V1 + 255u;
			if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 255, c.V0, src);
		}
		src = c.V0;
		c.A0 = (uint) ((int) c.V0 >> 8);
		if(Pgxp.CpuTracking) PgxpCpu.Sra(4, 2, 8, c.A0, src);
		src = c.A0;
		c.V0 = (int) c.A0 < 184 ? 1u : 0;
		if(Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, 184, c.V0, src);
		// Below 184, +136 = ((184 - +92/256) >> 5) + 2; for example, +92 / 256 = 120 gives 64 >> 5
		// = 2 and +136 = 4. At 184 or more, +92 is pinned to 47104, +100, +96, +86 and +136 are
		// cleared, and func_80015C88(3) and func_80019E3C(8) run.
		if(c.V0 != 0u) {
			c.V0 = 184u;
			if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
		} else {
			c.V0 = 184u;
			if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
			c.A0 = 3u;
			if(Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
			src = 0u;
			c.V0 = 47104u;
			if(Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, 47104, c.V0, src);
			e.WriteU32(c.S2 + 92u, c.V0);
			if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 92u, c.V0);
			e.WriteU32(c.S2 + 100u, 0u);
			if(Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S2 + 100u, 0u);
			e.WriteU32(c.S2 + 96u, 0u);
			if(Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S2 + 96u, 0u);
			e.WriteU16(c.S2 + 86u, (ushort) 0);
			if(Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S2 + 86u, 0u);
			e.WriteU32(c.S2 + 136u, 0u);
			if(Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S2 + 136u, 0u);
			c.RA = 0x8010669Cu;
			if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			CastlevaniaChronicles_main.func_80015C88(c, m);
			c.A0 = 8u;
			if(Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
			c.RA = 0x801066A4u;
			if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			CastlevaniaChronicles_main.func_80019E3C(c, m);
			return;
		}
		lhs = c.V0;
		rhs = c.A0;
		c.V0 = lhs - rhs;
		if(Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 4, c.V0, lhs, rhs);
		src = c.V0;
		c.V0 = (uint) ((int) c.V0 >> 5);
		if(Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 5, c.V0, src);
		func_801060A8_StoreCounterPlusTwo(c, e);
	}

	/// <summary>
	/// Fills in record n of the table at base - 22456 + n × 180, where n is the word at 0x80120000
	/// + 6840. +86 is read before func_8010C7C8 runs. When that call returns 3, the stored counter
	/// and +18 are left alone and the old count is used. The step +86 &gt;&gt; 3 selects the
	/// action: 0–3 store it in +136 and clear record n's byte +3, 4–7 and 9 up copy fields into
	/// record n, and 8 clears its byte +3 and +116 and reseeds +86 with 0–31.
	/// </summary>
	private static void func_801060A8_Case801066FC(CpuContext c, IMemory m, PSMemory e) {
		uint src, lhs, rhs;
		c.S0 = e.ReadU16(c.S2 + 86u);
		if(Pgxp.CpuTracking) PgxpCpu.Lh(16, c.S2 + 86u, c.S0);
		c.A0 = c.S2;
		if(Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
		c.RA = 0x80106708u;
		if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
		func_8010C7C8(c, m);
		c.V1 = 3u;
		if(Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
		if(c.V0 == c.V1) {
			src = c.S0;
			c.V0 = c.S0 + 1u;
			if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, 1, c.V0, src);
		} else {
			src = c.S0;
			c.V0 = c.S0 + 1u;
			if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, 1, c.V0, src);
			c.V1 = e.ReadU8(c.S2 + 6u);
			if(Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
			c.S0 = c.V0;
			if(Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
			// +18 becomes 8 when byte +6 is set and -24 (4294967272) when it is clear. +20, +22
			// and +24 get the same -40, 40 and 88 that Body writes.
			if(c.V1 != 0u) {
				e.WriteU16(c.S2 + 86u, unchecked((ushort) c.V0));
				if(Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S2 + 86u, c.V0);
				c.V0 = 8u;
				if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
			} else {
				e.WriteU16(c.S2 + 86u, unchecked((ushort) c.V0));
				if(Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S2 + 86u, c.V0);
				c.V0 = 4294967272u;
				if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
			}
			e.WriteU16(c.S2 + 18u, unchecked((ushort) c.V0));
			if(Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S2 + 18u, c.V0);
			c.V0 = 4294967256u;
			if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
			e.WriteU16(c.S2 + 20u, unchecked((ushort) c.V0));
			if(Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S2 + 20u, c.V0);
			c.V0 = 40u;
			if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
			e.WriteU16(c.S2 + 22u, unchecked((ushort) c.V0));
			if(Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S2 + 22u, c.V0);
			c.V0 = 88u;
			if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
			e.WriteU16(c.S2 + 24u, unchecked((ushort) c.V0));
			if(Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S2 + 24u, c.V0);
		}
		src = c.S0;
		c.V0 = c.S0 & 65535u;
		if(Pgxp.CpuTracking) PgxpCpu.Andi(2, 16, 65535, c.V0, src);
		src = c.V0;
		c.V1 = c.V0 >> 3;
		if(Pgxp.CpuTracking) PgxpCpu.Srl(3, 2, 3, c.V1, src);
		c.V0 = 8u;
		if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
		// The step is compared with 8 before the < 4 test, so step 8 never writes +136 directly;
		// its reseed clears +136 instead.
		if(c.V1 == c.V0) {
			c.A0 = 2147876864u;
			if(Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
		} else {
			c.A0 = 2147876864u;
			if(Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
			src = c.V1;
			c.V0 = c.V1 < 4u ? 1u : 0;
			if(Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, 4, c.V0, src);
			if(c.V0 != 0u) {
				e.WriteU32(c.S2 + 136u, c.V1);
				if(Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S2 + 136u, c.V1);
			} else {
				e.WriteU32(c.S2 + 136u, c.V1);
				if(Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S2 + 136u, c.V1);
				c.V0 = 2147876864u;
				if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
				// n is reread before each field is addressed. The offset is built without a
				// multiply: n × 3, then times 16 minus itself (× 15), then × 4, giving n × 180.
				// For example, n = 2 gives 6, then 96 - 6 = 90, then 360.
				c.A2 = 2148663296u;
				if(Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
				c.V1 = e.ReadU32(c.A2 + 6840u);
				if(Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A2 + 6840u, c.V1);
				src = c.V0;
				c.A1 = c.V0 - 22456u;
				if(Pgxp.CpuTracking) PgxpCpu.Addi(5, 2, -22456, c.A1, src);
				src = c.V1;
				c.V0 = c.V1 << 1;
				if(Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, src);
				lhs = c.V0;
				rhs = c.V1;
				c.V0 = lhs + rhs;
				if(Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
				src = c.V0;
				c.V1 = c.V0 << 4;
				if(Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 4, c.V1, src);
				lhs = c.V1;
				rhs = c.V0;
				c.V1 = lhs - rhs;
				if(Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, lhs, rhs);
				src = c.V1;
				c.V1 = c.V1 << 2;
				if(Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, src);
				// Record n gets +88 and +92 copied from this record, byte +3 = 2, +2 = 255, +16 =
				// 1, +9 copied from this record's +9, and +4 = 1.
				c.V0 = e.ReadU32(c.S2 + 88u);
				if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 88u, c.V0);
				lhs = c.V1;
				rhs = c.A1;
				c.V1 = lhs + rhs;
				if(Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, lhs, rhs);
				e.WriteU32(c.V1 + 88u, c.V0);
				if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 88u, c.V0);
				c.A0 = e.ReadU32(c.S2 + 92u);
				if(Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 92u, c.A0);
				c.V0 = 2u;
				if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
				e.WriteU8(c.V1 + 3u, unchecked((byte) c.V0));
				if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 3u, c.V0);
				c.V0 = e.ReadU32(c.A2 + 6840u);
				if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2 + 6840u, c.V0);
				e.WriteU32(c.V1 + 92u, c.A0);
				if(Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V1 + 92u, c.A0);
				src = c.V0;
				c.V1 = c.V0 << 1;
				if(Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, src);
				lhs = c.V1;
				rhs = c.V0;
				c.V1 = lhs + rhs;
				if(Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
				src = c.V1;
				c.V0 = c.V1 << 4;
				if(Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, src);
				lhs = c.V0;
				rhs = c.V1;
				c.V0 = lhs - rhs;
				if(Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
				src = c.V0;
				c.V0 = c.V0 << 2;
				if(Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, src);
				lhs = c.V0;
				rhs = c.A1;
				c.V0 = lhs + rhs;
				if(Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, lhs, rhs);
				c.V1 = 255u;
				if(Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
				e.WriteU8(c.V0 + 2u, unchecked((byte) c.V1));
				if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 2u, c.V1);
				c.V0 = e.ReadU32(c.A2 + 6840u);
				if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2 + 6840u, c.V0);
				c.A0 = 1u;
				if(Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
				src = c.V0;
				c.V1 = c.V0 << 1;
				if(Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, src);
				lhs = c.V1;
				rhs = c.V0;
				c.V1 = lhs + rhs;
				if(Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
				src = c.V1;
				c.V0 = c.V1 << 4;
				if(Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, src);
				lhs = c.V0;
				rhs = c.V1;
				c.V0 = lhs - rhs;
				if(Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
				src = c.V0;
				c.V0 = c.V0 << 2;
				if(Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, src);
				lhs = c.V0;
				rhs = c.A1;
				c.V0 = lhs + rhs;
				if(Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, lhs, rhs);
				e.WriteU8(c.V0 + 16u, unchecked((byte) c.A0));
				if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 16u, c.A0);
				c.V0 = e.ReadU32(c.A2 + 6840u);
				if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2 + 6840u, c.V0);
				src = c.V0;
				c.V1 = c.V0 << 1;
				if(Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, src);
				lhs = c.V1;
				rhs = c.V0;
				c.V1 = lhs + rhs;
				if(Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
				src = c.V1;
				c.V0 = c.V1 << 4;
				if(Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, src);
				lhs = c.V0;
				rhs = c.V1;
				c.V0 = lhs - rhs;
				if(Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
				src = c.V0;
				c.V0 = c.V0 << 2;
				if(Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, src);
				c.V1 = e.ReadU8(c.S2 + 9u);
				if(Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
				lhs = c.V0;
				rhs = c.A1;
				c.V0 = lhs + rhs;
				if(Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, lhs, rhs);
				e.WriteU8(c.V0 + 9u, unchecked((byte) c.V1));
				if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 9u, c.V1);
				c.V0 = e.ReadU32(c.A2 + 6840u);
				if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2 + 6840u, c.V0);
				src = c.V0;
				c.V1 = c.V0 << 1;
				if(Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, src);
				lhs = c.V1;
				rhs = c.V0;
				c.V1 = lhs + rhs;
				if(Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
				src = c.V1;
				c.V0 = c.V1 << 4;
				if(Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, src);
				lhs = c.V0;
				rhs = c.V1;
				c.V0 = lhs - rhs;
				if(Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
				src = c.V0;
				c.V0 = c.V0 << 2;
				if(Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, src);
				lhs = c.V0;
				rhs = c.A1;
				c.V0 = lhs + rhs;
				if(Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, lhs, rhs);
				e.WriteU8(c.V0 + 4u, unchecked((byte) c.A0));
				if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 4u, c.A0);
				c.V0 = e.ReadU8(c.S2 + 6u);
				if(Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
				// The four halfwords at record n + 18 are written only at steps 5 and 6, with the
				// first value chosen by byte +6. Step 5 writes (90, -16, 40, 40) when +6 is set
				// and (-106, -16, 40, 40) when it is clear. Step 6 writes (70 or -66, 24, 19, 19)
				// through StoreRect. +136 is reread after the step-5 write and is still 5, so only
				// one set is written per call.
				if(c.V0 != 0u) {
					c.V0 = 5u;
					if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
					c.V1 = e.ReadU32(c.S2 + 136u);
					if(Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 136u, c.V1);
					if(c.V1 != c.V0) {
						c.V0 = 6u;
						if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
					} else {
						c.V0 = 6u;
						if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
						c.V1 = e.ReadU32(c.A2 + 6840u);
						if(Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A2 + 6840u, c.V1);
						src = c.A1;
						c.A0 = c.A1 + 18u;
						if(Pgxp.CpuTracking) PgxpCpu.Addi(4, 5, 18, c.A0, src);
						src = c.V1;
						c.V0 = c.V1 << 1;
						if(Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, src);
						lhs = c.V0;
						rhs = c.V1;
						c.V0 = lhs + rhs;
						if(Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
						src = c.V0;
						c.V1 = c.V0 << 4;
						if(Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 4, c.V1, src);
						lhs = c.V1;
						rhs = c.V0;
						c.V1 = lhs - rhs;
						if(Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, lhs, rhs);
						src = c.V1;
						c.V1 = c.V1 << 2;
						if(Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, src);
						lhs = c.V1;
						rhs = c.A0;
						c.V1 = lhs + rhs;
						if(Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, lhs, rhs);
						c.V0 = 90u;
						if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
						e.WriteU16(c.V1, unchecked((ushort) c.V0));
						if(Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1, c.V0);
						c.V0 = 4294967280u;
						if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
						e.WriteU16(c.V1 + 2u, unchecked((ushort) c.V0));
						if(Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 2u, c.V0);
						c.V0 = 40u;
						if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
						e.WriteU16(c.V1 + 4u, unchecked((ushort) c.V0));
						if(Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 4u, c.V0);
						e.WriteU16(c.V1 + 6u, unchecked((ushort) c.V0));
						if(Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 6u, c.V0);
						c.V1 = e.ReadU32(c.S2 + 136u);
						if(Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 136u, c.V1);
						c.V0 = 6u;
						if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
					}
					// Steps other than 6 end here, including step 5 after its write.
					if(c.V1 != c.V0) return;
					c.V1 = e.ReadU32(c.A2 + 6840u);
					if(Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A2 + 6840u, c.V1);
					src = c.A1;
					c.A0 = c.A1 + 18u;
					if(Pgxp.CpuTracking) PgxpCpu.Addi(4, 5, 18, c.A0, src);
					src = c.V1;
					c.V0 = c.V1 << 1;
					if(Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, src);
					lhs = c.V0;
					rhs = c.V1;
					c.V0 = lhs + rhs;
					if(Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
					src = c.V0;
					c.V1 = c.V0 << 4;
					if(Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 4, c.V1, src);
					lhs = c.V1;
					rhs = c.V0;
					c.V1 = lhs - rhs;
					if(Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, lhs, rhs);
					src = c.V1;
					c.V1 = c.V1 << 2;
					if(Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, src);
					lhs = c.V1;
					rhs = c.A0;
					c.V1 = lhs + rhs;
					if(Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, lhs, rhs);
					c.V0 = 70u;
					if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
				} else {
					c.V0 = 5u;
					if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
					c.V1 = e.ReadU32(c.S2 + 136u);
					if(Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 136u, c.V1);
					if(c.V1 != c.V0) {
						c.V0 = 6u;
						if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
					} else {
						c.V0 = 6u;
						if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
						c.V1 = e.ReadU32(c.A2 + 6840u);
						if(Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A2 + 6840u, c.V1);
						src = c.A1;
						c.A0 = c.A1 + 18u;
						if(Pgxp.CpuTracking) PgxpCpu.Addi(4, 5, 18, c.A0, src);
						src = c.V1;
						c.V0 = c.V1 << 1;
						if(Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, src);
						lhs = c.V0;
						rhs = c.V1;
						c.V0 = lhs + rhs;
						if(Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
						src = c.V0;
						c.V1 = c.V0 << 4;
						if(Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 4, c.V1, src);
						lhs = c.V1;
						rhs = c.V0;
						c.V1 = lhs - rhs;
						if(Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, lhs, rhs);
						src = c.V1;
						c.V1 = c.V1 << 2;
						if(Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, src);
						lhs = c.V1;
						rhs = c.A0;
						c.V1 = lhs + rhs;
						if(Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, lhs, rhs);
						c.V0 = 4294967190u;
						if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
						e.WriteU16(c.V1, unchecked((ushort) c.V0));
						if(Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1, c.V0);
						c.V0 = 4294967280u;
						if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
						e.WriteU16(c.V1 + 2u, unchecked((ushort) c.V0));
						if(Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 2u, c.V0);
						c.V0 = 40u;
						if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
						e.WriteU16(c.V1 + 4u, unchecked((ushort) c.V0));
						if(Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 4u, c.V0);
						e.WriteU16(c.V1 + 6u, unchecked((ushort) c.V0));
						if(Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 6u, c.V0);
						c.V1 = e.ReadU32(c.S2 + 136u);
						if(Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 136u, c.V1);
						c.V0 = 6u;
						if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
					}
					if(c.V1 != c.V0) return;
					c.V1 = e.ReadU32(c.A2 + 6840u);
					if(Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A2 + 6840u, c.V1);
					src = c.A1;
					c.A0 = c.A1 + 18u;
					if(Pgxp.CpuTracking) PgxpCpu.Addi(4, 5, 18, c.A0, src);
					src = c.V1;
					c.V0 = c.V1 << 1;
					if(Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, src);
					lhs = c.V0;
					rhs = c.V1;
					c.V0 = lhs + rhs;
					if(Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
					src = c.V0;
					c.V1 = c.V0 << 4;
					if(Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 4, c.V1, src);
					lhs = c.V1;
					rhs = c.V0;
					c.V1 = lhs - rhs;
					if(Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, lhs, rhs);
					src = c.V1;
					c.V1 = c.V1 << 2;
					if(Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, src);
					lhs = c.V1;
					rhs = c.A0;
					c.V1 = lhs + rhs;
					if(Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, lhs, rhs);
					c.V0 = 4294967230u;
					if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
				}
				func_801060A8_StoreRect(c, e);
				return;
			}
			// Steps 0–3: +136 already holds the step, and byte +3 of record n is cleared.
			c.V0 = 2148663296u;
			if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
			uint address2 = c.V0 + 6840u;
			c.V0 = e.ReadU32(address2);
			if(Pgxp.CpuTracking) PgxpCpu.Lw(2, address2, c.V0);
			src = c.A0;
			c.A0 = c.A0 - 22456u;
			if(Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -22456, c.A0, src);
			src = c.V0;
			c.V1 = c.V0 << 1;
			if(Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, src);
			lhs = c.V1;
			rhs = c.V0;
			c.V1 = lhs + rhs;
			if(Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
			src = c.V1;
			c.V0 = c.V1 << 4;
			if(Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, src);
			lhs = c.V0;
			rhs = c.V1;
			c.V0 = lhs - rhs;
			if(Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
			src = c.V0;
			c.V0 = c.V0 << 2;
			if(Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, src);
			lhs = c.V0;
			rhs = c.A0;
			c.V0 = lhs + rhs;
			if(Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, lhs, rhs);
			e.WriteU8(c.V0 + 3u, (byte) 0);
			if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 3u, 0u);
			return;
		}
		// Step 8: byte +3 of record n is cleared, +116 is set to 0, and +86 is reseeded with
		// func_80014754 & 31 (0–31).
		c.V0 = 2148663296u;
		if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
		uint address3 = c.V0 + 6840u;
		c.V0 = e.ReadU32(address3);
		if(Pgxp.CpuTracking) PgxpCpu.Lw(2, address3, c.V0);
		src = c.A0;
		c.A0 = c.A0 - 22456u;
		if(Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -22456, c.A0, src);
		src = c.V0;
		c.V1 = c.V0 << 1;
		if(Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, src);
		lhs = c.V1;
		rhs = c.V0;
		c.V1 = lhs + rhs;
		if(Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
		src = c.V1;
		c.V0 = c.V1 << 4;
		if(Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, src);
		lhs = c.V0;
		rhs = c.V1;
		c.V0 = lhs - rhs;
		if(Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
		src = c.V0;
		c.V0 = c.V0 << 2;
		if(Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, src);
		lhs = c.V0;
		rhs = c.A0;
		c.V0 = lhs + rhs;
		if(Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, lhs, rhs);
		e.WriteU8(c.V0 + 3u, (byte) 0);
		if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 3u, 0u);
		e.WriteU32(c.S2 + 116u, 0u);
		if(Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S2 + 116u, 0u);
		c.RA = 0x801069CCu;
		if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
		CastlevaniaChronicles_main.func_80014754(c, m);
		src = c.V0;
		c.V0 = c.V0 & 31u;
		if(Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 31, c.V0, src);
		func_801060A8_StoreTimerResetCounter(c, e);
	}

	/// <summary>
	/// Requests new records through func_8002921C as +86 rises. The step is +86 &gt;&gt; 3. Until
	/// it reaches 5, +140 is set to step | 3. On counter values that are at least 20 and multiples
	/// of 4, a record is requested and, unless func_8002921C returns -1, filled in at base - 22456
	/// + index × 180 from this record. Step 5 clears +140 and +116 and reseeds +86 with a value
	/// from 8 to 23.
	/// </summary>
	private static void func_801060A8_Case801069D4(CpuContext c, IMemory m, PSMemory e) {
		uint src, lhs, rhs;
		c.S0 = e.ReadU16(c.S2 + 86u);
		if(Pgxp.CpuTracking) PgxpCpu.Lh(16, c.S2 + 86u, c.S0);
		c.A0 = c.S2;
		if(Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
		c.RA = 0x801069E0u;
		if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
		func_8010C7C8(c, m);
		// S4 holds 3 for both func_8010C7C8 checks and is later written into the new record's byte
		// +3.
		c.S4 = 3u;
		if(Pgxp.CpuTracking) PgxpCpu.Const(20, c.S4);
		if(c.V0 == c.S4) {
			src = c.S0;
			c.V0 = c.S0 + 1u;
			if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, 1, c.V0, src);
		} else {
			src = c.S0;
			c.V0 = c.S0 + 1u;
			if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, 1, c.V0, src);
			c.S0 = c.V0;
			if(Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
			e.WriteU16(c.S2 + 86u, unchecked((ushort) c.V0));
			if(Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S2 + 86u, c.V0);
		}
		src = c.S0;
		c.V0 = c.S0 & 65535u;
		if(Pgxp.CpuTracking) PgxpCpu.Andi(2, 16, 65535, c.V0, src);
		src = c.V0;
		c.V1 = c.V0 >> 3;
		if(Pgxp.CpuTracking) PgxpCpu.Srl(3, 2, 3, c.V1, src);
		c.V0 = 5u;
		if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
		if(c.V1 == c.V0) {
			src = c.V1;
			c.V0 = c.V1 | 3u;
			if(Pgxp.CpuTracking) PgxpCpu.Ori(2, 3, 3, c.V0, src);
		} else {
			src = c.V1;
			// +140 gets step | 3; for example, step 2 gives 3 and step 4 gives 7.
			c.V0 = c.V1 | 3u;
			if(Pgxp.CpuTracking) PgxpCpu.Ori(2, 3, 3, c.V0, src);
			// The counter is reread from memory, so after a result of 3 above, the unincremented
			// value is tested. As the counter rises by one per call, the request runs at 20, 24,
			// 28, 32 and 36; 40 is step 5.
			c.S0 = e.ReadU16(c.S2 + 86u);
			if(Pgxp.CpuTracking) PgxpCpu.Lh(16, c.S2 + 86u, c.S0);
			e.WriteU32(c.S2 + 140u, c.V0);
			if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 140u, c.V0);
			src = c.S0;
			c.V0 = c.S0 < 20u ? 1u : 0;
			if(Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 16, 20, c.V0, src);
			if(c.V0 != 0u) {
				src = c.S0;
				c.V0 = c.S0 & 3u;
				if(Pgxp.CpuTracking) PgxpCpu.Andi(2, 16, 3, c.V0, src);
				return;
			}
			src = c.S0;
			c.V0 = c.S0 & 3u;
			if(Pgxp.CpuTracking) PgxpCpu.Andi(2, 16, 3, c.V0, src);
			if(c.V0 != 0u) return;
			c.A0 = c.S2;
			if(Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
			c.RA = 0x80106A2Cu;
			if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			// func_8010C7C8 is checked again right before the request, and a result of 3 skips it.
			func_8010C7C8(c, m);
			if(c.V0 == c.S4) {
				c.V0 = 168u;
				if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
				return;
			}
			// SP+20 gets 168 and SP+25 gets 10, and S0 keeps the 10 for the new record's byte +5.
			// func_8002921C's result is used as a table index, and -1 (uint.MaxValue) ends the
			// handler with nothing written.
			c.V0 = 168u;
			if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
			src = c.SP;
			c.A0 = c.SP + 16u;
			if(Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, src);
			c.S0 = 10u;
			if(Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
			e.WriteU32(c.SP + 20u, c.V0);
			if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20u, c.V0);
			e.WriteU8(c.SP + 25u, unchecked((byte) c.S0));
			if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 25u, c.S0);
			c.RA = 0x80106A48u;
			if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			CastlevaniaChronicles_main.func_8002921C(c, m);
			c.S3 = c.V0;
			if(Pgxp.CpuTracking) PgxpCpu.Move(19, 2, c.S3);
			c.V0 = uint.MaxValue;
			if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
			if(c.S3 == c.V0) {
				src = c.S3;
				c.V1 = c.S3 << 1;
				if(Pgxp.CpuTracking) PgxpCpu.Sll(3, 19, 1, c.V1, src);
				return;
			}
			// The new record's address is base - 22456 + S3 × 180, built with the same × 3, × 15,
			// × 4 sequence used in Case801066FC.
			src = c.S3;
			c.V1 = c.S3 << 1;
			if(Pgxp.CpuTracking) PgxpCpu.Sll(3, 19, 1, c.V1, src);
			c.A0 = 2147876864u;
			if(Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
			src = c.A0;
			c.A0 = c.A0 - 22456u;
			if(Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -22456, c.A0, src);
			lhs = c.V1;
			rhs = c.S3;
			c.V1 = lhs + rhs;
			if(Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 19, c.V1, lhs, rhs);
			src = c.V1;
			c.V0 = c.V1 << 4;
			if(Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, src);
			lhs = c.V0;
			rhs = c.V1;
			c.V0 = lhs - rhs;
			if(Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
			src = c.V0;
			c.V0 = c.V0 << 2;
			if(Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, src);
			lhs = c.V0;
			rhs = c.A0;
			c.S1 = lhs + rhs;
			if(Pgxp.CpuTracking) PgxpCpu.Add(17, 2, 4, c.S1, lhs, rhs);
			c.V0 = 1u;
			if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
			// New record: +5 = 10, +3 = 3, +2 = 1, +88 copied, and +92 set to this record's +92 -
			// 8192.
			e.WriteU8(c.S1 + 5u, unchecked((byte) c.S0));
			if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 5u, c.S0);
			e.WriteU8(c.S1 + 3u, unchecked((byte) c.S4));
			if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 3u, c.S4);
			e.WriteU8(c.S1 + 2u, unchecked((byte) c.V0));
			if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 2u, c.V0);
			c.V0 = e.ReadU32(c.S2 + 88u);
			if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 88u, c.V0);
			e.WriteU32(c.S1 + 88u, c.V0);
			if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 88u, c.V0);
			c.V0 = e.ReadU32(c.S2 + 92u);
			if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 92u, c.V0);
			// +156 serves as a scratch slot. It is set to 0x20000 (131072), ORed with the low 16
			// bits of func_80014754's result, and copied into the new record's +100; the same is
			// repeated for +96. For example, a result of 0x1234 gives 0x21234. +156 ends holding
			// the second value.
			c.S0 = 131072u;
			if(Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
			src = c.V0;
			c.V0 = c.V0 - 8192u;
			if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -8192, c.V0, src);
			e.WriteU32(c.S1 + 92u, c.V0);
			if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 92u, c.V0);
			e.WriteU32(c.S2 + 156u, c.S0);
			if(Pgxp.CpuTracking) PgxpCpu.Sw(16, c.S2 + 156u, c.S0);
			c.RA = 0x80106AA8u;
			if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			CastlevaniaChronicles_main.func_80014754(c, m);
			c.V1 = e.ReadU32(c.S2 + 156u);
			if(Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 156u, c.V1);
			src = c.V0;
			c.V0 = c.V0 & 65535u;
			if(Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 65535, c.V0, src);
			lhs = c.V1;
			rhs = c.V0;
			c.V1 = lhs | rhs;
			if(Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, lhs, rhs);
			e.WriteU32(c.S2 + 156u, c.V1);
			if(Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S2 + 156u, c.V1);
			e.WriteU32(c.S1 + 100u, c.V1);
			if(Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 100u, c.V1);
			e.WriteU32(c.S2 + 156u, c.S0);
			if(Pgxp.CpuTracking) PgxpCpu.Sw(16, c.S2 + 156u, c.S0);
			c.RA = 0x80106AC4u;
			if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			CastlevaniaChronicles_main.func_80014754(c, m);
			c.V1 = e.ReadU32(c.S2 + 156u);
			if(Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 156u, c.V1);
			src = c.V0;
			c.V0 = c.V0 & 65535u;
			if(Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 65535, c.V0, src);
			lhs = c.V1;
			rhs = c.V0;
			c.V1 = lhs | rhs;
			if(Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, lhs, rhs);
			e.WriteU32(c.S2 + 156u, c.V1);
			if(Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S2 + 156u, c.V1);
			e.WriteU32(c.S1 + 96u, c.V1);
			if(Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 96u, c.V1);
			// Byte +6 is copied from this record. A value of 1 adds 4096 to the new +88; any other
			// value negates the new +96 instead.
			e.WriteU8(c.S1 + 9u, (byte) 0);
			if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 9u, 0u);
			c.V0 = e.ReadU8(c.S2 + 6u);
			if(Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
			c.V1 = 1u;
			if(Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
			e.WriteU8(c.S1 + 6u, unchecked((byte) c.V0));
			if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 6u, c.V0);
			src = c.V0;
			c.V0 = c.V0 & 255u;
			if(Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 255, c.V0, src);
			if(c.V0 == c.V1) {
				c.V0 = e.ReadU32(c.S1 + 88u);
				if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 88u, c.V0);
				src = c.V0;
				c.V0 = c.V0 + 4096u;
				if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 4096, c.V0, src);
				e.WriteU32(c.S1 + 88u, c.V0);
				if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 88u, c.V0);
			} else {
				c.V0 = e.ReadU32(c.S1 + 96u);
				if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 96u, c.V0);
				lhs = 0u;
				rhs = c.V0;
				c.V0 = lhs - rhs;
				if(Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, lhs, rhs);
				e.WriteU32(c.S1 + 96u, c.V0);
				if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 96u, c.V0);
			}
			// The address is recomputed from S3 because V0 and V1 were reused; the new record's
			// +86 is cleared, and func_80015C88 is called with 4.
			c.A0 = 2147876864u;
			if(Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
			src = c.A0;
			c.A0 = c.A0 - 22456u;
			if(Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -22456, c.A0, src);
			src = c.S3;
			c.V1 = c.S3 << 1;
			if(Pgxp.CpuTracking) PgxpCpu.Sll(3, 19, 1, c.V1, src);
			lhs = c.V1;
			rhs = c.S3;
			c.V1 = lhs + rhs;
			if(Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 19, c.V1, lhs, rhs);
			src = c.V1;
			c.V0 = c.V1 << 4;
			if(Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, src);
			lhs = c.V0;
			rhs = c.V1;
			c.V0 = lhs - rhs;
			if(Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
			src = c.V0;
			c.V0 = c.V0 << 2;
			if(Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, src);
			lhs = c.V0;
			rhs = c.A0;
			c.V0 = lhs + rhs;
			if(Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, lhs, rhs);
			e.WriteU16(c.V0 + 86u, (ushort) 0);
			if(Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 + 86u, 0u);
			c.A0 = 4u;
			if(Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
			c.RA = 0x80106B44u;
			if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			CastlevaniaChronicles_main.func_80015C88(c, m);
			return;
		}
		// Step 5: +140 and +116 are cleared, and +86 becomes (func_80014754 & 15) + 8, from 8 to
		// 23, with +136 cleared.
		e.WriteU32(c.S2 + 140u, 0u);
		if(Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S2 + 140u, 0u);
		e.WriteU32(c.S2 + 116u, 0u);
		if(Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S2 + 116u, 0u);
		c.RA = 0x80106B58u;
		if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
		CastlevaniaChronicles_main.func_80014754(c, m);
		src = c.V0;
		c.V0 = c.V0 & 15u;
		if(Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 15, c.V0, src);
		src = c.V0;
		c.V0 = c.V0 + 8u;
		if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 8, c.V0, src);
		func_801060A8_StoreTimerResetCounter(c, e);
	}

	/// <summary>
	/// Shared tail for a move to the state in V0, which is 4 at both callers: it writes +116 and
	/// clears the +86 counter and +132.
	/// </summary>
	private static void func_801060A8_StoreStateResetTimers(CpuContext c, PSMemory e) {
		e.WriteU32(c.S2 + 116u, c.V0);
		if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 116u, c.V0);
		e.WriteU16(c.S2 + 86u, (ushort) 0);
		if(Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S2 + 86u, 0u);
		e.WriteU32(c.S2 + 132u, 0u);
		if(Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S2 + 132u, 0u);
	}

	/// <summary>
	/// Reseeds the +86 counter with V0's low 16 bits and clears +136. Every caller has just cleared
	/// +116 and derived V0 from a func_80014754 result.
	/// </summary>
	private static void func_801060A8_StoreTimerResetCounter(CpuContext c, PSMemory e) {
		e.WriteU16(c.S2 + 86u, unchecked((ushort) c.V0));
		if(Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S2 + 86u, c.V0);
		e.WriteU32(c.S2 + 136u, 0u);
		if(Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S2 + 136u, 0u);
	}

	/// <summary>
	/// Writes V0 to +136; both callers pass 11.
	/// </summary>
	private static void func_801060A8_StoreCounter(CpuContext c, PSMemory e) {
		e.WriteU32(c.S2 + 136u, c.V0);
		if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 136u, c.V0);
	}

	/// <summary>
	/// Writes V0 + 2 to +136. Both callers pass a non-negative step derived from a counter or a
	/// distance, so the stored value is at least 2.
	/// </summary>
	private static void func_801060A8_StoreCounterPlusTwo(CpuContext c, PSMemory e) {
		uint src = c.V0;
		c.V0 = c.V0 + 2u;
		if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 2, c.V0, src);
		e.WriteU32(c.S2 + 136u, c.V0);
		if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 136u, c.V0);
	}

	/// <summary>
	/// Writes four halfwords at V1: first the caller's V0 (70 or -66), then 24, 19 and 19. V1 must
	/// already point at record n + 18.
	/// </summary>
	private static void func_801060A8_StoreRect(CpuContext c, PSMemory e) {
		e.WriteU16(c.V1, unchecked((ushort) c.V0));
		if(Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1, c.V0);
		c.V0 = 24u;
		if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
		e.WriteU16(c.V1 + 2u, unchecked((ushort) c.V0));
		if(Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 2u, c.V0);
		c.V0 = 19u;
		if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
		e.WriteU16(c.V1 + 4u, unchecked((ushort) c.V0));
		if(Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 4u, c.V0);
		e.WriteU16(c.V1 + 6u, unchecked((ushort) c.V0));
		if(Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 6u, c.V0);
	}
}
