/*
 * JSON models for rosters, rostered people, invitations, sports and positions, user and guardian
 * contact details, and small shared response pieces. RosterPersona builds on
 * RosteringPersonaRequest, so a read persona carries every request field plus its own id, names,
 * headshot and team. Image links go through Headshot and Logo to the Model namespace's ImageUrls.
 * User picks an avatar from its profile images.
 */
using System.Text.Json.Serialization;

namespace LanvaNix.Services.Models
{
    /// <summary>
    /// A person on a team's roster.
    /// </summary>
    public class RosterPersona : RosteringPersonaRequest
    {
        /// <summary>
        /// Text, and separate from the inherited int? PersonaId.
        /// </summary>
        [JsonPropertyName("id")]
        public string Id { get; set; }

        [JsonPropertyName("first_name")]
        public string FirstName { get; set; }

        [JsonPropertyName("last_name")]
        public string LastName { get; set; }

        [JsonPropertyName("headshot")]
        public Headshot Headshot { get; set; }

        [JsonPropertyName("originator_id")]
        public string OriginatorId { get; set; }

        /// <summary>"admin" for a team admin.</summary>
        [JsonPropertyName("team_permission")]
        public string TeamPermission { get; set; }

        /// <summary>
        /// Reuses the calendar Team model, so a persona's team also has score and home-team fields.
        /// </summary>
        [JsonPropertyName("team")]
        public Team Team { get; set; }
    }

    public class RosterInvitation
    {
        [JsonPropertyName("email_address")]
        public string EmailAddress { get; set; }

        /// <summary>
        /// "pending" or "accepted".
        /// </summary>
        [JsonPropertyName("status")]
        public string Status { get; set; }
    }

    public class RosteringPersonaRequest : BaseApiContract
    {
        /// <summary>
        /// A nullable int here, while SeasonedRosteredMember.PersonaId is a plain int and
        /// RsvpRequest.PersonaId is text.
        /// </summary>
        [JsonPropertyName("persona_id")]
        public int? PersonaId { get; set; }

        [JsonPropertyName("roster_id")]
        public string RosterId { get; set; }

        [JsonPropertyName("name")]
        public string Name { get; set; }

        [JsonPropertyName("jersey_number")]
        public string JerseyNumber { get; set; }

        /// <summary>
        /// A list of strings that is null when absent, as is TeamPermissions.
        /// </summary>
        [JsonPropertyName("positions")]
        public IList<string> Positions { get; set; }

        /// <summary>
        /// "player" or "staff".
        /// </summary>
        [JsonPropertyName("roster_role")]
        public string RosterRole { get; set; }

        /// <summary>
        /// The plural "team_permissions" list. RosterPersona also has a singular "team_permission"
        /// string, and the two are separate fields.
        /// </summary>
        [JsonPropertyName("team_permissions")]
        public IList<string> TeamPermissions { get; set; }

        /// <summary>
        /// The nested invitation has its own email and status, separate from EmailAddress below.
        /// </summary>
        [JsonPropertyName("invitation")]
        public RosterInvitation Invitation { get; set; }

        [JsonPropertyName("email_address")]
        public string EmailAddress { get; set; }

        [JsonPropertyName("extended_attributes")]
        public List<ExtendedAttribute> ExtendedAttributes { get; set; }
    }

    /// <summary>
    /// Sent to (re)invite a rostered person and returned by the invite endpoints.
    /// </summary>
    public class RosterInviteRemindResponse
    {
        [JsonPropertyName("id")]
        public string Id { get; set; }

        [JsonPropertyName("email_address")]
        public string EmailAddress { get; set; }

        /// <summary>
        /// A single string, not a Headshot object.
        /// </summary>
        [JsonPropertyName("avatar")]
        public string Avatar { get; set; }

        [JsonPropertyName("status")]
        public string Status { get; set; }
    }

    /// <summary>
    /// A team's rostered member as team-service lists it, across seasons.
    /// </summary>
    public class SeasonedRosteredMember
    {
        [JsonPropertyName("id")]
        public string Id { get; set; }

        [JsonPropertyName("originator_id")]
        public string OriginatorId { get; set; }

        [JsonPropertyName("name")]
        public string Name { get; set; }

        [JsonPropertyName("first_name")]
        public string FirstName { get; set; }

        [JsonPropertyName("last_name")]
        public string LastName { get; set; }

        [JsonPropertyName("jersey_number")]
        public string JerseyNumber { get; set; }

        [JsonPropertyName("email_address")]
        public string EmailAddress { get; set; }

        [JsonPropertyName("roster_role")]
        public string RosterRole { get; set; }

        /// <summary>
        /// AllowReadingFromString accepts both 42 and "42". A missing value reads as 0, and text
        /// that is not a number throws JsonException.
        /// </summary>
        [JsonPropertyName("persona_id")]
        [JsonNumberHandling(JsonNumberHandling.AllowReadingFromString)]
        public int PersonaId { get; set; }

        [JsonPropertyName("headshot")]
        public Headshot Headshot { get; set; }

        /// <summary>The member's initials, shown where no headshot is.</summary>
        [JsonIgnore]
        public string UserInit => LanvaNix.ExtensionMethods.StringExtensions.GetInitials(Name);
    }

    public class SportPosition
    {
        [JsonPropertyName("id")]
        public int Id { get; set; }

        [JsonPropertyName("name")]
        public string Name { get; set; }

        [JsonPropertyName("abbreviation")]
        public string Abbreviation { get; set; }
    }

    /// <summary>
    /// A sport as boss-service lists it.
    /// </summary>
    public class SESport
    {
        [JsonPropertyName("id")]
        public int Id { get; set; }

        /// <summary>
        /// SportKey reads and writes this same field, and only Key is serialized, under "key".
        /// </summary>
        [JsonPropertyName("key")]
        public string Key { get; set; }

        /// <summary>The sport's key under the name the team forms read it by.</summary>
        [JsonIgnore]
        public string SportKey { get => Key; set => Key = value; }

        [JsonPropertyName("name")]
        public string Name { get; set; }
    }

    public class Headshot
    {
        /// <summary>
        /// ImageUrls is the Model namespace's type, as in Logo.
        /// </summary>
        [JsonPropertyName("image_urls")]
        public LanvaNix.Services.Model.ImageUrls ImageUrls { get; set; }
    }

    public class ExtendedAttribute
    {
        [JsonPropertyName("key")]
        public string Key { get; set; }

        [JsonPropertyName("value")]
        public string Value { get; set; }
    }

    public class EmailAddress
    {
        [JsonPropertyName("id")]
        public string Id { get; set; }

        [JsonPropertyName("address")]
        public string Address { get; set; }

        /// <summary>
        /// A plain bool, so an address without the flag reads as not primary.
        /// </summary>
        [JsonPropertyName("is_primary")]
        public bool IsPrimary { get; set; }

        /// <summary>
        /// 1 asks the server to delete this address (as PhoneNumber.Destroy).
        /// </summary>
        [JsonPropertyName("_destroy")]
        public int Destroy { get; set; }
    }

    public class ProfileImage
    {
        [JsonPropertyName("url")]
        public string Url { get; set; }

        /// <summary>
        /// User.GetAvatarUrl compares this against "crop", ignoring case.
        /// </summary>
        [JsonPropertyName("image_type")]
        public string ImageType { get; set; }
    }

    public class ProfileImageRequest
    {
        [JsonPropertyName("file_name")]
        public string FileName { get; set; }

        [JsonPropertyName("file_type")]
        public string FileType { get; set; }

        [JsonPropertyName("data")]
        public string Data { get; set; }
    }

    /// <summary>
    /// The same five fields as VenueAddress, without coordinates or a place id.
    /// </summary>
    public class Address
    {
        [JsonPropertyName("address_1")]
        public string Address1 { get; set; }

        [JsonPropertyName("city")]
        public string City { get; set; }

        [JsonPropertyName("state")]
        public string State { get; set; }

        [JsonPropertyName("postal_code")]
        public string PostalCode { get; set; }

        [JsonPropertyName("country")]
        public string Country { get; set; }
    }

    public class User
    {
        [JsonPropertyName("id")]
        public int Id { get; set; }

        [JsonPropertyName("uuid")]
        public string Uuid { get; set; }

        [JsonPropertyName("first_last_name")]
        public string FirstLastName { get; set; }

        /// <summary>
        /// PhoneNumber is the Model namespace's type, as in Guardian.
        /// </summary>
        [JsonPropertyName("phone_numbers")]
        public IList<LanvaNix.Services.Model.PhoneNumber> PhoneNumbers { get; set; }

        [JsonPropertyName("email_addresses")]
        public IList<EmailAddress> EmailAddresses { get; set; }

        /// <summary>
        /// GetAvatarUrl depends on this list. A "crop" entry with a URL wins; otherwise the first
        /// entry's URL is used. For example, [full, CROP] gives CROP's URL. A crop entry whose Url
        /// is null falls back to the first entry, and a null or empty list gives an empty string.
        /// </summary>
        [JsonPropertyName("profile_images")]
        public IList<ProfileImage> ProfileImages { get; set; }

        /// <summary>
        /// The "crop" image's URL, else the first image's, else "" (as Persona.GetAvatarUrl).
        /// </summary>
        public string GetAvatarUrl() =>
            ProfileImages?.FirstOrDefault(i => string.Equals(i?.ImageType, "crop", StringComparison.OrdinalIgnoreCase))?.Url
            ?? ProfileImages?.FirstOrDefault()?.Url ?? "";
    }

    /// <summary>
    /// A guardian (or other listener) of a persona.
    /// </summary>
    public class PersonaListener
    {
        [JsonPropertyName("id")]
        public int Id { get; set; }

        [JsonPropertyName("listener_type")]
        public string ListenerType { get; set; }

        /// <summary>
        /// The listener's address is a full EmailAddress object, while ListeneeEmailAddress below
        /// is a plain string.
        /// </summary>
        [JsonPropertyName("email_address")]
        public EmailAddress EmailAddress { get; set; }

        [JsonPropertyName("listenee_email_address")]
        public string ListeneeEmailAddress { get; set; }

        /// <summary>
        /// Text here, unlike the int Id above.
        /// </summary>
        [JsonPropertyName("persona_id")]
        public string PersonaId { get; set; }

        [JsonPropertyName("user")]
        public User User { get; set; }

        /// <summary>
        /// "active" once the guardian accepted, "pending" while the invite is open.
        /// </summary>
        [JsonPropertyName("status")]
        public string Status { get; set; }
    }

    public class Guardian
    {
        [JsonPropertyName("full_name")]
        public string FullName { get; set; }

        [JsonPropertyName("primary_email")]
        public string PrimaryEmail { get; set; }

        [JsonPropertyName("phone_numbers")]
        public IList<LanvaNix.Services.Model.PhoneNumber> PhoneNumbers { get; set; }

        [JsonPropertyName("profile_images")]
        public IList<ProfileImage> ProfileImages { get; set; }

        /// <summary>
        /// Nullable, so a missing setting reads as null, which is distinct from false.
        /// </summary>
        [JsonPropertyName("show_contact_information")]
        public bool? ShowContactInformation { get; set; }
    }

    public class Link
    {
        [JsonPropertyName("rel")]
        public string Rel { get; set; }

        [JsonPropertyName("href")]
        public string Href { get; set; }
    }

    public class Logo
    {
        [JsonPropertyName("image_urls")]
        public LanvaNix.Services.Model.ImageUrls ImageUrls { get; set; }
    }

    public class OrgDetails
    {
        [JsonPropertyName("id")]
        public int Id { get; set; }

        [JsonPropertyName("name")]
        public string Name { get; set; }
    }

    public class Season
    {
        [JsonPropertyName("id")]
        public int Id { get; set; }

        [JsonPropertyName("name")]
        public string Name { get; set; }

        /// <summary>
        /// A plain bool, so a season without the flag reads as not current.
        /// </summary>
        [JsonPropertyName("current")]
        public bool Current { get; set; }

        [JsonPropertyName("season_team_id")]
        public int SeasonTeamId { get; set; }

        /// <summary>
        /// Null when the field is absent.
        /// </summary>
        [JsonPropertyName("subseasons")]
        public IList<Subseason> Subseasons { get; set; }
    }

    public class Info
    {
        [JsonPropertyName("key")]
        public string Key { get; set; }

        /// <summary>
        /// Typed as object, so System.Text.Json's default handling gives a JsonElement here rather
        /// than a string or number, and a direct cast to string or int fails.
        /// </summary>
        [JsonPropertyName("value")]
        public object Value { get; set; }
    }

    public class ResponseError
    {
        [JsonPropertyName("code")]
        public string Code { get; set; }

        [JsonPropertyName("message")]
        public string Message { get; set; }
    }

    public class Resource
    {
        [JsonPropertyName("id")]
        public string Id { get; set; }

        [JsonPropertyName("type")]
        public string Type { get; set; }
    }

    public class SecondaryCriteria
    {
        [JsonPropertyName("key")]
        public string Key { get; set; }

        /// <summary>
        /// A plain int, so it reads as 0 when absent.
        /// </summary>
        [JsonPropertyName("order")]
        public int Order { get; set; }
    }

    /// <summary>
    /// Holds only the id.
    /// </summary>
    public class CommentElement
    {
        [JsonPropertyName("id")]
        public string Id { get; set; }
    }
}
