// Stand-in for DevExpress.Data.CurrentRowEventArgs (DevExpress.Data).
using System;
namespace DevExpress.Data {
	public class CurrentRowEventArgs : EventArgs {
		public CurrentRowEventArgs(int previousControllerRow, int controllerRow) { PreviousControllerRow = previousControllerRow; ControllerRow = controllerRow; }
		public int PreviousControllerRow { get; }
		public int ControllerRow { get; }
	}
}
