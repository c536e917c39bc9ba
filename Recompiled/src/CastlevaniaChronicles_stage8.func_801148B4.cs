/*
 * Runs one update step for the object whose address arrives in A0, working on the registers in c
 * and the memory in e, and reporting each register or memory operation to PgxpCpu when
 * Pgxp.CpuTracking is on. The outer method checks object byte +4 and a helper's result, calls the
 * local UpdateObject, and then may call func_80117C28. UpdateObject handles removal, a state byte
 * at +5, a one-shot flag, movement, a timed toggle and a state jump table. It ends in a window
 * check or, for drawing targets, in DrawSprite. The local functions share c, e and m through
 * closure, and DrawSprite's helpers fill a record at SP+24 and submit it.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
namespace Recompiled {
public static partial class CastlevaniaChronicles_stage8 {
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_801148B4(CpuContext c, IMemory m) {
    // e is the same memory as m, cast to PSMemory for its typed reads and writes. Callees still
    // receive m.
    var e = (PSMemory)m;
    // frame keeps the old SP so that the PGXP report for the 32-byte frame allocation can see both
    // the before and after values.
    uint frame = c.SP;
    c.SP = c.SP - 32u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-32), c.SP, frame);
    // S0, S1 and RA are saved at SP+16, SP+20 and SP+24 before anything overwrites them. The
    // epilogue reloads them from the same slots, so these offsets must stay in step with it.
    e.WriteU32(c.SP + 16u, c.S0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
    // S0 takes the object pointer from A0 because A0 is overwritten as an argument by the calls
    // that follow.
    c.S0 = c.A0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
    e.WriteU32(c.SP + 24u, c.RA);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24u, c.RA);
    e.WriteU32(c.SP + 20u, c.S1);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
    // Byte +4 is the outer gate: when it is zero, the method goes straight to the epilogue and
    // nothing else runs. UpdateObject clears this byte on its removal path and after a failed
    // window check, so such an object is skipped here on later calls.
    c.V0 = e.ReadU8(c.S0 + 4u);
    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
    if (c.V0 != 0u) {
        // Before each call, RA is loaded with a fixed return address, and then the callee is
        // invoked as a direct C# method call.
        c.RA = 2148616416u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // func_80027134 runs with A0 still holding the object pointer passed in by the caller.
        CastlevaniaChronicles_main.func_80027134(c, m);
        // The helper's V0 result is compared with uint.MaxValue, which is all bits set, or -1 as a
        // signed value. That result skips the whole update and falls through to the epilogue.
        c.V1 = uint.MaxValue;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        if (c.V0 != c.V1) {
            // A false result comes only from the DrawSprite and Dispatcher.Call branches. In that
            // case the method returns at once without its own epilogue. On the sprite branch,
            // SubmitSprite has already reloaded RA, S1 and S0 and moved SP.
            if (!UpdateObject()) {
                return;
            }
            // The state byte +5 is read again because UpdateObject may have changed it; for
            // example, its flag block writes 5. Only states below 64 can reach func_80117C28.
            c.V0 = e.ReadU8(c.S0 + 5u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            uint state = c.V0;
            c.V0 = (uint)(c.V0 < 64u ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)64, c.V0, state);
            bool regularState = c.V0 != 0u;
            // The halfword at this base minus 27876 is the same global that UpdateObject tests at
            // address2.
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            if (regularState) {
                uint address1 = c.V0 - 27876u;
                c.V0 = e.ReadU16(address1);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address1, c.V0);
                // When the halfword is zero, func_80117C28 runs unconditionally. When it is
                // nonzero, the call happens only if the object's word +132 equals 2. V0 is set to
                // 2 before the branch so that the comparison below can use it.
                bool frozen = c.V0 != 0u;
                c.V0 = 2u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // V1 is loaded only in the nonzero case. The || short-circuits, so V1 is never
                // compared when the halfword is zero.
                if (frozen) {
                    c.V1 = e.ReadU32(c.S0 + 132u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 132u, c.V1);
                }
                if (!frozen || c.V1 == c.V0) {
                    // A0 gets the object pointer again because the earlier calls may have reused
                    // A0.
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    c.RA = 2148617552u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80117C28(c, m);
                }
            }
        }
    }
    // The epilogue reloads the three saved registers from the slots written at entry and releases
    // the 32-byte frame. Every path that fails an early gate, or gets true from UpdateObject, ends
    // here.
    c.RA = e.ReadU32(c.SP + 24u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24u, c.RA);
    c.S1 = e.ReadU32(c.SP + 20u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
    c.S0 = e.ReadU32(c.SP + 16u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
    frame = c.SP;
    c.SP = c.SP + 32u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)32, c.SP, frame);
    return;

    // Returns true when the outer method should continue to its func_80117C28 step and epilogue.
    // Returns false after a jump-table target was taken through DrawSprite or Dispatcher.Call. The
    // paths, in order: byte +2 being zero triggers removal; a nonzero global halfword stops the
    // update; states of 64 and above run their own handlers and stop; otherwise come the flag
    // block, movement, the timed toggle and the state dispatch.
    bool UpdateObject() {
        // prev, lhs and rhs hold operands only so that the PgxpCpu reports can receive the values
        // from before each operation.
        uint prev, lhs, rhs;
        c.V0 = e.ReadU8(c.S0 + 2u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        // Byte +2 being zero selects the removal path, which always returns true. Its two branches
        // differ by whether state +5 is below 64.
        bool inactive = c.V0 == 0u;
        c.V0 = 2147876864u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        if (inactive) {
            c.V0 = e.ReadU8(c.S0 + 5u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            prev = c.V0;
            c.V0 = (uint)(c.V0 < 64u ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)64, c.V0, prev);
            // A1 and A2 carry the object's words +88 and +92, the same pair CheckAxis tests. They
            // are the arguments, with A0 as the object, to whichever of func_80027DEC or
            // func_80027EDC runs next.
            c.A1 = e.ReadU32(c.S0 + 88u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 88u, c.A1);
            c.A2 = e.ReadU32(c.S0 + 92u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S0 + 92u, c.A2);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            if (c.V0 != 0u) {
                c.RA = 2148616480u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80027DEC(c, m);
                // A0 = 10 is set before byte +4 is cleared, so 10 is the argument to
                // func_80015C88. Clearing +4 makes the outer gate skip this object on later calls.
                c.A0 = 10u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                e.WriteU8(c.S0 + 4u, (byte)0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 4u, 0u);
                c.RA = 2148616492u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80015C88(c, m);
                // A0 = 400 is the argument to func_800193B8. The other branch passes 100 to the
                // same function.
                c.A0 = 400u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                c.RA = 2148616500u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_800193B8(c, m);
            } else {
                // States of 64 and above take this branch. It calls func_80027EDC with the same A1
                // and A2 arguments, then func_80029720 with the object, func_80016348 with 18, and
                // func_800193B8 with 100.
                c.RA = 2148616524u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80027EDC(c, m);
                // A0 is reloaded after func_80027EDC because that call may leave A0 changed.
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                e.WriteU8(c.S0 + 4u, (byte)0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 4u, 0u);
                c.RA = 2148616536u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80029720(c, m);
                c.A0 = 18u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                c.RA = 2148616544u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80016348(c, m);
                c.A0 = 100u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                c.RA = 2148616552u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_800193B8(c, m);
            }
            return true;
        }
        // When this global halfword is nonzero, the update stops here with true. The outer method
        // tests the same halfword before func_80117C28 and then applies its +132 == 2 rule.
        uint address2 = c.V0 - 27876u;
        c.V0 = e.ReadU16(address2);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address2, c.V0);
        if (c.V0 != 0u) {
            return true;
        }
        // V1 keeps the raw state for the equality tests below, while V0 gets the flag for "state
        // is below 64".
        c.V1 = e.ReadU8(c.S0 + 5u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        prev = c.V1;
        c.V0 = (uint)(c.V1 < 64u ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, (ushort)64, c.V0, prev);
        // S1 starts as 1, the value that later allows movement. The flag block below may set it to
        // 2, and the movement gate may drop it to 0.
        c.S1 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
        if (c.V0 == 0u) {
            // This handles states of 64 and above. State 64 calls func_801177A4 and reads the
            // state again, so if that handler sets 65, the 65 handler also runs in this call; 65
            // can likewise lead into 66. V0 is 65 in both arms, so the test after the if/else
            // compares the current state against 65. Any state in this range returns true without
            // movement or a window check.
            c.V0 = 64u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 != c.V0) {
                c.V0 = 65u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            } else {
                c.V0 = 65u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                c.RA = 2148616616u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_801177A4(c, m);
                // Reading the state again here matters: without it, the 65 test would still see
                // 64.
                c.V1 = e.ReadU8(c.S0 + 5u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                c.V0 = 65u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            if (c.V1 == c.V0) {
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                c.RA = 2148616640u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_801168BC(c, m);
            }
            // The state is read a third time so that a change made by func_801168BC is seen by the
            // 66 test.
            c.V1 = e.ReadU8(c.S0 + 5u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 66u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 == c.V0) {
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                c.RA = 2148616664u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80116B90(c, m);
            }
            return true;
        }
        // Byte +11 is a one-shot flag consumed here. When it is set, it is cleared, byte +3
        // becomes 2 and byte +7 becomes 10. Word +120 is set to S1 (1) on every pass through this
        // point, whether or not the flag is set.
        c.V1 = e.ReadU8(c.S0 + 11u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.V0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 17, c.V0);
        e.WriteU32(c.S0 + 120u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 120u, c.V0);
        if (c.V1 != 0u) {
            // func_80016348 receives 18, the same argument the removal path passes to it.
            c.A0 = 18u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.RA = 2148616696u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80016348(c, m);
            // The flags word +148 is read here; bits 13 and 14 (mask 24576) decide whether the
            // block below is skipped. With either bit set, only the writes to +3, +7 and +11
            // happen.
            c.V0 = e.ReadU32(c.S0 + 148u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 148u, c.V0);
            c.V1 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            e.WriteU8(c.S0 + 11u, (byte)0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 11u, 0u);
            prev = c.V0;
            c.V0 = c.V0 & 24576u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)24576, c.V0, prev);
            bool flagged = c.V0 != 0u;
            e.WriteU8(c.S0 + 3u, (byte)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 3u, c.V1);
            c.V0 = 10u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // Byte +7 = 10 also means that, when either mask bit is set, the movement gate finds
            // +7 nonzero and skips movement for this call.
            e.WriteU8(c.S0 + 7u, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 7u, c.V0);
            if (!flagged) {
                // With neither bit set: word +132 becomes 14, and words +136 and +144 take bytes
                // 28 and 29 of the table at 2148663296 - 26372. Word +140 is zeroed, and word +100
                // gets 4294836224, which is -131072 as a signed word. After the >> 8 at the
                // movement step, that moves word +92 by -512 per call.
                c.V0 = 14u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                e.WriteU32(c.S0 + 132u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 132u, c.V0);
                c.V0 = 2148663296u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                prev = c.V0;
                c.V0 = c.V0 - 26372u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-26372), c.V0, prev);
                c.V1 = e.ReadU8(c.V0 + 28u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                e.WriteU32(c.S0 + 140u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 140u, 0u);
                e.WriteU32(c.S0 + 136u, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 136u, c.V1);
                c.V1 = e.ReadU8(c.V0 + 29u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                c.V0 = 4294836224u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                e.WriteU32(c.S0 + 100u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 100u, c.V0);
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                e.WriteU32(c.S0 + 144u, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 144u, c.V1);
                // The signed word at 2147876864 - 22520 is compared with the object's word +88.
                // When it is less, word +96 becomes 65536, giving +256 per call after the >> 8.
                // Otherwise it becomes 4294901760 (-65536), giving -256 per call.
                uint address3 = c.V0 - 22520u;
                c.V0 = e.ReadU32(address3);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address3, c.V0);
                c.V1 = e.ReadU32(c.S0 + 88u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 88u, c.V1);
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, lhs, rhs);
                bool pushRight = c.V0 != 0u;
                c.V0 = 65536u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                if (!pushRight) {
                    c.V0 = 4294901760u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                }
                e.WriteU32(c.S0 + 96u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 96u, c.V0);
                // S1 = 2 marks that this block ran. The gate below turns 2 into 1, so movement
                // proceeds whatever byte +7 holds.
                c.S1 = 2u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
                c.V0 = e.ReadU32(c.S0 + 148u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 148u, c.V0);
                c.V1 = 5u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                // Word +176 is zeroed, state +5 becomes 5, and bit 14 (16384) is set in the flags
                // word +148. The flags are read again first so that the OR applies to the current
                // value.
                e.WriteU32(c.S0 + 176u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 176u, 0u);
                e.WriteU8(c.S0 + 5u, (byte)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 5u, c.V1);
                prev = c.V0;
                c.V0 = c.V0 | 16384u;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)16384, c.V0, prev);
                e.WriteU32(c.S0 + 148u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 148u, c.V0);
            }
        }
        // This is the movement gate. If S1 is 1 (the block above did not run) and byte +7 is zero,
        // byte +3 is set to 3 and S1 stays 1. If S1 is 1 and byte +7 is nonzero, S1 becomes 0 and
        // the method returns true with no movement. If S1 is 2, it becomes 1. V0 ends as 1 on
        // every path, so the test below is S1 != 1.
        c.V0 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.S1 == c.V0) {
            c.V0 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.V0 = e.ReadU8(c.S0 + 7u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            if (c.V0 == 0u) {
                c.V0 = 3u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                e.WriteU8(c.S0 + 3u, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 3u, c.V0);
            } else {
                c.V0 = 3u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.S1 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
            }
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        } else {
            c.V0 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            bool knockedBack = c.S1 == c.V0;
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (knockedBack) {
                c.S1 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
        }
        if (c.S1 != c.V0) {
            return true;
        }
        // Movement adds (int)word +96 >> 8 to word +88 and (int)word +100 >> 8 to word +92. The
        // shifts are arithmetic, so negative speeds stay negative. For example, +96 = 65536 adds
        // 256 to +88, and CheckAxis turns that back into 1 unit with its own >> 8.
        c.V1 = e.ReadU32(c.S0 + 96u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 96u, c.V1);
        c.V0 = e.ReadU32(c.S0 + 88u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 88u, c.V0);
        c.A0 = e.ReadU32(c.S0 + 100u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 100u, c.A0);
        prev = c.V1;
        c.V1 = (uint)((int)c.V1 >> 8);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, prev);
        lhs = c.V0;
        rhs = c.V1;
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
        prev = c.A0;
        c.A0 = (uint)((int)c.A0 >> 8);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 8, c.A0, prev);
        e.WriteU32(c.S0 + 88u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 88u, c.V0);
        c.V0 = e.ReadU32(c.S0 + 92u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 92u, c.V0);
        c.V1 = e.ReadU32(c.S0 + 148u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 148u, c.V1);
        lhs = c.V0;
        rhs = c.A0;
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, lhs, rhs);
        prev = c.V1;
        // Bit 8 (256) of flags +148 enables a countdown in word +124. When the decrement reaches
        // exactly zero, the counter reloads from word +128 and word +116 is toggled. A counter
        // that is already 0 wraps to 4294967295 instead of firing.
        c.V1 = c.V1 & 256u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, (ushort)256, c.V1, prev);
        e.WriteU32(c.S0 + 92u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 92u, c.V0);
        if (c.V1 != 0u) {
            c.V0 = e.ReadU32(c.S0 + 124u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 124u, c.V0);
            prev = c.V0;
            c.V0 = c.V0 - 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-1), c.V0, prev);
            e.WriteU32(c.S0 + 124u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 124u, c.V0);
            if (c.V0 == 0u) {
                c.V0 = e.ReadU32(c.S0 + 116u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 116u, c.V0);
                c.A1 = e.ReadU32(c.S0 + 128u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 128u, c.A1);
                prev = c.V0;
                // Toggling +116 XORs the low byte with the second byte, keeps the second byte, and
                // drops bits above 15. For example, 786 (second byte 3, low byte 18) gives 18 ^ 3
                // = 17, so 768 | 17 = 785, and applying it again gives 786. DrawSprite's
                // 2148618660 case uses +116 as a table index.
                c.V1 = c.V0 & 255u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 2, (ushort)255, c.V1, prev);
                prev = c.V0;
                c.V0 = c.V0 & 65280u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)65280, c.V0, prev);
                prev = c.V0;
                c.A0 = (uint)((int)c.V0 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 2, 8, c.A0, prev);
                lhs = c.V1;
                rhs = c.A0;
                c.V1 = lhs ^ rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 4, c.V1, lhs, rhs);
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs | rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, lhs, rhs);
                e.WriteU32(c.S0 + 124u, c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.S0 + 124u, c.A1);
                e.WriteU32(c.S0 + 116u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 116u, c.V0);
            }
        }
        // For the state dispatch, states 0 to 17 index 4-byte entries at 2148532224 + 4480, so
        // state 3 reads the word at offset 12. States 18 to 63 skip the table and go straight to
        // the window check.
        c.V1 = e.ReadU8(c.S0 + 5u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        prev = c.V1;
        c.V0 = (uint)(c.V1 < 18u ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, (ushort)18, c.V0, prev);
        bool hasHandler = c.V0 != 0u;
        c.V0 = 2148532224u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        if (hasHandler) {
            prev = c.V0;
            c.V0 = c.V0 + 4480u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)4480, c.V0, prev);
            prev = c.V1;
            c.V1 = c.V1 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, prev);
            lhs = c.V1;
            rhs = c.V0;
            c.V1 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
            c.V0 = e.ReadU32(c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
            // The loaded word is matched as an address. The first eighteen values call a local
            // handler with A0 set to the object and RA set to that value + 8, then leave the
            // switch for the window check. The twenty values listed next go to DrawSprite, and any
            // other value goes to Dispatcher.Call; both of those return false.
            switch (c.V0) {
                case 2148617072u: CallHandler(2148617080u, func_80115634); break;
                case 2148617088u: CallHandler(2148617096u, func_80115734); break;
                case 2148617104u: CallHandler(2148617112u, func_80115964); break;
                case 2148617120u: CallHandler(2148617128u, func_80115C80); break;
                case 2148617136u: CallHandler(2148617144u, func_801175D4); break;
                case 2148617152u: CallHandler(2148617160u, func_8011604C); break;
                case 2148617168u: CallHandler(2148617176u, func_80117664); break;
                case 2148617184u: CallHandler(2148617192u, func_801176DC); break;
                case 2148617200u: CallHandler(2148617208u, func_80116214); break;
                case 2148617216u: CallHandler(2148617224u, func_80116340); break;
                case 2148617232u: CallHandler(2148617240u, func_801178E0); break;
                case 2148617248u: CallHandler(2148617256u, func_80116E90); break;
                case 2148617264u: CallHandler(2148617272u, func_80117980); break;
                case 2148617280u: CallHandler(2148617288u, func_80117A88); break;
                case 2148617296u: CallHandler(2148617304u, func_80117B24); break;
                case 2148617312u: CallHandler(2148617320u, func_80116F74); break;
                case 2148617328u: CallHandler(2148617336u, func_80117BCC); break;
                case 2148617344u: CallHandler(2148617352u, func_80117C20); break;
                case 2148618248u:
                case 2148618296u:
                case 2148618344u:
                case 2148618480u:
                case 2148618532u:
                case 2148618612u:
                case 2148618660u:
                case 2148618768u:
                case 2148618820u:
                case 2148618892u:
                case 2148618944u:
                case 2148619028u:
                case 2148619080u:
                case 2148619132u:
                case 2148619184u:
                case 2148619220u:
                case 2148619288u:
                case 2148619352u:
                case 2148619460u:
                case 2148619512u:
                    DrawSprite(c.V0);
                    return false;
                default:
                    // Dispatcher.Call receives the registers as they stand, with V0 holding the
                    // target address.
                    Dispatcher.Call(c, m, c.V0);
                    return false;
            }
        }
        // A2 is the out-of-window flag. CheckAxis only ever sets it to 1, so clearing it here
        // first lets either axis trip it.
        c.A2 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
        // The first axis tests word +88 against the halfword at 2147876864 - 28088, with an
        // allowed range of -96 to 352. The second tests word +92 against the halfword at
        // 2147876864 - 28086, with an allowed range of -64 to 256.
        CheckAxis(88u, 28088u, (short)(-96), (short)353);
        CheckAxis(92u, 28086u, (short)(-64), (short)257);
        // Leaving either range clears byte +4, so the outer gate skips this object from then on.
        // True is still returned, so func_80117C28 may run in this call.
        if (c.A2 != 0u) {
            e.WriteU8(c.S0 + 4u, (byte)0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 4u, 0u);
        }
        return true;
    }

    // This is the shared call sequence for the handler entries: the object goes in A0, and RA gets
    // the address the callee returns to. After the call, the switch breaks and UpdateObject
    // continues to the window check.
    void CallHandler(uint returnAddress, Action<CpuContext, IMemory> handler) {
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.RA = returnAddress;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        handler(c, m);
    }

    // Sets A2 to 1 when the value is below min or at least max. The value is the word at S0 +
    // field divided by 256 (rounding toward zero), minus the signed halfword at 2147876864 -
    // cameraOffset. For example, a word of 25600 and a halfword of 40 give 100 - 40 = 60, which is
    // inside both ranges. A2 is never cleared here, so the results of successive calls accumulate.
    void CheckAxis(uint field, uint cameraOffset, short min, short max) {
        uint prev, lhs, rhs;
        c.A0 = e.ReadU32(c.S0 + field);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + field, c.A0);
        c.A1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
        // Adding 255 before the arithmetic shift makes negative values round toward zero, as
        // signed division does. -1 becomes 254 and shifts to 0, where a plain shift would give -1.
        // -256 becomes -1 and still gives -1.
        if ((int)c.A0 < 0) {
            prev = c.A0;
            c.A1 = c.A0 + 255u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 4, (short)255, c.A1, prev);
        }
        c.V0 = 2147876864u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // The halfword is sign-extended through short, so stored values above 32767 act as
        // negative offsets.
        c.V1 = (uint)(short)e.ReadU16(c.V0 - cameraOffset);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 - cameraOffset, c.V1);
        prev = c.A1;
        c.V0 = (uint)((int)c.A1 >> 8);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 5, 8, c.V0, prev);
        lhs = c.V0;
        rhs = c.V1;
        c.V1 = lhs - rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 2, 3, c.V1, lhs, rhs);
        prev = c.V1;
        // Both comparisons are signed, and min and max are widened from short, so -96 and -64 stay
        // negative.
        c.V0 = (uint)((int)c.V1 < min ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, min, c.V0, prev);
        bool below = c.V0 != 0u;
        prev = c.V1;
        c.V0 = (uint)((int)c.V1 < max ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, max, c.V0, prev);
        if (below) {
            c.A2 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        }
        if (c.V0 == 0u) {
            c.A2 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        }
    }

    // Builds and submits one sprite for the given jump-table target. Most cases fill the record at
    // SP+24. The coordinates, at record +4 and +6, are the halfwords at SP+64 and SP+68 minus
    // offsets, and the size goes to +8 and +10. Single bytes go to +14 and +15, and in two cases
    // halfwords go to +16 and +18. Every case ends in SubmitSprite.
    void DrawSprite(uint target) {
        uint prev, lhs, rhs;
        switch (target) {
            // This case uses a fixed layout: record +14 = 16, size 16 by 64, and +15 cleared. The
            // coordinates are the anchor minus 8 and minus 32. The next case differs only in the
            // +14 byte.
            case 2148618248u:
                SetByte(38u, 16u);
                SetHalf(32u, 16u);
                SetHalf(34u, 64u);
                LoadAnchor();
                ClearV();
                ShiftX(8u);
                ShiftY(32u);
                StorePosition();
                break;
            case 2148618296u:
                SetByte(38u, 112u);
                SetHalf(32u, 16u);
                SetHalf(34u, 64u);
                LoadAnchor();
                ClearV();
                ShiftX(8u);
                ShiftY(32u);
                StorePosition();
                break;
            // Word +140 selects an 8-byte entry at 2148663296 - 26308. Bytes 0 and 2 of the entry
            // go to record +14 and +15, and its halves at +4 and +6 give the size. The coordinates
            // are the anchor minus half of each size, and the size written is one less than the
            // table value. For example, an entry size of 32 by 48 with anchor 100, 80 gives
            // coordinates 84, 56 and size 31 by 47.
            case 2148618344u:
                c.V0 = 2148663296u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                prev = c.V0;
                c.V0 = c.V0 - 26308u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-26308), c.V0, prev);
                c.A0 = e.ReadU32(c.S0 + 140u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 140u, c.A0);
                c.A3 = e.ReadU32(c.SP + 64u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.SP + 64u, c.A3);
                c.T0 = e.ReadU32(c.SP + 68u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 68u, c.T0);
                prev = c.A0;
                c.A0 = c.A0 << 3;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 3, c.A0, prev);
                lhs = c.A0;
                rhs = c.V0;
                c.A0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, lhs, rhs);
                c.V0 = e.ReadU8(c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                prev = c.SP;
                c.A1 = c.SP + 24u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (short)24, c.A1, prev);
                e.WriteU8(c.A1 + 14u, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 14u, c.V0);
                c.V0 = e.ReadU8(c.A0 + 2u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                e.WriteU8(c.A1 + 15u, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 15u, c.V0);
                c.A2 = e.ReadU16(c.A0 + 4u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.A0 + 4u, c.A2);
                uint address4 = c.A0 + 6u;
                c.A0 = e.ReadU16(address4);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(4, address4, c.A0);
                prev = c.A2;
                // Shifting left 16 and then arithmetic right 16 sign-extends the halfword. Adding
                // the sign bit before >> 1 makes the halving round toward zero, so -5 becomes -2
                // instead of -3.
                c.V0 = c.A2 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 6, 16, c.V0, prev);
                prev = c.V0;
                c.V1 = (uint)((int)c.V0 >> 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 2, 16, c.V1, prev);
                prev = c.V0;
                c.V0 = c.V0 >> 31;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 31, c.V0, prev);
                lhs = c.V1;
                rhs = c.V0;
                c.V1 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                prev = c.V1;
                c.V1 = (uint)((int)c.V1 >> 1);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 1, c.V1, prev);
                lhs = c.A3;
                rhs = c.V1;
                c.A3 = lhs - rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 7, 3, c.A3, lhs, rhs);
                prev = c.A0;
                c.V0 = c.A0 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 16, c.V0, prev);
                prev = c.V0;
                c.V1 = (uint)((int)c.V0 >> 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 2, 16, c.V1, prev);
                prev = c.V0;
                c.V0 = c.V0 >> 31;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 31, c.V0, prev);
                lhs = c.V1;
                rhs = c.V0;
                c.V1 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                prev = c.V1;
                c.V1 = (uint)((int)c.V1 >> 1);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 1, c.V1, prev);
                lhs = c.T0;
                rhs = c.V1;
                c.T0 = lhs - rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(8, 8, 3, c.T0, lhs, rhs);
                // The decrements happen after the halving, so the coordinates use the full table
                // size.
                prev = c.A2;
                c.A2 = c.A2 - 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short)(-1), c.A2, prev);
                prev = c.A0;
                c.A0 = c.A0 - 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)(-1), c.A0, prev);
                e.WriteU16(c.A1 + 4u, (ushort)c.A3);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(7, c.A1 + 4u, c.A3);
                e.WriteU16(c.A1 + 6u, (ushort)c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(8, c.A1 + 6u, c.T0);
                e.WriteU16(c.A1 + 8u, (ushort)c.A2);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(6, c.A1 + 8u, c.A2);
                e.WriteU16(c.A1 + 10u, (ushort)c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.A1 + 10u, c.A0);
                PointAtSprite();
                break;
            case 2148618480u:
                SetByte(38u, 208u);
                SetByte(39u, 32u);
                SetHalf(32u, 24u);
                SetHalf(34u, 48u);
                LoadAnchor();
                ShiftX(12u);
                ShiftY(16u);
                StorePosition();
                break;
            // Word +140 indexes 2-byte entries at 2148663296 - 26276, and only the first byte is
            // used, for record +14. Record +15 is 0, the size is 16 by 64, and the coordinates are
            // the anchor minus 8 and minus 32.
            case 2148618532u:
                c.V0 = 2148663296u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                prev = c.V0;
                c.V0 = c.V0 - 26276u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-26276), c.V0, prev);
                c.V1 = e.ReadU32(c.S0 + 140u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 140u, c.V1);
                c.A0 = e.ReadU32(c.SP + 68u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 68u, c.A0);
                prev = c.V1;
                c.V1 = c.V1 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 1, c.V1, prev);
                lhs = c.V1;
                rhs = c.V0;
                c.V1 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                c.A1 = e.ReadU8(c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                prev = c.SP;
                c.V1 = c.SP + 24u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 29, (short)24, c.V1, prev);
                c.V0 = e.ReadU32(c.SP + 64u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 64u, c.V0);
                prev = c.A0;
                c.A0 = c.A0 - 32u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)(-32), c.A0, prev);
                e.WriteU8(c.V1 + 15u, (byte)0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 15u, 0u);
                e.WriteU16(c.V1 + 6u, (ushort)c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.V1 + 6u, c.A0);
                prev = c.V0;
                c.V0 = c.V0 - 8u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-8), c.V0, prev);
                e.WriteU16(c.V1 + 4u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 4u, c.V0);
                c.V0 = 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                e.WriteU16(c.V1 + 8u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 8u, c.V0);
                c.V0 = 64u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                e.WriteU16(c.V1 + 10u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 10u, c.V0);
                e.WriteU8(c.V1 + 14u, (byte)c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 14u, c.A1);
                PointAtSprite();
                break;
            case 2148618612u:
                SetByte(38u, 96u);
                SetHalf(32u, 16u);
                SetHalf(34u, 64u);
                LoadAnchor();
                ClearV();
                ShiftX(8u);
                ShiftY(32u);
                StorePosition();
                break;
            // Word +116, the value the timed toggle flips, indexes 4-byte entries at 2148663296 -
            // 26268. The entry's signed halfword at +2, shifted left 23 and OR-ed with 64, becomes
            // the record's first word at SP+24, and the entry's first byte goes to record +14.
            // Record +15 and +16 get 48, +18 gets 497, the size is 16 by 16, and the coordinates
            // are the anchor minus 8 on both axes.
            case 2148618660u:
                prev = c.SP;
                c.A1 = c.SP + 24u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (short)24, c.A1, prev);
                c.A2 = 48u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                c.V0 = 497u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                e.WriteU16(c.A1 + 18u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A1 + 18u, c.V0);
                c.V0 = 2148663296u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                e.WriteU16(c.A1 + 16u, (ushort)c.A2);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(6, c.A1 + 16u, c.A2);
                c.V1 = e.ReadU32(c.S0 + 116u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 116u, c.V1);
                prev = c.V0;
                c.V0 = c.V0 - 26268u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-26268), c.V0, prev);
                prev = c.V1;
                c.V1 = c.V1 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, prev);
                lhs = c.V1;
                rhs = c.V0;
                c.V1 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                // Shifting left 23 keeps only the low 9 bits of the halfword. For example, 1 gives
                // 8388608, and then | 64 gives 8388672.
                c.V0 = (uint)(short)e.ReadU16(c.V1 + 2u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 + 2u, c.V0);
                c.A0 = e.ReadU32(c.SP + 68u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 68u, c.A0);
                prev = c.V0;
                c.V0 = c.V0 << 23;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 23, c.V0, prev);
                prev = c.V0;
                c.V0 = c.V0 | 64u;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)64, c.V0, prev);
                e.WriteU32(c.SP + 24u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24u, c.V0);
                c.V0 = e.ReadU32(c.SP + 64u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 64u, c.V0);
                c.V1 = e.ReadU8(c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                prev = c.A0;
                c.A0 = c.A0 - 8u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)(-8), c.A0, prev);
                e.WriteU8(c.A1 + 15u, (byte)c.A2);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 15u, c.A2);
                e.WriteU16(c.A1 + 6u, (ushort)c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.A1 + 6u, c.A0);
                prev = c.V0;
                c.V0 = c.V0 - 8u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-8), c.V0, prev);
                e.WriteU16(c.A1 + 4u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A1 + 4u, c.V0);
                c.V0 = 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                e.WriteU16(c.A1 + 8u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A1 + 8u, c.V0);
                e.WriteU16(c.A1 + 10u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A1 + 10u, c.V0);
                e.WriteU8(c.A1 + 14u, (byte)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 14u, c.V1);
                PointAtSprite();
                break;
            case 2148618768u:
                SetByte(38u, 24u);
                SetByte(39u, 72u);
                SetHalf(32u, 24u);
                SetHalf(34u, 48u);
                LoadAnchor();
                ShiftX(12u);
                ShiftY(16u);
                StorePosition();
                break;
            // Record +14 is word +140 × 32 + 48, kept to its low byte, so 2 gives 112. Record +15
            // is 72, the size is 32 by 40, and the coordinates are the anchor minus 16 and minus
            // 8. A0 already points at the record, so SubmitSprite is called directly.
            case 2148618820u:
                prev = c.SP;
                c.A0 = c.SP + 24u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)24, c.A0, prev);
                c.A1 = e.ReadU32(c.SP + 64u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 64u, c.A1);
                c.A2 = e.ReadU32(c.SP + 68u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.SP + 68u, c.A2);
                c.V1 = e.ReadU32(c.S0 + 140u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 140u, c.V1);
                c.V0 = 72u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                e.WriteU8(c.A0 + 15u, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 15u, c.V0);
                c.V0 = 32u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                e.WriteU16(c.A0 + 8u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 8u, c.V0);
                c.V0 = 40u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                e.WriteU16(c.A0 + 10u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 10u, c.V0);
                prev = c.V1;
                c.V1 = c.V1 << 5;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 5, c.V1, prev);
                prev = c.V1;
                c.V1 = c.V1 + 48u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)48, c.V1, prev);
                prev = c.A1;
                c.A1 = c.A1 - 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)(-16), c.A1, prev);
                prev = c.A2;
                c.A2 = c.A2 - 8u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short)(-8), c.A2, prev);
                e.WriteU8(c.A0 + 14u, (byte)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 14u, c.V1);
                e.WriteU16(c.A0 + 4u, (ushort)c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(5, c.A0 + 4u, c.A1);
                e.WriteU16(c.A0 + 6u, (ushort)c.A2);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(6, c.A0 + 6u, c.A2);
                SubmitSprite();
                break;
            case 2148618892u:
                SetByte(38u, 112u);
                SetByte(39u, 80u);
                SetHalf(32u, 32u);
                SetHalf(34u, 48u);
                LoadAnchor();
                ShiftX(16u);
                ShiftY(16u);
                StorePosition();
                break;
            // Word +140 indexes 2-byte entries at 2148663296 - 26248, and the first byte goes to
            // record +14. Record +15 is 80, the size is 32 by 48, and the coordinates are the
            // anchor minus 16 on both axes.
            case 2148618944u:
                prev = c.SP;
                c.A2 = c.SP + 24u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)24, c.A2, prev);
                c.V0 = 2148663296u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                prev = c.V0;
                c.V0 = c.V0 - 26248u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-26248), c.V0, prev);
                c.V1 = e.ReadU32(c.S0 + 140u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 140u, c.V1);
                c.A0 = e.ReadU32(c.SP + 64u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 64u, c.A0);
                c.A1 = e.ReadU32(c.SP + 68u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 68u, c.A1);
                prev = c.V1;
                c.V1 = c.V1 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 1, c.V1, prev);
                lhs = c.V1;
                rhs = c.V0;
                c.V1 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                c.V0 = 80u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                prev = c.A0;
                c.A0 = c.A0 - 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)(-16), c.A0, prev);
                c.V1 = e.ReadU8(c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                prev = c.A1;
                c.A1 = c.A1 - 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)(-16), c.A1, prev);
                e.WriteU8(c.A2 + 15u, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A2 + 15u, c.V0);
                c.V0 = 32u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                e.WriteU16(c.A2 + 8u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A2 + 8u, c.V0);
                c.V0 = 48u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                e.WriteU16(c.A2 + 4u, (ushort)c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.A2 + 4u, c.A0);
                e.WriteU16(c.A2 + 6u, (ushort)c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(5, c.A2 + 6u, c.A1);
                e.WriteU16(c.A2 + 10u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A2 + 10u, c.V0);
                e.WriteU8(c.A2 + 14u, (byte)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A2 + 14u, c.V1);
                PointAtSprite();
                break;
            case 2148619028u:
                SetByte(38u, 112u);
                SetByte(39u, 128u);
                SetHalf(32u, 32u);
                SetHalf(34u, 48u);
                LoadAnchor();
                ShiftX(16u);
                ShiftY(16u);
                StorePosition();
                break;
            case 2148619080u:
                SetByte(38u, 80u);
                SetByte(39u, 128u);
                SetHalf(32u, 32u);
                SetHalf(34u, 64u);
                LoadAnchor();
                ShiftX(16u);
                ShiftY(32u);
                StorePosition();
                break;
            case 2148619132u:
                SetByte(38u, 192u);
                SetByte(39u, 128u);
                SetHalf(32u, 32u);
                SetHalf(34u, 48u);
                LoadAnchor();
                ShiftX(16u);
                ShiftY(16u);
                StorePosition();
                break;
            // Hands the record to func_80114D64 to fill. A0 is S1, A1 is the record, A2 is the
            // object and A3 is the word at SP+64, and the word at SP+68 is stored at SP+16. A0 is
            // pointed back at the record afterwards because the call may change it.
            case 2148619184u:
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                prev = c.SP;
                c.A1 = c.SP + 24u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (short)24, c.A1, prev);
                c.A3 = e.ReadU32(c.SP + 64u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.SP + 64u, c.A3);
                c.V0 = e.ReadU32(c.SP + 68u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 68u, c.V0);
                c.A2 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
                e.WriteU32(c.SP + 16u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
                c.RA = 2148619212u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80114D64(c, m);
                prev = c.SP;
                c.A0 = c.SP + 24u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)24, c.A0, prev);
                SubmitSprite();
                break;
            // Also sets record +16 = 48 and +18 = 498 before the usual fields. The size is 32 by
            // 16, and the coordinates are the anchor minus 16 on both axes.
            case 2148619220u:
                SetHalf(40u, 48u);
                SetHalf(42u, 498u);
                SetByte(38u, 192u);
                SetByte(39u, 176u);
                SetHalf(32u, 32u);
                SetHalf(34u, 16u);
                LoadAnchor();
                ShiftX(16u);
                ShiftY(16u);
                StorePosition();
                break;
            // Same as the previous case but with size 16 by 16. The height write reuses V0, which
            // SetHalf has just left at 16.
            case 2148619288u:
                SetHalf(40u, 48u);
                SetHalf(42u, 498u);
                SetByte(38u, 112u);
                SetByte(39u, 176u);
                SetHalf(32u, 16u);
                e.WriteU16(c.SP + 34u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34u, c.V0);
                LoadAnchor();
                ShiftX(8u);
                ShiftY(8u);
                StorePosition();
                break;
            // Word +140 indexes 8-byte entries at 2148663296 - 26152, read as four halfwords. The
            // low bytes of the first two go to record +14 and +15, and the last two are the size.
            // X is the anchor minus half the width, rounding toward zero, and Y is the anchor
            // minus (height - 32). For example, a height of 48 with anchor Y 100 gives 84.
            case 2148619352u:
                c.V1 = 2148663296u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                prev = c.V1;
                c.V1 = c.V1 - 26152u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)(-26152), c.V1, prev);
                prev = c.SP;
                c.A0 = c.SP + 24u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)24, c.A0, prev);
                c.V0 = e.ReadU32(c.S0 + 140u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 140u, c.V0);
                c.A1 = e.ReadU32(c.SP + 64u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 64u, c.A1);
                c.A2 = e.ReadU32(c.SP + 68u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.SP + 68u, c.A2);
                prev = c.V0;
                c.V0 = c.V0 << 3;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, prev);
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                c.V1 = e.ReadU16(c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0, c.V1);
                c.A3 = e.ReadU16(c.V0 + 2u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.V0 + 2u, c.A3);
                c.T0 = e.ReadU16(c.V0 + 4u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(8, c.V0 + 4u, c.T0);
                c.T1 = e.ReadU16(c.V0 + 6u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(9, c.V0 + 6u, c.T1);
                prev = c.T0;
                c.V0 = c.T0 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, 16, c.V0, prev);
                e.WriteU8(c.A0 + 14u, (byte)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 14u, c.V1);
                prev = c.V0;
                c.V1 = (uint)((int)c.V0 >> 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 2, 16, c.V1, prev);
                prev = c.V0;
                c.V0 = c.V0 >> 31;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 31, c.V0, prev);
                lhs = c.V1;
                rhs = c.V0;
                c.V1 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                prev = c.V1;
                c.V1 = (uint)((int)c.V1 >> 1);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 1, c.V1, prev);
                lhs = c.A1;
                rhs = c.V1;
                c.A1 = lhs - rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 5, 3, c.A1, lhs, rhs);
                prev = c.T1;
                c.V0 = c.T1 - 32u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 9, (short)(-32), c.V0, prev);
                lhs = c.A2;
                rhs = c.V0;
                c.A2 = lhs - rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 6, 2, c.A2, lhs, rhs);
                e.WriteU8(c.A0 + 15u, (byte)c.A3);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 15u, c.A3);
                e.WriteU16(c.A0 + 4u, (ushort)c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(5, c.A0 + 4u, c.A1);
                e.WriteU16(c.A0 + 6u, (ushort)c.A2);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(6, c.A0 + 6u, c.A2);
                e.WriteU16(c.A0 + 8u, (ushort)c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(8, c.A0 + 8u, c.T0);
                e.WriteU16(c.A0 + 10u, (ushort)c.T1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(9, c.A0 + 10u, c.T1);
                SubmitSprite();
                break;
            // Only X is shifted here; Y is the anchor unchanged, for a 16 by 32 sprite.
            case 2148619460u:
                SetByte(38u, 144u);
                SetByte(39u, 16u);
                SetHalf(32u, 16u);
                SetHalf(34u, 32u);
                LoadAnchor();
                ShiftX(8u);
                StorePosition();
                break;
            // Submits the record at SP+24 as it already stands, without writing any field.
            case 2148619512u:
                PointAtSprite();
                break;
        }
    }

    // Writes one byte at SP + offset through V0, so V0 holds value afterwards.
    void SetByte(uint offset, uint value) {
        c.V0 = value;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        e.WriteU8(c.SP + offset, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + offset, c.V0);
    }

    // Writes a halfword at SP + offset, and V0 keeps value afterwards; the 2148619288 case relies
    // on that.
    void SetHalf(uint offset, uint value) {
        c.V0 = value;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        e.WriteU16(c.SP + offset, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + offset, c.V0);
    }

    // Loads the halfwords at SP+64 and SP+68 into V0 and V1. ShiftX and ShiftY then adjust them,
    // and StorePosition writes them. So no SetByte or SetHalf call, both of which overwrite V0,
    // may sit between LoadAnchor and StorePosition.
    void LoadAnchor() {
        c.V0 = e.ReadU16(c.SP + 64u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 64u, c.V0);
        c.V1 = e.ReadU16(c.SP + 68u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 68u, c.V1);
    }

    // Clears record +15 (SP+39) in the cases that do not set it with SetByte.
    void ClearV() {
        e.WriteU8(c.SP + 39u, (byte)0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 39u, 0u);
    }

    // Subtracts amount from V0, the X value from LoadAnchor. PGXP receives this as an Addi with
    // the negated amount, so amount must fit in a short.
    void ShiftX(uint amount) {
        uint prev = c.V0;
        c.V0 = c.V0 - amount;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-(int)amount), c.V0, prev);
    }

    void ShiftY(uint amount) {
        uint prev = c.V1;
        c.V1 = c.V1 - amount;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)(-(int)amount), c.V1, prev);
    }

    // Writes V0 and V1, truncated to 16 bits, to record +4 and +6 (SP+28 and SP+30), then submits.
    void StorePosition() {
        e.WriteU16(c.SP + 28u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 28u, c.V0);
        e.WriteU16(c.SP + 30u, (ushort)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 30u, c.V1);
        PointAtSprite();
    }

    // Points A0 at the record at SP+24, which is the first argument of the call SubmitSprite
    // makes.
    void PointAtSprite() {
        uint prev = c.SP;
        c.A0 = c.SP + 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)24, c.A0, prev);
        SubmitSprite();
    }

    // Calls GsSortFlipSprite with A0 as the record, A1 as S1 and A2 as 13. It then reloads RA, S1
    // and S0 from SP+80, SP+76 and SP+72 and adds 88 to SP. These steps take the place of the
    // outer method's epilogue, which is why UpdateObject returns false after DrawSprite.
    void SubmitSprite() {
        c.A1 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
        c.A2 = 13u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        c.RA = 2148619528u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
        c.RA = e.ReadU32(c.SP + 80u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 80u, c.RA);
        c.S1 = e.ReadU32(c.SP + 76u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 76u, c.S1);
        c.S0 = e.ReadU32(c.SP + 72u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 72u, c.S0);
        uint prev = c.SP;
        c.SP = c.SP + 88u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)88, c.SP, prev);
    }
}
}
}
