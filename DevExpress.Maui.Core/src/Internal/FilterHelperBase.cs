using System;
using System.Globalization;

namespace DevExpress.Maui.Core.Internal {
	public static class FilterHelperBase {
		/// <summary>
		/// The value converted to the column's type (its underlying type for Nullable), so a
		/// filter compares like with like; null, and values that cannot be converted, are
		/// returned unchanged.
		/// </summary>
		public static object CorrectFilterValueType(Type valueType, object value) {
			if(value == null || valueType == null)
				return value;
			var type = Nullable.GetUnderlyingType(valueType) ?? valueType;
			if(type.IsInstanceOfType(value))
				return value;
			try {
				if(type.IsEnum)
					return value is string s ? Enum.Parse(type, s, true) : Enum.ToObject(type, value);
				return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
			} catch(Exception) {
				return value;
			}
		}
	}
}
