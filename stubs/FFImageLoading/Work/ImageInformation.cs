// Stand-in for FFImageLoading.Work.ImageInformation (FFImageLoading).
namespace FFImageLoading.Work;

/// <summary>What was loaded: its path, and the transformations asked for.</summary>
public class ImageInformation
{
    public string Path { get; init; } = string.Empty;
    public ImageSourceType Type { get; init; }
    public string TransformationsKey { get; init; } = string.Empty;
    public int FileSize { get; init; }
}
