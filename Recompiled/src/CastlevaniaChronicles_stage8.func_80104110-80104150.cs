/*
 * Zeroes two adjacent bytes for each outer index in A0. For each index, A1 = S3 + A0 - 3 is
 * multiplied by a halfword read from A2 - 27884, then offset by S2 and A3. func_80104110 runs the
 * two-pass inner loop, increments A0 and sets V0 to whether A0 < 6. func_80104150 then either
 * clears V1 and jumps back, or restores the saved registers and frees the 72-byte stack frame.
 * Both functions share all state through CpuContext, and when CPU tracking is on each step is
 * mirrored to PgxpCpu.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage8
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80104110_stage8(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        uint temp_s3 = c.S3;
        uint temp_a0 = c.A0;
        c.V0 = c.S3 + c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 19, 4, c.V0, temp_s3, temp_a0);
        uint temp_v0_2 = c.V0;
        // A1 stays fixed for both inner passes; only V1 changes between them.
        c.A1 = c.V0 - 3u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 2, unchecked((short)-3), c.A1, temp_v0_2);
        do
        {
            // Polls on every pass so pending interrupts can run inside the loop.
            Interrupts.Poll(c, m);
            c.V0 = mem.ReadU16(c.A2 - 27884u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A2 - 27884u, c.V0);
            uint temp_v0_3 = c.A1;
            uint temp_v0_4 = c.V0;
            // The signed 64-bit product is split into LO and HI the way a MIPS mult is; only LO is
            // used afterwards.
            long temp_lo_1 = (long)(int)temp_v0_3 * (long)(int)temp_v0_4;
            c.LO = (uint)temp_lo_1;
            c.HI = (uint)(temp_lo_1 >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(5, 2, c.HI, c.LO, temp_v0_3, temp_v0_4, true);
            c.T0 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
            uint temp_t0 = c.T0;
            uint temp_s2 = c.S2;
            c.V0 = c.T0 + c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 8, 18, c.V0, temp_t0, temp_s2);
            uint temp_v0_5 = c.V0;
            uint temp_v1 = c.V1;
            c.V0 = c.V0 + c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, temp_v0_5, temp_v1);
            uint temp_v1_2 = c.V1;
            c.V1 = c.V1 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)1), c.V1, temp_v1_2);
            uint temp_v0_6 = c.V0;
            uint temp_a3 = c.A3;
            c.V0 = c.V0 + c.A3;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 7, c.V0, temp_v0_6, temp_a3);
            // The address is T0 + S2 + A3 - 1 plus V1 as it was before the increment; for example,
            // T0=20, S2=100 and A3=5 write 124, then 125 on the second pass.
            mem.WriteU8(c.V0 - 1u, 0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 - 1u, 0);
            uint temp_v1_3 = c.V1;
            // This is a signed test, so when V1 enters as 0 the body runs exactly twice.
            c.V0 = (((int)c.V1 < 2) ? 1u : 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, unchecked((short)2), c.V0, temp_v1_3);
        } while (c.V0 != 0);
        uint temp_a0_2 = c.A0;
        c.A0 = c.A0 + 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)1), c.A0, temp_a0_2);
        uint temp_a0_3 = c.A0;
        // V0 carries the loop decision to func_80104150: A0 values below 6 after the increment
        // continue, and 6 or more end.
        c.V0 = (((int)c.A0 < 6) ? 1u : 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, unchecked((short)6), c.V0, temp_a0_3);
        Dispatcher.Call(c, m, 0x80104150u);
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80104150_stage8(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        if (c.V0 != 0)
        {
            // V1 is cleared so the next inner loop again writes two bytes.
            c.V1 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
            Dispatcher.Call(c, m, 0x80104110u);
            return;
        }
        // Restores RA and S0–S3 from SP+48 through SP+64, so SP must still point at this frame.
        c.RA = mem.ReadU32(c.SP + 64u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 64u, c.RA);
        c.S3 = mem.ReadU32(c.SP + 60u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 60u, c.S3);
        c.S2 = mem.ReadU32(c.SP + 56u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 56u, c.S2);
        c.S1 = mem.ReadU32(c.SP + 52u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 52u, c.S1);
        c.S0 = mem.ReadU32(c.SP + 48u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 48u, c.S0);
        uint temp_sp = c.SP;
        c.SP = c.SP + 72u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)72), c.SP, temp_sp);
        return;
    }
}
