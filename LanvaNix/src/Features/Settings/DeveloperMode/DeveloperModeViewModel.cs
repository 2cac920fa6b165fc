/*
 * Builds the developer-mode settings list shown on this page. On each page load the collection is
 * cleared and refilled on the main thread with four tappable items, each wrapped in an
 * AsyncLockedCommand. Two items navigate to sub-routes, one confirms and then throws to simulate a
 * crash, and one removes the cached developer-mode password, tells the settings page to reload and
 * navigates back. Subclasses can override the item list and both actions.
 */
using CommunityToolkit.Mvvm.Messaging;
using LanvaNix._Common.Cells.Models;
using LanvaNix._Common.Cells;
using LanvaNix._Common.Utils;
using LanvaNix.Common;
using LanvaNix.Resources.Strings;
using System.Runtime.CompilerServices;
using System.Collections.ObjectModel;
using Akavache;
using LanvaNix._Common.ViewModels;

namespace LanvaNix.Features.Settings.DeveloperMode;

public class DeveloperModeViewModel : BaseViewModel
{
	#region Properties
	/// <summary>
	/// Refilled on every page load; the shown code changes it only inside the main-thread callback,
	/// so bound views are updated from the UI thread.
	/// </summary>
	public ObservableCollection<ViewItem> DeveloperModeSettings { get; } = [];
    protected readonly ISecureBlobCache SecureCache;
	#endregion

	#region Constructors and Destructors
	public DeveloperModeViewModel(ISecureBlobCache secureCache)
    {
        // A null cache fails here at construction rather than later when developer mode is
        // disabled.
        SecureCache = secureCache ?? throw new ArgumentNullException(nameof(secureCache));
    }
	#endregion

	#region Protected Methods
	protected override Task LoadPageAsync(PageLoadArgs<NullDataLoadOptions> loadArgs)
	{
		// The returned task completes before the list is filled, because this work is only queued
		// to the main thread.
		MainThread.BeginInvokeOnMainThread(() =>
		{
			// Clearing first stops repeated loads from duplicating the items.
			DeveloperModeSettings.Clear();
			LoadDeveloperModeSettings();
		});

		return Task.CompletedTask;
	}
	protected virtual void LoadDeveloperModeSettings()
	{
		DeveloperModeSettings.Add(new SimpleSettingItem
		{
			Title = AppRes.SimulatedCrash,
			TapCommand = new AsyncLockedCommand(ShowSimulatedCrashAlertAsync)
		});
        DeveloperModeSettings.Add(new SimpleSettingItem
        {
            Title = AppRes.DeviceLogs,
            TapCommand = new AsyncLockedCommand(() => Navigation.NavigateToAsync(Routes.Instance.DeviceLogs, concatRoute: true))
        });
        DeveloperModeSettings.Add(new SimpleSettingItem
        {
            Title = AppRes.TestHomePage,
            TapCommand = new AsyncLockedCommand(() => Navigation.NavigateToAsync(Routes.Instance.TestHomePage, concatRoute: true))
        });
        DeveloperModeSettings.Add(new SimpleSettingItem
		{
			Title = AppRes.DisableDevMode,
			TapCommand = new AsyncLockedCommand(DisableDeveloperModeAsync)
		});
	}
    protected virtual async Task DisableDeveloperModeAsync()
    {
        // Clear developer mode credentials in cache
        await SecureCache.InvalidateObject<string>("CacheDeveloperModePasswordKey");

        // We have to reload the settings page so it can determine if the dev mode was turned off
        WeakReferenceMessenger.Default.Send(new ReloadSettingsPageMessage(true));

        // Navigate back to the previous page
        Navigation.NavigateBack();
    }
    protected virtual async Task ShowSimulatedCrashAlertAsync()
    {
        var res = await Alerts.DisplayActionAlertAsync(AppRes.Areyousure, "This will cause a crash in AppCenter for Debug only");
        // A declined alert returns normally; a confirmed one ends in the exception below.
        if (res)
        {
            throw new InvalidOperationException("Test crash exception");
        }
    }
	#endregion
}
