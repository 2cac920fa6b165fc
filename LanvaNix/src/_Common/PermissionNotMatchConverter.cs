/*
 * Negation of the permission-name match: true unless the value's enum name exactly equals the
 * parameter string.
 */
using System.Globalization;
using LanvaNix.Services.Models;

namespace LanvaNix._Common;

public class PermissionNotMatchConverter : BaseValueConverter
{
    public override object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
    {
        if (value is PermissionType permissionType)
        {
            if (parameter is string permissionString)
            {
                return permissionType.ToString() != permissionString;
            }
        }

        // A non-permission value or a non-string parameter also gives true.
        return true;
    }
}
