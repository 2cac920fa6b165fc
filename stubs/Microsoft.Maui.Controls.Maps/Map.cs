// Stand-in for Microsoft.Maui.Controls.Maps.Map (Microsoft.Maui.Controls.Maps): a map view. Nothing is drawn
// here; it keeps its pins and the region it was moved to.
using System.Collections.ObjectModel;
using Microsoft.Maui.Maps;

namespace Microsoft.Maui.Controls.Maps;

public class Map : View
{
    public static readonly BindableProperty IsShowingUserProperty =
        BindableProperty.Create(nameof(IsShowingUser), typeof(bool), typeof(Map), false);

    public static readonly BindableProperty IsScrollEnabledProperty =
        BindableProperty.Create(nameof(IsScrollEnabled), typeof(bool), typeof(Map), true);

    public static readonly BindableProperty IsZoomEnabledProperty =
        BindableProperty.Create(nameof(IsZoomEnabled), typeof(bool), typeof(Map), true);

    readonly ObservableCollection<Pin> pins = new();

    public bool IsShowingUser
    {
        get => (bool)GetValue(IsShowingUserProperty);
        set => SetValue(IsShowingUserProperty, value);
    }

    public bool IsScrollEnabled
    {
        get => (bool)GetValue(IsScrollEnabledProperty);
        set => SetValue(IsScrollEnabledProperty, value);
    }

    public bool IsZoomEnabled
    {
        get => (bool)GetValue(IsZoomEnabledProperty);
        set => SetValue(IsZoomEnabledProperty, value);
    }

    public IList<Pin> Pins => pins;

    /// <summary>The region last moved to; null until MoveToRegion is called.</summary>
    public MapSpan? VisibleRegion { get; private set; }

    public event EventHandler<MapClickedEventArgs>? MapClicked;

    public void MoveToRegion(MapSpan mapSpan)
    {
        VisibleRegion = mapSpan ?? throw new ArgumentNullException(nameof(mapSpan));
        OnPropertyChanged(nameof(VisibleRegion));
    }
}
