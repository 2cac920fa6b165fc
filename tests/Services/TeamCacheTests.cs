/*
 * Builds the app's authentication, team and team cache services over FileBlobCache files in a
 * temporary folder, then checks what the cache holds. auth is declared as null first because the
 * Refit clients take a callback that reads it, while AuthenticationService in turn needs the OAuth
 * provider built from those clients. Dispose deletes the folder and every cache file in it.
 */
using Xunit;
using Akavache;
using LanvaNix.Library.Application;
using LanvaNix.Services;
using LanvaNix.Services.Auth;
using LanvaNix.Services.Authentication;
using LanvaNix.Services.Model;

namespace LanvaNix.Tests.Services;

/// <summary>
/// TeamCacheService keeps the signed-in user's own teams (not the followed ones) and asks the server again only for
/// a team it does not hold.
/// </summary>
[Collection("backend")]
public class TeamCacheTests(BackendFixture backend) : IDisposable
{
    /// <summary>
    /// Each test instance gets its own temporary folder, so the cache files never mix between
    /// tests.
    /// </summary>
    private readonly string folder = Directory.CreateTempSubdirectory("h7-teams").FullName;

    [Fact]
    public async Task The_cache_holds_my_teams_and_refreshes_only_for_an_unknown_team()
    {
        AuthenticationService auth = null;
        // The callbacks capture the variable itself, so they see the service once it is assigned
        // on the next statement.
        var oauth = new OAuthRefitProviderService(backend.Client<IOAuthRefitService>("user.evviria.com", () => auth), backend.Client<IOAuthUserRefitService>("user.evviria.com", () => auth));
        auth = new AuthenticationService(new FileBlobCache(Path.Combine(folder, "l.json")), new FileBlobCache(Path.Combine(folder, "s.json")), oauth,
            new SEUserPersonaRefitProviderService(backend.Client<ISEUserPersonaRefitService>("api.evviria.com", () => auth)), new StateManager());
        var teamsApi = new SETeamsRefitProviderService(backend.Client<ISETeamsRefitService>("api.evviria.com", () => auth));
        var teamService = new TeamService(teamsApi, new FileBlobCache(Path.Combine(folder, "m.json")), auth,
            new TeamServiceSERefitProviderService(backend.Client<ITeamServiceSERefitService>("team-service.lanvanix.com", () => auth)), new TeamPermissionService(auth));
        using var cache = new TeamCacheService(auth, teamService, new FileBlobCache(Path.Combine(folder, "c.json")));

        var (email, _) = await backend.NewUserAsync(oauth);
        var (_, otherToken) = await backend.NewUserAsync(oauth, "Otto");
        var followed = await backend.NewTeamAsync(otherToken.AccessToken, new TSTeam { Name = "Followed", Sport = "soccer" });
        // Signing in through the service stores the token that the auth-backed clients send.
        await auth.AuthenticateUserAsync(email, "secret123");
        var mine = await backend.NewTeamAsync((await auth.GetCredentialsAsync()).AccessToken, new TSTeam { Name = "Mine", Sport = "soccer" });
        // The user follows another user's team, but owns only "Mine", so the cache must leave the
        // followed team out.
        await teamsApi.FavortieTeamAsync(followed.Id, new FavoriteTeamRequest());

        // The first read loads the cache from the server.
        var all = await cache.GetAllTeamsAsync();
        var later = await backend.NewTeamAsync((await auth.GetCredentialsAsync()).AccessToken, new TSTeam { Name = "Later", Sport = "soccer" });

        Assert.Equal(new[] { mine.Id }, all.Keys);
        Assert.Equal("Mine", all[mine.Id].Name);
        // A team created after that load is missing from a later read, which shows the cache does
        // not ask the server again.
        Assert.DoesNotContain(later.Id, (await cache.GetAllTeamsAsync()).Keys);
        // Asking about the unknown team makes the cache refresh, which finds "Later" because the
        // user owns it. The followed team stays invalid even after that.
        Assert.True(await cache.IsTeamValidAsync(later.Id));
        Assert.False(await cache.IsTeamValidAsync(followed.Id));
        // After the refresh the cache holds both of the user's own teams.
        Assert.Equal(2, (await cache.GetAllTeamsAsync()).Count);
    }

    public void Dispose() => Directory.Delete(folder, true);
}
