using System.Diagnostics;
using System.Runtime.InteropServices;

namespace ChroniclesLauncher.Updates;

/// <summary>
/// macOS only: the app bundle is checked whole and swapped whole with the staged one, in one
/// rename, so a second swap puts the previous bundle back.
/// </summary>
public static class MacAppSwap
{
    private const uint RenameSwap = 0x2;

    [DllImport("libc", SetLastError = true)]
    private static extern int renamex_np(string from, string to, uint flags);

    /// <summary>Refuses a staged bundle whose code signature does not verify.</summary>
    public static async Task VerifyAsync(string stagingRoot, CancellationToken token)
    {
        var start = new ProcessStartInfo("/usr/bin/codesign") { UseShellExecute = false, RedirectStandardError = true };
        foreach (var argument in new[] { "--verify", "--deep", "--strict", stagingRoot }) start.ArgumentList.Add(argument);
        using var process = Process.Start(start) ?? throw new IOException("The update signature could not be checked.");
        var error = await process.StandardError.ReadToEndAsync(token);
        await process.WaitForExitAsync(token);
        if (process.ExitCode != 0) throw new InvalidDataException("The update signature is invalid. " + error.Trim());
    }

    /// <summary>Atomically exchanges the installed bundle with the given one (RENAME_SWAP).</summary>
    public static void Exchange(string root, string newBundle)
    {
        if (renamex_np(newBundle, root, RenameSwap) != 0)
            throw new IOException("The application bundle could not be swapped (error " + Marshal.GetLastPInvokeError() + ").");
    }
}
