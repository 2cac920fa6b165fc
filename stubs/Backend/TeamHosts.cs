// Stand-in for the app's REST servers: personas, teams, follows, search, rosters, invites and permissions.
using System.Text.Json.Nodes;

namespace Backend;

internal static partial class AppHosts
{
    #region Personas

    private static void MapPersonas(RouteGroupBuilder api, Store store)
    {
        api.MapGet("/personas", (HttpContext c, CancellationToken ct) => Authed(c, store, (me, _) => J.Ok(J.Array(PersonasOf(me, store)))));

        api.MapGet("/personas/{id}", (HttpContext c, string id) => Authed(c, store, (me, _) =>
            store.Personas.TryGetValue(id, out var p) ? J.Ok(p) : NotFound("Persona")));

        api.MapGet("/users/{userId}/personas", (HttpContext c, int userId) => Authed(c, store, (me, _) =>
            store.Accounts.TryGetValue(userId, out var account) ? J.Ok(J.Array(PersonasOf(account, store))) : NotFound("User")));

        api.MapPut("/personas/{id}", (HttpContext c, string id) => Authed(c, store, (me, body) =>
        {
            if (!store.Personas.TryGetValue(id, out var persona)) return NotFound("Persona");
            if (!PersonasOf(me, store).Any(p => p.Str("id") == id)) return J.Error(403, "forbidden", "Not your persona.");
            foreach (var (key, value) in body.ToList())
                if (key is not ("id" or "user" or "type")) persona[key] = value?.DeepClone();
            // Addresses and numbers sent with "_destroy": 1 are deleted.
            foreach (var list in new[] { "email_addresses", "phone_numbers" })
                if (persona[list] is JsonArray items) foreach (var gone in items.Where(i => (int?)i?["_destroy"] == 1).ToList()) items.Remove(gone);
            if (id == me.SelfPersonaId)
            {
                me.FirstName = persona.Str("first_name") ?? me.FirstName;
                me.LastName = persona.Str("last_name") ?? me.LastName;
            }
            persona["updated_at"] = J.Now();
            return J.Ok(persona);
        }));

        // A guardian: the listener (by email) follows the persona (the listenee).
        api.MapPost("/persona_listeners", (HttpContext c, CancellationToken ct) => Authed(c, store, (me, body) =>
        {
            var personaId = body.Str("persona_id");
            if (personaId == null || !store.Personas.ContainsKey(personaId)) return NotFound("Persona");
            var email = body.Str("email");
            if (string.IsNullOrWhiteSpace(email)) return J.Error(422, "invalid_email", "An email is required.");
            var guardian = store.FindByEmail(email);
            var listener = new JsonObject
            {
                ["id"] = store.NextNumber(),
                ["listener_type"] = body.Str("listener_type") ?? "guardian",
                ["status"] = "pending", // until the invited guardian accepts
                ["email_address"] = new JsonObject { ["address"] = email, ["is_primary"] = true },
                ["listenee_email_address"] = me.Email,
                ["persona_id"] = personaId,
                ["initiator"] = body.Str("initiator"),
                ["user"] = guardian == null ? null : new JsonObject { ["id"] = guardian.Id, ["uuid"] = guardian.Uuid, ["first_last_name"] = guardian.FullName },
                ["created_at"] = J.Now()
            };
            store.Listeners[listener.Str("id")] = listener;
            ListenersOf(store.Personas[personaId]).Add(listener.DeepClone());
            store.Mail(email, "guardian_invite", listener.Str("id"));
            return J.Ok(listener);
        }));

        api.MapDelete("/persona_listeners/{id}", (HttpContext c, string id) => Authed(c, store, (me, _) =>
        {
            if (!store.Listeners.Remove(id, out var listener)) return NotFound("Listener");
            if (store.Personas.TryGetValue(listener.Str("persona_id"), out var persona))
            {
                var list = ListenersOf(persona);
                foreach (var item in list.Where(l => l.Str("id") == id).ToList()) list.Remove(item);
            }
            return Results.NoContent();
        }));

        api.MapPost("/persona_listeners/{id}/resend_invite", (HttpContext c, string id) => Authed(c, store, (me, _) =>
        {
            if (!store.Listeners.TryGetValue(id, out var listener)) return NotFound("Listener");
            store.Mail(listener["email_address"].Str("address"), "guardian_invite", id);
            return J.Ok(listener);
        }));
    }

    private static JsonArray ListenersOf(JsonObject persona) => persona["persona_listeners"] as JsonArray ?? (JsonArray)(persona["persona_listeners"] = new JsonArray());

    /// <summary>The user's own persona and those whose guardian the user is, which the guardian sees as household members ("other").</summary>
    private static IEnumerable<JsonObject> PersonasOf(Account account, Store store)
    {
        JsonObject self = null;
        if (account.SelfPersonaId != null && store.Personas.TryGetValue(account.SelfPersonaId, out self)) yield return self;
        foreach (var listener in store.Listeners.Values.Where(l => string.Equals(l["email_address"].Str("address"), account.Email, StringComparison.OrdinalIgnoreCase)))
            if (store.Personas.TryGetValue(listener.Str("persona_id"), out var listenee) && listenee != self)
            {
                var member = (JsonObject)listenee.DeepClone();
                member["type"] = "other";
                yield return member;
            }
    }

    #endregion

    #region Teams

    private static void MapTeams(RouteGroupBuilder api, Store store)
    {
        api.MapPost("/teams", (HttpContext c, CancellationToken ct) => Authed(c, store, (me, body) =>
        {
            if (string.IsNullOrWhiteSpace(body.Str("name"))) return J.Error(422, "invalid_name", "A team needs a name.");
            var team = (JsonObject)body.DeepClone();
            var id = store.NextId();
            team["id"] = id;
            team["owner_id"] = me.Id;
            // A team a user creates is the team service's independent team (TSTeamExtensions.TeamOriginatorType).
            team["originator_system"] ??= "TeamService";
            team["originator_type"] ??= "independent_team";
            team["originator_id"] ??= id;
            // Each team brings its organization, so its venues and features have a home.
            if (team.Int("org_id") == 0) team["org_id"] = store.NextNumber();
            team["org_details"] ??= new JsonObject { ["id"] = team.Int("org_id"), ["name"] = team.Str("name") };
            team["opponent_ids"] = new JsonArray();
            team["created_at"] = J.Now();
            store.Teams[id] = team;
            // The app puts the creator on the roster itself (CreateTeamViewModel), as its maker may.

            foreach (var kind in new[] { "photo", "video" })
            {
                // The team's two galleries are connected: the app shows them as one.
                var gallery = new JsonObject { ["id"] = store.NextNumber(), ["kind"] = kind, ["object_id"] = id, ["object_type"] = "team", ["name"] = $"{team.Str("name")} {kind}s",
                    ["primary"] = true, ["gallery_connection_id"] = id, ["created_at"] = J.Now(), ["created_on"] = J.Now(), ["updated_on"] = J.Now() };
                store.Galleries[gallery.Str("id")] = gallery;
            }
            // As the chat server does, the team gets its chat channel.
            store.Database.Write([($"channel-metadata/{id}", new JsonObject { ["teamId"] = id, ["channelName"] = team.Str("name") })]);
            return J.Ok(TeamJson(team, me, store));
        }));

        api.MapGet("/teams/{teamId}", (HttpContext c, string teamId, bool? with_opponents) => Authed(c, store, (me, _) =>
        {
            if (!store.Teams.TryGetValue(teamId, out var team)) return NotFound("Team");
            var json = TeamJson(team, me, store);
            if (with_opponents == true) json["opponents"] = J.Array(Opponents(team, store));
            return J.Ok(json);
        }));

        api.MapGet("/teams", (HttpContext c, CancellationToken ct) => Authed(c, store, (me, _) =>
        {
            var ids = c.Request.Query["team_ids[]"].Select(x => x).ToHashSet();
            return J.Ok(new JsonArray(store.Teams.Values.Where(t => ids.Contains(t.Str("id"))).Select(t => (JsonNode)TeamJson(t, me, store)).ToArray()));
        }));

        api.MapGet("/my_teams", (HttpContext c, int? page, int? per_page, int? role_id) => Authed(c, store, (me, _) =>
        {
            var rostered = store.TeamIdsOf(me).ToHashSet();
            var ids = c.Request.Query["team_ids[]"].Select(x => x).ToHashSet();
            var teams = store.Teams.Values
                .Where(t => rostered.Contains(t.Str("id")) || me.Follows.Contains(t.Str("id")))
                .Where(t => ids.Count == 0 || ids.Contains(t.Str("id")))
                // role 1: the teams the user administers.
                .Where(t => role_id != 1 || Permissions(t.Str("id"), me, store).Contains("admin"))
                .OrderBy(t => t.Str("name"), StringComparer.OrdinalIgnoreCase)
                .Select(t => (JsonNode)TeamJson(t, me, store));
            var (items, pagination) = J.Page(teams, page ?? 1, per_page ?? 25);
            return J.Ok(items, pagination);
        }));

        api.MapGet("/teams/search", (HttpContext c, string q, int? page, int? per_page) => Authed(c, store, (me, _) =>
        {
            var words = (q ?? string.Empty).Split(' ', StringSplitOptions.RemoveEmptyEntries);
            var teams = store.Teams.Values
                .Where(t => !t.Bool("is_opponent") && words.All(w => (t.Str("name") ?? string.Empty).Contains(w, StringComparison.OrdinalIgnoreCase)))
                .OrderBy(t => t.Str("name"), StringComparer.OrdinalIgnoreCase)
                .Select(t => (JsonNode)TeamJson(t, me, store));
            var (items, pagination) = J.Page(teams, page ?? 1, per_page ?? 25);
            return J.Ok(items, pagination);
        }));

        api.MapPut("/teams/{teamId}", (HttpContext c, string teamId) => Authed(c, store, (me, body) =>
        {
            if (!store.Teams.TryGetValue(teamId, out var team)) return NotFound("Team");
            if (!CanDo(teamId, me, store, "team_settings_admin")) return J.Error(403, "forbidden", "You may not change this team.");
            foreach (var (key, value) in body.ToList())
            {
                if (key is "id" or "owner_id" or "created_at") continue;
                if (key is "remote_logo_url" or "logo_image_key")
                {
                    var url = key == "remote_logo_url" ? value?.ToString() : AssetUrl(c, value?.ToString());
                    team["logo"] = new JsonObject { ["image_urls"] = new JsonObject { ["small"] = url, ["medium"] = url, ["large"] = url } };
                    continue;
                }
                team[key] = value?.DeepClone();
            }
            team["updated_at"] = J.Now();
            return J.Ok(TeamJson(team, me, store));
        }));

        api.MapDelete("/teams/{teamId}", (HttpContext c, string teamId) => Authed(c, store, (me, _) =>
        {
            if (!store.Teams.TryGetValue(teamId, out var team)) return NotFound("Team");
            if (!CanDo(teamId, me, store, "admin")) return J.Error(403, "forbidden", "Only an admin may delete the team.");
            store.Teams.Remove(teamId);
            foreach (var r in store.RosteredPersonas.Where(kv => kv.Value.Str("team_id") == teamId).Select(kv => kv.Key).ToList()) store.RosteredPersonas.Remove(r);
            foreach (var e in store.Events.Where(kv => kv.Value.Str("team_id") == teamId).Select(kv => kv.Key).ToList()) store.Events.Remove(e);
            foreach (var a in store.Accounts.Values) a.Follows.Remove(teamId);
            return J.Raw(JsonValue.Create("ranToCompletion"));
        }));

        api.MapPost("/teams/{teamId}/favorite", (HttpContext c, string teamId) => Authed(c, store, (me, _) =>
        {
            if (!store.Teams.TryGetValue(teamId, out var team)) return NotFound("Team");
            me.Follows.Add(teamId);
            return J.Ok(TeamJson(team, me, store));
        }));

        api.MapDelete("/teams/{teamId}/favorite", (HttpContext c, string teamId) => Authed(c, store, (me, _) =>
            me.Follows.Remove(teamId) ? Results.NoContent() : NotFound("Favorite")));

        api.MapGet("/teams/{teamId}/opponents", (HttpContext c, string teamId, int? page, int? per_page) => Authed(c, store, (me, _) =>
        {
            if (!store.Teams.TryGetValue(teamId, out var team)) return NotFound("Team");
            var (items, pagination) = J.Page(Opponents(team, store), page ?? 1, per_page ?? 100);
            return J.Ok(items, pagination);
        }));

        api.MapPost("/teams/{teamId}/opponent", (HttpContext c, string teamId, string name) => Authed(c, store, (me, _) =>
        {
            if (!store.Teams.TryGetValue(teamId, out var team)) return NotFound("Team");
            if (string.IsNullOrWhiteSpace(name)) return J.Error(422, "invalid_name", "An opponent needs a name.");
            var existing = Opponents(team, store).FirstOrDefault(o => string.Equals(o.Str("name"), name.Trim(), StringComparison.OrdinalIgnoreCase));
            if (existing != null) return J.Ok(existing);
            var opponent = new JsonObject { ["id"] = store.NextId(), ["name"] = name.Trim(), ["sport"] = team.Str("sport"), ["is_opponent"] = true, ["created_at"] = J.Now() };
            store.Teams[opponent.Str("id")] = opponent;
            ((JsonArray)(team["opponent_ids"] ??= new JsonArray())).Add(opponent.Str("id"));
            return J.Ok(opponent);
        }));

        api.MapGet("/teams/{teamId}/info", (HttpContext c, string teamId) => Authed(c, store, (me, _) =>
        {
            if (!store.Teams.TryGetValue(teamId, out var team)) return NotFound("Team");
            var roster = store.RosteredPersonas.Values.Where(r => r.Str("team_id") == teamId).ToList();
            return J.Ok(new JsonObject
            {
                // The team's number, as TeamInfo reads it.
                ["id"] = int.TryParse(teamId, out var number) ? number : 0,
                ["name"] = team.Str("name"),
                ["sport"] = team.Str("sport"),
                ["sport_id"] = store.Sports.FirstOrDefault(x => x.Str("key") == team.Str("sport")).Int("id"),
                // One current season with one current subseason; the season team is the team itself.
                ["current_subseason_ids"] = new JsonArray(1),
                ["seasons"] = new JsonArray(new JsonObject
                {
                    ["id"] = 1, ["name"] = "Season", ["current"] = true, ["season_team_id"] = number,
                    ["subseasons"] = new JsonArray(new JsonObject { ["id"] = 1, ["name"] = "Regular season", ["current"] = true })
                }),
                ["player_count"] = roster.Count(r => r.Str("roster_role") != "staff"),
                ["staff_count"] = roster.Count(r => r.Str("roster_role") == "staff"),
                ["created_at"] = team.Str("created_at")
            });
        }));

        api.MapGet("/teams/{teamId}/team_details_menu_items", (HttpContext c, string teamId, string is_fan) => Authed(c, store, (me, _) =>
        {
            if (!store.Teams.ContainsKey(teamId)) return NotFound("Team");
            var fan = string.Equals(is_fan, "true", StringComparison.OrdinalIgnoreCase) || !store.TeamIdsOf(me).Contains(teamId);
            var keys = new List<string> { "schedule", "roster", "news", "photos", "videos", "stats", "standings" };
            if (!fan) keys.InsertRange(2, new[] { "messages", "chat" });
            return J.Ok(new JsonArray(keys.Select(k => (JsonNode)new JsonObject
            {
                ["key"] = k,
                ["display_name"] = char.ToUpperInvariant(k[0]) + k[1..]
            }).ToArray()));
        }));

        api.MapPost("/policy_check", (HttpContext c, CancellationToken ct) => Authed(c, store, (me, body) => J.Ok(PolicyChecks(body, me, store))));

        api.MapPost("/policy_check/principal", (HttpContext c, CancellationToken ct) => Authed(c, store, (me, body) => J.Ok(new JsonObject
        {
            ["principal"] = body["principal"]?.DeepClone() ?? new JsonObject { ["type"] = "user", ["id"] = me.Id },
            // A persona is answered for from its own roster entries, a user as the signed-in user.
            ["resources"] = PolicyChecks(body, me, store, body["principal"].Str("type") == "persona" ? body["principal"].Str("id") : null)
        })));

        api.MapGet("/organizations/{orgId}/features", (HttpContext c, int orgId) => Authed(c, store, (me, _) =>
        {
            // An organization's features follow from what its teams have, and from its own entry in
            // the stand-in's data (Data/organizations.json), if it has one.
            var teams = store.Teams.Values.Where(t => t.Int("org_id") == orgId).ToList();
            var org = store.Organizations.FirstOrDefault(o => o.Int("id") == orgId);
            if (teams.Count == 0 && org == null) return NotFound("Organization");
            var ids = teams.Select(t => t.Str("id")).ToHashSet();
            return J.Ok(new JsonArray(
                (JsonNode)new JsonObject { ["key"] = "team_chat", ["enabled"] = true },
                new JsonObject { ["key"] = "stats", ["enabled"] = store.Events.Values.Any(e => ids.Contains(e.Str("team_id")) && e.Str("type") == "game") },
                new JsonObject { ["key"] = "venues", ["enabled"] = store.Venues.Values.Any(v => v.Int("org_id") == orgId) },
                new JsonObject { ["key"] = "mobile_granular_permissions", ["enabled"] = org?["features"]?.AsArray().Any(f => f?.ToString() == "mobile_granular_permissions") == true }));
        }));
    }

    private static IEnumerable<JsonObject> Opponents(JsonObject team, Store store) =>
        (team["opponent_ids"] as JsonArray ?? new JsonArray()).Select(id => store.Teams.GetValueOrDefault(id?.ToString())).Where(t => t != null);

    /// <summary>The team as the user sees it: with the user's roles on it.</summary>
    private static JsonObject TeamJson(JsonObject team, Account me, Store store)
    {
        var json = (JsonObject)team.DeepClone();
        var roles = new JsonArray();
        var held = Permissions(team.Str("id"), me, store);
        var entries = store.RosterEntriesOf(me).Where(r => r.Str("team_id") == team.Str("id")).ToList();
        if (entries.Count > 0) roles.Add("roster member");
        if (held.Contains("admin")) roles.Add("admin");
        if (entries.Count == 0 && me.Follows.Contains(team.Str("id"))) roles.Add("fan");
        json["user_team_roles"] = roles;
        // The user's permissions on the team, as the app's TeamPermissions reads them.
        bool Can(string p) => held.Contains("admin") || held.Contains(p);
        json["team_permissions"] = new JsonObject
        {
            ["isStaffMember"] = entries.Any(r => r.Str("roster_role") == "staff"),
            ["isPlayer"] = entries.Any(r => r.Str("roster_role") != "staff"),
            ["hasFullAccess"] = held.Contains("admin"),
            ["canGrantPermissions"] = Can("grant_permissions"),
            ["canGrantTeamAdminPermissions"] = Can("grant_team_admin"),
            ["canEditTeam"] = Can("team_settings_admin"),
            ["canRoster"] = Can("roster_admin"),
            ["isGameAdmin"] = Can("game_admin"),
            ["isEventAdmin"] = Can("event_admin"),
            ["canScoreGames"] = Can("game_admin") || Can("game_scorer")
        };
        // The user's own roster entries on the team, which give the user's roles (TeamPermissionService).
        json["trigger_roster_personas"] = new JsonArray(entries.Select(r => (JsonNode)new JsonObject
        {
            ["roster_persona_id"] = r.Str("id"), ["roster_role"] = r.Str("roster_role"), ["persona"] = new JsonObject { ["persona_id"] = r.Int("persona_id") }
        }).ToArray());
        json["roster_count"] = store.RosteredPersonas.Values.Count(r => r.Str("team_id") == team.Str("id"));
        // A team has one roster, under the team's own id.
        json["rosters"] ??= new JsonArray(new JsonObject { ["id"] = team.Str("id"), ["team_id"] = team.Str("id") });
        return json;
    }

    private static HashSet<string> Permissions(string teamId, Account me, Store store) =>
        store.RosterEntriesOf(me).Where(r => r.Str("team_id") == teamId)
            .SelectMany(r => (r["team_permissions"] as JsonArray ?? new JsonArray()).Select(p => p?.ToString())).ToHashSet();

    /// <summary>Whether the user holds the permission on the team; admin holds them all.</summary>
    private static bool CanDo(string teamId, Account me, Store store, string permission)
    {
        var held = Permissions(teamId, me, store);
        return held.Contains("admin") || held.Contains(permission);
    }

    private static JsonArray PolicyChecks(JsonObject body, Account me, Store store, string personaId = null)
    {
        var result = new JsonArray();
        foreach (var resource in body["resources"] as JsonArray ?? new JsonArray())
        {
            var details = resource?["resource"];
            var teamId = details.Str("id");
            var held = personaId == null ? Permissions(teamId, me, store) : store.RosteredPersonas.Values.Where(r => r.Str("team_id") == teamId && r.Str("persona_id") == personaId)
                .SelectMany(r => (r["team_permissions"] as JsonArray ?? new JsonArray()).Select(p => p?.ToString())).ToHashSet();
            bool Has(string p) => held.Contains("admin") || held.Contains(p);
            var games = Has("game_admin");
            var events = Has("event_admin");
            result.Add(new JsonObject
            {
                ["resource"] = new JsonObject { ["id"] = teamId, ["type"] = details.Str("type") ?? "team" },
                ["actions"] = new JsonObject
                {
                    ["add_event"] = events, ["update_event"] = events, ["delete_event"] = events,
                    ["add_game"] = games, ["update_game"] = games, ["delete_game"] = games,
                    ["score_game"] = games || Has("game_scorer"),
                    ["add_team"] = true, ["update_team"] = Has("team_settings_admin"), ["delete_team"] = Has("admin"),
                    ["add_venue"] = games || events, ["update_venue"] = games || events, ["delete_venue"] = Has("admin"),
                    ["grant_permissions"] = Has("grant_permissions"), ["grant_team_admin"] = Has("grant_team_admin"),
                    ["roster"] = Has("roster_admin"), ["invite"] = Has("roster_admin")
                }
            });
        }
        return result;
    }

    #endregion

    #region Roster

    private static void MapRoster(RouteGroupBuilder api, Store store)
    {
        api.MapGet("/teams/{id}/roster", (HttpContext c, string id) => Authed(c, store, (me, _) =>
            store.Teams.ContainsKey(id) ? J.Ok(RosterJson(id, store)) : NotFound("Team")));

        api.MapPost("/rostered_personas", (HttpContext c, CancellationToken ct) => Authed(c, store, (me, body) =>
        {
            var teamId = body.Str("roster_id");
            if (teamId == null || !store.Teams.ContainsKey(teamId)) return NotFound("Roster");
            if (!CanDo(teamId, me, store, "roster_admin") && store.Teams[teamId].Int("owner_id") != me.Id) return J.Error(403, "forbidden", "You may not change this roster.");
            if (string.IsNullOrWhiteSpace(body.Str("name"))) return J.Error(422, "invalid_name", "A rostered person needs a name.");
            var entry = AddRostered(store, teamId, body);
            WriteChatUsers(store, teamId);
            var email = entry["invitation"].Str("email_address");
            if (!string.IsNullOrWhiteSpace(email)) store.Mail(email, "roster_invite", entry.Str("id"));
            return J.Ok(entry);
        }));

        api.MapPut("/rostered_personas/{id}", (HttpContext c, string id) => Authed(c, store, (me, body) =>
        {
            if (!store.RosteredPersonas.TryGetValue(id, out var entry)) return NotFound("Rostered persona");
            var teamId = entry.Str("team_id");
            var permissionsOnly = body.Count == 1 && body.ContainsKey("team_permissions");
            if (!CanDo(teamId, me, store, permissionsOnly ? "grant_permissions" : "roster_admin")) return J.Error(403, "forbidden", "You may not change this roster.");
            foreach (var (key, value) in body.ToList())
            {
                if (key is "id" or "roster_id" or "team_id") continue;
                // An invitation with no address (as an edit sends it) leaves the invite as it is.
                if (key is "invitation" && value.Str("email_address") == null) continue;
                if (key is "remote_headshot_url" or "headshot_image_key")
                {
                    var url = key == "remote_headshot_url" ? value?.ToString() : AssetUrl(c, value?.ToString());
                    entry["headshot"] = new JsonObject { ["image_urls"] = new JsonObject { ["small"] = url, ["medium"] = url, ["large"] = url } };
                    continue;
                }
                entry[key] = value?.DeepClone();
            }
            SplitName(entry);
            SetTeamPermission(entry);
            entry["updated_at"] = J.Now();
            return J.Ok(entry);
        }));

        api.MapDelete("/rostered_personas/{id}", (HttpContext c, string id) => Authed(c, store, (me, _) =>
        {
            if (!store.RosteredPersonas.TryGetValue(id, out var entry)) return NotFound("Rostered persona");
            var teamId = entry.Str("team_id");
            if (!CanDo(teamId, me, store, "roster_admin")) return J.Error(403, "forbidden", "You may not change this roster.");
            store.RosteredPersonas.Remove(id);
            WriteChatUsers(store, teamId);
            return J.Ok(RosterJson(teamId, store));
        }));

        api.MapPost("/rostered_personas/{id}/invite_remind", (HttpContext c, string id) => Authed(c, store, (me, _) =>
        {
            if (!store.RosteredPersonas.TryGetValue(id, out var entry)) return NotFound("Rostered persona");
            var email = entry["invitation"].Str("email_address");
            if (string.IsNullOrWhiteSpace(email)) return J.Error(422, "no_email", "The person has no email address.");
            store.Mail(email, "roster_invite", id);
            return J.Ok(InviteJson(entry));
        }));

        IResult SetEmail(Account me, string id, JsonObject body)
        {
            if (!store.RosteredPersonas.TryGetValue(id, out var entry)) return NotFound("Rostered persona");
            if (!CanDo(entry.Str("team_id"), me, store, "roster_admin")) return J.Error(403, "forbidden", "You may not change this roster.");
            var email = body.Str("email_address");
            if (string.IsNullOrWhiteSpace(email) || !email.Contains('@')) return J.Error(422, "invalid_email", "A valid email is required.");
            entry["invitation"] = new JsonObject { ["email_address"] = email.Trim(), ["status"] = "pending" };
            store.Mail(email, "roster_invite", id);
            return J.Ok(InviteJson(entry));
        }
        api.MapPut("/rostered_personas/{id}/email_address", (HttpContext c, string id) => Authed(c, store, (me, body) => SetEmail(me, id, body)));
        api.MapPost("/rostered_personas/{id}/email_address", (HttpContext c, string id) => Authed(c, store, (me, body) => SetEmail(me, id, body)));

        api.MapGet("/rostering_personas/{id}", (HttpContext c, string id) => Authed(c, store, (me, _) =>
        {
            // The app asks by the rostered entry's persona id; an entry id is taken too.
            if (!store.RosteredPersonas.TryGetValue(id, out var entry) && (entry = store.RosteredPersonas.Values.FirstOrDefault(r => r.Str("persona_id") == id)) == null) return NotFound("Rostered persona");
            var json = (JsonObject)entry.DeepClone();
            var email = entry["invitation"].Str("email_address");
            var owner = email == null ? null : store.FindByEmail(email);
            json["owner_primary_email"] = email;
            json["owner_user_id"] = owner?.Id;
            json["owner_full_name"] = owner?.FullName;
            // The rostering persona is the persona itself: its id and its owner's are numbers.
            json["id"] = entry.Int("persona_id");
            json["owner_persona_id"] = owner?.SelfPersonaId is { } ownerPersona ? int.Parse(ownerPersona) : null;
            // Each one's numbers are those on his own persona, as he saved them in his profile; his "show my contact information" setting (off unless set) says whether others see them.
            JsonNode PhoneNumbers(Account account) => account?.SelfPersonaId is { } p ? store.Personas.GetValueOrDefault(p)?["phone_numbers"]?.DeepClone() : null;
            bool? Shows(Account account) => account?.Preferences.GetValueOrDefault("show_contact_information");
            json["owner_phone_numbers"] = PhoneNumbers(owner);
            json["show_contact_information"] = Shows(owner);
            json["guardians"] = new JsonArray(store.Listeners.Values.Where(l => owner != null && l.Str("persona_id") == owner.SelfPersonaId)
                .Select(l => (l, guardian: store.FindByEmail(l["email_address"].Str("address"))))
                .Select(g => (JsonNode)new JsonObject { ["full_name"] = g.l["user"].Str("first_last_name"), ["primary_email"] = g.l["email_address"].Str("address"),
                    ["phone_numbers"] = PhoneNumbers(g.guardian), ["show_contact_information"] = Shows(g.guardian) }).ToArray());
            return J.Ok(json);
        }));

        api.MapGet("/sports", () => J.Raw(store.Sports.DeepClone()));

        api.MapGet("/sports/{sportId}/positions", (int sportId) =>
        {
            var sport = store.Sports.FirstOrDefault(s => s.Int("id") == sportId);
            return sport == null ? NotFound("Sport") : J.Ok(sport["positions"]?.DeepClone() ?? new JsonArray());
        });
    }

    private static JsonObject AddRostered(Store store, string teamId, JsonObject body)
    {
        var entry = (JsonObject)body.DeepClone();
        entry["id"] = store.NextId();
        entry["roster_id"] = teamId;
        entry["team_id"] = teamId;
        entry["roster_role"] ??= "player";
        entry["team_permissions"] ??= new JsonArray();
        var invitation = entry["invitation"] as JsonObject ?? new JsonObject();
        if (invitation.Str("email_address") == null && body.Str("email_address") != null) invitation["email_address"] = body.Str("email_address");
        invitation["status"] ??= "pending";
        entry["invitation"] = invitation;
        // An invited address that already has an account, or that account's own persona, is on the
        // roster as that user's persona.
        var account = invitation.Str("email_address") is { } email ? store.FindByEmail(email) : store.Accounts.Values.FirstOrDefault(a => a.SelfPersonaId == entry.Str("persona_id"));
        if (account != null)
        {
            entry["persona_id"] ??= int.Parse(account.SelfPersonaId);
            invitation["email_address"] ??= account.Email;
            invitation["status"] = "accepted";
        }
        // Anyone else (a pending invitee) is a persona of their own.
        entry["persona_id"] ??= store.NextNumber();
        SplitName(entry);
        SetTeamPermission(entry);
        entry["created_at"] = J.Now();
        store.RosteredPersonas[entry.Str("id")] = entry;
        return entry;
    }

    /// <summary>As the chat server does, the team's channel keeps its users: each account whose persona is on the roster, with those persona ids.</summary>
    private static void WriteChatUsers(Store store, string teamId)
    {
        var users = new JsonObject();
        foreach (var entry in store.RosteredPersonas.Values.Where(r => r.Str("team_id") == teamId))
            if (store.Accounts.Values.FirstOrDefault(a => a.SelfPersonaId == entry.Str("persona_id")) is { } account)
                ((users[account.Uuid] ??= new JsonObject { ["firstName"] = account.FirstName, ["lastName"] = account.LastName, ["rosterPersonaIds"] = new JsonObject() })["rosterPersonaIds"])[entry.Str("persona_id")] = true;
        store.Database.Write([($"channel-metadata/{teamId}/users", users)]);
    }

    /// <summary>"admin" for a team admin, as the app's RosterPersona.TeamPermission reads it.</summary>
    private static void SetTeamPermission(JsonObject entry) =>
        entry["team_permission"] = (entry["team_permissions"] as JsonArray)?.Any(p => p?.ToString() == "admin") == true ? "admin" : null;

    private static void SplitName(JsonObject entry)
    {
        var name = entry.Str("name")?.Trim() ?? string.Empty;
        var space = name.IndexOf(' ');
        entry["first_name"] = space < 0 ? name : name[..space];
        entry["last_name"] = space < 0 ? string.Empty : name[(space + 1)..];
    }

    private static JsonObject RosterJson(string teamId, Store store) => new()
    {
        ["id"] = teamId,
        ["team_id"] = teamId,
        ["roster_personas"] = J.Array(store.RosteredPersonas.Values.Where(r => r.Str("team_id") == teamId).OrderBy(r => r.Str("name"), StringComparer.OrdinalIgnoreCase))
    };

    private static JsonObject InviteJson(JsonObject entry) => new()
    {
        ["id"] = entry.Str("id"),
        ["email_address"] = entry["invitation"].Str("email_address"),
        ["status"] = entry["invitation"].Str("status"),
        ["avatar"] = entry["headshot"]?["image_urls"].Str("small")
    };

    private static string AssetUrl(HttpContext c, string key) =>
        key == null ? null : $"{c.Request.Scheme}://{c.Request.Host}/assets/{string.Join("/", key.Split('/').Select(Uri.EscapeDataString))}";

    #endregion
}
