/*
 * Stores V0 at S1+88, then uses S0 to choose a path. Only odd S0 values of 16 or more do real
 * work. For those, bits 1–3 of S0 select a halfword slot from 0 to 7 based at S2. The routine
 * calls func_80014754 twice and writes three values at that slot and at +16 and +32 from it. Every
 * path ends by reloading RA, S2, S1 and S0 from the stack frame and popping 32 bytes.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage8
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010E9FC_stage8(CpuContext c, IMemory m)
    {
        // The explicit cast throws if m is an IMemory that is not PSMemory.
        var ps = (PSMemory)m;
        ps.WriteU32(c.S1 + 88u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 88u, c.V0);
        var tS0_2 = c.S0; // t = 16
        // The compare is signed, so negative S0 values also take the short branch, which leaves
        // only S0 & 1 in V0.
        c.V0 = ((int)c.S0 < 16) ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, 16, c.V0, tS0_2); // t = 17
        if (c.V0 != 0)
        {
            var tS0_3 = c.S0;           // t=17: andi v0, s0, 1
            c.V0 = c.S0 & 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 16, 1, c.V0, tS0_3);
        }
        else
        {
            var tS0_4 = c.S0;           // t=17: andi v0, s0, 1
            c.V0 = c.S0 & 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 16, 1, c.V0, tS0_4);
            // For even S0, the mask below has no lasting effect, because the epilogue reloads S0
            // from the stack.
            if (c.V0 == 0)
            {
                var tS0_5 = c.S0;       // t=18: andi s0, s0, 0xf
                c.S0 = c.S0 & 15u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(16, 16, 15, c.S0, tS0_5);
            }
            else
            {
                var tS0_5 = c.S0;       // t=20: andi s0, s0, 0xf
                c.S0 = c.S0 & 15u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(16, 16, 15, c.S0, tS0_5);
                // Worked example: S0 = 27 gives 27 & 15 = 11, then 11 >> 1 = 5, so after the later
                // shift and add the slot address is S2 + 10.
                var tS0_6 = c.S0;       // t=21: sra s0, s0, 1
                c.S0 = (uint)((int)c.S0 >> 1);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 16, 1, c.S0, tS0_6);
                // RA is set the way jal would set it, and the callee's result comes back in V0.
                c.RA = 0x8010EA1Cu;    // ra = 0x8010ea1c (func_80014754 at 0x80014754)
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80014754(c, m);
                var tV0_28 = c.V0;              // t=29: andi v0, v0, 7
                c.V0 = c.V0 & 7u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 7, c.V0, tV0_28);
                var tV0_30 = c.V0;              // t=30: addi v0, v0, -4
                // The subtraction is unsigned, so small values wrap. A result of 1 becomes
                // 0xFFFFFFFD, which is stored as the halfword 0xFFFD, meaning -3. Stored values
                // range from -4 to 3.
                c.V0 = c.V0 - 4u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -4, c.V0, tV0_30);
                var tS0_31 = c.S0;              // t=31: sll s0, s0, 1
                c.S0 = c.S0 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 16, 1, c.S0, tS0_31);
                var tS0_32 = c.S0; var tS2_32 = c.S2; // t=32: addu s0, s0, s2
                c.S0 = tS0_32 + tS2_32;
                if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 18, c.S0, tS0_32, tS2_32);
                ps.WriteU16(c.S0, (ushort)c.V0);  // t=33: sh v0, 0(s0)
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0, c.V0);
                c.RA = 0x8010EA34u;             // t=34: jal 0x80014754
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80014754(c, m);
                var tV0_39 = c.V0;              // t=40: andi v0, v0, 7
                c.V0 = c.V0 & 7u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 7, c.V0, tV0_39);
                var tV0_41 = c.V0;              // t=41: addi v0, v0, 21
                c.V0 = c.V0 + 21u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 21, c.V0, tV0_41);
                // The second call's result, masked to 0–7 and shifted to the range 21–28, goes 16
                // bytes past the slot. The constant 16 goes 32 bytes past it.
                ps.WriteU16(c.S0 + 16u, (ushort)c.V0);  // t=42: sh v0, 16(s0)
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 16u, c.V0);
                c.V0 = 16u;                     // t=43: li v0, 16
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                ps.WriteU16(c.S0 + 32u, (ushort)c.V0);  // t=45: sh v0, 32(s0)
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 32u, c.V0);
            }
        }
        // The epilogue runs on every path, so the S0 changes made above never reach the caller.
        c.RA = ps.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 28u, c.RA);
        c.S2 = ps.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);
        c.S1 = ps.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
        c.S0 = ps.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        var tSP_53 = c.SP;                     // t=53: addiu sp, sp, 32
        c.SP = c.SP + 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, tSP_53);
    }
}
