/*
 * Tests the update path: parsing release metadata, downloading and unpacking a package from a
 * local release server, checking install manifests, and the helper that applies a staged release
 * and then commits it or rolls it back. Helpers build installation folders (a Play shell script, a
 * runtime file and a manifest) and write the transaction request and pending marker the helper
 * reads. Update state lives under the temporary XDG_DATA_HOME set in the constructor. Launcher
 * leases are tested on their own.
 */
using System.Diagnostics;
using System.Formats.Tar;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text.Json;
using ChroniclesLauncher.Updates;
using ReleaseService;
using Xunit;

namespace Chronicles.Tests;

// The state folder (XDG_DATA_HOME) and the release service address are set for this process only,
// pointing at temporary folders and a loopback port.
public sealed class UpdateTests : IDisposable
{
    /// <summary>
    /// Static, so every test of the class shares it; each test gets its own subfolder, named by a
    /// fresh GUID.
    /// </summary>
    static readonly string Base = Directory.CreateTempSubdirectory("update-tests-").FullName;
    readonly string folder = Directory.CreateDirectory(Path.Combine(Base, Guid.NewGuid().ToString("N"))).FullName;

    /// <summary>
    /// Environment variables belong to the whole process; every test sets the same value, so it
    /// does not matter which one ran before.
    /// </summary>
    public UpdateTests() => Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Base, "xdg"));

    public void Dispose() => Directory.Delete(folder, true);

    /// <summary>
    /// CreateDirectory returns an existing folder as is, so calling Dir twice with one name gives
    /// the same folder.
    /// </summary>
    string Dir(string name) => Directory.CreateDirectory(Path.Combine(folder, name)).FullName;

    // A launcher of the given version: with --update-ack it confirms startup as Acknowledge does
    // (nonce and version into the transaction's ack file) and keeps running for a while.
    static string Launcher(string version, bool acknowledges = true) => "#!/bin/sh\n" + (acknowledges
        ? $"if [ \"$1\" = --update-ack ]; then tx=$(dirname \"$2\"); printf '%s\\n%s' \"$(basename \"$tx\")\" {version} > \"$tx/ack\"; exec sleep 3; fi\n"
        : "exit 0\n");

    // An installation folder as the publish script lays it out: Play, runtime/, and the manifest.
    static string Installation(string root, string version, string launcher)
    {
        File.WriteAllText(Path.Combine(root, "Play"), launcher);
        if (!OperatingSystem.IsWindows()) File.SetUnixFileMode(Path.Combine(root, "Play"), (UnixFileMode)0x1ED);
        Directory.CreateDirectory(Path.Combine(root, "runtime"));
        File.WriteAllText(Path.Combine(root, "runtime", "CastlevaniaChronicles"), "game " + version);
        // Each file is recorded with its current byte length; the truncation case below shows
        // validation compares these lengths.
        var files = new[] { "Play", "runtime/CastlevaniaChronicles" }
            .Select(f => new InstallManifest.InstalledFile(f, new FileInfo(Path.Combine(root, f)).Length)).ToList();
        // The manifest goes where InstallManifest.RelativePath puts it for this root, the same
        // place the validator reads.
        File.WriteAllText(Path.Combine(root, InstallManifest.RelativePath(root)), JsonSerializer.Serialize(new InstallManifest(version, "linux-x64", files)));
        // Tests use the canonical root for every later call.
        return InstallationLease.CanonicalRoot(root);
    }

    static int FreePort()
    {
        // Port 0 makes the OS pick a free loopback port. The listener is stopped at once, so
        // nothing listens there until a ReleaseServer is started on it.
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        var port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        return port;
    }

    static HttpClient ClientFor(int port)
    {
        // The variable is process-wide, so it is set right before each client is created, with
        // that test's port.
        Environment.SetEnvironmentVariable("CHRONICLES_RELEASE_SERVICE", $"http://127.0.0.1:{port}");
        return ReleaseClient.CreateHttpClient();
    }

    // The request and pending marker UpdateHelper.Start writes; the launcher that wrote it has exited.
    UpdateRequest Pending(string root, string staging, string version)
    {
        var nonce = Guid.NewGuid().ToString("N");
        var tx = Path.Combine(InstallationLease.StateDirectory(root), "transactions", nonce);
        Directory.CreateDirectory(tx);
        // The process is started and waited for, so its id belongs to a process that has already
        // exited, like the launcher that wrote the request.
        using var parent = Process.Start("true")!;
        parent.WaitForExit();
        var request = new UpdateRequest(root, staging, Dir("data"), tx, parent.Id, DateTime.UtcNow, version, nonce);
        File.WriteAllText(Path.Combine(tx, "request.json"), JsonSerializer.Serialize(request));
        // The pending marker holds only the path of the request; HasPending is expected to be
        // false once the helper has finished.
        File.WriteAllText(Path.Combine(InstallationLease.StateDirectory(root), "pending.json"), Path.Combine(tx, "request.json"));
        return request;
    }

    [Fact]
    public async Task CheckFailsWhileTheServiceIsDownThenRetryDownloadsTheNewRelease()
    {
        var port = FreePort();
        var root = Installation(Dir("install"), "1.0.0", Launcher("1.0.0"));
        var releases = Dir("releases");
        // The tarball bears the release asset's name; passing false to CreateFromDirectory puts
        // the installation's files at the archive root, not under a folder name.
        using (var output = File.Create(Path.Combine(releases, "CastlevaniaChronicles-1.0.1-linux-x64.tar.gz")))
        using (var gzip = new GZipStream(output, CompressionLevel.Fastest))
            TarFile.CreateFromDirectory(Installation(Dir("build"), "1.0.1", Launcher("1.0.1")), gzip, false);
        // As in the launcher: its lease first, then the coordinator.
        using var lease = InstallationLease.TryAcquireLauncher(root);
        using var client = ClientFor(port);
        var updates = UpdateCoordinator.Create(client, root, Dir("data"));

        // No server is listening yet, so the check is expected to fail with a "refused" message.
        await updates.StartAsync(default);
        Assert.Equal(UpdatePhase.Failed, updates.Status.Phase);
        Assert.Contains("refused", updates.Status.Message, StringComparison.OrdinalIgnoreCase);

        // The server exists only for the retry and is disposed right after it.
        using (new ReleaseServer(releases, port))
            await updates.RetryAsync(default);
        Assert.Equal(new UpdateStatus(UpdatePhase.Ready, "Version 1.0.1 is ready."), updates.Status);
        Assert.NotNull(updates.ReadySince);
        // The staged release lies beside the launcher's default data folder, not inside it.
        Assert.False(InstallationLease.StateDirectory(root).StartsWith(Path.Combine(Base, "xdg", "CastlevaniaChronicles") + Path.DirectorySeparatorChar));
        // Deferring drops the Ready phase and clears ReadySince.
        updates.Defer();
        Assert.Equal(UpdatePhase.Deferred, updates.Status.Phase);
        Assert.Null(updates.ReadySince);
    }

    [Fact]
    public async Task HelperInstallsAndCommitsOnceTheNewLauncherAcknowledges()
    {
        var root = Installation(Dir("install"), "1.0.0", Launcher("1.0.0"));
        // The new launcher acknowledges when run with --update-ack, so the helper returns 0 and
        // the files and manifest of 1.0.1 stay in place.
        var request = Pending(root, Installation(Dir("staged"), "1.0.1", Launcher("1.0.1")), "1.0.1");

        Assert.Equal(0, await UpdateHelper.RunAsync(request, false, default));
        Assert.Equal("1.0.1", InstallManifest.ReadAndValidate(root, "linux-x64", new(1, 0, 1)).Version);
        Assert.Equal("game 1.0.1", File.ReadAllText(Path.Combine(root, "runtime", "CastlevaniaChronicles")));
        Assert.False(UpdateHelper.HasPending(root));
    }

    [Fact]
    public async Task HelperRollsBackAndRecordsTheVersionWhenTheLauncherNeverAcknowledges()
    {
        var root = Installation(Dir("install"), "1.0.0", Launcher("1.0.0"));
        // This launcher exits without writing an ack file. The helper is expected to return 1,
        // restore the old Play byte for byte and record 1.0.1 as the failed version.
        var request = Pending(root, Installation(Dir("staged"), "1.0.1", Launcher("1.0.1", acknowledges: false)), "1.0.1");

        Assert.Equal(1, await UpdateHelper.RunAsync(request, false, default));
        Assert.Equal("1.0.0", InstallManifest.ReadAndValidate(root, "linux-x64", new(1, 0, 0)).Version);
        Assert.Equal(Launcher("1.0.0"), File.ReadAllText(Path.Combine(root, "Play")));
        Assert.Equal("1.0.1", File.ReadAllText(UpdateHelper.FailedVersion(root)));
        Assert.False(UpdateHelper.HasPending(root));
    }

    [Fact]
    public async Task UpdateLeftPendingByACrashIsRolledBackAtTheNextStart()
    {
        var root = Installation(Dir("install"), "1.0.0", Launcher("1.0.0"));
        var request = Pending(root, Installation(Dir("staged"), "1.0.1", Launcher("1.0.1")), "1.0.1");
        // The helper applied the files and died before the new launcher confirmed.
        UpdateTransaction.Prepare(request).Apply();
        Assert.Equal("1.0.1", InstallManifest.Read(root).Version);

        // The recovery run is called with true and rolls back to 1.0.0, yet returns 0.
        Assert.Equal(0, await UpdateHelper.RunAsync(request, true, default));
        Assert.Equal("1.0.0", InstallManifest.ReadAndValidate(root, "linux-x64", new(1, 0, 0)).Version);
        Assert.Equal("game 1.0.0", File.ReadAllText(Path.Combine(root, "runtime", "CastlevaniaChronicles")));
        Assert.Equal("1.0.1", File.ReadAllText(UpdateHelper.FailedVersion(root)));
        Assert.False(UpdateHelper.HasPending(root));
    }

    [Fact]
    public void SecondLauncherFindsTheInstallationTaken()
    {
        var root = Dir("install");
        var first = InstallationLease.TryAcquireLauncher(root);
        Assert.NotNull(first);
        // A trailing slash still names the same installation, so the second launcher lease is
        // refused.
        Assert.Null(InstallationLease.TryAcquireLauncher(root + "/"));
        // The helper's lease is a separate one.
        using (var helper = InstallationLease.TryAcquire(root))
            Assert.NotNull(helper);
        // A second Dispose must be harmless, and only after the release can a new launcher lease
        // be taken.
        first.Dispose();
        first.Dispose();
        using var next = InstallationLease.TryAcquireLauncher(root);
        Assert.NotNull(next);
    }

    /// <summary>
    /// One well-formed asset whose digest is 64 hex digits and whose download URL is built from
    /// RepositoryUrl and the tag.
    /// </summary>
    const string Asset = "{\"name\":\"CastlevaniaChronicles-1.0.1-linux-x64.tar.gz\",\"state\":\"uploaded\",\"size\":10,"
        + "\"digest\":\"sha256:aaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaa\",\"browser_download_url\":"
        + "\"" + ReleaseClient.RepositoryUrl + "/releases/download/v1.0.1/CastlevaniaChronicles-1.0.1-linux-x64.tar.gz\"}";
    /// <summary>
    /// A release that parses; each theory below changes one substring with Replace.
    /// </summary>
    const string Release = "{\"draft\":false,\"prerelease\":false,\"tag_name\":\"v1.0.1\",\"assets\":[" + Asset + "]}";

    [Theory]
    [InlineData("\"draft\":false", "\"draft\":true")]
    [InlineData("\"prerelease\":false", "\"prerelease\":true")]
    public void DraftsAndPrereleasesAreNotOffered(string from, string to)
    {
        // Drafts and prereleases yield null rather than an exception.
        Assert.Equal(new Version(1, 0, 1), ReleaseClient.Parse(Release, "linux-x64")!.Version);
        Assert.Null(ReleaseClient.Parse(Release.Replace(from, to), "linux-x64"));
    }

    /// <summary>
    /// Each replacement breaks one rule, and each must throw: a version with a leading zero or only
    /// two parts, a state other than uploaded, a size of zero, one byte over 1 GiB or given as a
    /// string, a non-SHA-256 digest, a zip name, a duplicate asset, plain http, a URL for another
    /// tag, a non-boolean draft, and a missing tag_name.
    /// </summary>
    [Theory]
    [InlineData("\"v1.0.1\"", "\"v01.0.1\"")]
    [InlineData("\"v1.0.1\"", "\"v1.0\"")]
    [InlineData("\"uploaded\"", "\"starter\"")]
    [InlineData("\"size\":10", "\"size\":0")]
    [InlineData("\"size\":10", "\"size\":1073741825")]
    [InlineData("\"size\":10", "\"size\":\"10\"")]
    [InlineData("sha256:", "sha1:")]
    [InlineData("tar.gz\",\"state", "zip\",\"state")]
    [InlineData("\"assets\":[", "\"assets\":[" + Asset + ",")]
    [InlineData("https://github.com/", "http://github.com/")]
    [InlineData("download/v1.0.1/", "download/v1.0.0/")]
    [InlineData("\"draft\":false", "\"draft\":0")]
    [InlineData("\"tag_name\"", "\"name\"")]
    public void ParseRefusesUnexpectedReleaseMetadata(string from, string to) =>
        Assert.Throws<InvalidDataException>(() => ReleaseClient.Parse(Release.Replace(from, to), "linux-x64"));

    [Theory]
    [InlineData("size")]
    [InlineData("digest")]
    [InlineData("../escape")]
    [InlineData("/escape")]
    [InlineData("link")]
    public async Task StagerRefusesAWrongOrUnsafePackage(string fault)
    {
        var releases = Dir("releases");
        var name = "CastlevaniaChronicles-1.0.1-linux-x64.tar.gz";
        var archive = Path.Combine(releases, name);
        using (var output = File.Create(archive))
        using (var gzip = new GZipStream(output, CompressionLevel.Fastest))
        {
            // For size and digest the package itself is valid, and only the size or digest given
            // in the release metadata is wrong.
            if (fault is "size" or "digest") TarFile.CreateFromDirectory(Installation(Dir("build"), "1.0.1", Launcher("1.0.1")), gzip, false);
            else
            {
                using var writer = new TarWriter(gzip);
                // The other cases hold one entry: a file whose name is a path fault, or a link
                // named runtime that points outside the cache.
                writer.WriteEntry(fault == "link"
                    ? new PaxTarEntry(TarEntryType.SymbolicLink, "runtime") { LinkName = "/tmp" }
                    : new PaxTarEntry(TarEntryType.RegularFile, fault) { DataStream = new MemoryStream([1, 2, 3]) });
            }
        }
        var bytes = File.ReadAllBytes(archive);
        // The expected size and lowercase SHA-256 hex are taken from the bytes the server will
        // send.
        var release = new UpdateRelease(new(1, 0, 1), "v1.0.1", "linux-x64",
            new($"{ReleaseClient.RepositoryUrl}/releases/download/v1.0.1/{name}"), bytes.Length + (fault == "size" ? 1 : 0),
            fault == "digest" ? new string('0', 64) : Convert.ToHexString(SHA256.HashData(bytes)).ToLowerInvariant(),
            new(ReleaseClient.RepositoryUrl));
        var port = FreePort();
        using var server = new ReleaseServer(releases, port);
        using var client = ClientFor(port);
        var cache = Path.Combine(Dir("state"), "cache");

        await Assert.ThrowsAsync<InvalidDataException>(() =>
            new PackageStager(client).StageAsync(release, cache, new Progress<UpdateProgress>(), default));
        Assert.False(File.Exists(Path.Combine(cache, "escape")));
    }

    /// <summary>
    /// Absolute paths, parent steps (also after a subfolder), empty segments, a trailing slash and
    /// an empty string must all be refused.
    /// </summary>
    [Theory]
    [InlineData("/etc/passwd")]
    [InlineData("../outside")]
    [InlineData("runtime/../../outside")]
    [InlineData("runtime//game")]
    [InlineData("runtime/")]
    [InlineData("")]
    public void ManifestRefusesPathsOutsideTheInstallation(string relative) =>
        Assert.Throws<InvalidDataException>(() => InstallManifest.SafePath("/opt/game", relative));

    [Theory]
    [InlineData("osx-arm64", "1.0.1", 0)]
    [InlineData("linux-x64", "1.0.2", 0)]
    [InlineData("linux-x64", "1.0.1", 1)]
    public void ManifestRefusesAnotherPlatformVersionOrIncompleteFiles(string rid, string version, int truncate)
    {
        var root = Installation(Dir("staged"), "1.0.1", Launcher("1.0.1"));
        // Rewriting the game file makes it shorter than the length the manifest recorded for it.
        if (truncate > 0) File.WriteAllText(Path.Combine(root, "runtime", "CastlevaniaChronicles"), "game");
        Assert.Throws<InvalidDataException>(() => InstallManifest.ReadAndValidate(root, rid, Version.Parse(version)));
    }
}
