// Stand-in for MAUI Essentials' iOS Geocoding (Apple's geocoder): no geocoder is here, so an address is
// looked up among the places the backend stand-in holds (its venues, through its places search), at
// LANVANIX_BACKEND_URL; unset, or for an address it does not hold, no location is found.
using System.Net.Http.Json;
using System.Text.Json.Nodes;
using Microsoft.Maui.Devices.Sensors;

namespace Maui.iOS.Essentials;

public sealed class HostGeocoding : IGeocoding
{
    static readonly HttpClient http = new();

    public async Task<IEnumerable<Location>> GetLocationsAsync(string address)
    {
        var server = Environment.GetEnvironmentVariable("LANVANIX_BACKEND_URL")?.TrimEnd('/');
        if (string.IsNullOrWhiteSpace(server) || string.IsNullOrWhiteSpace(address))
            return [];
        var places = $"{server}/maps.googleapis.com/maps/api/place";
        var found = await http.GetFromJsonAsync<JsonObject>($"{places}/autocomplete/json?input={Uri.EscapeDataString(address)}");
        var placeId = found?["predictions"]?[0]?["place_id"]?.GetValue<string>();
        if (placeId == null)
            return [];
        var place = await http.GetFromJsonAsync<JsonObject>($"{places}/details/json?place_id={Uri.EscapeDataString(placeId)}");
        var at = place?["result"]?["geometry"]?["location"];
        return at == null ? [] : [new Location(at["lat"].GetValue<double>(), at["lng"].GetValue<double>())];
    }

    public Task<IEnumerable<Placemark>> GetPlacemarksAsync(double latitude, double longitude) => Task.FromResult(Enumerable.Empty<Placemark>());
}
