/*
 * Counts open progress requests and shows a spinner popup over the current Shell page while any
 * are open. The first request starts a grace-period delay before the popup appears, plus a
 * two-second watchdog; every request restarts a timeout. The hide that brings the count to zero
 * cancels all three, closes the popup and asks the task manager to run the work the task, alert
 * and navigation managers deferred while progress was showing. Both the timeout and the watchdog
 * can force the count to zero and hide the spinner.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using AsyncAwaitBestPractices;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using CommunityToolkit.Maui.Views;
using LanvaNix._Common.Components;

namespace LanvaNix.Library.Maui;

public sealed class ProgressIndicator
{
    private static readonly Lazy<ProgressIndicator> Lazy = 
        new Lazy<ProgressIndicator>(() => new ProgressIndicator(new ProgressDependentTaskManager()));
    
    public static ProgressIndicator Instance => Lazy.Value;
    
    private readonly object _counterLock = new object();
    
    /// <summary>
    /// Number of open progress requests; it is written under _counterLock and read without the lock
    /// by IsShowingProgress, which the managers consult before running work.
    /// </summary>
    private int _counter;
    
    private SpinnerPopup _spinnerPopup;

    private CancellationTokenSource _timeoutCancellationSource;
    
    private CancellationTokenSource _watchdogCancellationSource;
    
    private CancellationTokenSource _gracePeriodCancellationSource;
    
    private readonly IProgressDependentTaskManager _taskManager;

    /// <summary>
    /// Delay before the spinner appears; a hide within this window cancels the popup, so short
    /// operations show nothing. It is also added to every timeout.
    /// </summary>
    public TimeSpan GracePeriod { get; set; } = TimeSpan.FromMilliseconds(300);

    private ProgressIndicator(IProgressDependentTaskManager taskManager)
    {
        ArgumentNullException.ThrowIfNull(taskManager);
        
        _taskManager = taskManager;
    }

    /// <summary>
    /// One-shot override for the next timeout; the timeout task clears it right after reading it.
    /// </summary>
    public TimeSpan? TemporaryTimeoutPeriod { get; set; }
    
    public bool IsShowingProgress => _counter > 0;

    public void ShowProgress()
    {
        ShowProgressAsync().SafeFireAndForget();
    }

    public Task ShowProgressAsync()
    {
        bool isFirstRequest;
        
        lock (_counterLock)
        {
            _counter++;
            
            isFirstRequest = _counter == 1;
        }
        
        // Every request, not only the first, restarts the timeout, so the timeout counts from the
        // most recent ShowProgressAsync.
        StartProgressIndicatorTimeout();

        if (isFirstRequest)
        {
            _gracePeriodCancellationSource?.Cancel();
            _gracePeriodCancellationSource = new CancellationTokenSource();
            var gradePeriodToken = _gracePeriodCancellationSource.Token;
            
            _ = Task.Run(async () =>
            {
                try
                {
                    await Task.Delay(GracePeriod, gradePeriodToken);

                    gradePeriodToken.ThrowIfCancellationRequested();
                    
                    MainThread.InvokeOnMainThreadAsync(async () =>
                    {
                        var currentPage = Shell.Current.CurrentPage;

                        if (currentPage != null)
                        {
                            // Any popup still open is closed first, so _spinnerPopup refers to
                            // only one spinner at a time.
                            await HideSpinnerPopupAsync();

                            _spinnerPopup = new SpinnerPopup();
                            await currentPage.ShowPopupAsync(_spinnerPopup);
                        }
                    }).SafeFireAndForget();
                }
                catch (OperationCanceledException)
                {
                }
            });
            
            StartAwaitingTasksWatchdog();
        }
        
        return Task.CompletedTask;
    }
    
    public void HideProgress()
    {
        HideProgressAsync().SafeFireAndForget();
    }

    public async Task HideProgressAsync()
    {
        int counter;
        
        lock (_counterLock)
        {
            _counter--;

            // Extra hides clamp at zero. This clamp is also what lets the timeout and the
            // watchdog, which set the count to 0 before calling here, reach the zero branch.
            if (_counter < 0)
            {
                _counter = 0;
            }
            
            counter = _counter;
        }

        if (counter == 0)
        {
            _timeoutCancellationSource?.Cancel();
            _watchdogCancellationSource?.Cancel();
            _gracePeriodCancellationSource?.Cancel();

            await MainThread.InvokeOnMainThreadAsync(async () =>
            {
                await HideSpinnerPopupAsync();
            });

            // Deferred work runs only after the popup has been closed.
            _taskManager.ExecutePendingTasks();
        } 
    }
    
    private async Task HideSpinnerPopupAsync()
    {
        if (_spinnerPopup != null)
        {
            await _spinnerPopup.CloseAsync();
            _spinnerPopup = null;
        }
    }
    
    private void StartProgressIndicatorTimeout()
    {
        _timeoutCancellationSource?.Cancel();
        _timeoutCancellationSource = new CancellationTokenSource();
        var timeoutToken = _timeoutCancellationSource.Token;

        _ = Task.Run(async () =>
        {
            try
            {
                // Example: with TemporaryTimeoutPeriod set to 5 seconds and the default grace
                // period the delay is 5.3 seconds; when it is unset the delay is 30.3 seconds.
                var delay = (TemporaryTimeoutPeriod ?? TimeSpan.FromSeconds(30)) + GracePeriod; // Keep default timeout
                TemporaryTimeoutPeriod = null;

                await Task.Delay(delay, timeoutToken);

                timeoutToken.ThrowIfCancellationRequested();
                
                lock (_counterLock)
                {
                    _counter = 0;
                }

                // With the count forced to 0, HideProgressAsync decrements it to -1, clamps it
                // back to 0 and runs the full hide path.
                await HideProgressAsync();
            }
            catch (OperationCanceledException)
            {
            }
        });
    }

    private void StartAwaitingTasksWatchdog()
    {
        _watchdogCancellationSource?.Cancel();
        _watchdogCancellationSource = new CancellationTokenSource();
        var watchdogToken = _watchdogCancellationSource.Token;

        _ = Task.Run(async () =>
        {
            try
            {
                await Task.Delay(TimeSpan.FromSeconds(2), watchdogToken);
                
                watchdogToken.ThrowIfCancellationRequested();
                
                // If work is queued while progress is still on after two seconds, progress is
                // ended so that work can run; otherwise the check repeats every two seconds until
                // a hide cancels it.
                if (_taskManager.HasPendingTasks)
                {
                    lock (_counterLock)
                    {
                        _counter = 0;
                    }

                    await HideProgressAsync();
                }
                else
                {
                    StartAwaitingTasksWatchdog();
                }
            }
            catch (OperationCanceledException)
            {
            }
        });
    }
}
