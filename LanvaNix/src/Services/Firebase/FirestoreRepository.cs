using System.Text.Json.Serialization;
using Firebase.CloudFirestore;
using LanvaNix.ExtensionMethods;
using LanvaNix.Platforms.iOS.Extensions;
using LanvaNix.Services.Firebase.Models;

namespace LanvaNix.Services.Firebase;

/// <summary>
/// Abstract base class for Firestore repositories that encapsulates common CRUD operations.
/// </summary>
/// <typeparam name="T">Model type.</typeparam>
public abstract class FirestoreRepository<T> : IFirestoreRepository<T> where T : class
{
    protected abstract string CollectionPath { get; }

    protected virtual CollectionReference GetCollection() 
    {
        return Firestore.SharedInstance.GetCollection(CollectionPath);
    }

    /// <summary>
    /// Creates a new document in Firestore using the provided entity.
    /// </summary>
    /// <param name="entity">The entity to store.</param>
    /// <returns>The document ID.</returns>
    public virtual async Task<string> CreateAsync(T entity)
    {
        var collection = GetCollection();
        var docRef = collection.CreateDocument();

        // A null serialization result turns into an empty dictionary, so a document is still
        // written, just empty.
        var nativeJsonDictionary = entity.ToJsonDictionary()?.ToPlainDictionary() ?? [];
        var placeholderValuesDictionary = FirebaseAttributes.TryGetPlaceholderValuesDictionary(entity, FirebaseOperationType.Create);
        nativeJsonDictionary.ReplacePlaceholderValues(placeholderValuesDictionary);
        // The document id comes from the reference created on the client, so it is known before
        // the write finishes.
        await docRef.SetDataAsync(nativeJsonDictionary);

        return docRef.Id;
    }

    /// <summary>
    /// Retrieves all documents from the collection.
    /// </summary>
    /// <returns>List of model items.</returns>
    public virtual async Task<IList<T>> GetAllAsync()
    {
        var snapshot = await GetCollection().GetDocumentsAsync();
        // A document that cannot be mapped throws here and fails the whole call. GetAsync reports
        // such a failure and returns null instead.
        var itemsList = snapshot.Documents.Select(x => x.AsObject<T>()).ToList();
        return itemsList;
    }

    /// <summary>
    /// Retrieves a single document by its document ID.
    /// </summary>
    /// <param name="id">The document ID.</param>
    /// <returns>The model.</returns>
    public virtual async Task<T?> GetAsync(string id)
    {
        var snapshot = await GetCollection().GetDocument(id).GetDocumentAsync();

        if (snapshot is not null && snapshot.Exists)
        {
            try 
            {
                return snapshot.AsObject<T>();
            }
            catch (Exception exception)
            {
                exception.ReportNonFatalException();
            }
        }

        return null;
    }

    /// <summary>
    /// Updates an existing document with new data.
    /// </summary>
    /// <param name="id">The document ID.</param>
    /// <param name="entity">The updated entity.</param>
    public virtual async Task UpdateAsync(string id, T entity)
    {
        var docRef = GetCollection().GetDocument(id);
        var nativeJsonDictionary = entity.ToJsonDictionary()?.ToPlainDictionary() ?? [];
        var placeholderValuesDictionary = FirebaseAttributes.TryGetPlaceholderValuesDictionary(entity, FirebaseOperationType.Update);
        nativeJsonDictionary.ReplacePlaceholderValues(placeholderValuesDictionary);
        // With merge set, only the fields present are written, and other fields in the document
        // are kept.
        await docRef.SetDataAsync(nativeJsonDictionary, merge: true);
    }

    /// <summary>
    /// Performs a batch update on multiple documents.
    /// </summary>
    /// <param name="updates">
    /// Dictionary where the key is the document ID and the value is the new data (model instance).
    /// </param>
    public virtual async Task BatchUpdateAsync(IDictionary<string, T> updates)
    {
        var collection = GetCollection();
        // All writes are queued and sent in one commit, so they either all apply or none do. An
        // empty dictionary commits an empty batch.
        var batch = Firestore.SharedInstance.CreateBatch();
        foreach (var kvp in updates)
        {
            var docRef = collection.GetDocument(kvp.Key);
            
            var entity = kvp.Value;
            
            var nativeJsonDictionary = entity.ToJsonDictionary()?.ToPlainDictionary() ?? [];
            var placeholderValuesDictionary = FirebaseAttributes.TryGetPlaceholderValuesDictionary(entity, FirebaseOperationType.Update);
            nativeJsonDictionary.ReplacePlaceholderValues(placeholderValuesDictionary);
            
            batch.SetData(nativeJsonDictionary, docRef, merge: true);
        }
        await batch.CommitAsync();
    }

    /// <summary>
    /// Deletes a document from the collection.
    /// </summary>
    /// <param name="id">The document ID to delete.</param>
    public virtual async Task DeleteAsync(string id)
    {
        await GetCollection().GetDocument(id).DeleteDocumentAsync();
    }
}

internal static class DocumentSnapshotExtensions 
{
    public static T AsObject<T>(this DocumentSnapshot documentSnapshot) where T : class
    {
        ArgumentNullException.ThrowIfNull(documentSnapshot, nameof(documentSnapshot));

        var item = documentSnapshot.Data.FromNative(FirestoreObjectValueConverter).AsObject<T>();
        FirebaseAttributes.TrySetDataSnapshotID(item, documentSnapshot.Id);
        return item;
    }

    /// <summary>
    /// Firestore timestamps become milliseconds since the Unix epoch, so 1.5 seconds becomes 1500.
    /// Returning null for other values leaves them to the default conversion.
    /// </summary>
    private static object? FirestoreObjectValueConverter(object? nsObject) 
    {
        return nsObject is global::Firebase.Core.Timestamp timestamp ? (long)(timestamp.DateValue.SecondsSince1970 * 1000) : (object?)null;
    }
}
