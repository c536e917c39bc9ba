// Stand-in for the RecompOne runtime's status reports (the engine is not served): this stand-in
// has no audio device and no GPU, so the reports say so instead of giving figures.
namespace RecompOne.Runtime;

public static class Runtime
{
    /// <summary>One line on the sound output, for the diagnostics log.</summary>
    public static string AudioStatus => "no audio device (runtime stand-in): sound is not played";
}

public static class GpuWorkDiagnostics
{
    /// <summary>One line on the GPU work queue, for the diagnostics log.</summary>
    public static string Describe() => "no GPU (runtime stand-in): drawing commands are not executed";
}
