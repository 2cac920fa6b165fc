// Stand-in for the app's REST servers: events, series, games, scores, RSVPs, and the standings and
// stats computed from the scored games.
using System.Globalization;
using System.Text.Json.Nodes;

namespace Backend;

internal static partial class AppHosts
{
    private static DateTime Date(JsonNode node, string key) =>
        DateTime.TryParse(node.Str(key), CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal, out var d) ? d : DateTime.MinValue;

    private static DateTime? QueryDate(HttpContext c, string key) =>
        DateTime.TryParse(c.Request.Query[key].ToString(), CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal, out var d) ? d : null;

    private static bool QueryBool(HttpContext c, string key) => bool.TryParse(c.Request.Query[key].ToString(), out var b) ? b : c.Request.Query[key] == "1";

    private static int QueryInt(HttpContext c, string key, int fallback) => int.TryParse(c.Request.Query[key].ToString(), out var i) ? i : fallback;

    private static void MapCalendar(RouteGroupBuilder api, Store store)
    {
        api.MapGet("/calendar/events", (HttpContext c, CancellationToken ct) => Authed(c, store, (me, _) =>
        {
            var teams = store.TeamIdsOf(me).ToHashSet();
            if (QueryBool(c, "include_favorites")) teams.UnionWith(me.Follows);
            return EventList(c, store, me, e => teams.Contains(e.Str("team_id")), QueryDate(c, "start_date_time"), QueryDate(c, "end_date_time"));
        }));

        api.MapGet("/teams/{teamId}/events", (HttpContext c, string teamId) => Authed(c, store, (me, _) =>
            store.Teams.ContainsKey(teamId)
                ? EventList(c, store, me, e => e.Str("team_id") == teamId || OpponentIn(e, teamId), QueryDate(c, "start_date"), QueryDate(c, "end_date"))
                : NotFound("Team")));

        api.MapGet("/teams/{teamId}/events/{eventId}", (HttpContext c, string teamId, string eventId) => Authed(c, store, (me, _) =>
            store.Events.TryGetValue(eventId, out var e) ? J.Ok(EventJson(e, me, store)) : NotFound("Event")));

        api.MapPost("/teams/{teamId}/events", (HttpContext c, string teamId) => Authed(c, store, (me, body) =>
            SaveEvent(store, me, teamId, null, body, "event")));

        api.MapPut("/teams/{teamId}/events/{eventId}", (HttpContext c, string teamId, string eventId) => Authed(c, store, (me, body) =>
            SaveEvent(store, me, teamId, eventId, body, "event")));

        api.MapDelete("/teams/{teamId}/events/{eventId}", (HttpContext c, string teamId, string eventId) => Authed(c, store, (me, _) =>
            DeleteEvent(store, me, teamId, eventId, "event_admin")));

        api.MapPost("/teams/{teamId}/games", (HttpContext c, string teamId) => Authed(c, store, (me, body) =>
            SaveEvent(store, me, teamId, null, body, "game")));

        api.MapPut("/teams/{teamId}/games/{eventId}", (HttpContext c, string teamId, string eventId) => Authed(c, store, (me, body) =>
            SaveEvent(store, me, teamId, eventId, body, "game")));

        api.MapDelete("/teams/{teamId}/games/{eventId}", (HttpContext c, string teamId, string eventId) => Authed(c, store, (me, _) =>
            DeleteEvent(store, me, teamId, eventId, "game_admin")));

        api.MapPost("/teams/{teamId}/games/{eventId}/score", (HttpContext c, string teamId, string eventId) => Authed(c, store, (me, body) =>
        {
            if (!store.Events.TryGetValue(eventId, out var game) || game.Str("type") != "game") return NotFound("Game");
            if (!CanDo(game.Str("team_id"), me, store, "game_scorer") && !CanDo(game.Str("team_id"), me, store, "game_admin"))
                return J.Error(403, "forbidden", "You may not score this game.");
            var details = body["game_details"] as JsonObject ?? new JsonObject();
            var stored = game["game_details"] as JsonObject ?? (JsonObject)(game["game_details"] = new JsonObject());
            foreach (var side in new[] { "team_1", "team_2" })
            {
                if (details[side] is not JsonObject sent) continue;
                var target = stored[side] as JsonObject ?? (JsonObject)(stored[side] = new JsonObject());
                // A score keeps the sides as they were: only what was sent besides the home flag changes.
                foreach (var (key, value) in sent.ToList()) if (value != null && key != "is_home_team") target[key] = value.DeepClone();
            }
            var status = details.Str("status") ?? body.Str("status");
            if (status != null) { stored["status"] = status; game["status"] = status; }
            game["updated_at"] = J.Now();
            return J.Ok(EventJson(game, me, store));
        }));

        // A league's feed posts what it holds for one of its games: the game's id there (its originator id),
        // the players' stat lines ({player_id, team_id, names, jersey_number, stat_module_id, values}) and
        // the plays by interval. A later post replaces the earlier one.
        api.MapPost("/teams/{teamId}/games/{eventId}/feed", (HttpContext c, string teamId, string eventId) => Authed(c, store, (me, body) =>
        {
            if (!store.Events.TryGetValue(eventId, out var game) || game.Str("type") != "game") return NotFound("Game");
            var details = game["game_details"] as JsonObject ?? (JsonObject)(game["game_details"] = new JsonObject());
            details["originator_id"] = body.Str("originator_id") ?? eventId;
            details["originator_system"] = body.Str("originator_system") ?? "Ralradex";
            game["feed"] = new JsonObject { ["player_stats"] = body["player_stats"]?.DeepClone() ?? new JsonArray(), ["plays"] = body["plays"]?.DeepClone() ?? new JsonArray() };
            return J.Ok(EventJson(game, me, store));
        }));

        api.MapPost("/teams/{teamId}/event_series", (HttpContext c, string teamId) => Authed(c, store, (me, body) =>
        {
            if (!store.Teams.ContainsKey(teamId)) return NotFound("Team");
            if (!CanDo(teamId, me, store, "event_admin")) return J.Error(403, "forbidden", "You may not schedule for this team.");
            var series = (JsonObject)body.DeepClone();
            series["id"] = store.NextId();
            series["team_id"] = teamId;
            series["series_status"] = "active";
            series["created_at"] = J.Now();
            store.Series[series.Str("id")] = series;
            GenerateOccurrences(store, series);
            return J.Ok(SeriesJson(series, store, true, me));
        }));

        api.MapGet("/teams/{teamId}/event_series/{seriesId}", (HttpContext c, string teamId, string seriesId, bool? add_events) => Authed(c, store, (me, _) =>
            store.Series.TryGetValue(seriesId, out var s) ? J.Ok(SeriesJson(s, store, add_events == true, me)) : NotFound("Series")));

        api.MapPut("/teams/{teamId}/event_series/{seriesId}", (HttpContext c, string teamId, string seriesId, string event_id, bool? add_events) => Authed(c, store, (me, body) =>
        {
            if (!store.Series.TryGetValue(seriesId, out var series)) return NotFound("Series");
            if (!CanDo(series.Str("team_id"), me, store, "event_admin")) return J.Error(403, "forbidden", "You may not schedule for this team.");
            foreach (var (key, value) in body.ToList()) if (key is not ("id" or "team_id")) series[key] = value?.DeepClone();
            series["updated_at"] = J.Now();
            // Changing a series from one occurrence on keeps the earlier ones as they were.
            var from = event_id != null && store.Events.TryGetValue(event_id, out var occurrence) ? Date(occurrence, "start_date_time") : DateTime.MinValue;
            foreach (var e in store.Events.Values.Where(e => e.Str("event_series_id") == seriesId && Date(e, "start_date_time") >= from).Select(e => e.Str("id")).ToList())
                store.Events.Remove(e);
            GenerateOccurrences(store, series, from);
            return J.Ok(SeriesJson(series, store, add_events == true, me));
        }));

        api.MapDelete("/teams/{teamId}/event_series/{seriesId}", (HttpContext c, string teamId, string seriesId, string event_id) => Authed(c, store, (me, _) =>
        {
            if (!store.Series.TryGetValue(seriesId, out var series)) return NotFound("Series");
            if (!CanDo(series.Str("team_id"), me, store, "event_admin")) return J.Error(403, "forbidden", "You may not schedule for this team.");
            if (event_id != null)
            {
                // One occurrence only.
                return store.Events.Remove(event_id) ? Results.NoContent() : NotFound("Event");
            }
            foreach (var e in store.Events.Values.Where(e => e.Str("event_series_id") == seriesId).Select(e => e.Str("id")).ToList()) store.Events.Remove(e);
            store.Series.Remove(seriesId);
            return Results.NoContent();
        }));

        api.MapPut("/rsvps", (HttpContext c, CancellationToken ct) => Authed(c, store, (me, body) =>
        {
            if (!store.Events.TryGetValue(body.Str("event_id") ?? string.Empty, out var e)) return NotFound("Event");
            var response = body.Str("response")?.ToLowerInvariant();
            if (response is not ("yes" or "no" or "maybe")) return J.Error(422, "invalid_response", "The response must be yes, no or maybe.");
            var personaId = body.Str("persona_id") ?? me.SelfPersonaId;
            var attendees = e["event_attendees"] as JsonArray ?? (JsonArray)(e["event_attendees"] = new JsonArray());
            var attendee = attendees.OfType<JsonObject>().FirstOrDefault(a => a.Str("persona_id") == personaId);
            if (attendee == null)
            {
                var rostered = store.RosteredPersonas.Values.FirstOrDefault(r => r.Str("team_id") == e.Str("team_id") && (r.Str("persona_id") == personaId || r.Str("id") == personaId));
                attendee = new JsonObject
                {
                    ["id"] = store.NextId(),
                    ["event_id"] = e.Str("id"),
                    ["persona_id"] = personaId,
                    ["principal_id"] = e.Str("team_id"),
                    ["principal_type"] = "team",
                    ["user_id"] = me.Id,
                    ["name"] = rostered?.Str("name") ?? store.Personas.GetValueOrDefault(personaId)?.Str("first_name") ?? me.FullName,
                    ["created_at"] = J.Now()
                };
                attendees.Add(attendee);
            }
            attendee["response"] = response;
            attendee["note"] = body.Str("note");
            attendee["updated_at"] = J.Now();
            return J.Raw(attendee);
        }));

        api.MapPost("/rsvps/remind", (HttpContext c, CancellationToken ct) => Authed(c, store, (me, body) =>
        {
            if (!store.Events.TryGetValue(body.Str("event_id") ?? string.Empty, out var e)) return NotFound("Event");
            var wanted = (body["responses"] as JsonArray ?? new JsonArray()).Select(r => r?.ToString()?.ToLowerInvariant()).Where(r => !string.IsNullOrEmpty(r)).ToHashSet();
            var answered = (e["event_attendees"] as JsonArray ?? new JsonArray()).OfType<JsonObject>().ToDictionary(a => a.Str("persona_id") ?? string.Empty, a => a.Str("response"));
            var role = body.Str("roster_role");
            // Each rostered person whose answer (or lack of one: "no_response") is among those chosen gets a reminder.
            var reminded = 0;
            foreach (var r in store.RosteredPersonas.Values.Where(r => r.Str("team_id") == e.Str("team_id") && (role == null || r.Str("roster_role") == role)))
            {
                var answer = answered.GetValueOrDefault(r.Str("persona_id") ?? r.Str("id")) ?? "no_response";
                var email = r["invitation"].Str("email_address");
                if (wanted.Count > 0 && !wanted.Contains(answer) || email == null) continue;
                store.Mail(email, "rsvp_reminder", e.Str("id"));
                reminded++;
            }
            store.Reminders.Add(new JsonObject { ["event_id"] = e.Str("id"), ["sent"] = reminded, ["at"] = J.Now() });
            return J.Raw(new JsonObject { ["reminded"] = reminded });
        }));

        // The time zones of the tz database that belong to a country, with that country.
        api.MapGet("/time_zones", () => J.Ok(new JsonArray(NodaTime.TimeZones.TzdbDateTimeZoneSource.Default.ZoneLocations
            .OrderBy(l => l.ZoneId, StringComparer.Ordinal)
            .Select(l =>
            {
                var zone = NodaTime.DateTimeZoneProviders.Tzdb[l.ZoneId];
                var offset = zone.GetUtcOffset(NodaTime.SystemClock.Instance.GetCurrentInstant());
                return (JsonNode)new JsonObject
                {
                    ["id"] = l.ZoneId,
                    ["identifier"] = l.ZoneId,
                    ["name"] = l.ZoneId[(l.ZoneId.LastIndexOf('/') + 1)..].Replace('_', ' '),
                    ["display_name"] = $"(UTC{offset}) {l.ZoneId}",
                    ["country_code"] = l.CountryCode,
                    ["offset"] = (offset.Milliseconds < 0 ? "-" : "") + offset.ToTimeSpan().Duration().ToString(@"hh\:mm")
                };
            }).ToArray())));
    }

    private static bool OpponentIn(JsonObject e, string teamId) => e["game_details"]?["team_2"].Str("id") == teamId;

    private static IResult EventList(HttpContext c, Store store, Account me, Func<JsonObject, bool> filter, DateTime? start, DateTime? end)
    {
        var now = QueryDate(c, "date_time") ?? DateTime.UtcNow;
        var past = QueryBool(c, "past");
        var events = store.Events.Values.Where(filter);
        if (QueryBool(c, "games_only")) events = events.Where(e => e.Str("type") == "game");
        if (past && start != null && end == null)
            // past with a start date: the events that ended before it, latest first
            events = events.Where(e => Date(e, "end_date_time") < start).OrderByDescending(e => Date(e, "start_date_time"));
        else if (start != null || end != null)
            events = events.Where(e => (start == null || Date(e, "end_date_time") >= start) && (end == null || Date(e, "start_date_time") <= end)).OrderBy(e => Date(e, "start_date_time"));
        else
            events = past
                ? events.Where(e => Date(e, "end_date_time") < now).OrderByDescending(e => Date(e, "start_date_time"))
                : events.Where(e => Date(e, "end_date_time") >= now).OrderBy(e => Date(e, "start_date_time"));
        var attendees = QueryInt(c, "show_event_attendees", 1) == 1;
        // Without the attendees, include_triggered_roster_details=1 still keeps the user's own (is_my_persona).
        var mine = QueryInt(c, "include_triggered_roster_details", 0) == 1;
        var (items, pagination) = J.Page(events.Select(e =>
        {
            var json = EventJson(e, me, store);
            if (!attendees && mine) json["event_attendees"] = J.Array((json["event_attendees"] as JsonArray ?? new JsonArray()).Where(a => a.Bool("is_my_persona")));
            else if (!attendees) json.Remove("event_attendees");
            return (JsonNode)json;
        }), QueryInt(c, "page", 1), QueryInt(c, "per_page", 40));
        return J.Ok(items, pagination);
    }

    private static IResult SaveEvent(Store store, Account me, string teamId, string eventId, JsonObject body, string type)
    {
        if (!store.Teams.ContainsKey(teamId)) return NotFound("Team");
        if (!CanDo(teamId, me, store, type == "game" ? "game_admin" : "event_admin")) return J.Error(403, "forbidden", "You may not schedule for this team.");
        JsonObject e;
        if (eventId == null)
        {
            e = new JsonObject { ["id"] = store.NextId(), ["team_id"] = teamId, ["created_at"] = J.Now(), ["event_attendees"] = new JsonArray() };
        }
        else if (!store.Events.TryGetValue(eventId, out e))
        {
            return NotFound("Event");
        }
        foreach (var (key, value) in body.ToList())
            if (key is not ("id" or "team_id" or "event_attendees" or "created_at")) e[key] = value?.DeepClone();
        e["type"] = type;
        e["status"] ??= "scheduled";
        if (Date(e, "start_date_time") == DateTime.MinValue) return J.Error(422, "invalid_start", "An event needs a start time.");
        if (Date(e, "end_date_time") < Date(e, "start_date_time")) e["end_date_time"] = e.Str("start_date_time");
        if (e.Str("title") == null && type == "game")
        {
            var opponent = store.Teams.GetValueOrDefault(e["game_details"]?["team_2"].Str("id") ?? string.Empty);
            e["title"] = $"{store.Teams[teamId].Str("name")} vs {opponent?.Str("name") ?? "TBD"}";
        }
        e["updated_at"] = J.Now();
        if (eventId == null)
            // Everyone on the team's roster is an attendee of a new event, with no response yet.
            foreach (var r in store.RosteredPersonas.Values.Where(r => r.Str("team_id") == teamId && r["persona_id"] != null))
                ((JsonArray)e["event_attendees"]).Add(new JsonObject
                {
                    ["id"] = store.NextId(), ["event_id"] = e.Str("id"), ["persona_id"] = r["persona_id"].DeepClone(),
                    ["principal_id"] = teamId, ["principal_type"] = "team", ["name"] = r.Str("name"), ["response"] = "no_response", ["created_at"] = J.Now()
                });
        store.Events[e.Str("id")] = e;
        if (body.Bool("with_notification"))
            foreach (var r in store.RosteredPersonas.Values.Where(r => r.Str("team_id") == teamId && r["invitation"].Str("email_address") != null))
                store.Mail(r["invitation"].Str("email_address"), eventId == null ? "event_created" : "event_updated", e.Str("id"));
        return J.Ok(EventJson(e, me, store));
    }

    private static IResult DeleteEvent(Store store, Account me, string teamId, string eventId, string permission)
    {
        if (!store.Events.TryGetValue(eventId, out var e)) return NotFound("Event");
        if (!CanDo(e.Str("team_id"), me, store, permission)) return J.Error(403, "forbidden", "You may not change this schedule.");
        store.Events.Remove(eventId);
        return Results.NoContent();
    }

    private static JsonObject EventJson(JsonObject e, Account me, Store store)
    {
        var json = (JsonObject)e.DeepClone();
        json.Remove("feed");
        if (json["game_details"] is JsonObject details)
        {
            foreach (var side in new[] { "team_1", "team_2" })
                if (details[side] is JsonObject t && store.Teams.TryGetValue(t.Str("id") ?? string.Empty, out var team))
                {
                    t["name"] = team.Str("name");
                    t["primary_color"] = team.Str("primary_color");
                    t["originator_id"] = team.Str("originator_id") ?? team.Str("id");
                }
        }
        // The app tells events from games by the event_type field.
        json["event_type"] ??= e.Str("type");
        // The team that holds the event is its team principal.
        json["principals"] ??= new JsonArray(new JsonObject { ["id"] = e.Str("team_id"), ["type"] = "team" });
        var mine = store.PersonasOfUser(me);
        foreach (var a in json["event_attendees"] as JsonArray ?? new JsonArray())
            if (a is JsonObject attendee) attendee["is_my_persona"] = mine.Contains(attendee.Str("persona_id"));
        return json;
    }

    private static void GenerateOccurrences(Store store, JsonObject series, DateTime? from = null)
    {
        var recur = series["recur_info"] as JsonObject ?? series;
        var start = Date(recur, "start_date_time");
        if (start == DateTime.MinValue) start = Date(series, "start_date_time");
        var until = Date(recur, "end_date_time");
        if (until == DateTime.MinValue || until < start) until = start.AddMonths(3);
        var duration = TimeSpan.FromMinutes(recur.Int("duration_min", 60));
        var interval = Math.Max(1, recur.Int("interval", 1));
        var frequency = recur.Str("frequency") ?? "weekly";
        var days = recur["day"] as JsonObject;
        var chosenDays = days == null ? new HashSet<DayOfWeek>() :
            Enum.GetValues<DayOfWeek>().Where(d => days.Bool(d.ToString().ToLowerInvariant())).ToHashSet();

        var occurrences = new List<DateTime>();
        if (frequency == "daily")
            for (var d = start; d <= until; d = d.AddDays(interval)) occurrences.Add(d);
        else if (frequency == "monthly")
            for (var d = start; d <= until; d = d.AddMonths(interval)) occurrences.Add(d);
        else
        {
            // Weekly: on the chosen weekdays (or the start's), every interval weeks.
            if (chosenDays.Count == 0) chosenDays.Add(start.DayOfWeek);
            var weekStart = start.Date.AddDays(-(int)start.DayOfWeek);
            for (var w = weekStart; w <= until; w = w.AddDays(7 * interval))
                for (var i = 0; i < 7; i++)
                {
                    var d = w.AddDays(i) + start.TimeOfDay;
                    if (d >= start && d <= until && chosenDays.Contains(d.DayOfWeek)) occurrences.Add(d);
                }
        }

        foreach (var d in occurrences.Where(d => from == null || d >= from).Take(200))
        {
            var e = new JsonObject
            {
                ["id"] = store.NextId(),
                ["team_id"] = series.Str("team_id"),
                ["event_series_id"] = series.Str("id"),
                ["type"] = series.Str("type") ?? "event",
                ["title"] = series.Str("title"),
                ["description"] = series.Str("description"),
                ["status"] = series.Str("status") ?? "scheduled",
                ["location_name"] = series.Str("location_name"),
                ["location_address"] = series.Str("location_address"),
                ["local_timezone"] = series.Str("local_timezone"),
                ["start_date_time"] = d.ToString("o"),
                ["end_date_time"] = (d + duration).ToString("o"),
                ["event_attendees"] = new JsonArray(),
                ["created_at"] = J.Now()
            };
            store.Events[e.Str("id")] = e;
        }
    }

    private static JsonObject SeriesJson(JsonObject series, Store store, bool addEvents, Account me)
    {
        var json = (JsonObject)series.DeepClone();
        var events = store.Events.Values.Where(e => e.Str("event_series_id") == series.Str("id")).OrderBy(e => Date(e, "start_date_time")).ToList();
        if (events.Count > 0)
        {
            json["start_date_time"] ??= events[0].Str("start_date_time");
        }
        if (addEvents) json["event_list"] = new JsonArray(events.Select(e => (JsonNode)EventJson(e, me, store)).ToArray());
        return json;
    }

    #region Standings and stats

    private sealed class Record
    {
        public int Played, Won, Lost, Tied, For, Against;
        public double Pct => Played == 0 ? 0 : Math.Round((Won + Tied / 2.0) / Played, 3);
    }

    /// <summary>Each team's record over the completed games among the given teams.</summary>
    private static Dictionary<string, Record> Records(Store store, ICollection<string> teamIds)
    {
        var records = teamIds.ToDictionary(t => t, _ => new Record());
        foreach (var (home, away, homeScore, awayScore) in CompletedGames(store))
        {
            if (!records.ContainsKey(home) || !records.ContainsKey(away)) continue;
            Apply(records[home], homeScore, awayScore);
            Apply(records[away], awayScore, homeScore);
        }
        return records;

        static void Apply(Record r, int own, int other)
        {
            r.Played++; r.For += own; r.Against += other;
            if (own > other) r.Won++; else if (own < other) r.Lost++; else r.Tied++;
        }
    }

    private static IEnumerable<(string home, string away, int homeScore, int awayScore)> CompletedGames(Store store)
    {
        foreach (var e in store.Events.Values.Where(e => e.Str("type") == "game"))
        {
            var d = e["game_details"];
            var status = (d.Str("status") ?? e.Str("status"))?.ToLowerInvariant();
            if (status is not ("completed" or "final")) continue;
            var t1 = d?["team_1"]; var t2 = d?["team_2"];
            if (t1 == null || t2 == null || t1["score"] == null || t2["score"] == null) continue;
            yield return (t1.Str("id"), t2.Str("id"), t1.Int("score"), t2.Int("score"));
        }
    }

    private static JsonObject RecordValues(Record r) => new()
    {
        ["gp"] = r.Played, ["w"] = r.Won, ["l"] = r.Lost, ["t"] = r.Tied,
        ["pct"] = r.Pct, ["pf"] = r.For, ["pa"] = r.Against, ["diff"] = r.For - r.Against
    };

    private static void MapStats(RouteGroupBuilder api, Store store)
    {
        // A team's standings group: the team and the opponents it has played.
        api.MapGet("/subseasons/{subSeasonId}/standings", (HttpContext c, int subSeasonId, string team_instance_id) => Authed(c, store, (me, _) =>
        {
            if (team_instance_id == null || !store.Teams.TryGetValue(team_instance_id, out var team)) return NotFound("Team");
            var ids = new List<string> { team_instance_id };
            ids.AddRange(Opponents(team, store).Select(o => o.Str("id")));
            var records = Records(store, ids);
            var order = new JsonArray("w", "l", "t", "pct", "pf", "pa");
            return J.Raw(new JsonArray(records.OrderByDescending(r => r.Value.Pct).ThenByDescending(r => r.Value.For - r.Value.Against).Select(r => (JsonNode)new JsonObject
            {
                ["team_id"] = int.TryParse(r.Key, out var n) ? n : 0,
                ["team_instance_name"] = store.Teams.GetValueOrDefault(r.Key)?.Str("name"),
                ["primary_color"] = store.Teams.GetValueOrDefault(r.Key)?.Str("primary_color"),
                ["abbrev"] = store.Teams.GetValueOrDefault(r.Key)?.Str("abbrev"),
                ["data"] = RecordValues(r.Value),
                ["order"] = order.DeepClone(),
                ["container_name"] = $"Subseason {subSeasonId}"
            }).ToArray()));
        }));

        api.MapGet("/program_originator/{programId}/standings", (HttpContext c, string programId) => Authed(c, store, (me, _) =>
        {
            var ids = ProgramTeams(store, programId);
            var records = Records(store, ids);
            return J.Ok(new JsonArray(new JsonObject
            {
                ["id"] = programId,
                ["standings_node_type"] = "program",
                ["standings_node_name"] = programId,
                ["program_id"] = programId,
                ["flight_id"] = ProgramDivisions(store, programId).First(),
                ["teamRecords"] = new JsonArray(records.OrderByDescending(r => r.Value.Pct).Select(r => (JsonNode)new JsonObject
                {
                    ["team_id"] = r.Key,
                    ["team_name"] = store.Teams.GetValueOrDefault(r.Key)?.Str("name"),
                    ["team_short_name"] = store.Teams.GetValueOrDefault(r.Key)?.Str("abbrev"),
                    ["values"] = RecordValues(r.Value)
                }).ToArray())
            }));
        }));

        api.MapGet("/programs/{programId}/program_teams", (HttpContext c, string programId) => Authed(c, store, (me, _) =>
            // A program team's team_id is the team its season stats rows name; its sport_id comes from the sports list.
            J.Ok(new JsonArray(ProgramTeams(store, programId).Select(id =>
            {
                var t = (JsonObject)store.Teams[id].DeepClone();
                t["team_id"] ??= id;
                t["sport_id"] ??= store.Sports.FirstOrDefault(x => x.Str("key") == t.Str("sport"))?["id"]?.DeepClone();
                return (JsonNode)t;
            }).ToArray()))));

        // A program without divisions is its own one division; each shows the standings columns.
        api.MapGet("/programs/{programId}/program_divisions", (HttpContext c, string programId) => Authed(c, store, (me, _) =>
            J.Ok(new JsonArray(ProgramDivisions(store, programId).Select(d => (JsonNode)new JsonObject { ["id"] = d, ["name"] = d,
                ["standings_preferences"] = new JsonObject { ["display_fields"] = new JsonArray("w", "l", "t", "pct", "pf", "pa") } }).ToArray()))));

        api.MapGet("/programs/{programId}/program_season_team_stats", (HttpContext c, string programId) => Authed(c, store, (me, _) =>
        {
            var records = Records(store, ProgramTeams(store, programId));
            return J.Ok(new JsonArray(records.Select(r => (JsonNode)new JsonObject
            {
                ["team_id"] = r.Key,
                ["team_name"] = store.Teams.GetValueOrDefault(r.Key)?.Str("name"),
                ["program_id"] = programId,
                ["values"] = new JsonObject { ["scoring"] = RecordValues(r.Value), ["record"] = RecordValues(r.Value) }
            }).ToArray()));
        }));

        var statModules = new JsonArray(new JsonObject
        {
            ["id"] = "1",
            ["key"] = "scoring",
            ["name"] = "Scoring",
            ["short_name"] = "SCR",
            ["stat_types"] = new JsonArray(
                (JsonNode)new JsonObject { ["key"] = "gp", ["name"] = "Games played", ["short_name"] = "GP", ["abbrev"] = "GP" },
                new JsonObject { ["key"] = "w", ["name"] = "Wins", ["short_name"] = "W", ["abbrev"] = "W" },
                new JsonObject { ["key"] = "l", ["name"] = "Losses", ["short_name"] = "L", ["abbrev"] = "L" },
                new JsonObject { ["key"] = "t", ["name"] = "Ties", ["short_name"] = "T", ["abbrev"] = "T" },
                new JsonObject { ["key"] = "pf", ["name"] = "Points for", ["short_name"] = "PF", ["abbrev"] = "PF" },
                new JsonObject { ["key"] = "pa", ["name"] = "Points against", ["short_name"] = "PA", ["abbrev"] = "PA" })
        }, new JsonObject
        {
            // The record module: the app shows its rows above every other module.
            ["id"] = "2",
            ["key"] = "record",
            ["name"] = "Team Record",
            ["short_name"] = "Team Record",
            ["stat_types"] = new JsonArray(
                (JsonNode)new JsonObject { ["key"] = "w", ["name"] = "Wins", ["short_name"] = "W", ["abbrev"] = "W" },
                new JsonObject { ["key"] = "l", ["name"] = "Losses", ["short_name"] = "L", ["abbrev"] = "L" },
                new JsonObject { ["key"] = "t", ["name"] = "Ties", ["short_name"] = "T", ["abbrev"] = "T" },
                new JsonObject { ["key"] = "pct", ["name"] = "Win percentage", ["short_name"] = "PCT", ["abbrev"] = "PCT" })
        });
        api.MapGet("/stat_modules", (int sport_id) => J.Raw(statModules.DeepClone()));

        // A player's season: the lines the league feeds posted for the program's games, added up per stat module (by its key).
        api.MapGet("/programs/{programId}/program_season_player_stats", (HttpContext c, string programId) => Authed(c, store, (me, _) =>
        {
            var teams = ProgramTeams(store, programId).ToHashSet();
            return J.Ok(new JsonArray(PostedPlayerStats(store).Select(p => p.line).Where(l => teams.Contains(l.Str("team_id"))).GroupBy(l => (player: l.Str("player_id"), team: l.Str("team_id")))
                .Select(p => (JsonNode)new JsonObject
                {
                    ["player_id"] = p.Key.player, ["team_id"] = p.Key.team,
                    ["first_name"] = p.First().Str("first_name"), ["last_name"] = p.First().Str("last_name"), ["jersey_number"] = p.First().Str("jersey_number"),
                    ["values"] = new JsonObject(p.GroupBy(l => statModules.FirstOrDefault(m => m.Str("id") == l.Str("stat_module_id")).Str("key") ?? l.Str("stat_module_id"))
                        .Select(m => KeyValuePair.Create(m.Key, (JsonNode)Sum(m.Select(l => l["values"])))))
                }).ToArray()));
        }));

        // A team's totals over its completed games, and its opponents' totals in those games.
        api.MapGet("/team_instances/{teamId}/team_stats", (HttpContext c, string teamId) => Authed(c, store, (me, _) =>
        {
            if (!store.Teams.TryGetValue(teamId, out var team)) return NotFound("Team");
            var own = new Record();
            var theirs = new Record();
            foreach (var (home, away, hs, @as) in CompletedGames(store))
            {
                if (home != teamId && away != teamId) continue;
                var (mine, other) = home == teamId ? (hs, @as) : (@as, hs);
                Add(own, mine, other);
                Add(theirs, other, mine);
            }
            return J.Raw(new JsonObject
            {
                // One entry per stat module, named by the module's id.
                ["current_team_stats"] = new JsonArray(new JsonObject { ["stat_module_id"] = "1", ["values"] = RecordValues(own) }, new JsonObject { ["stat_module_id"] = "2", ["values"] = RecordValues(own) }),
                ["opponent_stats"] = new JsonArray(new JsonObject { ["stat_module_id"] = "1", ["values"] = RecordValues(theirs) }, new JsonObject { ["stat_module_id"] = "2", ["values"] = RecordValues(theirs) })
            });

            static void Add(Record r, int own, int other)
            {
                r.Played++; r.For += own; r.Against += other;
                if (own > other) r.Won++; else if (own < other) r.Lost++; else r.Tied++;
            }
        }));

        // A season team's players: their posted lines added up per stat module.
        api.MapGet("/team_instances/{teamId}/stats", (HttpContext c, string teamId) => Authed(c, store, (me, _) =>
            J.Raw(new JsonArray(PostedPlayerStats(store).Select(p => p.line).Where(l => l.Str("team_id") == teamId).GroupBy(l => (player: l.Int("player_id"), module: l.Str("stat_module_id")))
                .Select(p => (JsonNode)new JsonObject { ["player_id"] = p.Key.player, ["stat_module_id"] = p.Key.module, ["values"] = Sum(p.Select(l => l["values"])) }).ToArray()))));

        // A player's posted line of each game, per stat module, with the game's event.
        api.MapGet("/player_details/{playerId}/game_stats", (HttpContext c, string playerId) => Authed(c, store, (me, _) =>
            J.Raw(new JsonArray(PostedPlayerStats(store).Where(p => p.line.Str("player_id") == playerId).GroupBy(p => p.line.Str("stat_module_id")).Select(m => (JsonNode)new JsonObject
            {
                ["stat_module_id"] = m.Key,
                ["results"] = new JsonArray(m.Select(p => (JsonNode)new JsonObject
                {
                    ["values"] = p.line["values"]?.DeepClone(), ["stat_module_id"] = m.Key,
                    ["player_id"] = p.line.Int("player_id"), ["team_id"] = p.line.Int("team_id"), ["game_id"] = p.game["game_details"].Int("originator_id"),
                    ["event"] = new JsonObject { ["id"] = p.game.Int("id"), ["title"] = p.game.Str("title"), ["start_date_time"] = p.game.Str("start_date_time"), ["end_date_time"] = p.game.Str("end_date_time"), ["local_timezone"] = p.game.Str("local_timezone") }
                }).ToArray())
            }).ToArray()))));

        api.MapGet("/games/{gameId}/game_stats", (HttpContext c, string gameId) => Authed(c, store, (me, _) =>
        {
            if (LeagueGame(store, gameId) is not { } game) return NotFound("Game");
            var d = game["game_details"];
            // A side's score, and per stat module the sum of its players' posted lines.
            JsonArray Side(string key)
            {
                if (d?[key] == null) return new JsonArray();
                var lines = PostedPlayerStats(store).Where(p => p.game == game && p.line.Str("team_id") == d[key].Str("id")).Select(p => p.line).ToList();
                return new JsonArray(lines.Select(l => l.Str("stat_module_id")).Prepend("1").Distinct().Select(module =>
                {
                    var values = Sum(lines.Where(l => l.Str("stat_module_id") == module).Select(l => l["values"]));
                    if (module == "1") values["score"] = d[key].Int("score");
                    return (JsonNode)new JsonObject { ["_id"] = $"{gameId}-{key}-{module}", ["stat_module_id"] = module, ["team_id"] = d[key].Int("id"), ["values"] = values };
                }).ToArray());
            }
            var homeKey = d?["team_2"]?["is_home_team"]?.GetValue<bool>() == true ? "team_2" : "team_1";
            var awayKey = homeKey == "team_1" ? "team_2" : "team_1";
            return J.Ok(new JsonArray(new JsonObject { ["game_id"] = int.TryParse(gameId, out var n) ? n : 0, ["home_team"] = Side(homeKey), ["away_team"] = Side(awayKey) }));
        }));

        api.MapGet("/games/{gameId}/game_detail_info", (HttpContext c, string gameId) => Authed(c, store, (me, _) =>
        {
            if (LeagueGame(store, gameId) is not { } game) return NotFound("Game");
            var json = EventJson(game, me, store);
            var d = json["game_details"] as JsonObject ?? new JsonObject();
            return J.Ok(new JsonObject
            {
                ["id"] = int.TryParse(gameId, out var n) ? n : 0,
                ["event_id"] = game.Int("id"),
                ["status"] = d.Str("status") ?? game.Str("status"),
                ["affects_standings"] = true,
                ["team_1"] = d["team_1"]?.DeepClone(),
                ["team_2"] = d["team_2"]?.DeepClone()
            });
        }));

        api.MapGet("/games/{gameId}/plays", (HttpContext c, string gameId) => Authed(c, store, (me, _) =>
            LeagueGame(store, gameId) is { } game ? J.Ok(game["feed"]?["plays"] ?? new JsonArray()) : NotFound("Game")));

        api.MapGet("/sports/{sportId}/standing_module", (string sportId) => J.Ok(new JsonObject
        {
            ["sport_id"] = sportId,
            ["columns"] = new JsonArray("w", "l", "t", "pct", "pf", "pa"),
            ["standings_elements"] = new JsonArray(new[] { ("w", "W", "Wins"), ("l", "L", "Losses"), ("t", "T", "Ties"), ("pct", "PCT", "Win percentage"), ("pf", "PF", "Points for"), ("pa", "PA", "Points against") }
                .Select(e => (JsonNode)new JsonObject { ["key"] = e.Item1, ["abbrev"] = e.Item2, ["name"] = e.Item3 }).ToArray())
        }));
    }

    /// <summary>A game by its id here or by the id its league's feed gave it (the originator id the app asks with).</summary>
    private static JsonObject LeagueGame(Store store, string gameId) =>
        store.Events.Values.FirstOrDefault(e => e.Str("type") == "game" && (e.Str("id") == gameId || e["game_details"].Str("originator_id") == gameId));

    /// <summary>The players' stat lines the league feeds posted, each with its game.</summary>
    private static IEnumerable<(JsonObject game, JsonObject line)> PostedPlayerStats(Store store) =>
        store.Events.Values.SelectMany(e => (e["feed"]?["player_stats"] as JsonArray ?? new JsonArray()).OfType<JsonObject>().Select(l => (e, l)));

    /// <summary>Stat values added up by stat key.</summary>
    private static JsonObject Sum(IEnumerable<JsonNode> values)
    {
        var sum = new Dictionary<string, double>();
        foreach (var (key, value) in values.OfType<JsonObject>().SelectMany(v => v))
            if (value is JsonValue number && number.TryGetValue(out double d)) sum[key] = sum.GetValueOrDefault(key) + d;
        return new JsonObject(sum.Select(s => KeyValuePair.Create(s.Key, (JsonNode)s.Value)));
    }

    private static List<string> ProgramDivisions(Store store, string programId)
    {
        var ids = ProgramTeams(store, programId).SelectMany(id => (store.Teams[id]["division_ids"] as JsonArray ?? new JsonArray()).Select(d => d?.ToString())).Distinct().ToList();
        return ids.Count > 0 ? ids : new List<string> { programId };
    }

    private static List<string> ProgramTeams(Store store, string programId) =>
        store.Teams.Values.Where(t => t.Str("program_originator_id") == programId || t.Str("program_id") == programId).Select(t => t.Str("id")).ToList();

    #endregion
}
