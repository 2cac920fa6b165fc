/*
 * Declares the calendar endpoints as a Refit interface, and Refit builds each HTTP call from it.
 * Each {name} route segment is filled from the parameter of the same name. The other parameters
 * that are not bodies go to the query string, renamed by AliasAs. Most calls unwrap a BaseResponse
 * envelope, while the RSVP update returns the attendee directly and the deletes and the reminder
 * return no body.
 */
using System.Net.Http;
using Refit;

namespace LanvaNix.Services;

/// <summary>
/// The api host's calendar: events, series, games and scores, RSVPs and reminders, time zones.
/// </summary>
public interface ISECalendarRefitService
{
    /// <summary>
    /// Format "o" writes each date in round-trip ISO 8601 form with its offset, so the server gets
    /// the exact instant. This call names its range start_date_time and end_date_time, while the
    /// team call uses start_date and end_date.
    /// </summary>
    [Get("/calendar/events")]
    Task<BaseResponse<List<Event>>> GetCalendarEventsAsync(
        [Query(Format = "o"), AliasAs("date_time")] DateTime? dateTime,
        bool past,
        [AliasAs("games_only")] bool gamesOnly,
        [AliasAs("include_favorites")] bool includeFavorites,
        int page,
        [AliasAs("per_page")] int perPage,
        [Query(Format = "o"), AliasAs("start_date_time")] DateTime? startDateTime,
        [Query(Format = "o"), AliasAs("end_date_time")] DateTime? endDateTime,
        [AliasAs("include_triggered_roster_details")] int includeTriggeredRosterDetails,
        [AliasAs("show_event_attendees")] int showEventAttendees);

    /// <summary>
    /// Parameter order differs from GetCalendarEventsAsync: here the attendee and roster flags come
    /// before paging. Positional int or bool arguments put in the wrong order would go to the wrong
    /// query key without a compile error.
    /// </summary>
    [Get("/teams/{teamId}/events")]
    Task<BaseResponse<List<Event>>> GetTeamCalendarEventsAsync(
        string teamId,
        [Query(Format = "o"), AliasAs("date_time")] DateTime? dateTime,
        [Query(Format = "o"), AliasAs("start_date")] DateTime? startDate,
        [Query(Format = "o"), AliasAs("end_date")] DateTime? endDate,
        bool past,
        [AliasAs("games_only")] bool gamesOnly,
        [AliasAs("include_favorites")] bool includeFavorites,
        [AliasAs("show_event_attendees")] int showEventAttendees,
        [AliasAs("include_triggered_roster_details")] int includeTriggeredRosterDetails,
        int page,
        [AliasAs("per_page")] int perPage);

    /// <summary>
    /// Both flags are strings here, unlike the int flags of the list calls.
    /// </summary>
    [Get("/teams/{teamId}/events/{eventId}")]
    Task<BaseResponse<Event>> GetCalendarEventAsync(string teamId, string eventId, [AliasAs("show_event_attendees")] string showEventAttendees, [AliasAs("include_triggered_roster_details")] string includeTriggeredRosterDetails);

    [Put("/rsvps")]
    Task<EventAttendee> UpdateRSVPAsync([Body] RsvpRequest request);

    [Get("/time_zones")]
    Task<BaseResponse<List<SETimeZone>>> GetTimeZonesAsync();

    [Post("/teams/{teamId}/events")]
    Task<BaseResponse<Event>> CreateSingleEventAsync(string teamId, [Body] SingleEventRequest request);

    [Put("/teams/{teamId}/events/{eventId}")]
    Task<BaseResponse<Event>> ModifySingleEventAsync(string teamId, string eventId, [Body] SingleEventRequest request);

    [Post("/teams/{teamId}/event_series")]
    Task<BaseResponse<SerieEvent>> CreateSeriesEventAsync(string teamId, [Body] SerieEventRequest request);

    [Get("/teams/{teamId}/event_series/{serieEventId}")]
    Task<BaseResponse<SerieEvent>> GetEventSerieAsync(string teamId, string serieEventId, [AliasAs("add_events")] bool addEvents);

    /// <summary>
    /// eventId and addEvents go to the query string beside the JSON body.
    /// </summary>
    [Put("/teams/{teamId}/event_series/{serieEventId}")]
    Task<BaseResponse<SerieEvent>> ModifySeriesEventAsync(string teamId, string serieEventId, [Body] SerieEventRequest request, [AliasAs("event_id")] string eventId, [AliasAs("add_events")] bool addEvents);

    [Delete("/teams/{teamId}/event_series/{serieId}")]
    Task<HttpResponseMessage> DeleteSeriesEventAsync(string teamId, string serieId, [AliasAs("event_id")] string eventId);

    /// <summary>
    /// With a plain Task, Refit throws an ApiException on a non-success status instead of returning
    /// it.
    /// </summary>
    [Delete("/teams/{teamId}/events/{eventId}")]
    Task DeleteEventAsync(string teamId, string eventId);

    [Post("/teams/{teamId}/games/{eventId}/score")]
    Task<BaseResponse<Event>> AddGameScoreAsync(string teamId, string eventId, [Body] ScoreGameRequest request);

    [Post("/teams/{teamId}/games")]
    Task<BaseResponse<Event>> CreateGameAsync(string teamId, [Body] GameRequest request);

    [Put("/teams/{teamId}/games/{eventId}")]
    Task<BaseResponse<Event>> UpdateGameAsync(string teamId, string eventId, [Body] GameRequest request);

    [Delete("/teams/{teamId}/games/{eventId}")]
    Task DeleteGameAsync(string teamId, string eventId);

    [Post("/rsvps/remind")]
    Task SendRsvpReminder([Body] RsvpRemindBody body);
}
