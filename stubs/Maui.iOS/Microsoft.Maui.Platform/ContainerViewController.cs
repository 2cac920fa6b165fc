// Stand-in for Microsoft.Maui.Platform.ContainerViewController (MAUI iOS): a view controller that shows a cross-platform element.
using UIKit;

namespace Microsoft.Maui.Platform;

public class ContainerViewController : UIViewController
{
    IElement currentView;

    public IMauiContext Context { get; set; }

    /// <summary>The element shown; its native view (from its handler) becomes CurrentPlatformView.</summary>
    public IElement CurrentView
    {
        get => currentView;
        set
        {
            currentView = value;
            CurrentPlatformView = value?.Handler?.PlatformView as UIView;
        }
    }

    public UIView CurrentPlatformView { get; private set; }
}
