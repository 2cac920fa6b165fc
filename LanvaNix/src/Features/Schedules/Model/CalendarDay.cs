/*
 * Holds the display state of one calendar grid cell: its month classification, selection, and
 * marker dots. It derives the grid row from Index. Selection is delegated to whatever SelectAction
 * the owner assigns; here it passes true.
 */
namespace LanvaNix.Features.Schedules.Model;

public abstract class CalendarDay : ScheduleDay
{
    public abstract bool IsFirstDayOfTheMonth { get; }

    public const string Marker = "●";

    /// <summary>
    /// With seven cells per row, Index 9 falls in row 1.
    /// </summary>
    public int Row => Index / 7;
    public int DayMarkerCount { get; set; }
    public DayType MonthDayType { get; set; }
    public DayType DayType { get; set; }
    public bool IsSelected { get; set; }
    public bool HasMarkerOnSameRow { get; set; }
    public bool ShowMarksLabel => HasMarkerOnSameRow || DayMarkerCount > 0;

    public virtual bool IsCurrentMonth => MonthDayType == DayType.Current;

    public bool IsInSameMonthAsSelectedDay { get; set; }

    public Action<CalendarDay, bool> SelectAction { get; set; }


    protected virtual string GenerateMarks(int marksCount)
    {
        var sb = new System.Text.StringBuilder();

        // Counts are clamped to 0–3, so 5 yields "● ● ●", while 0 or a negative count yields a
        // single space.
        var cappedCount = Math.Clamp(marksCount, 0, 3);
        if (cappedCount > 0)
        {
            sb.AppendJoin(' ', Enumerable.Repeat(Marker, cappedCount));
        }
        else
        {
            sb.Append(" ");
        }

        return sb.ToString();
    }

    public virtual string DayMarkersString => GenerateMarks(DayMarkerCount);

    public virtual void Select()
    {
        SelectAction?.Invoke(this, true);
    }
}
