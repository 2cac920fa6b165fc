/*
 * Resolves the Type of a property when given only its name.
 */
using System;

namespace DevExpress.Maui {
    public interface IPropertyTypeProvider {
        Type GetPropertyType(string propertyName);
    }
}
