/*
 * Converts JSON objects to and from Dictionary<string, object>, turning nested values into plain
 * .NET types. Read parses one JSON value into a JsonDocument and walks it recursively through
 * ReadValue. Objects become dictionaries, arrays become List<object>, and scalars become string,
 * int, double, bool or null. Write emits an object whose keys go through the options' key policy
 * and whose values go back through the serializer with the same options.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace LanvaNix.Library.JsonConverters;

public class DictionaryConverter : JsonConverter<Dictionary<string, object>>
{
    public override Dictionary<string, object> Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        using (var doc = JsonDocument.ParseValue(ref reader))
        {
            var rootElement = doc.RootElement;

            // ReadValue returns whatever the root holds, so a root that is an array or a scalar
            // gives null here through the as cast rather than an exception.
            return ReadValue(rootElement) as Dictionary<string, object>;
        }
    }

    public override void Write(Utf8JsonWriter writer, Dictionary<string, object> value, JsonSerializerOptions options)
    {
        // Serialize the dictionary as a JSON object
        writer.WriteStartObject();

        foreach (var pair in value)
        {
            // Without a DictionaryKeyPolicy the key is written unchanged.
            writer.WritePropertyName(options.DictionaryKeyPolicy?.ConvertName(pair.Key) ?? pair.Key);
            JsonSerializer.Serialize(writer, pair.Value, options);
        }

        writer.WriteEndObject();
    }

    private object ReadValue(JsonElement element)
    {
        switch (element.ValueKind)
        {
            case JsonValueKind.Object:
                var obj = new Dictionary<string, object>();

                foreach (var property in element.EnumerateObject())
                {
                    // Add throws ArgumentException when an object repeats a property name, so a
                    // duplicate key fails the whole read.
                    obj.Add(property.Name, ReadValue(property.Value));
                }

                return obj;

            case JsonValueKind.Array:
                var list = new List<object>();

                foreach (var item in element.EnumerateArray())
                {
                    list.Add(ReadValue(item));
                }

                return list;

            case JsonValueKind.String:
                return element.GetString();

            case JsonValueKind.Number:
                // Integers that fit Int32 come back as int and all other numbers as double: 42
                // gives int 42, while 3000000000 and 4.5 give double.
                if (element.TryGetInt32(out var intValue))
                {
                    return intValue;
                }

                return element.GetDouble();

            case JsonValueKind.True:
            case JsonValueKind.False:
                return element.GetBoolean();

            case JsonValueKind.Null:
                return null;

            default:
                throw new NotSupportedException($"Unsupported JSON value '{element.ValueKind}'");
        }
    }
}
