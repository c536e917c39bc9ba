using System.Diagnostics;

namespace ChroniclesLauncher;

/// <summary>Runs one game process and keeps its output in a log file.</summary>
public static class GameSession
{
    // Everything runs on the thread pool, so the render thread only polls the task. Standard
    // output and error go line by line into one log, which replaces the previous one; the task
    // completes with the exit code once the process has exited and its output is written.
    public static Task<int> RunAsync(ProcessStartInfo startInfo, string logPath) => Task.Run(async () =>
    {
        Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(logPath))!);
        // AutoFlush keeps the log readable while the game still runs.
        using var log = new StreamWriter(logPath, false) { AutoFlush = true };
        using var process = Process.Start(startInfo) ?? throw new InvalidOperationException("The game could not be started.");
        var gate = new object();
        DataReceivedEventHandler write = (_, line) =>
        {
            if (line.Data is not null)
                lock (gate) log.WriteLine(line.Data);
        };
        process.OutputDataReceived += write;
        process.ErrorDataReceived += write;
        process.BeginOutputReadLine();
        process.BeginErrorReadLine();
        // Also waits for both streams to reach their end.
        await process.WaitForExitAsync();
        return process.ExitCode;
    });
}
