/*
 * Steps a controller record, which S2 must point at on entry, together with four member records
 * whose indices sit in the controller's words at +0x74, +0x78, +0x7c and +0x80. Every record is
 * found at 180 * index from the table base 2147876864 - 22456. A flag byte in a 60-byte slot
 * chosen by the incoming V0 decides whether anything beyond clearing one byte happens. The
 * controller's byte +0x5 holds a state (0 countdown, 1 per-member run, 2 timed sequence) that
 * advances at most one step per call. Shared passes then update member positions, call helper
 * routines and write 255 into each member's byte +0x2. Every loop visits the four members once.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;
namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage3 {

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010ABBC_stage3(CpuContext c, IMemory m) {
            // The cast gives the sized byte, halfword and word access used below. Each operation
            // is followed by a PgxpCpu call, guarded by Pgxp.CpuTracking, that reports the same
            // step by MIPS register number (2 = V0, 3 = V1, 4 to 7 = A0 to A3, 16 to 20 = S0 to
            // S4, 29 = SP, 31 = RA). Byte loads and stores report invalidation instead of a value.
            // Any edit to an operation needs the matching edit to its tracking call, or the two
            // disagree.
            var memory = (PSMemory)m;
            uint r36 = c.V0;
            // A multiply done with a shift and a subtract. V1 = (V0 << 4) - V0 is 15 * V0, and the
            // later << 2 makes it 60 * V0, the byte offset of the slot. Example: V0 = 2 gives 32 -
            // 2 = 30, then 120. The subtraction uses the untouched V0, so V0 must not be reused
            // before it.
            c.V1 = c.V0 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 4, c.V1, r36);
            uint r37 = c.V1;
            uint r38 = c.V0;
            c.V1 = r37 - r38;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, r37, r38);
            uint r39 = c.V1;
            c.V1 = c.V1 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, r39);
            // The table base is built in two steps: the upper constant, then a signed add of
            // -22456. Every table access below rebuilds the same base in the same way before
            // adding a 180-byte-stride offset. An edit to one copy must be repeated at all the
            // others.
            c.V0 = 2147876864;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint r40 = c.V0;
            c.V0 = c.V0 - 22456;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -22456, c.V0, r40);
            uint r41 = c.V1;
            uint r42 = c.V0;
            c.V1 = r41 + r42;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, r41, r42);
            // Byte +0xb of the slot acts as a one-shot flag. If it is zero, A0 ends as 1 and the
            // call takes the short path. If it is nonzero, the flag is cleared, slot byte +0x7 is
            // set to 8, and A0 stays 0, which sends control into the full update.
            c.V0 = memory.ReadU8(c.V1 + 0xb);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            if (c.V0 == 0) {
                c.A0 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            } else {
                c.A0 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                c.V0 = 8;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // The flag is consumed before the full update starts. A later call with the same
                // V0 therefore takes the short path, unless byte +0xb has been set again in
                // between.
                memory.WriteU8(c.V1 + 0xb, (byte)0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 0xb, 0);
                memory.WriteU8(c.V1 + 0x7, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 0x7, c.V0);
                goto L_SlotChecked;
            }
            // Only the zero-flag case reaches this line, because the other branch jumps past it.
            // The value 1 written here is what selects the short path at the next test.
            c.A0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
L_SlotChecked:
            if (c.A0 != 0) {
                // Short path. Only the controller's byte +0x2 is cleared. No member record, timer
                // or helper routine is touched, and the epilogue follows directly.
                memory.WriteU8(c.S2 + 0x2, (byte)0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 0x2, 0);
            } else {
                // Full path. A0 = 18 is the argument for func_80016348. Before this call, as
                // before every call in this method, RA is loaded with a fixed return point, so the
                // context carries a return register that matches the call site.
                c.A0 = 18;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                c.RA = 0x8010AC10;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80016348(c, m);
                c.V0 = 8;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // After the call, the controller's own byte +0xb is cleared and its byte +0x7 is
                // set to 8. This repeats on S2 what was just done to the slot.
                memory.WriteU8(c.S2 + 0xb, (byte)0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 0xb, 0);
                memory.WriteU8(c.S2 + 0x7, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 0x7, c.V0);
                c.V0 = 2147876864;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // This is a global gate. A nonzero halfword at 2147876864 - 27876 skips the whole
                // state machine and the shared passes. A1 is zeroed and control goes straight to
                // the loop that writes 255 into every member's byte +0x2.
                uint address1 = c.V0 - 27876;
                c.V0 = memory.ReadU16(address1);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address1, c.V0);
                if (c.V0 != 0) {
                    c.A1 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                } else {
                    c.A1 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                    // If the controller's byte +0x9 is zero, the call ends at once. Even the 255
                    // pass at the end is skipped, because L_Epilogue lies beyond it.
                    c.V0 = memory.ReadU8(c.S2 + 0x9);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    if (c.V0 == 0) goto L_Epilogue;
                    // A1 now holds the controller state from byte +0x5, and A2 is set to 1 on both
                    // branches. Later tests rely on these values: state == 1 compares A1 with A2,
                    // and state == 2 compares A1 with V0 = 2. The same A2 = 1 is also the value
                    // written as a substate or direction flag in several places below.
                    c.A1 = memory.ReadU8(c.S2 + 0x5);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                    if (c.A1 != 0) {
                        c.A2 = 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    } else {
                        c.A2 = 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                        // State 0. Word +0x84 is a countdown, decremented once per call. While the
                        // result is nonzero it is stored and control falls through to the cooldown
                        // check at L_CheckTimer. When it reaches zero, the code decides whether to
                        // start a run.
                        c.V0 = memory.ReadU32(c.S2 + 0x84);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 0x84, c.V0);
                        uint r43 = c.V0;
                        c.V0 = c.V0 - 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, r43);
                        if (c.V0 != 0) {
                            memory.WriteU32(c.S2 + 0x84, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 0x84, c.V0);
                        } else {
                            memory.WriteU32(c.S2 + 0x84, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 0x84, c.V0);
                            // A0 becomes 851968 | 26112 = 878080, a fixed threshold. It is
                            // compared below with the controller's word +0x58, called P from here
                            // on.
                            c.A0 = 851968;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                            // Member 2's index, a sign-extended halfword from +0x7c, locates the
                            // record whose word +0xa8 reloads the countdown. The index n becomes
                            // the offset 180 * n in steps: 2n + n = 3n, then 48n - 3n = 45n, then
                            // << 2. Example: n = 5 gives 15, then 240 - 15 = 225, then 900.
                            c.V1 = (uint)(short)memory.ReadU16(c.S2 + 0x7c);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S2 + 0x7c, c.V1);
                            uint r44 = c.A0;
                            c.A0 = c.A0 | 26112;
                            if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 26112, c.A0, r44);
                            uint r45 = c.V1;
                            c.V0 = c.V1 << 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, r45);
                            uint r46 = c.V0;
                            uint r47 = c.V1;
                            c.V0 = r46 + r47;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, r46, r47);
                            uint r48 = c.V0;
                            c.V1 = c.V0 << 4;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 4, c.V1, r48);
                            uint r49 = c.V1;
                            uint r50 = c.V0;
                            c.V1 = r49 - r50;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, r49, r50);
                            uint r51 = c.V1;
                            c.V1 = c.V1 << 2;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, r51);
                            c.V0 = 2147876864;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            uint r52 = c.V0;
                            c.V0 = c.V0 - 22456;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -22456, c.V0, r52);
                            uint r53 = c.V1;
                            uint r54 = c.V0;
                            c.S0 = r53 + r54;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(16, 3, 2, c.S0, r53, r54);
                            c.V1 = memory.ReadU32(c.S2 + 0x58);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 0x58, c.V1);
                            c.V0 = memory.ReadU32(c.S0 + 0xa8);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0xa8, c.V0);
                            uint r55 = c.A0;
                            uint r56 = c.V1;
                            // Signed compare: A0 = 1 when P exceeds 878080, and that case starts a
                            // run without further tests. Both branches first store member 2's
                            // +0xa8 into +0x84, so the countdown restarts whatever is decided.
                            c.A0 = (int)r55 < (int)r56 ? 1u : 0;
                            if (Pgxp.CpuTracking) PgxpCpu.Slt(4, 4, 3, c.A0, r55, r56);
                            if (c.A0 != 0) {
                                memory.WriteU32(c.S2 + 0x84, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 0x84, c.V0);
                            } else {
                                memory.WriteU32(c.S2 + 0x84, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 0x84, c.V0);
                                c.V0 = 2147876864;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                // X, the word at 2147876864 - 22520, is compared with P, which is
                                // kept in V1. The controller's byte +0x6, called D here, picks the
                                // allowed direction. A run starts when P < X and D == 0, or when P
                                // > X and D == 1. P == X never starts one. Example: P = 500, X =
                                // 900, D = 0 jumps to L_StartRun; with D = 1, V0 ends as 0 and
                                // control goes to the timer check.
                                c.A0 = memory.ReadU32(c.V0 - 22520);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 - 22520, c.A0);
                                uint r57 = c.V1;
                                uint r58 = c.A0;
                                c.V0 = (int)r57 < (int)r58 ? 1u : 0;
                                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 4, c.V0, r57, r58);
                                if (c.V0 == 0) {
                                    uint r59 = c.A0;
                                    uint r60 = c.V1;
                                    c.V0 = (int)r59 < (int)r60 ? 1u : 0;
                                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 3, c.V0, r59, r60);
                                } else {
                                    uint r61 = c.A0;
                                    uint r62 = c.V1;
                                    c.V0 = (int)r61 < (int)r62 ? 1u : 0;
                                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 3, c.V0, r61, r62);
                                    c.V0 = memory.ReadU8(c.S2 + 0x6);
                                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                    if (c.V0 == 0) {
                                        uint r63 = c.A0;
                                        uint r64 = c.V1;
                                        c.V0 = (int)r63 < (int)r64 ? 1u : 0;
                                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 3, c.V0, r63, r64);
                                        goto L_StartRun;
                                    }
                                    uint r65 = c.A0;
                                    uint r66 = c.V1;
                                    c.V0 = (int)r65 < (int)r66 ? 1u : 0;
                                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 3, c.V0, r65, r66);
                                }
                                // V0 is 1 here only when X < P. That case still needs D == 1 to
                                // start a run. The other cases that reach this test go to
                                // L_CheckTimer: P == X, or P < X with D nonzero.
                                if (c.V0 == 0) {
                                    c.V0 = 1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    goto L_CheckTimer;
                                }
                                c.V0 = 1;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                c.V1 = memory.ReadU8(c.S2 + 0x6);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                                if (c.V1 != c.V0) goto L_CheckTimer;
                            }
// A run starts. The controller state becomes 1. Each member gets state byte +0x5 = 1, substate
// +0x8 = 0, flag bit 32 in +0x90, and a staggered wait count in +0x7c. A0 supplies that wait count
// and grows by 16 per member.
L_StartRun:
                            c.V0 = 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            memory.WriteU8(c.S2 + 0x5, (byte)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 0x5, c.V0);
                            c.A0 = 0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                            c.S1 = c.A0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
                            c.V0 = 2147876864;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            uint r67 = c.V0;
                            c.A3 = c.V0 - 22456;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 2, -22456, c.A3, r67);
                            c.A2 = 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                            c.A1 = c.S2;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                            // Each pass first calls Interrupts.Poll, as every loop in this method
                            // does, so pending interrupts get serviced once per pass. It then
                            // locates the member from the index halfword at A1 + 0x74. A1 steps
                            // through the controller's four index words by 4, and S1 counts passes
                            // up to 4.
                            while (true) {
                                Interrupts.Poll(c, m);
                                c.V0 = (uint)(short)memory.ReadU16(c.A1 + 0x74);
                                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A1 + 0x74, c.V0);
                                uint r68 = c.V0;
                                c.V1 = c.V0 << 1;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, r68);
                                uint r69 = c.V1;
                                uint r70 = c.V0;
                                c.V1 = r69 + r70;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, r69, r70);
                                uint r71 = c.V1;
                                c.V0 = c.V1 << 4;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, r71);
                                uint r72 = c.V0;
                                uint r73 = c.V1;
                                c.V0 = r72 - r73;
                                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, r72, r73);
                                uint r74 = c.V0;
                                c.V0 = c.V0 << 2;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, r74);
                                uint r75 = c.V0;
                                uint r76 = c.A3;
                                c.S0 = r75 + r76;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(16, 2, 7, c.S0, r75, r76);
                                c.V0 = memory.ReadU32(c.S0 + 0x90);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0x90, c.V0);
                                memory.WriteU8(c.S0 + 0x5, (byte)c.A2);
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 0x5, c.A2);
                                memory.WriteU8(c.S0 + 0x8, (byte)0);
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 0x8, 0);
                                // +0x7c receives A0 before A0 is raised. Members 0 to 3 therefore
                                // wait 0, 16, 32 and 48 calls in substate 0 before state 1 moves
                                // them on.
                                memory.WriteU32(c.S0 + 0x7c, c.A0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S0 + 0x7c, c.A0);
                                uint r77 = c.V0;
                                c.V0 = c.V0 | 32;
                                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 32, c.V0, r77);
                                memory.WriteU32(c.S0 + 0x90, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x90, c.V0);
                                uint r78 = c.V0;
                                c.V0 = c.V0 & 16;
                                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 16, c.V0, r78);
                                // Flag bit 16 in +0x90 gives the sign of a 16383 offset applied
                                // once to the member's word +0x94. The offset is added when the
                                // bit is clear and subtracted when it is set. The third shared
                                // pass below applies the same rule when it derives +0x60.
                                if (c.V0 == 0) {
                                    c.V0 = memory.ReadU32(c.S0 + 0x94);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0x94, c.V0);
                                    uint r79 = c.V0;
                                    c.V0 = c.V0 + 16383;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 16383, c.V0, r79);
                                } else {
                                    c.V0 = memory.ReadU32(c.S0 + 0x94);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0x94, c.V0);
                                    uint r80 = c.V0;
                                    c.V0 = c.V0 - 16383;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -16383, c.V0, r80);
                                }
                                memory.WriteU32(c.S0 + 0x94, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x94, c.V0);
                                uint r81 = c.A0;
                                c.A0 = c.A0 + 16;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 16, c.A0, r81);
                                uint r82 = c.A1;
                                c.A1 = c.A1 + 4;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 4, c.A1, r82);
                                uint r83 = c.S1;
                                c.S1 = c.S1 + 1;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 1, c.S1, r83);
                                // The re-read +0x94, shifted right arithmetically by 5, becomes
                                // +0x9c. This is the amount state 1 subtracts from +0x94 on each
                                // call. Example: +0x94 = 100000 with bit 16 clear becomes 116383,
                                // and 116383 >> 5 = 3636.
                                c.V0 = memory.ReadU32(c.S0 + 0x94);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0x94, c.V0);
                                c.V1 = memory.ReadU32(c.S0 + 0x90);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 0x90, c.V1);
                                uint r84 = c.V0;
                                c.V0 = (uint)((int)c.V0 >> 5);
                                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 5, c.V0, r84);
                                uint r85 = c.V1;
                                // The flags, with bit 32 now set, are cut to their low six bits (&
                                // 63) before being written back. Bits 3, 4 and 5 survive, but bit
                                // 7 is dropped, and bit 7 is what the state 2 entry test checks on
                                // member 3. Because this store comes after the loop test, the last
                                // member's store is the one after the loop.
                                c.V1 = c.V1 & 63;
                                if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 63, c.V1, r85);
                                memory.WriteU32(c.S0 + 0x9c, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x9c, c.V0);
                                uint r86 = c.S1;
                                c.V0 = (uint)((int)c.S1 < 4 ? 1 : 0);
                                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, 4, c.V0, r86);
                                if (c.V0 == 0) break;
                                memory.WriteU32(c.S0 + 0x90, c.V1);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 0x90, c.V1);
                            }
                            // This writes the masked flags for the fourth member, whose in-loop
                            // store the break skipped.
                            memory.WriteU32(c.S0 + 0x90, c.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 0x90, c.V1);
                        }
L_CheckTimer:
                        c.V0 = memory.ReadU32(c.S2 + 0x88);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 0x88, c.V0);
                        if (c.V0 != 0) {
                            uint r87 = c.V0;
                            c.V0 = c.V0 - 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, r87);
                            goto L_StoreTimer;
                        }
                        uint r88 = c.V0;
                        c.V0 = c.V0 - 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, r88);
                        c.V0 = 2147876864;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        uint r89 = c.V0;
                        c.A1 = c.V0 - 22456;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 2, -22456, c.A1, r89);
                        c.V1 = 2147876864;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        // Distance test: |P - X|, where the negation runs only for a negative
                        // difference. A distance of 16384 or more leaves the state at 0. Example:
                        // P = 1000, X = 20000 gives -19000, negated to 19000, which is too far. P
                        // = 1000, X = 5000 gives -4000, negated to 4000, which passes.
                        c.V0 = memory.ReadU32(c.S2 + 0x58);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 0x58, c.V0);
                        c.A0 = memory.ReadU32(c.V1 - 22520);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1 - 22520, c.A0);
                        uint r90 = c.V0;
                        uint r91 = c.A0;
                        c.V0 = r90 - r91;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 4, c.V0, r90, r91);
                        if ((int)c.V0 < 0) {
                            uint r92 = 0;
                            uint r93 = c.V0;
                            c.V0 = r92 - r93;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, r92, r93);
                        }
                        uint r94 = c.V0;
                        c.V0 = (uint)((int)c.V0 < 16384 ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 16384, c.V0, r94);
                        if (c.V0 == 0) {
                            uint r95 = c.V1;
                            c.V1 = c.V1 - 22520;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -22520, c.V1, r95);
                            goto L_ClearA2;
                        }
                        uint r96 = c.V1;
                        c.V1 = c.V1 - 22520;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -22520, c.V1, r96);
                        // Two more conditions must hold. The byte at X's address + 0x24 must
                        // differ from the controller's D. Member 3's flags, with its index
                        // halfword at +0x80, must have bit 128 set. Failing either goes to
                        // L_ClearA2 with nothing changed.
                        c.V1 = memory.ReadU8(c.V1 + 0x24);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                        c.V0 = memory.ReadU8(c.S2 + 0x6);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        if (c.V1 == c.V0) goto L_ClearA2;
                        c.V0 = (uint)(short)memory.ReadU16(c.S2 + 0x80);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 + 0x80, c.V0);
                        uint r97 = c.V0;
                        c.V1 = c.V0 << 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, r97);
                        uint r98 = c.V1;
                        uint r99 = c.V0;
                        c.V1 = r98 + r99;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, r98, r99);
                        uint r100 = c.V1;
                        c.V0 = c.V1 << 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, r100);
                        uint r101 = c.V0;
                        uint r102 = c.V1;
                        c.V0 = r101 - r102;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, r101, r102);
                        uint r103 = c.V0;
                        c.V0 = c.V0 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, r103);
                        uint r104 = c.V0;
                        uint r105 = c.A1;
                        c.S0 = r104 + r105;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(16, 2, 5, c.S0, r104, r105);
                        c.V0 = memory.ReadU32(c.S0 + 0x90);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0x90, c.V0);
                        uint r106 = c.V0;
                        c.V0 = c.V0 & 128;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 128, c.V0, r106);
                        if (c.V0 == 0) {
                            c.V0 = 2;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            goto L_ClearA2;
                        }
                        c.V0 = 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        // Enter state 2. The state byte becomes 2 and the controller's own
                        // substate byte +0x8 is cleared, so the state 2 code starts at its first
                        // phase on the next call.
                        memory.WriteU8(c.S2 + 0x5, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 0x5, c.V0);
                        c.V0 = 2147876864;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        memory.WriteU8(c.S2 + 0x8, (byte)0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 0x8, 0);
                        // A2 selects how the members' +0x9c and +0x64 are filled below. If the
                        // byte at 2147876864 - 27924 is zero, A2 = 0. Otherwise func_80014754 is
                        // called, and A2 is derived from the V0 it leaves.
                        c.V0 = memory.ReadU8(c.V0 - 27924);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        if (c.V0 == 0) {
                            c.A2 = 0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                        } else {
                            c.A2 = 0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                            c.RA = 0x8010AE74;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            CastlevaniaChronicles_main.func_80014754(c, m);
                            // Signed remainder by 3 with a multiply. HI of V0 * 1431655766, minus
                            // V0 >> 31 (which is -1 for a negative V0), is the quotient rounded
                            // toward zero. V0 minus three times that quotient is the remainder.
                            // Example V0 = 7: the product is 10021590362, HI = 2, remainder 1, so
                            // A2 = 1. For V0 = 9, HI = 3 and the remainder is 0, so A2 = 0. Sltu
                            // against zero makes any nonzero remainder 1, negative remainders
                            // included.
                            c.V1 = 1431633920;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                            uint r107 = c.V1;
                            c.V1 = c.V1 | 21846;
                            if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 21846, c.V1, r107);
                            uint r108 = c.V0;
                            uint r109 = c.V1;
                            long r110 = (long)(int)r108 * (long)(int)r109;
                            c.LO = (uint)r110;
                            c.HI = (uint)(r110 >> 32);
                            if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, r108, r109, true);
                            uint r111 = c.V0;
                            c.A0 = (uint)((int)c.V0 >> 31);
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 2, 31, c.A0, r111);
                            c.T2 = c.HI;
                            if (Pgxp.CpuTracking) PgxpCpu.Mfhi(10, c.T2, c.HI);
                            uint r112 = c.T2;
                            uint r113 = c.A0;
                            c.A0 = r112 - r113;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 10, 4, c.A0, r112, r113);
                            uint r114 = c.A0;
                            c.V1 = c.A0 << 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 1, c.V1, r114);
                            uint r115 = c.V1;
                            uint r116 = c.A0;
                            c.V1 = r115 + r116;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, r115, r116);
                            uint r117 = c.V0;
                            uint r118 = c.V1;
                            c.V0 = r117 - r118;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, r117, r118);
                            uint r119 = 0;
                            uint r120 = c.V0;
                            c.A2 = (uint)(r119 < r120 ? 1 : 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sltu(6, 0, 2, c.A2, r119, r120);
                        }
                        // Only member 0 is reset for the sequence: +0x78 = 1, +0x84 = 8, +0x74 =
                        // 0, +0x88 = 4, +0x8c = 0, and flag bit 8 cleared with & 247. The variable
                        // shift uses T0 = 1 masked to 1, so the offset is still 180 * index.
                        c.S1 = 0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
                        c.V0 = 2147876864;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        uint r121 = c.V0;
                        c.V0 = c.V0 - 22456;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -22456, c.V0, r121);
                        c.A3 = c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 2, c.A3);
                        c.T1 = 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
                        c.T0 = 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
                        uint r122 = c.SP;
                        // A1 points at four words starting at SP+16. Member i takes the word at
                        // SP+16 + 4i, and that word is read only on the A2 == 0 path.
                        c.A1 = c.SP + 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 16, c.A1, r122);
                        c.V0 = (uint)(short)memory.ReadU16(c.S2 + 0x74);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 + 0x74, c.V0);
                        c.A0 = c.S2;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                        uint r123 = c.T0;
                        uint r124 = c.V0;
                        c.V1 = r124 << ((int)r123 & 31);
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, (int)r123 & 31, c.V1, r124);
                        uint r125 = c.V1;
                        uint r126 = c.V0;
                        c.V1 = r125 + r126;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, r125, r126);
                        uint r127 = c.V1;
                        c.V0 = c.V1 << 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, r127);
                        uint r128 = c.V0;
                        uint r129 = c.V1;
                        c.V0 = r128 - r129;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, r128, r129);
                        uint r130 = c.V0;
                        c.V0 = c.V0 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, r130);
                        uint r131 = c.V0;
                        uint r132 = c.A3;
                        c.S0 = r131 + r132;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(16, 2, 7, c.S0, r131, r132);
                        c.V1 = memory.ReadU32(c.S0 + 0x90);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 0x90, c.V1);
                        c.V0 = c.T0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 8, c.V0);
                        memory.WriteU32(c.S0 + 0x78, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x78, c.V0);
                        c.V0 = 8;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        memory.WriteU32(c.S0 + 0x84, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x84, c.V0);
                        c.V0 = 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        memory.WriteU32(c.S0 + 0x74, 0u);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 0x74, 0);
                        memory.WriteU32(c.S0 + 0x88, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x88, c.V0);
                        memory.WriteU32(c.S0 + 0x8c, 0u);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 0x8c, 0);
                        uint r133 = c.V1;
                        c.V1 = c.V1 & 247;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 247, c.V1, r133);
                        memory.WriteU32(c.S0 + 0x90, c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 0x90, c.V1);
                        // Each member gets state byte 2 and flag bit 32, which keeps the shared
                        // passes from moving it. If A2 equals T0 (1), the member's +0x9c and +0x64
                        // are zeroed. Otherwise both take the member's stack word. The members'
                        // substate bytes are left as they were.
                        while (true) {
                            Interrupts.Poll(c, m);
                            c.V0 = (uint)(short)memory.ReadU16(c.A0 + 0x74);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 + 0x74, c.V0);
                            uint r134 = c.V0;
                            c.V1 = c.V0 << 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, r134);
                            uint r135 = c.V1;
                            uint r136 = c.V0;
                            c.V1 = r135 + r136;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, r135, r136);
                            uint r137 = c.V1;
                            c.V0 = c.V1 << 4;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, r137);
                            uint r138 = c.V0;
                            uint r139 = c.V1;
                            c.V0 = r138 - r139;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, r138, r139);
                            uint r140 = c.V0;
                            c.V0 = c.V0 << 2;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, r140);
                            uint r141 = c.V0;
                            uint r142 = c.A3;
                            c.S0 = r141 + r142;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(16, 2, 7, c.S0, r141, r142);
                            c.V0 = memory.ReadU32(c.S0 + 0x90);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0x90, c.V0);
                            memory.WriteU8(c.S0 + 0x5, (byte)c.T1);
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 0x5, c.T1);
                            uint r143 = c.V0;
                            c.V0 = c.V0 | 32;
                            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 32, c.V0, r143);
                            if (c.A2 != c.T0) {
                                memory.WriteU32(c.S0 + 0x90, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x90, c.V0);
                            } else {
                                memory.WriteU32(c.S0 + 0x90, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x90, c.V0);
                                memory.WriteU32(c.S0 + 0x9c, 0u);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 0x9c, 0);
                                memory.WriteU32(c.S0 + 0x64, 0u);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 0x64, 0);
                                goto L_NextEntry;
                            }
                            c.V0 = memory.ReadU32(c.A1);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
                            memory.WriteU32(c.S0 + 0x9c, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x9c, c.V0);
                            memory.WriteU32(c.S0 + 0x64, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x64, c.V0);
L_NextEntry:
                            uint r144 = c.A1;
                            c.A1 = c.A1 + 4;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 4, c.A1, r144);
                            uint r145 = c.S1;
                            c.S1 = c.S1 + 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 1, c.S1, r145);
                            uint r146 = c.S1;
                            c.V0 = (uint)((int)c.S1 < 4 ? 1 : 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, 4, c.V0, r146);
                            if (c.V0 == 0) break;
                            uint r147 = c.A0;
                            c.A0 = c.A0 + 4;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 4, c.A0, r147);
                        }
                        // A0 gets one more +4 after the break, the increment the loop skips on its
                        // last pass. A2 is then cleared because the first shared pass counts
                        // members with it from 0.
                        uint r148 = c.A0;
                        c.A0 = c.A0 + 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 4, c.A0, r148);
                        c.A2 = 0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                        goto L_UpdateEntries;
                    }
                    // State 1. Each member steps through substate byte +0x8: 0 waits out +0x7c, 1
                    // moves +0x94 for 63 calls, and 2 waits until member 3 also reaches it. S1 is
                    // the member number, and V0 = 4 * S1 is the offset of its index word.
                    if (c.A1 != c.A2) {
                        c.V0 = 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    } else {
                        c.V0 = 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        c.S1 = 0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
                        c.V0 = 2147876864;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        uint r149 = c.V0;
                        c.A1 = c.V0 - 22456;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 2, -22456, c.A1, r149);
                        uint r150 = c.S1;
                        c.V0 = c.S1 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 2, c.V0, r150);
                        // The index halfword is fetched from S2 + 4 * S1 + 0x74, so this loop
                        // addresses the controller's index words by S1 rather than by a walking
                        // pointer. The skip paths below may therefore advance S1 directly.
                        while (true) {
                            Interrupts.Poll(c, m);
                            uint r151 = c.S2;
                            uint r152 = c.V0;
                            c.V0 = r151 + r152;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 18, 2, c.V0, r151, r152);
                            uint address2 = c.V0 + 0x74;
                            c.V0 = (uint)(short)memory.ReadU16(address2);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address2, c.V0);
                            uint r153 = c.V0;
                            c.V1 = c.V0 << 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, r153);
                            uint r154 = c.V1;
                            uint r155 = c.V0;
                            c.V1 = r154 + r155;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, r154, r155);
                            uint r156 = c.V1;
                            c.V0 = c.V1 << 4;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, r156);
                            uint r157 = c.V0;
                            uint r158 = c.V1;
                            c.V0 = r157 - r158;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, r157, r158);
                            uint r159 = c.V0;
                            c.V0 = c.V0 << 2;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, r159);
                            uint r160 = c.V0;
                            uint r161 = c.A1;
                            c.S0 = r160 + r161;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(16, 2, 5, c.S0, r160, r161);
                            // Substate 0. A nonzero +0x7c is decremented and stored. When it is
                            // already zero, the member moves to substate 1, taking A2, which is 1
                            // here, and +0x7c is loaded with 63. With the 0, 16, 32, 48 stagger,
                            // member 0 switches on its first call in state 1 and member 3 on its
                            // forty-ninth.
                            c.V1 = memory.ReadU8(c.S0 + 0x8);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                            if (c.V1 != 0) {
                                c.V0 = 1;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            } else {
                                c.V0 = 1;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                c.V0 = memory.ReadU32(c.S0 + 0x7c);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0x7c, c.V0);
                                if (c.V0 != 0) {
                                    uint r162 = c.V0;
                                    c.V0 = c.V0 - 1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, r162);
                                } else {
                                    uint r163 = c.V0;
                                    c.V0 = c.V0 - 1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, r163);
                                    c.V0 = 63;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    memory.WriteU8(c.S0 + 0x8, (byte)c.A2);
                                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 0x8, c.A2);
                                    memory.WriteU32(c.S0 + 0x7c, c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x7c, c.V0);
                                    goto L_AdvanceIndex;
                                }
                                memory.WriteU32(c.S0 + 0x7c, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x7c, c.V0);
                                goto L_AdvanceIndex;
                            }
                            if (c.V1 != c.V0) {
                                c.V0 = 2;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            } else {
                                c.V0 = 2;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                // Substate 1 subtracts +0x9c from +0x94 each call. If the value
                                // crosses zero in either direction, flag bit 16 is toggled with
                                // XOR: old positive to new negative, or old negative to new
                                // positive. A zero old or new value toggles nothing. Example: old
                                // 100 with a step of 150 gives -50, so the bit toggles.
                                c.A0 = memory.ReadU32(c.S0 + 0x94);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 0x94, c.A0);
                                c.V0 = memory.ReadU32(c.S0 + 0x9c);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0x9c, c.V0);
                                uint r164 = c.A0;
                                uint r165 = c.V0;
                                c.V0 = r164 - r165;
                                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 4, 2, c.V0, r164, r165);
                                if ((int)c.V0 >= 0) {
                                    memory.WriteU32(c.S0 + 0x94, c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x94, c.V0);
                                } else {
                                    memory.WriteU32(c.S0 + 0x94, c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x94, c.V0);
                                    if ((int)c.A0 > 0) goto L_FlipDirection;
                                }
                                if ((int)c.V0 <= 0 || (int)c.A0 >= 0) goto L_CountDown;
L_FlipDirection:
                                c.V0 = memory.ReadU32(c.S0 + 0x90);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0x90, c.V0);
                                uint r166 = c.V0;
                                c.V0 = c.V0 ^ 16;
                                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 16, c.V0, r166);
                                memory.WriteU32(c.S0 + 0x90, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x90, c.V0);
L_CountDown:
                                c.V0 = memory.ReadU32(c.S0 + 0x7c);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0x7c, c.V0);
                                uint r167 = c.V0;
                                c.V0 = c.V0 - 1;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, r167);
                                if (c.V0 != 0) {
                                    memory.WriteU32(c.S0 + 0x7c, c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x7c, c.V0);
                                    goto L_AdvanceIndex;
                                }
                                memory.WriteU32(c.S0 + 0x7c, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x7c, c.V0);
                                c.V0 = 2;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                memory.WriteU8(c.S0 + 0x8, (byte)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 0x8, c.V0);
                                goto L_AdvanceIndex;
                            }
                            if (c.V1 != c.V0) {
                                c.V0 = 3;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            } else {
                                c.V0 = 3;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                // Members in substate 2 wait. The run ends only when member 3 (S1
                                // == 3) is in substate 2 on its turn. Other waiting members go
                                // straight to L_TestIndex, skipping the extra increment at
                                // L_AdvanceIndex because S1 has already been raised.
                                if (c.S1 != c.V0) {
                                    uint r168 = c.S1;
                                    c.S1 = c.S1 + 1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 1, c.S1, r168);
                                    goto L_TestIndex;
                                }
                                uint r169 = c.S1;
                                c.S1 = c.S1 + 1;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 1, c.S1, r169);
                                // End of the run. The controller returns to state 0, and its
                                // countdown +0x84 is reloaded from member 2's +0xa8, as on the
                                // state 0 reload. Then every member gets state and substate 0 and
                                // loses flag bit 32 (& 223), so the shared position passes handle
                                // it again.
                                c.V0 = (uint)(short)memory.ReadU16(c.S2 + 0x7c);
                                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 + 0x7c, c.V0);
                                c.S1 = 0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
                                uint r170 = c.V0;
                                c.V1 = c.V0 << 1;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, r170);
                                uint r171 = c.V1;
                                uint r172 = c.V0;
                                c.V1 = r171 + r172;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, r171, r172);
                                uint r173 = c.V1;
                                c.V0 = c.V1 << 4;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, r173);
                                uint r174 = c.V0;
                                uint r175 = c.V1;
                                c.V0 = r174 - r175;
                                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, r174, r175);
                                uint r176 = c.V0;
                                c.V0 = c.V0 << 2;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, r176);
                                uint r177 = c.V0;
                                uint r178 = c.A1;
                                c.S0 = r177 + r178;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(16, 2, 5, c.S0, r177, r178);
                                c.V0 = memory.ReadU32(c.S0 + 0xa8);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0xa8, c.V0);
                                c.A0 = c.S2;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                                memory.WriteU8(c.S2 + 0x5, (byte)0);
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 0x5, 0);
                                memory.WriteU32(c.S2 + 0x84, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 0x84, c.V0);
                                while (true) {
                                    Interrupts.Poll(c, m);
                                    c.V0 = (uint)(short)memory.ReadU16(c.A0 + 0x74);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 + 0x74, c.V0);
                                    uint r179 = c.V0;
                                    c.V1 = c.V0 << 1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, r179);
                                    uint r180 = c.V1;
                                    uint r181 = c.V0;
                                    c.V1 = r180 + r181;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, r180, r181);
                                    uint r182 = c.V1;
                                    c.V0 = c.V1 << 4;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, r182);
                                    uint r183 = c.V0;
                                    uint r184 = c.V1;
                                    c.V0 = r183 - r184;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, r183, r184);
                                    uint r185 = c.V0;
                                    c.V0 = c.V0 << 2;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, r185);
                                    uint r186 = c.V0;
                                    uint r187 = c.A1;
                                    c.S0 = r186 + r187;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(16, 2, 5, c.S0, r186, r187);
                                    c.V0 = memory.ReadU32(c.S0 + 0x90);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0x90, c.V0);
                                    uint r188 = c.S1;
                                    c.S1 = c.S1 + 1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 1, c.S1, r188);
                                    memory.WriteU8(c.S0 + 0x5, (byte)0);
                                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 0x5, 0);
                                    memory.WriteU8(c.S0 + 0x8, (byte)0);
                                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 0x8, 0);
                                    uint r189 = c.V0;
                                    c.V0 = c.V0 & 223;
                                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 223, c.V0, r189);
                                    memory.WriteU32(c.S0 + 0x90, c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x90, c.V0);
                                    uint r190 = c.S1;
                                    c.V0 = (uint)((int)c.S1 < 4 ? 1 : 0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, 4, c.V0, r190);
                                    if (c.V0 == 0) break;
                                    uint r191 = c.A0;
                                    c.A0 = c.A0 + 4;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 4, c.A0, r191);
                                }
                                uint r192 = c.A0;
                                c.A0 = c.A0 + 4;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 4, c.A0, r192);
                                // The controller's D byte +0x6 takes member 0's flag bit 16: A2
                                // (1) when set, 0 when clear. The state 0 start test uses D to
                                // decide which side of X the next run may start from.
                                c.V0 = (uint)(short)memory.ReadU16(c.S2 + 0x74);
                                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 + 0x74, c.V0);
                                uint r193 = c.V0;
                                c.V1 = c.V0 << 1;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, r193);
                                uint r194 = c.V1;
                                uint r195 = c.V0;
                                c.V1 = r194 + r195;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, r194, r195);
                                uint r196 = c.V1;
                                c.V0 = c.V1 << 4;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, r196);
                                uint r197 = c.V0;
                                uint r198 = c.V1;
                                c.V0 = r197 - r198;
                                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, r197, r198);
                                uint r199 = c.V0;
                                c.V0 = c.V0 << 2;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, r199);
                                uint r200 = c.V0;
                                uint r201 = c.A1;
                                c.S0 = r200 + r201;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(16, 2, 5, c.S0, r200, r201);
                                c.V0 = memory.ReadU32(c.S0 + 0x90);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0x90, c.V0);
                                uint r202 = c.V0;
                                c.V0 = c.V0 & 16;
                                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 16, c.V0, r202);
                                if (c.V0 != 0) {
                                    memory.WriteU8(c.S2 + 0x6, (byte)c.A2);
                                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 0x6, c.A2);
                                } else {
                                    memory.WriteU8(c.S2 + 0x6, (byte)0);
                                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 0x6, 0);
                                }
                            }
L_AdvanceIndex:
                            uint r203 = c.S1;
                            c.S1 = c.S1 + 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 1, c.S1, r203);
L_TestIndex:
                            uint r204 = c.S1;
                            c.V0 = (uint)((int)c.S1 < 4 ? 1 : 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, 4, c.V0, r204);
                            if (c.V0 == 0) break;
                            uint r205 = c.S1;
                            c.V0 = c.S1 << 2;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 2, c.V0, r205);
                        }
                        // A2 is zeroed because it is the member counter of the first shared pass.
                        uint r206 = c.S1;
                        c.V0 = c.S1 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 2, c.V0, r206);
                        c.A2 = 0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                        goto L_UpdateEntries;
                    }
                    // States other than 0, 1 and 2 skip straight to the shared passes. State 2
                    // moves its own substate, byte +0x8 of the controller, through 0, 1 and 2.
                    if (c.A1 != c.V0) goto L_ClearA2;
                    c.V0 = memory.ReadU8(c.S2 + 0x8);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    // Substate 0 waits until member 0 shows flag bit 8 in +0x90. Until then
                    // nothing changes. S3 keeps the table base for the loop after the call, and A0
                    // = 19 is set on both branches.
                    if (c.V0 == 0) {
                        c.V1 = (uint)(short)memory.ReadU16(c.S2 + 0x74);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S2 + 0x74, c.V1);
                        uint r207 = c.V1;
                        c.V0 = c.V1 << 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, r207);
                        uint r208 = c.V0;
                        uint r209 = c.V1;
                        c.V0 = r208 + r209;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, r208, r209);
                        uint r210 = c.V0;
                        c.V1 = c.V0 << 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 4, c.V1, r210);
                        uint r211 = c.V1;
                        uint r212 = c.V0;
                        c.V1 = r211 - r212;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, r211, r212);
                        uint r213 = c.V1;
                        c.V1 = c.V1 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, r213);
                        c.V0 = 2147876864;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        uint r214 = c.V0;
                        c.S3 = c.V0 - 22456;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 2, -22456, c.S3, r214);
                        uint r215 = c.V1;
                        uint r216 = c.S3;
                        c.S0 = r215 + r216;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(16, 3, 19, c.S0, r215, r216);
                        c.V0 = memory.ReadU32(c.S0 + 0x90);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0x90, c.V0);
                        uint r217 = c.V0;
                        c.V0 = c.V0 & 8;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 8, c.V0, r217);
                        if (c.V0 == 0) {
                            c.A0 = 19;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                            goto L_ClearA2;
                        }
                        c.A0 = 19;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                        c.V0 = 3;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        // Substate 1 begins. The controller's +0x8 takes A2 (1), and member 0 gets
                        // +0x84 = 3, +0x78 = 2, +0x88 = 6 and +0x8c = 0. A1 still holds the state
                        // value 2. Then func_80015C88 is called with A0 = 19.
                        memory.WriteU8(c.S2 + 0x8, (byte)c.A2);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 0x8, c.A2);
                        memory.WriteU32(c.S0 + 0x84, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x84, c.V0);
                        c.V0 = 6;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        memory.WriteU32(c.S0 + 0x78, c.A1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.S0 + 0x78, c.A1);
                        memory.WriteU32(c.S0 + 0x88, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x88, c.V0);
                        memory.WriteU32(c.S0 + 0x8c, 0u);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 0x8c, 0);
                        c.RA = 0x8010B19C;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_80015C88(c, m);
                        c.S1 = 0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
                        // After the call, member 0's flags gain bit 4 and lose bit 8, and the
                        // controller's +0x88 is set to 80 for substate 1 to count down. +0x90 is
                        // re-read between the two edits, so the second edit starts from the stored
                        // value.
                        c.V0 = memory.ReadU32(c.S0 + 0x90);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0x90, c.V0);
                        c.A1 = c.S3;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
                        uint r218 = c.V0;
                        c.V0 = c.V0 | 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 4, c.V0, r218);
                        memory.WriteU32(c.S0 + 0x90, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x90, c.V0);
                        c.V0 = 80;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        memory.WriteU32(c.S2 + 0x88, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 0x88, c.V0);
                        c.V0 = memory.ReadU32(c.S0 + 0x90);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0x90, c.V0);
                        c.A0 = c.S2;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                        uint r219 = c.V0;
                        c.V0 = c.V0 & 247;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 247, c.V0, r219);
                        memory.WriteU32(c.S0 + 0x90, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x90, c.V0);
                        // This clears +0x64 of all four members. The loop advances A0 and S1
                        // before its test, so the fourth member's store is the one after the
                        // break.
                        while (true) {
                            Interrupts.Poll(c, m);
                            c.V0 = (uint)(short)memory.ReadU16(c.A0 + 0x74);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 + 0x74, c.V0);
                            uint r220 = c.A0;
                            c.A0 = c.A0 + 4;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 4, c.A0, r220);
                            uint r221 = c.S1;
                            c.S1 = c.S1 + 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 1, c.S1, r221);
                            uint r222 = c.V0;
                            c.V1 = c.V0 << 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, r222);
                            uint r223 = c.V1;
                            uint r224 = c.V0;
                            c.V1 = r223 + r224;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, r223, r224);
                            uint r225 = c.V1;
                            c.V0 = c.V1 << 4;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, r225);
                            uint r226 = c.V0;
                            uint r227 = c.V1;
                            c.V0 = r226 - r227;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, r226, r227);
                            uint r228 = c.V0;
                            c.V0 = c.V0 << 2;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, r228);
                            uint r229 = c.V0;
                            uint r230 = c.A1;
                            c.S0 = r229 + r230;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(16, 2, 5, c.S0, r229, r230);
                            uint r231 = c.S1;
                            c.V0 = (uint)((int)c.S1 < 4 ? 1 : 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, 4, c.V0, r231);
                            if (c.V0 == 0) break;
                            memory.WriteU32(c.S0 + 0x64, 0u);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 0x64, 0);
                        }
                        memory.WriteU32(c.S0 + 0x64, 0u);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 0x64, 0);
                        c.A2 = 0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                        goto L_UpdateEntries;
                    }
                    if (c.V0 == c.A2) {
                        // Substate 1 counts +0x88 down once per call, and while the result is
                        // nonzero control goes to L_ClearA2. Starting from 80, the change comes on
                        // the eightieth call.
                        c.V0 = memory.ReadU32(c.S2 + 0x88);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 0x88, c.V0);
                        uint r232 = c.V0;
                        c.V0 = c.V0 - 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, r232);
                        if (c.V0 != 0) {
                            memory.WriteU32(c.S2 + 0x88, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 0x88, c.V0);
                            goto L_ClearA2;
                        }
                        // At zero the controller's substate becomes 2 (A1 holds 2). Member 0 gets
                        // +0x74 = 6, +0x78 = 3, +0x84 = 8, +0x88 = 4 and +0x8c = 0, and flag bit 8
                        // is cleared.
                        memory.WriteU32(c.S2 + 0x88, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 0x88, c.V0);
                        c.S1 = 0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
                        c.V0 = 2147876864;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        uint r233 = c.V0;
                        c.V0 = c.V0 - 22456;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -22456, c.V0, r233);
                        c.A2 = c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 2, c.A2);
                        c.V0 = (uint)(short)memory.ReadU16(c.S2 + 0x74);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 + 0x74, c.V0);
                        c.A0 = c.S2;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                        memory.WriteU8(c.S2 + 0x8, (byte)c.A1);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 0x8, c.A1);
                        uint r234 = c.V0;
                        c.V1 = c.V0 << 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, r234);
                        uint r235 = c.V1;
                        uint r236 = c.V0;
                        c.V1 = r235 + r236;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, r235, r236);
                        uint r237 = c.V1;
                        c.V0 = c.V1 << 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, r237);
                        uint r238 = c.V0;
                        uint r239 = c.V1;
                        c.V0 = r238 - r239;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, r238, r239);
                        uint r240 = c.V0;
                        c.V0 = c.V0 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, r240);
                        uint r241 = c.V0;
                        uint r242 = c.A2;
                        c.S0 = r241 + r242;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(16, 2, 6, c.S0, r241, r242);
                        c.V1 = memory.ReadU32(c.S0 + 0x90);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 0x90, c.V1);
                        c.V0 = 6;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        memory.WriteU32(c.S0 + 0x74, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x74, c.V0);
                        c.V0 = 3;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        memory.WriteU32(c.S0 + 0x78, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x78, c.V0);
                        c.V0 = 8;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        memory.WriteU32(c.S0 + 0x84, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x84, c.V0);
                        c.V0 = 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        memory.WriteU32(c.S0 + 0x88, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x88, c.V0);
                        memory.WriteU32(c.S0 + 0x8c, 0u);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 0x8c, 0);
                        uint r243 = c.V1;
                        c.V1 = c.V1 & 247;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 247, c.V1, r243);
                        memory.WriteU32(c.S0 + 0x90, c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 0x90, c.V1);
                        // Each member's +0x64 becomes the negation of its +0x9c. Example: +0x9c =
                        // 3636 gives -3636.
                        while (true) {
                            Interrupts.Poll(c, m);
                            c.V0 = (uint)(short)memory.ReadU16(c.A0 + 0x74);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 + 0x74, c.V0);
                            uint r244 = c.V0;
                            c.V1 = c.V0 << 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, r244);
                            uint r245 = c.V1;
                            uint r246 = c.V0;
                            c.V1 = r245 + r246;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, r245, r246);
                            uint r247 = c.V1;
                            c.V0 = c.V1 << 4;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, r247);
                            uint r248 = c.V0;
                            uint r249 = c.V1;
                            c.V0 = r248 - r249;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, r248, r249);
                            uint r250 = c.V0;
                            c.V0 = c.V0 << 2;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, r250);
                            uint r251 = c.V0;
                            uint r252 = c.A2;
                            c.S0 = r251 + r252;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(16, 2, 6, c.S0, r251, r252);
                            c.V0 = memory.ReadU32(c.S0 + 0x9c);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0x9c, c.V0);
                            uint r253 = c.S1;
                            c.S1 = c.S1 + 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 1, c.S1, r253);
                            uint r254 = 0;
                            uint r255 = c.V0;
                            c.V0 = r254 - r255;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, r254, r255);
                            memory.WriteU32(c.S0 + 0x64, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x64, c.V0);
                            uint r256 = c.S1;
                            c.V0 = (uint)((int)c.S1 < 4 ? 1 : 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, 4, c.V0, r256);
                            if (c.V0 == 0) break;
                            uint r257 = c.A0;
                            c.A0 = c.A0 + 4;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 4, c.A0, r257);
                        }
                        uint r258 = c.A0;
                        c.A0 = c.A0 + 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 4, c.A0, r258);
                        c.A2 = 0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                        goto L_UpdateEntries;
                    }
                    // Substate values other than 0, 1 and 2 do nothing here. Substate 2 again
                    // waits for member 0's flag bit 8; the waiting path sets A1 to the table base
                    // before the shared passes.
                    if (c.V0 != c.A1) {
                        c.A2 = 0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                        goto L_UpdateEntries;
                    }
                    c.A2 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                    c.V1 = (uint)(short)memory.ReadU16(c.S2 + 0x74);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S2 + 0x74, c.V1);
                    uint r259 = c.V1;
                    c.V0 = c.V1 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, r259);
                    uint r260 = c.V0;
                    uint r261 = c.V1;
                    c.V0 = r260 + r261;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, r260, r261);
                    uint r262 = c.V0;
                    c.V1 = c.V0 << 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 4, c.V1, r262);
                    uint r263 = c.V1;
                    uint r264 = c.V0;
                    c.V1 = r263 - r264;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, r263, r264);
                    uint r265 = c.V1;
                    c.V1 = c.V1 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, r265);
                    c.V0 = 2147876864;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    uint r266 = c.V0;
                    c.A0 = c.V0 - 22456;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, -22456, c.A0, r266);
                    uint r267 = c.V1;
                    uint r268 = c.A0;
                    c.S0 = r267 + r268;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(16, 3, 4, c.S0, r267, r268);
                    c.V0 = memory.ReadU32(c.S0 + 0x90);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0x90, c.V0);
                    uint r269 = c.V0;
                    c.V0 = c.V0 & 8;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 8, c.V0, r269);
                    if (c.V0 == 0) {
                        c.A1 = c.A0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
                        goto L_UpdateEntries;
                    }
                    c.A1 = c.A0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
                    // Once bit 8 is back, member 0 gets +0x74 and +0x78 zeroed, +0x84 and +0x88
                    // set to 4, +0x8c zeroed and bit 8 cleared. Every member then gets state,
                    // substate and +0x64 zeroed and flag bit 32 cleared, as at the end of a state
                    // 1 run.
                    c.S1 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
                    c.A0 = c.S2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                    c.V1 = memory.ReadU32(c.S0 + 0x90);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 0x90, c.V1);
                    c.V0 = 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    memory.WriteU32(c.S0 + 0x74, 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 0x74, 0);
                    memory.WriteU32(c.S0 + 0x78, 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 0x78, 0);
                    memory.WriteU32(c.S0 + 0x84, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x84, c.V0);
                    memory.WriteU32(c.S0 + 0x88, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x88, c.V0);
                    memory.WriteU32(c.S0 + 0x8c, 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 0x8c, 0);
                    uint r270 = c.V1;
                    c.V1 = c.V1 & 247;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 247, c.V1, r270);
                    memory.WriteU32(c.S0 + 0x90, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 0x90, c.V1);
                    while (true) {
                        Interrupts.Poll(c, m);
                        c.V0 = (uint)(short)memory.ReadU16(c.A0 + 0x74);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 + 0x74, c.V0);
                        uint r271 = c.V0;
                        c.V1 = c.V0 << 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, r271);
                        uint r272 = c.V1;
                        uint r273 = c.V0;
                        c.V1 = r272 + r273;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, r272, r273);
                        uint r274 = c.V1;
                        c.V0 = c.V1 << 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, r274);
                        uint r275 = c.V0;
                        uint r276 = c.V1;
                        c.V0 = r275 - r276;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, r275, r276);
                        uint r277 = c.V0;
                        c.V0 = c.V0 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, r277);
                        uint r278 = c.V0;
                        uint r279 = c.A1;
                        c.S0 = r278 + r279;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(16, 2, 5, c.S0, r278, r279);
                        c.V0 = memory.ReadU32(c.S0 + 0x90);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0x90, c.V0);
                        uint r280 = c.S1;
                        c.S1 = c.S1 + 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 1, c.S1, r280);
                        memory.WriteU8(c.S0 + 0x5, (byte)0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 0x5, 0);
                        memory.WriteU8(c.S0 + 0x8, (byte)0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 0x8, 0);
                        memory.WriteU32(c.S0 + 0x64, 0u);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 0x64, 0);
                        uint r281 = c.V0;
                        c.V0 = c.V0 & 223;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 223, c.V0, r281);
                        memory.WriteU32(c.S0 + 0x90, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x90, c.V0);
                        uint r282 = c.S1;
                        c.V0 = (uint)((int)c.S1 < 4 ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, 4, c.V0, r282);
                        if (c.V0 == 0) break;
                        uint r283 = c.A0;
                        c.A0 = c.A0 + 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 4, c.A0, r283);
                    }
                    uint r284 = c.A0;
                    c.A0 = c.A0 + 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 4, c.A0, r284);
                    // The controller returns to state 0 with substate 0. Its cooldown +0x88 is
                    // loaded from member 2's word +0xa4 through L_StoreTimer, so the state 0
                    // distance test is held off for that many calls.
                    c.V1 = (uint)(short)memory.ReadU16(c.S2 + 0x7c);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S2 + 0x7c, c.V1);
                    memory.WriteU8(c.S2 + 0x5, (byte)0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 0x5, 0);
                    memory.WriteU8(c.S2 + 0x8, (byte)0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 0x8, 0);
                    uint r285 = c.V1;
                    c.V0 = c.V1 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, r285);
                    uint r286 = c.V0;
                    uint r287 = c.V1;
                    c.V0 = r286 + r287;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, r286, r287);
                    uint r288 = c.V0;
                    c.V1 = c.V0 << 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 4, c.V1, r288);
                    uint r289 = c.V1;
                    uint r290 = c.V0;
                    c.V1 = r289 - r290;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, r289, r290);
                    uint r291 = c.V1;
                    c.V1 = c.V1 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, r291);
                    c.V0 = 2147876864;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    uint r292 = c.V0;
                    c.V0 = c.V0 - 22456;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -22456, c.V0, r292);
                    uint r293 = c.V1;
                    uint r294 = c.V0;
                    c.S0 = r293 + r294;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(16, 3, 2, c.S0, r293, r294);
                    c.V0 = memory.ReadU32(c.S0 + 0xa4);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0xa4, c.V0);
L_StoreTimer:
                    memory.WriteU32(c.S2 + 0x88, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 0x88, c.V0);
L_ClearA2:
                    c.A2 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
L_UpdateEntries:
                    c.V0 = 2147876864;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    uint r295 = c.V0;
                    c.V0 = c.V0 - 22456;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -22456, c.V0, r295);
                    c.T0 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(8, 2, c.T0);
                    c.A0 = memory.ReadU32(c.S2 + 0x7c);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 0x7c, c.A0);
                    c.A1 = c.S2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                    uint r296 = c.A0;
                    c.V1 = c.A0 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 1, c.V1, r296);
                    uint r297 = c.V1;
                    uint r298 = c.A0;
                    c.V1 = r297 + r298;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, r297, r298);
                    uint r299 = c.V1;
                    c.V0 = c.V1 << 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, r299);
                    uint r300 = c.V0;
                    uint r301 = c.V1;
                    c.V0 = r300 - r301;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, r300, r301);
                    uint r302 = c.V0;
                    c.V0 = c.V0 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, r302);
                    uint r303 = c.V0;
                    uint r304 = c.T0;
                    c.V1 = r303 + r304;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 2, 8, c.V1, r303, r304);
                    c.A3 = memory.ReadU32(c.V1 + 0xa0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.V1 + 0xa0, c.A3);
                    // A1 walks the controller's index words and A2 counts members. The step A3 is
                    // read once before the loop, so every member in this call gets the same
                    // amount.
                    while (true) {
                        Interrupts.Poll(c, m);
                        c.A0 = memory.ReadU32(c.A1 + 0x74);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A1 + 0x74, c.A0);
                        uint r305 = c.A0;
                        c.V0 = c.A0 << 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 1, c.V0, r305);
                        uint r306 = c.V0;
                        uint r307 = c.A0;
                        c.V0 = r306 + r307;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, r306, r307);
                        uint r308 = c.V0;
                        c.V1 = c.V0 << 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 4, c.V1, r308);
                        uint r309 = c.V1;
                        uint r310 = c.V0;
                        c.V1 = r309 - r310;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, r309, r310);
                        uint r311 = c.V1;
                        c.V1 = c.V1 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, r311);
                        uint r312 = c.V1;
                        uint r313 = c.T0;
                        c.V1 = r312 + r313;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 8, c.V1, r312, r313);
                        c.V0 = memory.ReadU32(c.V1 + 0x90);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 0x90, c.V0);
                        uint r314 = c.V0;
                        c.V0 = c.V0 & 32;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 32, c.V0, r314);
                        if (c.V0 == 0) {
                            c.V0 = memory.ReadU32(c.V1 + 0x98);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 0x98, c.V0);
                            uint r315 = c.V0;
                            uint r316 = c.A3;
                            c.V0 = r315 + r316;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 7, c.V0, r315, r316);
                            memory.WriteU32(c.V1 + 0x98, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 0x98, c.V0);
                        }
                        uint r317 = c.A2;
                        c.A2 = c.A2 + 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 1, c.A2, r317);
                        uint r318 = c.A2;
                        c.V0 = (uint)((int)c.A2 < 4 ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 6, 4, c.V0, r318);
                        if (c.V0 == 0) break;
                        uint r319 = c.A1;
                        c.A1 = c.A1 + 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 4, c.A1, r319);
                    }
                    uint r320 = c.A1;
                    c.A1 = c.A1 + 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 4, c.A1, r320);
                    // Second pass. For each member with bit 32 clear, func_8001468C is called with
                    // A0 = +0x98 >> 8, A1 = SP+32 and A2 = SP+34. The halfword at SP+32 is then
                    // read back and becomes the member's +0x94. Members with bit 32 set keep their
                    // +0x94 untouched.
                    c.S3 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(19, 0, c.S3);
                    c.V0 = 2147876864;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    uint r321 = c.V0;
                    c.S4 = c.V0 - 22456;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 2, -22456, c.S4, r321);
                    c.S1 = c.S2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(17, 18, c.S1);
                    while (true) {
                        Interrupts.Poll(c, m);
                        c.V0 = memory.ReadU32(c.S1 + 0x74);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 0x74, c.V0);
                        uint r322 = c.V0;
                        c.V1 = c.V0 << 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, r322);
                        uint r323 = c.V1;
                        uint r324 = c.V0;
                        c.V1 = r323 + r324;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, r323, r324);
                        uint r325 = c.V1;
                        c.V0 = c.V1 << 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, r325);
                        uint r326 = c.V0;
                        uint r327 = c.V1;
                        c.V0 = r326 - r327;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, r326, r327);
                        uint r328 = c.V0;
                        c.V0 = c.V0 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, r328);
                        uint r329 = c.V0;
                        uint r330 = c.S4;
                        c.S0 = r329 + r330;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(16, 2, 20, c.S0, r329, r330);
                        c.V0 = memory.ReadU32(c.S0 + 0x90);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0x90, c.V0);
                        uint r331 = c.V0;
                        c.V0 = c.V0 & 32;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 32, c.V0, r331);
                        if (c.V0 != 0) {
                            uint r332 = c.SP;
                            c.A1 = c.SP + 32;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 32, c.A1, r332);
                        } else {
                            uint r333 = c.SP;
                            c.A1 = c.SP + 32;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 32, c.A1, r333);
                            // The arithmetic shift keeps the sign of +0x98. Example: 70000 gives
                            // 273, and -70000 gives -274, because the shift rounds toward negative
                            // infinity.
                            c.A0 = memory.ReadU32(c.S0 + 0x98);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 0x98, c.A0);
                            uint r334 = c.SP;
                            c.A2 = c.SP + 34;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 34, c.A2, r334);
                            uint r335 = c.A0;
                            c.A0 = (uint)((int)c.A0 >> 8);
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 8, c.A0, r335);
                            c.RA = 0x8010B490;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            CastlevaniaChronicles_main.func_8001468C(c, m);
                            c.V0 = memory.ReadU32(c.S0 + 0x90);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0x90, c.V0);
                            uint r336 = c.V0;
                            c.V0 = c.V0 & 16;
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 16, c.V0, r336);
                            // With flag bit 16 clear the halfword is forced non-negative, and with
                            // the bit set it is forced non-positive. It is written back only when
                            // its sign changes. Example: -300 becomes 300 with bit 16 clear and
                            // stays -300 with the bit set.
                            if (c.V0 == 0) {
                                c.V0 = (uint)(short)memory.ReadU16(c.SP + 0x20);
                                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 0x20, c.V0);
                                if ((int)c.V0 < 0) {
                                    uint r337 = 0;
                                    uint r338 = c.V0;
                                    c.V0 = r337 - r338;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, r337, r338);
                                }
                                memory.WriteU16(c.SP + 0x20, (ushort)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x20, c.V0);
                            } else {
                                c.V0 = (uint)(short)memory.ReadU16(c.SP + 0x20);
                                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 0x20, c.V0);
                                if ((int)c.V0 <= 0) {
                                    uint r339 = 0;
                                    uint r340 = c.V0;
                                    c.V0 = r339 - r340;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, r339, r340);
                                } else {
                                    uint r341 = 0;
                                    uint r342 = c.V0;
                                    c.V0 = r341 - r342;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, r341, r342);
                                    memory.WriteU16(c.SP + 0x20, (ushort)c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x20, c.V0);
                                }
                            }
                            // The halfword is sign-extended on the re-read, so a negative result
                            // is stored in +0x94 as a negative word.
                            c.V0 = (uint)(short)memory.ReadU16(c.SP + 0x20);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 0x20, c.V0);
                            memory.WriteU32(c.S0 + 0x94, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x94, c.V0);
                        }
                        uint r343 = c.S3;
                        c.S3 = c.S3 + 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, 1, c.S3, r343);
                        uint r344 = c.S3;
                        c.V0 = (uint)((int)c.S3 < 4 ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 19, 4, c.V0, r344);
                        if (c.V0 == 0) break;
                        uint r345 = c.S1;
                        c.S1 = c.S1 + 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 4, c.S1, r345);
                    }
                    uint r346 = c.S1;
                    c.S1 = c.S1 + 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 4, c.S1, r346);
                    // func_8010A1B8 receives the controller in A0. It runs after +0x94 has been
                    // rebuilt and before the third pass derives +0x60 from +0x94.
                    c.A0 = c.S2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                    c.RA = 0x8010B4F8;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_8010A1B8(c, m);
                    c.A2 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                    c.V0 = 2147876864;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    uint r347 = c.V0;
                    c.T0 = c.V0 - 22456;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 2, -22456, c.T0, r347);
                    c.A3 = 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                    c.A1 = c.S2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                    // Third pass: +0x60 of each member is +0x94 >> 4. While the controller is in
                    // state 1, members carry bit 32, so their +0x94 still includes the 16383
                    // offset from the run start and is used as is. In other states the same
                    // ±16383, signed by bit 16, is applied here first. Example: +0x94 = 300 with
                    // bit 16 clear gives (300 + 16383) >> 4 = 1042, or 300 >> 4 = 18 in state 1.
                    while (true) {
                        Interrupts.Poll(c, m);
                        c.A0 = memory.ReadU32(c.A1 + 0x74);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A1 + 0x74, c.A0);
                        uint r348 = c.A0;
                        c.V0 = c.A0 << 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 1, c.V0, r348);
                        uint r349 = c.V0;
                        uint r350 = c.A0;
                        c.V0 = r349 + r350;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, r349, r350);
                        uint r351 = c.V0;
                        c.V1 = c.V0 << 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 4, c.V1, r351);
                        uint r352 = c.V1;
                        uint r353 = c.V0;
                        c.V1 = r352 - r353;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, r352, r353);
                        uint r354 = c.V1;
                        c.V1 = c.V1 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, r354);
                        uint r355 = c.V1;
                        uint r356 = c.T0;
                        c.V1 = r355 + r356;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 8, c.V1, r355, r356);
                        c.V0 = memory.ReadU8(c.S2 + 0x5);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        c.A0 = memory.ReadU32(c.V1 + 0x94);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1 + 0x94, c.A0);
                        if (c.V0 == c.A3) {
                            uint r357 = c.A0;
                            c.V0 = (uint)((int)c.A0 >> 4);
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 4, 4, c.V0, r357);
                        } else {
                            uint r358 = c.A0;
                            c.V0 = (uint)((int)c.A0 >> 4);
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 4, 4, c.V0, r358);
                            c.V0 = memory.ReadU32(c.V1 + 0x90);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 0x90, c.V0);
                            uint r359 = c.V0;
                            c.V0 = c.V0 & 16;
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 16, c.V0, r359);
                            if (c.V0 == 0) {
                                uint r360 = c.A0;
                                c.A0 = c.A0 + 16383;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 16383, c.A0, r360);
                            } else {
                                uint r361 = c.A0;
                                c.A0 = c.A0 - 16383;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -16383, c.A0, r361);
                            }
                            uint r362 = c.A0;
                            c.V0 = (uint)((int)c.A0 >> 4);
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 4, 4, c.V0, r362);
                        }
                        memory.WriteU32(c.V1 + 0x60, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 0x60, c.V0);
                        uint r363 = c.A2;
                        c.A2 = c.A2 + 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 1, c.A2, r363);
                        uint r364 = c.A2;
                        c.V0 = (uint)((int)c.A2 < 4 ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 6, 4, c.V0, r364);
                        if (c.V0 == 0) break;
                        uint r365 = c.A1;
                        c.A1 = c.A1 + 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 4, c.A1, r365);
                    }
                    uint r366 = c.A1;
                    c.A1 = c.A1 + 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 4, c.A1, r366);
                    // Three helper routines run in this order, each given the controller in A0,
                    // after all member fields above are final for this call. A1 is then zeroed as
                    // the counter of the last loop.
                    c.A0 = c.S2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                    c.RA = 0x8010B57C;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_8010A300(c, m);
                    c.A0 = c.S2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                    c.RA = 0x8010B584;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_8010A4BC(c, m);
                    c.A0 = c.S2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                    c.RA = 0x8010B58C;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_8010A774(c, m);
                    c.A1 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                }
                // Last pass, reached with A1 = 0 both after the shared passes and when the
                // halfword gate skipped the state machine. It therefore writes 255 into byte +0x2
                // of all four member records.
                c.V0 = 2147876864;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                uint r367 = c.V0;
                c.A3 = c.V0 - 22456;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 2, -22456, c.A3, r367);
                c.A2 = 255;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                c.A0 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                while (true) {
                    Interrupts.Poll(c, m);
                    c.V0 = memory.ReadU32(c.A0 + 0x74);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 0x74, c.V0);
                    uint r368 = c.A1;
                    c.A1 = c.A1 + 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 1, c.A1, r368);
                    uint r369 = c.V0;
                    c.V1 = c.V0 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, r369);
                    uint r370 = c.V1;
                    uint r371 = c.V0;
                    c.V1 = r370 + r371;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, r370, r371);
                    uint r372 = c.V1;
                    c.V0 = c.V1 << 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, r372);
                    uint r373 = c.V0;
                    uint r374 = c.V1;
                    c.V0 = r373 - r374;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, r373, r374);
                    uint r375 = c.V0;
                    c.V0 = c.V0 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, r375);
                    uint r376 = c.V0;
                    uint r377 = c.A3;
                    c.V0 = r376 + r377;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 7, c.V0, r376, r377);
                    // Only byte +0x2 is written; the record address comes from the index word at
                    // A0 + 0x74 times 180 plus the base, as in the passes above.
                    memory.WriteU8(c.V0 + 0x2, (byte)c.A2);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 0x2, c.A2);
                    uint r378 = c.A1;
                    c.V0 = (uint)((int)c.A1 < 4 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, 4, c.V0, r378);
                    if (c.V0 == 0) break;
                    uint r379 = c.A0;
                    c.A0 = c.A0 + 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 4, c.A0, r379);
                }
                uint r380 = c.A0;
                c.A0 = c.A0 + 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 4, c.A0, r380);
            }
L_Epilogue:
            c.RA = memory.ReadU32(c.SP + 0x3c);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x3c, c.RA);
            c.S4 = memory.ReadU32(c.SP + 0x38);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 0x38, c.S4);
            c.S3 = memory.ReadU32(c.SP + 0x34);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 0x34, c.S3);
            c.S2 = memory.ReadU32(c.SP + 0x30);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x30, c.S2);
            c.S1 = memory.ReadU32(c.SP + 0x2c);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x2c, c.S1);
            c.S0 = memory.ReadU32(c.SP + 0x28);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x28, c.S0);
            uint r381 = c.SP;
            c.SP = c.SP + 64;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 64, c.SP, r381);
        }
    }
}
