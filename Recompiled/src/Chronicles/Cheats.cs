namespace Chronicles;

/// <summary>
/// The cheats the player has turned on, as the mask the diagnostics log: health=1 hearts=2 lives=4
/// invincible=8. 0 (none) until something sets it.
/// </summary>
public static class Cheats
{
    public static int EnabledMask { get; set; }
}
