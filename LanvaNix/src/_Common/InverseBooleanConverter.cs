using System.Globalization;

namespace LanvaNix._Common;

/// <summary>
/// Turns a bool into its opposite (e.g. shows an element while a flag is off); a non-bool value
/// counts as false. Converting back inverts again, so two-way bindings keep the flag in step.
/// </summary>
public class InverseBooleanConverter : BaseValueConverter
{
    public override object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
    {
        return !(value is bool flag && flag);
    }

    public override object? ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture)
    {
        return !(value is bool flag && flag);
    }
}
