/*
 * Restores the saved registers $s0 to $s4 from the stack frame at $sp+0x108 to $sp+0x118, then
 * releases the 0x130-byte frame and returns. When PGXP CPU tracking is on, each load is also
 * reported to PGXP, so its precision data follows the restored registers.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static unsafe partial class CastlevaniaChronicles_stage8
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80103364_stage8(CpuContext c, IMemory m)
        {
                var mem = (PSMemory)m;
                // lw         $s4, 0x118($sp)
                c.S4 = mem.ReadU32(c.SP + 0x118);
                if (Pgxp.CpuTracking)
                {
                    // The first argument is the MIPS register number: $s4 is 20, and $s3 down to
                    // $s0 use 19 to 16.
                    PgxpCpu.Lw(20, c.SP + 0x118, c.S4);
                }
                // lw         $s3, 0x114($sp)
                c.S3 = mem.ReadU32(c.SP + 0x114);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(19, c.SP + 0x114, c.S3);
                }
                // lw         $s2, 0x110($sp)
                c.S2 = mem.ReadU32(c.SP + 0x110);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(18, c.SP + 0x110, c.S2);
                }
                // lw         $s1, 0x10C($sp)
                c.S1 = mem.ReadU32(c.SP + 0x10C);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(17, c.SP + 0x10C, c.S1);
                }
                // lw         $s0, 0x108($sp)
                c.S0 = mem.ReadU32(c.SP + 0x108);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(16, c.SP + 0x108, c.S0);
                }
                // jr         $ra
                // addiu      $sp, $sp, 0x130
                var tmp_0 = c.SP;
                // This addiu sits in the delay slot of jr $ra, so it runs before the return, and
                // the caller resumes with $sp already restored.
                c.SP = c.SP + 0x130;
                if (Pgxp.CpuTracking)
                {
                    // Register 29 is $sp, both destination and source; tmp_0 holds the value
                    // before the increment.
                    PgxpCpu.Addi(29, 29, 0x130, c.SP, tmp_0);
                }
                return;
        }
    }
}
