/*
 * View-model items for calendar list rows. Team-event and game items derive their display strings
 * from the inherited Event, and the load-more, header and empty items stand for other kinds of
 * row. Date properties convert the start time to local time before formatting it. IsToday compares
 * that local date with the device clock. Taps reach the owner through the two Action properties,
 * which the lazily created commands invoke with the item itself.
 */
using System.Windows.Input;
using LanvaNix._Common.Cells.Models;
using LanvaNix._Common.Components;
using LanvaNix.ExtensionMethods;
using LanvaNix.Extensions;
using LanvaNix.Features.Schedules.Model;
using LanvaNix.Resources.Strings;
using LanvaNix.Services.Models;
using Colors = Microsoft.Maui.Graphics.Colors;

namespace LanvaNix.Features;

public class CalendarTeamEventItem : BaseCalendarEventItem
{
    private ICommand _showAttendeesCommand;
    private ICommand _showEventDetailsCommand;

    public Avatar Avatar { get; set; }

    /// <summary>
    /// Gives the localized "today" text in upper case when IsToday holds, otherwise the abbreviated
    /// weekday name, for example "TUE" in an English culture; null when Event or its start time is
    /// missing.
    /// </summary>
    public string DateWeekDay => IsToday ? AppRes.Today.ToUpper() : Event?.StartDateTime?.ConvertToLocalTime().ToString("ddd")?.ToUpper();

    public string DateMonth => Event?.StartDateTime?.ConvertToLocalTime().ToString("MMM")?.ToUpper();

    public string DateMonthDay => Event?.StartDateTime?.ConvertToLocalTime().ToString("dd");

    public string Name => Event.Title;

    public string TeamName => Event.EventTeam()?.Name;

    public string LocationName => Event.LocationName;

    public string LocationDetail => Event.LocationAddress;

    public bool ShowLocationName => !string.IsNullOrWhiteSpace(LocationName);

    public bool ShowLocationDetail => !string.IsNullOrWhiteSpace(LocationDetail);

    /// <summary>
    /// Comparing "ddMMyyyy" strings ignores the time of day, so a 09:00 start matches a current
    /// time of 23:59 on the same date; a missing Event or start time yields false.
    /// </summary>
    public bool IsToday => Event?.StartDateTime?.ConvertToLocalTime().ToString("ddMMyyyy")?.Equals(DateTime.Now.ToString("ddMMyyyy")) ?? false;

    /// <summary>
    /// Requires Event to be set. A start that is not today formats like "Tue, Mar 5", followed by "
    /// | " and Time.
    /// </summary>
    public string NextEventTitle => (IsToday ? AppRes.Today : Event.StartDateTime?.ConvertToLocalTime().ToString("ddd, MMM d")) + " | " + Time;

    public Color DateTextColor { get; set; }

    public string Time { get; set; }

    public Action<CalendarTeamEventItem> ShowAttendeeAction { get; set; }

    public Action<CalendarTeamEventItem> ShowEventDetailsAction { get; set; }

    /// <summary>
    /// Created on first access and reused afterwards; with no action assigned, executing it does
    /// nothing.
    /// </summary>
    public ICommand ShowAttendeesCommand => _showAttendeesCommand ??= new Command(ShowAttendees);

    private void ShowAttendees()
    {
        ShowAttendeeAction?.Invoke(this);
    }

    public ICommand ShowEventDetailsCommand => _showEventDetailsCommand ??= new Command(ShowEventDetails);

    private void ShowEventDetails()
    {
        ShowEventDetailsAction?.Invoke(this);
    }

    /// <summary>
    /// Game items override this to show the next-game header.
    /// </summary>
    public virtual string NextEventHeader { get; } = AppRes.NextEvent;
}

public class CalendarGameEventItem : CalendarTeamEventItem
{
    public string GameTitle { get; set; }

    public Color TeamColor => Event.EventTeam()?.GetAvatarColor() ?? Colors.Gray;

    /// <summary>
    /// True only for a game status other than Scheduled; ShowScheduled is its inverse, so only one
    /// of the two is shown.
    /// </summary>
    public bool ShowStatus => Event.GameDetails?.EventStatusGame != null && Event.GameDetails?.EventStatusGame != EventStatus.Scheduled;

    public bool ShowScheduled => !ShowStatus;

    public Color StatusColor => Event.GameDetails?.EventStatusGame.GetEventStatusColor();

    public string GameStatus => Event.GameDetails?.EventStatusGame.EventStatusToString();

    /// <summary>
    /// Scores appear only for Final or InProgress games, and the title replaces them otherwise.
    /// </summary>
    public bool ShowScores => Event.GameDetails?.EventStatusGame == EventStatus.Final || Event.GameDetails?.EventStatusGame == EventStatus.InProgress;

    public bool ShowTitle => !ShowScores;

    public string Team1Name => Event.GameDetails?.Team1?.Name;

    public string Team2Name => Event.GameDetails?.Team2?.Name;

    /// <summary>
    /// A missing team or score displays as "0".
    /// </summary>
    public string Team1Score => Event.GameDetails?.Team1?.Score?.ToString() ?? "0";

    public string Team2Score => Event.GameDetails?.Team2?.Score?.ToString() ?? "0";

    public override string NextEventHeader => AppRes.NextGame;
}

/// <summary>
/// Marker types with no members of their own; the type alone identifies the row.
/// </summary>
public class CalendarEventLoadMore : BaseCalendarEventItem { }

public class CalendarPastEventLoadMore : BaseCalendarEventItem { }

public class CalendarHeaderItem : BaseCalendarEventItem
{
    /// <summary>
    /// Defaults to 100 unless the creator sets it.
    /// </summary>
    public int Height { get; set; } = 100;
}

/// <summary>
/// Uses the current device date instead of an Event, so it can render without event data.
/// </summary>
public class CalendarEmptyItem : BaseCalendarEventItem
{
    public string DateWeekDay => AppRes.Today;

    public string DateMonth => DateTime.Now.ToString("MMM").ToUpper();

    public string DateMonthDay => DateTime.Now.ToString("dd");

    public string Message { get; set; } = AppRes.NothingScheduledToday;
}
