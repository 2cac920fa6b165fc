/*
 * Pairs a unit of work with the state condition that decides when it runs, and the factory first
 * wraps either an async delegate or a plain action in an ExecutableTask. Both constructor
 * arguments must be non-null, or ArgumentNullException is thrown.
 */
using System;
using System.Threading.Tasks;
using LanvaNix.ExtensionMethods;

namespace LanvaNix.Library.Application;

public sealed class ConditionalTask(ExecutableTask task, StateCondition condition)
{
    public ExecutableTask Task { get; } = task ?? throw new ArgumentNullException(nameof(task));
    public StateCondition Condition { get; } = condition ?? throw new ArgumentNullException(nameof(condition));
}

public static class ConditionalTaskFactory
{
    public static ConditionalTask Create(Func<Task> taskFunc, StateCondition condition, string? taskName = null) =>
        new ConditionalTask(new ExecutableTask(taskFunc, taskName), condition);

    public static ConditionalTask Create(Action action, StateCondition condition, string? taskName = null) =>
        new ConditionalTask(new ExecutableTask(action, taskName), condition);
}
