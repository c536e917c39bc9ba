/*
 * Runs two guest routines on the emulated CPU state and memory. The first chains calls chosen by
 * flag bytes in shared RAM. The second is a loop that picks a 20-byte record from the active
 * buffer index and calls helpers with it. Every register write goes into the CpuContext, and when
 * Pgxp.CpuTracking is on, each write is mirrored to PgxpCpu so its tracked values stay in step.
 * func_80101000 repeats the first half of one pass of that loop and relies on S0 and S1 already
 * being set. The routines share state only through guest RAM and registers.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class CastlevaniaChronicles_poststage1 {
        /// <summary>
        /// Has no stack prologue of its own, yet at the end it restores RA and S0 from SP+36 and
        /// SP+32 and pops 40 bytes. It therefore expects to be entered with a 40-byte frame that
        /// already holds those values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80100E88_poststage1(CpuContext c, IMemory m) {
            // The cast gives byte and word accessors; m itself is still passed unchanged to every
            // callee.
            var ram = (PSMemory)m;
            c.A0 = 27;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.A1 = 2148728832;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            // RA is loaded with the guest return address before each call, so any callee that
            // saves or inspects RA sees the value a real jump-and-link would leave.
            c.RA = 2148535956;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80014818(c, m);
            // S0 holds the high half for the flag byte at S0-28093. The flag is read again after
            // the following calls rather than cached in a register.
            c.S0 = 2147876864;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
            c.V0 = ram.ReadU8(c.S0-28093);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            // Nonzero flag: only A1 is set to 4 and func_800131DC is skipped. Zero flag:
            // func_800131DC is called with A1=4, A2=960 and A3=0.
            if (c.V0 != 0) {
                c.A1 = 4;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            } else {
                c.A1 = 4;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.A0 = 2148728832;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                c.A2 = 960;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                c.A3 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
                c.RA = 2148535992;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_800131DC(c, m);
            }
            c.A0 = 2148728832;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            // t1 keeps the value before the OR only for the PGXP mirror; the OR fills the low 16
            // bits of the address.
            var t1 = c.A0;
            c.A0 = c.A0 | 20824;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 20824, c.A0, t1);
            c.A1 = 6;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.A2 = 384;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.A3 = 128;
            if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            c.RA = 2148536016;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80012E1C(c, m);
            c.A0 = 2148728832;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            var t2 = c.A0;
            c.A0 = c.A0 | 26476;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 26476, c.A0, t2);
            c.RA = 2148536028;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80014ACC(c, m);
            c.V0 = ram.ReadU8(c.S0-28093);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            // The second test of the same flag picks one of two calls. Nonzero passes (byte at
            // V0-27964) + 37 to func_80012BE8, so a byte of 2 gives A0 = 39.
            if (c.V0 != 0) {
                c.V0 = 2147876864;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.A0 = ram.ReadU8(c.V0-27964);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                var t11 = c.A0;
                c.A0 = c.A0 + 37;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 37, c.A0, t11);
                c.RA = 2148536096;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80012BE8(c, m);
                c.A0 = 2147876864;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            } else {
                c.V0 = 2147876864;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // Zero goes into the word at SP+16, the stack slot just past the four
                // register-argument slots, as a fifth argument for func_80013A44.
                ram.WriteU32(c.SP + 16, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16, 0);
                c.A0 = 2148532224;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                var t5 = c.A0;
                c.A0 = c.A0 + 4352;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 4352, c.A0, t5);
                c.A1 = 2148728832;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                var t8 = c.A1;
                c.A1 = c.A1 | 25704;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, 25704, c.A1, t8);
                c.A2 = 4;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                c.A3 = 960;
                if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                c.RA = 2148536076;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80013A44(c, m);
                c.A0 = 2147876864;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            }
            // Both branches leave A0 at the same high half, so this always reads the same selector
            // byte. A value of 5 takes the jump-table branch. A value of 6 passes (flag at -28093)
            // + 22 to func_80014908. Any other value passes itself + 13.
            c.V1 = ram.ReadU8(c.A0-27964);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 5;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 != c.V0) {
                c.V0 = 6;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.V1 != c.V0) {
                    c.A1 = 2148728832;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                    // The selector byte is read again as the argument, so a selector of 2 gives A0
                    // = 15.
                    c.A0 = ram.ReadU8(c.A0-27964);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                    var t27 = c.A0;
                    c.A0 = c.A0 + 13;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 13, c.A0, t27);
                } else {
                    c.A1 = 2148728832;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                    c.V0 = 2147876864;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // Here the argument comes from the flag byte tested earlier, not from the
                    // selector; a flag of 1 gives A0 = 23.
                    c.A0 = ram.ReadU8(c.V0-28093);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                    var t26 = c.A0;
                    c.A0 = c.A0 + 22;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 22, c.A0, t26);
                }
                c.RA = 2148536260;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80014908(c, m);
                c.V1 = 2147876864;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            } else {
                c.V0 = 6;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // Reads a second byte at V0-7084 and subtracts 3. The unsigned compare below
                // accepts only results 0 to 8, which means bytes 3 to 11; bytes 0 to 2 wrap to
                // large values and fail.
                c.V0 = 2147942400;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = ram.ReadU8(c.V0-7084);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                var t17 = c.V0;
                c.V1 = c.V0 - 3;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, -3, c.V1, t17);
                var t19 = c.V1;
                c.V0 = (uint)(c.V1 < 9 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, 9, c.V0, t19);
                if (c.V0 == 0) {
                    c.V0 = 2148532224;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                } else {
                    // The table entry address is base + 556 + 4*(byte-3), so byte 5 gives offset
                    // 564. The loaded word is a guest code address handed to Dispatcher.Call. The
                    // method returns right after, so the epilogue below does not run on this path.
                    c.V0 = 2148532224;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    var t20 = c.V0;
                    c.V0 = c.V0 + 556;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 556, c.V0, t20);
                    var t21 = c.V1;
                    c.V1 = c.V1 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, t21);
                    var t22 = c.V1;
                    var t23 = c.V0;
                    c.V1 = t22 + t23;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, t22, t23);
                    c.V0 = ram.ReadU32(c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
                    Dispatcher.Call(c, m, c.V0);return;
                }
                // A byte outside 3..11 falls through to func_80014818 again, now with A0=21
                // instead of 27.
                c.A0 = 21;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                c.A1 = 2148728832;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                c.RA = 2148536208;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80014818(c, m);
                c.V1 = 2147876864;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            }
            // Every path that is not dispatched arrives here with V1 set to the same high half. RA
            // and S0 come back from the caller's frame, the byte at V1-28096 is set to 1, and SP
            // rises by 40.
            c.RA = ram.ReadU32(c.SP + 36);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 36, c.RA);
            c.S0 = ram.ReadU32(c.SP + 32);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 32, c.S0);
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ram.WriteU8(c.V1-28096, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1-28096, c.V0);
            var t28 = c.SP;
            c.SP = c.SP + 40;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 40, c.SP, t28);
        }
        /// <summary>
        /// Builds a 32-byte frame that saves RA, S1 and S0, then calls func_80100E28. It then loops
        /// until the status byte at V0-28026 is no longer 9. S0 and S1 stay fixed for the whole
        /// loop.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80100FE0_poststage1(CpuContext c, IMemory m) {
            var ram = (PSMemory)m;
            var t1 = c.SP;
            c.SP = c.SP - 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, t1);
            ram.WriteU32(c.SP + 24, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24, c.RA);
            ram.WriteU32(c.SP + 20, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
            ram.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            c.RA = 2148536308;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80100E28(c, m);
            // S1 is the high half for the word at S1-28112 that holds the active buffer index. S0,
            // that high half minus 7128, is the base of records 20 bytes apart, indexed by that
            // buffer index.
            c.S1 = 2147876864;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
            c.V0 = 2147876864;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            var t2 = c.V0;
            c.S0 = c.V0 - 7128;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, -7128, c.S0, t2);
            while (true) {
                // Interrupts are polled at the top of each pass, before the buffer query.
                Interrupts.Poll(c, m);
                c.RA = 2148536328;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.GsGetActiveBuff(c, m);
                var t3 = c.V0;
                // A0 = S0 + 20*index, built as ((index<<2)+index)<<2; index 1 gives S0+20.
                c.A0 = c.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 2, 2, c.A0, t3);
                var t4 = c.A0;
                var t5 = c.V0;
                c.A0 = t4 + t5;
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, t4, t5);
                var t6 = c.A0;
                c.A0 = c.A0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 2, c.A0, t6);
                var t7 = c.A0;
                var t8 = c.S0;
                c.A0 = t7 + t8;
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 16, c.A0, t7, t8);
                // The index is stored in RAM and reloaded after func_8001456C rather than kept in
                // V0. The record address is then rebuilt from the reloaded value for
                // func_80101088.
                ram.WriteU32(c.S1-28112, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1-28112, c.V0);
                c.RA = 2148536352;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_8001456C(c, m);
                c.V0 = ram.ReadU32(c.S1-28112);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1-28112, c.V0);
                var t11 = c.V0;
                c.A0 = c.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 2, 2, c.A0, t11);
                var t12 = c.A0;
                var t13 = c.V0;
                c.A0 = t12 + t13;
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, t12, t13);
                var t14 = c.A0;
                c.A0 = c.A0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 2, c.A0, t14);
                var t15 = c.A0;
                var t16 = c.S0;
                c.A0 = t15 + t16;
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 16, c.A0, t15, t16);
                c.RA = 2148536380;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80101088(c, m);
                c.V0 = 2147876864;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // The loop continues only while this byte equals 9. Any other value exits to the
                // epilogue without calling func_80012640.
                c.V1 = ram.ReadU8(c.V0-28026);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                c.V0 = 9;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.V1 != c.V0) break;
                // The same record address is rebuilt a third time and passed to func_80012640
                // before the next pass.
                c.V0 = ram.ReadU32(c.S1-28112);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1-28112, c.V0);
                var t18 = c.V0;
                c.A0 = c.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 2, 2, c.A0, t18);
                var t19 = c.A0;
                var t20 = c.V0;
                c.A0 = t19 + t20;
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, t19, t20);
                var t21 = c.A0;
                c.A0 = c.A0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 2, c.A0, t21);
                var t22 = c.A0;
                var t23 = c.S0;
                c.A0 = t22 + t23;
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 16, c.A0, t22, t23);
                c.RA = 2148536428;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80012640(c, m);
            }
            // Restores S0, S1 and RA from the slots written by the prologue and frees the 32-byte
            // frame.
            c.RA = ram.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24, c.RA);
            c.S1 = ram.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
            c.S0 = ram.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            var t24 = c.SP;
            c.SP = c.SP + 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, t24);
        }
        /// <summary>
        /// Performs the first half of one loop pass of func_80100FE0_poststage1 with no prologue
        /// and no interrupt poll. S0 and S1 must therefore already hold the record base and the
        /// high half set up there.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80101000(CpuContext c, IMemory m) {
            var ram = (PSMemory)m;
            // RA gets the same return address as the matching GsGetActiveBuff call inside the
            // loop, so the callee sees identical state.
            c.RA = 2148536328;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.GsGetActiveBuff(c, m);
            var t25 = c.V0;
            c.A0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 2, 2, c.A0, t25);
            var t26 = c.A0;
            var t27 = c.V0;
            c.A0 = t26 + t27;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, t26, t27);
            var t28 = c.A0;
            c.A0 = c.A0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 2, c.A0, t28);
            var t29 = c.A0;
            var t30 = c.S0;
            c.A0 = t29 + t30;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 16, c.A0, t29, t30);
            // Stores the index at S1-28112 for the reload after func_8001456C, as in the loop.
            ram.WriteU32(c.S1-28112, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1-28112, c.V0);
            c.RA = 2148536352;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_8001456C(c, m);
            c.V0 = ram.ReadU32(c.S1-28112);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1-28112, c.V0);
            var t31 = c.V0;
            c.A0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 2, 2, c.A0, t31);
            var t32 = c.A0;
            var t33 = c.V0;
            c.A0 = t32 + t33;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, t32, t33);
            var t34 = c.A0;
            c.A0 = c.A0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 2, c.A0, t34);
            // Control leaves through Dispatcher.Call at a constant guest address. At that point A0
            // holds 20*index without the S0 base added; index 2 gives A0 = 40.
            Dispatcher.Call(c, m, 2148536372);
        }
    }
}
