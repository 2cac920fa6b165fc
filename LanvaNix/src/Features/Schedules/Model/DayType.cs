namespace LanvaNix.Features.Schedules.Model;

/// <summary>Where a calendar day lies relative to the shown month or week.</summary>
public enum DayType
{
    Previous,
    Current,
    Next
}
