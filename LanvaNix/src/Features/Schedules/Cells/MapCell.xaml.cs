/*
 * Shows a bound MapViewItem's location on a map with a labelled pin, and sends taps on either the
 * map or the pin to the item's TapCommand.
 */
using Microsoft.Maui.Controls.Maps;
using Microsoft.Maui.Maps;

namespace LanvaNix.Features.Schedules.Cells
{
    public partial class MapCell : ContentView
    {
        protected virtual MapViewItem ViewItem => BindingContext as MapViewItem;

        public MapCell()
        {
            InitializeComponent();
            Map.MapClicked += OnMapTapped;
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            if (ViewItem != null)
            {
                // The spans are in degrees of latitude and longitude, so the view is tightly
                // centred on the location.
                MapSpan mapSpan = new MapSpan(ViewItem.Location, 0.010, 0.010);
                Map.MoveToRegion(mapSpan);

                Pin pin = new Pin
                {
                    Type = PinType.Place,
                    Location = ViewItem.Location,
                    Label = ViewItem.LocationName
                };
                pin.MarkerClicked += OnPinTapped;
                Map.Pins.Add(pin);
            }
        }

        protected virtual void OnMapTapped()
        {
            // The tap is ignored unless the item and its command exist and CanExecute returns
            // true.
            if (ViewItem?.TapCommand?.CanExecute(ViewItem) == true)
            {
                ViewItem.TapCommand.Execute(ViewItem);
            }
        }

        /// <summary>
        /// Map and pin taps both end in the parameterless overload, which passes the item itself as
        /// the command parameter.
        /// </summary>
        protected virtual void OnMapTapped(object sender, MapClickedEventArgs e)
        {
            OnMapTapped();
        }

        protected virtual void OnPinTapped(object sender, PinClickedEventArgs e)
        {
            OnMapTapped();
        }
    }
}
