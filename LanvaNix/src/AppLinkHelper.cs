/*
 * Routes incoming URLs to the app's link service. Both entry points first mark the app state as
 * launched from an app link. They then try the URL as a direct app link and, if that fails, as a
 * Firebase dynamic link whose resolved target goes through the same direct path. Every direct
 * attempt is normalized by GetSanitizedAppLink before it reaches IAppLinkService.TryOpenAppLink.
 */
using System;
using Firebase.DynamicLinks;
using Foundation;
using LanvaNix.Library.Application;
using LanvaNix.Services;
using LanvaNix.Services.AppLinks.Interfaces;
using LanvaNix.Services.AppLinks.Models;

namespace LanvaNix;
public static class AppLinkHelper
{
    public static bool ContinueUserActivity(NSUserActivity userActivity)
    {
        // The flag is set even when neither handler accepts the link.
        OpeningFromAppLink();

        var result = false;

        // The Firebase check runs only when the direct app-link attempt returns false.
        if (HandleAppLinkUserActivity(userActivity))
        {
            result = true;
        }
        else if (HandleFirebaseDynamicLink(userActivity.WebPageUrl))
        {
            result = true;
        }

        return result;
    }

    public static bool OpenUrl(NSUrl url)
    {
        OpeningFromAppLink();

        var result = false;
        if (url != null)
        {
            if (HandleAppLinkUrl(url))
            {
                result = true;
            }
            else if (HandleFirebaseDynamicLink(url))
            {
                result = true;
            }
        }

        return result;
    }

    private static bool HandleAppLinkUserActivity(NSUserActivity userActivity)
    {
        var result = false;

        // Only web-browsing activities, which carry a WebPageUrl, are tried as app links. Any
        // other activity type yields false.
        if (userActivity.ActivityType == (string)NSUserActivityType.BrowsingWeb)
        {
            if (HandleAppLinkUrl(userActivity.WebPageUrl))
            {
                result = true;
            }
        }         

        return result;
    }

    private static bool HandleFirebaseDynamicLink(NSUrl url)
    {
        // HandleUniversalLink returns whether Firebase recognized the URL. The target is resolved
        // later in the callback, so the result of HandleAppLinkUrl there and any error are not
        // reported back to the caller.
        var result = DynamicLinks.SharedInstance.HandleUniversalLink(url, (dynamicLink, error) =>
        {
            if (dynamicLink is not null && dynamicLink.Url is not null)
            {
                HandleAppLinkUrl(dynamicLink.Url);
            }
        });

        return result;
    }

    private static bool HandleAppLinkUrl(NSUrl url)
    {
        return HandleAppLinkUrl(url?.AbsoluteString);
    }  

    public static void OpeningFromAppLink()
    {
        var stateManager = Locator.GetService<StateManager>();
        // ORing in the flag keeps any flags that are already set.
        stateManager.SetAppFlags(stateManager.CurrentAppFlags | AppFlags.LaunchedFromAppLink);
    }

    public static bool HandleAppLinkUrl(string url)
    {
        if (string.IsNullOrEmpty(url))
        {
            return false;
        }

        url = GetSanitizedAppLink(url);
        AppLink appLink;
        var appLinkService = Locator.GetService<IAppLinkService>();
        if (appLinkService.TryOpenAppLink(url, out appLink))
        {
            return true;
        }
        return false;
    }

    public static string GetSanitizedAppLink(string url)
    {
        if (string.IsNullOrWhiteSpace(url))
        {
            return url;
        }
        
        // The Uri constructor throws UriFormatException for relative or malformed input, so only
        // null or whitespace input skips parsing.
        var uri = new Uri(url);
        var scheme = uri?.Scheme?.ToLower();;
        var uriAuthority = uri?.Authority?.ToLower();;

        if (LanvaNix.Services.AppLinks.Util.AppLinkConfig.Schemes.ToList().Contains(scheme) &&
            !LanvaNix.Services.AppLinks.Util.AppLinkConfig.Authorities.Any(x => x.Equals(uriAuthority))
        )
        {
            var pathWithoutSchemeAndAuthority = url.Replace(scheme + "://", string.Empty);
            string replacedUrl = $"{scheme}://app.team-app.example/{pathWithoutSchemeAndAuthority}";
            return replacedUrl;
        }
        return url;
    }
}
