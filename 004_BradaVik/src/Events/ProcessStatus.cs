/*
 * Lists the states a process can report, and declares the handler delegates for status-change and
 * progress events.
 */
namespace BradaVik.Events
{
    public enum ProcessStatus
    {
        Idle = 0,
        Started = 1,
        Failed = 2,
        Warning = 3,
        Succeeded = 4,
        InProgress = 5,
        Canceled = 6,
        Completed = 7,
    }

    public delegate void ProcessStatusEventDelegate(object o, ProcessStatusEventArgs args);

    public delegate void ProgressEventDelegate(object o, ProgressEventArgs args);
}
