// Stand-in for the comparison rules of DevExpress.Data's criteria evaluator (DevExpress.Data package).
using System;
using System.Globalization;

namespace DevExpress.Data.Filtering.Helpers {
	/// <summary>
	/// How criteria compare values: numbers of any type compare by value, strings ordinally
	/// (or ignoring case), enums as their numbers, date-only values as dates; null equals only
	/// null and is less than everything else.
	/// </summary>
	public static class EvalHelpers {
		public static bool IsNumeric(object v) => v is byte || v is sbyte || v is short || v is ushort || v is int || v is uint || v is long || v is ulong || v is float || v is double || v is decimal || v is Enum;
		static object Normalize(object v) {
			if(v is Enum e)
				return Convert.ToInt64(e, CultureInfo.InvariantCulture);
			if(v is DateOnly d)
				return d.ToDateTime(TimeOnly.MinValue);
			if(v is DateTimeOffset o)
				return o.DateTime;
			if(v is char c)
				return c.ToString();
			return v;
		}
		public static new bool Equals(object a, object b) => Compare(a, b, false) == 0;
		public static int Compare(object a, object b, bool caseSensitive = true) {
			a = Normalize(a);
			b = Normalize(b);
			if(a == null || a is DBNull)
				return b == null || b is DBNull ? 0 : -1;
			if(b == null || b is DBNull)
				return 1;
			if(IsNumeric(a) && IsNumeric(b)) {
				if(a is double || a is float || b is double || b is float)
					return Convert.ToDouble(a, CultureInfo.InvariantCulture).CompareTo(Convert.ToDouble(b, CultureInfo.InvariantCulture));
				return Convert.ToDecimal(a, CultureInfo.InvariantCulture).CompareTo(Convert.ToDecimal(b, CultureInfo.InvariantCulture));
			}
			if(a is string sa && b is string sb)
				return string.Compare(sa, sb, caseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase);
			if(a.GetType() != b.GetType()) {
				try {
					b = Convert.ChangeType(b, a.GetType(), CultureInfo.InvariantCulture);
				} catch(Exception) {
					return string.Compare(a.ToString(), b.ToString(), StringComparison.Ordinal);
				}
			}
			if(a is IComparable ca)
				return ca.CompareTo(b);
			return object.Equals(a, b) ? 0 : string.Compare(a.ToString(), b.ToString(), StringComparison.Ordinal);
		}
		public static bool ToBool(object v) => v is bool b ? b : v != null && !(v is DBNull) && Convert.ToBoolean(v, CultureInfo.InvariantCulture);
	}
}
