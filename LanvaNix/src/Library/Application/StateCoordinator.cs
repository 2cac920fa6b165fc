/*
 * Runs registered tasks when the state held by a StateManager meets a condition. Registration
 * builds a StateCondition from the caller's configure callback and checks it at once against the
 * current state alone. After that, each StateChanged event re-evaluates the registered tasks
 * against the new and old snapshots. Run-once tasks leave the pending list when selected, while
 * run-anytime tasks stay for every later matching transition. Both lists share one lock, and tasks
 * run one after another outside it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using AsyncAwaitBestPractices;
using LanvaNix.Library.Async;

namespace LanvaNix.Library.Application;

public class StateCoordinator : IDisposable
{
    private readonly StateManager _stateManager;
    private readonly List<ConditionalTask> _runOnceTasks = [];
    private readonly List<ConditionalTask> _runAnytimeTasks = [];
    private readonly object _tasksLock = new();

    public StateCoordinator(StateManager stateManager)
    {
        _stateManager = stateManager ?? throw new ArgumentNullException(nameof(stateManager));
        RegisterStateManagerEvents();
    }

    /// <summary>
    /// Only detaches from StateChanged; registered tasks stay in the lists, but no later change
    /// reaches them.
    /// </summary>
    public virtual void Dispose()
    {
        UnregisterStateManagerEvents();
    }


    /// <summary>
    /// SafeFireAndForget starts the async version without awaiting it, so the caller does not learn
    /// when or whether the task ran.
    /// </summary>
    public void RunOnceWhen(Func<Task> taskFunc, Action<StateCondition.Builder> configure, string? taskName = null) => 
        RunOnceWhenAsync(taskFunc, configure, taskName).SafeFireAndForget();
    public async Task RunOnceWhenAsync(Func<Task> taskFunc, Action<StateCondition.Builder> configure, string? taskName = null)
    {
        var builder = new StateCondition.Builder();
        // A null configure leaves the builder empty, and an empty condition never passes, so the
        // task is queued and never runs.
        configure?.Invoke(builder);
        var condition = builder.Build();
        var conditionalTask = ConditionalTaskFactory.Create(taskFunc, condition, taskName);
        await RunConditionalTaskOnce(conditionalTask);
    }
    
    public void RunOnceWhen(Action action, Action<StateCondition.Builder> configure, string? taskName = null) => 
        RunOnceWhenAsync(action, configure, taskName).SafeFireAndForget();
    public async Task RunOnceWhenAsync(Action action, Action<StateCondition.Builder> configure, string? taskName = null)
    {
        var builder = new StateCondition.Builder();
        configure?.Invoke(builder);
        var condition = builder.Build();
        var conditionalTask = ConditionalTaskFactory.Create(action, condition, taskName);
        await RunConditionalTaskOnce(conditionalTask);
    }

    /// <summary>
    /// Runs the task right away if the condition holds now, and otherwise queues it for the
    /// state-change handler. The immediate check has no previous snapshot, so a condition that
    /// includes a lifecycle requirement always ends up queued.
    /// </summary>
    private async Task RunConditionalTaskOnce(ConditionalTask conditionalTask)
    {
        var shouldRun = TaskShouldExecute(conditionalTask);
        if (shouldRun)
        {
            await ExecuteTaskAsync(conditionalTask);
        }
        else
        {
            lock (_tasksLock)
                _runOnceTasks.Add(conditionalTask);
        }
    }

    public void RunAnytimeWhen(Func<Task> taskFunc, Action<StateCondition.Builder> configure, string? taskName = null) => 
        RunAnytimeWhenAsync(taskFunc, configure, taskName).SafeFireAndForget();
    public async Task RunAnytimeWhenAsync(Func<Task> taskFunc, Action<StateCondition.Builder> configure, string? taskName = null)
    {
        var builder = new StateCondition.Builder();
        // Here configure is invoked without a null check, so a null callback throws before
        // anything is registered.
        configure.Invoke(builder);
        var condition = builder.Build();
        var task = ConditionalTaskFactory.Create(taskFunc, condition, taskName);
        await RunConditionalTaskAnytime(task);
    }
    
    public void RunAnytimeWhen(Action action, Action<StateCondition.Builder> configure, string? taskName = null) => 
        RunAnytimeWhenAsync(action, configure, taskName).SafeFireAndForget();
    public async Task RunAnytimeWhenAsync(Action action, Action<StateCondition.Builder> configure, string? taskName = null)
    {
        var builder = new StateCondition.Builder();
        configure.Invoke(builder);
        var condition = builder.Build();
        var task = ConditionalTaskFactory.Create(action, condition, taskName);
        await RunConditionalTaskAnytime(task);
    }

    private async Task RunConditionalTaskAnytime(ConditionalTask conditionalTask)
    {
        // The task is added before the immediate check, so it stays registered for later
        // transitions whether or not it runs now.
        lock (_tasksLock)
            _runAnytimeTasks.Add(conditionalTask);

        var shouldRun = TaskShouldExecute(conditionalTask);
        if (shouldRun)
            await ExecuteTaskAsync(conditionalTask);
    }

    private async Task ProcessConditionalTasksAsync(StateEvaluationContext context)
    {
        List<ConditionalTask> onceTasksToRun, anytimeTasksToRun;
        lock (_tasksLock)
        {
            // Selection and removal happen under the same lock, so two overlapping change handlers
            // cannot both pick the same run-once task.
            onceTasksToRun = _runOnceTasks.Where(t => TaskShouldExecute(t, context)).ToList();
            onceTasksToRun.ForEach(t => _runOnceTasks.Remove(t));

            anytimeTasksToRun = _runAnytimeTasks.Where(t => TaskShouldExecute(t, context)).ToList();
        }

        var combinedTasks = onceTasksToRun.Concat(anytimeTasksToRun).ToList();

        // Note: RunOnce task shouldn't notify until they're complete because we don't want to run them again
        //  while they're still running.
        var combinedTaskTask = ExecuteTasksAsync(combinedTasks);

        _stateManager.DeferStateChangesWhile(combinedTaskTask);

        await combinedTaskTask;
    }

    private bool TaskShouldExecute(ConditionalTask task)
    {
        var stateEvaluationContext = new StateEvaluationContext(_stateManager.CurrentState);
        return TaskShouldExecute(task, stateEvaluationContext);
    }

    private bool TaskShouldExecute(ConditionalTask task, StateEvaluationContext context)
    {
        return task.Condition.Evaluate(context);
    }

    /// <summary>
    /// Runs the tasks strictly in order, and because TryExecuteAsync catches exceptions, one
    /// failing task does not stop the rest.
    /// </summary>
    private async Task ExecuteTasksAsync(List<ConditionalTask> tasks)
    {
        ArgumentNullException.ThrowIfNull(tasks);

        foreach (var task in tasks)
        {
            await ExecuteTaskAsync(task);
        }
    }

    private async Task ExecuteTaskAsync(ConditionalTask task)
    {
        ArgumentNullException.ThrowIfNull(task);

        await task.Task.TryExecuteAsync();
    }

    protected void RegisterStateManagerEvents()
    {
        _stateManager.StateChanged += OnStateChanged;
    }

    protected void UnregisterStateManagerEvents()
    {
        _stateManager.StateChanged -= OnStateChanged;
    }

    /// <summary>
    /// Uses NewState as the current snapshot and OldState as the previous one, then processes the
    /// tasks without blocking the code that raised the event.
    /// </summary>
    private void OnStateChanged(object? sender, StateChangedEventArgs e)
    {
        var context = new StateEvaluationContext(e.NewState, e.OldState);
        ProcessConditionalTasksAsync(context).SafeFireAndForget();
    }
}
