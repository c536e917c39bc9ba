/*
 * Runs three routines against an emulated MIPS register set (CpuContext) and a PSMemory, following
 * the MIPS calling convention: arguments go in A0/A1, the return address in RA, and S0/S1 are kept
 * across calls through a stack frame. func_801022F8 and func_80102394 each call func_800181D4,
 * then read the byte at 0x80059286 and go no further unless it differs from 10. If it differs,
 * they run a fixed chain of calls on their A0 argument and finish by adding one to the word at
 * 0x800592F8. func_80102380 repeats only the final store and frame teardown of func_801022F8, so
 * it relies on SP, V0 and V1 already being set as that routine leaves them. Each register and
 * memory step is also reported to PgxpCpu when Pgxp.CpuTracking is on, using MIPS register numbers
 * (29 SP, 31 RA, 16 S0, 17 S1, 4 A0, 5 A1, 2 V0, 3 V1).
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;


namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage7
    {
        /// <summary>
        /// Takes its argument in A0 and keeps it in S0 for the whole call chain. When the byte at
        /// 0x80059286 equals 10 it only calls func_800181D4 and returns; otherwise it makes eight
        /// more calls and bumps the counter at 0x800592F8. It uses a 24-byte stack frame with S0 at
        /// SP+16 and RA at SP+20, a layout func_80102380 also depends on.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_801022F8(CpuContext c, IMemory m)
        {
            // The cast assumes the memory passed in is a PSMemory; any other IMemory makes it
            // throw InvalidCastException.
            PSMemory mem = (PSMemory)m;
            // The old SP is kept only so the Pgxp tracker can see the value before 24 is
            // subtracted; for example SP 0x801FFF00 becomes 0x801FFEE8.
            uint _tmp_0 = c.SP;
            c.SP -= 24;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, -24, c.SP, _tmp_0);
            // S0 and RA are saved because the code below overwrites both: S0 takes the argument
            // and every call loads a new RA.
            mem.WriteU32(c.SP + 16, c.S0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 16, c.S0);
            mem.WriteU32(c.SP + 20, c.RA);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 20, c.RA);
            // A0 is an argument register that callees may change, so the argument is kept in S0
            // and copied back into A0 before each call that needs it.
            c.S0 = c.A0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 4, c.S0);
            // RA is set to the address just after the call, as a MIPS jal would, before control
            // passes to the callee.
            c.RA = 0x8010230C;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            // func_800181D4 runs on every path, before the byte test, with A0 still holding the
            // caller's argument.
            CastlevaniaChronicles_main.func_800181D4(c, m);
            c.V0 = 0x80060000;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            // 0x80060000 - 0x6D7A = 0x80059286; ReadU8 zero-extends, so V1 ranges 0..255, and Pgxp
            // is told V1 holds no tracked value.
            c.V1 = mem.ReadU8(c.V0 - 0x6D7A);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);
            c.V0 = 10;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            uint _tmp_1;
            // Only an exact byte value of 10 takes the short path; any other value, including 0,
            // runs the full call chain.
            if (c.V1 == c.V0)
            {
                // On this path V0 is left as 0x80060000 at return, since nothing later writes V0.
                c.V0 = 0x80060000;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            }
            else
            {
                c.V0 = 0x80060000;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                // A0 = 0x80060000 - 0x57F8 = 0x8005A808 and A1 = the word at 0x80059270 form the
                // two arguments to func_8001CC04.
                c.A0 = 0x80060000;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0);
                c.A1 = mem.ReadU32(c.V0 - 0x6D90);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.V0 - 0x6D90, c.A1);
                _tmp_1 = c.A0;
                // The uint subtraction wraps exactly as the signed immediate -22520 passed to the
                // tracker would.
                c.A0 -= 0x57F8;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, -22520, c.A0, _tmp_1);
                c.RA = 0x80102330;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_8001CC04(c, m);
                c.RA = 0x80102338;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                // No arguments are set up for func_80017CE0; it is called twice in this chain,
                // here and again after func_80022118.
                CastlevaniaChronicles_main.func_80017CE0(c, m);
                c.A0 = c.S0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, c.A0);
                // 0xFFFFFFFF is -1 when read as a signed 32-bit value; it goes to func_8001E0F0 as
                // the second parameter beside the argument.
                c.A1 = 0xFFFFFFFF;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
                c.RA = 0x80102344;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_8001E0F0(c, m);
                c.RA = 0x8010234C;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                // func_80021E80 gets whatever A0 and A1 func_8001E0F0 left behind, since neither
                // is reloaded before this call.
                CastlevaniaChronicles_main.func_80021E80(c, m);
                c.A0 = c.S0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, c.A0);
                c.RA = 0x80102354;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80022118(c, m);
                c.RA = 0x8010235C;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80017CE0(c, m);
                c.A0 = c.S0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, c.A0);
                c.RA = 0x80102364;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                // This callee is reached through Dispatcher.Call by its address 0x80101840 rather
                // than by a direct method call.
                Dispatcher.Call(c, m, 0x80101840);
                c.A0 = c.S0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, c.A0);
                // func_8001771C gets the argument and the constant 16; func_80102394 calls the
                // same routine with a word read from memory instead.
                c.A1 = 16;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
                c.RA = 0x80102370;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_8001771C(c, m);
                c.V1 = 0x80060000;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
                // Loads the counter at 0x80060000 - 0x6D08 = 0x800592F8, adds one and stores it
                // back; 0xFFFFFFFF wraps to 0. V0 keeps the new count at return.
                c.V0 = mem.ReadU32(c.V1 - 0x6D08);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V1 - 0x6D08, c.V0);
                uint _saved_v0_3 = c.V0;
                c.V0 += 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, 1, c.V0, _saved_v0_3);
                mem.WriteU32(c.V1 - 0x6D08, c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.V1 - 0x6D08, c.V0);
            }
            // Restores RA and S0 from the slots written at entry and releases the 24 bytes, so SP
            // ends equal to its value on entry.
            c.RA = mem.ReadU32(c.SP + 20);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 20, c.RA);
            c.S0 = mem.ReadU32(c.SP + 16);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 16, c.S0);
            uint _tmp_2 = c.SP;
            c.SP += 24;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, 24, c.SP, _tmp_2);
        }
        /// <summary>
        /// Performs only the counter store and frame teardown of func_801022F8. It needs V1 set so
        /// that V1 - 0x6D08 is the counter address, V0 holding the value to store, and SP pointing
        /// at a 24-byte frame with S0 at SP+16 and RA at SP+20. It neither reads nor increments the
        /// counter itself.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80102380(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            // With V1 = 0x80060000 this writes V0 to 0x800592F8; any other V1 writes elsewhere.
            mem.WriteU32(c.V1 - 0x6D08, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.V1 - 0x6D08, c.V0);
            c.RA = mem.ReadU32(c.SP + 20);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 20, c.RA);
            c.S0 = mem.ReadU32(c.SP + 16);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 16, c.S0);
            // Adding 24 balances the 24 subtracted when func_801022F8 built the frame, not
            // anything done in this method.
            uint _tmp_3 = c.SP;
            c.SP += 24;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, 24, c.SP, _tmp_3);
        }
        /// <summary>
        /// Works like func_801022F8 but with a 32-byte frame holding S0 at SP+16, S1 at SP+20 and
        /// RA at SP+24. The argument lives in S1 because S0 is reused for the address 0x8005A848.
        /// After func_800181D4, unless the byte at 0x80059286 is 10, it runs seven more calls and
        /// bumps the counter at 0x800592F8.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80102394(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            uint _tmp_4 = c.SP;
            // The frame is 32 bytes rather than 24 because three registers are saved here.
            c.SP -= 32;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, -32, c.SP, _tmp_4);
            mem.WriteU32(c.SP + 20, c.S1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, c.SP + 20, c.S1);
            // The argument moves into S1 only after S1's old value is stored; S0 can be saved
            // afterwards because it is first overwritten later.
            c.S1 = c.A0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(17, 4, c.S1);
            mem.WriteU32(c.SP + 24, c.RA);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 24, c.RA);
            mem.WriteU32(c.SP + 16, c.S0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 16, c.S0);
            c.RA = 0x801023AC;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_800181D4(c, m);
            c.V0 = 0x80060000;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            c.V1 = mem.ReadU8(c.V0 - 0x6D7A);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);
            c.V0 = 10;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            uint _tmp_5;
            uint _tmp_6;
            // The test is written as not-equal, but the outcome matches func_801022F8: a byte of
            // 10 skips the chain, and V0 is then left as 10 at return.
            if (c.V1 != c.V0)
            {
                c.V0 = 0x80060000;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                c.A0 = 0x80060000;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0);
                // These are the same func_8001CC04 arguments as in func_801022F8: A0 = 0x8005A808
                // and A1 = the word at 0x80059270.
                c.A1 = mem.ReadU32(c.V0 - 0x6D90);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.V0 - 0x6D90, c.A1);
                _tmp_5 = c.A0;
                c.A0 -= 0x57F8;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, -22520, c.A0, _tmp_5);
                c.RA = 0x801023D4;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_8001CC04(c, m);
                c.A0 = c.S1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 17, c.A0);
                c.A1 = 0xFFFFFFFF;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
                c.RA = 0x801023E0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_8001E0F0(c, m);
                // S0 = 0x80060000 - 0x57B8 = 0x8005A848; holding it in S0 lets it survive the call
                // to 0x8010D6F8 and be passed again as A1 to 0x8010D7FC.
                c.S0 = 0x80060000;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lui(16, c.S0);
                _tmp_6 = c.S0;
                c.S0 -= 0x57B8;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 16, -22456, c.S0, _tmp_6);
                c.A0 = c.S0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, c.A0);
                c.RA = 0x801023F0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                Dispatcher.Call(c, m, 0x8010D6F8);
                c.A0 = c.S1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 17, c.A0);
                // 0x8010D7FC gets the argument in A0 and 0x8005A848 in A1, in that order.
                c.A1 = c.S0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 16, c.A1);
                c.RA = 0x801023FC;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                Dispatcher.Call(c, m, 0x8010D7FC);
                c.RA = 0x80102404;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80017CE0(c, m);
                c.A0 = c.S1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 17, c.A0);
                c.RA = 0x8010240C;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                // func_80019854 takes only the argument in A0.
                CastlevaniaChronicles_main.func_80019854(c, m);
                c.V0 = 0x80060000;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                // A1 = the word at 0x80059280, paired with the argument in A0 for func_8001771C.
                c.A1 = mem.ReadU32(c.V0 - 0x6D80);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.V0 - 0x6D80, c.A1);
                c.A0 = c.S1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 17, c.A0);
                c.RA = 0x8010241C;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_8001771C(c, m);
                c.V1 = 0x80060000;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
                // This is the same counter update on 0x800592F8 as in func_801022F8; the new count
                // stays in V0 at return.
                c.V0 = mem.ReadU32(c.V1 - 0x6D08);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V1 - 0x6D08, c.V0);
                uint _saved_v0_8 = c.V0;
                c.V0 += 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, 1, c.V0, _saved_v0_8);
                mem.WriteU32(c.V1 - 0x6D08, c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.V1 - 0x6D08, c.V0);
            }
            // Restores RA, S1 and S0 from the offsets written at entry and pops 32 bytes; the
            // three loads use distinct slots, so their order does not change the result.
            c.RA = mem.ReadU32(c.SP + 24);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 24, c.RA);
            c.S1 = mem.ReadU32(c.SP + 20);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + 20, c.S1);
            c.S0 = mem.ReadU32(c.SP + 16);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 16, c.S0);
            uint _tmp_9 = c.SP;
            c.SP += 32;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, 32, c.SP, _tmp_9);
        }
    }
}
