// Stand-in for FFImageLoading.ImageService (FFImageLoading): downloads images over HTTP (or reads files) and
// keeps the bytes in memory by path.
using System.Collections.Concurrent;
using FFImageLoading.Work;

namespace FFImageLoading;

public class ImageService : IImageService
{
    static readonly HttpClient http = new();
    readonly ConcurrentDictionary<string, byte[]> memoryCache = new();

    public TaskParameter LoadUrl(string url) => new(this, url, ImageSourceType.Url);

    public async Task<(byte[] Data, LoadingResult Result)> LoadBytesAsync(string path, ImageSourceType type, CancellationToken token = default)
    {
        ArgumentException.ThrowIfNullOrEmpty(path);
        if (memoryCache.TryGetValue(path, out var cached))
            return (cached, LoadingResult.MemoryCache);

        byte[] data;
        LoadingResult result;
        if (type == ImageSourceType.Url)
        {
            data = await http.GetByteArrayAsync(path, token).ConfigureAwait(false);
            result = LoadingResult.Internet;
        }
        else
        {
            var file = Path.IsPathRooted(path) ? path : Path.Combine(AppContext.BaseDirectory, path);
            data = await File.ReadAllBytesAsync(file, token).ConfigureAwait(false);
            result = LoadingResult.Disk;
        }

        // This cache is kept only in memory and keyed by path, so DiskCache never comes back.
        // FFImageLoading also caches downloads on disk.
        memoryCache[path] = data;
        return (data, result);
    }
}
