/*
 * A System.Text.Json converter that reads JSON booleans, numbers and text as a bool and always
 * writes a JSON boolean.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace LanvaNix.Library.JsonConverters;

/// <summary>
/// Reads a bool from a JSON boolean, a string ("true"/"false", "1"/"0") or a number (non-zero is true); push
/// payloads send every value as text.
/// </summary>
public class ValueToBoolConverter : JsonConverter<bool>
{
    public override bool Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        switch (reader.TokenType)
        {
            case JsonTokenType.True:
                return true;
            case JsonTokenType.False:
                return false;
            case JsonTokenType.Number:
                // Any non-zero number, including negatives and fractions such as 0.5, reads as
                // true. Only zero is false.
                return reader.GetDouble() != 0;
            case JsonTokenType.String:
            {
                var text = reader.GetString()?.Trim();
                // bool.TryParse ignores case, so "TRUE" and "False" are accepted.
                if (bool.TryParse(text, out var value)) return value;
                // The invariant culture makes "1.5" parse the same on every device locale. "0" and
                // "0.0" read as false and "2" reads as true, while an empty or other text fails
                // both parses and throws.
                if (double.TryParse(text, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out var number)) return number != 0;
                throw new JsonException($"Expected a boolean or a string that can be converted to bool. Got \"{text}\" instead.");
            }
            default:
                // Arrays and objects land here and throw.
                throw new JsonException("Expected a boolean, number or string value.");
        }
    }

    public override void Write(Utf8JsonWriter writer, bool value, JsonSerializerOptions options)
    {
        // The original form is not kept, so a "1" that was read is written back as true.
        writer.WriteBooleanValue(value);
    }
}
