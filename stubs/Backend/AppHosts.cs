// Stand-in for the app's REST servers: maps each host's endpoints under /{host}.
using System.Text.Json.Nodes;

namespace Backend;

internal static partial class AppHosts
{
    public static void Map(WebApplication app, Store store)
    {
        MapUserHost(app.MapGroup("/user.evviria.com"), store);
        var api = app.MapGroup("/api.evviria.com");
        MapPersonas(api, store);
        MapTeams(api, store);
        MapRoster(api, store);
        MapCalendar(api, store);
        MapStats(api, store);
        MapContent(api, store);
        MapOtherHosts(app, store);

        // The mails the servers would have sent: ?to=address.
        app.MapGet("/outbox", (string to) =>
        {
            lock (store.Gate)
            {
                return J.Raw(new JsonArray(store.Outbox.Where(m => to == null || string.Equals(m.To, to, StringComparison.OrdinalIgnoreCase))
                    .Select(m => (JsonNode)new JsonObject { ["to"] = m.To, ["kind"] = m.Kind, ["token"] = m.Token, ["sent"] = m.SentUtc.ToString("o") }).ToArray()));
            }
        });
    }

    /// <summary>The signed-in account from the bearer token, or null.</summary>
    private static Account Me(HttpContext context, Store store)
    {
        var header = context.Request.Headers.Authorization.ToString();
        var token = header.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase) ? header[7..].Trim() : null;
        return store.FromAccessToken(token);
    }

    private static IResult Unauthorized() => J.Error(401, "unauthorized", "A valid access token is required.");

    private static IResult NotFound(string what) => J.Error(404, "not_found", what + " not found.");

    /// <summary>Runs a handler for a signed-in user under the store's lock.</summary>
    private static async Task<IResult> Authed(HttpContext context, Store store, Func<Account, JsonObject, IResult> handler)
    {
        var body = await J.Body(context.Request);
        lock (store.Gate)
        {
            var me = Me(context, store);
            return me == null ? Unauthorized() : handler(me, body);
        }
    }

    #region user.evviria.com

    private static void MapUserHost(RouteGroupBuilder user, Store store)
    {
        user.MapPost("/oauth/token", async (HttpContext context) =>
        {
            var body = await J.Body(context.Request);
            lock (store.Gate)
            {
                Account account;
                switch (body.Str("grant_type"))
                {
                    case "password":
                        account = store.FindByEmail(body.Str("username"));
                        if (account == null || !store.CheckPassword(account, body.Str("password")))
                            return J.Error(401, "invalid_grant", "The email or password is incorrect.");
                        if (!account.Activated)
                            return J.Error(401, "account_not_activated", "The account is not activated yet.");
                        break;
                    case "device_token":
                        account = store.Redeem(store.DeviceTokens, body.Str("device_auth_token"));
                        break;
                    case "magic_link":
                        account = store.Redeem(store.MagicLinks, body.Str("magic_link_token"));
                        if (account != null) account.Activated = true;
                        break;
                    case "refresh_token":
                        account = store.Redeem(store.RefreshTokens, body.Str("refresh_token"));
                        break;
                    default:
                        return J.Error(400, "unsupported_grant_type", "Unknown grant type.");
                }
                return account == null ? J.Error(401, "invalid_grant", "The grant is invalid or expired.") : J.Raw(store.IssueTokens(account));
            }
        });

        user.MapPost("/oauth/revoke", (HttpContext context) =>
        {
            lock (store.Gate)
            {
                var me = Me(context, store);
                if (me == null) return Unauthorized();
                // Signing out ends every session of the user.
                foreach (var table in new[] { store.AccessTokens, store.RefreshTokens })
                    foreach (var key in table.Where(kv => kv.Value.UserId == me.Id).Select(kv => kv.Key).ToList())
                        table.Remove(key);
                return Results.NoContent();
            }
        });

        user.MapPost("/oauth/magic_link", async (HttpContext context) =>
        {
            var body = await J.Body(context.Request);
            lock (store.Gate)
            {
                var account = store.FindByEmail(body.Str("email"));
                if (account != null)
                {
                    var token = Store.NewToken();
                    store.MagicLinks[token] = new Grant(account.Id, DateTime.UtcNow.AddMinutes(15));
                    store.Mail(account.Email, "magic_link", token);
                }
                // The answer does not tell whether the address has an account.
                return Results.NoContent();
            }
        });

        user.MapPost("/oauth/firebase_token", (HttpContext context, CancellationToken ct) => Authed(context, store, (me, _) =>
        {
            // An unsigned JWT naming the user; the Firebase stand-in reads only its subject.
            static string B64(string s) => Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(s)).TrimEnd('=').Replace('+', '-').Replace('/', '_');
            var now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            var jwt = B64("{\"alg\":\"none\",\"typ\":\"JWT\"}") + "." + B64($"{{\"sub\":\"{me.Uuid}\",\"uid\":\"{me.Uuid}\",\"iat\":{now},\"exp\":{now + 3600}}}") + ".";
            return J.Raw(new JsonObject { ["jwt"] = jwt });
        }));

        user.MapGet("/me", (HttpContext context, CancellationToken ct) => Authed(context, store, (me, _) => J.Ok(new JsonObject { ["user"] = UserJson(me, store) })));

        user.MapPost("/users", async (HttpContext context) =>
        {
            var body = await J.Body(context.Request);
            var u = body["user"] as JsonObject ?? body;
            lock (store.Gate)
            {
                var email = u.Str("email")?.Trim();
                if (string.IsNullOrWhiteSpace(email) || !email.Contains('@')) return J.Error(422, "invalid_email", "A valid email is required.");
                if (string.IsNullOrEmpty(u.Str("password")) || u.Str("password").Length < 8) return J.Error(422, "invalid_password", "The password needs at least 8 characters.");
                if (store.FindByEmail(email) != null) return J.Error(422, "email_taken", "An account with this email exists.");

                var salt = System.Security.Cryptography.RandomNumberGenerator.GetBytes(16);
                var account = new Account
                {
                    Id = store.NextNumber(),
                    Email = email,
                    Salt = salt,
                    PasswordHash = Store.Hash(u.Str("password"), salt),
                    FirstName = u.Str("first_name"),
                    LastName = u.Str("last_name"),
                    DateOfBirth = u.Str("date_of_birth")
                };
                store.Accounts[account.Id] = account;

                // Every account has its own ("self") persona.
                var persona = new JsonObject
                {
                    ["id"] = store.NextNumber(),
                    ["first_name"] = account.FirstName,
                    ["last_name"] = account.LastName,
                    ["date_of_birth"] = account.DateOfBirth,
                    ["type"] = "self",
                    ["email_addresses"] = new JsonArray(new JsonObject { ["address"] = email, ["is_primary"] = true }),
                    ["user"] = new JsonObject { ["id"] = account.Id, ["uuid"] = account.Uuid, ["first_last_name"] = account.FullName },
                    ["user_id"] = account.Id,
                    ["persona_listeners"] = new JsonArray(), // its guardians
                    ["created_at"] = J.Now()
                };
                store.Personas[persona.Str("id")] = persona;
                account.SelfPersonaId = persona.Str("id");

                var token = Store.NewToken();
                store.ActivationTokens[token] = new Grant(account.Id, DateTime.UtcNow.AddDays(7));
                store.Mail(email, "activation", token);
                return Results.Content(new JsonObject { ["result"] = UserJson(account, store) }.ToJsonString(), "application/json", null, 201);
            }
        });

        user.MapPost("/users/activate", async (HttpContext context) =>
        {
            var body = await J.Body(context.Request);
            lock (store.Gate)
            {
                var account = store.Redeem(store.ActivationTokens, body.Str("activation_token"));
                if (account == null) return J.Error(404, "invalid_token", "The activation link is invalid or expired.");
                account.Activated = true;
                // The activated user signs in once with this token.
                var token = Store.NewToken();
                store.DeviceTokens[token] = new Grant(account.Id, DateTime.UtcNow.AddMinutes(10));
                return J.Raw(new JsonObject { ["authentication_token"] = token });
            }
        });

        user.MapGet("/users/status", (string email) =>
        {
            lock (store.Gate)
            {
                var account = store.FindByEmail(email);
                if (account == null) return J.Ok(null); // no account: the app goes on to create one
                var at = account.Email.IndexOf('@');
                var masked = account.Email[..1] + new string('*', Math.Max(1, at - 1)) + account.Email[at..];
                return J.Ok(new JsonObject
                {
                    ["user_is_activated"] = account.Activated,
                    ["email_is_primary"] = true,
                    ["email_is_validated"] = account.Activated,
                    ["masked_primary_email"] = masked,
                    ["must_change_password"] = false,
                    ["force_reset_password"] = false,
                    ["primary_email"] = account.Email,
                    ["message"] = account.Activated ? "active" : "pending_activation"
                });
            }
        });

        user.MapGet("/user_preferences", (HttpContext context, CancellationToken ct) => Authed(context, store, (me, _) =>
            J.Ok(new JsonArray(me.Preferences.Select(p => (JsonNode)new JsonObject { ["key"] = p.Key, ["value"] = p.Value }).ToArray()))));

        user.MapPut("/user_preferences", (HttpContext context, CancellationToken ct) => Authed(context, store, (me, body) =>
        {
            var key = body.Str("key");
            if (string.IsNullOrWhiteSpace(key)) return J.Error(422, "invalid_key", "A preference key is required.");
            me.Preferences[key] = string.Equals(body.Str("value"), "true", StringComparison.OrdinalIgnoreCase);
            return J.Ok(new JsonObject { ["key"] = key, ["value"] = me.Preferences[key] });
        }));
    }

    private static JsonObject UserJson(Account a, Store store)
    {
        // Role assignments: the organizations of the teams the user administers.
        var roles = new JsonArray();
        foreach (var orgId in store.Teams.Values.Where(t => t.Int("owner_id") == a.Id && t["org_id"] != null).Select(t => t.Str("org_id")).Distinct())
            roles.Add(new JsonObject { ["resource_type"] = "Organization", ["resource_id"] = orgId, ["role_key"] = "orgAdmin", ["role"] = "org_admin" });
        return new JsonObject
        {
            ["id"] = a.Id,
            ["uuid"] = a.Uuid,
            ["user_name"] = a.Email,
            ["first_name"] = a.FirstName,
            ["last_name"] = a.LastName,
            ["created_on"] = a.CreatedOn.ToString("o"),
            ["email_addresses"] = new JsonArray(new JsonObject { ["address"] = a.Email, ["is_primary"] = true }),
            ["role_assignments"] = roles
        };
    }

    #endregion
}
