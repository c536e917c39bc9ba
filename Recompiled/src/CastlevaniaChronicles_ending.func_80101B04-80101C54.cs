/*
 * Runs a per-call update for the object whose address arrives in A0, gated by a global word read
 * from 0x800592F8, split into methods that tail-call one another. func_80101B04 builds a 24-byte
 * stack frame, saving S0 at SP+16 and RA at SP+20, and every path ends in func_80101C14,
 * func_80101C28 or func_80101C54, which restore those registers and pop the frame. Below 0x220
 * nothing happens. At exactly 0x220 the object's fields are reset and a countdown at +86 is set to
 * 0x40. Above it the countdown drives a periodic search of an 80-entry table at 0x80112BC0 for a
 * byte 0xFF, claiming the first match and passing the object to 0x80100B48. Each register change
 * is mirrored to the PGXP tracker only when Pgxp.CpuTracking is on, using MIPS register numbers (2
 * is V0, 16 is S0, 29 is SP).
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
namespace Recompiled
{
    public static partial class CastlevaniaChronicles_ending
    {
        /// <summary>
        /// Entry point: sets up the frame, picks a case from the global word, then on the periodic
        /// path seeds the table search with A1 as index 0 and A0 as the base address of entry 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80101B04(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.V0 = 0x80060000;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(2, c.V0);
            // The global word stays in V1 for both the signed compare against 0x220 and the
            // equality test below, so V1 must not be reused between them.
            c.V1 = mem.ReadU32((uint)(c.V0 + (short) -0x6d08 + 0));
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(3, (uint)(c.V0 + (short) -0x6d08 + 0), c.V1);
            uint prev1 = c.SP;
            // Frame of 24 bytes; SP+16 and SP+20 are read back by whichever tail method finishes
            // the call, so their offsets must match there.
            c.SP = c.SP - 24;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(29, 29, (short) -24, c.SP, prev1);
            mem.WriteU32((uint)(c.SP + 16 + 0), c.S0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(16, (uint)(c.SP + 16 + 0), c.S0);
            // S0 keeps the object pointer across the calls below, because A0 is overwritten as an
            // argument and as the table cursor.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(16, 4, c.S0);
            var temp_v1 = c.V1;
            // Signed compare: any value up to 0x21F, including negative ones, takes the early exit
            // that only restores registers.
            c.V0 = ((int) temp_v1 < (int) 0x220) ? 1u : 0u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Slti(2, 3, (short) 0x220, c.V0, temp_v1);
            if (c.V0 != 0)
            {
                // RA is stored in both branches so the shared epilogue can reload it whichever way
                // control goes.
                mem.WriteU32((uint)(c.SP + 20 + 0), c.RA);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(31, (uint)(c.SP + 20 + 0), c.RA);
                func_80101C54(c, m);
                return;
            }
            mem.WriteU32((uint)(c.SP + 20 + 0), c.RA);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(31, (uint)(c.SP + 20 + 0), c.RA);
            c.V0 = 0x220;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            if (c.V1 != c.V0)
            {
                // A0 is cleared on both sides; on this path it is overwritten later by S0 or by
                // the table base before any use.
                c.A0 = 0;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(4, 0, c.A0);
            }
            else
            {
                // Reset case, reached only when the global word equals 0x220 exactly.
                c.A0 = 0;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(4, 0, c.A0);
                c.V0 = 0xA;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, c.V0);
                mem.WriteU32((uint)(c.S0 + 140 + 0), c.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(2, (uint)(c.S0 + 140 + 0), c.V0);
                c.V0 = 0xF;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, c.V0);
                mem.WriteU32((uint)(c.S0 + 100 + 0), c.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(2, (uint)(c.S0 + 100 + 0), c.V0);
                c.V0 = mem.ReadU32((uint)(c.S0 + 172 + 0));
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(2, (uint)(c.S0 + 172 + 0), c.V0);
                c.V1 = 0x40;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(3, c.V1);
                // Clears the word at +132 and the halfword at +84, and arms the countdown at +86
                // with 0x40 (64).
                mem.WriteU32((uint)(c.S0 + 132 + 0), 0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(0, (uint)(c.S0 + 132 + 0), 0);
                mem.WriteU16((uint)(c.S0 + 84 + 0), 0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sh(0, (uint)(c.S0 + 84 + 0), 0);
                mem.WriteU16((uint)(c.S0 + 86 + 0), (ushort)c.V1);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sh(3, (uint)(c.S0 + 86 + 0), c.V1);
                var temp_v0_107 = c.V0;
                // Sets bit 0x80 in the word at +172 while keeping its other bits, since the old
                // value was loaded first.
                c.V0 = temp_v0_107 | (uint) 0x80;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Ori(2, 2, (ushort) 0x80, c.V0, temp_v0_107);
                mem.WriteU32((uint)(c.S0 + 172 + 0), c.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(2, (uint)(c.S0 + 172 + 0), c.V0);
                // RA is set to the address after the call site so callee code that uses it sees
                // the expected return point; func_80015C88 gets A0 = 0.
                c.RA = 0x80101B04 + 0x5c;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80015C88(c, m);
                func_80101C54(c, m);
                return;
            }
            // Global word above 0x220: a signed +92 value of 0x6800 or more hands the object to
            // func_80029720 instead of running the countdown.
            c.V0 = mem.ReadU32((uint)(c.S0 + 92 + 0));
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, (uint)(c.S0 + 92 + 0), c.V0);
            var temp_v0_108 = c.V0;
            c.V0 = ((int) temp_v0_108 < (int) 0x6800) ? 1u : 0u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Slti(2, 2, (short) 0x6800, c.V0, temp_v0_108);
            if (c.V0 == 0)
            {
                c.A0 = c.S0;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(4, 16, c.A0);
                c.RA = 0x80101B04 + 0x80;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80029720(c, m);
                func_80101C54(c, m);
                return;
            }
            // Countdown at +86; once it is zero it stays zero, since the zero branch returns
            // without storing the decremented value.
            c.V0 = mem.ReadU16((uint)(c.S0 + 86 + 0));
            if (Pgxp.CpuTracking)
                PgxpCpu.Lh(2, (uint)(c.S0 + 86 + 0), c.V0);
            if (c.V0 == 0)
            {
                var temp_v0_109 = c.V0;
                c.V0 = temp_v0_109 - 0x1;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(2, 2, (short) -0x1, c.V0, temp_v0_109);
                func_80101C54(c, m);
                return;
            }
            var temp_v0_110 = c.V0;
            c.V0 = temp_v0_110 - 0x1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(2, 2, (short) -0x1, c.V0, temp_v0_110);
            // The decremented value is stored before testing, so the next call sees it. Starting
            // from 64 after a reset, the stored values 56, 48, ..., 8, 0 pass the test below,
            // giving eight searches one every eighth call, provided each call takes this path.
            mem.WriteU16((uint)(c.S0 + 86 + 0), (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, (uint)(c.S0 + 86 + 0), c.V0);
            var temp_v0_111 = c.V0;
            c.V0 = temp_v0_111 & (uint) 0x7;
            if (Pgxp.CpuTracking)
                PgxpCpu.Andi(2, 2, (ushort) 0x7, c.V0, temp_v0_111);
            // Any nonzero low three bits skip the search; the 0xAA00 load here has no effect
            // before the frame is restored.
            if (c.V0 != 0)
            {
                var temp_v1_2 = 0u;
                c.V0 = temp_v1_2 | (uint) 0xAA00;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Ori(2, 0, (ushort) 0xAA00, c.V0, temp_v1_2);
                func_80101C54(c, m);
                return;
            }
            var temp_v1_3 = 0u;
            c.V0 = temp_v1_3 | (uint) 0xAA00;
            if (Pgxp.CpuTracking)
                PgxpCpu.Ori(2, 0, (ushort) 0xAA00, c.V0, temp_v1_3);
            // Base values are written to +148 and +156 before the calls, and +148 and +156 are
            // read back after them to form the results at +152 and +160.
            mem.WriteU32((uint)(c.S0 + 148 + 0), c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(2, (uint)(c.S0 + 148 + 0), c.V0);
            c.V0 = 0x6600;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            mem.WriteU32((uint)(c.S0 + 156 + 0), c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(2, (uint)(c.S0 + 156 + 0), c.V0);
            c.RA = 0x80101B04 + 0xb8;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            // The low three bits of func_80014754's V0 minus 3 give -3..4; shifted left by 8 that
            // is -0x300..0x400. Example: V0 = 5 gives 2, then 0x200, so +152 becomes 0xAC00.
            CastlevaniaChronicles_main.func_80014754(c, m);
            var temp_v0_112 = c.V0;
            c.V0 = temp_v0_112 & (uint) 0x7;
            if (Pgxp.CpuTracking)
                PgxpCpu.Andi(2, 2, (ushort) 0x7, c.V0, temp_v0_112);
            var temp_v1_4 = c.V0;
            c.V1 = temp_v1_4 - 0x3;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(3, 2, (short) -0x3, c.V1, temp_v1_4);
            c.V0 = mem.ReadU32((uint)(c.S0 + 148 + 0));
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, (uint)(c.S0 + 148 + 0), c.V0);
            var temp_v1_5 = c.V1;
            c.V1 = temp_v1_5 << 0x8;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(3, 3, 8, c.V1, temp_v1_5);
            var temp_v0_113 = c.V0;
            var temp_v1_6 = c.V1;
            c.V0 = temp_v0_113 + temp_v1_6;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(2, 2, 3, c.V0, temp_v0_113, temp_v1_6);
            mem.WriteU32((uint)(c.S0 + 152 + 0), c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(2, (uint)(c.S0 + 152 + 0), c.V0);
            c.RA = 0x80101B04 + 0xd4;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            // Second call: low two bits minus 1 give -1..2, shifted to -0x100..0x200. Example: V0
            // = 6 gives 1, then 0x100, so +160 becomes 0x6700.
            CastlevaniaChronicles_main.func_80014754(c, m);
            var temp_v0_114 = c.V0;
            c.V0 = temp_v0_114 & (uint) 0x3;
            if (Pgxp.CpuTracking)
                PgxpCpu.Andi(2, 2, (ushort) 0x3, c.V0, temp_v0_114);
            var temp_v1_7 = c.V0;
            c.V1 = temp_v1_7 - 0x1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(3, 2, (short) -0x1, c.V1, temp_v1_7);
            // Search setup: A1 is the entry index from 0, A2 holds the 0xFF byte being sought, A0
            // points at entry 0 of the 48-byte-entry table at 0x80112BC0.
            c.A1 = 0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(5, 0, c.A1);
            c.A2 = 0xFF;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(6, c.A2);
            c.V0 = 0x80110000;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(2, c.V0);
            var temp_v1_8 = c.V0;
            c.A0 = c.V0 + 0x2bc0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 2, (short) 0x2bc0, c.A0, temp_v1_8);
            c.V0 = mem.ReadU32((uint)(c.S0 + 156 + 0));
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, (uint)(c.S0 + 156 + 0), c.V0);
            var temp_v1_9 = c.V1;
            c.V1 = temp_v1_9 << 0x8;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(3, 3, 8, c.V1, temp_v1_9);
            var temp_v0_115 = c.V0;
            var temp_v1_10 = c.V1;
            c.V0 = temp_v0_115 + temp_v1_10;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(2, 2, 3, c.V0, temp_v0_115, temp_v1_10);
            mem.WriteU32((uint)(c.S0 + 160 + 0), c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(2, (uint)(c.S0 + 160 + 0), c.V0);
            // Checks entry 0 here; the rest of the scan continues in func_80101C00 via
            // func_80101C14.
            c.V0 = mem.ReadU8((uint)(c.A0 + 0));
            if (Pgxp.CpuTracking)
                PgxpCpu.Invalidate(2);
            if (c.V0 == c.A2)
            {
                // V0 = -1 is the "not found" marker that func_80101C28 compares A1 against; here
                // A1 is 0, so the claim branch runs.
                c.V0 = 0xFFFFFFFF;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, c.V0);
                func_80101C28(c, m);
                return;
            }
            c.V0 = 0xFFFFFFFF;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            var temp_a1 = c.A1;
            // Advances the index before the bound check so A1 always matches the entry A0 points
            // at after func_80101C14 adds 0x30.
            c.A1 = temp_a1 + 0x1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(5, 5, (short) 0x1, c.A1, temp_a1);
            func_80101C14(c, m);
        }

        /// <summary>
        /// Loop body for entries 1 onward: compares the first byte of the entry at A0 with A2 and
        /// either claims it through func_80101C28 or advances through func_80101C14.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80101C00(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.V0 = mem.ReadU8((uint)(c.A0 + 0));
            if (Pgxp.CpuTracking)
                PgxpCpu.Invalidate(2);
            if (c.V0 == c.A2)
            {
                c.V0 = 0xFFFFFFFF;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, c.V0);
                func_80101C28(c, m);
                return;
            }
            c.V0 = 0xFFFFFFFF;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            var temp_a1 = c.A1;
            c.A1 = temp_a1 + 0x1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(5, 5, (short) 0x1, c.A1, temp_a1);
            func_80101C14(c, m);
        }

        /// <summary>
        /// Alternate entry that only advances the index and rejoins the scan in func_80101C14; it
        /// relies on A0, A2 and the frame already being set up.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80101C10_ending(CpuContext c, IMemory m)
        {
            var temp_a1 = c.A1;
            c.A1 = temp_a1 + 0x1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(5, 5, (short) 0x1, c.A1, temp_a1);
            func_80101C14(c, m);
        }

        /// <summary>
        /// Bound check: while A1 is below 0x50 (80) the cursor moves 0x30 bytes and the scan goes
        /// on. At index 80 no 0xFF byte was found, A1 becomes -1 and matches V0, so only the frame
        /// is restored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80101C14(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            var temp_a1 = c.A1;
            c.V0 = ((int) temp_a1 < (int) 0x50) ? 1u : 0u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Slti(2, 5, (short) 0x50, c.V0, temp_a1);
            // Index 80 is the first one that falls through, so entries 0 to 79 are the only ones
            // read.
            if (c.V0 != 0)
            {
                var temp_a0 = c.A0;
                c.A0 = temp_a0 + 0x30;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(4, 4, (short) 0x30, c.A0, temp_a0);
                func_80101C00(c, m);
                return;
            }
            var temp_a0_2 = c.A0;
            c.A0 = temp_a0_2 + 0x30;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 4, (short) 0x30, c.A0, temp_a0_2);
            c.A1 = 0xFFFFFFFF;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, c.A1);
            c.V0 = 0xFFFFFFFF;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            if (c.A1 == c.V0)
            {
                c.V0 = 0x80110000;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(2, c.V0);
            }
            else
            {
                c.V0 = 0x80110000;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(2, c.V0);
                var temp_v1_11 = c.V0;
                c.V0 = c.V0 + 0x2bc0;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(2, 2, (short) 0x2bc0, c.V0, temp_v1_11);
                var temp_a1_2 = c.A1;
                c.V1 = temp_a1_2 << 0x1;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(3, 5, 1, c.V1, temp_a1_2);
                var temp_v1_12 = c.V1;
                var temp_a1_3 = c.A1;
                c.V1 = temp_v1_12 + temp_a1_3;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(3, 3, 5, c.V1, temp_v1_12, temp_a1_3);
                var temp_v1_13 = c.V1;
                c.V1 = temp_v1_13 << 0x4;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(3, 3, 4, c.V1, temp_v1_13);
                var temp_v1_14 = c.V1;
                var temp_v0_116 = c.V0;
                c.V1 = temp_v1_14 + temp_v0_116;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(3, 3, 2, c.V1, temp_v1_14, temp_v0_116);
                c.V0 = 0x50;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, c.V0);
                mem.WriteU8((uint)(c.V1 + 0), (byte)c.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.InvalidateMem(c.V1, c.V0);
                c.A0 = c.S0;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(4, 16, c.A0);
                c.RA = 0x80101B04 + 0x150;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(31, c.RA);
                Dispatcher.Call(c, m, 0x80100B48);
            }
            // Shared epilogue: reloads RA and S0 from the slots written by func_80101B04 and pops
            // its 24 bytes.
            c.RA = mem.ReadU32((uint)(c.SP + 20 + 0));
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(31, (uint)(c.SP + 20 + 0), c.RA);
            c.S0 = mem.ReadU32((uint)(c.SP + 16 + 0));
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(16, (uint)(c.SP + 16 + 0), c.S0);
            var temp_v1_15 = c.SP;
            c.SP = c.SP + 24;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(29, 29, (short) 24, c.SP, temp_v1_15);
        }

        /// <summary>
        /// Claims the matched entry unless A1 equals V0 (-1). The index is turned back into an
        /// address as base + A1 * 48, using (A1 &lt;&lt; 1) + A1 = 3 * A1, then &lt;&lt; 4.
        /// Example: A1 = 2 gives 6, then 0x60, so the byte at 0x80112C20 is written.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80101C28(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            if (c.A1 == c.V0)
            {
                c.V0 = 0x80110000;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(2, c.V0);
            }
            else
            {
                c.V0 = 0x80110000;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(2, c.V0);
                var temp_v1_3 = c.V0;
                c.V0 = c.V0 + 0x2bc0;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(2, 2, (short) 0x2bc0, c.V0, temp_v1_3);
                var temp_a1_2 = c.A1;
                c.V1 = temp_a1_2 << 0x1;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(3, 5, 1, c.V1, temp_a1_2);
                var temp_v1_4 = c.V1;
                var temp_a1_3 = c.A1;
                c.V1 = temp_v1_4 + temp_a1_3;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(3, 3, 5, c.V1, temp_v1_4, temp_a1_3);
                var temp_v1_5 = c.V1;
                c.V1 = temp_v1_5 << 0x4;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(3, 3, 4, c.V1, temp_v1_5);
                var temp_v1_6 = c.V1;
                var temp_v0_2 = c.V0;
                c.V1 = temp_v1_6 + temp_v0_2;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(3, 3, 2, c.V1, temp_v1_6, temp_v0_2);
                c.V0 = 0x50;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, c.V0);
                // Writing 0x50 over the 0xFF byte means a later search skips this entry, so each
                // search claims at most one entry.
                mem.WriteU8((uint)(c.V1 + 0), (byte)c.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.InvalidateMem(c.V1, c.V0);
                // The object pointer kept in S0 becomes the argument for the routine at
                // 0x80100B48, called through the dispatcher by address.
                c.A0 = c.S0;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(4, 16, c.A0);
                c.RA = 0x80101B04 + 0x150;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(31, c.RA);
                Dispatcher.Call(c, m, 0x80100B48);
            }
            // Restores the frame after the claim or after the -1 case, just like the other exits.
            c.RA = mem.ReadU32((uint)(c.SP + 20 + 0));
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(31, (uint)(c.SP + 20 + 0), c.RA);
            c.S0 = mem.ReadU32((uint)(c.SP + 16 + 0));
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(16, (uint)(c.SP + 16 + 0), c.S0);
            var temp_v1_7 = c.SP;
            c.SP = c.SP + 24;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(29, 29, (short) 24, c.SP, temp_v1_7);
        }

        /// <summary>
        /// Epilogue only, used by every path that does not search: undoes the frame from
        /// func_80101B04 and leaves V0 as the last step set it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80101C54(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.RA = mem.ReadU32((uint)(c.SP + 20 + 0));
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(31, (uint)(c.SP + 20 + 0), c.RA);
            c.S0 = mem.ReadU32((uint)(c.SP + 16 + 0));
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(16, (uint)(c.SP + 16 + 0), c.S0);
            var temp_v1_3 = c.SP;
            c.SP = c.SP + 24;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(29, 29, (short) 24, c.SP, temp_v1_3);
        }

    }
}
