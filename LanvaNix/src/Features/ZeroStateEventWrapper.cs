/*
 * Empty-state list item whose Id is its zero-state value, defaulting to NoGames.
 */
using LanvaNix.Features.Schedules;

namespace LanvaNix.Features
{
    public class ZeroStateEventWrapper : DayWrapper
    {
        public override long Id => (int)(State?.State ?? ScheduleZeroState.NoGames);
        public ZeroStateSchedule State { get; set; }
    }
}
