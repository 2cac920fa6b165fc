// Stand-in for the app's REST servers: the data they keep, in memory.
using System.Security.Cryptography;
using System.Text.Json.Nodes;

namespace Backend;

public sealed class Account
{
    public int Id;
    public string Uuid = Guid.NewGuid().ToString();
    public string Email;
    public byte[] Salt;
    public byte[] PasswordHash;
    public string FirstName;
    public string LastName;
    public string DateOfBirth;
    public bool Activated;
    public DateTime CreatedOn = DateTime.UtcNow;
    public string SelfPersonaId;
    public readonly Dictionary<string, bool> Preferences = new();
    public readonly HashSet<string> Follows = new();

    public string FullName => $"{FirstName} {LastName}".Trim();
}

public sealed record Grant(int UserId, DateTime Expires);

/// <summary>A mail the servers would have sent (activation and sign-in links), kept so it can be read back.</summary>
public sealed record OutboxMail(string To, string Kind, string Token, DateTime SentUtc);

/// <summary>
/// Everything the servers hold. One lock guards it all: handlers take Gate while they read or change it.
/// </summary>
public sealed class Store
{
    public readonly object Gate = new();
    private int nextId = 1000;

    public readonly Dictionary<int, Account> Accounts = new();
    public readonly Dictionary<string, Grant> AccessTokens = new();
    public readonly Dictionary<string, Grant> RefreshTokens = new();
    public readonly Dictionary<string, Grant> ActivationTokens = new();
    public readonly Dictionary<string, Grant> DeviceTokens = new();
    public readonly Dictionary<string, Grant> MagicLinks = new();
    public readonly List<OutboxMail> Outbox = new();

    public readonly Dictionary<string, JsonObject> Personas = new();
    public readonly Dictionary<string, JsonObject> Listeners = new();
    public readonly Dictionary<string, JsonObject> Teams = new();
    public readonly Dictionary<string, JsonObject> RosteredPersonas = new();
    public readonly Dictionary<string, JsonObject> Events = new();
    public readonly Dictionary<string, JsonObject> Series = new();
    public readonly Dictionary<string, JsonObject> Messages = new();
    /// <summary>Per-user copies of messages: (user id, message id) to its folder and read flag.</summary>
    public readonly Dictionary<(int, string), JsonObject> Mailboxes = new();
    public readonly List<JsonObject> Reminders = new();
    public readonly Dictionary<string, JsonObject> Articles = new();
    public readonly Dictionary<string, JsonObject> Galleries = new();
    public readonly Dictionary<string, JsonObject> Media = new();
    public readonly Dictionary<string, byte[]> Assets = new();
    public readonly Dictionary<string, JsonObject> Venues = new();
    public readonly Dictionary<string, JsonObject> SubVenues = new();
    public readonly Dictionary<string, DateTime> PlayTokens = new();
    /// <summary>The chat's Realtime Database (its own lock).</summary>
    public readonly RealtimeDatabase Database = new();

    public readonly JsonArray Sports;
    /// <summary>Organizations that exist before any team (Data/organizations.json): id, name and the features they have on.</summary>
    public readonly JsonArray Organizations;

    public Store()
    {
        var file = Path.Combine(AppContext.BaseDirectory, "Data", "sports.json");
        Sports = File.Exists(file) ? JsonNode.Parse(File.ReadAllText(file)) as JsonArray : new JsonArray();
        var orgs = Path.Combine(AppContext.BaseDirectory, "Data", "organizations.json");
        Organizations = File.Exists(orgs) ? JsonNode.Parse(File.ReadAllText(orgs)) as JsonArray : new JsonArray();
    }

    public int NextNumber() => ++nextId;

    public string NextId() => NextNumber().ToString();

    public static string NewToken() => Convert.ToHexString(RandomNumberGenerator.GetBytes(24)).ToLowerInvariant();

    public static byte[] Hash(string password, byte[] salt) => Rfc2898DeriveBytes.Pbkdf2(password ?? string.Empty, salt, 10000, HashAlgorithmName.SHA256, 32);

    public Account FindByEmail(string email) => Accounts.Values.FirstOrDefault(a => string.Equals(a.Email, email?.Trim(), StringComparison.OrdinalIgnoreCase));

    public bool CheckPassword(Account account, string password) => CryptographicOperations.FixedTimeEquals(account.PasswordHash, Hash(password, account.Salt));

    /// <summary>Takes a one-time token from a table if it is there and not expired.</summary>
    public Account Redeem(Dictionary<string, Grant> table, string token)
    {
        if (token == null || !table.Remove(token, out var grant) || grant.Expires < DateTime.UtcNow) return null;
        return Accounts.GetValueOrDefault(grant.UserId);
    }

    /// <summary>Issues an access token (one hour) and a refresh token (thirty days).</summary>
    public JsonObject IssueTokens(Account account)
    {
        var access = NewToken();
        var refresh = NewToken();
        AccessTokens[access] = new Grant(account.Id, DateTime.UtcNow.AddHours(1));
        RefreshTokens[refresh] = new Grant(account.Id, DateTime.UtcNow.AddDays(30));
        return new JsonObject
        {
            ["access_token"] = access,
            ["refresh_token"] = refresh,
            ["token_type"] = "bearer",
            ["expires_in"] = 3600
        };
    }

    public Account FromAccessToken(string token) =>
        token != null && AccessTokens.TryGetValue(token, out var grant) && grant.Expires > DateTime.UtcNow ? Accounts.GetValueOrDefault(grant.UserId) : null;

    public void Mail(string to, string kind, string token) => Outbox.Add(new OutboxMail(to, kind, token, DateTime.UtcNow));

    /// <summary>The rostered personas a user is: those whose invitation went to one of the user's addresses.</summary>
    public IEnumerable<JsonObject> RosterEntriesOf(Account account) =>
        RosteredPersonas.Values.Where(r => string.Equals(r["invitation"].Str("email_address"), account.Email, StringComparison.OrdinalIgnoreCase) || r.Str("persona_id") == account.SelfPersonaId);

    /// <summary>The ids of the personas the user speaks for: the user's own and the rostered entries that are the user.</summary>
    public HashSet<string> PersonasOfUser(Account account)
    {
        var ids = RosterEntriesOf(account).SelectMany(r => new[] { r.Str("persona_id"), r.Str("id") }).Where(i => i != null).ToHashSet();
        if (account.SelfPersonaId != null) ids.Add(account.SelfPersonaId);
        return ids;
    }

    public IEnumerable<string> TeamIdsOf(Account account) => RosterEntriesOf(account).Select(r => r.Str("team_id")).Distinct();
}
