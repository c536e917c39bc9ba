/*
 * Runs one update on the record whose address is in S1, chosen by the input value in V0 and by
 * flag bits in a global halfword near 0x80120000. Guest registers live in CpuContext and guest
 * memory is reached through PSMemory. Each register or memory step is followed, when
 * Pgxp.CpuTracking is on, by a matching PgxpCpu call that uses MIPS register numbers (2 is V0, 4
 * is A0, 17 is S1, 29 is SP, 31 is RA), so the tracker stays in step. Depending on the branch, it
 * writes a pair of state bytes, installs a pointer to a two-byte-per-entry table and copies an
 * entry into globals, or calls helper routines and fills word fields of the S1 record from a
 * distance-and-ratio computation. Every path but one ends by restoring RA and S0–S5 from the
 * 0x48-byte stack frame at SP and popping it, so that frame must already hold them on entry.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled
{
	public static partial class CastlevaniaChronicles_stage5
	{
		/// <summary>
		/// Every input comes from guest state: V0 decides whether any work is done, S1 points at
		/// the record being updated, and SP points at a frame with saved registers at 0x28–0x40 and
		/// scratch halfwords at 0x20 and 0x22. Results are left in guest memory and in V0, V1 and
		/// A0–A3, as the guest code leaves them.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_80108DC0_stage5(CpuContext c, IMemory m)
		{
			// The memory object must be a PSMemory, or this cast throws InvalidCastException
			// before any guest state changes.
			PSMemory ps = (PSMemory)m;

			// The input V0 is kept so the tracker receives the operand after V0 has been
			// overwritten. The compare is unsigned, so V0 = 3 gives 1, but V0 = 0xFFFFFFFF (a
			// negative guest value) gives 0.
			uint old_v0 = c.V0;
			c.V0 = (c.V0 < 5u) ? 1u : 0u;
			if (Pgxp.CpuTracking)
				PgxpCpu.Sltiu(2, 2, 0x5, c.V0, old_v0);
			// For inputs of 5 or more, only the base address is loaded, and control goes straight
			// to the register restore at the end.
			if (c.V0 == 0)
			{
				c.V0 = 0x80120000u;
				if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
			}
			else
			{
				c.V0 = 0x80120000u;
				if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
				// ReadU16 zero-extends, so V1 holds the flag halfword at 0x80120000 - 0x4C38 as
				// 0..0xFFFF. Its bits 0x20 and 0x4 choose the branches below.
				c.V1 = ps.ReadU16(c.V0 - 0x4C38u);
				if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 - 0x4C38u, c.V1);
				uint old_v1_1117 = c.V1;
				c.V0 = c.V1 & 0x20u;
				if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, (ushort)0x20, c.V0, old_v1_1117);
				if (c.V0 == 0)
				{
					c.V0 = 0x80120000u;
					if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
					uint old_v1_mask = c.V1;
					// This test is reached only when bit 0x20 is clear. If bit 0x4 is also clear,
					// nothing happens beyond copying S1 into A0.
					c.V0 = c.V1 & 0x4u;
					if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, (ushort)0x4, c.V0, old_v1_mask);
					if (c.V0 == 0)
					{
						c.A0 = c.S1;
						if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
					}
					else
					{
						c.A0 = c.S1;
						if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
						c.V1 = 0x80120000u;
						if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
						c.V0 = 0x1u;
						if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
						c.A2 = 0x80120000u;
						if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
						c.A1 = 0x80120000u;
						if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
						// The adjacent bytes at base - 0x4C1C and base - 0x4C1B are written as a
						// pair: 1/4 here and in the zero-result path, and 0/5 in the bit-0x20
						// path.
						ps.WriteU8(c.V1 - 0x4C1Cu, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 0x4C1Cu, c.V0);
						c.V0 = ps.ReadU16(c.A1 - 0x4C62u);
						if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A1 - 0x4C62u, c.V0);
						c.V1 = 0x4u;
						if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
						ps.WriteU8(c.A2 - 0x4C1Bu, (byte)c.V1); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A2 - 0x4C1Bu, c.V1);
						uint old_v0_inc = c.V0;
						// The halfword counter at base - 0x4C62 is incremented. Because the store
						// keeps only 16 bits, 0xFFFF wraps to 0.
						c.V0 = c.V0 + 1u;
						if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)1), c.V0, old_v0_inc);
						ps.WriteU16(c.A1 - 0x4C62u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A1 - 0x4C62u, c.V0);
						// RA is set to the guest return address before each call, so callees that
						// read RA see the value the guest would.
						c.RA = 0x80108EB4u;
						if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
						// The two helpers run in this order. The method then returns at once, so
						// this path skips the register restore and stack pop at the end.
						func_80107C60(c, m);
						func_80108AE0(c, m);
						return;
					}
				}
				else
				{
					c.V0 = 0x80120000u;
					if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
					c.V1 = ps.ReadU16(c.V0 - 0x4C46u);
					if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 - 0x4C46u, c.V1);
					c.V0 = 0x4u;
					if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
					// With bit 0x20 set, the halfword at base - 0x4C46 picks the branch. A value
					// of 4 hands the record to func_80107DFC, and any other value resets state and
					// installs a table.
					if (c.V1 == c.V0)
					{
						c.V0 = 0x80120000u;
						if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
						c.A0 = c.S1;
						if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
						c.RA = 0x80108DFCu;
						if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
						func_80107DFC(c, m);
					}
					else
					{
						c.V0 = 0x80120000u;
						if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
						c.V1 = 0x80120000u;
						if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
						// This path writes the byte pair as 0 and 5.
						ps.WriteU8(c.V0 - 0x4C1Cu, (byte)0);
						if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 - 0x4C1Cu, 0u);
						c.V0 = 0x5u;
						if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
						ps.WriteU8(c.V1 - 0x4C1Bu, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 0x4C1Bu, c.V0);
						c.V1 = 0x80110000u;
						if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
						uint old_v1_1252 = c.V1;
						// The table address is 0x80110000 - 0x1AAC = 0x8010E554. It is stored as a
						// word at base - 0x4C44, and the lookup below reads it back from there
						// rather than from a register.
						c.V0 = c.V1 - 0x1AACu;
						if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, unchecked((short)(-0x1AAC)), c.V0, old_v1_1252);
						c.A2 = 0x80120000u;
						if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
						c.A1 = 0x80120000u;
						if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
						c.A0 = 0x1u;
						if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
						ps.WriteU32(c.A2 - 0x4C44u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A2 - 0x4C44u, c.V0);
						// Bit 0x80 of the table's first byte decides whether the record byte at S1
						// + 6 is also updated.
						c.V0 = ps.ReadU8(c.V1 - 0x1AACu);
						if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
						c.V1 = 0x80120000u;
						if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
						// The table index halfword at base - 0x4C0A is cleared, so the lookup
						// below reads entry 0.
						ps.WriteU16(c.A1 - 0x4C0Au, (ushort)0); if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.A1 - 0x4C0Au, 0);
						uint old_v0_1391 = c.V0;
						c.V0 = c.V0 & 0x80u;
						if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)0x80, c.V0, old_v0_1391);
						// Both branches store A0 = 1 to the halfword at base - 0x4C3C. The
						// branches differ only in the extra S1 + 6 update.
						if (c.V0 == 0)
						{
							ps.WriteU16(c.V1 - 0x4C3Cu, (ushort)c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.V1 - 0x4C3Cu, c.A0);
						}
						else
						{
							ps.WriteU16(c.V1 - 0x4C3Cu, (ushort)c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.V1 - 0x4C3Cu, c.A0);
							c.V0 = ps.ReadU8(c.S1 + 0x6u);
							if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
							uint old_v0_2 = c.V0; uint old_a0_2 = c.A0;
							// Because A0 is 1, sltu yields 1 exactly when the byte is 0. This is a
							// logical NOT: 0 becomes 1, and 3 becomes 0.
							c.V0 = (c.V0 < c.A0) ? 1u : 0u;
							if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 2, 4, c.V0, old_v0_2, old_a0_2);
							ps.WriteU8(c.S1 + 0x6u, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 0x6u, c.V0);
						}
						// Table entries are two bytes wide, so the entry address is the table
						// pointer plus index × 2. For example, index 3 reads the bytes at pointer
						// + 6 and pointer + 7.
						c.V0 = (uint)(short)ps.ReadU16(c.A1 - 0x4C0Au);
						if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A1 - 0x4C0Au, c.V0);
						c.V1 = ps.ReadU32(c.A2 - 0x4C44u);
						if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A2 - 0x4C44u, c.V1);
						uint old_v0_1423 = c.V0;
						c.V0 = c.V0 << 1;
						if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, old_v0_1423);
						uint old_v0_1425 = c.V0; uint old_v1_1425 = c.V1;
						c.V0 = old_v0_1425 + old_v1_1425;
						if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, old_v0_1425, old_v1_1425);
						// The entry's first byte is zero-extended and stored as a halfword at base
						// - 0x4C4C. The second byte is read from the next address.
						c.A0 = ps.ReadU8(c.V0);
						if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
						c.V1 = 0x80120000u;
						if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
						ps.WriteU16(c.V1 - 0x4C4Cu, (ushort)c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.V1 - 0x4C4Cu, c.A0);
						c.V0 = ps.ReadU8(c.V0 + 0x1u);
						if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
						ps.WriteU16(c.A3 - 0x4C3Eu, (ushort)c.V0);
						if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A3 - 0x4C3Eu, c.V0);

						c.V0 = 0x80120000u;
						if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
						uint address1 = c.V0 - 0x4C0Au;
						// The index was just set to zero, so the nonzero branch only skips the
						// rest if a store in between changed that halfword.
						c.V0 = (uint)(short)ps.ReadU16(address1);
						if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address1, c.V0);
						if (c.V0 != 0)
						{
							c.V0 = 0x80120000u;
							if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
						}
						else
						{
							c.V0 = 0x80120000u;
							if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
							c.V1 = ps.ReadU16(c.V0 - 0x4C3Eu);
							if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 - 0x4C3Eu, c.V1);
							c.V0 = 0x1u;
							if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
							// The halfword at base - 0x4C3E, filled from a table entry, must equal
							// exactly 1 for the helper call. Any other value goes straight to the
							// restore.
							if (c.V1 == c.V0)
							{
								Interrupts.Poll(c, m);
								c.A0 = c.S1;
								if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
								c.RA = 0x80108F24u;
								if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
								// func_80106CF8 receives the record in A0. Its V0 result is stored
								// at S1 + 0xAC in both branches, and its zero or nonzero value
								// picks the branch.
								func_80106CF8(c, m);
								if (c.V0 != 0)
								{
									ps.WriteU32(c.S1 + 0xACu, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 0xACu, c.V0);
									c.V0 = 0x80120000u;
									if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
									c.V1 = ps.ReadU32(c.S1 + 0xB0u);
									if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 0xB0u, c.V1);
									c.A0 = ps.ReadU8(c.V0 - 0x4C1Cu);
									if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
									uint old_v1_1655 = c.V1;
									// andi zero-extends its immediate, so this keeps only bits
									// 0–15 except bit 9. For example, 0x00010203 becomes
									// 0x00000003.
									c.V1 = c.V1 & 0xfdffu;
									if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, (ushort)0xfdff, c.V1, old_v1_1655);
									uint old_a0_1659 = c.A0;
									// The byte counter at base - 0x4C1C is incremented. The byte
									// store wraps 0xFF to 0.
									c.A0 = c.A0 + 1u;
									if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)1), c.A0, old_a0_1659);
									ps.WriteU32(c.S1 + 0xB0u, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 0xB0u, c.V1);
									ps.WriteU8(c.V0 - 0x4C1Cu, (byte)c.A0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 - 0x4C1Cu, c.A0);
									Interrupts.Poll(c, m);
									c.V0 = 0x80120000u;
									if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
									uint address2 = c.V0 - 0x4C50u;
									c.V0 = ps.ReadU16(address2);
									if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address2, c.V0);
									c.V1 = ps.ReadU32(c.S1 + 0x5Cu);
									if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 0x5Cu, c.V1);
									uint old_v0_1713 = c.V0;
									// The halfword at base - 0x4C50 is multiplied by 256 so it is
									// compared on the same scale as the word at S1 + 0x5C, which
									// later code divides by 256. For example, halfword 10 becomes
									// 2560; against a word of 3000 the compare gives 1 and selects
									// the table at 0x80110000 - 0x1AA8, while a word of 2000
									// selects the table at 0x80110000 - 0x1AA4.
									c.V0 = c.V0 << 8;
									if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, old_v0_1713);
									uint old_v0_1717 = c.V0; uint old_v1_1717 = c.V1;
									c.V0 = ((int)old_v0_1717 < (int)old_v1_1717) ? 1u : 0u;
									if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, old_v0_1717, old_v1_1717);
									if (c.V0 == 0)
									{
										c.V1 = 0x80110000u;
										if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
										c.V1 = 0x80110000u;
										if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
										uint old_v1_2 = c.V1;
										c.V0 = c.V1 - 0x1AA4u;
										if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, unchecked((short)(-0x1AA4)), c.V0, old_v1_2);
										c.A2 = 0x80120000u;
										if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
										c.A1 = 0x80120000u;
										if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
										c.A0 = 0x1u;
										if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
										ps.WriteU32(c.A2 - 0x4C44u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A2 - 0x4C44u, c.V0);
										c.V0 = ps.ReadU8(c.V1 - 0x1AA4u);
										if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
									}
									else
									{
										c.V1 = 0x80110000u;
										if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
										uint old_v1_1 = c.V1;
										c.V0 = c.V1 - 0x1AA8u;
										if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, unchecked((short)(-0x1AA8)), c.V0, old_v1_1);
										c.A2 = 0x80120000u;
										if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
										c.A1 = 0x80120000u;
										if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
										ps.WriteU32(c.A2 - 0x4C44u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A2 - 0x4C44u, c.V0);
										c.V0 = ps.ReadU8(c.V1 - 0x1AA8u);
										if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
										c.A0 = 0x1u;
										if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
									}
									// The same table setup as in the reset path follows: clear the
									// index, store 1 to base - 0x4C3C, toggle S1 + 6 when bit 0x80
									// is set, and copy entry 0 into the globals at base - 0x4C4C
									// and base - 0x4C3E.
									c.V1 = 0x80120000u;
									if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
									ps.WriteU16(c.A1 - 0x4C0Au, (ushort)0); if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.A1 - 0x4C0Au, 0);
									uint old_v0_1 = c.V0;
									c.V0 = c.V0 & 0x80u;
									if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)0x80, c.V0, old_v0_1);
									if (c.V0 == 0)
									{
										ps.WriteU16(c.V1 - 0x4C3Cu, (ushort)c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.V1 - 0x4C3Cu, c.A0);
									}
									else
									{
										ps.WriteU16(c.V1 - 0x4C3Cu, (ushort)c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.V1 - 0x4C3Cu, c.A0);
										c.V0 = ps.ReadU8(c.S1 + 0x6u);
										if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
										uint old_v0_3 = c.V0; uint old_a0_3 = c.A0;
										c.V0 = (c.V0 < c.A0) ? 1u : 0u;
										if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 2, 4, c.V0, old_v0_3, old_a0_3);
										ps.WriteU8(c.S1 + 0x6u, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 0x6u, c.V0);
									}
									c.V0 = (uint)(short)ps.ReadU16(c.A1 - 0x4C0Au);
									if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A1 - 0x4C0Au, c.V0);
									c.V1 = ps.ReadU32(c.A2 - 0x4C44u);
									if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A2 - 0x4C44u, c.V1);
									uint old_v0_2_2 = c.V0;
									c.V0 = c.V0 << 1;
									if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, old_v0_2_2);
									uint old_v0_2_4 = c.V0; uint old_v1_2_4 = c.V1;
									c.V0 = old_v0_2_4 + old_v1_2_4;
									if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, old_v0_2_4, old_v1_2_4);
									c.A0 = ps.ReadU8(c.V0);
									if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
									c.V1 = 0x80120000u;
									if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
									ps.WriteU16(c.V1 - 0x4C4Cu, (ushort)c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.V1 - 0x4C4Cu, c.A0);
									c.V1 = ps.ReadU8(c.V0 + 0x1u);
									if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
									c.V0 = 0x80120000u;
									if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
									ps.WriteU16(c.V0 - 0x4C3Eu, (ushort)c.V1);
									if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 - 0x4C3Eu, c.V1);
									c.A0 = ps.ReadU32(c.S1 + 0x58u);
									if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 0x58u, c.A0);
									// Adding 255 before the arithmetic shift makes negative values
									// round toward zero, as signed division by 256 does. For
									// example, -300 becomes -45, then -1, where a plain shift
									// would give -2. The same pattern recurs below.
									if ((int)c.A0 < 0)
									{
										uint old_a0_4 = c.A0;
										c.A0 = c.A0 + 255u;
										if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)0xff), c.A0, old_a0_4);
									}
									c.A1 = ps.ReadU32(c.S1 + 0x5Cu);
									if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 0x5Cu, c.A1);
									// The word at S1 + 0x5C gets the same divide-by-256 treatment.
									// Its final shift happens after A2 and A3 are loaded, so only
									// the +255 adjustment differs between these branches.
									if ((int)c.A1 >= 0)
									{
										uint old_a0_3_2 = c.A0;
										c.A0 = (uint)((int)c.A0 >> 8);
										if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 8, c.A0, old_a0_3_2);
									}
									else
									{
										uint old_a0_5 = c.A0;
										c.A0 = (uint)((int)c.A0 >> 8);
										if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 8, c.A0, old_a0_5);
										uint old_a1_1 = c.A1;
										c.A1 = c.A1 + 255u;
										if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)0xff), c.A1, old_a1_1);
									}
									// The base address is kept in S0 and S2 so it survives the
									// calls below. Under the MIPS convention callees preserve s
									// registers, and the originals are restored at the end.
									c.S0 = 0x80120000u;
									if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
									c.S2 = 0x80120000u;
									if (Pgxp.CpuTracking) PgxpCpu.Lui(18, c.S2);
									c.A2 = ps.ReadU16(c.S0 - 0x4C52u);
									if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.S0 - 0x4C52u, c.A2);
									c.A3 = ps.ReadU16(c.S2 - 0x4C50u);
									if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.S2 - 0x4C50u, c.A3);
									uint old_a1 = c.A1;
									c.A1 = (uint)((int)c.A1 >> 8);
									if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 8, c.A1, old_a1);
									c.RA = 0x80109028u;
									if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
									// The arguments are the record's two words divided by 256 in
									// A0 and A1, plus the globals at base - 0x4C52 and base -
									// 0x4C50 in A2 and A3. The returned V0 becomes A0 for the next
									// call.
									CastlevaniaChronicles_main.func_80012B8C(c, m);
									c.A0 = c.V0;
									if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
									uint old_sp = c.SP;
									// The next call receives the addresses of the stack halfwords
									// at SP + 0x20 and SP + 0x22. This method reads them
									// afterwards but never stores to them.
									c.A1 = c.SP + 0x20u;
									if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, unchecked((short)0x20), c.A1, old_sp);
									uint old_sp_2 = c.SP;
									c.A2 = c.SP + 0x22u;
									if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, unchecked((short)0x22), c.A2, old_sp_2);
									c.RA = 0x80109038u;
									if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
									CastlevaniaChronicles_main.func_8001468C(c, m);
									// This computes |S1 + 0x58 word / 256 − global at base -
									// 0x4C52| into A1. For example, a word of 5120 and a global of
									// 12 give |20 − 12| = 8.
									c.V0 = ps.ReadU32(c.S1 + 0x58u);
									if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 0x58u, c.V0);
									if ((int)c.V0 < 0)
									{
										uint old_v0_2_5 = c.V0;
										c.V0 = c.V0 + 255u;
										if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0xff), c.V0, old_v0_2_5);
									}
									uint old_v0_3_2 = c.V0;
									c.V0 = (uint)((int)c.V0 >> 8);
									if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, old_v0_3_2);
									c.V1 = ps.ReadU16(c.S0 - 0x4C52u);
									if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 - 0x4C52u, c.V1);
									c.A0 = ps.ReadU32(c.S1 + 0x5Cu);
									if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 0x5Cu, c.A0);
									uint old_v0_4_2 = c.V0; uint old_v1_4_2 = c.V1;
									c.V0 = old_v0_4_2 - old_v1_4_2;
									if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, old_v0_4_2, old_v1_4_2);
									if ((int)c.V0 >= 0)
									{
										c.A1 = c.V0;
										if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
									}
									else
									{
										c.A1 = c.V0;
										if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
										uint old_zero_1 = 0; uint old_a1_2 = c.A1;
										c.A1 = old_zero_1 - old_a1_2;
										if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 0, 5, c.A1, old_zero_1, old_a1_2);
									}
									if ((int)c.A0 < 0)
									{
										uint old_a0_6 = c.A0;
										c.A0 = c.A0 + 255u;
										if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)0xff), c.A0, old_a0_6);
									}
									// This computes |S1 + 0x5C word / 256 − global at base -
									// 0x4C50| into V1. It is the second distance component.
									c.V0 = ps.ReadU16(c.S2 - 0x4C50u);
									if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 - 0x4C50u, c.V0);
									uint old_a0_1 = c.A0;
									c.V1 = (uint)((int)c.A0 >> 8);
									if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 4, 8, c.V1, old_a0_1);
									uint old_v1_3 = c.V1; uint old_v0_5 = c.V0;
									c.V1 = old_v1_3 - old_v0_5;
									if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, old_v1_3, old_v0_5);
									if ((int)c.V1 < 0)
									{
										uint old_zero_2 = 0; uint old_v1_5 = c.V1;
										c.V1 = old_zero_2 - old_v1_5;
										if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 3, c.V1, old_zero_2, old_v1_5);
									}
									uint old_v1_4 = c.V1; uint old_a1_3 = c.A1;
									// A1 becomes the larger distance component, and A0 becomes the
									// stack halfword from the same axis (SP + 0x20 for the 0x58
									// axis, SP + 0x22 for the 0x5C axis). A tie takes the second.
									// For example, |dx| = 8 and |dy| = 3 give A1 = 8 with the SP +
									// 0x20 halfword.
									c.V0 = ((int)old_v1_4 < (int)old_a1_3) ? 1u : 0u;
									if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 5, c.V0, old_v1_4, old_a1_3);
									if (c.V0 != 0)
									{
										c.A0 = (uint)(short)ps.ReadU16(c.SP + 0x20u);
										if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.SP + 0x20u, c.A0);
									}
									else
									{
										c.A1 = c.V1;
										if (Pgxp.CpuTracking) PgxpCpu.Move(5, 3, c.A1);
										c.A0 = (uint)(short)ps.ReadU16(c.SP + 0x22u);
										if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.SP + 0x22u, c.A0);
									}
									// V1 takes the larger distance, and A0 is made nonnegative, so
									// both divisions below work on magnitudes.
									if ((int)c.A0 >= 0)
									{
										c.V1 = c.A1;
										if (Pgxp.CpuTracking) PgxpCpu.Move(3, 5, c.V1);
									}
									else
									{
										c.V1 = c.A1;
										if (Pgxp.CpuTracking) PgxpCpu.Move(3, 5, c.V1);
										uint old_zero_3 = 0; uint old_a0_7 = c.A0;
										c.A0 = old_zero_3 - old_a0_7;
										if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 0, 4, c.A0, old_zero_3, old_a0_7);
									}
									// A zero distance skips both divisions and stores zeros into
									// S1 + 0x8C and S1 + 0x9C instead.
									if (c.V1 != 0)
									{
										uint old_v1_6 = c.V1;
										c.V0 = c.V1 << 16;
										if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 16, c.V0, old_v1_6);
										// The first quotient is (distance << 16) / |halfword|. For
										// example, 8 and 4 give 524288 / 4 = 131072. LO and HI are
										// only written for a nonzero divisor, and 0x80000000 / −1
										// is handled explicitly because C# would throw on it.
										uint v0 = c.V0; uint divisor = c.A0;
										if (divisor != 0)
										{
											if (v0 == 0x80000000u && divisor == 0xffffffffu)
											{
												c.LO = 0x80000000u; c.HI = 0;
											}
											else
											{
												c.LO = (uint)((int)v0 / (int)divisor);
												c.HI = (uint)((int)v0 % (int)divisor);
											}
										}
										if (Pgxp.CpuTracking) PgxpCpu.Div(2, 4, c.HI, c.LO, v0, divisor, true);
										// These checks raise Bios.Break when the divisor is zero,
										// or when it is −1 with the dividend 0x80000000. LO is
										// still read afterwards.
										if (c.A0 == 0)
										{
											Bios.Break(c, m);
										}
										c.At = 0xffffffffu;
										if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
										if (c.A0 != c.At)
										{
											c.At = 0x80000000u;
											if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
										}
										else
										{
											c.At = 0x80000000u;
											if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
											if (c.V0 == c.At)
											{
												Bios.Break(c, m);
											}
										}
										c.A1 = c.LO;
										if (Pgxp.CpuTracking) PgxpCpu.Mflo(5, c.A1, c.LO);
										uint old_a0_2_2 = c.A0;
										// Two shifts and an add form 6 × |halfword|: (a << 1) + a
										// triples it, and << 1 doubles that. For example, 4 gives
										// 24. This is then divided by the distance, giving 24 / 8
										// = 3 for S1 + 0x9C.
										c.V0 = c.A0 << 1;
										if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 1, c.V0, old_a0_2_2);
										uint old_v0_2_3 = c.V0; uint old_a0_2_3 = c.A0;
										c.V0 = old_v0_2_3 + old_a0_2_3;
										if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, old_v0_2_3, old_a0_2_3);
										uint old_v0_3_4 = c.V0;
										c.V0 = c.V0 << 1;
										if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, old_v0_3_4);
										uint old_v0_5_11 = c.V0; uint old_v1_5_11 = c.V1;
										if (old_v1_5_11 != 0)
										{
											if (old_v0_5_11 == 0x80000000u && old_v1_5_11 == 0xffffffffu)
											{
												c.LO = 0x80000000u; c.HI = 0;
											}
											else
											{
												c.LO = (uint)((int)old_v0_5_11 / (int)old_v1_5_11);
												c.HI = (uint)((int)old_v0_5_11 % (int)old_v1_5_11);
											}
										}
										if (Pgxp.CpuTracking) PgxpCpu.Div(2, 3, c.HI, c.LO, old_v0_5_11, old_v1_5_11, true);
										if (c.V1 == 0)
										{
											Bios.Break(c, m);
										}
										c.At = 0xffffffffu;
										if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
										if (c.V1 != c.At)
										{
											c.At = 0x80000000u;
											if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
										}
										else
										{
											c.At = 0x80000000u;
											if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
											if (c.V0 == c.At)
											{
												Bios.Break(c, m);
											}
										}
										c.V0 = c.LO;
										if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
										c.V1 = 0x1800u;
										if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
										ps.WriteU32(c.S1 + 0x8Cu, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 0x8Cu, c.V1);
										uint old_a1_5 = c.A1;
										// The halfword at S1 + 0x56 becomes quotient >> 5, raised
										// to at least 1, plus one more when the quotient's low
										// five bits are below 15. For example, 131072 gives 4097,
										// 100 gives 3 + 1 = 4, and 20 gives 0 → 1, with no extra
										// because 20 & 31 = 20 ≥ 15.
										c.V1 = (uint)((int)c.A1 >> 5);
										if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 5, 5, c.V1, old_a1_5);
										if (c.V1 != 0)
										{
											ps.WriteU32(c.S1 + 0x9Cu, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 0x9Cu, c.V0);
										}
										else
										{
											ps.WriteU32(c.S1 + 0x9Cu, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 0x9Cu, c.V0);
											c.V1 = 0x1u;
											if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
										}
										uint old_a1_0 = c.A1;
										c.V0 = c.A1 & 0x1fu;
										if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 5, (ushort)0x1f, c.V0, old_a1_0);
										uint old_v0_1_5 = c.V0;
										c.V0 = c.V0 - 15u;
										if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-15)), c.V0, old_v0_1_5);
										if ((int)c.V0 < 0)
										{
											uint old_v1_1_2 = c.V1;
											c.V1 = c.V1 + 1u;
											if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)1), c.V1, old_v1_1_2);
										}
										ps.WriteU16(c.S1 + 0x56u, (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S1 + 0x56u, c.V1);
										// 0x60000 is the offset subtracted from the scaled SP +
										// 0x22 halfword below. The zero-distance branch uses 0
										// instead.
										c.V1 = 0x60000u;
										if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
									}
									else
									{
										uint old_v1_7 = c.V1;
										c.V0 = c.V1 << 16;
										if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 16, c.V0, old_v1_7);
										// In the zero-distance branch, S1 + 0x56 is set to 1 and
										// both word fields are zeroed, so later readers never see
										// a stale ratio.
										c.V1 = 0u;
										if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
										c.V0 = 0x1u;
										if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
										ps.WriteU32(c.S1 + 0x8Cu, 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 0x8Cu, 0);
										ps.WriteU32(c.S1 + 0x9Cu, 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 0x9Cu, 0);
										ps.WriteU16(c.S1 + 0x56u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 0x56u, c.V0);
									}
									// Both stack halfwords are sign-extended and multiplied by 32
									// before being divided by 256.
									c.A1 = (uint)(short)ps.ReadU16(c.SP + 0x20u);
									if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.SP + 0x20u, c.A1);
									c.V0 = (uint)(short)ps.ReadU16(c.SP + 0x22u);
									if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 0x22u, c.V0);
									uint old_a1_1_2 = c.A1;
									c.A1 = c.A1 << 5;
									if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 5, c.A1, old_a1_1_2);
									uint old_v0_1_6 = c.V0;
									c.V0 = c.V0 << 5;
									if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, old_v0_1_6);
									uint old_v0_3_6 = c.V0; uint old_v1_3_6 = c.V1;
									// S1 + 0x7C gets the scaled halfword unadjusted, while S1 +
									// 0x64 gets (scaled − offset) / 256 rounded toward zero. For
									// example, a halfword of 100 with offset 0x60000 gives 3200 −
									// 393216 = −390016, then −1523.
									c.V1 = old_v0_3_6 - old_v1_3_6;
									if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 2, 3, c.V1, old_v0_3_6, old_v1_3_6);
									if ((int)c.V1 >= 0)
									{
										ps.WriteU32(c.S1 + 0x7Cu, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 0x7Cu, c.V0);
									}
									else
									{
										ps.WriteU32(c.S1 + 0x7Cu, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 0x7Cu, c.V0);
										uint old_v1_2_2 = c.V1;
										c.V1 = c.V1 + 255u;
										if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)0xff), c.V1, old_v1_2_2);
									}
									uint old_v1_8 = c.V1;
									c.V0 = (uint)((int)c.V1 >> 8);
									if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 8, c.V0, old_v1_8);
									ps.WriteU32(c.S1 + 0x64u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 0x64u, c.V0);
									// S1 + 0x60 gets halfword × 32 / 256 rounded toward zero. For
									// example, 10 gives 320, then 1, and −10 gives −65, then −1.
									if ((int)c.A1 >= 0)
									{
										c.V0 = c.A1;
										if (Pgxp.CpuTracking) PgxpCpu.Move(2, 5, c.V0);
									}
									else
									{
										c.V0 = c.A1;
										if (Pgxp.CpuTracking) PgxpCpu.Move(2, 5, c.V0);
										uint old_a1_6 = c.A1;
										c.V0 = c.A1 + 255u;
										if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, unchecked((short)0xff), c.V0, old_a1_6);
									}
									c.V1 = ps.ReadU32(c.S1 + 0x74u);
									if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 0x74u, c.V1);
									uint old_v0_1_7 = c.V0;
									c.V0 = (uint)((int)c.V0 >> 8);
									if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, old_v0_1_7);
									ps.WriteU32(c.S1 + 0x60u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 0x60u, c.V0);
									// The record byte at S1 + 3 is cleared, and ori sets bit
									// 0x4000 in the word at S1 + 0x74 while keeping its other
									// bits.
									ps.WriteU8(c.S1 + 0x3u, (byte)0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 0x3u, 0u);
									uint old_v1_9 = c.V1;
									c.V1 = c.V1 | 0x4000u;
									if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, (ushort)0x4000, c.V1, old_v1_9);
									ps.WriteU32(c.S1 + 0x74u, c.V1);
									if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 0x74u, c.V1);
								}
								else
								{
									// When the helper returns 0, that zero is stored at S1 + 0xAC,
									// and the byte pair is set to 1 and 4, as in the bit-0x4 path.
									ps.WriteU32(c.S1 + 0xACu, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 0xACu, c.V0);
									c.V1 = 0x80120000u;
									if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
									c.V0 = 0x1u;
									if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
									ps.WriteU8(c.V1 - 0x4C1Cu, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 0x4C1Cu, c.V0);
									c.V1 = 0x80120000u;
									if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
									c.V0 = 0x4u;
									if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
									ps.WriteU8(c.V1 - 0x4C1Bu, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 0x4C1Bu, c.V0);
									c.V0 = ps.ReadU8(c.S1 + 0x6u);
									if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
									// S1 + 0x60 becomes 0x120 (288) when the byte at S1 + 6 is
									// nonzero, and 0xFFFFFEE0 (−288) when it is zero. S1 + 0x64 is
									// then set to 0xFFFFFC00 (−1024).
									if (c.V0 != 0)
									{
										c.V0 = 0x120u;
										if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
									}
									else
									{
										c.V0 = 0x120u;
										if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
										c.V0 = 0xfffffee0u;
										if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
									}
									ps.WriteU32(c.S1 + 0x60u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 0x60u, c.V0);
									c.V0 = 0xfffffc00u;
									if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
									c.V1 = 0x80110000u;
									if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
									ps.WriteU32(c.S1 + 0x64u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 0x64u, c.V0);
									uint old_v1_3_14 = c.V1;
									// The same table setup follows, using the table at 0x80110000
									// - 0x1AA8: clear the index, store 1 to base - 0x4C3C, toggle
									// S1 + 6 when bit 0x80 is set, and copy entry 0 into the two
									// globals.
									c.V0 = c.V1 - 0x1AA8u;
									if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, unchecked((short)(-0x1AA8)), c.V0, old_v1_3_14);
									c.A2 = 0x80120000u;
									if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
									c.A1 = 0x80120000u;
									if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
									c.A0 = 0x1u;
									if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
									ps.WriteU32(c.A2 - 0x4C44u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A2 - 0x4C44u, c.V0);
									c.V0 = ps.ReadU8(c.V1 - 0x1AA8u);
									if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
									c.V1 = 0x80120000u;
									if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
									ps.WriteU16(c.A1 - 0x4C0Au, (ushort)0); if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.A1 - 0x4C0Au, 0);
									uint old_v0_5_14 = c.V0;
									c.V0 = c.V0 & 0x80u;
									if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)0x80, c.V0, old_v0_5_14);
									if (c.V0 == 0)
									{
										ps.WriteU16(c.V1 - 0x4C3Cu, (ushort)c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.V1 - 0x4C3Cu, c.A0);
									}
									else
									{
										ps.WriteU16(c.V1 - 0x4C3Cu, (ushort)c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.V1 - 0x4C3Cu, c.A0);
										c.V0 = ps.ReadU8(c.S1 + 0x6u);
										if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
										uint old_v0_1_15 = c.V0; uint old_a0_1_15 = c.A0;
										c.V0 = (c.V0 < c.A0) ? 1u : 0u;
										if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 2, 4, c.V0, old_v0_1_15, old_a0_1_15);
										ps.WriteU8(c.S1 + 0x6u, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 0x6u, c.V0);
									}
									c.V0 = (uint)(short)ps.ReadU16(c.A1 - 0x4C0Au);
									if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A1 - 0x4C0Au, c.V0);
									c.V1 = ps.ReadU32(c.A2 - 0x4C44u);
									if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A2 - 0x4C44u, c.V1);
									uint old_v0_2_16 = c.V0;
									c.V0 = c.V0 << 1;
									if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, old_v0_2_16);
									uint old_v0_2_18 = c.V0; uint old_v1_2_18 = c.V1;
									c.V0 = old_v0_2_18 + old_v1_2_18;
									if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, old_v0_2_18, old_v1_2_18);
									c.A0 = ps.ReadU8(c.V0);
									if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
									c.V1 = 0x80120000u;
									if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
									ps.WriteU16(c.V1 - 0x4C4Cu, (ushort)c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.V1 - 0x4C4Cu, c.A0);
									c.V1 = ps.ReadU8(c.V0 + 0x1u);
									if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
									c.V0 = 0x80120000u;
									if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
									ps.WriteU16(c.V0 - 0x4C3Eu, (ushort)c.V1);
									if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 - 0x4C3Eu, c.V1);
								}
							}
						}
					}
				}
			}
			// RA and S5 down to S0 are reloaded from SP + 0x40 down to SP + 0x28, and SP is raised
			// by 0x48. This releases the frame, and every path except the early return after
			// func_80108AE0 ends here.
			c.RA = ps.ReadU32(c.SP + 0x40u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x40u, c.RA);
			c.S5 = ps.ReadU32(c.SP + 0x3Cu);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 0x3Cu, c.S5);
			c.S4 = ps.ReadU32(c.SP + 0x38u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 0x38u, c.S4);
			c.S3 = ps.ReadU32(c.SP + 0x34u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 0x34u, c.S3);
			c.S2 = ps.ReadU32(c.SP + 0x30u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x30u, c.S2);
			c.S1 = ps.ReadU32(c.SP + 0x2Cu);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x2Cu, c.S1);
			c.S0 = ps.ReadU32(c.SP + 0x28u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x28u, c.S0);
			uint old_sp_10 = c.SP;
			c.SP = c.SP + 0x48u;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0x48), c.SP, old_sp_10);
		}
	}
}
