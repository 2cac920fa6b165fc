/*
 * Names five event tabs, numbered 0 through 4 in declared order.
 */
namespace LanvaNix.Features;

public enum EventDetailsTab
{
    Details,
    Rsvps,
    Stats,
    Plays,
    Summary
}
