// Stand-in for DevExpress.Data.Helpers.NullableHelpers (DevExpress.Data package).
using System;

namespace DevExpress.Data.Helpers {
	public static class NullableHelpers {
		/// <summary>
		/// Whether a variable of the type can hold null: reference types and Nullable&lt;T&gt;.
		/// </summary>
		public static bool CanAcceptNull(Type type) => type != null && (!type.IsValueType || Nullable.GetUnderlyingType(type) != null);
	}
}
