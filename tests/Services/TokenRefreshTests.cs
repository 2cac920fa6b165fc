/*
 * Tests AuthenticationService sign-in and token refresh, with its caches kept in files in a
 * temporary folder. NewAuthService connects the service to two FileBlobCache files, the given
 * OAuth provider, and a persona provider that defaults to the fixture's shared persona client.
 * Tests that need authenticated clients declare auth before building them, so the client callbacks
 * can read it once it is assigned.
 */
using Xunit;
using Akavache;
using LanvaNix.Library.Application;
using LanvaNix.Services;
using LanvaNix.Services.Auth;
using LanvaNix.Services.Auth.Models;
using LanvaNix.Services.Authentication;

namespace LanvaNix.Tests.Services;

[Collection("backend")]
public class TokenRefreshTests(BackendFixture backend) : IDisposable
{
    private readonly string folder = Directory.CreateTempSubdirectory("h7-auth").FullName;

    /// <summary>
    /// Both cache files sit in this instance's folder, so stored tokens are never shared between
    /// tests.
    /// </summary>
    private AuthenticationService NewAuthService(OAuthRefitProviderService oauth, ISEUserPersonaRefitService personas = null) =>
        new(new FileBlobCache(Path.Combine(folder, "local.json")), new FileBlobCache(Path.Combine(folder, "secure.json")),
            oauth, new SEUserPersonaRefitProviderService(personas ?? backend.Api.SEUserPersonaRefitService), new StateManager());


    [Fact]
    public async Task Signing_in_stores_the_user_its_personas_and_its_organization_permissions()
    {
        AuthenticationService auth = null;
        var oauth = new OAuthRefitProviderService(backend.Client<IOAuthRefitService>("user.evviria.com", () => auth), backend.Client<IOAuthUserRefitService>("user.evviria.com", () => auth));
        // The persona client also reads its credentials through auth.
        auth = NewAuthService(oauth, backend.Client<ISEUserPersonaRefitService>("api.evviria.com", () => auth));
        var (email, token) = await backend.NewUserAsync(oauth, "Cara", "Diaz");
        // The team is created with the raw token before sign-in, so the organization permissions
        // loaded at sign-in include the team's organization.
        var team = await new SETeamsRefitProviderService(backend.Client<ISETeamsRefitService>("api.evviria.com", token.AccessToken))
            .CreateTeamAsync(new LanvaNix.Services.Model.TSTeam { Name = "Lynx", Sport = "soccer" });
        AuthenticationSuccessEventArgs success = null;
        // The handler is attached before signing in, so it captures the arguments of the success
        // event.
        auth.AuthenticationSuccess += (_, e) => success = e;

        await auth.AuthenticateUserAsync(email, "secret123");

        Assert.Equal("Cara", success.User.FirstName);
        Assert.Equal("self", Assert.Single(success.Personas).Type);
        Assert.True(await auth.IsAuthenticatedAsync());
        var org = Assert.Single((await auth.GetUserPermissionAsync()).OrganizationPermissions);
        // The team's OrgId is converted with ToString to compare with the permission's string
        // OrgId.
        Assert.Equal(team.OrgId.ToString(), org.OrgId);
        Assert.True(org.IsOrgAdmin);
    }

    [Fact]
    public async Task An_expired_access_token_is_refreshed_and_stored_before_the_request()
    {
        // As in the app, the token requests pass through the same handler as the others.
        AuthenticationService auth = null;
        // One HttpClient with OAuthMessageHandler serves both OAuth Refit services, so the token
        // requests and the user request all pass through the handler.
        var http = new HttpClient(new OAuthMessageHandler(new HttpClientHandler(), () => auth)) { BaseAddress = new Uri(backend.Url + "/user.evviria.com/") };
        var oauth = new OAuthRefitProviderService(Refit.RestService.For<IOAuthRefitService>(http), Refit.RestService.For<IOAuthUserRefitService>(http));
        auth = NewAuthService(oauth);
        var (email, token) = await backend.NewUserAsync(oauth);
        // The expiry is set one minute in the past, in Unix seconds, then saved, so the stored
        // token is already expired when the next request goes out.
        token.ExpiresAt = DateTimeOffset.Now.AddMinutes(-1).ToUnixTimeSeconds();
        await auth.SaveTokenAsync(token);

        // No refresh is called here. The user request alone must lead to a new token being fetched
        // and stored.
        var me = await oauth.GetUserAsync();

        Assert.Equal(email, me.Result.User.UserName);
        var stored = await auth.GetCredentialsAsync();
        Assert.True(stored.IsValidForAuthorization());
        // A changed access token shows that a refresh happened rather than the old token being
        // reused.
        Assert.NotEqual(token.AccessToken, stored.AccessToken);
    }

    [Fact]
    public async Task A_refused_refresh_token_fails_with_the_server_status()
    {
        var oauth = new OAuthRefitProviderService(backend.Api.OAuthRefitService, backend.Api.OAuthUserRefitService);

        // An unknown refresh token becomes a UserTokenException that carries the server's
        // Unauthorized status.
        var refused = await Assert.ThrowsAsync<LanvaNix.Services.Exceptions.UserTokenException>(() => oauth.RefreshTokenAsync(new RefreshTokenRequest { RefreshToken = "not-issued" }));
        Assert.Equal(System.Net.HttpStatusCode.Unauthorized, refused.StatusCode);
        // A newly built service has no stored token, so refreshing throws
        // MissingCachedTokenDataException.
        await Assert.ThrowsAsync<LanvaNix.Services.Exceptions.MissingCachedTokenDataException>(() => NewAuthService(oauth).RefreshAccessTokenAsync(""));
    }

    public void Dispose() => Directory.Delete(folder, true);
}
