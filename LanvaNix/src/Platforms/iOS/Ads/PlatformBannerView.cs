/*
 * Extends the iOS Google Mobile Ads BannerView so that each instance carries custom delegates and
 * loads requests targeted by event-category data. Every constructor calls InitializeBanner, so the
 * delegates exist before AdManager or ViewItem is set, and those setters can push their values
 * into them. PlatformLoadRequest builds the request off the main thread, awaiting the category's
 * advertiser data for custom targeting, then loads it on the main thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CoreGraphics;
using Google.MobileAds;
using Google.MobileAds.DoubleClick;
using Microsoft.Maui.ApplicationModel;
using LanvaNix._Common.Cells.Models;
using LanvaNix.Platforms.Views;
using LanvaNix.Services.Ads;

namespace LanvaNix.Platforms.iOS.Ads;

public class PlatformBannerView : BannerView, IPlatformBannerView
{
    private IAdManager _adManager;
    private BaseAdViewItem _viewItem;

    public PlatformBannerView()
    {
        InitializeBanner();
    }

    public PlatformBannerView(Foundation.NSCoder coder) : base(coder)
    {
        InitializeBanner();
    }

    public PlatformBannerView(AdSize size) : base(size)
    {
        InitializeBanner();
    }

    public PlatformBannerView(AdSize size, CGPoint origin) : base(size, origin)
    {
        InitializeBanner();
    }

    protected PlatformBannerView(Foundation.NSObjectFlag t) : base(t)
    {
        InitializeBanner();
    }

    protected internal PlatformBannerView(ObjCRuntime.NativeHandle handle) : base(handle)
    {
        InitializeBanner();
    }

    public void InitializeBanner()
    {
        // The AdManager and ViewItem setters forward only to these exact delegate types, so
        // replacing the delegates later with other types stops the forwarding.
        Delegate = new CustomBannerViewDelegate();
        AppEventDelegate = new CustomBannerViewDelegate.LaunchAdViewAppEventDelegate();
    }
    
    public IAdManager AdManager
    {
        get => _adManager;
        set
        {
            _adManager = value;

            // Propagate the AdManager to the delegate if it's already assigned
            if (Delegate is CustomBannerViewDelegate customDelegate)
            {
                customDelegate.AdManager = _adManager;
            }

            // Similarly, if needed, propagate it to the AppEventDelegate
            if (AppEventDelegate is CustomBannerViewDelegate.LaunchAdViewAppEventDelegate appEventDelegate)
            {
                appEventDelegate.AdManager = _adManager;
            }
        }
    }
    
    public BaseAdViewItem ViewItem
    {
        get => _viewItem;
        // Only the banner delegate receives the view item; the app-event delegate receives
        // AdManager alone.
        set
        {
            _viewItem = value;

            // Propagate the ViewItem to the delegate if it's already assigned
            if (Delegate is CustomBannerViewDelegate customDelegate)
            {
                customDelegate.ViewItem = _viewItem;
            }
        }
    }

    public void PlatformLoadRequest(EventCategory category)
    {
        // The task is not awaited, so the method returns before the request is built or loaded.
        Task.Run(async () =>
        {
            var request = await LoadAdWithDataAsync(category);
            MainThread.BeginInvokeOnMainThread(() => LoadRequest(request));
        });
    }

    private async Task<Request> LoadAdWithDataAsync(EventCategory category)
    {
        var advertiserData = await category.ExtractAdvertiserDataAsync();
        var request = Request.GetDefaultRequest();
        request.CustomTargeting = ConvertToNSDictionary(advertiserData);

        return request;
    }

    private static Foundation.NSDictionary<Foundation.NSString, Foundation.NSString>
        ConvertToNSDictionary(Dictionary<string, string> dictionary)
    {
        // Keys and Values of the same unmodified Dictionary enumerate in matching order, so the
        // two arrays pair each key with its value; a null dictionary yields empty targeting.
        if (dictionary != null)
            return new Foundation.NSDictionary<Foundation.NSString, Foundation.NSString>(
                dictionary.Keys.Select(k => new Foundation.NSString(k)).ToArray(),
                dictionary.Values.Select(v => new Foundation.NSString(v)).ToArray());

        return new Foundation.NSDictionary<Foundation.NSString, Foundation.NSString>();
    }
}
