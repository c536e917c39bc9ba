// Stand-in for the release service the launcher's update check asks (GitHub's "latest release"
// API and its release downloads). It serves the release archives in one folder on a loopback port:
// GET /repos/<Repository>/releases/latest answers with the newest archive's release, and
// GET /<Repository>/releases/download/<tag>/<name> with the archive itself. The launcher reaches it
// when CHRONICLES_RELEASE_SERVICE is set to its address (see ReleaseClient.CreateHttpClient).
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Text.RegularExpressions;
using ChroniclesLauncher.Updates;

namespace ReleaseService;

public sealed class ReleaseServer : IDisposable
{
    private readonly HttpListener listener = new();
    private readonly string folder;

    public ReleaseServer(string folder, int port)
    {
        this.folder = Path.GetFullPath(folder);
        listener.Prefixes.Add($"http://127.0.0.1:{port}/");
        listener.Start();
        _ = Task.Run(ServeAsync);
    }

    private async Task ServeAsync()
    {
        while (listener.IsListening)
        {
            HttpListenerContext context;
            try { context = await listener.GetContextAsync(); }
            catch (Exception) when (!listener.IsListening) { return; }
            catch (HttpListenerException) { return; }
            _ = Task.Run(() => Answer(context));
        }
    }

    private async Task Answer(HttpListenerContext context)
    {
        var response = context.Response;
        try
        {
            var path = context.Request.Url!.AbsolutePath;
            var download = "/" + ReleaseClient.Repository + "/releases/download/";
            // GitHub names as latest the most recent release that is neither a draft nor a
            // prerelease, by creation date; this answers with the highest version among the
            // folder's archives whose names fit the pattern, and with a 404 that has no body when
            // there is none.
            if (path == "/repos/" + ReleaseClient.Repository + "/releases/latest" && Latest() is { } latest)
            {
                var body = Encoding.UTF8.GetBytes(ReleaseJson(latest.Version, latest.Path));
                var etag = "\"" + Convert.ToHexString(SHA256.HashData(body))[..16].ToLowerInvariant() + "\"";
                response.Headers["ETag"] = etag;
                if (context.Request.Headers["If-None-Match"] == etag) { response.StatusCode = 304; return; }
                response.ContentType = "application/json";
                response.ContentLength64 = body.Length;
                await response.OutputStream.WriteAsync(body);
            }
            else if (path.StartsWith(download) && path[download.Length..].Split('/') is [var tag, var name]
                && Archives().FirstOrDefault(a => Path.GetFileName(a.Path) == name && "v" + a.Version == tag) is { Path: not null } archive)
            {
                // GitHub answers a release download with a redirect to its file storage; this
                // streams the archive itself.
                response.ContentType = "application/octet-stream";
                using var file = File.OpenRead(archive.Path);
                response.ContentLength64 = file.Length;
                await file.CopyToAsync(response.OutputStream);
            }
            else response.StatusCode = 404;
        }
        catch (Exception) { response.StatusCode = 500; }
        finally { try { response.Close(); } catch (Exception) { } }
    }

    private IEnumerable<(Version Version, string Path)> Archives() =>
        Directory.EnumerateFiles(folder, "CastlevaniaChronicles-*-linux-x64.tar.gz")
            .Select(p => (Match: Regex.Match(Path.GetFileName(p), @"^CastlevaniaChronicles-(\d+\.\d+\.\d+)-linux-x64\.tar\.gz$"), Path: p))
            .Where(a => a.Match.Success)
            .Select(a => (Version.Parse(a.Match.Groups[1].Value), a.Path));

    private (Version Version, string Path)? Latest() =>
        Archives().OrderByDescending(a => a.Version).Select(a => ((Version, string)?)a).FirstOrDefault();

    private static string ReleaseJson(Version version, string archive)
    {
        var tag = "v" + version;
        var name = Path.GetFileName(archive);
        using var file = File.OpenRead(archive);
        // Only these fields are written, a small part of GitHub's release object.
        return JsonSerializer.Serialize(new Dictionary<string, object>
        {
            ["tag_name"] = tag,
            ["draft"] = false,
            ["prerelease"] = false,
            ["assets"] = new[]
            {
                new Dictionary<string, object>
                {
                    ["name"] = name,
                    ["state"] = "uploaded",
                    ["size"] = file.Length,
                    ["digest"] = "sha256:" + Convert.ToHexString(SHA256.HashData(file)).ToLowerInvariant(),
                    ["browser_download_url"] = $"{ReleaseClient.RepositoryUrl}/releases/download/{tag}/{name}",
                },
            },
        });
    }

    public void Dispose() => listener.Close();
}
