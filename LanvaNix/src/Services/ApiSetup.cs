/*
 * Builds one HttpClient per remote host and hands out Refit interface implementations bound to
 * those clients. Each client's requests pass through an OAuthMessageHandler that wraps a
 * UserAgentHandler, and every proxy shares one set of System.Text.Json settings. The constructor
 * creates all clients and the settings, so the properties work right after construction. Several
 * interfaces reuse the same client and therefore share its base address and Accept header.
 */
using System;
using System.Net.Http;
using System.Text.Json;
using System.Text.Json.Serialization;
using Refit;
using LanvaNix.Services.Auth;
using LanvaNix.Services.Setup;

namespace LanvaNix.Services;

public class ApiSetup
{
    private readonly HttpClient oAuthHttpClient;
    private readonly HttpClient oAuthUserHttpClient;
    private readonly HttpClient evviriaHttpClient;
    private readonly HttpClient bossServiceHttpClient;
    private readonly HttpClient venueHttpClient;
    private readonly HttpClient statsHttpClient;
    private readonly HttpClient googleHttpClient;
    private readonly HttpClient teamServiceHttpClient;
    private readonly HttpClient sePlayHttpClient;
    /// <summary>
    /// Built once in the constructor and passed to every RestService.For call, so all proxies
    /// serialize JSON the same way.
    /// </summary>
    private readonly RefitSettings refitSettings;

    public ApiSetup()
    {
        // Must run before any property getter, since each getter passes these settings to Refit.
        refitSettings = GetRefitSettings(GetDefaultJsonSerializerOptions());

        // The handler from CreateMessageHandler becomes the inner handler of OAuthMessageHandler,
        // so both handle each request this client sends.
        oAuthHttpClient = new HttpClient(new OAuthMessageHandler(CreateMessageHandler()))
        {
            BaseAddress = BaseUri("https://user.evviria.com")
        };
        oAuthHttpClient.DefaultRequestHeaders.Add("Accept", "application/vnd.stat-ralradex.v2,application/vnd.ralradex-api.v2,application/json");

        // Same host and Accept header as oAuthHttpClient, but a separate client with its own
        // handler chain.
        oAuthUserHttpClient = new HttpClient(new OAuthMessageHandler(CreateMessageHandler()))
        {
            BaseAddress = BaseUri("https://user.evviria.com")
        };
        oAuthUserHttpClient.DefaultRequestHeaders.Add("Accept", "application/vnd.stat-ralradex.v2,application/vnd.ralradex-api.v2,application/json");

        evviriaHttpClient = new HttpClient(new OAuthMessageHandler(CreateMessageHandler()))
        {
            BaseAddress = BaseUri("https://api.evviria.com")
        };
        // Unlike the other clients, this one also accepts the v1 media types, and it serves four
        // interfaces.
        evviriaHttpClient.DefaultRequestHeaders.Add("Accept", "application/vnd.stat-ralradex.v1,application/vnd.ralradex-api.v1,application/vnd.ralradex-api.v2,application/json");

        // No default Accept header is added here; the same holds for the maps, team-service and
        // replay clients.
        bossServiceHttpClient = new HttpClient(new OAuthMessageHandler(CreateMessageHandler()))
        {
            BaseAddress = BaseUri("https://boss-service.evviria.com")
        };

        venueHttpClient = new HttpClient(new OAuthMessageHandler(CreateMessageHandler()))
        {
            BaseAddress = BaseUri("https://venue-service.evviria.com")
        };
        venueHttpClient.DefaultRequestHeaders.Add("Accept", "application/json");

        statsHttpClient = new HttpClient(new OAuthMessageHandler(CreateMessageHandler()))
        {
            // The trailing slash is dropped when the backend setting is used, because only the
            // host name is kept.
            BaseAddress = BaseUri("https://api-stat-ralradex.evviria.com/")
        };
        statsHttpClient.DefaultRequestHeaders.Add("Accept", "application/vnd.stat-ralradex.v2,application/vnd.ralradex-api.v2,application/json");

        googleHttpClient = new HttpClient(new OAuthMessageHandler(CreateMessageHandler()))
        {
            BaseAddress = BaseUri("https://maps.googleapis.com/")
        };

        teamServiceHttpClient = new HttpClient(new OAuthMessageHandler(CreateMessageHandler()))
        {
            BaseAddress = BaseUri("https://team-service.lanvanix.com")
        };

        sePlayHttpClient = new HttpClient(new OAuthMessageHandler(CreateMessageHandler()))
        {
            BaseAddress = BaseUri("https://api-prod.replay-partner.example")
        };
    }

    /// <summary>
    /// The setting LANVANIX_BACKEND_URL (an environment variable), when set, points every client at one server
    /// (e.g. http://127.0.0.1:5080), each host under its own path: {setting}/{host}/. Unset, the hosts stay.
    /// </summary>
    private static Uri BaseUri(string host)
    {
        // Read once per client during construction, so changing the variable later does not move
        // existing clients.
        var backend = Environment.GetEnvironmentVariable("LANVANIX_BACKEND_URL");
        // A setting that ends in '/' is trimmed, then the host name alone is appended. Any scheme
        // or path in the host string is discarded, and a trailing '/' is added, giving
        // {setting}/{hostname}/.
        return string.IsNullOrWhiteSpace(backend) ? new Uri(host) : new Uri($"{backend.TrimEnd('/')}/{new Uri(host).Host}/");
    }

    /// <summary>
    /// Returns a new handler on each call, so no two clients share a handler instance.
    /// </summary>
    private static HttpMessageHandler CreateMessageHandler()
    {
        return new UserAgentHandler();
    }

    private RefitSettings GetRefitSettings(JsonSerializerOptions options)
    {
        var settings = new RefitSettings
        {
            ContentSerializer = new SystemTextJsonContentSerializer(options)
        };
        return settings;
    }

    /// <summary>
    /// Property names are read case-insensitively and written in camelCase, and null properties are
    /// left out when writing. Enums are written as camelCase strings, but integer values are still
    /// accepted when reading.
    /// </summary>
    private static JsonSerializerOptions GetDefaultJsonSerializerOptions()
    {
        return new JsonSerializerOptions
        {
            PropertyNameCaseInsensitive = true,
            PropertyNamingPolicy = JsonNamingPolicy.CamelCase,
            DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull,
            Converters =
            {
                new ObjectToInferredTypesConverter(),
                new JsonStringEnumConverter(JsonNamingPolicy.CamelCase, allowIntegerValues: true)
            },
        };
    }

    /// <summary>
    /// Each read builds a new proxy with RestService.For, but every proxy reuses the same
    /// long-lived client and settings.
    /// </summary>
    public IOAuthRefitService OAuthRefitService
    {
        get
        {
            return RestService.For<IOAuthRefitService>(oAuthHttpClient, refitSettings);
        }
    }

    public IOAuthUserRefitService OAuthUserRefitService
    {
        get
        {
            return RestService.For<IOAuthUserRefitService>(oAuthUserHttpClient, refitSettings);
        }
    }

    public ISEUserPersonaRefitService SEUserPersonaRefitService
    {
        get
        {
            // Shares evviriaHttpClient with the teams, roster and calendar services, so all four
            // send the same Accept header.
            return RestService.For<ISEUserPersonaRefitService>(evviriaHttpClient, refitSettings);
        }
    }

    public ISETeamsRefitService SETeamsRefitService
    {
        get
        {
            return RestService.For<ISETeamsRefitService>(evviriaHttpClient, refitSettings);
        }
    }

    public ITeamServiceSERefitService TeamServiceSERefitService
    {
        get
        {
            // This is the only proxy on the team-service host.
            return RestService.For<ITeamServiceSERefitService>(teamServiceHttpClient, refitSettings);
        }
    }

    public ISERosterRefitService SERosterRefitService
    {
        get
        {
            return RestService.For<ISERosterRefitService>(evviriaHttpClient, refitSettings);
        }
    }

    public ISECalendarRefitService SECalendarRefitService
    {
        get
        {
            return RestService.For<ISECalendarRefitService>(evviriaHttpClient, refitSettings);
        }
    }

    public ISEBossRefitService SEBossRefitService
    {
        get
        {
            return RestService.For<ISEBossRefitService>(bossServiceHttpClient, refitSettings);
        }
    }

    public ISELocationRefitService SELocationRefitService
    {
        get
        {
            return RestService.For<ISELocationRefitService>(venueHttpClient, refitSettings);
        }
    }

    public IGoogleRefitService GoogleRefitService
    {
        get
        {
            return RestService.For<IGoogleRefitService>(googleHttpClient, refitSettings);
        }
    }

    public ISEPlayRefitService SEPlayRefitService
    {
        get
        {
            // Uses the client whose handlers include OAuthMessageHandler, like every other client
            // here.
            return RestService.For<ISEPlayRefitService>(sePlayHttpClient, refitSettings);
        }
    }

}
