// Stand-in for DevExpress.Data.ControllerRowEventArgs (DevExpress.Data).
using System;
namespace DevExpress.Data {
	public class ControllerRowEventArgs : EventArgs {
		public ControllerRowEventArgs(int rowHandle, object row) { RowHandle = rowHandle; Row = row; }
		public int RowHandle { get; }
		public object Row { get; }
	}
}
