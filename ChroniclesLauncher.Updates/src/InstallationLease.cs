using System.Security.Cryptography;
using System.Text;

namespace ChroniclesLauncher.Updates;

/// <summary>
/// An exclusive lock file in the installation's state folder. The launcher lease keeps a second
/// launcher out; the installation lease is held by whoever changes the installed files. Both are
/// released when the process ends, however it ends.
/// </summary>
public sealed class InstallationLease : IDisposable
{
    private FileStream? lockFile;

    private InstallationLease(FileStream lockFile) => this.lockFile = lockFile;

    public static InstallationLease? TryAcquireLauncher(string root) => TryAcquire(root, "launcher.lock");

    public static InstallationLease? TryAcquire(string root) => TryAcquire(root, "installation.lock");

    private static InstallationLease? TryAcquire(string root, string name)
    {
        var state = StateDirectory(root);
        Directory.CreateDirectory(state);
        // FileShare.None takes an exclusive lock (flock on Unix), so another open of the same file
        // fails while this one is held, in this process or any other.
        try { return new InstallationLease(new FileStream(Path.Combine(state, name), FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None)); }
        catch (IOException) { return null; }
    }

    /// <summary>Full path without a trailing separator; applying it twice changes nothing.</summary>
    public static string CanonicalRoot(string path)
    {
        var full = Path.TrimEndingDirectorySeparator(Path.GetFullPath(path));
        // On macOS the launcher runs from Play.app/Contents/MacOS; the installation root is the bundle.
        var contents = Path.GetDirectoryName(full);
        var bundle = Path.GetDirectoryName(contents);
        if (OperatingSystem.IsMacOS() && Path.GetFileName(full) == "MacOS" && Path.GetFileName(contents) == "Contents"
            && bundle != null && bundle.EndsWith(".app", StringComparison.OrdinalIgnoreCase))
            return bundle;
        return full;
    }

    /// <summary>
    /// Per installation and outside it, beside the launcher's data folder rather than inside it: the
    /// per-user local data folder (XDG_DATA_HOME on Linux), keyed by a hash of the canonical root,
    /// e.g. ~/.local/share/CastlevaniaChronicles-updates/3f2a....
    /// </summary>
    public static string StateDirectory(string root)
    {
        var canonical = CanonicalRoot(root);
        if (OperatingSystem.IsWindows()) canonical = canonical.ToUpperInvariant();
        var key = Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(canonical)))[..32].ToLowerInvariant();
        var local = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.DoNotVerify);
        return Path.Combine(local, "CastlevaniaChronicles-updates", key);
    }

    public void Dispose() => Interlocked.Exchange(ref lockFile, null)?.Dispose();
}
