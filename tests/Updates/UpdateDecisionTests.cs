using LanvaNix.Common;
using LanvaNix.ExtensionMethods;
using LanvaNix.Features;
using LanvaNix.Features.AppUpdates;
using LanvaNix.Library.Application;
using LanvaNix.Services;
using LanvaNix.Tests.App;
using LanvaNix.Tests.Services;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using Xunit;
using Console = Firebase.RemoteConfig.RemoteConfig;
using Navigation = LanvaNix._Common.Utils.Navigation;
using static LanvaNix.Tests.SolviTro.SolviTroServerFixture;

namespace LanvaNix.Tests.Updates;

/// <summary>
/// The update decision the coordinator makes each time the app becomes ready: from the fetched update type and
/// store version against the app's own version, the mandatory page, the recommended one (once per store
/// version) or nothing.
/// </summary>
[Collection("backend")]
public class UpdateDecisionTests(BackendFixture backend) : IAsyncLifetime
{
    private static Version App => AppInfo.Current.Version;
    private static string newer => $"{App.Major + 1}.0.0";
    private string checkedVersion;

    public async Task InitializeAsync()
    {
        AppFixture.Start(backend);
        await AppFixture.SignedOutAsync();
        checkedVersion = PreferencesExtensions.StoreVersionChecked;
    }

    public async Task DisposeAsync()
    {
        PreferencesExtensions.StoreVersionChecked = checkedVersion;
        Assert.IsType<LoginPage>(await ReadyWithAsync(null, null));
    }

    /// <summary>
    /// Publishes the values on the config console, lets the app fetch them, takes it back to its start (as
    /// sign-out does) and returns the page the app shows once it is ready again.
    /// </summary>
    private async Task<Page> ReadyWithAsync(string type, string storeVersion)
    {
        Console.SharedInstance.Publish("app_upd_update_type", type);
        Console.SharedInstance.Publish("app_upd_store_version", storeVersion);
        await AppFixture.Get<RemoteConfigService>(backend).InitializeAsync();
        var config = LanvaNix._Common.RemoteConfig.Current;
        await Eventually(() => config.AppUpdateType == (type ?? "") && config.StoreVersionForAppUpdates == (storeVersion ?? ""), 10);
        var state = AppFixture.Get<StateManager>(backend);
        await Eventually(() => state.CurrentAppState == AppState.Ready, 10);
        var ready = new TaskCompletionSource();
        EventHandler<AppStateEventArgs> onReady = (_, e) => { if (e.NewAppState == AppState.Ready) ready.TrySetResult(); };
        state.AppStateChanged += onReady;
        try
        {
            await AppFixture.OnMainAsync(async () => { await Navigation.NavigateToAsync(Routes.Instance.RootPageRoute); return 0; });
            await ready.Task.WaitAsync(TimeSpan.FromSeconds(30));
        }
        finally { state.AppStateChanged -= onReady; }
        await Task.Delay(1000); // the check runs on Ready and opens its page without waiting
        return await AppFixture.WaitForPageAsync(_ => true);
    }

    [Fact]
    public async Task An_outdated_app_gets_the_mandatory_page_or_the_recommended_one_until_put_off()
    {
        var mandatory = Assert.IsType<MandatoryUpdatePage>(await ReadyWithAsync("immediate", newer));
        Assert.Equal(("Update Required", "Update Now"), await TextsAsync(mandatory, "UpdateButton"));

        var page = Assert.IsType<RecommendedUpdatePage>(await ReadyWithAsync("flexible", newer));
        Assert.Equal(newer, page.storeVersion);
        Assert.Equal(("Update Available", "Update later"), await TextsAsync(page, "UpdatingLaterLink"));
        await AppFixture.OnMainAsync(() =>
        {
            var later = page.FindByName<Label>("UpdatingLaterLink");
            AppFixture.Tap(later, (TapGestureRecognizer)later.GestureRecognizers[0]);
            return Task.FromResult(0);
        });
        await AppFixture.WaitForPageAsync(p => p is LoginPage);
        Assert.IsType<LoginPage>(await ReadyWithAsync("flexible", newer));
    }

    /// <summary>The title the page shows and the text of one of its buttons.</summary>
    private static Task<(string, string)> TextsAsync(Page page, string button) => AppFixture.OnMainAsync(() => Task.FromResult((
        page.GetVisualTreeDescendants().OfType<LanvaNix.Features.AppUpdates.CommonViews.UpdatePageBody>().Single().TitleText,
        page.FindByName<Element>(button) switch { Button b => b.Text, Label l => l.Text, _ => null })));

    [Theory]
    [InlineData("immediate", null)]      // the app's own version: not newer
    [InlineData("not_required", "99.0.0")]
    [InlineData("immediate", "2.0-beta")] // unparsable
    public async Task Otherwise_no_update_page_opens(string type, string storeVersion)
    {
        Assert.IsType<LoginPage>(await ReadyWithAsync(type, storeVersion ?? App.ToString(3)));
    }
}
