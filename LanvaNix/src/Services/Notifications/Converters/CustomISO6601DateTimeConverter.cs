/*
 * ISO 8601 date converter whose format list puts "yyyy-MM-dd HH:mm:ss zzz" ahead of the base
 * class's standard format.
 */
using LanvaNix.Library.JsonConverters;

namespace LanvaNix.Services.Notifications.Converters
{
    public class CustomISO6601DateTimeConverter : ISO8601DateTimeConverter
    {
        protected const string SEDateTimeFormat = "yyyy-MM-dd HH:mm:ss zzz";

        protected override string[] DateTimeFormats => new string[] { SEDateTimeFormat, StandardISO8601DateFormat };
    }
}
