/*
 * Passes AuthenticationService's sign-in, token, account and preference calls to two Refit
 * clients: one for token endpoints and one for user endpoints. Each call that yields an
 * OAuthTokenResponse goes through Stamp, which gives it an absolute expiry the moment it arrives.
 * The rest pass the client's result through, unwrap its Result, check the status code, or go
 * through the base class's GetHttpRequestResultAsync.
 */
using System.Net.Http;
using System.Net.Http.Json;
using LanvaNix.Services.Auth.Models;
using LanvaNix.Services.Exceptions;

namespace LanvaNix.Services.Auth
{
    /// <summary>
    /// Wraps the two OAuth Refit clients for AuthenticationService. Tokens get their expiry time on receipt.
    /// </summary>
    public class OAuthRefitProviderService : BaseRefitProviderService
    {
        protected IOAuthRefitService api;
        protected IOAuthUserRefitService userApi;

        public OAuthRefitProviderService(IOAuthRefitService api, IOAuthUserRefitService userApi)
        {
            this.api = api;
            this.userApi = userApi;
        }

        public virtual async Task<OAuthTokenResponse> GetAccessTokenAsync(OAuthTokenRequest request)
            => Stamp(await api.GetAccessTokenAsync(request));

        public virtual async Task<OAuthTokenResponse> DeviceTokenSignInAsync(DeviceTokenRequest request)
            => Stamp(await api.DeviceTokenSignInAsync(request));

        public virtual async Task<OAuthTokenResponse> MagicLinkSignInAsync(MagicLinkTokenRequest request)
            => Stamp(await api.MagicLinkSignInAsync(request));

        /// <summary>
        /// A refused refresh throws UserTokenException with the server's status, which the caller's retry reads.
        /// </summary>
        public virtual async Task<OAuthTokenResponse> RefreshTokenAsync(RefreshTokenRequest request)
        {
            // This endpoint hands back the raw HttpResponseMessage, so the status is checked
            // before the body is read as JSON.
            var response = await api.RefreshTokenAsync(request);
            if (!response.IsSuccessStatusCode)
            {
                throw new UserTokenException(response.RequestMessage, response);
            }

            // A body that reads as JSON null passes through Stamp unchanged, and null is returned.
            return Stamp(await response.Content.ReadFromJsonAsync<OAuthTokenResponse>());
        }

        public virtual async Task SignOutAsync()
        {
            // The response is disposed on return. EnsureSuccessStatusCode throws
            // HttpRequestException for any status outside 2xx.
            using var response = await api.SignOutAsync();
            response.EnsureSuccessStatusCode();
        }

        public virtual async Task RequestMagicLinkAsync(string email)
        {
            using var response = await api.RequestMagicLinkAsync(new MagicLinkRequest { Email = email });
            response.EnsureSuccessStatusCode();
        }

        public virtual Task<FirebaseTokenResponse> RequestFirebaseTokenAsync()
            => GetHttpRequestResultAsync(() => api.RequestFirebaseTokenAsync());

        /// <summary>
        /// Returns the whole envelope, unlike the preference methods below, which unwrap Result.
        /// </summary>
        public virtual Task<BaseResponse<OAuthUserResponse>> GetUserAsync()
            => userApi.GetUserAsync();

        public virtual Task<OAuthUser> CreateAccountAsync(CreateUserAccountRequest request)
            => GetHttpRequestResultAsync(async () => (await userApi.CreateAccountAsync(request))?.Result);

        public virtual Task<ActivateAccountResponse> ActivateAccountAsync(string activationToken)
            => GetHttpRequestResultAsync(() => userApi.ActivateAccountAsync(new ActivateAccountRequest { ActivationToken = activationToken }));

        public virtual Task<BaseResponse<UserStatus>> GetUserStatusAsync(string email)
            => userApi.GetUserStatusAsync(email);

        /// <summary>
        /// A null response gives null here rather than throwing.
        /// </summary>
        public virtual async Task<List<UserPreference>> GetUserPreferencesAsync()
            => (await userApi.GetUserPreferencesAsync())?.Result;

        public virtual async Task<UserPreference> UpdateUserPreferencesAsync(UserPreferenceRequest request)
            => (await userApi.UpdateUserPreferencesAsync(request))?.Result;

        /// <summary>
        /// Turns the relative lifetime the server gives into an absolute expiry.
        /// </summary>
        protected static OAuthTokenResponse Stamp(OAuthTokenResponse token)
        {
            // Only fills in a missing expiry, changing the instance in place. A token that already
            // has ExpiresAt, or has no positive ExpiresIn, is returned untouched. For example,
            // ExpiresIn 3600 received at Unix time 1,000,000 gives ExpiresAt 1,003,600. The local
            // offset of DateTimeOffset.Now does not change the Unix value.
            if (token != null && token.ExpiresAt == 0 && token.ExpiresIn > 0)
            {
                token.ExpiresAt = DateTimeOffset.Now.AddSeconds(token.ExpiresIn).ToUnixTimeSeconds();
            }
            return token;
        }
    }
}
