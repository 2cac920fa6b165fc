/*
 * Maps an event payload to classes through System.Text.Json attribute names and adds two derived
 * views on top of the inherited fields. Day holds one flag per weekday for recurring series. Event
 * can copy itself for one team principal by rebuilding its principal list. It also turns the
 * free-text status it inherits into an EventStatus value each time that property is read.
 */
using System.Text.Json.Serialization;

namespace LanvaNix.Services.Models;

/// <summary>
/// Seven independent flags; any mix may be true, and a weekday key missing from the JSON leaves its
/// flag false.
/// </summary>
public class Day
{
    [JsonPropertyName("sunday")]
    public bool Sunday { get; set; }
    [JsonPropertyName("saturday")]
    public bool Saturday { get; set; }
    [JsonPropertyName("tuesday")]
    public bool Tuesday { get; set; }
    [JsonPropertyName("friday")]
    public bool Friday { get; set; }
    [JsonPropertyName("wednesday")]
    public bool Wednesday { get; set; }
    [JsonPropertyName("thursday")]
    public bool Thursday { get; set; }
    [JsonPropertyName("monday")]
    public bool Monday { get; set; }
}

public class Event : BaseEvent
{
    [JsonPropertyName("originator_system")]
    public string OriginatorSystem { get; set; }

    [JsonPropertyName("originator_type")]
    public string OriginatorType { get; set; }
    
    [JsonPropertyName("originator_id")]
    public string OriginatorId { get; set; }
    
    [JsonPropertyName("location")]
    public string Location { get; set; }
    
    [JsonPropertyName("venue_id")]
    public string VenueId { get; set; }
    
    [JsonPropertyName("venue_url")]
    public string VenueUrl { get; set; }
    
    [JsonPropertyName("subvenue_id")]
    public string SubvenueId { get; set; }
    
    [JsonPropertyName("sport_key")]
    public string SportKey { get; set; }
    
    [JsonPropertyName("event_type")]
    public string EventType { get; set; }
    
    [JsonPropertyName("allow_rsvp")]
    public bool? AllowRsvp { get; set; }
    
    [JsonPropertyName("is_locked")]
    public bool? IsLocked { get; set; }
    
    /// <summary>
    /// Bound to the underscore-prefixed key "_link", not "link"; with any other name in the
    /// attribute the list stays null after reading this payload.
    /// </summary>
    [JsonPropertyName("_link")]
    public List<string> Links { get; set; }
    
    [JsonPropertyName("game_details")]
    public GameDetails GameDetails { get; set; }
    
    [JsonPropertyName("event_attendees")]
    public List<EventAttendee> EventAttendees { get; set; }
    
    [JsonPropertyName("event_series_id")]
    public string EventSeriesId { get; set; }
    
    [JsonPropertyName("state")]
    public List<string> States { get; set; }
    
    [JsonPropertyName("program_id")]
    public string ProgramId { get; set; }
    
    [JsonPropertyName("is_affiliated")]
    public bool IsAffiliated { get; set; }
    
    [JsonPropertyName("scheduled_by")]
    public ScheduledBy ScheduledBy { get; set; }
    
    [JsonPropertyName("videos")]
    public IList<Video> Videos { get; set; }

    /// <summary>
    /// A copy of this event (same id) that names only the given team principal among its teams.
    /// </summary>
    public Event CreateEventForPrincipal(Principal principal)
    {
        // MemberwiseClone is shallow: the copy shares every list and nested object with the
        // original, so only Principals, replaced below, can change on the copy without touching
        // the source.
        var copy = (Event)MemberwiseClone();
        // Drops entries equal (by ==) to the given principal and every entry whose Type is exactly
        // "team" (ordinal, case-sensitive), then appends the principal, so it ends up last; e.g.
        // [teamA, user, teamB] for teamB gives [user, teamB]. A null list yields a one-item list.
        copy.Principals = Principals?.Where(p => p != principal && !string.Equals(p?.Type, "team")).Append(principal).ToList()
            ?? new List<Principal> { principal };
        return copy;
    }
    
    [JsonIgnore] 
    public EventStatus EventStatus
    {
        get
        {
            if (string.IsNullOrWhiteSpace(Status))
                return EventStatus.Unknown;

            // Built anew on each read; keys ignore case, so "scheduled" or "SCHEDULED" match, but
            // "In_Progress" needs its underscore and "in progress" falls through to Unknown.
            var eventStatusDict = new Dictionary<string, EventStatus>(StringComparer.OrdinalIgnoreCase)
            {
                { "Scheduled", EventStatus.Scheduled },
                { "Postponed", EventStatus.Postponed },
                { "Cancelled", EventStatus.Cancelled },
                { "Completed", EventStatus.Completed },
                { "In_Progress", EventStatus.InProgress }
            };

            return eventStatusDict.GetValueOrDefault(Status, EventStatus.Unknown);
        }
    }
}
