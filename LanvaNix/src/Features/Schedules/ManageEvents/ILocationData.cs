namespace LanvaNix.Features.Schedules.ManageEvents;

/// <summary>
/// What a location row shows (LocationCell): a title and an address, given by the venue and
/// place-prediction items of the location search.
/// </summary>
public interface ILocationData
{
    string Title { get; }

    string Address { get; }
}
