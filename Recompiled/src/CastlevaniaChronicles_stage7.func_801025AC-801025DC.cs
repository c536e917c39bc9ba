/*
 * Walks 84 records of 180 bytes and clears a byte in each record whose tag, three bytes earlier,
 * equals A1 or is 62 or 63. It then runs a small state machine keyed on the byte at S2+5.
 * func_801025AC tests one record, increments the counter S1 and dispatches to 0x801025DC.
 * func_801025DC_stage7 either steps A0 to the next record and calls back, or, once S1 reaches 84,
 * switches on the state. States 0 to 3 each wait on a condition, call routines in the main module
 * and usually move the state forward, and the method ends by restoring saved registers and popping
 * a 40-byte stack frame.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled {
public static partial class CastlevaniaChronicles_stage7 {

/// <summary>
/// Reads the tag at A0-3, since the added constant wraps to -3. The byte at A0 is cleared when the
/// tag equals A1 or is 62 or 63: a tag of 63 clears, while 61, 64 or 10 clear only if they equal
/// A1. V0 ends holding the last comparison result.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_801025AC(CpuContext c, IMemory m) {
var ram = (PSMemory)m;
c.V1 = ram.ReadU8(c.A0 + 0xFFFFFFFD);
// Each Pgxp call mirrors the operation before it into the tracking state only while CpuTracking is
// on. The numbers are MIPS register indices: 2 is V0, 3 is V1, 4 is A0, 16 to 19 are S0 to S3 and
// 31 is RA.
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
bool clear;
if (c.V1 == c.A1) {
var dz0 = c.V1;
c.V0 = (c.V1 < 24U) ? 1U : 0U;
if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 24, c.V0, dz0);
clear = true;
} else {
var dz1 = c.V1;
c.V0 = (c.V1 < 24U) ? 1U : 0U;
if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 24, c.V0, dz1);
// A tag below 24 can only clear through the A1 match, so this path keeps the byte.
if (c.V0 != 0U) {
var dz2 = c.V1;
c.V0 = (c.V1 < 64U) ? 1U : 0U;
if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 64, c.V0, dz2);
clear = false;
} else {
var dz3 = c.V1;
c.V0 = (c.V1 < 64U) ? 1U : 0U;
if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 64, c.V0, dz3);
// Tags of 64 and above keep the byte; tags from 24 to 61 also keep it because V1<62 gives 1.
if (c.V0 == 0U) {
var dz4 = c.V1;
c.V0 = (c.V1 < 62U) ? 1U : 0U;
if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 62, c.V0, dz4);
clear = false;
} else {
var dz5 = c.V1;
c.V0 = (c.V1 < 62U) ? 1U : 0U;
if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 62, c.V0, dz5);
clear = c.V0 == 0U;
}
}
}
if (clear) {
ram.WriteU8(c.A0, (byte)0);
if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0, 0U);
}
// S1 counts the records tested; the dispatched code compares it against 84.
var dz6 = c.S1;
c.S1 = c.S1 + 1U;
if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 1, c.S1, dz6);
Dispatcher.Call(c, m, 0x801025DCU);
}

/// <summary>
/// Continues the record walk or, after the last record, advances the state byte at S2+5 through
/// states 0 to 3.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_801025DC_stage7(CpuContext c, IMemory m) {
var ram = (PSMemory)m;
var dz7 = c.S1;
// Uses a signed compare, so records are tested while S1 is below 84.
c.V0 = ((int)c.S1 < 84) ? 1U : 0U;
if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, 84, c.V0, dz7);
if (c.V0 != 0U) {
var dz8 = c.A0;
// Steps A0 to the next 180-byte record; the add happens on both paths.
c.A0 = c.A0 + 180U;
if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 180, c.A0, dz8);
func_801025AC(c, m);
return;
}
var dz9 = c.A0;
c.A0 = c.A0 + 180U;
if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 180, c.A0, dz9);
c.V1 = ram.ReadU8(c.S2 + 5U);
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
// S1 is set to 1 here; state 3 later stores it to 0x80059294.
c.S1 = 1U;
if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
bool bump = false;
// State 1 counts down the halfword at S2+86 and moves to state 2 when it reaches zero.
if (c.V1 == c.S1) {
var dz10 = c.V1;
c.V0 = (c.V1 < 2U) ? 1U : 0U;
if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 2, c.V0, dz10);
c.V0 = ram.ReadU16((c.S2 + 86U));
if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 + 86U, c.V0);
var dz22 = c.V0;
c.V0 = c.V0 + 0xFFFFFFFFU;
// The immediate is -1 once truncated to a signed 16-bit value.
if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(0xFFFFFFFF & 0xFFFFu)), c.V0, dz22);
ram.WriteU16((c.S2 + 86U), (ushort)c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S2 + 86U, c.V0);
var dz23 = c.V0;
// Only the low 16 bits are tested, so a count of 1 reaches zero, while 0 wraps to 0xFFFF.
c.V0 = c.V0 & 0xFFFFU;
if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 65535, c.V0, dz23);
if (c.V0 == 0U) {
c.RA = 0x801026F0U;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
CastlevaniaChronicles_main.func_80014B3C(c, m);
// The state is read again after the call, so the bump increments its current value.
c.V0 = ram.ReadU8((c.S2 + 5U));
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
bump = true;
}
} else {
var dz11 = c.V1;
c.V0 = (c.V1 < 2U) ? 1U : 0U;
if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 2, c.V0, dz11);
if (c.V0 != 0U) {
if (c.V1 == 0U) {
c.V0 = 0x80060000U;
if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
// 0x80060000 plus 0xFFFFA808 wraps to 0x8005A808, which is compared as signed against the word at
// S2+88.
var address = c.V0 + 0xFFFFA808U;
c.V0 = ram.ReadU32(address);
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address, c.V0);
c.V1 = ram.ReadU32((c.S2 + 88U));
if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 88U, c.V1);
var dz12 = c.V0;
var dz13 = c.V1;
c.V0 = (uint)((int)dz12 < (int)dz13 ? 1 : 0);
if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, dz12, dz13);
// If the global is not below that word, S1 is reset and the state stays at 0.
if (c.V0 == 0U) {
c.S1 = 0U;
if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
} else {
c.S1 = 0U;
if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
c.S3 = 142U;
if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
c.V0 = 0x80060000U;
if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
var dz14 = c.V0;
c.S0 = c.V0 + 0xFFFFA848U;
if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, unchecked((short)(0xFFFFA848 & 0xFFFFu)), c.S0, dz14);
// Visits 84 entries of 180 bytes starting at 0x8005A848 and polls interrupts once per entry.
do {
Interrupts.Poll(c, m);
c.V1 = ram.ReadU8((c.S0 + 1U));
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
var dz15 = c.V1;
c.V0 = (c.V1 < 14U) ? 1U : 0U;
if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 14, c.V0, dz15);
bool callUpdate = true;
// Entries with type byte 14, 15, 16 or 142 at entry+1 are skipped; every other type, including
// those below 14, is passed in A0 to func_80029720.
if (c.V0 != 0U) { var dz16 = c.V1; c.V0 = (c.V1 < 17U) ? 1U : 0U; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 17, c.V0, dz16); }
else { var dz17 = c.V1; c.V0 = (c.V1 < 17U) ? 1U : 0U; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 17, c.V0, dz17); if (c.V0 != 0U || c.V1 == c.S3) callUpdate = false; }
if (callUpdate) {
c.A0 = c.S0;
if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
c.RA = 0x8010267CU;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
CastlevaniaChronicles_main.func_80029720(c, m);
}
var dz18 = c.S1;
c.S1 = c.S1 + 1U;
if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 1, c.S1, dz18);
var dz19 = c.S1;
c.V0 = (c.S1 < 84U) ? 1U : 0U;
if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, 84, c.V0, dz19);
if (c.V0 == 0U) break;
var dz20 = c.S0;
c.S0 = c.S0 + 180U;
if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 180, c.S0, dz20);
} while (true);
var dz21 = c.S0;
c.S0 = c.S0 + 180U;
if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 180, c.S0, dz21);
c.V0 = 0x80060000U;
if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
// If the byte at 0x80059250 is 1, the word at 0x80059304 is set to 32; the word at 0x80059308 is
// set to 256 on both paths.
c.V1 = ram.ReadU8((c.V0 + 0xFFFF9250U));
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
c.V0 = 1U;
if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
if (c.V1 != c.V0) {
c.V1 = 0x80060000U;
if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
} else {
c.V1 = 0x80060000U;
if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
c.V1 = 0x80060000U;
if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
c.V0 = 32U;
if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
ram.WriteU32((c.V1 + 0xFFFF9304U), c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 0xFFFF9304U, c.V0);
c.V1 = 0x80060000U;
if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
}
c.V0 = 256U;
if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
ram.WriteU32((c.V1 + 0xFFFF9308U), c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 0xFFFF9308U, c.V0);
c.RA = 0x801026BCU;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
CastlevaniaChronicles_main.func_80015984(c, m);
c.V0 = ram.ReadU8((c.S2 + 5U));
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
c.V1 = 96U;
if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
// Restarts the state-1 countdown at 96 before the state is incremented below.
ram.WriteU16((c.S2 + 86U), (ushort)c.V1);
if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S2 + 86U, c.V1);
bump = true;
}
} else {
c.V0 = 0x80060000U;
if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
}
} else {
c.V0 = 2U;
if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
// State 2 waits for the byte at 0x80059286 to equal 15. It then calls two routines, the second
// with A0=0x801A7670 (0x801A0000 | 0x7670) and A1=6, and moves to state 3.
if (c.V1 == c.V0) {
c.V0 = 3U;
if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
c.V0 = 0x80060000U;
if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
c.V1 = ram.ReadU8((c.V0 + 0xFFFF9286U));
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
c.V0 = 15U;
if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
if (c.V1 == c.V0) {
c.RA = 0x80102714U;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
CastlevaniaChronicles_main.func_8001624C(c, m);
c.A0 = 0x801A0000U;
if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
var dz24 = c.A0;
c.A0 = c.A0 | 30320U;
if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 30320, c.A0, dz24);
c.A1 = 6U;
if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
c.RA = 0x80102724U;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
CastlevaniaChronicles_main.func_80016498(c, m);
c.V0 = ram.ReadU8((c.S2 + 5U));
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
bump = true;
}
} else {
c.V0 = 3U;
if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
// State 3 acts once the byte at 0x80059286 equals 15 and func_8001497C returns 0 in V0. It then
// stores S1 to 0x80059294 and 20 to 0x80059286, and writes state 0 directly, bypassing the bump.
// Otherwise it retries on a later call.
if (c.V1 == c.V0) {
c.S0 = 0x80060000U;
if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
c.V1 = ram.ReadU8((c.S0 + 0xFFFF9286U));
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
c.V0 = 15U;
if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
if (c.V1 == c.V0) {
c.RA = 0x80102750U;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
CastlevaniaChronicles_main.func_8001497C(c, m);
if (c.V0 == 0U) {
c.A0 = 0x801A0000U;
if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
var dz26 = c.A0;
c.A0 = c.A0 | 30320U;
if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 30320, c.A0, dz26);
c.A1 = 6U;
if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
c.RA = 0x80102768U;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
CastlevaniaChronicles_main.func_80016508(c, m);
c.A0 = 12U;
if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
c.RA = 0x80102770U;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
CastlevaniaChronicles_main.func_8001584C(c, m);
c.V0 = 0x80060000U;
if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
ram.WriteU8((c.V0 + 0xFFFF9294U), (byte)c.S1);
if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 0xFFFF9294U, c.S1);
c.V0 = 20U;
if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
ram.WriteU8((c.S0 + 0xFFFF9286U), (byte)c.V0);
if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 0xFFFF9286U, c.V0);
ram.WriteU8((c.S2 + 5U), (byte)0);
if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 5U, 0U);
}
}
} else {
c.S0 = 0x80060000U;
if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
}
}
}
}
// V0 holds the state read after the call; the result is truncated to a byte, so 255 would become
// 0.
if (bump) {
var dz25 = c.V0;
c.V0 = c.V0 + 1U;
if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, dz25);
ram.WriteU8((c.S2 + 5U), (byte)c.V0);
if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 5U, c.V0);
}
// Restores RA and S0 to S3 from the frame at SP+16 through SP+32, then pops the 40 bytes.
c.RA = ram.ReadU32((c.SP + 32U));
if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 32U, c.RA);
c.S3 = ram.ReadU32((c.SP + 28U));
if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28U, c.S3);
c.S2 = ram.ReadU32((c.SP + 24U));
if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24U, c.S2);
c.S1 = ram.ReadU32((c.SP + 20U));
if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20U, c.S1);
c.S0 = ram.ReadU32((c.SP + 16U));
if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16U, c.S0);
var dz27 = c.SP;
c.SP = c.SP + 40U;
if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 40, c.SP, dz27);
}

}
}
