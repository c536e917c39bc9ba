/*
 * Draws up to five sprites by filling one sprite record on the stack at SP+16 and passing it
 * through A0, with S6 in A1 and 13 in A2, to GsSortFlipSprite twice and then to GsSortFastSprite
 * up to three times. Registers live in the CpuContext c and are shared with the callees, and
 * memory goes through m cast to PSMemory. The register and memory updates are mirrored to PgxpCpu
 * whenever Pgxp.CpuTracking is on. The code expects SP to point at a 0x768-byte frame holding two
 * base coordinates at SP+0x738 and SP+0x73C, a table of 12-byte entries at SP+800, and the saved
 * registers at SP+0x740 to SP+0x760. It also expects S1, S3, S4 and S6 to be set on entry.
 */
using System.Runtime.CompilerServices;

namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage7 {
        /// <summary>
        /// The body is one straight run with no loop. Each call overwrites parts of the same record
        /// at SP+16 and then reuses it, so the order of the field writes before each call decides
        /// what that call receives.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] public static void func_80105E94(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) { var ps = (RecompOne.Runtime.Memory.PSMemory)m;
	// Holds the old value of a register that is both source and target of one step, so the PgxpCpu
	// mirror can be given the value from before the update.
	uint prev;
	// S2 is the horizontal shift that is subtracted from the base X of the first flipped sprite.
	// It is 15 by default and drops to 7 when A1 equals S1.
	c.S2 = 15u;
	if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(18, c.S2);
	// Both branches set A0 to the record address. Only the else branch changes S2.
	if (c.A1 != c.S1) {
		c.A0 = (uint)((uint)(c.SP) + 16u);
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, (short)0x10u, c.A0, c.SP);
	} else {
		c.A0 = (uint)((uint)(c.SP) + 16u);
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, (short)0x10u, c.A0, c.SP);
		c.S2 = 7u;
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(18, c.S2);
	}
	// A1 and A2 are the second and third call arguments. They are reloaded before every call
	// because the callee may change them.
	c.A1 = c.S6;
	if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 22, c.A1);
	c.A2 = 13u;
	if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
	// The base X and base Y are read as unsigned 16-bit values, and every position below is
	// computed relative to them.
	c.V0 = ps.ReadU16((uint)(((uint)(0x738u))+c.SP));
	if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, (uint)(((uint)(0x738u))+c.SP), c.V0);
	c.V1 = ps.ReadU16((uint)(((uint)(0x73Cu))+c.SP));
	if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, (uint)(((uint)(0x73Cu))+c.SP), c.V1);
	c.S0 = 16u;
	if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(16, c.S0);
	ps.WriteU16((uint)(((uint)(24u))+c.SP), (ushort)(c.S0));
	if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(16, (uint)(((uint)(24u))+c.SP), c.S0);
	ps.WriteU16((uint)(((uint)(26u))+c.SP), (ushort)(c.S0));
	if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(16, (uint)(((uint)(26u))+c.SP), c.S0);
	// X = baseX - S2 and Y = baseY - 38. For example, baseX 100 with S2 = 15 gives X = 85, and
	// baseY 100 gives Y = 62. A result below zero wraps in the uint, and only its low 16 bits are
	// stored. For example, baseX 10 gives 0xFFFB, which is -5 as a signed halfword.
	prev = c.V0;
	c.V0 = (uint)((uint)(prev) - (uint)(c.S2));
	if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 18, c.V0, prev, c.S2);
	prev = c.V1;
	c.V1 = (uint)((uint)(prev) + 0xFFFFFFDAu);
	if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, (short)(-38), c.V1, prev);
	ps.WriteU16((uint)(((uint)(20u))+c.SP), (ushort)(c.V0));
	if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, (uint)(((uint)(20u))+c.SP), c.V0);
	ps.WriteU16((uint)(((uint)(22u))+c.SP), (ushort)(c.V1));
	if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(3, (uint)(((uint)(22u))+c.SP), c.V1);
	// RA is set to the return point before each call, as the callee expects.
	c.RA = 2148556500u;
	if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
	CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
	// The 0x800000 mask is ORed into the existing word at SP+16 further down, so every other bit
	// of that word stays as the previous call left it.
	c.V1 = 8388608u;
	if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
	c.V0 = ps.ReadU32((uint)(((uint)(16u))+c.SP));
	if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, (uint)(((uint)(16u))+c.SP), c.V0);
	// The byte at SP+784 goes to SP+30 and the byte at SP+786 goes to SP+31, replacing the values
	// the first flipped sprite used.
	c.A0 = ps.ReadU8((uint)(((uint)(784u))+c.SP));
	if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(4);
	c.A1 = ps.ReadU8((uint)(((uint)(786u))+c.SP));
	if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(5);
	// The halfword at S3-1254 chooses the X shift for the second flipped sprite. It is 1 when the
	// value is 0, -1 when it equals S4, and -3 when it equals S1. Otherwise S2 keeps its earlier
	// value of 15 or 7.
	c.A2 = ps.ReadU16((uint)((uint)((int)(c.S3) + -1254)));
	if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(6, (uint)((uint)((int)(c.S3) + -1254)), c.A2);
	prev = c.V0;
	// The attribute word is read before the byte loads and written back after them. The order
	// within this group does not matter because each step touches a different location.
	c.V0 = (uint)((uint)(prev) | (uint)(c.V1));
	if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2, 2, 3, c.V0, prev, c.V1);
	ps.WriteU32((uint)(((uint)(16u))+c.SP), c.V0);
	if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, (uint)(((uint)(16u))+c.SP), c.V0);
	ps.WriteU8((uint)(((uint)(30u))+c.SP), (byte)(c.A0));
	if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem((uint)(((uint)(30u))+c.SP), c.A0);
	// Both branches store the same byte to SP+31. Only the zero case also sets S2 to 1.
	if (c.A2 != 0) {
		ps.WriteU8((uint)(((uint)(31u))+c.SP), (byte)(c.A1));
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem((uint)(((uint)(31u))+c.SP), c.A1);
	} else {
		ps.WriteU8((uint)(((uint)(31u))+c.SP), (byte)(c.A1));
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem((uint)(((uint)(31u))+c.SP), c.A1);
		c.S2 = 1u;
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(18, c.S2);
	}
	// This test comes after the zero test and the S1 test comes last, so when the value matches
	// several cases the later match wins. For example, a value of 0 that also equals S4 leaves S2
	// = -1.
	if (c.A2 == c.S4) {
		c.S2 = ~(0u | 0u);
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(18, c.S2);
	}
	if (c.A2 != c.S1) {
		c.A0 = (uint)((uint)(c.SP) + 16u);
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, (short)0x10u, c.A0, c.SP);
	} else {
		c.A0 = (uint)((uint)(c.SP) + 16u);
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, (short)0x10u, c.A0, c.SP);
		// 4294967293 is -3 as a signed value, so X becomes baseX + 3.
		c.S2 = 4294967293u;
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(18, c.S2);
	}
	c.A1 = c.S6;
	if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 22, c.A1);
	c.V0 = ps.ReadU16((uint)(((uint)(0x738u))+c.SP));
	if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, (uint)(((uint)(0x738u))+c.SP), c.V0);
	c.V1 = ps.ReadU16((uint)(((uint)(0x73Cu))+c.SP));
	if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, (uint)(((uint)(0x73Cu))+c.SP), c.V1);
	c.A2 = 13u;
	if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
	// Width and height are restored to 16 because the first call may have changed those fields in
	// the record.
	ps.WriteU16((uint)(((uint)(24u))+c.SP), (ushort)(c.S0));
	if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(16, (uint)(((uint)(24u))+c.SP), c.S0);
	ps.WriteU16((uint)(((uint)(26u))+c.SP), (ushort)(c.S0));
	if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(16, (uint)(((uint)(26u))+c.SP), c.S0);
	// The same formula as the first sprite, using the new S2. For example, with S2 = -1 and baseX
	// 100, X becomes 101. Y is again baseY - 38.
	prev = c.V0;
	c.V0 = (uint)((uint)(prev) - (uint)(c.S2));
	if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 18, c.V0, prev, c.S2);
	prev = c.V1;
	c.V1 = (uint)((uint)(prev) + 0xFFFFFFDAu);
	if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, (short)(-38), c.V1, prev);
	ps.WriteU16((uint)(((uint)(20u))+c.SP), (ushort)(c.V0));
	if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, (uint)(((uint)(20u))+c.SP), c.V0);
	ps.WriteU16((uint)(((uint)(22u))+c.SP), (ushort)(c.V1));
	if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(3, (uint)(((uint)(22u))+c.SP), c.V1);
	c.RA = 2148556612u;
	if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
	CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
	// This overwrites the whole attribute word with 64, dropping both the 0x800000 bit and
	// whatever the earlier calls left there.
	c.V0 = 64u;
	if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
	ps.WriteU32((uint)(((uint)(16u))+c.SP), c.V0);
	if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, (uint)(((uint)(16u))+c.SP), c.V0);
	// 29 goes to the halfword at SP+28, and S1 = 48 goes to SP+32. S1 is reused for the second
	// table sprite, so it must stay 48 until then.
	c.V0 = 29u;
	if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
	c.S1 = 48u;
	if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(17, c.S1);
	ps.WriteU16((uint)(((uint)(28u))+c.SP), (ushort)(c.V0));
	if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, (uint)(((uint)(28u))+c.SP), c.V0);
	// V0 is set to the upper half of an address and then offset by -1254 to read the halfword that
	// selects the table row.
	c.V0 = 2148663296u;
	if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
	c.V1 = ps.ReadU16((uint)((uint)((int)(c.V0) + -1254)));
	if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, (uint)((uint)((int)(c.V0) + -1254)), c.V1);
	// The halfword at SP+34 gets 498 for the first table sprite. The halfwords at SP+40 and SP+42
	// are cleared.
	c.V0 = 498u;
	if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
	// S0 now points at the table at SP+800 and stays there for all three table lookups.
	c.S0 = (uint)((uint)(c.SP) + 800u);
	if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 29, (short)0x320u, c.S0, c.SP);
	ps.WriteU16((uint)(((uint)(42u))+c.SP), (ushort)(0u));
	if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(0, (uint)(((uint)(42u))+c.SP), 0u);
	ps.WriteU16((uint)(((uint)(40u))+c.SP), (ushort)(0u));
	if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(0, (uint)(((uint)(40u))+c.SP), 0u);
	ps.WriteU16((uint)(((uint)(32u))+c.SP), (ushort)(c.S1));
	if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(17, (uint)(((uint)(32u))+c.SP), c.S1);
	ps.WriteU16((uint)(((uint)(34u))+c.SP), (ushort)(c.V0));
	if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, (uint)(((uint)(34u))+c.SP), c.V0);
	// S2 = index*3, and the entry address is S0 + S2*12 (computed as S2*3 shifted left by 2). For
	// example, index 2 gives S2 = 6, an offset of 72, and an entry at SP+872. The three lookups
	// use entries S2, S2+1 and S2+2.
	c.V0 = (uint)(uint)((int)(c.V1) << 1);
	if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 3, 1, c.V0, c.V1);
	c.S2 = (uint)((uint)(c.V0) + (uint)(c.V1));
	if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(18, 2, 3, c.S2, c.V0, c.V1);
	c.A2 = (uint)(uint)((int)(c.S2) << 1);
	if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(6, 18, 1, c.A2, c.S2);
	prev = c.A2;
	c.A2 = (uint)((uint)(prev) + (uint)(c.S2));
	if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(6, 6, 18, c.A2, prev, c.S2);
	prev = c.A2;
	c.A2 = (uint)(uint)((int)(prev) << 2);
	if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(6, 6, 2, c.A2, prev);
	prev = c.A2;
	c.A2 = (uint)((uint)(c.S0) + (uint)(prev));
	if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(6, 16, 6, c.A2, c.S0, prev);
	// Entry layout as read here: byte 0 goes to SP+30 and byte 2 goes to SP+31. Halfword 4 is the
	// width, halfword 6 the height, halfword 8 the X offset and halfword 10 the Y offset.
	c.V0 = ps.ReadU8((uint)(c.A2));
	if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
	c.V1 = ps.ReadU16((uint)(((uint)(0x738u))+c.SP));
	if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, (uint)(((uint)(0x738u))+c.SP), c.V1);
	ps.WriteU8((uint)(((uint)(30u))+c.SP), (byte)(c.V0));
	if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem((uint)(((uint)(30u))+c.SP), c.V0);
	c.V0 = ps.ReadU8((uint)((uint)((int)(c.A2) + (int)(2u))));
	if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
	ps.WriteU8((uint)(((uint)(31u))+c.SP), (byte)(c.V0));
	if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem((uint)(((uint)(31u))+c.SP), c.V0);
	// X = entry offset + baseX - 20. For example, an offset of 30 with baseX 100 gives 110.
	c.V0 = ps.ReadU16((uint)((uint)((int)(c.A2) + (int)(8u))));
	if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, (uint)((uint)((int)(c.A2) + (int)(8u))), c.V0);
	prev = c.V0;
	c.V0 = (uint)((uint)(prev) + (uint)(c.V1));
	if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, prev, c.V1);
	prev = c.V0;
	c.V0 = (uint)((uint)(prev) + 0xFFFFFFECu);
	if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)(-20), c.V0, prev);
	ps.WriteU16((uint)(((uint)(20u))+c.SP), (ushort)(c.V0));
	if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, (uint)(((uint)(20u))+c.SP), c.V0);
	// Y = entry offset + baseY - 44.
	c.V0 = ps.ReadU16((uint)((uint)((int)(c.A2) + (int)(10u))));
	if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, (uint)((uint)((int)(c.A2) + (int)(10u))), c.V0);
	c.V1 = ps.ReadU16((uint)(((uint)(0x73Cu))+c.SP));
	if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, (uint)(((uint)(0x73Cu))+c.SP), c.V1);
	c.A0 = (uint)((uint)(c.SP) + 16u);
	if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, (short)0x10u, c.A0, c.SP);
	prev = c.V0;
	c.V0 = (uint)((uint)(prev) + (uint)(c.V1));
	if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, prev, c.V1);
	prev = c.V0;
	c.V0 = (uint)((uint)(prev) + 0xFFFFFFD4u);
	if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)(-44), c.V0, prev);
	ps.WriteU16((uint)(((uint)(22u))+c.SP), (ushort)(c.V0));
	if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, (uint)(((uint)(22u))+c.SP), c.V0);
	c.V0 = ps.ReadU16((uint)((uint)((int)(c.A2) + (int)(4u))));
	if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, (uint)((uint)((int)(c.A2) + (int)(4u))), c.V0);
	c.A1 = c.S6;
	if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 22, c.A1);
	ps.WriteU16((uint)(((uint)(24u))+c.SP), (ushort)(c.V0));
	if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, (uint)(((uint)(24u))+c.SP), c.V0);
	c.V0 = ps.ReadU16((uint)((uint)((int)(c.A2) + (int)(6u))));
	if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, (uint)((uint)((int)(c.A2) + (int)(6u))), c.V0);
	// A2 is overwritten with 13 only after the last field read through it, because A2 held the
	// entry address until then.
	c.A2 = 13u;
	if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
	ps.WriteU16((uint)(((uint)(26u))+c.SP), (ushort)(c.V0));
	if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, (uint)(((uint)(26u))+c.SP), c.V0);
	c.RA = 2148556784u;
	if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
	// The first table sprite is drawn without checking its entry. The next two are drawn only when
	// their first halfword is not zero.
	CastlevaniaChronicles_main.GsSortFastSprite(c, m);
	// Next entry: (S2+1)*12 bytes past S0. S2 is still index*3 here, because the code expects the
	// callee to preserve it.
	c.V1 = (uint)((uint)(c.S2) + 1u);
	if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 18, (short)0x1u, c.V1, c.S2);
	c.V0 = (uint)(uint)((int)(c.V1) << 1);
	if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 3, 1, c.V0, c.V1);
	prev = c.V0;
	c.V0 = (uint)((uint)(prev) + (uint)(c.V1));
	if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, prev, c.V1);
	prev = c.V0;
	c.V0 = (uint)(uint)((int)(prev) << 2);
	if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 2, c.V0, prev);
	c.A2 = (uint)((uint)(c.S0) + (uint)(c.V0));
	if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(6, 16, 2, c.A2, c.S0, c.V0);
	// The first halfword is sign-extended and compared with zero. A zero entry skips the second
	// table sprite.
	c.V0 = (uint)(short)ps.ReadU16((uint)(c.A2));
	if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, (uint)(c.A2), c.V0);
	// Both branches load 499. Only the drawing branch stores it, so SP+34 keeps 498 when this
	// sprite is skipped.
	if (c.V0 == 0) {
		c.V0 = 499u;
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
	} else {
		c.V0 = 499u;
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
		// SP+32 and SP+34 are written again because the previous call may have changed the record.
		ps.WriteU16((uint)(((uint)(32u))+c.SP), (ushort)(c.S1));
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(17, (uint)(((uint)(32u))+c.SP), c.S1);
		ps.WriteU16((uint)(((uint)(34u))+c.SP), (ushort)(c.V0));
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, (uint)(((uint)(34u))+c.SP), c.V0);
		c.V0 = ps.ReadU8((uint)(c.A2));
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
		c.V1 = ps.ReadU16((uint)(((uint)(0x738u))+c.SP));
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, (uint)(((uint)(0x738u))+c.SP), c.V1);
		ps.WriteU8((uint)(((uint)(30u))+c.SP), (byte)(c.V0));
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem((uint)(((uint)(30u))+c.SP), c.V0);
		c.V0 = ps.ReadU8((uint)((uint)((int)(c.A2) + (int)(2u))));
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
		ps.WriteU8((uint)(((uint)(31u))+c.SP), (byte)(c.V0));
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem((uint)(((uint)(31u))+c.SP), c.V0);
		c.V0 = ps.ReadU16((uint)((uint)((int)(c.A2) + (int)(8u))));
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, (uint)((uint)((int)(c.A2) + (int)(8u))), c.V0);
		prev = c.V0;
		c.V0 = (uint)((uint)(prev) + (uint)(c.V1));
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, prev, c.V1);
		prev = c.V0;
		// Same X and Y formulas as the first table sprite: offset + baseX - 20 and offset + baseY
		// - 44.
		c.V0 = (uint)((uint)(prev) + 0xFFFFFFECu);
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)(-20), c.V0, prev);
		ps.WriteU16((uint)(((uint)(20u))+c.SP), (ushort)(c.V0));
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, (uint)(((uint)(20u))+c.SP), c.V0);
		c.V0 = ps.ReadU16((uint)((uint)((int)(c.A2) + (int)(10u))));
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, (uint)((uint)((int)(c.A2) + (int)(10u))), c.V0);
		c.V1 = ps.ReadU16((uint)(((uint)(0x73Cu))+c.SP));
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, (uint)(((uint)(0x73Cu))+c.SP), c.V1);
		c.A0 = (uint)((uint)(c.SP) + 16u);
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, (short)0x10u, c.A0, c.SP);
		prev = c.V0;
		c.V0 = (uint)((uint)(prev) + (uint)(c.V1));
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, prev, c.V1);
		prev = c.V0;
		c.V0 = (uint)((uint)(prev) + 0xFFFFFFD4u);
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)(-44), c.V0, prev);
		ps.WriteU16((uint)(((uint)(22u))+c.SP), (ushort)(c.V0));
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, (uint)(((uint)(22u))+c.SP), c.V0);
		c.V0 = ps.ReadU16((uint)((uint)((int)(c.A2) + (int)(4u))));
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, (uint)((uint)((int)(c.A2) + (int)(4u))), c.V0);
		c.A1 = c.S6;
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 22, c.A1);
		ps.WriteU16((uint)(((uint)(24u))+c.SP), (ushort)(c.V0));
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, (uint)(((uint)(24u))+c.SP), c.V0);
		c.V0 = ps.ReadU16((uint)((uint)((int)(c.A2) + (int)(6u))));
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, (uint)((uint)((int)(c.A2) + (int)(6u))), c.V0);
		c.A2 = 13u;
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
		ps.WriteU16((uint)(((uint)(26u))+c.SP), (ushort)(c.V0));
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, (uint)(((uint)(26u))+c.SP), c.V0);
		c.RA = 2148556924u;
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
		CastlevaniaChronicles_main.GsSortFastSprite(c, m);
	}
	// Third entry at (S2+2)*12 past S0. A zero first halfword skips this sprite as well.
	c.V0 = (uint)((uint)(c.S2) + 2u);
	if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 18, (short)0x2u, c.V0, c.S2);
	c.V1 = (uint)(uint)((int)(c.V0) << 1);
	if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 2, 1, c.V1, c.V0);
	prev = c.V1;
	c.V1 = (uint)((uint)(prev) + (uint)(c.V0));
	if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 2, c.V1, prev, c.V0);
	prev = c.V1;
	c.V1 = (uint)(uint)((int)(prev) << 2);
	if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 3, 2, c.V1, prev);
	c.A2 = (uint)((uint)(c.S0) + (uint)(c.V1));
	if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(6, 16, 3, c.A2, c.S0, c.V1);
	c.V0 = (uint)(short)ps.ReadU16((uint)(c.A2));
	if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, (uint)(c.A2), c.V0);
	// This branch does not rewrite SP+32 or SP+34, so the sprite uses whatever the record holds
	// there: 499 if the second table sprite was drawn, or 498 if it was skipped.
	if (c.V0 == 0) {
		c.A0 = (uint)((uint)(c.SP) + 16u);
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, (short)0x10u, c.A0, c.SP);
	} else {
		c.A0 = (uint)((uint)(c.SP) + 16u);
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, (short)0x10u, c.A0, c.SP);
		c.V0 = ps.ReadU8((uint)(c.A2));
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
		ps.WriteU8((uint)(((uint)(30u))+c.SP), (byte)(c.V0));
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem((uint)(((uint)(30u))+c.SP), c.V0);
		c.V0 = ps.ReadU8((uint)((uint)((int)(c.A2) + (int)(2u))));
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
		ps.WriteU8((uint)(((uint)(31u))+c.SP), (byte)(c.V0));
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem((uint)(((uint)(31u))+c.SP), c.V0);
		c.V0 = ps.ReadU16((uint)((uint)((int)(c.A2) + (int)(8u))));
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, (uint)((uint)((int)(c.A2) + (int)(8u))), c.V0);
		c.V1 = ps.ReadU16((uint)(((uint)(0x738u))+c.SP));
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, (uint)(((uint)(0x738u))+c.SP), c.V1);
		prev = c.V0;
		// The X adjustment here is -16 instead of -20: X = offset - 16 + baseX. For example, an
		// offset of 30 with baseX 100 gives 114. Y keeps the -44 adjustment.
		c.V0 = (uint)((uint)(prev) + 0xFFFFFFF0u);
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)(-16), c.V0, prev);
		prev = c.V1;
		c.V1 = (uint)((uint)(prev) + (uint)(c.V0));
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 2, c.V1, prev, c.V0);
		ps.WriteU16((uint)(((uint)(20u))+c.SP), (ushort)(c.V1));
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(3, (uint)(((uint)(20u))+c.SP), c.V1);
		c.V0 = ps.ReadU16((uint)((uint)((int)(c.A2) + (int)(10u))));
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, (uint)((uint)((int)(c.A2) + (int)(10u))), c.V0);
		c.V1 = ps.ReadU16((uint)(((uint)(0x73Cu))+c.SP));
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, (uint)(((uint)(0x73Cu))+c.SP), c.V1);
		prev = c.V0;
		c.V0 = (uint)((uint)(prev) + (uint)(c.V1));
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, prev, c.V1);
		prev = c.V0;
		c.V0 = (uint)((uint)(prev) + 0xFFFFFFD4u);
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)(-44), c.V0, prev);
		ps.WriteU16((uint)(((uint)(22u))+c.SP), (ushort)(c.V0));
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, (uint)(((uint)(22u))+c.SP), c.V0);
		c.V0 = ps.ReadU16((uint)((uint)((int)(c.A2) + (int)(4u))));
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, (uint)((uint)((int)(c.A2) + (int)(4u))), c.V0);
		c.A1 = c.S6;
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 22, c.A1);
		ps.WriteU16((uint)(((uint)(24u))+c.SP), (ushort)(c.V0));
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, (uint)(((uint)(24u))+c.SP), c.V0);
		c.V0 = ps.ReadU16((uint)((uint)((int)(c.A2) + (int)(6u))));
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, (uint)((uint)((int)(c.A2) + (int)(6u))), c.V0);
		c.A2 = 13u;
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
		ps.WriteU16((uint)(((uint)(26u))+c.SP), (ushort)(c.V0));
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, (uint)(((uint)(26u))+c.SP), c.V0);
		c.RA = 2148557056u;
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
		CastlevaniaChronicles_main.GsSortFastSprite(c, m);
	}
	// The return address and S0 to S7 are reloaded from the top of the frame. This must happen
	// after the last call, because the calls use S0, S1, S2 and S6.
	c.RA = ps.ReadU32((uint)(((uint)(0x760u))+c.SP));
	if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, (uint)(((uint)(0x760u))+c.SP), c.RA);
	c.S7 = ps.ReadU32((uint)(((uint)(0x75Cu))+c.SP));
	if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(23, (uint)(((uint)(0x75Cu))+c.SP), c.S7);
	c.S6 = ps.ReadU32((uint)(((uint)(0x758u))+c.SP));
	if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(22, (uint)(((uint)(0x758u))+c.SP), c.S6);
	c.S5 = ps.ReadU32((uint)(((uint)(0x754u))+c.SP));
	if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(21, (uint)(((uint)(0x754u))+c.SP), c.S5);
	c.S4 = ps.ReadU32((uint)(((uint)(0x750u))+c.SP));
	if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(20, (uint)(((uint)(0x750u))+c.SP), c.S4);
	c.S3 = ps.ReadU32((uint)(((uint)(0x74Cu))+c.SP));
	if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(19, (uint)(((uint)(0x74Cu))+c.SP), c.S3);
	c.S2 = ps.ReadU32((uint)(((uint)(0x748u))+c.SP));
	if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, (uint)(((uint)(0x748u))+c.SP), c.S2);
	c.S1 = ps.ReadU32((uint)(((uint)(0x744u))+c.SP));
	if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, (uint)(((uint)(0x744u))+c.SP), c.S1);
	c.S0 = ps.ReadU32((uint)(((uint)(0x740u))+c.SP));
	if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, (uint)(((uint)(0x740u))+c.SP), c.S0);
	// Releasing the 0x768-byte frame gives SP back its value from before the frame, so the caller
	// sees its own stack pointer.
	prev = c.SP;
	c.SP = (uint)((uint)(prev) + 0x768u);
	if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)0x768u, c.SP, prev);
	// No value is returned through V0 on purpose. V0 holds whatever the last step left there.
	return;
}    }
}
