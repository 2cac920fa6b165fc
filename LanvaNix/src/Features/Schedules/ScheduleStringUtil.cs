/*
 * Supplies the display strings for the schedule's loading, empty, error and offline states, some
 * fixed in code and some taken from the AppRes resource class. The count-based templates keep a
 * {0} slot: the Pluralize extension gets the template and the count first, then string.Format puts
 * the count into that slot. The details message for a day picks a relative word or a formatted
 * date.
 */
namespace LanvaNix.Features.Schedules;

using LanvaNix.ExtensionMethods;
using static LanvaNix.Resources.Strings.AppRes;

public static class ScheduleStringUtil
{
    public static string LoadingTitleText => "Hang tight, we're on it!";

    public static string LoadingDetailsText => "We're doing some digital gymnastics\nto get your data." +
                                               "Stay tuned!";

    public static string NothingTodayTitleText => "Enjoy your day off!";

    public static string NoGamesTodayTitleText => "No games but you have {0} event";

    public static string NoEventsTodayTitleText => "No events but you have {0} game";

    public static string NothingTodayDetailsText => "Nothing scheduled for {0}.";

    public static string ClearFiltersText => "Clear your filters to see all games and events.";

    /// <summary>
    /// The resource text is lowercased with the current culture so that it reads mid-sentence after
    /// "Nothing scheduled for".
    /// </summary>
    public static string TodayText => Today.ToLower();

    public static string YesterdayText => Yesterday.ToLower();

    public static string TomorrowText => Tomorrow.ToLower();

    public static string RefreshText => Refresh;

    public static string ErrorTitleText => "Whoops!";

    public static string ErrorDetailsText => "Looks like something went wrong";

    public static string InternetErrorTitleText => "Your internet took a timeout!";

    public static string InternetErrorDetailsText => "Looks like you lost your network connection.";

    public static string NothingScheduledTitleText => NothingScheduled;

    public static string NothingScheduledDetailsText => NothingScheduledDetails;

    public static string GetNoGamesTodayFormattedText(int numberOfEvents)
    {
        // The same count both chooses the wording through Pluralize and fills {0}.
        return string.Format(NoGamesTodayTitleText.Pluralize(numberOfEvents), numberOfEvents);
    }

    public static string GetNoEventsTodayFormattedText(int numberOfGames)
    {
        return string.Format(NoEventsTodayTitleText.Pluralize(numberOfGames), numberOfGames);
    }
    
    public static string GetNothingTodayDetailsFormattedText(DateTime dateTime)
    {
        // Only the date part of the argument is compared with today's local midnight, so its time
        // of day never matters.
        var today = DateTime.Today;
        
        if (dateTime.Date == today)
            return string.Format(NothingTodayDetailsText, TodayText);

        if (dateTime.Date == today.AddDays(-1))
            return string.Format(NothingTodayDetailsText, YesterdayText);

        if (dateTime.Date == today.AddDays(1))
            return string.Format(NothingTodayDetailsText, TomorrowText);

        // The relative words are checked first, so a yesterday or tomorrow in another year still
        // gets the word. Only other dates in a different year show the year.
        if (dateTime.Year != today.Year)
            return string.Format(NothingTodayDetailsText, dateTime.ToString("MMMM d, yyyy"));
        
        return string.Format(NothingTodayDetailsText, dateTime.ToString("MMMM d"));
    }
}
