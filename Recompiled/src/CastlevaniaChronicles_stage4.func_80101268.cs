/*
 * Runs one per-call update driven by a signed 16-bit state read from a fixed global halfword. In
 * states 8, 12 and 11 it passes a shared 32-bit timer word to helper routines and advances the
 * timer. Once the timer reaches that state's limit, it bumps a global byte step counter, calls a
 * step routine and resets the timer. The three state checks run in the order 8, 12, 11, and each
 * one re-reads the same halfword. Every path then makes three calls with S1, increments a global
 * word counter, restores RA, S1 and S0 from the stack and pops 32 bytes. Registers live in the
 * CpuContext, and each step is mirrored into PGXP tracking when it is enabled.
 */
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled {

    public static partial class CastlevaniaChronicles_stage4 {
        /// <summary>
        /// Acts as a function tail: it never pushes a frame, yet it reads RA, S1 and S0 from SP+24,
        /// SP+20 and SP+16 and then adds 32 to SP. It must therefore be entered with SP at a
        /// 32-byte frame that already holds those values. S1 must hold the value that the helper
        /// calls receive.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]


        public static void func_80101268_stage4(CpuContext c, IMemory m) {
            // Memory reads and writes go through the PSMemory view, while the called routines
            // receive the IMemory as passed in.
            var ms = (PSMemory)m;
            c.V1 = 2147876864u;
            // Each `if (Pgxp.CpuTracking)` line mirrors the preceding register or memory change
            // into PGXP tracking using MIPS register numbers: 2 = V0, 3 = V1, 4 = A0, 5 = A1, 16 =
            // S0, 17 = S1, 29 = SP, 31 = RA.
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V0 = 15u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // Stores 15 into a global byte and then clears the timer word. The clear uses S0 as it
            // arrives on entry, because S0 is loaded with the fixed timer base only inside the
            // state branches.
            ms.WriteU8((c.V1 - 28026u), (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 28026u, c.V0);
            ms.WriteU32((c.S0 - 4108u), 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 - 4108u, 0u);
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // The halfword is sign-extended through short, so a stored value above 32767 becomes
            // negative and matches none of the states 8, 12 or 11.
            c.V1 = (uint)(short)ms.ReadU16((c.V0 - 28034u));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 - 28034u, c.V1);
            c.V0 = 8u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // Both arms load the same base into V0, so the state-12 check below reads the same
            // halfword whichever way this test goes.
            if (c.V1 != c.V0) {
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            } else {
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // S0 is set to the timer base here, so every later S0-4108 access in this call
                // hits the same word even if S0 differed on entry.
                c.S0 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
                // The first helper receives the current timer value in A0 and S1 in A1.
                c.A0 = ms.ReadU32((c.S0 - 4108u));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 - 4108u, c.A0);
                c.A1 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                // Before each call, RA is loaded with a fixed value so the context's
                // return-address register follows the call sequence. The real return address is
                // restored from the stack at the end.
                c.RA = 2148536988u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80014240(c, m);
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                c.RA = 2148536996u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // The second helper in state 8 receives only S1, in A0.
                CastlevaniaChronicles_main.func_80022118(c, m);
                c.V0 = ms.ReadU32((c.S0 - 4108u));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 - 4108u, c.V0);
                var timerBefore = c.V0;
                // State 8 advances the timer by 8 per call. Starting from 0 it goes 8, 16, …, 248,
                // 256, and 256 is the first value not below 255, so the step fires on the 32nd
                // call after a reset.
                c.V0 = (uint)(c.V0 + 8u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 8, c.V0, timerBefore);
                ms.WriteU32((c.S0 - 4108u), c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 - 4108u, c.V0);
                var timerValue = c.V0;
                // The int cast makes this a signed comparison, as with MIPS slti. A timer word
                // with its top bit set counts as negative and stays below the limit.
                c.V0 = (uint)(((int)c.V0 < 255) ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 255, c.V0, timerValue);
                if (c.V0 != 0u) {
                    c.V0 = 2147876864u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                } else {
                    c.V0 = 2147876864u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V1 = 2147876864u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    c.A0 = 2147876864u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    // On the step path, V0 loads the byte step counter and A0 loads a second
                    // global byte, which becomes the step routine's first argument. The counter
                    // plus one is then stored back.
                    c.V0 = ms.ReadU8((c.V1 - 27952u));
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    c.A0 = ms.ReadU8((c.A0 - 27964u));
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                    var stepBefore = c.V0;
                    c.V0 = (uint)(c.V0 + 1u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, stepBefore);
                    ms.WriteU8((c.V1 - 27952u), (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 27952u, c.V0);
                    var stepValue = c.V0;
                    // A1 is masked to 8 bits so it agrees with the stored byte after wraparound.
                    // For example, a counter of 255 becomes 256 in V0, is stored as 0, and A1 is
                    // 0.
                    c.A1 = (uint)(c.V0 & 255u);
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 2, 255, c.A1, stepValue);
                    c.RA = 2148537056u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80018720(c, m);
                    c.V1 = 2147876864u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    c.V0 = 15u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // After the step, the entry byte is set to 15 again and the timer is reset, so
                    // the next cycle counts from 0.
                    ms.WriteU8((c.V1 - 28026u), (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 28026u, c.V0);
                    ms.WriteU32((c.S0 - 4108u), 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 - 4108u, 0u);
                    c.V0 = 2147876864u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                }
            }
            c.V1 = (uint)(short)ms.ReadU16((c.V0 - 28034u));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 - 28034u, c.V1);
            c.V0 = 12u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // The state-12 check re-reads the halfword through the V0 base loaded in every arm
            // above.
            if (c.V1 != c.V0) {
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            } else {
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.S0 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
                c.A0 = ms.ReadU32((c.S0 - 4108u));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 - 4108u, c.A0);
                c.A1 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                var shiftBefore = c.A0;
                // State 12 passes the timer times 4. The timer is 0 to 63 before its increment, so
                // the helper sees 0, 4, …, 252.
                c.A0 = (uint)(c.A0 << 2);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 2, c.A0, shiftBefore);
                c.RA = 2148537112u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80014240(c, m);
                c.A0 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                var addressBefore = c.A0;
                // A0 becomes the fixed base minus 22520 and is passed with A1 = 16384 to
                // func_8001CC04. State 11 passes the same address but 4096.
                c.A0 = (uint)(c.A0 - 22520u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -22520, c.A0, addressBefore);
                c.A1 = 16384u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.RA = 2148537128u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_8001CC04(c, m);
                c.V0 = ms.ReadU32((c.S0 - 4108u));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 - 4108u, c.V0);
                var timerBefore = c.V0;
                // State 12 steps the timer by 1, so the step fires when the timer reaches 64, on
                // the 64th call after a reset.
                c.V0 = (uint)(c.V0 + 1u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, timerBefore);
                ms.WriteU32((c.S0 - 4108u), c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 - 4108u, c.V0);
                var timerValue = c.V0;
                c.V0 = (uint)(((int)c.V0 < 64) ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 64, c.V0, timerValue);
                if (c.V0 != 0u) {
                    c.V0 = 2147876864u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                } else {
                    c.V0 = 2147876864u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V1 = 2147876864u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    c.A0 = 2147876864u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    c.V0 = ms.ReadU8((c.V1 - 27952u));
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    c.A0 = ms.ReadU8((c.A0 - 27964u));
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                    var stepBefore = c.V0;
                    c.V0 = (uint)(c.V0 + 1u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, stepBefore);
                    ms.WriteU8((c.V1 - 27952u), (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 27952u, c.V0);
                    var stepValue = c.V0;
                    c.A1 = (uint)(c.V0 & 255u);
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 2, 255, c.A1, stepValue);
                    c.RA = 2148537188u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80018720(c, m);
                    c.V1 = 2147876864u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    // State 12 writes 18 into the entry byte instead of the 15 used by state 8.
                    c.V0 = 18u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    ms.WriteU8((c.V1 - 28026u), (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 28026u, c.V0);
                    ms.WriteU32((c.S0 - 4108u), 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 - 4108u, 0u);
                    c.V0 = 2147876864u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                }
            }
            c.V1 = (uint)(short)ms.ReadU16((c.V0 - 28034u));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 - 28034u, c.V1);
            c.V0 = 11u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // Both arms load S0 with the timer base, so from here on S0 holds it on every path.
            if (c.V1 != c.V0) {
                c.S0 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
            } else {
                c.S0 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
                c.A0 = ms.ReadU32((c.S0 - 4108u));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 - 4108u, c.A0);
                c.A1 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                var shiftBefore = c.A0;
                // State 11 passes the timer times 8. With timer values 0 to 31 the helper sees 0,
                // 8, …, 248.
                c.A0 = (uint)(c.A0 << 3);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 3, c.A0, shiftBefore);
                c.RA = 2148537240u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80014240(c, m);
                c.A0 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                var addressBefore = c.A0;
                c.A0 = (uint)(c.A0 - 22520u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -22520, c.A0, addressBefore);
                c.A1 = 4096u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.RA = 2148537256u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_8001CC04(c, m);
                c.V0 = ms.ReadU32((c.S0 - 4108u));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 - 4108u, c.V0);
                var timerBefore = c.V0;
                c.V0 = (uint)(c.V0 + 1u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, timerBefore);
                ms.WriteU32((c.S0 - 4108u), c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 - 4108u, c.V0);
                var timerValue = c.V0;
                // The limit of 32 with a step of 1 fires on the 32nd call after a reset.
                c.V0 = (uint)(((int)c.V0 < 32) ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 32, c.V0, timerValue);
                if (c.V0 != 0u) {
                    c.V1 = 2147876864u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                } else {
                    c.V1 = 2147876864u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    c.A0 = 2147876864u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    c.V0 = ms.ReadU8((c.V1 - 27952u));
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    c.A0 = ms.ReadU8((c.A0 - 27964u));
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                    var stepBefore = c.V0;
                    c.V0 = (uint)(c.V0 + 1u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, stepBefore);
                    ms.WriteU8((c.V1 - 27952u), (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 27952u, c.V0);
                    var stepValue = c.V0;
                    c.A1 = (uint)(c.V0 & 255u);
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 2, 255, c.A1, stepValue);
                    c.RA = 2148537312u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80018720(c, m);
                    c.V1 = 2147876864u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    c.V0 = 18u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // Like state 12, completion writes 18 and resets the timer. V0 is not reloaded
                    // here because no further state check follows.
                    ms.WriteU8((c.V1 - 28026u), (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 28026u, c.V0);
                    ms.WriteU32((c.S0 - 4108u), 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 - 4108u, 0u);
                }
            }
            // The common tail runs on every path. Each of its three calls gets S1 in A0; the first
            // also gets A1 set to all ones, which is -1 as signed, and the third gets 16.
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.A1 = 4294967295u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = 2148537340u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_8001E0F0(c, m);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.RA = 2148537348u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80019854(c, m);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.A1 = 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = 2148537360u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_8001771C(c, m);
            c.V1 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // A per-call global counter is read here, incremented and stored back, wrapping at
            // 2^32 through uint arithmetic. The interleaved RA, S1 and S0 loads touch neither V0
            // nor V1, so the store uses the value read here.
            c.V0 = ms.ReadU32((c.V1 - 27912u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 - 27912u, c.V0);
            // Restores the caller's RA, S1 and S0 from the frame slots. All the calls above used
            // S1 before this point.
            c.RA = ms.ReadU32((c.SP + 24u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24u, c.RA);
            c.S1 = ms.ReadU32((c.SP + 20u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            c.S0 = ms.ReadU32((c.SP + 16u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            var frameCountBefore = c.V0;
            c.V0 = (uint)(c.V0 + 1u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, frameCountBefore);
            ms.WriteU32((c.V1 - 27912u), c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 - 27912u, c.V0);
            var stackBefore = c.SP;
            // Pops the 32-byte frame whose slots were just read.
            c.SP = (uint)(c.SP + 32u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, stackBefore);
            return;
        }
    }
}
