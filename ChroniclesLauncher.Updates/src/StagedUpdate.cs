namespace ChroniclesLauncher.Updates;

/// <summary>A downloaded, verified and extracted release, ready for the update helper.</summary>
public sealed record StagedUpdate(string Root, UpdateRelease Release);
