using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage5
    {
        // JP 0x80109D8C → VRAM 0x80109D8C
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80109D8C_stage5(CpuContext c, IMemory m)
        {
            PSMemory ps = (PSMemory)m;
            // The halfword is sign-extended and then doubled because table entries are two bytes
            // each; index 3 becomes byte offset 6. A negative index reaches before the table base.
            c.V0 = (uint)(short)ps.ReadU16(c.A1 - 19466); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (c.A1 - 19466), c.V0);
            // V1 holds the table base. It must stay intact until func_80109D98 adds the doubled
            // index to it.
            c.V1 = ps.ReadU32(c.A2 - 19524); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (c.A2 - 19524), c.V1);
            // 80109D94 00021040        sll         $v0, $v0, 1
            { uint t = c.V0; c.V0 = c.V0 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, t); }
            func_80109D98(c, m);
            return;
        }

        // JP 0x80109D98 → VRAM 0x80109D98
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80109D98(CpuContext c, IMemory m)
        {
            PSMemory ps = (PSMemory)m;
            // 80109D98 00431021        addu        $v0, $v0, $v1
            { uint _a = c.V0, _b = c.V1; c.V0 = _a + _b; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _a, _b); }
            // 80109D9C 90440000        lbu         $a0, 0x0($v0)
            c.A0 = ps.ReadU8(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
            // 80109DA0 3C038012        lui         $v1, 0x8012
            c.V1 = 0x80120000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // 80109DA4 A464B3B4        sh          $a0, -0x4C4C($v1)
            ps.WriteU16(c.V1 - 19532, (ushort)c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sh(4, (c.V1 - 19532), c.A0);
            // 80109DA8 90430001        lbu         $v1, 0x1($v0)
            c.V1 = ps.ReadU8(c.V0 + 1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            // 80109DAC 3C028012        lui         $v0, 0x8012
            c.V0 = 0x80120000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // 80109DB0 A443B3C2        sh          $v1, -0x4C3E($v0)
            ps.WriteU16(c.V0 - 19518, (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, (c.V0 - 19518), c.V1);
            // The entry's two bytes are stored zero-extended as halfwords at 0x8011B3B4 and
            // 0x8011B3C2.
            func_8010A6D4(c, m);
            return;
        }

        // JP 0x80109E00 → VRAM 0x80109E00
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80109E00(CpuContext c, IMemory m)
        {
            PSMemory ps = (PSMemory)m;
            // 80109E00 1462000B        bne         $v1, $v0, L_80109E30
            bool taken = c.V1 != c.V0;
            // 80109E04 24040006        addiu       $a0, $zero, 0x6
            c.A0 = 6; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            if (taken)
            {
                func_8010A6D4(c, m);
                return;
            }
            // 2148572688 is 0x80109E10, the return address a MIPS jal at 0x80109E08 would leave
            // after its delay slot.
            c.RA = 2148572688u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // The event runs only when V1 equals V0, with A0 set to 6.
            CastlevaniaChronicles_main.func_80015C88(c, m);
            func_8010A6D4(c, m);
            return;
        }

    }
}
