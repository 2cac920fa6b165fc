// Stand-in for FFImageLoading.Transformations.CircleTransformation (FFImageLoading): crops an image to a
// circle. There are no pixels to crop here; it names the crop in the image's transformation key.
using FFImageLoading.Work;

namespace FFImageLoading.Transformations;

public class CircleTransformation : ITransformation
{
    public string Key => "CircleTransformation";
}
