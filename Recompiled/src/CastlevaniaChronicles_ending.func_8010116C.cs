/*
 * Runs one update of an object whose pointer arrives in A0. A word read from 0x800592F8 gates the
 * update: below 640 nothing happens, exactly 640 sets up the object and calls func_80015C88, and
 * above 640 the byte at offset 5 of the object picks one of two counted-down phases. When a
 * counter lands on a multiple of 8, a phase places one or two entries into an 80-record table of
 * 48-byte records at 0x80112BC0. Each placement runs PrepareSpawn, then FindFreeSlot, then
 * FillSlot, and they pass the object pointer in S0 and the results in A0, A1, A2 and V0 from one
 * to the next, so that order must hold.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;

namespace Recompiled { 
    public static partial class CastlevaniaChronicles_ending {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010116C(CpuContext c, IMemory m) {
            // The cast requires the IMemory passed in to be a PSMemory; any other implementation
            // throws InvalidCastException here.
            PSMemory e = (PSMemory) (m);
            c.V0 = 0x80060000;
            // Each Pgxp call mirrors the operation just before it, using MIPS register numbers (2
            // = V0, 3 = V1, 4 = A0, 5 = A1, 16 = S0, 29 = SP, 31 = RA), and only when CPU tracking
            // is on.
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // 0x80060000 - 27912 = 0x800592F8; this global word stays in V1 and is compared
            // against 640 here and again in Step_8010116C.
            c.V1 = e.ReadU32((uint)(c.V0 - (int)(short)(27912)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.V0 - (int)(short)(27912)), c.V1);
            uint old = c.SP;
            c.SP = c.SP - 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-24), c.SP, old);
            // S0 is saved before it is overwritten because every helper below reads the object
            // through S0; the saved value is restored before returning.
            e.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            old = c.V1;
            // The comparison is signed, so a negative global also skips all work.
            c.V0 = (uint)(((int)c.V1 < 640) ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)640, c.V0, old);
            if (c.V0 != 0)
            {
                // RA is saved on both paths so the shared epilogue can reload it after
                // Step_8010116C's calls have overwritten it.
                e.WriteU32(c.SP + 20, c.RA);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);
            }
            else
            {
                e.WriteU32(c.SP + 20, c.RA);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);
                Step_8010116C(c, m, e);
            }
            c.RA = e.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20, c.RA);
            c.S0 = e.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            old = c.SP;
            c.SP = c.SP + 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, old);
        }

        /// <summary>
        /// Distinguishes the setup case from the running case. When the global equals 640 it writes
        /// the object's initial state: 5 at +140, 48 at +116, 0 at +132, halfword 0 at +84, 80 at
        /// +124, and bit 128 set in +172. It then calls func_80015C88 with A0 = 0. When the global
        /// is above 640, the byte at +5 selects the phase: 0 runs StepPhase0 and anything else runs
        /// StepPhase1.
        /// </summary>
        private static void Step_8010116C(CpuContext c, IMemory m, PSMemory e) {
            uint old;
            c.V0 = 640;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 != c.V0)
            {
                c.A0 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            }
            else
            {
                c.A0 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                c.V0 = 5;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                e.WriteU32(c.S0 + 140, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 140, c.V0);
                c.V0 = 48;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                e.WriteU32(c.S0 + 116, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 116, c.V0);
                c.V0 = e.ReadU32(c.S0 + 172);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 172, c.V0);
                c.V1 = 80;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                // The counters written here drive StepPhase0: +116 starts at 48 and +124 starts at
                // 80.
                e.WriteU32(c.S0 + 132, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 132, 0);
                e.WriteU16(c.S0 + 84, (ushort)0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 84, 0);
                e.WriteU32(c.S0 + 124, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 124, c.V1);
                old = c.V0;
                // Only bit 128 is added to +172; the other bits read at +172 are kept.
                c.V0 = c.V0 | (uint)(128);
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)128, c.V0, old);
                e.WriteU32(c.S0 + 172, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 172, c.V0);
                // RA is loaded before each call so the callee sees the return address it expects.
                c.RA = 0x801011C8;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80015C88(c, m);
                return;
            }
            c.V0 = e.ReadU8(c.S0 + 5);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            if (c.V0 == 0)
            {
                StepPhase0_8010116C(c, m, e);
            }
            else
            {
                StepPhase1_8010116C(c, m, e);
            }
        }

        /// <summary>
        /// Runs two independent countdowns per call. The first counts +116 down while it is
        /// positive; the first call after setup stores 47 (48 - 1), and each stored value that is a
        /// multiple of 8 (40, 32, 24, 16, 8, 0) places an entry at base (52224, 24576). Reaching 8
        /// also adds 1 to the halfword at +84.
        /// </summary>
        private static void StepPhase0_8010116C(CpuContext c, IMemory m, PSMemory e) {
            uint old;
            c.V1 = e.ReadU32(c.S0 + 116);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 116, c.V1);
            // A counter that is already zero or negative is neither stored nor checked for a
            // multiple of 8; its decremented copy only stays in V1.
            if ((int)c.V1 <= 0)
            {
                old = c.V1;
                c.V1 = c.V1 - (uint)(1);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)(-1), c.V1, old);
            }
            else
            {
                old = c.V1;
                c.V1 = c.V1 - (uint)(1);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)(-1), c.V1, old);
                c.V0 = 8;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.V1 != c.V0)
                {
                    e.WriteU32(c.S0 + 116, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 116, c.V1);
                }
                else
                {
                    e.WriteU32(c.S0 + 116, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 116, c.V1);
                    c.V0 = e.ReadU16(c.S0 + 84);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 84, c.V0);
                    old = c.V0;
                    c.V0 = c.V0 + (uint)(1);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, old);
                    // WriteU16 keeps the low 16 bits, so the halfword wraps from 65535 to 0.
                    e.WriteU16(c.S0 + 84, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 84, c.V0);
                }
                // The counter is read back from memory after the store, so the multiple-of-8 test
                // uses the new value.
                c.V0 = e.ReadU32(c.S0 + 116);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 116, c.V0);
                old = c.V0;
                c.V0 = c.V0 & (uint)(7);
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)7, c.V0, old);
                if (c.V0 != 0)
                {
                    c.V0 = 52224;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, (ushort)52224, c.V0, 0);
                }
                else
                {
                    PrepareSpawn_8010116C(c, m, e, 52224, 24576, 3, 2, 2, 0x80101230, 0x8010124C);
                    FindFreeSlot_8010116C(c, m, e);
                    // FindFreeSlot leaves A1 and V0 both at uint.MaxValue only when no record is
                    // free; a found index (0..79) never equals V0.
                    if (c.A1 == c.V0)
                    {
                        c.V0 = 0x80110000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    }
                    else
                    {
                        FillSlot_8010116C(c, m, e, 64, 0x801012C8);
                    }
                }
            }
            // The second countdown at +124 starts at 80 and runs on every call, whatever happened
            // to +116.
            c.V0 = e.ReadU32(c.S0 + 124);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 124, c.V0);
            if ((int)c.V0 <= 0)
            {
                old = c.V0;
                c.V0 = c.V0 - (uint)(1);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-1), c.V0, old);
            }
            else
            {
                old = c.V0;
                c.V0 = c.V0 - (uint)(1);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-1), c.V0, old);
                e.WriteU32(c.S0 + 124, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 124, c.V0);
            }
            c.V1 = e.ReadU32(c.S0 + 124);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 124, c.V1);
            old = c.V1;
            c.V0 = (uint)(((int)c.V1 < 49) ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)49, c.V0, old);
            // When +124 reaches 0, the byte at +5 is set to 1 so the next call runs StepPhase1.
            // That call finds 12 stored at +100 and a 192 count at +86. No entry is placed on this
            // call.
            if (c.V1 == 0)
            {
                c.V0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                e.WriteU8(c.S0 + 5, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 5, c.V0);
                c.V0 = 12;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                e.WriteU32(c.S0 + 100, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 100, c.V0);
                c.V0 = 192;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                e.WriteU16(c.S0 + 86, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 86, c.V0);
                return;
            }
            // V0 is 0 when the counter is 49 or more, so placements start only once +124 falls to
            // 48. From 80, entries are placed at 48, 40, 32, 24, 16 and 8.
            if (c.V0 == 0)
            {
                c.V0 = 8;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                return;
            }
            c.V0 = 8;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // Reaching 8 adds 1 to the halfword at +84, the same step the first countdown takes.
            if (c.V1 == c.V0)
            {
                c.V0 = e.ReadU16(c.S0 + 84);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 84, c.V0);
                old = c.V0;
                c.V0 = c.V0 + (uint)(1);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, old);
                e.WriteU16(c.S0 + 84, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 84, c.V0);
            }
            c.V0 = e.ReadU32(c.S0 + 124);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 124, c.V0);
            old = c.V0;
            c.V0 = c.V0 & (uint)(7);
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)7, c.V0, old);
            if (c.V0 != 0)
            {
                c.V0 = 53248;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, (ushort)53248, c.V0, 0);
                return;
            }
            PrepareSpawn_8010116C(c, m, e, 53248, 25856, 3, 2, 2, 0x8010134C, 0x80101368);
            FindFreeSlot_8010116C(c, m, e);
            if (c.A1 == c.V0)
            {
                c.V0 = 0x80110000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                return;
            }
            FillSlot_8010116C(c, m, e, 64, 0x80101574);
        }

        /// <summary>
        /// The second phase. Once the signed word at +92 reaches 26624, it passes the object to
        /// func_80029720 and does nothing else. Until then it counts the halfword at +86 down from
        /// 192, and on each stored value that is a multiple of 8 (184, 176, … 0) it tries to place
        /// two entries.
        /// </summary>
        private static void StepPhase1_8010116C(CpuContext c, IMemory m, PSMemory e) {
            uint old;
            c.V0 = e.ReadU32(c.S0 + 92);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 92, c.V0);
            old = c.V0;
            c.V0 = (uint)(((int)c.V0 < 26624) ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)26624, c.V0, old);
            if (c.V0 == 0)
            {
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                c.RA = 0x801013F8;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80029720(c, m);
                return;
            }
            c.V0 = e.ReadU16(c.S0 + 86);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 86, c.V0);
            // ReadU16 zero-extends, so a count of 0 stays 0 and is never stored again; only V0
            // becomes uint.MaxValue.
            if (c.V0 == 0)
            {
                old = c.V0;
                c.V0 = c.V0 - (uint)(1);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-1), c.V0, old);
                return;
            }
            old = c.V0;
            c.V0 = c.V0 - (uint)(1);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-1), c.V0, old);
            e.WriteU16(c.S0 + 86, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 86, c.V0);
            old = c.V0;
            c.V0 = c.V0 & (uint)(7);
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)7, c.V0, old);
            if (c.V0 != 0)
            {
                c.V0 = 46848;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, (ushort)46848, c.V0, 0);
                return;
            }
            PrepareSpawn_8010116C(c, m, e, 46848, 26624, 7, 3, 1, 0x80101430, 0x8010144C);
            FindFreeSlot_8010116C(c, m, e);
            if (c.A1 == c.V0)
            {
                c.V0 = 0x80110000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
            else
            {
                FillSlot_8010116C(c, m, e, 80, 0x801014C8);
            }
            // The second placement runs whether or not the first one found a free record.
            PrepareSpawn_8010116C(c, m, e, 52224, 26112, 7, 3, 1, 0x801014DC, 0x801014F8);
            FindFreeSlot_8010116C(c, m, e);
            if (c.A1 == c.V0)
            {
                c.V0 = 0x80110000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                return;
            }
            FillSlot_8010116C(c, m, e, 80, 0x80101574);
        }

        /// <summary>
        /// Stores the base position x at +148 and y at +156, then derives an offset position from
        /// two results of func_80014754. For x, the result is masked with xMask, xBias is
        /// subtracted, the difference is shifted left by 8 and added to x, and the sum goes to
        /// +152. For y, the result is masked with 3, yBias is subtracted, and the shifted
        /// difference plus y goes to +160. Finally it loads the arguments FindFreeSlot needs.
        /// </summary>
        private static void PrepareSpawn_8010116C(CpuContext c, IMemory m, PSMemory e, uint x, uint y, uint xMask, int xBias, int yBias, uint firstReturn, uint secondReturn) {
            uint old;
            uint lhs;
            uint rhs;
            c.V0 = x;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, (ushort)x, c.V0, 0);
            e.WriteU32(c.S0 + 148, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 148, c.V0);
            c.V0 = y;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            e.WriteU32(c.S0 + 156, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 156, c.V0);
            c.RA = firstReturn;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Only the low bits of V0 after this call are used, through the AND with xMask.
            CastlevaniaChronicles_main.func_80014754(c, m);
            old = c.V0;
            c.V0 = c.V0 & xMask;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)xMask, c.V0, old);
            old = c.V0;
            // For example, with xMask 3 and xBias 2, (result & 3) - 2 is in -2..1, which becomes
            // -512..256 after the shift. With x = 52224 this stores 51712..52480 at +152.
            c.V1 = c.V0 - (uint)xBias;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)(-xBias), c.V1, old);
            // x is reloaded from +148 because V0 was overwritten by the call's result.
            c.V0 = e.ReadU32(c.S0 + 148);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 148, c.V0);
            old = c.V1;
            c.V1 = c.V1 << 8;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 8, c.V1, old);
            lhs = c.V0;
            rhs = c.V1;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
            e.WriteU32(c.S0 + 152, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 152, c.V0);
            c.RA = secondReturn;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80014754(c, m);
            old = c.V0;
            c.V0 = c.V0 & (uint)(3);
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)3, c.V0, old);
            old = c.V0;
            // With yBias 1, (result & 3) - 1 is in -1..2, which gives -256..512 after the shift.
            // With yBias 2 it is -2..1, which gives -512..256.
            c.V1 = c.V0 - (uint)yBias;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)(-yBias), c.V1, old);
            // A1, A2 and A0 are set after the second call so that call cannot change them. They
            // are the start index 0, the free marker 255 and the table base 0x80112BC0 (0x80110000
            // + 11200).
            c.A1 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            c.A2 = 255;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.V0 = 0x80110000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            old = c.V0;
            c.A0 = c.V0 + (uint)(11200);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, (short)11200, c.A0, old);
            c.V0 = e.ReadU32(c.S0 + 156);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 156, c.V0);
            old = c.V1;
            c.V1 = c.V1 << 8;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 8, c.V1, old);
            lhs = c.V0;
            rhs = c.V1;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
            e.WriteU32(c.S0 + 160, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 160, c.V0);
        }

        /// <summary>
        /// Scans the table from the record at A0, whose index is in A1, for a record whose first
        /// byte equals A2. On a hit it returns with A1 = index and V0 = uint.MaxValue. After 80
        /// records with no hit, A1 and V0 are both uint.MaxValue, which is how callers detect a
        /// full table.
        /// </summary>
        private static void FindFreeSlot_8010116C(CpuContext c, IMemory m, PSMemory e) {
            uint old;
            while (true)
            {
                // Interrupts are polled on every pass, so pending interrupts are serviced while
                // the scan runs.
                Interrupts.Poll(c, m);
                c.V0 = e.ReadU8(c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                if (c.V0 == c.A2)
                {
                    c.V0 = uint.MaxValue;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    return;
                }
                c.V0 = uint.MaxValue;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                old = c.A1;
                c.A1 = c.A1 + (uint)(1);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)1, c.A1, old);
                old = c.A1;
                // The bound is a signed compare, so the scan stops once A1 reaches 80 and does not
                // advance A0 on that pass.
                c.V0 = (uint)(((int)c.A1 < 80) ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, (short)80, c.V0, old);
                if (c.V0 == 0)
                {
                    break;
                }
                old = c.A0;
                c.A0 = c.A0 + (uint)(48);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)48, c.A0, old);
            }
            // After a failed scan A0 points one record past the last record checked; no caller
            // reads it.
            old = c.A0;
            c.A0 = c.A0 + (uint)(48);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)48, c.A0, old);
            c.A1 = uint.MaxValue;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.V0 = uint.MaxValue;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }

        /// <summary>
        /// Writes value into the first byte of record A1. The address is computed as ((A1 &lt;&lt;
        /// 1) + A1) &lt;&lt; 4 = 48 × A1, added to 0x80112BC0; for example, A1 = 2 gives
        /// 0x80112C20. It then dispatches 0x80100B48 with the object in A0 and RA set to
        /// returnAddress.
        /// </summary>
        private static void FillSlot_8010116C(CpuContext c, IMemory m, PSMemory e, uint value, uint returnAddress) {
            uint old;
            uint lhs;
            uint rhs;
            c.V0 = 0x80110000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            old = c.V0;
            c.V0 = c.V0 + (uint)(11200);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)11200, c.V0, old);
            old = c.A1;
            c.V1 = c.A1 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 5, 1, c.V1, old);
            lhs = c.V1;
            rhs = c.A1;
            c.V1 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, lhs, rhs);
            old = c.V1;
            c.V1 = c.V1 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 4, c.V1, old);
            lhs = c.V1;
            rhs = c.V0;
            c.V1 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
            c.V0 = value;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // Writing a value other than 255 (64 or 80 from the callers) makes later scans skip
            // this record.
            e.WriteU8(c.V1, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1, c.V0);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = returnAddress;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Dispatcher.Call(c, m, 0x80100B48);
        }
    }
}
