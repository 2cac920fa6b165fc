/*
 * Defines the JSON contracts for teams, personas and their related records, and maps each
 * attributed property to its snake_case key through System.Text.Json. Most types only carry data.
 * Persona also derives display values from its own fields: a full name, initials, an avatar URL
 * and a readable list of guardians. PhoneNumber formats its stored number. TSTeam inherits its
 * created and updated timestamps from BaseApiContract. UpdateProfileImageRequest reuses every
 * Persona field and adds a profile image payload.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Serialization;
using LanvaNix.ExtensionMethods;
using LanvaNix.Services.Models;

namespace LanvaNix.Services.Model
{
    public class ExtendedAttributes
    {
        [JsonPropertyName("uniform")]
        public string Uniform { get; set; }

        [JsonPropertyName("private_notes")]
        public string PrivateNotes { get; set; }

        [JsonPropertyName("arrival_time")]
        public int? ArrivalTime { get; set; }

        [JsonPropertyName("primary_color")]
        public string PrimaryColor { get; set; }

        [JsonPropertyName("name")]
        public string Name { get; set; }
    }

    public class FavoriteTeamRequest
    {
        [JsonPropertyName("originator_system")]
        public string OriginatorSystem { get; set; }

        [JsonPropertyName("originator_type")]
        public string OriginatorType { get; set; }

        [JsonPropertyName("originator_id")]
        public string OriginatorId { get; set; }
    }

    public class ImageUrls
    {
        [JsonPropertyName("tiny")]
        public string Tiny { get; set; }

        [JsonPropertyName("small")]
        public string Small { get; set; }

        [JsonPropertyName("medium")]
        public string Medium { get; set; }

        [JsonPropertyName("large")]
        public string Large { get; set; }

        [JsonPropertyName("extra_large")]
        public string ExtraLarge { get; set; }

        [JsonPropertyName("print")]
        public string Print { get; set; }

        [JsonPropertyName("medium_square")]
        public string MediumSquare { get; set; }

        [JsonPropertyName("large_square")]
        public string LargeSquare { get; set; }

        [JsonPropertyName("large_uncropped")]
        public string LargeUncropped { get; set; }
    }

    /// <summary>
    /// These properties have no JsonPropertyName attributes, so the JSON keys must match the
    /// property names "Read", "Write" and "Admin", unless the serializer options set a naming
    /// policy or case-insensitive matching.
    /// </summary>
    public class OriginatorPermissions
    {
        public bool Read { get; set; }
        public bool Write { get; set; }
        public bool Admin { get; set; }
    }

    public class Persona
    {
        [JsonPropertyName("id")]
        public int Id { get; set; }

        [JsonPropertyName("first_name")]
        public string FirstName { get; set; }

        [JsonPropertyName("middle_name")]
        public string MiddleName { get; set; }

        [JsonPropertyName("last_name")]
        public string LastName { get; set; }

        [JsonPropertyName("date_of_birth")]
        public string DateOfBirth { get; set; }

        [JsonPropertyName("gender")]
        public string Gender { get; set; }

        [JsonPropertyName("nickname")]
        public string Nickname { get; set; }

        [JsonPropertyName("suffix")]
        public string Suffix { get; set; }

        /// <summary>
        /// Properties typed as object are deserialized by System.Text.Json into a JsonElement, so
        /// callers must inspect that element rather than cast to a concrete type.
        /// </summary>
        [JsonPropertyName("country_of_birth")]
        public object CountryOfBirth { get; set; }

        [JsonPropertyName("played_outside_us")]
        public object PlayedOutsideUs { get; set; }

        [JsonPropertyName("disability")]
        public object Disability { get; set; }

        [JsonPropertyName("graduation_year")]
        public object GraduationYear { get; set; }

        [JsonPropertyName("military_status")]
        public object MilitaryStatus { get; set; }

        /// <summary>
        /// A missing "persona_listenee" key leaves this false, because the property is a
        /// non-nullable bool.
        /// </summary>
        [JsonPropertyName("persona_listenee")]
        public bool PersonaListenee { get; set; }

        [JsonPropertyName("citizenship_countries")]
        public IList<object> CitizenshipCountries { get; set; }

        [JsonPropertyName("ethnicities")]
        public IList<object> Ethnicities { get; set; }

        [JsonPropertyName("addresses")]
        public IList<Address> Addresses { get; set; }

        [JsonPropertyName("phone_numbers")]
        public IList<PhoneNumber> PhoneNumbers { get; set; }

        [JsonPropertyName("profile_images")]
        public IList<ProfileImage> ProfileImages { get; set; }

        [JsonPropertyName("email_addresses")]
        public IList<EmailAddress> EmailAddresses { get; set; }

        [JsonPropertyName("user")]
        public User User { get; set; }

        [JsonPropertyName("persona_listeners")]
        public IList<PersonaListener> PersonaListeners { get; set; }

        [JsonPropertyName("verified_information")]
        public IList<object> VerifiedInformation { get; set; }

        [JsonPropertyName("uri")]
        public string Uri { get; set; }

        [JsonPropertyName("type")]
        public string Type { get; set; }

        /// <summary>
        /// String concatenation treats a null part as empty. FirstName "Ann" with a null LastName
        /// gives "Ann " with a trailing space, and two nulls give a single space.
        /// </summary>
        public string FirstLastName => FirstName + " " + LastName;

        /// <summary>
        /// Passes the combined name to the GetInitials extension, so any stray space from
        /// FirstLastName reaches that extension unchanged.
        /// </summary>
        public string UserInitials =>FirstLastName.GetInitials();

        /// <summary>
        /// Returns an empty string when there are no images. Otherwise it takes the Url of the
        /// first image whose ImageType matches "crop" through EqualsIgnoreCase, and falls back to
        /// the first image's Url. Images [{original, A}, {crop, B}] give B. If the crop entry's Url
        /// is null, the ?? falls through and the result is A.
        /// </summary>
        public string GetAvatarUrl()
        {
            string avatarUrl = "";

            if (ProfileImages != null && ProfileImages.Count > 0)
            {
                avatarUrl = ProfileImages.FirstOrDefault(i => i.ImageType.EqualsIgnoreCase("crop"))?.Url ?? ProfileImages.FirstOrDefault().Url;
            }

            return avatarUrl;
        }

        /// <summary>
        /// Builds a display list that always starts with the localized "Me" string. Guardian
        /// listeners who are not the viewing user come next, then the guarded account user if that
        /// user is someone else. Empty names are removed and the rest is joined with
        /// SequentialCommas. For example, self uuid "a", guardians with uuids "a" and "b" (named
        /// "Bo Li"), and guarded user "c" named "Cy" produce the list Me, Bo Li, Cy.
        /// </summary>
        public string GetGuardiansListString(Persona selfPersona, User guardedAccountUser)
        {
            List<string> names = new() { LanvaNix.Resources.Strings.AppRes.Me };

            if (PersonaListeners != null)
            {
                foreach (var pl in PersonaListeners)
                {
                    if (pl != null)
                    {
                        // String == is an ordinal, case-sensitive match, so a listener typed
                        // "Guardian" is skipped.
                        if (pl.ListenerType == "guardian")
                        {
                            // When both the listener's user and the self persona's user are null,
                            // both sides are null and compare equal, so that listener is left out.
                            if (pl.User?.Uuid != selfPersona?.User?.Uuid)
                            {
                                // Uses the listener user's full name, then the listener's email
                                // address, then the listenee email, taking each one only when
                                // everything before it is null. The final empty fallback is
                                // removed by the filter below.
                                var fullName = (pl.User?.FirstLastName ?? pl.EmailAddress?.Address) ?? pl.ListeneeEmailAddress ?? string.Empty;
                                names.Add(fullName);
                            }
                        }
                    }
                }
            }

            // add the guardee name
            if (selfPersona?.User?.Uuid != guardedAccountUser?.Uuid)
            {
                // A null guarded user adds an empty entry, which the filter below removes.
                names.Add(guardedAccountUser?.FirstLastName ?? string.Empty);
            }

            // Drops the empty placeholders, and also drops "Me" if the resource string is empty.
            names = names?.Where(x => !string.IsNullOrEmpty(x))?.ToList() ?? new List<string>();
            return names.SequentialCommas();
        }
    }

    public class PersonaLink
    {
        [JsonPropertyName("persona_id")]
        public int PersonaId { get; set; }

        [JsonPropertyName("_links")]
        public List<Link> Links { get; set; }
    }

    public class PhoneNumber
    {
        [JsonPropertyName("id")]
        public int? Id { get; set; }

        [JsonPropertyName("number")]
        public string Number { get; set; }

        [JsonPropertyName("phone_type")]
        public string PhoneType { get; set; }

        /// <summary>
        /// A non-nullable int, so it reads as 0 when the "_destroy" key is absent.
        /// </summary>
        [JsonPropertyName("_destroy")]
        public int Destroy { get; set; }

        /// <summary>
        /// Returns null for a null Number, so the FormatPhoneNumber extension is only ever called
        /// on a real string.
        /// </summary>
        public string FormattedPhoneNumber()
        {
            if (Number == null)
                return null;

            return Number.FormatPhoneNumber();
        }
    }

    /// <summary>
    /// Inherits every Persona property, so serializing this type writes all persona keys next to
    /// "profile_image".
    /// </summary>
    public class UpdateProfileImageRequest : Persona
    {
        [JsonPropertyName("profile_image")]
        public ProfileImageRequest ProfileImageRequest { get; set; }
    }

    /// <summary>
    /// Has no JsonPropertyName attributes, so the keys must match the property names exactly under
    /// default options.
    /// </summary>
    public class TeamInternalReference
    {
        public string TeamId { get; set; }
        public string ReferenceTeamId { get; set; }
        public string Label { get; set; }
        public string Status { get; set; }
        public string ReferenceType { get; set; }
    }

    public class TriggerRosterPersona
    {
        [JsonPropertyName("roster_persona_id")]
        public string RosterPersonaId { get; set; }

        [JsonPropertyName("nickname")]
        public string Nickname { get; set; }

        [JsonPropertyName("roster_role")]
        public string RosterRole { get; set; }

        [JsonPropertyName("persona")]
        public PersonaLink Persona { get; set; }

        [JsonPropertyName("_links")]
        public List<Link> Links { get; set; }
    }
    /// <summary>
    /// The created_at and updated_at keys come from BaseApiContract and are read through
    /// CustomDateTimeConverter, which returns null when a value will not parse.
    /// </summary>
    public class TSTeam : BaseApiContract
    {
        [JsonPropertyName("id")]
        public string Id { get; set; }

        [JsonPropertyName("name")]
        public string Name { get; set; }

        [JsonPropertyName("abbrev")]
        public string Abbrev { get; set; }

        [JsonPropertyName("primary_color")]
        public string PrimaryColor { get; set; }

        [JsonPropertyName("secondary_color")]
        public string SecondaryColor { get; set; }

        [JsonPropertyName("sport")]
        public string Sport { get; set; }

        [JsonPropertyName("gender")]
        public string Gender { get; set; }

        [JsonPropertyName("status")]
        public string Status { get; set; }

        [JsonPropertyName("display_status")]
        public string DisplayStatus { get; set; }

        [JsonPropertyName("originator_system")]
        public string OriginatorSystem { get; set; }

        [JsonPropertyName("originator_type")]
        public string OriginatorType { get; set; }

        [JsonPropertyName("originator_id")]
        public string OriginatorId { get; set; }

        [JsonPropertyName("program_originator_system")]
        public string ProgramOriginatorSystem { get; set; }

        [JsonPropertyName("program_secondary_originator_system")]
        public string ProgramSecondaryOriginatorSystem { get; set; }

        [JsonPropertyName("program_originator_type")]
        public string ProgramOriginatorType { get; set; }

        [JsonPropertyName("program_originator_id")]
        public string ProgramOriginatorId { get; set; }

        [JsonPropertyName("program_primary_text")]
        public string ProgramPrimaryText { get; set; }

        [JsonPropertyName("program_secondary_text")]
        public string ProgramSecondaryText { get; set; }

        [JsonPropertyName("program_secondary_originator_type")]
        public string ProgramSecondaryOriginatorType { get; set; }

        [JsonPropertyName("program_secondary_originator_id")]
        public string ProgramSecondaryOriginatorId { get; set; }

        [JsonPropertyName("program_id")]
        public string ProgramId { get; set; }

        [JsonPropertyName("division_ids")]
        public List<string> DivisionIds { get; set; }

        [JsonPropertyName("trigger_roster_personas")]
        public List<TriggerRosterPersona> TriggerRosterPersonas { get; set; }

        [JsonPropertyName("org_id")]
        public int? OrgId { get; set; }

        [JsonPropertyName("org_details")]
        public OrgDetails OrgDetails { get; set; }

        /// <summary>
        /// This has no custom converter, so it uses the default DateTime parsing, which expects ISO
        /// 8601 text and throws on other formats.
        /// </summary>
        [JsonPropertyName("originator_updated_at")]
        public DateTime? OriginatorUpdatedAt { get; set; }

        [JsonPropertyName("originator_permissions")]
        public OriginatorPermissions OriginatorPermissions { get; set; }

        /// <summary>
        /// The element type is ExtendedAttribute, not the ExtendedAttributes class declared earlier
        /// in this file.
        /// </summary>
        [JsonPropertyName("extended_attributes")]
        public List<ExtendedAttribute> ExtendedAttributes { get; set; }

        [JsonPropertyName("logo")]
        public Logo Logo { get; set; }

        [JsonPropertyName("banner")]
        public Banner Banner { get; set; }

        [JsonPropertyName("rosters")]
        public List<Roster> Rosters { get; set; }

        /// <summary>
        /// This deserializes to a JsonElement, because the property is typed as object.
        /// </summary>
        [JsonPropertyName("roster_status")]
        public object RosterStatus { get; set; }

        [JsonPropertyName("primary")]
        public bool Primary { get; set; }

        [JsonPropertyName("team_internal_references")]
        public List<TeamInternalReference> TeamInternalReferences { get; set; }

        [JsonPropertyName("_links")]
        public List<Link> Links { get; set; }

        [JsonPropertyName("user_team_roles")]
        public List<string> UserTeamRoles { get; set; }

        [JsonPropertyName("team_permissions")]
        public TeamPermissions TeamPermissions { get; set; }

        /// <summary>
        /// A missing key deserializes to false, since the property is a non-nullable bool.
        /// </summary>
        [JsonPropertyName("is_org_admin")]
        public bool IsOrgAdmin { get; set; }

        [JsonPropertyName("next_event")]
        public Event NextEvent { get; set; }

        [JsonPropertyName("past_event")]
        public Event PastEvent { get; set; }
    }
}
