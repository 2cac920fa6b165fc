/*
 * A week-strip day: it flags Sundays of current days, takes its month status from the selection,
 * and passes false when selected.
 */
namespace LanvaNix.Features.Schedules.Model;

public class WeekDay : CalendarDay
{
    public override bool IsFirstDayOfTheMonth => DayType == DayType.Current && Date.DayOfWeek == DayOfWeek.Sunday;

    public override bool IsCurrentMonth => IsInSameMonthAsSelectedDay;

    public override void Select()
    {
        SelectAction?.Invoke(this, false);
    }
}
