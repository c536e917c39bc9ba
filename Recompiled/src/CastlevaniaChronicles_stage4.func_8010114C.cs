/*
 * Steps a counter-driven sequence on each call, running emulated MIPS code against the registers
 * in CpuContext and the memory in PSMemory. The 32-bit counter at S0 - 4108 (S0 = 0x80110000) is
 * first tested against windows of its current value: 144..191, exactly 192, 192..319 and 192..194.
 * Each window triggers its own memory update or call. The counter is then incremented, and once it
 * reaches 320 a shared advance step bumps a byte index, calls func_80018720, stores 15 and zeroes
 * the counter. Next, the signed halfword at 0x80060000 - 28034 selects mode 8, 12 or 11, each with
 * its own counter step, callees and rollover limit, tested in that order on the same call. The
 * call ends with three unconditional calls taking S1, a 32-bit increment at 0x80060000 - 27912,
 * and the release of a 32-byte stack frame.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage4
    {
        /// <summary>
        /// Requires S1 to hold the argument passed to the callees below. SP must point at a 32-byte
        /// frame holding saved S0, S1 and RA at offsets 16, 20 and 24, because the epilogue reloads
        /// them and releases the frame without pushing it here. Every register write is mirrored to
        /// PgxpCpu only while Pgxp.CpuTracking is on, using the MIPS register number (2 = V0, 3 =
        /// V1, 4 = A0, 5 = A1, 16 = S0, 17 = S1, 31 = RA).
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8010114C_stage4(CpuContext c, IMemory m)
        {
// The cast assumes the IMemory passed in is a PSMemory; any other implementation throws
// InvalidCastException here.
PSMemory ps = (PSMemory)m;
uint tmp;
c.S0 = 2148597760u; if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0); 
// Every later test re-reads the counter from memory rather than reusing V0, so each test sees the
// value stored at that point.
c.V0 = ps.ReadU32(c.S0 - 4108u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.S0 - 4108u), c.V0); 
// Adding -144 and comparing unsigned below 48 tests 144 <= counter <= 191 in one step. A counter
// of 100 becomes 0xFFFFFFE4 and fails, 150 becomes 6 and passes, and 192 becomes 48 and fails.
tmp = c.V0; c.V0 = unchecked(c.V0 + 4294967152u); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(4294967152u)), c.V0, tmp); 
tmp = c.V0; c.V0 = c.V0 < 48u ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 48, c.V0, tmp); 
if (c.V0 == 0)
{
c.A0 = 256u; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
}
else
{
// In the 144..191 window, func_8001ADB0 is called with A0 = 256, A1 = 0x8000 (an OR with register
// zero) and A2 = 0.
c.A0 = 256u; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
tmp = 0u;
c.A1 = 32768u; if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 0, (ushort)(32768u), c.A1, tmp);
c.A2 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
// Before each call, RA is set to the address just past the call site, as a jal does.
c.RA = 2148536692u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
CastlevaniaChronicles_main.func_8001ADB0(c, m);
c.V1 = 2147876864u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
// V1 = 0x80060000 - 22760. The byte at offset 29 of that block is incremented on each call in the
// window and written back as 8 bits, so 255 wraps to 0.
tmp = c.V1; c.V1 = unchecked(c.V1 + 4294944776u); if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)(4294944776u)), c.V1, tmp);
c.V0 = ps.ReadU8(c.V1 + 29u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
tmp = c.V0; c.V0 = unchecked(c.V0 + 1); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(1)), c.V0, tmp);
ps.WriteU8(c.V1 + 29u, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.V1 + 29u), c.V0);
}
// Only the exact count 192 calls func_80015C88 with A0 = 7. The earlier window ends at 191, so the
// two never fire on the same call.
c.V1 = ps.ReadU32(c.S0 - 4108u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.S0 - 4108u), c.V1); 
c.V0 = 192u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
if (c.V1 == c.V0)
{
c.A0 = 7u; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
c.RA = 2148536740u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
CastlevaniaChronicles_main.func_80015C88(c, m);
}
c.V0 = ps.ReadU32(c.S0 - 4108u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.S0 - 4108u), c.V0); 
// Same unsigned-window trick: counter - 192 < 128 covers 192..319, the full span up to the
// rollover at 320.
tmp = c.V0; c.V0 = unchecked(c.V0 + 4294967104u); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(4294967104u)), c.V0, tmp);
tmp = c.V0; c.V0 = c.V0 < 128u ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 128, c.V0, tmp); 
if (c.V0 == 0)
{
c.V0 = 2147876864u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
}
else
{
c.V0 = 2147876864u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
// Reads the halfword at 0x80060000 - 28088 unsigned; it is decremented and stored back as 16 bits,
// so 0 becomes 0xFFFF.
c.V1 = ps.ReadU16(c.V0 - 28088u); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (uint)(c.V0 - 28088u), c.V1); 
c.A0 = 2147876864u; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
// Clears the byte at 0x80060000 - 22491 on every call in this window, between the read and the
// write of the halfword.
ps.WriteU8(c.A0 - 22491u, (byte)0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.A0 - 22491u), 0u);
tmp = c.V1; c.V1 = unchecked(c.V1 + 4294967295u); if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)(4294967295u)), c.V1, tmp);
ps.WriteU16(c.V0 - 28088u, (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, (uint)(c.V0 - 28088u), c.V1);
}
c.V0 = ps.ReadU32(c.S0 - 4108u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.S0 - 4108u), c.V0); 
tmp = c.V0; c.V0 = unchecked(c.V0 + 4294967104u); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(4294967104u)), c.V0, tmp);
// Narrower window 192..194, so the table walk below runs on three consecutive calls.
tmp = c.V0; c.V0 = c.V0 < 3u ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 3, c.V0, tmp); 
if (c.V0 == 0)
{
c.V0 = 2147876864u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
}
else
{
c.V0 = 2147876864u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
c.A0 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
c.A1 = 12u; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
// V0 = 0x80060000 - 22456 is the table base. V1 starts at base + 84, the halfword field of entry
// 0; A0 counts entries and A1 holds the tag value 12.
tmp = c.V0; c.V0 = unchecked(c.V0 + 4294944840u); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(4294944840u)), c.V0, tmp);
tmp = c.V0; c.V1 = unchecked(c.V0 + 84u); if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, unchecked((short)(84u)), c.V1, tmp);
// Walks 84 entries of 180 bytes each. For every entry whose byte at offset 1 equals 12, the
// halfword at offset 84 is decremented with 16-bit wrap.
while (true)
{
// Poll runs once per entry, 84 times per walk.
RecompOne.Runtime.Interrupts.Poll(c, m);
// V1 + 0xFFFFFFAD is V1 - 83, which is the entry's byte at offset 1 (84 - 83).
c.V0 = ps.ReadU8(c.V1 + 4294967213u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
if (c.V0 == c.A1)
{
c.V0 = ps.ReadU16(c.V1); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)(c.V1), c.V0); 
tmp = c.V0; c.V0 = unchecked(c.V0 + 4294967295u); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(4294967295u)), c.V0, tmp);
ps.WriteU16(c.V1, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(c.V1), c.V0);
}
tmp = c.A0; c.A0 = unchecked(c.A0 + 1); if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)(1)), c.A0, tmp);
// The signed compare ends the loop once A0 reaches 84. V1 advances by 180 only when another entry
// follows, so entry 83's field sits at base + 84 + 83 * 180 = base + 15024.
c.V0 = (int)c.A0 < 84 ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, 84, c.V0, c.A0);
if (c.V0 == 0) break;
tmp = c.V1; c.V1 = unchecked(c.V1 + 180u); if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)(180u)), c.V1, tmp);
}
tmp = c.V1; c.V1 = unchecked(c.V1 + 180u); if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)(180u)), c.V1, tmp);
}
c.S0 = 2148597760u; if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0); 
c.V0 = ps.ReadU32(c.S0 - 4108u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.S0 - 4108u), c.V0); 
// The increment happens after all window tests, so those tests saw the pre-increment value.
tmp = c.V0; c.V0 = unchecked(c.V0 + 1u); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(1u)), c.V0, tmp);
ps.WriteU32(c.S0 - 4108u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.S0 - 4108u), c.V0);
// Signed compare against 320: from 319 the new value 320 fails the test and the advance step runs,
// while smaller values keep counting.
tmp = c.V0; c.V0 = (int)c.V0 < 320 ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 320, c.V0, tmp); 
if (c.V0 != 0)
{
c.V0 = 2147876864u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
}
else
{
c.V0 = 2147876864u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
c.V1 = 2147876864u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
c.A0 = 2147876864u; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
// Advance step: the byte at 0x80060000 - 27952 is incremented and becomes A1, and the byte at
// 0x80060000 - 27964 is passed as A0 to func_80018720.
c.V0 = ps.ReadU8(c.V1 - 27952u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
c.A0 = ps.ReadU8(c.A0 - 27964u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
tmp = c.V0; c.V0 = unchecked(c.V0 + 1); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(1)), c.V0, tmp);
ps.WriteU8(c.V1 - 27952u, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.V1 - 27952u), c.V0);
// The AND keeps A1 equal to the stored byte on wrap. For example, 255 + 1 gives V0 = 256, which is
// stored as 0, and A1 = 256 & 255 = 0.
tmp = c.V0; c.A1 = tmp & 255u; if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 2, (ushort)(255), c.A1, tmp);
c.RA = 2148536936u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
CastlevaniaChronicles_main.func_80018720(c, m);
c.V1 = 2147876864u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
c.V0 = 15u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
// Writes 15 to the byte at 0x80060000 - 28026 and resets the counter to 0. The mode checks below
// therefore run on the same call with a counter of 0.
ps.WriteU8(c.V1 - 28026u, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.V1 - 28026u), c.V0);
ps.WriteU32(c.S0 - 4108u, 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(c.S0 - 4108u), 0);
c.V0 = 2147876864u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
}
// Mode selector: the signed halfword at 0x80060000 - 28034, re-read before each of the tests for
// 8, 12 and 11.
c.V1 = (uint)(short)ps.ReadU16(c.V0 - 28034u); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (uint)(c.V0 - 28034u), c.V1); 
c.V0 = 8u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
if (c.V1 != c.V0)
{
c.V0 = 2147876864u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
}
else
{
c.V0 = 2147876864u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
c.S0 = 2148597760u; if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0); 
// Mode 8 passes the counter and S1 to func_80014240, then passes S1 to func_80022118, and advances
// the counter by 8 per call.
c.A0 = ps.ReadU32(c.S0 - 4108u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (uint)(c.S0 - 4108u), c.A0); 
c.A1 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
c.RA = 2148536988u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
CastlevaniaChronicles_main.func_80014240(c, m);
c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
c.RA = 2148536996u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
CastlevaniaChronicles_main.func_80022118(c, m);
c.V0 = ps.ReadU32(c.S0 - 4108u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.S0 - 4108u), c.V0); 
tmp = c.V0; c.V0 = unchecked(c.V0 + 8u); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(8u)), c.V0, tmp);
ps.WriteU32(c.S0 - 4108u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.S0 - 4108u), c.V0);
// Stepping by 8 from 0, the counter goes 248 then 256. 256 fails the signed test against 255, so
// the advance step storing 15 runs on the 32nd call.
tmp = c.V0; c.V0 = (int)c.V0 < 255 ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 255, c.V0, tmp); 
if (c.V0 != 0)
{
c.V0 = 2147876864u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
}
else
{
c.V0 = 2147876864u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
c.V1 = 2147876864u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
c.A0 = 2147876864u; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
c.V0 = ps.ReadU8(c.V1 - 27952u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
c.A0 = ps.ReadU8(c.A0 - 27964u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
tmp = c.V0; c.V0 = unchecked(c.V0 + 1); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(1)), c.V0, tmp);
ps.WriteU8(c.V1 - 27952u, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.V1 - 27952u), c.V0);
tmp = c.V0; c.A1 = tmp & 255u; if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 2, (ushort)(255), c.A1, tmp);
c.RA = 2148537056u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
CastlevaniaChronicles_main.func_80018720(c, m);
c.V1 = 2147876864u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
c.V0 = 15u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
ps.WriteU8(c.V1 - 28026u, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.V1 - 28026u), c.V0);
ps.WriteU32(c.S0 - 4108u, 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(c.S0 - 4108u), 0);
c.V0 = 2147876864u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
}
}
c.V1 = (uint)(short)ps.ReadU16(c.V0 - 28034u); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (uint)(c.V0 - 28034u), c.V1); 
c.V0 = 12u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
if (c.V1 != c.V0)
{
c.V0 = 2147876864u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
}
else
{
c.V0 = 2147876864u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
c.S0 = 2148597760u; if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0); 
c.A0 = ps.ReadU32(c.S0 - 4108u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (uint)(c.S0 - 4108u), c.A0); 
c.A1 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
// Mode 12 scales the counter by 4 before func_80014240, so counts 0..63 map to 0..252.
tmp = c.A0; c.A0 = c.A0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 2, c.A0, tmp);
c.RA = 2148537112u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
CastlevaniaChronicles_main.func_80014240(c, m);
c.A0 = 2147876864u; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
// Then calls func_8001CC04 with 0x4000 and the block at 0x80060000 - 22760, the same block whose
// byte 29 is bumped in the 144..191 window.
tmp = c.A0; c.A0 = unchecked(c.A0 + 4294944776u); if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)(4294944776u)), c.A0, tmp);
c.A1 = 16384u; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
c.RA = 2148537128u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
CastlevaniaChronicles_main.func_8001CC04(c, m);
c.V0 = ps.ReadU32(c.S0 - 4108u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.S0 - 4108u), c.V0); 
tmp = c.V0; c.V0 = unchecked(c.V0 + 1u); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(1u)), c.V0, tmp);
ps.WriteU32(c.S0 - 4108u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.S0 - 4108u), c.V0);
// Mode 12 advances by 1 and rolls over at 64, storing 18 rather than 15 in the byte at 0x80060000
// - 28026.
tmp = c.V0; c.V0 = (int)c.V0 < 64 ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 64, c.V0, tmp); 
if (c.V0 != 0)
{
c.V0 = 2147876864u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
}
else
{
c.V0 = 2147876864u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
c.V1 = 2147876864u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
c.A0 = 2147876864u; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
c.V0 = ps.ReadU8(c.V1 - 27952u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
c.A0 = ps.ReadU8(c.A0 - 27964u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
tmp = c.V0; c.V0 = unchecked(c.V0 + 1); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(1)), c.V0, tmp);
ps.WriteU8(c.V1 - 27952u, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.V1 - 27952u), c.V0);
tmp = c.V0; c.A1 = tmp & 255u; if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 2, (ushort)(255), c.A1, tmp);
c.RA = 2148537188u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
CastlevaniaChronicles_main.func_80018720(c, m);
c.V1 = 2147876864u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
c.V0 = 18u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
ps.WriteU8(c.V1 - 28026u, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.V1 - 28026u), c.V0);
ps.WriteU32(c.S0 - 4108u, 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(c.S0 - 4108u), 0);
c.V0 = 2147876864u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
}
}
c.V1 = (uint)(short)ps.ReadU16(c.V0 - 28034u); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (uint)(c.V0 - 28034u), c.V1); 
c.V0 = 11u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
if (c.V1 != c.V0)
{
c.S0 = 2148597760u; if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0); 
}
else
{
c.S0 = 2148597760u; if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0); 
c.A0 = ps.ReadU32(c.S0 - 4108u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (uint)(c.S0 - 4108u), c.A0); 
c.A1 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
// Mode 11 scales by 8 instead, so counts 0..31 map to 0..248. It passes 0x1000 to func_8001CC04
// and rolls over at 32.
tmp = c.A0; c.A0 = c.A0 << 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 3, c.A0, tmp);
c.RA = 2148537240u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
CastlevaniaChronicles_main.func_80014240(c, m);
c.A0 = 2147876864u; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
tmp = c.A0; c.A0 = unchecked(c.A0 + 4294944776u); if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)(4294944776u)), c.A0, tmp);
c.A1 = 4096u; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
c.RA = 2148537256u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
CastlevaniaChronicles_main.func_8001CC04(c, m);
c.V0 = ps.ReadU32(c.S0 - 4108u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.S0 - 4108u), c.V0); 
tmp = c.V0; c.V0 = unchecked(c.V0 + 1u); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(1u)), c.V0, tmp);
ps.WriteU32(c.S0 - 4108u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.S0 - 4108u), c.V0);
// From 31 the counter becomes 32 and fails the test, so the advance step stores 18 and zeroes the
// counter.
tmp = c.V0; c.V0 = (int)c.V0 < 32 ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 32, c.V0, tmp); 
if (c.V0 != 0)
{
c.V1 = 2147876864u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
}
else
{
c.V1 = 2147876864u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
c.A0 = 2147876864u; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
c.V0 = ps.ReadU8(c.V1 - 27952u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
c.A0 = ps.ReadU8(c.A0 - 27964u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
tmp = c.V0; c.V0 = unchecked(c.V0 + 1); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(1)), c.V0, tmp);
ps.WriteU8(c.V1 - 27952u, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.V1 - 27952u), c.V0);
tmp = c.V0; c.A1 = tmp & 255u; if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 2, (ushort)(255), c.A1, tmp);
c.RA = 2148537312u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
CastlevaniaChronicles_main.func_80018720(c, m);
c.V1 = 2147876864u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
c.V0 = 18u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
ps.WriteU8(c.V1 - 28026u, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.V1 - 28026u), c.V0);
ps.WriteU32(c.S0 - 4108u, 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(c.S0 - 4108u), 0);
}
}
// Whichever branches ran, every call ends with func_8001E0F0(S1, 0xFFFFFFFF), then
// func_80019854(S1), then func_8001771C(S1, 16), in that order.
c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
c.A1 = 4294967295u; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
c.RA = 2148537340u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
CastlevaniaChronicles_main.func_8001E0F0(c, m);
c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
c.RA = 2148537348u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
CastlevaniaChronicles_main.func_80019854(c, m);
c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
c.A1 = 16u; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
c.RA = 2148537360u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
CastlevaniaChronicles_main.func_8001771C(c, m);
// The word at 0x80060000 - 27912 is incremented once per call, wrapping at 32 bits.
c.V1 = 2147876864u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
c.V0 = ps.ReadU32(c.V1 - 27912u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.V1 - 27912u), c.V0); 
// Saved RA, S1 and S0 are reloaded from SP + 24, + 20 and + 16 before SP is raised by 32, which
// hands the caller's values back on return.
c.RA = ps.ReadU32(c.SP + 24u); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (uint)(c.SP + 24u), c.RA); 
c.S1 = ps.ReadU32(c.SP + 20u); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, (uint)(c.SP + 20u), c.S1); 
c.S0 = ps.ReadU32(c.SP + 16u); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (uint)(c.SP + 16u), c.S0); 
tmp = c.V0; c.V0 = unchecked(c.V0 + 1u); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(1u)), c.V0, tmp);
ps.WriteU32(c.V1 - 27912u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.V1 - 27912u), c.V0);
tmp = c.SP; c.SP = unchecked(c.SP + 32u); if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(32)), c.SP, tmp);
return;
        }
    }
}
