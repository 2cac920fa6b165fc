/*
 * Turns a cookie max-age in seconds into text such as "2 months 29 days", using singular and
 * plural unit labels that the caller supplies.
 */
namespace LORRELIX.SolviTroSDK.Helpers
{
    public class CalculateLifespan
    {
        private const double PerMonthSeconds = 2629746.0;
        private const double PerDaySeconds = 24 * 60 * 60;
        private const double PerMonthDays = 30.0;

        public static string CreateLifespanString(double? cookieMaxAgeSeconds, string lifespanDay, string lifespanDays, string lifespanMonth, string lifespanMonths)
        {
            // Null, zero or negative ages all give zero with the plural day label.
            if (!cookieMaxAgeSeconds.HasValue || cookieMaxAgeSeconds <= 0)
            {
                return $"0 {lifespanDays}";
            }

            // Whole months come first, then the leftover seconds are floored to whole days:
            // 7776000 s leaves 2516508 s, so the result is 2 months 29 days.
            double? remainderSeconds = cookieMaxAgeSeconds % PerMonthSeconds;
            double? months = (cookieMaxAgeSeconds - remainderSeconds) / PerMonthSeconds;
            double? days = (remainderSeconds - remainderSeconds % PerDaySeconds) / PerDaySeconds;

            // A leftover of 30 to roughly 30.4 days becomes one more month, so 2600000 s (0
            // months, 30 days) shows as 1 month.
            if (days == PerMonthDays)
            {
                months = months + 1;
                days = 0;
            }

            string lifespanString = "";
            if (months > 0)
            {
                lifespanString += months;
                lifespanString += months == 1 ? " " + lifespanMonth : " " + lifespanMonths;
            }
            // An age under one day leaves both parts at zero, so the result is an empty string.
            if (days > 0)
            {
                lifespanString += lifespanString.Length > 0 ? " " : "";
                lifespanString += days;
                lifespanString += days == 1 ? " " + lifespanDay : " " + lifespanDays;
            }

            return lifespanString;
        }
    }
}
