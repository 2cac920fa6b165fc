/*
 * Typed readers for JsonDictionary values that return null instead of throwing when a key is
 * missing or a value has an unsupported type or unparsable text.
 */
using System;
using System.Globalization;

namespace LanvaNix.Library.Collections;

public static class JsonDictionaryExtensions
{
    public static bool? TryGetBool(this JsonDictionary dict, string key)
    {
        if (!dict.TryGetValue(key, out var value)) return null;

        // Accepts bool, int (non-zero means true) and text. Text is first tried with
        // bool.TryParse, which ignores case, and then as "1" or "0". Any other type, such as long
        // or double, yields null.
        switch (value)
        {
        case bool boolValue:
            return boolValue;
        case string stringValue:
        {
            if (bool.TryParse(stringValue, out bool parsedBool))
                return parsedBool;
        
            switch (stringValue)
            {
            case "1":
                return true;
            case "0":
                return false;
            default:
                return null;
            }
        }
        case int intValue:
            return intValue != 0;
        default:
            return null;
        }
    }
    
    public static int? TryGetInt(this JsonDictionary dict, string key)
    {
        if (!dict.TryGetValue(key, out var value)) return null;

        switch (value)
        {
            case int intValue:
                return intValue;
            // int.TryParse uses the current culture, and a long, a double or text outside the int
            // range yields null.
            case string stringValue when int.TryParse(stringValue, out var parsedInt):
                return parsedInt;
            default:
                return null;
        }
    }
    
    public static double? TryGetDouble(this JsonDictionary dict, string key)
    {
        if (!dict.TryGetValue(key, out var value)) return null;

        switch (value)
        {
        case double doubleValue:
            return doubleValue;
        // Parsed with the invariant culture, since JSON numbers use '.' as the decimal point.
        case string stringValue when double.TryParse(stringValue, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out var parsedDouble):
            return parsedDouble;
        case int intValue:
            // Convert int to double
            return Convert.ToDouble(intValue);
        case long longValue:
            // Convert long to double
            return Convert.ToDouble(longValue);
        // Types not listed, such as float or decimal, fall through to null.
        default:
            return null;
        }
    }

    public static string? TryGetString(this JsonDictionary dict, string key)
    {
        if (!dict.TryGetValue(key, out var value)) return null;
        
        if (value == null) return null;
        
        // Any non-null value is converted with ToString, so a bool true comes back as "True" and
        // numbers use their default formatting.
        return value.ToString();
    }
}
