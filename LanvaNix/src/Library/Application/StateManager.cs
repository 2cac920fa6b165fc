using System.Collections.Concurrent;
using AsyncAwaitBestPractices;
using Polly;
using Polly.Retry;

namespace LanvaNix.Library.Application;

/// <summary>
/// Manager class to handle and track states within the application.
/// Provides methods to get and change the current application, user, and flags states.
/// </summary>
public class StateManager
{
    /// <summary>
    /// Event that triggers when the current state changes.
    /// </summary>
    public event EventHandler<StateChangedEventArgs>? StateChanged;

    /// <summary>
    /// Event that triggers when the current application state changes.
    /// </summary>
    public event EventHandler<AppStateEventArgs>? AppStateChanged;

    /// <summary>
    /// Event that triggers when the current application flags change.
    /// </summary>
    public event EventHandler<AppFlagsEventArgs>? AppFlagsChanged;

    /// <summary>
    /// Event that triggers when the current user state changes.
    /// </summary>
    public event EventHandler<UserStateEventArgs>? UserStateChanged;

    /// <summary>
    /// Event that triggers when the current application lifecycle state changes.
    /// </summary>
    public event EventHandler<AppLifecycleStateEventArgs>? AppLifecycleStateChanged;

    /// <summary>
    /// Current state of the context.
    /// </summary>
    public StateContext CurrentState => _currentState;

    /// <summary>
    /// Current application state.
    /// </summary>
    /// <remarks>
    /// Keep this property public, it is consumed in the UX.
    /// </remarks>
    public AppState CurrentAppState => _currentState.AppState;

    /// <summary>
    /// Current application flags.
    /// </summary>
    /// <remarks>
    /// Keep this property public, it is consumed in the UX.
    /// </remarks>
    public AppFlags CurrentAppFlags => _currentState.AppFlags;

    /// <summary>
    /// Current application user state.
    /// </summary>
    /// <remarks>
    /// Keep this property public, it is consumed in the UX.
    /// </remarks>
    public UserState CurrentUserState => _currentState.UserState;

    /// <summary>
    /// Current application lifecycle state.
    /// </summary>
    public AppLifecycleState CurrentAppLifecycleState => _currentState.AppLifecycleState;

    /// <summary>
    /// Determines whether state changes should be deferred while awaiting a Task.
    /// </summary>
    private bool _deferStateChanges;

    /// <summary>
    /// Number of deferral tasks that have not finished yet.
    /// </summary>
    private int _activeDeferrals;

    private readonly ConcurrentQueue<Action> _deferredActions = [];

    /// <summary>
    /// Current state of the context.
    /// </summary>
    private StateContext _currentState = StateContext.Default;

    /// <summary>
    /// Latest requested state, including changes still waiting in the queue.
    /// </summary>
    private StateContext _pendingState = StateContext.Default;

    /// <summary>
    /// Resilience pipeline for executing actions with retry logic.
    /// </summary>
    private readonly ResiliencePipeline _resiliencePipeline;

    /// <summary>
    /// Manager class to handle and track states within the application.
    /// Provides methods to get and change the current application, user, and flags states.
    /// </summary>
    public StateManager()
    {
        // The pipeline is built once per instance and shared by every deferral.
        _resiliencePipeline = CreateResiliencePipeline();
    }

    /// <summary>
    /// Creates a resilience pipeline with retry strategy.
    /// </summary>
    /// <returns>A configured resilience pipeline.</returns>
    protected ResiliencePipeline CreateResiliencePipeline()
    {
        // Every exception type counts as transient here.
        var options = new RetryStrategyOptions
        {
            MaxRetryAttempts = 5,
            ShouldHandle = new PredicateBuilder().Handle<Exception>()
        };

        var pipeline = new ResiliencePipelineBuilder()
            .AddRetry(options)
            .Build();

        return pipeline;
    }

    /// <summary>
    /// Defers state changes while awaiting the specified task.
    /// </summary>
    /// <param name="taskToAwait">The task to await while deferring state changes.</param>
    public void DeferStateChangesWhile(Task taskToAwait)
    {
        ArgumentNullException.ThrowIfNull(taskToAwait);

        // This is set before the continuation is attached, so any change requested while the task
        // runs is queued instead of applied.
        Interlocked.Increment(ref _activeDeferrals);
        _deferStateChanges = true;

        // The continuation runs whether the task completes, faults or is canceled, so queued
        // changes are always drained after it ends.
        var task = taskToAwait.ContinueWith(  t =>
        {
            // While another deferral is still running, its continuation drains the queue instead.
            if (Interlocked.Decrement(ref _activeDeferrals) > 0)
                return;

            try
            {
                // Retries on any exception, up to 5 times after the first run (6 attempts in all). The
                // action that threw has already been dequeued, so a retry carries on with the
                // remaining actions and does not run it again.
                _resiliencePipeline.Execute(()=>
                {
                    while (_deferredActions.TryDequeue(out var deferredAction))
                    {
                        deferredAction();
                    }
                    
                    // this would make us try again if the queue is actually not empty for some reason.
                    // theoretically this should _never_ happen.
                    if (!_deferredActions.IsEmpty)
                        throw new InvalidOperationException();
                }); 
            }
            finally
            {
                // The flag is cleared only after the queue is drained, so changes made while
                // draining are still queued and applied in the loop; it is also cleared when every
                // attempt fails, unless a new deferral has started meanwhile.
                if (Volatile.Read(ref _activeDeferrals) == 0)
                    _deferStateChanges = false;
            }
        });
            
            // The caller does not wait for the drain. Exceptions from the continuation are passed
            // to SafeFireAndForget rather than left unobserved.
            task.SafeFireAndForget();
    }

    public void SetAppState(AppState newAppState)
    {
        // This compares against the applied state. While changes are deferred, that state does not
        // yet include queued changes, so an equal value here returns without queuing anything.
        if (_currentState.AppState == newAppState)
            return;
        
        // The other fields are copied from the latest requested state at call time, and the whole context
        // replaces the old one when the action runs.
        var updatedState = new StateContext(
                newAppState,
                _pendingState.AppFlags,
                _pendingState.UserState,
                _pendingState.AppLifecycleState);

        UpdateStateContext(updatedState);
    }

    public void SetAppFlags(AppFlags newAppFlags)
    {
        if (_currentState.AppFlags == newAppFlags)
            return;
        
        var updatedState = new StateContext(
                _pendingState.AppState,
                newAppFlags,
                _pendingState.UserState,
                _pendingState.AppLifecycleState);
        
        UpdateStateContext(updatedState);
    }

    public void SetUserState(UserState newUserState)
    {
        if (_currentState.UserState == newUserState)
            return;
        
        var updatedState = new StateContext(
                _pendingState.AppState,
                _pendingState.AppFlags,
                newUserState,
                _pendingState.AppLifecycleState);
        
        UpdateStateContext(updatedState);
    }

    public void SetAppLifecycleState(AppLifecycleState appLifecycleState)
    {
        if (_currentState.AppLifecycleState == appLifecycleState)
            return;
        
        var updatedState = new StateContext(
                            _pendingState.AppState,
                            _pendingState.AppFlags,
                            _pendingState.UserState,
                            appLifecycleState);
        
        UpdateStateContext(updatedState);
    }


    /// <summary>
    /// The old state is read when the action runs, not when it is queued. Events from a deferred
    /// change therefore compare against whatever state was current at apply time.
    /// </summary>
    private void UpdateStateContext(StateContext newState)
    {
        _pendingState = newState;

        var action = () =>
        {
            var oldState = _currentState;
            _currentState = newState;

            if (oldState.AppState != newState.AppState)
            {
                AppStateChanged?.Invoke(this, new AppStateEventArgs(newState, oldState));
            }

            if (oldState.AppFlags != newState.AppFlags)
            {
                AppFlagsChanged?.Invoke(this, new AppFlagsEventArgs(newState, oldState));
            }

            if (oldState.UserState != newState.UserState)
            {
                UserStateChanged?.Invoke(this, new UserStateEventArgs(newState, oldState));
            }

            if (oldState.AppLifecycleState != newState.AppLifecycleState)
            {
                AppLifecycleStateChanged?.Invoke(this, new AppLifecycleStateEventArgs(newState, oldState));
            }

            // The general event is raised once per applied update, after the specific events, even
            // if no specific handler was attached.
            StateChanged?.Invoke(this, new StateChangedEventArgs(newState, oldState));
        };

        // The queue is first-in, first-out, so deferred changes are applied in the order they were
        // requested.
        if (_deferStateChanges)
            _deferredActions.Enqueue(action);
        else
            action();
    }
}
