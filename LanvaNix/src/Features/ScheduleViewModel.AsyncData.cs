/*
 * Drives a schedule screen in two modes: a paged agenda list, and a calendar made of a three-week
 * strip, a three-month grid and a three-day carousel that all read one shared cache of event
 * wrappers, eventList. Load runs LoadAsync on the thread pool. In calendar mode ChangeSelectedDate
 * rebuilds the grids, and a changed month grid queues FetchDataIfNeededAsync, which widens the
 * cached range or refetches stale months. Each carousel day also refreshes its own three-day
 * window. Writers replace eventList with a new bag rather than changing it, and every view update
 * goes through InvokeOnMainThread to the view manager.
 */
using System.Collections.Concurrent;
using AsyncAwaitBestPractices;
using LanvaNix._Common.Utils;
using LanvaNix.Common;
using LanvaNix.ExtensionMethods;
using LanvaNix.Extensions;
using LanvaNix.Features._Base;
using LanvaNix.Features.Schedules;
using LanvaNix.Features.Schedules.Model;
using LanvaNix.Resources.Strings;
using LanvaNix.Services;
using LanvaNix.Services.Analytics;
using LanvaNix.Services.Models;

namespace LanvaNix.Features;

public class ScheduleViewModel: IDisposable
{
    /// <summary>
    /// Set once the first FetchDataIfNeededAsync pass has finished. Until then, carousel days skip
    /// their own refetch and show no zero-state message. OnCalendarTypeTapped and HardResetCalendar
    /// clear it.
    /// </summary>
    protected bool hasLoadedData;
    /// <summary>
    /// Inclusive bounds of the days whose events are in eventList. The first load sets them from
    /// the whole month grid, and FetchDataIfNeededAsync then widens them one side at a time.
    /// OnEventAddedAsync only inserts events that fall inside them.
    /// </summary>
    protected DateTime startDateDataLoaded;
    protected DateTime endDateDataLoaded;
    /// <summary>
    /// Unfiltered count of cached events on the carousel day last processed. The NoGames and
    /// NoEvents zero states put it in their titles, so it must be set before they are built.
    /// </summary>
    protected int totalEventsCount;
    /// <summary>
    /// ConcurrentBag keeps no order, so readers sort what they take: day lists by Index, merges by
    /// start time. Writers never add to it; they copy it, change the copy and assign a new bag.
    /// Setting it to null makes the next month fetch treat the data as never loaded.
    /// </summary>
    protected ConcurrentBag<EventWrapper> eventList;
    // Fetches on thread-pool threads each copy eventList, merge and replace it; one at a time, so
    // none overwrites another's events.
    protected readonly SemaphoreSlim eventListGate = new SemaphoreSlim(1, 1);
    /// <summary>
    /// Origin of list-mode paging. It is set to today's midnight converted to UTC on the first page
    /// and kept for later pages, so every page shares one start.
    /// </summary>
    protected DateTime eventListStartDate;
    private IScheduleViewManager _viewManager;
    /// <summary>
    /// Marks the agenda list as stale after an edit; ResetCalendarListViewIfNeeded clears it and
    /// reloads.
    /// </summary>
    protected bool refreshCalendarListView;
    /// <summary>
    /// Twenty-one days, previous week to next week, built by GetThreeWeeksData.
    /// </summary>
    protected IList<CalendarDay> weekDays;
    /// <summary>
    /// Month grid from GetThreeMonthDataUsingIndex; its first and last dates are the range
    /// FetchDataIfNeededAsync keeps cached.
    /// </summary>
    protected IList<CalendarDay> monthDays;
    /// <summary>
    /// Previous, selected and next day; UpdateRsvpEventData expects exactly three, with the
    /// selected day in the middle.
    /// </summary>
    protected IList<CarouselDay> carouselDays;

    /// <summary>
    /// Resolved from the locator on each access rather than held in a field.
    /// </summary>
    protected CalendarService CalendarService => Locator.GetService<CalendarService>();
    protected TeamCacheService TeamCacheService => Locator.GetService<TeamCacheService>();
    protected SEPlayService SEPlayService => Locator.GetService<SEPlayService>();

    /// <summary>
    /// Makes sure the events for the month grid's dates are in eventList and fresh. The first run
    /// caches the whole grid. Later runs fetch only the days the grid adds past either loaded
    /// bound. When nothing new is needed, they refetch the whole grid if any of the three months
    /// around SelectedDate lacks a successful record younger than cacheTimeSpan. Runs on the thread
    /// pool from RefreshMonthData; exceptions are reported, never thrown.
    /// </summary>
    protected virtual async Task FetchDataIfNeededAsync()
    {
        try
        {
            #region Month Data
            var selectedMonth = new
            {
                firstDay = monthDays?.FirstOrDefault()?.Date,
                lastDay = monthDays?.LastOrDefault()?.Date,
            };
            
            var reloadData = false;
            var reloadCachedData = false;
            // Month offset (-1, 0 or +1) from the grid's middle month, used to name the record of
            // a gap fetch.
            var newDateToFetch = 0;
            if (eventList != null)
            {
                var startDateDataLoaded = this.startDateDataLoaded;
                var endDateDataLoaded = this.endDateDataLoaded;
                // Only one side is handled per call: if the grid reaches past both bounds, the
                // earlier gap is fetched now. Example: the grid now starts four weeks before the
                // loaded start. The fetch covers those 28 days, ending the day before the old
                // start, and the start bound moves back to the grid's first day.
                if (startDateDataLoaded > selectedMonth.firstDay)
                {
                    selectedMonth = new
                    {
                        firstDay = selectedMonth.firstDay,
                        lastDay = (DateTime?)startDateDataLoaded.AddDays(-1),
                    };
                    this.startDateDataLoaded = selectedMonth.firstDay.Value;
                    reloadData = true;
                    newDateToFetch = -1;
                }
                else if (selectedMonth.lastDay > endDateDataLoaded)
                {
                    selectedMonth = new
                    {
                        firstDay = (DateTime?)endDateDataLoaded.AddDays(1),
                        lastDay = selectedMonth.lastDay,
                    };
                    this.endDateDataLoaded = selectedMonth.lastDay.Value;
                    reloadData = true;
                    newDateToFetch = 1;
                }
            }
            else
            {
                // No cache yet, so the whole grid becomes the loaded range.
                this.startDateDataLoaded = selectedMonth.firstDay.Value;
                this.endDateDataLoaded = selectedMonth.lastDay.Value;
                reloadData = true;
            }
            
            // The grid is already covered, so only freshness is checked, for the previous, current
            // and next month of SelectedDate. A missing or failed record, or one older than
            // cacheTimeSpan, for any of them turns this into a full-grid refetch. That refetch
            // first drops the cached events in the range.
            if (!reloadData)
            {
                for (var i = -1; i < 2; i++)
                {
                    // Keys use the MMM-yyyy pattern with the current culture's month names, the
                    // same format used when records are stored below.
                    var key = $"{SelectedDate.Date.AddMonths(i):MMM-yyyy}";
                    
                    if (fetchDataInfos.TryGetValue(key, out var fetchData))
                    {
                        if (fetchData.Successful && !((DateTime.Now - fetchData.DataFetched) > cacheTimeSpan))
                        {
                            continue;
                        }
                        reloadCachedData = true;
                        break;
                    }

                    reloadCachedData = true;
                    break;
                }
                reloadData = reloadCachedData;
            }

            if (reloadData)
            {
                // For a gap fetch this names the month the gap lies in: the month before or after
                // the grid's middle month.
                var daysHandled = $"{MidMonthFirstDay.Date.AddMonths(newDateToFetch):MMM-yyyy}";
                // Recorded as successful, with the time taken before the fetch. The catch below
                // clears Successful so the next freshness check refetches.
                var fetchDataInfo = new WrapperFetchDataInfo
                {
                    DataFetched = DateTime.Now,
                    Successful = true,
                };
                // The service call is inside the gate too, so a carousel merge waits for the whole
                // month fetch and its merge to finish.
                await eventListGate.WaitAsync();
                try
                {
                    var eventsList = new List<Event>();

                    if (IsTeamSchedule)
                    {
                        eventsList = await CalendarService.GetListOfEventByTeam(
                            TeamId,
                            selectedMonth.firstDay.Value,
                            selectedMonth.lastDay.Value);
                    }
                    else
                    {
                        eventsList = await CalendarService.GetListOfEvents(
                            selectedMonth.firstDay.Value,
                            selectedMonth.lastDay.Value);
                    }

                    if (eventList == null)
                    {
                        eventList = new ConcurrentBag<EventWrapper>();
                    }

                    var refreshList = eventList.ToList();
                    // A full-grid refresh first removes the range's cached events so the fresh
                    // ones don't duplicate them. Gap fetches skip this because their days lie
                    // outside the old bounds.
                    if (reloadCachedData)
                    {
                        refreshList.RemoveAll(x =>
                            x.Event.StartDateTime >= selectedMonth.firstDay.Value &&
                            x.Event.StartDateTime <= selectedMonth.lastDay.Value);
                    }
                    // The split copies come at the end of the batch, so it is sorted again.
                    eventsList = (await SplitEventsByTeamsAsync(eventsList)).OrderBy(x => x.StartDateTime).ToList();
                    // The wrapper Index here is the position in the fetched batch, not the
                    // position within a day. Per-day order in GetOrFetchEventList relies on the
                    // batch being sorted.
                    refreshList.AddRange(eventsList?.Select((eventList, index) => GetEventWrapper(eventList, index)).ToList() ?? new List<EventWrapper>());
                    
                    // Video status is set on every wrapper in the merged list, cached ones
                    // included, before the list is published.
                    await Task.WhenAll(refreshList.Select(async eventItem =>
                        await SEPlayService.SetEventVideoStatusChip(
                            eventItem.EventCardViewItem, 
                            IsTeamSchedule ? CalendarViewLocation.TeamAgenda : CalendarViewLocation.AllTeamSchedule)));
                        
                    var finalList = refreshList
                        .OrderBy(x => x.Event.StartDateTime)
                        .ToList();
                    eventList = new ConcurrentBag<EventWrapper>(finalList);
                }
                catch (Exception)
                {
                    fetchDataInfo.Successful = false;
                }
                finally
                {
                    eventListGate.Release();
                }
                
                // The first load and full refreshes store the same record under all three month
                // keys around SelectedDate; a gap fetch stores only its own month.
                if (!hasLoadedData || reloadCachedData)
                {
                    for (var i = -1; i < 2; i++)
                    {
                        daysHandled = $"{SelectedDate.Date.AddMonths(i):MMM-yyyy}";
                        fetchDataInfos[daysHandled] = fetchDataInfo;
                    }
                }
                else
                {
                    fetchDataInfos[daysHandled] = fetchDataInfo;
                }
            }

            // After the first pass, the grids and carousel are rebuilt from the now-filled cache.
            // When MonthIndex is already 0 the grid's first day is unchanged, so no further fetch
            // is queued. This also runs when the fetch failed, since that failure was caught
            // above.
            if (!hasLoadedData)
            {
                RefreshSelection(forceRefresh: false);
                hasLoadedData = true;
            }
            #endregion
        }
        catch (Exception ex)
        {
            ex.ReportNonFatalException();
        }
        finally
        {
            // Switching between list and calendar is turned off in LoadAsync and turned back on
            // here, whether or not the fetch worked.
            InvokeOnMainThread(() =>
            {
                _viewManager?.EnabledOrDisabledCalendarTypeSwitching(true);
            });
        }
    }
    
    /// <summary>
    /// Fire-and-forget: the next page is fetched on the thread pool and appended by the view.
    /// </summary>
    public void LoadNextPageListView()
    {
        Task.Run(LoadNextPageListViewAsync);
    }

    protected virtual async Task LoadNextPageListViewAsync()
    {
        // A failed fetch returns an empty list, which is still handed to the view.
        var newItems = await FetchListViewDataAsync(loadNextPage: true);
        InvokeOnMainThread(() =>
        {
            _viewManager?.LoadCalendarListItems(newItems, firstPage: false);
        });
    }
    
    /// <summary>
    /// Builds one page of agenda rows. The first page resets paging and fetches past events
    /// alongside upcoming ones. It also adds a today placeholder if needed and a switch-to-calendar
    /// row on top. Later pages only advance the page number. Rows are events with a DayTitleWrapper
    /// before each new day, plus a LoadMoreWrapper when the upcoming page was full.
    /// </summary>
    protected virtual async Task<List<DayWrapper>> FetchListViewDataAsync(bool loadNextPage = false)
    {
        try
        {
            #region Events Data

            // The page number moves before the fetch, so each call asks for the page after the
            // last one requested.
            if (!loadNextPage)
            {
                calendarListCurrentPage = 1;
                eventListStartDate = DateTime.Now.Date.ToUniversalTime();
            }
            else
            {
                calendarListCurrentPage += 1;
            }

            var eventsList = new List<Event>();
            var overDueEventsList = new List<Event>();
            //Fetch data with pagination, offset
            var queryData = new
                { StartDate = eventListStartDate, EndDate = (DateTime?)null, IsPast = false, Page = calendarListCurrentPage, ItemsPerPage = calendarListItemsPerPage };
            if (IsTeamSchedule)
            {
                var upcomingEventsTask = CalendarService.GetListOfEventByTeam(TeamId, queryData.StartDate, queryData.EndDate, queryData.IsPast, queryData.Page, queryData.ItemsPerPage);
                if (!loadNextPage)
                {
                    // IsPast is negated, so this second request asks for past events starting one
                    // minute before the origin. Both requests run in parallel and are awaited
                    // together.
                    var overDueEventsTask = CalendarService.GetListOfEventByTeam(TeamId, queryData.StartDate.AddMinutes(-1), queryData.EndDate, !queryData.IsPast, queryData.Page, queryData.ItemsPerPage);
                    await Task.WhenAll(upcomingEventsTask, overDueEventsTask);
                    overDueEventsList = overDueEventsTask.Result;
                }
                // On the first page this task has already finished; on later pages it is the only
                // request.
                await Task.WhenAll(upcomingEventsTask);
                eventsList = upcomingEventsTask.Result;
            }
            else
            {
                var upcomingEventsTask = CalendarService.GetListOfEvents(queryData.StartDate, queryData.EndDate, queryData.IsPast, queryData.Page, queryData.ItemsPerPage);
                if (!loadNextPage)
                {
                    var overDueEventsTask = CalendarService.GetListOfEvents(queryData.StartDate.AddMinutes(-1), queryData.EndDate, !queryData.IsPast, queryData.Page, queryData.ItemsPerPage);
                    await Task.WhenAll(upcomingEventsTask, overDueEventsTask);
                    overDueEventsList = overDueEventsTask.Result;
                }
                await Task.WhenAll(upcomingEventsTask);
                eventsList = upcomingEventsTask.Result;    
            }
            
            
            // Past events come first, then upcoming. Both are split by team and sorted by start
            // time below, giving one time-ordered list.
            var list = new List<Event>(overDueEventsList ?? new List<Event>());
            list.AddRange(eventsList ?? new List<Event>());

            if (list?.Count > 0)
            {
                list = await SplitEventsByTeamsAsync(list);
                list = list?.OrderBy(x => x.StartDateTime).ToList();
                // Index is the position in this combined, sorted page.
                var eventWrapperlist = list?.Select((eventList, index) => GetEventWrapper(eventList, index)).ToList() ?? new List<EventWrapper>();
                
                //Pre calculate event video status before sending the list to the UI, avoiding UI animation colission
                await Task.WhenAll(eventWrapperlist.Select(async eventItem =>
                    await SEPlayService.SetEventVideoStatusChip(
                        eventItem.EventCardViewItem, 
                        IsTeamSchedule ? CalendarViewLocation.TeamAgenda : CalendarViewLocation.AllTeamSchedule)));
                
                // Widened to the base type so a ZeroStateDayWrapper can sit among the events.
                var passedDateList = new List<BaseDayWrapper>(eventWrapperlist);
                if (!loadNextPage)
                {
                    // Today is compared against each event's zone-adjusted start. With no event
                    // today, a placeholder dated now is added and the list resorted, so today
                    // still gets its own header in place.
                    var hasTodayCell = eventWrapperlist?.Any(x => x.StartDateTimeInTimeZone.Date == DateTime.Today.Date) ?? false;
                    if (!hasTodayCell)
                    {
                        passedDateList.Add(new ZeroStateDayWrapper{StartDateTimeInTimeZone = DateTime.Today});
                        passedDateList = passedDateList.OrderBy(x => x.StartDateTimeInTimeZone).ToList();
                    }
                }
                var result = AddDayHeaderItems(passedDateList);
                if (!loadNextPage)
                {
                    // Only the first page gets the row that switches to calendar mode.
                    result.Insert(0, new SwitchToScheduleWrapper
                    {
                        OnCellTappedAction = () =>
                        {
                            OnCalendarTypeTapped(CalendarViewType.Calendar);
                        }
                    });
                }
                // Only the upcoming list counts here. With 20 per page, exactly 20 upcoming events
                // adds the load-more row, while 19 ends the list. Past events on the first page
                // never affect this.
                if (eventsList?.Count == calendarListItemsPerPage)
                {
                    result.Add(new LoadMoreWrapper());
                }
                return result;
            }

            // With no events at all, the first page shows an empty-list state whose button reloads
            // the current mode from scratch; later pages return nothing.
            if (!loadNextPage)
            {
                var eventWrapper =
                    new ZeroStateEventWrapper
                    {
                        State = CreateScheduleZeroState(ScheduleZeroState.EmptyList,
                            callback: () => { OnCalendarTypeTapped(CalendarViewType, true); })
                    };
                return new List<DayWrapper>
                {
                    eventWrapper
                };
            }
            #endregion
        }
        catch (Exception ex)
        {
            // Errors give an empty page with no zero state.
            ex.ReportNonFatalException();
        }

        return new List<DayWrapper>();
    }

    /// <summary>
    /// Replaces every event that has more than one principal of type "team" with one copy per
    /// qualifying team principal, working on the given list in place. Originals are removed by
    /// matching the Ids of the copies, so an event for which no principal qualifies yields no copy
    /// and stays. Example: an event for teams A and B, both cached, becomes two copies in the
    /// all-teams schedule but only A's copy on team A's schedule.
    /// </summary>
    protected virtual async Task<List<Event>> SplitEventsByTeamsAsync(List<Event> events)
    {
        if (events == null)
        {
            return new List<Event>();
        }
        
        var eventsWithMultipleTeams = events
            ?.Where(e => e.Principals?.Count(p => string.Equals(p.Type, "team")) > 1)
            ?.ToList() 
            ?? new List<Event>();
            
        // Nothing to split: the input list comes back unchanged and the cached team list is never
        // loaded.
        if (eventsWithMultipleTeams.Count == 0)
        {
            return events;
        }
            
        // Needed only in the all-teams schedule, where a team must be in this cache to get its own
        // copy.
        var cachedTeams = await TeamCacheService.GetAllTeamsAsync();
        var cachedTeamIds = cachedTeams?.Select(x => x.Key).ToList() ?? new List<string>();
            
        // Create duplicated events for teams
        var duplicatedEvents = eventsWithMultipleTeams
            ?.SelectMany(e => GetDuplicatedEventsForTeams(e, cachedTeamIds))
            .ToList() ?? new List<Event>();
            
        var idsToRemove = new HashSet<string>(duplicatedEvents.Select(e => e.Id));
            
        // Remove original events with multiple teams
        events.RemoveAll(e => idsToRemove.Contains(e.Id));
            
        // Add processed events
        events.AddRange(duplicatedEvents);
            
        return events;
    }

    private IEnumerable<Event> GetDuplicatedEventsForTeams(Event @event, List<string> cachedTeamIds)
    {
        return GetValidTeamPrincipals(@event.Principals, cachedTeamIds)
            .Select(principal => @event.CreateEventForPrincipal(principal));
    }

    private IEnumerable<Principal> GetValidTeamPrincipals(IEnumerable<Principal> principals, List<string> cachedTeamIds)
    {
        return principals?
            .Where(p => IsValidTeamPrincipal(p, cachedTeamIds)) 
            ?? Array.Empty<Principal>();
    }

    /// <summary>
    /// A principal qualifies when it has a Team and its Type is "team" in any letter case. In the
    /// all-teams schedule its team must also be cached; on a team schedule it must be the viewed
    /// team.
    /// </summary>
    private bool IsValidTeamPrincipal(Principal principal, List<string> cachedTeamIds)
    {
        if (principal?.Team == null) 
        {
            return false;
        }
            
        if (!principal.Type.EqualsIgnoreCase("team"))
        {
            return false;
        }

        if (!IsTeamSchedule)
        {
            return cachedTeamIds?.Contains(principal.Team.Id) ?? false;
        }
            
        return principal.Team.Id == TeamId;
    }

    /// <summary>
    /// Adds a DayTitleWrapper before the first item of each day, judged by StartDateTimeInTimeZone.
    /// The input must already be sorted by that time, or a day would get more than one header. Null
    /// or empty input gives an empty list.
    /// </summary>
    protected virtual List<DayWrapper> AddDayHeaderItems(List<BaseDayWrapper> list)
    {
        var result = new List<DayWrapper>();
        if (list == null || !list.Any())
        {
            return result;
        }

        foreach (var item in list)
        {
            if (IsStartingNewDate(result, item) || result.Count == 0)
            {
                result.Add(new DayTitleWrapper
                {
                    Date = item.StartDateTimeInTimeZone
                });
            }
            result.Add(item);
        }

        return result;
    }
    
    /// <summary>
    /// A new day starts when the last base-typed item in the result falls on another date; an empty
    /// result always starts one.
    /// </summary>
    protected virtual bool IsStartingNewDate(List<DayWrapper> result, BaseDayWrapper item)
    {
        if (!result.Any())
        {
            return true;
        }

        var lastItem = result
            .OfType<BaseDayWrapper>()
            .LastOrDefault();

        if (lastItem == null)
        {
            return false;
        }
        
        return lastItem.StartDateTimeInTimeZone.Date != item.StartDateTimeInTimeZone.Date;
    }
    
    /// <summary>
    /// Builds the UI wrapper for one event. Its start goes through DateTimeInTimeZone with the
    /// event's LocalTimezone, or stays at DateTime.MinValue when there is no start, which keeps it
    /// out of FindAdjacentEventDate. LastUpdate is stamped now; GetOrFetchEventListAsync compares
    /// it with cacheTimeSpan to decide on a refetch.
    /// </summary>
    protected virtual EventWrapper GetEventWrapper(Event eventItem, int index)
    {
        var eventWrapper = new EventWrapper(eventItem, OnRsvpTapped, OnItemEventTapped)
        {
            EventTime = eventItem.EventTimeFormatted(),
            LastUpdate = DateTime.Now,
            Index = index,
            StartDateTimeInTimeZone = eventItem?.StartDateTime?.DateTimeInTimeZone(eventItem.LocalTimezone) ?? default,
        };
        eventWrapper.EventCardViewItem = eventItem.GetEventCardViewItem();
        // Callers receive the wrapper that Initialize returns.
        return eventWrapper.Initialize();
    }
    
    protected virtual void OnItemEventTapped(Event eventItem)
    {
        Navigation.NavigateTo(
            Common.Routes.GetInstance().EventDetailsRoute,
            EventDetailsQueryProperty.Create(eventItem, teamSchedule: !IsTeamSchedule)
        );
    }

    /// <summary>
    /// UpdateRsvpEventData is passed as the callback that applies the RSVP change to what is on
    /// screen.
    /// </summary>
    protected virtual void OnRsvpTapped(Event eventItem)
    {
        PagerManager?.ViewModel?.OnRsvpTapped(eventItem, UpdateRsvpEventData);
    }

    /// <summary>
    /// Applies a changed RSVP without refetching. In calendar mode only the selected (middle)
    /// carousel day is searched. The first event there with the attendee's event Id that lists the
    /// attendee's principal gets the new attendee at the front in place of the old one. The new
    /// attendee keeps the old entry's Name and IsMyPersona, and only that row is redrawn. In list
    /// mode the view manager does the update. Null arguments, or a carousel without exactly three
    /// days, do nothing.
    /// </summary>
    protected virtual void UpdateRsvpEventData(EventAttendee attendee, EventAttendee oldAttendee)
    {
        try
        {
            if (attendee == null || oldAttendee == null)
            {
                return;
            }
            
            if (IsCalendarView)
            {
                if (carouselDays?.Count != 3)
                {
                    return;
                }
                var model = carouselDays[1];      
                if (model != null)
                {
                    for (var i = 0; i < (model.Events?.Count ?? 0); i++)
                    {
                        var x = model.Events[i];
                        if (x?.Event?.Id == attendee?.EventId && (x?.Event?.EventAttendees?.Any(a => 
                                object.Equals(a.PrincipalId, attendee?.PrincipalId)) ?? false))
                        {
                            attendee.Name = oldAttendee.Name;
                            attendee.IsMyPersona = oldAttendee.IsMyPersona;
                            if (x.Event?.EventAttendees != null)
                            {
                                x.Event.EventAttendees.Remove(oldAttendee);
                                x.Event.EventAttendees.Insert(0, attendee);
                            }
                            x.Initialize();
                            model.RefreshItemInPositionAction?.Invoke(i);
                            break;
                        }
                    }
                }
            }
            else
            {
                _viewManager.UpdateCalendarListItemAfterUpdateRsvp(attendee, oldAttendee);
            }
        }
        catch (Exception ex)
        {
            ex.ReportNonFatalException();
        }
    }

    /// <summary>
    /// Counts cached events whose zone-adjusted start falls on the given day, ignoring the filter.
    /// The day runs from midnight to one tick before the next, so a date of 10:30 still covers the
    /// whole day.
    /// </summary>
    protected virtual int GetTotalNumberOfEvents(DateTime date)
    {
        var startDateTime = date.Date;
        var endDateTime = startDateTime.AddDays(1).AddTicks(-1);
        return eventList?
            .Where(x => x.StartDateTimeInTimeZone >= startDateTime 
                        && x.StartDateTimeInTimeZone <= endDateTime)
            .ToList()?
            .Count ?? 0;
    }

    /// <summary>
    /// Events of one day that pass the active filter, in Index order. Within one fetched batch
    /// Index follows start time; OnEventAddedAsync and OnEventUpdatedAsync renumber the affected
    /// day from 0.
    /// </summary>
    protected virtual List<EventWrapper> GetOrFetchEventList(DateTime date)
    {
        var startDateTime = date.Date;
        var endDateTime = startDateTime.AddDays(1).AddTicks(-1);
        
        return eventList?
            .Where(x => IsEventMatchingCriteria(x, startDateTime, endDateTime))
            .OrderBy(x => x.Index)
            .ToList()
            ?? new List<EventWrapper>();
    }
    
    /// <summary>
    /// Both range ends are inclusive and use the zone-adjusted start. With a filter set, the
    /// event's type must equal the filter's event type.
    /// </summary>
    protected virtual bool IsEventMatchingCriteria(EventWrapper eventToCheck, DateTime rangeStart, DateTime rangeEnd)
    {
        if (eventToCheck.StartDateTimeInTimeZone < rangeStart || eventToCheck.StartDateTimeInTimeZone > rangeEnd)
        {
            return false;
        }
        if (!IsFiltering)
        {
            return true;

        }
        return Filter.ConvertToEventType() == eventToCheck.Event.GetEventType();
    }
    
    /// <summary>
    /// Matches the CarouselDay.UpdateEvents delegate; the work runs on the thread pool.
    /// </summary>
    protected virtual void GetOrFetchEventList(CarouselDay carouselDay, Action<List<DayWrapper>> callback, CancellationToken token, bool firstTime)
    {
        Task.Run(() => GetOrFetchEventListAsync(carouselDay, callback, token, firstTime));
    }
    
    /// <summary>
    /// Refreshes one carousel day. It shows the loading state first. After the first month load, it
    /// refetches the three-day window around the day when its cached events are missing or older
    /// than cacheTimeSpan, and merges them into eventList. It then sends the day's filtered events,
    /// or a zero state, through callback on the main thread. Cancellation is checked once, after
    /// the fetch, so a cancelled call still updates the cache but sends no result.
    /// </summary>
    protected virtual async Task GetOrFetchEventListAsync(CarouselDay carouselDay, Action<List<DayWrapper>> callback, CancellationToken token, bool firstTime)
    {
        try
        {
            SetZeroState(carouselDay, ScheduleZeroState.Loading, callback);
            // The window runs from midnight of the day before to the last tick of the day after.
            // Example: a day at 15:00 gives three full days centred on it.
            var startDateTime = carouselDay.Date.Date.AddDays(-1);
            var endDateTime = carouselDay.Date.Date.AddDays(2).AddTicks(-1);

            // Freshness is judged from one cached event in the window, whichever the bag yields
            // first, matched by raw StartDateTime rather than the zone-adjusted start.
            var eventWithUpdatedLastUpdate = eventList
                ?.FirstOrDefault(x => x.Event?.StartDateTime >= startDateTime && x.Event?.StartDateTime <= endDateTime);
            
            var callAPI = false;
            
            if (eventWithUpdatedLastUpdate != null)
            {
                if ((DateTime.Now - eventWithUpdatedLastUpdate.LastUpdate) > cacheTimeSpan)
                {
                    callAPI = true;
                }
            }
            else
            {
                callAPI = true;
            }

            // Until the first month load finishes, FetchDataIfNeededAsync does the fetching and
            // this call only reads the cache.
            if (callAPI && hasLoadedData)
            {
                var eventsList = new List<Event>();

                if (IsTeamSchedule)
                {
                    eventsList = await CalendarService.GetListOfEventByTeam(TeamId, startDateTime, endDateTime);
                }
                else
                {
                    eventsList = await CalendarService.GetListOfEvents(
                        startDateTime,
                        endDateTime);
                }

                // The split copies come at the end of the batch, so it is sorted again.
                eventsList = (await SplitEventsByTeamsAsync(eventsList)).OrderBy(x => x.StartDateTime).ToList();
                
                // Index here is the position in the three-day batch.
                var refreshList = eventsList?.Select((eventList, index) => GetEventWrapper(eventList, index)).ToList() ?? new List<EventWrapper>();
                
                await Task.WhenAll(refreshList.Select(async eventItem =>
                    await SEPlayService.SetEventVideoStatusChip(
                        eventItem.EventCardViewItem, 
                        IsTeamSchedule ? CalendarViewLocation.TeamAgenda : CalendarViewLocation.AllTeamSchedule)));
                            
                await eventListGate.WaitAsync();
                try
                {
                    // The window's cached events are replaced by the fresh ones under the gate, so
                    // a concurrent month merge cannot drop them.
                    var updatedList = eventList?.ToList() ?? new List<EventWrapper>();
                    updatedList.RemoveAll(x =>
                        x.Event?.StartDateTime >= startDateTime &&
                        x.Event?.StartDateTime <= endDateTime);
                    updatedList.AddRange(refreshList);
                    
                    var finalList = updatedList
                        .OrderBy(x => x.Event.StartDateTime)
                        .ToList();
                    eventList = new ConcurrentBag<EventWrapper>(finalList);
                }
                finally
                {
                    eventListGate.Release();
                }
            }
            
            if (token.IsCancellationRequested)
            {
                return;
            }
            
            totalEventsCount = GetTotalNumberOfEvents(carouselDay.Date.Date);
            var list = GetOrFetchEventList(carouselDay.Date.Date);
            if (list?.Count > 0)
            {
                MainThread.BeginInvokeOnMainThread(() =>
                {
                    callback?.Invoke(list.OfType<DayWrapper>().ToList());
                });
            }
            else if (hasLoadedData)
            {
                // An empty day with more cached events than shown means the filter hides them. The
                // offered action clears the filter, forces a rebuild and reruns this method.
                if (list.Count < totalEventsCount)
                {
                    Action action = async () =>
                    {
                        Filter = CalendarFilterType.Default;
                        ChangeSelectedDate(SelectedDate, forceRefresh: true);
                        await GetOrFetchEventListAsync(carouselDay, callback, token, firstTime);
                    };
                    var state = ScheduleZeroState.NoGames;
                    if (Filter == CalendarFilterType.Events)
                    {
                        state = ScheduleZeroState.NoEvents;
                    }
                    SetZeroState(carouselDay, state, callback, action);
                }
                else
                {
                    // A truly empty day: offer moving to the next day with events if there is one,
                    // otherwise just a refresh.
                    Action action = async () => { await GetOrFetchEventListAsync(carouselDay, callback, token, firstTime); };
                    // Searched from SelectedDate, not from the carousel day being filled.
                    var newDate = FindAdjacentEventDate(SelectedDate, true);
                    var totalEventsNextDay = GetTotalNumberOfEvents(newDate);
                    if (totalEventsNextDay > 0)
                    {   
                        Action secondaryAction = () => { MoveDay(ScrollDirection.Forward, true); };
                        // SetZeroState's argument order puts the forward move in the primary
                        // button slot and the reload in the secondary one.
                        SetZeroState(carouselDay, ScheduleZeroState.NoGamesEventsOrFutureEvents, callback, secondaryAction, action);     
                    }
                    else
                    {
                        SetZeroState(carouselDay, ScheduleZeroState.NoGamesOrEvents, callback, action);
                    }
                }
            }
        }
        catch (Exception ex)
        {
            ex.ReportNonFatalException();
        }
        finally
        {
            InvokeOnMainThread(() =>
            {
                _viewManager?.EnabledOrDisabledCalendarTypeSwitching(true);
            });
        }
    }
    
    /// <summary>
    /// Marker dots per day are capped at 3; for example, 5 filtered events still show 3.
    /// </summary>
    protected virtual int GetEventCountByDay(DateTime day)
    {
        var validMarkerValue = GetOrFetchEventList(day)?.Count ?? 0;
        return validMarkerValue > 3 ? 3 : validMarkerValue;
    }
    
    /// <summary>
    /// Builds the rows for a carousel day and sends them on the main thread. A day that already has
    /// events keeps them instead of the zero state, so a loading state never hides shown events. A
    /// null day gets the Error state. callback is invoked directly and must not be null.
    /// </summary>
    protected virtual void SetZeroState(CarouselDay carouselDay, ScheduleZeroState zeroState, Action<List<DayWrapper>> callback, Action refreshAction = null, Action secondaryAction = null)
    {
        var newList = new List<DayWrapper>();
        
        if (carouselDay != null)
        {
            if (carouselDay?.Events?.Count > 0)
            {
                newList.AddRange(carouselDay.Events);
            }
            else
            {
                newList.Add(new ZeroStateEventWrapper
                {
                    State = CreateScheduleZeroState(zeroState, carouselDay.Date, refreshAction, secondaryAction)
                });
            }
        }
        else
        {
            newList.Add(new ZeroStateEventWrapper
            {
                State = CreateScheduleZeroState(ScheduleZeroState.Error, null, refreshAction, secondaryAction)
            });
        }
        
        InvokeOnMainThread(() =>
        {
            callback.Invoke(newList);
        });
    }
    
    /// <summary>
    /// Maps a zero state to its texts and buttons. Only NoGamesEventsOrFutureEvents has a secondary
    /// button. Error and any state not listed fall to the default error texts, and the "nothing
    /// today" subtitle uses now when date is null.
    /// </summary>
    protected virtual ZeroStateSchedule CreateScheduleZeroState(ScheduleZeroState state, DateTime? date = null, Action callback = null, Action secondaryCallback = null)
    {
        switch (state)
        {
            // Loading has no button text but still carries callback.
            case ScheduleZeroState.Loading:
            {
                return new ZeroStateSchedule(state,
                    Title: ScheduleStringUtil.LoadingTitleText,
                    Subtitle: ScheduleStringUtil.LoadingDetailsText,
                    ButtonText: string.Empty,
                    ButtonAction: callback
                );
            }
            case ScheduleZeroState.NoGamesEventsOrFutureEvents:
            {
                return new ZeroStateSchedule(state,
                    Title: ScheduleStringUtil.NothingTodayTitleText,
                    Subtitle: ScheduleStringUtil.GetNothingTodayDetailsFormattedText(date ?? DateTime.Now),
                    ButtonText: AppRes.NextGameOrEvent,
                    ButtonAction: callback,
                    SecondaryButtonText: ScheduleStringUtil.RefreshText,
                    SecondaryButtonAction: secondaryCallback
                );
            }
            case ScheduleZeroState.NoGamesOrEvents:
            {
                return new ZeroStateSchedule(state,
                    Title: ScheduleStringUtil.NothingTodayTitleText,
                    Subtitle: ScheduleStringUtil.GetNothingTodayDetailsFormattedText(date ?? DateTime.Now),
                    ButtonText: ScheduleStringUtil.RefreshText,
                    ButtonAction: callback
                );
            }
            case ScheduleZeroState.EmptyList:
            {
                return new ZeroStateSchedule(state,
                    Title: ScheduleStringUtil.NothingScheduledTitleText,
                    Subtitle: ScheduleStringUtil.NothingScheduledDetailsText,
                    ButtonText: ScheduleStringUtil.RefreshText,
                    ButtonAction: callback
                );
            }
            // The NoGames and NoEvents titles read totalEventsCount at build time.
            case ScheduleZeroState.NoGames:
            {
                return new ZeroStateSchedule(state,
                    Title: ScheduleStringUtil.GetNoGamesTodayFormattedText(totalEventsCount),
                    Subtitle: ScheduleStringUtil.ClearFiltersText,
                    ButtonText: AppRes.ClearFilters,
                    ButtonAction: callback
                );
            }
            case ScheduleZeroState.NoEvents:
            {
                return new ZeroStateSchedule(state,
                    Title: ScheduleStringUtil.GetNoEventsTodayFormattedText(totalEventsCount),
                    Subtitle: ScheduleStringUtil.ClearFiltersText,
                    ButtonText: AppRes.ClearFilters,
                    ButtonAction: callback
                );
            }
            case ScheduleZeroState.NoInternetError:
            {
                return new ZeroStateSchedule(state,
                    Title: ScheduleStringUtil.InternetErrorTitleText,
                    Subtitle: ScheduleStringUtil.InternetErrorDetailsText,
                    ButtonText: ScheduleStringUtil.RefreshText,
                    ButtonAction: callback
                );
            }
            default:
            {
                return new ZeroStateSchedule(state,
                    Title: ScheduleStringUtil.ErrorTitleText,
                    Subtitle: ScheduleStringUtil.ErrorDetailsText,
                    ButtonText: ScheduleStringUtil.RefreshText,
                    ButtonAction: callback
                );
            }
        }
    }
    
    /// <summary>
    /// Starts the filter sheet without waiting for it.
    /// </summary>
    public virtual void OnFilterTapped()
    {
        ShowOptionsAlertAsync().SafeFireAndForget();
    }

    /// <summary>
    /// Switches between list and calendar, or with forceRefresh reloads the current mode. It resets
    /// the selected date to now and clears the filter, grids, carousel, cache and hasLoadedData. It
    /// then re-initialises the view and calls Load. fetchDataInfos and the loaded bounds stay, but
    /// the null eventList makes the next month fetch start over.
    /// </summary>
    public virtual void OnCalendarTypeTapped(CalendarViewType calendarType, bool forceRefresh = false)
    {
        if (calendarType == CalendarViewType && !forceRefresh)
        {
            return;
        }
        CalendarViewType = calendarType;
        Analytics.Instance?.Log(new ScreenViewEvent(IsCalendarView ? "CalendarView:Day-by-day" : "CalenadrView:Agenda"));
        _viewManager?.RefreshCalendarTypeSelected();
        SelectedDate = DateTime.Now;
        Filter = CalendarFilterType.Default;
        
        weekDays = null;
        monthDays = null;
        
        carouselDays = null;
        MonthIndex = 0;
        hasLoadedData = false;
        eventList = null;

        // Not awaited; Load is called right after queuing it.
        MainThread.InvokeOnMainThreadAsync(() =>
        {
            _viewManager?.InitiliazeCalendarView(true);
        });
        
        Load();
    }

    /// <summary>
    /// async void: callers cannot await it or catch its exceptions.
    /// </summary>
    public async void OnAllTeamCalSubscriptionTapped()
    {
        await PagerManager?.ViewModel?.CalendarSubscription();
    }
    
    /// <summary>
    /// Acts only on a change. In calendar mode the forced ChangeSelectedDate rebuilds the grids and
    /// carousel with the new filter; in list mode it only relabels the header.
    /// </summary>
    public virtual void FilterBy(CalendarFilterType type)
    {
        if (Filter != type)
        {
            Filter = type;
            ChangeSelectedDate(SelectedDate, forceRefresh: true);
        }
    }
    
    /// <summary>
    /// Offers All, Games and Events, with the active one check-marked. A tap on the marked entry no
    /// longer matches its key because of the prefix, so it is ignored; nothing changes, since that
    /// filter is already active. Any other result that is not a key is ignored too.
    /// </summary>
    public virtual async Task ShowOptionsAlertAsync()
    {
        var buttonMapping = new Dictionary<string, CalendarFilterType>
        {
            {AppRes.FilterByAll, CalendarFilterType.Default},
            {AppRes.FilterByGames, CalendarFilterType.Games },
            {AppRes.FilterByEvents, CalendarFilterType.Events},
        };
        
        var buttonArray = buttonMapping.Select(FormatFilterNameBySelection).ToArray();
        
        var option = await Alerts.DisplayActionSheetAsync(AppRes.FilterBy, AppRes.Cancel, null, buttonArray);

        if (option != null && buttonMapping.TryGetValue(option, out var type))
        {
            FilterBy(type);
        }
    }
    
    protected virtual string FormatFilterNameBySelection(KeyValuePair<string, CalendarFilterType> button)
    {
        return Filter == button.Value ? $"✓ {button.Key}" : button.Key;
    }

    /// <summary>
    /// Only flags the list; the reload happens in ResetCalendarListViewIfNeeded.
    /// </summary>
    protected virtual void ResetCalendarListView()
    {
        refreshCalendarListView = true;
    }
    
    /// <summary>
    /// In calendar mode, replaces the cached copies of the updated event and renumbers its day; in
    /// list mode, flags the list for reload. An event with no cached copy is not added.
    /// </summary>
    public virtual async Task OnEventUpdatedAsync(Event value)
    {
        if (value == null)
        {
            return;
        }
        try
        {
            if (IsCalendarView)
            {
                // The day is taken from the raw StartDateTime and ends at 23:59, one minute before
                // midnight.
                var startDate = value.StartDateTime.Value.Date;
                var endDate = startDate.AddDays(1).AddMinutes(-1);

                var auxEventList = eventList?.ToList() ?? new List<EventWrapper>();
                // The cached copy is taken wherever it is, so an event moved to another day leaves
                // its old day and is replaced on its new one.
                var dayEventList = auxEventList?
                                       .Where(x => x.Event?.StartDateTime >= startDate &&
                                                   x.Event?.StartDateTime <= endDate ||
                                                   x.Event?.Id == value.Id)?.ToList()
                                   ?? new List<EventWrapper>();
                
                // The day's wrappers and the event's wrappers are taken out of the rest and put
                // back after replacement.
                auxEventList = auxEventList.Except(dayEventList).ToList();
                
                // The event is only replaced if it is already cached. An event of several teams is
                // cached once per team (SplitEventsByTeamsAsync), all with its id, so each copy is
                // replaced by the updated event for its own team.
                for (var i = 0; i < dayEventList.Count; i++)
                {
                    if (dayEventList[i].Event.Id == value.Id)
                    {
                        // A per-team copy with one team, whose update now lists several teams, is
                        // rebuilt for that copy's team. Otherwise the update is used unchanged.
                        var copyTeams = dayEventList[i].Event.Principals?.Where(p => string.Equals(p?.Type, "team")).ToList();
                        var eventWrapper = GetEventWrapper(copyTeams?.Count == 1 && value.Principals?.Count(p => string.Equals(p?.Type, "team")) > 1
                            ? value.CreateEventForPrincipal(copyTeams[0]) : value, 0);
                        await SEPlayService.SetEventVideoStatusChip(
                            eventWrapper.EventCardViewItem, 
                            IsTeamSchedule ? CalendarViewLocation.TeamAgenda : CalendarViewLocation.AllTeamSchedule);
                        dayEventList[i] = eventWrapper;
                    }
                }
                
                // Renumbering the day after sorting keeps Index in time order, which
                // GetOrFetchEventList sorts by.
                dayEventList = dayEventList.OrderBy(x => x.Event.StartDateTime).ToList();
                
                for (var i = 0; i < dayEventList.Count; i++)
                {
                    dayEventList[i].Index = i;
                }
                
                auxEventList.AddRange(dayEventList);
                var finalList = auxEventList.OrderBy(x => x.Event.StartDateTime).ToList();
                eventList = new ConcurrentBag<EventWrapper>(finalList);

                // Only the carousel is rebuilt; week and month markers stay as they were.
                RefreshCarouselData();
            }
            else
            {
                ResetCalendarListView();
            }
        }
        catch (Exception ex)
        {
            ex.ReportNonFatalException();
        }
    }
    
    /// <summary>
    /// In calendar mode, drops the event from the cache and rebuilds the week, month and carousel;
    /// in list mode, flags the list. An empty or null cache is left alone.
    /// </summary>
    public virtual void OnEventRemoved(Event value)
    {
        if (value == null)
        {
            return;
        }
        try
        {
            if (IsCalendarView)
            {
                var auxEventList = eventList?.ToList();
                
                if (auxEventList?.Count > 0)
                {
                    try
                    {
                        // Every copy goes: an event of several teams is cached once per team, all
                        // with its id.
                        auxEventList.RemoveAll(x => x.Event?.Id == value.Id);
                        eventList = new ConcurrentBag<EventWrapper>(auxEventList);
                        RefreshWeekData(false);
                    }
                    catch (Exception ex)
                    {
                        ex.ReportNonFatalException();   
                    }
                }
            }
            else
            {
                ResetCalendarListView();
            }
        }
        catch (Exception ex)
        {
            ex.ReportNonFatalException();
        }
    }
    
    /// <summary>
    /// Calendar mode inserts the new event only if its start lies within the loaded bounds; others
    /// are not added here. The event is wrapped as is, without team splitting, and its day is
    /// renumbered. List mode reloads at once through OnCalendarTypeTapped.
    /// </summary>
    public virtual async Task OnEventAddedAsync(Event newEvent)
    {
        if (newEvent == null)
        {
            return;
        }
        try
        {
            if (IsCalendarView)
            {
                if (newEvent.StartDateTime >= startDateDataLoaded && newEvent.StartDateTime <= endDateDataLoaded)
                {
                    var startDate = newEvent.StartDateTime.Value.Date;
                    var endDate = startDate.AddDays(1).AddMinutes(-1);

                    var auxEventList = eventList?.ToList() ?? new List<EventWrapper>();
                    var dayEventList = auxEventList?
                                           .Where(x => x.Event?.StartDateTime >= startDate &&
                                                       x.Event?.StartDateTime <= endDate)?.ToList()
                                       ?? new List<EventWrapper>();

                    auxEventList = auxEventList.Except(dayEventList).ToList();
                
                    var eventWrapper = GetEventWrapper(newEvent, 0);
                    await SEPlayService.SetEventVideoStatusChip(
                        eventWrapper.EventCardViewItem, 
                        IsTeamSchedule ? CalendarViewLocation.TeamAgenda : CalendarViewLocation.AllTeamSchedule);
                    dayEventList.Add(eventWrapper);
                
                    dayEventList = dayEventList.OrderBy(x => x.Event.StartDateTime).ToList();
                
                    for (var i = 0; i < dayEventList.Count; i++)
                    {
                        dayEventList[i].Index = i;
                    }
                
                    auxEventList.AddRange(dayEventList);
                    var finalList = auxEventList.OrderBy(x => x.Event.StartDateTime).ToList();
                    eventList = new ConcurrentBag<EventWrapper>(finalList);

                    RefreshWeekData(false);
                }
            }
            else
            {
                OnCalendarTypeTapped(CalendarViewType, true);
            }
        }
        catch (Exception ex)
        {
            ex.ReportNonFatalException();
        }
    }
    
    /// <summary>
    /// A series change affects many dates, so the whole schedule is marked stale rather than
    /// patched.
    /// </summary>
    public virtual void OnEventSerieAdded(SerieEvent value)
    {
        if (value == null)
        {
            return;
        }
        ResetScheduleData();
    }

    public virtual void OnEventSerieUpdated(SerieEvent value)
    {
        if (value == null)
        {
            return;
        }
        ResetScheduleData();
    }
    
    /// <summary>
    /// In calendar mode, backdates each cached wrapper's LastUpdate by 30 days, far past
    /// cacheTimeSpan, so the next refresh of any carousel day refetches its window. It then
    /// rebuilds with a forced refresh; month fetch records are untouched. In list mode, flags the
    /// list.
    /// </summary>
    public virtual void ResetScheduleData()
    {
        try
        {
            if (IsCalendarView)
            {
                var auxEventList = eventList?.ToList();
                
                if (auxEventList != null)
                {
                    foreach (var item in auxEventList)
                    {
                        item.LastUpdate = DateTime.Now.AddDays(-30);
                    }
                    eventList = new ConcurrentBag<EventWrapper>(auxEventList);
                }

                RefreshWeekData(true);   
            }
            else
            {
                ResetCalendarListView();   
            }
        }
        catch (Exception ex)
        {
            ex.ReportNonFatalException();
        }
    }

    protected IPageViewManager PagerManager => _viewManager?.PageViewManager;

    /// <summary>
    /// A team screen is one whose pager view model has a Team. Otherwise this is the all-teams
    /// schedule, which changes the service call used and which team copies are kept.
    /// </summary>
    public bool IsTeamSchedule => PagerManager?.ViewModel?.Team != null;

    protected string TeamId => PagerManager?.ViewModel?.Team?.Id;

    /// <summary>
    /// May carry a time of day, since it is set from DateTime.Now; day checks go through AreSameDay
    /// and IsSelected, which ignore it.
    /// </summary>
    public DateTime SelectedDate { get; protected set; }

    public CalendarFilterType Filter { get; protected set; }

    public virtual bool SwipeAndSkipBehaviorEnabled => PreferencesExtensions.SwipeAndSkipBehaviorEnabled;

    public string CalendarLabelText { get; protected set; }

    /// <summary>
    /// Month offset of the month grid from SelectedDate's month. MoveMonth changes only this, and
    /// RefreshSelection puts it back to 0.
    /// </summary>
    public int MonthIndex { get; protected set; }

    /// <summary>
    /// Sunday of the middle week: the first Sunday whose week type is Current. Its Index is 7 in
    /// the 21-day list.
    /// </summary>
    public virtual CalendarDay MidWeekFirstDay =>
        weekDays?.FirstOrDefault(x => x.DayType == DayType.Current && x.Date.DayOfWeek == DayOfWeek.Sunday);

    /// <summary>
    /// First day of the grid's middle month.
    /// </summary>
    public virtual CalendarDay MidMonthFirstDay =>
        monthDays?.FirstOrDefault(x => x.DayType == DayType.Current && x.Date.Day == 1);

    public virtual int MiddleWeekRowIndex => MidWeekFirstDay?.Index ?? 0;

    public virtual int MiddleMonthRowIndex => MidMonthFirstDay?.Row ?? 0;

    public virtual bool IsSelectedDateToday => AreSameDay(SelectedDate, DateTime.Now);

    public virtual bool IsFiltering => Filter != CalendarFilterType.Default;

    public virtual bool IsListView => CalendarViewType == CalendarViewType.List;

    public virtual bool IsCalendarView => CalendarViewType == CalendarViewType.Calendar;

    /// <summary>
    /// Shared freshness limit for month fetch records and for each wrapper's LastUpdate.
    /// </summary>
    protected TimeSpan cacheTimeSpan = TimeSpan.FromMinutes(1);
    protected int calendarListCurrentPage = 1;
    /// <summary>
    /// Page size; also the count that makes FetchListViewDataAsync add the load-more row.
    /// </summary>
    protected int calendarListItemsPerPage = 20;
    /// <summary>
    /// Fetch results per month, keyed by the MMM-yyyy text; read and written from thread-pool
    /// tasks.
    /// </summary>
    protected ConcurrentDictionary<string, WrapperFetchDataInfo> fetchDataInfos = new ConcurrentDictionary<string, WrapperFetchDataInfo>();

    public CalendarViewType CalendarViewType { get; protected set; } = CalendarViewType.List;

    public ScheduleViewModel(IScheduleViewManager viewManager)
    {
        _viewManager = viewManager;
    }

    /// <summary>
    /// Fire-and-forget start of LoadAsync on the thread pool.
    /// </summary>
    public virtual void Load()
    {
        Task.Run(LoadAsync);
    }

    /// <summary>
    /// Registers this view model with the pager, shows busy, turns off mode switching and resets
    /// the calendar to today. Errors go to OnLoadingError and LogError and are not rethrown, so the
    /// toolbar update and busy clear run either way. Any month fetch this queues runs through an
    /// unawaited Task.Run, so busy ends before its events arrive.
    /// </summary>
    public virtual async Task LoadAsync()
    {
        IsBusy(true);
        if (PagerManager != null)
        {
            PagerManager.CalendarViewModel = this;
        }
        try
        {
            InvokeOnMainThread(() =>
            {
                _viewManager?.EnabledOrDisabledCalendarTypeSwitching(false);
            });
            await ResetCalendar();
            InvokeOnMainThread(() =>
            {
                _viewManager?.RefreshSelectedDayLabel($"{DateTime.Now.Day}");
            });
        }
        catch (Exception ex)
        {
            OnLoadingError(ex);
            LogError(ex);
        }
        InvokeOnMainThread(() =>
        {
            _viewManager?.UpdateToolbarView();
        });
        IsBusy(false);
    }

    /// <summary>
    /// Goes back to the selected date's month and rebuilds the week, month and carousel.
    /// </summary>
    public virtual void RefreshSelection(bool forceRefresh)
    {
        MonthIndex = 0;
        RefreshWeekData(forceRefresh);
    }

    public virtual void RefreshMonthSelection()
    {
        MonthIndex = 0;
        RefreshMonthData(true);
    }

    /// <summary>
    /// Order: week strip, then month grid (which may queue a fetch), then carousel. All three are
    /// built from the cache as it is now. Newer data arrives through the rebuild at the end of the
    /// first fetch or through later refreshes.
    /// </summary>
    protected virtual void RefreshWeekData(bool forceRefresh)
    {
        weekDays = GetThreeWeeksData();
        InvokeOnMainThread(() =>
        {
            _viewManager?.ReloadWeekCalendar(weekDays, MiddleWeekRowIndex, forceRefresh);
        });
        RefreshMonthData(forceRefresh);
        RefreshCarouselData();
    }

    /// <summary>
    /// A fetch is queued only when the grid's first day changes. That is always true on the first
    /// build, since a null monthDays compares as different, and on a move to another month;
    /// rebuilding the same month never fetches.
    /// </summary>
    protected virtual void RefreshMonthData(bool forceRefresh)
    {
        var newMonthDays = GetThreeMonthDataUsingIndex(MonthIndex);
        var monthChanged = !AreSameDay(newMonthDays?.FirstOrDefault(), monthDays?.FirstOrDefault());
        monthDays = newMonthDays;
        InvokeOnMainThread(() =>
        {
            _viewManager?.ReloadMonthCalendar(monthDays, MiddleMonthRowIndex, forceRefresh);
        });
        UpdateMonthLabelIdNeeded();
        if (monthChanged)
        {
            Task.Run(FetchDataIfNeededAsync);
        }
    }

    /// <summary>
    /// Builds new CarouselDay objects from the cache and hands them to the view.
    /// </summary>
    protected virtual void RefreshCarouselData()
    {
        carouselDays = GetCarouselData();
        InvokeOnMainThread(() =>
        {
            _viewManager?.ReloadCarouselItems(carouselDays);
        });
    }

    /// <summary>
    /// Pushes the month label only when its text changed.
    /// </summary>
    protected virtual void UpdateMonthLabelIdNeeded()
    {
        var label = $"{MidMonthFirstDay?.Date:MMMM yyyy}";
        if (label != CalendarLabelText)
        {
            CalendarLabelText = label;
            InvokeOnMainThread(() =>
            {
                _viewManager?.ReloadMonthLabel(CalendarLabelText);
            });
        }
    }

    protected virtual bool AreSameDay(ScheduleDay day1, ScheduleDay day2)
    {
        return AreSameDay(day1?.Date, day2?.Date);
    }

    /// <summary>
    /// Same calendar day with time ignored; false if either value is null.
    /// </summary>
    protected virtual bool AreSameDay(DateTime? day1, DateTime? day2)
    {
        if (!day1.HasValue || !day2.HasValue)
        {
            return false;
        }
        return day1.Value.Year == day2.Value.Year && day1.Value.DayOfYear == day2.Value.DayOfYear;
    }

    /// <summary>
    /// Empty hook for subclasses.
    /// </summary>
    protected virtual void LogError(Exception ex)
    {
    }

    protected virtual void OnLoadingError(Exception ex)
    {
        InvokeOnMainThread(() =>
        {
            _viewManager?.OnLoadingError(ex);
        });
    }

    protected virtual void IsBusy(bool isBusy)
    {
        InvokeOnMainThread(() =>
        {
            _viewManager?.IsBusy(isBusy);
        });
    }

    /// <summary>
    /// Every view update passes through here; once the view manager is gone, nothing runs.
    /// </summary>
    protected virtual void InvokeOnMainThread(Action action)
    {
        _viewManager?.InvokeActionOnMainThread(() =>
        {
            action?.Invoke();
        });
    }

    /// <summary>
    /// Builds the grid for the month at SelectedDate plus index, padded with one month before and
    /// after. It starts on the Sunday on or before the first of the previous month. It ends 41 days
    /// after the Sunday on or before the first of the next month, so both ends fall on week
    /// boundaries and rows are whole weeks. Example: if the previous month begins on a Thursday,
    /// the grid starts three days earlier. The next month's block is always six rows.
    /// </summary>
    protected virtual IList<CalendarDay> GetThreeMonthDataUsingIndex(int index)
    {
        var periodStart = SelectedDate.AddMonths(index);
        var previousMonth = periodStart.AddMonths(-1);
        var startDate = new DateTime(previousMonth.Year, previousMonth.Month, 1);
        while (startDate.DayOfWeek != DayOfWeek.Sunday)
        {
            startDate = startDate.AddDays(-1);
        }
        // Two months after the previous month is the month after the middle one.
        var nextMonth = previousMonth.AddMonths(2);
        var nextMonthStart = new DateTime(nextMonth.Year, nextMonth.Month, 1);
        while (nextMonthStart.DayOfWeek != DayOfWeek.Sunday)
        {
            nextMonthStart = nextMonthStart.AddDays(-1);
        }
        var endDate = nextMonthStart.AddDays(41);
        var totalDays = (endDate - startDate).Days + 1;
        var days = GenerateDays<MonthDay>(periodStart, startDate, totalDays, GetMonthDayType, GetMonthDayType);
        days = MarkRowsWithDayMarkers(days);
        return days;
    }

    /// <summary>
    /// Three Sunday-to-Saturday weeks: the previous week, the week holding SelectedDate and the
    /// next. endDate is one second short of 21 days, so Days is 20 and totalDays 21. Dates keep
    /// SelectedDate's time of day, and GetWeekDayType compares values carrying that same time.
    /// </summary>
    protected virtual IList<CalendarDay> GetThreeWeeksData()
    {
        var weekStart = SelectedDate;
        while (weekStart.DayOfWeek != DayOfWeek.Sunday)
        {
            weekStart = weekStart.AddDays(-1);
        }
        var startDate = weekStart.AddDays(-7);
        var endDate = startDate.AddDays(21).AddSeconds(-1);
        var totalDays = (endDate - startDate).Days + 1;
        var days = GenerateDays<WeekDay>(weekStart, startDate, totalDays, GetMonthDayType, GetWeekDayType);
        days = MarkRowsWithDayMarkers(days);
        return days;
    }

    /// <summary>
    /// Flags every day in a row of seven that has a marker anywhere; rows follow the list index.
    /// For example, a marker at index 9 flags indices 7 to 13. Rows match calendar weeks because
    /// both grids start on a Sunday.
    /// </summary>
    protected virtual IList<CalendarDay> MarkRowsWithDayMarkers(IList<CalendarDay> days)
    {
        var rowsWithMarkers = new HashSet<int>();
        for (var i = 0; i < days.Count; i++)
        {
            if (days[i].DayMarkerCount > 0)
            {
                rowsWithMarkers.Add(i / 7);
            }
        }
        for (var i = 0; i < days.Count; i++)
        {
            days[i].HasMarkerOnSameRow = rowsWithMarkers.Contains(i / 7);
        }
        return days;
    }

    protected virtual IList<CalendarDay> GenerateDays<T>(DateTime periodStart, DateTime startDate, int totalDays, Func<DateTime, DateTime, DayType> monthDayTypeFunc, Func<DateTime, DateTime, DayType> dayTypeFunc) where T : CalendarDay, new()
    {
        return Enumerable.Range(0, totalDays)
            .Select(i => GenerateDay<T>(periodStart, startDate.AddDays(i), i, monthDayTypeFunc, dayTypeFunc))
            .Cast<CalendarDay>()
            .ToList();
    }

    /// <summary>
    /// The marker count comes from GetEventCountByDay, so it reflects the cache and the active
    /// filter at build time.
    /// </summary>
    protected virtual T GenerateDay<T>(DateTime periodStart, DateTime day, int index, Func<DateTime, DateTime, DayType> monthDayTypeFunc, Func<DateTime, DateTime, DayType> dayTypeFunc) where T : CalendarDay, new()
    {
        var calendarDay = new T();
        calendarDay.Id = day.DayOfYear + day.Year;
        calendarDay.Date = day;
        calendarDay.DayMarkerCount = GetEventCountByDay(day);
        calendarDay.MonthDayType = monthDayTypeFunc(day, periodStart);
        calendarDay.DayType = dayTypeFunc(day, periodStart);
        calendarDay.IsSelected = IsSelected(day);
        calendarDay.Index = index;
        calendarDay.SelectAction = OnDaySelected;
        calendarDay.IsInSameMonthAsSelectedDay = CompareDayToSelected(day);
        return calendarDay;
    }

    protected virtual bool CompareDayToSelected(DateTime day)
    {
        return SelectedDate.Month == day.Month;
    }

    /// <summary>
    /// Previous, selected and next day with their cached events. With swipe-and-skip on, the
    /// neighbours are the nearest days with matching cached events, falling back to one day either
    /// side. Each day's UpdateEvents is the refreshing overload of GetOrFetchEventList.
    /// </summary>
    protected virtual IList<CarouselDay> GetCarouselData()
    {
        var previousDate = SelectedDate.AddDays(-1);
        var nextDate = SelectedDate.AddDays(1);
        if (SwipeAndSkipBehaviorEnabled)
        {
            previousDate = FindAdjacentEventDate(SelectedDate, false);
            nextDate = FindAdjacentEventDate(SelectedDate, true);
        }
        var dates = new[] { previousDate, SelectedDate, nextDate };
        var result = new List<CarouselDay>();
        for (var i = 0; i < dates.Length; i++)
        {
            var date = dates[i];
            result.Add(new CarouselDay
            {
                Date = date,
                Index = i + 1,
                Events = GetOrFetchEventList(date),
                UpdateEvents = GetOrFetchEventList
            });
        }
        return result;
    }

    /// <summary>
    /// Returns the nearest cached, filter-matching event start strictly on an earlier or later day
    /// than date, or date moved one day when there is none. Example: starts Monday 09:00, Monday
    /// 15:00 and Wednesday 10:00, with date Monday 12:00. The search lands at index 1; forward
    /// skips Monday 15:00 and returns Wednesday 10:00. Backward finds only Monday entries and
    /// returns Sunday 12:00.
    /// </summary>
    protected virtual DateTime FindAdjacentEventDate(DateTime date, bool isNext)
    {
        if (eventList?.Count > 0)
        {
            // Keys are fractional days, so each distinct start time is its own entry; a key of 0
            // belongs to a wrapper with no start and is dropped.
            var eventDates = eventList
                .Where(x => !IsFiltering || Filter.ConvertToEventType() == x?.Event?.GetEventType())
                .GroupBy(GenerateKeyForDate)
                .Where(g => g.Key > 0)
                .OrderBy(g => g.Key)
                .Select(g => DateTime.MinValue.AddDays(g.Key))
                .ToList();
            var index = FindIndexOfClosestDate(eventDates, date);
            // Going back from a date later than every entry, the search index is one past the end,
            // so it moves to the last entry.
            if (!isNext && index >= eventDates.Count)
            {
                index = eventDates.Count - 1;
            }
            while (index < eventDates.Count && index >= 0)
            {
                var eventDate = eventDates[index];
                if (IsNextOrPreviousAvailableDate(eventDate, date, isNext))
                {
                    return eventDate;
                }
                index += isNext ? 1 : -1;
            }
        }
        return date.AddDays(isNext ? 1 : -1);
    }

    protected virtual double GenerateKeyForDate(EventWrapper eventWrapper)
    {
        return ((eventWrapper?.StartDateTimeInTimeZone ?? DateTime.MinValue) - DateTime.MinValue).TotalDays;
    }

    /// <summary>
    /// Binary search over an ascending list. It returns the index of an exact match, otherwise the
    /// insertion point: 0 for an empty list, Count when target is later than all.
    /// </summary>
    protected virtual int FindIndexOfClosestDate(List<DateTime> sortedListOfDates, DateTime target)
    {
        var low = 0;
        var high = sortedListOfDates.Count - 1;
        while (low <= high)
        {
            var middle = (low + high) / 2;
            if (sortedListOfDates[middle] == target)
            {
                return middle;
            }
            if (sortedListOfDates[middle] < target)
            {
                low = middle + 1;
            }
            else
            {
                high = middle - 1;
            }
        }
        return low;
    }

    /// <summary>
    /// Compares whole days since DateTime.MinValue, so entries on the same day as date never count.
    /// </summary>
    protected virtual bool IsNextOrPreviousAvailableDate(DateTime eventDate, DateTime date, bool isNext)
    {
        var dateDays = (date - DateTime.MinValue).Days;
        var eventDateDays = (eventDate - DateTime.MinValue).Days;
        return isNext ? eventDateDays > dateDays : eventDateDays < dateDays;
    }

    /// <summary>
    /// In calendar mode the selection rebuilds the calendar; in list mode it only scrolls the list
    /// to that date.
    /// </summary>
    public virtual void OnDaySelected(CalendarDay day, bool forceRefresh)
    {
        if (CalendarViewType == CalendarViewType.Calendar)
        {
            ChangeSelectedDate(day.Date, forceRefresh);
            return;
        }
        SelectedDate = day.Date;
        InvokeOnMainThread(() =>
        {
            _viewManager?.ScrollToEventDateListView(SelectedDate, true);
        });
    }

    protected virtual void CollapseToWeekView()
    {
        InvokeOnMainThread(() =>
        {
            _viewManager?.CollapseToWeekView();
        });
    }

    protected virtual bool IsSelected(DateTime date)
    {
        return date.Year == SelectedDate.Year && date.DayOfYear == SelectedDate.DayOfYear;
    }

    /// <summary>
    /// Previous for the seven days before currentWeekStart, Current for the seven from it, and Next
    /// for everything else, including days before the previous week.
    /// </summary>
    protected virtual DayType GetWeekDayType(DateTime date, DateTime currentWeekStart)
    {
        var nextWeekStart = currentWeekStart.AddDays(7);
        var previousWeekStart = currentWeekStart.AddDays(-7);
        if (date >= previousWeekStart && date < currentWeekStart)
        {
            return DayType.Previous;
        }
        if (date >= currentWeekStart && date < nextWeekStart)
        {
            return DayType.Current;
        }
        return DayType.Next;
    }

    /// <summary>
    /// Compares year and month only.
    /// </summary>
    protected virtual DayType GetMonthDayType(DateTime date, DateTime currentMonth)
    {
        if (date.Year < currentMonth.Year || (date.Year == currentMonth.Year && date.Month < currentMonth.Month))
        {
            return DayType.Previous;
        }
        if (date.Year > currentMonth.Year || (date.Year == currentMonth.Year && date.Month > currentMonth.Month))
        {
            return DayType.Next;
        }
        return DayType.Current;
    }

    protected virtual void MoveWeek(int week)
    {
        var daysToMove = 7 * week;
        MoveDays(daysToMove, false);
    }

    /// <summary>
    /// Fractional days are kept, so a move to an adjacent event's start lands on that start time.
    /// </summary>
    protected virtual void MoveDays(double daysToMove, bool forceRefresh)
    {
        var newDate = SelectedDate.AddDays(daysToMove);
        ChangeSelectedDate(newDate, forceRefresh);
    }

    /// <summary>
    /// In calendar mode, forceRefresh first sets SelectedDate one day past newDate so the same-day
    /// check fails and the rebuild always runs. Without it, picking the already-selected day only
    /// collapses to the week view. In list mode the date is stored and the header relabelled;
    /// nothing is rebuilt.
    /// </summary>
    public virtual void ChangeSelectedDate(DateTime newDate, bool forceRefresh)
    {
        if (IsCalendarView)
        {
            if (forceRefresh)
            {
                SelectedDate = newDate.AddDays(1);
            }
            if (!AreSameDay(SelectedDate, newDate))
            {
                SelectedDate = newDate;
                RefreshSelection(forceRefresh);
            }
            CollapseToWeekView();
            return;
        }
        SelectedDate = newDate;
        CalendarLabelText = $"{SelectedDate: MMMM d, yyyy}";
        InvokeOnMainThread(() =>
        {
            _viewManager?.UpdateCalendarListViewHeaderLabel(CalendarLabelText);
        });
    }

    /// <summary>
    /// Resets the selection, filter, mode (to List) and cache without reloading or touching the
    /// view.
    /// </summary>
    public virtual void HardResetCalendar()
    {
        SelectedDate = DateTime.Now;
        Filter = CalendarFilterType.Default;
        CalendarViewType = CalendarViewType.List;
        weekDays = null;
        monthDays = null;
        carouselDays = null;
        MonthIndex = 0;
        hasLoadedData = false;
        eventList = null;
    }

    /// <summary>
    /// Calendar mode forces a rebuild for now, which queues the month fetch; list mode awaits the
    /// first page and then relabels the header.
    /// </summary>
    public virtual async Task ResetCalendar()
    {
        SelectedDate = DateTime.Now;
        if (IsCalendarView)
        {
            ChangeSelectedDate(DateTime.Now, forceRefresh: true);
        }
        else
        {
            await LoadListViewAsync();
            ChangeSelectedDate(SelectedDate, forceRefresh: false);
        }
        MainThread.BeginInvokeOnMainThread(() =>
        {
            _viewManager?.UpdateAllTeamsCalSubscription();
        });
    }

    /// <summary>
    /// Shows a loading row as the first page, then replaces it with the fetched page.
    /// </summary>
    public virtual async Task LoadListViewAsync()
    {
        var loadingItem = new ZeroStateEventWrapper
        {
            State = CreateScheduleZeroState(ScheduleZeroState.Loading)
        };
        MainThread.BeginInvokeOnMainThread(() =>
        {
            _viewManager?.LoadCalendarListItems(new List<DayWrapper> { loadingItem }, firstPage: true);
        });
        var events = await FetchListViewDataAsync();
        InvokeOnMainThread(() =>
        {
            _viewManager?.LoadCalendarListItems(events, firstPage: true);
        });
    }

    /// <summary>
    /// One day by default. With swipe-and-skip, it is the distance to the adjacent event day:
    /// Monday 12:00 to Wednesday 10:00 is about 1.92 days forward. With no event found,
    /// FindAdjacentEventDate's one-day fallback applies.
    /// </summary>
    public virtual void MoveDay(ScrollDirection direction, bool forceRefresh = false)
    {
        var daysToMove = 1d;
        if (SwipeAndSkipBehaviorEnabled)
        {
            var adjacentDate = FindAdjacentEventDate(SelectedDate, direction == ScrollDirection.Forward);
            daysToMove = Math.Abs((SelectedDate - adjacentDate).TotalDays);
            if (direction == ScrollDirection.Backward)
            {
                daysToMove = -daysToMove;
            }
        }
        else if (direction == ScrollDirection.Backward)
        {
            daysToMove = -1;
        }
        MoveDays(daysToMove, forceRefresh);
    }

    public virtual void MoveWeek(ScrollDirection direction)
    {
        if (direction == ScrollDirection.Forward)
        {
            MoveWeek(1);
            return;
        }
        if (direction == ScrollDirection.Backward)
        {
            MoveWeek(-1);
        }
    }

    /// <summary>
    /// Only the month grid moves and SelectedDate stays. RefreshMonthData queues a fetch because
    /// the grid's first day changes.
    /// </summary>
    public virtual void MoveMonth(ScrollDirection direction)
    {
        if (direction == ScrollDirection.Forward)
        {
            MonthIndex++;
            RefreshMonthData(false);
            return;
        }
        if (direction == ScrollDirection.Backward)
        {
            MonthIndex--;
            RefreshMonthData(false);
        }
    }

    /// <summary>
    /// Reloads only in list mode, once per stale flag; the flag stays set until then.
    /// </summary>
    public virtual void ResetCalendarListViewIfNeeded()
    {
        if (CalendarViewType == CalendarViewType.List && refreshCalendarListView)
        {
            refreshCalendarListView = false;
            OnCalendarTypeTapped(CalendarViewType, true);
        }
    }

    /// <summary>
    /// Only drops the view manager; every view call guarded by ?. then does nothing.
    /// </summary>
    public virtual void Dispose()
    {
        _viewManager = null;
    }
}
