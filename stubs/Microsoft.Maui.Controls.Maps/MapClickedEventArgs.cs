// Stand-in for Microsoft.Maui.Controls.Maps.MapClickedEventArgs (Microsoft.Maui.Controls.Maps).
using Microsoft.Maui.Devices.Sensors;

namespace Microsoft.Maui.Controls.Maps;

public class MapClickedEventArgs : EventArgs
{
    public MapClickedEventArgs(Location location) => Location = location;

    public Location Location { get; }
}
