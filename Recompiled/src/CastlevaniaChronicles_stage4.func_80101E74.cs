/*
 * Advances a four-state routine for the object whose address arrives in A0. The state is the byte
 * at +5 and a 16-bit countdown sits at +86; nothing more happens if func_80027134 first returns
 * 0xFFFFFFFF. State 0 waits out the countdown, then moves to state 1 only when the low four bits
 * of func_80014754's result do not exceed a global byte. State 1 steps through a small table of
 * countdown lengths indexed by the word at +116. State 2 grows the word at +92 by a rising step
 * and probes func_80028780 to settle it, and state 3 counts down and returns to state 0. Every
 * call that passes the first check also advances a wrapping halfword at +84, and when Pgxp CPU
 * tracking is on each register and memory step is mirrored into the tracker right after it.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Memory;

namespace Recompiled;
public static partial class CastlevaniaChronicles_stage4 {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80101E74(CpuContext c, IMemory m) {
        // The cast assumes m is a PSMemory; any other IMemory implementation throws
        // InvalidCastException here.
        PSMemory mem = (PSMemory)m;
        uint prevSp = c.SP;
        // Reserves a 64-byte frame: offsets 40 to 60 hold the saved S0 to S4 and RA, and offsets
        // 32 to 35 are scratch space for the duration table copied in state 1.
        c.SP = c.SP - 64u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-64, c.SP, prevSp);
        mem.WriteU32(c.SP + 44u, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 44u, c.S1);
        // S1 keeps the object pointer for the whole call, because A0 is reused as an argument
        // register for the calls below.
        c.S1 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
        mem.WriteU32(c.SP + 60u, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 60u, c.RA);
        mem.WriteU32(c.SP + 56u, c.S4); if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 56u, c.S4);
        mem.WriteU32(c.SP + 52u, c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 52u, c.S3);
        mem.WriteU32(c.SP + 48u, c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 48u, c.S2);
        mem.WriteU32(c.SP + 40u, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 40u, c.S0);
        // RA is loaded with this call site's return address before each call, matching the link
        // register a MIPS jal would set for the callee.
        c.RA = 2148540056u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80027134(c, m);
        // 0xFFFFFFFF is -1; when func_80027134 returns it, the state update and the +84 counter
        // are both skipped and only the epilogue runs.
        c.V1 = 4294967295u; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        if (c.V0 == c.V1) {
            c.S4 = 1u; if (Pgxp.CpuTracking) PgxpCpu.Const(20, c.S4);
        } else {
            // S4 holds the constant 1 here; it serves as the state-1 test and later as the result
            // expected from func_80028780.
            c.S4 = 1u; if (Pgxp.CpuTracking) PgxpCpu.Const(20, c.S4);
            // The byte at +5 is the state number; a value above 3 matches no block below, so only
            // the +84 counter changes.
            c.V1 = mem.ReadU8(c.S1 + 5u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            if (c.V1 == c.S4) {
                uint prevV1A = c.V1;
                c.V0 = (uint)(((int)c.V1 < 2) ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)2, c.V0, prevV1A);
                // State 1: the countdown is decremented and masked to 16 bits, so a countdown of 0
                // wraps to 0xFFFF instead of going negative.
                c.V0 = mem.ReadU16(c.S1 + 86u); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 86u, c.V0);
                uint prevV0D = c.V0;
                c.V0 = c.V0 - 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-1, c.V0, prevV0D);
                mem.WriteU16(c.S1 + 86u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 86u, c.V0);
                uint prevV0E = c.V0;
                c.V0 = (uint)(c.V0 & 65535u); if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)65535, c.V0, prevV0E);
                // A nonzero countdown means the wait continues and nothing else changes in this
                // call.
                if (c.V0 != 0) {
                    c.V1 = 3u; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                } else {
                    c.V1 = 3u; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                    // When the countdown expires, the index at +116 is advanced; reaching 3 ends
                    // state 1, and any other value selects the next duration.
                    c.V0 = mem.ReadU32(c.S1 + 116u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 116u, c.V0);
                    uint prevV0F = c.V0;
                    c.V0 = (uint)(c.V0 + 1u); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, prevV0F);
                    if (c.V0 != c.V1) {
                        mem.WriteU32(c.S1 + 116u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 116u, c.V0);
                        c.V0 = 2148532224u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        uint prevV0H = c.V0;
                        c.T3 = (uint)(c.V0 + 72u); if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 2, (short)72, c.T3, prevV0H);
                        // Copies the four bytes at 0x80100048 into SP+32..35 with unaligned
                        // left/right word loads and stores, so the source address need not be
                        // 4-byte aligned.
                        c.T0 = mem.ReadWordLeft(c.T0, c.T3 + 3u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
                        c.T0 = mem.ReadWordRight(c.T0, c.T3); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
                        mem.WriteWordLeft(c.SP + 35u, c.T0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 35u, c.T0);
                        mem.WriteWordRight(c.SP + 32u, c.T0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 32u, c.T0);
                        // The index is re-read and selects byte SP+32+index as the new countdown;
                        // because state 0 resets the index to 0, this branch sees indexes 1 and 2.
                        c.V0 = mem.ReadU32(c.S1 + 116u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 116u, c.V0);
                        uint addSp = c.SP;
                        uint addV0 = c.V0;
                        c.V0 = (uint)(addSp + addV0); if (Pgxp.CpuTracking) PgxpCpu.Add(2, 29, 2, c.V0, addSp, addV0);
                        c.V0 = mem.ReadU8(c.V0 + 32u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        mem.WriteU16(c.S1 + 86u, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 86u, c.V0);
                    } else {
                        // At index 3, state 2 begins with a step of 384 at +100 and the state byte
                        // is incremented; the countdown is left at 0.
                        mem.WriteU32(c.S1 + 116u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 116u, c.V0);
                        c.V0 = mem.ReadU8(c.S1 + 5u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        c.V1 = 384u; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                        mem.WriteU32(c.S1 + 100u, c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 100u, c.V1);
                        uint prevV0G = c.V0;
                        c.V0 = (uint)(c.V0 + 1u); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, prevV0G);
                        mem.WriteU8(c.S1 + 5u, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 5u, c.V0);
                    }
                }
            } else {
                uint prevV1B = c.V1;
                // Every state except 1 arrives here. State 2 sets both runState2 and runState3, so
                // the state-3 block also runs in the same call, after the state-2 block.
                c.V0 = (uint)(((int)c.V1 < 2) ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)2, c.V0, prevV1B);
                bool runState0 = false;
                bool runState2 = false;
                bool runState3 = false;
                if (c.V0 == 0) {
                    c.V0 = 2u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (c.V1 == c.V0) {
                        c.V0 = 3u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        runState2 = true;
                        runState3 = true;
                    } else {
                        c.V0 = 3u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        runState3 = c.V1 == c.V0;
                    }
                } else {
                    c.V0 = 2u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    runState0 = c.V1 == 0;
                }
                if (runState0) {
                    c.V0 = mem.ReadU16(c.S1 + 86u); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 86u, c.V0);
                    // State 0: a zero countdown means the wait is over and the advance test runs;
                    // a nonzero countdown is only decremented below.
                    if (c.V0 == 0) {
                        uint prevV0A = c.V0;
                        c.V0 = c.V0 - 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-1, c.V0, prevV0A);
                        // The byte at 0x800592EC is the threshold for the test below.
                        c.V0 = 2147876864u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.S0 = mem.ReadU8(c.V0 - 27924u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(16);
                        c.RA = 2148540172u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_80014754(c, m);
                        uint prevV0C = c.V0;
                        // Keeps the low four bits (0 to 15) of func_80014754's result. For
                        // example, with a threshold of 5, a value of 9 stays in state 0 with the
                        // countdown still 0, so the test repeats next call; a value of 3 advances.
                        c.V0 = (uint)(c.V0 & 15u); if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)15, c.V0, prevV0C);
                        uint lhsS0 = c.S0;
                        uint rhsV0 = c.V0;
                        c.S0 = (uint)(((int)lhsS0 < (int)rhsV0) ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(16, 16, 2, c.S0, lhsS0, rhsV0);
                        if (c.S0 != 0) {
                            c.V0 = 64u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        } else {
                            // Advancing to state 1 sets the countdown to 64 and clears the table
                            // index at +116 before the state byte is incremented.
                            c.V0 = 64u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            c.V1 = mem.ReadU8(c.S1 + 5u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                            mem.WriteU16(c.S1 + 86u, (ushort)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 86u, c.V0);
                            mem.WriteU32(c.S1 + 116u, 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 116u, 0u);
                            uint prevV1C = c.V1;
                            c.V1 = (uint)(c.V1 + 1u); if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)1, c.V1, prevV1C);
                            mem.WriteU8(c.S1 + 5u, (byte)c.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 5u, c.V1);
                        }
                    } else {
                        // While the countdown is still running it is only decremented; the state
                        // stays 0.
                        uint prevV0B = c.V0;
                        c.V0 = c.V0 - 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-1, c.V0, prevV0B);
                        mem.WriteU16(c.S1 + 86u, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 86u, c.V0);
                    }
                }
                if (runState2) {
                    // State 2: the word at +92 grows by the current step at +100, and the step
                    // grows by 16 per call up to 1024. For example, a step of 384 adds 384 and
                    // becomes 400, while a step of 1016 becomes 1032 and is clamped to 1024.
                    c.A0 = mem.ReadU32(c.S1 + 100u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 100u, c.A0);
                    c.V0 = mem.ReadU32(c.S1 + 92u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 92u, c.V0);
                    c.V1 = (uint)c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 4, c.V1);
                    uint sumLhs = c.V0;
                    uint sumRhs = c.A0;
                    c.V0 = (uint)(sumLhs + sumRhs); if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, sumLhs, sumRhs);
                    uint prevV1D = c.V1;
                    c.V1 = (uint)(c.V1 + 16u); if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)16, c.V1, prevV1D);
                    mem.WriteU32(c.S1 + 100u, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 100u, c.V1);
                    uint prevV1E = c.V1;
                    c.V1 = (uint)(((int)c.V1 < 1025) ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(3, 3, (short)1025, c.V1, prevV1E);
                    // Both branches store the summed +92 value; only the step is clamped.
                    if (c.V1 != 0) {
                        mem.WriteU32(c.S1 + 92u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 92u, c.V0);
                    } else {
                        mem.WriteU32(c.S1 + 92u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 92u, c.V0);
                        c.V0 = 1024u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        mem.WriteU32(c.S1 + 100u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 100u, c.V0);
                    }
                    // The words at +88 and +92 are divided by 2048 rounding toward zero: a
                    // negative value gets 2047 added before the arithmetic shift by 11, so -1
                    // gives 0 rather than -1.
                    c.A0 = mem.ReadU32(c.S1 + 88u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 88u, c.A0);
                    if ((int)c.A0 < 0) {
                        uint prevA0A = c.A0;
                        c.A0 = (uint)(c.A0 + 2047u); if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)2047, c.A0, prevA0A);
                    }
                    c.A1 = mem.ReadU32(c.S1 + 92u); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 92u, c.A1);
                    if ((int)c.A1 >= 0) {
                        uint prevA0B = c.A0;
                        c.S3 = (uint)((int)c.A0 >> 11); if (Pgxp.CpuTracking) PgxpCpu.Sra(19, 4, 11, c.S3, prevA0B);
                    } else {
                        uint prevA0C = c.A0;
                        c.S3 = (uint)((int)c.A0 >> 11); if (Pgxp.CpuTracking) PgxpCpu.Sra(19, 4, 11, c.S3, prevA0C);
                        uint prevA1A = c.A1;
                        c.A1 = (uint)(c.A1 + 2047u); if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)2047, c.A1, prevA1A);
                    }
                    uint prevA1B = c.A1;
                    c.S0 = (uint)((int)c.A1 >> 11); if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 5, 11, c.S0, prevA1B);
                    // func_80028780 is probed at (S3, S0 + 1). Only a result of 1 ends state 2;
                    // any other result leaves the state at 2, to run again next call.
                    c.A0 = c.S3; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                    uint prevS0A = c.S0;
                    c.A1 = (uint)(c.S0 + 1u); if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 16, (short)1, c.A1, prevS0A);
                    c.RA = 2148540436u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80028780(c, m);
                    // S2 keeps the first result, which is 1 on the path below, for comparison with
                    // the second probe.
                    c.S2 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(18, 2, c.S2);
                    if (c.S2 != c.S4) {
                        c.A0 = c.S3; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                    } else {
                        c.A0 = c.S3; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                        c.A1 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                        c.RA = 2148540456u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        // If a second probe at (S3, S0) also returns 1, the cell moves back one.
                        // For example, +92 = 20480 gives S0 = 10, so the cell becomes 9 when both
                        // probes return 1 and stays 10 otherwise.
                        CastlevaniaChronicles_main.func_80028780(c, m);
                        if (c.V0 != c.S2) {
                            c.A0 = 31u; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                        } else {
                            c.A0 = 31u; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                            uint prevS0B = c.S0;
                            c.S0 = (uint)(c.S0 - 1u); if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)-1, c.S0, prevS0B);
                        }
                        uint prevS0C = c.S0;
                        // func_80029658 receives 31, the raw +88 word, (cell - 2) * 2048 and 0,
                        // and the same third value is stored at +92 first. Continuing the example,
                        // cell 9 gives 14336 and cell 10 gives 16384.
                        c.A2 = (uint)(c.S0 - 2u); if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 16, (short)-2, c.A2, prevS0C);
                        uint prevA2 = c.A2;
                        c.A2 = (uint)(c.A2 << 11); if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 6, 11, c.A2, prevA2);
                        c.A1 = mem.ReadU32(c.S1 + 88u); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 88u, c.A1);
                        c.A3 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
                        mem.WriteU32(c.S1 + 92u, c.A2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.S1 + 92u, c.A2);
                        c.RA = 2148540492u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_80029658(c, m);
                        // After the call, +92 is replaced by the word at +108, the countdown is
                        // set to 8 and the state advances to 3. Because runState3 is already set,
                        // the state-3 block then lowers the countdown to 7 in this same call.
                        c.A0 = mem.ReadU32(c.S1 + 108u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 108u, c.A0);
                        c.V1 = mem.ReadU8(c.S1 + 5u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                        c.V0 = 8u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        mem.WriteU16(c.S1 + 86u, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 86u, c.V0);
                        uint prevV1F = c.V1;
                        c.V1 = (uint)(c.V1 + 1u); if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)1, c.V1, prevV1F);
                        mem.WriteU32(c.S1 + 92u, c.A0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S1 + 92u, c.A0);
                        mem.WriteU8(c.S1 + 5u, (byte)c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 5u, c.V1);
                    }
                }
                if (runState3) {
                    // State 3: the countdown is decremented as in state 1. On reaching 0 the state
                    // returns to 0 with a countdown of 255 and +92 reloaded from +108, so state 0
                    // spends 255 calls counting down before its first test.
                    c.V0 = mem.ReadU16(c.S1 + 86u); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 86u, c.V0);
                    uint prevV0I = c.V0;
                    c.V0 = (uint)(c.V0 - 1u); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-1, c.V0, prevV0I);
                    mem.WriteU16(c.S1 + 86u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 86u, c.V0);
                    uint prevV0J = c.V0;
                    c.V0 = (uint)(c.V0 & 65535u); if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)65535, c.V0, prevV0J);
                    if (c.V0 != 0) {
                        c.V0 = 255u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    } else {
                        c.V0 = 255u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        c.V1 = mem.ReadU32(c.S1 + 108u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 108u, c.V1);
                        mem.WriteU8(c.S1 + 5u, (byte)0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 5u, 0u);
                        mem.WriteU16(c.S1 + 86u, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 86u, c.V0);
                        mem.WriteU32(c.S1 + 92u, c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 92u, c.V1);
                    }
                }
            }
            // Runs for every state: the halfword at +84 counts up and is reset to 0 once it passes
            // 2048, so it cycles 0, 1, ..., 2048, 0. A stored 0xFFFF also comes out as 0, because
            // the increment is masked to 16 bits.
            c.V0 = mem.ReadU16(c.S1 + 84u); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 84u, c.V0);
            uint prevV0K = c.V0;
            c.V0 = (uint)(c.V0 + 1u); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, prevV0K);
            mem.WriteU16(c.S1 + 84u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 84u, c.V0);
            uint prevV0L = c.V0;
            c.V0 = (uint)(c.V0 & 65535u); if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)65535, c.V0, prevV0L);
            uint prevV0M = c.V0;
            c.V0 = (uint)((c.V0 < 2049u) ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)2049, c.V0, prevV0M);
            if (c.V0 == 0) {
                mem.WriteU16(c.S1 + 84u, (ushort)0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S1 + 84u, 0u);
            }
        }
        // Restores RA and S0 to S4 from the frame and pops the 64 bytes, so the caller sees its
        // saved registers unchanged.
        c.RA = mem.ReadU32(c.SP + 60u); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 60u, c.RA);
        c.S4 = mem.ReadU32(c.SP + 56u); if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 56u, c.S4);
        c.S3 = mem.ReadU32(c.SP + 52u); if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 52u, c.S3);
        c.S2 = mem.ReadU32(c.SP + 48u); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 48u, c.S2);
        c.S1 = mem.ReadU32(c.SP + 44u); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 44u, c.S1);
        c.S0 = mem.ReadU32(c.SP + 40u); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 40u, c.S0);
        uint prevSpEnd = c.SP;
        c.SP = (uint)(c.SP + 64u); if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)64, c.SP, prevSpEnd);
    }
}
