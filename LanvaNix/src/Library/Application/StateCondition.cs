/*
 * Decides whether a state transition should fire a task. A condition stores up to four required
 * values, built through the nested Builder, and Evaluate checks them against a current snapshot
 * and an optional previous one. It passes only when every required value holds now and at least
 * one of them has just changed into place, so it fires on the transition rather than for as long
 * as the state lasts. A missing previous snapshot counts as a change for every component except
 * the lifecycle.
 */
using System;

namespace LanvaNix.Library.Application;

/// <summary>
/// PreviousState is null when a check is made against the current state alone, with no transition
/// behind it.
/// </summary>
public struct StateEvaluationContext(StateContext currentState, StateContext? previousState = null) : IEvaluationContext
{
    public StateContext CurrentState { get; } = currentState;
    public StateContext? PreviousState { get; } = previousState;
}

public class StateCondition : ICondition<StateEvaluationContext>
{
    public AppState? RequiredAppState { get; }
    public AppFlags? RequiredAppFlags { get; }
    public UserState? RequiredUserState { get; }
    public AppLifecycleState? RequiredAppLifecycleState { get; }

    private StateCondition(
        AppState? requiredAppState,
        AppFlags? requiredAppFlags,
        UserState? requiredUserState,
        AppLifecycleState? requiredAppLifecycleState)
    {
        RequiredAppState = requiredAppState;
        RequiredAppFlags = requiredAppFlags;
        RequiredUserState = requiredUserState;
        RequiredAppLifecycleState = requiredAppLifecycleState;
    }

    /// <summary>
    /// Each set constraint adds one to the total. A value match with a relevant change counts as
    /// matched, a value match without one counts as unmatched, and a mismatch adds to neither,
    /// which leaves the sum short of the total. Example: AppState and UserState are required, both
    /// match, and only UserState changed, giving total 2, matched 1, unmatched 1, so the result is
    /// true. If neither changed, matched is 0 and the result is false. With no constraint set,
    /// total and matched are both 0, so the result is false.
    /// </summary>
    public bool Evaluate(StateEvaluationContext context)
    {
        var hasAppStateConstraint = RequiredAppState != null;
        var hasAppFlagsConstraint = RequiredAppFlags != null;
        var hasUserStateConstraint = RequiredUserState != null;
        var hasAppLifecycleConstraint = RequiredAppLifecycleState != null;

        var appStateMatch = hasAppStateConstraint && context.CurrentState.AppState == RequiredAppState;
        var appStateRelevant = HasRelevantValueChange(context.PreviousState?.AppState, context.CurrentState.AppState);
        var appFlagsRelevant = AppFlagsRelevantChangeOccurred(context);
        var userStateRelevant = HasRelevantValueChange(context.PreviousState?.UserState, context.CurrentState.UserState);
        var appLifecycleRelevant = context.PreviousState != null && context.PreviousState?.AppLifecycleState != AppLifecycleState.None &&
                             HasRelevantValueChange(context.PreviousState?.AppLifecycleState, context.CurrentState.AppLifecycleState);

        var userStateMatch = hasUserStateConstraint && context.CurrentState.UserState == RequiredUserState;
        var appFlagsMatch = hasAppFlagsConstraint && context.CurrentState.AppFlags.HasFlag(RequiredAppFlags);
        var appLifecycleMatch = hasAppLifecycleConstraint &&
                         context.CurrentState.AppLifecycleState == RequiredAppLifecycleState;

        var totalConstraints = 0;
        var matchedConstraints = 0;
        var unmatchedConstraints = 0;

        if (hasAppStateConstraint)
        {
            totalConstraints++;
            matchedConstraints += appStateMatch && appStateRelevant ? 1 : 0;
            unmatchedConstraints += appStateMatch && !appStateRelevant ? 1 : 0;
        }

        if (hasAppFlagsConstraint)
        {
            totalConstraints++;
            matchedConstraints += appFlagsMatch && appFlagsRelevant ? 1 : 0;
            unmatchedConstraints += appFlagsMatch && !appFlagsRelevant ? 1 : 0;
        }

        if (hasUserStateConstraint)
        {
            totalConstraints++;
            matchedConstraints += userStateMatch && userStateRelevant ? 1 : 0;
            unmatchedConstraints += userStateMatch && !userStateRelevant ? 1 : 0;
        }

        // A lifecycle constraint adds to the total even when there is no previous snapshot or the
        // previous lifecycle is None, but then adds to neither counter, so the whole condition
        // fails. A lifecycle requirement can therefore only pass on an actual transition.
        if (hasAppLifecycleConstraint)
        {
            totalConstraints++;
            if (context.PreviousState != null && context.PreviousState?.AppLifecycleState != AppLifecycleState.None)
            {
                matchedConstraints += appLifecycleMatch && appLifecycleRelevant ? 1 : 0;
                unmatchedConstraints += appLifecycleMatch && !appLifecycleRelevant ? 1 : 0;
            }
        }

        return matchedConstraints > 0 && matchedConstraints + unmatchedConstraints == totalConstraints;
    }
    
    /// <summary>
    /// Flags count as relevant only when they changed and the previous flags lacked at least one
    /// required bit. Example: with A required, going from B to A|B is relevant, but going from A|B
    /// to A is not, because A was already set.
    /// </summary>
    private bool AppFlagsRelevantChangeOccurred(StateEvaluationContext context)
    {
        var flagsChanged = HasRelevantValueChange(context.PreviousState?.AppFlags, context.CurrentState.AppFlags);
        if (RequiredAppFlags == null || !flagsChanged) return false;
        
        var previousFlags = context.PreviousState?.AppFlags ?? AppFlags.None;
        return !previousFlags.HasFlag(RequiredAppFlags);
    }

    private static bool HasRelevantValueChange<T>(T? previousValue, T currentValue) where T : struct
    {
        return previousValue != null && !previousValue.Value.Equals(currentValue) || 
               previousValue == null;
    }

    public class Builder
    {
        private AppState? _requiredAppState;
        private AppFlags? _requiredAppFlags;
        private UserState? _requiredUserState;
        private AppLifecycleState? _requiredAppLifecycleState;

        /// <summary>
        /// Each With call overwrites the earlier value for that component, and components that are
        /// never set stay null and are not checked.
        /// </summary>
        public Builder WithAppState(AppState appState)
        {
            _requiredAppState = appState;
            return this;
        }

        public Builder WithAppFlags(AppFlags appFlags)
        {
            _requiredAppFlags = appFlags;
            return this;
        }

        public Builder WithUserState(UserState userState)
        {
            _requiredUserState = userState;
            return this;
        }

        public Builder WithAppLifecycleState(AppLifecycleState appLifecycleState)
        {
            _requiredAppLifecycleState = appLifecycleState;
            return this;
        }

        public StateCondition Build() => 
            new StateCondition(_requiredAppState, _requiredAppFlags, _requiredUserState, _requiredAppLifecycleState);
    }
}
