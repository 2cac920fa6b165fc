// Stand-in for DevExpress.Data.ControllerRowExceptionEventArgs (DevExpress.Data).
using System;
namespace DevExpress.Data {
	public class ControllerRowExceptionEventArgs : ControllerRowEventArgs {
		public ControllerRowExceptionEventArgs(int rowHandle, object row, Exception exception) : base(rowHandle, row) { Exception = exception; }
		public Exception Exception { get; }
	}
}
