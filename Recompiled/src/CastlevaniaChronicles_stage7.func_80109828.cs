/*
 * Advances one object per call, reached through the pointer in A0, using emulated CPU registers in
 * CpuContext and a PSMemory view of memory. When a global flag byte is set, the object is first
 * reset into mode 3 with a randomized-looking timer from func_80014754. It then adds the velocity
 * words to the position words and stores derived coordinates. func_80027134 and byte +2 choose
 * between a tail that clears flags and decrements a shared counter, and a small state machine on
 * the mode byte at +10. Registers, the 72-byte stack frame and the PgxpCpu calls must stay in the
 * shown order.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage7 {
        /// <summary>
        /// A0 must hold the object base address on entry, and PSMemory must be the concrete type of
        /// m. S0 and S1 are saved in the frame and restored before return, and RA is overwritten
        /// before each call. Each operation is followed by a matching PgxpCpu call when
        /// Pgxp.CpuTracking is on, using register numbers (29 SP, 31 RA, 16 S0, 17 S1, 2 V0, 3 V1,
        /// 4 to 7 A0 to A3, 8 to 11 T0 to T3). Dropping one leaves that tracker out of step.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80109828_stage7(CpuContext c, IMemory m) {
            // Cast memory to PSMemory
            var _m = (PSMemory)m;
            // Frame layout is save slots for S0, S1 and RA at +56, +60 and +64, a 32-byte table
            // copy at +16..+47, and two halfwords at +48 and +50 that serve as scratch and call
            // outputs.
            var sp = c.SP;
            c.SP = c.SP - 72;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -72, c.SP, sp);
            _m.WriteU32(c.SP + 56, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 56, c.S0);
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // The byte read here is the reset flag tested later. It is fetched before S0 is set
            // up, so it does not depend on the object.
            c.V1 = _m.ReadU8(c.V0 - 531);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 2148532224;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            _m.WriteU32(c.SP + 64, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 64, c.RA);
            _m.WriteU32(c.SP + 60, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 60, c.S1);
            // tracking_u and the later tracking_v and tracking_w keep an operand's value from
            // before the step, because PgxpCpu needs the source values alongside the result.
            uint tracking_u;
            tracking_u = c.V0;
            // T3 points at a 32-byte global table. It is copied onto the stack in three batches of
            // 12, 12 and 8 bytes through T0 to T2.
            c.T3 = c.V0 + 3252;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 2, 3252, c.T3, tracking_u);
            // Each ReadWordLeft/ReadWordRight pair builds one 32-bit word from bytes addr..addr+3
            // without needing word alignment. The previous register value is passed in because
            // each half only replaces part of it.
            c.T0 = _m.ReadWordLeft(c.T0, c.T3 + 3);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
            c.T0 = _m.ReadWordRight(c.T0, c.T3);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
            c.T1 = _m.ReadWordLeft(c.T1, c.T3 + 7);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
            c.T1 = _m.ReadWordRight(c.T1, c.T3 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
            c.T2 = _m.ReadWordLeft(c.T2, c.T3 + 11);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
            c.T2 = _m.ReadWordRight(c.T2, c.T3 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
            // The matching WriteWordLeft/WriteWordRight pairs store the word to SP+16..SP+27. The
            // copy is later indexed as 16 pairs of signed bytes.
            _m.WriteWordLeft(c.SP + 19, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 19, c.T0);
            _m.WriteWordRight(c.SP + 16, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 16, c.T0);
            _m.WriteWordLeft(c.SP + 23, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 23, c.T1);
            _m.WriteWordRight(c.SP + 20, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 20, c.T1);
            _m.WriteWordLeft(c.SP + 27, c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 27, c.T2);
            _m.WriteWordRight(c.SP + 24, c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 24, c.T2);
            // The second batch moves table bytes 12..23 to SP+28..SP+39.
            c.T0 = _m.ReadWordLeft(c.T0, c.T3 + 15);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
            c.T0 = _m.ReadWordRight(c.T0, c.T3 + 12);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
            c.T1 = _m.ReadWordLeft(c.T1, c.T3 + 19);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
            c.T1 = _m.ReadWordRight(c.T1, c.T3 + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
            c.T2 = _m.ReadWordLeft(c.T2, c.T3 + 23);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
            c.T2 = _m.ReadWordRight(c.T2, c.T3 + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
            _m.WriteWordLeft(c.SP + 31, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.T0);
            _m.WriteWordRight(c.SP + 28, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 28, c.T0);
            _m.WriteWordLeft(c.SP + 35, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 35, c.T1);
            _m.WriteWordRight(c.SP + 32, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 32, c.T1);
            _m.WriteWordLeft(c.SP + 39, c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 39, c.T2);
            _m.WriteWordRight(c.SP + 36, c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 36, c.T2);
            // The final batch moves table bytes 24..31 to SP+40..SP+47, which completes the 16
            // two-byte entries.
            c.T0 = _m.ReadWordLeft(c.T0, c.T3 + 27);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
            c.T0 = _m.ReadWordRight(c.T0, c.T3 + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
            c.T1 = _m.ReadWordLeft(c.T1, c.T3 + 31);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
            c.T1 = _m.ReadWordRight(c.T1, c.T3 + 28);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
            _m.WriteWordLeft(c.SP + 43, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 43, c.T0);
            _m.WriteWordRight(c.SP + 40, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 40, c.T0);
            _m.WriteWordLeft(c.SP + 47, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 47, c.T1);
            _m.WriteWordRight(c.SP + 44, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 44, c.T1);
            // A zero flag skips the reset. Both branches still load S0 from A0, which every later
            // access relies on.
            if (c.V1 == 0) {
                c.S0 = c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            } else {
                c.S0 = c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
                // The reset puts mode byte +10 into 3. In mode 3 the step-timer block further down
                // is skipped and the +86 countdown is used instead.
                c.V0 = 3;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                _m.WriteU8(c.S0 + 10, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 10, c.V0);
                // RA is loaded with the return address before every call. The callee receives the
                // same context, so its result comes back in V0.
                c.RA = 2148571356;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80014754(c, m);
                // V1 keeps the raw call result. The branch below needs its sign, and the later
                // subtraction needs the original value.
                c.V1 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
                // Together with the shift and subtract that follow, this computes the remainder of
                // V1 divided by 64, truncated toward zero. Negative values add 63 before the
                // arithmetic shift. For example, -70 gives (-70+63)>>6 = -1, so -70-(-64) = -6. A
                // value of 130 gives 130>>6 = 2, so 130-128 = 2.
                if ((int)(c.V1) >= 0) {
                    tracking_u = c.V0;
                    c.V0 = (uint)((int)(c.V0) >> 6);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 6, c.V0, tracking_u);
                } else {
                    tracking_u = c.V0;
                    c.V0 = (uint)((int)(c.V0) >> 6);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 6, c.V0, tracking_u);
                    tracking_u = c.V1;
                    c.V0 = c.V1 + 63;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 63, c.V0, tracking_u);
                    tracking_u = c.V0;
                    c.V0 = (uint)((int)(c.V0) >> 6);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 6, c.V0, tracking_u);
                }
                tracking_u = c.V0;
                c.V0 = c.V0 << 6;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 6, c.V0, tracking_u);
                tracking_u = c.V1;
                uint tracking_v;
                tracking_v = c.V0;
                c.V0 = tracking_u - tracking_v;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 3, 2, c.V0, tracking_u, tracking_v);
                tracking_u = c.V0;
                // Adding 64 moves the remainder range -63..63 up to 1..127. So -70 stores 58 into
                // halfword +86, and 130 stores 66.
                c.V0 = c.V0 + 64;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 64, c.V0, tracking_u);
                _m.WriteU16(c.S0 + 86, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 86, c.V0);
                c.V0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // Byte +9 is set to 1 and byte +3 is cleared. The velocity words +96 and +100 are
                // zeroed so that the position update below adds nothing on this call.
                _m.WriteU8(c.S0 + 9, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 9, c.V0);
                _m.WriteU8(c.S0 + 3, 0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 3, 0);
                _m.WriteU32(c.S0 + 100, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 100, 0);
                _m.WriteU32(c.S0 + 96, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 96, 0);
            }
            // A0 is set to the object here for func_80027134. No call comes before it, and the
            // lines in between do not touch A0.
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            // Word +156 is increased by velocity +96, and word +160 by velocity +100, using 32-bit
            // wrapping adds. Counter +176 is incremented once per call.
            c.V0 = _m.ReadU32(c.S0 + 156);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 156, c.V0);
            c.V1 = _m.ReadU32(c.S0 + 96);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 96, c.V1);
            c.A1 = _m.ReadU32(c.S0 + 100);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 100, c.A1);
            uint tracking_w;
            tracking_u = c.V0;
            tracking_w = c.V1;
            c.V0 = tracking_u + tracking_w;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, tracking_u, tracking_w);
            _m.WriteU32(c.S0 + 156, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 156, c.V0);
            c.V0 = _m.ReadU32(c.S0 + 160);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 160, c.V0);
            c.V1 = _m.ReadU32(c.S0 + 176);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 176, c.V1);
            tracking_u = c.V0;
            tracking_w = c.A1;
            c.V0 = tracking_u + tracking_w;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, tracking_u, tracking_w);
            tracking_u = c.V1;
            c.V1 = c.V1 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 1, c.V1, tracking_u);
            _m.WriteU32(c.S0 + 160, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 160, c.V0);
            c.V0 = 2147876864;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            _m.WriteU32(c.S0 + 176, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 176, c.V1);
            c.V1 = _m.ReadU32(c.S0 + 156);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 156, c.V1);
            // Word +88 is the integer part of +156 (arithmetic >>8) plus a signed global halfword
            // times 256. For example, +156 = 4660 gives 18, and a global of 2 adds 512, so +88 =
            // 530.
            var address1 = c.V0 - 28088;
            c.V0 = (uint)(short)_m.ReadU16(address1);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address1, c.V0);
            tracking_u = c.V1;
            c.V1 = (uint)((int)(c.V1) >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, tracking_u);
            tracking_u = c.V0;
            c.V0 = c.V0 << 8;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, tracking_u);
            tracking_u = c.V1;
            tracking_w = c.V0;
            c.V1 = tracking_u + tracking_w;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, tracking_u, tracking_w);
            c.V0 = 2147876864;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            _m.WriteU32(c.S0 + 88, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 88, c.V1);
            c.V1 = _m.ReadU32(c.S0 + 160);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 160, c.V1);
            // Word +92 is derived the same way from +160 and the neighbouring global halfword two
            // bytes higher.
            var address2 = c.V0 - 28086;
            c.V0 = (uint)(short)_m.ReadU16(address2);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address2, c.V0);
            tracking_u = c.V1;
            c.V1 = (uint)((int)(c.V1) >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, tracking_u);
            tracking_u = c.V0;
            c.V0 = c.V0 << 8;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, tracking_u);
            tracking_u = c.V1;
            tracking_w = c.V0;
            c.V1 = tracking_u + tracking_w;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, tracking_u, tracking_w);
            _m.WriteU32(c.S0 + 92, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 92, c.V1);
            // Only A0 is set for this call, and its result is compared with 0xFFFFFFFF (-1). A
            // result of -1 goes straight to the tail block.
            c.RA = 2148571520;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80027134(c, m);
            c.V1 = 4294967295;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            // stateHandled is true only when the call result is not -1 and byte +2 is nonzero.
            // Only in that case is the tail block at the end skipped.
            bool stateHandled = false;
            if (c.V0 != c.V1) {
                c.V0 = _m.ReadU8(c.S0 + 2);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                if (c.V0 == 0) {
                    // The 3 is overwritten at once, so func_80016348 receives only 18 in A0.
                    c.A0 = 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    c.A0 = 18;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    c.RA = 2148572072;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80016348(c, m);
                    // func_80029658 receives 15, the two coordinates just stored at +88 and +92,
                    // and 0 in A0 to A3. The tail block runs afterwards.
                    c.A0 = 15;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    c.A1 = _m.ReadU32(c.S0 + 88);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 88, c.A1);
                    c.A2 = _m.ReadU32(c.S0 + 92);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S0 + 92, c.A2);
                    c.A3 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
                    c.RA = 2148572092;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80029658(c, m);
                } else {
                    stateHandled = true;
                    // A0 is 3 here so it can be compared against mode byte +10. It is then reused
                    // for the +148 test further down.
                    c.A0 = 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    c.V0 = _m.ReadU8(c.S0 + 10);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    if (c.V0 != c.A0) {
                        // Word +120 is a step countdown. The step advances only when it goes from
                        // 1 to 0. A stored 0 wraps to 0xFFFFFFFF and is stored as nonzero.
                        c.V0 = _m.ReadU32(c.S0 + 120);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 120, c.V0);
                        tracking_u = c.V0;
                        c.V0 = c.V0 - 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, tracking_u);
                        if (c.V0 != 0) {
                            _m.WriteU32(c.S0 + 120, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 120, c.V0);
                        } else {
                            _m.WriteU32(c.S0 + 120, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 120, c.V0);
                            // When the countdown expires, +120 is reloaded from +124, and step
                            // index +116 advances modulo 16. For example, step 15 becomes
                            // (15+1)&15 = 0.
                            c.V1 = _m.ReadU32(c.S0 + 116);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 116, c.V1);
                            c.V0 = _m.ReadU32(c.S0 + 124);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 124, c.V0);
                            tracking_u = c.V1;
                            c.V1 = c.V1 + 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 1, c.V1, tracking_u);
                            _m.WriteU32(c.S0 + 120, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 120, c.V0);
                            // Word +148 equal to 3 (A0) enables a lookup of the new step in the
                            // stack table. Otherwise only the step index is stored.
                            c.V0 = _m.ReadU32(c.S0 + 148);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 148, c.V0);
                            tracking_u = c.V1;
                            c.V1 = c.V1 & 15;
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 15, c.V1, tracking_u);
                            if (c.V0 != c.A0) {
                                _m.WriteU32(c.S0 + 116, c.V1);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 116, c.V1);
                            } else {
                                _m.WriteU32(c.S0 + 116, c.V1);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 116, c.V1);
                                tracking_u = c.V1;
                                // Entry n is at SP+16+2n. The signed byte at the even address is X
                                // and the one after it is Y. Step 5, for example, reads SP+26 and
                                // SP+27.
                                c.V0 = c.V1 << 1;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, tracking_u);
                                tracking_u = c.SP;
                                c.V1 = c.SP + 16;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 29, 16, c.V1, tracking_u);
                                tracking_u = c.V1;
                                tracking_w = c.V0;
                                c.V0 = tracking_u + tracking_w;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, tracking_u, tracking_w);
                                c.A0 = (uint)(sbyte)_m.ReadU8(c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                                c.V0 = _m.ReadU32(c.S0 + 116);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 116, c.V0);
                                tracking_u = c.V0;
                                c.V0 = c.V0 << 1;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, tracking_u);
                                tracking_u = c.V1;
                                tracking_w = c.V0;
                                c.V1 = tracking_u + tracking_w;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, tracking_u, tracking_w);
                                // X goes to SP+48 before the mirror test, so that test can
                                // overwrite it.
                                _m.WriteU16(c.SP + 48, (ushort)c.A0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.SP + 48, c.A0);
                                // The shift left by 24 and arithmetic shift right by 24
                                // sign-extend the Y byte. For example, 0xFE becomes -2.
                                c.V0 = _m.ReadU8(c.V1 + 1);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                tracking_u = c.V0;
                                c.V0 = c.V0 << 24;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 24, c.V0, tracking_u);
                                tracking_u = c.V0;
                                c.V1 = (uint)((int)(c.V0) >> 24);
                                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 2, 24, c.V1, tracking_u);
                                _m.WriteU16(c.SP + 50, (ushort)c.V1);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 50, c.V1);
                                // A nonzero byte +6 stores -X to SP+48. When it is zero, the
                                // negation is only computed, and SP+48 keeps X.
                                c.V0 = _m.ReadU8(c.S0 + 6);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                if (c.V0 == 0) {
                                    tracking_u = 0;
                                    tracking_w = c.A0;
                                    c.V0 = tracking_u - tracking_w;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 4, c.V0, tracking_u, tracking_w);
                                } else {
                                    tracking_u = 0;
                                    tracking_w = c.A0;
                                    c.V0 = tracking_u - tracking_w;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 4, c.V0, tracking_u, tracking_w);
                                    _m.WriteU16(c.SP + 48, (ushort)c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 48, c.V0);
                                }
                                tracking_u = c.V1;
                                // Halfword +20 becomes Y-8 and +18 becomes X-8, while +22 and +24
                                // are both set to 16. For X=3 and Y=-2 this gives +18 = -5 and +20
                                // = -10.
                                c.V0 = c.V1 - 8;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, -8, c.V0, tracking_u);
                                _m.WriteU16(c.S0 + 20, (ushort)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 20, c.V0);
                                // The unsigned halfword read is fine here because only the low 16
                                // bits of the result are stored back.
                                c.V0 = _m.ReadU16(c.SP + 48);
                                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 48, c.V0);
                                c.V1 = 16;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                                _m.WriteU16(c.S0 + 22, (ushort)c.V1);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S0 + 22, c.V1);
                                _m.WriteU16(c.S0 + 24, (ushort)c.V1);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S0 + 24, c.V1);
                                tracking_u = c.V0;
                                c.V0 = c.V0 - 8;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -8, c.V0, tracking_u);
                                _m.WriteU16(c.S0 + 18, (ushort)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 18, c.V0);
                            }
                        }
                    }
                    // S1 holds mode byte +10 for the dispatch below and is reused as a stored
                    // value in the mode 1 and 2 branches. A0=1 is both the compare value and the
                    // mode written back by the mode 0 and mode 2 branches.
                    c.S1 = _m.ReadU8(c.S0 + 10);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(17);
                    c.A0 = 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    // Mode 1 counts halfword +86 down once per call. +116 is rewritten already
                    // masked to 0..15.
                    if (c.S1 == c.A0) {
                        tracking_u = c.S1;
                        c.V0 = (uint)((int)(c.S1) < 2 ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, 2, c.V0, tracking_u);
                        c.V0 = _m.ReadU32(c.S0 + 116);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 116, c.V0);
                        c.V1 = _m.ReadU16(c.S0 + 86);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 86, c.V1);
                        tracking_u = c.V0;
                        c.V0 = c.V0 & 15;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 15, c.V0, tracking_u);
                        tracking_u = c.V1;
                        // Only the low 16 bits are tested. A +86 of 0 becomes 65535, so the expiry
                        // branch runs only on the transition from 1 to 0.
                        c.V1 = c.V1 - 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -1, c.V1, tracking_u);
                        _m.WriteU16(c.S0 + 86, (ushort)c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S0 + 86, c.V1);
                        tracking_u = c.V1;
                        c.V1 = c.V1 & 65535;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 65535, c.V1, tracking_u);
                        if (c.V1 != 0) {
                            _m.WriteU32(c.S0 + 116, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 116, c.V0);
                        } else {
                            // On expiry the object switches to mode 2 with a 160-call timer.
                            _m.WriteU32(c.S0 + 116, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 116, c.V0);
                            c.A0 = c.S0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                            c.V0 = 2;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            _m.WriteU8(c.S0 + 10, (byte)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 10, c.V0);
                            c.V0 = 160;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            _m.WriteU16(c.S0 + 86, (ushort)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 86, c.V0);
                            c.RA = 2148571904;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            CastlevaniaChronicles_main.func_80014650(c, m);
                            // The low byte of func_80014650's result goes to func_8001468C along
                            // with the addresses of the stack halfwords at SP+48 and SP+50. Those
                            // halfwords are read back right after the call.
                            c.A0 = c.V0 & 255;
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 2, 255, c.A0, c.V0);
                            c.A1 = c.SP + 48;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 48, c.A1, c.SP);
                            c.A2 = c.SP + 50;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 50, c.A2, c.SP);
                            c.RA = 2148571920;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            CastlevaniaChronicles_main.func_8001468C(c, m);
                            // S1 is 1 here, so +124 and +120 both become 1. In mode 2 the step
                            // index therefore advances on every call.
                            _m.WriteU32(c.S0 + 124, c.S1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.S0 + 124, c.S1);
                            _m.WriteU32(c.S0 + 120, c.S1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.S0 + 120, c.S1);
                            // The two signed halfwords, times 4, become the new velocities +96 and
                            // +100. For example, -3 becomes -12.
                            c.V0 = (uint)(short)_m.ReadU16(c.SP + 48);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 48, c.V0);
                            c.V1 = (uint)(short)_m.ReadU16(c.SP + 50);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 50, c.V1);
                            tracking_u = c.V0;
                            c.V0 = c.V0 << 2;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, tracking_u);
                            tracking_u = c.V1;
                            c.V1 = c.V1 << 2;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, tracking_u);
                            _m.WriteU32(c.S0 + 96, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 96, c.V0);
                            _m.WriteU32(c.S0 + 100, c.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 100, c.V1);
                        }
                    } else {
                        // Byte +10 is read unsigned, so the value is never negative. In this path,
                        // a result of 0 from the less-than-2 test means mode 2 or higher.
                        tracking_u = c.S1;
                        c.V0 = (uint)((int)(c.S1) < 2 ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, 2, c.V0, tracking_u);
                        if (c.V0 == 0) {
                            c.V0 = 2;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            // Mode 2 uses the same +86 countdown. On expiry it zeroes both
                            // velocities and returns to mode 1 with +86 = 64. It sets +124 and
                            // +120 to 2 (S1), so steps advance every second call.
                            if (c.S1 == c.V0) {
                                c.V0 = 3;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                c.V0 = _m.ReadU32(c.S0 + 116);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 116, c.V0);
                                c.V1 = _m.ReadU16(c.S0 + 86);
                                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 86, c.V1);
                                tracking_u = c.V0;
                                c.V0 = c.V0 & 15;
                                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 15, c.V0, tracking_u);
                                tracking_u = c.V1;
                                c.V1 = c.V1 - 1;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -1, c.V1, tracking_u);
                                _m.WriteU16(c.S0 + 86, (ushort)c.V1);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S0 + 86, c.V1);
                                tracking_u = c.V1;
                                c.V1 = c.V1 & 65535;
                                if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 65535, c.V1, tracking_u);
                                if (c.V1 != 0) {
                                    _m.WriteU32(c.S0 + 116, c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 116, c.V0);
                                } else {
                                    _m.WriteU32(c.S0 + 116, c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 116, c.V0);
                                    c.V0 = 64;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    _m.WriteU32(c.S0 + 96, 0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 96, 0);
                                    _m.WriteU32(c.S0 + 100, 0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 100, 0);
                                    _m.WriteU8(c.S0 + 10, (byte)c.A0);
                                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 10, c.A0);
                                    _m.WriteU16(c.S0 + 86, (ushort)c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 86, c.V0);
                                    _m.WriteU32(c.S0 + 124, c.S1);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.S0 + 124, c.S1);
                                    _m.WriteU32(c.S0 + 120, c.S1);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.S0 + 120, c.S1);
                                }
                            } else {
                                c.V0 = 3;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                // Mode 3 counts +86 down to 0 and then leaves it there. From then
                                // on, each call adds 4096 to velocity +100. Because +160 takes
                                // +100 at the start of each call, the growth of +160 speeds up
                                // every call.
                                if (c.S1 == c.V0) {
                                    c.V0 = _m.ReadU16(c.S0 + 86);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 86, c.V0);
                                    if (c.V0 != 0) {
                                        tracking_u = c.V0;
                                        c.V0 = c.V0 - 1;
                                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, tracking_u);
                                        _m.WriteU16(c.S0 + 86, (ushort)c.V0);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 86, c.V0);
                                    } else {
                                        tracking_u = c.V0;
                                        c.V0 = c.V0 - 1;
                                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, tracking_u);
                                        c.V0 = _m.ReadU32(c.S0 + 100);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 100, c.V0);
                                        tracking_u = c.V0;
                                        c.V0 = c.V0 + 4096;
                                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 4096, c.V0, tracking_u);
                                        _m.WriteU32(c.S0 + 100, c.V0);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 100, c.V0);
                                    }
                                }
                            }
                        } else {
                            c.V0 = 2;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            // The value here must be mode 0. Mode 0 waits until step index +116
                            // reaches 4. The step index keeps advancing through the +120 countdown
                            // above, because mode 0 is not 3.
                            if (c.S1 == 0) {
                                c.V0 = 4;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                c.V1 = _m.ReadU32(c.S0 + 116);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 116, c.V1);
                                if (c.V1 != c.V0) {
                                    c.V0 = 64;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                } else {
                                    c.V0 = 64;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    // At step 4 the object enters mode 1 with +86 = 64. It sets
                                    // byte +3 and word +148 to 3, which enables the table lookup
                                    // on later steps. It resets the step index to 0 and uses a
                                    // step period of 2.
                                    _m.WriteU16(c.S0 + 86, (ushort)c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 86, c.V0);
                                    c.V0 = 3;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    _m.WriteU8(c.S0 + 3, (byte)c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 3, c.V0);
                                    c.V0 = 3;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    _m.WriteU32(c.S0 + 148, c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 148, c.V0);
                                    c.V0 = 2;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    _m.WriteU8(c.S0 + 10, (byte)c.A0);
                                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 10, c.A0);
                                    _m.WriteU32(c.S0 + 116, 0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 116, 0);
                                    _m.WriteU32(c.S0 + 124, c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 124, c.V0);
                                    _m.WriteU32(c.S0 + 120, c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 120, c.V0);
                                }
                            } else {
                                // Modes above 3 change nothing in this block.
                                c.V0 = 4;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            }
                        }
                    }
                }
            }
            // The tail block clears bytes +1, +4 and +3. It then decrements a shared global
            // halfword at the same base used for the reset flag.
            if (!stateHandled) {
                c.V1 = 2148663296;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                _m.WriteU8(c.S0 + 1, 0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 1, 0);
                _m.WriteU8(c.S0 + 4, 0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 4, 0);
                _m.WriteU8(c.S0 + 3, 0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 3, 0);
                // The halfword is read unsigned and written back truncated. A value of 0 therefore
                // wraps to 65535.
                c.V0 = _m.ReadU16(c.V1 + 3342);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 + 3342, c.V0);
                tracking_u = c.V0;
                c.V0 = c.V0 - 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, tracking_u);
                _m.WriteU16(c.V1 + 3342, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 3342, c.V0);
            }
            // The epilogue restores RA, S1 and S0 from the frame and releases the 72 bytes. It
            // must match the prologue's offsets.
            c.RA = _m.ReadU32(c.SP + 64);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 64, c.RA);
            c.S1 = _m.ReadU32(c.SP + 60);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 60, c.S1);
            c.S0 = _m.ReadU32(c.SP + 56);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 56, c.S0);
            tracking_u = c.SP;
            c.SP = c.SP + 72;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 72, c.SP, tracking_u);
        }
    }
}
