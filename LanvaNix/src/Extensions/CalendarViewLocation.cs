/*
 * Names the places in the app where a calendar view can be shown.
 */
namespace LanvaNix.Extensions
{
    public enum CalendarViewLocation
    {
        TeamDetailsPage,
        SchedulePage,
        EventDetailsPage,
        EventSummary,
        TeamAgenda,
        AllTeamSchedule
    }
}
