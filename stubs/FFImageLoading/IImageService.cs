// Stand-in for FFImageLoading.IImageService (FFImageLoading).
using FFImageLoading.Work;

namespace FFImageLoading;

/// <summary>Loads images into views, caching what it downloaded.</summary>
public interface IImageService
{
    /// <summary>Starts describing a load of the image at <paramref name="url"/>.</summary>
    TaskParameter LoadUrl(string url);

    /// <summary>The bytes of an image: from the cache, a file, or the network.</summary>
    Task<(byte[] Data, LoadingResult Result)> LoadBytesAsync(string path, ImageSourceType type, CancellationToken token = default);
}
