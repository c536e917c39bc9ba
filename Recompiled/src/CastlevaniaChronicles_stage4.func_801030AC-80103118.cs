/*
 * Advances a three-phase sequence for the structure at A0 (copied to A1): the byte at 5 is the
 * phase, the halfword at 84 counts calls, and the words at 92 and 108 hold a position and a base.
 * Phase 0 waits for the counter to pass 16, then advances the phase and calls func_80015C88 with
 * A0 = 10. Phase 1 adds 768 to the position each call and advances once it passes a limit. Any
 * other phase subtracts 192 per call and resets phase and counter to 0 when the position reaches
 * the base. The two _stage4 methods run the phase-0 and phase-1 bodies alone, inside a frame the
 * caller already built.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
	public static partial class CastlevaniaChronicles_stage4
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_801030AC(CpuContext c, IMemory m)
		{
			var mem = (PSMemory)m;
			uint p;

			// Opens a 24-byte frame with RA saved at SP+16; the shared exits restore RA and
			// release the frame, so every path must end at one of them.
			p = c.SP;
			c.SP = c.SP - 24u;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-24, c.SP, p);
			// A1 keeps the structure pointer because A0 is later overwritten, either with 10 or
			// with the new position.
			c.A1 = c.A0;
			if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
			mem.WriteU32(c.SP + 16u, c.RA);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);
			c.V1 = mem.ReadU8(c.A1 + 5u);
			if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
			// Phase 0 falls through to the counter wait, 1 jumps to L0 and any other value jumps
			// to L1; V0 = 1 is set on both sides only for the comparison.
			if (c.V1 == 0u)
			{
				c.V0 = 1u;
				if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
			}
			else
			{
				c.V0 = 1u;
				if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
				if (c.V1 != c.V0) goto L1;
				goto L0;
			}
			c.V0 = mem.ReadU16(c.A1 + 84u);
			if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A1 + 84u, c.V0);
			{
				uint tmp = c.V0;
				c.V0 = c.V0 + 1u;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, tmp);
			}
			mem.WriteU16(c.A1 + 84u, (ushort)c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A1 + 84u, c.V0);
			{
				uint tmp = c.V0;
				// Masking to 16 bits makes the test match the stored halfword, so a counter of
				// 65535 wraps to 0 and keeps waiting.
				c.V0 = c.V0 & 65535u;
				if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)65535, c.V0, tmp);
			}
			{
				uint tmp = c.V0;
				// Example: a count of 16 becomes 17, which is not below 17, so the phase advances
				// on this call; new counts 1 to 16 just exit.
				c.V0 = (c.V0 < 17u ? 1u : 0u);
				if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)17, c.V0, tmp);
			}
			if (c.V0 != 0u)
			{
				c.A0 = 10u;
				if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
				goto L2;
			}
			c.A0 = 10u;
			if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
			c.V0 = mem.ReadU8(c.A1 + 5u);
			if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
			{
				uint tmp = c.V0;
				c.V0 = c.V0 + 1u;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, tmp);
			}
			mem.WriteU8(c.A1 + 5u, (byte)c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 5u, c.V0);
			// RA is loaded with a constant before the call, as a jump-and-link would set it.
			c.RA = 2148544780u;
			if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			CastlevaniaChronicles_main.func_80015C88(c, m);
			goto L2;
L0:
			c.V0 = mem.ReadU16(c.A1 + 84u);
			if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A1 + 84u, c.V0);
			// The new position is the word at 92 plus 768; the limit is the word at 108 plus the
			// byte at 8 times 192, built as ((b << 1) + b) << 6.
			c.A0 = mem.ReadU32(c.A1 + 92u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A1 + 92u, c.A0);
			c.V1 = mem.ReadU8(c.A1 + 8u);
			if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
			{
				uint tmp = c.V0;
				c.V0 = c.V0 + 1u;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, tmp);
			}
			{
				uint tmp = c.A0;
				c.A0 = c.A0 + 768u;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)768, c.A0, tmp);
			}
			mem.WriteU16(c.A1 + 84u, (ushort)c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A1 + 84u, c.V0);
			{
				uint tmp = c.V1;
				c.V0 = c.V1 << 1;
				if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, tmp);
			}
			{
				uint a = c.V0, b = c.V1;
				c.V0 = a + b;
				if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, a, b);
			}
			c.V1 = mem.ReadU32(c.A1 + 108u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 108u, c.V1);
			{
				uint tmp = c.V0;
				c.V0 = c.V0 << 6;
				if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 6, c.V0, tmp);
			}
			{
				uint a = c.V1, b = c.V0;
				c.V1 = a + b;
				if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, a, b);
			}
			{
				uint a = c.V1, b = c.A0;
				// Signed compare. Example: position 0, base 500, byte 2 gives limit 884; the first
				// call stores 768 and stays in phase 1, the second stores 1536 and moves to phase
				// 2.
				c.V1 = ((int)a < (int)b ? 1u : 0u);
				if (Pgxp.CpuTracking) PgxpCpu.Slt(3, 3, 4, c.V1, a, b);
			}
			if (c.V1 == 0u)
			{
				mem.WriteU32(c.A1 + 92u, c.A0);
				if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.A1 + 92u, c.A0);
				goto L2;
			}
			mem.WriteU32(c.A1 + 92u, c.A0);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.A1 + 92u, c.A0);
			c.V0 = mem.ReadU8(c.A1 + 5u);
			if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
			{
				uint tmp = c.V0;
				c.V0 = c.V0 + 1u;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, tmp);
			}
			mem.WriteU8(c.A1 + 5u, (byte)c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 5u, c.V0);
			goto L2;
L1:
			c.V0 = mem.ReadU16(c.A1 + 84u);
			if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A1 + 84u, c.V0);
			{
				uint tmp = c.V0;
				c.V0 = c.V0 + 1u;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, tmp);
			}
			mem.WriteU16(c.A1 + 84u, (ushort)c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A1 + 84u, c.V0);
			c.V0 = mem.ReadU32(c.A1 + 92u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 92u, c.V0);
			c.V1 = mem.ReadU32(c.A1 + 108u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 108u, c.V1);
			{
				uint tmp = c.V0;
				// Only exact equality with the base ends this phase, so the position must land on
				// it in steps of 192; position 1000 with base 808 ends on this call.
				c.V0 = c.V0 - 192u;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-192, c.V0, tmp);
			}
			if (c.V0 == c.V1)
			{
				mem.WriteU32(c.A1 + 92u, c.V0);
				if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 92u, c.V0);
				// Resetting phase and counter to 0 makes the next call start the phase-0 wait
				// over.
				mem.WriteU8(c.A1 + 5u, (byte)0);
				if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 5u, 0u);
				mem.WriteU16(c.A1 + 84u, (ushort)0);
				if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.A1 + 84u, 0u);
			}
			else
			{
				mem.WriteU32(c.A1 + 92u, c.V0);
				if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 92u, c.V0);
			}
L2:
			c.RA = mem.ReadU32(c.SP + 16u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16u, c.RA);
			{
				uint tmp = c.SP;
				c.SP = c.SP + 24u;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, tmp);
			}
		}

		/// <summary>
		/// Runs only the phase-0 body: bumps the counter at 84 and, once it reaches 17, advances
		/// the phase byte and calls func_80015C88 with A0 = 10. It builds no frame yet pops 24
		/// bytes and reloads RA from SP+16, so the caller must already have saved RA there and set
		/// A1.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_801030D8_stage4(CpuContext c, IMemory m)
		{
			var mem = (PSMemory)m;

			c.V0 = mem.ReadU16(c.A1 + 84u);
			if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A1 + 84u, c.V0);
			{
				uint tmp = c.V0;
				c.V0 = c.V0 + 1u;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, tmp);
			}
			mem.WriteU16(c.A1 + 84u, (ushort)c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A1 + 84u, c.V0);
			{
				uint tmp = c.V0;
				c.V0 = c.V0 & 65535u;
				if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)65535, c.V0, tmp);
			}
			{
				uint tmp = c.V0;
				c.V0 = (c.V0 < 17u ? 1u : 0u);
				if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)17, c.V0, tmp);
			}
			if (c.V0 != 0u)
			{
				c.A0 = 10u;
				if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
				goto L1;
			}
			c.A0 = 10u;
			if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
			c.V0 = mem.ReadU8(c.A1 + 5u);
			if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
			{
				uint tmp = c.V0;
				c.V0 = c.V0 + 1u;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, tmp);
			}
			mem.WriteU8(c.A1 + 5u, (byte)c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 5u, c.V0);
			c.RA = 2148544780u;
			if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			CastlevaniaChronicles_main.func_80015C88(c, m);
L1:
			c.RA = mem.ReadU32(c.SP + 16u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16u, c.RA);
			{
				uint tmp = c.SP;
				c.SP = c.SP + 24u;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, tmp);
			}
		}

		/// <summary>
		/// Runs only the phase-1 body without loading the counter: it stores V0 + 1 at offset 84,
		/// so V0 must hold the counter on entry. As with func_801030D8_stage4, the caller must
		/// already have built the frame and set A1.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_80103118_stage4(CpuContext c, IMemory m)
		{
			var mem = (PSMemory)m;

			c.A0 = mem.ReadU32(c.A1 + 92u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A1 + 92u, c.A0);
			c.V1 = mem.ReadU8(c.A1 + 8u);
			if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
			{
				uint tmp = c.V0;
				c.V0 = c.V0 + 1u;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, tmp);
			}
			{
				uint tmp = c.A0;
				c.A0 = c.A0 + 768u;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)768, c.A0, tmp);
			}
			mem.WriteU16(c.A1 + 84u, (ushort)c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A1 + 84u, c.V0);
			{
				uint tmp = c.V1;
				c.V0 = c.V1 << 1;
				if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, tmp);
			}
			{
				uint a = c.V0, b = c.V1;
				c.V0 = a + b;
				if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, a, b);
			}
			c.V1 = mem.ReadU32(c.A1 + 108u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 108u, c.V1);
			{
				uint tmp = c.V0;
				c.V0 = c.V0 << 6;
				if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 6, c.V0, tmp);
			}
			{
				uint a = c.V1, b = c.V0;
				c.V1 = a + b;
				if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, a, b);
			}
			{
				uint a = c.V1, b = c.A0;
				c.V1 = ((int)a < (int)b ? 1u : 0u);
				if (Pgxp.CpuTracking) PgxpCpu.Slt(3, 3, 4, c.V1, a, b);
			}
			// Both branches store the new position; only the branch where the limit is below it
			// also advances the phase byte.
			if (c.V1 == 0u)
			{
				mem.WriteU32(c.A1 + 92u, c.A0);
				if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.A1 + 92u, c.A0);
			}
			else
			{
				mem.WriteU32(c.A1 + 92u, c.A0);
				if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.A1 + 92u, c.A0);
				c.V0 = mem.ReadU8(c.A1 + 5u);
				if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
				{
					uint tmp = c.V0;
					c.V0 = c.V0 + 1u;
					if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, tmp);
				}
				mem.WriteU8(c.A1 + 5u, (byte)c.V0);
				if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 5u, c.V0);
			}
			// Releases the frame the caller built and restores its saved RA.
			c.RA = mem.ReadU32(c.SP + 16u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16u, c.RA);
			{
				uint tmp = c.SP;
				c.SP = c.SP + 24u;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, tmp);
			}
		}
	}
}
