namespace LanvaNix.Features;

/// <summary>The tabs of the event and game details page.</summary>
public enum EventDetailTabType
{
    Details,
    RSVPs,
    Summary,
    Stats,
    Plays
}
