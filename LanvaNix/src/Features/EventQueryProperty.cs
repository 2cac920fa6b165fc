namespace LanvaNix.Features;

/// <summary>
/// The navigation key under which a page receives the event it edits (as ManageEventQueryProperty
/// adds it).
/// </summary>
public static class EventQueryProperty
{
    public const string Event = "Event";
}
