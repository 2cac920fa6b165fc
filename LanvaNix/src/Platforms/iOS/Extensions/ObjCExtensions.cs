/*
 * Converts between .NET values and Foundation objects in both directions, recursing through
 * dictionaries and arrays. ToNative builds NSString, NSNumber, NSDictionary and NSArray from
 * strings, numeric primitives, Dictionary<string, object?> and List<object>. FromNative reads them
 * back, choosing the .NET numeric type from the NSNumber's Objective-C type code, and hands
 * anything else to an optional converter.
 */
using Foundation;
using ObjCRuntime;

namespace LanvaNix.Platforms.iOS.Extensions;

public static class ObjCExtensions
{
    /// <summary>
    /// Called by FromNative for native objects it does not recognize; its result, possibly null, is
    /// returned as the converted value.
    /// </summary>
    public delegate object? NSObjectValueConverter(object nsObject);

    public static NSObject? ToNative(this object? obj)
    {
        if (obj is null) return null;

        if (obj is string stringObj) return new NSString(stringObj);

        if (obj is bool boolObj) return new NSNumber(boolObj);
        if (obj is byte byteObj) return new NSNumber(byteObj);
        if (obj is int intObj) return new NSNumber(intObj);
        if (obj is long longObj) return new NSNumber(longObj);
        if (obj is short shortObj) return new NSNumber(shortObj);
        if (obj is float floatObj) return new NSNumber(floatObj);
        if (obj is double doubleObj) return new NSNumber(doubleObj);

        // Type tests are exact generic matches, so a List<string> or a Dictionary<string, int> is
        // not converted and falls through to return null.
        if (obj is Dictionary<string, object?> objDict)
        {
            var values = objDict.Values.Select(ToNative).ToArray();
            var keys = objDict.Keys.Select(k => new NSString(k)).ToArray();
            return NSDictionary.FromObjectsAndKeys(values, keys);
        }

        if (obj is List<object> objList)
        {
            var inner = objList.Select(ToNative).ToArray();
            return NSArray.FromNSObjects(inner);
        }

        return null;
    }

    public static object? FromNative(this NSObject? nsObject, NSObjectValueConverter? valueConverter = null)
    {
        if (nsObject is null || nsObject is NSNull) return null;

        if (nsObject is NSString nsString) return nsString.ToString();

        if (nsObject is NSNumber nsNumber)
        {
            // The first character of the Objective-C type encoding picks the .NET type; for
            // instance 'q' yields a long and 'd' a double, while any code not listed throws
            // ArgumentException.
            var typeCharacter = nsNumber.ObjCType[0];
            switch (typeCharacter)
            {
                case 'c':
                    return nsNumber.BoolValue;
                case 'B':
                    return nsNumber.ByteValue;
                case 's':
                    return nsNumber.Int16Value;
                case 'i':
                    return nsNumber.Int32Value;
                case 'l':
                case 'q':
                    return nsNumber.Int64Value;
                case 'f':
                    return nsNumber.FloatValue;
                case 'd':
                    return nsNumber.DoubleValue;
                default:
                    throw new ArgumentException("Unsupported NSNumber type: " + nsNumber.ObjCType);
            }
        }

        if (nsObject is NSDictionary nsDict)
        {
            var dict = new Dictionary<object, object>();
            foreach (var item in nsDict)
            {
                // Keys are converted without the value converter. Entries whose key or value
                // converts to null are dropped, so NSNull values disappear from the result.
                var dctKey = FromNative(item.Key);
                var dctValue = FromNative(item.Value, valueConverter);
                if (dctKey is not null && dctValue is not null) dict.Add(dctKey, dctValue);
            }

            return dict;
        }

        if (nsObject is NSArray nsArr)
        {
            var list = new List<object?>();
            foreach (var item in nsArr)
            {
                var nativeItem = FromNative(item, valueConverter);
                // Null items, including NSNull, are left out, so the list can be shorter than the
                // array.
                if (nativeItem is not null) list.Add(nativeItem);
            }

            return list;
        }

        return valueConverter?.Invoke(nsObject);
    }
}
