using LanvaNix.Library.Application;
using Xunit;

namespace LanvaNix.Tests.App;

/// <summary>The rule the start's tasks wait on: all constraints hold and at least one has just become true.</summary>
public class StateConditionTests
{
    static StateContext State(AppState app, UserState user = UserState.None, AppFlags flags = AppFlags.None) =>
        new(app, flags, user, AppLifecycleState.Initial);

    static bool Fires(StateCondition condition, StateContext current, StateContext? previous) =>
        condition.Evaluate(new StateEvaluationContext(current, previous));

    [Fact]
    public void A_state_fires_when_it_is_entered_but_not_when_it_stays()
    {
        var start = new StateCondition.Builder().WithAppState(AppState.Start).Build();

        Assert.True(Fires(start, State(AppState.Start), State(AppState.None)));
        Assert.False(Fires(start, State(AppState.Start), State(AppState.Start)));
        Assert.False(Fires(start, State(AppState.Ready), State(AppState.Start)));
    }

    [Fact]
    public void An_unchanged_constraint_allows_but_does_not_trigger()
    {
        var signedInWhenReady = new StateCondition.Builder().WithAppState(AppState.Ready).WithUserState(UserState.SignedIn).Build();

        Assert.True(Fires(signedInWhenReady, State(AppState.Ready, UserState.SignedIn), State(AppState.Ready, UserState.NotAuthenticated)));
        Assert.False(Fires(signedInWhenReady, State(AppState.Ready, UserState.NotAuthenticated), State(AppState.Start, UserState.NotAuthenticated)));
    }

    [Fact]
    public void Flags_trigger_only_when_the_required_bits_become_set()
    {
        var noInternet = new StateCondition.Builder().WithAppFlags(AppFlags.NoInternet).Build();

        Assert.True(Fires(noInternet, State(AppState.Ready, flags: AppFlags.NoInternet), State(AppState.Ready)));
        Assert.False(Fires(noInternet, State(AppState.Ready, flags: AppFlags.NoInternet | AppFlags.SalesforceSdkReady), State(AppState.Ready, flags: AppFlags.NoInternet)));
    }

    [Fact]
    public async Task Changes_held_back_while_a_task_runs_are_all_applied_when_it_ends()
    {
        var manager = new StateManager();
        var running = new TaskCompletionSource();
        manager.DeferStateChangesWhile(running.Task);

        manager.SetAppState(AppState.Ready);
        manager.SetAppFlags(AppFlags.NoInternet);
        running.SetResult();

        await SolviTro.SolviTroServerFixture.Eventually(() => manager.CurrentAppFlags == AppFlags.NoInternet, 5);
        Assert.Equal(AppState.Ready, manager.CurrentAppState);
    }
}
