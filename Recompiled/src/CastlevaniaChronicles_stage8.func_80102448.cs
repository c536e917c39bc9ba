/*
 * Picks a set of calls to func_800131DC, func_80012E1C, func_80013850 and func_80013A44 from the
 * mode passed in A0, feeding them words read near 0x80120000. It then resets fields in each of a
 * run of 0x4034-byte records and, for mode 4, stores one more halfword. Registers live in the
 * context c and memory is reached through m. A0 to A3 carry arguments into the called routines,
 * while S0, S1 and RA are saved in a 0x28-byte stack frame and restored before return. For every
 * mode but 3 and 4, a byte at 0x800592F4 can skip the calls altogether. When Pgxp.CpuTracking is
 * on, every register or memory change is also reported to PgxpCpu.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static Recompiled.CastlevaniaChronicles_main;
namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage8 {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80102448_stage8(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
// m must be a PSMemory, otherwise the cast throws InvalidCastException.
PSMemory mp = (PSMemory)m; {

// The pre-decrement SP is kept only so the PGXP Addi record can name both old and new values.
uint sp_original = c.SP;
bool taken;
	c.SP = c.SP - 0X0028;
	if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-0X28), c.SP, sp_original);
	mp.WriteU32(c.SP + 0X001C, c.S1);
	if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0X001C, c.S1);
	// S1 holds the mode for the whole routine; being saved and restored here, it outlives the
	// calls below and is tested again at L_801025FC and L_8010268C.
	c.S1 = c.A0;
	if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
	c.V0 = 0X0003;
	if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
	mp.WriteU32(c.SP + 0X0020, c.RA);
	if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0X0020, c.RA);
	// The comparison is captured in taken before the S0 save, so that save runs on both paths; the
	// restore at the end depends on it.
	taken = c.S1 == c.V0;
	mp.WriteU32(c.SP + 0X0018, c.S0);
	if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0X0018, c.S0);
	if (taken) goto L_801024EC;
	uint lhs161 = c.S1;
	// Signed compare, so an A0 of 0xFFFFFFFF counts as -1 and also lands below 4.
	c.V0 = (int)c.S1 < 0X0004 ? 1U : 0U;
	if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, unchecked((short)0X4), c.V0, lhs161);
	taken = c.V0 != 0;
	c.V0 = 0X0004;
	if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
	// Modes 0 to 2 and negatives go on to L_80102480, 4 goes to L_80102544, and 5 or more go to
	// L_80102594; V0 is set to 0x80060000 first because L_80102594 uses it as a base.
	if (taken) goto L_80102480;
	taken = c.S1 == c.V0;
	c.V0 = 0X80060000;
	if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
	if (taken) goto L_80102544;
	goto L_80102594;
L_80102480:
	taken = (int)c.S1 < 0;
	c.V0 = 0X80060000;
	if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
	if (taken) goto L_80102594;
	// Reads the byte at 0x800592F4. Values 0x17 through 0x1C jump to L_801025F8 and skip every
	// call. Each test uses the constant loaded just before it, so 0x19 fails against 0x17 and 0x18
	// and matches on the third test.
	c.V1 = mp.ReadU8(c.V0 - 0X6D0C);
	if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
	c.V0 = 0X0017;
	if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
	taken = c.V1 == c.V0;
	c.V0 = 0X0018;
	if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
	if (taken) goto L_801025F8;
	taken = c.V1 == c.V0;
	c.V0 = 0X0019;
	if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
	if (taken) goto L_801025F8;
	taken = c.V1 == c.V0;
	c.V0 = 0X001A;
	if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
	if (taken) goto L_801025F8;
	taken = c.V1 == c.V0;
	c.V0 = 0X001B;
	if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
	if (taken) goto L_801025F8;
	taken = c.V1 == c.V0;
	c.V0 = 0X001C;
	if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
	if (taken) goto L_801025F8;
	taken = c.V1 == c.V0;
	// A1 is loaded before the last branch; only the non-skip path uses it.
	c.A1 = 0X0004;
	if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
	if (taken) goto L_801025F8;
	c.A2 = 0X03C0;
	if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
	c.V0 = 0X80120000;
	if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
	// First argument is the word at 0x80119A30, the same word every path passes to func_800131DC.
	c.A0 = mp.ReadU32(c.V0 - 0X65D0);
	if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 - 0X65D0, c.A0);
	c.A3 = 0X0000;
	if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
	c.RA = 0X801024D4;
	if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
	func_800131DC(c, m);
	c.A0 = 0X80120000;
	if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
	uint lhs162 = c.A0;
	// A0 becomes 0x80119A50, the first of the 0x4034-byte records the loop below walks.
	c.A0 = c.A0 - 0X65B0;
	if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)-0X65B0), c.A0, lhs162);
	c.V0 = 0X80120000;
	if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
	c.A1 = mp.ReadU32(c.V0 - 0X65F4);
	if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 - 0X65F4, c.A1);
	c.A2 = 0X0004;
	if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
	// Joins the shared tail, which supplies A3 and the stack word and calls func_80013A44.
	goto L_801025EC;
// Mode 3: func_800131DC, then func_80012E1C with the word at 0x80119A34, then func_80013850.
L_801024EC:
	c.A1 = 0X0004;
	if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
	c.A2 = 0X03C0;
	if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
	c.V0 = 0X80120000;
	if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
	c.A0 = mp.ReadU32(c.V0 - 0X65D0);
	if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 - 0X65D0, c.A0);
	c.A3 = 0X0000;
	if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
	c.RA = 0X80102504;
	if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
	func_800131DC(c, m);
	c.A1 = 0X0004;
	if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
	c.A2 = 0X03C0;
	if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
	c.V0 = 0X80120000;
	if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
	c.A0 = mp.ReadU32(c.V0 - 0X65CC);
	if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 - 0X65CC, c.A0);
	c.A3 = 0X0000;
	if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
	c.RA = 0X8010251C;
	if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
	func_80012E1C(c, m);
	c.A0 = 0X80120000;
	if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
	uint lhs163 = c.A0;
	c.A0 = c.A0 - 0X65B0;
	if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)-0X65B0), c.A0, lhs163);
	c.A2 = 0X0004;
	if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
	c.V0 = 0X80120000;
	if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
	c.A1 = mp.ReadU32(c.V0 - 0X65F0);
	if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 - 0X65F0, c.A1);
	c.A3 = 0X03C0;
	if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
	// Stores 0 at SP+0x10, the outgoing fifth-argument slot under the MIPS O32 convention.
	mp.WriteU32(c.SP + 0X0010, 0X00000000);
	if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0X0010, 0X00000000);
	c.RA = 0X8010253C;
	if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
	func_80013850(c, m);
	// Sets V0 to 8 itself and skips L_801025F8, leaving the same value as the other paths.
	c.V0 = 0X0008;
	if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
	goto L_801025FC;
// Mode 4: func_800131DC, then func_80013A44 twice, once for each of two consecutive records.
L_80102544:
	c.A1 = 0X0004;
	if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
	c.A2 = 0X03C0;
	if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
	c.V0 = 0X80120000;
	if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
	c.A0 = mp.ReadU32(c.V0 - 0X65D0);
	if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 - 0X65D0, c.A0);
	c.A3 = 0X0000;
	if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
	c.RA = 0X8010255C;
	if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
	func_800131DC(c, m);
	// S0 keeps the record base across the first func_80013A44 call, because the second call needs
	// S0+0x4034.
	c.S0 = 0X80120000;
	if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
	uint lhs164 = c.S0;
	c.S0 = c.S0 - 0X65B0;
	if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)-0X65B0), c.S0, lhs164);
	c.A0 = c.S0;
	if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
	c.A2 = 0X0004;
	if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
	c.V0 = 0X80120000;
	if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
	c.A1 = mp.ReadU32(c.V0 - 0X65F8);
	if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 - 0X65F8, c.A1);
	c.A3 = 0X03C0;
	if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
	mp.WriteU32(c.SP + 0X0010, 0X00000000);
	if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0X0010, 0X00000000);
	c.RA = 0X80102580;
	if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
	func_80013A44(c, m);
	uint lhs165 = c.S0;
	// 0x80119A50 + 0x4034 = 0x8011DA84, the second record, passed with the word at 0x80119A18.
	c.A0 = c.S0 + 0X4034;
	if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, unchecked((short)0X4034), c.A0, lhs165);
	c.V0 = 0X80120000;
	if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
	c.A1 = mp.ReadU32(c.V0 - 0X65E8);
	if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 - 0X65E8, c.A1);
	c.A2 = 0X0004;
	if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
	goto L_801025EC;
// Here the skip values are 0x20, 0x21, 0x23, 0x24 and 0x25; 0x22 is not among them and falls
// through to the calls.
L_80102594:
	c.V1 = mp.ReadU8(c.V0 - 0X6D0C);
	if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
	c.V0 = 0X0020;
	if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
	taken = c.V1 == c.V0;
	c.V0 = 0X0021;
	if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
	if (taken) goto L_801025F8;
	taken = c.V1 == c.V0;
	c.V0 = 0X0023;
	if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
	if (taken) goto L_801025F8;
	taken = c.V1 == c.V0;
	c.V0 = 0X0024;
	if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
	if (taken) goto L_801025F8;
	taken = c.V1 == c.V0;
	c.V0 = 0X0025;
	if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
	if (taken) goto L_801025F8;
	taken = c.V1 == c.V0;
	c.A1 = 0X0004;
	if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
	if (taken) goto L_801025F8;
	c.A2 = 0X03C0;
	if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
	c.V0 = 0X80120000;
	if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
	c.A0 = mp.ReadU32(c.V0 - 0X65D0);
	if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 - 0X65D0, c.A0);
	c.A3 = 0X0000;
	if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
	c.RA = 0X801025D8;
	if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
	func_800131DC(c, m);
	c.A0 = 0X80120000;
	if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
	uint lhs166 = c.A0;
	c.A0 = c.A0 - 0X65B0;
	if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)-0X65B0), c.A0, lhs166);
	c.A2 = 0X0004;
	if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
	c.V0 = 0X80120000;
	if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
	c.A1 = mp.ReadU32(c.V0 - 0X65F8);
	if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 - 0X65F8, c.A1);
	// Shared tail for modes 0 to 2, 4 and the rest: A3 = 0x3C0, fifth argument 0, then
	// func_80013A44.
	L_801025EC:
	c.A3 = 0X03C0;
	if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
	mp.WriteU32(c.SP + 0X0010, 0X00000000);
	if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0X0010, 0X00000000);
	c.RA = 0X801025F8;
	if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
	func_80013A44(c, m);
	// Every path reaches the mode test with V0 = 8.
	L_801025F8:
	c.V0 = 0X0008;
	if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
	L_801025FC:
	taken = c.S1 != c.V0;
	c.V1 = 0X80060000;
	if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
	if (taken) goto L_80102628;
	c.A1 = 0X001A;
	if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
	c.A2 = 0X03E0;
	if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
	c.V0 = 0X80120000;
	if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
	c.A0 = mp.ReadU32(c.V0 - 0X65C8);
	if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 - 0X65C8, c.A0);
	c.A3 = 0X0000;
	if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
	c.RA = 0X8010261C;
	if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
	func_80012E1C(c, m);
	c.V0 = 0X80120000;
	if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
	// Clears the word at 0x801187B8 after the mode-8 call.
	mp.WriteU32(c.V0 - 0X7848, 0X00000000);
	if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 - 0X7848, 0X00000000);
	c.V1 = 0X80060000;
	if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
L_80102628:
	c.V0 = mp.ReadU8(c.V1 - 0X6D2F);
	if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
	taken = c.V0 == 0;
	c.A1 = 0X0000;
	if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
	if (taken) goto L_8010268C;
	c.A2 = 0X0080;
	if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
	c.T0 = 0X80060000;
	if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
	c.A3 = c.V1;
	if (Pgxp.CpuTracking) PgxpCpu.Move(7, 3, c.A3);
	c.V0 = 0X80120000;
	if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
	uint lui_part167 = c.V0;
	// V1 walks the records from 0x80119A50 in steps of 0x4034. A1 is the index, and A3 keeps
	// 0x80060000 for re-reading the count.
	c.V1 = c.V0 - 0X65B0;
	if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, unchecked((short)-0X65B0), c.V1, lui_part167);
	L_80102648:
	Interrupts.Poll(c, m);
	// Bytes 0x10, 0x11 and 0x12 of each record are all set to 0x80.
	mp.WriteU8(c.V1 + 0X0010, (byte)c.A2);
	if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 0X0010, c.A2);
	mp.WriteU8(c.V1 + 0X0011, (byte)c.A2);
	if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 0X0011, c.A2);
	mp.WriteU8(c.V1 + 0X0012, (byte)c.A2);
	if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 0X0012, c.A2);
	// A nonzero flag byte at 0x80059250 gives halfwords 0x28 at +6 and 0xC0 at +0xA; zero gives
	// 0x10 and 0xE8.
	c.A0 = mp.ReadU8(c.T0 - 0X6DB0);
	if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
	taken = c.A0 != 0;
	// V0 is preloaded with the nonzero-case value and replaced only when the flag is zero.
	c.V0 = 0X0028;
	if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
	if (taken) goto L_80102664;
	c.V0 = 0X0010;
	if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
	L_80102664:
	mp.WriteU16(c.V1 + 0X0006, (ushort)c.V0);
	if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 6u, c.V0);
	taken = c.A0 != 0;
	c.V0 = 0X00C0;
	if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
	if (taken) goto L_80102674;
	c.V0 = 0X00E8;
	if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
	L_80102674:
	mp.WriteU16(c.V1 + 0X000A, (ushort)c.V0);
	if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 10u, c.V0);
	// The count is read again on every pass rather than kept. With a count of 2, the records at
	// 0x80119A50 and 0x8011DA84 are written, then A1 = 2 is not below 2 and the loop ends.
	c.V0 = mp.ReadU8(c.A3 - 0X6D2F);
	if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
	uint lhs168 = c.A1;
	c.A1 = c.A1 + 0X0001;
	if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 1, c.A1, lhs168);
	uint lhs169 = c.A1;
	uint rhs169 = c.V0;
	// Signed compare, but the count comes from a byte, so it is never negative.
	c.V0 = (int)lhs169 < (int)rhs169 ? 1U : 0U;
	if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 2, c.V0, lhs169, rhs169);
	taken = c.V0 != 0;
	uint lhs170 = c.V1;
	c.V1 = c.V1 + 0X4034;
	if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)0X4034), c.V1, lhs170);
	if (taken) goto L_80102648;
L_8010268C:
	c.V0 = 0X0004;
	if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
	taken = c.S1 != c.V0;
	c.V1 = 0X80120000;
	if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
	if (taken) goto L_801026A0;
	c.V0 = 0X0008;
	if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
	mp.WriteU16(c.V1 - 0X2576, (ushort)c.V0);
	if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 - 0X2576, c.V0);
	L_801026A0:
	c.RA = mp.ReadU32(c.SP + 0X0020);
	if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0X0020, c.RA);
	c.S1 = mp.ReadU32(c.SP + 0X001C);
	if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0X001C, c.S1);
	c.S0 = mp.ReadU32(c.SP + 0X0018);
	if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0X0018, c.S0);
	uint on3 = c.SP;
	// Releases the 0x28-byte frame so SP matches its value on entry.
	c.SP = c.SP + 0X0028;
	if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 40, c.SP, on3);
	return;
}


		}
	}
}
