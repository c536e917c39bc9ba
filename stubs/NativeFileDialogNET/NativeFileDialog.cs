// Stand-in for NativeFileDialogNET (not served): a file-open dialog shown by Debian's
// `zenity --file-selection`, with the dialog's filters and starting folder.
using System.Diagnostics;

namespace NativeFileDialogNET;

public enum DialogResult
{
    Error,
    Okay,
    Cancel
}

public sealed class NativeFileDialog : IDisposable
{
    private readonly List<string> filters = [];

    /// <summary>The dialog picks one existing file (the only kind zenity is asked for).</summary>
    public NativeFileDialog SelectFile() => this;

    /// <summary>Adds a filter named <paramref name="name"/> for comma-separated extensions, such as "cue,chd".</summary>
    public NativeFileDialog AddFilter(string name, string extensions)
    {
        filters.Add($"{name} | {string.Join(' ', extensions.Split(',', StringSplitOptions.TrimEntries | StringSplitOptions.RemoveEmptyEntries).Select(extension => "*." + extension))}");
        return this;
    }

    /// <summary>Shows the dialog, in <paramref name="defaultPath"/>'s folder when given. Zenity's exit code 0 is Okay with the chosen path, 1 is Cancel, anything else Error.</summary>
    public DialogResult Open(out string? path, string? defaultPath = null)
    {
        path = null;
        var start = new ProcessStartInfo("zenity") { RedirectStandardOutput = true, UseShellExecute = false };
        start.ArgumentList.Add("--file-selection");
        foreach (var filter in filters)
            start.ArgumentList.Add("--file-filter=" + filter);
        // A trailing separator makes zenity open the folder itself rather than select a file in it.
        if (!string.IsNullOrEmpty(defaultPath))
            start.ArgumentList.Add("--filename=" + Path.TrimEndingDirectorySeparator(defaultPath) + Path.DirectorySeparatorChar);
        using var zenity = Process.Start(start)!;
        var output = zenity.StandardOutput.ReadToEnd();
        zenity.WaitForExit();
        switch (zenity.ExitCode)
        {
            case 0:
                path = output.TrimEnd('\n');
                return DialogResult.Okay;
            case 1:
                return DialogResult.Cancel;
            default:
                return DialogResult.Error;
        }
    }

    public void Dispose() { }
}
