/*
 * Works on MIPS registers held in CpuContext and on emulated memory to prepare two arguments and a
 * stack value for the routine at 0x801034B8, reached through Dispatcher. func_8010343C turns a
 * word in memory into an index from 0 to 3, uses it with S6 to pick a word from a table on the
 * stack, and points S3 at the second halfword of a 4-byte record chosen by that word.
 * func_80103488 runs only the later steps, so it needs S3, S4 and SP already set by its caller.
 * Both write a scaled halfword to SP+0x26 and leave A0 and A1 for the callee.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage8
    {
        //0x8010343C
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010343C(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.V1 = mem.ReadU32(c.T1-0x6D08);
            // Each step is also reported to PGXP, but only while CpuTracking is on; the register
            // numbers passed must match the registers that were changed.
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T1-0x6D08, c.V1);
            // Adding 7 to a negative value before the arithmetic shift makes the division by 8
            // round toward zero: -9 becomes -2, and -2 >> 3 is -1, not -2.
            if ((int)c.V1 < 0) { var before = c.V1; c.V1 = c.V1 + 7u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 7, c.V1, before); }
            { var before = c.V1; c.V1 = (uint)((int)c.V1 >> 3); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 3, c.V1, before); }
            { var before = c.V1; c.V1 = (c.V1 & 0x3u); if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 3, c.V1, before); }
            { var before = c.V1; c.V0 = c.V1 << 1;
            // The steps below compute SP + (index*3 + S6)*4; with index 2 and S6 1 that is SP+28,
            // and the load then reads SP+28+0x38.
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, before); }
            { var before = c.V0; c.V0 = c.V0+c.V1; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, before, c.V1); }
            { var before = c.V0; c.V0 = c.V0+c.S6; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 22, c.V0, before, c.S6); }
            { var before = c.V0; c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, before); }
            { var before = c.V0; c.V0 = c.SP+c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 29, 2, c.V0, c.SP, before); }
            c.S7 = 0x00000000u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(23, 0, c.S7);
            c.T2 = 0x80120000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(10, c.T2);
            var address = c.V0+0x38;
            c.V0 = mem.ReadU32(address);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address, c.V0);
            c.V1 = mem.ReadU32(c.T2-0x65EC);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T2-0x65EC, c.V1);
            { var before = c.V0; c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, before); }
            { var before = c.V0; c.V0 = c.V0+0x00000002;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 2, c.V0, before); }
            { var before = c.V1; c.S3 = c.V1+c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(19, 3, 2, c.S3, before, c.V0); }
            c.V0 = mem.ReadU16(c.S3+0);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S3+0, c.V0);
            { var before = c.V0; ulong cpuTemp = (ulong)before*(ulong)c.S4;
            c.LO = (uint)cpuTemp;
            c.HI = (uint)(cpuTemp >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 20, c.HI, c.LO, before, c.S4,false); }
            c.T0 = c.HI;
            if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
            { var before = c.T0; c.V0 = c.T0 >> 4;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 8, 4, c.V0, before); }
            { var before = c.V0; c.V0 = c.V0+0x00000004;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 4, c.V0, before); }
            mem.WriteU16(c.SP+0x26, (ushort)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP+0x26, c.V0);
            c.A1 = mem.ReadU16(c.S3+0);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S3+0, c.A1);
            { var before = c.A1; c.A0 = c.A1 >> 9;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 5, 9, c.A0, before); }
            { var before = c.A0; c.A0 = c.A0 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 4, c.A0, before); }
            { var before = c.A0; c.A0 = c.A0+0x000003C0;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 960, c.A0, before); }
            // Control goes on at 0x801034B8 with A0, A1 and SP+0x26 set, and this method returns
            // after that call.
            Dispatcher.Call(c, m, 0x801034B8);
            return;
        }
        //0x80103488
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80103488(CpuContext c, IMemory m)
        {
            // Expects S3 to point at a halfword, as set up in func_8010343C, and S4 to hold the
            // multiplier; the steps after this are the same as the end of that method.
            var mem = (PSMemory)m;
            c.V0 = mem.ReadU16(c.S3+0);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S3+0, c.V0);
            { var before = c.V0; ulong cpuTemp = (ulong)before*(ulong)c.S4;
            c.LO = (uint)cpuTemp;
            c.HI = (uint)(cpuTemp >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 20, c.HI, c.LO, before, c.S4,false); }
            c.T0 = c.HI;
            if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
            { var before = c.T0; c.V0 = c.T0 >> 4;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 8, 4, c.V0, before); }
            { var before = c.V0; c.V0 = c.V0+0x00000004;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 4, c.V0, before); }
            mem.WriteU16(c.SP+0x26, (ushort)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP+0x26, c.V0);
            c.A1 = mem.ReadU16(c.S3+0);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S3+0, c.A1);
            { var before = c.A1; c.A0 = c.A1 >> 9;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 5, 9, c.A0, before); }
            { var before = c.A0; c.A0 = c.A0 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 4, c.A0, before); }
            { var before = c.A0; c.A0 = c.A0+0x000003C0;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 960, c.A0, before); }
            Dispatcher.Call(c, m, 0x801034B8);
            return;
        }
    }
}
