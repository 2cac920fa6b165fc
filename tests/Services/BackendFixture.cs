using Xunit;
using System.Net.Http.Json;
using System.Text.Json.Nodes;
using LanvaNix.Services;
using LanvaNix.Services.Auth;
using LanvaNix.Services.Auth.Models;

namespace LanvaNix.Tests.Services;

/// <summary>
/// The backend stand-in started in this process, and the app's own clients (ApiSetup) pointed at it by the
/// LANVANIX_BACKEND_URL setting.
/// </summary>
public sealed class BackendFixture : IDisposable
{
    private static int accounts;
    private readonly Backend.RunningServer server;

    public string Url => server.Url;
    public ApiSetup Api { get; }
    public HttpClient Raw { get; }

    public BackendFixture()
    {
        // The user-agent handler reads the app and device info.
        Maui.iOS.Essentials.DeviceServices.Install(typeof(ApiSetup).Assembly, () => true, a => a());
        server = Backend.Server.Start("http://127.0.0.1:0", app => Backend.SolviTro.SolviTroServer.MapSolviTro(app));
        Environment.SetEnvironmentVariable("LANVANIX_BACKEND_URL", server.Url);
        Environment.SetEnvironmentVariable("SOLVITRO_SERVER", server.Url); // the consent SDK the app starts
        Api = new ApiSetup();
        Raw = new HttpClient { BaseAddress = new Uri(server.Url) };
    }

    /// <summary>Creates and activates an account, then signs in with the one-time token activation gives.</summary>
    public async Task<(string email, OAuthTokenResponse token)> NewUserAsync(OAuthRefitProviderService oauth, string first = "Ann", string last = "Lee")
    {
        var email = $"user{Interlocked.Increment(ref accounts)}@example.com";
        await oauth.CreateAccountAsync(new CreateUserAccountRequest { User = new CreateUserAccount { Email = email, Password = "secret123", FirstName = first, LastName = last } });
        var activation = await MailTokenAsync(email, "activation");
        var device = await oauth.ActivateAccountAsync(activation);
        var token = await oauth.DeviceTokenSignInAsync(new DeviceTokenRequest { DeviceAuthToken = device.AuthenticationToken });
        return (email, token);
    }

    /// <summary>The last token the server mailed to an address.</summary>
    public async Task<string> MailTokenAsync(string email, string kind)
    {
        var mails = await Raw.GetFromJsonAsync<JsonArray>($"/outbox?to={email}");
        return mails.Last(m => (string)m["kind"] == kind)["token"].ToString();
    }

    /// <summary>
    /// A new team of the token's user, made as the app's team form makes it (CreateTeamViewModel.CreateTeamAsync):
    /// created, then its maker put on its roster as staff with admin rights; as the server then holds it.
    /// </summary>
    public async Task<LanvaNix.Services.Model.TSTeam> NewTeamAsync(string accessToken, LanvaNix.Services.Model.TSTeam team)
    {
        var teams = new SETeamsRefitProviderService(Client<ISETeamsRefitService>("api.evviria.com", accessToken));
        var created = await teams.CreateTeamAsync(team);
        var self = (await Client<ISEUserPersonaRefitService>("api.evviria.com", accessToken).GetPersonaAsync()).Result.First(p => p.Type == "self");
        await Client<ISERosterRefitService>("api.evviria.com", accessToken).AddRosteredPersonaAsync(new LanvaNix.Services.Models.RosterPersona
            { RosterId = created.Rosters[0].Id, RosterRole = "staff", TeamPermissions = ["admin"], Name = self.FirstLastName, PersonaId = self.Id });
        return await teams.GetTeamAsync(created.Id);
    }

    /// <summary>A client of the app's interface that sends the given token.</summary>
    public T Client<T>(string host, string accessToken)
    {
        var http = new HttpClient { BaseAddress = new Uri($"{server.Url}/{host}/") };
        http.DefaultRequestHeaders.Authorization = new("Bearer", accessToken);
        return Refit.RestService.For<T>(http);
    }

    /// <summary>A client of the app's interface whose requests carry the signed-in user's token, as in the app.</summary>
    public T Client<T>(string host, Func<LanvaNix.Services.Authentication.AuthenticationService> auth) =>
        Refit.RestService.For<T>(new HttpClient(new OAuthMessageHandler(new HttpClientHandler(), auth)) { BaseAddress = new Uri($"{server.Url}/{host}/") });

    public void Dispose()
    {
        Environment.SetEnvironmentVariable("LANVANIX_BACKEND_URL", null);
        Raw.Dispose();
        server.Dispose();
    }
}

[CollectionDefinition("backend")]
public sealed class BackendCollection : ICollectionFixture<BackendFixture> { }
