/*
 * Declares the roster endpoints as a Refit interface, where {id} or {sportId} in a route is filled
 * from the parameter of that name and other values that are not bodies go to the query string.
 * Every call but the sports list unwraps a BaseResponse envelope, and the sports list comes as a
 * bare list.
 */
using Refit;
using LanvaNix.Services.Model;

namespace LanvaNix.Services;

/// <summary>
/// The api host's roster endpoints: team rosters, rostered personas and their invites, sports and positions.
/// </summary>
public interface ISERosterRefitService
{
    [Get("/teams/{id}/roster")]
    Task<BaseResponse<Model.Roster>> GetTeamsRosterByIdAsync(string id);

    [Delete("/rostered_personas/{id}")]
    Task<BaseResponse<Model.Roster>> DeleteRosteredPersonaByIdAsync(string id);

    [Post("/rostered_personas/{id}/invite_remind")]
    Task<BaseResponse<RosterInviteRemindResponse>> RosterInviteRemindByIdAsync(string id);

    /// <summary>
    /// This PUT and the POST below share path and body type, so only the HTTP method tells the two
    /// calls apart.
    /// </summary>
    [Put("/rostered_personas/{id}/email_address")]
    Task<BaseResponse<RosterInviteRemindResponse>> UpdateRosteredPersonaEmailAddressAsync(string id, [Body] RosterInviteRemindResponse email);

    [Post("/rostered_personas/{id}/email_address")]
    Task<BaseResponse<RosterInviteRemindResponse>> AddRosteredPersonaEmailAddressAsync(string id, [Body] RosterInviteRemindResponse email);

    [Put("/rostered_personas/{id}")]
    Task<BaseResponse<RosterPersona>> UpdateRosteringPersonaByIdAsync(string id, [Body] RosteringPersonaRequest updatedPersona);

    [Post("/rostered_personas")]
    Task<BaseResponse<RosterPersona>> AddRosteredPersonaAsync([Body] RosteringPersonaRequest updatedPersona);

    [Get("/sports/{sportId}/positions")]
    Task<BaseResponse<List<SportPosition>>> GetSportPositionsAsync(int sportId);

    [Get("/sports")]
    Task<List<Model.Sport>> GetSportsAsync();

    /// <summary>
    /// Each include flag is sent as its own query value, true or false.
    /// </summary>
    [Get("/rostering_personas/{id}")]
    Task<BaseResponse<RosteringPersona>> RosteringPersonasByIdAsync(string id,
        [AliasAs("include_email_addresses")] bool includeEmailAddresses,
        [AliasAs("include_phone_numbers")] bool includePhoneNumbers,
        [AliasAs("include_addresses")] bool includeAddresses,
        [AliasAs("include_guardians")] bool includeGuardians,
        [AliasAs("include_profile_images")] bool includeProfileImages);
}
