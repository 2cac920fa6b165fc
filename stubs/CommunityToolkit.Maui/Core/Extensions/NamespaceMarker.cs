// Stand-in for the CommunityToolkit.Maui.Core.Extensions namespace (CommunityToolkit.Maui.Core): the app's
// files only name it in a using, so it holds nothing they call.
namespace CommunityToolkit.Maui.Core.Extensions;

static class NamespaceMarker
{
}
