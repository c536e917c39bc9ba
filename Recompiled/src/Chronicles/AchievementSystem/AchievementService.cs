/*
 * Tracks which achievements a player has earned and whether the current run may earn more, passing
 * unlocks to an AchievementStore that saves them. Definitions are checked once at construction and
 * kept by id. A run's eligibility is set by BeginRun and revoked by cheats, ResetSession or
 * Dispose. CompleteVerifiedObjective records an unlock only while the run is eligible, then queues
 * the definition so a caller can drain it through TryDequeueNotification. Snapshot joins the
 * definitions with stored unlock times under one lock.
 */
namespace Chronicles.AchievementSystem;

public sealed record AchievementView(
    AchievementDefinition Definition,
    DateTimeOffset? UnlockedAt);

public sealed record AchievementSnapshot(
    IReadOnlyList<AchievementView> Entries,
    bool IsEligible,
    string? Error)
{
    public int EarnedCount => Entries.Count(x => x.UnlockedAt is not null);
    /// <summary>
    /// Only entries with an unlock time count; for example, unlocked entries worth 10 and 25 points
    /// give EarnedPoints 35.
    /// </summary>
    public int EarnedPoints => Entries.Where(x => x.UnlockedAt is not null)
        .Sum(x => x.Definition.Points);
}

public sealed class AchievementService : IDisposable
{
    private readonly AchievementStore _store;
    private readonly object _gate = new();
    private readonly Dictionary<string, AchievementDefinition> _definitions;
    private readonly Queue<AchievementDefinition> _notifications = new();
    private readonly RunEligibility _eligibility = new();
    private bool _cheatsEnabled;
    private bool _disposed;

    public AchievementService(
        string directory,
        IEnumerable<AchievementDefinition> definitions)
    {
        _definitions = new(StringComparer.Ordinal);
        foreach (var definition in definitions)
        {
            // Any null definition, blank or over-128-character id, duplicate id, blank text or
            // non-positive points rejects the whole set. Ids match ordinally, so "A1" and "a1" are
            // distinct.
            if (definition is null
                || string.IsNullOrWhiteSpace(definition.Id)
                || definition.Id.Length > 128
                || string.IsNullOrWhiteSpace(definition.Title)
                || string.IsNullOrWhiteSpace(definition.Description)
                || definition.Points <= 0
                || !_definitions.TryAdd(definition.Id, definition))
            {
                throw new ArgumentException(
                    "Invalid or duplicate achievement definition.",
                    nameof(definitions));
            }
        }

        // The store is created only after validation, so a bad definition list never takes the
        // store's lock file.
        _store = new(directory);
    }

    public AchievementSnapshot Snapshot
    {
        get
        {
            lock (_gate)
            {
                var unlocked = _store.Snapshot.ToDictionary(
                    x => x.Id,
                    x => x.UnlockedAt,
                    StringComparer.Ordinal);
                // Every definition appears once, with a null time when the store has no unlock for
                // it; stored unlocks whose id has no definition are left out, and a disposed
                // service reports ineligible.
                return new(
                    Array.AsReadOnly(_definitions.Values.Select(x => new AchievementView(
                        x,
                        unlocked.TryGetValue(x.Id, out var time) ? time : null)).ToArray()),
                    !_disposed && _eligibility.IsEligible,
                    _store.Error);
            }
        }
    }

    public void SetCheatsEnabled(bool enabled)
    {
        lock (_gate)
        {
            _cheatsEnabled = enabled;
            // Enabling revokes the current run at once; disabling does not restore it, because
            // eligibility only comes back at the next BeginRun.
            if (enabled)
            {
                _eligibility.CheatActivated();
            }
        }
    }

    public void BeginRun(bool isDemo)
    {
        lock (_gate)
        {
            if (_disposed)
                return;
            // A run started with cheats on or in demo mode is ineligible from its start; for
            // example, SetCheatsEnabled(true) followed by BeginRun(false) passes true and leaves
            // the run ineligible.
            _eligibility.BeginRun(_cheatsEnabled || isDemo);
        }
    }

    public void ResetSession()
    {
        lock (_gate)
        {
            _eligibility.Reset();
            _notifications.Clear();
        }
    }

    public bool CompleteVerifiedObjective(string id, DateTimeOffset timestamp)
    {
        lock (_gate)
        {
            // Returns false for an ineligible run, an unknown id, an id already unlocked, or a
            // store that refuses the unlock because it is read-only or disposed, so a notification
            // is queued only for a first unlock.
            if (_disposed || !_eligibility.IsEligible
                || !_definitions.TryGetValue(id, out var definition)
                || !_store.Unlock(id, timestamp))
            {
                return false;
            }

            _notifications.Enqueue(definition);
            return true;
        }
    }

    public bool TryDequeueNotification(
        out AchievementDefinition definition)
    {
        lock (_gate) return _notifications.TryDequeue(out definition!);
    }

    public Task FlushAsync() => _store.FlushAsync();

    public Task RetrySaveAsync() => _store.RetrySaveAsync();

    public void Dispose()
    {
        lock (_gate)
        {
            if (_disposed)
                return;
            _disposed = true;
            _eligibility.Reset();
            _notifications.Clear();
        }
        // This is called outside the lock because the store blocks until its queued save finishes,
        // so Snapshot and other callers are not held on _gate meanwhile.
        _store.Dispose();
    }
}

public sealed class RunEligibility
{
    /// <summary>
    /// Holds 1 for an eligible run and 0 otherwise, written with Interlocked and read with
    /// Volatile. It starts at 0, so no run is eligible before the first BeginRun.
    /// </summary>
    private int _eligible;

    public bool IsEligible => Volatile.Read(ref _eligible) == 1;

    public void BeginRun(bool cheatsEnabled) => Interlocked.Exchange(ref _eligible, cheatsEnabled ? 0 : 1);
    public void CheatActivated() => Interlocked.Exchange(ref _eligible, 0);
    public void Reset() => Interlocked.Exchange(ref _eligible, 0);
}
