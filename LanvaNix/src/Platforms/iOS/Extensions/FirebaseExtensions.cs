/*
 * Swaps placeholder markers in data bound for Firebase for the server-side timestamp sentinels of
 * Realtime Database or Cloud Firestore. TryReplacePlaceholderValues makes a mutable copy of a
 * native dictionary and passes it to ReplacePlaceholderValues, which writes a sentinel under each
 * placeholder key.
 */
using Firebase.CloudFirestore;
using Firebase.Database;
using LanvaNix.Services.Firebase.Models;

namespace LanvaNix.Platforms.iOS.Extensions;

public static class FirebaseExtensions
{
    public static Foundation.NSObject? TryReplacePlaceholderValues(this Foundation.NSObject? nsObject, FirebasePlaceholderDictionary? placeholderValues)
    {
        // The input object is returned unchanged when there are no placeholders or when it is not
        // an NSDictionary. Otherwise the caller gets the copy, and the original is left as it was.
        Foundation.NSObject? returnValue = nsObject;
        if (placeholderValues is not null)
        {
            if (nsObject is Foundation.NSDictionary nsDict)
            {
                var nsMutableDict = nsDict.MutableCopy() as Foundation.NSMutableDictionary;
                if (nsMutableDict is not null)
                {
                    ReplacePlaceholderValues(nsMutableDict, placeholderValues);
                }

                returnValue = nsMutableDict;
            }
        }

        return returnValue;
    }

    public static void ReplacePlaceholderValues(this System.Collections.IDictionary dictionary, FirebasePlaceholderDictionary placeholderValues)
    {
        foreach (var item in placeholderValues)
        {
            var key = item.Key;
            // Placeholder kinds without a mapping yield null and are skipped, as are null keys, so
            // existing values under those keys stay.
            Foundation.NSObject? replacementValue = item.Value switch
            {
                FirebasePlaceholderValue.ServerTimestampDatabase => ServerValue.Timestamp,
                FirebasePlaceholderValue.ServerTimestampFirestore => FieldValue.ServerTimestamp,
                _ => null
            };

            if (key is not null && replacementValue is not null)
            {
                // A native dictionary gets the key wrapped as an NSString, while any other
                // IDictionary takes the string as it is.
                if (dictionary is Foundation.NSMutableDictionary)
                {
                    dictionary[new Foundation.NSString(key)] = replacementValue;
                }
                else
                {
                    dictionary[key] = replacementValue;
                }
            }
        }
    }
}
