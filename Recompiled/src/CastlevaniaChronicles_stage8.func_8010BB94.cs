/*
 * Updates a record whose address arrives in A0 and is kept in S0 across calls. While the halfword
 * at +86 is at least 48, it adds 8192 to the word at +100. It then calls func_8010C7FC on the
 * record and divides the word at +92 by 256. If the quotient reaches 232, it reloads +86 with a
 * value in the range 8 to 39, zeroes +100, sets +92 to 59136 and halves +96. Finally it decrements
 * +86 and calls func_80029720 on the record when the counter reaches zero.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using ps1 = RecompOne.Runtime.Memory.PSMemory;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage8
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010BB94(CpuContext c, IMemory m)
    {
        var ctx = (ps1)m;
        uint _sp = c.SP;
        // Reserves a 24-byte frame, with S0 saved at +16 and RA at +20; both are restored and the
        // frame released just before returning.
        c.SP -= 24u;
        // Each Pgxp call repeats the step above it for precision tracking when enabled, using MIPS
        // register numbers (29 is SP, 16 is S0, 31 is RA).
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -24, c.SP, _sp); }
        ctx.WriteU32(c.SP + 16u, (uint)(c.S0));
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16u, (uint)(c.S0)); }
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, (uint)(c.S0)); }
        ctx.WriteU32(c.SP + 20u, (uint)(c.RA));
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 20u, (uint)(c.RA)); }
        c.V0 = ctx.ReadU16((uint)(c.S0 + 86));
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0 + 86u, (uint)(c.V0)); }
        var _tv0 = c.V0;
        // The comparison is unsigned, so the +100 increment runs for any halfword value of 48 or
        // more.
        c.V0 = (uint)((c.V0 < 48) ? 1 : 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 2, 48, (uint)(c.V0), (uint)(_tv0)); }
        if (c.V0 == 0) {
            c.V0 = ctx.ReadU32((uint)(c.S0 + 100));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 100u, (uint)(c.V0)); }
            var _tv = c.V0;
            c.V0 = c.V0 + 8192u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 8192, (uint)(c.V0), (uint)(_tv)); }
            ctx.WriteU32((uint)(c.S0 + 100), (uint)(c.V0));
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 100u, (uint)(c.V0)); }
        }
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, (uint)(c.A0)); }
        c.RA = 0x8010BBD0;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, 0x8010BBD0); }
        // S0 is the record pointer afterwards too, because the callee must preserve it, so the
        // offsets below still address the same record.
        CastlevaniaChronicles_stage8.func_8010C7FC(c, m);
        c.V0 = ctx.ReadU32((uint)(c.S0 + 92));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 92u, (uint)(c.V0)); }
        // Adding 255 to a negative value makes the shift round toward zero, like division: -300
        // becomes -45, which shifts to -1, not -2.
        if ((int)c.V0 < 0) {
            var _tv = c.V0;
            c.V0 = c.V0 + 255u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 255, (uint)(c.V0), (uint)(_tv)); }
        }
        _tv0 = c.V0;
        c.V0 = (uint)((int)c.V0 >> 8);
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 8, (uint)(c.V0), (uint)(_tv0)); }
        _tv0 = c.V0;
        c.V0 = (uint)((int)c.V0 < 232 ? 1 : 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, 232, (uint)(c.V0), (uint)(_tv0)); }
        // Reset branch, taken when the quotient is 232 or more, for example 60000 / 256 = 234.
        if (c.V0 == 0) {
            c.RA = 0x8010BBFC;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, 0x8010BBFC); }
            CastlevaniaChronicles_main.func_80014754(c, m);
            _tv0 = c.V0;
            // Masking the callee's V0 to five bits and adding 8 gives a new counter from 8 to 39.
            c.V0 = (uint)(c.V0 & 31);
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 31, (uint)(c.V0), (uint)(_tv0)); }
            var _tv1 = c.V0;
            c.V0 = c.V0 + 8u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 8, (uint)(c.V0), (uint)(_tv1)); }
            ctx.WriteU16((uint)(c.S0 + 86), (ushort)(c.V0));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S0 + 86u, (uint)(c.V0)); }
            c.V0 = ctx.ReadU32((uint)(c.S0 + 96));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 96u, (uint)(c.V0)); }
            uint _tv = 0;
            // 59136 is 231 * 256, so the next division yields 231, one below the reset threshold.
            c.V1 = 59136;
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(3, 0, 59136, (uint)(c.V1), (uint)(_tv)); }
            ctx.WriteU32((uint)(c.S0 + 100), 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 100u, 0u); }
            ctx.WriteU32((uint)(c.S0 + 92), (uint)(c.V1));
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S0 + 92u, (uint)(c.V1)); }
            var _tv2 = c.V0;
            // The arithmetic shift halves +96 while keeping its sign.
            c.V0 = (uint)((int)c.V0 >> 1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 1, (uint)(c.V0), (uint)(_tv2)); }
            ctx.WriteU32((uint)(c.S0 + 96), (uint)(c.V0));
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 96u, (uint)(c.V0)); }
        }
        c.V0 = ctx.ReadU16((uint)(c.S0 + 86));
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0 + 86u, (uint)(c.V0)); }
        // After a reset this leaves the counter between 7 and 38.
        c.V0 = c.V0 - 1u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -1, (uint)(c.V0), (uint)(c.V0 + 1u)); }
        ctx.WriteU16((uint)(c.S0 + 86), (ushort)(c.V0));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S0 + 86u, (uint)(c.V0)); }
        _tv0 = c.V0;
        c.V0 = (uint)(c.V0 & 65535);
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 65535, (uint)(c.V0), (uint)(_tv0)); }
        // Only a counter of 1 reaches zero here; a counter of 0 wraps to 65535 and skips the call.
        if (c.V0 == 0) {
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, (uint)(c.A0)); }
            c.RA = 0x8010BC44;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, 0x8010BC44); }
            CastlevaniaChronicles_main.func_80029720(c, m);
        }
        c.RA = ctx.ReadU32((uint)(c.SP + 20));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 20u, (uint)(c.RA)); }
        c.S0 = ctx.ReadU32((uint)(c.SP + 16));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16u, (uint)(c.S0)); }
        var _tsp = c.SP;
        c.SP += 24u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 24, (uint)(c.SP), (uint)(_tsp)); }
        return;
    }
}
