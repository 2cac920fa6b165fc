// Stand-in for the ColorPicker.Maui.Extensions namespace (ColorPicker.Maui): the app's files only name it in
// a using, so it holds nothing they call.
namespace ColorPicker.Maui.Extensions;

static class NamespaceMarker
{
}
