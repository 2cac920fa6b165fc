/*
 * Implements none, count, sum, average, min and max summaries. Each calculator resets in Begin and
 * folds raw values in ProcessValue. End returns a partial that the same calculator's
 * AccumulateValue can merge, so partial results can be combined before GetFinalResult turns the
 * state into the final value.
 */
using System;

namespace DevExpress.Maui.Core.Internal {
	#region NoneCalculator
	public class SummaryCalculatorNone : SummaryCalculator {
		/// <summary>
		/// Unlike the other calculators, this one returns false and keeps no state. Both of its
		/// results are 0.
		/// </summary>
		public override bool Begin() {
			return false;
		}
		public override void ProcessValue(IDataSourceRow row, Object value, IToDecimalConverter converter) { }
		public override Object End() {
			return 0;
		}
		public override Object GetFinalResult() {
			return 0;
		}
	}
	#endregion
	#region CountCalculator
	public class SummaryCalculatorCount : SummaryCalculator {
		long summaryValue;
		public override bool Begin() {
			summaryValue = 0;
			return true;
		}
		public override void ProcessValue(IDataSourceRow row, Object value, IToDecimalConverter converter) {
			if(value != null) {
				summaryValue++;
			}
		}
		public override void AccumulateValue(IDataSourceRow row, Object value, IToDecimalConverter converter) {
			if(value != null) {
				// When merging, each value is taken to be a partial count from End, which is a
				// boxed long, so it is unboxed as long. A boxed int here would fail the unbox.
				summaryValue += (long)value;
			}
		}
		public override Object End() {
			return summaryValue;
		}
		public override Object GetFinalResult() {
			return summaryValue;
		}
	}
	#endregion
	#region SumCalculator
	public class SummaryCalculatorSum : SummaryCalculator {
		decimal summaryValue;
		public override bool Begin() {
			summaryValue = 0;
			return true;
		}
		public override void ProcessValue(IDataSourceRow row, Object value, IToDecimalConverter converter) {
			if(value != null) {
				summaryValue += converter.ToDecimal(value);
			}
		}
		public override Object End() {
			return summaryValue;
		}
		public override Object GetFinalResult() {
			return summaryValue;
		}
	}
	#endregion
	#region AverageCalculator
	public class SummaryCalculatorAverage : SummaryCalculator {
		decimal count;
		decimal summaryValue;
		public override bool Begin() {
			summaryValue = 0;
			count = 0;
			return true;
		}
		public override void ProcessValue(IDataSourceRow row, Object value, IToDecimalConverter converter) {
			// Every row is counted, including rows with null values, so nulls lower the average.
			// Values 2, null and 4 give a sum of 6, a count of 3 and a result of 2.
			count++;
			if(value != null) {
				summaryValue += converter.ToDecimal(value);
			}
		}
		public override void AccumulateValue(IDataSourceRow row, Object value, IToDecimalConverter converter) {
			Tuple<decimal, decimal> data = value as Tuple<decimal, decimal>;
			if(data != null) {
				summaryValue += data.Item1;
				count += data.Item2;
			}
		}
		public override Object End() {
			// The partial result is (sum, count), the form AccumulateValue reads back. Merging
			// (6,3) with (4,1) gives 10/4 = 2.5.
			if(count <= 0)
				return new Tuple<decimal, decimal>(0, 0);
			return new Tuple<decimal, decimal>(summaryValue, count);
		}
		public override Object GetFinalResult() {
			if(count <= 0)
				return 0;
			return summaryValue / count;
		}
	}
	#endregion
	#region MinMaxCalculators
	public abstract class SummaryCalculatorMinMax : SummaryCalculator {
		IComparable summaryValue;
		public override bool Begin() {
			summaryValue = null;
			return true;
		}
		public override void ProcessValue(IDataSourceRow row, Object value, IToDecimalConverter converter) {
			IComparable comparableValue = value as IComparable;
			// Until a comparable value is seen, the incoming value is taken as it is. Nulls and
			// non-comparable values leave the state null, so they are skipped.
			if(summaryValue == null) {
				summaryValue = comparableValue;
				return;
			}
			// A positive CompareTo means the new value is larger. Min takes the new value only
			// when the result is negative, and Max only when it is positive, so on a tie the
			// earlier value stays.
			if(comparableValue != null && ShouldAssignSummaryValue(comparableValue.CompareTo(summaryValue))) {
				summaryValue = comparableValue;
			}
		}
		public override Object End() {
			return summaryValue;
		}
		public override Object GetFinalResult() {
			// If no comparable value was seen, the final result is 0 rather than null.
			if(summaryValue == null)
				return 0;
			return summaryValue;
		}
		protected abstract bool ShouldAssignSummaryValue(int compareResult);
	}
	public class SummaryCalculatorMin : SummaryCalculatorMinMax {
		protected override bool ShouldAssignSummaryValue(int compareResult) {
			return compareResult < 0;
		}
	}
	public class SummaryCalculatorMax : SummaryCalculatorMinMax {
		protected override bool ShouldAssignSummaryValue(int compareResult) {
			return compareResult > 0;
		}
	}
	#endregion
}
