/*
 * Takes a mode value in A0 and, for modes 0 to 3, makes a fixed series of calls with constant
 * addresses and sizes. It then rewrites a run of records spaced 16436 bytes apart, and for mode 3
 * alone it runs one more sequence of calls and byte writes. Registers and the stack live in the
 * shared CpuContext and the emulated memory, so every callee can read and change them. S0, S1, S2
 * and RA are saved to a 40-byte stack frame on entry and reloaded on exit. When PGXP CPU tracking
 * is on, each register or memory change is followed at once by a matching PgxpCpu call that uses
 * the MIPS register numbers (4 = A0, 16 = S0, 29 = SP, 31 = RA).
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Memory;
using static Recompiled.CastlevaniaChronicles_main;

namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage5 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010114C_stage5(CpuContext c, IMemory m) {
            // m must really be a PSMemory or this cast throws. The typed helpers are used through
            // e, while the untyped m is what gets passed on to each callee.
            PSMemory  e = (PSMemory)m;
            // This is kept only so the tracker can be given the SP value from before the
            // adjustment.
            uint  entrySp = c.SP;
            // Frame layout: S0 at +24, S1 at +28, S2 at +32 and RA at +36. The word at +16 is the
            // slot for a fifth call argument.
            c.SP = c.SP - 40u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)((short)-40)),c.SP,entrySp); }
            e.WriteU32(c.SP + 28u, c.S1); if (Pgxp.CpuTracking) { PgxpCpu.Sw(17,c.SP + 28u,c.S1); }
            c.S1 = c.A0; if (Pgxp.CpuTracking) { PgxpCpu.Move(17,4,c.S1); }
            e.WriteU32(c.SP + 32u, c.S2); if (Pgxp.CpuTracking) { PgxpCpu.Sw(18,c.SP + 32u,c.S2); }
            // S2 holds the constant 1. It is used for the mode-1 test and again as the
            // fifth-argument value 1 in several later calls.
            c.S2 = 1u; if (Pgxp.CpuTracking) { PgxpCpu.Const(18,c.S2); }
            e.WriteU32(c.SP + 36u, c.RA); if (Pgxp.CpuTracking) { PgxpCpu.Sw(31,c.SP + 36u,c.RA); }
            // Mode 1 skips the whole else block and carries on at the byte check that follows it.
            if (c.S1 == c.S2) {
                // S0 is saved in both arms because this store runs whichever way the mode test
                // goes.
                e.WriteU32(c.SP + 24u, c.S0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(16,c.SP + 24u,c.S0); }
            }
            else {
                e.WriteU32(c.SP + 24u, c.S0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(16,c.SP + 24u,c.S0); }
                {
                                        uint  oldS1 = c.S1;
                    // This is a signed compare, so S1 = 0xFFFFFFFF counts as -1 and lands in the
                    // "less than 2" arm. Modes 2 and above go on to the equality tests.
                    c.V0 = (int)(c.S1) < 2 ? 1u : 0u; if (Pgxp.CpuTracking) { PgxpCpu.Slti(2,17,(short)2,c.V0,oldS1); }
                    if (c.V0 == 0u) {
                        c.V0 = 2u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2,c.V0); }
                    }
                    else {
                        c.V0 = 2u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2,c.V0); }
                        // In the "less than 2" arm, mode 0 goes to L0. Any negative mode goes
                        // straight to the record loop at L4.
                        if (c.S1 == 0u) {
                            // V1 is loaded with this base before every jump to L4, because L4
                            // reads its count byte relative to V1.
                            c.V1 = 2147876864u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(3,c.V1); }
                            goto L0;
                        }
                        else {
                            c.V1 = 2147876864u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(3,c.V1); }
                            goto L4;
                        }
                    }
                }
                // Mode 2 goes to L1. V0 is set to 3 in both arms so that the mode-3 test can use
                // it if this one fails.
                if (c.S1 == c.V0) {
                    c.V0 = 3u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2,c.V0); }
                    goto L1;
                }
                else {
                    c.V0 = 3u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2,c.V0); }
                    // Mode 3 goes to L2. Mode 4 or higher skips all the setup calls and jumps to
                    // L4.
                    if (c.S1 == c.V0) {
                        c.V1 = 2147876864u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(3,c.V1); }
                        goto L2;
                    }
                    else {
                        c.V1 = 2147876864u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(3,c.V1); }
                        goto L4;
                    }
                }
                // Mode 0: two func_80012E1C calls, one func_800131DC call, two func_80013A44 calls
                // and one func_80013850 call, each with its own constant address and sizes.
                L0:
                c.A0 = 2148728832u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(4,c.A0); }
                c.A1 = 4u; if (Pgxp.CpuTracking) { PgxpCpu.Const(5,c.A1); }
                c.A2 = 960u; if (Pgxp.CpuTracking) { PgxpCpu.Const(6,c.A2); }
                c.A3 = 0u; if (Pgxp.CpuTracking) { PgxpCpu.Move(7,0,c.A3); }
                // RA is overwritten with a return value before every call. That is why the
                // caller's RA had to be saved in the frame first.
                c.RA = 2148536756u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31,c.RA); }
                func_80012E1C(c, m);
                c.A0 = 2148728832u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(4,c.A0); }
                {
                    uint  oldA0 = c.A0;
                    c.A0 = c.A0 | 8012u; if (Pgxp.CpuTracking) { PgxpCpu.Ori(4,4,(ushort)8012,c.A0,oldA0); }
                }
                c.A1 = 6u; if (Pgxp.CpuTracking) { PgxpCpu.Const(5,c.A1); }
                c.A2 = 976u; if (Pgxp.CpuTracking) { PgxpCpu.Const(6,c.A2); }
                c.A3 = 0u; if (Pgxp.CpuTracking) { PgxpCpu.Move(7,0,c.A3); }
                c.RA = 2148536780u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31,c.RA); }
                func_80012E1C(c, m);
                c.A0 = 2148794368u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(4,c.A0); }
                {
                    uint  oldA0 = c.A0;
                    c.A0 = c.A0 | 32008u; if (Pgxp.CpuTracking) { PgxpCpu.Ori(4,4,(ushort)32008,c.A0,oldA0); }
                }
                c.A1 = 10u; if (Pgxp.CpuTracking) { PgxpCpu.Const(5,c.A1); }
                c.A2 = 992u; if (Pgxp.CpuTracking) { PgxpCpu.Const(6,c.A2); }
                c.A3 = 0u; if (Pgxp.CpuTracking) { PgxpCpu.Move(7,0,c.A3); }
                c.RA = 2148536804u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31,c.RA); }
                func_800131DC(c, m);
                // S0 is set to the first record's address. The second call below uses S0 + 16436,
                // which is the same stride the record loop uses.
                c.S0 = 2148597760u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(16,c.S0); }
                {
                    uint  oldS0 = c.S0;
                    c.S0 = c.S0 - 3504u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(16,16,unchecked((short)(-3504)),c.S0,oldS0); }
                }
                c.A0 = c.S0; if (Pgxp.CpuTracking) { PgxpCpu.Move(4,16,c.A0); }
                c.A1 = 2149187584u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(5,c.A1); }
                {
                    uint  oldA1 = c.A1;
                    c.A1 = c.A1 | 11212u; if (Pgxp.CpuTracking) { PgxpCpu.Ori(5,5,(ushort)11212,c.A1,oldA1); }
                }
                c.A2 = 10u; if (Pgxp.CpuTracking) { PgxpCpu.Const(6,c.A2); }
                c.A3 = 992u; if (Pgxp.CpuTracking) { PgxpCpu.Const(7,c.A3); }
                // The four argument registers are already full, so the fifth argument goes in the
                // stack slot at +16. It is rewritten before every call that takes it, because an
                // earlier callee may have changed it.
                e.WriteU32(c.SP + 16u, 0u); if (Pgxp.CpuTracking) { PgxpCpu.Sw(0,c.SP + 16u,0u); }
                c.RA = 2148536840u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31,c.RA); }
                func_80013A44(c, m);
                {
                    uint  oldS0 = c.S0;
                    // This addresses the second record. For example, if S0 is R, A0 becomes R +
                    // 16436.
                    c.A0 = c.S0 + 16436u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4,16,(short)16436,c.A0,oldS0); }
                }
                c.A1 = 2149187584u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(5,c.A1); }
                {
                    uint  oldA1 = c.A1;
                    c.A1 = c.A1 | 12496u; if (Pgxp.CpuTracking) { PgxpCpu.Ori(5,5,(ushort)12496,c.A1,oldA1); }
                }
                c.A2 = 10u; if (Pgxp.CpuTracking) { PgxpCpu.Const(6,c.A2); }
                c.A3 = 992u; if (Pgxp.CpuTracking) { PgxpCpu.Const(7,c.A3); }
                e.WriteU32(c.SP + 16u, 0u); if (Pgxp.CpuTracking) { PgxpCpu.Sw(0,c.SP + 16u,0u); }
                c.RA = 2148536868u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31,c.RA); }
                func_80013A44(c, m);
                c.A0 = 2148597760u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(4,c.A0); }
                {
                    uint  oldA0 = c.A0;
                    c.A0 = c.A0 + 29368u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4,4,(short)29368,c.A0,oldA0); }
                }
                c.A1 = 2149187584u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(5,c.A1); }
                {
                    uint  oldA1 = c.A1;
                    c.A1 = c.A1 | 9928u; if (Pgxp.CpuTracking) { PgxpCpu.Ori(5,5,(ushort)9928,c.A1,oldA1); }
                }
                c.A2 = 6u; if (Pgxp.CpuTracking) { PgxpCpu.Const(6,c.A2); }
                c.A3 = 976u; if (Pgxp.CpuTracking) { PgxpCpu.Const(7,c.A3); }
                // The fifth argument here is 1, taken from S2, where the two calls before it
                // passed 0.
                e.WriteU32(c.SP + 16u, c.S2); if (Pgxp.CpuTracking) { PgxpCpu.Sw(18,c.SP + 16u,c.S2); }
                c.RA = 2148536900u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31,c.RA); }
                func_80013850(c, m);
                c.V1 = 2147876864u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(3,c.V1); }
                // Mode 0 jumps past L3, so it makes no extra func_80013A44 call, and goes on to
                // the record loop.
                goto L4;
            }
            // Mode 1 path. First a byte below the shared base is read.
            c.V0 = 2147876864u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2,c.V0); }
            c.V1 = e.ReadU8(c.V0 - 27916u); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
            c.V0 = 9u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2,c.V0); }
            // When that byte equals 9, the first func_80012E1C call is skipped. A0 is loaded in
            // both arms because this load runs either way.
            if (c.V1 == c.V0) {
                c.A0 = 2148728832u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(4,c.A0); }
            }
            else {
                c.A0 = 2148728832u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(4,c.A0); }
                c.A1 = 4u; if (Pgxp.CpuTracking) { PgxpCpu.Const(5,c.A1); }
                c.A2 = 960u; if (Pgxp.CpuTracking) { PgxpCpu.Const(6,c.A2); }
                c.A3 = 0u; if (Pgxp.CpuTracking) { PgxpCpu.Move(7,0,c.A3); }
                c.RA = 2148536944u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31,c.RA); }
                func_80012E1C(c, m);
            }
            c.A0 = 2148794368u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(4,c.A0); }
            {
                uint  oldA0 = c.A0;
                c.A0 = c.A0 | 57332u; if (Pgxp.CpuTracking) { PgxpCpu.Ori(4,4,(ushort)57332,c.A0,oldA0); }
            }
            c.A1 = 6u; if (Pgxp.CpuTracking) { PgxpCpu.Const(5,c.A1); }
            c.A2 = 976u; if (Pgxp.CpuTracking) { PgxpCpu.Const(6,c.A2); }
            c.A3 = 0u; if (Pgxp.CpuTracking) { PgxpCpu.Move(7,0,c.A3); }
            c.RA = 2148536968u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31,c.RA); }
            func_800131DC(c, m);
            c.A0 = 2148990976u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(4,c.A0); }
            {
                uint  oldA0 = c.A0;
                c.A0 = c.A0 | 62076u; if (Pgxp.CpuTracking) { PgxpCpu.Ori(4,4,(ushort)62076,c.A0,oldA0); }
            }
            // This call and the func_80013850 call after it both get 21, where the other paths use
            // 4, 6, 10 or 13 in this position.
            c.A1 = 21u; if (Pgxp.CpuTracking) { PgxpCpu.Const(5,c.A1); }
            c.A2 = 992u; if (Pgxp.CpuTracking) { PgxpCpu.Const(6,c.A2); }
            c.A3 = 0u; if (Pgxp.CpuTracking) { PgxpCpu.Move(7,0,c.A3); }
            c.RA = 2148536992u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31,c.RA); }
            func_80012E1C(c, m);
            c.S0 = 2148597760u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(16,c.S0); }
            {
                uint  oldS0 = c.S0;
                c.S0 = c.S0 - 3504u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(16,16,unchecked((short)(-3504)),c.S0,oldS0); }
            }
            c.A0 = c.S0; if (Pgxp.CpuTracking) { PgxpCpu.Move(4,16,c.A0); }
            c.A1 = 2149187584u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(5,c.A1); }
            {
                uint  oldA1 = c.A1;
                c.A1 = c.A1 | 16344u; if (Pgxp.CpuTracking) { PgxpCpu.Ori(5,5,(ushort)16344,c.A1,oldA1); }
            }
            c.A2 = 21u; if (Pgxp.CpuTracking) { PgxpCpu.Const(6,c.A2); }
            c.A3 = 992u; if (Pgxp.CpuTracking) { PgxpCpu.Const(7,c.A3); }
            // The fifth argument is S1, which is always 1 on this path.
            e.WriteU32(c.SP + 16u, c.S1); if (Pgxp.CpuTracking) { PgxpCpu.Sw(17,c.SP + 16u,c.S1); }
            c.RA = 2148537028u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31,c.RA); }
            func_80013850(c, m);
            {
                uint  oldS0 = c.S0;
                c.A0 = c.S0 + 16436u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4,16,(short)16436,c.A0,oldS0); }
            }
            c.A1 = 2149187584u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(5,c.A1); }
            {
                uint  oldA1 = c.A1;
                c.A1 = c.A1 | 13780u; if (Pgxp.CpuTracking) { PgxpCpu.Ori(5,5,(ushort)13780,c.A1,oldA1); }
            }
            c.A2 = 6u; if (Pgxp.CpuTracking) { PgxpCpu.Const(6,c.A2); }
            c.A3 = 976u; if (Pgxp.CpuTracking) { PgxpCpu.Const(7,c.A3); }
            // The arguments for the last func_80013A44 call are only staged here. The call itself
            // is made at L3.
            e.WriteU32(c.SP + 16u, 0u); if (Pgxp.CpuTracking) { PgxpCpu.Sw(0,c.SP + 16u,0u); }
            goto L3;
            // Mode 2: two func_800131DC calls and two func_80013A44 calls with a fifth argument of
            // 1, then a third func_80013A44 call that is made at L3.
            L1:
            c.A0 = 2149056512u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(4,c.A0); }
            {
                uint  oldA0 = c.A0;
                c.A0 = c.A0 | 268u; if (Pgxp.CpuTracking) { PgxpCpu.Ori(4,4,(ushort)268,c.A0,oldA0); }
            }
            c.A1 = 4u; if (Pgxp.CpuTracking) { PgxpCpu.Const(5,c.A1); }
            c.A2 = 960u; if (Pgxp.CpuTracking) { PgxpCpu.Const(6,c.A2); }
            c.A3 = 0u; if (Pgxp.CpuTracking) { PgxpCpu.Move(7,0,c.A3); }
            c.RA = 2148537080u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31,c.RA); }
            func_800131DC(c, m);
            c.A0 = 2149122048u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(4,c.A0); }
            {
                uint  oldA0 = c.A0;
                c.A0 = c.A0 | 63728u; if (Pgxp.CpuTracking) { PgxpCpu.Ori(4,4,(ushort)63728,c.A0,oldA0); }
            }
            c.A1 = 13u; if (Pgxp.CpuTracking) { PgxpCpu.Const(5,c.A1); }
            c.A2 = 976u; if (Pgxp.CpuTracking) { PgxpCpu.Const(6,c.A2); }
            c.A3 = 0u; if (Pgxp.CpuTracking) { PgxpCpu.Move(7,0,c.A3); }
            c.RA = 2148537104u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31,c.RA); }
            func_800131DC(c, m);
            c.S0 = 2148597760u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(16,c.S0); }
            {
                uint  oldS0 = c.S0;
                c.S0 = c.S0 - 3504u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(16,16,unchecked((short)(-3504)),c.S0,oldS0); }
            }
            c.A0 = c.S0; if (Pgxp.CpuTracking) { PgxpCpu.Move(4,16,c.A0); }
            c.A1 = 2149187584u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(5,c.A1); }
            {
                uint  oldA1 = c.A1;
                c.A1 = c.A1 | 20448u; if (Pgxp.CpuTracking) { PgxpCpu.Ori(5,5,(ushort)20448,c.A1,oldA1); }
            }
            c.A2 = 13u; if (Pgxp.CpuTracking) { PgxpCpu.Const(6,c.A2); }
            c.A3 = 976u; if (Pgxp.CpuTracking) { PgxpCpu.Const(7,c.A3); }
            // The fifth argument is 1 from S2 for both of these record calls.
            e.WriteU32(c.SP + 16u, c.S2); if (Pgxp.CpuTracking) { PgxpCpu.Sw(18,c.SP + 16u,c.S2); }
            c.RA = 2148537140u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31,c.RA); }
            func_80013A44(c, m);
            {
                uint  oldS0 = c.S0;
                c.A0 = c.S0 + 16436u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4,16,(short)16436,c.A0,oldS0); }
            }
            c.A1 = 2149187584u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(5,c.A1); }
            {
                uint  oldA1 = c.A1;
                c.A1 = c.A1 | 21988u; if (Pgxp.CpuTracking) { PgxpCpu.Ori(5,5,(ushort)21988,c.A1,oldA1); }
            }
            c.A2 = 13u; if (Pgxp.CpuTracking) { PgxpCpu.Const(6,c.A2); }
            c.A3 = 976u; if (Pgxp.CpuTracking) { PgxpCpu.Const(7,c.A3); }
            e.WriteU32(c.SP + 16u, c.S2); if (Pgxp.CpuTracking) { PgxpCpu.Sw(18,c.SP + 16u,c.S2); }
            c.RA = 2148537168u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31,c.RA); }
            func_80013A44(c, m);
            c.A0 = 2148597760u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(4,c.A0); }
            {
                uint  oldA0 = c.A0;
                c.A0 = c.A0 + 29368u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4,4,(short)29368,c.A0,oldA0); }
            }
            c.A1 = 2149187584u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(5,c.A1); }
            {
                uint  oldA1 = c.A1;
                c.A1 = c.A1 | 18908u; if (Pgxp.CpuTracking) { PgxpCpu.Ori(5,5,(ushort)18908,c.A1,oldA1); }
            }
            c.A2 = 4u; if (Pgxp.CpuTracking) { PgxpCpu.Const(6,c.A2); }
            c.A3 = 960u; if (Pgxp.CpuTracking) { PgxpCpu.Const(7,c.A3); }
            // This is the third call's fifth argument, 0. A0 to A3 and this slot must stay
            // untouched until the call at L3.
            e.WriteU32(c.SP + 16u, 0u); if (Pgxp.CpuTracking) { PgxpCpu.Sw(0,c.SP + 16u,0u); }
            goto L3;
            // Mode 3: one func_800131DC call, then a single func_80013A44 call on the first
            // record, made at L3.
            L2:
            c.A0 = 2149056512u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(4,c.A0); }
            {
                uint  oldA0 = c.A0;
                c.A0 = c.A0 | 268u; if (Pgxp.CpuTracking) { PgxpCpu.Ori(4,4,(ushort)268,c.A0,oldA0); }
            }
            c.A1 = 4u; if (Pgxp.CpuTracking) { PgxpCpu.Const(5,c.A1); }
            c.A2 = 960u; if (Pgxp.CpuTracking) { PgxpCpu.Const(6,c.A2); }
            c.A3 = 0u; if (Pgxp.CpuTracking) { PgxpCpu.Move(7,0,c.A3); }
            c.RA = 2148537224u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31,c.RA); }
            func_800131DC(c, m);
            // The stack slot is filled before A0 is built. The order does not matter because the
            // slot and the registers are independent.
            e.WriteU32(c.SP + 16u, 0u); if (Pgxp.CpuTracking) { PgxpCpu.Sw(0,c.SP + 16u,0u); }
            c.A0 = 2148597760u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(4,c.A0); }
            {
                uint  oldA0 = c.A0;
                c.A0 = c.A0 - 3504u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4,4,unchecked((short)(-3504)),c.A0,oldA0); }
            }
            c.A1 = 2149187584u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(5,c.A1); }
            {
                uint  oldA1 = c.A1;
                c.A1 = c.A1 | 18908u; if (Pgxp.CpuTracking) { PgxpCpu.Ori(5,5,(ushort)18908,c.A1,oldA1); }
            }
            c.A2 = 4u; if (Pgxp.CpuTracking) { PgxpCpu.Const(6,c.A2); }
            c.A3 = 960u; if (Pgxp.CpuTracking) { PgxpCpu.Const(7,c.A3); }
            // This is the shared call site for modes 1, 2 and 3. Each of those paths has already
            // staged A0 to A3 and the +16 slot, so this one call finishes its setup.
            L3:
            c.RA = 2148537260u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31,c.RA); }
            func_80013A44(c, m);
            // V1 is set again to the base the loop needs, because the callee may have changed it.
            c.V1 = 2147876864u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(3,c.V1); }
            // Every path meets here. The byte at V1 - 27951 gives how many records to update.
            L4:
            c.V0 = e.ReadU8(c.V1 - 27951u); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            // A count of 0 skips the loop, so no records are touched.
            if (c.V0 == 0u) {
                c.A1 = 0u; if (Pgxp.CpuTracking) { PgxpCpu.Move(5,0,c.A1); }
            }
            else {
                c.A1 = 0u; if (Pgxp.CpuTracking) { PgxpCpu.Move(5,0,c.A1); }
                // A1 counts the records done. A2 holds 128, the value written into three bytes of
                // each record.
                c.A2 = 128u; if (Pgxp.CpuTracking) { PgxpCpu.Const(6,c.A2); }
                c.T0 = 2147876864u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(8,c.T0); }
                // A3 keeps the base so the count can be read again on each pass, since V1 is
                // reused below as the record pointer.
                c.A3 = c.V1; if (Pgxp.CpuTracking) { PgxpCpu.Move(7,3,c.A3); }
                c.V0 = 2148597760u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2,c.V0); }
                {
                    uint  oldV0 = c.V0;
                    // V1 points at the first record. This is the same address S0 held for the
                    // earlier record calls.
                    c.V1 = c.V0 - 3504u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(3,2,unchecked((short)(-3504)),c.V1,oldV0); }
                }
                while (true) {
                    // Interrupts.Poll is called once at the start of every pass, before that
                    // record is written.
                    Interrupts.Poll(c, m);
                    e.WriteU8(c.V1 + 16u, (byte)c.A2); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V1 + 16u,c.A2); }
                    e.WriteU8(c.V1 + 17u, (byte)c.A2); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V1 + 17u,c.A2); }
                    e.WriteU8(c.V1 + 18u, (byte)c.A2); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V1 + 18u,c.A2); }
                    // The flag byte is read on every pass, so each record gets whatever the flag
                    // holds at that moment.
                    c.A0 = e.ReadU8(c.T0 - 28080u); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(4); }
                    // A nonzero flag gives 40 at offset +6 and 192 at offset +10. A zero flag
                    // gives 16 and 232. V0 is first set to the nonzero-case value in both arms,
                    // and the zero arm then replaces it.
                    if (c.A0 != 0u) {
                        c.V0 = 40u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2,c.V0); }
                    }
                    else {
                        c.V0 = 40u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2,c.V0); }
                        c.V0 = 16u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2,c.V0); }
                    }
                    e.WriteU16(c.V1 + 6u, (ushort)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2,c.V1 + 6u,c.V0); }
                    if (c.A0 != 0u) {
                        c.V0 = 192u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2,c.V0); }
                    }
                    else {
                        c.V0 = 192u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2,c.V0); }
                        c.V0 = 232u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2,c.V0); }
                    }
                    e.WriteU16(c.V1 + 10u, (ushort)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2,c.V1 + 10u,c.V0); }
                    // The count is read again on every pass, so the loop bound follows the byte's
                    // current value rather than the value tested before the loop.
                    c.V0 = e.ReadU8(c.A3 - 27951u); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                    {
                        uint  oldA1 = c.A1;
                        c.A1 = c.A1 + 1u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(5,5,unchecked((short)(1)),c.A1,oldA1); }
                    }
                    {
                        uint  lhs = c.A1;
                        {
                            uint  rhs = c.V0;
                            // This is a signed compare of the pass number against the count. With
                            // a count of 2: pass 1 writes R, 1 < 2 so it continues; pass 2 writes
                            // R + 16436, 2 < 2 fails and the loop breaks.
                            c.V0 = (int)(lhs) < (int)(rhs) ? 1u : 0u; if (Pgxp.CpuTracking) { PgxpCpu.Slt(2,5,2,c.V0,lhs,rhs); }
                        }
                    }
                    if (c.V0 == 0u) {
                        break;
                    }
                    {
                        uint  oldV1 = c.V1;
                        // V1 moves on to the next record, 16436 bytes further.
                        c.V1 = c.V1 + 16436u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(3,3,(short)16436,c.V1,oldV1); }
                    }
                }
                {
                    uint  oldV1 = c.V1;
                    c.V1 = c.V1 + 16436u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(3,3,(short)16436,c.V1,oldV1); }
                }
            }
            // Only mode 3 runs the sequence below. S1 still holds the mode because it was never
            // changed after entry.
            c.V0 = 3u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2,c.V0); }
            if (c.S1 == c.V0) {
                c.RA = 2148537392u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31,c.RA); }
                func_80014B3C(c, m);
                c.V1 = 2147876864u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(3,c.V1); }
                c.V0 = 20u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2,c.V0); }
                // The byte at base - 28026 is set to 20 after func_80014B3C returns and before
                // func_8001624C is called.
                e.WriteU8(c.V1 - 28026u, (byte)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V1 - 28026u,c.V0); }
                c.RA = 2148537408u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31,c.RA); }
                func_8001624C(c, m);
                // func_80016498 and func_80016508 are given the same A0 and A1 = 4, with
                // func_800149AC called between them. A0 and A1 are rebuilt for the second call
                // because the callees may change them.
                c.A0 = 2149187584u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(4,c.A0); }
                {
                    uint  oldA0 = c.A0;
                    c.A0 = c.A0 | 45044u; if (Pgxp.CpuTracking) { PgxpCpu.Ori(4,4,(ushort)45044,c.A0,oldA0); }
                }
                c.A1 = 4u; if (Pgxp.CpuTracking) { PgxpCpu.Const(5,c.A1); }
                c.RA = 2148537424u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31,c.RA); }
                func_80016498(c, m);
                c.RA = 2148537432u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31,c.RA); }
                func_800149AC(c, m);
                c.A0 = 2149187584u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(4,c.A0); }
                {
                    uint  oldA0 = c.A0;
                    c.A0 = c.A0 | 45044u; if (Pgxp.CpuTracking) { PgxpCpu.Ori(4,4,(ushort)45044,c.A0,oldA0); }
                }
                c.A1 = 4u; if (Pgxp.CpuTracking) { PgxpCpu.Const(5,c.A1); }
                c.RA = 2148537448u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31,c.RA); }
                func_80016508(c, m);
                c.V1 = 2147876864u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(3,c.V1); }
                c.V0 = 1u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2,c.V0); }
                // Writing 1 to this byte is the last step of the mode-3 sequence.
                e.WriteU8(c.V1 - 28012u, (byte)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V1 - 28012u,c.V0); }
            }
            // The saved registers are reloaded from the frame while SP still points at it. SP is
            // raised by 40 only after that.
            c.RA = e.ReadU32(c.SP + 36u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(31,c.SP + 36u,c.RA); }
            c.S2 = e.ReadU32(c.SP + 32u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(18,c.SP + 32u,c.S2); }
            c.S1 = e.ReadU32(c.SP + 28u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(17,c.SP + 28u,c.S1); }
            c.S0 = e.ReadU32(c.SP + 24u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(16,c.SP + 24u,c.S0); }
            {
                uint  oldSp = c.SP;
                c.SP = c.SP + 40u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(29,29,(short)40,c.SP,oldSp); }
            }
        }
    }
}
