namespace LanvaNix.Platforms.iOS.Schedules.Calendar.Utils;

/// <summary>How fast the bounce of <see cref="ScheduleUtil.AddBouncingEffects"/> runs (and how deep it scales).</summary>
public enum BounceSpeed
{
    Normal,
    Fast,
    Slow
}
