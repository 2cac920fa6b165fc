/*
 * Maps .NET standard date-time format specifiers onto date-only patterns, and moves hour and
 * minute values between nullable DateTime and TimeSpan while taking every other part from a
 * reference value.
 */
namespace DevExpress.Maui.Editors {
    public class DateTimeConverter {
        public static string ConvertToDateFormat(string originalFormat) {
            switch (originalFormat) {
                // Sortable, yyyy-MM-dd
                case "O":
                case "o":
                case "s":
                case "u":
                    return "yyyy-MM-dd";
                // Short date and time
                case "G":
                case "g":
                case "t":
                    return "d";
                // Long date and time
                case "F":
                case "T":
                case "U":
                case "f":
                    return "D";
                // RFC1123 date, eg. "Tue, 07 Nov 2023"
                case "R":
                case "r":
                    return "ddd, dd MMM yyyy";
                // Default
                default:
                    // Any specifier not listed, including custom patterns such as "dd.MM.yyyy", is
                    // returned unchanged.
                    return originalFormat;
            }
        }
        /// <summary>
        /// Only Hour and Minute come from time; days, seconds and milliseconds come from
        /// referencedTimeSpan, so 14:35:50 with reference 1.00:00:07 gives 1.14:35:07. A null time
        /// gives null.
        /// </summary>
        public static TimeSpan? TimeSpanFromTime(DateTime? time, TimeSpan referencedTimeSpan) {
            return time != null ? new TimeSpan(referencedTimeSpan.Days, ((DateTime)time).Hour, ((DateTime)time).Minute, referencedTimeSpan.Seconds, referencedTimeSpan.Milliseconds) : null;
        }
        /// <summary>
        /// Mirrors TimeSpanFromTime: the date, seconds and milliseconds come from referenceDate,
        /// while Hours and Minutes come from timeSpan. The span's Days and Seconds are dropped, and
        /// a null span gives null.
        /// </summary>
        public static DateTime? TimeFromTimeSpan(TimeSpan? timeSpan, DateTime referenceDate) {
            return timeSpan != null ? new DateTime(referenceDate.Year, referenceDate.Month, referenceDate.Day, ((TimeSpan)timeSpan).Hours, ((TimeSpan)timeSpan).Minutes, referenceDate.Second, referenceDate.Millisecond) : null;
        }
    }
}
