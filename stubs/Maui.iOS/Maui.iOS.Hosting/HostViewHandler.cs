// Stand-in for MAUI's iOS page renderers: gives a shown page a handler holding the window's context, with no native view behind it, so the page counts as on screen (its alerts and action sheets are shown, not held back).
using Microsoft.Maui;
using Microsoft.Maui.Handlers;

namespace Maui.iOS.Hosting;

public sealed class HostViewHandler<TVirtualView> : ViewHandler<TVirtualView, object>
    where TVirtualView : class, IView
{
    public HostViewHandler() : base(new PropertyMapper<TVirtualView, HostViewHandler<TVirtualView>>())
    {
    }

    protected override object CreatePlatformView() => new object();
}
