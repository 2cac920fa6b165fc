using System;
using DevExpress.Data.Filtering;
using DevExpress.Data.Filtering.Helpers;

namespace DevExpress.Maui.Core.Internal {
	public static class FilterTreeHelper {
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
