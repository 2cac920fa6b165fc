// Stand-in for DevExpress.Data.Helpers.SummaryValueExpressiveCalculator (DevExpress.Data).
using System;
using System.Collections.Generic;
using System.Linq;
namespace DevExpress.Data.Helpers {
	/// <summary>Computes a summary (count, sum, average, min, max) over a column's values.</summary>
	public static class SummaryValueExpressiveCalculator {
		public static object Calculate(SummaryItemType summaryType, IEnumerable<object> values, Type elementType, bool ignoreNulls, Func<IEnumerable<object>, object> custom) {
			List<object> list = values.Where(v => !ignoreNulls || (v != null && v != DBNull.Value)).ToList();
			var comparer = new ValueComparer();
			switch(summaryType) {
				case SummaryItemType.Count: return list.Count;
				case SummaryItemType.Min: return list.Where(v => v != null).OrderBy(v => v, comparer).FirstOrDefault();
				case SummaryItemType.Max: return list.Where(v => v != null).OrderBy(v => v, comparer).LastOrDefault();
				case SummaryItemType.Sum:
				case SummaryItemType.Average:
					var numbers = list.Where(v => v is IConvertible && !(v is string) && !(v is bool) && !(v is DateTime) && !(v is char)).ToList();
					if(summaryType == SummaryItemType.Average && numbers.Count == 0) return null;
					if(numbers.Any(v => v is double || v is float)) {
						double sum = numbers.Sum(Convert.ToDouble);
						return summaryType == SummaryItemType.Sum ? sum : sum / numbers.Count;
					}
					decimal total = numbers.Sum(Convert.ToDecimal);
					return summaryType == SummaryItemType.Sum ? total : total / numbers.Count;
				case SummaryItemType.Custom: return custom?.Invoke(list);
			}
			return null;
		}
	}
}
