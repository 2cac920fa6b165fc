using Refit;
using LanvaNix.Services.Model;

namespace LanvaNix.Services;

/// <summary>
/// The api host's persona endpoints: the user's personas, profiles and their listeners (guardians).
/// </summary>
public interface ISEUserPersonaRefitService
{
    [Get("/personas")]
    Task<BaseResponse<List<Persona>>> GetPersonaAsync();

    [Get("/personas/{userId}")]
    Task<BaseResponse<Persona>> GetPersonaByIdAsync(string userId);

    [Get("/users/{userId}/personas")]
    Task<BaseResponse<List<Persona>>> GetUserPersonasByIdAsync(string userId);

    [Put("/personas/{userId}")]
    Task<BaseResponse<Persona>> UpdateUserPersonaProfileByIdAsync(string userId, [Body] object personaUpdateRequest);

    // The body goes as object, so the request's own type (household or roster variant) is written.
    [Post("/persona_listeners")]
    Task<BaseResponse<PersonaListener>> PostPersonaListeneesAsync([Body] object addGuardianRequest);

    [Delete("/persona_listeners/{id}")]
    Task DeletePersonaListeneesByIdAsync(int id);

    [Post("/persona_listeners/{memberId}/resend_invite")]
    Task<BaseResponse<PersonaListener>> PersonaListeneeInviteResendInviteByIdAsync(string memberId);
}
