/*
 * Loads calendar events, single events, event series and time zones through the calendar provider,
 * and attaches team objects to each event's team principals. The list methods call the provider
 * and then pass the results to FetchEventTeamDataAsync. That method loads each distinct event's
 * teams into the shared Teams dictionary, runs the team policy check, reads the user's permission
 * and profile, and sets permissions on every cached team. It then links cached teams to principals
 * that still have none. Teams and Attendees are replaced with empty dictionaries when
 * LogOutSuccess is raised, and time zones are kept in the blob cache under one fixed key.
 */
using Akavache;
using CommunityToolkit.Maui.Core;
using Firebase.Auth;
using LocalizationResourceManager.Maui;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Devices;
using LanvaNix._Common.Utils;
using LanvaNix.ExtensionMethods;
using LanvaNix.Features;
using LanvaNix.Services.Authentication;
using LanvaNix.Services.Model;
using LanvaNix.Services.Models;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Reactive.Threading.Tasks;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Threading.Tasks;

namespace LanvaNix.Services
{
    public class CalendarService
    {
        protected IBlobCache memoryCache;
        protected SECalendarRefitProviderServices calendarProviderServices;
        protected SEUserPersonaRefitProviderService personasProviderServices;
        protected TeamService teamService;
        protected AuthenticationService authenticationService;
        protected TeamPermissionService teamPermissionService;

        // Key Ids
        private const string TimeZonesKey = "TimeZonesKey";
        protected ConcurrentDictionary<long, Persona> Attendees { get; set; }
        /// <summary>
        /// Keyed by team id and filled only by TryToFetchTeamAsync, so it holds every team loaded
        /// since the last logout, not just the teams of the current events.
        /// </summary>
        protected ConcurrentDictionary<string, TSTeam> Teams { get; set; }
        /// <summary>
        /// Serializes the check-and-set of principal.Team in FetchTeam across the fetch tasks that
        /// run concurrently.
        /// </summary>
        private readonly object _lock = new object();
        public CalendarService(
            SECalendarRefitProviderServices calendarProviderServices, 
            SEUserPersonaRefitProviderService personasProviderServices, 
            TeamServiceSERefitProviderService teamServiceSEProvider, 
            TeamService teamService, 
            IBlobCache memoryCache,
            AuthenticationService authenticationService,
            TeamPermissionService teamPermissionService) 
        {
            this.calendarProviderServices = calendarProviderServices ?? throw new ArgumentNullException(nameof(calendarProviderServices));
            this.personasProviderServices = personasProviderServices ?? throw new ArgumentNullException(nameof(personasProviderServices));
            this.teamService = teamService ?? throw new ArgumentNullException(nameof(teamService));
            this.memoryCache = memoryCache ?? throw new ArgumentNullException(nameof(memoryCache));
            this.authenticationService = authenticationService ?? throw new ArgumentNullException(nameof(authenticationService));
            this.teamPermissionService = teamPermissionService ?? throw new ArgumentNullException(nameof(teamPermissionService));
            this.Attendees = new ConcurrentDictionary<long, Persona>();
            this.Teams = new ConcurrentDictionary<string, TSTeam>();

            // Unsubscribing before subscribing keeps this instance's handler registered once on
            // the event.
            this.authenticationService.LogOutSuccess -= AuthenticationServiceLogOutSuccess;
            this.authenticationService.LogOutSuccess += AuthenticationServiceLogOutSuccess;
        }

        /// <summary>
        /// Swaps in new empty dictionaries rather than clearing them, so teams and permissions
        /// loaded for the previous user are not found by later lookups.
        /// </summary>
        protected virtual void AuthenticationServiceLogOutSuccess(object sender, LogOutSuccessEventArgs e)
        {
            this.Attendees = new ConcurrentDictionary<long, Persona>();
            this.Teams = new ConcurrentDictionary<string, TSTeam>();
        }

        /// <summary>
        /// Requests events without attendees but with triggered roster details, one page of up to
        /// 1000 by default. It returns the provider's list after team enrichment, or a new empty
        /// list when there are no results or any exception is reported.
        /// </summary>
        public virtual async Task<List<LanvaNix.Services.Models.Event>> GetListOfEvents(DateTime startDate, DateTime? endDate, bool past = false, int page = 1, int perPage = 1000)
        {
            try
            {
                var events = await this.calendarProviderServices
                    .GetCalendarEventsAsync(
                        dateTime: null,
                        past: past,
                        showEventAttendees: 0,
                        includeTriggeredRosterDetails: 1,
                        startDateTime: startDate,
                        endDateTime: endDate,
                        page: page,
                        perPage: perPage);
               // The lifted comparison is false when Result is null, so both a null and an empty
               // result fall through to the empty list.
               if (events != null && events?.Result?.Count > 0)
                {
                    return await this.FetchEventTeamDataAsync(events.Result);
                }
            }
            catch (Exception exception)
            {
                exception.ReportNonFatalException();
            }

            return new List<LanvaNix.Services.Models.Event>();
        }

        /// <summary>
        /// Works like GetListOfEvents but uses the team calendar endpoint for one team id, with the
        /// same paging defaults and the same empty-list fallback.
        /// </summary>
        public virtual async Task<List<LanvaNix.Services.Models.Event>> GetListOfEventByTeam(string teamId, DateTime startDate, DateTime? endDate, bool past = false, int page = 1, int perPage = 1000)
        {
            try
            {
                var events = await this.calendarProviderServices
                    .GetTeamCalendarEventsAsync(
                        teamId: teamId, 
                        dateTime: null,
                        startDate: startDate,
                        endDate: endDate,
                        past: past,
                        showEventAttendees: 0,
                        includeTriggeredRosterDetails: 1,
                        page: page,
                        perPage: perPage);

                if (events != null && events?.Result?.Count > 0)
                {
                    return await this.FetchEventTeamDataAsync(events.Result);
                }
            }
            catch (Exception exception)
            {
                exception.ReportNonFatalException();
            }

            return new List<LanvaNix.Services.Models.Event>();
        }

        /// <summary>
        /// The order of steps matters: teams must be in Teams before the policy check reads its
        /// values, and permissions are set before teams are linked to principals. The input list is
        /// mutated in place and returned, and null or empty input is returned unchanged.
        /// </summary>
        protected virtual async Task<List<LanvaNix.Services.Models.Event>> FetchEventTeamDataAsync(List<LanvaNix.Services.Models.Event> events)
        {
            if (events != null && events.Count > 0)
            {
                // Events that EventTeamComparer treats as equal are processed once. Each remaining
                // event fetches its principals' teams concurrently, which fills Teams through
                // TryToFetchTeamAsync.
                await Task.WhenAll(events
                    .Distinct(new EventTeamComparer())
                    .Select(this.UpdateEventTeamAsync)
                    .ToList());

                // Runs over all cached teams, including teams loaded by earlier calls, not only
                // the teams of these events.
                var teamsPolicyList = await this.teamService.GetTeamsPolicyCheckAsync(this.Teams.Values.ToList());

                var userPermission = await this.authenticationService.GetUserPermissionAsync();

                var profile = await this.authenticationService.GetAuthenticatedUserAsync();

                // Every cached team gets SetTeamPermissions with the same policy list, permission
                // and profile, and all these calls run concurrently.
                await Task.WhenAll(this.Teams.Select(team => this.teamPermissionService.SetTeamPermissions(
                        userPermission: userPermission,
                        profile: profile,
                        team: team.Value,
                        teamsPolicyList: teamsPolicyList,
                        teamService: this.teamService)));

                // This pass reaches the events skipped by Distinct, whose principals were never
                // fetched. It assigns a team only when the principal has none and its id is in
                // Teams, so a team already set is never replaced.
                events?.Where(item => item?.GetEventTeamPrincipal() is not null)
                    ?.ToList()
                    ?.ForEach(item => {
                        var principals = item.GetEventTeamPrincipals();
                        if (principals is not null && this.Teams is not null)
                        {
                            foreach (var principal in principals)
                            {
                                if (principal?.id is not null && principal.Team is null && this.Teams.TryGetValue(principal.id, out TSTeam team))
                                {
                                    principal.Team = team;
                                }
                            }
                        }
                        }
                    );
            }

            return events;
        }

        /// <summary>
        /// Does nothing when the principal or its id is null. If the lookup returned the uncached
        /// empty TSTeam, the principal gets that empty team. Because its Team is then non-null, the
        /// linking pass in FetchEventTeamDataAsync skips it.
        /// </summary>
        protected virtual async Task FetchTeam(Principal principal)
        {
            if (principal?.id is not null)
            {
                var fetchTeamTask = this.TryToFetchTeamAsync(principal.id);
                TSTeam team = await fetchTeamTask;

                lock (_lock)
                {
                    // The assignment keeps a team that is already set on the principal; it only
                    // fills Team when it is null.
                    principal.Team ??= team;
                }
            }
        }

        /// <summary>
        /// Returns at once when the event has no team principals; otherwise it awaits one FetchTeam
        /// per principal, all started together.
        /// </summary>
        protected virtual async Task UpdateEventTeamAsync(LanvaNix.Services.Models.Event eventItem)
        {
            var eventPrincipals = eventItem.GetEventTeamPrincipals();
            if (eventPrincipals is null) return;
            var tasks = new List<Task>();
            foreach (var principal in eventPrincipals)
            {
                tasks.Add(FetchTeam(principal));
            }
            await Task.WhenAll(tasks);             
        }

        /// <summary>
        /// Builds an RSVP request from the attendee. A null note keeps the attendee's current note,
        /// and Unknown keeps the current response code. For example, calling it with only an
        /// attendee resends that attendee's existing Note and Response. Any exception is swallowed
        /// without reporting and null is returned.
        /// </summary>
        public virtual async Task<EventAttendee> UpdateEventAttendeeAsync(
            EventAttendee attendee, 
            EventAttendeeResponse response = EventAttendeeResponse.Unknown, 
            string note = null)
        {
            try
            {
                var request = new RsvpRequest
                {
                    EventId = attendee.EventId,
                    PersonaId = attendee.PersonaId.ToString(),
                    TeamId = attendee.PrincipalId,
                    Note = note == null ? attendee.Note : note,
                    Response = response == EventAttendeeResponse.Unknown ? attendee.Response : response.EventAttendeeResponseToStringCode()
                };
                var result = await calendarProviderServices.UpadteEventAttendeeAsync(request); 
                // Counted only after the provider call returns without throwing.
                RateApp.ReviewApp.Instance.TryIncrementCriteriaCount("RsvpTapped");
                return result;
            }
            catch (Exception exception)
            {
                var ex = exception.Message;
            }
            return null;
        }

        /// <summary>
        /// Checks the cache first, then loads the team on a miss. When the load yields null, a new
        /// empty TSTeam is returned without being stored, so the next call for that id queries
        /// again. Two concurrent misses for the same id both call GetTeamByIdAsync, and the later
        /// store overwrites the earlier one.
        /// </summary>
        protected virtual async Task<TSTeam> TryToFetchTeamAsync(string teamId)
        {
            if (this.Teams.TryGetValue(teamId, out TSTeam team))
            {
                return team;
            }

            var request = await this.teamService.GetTeamByIdAsync(teamId);
            if (request == null) return request ?? new TSTeam();

            this.Teams[teamId] = request;

            return request;
        }

        /// <summary>
        /// Each flag is sent as the string "True" when set and as an empty string when not.
        /// Principals get their teams loaded, but no permission step runs, and provider exceptions
        /// propagate to the caller.
        /// </summary>
        public virtual async Task<Services.Models.Event> GetCalendarEventByIdAsync(string teamId, string eventId, bool showEventAttendees = true, bool includeTriggeredRosterDetails = true)
        {
            var eventAttendees = showEventAttendees ? true.ToString() : string.Empty;
            var triggeredRoster = includeTriggeredRosterDetails ? true.ToString() : string.Empty;

            Services.Models.Event result = await calendarProviderServices.GetCalendarEventAsync(teamId, eventId, eventAttendees, triggeredRoster);
            if (result != null)
            {
                await UpdateEventTeamAsync(result);
            }
            return result;
        }

        /// <summary>
        /// Passes straight through to the provider, with no team enrichment and no exception
        /// handling.
        /// </summary>
        public virtual async Task<Services.Models.SerieEvent> GetCalendarSerieEventByIdAsync(string teamId, string serieEventId, bool addEvents)
        {
            return await calendarProviderServices.GetSerieEventAsync(teamId, serieEventId, addEvents);
        }

        /// <summary>
        /// Picks the zone's daylight or standard name depending on whether today's local date is in
        /// daylight time. Names that begin with a sign are rewritten as a GMT offset, and all other
        /// names are returned unchanged. An unknown identifier throws inside the try, which is
        /// reported, and the method returns an empty string.
        /// </summary>
        public string GetTimeZoneCode(string identifier)
        {
            try
            {
                string retorno = null;

                TimeZoneInfo timeZone = TimeZoneInfo.FindSystemTimeZoneById(identifier);
                if (timeZone.IsDaylightSavingTime(DateTime.Today))
                {
                    retorno = timeZone.DaylightName;
                }
                else
                {
                    retorno = timeZone.StandardName;
                }

                // Traced examples: "-0300" trims to "300", gets a colon, "3:00", and becomes
                // "GMT-3:00". "+0530" becomes "GMT+5:30". "+0000" trims to an empty string, so the
                // sign is dropped and the result is just "GMT".
                if (retorno.StartsWith('+') || retorno.StartsWith('-'))
                {
                    string signal = retorno[0].ToString();
                    retorno = retorno.TrimStart('-');
                    retorno = retorno.TrimStart('+');
                    retorno = retorno.TrimStart('0');
                    // The colon goes before the last two digits, splitting hours from minutes; a
                    // value of two digits or fewer gets no colon.
                    if (retorno.Length > 2)
                    {
                        retorno = retorno.Insert((retorno.Length - 2), ":");
                    }
                    if (!string.IsNullOrEmpty(retorno))
                    {
                        retorno = signal + retorno;
                    }
                    retorno = "GMT" + retorno;
                }

                return retorno;
            }
            catch (Exception ex)
            {
                ex.ReportNonFatalException();
            }
            return string.Empty;
        }

        /// <summary>
        /// Provider exceptions propagate to the caller. The provider's own list is returned, so any
        /// null entries stay in it and only non-null entries get a DisplayName. A null provider
        /// result is returned as null after the empty-list report.
        /// </summary>
        public virtual async Task<List<LanvaNix.Services.Models.SETimeZone>> FetchTimeZonesFromServiceAsync()
        {
            var timeZones = await calendarProviderServices.GetTimeZonesAsync();

            // The collection expression gives an empty list when the provider returned null, so
            // the loop below is never run on null.
            var validTimeZones = timeZones?.Where(x => x != null)?.ToList() ?? [];
            if(validTimeZones.Count == 0)
            {
                $"Invalid: validTimeZones (count: 0, initial_count: {timeZones?.Count ?? 0})".ReportNonFatalException();
            }

            foreach (var timeZoneCode in validTimeZones)
            {
                timeZoneCode.DisplayName = GetTimeZoneCode(timeZoneCode.Identifier);
            }

            return timeZones;
        }

        /// <summary>
        /// When forced, invalidates the cached entry first. GetOrFetchObject then returns the
        /// cached list or fetches and stores one. The method never returns null; it falls back to a
        /// new empty list.
        /// </summary>
        public virtual async Task<List<LanvaNix.Services.Models.SETimeZone>> GetTimeZonesAsync(bool forceUpdate = false)
        {
            if (forceUpdate)
            {
                try
                {
                    await memoryCache.Invalidate(TimeZonesKey);
                }
                catch (Exception ex)
                {
                    ex.ReportNonFatalException();
                }
            }

            List<LanvaNix.Services.Models.SETimeZone> response = null; 
            try
            {
                response = await memoryCache.GetOrFetchObject(TimeZonesKey, FetchTimeZonesFromServiceAsync);
            }
            catch (Exception ex)
            {
                ex.ReportNonFatalException();
            }

            try
            {
                // A null or empty result, whether a cached empty list or a failed fetch, triggers
                // one direct fetch that overwrites the cache. If that fetch also throws, the
                // empty-list fallback below is returned.
                if ((response?.Count ?? 0) == 0)
                {
                    response = await FetchTimeZonesFromServiceAsync();
                    await memoryCache.InsertObject(TimeZonesKey, response);
                }
            }
            catch (Exception ex)
            {
                ex.ReportNonFatalException();
            }

            return response ?? new List<LanvaNix.Services.Models.SETimeZone>();
        }

        /// <summary>
        /// Starts one thread-pool task per non-null team and returns immediately. The combined task
        /// is discarded, so callers cannot await it, and the teams are updated in place later.
        /// </summary>
        public void AssignUpcomingAndPastEventsToTeams(List<TSTeam> teams, bool forceUpdate = false)
        {
            if (teams == null) return;
            _ = Task.WhenAll(teams.Where(team => team != null).Select(team => Task.Run(async () =>  {
                _ = await this.AssignUpcomingAndPastEventsAsync(team, forceUpdate);
            })).ToList());
        }

        /// <summary>
        /// Queries only for slots that are null unless forced. When no event is found it stores an
        /// empty Event, so a later unforced call treats that slot as loaded and does not query
        /// again. A null team makes the property access throw, which is reported, and null is
        /// returned.
        /// </summary>
        public virtual async Task<TSTeam> AssignUpcomingAndPastEventsAsync(TSTeam team, bool forceUpdate = false)
        {
            try
            {
                if (forceUpdate || team.NextEvent == null)
                {
                    var upcomingEvent = await GetPastOrFutureEventAsync(team?.Id, isPastEvent: false);
                    team.NextEvent = upcomingEvent ?? new Event();
                }

                if (forceUpdate || team.PastEvent == null)
                {
                    var pastEvent = await GetPastOrFutureEventAsync(team?.Id, isPastEvent: true);
                    team.PastEvent = pastEvent ?? new Event();
                }

                return team;
            }
            catch (Exception ex)
            {
                ex.ReportNonFatalException();
            }

            return team;
        }

        /// <summary>
        /// Requests a single event (one page of one) from the current UTC time, with past set from
        /// isPastEvent. It returns that event with its principals' teams loaded, or null when there
        /// is none or an error is reported.
        /// </summary>
        protected virtual async Task<LanvaNix.Services.Models.Event> GetPastOrFutureEventAsync(string teamId, bool isPastEvent)
        {
            try
            {
                var responses = await this.calendarProviderServices
                        .GetTeamCalendarEventsAsync(
                            teamId: teamId,
                            dateTime: null,
                            startDate: DateTime.UtcNow,
                            endDate: null,
                            past: isPastEvent,
                            showEventAttendees: 0,
                            includeTriggeredRosterDetails: 1,
                            page: 1,
                            perPage: 1);
                var item = responses?.Result?.FirstOrDefault();

                if (item != null)
                {
                    await UpdateEventTeamAsync(item);
                    return item;
                }
            }
            catch (Exception ex)
            {
                ex.ReportNonFatalException();
            }
            return null;
        }

        /// <summary>
        /// Returns the provider's updated event, or null after reporting any exception.
        /// </summary>
        public virtual async Task<LanvaNix.Services.Models.Event> AddGameScoreAsync(string teamId, string eventId, ScoreGameRequest request)
        {
            try
            {
                return await this.calendarProviderServices.AddGameScoreAsync(teamId, eventId, request);

            }catch(Exception ex)
            {
                ex.ReportNonFatalException();
            }

            return null;
        }
    }
}
