using System;
using System.Threading.Tasks;
using Foundation;

namespace LanvaNix.Services.Firebase;

/// <summary>
/// The Firebase user session over Firebase Auth: custom-token sign-in, sign-out and the auth state
/// listener, which raises AuthChanged and completes WaitUntilAuthenticated.
/// </summary>
public class FirebaseAuthImpl : BaseFirebaseAuthImpl
{
    private NSObject authStateListener;

    public override event FirebaseAuthChangedHandler AuthChanged;

    protected static global::Firebase.Auth.Auth NativeAuth => global::Firebase.Auth.Auth.DefaultInstance;

    public override void Initialize()
    {
        if (authStateListener != null)
            return;
        authStateListener = NativeAuth.AddAuthStateDidChangeListener(async (auth, user) =>
        {
            if (user != null)
                SignInCompleted();
            else
                SignOutCompleted();
            AuthChanged?.Invoke(this, new FirebaseUserEventArgs(await ToFirebaseUserAsync(user)));
        });
    }

    public override Task<bool> IsAuthenticatedAsync() => Task.FromResult(NativeAuth.CurrentUser != null);

    public override Task<FirebaseUser> GetCurrentUserAsync() => ToFirebaseUserAsync(NativeAuth.CurrentUser);

    public override async Task<FirebaseUser> SignInWithCustomTokenAsync(string firebaseJwtToken)
    {
        var result = await NativeAuth.SignInWithCustomTokenAsync(firebaseJwtToken);
        SignInCompleted();
        return await ToFirebaseUserAsync(result?.User);
    }

    public override Task SignOutAsync()
    {
        if (!NativeAuth.SignOut(out var error))
            return Task.FromException(new Exception(error?.LocalizedDescription));
        SignOutCompleted();
        return Task.CompletedTask;
    }

    public override void Dispose()
    {
        if (authStateListener != null)
            NativeAuth.RemoveAuthStateDidChangeListener(authStateListener);
        authStateListener = null;
    }

    protected static async Task<FirebaseUser> ToFirebaseUserAsync(global::Firebase.Auth.User user)
    {
        if (user == null)
            return null;
        return new FirebaseUser
        {
            Uid = user.Uid,
            IdToken = await user.GetIdTokenAsync(),
            ProviderId = user.ProviderId,
            DisplayName = user.DisplayName,
            Email = user.Email
        };
    }
}
