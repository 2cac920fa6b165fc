/*
 * Wraps the Firebase Realtime Database iOS SDK behind IFirebaseDatabase, turning its callback APIs
 * into Tasks with TaskCompletionSource. Each instance is rooted at one collection path, and every
 * path argument is a child of it. Writes serialize a model to a JSON dictionary and convert it to
 * an NSDictionary. Server-timestamp properties are then replaced with placeholders from
 * FirebaseAttributes before sending. Reads turn snapshots back into models through
 * DataSnapshotExtensions, which also stores the snapshot key in the model's ID property.
 * FirebaseQueryExtensions builds SDK queries from FirebaseQuery for list reads and query
 * listeners.
 */
using System.Text.Json.Serialization;

using CoreFoundation;
using Firebase.Database;
using Foundation;

using LanvaNix.ExtensionMethods;
using LanvaNix.Platforms.iOS.Extensions;
using LanvaNix.Services;
using LanvaNix.Services.Firebase;
using LanvaNix.Services.Firebase.Models;

namespace LanvaNix.Services.Firebase;

/// <summary>
/// iOS implementation of FirebaseDatabase wrapper using Firebase.Database.
/// </summary>
public class FirebaseDatabase : IFirebaseDatabase
{
    /// <summary>
    /// Root for all operations, fixed at construction and visible to subclasses.
    /// </summary>
    protected readonly DatabaseReference databaseReference;

    public FirebaseDatabase(string collectionPath)
    {
        // Uses the app's default database instance; the collection path is resolved once here.
        databaseReference = global::Firebase.Database.Database.DefaultInstance.GetReferenceFromPath(collectionPath);
    }

    public Task<string> GetChildAutoId()
    {
        // GetChildByAutoId only generates a new unique child key; nothing is written, so the key
        // can be passed to CreateAsync afterwards.
        var item = databaseReference.GetChildByAutoId();
        return Task.FromResult(item.Key);
    }

    public Task CreateAsync<T>(string path, T data) where T : class 
    {
        var taskCompletionSource = new TaskCompletionSource();

        var dictionary = data.ToJsonDictionary().ToNative() as NSDictionary;
        // Create-time placeholders include only properties whose attribute has ApplyOnCreate set;
        // the rest keep their serialized DateTime value.
        var placeholderValuesDictionary = FirebaseAttributes.TryGetPlaceholderValuesDictionary<T>(data, FirebaseOperationType.Create);
        dictionary = dictionary.TryReplacePlaceholderValues(placeholderValuesDictionary) as NSDictionary;

        // SetValue replaces the whole node at path, so fields absent from the model are removed;
        // the task completes from the SDK callback, not when this method returns.
        databaseReference.GetChild(path).SetValue(dictionary, (error, reference) =>
        {
            if (error is not null)
            {
                taskCompletionSource.TrySetException(error.ToException());
            }
            else
            {
                taskCompletionSource.TrySetResult();
            }
        });

        return taskCompletionSource.Task;
    }

    public Task<T?> GetAsync<T>(string path) where T : class 
    {
        var taskCompletionSource = new TaskCompletionSource<T?>();

        // GetData reads the current value once; SDK errors fault the task through ToException.
        databaseReference.GetChild(path).GetData((error, snapshot) =>
        {
            if (error is not null)
            {
                taskCompletionSource.TrySetException(error.ToException());
            }
            else
            {
                if (snapshot is not null && snapshot.Exists)
                {
                    try
                    {
                        // Conversion errors are caught here so they fault the task rather than
                        // escaping into the SDK callback.
                        var snapshotObject = snapshot.AsObject<T>();
                        taskCompletionSource.TrySetResult(snapshotObject);
                    }
                    catch (Exception exception)
                    {
                        taskCompletionSource.TrySetException(exception);
                    }
                }
                else
                {
                    // A missing node completes with null rather than faulting.
                    taskCompletionSource.TrySetResult(default(T));
                }
            }
        });

        return taskCompletionSource.Task;
    }

    public Task<bool> UpdateAsync<T>(string path, T data) where T : class 
    {
        var taskCompletionSource = new TaskCompletionSource<bool>();

        var dictionary = data.ToJsonDictionary().ToNative() as NSDictionary;
        // Update-time placeholders follow ApplyOnUpdate, so a create-only timestamp is sent as
        // serialized from the model.
        var placeholderValuesDictionary = FirebaseAttributes.TryGetPlaceholderValuesDictionary<T>(data, FirebaseOperationType.Update);
        dictionary = dictionary.TryReplacePlaceholderValues(placeholderValuesDictionary) as NSDictionary;

        // UpdateChildValues writes only the keys present in the dictionary and leaves other
        // children of the node as they are.
        databaseReference.GetChild(path).UpdateChildValues(dictionary, (error, reference) =>
        {
            if (error is not null)
            {
                taskCompletionSource.TrySetException(error.ToException());
            }
            else
            {
                taskCompletionSource.TrySetResult(true);
            }
        });

        return taskCompletionSource.Task;
    }

    public Task<bool> DeleteAsync(string path) 
    {
        var taskCompletionSource = new TaskCompletionSource<bool>();

        // RemoveValue deletes the node and everything below it; success always yields true and
        // failures fault the task.
        databaseReference.GetChild(path).RemoveValue((error, snapshot) =>
        {
            if (error is not null)
            {
                taskCompletionSource.TrySetException(error.ToException());
            }
            else
            {
                taskCompletionSource.TrySetResult(true);
            }
        });

        return taskCompletionSource.Task;
    }

    public Task<List<T>?> GetItemsAsync<T>(FirebaseQuery query) where T : class 
    {
        var databaseQuery = databaseReference.CreateDatabaseQuery(query);

        var taskCompletionSource = new TaskCompletionSource<List<T>?>();
        // ObserveSingleEvent on Value reads the whole query result once and then stops observing.
        databaseQuery.ObserveSingleEvent(DataEventType.Value, (snapshot, previousChildName) =>
        {
            if (snapshot is not null && snapshot.Exists)
            {
                // AsList skips children that fail to convert, so the list can be shorter than the
                // query limit or even empty.
                var itemsList = snapshot.AsList<T>();
                taskCompletionSource.TrySetResult(itemsList);
            }
            else
            {
                // No matching data completes with null, not with an empty list.
                taskCompletionSource.TrySetResult(null);
            }
        } , error =>
        {
            // The cancel callback's error may be null, in which case a plain Exception faults the
            // task.
            taskCompletionSource.TrySetException(error?.ToException() ?? new Exception());
        });

        return taskCompletionSource.Task;
    }

    public FirebaseChildListener<T> CreateChildListener<T>(string path, IFirebaseChildHandler<T> handler) where T : class
    {
        // The listener wraps the handler, and the observer handles collected below let
        // PlatformDispose detach them later.
        var childListener = new FirebaseChildListener<T>(handler);
        var databaseRef = databaseReference.GetChild(path);

        // Each of the four observers converts its snapshot and forwards it with the event kind and
        // the previous sibling key; conversion failures go to InvokeError instead of throwing into
        // the SDK callback.
        var childAddedRef = databaseRef.ObserveEvent(DataEventType.ChildAdded, (snapshot, previousChildName) =>
        {
            if (snapshot is not null && snapshot.Exists)
            {
                try 
                {
                    var item = snapshot.AsObject<T>();
                    childListener.InvokeEvent(FirebaseChildEvents.Added, item, previousChildName);
                }
                catch (Exception exception)
                {
                    childListener.InvokeError(exception);
                }
            }
        }, error =>
        {
            childListener.InvokeError(error.ToException());
        });

        var childChangedRef = databaseRef.ObserveEvent(DataEventType.ChildChanged, (snapshot, previousChildName) =>
        {
            if (snapshot is not null && snapshot.Exists)
            {
                try 
                {
                    var item = snapshot.AsObject<T>();
                    childListener.InvokeEvent(FirebaseChildEvents.Changed, item, previousChildName);
                }
                catch (Exception exception)
                {
                    childListener.InvokeError(exception);
                }
            }
        }, error =>
        {
            childListener.InvokeError(error.ToException());
        });


        var childMovedRef = databaseRef.ObserveEvent(DataEventType.ChildMoved, (snapshot, previousChildName) =>
        {
            if (snapshot is not null && snapshot.Exists)
            {
                try 
                {
                    var item = snapshot.AsObject<T>();
                    childListener.InvokeEvent(FirebaseChildEvents.Moved, item, previousChildName);
                }
                catch (Exception exception)
                {
                    childListener.InvokeError(exception);
                }
            }
        }, error =>
        {
            childListener.InvokeError(error.ToException());
        });

        // For ChildRemoved the snapshot holds the removed child's last data, so the handler still
        // receives the item.
        var childRemovedRef = databaseRef.ObserveEvent(DataEventType.ChildRemoved, (snapshot, previousChildName) =>
        {
            if (snapshot is not null && snapshot.Exists)
            {
                try 
                {
                    var item = snapshot.AsObject<T>();
                    childListener.InvokeEvent(FirebaseChildEvents.Removed, item, previousChildName);
                }
                catch (Exception exception)
                {
                    childListener.InvokeError(exception);
                }
            }
        }, error =>
        {
            childListener.InvokeError(error.ToException());
        });

        // Removing each observer by its handle stops its callbacks; until this delegate is
        // invoked, all four observers stay attached.
        childListener.PlatformDispose = () =>
        {
            databaseRef?.RemoveObserver(childAddedRef);
            databaseRef?.RemoveObserver(childChangedRef);
            databaseRef?.RemoveObserver(childMovedRef);
            databaseRef?.RemoveObserver(childRemovedRef);
        };

        return childListener;
    }

    public FirebaseChildListener<T> CreateChildListener<T>(FirebaseQuery query, IFirebaseChildHandler<T> handler) where T : class
    {
        // Same as the path overload, except the observers sit on the built query, so only children
        // inside its limit, order and range raise events.
        var childListener = new FirebaseChildListener<T>(query, handler);
        var databaseQuery = databaseReference.CreateDatabaseQuery(query);

        var childAddedRef = databaseQuery.ObserveEvent(DataEventType.ChildAdded, (snapshot, previousChildName) =>
        {
            if (snapshot is not null && snapshot.Exists)
            {
                try 
                {
                    var item = snapshot.AsObject<T>();
                    childListener.InvokeEvent(FirebaseChildEvents.Added, item, previousChildName);
                }
                catch (Exception exception)
                {
                    childListener.InvokeError(exception);
                }
            }
        }, error =>
        {
            childListener.InvokeError(error.ToException());
        });

        var childChangedRef = databaseQuery.ObserveEvent(DataEventType.ChildChanged, (snapshot, previousChildName) =>
        {
            if (snapshot is not null && snapshot.Exists)
            {
                try 
                {
                    var item = snapshot.AsObject<T>();
                    childListener.InvokeEvent(FirebaseChildEvents.Changed, item, previousChildName);
                }
                catch (Exception exception)
                {
                    childListener.InvokeError(exception);
                }
            }
        }, error =>
        {
            childListener.InvokeError(error.ToException());
        });


        var childMovedRef = databaseQuery.ObserveEvent(DataEventType.ChildMoved, (snapshot, previousChildName) =>
        {
            if (snapshot is not null && snapshot.Exists)
            {
                try 
                {
                    var item = snapshot.AsObject<T>();
                    childListener.InvokeEvent(FirebaseChildEvents.Moved, item, previousChildName);
                }
                catch (Exception exception)
                {
                    childListener.InvokeError(exception);
                }
            }
        }, error =>
        {
            childListener.InvokeError(error.ToException());
        });

        var childRemovedRef = databaseQuery.ObserveEvent(DataEventType.ChildRemoved, (snapshot, previousChildName) =>
        {
            if (snapshot is not null && snapshot.Exists)
            {
                try 
                {
                    var item = snapshot.AsObject<T>();
                    childListener.InvokeEvent(FirebaseChildEvents.Removed, item, previousChildName);
                }
                catch (Exception exception)
                {
                    childListener.InvokeError(exception);
                }
            }
        }, error =>
        {
            childListener.InvokeError(error.ToException());
        });

        // Observers are removed from the same query object they were added to.
        childListener.PlatformDispose = () =>
        {
            databaseQuery?.RemoveObserver(childAddedRef);
            databaseQuery?.RemoveObserver(childChangedRef);
            databaseQuery?.RemoveObserver(childMovedRef);
            databaseQuery?.RemoveObserver(childRemovedRef);
        };

        return childListener;
    }
}

internal static class FirebaseQueryExtensions 
{
    /// <summary>
    /// Builds the query in a fixed order: optional child path, a first-or-last limit, ordering,
    /// then string start and end bounds.
    /// </summary>
    public static DatabaseQuery CreateDatabaseQuery(this DatabaseReference databaseRef, FirebaseQuery query)
    {
        if (!string.IsNullOrEmpty(query.Path))
        {
            databaseRef = databaseRef.GetChild(query.Path);
        }

        // Limit is handed to the SDK as a uint; for example, 25 limits the result to 25 children.
        var queryLimit = (uint)query.Limit;
        // FirstOrLast true takes the first N children in query order, and false takes the last N.
        var databaseQuery = query.FirstOrLast ?
            databaseRef.GetQueryLimitedToFirst(queryLimit) :
            databaseRef.GetQueryLimitedToLast(queryLimit);

        if (!string.IsNullOrEmpty(query.OrderKey))
        {
            // The literal "OrderByKey" orders by child key; any other non-empty value names the
            // child field to order by.
            if (string.Equals(query.OrderKey, "OrderByKey"))
            {
                databaseQuery = databaseQuery.GetQueryOrderedByKey();
            }
            else 
            {
                databaseQuery = databaseQuery.GetQueryOrderedByChild(query.OrderKey);
            }
        }

        if (!string.IsNullOrEmpty(query.StartAt))
        {
            // Bounds are always passed as strings, so they compare against string values or keys,
            // and both ends are inclusive.
            var startAt = new NSString(query.StartAt);
            databaseQuery = databaseQuery.GetQueryStartingAtValue(startAt);
        }

        if (!string.IsNullOrEmpty(query.EndAt))
        {
            var endAt = new NSString(query.EndAt);
            databaseQuery = databaseQuery.GetQueryEndingAtValue(endAt);
        }

        return databaseQuery;
    }
}

internal static class DataSnapshotExtensions 
{
    public static T? AsObject<T>(this DataSnapshot dataSnapshot) where T : class
    {
        // FromNative converts the SDK value to managed objects before mapping to T; a null value
        // yields a null item.
        var value = dataSnapshot.GetValue().FromNative();
        var item = value is null ? null : value.AsObject<T>();
        // The snapshot key becomes the model's ID; for a null item the call does nothing.
        FirebaseAttributes.TrySetDataSnapshotID(item, dataSnapshot?.Key);
        return item;
    }

    public static List<T>? AsList<T>(this DataSnapshot dataSnapshot) where T : class
    {
        // A snapshot without children returns null, not an empty list.
        if (!dataSnapshot.HasChildren)
        {
            return null;
        }

		var itemsList = new List<T>();

		var children = dataSnapshot.Children;
		NSObject child;
		// NextObject returns null after the last child, which ends the loop.
		while((child = children.NextObject()) is not null)
		{
            try 
            {
                // Children that are not snapshots, or whose values convert to null, are skipped.
                var item = child is DataSnapshot childSnapshot ? childSnapshot.AsObject<T>() : null;
                if(item is not null)
                {
                    itemsList.Add(item);
                }
            }
            catch (Exception exception)
            {
                // A failing child is reported as non-fatal and skipped, so one bad record does not
                // fail the whole list.
                exception.ReportNonFatalException();
            }
		}

		return itemsList;
    }
}

internal static class NSErrorExtensions 
{
    public static Exception ToException(this NSError error)
    {
        // Only the code and localized description survive in the message; the NSError itself is
        // not attached.
        return new Exception($"Error code: {error.Code}, description: {error.LocalizedDescription}");
    }
}
