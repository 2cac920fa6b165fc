/*
 * Converts System.Text.Json elements into plain .NET values. Objects become dictionaries, arrays
 * become lists, and strings, booleans and numbers become their CLR types. GetValue dispatches on
 * ValueKind, and GetDictionary and HandleArray call it again for each member or item, so a whole
 * document is converted depth first. JSON nulls are dropped rather than stored.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using LanvaNix.Library.Collections;
using LanvaNix.Library.Exceptions;

namespace LanvaNix.ExtensionMethods
{
    public static class JsonElementExtensions
    {
        public static object GetValue(this JsonElement element)
        {
            switch (element.ValueKind)
            {
                case JsonValueKind.Object:
                    return HandleObject(element);
                case JsonValueKind.Array:
                    return HandleArray(element);
                case JsonValueKind.String:
                    return element.GetString();
                case JsonValueKind.Number:
                    return GetNumber(element);
                case JsonValueKind.True:
                    return true;
                case JsonValueKind.False:
                    return false;
                case JsonValueKind.Null:
                    return null;
                // Undefined and any other kind also map to null, which the collection builders
                // then skip.
                default:
                    return null;
            }
        }

        public static JsonDictionary GetDictionary(this JsonElement jsonElement)
        {
            if (jsonElement.ValueKind != JsonValueKind.Object)
            {
                // Public callers get an exception for anything that is not an object, while the
                // internal path through HandleObject has already checked the kind.
                throw new ArgumentException("JsonElement must be an Object type", nameof(jsonElement));
            }

            var dictionary = new JsonDictionary();

            foreach (var member in jsonElement.EnumerateObject())
            {
                object value = member.Value.GetValue();
                // Members that convert to null, such as a JSON null, are left out, so readers
                // cannot tell a null member from a missing key. A repeated name keeps its last
                // value because the indexer overwrites.
                if (value != null)
                    dictionary[member.Name] = value;
            }

            return dictionary;
        }

        private static List<object> HandleArray(JsonElement arrayElement)
        {
            if (arrayElement.ValueKind != JsonValueKind.Array)
            {
                throw new ArgumentException("JsonElement must be an Array type", nameof(arrayElement));
            }

            var arrayValues = new List<object>();
            foreach (var item in arrayElement.EnumerateArray())
            {
                object value = item.GetValue();
                // Null items are skipped, so [1, null, 2] becomes a two-item list and the indexes
                // after the null shift down.
                if (value != null)
                    arrayValues.Add(value);
            }

            return arrayValues;
        }

        private static object GetNumber(JsonElement element)
        {
            if (element.ValueKind != JsonValueKind.Number)
            {
                throw new ArgumentException("JsonElement must be a Number type", nameof(element));
            }

            // Integers take the first type that fits in this order: 42 gives an int, 3000000000
            // gives a long, and only values above long's maximum reach the ulong branch.
            if (element.TryGetInt32(out int intValue))
            {
                return intValue;
            }
            else if (element.TryGetInt64(out long longValue))
            {
                return longValue;
            }
            else if (element.TryGetUInt32(out uint uintValue))
            {
                return uintValue;
            }
            else if (element.TryGetUInt64(out ulong ulongValue))
            {
                return ulongValue;
            }
            else if (element.TryGetSingle(out float floatValue))
            {
                // Any fractional value also parses as float, so it is read as the double it is and
                // keeps its precision.
                return element.GetDouble();
            }
            else if (element.TryGetDouble(out double doubleValue))
            {
                return doubleValue;
            }
            else
            {
                return null;
            }
        }

        private static Dictionary<string, object> HandleObject(JsonElement objectElement)
        {
            if (objectElement.ValueKind != JsonValueKind.Object)
            {
                throw new ArgumentException("JsonElement must be an Object type", nameof(objectElement));
            }

            // Returns what GetDictionary builds, so nested objects come back as the same kind of
            // dictionary as the top level.
            return objectElement.GetDictionary();
        }
    }
}
