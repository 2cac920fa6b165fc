/*
 * Models user and account-status payloads read with System.Text.Json. OAuthUser and UserStatus map
 * snake_case JSON keys through JsonPropertyName. OAuthUserStatusResponse has no attributes and
 * puts the underscores in its property names instead. Because System.Text.Json matches names
 * case-sensitively by default, that class only binds when case-insensitive options are used.
 * OAuthUser is the value that analytics passes to each backend's SetUserInfo.
 */
using System.Text.Json.Serialization;

namespace LanvaNix.Services.Auth.Models
{
    public class OAuthUser
    {
        [JsonPropertyName("min_role_assignments")]
        public string MinRoleAssignments { get; set; }

        [JsonPropertyName("id")]
        public int Id { get; set; }

        [JsonPropertyName("user_name")]
        public string UserName { get; set; }

        [JsonPropertyName("first_name")]
        public string FirstName { get; set; }

        [JsonPropertyName("last_name")]
        public string LastName { get; set; }

        [JsonPropertyName("external_identity_provider")]
        public bool? ExternalIdentityProvider { get; set; }

        [JsonPropertyName("uuid")]
        public string Uuid { get; set; }

        /// <summary>
        /// A value type, so a missing key leaves the default DateTime value.
        /// </summary>
        [JsonPropertyName("created_on")]
        public DateTime CreatedOn { get; set; }

        [JsonPropertyName("email_addresses")]
        public List<OAuthEmailAddress> EmailAddresses { get; set; }

        [JsonPropertyName("uri")]
        public string Uri { get; set; }

        [JsonPropertyName("authentication")]
        public OAuthResponse Authentication { get; set; }

        [JsonPropertyName("role_assignments")]
        public List<OAuthRoleAssignment> RoleAssignments { get; set; }
    }

    /// <summary>
    /// Every flag is nullable, so a key that is absent from the payload stays null instead of
    /// becoming false.
    /// </summary>
    public class OAuthUserStatusResponse
    {
        public bool? User_Is_Activated { get; set; }
        public bool? Email_Is_Primary { get; set; }
        public bool? Email_Is_Validated { get; set; }
        public string Masked_Primary_Email { get; set; }
        public bool? Must_Change_Password { get; set; }
        public bool? Force_Reset_Password { get; set; }
        public string Primary_Email { get; set; }
        public string Message { get; set; }
    }
    
    /// <summary>
    /// Carries the same fields as OAuthUserStatusResponse but with non-nullable flags, so any
    /// missing key reads as false.
    /// </summary>
    public class UserStatus
    {
        [JsonPropertyName("user_is_activated")]
        public bool UserIsActivated { get; set; }

        [JsonPropertyName("email_is_primary")]
        public bool EmailIsPrimary { get; set; }

        [JsonPropertyName("email_is_validated")]
        public bool EmailIsValidated { get; set; }

        [JsonPropertyName("masked_primary_email")]
        public string MaskedPrimaryEmail { get; set; }

        [JsonPropertyName("must_change_password")]
        public bool MustChangePassword { get; set; }

        [JsonPropertyName("force_reset_password")]
        public bool ForceResetPassword { get; set; }

        [JsonPropertyName("primary_email")]
        public string PrimaryEmail { get; set; }

        [JsonPropertyName("message")]
        public string Message { get; set; }
    }
}
