/*
 * Advances one record, whose address arrives in A0, by one step. It first adds the words at +96
 * and +100 to the words at +88 and +92, then acts on the mode word at +116. In mode 0 it cycles a
 * 16-bit counter at +86, divides both position words by 2048 and passes them to func_80028780. A
 * nonzero result reseeds the counter and both velocity words from three func_80014754 results and
 * sets the mode to 1. In mode 1 it adds 16 to the +100 word each call and counts +86 down, passing
 * the record to func_80029498 at zero; other modes get only the position step.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage3 {
        /// <summary>
        /// Uses and clobbers the shared CpuContext registers, with arguments in A0 and the call
        /// result read back from V0. Each PgxpCpu call beside an operation mirrors that same
        /// operation to the tracker only while Pgxp.CpuTracking is set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010914C(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            // Opens a 24-byte frame and saves S0 and RA at SP+16 and SP+20, because the calls
            // below overwrite RA and S0 must hold the record pointer across them; the epilogue
            // restores both and must stay symmetric with this.
            uint __sp_prev = c.SP;
            c.SP -= 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-24), c.SP, __sp_prev);
            mem.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            mem.WriteU32(c.SP + 20u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20u, c.RA);
            // Adds the +96 word to the +88 word and stores the result back, wrapping as 32-bit
            // unsigned.
            c.V0 = mem.ReadU32(c.S0 + 88u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 88u, c.V0);
            c.V1 = mem.ReadU32(c.S0 + 96u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 96u, c.V1);
            uint __v0_prev = c.V0;
            uint __v1_prev = c.V1;
            c.V0 = __v0_prev + __v1_prev;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __v0_prev, __v1_prev);
            mem.WriteU32(c.S0 + 88u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 88u, c.V0);
            // The sum for +92 is computed before the mode test, but each branch does its own store
            // to +92.
            c.V0 = mem.ReadU32(c.S0 + 92u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 92u, c.V0);
            c.V1 = mem.ReadU32(c.S0 + 100u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 100u, c.V1);
            c.A0 = mem.ReadU32(c.S0 + 116u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 116u, c.A0);
            uint __v0_prev2 = c.V0;
            uint __v1_prev2 = c.V1;
            c.V0 = __v0_prev2 + __v1_prev2;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __v0_prev2, __v1_prev2);
            // Mode 0 is taken when the word at +116 is zero.
            if (c.A0 == 0) {
                mem.WriteU32(c.S0 + 92u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 92u, c.V0);

                // Increments the counter at +86, keeping only 16 bits, so 0xFFFF wraps to 0.
                c.V0 = mem.ReadU16(c.S0 + 86u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 86u, c.V0);
                uint __v0_prev3 = c.V0;
                c.V0 += 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, __v0_prev3);
                mem.WriteU16(c.S0 + 86u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 86u, c.V0);
                uint __v0_5 = c.V0;
                c.V0 = (uint)((c.V0 & 65535u));
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 65535, c.V0, __v0_5);
                uint __v0_6 = c.V0;
                // The masked value is non-negative, so this is a plain unsigned test against 17.
                c.V0 = (uint)(((int)c.V0 < 17u) ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 17, c.V0, __v0_6);
                if (c.V0 != 0) {
                    c.V0 = 12u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                else {
                    // Only when the counter has reached 17 or more is it reset to 12, so a counter
                    // at 16 goes to 17 and then becomes 12 on this same call.
                    c.V0 = 12u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    mem.WriteU16(c.S0 + 86u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 86u, c.V0);
                }
                // Divides x by 2048 with truncation toward zero: a negative value gets 2047 added
                // before the arithmetic shift by 11. For example, -1 gives 0 rather than -1, and
                // -4096 becomes -2049, which gives -2.
                c.A0 = mem.ReadU32(c.S0 + 88u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 88u, c.A0);
                if (((int)(c.A0)) < 0) {
                    uint __a0_prev = c.A0;
                    c.A0 += 2047;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 2047, c.A0, __a0_prev);
                }
                c.A1 = mem.ReadU32(c.S0 + 92u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 92u, c.A1);
                // Same rounding for y, which goes into A1. The x shift runs in both arms, so the
                // order of the two shifts does not change the results.
                if (((int)(c.A1)) >= 0) {
                    uint __a0_prev_0 = c.A0;
                    c.A0 = (uint)(((int)c.A0) >> (0x0b & 0x1F));
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 11, c.A0, __a0_prev_0);
                }
                else {
                    uint __a0_prev_1 = c.A0;
                    c.A0 = (uint)(((int)c.A0) >> (0x0b & 0x1F));
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 11, c.A0, __a0_prev_1);
                    uint __a1_prev = c.A1;
                    c.A1 += 2047;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 2047, c.A1, __a1_prev);
                }
                uint __a1_prev_2 = c.A1;
                c.A1 = (uint)(((int)c.A1) >> (0x0b & 0x1F));
                if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 11, c.A1, __a1_prev_2);
                // RA is set to the return address value before each call, in case the callee saves
                // or reads it.
                c.RA = 0x801091F0;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80028780(c, m);
                // A zero result from func_80028780 leaves the mode, counter and velocities
                // unchanged.
                if (c.V0 != 0) {
                    c.RA = 0x80109200;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // (r & 15) + 12 puts the counter in the range 12 to 27.
                    CastlevaniaChronicles_main.func_80014754(c, m);
                    uint __v0_prev4 = c.V0;
                    c.V0 = (uint)((c.V0 & 15u));
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 15, c.V0, __v0_prev4);
                    uint __v0_prev5 = c.V0;
                    c.V0 += 12u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 12, c.V0, __v0_prev5);
                    mem.WriteU16(c.S0 + 86u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 86u, c.V0);
                    c.RA = 0x80109210;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // (r & 511) - 256 gives a +96 value from -256 to 255.
                    CastlevaniaChronicles_main.func_80014754(c, m);
                    uint __v0_prev6 = c.V0;
                    c.V0 = (uint)((c.V0 & 511u));
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 511, c.V0, __v0_prev6);
                    uint __v0_prev7 = c.V0;
                    c.V0 -= 256;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -256, c.V0, __v0_prev7);
                    mem.WriteU32(c.S0 + 96u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 96u, c.V0);
                    c.RA = 0x80109220;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // (r & 15) - 256 gives a +100 value from -256 to -241. The mode word is read
                    // into V1 here and incremented below, so a mode of 0 becomes 1.
                    CastlevaniaChronicles_main.func_80014754(c, m);
                    uint __v0_prev8 = c.V0;
                    c.V0 = (uint)((c.V0 & 15u));
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 15, c.V0, __v0_prev8);
                    c.V1 = mem.ReadU32(c.S0 + 116u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 116u, c.V1);
                    uint __v0_prev9 = c.V0;
                    c.V0 -= 256;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -256, c.V0, __v0_prev9);
                    mem.WriteU32(c.S0 + 100u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 100u, c.V0);
                    uint __v1_prev3 = c.V1;
                    c.V1 += 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 1, c.V1, __v1_prev3);
                    mem.WriteU32(c.S0 + 116u, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 116u, c.V1);
                }
            } else {
                // For any nonzero mode the y sum is stored; only mode 1 does more.
                mem.WriteU32(c.S0 + 92u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 92u, c.V0);
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // Adds 16 to the +100 word on every mode-1 call, and decrements the counter at
                // +86.
                if (c.A0 == c.V0) {
                    c.V0 = mem.ReadU32(c.S0 + 100u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 100u, c.V0);
                    c.V1 = mem.ReadU16(c.S0 + 86u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 86u, c.V1);
                    uint __v0_prev10 = c.V0;
                    c.V0 += 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 16, c.V0, __v0_prev10);
                    uint __v1_prev4 = c.V1;
                    c.V1 -= 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -1, c.V1, __v1_prev4);
                    mem.WriteU16(c.S0 + 86u, (ushort)c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S0 + 86u, c.V1);
                    uint __v1_5 = c.V1;
                    c.V1 = (uint)((c.V1 & 65535u));
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 65535, c.V1, __v1_5);
                    // The stored counter is 16 bits, so a counter of 0 becomes 0xFFFF instead of
                    // reaching zero. The +100 word is written in both arms so that the new value
                    // lands before func_80029498 runs.
                    if (c.V1 != 0) {
                        mem.WriteU32(c.S0 + 100u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 100u, c.V0);
                    }
                    else {
                        mem.WriteU32(c.S0 + 100u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 100u, c.V0);
                        // When the countdown reaches zero, the record pointer is passed to
                        // func_80029498 in A0.
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                        c.RA = 0x80109264;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_80029498(c, m);
                    }
                }
            }
            // Restores RA and S0 and releases the frame, on every path.
            c.RA = mem.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20u, c.RA);
            c.S0 = mem.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            uint __sp_0_prev = c.SP;
            c.SP += 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, __sp_0_prev);

            return;
        }
    }
}
