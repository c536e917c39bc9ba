/*
 * Tests the launcher's disc selection, game runs, memory-card import and the refusal of bad input,
 * each against a temporary folder of its own. Disc tests build a cue sheet and its track file in
 * that folder. The game-run test replaces the game with a shell script so the argument list,
 * environment and exit code can be checked. xUnit builds a new instance per test, so no test sees
 * another's files.
 */
using ChroniclesLauncher;
using Xunit;

namespace Chronicles.Tests;

public sealed class LauncherTests : IDisposable
{
    readonly string folder = Directory.CreateTempSubdirectory("launcher-tests-").FullName;

    /// <summary>
    /// The recursive delete also removes the data subfolders and logs the tests create inside the
    /// folder.
    /// </summary>
    public void Dispose() => Directory.Delete(folder, true);

    // A cue sheet with its track file beside it; the name has spaces, as real dumps do.
    string WriteDisc()
    {
        File.WriteAllBytes(Path.Combine(folder, "My Disc (Track 1).bin"), new byte[2352]);
        var cue = Path.Combine(folder, "My Disc.cue");
        // The cue names its track by a bare file name, so validation must look for it beside the
        // cue; DiscIsRefused expects a missing track to be reported by that name.
        File.WriteAllText(cue, "FILE \"My Disc (Track 1).bin\" BINARY\n  TRACK 01 MODE2/2352\n    INDEX 01 00:00:00\n");
        return cue;
    }

    [Fact]
    public void ChosenDiscIsValidatedSavedAndRestored()
    {
        var data = Path.Combine(folder, "data");
        var cue = WriteDisc();
        // Nothing has been saved yet, and the data folder does not exist at this point.
        Assert.Null(LauncherStorage.LoadSelectedPath(data));

        // The padded path expects Validate to trim it, because the path it returns is later
        // compared with the unpadded cue path.
        var validation = DiscSelection.Validate($"  {cue} ");
        Assert.True(validation.IsValid, validation.Error);
        // The data folder still does not exist here, so the save has to cope with creating it.
        LauncherStorage.SaveSelectedPath(data, validation.Path!);

        Assert.Equal(cue, LauncherStorage.LoadSelectedPath(data));
    }

    /// <summary>
    /// The attribute only informs the platform analyzer about the Unix-only SetUnixFileMode call;
    /// it does not skip the test on Windows.
    /// </summary>
    [Fact, System.Runtime.Versioning.UnsupportedOSPlatform("windows")]
    public async Task PlayRunsTheValidationThenTheGameIntoTheirLogs()
    {
        // A shell script stands in for the game: it echoes its arguments and data folder, passes
        // validation, and the game run stops with code 3.
        var game = Path.Combine(folder, "CastlevaniaChronicles");
        // Arguments go to standard output one per line and the data folder to standard error; with
        // --validate the script exits 0 at once, otherwise it sleeps 0.3 s so the task below is
        // still running, then exits 3.
        File.WriteAllText(game, "#!/bin/sh\nprintf 'arg %s\\n' \"$@\"\necho \"data $CHRONICLES_DATA_DIR\" >&2\n[ \"$1\" = --validate ] && exit 0\nsleep 0.3\nexit 3\n");
        File.SetUnixFileMode(game, UnixFileMode.UserRead | UnixFileMode.UserWrite | UnixFileMode.UserExecute);
        var disc = WriteDisc();
        var data = Path.Combine(folder, "data");
        var runLog = Path.Combine(data, "run.log");
        Directory.CreateDirectory(data);
        // The stale text must be gone after the run, so the asserted lines show the log is
        // replaced, not appended to.
        File.WriteAllText(runLog, "previous run");

        var validation = await GameSession.RunAsync(GameLaunch.CreateValidationStartInfo(game, disc, data), Path.Combine(data, "validate.log"));
        Assert.Equal(0, validation);
        // Output and error arrive through separate pipes, so only the set of lines is fixed.
        Assert.Equal(["arg --validate", $"arg {disc}", $"data {data}"], File.ReadAllLines(Path.Combine(data, "validate.log")).Order(StringComparer.Ordinal));

        var run = GameSession.RunAsync(GameLaunch.CreateStartInfo(game, disc, data), runLog);
        // The render thread gets the task back while the game still runs.
        Assert.False(run.IsCompleted);
        Assert.Equal(3, await run);
        // A normal run passes only the disc path, without --validate.
        Assert.Equal([$"arg {disc}", $"data {data}"], File.ReadAllLines(runLog).Order(StringComparer.Ordinal));
    }

    [Fact]
    public void ImportedCardReplacesSlotOneAndKeepsTheOldOne()
    {
        var source = Path.Combine(folder, "import.mcr");
        // A 128 KiB image that starts with "MC"; setting the last byte lets the comparison catch a
        // truncated copy.
        var image = new byte[128 * 1024];
        image[0] = (byte)'M';
        image[1] = (byte)'C';
        image[^1] = 7;
        File.WriteAllBytes(source, image);
        var card = Path.Combine(folder, "data", "carda.sav");
        Directory.CreateDirectory(Path.GetDirectoryName(card)!);
        File.WriteAllText(card, "old card");

        // Import is expected to overwrite the card and keep its previous contents in a ".bak" file
        // beside it.
        MemoryCardStorage.Import(source, card);

        Assert.Equal(image, File.ReadAllBytes(card));
        var backup = card + ".bak";
        Assert.Equal("old card", File.ReadAllText(backup));
    }

    /// <summary>
    /// The cases are: a blank path, a cue that was never written, a file with no cue contents, and
    /// two cues whose track is absent. The last one shows the keyword is read without regard to
    /// case and an unquoted name keeps its spaces.
    /// </summary>
    [Theory]
    [InlineData(null, null, "Choose your disc image")]
    [InlineData("game.cue", null, "not found")]
    [InlineData("game.iso", "CD001", "not a disc image")]
    [InlineData("game.cue", "FILE \"game.bin\" BINARY", "track file is missing: game.bin")]
    [InlineData("game.cue", "file game track 1.bin binary", "track file is missing: game track 1.bin")]
    public void DiscIsRefused(string? name, string? contents, string message)
    {
        // A null name gives a path that is only blanks, not an empty string.
        var path = name is null ? "  " : Path.Combine(folder, name);
        if (contents is not null)
            File.WriteAllText(path, contents);

        var validation = DiscSelection.Validate(path);

        Assert.False(validation.IsValid);
        Assert.Contains(message, validation.Error);
    }

    /// <summary>
    /// Each case breaks one condition the import test meets: one byte short of 128 KiB with the
    /// right start, or full size with the wrong start.
    /// </summary>
    [Theory]
    [InlineData(128 * 1024 - 1, "MC")]
    [InlineData(128 * 1024, "XX")]
    public void CardThatIsNoCardImageIsRefused(int size, string start)
    {
        var source = Path.Combine(folder, "not-a-card.sav");
        var bytes = new byte[size];
        bytes[0] = (byte)start[0];
        bytes[1] = (byte)start[1];
        File.WriteAllBytes(source, bytes);
        var card = Path.Combine(folder, "carda.sav");
        File.WriteAllText(card, "old card");

        Assert.Throws<InvalidDataException>(() => MemoryCardStorage.Import(source, card));
        // A refused import must leave the existing card untouched.
        Assert.Equal("old card", File.ReadAllText(card));
    }
}
