/*
 * Increments the counter word at S0+176 and sets a byte flag from bit 0x1000 of the word at
 * S0+144. It then calls three helpers in turn, each with S0 in A0, and tears down a 48-byte stack
 * frame. func_8010A94C_stage7 pops the same frame size and continues at 0x8010A950 through the
 * dispatcher. Every register and memory step is mirrored into PgxpCpu when Pgxp.CpuTracking is on.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;
using Recompiled;
namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage7 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010A860_stage7(CpuContext c, IMemory m) {
            // The cast throws if m is not a PSMemory.
            var mem = (PSMemory)m;
            mem.WriteU32(c.A2 + 160u, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.A2 + 160u, c.V1); }
            c.V0 = mem.ReadU32(c.S0 + 176u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 176u, c.V0); }
            c.V1 = mem.ReadU32(c.S0 + 144u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0 + 144u, c.V1); }
            { var _pgxp_old = c.V0; c.V0 = c.V0 + 1u;                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, _pgxp_old); }
            { var _pgxp_old = c.V1; c.V1 = c.V1 & 0x1000u;                    if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 0x1000, c.V1, _pgxp_old); }
            // The flag is 1 when bit 12 is set and 0 otherwise; for example, 0x1234 & 0x1000 is
            // 0x1000, so the flag becomes 1.
            if (c.V1 == 0u) {
                mem.WriteU32(c.S0 + 176u, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 176u, c.V0); }
                c.V0 = 0x80120000u;            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0); 
                // 0x80120000 - 0x214 gives the flag byte at 0x8011FDEC, the same address the else
                // path writes.
                mem.WriteU8(c.V0 - 0x214u, (byte)0); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V0 - 0x214u, 0u); }
            } else {
                mem.WriteU32(c.S0 + 176u, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 176u, c.V0); }
                c.V1 = 0x80120000u;            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1); 
                { c.V0 = 1u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); }
                mem.WriteU8(c.V1 - 0x214u, (byte)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V1 - 0x214u, c.V0); }
            }
            // A0 is reloaded from S0 before each call, so every helper gets S0 whatever the
            // previous one left in A0.
            c.A0 = c.S0;            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 0x8010A930u;            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); 
            Recompiled.CastlevaniaChronicles_stage7.    func_80109264(c, m);
            c.A0 = c.S0;            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 0x8010A938u;            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); 
            Recompiled.CastlevaniaChronicles_stage7.    func_801090C0(c, m);
            c.A0 = c.S0;            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 0x8010A940u;            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); 
            Recompiled.CastlevaniaChronicles_stage7.    func_8010A174(c, m);
            // RA and S0 are read back from the frame before SP moves up by 48.
            c.RA = mem.ReadU32(c.SP + 44u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 44u, c.RA); }
            c.S0 = mem.ReadU32(c.SP + 40u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 40u, c.S0); }
            { var _pgxp_old = c.SP; c.SP = c.SP + 48u;                    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 48, c.SP, _pgxp_old); }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010A94C_stage7(CpuContext c, IMemory m) {
            { var _pgxp_old = c.SP; c.SP = c.SP + 48u;                    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 48, c.SP, _pgxp_old); }
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8010A950u);
        }
    }
}
