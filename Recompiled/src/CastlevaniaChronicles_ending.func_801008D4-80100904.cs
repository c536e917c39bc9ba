/*
 * Runs a wait loop on an emulated CPU context. Each round polls interrupts and reads the active
 * buffer index from GsGetActiveBuff. It stores that index at 0x80060000-28112 and passes the
 * address S0 + 20*index to one of two routines, chosen by the byte at 0x80060000-28093. The loop
 * repeats while the byte at 0x80060000-28026 equals 27, calling func_80012640 each time; when that
 * byte changes, the same flag byte picks the closing calls around func_80014B3C and the saved
 * registers are restored. func_801008F4 and func_80100904_ending run one pass of the same body
 * with no frame or interrupt poll of their own, so they depend on SP, S0 and S1 as func_801008D4
 * sets them. Every register write is mirrored to PgxpCpu when Pgxp.CpuTracking is on, using MIPS
 * register numbers (2=V0, 3=V1, 4=A0, 16=S0, 17=S1, 29=SP, 31=RA).
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class CastlevaniaChronicles_ending {
        /// <summary>
        /// Builds a 32-byte frame, calls func_80100748 once, then loops until the byte at
        /// 0x80060000-28026 is no longer 27. On return RA, S0, S1 and SP hold their entry values
        /// again, so a caller may keep state in S0 and S1 across this call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801008D4_ending(CpuContext c, IMemory m) {
            // The cast requires m to be a PSMemory; any other IMemory implementation makes it
            // throw InvalidCastException.
            PSMemory e = (PSMemory)m;
            uint spBefore = c.SP;
            // Offsets 16, 20 and 24 of the new frame hold S0, S1 and RA; the epilogue reads the
            // same offsets and adds 32 back, so the two must change together.
            c.SP = (uint)(c.SP - 32U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, (short)(-32), c.SP, spBefore);
            }
            e.WriteU32(c.SP + 24U, (uint)c.RA);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(31, c.SP + 24U, c.RA);
            }
            e.WriteU32(c.SP + 20U, (uint)c.S1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(17, c.SP + 20U, c.S1);
            }
            e.WriteU32(c.SP + 16U, (uint)c.S0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(16, c.SP + 16U, c.S0);
            }
            // Before each call RA is loaded with the address just past that call site, here
            // 0x801008E8, so the called code sees the return address it expects.
            c.RA = 2148534504U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            func_80100748(c, m);
            // S1 and V0 get the upper half 0x80060000, and S0 = 0x80060000 - 7128 = 0x8005E428
            // becomes the base that every A0 below is computed from; S1 stays the anchor for the
            // index slot at S1-28112 for the whole loop.
            c.S1 = 2147876864U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(17, c.S1);
            }
            c.V0 = 2147876864U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            uint v0Before = (uint)c.V0;
            c.S0 = (uint)(c.V0 - 7128);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(16, 2, (short)(-7128), c.S0, v0Before);
            }
            // These locals capture each operand before its register is overwritten, so the Pgxp
            // calls receive the inputs and the result together.
            uint sllIn1;
            uint addLhs1;
            uint addRhs1;
            uint sllIn2;
            uint addLhs2;
            uint addRhs2;
            uint sllIn3;
            uint addLhs3;
            uint addRhs3;
            uint sllIn4;
            uint addLhs4;
            uint addRhs4;
            uint addLhs5;
            uint addRhs5;
            uint sllIn5;
            uint addLhs6;
            uint addRhs6;
            uint sllIn6;
            uint addLhs7;
            uint addRhs7;
            while (true) {
                // Interrupts are polled once at the top of each round; the two continuation
                // methods below never poll.
                Interrupts.Poll(c, m);
                c.RA = 2148534524U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                CastlevaniaChronicles_main.GsGetActiveBuff(c, m);
                // A0 = (V0<<2)+V0 = 5*V0, then <<2 gives 20*V0, then S0 is added. Example: index 1
                // gives 4+1 = 5, then 20, so A0 = S0+20. All arithmetic is unsigned and wraps.
                sllIn1 = (uint)c.V0;
                c.A0 = c.V0 << 2;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(4, 2, 2, c.A0, sllIn1);
                }
                addLhs1 = (uint)c.A0;
                addRhs1 = (uint)c.V0;
                c.A0 = addLhs1 + addRhs1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(4, 4, 2, c.A0, addLhs1, addRhs1);
                }
                sllIn2 = (uint)c.A0;
                c.A0 = c.A0 << 2;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(4, 4, 2, c.A0, sllIn2);
                }
                addLhs2 = (uint)c.A0;
                addRhs2 = (uint)c.S0;
                c.A0 = addLhs2 + addRhs2;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(4, 4, 16, c.A0, addLhs2, addRhs2);
                }
                // The index is stored in memory because V0 is not kept across func_8001456C here;
                // it is read back right after the call and again before func_80012640.
                e.WriteU32(c.S1 - 28112U, (uint)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2, c.S1 - 28112U, c.V0);
                }
                c.RA = 2148534548U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                CastlevaniaChronicles_main.func_8001456C(c, m);
                c.V0 = e.ReadU32(c.S1 - 28112U);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, c.S1 - 28112U, c.V0);
                }
                // V1 = 20*index is rebuilt from the reloaded value, because A0 was handed to
                // func_8001456C and is not reused.
                sllIn3 = (uint)c.V0;
                c.V1 = c.V0 << 2;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(3, 2, 2, c.V1, sllIn3);
                }
                addLhs3 = (uint)c.V1;
                addRhs3 = (uint)c.V0;
                c.V1 = addLhs3 + addRhs3;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(3, 3, 2, c.V1, addLhs3, addRhs3);
                }
                sllIn4 = (uint)c.V1;
                c.V1 = c.V1 << 2;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(3, 3, 2, c.V1, sllIn4);
                }
                c.V0 = 2147876864U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, c.V0);
                }
                // Byte loads are not tracked by Pgxp, so the register's tracked value is
                // invalidated instead. A nonzero flag sends A0 = S0 + 20*index to func_80106F1C;
                // zero sends the same A0 through the dispatcher to 0x801055DC.
                c.V0 = e.ReadU8(c.V0 - 28093U);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(2);
                }
                if (c.V0 != 0U) {
                    addLhs4 = (uint)c.V1;
                    addRhs4 = (uint)c.S0;
                    c.A0 = addLhs4 + addRhs4;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(4, 3, 16, c.A0, addLhs4, addRhs4);
                    }
                    c.RA = 2148534612U;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(31, c.RA);
                    }
                    func_80106F1C(c, m);
                    // Both branches reload V0 with 0x80060000 after their call, because the read
                    // that follows uses V0 as its base.
                    c.V0 = 2147876864U;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(2, c.V0);
                    }
                } else {
                    addLhs5 = (uint)c.V1;
                    addRhs5 = (uint)c.S0;
                    c.A0 = addLhs5 + addRhs5;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(4, 3, 16, c.A0, addLhs5, addRhs5);
                    }
                    c.RA = 2148534596U;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(31, c.RA);
                    }
                    Dispatcher.Call(c, m, 0x801055DCu);
                    c.V0 = 2147876864U;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(2, c.V0);
                    }
                }
                // The byte at 0x80060000-28026 decides the loop. The value 27 runs another round;
                // any other value leaves the loop.
                c.V1 = e.ReadU8(c.V0 - 28026U);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(3);
                }
                c.V0 = 27U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                if (c.V1 != c.V0) {
                    break;
                }
                // The index is reread from its slot and A0 rebuilt as S0 + 20*index for
                // func_80012640. S0 and S1 are not changed in the loop, so the next round uses the
                // same base.
                c.V0 = e.ReadU32(c.S1 - 28112U);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, c.S1 - 28112U, c.V0);
                }
                sllIn5 = (uint)c.V0;
                c.A0 = c.V0 << 2;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(4, 2, 2, c.A0, sllIn5);
                }
                addLhs6 = (uint)c.A0;
                addRhs6 = (uint)c.V0;
                c.A0 = addLhs6 + addRhs6;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(4, 4, 2, c.A0, addLhs6, addRhs6);
                }
                sllIn6 = (uint)c.A0;
                c.A0 = c.A0 << 2;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(4, 4, 2, c.A0, sllIn6);
                }
                addLhs7 = (uint)c.A0;
                addRhs7 = (uint)c.S0;
                c.A0 = addLhs7 + addRhs7;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(4, 4, 16, c.A0, addLhs7, addRhs7);
                }
                c.RA = 2148534660U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                CastlevaniaChronicles_main.func_80012640(c, m);
            }
            // After the loop S0 no longer holds the table base and is reused as 0x80060000 for the
            // flag reads. Its caller's value is restored from the frame at the end.
            c.S0 = 2147876864U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(16, c.S0);
            }
            // A zero flag runs func_8001624C before func_80014B3C; a nonzero flag skips it.
            c.V0 = e.ReadU8(c.S0 - 28093U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(2);
            }
            if (c.V0 == 0U) {
                c.RA = 2148534696U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                CastlevaniaChronicles_main.func_8001624C(c, m);
            }
            c.RA = 2148534704U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            // func_80014B3C always runs. The flag is read again after it, so a change made during
            // that call decides whether func_80019BF4 runs.
            CastlevaniaChronicles_main.func_80014B3C(c, m);
            c.V0 = e.ReadU8(c.S0 - 28093U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(2);
            }
            if (c.V0 != 0U) {
                c.RA = 2148534728U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                CastlevaniaChronicles_main.func_80019BF4(c, m);
            }
            // Registers are restored from the offsets the prologue used, and SP is raised by the
            // same 32 bytes.
            c.RA = e.ReadU32(c.SP + 24U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(31, c.SP + 24U, c.RA);
            }
            c.S1 = e.ReadU32(c.SP + 20U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(17, c.SP + 20U, c.S1);
            }
            c.S0 = e.ReadU32(c.SP + 16U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(16, c.SP + 16U, c.S0);
            }
            uint spBeforeRestore = (uint)c.SP;
            c.SP = (uint)(c.SP + 32U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, (short)32, c.SP, spBeforeRestore);
            }
        }
        
        /// <summary>
        /// Starts one pass of the loop body partway through: it loads RA with 0x801008FC, gets the
        /// buffer index and leaves A0 = 5*index with V0 = index. It then hands control to
        /// 0x80100904 through the dispatcher, which continues from exactly that register state. It
        /// relies on S0, S1 and the 32-byte frame set up by func_801008D4.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801008F4(CpuContext c, IMemory m) {
            c.RA = 2148534524U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            CastlevaniaChronicles_main.GsGetActiveBuff(c, m);
            uint sllIn1 = (uint)c.V0;
            c.A0 = c.V0 << 2;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(4, 2, 2, c.A0, sllIn1);
            }
            uint addLhs1 = (uint)c.A0;
            uint addRhs1 = (uint)c.V0;
            c.A0 = addLhs1 + addRhs1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(4, 4, 2, c.A0, addLhs1, addRhs1);
            }
            Dispatcher.Call(c, m, 2148534532U);
        }
        
        /// <summary>
        /// Continues a pass from the middle. On entry A0 must be 5*index and V0 the index, S0 the
        /// table base, S1 0x80060000, and SP must point at the 32-byte frame of func_801008D4. A
        /// repeated round becomes a nested call through func_801008F4 rather than a loop iteration.
        /// When the byte at 0x80060000-28026 is not 27, this method runs the exit calls and pops
        /// that frame itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80100904_ending(CpuContext c, IMemory m) {
            PSMemory e = (PSMemory)m;
            // Finishes the index scaling started before entry: 5*index shifted left by 2 is
            // 20*index, plus S0. Example: index 2 arrives as A0 = 10, becomes 40, and gives S0+40.
            uint sllIn1 = (uint)c.A0;
            c.A0 = c.A0 << 2;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(4, 4, 2, c.A0, sllIn1);
            }
            uint addLhs1 = (uint)c.A0;
            uint addRhs1 = (uint)c.S0;
            c.A0 = addLhs1 + addRhs1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(4, 4, 16, c.A0, addLhs1, addRhs1);
            }
            // As in the loop, the index is parked at S1-28112 so it can be read back after
            // func_8001456C.
            e.WriteU32(c.S1 - 28112U, (uint)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.S1 - 28112U, c.V0);
            }
            c.RA = 2148534548U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            CastlevaniaChronicles_main.func_8001456C(c, m);
            c.V0 = e.ReadU32(c.S1 - 28112U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.S1 - 28112U, c.V0);
            }
            uint sllIn2 = (uint)c.V0;
            c.V1 = c.V0 << 2;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(3, 2, 2, c.V1, sllIn2);
            }
            uint addLhs2 = (uint)c.V1;
            uint addRhs2 = (uint)c.V0;
            c.V1 = addLhs2 + addRhs2;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(3, 3, 2, c.V1, addLhs2, addRhs2);
            }
            uint sllIn3 = (uint)c.V1;
            c.V1 = c.V1 << 2;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(3, 3, 2, c.V1, sllIn3);
            }
            c.V0 = 2147876864U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            c.V0 = e.ReadU8(c.V0 - 28093U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(2);
            }
            uint addLhs3;
            uint addRhs3;
            uint addLhs4;
            uint addRhs4;
            if (c.V0 != 0U) {
                addLhs3 = (uint)c.V1;
                addRhs3 = (uint)c.S0;
                c.A0 = addLhs3 + addRhs3;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(4, 3, 16, c.A0, addLhs3, addRhs3);
                }
                c.RA = 2148534612U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                func_80106F1C(c, m);
                c.V0 = 2147876864U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, c.V0);
                }
            } else {
                addLhs4 = (uint)c.V1;
                addRhs4 = (uint)c.S0;
                c.A0 = addLhs4 + addRhs4;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(4, 3, 16, c.A0, addLhs4, addRhs4);
                }
                c.RA = 2148534596U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                Dispatcher.Call(c, m, 0x801055DCu);
                c.V0 = 2147876864U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, c.V0);
                }
            }
            c.V1 = e.ReadU8(c.V0 - 28026U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(3);
            }
            c.V0 = 27U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            // The value 27 means another round: A0 is rebuilt for func_80012640, and the next pass
            // then starts through func_801008F4.
            if (c.V1 == c.V0) {
                c.V0 = e.ReadU32(c.S1 - 28112U);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, c.S1 - 28112U, c.V0);
                }
                uint sllIn4 = (uint)c.V0;
                c.A0 = c.V0 << 2;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(4, 2, 2, c.A0, sllIn4);
                }
                uint addLhs5 = (uint)c.A0;
                uint addRhs5 = (uint)c.V0;
                c.A0 = addLhs5 + addRhs5;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(4, 4, 2, c.A0, addLhs5, addRhs5);
                }
                uint sllIn5 = (uint)c.A0;
                c.A0 = c.A0 << 2;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(4, 4, 2, c.A0, sllIn5);
                }
                uint addLhs6 = (uint)c.A0;
                uint addRhs6 = (uint)c.S0;
                c.A0 = addLhs6 + addRhs6;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(4, 4, 16, c.A0, addLhs6, addRhs6);
                }
                c.RA = 2148534660U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                CastlevaniaChronicles_main.func_80012640(c, m);
                // This call returns without running the epilogue below. Restoring the saved
                // registers and raising SP is left to whichever later pass sees a value other than
                // 27, so the frame is popped only once.
                func_801008F4(c, m);
                return;
            }
            // The exit path matches func_801008D4's: S0 is reused as 0x80060000 for the flag reads
            // around func_80014B3C.
            c.S0 = 2147876864U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(16, c.S0);
            }
            c.V0 = e.ReadU8(c.S0 - 28093U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(2);
            }
            if (c.V0 == 0U) {
                c.RA = 2148534696U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                CastlevaniaChronicles_main.func_8001624C(c, m);
            }
            c.RA = 2148534704U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            CastlevaniaChronicles_main.func_80014B3C(c, m);
            c.V0 = e.ReadU8(c.S0 - 28093U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(2);
            }
            if (c.V0 != 0U) {
                c.RA = 2148534728U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                CastlevaniaChronicles_main.func_80019BF4(c, m);
            }
            // No frame was reserved here, so these reads restore the values func_801008D4 saved.
            // Adding 32 removes that method's frame.
            c.RA = e.ReadU32(c.SP + 24U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(31, c.SP + 24U, c.RA);
            }
            c.S1 = e.ReadU32(c.SP + 20U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(17, c.SP + 20U, c.S1);
            }
            c.S0 = e.ReadU32(c.SP + 16U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(16, c.SP + 16U, c.S0);
            }
            uint spBefore = (uint)c.SP;
            c.SP = (uint)(c.SP + 32U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, (short)32, c.SP, spBefore);
            }
        }
    }
}
