// Stand-in for DevExpress.Data.CurrentRowChangedEventArgs (DevExpress.Data).
using System;
namespace DevExpress.Data {
	public class CurrentRowChangedEventArgs : EventArgs {
		public CurrentRowChangedEventArgs(object previousRow, object currentRow) { PreviousRow = previousRow; CurrentRow = currentRow; }
		public object PreviousRow { get; }
		public object CurrentRow { get; }
	}
}
