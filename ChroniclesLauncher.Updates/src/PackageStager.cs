using System.Formats.Tar;
using System.IO.Compression;
using System.Security.Cryptography;

namespace ChroniclesLauncher.Updates;

/// <summary>
/// Downloads a release package into the cache, checks its size and SHA-256 against the release,
/// and extracts it into a staging folder beside it.
/// </summary>
public sealed class PackageStager
{
    private readonly HttpClient client;

    public PackageStager(HttpClient client) => this.client = client;

    public async Task<StagedUpdate> StageAsync(UpdateRelease release, string cache, IProgress<UpdateProgress> progress, CancellationToken token)
    {
        Directory.CreateDirectory(cache);
        var archive = Path.Combine(cache, Path.GetFileName(release.PackageUrl.AbsolutePath));
        var staging = Path.Combine(cache, "staged-" + release.Version);
        var downloading = $"Downloading {release.Version}...";
        progress.Report(new(downloading, 0, release.Size));
        var url = release.PackageUrl;
        var response = await client.GetAsync(url, HttpCompletionOption.ResponseHeadersRead, token);
        // The client does not follow redirects, and GitHub answers a download with one to its file
        // storage, so a few are followed here.
        for (var hops = 0; hops < 5 && (int)response.StatusCode is 301 or 302 or 303 or 307 or 308
            && response.Headers.Location is not null; hops++)
        {
            url = new Uri(url, response.Headers.Location!);
            response.Dispose();
            response = await client.GetAsync(url, HttpCompletionOption.ResponseHeadersRead, token);
        }
        using (response)
        {
            if (!response.IsSuccessStatusCode) throw new HttpRequestException("The update package could not be downloaded.");
            // A declared length is checked before anything is written; the loop below counts the
            // bytes anyway, since the header may be absent.
            if (response.Content.Headers.ContentLength is { } length && length != release.Size)
                throw new InvalidDataException("The update package has an unexpected size.");
            using var hash = IncrementalHash.CreateHash(HashAlgorithmName.SHA256);
            await using (var input = await response.Content.ReadAsStreamAsync(token))
            await using (var output = new FileStream(archive, FileMode.Create, FileAccess.Write, FileShare.None))
            {
                var buffer = new byte[81920];
                long total = 0;
                int read;
                while ((read = await input.ReadAsync(buffer, token)) > 0)
                {
                    total += read;
                    if (total > release.Size) throw new InvalidDataException("The update package has an unexpected size.");
                    hash.AppendData(buffer, 0, read);
                    await output.WriteAsync(buffer.AsMemory(0, read), token);
                    progress.Report(new(downloading, total, release.Size));
                }
                if (total != release.Size) throw new InvalidDataException("The update package has an unexpected size.");
            }
            progress.Report(new("Verifying...", release.Size, release.Size));
            if (Convert.ToHexString(hash.GetHashAndReset()).ToLowerInvariant() != release.Sha256)
                throw new InvalidDataException("The update package failed verification.");
        }
        // A staging folder left by an earlier attempt is replaced, never merged.
        if (Directory.Exists(staging)) Directory.Delete(staging, true);
        Directory.CreateDirectory(staging);
        if (release.Rid == "linux-x64") ExtractTar(archive, staging);
        else ExtractZip(archive, staging);
        File.Delete(archive);
        InstallManifest.ReadAndValidate(staging, release.Rid, release.Version);
        return new StagedUpdate(staging, release);
    }

    private static void ExtractTar(string archive, string staging)
    {
        using var file = File.OpenRead(archive);
        using var gzip = new GZipStream(file, CompressionMode.Decompress);
        using var reader = new TarReader(gzip);
        while (reader.GetNextEntry() is { } entry)
        {
            // Directory entries end with '/', which is not an empty segment of the path itself.
            var name = entry.Name.TrimEnd('/');
            if (entry.EntryType == TarEntryType.Directory)
            {
                if (name is not ("" or ".")) Directory.CreateDirectory(InstallManifest.SafePath(staging, name));
                continue;
            }
            // Links, devices and the like could point outside the staging folder: only plain
            // files are taken.
            if (entry.EntryType is not (TarEntryType.RegularFile or TarEntryType.V7RegularFile))
                throw new InvalidDataException("Unsupported entry in update package: " + entry.Name);
            var target = InstallManifest.SafePath(staging, name);
            Directory.CreateDirectory(Path.GetDirectoryName(target)!);
            using (var output = new FileStream(target, FileMode.CreateNew, FileAccess.Write, FileShare.None))
                entry.DataStream?.CopyTo(output);
            // Keeps the permission bits (the executable bit matters), never setuid or the like.
            if (!OperatingSystem.IsWindows()) File.SetUnixFileMode(target, entry.Mode & (UnixFileMode)0x1FF);
        }
    }

    private static void ExtractZip(string archive, string staging)
    {
        using var zip = ZipFile.OpenRead(archive);
        foreach (var entry in zip.Entries)
        {
            var name = entry.FullName.TrimEnd('/');
            if (entry.FullName.EndsWith('/'))
            {
                Directory.CreateDirectory(InstallManifest.SafePath(staging, name));
                continue;
            }
            var target = InstallManifest.SafePath(staging, name);
            Directory.CreateDirectory(Path.GetDirectoryName(target)!);
            using (var input = entry.Open())
            using (var output = new FileStream(target, FileMode.CreateNew, FileAccess.Write, FileShare.None))
                input.CopyTo(output);
            // A zip made on Unix keeps the file mode in the upper half of the external attributes.
            var mode = (UnixFileMode)((entry.ExternalAttributes >> 16) & 0x1FF);
            if (!OperatingSystem.IsWindows() && mode != 0) File.SetUnixFileMode(target, mode);
        }
    }
}
