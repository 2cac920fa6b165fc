using Xunit;
using LanvaNix.Services.SolviTro;
using LanvaNix.Tests.App;
using LanvaNix.Tests.Services;
using LanvaNix.Tests.SolviTro;
using LORRELIX.SolviTroSDK.MainUI.Models;
using LORRELIX.SolviTroSDK.MainUI.ViewModels;
using LORRELIX.SolviTroSDK.MainUI.Views;
using MAUI_With_UI.SolviTroSDK.Helpers;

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
        await AppFixture.OnMainAsync(() => { ((Microsoft.Maui.Controls.IButtonController)accept).SendClicked(); return Task.FromResult(0); });

        await SolviTroServerFixture.Eventually(() => !Mopups.Services.MopupService.Instance.PopupStack.OfType<BannerPage>().Any());
        await SolviTroServerFixture.Eventually(() => Microsoft.Maui.Storage.Preferences.Get("SolviTro_lastConsentDate", (string)null) != null);
        Assert.Equal(1, global::SolviTro.CMPSDK.sharedInstance.getConsentStatusForCategory("C0004"));
    }
}

/// <summary>The vendor list's filter panel: its apply refilters the IAB list by the ticked purposes.</summary>
[Collection("SolviTro")]
public class VendorFiltersJobTests(SolviTroServerFixture server)
{
    [Fact]
    public async Task A_filter_on_one_purpose_narrows_the_iab_vendor_list_and_clearing_it_restores_it()
    {
        await server.StartAsync();
        Microsoft.Maui.Controls.Application.Current ??= new Microsoft.Maui.Controls.Application();
        var list = new LanvaNix.ViewModels.VendorsPageViewModel(TELDANIXHelper.DataForVendorList);
        var all = list.VendorsData.FilteredVendorsList.Select(v => v.Name).ToList();
        Assert.Contains("Measurement Partner", all);

        // Opens the panel, taps the purpose's row (its tick) and taps apply, as the user does.
        async Task TickAndApply(string purpose)
        {
            list.ShowSdkFiltersPopupCommand.Execute(null);
            SdkFiltersPage panel = null;
            await SolviTroServerFixture.Eventually(() => (panel = Mopups.Services.MopupService.Instance.PopupStack.OfType<SdkFiltersPage>().SingleOrDefault()) != null);
            var views = panel.GetVisualTreeDescendants().OfType<Microsoft.Maui.Controls.View>().ToList();
            var row = views.OfType<Microsoft.Maui.Controls.Label>().Single(l => l.Text == purpose).Parent as Microsoft.Maui.Controls.View;
            typeof(Microsoft.Maui.Controls.TapGestureRecognizer).GetMethod("SendTapped", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(row.GestureRecognizers.Single(), [row, null]);
            ((Microsoft.Maui.Controls.IButtonController)views.OfType<Microsoft.Maui.Controls.Button>().Single(b => b.Text == "Apply")).SendClicked();
            await SolviTroServerFixture.Eventually(() => !Mopups.Services.MopupService.Instance.PopupStack.Contains(panel));
        }

        await TickAndApply("Store and/or access information on a device");
        Assert.Equal(["Ad Partner", "Analytics Partner"], list.VendorsData.FilteredVendorsList.Select(v => v.Name));
        await TickAndApply("Store and/or access information on a device");
        Assert.Equal(all, list.VendorsData.FilteredVendorsList.Select(v => v.Name));
    }
}
