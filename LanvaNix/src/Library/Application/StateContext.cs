/*
 * Immutable snapshot of the four state components that StateCondition compares. Default starts the
 * lifecycle at Initial, and StateCondition ignores lifecycle moves out of None.
 */
namespace LanvaNix.Library.Application;

public struct StateContext(
    AppState appState,
    AppFlags appFlags,
    UserState userState,
    AppLifecycleState appLifecycleState)
{
    public AppState AppState { get; } = appState;
    public AppFlags AppFlags { get; } = appFlags;
    public UserState UserState { get; } = userState;
    public AppLifecycleState AppLifecycleState { get; } = appLifecycleState;

    public static StateContext Default => new StateContext(
        AppState.None,
        AppFlags.None,
        UserState.None,
        AppLifecycleState.Initial
    );
}
