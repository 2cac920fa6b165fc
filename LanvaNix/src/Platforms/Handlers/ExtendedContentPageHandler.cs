/*
 * Supplies the native view for a MAUI page on iOS. It creates a PlatformPageViewController for the
 * page on first use, then returns that controller's content view: the PageViewController's current
 * platform view if there is one, otherwise the controller's root View.
 */
using System;
using Microsoft.Maui.Controls.Handlers.Items;
using Microsoft.Maui.Handlers;
using Microsoft.Maui.Platform;
using LanvaNix.ViewControllers;
using UIKit;
using ContentView = Microsoft.Maui.Platform.ContentView;

namespace LanvaNix.Platforms.Handlers;

public class ExtendedContentPageHandler : PageHandler
{
    // The page's view controller, which iOS MAUI's PageHandler holds (plain MAUI has none).
    public UIViewController ViewController { get; set; }

    protected override ContentView CreatePlatformView()
    {
        if (ViewController == null)
        {
            // Created only when no controller is held yet, so later calls reuse the stored one,
            // including a controller assigned from outside through the property.
            var vc = new PlatformPageViewController(VirtualView, MauiContext);
            ViewController = vc;
        }

        if (ViewController is PageViewController pageViewController)
        {
            if (pageViewController.CurrentPlatformView is ContentView currentPlatformView)
            {
                return currentPlatformView;
            }
        }

        if (ViewController.View is ContentView
           contentView)
        {
            return contentView;
        }

        throw new InvalidOperationException("PageViewController.View must be a ContentView");
    }
}
