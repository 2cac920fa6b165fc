/*
 * Defines one summary pass: Begin resets the state, ProcessValue folds in raw row values, and End
 * returns a partial result. AccumulateValue merges partial results (by default it calls
 * ProcessValue), and GetFinalResult produces the value to show.
 */
using System;

namespace DevExpress.Maui.Core.Internal {
	public abstract class SummaryCalculator {
		public abstract bool Begin();
		public abstract void ProcessValue(IDataSourceRow row, Object value, IToDecimalConverter converter);
		public abstract Object End();
		public virtual void AccumulateValue(IDataSourceRow row, Object value, IToDecimalConverter converter) {
			ProcessValue(row, value, converter);
		}
		public abstract Object GetFinalResult();
	}
}
