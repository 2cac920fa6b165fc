// Stand-in for DevExpress.Data.CustomSummaryEventArgs (DevExpress.Data package).
using System;

namespace DevExpress.Data {
	/// <summary>
	/// Raised by the data controller for each row of a custom summary: the handler reads the
	/// row's FieldValue and accumulates the result in TotalValue, between the Start and Finalize steps.
	/// </summary>
	public class CustomSummaryEventArgs : EventArgs {
		public CustomSummaryProcess SummaryProcess { get; set; }
		public object FieldValue { get; set; }
		public object TotalValue { get; set; }
		public object Item { get; set; }
		public int RowHandle { get; set; }
		public bool IsTotalSummary { get; set; }
	}
}
