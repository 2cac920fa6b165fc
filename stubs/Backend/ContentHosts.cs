// Stand-in for the app's REST servers: team messages, news, galleries and their media (with the file
// uploads behind them); and the other hosts: team-service, boss-service, venue-service, the places API
// and the play-token API.
using System.Text.Json.Nodes;

namespace Backend;

internal static partial class AppHosts
{
    #region Messages, news, galleries

    private static void MapContent(RouteGroupBuilder api, Store store)
    {
        api.MapPost("/messages", (HttpContext c, CancellationToken ct) => Authed(c, store, (me, body) =>
        {
            var teamId = body.Str("team_id");
            if (teamId == null || !store.Teams.ContainsKey(teamId)) return NotFound("Team");
            if (!store.TeamIdsOf(me).Contains(teamId)) return J.Error(403, "forbidden", "Only the team's members may message it.");
            var recipients = body["recipients"] as JsonArray ?? new JsonArray();
            if (recipients.Count == 0) return J.Error(422, "no_recipients", "A message needs recipients.");
            var message = new JsonObject
            {
                ["id"] = store.NextNumber(),
                ["team_id"] = teamId,
                ["season_id"] = body.Str("season_id"),
                ["subject"] = body["message"].Str("subject"),
                ["message"] = body["message"].Str("body"),
                ["mode"] = body["message"].Str("mode"),
                ["from_user"] = me.FullName,
                ["from_persona_ids"] = new JsonArray(store.RosterEntriesOf(me).Where(p => p.Str("team_id") == teamId).Select(p => (JsonNode)(int.TryParse(p.Str("persona_id") ?? p.Str("id"), out var n) ? n : 0)).ToArray()),
                ["from_user_id"] = me.Id,
                ["originator_type"] = body.Str("originator_type"),
                ["recipients"] = recipients.DeepClone(),
                ["sent_on"] = J.Now(),
                ["created_at"] = J.Now()
            };
            store.Messages[message.Str("id")] = message;

            // The sender keeps it in Sent; each recipient who is a user gets it in the Inbox. A recipient is a
            // rostered person (by id) or the whole team (type "team").
            Deliver(me.Id, "Sent", true);
            var users = new HashSet<int>();
            var named = new JsonArray();
            foreach (var r in recipients)
            {
                // A recipient is an object (id, type) or, as the app sends it, a bare persona id.
                var rid = r is JsonValue ? r.ToString() : r.Str("id");
                var entries = r is JsonObject && r.Str("type") == "team"
                    ? store.RosteredPersonas.Values.Where(p => p.Str("team_id") == teamId)
                    : store.RosteredPersonas.Values.Where(p => p.Str("team_id") == teamId && (p.Str("id") == rid || p.Str("persona_id") == rid));
                foreach (var entry in entries)
                    if (entry["invitation"].Str("email_address") is { } email && store.FindByEmail(email) is { } account) users.Add(account.Id);
                // Stored as the message lists its recipients: id, name and type.
                named.Add(r is JsonObject ? r.DeepClone() : new JsonObject { ["id"] = rid, ["name"] = entries.FirstOrDefault()?.Str("name"), ["type"] = "persona" });
            }
            message["recipients"] = named;
            foreach (var userId in users) Deliver(userId, "Inbox", userId == me.Id);
            return J.Ok(MessageJson(message, store.Mailboxes[(me.Id, message.Str("id"))]));

            void Deliver(int userId, string folder, bool read) =>
                store.Mailboxes[(userId, message.Str("id"))] = new JsonObject { ["mail_folder_name"] = folder, ["read"] = read };
        }));

        api.MapGet("/teams/{teamId}/messages", (HttpContext c, string teamId, int? page, int? per_page, string direction, string mail_folder_name) => Authed(c, store, (me, _) =>
        {
            var folder = mail_folder_name ?? "Inbox";
            var mine = store.Mailboxes.Where(kv => kv.Key.Item1 == me.Id && string.Equals(kv.Value.Str("mail_folder_name"), folder, StringComparison.OrdinalIgnoreCase))
                .Select(kv => (message: store.Messages.GetValueOrDefault(kv.Key.Item2), box: kv.Value))
                .Where(m => m.message != null && m.message.Str("team_id") == teamId);
            var ordered = string.Equals(direction, "asc", StringComparison.OrdinalIgnoreCase)
                ? mine.OrderBy(m => m.message.Int("id"))
                : mine.OrderByDescending(m => m.message.Int("id"));
            var (items, pagination) = J.Page(ordered.Select(m => (JsonNode)MessageJson(m.message, m.box)), page ?? 1, per_page ?? 30);
            return J.Ok(items, pagination);
        }));

        api.MapPut("/messages/{messageId}", (HttpContext c, string messageId) => Authed(c, store, (me, body) =>
        {
            if (!store.Mailboxes.TryGetValue((me.Id, messageId), out var box)) return NotFound("Message");
            if (body["read"] != null) box["read"] = body.Bool("read");
            if (body.Str("mail_folder_name") is { } folder) box["mail_folder_name"] = folder;
            return J.Ok(MessageJson(store.Messages[messageId], box));
        }));

        // News: staff post articles; members read them newest first.
        api.MapPost("/teams/{teamId}/articles", (HttpContext c, string teamId) => Authed(c, store, (me, body) =>
        {
            if (!store.Teams.ContainsKey(teamId)) return NotFound("Team");
            if (!CanDo(teamId, me, store, "team_settings_admin")) return J.Error(403, "forbidden", "You may not post news for this team.");
            if (string.IsNullOrWhiteSpace(body.Str("title"))) return J.Error(422, "invalid_title", "An article needs a title.");
            var article = (JsonObject)body.DeepClone();
            article["id"] = store.NextNumber();
            article["team_id"] = teamId;
            article["author"] = me.FullName;
            article["created_at"] = J.Now();
            store.Articles[article.Str("id")] = article;
            return J.Raw(article);
        }));

        api.MapGet("/teams/{teamId}/articles", (HttpContext c, string teamId, int? limit, int? page) => Authed(c, store, (me, _) =>
        {
            var (items, _) = J.Page(store.Articles.Values.Where(a => a.Str("team_id") == teamId).OrderByDescending(a => a.Int("id")), page ?? 1, limit ?? 20);
            return J.Raw(items);
        }));

        api.MapGet("/objects/{objectId}/photo_galleries", (HttpContext c, string objectId, string object_type) => Authed(c, store, (me, _) => J.Raw(Galleries(store, objectId, "photo"))));

        api.MapGet("/objects/{objectId}/video_galleries", (HttpContext c, string objectId, string object_type) => Authed(c, store, (me, _) => J.Raw(Galleries(store, objectId, "video"))));

        api.MapGet("/galleries/{galleryId}/photos", (HttpContext c, string galleryId) => Authed(c, store, (me, _) => J.Raw(MediaOf(store, c, galleryId))));

        api.MapGet("/galleries/{galleryId}/videos", (HttpContext c, string galleryId) => Authed(c, store, (me, _) => J.Raw(MediaOf(store, c, galleryId))));

        // Uploads: presign names a key and an upload address; the file is PUT there; signed urls read it back.
        api.MapPost("/assets/presign", (HttpContext c, CancellationToken ct) => Authed(c, store, (me, body) =>
        {
            var key = $"assets/{me.Id}/{Store.NewToken()[..12]}/{Path.GetFileName(body.Str("file_name") ?? "file")}";
            return J.Ok(new JsonObject { ["url"] = AssetUrl(c, key), ["s3_key"] = key, ["fields"] = new JsonObject { ["key"] = key } });
        }));

        // A signed url reads a stored file back, or, for a key not stored yet, is where the file is PUT.
        api.MapPost("/s3/signed_url", (HttpContext c, string s3_key) => Authed(c, store, (me, _) =>
            !string.IsNullOrWhiteSpace(s3_key) ? J.Raw(new JsonObject { ["signed_url"] = AssetUrl(c, s3_key) }) : NotFound("File")));

        IResult AddMedia(Account me, HttpContext c, JsonObject body, string kind)
        {
            var (mediaKey, galleryKey) = kind == "photo" ? ("gallery_photo", "photo_gallery_id") : ("uploaded_video", "video_gallery_id");
            var galleryId = body.Str(galleryKey);
            if (galleryId == null || !store.Galleries.TryGetValue(galleryId, out var gallery) || gallery.Str("kind") != kind) return NotFound("Gallery");
            if (!store.TeamIdsOf(me).Contains(gallery.Str("object_id"))) return J.Error(403, "forbidden", "Only the team's members may add media.");
            var sent = body[mediaKey] as JsonObject ?? new JsonObject();
            if (sent.Str("s3_key") is not { } key || !store.Assets.ContainsKey(key)) return J.Error(422, "missing_file", "Upload the file first.");
            var media = new JsonObject
            {
                ["id"] = store.NextId(),
                ["kind"] = kind,
                [galleryKey] = galleryId,
                ["gallery_id"] = galleryId,
                ["filename"] = sent.Str("filename"),
                ["s3_key"] = key,
                ["description"] = sent.Str("description"),
                ["user_name"] = me.FullName,
                ["owner_id"] = me.Id,
                ["created_at"] = J.Now(),
                ["created_on"] = J.Now()
            };
            store.Media[media.Str("id")] = media;
            gallery["updated_on"] = J.Now();
            gallery["updated_at"] = J.Now();
            return J.Raw(MediaJson(media, c));
        }

        IResult UpdateMedia(Account me, HttpContext c, string mediaId, JsonObject body, string kind)
        {
            if (!store.Media.TryGetValue(mediaId, out var media) || media.Str("kind") != kind) return NotFound("Media");
            if (media.Int("owner_id") != me.Id && !CanDo(store.Galleries[media.Str("gallery_id")].Str("object_id"), me, store, "admin"))
                return J.Error(403, "forbidden", "You may not change this item.");
            var sent = body[kind == "photo" ? "gallery_photo" : "uploaded_video"] as JsonObject ?? new JsonObject();
            if (sent.Str("description") is { } description) media["description"] = description;
            media["updated_at"] = J.Now();
            return J.Raw(MediaJson(media, c));
        }

        IResult DeleteMedia(Account me, string mediaId, string kind)
        {
            if (!store.Media.TryGetValue(mediaId, out var media) || media.Str("kind") != kind) return NotFound("Media");
            if (media.Int("owner_id") != me.Id && !CanDo(store.Galleries[media.Str("gallery_id")].Str("object_id"), me, store, "admin"))
                return J.Error(403, "forbidden", "You may not delete this item.");
            store.Media.Remove(mediaId);
            return J.Raw(JsonValue.Create("ranToCompletion"));
        }

        api.MapPost("/gallery_photos", (HttpContext c, CancellationToken ct) => Authed(c, store, (me, body) => AddMedia(me, c, body, "photo")));
        api.MapPost("/gallery_videos", (HttpContext c, CancellationToken ct) => Authed(c, store, (me, body) => AddMedia(me, c, body, "video")));
        api.MapPut("/gallery_photos/{id}", (HttpContext c, string id) => Authed(c, store, (me, body) => UpdateMedia(me, c, id, body, "photo")));
        api.MapPut("/gallery_videos/{id}", (HttpContext c, string id) => Authed(c, store, (me, body) => UpdateMedia(me, c, id, body, "video")));
        api.MapDelete("/gallery_photos/{id}", (HttpContext c, string id) => Authed(c, store, (me, _) => DeleteMedia(me, id, "photo")));
        api.MapDelete("/gallery_videos/{id}", (HttpContext c, string id) => Authed(c, store, (me, _) => DeleteMedia(me, id, "video")));
    }

    private static JsonObject MessageJson(JsonObject message, JsonObject box)
    {
        var json = (JsonObject)message.DeepClone();
        json["mail_folder_name"] = box.Str("mail_folder_name");
        json["read"] = box.Bool("read");
        return json;
    }

    private static JsonArray Galleries(Store store, string objectId, string kind) =>
        new(store.Galleries.Values.Where(g => g.Str("object_id") == objectId && g.Str("kind") == kind).Select(g =>
        {
            var json = (JsonObject)g.DeepClone();
            json[kind + "_count"] = store.Media.Values.Count(m => m.Str("gallery_id") == g.Str("id"));
            return (JsonNode)json;
        }).ToArray());

    private static JsonArray MediaOf(Store store, HttpContext c, string galleryId) =>
        new(store.Media.Values.Where(m => m.Str("gallery_id") == galleryId).OrderByDescending(m => m.Int("id")).Select(m => (JsonNode)MediaJson(m, c)).ToArray());

    private static JsonObject MediaJson(JsonObject media, HttpContext c)
    {
        var json = (JsonObject)media.DeepClone();
        var url = AssetUrl(c, media.Str("s3_key"));
        json["self_location"] = url;
        json["thumbnails"] = new JsonObject { ["small"] = url, ["medium"] = url, ["large"] = url };
        json["_links"] = new JsonArray(new JsonObject { ["rel"] = "self", ["href"] = url });
        // A video's file and thumbnail addresses, named so their kind shows (no transcoding here: both read the upload).
        if (media.Str("kind") == "video") json["links"] = new JsonArray((JsonNode)(url + "?name=video.mp4"), (JsonNode)(url + "?name=thumbnail.jpg"));
        json.Remove("owner_id");
        return json;
    }

    #endregion

    #region Other hosts

    private static void MapOtherHosts(WebApplication app, Store store)
    {
        // The uploaded files.
        app.MapPut("/assets/{**key}", async (HttpContext c, string key) =>
        {
            using var buffer = new MemoryStream();
            await c.Request.Body.CopyToAsync(buffer);
            lock (store.Gate) store.Assets[key] = buffer.ToArray();
            return Results.Ok();
        });
        app.MapGet("/assets/{**key}", (string key) =>
        {
            lock (store.Gate)
                return store.Assets.TryGetValue(key, out var bytes) ? Results.Bytes(bytes, "application/octet-stream") : Results.NotFound();
        });

        var teamService = app.MapGroup("/team-service.lanvanix.com");
        teamService.MapGet("/teams/{teamId}/rostered_persons", (HttpContext c, string teamId) => Authed(c, store, (me, _) =>
        {
            if (!store.Teams.ContainsKey(teamId)) return NotFound("Team");
            return J.Ok(new JsonArray(store.RosteredPersonas.Values.Where(r => r.Str("team_id") == teamId).Select(r => (JsonNode)new JsonObject
            {
                ["id"] = r.Str("id"),
                ["originator_id"] = r.Str("id"),
                ["persona_id"] = r.Str("persona_id") ?? r.Str("id"),
                ["name"] = r.Str("name"),
                ["first_name"] = r.Str("first_name"),
                ["last_name"] = r.Str("last_name"),
                ["jersey_number"] = r.Str("jersey_number"),
                ["email_address"] = r["invitation"].Str("email_address"),
                ["roster_role"] = r.Str("roster_role")
            }).ToArray()));
        }));

        app.MapGroup("/boss-service.evviria.com").MapGet("/sports", () =>
            J.Ok(new JsonArray(store.Sports.Select(s => (JsonNode)new JsonObject { ["id"] = s.Int("id"), ["key"] = s.Str("key"), ["name"] = s.Str("name") }).ToArray())));

        var venues = app.MapGroup("/venue-service.evviria.com");
        venues.MapGet("/organizations/{orgId}/venues", (HttpContext c, int orgId, int? page, int? per_page) => Authed(c, store, (me, _) =>
        {
            var (items, pagination) = J.Page(store.Venues.Values.Where(v => v.Int("org_id") == orgId).OrderBy(v => v.Str("name"), StringComparer.OrdinalIgnoreCase).Select(v => (JsonNode)VenueJson(v, store)), page ?? 1, per_page ?? 100);
            return J.Ok(items, pagination);
        }));
        venues.MapPost("/venues", (HttpContext c, CancellationToken ct) => Authed(c, store, (me, body) =>
        {
            if (string.IsNullOrWhiteSpace(body.Str("name"))) return J.Error(422, "invalid_name", "A venue needs a name.");
            var venue = (JsonObject)body.DeepClone();
            venue["id"] = store.NextNumber();
            var address = venue["address"] as JsonObject ?? (JsonObject)(venue["address"] = new JsonObject());
            address["place_id"] ??= "venue-" + venue.Str("id");
            venue["created_at"] = J.Now();
            store.Venues[venue.Str("id")] = venue;
            return J.Ok(VenueJson(venue, store));
        }));
        venues.MapGet("/venues/{venueId}/subvenues", (HttpContext c, int venueId) => Authed(c, store, (me, _) =>
            store.Venues.ContainsKey(venueId.ToString()) ? J.Ok(J.Array(store.SubVenues.Values.Where(s => s.Int("venue_id") == venueId))) : NotFound("Venue")));
        venues.MapPost("/venues/{venueId}/subvenues", (HttpContext c, int venueId) => Authed(c, store, (me, body) =>
        {
            if (!store.Venues.ContainsKey(venueId.ToString())) return NotFound("Venue");
            if (string.IsNullOrWhiteSpace(body.Str("name"))) return J.Error(422, "invalid_name", "A sub-venue needs a name.");
            var sub = new JsonObject { ["id"] = store.NextNumber(), ["venue_id"] = venueId, ["name"] = body.Str("name"), ["created_at"] = J.Now() };
            store.SubVenues[sub.Str("id")] = sub;
            return J.Ok(sub);
        }));

        // The places API, over the venues this server holds.
        var places = app.MapGroup("/maps.googleapis.com/maps/api/place");
        // Unlike the real Places Autocomplete service, which requires an API key and answers
        // REQUEST_DENIED without one, this ignores any key and searches only the venues stored
        // here. A venue matches when every space-separated word of the input appears somewhere in
        // its name and address, ignoring case, and at most the first five in store order are
        // returned. For example, "park main" finds a venue named "Oak Park" whose address line
        // contains "Main St".
        places.MapGet("/autocomplete/json", (string input) =>
        {
            lock (store.Gate)
            {
                var words = (input ?? string.Empty).Split(' ', StringSplitOptions.RemoveEmptyEntries);
                var found = store.Venues.Values.Where(v => words.Length > 0 && words.All(w => PlaceText(v).Contains(w, StringComparison.OrdinalIgnoreCase))).Take(5).ToList();
                return J.Raw(new JsonObject
                {
                    ["status"] = found.Count > 0 ? "OK" : "ZERO_RESULTS",
                    ["predictions"] = new JsonArray(found.Select(v => (JsonNode)new JsonObject
                    {
                        ["place_id"] = v["address"].Str("place_id"),
                        ["description"] = PlaceText(v),
                        ["structured_formatting"] = new JsonObject { ["main_text"] = v.Str("name"), ["secondary_text"] = AddressLine(v["address"]) }
                    }).ToArray())
                });
            }
        });
        // Like autocomplete, this ignores the key and any fields parameter and always returns the
        // same set of fields. The real service needs a key and trims its result to the requested
        // fields. Only place ids held in stored venues' addresses resolve here; any other id gives
        // NOT_FOUND.
        places.MapGet("/details/json", (string place_id) =>
        {
            lock (store.Gate)
            {
                var venue = store.Venues.Values.FirstOrDefault(v => v["address"].Str("place_id") == place_id);
                if (venue == null) return J.Raw(new JsonObject { ["status"] = "NOT_FOUND" });
                var a = venue["address"];
                var components = new JsonArray();
                // Each component here repeats one stored value as both long and short name and has
                // a single type. The real service can give a different short name, such as a state
                // abbreviation, and usually lists more types, such as "political".
                foreach (var (key, type) in new[] { ("address_1", "route"), ("city", "locality"), ("state", "administrative_area_level_1"), ("postal_code", "postal_code"), ("country", "country") })
                    if (a.Str(key) is { } value) components.Add(new JsonObject { ["long_name"] = value, ["short_name"] = value, ["types"] = new JsonArray(type) });
                return J.Raw(new JsonObject
                {
                    ["status"] = "OK",
                    ["result"] = new JsonObject
                    {
                        ["place_id"] = place_id,
                        ["name"] = venue.Str("name"),
                        ["formatted_address"] = AddressLine(a),
                        ["address_components"] = components,
                        ["geometry"] = new JsonObject { ["location"] = new JsonObject { ["lat"] = a?["lat"]?.DeepClone() ?? 0, ["lng"] = a?["lng"]?.DeepClone() ?? 0 } }
                    }
                });
            }
        });

        // The video partner's play tokens: one per request, valid an hour.
        app.MapGroup("/api-prod.replay-partner.example").MapPost("/auth/token", (HttpContext c, CancellationToken ct) => Authed(c, store, (me, _) =>
        {
            var token = Store.NewToken();
            store.PlayTokens[token] = DateTime.UtcNow.AddHours(1);
            return J.Raw(new JsonObject { ["token"] = token });
        }));
    }

    private static JsonObject VenueJson(JsonObject venue, Store store)
    {
        var json = (JsonObject)venue.DeepClone();
        json["subvenues"] = J.Array(store.SubVenues.Values.Where(s => s.Int("venue_id") == venue.Int("id")));
        return json;
    }

    private static string AddressLine(JsonNode a) =>
        string.Join(", ", new[] { a.Str("address_1"), a.Str("city"), a.Str("state"), a.Str("postal_code"), a.Str("country") }.Where(s => !string.IsNullOrWhiteSpace(s)));

    private static string PlaceText(JsonObject v) => $"{v.Str("name")}, {AddressLine(v["address"])}";

    #endregion
}
