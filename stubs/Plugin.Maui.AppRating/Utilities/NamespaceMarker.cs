// Stand-in for the Plugin.Maui.AppRating.Utilities namespace (Plugin.Maui.AppRating): the app's files only
// name it in a using, so it holds nothing they call.
namespace Plugin.Maui.AppRating.Utilities;

static class NamespaceMarker
{
}
