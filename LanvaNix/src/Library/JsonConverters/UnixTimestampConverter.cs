using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace LanvaNix.Library.JsonConverters;

/// <summary>
/// Reads and writes a DateTime as Unix time in milliseconds (the Firebase server-timestamp form);
/// the value read is UTC.
/// </summary>
public class UnixTimestampConverter : JsonConverter<DateTime>
{
    public override DateTime Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        var milliseconds = reader.TokenType switch
        {
            JsonTokenType.Number => (long)reader.GetDouble(),
            JsonTokenType.String when long.TryParse(reader.GetString(), out var value) => value,
            _ => throw new JsonException("Unexpected Unix timestamp.")
        };
        return DateTimeOffset.FromUnixTimeMilliseconds(milliseconds).UtcDateTime;
    }

    public override void Write(Utf8JsonWriter writer, DateTime value, JsonSerializerOptions options)
    {
        // Local times are converted; a time without a kind is taken as UTC.
        var utc = value.Kind == DateTimeKind.Local ? value.ToUniversalTime() : DateTime.SpecifyKind(value, DateTimeKind.Utc);
        writer.WriteNumberValue(new DateTimeOffset(utc).ToUnixTimeMilliseconds());
    }
}
