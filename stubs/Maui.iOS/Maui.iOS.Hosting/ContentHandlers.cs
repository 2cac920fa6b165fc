// Stand-in for MAUI's iOS page renderers making the handlers of a shown page's content: each view of the page
// that the app registered its own handler for (a handler of the app's assembly that makes its platform view itself)
// gets that handler, as the renderer gives it one. MAUI's built-in handlers, and the app's handlers that extend
// them (LabelHandlerFix, ExtendedEntryHandler, ...), make no platform view on plain net10.0, so none is made for them.
// A view gets its handler from its parent's: the walk goes through MAUI's and the app's own views (their handlers
// stand as made), not into other libraries' controls (e.g. DevExpress's ShimmerView), whose handlers are not made here.
using System.Reflection;
using Microsoft.Maui;
using Microsoft.Maui.Controls;

namespace Maui.iOS.Hosting;

public static class ContentHandlers
{
    /// <summary>Gives each view in <paramref name="page"/> with no handler the app's own registered handler for it, if it has one.</summary>
    public static void Create(Page page, IMauiContext context)
    {
        var app = Application.Current?.GetType().Assembly;
        if (page == null || context == null || app == null)
            return;
        foreach (var view in Content(page, app).OfType<IView>())
        {
            if (view.Handler != null)
                continue;
            var type = context.Handlers.GetHandlerType(view.GetType());
            var create = type?.GetMethod("CreatePlatformView", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, Type.EmptyTypes);
            if (type?.Assembly != app || create?.DeclaringType?.Assembly != app)
                continue;
            var handler = (IViewHandler)Activator.CreateInstance(type);
            handler.SetMauiContext(context);
            view.Handler = handler;
        }
    }

    /// <summary>The views under <paramref name="parent"/>, going on only below MAUI's and the app's own views.</summary>
    static IEnumerable<IVisualTreeElement> Content(IVisualTreeElement parent, Assembly app)
    {
        foreach (var child in parent.GetVisualChildren())
        {
            yield return child;
            var from = child.GetType().Assembly;
            if (from == app || from == typeof(Element).Assembly)
                foreach (var below in Content(child, app))
                    yield return below;
        }
    }
}
