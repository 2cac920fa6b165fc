// Stand-in for Akavache.IBlobCache (Akavache): a key/value cache whose calls run at once and report through
// an observable. The observables are AsyncSubjects, so callers can await them directly.
using System.Reactive;
using System.Reactive.Subjects;

namespace Akavache;

public interface IBlobCache : IDisposable
{
    /// <summary>Stores raw bytes under the key; a past <paramref name="absoluteExpiration"/> makes later reads miss.</summary>
    AsyncSubject<Unit> Insert(string key, byte[] data, DateTimeOffset? absoluteExpiration = null);

    /// <summary>The bytes under the key; a missing or expired key ends in a KeyNotFoundException.</summary>
    AsyncSubject<byte[]> Get(string key);

    /// <summary>Removes the key, whatever was stored under it.</summary>
    AsyncSubject<Unit> Invalidate(string key);

    /// <summary>Stores an object (as JSON) under the key, remembering its type.</summary>
    AsyncSubject<Unit> InsertObject<T>(string key, T value, DateTimeOffset? absoluteExpiration = null);

    /// <summary>The object under the key; a missing or expired key ends in a KeyNotFoundException.</summary>
    AsyncSubject<T> GetObject<T>(string key);

    /// <summary>Every live object stored as a <typeparamref name="T"/>.</summary>
    AsyncSubject<IEnumerable<T>> GetAllObjects<T>();

    /// <summary>Removes the object of type <typeparamref name="T"/> under the key.</summary>
    AsyncSubject<Unit> InvalidateObject<T>(string key);

    /// <summary>Removes every object stored as a <typeparamref name="T"/>.</summary>
    AsyncSubject<Unit> InvalidateAllObjects<T>();
}
