// Stand-in for Microsoft.Maui.Platform.ContentView (MAUI iOS): the native view of a page or content view.
namespace Microsoft.Maui.Platform;

public class ContentView : MauiView
{
}
