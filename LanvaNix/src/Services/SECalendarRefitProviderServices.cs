/*
 * Thin client over the calendar Refit interface covering event listing, single and series event
 * creation and changes, game scores, RSVP updates, time zones and deletions. Most methods wrap the
 * api call in a lambda passed to the inherited GetHttpRequestResultAsync. Many of those lambdas
 * unwrap the response envelope to its Result, so callers get the model directly. The delete and
 * reminder methods skip that helper and swallow any exception themselves, so their callers cannot
 * tell success from failure.
 */
namespace LanvaNix.Services;

public class SECalendarRefitProviderServices : BaseRefitProviderService
{
    /// <summary>
    /// Injected Refit client; the constructor stores it without a null check, so a null here only
    /// surfaces when a call is made.
    /// </summary>
    protected readonly ISECalendarRefitService api;

    public SECalendarRefitProviderServices(ISECalendarRefitService api)
    {
        this.api = api;
    }

    /// <summary>
    /// Returns the whole envelope rather than just its Result; the defaults ask for page 1 of 40
    /// events including favorites, with attendees and triggered roster details requested by the
    /// value 1.
    /// </summary>
    public virtual Task<BaseResponse<List<Event>>?> GetCalendarEventsAsync(
        DateTime? dateTime = null,
        bool past = false,
        bool gamesOnly = false,
        bool includeFavorites = true,
        DateTime? startDateTime = null,
        DateTime? endDateTime = null,
        int page = 1,
        int perPage = 40,
        int includeTriggeredRosterDetails = 1,
        int showEventAttendees = 1)
    {
        // Arguments are passed by name, so their order here need not match the interface's
        // parameter order.
        return GetHttpRequestResultAsync(
          async () => await api.GetCalendarEventsAsync(
              dateTime: dateTime,
              past: past,
              gamesOnly: gamesOnly,
              includeFavorites: includeFavorites,
              page: page,
              perPage: perPage,
              startDateTime: startDateTime,
              endDateTime: endDateTime,
              includeTriggeredRosterDetails: includeTriggeredRosterDetails,
              showEventAttendees: showEventAttendees
          ));
    }
    
    /// <summary>
    /// Team-scoped counterpart of GetCalendarEventsAsync; here the range parameters are named
    /// startDate and endDate and page and perPage come last, so positional callers must follow this
    /// order.
    /// </summary>
    public virtual Task<BaseResponse<List<Event>>?> GetTeamCalendarEventsAsync(
        string teamId,
        DateTime? dateTime = null,
        DateTime? startDate = null,
        DateTime? endDate = null,
        bool past = false,
        bool gamesOnly = false,
        bool includeFavorites = true,
        int showEventAttendees = 1,
        int includeTriggeredRosterDetails = 1,
        int page = 1,
        int perPage = 40)
    {
        return GetHttpRequestResultAsync(
          async () => await api.GetTeamCalendarEventsAsync(
              teamId,
              dateTime: dateTime,
              startDate: startDate,
              endDate: endDate,
              past: past,
              gamesOnly: gamesOnly,
              includeFavorites: includeFavorites,
              showEventAttendees: showEventAttendees,
              includeTriggeredRosterDetails: includeTriggeredRosterDetails,
              page: page,
              perPage: perPage
          ));
    }

    /// <summary>
    /// The flag arguments arrive as strings and are forwarded untouched; the lambda returns the
    /// envelope's Result, or null when the api returns null.
    /// </summary>
    public virtual Task<Event?> GetCalendarEventAsync(string teamId, string eventId, string showEventAttendees, string includeTriggeredRosterDetails)
    {
        return GetHttpRequestResultAsync(
          async () =>
          {
              var response = await api.GetCalendarEventAsync(teamId, eventId, showEventAttendees, includeTriggeredRosterDetails);
              return response?.Result;
          });
    }

    /// <summary>
    /// Unlike its neighbours, this returns the api result as is, with no envelope to unwrap.
    /// </summary>
    public virtual Task<EventAttendee?> UpadteEventAttendeeAsync(RsvpRequest request)
    {
        return GetHttpRequestResultAsync(
          async () =>
          {
              return await api.UpdateRSVPAsync(request);
          });
    }

    public virtual Task<List<SETimeZone>> GetTimeZonesAsync()
    {
        return GetHttpRequestResultAsync(
            async () =>
            {
                var response = await api.GetTimeZonesAsync();
                // An absent response or Result becomes an empty list inside the lambda, so a call
                // that returns no data yields an empty list instead of null from this step.
                return response?.Result ?? new List<SETimeZone>();
            });
    }

    public virtual Task<Event?> CreateSingleEventAsync(string teamId, SingleEventRequest request)
    {
        return GetHttpRequestResultAsync(
          async () =>
          {
              var response = await api.CreateSingleEventAsync(teamId, request);
              return response?.Result;
          });
    }

    public virtual Task<Event?> ModifySingleEventAsync(string teamId, string eventId, SingleEventRequest request)
    {
        return GetHttpRequestResultAsync(
          async () =>
          {
              var response = await api.ModifySingleEventAsync(teamId, eventId, request);
              return response?.Result;
          });
    }

    public virtual Task<SerieEvent?> CreateSerieEventAsync(string teamId, SerieEventRequest request)
    {
        return GetHttpRequestResultAsync(
          async () =>
          {
              var response = await api.CreateSeriesEventAsync(teamId, request);
              return response?.Result;
          });
    }

    public virtual Task<SerieEvent?> GetSerieEventAsync(string teamId, string serieEventId, bool addEvents)
    {
        return GetHttpRequestResultAsync(
          async () =>
          {
              var response = await api.GetEventSerieAsync(teamId, serieEventId, addEvents);
              return response?.Result;
          });
    }

    public virtual Task<SerieEvent?> ModifySerieEventAsync(string teamId, string serieEventId, string eventId, bool addEvents, SerieEventRequest request)
    {
        return GetHttpRequestResultAsync(
          async () =>
          {
              // The interface takes request before eventId and addEvents, a different order from
              // this method's own parameters.
              var response = await api.ModifySeriesEventAsync(teamId, serieEventId, request, eventId, addEvents);
              return response?.Result;
          });
    }

    /// <summary>
    /// Routed through the helper like the other calls, but any result is discarded because the
    /// return type is a plain Task.
    /// </summary>
    public virtual Task DeleteSerieEventAsync(string teamId, string serieId, string eventId)
    {
        return GetHttpRequestResultAsync(
          async () => await api.DeleteSeriesEventAsync(teamId, serieId, eventId));
    }

    public virtual async Task DeleteEventAsync(string teamId, string eventId)
    {
        try
        {
            // Any exception is swallowed below, so a failed delete completes just like a
            // successful one.
            await api.DeleteEventAsync(teamId, eventId);
        }
        catch
        {
            // Do Nothing
        }
    }

    /// <summary>
    /// Returns the updated event from the envelope, or null when the response or its Result is
    /// absent.
    /// </summary>
    public virtual Task<Event?> AddGameScoreAsync(string teamId, string eventId, ScoreGameRequest request)
    {
        return GetHttpRequestResultAsync(
          async () =>
          {
              var response = await api.AddGameScoreAsync(teamId, eventId, request);
              return response?.Result;
          });
    }
    
    public virtual Task<Event?> CreateGameAsync(string teamId, GameRequest request)
    {
        return GetHttpRequestResultAsync(
          async () =>
          {
              var response = await api.CreateGameAsync(teamId, request);
              return response?.Result;
          });
    }

    public virtual Task<Event?> UpdateGameAsync(string teamId, string eventId,GameRequest request)
    {
        return GetHttpRequestResultAsync(
          async () =>
          {
              var response = await api.UpdateGameAsync(teamId, eventId, request);
              return response?.Result;
          });
    }

    public virtual async Task DeleteGameAsync(string teamId, string eventId)
    {
        try
        {
            // As with DeleteEventAsync, failures are swallowed and the task still completes
            // normally.
            await api.DeleteGameAsync(teamId, eventId);
        }
        catch
        {
            // Do Nothing
        }
    }
    
    public virtual async Task SendRsvpReminder(RsvpRemindBody body)
    {
        try
        {
            // Failures are swallowed here too, so the caller gets no signal that the reminder was
            // not sent.
            await api.SendRsvpReminder(body);
        }
        catch
        {
            // Do Nothing
        }
    }
}
