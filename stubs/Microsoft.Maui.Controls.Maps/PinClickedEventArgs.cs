// Stand-in for Microsoft.Maui.Controls.Maps.PinClickedEventArgs (Microsoft.Maui.Controls.Maps).
namespace Microsoft.Maui.Controls.Maps;

public class PinClickedEventArgs : EventArgs
{
    public bool HideInfoWindow { get; set; }
}
