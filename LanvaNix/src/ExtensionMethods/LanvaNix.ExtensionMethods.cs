/*
 * Extension methods that turn venue addresses into one-line strings and tidy them, format phone
 * numbers, and handle local and UTC dates and times. The date and time helpers cover relative-day
 * checks, which occurrence of its weekday a date is within its month, and conversion from UTC to a
 * named zone. They also build zone abbreviations and GMT codes, chat timestamps and
 * elapsed-interval checks. Both address builders send their result through CleanAddress.
 * GetTimeZoneCode builds on GetTimeZoneAbbreviation. Zone lookup failures are wrapped by
 * GetFindSystemTimeZoneByIdDetailedException and reported, then the local zone is used instead of
 * throwing.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using NodaTime;
using NodaTime.TimeZones;
using LanvaNix.Services.Models;

namespace LanvaNix.ExtensionMethods;


public static class AddressExtensions
{
    /// <summary>
    /// Blank parts are filtered before each join so no empty segments appear; e.g. "12 Main St",
    /// "Springfield", "IL", "62701", "US" gives "12 Main St, Springfield, IL, 62701, US".
    /// </summary>
    public static string ShortAddress(this VenueAddress value)
    {
        if (value == null)
        {
            return string.Empty;
        }

        // Concatenate City, State, Postal Code and Country with comma separators
        string afterAddress = string.Join(", ", new[] { value.City, value.State, value.PostalCode }.Where(part => !string.IsNullOrWhiteSpace(part)));
        // When City, State and PostalCode are all blank, afterAddress is empty and is dropped here
        // as well.
        string fullAddress = string.Join(", ", new[] { value.Address1, afterAddress, value.Country }.Where(part => !string.IsNullOrWhiteSpace(part)));

        // CleanAddress re-splits on commas, so a comma inside any single field also becomes a
        // separator.
        return fullAddress.CleanAddress();
    }

    public static string GetLocationWithoutStreet(this VenueAddress value)
    {
        if (value == null)
        {
            return string.Empty;
        }

        string cityState = string.Join(", ", new[] { value.City, value.State }.Where(part => !string.IsNullOrWhiteSpace(part)));
        // Postal code and country are joined with a space, not a comma, so the earlier example
        // gives "Springfield, IL, 62701 US".
        string postalCountry = string.Join(" ", new[] { value.PostalCode, value.Country }.Where(part => !string.IsNullOrWhiteSpace(part)));
        string fullLocation = string.Join(", ", new[] { cityState, postalCountry }.Where(part => !string.IsNullOrWhiteSpace(part)));

        return fullLocation.CleanAddress();
    }

    /// <summary>
    /// Null or whitespace gives an empty string. For example, "  12  Main St ,, Springfield,  "
    /// trims and collapses to "12 Main St ,, Springfield,", then splits into four segments.
    /// Dropping the two empty ones leaves "12 Main St, Springfield". Tabs and newlines are turned
    /// into single spaces too.
    /// </summary>
    public static string CleanAddress(this string address)
    {
        if (string.IsNullOrWhiteSpace(address))
        {
            return string.Empty;
        }

        // Trim leading and trailing whitespace
        address = address.Trim();

        // Replace multiple spaces with a single space
        address = Regex.Replace(address, @"\s+", " ");

        // Split address by commas, clean up each segment, and then join them back
        var addressParts = address.Split(',')
                                  .Select(part => part.Trim(' ', ',')) // Trim unnecessary spaces and extra commas
                                  .Where(part => !string.IsNullOrWhiteSpace(part)); // Remove any empty segments

        // Join cleaned parts back with a single comma and space
        address = string.Join(", ", addressParts);
        return address;
    }

    /// <summary>
    /// With IgnoreCase, any two letters after ", " match in either case, so "springfield, il"
    /// returns true.
    /// </summary>
    public static bool ContainsCityAndState(this string address)
    {
        if (string.IsNullOrWhiteSpace(address))
        {
            return false;
        }

        // Regular expression to match words followed by a comma and a two-letter state code
        var phoneNumberRegex = new Regex(@"\b\w+(\s\w+)*,\s[A-Z]{2}\b", RegexOptions.IgnoreCase | RegexOptions.Compiled);
        return phoneNumberRegex.IsMatch(address);
    }
}

public static class DataFormattingExtensions
{
    /// <summary>
    /// Only values that IsPhoneNumber accepts are reformatted. Otherwise, or when the digit count
    /// fits neither pattern, the input comes back unchanged, null included.
    /// </summary>
    public static string FormatPhoneNumber(this string phoneNumber)
    {
        if (phoneNumber?.IsPhoneNumber() == true)
        {
            var digits = new string(phoneNumber.Where(char.IsDigit).ToArray());

            if (digits.Length == 10)
            {
                // Ten digits, e.g. 5551234567, become "(555) 123-4567".
                return $"({digits.Substring(0, 3)}) {digits.Substring(3, 3)}-{digits.Substring(6)}";
            }

            if (digits.Length == 11 && digits.StartsWith("1"))
            {
                // Eleven digits with a leading country code 1 become "+1 (555) 123-4567".
                return $"+1 ({digits.Substring(1, 3)}) {digits.Substring(4, 3)}-{digits.Substring(7)}";
            }
        }

        return phoneNumber;
    }
}

public static class DateTimeExtensions
{
    public static long ToUnixTimestampMilliseconds(this DateTime dateTime)
    {
        // A DateTime of Utc kind gets a zero offset, while Local or Unspecified values are read
        // with the local offset before conversion.
        return new DateTimeOffset(dateTime).ToUnixTimeMilliseconds();
    }

    public static bool IsToday(this DateTime value)
    {
        // Compares only day, month and year against the local clock, ignoring time of day and
        // Kind.
        return value.ToString("ddMMyyyy").Equals(DateTime.Now.ToString("ddMMyyyy"));
    }

    public static bool IsTomorrow(this DateTime value)
    {
        var tomorrow = DateTime.Now.AddDays(1);
        return value.ToString("ddMMyyyy").Equals(tomorrow.ToString("ddMMyyyy"));
    }

    public static bool IsYesterday(this DateTime value)
    {
        var yesterday = DateTime.Now.AddDays(-1);
        return value.ToString("ddMMyyyy").Equals(yesterday.ToString("ddMMyyyy"));
    }

    /// <summary>
    /// Returns which occurrence of its weekday the date is within its month. For a month whose 1st
    /// is a Wednesday (daysToSkip 3), the 15th (Wednesday) gives 18/7=2, remainder 4 adds one,
    /// giving 3. The 6th (Monday) gives 9/7=1, plus one is 2, then Monday(1) &lt; 3 subtracts one,
    /// giving 1.
    /// </summary>
    public static int GetDayOfWeekOccurrence(this DateTime date)
    {
        // Get the first day of the month
        DateTime firstDayOfMonth = new DateTime(date.Year, date.Month, 1);

        // Find how many days we need to skip to reach the first occurrence of the target day
        int daysToSkip = (int)firstDayOfMonth.DayOfWeek;

        // Get the target day's numeric value (0 = Sunday, 1 = Monday, etc.)
        DayOfWeek targetDayOfWeek = date.DayOfWeek;

        // Calculate the occurrence by dividing the target date's day by 7 and adjusting for the offset
        int occurrence = (date.Day + daysToSkip) / 7;

        // Adjust for when the first occurrence is partial
        if ((date.Day + daysToSkip) % 7 != 0)
        {
            occurrence++;
        }

        // Check for edge case when the date is at the start of a new week but belongs to the previous month
        if ((int)targetDayOfWeek < daysToSkip)
        {
            // Weekdays earlier in the week than the 1st first appear in the month's second
            // calendar row, so the extra partial week is removed.
            occurrence--;
        }

        return occurrence;
    }

    public static DateTime ConvertToLocalTime(this DateTime dateTime)
    {
        // The input is read as UTC; a DateTime whose Kind is Local makes ConvertTimeFromUtc throw.
        return TimeZoneInfo.ConvertTimeFromUtc(dateTime, TimeZoneInfo.Local);
    }

    public static DateTime DateTimeInTimeZone(this DateTime dateTime, string timeZoneId)
    {
        TimeZoneInfo? timeZone = null;
        try
        {
            timeZone = TimeZoneInfo.FindSystemTimeZoneById(timeZoneId);
        }
        catch (TimeZoneNotFoundException tzNotFoundException)
        {
            // An unknown id is reported and the local zone is used; other lookup exceptions are
            // not caught here and propagate.
            tzNotFoundException.GetFindSystemTimeZoneByIdDetailedException(timeZoneId).ReportNonFatalException();
            timeZone = TimeZoneInfo.Local;
        }

        dateTime = TimeZoneInfo.ConvertTimeFromUtc(dateTime, timeZone);
        return dateTime;
    }

    public static string GetTimeZoneAbbreviation(this TimeZoneInfo timeZoneInfo)
    {
        if (timeZoneInfo == null)
            throw new ArgumentNullException(nameof(timeZoneInfo));

        // Ids that TZDB does not know yield null and fall back to the platform's daylight or
        // standard display name for today.
        var timeZoneNode = DateTimeZoneProviders.Tzdb.GetZoneOrNull(timeZoneInfo.Id);
        if (timeZoneNode == null)
        {
            if (timeZoneInfo.IsDaylightSavingTime(DateTime.Today))
            {
                return timeZoneInfo.DaylightName;
            }

            return timeZoneInfo.StandardName;
        }

        var now = SystemClock.Instance.GetCurrentInstant();
        var timeZoneInterval = timeZoneNode.GetZoneInterval(now);
        // The TZDB interval name for the current instant can be a numeric offset such as "+03",
        // which GetTimeZoneCode rewrites.
        return timeZoneInterval.Name;
    }

    /// <summary>
    /// Numeric abbreviations become GMT codes: "+0545" loses its sign and leading zero to "545",
    /// gets a colon to "5:45", and ends as "GMT+5:45". "-03" becomes "GMT-3". Any exception is
    /// reported and yields an empty string.
    /// </summary>
    public static string GetTimeZoneCode(string identifier)
    {
        try
        {
            TimeZoneInfo? timeZone = null;
            try
            {
                timeZone = TimeZoneInfo.FindSystemTimeZoneById(identifier);
            }
            catch (TimeZoneNotFoundException tzNotFoundException)
            {
                tzNotFoundException.GetFindSystemTimeZoneByIdDetailedException(identifier).ReportNonFatalException();
                timeZone = TimeZoneInfo.Local;
            }

            var timeZoneAbbreviation = timeZone.GetTimeZoneAbbreviation();
            if (timeZoneAbbreviation.StartsWith('+') || timeZoneAbbreviation.StartsWith('-'))
            {
                var symbol = timeZoneAbbreviation[0].ToString();
                timeZoneAbbreviation = timeZoneAbbreviation.TrimStart('-');
                timeZoneAbbreviation = timeZoneAbbreviation.TrimStart('+');
                // Leading zeros are stripped so single-digit hours appear without padding.
                timeZoneAbbreviation = timeZoneAbbreviation.TrimStart('0');

                if (timeZoneAbbreviation.Length > 2)
                {
                    timeZoneAbbreviation = timeZoneAbbreviation.Insert(timeZoneAbbreviation.Length - 2, ":");
                }

                // An all-zero offset such as "+00" trims to empty and ends as plain "GMT" with no
                // sign.
                if (!string.IsNullOrEmpty(timeZoneAbbreviation))
                {
                    timeZoneAbbreviation = $"{symbol}{timeZoneAbbreviation}";
                }

                timeZoneAbbreviation = $"GMT{(timeZoneAbbreviation)}";
            }

            return timeZoneAbbreviation;
        }
        catch (Exception ex)
        {
            ex.ReportNonFatalException();
        }
        return string.Empty;
    }

    public static Exception GetFindSystemTimeZoneByIdDetailedException(this Exception ex, string? timeZoneId)
    {
        // A blank id is replaced with a placeholder so the message never shows an empty quoted
        // value.
        timeZoneId = string.IsNullOrWhiteSpace(timeZoneId) ? "timeZoneId (NULL Or White Space)" : timeZoneId;

        var baseMessage = ex switch
        {
            TimeZoneNotFoundException => $"Time zone not found for identifier: '{timeZoneId}'.",
            InvalidTimeZoneException => $"Invalid time zone data for identifier: '{timeZoneId}'.",
            _ => $"Unexpected error for identifier: '{timeZoneId}'."
        };

        // The original exception is kept as the inner exception.
        return new Exception(baseMessage, ex);
    }

    /// <summary>
    /// Null, MinValue or pre-1900 values give null. A date today shows the short time, under seven
    /// whole days ago shows the weekday name, and anything older shows the short date, all in the
    /// current culture.
    /// </summary>
    public static string? FormatDateTimeForChat(this DateTime? dateTime)
    {
        // Early invalid Date Check
        if (dateTime == null || dateTime == DateTime.MinValue || dateTime.Value.Year < 1900)
        {
            return null;
        }

        // Compare only date part (ignore time)
        if (dateTime.Value.IsToday())
        {
            return $"{dateTime:t}"; // Short time format
        }

        var elapsed = DateTime.Now - dateTime.Value;
        // Days truncates, so 6 days 23 hours still shows a weekday; future dates give negative
        // Days and also land here.
        if (elapsed.Days < 7)
        {
            return $"{dateTime:dddd}"; // Full day name
        }

        return $"{dateTime:d}"; // Short date format
    }

    public static bool HasTimeIntervalElapsed(this DateTime startTime, double timeInterval, TimeUnit timeUnit)
    {
        // startTime is compared with UtcNow, so it must be a UTC value for the result to be
        // meaningful.
        var elapsed = DateTime.UtcNow - startTime;
        double elapsedTimeInCurrentTimeUnit;
        double totalTimeInNextTimeUnit;

        switch (timeUnit)
        {
            case TimeUnit.Days:
                elapsedTimeInCurrentTimeUnit = elapsed.TotalDays;
                totalTimeInNextTimeUnit = 1; // 1 day
                break;

            case TimeUnit.Minutes:
                elapsedTimeInCurrentTimeUnit = elapsed.TotalMinutes;
                totalTimeInNextTimeUnit = 60; // 60 minutes
                break;

            default:
            // TimeUnit values other than Days and Minutes are treated as hours.
            case TimeUnit.Hours:
                elapsedTimeInCurrentTimeUnit = elapsed.TotalHours;
                totalTimeInNextTimeUnit = 24; // 24 hours
                break;
        }

        // If time is not positive, use the totalTimeInNextTimeUnit as the default
        var elapsedTimeBenchMark = timeInterval > 0 ? timeInterval : totalTimeInNextTimeUnit; // Use the provided timeInterval or the default threshold

        // For example, a start 90 minutes ago with Minutes and interval 0 uses the 60-minute
        // default, so 90 >= 60 returns true.
        return elapsedTimeInCurrentTimeUnit >= elapsedTimeBenchMark;
    }
}

public static class Strings
{
    public static bool EqualsIgnoreCase(this string str, string compareWith)
    {
        // Two nulls compare equal; null against any string is false.
        return string.Equals(str, compareWith, StringComparison.InvariantCultureIgnoreCase);
    }
}
