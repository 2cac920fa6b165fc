using System.Globalization;

namespace LanvaNix._Common;

/// <summary>
/// Base of the app's one-way value converters: each gives Convert; converting back leaves the
/// source as it is (a two-way binding such as ImageAttachmentView's writes nothing back).
/// </summary>
public abstract class BaseValueConverter : IValueConverter
{
    public abstract object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture);

    public virtual object? ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture)
    {
        return Binding.DoNothing;
    }
}
