// Stand-in for the release service (see ReleaseServer.cs): serves the archives in FOLDER on
// http://127.0.0.1:PORT until stopped. Start the launcher with
// CHRONICLES_RELEASE_SERVICE=http://127.0.0.1:PORT to have it check here.
using ReleaseService;

if (args.Length != 2 || !Directory.Exists(args[0]) || !int.TryParse(args[1], out var port))
{
    Console.Error.WriteLine("usage: ReleaseService FOLDER PORT");
    return 2;
}
using var server = new ReleaseServer(args[0], port);
Console.WriteLine($"Serving releases from {Path.GetFullPath(args[0])} on http://127.0.0.1:{port}");
await Task.Delay(Timeout.Infinite);
return 0;
