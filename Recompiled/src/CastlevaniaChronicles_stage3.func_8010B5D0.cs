/*
 * Restores the return address and saved registers S0 through S4 from a 0x40-byte stack frame, then
 * pops that frame, acting as a function epilogue. When CPU tracking is on, each load and the stack
 * adjustment is also reported to PGXP.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Context;
namespace Recompiled
{

    public static partial class CastlevaniaChronicles_stage3
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010B5D0_stage3(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException if the memory object is not a PSMemory.
            PSMemory mm = (PSMemory)m;
            // Saved slots run downward from SP+0x3C (RA) to SP+0x28 (S0), four bytes apart.
            c.RA = mm.ReadU32(c.SP + 0x3C);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, c.SP + 0x3C, c.RA);
            }
            c.S4 = mm.ReadU32(c.SP + 0x38);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(20, c.SP + 0x38, c.S4);
            }
            c.S3 = mm.ReadU32(c.SP + 0x34);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(19, c.SP + 0x34, c.S3);
            }
            c.S2 = mm.ReadU32(c.SP + 0x30);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(18, c.SP + 0x30, c.S2);
            }
            c.S1 = mm.ReadU32(c.SP + 0x2C);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(17, c.SP + 0x2C, c.S1);
            }
            c.S0 = mm.ReadU32(c.SP + 0x28);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(16, c.SP + 0x28, c.S0);
            }
            // The stack pointer must be popped after all the loads, because every slot address
            // uses the pre-pop SP. p keeps that old value for the tracker.
            uint p = c.SP;
            c.SP += 0x40;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, (short)(0x40), c.SP, p);
            }
            // Control goes back to the C# caller rather than jumping through RA.
            return;
        }
    }
}
