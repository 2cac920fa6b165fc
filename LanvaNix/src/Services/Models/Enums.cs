namespace LanvaNix.Services.Models
{
    public enum EventType
    {
        Unknown,
        Event,
        Game,
        Practice
    }
}

namespace LanvaNix.Features
{
    /// <summary>
    /// What the schedule shows: everything, only events or only games.
    /// </summary>
    public enum CalendarFilterType
    {
        Default,
        Events,
        Games
    }
}

namespace LanvaNix.Services.Authentication
{
    /// <summary>
    /// Where a task runs among AuthenticationService.SignOutDependentTasks (lowest first).
    /// </summary>
    public enum SignOutOrder
    {
        Firebase = 1
    }
}
