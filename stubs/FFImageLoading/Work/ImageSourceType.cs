// Stand-in for FFImageLoading.Work.ImageSourceType (FFImageLoading).
namespace FFImageLoading.Work;

/// <summary>Where an image path points.</summary>
public enum ImageSourceType
{
    Filepath,
    Url,
    ApplicationBundle,
    CompiledResource,
    EmbeddedResource,
    Stream
}
