// Stand-in for the iOS view of MAUI's handlers (MAUI iOS): any view handler seen as an IPlatformViewHandler.
using Microsoft.Maui.Graphics;
using UIKit;

namespace Microsoft.Maui.Platform;

/// <summary>
/// Wraps a handler made for a view, so that iOS code reads its PlatformView as a UIView (null
/// when the platform view is not one).
/// </summary>
public sealed class PlatformViewHandlerAdapter : IPlatformViewHandler
{
    readonly IViewHandler handler;
    public PlatformViewHandlerAdapter(IViewHandler handler) => this.handler = handler;
    public UIView PlatformView => handler.PlatformView as UIView;
    public UIView ContainerView => handler.ContainerView as UIView;
    public UIViewController ViewController => null;
    public bool HasContainer { get => handler.HasContainer; set => handler.HasContainer = value; }
    object IViewHandler.ContainerView => handler.ContainerView;
    IView IViewHandler.VirtualView => handler.VirtualView;
    IElement IElementHandler.VirtualView => handler.VirtualView;
    object IElementHandler.PlatformView => handler.PlatformView;
    public IMauiContext MauiContext => handler.MauiContext;
    public Size GetDesiredSize(double widthConstraint, double heightConstraint) => handler.GetDesiredSize(widthConstraint, heightConstraint);
    public void PlatformArrange(Rect frame) => handler.PlatformArrange(frame);
    public void SetMauiContext(IMauiContext mauiContext) => handler.SetMauiContext(mauiContext);
    public void SetVirtualView(IElement view) => handler.SetVirtualView(view);
    public void UpdateValue(string property) => handler.UpdateValue(property);
    public void Invoke(string command, object args = null) => handler.Invoke(command, args);
    public void DisconnectHandler() => handler.DisconnectHandler();
}
