/*
 * Emulates three guest CPU routines by working directly on a shared CpuContext and guest memory,
 * so registers set by one routine stay visible to whatever runs next. Each register or memory
 * write is followed, when Pgxp.CpuTracking is on, by a matching PgxpCpu call that updates tracking
 * for the same register number. func_8010273C fills a table of pointers. func_801027EC_stage8
 * repeats only its last two stores. func_801027FC checks a status byte and, unless it equals 10,
 * runs a fixed sequence of calls on its argument and then bumps a counter.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage8 {
        /// <summary>
        /// Loads eleven constant pointers into A0–A3 and T0–T6 using a high-half load followed by
        /// an OR, then stores them and 0x80130000 as 32-bit words. For example, A0 becomes
        /// 0x80170000 | 0x4218 = 0x80174218. The registers keep these values afterwards, so the
        /// caller sees them too.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010273C(CpuContext c, IMemory memory) {
            // The cast assumes the runtime always passes a PSMemory; any other IMemory throws
            // InvalidCastException here.
            PSMemory m = (PSMemory)memory;
            c.A0 = 0x80170000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            // Each tN local keeps the register's value from before the OR, because the PGXP call
            // needs both the old and the new value.
            uint t5 = c.A0;
            c.A0 = c.A0 | 0x4218u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 0x4218, c.A0, t5);
            c.A1 = 0x80170000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            uint t6 = c.A1;
            c.A1 = c.A1 | 0x9b7cu;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, 0x9b7c, c.A1, t6);
            c.A2 = 0x80180000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
            uint t7 = c.A2;
            c.A2 = c.A2 | 0x5a80u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(6, 6, 0x5a80, c.A2, t7);
            c.A3 = 0x80180000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
            uint t8 = c.A3;
            c.A3 = c.A3 | 0x6a84u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(7, 7, 0x6a84, c.A3, t8);
            c.T0 = 0x80180000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
            uint t9 = c.T0;
            c.T0 = c.T0 | 0x7688u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(8, 8, 0x7688, c.T0, t9);
            c.T1 = 0x80180000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
            uint t10 = c.T1;
            c.T1 = c.T1 | 0x7a8cu;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(9, 9, 0x7a8c, c.T1, t10);
            c.T2 = 0x80180000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(10, c.T2);
            uint t11 = c.T2;
            c.T2 = c.T2 | 0x8090u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(10, 10, 0x8090, c.T2, t11);
            c.T3 = 0x80180000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(11, c.T3);
            uint t12 = c.T3;
            c.T3 = c.T3 | 0x8694u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(11, 11, 0x8694, c.T3, t12);
            c.T4 = 0x80180000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(12, c.T4);
            uint t13 = c.T4;
            c.T4 = c.T4 | 0x8a98u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(12, 12, 0x8a98, c.T4, t13);
            c.T5 = 0x80180000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(13, c.T5);
            uint t14 = c.T5;
            c.T5 = c.T5 | 0xca9cu;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(13, 13, 0xca9c, c.T5, t14);
            c.T6 = 0x80180000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(14, c.T6);
            uint t15 = c.T6;
            c.T6 = c.T6 | 0xfaa0u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(14, 14, 0xfaa0, c.T6, t15);
            // V1 and V0 both hold base 0x80120000, and every store subtracts an offset from it.
            // For example, 0x80120000 − 26064 = 0x80119A30.
            c.V1 = 0x80120000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V0 = 0x80130000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            m.WriteU32(c.V1 - 26064u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.V1 - 26064u), c.V0);
            c.V0 = 0x80120000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // A0 and A1 go to 0x80119A34 and 0x80119A38, directly after the 0x80130000 word stored
            // at 0x80119A30.
            m.WriteU32(c.V0 - 26060u, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, (c.V0 - 26060u), c.A0);
            c.V0 = 0x80120000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            m.WriteU32(c.V0 - 26056u, c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(5, (c.V0 - 26056u), c.A1);
            c.V0 = 0x80120000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // The nine stores from A2 through T6 fill consecutive words from 0x80119A08 (offset
            // −26104) to 0x80119A28 (offset −26072). The word at 0x80119A2C is not written by this
            // routine.
            m.WriteU32(c.V0 - 26104u, c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(6, (c.V0 - 26104u), c.A2);
            c.V0 = 0x80120000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            m.WriteU32(c.V0 - 26100u, c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(7, (c.V0 - 26100u), c.A3);
            c.V0 = 0x80120000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            m.WriteU32(c.V0 - 26096u, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(8, (c.V0 - 26096u), c.T0);
            c.V0 = 0x80120000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            m.WriteU32(c.V0 - 26092u, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(9, (c.V0 - 26092u), c.T1);
            c.V0 = 0x80120000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            m.WriteU32(c.V0 - 26088u, c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(10, (c.V0 - 26088u), c.T2);
            c.V0 = 0x80120000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            m.WriteU32(c.V0 - 26084u, c.T3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(11, (c.V0 - 26084u), c.T3);
            c.V0 = 0x80120000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            m.WriteU32(c.V0 - 26080u, c.T4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(12, (c.V0 - 26080u), c.T4);
            c.V0 = 0x80120000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            m.WriteU32(c.V0 - 26076u, c.T5);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(13, (c.V0 - 26076u), c.T5);
            c.V0 = 0x80120000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            m.WriteU32(c.V0 - 26072u, c.T6);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(14, (c.V0 - 26072u), c.T6);
        }
        /// <summary>
        /// Performs only the final two stores of func_8010273C. The first address is built from
        /// whatever V0 the caller left, so V0 must already hold the 0x80120000 base and T5/T6 the
        /// values to store. The second store reloads the base itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801027EC_stage8(CpuContext c, IMemory memory) {
            PSMemory m = (PSMemory)memory;
            m.WriteU32(c.V0 - 26076u, c.T5);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(13, (c.V0 - 26076u), c.T5);
            c.V0 = 0x80120000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            m.WriteU32(c.V0 - 26072u, c.T6);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(14, (c.V0 - 26072u), c.T6);
        }
        /// <summary>
        /// Saves S0 and RA in a 24-byte stack frame and keeps the A0 argument in S0 across all
        /// calls. The frame is popped on both paths, so SP is unchanged on return.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801027FC(CpuContext c, IMemory memory) {
            PSMemory m = (PSMemory)memory;
            uint t6 = c.SP;
            c.SP = c.SP - 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-24, c.SP, t6);
            m.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (c.SP + 16u), c.S0);
            m.WriteU32(c.SP + 20u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (c.SP + 20u), c.RA);
            // S0 holds the argument because A0 is an argument register that callees may overwrite.
            // It is copied back into A0 before each call that needs it.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            // RA is set to the guest return address before every call, so callees that read or
            // save RA see the same value a real call would leave there.
            c.RA = 0x80102810u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_800181D4(c, memory);
            c.V0 = 0x80060000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // The status byte is read from 0x80060000 − 28026 = 0x80059286.
            c.V1 = m.ReadU8(c.V0 - 28026u);
            // A byte load brings no tracked value, so PGXP state for register 3 is invalidated
            // instead of recorded.
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 0xAu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // When the byte is exactly 10, the whole call sequence and the counter increment are
            // skipped. Only V0 is set to 0x80060000, and that value is left for the caller.
            if (c.V1 == c.V0) {
                c.V0 = 0x80060000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            } else {
                c.V0 = 0x80060000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // The first call receives A0 = 0x80060000 − 22520 = 0x8005A808 and A1 = the word
                // read from 0x80060000 − 28048 = 0x80059270.
                c.A0 = 0x80060000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                c.A1 = m.ReadU32(c.V0 - 28048u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, (c.V0 - 28048u), c.A1);
                uint t0 = c.A0;
                c.A0 = c.A0 - 22520u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)-22520, c.A0, t0);
                c.RA = 0x80102834u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_8001CC04(c, memory);
                c.RA = 0x8010283Cu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80017CE0(c, memory);
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                // The second argument is all ones (0xFFFFFFFF, −1 as a signed value), passed
                // together with the saved argument in A0.
                c.A1 = 0xFFFFFFFFu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.RA = 0x80102848u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_8001E0F0(c, memory);
                c.RA = 0x80102850u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80021E80(c, memory);
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                c.RA = 0x80102858u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80022118(c, memory);
                c.RA = 0x80102860u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80017CE0(c, memory);
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                c.RA = 0x80102868u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // This target is reached through Dispatcher.Call by its guest address instead of a
                // direct method call. It is resolved at run time with the saved argument in A0.
                Dispatcher.Call(c, memory, 0x80101C10u);
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                // The saved argument and 0x10 are passed as the two arguments to func_8001771C.
                c.A1 = 0x10u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.RA = 0x80102874u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_8001771C(c, memory);
                c.V1 = 0x80060000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                // The word at 0x80060000 − 27912 = 0x800592F8 is incremented once per run of the
                // non-skipped path. The addition is unsigned, so 0xFFFFFFFF wraps to 0.
                c.V0 = m.ReadU32(c.V1 - 27912u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.V1 - 27912u), c.V0);
                uint t1 = c.V0;
                c.V0 = c.V0 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, t1);
                m.WriteU32(c.V1 - 27912u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.V1 - 27912u), c.V0);
            }
            // RA and S0 are restored from the frame before SP is raised by 24, which undoes the
            // prologue in reverse order on both paths.
            c.RA = m.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (c.SP + 20u), c.RA);
            c.S0 = m.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (c.SP + 16u), c.S0);
            uint t2 = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, t2);
        }
    }
}
