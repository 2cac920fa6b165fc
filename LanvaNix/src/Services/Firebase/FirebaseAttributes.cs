/*
 * Uses reflection over a model's public properties to support Firebase reads and writes. On reads,
 * TrySetDataSnapshotID writes a snapshot or document key into the first string property marked
 * with FirebaseDataSnapshotIDAttribute. On writes, TryGetPlaceholderValuesDictionary passes every
 * property through ExtractFirebasePlaceholderEntry and TryGetServerTimestampProperty. It collects,
 * keyed by JSON name, the server-timestamp placeholders that apply to the given create or update
 * operation. Callers then swap those values into the serialized dictionary of the same object.
 */
using System.Reflection;
using System.Text.Json.Serialization;
using LanvaNix.Services.Firebase;
using LanvaNix.Services.Firebase.Models;

namespace LanvaNix.Services.Firebase;

public static class FirebaseAttributes
{
    public static bool TrySetDataSnapshotID<T>(T obj, string id) where T : class
    {
        // A property qualifies only if it is declared as string and carries the ID attribute; a
        // marked int property is ignored.
        bool IsDataSnapshotProperty(PropertyInfo propertyInfo)
        {
            var isStringProperty = propertyInfo.PropertyType == typeof(string);
            var isDataSnapshotAttribute = Attribute.IsDefined(propertyInfo, typeof(FirebaseDataSnapshotIDAttribute));
            return isDataSnapshotAttribute && isStringProperty;
        }

        if (obj is not null)
        {
            // Only the first matching public property is set, so any second marked property stays
            // untouched.
            var propertyInfo = obj.GetType()
                .GetProperties()
                .FirstOrDefault(IsDataSnapshotProperty);

            if (propertyInfo is not null)
            {
                propertyInfo.SetValue(obj, id);
                return true;
            }
        }

        // False covers both a null object and a type with no qualifying property.
        return false;
    }

    public static FirebasePlaceholderDictionary? TryGetPlaceholderValuesDictionary<T>(T obj, FirebaseOperationType operationType) where T : class
    {
        if (obj is null)
        {
            // Null here lets callers pass the result straight to the placeholder replacement
            // without building an empty dictionary.
            return null;
        }

        var dictionary = new FirebasePlaceholderDictionary();

        var placeholdersList = obj.GetType()
            .GetProperties()
            .Select(propertyInfo => ExtractFirebasePlaceholderEntry(propertyInfo, operationType))
            .Where(entry => entry != null);

        foreach (FirebasePlaceholderEntry? entry in placeholdersList)
        {
            if (!string.IsNullOrEmpty(entry.PropertyName))
            {
                // Keys use the serialized JSON name so they line up with the dictionary produced
                // from the same object; TryAdd keeps the first entry when two properties map to
                // the same name.
                dictionary.TryAdd(entry.PropertyName, entry.PlaceholderValue);
            }
        }

        return dictionary;
    }

    internal class FirebasePlaceholderEntry 
    {
        public string PropertyName { get; }
        public FirebasePlaceholderValue PlaceholderValue { get; }

        public FirebasePlaceholderEntry(string propertyName, FirebasePlaceholderValue placeholderValue)
        {
            PropertyName = propertyName;
            PlaceholderValue = placeholderValue;
        }
    }

    private static FirebasePlaceholderEntry? ExtractFirebasePlaceholderEntry(PropertyInfo propertyInfo, FirebaseOperationType operationType) 
    {
        string GetPropertyName(PropertyInfo propertyInfo) 
        {
            // For [JsonPropertyName("created")] on CreatedAt the key is "created"; without the
            // attribute it is "CreatedAt".
            return propertyInfo.GetCustomAttribute<JsonPropertyNameAttribute>()?.Name ?? propertyInfo.Name;
        }

        if (TryGetServerTimestampProperty(propertyInfo, operationType, out var serverTimestampAttribute))
        {
            var propertyName = GetPropertyName(propertyInfo);
            // The attribute's DatabaseType picks the placeholder form; Firestore gets the
            // Firestore timestamp, and every other value gets the Realtime Database one.
            var placeholderValue = serverTimestampAttribute!.DatabaseType == FirebaseDatabaseType.Firestore ? FirebasePlaceholderValue.ServerTimestampFirestore : FirebasePlaceholderValue.ServerTimestampDatabase;
            return new FirebasePlaceholderEntry(propertyName, placeholderValue);
        }

        return null;
    }

    private static bool TryGetServerTimestampProperty(PropertyInfo propertyInfo, FirebaseOperationType operationType, out FirebaseServerTimestampAttribute? serverTimestampAttribute) 
    {
        serverTimestampAttribute = propertyInfo.GetCustomAttribute<FirebaseServerTimestampAttribute>();

        // Only DateTime properties with the server-timestamp attribute qualify; the attribute is
        // still returned through the out parameter even when the result is false.
        if (serverTimestampAttribute is null || propertyInfo.PropertyType != typeof(DateTime))
        {
            return false;
        }

        // Operation types other than Create and Update never apply a placeholder.
        var shouldApplyFirebaseAttributeOperation = operationType switch
        {
            FirebaseOperationType.Create => serverTimestampAttribute.ApplyOnCreate,
            FirebaseOperationType.Update => serverTimestampAttribute.ApplyOnUpdate,
            _ => false
        };
        return shouldApplyFirebaseAttributeOperation;
    }
}
