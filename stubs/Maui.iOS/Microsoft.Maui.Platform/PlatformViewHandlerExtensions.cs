// Stand-in for the iOS overload of Microsoft.Maui.Platform.ElementExtensions.ToHandler (MAUI iOS).
namespace Microsoft.Maui.Platform;

public static class PlatformViewHandlerExtensions
{
    /// <summary>
    /// Makes (or reuses) the view's handler, as the iOS MAUI does, and gives it as an
    /// IPlatformViewHandler.
    /// </summary>
    public static IPlatformViewHandler ToHandler(this Microsoft.Maui.Controls.VisualElement view, IMauiContext context)
    {
        var handler = ElementExtensions.ToHandler((IElement)view, context);
        return handler as IPlatformViewHandler ?? (handler is IViewHandler viewHandler ? new PlatformViewHandlerAdapter(viewHandler) : null);
    }
}
