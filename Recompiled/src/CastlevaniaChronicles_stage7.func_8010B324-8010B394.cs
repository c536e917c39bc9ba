/*
 * These routines advance a record addressed by S2, with a second record at S5, working entirely
 * through CpuContext registers and emulated memory. func_8010B324 runs the whole path: it adds a
 * scaled S0 to the word at S2+100 through func_8010D0F0, and runs a reset block when S1 is 1. It
 * then sets the flag byte at S2+6, bumps the counter at S2+176, calls three helpers on S2, mirrors
 * bit 4096 into a global byte and pops its 56-byte frame. func_8010B344 and func_8010B394_stage7
 * start partway along that path and hand the rest to func_8010BDE8. When Pgxp.CpuTracking is on,
 * each register or memory step is mirrored to PgxpCpu under its MIPS register number.
 */
using System.Runtime.CompilerServices;
using Unsafe = System.Runtime.CompilerServices.Unsafe;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Dispatch.Dispatcher;

namespace Recompiled;

public static unsafe partial class CastlevaniaChronicles_stage7 {
    /// <summary>
    /// Expects S0, S1, S2, S5 and V0 to be set by the caller, and SP to point at a 56-byte frame
    /// whose saved RA and S0–S5 are reloaded at the end.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010B324(CpuContext c, IMemory m) {
        var e = (PSMemory)m;
        uint _8F = c.S0;
        // The signed shift keeps the sign and rounds toward minus infinity. For example, 262144
        // becomes 2, and -131072 becomes -1.
        c.S0 = (uint)((int)c.S0 >> 17);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 16, 17, c.S0, _8F);
        c.V1 = 2148663296u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // A1 and A0 are both loaded before the call to func_8010D0F0, and A0 is adjusted first, so
        // these registers reach that call with these values.
        c.A1 = e.ReadU32(c.V1 + 3332u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V1 + 3332u, c.A1);
        c.A0 = e.ReadU32(c.S2 + 100u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 100u, c.A0);
        // The caller's V0 is stored at S2+96 here, while S2+100 has already been read into A0. The
        // word at S2+100 is overwritten only after the call.
        e.WriteU32(c.S2 + 96u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 96u, c.V0);
        uint _1A;
        uint _1B;
        // The new input is the old word at S2+100 plus the shifted S0. With a stored 10 and a
        // shifted S0 of 2, func_8010D0F0 receives 12.
        c.A0 = (_1A = c.A0) + (_1B = c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 16, c.A0, _1A, _1B);
        c.RA = 2148578112u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8010D0F0(c, m);
        // Whatever func_8010D0F0 leaves in V0 becomes the new word at S2+100. The S1 == 1 block
        // below may immediately zero it again.
        e.WriteU32(c.S2 + 100u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 100u, c.V0);
        c.V0 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        uint _59;
        uint _5A;
        uint _5B;
        // Both arms load the same mask into V1. Only the S1 == 1 arm uses it, and that arm later
        // reuses V1 for other values.
        if (c.S1 != c.V0) {
            {
                c.V1 = 4294965247u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            }
        } else {
            {
                c.V1 = 4294965247u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                // The byte at S2+10 is incremented as a byte, so a stored 255 wraps to 0. The
                // check after this block compares this byte with 1.
                c.V0 = e.ReadU8(c.S2 + 10u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                _59 = c.V0;
                c.V0 = _59 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, _59);
                e.WriteU8(c.S2 + 10u, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 10u, (uint)c.V0);
                // The flags word at S2+144 is read before the two clears and then ANDed with
                // 4294965247. That mask differs from all ones only in the 2048 bit, so only that
                // bit is cleared.
                c.V0 = e.ReadU32(c.S2 + 144u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 144u, c.V0);
                e.WriteU32(c.S2 + 96u, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S2 + 96u, 0u);
                e.WriteU32(c.S2 + 100u, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S2 + 100u, 0u);
                _5A = c.V0;
                _5B = c.V1;
                c.V0 = _5A & _5B;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, _5A, _5B);
                e.WriteU32(c.S2 + 144u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 144u, c.V0);
                c.V0 = 2148663296u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V1 = 2148663296u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                // S1 is known to be 1 here, so both this halfword and the one at base-526 below
                // receive 1.
                e.WriteU16(c.V0 - 524u, (ushort)c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.V0 - 524u, c.S1);
                c.V0 = 5u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                e.WriteU16(c.V1 - 538u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 - 538u, c.V0);
                c.V0 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // V1 holds a pointer loaded from a global word. Its first two bytes are copied out
                // below: byte 0 goes to S2+116 and byte 1 goes to the halfword at base+3300.
                c.V1 = e.ReadU32(c.V0 + 31056u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 31056u, c.V1);
                c.V0 = 2148663296u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                e.WriteU16(c.V0 + 3324u, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 + 3324u, 0u);
                c.V0 = e.ReadU8(c.V1 + 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                e.WriteU32(c.S2 + 116u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 116u, c.V0);
                c.V1 = e.ReadU8(c.V1 + 1u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                c.V0 = 2u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                e.WriteU32(c.S2 + 148u, c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.S2 + 148u, c.S1);
                // S2+148 gets S1 (1), and the partner record at S5+148 gets 2. The byte at S5+3 is
                // set to 3 further down.
                e.WriteU32(c.S5 + 148u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S5 + 148u, c.V0);
                c.V0 = 2148663296u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                e.WriteU16(c.V0 - 526u, (ushort)c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.V0 - 526u, c.S1);
                c.V0 = 2148663296u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                e.WriteU16(c.V0 + 3300u, (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 + 3300u, c.V1);
                c.V0 = 3u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                e.WriteU8(c.S5 + 3u, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S5 + 3u, (uint)c.V0);
            }
        }
        // Subtracting 2 and testing unsigned < 2 selects only byte values 2 and 3. For example, 4
        // gives 2, and 1 wraps to 4294967295; both fail the test.
        c.V0 = e.ReadU8(c.S2 + 5u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        uint _43;
        _43 = c.V0;
        c.V0 = _43 - 2u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-2), c.V0, _43);
        uint _4B;
        _4B = c.V0;
        c.V0 = c.V0 < 2u ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)2, c.V0, _4B);
        // The flag update is skipped only when the byte at S2+5 is 2 or 3 and the counter at S2+10
        // is exactly 1. In every other case it runs.
        bool skipFlagUpdate = false;
        if (c.V0 == 0u) {
            {
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
        } else {
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.V1 = e.ReadU8(c.S2 + 10u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            skipFlagUpdate = c.V1 == c.V0;
        }
        if (!skipFlagUpdate) {
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V1 = e.ReadU32(c.S2 + 88u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 88u, c.V1);
            // The global word and the word at S2+88 are compared as signed ints.
            var address = c.V0 - 22520u;
            c.V0 = e.ReadU32(address);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address, c.V0);
            uint _87;
            uint _88;
            c.V0 = (int)(_87 = c.V0) < (int)(_88 = c.V1) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, _87, _88);
            // S2+6 becomes 1 when the global is not below S2+88, and 0 otherwise. For example, a
            // global of 5 against 3 gives 1.
            if (c.V0 == 0u) {
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                e.WriteU8(c.S2 + 6u, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 6u, (uint)c.V0);
            } else {
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                e.WriteU8(c.S2 + 6u, 0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 6u, 0u);
            }
        }
        // The word at S2+176 is incremented on every pass through this method, whichever branches
        // ran above.
        c.V0 = e.ReadU32(c.S2 + 176u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 176u, c.V0);
        uint _A7;
        _A7 = c.V0;
        c.V0 = c.V0 + 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, _A7);
        e.WriteU32(c.S2 + 176u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 176u, c.V0);
        // Each helper receives S2 in A0. A0 is reloaded from S2 before each call because a callee
        // may change A0.
        c.A0 = c.S2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
        c.RA = 2148580944u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80109264(c, m);
        c.A0 = c.S2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
        c.RA = 2148580952u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_801090C0(c, m);
        c.A0 = c.S2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
        c.RA = 2148580960u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8010A174(c, m);
        // This reads S2+144 after the three helpers, so it sees any change they made. It can
        // therefore differ from the value masked in the S1 == 1 block.
        c.V0 = e.ReadU32(c.S2 + 144u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 144u, c.V0);
        uint _DF;
        _DF = c.V0;
        c.V0 = c.V0 & 4096u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)4096u, c.V0, _DF);
        // The global byte at base-532 ends up 1 exactly when bit 4096 of S2+144 is set, and 0
        // otherwise.
        if (c.V0 == 0u) {
            c.V1 = 2148663296u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            e.WriteU8(c.V0 - 532u, 0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 - 532u, 0u);
        } else {
            c.V1 = 2148663296u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            e.WriteU8(c.V1 - 532u, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 532u, (uint)c.V0);
        }
        // The caller's saved registers are reloaded from the frame at SP+24..48. Then SP is raised
        // by 56, so these steps must stay last.
        c.RA = e.ReadU32(c.SP + 48u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 48u, c.RA);
        c.S5 = e.ReadU32(c.SP + 44u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 44u, c.S5);
        c.S4 = e.ReadU32(c.SP + 40u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 40u, c.S4);
        c.S3 = e.ReadU32(c.SP + 36u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 36u, c.S3);
        c.S2 = e.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 32u, c.S2);
        c.S1 = e.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 28u, c.S1);
        c.S0 = e.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 24u, c.S0);
        uint _1DA = c.SP;
        c.SP = _1DA + 56u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)56, c.SP, _1DA);
        return;
    }

    /// <summary>
    /// Enters at the S1 check with S2, S5 and SP already set. The S1 != 1 path goes straight to
    /// func_8010BDE8, and the S1 == 1 path runs the start of the reset block.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010B344(CpuContext c, IMemory m) {
        var e = (PSMemory)m;
        c.V0 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        uint _F;
        uint _10;
        uint _11;
        // V1 receives the mask on both paths, so func_8010BDE8 and the later steps can rely on it
        // when S1 is not 1.
        if (c.S1 != c.V0) {
            {
                c.V1 = 4294965247u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                func_8010BDE8(c, m);
                return;
            }
        } else {
            {
                c.V1 = 4294965247u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                c.V0 = e.ReadU8(c.S2 + 10u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                _F = c.V0;
                c.V0 = _F + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, _F);
                e.WriteU8(c.S2 + 10u, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 10u, (uint)c.V0);
                c.V0 = e.ReadU32(c.S2 + 144u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 144u, c.V0);
                e.WriteU32(c.S2 + 96u, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S2 + 96u, 0u);
                e.WriteU32(c.S2 + 100u, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S2 + 100u, 0u);
                _10 = c.V0;
                _11 = c.V1;
                c.V0 = _10 & _11;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, _10, _11);
                e.WriteU32(c.S2 + 144u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 144u, c.V0);
                c.V0 = 2148663296u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V1 = 2148663296u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                e.WriteU16(c.V0 - 524u, (ushort)c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.V0 - 524u, c.S1);
                c.V0 = 5u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                e.WriteU16(c.V1 - 538u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 - 538u, c.V0);
                c.V0 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V1 = e.ReadU32(c.V0 + 31056u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 31056u, c.V1);
                c.V0 = 2148663296u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // At this point V0 holds the base and V1 the record pointer. The remaining reset
                // steps, the ones func_8010B394_stage7 performs, are reached by address through
                // Dispatcher.Call, and the method returns right after.
                Dispatcher.Call(c, m, 2148578196);
                return;
            }
        }
    }

    /// <summary>
    /// Runs the tail of the reset block and then continues in func_8010BDE8. It needs V0 to hold
    /// the base that the halfword at +3324 is addressed from, and V1 to hold the record pointer
    /// whose first two bytes are copied.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010B394_stage7(CpuContext c, IMemory m) {
        var e = (PSMemory)m;
        // The halfword at base+3324 is zeroed before V0 is reused for the loaded byte. If the
        // order changed, the store would go to the wrong address.
        e.WriteU16(c.V0 + 3324u, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 + 3324u, 0u);
        c.V0 = e.ReadU8(c.V1 + 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        e.WriteU32(c.S2 + 116u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 116u, c.V0);
        c.V1 = e.ReadU8(c.V1 + 1u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.V0 = 2u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        e.WriteU32(c.S2 + 148u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.S2 + 148u, c.S1);
        e.WriteU32(c.S5 + 148u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S5 + 148u, c.V0);
        c.V0 = 2148663296u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        e.WriteU16(c.V0 - 526u, (ushort)c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.V0 - 526u, c.S1);
        c.V0 = 2148663296u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        e.WriteU16(c.V0 + 3300u, (ushort)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 + 3300u, c.V1);
        c.V0 = 3u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        e.WriteU8(c.S5 + 3u, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S5 + 3u, (uint)c.V0);
        // After the partner record's byte at S5+3 is set, control passes to func_8010BDE8 with V0
        // equal to 3 and V1 holding byte 1 of the record.
        func_8010BDE8(c, m);
        return;
    }
}
