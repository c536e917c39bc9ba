/*
 * Runs a step that branches on a sign-extended halfword read relative to the incoming V0. When it
 * equals 15, a word counter is incremented and passed on as a capped value, and at 33 the counter
 * triggers a byte bump, an extra call, a store of 0x12 and a reset. Both paths then make three
 * calls with S1 as the first argument, increment another word counter, restore S0, S1 and RA from
 * the stack and release a 32-byte frame. Each register or memory step is mirrored into PgxpCpu
 * when CpuTracking is on, keyed by MIPS register number.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage5 {
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80100D18_stage5(CpuContext c, IMemory m) {
    // The explicit cast throws if m is some other IMemory implementation.
    var ps = (PSMemory)m;
    uint prev;
    // The halfword is sign-extended, so the compare with 15 below is on the full 32-bit value.
    c.V1 = (uint)(short)ps.ReadU16(c.V0 - 28034u);
    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 - 28034u, c.V1);
    c.V0 = 0xf;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    // Both branches load A0 from S1. Only the equal-to-15 branch does the counter work.
    if (c.V1 != c.V0) {
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
    } else {
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.S0 = 0x80110000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
        c.V0 = ps.ReadU32(c.S0 - 13380u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 - 13380u, c.V0);
        prev = c.V0;
        c.V0 = c.V0 + 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)1), c.V0, prev);
        prev = c.V0;
        // A0 is the incremented counter times eight. For example, a stored 4 becomes 5 and A0
        // becomes 40.
        c.A0 = c.V0 << 3;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 2, 3, c.A0, prev);
        ps.WriteU32(c.S0 - 13380u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 - 13380u, c.V0);
        prev = c.A0;
        // This is a signed compare, and any result of 256 or more is replaced by 255. For example,
        // a counter going from 32 to 33 gives 264, which is capped to 255.
        c.V0 = (int)(c.A0) < 256 ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, unchecked((short)256), c.V0, prev);
        if (c.V0 == 0) {
            c.A0 = 0xff;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        }
        c.A1 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
        c.RA = 0x80100D58;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // The call receives the capped value in A0 and S1 in A1.
        CastlevaniaChronicles_main.func_80014240(c, m);
        c.A0 = 0x80060000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        prev = c.A0;
        c.A0 = c.A0 - 22520u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)(-22520)), c.A0, prev);
        c.A1 = 0x1000;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.RA = 0x80100D68;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_8001CC04(c, m);
        // The counter is reread from memory after the two calls rather than taken from the
        // register.
        c.V0 = ps.ReadU32(c.S0 - 13380u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 - 13380u, c.V0);
        prev = c.V0;
        c.V0 = (int)(c.V0) < 33 ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, unchecked((short)33), c.V0, prev);
        // Below 33 only V1 is set. At 33 or more, the extra work runs.
        if (c.V0 != 0) {
            c.V1 = 0x80060000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        } else {
            c.V1 = 0x80060000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.A0 = 0x80060000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            c.V0 = ps.ReadU8(c.V1 - 27952u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            c.A0 = ps.ReadU8(c.A0 - 27964u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
            prev = c.V0;
            c.V0 = c.V0 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)1), c.V0, prev);
            ps.WriteU8(c.V1 - 27952u, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 27952u, c.V0);
            prev = c.V0;
            // A1 is masked to 8 bits, matching the byte just stored, so 255 plus one arrives as 0.
            c.A1 = c.V0 & 255;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 2, unchecked((ushort)255), c.A1, prev);
            c.RA = 0x80100D98;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80018720(c, m);
            c.V1 = 0x80060000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V0 = 0x12;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ps.WriteU8(c.V1 - 28026u, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 28026u, c.V0);
            // Zeroing the counter means the next matching pass starts again from 1, with A0 equal
            // to 8.
            ps.WriteU32(c.S0 - 13380u, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 - 13380u, 0);
        }
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
    }
    // All ones is -1 when read as signed.
    c.A1 = uint.MaxValue;
    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
    c.RA = 0x80100DB4;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    CastlevaniaChronicles_main.func_8001E0F0(c, m);
    c.A0 = c.S1;
    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
    c.RA = 0x80100DBC;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    CastlevaniaChronicles_main.func_80019854(c, m);
    c.A0 = c.S1;
    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
    c.A1 = 0x10;
    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
    c.RA = 0x80100DC8;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    CastlevaniaChronicles_main.func_8001771C(c, m);
    c.V1 = 0x80060000;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
    c.V0 = ps.ReadU32(c.V1 - 27912u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 - 27912u, c.V0);
    // The saved RA, S1 and S0 are reloaded before the counter store. This order is harmless
    // because the addresses differ.
    c.RA = ps.ReadU32(c.SP + 24);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24, c.RA);
    c.S1 = ps.ReadU32(c.SP + 20);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
    c.S0 = ps.ReadU32(c.SP + 16);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
    prev = c.V0;
    c.V0 = c.V0 + 1;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)1), c.V0, prev);
    ps.WriteU32(c.V1 - 27912u, c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 - 27912u, c.V0);
    prev = c.SP;
    // Popping 32 bytes releases the stack frame that the restored registers were read from.
    c.SP = c.SP + 32;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)32), c.SP, prev);
}

}
