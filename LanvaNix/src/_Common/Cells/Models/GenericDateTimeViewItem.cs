/*
 * Date-and-time cell state with observable date, time span and time visibility, plus callbacks for
 * date and time changes.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace LanvaNix._Common.Cells.Models;

public partial class GenericDateTimeViewItem : GenericViewItem
{
    public GenericDateTimeViewItem()
    {
        // Starts at a zero span, midnight, with time shown through the generated ShowTime.
        DateTimeSpan = new TimeSpan();
        ShowTime = true;
    }

    public bool ShowDate { get; set; } = true;

    [ObservableProperty] private DateTime dateTime;

    [ObservableProperty] private TimeSpan dateTimeSpan;

    private TimeSpan minTimeSpan;
    public TimeSpan MinTimeSpan
    {
        get => minTimeSpan;
        set
        {
            minTimeSpan = value;
            // Raising the minimum pulls the time up: with 08:00 held, a minimum of 09:00 sets
            // DateTimeSpan to 09:00; lowering it leaves the time alone.
            if (DateTimeSpan < minTimeSpan)
                DateTimeSpan = minTimeSpan;
        }
    }

    public Action<DateTime> DateTimeChangedAction { get; set; }

    public Action<TimeSpan> TimeChangedAction { get; set; }

    [ObservableProperty] private bool showTime;
}
