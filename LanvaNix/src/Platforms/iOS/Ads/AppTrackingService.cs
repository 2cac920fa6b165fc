/*
 * Requests App Tracking Transparency permission on iOS 14 and later, and relays Google Mobile Ads
 * banner callbacks to an IAdManager. The banner delegate forwards each ad event to AdManager when
 * one is set. After a load succeeds or fails, it also clears IsLoading on its ViewItem, so both
 * properties need to be assigned before the banner loads. A nested delegate relays banner app
 * events in the same way.
 */
using AppTrackingTransparency;
using UIKit;
using LanvaNix.Platforms.Views;
using LanvaNix._Common.Cells.Models;

namespace LanvaNix.Platforms.iOS.Ads;

public class AppTrackingService : LanvaNix.Services.Ads.Interfaces.IAppTrackingService
{
	public void RequestTrackingAuthorization()
	{
		// Below iOS 14 nothing is requested and the response callback never runs.
		if (UIDevice.CurrentDevice.CheckSystemVersion(14, 0))
		{
			ATTrackingManager.RequestTrackingAuthorization(OnAuthorizationResponse);
		}
	}

	/// <summary>
	/// Empty hook that receives the user's tracking choice; subclasses override it to act on the
	/// status.
	/// </summary>
	protected virtual void OnAuthorizationResponse(ATTrackingManagerAuthorizationStatus status)
	{
	}
}
public class CustomBannerViewDelegate : Google.MobileAds.BannerViewDelegate
{
	public IAdManager? AdManager { get; set; }
	public BaseAdViewItem? ViewItem { get; set; }

	public override void DidReceiveAd(Google.MobileAds.BannerView view)
	{
		AdManager?.DidReceiveAd(ViewItem);
		FinishLoadingAd(ViewItem);
	}

	public override void DidFailToReceiveAd(Google.MobileAds.BannerView view, Foundation.NSError error)
	{
		AdManager?.DidFailToReceiveAd(ViewItem);
		FinishLoadingAd(ViewItem);
	}

	public override void DidRecordImpression(Google.MobileAds.BannerView view)
	{
		AdManager?.DidRecordImpression();
	}

	public override void DidRecordClick(Google.MobileAds.BannerView view)
	{
		AdManager?.DidRecordClick();
	}

	public override void DidDismissScreen(Google.MobileAds.BannerView adView)
	{
		AdManager?.DidDismissScreen();
	}

	public override void WillPresentScreen(Google.MobileAds.BannerView adView)
	{
		AdManager?.WillPresentScreen();
	}

	public override void WillDismissScreen(Google.MobileAds.BannerView adView)
	{
		AdManager?.WillDismissScreen();
	}

	/// <summary>
	/// Runs after both success and failure so the item's loading flag is cleared either way; a null
	/// item is ignored.
	/// </summary>
	protected virtual void FinishLoadingAd(BaseAdViewItem? viewItem)
	{
		if (viewItem is not null)
		{
			viewItem.IsLoading = false;
		}
	}

	public class LaunchAdViewAppEventDelegate : Google.MobileAds.AppEventDelegate
	{
		public IAdManager? AdManager { get; set; }
		public override void AdViewDidReceiveAppEvent(Google.MobileAds.BannerView banner, string name, string info)
		{
			AdManager?.DidReceiveAdViewAppEvent(name, info);
		}
	}
}
