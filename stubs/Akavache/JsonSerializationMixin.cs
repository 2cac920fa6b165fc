// Stand-in for Akavache.JsonSerializationMixin (Akavache): the object helpers that build on a cache's own calls.
using System.Reactive;
using System.Reactive.Subjects;

namespace Akavache;

public static class JsonSerializationMixin
{
    /// <summary>Stores the object so that it expires <paramref name="expiration"/> from now.</summary>
    public static AsyncSubject<Unit> InsertObject<T>(this IBlobCache blobCache, string key, T value, TimeSpan expiration) =>
        blobCache.InsertObject(key, value, DateTimeOffset.Now + expiration);

    /// <summary>The cached object, or else the fetched one, which is then cached; a failed fetch caches nothing.</summary>
    public static AsyncSubject<T> GetOrFetchObject<T>(this IBlobCache blobCache, string key, Func<Task<T>> fetchFunc, DateTimeOffset? absoluteExpiration = null)
    {
        ArgumentNullException.ThrowIfNull(fetchFunc);
        var result = new AsyncSubject<T>();
        GetOrFetch().ContinueWith(t =>
        {
            if (t.IsCompletedSuccessfully)
            {
                result.OnNext(t.Result);
                result.OnCompleted();
            }
            else
            {
                result.OnError(t.Exception?.InnerExceptions.Count == 1 ? t.Exception.InnerException! : (Exception?)t.Exception ?? new TaskCanceledException(t));
            }
        }, TaskContinuationOptions.ExecuteSynchronously);
        return result;

        async Task<T> GetOrFetch()
        {
            try
            {
                return await blobCache.GetObject<T>(key);
            }
            catch (KeyNotFoundException)
            {
            }

            var value = await fetchFunc().ConfigureAwait(false);
            await blobCache.InsertObject(key, value, absoluteExpiration);
            return value;
        }
    }

    /// <summary>The cached object, or else a new one from <paramref name="fetchFunc"/>, which is then cached.</summary>
    public static AsyncSubject<T> GetOrCreateObject<T>(this IBlobCache blobCache, string key, Func<T> fetchFunc, DateTimeOffset? absoluteExpiration = null)
    {
        ArgumentNullException.ThrowIfNull(fetchFunc);
        return blobCache.GetOrFetchObject(key, () => Task.FromResult(fetchFunc()), absoluteExpiration);
    }
}
