// Stand-in for DevExpress.Data.Helpers.AverageDateTimeCalculator (DevExpress.Data).
using System;
using System.Numerics;
namespace DevExpress.Data.Helpers {
	/// <summary>The mean of date-time values (by ticks); null when no value was added.</summary>
	public class AverageDateTimeCalculator {
		BigInteger ticks;
		long count;
		public void AddValue(DateTime value) {
			ticks += value.Ticks;
			count++;
		}
		public object GetValue() => count == 0 ? null : new DateTime((long)(ticks / count));
	}
}
