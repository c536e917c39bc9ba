using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Sdk;

namespace Chronicles;

/// <summary>
/// Frame-delivery and input fixes for the original movie and Extra Mode gallery code.
/// </summary>
public static class Extras
{
    private static bool _waitForMovieRelease;

    /// <summary>Records whether the movie being started must first wait for its buttons to be released.</summary>
    public static void BeginMovie(uint index)
    {
        // Only movie index 2 waits for a release. Any other index clears a pending wait.
        _waitForMovieRelease = index == 2;
    }

    /// <summary>
    /// While a release is pending, hides the two movie buttons from the game until both are let go.
    /// </summary>
    public static uint FilterMovieButtons(uint buttons)
    {
        if (!_waitForMovieRelease)
        {
            return buttons;
        }

        // Bits 0x60 are the two movie buttons. The wait ends on the first call where both are up.
        if ((buttons & 0x60u) == 0)
        {
            _waitForMovieRelease = false;
        }

        // They are masked on that call too, so they only reach the game from the next call.
        return buttons & ~0x60u;
    }

    /// <summary>
    /// Sleeps briefly so the movie code does not spin while waiting for its next frame.
    /// </summary>
    public static void WaitForMovieFrame()
    {
        // Yields the CPU instead of busy-waiting.
        Thread.Sleep(1);
    }

    /// <summary>
    /// Waits one VSync for the gallery while preserving the caller's registers.
    /// </summary>
    public static void PresentGallery(CpuContext cpu, IMemory memory)
    {
        // The snapshot undoes the A0 change and any register writes made by VSync.
        var saved = cpu.Snapshot();
        try
        {
            cpu.A0 = 0;
            LibEtc.VSync(cpu, memory);
        }
        finally
        {
            cpu.Restore(ref saved);
        }
    }
}
