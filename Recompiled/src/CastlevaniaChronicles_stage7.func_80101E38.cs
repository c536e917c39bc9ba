/*
 * Runs one step of a routine over emulated memory through the CpuContext register file. When V0 is
 * zero on entry, it first bumps a byte counter, calls func_80018720, stores 18 in a mode byte and
 * clears a word counter at S0+0x7498. If the signed halfword at 0x8001927E is 16, 18 or 20, it
 * passes that word counter times eight, with S1, to func_80014240, then calls func_8001CC04 and
 * advances the counter, repeating the same bump and reset once it reaches 32. It then always calls
 * three routines with S1, increments the word at 0x800192F8 and releases a 32-byte stack frame.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
public static partial class CastlevaniaChronicles_stage7 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80101E38_stage7(CpuContext c, IMemory m) { // 0x80101E38
        // All memory access goes through PSMemory, so m must be that concrete type or the cast
        // throws InvalidCastException.
        PSMemory __ps = (PSMemory)m;
        // prev holds a register's value from before an arithmetic step, so the Pgxp tracker gets
        // both the old and the new value.
        uint prev;

        // V0 comes from the caller, and any nonzero value skips the counter update and reset; both
        // paths leave V0 = 0x80020000 as the base for the mode read.
        if (c.V0 != 0) {
            c.V0 = 0x80020000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        }
        else {
            c.V0 = 0x80020000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V1 = 0x80020000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.A0 = 0x80020000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            // The byte counter is at 0x800192D0 (0x80020000 - 0x6d30), and A0 gets the byte at
            // 0x800192C4 as the first argument.
            c.V0 = __ps.ReadU8(c.V1 - 0x6d30u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            c.A0 = __ps.ReadU8(c.A0 - 0x6d3cu);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
            prev = c.V0;
            c.V0 = c.V0 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, prev);
            // Only the low 8 bits are stored, so 0xFF wraps: V0 becomes 0x100, the byte becomes 0,
            // and A1 below is 0 too.
            __ps.WriteU8(c.V1 - 0x6d30u, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 0x6d30u, c.V0);
            prev = c.V0;
            c.A1 = c.V0 & 0xffu;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 2, (ushort)0xff, c.A1, prev);
            // RA receives the address after the call, as a jump-and-link would leave it, and is
            // reloaded from the stack before return.
            c.RA = 0x80101E60u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80018720(c, m);
            c.V1 = 0x80020000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V0 = 18u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // Writes 18 to the byte at 0x80019286.
            __ps.WriteU8(c.V1 - 0x6d7au, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 0x6d7au, c.V0);
            // Uses S0 as passed in by the caller, since this path does not load S0.
            __ps.WriteU32(c.S0 + 0x7498u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 0x7498u, 0u);
            c.V0 = 0x80020000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        }

        // The halfword at 0x8001927E is sign-extended, so values above 0x7FFF become large
        // unsigned numbers and never match.
        c.V1 = (uint)(short)__ps.ReadU16(c.V0 - 0x6d82u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 - 0x6d82u, c.V1);
        c.V0 = 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

        // True when the mode is 16, 18 or 20; the 18 or 20 left in V0 is not read afterwards.
        bool modeMatches;
        if (c.V1 == c.V0) {
            c.V0 = 18u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            modeMatches = true;
        }
        else {
            c.V0 = 18u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 == c.V0) {
                c.V0 = 20u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                modeMatches = true;
            }
            else {
                c.V0 = 20u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                modeMatches = c.V1 == c.V0;
            }
        }

        if (modeMatches) {
            // S0 = 0x80110000, so from here the counter lives at 0x80117498, and the reset below
            // clears that same word.
            c.S0 = 0x80110000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
            c.A0 = __ps.ReadU32(c.S0 + 0x7498u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 0x7498u, c.A0);
            c.A1 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
            prev = c.A0;
            // Scales the counter by 8, so 5 becomes 40, which is passed to func_80014240 with S1
            // in A1.
            c.A0 = c.A0 << 3;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 3, c.A0, prev);
            c.RA = 0x80101EA8u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80014240(c, m);
            c.A0 = 0x80020000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            prev = c.A0;
            // Arguments for func_8001CC04 are A0 = 0x8001A808 and A1 = 0x1000.
            c.A0 = c.A0 - 0x57f8u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)(-0x57f8), c.A0, prev);
            c.A1 = 0x1000u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = 0x80101EB8u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_8001CC04(c, m);
            // The counter is reread after the two calls, so any change they made to it is kept
            // before the increment.
            c.V0 = __ps.ReadU32(c.S0 + 0x7498u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0x7498u, c.V0);
            prev = c.V0;
            c.V0 = c.V0 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, prev);
            __ps.WriteU32(c.S0 + 0x7498u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x7498u, c.V0);
            prev = c.V0;
            // Signed test: after the increment, values below 32, including negative ones, keep
            // counting, while 32 or more runs the same bump, call, mode write and reset as the V0
            // == 0 path.
            c.V0 = (uint)((int)c.V0 < 32 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)32, c.V0, prev);

            if (c.V0 != 0) {
                c.V1 = 0x80020000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            }
            else {
                c.V1 = 0x80020000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.A0 = 0x80020000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                c.V0 = __ps.ReadU8(c.V1 - 0x6d30u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                c.A0 = __ps.ReadU8(c.A0 - 0x6d3cu);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                prev = c.V0;
                c.V0 = c.V0 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, prev);
                __ps.WriteU8(c.V1 - 0x6d30u, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 0x6d30u, c.V0);
                prev = c.V0;
                c.A1 = c.V0 & 0xffu;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 2, (ushort)0xff, c.A1, prev);
                c.RA = 0x80101EF0u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80018720(c, m);
                c.V1 = 0x80020000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V0 = 18u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                __ps.WriteU8(c.V1 - 0x6d7au, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 0x6d7au, c.V0);
                __ps.WriteU32(c.S0 + 0x7498u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 0x7498u, 0u);
            }
        }

        // Runs on every path: func_8001E0F0(S1, 0xFFFFFFFF), then func_80019854(S1), then
        // func_8001771C(S1, 16), in that order.
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.A1 = 0xffffffffu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.RA = 0x80101F0Cu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_8001E0F0(c, m);
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.RA = 0x80101F14u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80019854(c, m);
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.A1 = 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.RA = 0x80101F20u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_8001771C(c, m);

        c.V1 = 0x80020000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // The word at 0x800192F8 is loaded before S0, S1 and RA are restored and is written back
        // afterwards, adding one on each run.
        c.V0 = __ps.ReadU32(c.V1 - 0x6d08u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 - 0x6d08u, c.V0);
        // Restores RA, S1 and S0 from offsets 0x18, 0x14 and 0x10 of the 32-byte frame, so the
        // frame must already hold them on entry; SP then moves up by 32.
        c.RA = __ps.ReadU32(c.SP + 0x18u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x18u, c.RA);
        c.S1 = __ps.ReadU32(c.SP + 0x14u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x14u, c.S1);
        c.S0 = __ps.ReadU32(c.SP + 0x10u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x10u, c.S0);
        prev = c.V0;
        c.V0 = c.V0 + 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, prev);
        __ps.WriteU32(c.V1 - 0x6d08u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 - 0x6d08u, c.V0);
        prev = c.SP;
        c.SP = c.SP + 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)32, c.SP, prev);
    }

}
}
