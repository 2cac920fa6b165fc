/*
 * Shows a full-screen launch ad for a capped number of seconds, then hands control back through
 * the launch ad service. The constructor adds a hidden native banner and, when the service holds a
 * cached ad with an image, that image behind it. It then styles the skip button and starts a
 * progress bar animation that runs for the allowed duration. The ad ends when the animation
 * completes, the skip button is pressed or the banner fails to load, and a shared flag lets only
 * the first of these fade the page and notify the service. When the banner reports an app event,
 * the banner and skip button are revealed and the event is passed to the service for caching.
 */
using AsyncAwaitBestPractices;
using Microsoft.Maui.Devices;
using LanvaNix._Common;
using LanvaNix._Common.Cells.Models;
using LanvaNix.Core.Extensions;
using LanvaNix.Extensions;
using LanvaNix.Platforms.Views;
using LanvaNix.Services;
using LanvaNix.Services.Ads;


namespace LanvaNix.Features
{
public partial class LaunchAdPage : ContentPage, LanvaNix.Platforms.Views.IAdManager
{
	private readonly LaunchAdService launchAdService;
	/// <summary>
	/// Upper bound in seconds. Remote values above it are clamped, so 8 becomes 5 and 3 stays 3.
	/// </summary>
	private const int MaxViewDurationAllowedSeconds = 5;
	private readonly int adViewDurationAllowedSeconds;
	private readonly AdEvent? cachedAd;
	private readonly NativeBannerView interstitialAd;

	public LaunchAdPage(LaunchAdService launchAdService)
	{
	    this.launchAdService = launchAdService ?? throw new ArgumentNullException(nameof(launchAdService));
		InitializeComponent();
		var screenHeight = LanvaNix.Extensions.DeviceExtensions.GetDeviceScreenHeight();
		var screenWidth = LanvaNix.Extensions.DeviceExtensions.GetDeviceScreenWidth();
		
		// Starts fully transparent and stays hidden until DidReceiveAdViewAppEvent fades it in.
		interstitialAd = new NativeBannerView{
			UnitId = RemoteConfig.Current.LaunchAdUnitId,
			AdManager = this,
			ViewItem = new AdViewItem{
				EventCategory = EventCategory.LaunchAd
			},
			IsVisible = true,
			HeightRequest = screenHeight,
			WidthRequest = screenWidth,
			BackgroundColor = Colors.Transparent,
			Opacity = 0
		};
		
		adGridContainer.Insert(0, interstitialAd);
		
		cachedAd = launchAdService?.cachedAdEvent;
		if(cachedAd?.Image != null){
			var image = new Image{
				Source = cachedAd?.Image ?? "",
				IsVisible = true,
				HeightRequest = screenHeight,
				WidthRequest = screenWidth,
				Aspect = Aspect.AspectFill,
				Opacity = 0
			};
			// Inserting at index 0 after the banner puts the image before it among the container's
			// children, so the banner is drawn over the image once shown.
			adGridContainer.Insert(0, image);
			image.FadeTo(1, 300);
		}

		// Falls back to the maximum when the remote config or its value is null.
		var duraitionSeconds = RemoteConfig.Current?.LaunchAdDurationInSeconds ?? MaxViewDurationAllowedSeconds;
		adViewDurationAllowedSeconds = (duraitionSeconds <= MaxViewDurationAllowedSeconds) ? duraitionSeconds : MaxViewDurationAllowedSeconds;
		
		var canOverrideColors = RemoteConfig.Current?.LaunchAdAllowAdVariablesOverride ?? false;
		SetSkipButtonUi(canOverrideColors);
		AnimateBoxView(canOverrideColors);
	}

	private void SetSkipButtonUi(bool canOverrideColors){
		var buttonText = cachedAd?.ButtonText ?? "SKIP";
		var buttonLabelColorHex = cachedAd?.ButtonLabelColorHex ?? "#FFFFFF";
		var buttonPrimaryColorHex = cachedAd?.ButtonPrimaryColorHex ?? "#E6000000";
		
		// Text and colors take the remote default when overrides are allowed and that default is
		// set, otherwise the cached ad's value, otherwise the built-in default.
		skipButton.Text = canOverrideColors ? (RemoteConfig.Current?.LaunchAdDefaultButtonText ?? buttonText) : buttonText;
		var linkColorHex = canOverrideColors ? (RemoteConfig.Current?.LaunchAdDefaultButtonLabelColorHex ?? buttonLabelColorHex) : buttonLabelColorHex;
		skipButton.TextColor = Color.FromArgb(linkColorHex);
		skipButton.BorderWidth = 1.0;
	    skipButton.BorderColor = skipButton.TextColor;
		var primaryColorHex = canOverrideColors ? (RemoteConfig.Current?.LaunchAdDefaultButtonPrimaryColorHex ?? buttonPrimaryColorHex) : buttonPrimaryColorHex; 
		skipButton.BackgroundColor = Color.FromArgb(primaryColorHex);
	}

	private void AnimateBoxView(bool canOverrideColors){
		// Converts pixels to device-independent units, e.g. 1080 px at density 3 gives a width of
		// 360.
		var screenWidth = DeviceDisplay.MainDisplayInfo.Width / DeviceDisplay.MainDisplayInfo.Density;
		
		if(ProgressView is null){
			LaunchAdFinished().SafeFireAndForget();
		}
		var defaultProgressBarColorHex = cachedAd?.ProgressBarColorHex ?? "#1272AF";
		var progressBarColorHex = canOverrideColors ? (RemoteConfig.Current?.LaunchAdDefaultProgressBarColorHex ?? defaultProgressBarColorHex) : defaultProgressBarColorHex;
		
		if(ProgressView is null){
			return;
		}
		
		ProgressView.BackgroundColor = Color.FromArgb(progressBarColorHex);
		
		var animation = new Animation();
		var widthAnimation = new Animation(v => ProgressView.WidthRequest = v, 0, screenWidth, Easing.Linear);
		animation.Add(0, 1.0, widthAnimation);
		
		// The length is the duration in milliseconds, e.g. 5 s gives 5000 ms, so the bar reaches
		// full width as the ad times out, and its completion ends the ad.
		animation.Commit(ProgressView, "BoxViewAnimation", length: (uint)(adViewDurationAllowedSeconds * 1000), rate: 16,  finished: (x, y) => {
			LaunchAdFinished().SafeFireAndForget();
		});
	}
	
	private void Skip_Button_Clicked(object sender, EventArgs e){
			LaunchAdFinished().SafeFireAndForget();
	}
	
	/// <summary>
	/// Set to 1 by the first LaunchAdFinished call and never reset.
	/// </summary>
	private int finished;

	/// <summary>
	/// The timer, skip and load failure each call it; only the first ends the ad.
	/// </summary>
	private async Task LaunchAdFinished(){
		if (Interlocked.Exchange(ref finished, 1) == 1)
			return;
		// The whole container fades out before the service is told the ad is done.
		await adGridContainer.FadeTo(0, 300);
		launchAdService.LaunchAdFinished();
	}

	public void DidFailToReceiveAd(BaseAdViewItem viewItem)
	{
		LaunchAdFinished().SafeFireAndForget();
	}

	public void DidReceiveAdViewAppEvent(string name, string info){
			skipButton.FadeTo(1, 300);
			interstitialAd.FadeTo(1, 300);
			
			//Fire off and forget
			Task.Run(() => {
				launchAdService.CacheReceivedAdViewEventAsync(name, info).SafeFireAndForget();
			});
	}

	/// <summary>
	/// Required by the ad manager interface; no action is taken here.
	/// </summary>
	public void DidReceiveAd(BaseAdViewItem viewItem){}

	public void DidRecordImpression(){}
}
}
