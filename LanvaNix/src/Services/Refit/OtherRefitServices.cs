using Refit;
using LanvaNix.Services.Model;

namespace LanvaNix.Services;

/// <summary>
/// team-service: a team's rostered members across seasons.
/// </summary>
public interface ITeamServiceSERefitService
{
    [Get("/teams/{teamId}/rostered_persons")]
    Task<BaseResponse<List<SeasonedRosteredMember>>> GetTeamRosterPersonasAsync(string teamId);
}

/// <summary>
/// boss-service: the sports a team can be created for.
/// </summary>
public interface ISEBossRefitService
{
    [Get("/sports")]
    Task<BaseResponse<List<SESport>>> GetSportsAsync();
}

/// <summary>
/// venue-service: an organization's venues and their sub-venues.
/// </summary>
public interface ISELocationRefitService
{
    [Get("/organizations/{orgId}/venues")]
    Task<BaseResponse<List<Venue>>> GetVenuesAsync(int orgId, int page, [AliasAs("per_page")] int perPage);

    [Get("/venues/{venueId}/subvenues")]
    Task<BaseResponse<List<SubVenue>>> GetSubVenuesAsync(int venueId);

    [Post("/venues")]
    Task<BaseResponse<Venue>> CreateVenueAsync([Body] VenueRequest request);

    [Post("/venues/{venueId}/subvenues")]
    Task<BaseResponse<SubVenue>> CreateSubVenueAsync(int venueId, [Body] SubVenueRequest request);
}

/// <summary>
/// The places API: autocomplete and place details.
/// </summary>
public interface IGoogleRefitService
{
    [Get("/maps/api/place/autocomplete/json")]
    Task<GooglePlaceResponse> GetGooglePlaceAsync(string key, [AliasAs("sessiontoken")] string sessionToken, string input);

    [Get("/maps/api/place/details/json")]
    Task<GooglePlaceDetailsResponse> GetGooglePlaceDetailsAsync([AliasAs("place_id")] string placeId, string key, [AliasAs("sessiontoken")] string sessionToken);
}

/// <summary>
/// The video partner's play-token API.
/// </summary>
public interface ISEPlayRefitService
{
    [Post("/auth/token")]
    Task<SEPlayToken> GetSEPlayAuthTokenAsync();
}
