// Stand-in for FFImageLoading.Maui.CachedImage (FFImageLoading.Maui): an image view whose source is loaded
// through the image service's cache. With no renderer here it keeps its source.
using Microsoft.Maui.Controls;

namespace FFImageLoading.Maui;

public class CachedImage : View
{
    public static readonly BindableProperty SourceProperty =
        BindableProperty.Create(nameof(Source), typeof(ImageSource), typeof(CachedImage), null);

    public ImageSource? Source
    {
        get => (ImageSource?)GetValue(SourceProperty);
        set => SetValue(SourceProperty, value);
    }
}
