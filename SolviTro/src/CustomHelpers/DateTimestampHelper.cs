/*
 * Matches a date string against one fixed list of invariant-culture formats. IsStringDate reports
 * whether any format matches, and ConvertDateToTimestamp turns a match into a UTC tick count as
 * text, or null when nothing matches.
 */
using System;
using System.Globalization;

namespace SolviTro.CustomHelpers;

internal class DateTimestampHelper
{
    static string[] dateFormats = { "M/d/yyyy h:mm:ss tt", "M/d/yyyy h:mm tt", "MM/dd/yyyy hh:mm:ss", "M/d/yyyy h:mm:ss", "M/d/yyyy hh:mm tt", "M/d/yyyy hh tt", "M/d/yyyy h:mm", "M/d/yyyy h:mm", "MM/dd/yyyy hh:mm", "M/dd/yyyy hh:mm", "yyyy-MM-ddTHH:mm:ss:fffZ" };

    internal static string ConvertDateToTimestamp(string dateString)
    {
        if (DateTime.TryParseExact(dateString, dateFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime date))
        {
            // With DateTimeStyles.None the parsed value has an unspecified kind, so
            // ToUniversalTime treats it as local time and the ticks depend on the machine's zone.
            return date.ToUniversalTime().Ticks.ToString();
        }
        return null;
    }

    internal static bool IsStringDate(string dateString)
    {
        return DateTime.TryParseExact(dateString, dateFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime _);
    }
}
