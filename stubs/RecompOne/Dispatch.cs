// Stand-in for the RecompOne runtime's dispatcher (the engine is not served): overlays register
// their routine tables, one of them is resident at a time, and a call by address runs the resident
// overlay's routine that starts exactly there.
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace RecompOne.Runtime.Dispatch;

/// <summary>One overlay segment: its name, where it sits on disc and in memory, and its routines by start address.</summary>
public interface IOverlay
{
    string Name { get; }
    int LbaStart { get; }
    uint Base { get; }
    uint Size { get; }
    IReadOnlyDictionary<uint, Action<CpuContext, IMemory>> Functions { get; }
}

public static class Dispatcher
{
    private static readonly object Gate = new();
    private static readonly Dictionary<string, IOverlay> Overlays = new(StringComparer.Ordinal);
    private static readonly HashSet<uint> Reported = [];
    private static IOverlay? _resident;

    public static void Register(IOverlay overlay)
    {
        lock (Gate) Overlays[overlay.Name] = overlay;
    }

    /// <summary>Makes the registered overlay of that name the resident one; an unknown name throws.</summary>
    public static void MakeResident(string name)
    {
        lock (Gate)
            _resident = Overlays.TryGetValue(name, out var overlay) ? overlay : throw new KeyNotFoundException("No overlay named " + name + " is registered.");
    }

    public static void Call(CpuContext c, IMemory m, uint address)
    {
        Action<CpuContext, IMemory>? routine = null;
        lock (Gate)
        {
            if (_resident is null || !_resident.Functions.TryGetValue(address, out routine))
            {
                // Each missing address is reported once; the call then returns as if the routine did nothing.
                if (Reported.Add(address))
                    Console.WriteLine($"[Dispatch] no routine at {address:X8} in overlay {_resident?.Name ?? "(none)"}");
                return;
            }
        }
        routine(c, m);
    }
}
