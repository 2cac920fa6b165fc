using System.Globalization;

namespace LanvaNix._Common;

/// <summary>
/// Base of the app's one-way value converters: each gives Convert; converting back is not
/// supported.
/// </summary>
public abstract class BaseValueConverter : IValueConverter
{
    public abstract object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture);

    public virtual object? ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture)
    {
        throw new NotSupportedException($"{GetType().Name} converts one way only.");
    }
}
