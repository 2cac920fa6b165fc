using System.Globalization;

namespace LanvaNix._Common;

public class ImageSourceHasContentConverter : BaseValueConverter
{
    /// <summary>
    /// Needs the Image element itself as the value, not its Source. This is true only for a
    /// non-null Source that is not empty.
    /// </summary>
    public override object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
    {
        // This value will be the element to which the converter's Binding is applied.
        // So in other words, the element with the converter declared in its Image.Source property.
        if (value is Image image && image is { Source: not null })
        {
            // Only shows content when there IS actual source
            return !image.Source.IsEmpty;
        }

        return false;
    }
}
