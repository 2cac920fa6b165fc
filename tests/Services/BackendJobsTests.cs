/*
 * Integration tests that drive the app's provider services through Refit clients built by the
 * shared backend fixture. Every test signs up at least one fresh user. SignedInAsync is the usual
 * start: it creates a user through the OAuth provider and returns that user's email, a teams
 * provider whose client carries the user's access token, and the token itself. Other providers are
 * built the same way from the token string. Each test then creates data through the fixture or a
 * provider and reads it back through another call, checking the shapes the providers return.
 */
using Xunit;
using LanvaNix.Services;
using LanvaNix.Services.Auth;
using LanvaNix.Services.Auth.Models;
using LanvaNix.Services.Model;
using LanvaNix.Services.Models;

namespace LanvaNix.Tests.Services;

/// <summary>
/// The app's provider services over its Refit interfaces, against the backend stand-in.
/// </summary>
[Collection("backend")]
public class BackendJobsTests(BackendFixture backend)
{
    /// <summary>
    /// A new provider is built on each access, but it always wraps the fixture's shared OAuth Refit
    /// services, so every instance talks to the same backend.
    /// </summary>
    private OAuthRefitProviderService OAuth => new(backend.Api.OAuthRefitService, backend.Api.OAuthUserRefitService);

    /// <summary>
    /// The default first name matters. The roster test expects a member named "Ann Lee" besides the
    /// one it adds.
    /// </summary>
    private async Task<(string email, SETeamsRefitProviderService teams, string token)> SignedInAsync(string first = "Ann")
    {
        var (email, token) = await backend.NewUserAsync(OAuth, first);
        // The access token is returned twice: once inside the teams provider and once as a plain
        // string, because NewTeamAsync and the other providers are built from the string.
        return (email, new SETeamsRefitProviderService(backend.Client<ISETeamsRefitService>("api.evviria.com", token.AccessToken)), token.AccessToken);
    }

    [Fact]
    public async Task Account_created_activated_and_signed_in_by_password_and_magic_link()
    {
        // Every sign-in in these tests uses the password "secret123", so it must be the password
        // NewUserAsync gives the account.
        var (email, _) = await backend.NewUserAsync(OAuth, "Maya", "Cruz");

        var password = await OAuth.GetAccessTokenAsync(new OAuthTokenRequest { Username = email, Password = "secret123" });
        Assert.True(password.IsValidForAuthorization());
        // A wrong password does not come back as a null or invalid token. It surfaces as Refit's
        // ApiException thrown from the provider.
        await Assert.ThrowsAsync<Refit.ApiException>(() => OAuth.GetAccessTokenAsync(new OAuthTokenRequest { Username = email, Password = "wrong-pass" }));

        await OAuth.RequestMagicLinkAsync(email);
        // MailTokenAsync reads the token from the mail sent for the "magic_link" kind, so
        // RequestMagicLinkAsync must have run first.
        var link = await OAuth.MagicLinkSignInAsync(new MagicLinkTokenRequest { MagicLinkToken = await backend.MailTokenAsync(email, "magic_link") });
        var status = (await OAuth.GetUserStatusAsync(email)).Result;

        Assert.True(link.IsValidForAuthorization());
        Assert.True(status.UserIsActivated);
        Assert.Equal(email, status.PrimaryEmail);
    }

    [Fact]
    public async Task Teams_created_are_paged_searched_and_followed()
    {
        var (_, teams, token) = await SignedInAsync();
        // Six characters of a new GUID keep the team names unique between runs, so the search
        // below can match exactly one Bravo.
        var suffix = Guid.NewGuid().ToString("N")[..6];
        foreach (var name in new[] { "Alpha", "Bravo", "Charlie" })
            await backend.NewTeamAsync(token, new TSTeam { Name = $"{name} {suffix}", Sport = "soccer" });

        // Page 2 with a page size of 2 over three teams leaves one item, Charlie. The pagination
        // Total still counts all 3.
        var page2 = await teams.GetMyTeamsAsync(2, 2, null);
        Assert.Equal($"Charlie {suffix}", Assert.Single(page2.Result).Name);
        Assert.Equal(3, page2.Metadata.Pagination.Total);
        // The user who created the team holds the "roster member" role on it.
        Assert.Contains("roster member", page2.Result[0].UserTeamRoles);

        // A second user acts on a team they did not create, so their only link to it is the follow
        // below.
        var (_, other, _) = await SignedInAsync("Ben");
        // The query is lower-case "bravo" while the team is named "Bravo …", so the search must
        // ignore case to return the single match.
        var found = Assert.Single(await other.SearchTeamsAsync($"bravo {suffix}", 1, 10, null));
        // Following returns true on success. Afterwards the team appears in the follower's own
        // team list with the single role "fan".
        Assert.True(await other.FavortieTeamAsync(found.Id, new FavoriteTeamRequest()));
        var followed = Assert.Single((await other.GetMyTeamsAsync(1, 10, null)).Result);
        Assert.Equal(new[] { "fan" }, followed.UserTeamRoles);
    }

    [Fact]
    public async Task A_scored_game_makes_the_standings_and_team_stats()
    {
        var (_, teams, token) = await SignedInAsync();
        var team = await backend.NewTeamAsync(token, new TSTeam { Name = "Tigers", Sport = "soccer" });
        // The opponent is created under the team, and its Id becomes Team2 of the game below.
        var bears = await teams.CreateOpponentAsync(team.Id, "Bears");
        var calendar = new SECalendarRefitProviderServices(backend.Client<ISECalendarRefitService>("api.evviria.com", token));

        // The game is dated two days back so that it appears in the past calendar events read at
        // the end of the test.
        var game = await calendar.CreateGameAsync(team.Id, new GameRequest
        {
            StartDateTime = DateTime.UtcNow.AddDays(-2),
            EndDateTime = DateTime.UtcNow.AddDays(-2).AddHours(2),
            GameDetails = new GameDetailRequest { Team1 = new TeamScoreRequest { Id = team.Id, IsHomeTeam = true }, Team2 = new TeamScoreRequest { Id = bears.Id } }
        });
        // The score request carries only the scores. Team1 and Team2 refer to the sides as the
        // game was created, so the home team wins 3 to 1.
        await calendar.AddGameScoreAsync(team.Id, game.Id, new ScoreGameRequest
        {
            GameDetail = new GameDetailRequest { Status = "completed", Team1 = new TeamScoreRequest { Score = 3 }, Team2 = new TeamScoreRequest { Score = 1 } }
        });

        // Team ids are numeric strings, parsed here for the standings call. The winner is expected
        // at index 0 and the opponent at index 1.
        var standings = await teams.GetRalradexStandingsAsync(1, int.Parse(team.Id));
        Assert.Equal(int.Parse(team.Id), standings[0].TeamId);
        Assert.Equal("1", standings[0].Data["w"].ToString());
        Assert.Equal("1", standings[1].Data["l"].ToString());
        // The "completed" status posted with the score comes back as EventStatus.Completed on the
        // single past event.
        var past = await calendar.GetTeamCalendarEventsAsync(team.Id, past: true);
        Assert.Equal(EventStatus.Completed, Assert.Single(past.Result).EventStatus);
    }

    [Fact]
    public async Task Time_zones_come_with_their_country()
    {
        var (_, _, token) = await SignedInAsync();
        var zones = await new SECalendarRefitProviderServices(backend.Client<ISECalendarRefitService>("api.evviria.com", token)).GetTimeZonesAsync();

        var newYork = zones.Single(z => z.Identifier == "America/New_York");
        Assert.Equal("US", newYork.CountryCode);
        // Offset is a text value parsed as a TimeSpan. New York is behind UTC, so the offset is
        // negative whether or not daylight saving time applies.
        Assert.True(TimeSpan.Parse(newYork.Offset) < TimeSpan.Zero);
    }

    [Fact]
    public async Task Roster_members_are_added_invited_and_listed()
    {
        var (_, teams, token) = await SignedInAsync();
        var team = await backend.NewTeamAsync(token, new TSTeam { Name = "Hawks", Sport = "basketball" });
        var roster = new SERosterRefitProviderService(backend.Client<ISERosterRefitService>("api.evviria.com", token));

        // The name is passed whole as "Sam Park". The returned persona's LastName of "Park" shows
        // the backend splits it.
        var added = await roster.AddRosteredPersonaAsync(new RosteringPersonaRequest
        {
            RosterId = team.Id, Name = "Sam Park", JerseyNumber = "7",
            Invitation = new RosterInvitation { EmailAddress = "sam@example.com" }
        });
        // The invitation is never accepted, so after the reminder it is still "pending".
        var reminded = await roster.RosterInviteRemindByIdAsync(added.Id);
        var members = (await roster.GetTeamRosterByIdAsync(team.Id)).RosterPersonas;

        Assert.Equal("Park", added.LastName);
        Assert.Equal("pending", reminded.Status);
        // The names are sorted first, so the check does not depend on the order the roster
        // returns.
        Assert.Equal(new[] { "Ann Lee", "Sam Park" }, members.Select(m => m.Name).OrderBy(n => n));
        Assert.Contains(await roster.GetSportPositionsAsync(2), p => p.Abbreviation == "PG");
    }

    [Fact]
    public async Task A_venue_created_is_found_by_the_places_search()
    {
        var (_, teams, token) = await SignedInAsync();
        var team = await backend.NewTeamAsync(token, new TSTeam { Name = "Owls", Sport = "soccer" });
        // The venue provider is pointed at a different host from the other providers, but it uses
        // the same user token.
        var venues = new SELocationRefitProviderServices(backend.Client<ISELocationRefitService>("venue-service.evviria.com", token));
        // The places provider takes the fixture's shared client directly, with no user token.
        var places = new GoogleRefitProviderService(backend.Api.GoogleRefitService);

        // The team id in the venue name keeps the places search below down to this venue alone.
        var venue = (await venues.CreateVenueAsync(new VenueRequest
        {
            OrgId = team.OrgId.Value, Name = "Riverside Field " + team.Id,
            Address = new VenueAddress { Address1 = "12 River Rd", City = "Springfield" }
        })).Result;
        // A lower-case prefix plus the team id must yield exactly one prediction. The same
        // "session" value is passed to both places calls.
        var prediction = Assert.Single((await places.GetGooglePlaceAsync("riverside " + team.Id, "session")).Predictions);
        var details = await places.GetGooglePlaceDetailsAsync(prediction.PlaceId, "session");

        // Creating the venue stored a PlaceId on its address, and the places search returns that
        // same id.
        Assert.Equal(venue.Address.PlaceId, prediction.PlaceId);
        // The details lookup finds the component whose types include "locality", and its LongName
        // is the City given to the venue.
        Assert.Equal("Springfield", details.Result.AddressComponents.Single(c => c.Types.Contains("locality")).LongName);
        Assert.Single((await venues.GetVenuesAsync(team.OrgId.Value)).Result);
    }

    [Fact]
    public async Task A_team_message_reaches_the_member_inbox_and_the_sender_sent_folder()
    {
        // Two separate accounts: the coach owns the team and sends the message, and the player
        // only receives it.
        var (_, coach, coachToken) = await SignedInAsync("Coach");
        var (playerEmail, player, _) = await SignedInAsync("Pat");
        var team = await backend.NewTeamAsync(coachToken, new TSTeam { Name = "Comets", Sport = "soccer" });
        var roster = new SERosterRefitProviderService(backend.Client<ISERosterRefitService>("api.evviria.com", coachToken));
        // The player is added using their own account's email, and the invitation is expected to
        // be "accepted" right away.
        var member = await roster.AddRosteredPersonaAsync(new RosteringPersonaRequest { RosterId = team.Id, Name = "Pat Lee", Invitation = new RosterInvitation { EmailAddress = playerEmail } });

        // Recipients are roster persona ids parsed to ints, not user accounts.
        await coach.PostTeamMessageAsync(new PostTeamMessage
        {
            TeamId = team.Id,
            Recipients = [int.Parse(member.Id)],
            Message = new Message { Subject = "Practice", Body = "Bring water" }
        });
        // Reads page 1 of 30 from the player's "Inbox", newest first by messages.created_at.
        var inbox = await player.GetTeamMessagesAsync(team.Id, 1, 30, "desc", "Inbox", "messages.created_at", null);
        // inbox[0] was read before this update, so it still reports unread. The returned message
        // reports read.
        var read = await player.UpdateTeamMessageAsync(inbox[0].Id, new UpdateTeamMessage { Read = true });
        var sent = await coach.GetTeamMessagesAsync(team.Id, 1, 30, "desc", "Sent", "messages.created_at", null);

        Assert.Equal("accepted", member.Invitation.Status);
        Assert.Equal("Practice", Assert.Single(inbox).Subject);
        Assert.False(inbox[0].Read);
        Assert.True(read.Read);
        // The sender's copy lists its single recipient by roster name.
        Assert.Equal("Pat Lee", Assert.Single(Assert.Single(sent).Recipients).Name);
    }

    [Fact]
    public async Task An_uploaded_photo_is_listed_in_the_team_gallery()
    {
        var (_, teams, token) = await SignedInAsync();
        var team = await backend.NewTeamAsync(token, new TSTeam { Name = "Foxes", Sport = "soccer" });
        // The presign call returns an upload URL and an S3Key. The fixture's raw HttpClient puts
        // the bytes straight to that URL, and the gallery entry refers to them by the key.
        var presign = await teams.PostAssetsPresignAsync(new AssetsPresignRequest { FileName = "team.jpg" });
        (await backend.Raw.PutAsync(presign.Url, new ByteArrayContent([1, 2, 3]))).EnsureSuccessStatusCode();
        // A new team already has exactly one gallery of kind "team".
        var gallery = Assert.Single(await teams.GetTeamPhotoGalleriesAsync(team.Id, "team"));

        await teams.PostGalleryMediaAsync(new GalleryPhotoMediaRequest
        {
            PhotoGalleryId = gallery.Id.ToString(),
            GalleryPhoto = new GalleryMedia { Filename = "team.jpg", S3Key = presign.S3Key, Description = "Finals" }
        });
        // The gallery Id is not a string, so it is converted with ToString for both gallery calls.
        var photo = Assert.Single(await teams.GetTeamPhotoGalleryAsync(gallery.Id.ToString()));

        Assert.Equal("Finals", photo.Description);
        // The photo's SelfLocation serves back exactly the three bytes that were uploaded.
        Assert.Equal(new byte[] { 1, 2, 3 }, await backend.Raw.GetByteArrayAsync(photo.SelfLocation));
    }
}
