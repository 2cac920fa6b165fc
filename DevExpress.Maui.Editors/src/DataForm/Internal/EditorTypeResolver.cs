/*
 * Picks the data form item class or editor kind for a property from its CLR type. Item resolution
 * unwraps Nullable<T> and checks for enums and TimeSpan before falling back to the type code.
 * Editor kind resolution goes straight to the type code.
 */
namespace DevExpress.Maui.DataForm.Internal {
    using System;
    using System.Reflection;

    internal class EditorTypeResolver {
        /// <summary>
        /// Uses the attribute's own item factory instead of inferring the item from the property
        /// type.
        /// </summary>
        public static DataFormItem ResolvePropertyItem(EditorDataTypeAttribute editorInfo) {
            return editorInfo.CreateItem();
        }
        /// <summary>
        /// Strips one Nullable&lt;&gt; layer: int? becomes int and DateTime? becomes DateTime.
        /// Other types, and null, come back unchanged.
        /// </summary>
        public static Type GetPropertyType(Type originalType) {
            if (originalType == null) {
                return null;
            }
            var type = originalType;
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Nullable<>)) {
                type = type.GetGenericArguments()[0];
            }
            return type;
        }
        public static DataFormItem ResolvePropertyItem(Type propertyType) {
            // propertyType must not be null, because GetPropertyType returns null for it and the
            // IsEnum access then throws.
            var type = GetPropertyType(propertyType);
            // Enums are tested first because Type.GetTypeCode reports an enum's underlying integer
            // code, which would otherwise map it to a numeric item.
            if (type.IsEnum) {
                return new DataFormComboBoxItem();
            }
            // TimeSpan has TypeCode.Object, so it needs its own check ahead of the switch.
            if (type == typeof(TimeSpan)) {
                return new DataFormTimeItem();
            }
            switch (Type.GetTypeCode(type)) {
                case TypeCode.Char:
                case TypeCode.String:
                    return new DataFormTextItem();
                case TypeCode.SByte:
                case TypeCode.Byte:
                case TypeCode.Int16:
                case TypeCode.UInt16:
                case TypeCode.Int32:
                case TypeCode.UInt32:
                case TypeCode.Int64:
                case TypeCode.UInt64:
                case TypeCode.Single:
                case TypeCode.Double:
                case TypeCode.Decimal:
                    return new DataFormNumericItem();
                case TypeCode.DateTime:
                    return new DataFormDateItem();
                case TypeCode.Boolean:
                    return new DataFormSwitchItem();
                // Any other type, such as Guid or a class type, gets no item (null).
                default:
                    return null;
            }
        }
        public static EditorType Resolve(PropertyInfo propertyInfo) {
            // The type code comes from the declared property type without unwrapping Nullable<>,
            // so an int? property yields Custom. An enum property yields Numeric through its
            // underlying type code.
            switch (Type.GetTypeCode(propertyInfo.PropertyType)) {
                case TypeCode.Char:
                case TypeCode.String:
                    return EditorType.Text;
                case TypeCode.SByte:
                case TypeCode.Byte:
                case TypeCode.Int16:
                case TypeCode.UInt16:
                case TypeCode.Int32:
                case TypeCode.UInt32:
                case TypeCode.Int64:
                case TypeCode.UInt64:
                case TypeCode.Single:
                case TypeCode.Double:
                case TypeCode.Decimal:
                    return EditorType.Numeric;
                case TypeCode.DateTime:
                    return EditorType.Date;
                case TypeCode.Boolean:
                    return EditorType.Switch;
                default:
                    return EditorType.Custom;
            }
        }
    }
}
