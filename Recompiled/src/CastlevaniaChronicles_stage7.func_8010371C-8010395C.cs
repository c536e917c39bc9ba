/*
 * Scans 84 records, spaced 180 bytes apart, starting at the address passed in A1. It looks for a
 * record whose byte at offset 4 equals 1. For such a record, the byte at offset 1 minus 16 picks a
 * 32-bit handler address from a table at 0x80100000 + 736, and control passes to that handler
 * through Dispatcher.Call. func_8010371C_stage7 sets up the registers and runs the whole scan; the
 * other four methods each resume it from one step, reading the record cursor from S2, the counter
 * from S3, S0 and the table base from S4, so they only work after that setup. When tracking is on,
 * each register step is also passed to PgxpCpu using MIPS register numbers, such as 16 for S0 and
 * 31 for RA.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage7
    {
        /// <summary>
        /// Runs the full scan. A0 is copied to S1 and A1 to S0, and S0, S2, S3, S4 and RA are saved
        /// at SP+16 through SP+36 before being reused. They are reloaded only if no record is
        /// dispatched; on a match the method returns at once, leaving the live registers to the
        /// handler.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8010371C_stage7(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
            mem.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            c.S0 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
            mem.WriteU32(c.SP + 28, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28, c.S3);
            c.S3 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 0, c.S3);
            // 2148532224 is 0x80100000, so adding 736 gives the table base 0x801002E0. It stays in
            // S4 for the whole scan and is also read by func_80103764_stage7.
            c.V0 = 2148532224u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            mem.WriteU32(c.SP + 32, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 32, c.S4);
            c.S4 = c.V0 + 736;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 2, 736, c.S4, c.V0);
            mem.WriteU32(c.SP + 24, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
            // S2 points one byte into the current record, so S2+3 is the flag at offset 4 and S2
            // itself is the selector at offset 1.
            c.S2 = c.S0 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 16, 1, c.S2, c.S0);
            mem.WriteU32(c.SP + 36, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 36, c.RA);
            while (true)
            {
                // Polled before every record, so a long scan still lets pending interrupts run.
                Interrupts.Poll(c, m);
                c.V1 = mem.ReadU8(c.S2 + 3);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                c.V0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // Only a flag of exactly 1 is examined further; any other value, including 0,
                // skips the record.
                if (c.V1 == c.V0)
                {
                    c.V0 = mem.ReadU8(c.S2);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    var v0_108 = c.V0;
                    c.V1 = c.V0 - 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, -16, c.V1, v0_108);
                    var v1_116 = c.V1;
                    // The compare is unsigned, so selector bytes below 16 wrap to large values and
                    // fail, as do bytes above 169. Only 16..169 pass, giving indices 0..153.
                    // Example: byte 20 gives index 4, byte offset 16, entry address S4+16.
                    c.V0 = c.V1 < 154 ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, 154, c.V0, v1_116);
                    // An out-of-range selector leaves the record unhandled and falls through to
                    // the step to the next record.
                    if (c.V0 == 0)
                    {
                        var v1_120 = c.V1;
                        c.V0 = c.V1 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, v1_120);
                    }
                    else
                    {
                        var v1_124 = c.V1;
                        c.V0 = c.V1 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, v1_124);
                        var v0_128 = c.V0;
                        var s4_132 = c.S4;
                        c.V0 = v0_128 + s4_132;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 20, c.V0, v0_128, s4_132);
                        var address1 = c.V0;
                        c.V0 = mem.ReadU32(address1);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address1, c.V0);
                        // The word read from the table is the call target, and the scan stops here
                        // with S0, S2 and S3 still describing the matching record.
                        Dispatcher.Call(c, m, c.V0); return;
                    }
                }
                var s2_144 = c.S2;
                // S2 and S0 step by the same 180-byte record size, while S3 counts records from 0.
                c.S2 = c.S2 + 180;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 180, c.S2, s2_144);
                var s3_152 = c.S3;
                c.S3 = c.S3 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, 1, c.S3, s3_152);
                var s3_156 = c.S3;
                // Signed compare against 84. Example: when S3 goes from 83 to 84, V0 becomes 0 and
                // the loop breaks, so exactly 84 records are visited.
                c.V0 = (int)c.S3 < 84 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 19, 84, c.V0, s3_156);
                if (c.V0 == 0) break;
                var s0_164 = c.S0;
                c.S0 = c.S0 + 180;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 180, c.S0, s0_164);
            }
            // S0 takes its last step here rather than inside the loop, so after 84 records it has
            // moved 84 × 180 = 15120 bytes from A1, in step with S2.
            var s0_168 = c.S0;
            c.S0 = c.S0 + 180;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 180, c.S0, s0_168);
            // Reloads RA, S4, S3, S2, S1 and S0 from their stack slots, then adds 40 to SP.
            c.RA = mem.ReadU32(c.SP + 36);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 36, c.RA);
            c.S4 = mem.ReadU32(c.SP + 32);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 32, c.S4);
            c.S3 = mem.ReadU32(c.SP + 28);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28, c.S3);
            c.S2 = mem.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
            c.S1 = mem.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
            c.S0 = mem.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            var sp_180 = c.SP;
            c.SP = c.SP + 40;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 40, c.SP, sp_180);
        }

        /// <summary>
        /// Resumes at the flag test for the record at S2, without polling interrupts. A flag other
        /// than 1 goes to 2148546908 (0x8010395C, the number in func_8010395C_stage7's name), which
        /// advances to the next record. A flag of 1 puts the index in V1 and goes to 2148546404
        /// (0x80103764), where the bounds check runs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80103748_stage7(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.V1 = mem.ReadU8(c.S2 + 3);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 != c.V0)
            {
                Dispatcher.Call(c, m, 2148546908u); return;
            }
            c.V0 = mem.ReadU8(c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            var v0_108 = c.V0;
            c.V1 = c.V0 - 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, -16, c.V1, v0_108);
            Dispatcher.Call(c, m, 2148546404u);
        }

        /// <summary>
        /// Continues from a selector index already in V1 and the table base in S4, doing the same
        /// in-range dispatch or record step as the full loop. While records remain it jumps to
        /// 2148546376 (0x80103748) instead of looping, so the next record skips the interrupt poll.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80103764_stage7(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            var v1_116 = c.V1;
            // Same unsigned window as the full loop: a V1 produced from a byte below 16 wraps
            // around and fails here.
            c.V0 = c.V1 < 154 ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, 154, c.V0, v1_116);
            if (c.V0 == 0)
            {
                var v1_120 = c.V1;
                c.V0 = c.V1 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, v1_120);
            }
            else
            {
                var v1_124 = c.V1;
                c.V0 = c.V1 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, v1_124);
                var v0_128 = c.V0;
                var s4_132 = c.S4;
                c.V0 = v0_128 + s4_132;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 20, c.V0, v0_128, s4_132);
                var address2 = c.V0;
                c.V0 = mem.ReadU32(address2);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address2, c.V0);
                Dispatcher.Call(c, m, c.V0); return;
            }
            var s2_144 = c.S2;
            c.S2 = c.S2 + 180;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 180, c.S2, s2_144);
            var s3_152 = c.S3;
            c.S3 = c.S3 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, 1, c.S3, s3_152);
            var s3_156 = c.S3;
            c.V0 = (int)c.S3 < 84 ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 19, 84, c.V0, s3_156);
            // Getting here means fewer than 84 records are done, so S0 steps in line with S2
            // before the flag test for the next record.
            if (c.V0 != 0)
            {
                var s0_164 = c.S0;
                c.S0 = c.S0 + 180;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 180, c.S0, s0_164);
                Dispatcher.Call(c, m, 2148546376u); return;
            }
            var s0_168 = c.S0;
            c.S0 = c.S0 + 180;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 180, c.S0, s0_168);
            c.RA = mem.ReadU32(c.SP + 36);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 36, c.RA);
            c.S4 = mem.ReadU32(c.SP + 32);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 32, c.S4);
            c.S3 = mem.ReadU32(c.SP + 28);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28, c.S3);
            c.S2 = mem.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
            c.S1 = mem.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
            c.S0 = mem.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            var sp_180 = c.SP;
            c.SP = c.SP + 40;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 40, c.SP, sp_180);
        }

        /// <summary>
        /// Steps past the current record, then either returns to the flag test at 2148546376 or,
        /// after the 84th record, reloads the saved registers and returns. It relies on the S0, S2,
        /// S3 and SP values set up by func_8010371C_stage7.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_801038F8_stage7(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            var s2_192 = c.S2;
            c.S2 = c.S2 + 180;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 180, c.S2, s2_192);
            var s3_196 = c.S3;
            // S3 is compared after this increment, so a value of 84 means the record just passed
            // was the last.
            c.S3 = c.S3 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, 1, c.S3, s3_196);
            var s3_200 = c.S3;
            c.V0 = (int)c.S3 < 84 ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 19, 84, c.V0, s3_200);
            if (c.V0 != 0)
            {
                var s0_184 = c.S0;
                c.S0 = c.S0 + 180;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 180, c.S0, s0_184);
                Dispatcher.Call(c, m, 2148546376u); return;
            }
            var s0_188 = c.S0;
            c.S0 = c.S0 + 180;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 180, c.S0, s0_188);
            c.RA = mem.ReadU32(c.SP + 36);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 36, c.RA);
            c.S4 = mem.ReadU32(c.SP + 32);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 32, c.S4);
            c.S3 = mem.ReadU32(c.SP + 28);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28, c.S3);
            c.S2 = mem.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
            c.S1 = mem.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
            c.S0 = mem.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            var sp_180 = c.SP;
            c.SP = c.SP + 40;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 40, c.SP, sp_180);
        }

        /// <summary>
        /// Same body as func_801038F8_stage7: one record step, then either re-entry at 2148546376
        /// or the exit that reloads RA and S0 to S4 and adds 40 to SP. func_80103748_stage7 sends
        /// control here when a flag is not 1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8010395C_stage7(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            var s2_192 = c.S2;
            c.S2 = c.S2 + 180;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 180, c.S2, s2_192);
            var s3_196 = c.S3;
            c.S3 = c.S3 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, 1, c.S3, s3_196);
            var s3_200 = c.S3;
            c.V0 = (int)c.S3 < 84 ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 19, 84, c.V0, s3_200);
            // While the count is below 84, S0 keeps pace with S2 and control returns to the flag
            // test instead of reaching the exit below.
            if (c.V0 != 0)
            {
                var s0_184 = c.S0;
                c.S0 = c.S0 + 180;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 180, c.S0, s0_184);
                Dispatcher.Call(c, m, 2148546376u); return;
            }
            var s0_188 = c.S0;
            c.S0 = c.S0 + 180;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 180, c.S0, s0_188);
            c.RA = mem.ReadU32(c.SP + 36);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 36, c.RA);
            c.S4 = mem.ReadU32(c.SP + 32);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 32, c.S4);
            c.S3 = mem.ReadU32(c.SP + 28);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28, c.S3);
            c.S2 = mem.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
            c.S1 = mem.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
            c.S0 = mem.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            var sp_180 = c.SP;
            c.SP = c.SP + 40;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 40, c.SP, sp_180);
        }
    }
}
