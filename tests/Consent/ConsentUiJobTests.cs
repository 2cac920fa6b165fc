using Xunit;
using LanvaNix.Services.SolviTro;
using LanvaNix.Tests.App;
using LanvaNix.Tests.Services;
using LanvaNix.Tests.SolviTro;
using LORRELIX.SolviTroSDK.MainUI.Models;
using LORRELIX.SolviTroSDK.MainUI.ViewModels;
using LORRELIX.SolviTroSDK.MainUI.Views;
using MAUI_With_UI.SolviTroSDK.Helpers;
using Microsoft.Maui.Controls;
using Mopups.Services;

namespace LanvaNix.Tests.Consent;

[Collection("SolviTro")]
public class ConsentUiJobTests(SolviTroServerFixture server)
{
    [Fact]
    public async Task The_consent_service_starts_the_sdk_and_the_preference_centre_toggles_a_purpose()
    {
        await server.Settle();
        // The helper's handlers read the running app, as they do in the app.
        Microsoft.Maui.Controls.Application.Current ??= new Microsoft.Maui.Controls.Application();
        var ready = new TaskCompletionSource();
        EventHandler onReady = (_, _) => ready.TrySetResult();
        TELDANIXHelper.OTUI_DataIsReady += onReady;
        try
        {
            var service = new SolviTroService();
            // Settings opens this preference centre only once the service says the SDK started.
            Assert.NotEqual(SolviTroInitializationStatus.Success, service.SolviTroInitializationResult);
            service.Initialize();
            await ready.Task.WaitAsync(TimeSpan.FromSeconds(15));
            // The SDK raises the event before it ends its start (its lists of pending changes).
            await Task.Delay(500);
            Assert.Equal(SolviTroInitializationStatus.Success, service.SolviTroInitializationResult);
        }
        finally { TELDANIXHelper.OTUI_DataIsReady -= onReady; }

        var pc = new PreferenceCenterViewModel(TELDANIXHelper.DataForPreferenceCenter, TELDANIXHelper.DsIdInfo);
        var pcPage = new PreferenceCenterPage(pc);
        Assert.Same(pc, pcPage.BindingContext);
        var purpose = pc.PCData.ParentGroups.First(p => !p.IsReadOnly);
        var details = new PurposeDetailsViewModel(TELDANIXHelper.DataForPreferenceCenter, purpose);
        Assert.Same(details, new PurposeDetailsPage(details).BindingContext);
        Assert.Equal(purpose.CustomGroupId, details.PDData.CurrentPurpose.CustomGroupId);
        var wanted = !purpose.UiControlState;
        pc.ToggleCommand.Execute(purpose);
        server.Sdk.saveChanges();

        Assert.Equal(wanted, purpose.UiControlState);
        Assert.Equal(wanted ? 1 : 0, server.Sdk.getConsentStatusForCategory(purpose.CustomGroupId));

        // A sub-purpose turned off on its details page turns its branch off in the preference centre too.
        var branch = pc.PCData.ParentGroups.Single(p => p.CustomGroupId == "C0004");
        if (!branch.UiControlState) pc.ToggleCommand.Execute(branch);
        var branchDetails = new PurposeDetailsViewModel(TELDANIXHelper.DataForPreferenceCenter, branch);
        branchDetails.InitialSetup();
        branchDetails.ToggleCommand.Execute(branchDetails.PDData.RequestedPurposes.Single(c => c.CustomGroupId == "C0005" && c.UiControlState));
        Assert.False(branch.UiControlState);
        pcPage.SendDisappearing(); // closed, as its popup's pop does: it stops listening to the SDK
    }
}

/// <summary>The consent banner the app's start opens when the consent SDK says the user must still be asked.</summary>
[Collection("backend")]
public class ConsentBannerJobTests(BackendFixture backend)
{
    [Fact]
    public async Task A_first_start_shows_the_banner_and_accept_all_stores_consent()
    {
        AppFixture.Start(backend);
        BannerPage banner = null;
        await SolviTroServerFixture.Eventually(() => (banner = Mopups.Services.MopupService.Instance.PopupStack.OfType<BannerPage>().FirstOrDefault()) != null);
        var accept = await AppFixture.OnMainAsync(() => Task.FromResult(banner.GetVisualTreeDescendants().OfType<Microsoft.Maui.Controls.Button>()
            .Single(b => b.Text == banner.ViewModel.BannerData.AcceptAllButtonText)));
        Assert.Null(Microsoft.Maui.Storage.Preferences.Get("SolviTro_lastConsentDate", (string)null));
        // Its "Privacy policy" opens the policy's address in the browser, with nothing thrown on the main loop.
        var errors = new List<Exception>();
        Foundation.MainLoop.UnhandledException += errors.Add;
        await OnMain(() => Tap(banner.GetVisualTreeDescendants().OfType<Label>().Single(l => l.Text == banner.ViewModel.BannerData.PolicyLinkText)));
        Assert.Equal(banner.ViewModel.BannerData.PolicyLinkUrl, ((Maui.iOS.Essentials.HostBrowser)Microsoft.Maui.ApplicationModel.Browser.Default).Opened.Last().OriginalString);
        await AppFixture.OnMainAsync(() => { ((Microsoft.Maui.Controls.IButtonController)accept).SendClicked(); return Task.FromResult(0); });

        await SolviTroServerFixture.Eventually(() => !Mopups.Services.MopupService.Instance.PopupStack.OfType<BannerPage>().Any());
        Foundation.MainLoop.UnhandledException -= errors.Add;
        Assert.Empty(errors);
        await SolviTroServerFixture.Eventually(() => Microsoft.Maui.Storage.Preferences.Get("SolviTro_lastConsentDate", (string)null) != null);
        Assert.Equal(1, global::SolviTro.CMPSDK.sharedInstance.getConsentStatusForCategory("C0004"));
    }

    [Fact]
    public async Task The_list_of_partners_lists_searches_filters_and_details_vendors_and_one_turned_off_is_saved_off()
    {
        AppFixture.Start(backend);
        if (Microsoft.Maui.Storage.Preferences.Get("SolviTro_lastConsentDate", (string)null) != null)
        {
            // The test above answered the first start's banner: a new user of the phone (a new consent profile) is asked
            // again, once the SDK has stored the answer's receipt (from a pool thread, which must not meet the switch).
            await SolviTroServerFixture.Eventually(() => global::SolviTro.PreferencesProxy.sharedInstance.Get("SolviTro_HasUploadedConsents", false));
            global::SolviTro.CMPSDK.sharedInstance.switchUserProfile("partners-user");
        }
        var banner = await Popup<BannerPage>();
        await Task.Delay(500); // the SDK says its data is ready (the banner opens) before it ends its start
        await OnMain(() => Tap(banner.GetVisualTreeDescendants().OfType<Label>().Single(l => l.Text == banner.ViewModel.BannerData.VendorListText)));
        var list = await Popup<VendorsPage>();
        var vm = (LanvaNix.ViewModels.VendorsPageViewModel)list.BindingContext;
        string[] Shown() => vm.VendorsData.FilteredVendorsList.Select(v => v.Name).ToArray();
        var ad = vm.VendorsData.VendorsList.Single(v => v.Name == "Ad Partner");
        List<View> views = null;
        View row = null;
        await OnMain(() =>
        {
            views = list.GetVisualTreeDescendants().OfType<View>().ToList();
            row = (View)views.OfType<CollectionView>().Single().ItemTemplate.CreateContent();
            Assert.Equal(["Ad Partner", "Analytics Partner", "Measurement Partner", "Security Partner"], Shown());
            ((IButtonController)views.OfType<Button>().Single(b => b.Text == vm.VendorsData.GoogleVendorsText)).SendClicked();
            Assert.Equal(["Google Ads Partner A", "Google Ads Partner B"], Shown());
            ((IButtonController)views.OfType<Button>().Single(b => b.Text == vm.VendorsData.IabVendorsText)).SendClicked();
            var search = views.OfType<SearchBar>().Single();
            search.Text = "ad";
            Assert.Equal(["Ad Partner"], Shown());
            search.Text = "nobody";
            Assert.Empty(Shown());
            search.Text = "";
        });
        // A filter on one purpose (the filter icon's panel: its tick, then apply) narrows the IAB list; clearing it restores it.
        foreach (var expected in new[] { ["Ad Partner", "Analytics Partner"], Shown() })
        {
            await OnMain(() => Tap(views.OfType<Image>().Single(i => i.Source is FileImageSource { File: "filter_icon.png" })));
            var panel = await Popup<SdkFiltersPage>();
            await OnMain(() =>
            {
                Tap((View)panel.GetVisualTreeDescendants().OfType<Label>().Single(l => l.Text == "Store and/or access information on a device").Parent);
                ((IButtonController)panel.GetVisualTreeDescendants().OfType<Button>().Single(b => b.Text == "Apply")).SendClicked();
            });
            await SolviTroServerFixture.Eventually(() => !MopupService.Instance.PopupStack.Contains(panel));
            Assert.Equal(expected, Shown());
        }
        await OnMain(() =>
        {
            row.BindingContext = ad;
            Tap(row);
        });
        var details = await Popup<VendorDetailsPage>();
        await OnMain(() =>
        {
            var texts = details.GetVisualTreeDescendants().OfType<Label>().Where(l => l.IsVisible).Select(l => l.Text).ToList();
            Assert.Equal(["Ad Partner", "View privacy policy"], texts.Take(2));
            Assert.Contains("Store and/or access information on a device", texts);
            Assert.Contains("Use limited data to select advertising", texts);
            Tap(details.GetVisualTreeDescendants().OfType<Label>().Single(l => l.Text == "View privacy policy"));
            Assert.Equal("https://ads.example/privacy", ((Maui.iOS.Essentials.HostBrowser)Microsoft.Maui.ApplicationModel.Browser.Default).Opened[^1].AbsoluteUri);
            Tap(details.GetVisualTreeDescendants().OfType<Image>().First());
        });
        await SolviTroServerFixture.Eventually(() => !MopupService.Instance.PopupStack.OfType<VendorDetailsPage>().Any());

        // Every vendor allowed on the list, then the Ad Partner's toggle turned off; the preference centre saves the choice.
        await OnMain(() =>
        {
            Tap(views.OfType<StackLayout>().Single(s => s.GestureRecognizers.OfType<TapGestureRecognizer>().Any(t => t.Command != null)));
            Tap(row.GetVisualTreeDescendants().OfType<StackLayout>().Single(s => s.GestureRecognizers.OfType<TapGestureRecognizer>().Any(t => t.Command != null)));
            Assert.False(ad.VendorConsentToggleIsOn);
            ((IButtonController)banner.GetVisualTreeDescendants().OfType<Button>().Single(b => b.IsVisible && b.Text == banner.ViewModel.BannerData.ShowPreferencesButtonText)).SendClicked();
        });
        var pc = await Popup<PreferenceCenterPage>();
        string Tc() => global::SolviTro.PreferencesProxy.sharedInstance.Get("IABTCF_TCString", "");
        var before = Tc();
        await OnMain(() => ((IButtonController)pc.GetVisualTreeDescendants().OfType<Button>().Single(b => b.Text == pc.ViewModel.PCData.SavePreferencesButtonText)).SendClicked());
        await SolviTroServerFixture.Eventually(() => Tc() != before && !MopupService.Instance.PopupStack.Any());
        // Vendor consents: MaxVendorId 3, a bit field (0) with vendors 1 and 3 on and the Ad Partner (2) off.
        var bits = SolviTroServerFixture.Bits(Tc());
        Assert.Equal((3, "0101"), (SolviTroServerFixture.Int(bits, 213, 16), bits.Substring(229, 4)));
    }

    static Task OnMain(Action work) => AppFixture.OnMainAsync(() => { work(); return Task.FromResult(0); });

    /// <summary>A tap on the view, as the platform's gesture handler reports it to the view's tap recognizer.</summary>
    static void Tap(View view) => AppFixture.Tap(view, view.GestureRecognizers.OfType<TapGestureRecognizer>().Last());

    static async Task<T> Popup<T>() where T : Mopups.Pages.PopupPage
    {
        T page = null;
        await SolviTroServerFixture.Eventually(() => (page = MopupService.Instance.PopupStack.OfType<T>().LastOrDefault()) != null);
        return page;
    }
}
