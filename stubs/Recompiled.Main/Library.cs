// Stand-in for the PsyQ library routines that the main executable links (part of the main
// executable's recompiled code, generated from the user's disc). Drawing and GPU transfers belong
// to a renderer, which this stand-in has not: they return. rsin, rcos, GetClut, SetPolyFT4 and
// SetPolyF4 only compute, so they compute for real. Bios.Break raises the trap; Bios.Syscall returns.
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class CastlevaniaChronicles_main
{
    public static void GsSortFastSprite(CpuContext c, IMemory m) { }
    public static void GsSortFlipSprite(CpuContext c, IMemory m) { }
    public static void GsSortSprite(CpuContext c, IMemory m) { }
    public static void GsSortPoly(CpuContext c, IMemory m) { }
    public static void GsSortFastBg(CpuContext c, IMemory m) { }
    public static void GsSortBg(CpuContext c, IMemory m) { }
    public static void GsSortLine(CpuContext c, IMemory m) { }
    public static void LoadImage(CpuContext c, IMemory m) { }
    public static void ClearImage(CpuContext c, IMemory m) { }
    public static void DrawSync(CpuContext c, IMemory m) { c.V0 = 0; }
    public static void GsInitGraph2(CpuContext c, IMemory m) { }
    public static void GsDefDispBuff2(CpuContext c, IMemory m) { }
    public static void GsGetActiveBuff(CpuContext c, IMemory m) { c.V0 = 0; }
    // rsin and rcos take an angle in A0 where 4096 is a full turn and return in V0 the sine or
    // cosine in 1.19.12 fixed point (4096 is 1.0), rounded to the nearest step.
    public static void rsin(CpuContext c, IMemory m) => c.V0 = FixedTrig(Math.Sin, c.A0);
    public static void rcos(CpuContext c, IMemory m) => c.V0 = FixedTrig(Math.Cos, c.A0);

    // Only the low 12 bits of the angle count: a negative angle wraps to the same point of the turn.
    private static uint FixedTrig(Func<double, double> f, uint angle) =>
        (uint)(int)Math.Round(f((angle & 0xFFF) * (2 * Math.PI / 4096)) * 4096, MidpointRounding.AwayFromZero);

    // GetClut(x, y): the CLUT id of a palette at VRAM (x, y), x in 16-pixel steps in the low 6 bits.
    public static void GetClut(CpuContext c, IMemory m) => c.V0 = (c.A1 << 6) | ((c.A0 >> 4) & 0x3F);

    // SetPolyFT4(p) / SetPolyF4(p): the packet at A0 gets its length in words after the tag (byte 3)
    // and its GPU command code (byte 7).
    public static void SetPolyFT4(CpuContext c, IMemory m) { m.WriteU8(c.A0 + 3, 9); m.WriteU8(c.A0 + 7, 0x2C); }
    public static void SetPolyF4(CpuContext c, IMemory m) { m.WriteU8(c.A0 + 3, 5); m.WriteU8(c.A0 + 7, 0x28); }
}

public static class Bios
{
    public static void Break(CpuContext c, IMemory m) => throw new InvalidOperationException("MIPS break trap");
    public static void Syscall(CpuContext c, IMemory m) { }
}
