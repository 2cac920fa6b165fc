namespace LanvaNix.Services.Authentication;

/// <summary>
/// The slots of AuthenticationService.SignOutDependentTasks that services fill with their sign-out
/// work (run in slot order, after Firebase's).
/// </summary>
public static class SignOutServices
{
    public const int ChatDrafts = 2;
}
