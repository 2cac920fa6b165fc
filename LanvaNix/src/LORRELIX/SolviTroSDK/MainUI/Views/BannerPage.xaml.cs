using Mopups.Services;
using LORRELIX.SolviTroSDK.MainUI.ViewModels;
using LORRELIX.SolviTroSDK.MainUI.Models;
using Mopups.Pages;
using static SolviTro.CMPSDK;

namespace LORRELIX.SolviTroSDK.MainUI.Views;

public partial class BannerPage : PopupPage
{
	/// <summary>
	/// Set only by the constructor that takes a view model; the parameterless constructor leaves it
	/// null and skips InitializeComponent, so the back-button and policy-link handlers would throw
	/// on a page built that way.
	/// </summary>
	public readonly BannerViewModel ViewModel;


	public BannerPage()
	{

	}

	public BannerPage(BannerViewModel vm)
	{
		ViewModel = vm;
		// The binding context is set before InitializeComponent so the XAML bindings resolve
		// against the view model as soon as they are created.
		BindingContext = ViewModel;
		InitializeComponent();
		vm.InitialSetup();
	}
	public void AcceptOnClick(object sender, EventArgs e)
	{
		// The consent call runs on a background task, so the reset and close below do not wait for
		// it.
		Task.Run(async () =>
		{
			sharedInstance.bannerAccept();
            await Task.CompletedTask;
        });
        RestartToggleValues();
		CloseBannerPage();
	}

	public void RejectOnClick(object sender, EventArgs e)
	{
        Task.Run(async () =>
        {
            sharedInstance.bannerRejectAll();
            await Task.CompletedTask;
        });
        RestartToggleValues();
		CloseBannerPage();
	}

	/// <summary>
    /// Pop (close) the banner page
    /// </summary>
	private async void CloseBannerPage()
    {
		await MopupService.Instance.PopAsync();
	}
    /// <summary>
    /// Android device back button pressed
    /// </summary>
    /// <returns></returns>
    protected override bool OnBackButtonPressed()
    {
        return ViewModel.DeviceBackButtonPressed();
    }

    /// <summary>
    /// When the Banner policy text is tapped this method opens the associated URL
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private async void PolicyLinkOnTapped(object sender, TappedEventArgs e)
    {
        await Browser.OpenAsync(ViewModel.BannerData.PolicyLinkUrl, BrowserLaunchMode.SystemPreferred);
    }

	// Restarting the toggle values will reset any user seen toggle settings after
	// user accepts or rejects cookies - this sets the consent for all toggles
    private void RestartToggleValues()
	{
		// The flags are raised before the page closes so the vendor and SDK lists reload their
		// toggles from the new consent.
		VendorsDataModel.RestartVendorListValues = true;
		SdkListDataModel.RestartSdkListValues = true;
    }

    // iOS will not recognise the tap event on additional description text otherwise
    private void TapGestureRecognizer_Tapped(object sender, TappedEventArgs e)
    {
    }
}
