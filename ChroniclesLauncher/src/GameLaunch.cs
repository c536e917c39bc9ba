using System.Diagnostics;

namespace ChroniclesLauncher;

/// <summary>The two runs of the game: the disc check, then the game itself.</summary>
public static class GameLaunch
{
    // CastlevaniaChronicles --validate <disc> exits with 0 when the disc opens.
    public static ProcessStartInfo CreateValidationStartInfo(string game, string disc, string data)
    {
        var start = Create(game, data);
        start.ArgumentList.Add("--validate");
        start.ArgumentList.Add(disc);
        return start;
    }

    // CastlevaniaChronicles <disc> plays the game.
    public static ProcessStartInfo CreateStartInfo(string game, string disc, string data)
    {
        var start = Create(game, data);
        start.ArgumentList.Add(disc);
        return start;
    }

    // The game finds the data folder through the same variable the update helper sets, and its
    // output is redirected so GameSession can write it to a log. Arguments go in one by one, so
    // paths with spaces need no quoting.
    static ProcessStartInfo Create(string game, string data)
    {
        var start = new ProcessStartInfo(game)
        {
            UseShellExecute = false,
            RedirectStandardOutput = true,
            RedirectStandardError = true
        };
        start.Environment["CHRONICLES_DATA_DIR"] = data;
        return start;
    }
}
