// Stand-in for the iOS members of Microsoft.Maui.ApplicationModel.Platform (MAUI Essentials iOS), given as static extension members of the plain Platform class.
using UIKit;

namespace Microsoft.Maui.ApplicationModel;

public static class PlatformIOSExtensions
{
    extension(Platform)
    {
        /// <summary>The view controller on top: the key window's root, then whatever it presents.</summary>
        public static UIViewController GetCurrentUIViewController()
        {
            var controller = UIApplication.SharedApplication.KeyWindow?.RootViewController;
            while (controller?.PresentedViewController != null)
                controller = controller.PresentedViewController;
            return controller;
        }
    }
}
