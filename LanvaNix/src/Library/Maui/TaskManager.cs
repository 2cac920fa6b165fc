/*
 * Runs arbitrary work items through one process-wide queue guarded by _taskLock, deferring them
 * while the progress spinner is showing. Callers enqueue an action or a task delegate, and the
 * queue is drained at once only if ProgressIndicator reports no progress; otherwise
 * ProgressDependentTaskManager drains it later. Unlike the alert and navigation managers, this
 * manager runs items on whatever thread performs the drain rather than on the main thread.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using LanvaNix.ExtensionMethods;

namespace LanvaNix.Library.Maui;

public sealed class TaskManager
{
    private static readonly Lazy<TaskManager> Lazy = 
        new Lazy<TaskManager>(() => new TaskManager());
    public static TaskManager Instance => Lazy.Value;
    private readonly Queue<Func<Task>> _taskQueue = new Queue<Func<Task>>();
    private readonly object _taskLock = new object(); // Separate lock for task queue

    private TaskManager() { }
    public bool HasAwaitingTasks
    {
        get
        {
            lock (_taskLock)
            {
                return _taskQueue.Count > 0;
            }
        }
    }
    
    public async Task ExecuteActionAsync(Action action)
    {
        Func<Task> task = () =>
        {
            // A null action is still enqueued and does nothing when it runs.
            action?.Invoke();
            return Task.CompletedTask;
        };
        
        lock (_taskLock)
        {
            _taskQueue.Enqueue(task);
        }

        if (!ProgressIndicator.Instance.IsShowingProgress)
        {
            await ProcessTaskQueueAsync();
        }
    }

    public void ExecuteAction(Action action)
    {
        // The returned task is discarded, so the caller continues before the action runs or
        // completes.
        ExecuteActionAsync(action);
    }

    public async Task ExecuteTaskAsync(Func<Task> taskFunc)
    {
        lock (_taskLock)
        {
            _taskQueue.Enqueue(taskFunc);
        }

        if (!ProgressIndicator.Instance.IsShowingProgress)
        {
            await ProcessTaskQueueAsync();
        }
    }

    public void ExecuteTask(Func<Task> taskFunc)
    {
        ExecuteTaskAsync(taskFunc);
    }

    public async Task ProcessTaskQueueAsync()
    {
        Queue<Func<Task>> localQueue;
            
        lock (_taskLock)
        {
            // Items enqueued during the drain go into the emptied shared queue and wait for the
            // next drain; a failing item is reported and the rest still run.
            localQueue = new Queue<Func<Task>>(_taskQueue);
            _taskQueue.Clear();
        }

        while (localQueue.Count > 0)
        {
            var task = localQueue.Dequeue();

            try
            {
                await task();
            }
            catch (Exception exception)
            {
                exception.ReportNonFatalException();
            }
        }
    }
}
