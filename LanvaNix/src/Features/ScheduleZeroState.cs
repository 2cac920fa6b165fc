namespace LanvaNix.Features;

/// <summary>The zero states a schedule list or calendar day shows in place of events.</summary>
public enum ScheduleZeroState
{
    Loading,
    EmptyList,
    NoGames,
    NoEvents,
    NoGamesOrEvents,
    NoGamesEventsOrFutureEvents,
    Error,
    NoInternetError
}
