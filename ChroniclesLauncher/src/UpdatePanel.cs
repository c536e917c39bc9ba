/*
 * Draws an update box in the lower right of the launcher only during the Downloading, Ready,
 * Installing or Failed phases. It shows the coordinator's message, a progress bar when the total
 * is known, a Later or Retry button depending on the phase, and a restart countdown.
 */
using System.Numerics;
using ChroniclesLauncher.Updates;
using ImGuiNET;

internal static class UpdatePanel
{
    public static void Draw(UpdateCoordinator updates, CancellationToken token)
    {
        var status = updates.Status;
        if (status.Phase is not (UpdatePhase.Downloading or UpdatePhase.Ready or UpdatePhase.Installing or UpdatePhase.Failed))
            return;

        ImGui.SetCursorPos(new Vector2(568, 408));
        ImGui.PushStyleColor(ImGuiCol.ChildBg, new Vector4(0.055f, 0.06f, 0.08f, 0.96f));
        ImGui.BeginChild("Updates", new Vector2(354, 138), true);
        ImGui.TextUnformatted(status.Phase == UpdatePhase.Failed ? "UPDATE UNAVAILABLE" : "UPDATE AVAILABLE");
        ImGui.PushTextWrapPos(320);
        ImGui.TextWrapped(status.Message);
        ImGui.PopTextWrapPos();
        // The bar appears only for a positive total, which rules out dividing by zero; 30 of 120
        // completed fills it to 0.25.
        if (status.Progress is { Total: > 0 } progress)
            ImGui.ProgressBar((float)progress.Completed / progress.Total!.Value, new Vector2(280, 8), "");
        if (status.Phase is UpdatePhase.Downloading or UpdatePhase.Ready && ImGui.SmallButton("Later"))
            updates.Defer();
        if (status.Phase == UpdatePhase.Failed && ImGui.SmallButton("Retry"))
            _ = updates.RetryAsync(token);
        if (updates.ReadySince is { } readySince)
            ImGui.TextWrapped($"Restarting in {Math.Max(0, 10 - (int)(DateTimeOffset.UtcNow - readySince).TotalSeconds)} seconds...");
        ImGui.EndChild();
        ImGui.PopStyleColor();
    }
}
