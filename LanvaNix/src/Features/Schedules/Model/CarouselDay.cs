/*
 * A schedule day that carries its events, plus owner-assigned callbacks to refresh its position
 * and update those events.
 */
namespace LanvaNix.Features.Schedules.Model;

public class CarouselDay : ScheduleDay
{
    public List<EventWrapper> Events { get; set; }

    public Action<int> RefreshItemInPositionAction { get; set; }

    public Action<CarouselDay, Action<List<DayWrapper>>, CancellationToken, bool> UpdateEvents { get; set; }
}
