using LanvaNix.ExtensionMethods;

namespace LanvaNix.Extensions;

// Task helpers that PushTokenService calls (written from its callers).
public static class TaskExtensions
{
    /// <summary>
    /// Runs the action; an exception it throws is reported as non-fatal and goes no further.
    /// </summary>
    public static void RunWithExceptionHandling(Action action)
    {
        try
        {
            action();
        }
        catch (Exception ex)
        {
            ex.ReportNonFatalException();
        }
    }

    /// <summary>
    /// The task's result, or a TimeoutException when it has not finished within the timeout.
    /// </summary>
    public static async Task<T> TimeoutAfter<T>(this Task<T> task, TimeSpan timeout)
    {
        using var cts = new CancellationTokenSource();
        var finished = await Task.WhenAny(task, Task.Delay(timeout, cts.Token));
        if (finished != task)
            throw new TimeoutException($"The operation did not finish within {timeout}.");
        cts.Cancel();
        return await task;
    }
}
