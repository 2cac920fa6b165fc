/*
 * Reads and writes DateTime as text in a fixed second-precision format, and falls back to the Unix
 * epoch when reading fails.
 */
using System;
using System.Globalization;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace LanvaNix.Library.JsonConverters;

public class ISO8601DateTimeConverter : JsonConverter<DateTime>
{
    protected const string StandardISO8601DateFormat = "yyyy-MM-ddTHH:mm:ssZ";
    protected virtual string[] DateTimeFormats => [StandardISO8601DateFormat];

    public override DateTime Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        try
        {
            if (DateTime.TryParseExact(reader.GetString(), DateTimeFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out var parsedDateTime))
            {
                // ToUniversalTime shifts a Local or Unspecified result by the local offset and
                // keeps a Utc result unchanged.
                return parsedDateTime.ToUniversalTime();
            }
        }
        catch { }

        return DateTime.UnixEpoch.ToUniversalTime();
    }

    public override void Write(Utf8JsonWriter writer, DateTime value, JsonSerializerOptions options)
    {
        // Fractional seconds are dropped, so 12:00:00.750 is written as 12:00:00Z. The value is
        // not converted to UTC before formatting.
        writer.WriteStringValue(value.ToString(StandardISO8601DateFormat, CultureInfo.InvariantCulture));
    }
}
