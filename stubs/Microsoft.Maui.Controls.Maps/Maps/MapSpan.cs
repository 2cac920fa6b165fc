// Stand-in for Microsoft.Maui.Maps.MapSpan (Microsoft.Maui.Maps): the region a map shows, a centre and its
// extent in degrees.
using Microsoft.Maui.Devices.Sensors;

namespace Microsoft.Maui.Maps;

public sealed class MapSpan
{
    public MapSpan(Location center, double latitudeDegrees, double longitudeDegrees)
    {
        Center = center ?? throw new ArgumentNullException(nameof(center));
        // A span covers at most the whole globe: 90 degrees of latitude each way, 180 of longitude.
        LatitudeDegrees = Math.Clamp(latitudeDegrees, 0, 90);
        LongitudeDegrees = Math.Clamp(longitudeDegrees, 0, 180);
    }

    public Location Center { get; }
    public double LatitudeDegrees { get; }
    public double LongitudeDegrees { get; }
}
