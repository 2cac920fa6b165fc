namespace LanvaNix.Library.Application;

/// <summary>
/// The user's sign-in state: just signed in (user data still loading), authenticated, or not.
/// </summary>
public enum UserState
{
    None,
    SignedIn,
    Authenticated,
    NotAuthenticated
}
