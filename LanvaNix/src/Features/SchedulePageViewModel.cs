/*
 * Drives a schedule page: it tracks one team's calendar or the user's own, and keeps the page's
 * calendar in step with changes made elsewhere in the app. Event, series, RSVP and time-zone
 * messages arrive through the weak-reference messenger. Sign-in and sign-out events come from the
 * authentication service. Each is forwarded to the calendar view model reached through the
 * attached page, and is dropped when no page is attached. The RSVP flow fills an attendee list and
 * its subtitle and sizes a bottom sheet, then pushes each response change to the calendar service
 * and reports it back through a stored callback. For team schedules, a tab bar offering
 * subscription and, permissions allowing, event or game creation is built once on first load.
 */
using LanvaNix._Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using AsyncAwaitBestPractices;
using CommunityToolkit.Maui.Alerts;
using CommunityToolkit.Maui.Core;
using CommunityToolkit.Maui.Views;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using LanvaNix._Common.ViewModels;
using LanvaNix._Common.Utils;
using LanvaNix.Services;
using System.Collections.ObjectModel;
using LanvaNix.Services.Authentication;
using LanvaNix.Services.Model;
using LanvaNix.Services.Models;
using LanvaNix.ExtensionMethods;
using LanvaNix._Common.Messages;
using LanvaNix._Common.Components;
using LanvaNix.Services.Models.v2;
using Microsoft.Maui.ApplicationModel;
using LanvaNix.Extensions;

namespace LanvaNix.Features;

[QueryProperty(nameof(Team), "TSTeam")]
public partial class SchedulePageViewModel : BaseViewModel,
    IRecipient<EventAddedMessage>, 
    IRecipient<EventChangedMessage>, 
    IRecipient<EventDeletedMessage>,
    IRecipient<EventRsvpChangedMessage>,
    IRecipient<EventSerieAddedMessage>,
    IRecipient<EventSerieUpdatedMessage>,
    IRecipient<EventSerieDeletedMessage>,
    IRecipient<TimeZoneChangedMessage>
{
    /// <summary>
    /// Page that owns the calendar view model; every forwarding call below is skipped while this is
    /// null, including after disposal.
    /// </summary>
    public SchedulesPage ViewManager { get; set; }
    [ObservableProperty]
    private ObservableCollection<EventAttendeeItem> selectedAttendees;
    [ObservableProperty]
    private double attendeesViewHeight;
    [ObservableProperty]
    private string rsvpSubtitle;
    [ObservableProperty]
    private bool isTeamSchedule;
    [ObservableProperty]
    private TabBarActionModel tabBarItems;
    public TSTeam Team { get; set; }
    protected CalendarService CalendarService { get; }
    protected AuthenticationService AuthenticationService { get; }
    /// <summary>
    /// Set on each OnRsvpTapped call and invoked after a successful response update, so only the
    /// callback from the most recent tap is used.
    /// </summary>
    protected Action<EventAttendee, EventAttendee> RsvpResponseChangedCallback { get; set; }

    public SchedulePageViewModel(CalendarService calendarService,
        AuthenticationService authenticationService)
    {
        CalendarService = calendarService ?? throw new ArgumentNullException(nameof(calendarService));
        AuthenticationService = authenticationService ?? throw new ArgumentNullException(nameof(authenticationService));
        // Each registration routes one message type to the matching Receive overload below; the
        // messenger holds this instance weakly, so registration alone does not keep it alive.
        WeakReferenceMessenger.Default.Register<EventAddedMessage>(this);
        WeakReferenceMessenger.Default.Register<EventChangedMessage>(this);
        WeakReferenceMessenger.Default.Register<EventDeletedMessage>(this);
        WeakReferenceMessenger.Default.Register<EventRsvpChangedMessage>(this);
        WeakReferenceMessenger.Default.Register<EventSerieAddedMessage>(this);
        WeakReferenceMessenger.Default.Register<EventSerieUpdatedMessage>(this);
        WeakReferenceMessenger.Default.Register<EventSerieDeletedMessage>(this);
        WeakReferenceMessenger.Default.Register<TimeZoneChangedMessage>(this);

        // These subscriptions are undone in Dispose, so the service's events stop referencing this
        // instance.
        AuthenticationService.LogOutSuccess += AuthenticationServiceLogOutSuccess;
        AuthenticationService.AuthenticationSuccess += AuthenticationServiceAuthenticationSuccess;
    }

    public override PageLoadBehavior PageLoadBehavior => PageLoadBehavior.ReloadOnEveryAppearance;

    protected override async Task LoadPageAsync(PageLoadArgs<NullDataLoadOptions> loadArgs)
    {
        // Recomputed on every appearance, because the page reloads each time and Team may have
        // been set by navigation since the last load.
        IsTeamSchedule = Team != null;

        // On reappearance only the calendar list view is reset; the tab bar is built on the first
        // load only.
        if (PageWasLoaded)
        {
            ViewManager?.CalendarViewModel?.ResetCalendarListViewIfNeeded();
        }
        else
        {
            await SetTabBarAsync();
        }
    }

    protected virtual void AuthenticationServiceAuthenticationSuccess(object sender, AuthenticationSuccessEventArgs e)
    {
        ViewManager?.CalendarViewModel?.ResetCalendar();
    }

    protected virtual void AuthenticationServiceLogOutSuccess(object sender, LogOutSuccessEventArgs e)
    {
        ViewManager?.CalendarViewModel?.HardResetCalendar();
    }

    /// <summary>
    /// The attendee models are built with the more-options and response-change handlers attached;
    /// 72 is passed through as given.
    /// </summary>
    public virtual void OnRsvpTapped(Services.Models.Event eventItem, Action<EventAttendee, EventAttendee> RsvpResponseChanged)
    {
        var models = eventItem?.Attendees(
            ShowAttendeeMoreOptions, ChangeAttendeeResponse, 72);
        RsvpResponseChangedCallback = RsvpResponseChanged;
        // Nothing is shown when the event is null or has no attendees, though the callback is
        // still replaced.
        if (models?.Count > 0)
        {
            SelectedAttendees = new ObservableCollection<EventAttendeeItem>(models);

            // The subtitle joins the non-empty parts with " - ", for example a start time and the
            // title "Practice" give "start - Practice"; with no start string it is just
            // "Practice", with no separator.
            List<string> subtitleComponents = new();
            string startDateTimeString = eventItem.EventStartDateTimeFormatted();
            if (!string.IsNullOrEmpty(startDateTimeString))
                subtitleComponents.Add(startDateTimeString);
            string eventTitleString = eventItem?.Title;
            if (!string.IsNullOrWhiteSpace(eventTitleString))
                subtitleComponents.Add(eventTitleString);
            
            var subtitle = string.Join(" - ", subtitleComponents);
            RsvpSubtitle = subtitle;
        
            // One row height per attendee plus one for the header: 3 attendees give 0.13 + 3 ×
            // 0.13 = 0.52.
            AttendeesViewHeight = 0.13 + models.Count * 0.13;
            ViewManager?.ShowAttendeeBottomView();
        }
    }

    protected virtual void ShowAttendeeMoreOptions(EventAttendeeItem attendeeItem)
    {
        Task.Run(async () =>
        {
            var noteOption = string.IsNullOrWhiteSpace(attendeeItem.Attendee.Note) ? Resources.Strings.AppRes.AddNote : Resources.Strings.AppRes.EditNote;
            string response =
                await Alerts.DisplayActionSheetAsync(attendeeItem.Attendee.Name, Resources.Strings.AppRes.Cancel, null, noteOption);
        });
    }

    protected virtual void ChangeAttendeeResponse(EventAttendeeItem item, EventAttendeeResponse response)
    {
        // The update runs on a worker thread, and all changes to the item are marshalled back to
        // the main thread.
        Task.Run( async () =>
        {
            var attendee = await CalendarService.UpdateEventAttendeeAsync(item.Attendee, response, null);
            MainThread.BeginInvokeOnMainThread(() =>
            {
                // A null result leaves the item's attendee unchanged.
                if (attendee != null)
                {
                    item.ShowAllOptions = false;
                    // The callback runs before item.Attendee is replaced, so it receives the
                    // updated attendee first and the previous one second.
                    RsvpResponseChangedCallback?.Invoke(attendee, item.Attendee);
                    item.Attendee = attendee;
                }

                // Runs whether or not the update succeeded, so the response options are
                // re-initialised from whatever attendee the item now holds.
                item.InitializeResponseOption();
            });
        });
    }

    protected virtual async Task SetTabBarAsync()
    {
        // The null check keeps the tab bar from being rebuilt once it exists.
        if (IsTeamSchedule  && TabBarItems == null)
        {
            List<TabBarActionItem> tabBarItems =
            [
                new TabBarActionItem
                {
                    ActionItemImage = ImageResourceManager.CalendarSubscription,
                    ActionItemTitle = Resources.Strings.AppRes.Subscribe,
                    TapCommand = new AsyncLockedCommand(CalendarSubscription)
                },
                new TabBarActionItem
                {
                    IsEmptySpace = true
                },
            ];
            
            // Users who are neither game admin nor event admin get no working add button.
            if (!(Team?.TeamPermissions?.IsGameAdmin ?? false) &&
                !(Team?.TeamPermissions?.IsEventAdmin ?? false))
            {
                var limitedAccessAddEventTabBarItem = new TabBarActionItem(isDisabled: true)
                {
                    ActionItemImage = ImageResourceManager.CalendarAddBlue,
                    ActionItemTitle = Resources.Strings.AppRes.Event,
                    TapCommand = new AsyncRelayCommand(ShowLimitedAccessToastAsync)
                };
                // Only staff members with granular permissions enabled see the disabled add item,
                // and tapping it shows the limited-access toast; other non-admins see just the
                // subscribe item and spacer.
                if (Team?.TeamPermissions is { IsGranularPermissionsEnabled: true, IsStaffMember: true })
                {
                    tabBarItems.Add(limitedAccessAddEventTabBarItem);
                }
            }
            else
            {
                // Admins of either kind get the active add item, and AddEventOrGame then offers
                // the choices their rights allow.
                var addEventTabBarItem = new TabBarActionItem(isDisabled:false)
                {
                    ActionItemImage = ImageResourceManager.CalendarAddBlue,
                    ActionItemTitle = Resources.Strings.AppRes.Event,
                    TapCommand = new AsyncLockedCommand(AddEventOrGame)
                };
                tabBarItems.Add(addEventTabBarItem);
            }

            MainThread.BeginInvokeOnMainThread(() =>
            {
                TabBarItems = new TabBarActionModel(new ObservableCollection<TabBarActionItem>(tabBarItems));
            });
        }
    }

    protected virtual async Task ShowLimitedAccessToastAsync()
    {
        await Toast.Make(Resources.Strings.AppRes.LimitedAccessContactAdmin, ToastDuration.Long, 14).Show();
    }

    public Task CalendarSubscription()
    {
       return Navigation.NavigateToAsync(Common.Routes.Instance.CalendarSubscriptionRoute, CalendarSubscriptionQueryProperty.Create(Team), true);
    }

    private async Task AddEventOrGame()
    {
        List<string> buttonOptions = new();
        // The sheet lists "add game" for game admins and "add event" for event admins, so a user
        // with both rights sees both.
        if (Team.TeamPermissions?.IsGameAdmin ?? false)
        {
            buttonOptions.Add(Resources.Strings.AppRes.AddGame);
        }
        
        if (Team.TeamPermissions?.IsEventAdmin ?? false)
        {
            buttonOptions.Add(Resources.Strings.AppRes.AddEvent);
        }
        
        // In list view no day is selected, so the current time is used; otherwise the calendar's
        // selected date is used, falling back to now.
        DateTime selectedDate = ViewManager?.CalendarViewModel?.IsListView == true ? DateTime.Now : ViewManager?.CalendarViewModel?.SelectedDate ?? DateTime.Now;
        
        var response = await Alerts.DisplayActionSheetAsync(Team.Name, Resources.Strings.AppRes.Cancel, null, buttonOptions.ToArray());
        // The Contains check drops cancel and any other response not in the list, so navigation
        // only follows a listed choice.
        if (buttonOptions.Contains(response))
        {
            // Any listed response other than AddEvent can only be AddGame.
            if (response == Resources.Strings.AppRes.AddEvent)
            {
                await GoToAddEventAsync(Team, selectedDate);
            }
            else
            {
                await GoToAddGameAsync(Team, selectedDate);
            }
        }
    }

    private Task GoToAddEventAsync(TSTeam team, DateTime selectedDate)
    {
        // Null as the first argument, together with the team and date, opens the screen with no
        // existing event to edit.
        return Navigation.NavigateToAsync(Common.Routes.Instance.CreateOrEditEventRoute, _Common.QueryProperty.ManageEventQueryProperty.Create(null, team, selectedDate), true);
    }

    private Task GoToAddGameAsync(TSTeam team, DateTime selectedDate)
    {
        return Navigation.NavigateToAsync(Common.Routes.Instance.CreateOrEditGameRoute, _Common.QueryProperty.ManageEventQueryProperty.Create(null, team, selectedDate), true);
    }


    protected override void Dispose(bool disposing)
    {
        AuthenticationService.LogOutSuccess -= AuthenticationServiceLogOutSuccess;
        AuthenticationService.AuthenticationSuccess -= AuthenticationServiceAuthenticationSuccess;
        // Removes every message registration made in the constructor in one call.
        WeakReferenceMessenger.Default.UnregisterAll(this);
        // Clearing the page reference turns any later forwarding call into a no-op.
        ViewManager = null;
        base.Dispose(disposing);
    }

    /// <summary>
    /// Each handler ignores a message with a null payload. The async calendar updates run
    /// fire-and-forget through SafeFireAndForget, so the messenger does not wait for them.
    /// </summary>
    public virtual void Receive(EventChangedMessage message)
    {
        if (message?.Value != null)
        {
            ViewManager?.CalendarViewModel?.OnEventUpdatedAsync(message.Value).SafeFireAndForget();
        }
    }

    public virtual void Receive(EventDeletedMessage message)
    {
        if (message?.Value != null)
        {
            ViewManager?.CalendarViewModel?.OnEventRemoved(message.Value);
        }
    }

    /// <summary>
    /// An RSVP change is handled through the same event-update path as an edited event.
    /// </summary>
    public virtual void Receive(EventRsvpChangedMessage message)
    {
        if (message?.Value != null)
        {
            ViewManager?.CalendarViewModel?.OnEventUpdatedAsync(message.Value).SafeFireAndForget();
        }
    }

    public virtual void Receive(EventAddedMessage message)
    {
        if (message?.Value != null)
        {
            ViewManager?.CalendarViewModel?.OnEventAddedAsync(message.Value).SafeFireAndForget();
        }
    }

    public virtual void Receive(EventSerieAddedMessage message)
    {
        if (message?.Value != null)
        {
            ViewManager?.CalendarViewModel?.OnEventSerieAdded(message.Value);
        }
    }

    public virtual void Receive(EventSerieUpdatedMessage message)
    {
        if (message?.Value != null)
        {
            ViewManager?.CalendarViewModel?.OnEventSerieUpdated(message.Value);
        }
    }

    public virtual void Receive(EventSerieDeletedMessage message)
    {
        if (message?.Value != null)
        {
            ViewManager?.CalendarViewModel?.OnEventSerieUpdated(message.Value);
        }
    }

    /// <summary>
    /// The payload is not read; any time-zone change resets the schedule data, which is built from
    /// time-dependent values.
    /// </summary>
    public virtual void Receive(TimeZoneChangedMessage message)
    {
        ViewManager?.CalendarViewModel?.ResetScheduleData();
    }
}

public class WrapperFetchDataInfo
{
    public DateTime DataFetched { get; set; }
    public bool Successful { get; set; }
}
