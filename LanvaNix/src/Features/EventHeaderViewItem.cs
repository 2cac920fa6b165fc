/*
 * Header data for a single event. Its flags and status texts are recomputed from Event on every
 * read, while the time, date and title strings are set by the caller. Status comes from the game
 * details for games and from EventStatus for plain events.
 */
using LanvaNix._Common.Cells.Models;
using LanvaNix.ExtensionMethods;
using LanvaNix.Services.Models;

namespace LanvaNix.Features;

public class EventHeaderViewItem : ViewItem
{
    public Event Event { get; set; }

    public string Time { get; set; }

    public string TimeInLocalTime { get; set; }

    public string Date { get; set; }

    /// <summary>
    /// With a null Event this is true, because the null status differs from Uknown.
    /// </summary>
    public bool ShowGameStatusSection =>  Event?.GetEventType() == ExtensionMethods.EventType.Game || Event?.EventStatus != EventStatus.Uknown;

    /// <summary>
    /// A null IsAffiliated counts as not affiliated here, while ShowAffiliated requires it to be
    /// true.
    /// </summary>
    public bool ShowScheduled => Event?.GetEventType() == ExtensionMethods.EventType.Game && Event?.GameDetails?.GameStatus == EventGameStatus.Scheduled && !(Event?.IsAffiliated ?? false);

    public bool ShowAffiliated => Event?.GetEventType() == ExtensionMethods.EventType.Game && Event?.GameDetails?.GameStatus == EventGameStatus.Scheduled && Event?.IsAffiliated == true;

    /// <summary>
    /// &amp;&amp; binds tighter than ||, so this is true for a non-Scheduled game status, or for a
    /// plain event whose status is not Uknown.
    /// </summary>
    public bool ShowStatus => Event?.GameDetails?.GameStatus != null && Event?.GameDetails.GameStatus != EventGameStatus.Scheduled || Event?.GetEventType() == ExtensionMethods.EventType.Event && Event?.EventStatus != EventStatus.Uknown;

    /// <summary>
    /// The colour source is chosen by event type; any other type gives null.
    /// </summary>
    public Color StatusColor => Event?.GetEventType() == ExtensionMethods.EventType.Game ? Event?.GameDetails?.GameStatus.GetGameStatusColor() : (Event?.GetEventType() == ExtensionMethods.EventType.Event ? Event?.EventStatus.GetEventStatusColor() : null);

    public string GameStatus => Event?.GetEventType() == ExtensionMethods.EventType.Game ? Event?.GameDetails?.GameStatus.EventGameStatusToString() : (Event?.GetEventType() == ExtensionMethods.EventType.Event ? Event?.EventStatus.EventStatusToString() : null); 

    /// <summary>
    /// Shown only when the preference for device-local times is off, the time is known and not
    /// all-day, and the event's time zone id differs from the device's; a missing id gives false.
    /// </summary>
    public bool ShowLocalTime => !ExtensionMethods.PreferencesExtensions.ShowDateTimeInDeviceLocalTimeZone && Event?.TbdTime != true && Event?.AllDayEvent != true && Event?.LocalTimezone?.Equals(TimeZoneInfo.Local.Id, StringComparison.CurrentCultureIgnoreCase) == false;

    public string ArriveBy { get; set; }
    public string Title { get; set; }
    public string SubTitle { get; set; }
}
