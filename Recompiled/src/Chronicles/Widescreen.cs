using RecompOne.Runtime.Memory;

namespace Chronicles;

/// <summary>
/// Whether the picture may be drawn wider than the original 4:3 screen. It is a setting of the
/// host, off until something turns it on; the runtime stand-in has no window, so it stays off there.
/// </summary>
public static class Widescreen
{
    public static bool Enabled { get; set; }

    /// <summary>
    /// True when the edges beyond the original screen are shown. The callers read the game's own
    /// state from memory themselves; this answers only for the setting.
    /// </summary>
    public static bool CanExtend(IMemory memory) => Enabled;
}
