/*
 * Puts an async delegate or a synchronous action behind one execution path, which turns any thrown
 * exception into a reported non-fatal error and a false result.
 */
using System;
using System.Threading.Tasks;
using LanvaNix.ExtensionMethods;

namespace LanvaNix.Library.Application;

public class ExecutableTask
{
    public string TaskName { get; }
    protected Func<Task> TaskFunc { get; }

    public ExecutableTask(Func<Task> taskFunc, string? taskName = null)
    {
        TaskFunc = taskFunc ?? throw new ArgumentNullException(nameof(taskFunc));
        TaskName = taskName ?? "Unnamed Task";
    }

    /// <summary>
    /// The action is wrapped in a delegate that returns a completed task. The null check runs in
    /// the body after chaining, so a null action still throws here.
    /// </summary>
    public ExecutableTask(Action action, string? taskName = null) : this(() =>
    {
        action?.Invoke(); 
        return Task.CompletedTask;
    }, taskName)
    {
        if (action == null) 
            throw new ArgumentNullException(nameof(action));
    }

    public virtual async Task<bool> TryExecuteAsync()
    {
        try
        {
            await ExecuteAsync();
            return true;
        }
        catch (Exception ex)
        {
            new Exception($"Failed to execute task `{TaskName}`", ex).ReportNonFatalException();
            return false;
        }
    }

    protected virtual async Task ExecuteAsync()
    {
        await (TaskFunc?.Invoke() ?? Task.CompletedTask);
    }
}
