/*
 * Backs the page that sends RSVP reminders for one event, using the record and team passed in as
 * navigation parameters. LoadPageAsync builds the send-to label, the four response toggles and the
 * event detail rows from that record. The SendRsvpReminder command checks that at least one toggle
 * is active, then sends a reminder body through CalendarProvider and navigates back. The toggles
 * must exist before the command runs, so LoadPageAsync has to have run first.
 */
using System;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Controls;
using LanvaNix._Common.Cells.Models;
using LanvaNix._Common.Utils;
using LanvaNix._Common.ViewModels;
using LanvaNix.ExtensionMethods;
using LanvaNix.Resources.Strings;
using LanvaNix.Services;
using LanvaNix.Services.Models;
using LanvaNix.Services.Model;
using System.Collections.Generic;
using static LanvaNix.ExtensionMethods.EventExtensions;

namespace LanvaNix.Features;

[QueryProperty(nameof(SendRsvpReminderRecord), nameof(SendRsvpReminderRecord))]
[QueryProperty("_team", "TSTeam")]
public partial class SendRsvpReminderViewModel : BaseViewModel
{
    [ObservableProperty] private GenericRadioButtonViewItem? _noResponseToggleViewItem;
    [ObservableProperty] private GenericRadioButtonViewItem? _maybeToggleViewItem;
    [ObservableProperty] private GenericRadioButtonViewItem? _noToggleViewItem;
    [ObservableProperty] private GenericRadioButtonViewItem? _yesToggleViewItem;
    [ObservableProperty] private EventDetailItem? _eventName;
    [ObservableProperty] private EventDetailItem? _eventDate;
    [ObservableProperty] private EventDetailItem? _eventTime;
    [ObservableProperty] private EventDetailItem? _eventLocation;
    [ObservableProperty] private string? _sendTo;
    
    /// <summary>
    /// Filled from the "SendRsvpReminderRecord" navigation parameter; every derived value below
    /// reads it null-safely.
    /// </summary>
    public EventDetailsViewModel.SendRsvpReminderRecord? SendRsvpReminderRecord { get; set; }
    /// <summary>
    /// Filled from the "TSTeam" navigation parameter.
    /// </summary>
    public TSTeam _team { get; set; }

    protected virtual Event? Event => SendRsvpReminderRecord?.Event;
    /// <summary>
    /// With no record, IsStaff is false, so RosterRole falls back to "player".
    /// </summary>
    protected virtual bool IsStaff => SendRsvpReminderRecord?.IsStaff ?? false;
    protected virtual string RosterRole => IsStaff ? "staff" : "player";
    protected SECalendarRefitProviderServices CalendarProvider { get; }
    
    public SendRsvpReminderViewModel(SECalendarRefitProviderServices calendarProvider)
    {
        CalendarProvider = calendarProvider ?? throw new ArgumentNullException(nameof(calendarProvider));
    }
    
    protected override Task LoadPageAsync(PageLoadArgs<NullDataLoadOptions> loadArgs)
    {
        // The role word is appended directly to the resource text, giving either "staff" or
        // "player" at the end.
        SendTo = AppRes.SendTo + RosterRole;
        SetToggles();
        if (Event is not null)
            SetEventDetails();
        return Task.CompletedTask;
    }

    /// <summary>
    /// Each toggle title shows the count in parentheses, for example a count of 3 gives the
    /// resource text followed by " (3)". A toggle is enabled only when its count is above zero, and
    /// a null record leaves every comparison false.
    /// </summary>
    protected virtual void SetToggles()
    {
        // Only this toggle is preset active here, and only when there is at least one
        // non-responder.
        NoResponseToggleViewItem = new GenericRadioButtonViewItem
        {
            Active = SendRsvpReminderRecord?.NoResponsesCount > 0,
            Title = $"{AppRes.NoResponse} ({SendRsvpReminderRecord?.NoResponsesCount})",
            Enable = SendRsvpReminderRecord?.NoResponsesCount > 0
        };
        MaybeToggleViewItem = new GenericRadioButtonViewItem
        {
            Title = $"{AppRes.Maybe} ({SendRsvpReminderRecord?.MaybeCount})",
            Enable = SendRsvpReminderRecord?.MaybeCount > 0
        };
        NoToggleViewItem = new GenericRadioButtonViewItem
        {
            Title = $"{AppRes.No} ({SendRsvpReminderRecord?.NoCount})",
            Enable = SendRsvpReminderRecord?.NoCount > 0
        };
        YesToggleViewItem = new GenericRadioButtonViewItem
        {
            Title = $"{AppRes.Yes} ({SendRsvpReminderRecord?.YesCount})",
            Enable = SendRsvpReminderRecord?.YesCount > 0,
            ShowSeparator = false
        };
    }
    
    protected virtual void SetEventDetails()
    {
        var eventTitle = Event?.Title ?? string.Empty;
        // The start time is converted to local time before formatting as weekday, month name,
        // two-digit day and year; a null start time interpolates to an empty string, which hides
        // the row.
        var eventDate = $"{Event?.StartDateTime?.ConvertToLocalTime():dddd, MMMM dd, yyyy}";
        // Uses the record's preformatted time, falling back to the TBD text.
        var eventTime = SendRsvpReminderRecord?.EventTime ?? AppRes.TimeTBD;
        var locationName = Event?.LocationName ?? string.Empty;
        var locationAddress = Event?.LocationAddress ?? string.Empty;
        // The location row shows if either part has text, and the two are joined with a single
        // space.
        var eventLocationVisible = !string.IsNullOrWhiteSpace(locationName)
                                   || !string.IsNullOrWhiteSpace(locationAddress);
        EventName = new EventDetailItem(!string.IsNullOrWhiteSpace(eventTitle), eventTitle);
        EventDate = new EventDetailItem(!string.IsNullOrWhiteSpace(eventDate), eventDate);
        EventTime = new EventDetailItem(!string.IsNullOrWhiteSpace(eventTime), eventTime);
        EventLocation = new EventDetailItem(eventLocationVisible, locationName + " " + locationAddress);
    }
    
    [RelayCommand]
    public virtual void SendRsvpReminder()
    {
        // Reads Active on all four toggles, so LoadPageAsync must already have created them.
        if (!NoResponseToggleViewItem.Active
            && !MaybeToggleViewItem.Active
            && !NoToggleViewItem.Active
            && !YesToggleViewItem.Active)
        {
            // The alert is fired without awaiting, and nothing is sent.
            _ = Alerts.DisplayAlertAsync(null, string.Format(AppRes.SelectWhoToSendRemindersTo, RosterRole));
            return;
        }
        ExecuteTaskWithLoading(SendReminders);
    }
    
    protected virtual async Task SendReminders()
    {
        // Null-conditional access leaves both ids null when Event or its team is missing.
        var eventTeamId = Event?.EventTeam()?.Id;
        var eventId = Event?.Id;
        var rosterRole = RosterRole;
        // The list always holds four entries in fixed order; each unselected status is sent as an
        // empty string rather than removed.
        var selectedResponsesToSendRemindersTo = new List<string>
        {
            NoResponseToggleViewItem.Active ? "no_response" : string.Empty,
            MaybeToggleViewItem.Active ? "maybe" : string.Empty,
            NoToggleViewItem.Active ? "no" : string.Empty,
            YesToggleViewItem.Active ? "yes" : string.Empty
        };
        var body = new RsvpRemindBody
        {
            TeamId = eventTeamId,
            EventId = eventId,
            SelectedResponsesToSendRemindersTo = selectedResponsesToSendRemindersTo,
            RosterRole = rosterRole
        };
        await CalendarProvider.SendRsvpReminder(body);
        // Navigation back happens only after the request completes without throwing.
        _Common.Utils.Navigation.NavigateBack(null, "..");
    }
    /// <summary>
    /// Pairs a detail's display text with whether its row should be visible.
    /// </summary>
    public record EventDetailItem(bool IsVisible, string DetailInfo);
}
