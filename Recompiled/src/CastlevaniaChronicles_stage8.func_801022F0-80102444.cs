/*
 * Replays a guest routine against an emulated CPU context and memory, so every register is a field
 * of `c` and every load or store goes through `PSMemory`. The first method builds a 32-byte stack
 * frame and stores twelve address words into two blocks of global memory below the S1 base. It
 * then calls `func_80016070`, `func_80012E1C` and `func_80014168` in that order, and may call
 * `func_80014818` twice depending on the low byte of its argument and on a global flag byte. The
 * second method pops a 32-byte frame and passes control to the dispatcher instead of returning.
 * Each `Pgxp` call mirrors the register or memory effect of the step before it, using MIPS
 * register numbers, and only runs while CPU tracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage8 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801022F0_stage8(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;

            // Prologue: it reserves 32 bytes, and the saved S0, S1 and RA sit at SP+16, +20 and
            // +24. The epilogue reads them back from the same slots, so the frame layout has to
            // match on both ends.
            var origSp = c.SP; c.SP -= 32; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, origSp);
            mem.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            // The argument is kept in S0 because A0 is overwritten below and again by the first
            // call. Only its low byte is tested later.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            // Each address is built as a high half with its low 16 bits clear, then OR'ed with a
            // low half. For example, 2148990976 | 16920 gives 2148990976 + 16920 = 2149007896,
            // because the two parts do not overlap.
            c.V1 = 2148990976;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            var prevV1 = c.V1;
            c.V1 = (uint)(c.V1 | 16920);
            if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 16920, c.V1, prevV1);
            c.A2 = 2148990976;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
            var prevA2 = c.A2;
            c.A2 = (uint)(c.A2 | 39804);
            if (Pgxp.CpuTracking) PgxpCpu.Ori(6, 6, 39804, c.A2, prevA2);
            c.A3 = 2149056512;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
            var prevA3 = c.A3;
            c.A3 = (uint)(c.A3 | 23168);
            if (Pgxp.CpuTracking) PgxpCpu.Ori(7, 7, 23168, c.A3, prevA3);
            c.T0 = 2149056512;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
            var prevT0 = c.T0;
            c.T0 = (uint)(c.T0 | 27268);
            if (Pgxp.CpuTracking) PgxpCpu.Ori(8, 8, 27268, c.T0, prevT0);
            c.T1 = 2149056512;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
            var prevT1 = c.T1;
            c.T1 = (uint)(c.T1 | 30344);
            if (Pgxp.CpuTracking) PgxpCpu.Ori(9, 9, 30344, c.T1, prevT1);
            c.T2 = 2149056512;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(10, c.T2);
            var prevT2 = c.T2;
            c.T2 = (uint)(c.T2 | 31372);
            if (Pgxp.CpuTracking) PgxpCpu.Ori(10, 10, 31372, c.T2, prevT2);
            c.T3 = 2149056512;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(11, c.T3);
            var prevT3 = c.T3;
            c.T3 = (uint)(c.T3 | 32912);
            if (Pgxp.CpuTracking) PgxpCpu.Ori(11, 11, 32912, c.T3, prevT3);
            c.T4 = 2149056512;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(12, c.T4);
            var prevT4 = c.T4;
            c.T4 = (uint)(c.T4 | 34452);
            if (Pgxp.CpuTracking) PgxpCpu.Ori(12, 12, 34452, c.T4, prevT4);
            c.T5 = 2149056512;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(13, c.T5);
            var prevT5 = c.T5;
            c.T5 = (uint)(c.T5 | 35480);
            if (Pgxp.CpuTracking) PgxpCpu.Ori(13, 13, 35480, c.T5, prevT5);
            c.T6 = 2149056512;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(14, c.T6);
            var prevT6 = c.T6;
            c.T6 = (uint)(c.T6 | 51868);
            if (Pgxp.CpuTracking) PgxpCpu.Ori(14, 14, 51868, c.T6, prevT6);
            c.T7 = 2149056512;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(15, c.T7);
            var prevT7 = c.T7;
            c.T7 = (uint)(c.T7 | 64160);
            if (Pgxp.CpuTracking) PgxpCpu.Ori(15, 15, 64160, c.T7, prevT7);
            c.A0 = 2149122048;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            var prevA0 = c.A0;
            c.A0 = (uint)(c.A0 | 2724);
            if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 2724, c.A0, prevA0);
            c.A1 = 7;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            // S1 is saved before it is repurposed as the fixed base 2148663296. The later read at
            // S1 - 26064 depends on S1 still holding this base after the intervening calls.
            mem.WriteU32(c.SP + 20, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
            c.S1 = 2148663296;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
            c.V0 = 2148728832;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // Three words go to S1 - 26064, -26060 and -26056, and nine go to V0 - 26104 through
            // -26072 in steps of 4. The word at -26068 is left unwritten.
            mem.WriteU32(c.S1 - 26064, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 - 26064, c.V0);
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            mem.WriteU32(c.V0 - 26060, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 - 26060, c.V1);
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            mem.WriteU32(c.V0 - 26056, c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.V0 - 26056, c.A2);
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            mem.WriteU32(c.V0 - 26104, c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.V0 - 26104, c.A3);
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            mem.WriteU32(c.V0 - 26100, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.V0 - 26100, c.T0);
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            mem.WriteU32(c.V0 - 26096, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.V0 - 26096, c.T1);
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            mem.WriteU32(c.V0 - 26092, c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.V0 - 26092, c.T2);
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            mem.WriteU32(c.V0 - 26088, c.T3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(11, c.V0 - 26088, c.T3);
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            mem.WriteU32(c.V0 - 26084, c.T4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(12, c.V0 - 26084, c.T4);
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            mem.WriteU32(c.V0 - 26080, c.T5);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(13, c.V0 - 26080, c.T5);
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            mem.WriteU32(c.V0 - 26076, c.T6);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(14, c.V0 - 26076, c.T6);
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // RA is saved only after the stores and just before it is replaced, because the first
            // call changes it.
            mem.WriteU32(c.SP + 24, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24, c.RA);
            mem.WriteU32(c.V0 - 26072, c.T7);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(15, c.V0 - 26072, c.T7);
            // Before each call, RA is loaded with a constant guest return address, as a MIPS jal
            // would do. The call's return value is not read.
            c.RA = 2148541392;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80016070(c, m);
            var prevS0 = c.S0;
            // Masking with 255 keeps only the low byte of the original A0. For example, 0x100
            // becomes 0 and takes the no-call path.
            c.S0 = (uint)(c.S0 & 255);
            if (Pgxp.CpuTracking) PgxpCpu.Andi(16, 16, 255, c.S0, prevS0);
            var bpBranch2148541516 = c.S0 == 0;
            if (bpBranch2148541516) {
                // Both paths load 55 into A0, so A0 is the same whichever branch runs.
                c.A0 = 55;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            } else {
                // On a nonzero low byte, `func_80014818` gets A0 = 55 and A1 = 2149122048 | 2724 =
                // 2149124772, the same address passed in A0 to the first call.
                c.A0 = 55;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                c.A1 = 2149122048;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                var prevA1 = c.A1;
                c.A1 = (uint)(c.A1 | 2724);
                if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, 2724, c.A1, prevA1);
                c.RA = 2148541416;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80014818(c, m);
            }
            // A0 is rebuilt here because the previous call may have changed it. The four arguments
            // are this address, 25, 48 and 480.
            c.A0 = 2149122048;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            var prevA0_2 = c.A0;
            c.A0 = (uint)(c.A0 | 2724);
            if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 2724, c.A0, prevA0_2);
            c.A1 = 25;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.A2 = 48;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.A3 = 480;
            if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            c.RA = 2148541440;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80012E1C(c, m);
            c.RA = 2148541448;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80014168(c, m);
            c.V1 = 2147876864;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // Reads a flag byte at 2147876864 - 28096.
            c.V0 = mem.ReadU8(c.V1 - 28096);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            // The comparison is captured before V0 is overwritten on the next line, because V0
            // then becomes the base for the byte read at -28093.
            var bpBranch2148541476 = c.V0 == 0;
            c.V0 = 2147876864;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            if (bpBranch2148541476) {
                // On a zero flag, A0 becomes the byte at V0 - 28093 plus 22. For example, a byte
                // of 3 gives A0 = 25.
                c.A0 = mem.ReadU8(c.V0 - 28093);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                // A1 is read back from the word stored at S1 - 26064 earlier in this method. That
                // word holds 2148728832 unless one of the calls rewrote it.
                c.A1 = mem.ReadU32(c.S1 - 26064);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 - 26064, c.A1);
                var prevA0_3 = c.A0;
                c.A0 = c.A0 + 22;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 22, c.A0, prevA0_3);
                c.RA = 2148541492;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80014818(c, m);
            } else {
                // On a nonzero flag, the byte is cleared to 0 and no call is made. The next run
                // that finds it zero takes the `func_80014818` path instead.
                mem.WriteU8(c.V1 - 28096, 0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 28096, 0);
            }

            // The epilogue restores RA, S1 and S0 from the slots written in the prologue, then
            // releases the 32 bytes.
            c.RA = mem.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24, c.RA);
            c.S1 = mem.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
            c.S0 = mem.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            var origSp_2 = c.SP; c.SP += 32; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, origSp_2);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80102444_stage8(CpuContext c, IMemory m) {
            // Releases 32 bytes of stack, the same amount the prologue above reserves, but
            // restores no registers. It then hands control to the dispatcher at guest address
            // 2148541512 rather than returning through RA.
            var origSp = c.SP; c.SP += 32; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, origSp);
            Dispatcher.Call(c, m, 2148541512);
        }
    }
}
