/*
 * Samples game and process health for logging. The game thread calls BeforeVSync, which counts
 * calls, keeps the largest frame gap of at least 50 ms as a pending hitch, stores a memory
 * snapshot at most every 16 ms, and logs state changes at most every 250 ms. Start runs a
 * one-second timer that prints any pending hitch and prints CPU, memory and VSync-rate figures
 * every 5 seconds. The timer also exits the process with code 3 when ShouldStop judges a stall
 * with runaway memory. The two threads share _calls, _hitch and _latest through Interlocked and
 * Volatile calls.
 */
using System.Diagnostics;
using System.Runtime;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Chronicles;

public static class RunDiagnostics
{
    /// <summary>
    /// Monotonic clock started at type initialisation; every At value and gap uses this same
    /// millisecond base.
    /// </summary>
    static readonly Stopwatch Clock = Stopwatch.StartNew();
    static Snapshot? _latest;
    static Snapshot? _logged;
    /// <summary>
    /// _lastVSyncAt is -1 until the first call, so the first gap counts as 0.
    /// </summary>
    static long _calls, _lastVSyncAt = -1;
    /// <summary>
    /// Only the largest gap since the timer last swapped this field to null survives.
    /// </summary>
    static Hitch? _hitch;
    static TimeSpan _lastJit;
    static TimeSpan _lastGcPause;
    /// <summary>
    /// State byte read at the end of the previous call, so a hitch reports the state before the
    /// gap.
    /// </summary>
    static byte _previousState;
    static long _lastStateLog;
    /// <summary>
    /// Reentrancy flag (0 or 1) that makes an overlapping timer tick return at once.
    /// </summary>
    static int _sampling;

    public static Snapshot Capture(CpuContext cpu, IMemory m) =>
        new(Clock.ElapsedMilliseconds, m.ReadU8(0x80059286), m.ReadU8(0x800592c4),
            m.ReadU8(0x800592d0), m.ReadU8(0x8005a822), m.ReadU16(0x8005a820),
            m.ReadU8(0x80059292), (int)m.ReadU32(0x8005a80c), cpu.RA, Cheats.EnabledMask);

    /// <summary>
    /// Stage is printed one-based, so a stored 0 shows as stage=1.
    /// </summary>
    public static string Describe(Snapshot s) =>
        $"state={s.State} stage={s.Stage + 1} room={s.Room} hp={s.Health} playerFlags={s.PlayerFlags:X4} lives={s.Lives} yFixed={s.PlayerY} RA={s.ReturnAddress:X8} cheats={s.Cheats}";

    public static void BeforeVSync(CpuContext cpu, IMemory memory)
    {
        Interlocked.Increment(ref _calls);
        long now = Clock.ElapsedMilliseconds;
        // Both values are cumulative: JIT time for this thread and GC pause for the process. The
        // deltas from the previous call are charged to the gap.
        TimeSpan jit = JitInfo.GetCompilationTime(true); TimeSpan gcPause = GC.GetTotalPauseDuration();
        long gap = _lastVSyncAt < 0 ? 0 : now - _lastVSyncAt;
        // Example: calls at 1000 ms and 1070 ms give a gap of 70, which is recorded if it beats
        // the pending hitch.
        if (gap >= 50)
        {
            var largest = Volatile.Read(ref _hitch);
            if (largest == null || gap > largest.GapMs)
                Volatile.Write(ref _hitch, new(now, gap, _previousState, Capture(cpu, memory),
                    Math.Max(0, (jit - _lastJit).TotalMilliseconds), Math.Max(0, (gcPause - _lastGcPause).TotalMilliseconds)));
        }
        // Baselines move on every call, even without a hitch, so each delta covers one interval.
        _lastVSyncAt = now; _lastJit = jit; _lastGcPause = gcPause;
        _previousState = memory.ReadU8(0x80059286);
        var old = Volatile.Read(ref _latest);
        // Throttles snapshots to one per 16 ms. A throttled call also skips state logging.
        if (old != null && Clock.ElapsedMilliseconds - old.At < 16) return;
        var previous = _logged; var s = Capture(cpu, memory);
        Volatile.Write(ref _latest, s);
        // A change seen within 250 ms of the last log is not lost. _logged stays old, so the
        // change is logged later if it persists.
        if (s.At - _lastStateLog < 250) return;
        // The health test compares zero-ness only, so logging happens when health reaches or
        // leaves zero.
        if (previous == null || previous.State != s.State || previous.Stage != s.Stage || previous.Room != s.Room ||
            previous.Cheats != s.Cheats || previous.Health == 0 != (s.Health == 0))
        {
            _lastStateLog = s.At; _logged = s;
            Console.WriteLine($"[State] t={s.At}ms {Describe(s)}");
        }
    }

    /// <summary>
    /// Example: stalled 3000 ms at 1.5 GiB after growing 200 MiB since the previous tick returns
    /// true. Stalled 9 s at 3 GiB with no growth returns false.
    /// </summary>
    public static bool ShouldStop(long stalledMs, long privateBytes, long growthBytes) =>
        (stalledMs >= 2000 && privateBytes >= 1L << 30 && growthBytes >= 128L << 20) ||
        (stalledMs >= 10000 && privateBytes >= 2L << 30);

    public static IDisposable Start()
    {
        // Closure locals persist across ticks. lastPrivate starts at 0, so the first growth equals
        // the whole private size.
        long lastCalls = 0, lastTime = Clock.ElapsedMilliseconds, lastPrivate = 0, lastReport = lastTime;
        double lastCpu;
        using (var current = Process.GetCurrentProcess()) lastCpu = current.TotalProcessorTime.TotalMilliseconds;
        Console.WriteLine("[Diagnostics] CPU core%=100 means one full core; RAM in MiB; cheats mask: health=1 hearts=2 lives=4 invincible=8. VSync calls are not rendered FPS.");
        return new Timer(_ =>
        {
            if (Interlocked.Exchange(ref _sampling, 1) != 0) return;
            try
            {
                var hitch = Interlocked.Exchange(ref _hitch, null);
                if (hitch != null) Console.WriteLine(FormattableString.Invariant($"[VSyncGap] t={hitch.At}ms gapMs={hitch.GapMs} gameThreadJitMs={hitch.JitMs:F2} processGcPauseMs={hitch.GcPauseMs:F2} previousState={hitch.PreviousState} {Describe(hitch.Current)}"));
                using var process = Process.GetCurrentProcess();
                long now = Clock.ElapsedMilliseconds, calls = Interlocked.Read(ref _calls);
                double cpu = process.TotalProcessorTime.TotalMilliseconds, elapsed = Math.Max(1, now - lastTime);
                var latest = Volatile.Read(ref _latest); long privateBytes = process.PrivateMemorySize64;
                // Age is -1 without a snapshot, and stopping needs one. The age grows while
                // BeforeVSync stops storing snapshots.
                long age = latest == null ? -1 : now - latest.At; bool stop = latest != null && ShouldStop(age, privateBytes, privateBytes - lastPrivate); lastPrivate = privateBytes;
                // Hitches print every tick, but the full report waits 5 seconds unless the process
                // is stopping.
                if (!stop && now - lastReport < 5000) return;
                lastReport = now;
                // Rates cover the span since the last report. Example: 1500 ms of CPU over 5000 ms
                // gives cpuCore%=30.0.
                Console.WriteLine(FormattableString.Invariant($"[Performance] t={now}ms cpuCore%={(cpu-lastCpu)*100/elapsed:F1} ramMiB={process.WorkingSet64/1048576.0:F1} privateMiB={process.PrivateMemorySize64/1048576.0:F1} managedMiB={GC.GetTotalMemory(false)/1048576.0:F1} vsyncCalls/s={(calls-lastCalls)*1000.0/elapsed:F1} lastVSyncAgeMs={age}"));
                if (latest != null) Console.WriteLine("[Snapshot] " + Describe(latest));
                Console.WriteLine("[GpuWork] " + GpuWorkDiagnostics.Describe());
                Console.WriteLine("[Audio] " + RecompOne.Runtime.Runtime.AudioStatus);
                lastTime = now; lastCpu = cpu; lastCalls = calls;
                if (stop)
                {
                    Console.Error.WriteLine("[RunawayGuard] Game stopped: stalled progress with excessive memory use. Exit code 3. Please share run.log.");
                    Console.Out.Flush(); Console.Error.Flush();
                    // Output is flushed first so the final report reaches the log before exit.
                    Environment.Exit(3);
                }
            }
            catch (Exception ex) { Console.Error.WriteLine("[Diagnostics] sampler: " + ex.GetType().Name); }
            finally { Volatile.Write(ref _sampling, 0); }
        }, null, TimeSpan.FromSeconds(1), TimeSpan.FromSeconds(1));
    }

    public sealed record Snapshot(long At, byte State, byte Stage, byte Room, byte Health,
        ushort PlayerFlags, byte Lives, int PlayerY, uint ReturnAddress, int Cheats);
    sealed record Hitch(long At, long GapMs, byte PreviousState, Snapshot Current, double JitMs, double GcPauseMs);
}
