namespace ChroniclesLauncher;

/// <summary>
/// The launcher's data folder (logs, memory cards, settings) and the disc path it remembers
/// between starts.
/// </summary>
public static class LauncherStorage
{
    // The chosen disc is kept as one line of plain text, apart from the game's settings.json.
    const string SelectedPathFile = "selected-disc.txt";

    // The update helper passes the data folder on in CHRONICLES_DATA_DIR when it restarts the
    // launcher. Otherwise it is a per-user folder (~/.local/share on Linux). Reading it never
    // throws, because the last-resort log in Program.cs depends on it.
    public static string DataDirectory
    {
        get
        {
            var configured = Environment.GetEnvironmentVariable("CHRONICLES_DATA_DIR");
            if (!string.IsNullOrWhiteSpace(configured))
                return Path.GetFullPath(configured);
            var root = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            // Without a home folder the temporary folder is used instead.
            return Path.Combine(string.IsNullOrEmpty(root) ? Path.GetTempPath() : root, "CastlevaniaChronicles");
        }
    }

    // Null when no disc has been saved yet.
    public static string? LoadSelectedPath(string data)
    {
        var file = Path.Combine(data, SelectedPathFile);
        return File.Exists(file) && File.ReadAllText(file).Trim() is { Length: > 0 } path ? path : null;
    }

    public static void SaveSelectedPath(string data, string path)
    {
        Directory.CreateDirectory(data);
        File.WriteAllText(Path.Combine(data, SelectedPathFile), path);
    }
}
