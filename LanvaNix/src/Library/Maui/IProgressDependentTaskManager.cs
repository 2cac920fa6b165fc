namespace LanvaNix.Library.Maui;

/// <summary>
/// The work held back while the progress indicator shows, released when it hides.
/// </summary>
public interface IProgressDependentTaskManager
{
    bool HasPendingTasks { get; }

    void ExecutePendingTasks();
}
