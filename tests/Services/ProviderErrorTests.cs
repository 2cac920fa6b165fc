/*
 * Tests how a provider reports a failing request. The public GetTeamAsync returns null. A small
 * subclass calls the provider's GetHttpQueryResponseAsync directly, so the test can pass its own
 * error handler and an ErrorsHandlingFlags value.
 */
using Xunit;
using LanvaNix.Services;
using LanvaNix.Services.Model;
using LanvaNix.Services.Models;

namespace LanvaNix.Tests.Services;

/// <summary>
/// How the providers report a failed request: as a null result, or to an error handler chosen by ErrorsHandlingFlags.
/// </summary>
[Collection("backend")]
public class ProviderErrorTests(BackendFixture backend)
{
    /// <summary>
    /// Subclasses the teams provider to reach GetHttpQueryResponseAsync, reusing the constructor's
    /// api parameter inside the request lambda.
    /// </summary>
    private sealed class TeamsProvider(ISETeamsRefitService api) : SETeamsRefitProviderService(api)
    {
        /// <summary>
        /// Requests a team id that does not exist, so the backend answers NotFound.
        /// </summary>
        public Task<HttpQueryResponse<BaseResponse<TSTeam>>> MissingTeam(Action<HttpQueryResponse<BaseResponse<TSTeam>>> onError, ErrorsHandlingFlags flags) =>
            GetHttpQueryResponseAsync(() => api.GetTeamAsync("no-such-team", false), onError, flags);
    }

    [Fact]
    public async Task A_failed_request_is_a_null_result_and_reaches_the_handler_only_when_its_kind_is_asked_for()
    {
        var (_, token) = await backend.NewUserAsync(new LanvaNix.Services.Auth.OAuthRefitProviderService(backend.Api.OAuthRefitService, backend.Api.OAuthUserRefitService));
        var teams = new TeamsProvider(backend.Client<ISETeamsRefitService>("api.evviria.com", token.AccessToken));
        var handled = 0;

        Assert.Null(await teams.GetTeamAsync("no-such-team"));
        // The handler only counts its calls. For a NotFound answer, neither IgnoreAllErrors nor
        // NetworkErrors reaches it, and ApiErrors does. The response still comes back with the
        // status and Success set to false.
        var ignored = await teams.MissingTeam(_ => handled++, ErrorsHandlingFlags.IgnoreAllErrors);
        await teams.MissingTeam(_ => handled++, ErrorsHandlingFlags.NetworkErrors);
        Assert.Equal(0, handled);
        await teams.MissingTeam(_ => handled++, ErrorsHandlingFlags.ApiErrors);

        Assert.Equal(1, handled);
        Assert.Equal(System.Net.HttpStatusCode.NotFound, ignored.StatusCode);
        Assert.False(ignored.Success);
    }
}
