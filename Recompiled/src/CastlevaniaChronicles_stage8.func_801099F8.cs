/*
 * Runs one per-call step for an object whose pointer arrives in A0, branching on the signed state
 * word at offset 116. State 1 counts down the halfword at +86. When it reaches zero, it makes
 * eight func_8002921C calls with a stack record built from the object's +88 and +92 words, calls
 * func_80029720, and joins the advancing path. Positive states add 4096 to the word at +100, call
 * func_8010C7FC and then func_80027134, and finish with func_80029720 when that returns -1 or the
 * +86 countdown hits zero. Zero or negative states add 16384 instead, then either finish on -1 or
 * animate +86 and +9 until scaled +92 reaches 232, which bumps the state.
 */
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage8 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801099F8(CpuContext c, IMemory m) {
            // The memory interface is cast to PSMemory once, so every load and store below goes
            // through e.
            PSMemory e = (PSMemory) (object) m;
            uint spOnEntry = c.SP;
            // The 48-byte frame holds the caller's S0, S1, S2 and RA at offsets 32 to 44, and the
            // record handed to func_8002921C at offsets 16 to 27.
            c.SP = c.SP - 48;
            // Each Pgxp line mirrors the operation just performed into the tracker when
            // CpuTracking is on, using MIPS register numbers: 29 is SP, 17 is S1, 2 is V0, 3 is
            // V1, 31 is RA.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -48, c.SP, spOnEntry);
            e.WriteU32(c.SP + 36, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 36, c.S1);
            // S1 keeps the object pointer across calls, because callees are free to change A0;
            // every field offset below is relative to it.
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
            e.WriteU32(c.SP + 44, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 44, c.RA);
            e.WriteU32(c.SP + 40, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 40, c.S2);
            e.WriteU32(c.SP + 32, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 32, c.S0);
            c.V1 = e.ReadU32(c.S1 + 116);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 116, c.V1);
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // advance routes into the shared +4096 step near the end, and finish triggers the
            // closing func_80029720 call; leaving both false returns with neither.
            bool advance = false;
            bool finish = false;
            if (c.V1 != c.V0) {
                // The comparison is signed, so states of 2 or more advance, while 0 and any word
                // with the top bit set take the else branch.
                if ((int) (c.V1) > 0) {
                    advance = true;
                } else {
                    c.V0 = e.ReadU32(c.S1 + 100);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 100, c.V0);
                    uint angleIn = c.V0;
                    // This branch steps +100 by 16384, four times the 4096 step used on the
                    // advance path.
                    c.V0 = c.V0 + 16384;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 16384, c.V0, angleIn);
                    e.WriteU32(c.S1 + 100, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 100, c.V0);
                    c.RA = 2148571708;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // A0 has not changed since entry, so func_8010C7FC still receives the object
                    // pointer here.
                    func_8010C7FC(c, m);
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                    c.RA = 2148571716;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80027134(c, m);
                    c.V1 = 4294967295;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                    // A -1 from func_80027134 ends this step with func_80029720 and skips the +92
                    // check entirely.
                    if (c.V0 == c.V1) {
                        finish = true;
                    } else {
                        c.V0 = e.ReadU32(c.S1 + 92);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 92, c.V0);
                        // For negative values, adding 255 before the arithmetic shift makes it
                        // truncate toward zero like a signed divide by 256. For example, -1
                        // becomes 254 >> 8 = 0 rather than -1, while 59392 gives 232.
                        if ((int) (c.V0) < 0) {
                            uint heightIn = c.V0;
                            c.V0 = c.V0 + 255;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 255, c.V0, heightIn);
                        }
                        uint heightBiased = c.V0;
                        c.V0 = (uint) (((int) c.V0) >> 8);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, heightBiased);
                        uint heightShifted = c.V0;
                        c.V0 = (uint) (((int) c.V0) < 232 ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short) 232, c.V0, heightShifted);
                        // A scaled value of 232 or more resets the object. +86 becomes 64, +9
                        // becomes 8, and +92 is clamped to 57344, which is 224 after the same
                        // scaling. The state then goes up by one, so state 0 becomes 1 and the
                        // next call counts down from 64.
                        if (c.V0 == 0) {
                            c.V0 = 64;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            e.WriteU16(c.S1 + 86, (ushort) c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 86, c.V0);
                            c.V0 = 8;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            e.WriteU8(c.S1 + 9, (byte) c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 9, c.V0);
                            // The state is reread from memory because V1 now holds -1 rather than
                            // the value loaded at entry.
                            c.V0 = e.ReadU32(c.S1 + 116);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 116, c.V0);
                            uint zeroRegister = 0;
                            c.V1 = 57344;
                            if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 0, 57344, c.V1, zeroRegister);
                            e.WriteU32(c.S1 + 92, c.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 92, c.V1);
                            uint stateIn = c.V0;
                            c.V0 = c.V0 + 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, stateIn);
                            e.WriteU32(c.S1 + 116, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 116, c.V0);
                        } else {
                            c.V0 = 64;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            // Otherwise +86 cycles through 0 to 31 and +9 receives it divided by
                            // 4, so +9 steps 0 to 7 and holds each value for four calls; for
                            // example, 31 wraps to 0, and 12 gives 3.
                            c.V0 = e.ReadU16(c.S1 + 86);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 86, c.V0);
                            uint frameIn = c.V0;
                            c.V0 = c.V0 + 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, frameIn);
                            uint frameNext = c.V0;
                            c.V0 = c.V0 & 31;
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 31, c.V0, frameNext);
                            e.WriteU16(c.S1 + 86, (ushort) c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 86, c.V0);
                            uint frameMasked = c.V0;
                            c.V0 = c.V0 >> 2;
                            if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 2, c.V0, frameMasked);
                            e.WriteU8(c.S1 + 9, (byte) c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 9, c.V0);
                        }
                    }
                }
            } else {
                // In state 1, only the low 16 bits of the decremented +86 are tested, so a stored
                // 0 wraps to 65535 and keeps counting instead of firing.
                c.V0 = e.ReadU16(c.S1 + 86);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 86, c.V0);
                uint timerIn = c.V0;
                c.V0 = c.V0 - 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, timerIn);
                e.WriteU16(c.S1 + 86, (ushort) c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 86, c.V0);
                uint timerNext = c.V0;
                c.V0 = c.V0 & 65535;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 65535, c.V0, timerNext);
                // While the countdown is nonzero, nothing else happens this call; S0 is zeroed but
                // is restored from the frame on exit.
                if (c.V0 != 0) {
                    c.S0 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                } else {
                    c.S0 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                    // S2 supplies the constant 168 written to record offset +4, and V0 supplies
                    // the 6 written to byte +25, on every loop pass.
                    c.S2 = 168;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
                    c.V0 = 6;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // The loop runs exactly eight times with S0 from 0 to 7. Each pass rebuilds
                    // the record at SP+16..27 and passes its address to func_8002921C in A0.
                    while (true) {
                        Interrupts.Poll(c, m);
                        e.WriteU8(c.SP + 25, (byte) c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 25, c.V0);
                        c.V0 = 240;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        e.WriteU8(c.SP + 26, (byte) c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 26, c.V0);
                        uint counterForSign = c.S0;
                        // S0 >> 31 added to S0, then shifted right by 1, halves toward zero. With
                        // S0 in 0 to 7 the sign bit is 0, so byte +27 takes the values
                        // 0,0,1,1,2,2,3,3.
                        c.V0 = c.S0 >> 31;
                        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 16, 31, c.V0, counterForSign);
                        uint counterForSum = c.S0;
                        uint signBit = c.V0;
                        c.V0 = counterForSum + signBit;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, counterForSum, signBit);
                        uint roundedCounter = c.V0;
                        c.V0 = (uint) (((int) c.V0) >> 1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, roundedCounter);
                        e.WriteU32(c.SP + 20, c.S2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 20, c.S2);
                        e.WriteU8(c.SP + 27, (byte) c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 27, c.V0);
                        c.V0 = e.ReadU32(c.S1 + 88);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 88, c.V0);
                        // The +88 word is divided by 256 toward zero with the same 255 bias and
                        // stored as a full word at SP+16.
                        if ((int) (c.V0) < 0) {
                            uint xIn = c.V0;
                            c.V0 = c.V0 + 255;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 255, c.V0, xIn);
                        }
                        uint xBiased = c.V0;
                        c.V0 = (uint) (((int) c.V0) >> 8);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, xBiased);
                        e.WriteU32(c.SP + 16, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
                        c.V0 = e.ReadU32(c.S1 + 92);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 92, c.V0);
                        uint spForArgument = c.SP;
                        // +92 is divided by 512 toward zero using a 511 bias, and only its low
                        // byte is stored at SP+24; for example, 57344 gives 112.
                        if ((int) (c.V0) < 0) {
                            uint yIn = c.V0;
                            c.V0 = c.V0 + 511;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 511, c.V0, yIn);
                        }
                        uint yBiased = c.V0;
                        c.V0 = (uint) (((int) c.V0) >> 9);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 9, c.V0, yBiased);
                        e.WriteU8(c.SP + 24, (byte) c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 24, c.V0);
                        c.A0 = c.SP + 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, spForArgument);
                        c.RA = 2148571964;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_8002921C(c, m);
                        uint counterIn = c.S0;
                        c.S0 = c.S0 + 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, counterIn);
                        uint counterNext = c.S0;
                        c.V0 = (uint) (((int) c.S0) < 8 ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, 8, c.V0, counterNext);
                        // The loop exits once S0 reaches 8.
                        if (c.V0 == 0) break;
                        // V0 is reloaded with 6 because the comparison overwrote it, and the loop
                        // top stores V0 as byte +25.
                        c.V0 = 6;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                    c.V0 = 6;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                    c.RA = 2148571988;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // func_80029720 is called after the burst, and it may be called again in the
                    // same step if finish is set on the advance path below.
                    CastlevaniaChronicles_main.func_80029720(c, m);
                    advance = true;
                }
            }
            if (advance) {
                // This shared step adds 4096 to +100, then calls func_8010C7FC and func_80027134
                // with the object pointer, in the same order as the non-positive branch.
                c.V0 = e.ReadU32(c.S1 + 100);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 100, c.V0);
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                uint angleStepIn = c.V0;
                c.V0 = c.V0 + 4096;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 4096, c.V0, angleStepIn);
                e.WriteU32(c.S1 + 100, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 100, c.V0);
                c.RA = 2148572008;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_8010C7FC(c, m);
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                c.RA = 2148572016;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80027134(c, m);
                c.V1 = 4294967295;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                // finish defaults to true, so a -1 result finishes directly; otherwise it is
                // cleared unless the decremented +86 reaches zero, with 0 wrapping to 65535 as in
                // the state-1 countdown.
                finish = true;
                if (c.V0 != c.V1) {
                    c.V0 = e.ReadU16(c.S1 + 86);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 86, c.V0);
                    uint countdownIn = c.V0;
                    c.V0 = c.V0 - 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, countdownIn);
                    e.WriteU16(c.S1 + 86, (ushort) c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 86, c.V0);
                    uint countdownNext = c.V0;
                    c.V0 = c.V0 & 65535;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 65535, c.V0, countdownNext);
                    if (c.V0 != 0) finish = false;
                }
            }
            if (finish) {
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                c.RA = 2148572064;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80029720(c, m);
            }
            // The saved registers are reloaded from the frame before SP is raised by 48, so the
            // loads still address this frame.
            c.RA = e.ReadU32(c.SP + 44);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 44, c.RA);
            c.S2 = e.ReadU32(c.SP + 40);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 40, c.S2);
            c.S1 = e.ReadU32(c.SP + 36);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 36, c.S1);
            c.S0 = e.ReadU32(c.SP + 32);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 32, c.S0);
            uint spBeforeRestore = c.SP;
            c.SP = c.SP + 48;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 48, c.SP, spBeforeRestore);
        }
    }
}
