/*
 * The JSON bodies of the OAuth and account endpoints, serialized with System.Text.Json. All token
 * requests derive from one base, whose abstract GrantType is named grant_type, so each subclass
 * sends its own fixed grant beside its own credential field. OAuthTokenResponse holds both the
 * server's relative lifetime and an absolute ExpiresAt. Its two checks compare ExpiresAt with the
 * current clock.
 */
using System.Text.Json.Serialization;

namespace LanvaNix.Services.Auth.Models
{
    /// <summary>
    /// A sign-in request to the OAuth token endpoint; each kind names its grant.
    /// </summary>
    public abstract class OAuthTokenRequestBase
    {
        /// <summary>
        /// Each concrete request has to override this, so none can be built without a grant. The
        /// getter has no setter, so the value cannot be changed per instance.
        /// </summary>
        [JsonPropertyName("grant_type")]
        public abstract string GrantType { get; }
    }

    public class OAuthTokenRequest : OAuthTokenRequestBase
    {
        /// <summary>
        /// The password grant sends the user's own credentials in the two fields below.
        /// </summary>
        public override string GrantType => "password";

        [JsonPropertyName("username")]
        public string Username { get; set; }

        [JsonPropertyName("password")]
        public string Password { get; set; }
    }

    public class DeviceTokenRequest : OAuthTokenRequestBase
    {
        public override string GrantType => "device_token";

        [JsonPropertyName("device_auth_token")]
        public string DeviceAuthToken { get; set; }
    }

    public class MagicLinkTokenRequest : OAuthTokenRequestBase
    {
        public override string GrantType => "magic_link";

        [JsonPropertyName("magic_link_token")]
        public string MagicLinkToken { get; set; }
    }

    public class RefreshTokenRequest : OAuthTokenRequestBase
    {
        /// <summary>
        /// This grant is used by RefreshTokenAsync, which returns the raw HTTP response instead of
        /// a parsed OAuthTokenResponse.
        /// </summary>
        public override string GrantType => "refresh_token";

        [JsonPropertyName("refresh_token")]
        public string RefreshToken { get; set; }
    }

    /// <summary>
    /// Signs in with an access token the user already has (developer mode); it is not sent to the token endpoint.
    /// </summary>
    public class AccessTokenRequest : OAuthTokenRequestBase
    {
        public override string GrantType => "access_token";

        [JsonPropertyName("access_token")]
        public string AccessToken { get; set; }
    }

    public class OAuthTokenResponse
    {
        [JsonPropertyName("access_token")]
        public string AccessToken { get; set; }

        [JsonPropertyName("refresh_token")]
        public string RefreshToken { get; set; }

        [JsonPropertyName("token_type")]
        public string TokenType { get; set; }

        /// <summary>
        /// The lifetime in seconds, relative to when the response was issued, for example 3600.
        /// </summary>
        [JsonPropertyName("expires_in")]
        public long ExpiresIn { get; set; }

        /// <summary>
        /// Unix seconds when the access token expires; set on receipt from ExpiresIn.
        /// </summary>
        [JsonPropertyName("expires_at")]
        public long ExpiresAt { get; set; }

        [JsonPropertyName("error")]
        public string Error { get; set; }

        [JsonPropertyName("error_description")]
        public string ErrorDescription { get; set; }

        /// <summary>
        /// The comparison is in Unix seconds, which do not depend on the time zone. A token counts
        /// as expired when the clock has reached ExpiresAt: with ExpiresAt 1,003,600 and the clock
        /// at 1,003,600 it is expired. An ExpiresAt left at 0 always counts as expired.
        /// </summary>
        public bool IsExpired() => ExpiresAt <= DateTimeOffset.Now.ToUnixTimeSeconds();

        /// <summary>
        /// Both must hold: a blank or whitespace-only token fails even when it is not expired, and
        /// an expired token fails even when it is present.
        /// </summary>
        public bool IsValidForAuthorization() => !string.IsNullOrWhiteSpace(AccessToken) && !IsExpired();
    }

    /// <summary>
    /// The "me" endpoint's result.
    /// </summary>
    public class OAuthUserResponse
    {
        [JsonPropertyName("user")]
        public OAuthUser User { get; set; }
    }

    public class OAuthEmailAddress
    {
        [JsonPropertyName("address")]
        public string Address { get; set; }

        [JsonPropertyName("is_primary")]
        public bool IsPrimary { get; set; }
    }

    /// <summary>
    /// How the user signed in; the app reads none of it.
    /// </summary>
    public class OAuthResponse
    {
    }

    public class OAuthRoleAssignment
    {
        [JsonPropertyName("resource_type")]
        public string ResourceType { get; set; }

        [JsonPropertyName("resource_id")]
        public string ResourceId { get; set; }

        [JsonPropertyName("role_key")]
        public string RoleKey { get; set; }

        [JsonPropertyName("role")]
        public string Role { get; set; }
    }

    public class CreateUserAccountRequest
    {
        [JsonPropertyName("user")]
        public CreateUserAccount User { get; set; }
    }

    public class CreateUserAccount
    {
        [JsonPropertyName("email")]
        public string Email { get; set; }

        [JsonPropertyName("password")]
        public string Password { get; set; }

        /// <summary>
        /// The date is sent as a plain string, and nothing here checks its format.
        /// </summary>
        [JsonPropertyName("date_of_birth")]
        public string DateOfBirth { get; set; }

        [JsonPropertyName("first_name")]
        public string FirstName { get; set; }

        [JsonPropertyName("last_name")]
        public string LastName { get; set; }
    }

    public class ActivateAccountRequest
    {
        [JsonPropertyName("activation_token")]
        public string ActivationToken { get; set; }
    }

    public class ActivateAccountResponse
    {
        [JsonPropertyName("authentication_token")]
        public string AuthenticationToken { get; set; }
    }

    public class MagicLinkRequest
    {
        [JsonPropertyName("email")]
        public string Email { get; set; }
    }

    public class FirebaseTokenResponse
    {
        [JsonPropertyName("jwt")]
        public string Jwt { get; set; }
    }
}
