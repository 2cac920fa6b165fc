namespace LanvaNix.Services.Models
{
    /// <summary>
    /// State of an event's SE Play video (read from the API as a string, case-insensitively); None
    /// shows no status chip.
    /// </summary>
    public enum VideoStatus
    {
        None,
        LIVE,
        Replay,
        Upcoming
    }
}
