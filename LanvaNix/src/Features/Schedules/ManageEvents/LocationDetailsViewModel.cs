/*
 * Supplies the route parameters for a location details page and the view model behind it. When a
 * place prediction arrives, the view model fetches that place's details through
 * GooglePlaceService, shows its name and address, and updates the page's map on the main thread.
 * Saving turns the fetched details into a Venue, plus a SubVenue holding the user's text, and
 * navigates back with them as the query.
 */
using System.Diagnostics.CodeAnalysis;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using LocalizationResourceManager.Maui;
using Microsoft.Extensions.Logging;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using LanvaNix._Common;
using LanvaNix._Common.Logging;
using LanvaNix._Common.QueryProperty;
using LanvaNix._Common.Utils;
using LanvaNix._Common.ViewModels;
using LanvaNix.Config;
using LanvaNix.Features.Schedules.Calendar;
using LanvaNix.Features.Schedules.Recurrence;
using LanvaNix.Services;
using LanvaNix.Services.Models;
using LanvaNix.Services.Repositories.Interfaces;

#nullable enable
namespace LanvaNix.Features.Schedules.ManageEvents;

public static class LocationDetailsQueryProperty
{
	public static Dictionary<string, object>? Create(GooglePlacePrediction? place, bool locationDetailsRequired)
	{
		var result = new Dictionary<string, object>();

		if (place is not null)
			result.Add("GooglePlacePrediction", place);

		result.Add("locationDetailsRequired", locationDetailsRequired);

		// The flag is always added, so in practice the dictionary is returned with at least one
		// entry.
		return result.Count > 0 ? result : null;
	}
}

[QueryProperty(nameof(PlacePrediction), "GooglePlacePrediction")]
[QueryProperty(nameof(LocationDetailsRequired), "locationDetailsRequired")]
public partial class LocationDetailsViewModel(GooglePlaceService googlePlaceService) : BaseViewModel
{
	[ObservableProperty]
	[NotNull]
	private string? placeName;

	[ObservableProperty]
	[NotNull]
	private string? placeAddress;
	public LocationDetailsPage? ViewManager { get; set; } = null!;
	public GooglePlacePrediction? PlacePrediction { get; set; } = null!;
	public bool LocationDetailsRequired { get; set; }
	public GooglePlaceDetails? GooglePlaceDetails { get; set; } = null!;
	protected GooglePlaceService GooglePlaceService { get; } = googlePlaceService ?? throw new ArgumentNullException(nameof(googlePlaceService));

	protected override async Task LoadPageAsync(PageLoadArgs<NullDataLoadOptions> loadArgs)
	{
		if (PlacePrediction is not null)
		{
			GooglePlaceDetails = await GooglePlaceService.GetPlaceDetailAsync(PlacePrediction?.PlaceId);
			PlaceName = GooglePlaceDetails?.name;
			PlaceAddress = GooglePlaceDetails?.FormattedAddress;

			// The map update is moved onto the main thread because it changes the page's view, and
			// the code after the await may not be running there.
			MainThread.BeginInvokeOnMainThread(() =>
			{
				ViewManager?.UpdateMapView(GooglePlaceDetails);
			});
		}
	}

	protected override void Dispose(bool disposing)
	{
		// Clears the page reference so the view model no longer holds on to the page.
		ViewManager = null!;
		base.Dispose(disposing);
	}

	public void SaveLocationDetails(string locationDetails)
	{
		// Saving does nothing if details were never loaded or have no coordinates, because the
		// venue needs a latitude and longitude.
		if (GooglePlaceDetails?.Geometry?.Location is null)
			return;

		SubVenue subVenue = new SubVenue()
		{
			Name = locationDetails,
		};

		Navigation.NavigateBack(LocationQueryProperty.Create(BuildVenueFromGooglePlace(GooglePlaceDetails), subVenue), "../../");
	}

	protected Venue BuildVenueFromGooglePlace(GooglePlaceDetails place)
	{
		// Each part comes from the first address component tagged with that type. The street name
		// uses ShortName, while the number and subpremise use LongName.
		string? streetNumber = place.AddressComponents?.FirstOrDefault(x => x.Types.Exists(t => t.Equals("street_number")))?.LongName;
		string? streetName = place.AddressComponents?.FirstOrDefault(x => x.Types.Exists(t => t.Equals("route")))?.ShortName;
		string? subnumber = place.AddressComponents?.FirstOrDefault(x => x.Types.Exists(t => t.Equals("subpremise")))?.LongName;

		List<string> addressComponents = [streetNumber, streetName, subnumber];

		// Missing parts are dropped before joining, so there are no doubled spaces. For example,
		// "12", "Main St" and null give "12 Main St".
		string addressLine1 = string.Join(" ", addressComponents.Where(x => !string.IsNullOrWhiteSpace(x)).ToArray());

		Venue? venue = new Venue
		{
			Name = place.name,
			Address = new VenueAddress()
			{
				Address1 = addressLine1,
				City = place.AddressComponents?.FirstOrDefault(x => x.Types.Exists(t => t.Equals("locality")))?.LongName,
				State = place.AddressComponents?.FirstOrDefault(x => x.Types.Exists(t => t.Equals("administrative_area_level_1")))?.ShortName,
				Country = place.AddressComponents?.FirstOrDefault(x => x.Types.Exists(t => t.Equals("country")))?.ShortName,
				PostalCode = place.AddressComponents?.FirstOrDefault(x => x.Types.Exists(t => t.Equals("postal_code")))?.ShortName,
				Lat = place.Geometry.Location.Lat,
				Lng = place.Geometry.Location.Lng,
				PlaceId = place.PlaceId
			}
		};

		return venue;
	}
}
