/*
 * Queues Shell navigation requests as delegates in a ConcurrentQueue so that navigation waits
 * while the progress spinner is showing. Each request is enqueued, and the queue is drained at
 * once only if ProgressIndicator reports no progress; otherwise ProgressDependentTaskManager
 * drains it after progress ends. Draining moves the pending delegates into a local queue and
 * awaits them in order on the main thread.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading.Tasks;
using AsyncAwaitBestPractices;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using LanvaNix.ExtensionMethods;

namespace LanvaNix.Library.Maui;

public sealed class NavigationManager
{
    private static readonly Lazy<NavigationManager> Lazy = 
        new Lazy<NavigationManager>(() => new NavigationManager());
    public static NavigationManager Instance => Lazy.Value;
    private readonly ConcurrentQueue<Func<Task>> _navigationQueue = new ConcurrentQueue<Func<Task>>();

    private NavigationManager() { }
    /// <summary>
    /// ProgressDependentTaskManager checks this to report pending work; ConcurrentQueue.Count needs
    /// no extra lock.
    /// </summary>
    public bool HasAwaitingTasks => _navigationQueue.Count > 0;
    
    public async Task GoToRootAsync()
    {
        Func<Task> navigationTask = () => MainThread.InvokeOnMainThreadAsync(() => 
            Shell.Current.Navigation.PopToRootAsync());

        _navigationQueue.Enqueue(navigationTask);

        if (!ProgressIndicator.Instance.IsShowingProgress)
        {
            await ProcessNavigationQueueAsync();
        }
    }

    public void GoToRoot()
    {
        GoToRootAsync().SafeFireAndForget();
    }
    
    public async Task GoToAsync(string route, Dictionary<string, object> parameters = null)
    {
        Func<Task> navigationTask = () => MainThread.InvokeOnMainThreadAsync(() =>
        {
            // Parameters are passed only when the dictionary is non-empty, so null and empty both
            // use the plain overload; both paths navigate with animation.
            return parameters != null && parameters.Count > 0
                ? Shell.Current.GoToAsync(route, true, parameters)
                : Shell.Current.GoToAsync(route, true);
        });

        _navigationQueue.Enqueue(navigationTask);

        // When progress is showing, the returned task completes before the navigation has
        // happened.
        if (!ProgressIndicator.Instance.IsShowingProgress)
        {
            await ProcessNavigationQueueAsync();
        }
    }

    public void GoTo(string route, Dictionary<string, object> parameters = null)
    {
        GoToAsync(route, parameters).SafeFireAndForget();
    }
    
    /// <summary>
    /// Items are moved out of the concurrent queue one dequeue at a time, so an item enqueued
    /// meanwhile is either moved now or left for the next pass.
    /// </summary>
    public Task ProcessNavigationQueueAsync()
    {
        // Create a local queue for tasks
        var localQueue = new ConcurrentQueue<Func<Task>>();
        while (_navigationQueue.TryDequeue(out var pending))
        {
            localQueue.Enqueue(pending);
        }
        
        // Enqueue tasks to run on the main thread
        return MainThread.InvokeOnMainThreadAsync(async () =>
        {
            while (localQueue.Count > 0)
            {
                localQueue.TryDequeue(out var task);

                try
                {

                    // TryDequeue leaves task null when it finds nothing, and this check keeps a
                    // null delegate from being invoked.
                    if(task != null)
                    {
                        await task();
                    }
                    
                }
                catch (Exception exception)
                {
                    // A failing navigation is reported as non-fatal, and the remaining navigations
                    // still run.
                    exception.ReportNonFatalException();
                }
            }
        });
    }
}
