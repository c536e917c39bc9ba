using System.Text.Json;

namespace ChroniclesLauncher.Updates;

/// <summary>
/// The list of files an installation or a release holds, with their sizes, kept beside them as
/// install-manifest.json (inside Contents/Resources of the app bundle on macOS).
/// </summary>
public sealed record InstallManifest(string Version, string Rid, IReadOnlyList<InstallManifest.InstalledFile> Files)
{
    public sealed record InstalledFile(string Path, long Size);

    public static string RelativePath(string root) =>
        OperatingSystem.IsMacOS() ? "Contents/Resources/install-manifest.json" : "install-manifest.json";

    public static InstallManifest Read(string root)
    {
        var path = SafePath(root, RelativePath(root));
        if (!File.Exists(path)) throw new InvalidDataException("The installation has no install manifest.");
        try
        {
            var manifest = JsonSerializer.Deserialize<InstallManifest>(File.ReadAllText(path));
            if (manifest?.Version is null || manifest.Rid is null || manifest.Files is null || manifest.Files.Any(f => f?.Path is null))
                throw new InvalidDataException("Invalid install manifest.");
            return manifest;
        }
        catch (JsonException caught) { throw new InvalidDataException("Invalid install manifest.", caught); }
    }

    /// <summary>
    /// Reads the manifest and checks that it is for this platform and version and that every
    /// listed file is present at its listed size.
    /// </summary>
    public static InstallManifest ReadAndValidate(string root, string rid, Version version)
    {
        var manifest = Read(root);
        if (manifest.Rid != rid) throw new InvalidDataException("The update is for another platform.");
        if (!System.Version.TryParse(manifest.Version, out var listed) || listed != version)
            throw new InvalidDataException("The update does not match the release version.");
        foreach (var file in manifest.Files)
        {
            var path = SafePath(root, file.Path);
            if (!File.Exists(path) || new FileInfo(path).Length != file.Size)
                throw new InvalidDataException("The update is incomplete: " + file.Path);
        }
        return manifest;
    }

    /// <summary>
    /// Joins a manifest path ('/'-separated) to root. Rooted paths, ".." and empty segments are
    /// refused, so the result always lies inside root.
    /// </summary>
    public static string SafePath(string root, string relative)
    {
        if (string.IsNullOrEmpty(relative) || Path.IsPathRooted(relative))
            throw new InvalidDataException("Unsafe path in update: " + relative);
        var segments = relative.Split('/', '\\');
        if (segments.Any(s => s.Length == 0 || s == ".."))
            throw new InvalidDataException("Unsafe path in update: " + relative);
        return Path.Combine([Path.GetFullPath(root), .. segments]);
    }
}
