/*
 * Stores V0's low byte at S0+5, then increments the byte at V1-27952 and passes its new value in
 * A1 to func_80018720. After the call it writes 0x12 to 0x80060000-28026, restores RA and S0–S2
 * and releases the stack frame. Each step may be followed by a PGXP tracking call keyed by
 * register number.
 */
using System.Runtime.CompilerServices;

using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage3 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801030D8_stage3(CpuContext c, IMemory m)
    {
        PSMemory memory = (PSMemory)m;
        memory.WriteU8((c.S0 + 5), (byte)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.S0 + 5), c.V0); 
        c.V0 = memory.ReadU8((c.V1 - 27952));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2); 
        c.A0 = memory.ReadU8((c.A0 - 27964));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4); 
        uint temp_v0 = c.V0;
        // Only the low byte is stored, so 255 becomes 256 in V0 but writes 0, and A1 = 256 & 0xFF
        // = 0.
        c.V0 = (c.V0 + 1);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, temp_v0); 
        memory.WriteU8((c.V1 - 27952), (byte)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.V1 - 27952), c.V0); 
        uint temp_v0_2 = c.V0;
        c.A1 = (c.V0 & 0xFF);
        if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 2, 255, c.A1, temp_v0_2); 
        // RA gets the address after the call, as a jump-and-link would.
        c.RA = 0x801030F4;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); 
        CastlevaniaChronicles_main.func_80018720(c, m);
        c.V1 = 0x80060000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1); 
        c.V0 = 0x12;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); 
        memory.WriteU8((c.V1 - 28026), (byte)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.V1 - 28026), c.V0); 
        // Epilogue: saved registers sit at SP+0x88..0x94, then the 0x98-byte frame is popped.
        c.RA = memory.ReadU32((c.SP + 0x94));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (c.SP + 148), c.RA); 
        c.S2 = memory.ReadU32((c.SP + 0x90));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, (c.SP + 144), c.S2); 
        c.S1 = memory.ReadU32((c.SP + 0x8C));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, (c.SP + 140), c.S1); 
        c.S0 = memory.ReadU32((c.SP + 0x88));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (c.SP + 136), c.S0); 
        uint temp_sp = c.SP;
        c.SP = (c.SP + 0x98);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 152, c.SP, temp_sp); 
    }
}
