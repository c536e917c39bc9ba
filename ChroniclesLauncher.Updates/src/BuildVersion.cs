/*
 * Reports the running launcher's three-part version and a runtime identifier for the platforms
 * that get automatic updates.
 */
using System.Reflection;
using System.Runtime.InteropServices;

namespace ChroniclesLauncher.Updates;

/// <summary>The launcher version embedded in this generated build.</summary>
public static class BuildVersion
{
    public static Version Current => new(typeof(BuildVersion).Assembly.GetName().Version!.ToString(3));
    public static string Rid
    {
        get
        {
            if (OperatingSystem.IsWindows() && RuntimeInformation.ProcessArchitecture == Architecture.X64) return "win-x64";
            if (OperatingSystem.IsMacOS() && RuntimeInformation.ProcessArchitecture == Architecture.Arm64) return "osx-arm64";
            if (OperatingSystem.IsLinux() && RuntimeInformation.ProcessArchitecture == Architecture.X64) return "linux-x64";
            // Any other OS and architecture pairing, such as Windows on Arm64, lands here.
            throw new PlatformNotSupportedException("Automatic updates are unavailable for this architecture.");
        }
    }
}
