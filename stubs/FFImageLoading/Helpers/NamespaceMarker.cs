// Stand-in for the FFImageLoading.Helpers namespace (FFImageLoading): the app's files only name it in a
// using, so it holds nothing they call.
namespace FFImageLoading.Helpers;

static class NamespaceMarker
{
}
