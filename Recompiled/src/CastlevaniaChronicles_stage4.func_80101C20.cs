/*
 * Runs one step of a small state machine kept in the structure whose address arrives in A0 on the
 * emulated CPU. A nonzero byte at offset 8 skips all work. Otherwise the state byte at offset 5 (0
 * to 4) picks a handler from a table of code addresses in memory at 0x80100034. Depending on the
 * state, a handler sweeps a global array of 84 entries of 180 bytes, counts down a 16-bit timer at
 * offset 86, or waits for a global byte to equal 15 before calling helper routines. These handlers
 * move the state byte forward by one once their condition is met, and the last one resets it to 0.
 * S0 to S3 and RA are spilled into a 40-byte frame and reloaded at the shared exit label.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Dispatch;
using System.Runtime.CompilerServices;
using static Recompiled.CastlevaniaChronicles_main;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage4 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80101C20(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        var oldSp = c.SP;
        // Makes a 40-byte frame: offsets 16 to 32 hold S0, S1, S2, S3 and RA, which the exit block
        // reads back in the same slots.
        c.SP = c.SP - 40;
        // Each Pgxp call repeats the step just before it for the precision tracker, naming
        // registers by number (29 is SP, 31 RA, 16 to 19 S0 to S3). It runs only while CpuTracking
        // is set.
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(-40)), c.SP, oldSp); }
        mem.WriteU32(c.SP + 24, c.S2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 24, c.S2); }
        // S2 keeps the structure pointer for the whole method, because A0 is reused below to pass
        // arguments to helpers.
        c.S2 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 4, c.S2); }
        mem.WriteU32(c.SP + 32, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 32, c.RA); }
        mem.WriteU32(c.SP + 28, c.S3);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 28, c.S3); }
        mem.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 20, c.S1); }
        mem.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16, c.S0); }
        c.V0 = mem.ReadU8(c.S2 + 8u);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
        // A nonzero guard byte at offset 8 jumps straight to the exit, so the state is left
        // untouched.
        if (c.V0 == 0) {
            c.V1 = mem.ReadU8(c.S2 + 5u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
            {
                var old = c.V1;
                // The compare is unsigned on a zero-extended byte, so any state from 5 to 255 also
                // leaves through the exit with nothing done.
                c.V0 = ((c.V1 < 5) ? 1 : 0) != 0 ? 1u : 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 3, unchecked((ushort)(5)), c.V0, old); }
            }
            if (c.V0 == 0) { c.V0 = 2148532224u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
             goto L_80101FEC; }
            c.V0 = 2148532224u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            {
                var old = c.V0;
                c.V0 = c.V0 + 52u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)(52)), c.V0, old); }
            }
            {
                var old = c.V1;
                // The state is scaled by 4 to index 32-bit table words. For example, state 3 reads
                // the word at 0x80100034 + 12 = 0x80100040.
                c.V1 = c.V1 << 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 2, c.V1, old); }
            }
            {
                var lhs = c.V1;
                var rhs = c.V0;
                c.V1 = lhs + rhs;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs); }
            }
            c.V0 = mem.ReadU32(c.V1 + 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1, c.V0); }
            {
                var target = c.V0;
                // The loaded word is matched against five known handler addresses. The split at
                // the middle value only orders the tests.
                if (target <= 2148539744) {
                    if (target == 2148539516) { goto L_80101CF8; }
                    if (target == 2148539744) { goto L_80101D94; }
                } else {
                    if (target == 2148539788) { goto L_80101DE8; }
                    if (target == 2148539840) { goto L_80101E20; }
                    if (target == 2148539916) { goto L_80101EEC; }
                }
            }
            // A table word that matches none of the five is handed to Dispatcher.Call, and the
            // method returns right after it.
            Dispatcher.Call(c, m, c.V0);
            return;
            L_80101CF8:;
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            c.V1 = mem.ReadU32(c.S2 + 88u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S2 + 88u, c.V1); }
            // The global word at 0x8005A808 is tested against the structure's word at offset 88
            // plus 16384, as signed 32-bit values.
            var address1 = c.V0 - 22520u;
            c.V0 = mem.ReadU32(address1);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, address1, c.V0); }
            {
                var old = c.V1;
                c.V1 = c.V1 + 16384u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, unchecked((short)(16384)), c.V1, old); }
            }
            {
                var lhs = c.V0;
                var rhs = c.V1;
                c.V0 = (((int)lhs < (int)rhs) ? 1 : 0) != 0 ? 1u : 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 3, c.V0, lhs, rhs); }
            }
            // If the global is not below that bound, the first sweep is skipped and control goes
            // to the second test.
            if (c.V0 == 0) { c.S1 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 0, c.S1); }
             goto L_80101DB4; }
            c.S1 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 0, c.S1); }
            // S3 holds 25, an extra type value that also selects an entry in the first sweep.
            c.S3 = 25u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(19, c.S3); }
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            {
                var old = c.V0;
                // S0 points at the first entry of the array at 0x8005A848.
                c.S0 = c.V0 - 22456u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 2, unchecked((short)(-22456)), c.S0, old); }
            }
            while (true) {
                // Interrupts are polled on every pass, so pending ones are serviced during the
                // 84-entry sweep.
                Interrupts.Poll(c, m);
                // The entry's type is the byte at offset 1 of each 180-byte entry.
                c.V1 = mem.ReadU8(c.S0 + 1u);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                {
                    var old = c.V1;
                    c.V0 = ((int)c.V1 < 21) ? 1u : 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, unchecked((short)(21)), c.V0, old); }
                }
                bool callHandler;
                if (c.V0 != 0) {
                    {
                        var old = c.V1;
                        c.V0 = ((int)c.V1 < 23) ? 1u : 0u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, unchecked((short)(23)), c.V0, old); }
                    }
                    callHandler = false;
                } else {
                    {
                        var old = c.V1;
                        c.V0 = ((int)c.V1 < 23) ? 1u : 0u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, unchecked((short)(23)), c.V0, old); }
                    }
                    // Traced cases: a type below 21 fails the first test. Types 21 and 22 pass the
                    // below-23 test. Type 25 matches S3. Types 23, 24 and 26 and up call nothing.
                    // Only those three types reach func_80029498.
                    callHandler = ((c.V0 != 0) || (c.V1 == c.S3));
                }
                if (callHandler) {
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                    // RA is set to the address just after the call site before each helper runs,
                    // as a real jump-and-link would leave it.
                    c.RA = 2148539600u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    func_80029498(c, m);
                }
                {
                    var old = c.S1;
                    c.S1 = c.S1 + 1u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, unchecked((short)(1)), c.S1, old); }
                }
                {
                    var old = c.S1;
                    // S1 counts the entries processed. The loop ends once 84 have been checked, so
                    // the last entry visited is at base + 83 * 180.
                    c.V0 = ((int)c.S1 < 84) ? 1u : 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 17, unchecked((short)(84)), c.V0, old); }
                }
                if (c.V0 == 0) {
                    break;
                }
                {
                    var old = c.S0;
                    c.S0 = c.S0 + 180u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, unchecked((short)(180)), c.S0, old); }
                }
            }
            {
                var old = c.S0;
                c.S0 = c.S0 + 180u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, unchecked((short)(180)), c.S0, old); }
            }
            L_80101DB4:;
            c.V1 = 2147876864u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            // 0xFFFF8000 added with wraparound is the same as subtracting 32768. The second test
            // is therefore: global below (offset-88 word − 32768).
            c.A0 = 4294934528u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
            c.V0 = mem.ReadU32(c.S2 + 88u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S2 + 88u, c.V0); }
            var address2 = c.V1 - 22520u;
            c.V1 = mem.ReadU32(address2);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, address2, c.V1); }
            {
                var lhs = c.V0;
                var rhs = c.A0;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, lhs, rhs); }
            }
            {
                var lhs = c.V1;
                var rhs = c.V0;
                c.V1 = (((int)lhs < (int)rhs) ? 1 : 0) != 0 ? 1u : 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Slt(3, 3, 2, c.V1, lhs, rhs); }
            }
            // If the global is not below that value, the method leaves without advancing the
            // state, and this case runs again on the next call.
            if (c.V1 == 0) { c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
             goto L_80101FEC; }
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            {
                var old = c.V0;
                c.S0 = c.V0 - 22456u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 2, unchecked((short)(-22456)), c.S0, old); }
            }
            {
                var old = c.S0;
                // S1 is the end address, base + 84 * 180 = base + 15120. The second sweep stops
                // when S0 reaches it.
                c.S1 = c.S0 + 15120u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 16, unchecked((short)(15120)), c.S1, old); }
            }
            while (true) {
                Interrupts.Poll(c, m);
                c.V1 = mem.ReadU8(c.S0 + 1u);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                c.V0 = 91;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                bool callHandler;
                // Type 91 is excluded by this first branch.
                if (c.V1 == c.V0) {
                    {
                        var old = c.V1;
                        c.V0 = ((int)c.V1 < 92) ? 1u : 0u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, unchecked((short)(92)), c.V0, old); }
                    }
                    callHandler = false;
                } else {
                    {
                        var old = c.V1;
                        c.V0 = ((int)c.V1 < 92) ? 1u : 0u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, unchecked((short)(92)), c.V0, old); }
                    }
                    if (c.V0 != 0) {
                        c.V0 = 84;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    } else {
                        c.V0 = 84;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        c.V0 = 100;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    }
                    // Traced cases: a type below 92 is compared with 84, and a type of 92 or more
                    // is compared with 100. So types 84, 91 and 100 are skipped. Any other type,
                    // such as 95, is passed to func_80029720.
                    callHandler = (c.V1 != c.V0);
                }
                if (callHandler) {
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                    c.RA = 2148539700u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    func_80029720(c, m);
                }
                {
                    var old = c.S0;
                    c.S0 = c.S0 + 180u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, unchecked((short)(180)), c.S0, old); }
                }
                {
                    var lhs = c.S0;
                    var rhs = c.S1;
                    // Entry addresses are compared as signed values. Each pass moves S0 by 180, so
                    // the loop checks exactly 84 entries.
                    c.V0 = (((int)lhs < (int)rhs) ? 1 : 0) != 0 ? 1u : 0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 16, 17, c.V0, lhs, rhs); }
                }
                if (c.V0 == 0) {
                    break;
                }
                c.V1 = 2147876864u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            }
            c.V1 = 2147876864u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            c.V0 = 256u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // 256 is written to the global word at 0x80059308 before func_80015984 is called.
            mem.WriteU32(c.V1 - 27896u, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, (c.V1 - 27896u), c.V0); }
            c.RA = 2148539728u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_80015984(c, m);
            // The state is read again after the call. The increment at the shared label is applied
            // to the byte as it stands after func_80015984.
            c.V0 = mem.ReadU8(c.S2 + 5u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            c.V1 = 96u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
            // The timer at offset 86 starts at 96 for the countdown case.
            mem.WriteU16(c.S2 + 86u, (ushort)c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, (c.S2 + 86u), c.V1); }
            goto L_80101EBC;
            L_80101D94:;
            // Countdown case: the timer is read zero-extended, lowered by one and stored back as
            // 16 bits.
            c.V0 = mem.ReadU16(c.S2 + 86u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S2 + 86u, c.V0); }
            {
                var old = c.V0;
                c.V0 = c.V0 - 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)(-1)), c.V0, old); }
            }
            mem.WriteU16(c.S2 + 86u, (ushort)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (c.S2 + 86u), c.V0); }
            {
                var old = c.V0;
                // The mask keeps the test to 16 bits. From 96, the 96th call reaches 0 and
                // advances. A timer already at 0 wraps to 65535 and needs that many more calls.
                c.V0 = c.V0 & 65535u;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, unchecked((ushort)(65535)), c.V0, old); }
            }
            if (c.V0 != 0) {
                goto L_80101FEC;
            }
            c.RA = 2148539780u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // Only when the timer reaches zero is func_80014B3C called and the state advanced.
            func_80014B3C(c, m);
            goto L_80101EB4;
            L_80101DE8:;
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            // The byte at 0x80059286 must equal 15. Otherwise the method exits, and the same state
            // is tried again on the next call.
            c.V1 = mem.ReadU8(c.V0 - 28026u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
            c.V0 = 15;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            if (c.V1 != c.V0) {
                goto L_80101FEC;
            }
            c.RA = 2148539816u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_8001624C(c, m);
            // func_80016498 gets A0 = 0x80198404 and A1 = 3.
            c.A0 = 2149122048u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
            {
                var old = c.A0;
                c.A0 = c.A0 | 33796u;
                if (Pgxp.CpuTracking) { PgxpCpu.Ori(4, 4, unchecked((ushort)(33796)), c.A0, old); }
            }
            c.A1 = 3u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
            c.RA = 2148539832u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_80016498(c, m);
            goto L_80101EB4;
            L_80101E20:;
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            c.V1 = mem.ReadU8(c.V0 - 28026u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
            c.V0 = 15;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            if (c.V1 != c.V0) {
                goto L_80101FEC;
            }
            c.RA = 2148539868u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // A nonzero result in V0 from func_8001497C keeps this state for a later call. Zero
            // lets the two calls below run and the state advance.
            func_8001497C(c, m);
            if (c.V0 != 0) { c.A0 = 2149122048u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
             goto L_80101FEC; }
            c.A0 = 2149122048u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
            {
                var old = c.A0;
                c.A0 = c.A0 | 33796u;
                if (Pgxp.CpuTracking) { PgxpCpu.Ori(4, 4, unchecked((ushort)(33796)), c.A0, old); }
            }
            c.A1 = 3u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
            c.RA = 2148539888u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_80016508(c, m);
            // func_8001584C is passed 12 in A0.
            c.A0 = 12u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
            c.RA = 2148539896u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_8001584C(c, m);
            L_80101EB4:;
            // Shared advance point: the state byte is reloaded here for the cases that arrive at
            // this label.
            c.V0 = mem.ReadU8(c.S2 + 5u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            L_80101EBC:;
            {
                var old = c.V0;
                c.V0 = c.V0 + 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)(1)), c.V0, old); }
            }
            // The state is stored back as a byte. A state of 4 advanced here would become 5, which
            // the bound test at the top then turns away.
            mem.WriteU8(c.S2 + 5u, (byte)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S2 + 5u, c.V0); }
            goto L_80101FEC;
            L_80101EEC:;
            // S0 keeps 0x80060000 so that the same gate byte can be rewritten at the end of this
            // case.
            c.S0 = 2147876864u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(16, c.S0); }
            c.V1 = mem.ReadU8(c.S0 - 28026u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
            c.V0 = 15;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // This case needs both the gate byte equal to 15 and a zero result from func_8001497C.
            // If either fails, nothing is written.
            if (c.V1 == c.V0) {
                c.RA = 2148539944u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                func_8001497C(c, m);
                if (c.V0 == 0) {
                    c.RA = 2148539960u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    func_80014C2C(c, m);
                    c.V0 = 144u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    c.V1 = 2147876864u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                    // After func_80014C2C, four writes are made: the timer is set to 144, the
                    // state to 0, the byte at 0x80059294 to 1, and the gate byte to 20. The gate
                    // byte is no longer 15, so the gated cases will wait.
                    mem.WriteU16(c.S2 + 86u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S2 + 86u, c.V0); }
                    c.V0 = 1u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    mem.WriteU8(c.S2 + 5u, (byte)0);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S2 + 5u, 0u); }
                    mem.WriteU8((c.V1 - 28012u), (byte)c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((c.V1 - 28012u), c.V0); }
                    c.V0 = 20;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    mem.WriteU8((c.S0 - 28026u), (byte)c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((c.S0 - 28026u), c.V0); }
                }
            }
        }
        // Shared exit: RA and S3 to S0 are reloaded from the slots written at entry, and the
        // 40-byte frame is released.
        L_80101FEC:;
        c.RA = mem.ReadU32(c.SP + 32);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 32, c.RA); }
        c.S3 = mem.ReadU32(c.SP + 28);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 28, c.S3); }
        c.S2 = mem.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 24, c.S2); }
        c.S1 = mem.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20, c.S1); }
        c.S0 = mem.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16, c.S0); }
        {
            var old = c.SP;
            c.SP = c.SP + 40;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(40)), c.SP, old); }
        }
    }
}
