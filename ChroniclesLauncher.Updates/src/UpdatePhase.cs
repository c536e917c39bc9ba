/*
 * Lists the states an application update can be in.
 */
namespace ChroniclesLauncher.Updates;

public enum UpdatePhase { Idle, Checking, Downloading, Ready, Deferred, Installing, Failed, UpToDate }
