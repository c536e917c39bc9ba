using System.Diagnostics;
using System.Runtime.InteropServices;
using Xunit;

namespace Chronicles.Tests;

// Needs an X display in DISPLAY: the tests run inside `xvfb-run` (README, .ci/run).
public sealed class WindowTests
{
    [Fact]
    public void LauncherWindowOpensAndClosingItEndsWithZero()
    {
        // Play as built beside the tests, from its own output folder, with a fresh data folder and
        // the update check pointed at a closed loopback port.
        var folder = AppContext.BaseDirectory.Replace(Path.Combine("tests", "Chronicles.Tests"), "ChroniclesLauncher");
        var data = Directory.CreateTempSubdirectory("window-tests-").FullName;
        var start = new ProcessStartInfo(Path.Combine(folder, "Play")) { WorkingDirectory = folder };
        start.Environment["CHRONICLES_DATA_DIR"] = data;
        start.Environment["CHRONICLES_RELEASE_SERVICE"] = "http://127.0.0.1:9";
        using var play = Process.Start(start)!;
        try
        {
            using var search = Process.Start(new ProcessStartInfo("timeout", ["30", "xdotool", "search", "--sync", "--name", "Castlevania Chronicles"]) { RedirectStandardOutput = true })!;
            var window = ulong.Parse(search.StandardOutput.ReadLine() ?? throw new Xunit.Sdk.XunitException("The launcher window did not appear."));

            // The window manager's close button: WM_DELETE_WINDOW in a WM_PROTOCOLS client message.
            var display = XOpenDisplay(null);
            var message = new long[24];
            (message[0], message[4], message[5], message[6], message[7]) = (33, (long)window, XInternAtom(display, "WM_PROTOCOLS", false), 32, XInternAtom(display, "WM_DELETE_WINDOW", false));
            XSendEvent(display, window, false, 0, message);
            XCloseDisplay(display);

            Assert.True(play.WaitForExit(30_000), "The launcher did not end after its window was closed.");
            Assert.Equal(0, play.ExitCode);
        }
        finally
        {
            if (!play.HasExited) play.Kill();
            Directory.Delete(data, true);
        }
    }

    [DllImport("libX11.so.6")] static extern nint XOpenDisplay(string? name);
    [DllImport("libX11.so.6")] static extern long XInternAtom(nint display, string name, bool onlyIfExists);
    [DllImport("libX11.so.6")] static extern int XSendEvent(nint display, ulong window, bool propagate, long mask, long[] message);
    [DllImport("libX11.so.6")] static extern int XCloseDisplay(nint display);
}
