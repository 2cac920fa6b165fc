namespace LanvaNix.Features;

/// <summary>
/// The navigation keys of the create/edit game page: the schedule and team pages open it with
/// ManageEventQueryProperty.Create, which adds the event and the selected day under these names.
/// </summary>
public static class ManageGameQueryProperty
{
    public const string Event = "Event";

    public const string SelectedDate = "SelectedDate";
}
