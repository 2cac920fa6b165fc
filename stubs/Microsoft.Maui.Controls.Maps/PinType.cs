// Stand-in for Microsoft.Maui.Controls.Maps.PinType (Microsoft.Maui.Controls.Maps).
namespace Microsoft.Maui.Controls.Maps;

public enum PinType
{
    Generic,
    Place,
    SavedPin,
    SearchResult
}
