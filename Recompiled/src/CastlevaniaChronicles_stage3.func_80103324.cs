using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage3
    {
        /// <summary>
        /// Each addu reads its index register before the matching addiu moves it on by 6, so T2,
        /// T1, T0 and V1 get S0 plus the old index. For example, S0 = 0x100 and S7 = 0x10 give T2 =
        /// 0x110, then S7 = 0x16. The Addi reports recover the previous value as the new value
        /// minus 6.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80103324(CpuContext c, IMemory m)
        {
            // m must be a PSMemory here, or the cast throws InvalidCastException.
            var pmem = (PSMemory)m;
            // 0x80103324: addiu   $a2, $zero, 0x9
            c.A2 = 0x00000009u; if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            // 0x80103328: addu    $t2, $s0, $s7
            c.T2 = (uint)(c.S0 + c.S7); if (Pgxp.CpuTracking) PgxpCpu.Add(10, 16, 23, c.T2, c.S0, c.S7);
            // 0x8010332C: addiu   $s7, $s7, 0x6
            c.S7 = (uint)(c.S7 + (short)0x0006); if (Pgxp.CpuTracking) PgxpCpu.Addi(23, 23, 0x0006, c.S7, (uint)(c.S7 - (short)0x0006));
            // 0x80103330: addu    $t1, $s0, $s6
            c.T1 = (uint)(c.S0 + c.S6); if (Pgxp.CpuTracking) PgxpCpu.Add(9, 16, 22, c.T1, c.S0, c.S6);
            // 0x80103334: addiu   $s6, $s6, 0x6
            c.S6 = (uint)(c.S6 + (short)0x0006); if (Pgxp.CpuTracking) PgxpCpu.Addi(22, 22, 0x0006, c.S6, (uint)(c.S6 - (short)0x0006));
            // 0x80103338: addu    $t0, $s0, $s5
            c.T0 = (uint)(c.S0 + c.S5); if (Pgxp.CpuTracking) PgxpCpu.Add(8, 16, 21, c.T0, c.S0, c.S5);
            // 0x8010333C: addiu   $s5, $s5, 0x6
            c.S5 = (uint)(c.S5 + (short)0x0006); if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, 0x0006, c.S5, (uint)(c.S5 - (short)0x0006));
            // 0x80103340: addu    $v1, $s0, $s4
            c.V1 = (uint)(c.S0 + c.S4); if (Pgxp.CpuTracking) PgxpCpu.Add(3, 16, 20, c.V1, c.S0, c.S4);
            // 0x80103344: lw      $a1, 0xb8($sp)
            c.A1 = pmem.ReadU32((uint)(int)(c.SP + 0x000000B8)); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 0x000000B8, c.A1);
            // 0x80103348: lbu     $v0, 0x0($s1)
            c.V0 = pmem.ReadU8((uint)(int)(c.S1 + 0x00000000u)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            // 0x8010334C: addiu   $s4, $s4, 0x6
            c.S4 = (uint)(c.S4 + (short)0x0006); if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, 0x0006, c.S4, (uint)(c.S4 - (short)0x0006));
            // 0x80103350: sb      $v0, 0x1e($sp)
            pmem.WriteU8((uint)(int)(c.SP + 0x0000001E), (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x0000001E, c.V0);
            // 0x80103354: addu    $v0, $s0, $s3
            c.V0 = (uint)(c.S0 + c.S3); if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 19, c.V0, c.S0, c.S3);
            // 0x80103358: lbu     $v0, 0x0($v0)
            c.V0 = pmem.ReadU8((uint)(int)(c.V0 + 0x00000000u)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            // 0x8010335C: addiu   $s1, $s1, 0x6
            c.S1 = (uint)(c.S1 + (short)0x0006); if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 0x0006, c.S1, (uint)(c.S1 - (short)0x0006));
            // 0x80103360: sb      $v0, 0x1f($sp)
            pmem.WriteU8((uint)(int)(c.SP + 0x0000001F), (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x0000001F, c.V0);
            // 0x80103364: jal         0x80103364
            Dispatcher.Call(c, m, 0x80103364u);
            // The delay slot after the jal holds only a nop, so returning right after the call
            // leaves out no work.
            return;
            // 0x80103368: nop

        }

    }
}
