/*
 * Immutable records with value equality that describe an available release package and its
 * checksum, progress and status reports, and the paths, parent process and nonce of an update
 * request.
 */
using System;

namespace ChroniclesLauncher.Updates;

public sealed record UpdateRelease(Version Version, string Tag, string Rid, Uri PackageUrl, long Size, string Sha256, Uri ReleaseUrl);
/// <summary>
/// Total is nullable, so code reading progress must handle a report that has a completed count but
/// no total.
/// </summary>
public sealed record UpdateProgress(string Phase, long Completed, long? Total);
public sealed record UpdateStatus(UpdatePhase Phase, string Message, UpdateProgress? Progress = null);
public sealed record UpdateRequest(
    string InstallationRoot,
    string StagingRoot,
    string DataDirectory,
    string TransactionDirectory,
    int ParentPid,
    DateTime ParentStartUtc,
    string Version,
    string Nonce);
