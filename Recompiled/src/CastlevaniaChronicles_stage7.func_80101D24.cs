/*
 * Runs a counter-driven sequence on an emulated CPU context: a 32-bit counter stored at S0+29848
 * is compared with thresholds, and each time a threshold is reached it bumps a byte at 0x800592D0,
 * calls func_80018720, writes a code byte at 0x80059286 and zeroes the counter. A signed halfword
 * at 0x8005927E is read three times and picks which phases run: value 3 runs a phase that adds 8
 * per call, 17/19/21 a phase that adds 1 and resets at 64, and 16/18/20 a phase that adds 1 and
 * resets at 32. Those phases pass a scaled counter to func_80014240 and, in the last two, call
 * func_8001CC04. Every path then makes three calls with S1, increments a word at 0x800592F8,
 * restores S0, S1 and RA from the stack and pops the frame.
 */
namespace Recompiled;

using System.Numerics;
using System.Runtime;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using Unsafe = System.Runtime.CompilerServices.Unsafe;

public static partial class CastlevaniaChronicles_stage7
{
    /// <summary>
    /// Entry contract: V0 holds the new counter value, S0 is the base the first store and reset
    /// use, S1 is passed on to most calls, and SP must point at a 32-byte frame whose slots at +16,
    /// +20 and +24 already hold the caller's S0, S1 and RA, because the method reloads them and
    /// adds 32 to SP before returning.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80101D24_stage7(CpuContext c, IMemory m)
    {
        // All memory access goes through the PSMemory cast; an IMemory that is not a PSMemory
        // makes this cast throw InvalidCastException before anything is written.
        var _pm = (PSMemory)m;

        // Function: func_80101D24
        // _pm.WriteU32(S0 + 29848u, V0);
        _pm.WriteU32(c.S0 + 29848u, c.V0);
        // Each guarded Pgxp call repeats the step just done into PgxpCpu when Pgxp.CpuTracking is
        // on, using register numbers as the code shows them (2 = V0, 3 = V1, 4 = A0, 5 = A1, 16 =
        // S0, 17 = S1, 29 = SP, 31 = RA); arithmetic steps also pass the register's prior value.
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 29848u, c.V0);
        // V0 = (int)V0 < 352 ? 1 : 0;
        {
            // Signed test against 352: 351 gives 1 and skips the reset block, 352 gives 0 and
            // enters it; a value of 0x80000000 or more is negative as int and also skips it.
            var prev = c.V0;
            c.V0 = (int)c.V0 < 352 ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, unchecked((short)352), c.V0, prev);
        }
        // if (V0 != 0u)
        if (c.V0 != 0u)
        {
            // V0 = 0x80180000u;
            c.V0 = 2147876864u;
            // The literal 2147876864 is 0x80060000; V0 gets it on both paths because it is the
            // base of the halfword read that follows the if/else.
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        }
        else
        {
            // V0 = 0x80180000u;
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // V1 = 0x80180000u;
            c.V1 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // A0 = 0x80180000u;
            c.A0 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            // V0 = _pm.ReadU8(V1 - 27952u);
            c.V0 = _pm.ReadU8(c.V1 - 27952u);
            // The byte at 0x80060000 - 27952 = 0x800592D0 goes to V0, and the byte at 0x80060000 -
            // 27964 = 0x800592C4 goes to A0 as the first argument of func_80018720.
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            // A0 = _pm.ReadU8(A0 - 27964u);
            c.A0 = _pm.ReadU8(c.A0 - 27964u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
            // V0 = V0 + 1u;
            {
                // The add is done in 32 bits and only the low byte is stored next, so 255 becomes
                // 256 in V0 but 0 in memory.
                var prev = c.V0;
                c.V0 = c.V0 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)1), c.V0, prev);
            }
            // _pm.WriteU8(V1 - 27952u, (byte)V0);
            _pm.WriteU8(c.V1 - 27952u, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 27952u, c.V0);
            // A1 = V0 & 255u;
            {
                var prev = c.V0;
                // Masking gives A1 the same value that was just stored: for 256 in V0, A1 is 0,
                // matching the byte at 0x800592D0.
                c.A1 = c.V0 & 255u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 2, unchecked((ushort)255), c.A1, prev);
            }
            // RA = 0x80101D54u;
            c.RA = 2148539732u;
            // RA is set to the return address the callee expects; because RA is overwritten here,
            // the method's own return address is reloaded from SP+24 at the end.
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // /* jal 0x80018720 */ goto func_80018720;
            CastlevaniaChronicles_main.func_80018720(c, m);
            // V1 = 0x80180000u;
            c.V1 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // V0 = 15u;
            c.V0 = 15u;
            // V1 is loaded again after the call instead of reusing the earlier base, then 15 goes
            // to the byte at 0x80060000 - 28026 = 0x80059286.
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // _pm.WriteU8(V1 - 28026u, (byte)V0);
            _pm.WriteU8(c.V1 - 28026u, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 28026u, c.V0);
            // _pm.WriteU32(S0 + 29848u, 0u);
            _pm.WriteU32(c.S0 + 29848u, 0u);
            // The counter is zeroed at the S0 the method was entered with, which is the same slot
            // the first store wrote.
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 29848u, 0u);
            // V0 = 0x80180000u;
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        }
        // V1 = (uint)(short)_pm.ReadU16(V0 - 28034u);
        c.V1 = (uint)(short)_pm.ReadU16(c.V0 - 28034u);
        // Signed halfword at 0x80060000 - 28034 = 0x8005927E; the (short) cast sign-extends, so a
        // stored 0xFFFF becomes 0xFFFFFFFF and does not equal 3.
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 - 28034u, c.V1);
        // V0 = 3u;
        c.V0 = 3u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // if (V1 != V0)
        if (c.V1 != c.V0)
        {
            // V0 = 0x80180000u;
            c.V0 = 2147876864u;
            // V0 is set on both paths so the next halfword read has its base whichever way this
            // branch goes.
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        }
        else
        {
            // V0 = 0x80180000u;
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // S0 = 0x80200000u;
            c.S0 = 2148597760u;
            // S0 is set to 2148597760 (0x80110000), so the counter from here on is the word at
            // 0x80117498; this S0 stays in force for the later phases until it is restored from
            // SP+16.
            if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
            // A0 = _pm.ReadU32(S0 + 29848u);
            c.A0 = _pm.ReadU32(c.S0 + 29848u);
            // This phase passes the counter unscaled in A0, with S1 in A1, to func_80014240.
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 29848u, c.A0);
            // A1 = S1;
            c.A1 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
            // RA = 0x80101D88u;
            c.RA = 2148539784u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // /* jal 0x80014240 */ goto func_80014240;
            CastlevaniaChronicles_main.func_80014240(c, m);
            // A0 = S1;
            c.A0 = c.S1;
            // func_80022118 receives only S1 in A0.
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            // RA = 0x80101D90u;
            c.RA = 2148539792u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // /* jal 0x80022118 */ goto func_80022118;
            CastlevaniaChronicles_main.func_80022118(c, m);
            // V0 = _pm.ReadU32(S0 + 29848u);
            c.V0 = _pm.ReadU32(c.S0 + 29848u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 29848u, c.V0);
            // V0 = V0 + 8u;
            {
                // The counter is reread from memory, then 8 is added: 240 becomes 248 and stays
                // under the limit, 248 becomes 256 and triggers the reset.
                var prev = c.V0;
                c.V0 = c.V0 + 8u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)8), c.V0, prev);
            }
            // _pm.WriteU32(S0 + 29848u, V0);
            _pm.WriteU32(c.S0 + 29848u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 29848u, c.V0);
            // V0 = (int)V0 < 255 ? 1 : 0;
            {
                var prev = c.V0;
                // Signed test against 255, so 248 continues and 256 resets; negative counters
                // never reset here.
                c.V0 = (int)c.V0 < 255 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, unchecked((short)255), c.V0, prev);
            }
            // if (V0 != 0u)
            if (c.V0 != 0u)
            {
                // V0 = 0x80180000u;
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
            else
            {
                // V0 = 0x80180000u;
                c.V0 = 2147876864u;
                // Same advance-and-reset sequence as at entry: bump the byte at 0x800592D0, call
                // func_80018720, write 15 to 0x80059286, zero the counter.
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // V1 = 0x80180000u;
                c.V1 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                // A0 = 0x80180000u;
                c.A0 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                // V0 = _pm.ReadU8(V1 - 27952u);
                c.V0 = _pm.ReadU8(c.V1 - 27952u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                // A0 = _pm.ReadU8(A0 - 27964u);
                c.A0 = _pm.ReadU8(c.A0 - 27964u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                // V0 = V0 + 1u;
                {
                    var prev = c.V0;
                    c.V0 = c.V0 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)1), c.V0, prev);
                }
                // _pm.WriteU8(V1 - 27952u, (byte)V0);
                _pm.WriteU8(c.V1 - 27952u, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 27952u, c.V0);
                // A1 = V0 & 255u;
                {
                    var prev = c.V0;
                    c.A1 = c.V0 & 255u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 2, unchecked((ushort)255), c.A1, prev);
                }
                // RA = 0x80101DCCu;
                c.RA = 2148539852u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // /* jal 0x80018720 */ goto func_80018720;
                CastlevaniaChronicles_main.func_80018720(c, m);
                // V1 = 0x80180000u;
                c.V1 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                // V0 = 15u;
                c.V0 = 15u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // _pm.WriteU8(V1 - 28026u, (byte)V0);
                _pm.WriteU8(c.V1 - 28026u, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 28026u, c.V0);
                // _pm.WriteU32(S0 + 29848u, 0u);
                _pm.WriteU32(c.S0 + 29848u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 29848u, 0u);
                // V0 = 0x80180000u;
                c.V0 = 2147876864u;
                // V0 is reloaded with 0x80060000 because the state halfword is read again next.
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
        }
        // V1 = (uint)(short)_pm.ReadU16(V0 - 28034u);
        c.V1 = (uint)(short)_pm.ReadU16(c.V0 - 28034u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 - 28034u, c.V1);
        // V0 = 17u;
        c.V0 = 17u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // runLongPhase stays true only for state 17, 19 or 21; V0 is set inside each branch
        // because the nested tests use V0 as the comparand and the final branches leave it as the
        // read base.
        var runLongPhase = true;
        // if (V1 == V0)
        if (c.V1 == c.V0)
        {
            // V0 = 19u;
            c.V0 = 19u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
        else
        {
            // V0 = 19u;
            c.V0 = 19u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // if (V1 == V0)
            if (c.V1 == c.V0)
            {
                // V0 = 21u;
                c.V0 = 21u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                // V0 = 21u;
                c.V0 = 21u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // if (V1 != V0)
                if (c.V1 != c.V0)
                {
                    // V0 = 0x80180000u;
                    c.V0 = 2147876864u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // Cleared only when the state matched none of 17, 19 and 21.
                    runLongPhase = false;
                }
                else
                {
                    // V0 = 0x80180000u;
                    c.V0 = 2147876864u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                }
            }
        }
        if (runLongPhase)
        {
            // S0 = 0x80200000u;
            c.S0 = 2148597760u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
            // A0 = _pm.ReadU32(S0 + 29848u);
            c.A0 = _pm.ReadU32(c.S0 + 29848u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 29848u, c.A0);
            // A1 = S1;
            c.A1 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
            // A0 = A0 << 2;
            {
                // Counter times 4 goes in A0: a counter of 10 passes 40.
                var prev = c.A0;
                c.A0 = c.A0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 2, c.A0, prev);
            }
            // RA = 0x80101E14u;
            c.RA = 2148539924u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // /* jal 0x80014240 */ goto func_80014240;
            CastlevaniaChronicles_main.func_80014240(c, m);
            // A0 = 0x80180000u;
            c.A0 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            // A0 = A0 - 22520u;
            {
                var prev = c.A0;
                // 0x80060000 - 22520 = 0x8005A808, passed in A0 with 16384 in A1; the short phase
                // passes the same address with 4096.
                c.A0 = c.A0 - 22520u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)(-22520)), c.A0, prev);
            }
            // A1 = 16384u;
            c.A1 = 16384u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            // RA = 0x80101E24u;
            c.RA = 2148539940u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // /* jal 0x8001CC04 */ goto func_8001CC04;
            CastlevaniaChronicles_main.func_8001CC04(c, m);
            // V0 = _pm.ReadU32(S0 + 29848u);
            c.V0 = _pm.ReadU32(c.S0 + 29848u);
            // The counter is read from memory again rather than reused from A0, which was shifted
            // and passed to the call.
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 29848u, c.V0);
            // V0 = V0 + 1u;
            {
                var prev = c.V0;
                c.V0 = c.V0 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)1), c.V0, prev);
            }
            // _pm.WriteU32(S0 + 29848u, V0);
            _pm.WriteU32(c.S0 + 29848u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 29848u, c.V0);
            // V0 = (int)V0 < 64 ? 1 : 0;
            {
                var prev = c.V0;
                // Signed test against 64: a counter going from 63 to 64 resets, while 62 to 63
                // continues; at 63 the call got 252.
                c.V0 = (int)c.V0 < 64 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, unchecked((short)64), c.V0, prev);
            }
            // if (V0 != 0u)
            if (c.V0 != 0u)
            {
                // V0 = 0x80180000u;
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
            else
            {
                // V0 = 0x80180000u;
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // V1 = 0x80180000u;
                c.V1 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                // A0 = 0x80180000u;
                c.A0 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                // V0 = _pm.ReadU8(V1 - 27952u);
                c.V0 = _pm.ReadU8(c.V1 - 27952u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                // A0 = _pm.ReadU8(A0 - 27964u);
                c.A0 = _pm.ReadU8(c.A0 - 27964u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                // V0 = V0 + 1u;
                {
                    var prev = c.V0;
                    c.V0 = c.V0 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)1), c.V0, prev);
                }
                // _pm.WriteU8(V1 - 27952u, (byte)V0);
                _pm.WriteU8(c.V1 - 27952u, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 27952u, c.V0);
                // A1 = V0 & 255u;
                {
                    var prev = c.V0;
                    c.A1 = c.V0 & 255u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 2, unchecked((ushort)255), c.A1, prev);
                }
                // RA = 0x80101E60u;
                c.RA = 2148540000u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // /* jal 0x80018720 */ goto func_80018720;
                CastlevaniaChronicles_main.func_80018720(c, m);
                // V1 = 0x80180000u;
                c.V1 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                // V0 = 18u;
                c.V0 = 18u;
                // This phase writes 18, not 15, to the byte at 0x80059286.
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // _pm.WriteU8(V1 - 28026u, (byte)V0);
                _pm.WriteU8(c.V1 - 28026u, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 28026u, c.V0);
                // _pm.WriteU32(S0 + 29848u, 0u);
                _pm.WriteU32(c.S0 + 29848u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 29848u, 0u);
                // V0 = 0x80180000u;
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
        }
        // V1 = (uint)(short)_pm.ReadU16(V0 - 28034u);
        c.V1 = (uint)(short)_pm.ReadU16(c.V0 - 28034u);
        // The state is read from memory a third time, so a value changed by the calls made above
        // decides whether the short phase runs; more than one phase can run in one call.
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 - 28034u, c.V1);
        // V0 = 16u;
        c.V0 = 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // runShortPhase stays true only for state 16, 18 or 20.
        var runShortPhase = true;
        // if (V1 == V0)
        if (c.V1 == c.V0)
        {
            // V0 = 18u;
            c.V0 = 18u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
        else
        {
            // V0 = 18u;
            c.V0 = 18u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // if (V1 == V0)
            if (c.V1 == c.V0)
            {
                // V0 = 20u;
                c.V0 = 20u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                // V0 = 20u;
                c.V0 = 20u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // if (V1 != V0)
                if (c.V1 != c.V0)
                {
                    // No base is loaded into V0 here because no later step reads memory through
                    // V0.
                    runShortPhase = false;
                }
            }
        }
        if (runShortPhase)
        {
            // S0 = 0x80200000u;
            c.S0 = 2148597760u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
            // A0 = _pm.ReadU32(S0 + 29848u);
            c.A0 = _pm.ReadU32(c.S0 + 29848u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 29848u, c.A0);
            // A1 = S1;
            c.A1 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
            // A0 = A0 << 3;
            {
                var prev = c.A0;
                // Counter times 8: a counter of 31 passes 248 to func_80014240.
                c.A0 = c.A0 << 3;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 3, c.A0, prev);
            }
            // RA = 0x80101EA8u;
            c.RA = 2148540072u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // /* jal 0x80014240 */ goto func_80014240;
            CastlevaniaChronicles_main.func_80014240(c, m);
            // A0 = 0x80180000u;
            c.A0 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            // A0 = A0 - 22520u;
            {
                var prev = c.A0;
                c.A0 = c.A0 - 22520u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)(-22520)), c.A0, prev);
            }
            // A1 = 4096u;
            c.A1 = 4096u;
            // Same address as the long phase, with 4096 instead of 16384 in A1.
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            // RA = 0x80101EB8u;
            c.RA = 2148540088u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // /* jal 0x8001CC04 */ goto func_8001CC04;
            CastlevaniaChronicles_main.func_8001CC04(c, m);
            // V0 = _pm.ReadU32(S0 + 29848u);
            c.V0 = _pm.ReadU32(c.S0 + 29848u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 29848u, c.V0);
            // V0 = V0 + 1u;
            {
                var prev = c.V0;
                c.V0 = c.V0 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)1), c.V0, prev);
            }
            // _pm.WriteU32(S0 + 29848u, V0);
            _pm.WriteU32(c.S0 + 29848u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 29848u, c.V0);
            // V0 = (int)V0 < 32 ? 1 : 0;
            {
                var prev = c.V0;
                // Signed test against 32: 31 continues, 32 resets and writes 18 to 0x80059286.
                c.V0 = (int)c.V0 < 32 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, unchecked((short)32), c.V0, prev);
            }
            // if (V0 != 0u)
            if (c.V0 != 0u)
            {
                // V1 = 0x80180000u;
                c.V1 = 2147876864u;
                // Only V1 is set because the advance block below uses V1 as its base and nothing
                // after it reads through V0.
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            }
            else
            {
                // V1 = 0x80180000u;
                c.V1 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                // A0 = 0x80180000u;
                c.A0 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                // V0 = _pm.ReadU8(V1 - 27952u);
                c.V0 = _pm.ReadU8(c.V1 - 27952u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                // A0 = _pm.ReadU8(A0 - 27964u);
                c.A0 = _pm.ReadU8(c.A0 - 27964u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                // V0 = V0 + 1u;
                {
                    var prev = c.V0;
                    c.V0 = c.V0 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)1), c.V0, prev);
                }
                // _pm.WriteU8(V1 - 27952u, (byte)V0);
                _pm.WriteU8(c.V1 - 27952u, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 27952u, c.V0);
                // A1 = V0 & 255u;
                {
                    var prev = c.V0;
                    c.A1 = c.V0 & 255u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 2, unchecked((ushort)255), c.A1, prev);
                }
                // RA = 0x80101EF0u;
                c.RA = 2148540144u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // /* jal 0x80018720 */ goto func_80018720;
                CastlevaniaChronicles_main.func_80018720(c, m);
                // V1 = 0x80180000u;
                c.V1 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                // V0 = 18u;
                c.V0 = 18u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // _pm.WriteU8(V1 - 28026u, (byte)V0);
                _pm.WriteU8(c.V1 - 28026u, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 28026u, c.V0);
                // _pm.WriteU32(S0 + 29848u, 0u);
                _pm.WriteU32(c.S0 + 29848u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 29848u, 0u);
            }
        }
        // A0 = S1;
        c.A0 = c.S1;
        // The tail runs on every path: S1 is passed to func_8001E0F0, func_80019854 and
        // func_8001771C in that order.
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        // A1 = unchecked((uint)((int)(short)65535));
        c.A1 = 4294967295u;
        // A1 is 0xFFFFFFFF, the sign-extended 16-bit -1.
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        // RA = 0x80101F0Cu;
        c.RA = 2148540172u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // /* jal 0x8001E0F0 */ goto func_8001E0F0;
        CastlevaniaChronicles_main.func_8001E0F0(c, m);
        // A0 = S1;
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        // RA = 0x80101F14u;
        c.RA = 2148540180u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // /* jal 0x80019854 */ goto func_80019854;
        CastlevaniaChronicles_main.func_80019854(c, m);
        // A0 = S1;
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        // A1 = 16u;
        c.A1 = 16u;
        // A1 is 16 for func_8001771C.
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        // RA = 0x80101F20u;
        c.RA = 2148540192u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // /* jal 0x8001771C */ goto func_8001771C;
        CastlevaniaChronicles_main.func_8001771C(c, m);
        // V1 = 0x80180000u;
        c.V1 = 2147876864u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // V0 = _pm.ReadU32(V1 - 27912u);
        c.V0 = _pm.ReadU32(c.V1 - 27912u);
        // The word at 0x80060000 - 27912 = 0x800592F8 is loaded now, but the incremented value is
        // stored only after the saved registers are reloaded; the unsigned add wraps from
        // 0xFFFFFFFF to 0.
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 - 27912u, c.V0);
        // RA = _pm.ReadU32(SP + 24u);
        c.RA = _pm.ReadU32(c.SP + 24u);
        // Reloading S0 from SP+16 undoes the 0x80110000 set by the phases, so the caller gets back
        // its own S0, S1 and RA.
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24u, c.RA);
        // S1 = _pm.ReadU32(SP + 20u);
        c.S1 = _pm.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
        // S0 = _pm.ReadU32(SP + 16u);
        c.S0 = _pm.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        // V0 = V0 + 1u;
        {
            var prev = c.V0;
            c.V0 = c.V0 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)1), c.V0, prev);
        }
        // _pm.WriteU32(V1 - 27912u, V0);
        _pm.WriteU32(c.V1 - 27912u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 - 27912u, c.V0);
        // SP = SP + 32u;
        c.SP = c.SP + 32u;
        // Pops the 32-byte frame; the tracker is given SP - 32 as the prior SP value.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)32), c.SP, c.SP - 32u);
        // return;
        return;
    }
}
