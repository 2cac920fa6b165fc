/*
 * Event payloads that carry the full state snapshot before and after a change. Each subclass only
 * adds typed accessors that read one component of those two snapshots, so they all hold the same
 * data and differ only in what they expose.
 */
using System;
using LanvaNix.ExtensionMethods;

namespace LanvaNix.Library.Application;

public class StateChangedEventArgs : EventArgs
{
    public StateContext NewState { get; }
    public StateContext OldState { get; }

    internal StateChangedEventArgs(StateContext newState, StateContext oldState)
    {
        NewState = newState;
        OldState = oldState;
    }

    /// <summary>
    /// Builds a new instance from an existing one. StateContext is a struct, so both snapshots are
    /// copied rather than shared.
    /// </summary>
    internal StateChangedEventArgs(StateChangedEventArgs eventArgs) : this(eventArgs.NewState,
        eventArgs.OldState)
    {
    }
}

public class AppStateEventArgs : StateChangedEventArgs
{
    public AppState NewAppState => NewState.AppState;
    public AppState OldAppState => OldState.AppState;
    internal AppStateEventArgs(StateContext newState, StateContext oldState) : base(newState, oldState) {  }
}

public class AppFlagsEventArgs : StateChangedEventArgs
{
    public AppFlags NewAppFlags => NewState.AppFlags;
    public AppFlags OldAppFlags => OldState.AppFlags;
    internal AppFlagsEventArgs(StateContext newState, StateContext oldState) : base(newState, oldState) {  }
}

public class UserStateEventArgs : StateChangedEventArgs
{
    public UserState NewUserState => NewState.UserState;
    public UserState OldUserState => OldState.UserState;
    internal UserStateEventArgs(StateContext newState, StateContext oldState) : base(newState, oldState) {  }
}

public class AppLifecycleStateEventArgs : StateChangedEventArgs
{
    /// <summary>
    /// Despite having no New prefix, this reads NewState, unlike the Old-prefixed sibling below.
    /// </summary>
    public AppLifecycleState AppLifecycleState => NewState.AppLifecycleState;
    /// <summary>
    /// The lifecycle state before the change.
    /// </summary>
    public AppLifecycleState OldAppLifecycleState => OldState.AppLifecycleState;
    internal AppLifecycleStateEventArgs(StateContext newState, StateContext oldState) : base(newState, oldState) {  }
}
