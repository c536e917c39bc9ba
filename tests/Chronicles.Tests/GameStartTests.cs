/*
 * Runs the built game assembly as a separate dotnet process, the way the launcher does, with
 * CHRONICLES_DATA_DIR pointed at a temporary folder, and checks its exit code and combined console
 * output. MakeDisc writes a small cue/bin pair, with or without an ISO 9660 volume descriptor,
 * which the tests pass either to --validate or as the disc to run. The last test passes no disc at
 * all and expects the usage text.
 */
using Xunit;
using System.Diagnostics;
using System.Text;

namespace Chronicles.Tests;

public class GameStartTests
{
    // The built game program, run as the launcher runs it, with its output.
    static (int Code, string Output) RunGame(string data, params string[] args)
    {
        var start = new ProcessStartInfo("dotnet") { RedirectStandardOutput = true, RedirectStandardError = true };
        start.ArgumentList.Add(typeof(Recompiled.Entry).Assembly.Location);
        foreach (var arg in args) start.ArgumentList.Add(arg);
        start.Environment["CHRONICLES_DATA_DIR"] = data;
        using var game = Process.Start(start)!;
        // Standard error is read in the background while standard output is drained here, so
        // neither pipe can fill up and stall the child process.
        var error = game.StandardError.ReadToEndAsync();
        var output = game.StandardOutput.ReadToEnd();
        // A run that takes longer than 60 seconds fails the test instead of waiting forever.
        Assert.True(game.WaitForExit(60_000));
        return (game.ExitCode, output + error.Result);
    }

    // A .cue/.bin pair with one MODE2/2352 data track of 32 sectors; with a volume, sector 16 holds
    // a primary volume descriptor (type 1, "CD001") after the 24 bytes of sync, header and subheader.
    static string MakeDisc(string folder, bool withVolume)
    {
        // 32 sectors of 2352 bytes each; the descriptor type byte lands at 16 × 2352 + 24 = 37656.
        var bin = new byte[32 * 2352];
        if (withVolume)
        {
            bin[16 * 2352 + 24] = 1;
            Encoding.ASCII.GetBytes("CD001").CopyTo(bin, 16 * 2352 + 25);
        }
        File.WriteAllBytes(Path.Combine(folder, "My Game.bin"), bin);
        var cue = Path.Combine(folder, "My Game.cue");
        // The cue names the bin by file name only, so the two must sit in the same folder.
        File.WriteAllText(cue, "FILE \"My Game.bin\" BINARY\n  TRACK 01 MODE2/2352\n    INDEX 01 00:00:00\n");
        return cue;
    }

    [Fact]
    public void ValidationOpensAnIsoDiscAndRefusesABlankOne()
    {
        var folder = Directory.CreateTempSubdirectory().FullName;
        // Each disc gets its own subfolder, since both are written as "My Game.cue" and "My
        // Game.bin".
        var good = RunGame(folder, "--validate", MakeDisc(Directory.CreateDirectory(Path.Combine(folder, "good")).FullName, true));
        var blank = RunGame(folder, "--validate", MakeDisc(Directory.CreateDirectory(Path.Combine(folder, "blank")).FullName, false));

        Assert.Equal(0, good.Code);
        Assert.Equal(1, blank.Code);
        Assert.Contains("holds no ISO 9660 volume", blank.Output);
    }

    [Fact]
    public void RunPreparesTheGameThenSaysTheMainExecutableIsMissing()
    {
        var folder = Directory.CreateTempSubdirectory().FullName;
        var (code, output) = RunGame(folder, MakeDisc(folder, true));

        Assert.Equal(1, code);
        Assert.Contains($"data folder: {folder}", output);
        var tables = typeof(Recompiled.Entry).Assembly.GetTypes()
            .Count(type => typeof(RecompOne.Runtime.Dispatch.IOverlay).IsAssignableFrom(type) && type is { IsClass: true, IsAbstract: false });
        Assert.True(tables > 0);
        Assert.Contains($"[Start] {tables} overlay tables registered.", output);
        Assert.Matches(@"\[Warmup\] Prepared [1-9]\d* game methods", output);
        Assert.Contains("[Diagnostics] ", output);
        Assert.Contains("nothing to hand over to", output);
    }

    [Theory]
    [InlineData("")] // no argument
    [InlineData("--play")]
    public void WithoutADiscItSaysHowToCallIt(string arg)
    {
        // An empty string stands for no arguments at all; both cases must exit with 2 and print
        // the usage line.
        var (code, output) = RunGame(Path.GetTempPath(), arg == "" ? [] : [arg]);
        Assert.Equal(2, code);
        Assert.Contains("Usage: CastlevaniaChronicles <disc.cue|disc.chd>", output);
    }
}
