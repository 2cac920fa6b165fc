/*
 * Request payload shapes for single, game and series events plus gallery media, all mapped to JSON
 * by attribute names. SingleEventRequest adds nothing to EventRequest, so it sends exactly the
 * base fields. GameRequest adds a place id, game details and principals, and SerieEventRequest
 * carries a broad set of event fields plus RecurInfo. SerieEvent holds a series with its
 * recurrence settings, Day flags and a list of Event objects, and each gallery request pairs one
 * GalleryMedia with a gallery id.
 */
using System.Text.Json.Serialization;

namespace LanvaNix.Services.Models;

#region Single Event

/// <summary>
/// Keeps a distinct type for single events while its JSON stays identical to that of EventRequest.
/// </summary>
public class SingleEventRequest : EventRequest
{
}
#endregion

#region Game
public class GameRequest : EventRequest
{
    [JsonPropertyName("location_place_id")]
    public string LocationPlaceId { get; set; }
    
    [JsonPropertyName("game_details")]
    public GameDetailRequest GameDetails { get; set; }
    
    [JsonPropertyName("principals")]
    public List<Principal> Principals { get; set; }
}
#endregion
    
    #region Series Event
    public class SerieEventRequest : EventRequest
    {
        [JsonPropertyName("allow_rsvp")]
        public bool? AllowRsvp { get; set; }

        [JsonPropertyName("description")]
        public string Description { get; set; }

        [JsonPropertyName("event_series_id")]
        public string EventSeriesId { get; set; }

        [JsonPropertyName("event_type")]
        public string EventType { get; set; }

        [JsonPropertyName("is_locked")]
        public bool? IsLocked { get; set; }

        [JsonPropertyName("location")]
        public string Location { get; set; }

        [JsonPropertyName("location_place_id")]
        public string LocationPlaceId { get; set; }

        [JsonPropertyName("location_url")]
        public string LocationUrl { get; set; }

        [JsonPropertyName("org_id")]
        public int OrgId { get; set; }

        [JsonPropertyName("originator_type")]
        public string OriginatorType { get; set; }
        
        [JsonPropertyName("originator_id")]
        public string OriginatorId { get; set; }
        
        [JsonPropertyName("originator_system")]
        public string OriginatorSystem { get; set; }

        [JsonPropertyName("principals")]
        public List<Principal> Principals { get; set; }

        [JsonPropertyName("program_id")]
        public string ProgramId { get; set; }

        /// <summary>
        /// A plain bool, so an unset value still goes out as false, whereas the nullable AllowRsvp
        /// and IsLocked go out as null unless serializer options ignore nulls.
        /// </summary>
        [JsonPropertyName("read_only")]
        public bool ReadOnly { get; set; }

        [JsonPropertyName("recur_info")]
        public RecurInfo RecurInfo { get; set; }
        
        [JsonPropertyName("referees")]
        public List<object> Referees { get; set; }

        [JsonPropertyName("shared_event")]
        public SharedEvent SharedEvent { get; set; }

        [JsonPropertyName("sport_key")]
        public string SportKey { get; set; }

        [JsonPropertyName("state")]
        public List<object> States { get; set; }

        /// <summary>
        /// Non-nullable: if never set, DateTime.MinValue is serialized.
        /// </summary>
        [JsonPropertyName("updated_at")]
        public DateTime UpdatedAt { get; set; }
    }
    
    public class SerieEvent : BaseEvent
    {
        [JsonPropertyName("exclude_dates")]
        public List<object> ExcludeDates { get; set; }
        
        [JsonPropertyName("team_id")]
        public string TeamId { get; set; }

        [JsonPropertyName("series_status")]
        public string SeriesStatus { get; set; }

        [JsonPropertyName("duration_min")]
        public int DurationMin { get; set; }

        /// <summary>
        /// Frequency, Interval, Day, DayStep and MonthDay are only stored here; nothing in this
        /// class expands them into dates.
        /// </summary>
        [JsonPropertyName("frequency")]
        public string Frequency { get; set; }

        [JsonPropertyName("interval")]
        public int Interval { get; set; }
        
        [JsonPropertyName("day")]
        public Day Day { get; set; }

        [JsonPropertyName("day_step")]
        public int DayStep { get; set; }

        [JsonPropertyName("month_day")]
        public int MonthDay { get; set; }

        [JsonPropertyName("type")]
        public string Type { get; set; }

        [JsonPropertyName("task_id")]
        public string TaskId { get; set; }

        /// <summary>
        /// Each element is a full Event, so per-occurrence data such as attendees and game details
        /// can travel with the series.
        /// </summary>
        [JsonPropertyName("event_list")]
        public List<Event> Events { get; set; }

        [JsonPropertyName("read_only")]
        public bool ReadOnly { get; set; }
    }
    
    public class SharedEvent
    {
        [JsonPropertyName("read_only")]
        public bool ReadOnly { get; set; }

        [JsonPropertyName("is_shared_event")]
        public bool IsSharedEvent { get; set; }

        /// <summary>
        /// Typed object, so a name sent as a string, null or other JSON value is accepted without a
        /// fixed type.
        /// </summary>
        [JsonPropertyName("management_org_name")]
        public object ManagementOrgName { get; set; }
    }
    #endregion
    
    #region Gallery Media
    /// <summary>
    /// Carries no properties; when a request is serialized through this declared type,
    /// System.Text.Json by default writes only its own members, so derived fields appear only when
    /// the runtime type is used.
    /// </summary>
    public class BaseGalleryMediaRequest
    {
    }

    public class GalleryPhotoMediaRequest : BaseGalleryMediaRequest
    {
        [JsonPropertyName("gallery_photo")]
        public GalleryMedia GalleryPhoto { get; set; }
    
        [JsonPropertyName("photo_gallery_id")]
        public string PhotoGalleryId { get; set; }
    }

    public class GalleryVideoMediaRequest : BaseGalleryMediaRequest
    {
        [JsonPropertyName("uploaded_video")]
        public GalleryMedia UploadedVideo { get; set; }
    
        [JsonPropertyName("video_gallery_id")]
        public string VideoGalleryId { get; set; }
    }
    #endregion
