/*
 * Content page that hides Shell's tab and navigation bars each time it appears, and whose update
 * handler opens an App Store link, alerting the user if that launch fails.
 */
using System;
using Microsoft.Maui.Controls;
using Microsoft.Maui.ApplicationModel;

namespace LanvaNix.Features.AppUpdates;

public class UpdatePage : ContentPage
{
    protected override async void OnAppearing()
    {
        base.OnAppearing();
        Shell.SetTabBarIsVisible(this, false);
        Shell.SetNavBarIsVisible(this, false);
        await Task.Delay(2000);
    }

    protected async void UpdateButton_OnClicked(object sender, EventArgs e)
    {
        string appStoreUrl = "https://apps.apple.com/us/app/example-app/idAPP_STORE_ID";
        string appStoreName = "App Store";
        var result = await Launcher.Default.TryOpenAsync(appStoreUrl);
        // TryOpenAsync reports failure as false instead of throwing, so this check is the only
        // failure path.
        if (!result)
        {
            await DisplayAlert("App update", $"Failed to launch the {appStoreName} app", "OK");
        }
    }
}
