// Stand-in for FFImageLoading.Work.LoadingResult (FFImageLoading).
namespace FFImageLoading.Work;

/// <summary>Where a loaded image came from.</summary>
public enum LoadingResult
{
    MemoryCache,
    DiskCache,
    Internet,
    Disk,
    ApplicationBundle,
    CompiledResource,
    EmbeddedResource,
    Stream,
    Failed,
    Canceled
}
