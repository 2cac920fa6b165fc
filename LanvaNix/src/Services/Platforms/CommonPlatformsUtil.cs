using FFImageLoading;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using UIKit;
using LanvaNix.ExtensionMethods;
using LanvaNix.Extensions;
using LanvaNix.Library.Maui;
using _Foundation = Foundation;
using _SafariServices = SafariServices;

namespace LanvaNix.Services.Platforms;

/// <summary>
/// Contains the iOS-specific platform functionalities and properties,
/// such as build flags and opening URLs in the browser or within the app.
/// </summary>
public static class CommonPlatformsUtil
{
    public static bool IsDebug
    {
        get
        {
#if DEBUG
            return true;
#else
            return false;
#endif
        }
    }

    public static bool IsProd
    {
        get
        {
#if PROD
            return true;
#else
            return false;
#endif
        }
    }
    public static bool IsQa
    {
        get
        {
#if QA
            return true;
#else
            return false;
#endif
        }
    }

    public static bool TryOpenInPlatformWebview(string url, Action<Exception> OnError = null)
    {
        try
        {
            url = url?.Trim();
            if (url?.IsValidUrl() == true)
            {
                TryOpenNativeInnerWebview(url);
                return true;
            }
            else
            {
                var error = string.IsNullOrWhiteSpace(url) ? "Null Or White Space" : url;
                throw new InvalidNavigationException("Invalid Url: " + error);
            }
        }
        catch (Exception ex)
        {
            OnError?.Invoke(ex);
        }
        return false;
    }

    /// <summary>
    /// First attempts to open URL with external browser. If that doesn't work, opens URL within the app.
    /// </summary>
    /// <param name="url">URL to open</param>
    static void TryOpenNativeInnerWebview(string url)
    {
        TaskManager.Instance.ExecuteAction(() =>
        {
            MainThread.BeginInvokeOnMainThread(() =>
            {
                try
                {
                    var nsUrl = new _Foundation.NSUrl(url);
                    if (UIApplication.SharedApplication.CanOpenUrl(nsUrl))
                    {
                        // External browser
                        UIApplication.SharedApplication.OpenUrl(nsUrl, new _Foundation.NSDictionary(), success => { });
                    }
                    else
                    {
                        // Inner webview
                        var safariViewController = new _SafariServices.SFSafariViewController(nsUrl);
                        var rootViewController = UIApplication.SharedApplication.Windows.FirstOrDefault(window => window.IsKeyWindow)?.RootViewController;
                        if (rootViewController != null)
                        {
                            rootViewController?.PresentViewController(safariViewController, true, null);
                        }
                        else
                        {
                            "Failed to present SFSafariViewController: No appropriate root view controller found.".ReportNonFatalException();
                        }
                    }
                }
                catch (Exception ex)
                {
                    ex?.ReportNonFatalException();
                }
            });
        });
    }

    public static IImageService ImageService { get; } = Locator.GetService<IImageService>();
}
