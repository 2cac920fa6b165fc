/*
 * Maps enum members to and from JSON strings, using each member's EnumMemberAttribute value when
 * it has one and its name otherwise. The constructor builds both lookup tables once by reflection.
 * Read and Write only consult those tables and throw JsonException for a string or value that is
 * not in them.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace LanvaNix.Library.JsonConverters;

public class EnumMemberConverter<T> : JsonConverter<T> where T : System.Enum
{
    private readonly Dictionary<string, T> _toEnum;
    private readonly Dictionary<T, string> _fromEnum;

    public EnumMemberConverter()
    {
        var enumType = typeof(T);
        
        // The generic constraint also admits System.Enum itself, which is not an enum type, so
        // this check rejects it.
        if (!enumType.IsEnum)
            throw new InvalidOperationException();

        _toEnum = new Dictionary<string, T>();
        _fromEnum = new Dictionary<T, string>();
        
        foreach (var item in System.Enum.GetNames(enumType))
        {
            var info = enumType.GetField(item);
            var enumValue = (T)System.Enum.Parse(enumType, item);
            var attrib = info.GetCustomAttributes(typeof(EnumMemberAttribute), true) as EnumMemberAttribute[];
            var value = attrib.Length == 0 ? item : attrib[0].Value;
            
            // Members that share a numeric value map to one entry in _fromEnum, so the name
            // processed last is the one written, while each name is still stored for reading.
            _toEnum[value] = enumValue;
            _fromEnum[enumValue] = value;
        }
    }

    public override T Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        string value = reader.GetString();

        if (!_toEnum.ContainsKey(value))
            throw new JsonException("Unexpected value.");

        return _toEnum[value];
    }

    public override void Write(Utf8JsonWriter writer, T value, JsonSerializerOptions options)
    {
        if (!_fromEnum.ContainsKey(value))
            throw new JsonException("Unexpected value.");

        writer.WriteStringValue(_fromEnum[value]);
    }
}
