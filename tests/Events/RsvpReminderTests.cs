/*
 * Drives the running app from sign-in to an event's RSVP reminder page, then checks what that page
 * starts with and what it sends. OpenReminderAsync makes a team and a one-hour event two days
 * ahead, opens the event's details page on the main thread, selects the RSVP tab, loads the given
 * role's list into the tab's first item and runs its send-reminder command. It returns the
 * reminder page's view model together with the signed-in address. One test sends and waits for an
 * rsvp_reminder mail to that address; the other checks the heading for players.
 */
using Xunit;
using LanvaNix.Common;
using LanvaNix.Features;
using LanvaNix.Services;
using LanvaNix.Services.Model;
using LanvaNix.Services.Models;
using LanvaNix.Tests.App;
using LanvaNix.Tests.Services;
using static LanvaNix.Tests.SolviTro.SolviTroServerFixture;

namespace LanvaNix.Tests.Events;

/// <summary>Sending an RSVP reminder from the event page's RSVP tab, in the running app, against the backend stand-in.</summary>
[Collection("backend")]
public class RsvpReminderTests(BackendFixture backend)
{
    /// <summary>
    /// Resolves a service from the app built against this fixture's server.
    /// </summary>
    private T Get<T>() => AppFixture.Get<T>(backend);

    /// <summary>A new user's team event, its page's RSVP tab on the role's list, and the reminder page opened from that list's summary.</summary>
    private async Task<(string email, SendRsvpReminderViewModel vm)> OpenReminderAsync(RosterRole role)
    {
        var (email, _) = await AppFixture.SignInAsync(backend);
        var created = await AppFixture.NewTeamAsync(backend, new TSTeam { Name = "Tigers", Sport = "soccer" });
        var team = await Get<TeamService>().GetTeamByIdAsync(created.Id);
        var start = DateTime.UtcNow.AddDays(2);
        var ev = await Get<SECalendarRefitProviderServices>().CreateSingleEventAsync(team.Id, new SingleEventRequest { Title = "Practice", Type = "event", StartDateTime = start, EndDateTime = start.AddHours(1), LocalTimezone = "UTC" });
        // The event is read back through the app's calendar service, so the page gets the app's
        // own model of it.
        ev = await Get<CalendarService>().GetCalendarEventByIdAsync(team.Id, ev.Id);
        await AppFixture.OnMainAsync(async () => { await LanvaNix._Common.Utils.Navigation.NavigateToAsync(Routes.Instance.EventDetailsRoute, EventDetailsQueryProperty.Create(ev, team, true)); return 0; });
        var details = (EventDetailsViewModel)(await AppFixture.WaitForPageAsync(p => p is EventDetailsPage)).BindingContext;
        // The tabs are filled after the page appears, so the test waits until the RSVP tab exists
        // before looking it up by index.
        await Eventually(() => details.TabItems?.Any(t => t.TabType == EventDetailTabType.RSVPs) == true);

        // The RSVP tab, the role's list, and its summary's "send reminder".
        var tab = details.TabItems.FindIndex(t => t.TabType == EventDetailTabType.RSVPs);
        await AppFixture.OnMainAsync(() =>
        {
            // Selecting the tab and loading the list run on the main thread, where the editors
            // apply their changes.
            details.SelectedTabIndex = tab;
            ((EventRsvpSummaryViewItem)details.TabItems[tab].TabCollectionViewItems[0]).LoadRsvpsItemsAction(role);
            var summary = (EventRsvpSummaryViewItem)details.TabItems[tab].TabCollectionViewItems[0];
            Assert.True(summary.IsSendReminderVisible);
            summary.SendReminderCommand.Execute(null);
            return Task.FromResult(0);
        });
        var vm = (SendRsvpReminderViewModel)(await AppFixture.WaitForPageAsync(p => p is SendRsvpReminderPage)).BindingContext;
        // The reminder page builds its toggles after it appears; the first test reads them, so
        // this waits for them.
        await Eventually(() => vm.YesToggleViewItem != null);
        return (email, vm);
    }

    [Fact]
    public async Task A_reminder_reaches_the_staff_who_have_not_answered()
    {
        var (email, vm) = await OpenReminderAsync(RosterRole.Staff);
        // For staff the reminder starts aimed at members with no response, and the "yes" toggle
        // cannot be switched.
        Assert.True(vm.NoResponseToggleViewItem.Active);
        Assert.False(vm.YesToggleViewItem.Enable);
        vm.SendRsvpReminderCommand.Execute(null);

        // The server's outbox for the signed-in address is polled, because sending runs after the
        // command returns.
        await Eventually(() => backend.Raw.GetStringAsync($"/outbox?to={email}").Result.Contains("rsvp_reminder"));
    }

    [Fact]
    public async Task The_players_reminder_is_headed_send_to_player() =>
        Assert.Equal("Send To player", (await OpenReminderAsync(RosterRole.Player)).vm.SendTo);
}
