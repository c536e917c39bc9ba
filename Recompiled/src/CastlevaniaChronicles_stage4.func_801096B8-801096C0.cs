/*
 * Three entry points at neighbouring addresses share one tail sequence. Each may first store the
 * low halves of S0 and V0 into the current stack frame, then calls GsSortFlipSprite, then reloads
 * RA and S0 through S7 from the frame and releases its 96 bytes. Entering at 801096B8 stores both
 * halfwords, 801096BC stores only V0, and 801096C0 stores neither, so each method is the previous
 * one minus its first store. When Pgxp.CpuTracking is on, every register or memory change is
 * mirrored to PgxpCpu using MIPS register numbers: 16 to 23 for S0 to S7, 2 for V0, 29 for SP and
 * 31 for RA.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;
public static partial class CastlevaniaChronicles_stage4 {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_801096B8(CpuContext c, IMemory m) {
        // The cast throws if the memory passed in is not a PSMemory, since every read and write
        // below uses its typed accessors.
        PSMemory ps = (PSMemory)m;
        // Only the low 16 bits are kept, so S0 = 0x12345 stores 0x2345; offsets 24 and 26 are
        // adjacent halfwords.
        ps.WriteU16(c.SP + 24, (ushort)c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(16, c.SP + 24, c.S0); }
        ps.WriteU16(c.SP + 26, (ushort)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 26, c.V0); }
        // RA holds this fixed value during the call, but the reload from SP + 88 right after the
        // call replaces it.
        c.RA = 2148570824u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        CastlevaniaChronicles_main.GsSortFlipSprite(c, ps);
        // Saved registers come back from fixed slots SP + 56 to SP + 88 in four-byte steps, and
        // each load is relative to the current SP. All of them must therefore run before SP is
        // moved.
        c.RA = ps.ReadU32(c.SP + 88);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 88, c.RA); }
        c.S7 = ps.ReadU32(c.SP + 84);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(23, c.SP + 84, c.S7); }
        c.S6 = ps.ReadU32(c.SP + 80);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(22, c.SP + 80, c.S6); }
        c.S5 = ps.ReadU32(c.SP + 76);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(21, c.SP + 76, c.S5); }
        c.S4 = ps.ReadU32(c.SP + 72);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 72, c.S4); }
        c.S3 = ps.ReadU32(c.SP + 68);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 68, c.S3); }
        c.S2 = ps.ReadU32(c.SP + 64);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 64, c.S2); }
        c.S1 = ps.ReadU32(c.SP + 60);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 60, c.S1); }
        c.S0 = ps.ReadU32(c.SP + 56);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 56, c.S0); }
        uint old_sp = c.SP;
        // This pops the whole 96-byte frame. The Addi record receives both the new and the old SP,
        // so tracking sees the same adjustment.
        c.SP += 96;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)96), c.SP, old_sp); }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_801096BC(CpuContext c, IMemory m) {
        PSMemory ps = (PSMemory)m;
        // This entry repeats the tail without the S0 store, so SP + 24 keeps whatever value it
        // already had.
        ps.WriteU16(c.SP + 26, (ushort)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 26, c.V0); }
        c.RA = 2148570824u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        CastlevaniaChronicles_main.GsSortFlipSprite(c, ps);
        c.RA = ps.ReadU32(c.SP + 88);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 88, c.RA); }
        c.S7 = ps.ReadU32(c.SP + 84);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(23, c.SP + 84, c.S7); }
        c.S6 = ps.ReadU32(c.SP + 80);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(22, c.SP + 80, c.S6); }
        c.S5 = ps.ReadU32(c.SP + 76);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(21, c.SP + 76, c.S5); }
        c.S4 = ps.ReadU32(c.SP + 72);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 72, c.S4); }
        c.S3 = ps.ReadU32(c.SP + 68);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 68, c.S3); }
        c.S2 = ps.ReadU32(c.SP + 64);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 64, c.S2); }
        c.S1 = ps.ReadU32(c.SP + 60);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 60, c.S1); }
        c.S0 = ps.ReadU32(c.SP + 56);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 56, c.S0); }
        uint old_sp = c.SP;
        c.SP += 96;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)96), c.SP, old_sp); }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_801096C0(CpuContext c, IMemory m) {
        PSMemory ps = (PSMemory)m;
        // This entry does no stores at all, so SP + 24 and SP + 26 are left exactly as the caller
        // had them.
        c.RA = 2148570824u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        CastlevaniaChronicles_main.GsSortFlipSprite(c, ps);
        c.RA = ps.ReadU32(c.SP + 88);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 88, c.RA); }
        c.S7 = ps.ReadU32(c.SP + 84);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(23, c.SP + 84, c.S7); }
        c.S6 = ps.ReadU32(c.SP + 80);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(22, c.SP + 80, c.S6); }
        c.S5 = ps.ReadU32(c.SP + 76);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(21, c.SP + 76, c.S5); }
        c.S4 = ps.ReadU32(c.SP + 72);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 72, c.S4); }
        c.S3 = ps.ReadU32(c.SP + 68);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 68, c.S3); }
        c.S2 = ps.ReadU32(c.SP + 64);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 64, c.S2); }
        c.S1 = ps.ReadU32(c.SP + 60);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 60, c.S1); }
        c.S0 = ps.ReadU32(c.SP + 56);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 56, c.S0); }
        uint old_sp = c.SP;
        // The frame size and the restore offsets must match the other two entry points, because
        // all three pop the same frame.
        c.SP += 96;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)96), c.SP, old_sp); }
    }
}
