/*
 * A month-grid day that counts as first of month only on day 1 of the current month.
 */
namespace LanvaNix.Features.Schedules.Model;

public class MonthDay : CalendarDay
{
    public override bool IsFirstDayOfTheMonth => DayType == DayType.Current && Date.Day == 1;
}
