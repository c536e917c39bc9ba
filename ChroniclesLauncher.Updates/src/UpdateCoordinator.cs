/*
 * Drives one update cycle for the launcher: check for a release, stage its package, then install
 * it once the game is not running and the user has not postponed it. The work comes from three
 * delegates plus an optional retry hook, which Create wires to ReleaseClient, PackageStager and
 * UpdateHelper. Status is replaced as a whole and read without the lock, while the busy, running
 * and deferred flags and the staged package change under sync. StartAsync must reach Ready before
 * InstallIfReadyAsync does anything, and the Installing phase blocks further checks, retries and
 * deferral.
 */
namespace ChroniclesLauncher.Updates;

public sealed class UpdateCoordinator
{
    private readonly object sync = new();
    private readonly Func<CancellationToken, Task<UpdateRelease?>> check;
    private readonly Func<UpdateRelease, IProgress<UpdateProgress>, CancellationToken, Task<StagedUpdate>> stage;
    private readonly Func<StagedUpdate, bool> install;
    private readonly Action? retry;
    /// <summary>
    /// The status is replaced, never changed in place, and is volatile so that Status readers on
    /// other threads see the latest object without taking the lock.
    /// </summary>
    private volatile UpdateStatus status = new(UpdatePhase.Idle, "Updates");
    /// <summary>
    /// Set by Defer and cleared only by RetryAsync; while it is true, a finished download ends in
    /// Deferred and installation is refused.
    /// </summary>
    private bool deferred;
    private bool running;
    /// <summary>
    /// True while StartAsync runs, so overlapping calls return at once instead of checking twice.
    /// </summary>
    private bool busy;
    private StagedUpdate? staged;
    public UpdateStatus Status => status;
    /// <summary>
    /// Time the staged update became installable; it stays null while the game runs, while the
    /// update is deferred and before the status is Ready.
    /// </summary>
    public DateTimeOffset? ReadySince { get; private set; }

    public UpdateCoordinator(Func<CancellationToken, Task<UpdateRelease?>> check,
        Func<UpdateRelease, IProgress<UpdateProgress>, CancellationToken, Task<StagedUpdate>> stage,
        Func<StagedUpdate, bool> install, Action? retry = null)
    {
        this.check = check;
        this.stage = stage;
        this.install = install;
        this.retry = retry;
    }

    public static UpdateCoordinator Create(HttpClient client, string root, string data)
    {
        var stateRoot = InstallationLease.StateDirectory(root);
        var cache = Path.Combine(stateRoot, "cache");
        var releases = new ReleaseClient(client, cache);
        var packages = new PackageStager(client);
        return new UpdateCoordinator(async token =>
        {
            var release = await releases.CheckAsync(BuildVersion.Current, BuildVersion.Rid, token);
            // A release whose version equals the text of the failed-version file is refused, so a
            // failed update is not offered again until the retry hook deletes that file.
            if (release != null && File.Exists(UpdateHelper.FailedVersion(root)) &&
                File.ReadAllText(UpdateHelper.FailedVersion(root)) == release.Version.ToString())
                throw new IOException("The last update failed. Use Retry to try again.");
            return release;
        }, (release, progress, token) => packages.StageAsync(release, cache, progress, token),
        staged => UpdateHelper.Start(staged, root, data),
        () => File.Delete(UpdateHelper.FailedVersion(root)));
    }

    public async Task StartAsync(CancellationToken token)
    {
        lock (sync)
        {
            // A check already in progress or an install already started makes this call a no-op.
            if (busy || status.Phase == UpdatePhase.Installing) return;
            busy = true;
            status = new(UpdatePhase.Checking, "Checking for updates...");
        }

        try
        {
            var release = await check(token);
            if (release == null)
            {
                status = new(UpdatePhase.UpToDate, "You're up to date.");
                return;
            }

            status = new(UpdatePhase.Downloading, $"Downloading {release.Version}...");
            var stageProgress = new InlineProgress(p =>
            {
                // Progress only overwrites a Downloading status, so a late report cannot undo the
                // Ready, Deferred or Failed status set afterwards.
                lock (sync)
                    if (status.Phase == UpdatePhase.Downloading)
                        status = new(UpdatePhase.Downloading, p.Phase, p);
            });
            var next = await stage(release, stageProgress, token);
            lock (sync)
            {
                staged = next;
                // If Defer ran during the download, the result is Deferred even though the package
                // is staged.
                status = new(deferred ? UpdatePhase.Deferred : UpdatePhase.Ready,
                    deferred ? "Update postponed for this session." : $"Version {release.Version} is ready.");
                ReadySince = deferred || running ? null : DateTimeOffset.UtcNow;
            }
        }
        catch (OperationCanceledException) when (token.IsCancellationRequested)
        {
            status = new(UpdatePhase.Idle, "Update check cancelled.");
        }
        catch (Exception caught)
        {
            status = new(UpdatePhase.Failed,
                caught is OperationCanceledException ? "Update check timed out. You can still play." : caught.Message);
        }
        finally
        {
            // Cleared under the lock in every outcome, so later StartAsync and RetryAsync calls
            // are accepted.
            lock (sync) busy = false;
        }
    }

    public void Defer()
    {
        lock (sync)
        {
            if (status.Phase == UpdatePhase.Installing) return;
            deferred = true;
            ReadySince = null;
            // With nothing staged yet the status is left alone, and StartAsync reads deferred when
            // staging finishes.
            if (staged != null)
                status = new(UpdatePhase.Deferred, "Update postponed for this session.");
        }
    }

    public async Task RetryAsync(CancellationToken token)
    {
        lock (sync)
        {
            if (busy || status.Phase == UpdatePhase.Installing) return;
            deferred = false;
            staged = null;
            // The retry hook runs inside the lock and before the new check; as wired by Create, it
            // deletes the failed-version file that would otherwise make the check throw again.
            retry?.Invoke();
        }
        await StartAsync(token);
    }

    public void SetGameRunning(bool value)
    {
        lock (sync)
        {
            if (running == value) return;
            running = value;
            // Stopping the game while the status is Ready and the update is not deferred restarts
            // ReadySince at the current time; starting the game, or any other state, clears it.
            ReadySince = !running && !deferred && status.Phase == UpdatePhase.Ready ? DateTimeOffset.UtcNow : null;
        }
    }

    public async Task<bool> InstallIfReadyAsync(CancellationToken token)
    {
        StagedUpdate? next;
        lock (sync)
        {
            // Every condition must hold: no check in progress, game stopped, not deferred, status
            // Ready and a package staged. Otherwise nothing changes and false is returned.
            if (busy || running || deferred || status.Phase != UpdatePhase.Ready || staged == null)
                return false;
            next = staged;
            // Setting Installing under the lock blocks StartAsync, RetryAsync and Defer from here
            // on, and on success the status stays Installing.
            status = new(UpdatePhase.Installing, "Installing update. The launcher will restart...");
            ReadySince = null;
        }
        try
        {
            token.ThrowIfCancellationRequested();
            // Install runs on the thread pool. Its result is returned as is, and a false result or an
            // exception becomes Failed.
            var installed = await Task.Run(() => install(next), token);
            if (!installed)
                status = new(UpdatePhase.Failed, "The update could not be installed.");
            return installed;
        }
        catch (Exception caught)
        {
            status = new(UpdatePhase.Failed, caught.Message);
            return false;
        }
    }

    /// <summary>
    /// Calls the callback directly on the reporting thread, unlike Progress&lt;T&gt;, which posts
    /// to a captured synchronization context.
    /// </summary>
    private sealed class InlineProgress : IProgress<UpdateProgress>
    {
        private readonly Action<UpdateProgress> report;
        public InlineProgress(Action<UpdateProgress> report) { this.report = report; }
        public void Report(UpdateProgress value) { report(value); }
    }
}
