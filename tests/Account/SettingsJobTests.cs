using Xunit;
using LanvaNix.Common;
using LanvaNix.Features.Settings;
using LanvaNix.Features.WebView;
using LanvaNix._Common.Components;
using LanvaNix.Tests.App;
using LanvaNix.Tests.Services;
using Microsoft.Maui.Controls;

namespace LanvaNix.Tests.Account;

/// <summary>The settings page's rows open their screens, as a tap on them does.</summary>
[Collection("backend")]
public class SettingsJobTests(BackendFixture backend)
{
    private static async Task TapAsync(string route, string title)
    {
        await AppFixture.OnMainAsync(async () => { await Shell.Current.GoToAsync(route); return 0; });
        var settings = (SettingsViewModel)(await AppFixture.WaitForPageAsync(p => p is SettingsPage)).BindingContext;
        await AccountJobsTests.Until(() => Task.FromResult(settings.SettingGroups != null));
        var row = settings.SettingGroups.OfType<SettingItemGroup>().SelectMany(g => g.SettingItems).Single(r => r.Title == title);
        await AppFixture.OnMainAsync(() => { row.TapCommand.Execute(null); return Task.FromResult(0); });
    }

    [Fact]
    public async Task Share_this_app_shares_the_apps_message()
    {
        await AppFixture.SignInAsync(backend);
        await TapAsync(Routes.Instance.Settings, "Share This App");
        var share = (Maui.iOS.Essentials.HostShare)Microsoft.Maui.ApplicationModel.DataTransfer.Share.Default;
        Assert.Equal("Explore the app", Assert.IsType<Microsoft.Maui.ApplicationModel.DataTransfer.ShareTextRequest>(share.Shared[^1]).Text);
    }

    [Fact]
    public async Task Report_a_problem_opens_the_filled_in_form_and_team_notifications_follow_their_master_switch()
    {
        var (email, _) = await AppFixture.SignInAsync(backend);
        await AppFixture.Get<LanvaNix.Services.SETeamsRefitProviderService>(backend).CreateTeamAsync(new() { Name = "Owls", Sport = "soccer" });
        await TapAsync(Routes.Instance.Settings, "Report a Problem");
        var web = (WebViewViewModel)(await AppFixture.WaitForPageAsync(p => p is WebViewPage)).BindingContext;
        await AccountJobsTests.Until(() => Task.FromResult(web.ItemUrl != null));
        Assert.Equal("https://support-forms.example/forms/mobile_support_form", new Uri(web.ItemUrl).GetLeftPart(UriPartial.Path));
        Assert.Contains("email_address=" + Uri.EscapeDataString(email), web.ItemUrl);

        // Push permission is declined on this device, so the page leads to the device settings.
        await TapAsync("..", "Teams");
        var page = (TeamNotificationsPage)await AppFixture.WaitForPageAsync(p => p is TeamNotificationsPage);
        var vm = (TeamNotificationsViewModel)page.BindingContext;
        await AccountJobsTests.Until(() => Task.FromResult(vm.Items?.OfType<TeamNotificationSettingItem>().Count() == 1));
        var item = Assert.Single(vm.Items.OfType<NotificationsDisabledItem>());
        var alert = await AppFixture.OnMainAsync(() => Task.FromResult((NotificationsDisabledAlert)((DataTemplateSelector)page.Resources["NotificationSettingItemTemplateSelector"]).SelectTemplate(item, null).CreateContent()));
        alert.BindingContext = item;
        Assert.Same(item.TapCommand, alert.Command);

        // The master switch turned off saves every team's settings, and the page lists the teams no more.
        vm.Items.OfType<TeamNotificationsToggleItem>().Single().NotificationsEnabled = false;
        await AccountJobsTests.Until(() => Task.FromResult(vm.Items.Count == 2 && !vm.Items.OfType<TeamNotificationSettingItem>().Any()));
    }
}
