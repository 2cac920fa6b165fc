using System.Net.Http;
using Refit;
using LanvaNix.Services.Auth.Models;

namespace LanvaNix.Services.Auth
{
    /// <summary>
    /// The OAuth host's token endpoints: sign-in by each grant, refresh, sign-out, magic links and the Firebase token.
    /// </summary>
    public interface IOAuthRefitService
    {
        [Post("/oauth/token")]
        Task<OAuthTokenResponse> GetAccessTokenAsync([Body] OAuthTokenRequest request);

        [Post("/oauth/token")]
        Task<OAuthTokenResponse> DeviceTokenSignInAsync([Body] DeviceTokenRequest request);

        [Post("/oauth/token")]
        Task<OAuthTokenResponse> MagicLinkSignInAsync([Body] MagicLinkTokenRequest request);

        /// <summary>
        /// The raw response, so a failed refresh can carry its request and status.
        /// </summary>
        [Post("/oauth/token")]
        Task<HttpResponseMessage> RefreshTokenAsync([Body] RefreshTokenRequest request);

        [Post("/oauth/revoke")]
        Task<HttpResponseMessage> SignOutAsync();

        [Post("/oauth/magic_link")]
        Task<HttpResponseMessage> RequestMagicLinkAsync([Body] MagicLinkRequest request);

        [Post("/oauth/firebase_token")]
        Task<FirebaseTokenResponse> RequestFirebaseTokenAsync();
    }

    /// <summary>
    /// The user host's account endpoints: the signed-in user, account creation and activation, status and preferences.
    /// </summary>
    public interface IOAuthUserRefitService
    {
        [Get("/me")]
        Task<BaseResponse<OAuthUserResponse>> GetUserAsync();

        [Post("/users")]
        Task<BaseResponse<OAuthUser>> CreateAccountAsync([Body] CreateUserAccountRequest request);

        [Post("/users/activate")]
        Task<ActivateAccountResponse> ActivateAccountAsync([Body] ActivateAccountRequest request);

        [Get("/users/status")]
        Task<BaseResponse<UserStatus>> GetUserStatusAsync([AliasAs("email")] string email);

        [Get("/user_preferences")]
        Task<BaseResponse<List<UserPreference>>> GetUserPreferencesAsync();

        [Put("/user_preferences")]
        Task<BaseResponse<UserPreference>> UpdateUserPreferencesAsync([Body] UserPreferenceRequest request);
    }
}
