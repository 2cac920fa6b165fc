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

    private AuthenticationService NewAuthService(OAuthRefitProviderService oauth) =>
        new(new FileBlobCache(Path.Combine(folder, "local.json")), new FileBlobCache(Path.Combine(folder, "secure.json")),
            oauth, new SEUserPersonaRefitProviderService(backend.Api.SEUserPersonaRefitService), new StateManager());

    [Fact]
    public async Task An_expired_access_token_is_refreshed_and_stored_before_the_request()
    {
        var oauth = new OAuthRefitProviderService(backend.Api.OAuthRefitService, backend.Api.OAuthUserRefitService);
        var auth = NewAuthService(oauth);
        var (email, token) = await backend.NewUserAsync(oauth);
        token.ExpiresAt = DateTimeOffset.Now.AddMinutes(-1).ToUnixTimeSeconds();
        await auth.SaveTokenAsync(token);

        var http = new HttpClient(new OAuthMessageHandler(new HttpClientHandler(), () => auth)) { BaseAddress = new Uri(backend.Url + "/user.evviria.com/") };
        var me = await Refit.RestService.For<IOAuthUserRefitService>(http).GetUserAsync();

        Assert.Equal(email, me.Result.User.UserName);
        var stored = await auth.GetCredentialsAsync();
        Assert.True(stored.IsValidForAuthorization());
        Assert.NotEqual(token.AccessToken, stored.AccessToken);
    }

    [Fact]
    public async Task A_refused_refresh_token_fails_with_the_server_status()
    {
        var oauth = new OAuthRefitProviderService(backend.Api.OAuthRefitService, backend.Api.OAuthUserRefitService);

        var refused = await Assert.ThrowsAsync<LanvaNix.Services.Exceptions.UserTokenException>(() => oauth.RefreshTokenAsync(new RefreshTokenRequest { RefreshToken = "not-issued" }));
        Assert.Equal(System.Net.HttpStatusCode.Unauthorized, refused.StatusCode);
        await Assert.ThrowsAsync<LanvaNix.Services.Exceptions.MissingCachedTokenDataException>(() => NewAuthService(oauth).RefreshAccessTokenAsync(""));
    }

    public void Dispose() => Directory.Delete(folder, true);
}
