namespace LanvaNix.Features;

/// <summary>How the schedule shows its events: a list or a calendar.</summary>
public enum CalendarViewType
{
    List,
    Calendar
}
