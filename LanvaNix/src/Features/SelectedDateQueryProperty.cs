namespace LanvaNix.Features;

/// <summary>
/// The navigation key under which a page receives the day chosen in the schedule (as
/// ManageEventQueryProperty adds it).
/// </summary>
public static class SelectedDateQueryProperty
{
    public const string SelectedDate = "SelectedDate";
}
