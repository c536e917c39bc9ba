/*
 * Adds one to the 32-bit value at offset 0x74 from the address in S2, sets A1 to 1, then reloads
 * RA and S0 through S3 from the stack and releases the 0x28-byte frame. When Pgxp.CpuTracking is
 * set, each step is also reported to PgxpCpu with its register number.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage2
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010A034_stage2(CpuContext c, IMemory m)
        {
            // The explicit cast throws InvalidCastException if m is any IMemory other than
            // PSMemory.
            PSMemory mem = (PSMemory)m;

            c.A1 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);

            c.V0 = mem.ReadU32(c.S2 + 0x74);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.S2 + 0x74), c.V0);

            uint oldV0 = c.V0;
            c.V0 = c.V0 + 0x1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi((int)2, (int)2, (short)0x1, c.V0, oldV0);

            mem.WriteU32(c.S2 + 0x74, (uint)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 0x74, c.V0);

            c.RA = mem.ReadU32(c.SP + 0x20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x20, c.RA);

            c.S3 = mem.ReadU32(c.SP + 0x1C);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 0x1C, c.S3);

            // The counter update above must come first, since it uses S2 as its base before S2 is
            // overwritten here.
            c.S2 = mem.ReadU32(c.SP + 0x18);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x18, c.S2);

            c.S1 = mem.ReadU32(c.SP + 0x14);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x14, c.S1);

            c.S0 = mem.ReadU32(c.SP + 0x10);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x10, c.S0);

            uint oldSp = c.SP;
            // 0x28 as a short is 40, so SP moves up 40 bytes, past the saved slots at SP+0x10
            // through SP+0x20.
            c.SP = (uint)(c.SP + (int)(short)0x28);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)0x28, c.SP, oldSp);
        }
    }
}
