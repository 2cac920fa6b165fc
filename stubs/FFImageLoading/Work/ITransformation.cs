// Stand-in for FFImageLoading.Work.ITransformation (FFImageLoading).
namespace FFImageLoading.Work;

/// <summary>A change applied to a loaded image (cropping, tinting, ...), named by its key.</summary>
public interface ITransformation
{
    string Key { get; }
}
