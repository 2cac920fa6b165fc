// Stand-in for Microsoft.Maui.Platform.MauiView (MAUI iOS): the UIView that hosts a cross-platform view.
using UIKit;

namespace Microsoft.Maui.Platform;

public abstract class MauiView : UIView
{
    public IView View { get; set; }
}
