/*
 * A System.Text.Json converter that reads strings, numbers and booleans as text, formatted the
 * same on every locale.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace LanvaNix.Library.JsonConverters;

/// <summary>
/// Reads a string, number or boolean into a string; writes the string.
/// </summary>
public class ValueToStringConverter : JsonConverter<string>
{
    /// <summary>
    /// With HandleNull false, the serializer assigns null for a JSON null without calling Read.
    /// </summary>
    public override bool HandleNull => false;

    public override string Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        // Whole numbers keep no decimal point, so 42 becomes "42". Other numbers go through double
        // in the invariant culture, so 1.5 becomes "1.5", never "1,5". Objects and arrays throw.
        return reader.TokenType switch
        {
            JsonTokenType.String => reader.GetString(),
            JsonTokenType.Number => reader.TryGetInt64(out var l) ? l.ToString() : reader.GetDouble().ToString(System.Globalization.CultureInfo.InvariantCulture),
            JsonTokenType.True => "true",
            JsonTokenType.False => "false",
            _ => throw new JsonException("Unexpected value.")
        };
    }

    public override void Write(Utf8JsonWriter writer, string value, JsonSerializerOptions options)
    {
        // A value read from a number is written back as a quoted string.
        writer.WriteStringValue(value);
    }
}
