// Stand-in for the Plugin.Maui.AppRating.Services namespace (Plugin.Maui.AppRating): the app's files only
// name it in a using, so it holds nothing they call.
namespace Plugin.Maui.AppRating.Services;

static class NamespaceMarker
{
}
