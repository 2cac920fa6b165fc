/*
 * Tests when the app asks for a store rating. The Remote helper sets remote-config values straight
 * on RemoteConfig.Current and puts them back when it is disposed. ClearAllSavedData clears saved
 * counts and past prompts, so each test starts from nothing. Criteria counts are then raised
 * directly, by RSVP taps or by a resume, and the store's PromptCount is compared with the count
 * taken before, since the store is not reset between tests.
 */
using Xunit;
using LanvaNix.Common;
using LanvaNix.Features;
using LanvaNix.Services;
using LanvaNix.Services.Model;
using LanvaNix.Services.Models;
using LanvaNix.Services.RateApp;
using LanvaNix.Tests.App;
using LanvaNix.Tests.Services;
using Plugin.Maui.AppRating;
using RemoteConfig = LanvaNix._Common.RemoteConfig;

namespace LanvaNix.Tests.Account;

/// <summary>When the app asks for a store rating: the remote switch and minimum version, the action counts, then the wait.</summary>
[Collection("backend")]
public class RateAppTests(BackendFixture backend)
{
    /// <summary>Sets remote values the way RemoteConfigService applies them (by their properties), until disposed.</summary>
    private sealed class Remote : IDisposable
    {
        /// <summary>
        /// Each property changed, with the value it had before, in the order the values were given.
        /// </summary>
        private readonly List<(System.Reflection.PropertyInfo, object)> old = [];

        public Remote(params (string name, object value)[] values)
        {
            foreach (var (name, value) in values)
            {
                // A name that is not a public property of RemoteConfig gives null here, so the
                // next line fails; a property without a public setter fails at SetValue.
                var p = typeof(RemoteConfig).GetProperty(name);
                old.Add((p, p.GetValue(RemoteConfig.Current)));
                p.SetValue(RemoteConfig.Current, value);
            }
        }

        /// <summary>
        /// Puts back every value recorded when the helper was built.
        /// </summary>
        public void Dispose() => old.ForEach(o => o.Item1.SetValue(RemoteConfig.Current, o.Item2));
    }

    [Fact]
    public async Task The_prompt_comes_when_the_count_is_reached_and_then_waits()
    {
        var service = AppFixture.Get<RateAppService>(backend);
        var store = (AppRating)AppFixture.Get<IAppRating>(backend);
        // A 720-hour wait (30 days) follows a prompt, and a delay of 0 lets the prompt come
        // without waiting.
        using var remote = new Remote((nameof(RemoteConfig.RateAppEnabled), true), (nameof(RemoteConfig.RateAppMinVersion), "99.0.0"),
            (nameof(RemoteConfig.RateAppWaitTimeInHours), 720d), (nameof(RemoteConfig.RateAppShowAlertDelayInMilliseconds), 0));
        service.ClearAllSavedData();
        Assert.False(service.IsRateAppEnabled()); // the app is older than the minimum version

        // A using declaration is disposed before the ones above it, so MinVersion goes back to
        // "99.0.0" first and to its original value when the first Remote is disposed.
        using var _ = new Remote((nameof(RemoteConfig.RateAppMinVersion), "1.0.0"));
        // A criterion that counts up to 2 and prompts as soon as 2 is reached, without waiting for
        // a page.
        service.AddCriteria(CriteriaBuilder.NewCriteria("h5-rsvp").WithMaxCount(2).WithCriteriaExecutionType(CriteriaExecutionType.InInstant).Build());
        var prompts = store.PromptCount;
        // The first increment is below the maximum, so the prompt count must stay the same; the
        // second reaches 2.
        service.TryIncrementCriteriaCount("h5-rsvp");
        Assert.Equal(prompts, store.PromptCount);
        service.TryIncrementCriteriaCount("h5-rsvp");

        await AccountJobsTests.Until(() => Task.FromResult(store.PromptCount == prompts + 1));
        Assert.False(service.IsRateAppEnabled()); // rated on this version, and the wait has begun
    }

    [Fact]
    public async Task Three_rsvps_then_the_home_page_bring_the_prompt()
    {
        await AppFixture.SignInAsync(backend);
        var service = AppFixture.Get<RateAppService>(backend);
        var store = (AppRating)AppFixture.Get<IAppRating>(backend);
        using var remote = new Remote((nameof(RemoteConfig.RateAppEnabled), true), (nameof(RemoteConfig.RateAppMinVersion), "1.0.0"),
            (nameof(RemoteConfig.RateAppShowAlertDelayInMilliseconds), 0));
        service.ClearAllSavedData();
        var team = await AppFixture.NewTeamAsync(backend, new TSTeam { Name = "Owls", Sport = "soccer" });
        var start = DateTime.UtcNow.AddDays(2);
        var created = await AppFixture.Get<SECalendarRefitProviderServices>(backend).CreateSingleEventAsync(team.Id, new SingleEventRequest { Title = "Practice", Type = "event", StartDateTime = start, EndDateTime = start.AddHours(1), LocalTimezone = "UTC" });
        var vm = await Events.EventJobsTests.DetailsAsync(backend, await AppFixture.Get<TeamService>(backend).GetTeamByIdAsync(team.Id), created.Id, fromSchedule: true);
        // The only attendee row on the details tab is the signed-in user's own.
        var mine = vm.TabItems.Single(t => t.TabType == EventDetailTabType.Details).TabCollectionViewItems.OfType<EventAttendeeItem>().Single();
        var prompts = store.PromptCount;

        foreach (var (tap, response) in new[] { (mine.SelectResponseOptionYesCommand, EventAttendeeResponse.Yes), (mine.SelectResponseOptionNoCommand, EventAttendeeResponse.No), (mine.SelectResponseOptionMaybeCommand, EventAttendeeResponse.Maybe) })
        {
            tap.Execute(null);
            // Each answer is waited for before the next tap, so all three answers are counted.
            await AccountJobsTests.Until(() => Task.FromResult(mine.Response == response));
        }
        await AppFixture.OnMainAsync(async () => { await LanvaNix._Common.Utils.Navigation.NavigateToAsync(Routes.Instance.SchedulesRoute); return 0; });
        await AppFixture.WaitForPageAsync(p => p is SchedulesPage);
        Assert.Equal(prompts, store.PromptCount); // counted, shown on the home page only

        // Going back to the team list, the home page, is what brings the prompt.
        await AppFixture.OnMainAsync(async () => { await LanvaNix._Common.Utils.Navigation.NavigateToAsync(Routes.Instance.TeamListRoute); return 0; });
        await AccountJobsTests.Until(() => Task.FromResult(store.PromptCount == prompts + 1));
    }

    [Fact]
    public async Task A_count_met_for_the_resume_brings_the_prompt_when_the_app_comes_back()
    {
        var service = AppFixture.Get<RateAppService>(backend);
        var store = (AppRating)AppFixture.Get<IAppRating>(backend);
        using var remote = new Remote((nameof(RemoteConfig.RateAppEnabled), true), (nameof(RemoteConfig.RateAppMinVersion), "1.0.0"),
            (nameof(RemoteConfig.RateAppShowAlertDelayInMilliseconds), 0));
        service.ClearAllSavedData();
        var prompts = store.PromptCount;
        // Counts up to the maximum that remote config sets for subscribing to teams.
        for (var i = 0; i < RemoteConfig.Current.RateAppSubscribeTeamActionMax; i++)
            service.TryIncrementCriteriaCount("SubscribedTeam"); // the start's criterion for the resume
        // The count is met, but this criterion prompts only when the app comes back, so no prompt
        // yet.
        Assert.Equal(prompts, store.PromptCount);

        // The app leaves the foreground and comes back, as iOS tells its delegate.
        await AppFixture.OnMainAsync(() =>
        {
            // Losing activation and then regaining it, in that order, is what the app sees as a
            // return to the foreground.
            Microsoft.Maui.MauiUIApplicationDelegate.Current.OnResignActivation(UIKit.UIApplication.SharedApplication);
            Microsoft.Maui.MauiUIApplicationDelegate.Current.OnActivated(UIKit.UIApplication.SharedApplication);
            return Task.FromResult(0);
        });
        await AccountJobsTests.Until(() => Task.FromResult(store.PromptCount == prompts + 1));
    }
}
