using System;
using System.ComponentModel;
using System.Globalization;

namespace DevExpress.Maui.Core.Internal {
	public static class ConvertHelper {
		/// <summary>
		/// Converts a value to the type a XAML property expects: values already of that type pass
		/// through, null stays null for reference and nullable types, strings go through the
		/// type's TypeConverter, and other values through Convert.ChangeType (enums from their
		/// names or numbers). A failed conversion gives null and the error.
		/// </summary>
		public static object ConvertToXamlType(object value, Type targetType, out Exception error) {
			error = null;
			if(targetType == null || value == null)
				return value;
			if(targetType.IsInstanceOfType(value))
				return value;
			var type = Nullable.GetUnderlyingType(targetType) ?? targetType;
			try {
				if(type.IsEnum)
					return value is string s ? Enum.Parse(type, s, true) : Enum.ToObject(type, value);
				var converter = TypeDescriptor.GetConverter(type);
				if(converter != null && converter.CanConvertFrom(value.GetType()))
					return converter.ConvertFrom(null, CultureInfo.InvariantCulture, value);
				return System.Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
			} catch(Exception e) {
				error = e;
				return null;
			}
		}
	}
}
