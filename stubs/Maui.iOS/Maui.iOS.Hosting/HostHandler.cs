// Stand-in for MAUI's iOS ApplicationHandler and WindowHandler: gives the element its MauiContext, as the platform handlers do, with no native view behind it.
using Microsoft.Maui;
using Microsoft.Maui.Handlers;

namespace Maui.iOS.Hosting;

public sealed class HostHandler<TVirtualView> : ElementHandler<TVirtualView, object>
    where TVirtualView : class, IElement
{
    public HostHandler() : base(new PropertyMapper<TVirtualView, HostHandler<TVirtualView>>())
    {
    }

    protected override object CreatePlatformElement() => new object();
}
