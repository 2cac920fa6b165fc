// Stand-in for DevExpress.Data.Helpers.MultiselectRoundedDateTimeFilterHelper (DevExpress.Data package).
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Data.Filtering;

namespace DevExpress.Data.Helpers {
	public static class MultiselectRoundedDateTimeFilterHelper {
		/// <summary>
		/// A filter for the whole days of the dates: [P] >= day And [P] &lt; next day, joined with
		/// Or (inverted: none of those days); null for no dates.
		/// </summary>
		public static CriteriaOperator DatesToCriteria(string propertyName, IEnumerable<DateTime> dates, bool invert) {
			var days = dates.Select(d => d.Date).Distinct().OrderBy(d => d).Select(day =>
				(CriteriaOperator)(new BinaryOperator(propertyName, day, BinaryOperatorType.GreaterOrEqual) & new BinaryOperator(propertyName, day.AddDays(1), BinaryOperatorType.Less))).ToList();
			var result = CriteriaOperator.Or(days);
			return invert && !ReferenceEquals(result, null) ? !result : result;
		}
	}
}
