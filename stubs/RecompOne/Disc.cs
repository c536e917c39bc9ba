// Stand-in for the RecompOne runtime's disc access (the engine is not served): opens a .cue sheet
// whose FILE entries exist and whose data track holds an ISO 9660 volume, or a .chd image by its
// "MComprHD" header. Anything else is refused with an exception whose message says why.
using System.Text;

namespace RecompOne.Runtime.Disc;

public sealed class DiscImage
{
    private DiscImage(string path, string description)
    {
        Path = path;
        Description = description;
    }

    public string Path { get; }

    /// <summary>What was found, e.g. "ISO 9660 volume in a MODE2/2352 track".</summary>
    public string Description { get; }

    public static DiscImage Open(string path)
    {
        if (!File.Exists(path))
            throw new FileNotFoundException($"The disc image {path} does not exist.", path);
        return System.IO.Path.GetExtension(path).ToLowerInvariant() switch
        {
            ".cue" => OpenCue(path),
            ".chd" => OpenChd(path),
            _ => throw new InvalidDataException($"{path} is not a disc image: only .cue and .chd are opened."),
        };
    }

    private static DiscImage OpenChd(string path)
    {
        var header = new byte[8];
        using (var stream = File.OpenRead(path))
            stream.ReadAtLeast(header, header.Length, throwOnEndOfStream: false);
        if (Encoding.ASCII.GetString(header) != "MComprHD")
            throw new InvalidDataException($"{path} is not a CHD image: it lacks the MComprHD header.");
        return new(path, "CHD image");
    }

    private static DiscImage OpenCue(string path)
    {
        var folder = System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(path))!;
        string? file = null, dataFile = null, dataMode = null;
        long dataFrame = -1;
        foreach (var raw in File.ReadLines(path))
        {
            var line = raw.Trim();
            if (line.StartsWith("FILE ", StringComparison.OrdinalIgnoreCase))
            {
                // FILE "name with spaces.bin" BINARY, or FILE name.bin BINARY; names are relative to the sheet.
                var rest = line[5..].Trim();
                var name = rest.StartsWith('"') ? rest[1..rest.IndexOf('"', 1)] : rest[..Math.Max(0, rest.LastIndexOf(' '))];
                file = System.IO.Path.Combine(folder, name);
                if (!File.Exists(file))
                    throw new FileNotFoundException($"The cue sheet names {name}, which does not exist.", file);
            }
            else if (line.StartsWith("TRACK ", StringComparison.OrdinalIgnoreCase) && dataMode is null)
            {
                var mode = line.Split(' ', StringSplitOptions.RemoveEmptyEntries)[^1].ToUpperInvariant();
                if (mode != "AUDIO")
                {
                    dataMode = mode;
                    dataFile = file ?? throw new InvalidDataException($"{path}: a TRACK comes before any FILE.");
                }
            }
            else if (line.StartsWith("INDEX 01 ", StringComparison.OrdinalIgnoreCase) && dataMode is not null && dataFrame < 0)
            {
                // mm:ss:ff, 75 frames (sectors) a second, counted from the start of the track's file.
                var time = line[9..].Trim().Split(':').Select(int.Parse).ToArray();
                dataFrame = (time[0] * 60 + time[1]) * 75 + time[2];
            }
        }

        if (dataMode is null || dataFile is null || dataFrame < 0)
            throw new InvalidDataException($"{path} has no data track.");
        // Size of a sector in the file and where its 2048 user bytes start.
        var (sectorSize, userOffset) = dataMode switch
        {
            "MODE1/2048" => (2048, 0),
            "MODE1/2352" => (2352, 16),   // 12 sync + 4 header
            "MODE2/2352" => (2352, 24),   // 12 sync + 4 header + 8 subheader (XA form 1)
            _ => throw new InvalidDataException($"{path}: the data track's mode {dataMode} is not supported."),
        };

        // The primary volume descriptor sits in sector 16 of the data track: type 1, then "CD001".
        var descriptor = new byte[6];
        using (var stream = File.OpenRead(dataFile))
        {
            stream.Position = (dataFrame + 16) * sectorSize + userOffset;
            stream.ReadAtLeast(descriptor, descriptor.Length, throwOnEndOfStream: false);
        }
        if (descriptor[0] != 1 || Encoding.ASCII.GetString(descriptor, 1, 5) != "CD001")
            throw new InvalidDataException($"The data track of {path} holds no ISO 9660 volume (no primary volume descriptor at sector 16).");
        return new(path, $"ISO 9660 volume in a {dataMode} track");
    }
}
