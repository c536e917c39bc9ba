/*
 * Walks 84 consecutive records, each 0xB4 (180) bytes long, starting at the address passed in A0.
 * For each record it runs a handler picked by a type byte through a table of code addresses. A
 * record is handled only when its byte at offset 4 equals 1. Its byte at offset 7 is then counted
 * down toward zero, and its byte at offset 1 selects a word from the table at 0x8008028C. Known
 * table words become direct calls into this class or CastlevaniaChronicles_main, each given the
 * record's address in A0, and any other word goes to Dispatcher.Call. S0 to S3 and RA are saved in
 * a 0x28-byte frame on entry and reloaded after the last record, and func_80103714_stage4 adds
 * back a frame of that same size.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;
using static RecompOne.Runtime.Pgxp.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;

namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage4 {
        /// <summary>
        /// Record loop: S0 holds the current record's base, S1 sits one byte past it, S2 counts
        /// records and S3 holds the table base. All four are saved registers, so they keep their
        /// values across the handler calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80103588(CpuContext c, IMemory m) {
            // The cast requires m to be a PSMemory; any other IMemory throws InvalidCastException
            // here.
            var mem = (PSMemory)m;
            uint __sp_old = c.SP;
            // Reserves 40 bytes. The five saved registers go at SP+0x10 through SP+0x20, and the
            // low 0x10 bytes are left untouched.
            c.SP -= 0x28u;
            // With CpuTracking on, each register or memory effect is mirrored to the Pgxp tracking
            // helpers with the same register numbers. None of these calls changes the values used
            // by the loop.
            if (CpuTracking) { Addi(29, 29, -40, c.SP, __sp_old); }
            mem.WriteU32(c.SP + 0x10, c.S0);
            if (CpuTracking) { Sw(16, c.SP + 16u, c.S0); }
            c.S0 = c.A0;
            if (CpuTracking) { Move(16, 4, c.S0); }
            mem.WriteU32(c.SP + 0x18, c.S2);
            if (CpuTracking) { Sw(18, c.SP + 24u, c.S2); }
            // S2 counts handled-or-skipped records from 0; the loop stops when it reaches 84.
            c.S2 = 0;
            if (CpuTracking) { Move(18, 0, c.S2); }
            c.V0 = 0x80080000u;
            if (CpuTracking) { Lui(2, c.V0); }
            mem.WriteU32(c.SP + 0x1C, c.S3);
            if (CpuTracking) { Sw(19, c.SP + 28u, c.S3); }
            uint __sp_lui_v0_dfb6 = c.V0;
            // 0x80080000 + 0x28C gives the table base 0x8008028C, kept in S3 for every pass.
            c.S3 = c.V0 + 0x28c;
            if (CpuTracking) { Addi(19, 2, 652, c.S3, __sp_lui_v0_dfb6); }
            mem.WriteU32(c.SP + 0x14, c.S1);
            if (CpuTracking) { Sw(17, c.SP + 20u, c.S1); }
            uint __sp_a0_f18c = c.S0;
            // S1 = S0 + 1, so S1-relative offsets are one less than record offsets. S1+3 is record
            // byte 4, S1+6 is byte 7, and S1 itself is byte 1.
            c.S1 = c.S0 + 1;
            if (CpuTracking) { Addi(17, 16, 1, c.S1, __sp_a0_f18c); }
            mem.WriteU32(c.SP + 0x20, c.RA);
            if (CpuTracking) { Sw(31, c.SP + 32u, c.RA); }
            while (true) {
                // Polled once per record so pending interrupts are serviced during the 84-record
                // walk.
                Interrupts.Poll(c, m);
                c.V1 = mem.ReadU8(c.S1 + 3);
                if (CpuTracking) { Invalidate(3); }
                c.V0 = 1;
                if (CpuTracking) { Const(2, c.V0); }
                // Only a flag byte of exactly 1 gets a countdown and a handler; any other value
                // only advances to the next record.
                if (c.V1 == c.V0) {
                    c.V0 = mem.ReadU8(c.S1 + 6);
                    if (CpuTracking) { Invalidate(2); }
                    // A zero countdown is decremented only in V0 and not stored, so the byte stays
                    // at 0. A nonzero one, for example 5, is stored back as 4.
                    if (c.V0 == 0) {
                        uint __sp_v0_7658 = c.V0;
                        c.V0--;
                        if (CpuTracking) { Addi(2, 2, -1, c.V0, __sp_v0_7658); }
                    } else {
                        uint __sp_v0_7661 = c.V0;
                        c.V0--;
                        if (CpuTracking) { Addi(2, 2, -1, c.V0, __sp_v0_7661); }
                        mem.WriteU8(c.S1 + 6, (byte)c.V0);
                        if (CpuTracking) { InvalidateMem(c.S1 + 6, c.V0); }
                    }
                    // The type byte at record offset 1 drives the table lookup below.
                    c.V0 = mem.ReadU8(c.S1);
                    if (CpuTracking) { Invalidate(2); }
                    uint __sp_v0_baa2 = c.V0;
                    c.V1 = c.V0 - 0x10;
                    if (CpuTracking) { Addi(3, 2, -16, c.V1, __sp_v0_baa2); }
                    uint __sp_v1_90c8 = c.V1;
                    // A single unsigned compare checks both ends. Bytes 0x10 to 0x60 give indices
                    // 0 to 0x50 and pass. A byte of 0x0F wraps to 0xFFFFFFFF and fails, and 0x61
                    // gives 0x51 and fails.
                    c.V0 = (c.V1 < 0x51) ? 1u : 0u;
                    if (CpuTracking) { Sltiu(2, 3, (ushort)81, c.V0, __sp_v1_90c8); }
                    if (c.V0 != 0) {
                        uint __sp_v1_06c8 = c.V1;
                        c.V0 = c.V1 << 2;
                        if (CpuTracking) { Sll(2, 3, 2, c.V0, __sp_v1_06c8); }
                        uint __sp_v0_2b48 = c.V0;
                        uint __sp_s3_f99c = c.S3;
                        // Index times 4 plus the base. For example, type byte 0x12 gives index 2,
                        // offset 8 and address 0x80080294.
                        c.V0 = __sp_v0_2b48 + __sp_s3_f99c;
                        if (CpuTracking) { Add(2, 2, 19, c.V0, __sp_v0_2b48, __sp_s3_f99c); }
                        uint __address = c.V0;
                        c.V0 = mem.ReadU32(__address);
                        if (CpuTracking) { Lw(2, __address, c.V0); }
                        // The table word loaded above is matched against known code addresses.
                        // Each match is run as a direct method call with A0 set to the record
                        // base. Every matched branch then advances S1 by 0xB4.
                        if (c.V0 == 0x80083604u) {
                            c.A0 = c.S0;
                            if (CpuTracking) { Move(4, 16, c.A0); }
                            // RA is set to the matched address plus 8, the return point a call
                            // placed at that address would leave.
                            c.RA = 0x8008360Cu;
                            if (CpuTracking) { Const(31, c.RA); }
                            func_801029FC(c, m);
                            uint __sp_s1_dbd6 = c.S1;
                            // Every path that continues the loop adds exactly 0xB4 to S1. Together
                            // with the S0 step below, this keeps S1 one byte past S0 for the next
                            // record.
                            c.S1 = c.S1 + 0xB4;
                            if (CpuTracking) { Addi(17, 17, 180, c.S1, __sp_s1_dbd6); }
                        } else if (c.V0 == 0x80083614u) {
                            c.A0 = c.S0;
                            if (CpuTracking) { Move(4, 16, c.A0); }
                            c.RA = 0x8008361Cu;
                            if (CpuTracking) { Const(31, c.RA); }
                            func_801030AC(c, m);
                            uint __sp_s1_0fea = c.S1;
                            c.S1 = c.S1 + 0xB4;
                            if (CpuTracking) { Addi(17, 17, 180, c.S1, __sp_s1_0fea); }
                        } else if (c.V0 == 0x80083624u) {
                            c.A0 = c.S0;
                            if (CpuTracking) { Move(4, 16, c.A0); }
                            c.RA = 0x8008362Cu;
                            if (CpuTracking) { Const(31, c.RA); }
                            CastlevaniaChronicles_main.func_8001EF50(c, m);
                            uint __sp_s1_bc24 = c.S1;
                            c.S1 = c.S1 + 0xB4;
                            if (CpuTracking) { Addi(17, 17, 180, c.S1, __sp_s1_bc24); }
                        } else if (c.V0 == 0x80083634u) {
                            c.A0 = c.S0;
                            if (CpuTracking) { Move(4, 16, c.A0); }
                            c.RA = 0x8008363Cu;
                            if (CpuTracking) { Const(31, c.RA); }
                            CastlevaniaChronicles_main.func_800239BC(c, m);
                            uint __sp_s1_cc2c = c.S1;
                            c.S1 = c.S1 + 0xB4;
                            if (CpuTracking) { Addi(17, 17, 180, c.S1, __sp_s1_cc2c); }
                        } else if (c.V0 == 0x80083644u) {
                            c.A0 = c.S0;
                            if (CpuTracking) { Move(4, 16, c.A0); }
                            c.RA = 0x8008364Cu;
                            if (CpuTracking) { Const(31, c.RA); }
                            CastlevaniaChronicles_main.func_8002266C(c, m);
                            uint __sp_s1_b51a = c.S1;
                            c.S1 = c.S1 + 0xB4;
                            if (CpuTracking) { Addi(17, 17, 180, c.S1, __sp_s1_b51a); }
                        } else if (c.V0 == 0x80083654u) {
                            c.A0 = c.S0;
                            if (CpuTracking) { Move(4, 16, c.A0); }
                            c.RA = 0x8008365Cu;
                            if (CpuTracking) { Const(31, c.RA); }
                            CastlevaniaChronicles_main.func_80020EC4(c, m);
                            uint __sp_s1_5186 = c.S1;
                            c.S1 = c.S1 + 0xB4;
                            if (CpuTracking) { Addi(17, 17, 180, c.S1, __sp_s1_5186); }
                        } else if (c.V0 == 0x80083664u) {
                            c.A0 = c.S0;
                            if (CpuTracking) { Move(4, 16, c.A0); }
                            c.RA = 0x8008366Cu;
                            if (CpuTracking) { Const(31, c.RA); }
                            CastlevaniaChronicles_main.func_80022B5C(c, m);
                            uint __sp_s1_2011 = c.S1;
                            c.S1 = c.S1 + 0xB4;
                            if (CpuTracking) { Addi(17, 17, 180, c.S1, __sp_s1_2011); }
                        } else if (c.V0 == 0x80083674u) {
                            c.A0 = c.S0;
                            if (CpuTracking) { Move(4, 16, c.A0); }
                            c.RA = 0x8008367Cu;
                            if (CpuTracking) { Const(31, c.RA); }
                            func_8010DFFC(c, m);
                            uint __sp_s1_5245 = c.S1;
                            c.S1 = c.S1 + 0xB4;
                            if (CpuTracking) { Addi(17, 17, 180, c.S1, __sp_s1_5245); }
                        } else if (c.V0 == 0x80083684u) {
                            c.A0 = c.S0;
                            if (CpuTracking) { Move(4, 16, c.A0); }
                            c.RA = 0x8008368Cu;
                            if (CpuTracking) { Const(31, c.RA); }
                            CastlevaniaChronicles_main.func_8001FFA8(c, m);
                            uint __sp_s1_c76c = c.S1;
                            c.S1 = c.S1 + 0xB4;
                            if (CpuTracking) { Addi(17, 17, 180, c.S1, __sp_s1_c76c); }
                        } else if (c.V0 == 0x80083694u) {
                            c.A0 = c.S0;
                            if (CpuTracking) { Move(4, 16, c.A0); }
                            c.RA = 0x8008369Cu;
                            if (CpuTracking) { Const(31, c.RA); }
                            CastlevaniaChronicles_main.func_80029A14(c, m);
                            uint __sp_s1_c8dc = c.S1;
                            c.S1 = c.S1 + 0xB4;
                            if (CpuTracking) { Addi(17, 17, 180, c.S1, __sp_s1_c8dc); }
                        } else if (c.V0 == 0x800836A4u) {
                            c.A0 = c.S0;
                            if (CpuTracking) { Move(4, 16, c.A0); }
                            c.RA = 0x800836ACu;
                            if (CpuTracking) { Const(31, c.RA); }
                            CastlevaniaChronicles_main.func_8002B158(c, m);
                            uint __sp_s1_fab7 = c.S1;
                            c.S1 = c.S1 + 0xB4;
                            if (CpuTracking) { Addi(17, 17, 180, c.S1, __sp_s1_fab7); }
                        } else if (c.V0 == 0x800836B4u) {
                            c.A0 = c.S0;
                            if (CpuTracking) { Move(4, 16, c.A0); }
                            c.RA = 0x800836BCu;
                            if (CpuTracking) { Const(31, c.RA); }
                            // This entry's handler is reached through the dispatcher at 0x8010C008
                            // rather than a direct method.
                            Dispatcher.Call(c, m, 0x8010C008u);
                            uint __sp_s1_2aad = c.S1;
                            c.S1 = c.S1 + 0xB4;
                            if (CpuTracking) { Addi(17, 17, 180, c.S1, __sp_s1_2aad); }
                        } else if (c.V0 == 0x800836C4u) {
                            c.A0 = c.S0;
                            if (CpuTracking) { Move(4, 16, c.A0); }
                            c.RA = 0x800836CCu;
                            if (CpuTracking) { Const(31, c.RA); }
                            func_8010DE34(c, m);
                            uint __sp_s1_953a = c.S1;
                            c.S1 = c.S1 + 0xB4;
                            if (CpuTracking) { Addi(17, 17, 180, c.S1, __sp_s1_953a); }
                        } else if (c.V0 == 0x800836D4u) {
                            c.A0 = c.S0;
                            if (CpuTracking) { Move(4, 16, c.A0); }
                            c.RA = 0x800836DCu;
                            if (CpuTracking) { Const(31, c.RA); }
                            func_80101C20(c, m);
                            uint __sp_s1_29ba = c.S1;
                            c.S1 = c.S1 + 0xB4;
                            if (CpuTracking) { Addi(17, 17, 180, c.S1, __sp_s1_29ba); }
                        } else if (c.V0 == 0x800836E4u) {
                            c.A0 = c.S0;
                            if (CpuTracking) { Move(4, 16, c.A0); }
                            c.RA = 0x800836ECu;
                            if (CpuTracking) { Const(31, c.RA); }
                            CastlevaniaChronicles_main.func_80027A7C(c, m);
                            uint __sp_s1_716d = c.S1;
                            c.S1 = c.S1 + 0xB4;
                            if (CpuTracking) { Addi(17, 17, 180, c.S1, __sp_s1_716d); }
                        } else if (c.V0 == 0x800836ECu) {
                            uint __sp_s1_a3f0 = c.S1;
                            c.S1 = c.S1 + 0xB4;
                            if (CpuTracking) { Addi(17, 17, 180, c.S1, __sp_s1_a3f0); }
                        } else {
                            // Any other table word is treated as a jump target and dispatched. The
                            // method then returns at once, skipping the remaining records and the
                            // epilogue, so SP stays 0x28 lower and the saved registers are not
                            // reloaded.
                            Dispatcher.Call(c, m, c.V0);
                            return;
                        }
                    } else {
                        // Type byte out of range: no handler runs and S1 moves to the next record.
                        uint __sp_v1_4d17 = c.V1;
                        c.V0 = c.V1 << 2;
                        if (CpuTracking) { Sll(2, 3, 2, c.V0, __sp_v1_4d17); }
                        uint __sp_s1_35f6 = c.S1;
                        c.S1 = c.S1 + 0xB4;
                        if (CpuTracking) { Addi(17, 17, 180, c.S1, __sp_s1_35f6); }
                    }
                } else {
                    // Flag byte is not 1: the countdown is left alone and no handler runs.
                    uint __sp_s1_8e03 = c.S1;
                    c.S1 = c.S1 + 0xB4;
                    if (CpuTracking) { Addi(17, 17, 180, c.S1, __sp_s1_8e03); }
                }
                uint __sp_s2_6ab4 = c.S2;
                c.S2 = c.S2 + 1;
                if (CpuTracking) { Addi(18, 18, 1, c.S2, __sp_s2_6ab4); }
                uint __sp_s2_ec65 = c.S2;
                // Signed compare against 84 after the increment. S2 runs 1 to 84, so exactly 84
                // records are visited, spanning 84 × 180 = 15120 bytes.
                c.V0 = ((int)c.S2 < 0x54) ? 1u : 0u;
                if (CpuTracking) { Slti(2, 18, (short)84, c.V0, __sp_s2_ec65); }
                if (c.V0 == 0) { break; }
                uint __sp_s0_390d = c.S0;
                // S0 moves to the next record only when another pass will run, keeping it in step
                // with S1.
                c.S0 = c.S0 + 0xB4;
                if (CpuTracking) { Addi(16, 16, 180, c.S0, __sp_s0_390d); }
            }
            uint __sp_s0_7c16 = c.S0;
            // The last S0 step happens after the loop exits. The reload of S0 from the stack below
            // replaces it before the method returns.
            c.S0 = c.S0 + 0xB4;
            if (CpuTracking) { Addi(16, 16, 180, c.S0, __sp_s0_7c16); }
            // Reloads RA and S3 to S0 from the slots written in the prologue, giving the caller
            // back its values.
            c.RA = mem.ReadU32(c.SP + 0x20);
            if (CpuTracking) { Lw(31, c.SP + 32u, c.RA); }
            c.S3 = mem.ReadU32(c.SP + 0x1C);
            if (CpuTracking) { Lw(19, c.SP + 28u, c.S3); }
            c.S2 = mem.ReadU32(c.SP + 0x18);
            if (CpuTracking) { Lw(18, c.SP + 24u, c.S2); }
            c.S1 = mem.ReadU32(c.SP + 0x14);
            if (CpuTracking) { Lw(17, c.SP + 20u, c.S1); }
            c.S0 = mem.ReadU32(c.SP + 0x10);
            if (CpuTracking) { Lw(16, c.SP + 16u, c.S0); }
            uint __sp___sp_old_3f98 = c.SP;
            // Releases the 40-byte frame reserved on entry.
            c.SP = c.SP + 0x28u;
            if (CpuTracking) { Addi(29, 29, 40, c.SP, __sp___sp_old_3f98); }
            return;
        }

        /// <summary>
        /// Adds 0x28 to SP and returns without reloading any register. It releases a frame the same
        /// size as the one func_80103588 reserves and leaves S0 to S3 and RA as they are.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80103714_stage4(CpuContext c, IMemory m) {
            uint __sp_old = c.SP;
            c.SP += 0x28;
            if (CpuTracking) { Addi(29, 29, 40, c.SP, __sp_old); }
            return;
        }
    }
}
