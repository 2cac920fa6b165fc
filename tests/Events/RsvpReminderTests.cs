using Xunit;
using LanvaNix.Features;
using LanvaNix.Services;
using LanvaNix.Services.Auth;
using LanvaNix.Services.Model;
using LanvaNix.Services.Models;
using LanvaNix.Tests.Services;
using static LanvaNix.Tests.SolviTro.SolviTroServerFixture;

namespace LanvaNix.Tests.Events;

/// <summary>Sending an RSVP reminder from its page's view model, against the backend stand-in.</summary>
[Collection("backend")]
public class RsvpReminderTests(BackendFixture backend)
{
    [Fact]
    public async Task A_reminder_reaches_the_staff_who_have_not_answered()
    {
        var oauth = new OAuthRefitProviderService(backend.Api.OAuthRefitService, backend.Api.OAuthUserRefitService);
        var (email, token) = await backend.NewUserAsync(oauth);
        var teams = new SETeamsRefitProviderService(backend.Client<ISETeamsRefitService>("api.evviria.com", token.AccessToken));
        var calendar = new SECalendarRefitProviderServices(backend.Client<ISECalendarRefitService>("api.evviria.com", token.AccessToken));
        var team = await teams.CreateTeamAsync(new TSTeam { Name = "Tigers", Sport = "soccer" });
        var start = DateTime.UtcNow.AddDays(2);
        var ev = await calendar.CreateSingleEventAsync(team.Id, new SingleEventRequest { Title = "Practice", Type = "event", StartDateTime = start, EndDateTime = start.AddHours(1), LocalTimezone = "UTC" });
        var vm = new SendRsvpReminderViewModel(calendar)
        {
            SendRsvpReminderRecord = new EventDetailsViewModel.SendRsvpReminderRecord("5:00 PM", ev, true, 0, 0, 0, 1),
            _team = team
        };

        vm.LoadPage();
        await Eventually(() => vm.NoResponseToggleViewItem != null);
        Assert.True(vm.NoResponseToggleViewItem.Active);
        Assert.False(vm.YesToggleViewItem.Enable);
        vm.SendRsvpReminderCommand.Execute(null);

        await Eventually(() => backend.Raw.GetStringAsync($"/outbox?to={email}").Result.Contains("rsvp_reminder"));
    }
}
