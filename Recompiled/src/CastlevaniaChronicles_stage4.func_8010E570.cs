/*
 * Runs one tick of a two-level timer on the structure whose address arrives in A0. A countdown
 * word at offset 140 is decremented each call. When it hits zero it reloads to 12 and a 2-bit
 * phase at offset 136 advances. Each time the phase wraps to 0, a byte field is set and
 * func_80012B8C is called, with its low byte stored at offset 116.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static unsafe partial class CastlevaniaChronicles_stage4
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010E570(CpuContext c, IMemory m)
    {
        var memory = (PSMemory)m;
        uint temp;
        temp = c.SP;
        // Reserves a 24-byte frame holding the caller's S0 at +16 and RA at +20, which are
        // restored before returning. When CPU tracking is on, each step is mirrored to PgxpCpu.
        c.SP = c.SP - 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)((int)-24), c.SP, temp);
        memory.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        memory.WriteU32(c.SP + 20, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);
        // Example: 5 becomes 4 and is stored back. A stored 0 wraps to 0xFFFFFFFF, which is
        // nonzero, so it is stored without reloading.
        c.V0 = memory.ReadU32(c.S0 + 140);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 140, c.V0);
        temp = c.V0;
        c.V0 = c.V0 - 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)((int)-1), c.V0, temp);
        if (c.V0 != 0)
        {
            memory.WriteU32(c.S0 + 140, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 140, c.V0);
        }
        else
        {
            // The zero stored here is overwritten with 12 at offset 140 a few lines below.
            memory.WriteU32(c.S0 + 140, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 140, c.V0);
            c.V0 = memory.ReadU32(c.S0 + 136);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 136, c.V0);
            c.V1 = 12;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            memory.WriteU32(c.S0 + 140, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 140, c.V1);
            // The phase cycles 0, 1, 2, 3. From 3, (3+1)&3 gives 0, so only every fourth reload
            // reaches the inner branch.
            temp = c.V0;
            c.V0 = c.V0 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, temp);
            temp = c.V0;
            c.V0 = c.V0 & 3u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)3, c.V0, temp);
            if (c.V0 != 0)
            {
                memory.WriteU32(c.S0 + 136, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 136, c.V0);
            }
            else
            {
                memory.WriteU32(c.S0 + 136, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 136, c.V0);
                c.V0 = 3;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // Sets byte +3 to 3 and byte +5 to 0 before the call.
                memory.WriteU8(c.S0 + 3, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + (3u), c.V0);
                c.V0 = 2147876864;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // Arguments are the words at +88 and +92 of the structure, plus two consecutive
                // words at a fixed address formed from the high constant minus 22520.
                c.A0 = memory.ReadU32(c.S0 + 88);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 88, c.A0);
                c.A1 = memory.ReadU32(c.S0 + 92);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 92, c.A1);
                var tmp_v0 = c.V0;
                c.V1 = c.V0 - 22520;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)((int)-22520), c.V1, tmp_v0);
                memory.WriteU8(c.S0 + 5, (byte)0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + (5u), 0u);
                c.A2 = memory.ReadU32(c.V0 - 22520);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V0 - 22520, c.A2);
                c.A3 = memory.ReadU32(c.V1 + 4);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.V1 + 4, c.A3);
                c.RA = 2148591068;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80012B8C(c, m);
                temp = c.V0;
                // Keeps only the low byte of the callee's V0.
                c.V0 = c.V0 & 255u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)255, c.V0, temp);
                memory.WriteU32(c.S0 + 116, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 116, c.V0);
            }
        }
        c.RA = memory.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20, c.RA);
        c.S0 = memory.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        temp = c.SP;
        c.SP = c.SP + 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, temp);
    }
}
