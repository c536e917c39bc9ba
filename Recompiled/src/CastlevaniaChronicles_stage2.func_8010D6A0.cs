/*
 * Walks 84 consecutive 180-byte records starting at the second argument. For each record whose
 * byte at offset 4 equals 1, it dispatches on the record's byte at offset 1, handing the first
 * argument and the record address to one handler. Type values 15, 36, 43, 56, 130 and 156 each
 * call a single routine. Value 129 instead uses the record's halfword at offset 14 to pick a byte
 * from a 14-byte table, patches a 564-byte-stride entry, sorts it with GsSortFastBg and then makes
 * two more calls. Any other type or status value is skipped, and S0–S4 and RA are kept in a
 * 56-byte stack frame for the whole walk.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static Recompiled.CastlevaniaChronicles_main;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage2 {
	#pragma warning disable CS8600, CS8601, CS8602, CS8604, CS8618, CS8625
	/// <summary>
	/// Takes A0, which is forwarded unchanged to the handlers and to GsSortFastBg, and A1, the
	/// address of the first of 84 records of 180 bytes each.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)] public static void func_8010D6A0_stage2(CpuContext c, IMemory m) { var r = (PSMemory) m;
		uint tmp_0 = c.SP;
		// The 56-byte frame holds the 14-byte table copy at SP+16..SP+29 and the saved S0–S4 and
		// RA at SP+32..SP+52; its size must match the release at the end.
		c.SP -= 56u;
		if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short) (-56), c.SP, tmp_0); }
		// Each PgxpCpu call repeats the preceding register or memory operation for precision
		// tracking when Pgxp.CpuTracking is set; loads of bytes and unaligned words call
		// Invalidate instead.
		r.WriteU32(c.SP + 36u, c.S1);
		if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 36u, c.S1); }
		// S1 keeps the first argument across the handler calls, since A0 and A1 are reloaded
		// before each call.
		c.S1 = c.A0;
		if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 4, c.S1); }
		r.WriteU32(c.SP + 32u, c.S0);
		if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 32u, c.S0); }
		c.S0 = c.A1;
		if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 5, c.S0); }
		r.WriteU32(c.SP + 44u, c.S3);
		if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 44u, c.S3); }
		// S3 counts records from 0; the loop stops once it reaches 84.
		c.S3 = 0u;
		if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 0, c.S3); }
		c.V0 = 2148663296u;
		if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
		r.WriteU32(c.SP + 48u, c.S4);
		if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, c.SP + 48u, c.S4); }
		uint tmp_1 = c.V0;
		// S4 is the base of the 564-byte-stride array used only by the type-129 path (0x80120000
		// minus 5232).
		c.S4 = c.V0 - 5232u;
		if (Pgxp.CpuTracking) { PgxpCpu.Addi(20, 2, (short) (-5232), c.S4, tmp_1); }
		r.WriteU32(c.SP + 40u, c.S2);
		if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 40u, c.S2); }
		uint tmp_2 = c.S0;
		// S2 runs 14 bytes ahead of the record pointer S0, so S2-10, S2-13 and S2 address record
		// offsets 4, 1 and 14.
		c.S2 = c.S0 + 14u;
		if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 16, (short) 14, c.S2, tmp_2); }
		r.WriteU32(c.SP + 52u, c.RA);
		if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 52u, c.RA); }
		while(true) {
			// Interrupts are polled once per record, inside the loop, so they can be serviced
			// between records.
			Interrupts.Poll(c, m);
			// Status byte at record offset 4; only the value 1 leads to a dispatch.
			c.V1 = r.ReadU8(c.S2 - 10u);
			if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
			c.V0 = 1u;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
			if (c.V1 != c.V0) {
				c.V0 = 56u;
				if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
			} else {
				c.V0 = 56u;
				if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
				// Type byte at record offset 1. The comparisons against 57, 131 and 37 split the
				// values into ranges like a binary search, and each type is tested by equality
				// only inside its range; for example, 43 fails 56, is below 57, fails 36, is not
				// below 37, and matches 43.
				c.V1 = r.ReadU8(c.S2 - 13u);
				if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
				if (c.V1 == c.V0) {
					uint tmp_3 = c.V1;
					c.V0 = (uint) ((int) c.V1 < 57 ? 1 : 0);
					if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, (short) 57, c.V0, tmp_3); }
					c.A0 = c.S1;
					if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
					c.A1 = c.S0;
					if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 16, c.A1); }
					// RA is loaded with the guest return address the callee would see on hardware;
					// control still comes back here through the C# call.
					c.RA = 2148587436u;
					if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
					// Each type handler receives the first argument in A0 and the current record
					// address in A1.
					func_8010B200(c, m);
				} else {
					uint tmp_4 = c.V1;
					c.V0 = (uint) ((int) c.V1 < 57 ? 1 : 0);
					if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, (short) 57, c.V0, tmp_4); }
					if (c.V0 == 0u) {
						c.V0 = 36u;
						if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
						c.V0 = 130u;
						if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
						if (c.V1 == c.V0) {
							uint tmp_5 = c.V1;
							c.V0 = (uint) ((int) c.V1 < 131 ? 1 : 0);
							if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, (short) 131, c.V0, tmp_5); }
							c.A0 = c.S1;
							if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
							c.A1 = c.S0;
							if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 16, c.A1); }
							c.RA = 2148587416u;
							if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
							func_8010A858(c, m);
						} else {
							uint tmp_6 = c.V1;
							c.V0 = (uint) ((int) c.V1 < 131 ? 1 : 0);
							if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, (short) 131, c.V0, tmp_6); }
							if (c.V0 == 0u) {
								c.V0 = 129u;
								if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
								c.V0 = 156u;
								if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
								if (c.V1 == c.V0) {
									c.A0 = c.S1;
									if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
									c.A1 = c.S0;
									if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 16, c.A1); }
									c.RA = 2148587716u;
									if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
									func_8010C264(c, m);
								} else {
									c.A0 = c.S1;
									if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
								}
							} else {
								c.V0 = 129u;
								if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
								if (c.V1 == c.V0) {
									// Type 129: A0 gets the upper half of a multiply constant that
									// the OR further down completes.
									c.A0 = 954400768u;
									if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
									c.V0 = 2148532224u;
									if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
									uint tmp_7 = c.V0;
									// T2 points at 14 bytes of static data; the left/right word
									// load pairs read its first 12 bytes into A3, T0 and T1
									// without needing alignment.
									c.T2 = c.V0 + 3128u;
									if (Pgxp.CpuTracking) { PgxpCpu.Addi(10, 2, (short) 3128, c.T2, tmp_7); }
									c.A3 = r.ReadWordLeft(c.A3, c.T2 + 3u);
									if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(7); }
									c.A3 = r.ReadWordRight(c.A3, c.T2);
									if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(7); }
									c.T0 = r.ReadWordLeft(c.T0, c.T2 + 7u);
									if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(8); }
									c.T0 = r.ReadWordRight(c.T0, c.T2 + 4u);
									if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(8); }
									c.T1 = r.ReadWordLeft(c.T1, c.T2 + 11u);
									if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(9); }
									c.T1 = r.ReadWordRight(c.T1, c.T2 + 8u);
									if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(9); }
									// The 12 bytes are stored to SP+16..SP+27 and the next two
									// bytes to SP+28 and SP+29, forming a 14-entry byte table on
									// the stack.
									r.WriteWordLeft(c.SP + 19u, c.A3);
									if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 19u, c.A3); }
									r.WriteWordRight(c.SP + 16u, c.A3);
									if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 16u, c.A3); }
									r.WriteWordLeft(c.SP + 23u, c.T0);
									if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 23u, c.T0); }
									r.WriteWordRight(c.SP + 20u, c.T0);
									if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 20u, c.T0); }
									r.WriteWordLeft(c.SP + 27u, c.T1);
									if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 27u, c.T1); }
									r.WriteWordRight(c.SP + 24u, c.T1);
									if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 24u, c.T1); }
									c.A3 = (uint) (int) (sbyte) r.ReadU8(c.T2 + 12u);
									if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(7); }
									c.T0 = (uint) (int) (sbyte) r.ReadU8(c.T2 + 13u);
									if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(8); }
									r.WriteU8(c.SP + 28u, (byte) c.A3);
									if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 28u, c.A3); }
									r.WriteU8(c.SP + 29u, (byte) c.T0);
									if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 29u, c.T0); }
									// Halfword at record offset 14, since S2 is the record plus
									// 14; the shift-left and shift-right pair below sign-extends
									// it.
									c.V1 = r.ReadU16(c.S2);
									if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S2, c.V1); }
									uint tmp_8 = c.A0;
									c.A0 = c.A0 | 36409u;
									if (Pgxp.CpuTracking) { PgxpCpu.Ori(4, 4, (ushort) 36409, c.A0, tmp_8); }
									uint tmp_9 = c.V1;
									c.V1 = c.V1 << 16;
									if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 16, c.V1, tmp_9); }
									uint tmp_10 = c.V1;
									c.V0 = (uint) ((int) c.V1 >> 16);
									if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 3, 16, c.V0, tmp_10); }
									uint tmp_11 = c.V0;
									uint tmp_12 = c.A0;
									// The high word of this product, shifted right by 1 and
									// corrected by the sign bit, gives the halfword divided by 9
									// toward zero; for 200, HI is 44 and the quotient is 22.
									long tmp_13 = (long) (int) tmp_11 * (long) (int) tmp_12;
									c.LO = (uint) tmp_13;
									c.HI = (uint) (tmp_13 >> 32);
									if (Pgxp.CpuTracking) { PgxpCpu.Mult(2, 4, c.HI, c.LO, tmp_11, tmp_12, true); }
									c.A1 = 2454257664u;
									if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
									uint tmp_14 = c.A1;
									c.A1 = c.A1 | 9363u;
									if (Pgxp.CpuTracking) { PgxpCpu.Ori(5, 5, (ushort) 9363, c.A1, tmp_14); }
									uint tmp_15 = c.V1;
									c.V1 = (uint) ((int) c.V1 >> 31);
									if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 31, c.V1, tmp_15); }
									c.A3 = c.HI;
									if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(7, c.A3, c.HI); }
									uint tmp_16 = c.A3;
									c.V0 = (uint) ((int) c.A3 >> 1);
									if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 7, 1, c.V0, tmp_16); }
									uint tmp_17 = c.V0;
									uint tmp_18 = c.V1;
									c.V0 = tmp_17 - tmp_18;
									if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, tmp_17, tmp_18); }
									uint tmp_19 = c.V0;
									c.V0 = c.V0 << 16;
									if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 16, c.V0, tmp_19); }
									uint tmp_20 = c.V0;
									c.A0 = (uint) ((int) c.V0 >> 16);
									if (Pgxp.CpuTracking) { PgxpCpu.Sra(4, 2, 16, c.A0, tmp_20); }
									uint tmp_21 = c.A0;
									uint tmp_22 = c.A1;
									// A second multiply-high, added to the dividend, shifted right
									// by 3 and sign-corrected, divides the quotient by 14; for 22
									// that gives 1.
									long tmp_23 = (long) (int) tmp_21 * (long) (int) tmp_22;
									c.LO = (uint) tmp_23;
									c.HI = (uint) (tmp_23 >> 32);
									if (Pgxp.CpuTracking) { PgxpCpu.Mult(4, 5, c.HI, c.LO, tmp_21, tmp_22, true); }
									// A2 keeps this 13 until the GsSortFastBg call, where it is
									// the third argument.
									c.A2 = 13u;
									if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
									uint tmp_24 = c.V0;
									c.V0 = (uint) ((int) c.V0 >> 31);
									if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 31, c.V0, tmp_24); }
									c.A3 = c.HI;
									if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(7, c.A3, c.HI); }
									uint tmp_25 = c.A3;
									uint tmp_26 = c.A0;
									c.V1 = tmp_25 + tmp_26;
									if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 7, 4, c.V1, tmp_25, tmp_26); }
									uint tmp_27 = c.V1;
									c.V1 = (uint) ((int) c.V1 >> 3);
									if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 3, c.V1, tmp_27); }
									uint tmp_28 = c.V1;
									uint tmp_29 = c.V0;
									c.V1 = tmp_28 - tmp_29;
									if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, tmp_28, tmp_29); }
									uint tmp_30 = c.V1;
									// Multiplying that result by 14 and subtracting it leaves the
									// remainder: 22 minus 14 is 8, so a non-negative halfword
									// yields an index in 0..13.
									c.V0 = c.V1 << 3;
									if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 3, c.V0, tmp_30); }
									uint tmp_31 = c.V0;
									uint tmp_32 = c.V1;
									c.V0 = tmp_31 - tmp_32;
									if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, tmp_31, tmp_32); }
									uint tmp_33 = c.V0;
									c.V0 = c.V0 << 1;
									if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 1, c.V0, tmp_33); }
									uint tmp_34 = c.A0;
									uint tmp_35 = c.V0;
									c.A0 = tmp_34 - tmp_35;
									if (Pgxp.CpuTracking) { PgxpCpu.Sub(4, 4, 2, c.A0, tmp_34, tmp_35); }
									uint tmp_36 = c.A0;
									c.A0 = c.A0 << 16;
									if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 16, c.A0, tmp_36); }
									uint tmp_37 = c.A0;
									c.A0 = (uint) ((int) c.A0 >> 16);
									if (Pgxp.CpuTracking) { PgxpCpu.Sra(4, 4, 16, c.A0, tmp_37); }
									uint tmp_38 = c.SP;
									uint tmp_39 = c.A0;
									c.V0 = tmp_38 + tmp_39;
									if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 29, 4, c.V0, tmp_38, tmp_39); }
									// Reads the table byte at the index from the stack copy; index
									// 8 reads SP+24.
									c.V0 = r.ReadU8(c.V0 + 16u);
									if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
									c.A1 = c.S1;
									if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 17, c.A1); }
									uint tmp_40 = c.V0;
									// The shift-and-add chain computes 564 times the table byte b
									// through 9b, 36b, 35b, 140b, 141b and 564b; for b = 2 the
									// offset is 1128.
									c.A0 = c.V0 << 3;
									if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 2, 3, c.A0, tmp_40); }
									uint tmp_41 = c.A0;
									uint tmp_42 = c.V0;
									c.A0 = tmp_41 + tmp_42;
									if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 2, c.A0, tmp_41, tmp_42); }
									uint tmp_43 = c.A0;
									c.A0 = c.A0 << 2;
									if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 2, c.A0, tmp_43); }
									uint tmp_44 = c.A0;
									uint tmp_45 = c.V0;
									c.A0 = tmp_44 - tmp_45;
									if (Pgxp.CpuTracking) { PgxpCpu.Sub(4, 4, 2, c.A0, tmp_44, tmp_45); }
									uint tmp_46 = c.A0;
									c.A0 = c.A0 << 2;
									if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 2, c.A0, tmp_46); }
									uint tmp_47 = c.A0;
									uint tmp_48 = c.V0;
									c.A0 = tmp_47 + tmp_48;
									if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 2, c.A0, tmp_47, tmp_48); }
									uint tmp_49 = c.A0;
									c.A0 = c.A0 << 2;
									if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 2, c.A0, tmp_49); }
									c.V0 = 2148663296u;
									if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
									// A halfword from a fixed global is read here, then written to
									// offset 6 of the chosen entry before the sort call, so the
									// sort sees the new value.
									uint address = c.V0 + 3796u;
									c.V0 = r.ReadU16(address);
									if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, address, c.V0); }
									uint tmp_50 = c.A0;
									uint tmp_51 = c.S4;
									c.A0 = tmp_50 + tmp_51;
									if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 20, c.A0, tmp_50, tmp_51); }
									r.WriteU16(c.A0 + 6u, (ushort) c.V0);
									if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A0 + 6u, c.V0); }
									c.RA = 2148587680u;
									if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
									// GsSortFastBg gets the entry address in A0 and this
									// function's first argument in A1.
									GsSortFastBg(c, m);
									c.A0 = c.S1;
									if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
									c.A1 = c.S0;
									if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 16, c.A1); }
									c.RA = 2148587692u;
									if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
									// After sorting, the record goes to func_8010CF20 with the
									// same arguments as the other handlers, then func_8010D164
									// receives only the first argument.
									func_8010CF20(c, m);
									c.A0 = c.S1;
									if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
									c.RA = 2148587700u;
									if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
									func_8010D164(c, m);
								} else {
									c.A0 = 954400768u;
									if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
								}
							}
						}
					} else {
						c.V0 = 36u;
						if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
						// Type 36 calls a handler outside this stage, func_800241A4, with the same
						// two arguments.
						if (c.V1 == c.V0) {
							uint tmp_52 = c.V1;
							c.V0 = (uint) ((int) c.V1 < 37 ? 1 : 0);
							if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, (short) 37, c.V0, tmp_52); }
							c.A0 = c.S1;
							if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
							c.A1 = c.S0;
							if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 16, c.A1); }
							c.RA = 2148587396u;
							if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
							func_800241A4(c, m);
						} else {
							uint tmp_53 = c.V1;
							c.V0 = (uint) ((int) c.V1 < 37 ? 1 : 0);
							if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, (short) 37, c.V0, tmp_53); }
							if (c.V0 == 0u) {
								c.V0 = 15u;
								if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
								c.V0 = 43u;
								if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
								if (c.V1 == c.V0) {
									c.A0 = c.S1;
									if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
									c.A1 = c.S0;
									if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 16, c.A1); }
									c.RA = 2148587732u;
									if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
									func_80028154(c, m);
								} else {
									c.A0 = c.S1;
									if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
								}
							} else {
								c.V0 = 15u;
								if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
								if (c.V1 == c.V0) {
									c.A0 = c.S1;
									if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
									c.A1 = c.S0;
									if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 16, c.A1); }
									c.RA = 2148587376u;
									if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
									func_80026AC8(c, m);
								} else {
									c.A0 = c.S1;
									if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
								}
							}
						}
					}
				}
			}
			uint tmp_54 = c.S2;
			// Moves to the next record: S2 steps by the 180-byte record size here and S0 steps
			// below, keeping the 14-byte lag between them.
			c.S2 = c.S2 + 180u;
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, (short) 180, c.S2, tmp_54); }
			uint tmp_55 = c.S3;
			c.S3 = c.S3 + 1u;
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(19, 19, (short) 1, c.S3, tmp_55); }
			uint tmp_56 = c.S3;
			// 84 records are visited in all, covering 84 × 180 = 15120 bytes from the second
			// argument.
			c.V0 = (uint) ((int) c.S3 < 84 ? 1 : 0);
			if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 19, (short) 84, c.V0, tmp_56); }
			if (c.V0 == 0) break;
			uint tmp_57 = c.S0;
			c.S0 = c.S0 + 180u;
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, (short) 180, c.S0, tmp_57); }
		}
		uint tmp_58 = c.S0;
		c.S0 = c.S0 + 180u;
		if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, (short) 180, c.S0, tmp_58); }
		// Restores RA and S4 down to S0 from the slots the prologue wrote, so the caller's
		// callee-saved registers come back unchanged.
		c.RA = r.ReadU32(c.SP + 52u);
		if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 52u, c.RA); }
		c.S4 = r.ReadU32(c.SP + 48u);
		if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 48u, c.S4); }
		c.S3 = r.ReadU32(c.SP + 44u);
		if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 44u, c.S3); }
		c.S2 = r.ReadU32(c.SP + 40u);
		if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 40u, c.S2); }
		c.S1 = r.ReadU32(c.SP + 36u);
		if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 36u, c.S1); }
		c.S0 = r.ReadU32(c.SP + 32u);
		if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 32u, c.S0); }
		uint tmp_59 = c.SP;
		// Releasing the 56-byte frame returns SP to its value on entry.
		c.SP = c.SP + 56u;
		if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short) 56, c.SP, tmp_59); }
	}
	#pragma warning restore CS8600, CS8601, CS8602, CS8604, CS8618, CS8625
}
