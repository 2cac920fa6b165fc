/*
 * Serializes alert dialogs through one process-wide queue so that none appears while the progress
 * spinner is up. Each public call wraps its dialog in a delegate and enqueues it under alertLock.
 * The queue is drained at once only when ProgressIndicator reports no progress; otherwise the
 * delegates wait until progress ends and ProgressDependentTaskManager calls
 * ProcessAlertQueueAsync. The awaited methods pass their answer back through a
 * TaskCompletionSource, so the task they return finishes only after the queued dialog has actually
 * run.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using AsyncAwaitBestPractices;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using LanvaNix.ExtensionMethods;
using LanvaNix.Services;
using LanvaNix.Services.Interfaces;

namespace LanvaNix.Library.Maui;

public sealed class AlertsManager
{
    private static readonly Lazy<AlertsManager> lazy = new Lazy<AlertsManager>(() => new AlertsManager());
    public static AlertsManager Instance => lazy.Value;
    private readonly Queue<Func<Task>> alertQueue = new Queue<Func<Task>>();
    private readonly object alertLock = new object(); // Separate lock for alert queue

    private AlertsManager() { }

    /// <summary>
    /// ProgressDependentTaskManager reads this to decide whether queued alerts are waiting.
    /// </summary>
    public bool HasAwaitingTasks
    {
        get
        {
            lock (alertLock)
            {
                return alertQueue.Count > 0;
            }
        }
    }

    public async Task DisplayAlertAsync(string title, string message, string cancel)
    {
        Func<Task> alertTask = () => MainThread.InvokeOnMainThreadAsync(() =>
            Shell.Current.CurrentPage.DisplayAlert(title, message, cancel));

        lock (alertLock)
        {
            alertQueue.Enqueue(alertTask);
        }

        // While progress is showing, the returned task completes before the alert has been
        // displayed.
        if (!ProgressIndicator.Instance.IsShowingProgress)
        {
            await ProcessAlertQueueAsync();
        }
    }

    public void DisplayAlert(string title, string message, string cancel)
    {
        DisplayAlertAsync(title, message, cancel).SafeFireAndForget();
    }

    public async Task<bool> DisplayActionAlertAsync(string title, string message, string accept, string cancel)
    {
        var alertTaskSource = new TaskCompletionSource<bool>();

        Func<Task> alertTask = () => MainThread.InvokeOnMainThreadAsync(async () =>
        {
            var result = false;

            try
            {
                result = await Shell.Current.CurrentPage.DisplayAlert(title, message, accept, cancel);
            }
            finally
            {
                // Because the result is set in finally, the caller's await completes with false
                // even when the dialog throws.
                alertTaskSource?.TrySetResult(result);
            }
        });

        lock (alertLock)
        {
            alertQueue.Enqueue(alertTask);
        }

        if (!ProgressIndicator.Instance.IsShowingProgress)
        {
            await ProcessAlertQueueAsync();
        }
        
        // If progress was showing, this await lasts until a later queue drain runs the dialog.
        return await alertTaskSource.Task;
    }

    public async Task<string> DisplayActionSheetAsync(string title, string cancel, string destruction, params string[] buttons)
    {
        var alertTaskSource = new TaskCompletionSource<string>();
        var alertAvailabilityService = Locator.GetService<IAlertAvailabilityService>();
        Func<Task> alertAction = () => MainThread.InvokeOnMainThreadAsync(async () =>
        {
            string result = null;

            try
            {
                var currentPage = Shell.Current?.CurrentPage;

                // When there is no current page, or the availability service refuses, the sheet is
                // skipped and the caller receives null.
                if (currentPage != null && alertAvailabilityService.IsAvailableToShowAlert(currentPage))
                    result = await currentPage.DisplayActionSheet(title, cancel, destruction, buttons);
            }
            finally
            {
                alertTaskSource.TrySetResult(result);
            }
        });
        
        lock (alertLock)
        {
            alertQueue.Enqueue(alertAction);
        }
        
        if (!ProgressIndicator.Instance.IsShowingProgress)
        {
            await ProcessAlertQueueAsync();
        }
        
        return await alertTaskSource.Task;
    }

    public async Task ProcessAlertQueueAsync()
    {
        Queue<Func<Task>> localQueue;

        // Copy the alert queue to a local queue
        lock (alertLock)
        {
            // Taking a snapshot and clearing the queue under the lock lets new alerts be enqueued
            // while this batch runs; those alerts wait for the next drain.
            localQueue = new Queue<Func<Task>>(alertQueue);
            alertQueue.Clear();
        }

        // Enqueue tasks to run on the main thread
        await MainThread.InvokeOnMainThreadAsync(async () =>
        {
            // Dialogs run one after another, each awaited before the next, and a failing one is
            // reported without stopping the rest.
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
        });
    }
}
