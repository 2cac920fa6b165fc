/*
 * Maps a rostering persona payload from snake_case JSON through System.Text.Json: a person plus
 * the owning account's contact details and guardians. RosteringPersona nests lists of PhoneNumber,
 * EmailAddress, ProfileImage and Guardian from the LanvaNix.Services.Model namespace.
 * PendingGuardian, declared here, carries only a listener id and a primary email. No logic or
 * shared state lives in these types.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;
using LanvaNix.Services.Model;

namespace LanvaNix.Services.Models
{
    public class RosteringPersona
    {
        [JsonPropertyName("id")]
        public int? Id { get; set; }

        [JsonPropertyName("first_name")]
        public string FirstName { get; set; }

        [JsonPropertyName("last_name")]
        public string LastName { get; set; }

        /// <summary>
        /// Kept as the raw string from the payload, and no date parsing happens here, so format
        /// checks fall to callers.
        /// </summary>
        [JsonPropertyName("date_of_birth")]
        public string DateOfBirth { get; set; }

        [JsonPropertyName("gender")]
        public string Gender { get; set; }

        [JsonPropertyName("evviria_id")]
        public string EvviRiaId { get; set; }

        [JsonPropertyName("phone_numbers")]
        public IList<PhoneNumber> PhoneNumbers { get; set; }

        /// <summary>
        /// Nullable int, so a missing owner reads as null rather than 0.
        /// </summary>
        [JsonPropertyName("owner_persona_id")]
        public int? OwnerPersonaId { get; set; }

        [JsonPropertyName("owner_full_name")]
        public string OwnerFullName { get; set; }

        [JsonPropertyName("owner_first_name")]
        public string OwnerFirstName { get; set; }

        [JsonPropertyName("owner_last_name")]
        public string OwnerLastName { get; set; }

        [JsonPropertyName("owner_user_name")]
        public string OwnerUserName { get; set; }

        /// <summary>
        /// Nullable bool, so null marks an absent key as distinct from an explicit false.
        /// </summary>
        [JsonPropertyName("show_contact_information")]
        public bool? ShowContactInformation { get; set; }

        [JsonPropertyName("owner_phone_numbers")]
        public IList<PhoneNumber> OwnerPhoneNumbers { get; set; }

        [JsonPropertyName("owner_primary_email")]
        public string OwnerPrimaryEmail { get; set; }

        [JsonPropertyName("owner_secondary_emails")]
        public IList<EmailAddress> OwnerSecondaryEmails { get; set; }

        [JsonPropertyName("owner_profile_images")]
        public IList<ProfileImage> OwnerProfileImages { get; set; }

        [JsonPropertyName("guardians")]
        public IList<Guardian> Guardians { get; set; }

        [JsonPropertyName("pending_guardians")]
        public IList<PendingGuardian> PendingGuardians { get; set; }
    }

    public class PendingGuardian
    {
        [JsonPropertyName("persona_listener_id")]
        public int? PersonaListenerId { get; set; }

        [JsonPropertyName("primary_email")]
        public string PrimaryEmail { get; set; }
    }
}
