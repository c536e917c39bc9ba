using Chronicles;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Disc;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Sdk;

namespace Recompiled;

/// <summary>
/// The game's start. `--validate &lt;disc&gt;` only opens the disc; `&lt;disc&gt;` opens it, sets up the
/// machine and the hooks, then hands over to the main executable's recompiled code.
/// </summary>
public static class Entry
{
    public static int Main(string[] args)
    {
        switch (args)
        {
            case ["--validate", var disc]:
                return Open(disc) is null ? 1 : 0;
            case [var disc] when !disc.StartsWith('-'):
                return Run(disc);
            default:
                Console.Error.WriteLine("Usage: CastlevaniaChronicles <disc.cue|disc.chd>");
                Console.Error.WriteLine("       CastlevaniaChronicles --validate <disc.cue|disc.chd>");
                return 2;
        }
    }

    /// <summary>Opens the disc through the runtime, or writes why it can't and returns null.</summary>
    static DiscImage? Open(string path)
    {
        try
        {
            var disc = DiscImage.Open(path);
            Console.WriteLine($"[Disc] {disc.Path}: {disc.Description}");
            return disc;
        }
        catch (Exception error)
        {
            Console.Error.WriteLine($"[Disc] The disc could not be opened: {error.Message}");
            return null;
        }
    }

    static int Run(string path)
    {
        if (Open(path) is null)
            return 1;
        Console.WriteLine($"[Start] data folder: {Environment.GetEnvironmentVariable("CHRONICLES_DATA_DIR") ?? "(CHRONICLES_DATA_DIR not set)"}");
        var memory = new PSMemory();
        var cpu = new CpuContext();
        // Every overlay table in this assembly is registered, so a table brought into the build
        // needs no change here.
        var overlays = typeof(Entry).Assembly.GetTypes()
            .Where(type => typeof(IOverlay).IsAssignableFrom(type) && type is { IsClass: true, IsAbstract: false }).ToList();
        foreach (var type in overlays)
            Dispatcher.Register((IOverlay)Activator.CreateInstance(type)!);
        Console.WriteLine($"[Start] {overlays.Count} overlay tables registered.");

        Controls.Initialize();
        CodeWarmup.Prepare();
        using var diagnostics = RunDiagnostics.Start();
        LibEtc.BeforeVSync = RunDiagnostics.BeforeVSync;
        // The main executable's recompiled code (generated from the user's disc) would take over
        // here with cpu and memory; the stand-in built with this program does not hold it.
        Console.WriteLine("[Start] The main executable's recompiled code is not in this build (only its stand-in is): nothing to hand over to. Exit code 1.");
        return 1;
    }
}
