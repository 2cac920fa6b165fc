// Stand-in for Microsoft.Maui.IPlatformViewHandler (MAUI iOS): a view handler whose platform view is a UIView.
using UIKit;

namespace Microsoft.Maui;

public interface IPlatformViewHandler : IViewHandler
{
    new UIView PlatformView { get; }
    new UIView ContainerView { get; }
    UIViewController ViewController { get; }
}
