namespace ChroniclesLauncher;

/// <summary>The outcome of checking a disc path: either the full path, or why it was refused.</summary>
public sealed record DiscValidation(bool IsValid, string? Error, string? Path)
{
    public static DiscValidation Refuse(string error) => new(false, error, null);
}

/// <summary>Checks the typed, browsed or dropped disc path before the game is asked to open it.</summary>
public static class DiscSelection
{
    // Error is shown to the user as it is, so it says what to do next.
    public static DiscValidation Validate(string text)
    {
        text = text.Trim();
        if (text.Length == 0)
            return DiscValidation.Refuse("Choose your disc image first (a .cue or .chd file).");
        var path = Path.GetFullPath(text);
        if (!File.Exists(path))
            return DiscValidation.Refuse($"Disc image not found: {path}");
        var extension = Path.GetExtension(path).ToLowerInvariant();
        if (extension is not (".cue" or ".chd"))
            return DiscValidation.Refuse("This is not a disc image. Choose the .cue or .chd file of your disc.");
        // Every FILE entry of a cue sheet names a track file beside it (or at a path relative to it).
        if (extension == ".cue")
        {
            foreach (var track in TrackFiles(path))
            {
                if (!File.Exists(Path.GetFullPath(track, Path.GetDirectoryName(path)!)))
                    return DiscValidation.Refuse($"The disc's track file is missing: {track}. Keep the .bin files next to the .cue file.");
            }
        }
        return new DiscValidation(true, null, path);
    }

    // FILE "name with spaces.bin" BINARY, or FILE name.bin BINARY; the keyword is case-insensitive.
    static IEnumerable<string> TrackFiles(string cue)
    {
        foreach (var line in File.ReadLines(cue))
        {
            var entry = line.Trim();
            if (!entry.StartsWith("FILE ", StringComparison.OrdinalIgnoreCase))
                continue;
            entry = entry[5..].Trim();
            if (entry.StartsWith('"'))
            {
                var end = entry.IndexOf('"', 1);
                yield return end > 0 ? entry[1..end] : entry[1..];
            }
            else
            {
                // The last word is the file type.
                var end = entry.LastIndexOf(' ');
                yield return end > 0 ? entry[..end].TrimEnd() : entry;
            }
        }
    }
}
