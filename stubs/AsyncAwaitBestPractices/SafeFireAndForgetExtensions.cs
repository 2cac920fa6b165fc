// Stand-in for AsyncAwaitBestPractices.SafeFireAndForgetExtensions (AsyncAwaitBestPractices): runs a task
// without awaiting it, handing any exception to onException instead of leaving it unobserved.
namespace AsyncAwaitBestPractices;

public static class SafeFireAndForgetExtensions
{
    public static void SafeFireAndForget(this Task task, Action<Exception>? onException = null, bool continueOnCapturedContext = false) =>
        HandleSafeFireAndForget(task, continueOnCapturedContext, onException);

    public static void SafeFireAndForget(this ValueTask task, Action<Exception>? onException = null, bool continueOnCapturedContext = false) =>
        HandleSafeFireAndForget(task.AsTask(), continueOnCapturedContext, onException);

    static async void HandleSafeFireAndForget(Task task, bool continueOnCapturedContext, Action<Exception>? onException)
    {
        try
        {
            await task.ConfigureAwait(continueOnCapturedContext);
        }
        catch (Exception ex)
        {
            onException?.Invoke(ex);
        }
    }
}
