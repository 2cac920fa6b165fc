/*
 * Reports whether an alert may be shown for a MAUI view: the view needs a native UIView, and the
 * topmost presented controller must exist and not be a toolkit popup.
 */
using LanvaNix.Services.Interfaces;
using System.Linq;
using UIKit;

namespace LanvaNix.Platforms.iOS.Services;

public class AlertAvailabilityService : IAlertAvailabilityService
{
    public bool IsAvailableToShowAlert(Microsoft.Maui.Controls.VisualElement view)
    {
        var top = GetTopViewController();
        var result = view?.Handler?.PlatformView is UIView && top is not null and not CommunityToolkit.Maui.Core.Views.MauiPopup;
        return result;
    }

    private UIViewController GetTopViewController()
    {
        // Takes the first foreground-active window scene and its key window; any null along the
        // way yields null, which makes the availability check false.
        var staticVcs = UIApplication.SharedApplication.ConnectedScenes.FirstOrDefault(x => x.ActivationState == UISceneActivationState.ForegroundActive) as UIWindowScene;
        var window = staticVcs?.Windows.FirstOrDefault(x => x.IsKeyWindow);
        var topWindow = window?.RootViewController;
        // Find top presenting view controller
        while (topWindow?.PresentedViewController != null)
        {
            topWindow = topWindow.PresentedViewController;
        }

        return topWindow;
    }
}
