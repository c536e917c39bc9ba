/*
 * Queues three sprites with GsSortFastSprite, reusing one record at SP+16 inside a 136-byte stack
 * frame that it does not allocate itself. Before each call it rewrites the record's fields from
 * saved registers and constants. The horizontal position comes from a word (the V1 passed in, then
 * the word at S6+88) shifted right by 8, minus 32 or 64. It then restores RA, FP and S0–S7 from
 * the frame and pops it, so it relies on the layout its caller's entry code built.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;
using static Recompiled.CastlevaniaChronicles_main;

namespace Recompiled;

public static partial class CastlevaniaChronicles_ending
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801054F4_ending(CpuContext c, IMemory m) { var mem = (PSMemory)m;

        // S4 = 7 fills the halfword at SP+34 for the first sprite and the one at SP+28 before the
        // third.
        c.S4 = 7u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(20, c.S4); }
        // From base SP+16, offsets 20 through 34 follow the libgs GsSPRITE layout: x, y, w, h,
        // tpage, u, v, cx, cy. The first sprite takes y from V0, w from S5, h from S2, and 0 for
        // both u and v.
        mem.WriteU16(c.SP + 22u, (ushort)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 22u, c.V0); }
        mem.WriteU16(c.SP + 24u, (ushort)c.S5); if (Pgxp.CpuTracking) { PgxpCpu.Sh(21, c.SP + 24u, c.S5); }
        mem.WriteU16(c.SP + 26u, (ushort)c.S2); if (Pgxp.CpuTracking) { PgxpCpu.Sh(18, c.SP + 26u, c.S2); }
        mem.WriteU8(c.SP + 30u, (byte)0); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 30u, 0u); }
        mem.WriteU8(c.SP + 31u, (byte)0); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 31u, 0u); }
        mem.WriteU16(c.SP + 32u, (ushort)c.S1); if (Pgxp.CpuTracking) { PgxpCpu.Sh(17, c.SP + 32u, c.S1); }
        mem.WriteU16(c.SP + 34u, (ushort)c.S4); if (Pgxp.CpuTracking) { PgxpCpu.Sh(20, c.SP + 34u, c.S4); }
        uint pre_V1 = c.V1;
        // The arithmetic shift keeps the sign. For example, V1 = 0x3000 gives 48 and then x = 16,
        // while V1 = 0x1000 gives 16 and then x = -16, stored as halfword 0xFFF0.
        c.V1 = (uint)((int)c.V1 >> 8);
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 8, c.V1, pre_V1); }
        uint pre_V1_1 = c.V1;
        c.V1 = c.V1 - 32u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, -32, c.V1, pre_V1_1); }
        mem.WriteU16(c.SP + 20u, (ushort)c.V1); if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.SP + 20u, c.V1); }
        // RA holds the return point that follows the call, so the callee and the Pgxp tracking see
        // the same link value.
        c.RA = 0x80105524u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        Recompiled.CastlevaniaChronicles_main.GsSortFastSprite(c, m);
        uint pre_SP = c.SP;
        // The second and third calls pass the record address, S7 and 11 in A0–A2.
        c.A0 = c.SP + 16u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 16, c.A0, pre_SP); }
        c.A1 = c.S7;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 23, c.A1); }
        c.A2 = 11u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
        // The word at S6+88 is read again here because the call can overwrite V0 and V1.
        c.V0 = mem.ReadU32(c.S6 + 88u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S6 + 88u, c.V0); }
        // S0 = 208 gives the y position for both the second and the third sprite.
        c.S0 = 208u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(16, c.S0); }
        mem.WriteU16(c.SP + 22u, (ushort)c.S0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(16, c.SP + 22u, c.S0); }
        mem.WriteU16(c.SP + 24u, (ushort)c.S5); if (Pgxp.CpuTracking) { PgxpCpu.Sh(21, c.SP + 24u, c.S5); }
        mem.WriteU16(c.SP + 26u, (ushort)c.S3); if (Pgxp.CpuTracking) { PgxpCpu.Sh(19, c.SP + 26u, c.S3); }
        mem.WriteU8(c.SP + 30u, (byte)0); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 30u, 0u); }
        // v is the low byte of S2, and cy comes from FP.
        mem.WriteU8(c.SP + 31u, (byte)c.S2); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 31u, c.S2); }
        mem.WriteU16(c.SP + 32u, (ushort)c.S1); if (Pgxp.CpuTracking) { PgxpCpu.Sh(17, c.SP + 32u, c.S1); }
        mem.WriteU16(c.SP + 34u, (ushort)c.FP); if (Pgxp.CpuTracking) { PgxpCpu.Sh(30, c.SP + 34u, c.FP); }
        uint pre_V0 = c.V0;
        c.V0 = (uint)((int)c.V0 >> 8);
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 8, c.V0, pre_V0); }
        uint pre_V0_1 = c.V0;
        c.V0 = c.V0 - 32u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -32, c.V0, pre_V0_1); }
        mem.WriteU16(c.SP + 20u, (ushort)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 20u, c.V0); }
        c.RA = 0x80105564u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        Recompiled.CastlevaniaChronicles_main.GsSortFastSprite(c, m);
        uint pre_SP_1 = c.SP;
        c.A0 = c.SP + 16u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 16, c.A0, pre_SP_1); }
        c.A1 = c.S7;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 23, c.A1); }
        c.A2 = 11u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
        // SP+28 (tpage) is written only here, so the first two sprites use whatever value that
        // halfword already held.
        mem.WriteU16(c.SP + 28u, (ushort)c.S4); if (Pgxp.CpuTracking) { PgxpCpu.Sh(20, c.SP + 28u, c.S4); }
        c.V1 = mem.ReadU32(c.S6 + 88u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S6 + 88u, c.V1); }
        c.V0 = 128u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        // The value 128 fills both w and the v byte; it fits in a byte unchanged.
        mem.WriteU16(c.SP + 24u, (ushort)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 24u, c.V0); }
        mem.WriteU8(c.SP + 31u, (byte)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 31u, c.V0); }
        c.V0 = 3u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        mem.WriteU16(c.SP + 22u, (ushort)c.S0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(16, c.SP + 22u, c.S0); }
        mem.WriteU16(c.SP + 26u, (ushort)c.S3); if (Pgxp.CpuTracking) { PgxpCpu.Sh(19, c.SP + 26u, c.S3); }
        mem.WriteU8(c.SP + 30u, (byte)0); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 30u, 0u); }
        mem.WriteU16(c.SP + 32u, (ushort)c.S1); if (Pgxp.CpuTracking) { PgxpCpu.Sh(17, c.SP + 32u, c.S1); }
        mem.WriteU16(c.SP + 34u, (ushort)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 34u, c.V0); }
        uint pre_V1_2 = c.V1;
        c.V1 = (uint)((int)c.V1 >> 8);
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 8, c.V1, pre_V1_2); }
        uint pre_V1_3 = c.V1;
        // The third sprite sits 32 pixels further left than the formula for the first two, e.g.
        // 0x3000 gives 48 - 64 = -16.
        c.V1 = c.V1 - 64u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, -64, c.V1, pre_V1_3); }
        mem.WriteU16(c.SP + 20u, (ushort)c.V1); if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.SP + 20u, c.V1); }
        c.RA = 0x801055ACu;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        Recompiled.CastlevaniaChronicles_main.GsSortFastSprite(c, m);
        // The restore reads RA, FP and S7 down to S0 from consecutive words at SP+132 down to
        // SP+96.
        c.RA = mem.ReadU32(c.SP + 132u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 132u, c.RA); }
        c.FP = mem.ReadU32(c.SP + 128u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(30, c.SP + 128u, c.FP); }
        c.S7 = mem.ReadU32(c.SP + 124u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(23, c.SP + 124u, c.S7); }
        c.S6 = mem.ReadU32(c.SP + 120u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(22, c.SP + 120u, c.S6); }
        c.S5 = mem.ReadU32(c.SP + 116u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(21, c.SP + 116u, c.S5); }
        c.S4 = mem.ReadU32(c.SP + 112u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 112u, c.S4); }
        c.S3 = mem.ReadU32(c.SP + 108u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 108u, c.S3); }
        c.S2 = mem.ReadU32(c.SP + 104u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 104u, c.S2); }
        c.S1 = mem.ReadU32(c.SP + 100u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 100u, c.S1); }
        c.S0 = mem.ReadU32(c.SP + 96u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 96u, c.S0); }
        uint pre_SP_2 = c.SP;
        // Adding 136 pops the frame; any later read at the old SP offsets sees stale data.
        c.SP = c.SP + 136u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 136, c.SP, pre_SP_2); }
    }
}
