/*
 * Converts arbitrary .NET objects into the same plain shapes that JsonElementExtensions produces:
 * lists of values, and dictionaries keyed by property name. Classes become dictionaries by being
 * serialized with System.Text.Json and parsed back. Collections are walked item by item through
 * GetJsonValue.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using LanvaNix.Library.Collections;

namespace LanvaNix.ExtensionMethods
{
    public static class JsonExtensions
    {
        public static T AsObject<T>(this Object obj) where T : class
        {
            // Round-trips through JSON text, so only what the serializer writes and reads
            // survives, and a new T is returned.
            return JsonSerializer.Deserialize<T>(JsonSerializer.Serialize(obj));
        }

        public static object GetJsonValue<T>(T value)
        {
            // For a null value the static type is used, but the next check returns null anyway.
            Type type = value == null ? typeof(T) : value.GetType();

            if (type.IsPrimitive || type == typeof(string) || type == typeof(decimal) || value == null)
            {
                return value;
            }

            // When the type is of `T` type, which is not defined as IEnumerable, should be handled like a class
            // IEnumerable also exists in type.GetInterfaces() so we checked it first
            if (type.IsArray || (typeof(IEnumerable).IsAssignableFrom(type) && !typeof(IDictionary).IsAssignableFrom(type)))
            {
                // Dictionaries are excluded here because they are enumerable too; they fall
                // through to the class branch and become JsonDictionary objects.
                return ToJsonArray(((IEnumerable)value).Cast<object>());
            }
            else if (type.IsClass)
            {
                return ToJsonDictionary<object>(value);
            }
            else
            {
                // Non-primitive value types such as DateTime, other structs and enums end here as
                // null, and ToJsonArray then drops them.
                return null;
            }
        }

        public static LanvaNix.Library.Collections.JsonDictionary ToJsonDictionary<T>(this T value) where T : class
        {
            string jsonStr = JsonSerializer.Serialize(value);
            JsonDocument jDoc = JsonDocument.Parse(jsonStr);

            // GetDictionary throws if the serialized root is not a JSON object.
            return jDoc?.RootElement.GetDictionary();
        }

        public static List<object> ToJsonArray<T>(IEnumerable<T> enumerable)
        {
            List<object> values = new List<object>();
            foreach (var item in enumerable)
            {
                var value = GetJsonValue(item);
                if (value != null)
                    values.Add(value);
            }

            return values;
        }
    }
}
