/*
 * JSON models for calendar events, games, scoring, RSVPs, time zones, venues and place lookups,
 * plus the enums the schedule uses. Read models such as BaseEvent keep optional values nullable,
 * while the EventRequest body uses plain types that always hold a value. Venue ids are ints, and
 * the venue requests carry no id. The place models mirror a place lookup answer's snake_case
 * fields.
 */
using System.Text.Json.Serialization;

namespace LanvaNix.Services.Models
{
    /// <summary>
    /// What single events, games and series share.
    /// </summary>
    public class BaseEvent : BaseApiContract
    {
        [JsonPropertyName("id")]
        public string Id { get; set; }

        [JsonPropertyName("title")]
        public string Title { get; set; }

        [JsonPropertyName("description")]
        public string Description { get; set; }

        /// <summary>
        /// "event" or "game".
        /// </summary>
        [JsonPropertyName("type")]
        public string Type { get; set; }

        /// <summary>
        /// "scheduled", "postponed", "cancelled", "completed" or "in_progress".
        /// </summary>
        [JsonPropertyName("status")]
        public string Status { get; set; }

        /// <summary>
        /// Nullable, so an event with no start time reads as null rather than DateTime.MinValue.
        /// </summary>
        [JsonPropertyName("start_date_time")]
        public DateTime? StartDateTime { get; set; }

        /// <summary>
        /// Nullable on its own, so a start can be present without an end.
        /// </summary>
        [JsonPropertyName("end_date_time")]
        public DateTime? EndDateTime { get; set; }

        /// <summary>
        /// The zone name is kept as text beside the DateTime values, and nothing here converts
        /// between them.
        /// </summary>
        [JsonPropertyName("local_timezone")]
        public string LocalTimezone { get; set; }

        [JsonPropertyName("location_name")]
        public string LocationName { get; set; }

        [JsonPropertyName("location_address")]
        public string LocationAddress { get; set; }

        [JsonPropertyName("location_description")]
        public string LocationDescription { get; set; }

        /// <summary>
        /// A plain bool, so an absent field reads as false, while AllDayEvent below stays null when
        /// absent.
        /// </summary>
        [JsonPropertyName("tbd_time")]
        public bool TbdTime { get; set; }

        [JsonPropertyName("all_day_event")]
        public bool? AllDayEvent { get; set; }

        /// <summary>
        /// The list is null, not empty, when the field is absent.
        /// </summary>
        [JsonPropertyName("principals")]
        public List<Principal> Principals { get; set; }

        /// <summary>
        /// Nullable, unlike Venue.OrgId, so an absent id reads as null rather than 0.
        /// </summary>
        [JsonPropertyName("org_id")]
        public int? OrgId { get; set; }
    }

    /// <summary>
    /// The body that creates or changes an event, a game or a series.
    /// </summary>
    public class EventRequest : BaseApiContract
    {
        [JsonPropertyName("id")]
        public string Id { get; set; }

        [JsonPropertyName("title")]
        public string Title { get; set; }

        [JsonPropertyName("description")]
        public string Description { get; set; }

        [JsonPropertyName("type")]
        public string Type { get; set; }

        [JsonPropertyName("status")]
        public string Status { get; set; }

        /// <summary>
        /// Not nullable, unlike BaseEvent's, so an unset start is DateTime.MinValue rather than
        /// null. The same holds for EndDateTime.
        /// </summary>
        [JsonPropertyName("start_date_time")]
        public DateTime StartDateTime { get; set; }

        [JsonPropertyName("end_date_time")]
        public DateTime EndDateTime { get; set; }

        /// <summary>
        /// Stays nullable, so a request can leave it null while the start and end always carry a
        /// value.
        /// </summary>
        [JsonPropertyName("initial_start_date_time")]
        public DateTime? InitialStartDateTime { get; set; }

        [JsonPropertyName("local_timezone")]
        public string LocalTimezone { get; set; }

        [JsonPropertyName("location_name")]
        public string LocationName { get; set; }

        [JsonPropertyName("location_address")]
        public string LocationAddress { get; set; }

        [JsonPropertyName("location_description")]
        public string LocationDescription { get; set; }

        /// <summary>
        /// Venue and subvenue ids are text here, while Venue.Id and SubVenue.Id are ints.
        /// </summary>
        [JsonPropertyName("venue_id")]
        public string VenueId { get; set; }

        [JsonPropertyName("subvenue_id")]
        public string SubvenueId { get; set; }

        [JsonPropertyName("tbd_time")]
        public bool TbdTime { get; set; }

        /// <summary>
        /// A plain bool here, where BaseEvent's is bool?, so it reads false when unset.
        /// </summary>
        [JsonPropertyName("all_day_event")]
        public bool AllDayEvent { get; set; }

        [JsonPropertyName("with_notification")]
        public bool WithNotification { get; set; }
    }

    /// <summary>
    /// Unknown comes first, so default(EventStatus) and any unset field of this type read as
    /// Unknown (0). Scheduled through Final follow as 1 to 6.
    /// </summary>
    public enum EventStatus
    {
        Unknown,
        Scheduled,
        Postponed,
        Cancelled,
        Completed,
        InProgress,
        Final
    }

    /// <summary>
    /// Unknown is 0 and the default. Yes, No and Maybe are 1 to 3.
    /// </summary>
    public enum EventAttendeeResponse
    {
        Unknown,
        Yes,
        No,
        Maybe
    }

    /// <summary>
    /// Player is 0, so an unset RosterRole reads as Player.
    /// </summary>
    public enum RosterRole
    {
        Player,
        Staff
    }

    /// <summary>
    /// FullAccess is 0, so an unset PermissionType reads as FullAccess. LimitedAccess is 1 and
    /// ViewOnly is 2.
    /// </summary>
    public enum PermissionType
    {
        FullAccess,
        LimitedAccess,
        ViewOnly
    }

    /// <summary>
    /// Who scheduled an event: its team or the organization.
    /// </summary>
    public class ScheduledBy
    {
        [JsonPropertyName("id")]
        public string Id { get; set; }

        [JsonPropertyName("type")]
        public string Type { get; set; }

        [JsonPropertyName("name")]
        public string Name { get; set; }

        [JsonPropertyName("org_name")]
        public string OrgName { get; set; }

        [JsonPropertyName("org_logo_url")]
        public string OrgLogoUrl { get; set; }
    }

    public class Video
    {
        [JsonPropertyName("id")]
        public string Id { get; set; }

        [JsonPropertyName("url")]
        public string Url { get; set; }

        /// <summary>
        /// Nullable, so a video with no status in the JSON reads as null.
        /// </summary>
        [JsonPropertyName("video_status")]
        public VideoStatus? VideoStatus { get; set; }
    }

    /// <summary>
    /// A side of a game: the team and its score.
    /// </summary>
    public class Team
    {
        [JsonPropertyName("id")]
        public string Id { get; set; }

        [JsonPropertyName("name")]
        public string Name { get; set; }

        [JsonPropertyName("originator_id")]
        public string OriginatorId { get; set; }

        [JsonPropertyName("primary_color")]
        public string PrimaryColor { get; set; }

        /// <summary>
        /// A plain bool, so a side that lacks the flag reads as not the home team.
        /// </summary>
        [JsonPropertyName("is_home_team")]
        public bool IsHomeTeam { get; set; }

        /// <summary>
        /// Null when no score is present, which is distinct from a score of 0.
        /// </summary>
        [JsonPropertyName("score")]
        public int? Score { get; set; }
    }

    /// <summary>
    /// Carries Team's id, name and score without the color, originator or home flag.
    /// </summary>
    public class GameDetailTeam
    {
        [JsonPropertyName("id")]
        public string Id { get; set; }

        [JsonPropertyName("name")]
        public string Name { get; set; }

        [JsonPropertyName("score")]
        public int? Score { get; set; }
    }

    /// <summary>
    /// The sending counterpart of Team, with only the id, home flag and score. Score can hold null
    /// instead of 0.
    /// </summary>
    public class TeamScoreRequest
    {
        [JsonPropertyName("id")]
        public string Id { get; set; }

        [JsonPropertyName("is_home_team")]
        public bool IsHomeTeam { get; set; }

        [JsonPropertyName("score")]
        public int? Score { get; set; }
    }

    /// <summary>
    /// Has its own status beside the two sides under "team_1" and "team_2". Which side is home
    /// comes from each side's IsHomeTeam, not from its slot.
    /// </summary>
    public class GameDetailRequest
    {
        [JsonPropertyName("id")]
        public string Id { get; set; }

        [JsonPropertyName("status")]
        public string Status { get; set; }

        [JsonPropertyName("team_1")]
        public TeamScoreRequest Team1 { get; set; }

        [JsonPropertyName("team_2")]
        public TeamScoreRequest Team2 { get; set; }
    }

    /// <summary>
    /// Carries one status at the top and another inside GameDetail. They are separate fields, and
    /// nothing here keeps them equal.
    /// </summary>
    public class ScoreGameRequest
    {
        [JsonPropertyName("status")]
        public string Status { get; set; }

        [JsonPropertyName("game_details")]
        public GameDetailRequest GameDetail { get; set; }
    }

    public class RsvpRequest
    {
        [JsonPropertyName("team_id")]
        public string TeamId { get; set; }

        [JsonPropertyName("event_id")]
        public string EventId { get; set; }

        /// <summary>
        /// PersonaId is text here, whereas RosteringPersonaRequest.PersonaId is an int?.
        /// </summary>
        [JsonPropertyName("persona_id")]
        public string PersonaId { get; set; }

        /// <summary>
        /// "yes", "no" or "maybe".
        /// </summary>
        [JsonPropertyName("response")]
        public string Response { get; set; }

        [JsonPropertyName("note")]
        public string Note { get; set; }
    }

    public class RsvpRemindBody
    {
        [JsonPropertyName("team_id")]
        public string TeamId { get; set; }

        [JsonPropertyName("event_id")]
        public string EventId { get; set; }

        /// <summary>
        /// A string here, not the RosterRole enum of the same name.
        /// </summary>
        [JsonPropertyName("roster_role")]
        public string RosterRole { get; set; }

        /// <summary>
        /// The JSON name is "responses"; only the C# name differs.
        /// </summary>
        [JsonPropertyName("responses")]
        public List<string> SelectedResponsesToSendRemindersTo { get; set; }
    }

    public class SETimeZone
    {
        [JsonPropertyName("id")]
        public string Id { get; set; }

        /// <summary>
        /// Identifier, Name and DisplayName are three separate strings, and none is derived from
        /// another here.
        /// </summary>
        [JsonPropertyName("identifier")]
        public string Identifier { get; set; }

        [JsonPropertyName("name")]
        public string Name { get; set; }

        [JsonPropertyName("display_name")]
        public string DisplayName { get; set; }

        [JsonPropertyName("country_code")]
        public string CountryCode { get; set; }

        /// <summary>
        /// The zone's current UTC offset, as TimeSpan text ("-05:00").
        /// </summary>
        [JsonPropertyName("offset")]
        public string Offset { get; set; }
    }

    #region Venues

    /// <summary>
    /// Id and OrgId are plain ints, so missing values read as 0, and Subvenues is null when absent.
    /// </summary>
    public class Venue : BaseApiContract
    {
        [JsonPropertyName("id")]
        public int Id { get; set; }

        [JsonPropertyName("org_id")]
        public int OrgId { get; set; }

        [JsonPropertyName("name")]
        public string Name { get; set; }

        [JsonPropertyName("website")]
        public string Website { get; set; }

        [JsonPropertyName("address")]
        public VenueAddress Address { get; set; }

        [JsonPropertyName("subvenues")]
        public List<SubVenue> Subvenues { get; set; }
    }

    public class VenueAddress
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

        /// <summary>
        /// Nullable, so a venue without coordinates reads as null rather than 0,0. The same holds
        /// for Lng.
        /// </summary>
        [JsonPropertyName("lat")]
        public double? Lat { get; set; }

        [JsonPropertyName("lng")]
        public double? Lng { get; set; }

        [JsonPropertyName("place_id")]
        public string PlaceId { get; set; }
    }

    /// <summary>
    /// VenueId is an int, the same type as Venue.Id.
    /// </summary>
    public class SubVenue : BaseApiContract
    {
        [JsonPropertyName("id")]
        public int Id { get; set; }

        [JsonPropertyName("venue_id")]
        public int VenueId { get; set; }

        [JsonPropertyName("name")]
        public string Name { get; set; }
    }

    /// <summary>
    /// Venue's writable fields without the id or subvenues. The address reuses VenueAddress with
    /// its coordinates and place id.
    /// </summary>
    public class VenueRequest
    {
        [JsonPropertyName("org_id")]
        public int OrgId { get; set; }

        [JsonPropertyName("name")]
        public string Name { get; set; }

        [JsonPropertyName("website")]
        public string Website { get; set; }

        [JsonPropertyName("address")]
        public VenueAddress Address { get; set; }
    }

    public class SubVenueRequest
    {
        [JsonPropertyName("venue_id")]
        public int VenueId { get; set; }

        [JsonPropertyName("name")]
        public string Name { get; set; }
    }

    #endregion

    #region Places

    /// <summary>
    /// Status is kept as text, and Predictions is null when absent. Nothing here checks the status.
    /// </summary>
    public class GooglePlaceResponse
    {
        [JsonPropertyName("status")]
        public string Status { get; set; }

        [JsonPropertyName("predictions")]
        public List<GooglePlacePrediction> Predictions { get; set; }
    }

    public class GooglePlaceDetails
    {
        [JsonPropertyName("place_id")]
        public string PlaceId { get; set; }

        /// <summary>
        /// The C# property is the lowercase name, so code reads it as details.name.
        /// </summary>
        [JsonPropertyName("name")]
        public string name { get; set; }

        [JsonPropertyName("formatted_address")]
        public string FormattedAddress { get; set; }

        /// <summary>
        /// AddressComponents and Geometry are nested models, and both stay null when absent.
        /// </summary>
        [JsonPropertyName("address_components")]
        public List<GoogleAddressComponent> AddressComponents { get; set; }

        [JsonPropertyName("geometry")]
        public GoogleGeometry Geometry { get; set; }
    }

    /// <summary>
    /// Non-nullable doubles, so an absent coordinate reads as 0, unlike VenueAddress's nullable Lat
    /// and Lng.
    /// </summary>
    public class GooglePlaceLocation
    {
        [JsonPropertyName("lat")]
        public double Lat { get; set; }

        [JsonPropertyName("lng")]
        public double Lng { get; set; }
    }

    public class PeriodItem
    {
        [JsonPropertyName("day")]
        public int Day { get; set; }

        [JsonPropertyName("time")]
        public string Time { get; set; }
    }

    public class Term
    {
        [JsonPropertyName("offset")]
        public int Offset { get; set; }

        [JsonPropertyName("value")]
        public string Value { get; set; }
    }

    public class MatchedSubstring
    {
        [JsonPropertyName("length")]
        public int Length { get; set; }

        [JsonPropertyName("offset")]
        public int Offset { get; set; }
    }

    /// <summary>
    /// Adds no members. It carries MatchedSubstring's length and offset under its own type.
    /// </summary>
    public class MainTextMatchedSubstring : MatchedSubstring
    {
    }

    #endregion
}
