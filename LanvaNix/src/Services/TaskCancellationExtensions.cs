namespace LanvaNix.ExtensionMethods;

public static class TaskCancellationExtensions
{
    /// <summary>
    /// Completes with the task, or throws OperationCanceledException when the token is cancelled first (the task
    /// itself keeps running).
    /// </summary>
    public static Task WithCancellation(this Task task, CancellationToken cancellationToken) => task.WaitAsync(cancellationToken);
}
