/*
 * Lets the user enter location details for a place and shows that place on a map. The view model
 * gets a reference back to this page through ViewManager so it can call UpdateMapView. The Save
 * button stays disabled while details are required and the text is blank, and saving blank
 * required text flags the editor instead of passing it to the view model.
 */
using CommunityToolkit.Maui.Behaviors;
using Microsoft.Maui.Controls.Maps;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Devices.Sensors;
using Microsoft.Maui.Maps;
using LanvaNix._Common;
using LanvaNix.Services.Models;

namespace LanvaNix.Features.Schedules.ManageEvents;

public partial class LocationDetailsPage : MauiContentPage<LocationDetailsViewModel>
{
    public LocationDetailsPage(LocationDetailsViewModel vm) : base(vm)
    {
        InitializeComponent();

        ViewModel.ViewManager = this;
    }

    public virtual void UpdateMapView(GooglePlaceDetails placeDetail)
    {
        // The coordinates come from the view model's place details, while the pin label comes from
        // the argument; if any part of that chain is null, the map is left unchanged.
        if (ViewModel?.GooglePlaceDetails?.Geometry?.Location is not { } location) return;
        var mapSpan = new MapSpan(new Location(location.Lat, location.Lng), 0.0035, 0.0035);
        mapView.MoveToRegion(mapSpan);
        // Pixel height divided by density gives device-independent units, so a 2400-pixel display
        // at density 3 gives 800 - 220 = 580.
        mapView.HeightRequest = DeviceDisplay.MainDisplayInfo.Height / DeviceDisplay.MainDisplayInfo.Density - 220;
        var pin = new Pin { Type = PinType.Place, Location = new Location(location.Lat, location.Lng), Label = placeDetail.name };
        mapView.Pins.Add(pin);
    }

    protected override void OnAppearing()
    {
        base.OnAppearing();
        // Only an explicit true disables the button, so a null view model leaves it enabled.
        SaveButton.IsEnabled = ViewModel?.LocationDetailsRequired != true;
    }

    private void LocationDetailsTextEdit_OnTextChanged(object sender, EventArgs e)
    {
        // A missing view model is treated as requiring text.
        var textRequired = ViewModel?.LocationDetailsRequired ?? true;
        var hasContent = !string.IsNullOrWhiteSpace(LocationDetailsTextEdit?.Text);
        SaveButton.IsEnabled = !textRequired || hasContent;

        // This clears the error that SaveButton_OnClicked sets, as soon as non-blank text is
        // typed.
        if (LocationDetailsTextEdit.HasError && hasContent)
        {
            LocationDetailsTextEdit.HasError = false;
        }
    }

    private void SaveButton_OnClicked(object sender, EventArgs e)
    {
        var saveText = LocationDetailsTextEdit?.Text ?? string.Empty;
        if (ViewModel.LocationDetailsRequired && string.IsNullOrWhiteSpace(saveText))
        {
            LocationDetailsTextEdit.HasError = true;
            return;
        }
        
        ViewModel.SaveLocationDetails(saveText);
    }
}
