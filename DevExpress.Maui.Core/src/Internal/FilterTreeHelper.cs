using System;
using DevExpress.Data.Filtering;
using DevExpress.Data.Filtering.Helpers;

namespace DevExpress.Maui.Core.Internal {
	public static class FilterTreeHelper {
		/// <summary>
		/// Database nulls (DBNull, as DataTable rows give them) count as null.
		/// </summary>
		public static void RemoveDbNulls(object dataSource, ref System.Collections.Generic.IEnumerable<object> values) {
			values = System.Linq.Enumerable.Select(values, v => v is DBNull ? null : v);
		}
		/// <summary>
		/// Prepares a column value for the filter lists: empty text reads as null when asked, and
		/// date-times are rounded to their dates when asked. Every value is kept.
		/// </summary>
		public static bool YieldColumnValue(bool implyNullLikeEmptyString, bool roundDateTime, ref object value) {
			if(value is DBNull || (implyNullLikeEmptyString && value is string s && s.Length == 0))
				value = null;
			else if(roundDateTime && value is DateTime date)
				value = date.Date;
			return true;
		}
		/// <summary>
		/// Tells whether a value of the property passes the filter (with no filter, every value
		/// does): the filter is evaluated for a row whose property holds the value.
		/// </summary>
		public static Func<object, bool> CreateContainsValueFunc(string propertyName, Type propertyType, CriteriaOperator filter) {
			if(ReferenceEquals(filter, null))
				return _ => true;
			return value => {
				try {
					return EvalHelpers.ToBool(filter.Evaluate(name => name == propertyName ? value : null));
				} catch(Exception) {
					return false;
				}
			};
		}
	}
}
