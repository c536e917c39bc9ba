/*
 * Saves unlocked achievements as a versioned JSON document in the given directory and holds an
 * exclusive .lock file for the store's lifetime. The constructor loads the main file, or its .bak
 * copy when the main file is missing; if loading fails, the store becomes read-only for the
 * session. Each Unlock adds an entry to an in-memory dictionary and queues a save that runs after
 * the previous one, so writes land in order. FlushAsync and RetrySaveAsync return the newest
 * pending save, and Dispose waits for it before releasing the lock file.
 */
using System.Text.Json;

namespace Chronicles.AchievementSystem;

public sealed record AchievementUnlock(string Id, DateTimeOffset UnlockedAt);

public sealed class AchievementStore : IDisposable
{
    private readonly object _gate = new();
    private readonly Dictionary<string, AchievementUnlock> _unlocks = new(StringComparer.Ordinal);
    private readonly string _path;
    private FileStream? _lease;
    private Task _pending = Task.CompletedTask;
    private string? _error;
    private bool _readOnly;
    private bool _disposed;

    public string? Error { get { lock (_gate) return _error; } }

    public IReadOnlyList<AchievementUnlock> Snapshot
    {
        get
        {
            lock (_gate)
            {
                // Entries are sorted ordinally by id, so callers get a stable order whatever the
                // dictionary's order.
                return Array.AsReadOnly(_unlocks.Values
                    .OrderBy(x => x.Id, StringComparer.Ordinal)
                    .ToArray());
            }
        }
    }

    public AchievementStore(string directory)
    {
        _path = Path.Combine(directory, "achievements.json");
        try
        {
            Directory.CreateDirectory(directory);
            // FileShare.None makes a second store on the same directory fail here with an
            // IOException, which the catch turns into read-only mode with _lease still null.
            _lease = new(_path + ".lock", FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None);
            if (File.Exists(_path))
            {
                Load(_path);
            }
            else if (File.Exists(_path + ".bak"))
            {
                Load(_path + ".bak");
            }
        }
        catch (Exception error) when (IsStorageError(error))
        {
            // Read-only mode blocks Unlock and RetrySaveAsync, so a file that failed to load is
            // never overwritten by a new document.
            _readOnly = true;
            _error = "Achievement progress could not be loaded. Existing files have been preserved.";
            Console.Error.WriteLine($"[Achievements] Load failed: {error.Message}");
            // The backup fallback needs the lease; a store that never got the lock file loads
            // nothing.
            if (_lease is not null && File.Exists(_path + ".bak"))
            {
                try { Load(_path + ".bak"); }
                catch (Exception backupError) when (IsStorageError(backupError))
                {
                    Console.Error.WriteLine($"[Achievements] Backup load failed: {backupError.Message}");
                }
            }
        }
    }

    private static bool IsStorageError(Exception error) =>
        error is IOException or UnauthorizedAccessException
            or JsonException or NotSupportedException
            or InvalidDataException;

    private void Load(string path)
    {
        var info = new FileInfo(path);
        // 1048576 bytes is 1 MiB; larger files are rejected before they are read.
        if (info.Length > 1048576L)
            throw new InvalidDataException("Achievement save exceeds the size limit.");
        var document = JsonSerializer.Deserialize<Document>(File.ReadAllText(path));
        // Only Version 1 with a non-null Unlocks array is accepted.
        if (document is not { Version: 1, Unlocks: not null })
        {
            throw new InvalidDataException("Unsupported achievement save format.");
        }

        var loaded = new Dictionary<string, AchievementUnlock>(StringComparer.Ordinal);
        foreach (var unlock in document.Unlocks)
        {
            // One bad or duplicate entry rejects the whole file. Entries collect in a local
            // dictionary first, so _unlocks is unchanged when Load throws.
            if (unlock is null || !ValidId(unlock.Id)
                || unlock.UnlockedAt == default
                || !loaded.TryAdd(unlock.Id, unlock))
            {
                throw new InvalidDataException("Invalid achievement progress.");
            }
        }

        foreach (var record in loaded)
            _unlocks.Add(record.Key, record.Value);
    }

    private static bool ValidId(string id)
        => !string.IsNullOrWhiteSpace(id)
            && id.Length <= 128;

    public bool Unlock(string id, DateTimeOffset unlockedAt)
    {
        lock (_gate)
        {
            // Duplicates are refused, so an id keeps its first unlock time.
            if (_disposed || _readOnly || !ValidId(id) || unlockedAt == default || _unlocks.ContainsKey(id))
                return false;
            _unlocks.Add(id, new(id, unlockedAt));
            QueueSave();
            return true;
        }
    }

    private void QueueSave()
    {
        // The document is copied while the caller holds _gate, so the background save works on a
        // fixed state.
        var document = new Document(1, [.. _unlocks.Values]);
        var previous = _pending;
        _pending = Task.Run(async () =>
        {
            // Waiting on the previous task keeps saves in queue order, so an older document cannot
            // replace a newer one.
            await previous.ConfigureAwait(false);
            Save(document);
        });
    }

    public Task RetrySaveAsync()
    {
        lock (_gate)
        {
            if (!_disposed && !_readOnly)
            {
                // This queues a fresh save of the current state, which clears Error if it
                // succeeds.
                QueueSave();
            }
            return _pending;
        }
    }

    private void Save(Document document)
    {
        // A unique temp name opened with CreateNew keeps each save from clashing with another
        // save's temp file.
        var temp = _path + "." + Guid.NewGuid().ToString("N") + ".tmp";
        try
        {
            var bytes = JsonSerializer.SerializeToUtf8Bytes(document);

            using (var stream = new FileStream(temp, FileMode.CreateNew, FileAccess.Write, FileShare.None))
            {
                stream.Write(bytes);
                // Flush(true) pushes the bytes to disk before the move replaces the main file.
                stream.Flush(true);
            }

            // The current file becomes .bak before it is replaced; that copy is the one the
            // constructor falls back to.
            if (File.Exists(_path))
                File.Copy(_path, _path + ".bak", overwrite: true);
            File.Move(temp, _path, overwrite: true);
            // A successful save clears any earlier save error, for example after a RetrySaveAsync.
            lock (_gate) _error = null;
        }
        catch (Exception error) when (IsStorageError(error))
        {
            // Game progression remains available for this session
            lock (_gate) _error = "Achievement progress could not be saved.";
            Console.Error.WriteLine($"[Achievements] Save failed: {error.Message}");
        }
        finally
        {
            try
            {
                // After a successful move the temp file no longer exists and File.Delete does
                // nothing; after a failure it removes the partial file.
                File.Delete(temp);
            }
            catch (Exception cleanupError) when (IsStorageError(cleanupError))
            {
                Console.Error.WriteLine($"[Achievements] Temporary file cleanup failed: {cleanupError.Message}");
            }
        }
    }

    public Task FlushAsync()
    {
        lock (_gate) return _pending;
    }

    public void Dispose()
    {
        Task pending;
        lock (_gate)
        {
            if (_disposed)
                return;
            _disposed = true;
            pending = _pending;
        }
        // This blocks until queued saves finish before the lock file is released, while Unlock
        // refuses new work once _disposed is set.
        pending.GetAwaiter().GetResult();
        _lease?.Dispose();
    }

    private sealed record Document(int Version, AchievementUnlock[] Unlocks);
}
