/*
 * Reports whether the task, alert or navigation manager holds deferred work, and drains all three
 * on a thread-pool task in that order, each finishing before the next starts; ExecutePendingTasks
 * returns without waiting for them.
 */
using System.Threading.Tasks;

namespace LanvaNix.Library.Maui;

public sealed class ProgressDependentTaskManager : IProgressDependentTaskManager
{
    public bool HasPendingTasks => TaskManager.Instance.HasAwaitingTasks 
                                   || AlertsManager.Instance.HasAwaitingTasks
                                   || NavigationManager.Instance.HasAwaitingTasks;

    public void ExecutePendingTasks()
    {
        _ = Task.Run(async () =>
        {
            await TaskManager.Instance.ProcessTaskQueueAsync();
            await AlertsManager.Instance.ProcessAlertQueueAsync();
            await NavigationManager.Instance.ProcessNavigationQueueAsync();
        });
    }
}
