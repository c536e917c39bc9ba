/*
 * Runs a launcher update in two processes. Start writes a request into a per-nonce transaction
 * directory, copies the launcher executable there as a helper, writes pending.json pointing at
 * that request, then launches the helper. The helper enters through HandleArguments, and RunAsync
 * applies the transaction, starts the new launcher and waits for it to write an ack file. It
 * commits only after that ack; otherwise it rolls back and records the version as failed.
 * pending.json, child.json and the ack file are the state shared across these processes, and each
 * launcher start checks pending.json to resume recovery.
 */
using System.Text.Json;
using System.IO.Compression;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace ChroniclesLauncher.Updates;

/// <summary>Launcher-side preparation, recovery commands, and performing update helper process.</summary>
public static class UpdateHelper
{
    public static bool HasPending(string root) => File.Exists(Pending(root));
    /// <summary>
    /// The marker's content is the full path of the owning request.json; RunAsync and ClearPending
    /// compare against it to decide which transaction owns the update.
    /// </summary>
    static string Pending(string root) => Path.Combine(InstallationLease.StateDirectory(root), "pending.json");
    public static string FailedVersion(string root) => Path.Combine(InstallationLease.StateDirectory(root), "failed-version.txt");
    public static string LauncherPath(string root)
    {
        // On macOS the root is an app bundle, so the executable sits under Contents/MacOS.
        if (OperatingSystem.IsMacOS()) return Path.Combine(root, "Contents", "MacOS", "Play");
        return Path.Combine(root, OperatingSystem.IsWindows() ? "Play.exe" : "Play");
    }
    /// <summary>
    /// Returns true once the helper is launched, otherwise throws. pending.json is written only
    /// after the request and helper copy exist, and is cleared again if launching fails.
    /// </summary>
    public static bool Start(StagedUpdate staged, string root, string data)
    {
        root = InstallationLease.CanonicalRoot(root);
        var state = InstallationLease.StateDirectory(root);
        if (File.Exists(Pending(root)))
            throw new IOException("An update is already pending. Restart the launcher to recover it.");
        // The nonce names the transaction directory; ReadRequest rejects any request whose
        // directory does not match it.
        var nonce = Guid.NewGuid().ToString("N");
        var tx = Path.Combine(state, "transactions", nonce);
        Directory.CreateDirectory(tx);
        using var parent = Process.GetCurrentProcess();
        // The parent PID plus its start time let the helper wait for this launcher to exit, with
        // the start time ruling out a reused PID.
        var request = new UpdateRequest(root, staged.Root, Path.GetFullPath(data), tx,
            parent.Id, parent.StartTime.ToUniversalTime(), staged.Release.Version.ToString(), nonce);
        var reqPath = Path.Combine(tx, "request.json");
        File.WriteAllText(reqPath, JsonSerializer.Serialize(request));
        CopyHelper(tx);
        // CreateNew makes a second Start fail even if it passed the earlier existence check;
        // Flush(true) forces the marker to disk so it survives a crash.
        using (var fs = new FileStream(Pending(root), FileMode.CreateNew, FileAccess.Write, FileShare.Read))
        using (var w = new StreamWriter(fs))
        {
            w.Write(reqPath);
            w.Flush();
            fs.Flush(true);
        }
        try { LaunchHelper(reqPath, false, tx); return true; }
        catch { ClearPending(request); throw; }
    }
    /// <summary>
    /// The helper is a copy of the launcher's own executable, so it runs from the transaction
    /// directory rather than from the files being replaced. Under the dotnet host the process path
    /// is dotnet itself, hence the refusal.
    /// </summary>
    static void CopyHelper(string tx)
    {
        var source = Environment.ProcessPath ?? throw new IOException("Launcher executable could not be located.");
        if (Path.GetFileNameWithoutExtension(source).Equals("dotnet", StringComparison.OrdinalIgnoreCase))
            throw new IOException("Automatic installation requires a packaged launcher.");
        var dest = Path.Combine(tx, OperatingSystem.IsWindows() ? "UpdateHelper.exe" : "UpdateHelper");
        File.Copy(source, dest, true);
        // Carries over the executable permission bits so the copy can be started.
        if (!OperatingSystem.IsWindows()) File.SetUnixFileMode(dest, File.GetUnixFileMode(source));
    }
    static void LaunchHelper(string requestPath, bool recovery, string tx)
    {
        var helper = Path.Combine(tx, OperatingSystem.IsWindows() ? "UpdateHelper.exe" : "UpdateHelper");
        var start = new ProcessStartInfo(helper) { UseShellExecute = false, WorkingDirectory = tx, CreateNoWindow = true };
        start.ArgumentList.Add(recovery ? "--recover-update" : "--apply-update");
        start.ArgumentList.Add(requestPath);
        // The helper is not awaited; its handle is released at once.
        Process.Start(start)?.Dispose();
    }

    /// <summary>
    /// Returns an exit code when this process should quit, or null to continue normal launcher
    /// startup. A launcher started with --update-ack records itself as the child and carries on; a
    /// plain start with pending.json present hands off to a recovery helper.
    /// </summary>
    public static int? HandleArguments(string[] args)
    {
        if (args.Length == 1 && args[0] == "--updater-self-test") return 0;
        if (args.Length == 2 && args[0] is "--apply-update" or "--recover-update")
            return RunAsync(ReadRequest(args[1]), args[0] == "--recover-update", default).GetAwaiter().GetResult();
        if (args.Length == 2 && args[0] == "--update-ack")
        {
            var request = ReadRequest(args[1]);
            using var parent = Process.GetCurrentProcess();
            SaveChild(request, parent); return null;
        }
        var root = InstallationLease.CanonicalRoot(AppContext.BaseDirectory);
        var pending = Pending(root);
        if (!File.Exists(pending)) return null;
        var requestPath = File.ReadAllText(pending);
        var req = ReadRequest(requestPath);
        // Only a request for this same installation may be recovered.
        if (req.InstallationRoot != root) throw new InvalidDataException("Recovery installation mismatch.");
        // The lease is taken and released at once, purely to check that no helper or game holds
        // it.
        using (var busy = InstallationLease.TryAcquire(root))
            if (busy == null) throw new IOException("An update is in progress. Try again shortly.");
        using var recoveryParent = Process.GetCurrentProcess();
        // The recovery helper must wait for this launcher, not the one that started the original
        // update, so the parent identity is rewritten.
        var updated = req with { ParentPid = recoveryParent.Id, ParentStartUtc = recoveryParent.StartTime.ToUniversalTime() };
        File.WriteAllText(requestPath, JsonSerializer.Serialize(updated));
        LaunchHelper(requestPath, true, updated.TransactionDirectory);
        // Exiting lets the recovery helper acquire the launcher lease.
        return 0;
    }
    static UpdateRequest ReadRequest(string path)
    {
        // Requests over 16 KiB are rejected before they are read.
        if (new FileInfo(path).Length > 16 * 1024) throw new InvalidDataException("Update request is too large.");
        var request = JsonSerializer.Deserialize<UpdateRequest>(File.ReadAllText(path))
            ?? throw new InvalidDataException("Invalid update request.");
        var expectedTx = Path.Combine(InstallationLease.StateDirectory(request.InstallationRoot), "transactions", request.Nonce);
        // The request file must be exactly StateDirectory/transactions/nonce/request.json, with a
        // canonical root and a GUID nonce in N format.
        if (!Guid.TryParseExact(request.Nonce, "N", out _) || request.TransactionDirectory != expectedTx
            || Path.GetFullPath(path) != Path.Combine(expectedTx, "request.json")
            || request.InstallationRoot != InstallationLease.CanonicalRoot(request.InstallationRoot))
            throw new InvalidDataException("Unexpected update transaction location.");
        return request;
    }

    /// <summary>
    /// Run by the updated launcher. It writes the ack only if its own version and install location
    /// match the request, and RunAsync polls for that exact content.
    /// </summary>
    public static void Acknowledge(string[] args)
    {
        if (args.Length != 2 || args[0] != "--update-ack") return;
        var request = ReadRequest(args[1]);
        if (request.Version != BuildVersion.Current.ToString() || request.InstallationRoot != InstallationLease.CanonicalRoot(AppContext.BaseDirectory))
            throw new InvalidDataException("Update startup identity mismatch.");
        File.WriteAllText(Path.Combine(request.TransactionDirectory, "ack"), request.Nonce + "\n" + request.Version);
    }

    public static async Task<int> RunAsync(UpdateRequest request, bool recovery, CancellationToken token)
    {
        var root = request.InstallationRoot;
        var logPath = Path.Combine(request.DataDirectory, "update.log");
        Directory.CreateDirectory(request.DataDirectory);
        UpdateTransaction? transaction = null;
        Process? child = null;
        IDisposable? lease = null;
        var leased = false;
        void Log(string line) => File.AppendAllText(logPath, $"{DateTimeOffset.UtcNow:O} {line}\n");
        try
        {
            // Failures before leased is set return 1 without rollback, because this helper never
            // owned the transaction.
            lease = InstallationLease.TryAcquire(root) ?? throw new IOException("Game or updater is still using this installation.");
            if (FileRead(Pending(root)) != Path.Combine(request.TransactionDirectory, "request.json"))
                throw new IOException("This update no longer owns the pending transaction.");
            leased = true;
            try
            {
                using var parent = Process.GetProcessById(request.ParentPid);
                // A start-time match within one second identifies the same process;
                // ArgumentException means it already exited. If 30 seconds pass, the cancellation
                // goes down the failure path.
                if (Math.Abs((parent.StartTime.ToUniversalTime() - request.ParentStartUtc).TotalSeconds) < 1)
                {
                    using var cts = CancellationTokenSource.CreateLinkedTokenSource(token);
                    cts.CancelAfter(TimeSpan.FromSeconds(30)); await parent.WaitForExitAsync(cts.Token);
                }
            }
            catch (ArgumentException) { }
            var journalPath = Path.Combine(request.TransactionDirectory, "journal.json");
            // Recovery stops any launcher recorded by the failed run, then needs the launcher
            // lease so no launcher is running. It rolls back if a journal was written, marks the
            // version failed, clears pending.json and starts the previous launcher.
            if (recovery)
            {
                await StopRecordedChild(request);
                using var launcherLease = InstallationLease.TryAcquireLauncher(root) ?? throw new IOException("Close the running launcher before recovery.");
                if (File.Exists(journalPath)) { transaction = UpdateTransaction.Load(journalPath, root); transaction.Rollback(); }
                File.WriteAllText(UpdateHelper.FailedVersion(root), request.Version); ClearPending(request); Log("Previous installation recovered.");
                launcherLease.Dispose(); StartLauncher(request, false)?.Dispose(); return 0;
            }
            // A version recorded as failed is not reapplied automatically.
            if (request.Version == FileRead(FailedVersion(root))) throw new IOException("This update previously failed. Use Retry from the launcher.");
            if (OperatingSystem.IsMacOS()) await MacAppSwap.VerifyAsync(request.StagingRoot, token);
            transaction = UpdateTransaction.Prepare(request); Log("Prepared update " + request.Version);
            transaction.Apply();
            Log("Installed; waiting for launcher acknowledgement.");
            var ack = Path.Combine(request.TransactionDirectory, "ack");
            // Removes a stale ack so only the newly started launcher's write counts.
            if (File.Exists(ack)) File.Delete(ack);
            child = StartLauncher(request, true) ?? throw new IOException("Updated launcher could not be started.");
            // child.json lets a later recovery kill this launcher if the helper dies mid-wait.
            SaveChild(request, child); var sw = Stopwatch.StartNew(); var ok = false;
            // Polls every 100 ms for up to 30 s. A child that exits without acknowledging also
            // ends the loop with ok still false.
            while (sw.Elapsed < TimeSpan.FromSeconds(30) && !child.HasExited)
            {
                token.ThrowIfCancellationRequested();
                if (FileRead(ack) == request.Nonce + "\n" + request.Version) { ok = true; break; }
                await Task.Delay(100, token);
            }
            if (!ok) throw new IOException("Updated launcher did not confirm startup.");
            // Commit happens only after the new launcher confirmed startup.
            transaction.Commit(); ClearPending(request); Log("Update completed.");
            return 0;
        }
        catch (Exception ex)
        {
            Log("Update failed: " + ex);
            if (!leased) return 1;
            try
            {
                // Kills the whole process tree of the unconfirmed launcher before rolling back
                // files it may be using.
                if (child is not null && !child.HasExited) { child.Kill(true); await child.WaitForExitAsync(CancellationToken.None); }
                await StopRecordedChild(request);
                using var launcherLease = InstallationLease.TryAcquireLauncher(root) ?? throw new IOException("Close the running launcher before rollback.");
                transaction?.Rollback(); File.WriteAllText(UpdateHelper.FailedVersion(root), request.Version); ClearPending(request); Log("Previous version retained/restored.");
                launcherLease.Dispose(); StartLauncher(request, false)?.Dispose();
            }
            catch (Exception recoveryError) { Log("Recovery required: " + recoveryError); }
            return 1;
        }
        finally { child?.Dispose(); lease?.Dispose(); }
    }
    /// <summary>
    /// Writes to a unique temp file and then moves it over child.json, so a reader sees either the
    /// old record or the complete new one.
    /// </summary>
    static void SaveChild(UpdateRequest r, Process child)
    {
        var path = Path.Combine(r.TransactionDirectory, "child.json");
        var temp = path + "." + Guid.NewGuid().ToString("N");
        using (var f = new FileStream(temp, FileMode.CreateNew, FileAccess.Write, FileShare.None))
        { JsonSerializer.Serialize(f, new ChildIdentity(child.Id, child.StartTime.ToUniversalTime())); f.Flush(true); }
        File.Move(temp, path, true);
    }
    static async Task StopRecordedChild(UpdateRequest r)
    {
        var path = Path.Combine(r.TransactionDirectory, "child.json"); if (!File.Exists(path)) return;
        var child = JsonSerializer.Deserialize<ChildIdentity>(File.ReadAllText(path));
        // Never kills itself or the launcher that started this helper.
        if (child is null || child.Pid == Environment.ProcessId || child.Pid == r.ParentPid) return;
        try
        {
            using var p = Process.GetProcessById(child.Pid);
            if (Math.Abs((p.StartTime.ToUniversalTime() - child.StartUtc).TotalSeconds) < 1)
            { p.Kill(true); await p.WaitForExitAsync(); }
        }
        catch (ArgumentException) { }
    }
    static void ClearPending(UpdateRequest r)
    {
        var path = Pending(r.InstallationRoot);
        // Deletes the marker only while it still names this transaction, so another transaction's
        // marker is kept.
        if (FileRead(path) == Path.Combine(r.TransactionDirectory, "request.json")) File.Delete(path);
    }
    static Process? StartLauncher(UpdateRequest r, bool acknowledge)
    {
        var start = new ProcessStartInfo(UpdateHelper.LauncherPath(r.InstallationRoot)) { UseShellExecute = false, WorkingDirectory = r.InstallationRoot };
        // The data directory travels through an environment variable rather than arguments.
        start.Environment["CHRONICLES_DATA_DIR"] = r.DataDirectory;
        if (acknowledge) { start.ArgumentList.Add("--update-ack"); start.ArgumentList.Add(Path.Combine(r.TransactionDirectory, "request.json")); }
        return Process.Start(start);
    }
    /// <summary>
    /// Missing or locked files read as null, so ownership and ack comparisons simply fail.
    /// </summary>
    static string? FileRead(string path)
    {
        try { return File.Exists(path) ? File.ReadAllText(path) : null; }
        catch (IOException) { return null; }
    }
    sealed record ChildIdentity(int Pid, DateTime StartUtc);
}
