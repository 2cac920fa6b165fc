/*
 * The base day record; IsToday compares year and day-of-year against the local clock on each read.
 */
namespace LanvaNix.Features.Schedules.Model;
public class ScheduleDay
{
    public int Id { get; set; }
    public int Index { get; set; }
    public DateTime Date { get; set; }
    public bool IsToday => Date.Year == DateTime.Now.Year && Date.DayOfYear == DateTime.Now.DayOfYear;
}
