// Stand-in for DevExpress.Data.ControllerRowCellExceptionEventArgs (DevExpress.Data).
using System;
namespace DevExpress.Data {
	public class ControllerRowCellExceptionEventArgs : ControllerRowExceptionEventArgs {
		public ControllerRowCellExceptionEventArgs(int rowHandle, object row, DataColumnInfo column, Exception exception) : base(rowHandle, row, exception) { Column = column; }
		public DataColumnInfo Column { get; }
	}
}
