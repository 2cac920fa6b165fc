/*
 * Converts between .NET DateTime values and Foundation NSDate values.
 */
using System;
using Foundation;
namespace DevExpress.Maui.Editors.iOS.Internal {
  internal static class DateTimeHelper {
    public static NSDate ToNSDate(this System.DateTime dateTime) {
      // Unspecified values are treated as local time so the explicit conversion sees a known kind.
      if(dateTime.Kind == System.DateTimeKind.Unspecified)
        dateTime = DateTime.SpecifyKind(dateTime, DateTimeKind.Local);
      return (NSDate)dateTime;
    }
    public static DateTime? NSDateToDateTime(NSDate date) {
      if(date is null) return null;
      // NSDate measures seconds from 1 January 2001 UTC; adding 86400 seconds, for example, gives
      // 2 January 2001 00:00 UTC, which is then converted to local time.
      DateTime refDate = new DateTime(2001, 1, 1, 0, 0, 0, 0, DateTimeKind.Utc);
      DateTime dateTime = refDate.AddSeconds(date.SecondsSinceReferenceDate);
      return dateTime.ToLocalTime();
    }
    public static NSDate? DateTimeToNSDate(DateTime? date) {
      // A null input returns null instead of a date.
      if(date is null) return null;
      DateTime refDate = new DateTime(2001, 1, 1, 0, 0, 0, 0, DateTimeKind.Utc);
      // ToUniversalTime treats an Unspecified value as local, which gives the same result as
      // ToNSDate.
      return NSDate.FromTimeIntervalSinceReferenceDate((date.Value.ToUniversalTime() - refDate).TotalSeconds);
    }
  }
}
