// Stand-in for Cloud Firestore's storage (Firebase iOS binding): documents kept in memory by collection path.
// A document is a map of fields; a field holds an NSString, NSNumber, Timestamp or NSNull, a nested map
// (Dictionary<string, object>) or a list (List<object>).
using System.Collections;
using System.Security.Cryptography;
using Firebase.Core;
using Foundation;

namespace Firebase.CloudFirestore;

internal sealed class FirestoreStore
{
    const string IdAlphabet = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789";

    readonly object gate = new();
    readonly Dictionary<string, SortedDictionary<string, Dictionary<string, object>>> collections = new();

    public static string NewId() =>
        string.Create(20, 0, (chars, _) =>
        {
            for (var i = 0; i < chars.Length; i++)
                chars[i] = IdAlphabet[RandomNumberGenerator.GetInt32(IdAlphabet.Length)];
        });

    public static string NormalizePath(string path)
    {
        ArgumentException.ThrowIfNullOrWhiteSpace(path);
        var segments = path.Split('/', StringSplitOptions.RemoveEmptyEntries);
        // Empty segments from doubled or stray slashes are dropped here, so "a//b" counts as
        // "a/b". Firestore rejects a path that contains "//".
        if (segments.Length % 2 == 0)
            throw new ArgumentException($"'{path}' is not a collection path: it must have an odd number of segments.");
        return string.Join('/', segments);
    }

    /// <summary>Applies the writes together: each sets (or, with merge, merges into) a document, or deletes it when data is null.</summary>
    public void Write(IEnumerable<(string Collection, string Id, IDictionary? Data, bool Merge)> writes)
    {
        var converted = writes.Select(w => (w.Collection, w.Id, Data: w.Data is null ? null : ToMap(w.Data), w.Merge)).ToList();
        // No size check is made here, while Firestore refuses a document larger than 1 MiB.
        lock (gate)
        {
            foreach (var (collection, id, data, merge) in converted)
            {
                if (!collections.TryGetValue(collection, out var documents))
                    collections[collection] = documents = new SortedDictionary<string, Dictionary<string, object>>(StringComparer.Ordinal);
                if (data is null)
                    documents.Remove(id);
                else if (merge && documents.TryGetValue(id, out var existing))
                    Merge(existing, data);
                else
                    documents[id] = data;
            }
        }
    }

    /// <summary>A Foundation copy of the document's fields; null when there is no such document.</summary>
    public NSDictionary<NSString, NSObject>? Read(string collection, string id)
    {
        lock (gate)
            return collections.TryGetValue(collection, out var documents) && documents.TryGetValue(id, out var data)
                ? ToNativeMap(data)
                : null;
    }

    public List<(string Id, NSDictionary<NSString, NSObject> Data)> ReadAll(string collection)
    {
        lock (gate)
            return collections.TryGetValue(collection, out var documents)
                ? documents.Select(d => (d.Key, ToNativeMap(d.Value))).ToList()
                : new();
    }

    static void Merge(Dictionary<string, object> target, Dictionary<string, object> source)
    {
        foreach (var (key, value) in source)
        {
            if (value is Dictionary<string, object> map && target.TryGetValue(key, out var existing) && existing is Dictionary<string, object> existingMap)
                Merge(existingMap, map);
            else
                target[key] = value;
        }
    }

    static Dictionary<string, object> ToMap(IDictionary data)
    {
        var map = new Dictionary<string, object>();
        foreach (DictionaryEntry entry in data)
        {
            var key = entry.Key?.ToString();
            if (string.IsNullOrEmpty(key))
                throw new ArgumentException("A field name cannot be empty.");
            map[key] = ToField(entry.Value);
        }
        return map;
    }

    /// <summary>
    /// FieldValue.ServerTimestamp becomes the device's current time, read when Write converts the
    /// data. Firestore stores its server's time instead.
    /// </summary>
    static object ToField(object? value) => value switch
    {
        null or NSNull => NSNull.Null,
        FieldValue f when ReferenceEquals(f, FieldValue.ServerTimestamp) => Timestamp.Create(NSDate.Now),
        NSDate date => Timestamp.Create(date),
        NSString or NSNumber or Timestamp => value,
        NSDictionary dictionary => ToMap(dictionary.ToDictionary(e => (object)e.Key, e => (object?)e.Value)),
        NSArray array => array.Select(item => ToField(item)).ToList(),
        string s => new NSString(s),
        bool b => new NSNumber(b),
        sbyte or byte or short or ushort or int or uint or long => new NSNumber(Convert.ToInt64(value)),
        ulong u => new NSNumber(u),
        float or double or decimal => new NSNumber(Convert.ToDouble(value)),
        DateTime dt => Timestamp.Create(NSDate.FromTimeIntervalSince1970(new DateTimeOffset(dt.ToUniversalTime()).ToUnixTimeMilliseconds() / 1000.0)),
        DateTimeOffset dto => Timestamp.Create(NSDate.FromTimeIntervalSince1970(dto.ToUnixTimeMilliseconds() / 1000.0)),
        IDictionary dictionary => ToMap(dictionary),
        IEnumerable list => list.Cast<object?>().Select(ToField).ToList(),
        _ => throw new ArgumentException($"Unsupported type: {value.GetType().Name}")
    };

    static NSDictionary<NSString, NSObject> ToNativeMap(Dictionary<string, object> map) =>
        NSDictionary<NSString, NSObject>.FromObjectsAndKeys(
            map.Values.Select(ToNative).ToArray(),
            map.Keys.Select(k => new NSString(k)).ToArray());

    static NSObject ToNative(object field) => field switch
    {
        Dictionary<string, object> map => ToNativeMap(map),
        List<object> list => NSArray.FromNSObjects(list.Select(ToNative).ToArray()),
        _ => (NSObject)field
    };
}
