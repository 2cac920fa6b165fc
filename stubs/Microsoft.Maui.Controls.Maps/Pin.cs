// Stand-in for Microsoft.Maui.Controls.Maps.Pin (Microsoft.Maui.Controls.Maps): a marker on a map.
using Microsoft.Maui.Devices.Sensors;

namespace Microsoft.Maui.Controls.Maps;

/// <summary>
/// Unlike MAUI's Pin, it has no Address, and no member raises MarkerClicked, which only this class
/// could do.
/// </summary>
public class Pin : Element
{
    public static readonly BindableProperty TypeProperty =
        BindableProperty.Create(nameof(Type), typeof(PinType), typeof(Pin), PinType.Generic);

    public static readonly BindableProperty LocationProperty =
        BindableProperty.Create(nameof(Location), typeof(Location), typeof(Pin), null);

    public static readonly BindableProperty LabelProperty =
        BindableProperty.Create(nameof(Label), typeof(string), typeof(Pin), null);

    public PinType Type
    {
        get => (PinType)GetValue(TypeProperty);
        set => SetValue(TypeProperty, value);
    }

    public Location Location
    {
        get => (Location)GetValue(LocationProperty);
        set => SetValue(LocationProperty, value);
    }

    public string Label
    {
        get => (string)GetValue(LabelProperty);
        set => SetValue(LabelProperty, value);
    }

    /// <summary>Raised when the pin's marker is tapped.</summary>
    public event EventHandler<PinClickedEventArgs>? MarkerClicked;
}
