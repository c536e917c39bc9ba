/*
 * Performs one update step driven by a signed 16-bit mode value in emulated memory, and mirrors
 * each register and memory step into PgxpCpu whenever Pgxp.CpuTracking is set. Modes 0x11, 0x13
 * and 0x15 select a fadeLimit of 0x4000, and modes 0x10, 0x12 and 0x14 select 0x1000. Any other
 * mode skips straight to storing byte 0xF. With a limit set, a word counter gates 32 calls of
 * func_8001CC04; the first of those also rescales two signed words, and the call after the 32nd
 * clears both the mode and the counter. Every path then runs the same chain of five calls, mostly
 * with the caller's A0 kept in S0, and increments a word before returning.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage7 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801018D4(CpuContext c, IMemory m) {
            // tp keeps a register's previous value for the PgxpCpu mirror calls.
            var mem = (PSMemory)m;
            uint tp = c.SP;
            // fadeLimit stays 0 when the mode matches none of the six values, and that selects the
            // direct byte-write path.
            uint fadeLimit = 0;
            bool fadeStepped = false;
            // Reserves a 24-byte frame, with S0 at SP+16 and RA at SP+20. S0 then holds the
            // incoming A0 so that later calls can receive the same first argument.
            c.SP -= 24; if (Pgxp.CpuTracking) { PgxpCpu.Addi(29,29,-24, c.SP, tp); }
            mem.WriteU32(c.SP + 16, c.S0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP+16, c.S0); }
            c.S0 = c.A0; if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, c.S0); }
            c.V0 = 0x80060000; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            // The halfword at 0x80060000 - 0x6D82 is sign-extended, so stored values above 0x7FFF
            // compare as negative and match no case.
            c.V1 = unchecked((uint)(int)(short)mem.ReadU16(c.V0 - 0x6D82)); if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.V0 - 0x6D82, c.V1); }
            c.V0 = 0x11; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            bool isMode17 = c.V1 == c.V0;
            mem.WriteU32(c.SP + 20, c.RA); if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP+20, c.RA); }
            if (isMode17) {
                fadeLimit = 0x4000;
            } else {
                c.V0 = 0x13; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                bool isMode19 = c.V1 == c.V0;
                c.V0 = 0x15; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                if (isMode19) {
                    fadeLimit = 0x4000;
                } else {
                    bool isMode21 = c.V1 == c.V0;
                    c.V0 = 0x10; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    if (isMode21) {
                        fadeLimit = 0x4000;
                    } else {
                        bool isMode16 = c.V1 == c.V0;
                        c.V0 = 0x12; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        if (isMode16) {
                            fadeLimit = 0x1000;
                        } else {
                            bool isMode18 = c.V1 == c.V0;
                            c.V0 = 0x14; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                            if (isMode18) {
                                fadeLimit = 0x1000;
                            } else {
                                bool isMode20 = c.V1 == c.V0;
                                // V1 becomes the base for the final byte write. In the matched
                                // cases the limit block overwrites it before use.
                                c.V1 = 0x80060000; if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                                if (isMode20) {
                                    fadeLimit = 0x1000;
                                } else {
                                    // Only the no-match case sets V0 to 0xF, which is the byte
                                    // stored after this chain.
                                    c.V0 = 0xF; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                                }
                            }
                        }
                    }
                }
            }
            if (fadeLimit != 0) {
                c.V0 = 0x80110000; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                { uint address = c.V0 + 0x7494; c.V0 = mem.ReadU32(address); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, address, c.V0); } }
                bool counterRunning = c.V0 != 0;
                c.A0 = 0x80110000; if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                if (!counterRunning) {
                    c.V0 = 0x80060000; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    // The words at base and base+4 are divided by 2048, rounding toward zero.
                    // Adding 2047 to negatives before the arithmetic shift makes -1 give 0 rather
                    // than -1, and -4096 give -2. Each result is truncated to 16 bits and stored
                    // at base+52 and base+54.
                    c.V1 = mem.ReadU32(c.V0 - 0x57F8); if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V0 - 0x57F8, c.V1); }
                    bool negativeX = (c.V1 & 0x80000000) != 0;
                    tp = c.V0;
                    c.A1 = c.V0 - 0x57F8; if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 2, -22520, c.A1, tp); }
                    if (negativeX) {
                        tp = c.V1;
                        c.V1 = c.V1 + 2047; if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 2047, c.V1, tp); }
                    }
                    c.A0 = mem.ReadU32(c.A1 + 4); if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A1 + 4, c.A0); }
                    tp = c.V1;
                    c.V0 = (uint)((int)c.V1 >> 11); if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 3, 11, c.V0, tp); }
                    bool negativeY = (c.A0 & 0x80000000) != 0;
                    mem.WriteU16(c.A1 + 52, unchecked((ushort)c.V0)); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A1 + 52, c.V0); }
                    if (negativeY) {
                        tp = c.A0;
                        c.A0 = c.A0 + 2047; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 2047, c.A0, tp); }
                    }
                    tp = c.A0;
                    c.V0 = (uint)((int)c.A0 >> 11); if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 4, 11, c.V0, tp); }
                    mem.WriteU16(c.A1 + 54, unchecked((ushort)c.V0)); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A1 + 54, c.V0); }
                    // A0 held the second word, so the counter base must be reloaded.
                    c.A0 = 0x80110000; if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                }
                // Post-increments the counter and tests its old value as signed. Old values 0 to
                // 31 run a step, so a run gives 32 steps; the next call sees 32 and ends the run.
                c.V0 = mem.ReadU32(c.A0 + 0x7494); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0 + 0x7494, c.V0); }
                c.V1 = c.V0; if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 2, c.V1); }
                tp = c.V0;
                c.V0 = c.V0 + 1; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 1, c.V0, tp); }
                tp = c.V1;
                c.V1 = (uint)(((int)c.V1 < 32) ? 1 : 0); if (Pgxp.CpuTracking) { PgxpCpu.Slti(3, 3, 32, c.V1, tp); }
                mem.WriteU32(c.A0 + 0x7494, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0 + 0x7494, c.V0); }
                if (c.V1 != 0) {
                    c.A0 = 0x80060000; if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                    tp = c.A0;
                    c.A0 = c.A0 - 0x57F8; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, -22520, c.A0, tp); }
                    // func_8001CC04 receives the base address in A0 and the limit in A1. RA takes
                    // one of two return addresses by limit, and fadeLimit can only be 0x4000 or
                    // 0x1000 at this point.
                    c.A1 = fadeLimit; if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                    c.RA = fadeLimit == 0x4000 ? 0x80101980u : 0x80101A30u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    CastlevaniaChronicles_main.func_8001CC04(c, m);
                    c.A0 = c.S0; if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                    // fadeStepped skips the byte write below. The byte is therefore written only
                    // when a run ends or the mode matched nothing.
                    fadeStepped = true;
                } else {
                    c.V0 = 0x80060000; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    c.V1 = 0x80060000; if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                    // Ending a run zeroes both the mode halfword and the counter, so the next call
                    // finds mode 0 and takes the no-match path unless the halfword is changed in
                    // between.
                    mem.WriteU16(c.V0 - 0x6D82, unchecked((ushort)(0))); if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.V0 - 0x6D82, 0); }
                    c.V0 = 0xF; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    mem.WriteU32(c.A0 + 0x7494, 0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.A0 + 0x7494, 0); }
                }
            }
            if (!fadeStepped) {
                // V1 and V0 always hold 0x80060000 and 0xF here, set either by the no-match branch
                // or by the run-end branch.
                mem.WriteU8(c.V1 - 0x6D7A, unchecked((byte)c.V0)); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V1 - 0x6D7A, c.V0); }
                c.A0 = c.S0; if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
            }
            // This tail runs on every path. func_8001E0F0 gets S0 and -1, and func_80022118 gets
            // S0. func_80017CE0 is called without A0 being reloaded. The routine at 0x80101840 is
            // reached through Dispatcher.Call by address, and func_8001771C gets S0 and 16.
            c.A1 = unchecked((uint)(-1)); if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
            c.RA = 0x80101A64; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            CastlevaniaChronicles_main.func_8001E0F0(c, m);
            c.A0 = c.S0; if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
            c.RA = 0x80101A6C; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            CastlevaniaChronicles_main.func_80022118(c, m);
            c.RA = 0x80101A74; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            CastlevaniaChronicles_main.func_80017CE0(c, m);
            c.A0 = c.S0; if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
            c.RA = 0x80101A7C; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            Dispatcher.Call(c, m, 0x80101840);
            c.A0 = c.S0; if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
            c.A1 = 16; if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
            c.RA = 0x80101A88; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            CastlevaniaChronicles_main.func_8001771C(c, m);
            c.V1 = 0x80060000; if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            // Increments the word at 0x80060000 - 0x6D08 once per call, wrapping at 32 bits, and
            // leaves the new value in V0.
            c.V0 = mem.ReadU32(c.V1 - 0x6D08); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1 - 0x6D08, c.V0); }
            c.RA = mem.ReadU32(c.SP + 20); if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP+20, c.RA); }
            c.S0 = mem.ReadU32(c.SP + 16); if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP+16, c.S0); }
            tp = c.V0;
            c.V0 = c.V0 + 1; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 1, c.V0, tp); }
            mem.WriteU32(c.V1 - 0x6D08, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1 - 0x6D08, c.V0); }
            tp = c.SP;
            // Releases the 24-byte frame. RA and S0 were reloaded above, so the caller sees both
            // unchanged.
            c.SP += 24; if (Pgxp.CpuTracking) { PgxpCpu.Addi(29,29,24, c.SP, tp); }
            return;
        }
    }
}
