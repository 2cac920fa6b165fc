/*
 * A popup page shows the preference center from a view model and sends accept-all, reject-all and
 * save actions to the shared CMPSDK instance. After each action it flags the vendor and SDK lists
 * for reset and pops every popup. While it is subscribed, it listens for SDK events and rebuilds
 * the group list on PC_DATA_UPDATE. Switch colors are recomputed when a switch loads and whenever
 * it toggles, and tapping a purpose pushes a details popup on top.
 */
using System;
using System.Threading.Tasks;

using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.ApplicationModel.DataTransfer;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Handlers;

using Mopups.Pages;
using Mopups.Services;
using Mopups.Enums;
using Mopups.Animations;

using Newtonsoft.Json.Linq;

using SolviTro;

using LORRELIX.SolviTroSDK.MainUI.Models;
using LORRELIX.SolviTroSDK.MainUI.ViewModels;
using LORRELIX.SolviTroSDK.Helpers;


namespace LORRELIX.SolviTroSDK.MainUI.Views;

public partial class PreferenceCenterPage : PopupPage
{

	public readonly PreferenceCenterViewModel ViewModel;

	public PreferenceCenterPage()
	{
	}

	
	/// <summary>
	/// InitialSetup runs before the view model becomes the binding context, and the SDK event
	/// subscription made here is the only one.
	/// </summary>
	public PreferenceCenterPage(PreferenceCenterViewModel vm)
    {
		InitializeComponent();

		this.ViewModel = vm;
		vm.InitialSetup();
        
		this.BindingContext = this.ViewModel;
		CMPSDK.sharedInstance.SolviTroEventsSubscription += SDKEventHandler;
	}

    protected override void OnDisappearing()
    {
        base.OnDisappearing();
        // This removes the subscription added in the constructor, so the page gets no group
        // updates once it has disappeared.
        CMPSDK.sharedInstance.SolviTroEventsSubscription -= SDKEventHandler;
    }

    async void PolicyLinkOnTapped(object sender, System.EventArgs e)
    {
        await Browser.OpenAsync(ViewModel.PCData.PolicyLinkUrl, BrowserLaunchMode.SystemPreferred);
    }
    
    public void AcceptOnClick(object sender, System.EventArgs e)
    { 
        // The SDK call runs on a thread-pool task that is not awaited, so toggle resets and popup
        // closing go ahead without waiting for it to finish.
        _ = Task.Run(async () =>
        {
            CMPSDK.sharedInstance.preferenceCenterAcceptAll();
            await Task.CompletedTask;
        });
        
        RestartToggleValues();
        CloseAllPopupPages();
    }
    
    public void RejectOnClick(object sender, System.EventArgs e)
    {
        _ = Task.Run(async () =>
        {  
            CMPSDK.sharedInstance.preferenceCenterRejectAll();
            await Task.CompletedTask;
        });
        
        
        RestartToggleValues();
        CloseAllPopupPages();
    }
    
    public void ConfirmMyChoicesOnClick(object sender, System.EventArgs e)
    {  
        _ = Task.Run(async () =>
        {  
            CMPSDK.sharedInstance.saveChanges();
            await Task.CompletedTask;
        });
        
        
        RestartToggleValues();
        CloseAllPopupPages();
    }
    
    private async void ClosePreferenceCenterPage()
    {
        await MopupService.Instance.PopAsync();
    }
    
    private async void CloseAllPopupPages()
    {
        await MopupService.Instance.PopAllAsync();
    }
    
    
    private void SDKEventHandler(object sender, SolviTroEventArgs e)
	{
		// Every other event name is ignored.
		if (e.eventName == SolviTroEvent.EventNamesEnum.PC_DATA_UPDATE)
		{
			var dataPayload = CMPSDK.sharedInstance.dataForPreferenceCenter;
			var purposesArray = new JArray() as JArray;

			// Each group is copied into a new JObject with its control-state keys set from the
			// source, and the list of copies replaces the view model's groups.
			foreach (JObject item in dataPayload["groups"].Children())
			{
				var itemProperties = new JObject(item) as JObject; 
				itemProperties["CustomGroupId"] = item.GetValue("CustomGroupId");
				itemProperties["uiControlState"] = item.GetValue("uiControlState");
				// The legitimate-interest state is set only when the source group has that key.
				if (item.GetValue("uiControlState_LI") != null)
				{
					itemProperties["uiControlState_LI"] = item.GetValue("uiControlState_LI");
				}

				purposesArray.Add(itemProperties);
			    
			}
			ViewModel.UpdateGroupsData(purposesArray);
  		}
	}
    
    private async void PurposeClicked(object? sender, System.EventArgs e)
    { 
        // Only taps on a StackLayout bound to a ConsentModel open details.
        if (sender is StackLayout stackLayout && stackLayout.BindingContext is ConsentModel purpose)
        {
	        var purposeDetailsView = new PurposeDetailsPage(new PurposeDetailsViewModel(SolviTro.CMPSDK.sharedInstance.dataForPreferenceCenter, purpose)); 
	        // The details popup slides in from the right and leaves the same way.
	        purposeDetailsView.Animation = new MoveAnimation (MoveAnimationOptions.Right, MoveAnimationOptions.Right);
	        await MopupService.Instance.PushAsync(purposeDetailsView); 
        }    
    }

	private async void CopyDsIdValueTapped(object? sender, System.EventArgs e)
	{
		// When the view model or its data is null, null is passed to the clipboard.
		await Clipboard.SetTextAsync(ViewModel?.PCData?.DsIdDetailsDsIdValue);
	}
	
	/// <summary>
	/// The color depends on IsToggled, so it is recomputed on every toggle as well as on load.
	/// </summary>
	private void Switch_Toggled(object sender, ToggledEventArgs e)
	{
		 Switch switchControl = (Switch)sender;
		 ModifySwitchColors(switchControl);
	}
    
    
    private void RestartToggleValues()
    {
	    // These are static members, so the flags apply to every reader of those list models.
	    VendorsDataModel.RestartVendorListValues = true;
        SdkListDataModel.RestartSdkListValues = true;
        
    }
	private void Switch_Loaded(object sender, System.EventArgs e)
	{
		Switch switchControl = (Switch)sender;
	    ModifySwitchColors(switchControl);
    }
	private void ModifySwitchColors(Switch @switch)
	{	
		//can't use no/yes active color when background color is same (creates and inactive/invisible switch)
		var toggleInactiveColor = ViewModel.PCData.ToggleInactiveColor; 
		// The comparison ignores case, so "#FFFFFF" matches "#ffffff" and the app resource color
		// is used instead.
		if (ViewModel.PCData.ToggleInactiveColor.ToLower() == ViewModel.PCData.BackgroundColor.ToLower())
		{
			toggleInactiveColor = (Application.Current.Resources["SwitchInActiveColor"] as Color).ToHex();
		}
		
		// On Android one thumb color is chosen from the toggled state, while other platforms get
		// both the active and inactive colors.
		if (DeviceInfo.Current.Platform == DevicePlatform.Android)
		{
			string thumbColor =  @switch.IsToggled ? ViewModel.PCData.ToggleActiveColor : toggleInactiveColor;
			SwitchColorHelper.ModifySwitchColors(@switch.Handler as ISwitchHandler, thumbColor);
		}
		else
		{
			SwitchColorHelper.ModifySwitchColors(@switch.Handler as ISwitchHandler, ViewModel.PCData.ToggleActiveColor, toggleInactiveColor);
		}
    }
    

    void TapGestureRecognizer_Tapped(object sender, TappedEventArgs e)
    {
	    
    }
}
