/*
 * Tests whether a permission value's enum name equals the string passed as the converter
 * parameter.
 */
using System.Globalization;
using LanvaNix.Services.Models;

namespace LanvaNix._Common;

public class PermissionMatchConverter : BaseValueConverter
{
    public override object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
    {
        if (value is PermissionType permissionType)
        {
            if (parameter is string permissionString)
            {
                // The comparison is exact and case-sensitive; a missing parameter or a
                // non-permission value yields false.
                return permissionType.ToString() == permissionString;
            }
        }

        return false;
    }
}
