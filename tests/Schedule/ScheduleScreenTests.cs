/*
 * Checks that the schedules tab shows a newly made team event in the native calendar view that the
 * app's handler creates on iOS. The test signs in, makes a team with an event the next evening,
 * and navigates to the tab on the main thread. It then walks the UIKit tree below the handler's
 * platform view to find the collection view fed by ScheduleDayCollectionViewSource, and waits for
 * the event among that source's items. DisposeAsync signs out after each test.
 */
using Xunit;
using LanvaNix.Common;
using LanvaNix.Common.Components;
using LanvaNix.Features;
using LanvaNix.Features.Schedules.Model;
using LanvaNix.Platforms.iOS.Schedules.Calendar;
using LanvaNix.Platforms.iOS.Schedules.Calendar.Cells;
using LanvaNix.Services;
using LanvaNix.Services.Model;
using LanvaNix.Services.Models;
using LanvaNix.Tests.App;
using LanvaNix.Tests.Services;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls;
using UIKit;

namespace LanvaNix.Tests.Schedule;

/// <summary>The schedules tab as the app shows it: its native calendar view, made by the app's handler, lists the backend's events.</summary>
[Collection("backend")]
public class ScheduleScreenTests(BackendFixture backend) : IAsyncLifetime
{
    public Task InitializeAsync() => Task.CompletedTask;

    public Task DisposeAsync() => AppFixture.SignedOutAsync();

    /// <summary>
    /// Lists a view and all its subviews depth first, each view before its children.
    /// </summary>
    private static IEnumerable<UIView> Tree(UIView view) => view.Subviews.SelectMany(Tree).Prepend(view);

    [Fact]
    public async Task The_schedules_tab_lists_my_teams_events_in_its_native_view()
    {
        var services = AppFixture.Start(backend);
        await AppFixture.SignInAsync(backend);
        var team = await AppFixture.NewTeamAsync(backend, new TSTeam { Name = "Tigers", Sport = "soccer" });
        // The event is the next day, 18:00 to 19:00 UTC.
        var day = DateTime.UtcNow.Date.AddDays(1);
        await services.GetRequiredService<SECalendarRefitProviderServices>().CreateSingleEventAsync(team.Id,
            new SingleEventRequest { Title = "Practice", StartDateTime = day.AddHours(18), EndDateTime = day.AddHours(19), LocalTimezone = "UTC" });

        await AppFixture.OnMainAsync(async () => { await _Common.Utils.Navigation.NavigateToAsync(Routes.Instance.SchedulesRoute); return 0; });
        var page = (SchedulesPage)await AppFixture.WaitForPageAsync(p => p is SchedulesPage);

        // The cast throws if the handler's platform view is not a ScheduleView.
        var view = (ScheduleView)page.FindByName<NativeScheduleView>("nativeScheduleView").Handler.PlatformView;
        // Single throws unless exactly one collection view in the tree uses this source.
        var list = Tree(view).OfType<UICollectionView>().Select(c => c.DataSource).OfType<ScheduleDayCollectionViewSource>().Single();
        // The items can be of mixed types; only EventWrapper items are searched for the title.
        await SolviTro.SolviTroServerFixture.Eventually(() => list.Items?.OfType<EventWrapper>().Any(e => e.Event.Title == "Practice") == true, 20);
        Assert.NotNull(page.CalendarViewModel);
    }
}
