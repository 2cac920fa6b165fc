/*
 * Reads a double from either a JSON number or a numeric string, and always writes a plain JSON
 * number.
 */
using System;
using System.Globalization;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace LanvaNix.Library.JsonConverters;

public class ValueToDoubleConverter : JsonConverter<double>
{
    public override double Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        // A string token is tried as a number first, and text that fails falls to the next String
        // case, which throws and names the text. AllowThousands means "1,234.5" reads as 1234.5.
        switch (reader.TokenType)
        {
            // Parsing uses the invariant culture, so "1.5" is read the same regardless of
            // device locale.
            case JsonTokenType.String when double.TryParse(reader.GetString(), NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out double value):
            {
                return value;
            }

            case JsonTokenType.String:
            {
                var stringValue = reader.GetString();
                throw new JsonException($"Expected a number or string that can be converted to double. Got \"{stringValue}\" instead.");
            }

            case JsonTokenType.Number:
            {
                return reader.GetDouble();
            }
            // Null, booleans, objects and arrays all throw, so a JSON null cannot map to a double.
            default:
            {
                throw new JsonException("Expected a number or string value.");
            }
        }
    }

    public override void Write(Utf8JsonWriter writer, double value, JsonSerializerOptions options)
    {
        writer.WriteNumberValue(value);
    }
}
