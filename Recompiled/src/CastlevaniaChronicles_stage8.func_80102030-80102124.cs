/*
 * These three entry points share one tail sequence on emulated CPU registers and memory. The first
 * increments a byte counter and passes its wrapped value to a helper. Every path that reaches the
 * tail then stores 0xF to a byte, clears the word at S0-0x783C and calls three helpers with S1 as
 * the first argument. It then increments the 32-bit word at 0x800592F8, restores RA, S1 and S0
 * from the stack and releases a 32-byte frame. func_801020F4_stage8 enters at the byte store and
 * func_80102124_stage8 only at the final increment, so each relies on V0, V1, S0, S1 and SP as the
 * caller leaves them; when Pgxp.CpuTracking is on, each step is mirrored to PgxpCpu using MIPS
 * register numbers.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
	public static partial class CastlevaniaChronicles_stage8 {
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_80102030_stage8(CpuContext c, IMemory m) {
			PSMemory psm = (PSMemory)m;
			// V1 is a base supplied by the caller, and the counter byte sits at V1-0x6D30.
			c.V0 = psm.ReadU8(c.V1 - 0x6D30);
			if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
			// The incoming A0 serves only as a base, and the byte read from A0-0x6D3C replaces it
			// as the first argument to func_80018720.
			c.A0 = psm.ReadU8(c.A0 - 0x6D3C);
			if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(4); }
			uint Do182026_V00 = c.V0;
			// The add is 32-bit but only the low byte is written back, so 0xFF becomes 0x100 and
			// is stored as 0x00.
			c.V0 = unchecked(c.V0 + 1);
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)0x1, c.V0, Do182026_V00); }
			psm.WriteU8(c.V1 - 0x6D30, (byte)c.V0);
			if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V1 - 0x6D30, c.V0); }
			uint Do183460_V00 = c.V0;
			// Masking keeps A1 equal to the byte just stored, so the 0xFF case also passes 0.
			c.A1 = c.V0 & 0xFF;
			if (Pgxp.CpuTracking) { PgxpCpu.Andi(5, 2, (ushort)0xFF, c.A1, Do183460_V00); }
			// RA is given the address after the call, as a MIPS jal would set it, before control
			// passes to the helper.
			c.RA = 0x80102048;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
			CastlevaniaChronicles_main.func_80018720(c, m);
			// V1 is rebuilt after the call instead of being trusted to survive it, and
			// 0x80060000-0x6D7A is 0x80059286.
			c.V1 = 0x80060000;
			if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
			c.V0 = 0xF;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
			psm.WriteU8(c.V1 - 0x6D7A, (byte)c.V0);
			if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V1 - 0x6D7A, c.V0); }
			psm.WriteU32(c.S0 - 0x783C, (uint)(0));
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 - 0x783C, 0x0); }
			c.A0 = c.S1;
			if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
			// All ones in A1 reads as -1 when taken as a signed argument.
			c.A1 = 0xFFFFFFFF;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
			c.RA = 0x80102108;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
			CastlevaniaChronicles_main.func_8001E0F0(c, m);
			c.A0 = c.S1;
			if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
			c.RA = 0x80102110;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
			CastlevaniaChronicles_main.func_80019854(c, m);
			c.A0 = c.S1;
			if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
			c.A1 = 0x10;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
			c.RA = 0x8010211C;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
			CastlevaniaChronicles_main.func_8001771C(c, m);
			c.V1 = 0x80060000;
			if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
			// The counter at 0x800592F8 (0x80060000-0x6D08) is read before the saved registers are
			// restored, and the unchecked add below wraps 0xFFFFFFFF to 0.
			c.V0 = psm.ReadU32(c.V1 - 0x6D08);
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1 - 0x6D08, c.V0); }
			// The frame must already hold the saved RA, S1 and S0 at SP+24, SP+20 and SP+16.
			c.RA = psm.ReadU32(c.SP + 24);
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 24, c.RA); }
			c.S1 = psm.ReadU32(c.SP + 20);
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20, c.S1); }
			c.S0 = psm.ReadU32(c.SP + 16);
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16, c.S0); }
			uint Do183720_V00 = c.V0;
			c.V0 = unchecked(c.V0 + 1);
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)0x1, c.V0, Do183720_V00); }
			psm.WriteU32(c.V1 - 0x6D08, c.V0);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1 - 0x6D08, c.V0); }
			uint Do183740_SP = c.SP;
			// The 32 bytes are released only after the loads above, which address through the old
			// SP.
			c.SP = unchecked(c.SP + 32);
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)0x20, c.SP, Do183740_SP); }
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_801020F4_stage8(CpuContext c, IMemory m) {
			PSMemory psm = (PSMemory)m;
			// Entry here starts mid-sequence, so V1 must already be 0x80060000 and V0 must hold
			// the byte to store, since nothing in this method sets them first.
			psm.WriteU8(c.V1 - 0x6D7A, (byte)c.V0);
			if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V1 - 0x6D7A, c.V0); }
			psm.WriteU32(c.S0 - 0x783C, (uint)(0));
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 - 0x783C, 0x0); }
			c.A0 = c.S1;
			if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
			c.A1 = 0xFFFFFFFF;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
			c.RA = 0x80102108;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
			CastlevaniaChronicles_main.func_8001E0F0(c, m);
			c.A0 = c.S1;
			if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
			c.RA = 0x80102110;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
			CastlevaniaChronicles_main.func_80019854(c, m);
			c.A0 = c.S1;
			if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
			c.A1 = 0x10;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
			c.RA = 0x8010211C;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
			CastlevaniaChronicles_main.func_8001771C(c, m);
			c.V1 = 0x80060000;
			if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
			c.V0 = psm.ReadU32(c.V1 - 0x6D08);
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1 - 0x6D08, c.V0); }
			c.RA = psm.ReadU32(c.SP + 24);
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 24, c.RA); }
			c.S1 = psm.ReadU32(c.SP + 20);
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20, c.S1); }
			c.S0 = psm.ReadU32(c.SP + 16);
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16, c.S0); }
			uint Do183960_V00 = c.V0;
			c.V0 = unchecked(c.V0 + 1);
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)0x1, c.V0, Do183960_V00); }
			psm.WriteU32(c.V1 - 0x6D08, c.V0);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1 - 0x6D08, c.V0); }
			uint Do183980_SP = c.SP;
			c.SP = unchecked(c.SP + 32);
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)0x20, c.SP, Do183980_SP); }
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_80102124_stage8(CpuContext c, IMemory m) {
			PSMemory psm = (PSMemory)m;
			// Only the epilogue runs here, so V0 must already hold the counter read from V1-0x6D08
			// and V1 must keep that base, because V0+1 is stored back without a reload.
			c.RA = psm.ReadU32(c.SP + 24);
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 24, c.RA); }
			c.S1 = psm.ReadU32(c.SP + 20);
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20, c.S1); }
			c.S0 = psm.ReadU32(c.SP + 16);
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16, c.S0); }
			uint Do183C20_V00 = c.V0;
			c.V0 = unchecked(c.V0 + 1);
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)0x1, c.V0, Do183C20_V00); }
			psm.WriteU32(c.V1 - 0x6D08, c.V0);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1 - 0x6D08, c.V0); }
			uint Do183C40_SP = c.SP;
			c.SP = unchecked(c.SP + 32);
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)0x20, c.SP, Do183C40_SP); }
		}
	}
}
