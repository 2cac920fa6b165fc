/*
 * Names the statuses an event game can have, plus an Unknown value.
 */
namespace LanvaNix.Features;

public enum EventGameStatus
{
    Scheduled,
    Canceled,
    Postponed,
    InProgress,
    Final,
    Unknown,
}
