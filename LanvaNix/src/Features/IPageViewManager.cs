namespace LanvaNix.Features;

/// <summary>
/// The schedules page as the schedule views see it: its view model, the calendar view model it
/// hosts, and going back.
/// </summary>
public interface IPageViewManager
{
    SchedulePageViewModel ViewModel { get; set; }

    ScheduleViewModel CalendarViewModel { get; set; }

    void NavigateBack();
}
