/*
 * Finds the PropertyInfo for a field name, which may be a plain property name or a dotted path
 * through nested properties. Null or empty names and unresolvable paths give null.
 */
namespace DevExpress.Maui.DataForm.Internal {
    using System;
    using System.Reflection;

    internal static class PropertyInfoGetter {
        public static PropertyInfo GetPropertyInfo(Type objectType, string fieldName) {
            if (string.IsNullOrEmpty(fieldName)) {
                return null;
            }
            PropertyInfo propInfo = GetSimplePropertyInfo(objectType, fieldName);
            if (propInfo != null) {
                return propInfo;
            }
            return GetComplexPropertyInfo(objectType, fieldName);
        }

        static PropertyInfo GetComplexPropertyInfo(Type objectType, string fieldName) {
            // Empty segments are dropped, so "Address..City" reads as Address then City. The walk
            // follows each property's declared type, so Address.City returns the City property of
            // Address's type.
            var fields = fieldName.Split('.', StringSplitOptions.RemoveEmptyEntries);
            // A single segment was already tried as a simple name, so there is nothing more to
            // find.
            if (fields.Length <= 1) {
                return null;
            }
            PropertyInfo info = null;
            Type type = objectType;
            foreach(var field in fields) {
                info = GetSimplePropertyInfo(type, field);
                if(info == null) {
                    return null;
                }
                type = info.PropertyType;
            }
            return info;
        }

        static PropertyInfo GetSimplePropertyInfo(Type objectType, string fieldName) {
            return objectType.GetProperty(fieldName);
        }
    }
}
