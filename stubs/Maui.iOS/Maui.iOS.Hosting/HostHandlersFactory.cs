// Stand-in for the handlers of MAUI's iOS build (MAUI iOS): where a view's registered handler is one of MAUI's own that
// makes no platform view on plain net10.0 (LayoutHandler, LabelHandler, the CollectionView's, and the app's handlers that
// extend them without making their own view), the factory answers a BuiltInViewHandler, whose platform view is a plain
// UIView; every other handler is MAUI's registered one.
using System.Reflection;
using Microsoft.Maui;
using Microsoft.Maui.Hosting;

namespace Maui.iOS.Hosting;

sealed class HostHandlersFactory(IMauiHandlersFactory inner) : IMauiHandlersFactory
{
    public IElementHandler GetHandler(Type type) =>
        MakesNoPlatformView(inner.GetHandlerType(type)) ? new BuiltInViewHandler() : inner.GetHandler(type);

    public object GetService(Type serviceType) =>
        MakesNoPlatformView(inner.GetHandlerType(serviceType)) ? new BuiltInViewHandler() : inner.GetService(serviceType);

    public IElementHandler GetHandler<T>() where T : IElement => GetHandler(typeof(T));

    public Type GetHandlerType(Type iview) => inner.GetHandlerType(iview);

    public IMauiHandlersCollection GetCollection() => inner.GetCollection();

    /// <summary>True for a view handler whose CreatePlatformView is MAUI's own (it throws here).</summary>
    static bool MakesNoPlatformView(Type handler)
    {
        var create = handler?.GetMethod("CreatePlatformView", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, Type.EmptyTypes);
        var from = create?.DeclaringType?.Assembly;
        return from == typeof(IView).Assembly || from == typeof(Microsoft.Maui.Controls.View).Assembly;
    }
}
