/*
 * Advances a 16-bit counter at offset 86 of the structure passed in A0, and starts one-off actions
 * when that counter reaches set values. Each method saves the callee-saved registers and RA it
 * uses in its own stack frame. It keeps the structure pointer in S0 or S1 so the pointer survives
 * calls into CastlevaniaChronicles_main, then restores the saved registers before returning. When
 * the counter is 120, or 400 in the last method, some paths write 3 to byte 5 of the same
 * structure. While Pgxp.CpuTracking is set, register and memory operations are also reported to
 * PgxpCpu.
 */
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled {
public static partial class CastlevaniaChronicles_stage3 {
/// <summary>
/// Bumps the counter; at 32 it calls several routines, and at 120 it stores 3 to byte 5. No other
/// value does anything.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8010962C(CpuContext c, IMemory m) {
PSMemory e = (PSMemory)m;
uint p = c.SP;
// The 48-byte frame holds S0, S1 and RA at offsets 32, 36 and 40. Bytes 16 to 31 form a parameter
// block whose address is passed in A0 to func_8002959C.
c.SP = c.SP - 48u;if (Pgxp.CpuTracking){PgxpCpu.Addi(29, 29, unchecked((short)-48), c.SP, p);}
e.WriteU32(c.SP + 36u, c.S1);
if (Pgxp.CpuTracking){PgxpCpu.Sw(17, c.SP + 36u, c.S1);}
// S1 holds the structure pointer so it survives the calls below, since A0 is reused for call
// arguments.
c.S1 = c.A0;
if (Pgxp.CpuTracking){PgxpCpu.Move(17, 4, c.S1);}
e.WriteU32(c.SP + 40u, c.RA);
if (Pgxp.CpuTracking){PgxpCpu.Sw(31, c.SP + 40u, c.RA);}
e.WriteU32(c.SP + 32u, c.S0);
if (Pgxp.CpuTracking){PgxpCpu.Sw(16, c.SP + 32u, c.S0);}
c.V0 = e.ReadU16(c.S1 + 86u);
if (Pgxp.CpuTracking){PgxpCpu.Lh(2, c.S1 + 86u, c.V0);}
uint s = c.V0;
        c.V0 = c.V0 + 1u;
if (Pgxp.CpuTracking){PgxpCpu.Addi(2, 2, unchecked((short)1), c.V0, s);}
uint u = c.V0;
        // Masking to 16 bits keeps the compare consistent with the halfword store. A stored 65535
        // becomes 65536 here, masks to 0 and is written back as 0.
        c.V1 = c.V0 & 65535u;if (Pgxp.CpuTracking){PgxpCpu.Andi(3, 2, unchecked((ushort)65535), c.V1, u);}
e.WriteU16(c.S1 + 86u, unchecked((ushort)c.V0));
if (Pgxp.CpuTracking){PgxpCpu.Sh(2, c.S1 + 86u, c.V0);}
c.V0 = 32u;
if (Pgxp.CpuTracking){PgxpCpu.Const(2, c.V0);}
// Only the exact value 32 takes the call sequence. 120 only marks byte 5, and every other value
// leaves the structure unchanged except for the counter.
if(c.V1 != c.V0) {
        c.V0 = 120u;if (Pgxp.CpuTracking){PgxpCpu.Const(2, c.V0);}
if(c.V1 != c.V0) {
        c.V0 = 3u;if (Pgxp.CpuTracking){PgxpCpu.Const(2, c.V0);}
} else {
        c.V0 = 3u;if (Pgxp.CpuTracking){PgxpCpu.Const(2, c.V0);}
e.WriteU8(c.S1 + 5u, unchecked((byte)c.V0));
if (Pgxp.CpuTracking){PgxpCpu.InvalidateMem(c.S1 + 5u, c.V0);}
}
} else {
        c.V0 = 120u;if (Pgxp.CpuTracking){PgxpCpu.Const(2, c.V0);}
        // The call uses A0 = 3. Its result is not used.
        c.A0 = 3u;if (Pgxp.CpuTracking){PgxpCpu.Const(4, c.A0);}
        c.RA = 2148570728u;if (Pgxp.CpuTracking){PgxpCpu.Const(31, c.RA);}
CastlevaniaChronicles_main.func_80015C88(c, m);
        c.V0 = 87u;if (Pgxp.CpuTracking){PgxpCpu.Const(2, c.V0);}
        // Sets offset 4 of the parameter block at SP+16 to 87 for the three func_8002959C calls
        // below. The value stays set across all three calls.
        e.WriteU32(c.SP + 20u, c.V0);
if (Pgxp.CpuTracking){PgxpCpu.Sw(2, c.SP + 20u, c.V0);}
c.V0 = 2147876864u;if (Pgxp.CpuTracking){PgxpCpu.Lui(2, c.V0);}
// Loads two words from a fixed global pair into A2 and A3. A0 and A1 come from the structure's
// words at +88 and +92.
c.A2 = e.ReadU32(c.V0 - 22520u);
if (Pgxp.CpuTracking){PgxpCpu.Lw(6, c.V0 - 22520u, c.A2);}
uint v = c.V0;
        c.V0 = c.V0 - 22520u;if (Pgxp.CpuTracking){PgxpCpu.Addi(2, 2, unchecked((short)-22520), c.V0, v);}
c.A0 = e.ReadU32(c.S1 + 88u);
if (Pgxp.CpuTracking){PgxpCpu.Lw(4, c.S1 + 88u, c.A0);}
c.A1 = e.ReadU32(c.S1 + 92u);
if (Pgxp.CpuTracking){PgxpCpu.Lw(5, c.S1 + 92u, c.A1);}
c.A3 = e.ReadU32(c.V0 + 4u);
if (Pgxp.CpuTracking){PgxpCpu.Lw(7, c.V0 + 4u, c.A3);}
        c.RA = 2148570768u;if (Pgxp.CpuTracking){PgxpCpu.Const(31, c.RA);}
CastlevaniaChronicles_main.func_80012B8C(c, m);
uint x = c.SP;
        c.A0 = c.SP + 16u;if (Pgxp.CpuTracking){PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, x);}
        c.V1 = 1u;if (Pgxp.CpuTracking){PgxpCpu.Const(3, c.V1);}
uint y = c.V0;
        // The low byte of func_80012B8C's result is kept in S0, a callee-saved register, so it is
        // still valid for all three calls.
        c.S0 = c.V0 & 255u;if (Pgxp.CpuTracking){PgxpCpu.Andi(16, 2, unchecked((ushort)255), c.S0, y);}
// Clears byte 9 of the block and sets byte 10 to 1 for the first call.
e.WriteU8(c.SP + 25u, unchecked((byte)0));
if (Pgxp.CpuTracking){PgxpCpu.InvalidateMem(c.SP + 25u, 0u);}
e.WriteU8(c.SP + 26u, unchecked((byte)c.V1));
if (Pgxp.CpuTracking){PgxpCpu.InvalidateMem(c.SP + 26u, c.V1);}
// A1 and A2 are reloaded from the structure before each call, because argument registers are not
// kept across calls.
c.A1 = e.ReadU32(c.S1 + 88u);
if (Pgxp.CpuTracking){PgxpCpu.Lw(5, c.S1 + 88u, c.A1);}
c.A2 = e.ReadU32(c.S1 + 92u);
if (Pgxp.CpuTracking){PgxpCpu.Lw(6, c.S1 + 92u, c.A2);}
c.A3 = c.S0;
if (Pgxp.CpuTracking){PgxpCpu.Move(7, 16, c.A3);}
        c.RA = 2148570804u;if (Pgxp.CpuTracking){PgxpCpu.Const(31, c.RA);}
CastlevaniaChronicles_main.func_8002959C(c, m);
uint @as = c.SP;
        c.A0 = c.SP + 16u;if (Pgxp.CpuTracking){PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, @as);}
        c.V0 = 8u;if (Pgxp.CpuTracking){PgxpCpu.Const(2, c.V0);}
e.WriteU8(c.SP + 26u, unchecked((byte)c.V0));
if (Pgxp.CpuTracking){PgxpCpu.InvalidateMem(c.SP + 26u, c.V0);}
c.A1 = e.ReadU32(c.S1 + 88u);
if (Pgxp.CpuTracking){PgxpCpu.Lw(5, c.S1 + 88u, c.A1);}
c.A2 = e.ReadU32(c.S1 + 92u);
if (Pgxp.CpuTracking){PgxpCpu.Lw(6, c.S1 + 92u, c.A2);}
uint by = c.S0;
        // The three calls pass A3 = S0, S0 - 48 and S0 + 48, with block byte 10 set to 1, 8 and
        // 16. For S0 = 100 the A3 values are 100, 52 and 148. If S0 is below 48, the middle value
        // wraps as a uint.
        c.A3 = c.S0 - 48u;if (Pgxp.CpuTracking){PgxpCpu.Addi(7, 16, unchecked((short)-48), c.A3, by);}
        c.RA = 2148570832u;if (Pgxp.CpuTracking){PgxpCpu.Const(31, c.RA);}
CastlevaniaChronicles_main.func_8002959C(c, m);
uint @do = c.SP;
        c.A0 = c.SP + 16u;if (Pgxp.CpuTracking){PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, @do);}
        c.V0 = 16u;if (Pgxp.CpuTracking){PgxpCpu.Const(2, c.V0);}
e.WriteU8(c.SP + 26u, unchecked((byte)c.V0));
if (Pgxp.CpuTracking){PgxpCpu.InvalidateMem(c.SP + 26u, c.V0);}
c.A1 = e.ReadU32(c.S1 + 88u);
if (Pgxp.CpuTracking){PgxpCpu.Lw(5, c.S1 + 88u, c.A1);}
c.A2 = e.ReadU32(c.S1 + 92u);
if (Pgxp.CpuTracking){PgxpCpu.Lw(6, c.S1 + 92u, c.A2);}
uint id = c.S0;
        c.A3 = c.S0 + 48u;if (Pgxp.CpuTracking){PgxpCpu.Addi(7, 16, unchecked((short)48), c.A3, id);}
        c.RA = 2148570860u;if (Pgxp.CpuTracking){PgxpCpu.Const(31, c.RA);}
CastlevaniaChronicles_main.func_8002959C(c, m);
}
        // Restores RA, S1 and S0 and releases the frame on both paths.
        c.RA = e.ReadU32(c.SP + 40u);if (Pgxp.CpuTracking){PgxpCpu.Lw(31, c.SP + 40u, c.RA);}
c.S1 = e.ReadU32(c.SP + 36u);
if (Pgxp.CpuTracking){PgxpCpu.Lw(17, c.SP + 36u, c.S1);}
c.S0 = e.ReadU32(c.SP + 32u);
if (Pgxp.CpuTracking){PgxpCpu.Lw(16, c.SP + 32u, c.S0);}
uint @if = c.SP;
        c.SP = c.SP + 48u;if (Pgxp.CpuTracking){PgxpCpu.Addi(29, 29, unchecked((short)48), c.SP, @if);}
}
/// <summary>
/// Bumps the counter. At 32 it calls func_80029658 with A0 = 86, the structure's +88 and +92 words,
/// and A3 = 130. Then it stores 3 to byte 5 if the counter reads 120.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80109714(CpuContext c, IMemory m) {
PSMemory e = (PSMemory)m;
uint p = c.SP;
c.SP = c.SP - 24u;if (Pgxp.CpuTracking){PgxpCpu.Addi(29, 29, unchecked((short)-24), c.SP, p);}
e.WriteU32(c.SP + 16u, c.S0);
if (Pgxp.CpuTracking){PgxpCpu.Sw(16, c.SP + 16u, c.S0);}
c.S0 = c.A0;
if (Pgxp.CpuTracking){PgxpCpu.Move(16, 4, c.S0);}
e.WriteU32(c.SP + 20u, c.RA);
if (Pgxp.CpuTracking){PgxpCpu.Sw(31, c.SP + 20u, c.RA);}
c.V0 = e.ReadU16(c.S0 + 86u);
if (Pgxp.CpuTracking){PgxpCpu.Lh(2, c.S0 + 86u, c.V0);}
        c.V1 = 32u;if (Pgxp.CpuTracking){PgxpCpu.Const(3, c.V1);}
uint s = c.V0;
        c.V0 = c.V0 + 1u;if (Pgxp.CpuTracking){PgxpCpu.Addi(2, 2, unchecked((short)1), c.V0, s);}
e.WriteU16(c.S0 + 86u, unchecked((ushort)c.V0));
if (Pgxp.CpuTracking){PgxpCpu.Sh(2, c.S0 + 86u, c.V0);}
uint u = c.V0;
        c.V0 = c.V0 & 65535u;if (Pgxp.CpuTracking){PgxpCpu.Andi(2, 2, unchecked((ushort)65535), c.V0, u);}
// Compares the masked new value. For example, a stored 31 becomes 32 and takes the call.
if(c.V0 != c.V1) {
        c.A0 = 86u;if (Pgxp.CpuTracking){PgxpCpu.Const(4, c.A0);}
} else {
        c.A0 = 86u;if (Pgxp.CpuTracking){PgxpCpu.Const(4, c.A0);}
c.A1 = e.ReadU32(c.S0 + 88u);
if (Pgxp.CpuTracking){PgxpCpu.Lw(5, c.S0 + 88u, c.A1);}
c.A2 = e.ReadU32(c.S0 + 92u);
if (Pgxp.CpuTracking){PgxpCpu.Lw(6, c.S0 + 92u, c.A2);}
        c.A3 = 130u;if (Pgxp.CpuTracking){PgxpCpu.Const(7, c.A3);}
        c.RA = 2148570960u;if (Pgxp.CpuTracking){PgxpCpu.Const(31, c.RA);}
CastlevaniaChronicles_main.func_80029658(c, m);
}
// The counter is read again from memory rather than reusing V0, because the call may overwrite V0.
c.V1 = e.ReadU16(c.S0 + 86u);
if (Pgxp.CpuTracking){PgxpCpu.Lh(3, c.S0 + 86u, c.V1);}
        c.V0 = 120u;if (Pgxp.CpuTracking){PgxpCpu.Const(2, c.V0);}
if(c.V1 != c.V0) {
        c.V0 = 3u;if (Pgxp.CpuTracking){PgxpCpu.Const(2, c.V0);}
} else {
        c.V0 = 3u;if (Pgxp.CpuTracking){PgxpCpu.Const(2, c.V0);}
// Marks byte 5 with 3 only when the counter equals 120. It does not reset the counter.
e.WriteU8(c.S0 + 5u, unchecked((byte)c.V0));
if (Pgxp.CpuTracking){PgxpCpu.InvalidateMem(c.S0 + 5u, c.V0);}
}
        c.RA = e.ReadU32(c.SP + 20u);if (Pgxp.CpuTracking){PgxpCpu.Lw(31, c.SP + 20u, c.RA);}
c.S0 = e.ReadU32(c.SP + 16u);
if (Pgxp.CpuTracking){PgxpCpu.Lw(16, c.SP + 16u, c.S0);}
uint v = c.SP;
        c.SP = c.SP + 24u;if (Pgxp.CpuTracking){PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, v);}
}
/// <summary>
/// Bumps the counter, calls func_80015C88 at 96 and 240, and calls func_80029658 on each step from
/// 240 through 319. At 400 it resets the counter to 120 and writes 3 to byte 5.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80109774(CpuContext c, IMemory m) {
PSMemory e = (PSMemory)m;
uint p = c.SP;
c.SP = c.SP - 40u;if (Pgxp.CpuTracking){PgxpCpu.Addi(29, 29, unchecked((short)-40), c.SP, p);}
e.WriteU32(c.SP + 32u, c.S0);
if (Pgxp.CpuTracking){PgxpCpu.Sw(16, c.SP + 32u, c.S0);}
c.S0 = c.A0;
if (Pgxp.CpuTracking){PgxpCpu.Move(16, 4, c.S0);}
e.WriteU32(c.SP + 36u, c.RA);
if (Pgxp.CpuTracking){PgxpCpu.Sw(31, c.SP + 36u, c.RA);}
c.V0 = e.ReadU16(c.S0 + 86u);
if (Pgxp.CpuTracking){PgxpCpu.Lh(2, c.S0 + 86u, c.V0);}
        c.V1 = 96u;if (Pgxp.CpuTracking){PgxpCpu.Const(3, c.V1);}
uint s = c.V0;
        c.V0 = c.V0 + 1u;if (Pgxp.CpuTracking){PgxpCpu.Addi(2, 2, unchecked((short)1), c.V0, s);}
e.WriteU16(c.S0 + 86u, unchecked((ushort)c.V0));
if (Pgxp.CpuTracking){PgxpCpu.Sh(2, c.S0 + 86u, c.V0);}
uint u = c.V0;
        c.V0 = c.V0 & 65535u;if (Pgxp.CpuTracking){PgxpCpu.Andi(2, 2, unchecked((ushort)65535), c.V0, u);}
// At 96 the call gets A0 = 5. At 240, below, it gets A0 = 4.
if(c.V0 == c.V1) {
        c.A0 = 5u;if (Pgxp.CpuTracking){PgxpCpu.Const(4, c.A0);}
        c.RA = 2148571048u;if (Pgxp.CpuTracking){PgxpCpu.Const(31, c.RA);}
CastlevaniaChronicles_main.func_80015C88(c, m);
}
// Each check rereads the counter, since the preceding call may have replaced V0 and V1.
c.V1 = e.ReadU16(c.S0 + 86u);
if (Pgxp.CpuTracking){PgxpCpu.Lh(3, c.S0 + 86u, c.V1);}
        c.V0 = 240u;if (Pgxp.CpuTracking){PgxpCpu.Const(2, c.V0);}
if(c.V1 == c.V0) {
        c.A0 = 4u;if (Pgxp.CpuTracking){PgxpCpu.Const(4, c.A0);}
        c.RA = 2148571072u;if (Pgxp.CpuTracking){PgxpCpu.Const(31, c.RA);}
CastlevaniaChronicles_main.func_80015C88(c, m);
}
c.V0 = e.ReadU16(c.S0 + 86u);
if (Pgxp.CpuTracking){PgxpCpu.Lh(2, c.S0 + 86u, c.V0);}
uint v = c.V0;
        // This unsigned subtract-and-compare tests 240 <= counter < 320 in one step. For 250, 10 <
        // 80 passes. For 100, the subtraction wraps to a huge uint and fails.
        c.V0 = c.V0 - 240u;if (Pgxp.CpuTracking){PgxpCpu.Addi(2, 2, unchecked((short)-240), c.V0, v);}
uint x = c.V0;
        c.V0 = c.V0 < 80u ? 1u : 0u;if (Pgxp.CpuTracking){PgxpCpu.Sltiu(2, 2, unchecked((ushort)80), c.V0, x);}
if(c.V0 == 0u) {
        c.A0 = 86u;if (Pgxp.CpuTracking){PgxpCpu.Const(4, c.A0);}
} else {
        c.A0 = 86u;if (Pgxp.CpuTracking){PgxpCpu.Const(4, c.A0);}
        // Within that window, func_80029658 gets A0 = 86, A1 = A2 = 0 and A3 = 134.
        c.A1 = 0u;if (Pgxp.CpuTracking){PgxpCpu.Move(5, 0, c.A1);}
        c.A2 = c.A1;if (Pgxp.CpuTracking){PgxpCpu.Move(6, 5, c.A2);}
        c.A3 = 134u;if (Pgxp.CpuTracking){PgxpCpu.Const(7, c.A3);}
        c.RA = 2148571112u;if (Pgxp.CpuTracking){PgxpCpu.Const(31, c.RA);}
CastlevaniaChronicles_main.func_80029658(c, m);
}
c.V1 = e.ReadU16(c.S0 + 86u);
if (Pgxp.CpuTracking){PgxpCpu.Lh(3, c.S0 + 86u, c.V1);}
        c.V0 = 400u;if (Pgxp.CpuTracking){PgxpCpu.Const(2, c.V0);}
// At 400 the counter drops back to 120. Counting then resumes at 121, so within this method 240
// and the 240 to 319 window recur on each cycle, but 96 is not reached again.
if(c.V1 != c.V0) {
        c.V0 = 120u;if (Pgxp.CpuTracking){PgxpCpu.Const(2, c.V0);}
} else {
        c.V0 = 120u;if (Pgxp.CpuTracking){PgxpCpu.Const(2, c.V0);}
e.WriteU16(c.S0 + 86u, unchecked((ushort)c.V0));
if (Pgxp.CpuTracking){PgxpCpu.Sh(2, c.S0 + 86u, c.V0);}
        c.V0 = 3u;if (Pgxp.CpuTracking){PgxpCpu.Const(2, c.V0);}
e.WriteU8(c.S0 + 5u, unchecked((byte)c.V0));
if (Pgxp.CpuTracking){PgxpCpu.InvalidateMem(c.S0 + 5u, c.V0);}
}
        // Restores RA and S0 and releases the 40-byte frame.
        c.RA = e.ReadU32(c.SP + 36u);if (Pgxp.CpuTracking){PgxpCpu.Lw(31, c.SP + 36u, c.RA);}
c.S0 = e.ReadU32(c.SP + 32u);
if (Pgxp.CpuTracking){PgxpCpu.Lw(16, c.SP + 32u, c.S0);}
uint y = c.SP;
        c.SP = c.SP + 40u;if (Pgxp.CpuTracking){PgxpCpu.Addi(29, 29, unchecked((short)40), c.SP, y);}
}
}
}
