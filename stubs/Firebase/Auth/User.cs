// Stand-in for Firebase.Auth.User (Firebase iOS binding): a signed-in user. Its ID token is an unsigned JWT
// made here, naming the user and valid for an hour.
using System.Text;
using System.Text.Json;
using Foundation;

namespace Firebase.Auth;

public class User : NSObject
{
    internal User(string uid, string? email, string? displayName) : base(NSObjectFlag.Empty)
    {
        Uid = uid;
        Email = email;
        DisplayName = displayName;
    }

    public string Uid { get; }
    public string? Email { get; }
    public string? DisplayName { get; }
    public string ProviderId => "firebase";

    public Task<string> GetIdTokenAsync() => GetIdTokenAsync(false);

    public Task<string> GetIdTokenAsync(bool forceRefresh)
    {
        var now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        var header = Encode(new Dictionary<string, object> { ["alg"] = "none", ["typ"] = "JWT" });
        var payload = Encode(new Dictionary<string, object?>
        {
            ["sub"] = Uid,
            ["user_id"] = Uid,
            ["email"] = Email,
            ["iat"] = now,
            ["exp"] = now + 3600
        });
        return Task.FromResult($"{header}.{payload}.");
    }

    static string Encode<T>(T value) =>
        Convert.ToBase64String(Encoding.UTF8.GetBytes(JsonSerializer.Serialize(value))).TrimEnd('=').Replace('+', '-').Replace('/', '_');
}
