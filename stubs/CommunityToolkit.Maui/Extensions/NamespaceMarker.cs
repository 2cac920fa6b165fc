// Stand-in for the CommunityToolkit.Maui.Extensions namespace (CommunityToolkit.Maui): the app's files only
// name it in a using, so it holds nothing they call.
namespace CommunityToolkit.Maui.Extensions;

static class NamespaceMarker
{
}
