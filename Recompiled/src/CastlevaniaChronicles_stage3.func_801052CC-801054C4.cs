/*
 * Steps through 84 records spaced 180 bytes apart, reading each through S1, passing S0 as A0 and
 * counting with S2. When a record's byte 3 equals 1, func_801052CC_stage3 counts down its byte 6
 * without going below zero. It then maps byte 0 to a word in a table at S3, and
 * func_8010530C_stage3 loads that word and dispatches to it. Other records go straight to
 * func_801054C4, which advances the pointers. When S2 reaches 84, func_801054C4 or
 * func_801054A0_stage3 restores RA and S0–S3 from the 40-byte stack frame and pops it. When CPU
 * tracking is on, each register or memory change is also reported to PgxpCpu, using MIPS register
 * numbers.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage3
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801052CC_stage3(CpuContext c, IMemory m)
        {
            var p = (PSMemory)m;
            c.V1 = p.ReadU8(c.S1 + 3);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // A record whose byte 3 is anything other than 1 is skipped without any memory being
            // touched.
            if (c.V1 != c.V0) { func_801054C4(c, m); return; }
            c.V0 = p.ReadU8(c.S1 + 6);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            // A zero counter stays at zero: V0 wraps to 0xFFFFFFFF but is not written back. A
            // nonzero counter such as 3 is stored back as 2.
            if (c.V0 == 0)
            {
                var _t0 = c.V0;
                c.V0 = c.V0 - 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, _t0);
            }
            else
            {
                var _t1 = c.V0;
                c.V0 = c.V0 - 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, _t1);
                p.WriteU8(c.S1 + 6, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 6, c.V0);
            }
            c.V0 = p.ReadU8(c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            var _t2 = c.V0;
            c.V1 = c.V0 - 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, -16, c.V1, _t2);
            var _t3 = c.V1;
            // This is an unsigned compare, so byte values 16 to 128 give V1 of 0 to 112 and pass.
            // A value below 16 wraps V1 to a huge number and fails, as does any value above 128.
            c.V0 = (uint)(c.V1 < 113 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, 113, c.V0, _t3);
            if (c.V0 == 0)
            {
                var _t4 = c.V1;
                // The shift is repeated on this path, but func_801054C4 overwrites V0 before using
                // it.
                c.V0 = c.V1 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, _t4);
                func_801054C4(c, m); return;
            }
            var _t5 = c.V1;
            c.V0 = c.V1 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, _t5);
            var _t6 = c.V0;
            var _t7 = c.S3;
            // V0 now holds the address of the table slot. For example, byte 0 equal to 20 gives
            // index 4, offset 16 and slot S3+16.
            c.V0 = _t6 + _t7;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 19, c.V0, _t6, _t7);
            Dispatcher.Call(c, m, 0x8010530C);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010530C_stage3(CpuContext c, IMemory m)
        {
            var p = (PSMemory)m;
            var _address = c.V0;
            c.V0 = p.ReadU32(_address);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, _address, c.V0);
            // Control continues at whatever address the table slot holds.
            Dispatcher.Call(c, m, c.V0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801054A0_stage3(CpuContext c, IMemory m)
        {
            var p = (PSMemory)m;
            // A0 takes the current record pointer before S0 moves on to the next record.
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            var _t0 = c.S1;
            c.S1 = c.S1 + 180;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 180, c.S1, _t0);
            var _t1 = c.S2;
            c.S2 = c.S2 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 1, c.S2, _t1);
            var _t2 = c.S2;
            // This is a signed compare, so the walk goes on while the incremented S2 is below 84.
            c.V0 = (uint)((int)c.S2 < 84 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 18, (short)84, c.V0, _t2);
            if (c.V0 != 0)
            {
                var _t3 = c.S0;
                c.S0 = c.S0 + 180;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 180, c.S0, _t3);
                Dispatcher.Call(c, m, 0x801052CC); return;
            }
            var _t4 = c.S0;
            c.S0 = c.S0 + 180;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 180, c.S0, _t4);
            // Reloads the caller's registers from the frame slots at SP+16 through SP+32, then
            // frees the 40-byte frame.
            c.RA = p.ReadU32(c.SP + 32);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 32, c.RA);
            c.S3 = p.ReadU32(c.SP + 28);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28, c.S3);
            c.S2 = p.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
            c.S1 = p.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
            c.S0 = p.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            var _t5 = c.SP;
            c.SP = c.SP + 40;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 40, c.SP, _t5);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801054C4(CpuContext c, IMemory m)
        {
            var p = (PSMemory)m;
            var _t0 = c.S1;
            // Does the same step as func_801054A0_stage3 but leaves A0 alone. It is reached when a
            // record's byte 3 is not 1 or its byte 0 is out of range.
            c.S1 = c.S1 + 180;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 180, c.S1, _t0);
            var _t1 = c.S2;
            c.S2 = c.S2 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 1, c.S2, _t1);
            var _t2 = c.S2;
            c.V0 = (uint)((int)c.S2 < 84 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 18, (short)84, c.V0, _t2);
            if (c.V0 != 0)
            {
                var _t3 = c.S0;
                c.S0 = c.S0 + 180;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 180, c.S0, _t3);
                Dispatcher.Call(c, m, 0x801052CC); return;
            }
            var _t4 = c.S0;
            c.S0 = c.S0 + 180;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 180, c.S0, _t4);
            // Restores the same frame slots as the other exit, so both ends of the walk leave SP
            // and the saved registers alike.
            c.RA = p.ReadU32(c.SP + 32);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 32, c.RA);
            c.S3 = p.ReadU32(c.SP + 28);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28, c.S3);
            c.S2 = p.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
            c.S1 = p.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
            c.S0 = p.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            var _t5 = c.SP;
            c.SP = c.SP + 40;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 40, c.SP, _t5);
        }
    }
}
