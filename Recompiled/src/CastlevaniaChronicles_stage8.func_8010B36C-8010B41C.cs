/*
 * Three routines each advance a halfword counter at offset 86 of the structure addressed by A0.
 * When the counter reaches its limit, the routine resets it and rewrites other fields of that
 * structure. func_8010B36C builds a 24-byte stack frame holding S0 and RA, copies A0 into S0, and
 * then runs a body that func_8010B394_stage8 repeats from the limit test onward; that second
 * method expects its caller to have built the frame and set S0 and V0 already. func_8010B41C
 * touches no stack or callee and works on A0 directly. Each register or memory step is repeated to
 * PgxpCpu whenever Pgxp.CpuTracking is on, so the shadow state follows the same sequence as
 * CpuContext and memory.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
namespace Recompiled;

public static partial class CastlevaniaChronicles_stage8 {
	/// <summary>
	/// Runs the reset body every 16th call. The counter at +86 ends at 0 after a reset, so 16
	/// further calls bring it to 16 again; calls in between only bump the counter and return with
	/// V0 = 8.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_8010B36C(CpuContext c, IMemory m) {
		PSMemory ps = (PSMemory) m;
		uint T = c.SP;
		// The frame is 24 bytes with S0 at SP+16 and RA at SP+20; the epilogue at the end reads
		// those same slots, so the offsets must stay paired.
		c.SP = c.SP - 24u;
		if (Pgxp.CpuTracking)
			PgxpCpu.Addi( 29,  29,  -24,  c.SP,  T);
		ps.WriteU32(c.SP + 16u, c.S0);
		if (Pgxp.CpuTracking)
			PgxpCpu.Sw( 16,  c.SP + 16u,  c.S0);
		// S0 holds the structure pointer across the calls below, because A0 is overwritten with 7
		// before the second call.
		c.S0 = c.A0;
		if (Pgxp.CpuTracking)
			PgxpCpu.Move( 16,  4,  c.S0);
		ps.WriteU32(c.SP + 20u, c.RA);
		if (Pgxp.CpuTracking)
			PgxpCpu.Sw( 31,  c.SP + 20u,  c.RA);
		c.V0 = ps.ReadU16(c.S0 + 86u);
		if (Pgxp.CpuTracking)
			PgxpCpu.Lh( 2,  c.S0 + 86u,  c.V0);
		uint T2 = c.V0;
		c.V0 = c.V0 + 1u;
		if (Pgxp.CpuTracking)
			PgxpCpu.Addi( 2,  2,  1,  c.V0,  T2);
		// The stored halfword is truncated, so a counter of 65535 wraps to 0 and tests as below
		// the limit.
		ps.WriteU16(c.S0 + 86u, (ushort) (c.V0 & 65535u));
		if (Pgxp.CpuTracking)
			PgxpCpu.Sh( 2,  c.S0 + 86u,  c.V0);
		uint T3 = c.V0;
		c.V0 = c.V0 & 65535u;
		if (Pgxp.CpuTracking)
			PgxpCpu.Andi( 2,  2,  65535,  c.V0,  T3);
		uint T4 = c.V0;
		// Unsigned test after masking: 14 becomes 15 and stays below 16, while 15 becomes 16 and
		// takes the reset path.
		c.V0 = c.V0 < 16u ? 1u : 0u;
		if (Pgxp.CpuTracking)
			PgxpCpu.Sltiu( 2,  2,  16,  c.V0,  T4);
		if (c.V0 != 0u) {
			c.V0 = 8u;
			if (Pgxp.CpuTracking)
				PgxpCpu.Const( 2,  c.V0);
		} else {
			c.V0 = 8u;
			if (Pgxp.CpuTracking)
				PgxpCpu.Const( 2,  c.V0);
			// Reset path: byte +5 becomes 8 and the counter restarts at 0 before any call is made.
			ps.WriteU8(c.S0 + 5u, (byte) c.V0);
			if (Pgxp.CpuTracking)
				PgxpCpu.InvalidateMem( c.S0 + 5u,  c.V0);
			ps.WriteU16(c.S0 + 86u, (ushort) 0u);
			if (Pgxp.CpuTracking)
				PgxpCpu.Sh( 0,  c.S0 + 86u,  0u);
			// RA is set to the return address the callee sees in the context before control passes
			// to it.
			c.RA = 2148578216u;
			if (Pgxp.CpuTracking)
				PgxpCpu.Const( 31,  c.RA);
			CastlevaniaChronicles_main.func_80014754(c, m);
			uint T6 = c.V0;
			c.V0 = c.V0 & 255u;
			if (Pgxp.CpuTracking)
				PgxpCpu.Andi( 2,  2,  255,  c.V0,  T6);
			uint T7 = c.V0;
			// Only the low byte of the callee's V0 is kept, moved into bits 8 to 15, so the word
			// stored at +88 lies between 0 and 65280.
			c.V0 = c.V0 << 8;
			if (Pgxp.CpuTracking)
				PgxpCpu.Sll( 2,  2,  8,  c.V0,  T7);
			if ((int) c.V0 >= 0) {
				ps.WriteU32(c.S0 + 88u, c.V0);
				if (Pgxp.CpuTracking)
					PgxpCpu.Sw( 2,  c.S0 + 88u,  c.V0);
			} else {
				ps.WriteU32(c.S0 + 88u, c.V0);
				if (Pgxp.CpuTracking)
					PgxpCpu.Sw( 2,  c.S0 + 88u,  c.V0);
				uint T9 = c.V0;
				// Adding 255 before the arithmetic shift makes the shift round toward zero for a
				// negative value, matching signed division by 256.
				c.V0 = c.V0 + 255u;
				if (Pgxp.CpuTracking)
					PgxpCpu.Addi( 2,  2,  255,  c.V0,  T9);
			}
			uint TA = c.V0;
			c.V0 = (uint) ((int) c.V0 >> 8);
			if (Pgxp.CpuTracking)
				PgxpCpu.Sra( 2,  2,  8,  c.V0,  TA);
			uint TB = c.V0;
			// Shifting right by 8 recovers the byte. A byte of 200 stores 51200 and passes the
			// test; a byte of 250 stores 64000 and fails it.
			c.V0 = (int) c.V0 < 241 ? 1u : 0u;
			if (Pgxp.CpuTracking)
				PgxpCpu.Slti( 2,  2,  241,  c.V0,  TB);
			if (c.V0 != 0u) {
				uint TC = 0u;
				c.V0 = 48896u;
				if (Pgxp.CpuTracking)
					PgxpCpu.Ori( 2,  0,  48896,  c.V0,  TC);
			} else {
				uint TF = 0u;
				c.V0 = 48896u;
				if (Pgxp.CpuTracking)
					PgxpCpu.Ori( 2,  0,  48896,  c.V0,  TF);
				uint T10 = 0u;
				// 61440 is 240 << 8, so a byte above 240 is replaced at +88 by the largest value
				// that passes the test.
				c.V0 = 61440u;
				if (Pgxp.CpuTracking)
					PgxpCpu.Ori( 2,  0,  61440,  c.V0,  T10);
				ps.WriteU32(c.S0 + 88u, c.V0);
				if (Pgxp.CpuTracking)
					PgxpCpu.Sw( 2,  c.S0 + 88u,  c.V0);
				uint T13 = 0u;
				c.V0 = 48896u;
				if (Pgxp.CpuTracking)
					PgxpCpu.Ori( 2,  0,  48896,  c.V0,  T13);
			}
			c.V1 = 2147876864u;
			if (Pgxp.CpuTracking)
				PgxpCpu.Lui( 3,  c.V1);
			// Both paths store 48896 at +92.
			ps.WriteU32(c.S0 + 92u, c.V0);
			if (Pgxp.CpuTracking)
				PgxpCpu.Sw( 2,  c.S0 + 92u,  c.V0);
			c.V0 = ps.ReadU32(c.S0 + 88u);
			if (Pgxp.CpuTracking)
				PgxpCpu.Lw( 2,  c.S0 + 88u,  c.V0);
			// V1 becomes a fixed main-memory address (upper half 0x8006 minus 22520), and the word
			// read from there is compared with +88.
			uint address1 = c.V1 - 22520u;
			c.V1 = ps.ReadU32(address1);
			if (Pgxp.CpuTracking)
				PgxpCpu.Lw( 3,  address1,  c.V1);
			uint T15 = c.V0;
			uint T16 = c.V1;
			// Signed compare: byte +6 becomes 1 when the value at +88 is below the word just read,
			// and 0 otherwise.
			c.V0 = (int) T15 < (int) T16 ? 1u : 0u;
			if (Pgxp.CpuTracking)
				PgxpCpu.Slt( 2,  2,  3,  c.V0,  T15,  T16);
			if (c.V0 == 0u) {
				c.V0 = 1u;
				if (Pgxp.CpuTracking)
					PgxpCpu.Const( 2,  c.V0);
				ps.WriteU8(c.S0 + 6u, (byte) 0u);
				if (Pgxp.CpuTracking)
					PgxpCpu.InvalidateMem( c.S0 + 6u,  0u);
			} else {
				c.V0 = 1u;
				if (Pgxp.CpuTracking)
					PgxpCpu.Const( 2,  c.V0);
				ps.WriteU8(c.S0 + 6u, (byte) c.V0);
				if (Pgxp.CpuTracking)
					PgxpCpu.InvalidateMem( c.S0 + 6u,  c.V0);
			}
			// A0 = 7 is the argument for func_80015C88; the structure pointer stays in S0.
			c.A0 = 7u;
			if (Pgxp.CpuTracking)
				PgxpCpu.Const( 4,  c.A0);
			c.RA = 2148578316u;
			if (Pgxp.CpuTracking)
				PgxpCpu.Const( 31,  c.RA);
			CastlevaniaChronicles_main.func_80015C88(c, m);
		}
		// Restores RA and S0 from the frame and releases the 24 bytes. Both paths end here, so the
		// values the caller left in these registers are kept.
		c.RA = ps.ReadU32(c.SP + 20u);
		if (Pgxp.CpuTracking)
			PgxpCpu.Lw( 31,  c.SP + 20u,  c.RA);
		c.S0 = ps.ReadU32(c.SP + 16u);
		if (Pgxp.CpuTracking)
			PgxpCpu.Lw( 16,  c.SP + 16u,  c.S0);
		uint T17 = c.SP;
		c.SP = c.SP + 24u;
		if (Pgxp.CpuTracking)
			PgxpCpu.Addi( 29,  29,  24,  c.SP,  T17);
	}

	/// <summary>
	/// Resumes the logic of func_8010B36C at the limit test. V0 must already hold 1 when the
	/// counter is below the limit and 0 when it is not, S0 must point to the structure, and SP must
	/// point to a 24-byte frame with S0 at +16 and RA at +20, since only the epilogue is done here.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_8010B394_stage8(CpuContext c, IMemory m) {
		PSMemory ps = (PSMemory) m;
		if (c.V0 != 0u) {
			c.V0 = 8u;
			if (Pgxp.CpuTracking)
				PgxpCpu.Const( 2,  c.V0);
		} else {
			c.V0 = 8u;
			if (Pgxp.CpuTracking)
				PgxpCpu.Const( 2,  c.V0);
			ps.WriteU8(c.S0 + 5u, (byte) c.V0);
			if (Pgxp.CpuTracking)
				PgxpCpu.InvalidateMem( c.S0 + 5u,  c.V0);
			ps.WriteU16(c.S0 + 86u, (ushort) 0u);
			if (Pgxp.CpuTracking)
				PgxpCpu.Sh( 0,  c.S0 + 86u,  0u);
			c.RA = 2148578216u;
			if (Pgxp.CpuTracking)
				PgxpCpu.Const( 31,  c.RA);
			CastlevaniaChronicles_main.func_80014754(c, m);
			uint T2 = c.V0;
			c.V0 = c.V0 & 255u;
			if (Pgxp.CpuTracking)
				PgxpCpu.Andi( 2,  2,  255,  c.V0,  T2);
			uint T3 = c.V0;
			c.V0 = c.V0 << 8;
			if (Pgxp.CpuTracking)
				PgxpCpu.Sll( 2,  2,  8,  c.V0,  T3);
			if ((int) c.V0 >= 0) {
				ps.WriteU32(c.S0 + 88u, c.V0);
				if (Pgxp.CpuTracking)
					PgxpCpu.Sw( 2,  c.S0 + 88u,  c.V0);
			} else {
				ps.WriteU32(c.S0 + 88u, c.V0);
				if (Pgxp.CpuTracking)
					PgxpCpu.Sw( 2,  c.S0 + 88u,  c.V0);
				uint T5 = c.V0;
				c.V0 = c.V0 + 255u;
				if (Pgxp.CpuTracking)
					PgxpCpu.Addi( 2,  2,  255,  c.V0,  T5);
			}
			uint T6 = c.V0;
			c.V0 = (uint) ((int) c.V0 >> 8);
			if (Pgxp.CpuTracking)
				PgxpCpu.Sra( 2,  2,  8,  c.V0,  T6);
			uint T7 = c.V0;
			c.V0 = (int) c.V0 < 241 ? 1u : 0u;
			if (Pgxp.CpuTracking)
				PgxpCpu.Slti( 2,  2,  241,  c.V0,  T7);
			if (c.V0 != 0u) {
				uint T8 = 0u;
				c.V0 = 48896u;
				if (Pgxp.CpuTracking)
					PgxpCpu.Ori( 2,  0,  48896,  c.V0,  T8);
			} else {
				uint TB = 0u;
				c.V0 = 48896u;
				if (Pgxp.CpuTracking)
					PgxpCpu.Ori( 2,  0,  48896,  c.V0,  TB);
				uint TC = 0u;
				c.V0 = 61440u;
				if (Pgxp.CpuTracking)
					PgxpCpu.Ori( 2,  0,  61440,  c.V0,  TC);
				ps.WriteU32(c.S0 + 88u, c.V0);
				if (Pgxp.CpuTracking)
					PgxpCpu.Sw( 2,  c.S0 + 88u,  c.V0);
				uint TF = 0u;
				c.V0 = 48896u;
				if (Pgxp.CpuTracking)
					PgxpCpu.Ori( 2,  0,  48896,  c.V0,  TF);
			}
			c.V1 = 2147876864u;
			if (Pgxp.CpuTracking)
				PgxpCpu.Lui( 3,  c.V1);
			ps.WriteU32(c.S0 + 92u, c.V0);
			if (Pgxp.CpuTracking)
				PgxpCpu.Sw( 2,  c.S0 + 92u,  c.V0);
			c.V0 = ps.ReadU32(c.S0 + 88u);
			if (Pgxp.CpuTracking)
				PgxpCpu.Lw( 2,  c.S0 + 88u,  c.V0);
			uint address2 = c.V1 - 22520u;
			c.V1 = ps.ReadU32(address2);
			if (Pgxp.CpuTracking)
				PgxpCpu.Lw( 3,  address2,  c.V1);
			uint TD = c.V0;
			uint TE = c.V1;
			c.V0 = (int) TD < (int) TE ? 1u : 0u;
			if (Pgxp.CpuTracking)
				PgxpCpu.Slt( 2,  2,  3,  c.V0,  TD,  TE);
			if (c.V0 == 0u) {
				c.V0 = 1u;
				if (Pgxp.CpuTracking)
					PgxpCpu.Const( 2,  c.V0);
				ps.WriteU8(c.S0 + 6u, (byte) 0u);
				if (Pgxp.CpuTracking)
					PgxpCpu.InvalidateMem( c.S0 + 6u,  0u);
			} else {
				c.V0 = 1u;
				if (Pgxp.CpuTracking)
					PgxpCpu.Const( 2,  c.V0);
				ps.WriteU8(c.S0 + 6u, (byte) c.V0);
				if (Pgxp.CpuTracking)
					PgxpCpu.InvalidateMem( c.S0 + 6u,  c.V0);
			}
			c.A0 = 7u;
			if (Pgxp.CpuTracking)
				PgxpCpu.Const( 4,  c.A0);
			c.RA = 2148578316u;
			if (Pgxp.CpuTracking)
				PgxpCpu.Const( 31,  c.RA);
			CastlevaniaChronicles_main.func_80015C88(c, m);
		}
		// Releases a frame this method did not build, so calling it without the matching prologue
		// corrupts SP, RA and S0.
		c.RA = ps.ReadU32(c.SP + 20u);
		if (Pgxp.CpuTracking)
			PgxpCpu.Lw( 31,  c.SP + 20u,  c.RA);
		c.S0 = ps.ReadU32(c.SP + 16u);
		if (Pgxp.CpuTracking)
			PgxpCpu.Lw( 16,  c.SP + 16u,  c.S0);
		uint T10 = c.SP;
		c.SP = c.SP + 24u;
		if (Pgxp.CpuTracking)
			PgxpCpu.Addi( 29,  29,  24,  c.SP,  T10);
	}

	/// <summary>
	/// Leaf routine that uses A0 as the structure pointer and triggers its reset every 128th call,
	/// with no stack frame and no calls.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_8010B41C(CpuContext c, IMemory m) {
		PSMemory ps = (PSMemory) m;
		c.V0 = ps.ReadU16(c.A0 + 86u);
		if (Pgxp.CpuTracking)
			PgxpCpu.Lh( 2,  c.A0 + 86u,  c.V0);
		uint T = c.V0;
		c.V0 = c.V0 + 1u;
		if (Pgxp.CpuTracking)
			PgxpCpu.Addi( 2,  2,  1,  c.V0,  T);
		ps.WriteU16(c.A0 + 86u, (ushort) (c.V0 & 65535u));
		if (Pgxp.CpuTracking)
			PgxpCpu.Sh( 2,  c.A0 + 86u,  c.V0);
		uint T2 = c.V0;
		c.V0 = c.V0 & 65535u;
		if (Pgxp.CpuTracking)
			PgxpCpu.Andi( 2,  2,  65535,  c.V0,  T2);
		uint T3 = c.V0;
		// 127 becomes 128 and takes the reset path; values up to 126 before the increment only
		// bump the counter and return with V0 = 3.
		c.V0 = c.V0 < 128u ? 1u : 0u;
		if (Pgxp.CpuTracking)
			PgxpCpu.Sltiu( 2,  2,  128,  c.V0,  T3);
		if (c.V0 != 0u) {
			c.V0 = 3u;
			if (Pgxp.CpuTracking)
				PgxpCpu.Const( 2,  c.V0);
		} else {
			c.V0 = 3u;
			if (Pgxp.CpuTracking)
				PgxpCpu.Const( 2,  c.V0);
			// Reset path: byte +3 becomes 3 and byte +16 becomes 1.
			ps.WriteU8(c.A0 + 3u, (byte) c.V0);
			if (Pgxp.CpuTracking)
				PgxpCpu.InvalidateMem( c.A0 + 3u,  c.V0);
			c.V0 = 1u;
			if (Pgxp.CpuTracking)
				PgxpCpu.Const( 2,  c.V0);
			ps.WriteU8(c.A0 + 16u, (byte) c.V0);
			if (Pgxp.CpuTracking)
				PgxpCpu.InvalidateMem( c.A0 + 16u,  c.V0);
			c.V0 = 4294967288u;
			if (Pgxp.CpuTracking)
				PgxpCpu.Const( 2,  c.V0);
			// Only the low 16 bits are stored, so the halfword at +18 holds -8 as 0xFFF8, and +20
			// holds -40 as 0xFFD8.
			ps.WriteU16(c.A0 + 18u, (ushort) (c.V0 & 65535u));
			if (Pgxp.CpuTracking)
				PgxpCpu.Sh( 2,  c.A0 + 18u,  c.V0);
			c.V0 = 4294967256u;
			if (Pgxp.CpuTracking)
				PgxpCpu.Const( 2,  c.V0);
			ps.WriteU16(c.A0 + 20u, (ushort) (c.V0 & 65535u));
			if (Pgxp.CpuTracking)
				PgxpCpu.Sh( 2,  c.A0 + 20u,  c.V0);
			c.V0 = 40u;
			if (Pgxp.CpuTracking)
				PgxpCpu.Const( 2,  c.V0);
			ps.WriteU16(c.A0 + 22u, (ushort) c.V0);
			if (Pgxp.CpuTracking)
				PgxpCpu.Sh( 2,  c.A0 + 22u,  c.V0);
			// The old value of byte +5 is read here and stored back after the other writes with 1
			// added; the byte store makes 255 wrap to 0.
			c.V0 = ps.ReadU8(c.A0 + 5u);
			if (Pgxp.CpuTracking)
				PgxpCpu.Invalidate( 2);
			c.V1 = 88u;
			if (Pgxp.CpuTracking)
				PgxpCpu.Const( 3,  c.V1);
			// The counter restarts at 0 in the same block that writes 88 to the halfword at +24.
			ps.WriteU16(c.A0 + 86u, (ushort) 0u);
			if (Pgxp.CpuTracking)
				PgxpCpu.Sh( 0,  c.A0 + 86u,  0u);
			ps.WriteU16(c.A0 + 24u, (ushort) c.V1);
			if (Pgxp.CpuTracking)
				PgxpCpu.Sh( 3,  c.A0 + 24u,  c.V1);
			uint T4 = c.V0;
			c.V0 = c.V0 + 1u;
			if (Pgxp.CpuTracking)
				PgxpCpu.Addi( 2,  2,  1,  c.V0,  T4);
			ps.WriteU8(c.A0 + 5u, (byte) c.V0);
			if (Pgxp.CpuTracking)
				PgxpCpu.InvalidateMem( c.A0 + 5u,  c.V0);
		}
	}
}
