using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using FFImageLoading.Helpers;
using Microsoft.Maui.Controls;
using SkiaSharp;
using LanvaNix._Common.Cells.Models;
using LanvaNix.Features;
using LanvaNix.Resources.Strings;
using LanvaNix.Services;
using LanvaNix.Services.Models;
using LanvaNix.Services.Model;

namespace LanvaNix.ExtensionMethods;

/// <summary>
/// Provides extension methods for LanvaNix Event entities.
/// </summary>
public static class EventExtensions
{
    /// <summary>
    /// Formats the event date or time range into a readable DateTime format
    /// based on the selected timezone and event status (All day, canceled, etc.).
    /// </summary>
    /// <param name="eventItem">ActivityEvent instance</param>
    /// <param name="forceLocalTime">Flag to force the event time to be shown in device local time zone</param>
    /// <returns>Formatted string Expressing the time range of the event with the use of am and pm</returns>
    public static string EventTimeFormatted(this Event eventItem, bool forceLocalTime = false)
    {
        // TBD, all-day and status checks come before any time conversion, so those events never
        // show a clock time, even when their times are set.
        if (eventItem.TbdTime)
        {
            return AppRes.Tbd;
        }
    
        if (eventItem.AllDayEvent == true)
        {
            return AppRes.AllDay;
        }
    
        // Only Postponed and Cancelled replace the time; every other status falls through to the
        // time range.
        switch (eventItem.EventStatus)
        {
            case EventStatus.Postponed:
                return AppRes.Postponed;
            case EventStatus.Cancelled:
                return AppRes.Cancelled;
        }
    
        // The device time zone wins when either the user preference or the caller asks for it;
        // otherwise the event's own zone is used for both the times and the label.
        var isLocalTime = PreferencesExtensions.ShowDateTimeInDeviceLocalTimeZone || forceLocalTime;
        var startDate = isLocalTime 
            ? eventItem?.StartDateTime?.ConvertToLocalTime() 
            : eventItem?.StartDateTime?.DateTimeInTimeZone(eventItem.LocalTimezone);

        var endDate = isLocalTime 
            ? eventItem?.EndDateTime?.ConvertToLocalTime() 
            : eventItem?.EndDateTime?.DateTimeInTimeZone(eventItem.LocalTimezone);

        var timeZoneName = isLocalTime 
            ? DateTimeExtensions.GetTimeZoneCode(TimeZoneInfo.Local.Id) 
            : DateTimeExtensions.GetTimeZoneCode(eventItem.LocalTimezone);

        // With one end missing, only the other end is shown, with its meridian; if both are
        // missing, the result is just the zone label.
        if (startDate == null)
            return $"{FormatDateTime(endDate)} {timeZoneName}";

        if (endDate == null)
            return $"{FormatDateTime(startDate)} {timeZoneName}";

        // The AM/PM suffix on the start time is needed only when the two ends differ in date or in
        // half of the day; the end time always carries it. Example: 9:30 and 11 AM give "9:30 - 11
        // AM", while 11:30 AM and 1 PM give "11:30 AM - 1 PM".
        bool showMeridian = (startDate.Value.Date != endDate.Value.Date) || (startDate.Value.Hour / 12 != endDate.Value.Hour / 12);

        var formattedStart = FormatDateTime(startDate, showMeridian);
        var formattedEnd = FormatDateTime(endDate);

        return $"{formattedStart} - {formattedEnd} {timeZoneName}";
    }

    /// <summary>
    /// Formats the event start date or time into a readable DateTime format
    /// based on the selected timezone (e.g Oct 03, 10:30 PM).
    /// </summary>
    /// <param name="eventItem">ActivityEvent instance</param>
    /// <returns>Formatted string Expressing the START DATE and TIME of the event</returns>
    public static string EventStartDateTimeFormatted(this Event eventItem)
    {
        if (eventItem.TbdTime)
        {
            return AppRes.Tbd;
        }
    
        if (eventItem.AllDayEvent == true)
        {
            return AppRes.AllDay;
        }

        var startTime = eventItem.StartDateTime;
        // Checked before conversion so an event without a start yields an empty string rather than
        // a bare zone label.
        if (startTime == null)
        {
            return string.Empty;
        }
        
        var livingTimeZone = PreferencesExtensions.ShowDateTimeInDeviceLocalTimeZone;
        var startDate = livingTimeZone
            ? eventItem?.StartDateTime?.ConvertToLocalTime()
            : eventItem?.StartDateTime?.DateTimeInTimeZone(eventItem.LocalTimezone);

        var timeZoneName = livingTimeZone 
            ? DateTimeExtensions.GetTimeZoneCode(TimeZoneInfo.Local.Id) 
            : DateTimeExtensions.GetTimeZoneCode(eventItem.LocalTimezone);
        
        if (startDate == null)
            return string.Empty;
        
        // Example output: "Oct 03, 10:30 PM EST"; the day always has two digits, the hour does
        // not.
        return $"{startDate:MMM dd, h:mm tt} {timeZoneName}";
    }
    
    /// <summary>
    /// Converts <see cref="DateTime"/> to a string aimed to be used for displaying an event date/time in the UI
    /// </summary>
    /// <returns>Returns DateTimes as strings containing the time</returns>
    /// <param name="dateTime">Date and time to format</param>
    /// <param name="includeMeridian">Flag that uses or not Meridian which are AM, PM format (9:30 PM)</param>
    /// <example>9:30 PM</example>
    /// <example>2:00 PM</example>

    private static string FormatDateTime(DateTime? dateTime, bool includeMeridian = true)
    {
        if (dateTime == null)
            return string.Empty;

        // The null case has already returned, so this cast cannot throw.
        var date = (DateTime)dateTime;
        
        // Hours 0 and 12 both map to 12, so midnight reads "12 AM" and noon reads "12 PM".
        var hourIn12 = date.Hour % 12 == 0 ? 12 : date.Hour % 12;
        var meridian = date.Hour >= 12 ? "PM" : "AM";

        if (includeMeridian)
        {
            // Whole hours drop the minutes, so 14:00 gives "2 PM" and 14:05 gives "2:05 PM".
            return date.Minute == 0 
                ? $"{hourIn12} {meridian}" 
                : $"{hourIn12}:{date.Minute:D2} {meridian}";   
        }

        return date.Minute == 0 
            ? $"{hourIn12}" 
            : $"{hourIn12}:{date.Minute:D2}";
    }
    
    /// <summary>
    /// Converts the event start <see cref="DateTime"/> to the event's timezone
    /// </summary>
    /// <returns>Returns DateTimes in TimeZone or null</returns>
    /// <param name="value">Event instance</param>
    public static DateTime? StartDateTimeInTimeZone(this Event value) =>
        value.StartDateTime?.DateTimeInTimeZone(value.LocalTimezone);

    /// <summary>
    /// Converts the event end <see cref="DateTime"/> to the event's timezone
    /// </summary>
    /// <returns>Returns DateTimes in TimeZone or null</returns>
    /// <param name="value">Event instance</param>
    public static DateTime? EndDateTimeInTimeZone(this Event value) =>
        value.EndDateTime?.DateTimeInTimeZone(value.LocalTimezone);

    /// <summary>
    /// Lower rank sorts first; responses not in this table rank last, after "no_response".
    /// </summary>
    private static readonly Dictionary<string, int> EventResponseOrder = new()
    {
        {"yes", 0},
        {"no", 1},
        {"maybe", 2},
        {"no_response", 3},
    };

    public static int GetEventResponseOrder(this string? response)
    {
        if (response == null)
            return int.MaxValue;
        
        // Trimmed and lowercased so " Yes" and "YES" get the same rank as "yes".
        response = response.Trim().ToLower();
        
        return EventResponseOrder.TryGetValue(response, out var order) 
            ? order 
            : int.MaxValue;
    }

    public static List<EventAttendee> GetMyEventAttendees(this Event value)
    {
        // Sorting comes before DistinctBy so that, when one persona has several replies, the kept
        // entry is the one with the best-ranked reply.
        var attendees = value.EventAttendees?
            .Where(x => x is { IsMyPersona: true })
            .OrderBy(x => GetEventResponseOrder(x.Response))
            .DistinctBy(x => x.PersonaId)
            .ToList();
        
        // Returns an empty list rather than null when the event has no attendee list.
        return attendees ?? new List<EventAttendee>();
    }

    /// <summary>
    /// Gets the event type name to be human readable.
    /// </summary>
    /// <param name="value">Event type value</param>
    /// <returns>Event type human readable</returns>
    public static string GetEventTypeName(this EventType value)
    {
        // Any type other than Event or Game yields null, even though the declared return type is
        // not nullable.
        return value switch
        {
            EventType.Event => AppRes.Event,
            EventType.Game => AppRes.Game,
            _ => null,
        };
    }

    /// <summary>
    /// Gets team on the event
    /// </summary>
    /// <returns>Returns team or null</returns>
    public static TSTeam? EventTeam(this Event value)
    {
        var eventTeam = value?.GetEventTeamPrincipal();
        return eventTeam?.Team;
    }

    /// <summary>
    /// Used on an Event 
    /// Gets arrival time of the team associated with the event 
    /// </summary>
    /// <returns>Returns arrival time value.</returns>
    public static int GameArrivalTime(this Event value)
    {
        var principal = value?.GetEventTeamPrincipal();
        // Gives 0 when no team principal or arrival time is present, so callers cannot tell "none
        // set" from zero.
        return principal?.ExtendedAttributes?.ArrivalTime ?? 0;
    }

    /// <summary>
    /// Gets the team principals connected to the event
    /// </summary>
    /// <returns>Returns the list of team principals.</returns>
    public static List<Principal>? GetEventTeamPrincipals(this Event? value)
    {
        if (value == null)
        {
            return null;
        }
        
        // The type match ignores case, so "Team" and "TEAM" both count.
        var teamPrincipals = value.Principals?.Where(x => x.Type.EqualsIgnoreCase("team"));
        
        // Keeps the result non-null for a non-null event; only a null event returns null.
        teamPrincipals ??= new List<Principal>();

        return teamPrincipals.ToList();
    }

    /// <summary>
    /// Gets the first team connected to the event prioritizing one for an active attendee principal otherwise
    /// one that is a favorite team or anyone at all
    /// </summary>
    /// <returns>Returns team value.</returns>
    public static Principal? GetEventTeamPrincipal(this Event? value)
    {
        if (value == null)
        {
            return null;
        }
        
        var teamPrincipals = value.GetEventTeamPrincipals() ?? new List<Principal>();
        if (teamPrincipals.Count == 0)
        {
            return null;
        }

        // Only the first attendee's principal is considered; later attendees never affect which
        // team is chosen.
        var attendeePrincipalId = value.EventAttendees?.FirstOrDefault()?.PrincipalId;
        // Team ids are compared ignoring case.
        var forAttendee = teamPrincipals.FirstOrDefault(p => (p?.Team?.Id).EqualsIgnoreCase(attendeePrincipalId));
        if (forAttendee != null)
        {
            return forAttendee;
        }

        // Fallback order is attendee's team, then the first favourite team, then the first team
        // principal of any kind.
        var favoritePrincipal = teamPrincipals.FirstOrDefault(p => p?.Team?.IsFavorite() ?? false);
        return favoritePrincipal ?? teamPrincipals.FirstOrDefault();
    }

    /// <summary>
    /// Retrieves the team principal for the specified team in game details.
    /// </summary>
    /// <param name="event">The event containing game information.</param>
    /// <param name="myTeam">The team to search for within the event's game details.</param>
    /// <returns>The <see cref="Principal"/> associated with the specified team, or <c>null</c> if not found.</returns>
    /// <remarks>
    /// Use this to retrieve big details for my team.
    /// </remarks>
    public static Principal? GetGameTeamDetailsPrincipal(this Event @event, Team myTeam)
    {
        // Both inputs may be null; either one gives null instead of throwing.
        if (@event == null || myTeam == null)
        {
            return null;
        }
        
        var teamPrincipals = @event.GetEventTeamPrincipals() ?? new List<Principal>();
        if (teamPrincipals.Count == 0)
        {
            return null;
        }

        // Matches by team id ignoring case; null when the given team is not among the event's
        // principals.
        return teamPrincipals.FirstOrDefault(p => (p?.Team?.Id).EqualsIgnoreCase(myTeam.Id));
    }

    /// <summary>
    /// Searches for a team uniform within Event team principals
    /// </summary>
    /// <returns>Returns a team uniform</returns>
    public static string? GetTeamUniform(this Event value) => GetEventTeamPrincipal(value)?.ExtendedAttributes?.Uniform;

    /// <summary>
    /// Searches for a private notes field value within Event team principals
    /// </summary>
    /// <returns>Returns value from private notes field.</returns>
    public static string? GetTeamPrivateNotes(this Event value) => GetEventTeamPrincipal(value)?.ExtendedAttributes?.PrivateNotes;

    /// <summary>
    /// Converts model to UI value
    /// </summary>
    /// <param name="eventAttendee"><see cref="EventAttendee"/> instance.</param>
    /// <returns><see cref="EventAttendeeResponse"/> value</returns>
    public static EventAttendeeResponse GetEventAttendeeResponse(this EventAttendee eventAttendee) => eventAttendee.Response.ToLower() switch
    {
        "yes" => EventAttendeeResponse.Yes,
        "maybe" => EventAttendeeResponse.Maybe,
        "no" => EventAttendeeResponse.No,
        _ => EventAttendeeResponse.Unknown
    };

    /// <summary>
    /// These codes match the keys of the response ranking table, so a value that round-trips keeps
    /// its sort rank.
    /// </summary>
    public static string EventAttendeeResponseToStringCode(this EventAttendeeResponse response) => response switch
    {
        EventAttendeeResponse.Yes => "yes",
        EventAttendeeResponse.Maybe => "maybe",
        EventAttendeeResponse.No => "no",
        _ => "no_response"
    };
    
    public static string? EventAttendeeResponseString(this EventAttendeeResponse response) => response switch
    {
        EventAttendeeResponse.Yes => "Yes",
        EventAttendeeResponse.Maybe => "Maybe",
        EventAttendeeResponse.No => "No",
        _ => "No Response"
    };

    /// <summary>
    /// Returns an <see cref="ImageSource"/> for the RSVP response. 
    /// </summary>
    /// <param name="response"><see cref="EventAttendeeResponse"/> instance</param>
    /// <returns>ImageSource image</returns>
    public static ImageSource? GetEventAttendeeResponseImageSource(this EventAttendeeResponse response) =>
        response switch
        {
            EventAttendeeResponse.Yes => ImageResourceManager.Instance.YesStatusFilled,
            EventAttendeeResponse.Maybe => ImageResourceManager.Instance.MaybeStatusFilled,
            EventAttendeeResponse.No => ImageResourceManager.Instance.NoStatusFilled,
            _ => null,
        };
    
    /// <summary>
    /// A status with no mapping gives null.
    /// </summary>
    public static string EventStatusCode(this EventStatus status) => status switch
    {
        EventStatus.Cancelled => "cancelled",
        EventStatus.Postponed => "postponed",
        EventStatus.InProgress => "in_progress",
        EventStatus.Final => "completed",
        EventStatus.Scheduled => "scheduled",
        _ => null,
    };
        
    /// <summary>
    /// Determines the role of a roster persona
    /// </summary>
    /// <param name="roster"><see cref="RosterPersona"/> persona item</param>
    /// <returns>Roster role type</returns>
    public static RosterRole GetRosterRole(this RosterPersona roster) =>
        roster.RosterRole.EqualsIgnoreCase("staff")
            ? RosterRole.Staff
            : RosterRole.Player;

    /// <summary>
    /// Unmapped repeat values show as an empty label rather than null.
    /// </summary>
    public static string RepeatsToString(this Frequency.Repeats item) => item switch
    {
        Frequency.Repeats.Never => AppRes.Never,
        Frequency.Repeats.Daily => AppRes.Daily,
        Frequency.Repeats.Weekly => AppRes.Weekly,
        Frequency.Repeats.Every2Weeks => AppRes.Every2Weeks,
        Frequency.Repeats.Monthly => AppRes.Monthly,
        _ => string.Empty
    };
    
    /// <summary>
    /// Creates a modified copy of an event by adding or replacing a specific principal and filtering its attendees.
    /// Note:
    /// This method:
    /// 1. Creates an exact copy of the original event using JSON serialization
    /// 2. Sets the specified principal as the first principal, removing any duplicate principals
    /// 3. Filters the attendees list to only include attendees matching the principal ID
    ///
    /// This is used primarily for showing my RSVP status.
    /// </summary>
    /// <param name="originalEvent">The original event to base the new event on</param>
    /// <param name="principal">The principal to add/replace at the beginning of the principal list</param>
    /// <returns>A new event instance with the modified principals and filtered attendees</returns>
    /// <remarks>
    /// - The method uses JSON serialization/deserialization to create a deep copy of the original event
    /// - Any principals matching the ID of the provided principal are removed from the original principals list
    /// - Attendees are filtered to only include those matching the principal parameter's ID
    /// </remarks>
    public static Event CreateEventForPrincipal(Event originalEvent, Principal principal)
    {
        // The copy is taken first so that changes to principals and attendees below leave the
        // original event untouched.
        var newEvent = originalEvent.AsObject<Event>();
        var otherPrincipals = originalEvent.Principals ?? new List<Principal>();
        
        // The given principal always comes first; others with the same id are dropped so it
        // appears only once. The id match is case-sensitive.
        newEvent.Principals = new List<Principal>{principal}
            .Concat(otherPrincipals.Where(p => !string.Equals(p.id, principal.id)))
            .ToList();

        // Attendee filtering uses a case-sensitive id match, unlike the team lookups above, and
        // stays null when the original had no attendee list.
        newEvent.EventAttendees = originalEvent.EventAttendees?
            .Where(x => string.Equals(x.PrincipalId, principal.id))
            .ToList();

        return newEvent;
    }
    
    /// <summary>
    /// Generates a 64-bit hash value, useful for generating GoogleCalendar compatible event ids.
    /// </summary>
    /// <param name="str">The input string to hash.</param>
    /// <returns>A signed 64-bit integer hash value.</returns>
    public static long ToLongHash(this string str)
    {
        using var algorithm = SHA256.Create();
        var hashedValue = algorithm.ComputeHash(Encoding.UTF8.GetBytes(str));
        // Only the first 8 of the 32 SHA-256 bytes are used, read in the platform's byte order, so
        // the result may be negative and distinct strings can collide.
        return BitConverter.ToInt64(hashedValue, 0);
    }

    /// <summary>
    /// Takes the event type as a string and converts it into an
    /// <see cref="EventType"/> - Enum.
    /// </summary>
    /// <param name="eventItem">A Model-based entity from LanvaNix</param>
    /// <returns>A new instance of the EventType Enum</returns>
    public static EventType GetEventType(this Event eventItem)
    {
        // A null event or type becomes an empty string and so maps to Unknown.
        var typeString = eventItem?.EventType?.Trim().ToLower() ?? string.Empty;
        
        return typeString switch
        {
            "event" => EventType.Event,
            "game" => EventType.Game,
            _ => EventType.Unknown
        };
    }
    
    
    /// <summary>
    /// Takes the filter type as an enum and converts it into an
    /// <see cref="EventType"/> - Enum.
    /// </summary>
    /// <param name="filterType">An enum parameter of what the user has selected.</param>
    public static EventType ConvertToEventType(this CalendarFilterType filterType) =>
        filterType switch
        {
            CalendarFilterType.Games => EventType.Game,
            CalendarFilterType.Events => EventType.Event,
            _ => EventType.Unknown
        };

    private static Team? GetTeamGameDetails(this Event anEvent, bool getHomeTeam)
    {
        if (anEvent?.GameDetails == null)
        {
            return null;
        }

        // If Team1's home flag does not match the side asked for, Team2 is returned without
        // checking its own flag, so both home and away can resolve to Team2.
        return anEvent?.GameDetails?.Team1?.IsHomeTeam == getHomeTeam
            ? anEvent?.GameDetails?.Team1
            : anEvent?.GameDetails?.Team2;
    }
        
    public static Team? GetAwayTeamGameDetails(this Event anEvent) => 
        GetTeamGameDetails(anEvent, false);
    
    public static Team? GetHomeTeamGameDetails(this Event anEvent) => 
        GetTeamGameDetails(anEvent, true);

    /// <summary>
    /// Returns a cleaned-up list of US timezones used for selection.
    /// </summary>
    public static List<SETimeZone> GetUSTimeZoneShortList(this List<SETimeZone>? timeZones)
    {
        // The filter matches fragments of the identifier, such as "York" for New York, and only
        // for entries whose country code is "US".
        var result = timeZones?
            .Where(t =>
                t.CountryCode == "US" &&
                (t.Identifier.Contains("York", StringComparison.InvariantCultureIgnoreCase) ||
                 t.Identifier.Contains("Chicago", StringComparison.InvariantCultureIgnoreCase) ||
                 t.Identifier.Contains("Denver", StringComparison.InvariantCultureIgnoreCase) ||
                 t.Identifier.Contains("Phoenix", StringComparison.InvariantCultureIgnoreCase) ||
                 t.Identifier.Contains("Angeles", StringComparison.InvariantCultureIgnoreCase) ||
                 t.Identifier.Contains("Juneau", StringComparison.InvariantCultureIgnoreCase) ||
                 t.Identifier.Contains("Honolulu", StringComparison.InvariantCultureIgnoreCase)))
            .GroupBy(t => t.Offset)
            .OrderBy(t => t.Key)
            .SelectMany(x => x)
            .ToList();

        return result ?? new List<SETimeZone>();
    }



    /// <summary>
    /// Updates the selection state of a <see cref="TimeZoneViewItem"/> in an observable collection
    /// to select only the item matching the specified time zone identifier.
    /// Only the first matching time zone will be selected, and all others will be deselected.
    /// </summary>
    /// <param name="timeZonesViewItems">The observable collection of <see cref="ViewItem"/> containing time zone items.</param>
    /// <param name="targetIdentifier">The time zone identifier to select.</param>
    public static void UpdateSelectedTimeZoneItem(this ObservableCollection<ViewItem> timeZonesViewItems,
        string targetIdentifier)
    {
        // With no target or no items, nothing changes, so an existing selection is kept.
        if (string.IsNullOrWhiteSpace(targetIdentifier) || timeZonesViewItems == null || timeZonesViewItems.Count == 0)
        {
            return;
        }

        bool foundSelected = false;

        foreach (var item in timeZonesViewItems)
        {
            if (item is not TimeZoneViewItem tzItem) continue;

            // Only the first match is selected; later matches and every other time zone item are
            // cleared. Items that are not time zone items are left unchanged.
            if (!foundSelected && tzItem.Value.Identifier.Equals(targetIdentifier, StringComparison.OrdinalIgnoreCase))
            {
                tzItem.Selected = true;
                foundSelected = true;
            }
            else
            {
                tzItem.Selected = false;
            }
        }
    }
}
