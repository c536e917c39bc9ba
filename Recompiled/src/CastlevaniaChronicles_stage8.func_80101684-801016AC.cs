/*
 * Fills a block of words, halfwords and bytes at SP+568 in the emulated stack frame and passes its
 * address, with two more arguments, to GsSortFastSprite. It then reloads the saved registers and
 * releases the 656-byte frame. func_80101684_stage8 runs the whole sequence. func_801016AC_stage8
 * enters partway in, at the V1 test, and never writes SP+568, SP+580, SP+582 or SP+583, so its
 * caller must already have set those along with V1 and A2. Each CPU step is followed by a PGXP
 * call, made only when tracking is on, that records the same register or memory change so the
 * tracker stays in step with the context.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage8
{
    /// <summary>
    /// Stores 0x02000040 (0x02000000 OR 0x40) as a 32-bit word at SP+568, then picks the halfword
    /// for SP+574 from a byte in memory: 8 when the byte is nonzero, 16 when it is zero.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80101684_stage8(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.V0 = 0x02000000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);

        var co = c.V0;
        c.V0 |= 0x40;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 0x40, c.V0, co);

        c.A2 = 8;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);

        mem.WriteU32((c.SP + 568u), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 568u, c.V0);

        c.V0 = 0x80060000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);

        // The address works out as 0x80060000 - 28080 (0x6DB0) = 0x80059250; below, only whether
        // this byte is zero matters.
        c.V1 = mem.ReadU8((c.V0 - 28080u));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);

        c.V0 = 0x00000017;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

        mem.WriteU16((c.SP + 580u), (ushort)(c.V0 & 0xFFFF));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 580u, c.V0);

        mem.WriteU8((c.SP + 582u), 0x00);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 582u, 0);

        mem.WriteU8((c.SP + 583u), 0x00);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 583u, 0);

        // Both branches store zero at SP+572. Only the zero case replaces A2's 8 with 16, so this
        // branch alone decides the halfword written at SP+574.
        if (c.V1 != 0)
        {
            mem.WriteU16((c.SP + 572u), (ushort)(0x00000000 & 0xFFFF));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 572u, 0x00000000);
        }
        else
        {
            mem.WriteU16((c.SP + 572u), (ushort)(0x00000000 & 0xFFFF));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 572u, 0x00000000);

            c.A2 = 0x00000010;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        }
        var sp = c.SP;
        // A0 carries the block's address as the first value the call receives.
        c.A0 = c.SP + 568u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)568U), c.A0, sp);

        // SP+656 lies just past this 656-byte frame, so A1 takes a word from the caller's area
        // while the frame is still in place.
        c.A1 = mem.ReadU32((c.SP + 656u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 656u, c.A1);

        c.V0 = 0x000000FF;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

        mem.WriteU16((c.SP + 576u), (ushort)(c.V0 & 0xFFFF));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 576u, c.V0);

        c.V0 = 0x000000F0;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

        // This store happens before A2 is reloaded with 0x1F, so the halfword keeps the 8 or 16
        // chosen above; swapping the two steps would store 0x1F instead.
        mem.WriteU16((c.SP + 574u), (ushort)(c.A2 & 0xFFFF));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(6, c.SP + 574u, c.A2);

        c.A2 = 0x0000001F;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);

        mem.WriteU16((c.SP + 578u), (ushort)(c.V0 & 0xFFFF));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 578u, c.V0);

        // This return address matters only during the call; it is overwritten right after by the
        // saved value at SP+652.
        c.RA = 0x801016DC;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
        // Restores RA, FP and S7 down to S0 from SP+652 to SP+616 in 4-byte steps. SP must stay
        // unchanged until every one of them is read.
        c.RA = mem.ReadU32((c.SP + 652u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 652u, c.RA);

        c.FP = mem.ReadU32((c.SP + 648u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 648u, c.FP);

        c.S7 = mem.ReadU32((c.SP + 644u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 644u, c.S7);

        c.S6 = mem.ReadU32((c.SP + 640u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 640u, c.S6);

        c.S5 = mem.ReadU32((c.SP + 636u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 636u, c.S5);

        c.S4 = mem.ReadU32((c.SP + 632u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 632u, c.S4);

        c.S3 = mem.ReadU32((c.SP + 628u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 628u, c.S3);

        c.S2 = mem.ReadU32((c.SP + 624u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 624u, c.S2);

        c.S1 = mem.ReadU32((c.SP + 620u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 620u, c.S1);

        c.S0 = mem.ReadU32((c.SP + 616u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 616u, c.S0);

        var sp2 = c.SP;
        // 0x290 is 656, the same frame size the restore offsets assume; after this SP points where
        // A1 was loaded from.
        c.SP += 0x290;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)656U), c.SP, sp2);
    }

    /// <summary>
    /// Repeats the first method from the V1 test onward. When V1 is nonzero, A2 is left as the
    /// caller supplied it, so it must already hold the intended value for SP+574.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801016AC_stage8(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        if (c.V1 != 0)
        {
            mem.WriteU16((c.SP + 572u), (ushort)(0x00000000 & 0xFFFF));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 572u, 0x00000000);
        }
        else
        {
            mem.WriteU16((c.SP + 572u), (ushort)(0x00000000 & 0xFFFF));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 572u, 0x00000000);

            c.A2 = 0x00000010;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        }

        var sp = c.SP;
        c.A0 = c.SP + 568u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)568U), c.A0, sp);

        c.A1 = mem.ReadU32((c.SP + 656u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 656u, c.A1);

        c.V0 = 0x000000FF;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

        mem.WriteU16((c.SP + 576u), (ushort)(c.V0 & 0xFFFF));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 576u, c.V0);

        c.V0 = 0x000000F0;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

        mem.WriteU16((c.SP + 574u), (ushort)(c.A2 & 0xFFFF));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(6, c.SP + 574u, c.A2);

        c.A2 = 0x0000001F;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);

        mem.WriteU16((c.SP + 578u), (ushort)(c.V0 & 0xFFFF));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 578u, c.V0);

        c.RA = 0x801016DC;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // A0, A1 and A2 (0x1F) are all set before this point, and the halfwords at SP+572 through
        // SP+578 are written first so the call sees the completed block.
        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
        c.RA = mem.ReadU32((c.SP + 652u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 652u, c.RA);

        c.FP = mem.ReadU32((c.SP + 648u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 648u, c.FP);

        c.S7 = mem.ReadU32((c.SP + 644u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 644u, c.S7);

        c.S6 = mem.ReadU32((c.SP + 640u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 640u, c.S6);

        c.S5 = mem.ReadU32((c.SP + 636u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 636u, c.S5);

        c.S4 = mem.ReadU32((c.SP + 632u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 632u, c.S4);

        c.S3 = mem.ReadU32((c.SP + 628u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 628u, c.S3);

        c.S2 = mem.ReadU32((c.SP + 624u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 624u, c.S2);

        c.S1 = mem.ReadU32((c.SP + 620u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 620u, c.S1);

        c.S0 = mem.ReadU32((c.SP + 616u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 616u, c.S0);

        var sp2 = c.SP;
        c.SP += 0x290;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)656U), c.SP, sp2);
    }
}
