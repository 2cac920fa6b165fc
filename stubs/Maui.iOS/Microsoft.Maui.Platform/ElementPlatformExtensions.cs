// Stand-in for the iOS ToPlatform(IElement) of Microsoft.Maui.Platform.ElementExtensions (MAUI iOS): an element's native UIView.
using UIKit;

namespace Microsoft.Maui.Platform;

public static class ElementPlatformExtensions
{
    /// <summary>
    /// The platform view of the element's current handler, as a UIView.
    /// </summary>
    public static UIView ToPlatform(this IElement view)
    {
        return view?.Handler?.PlatformView as UIView;
    }
}
