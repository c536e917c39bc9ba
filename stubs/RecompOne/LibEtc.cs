// Stand-in for the RecompOne runtime's libetc (the engine is not served): VSync waits for the next
// 1/60 s tick of a steady clock, running the before-VSync hook first when one is set.
using System.Diagnostics;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace RecompOne.Runtime.Sdk;

public static class LibEtc
{
    private static readonly Stopwatch Clock = Stopwatch.StartNew();
    private static readonly long TicksPerVSync = Stopwatch.Frequency / 60;

    /// <summary>Runs on the game thread just before each VSync wait.</summary>
    public static Action<CpuContext, IMemory>? BeforeVSync { get; set; }

    public static void VSync(CpuContext c, IMemory m)
    {
        BeforeVSync?.Invoke(c, m);
        long now = Clock.ElapsedTicks;
        long next = (now / TicksPerVSync + 1) * TicksPerVSync;
        var wait = TimeSpan.FromSeconds((double)(next - now) / Stopwatch.Frequency);
        if (wait > TimeSpan.Zero) Thread.Sleep(wait);
    }
}
