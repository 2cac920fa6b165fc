// Stand-in for the Realtime Database's data model (Firebase iOS binding): the stored tree, how Foundation
// values go in and come out, and how children are ordered. A branch is a Dictionary<string, object>; a leaf
// is an NSString or an NSNumber; no data is null.
using System.Globalization;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using Foundation;

namespace Firebase.Database;

/// <summary>
/// Converts Foundation values to and from a tree of dictionaries with NSString and NSNumber leaves,
/// and to and from the server's JSON; it also walks and rewrites paths, orders keys and values, and
/// gives a canonical text used to detect changes. SetAt copies each branch along the path instead
/// of changing it, so a tree already read stays as it was, and it drops branches left empty, so an
/// empty branch is stored as no data. Arrays are stored as branches keyed "0", "1" and so on; null
/// items are skipped, but the indexes of later items are kept. A timestamp placeholder is replaced
/// with the local clock's Unix milliseconds when it is converted. Canonical puts the length before
/// each key and string, so separators inside them cannot be misread.
/// </summary>
internal static class DatabaseTree
{
    /// <summary>Turns a written Foundation value into tree form; server placeholders get their values now.</summary>
    public static object? FromNative(NSObject? value)
    {
        switch (value)
        {
            case null:
            case NSNull:
                return null;
            case NSString or NSNumber:
                return value;
            case NSDictionary dictionary:
                if (IsTimestampPlaceholder(dictionary))
                    return new NSNumber(DateTimeOffset.UtcNow.ToUnixTimeMilliseconds());
                var branch = new Dictionary<string, object>();
                foreach (var (key, child) in dictionary)
                {
                    var name = key?.ToString() ?? throw new ArgumentException("A key cannot be null.");
                    ValidateKey(name);
                    if (FromNative(child) is { } converted)
                        branch[name] = converted;
                }
                return branch.Count == 0 ? null : branch;
            case NSArray array:
                var items = new Dictionary<string, object>();
                var index = 0;
                foreach (var item in array)
                {
                    if (FromNative(item) is { } converted)
                        items[index.ToString(CultureInfo.InvariantCulture)] = converted;
                    index++;
                }
                return items.Count == 0 ? null : items;
            default:
                throw new ArgumentException($"Cannot store an object of type {value.GetType().Name} in the database.");
        }
    }

    /// <summary>A fresh Foundation copy of a tree value.</summary>
    public static NSObject? ToNative(object? value)
    {
        if (value is Dictionary<string, object> branch)
        {
            var dictionary = new NSMutableDictionary();
            foreach (var key in SortedKeys(branch))
                dictionary[new NSString(key)] = ToNative(branch[key])!;
            return dictionary;
        }
        return value as NSObject;
    }

    public static object? Child(object? value, string key) =>
        value is Dictionary<string, object> branch && branch.TryGetValue(key, out var child) ? child : null;

    public static object? AtPath(object? value, IEnumerable<string> path)
    {
        foreach (var segment in path)
        {
            value = Child(value, segment);
            if (value is null)
                return null;
        }
        return value;
    }

    /// <summary>Puts <paramref name="newValue"/> at the path under <paramref name="root"/> (null removes it) and gives the new root.</summary>
    public static object? SetAt(object? root, IReadOnlyList<string> path, int depth, object? newValue)
    {
        if (depth == path.Count)
            return newValue;
        var branch = root is Dictionary<string, object> b ? new Dictionary<string, object>(b) : new Dictionary<string, object>();
        var child = SetAt(Child(root, path[depth]), path, depth + 1, newValue);
        if (child is null)
            branch.Remove(path[depth]);
        else
            branch[path[depth]] = child;
        return branch.Count == 0 ? null : branch;
    }

    public static IReadOnlyList<string> SortedKeys(object? value) =>
        value is Dictionary<string, object> branch ? branch.Keys.OrderBy(k => k, KeyComparer.Instance).ToList() : Array.Empty<string>();

    /// <summary>Splits a path into its keys, checking each.</summary>
    public static string[] Split(string? path)
    {
        var segments = (path ?? string.Empty).Split('/', StringSplitOptions.RemoveEmptyEntries);
        foreach (var segment in segments)
            ValidateKey(segment);
        return segments;
    }

    static void ValidateKey(string key)
    {
        if (key.Length == 0 || key.IndexOfAny(['.', '#', '$', '[', ']']) >= 0)
            throw new ArgumentException($"'{key}' is not a valid key: keys must be non-empty and contain none of . # $ [ ]");
    }

    static bool IsTimestampPlaceholder(NSDictionary dictionary) =>
        dictionary.Count == 1 &&
        dictionary.ObjectForKey(new NSString(ServerValue.PlaceholderKey))?.ToString() == ServerValue.TimestampName;

    /// <summary>Order of values when ordering by a child: none, false, true, numbers, strings, then objects.</summary>
    public static int CompareValues(object? a, object? b)
    {
        int rank(object? v) => v switch
        {
            null => 0,
            NSNumber n when IsBool(n) => n.BoolValue ? 2 : 1,
            NSNumber => 3,
            NSString => 4,
            _ => 5
        };
        var (ra, rb) = (rank(a), rank(b));
        if (ra != rb)
            return ra.CompareTo(rb);
        return ra switch
        {
            3 => ((NSNumber)a!).DoubleValue.CompareTo(((NSNumber)b!).DoubleValue),
            4 => string.CompareOrdinal(a!.ToString(), b!.ToString()),
            _ => 0
        };
    }

    /// <summary>A tree value as JSON (how the database server keeps it).</summary>
    public static JsonNode? ToJson(object? value) => value switch
    {
        Dictionary<string, object> branch => new JsonObject(branch.Select(c => KeyValuePair.Create(c.Key, ToJson(c.Value)))),
        NSNumber n when IsBool(n) => JsonValue.Create(n.BoolValue),
        NSNumber n when n.ObjCType is "d" or "f" => JsonValue.Create(n.DoubleValue),
        NSNumber n => JsonValue.Create(n.Int64Value),
        null => null,
        _ => JsonValue.Create(value.ToString())
    };

    /// <summary>JSON from the database server in tree form; empty branches are no data.</summary>
    public static object? FromJson(JsonNode? json)
    {
        switch (json)
        {
            case JsonObject obj:
                var branch = new Dictionary<string, object>();
                foreach (var (key, child) in obj)
                    if (FromJson(child) is { } converted)
                        branch[key] = converted;
                return branch.Count == 0 ? null : branch;
            case JsonValue leaf:
                return leaf.GetValueKind() switch
                {
                    JsonValueKind.String => new NSString(leaf.GetValue<string>()),
                    JsonValueKind.True or JsonValueKind.False => new NSNumber(leaf.GetValue<bool>()),
                    JsonValueKind.Number => leaf.TryGetValue(out long whole) ? new NSNumber(whole) : new NSNumber(leaf.GetValue<double>()),
                    _ => null
                };
            default:
                return null;
        }
    }

    static bool IsBool(NSNumber number) => number.ObjCType is { Length: > 0 } type && type[0] == 'c';

    /// <summary>A text form of a value with keys in order, for telling whether data changed.</summary>
    public static string Canonical(object? value)
    {
        var text = new StringBuilder();
        Write(value);
        return text.ToString();

        void Write(object? v)
        {
            switch (v)
            {
                case null:
                    text.Append("null");
                    break;
                case Dictionary<string, object> branch:
                    text.Append('{');
                    foreach (var key in SortedKeys(branch))
                    {
                        text.Append(key.Length).Append(':').Append(key).Append('=');
                        Write(branch[key]);
                        text.Append(',');
                    }
                    text.Append('}');
                    break;
                case NSNumber n:
                    text.Append(IsBool(n) ? (n.BoolValue ? "true" : "false") : "n" + n.DoubleValue.ToString("R", CultureInfo.InvariantCulture));
                    break;
                default:
                    var s = v.ToString() ?? string.Empty;
                    text.Append('"').Append(s.Length).Append(':').Append(s).Append('"');
                    break;
            }
        }
    }

    /// <summary>Key order: keys that are 32-bit integers first, by number; then the rest, by text.</summary>
    public sealed class KeyComparer : IComparer<string>
    {
        public static readonly KeyComparer Instance = new();

        public int Compare(string? x, string? y)
        {
            var xi = AsInt(x);
            var yi = AsInt(y);
            if (xi is { } a && yi is { } b)
                return a.CompareTo(b);
            if (xi is not null)
                return -1;
            if (yi is not null)
                return 1;
            return string.CompareOrdinal(x, y);
        }

        static int? AsInt(string? key)
        {
            if (string.IsNullOrEmpty(key) || (key.Length > 1 && (key[0] == '0' || key.StartsWith("-0", StringComparison.Ordinal))))
                return null;
            return int.TryParse(key, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out var n) ? n : null;
        }
    }
}
