using Xunit;
using LanvaNix.Services.SolviTro;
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
            new SolviTroService().Initialize();
            await ready.Task.WaitAsync(TimeSpan.FromSeconds(15));
            // The SDK raises the event before it ends its start (its lists of pending changes).
            await Task.Delay(500);
        }
        finally { TELDANIXHelper.OTUI_DataIsReady -= onReady; }

        var pc = new PreferenceCenterViewModel(TELDANIXHelper.DataForPreferenceCenter, TELDANIXHelper.DsIdInfo);
        Assert.Same(pc, new PreferenceCenterPage(pc).BindingContext);
        var purpose = pc.PCData.ParentGroups.First(p => !p.IsReadOnly);
        var details = new PurposeDetailsViewModel(TELDANIXHelper.DataForPreferenceCenter, purpose);
        Assert.Same(details, new PurposeDetailsPage(details).BindingContext);
        Assert.Equal(purpose.CustomGroupId, details.PDData.CurrentPurpose.CustomGroupId);
        var wanted = !purpose.UiControlState;
        pc.ToggleCommand.Execute(purpose);
        server.Sdk.saveChanges();

        Assert.Equal(wanted, purpose.UiControlState);
        Assert.Equal(wanted ? 1 : 0, server.Sdk.getConsentStatusForCategory(purpose.CustomGroupId));
    }
}
