// Stand-in for Firebase.Auth.Auth (Firebase iOS binding): sign-in with a custom token, kept in memory. There is
// no auth server here: the token's signature is not checked, its payload names the user ("uid", as custom
// tokens carry it), and a token that is no JWT is refused as invalid.
using System.Text;
using System.Text.Json;
using Foundation;

namespace Firebase.Auth;

public class Auth : NSObject
{
    const string ErrorDomain = "FIRAuthErrorDomain";
    const int InvalidCustomTokenCode = 17000;

    static readonly Lazy<Auth> defaultInstance = new(() => new Auth());

    readonly object gate = new();
    readonly Dictionary<NSObject, AuthStateDidChangeListenerHandler> listeners = new();
    User? currentUser;

    Auth() : base(NSObjectFlag.Empty)
    {
    }

    public static Auth DefaultInstance => defaultInstance.Value;

    public User? CurrentUser
    {
        get { lock (gate) return currentUser; }
    }

    public Task<AuthDataResult> SignInWithCustomTokenAsync(string token)
    {
        User user;
        try
        {
            user = UserFromCustomToken(token);
        }
        catch (Exception ex) when (ex is FormatException or JsonException or ArgumentException or KeyNotFoundException or InvalidOperationException)
        {
            var info = new NSDictionary(NSError.LocalizedDescriptionKey, new NSString("The custom token format is incorrect. Please check the documentation."));
            return Task.FromException<AuthDataResult>(new NSErrorException(new NSError(new NSString(ErrorDomain), InvalidCustomTokenCode, info)));
        }

        SetUser(user);
        return Task.FromResult(new AuthDataResult(user));
    }

    /// <summary>
    /// Here sign-out always succeeds and leaves the error null, whereas Firebase can fail a
    /// sign-out and report why through that error.
    /// </summary>
    public bool SignOut(out NSError? error)
    {
        error = null;
        SetUser(null);
        return true;
    }

    /// <summary>Calls the listener now with the current user, then on every sign-in and sign-out.</summary>
    public NSObject AddAuthStateDidChangeListener(AuthStateDidChangeListenerHandler listener)
    {
        ArgumentNullException.ThrowIfNull(listener);
        var handle = new NSObject(NSObjectFlag.Empty);
        User? user;
        lock (gate)
        {
            listeners[handle] = listener;
            user = currentUser;
        }
        // The listener runs at once, on the caller's thread. Later calls from SetUser also run on
        // the thread that changed the user. Firebase instead invokes auth state listeners on the
        // main thread.
        listener(this, user);
        return handle;
    }

    public void RemoveAuthStateDidChangeListener(NSObject listenerHandle)
    {
        lock (gate)
            listeners.Remove(listenerHandle);
    }

    void SetUser(User? user)
    {
        AuthStateDidChangeListenerHandler[] toCall;
        lock (gate)
        {
            if (ReferenceEquals(currentUser, user))
                return;
            currentUser = user;
            toCall = listeners.Values.ToArray();
        }
        foreach (var listener in toCall)
            listener(this, user);
    }

    static User UserFromCustomToken(string token)
    {
        ArgumentException.ThrowIfNullOrWhiteSpace(token);
        var parts = token.Split('.');
        if (parts.Length != 3)
            throw new FormatException("A custom token is a JWT of three parts.");
        var payload = parts[1].Replace('-', '+').Replace('_', '/');
        payload = payload.PadRight(payload.Length + (4 - payload.Length % 4) % 4, '=');
        using var json = JsonDocument.Parse(Encoding.UTF8.GetString(Convert.FromBase64String(payload)));
        var root = json.RootElement;
        var uid = root.GetProperty("uid").GetString();
        ArgumentException.ThrowIfNullOrWhiteSpace(uid);
        var claims = root.TryGetProperty("claims", out var c) && c.ValueKind == JsonValueKind.Object ? c : default;
        return new User(uid, Text(claims, "email"), Text(claims, "name"));
    }

    static string? Text(JsonElement obj, string name) =>
        obj.ValueKind == JsonValueKind.Object && obj.TryGetProperty(name, out var v) && v.ValueKind == JsonValueKind.String ? v.GetString() : null;
}
