/*
 * Finds the newest published release of the launcher's repository through the GitHub API and turns
 * it into an UpdateRelease for one runtime identifier, or null when nothing newer exists.
 * CheckAsync sends a conditional request that carries the ETag kept in a small cache file. On a
 * 304 reply it reuses the cached JSON; otherwise it reads at most 1 MiB through ReadBoundedAsync
 * and hands the text to Parse. Parse throws InvalidDataException for any tag, asset name, size,
 * digest or download address that does not match what it expects. CreateHttpClient builds a client
 * with redirects off and no timeout, optionally routed to a loopback service.
 */
using System.Net;
using System.Text;
using System.Text.Json;
using System.Text.RegularExpressions;

namespace ChroniclesLauncher.Updates;

public sealed class ReleaseClient
{
    public const string Repository = "Telrevex/castlevania-chronicles-recomp";
    public const string RepositoryUrl = "https://github.com/" + Repository;
    private readonly HttpClient client;
    private readonly string cacheDirectory;

    /// <summary>
    /// Stored form of the last accepted reply: its ETag header text and the raw JSON body, so a
    /// later 304 reply can be parsed again without downloading the body.
    /// </summary>
    private sealed record Cache(string ETag, string Json);

    public ReleaseClient(HttpClient client, string cacheDirectory)
    {
        this.client = client;
        this.cacheDirectory = cacheDirectory;
    }

    public static HttpClient CreateHttpClient()
    {
        // Redirects are not followed, so a redirect reply reaches CheckAsync as a non-success
        // status and is rejected there instead of being chased to another host.
        HttpMessageHandler handler = new HttpClientHandler { AllowAutoRedirect = false };
        // CHRONICLES_RELEASE_SERVICE (e.g. http://127.0.0.1:8080) sends every request to a local
        // release service instead; only a loopback address is honoured, and the URLs checked below
        // stay the github.com ones.
        if (Uri.TryCreate(Environment.GetEnvironmentVariable("CHRONICLES_RELEASE_SERVICE"), UriKind.Absolute, out var service) && service.IsLoopback)
            handler = new LocalService(service) { InnerHandler = handler };
        var client = new HttpClient(handler);
        // The client itself never cancels a request for taking too long; only the token passed to
        // each call can stop it.
        client.Timeout = Timeout.InfiniteTimeSpan;
        return client;
    }

    /// <summary>Rewrites only the scheme, host and port of each request to the local service.</summary>
    private sealed class LocalService(Uri service) : DelegatingHandler
    {
        protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken token)
        {
            // Path and query are kept, so a request for the releases API path reaches the same
            // path on the local service.
            request.RequestUri = new UriBuilder(request.RequestUri!) { Scheme = service.Scheme, Host = service.Host, Port = service.Port }.Uri;
            return base.SendAsync(request, token);
        }
    }

    public async Task<UpdateRelease?> CheckAsync(Version current, string rid, CancellationToken token)
    {
        var url = "https://api.github.com/repos/" + Repository + "/releases/latest";
        Cache? cache = null;
        // An empty or whitespace cache directory turns caching off, so no file is read or written.
        string? path = string.IsNullOrWhiteSpace(cacheDirectory) ? null :
            Path.Combine(cacheDirectory, "latest-release.json");
        if (path != null && File.Exists(path))
            cache = JsonSerializer.Deserialize<Cache>(await File.ReadAllTextAsync(path, token));
        using var request = new HttpRequestMessage(HttpMethod.Get, url);
        request.Headers.Accept.Add(new("application/vnd.github+json"));
        request.Headers.UserAgent.Add(new("CastleVaniaChronicles", current.ToString()));
        request.Headers.TryAddWithoutValidation("X-GitHub-Api-Version", "2022-11-28");
        // With a cached ETag the server may answer 304 Not Modified, and the cached JSON then
        // stands in for the current release.
        if (cache != null) request.Headers.TryAddWithoutValidation("If-None-Match", cache.ETag);
        using var response = await client.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, token);
        // A 304 without a cache entry falls through and is rejected below, because 304 is not a
        // success status.
        if (response.StatusCode == HttpStatusCode.NotModified && cache != null)
        {
            var cached = Parse(cache.Json, rid);
            // A release counts only when it is strictly newer than the running version, so an
            // equal version yields null.
            return cached != null && cached.Version > current ? cached : null;
        }
        if (!response.IsSuccessStatusCode) throw new HttpRequestException("GitHub update service is unavailable.");
        var bytes = await ReadBoundedAsync(response.Content, 1024 * 1024, token);
        var json = Encoding.UTF8.GetString(bytes);
        var parsed = Parse(json, rid);
        // The cache is written only for a reply that parsed to a release and carried an ETag. A
        // draft or prerelease parses to null and leaves the old entry in place, and invalid
        // metadata throws before this point.
        if (parsed != null && path != null && response.Headers.ETag != null)
        {
            Directory.CreateDirectory(cacheDirectory);
            await File.WriteAllTextAsync(path, JsonSerializer.Serialize(
                new Cache(response.Headers.ETag.ToString(), json)), token);
        }
        return parsed != null && parsed.Version > current ? parsed : null;
    }

    /// <summary>
    /// Returns null only for a draft or prerelease; every other mismatch throws
    /// InvalidDataException. JSON access errors, such as a missing property or a wrong value kind,
    /// are wrapped in one with the original error as the inner exception.
    /// </summary>
    public static UpdateRelease? Parse(string json, string rid)
    {
        try
        {
            using var document = JsonDocument.Parse(json);
            var root = document.RootElement;
            if (root.GetProperty("draft").GetBoolean() || root.GetProperty("prerelease").GetBoolean())
                return null;
            var tag = root.GetProperty("tag_name").GetString()!;
            // Accepts exactly three dot-separated numbers without leading zeros after a lowercase
            // v, so v1.2.3 passes and v1.02.3 or v1.2 do not. Version.Parse on the text after the
            // v then gives a three-part Version whose ToString reproduces it.
            if (!Regex.IsMatch(tag, @"^v(0|[1-9]\d*)\.(0|[1-9]\d*)\.(0|[1-9]\d*)$"))
                throw new InvalidDataException("Unsupported release version.");
            var version = Version.Parse(tag[1..]);
            // Only linux-x64 gets a .tar.gz package and every other rid expects a .zip, so for tag
            // v1.2.3 on win-x64 the name ends in -1.2.3-win-x64.zip.
            var suffix = rid == "linux-x64" ? ".tar.gz" : ".zip";
            var expected = $"CastlevaniaChronicles-{version}-{rid}{suffix}";
            var assets = root.GetProperty("assets").EnumerateArray()
                .Where(a => a.GetProperty("name").GetString() == expected).ToArray();
            // Both a missing asset and duplicate assets with that exact name are rejected.
            if (assets.Length != 1) throw new InvalidDataException("The update package is not available for this platform.");
            var asset = assets[0];
            var digest = asset.GetProperty("digest").GetString() ?? "";
            var size = asset.GetProperty("size").GetInt64();
            // The asset must be fully uploaded, hold between 1 byte and 1 GiB, and carry a sha256
            // digest of 64 hex digits.
            if (asset.GetProperty("state").GetString() != "uploaded" || size <= 0 ||
                size > 1024L * 1024L * 1024L ||
                !Regex.IsMatch(digest, @"^sha256:[0-9a-fA-F]{64}$"))
                throw new InvalidDataException("Incomplete update package.");
            var uri = new Uri(asset.GetProperty("browser_download_url").GetString()!);
            string expectedUri = $"{RepositoryUrl}/releases/download/{tag}/{expected}";
            // The download address must equal, character for character, the repository's
            // release-download path for this tag and asset name.
            if (uri.AbsoluteUri != expectedUri)
                throw new InvalidDataException("Unexpected update download URL.");
            // digest[7..] drops the sha256: prefix and the hash is lowercased, so the release
            // carries a bare lowercase hex string.
            return new UpdateRelease(version, tag, rid, uri, size, digest[7..].ToLowerInvariant(),
                new Uri(RepositoryUrl + "/releases/tag/" + tag));
        }
        catch (Exception caught) when (caught is JsonException or KeyNotFoundException or
            InvalidOperationException or FormatException or ArgumentException or OverflowException)
        {
            throw new InvalidDataException("Invalid release metadata.", caught);
        }
    }

    /// <summary>
    /// Reads an HTTP body into memory and throws InvalidDataException as soon as either the
    /// declared length or the bytes actually received exceed limit.
    /// </summary>
    internal static async Task<byte[]> ReadBoundedAsync(HttpContent content, int limit, CancellationToken token)
    {
        // A missing Content-Length makes this comparison false, so the check inside the loop is
        // the one that always applies.
        if (content.Headers.ContentLength > limit)
            throw new InvalidDataException("Update metadata is too large.");
        using var input = await content.ReadAsStreamAsync(token);
        using var output = new MemoryStream();
        var buffer = new byte[16 * 1024];
        int read;
        while ((read = await input.ReadAsync(buffer.AsMemory(0, buffer.Length), token)) > 0)
        {
            // The check runs before each write, so a body of exactly limit bytes is accepted: with
            // the 1 MiB limit, 64 full 16 KiB reads fill it, and any further byte throws.
            if (output.Length + read > limit) throw new InvalidDataException("Update metadata is too large.");
            await output.WriteAsync(buffer.AsMemory(0, read), token);
        }
        return output.ToArray();
    }
}
