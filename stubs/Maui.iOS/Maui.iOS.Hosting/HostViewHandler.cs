// Stand-in for MAUI's iOS page renderers: gives a shown page a handler holding the window's context, with a plain UIView (nothing drawn) as its native view, so the page counts as on screen (its alerts and action sheets are shown, not held back).
using Microsoft.Maui;
using Microsoft.Maui.Handlers;
using UIKit;

namespace Maui.iOS.Hosting;

public sealed class HostViewHandler<TVirtualView> : ViewHandler<TVirtualView, UIView>
    where TVirtualView : class, IView
{
    public HostViewHandler() : base(new PropertyMapper<TVirtualView, HostViewHandler<TVirtualView>>())
    {
    }

    protected override UIView CreatePlatformView() => new UIView();
}
