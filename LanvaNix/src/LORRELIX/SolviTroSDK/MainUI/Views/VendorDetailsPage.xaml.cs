/*
 * A popup page shows one vendor's details from a view model that the constructor prepares once the
 * page is built. Tapping a link opens the vendor's privacy or legitimate-interest page in the
 * system browser, using language-matched URLs for IAB TCF v2 vendors. Each switch is recolored
 * when it loads and again on every toggle.
 */
using System;
using System.Linq;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Graphics;
using Mopups.Pages;
using SolviTro;
using static SolviTro.TELDANIXEnums;
using LORRELIX.SolviTroSDK.Helpers;
using LORRELIX.SolviTroSDK.MainUI.ViewModels;

namespace LORRELIX.SolviTroSDK.MainUI.Views
{
	public partial class VendorDetailsPage : PopupPage
	{
		public readonly VendorDetailsViewModel ViewModel;

		public VendorDetailsPage(VendorDetailsViewModel vm)
		{
			ViewModel = vm;
			BindingContext = ViewModel;
			InitializeComponent();
			// This runs after InitializeComponent because DomainsList only exists once the XAML is
			// loaded.
			BindableLayout.SetItemTemplate(DomainsList, CreateCookieDataTemplate());

			vm.InitialSetup();
		}

		private async void CloseVendorsPage()
		{
			await Mopups.Services.MopupService.Instance.PopAsync();
		}

		private void BackTapped(object sender, EventArgs e)
		{
			CloseVendorsPage();
		}

		private async void PolicyLinkTapped(object sender, EventArgs e)
		{
			string IABTCFPrefix = SolviTro.TELDANIXEnums.IABTCFPrefix.IAB.ToString().getCustomGroupIdPrefix(SolviTro.TELDANIXEnums.IABTCFVersion.V2);

			string link = ViewModel.VendorData.CurrentVendor.PolicyUrl;

			// For IAB TCF v2 vendors, the Urls entry matching the current language replaces
			// PolicyUrl. If no entry matches, PolicyUrl stays.
			if (ViewModel.VendorData.IabType == IABTCFPrefix)
			{
				var linkUri = ViewModel.VendorData.CurrentVendor.Urls.FirstOrDefault(x => x.LangId == ViewModel.VendorData.LanguageFromCulture);


				if (linkUri != null)
				{
					link = linkUri.Privacy;
				}
			}

			// A null or empty link opens nothing.
			if (!string.IsNullOrEmpty(link))
				await Browser.OpenAsync(link, BrowserLaunchMode.SystemPreferred);
		}

		private async void LegIntClaimTapped(object sender, EventArgs e)
		{
			string IABTCFPrefix = SolviTro.TELDANIXEnums.IABTCFPrefix.IAB.ToString().getCustomGroupIdPrefix(SolviTro.TELDANIXEnums.IABTCFVersion.V2);

			// Vendors that are not IAB TCF v2, or that have no URL for the current language, make
			// this tap do nothing.
			if (ViewModel.VendorData.IabType == IABTCFPrefix)
			{
				var linkUri = ViewModel.VendorData.CurrentVendor.Urls.FirstOrDefault(x => x.LangId == ViewModel.VendorData.LanguageFromCulture);


				if (linkUri != null)
				{
					await Browser.OpenAsync(linkUri.LegIntClaim, BrowserLaunchMode.SystemPreferred);
				}

			}
		}

		private void Switch_Toggled(object sender, ToggledEventArgs e)
		{
			var switchControl = (Switch)sender;
			ModifySwitchColors(switchControl);
		}

		private void Switch_Loaded(object sender, EventArgs e)
		{
			var switchControl = (Switch)sender;
			ModifySwitchColors(switchControl);
		}

		private void ModifySwitchColors(Switch @switch)
        {
			string switchInactiveColor = ViewModel.VendorData.ToggleInactiveColor;

			// The comparison ignores case, so "#FFFFFF" matches "#ffffff". Without the app's
			// SwitchInActiveColor resource, an off switch would blend into the background.
			if (ViewModel.VendorData.ToggleInactiveColor.ToLower() == ViewModel.VendorData.BackgroundColor.ToLower())
			{
				switchInactiveColor = (Microsoft.Maui.Controls.Application.Current.Resources["SwitchInActiveColor"] as Color).ToHex();
			}
			
			// Android gets one tint chosen by the switch's state. Other platforms get both colors
			// at once.
			if (DeviceInfo.Platform == DevicePlatform.Android)
			{
				var switchTintColor = @switch.IsToggled ? ViewModel.VendorData.ToggleActiveColor : switchInactiveColor;
				 SwitchColorHelper.ModifySwitchColors(@switch.Handler as Microsoft.Maui.Handlers.ISwitchHandler, switchTintColor);
				
			}
			else
            {
				SwitchColorHelper.ModifySwitchColors(@switch.Handler as Microsoft.Maui.Handlers.ISwitchHandler, ViewModel.VendorData.ToggleActiveColor, switchInactiveColor);
			}
		}
	}
}
