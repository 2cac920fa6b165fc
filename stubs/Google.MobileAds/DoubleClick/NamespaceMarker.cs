// Stand-in for the Google.MobileAds.DoubleClick namespace (Google Mobile Ads iOS binding): the app's files
// only name it in a using, so it holds nothing they call.
namespace Google.MobileAds.DoubleClick;

static class NamespaceMarker
{
}
