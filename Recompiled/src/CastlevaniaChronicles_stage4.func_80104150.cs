/*
 * Halves V0 as a signed value rounded toward zero, stores that byte and S1's low byte in the stack
 * frame, calls func_8002921C and saves its V0 result to a global word, then restores RA, S1 and S0
 * and pops the 48-byte frame. Each register or memory step is mirrored to PgxpCpu when
 * Pgxp.CpuTracking is on, so the tracker stays in step with the emulated CPU.
 */
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage4
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80104150_stage4(CpuContext c, IMemory m)
    {
        var ps_m = (PSMemory)m;
        var temp_v0_3 = c.V0;
        // The logical shift leaves 1 only for a negative V0. Adding it before the arithmetic shift
        // makes the halving round toward zero, e.g. -5 gives -4 >> 1 = -2 rather than -3.
        c.V1 = c.V0 >> 31;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Srl(3, 2, 31, c.V1, temp_v0_3);
        }

        var temp_a1 = c.V0;
        var temp_v1 = c.V1;
        c.V0 = temp_a1 + temp_v1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(2, 2, 3, c.V0, temp_a1, temp_v1);
        }

        var temp_v0_4 = c.V0;
        c.V0 = (uint)((int)c.V0 >> 1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sra(2, 2, 1, c.V0, temp_v0_4);
        }

        // Only the low byte of the halved value and of S1 go into the adjacent stack bytes at
        // SP+24 and SP+25.
        ps_m.WriteU8(c.SP + 24, (byte)c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.SP + 24, c.V0);
        }
        ps_m.WriteU8(c.SP + 25, (byte)c.S1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.SP + 25, c.S1);
        }
        c.RA = 0x80104168;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        CastlevaniaChronicles_main.func_8002921C(c, m);
        c.V1 = c.V0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(3, 2, c.V1);
        }
        c.V0 = 0x80120000;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }
        // The address works out to 0x8011B5C8. The callee's V0 result is kept there as a 32-bit
        // word.
        ps_m.WriteU32(c.V0 - 19000, c.V1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(3, c.V0 - 19000, c.V1);
        }
        c.RA = ps_m.ReadU32(c.SP + 40);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, c.SP + 40, c.RA);
        }
        c.S1 = ps_m.ReadU32(c.SP + 36);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(17, c.SP + 36, c.S1);
        }
        c.S0 = ps_m.ReadU32(c.SP + 32);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(16, c.SP + 32, c.S0);
        }
        // The frame is popped after the reloads, since they read from the old SP.
        var sp_old = c.SP;
        c.SP = c.SP + 48;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, (short)48, c.SP, sp_old);
        }
        return;
    }
}
