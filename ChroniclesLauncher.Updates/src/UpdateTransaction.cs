/*
 * Runs a journaled update of an installed application folder. Prepare checks the layout, manifests
 * and free space, then copies the staged files and a backup into a work folder beside the
 * installation. Apply replaces or deletes each file, or exchanges whole folders on osx-arm64, and
 * Commit or Rollback finishes the update and removes the work folder. Each phase is written to
 * journal.json before and after the file changes, and Load rebuilds an instance from that journal
 * so an interrupted update can still be rolled back. The expected call order is Prepare, Apply,
 * then Commit or Rollback.
 */
using System.Text.Json;

namespace ChroniclesLauncher.Updates;

public sealed class UpdateTransaction
{
    /// <summary>
    /// Each Save replaces this with a copy whose Phase holds the step just saved.
    /// </summary>
    private Journal journal;

    private UpdateTransaction(Journal value) => journal = value;

    public string JournalPath => Path.Combine(journal.Request.TransactionDirectory, "journal.json");

    /// <summary>
    /// Writes a temporary file, flushes it to disk and then moves it over journal.json, so the
    /// journal is only ever replaced by a fully written file.
    /// </summary>
    private void Save(string phase)
    {
        journal = journal with { Phase = phase };
        Directory.CreateDirectory(journal.Request.TransactionDirectory);
        var temporary = JournalPath + ".tmp";
        using (var stream = new FileStream(temporary, FileMode.Create, FileAccess.Write, FileShare.None))
        {
            JsonSerializer.Serialize(stream, journal);
            stream.Flush(true);
        }
        File.Move(temporary, JournalPath, true);
    }


    public static UpdateTransaction Prepare(UpdateRequest request)
    {
        var root = Path.GetFullPath(request.InstallationRoot);
        var staging = Path.GetFullPath(request.StagingRoot);
        var data = Path.GetFullPath(request.DataDirectory);
        // Rejects the update if the root is not in the form InstallationLease.CanonicalRoot gives,
        // or is a drive or filesystem root. It also rejects a data or staging folder inside the
        // root, a root inside staging, and a nonce that is not a 32-digit "N" Guid.
        if (root != InstallationLease.CanonicalRoot(root) || root == Path.GetPathRoot(root)
            || Inside(data, root) || Inside(staging, root) || Inside(root, staging)
            || !Guid.TryParseExact(request.Nonce, "N", out _))
            throw new InvalidDataException("Unsafe installation layout. Move the application and data into separate folders.");
        var oldManifest = InstallManifest.Read(root);
        var newManifest = InstallManifest.ReadAndValidate(staging, oldManifest.Rid, Version.Parse(request.Version));
        // The new version must be strictly higher, so reinstalling the same version also throws.
        if (Version.Parse(oldManifest.Version) >= Version.Parse(newManifest.Version)) throw new InvalidDataException("The update is not newer.");
        // The manifest's own path is added to both sets, so the manifest is always backed up and
        // replaced like any listed file.
        var oldPaths = oldManifest.Files.Select(f => f.Path).Append(InstallManifest.RelativePath(root)).ToHashSet(StringComparer.OrdinalIgnoreCase);
        var newPaths = newManifest.Files.Select(f => f.Path).Append(InstallManifest.RelativePath(root)).ToHashSet(StringComparer.OrdinalIgnoreCase);
        var operations = new List<Operation>();
        foreach (var relative in oldPaths.Union(newPaths, StringComparer.OrdinalIgnoreCase))
        {
            var destination = InstallManifest.SafePath(root, relative);
            // A directory at a listed path, or an existing file that the old manifest does not
            // list, would be overwritten or deleted, so the update stops instead.
            if (Directory.Exists(destination) || (!oldPaths.Contains(relative) && File.Exists(destination)))
                throw new InvalidDataException("A user file conflicts with the update: " + relative);
            // Existed decides whether a backup is taken and later restored; HasReplacement decides
            // whether Apply copies a new file or deletes the old one.
            operations.Add(new Operation(relative, File.Exists(destination), newPaths.Contains(relative)));
        }
        // osx-arm64 takes no file backup, so the current install is validated here instead.
        if (oldManifest.Rid == "osx-arm64") InstallManifest.ReadAndValidate(root, oldManifest.Rid, Version.Parse(oldManifest.Version));
        var parent = Path.GetDirectoryName(root)!;
        var transactionName = ".chronicles-update-" + request.Nonce;
        var transaction = Path.Combine(parent, transactionName);
        if (Directory.Exists(transaction)) throw new IOException("An update transaction already exists.");
        // For example, 100 MiB of new files and 80 MiB of old files need 212 MiB free, counting
        // the 32 MiB margin.
        long needed = newManifest.Files.Sum(f => f.Size) + oldManifest.Files.Sum(f => f.Size) + 32L * 1024 * 1024;
        if (new DriveInfo(Path.GetPathRoot(root)!).AvailableFreeSpace < needed) throw new IOException("Not enough free space for the update and backup.");
        Directory.CreateDirectory(transaction);
        // Any failure deletes the whole transaction folder and rethrows, so a half-built
        // transaction is not left behind.
        try
        {
            CopyTree(staging, Path.Combine(transaction, "new"));
            Directory.CreateDirectory(Path.Combine(transaction, "backup"));
            if (oldManifest.Rid != "osx-arm64")
            {
                foreach (var op in operations.Where(o => o.Existed))
                {
                    var source = InstallManifest.SafePath(root, op.Path);
                    var target = InstallManifest.SafePath(Path.Combine(transaction, "backup"), op.Path);
                    Directory.CreateDirectory(Path.GetDirectoryName(target)!);
                    File.Copy(source, target);
                }
            }
            var value = new UpdateTransaction(new Journal(request, transaction, oldManifest.Version, oldManifest.Rid, operations, "Prepared"));
            value.Save("Prepared");
            return value;
        }
        catch { Directory.Delete(transaction, true); throw; }
    }

    public void Apply(Action<int>? checkpoint = null)
    {
        Save("Applying");
        if (journal.Rid == "osx-arm64")
        {
            MacAppSwap.Exchange(journal.Request.InstallationRoot, Path.Combine(journal.Work, "new"));
            checkpoint?.Invoke(0);
        }
        else
        {
            int index = 0;
            // Files named Play or Play.exe sort last and OrderBy keeps the order of the others, so
            // an interruption leaves those two at the old version.
            foreach (var operation in journal.Operations.OrderBy(o => o.Path is "Play" or "Play.exe" ? 1 : 0))
            {
                var destination = InstallManifest.SafePath(journal.Request.InstallationRoot, operation.Path);
                if (operation.HasReplacement) Replace(InstallManifest.SafePath(Path.Combine(journal.Work, "new"), operation.Path), destination);
                else if (File.Exists(destination)) File.Delete(destination);
                // The checkpoint gets the index of the operation just finished; on osx-arm64 it is
                // called once with 0.
                checkpoint?.Invoke(index++);
            }
        }
        Save("Applied");
    }


    public void Rollback()
    {
        // A finished transaction is left alone, so a repeated Rollback does nothing.
        if (journal.Phase is "Committed" or "RolledBack") return;
        if (journal.Rid == "osx-arm64")
        {
            // The folders are exchanged back only if the installed manifest reports the new
            // version, meaning the exchange in Apply took effect.
            if (InstallManifest.Read(journal.Request.InstallationRoot).Version == journal.Request.Version)
                MacAppSwap.Exchange(journal.Request.InstallationRoot, Path.Combine(journal.Work, "new"));
        }
        else foreach (var operation in journal.Operations)
        {
            var destination = InstallManifest.SafePath(journal.Request.InstallationRoot, operation.Path);
            // Files that existed are restored from the backup, and files the update added are
            // deleted.
            if (operation.Existed) Replace(InstallManifest.SafePath(Path.Combine(journal.Work, "backup"), operation.Path), destination);
            else if (File.Exists(destination)) File.Delete(destination);
        }
        Save("RolledBack");
        Cleanup();
    }

    public void Commit()
    {
        Save("Committed");
        Cleanup();
    }

    public static UpdateTransaction Load(string path, string expectedRoot)
    {
        var value = JsonSerializer.Deserialize<Journal>(File.ReadAllText(path)) ?? throw new InvalidDataException("Invalid recovery journal.");
        // The journal must name the expected root, a work folder beside it named after the nonce,
        // and its own location under the transaction directory.
        if (Path.GetFullPath(value.Request.InstallationRoot) != Path.GetFullPath(expectedRoot)
            || value.Work != Path.Combine(Path.GetDirectoryName(expectedRoot)!, ".chronicles-update-" + value.Request.Nonce)
            || Path.GetFullPath(path) != Path.Combine(value.Request.TransactionDirectory, "journal.json")
            || !Guid.TryParseExact(value.Request.Nonce, "N", out _)) throw new InvalidDataException("Recovery journal has unexpected paths.");
        return new UpdateTransaction(value);
    }

    /// <summary>
    /// Errors from deleting the work folder are swallowed, so they never fail a Commit or Rollback
    /// that has already been saved.
    /// </summary>
    private void Cleanup()
    {
        try { if (Directory.Exists(journal.Work)) Directory.Delete(journal.Work, true); }
        catch (IOException) { }
        catch (UnauthorizedAccessException) { }
    }

    private static void Replace(string source, string destination)
    {
        Directory.CreateDirectory(Path.GetDirectoryName(destination)!);
        // Copying to a unique sibling and then moving it over the destination means the
        // destination is replaced in one step. The finally block removes the temporary file if the
        // copy or move failed.
        string temporary = destination + ".update-" + Guid.NewGuid().ToString("N");
        try
        {
            File.Copy(source, temporary);
            if (!OperatingSystem.IsWindows()) File.SetUnixFileMode(temporary, File.GetUnixFileMode(source));
            File.Move(temporary, destination, true);
        }
        finally { if (File.Exists(temporary)) File.Delete(temporary); }
    }

    /// <summary>
    /// A separator is required after the root, so "/a/app" is inside "/a/app" but "/a/application"
    /// is not. The comparison ignores case only on Windows.
    /// </summary>
    private static bool Inside(string path, string root) => path.Equals(root, OperatingSystem.IsWindows() ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal)
        || path.StartsWith(root + Path.DirectorySeparatorChar, OperatingSystem.IsWindows() ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal);

    private static void CopyTree(string from, string to)
    {
        Directory.CreateDirectory(to);
        foreach (var file in Directory.EnumerateFiles(from, "*", SearchOption.AllDirectories))
        {
            // Paths are normalized to forward slashes so that SafePath receives the same form used
            // in the manifests.
            var relative = Path.GetRelativePath(from, file).Replace('\\', '/');
            var source = InstallManifest.SafePath(from, relative);
            var target = InstallManifest.SafePath(to, relative);
            Directory.CreateDirectory(Path.GetDirectoryName(target)!);
            File.Copy(source, target);
            if (!OperatingSystem.IsWindows()) File.SetUnixFileMode(target, File.GetUnixFileMode(source));
        }
    }

    /// <summary>
    /// Path is relative to the installation root.
    /// </summary>
    public sealed record Operation(string Path, bool Existed, bool HasReplacement);
    /// <summary>
    /// OldVersion and Rid come from the manifest that was installed when Prepare ran.
    /// </summary>
    public sealed record Journal(UpdateRequest Request, string Work, string OldVersion, string Rid, List<Operation> Operations, string Phase);
}
